namespace Global {
    /// <summary>
    /// Holds status codes as static long fields, each built by ORing a high two-bit prefix, a
    /// facility number shifted left by 16 and a per-error low part.
    /// </summary>
    internal class NovaErrors {
        /// <summary>
        /// This field must stay declared first, because static initializers run in textual order
        /// and every code below reads this value once at type initialization. Assigning to it later
        /// leaves the already computed codes unchanged.
        /// </summary>
        public static int FACILITY_NOVA = 21978;
        /// <summary>
        /// The int shift is done before widening to long: 21978 &lt;&lt; 16 is 1440350208, which
        /// still fits in an int. ORed with 3L &lt;&lt; 30 (0xC0000000) and 0x101, it gives
        /// 0xD5DA0101, a positive long above int.MaxValue, so it equals a 32-bit value only when
        /// that value is read as unsigned.
        /// </summary>
        public static long NV_NOT_INITIALIZED = ((3L << 30) | (FACILITY_NOVA << 16) | 0x101);
        public static long NV_INVALID_OPTION = ((3L << 30) | (FACILITY_NOVA << 16) | 0x104);
        public static long NV_WRONG_OPTION_TYPE = ((3L << 30) | (FACILITY_NOVA << 16) | 0x105);
        public static long NV_UNKNOWN_PROFILE = ((3L << 30) | (FACILITY_NOVA << 16) | 0x108);
        public static long NV_NO_MORE_PROFILES = ((3L << 30) | (FACILITY_NOVA << 16) | 0x10A);
        public static long NV_ENUM_NOT_INIT = ((3L << 30) | (FACILITY_NOVA << 16) | 0x10B);
        /// <summary>
        /// The low parts are not contiguous (0x10C to 0x113 and 0x117 are absent), so these codes
        /// cannot be looked up by range or by offset from the first one.
        /// </summary>
        public static long NV_NODEFAULT_PRINTER = ((3L << 30) | (FACILITY_NOVA << 16) | 0x114);
        public static long NV_NOT_REGISTERED = ((3L << 30) | (FACILITY_NOVA << 16) | 0x115);
        public static long NV_INVALID_BOOKMARK_DEF = ((3L << 30) | (FACILITY_NOVA << 16) | 0x116);
        public static long NV_INVALID_PRINTER_NAME = ((3L << 30) | (FACILITY_NOVA << 16) | 0x118);
        public static long NV_NOT_A_NOVAPDF_PRINTER = ((3L << 30) | (FACILITY_NOVA << 16) | 0x119);
        public static long NV_PUBLIC_PROFILE = ((3L << 30) | (FACILITY_NOVA << 16) | 0x120);
        public static long NV_INVALID_WATERMARK_IMG = ((3L << 30) | (FACILITY_NOVA << 16) | 0x121);
        public static long NV_INVALID_WATERMARK_TXT = ((3L << 30) | (FACILITY_NOVA << 16) | 0x122);
        public static long NV_ERROR_DELETE_PRINTER = ((3L << 30) | (FACILITY_NOVA << 16) | 0x125);
        public static long NV_PROFILE_ERROR = ((3L << 30) | (FACILITY_NOVA << 16) | 0x127);
        public static long NV_NO_ACTIVE_PROFILE = ((3L << 30) | (FACILITY_NOVA << 16) | 0x128);
        public static long NV_NO_PROFILE = ((3L << 30) | (FACILITY_NOVA << 16) | 0x129);
        public static long NV_SERVICE_ERROR = ((3L << 30) | (FACILITY_NOVA << 16) | 0x12A);
        public static long NV_PROFILE_SAVE_ERROR = ((3L << 30) | (FACILITY_NOVA << 16) | 0x12B);
        public static long NV_PROFILE_DELETE_ERROR = ((3L << 30) | (FACILITY_NOVA << 16) | 0x12C);
        public static long NV_INVALID_LAYOUT = ((3L << 30) | (FACILITY_NOVA << 16) | 0x12D);
        public static long NV_INVALID_EMAIL = ((3L << 30) | (FACILITY_NOVA << 16) | 0x12E);
        public static long NV_INVALID_RECIPIENT = ((3L << 30) | (FACILITY_NOVA << 16) | 0x12F);
        public static long NV_INVALID_LICENSE = ((3L << 30) | (FACILITY_NOVA << 16) | 0x130);
    }

