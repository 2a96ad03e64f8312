/*
 * Collects two kinds of lookup values: string names for the NOVAPDF2 document, page, file-sent,
 * print-error, file-saved and email notifications, and integer error codes for failures ranging
 * from temporary files and licensing to email, encryption and overlays.
 */
namespace Global
{
        /// <summary>
        /// Internal to the assembly because no access modifier is given; its fields are static and
        /// writable rather than const, so any code may reassign them and none can serve as a switch
        /// case label.
        /// </summary>
        class NovaMessages
        {
            /// <summary>
            /// An instance can be created but carries nothing, since every member is static.
            /// </summary>
            public NovaMessages() { }

            public static string  MSG_NOVAPDF2_STARTDOC = "NOVAPDF2_STARTDOC";
            public static string MSG_NOVAPDF2_ENDDOC = "NOVAPDF2_ENDDOC";
            public static string MSG_NOVAPDF2_STARTPAGE = "NOVAPDF2_STARTPAGE";
            public static string MSG_NOVAPDF2_ENDPAGE = "NOVAPDF2_ENDPAGE";
            public static string MSG_NOVAPDF2_FILESENT = "NOVAPDF2_FILESENT";
            public static string MSG_NOVAPDF2_PRINTERROR = "NOVAPDF2_PRINTERROR";
            public static string MSG_NOVAPDF2_FILESAVED = "NOVAPDF2_FILESAVED";
            public static string MSG_NOVAPDF2_EMAILSENT ="NOVAPDF2_EMAILSENT"; 
            public static string MSG_NOVAPDF2_EMAILERROR = "NOVAPDF2_EMAILERROR";

            /// <summary>
            /// Codes run one by one from 0x0001 to 0x0010, so each of the sixteen failures has its
            /// own value.
            /// </summary>
            public static int ERROR_MSG_TEMP_FILE			= 0x0001;
	        public static int ERROR_MSG_LIC_INFO			= 0x0002;
	        public static int ERROR_MSG_SAVE_PDF			= 0x0003; // this can be permission, space problem
	        public static int ERROR_MSG_JOB_CANCELED = 0x0004; // the job was canceled - no filename for the job
	        public static int ERROR_MSG_LIC_COPIES = 0x0005; // trial nags
	        public static int ERROR_MSG_LIC_CLIENT = 0x0006; // trial nags

            public static int ERROR_MSG_SEND_EMAIL			= 0x0007;
            public static int ERROR_MSG_CONNECT_SRV = 0x0008;
            public static int ERROR_MSG_JOB_INFO = 0x0009;
            public static int ERROR_MSG_READ_PROFILE		= 0x000A;
            public static int ERROR_MSG_PDF_ENCRYPT_AP		= 0x000B;
            public static int ERROR_MSG_PDF_ENCRYPT_INS		= 0x000C;
            
            public static int ERROR_MSG_PDF_APPEND			= 0x000D;
            public static int ERROR_MSG_PDF_INSERT			= 0x000E;
            public static int ERROR_MSG_OVERLAY_ENCRYPT		= 0x000F;
            public static int ERROR_MSG_OVERLAY_READ		= 0x0010; // removed the overlay (eg does not exist)

        }

}
