namespace Elravo.UI.Wpf.Properties {
    public partial class Resources {
        
        public static string APP_RETURN_TO_HOME_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_RETURN_TO_HOME_TOOLTIP", resourceCulture);
            }
        }
        
        public static string APP_REVERT_TO_DEFAULT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_REVERT_TO_DEFAULT_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_SAVE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SAVE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_SAVE_WITHOUT_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SAVE_WITHOUT_SETTING_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_SCAN_DATA_AND_INDEX_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SCAN_DATA_AND_INDEX_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_SCAN_DATA_AND_INDEX_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SCAN_DATA_AND_INDEX_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_SCAN_DATA_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SCAN_DATA_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_SEARCH_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SEARCH_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_SELECT_ALL_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SELECT_ALL_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_SELECT_ALL_TOOPTIP {
            get {
                return ResourceManager.GetString("APP_SELECT_ALL_TOOPTIP", resourceCulture);
            }
        }
        
        public static string APP_SELECT_CLOUD_SERVICE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SELECT_CLOUD_SERVICE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_SERVER_ACCESS_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SERVER_ACCESS_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_SERVER_ACCESS_ERROR_MESSAGE_2 {
            get {
                return ResourceManager.GetString("APP_SERVER_ACCESS_ERROR_MESSAGE_2", resourceCulture);
            }
        }
        
        public static string APP_SERVER_ACCESS_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SERVER_ACCESS_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_SERVER_INTERNAL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SERVER_INTERNAL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_SERVER_INTERNAL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SERVER_INTERNAL_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_SERVICE_NAME {
            get {
                return ResourceManager.GetString("APP_SERVICE_NAME", resourceCulture);
            }
        }
        
        public static string APP_SERVICE_TYPE_DROPBOX {
            get {
                return ResourceManager.GetString("APP_SERVICE_TYPE_DROPBOX", resourceCulture);
            }
        }
        
        public static string APP_SERVICE_TYPE_GOOGLEDRIVE {
            get {
                return ResourceManager.GetString("APP_SERVICE_TYPE_GOOGLEDRIVE", resourceCulture);
            }
        }
        
        public static string APP_SERVICE_TYPE_ONEDRIVE {
            get {
                return ResourceManager.GetString("APP_SERVICE_TYPE_ONEDRIVE", resourceCulture);
            }
        }
        
        public static string APP_SERVICE_TYPE_SHAREPOINTONLINE {
            get {
                return ResourceManager.GetString("APP_SERVICE_TYPE_SHAREPOINTONLINE", resourceCulture);
            }
        }
        
        public static string APP_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SETTING_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_SETTING_OPEN_DIALOG_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SETTING_OPEN_DIALOG_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_SETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_SETTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_AUTHENTICATION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_AUTHENTICATION_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_AUTHENTICATION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_AUTHENTICATION_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_CONNECTION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_CONNECTION_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_CONNECTION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_CONNECTION_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_EMPTY_URL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_EMPTY_URL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_EMPTY_URL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_EMPTY_URL_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_FILE_TOOMANY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_FILE_TOOMANY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_FILE_TOOMANY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_FILE_TOOMANY_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_GENERIC_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_GENERIC_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_INTERNAL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_INTERNAL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_INTERNAL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_INTERNAL_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_NOT_ENOUGH_CAPACITY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_NOT_ENOUGH_CAPACITY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_NOT_ENOUGH_CAPACITY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_NOT_ENOUGH_CAPACITY_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_UNSUPPORTED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_UNSUPPORTED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_UNSUPPORTED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_UNSUPPORTED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_UPLOAD_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_UPLOAD_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_URL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_URL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_URL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_URL_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINT_VERIFYCONNECTION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_SHAREPOINT_VERIFYCONNECTION_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINTONLINE_CONNECT_ERROR_MESSAGE1 {
            get {
                return ResourceManager.GetString("APP_SHAREPOINTONLINE_CONNECT_ERROR_MESSAGE1", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINTONLINE_CONNECT_ERROR_MESSAGE2 {
            get {
                return ResourceManager.GetString("APP_SHAREPOINTONLINE_CONNECT_ERROR_MESSAGE2", resourceCulture);
            }
        }
        
        public static string APP_SHAREPOINTONLINE_CONNECT_ERROR_MESSAGE3 {
            get {
                return ResourceManager.GetString("APP_SHAREPOINTONLINE_CONNECT_ERROR_MESSAGE3", resourceCulture);
            }
        }
        
        public static string APP_SIGN_IN {
            get {
                return ResourceManager.GetString("APP_SIGN_IN", resourceCulture);
            }
        }
        
        public static string APP_SIGN_OUT {
            get {
                return ResourceManager.GetString("APP_SIGN_OUT", resourceCulture);
            }
        }
        
        public static string APP_SIGNIN_CHECK_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SIGNIN_CHECK_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_SIGNIN_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SIGNIN_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_SIGNOUT_CONFIRM {
            get {
                return ResourceManager.GetString("APP_SIGNOUT_CONFIRM", resourceCulture);
            }
        }
        
        public static string APP_SIGNOUT_CONFIRM_MESSAGE {
            get {
                return ResourceManager.GetString("APP_SIGNOUT_CONFIRM_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_SMTP_AUTHENTICATION_METHOD {
            get {
                return ResourceManager.GetString("APP_SMTP_AUTHENTICATION_METHOD", resourceCulture);
            }
        }
        
        public static string APP_SOFTWARE_UPDATE_TITLE {
            get {
                return ResourceManager.GetString("APP_SOFTWARE_UPDATE_TITLE", resourceCulture);
            }
        }
        
        public static string APP_START_FUNCTION {
            get {
                return ResourceManager.GetString("APP_START_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_TRY_IT_NOW_FUNCTION {
            get {
                return ResourceManager.GetString("APP_TRY_IT_NOW_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_UNUSABLE_CHARACTER_MAC {
            get {
                return ResourceManager.GetString("APP_UNUSABLE_CHARACTER_MAC", resourceCulture);
            }
        }
        
        public static string APP_UNUSABLE_CHARACTER_WIN {
            get {
                return ResourceManager.GetString("APP_UNUSABLE_CHARACTER_WIN", resourceCulture);
            }
        }
        
        public static string APP_UPLOAD_COMPLETE {
            get {
                return ResourceManager.GetString("APP_UPLOAD_COMPLETE", resourceCulture);
            }
        }
        
        public static string APP_UPLOAD_COMPLETED {
            get {
                return ResourceManager.GetString("APP_UPLOAD_COMPLETED", resourceCulture);
            }
        }
        
        public static string APP_UPLOAD_DUPLICATE_FILENAME_ERROR_MESSGE {
            get {
                return ResourceManager.GetString("APP_UPLOAD_DUPLICATE_FILENAME_ERROR_MESSGE", resourceCulture);
            }
        }
        
        public static string APP_UPLOAD_DUPLICATE_FILENAME_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_UPLOAD_DUPLICATE_FILENAME_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_UPLOAD_FILENAME_TOOLONG_ERROR_MESSGE {
            get {
                return ResourceManager.GetString("APP_UPLOAD_FILENAME_TOOLONG_ERROR_MESSGE", resourceCulture);
            }
        }
        
        public static string APP_UPLOAD_FILENAME_TOOLONG_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_UPLOAD_FILENAME_TOOLONG_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_UPLOAD_FILETYPE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_UPLOAD_FILETYPE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_UPLOAD_FILETYPE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_UPLOAD_FILETYPE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_UPLOAD_TIMEOUT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_UPLOAD_TIMEOUT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_UPLOAD_TIMEOUT_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_UPLOAD_TIMEOUT_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_UPLOADING {
            get {
                return ResourceManager.GetString("APP_UPLOADING", resourceCulture);
            }
        }
        
        public static string APP_USER_WILL_SIGNOUT {
            get {
                return ResourceManager.GetString("APP_USER_WILL_SIGNOUT", resourceCulture);
            }
        }
        
        public static string APP_USER_WILL_SIGNOUT_MESSAGE {
            get {
                return ResourceManager.GetString("APP_USER_WILL_SIGNOUT_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_USERNAME {
            get {
                return ResourceManager.GetString("APP_USERNAME", resourceCulture);
            }
        }
        
        public static string APP_VERITY_SERVER_CERTIFICATE {
            get {
                return ResourceManager.GetString("APP_VERITY_SERVER_CERTIFICATE", resourceCulture);
            }
        }
        
        public static string APP_VERITY_SERVER_CERTIFICATE_MESSAGE {
            get {
                return ResourceManager.GetString("APP_VERITY_SERVER_CERTIFICATE_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_VIEW_INSTRUCTION_FUNCTION {
            get {
                return ResourceManager.GetString("APP_VIEW_INSTRUCTION_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_WEBVIEW_BACK_TITLE {
            get {
                return ResourceManager.GetString("APP_WEBVIEW_BACK_TITLE", resourceCulture);
            }
        }
        
        public static string APP_YES_FUNCTION {
            get {
                return ResourceManager.GetString("APP_YES_FUNCTION", resourceCulture);
            }
        }
        
        public static string BAS_SHOW_ERROR_MESSAGE_1 {
            get {
                return ResourceManager.GetString("BAS_SHOW_ERROR_MESSAGE_1", resourceCulture);
            }
        }
        
        public static string BAS_SHOW_ERROR_MESSAGE_2 {
            get {
                return ResourceManager.GetString("BAS_SHOW_ERROR_MESSAGE_2", resourceCulture);
            }
        }
        
        public static string BAS_SHOW_ERROR_TITLE_1 {
            get {
                return ResourceManager.GetString("BAS_SHOW_ERROR_TITLE_1", resourceCulture);
            }
        }
        
        public static string BAS_SHOW_ERROR_TITLE_2 {
            get {
                return ResourceManager.GetString("BAS_SHOW_ERROR_TITLE_2", resourceCulture);
            }
        }
        
        public static string BASKETIN_VIEW_ADD_BUTTON {
            get {
                return ResourceManager.GetString("BASKETIN_VIEW_ADD_BUTTON", resourceCulture);
            }
        }
        
        public static string BASKETIN_VIEW_MESSAGE_1 {
            get {
                return ResourceManager.GetString("BASKETIN_VIEW_MESSAGE_1", resourceCulture);
            }
        }
        
        public static string BASKETIN_VIEW_MESSAGE_2 {
            get {
                return ResourceManager.GetString("BASKETIN_VIEW_MESSAGE_2", resourceCulture);
            }
        }
        
        public static string BASKETIN_VIEW_MESSAGE_3 {
            get {
                return ResourceManager.GetString("BASKETIN_VIEW_MESSAGE_3", resourceCulture);
            }
        }
        
        public static string BASKETIN_VIEW_MESSAGE_4 {
            get {
                return ResourceManager.GetString("BASKETIN_VIEW_MESSAGE_4", resourceCulture);
            }
        }
        
        public static string BASKETIN_VIEW_MESSAGE_5 {
            get {
                return ResourceManager.GetString("BASKETIN_VIEW_MESSAGE_5", resourceCulture);
            }
        }
        
        public static string BASKETIN_VIEW_MESSAGE_6 {
            get {
                return ResourceManager.GetString("BASKETIN_VIEW_MESSAGE_6", resourceCulture);
            }
        }
        
        public static string BASKETIN_VIEW_MORE_BUTTON {
            get {
                return ResourceManager.GetString("BASKETIN_VIEW_MORE_BUTTON", resourceCulture);
            }
        }
        
        public static string BASKETIN_VIEW_TITLE {
            get {
                return ResourceManager.GetString("BASKETIN_VIEW_TITLE", resourceCulture);
            }
        }
        
        public static string BTNREG_GUIDANCE_MESSAGE {
            get {
                return ResourceManager.GetString("BTNREG_GUIDANCE_MESSAGE", resourceCulture);
            }
        }
        
        public static string BTNREG_GUIDE_MESSAGE {
            get {
                return ResourceManager.GetString("BTNREG_GUIDE_MESSAGE", resourceCulture);
            }
        }
        
        public static string BTNREG_NOTSETTING_COMPLETE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("BTNREG_NOTSETTING_COMPLETE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string BTNREG_NOTSETTING_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("BTNREG_NOTSETTING_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string BTNREG_NOTSETTING_SAVED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("BTNREG_NOTSETTING_SAVED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string BTNREG_SETUP_MESSAGE {
            get {
                return ResourceManager.GetString("BTNREG_SETUP_MESSAGE", resourceCulture);
            }
        }
        
        public static string CANNOT_PC_PRINTING_MESSAGE_1 {
            get {
                return ResourceManager.GetString("CANNOT_PC_PRINTING_MESSAGE_1", resourceCulture);
            }
        }
        
        public static string CANNOT_PC_PRINTING_MESSAGE_2 {
            get {
                return ResourceManager.GetString("CANNOT_PC_PRINTING_MESSAGE_2", resourceCulture);
            }
        }
        
        public static string CANNOT_PC_PRINTING_TANK_MESSAGE_1 {
            get {
                return ResourceManager.GetString("CANNOT_PC_PRINTING_TANK_MESSAGE_1", resourceCulture);
            }
        }
        
        public static string CANNOT_PC_PRINTING_TANK_MESSAGE_2 {
            get {
                return ResourceManager.GetString("CANNOT_PC_PRINTING_TANK_MESSAGE_2", resourceCulture);
            }
        }
        
        public static string CPY_BLACKONLY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_BLACKONLY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string CPY_BLACKONLY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_BLACKONLY_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string CPY_CANNOT_COPY_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_CANNOT_COPY_MESSAGE", resourceCulture);
            }
        }
        
        public static string CPY_CANNOT_COPY_TITLE {
            get {
                return ResourceManager.GetString("CPY_CANNOT_COPY_TITLE", resourceCulture);
            }
        }
        
        public static string CPY_CANTDETECT_CARTRIDGE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_CANTDETECT_CARTRIDGE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string CPY_CANTDETECT_INK_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_CANTDETECT_INK_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string CPY_CONTINUE_FUNCTION {
            get {
                return ResourceManager.GetString("CPY_CONTINUE_FUNCTION", resourceCulture);
            }
        }
        
        public static string CPY_COPY_GUIDE_PAPER_SET_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_COPY_GUIDE_PAPER_SET_MESSAGE", resourceCulture);
            }
        }
        
        public static string CPY_COPY_NUMBER {
            get {
                return ResourceManager.GetString("CPY_COPY_NUMBER", resourceCulture);
            }
        }
        
        public static string CPY_COPYING_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_COPYING_MESSAGE", resourceCulture);
            }
        }
        
        public static string CPY_COPYING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("CPY_COPYING_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string CPY_COVEROPEN_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_COVEROPEN_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string CPY_COVEROPEN_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_COVEROPEN_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string CPY_CUSTOM_MAGNIFICATION {
            get {
                return ResourceManager.GetString("CPY_CUSTOM_MAGNIFICATION", resourceCulture);
            }
        }
        
        public static string CPY_DENSITY {
            get {
                return ResourceManager.GetString("CPY_DENSITY", resourceCulture);
            }
        }
        
        public static string CPY_ENLARGE_REDUCE {
            get {
                return ResourceManager.GetString("CPY_ENLARGE_REDUCE", resourceCulture);
            }
        }
        
        public static string CPY_FIT_TO_PAGE {
            get {
                return ResourceManager.GetString("CPY_FIT_TO_PAGE", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION_141 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_141", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION_186 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_186", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION_186_INCH {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_186_INCH", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION_198 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_198", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION_198_INCH {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_198_INCH", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION_46 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_46", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION_46_INCH {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_46_INCH", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION_47 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_47", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION_47_INCH {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_47_INCH", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION_69 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_69", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION_83 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_83", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION_93 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_93", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION_97 {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_97", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION_SCALE {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_SCALE", resourceCulture);
            }
        }
        
        public static string CPY_FIXED_MAGNIFICATION_TO {
            get {
                return ResourceManager.GetString("CPY_FIXED_MAGNIFICATION_TO", resourceCulture);
            }
        }
        
        public static string CPY_JOB_CANCELED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_JOB_CANCELED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string CPY_JOB_CANCELED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_JOB_CANCELED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string CPY_LAYOUT {
            get {
                return ResourceManager.GetString("CPY_LAYOUT", resourceCulture);
            }
        }
        
        public static string CPY_LAYOUT_2IN1_ID_HORIZONTAL {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_2IN1_ID_HORIZONTAL", resourceCulture);
            }
        }
        
        public static string CPY_LAYOUT_2IN1_ID_VERTICAL {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_2IN1_ID_VERTICAL", resourceCulture);
            }
        }
        
        public static string CPY_LAYOUT_2IN1_LANDSCAPE {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_2IN1_LANDSCAPE", resourceCulture);
            }
        }
        
        public static string CPY_LAYOUT_2IN1_PORTRAIT {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_2IN1_PORTRAIT", resourceCulture);
            }
        }
        
        public static string CPY_LAYOUT_4IN1_LANDSCAPE {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_4IN1_LANDSCAPE", resourceCulture);
            }
        }
        
        public static string CPY_LAYOUT_4IN1_PORTRAIT {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_4IN1_PORTRAIT", resourceCulture);
            }
        }
        
        public static string CPY_LAYOUT_OFF {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_OFF", resourceCulture);
            }
        }
        
        public static string CPY_LAYOUT_POSTER_2x1 {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_POSTER_2x1", resourceCulture);
            }
        }
        
        public static string CPY_LAYOUT_POSTER_2x2 {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_POSTER_2x2", resourceCulture);
            }
        }
        
        public static string CPY_LAYOUT_POSTER_3x3 {
            get {
                return ResourceManager.GetString("CPY_LAYOUT_POSTER_3x3", resourceCulture);
            }
        }
        
        public static string CPY_MAGNIFICATION {
            get {
                return ResourceManager.GetString("CPY_MAGNIFICATION", resourceCulture);
            }
        }
        
        public static string CPY_NO_INK_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_NO_INK_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string CPY_NO_PAPER_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_NO_PAPER_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string CPY_NO_PAPER_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_NO_PAPER_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string CPY_OTHER_SETTINGS {
            get {
                return ResourceManager.GetString("CPY_OTHER_SETTINGS", resourceCulture);
            }
        }
        
        public static string CPY_PAPER_SIZE {
            get {
                return ResourceManager.GetString("CPY_PAPER_SIZE", resourceCulture);
            }
        }
        
        public static string CPY_PAPER_TYPE {
            get {
                return ResourceManager.GetString("CPY_PAPER_TYPE", resourceCulture);
            }
        }
        
        public static string CPY_PAPER_TYPE_BP71 {
            get {
                return ResourceManager.GetString("CPY_PAPER_TYPE_BP71", resourceCulture);
            }
        }
        
        public static string CPY_PAPER_TYPE_OTHER_GLOSY {
            get {
                return ResourceManager.GetString("CPY_PAPER_TYPE_OTHER_GLOSY", resourceCulture);
            }
        }
        
        public static string CPY_QUALITY {
            get {
                return ResourceManager.GetString("CPY_QUALITY", resourceCulture);
            }
        }
        
        public static string CPY_QUALITY_BEST {
            get {
                return ResourceManager.GetString("CPY_QUALITY_BEST", resourceCulture);
            }
        }
        
        public static string CPY_QUALITY_NORMAL {
            get {
                return ResourceManager.GetString("CPY_QUALITY_NORMAL", resourceCulture);
            }
        }
    }
}