    /// <summary>
    /// Each enum below gives every member an explicit number, so reordering members leaves existing
    /// values unchanged. A newly added member needs its own explicit value, since an implicit one
    /// would be the previous value plus one and could clash.
    /// </summary>
    internal enum BorderPosition {
        BORDER_POSITION_NEUTRAL = 0,
        BORDER_POSITION_INTERIOR = 1,
        BORDER_POSITION_EXTERIOR = 2
    }

    internal enum BorderStyle {
        BORDER_STYLE_SOLID = 0,
        BORDER_STYLE_DASHED = 1
    }

    internal enum CertificateType {
        CERTIFICATE_TYPE_USER = 0,
        CERTIFICATE_TYPE_SYSTEM = 1,
        CERTIFICATE_TYPE_FILE = 2
    }

    internal enum CompressionMethod {
        COMPRESS_METHOD_ZIP = 0,
        COMPRESS_METHOD_JPEG = 1
    }

    internal enum Dither {
        DITHER_FS = 0,
        DITHER_BAYER4 = 1,
        DITHER_BAYER8 = 2,
        DITHER_ORDER6 = 3,
        DITHER_ORDER8 = 4,
        DITHER_ORDER16 = 5
    }

    internal enum DownsampleFilter {
        DOWNSAMPLE_FILTER_BOX = 0,
        DOWNSAMPLE_FILTER_BILINEAR = 1,
        DOWNSAMPLE_FILTER_BSPLINE = 2,
        DOWNSAMPLE_FILTER_BICUBIC = 3,
        DOWNSAMPLE_FILTER_CATMULLROM = 4,
        DOWNSAMPLE_FILTER_LANCZOS3 = 5
    }

    internal enum FontType {
        NOVA_FONTTYPE_TRUETYPE = 0,
        NOVA_FONTTYPE_TYPE1 = 1,
        NOVA_FONTTYPE_OT_TRUETYPE = 2,
        NOVA_FONTTYPE_OT_TYPE1 = 3
    }

    internal enum FullScreenMode {
        FULLSCREEN_VIEWERDEF = 0,
        FULLSCREEN_NONE = 1,
        FULLSCREEN_BOOKMARKS = 2,
        FULLSCREEN_PAGES = 3,
        FULLSCREEN_LAYERS = 4
    }

    internal enum ImageConversionType {
        CONVERT_GRAYSCALE = 0,
        CONVERT_MONOCHROME = 1
    }

    /// <summary>
    /// Numbering starts at 1 with no zero member, so default(LocationType) or an unset field holds
    /// 0, which matches no named value. The same holds for PDFAType, SaveFolder and SecurityLevel.
    /// </summary>
    internal enum LocationType {
        LOCATION_TYPE_LOCAL = 1,
        LOCATION_TYPE_SERVER = 2
    }

    /// <summary>
    /// Each value is the last digit of the version its name spells, for example PDF_VERSION_15 is
    /// 5. Nothing below 3 is named, so 0 to 2 cast to this enum match no member.
    /// </summary>
    internal enum NovaVersions {
        PDF_VERSION_13 = 3,
        PDF_VERSION_14 = 4,
        PDF_VERSION_15 = 5,
        PDF_VERSION_16 = 6,
        PDF_VERSION_17 = 7
    }

    internal enum OverlayRepeatType {
        OVERLAY_REPEAT_NONE = 0,
        OVERLAY_REPEAT_LAST = 1,
        OVERLAY_REPEAT_ALL = 2
    }

    internal enum PDFAType {
        PDFA_1A = 1,
        PDFA_1B = 2
    }

    internal enum PageLayout {
        PAGE_LAY_VIEWERDEF = 0,
        PAGE_LAY_SINGLE = 1,
        PAGE_LAY_COLUMN = 2,
        PAGE_LAY_TWOCOL_LEFT = 3,
        PAGE_LAY_TWOCOL_RIGHT = 4,
        PAGE_LAY_TWOPAGE_LEFT = 5,
        PAGE_LAY_TWOPAGE_RIGHT = 6
    }

