namespace Elravo.UI.Wpf.Properties {
    public partial class Resources {
        
        public static string APP_COMMON_PRIVACYPOLICY_BODY_NORTH_AMERICA_9 {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_BODY_NORTH_AMERICA_9", resourceCulture);
            }
        }
        
        public static string APP_COMMON_PRIVACYPOLICY_BODY_NOTES {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_BODY_NOTES", resourceCulture);
            }
        }
        
        public static string APP_COMMON_PRIVACYPOLICY_BODY_NOTFICATION {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_BODY_NOTFICATION", resourceCulture);
            }
        }
        
        public static string APP_COMMON_PRIVACYPOLICY_BODY_NOTFICATION_UPDATE {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_BODY_NOTFICATION_UPDATE", resourceCulture);
            }
        }
        
        public static string APP_COMMON_PRIVACYPOLICY_BODY_ON_WEBSITES {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_BODY_ON_WEBSITES", resourceCulture);
            }
        }
        
        public static string APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA", resourceCulture);
            }
        }
        
        public static string APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_10 {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_10", resourceCulture);
            }
        }
        
        public static string APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_11 {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_11", resourceCulture);
            }
        }
        
        public static string APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_12 {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_12", resourceCulture);
            }
        }
        
        public static string APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_7 {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_7", resourceCulture);
            }
        }
        
        public static string APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_8 {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_8", resourceCulture);
            }
        }
        
        public static string APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_9 {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_BODY_OUTSIDE_NORTH_AMERICA_9", resourceCulture);
            }
        }
        
        public static string APP_COMMON_PRIVACYPOLICY_BODY_PREFACE {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_BODY_PREFACE", resourceCulture);
            }
        }
        
        public static string APP_COMMON_PRIVACYPOLICY_BODY_SPECIFIC_CONDITIONS {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_BODY_SPECIFIC_CONDITIONS", resourceCulture);
            }
        }
        
        public static string APP_COMMON_PRIVACYPOLICY_DATE {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_DATE", resourceCulture);
            }
        }
        
        public static string APP_COMMON_PRIVACYPOLICY_TITLE {
            get {
                return ResourceManager.GetString("APP_COMMON_PRIVACYPOLICY_TITLE", resourceCulture);
            }
        }
        
        public static string APP_COMMUNICATION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_COMMUNICATION_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_COMMUNICATION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_COMMUNICATION_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_COMPLETE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_COMPLETE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_CONNECT_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_CONNECT_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_CONNECT_SUCCEED_MESSAGE {
            get {
                return ResourceManager.GetString("APP_CONNECT_SUCCEED_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_CONNECT_SUCCEED_TITLE {
            get {
                return ResourceManager.GetString("APP_CONNECT_SUCCEED_TITLE", resourceCulture);
            }
        }
        
        public static string APP_CREATE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_CREATE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_DELETE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_DELETE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_DESELECT_ALL_FUNCTION {
            get {
                return ResourceManager.GetString("APP_DESELECT_ALL_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_DESELECT_ALL_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_DESELECT_ALL_TOOLTIP", resourceCulture);
            }
        }
        
        public static string APP_DESTRUCTION_FUNCTION {
            get {
                return ResourceManager.GetString("APP_DESTRUCTION_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_DIRECTORY_NOT_FOUND_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_DIRECTORY_NOT_FOUND_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_DIRECTORY_NOT_FOUND_EXPORT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_EXPORT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_DISCARD_FUNCTION {
            get {
                return ResourceManager.GetString("APP_DISCARD_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_DISK_FULL_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DISK_FULL_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_DISK_FULL_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DISK_FULL_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_DO_NOT_SHOW_AGAIN {
            get {
                return ResourceManager.GetString("APP_DO_NOT_SHOW_AGAIN", resourceCulture);
            }
        }
        
        public static string APP_DRIVE_NOT_READY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DRIVE_NOT_READY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_DRIVE_NOT_READY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DRIVE_NOT_READY_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_EDIT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_EDIT_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_EMAIL_CONNECT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_EMAIL_CONNECT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_EMAIL_CONNECT_ERROR_MESSAGE1 {
            get {
                return ResourceManager.GetString("APP_EMAIL_CONNECT_ERROR_MESSAGE1", resourceCulture);
            }
        }
        
        public static string APP_EMAIL_CONNECT_ERROR_MESSAGE2 {
            get {
                return ResourceManager.GetString("APP_EMAIL_CONNECT_ERROR_MESSAGE2", resourceCulture);
            }
        }
        
        public static string APP_EMAIL_CONNECT_ERROR_MESSAGE3 {
            get {
                return ResourceManager.GetString("APP_EMAIL_CONNECT_ERROR_MESSAGE3", resourceCulture);
            }
        }
        
        public static string APP_EMAIL_CONNECT_ERROR_MESSAGE4 {
            get {
                return ResourceManager.GetString("APP_EMAIL_CONNECT_ERROR_MESSAGE4", resourceCulture);
            }
        }
        
        public static string APP_EMAIL_DELIVERY_METHOD {
            get {
                return ResourceManager.GetString("APP_EMAIL_DELIVERY_METHOD", resourceCulture);
            }
        }
        
        public static string APP_EMAIL_METHOD_SETTING_NO_ACCOUNT {
            get {
                return ResourceManager.GetString("APP_EMAIL_METHOD_SETTING_NO_ACCOUNT", resourceCulture);
            }
        }
        
        public static string APP_EMAIL_METHOD_SETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_EMAIL_METHOD_SETTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string APP_EMAIL_SENDING_METHOD {
            get {
                return ResourceManager.GetString("APP_EMAIL_SENDING_METHOD", resourceCulture);
            }
        }
        
        public static string APP_EMAIL_SENDING_METHOD_USE_MICROSOFT_365 {
            get {
                return ResourceManager.GetString("APP_EMAIL_SENDING_METHOD_USE_MICROSOFT_365", resourceCulture);
            }
        }
        
        public static string APP_EMAIL_SENDING_METHOD_USE_SMTP {
            get {
                return ResourceManager.GetString("APP_EMAIL_SENDING_METHOD_USE_SMTP", resourceCulture);
            }
        }
        
        public static string APP_EMAIL_SERVER_SETTING {
            get {
                return ResourceManager.GetString("APP_EMAIL_SERVER_SETTING", resourceCulture);
            }
        }
        
        public static string APP_EMAIL_SETTING {
            get {
                return ResourceManager.GetString("APP_EMAIL_SETTING", resourceCulture);
            }
        }
        
        public static string APP_EULA_AGREE {
            get {
                return ResourceManager.GetString("APP_EULA_AGREE", resourceCulture);
            }
        }
        
        public static string APP_EULA_BODY {
            get {
                return ResourceManager.GetString("APP_EULA_BODY", resourceCulture);
            }
        }
        
        public static string APP_EULA_VERSION {
            get {
                return ResourceManager.GetString("APP_EULA_VERSION", resourceCulture);
            }
        }
        
        public static string APP_EULA_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_EULA_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string APP_EXPORT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_EXPORT_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_EXPORT_WORKFLOW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_EXPORT_WORKFLOW_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_EXPORTSETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_EXPORTSETTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string APP_FILE_NAME_LENGTH_MESSAGE {
            get {
                return ResourceManager.GetString("APP_FILE_NAME_LENGTH_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_FILE_SIZE_TOOLARGE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_FILE_SIZE_TOOLARGE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_FILE_SIZE_TOOLARGE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_FILE_SIZE_TOOLARGE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_FINISH_FUNCTION {
            get {
                return ResourceManager.GetString("APP_FINISH_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_FIRMWARE_UPDATE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_FIRMWARE_UPDATE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_FIRMWARE_UPDATE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_FIRMWARE_UPDATE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_FIRMWARE_UPDATE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_FIRMWARE_UPDATE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_FTP_CONNECT_ERROR_MESSAGE1 {
            get {
                return ResourceManager.GetString("APP_FTP_CONNECT_ERROR_MESSAGE1", resourceCulture);
            }
        }
        
        public static string APP_FTP_CONNECT_ERROR_MESSAGE2 {
            get {
                return ResourceManager.GetString("APP_FTP_CONNECT_ERROR_MESSAGE2", resourceCulture);
            }
        }
        
        public static string APP_FTP_CONNECT_ERROR_MESSAGE3 {
            get {
                return ResourceManager.GetString("APP_FTP_CONNECT_ERROR_MESSAGE3", resourceCulture);
            }
        }
        
        public static string APP_FTP_CONNECT_ERROR_RETRY_MESSAGE1 {
            get {
                return ResourceManager.GetString("APP_FTP_CONNECT_ERROR_RETRY_MESSAGE1", resourceCulture);
            }
        }
        
        public static string APP_FTP_CONNECT_ERROR_RETRY_MESSAGE2 {
            get {
                return ResourceManager.GetString("APP_FTP_CONNECT_ERROR_RETRY_MESSAGE2", resourceCulture);
            }
        }
        
        public static string APP_FTP_CONNECT_ERROR_RETRY_MESSAGE3 {
            get {
                return ResourceManager.GetString("APP_FTP_CONNECT_ERROR_RETRY_MESSAGE3", resourceCulture);
            }
        }
        
        public static string APP_FULLPACKAGE_NAME {
            get {
                return ResourceManager.GetString("APP_FULLPACKAGE_NAME", resourceCulture);
            }
        }
        
        public static string APP_GENERIC_EXPORT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_GENERIC_EXPORT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_GENERIC_FILE_OPEN_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_GENERIC_FILE_OPEN_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_GENERIC_FILE_OPEN_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_GENERIC_FILE_OPEN_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_GENERIC_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_GENERIC_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_GENERIC_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_GENERIC_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_HELP_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_HELP_TOOLTIP", resourceCulture);
            }
        }
        
        public static string APP_HIGH_FUNCTION {
            get {
                return ResourceManager.GetString("APP_HIGH_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_INDEX_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_INDEX_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_INFORMATION_TITLE {
            get {
                return ResourceManager.GetString("APP_INFORMATION_TITLE", resourceCulture);
            }
        }
        
        public static string APP_INITIALIZING_MESSAGE {
            get {
                return ResourceManager.GetString("APP_INITIALIZING_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_INTERNAL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_INTERNAL_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_LAUNCH_IPS_FUNCTION {
            get {
                return ResourceManager.GetString("APP_LAUNCH_IPS_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_LAUNCH_MAILER_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_MAILER_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_LAUNCH_MAILER_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_MAILER_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_LAUNCH_OTHER_APP_MESSAGE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_OTHER_APP_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_LAUNCH_OTHER_APP_TITLE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_OTHER_APP_TITLE", resourceCulture);
            }
        }
        
        public static string APP_LEARN_MORE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_LEARN_MORE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_LOG_IN_FUNCTION {
            get {
                return ResourceManager.GetString("APP_LOG_IN_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_LOGON_EXPIRED_MESSAGE {
            get {
                return ResourceManager.GetString("APP_LOGON_EXPIRED_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_LOGON_EXPIRED_TITLE {
            get {
                return ResourceManager.GetString("APP_LOGON_EXPIRED_TITLE", resourceCulture);
            }
        }
        
        public static string APP_LOW_FUNCTION {
            get {
                return ResourceManager.GetString("APP_LOW_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_MAYBE_LATER_FUNCTION {
            get {
                return ResourceManager.GetString("APP_MAYBE_LATER_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_MOVE_TO_HIGH_HIERARCHY_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_MOVE_TO_HIGH_HIERARCHY_TOOLTIP", resourceCulture);
            }
        }
        
        public static string APP_NETWORK_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_NETWORK_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_NETWORK_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_NETWORK_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_NEW_VERSION_AVAIABLE_GUIDANCE_MESSAGE {
            get {
                return ResourceManager.GetString("APP_NEW_VERSION_AVAIABLE_GUIDANCE_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_NEXT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_NEXT_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_NO_FUNCTION {
            get {
                return ResourceManager.GetString("APP_NO_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_NO_SERVICE_SELECTED {
            get {
                return ResourceManager.GetString("APP_NO_SERVICE_SELECTED", resourceCulture);
            }
        }
        
        public static string APP_NOT_ENOUGH_CAPACITY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_NOT_ENOUGH_CAPACITY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_NOT_ENOUGH_CAPACITY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_NOT_ENOUGH_CAPACITY_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_NOT_SHOW_NEXTTIME_MESSAGE {
            get {
                return ResourceManager.GetString("APP_NOT_SHOW_NEXTTIME_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_NOW_DOWNLOAD_FUNCTION {
            get {
                return ResourceManager.GetString("APP_NOW_DOWNLOAD_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_OFF {
            get {
                return ResourceManager.GetString("APP_OFF", resourceCulture);
            }
        }
        
        public static string APP_OK_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OK_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_ON {
            get {
                return ResourceManager.GetString("APP_ON", resourceCulture);
            }
        }
        
        public static string APP_OPEN_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OPEN_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_OPEN_SUPPORTSITE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OPEN_SUPPORTSITE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_OPEN_THE_CLOUDSERVICE_AFTER_SAVING_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OPEN_THE_CLOUDSERVICE_AFTER_SAVING_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_PAGESCOUNT_INVALID_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PAGESCOUNT_INVALID_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_PAGESCOUNT_INVALID_TITLE {
            get {
                return ResourceManager.GetString("APP_PAGESCOUNT_INVALID_TITLE", resourceCulture);
            }
        }
        
        public static string APP_PASSWORD {
            get {
                return ResourceManager.GetString("APP_PASSWORD", resourceCulture);
            }
        }
        
        public static string APP_PASSWORD_EMPTY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_EMPTY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_PASSWORD_EMPTY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_EMPTY_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_PASSWORD_MISMATCH_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_MISMATCH_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_PASSWORD_MISMATCH_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_MISMATCH_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_PATH_TOO_LONG_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_PATH_TOO_LONG_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_PATH_TOO_LONG_EXPORT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_EXPORT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_PATH_TOO_LONG_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_PATH_TOO_LONG_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_PREVIEW_FIT_SCREEN_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_PREVIEW_FIT_SCREEN_TOOLTIP", resourceCulture);
            }
        }
        
        public static string APP_PREVIEW_SCALE_DOWN_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_PREVIEW_SCALE_DOWN_TOOLTIP", resourceCulture);
            }
        }
        
        public static string APP_PREVIEW_SCALE_UP_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_PREVIEW_SCALE_UP_TOOLTIP", resourceCulture);
            }
        }
        
        public static string APP_PREVIEW_ZOOM_IN_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_PREVIEW_ZOOM_IN_TOOLTIP", resourceCulture);
            }
        }
        
        public static string APP_PREVIEW_ZOOM_OUT_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_PREVIEW_ZOOM_OUT_TOOLTIP", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLICY_BODY {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLICY_BODY_HOW_WE_SHARE_YOUR_DATA {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_HOW_WE_SHARE_YOUR_DATA", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLICY_BODY_HOW_WE_STORE_YOUR_DATA {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_HOW_WE_STORE_YOUR_DATA", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLICY_BODY_HOW_WE_USE_YOUR_DATA {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_HOW_WE_USE_YOUR_DATA", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLICY_BODY_NOTFICATION {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_NOTFICATION", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLICY_BODY_NOTFICATION_UPDATE {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_NOTFICATION_UPDATE", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLICY_BODY_STORAGE_OF_INFORMATION {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_STORAGE_OF_INFORMATION", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLICY_BODY_USAGE_OF_GOOGLE_ANALYTICS {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_USAGE_OF_GOOGLE_ANALYTICS", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLICY_BODY_USAGE_OF_YOUR_GOOGLE_USER_DATA {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_USAGE_OF_YOUR_GOOGLE_USER_DATA", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLICY_BODY_WHAT_DATA_WE_COLLECT {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY_WHAT_DATA_WE_COLLECT", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLICY_VERSION {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_VERSION", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLYCY {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLYCY", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLYCY_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLYCY_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string APP_PROCESSING_FUNCTION {
            get {
                return ResourceManager.GetString("APP_PROCESSING_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_PROCESSING_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PROCESSING_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_PROXY_AUTHENTICATION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PROXY_AUTHENTICATION_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_PROXY_AUTHENTICATION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PROXY_AUTHENTICATION_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_PUSHSCANTOOL_NAME {
            get {
                return ResourceManager.GetString("APP_PUSHSCANTOOL_NAME", resourceCulture);
            }
        }
        
        public static string APP_RELEASE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_RELEASE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_RESET_FUNCTION {
            get {
                return ResourceManager.GetString("APP_RESET_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_RETRY_FUNCTION {
            get {
                return ResourceManager.GetString("APP_RETRY_FUNCTION", resourceCulture);
            }
        }
    }
}
