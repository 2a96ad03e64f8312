using System;
using System.Linq;

namespace Global
{
    /// <summary>
    /// Printer settings, Win32 error codes and novaPDF option identifiers passed to SetOption calls
    /// and events.
    /// </summary>
    class NovaOptions
    {
        // these are the printer's name, profile and license key
        public const string PRINTER_NAME = "Wirtualna Drukarka Lanveria - konwerter";
        /// <summary>
        /// Also passed as the printer argument of "printto", so it has to match the printer name.
        /// </summary>
        public const string PROFILE = "Wirtualna Drukarka Lanveria - konwerter";
        public const string LICENSE_KEY = "YOUR-NOVAPDF-LICENSE-KEY";

        /// <summary>
        /// Not read by the converter, which writes 300 seconds straight into its wait calls.
        /// </summary>
        public const int FILE_POOLING_TIMEOUT_SECONDS = 300;
        public const int FILE_POLLING_ITERVAL_MILISECONDS = 20;
        /// <summary>
        /// Passed to AddProfile as the public flag; zero is used here.
        /// </summary>
        public const int PROFILE_IS_PUBLIC = 0x0;

        /// <summary>
        /// Compared with NativeErrorCode of the Win32Exception thrown when the print process cannot
        /// start.
        /// </summary>
        public const int ERROR_FILE_NOT_FOUND = 2; // MSDN: The system cannot find the file specified. 
        public const int ERROR_PATH_NOT_FOUND = 3; // MSDN: The system cannot find the path specified.
        public const int ERROR_ACCESS_DENIED = 5; // MSDN: Access is denied. 