    /// <summary>
    /// PAGE_MAGN_VIEWERDEFAULT (0) and PAGE_MAGN_DEFAULT (1) are separate values, so a mapping must
    /// keep them apart rather than treat both as the same default.
    /// </summary>
    internal enum PageMagnification {
        PAGE_MAGN_VIEWERDEFAULT = 0,
        PAGE_MAGN_DEFAULT = 1,
        PAGE_MAGN_FITWIDTH = 2,
        PAGE_MAGN_FITHEIGHT = 3,
        PAGE_MAGN_FITPAGE = 4,
        PAGE_MAGN_PERCENT = 5,
        PAGE_MAGN_FITVISIBLE = 6
    }

    internal enum PageMode {
        PAGE_MODE_VIEWERDEFAULT = 0,
        PAGE_MODE_NONE = 1,
        PAGE_MODE_OUTLINES = 2,
        PAGE_MODE_PAGES = 3,
        PAGE_MODE_FULLSCREEN = 4,
        PAGE_MODE_LAYERS = 5,
        PAGE_MODE_ATTACHMENTS = 6
    }

    internal enum PageScale {
        PAGE_SCALE_APPDEFAULT = 0,
        PAGE_SCALE_NONE = 1
    }

    internal enum SaveDlgType {
        PROMPT_SAVE_EXTENDED = 0,
        PROMPT_SAVE_NONE = 1,
        PROMPT_SAVE_SIMPLE = 2
    }

    /// <summary>
    /// The numbers carry no grouping between related strategies: AUTONUMBER_NEW is 1 but
    /// AUTONUMBER_EXIST is 4, so comparing values numerically tells nothing about how strategies
    /// relate.
    /// </summary>
    internal enum SaveFileConflictType {
        FILE_CONFLICT_STRATEGY_PROMPT = 0,
        FILE_CONFLICT_STRATEGY_AUTONUMBER_NEW = 1,
        FILE_CONFLICT_STRATEGY_APPEND_DATE = 2,
        FILE_CONFLICT_STRATEGY_OVERWRITE = 3,
        FILE_CONFLICT_STRATEGY_AUTONUMBER_EXIST = 4,
        FILE_CONFLICT_STRATEGY_APPEND = 5,
        FILE_CONFLICT_STRATEGY_INSERT_BEFORE = 6,
        FILE_CONFLICT_STRATEGY_DONTSAVE = 7
    }

    internal enum SaveFolder {
        SAVEFOLDER_APPLICATION = 1,
        SAVEFOLDER_LAST = 2,
        SAVEFOLDER_CUSTOM = 3,
        SAVEFOLDER_MYDOCUMENTS = 4
    }

    internal enum SecurityLevel {
        SECURITY_40BITS = 1,
        SECURITY_128BITS = 2
    }

    internal enum SendEmailMethod {
        EMAIL_TYPE_MAPI_NO_DLG = 0,
        EMAIL_TYPE_MAPI_DLG = 1,
        EMAIL_TYPE_SMTP = 2
    }

    internal enum TransitionsDirection {
        TRANSITION_DIR_HORZ = 0,
        TRANSITION_DIR_VERT = 1
    }

    /// <summary>
    /// Values run contiguously from 0 to 13, so a range check of 0 through 13 covers every named
    /// transition.
    /// </summary>
    internal enum TransitionsTypes {
        TRANSITION_TYPE_VIEWERDEFAULT = 0,
        TRANSITION_TYPE_REPLACE = 1,
        TRANSITION_TYPE_SPLIT = 2,
        TRANSITION_TYPE_BLINDS = 3,
        TRANSITION_TYPE_BOX = 4,
        TRANSITION_TYPE_WIPE = 5,
        TRANSITION_TYPE_DISSOLVE = 6,
        TRANSITION_TYPE_GLITTER = 7,
        TRANSITION_TYPE_FLYIN = 8,
        TRANSITION_TYPE_FLYOUT = 9,
        TRANSITION_TYPE_PUSH = 10,
        TRANSITION_TYPE_COVER = 11,
        TRANSITION_TYPE_UNCOVER = 12,
        TRANSITION_TYPE_FADE = 13
    }

    /// <summary>
    /// Values run contiguously from 0 to 2, so any other number cast to this enum matches no named
    /// unit.
    /// </summary>
    internal enum Units {
        NOVA_UNITS_MILIMETERS = 0,
        NOVA_UNITS_CENTIMETERS = 1,
        NOVA_UNITS_INCHES = 2
    }
}
