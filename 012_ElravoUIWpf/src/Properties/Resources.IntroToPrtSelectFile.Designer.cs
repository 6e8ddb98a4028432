namespace Elravo.UI.Wpf.Properties {
    /// <summary>
    ///   厳密に type 指定されたリソース クラスです。文字列を検索したりするメソッドなどを提供します。
    /// </summary>
    public partial class Resources {
        
        public static string INTRO_IMPORTING_COMP_MESSAGE {
            get {
                return ResourceManager.GetString("INTRO_IMPORTING_COMP_MESSAGE", resourceCulture);
            }
        }
        
        public static string INTRO_IMPORTING_COMP_TITLE {
            get {
                return ResourceManager.GetString("INTRO_IMPORTING_COMP_TITLE", resourceCulture);
            }
        }
        
        public static string INTRO_IMPORTING_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("INTRO_IMPORTING_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string INTRO_IMPORTING_ERROR_TITLE {
            get {
                return ResourceManager.GetString("INTRO_IMPORTING_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string INTRO_IMPORTING_PROGRESS_MESSAGE {
            get {
                return ResourceManager.GetString("INTRO_IMPORTING_PROGRESS_MESSAGE", resourceCulture);
            }
        }
        
        public static string INTRO_IMPORTING_PROGRESS_TITLE {
            get {
                return ResourceManager.GetString("INTRO_IMPORTING_PROGRESS_TITLE", resourceCulture);
            }
        }
        
        public static string INTRO_STM_MESSAGE_0 {
            get {
                return ResourceManager.GetString("INTRO_STM_MESSAGE_0", resourceCulture);
            }
        }
        
        public static string INTRO_STM_MESSAGE_1 {
            get {
                return ResourceManager.GetString("INTRO_STM_MESSAGE_1", resourceCulture);
            }
        }
        
        public static string INTRO_STM_MESSAGE_2 {
            get {
                return ResourceManager.GetString("INTRO_STM_MESSAGE_2", resourceCulture);
            }
        }
        
        public static string INTRO_STM_MESSAGE_3 {
            get {
                return ResourceManager.GetString("INTRO_STM_MESSAGE_3", resourceCulture);
            }
        }
        
        public static string INTRO_STM_MESSAGE_4 {
            get {
                return ResourceManager.GetString("INTRO_STM_MESSAGE_4", resourceCulture);
            }
        }
        
        public static string INTRO_STM_MESSAGE_5 {
            get {
                return ResourceManager.GetString("INTRO_STM_MESSAGE_5", resourceCulture);
            }
        }
        
        public static string INTRO_STM_TITLE {
            get {
                return ResourceManager.GetString("INTRO_STM_TITLE", resourceCulture);
            }
        }
        
        public static string MENU_IPS_ABOUT {
            get {
                return ResourceManager.GetString("MENU_IPS_ABOUT", resourceCulture);
            }
        }
        
        public static string MENU_IPS_HIDE {
            get {
                return ResourceManager.GetString("MENU_IPS_HIDE", resourceCulture);
            }
        }
        
        public static string MENU_IPS_HIDE_OTHERS {
            get {
                return ResourceManager.GetString("MENU_IPS_HIDE_OTHERS", resourceCulture);
            }
        }
        
        public static string MENU_IPS_QUIT {
            get {
                return ResourceManager.GetString("MENU_IPS_QUIT", resourceCulture);
            }
        }
        
        public static string MENU_IPS_SHOW_ALL {
            get {
                return ResourceManager.GetString("MENU_IPS_SHOW_ALL", resourceCulture);
            }
        }
        
        public static string MENU_WINDOW {
            get {
                return ResourceManager.GetString("MENU_WINDOW", resourceCulture);
            }
        }
        
        public static string MENU_WINDOW_MINIMIZE {
            get {
                return ResourceManager.GetString("MENU_WINDOW_MINIMIZE", resourceCulture);
            }
        }
        
        public static string MENU_WINDOW_ZOOM {
            get {
                return ResourceManager.GetString("MENU_WINDOW_ZOOM", resourceCulture);
            }
        }
        
        public static string MON_LAUNCH_REPAIR_TOOL {
            get {
                return ResourceManager.GetString("MON_LAUNCH_REPAIR_TOOL", resourceCulture);
            }
        }
        
        public static string MON_NO_DEVICE {
            get {
                return ResourceManager.GetString("MON_NO_DEVICE", resourceCulture);
            }
        }
        
        public static string MON_NO_OFFER {
            get {
                return ResourceManager.GetString("MON_NO_OFFER", resourceCulture);
            }
        }
        
        public static string MON_OFFER_LIST {
            get {
                return ResourceManager.GetString("MON_OFFER_LIST", resourceCulture);
            }
        }
        
        public static string MON_PAPER_REMAINING {
            get {
                return ResourceManager.GetString("MON_PAPER_REMAINING", resourceCulture);
            }
        }
        
        public static string MON_REQUESTHELP_CONNECTING {
            get {
                return ResourceManager.GetString("MON_REQUESTHELP_CONNECTING", resourceCulture);
            }
        }
        
        public static string MON_REQUESTHELP_ERROR_DEVICE {
            get {
                return ResourceManager.GetString("MON_REQUESTHELP_ERROR_DEVICE", resourceCulture);
            }
        }
        
        public static string MON_REQUESTHELP_ERROR_NOMAIL {
            get {
                return ResourceManager.GetString("MON_REQUESTHELP_ERROR_NOMAIL", resourceCulture);
            }
        }
        
        public static string MON_REQUESTHELP_ERROR_TITLE {
            get {
                return ResourceManager.GetString("MON_REQUESTHELP_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string MON_REQUESTHELP_INFO_MESSAGE {
            get {
                return ResourceManager.GetString("MON_REQUESTHELP_INFO_MESSAGE", resourceCulture);
            }
        }
        
        public static string MON_REQUESTHELP_INFO_TITLE {
            get {
                return ResourceManager.GetString("MON_REQUESTHELP_INFO_TITLE", resourceCulture);
            }
        }
        
        public static string MON_REQUESTHELP_TOOLTIP {
            get {
                return ResourceManager.GetString("MON_REQUESTHELP_TOOLTIP", resourceCulture);
            }
        }
        
        public static string MON_REQUESTHELP_TOOLTIP_TITLE {
            get {
                return ResourceManager.GetString("MON_REQUESTHELP_TOOLTIP_TITLE", resourceCulture);
            }
        }
        
        public static string MON_SUBMENU_CLOSE {
            get {
                return ResourceManager.GetString("MON_SUBMENU_CLOSE", resourceCulture);
            }
        }
        
        public static string MON_SUBMENU_ENABLE_REPAIR_TOOL {
            get {
                return ResourceManager.GetString("MON_SUBMENU_ENABLE_REPAIR_TOOL", resourceCulture);
            }
        }
        
        public static string MON_SUBMENU_OPEN_DEVICESLIST {
            get {
                return ResourceManager.GetString("MON_SUBMENU_OPEN_DEVICESLIST", resourceCulture);
            }
        }
        
        public static string MON_SUBMENU_OPEN_IPS {
            get {
                return ResourceManager.GetString("MON_SUBMENU_OPEN_IPS", resourceCulture);
            }
        }
        
        public static string MON_SUBMENU_OPEN_OC {
            get {
                return ResourceManager.GetString("MON_SUBMENU_OPEN_OC", resourceCulture);
            }
        }
        
        public static string MON_SUBMENU_OPEN_OFFER {
            get {
                return ResourceManager.GetString("MON_SUBMENU_OPEN_OFFER", resourceCulture);
            }
        }
        
        public static string MON_SUBMENU_OPEN_SETTING {
            get {
                return ResourceManager.GetString("MON_SUBMENU_OPEN_SETTING", resourceCulture);
            }
        }
        
        public static string MON_SUBMENU_OPEN_VER {
            get {
                return ResourceManager.GetString("MON_SUBMENU_OPEN_VER", resourceCulture);
            }
        }
        
        public static string MON_SUBMENU_UPDATE {
            get {
                return ResourceManager.GetString("MON_SUBMENU_UPDATE", resourceCulture);
            }
        }
        
        public static string MON_WEBQAP_DETAIL {
            get {
                return ResourceManager.GetString("MON_WEBQAP_DETAIL", resourceCulture);
            }
        }
        
        public static string OFR_SETUP_CONSENT_BODY {
            get {
                return ResourceManager.GetString("OFR_SETUP_CONSENT_BODY", resourceCulture);
            }
        }
        
        public static string OFR_SETUP_CONSENT_TITLE {
            get {
                return ResourceManager.GetString("OFR_SETUP_CONSENT_TITLE", resourceCulture);
            }
        }
        
        public static string OFR_SETUP_CONSENT_VER {
            get {
                return ResourceManager.GetString("OFR_SETUP_CONSENT_VER", resourceCulture);
            }
        }
        
        public static string OFR_SETUP_MESSAGE_0 {
            get {
                return ResourceManager.GetString("OFR_SETUP_MESSAGE_0", resourceCulture);
            }
        }
        
        public static string OFR_SETUP_MESSAGE_1 {
            get {
                return ResourceManager.GetString("OFR_SETUP_MESSAGE_1", resourceCulture);
            }
        }
        
        public static string OFR_SETUP_MESSAGE_2 {
            get {
                return ResourceManager.GetString("OFR_SETUP_MESSAGE_2", resourceCulture);
            }
        }
        
        public static string OFR_SETUP_MESSAGE_3 {
            get {
                return ResourceManager.GetString("OFR_SETUP_MESSAGE_3", resourceCulture);
            }
        }
        
        public static string OFR_SETUP_TITLE {
            get {
                return ResourceManager.GetString("OFR_SETUP_TITLE", resourceCulture);
            }
        }
        
        public static string OFR_SHOW_ERROR_MESSAGE_1 {
            get {
                return ResourceManager.GetString("OFR_SHOW_ERROR_MESSAGE_1", resourceCulture);
            }
        }
        
        public static string OFR_SHOW_ERROR_MESSAGE_2 {
            get {
                return ResourceManager.GetString("OFR_SHOW_ERROR_MESSAGE_2", resourceCulture);
            }
        }
        
        public static string OFR_SHOW_ERROR_TITLE_1 {
            get {
                return ResourceManager.GetString("OFR_SHOW_ERROR_TITLE_1", resourceCulture);
            }
        }
        
        public static string OFR_SHOW_ERROR_TITLE_2 {
            get {
                return ResourceManager.GetString("OFR_SHOW_ERROR_TITLE_2", resourceCulture);
            }
        }
        
        public static string ONLY_BLACK_PRINTING_MESSAGE_1 {
            get {
                return ResourceManager.GetString("ONLY_BLACK_PRINTING_MESSAGE_1", resourceCulture);
            }
        }
        
        public static string ONLY_BLACK_PRINTING_MESSAGE_2 {
            get {
                return ResourceManager.GetString("ONLY_BLACK_PRINTING_MESSAGE_2", resourceCulture);
            }
        }
        
        public static string ONLY_BLACK_PRINTING_MESSAGE_3 {
            get {
                return ResourceManager.GetString("ONLY_BLACK_PRINTING_MESSAGE_3", resourceCulture);
            }
        }
        
        public static string ONLY_BLACK_PRINTING_MESSAGE_4 {
            get {
                return ResourceManager.GetString("ONLY_BLACK_PRINTING_MESSAGE_4", resourceCulture);
            }
        }
        
        public static string ONLY_BLACK_PRINTING_MESSAGE_BLACK {
            get {
                return ResourceManager.GetString("ONLY_BLACK_PRINTING_MESSAGE_BLACK", resourceCulture);
            }
        }
        
        public static string ONLY_BLACK_PRINTING_MESSAGE_CYAN {
            get {
                return ResourceManager.GetString("ONLY_BLACK_PRINTING_MESSAGE_CYAN", resourceCulture);
            }
        }
        
        public static string ONLY_BLACK_PRINTING_MESSAGE_MAGENTA {
            get {
                return ResourceManager.GetString("ONLY_BLACK_PRINTING_MESSAGE_MAGENTA", resourceCulture);
            }
        }
        
        public static string ONLY_BLACK_PRINTING_MESSAGE_YELLOW {
            get {
                return ResourceManager.GetString("ONLY_BLACK_PRINTING_MESSAGE_YELLOW", resourceCulture);
            }
        }
        
        public static string ONLY_BLACK_PRINTING_TANK_MESSAGE_1 {
            get {
                return ResourceManager.GetString("ONLY_BLACK_PRINTING_TANK_MESSAGE_1", resourceCulture);
            }
        }
        
        public static string ONLY_BLACK_PRINTING_TANK_MESSAGE_2 {
            get {
                return ResourceManager.GetString("ONLY_BLACK_PRINTING_TANK_MESSAGE_2", resourceCulture);
            }
        }
        
        public static string ONLY_BLACK_PRINTING_TANK_TITLE {
            get {
                return ResourceManager.GetString("ONLY_BLACK_PRINTING_TANK_TITLE", resourceCulture);
            }
        }
        
        public static string ONLY_BLACK_PRINTING_TITLE {
            get {
                return ResourceManager.GetString("ONLY_BLACK_PRINTING_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_BORDERLESS_PRINT {
            get {
                return ResourceManager.GetString("PRT_BORDERLESS_PRINT", resourceCulture);
            }
        }
        
        public static string PRT_BORDERLESS_PRINT_OFF {
            get {
                return ResourceManager.GetString("PRT_BORDERLESS_PRINT_OFF", resourceCulture);
            }
        }
        
        public static string PRT_BORDERLESS_PRINT_ON {
            get {
                return ResourceManager.GetString("PRT_BORDERLESS_PRINT_ON", resourceCulture);
            }
        }
        
        public static string PRT_COLO_TYPE {
            get {
                return ResourceManager.GetString("PRT_COLO_TYPE", resourceCulture);
            }
        }
        
        public static string PRT_COLO_TYPE_COLOR {
            get {
                return ResourceManager.GetString("PRT_COLO_TYPE_COLOR", resourceCulture);
            }
        }
        
        public static string PRT_COLO_TYPE_MONO {
            get {
                return ResourceManager.GetString("PRT_COLO_TYPE_MONO", resourceCulture);
            }
        }
        
        public static string PRT_CONNECTION_FAILURE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_CONNECTION_FAILURE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_CONNECTION_FAILURE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_CONNECTION_FAILURE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_COPY {
            get {
                return ResourceManager.GetString("PRT_COPY", resourceCulture);
            }
        }
        
        public static string PRT_CREATE_PRINT_PREVIEW_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_CREATE_PRINT_PREVIEW_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_DECREMENT_TOOLTIP {
            get {
                return ResourceManager.GetString("PRT_DECREMENT_TOOLTIP", resourceCulture);
            }
        }
        
        public static string PRT_DESELECT_ALL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_DESELECT_ALL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_DESELECT_ALL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_DESELECT_ALL_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_DESELECT_TOOLTIP {
            get {
                return ResourceManager.GetString("PRT_DESELECT_TOOLTIP", resourceCulture);
            }
        }
        
        public static string PRT_DOCUMENT_OPEN_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_OPEN_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_DOCUMENT_OPEN_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_OPEN_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_DOCUMENT_PRINT_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_PRINT_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string PRT_DOCUMENT_PROCESSING_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_PROCESSING_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_DOCUMENT_PROTECTED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_PROTECTED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_DOCUMENT_PROTECTED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_PROTECTED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_DUPLEX {
            get {
                return ResourceManager.GetString("PRT_DUPLEX", resourceCulture);
            }
        }
        
        public static string PRT_DUPLEX_LONG_EDGE {
            get {
                return ResourceManager.GetString("PRT_DUPLEX_LONG_EDGE", resourceCulture);
            }
        }
        
        public static string PRT_DUPLEX_OFF {
            get {
                return ResourceManager.GetString("PRT_DUPLEX_OFF", resourceCulture);
            }
        }
        
        public static string PRT_DUPLEX_SHORT_EDGE {
            get {
                return ResourceManager.GetString("PRT_DUPLEX_SHORT_EDGE", resourceCulture);
            }
        }
        
        public static string PRT_EMPTY_COPIES_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_EMPTY_COPIES_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_EMPTY_COPIES_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_EMPTY_COPIES_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_EXCLUSIVE_SETTING_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_EXCLUSIVE_SETTING_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_EXCLUSIVE_SETTING_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_EXCLUSIVE_SETTING_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_GENERIC_PRINT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GENERIC_PRINT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_GENERIC_PRINT_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_GENERIC_PRINT_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_GENERIC_PRINT_PREVIEW_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GENERIC_PRINT_PREVIEW_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_GENERIC_PRINT_PREVIEW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_GENERIC_PRINT_PREVIEW_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_GUIDE_DOCUMENT_SELECTION_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GUIDE_DOCUMENT_SELECTION_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_GUIDE_PHOHO_SELECTION_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GUIDE_PHOHO_SELECTION_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_GUIDE_SOURCE_SELECTION_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GUIDE_SOURCE_SELECTION_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_INCREMENT_TOOLTIP {
            get {
                return ResourceManager.GetString("PRT_INCREMENT_TOOLTIP", resourceCulture);
            }
        }
        
        public static string PRT_JOB_CANCELED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_JOB_CANCELED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_JOB_CANCELED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_JOB_CANCELED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_JOB_CANCELLED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_JOB_CANCELLED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_JOB_COMPLETED_TITLE {
            get {
                return ResourceManager.GetString("PRT_JOB_COMPLETED_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_LAYOUT {
            get {
                return ResourceManager.GetString("PRT_LAYOUT", resourceCulture);
            }
        }
        
        public static string PRT_LAYOUT_1in1 {
            get {
                return ResourceManager.GetString("PRT_LAYOUT_1in1", resourceCulture);
            }
        }
        
        public static string PRT_LAYOUT_2in1 {
            get {
                return ResourceManager.GetString("PRT_LAYOUT_2in1", resourceCulture);
            }
        }
        
        public static string PRT_LAYOUT_4in1 {
            get {
                return ResourceManager.GetString("PRT_LAYOUT_4in1", resourceCulture);
            }
        }
        
        public static string PRT_MEDIA_TYPE {
            get {
                return ResourceManager.GetString("PRT_MEDIA_TYPE", resourceCulture);
            }
        }
        
        public static string PRT_MEDIA_TYPE_GLOSSY {
            get {
                return ResourceManager.GetString("PRT_MEDIA_TYPE_GLOSSY", resourceCulture);
            }
        }
        
        public static string PRT_MEDIA_TYPE_INKJET {
            get {
                return ResourceManager.GetString("PRT_MEDIA_TYPE_INKJET", resourceCulture);
            }
        }
        
        public static string PRT_MEDIA_TYPE_PLAIN {
            get {
                return ResourceManager.GetString("PRT_MEDIA_TYPE_PLAIN", resourceCulture);
            }
        }
        
        public static string PRT_MEMORY_FULL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_MEMORY_FULL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_MEMORY_FULL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_MEMORY_FULL_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_NETWORK_UNAVAILABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_NETWORK_UNAVAILABLE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_NETWORK_UNAVAILABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_NETWORK_UNAVAILABLE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_NO_PRINTABLE_DOCUMENT_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_NO_PRINTABLE_DOCUMENT_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_NO_PRINTABLE_PHOTO_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_NO_PRINTABLE_PHOTO_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_JAM_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_PAPER_JAM_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_JAM_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_PAPER_JAM_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_4x6 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_4x6", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_4x6_INCH {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_4x6_INCH", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_A3 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_A3", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_A4 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_A4", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_A5 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_A5", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_B4 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_B4", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_B5 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_B5", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_HAGAKI {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_HAGAKI", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_HALF_LETTER {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_HALF_LETTER", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_INDIA_LEGAL {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_INDIA_LEGAL", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_LEDGER {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_LEDGER", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_LEGAL {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_LEGAL", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_LETTER {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_LETTER", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_MEXICO_LEGAL {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_MEXICO_LEGAL", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_PHOTO_2L {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_PHOTO_2L", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_PHOTO_2L_INCH {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_PHOTO_2L_INCH", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_PHOTO_L {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_PHOTO_L", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_PHOTO_L_INCH {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_PHOTO_L_INCH", resourceCulture);
            }
        }
        
        public static string PRT_PHOTO_PRINT_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_PHOTO_PRINT_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string PRT_PREPARE_PRINT_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_PREPARE_PRINT_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_DOCUMENT_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_PRINT_DOCUMENT_FUNCTION", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_FILE_DOCUMENT {
            get {
                return ResourceManager.GetString("PRT_PRINT_FILE_DOCUMENT", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_FILE_PHOTO {
            get {
                return ResourceManager.GetString("PRT_PRINT_FILE_PHOTO", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_PRINT_FUNCTION", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_PHOTO_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_PRINT_PHOTO_FUNCTION", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_PREVIEW_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_PRINT_PREVIEW_FUNCTION", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_PREVIEW_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_PRINT_PREVIEW_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_SETTING {
            get {
                return ResourceManager.GetString("PRT_PRINT_SETTING", resourceCulture);
            }
        }
        
        public static string PRT_PRINTING_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_PRINTING_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_PRINTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_PRINTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string PRT_QUALITY {
            get {
                return ResourceManager.GetString("PRT_QUALITY", resourceCulture);
            }
        }
        
        public static string PRT_QUALITY_ECO {
            get {
                return ResourceManager.GetString("PRT_QUALITY_ECO", resourceCulture);
            }
        }
        
        public static string PRT_QUALITY_FAST {
            get {
                return ResourceManager.GetString("PRT_QUALITY_FAST", resourceCulture);
            }
        }
        
        public static string PRT_QUALITY_HIGH {
            get {
                return ResourceManager.GetString("PRT_QUALITY_HIGH", resourceCulture);
            }
        }
        
        public static string PRT_QUALITY_NORMAL {
            get {
                return ResourceManager.GetString("PRT_QUALITY_NORMAL", resourceCulture);
            }
        }
        
        public static string PRT_QUALITY_PHOTO {
            get {
                return ResourceManager.GetString("PRT_QUALITY_PHOTO", resourceCulture);
            }
        }
        
        public static string PRT_SELECT_FILE_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_SELECT_FILE_FUNCTION", resourceCulture);
            }
        }
    }
}