        /**
        Profile Options

        These options represent Profile specific settings. These settings
        are represented as a profile inside an application or driver.
        There can be only one active profile for each application or
        driver at one moment. Most options are not valid unless the profile
        is active (selected from the available ones by the application or NovaPDF Printer driver).
        For sessions, a virtual profile is created using the default system
        settings enhanced with accidental session settings. In this way,
        the session settings can be configured only in session and never
        saved. This profile will remain valid as long as the session
        is open. Other programs will not find it, because it is never
        registered to the system
         */
        public static int NOVAPDF_PDF_VERSION = 0x0001; // PDF format generation (standard: versions from 1.2 up to 1.6; PDF/A-1b format)
        public static int NOVAPDF_PDFA = 0x0002; //  If true, it will generate the output to the PDF/A-1b standard
        public static int NOVAPDF_PDFA_VERSION = 0x0003; //  The PDF version level for PDF standard (versions from 1.2 up to 1.6)
        public static int NOVAPDF_PDF_LINEARIZE = 0x0004; // Set the generation of a linear-optimized PDF file. Available starting with NovaPDF Standard version 5.0 and NovaPDF Pro Version 6.0
        public static int NOVAPDF_URL_ANALIZE = 0x0005; //  If true, it will generate the output with embedded links
        public static int NOVAPDF_EMAIL_SEND = 0x0006;//  If available, send the generated file by email
        public static int NOVAPDF_INFO_ENABLE = 0x0007; //  If true, it will modify the PDF document properties (title, author, etc) with the values set in option INFO_VALUE_xx
        public static int NOVAPDF_INFO_VIEWER_ENABLE = 0x0008; //  If true, it will modify the Window Title and other PDF specific properties (as Page Layout, Window size, etc) with the values set in option INFO_VIEW_xx
        public static int NOVAPDF_COMPRESS_ENABLE = 0x0009;//  Enables/disables compression of regions of the PDF document
        public static int NOVAPDF_GR_CONVERT_ENABLE = 0x000A;  //(MAP_HIGHCOLOR)
        public static int NOVAPDF_GR_DOWNSMPL_ENABLE = 0x000B; //(MAP_HIGHCOLOR)
        public static int NOVAPDF_BMARK_EN_AUTO_DET_BMARKS = 0x000C;
        public static int NOVAPDF_SEC_ENABLE = 0x000D;//  If true it will secure the document for modification, copy, printing
        public static int NOVAPDF_SAVE_LOCATION = 0x000E;
        public static int NOVAPDF_PROFILE_NAME = 0x0016; //  profile name
        public static int NOVAPDF_PROFILE_AUTHOR = 0x0017;   //  profile author
        public static int NOVAPDF_PROFILE_DESCRIPTION = 0x0018;  //  profile description
        public static int NOVAPDF_VIEWOP_HIDE_TOOLBARS = 0x0019; //  viewer option - hide toolbars
        public static int NOVAPDF_VIEWOP_SHOW_DOCTITLE = 0x001A; //  viewer option - show document title in viewer window
        public static int NOVAPDF_VIEWOP_TRANSITION_TYPE = 0x001B;   //  viewer option - page transition type
        public static int NOVAPDF_VIEWOP_TRANSITION_DIRECTION = 0x001C;  //  viewer option - page transition direction
        public static int NOVAPDF_VIEWOP_TRANSITION_DURATION = 0x001D;   //  viewer option - page transition duration
        public static int NOVAPDF_VIEWOP_PAGE_DURATION = 0x001E; //  viewer option - page duration
        public static int NOVAPDF_VIEWOP_ZOOM = 0x001F;  //  viewer option - zoom type
        public static int NOVAPDF_VIEWOP_USE_START_PAGE = 0x0020;    //  viewer option - use start page
        public static int NOVAPDF_VIEWOP_START_PAGE = 0x0021;    //  viewer option - start page
        public static int NOVAPDF_VIEWOP_PAGE_LAYOUT = 0x0022;    //  viewer option - page layout
        public static int NOVAPDF_VIEWOP_HIDE_MENUBAR = 0x0023;  //  viewer option - hide menu bar
        public static int NOVAPDF_VIEWOP_RESIZE_WINDOW = 0x0024; //  viewer option - resize window
        public static int NOVAPDF_VIEWOP_HIDE_USER = 0x0025; //  viewer option - hide window controls
        public static int NOVAPDF_VIEWOP_PAGE_MODE = 0x0026; //  viewer option - page mode (no outline, show thumbnails, full screen)
        public static int NOVAPDF_VIEWOP_FULLSCREEN = 0x0027;//  viewer option - set full screen mode
        public static int NOVAPDF_VIEWOP_PAGE_SCALING = 0x0028;  //  viewer option - page scaling from Acrobat
        /// <summary>
        /// Set to 0 by the converter so no viewer opens after saving.
        /// </summary>
        public static int NOVAPDF_ACTION_DEFAULT_VIEWER = 0x0029;    //  use default viewer to open PDF document
        public static int NOVAPDF_ACTION_RUN_APPLICATION = 0x002A;   //  run an application after PDF saved
        public static int NOVAPDF_ACTION_APPLICATION = 0x002B;   //  application's shortcut
        public static int NOVAPDF_ACTION_APPLICATION_LOC = 0x002C;   //  application's location
        public static int NOVAPDF_ACTION_USER_NAME = 0x002D; //  user name (requires permission)
        public static int NOVAPDF_ACTION_USER_PASSWORD = 0x002E; //  user password (requires permission)
        public static int NOVAPDF_ACTION_CMDLINE_PARAMETERS = 0x002F;    //  application parameters
        public static int NOVAPDF_ADV_OPTIMIZE_TEXT = 0x0030;    //  NovaPDF advanced option - optimize text
        /// <summary>
        /// Set to 1 by the converter for unattended printing.
        /// </summary>
        public static int NOVAPDF_ADV_SILENT_PRINT = 0x0031; //  NovaPDF advanced option - no GUI
        public static int NOVAPDF_ADV_OPTIMIZE_IMAGE = 0x0032;   //  NovaPDF advanced option - optimize images
        public static int NOVAPDF_ADV_CORRECT_LINEWIDTH = 0x0033; //  NovaPDF advanced option - correct very thin lines
        public static int NOVAPDF_ADV_CORRECT_FILLCOLOR = 0x0034;    //  NovaPDF advanced option - correct white areas color
        public static int NOVAPDF_ADV_IGNORE_EMPTY_PAGES = 0x0035;   //  NovaPDF advanced option - ignore empy pages
        public static int NOVAPDF_COMPRESS_HIGH_COLOR = 0x0036;  //  compress high color images          (enable)
        public static int NOVAPDF_COMPRESS_HIGH_COLOR_TYPE = 0x0037; //  compress high color images          (type)
        public static int NOVAPDF_COMPRESS_HIGH_COLOR_LEVEL = 0x0038;    //  compress high color images          (level)
        public static int NOVAPDF_COMPRESS_INDEXED = 0x0039; //  compress indexed images             (enable)
        public static int NOVAPDF_COMPRESS_INDEXED_TYPE = 0x003A;    //  compress indexed images             (type)
        public static int NOVAPDF_COMPRESS_INDEXED_LEVEL = 0x003B;   //  compress indexed images             (level)
        public static int NOVAPDF_COMPRESS_MONOCHROM = 0x003C;   //  compress monochrome images          (enable)
        public static int NOVAPDF_COMPRESS_MONOCHROM_TYPE = 0x003D;  //  compress monochrome images          (type)
        public static int NOVAPDF_COMPRESS_MONOCHROM_LEVEL = 0x003E; //  compress monochrome images          (level)
        public static int NOVAPDF_COMPRESS_TEXT_GRAPHICS = 0x003F;   //  compress text and vector graphics   (enable)
        public static int NOVAPDF_COMPRESS_TEXT_GRAPHICS_TYPE = 0x0040;  //  compress text and vector graphics   (type)
        public static int NOVAPDF_COMPRESS_TEXT_GRAPHICS_LEVEL = 0x0041; //  compress text and vector graphics   (level)
        public static int NOVAPDF_DOCINFO_TITLE = 0x0042;    //  pdf document info: title
        public static int NOVAPDF_DOCINFO_CREATOR = 0x0043;  //  pdf document info: creator
        public static int NOVAPDF_DOCINFO_SUBJECT = 0x0044;  //  pdf document info: subject
        public static int NOVAPDF_DOCINFO_AUTHOR = 0x0045;   //  pdf document info: author
        public static int NOVAPDF_DOCINFO_KEYWORDS = 0x0046; //  pdf document info: keywords
        public static int NOVAPDF_IMAGE_CONVERT_HIGH_COLOR = 0x0047; //  convert high color images (enable)
        public static int NOVAPDF_IMAGE_DITHER_HIGH_COLOR = 0x0048;  //  maintained due to the GUI - will be removed!
        public static int NOVAPDF_IMAGE_CONVERT_TYPE_HIGH_COLOR = 0x0049;    //  convert high color images (conversion type)
        public static int NOVAPDF_IMAGE_CONVERT_TRESH_HIGH_COLOR = 0x004A;   //  convert high color images (treshold)
        public static int NOVAPDF_IMAGE_DITHER_TYPE_HIGH_COLOR = 0x004B; //  maintained due to the GUI - will be removed!
        public static int NOVAPDF_IMAGE_CONVERT_INDEXED = 0x004C;    //  convert indexed images (enable)
        public static int NOVAPDF_IMAGE_DITHER_INDEXED = 0x004D; //  maintained due to the GUI - will be removed!
        public static int NOVAPDF_IMAGE_CONVERT_TYPE_INDEXED = 0x004E;   //  convert indexed images (convert type)
        public static int NOVAPDF_IMAGE_CONVERT_TRESH_INDEXED = 0x004F;  //  convert indexed images (treshold)
        public static int NOVAPDF_IMAGE_DITHER_TYPE_INDEXED = 0x0050;    //  maintained due to the GUI - will be removed!
        public static int NOVAPDF_IMAGE_CONVERT_TEXTANDGR = 0x0051;  //  convert text and vector graphics (enable)
        public static int NOVAPDF_IMAGE_CONVERT_TYPE_TEXTANDGR = 0x0052; //  convert text and vector graphics (conversion type)
        public static int NOVAPDF_IMAGE_CONVERT_TRESH_TEXTANDGR = 0x0053;    //  convert text and vector graphics (treshold)
        public static int NOVAPDF_DOWNSAMPLE_HIGH_COLOR = 0x0054;    //  downsample high color images (enable)
        public static int NOVAPDF_DOWNSAMPLE_TYPE_HIGH_COLOR = 0x0055;   //  downsample high color images (type)
        public static int NOVAPDF_DOWNSAMPLE_RES_HIGH_COLOR = 0x0056;    //  downsample high color images (resolution)
        public static int NOVAPDF_DOWNSAMPLE_INDEXED = 0x0057;   //  downsample indexed images (enable)
        public static int NOVAPDF_DOWNSAMPLE_TYPE_INDEXED = 0x0058;  //  downsample indexed images (type)
        public static int NOVAPDF_DOWNSAMPLE_RES_INDEXED = 0x0059;   //  downsample indexed images (resolution)
        public static int NOVAPDF_DOWNSAMPLE_MONOCHROM = 0x005A; //  downsample monochrome images (enable)
        public static int NOVAPDF_DOWNSAMPLE_TYPE_MONOCHROM = 0x005B;    //  downsample monochrome images (type)
        public static int NOVAPDF_DOWNSAMPLE_RES_MONOCHROM = 0x005C; //  downsample monochrome images (resolution)
        public static int NOVAPDF_OVERLAY_FILE = 0x005D; //  use overlay (enable)
        public static int NOVAPDF_OVERLAY_USER_NAME = 0x005E;    //  overlay options (user name)
        public static int NOVAPDF_OVERLAY_USER_PASSWORD = 0x005F;    //  overlay options (user password)
        public static int NOVAPDF_OVERLAY_FILE_LOCATION = 0x0060;    //  overlay options (file location)
        public static int NOVAPDF_OVERLAY_FILE_PASSWORD = 0x0061;    //  overlay options (file password)
        public static int NOVAPDF_OVERLAY_REPEAT_TYPE = 0x0063;  //  overlay options (repeat type)
        public static int NOVAPDF_OVERLAY_OPACITY = 0x0064;  //  overlay options (opacity)
        /// <summary>
        /// The converter sets this to 1 to save without prompting for a location.
        /// </summary>
        public static int NOVAPDF_SAVE_PROMPT_TYPE = 0x0065; //  save options (prompt type)
        /// <summary>
        /// Takes the destination folder as a string; used with NOVAPDF_SAVE_FOLDER_TYPE.
        /// </summary>
        public static int NOVAPDF_SAVE_FOLDER = 0x0067;  //  save options (location)
        /// <summary>
        /// Takes the output file name without folder.
        /// </summary>
        public static int NOVAPDF_SAVE_FILE_NAME = 0x0068;   //  save options (file name)
        public static int NOVAPDF_SAVE_USER_NAME = 0x0069;   //  save options (user name)
        public static int NOVAPDF_SAVE_USER_PASSWORD = 0x006A;   //  save options (user password  - for backward compatibility only)
        public static int NOVAPDF_SAVE_APPEND_PASSWORD = 0x006B; //  save options (value: true ,false default = false)
        public static int NOVAPDF_SAVE_FILEEXIST_ACTION = 0x006C;    //  save options (value:userKAsk,alwaysRename,alwaysReplace default = userAsk)
        public static int NOVAPDF_SECURITY_LEVEL = 0x006D;   //  level of encription: high or low
        public static int NOVAPDF_SECURITY_USER_PASSWORD = 0x006E;   //  PDF Security User Password
        public static int NOVAPDF_SECURITY_OWNER_PASSWORD = 0x006F;  //  PDF Security Owner Password
        public static int NOVAPDF_SECURITY_FLAG_PRINTDOC = 0x0070;   //  PDF Security Flag - Print Document (allow, disallow)
        public static int NOVAPDF_SECURITY_FLAG_MODIFYDOC = 0x0071;  //  PDF Security Flag - Modify Document (allow, disallow)
        public static int NOVAPDF_SECURITY_FLAG_EXTRACTTEXT = 0x0072;    //  PDF Security Flag - Extract Text (allow, disallow)
        public static int NOVAPDF_SECURITY_FLAG_MODIFYANNOTATION = 0x0073;   //  PDF Security Flag - Modify Annotation (allow, disallow)
        public static int NOVAPDF_SECURITY_FLAG_PRINTHIGHRES = 0x0074;   //  PDF Security Flag - Print High Resolution (allow, disallow)
        public static int NOVAPDF_SECURITY_FLAG_ASSEMBLEDOC = 0x0075;    //  PDF Security Flag - Assemble Doc (allow, disallow)
        public static int NOVAPDF_SECURITY_FLAG_ADVANCEDEXTRACT = 0x0076;    //  PDF Security Flag - Advanced Extract (allow, disallow)
        public static int NOVAPDF_SECURITY_FLAG_ADVANCEDFILL = 0x0077;   //  PDF Security Flag - Advanced Fill (allow, disallow)
        public static int NOVAPDF_SIGN_FILECERT_LOCATION = 0x0078;   //  document sign options (value:fromFile,fromWindows default = fromWindows)
        public static int NOVAPDF_SIGN_FILECERT_FILE = 0x0079;   //  document sign options (value:string)
        public static int NOVAPDF_SIGN_FILECERT_FILE_PASSWORD = 0x007A;  //  document sign options (value:string default = "")
        public static int NOVAPDF_SIGN_FILECERT_USER_NAME = 0x007B;  //  document sign options (value:string default = "")
        public static int NOVAPDF_SIGN_FILECERT_USER_PASSWORD = 0x007C;  //  document sign options (value:string default = "")
        public static int NOVAPDF_SIGN_SYSCERT_ISSUEDTO = 0x007D;    //  document sign options (value:string)
        public static int NOVAPDF_SIGN_SYSCERT_ISSUEDBY = 0x007E;    //  document sign options (value:string)
        public static int NOVAPDF_SIGN_SYSCERT_FRIENDLYNAME = 0x007F;    //  document sign options (value:string)
        public static int NOVAPDF_SIGN_SYSCERT_SUBJECT = 0x0080; //  document sign options (value:string)
        public static int NOVAPDF_SIGN_SYSCERT_SUBJECT_NAME = 0x0081;    //  document sign options (value:string)
        public static int NOVAPDF_SIGN_SYSCERT_EXPIRE_DATE = 0x0082;    //  document sign options (value:string)
        public static int NOVAPDF_SIGN_CERTIFICATE_TYPE = 0x0083;    //  document sign options (value:certGraphicEx || certGraph... Define the way the  certificate is showed withing doc
        public static int NOVAPDF_SIGN_SHOW_GRAPHIC_NAME = 0x0084;   //  document sign options (value:string) default: "NOVAPDF SIGNATURE"
        public static int NOVAPDF_SIGN_SHOW_GRAPHIC_IAMGE = 0x0085;  //  document sign options (value:string )
        public static int NOVAPDF_SIGN_SHOW_KEEPASPECTRATIO = 0x0086;//  document sign options (value:true | false ) - define if the aspect ratio of the image part of the certificate is kept or not
        public static int NOVAPDF_SIGN_SHOW_CERTIFICATE_NAME = 0x0087;   //  document sign options (value:true | false)
        public static int NOVAPDF_SIGN_SHOW_SIGN_DATE = 0x0088;  //  document sign options (value:true | false)
        public static int NOVAPDF_SIGN_SHOW_CONTACT_INFO = 0x0089;   //  document sign options (value:true | false)
        public static int NOVAPDF_SIGN_SHOW_SIGN_REASON = 0x008A;    //  document sign options (value:true | false)
        public static int NOVAPDF_SIGN_SHOW_SIGN_LOCATION = 0x008B;  //  document sign options (value:true | false)
        public static int NOVAPDF_SIGN_SHOW_DETAILS = 0x008C;    //  document sign options (value:true | false default: true)
        public static int NOVAPDF_SIGN_SHOW_LABELS = 0x008D; //  document sign options (value:true | false default: true)
        public static int NOVAPDF_SIGN_FONT_NAME = 0x008E;   //  document sign options (value:stringv) ( font name)
        public static int NOVAPDF_SIGN_FONT_TYPE = 0x008F;   //  document sign options (value:regular ... default regular)-  font type
        public static int NOVAPDF_SIGN_FONT_SIZE = 0x0090;   //  document sign options (value:stringv) - font size
        public static int NOVAPDF_SIGN_CUSTOM_SIZE = 0x0091; //  document sign options (value:true | false ) default: false
        public static int NOVAPDF_SIGN_NAME_COLOR = 0x0092;  //  document sign options (value:stringv)  default:10
        public static int NOVAPDF_SIGN_NAME_OPACITY = 0x0093;//  document sign options (value:            default:100
        public static int NOVAPDF_SIGN_IMAGE_LOCATION = 0x0094;  //  document sign options (value:inFile | byGui) default: byGui
        public static int NOVAPDF_SIGN_IMAGE_FILE = 0x0095;  //  document sign options (value:string)
        public static int NOVAPDF_SIGN_IMAGE_USER_NAME = 0x0096; //  document sign options (value:string)
        public static int NOVAPDF_SIGN_IMAGE_USER_PASSWORD = 0x0097; //  document sign options (value:string)
        public static int NOVAPDF_SIGN_IMAGE_OPACITY = 0x0098;   //  document sign options (value:0...100)  default is 50
        public static int NOVAPDF_SIGN_INFO_CONTACT = 0x0099;    //  document sign options (value:string)  default value is the user name
        public static int NOVAPDF_SIGN_INFO_REASON = 0x009A; //  document sign options (value:string)  default value is ""
        public static int NOVAPDF_SIGN_INFO_LOCATION = 0x009B;   //  document sign options (value:string)  default value is "-"...
        public static int NOVAPDF_SIGN_VIEW_VIEW = 0x009C;   //  document sign options (value:never, always, onlyVisualized, default = always)
        public static int NOVAPDF_SIGN_VIEW_PRINT = 0x009D;  //  document sign options (value:never, always, onlyVisualized, default = always)
        public static int NOVAPDF_SIGN_VIEW_EXPORT = 0x009E; //  document sign options (value:never, always, onlyVisualized, default = always)
        public static int NOVAPDF_FONTS_EMBED_SUBSETS = 0x009F;  //  font options (value:true, false default = false)
        public static int NOVAPDF_FONTS_EMBED_ALL_USED_FONTS = 0x00A0;   //  font options (value:true, false default = false)
        public static int NOVAPDF_FONTS_FORCE_EMBED_PROTECTED = 0x00A1;  //  font options (value:true, false default = false)
        public static int NOVAPDF_URL_DETECT_FILES = 0x00A3; //  embedded links options (value:true, false default= false)
        public static int NOVAPDF_URL_CHECK_FILE_EXISTS = 0x00A4;    //  embedded links options (value:true, false default= false)
        public static int NOVAPDF_URL_UNDERLINE = 0x00A6;    //  embedded links options (value:true, false default= false)
        public static int NOVAPDF_URL_OVERWRITE_COLOR = 0x00A7;  //  embedded links options (value:true, false default= true)
        public static int NOVAPDF_URL_COLOR = 0x00A8;  //  embedded links options (value:color default= red)
        public static int NOVAPDF_WTM_IMG_IMAGE_FILE_NAME = 0x00C8;  //  watermark options (value:string path to image from file)
        public static int NOVAPDF_WTM_IMG_IMAGE_LOCATION = 0x00C9;   //  watermark options (value:fromFile, fromWindows default = fromAll)
        public static int NOVAPDF_WTM_IMG_IMAGE_USER_NAME = 0x00CA;  //  watermark options (value:string default "")
        public static int NOVAPDF_WTM_IMG_IMAGE_USER_PASSWORD = 0x00CB;  //  watermark options (value:string default "")
        public static int NOVAPDF_WTM_IMG_IMAGE_OPACITY = 0x00CE;    //  watermark options (value:0..100 default 63)
        public static int NOVAPDF_WTM_IMG_IMAGE_TRANSPARENCY = 0x00CC; //  watermark options (value:true, false default false)
        public static int NOVAPDF_WTM_IMG_IMAGE_TRANSP_COLOR = 0x00CD; //  watermark image options (value:"" value is a color)
        public static int NOVAPDF_WTM_IMG_COLOR_VARIATION = 0x00CF;    //  watermark options (value:true, false default = false)
        public static int NOVAPDF_WTM_IMG_VISIBILITY_VIEW = 0x00D0;   //  watermark options (value:true, false default = false)
        public static int NOVAPDF_WTM_IMG_VISIBILITY_PRINT = 0x00D1;  //  watermark options (value:true, false default = false)
        public static int NOVAPDF_WTM_IMG_VISIBILITY_EXPORT = 0x00D2; //  watermark options (value:true, false default = false)
        public static int NOVAPDF_WTM_IMG_NAME = 0x00D3;  // image watermark name
        public static int NOVAPDF_WTM_IMG_AUTHOR = 0x00D4;// image watermark author
        public static int NOVAPDF_WTM_IMG_DESCRIPTION = 0x00D5;  // image watermark description
        public static int NOVAPDF_WTM_TXT_WATERMARK_TEXT = 0x00F0;   //  watermark options (value:""  text)
        public static int NOVAPDF_WTM_TXT_FONT_NAME = 0x00F1;    //  watermark options (value:windowsFonts - see font property, default MS Sans Serif
        public static int NOVAPDF_WTM_TXT_FONT_TYPE = 0x00F2;    //  watermark options (value:regular, italic, bold, boldItalic default true)
        public static int NOVAPDF_WTM_TXT_FONT_SIZE = 0x00F3;    //  watermark options (value:0 ... to max value default 10)
        public static int NOVAPDF_WTM_TXT_FONT_BOLD = 0x00F4;    //  watermark options (value:true,false default = false)
        public static int NOVAPDF_WTM_TXT_FONT_ITALIC = 0x00F5;  //  watermark options (value:true,false default = false)
        public static int NOVAPDF_WTM_TXT_FONT_OUTLINE = 0x00F6; //  watermark options (value:true,false default = false)
        public static int NOVAPDF_WTM_TXT_FONT_UNDERLINE = 0x00F7;   //  watermark options (value:true,false default = false)
        public static int NOVAPDF_WTM_TXT_FONT_COLOR = 0x00F8;   //  watermark options (value:"" value is a color)
        public static int NOVAPDF_WTM_TXT_OPACITY = 0x00F9;  //  watermark options (value:0..100 default 100)
        public static int NOVAPDF_WTM_TXT_VISIBILITY_VIEW = 0x00FA;   //  watermark options (value:true, false default = false)
        public static int NOVAPDF_WTM_TXT_VISIBILITY_PRINT = 0x00FB;  //  watermark options (value:true, false default = false)
        public static int NOVAPDF_WTM_TXT_VISIBILITY_EXPORT = 0x00FC; //  watermark options (value:true, false default = false)
        public static int NOVAPDF_WTM_TXT_UNDERLINE_POSITION = 0x00FD;   //  watermark options (value:+-integer default = 40 (4pt))
        public static int NOVAPDF_WTM_TXT_UNDERLINE_THICKNESS = 0x00FE;  //  watermark options (value:+-integer default = 15 (1.5pt))
        public static int NOVAPDF_WTM_TXT_TEXT_CORRECTION = 0x00FF;  //  watermark options (value:true, false default = false)
        public static int NOVAPDF_WTM_TXT_NAME = 0x0100; //  text watermark name
        public static int NOVAPDF_WTM_TXT_AUTHOR = 0x0101;   //  text watermark author
        public static int NOVAPDF_WTM_TXT_DESCRIPTION = 0x0102;  //  text watermark description
        public static int NOVAPDF_URL_BORDER_WIDTH_UNITS = 0x0103;   //  embedded links options (value:units default: centims)
        /// <summary>
        /// The converter sets this to 3 so NOVAPDF_SAVE_FOLDER is used.
        /// </summary>
        public static int NOVAPDF_SAVE_FOLDER_TYPE = 0x0104; //  save options (value: default, custom)
        public static int NOVAPDF_BMK_ALLOW_MULTILINE = 0x0118;  //  bookmarks options (value:true, false default = false)
        public static int NOVAPDF_BMK_MATCH_ALL_LEVELS = 0x0119; //  bookmarks options (value:true, false default = false)
        public static int NOVAPDF_BMK_USE_LEVELS = 0x011A;   //  bookmarks options (value:true, false default = false)
        public static int NOVAPDF_BMK_OPEN_TO_LEVEL = 0x011B; //  bookmarks options (value:true, false default = false)
        public static int NOVAPDF_BMK_ROOT_NAME = 0x011C;    //  root bookmark name
        public static int NOVAPDF_BMK_ROOT_ENABLED = 0x011D; //  root bookmark enabled
        public static int NOVAPDF_BMK_ROOT_BOLD = 0x011E;    //  root bookmark bold font
        public static int NOVAPDF_BMK_ROOT_ITALIC = 0x011F;  //  root bookmark italic font
        public static int NOVAPDF_BMK_ROOT_COLOR = 0x0120;   //  root bookmark color
        public static int NOVAPDF_LAYOUT_LEFTANCHOR_USED = 0x0140;   //  layout options (value:true, false default = false  anchoring)
        public static int NOVAPDF_LAYOUT_LEFTANCHOR_OFFSET = 0x0141; //  layout options (value:+-1000 default = 0   offset requiresOffset)
        public static int NOVAPDF_LAYOUT_LEFTANCHOR_USE_PERCENT = 0x0142;    //  layout options (value:true, false default = false   usePercentForOffset)
        public static int NOVAPDF_LAYOUT_RIGHTANCHOR_USED = 0x0143;  //  layout options (value:true, false default = false   anchoring)
        public static int NOVAPDF_LAYOUT_RIGHTANCHOR_OFFSET = 0x0144;    //  layout options (value:+-1000 default = 0   offset requiresOffset)
        public static int NOVAPDF_LAYOUT_RIGHTANCHOR_USE_PERCENT = 0x0145;   //  layout options (value:true, false default = false   usePercentForOffset)
        public static int NOVAPDF_LAYOUT_TOPANCHOR_USED = 0x0146;    //  layout options (value:true, false default = false   anchoring)
        public static int NOVAPDF_LAYOUT_TOPANCHOR_OFFSET = 0x0147;  //  layout options (value:+-1000 default = 0   offset requiresOffset)
        public static int NOVAPDF_LAYOUT_TOPANCHOR_USE_PERCENT = 0x0148; //  layout options (value:true, false default = false   usePercentForOffset)
        public static int NOVAPDF_LAYOUT_BOTTOMANCHOR_USED = 0x0149; //  layout options (value:true, false default = false   anchoring)
        public static int NOVAPDF_LAYOUT_BOTTOMANCHOR_OFFSET = 0x014A;   //  layout options (value:+-1000 default = 0   offset requiresOffset)
        public static int NOVAPDF_LAYOUT_BOTTOMANCHOR_USE_PERCENT = 0x014B;  //  layout options (value:true, false default = false   usePercentForOffset)
        public static int NOVAPDF_LAYOUT_VERTANCHOR_USED = 0x014C;   //  layout options (value:true, false default = false   anchoring)
        public static int NOVAPDF_LAYOUT_VERTLANCHOR_OFFSET = 0x014D;    //  layout options (value:+-1000 default = 0   offset requiresOffset)
        public static int NOVAPDF_LAYOUT_VERTANCHOR_USE_PERCENT = 0x014E;    //  layout options (value:true, false default = false   usePercentForOffset)
        public static int NOVAPDF_LAYOUT_HORIZANCHOR_USED = 0x014F;  //  layout options (value:true, false default = false  anchoring)
        public static int NOVAPDF_LAYOUT_HORIZANCHOR_OFFSET = 0x0150;    //  layout options (value:+-1000 default = 0   offset requiresOffset)
        public static int NOVAPDF_LAYOUT_HORIZANCHOR_USE_PERCENT = 0x0151;   //  layout options (value:true, false default = false   usePercentForOffset)
        public static int NOVAPDF_LAYOUT_USE_ASPECT_RATIO = 0x0152;  //  layout options (value:true, false default = false  anchoring)
        public static int NOVAPDF_LAYOUT_WIDTH = 0x0153; //  layout options (value:(value*unit)+-offset))
        public static int NOVAPDF_LAYOUT_HEIGHT = 0x0154; //  layout options (value:(value*unit)+-offset))
        public static int NOVAPDF_LAYOUT_ROTATION = 0x0155;  //  layout options (value:(value*unit)+-offset))
        public static int NOVAPDF_LAYOUT_UNITS = 0x0156; //  layout options (value:percent, centims, inches, points default: points)
        public static int NOVAPDF_LAYOUT_FIRSTPAGE = 0x0157; //  NOVAPDF_ LAYOUT options (value:true, false default = false)
        public static int NOVAPDF_LAYOUT_LASTPAGE = 0x0158;  //  layout options (value:true, false default = false)
        public static int NOVAPDF_LAYOUT_ODDPAGE = 0x0159;   //  layout options (value:true, false default = false)
        public static int NOVAPDF_LAYOUT_EVENPAGE = 0x015A;  //  layout options (value:true, false default = false)
        public static int NOVAPDF_LAYOUT_ALLPAGE = 0x015B;   //  layout options (value:true, false default = false)
        public static int NOVAPDF_LAYOUT_PAGES = 0x015C; //  layout options (value: 1,2,5,10,15,20, 50 default 1)
        public static int NOVAPDF_LAYOUT_PAGERANGE = 0x015D; //  layout options (value: format description for page range)
        public static int NOVAPDF_LAYOUT_ZINDEX = 0x015E;    //  layout options (value:-1000 ... 1000) (for now only for pdf it works)
        public static int NOVAPDF_LAYOUT_FORM_WIDTH = 0x015F;    //  layout options (value:0..<original_width>) (original width does not work for stamps)
        public static int NOVAPDF_LAYOUT_FORM_HEIGHT = 0x0160;   //  layout options (value:0..<original_height>) (original height does not work for stamps)
        public static int NOVAPDF_LAYOUT_BOUNDING_WIDTH = 0x0161;    //  layout options (value:float (as string)
        public static int NOVAPDF_LAYOUT_BOUNDING_HEIGHT = 0x0162;   //  layout options (value:float (as string)
        public static int NOVAPDF_LAYOUT_ORIGINAL_WIDTH = 0x0163;    //  layout options (value:float (as string)
        public static int NOVAPDF_LAYOUT_ORIGINAL_HEIGHT = 0x0164;   //  layout options (value:float (as string)
        public static int NOVAPDF_LAYOUT_ALLOW_STRETCH = 0x0182; // stretch to original page width layout option
        public static int NOVAPDF_LAYOUT_STRETCH_X = 0x0183; // if allow_stretch this represents the stretch value xS
        public static int NOVAPDF_LAYOUT_STRETCH_Y = 0x0184; // if allow_stretch this represents the stretch value yS
        public static int NOVAPDF_LAYOUT_STRETCH_ROT_X = 0x0185; // if allow_stretch and rotation this represents the stretch value xS
        public static int NOVAPDF_LAYOUT_STRETCH_ROT_Y = 0x0186; // if allow_stratch and rotation this represents the stretch value yS
        public static int NOVAPDF_LAYOUT_OBJECT_WIDTH = 0x0189; // object width
        public static int NOVAPDF_LAYOUT_OBJECT_HEIGHT = 0x018A; // object height
        /// <summary>
        /// Given in decimal, unlike the hexadecimal ids around it; 357 is 0x0165.
        /// </summary>
        public static int NOVAPDF_LAYOUT_NAME = 357; //  text watermark name
        public static int NOVAPDF_LAYOUT_AUTHOR = 358; //  text watermark author
        public static int NOVAPDF_LAYOUT_DESCRIPTION = 359; //  text watermark description
        public static int NOVAPDF_LAYOUT_SCALE_X = 360;
        public static int NOVAPDF_LAYOUT_SCALE_Y = 361;
        /// <summary>
        /// Decimal as well; 380 is 0x017C.
        /// </summary>
        public static int NOVAPDF_LAYOUT_USE_BORDER = 380;   //  layout options (value:true, false default = false)
        public static int NOVAPDF_LAYOUT_BORDER_TYPE = 381;  //  layout options (value:full, selectable default full)
        public static int NOVAPDF_LAYOUT_BORDER_STYLE = 382; //  layout options (value:none | solid | shadow |cloud)
        public static int NOVAPDF_LAYOUT_BORDER_WIDTH = 383; //  layout options (value:-2,2 default = 2)
        public static int NOVAPDF_LAYOUT_BORDER_COLOR = 384; //  layout options (value:- see color - default 0000,0000,0000
        public static int NOVAPDF_LAYOUT_BORDER_POSITION = 385;  //  layout options (value:true, false default = false)
        public static int NOVAPDF_SENDEMAIL_ACTION = 0x0190;    //  sendmail
        public static int NOVAPDF_SMTP_SERVER = 0x0191;    //  sendmail SMTP server
        public static int NOVAPDF_SMTP_PORT = 0x0192;    //  sendmail SMTP port
        public static int NOVAPDF_SMTP_SSL = 0x0193;    //  sendmail use SSL if available
        public static int NOVAPDF_SMTP_AUTHENTICATION = 0x0194;    //  sendmail use SMTP authentication
        public static int NOVAPDF_SMTP_ACCOUNT = 0x0195;  //  sendmail SMTP autentication account
        public static int NOVAPDF_SMTP_PASSWORD = 0x0196;    //  sendmail SMTP autentication password
        /// <summary>
        /// Shares the value 0x0197 with NOVAPDF_EMAIL_RECIPIENT_FROM below.
        /// </summary>
        public static int NOVAPDF_SMTP_TLS = 0x0197;    //  send mail TLS authenticate  (just for display in GUI)
        /// <summary>
        /// Shares the value 0x0197 with NOVAPDF_SMTP_TLS above.
        /// </summary>
        public static int NOVAPDF_EMAIL_RECIPIENT_FROM = 0x0197;    //  sendmail from
        public static int NOVAPDF_EMAIL_RECIPIENT_TO = 0x0198;  //  sendmail to
        public static int NOVAPDF_EMAIL_RECIPIENT_CC = 0x0199;  //  sendmail cc
        public static int NOVAPDF_EMAIL_RECIPIENT_BCC = 0x019A; //  sendmail bcc
        public static int NOVAPDF_EMAIL_COMPRESS = 0x019B;  //  compress with zip
        public static int NOVAPDF_EMAIL_CHANGEEXTENSION = 0x019C;   //  change extension to zip
        public static int NOVAPDF_EMAIL_ATTACH_PDF = 0x019D;    //  attach pdf to email
        public static int NOVAPDF_EMAIL_DELETE_PDF = 0x019E;    //  delete initial pdf from computer
        public static int NOVAPDF_EMAIL_LOOKUP_ADDRESS = 0x019F;    //  try to find the specified address in the local address book
        public static int NOVAPDF_EMAIL_ATTACH_OTHER_FILES = 0x01A0;//  attach other specified files ;path separated
        public static int NOVAPDF_EMAIL_OTHER_FILES = 0x01A1;   //  path separated with ;
        public static int NOVAPDF_EMAIL_SUBJECT = 0x01A2;   //  subject
        public static int NOVAPDF_EMAIL_BODY = 0x01A3;  //  email body
        public static int NOVAPDF_EMAIL_EXTENSION = 0x01A4; //  send mail file name extension

        /// <summary>
        /// Event name registered before printing and then awaited by WaitForNovaEvent.
        /// </summary>
        public static string NOVAPDF_EVENT_FILE_SAVED = "NOVAPDF_EVENT_FILE_SAVED";
        /*
        Description
    
        NovaPDF Printer informs a session that a new file was saved
    
        Extra Information
    
        Saved filename
        */
        public static string SPLWOW64_EXE = "SPLWOW64.EXE";
    }
}
