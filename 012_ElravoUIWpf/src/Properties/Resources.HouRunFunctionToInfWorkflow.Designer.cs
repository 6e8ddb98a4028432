namespace Elravo.UI.Wpf.Properties {
    public partial class Resources {

        public static string HOU_RUNFUNCTION_NEED_ADDITIONAL_APP_MESSAGE {
            get {
                return ResourceManager.GetString("HOU_RUNFUNCTION_NEED_ADDITIONAL_APP_MESSAGE", resourceCulture);
            }
        }
        
        public static string HOU_RUNFUNCTION_RESTART_PC_MESSAGE {
            get {
                return ResourceManager.GetString("HOU_RUNFUNCTION_RESTART_PC_MESSAGE", resourceCulture);
            }
        }
        
        public static string HOU_SKIP_ADDITIONAL_APP_MESSAGE1 {
            get {
                return ResourceManager.GetString("HOU_SKIP_ADDITIONAL_APP_MESSAGE1", resourceCulture);
            }
        }
        
        public static string HOU_SKIP_ADDITIONAL_APP_TITLE {
            get {
                return ResourceManager.GetString("HOU_SKIP_ADDITIONAL_APP_TITLE", resourceCulture);
            }
        }
        
        public static string HOU_SKIP_ADDTONAL_APP_FUNCTION {
            get {
                return ResourceManager.GetString("HOU_SKIP_ADDTONAL_APP_FUNCTION", resourceCulture);
            }
        }
        
        public static string INF_ABOUT_APPLICATION {
            get {
                return ResourceManager.GetString("INF_ABOUT_APPLICATION", resourceCulture);
            }
        }
        
        public static string INF_ADVANCED_WORKFLOW_MESSAGE {
            get {
                return ResourceManager.GetString("INF_ADVANCED_WORKFLOW_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_APPINF_TITLE {
            get {
                return ResourceManager.GetString("INF_APPINF_TITLE", resourceCulture);
            }
        }
        
        public static string INF_APPLICATION_IMPROVEMENT_PROGRAM {
            get {
                return ResourceManager.GetString("INF_APPLICATION_IMPROVEMENT_PROGRAM", resourceCulture);
            }
        }
        
        public static string INF_BROTHERSTATUSMONITOR_DIALOG_INNOBELLA_MESSAGE {
            get {
                return ResourceManager.GetString("INF_BROTHERSTATUSMONITOR_DIALOG_INNOBELLA_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_BROTHERSTATUSMONITOR_HT_BLINK_LED_MESSAGE {
            get {
                return ResourceManager.GetString("INF_BROTHERSTATUSMONITOR_HT_BLINK_LED_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_BROTHERSTATUSMONITOR_WEBSITE_GENUINE_MESSAGE {
            get {
                return ResourceManager.GetString("INF_BROTHERSTATUSMONITOR_WEBSITE_GENUINE_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_CATEGORY_ACCOUNT {
            get {
                return ResourceManager.GetString("INF_CATEGORY_ACCOUNT", resourceCulture);
            }
        }
        
        public static string INF_CATEGORY_GUIDANCE {
            get {
                return ResourceManager.GetString("INF_CATEGORY_GUIDANCE", resourceCulture);
            }
        }
        
        public static string INF_CATEGORY_SCANKEY {
            get {
                return ResourceManager.GetString("INF_CATEGORY_SCANKEY", resourceCulture);
            }
        }
        
        public static string INF_CATEGORY_WORKFLOW {
            get {
                return ResourceManager.GetString("INF_CATEGORY_WORKFLOW", resourceCulture);
            }
        }
        
        public static string INF_CHECK_UPDATE_FUNCTION {
            get {
                return ResourceManager.GetString("INF_CHECK_UPDATE_FUNCTION", resourceCulture);
            }
        }
        
        public static string INF_CLOUD_TITLE {
            get {
                return ResourceManager.GetString("INF_CLOUD_TITLE", resourceCulture);
            }
        }
        
        public static string INF_CONFIRM_LICENSE {
            get {
                return ResourceManager.GetString("INF_CONFIRM_LICENSE", resourceCulture);
            }
        }
        
        public static string INF_CONFIRM_VERSION {
            get {
                return ResourceManager.GetString("INF_CONFIRM_VERSION", resourceCulture);
            }
        }
        
        public static string INF_CREATE_ADVANCED_WORKFLOW {
            get {
                return ResourceManager.GetString("INF_CREATE_ADVANCED_WORKFLOW", resourceCulture);
            }
        }
        
        public static string INF_CREATE_STANDARD_WORKFLOW {
            get {
                return ResourceManager.GetString("INF_CREATE_STANDARD_WORKFLOW", resourceCulture);
            }
        }
        
        public static string INF_DEVICE_TITLE {
            get {
                return ResourceManager.GetString("INF_DEVICE_TITLE", resourceCulture);
            }
        }
        
        public static string INF_DEVICESLIST_DELETE_MESSAGE_1 {
            get {
                return ResourceManager.GetString("INF_DEVICESLIST_DELETE_MESSAGE_1", resourceCulture);
            }
        }
        
        public static string INF_DEVICESLIST_DELETE_MESSAGE_2 {
            get {
                return ResourceManager.GetString("INF_DEVICESLIST_DELETE_MESSAGE_2", resourceCulture);
            }
        }
        
        public static string INF_DEVICESLIST_DELETE_TITLE {
            get {
                return ResourceManager.GetString("INF_DEVICESLIST_DELETE_TITLE", resourceCulture);
            }
        }
        
        public static string INF_DEVICESLIST_MAIN_DEVICE {
            get {
                return ResourceManager.GetString("INF_DEVICESLIST_MAIN_DEVICE", resourceCulture);
            }
        }
        
        public static string INF_DEVICESLIST_NEED_UPDATE {
            get {
                return ResourceManager.GetString("INF_DEVICESLIST_NEED_UPDATE", resourceCulture);
            }
        }
        
        public static string INF_DEVICESLIST_OTHER_DEVICES {
            get {
                return ResourceManager.GetString("INF_DEVICESLIST_OTHER_DEVICES", resourceCulture);
            }
        }
        
        public static string INF_DEVICESLIST_TITLE {
            get {
                return ResourceManager.GetString("INF_DEVICESLIST_TITLE", resourceCulture);
            }
        }
        
        public static string INF_EMAIL_SEND_CANCEL_MESSAGE {
            get {
                return ResourceManager.GetString("INF_EMAIL_SEND_CANCEL_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_EMAIL_SEND_CANCEL_TITLE {
            get {
                return ResourceManager.GetString("INF_EMAIL_SEND_CANCEL_TITLE", resourceCulture);
            }
        }
        
        public static string INF_EWS_GUIDANCE_MESSAGE {
            get {
                return ResourceManager.GetString("INF_EWS_GUIDANCE_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_EWS_GUIDANCE_TITLE {
            get {
                return ResourceManager.GetString("INF_EWS_GUIDANCE_TITLE", resourceCulture);
            }
        }
        
        public static string INF_EXIT_WITHOUT_SAVE_MESSAGE {
            get {
                return ResourceManager.GetString("INF_EXIT_WITHOUT_SAVE_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_EXIT_WITHOUT_SAVE_TITLE {
            get {
                return ResourceManager.GetString("INF_EXIT_WITHOUT_SAVE_TITLE", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_ERROR_BUSY {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_ERROR_BUSY", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_ERROR_DEVICE {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_ERROR_DEVICE", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_ERROR_DISABLED {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_ERROR_DISABLED", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_ERROR_INITIALPASSWORD {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_ERROR_INITIALPASSWORD", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_ERROR_INVALIDPASSWORD {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_ERROR_INVALIDPASSWORD", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_ERROR_SERIAL {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_ERROR_SERIAL", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_ERROR_SERVER {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_ERROR_SERVER", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_ERROR_SNMP {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_ERROR_SNMP", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_FUNCTION {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_FUNCTION", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_LINK {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_LINK", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_MESSAGE {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_PASSWORD_MESSAGE {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_PASSWORD_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_PASSWORD_TITLE {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_PASSWORD_TITLE", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_SUCCESS_MESSAGE {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_SUCCESS_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_TITLE {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_TITLE", resourceCulture);
            }
        }
        
        public static string INF_FIRMUPDATE_UPDATING {
            get {
                return ResourceManager.GetString("INF_FIRMUPDATE_UPDATING", resourceCulture);
            }
        }
        
        public static string INF_GENERAL_TITLE {
            get {
                return ResourceManager.GetString("INF_GENERAL_TITLE", resourceCulture);
            }
        }
        
        public static string INF_INFORMATION_TOOLTIP {
            get {
                return ResourceManager.GetString("INF_INFORMATION_TOOLTIP", resourceCulture);
            }
        }
        
        public static string INF_INFORMATION_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_INFORMATION_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string INF_LICENSE {
            get {
                return ResourceManager.GetString("INF_LICENSE", resourceCulture);
            }
        }
        
        public static string INF_LICENSE_TEXT {
            get {
                return ResourceManager.GetString("INF_LICENSE_TEXT", resourceCulture);
            }
        }
        
        public static string INF_LICENSE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_LICENSE_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string INF_METADATA_AREA_RESET_MESSAGE {
            get {
                return ResourceManager.GetString("INF_METADATA_AREA_RESET_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_METADATA_AREA_RESET_TITLE {
            get {
                return ResourceManager.GetString("INF_METADATA_AREA_RESET_TITLE", resourceCulture);
            }
        }
        
        public static string INF_METADATA_SETTING_MESSAGE {
            get {
                return ResourceManager.GetString("INF_METADATA_SETTING_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_METADATA_SETTING_TITLE {
            get {
                return ResourceManager.GetString("INF_METADATA_SETTING_TITLE", resourceCulture);
            }
        }
        
        public static string INF_METADATA_TOOMANY_MESSAGE {
            get {
                return ResourceManager.GetString("INF_METADATA_TOOMANY_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_METADATA_TOOMANY_TITLE {
            get {
                return ResourceManager.GetString("INF_METADATA_TOOMANY_TITLE", resourceCulture);
            }
        }
        
        public static string INF_NEED_PUSH_SETTING_MESSAGE {
            get {
                return ResourceManager.GetString("INF_NEED_PUSH_SETTING_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_NEED_PUSH_SETTING_TITLE {
            get {
                return ResourceManager.GetString("INF_NEED_PUSH_SETTING_TITLE", resourceCulture);
            }
        }
        
        public static string INF_NEW_FEATURES {
            get {
                return ResourceManager.GetString("INF_NEW_FEATURES", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_MONITOR_ALWAYS {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_MONITOR_ALWAYS", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_MONITOR_ONLY_IN_USE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_MONITOR_ONLY_IN_USE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_OFFER_BUTTON {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_OFFER_BUTTON", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_OFFER_CHAPTERTITLE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_OFFER_CHAPTERTITLE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_OFFER_DETAIL {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_OFFER_DETAIL", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_OFFER_NORECEIVE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_OFFER_NORECEIVE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_OFFER_NORECEIVE_DETAIL {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_OFFER_NORECEIVE_DETAIL", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_OFFER_RECEIVE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_OFFER_RECEIVE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_OFFER_RECEIVE_DIALOG_MESSAGE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_OFFER_RECEIVE_DIALOG_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_OFFER_RECEIVE_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_OFFER_RECEIVE_DIALOG_TITLE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_OFFER_RECEIVE_SERVICE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_OFFER_RECEIVE_SERVICE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_OFFER_RECEIVE_SUPPLY {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_OFFER_RECEIVE_SUPPLY", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_OFFER_STOP_DIALOG_MESSAGE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_OFFER_STOP_DIALOG_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_OFFER_STOP_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_OFFER_STOP_DIALOG_TITLE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_PRINT_ADVANCED {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_PRINT_ADVANCED", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_PRINT_DETAIL {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_PRINT_DETAIL", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_PRINT_NORECEIVE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_PRINT_NORECEIVE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_PRINT_RECEIVE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_PRINT_RECEIVE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_PRINT_SEC {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_PRINT_SEC", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_PRINT_TIME {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_PRINT_TIME", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_PRINT_TITLE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_PRINT_TITLE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_PUSHSCAN_DETAIL {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_PUSHSCAN_DETAIL", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_PUSHSCAN_TITLE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_PUSHSCAN_TITLE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_REPAIR_CHECKBOX {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_REPAIR_CHECKBOX", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_REPAIR_DETAIL {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_REPAIR_DETAIL", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_REPAIR_TITLE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_REPAIR_TITLE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_ALWAYS {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_ALWAYS", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_DETAIL {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_DETAIL", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_DISPLAY_ALWAYS {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_DISPLAY_ALWAYS", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_DISPLAY_PRINTED {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_DISPLAY_PRINTED", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_DISPLAY_TITLE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_DISPLAY_TITLE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_FAQ_AUTO {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_FAQ_AUTO", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_FAQ_TITILE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_FAQ_TITILE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_NORECEIVE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_NORECEIVE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_RENOTIFY_NO {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_RENOTIFY_NO", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_RENOTIFY_NO_DETAIL_0 {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_RENOTIFY_NO_DETAIL_0", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_RENOTIFY_TITLE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_RENOTIFY_TITLE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_RENOTIFY_YES {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_RENOTIFY_YES", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_RENOTIFY_YES_DAY {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_RENOTIFY_YES_DAY", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_SOUND_ALERT {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_SOUND_ALERT", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_SOUND_NOSOUND {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_SOUND_NOSOUND", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_SOUND_TITLE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_SOUND_TITLE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_SOUND_VOICE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_SOUND_VOICE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_STATUS_TITLE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_STATUS_TITLE", resourceCulture);
            }
        }
        
        public static string INF_NOTIFICATION_TITLE {
            get {
                return ResourceManager.GetString("INF_NOTIFICATION_TITLE", resourceCulture);
            }
        }
        
        public static string INF_OFFERING_CANNOT_DETAIL {
            get {
                return ResourceManager.GetString("INF_OFFERING_CANNOT_DETAIL", resourceCulture);
            }
        }
        
        public static string INF_OFFERING_CANNOT_TITLE {
            get {
                return ResourceManager.GetString("INF_OFFERING_CANNOT_TITLE", resourceCulture);
            }
        }
        
        public static string INF_OFFERING_DISPLAY_CONSENT {
            get {
                return ResourceManager.GetString("INF_OFFERING_DISPLAY_CONSENT", resourceCulture);
            }
        }
        
        public static string INF_OFFERING_TITLE {
            get {
                return ResourceManager.GetString("INF_OFFERING_TITLE", resourceCulture);
            }
        }
        
        public static string INF_OPEN_GUIDANCE_FUNCTION {
            get {
                return ResourceManager.GetString("INF_OPEN_GUIDANCE_FUNCTION", resourceCulture);
            }
        }
        
        public static string INF_PRIVACYPOLICY {
            get {
                return ResourceManager.GetString("INF_PRIVACYPOLICY", resourceCulture);
            }
        }
        
        public static string INF_RECOMMENDED_INFORMATION_MESSAGE {
            get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_RECOMMENDED_INFORMATION_MESSAGE2 {
            get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_MESSAGE2", resourceCulture);
            }
        }
        
        public static string INF_RECOMMENDED_INFORMATION_TITLE {
            get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_TITLE", resourceCulture);
            }
        }
        
        public static string INF_RECOMMENDED_INFORMATION_TITLE2 {
            get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_TITLE2", resourceCulture);
            }
        }
        
        public static string INF_RECOMMENDED_INFORMATION_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string INF_REMOTESETUP_NOTINSTALLED_MESSAGE {
            get {
                return ResourceManager.GetString("INF_REMOTESETUP_NOTINSTALLED_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_REMOTESETUP_NOTINSTALLED_TITLE {
            get {
                return ResourceManager.GetString("INF_REMOTESETUP_NOTINSTALLED_TITLE", resourceCulture);
            }
        }
        
        public static string INF_RESTART_MESSAGE {
            get {
                return ResourceManager.GetString("INF_RESTART_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_RESTART_TITLE {
            get {
                return ResourceManager.GetString("INF_RESTART_TITLE", resourceCulture);
            }
        }
        
        public static string INF_SCANKEY_DELETE_DEVICE_INFO {
            get {
                return ResourceManager.GetString("INF_SCANKEY_DELETE_DEVICE_INFO", resourceCulture);
            }
        }
        
        public static string INF_SCANKEY_DELETE_DEVICE_NAME {
            get {
                return ResourceManager.GetString("INF_SCANKEY_DELETE_DEVICE_NAME", resourceCulture);
            }
        }
        
        public static string INF_SCANKEY_DELETE_MESSAGE {
            get {
                return ResourceManager.GetString("INF_SCANKEY_DELETE_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_SCANKEY_DELETE_TITLE {
            get {
                return ResourceManager.GetString("INF_SCANKEY_DELETE_TITLE", resourceCulture);
            }
        }
        
        public static string INF_SCANKEY_NO_DEVICES_MESSAGE {
            get {
                return ResourceManager.GetString("INF_SCANKEY_NO_DEVICES_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_SCANKEY_OTHERS_TITLE {
            get {
                return ResourceManager.GetString("INF_SCANKEY_OTHERS_TITLE", resourceCulture);
            }
        }
        
        public static string INF_SCANKEY_SET_BUTTON {
            get {
                return ResourceManager.GetString("INF_SCANKEY_SET_BUTTON", resourceCulture);
            }
        }
        
        public static string INF_SEPARATOR_BY_BLANK_PAGE_MESSAGE {
            get {
                return ResourceManager.GetString("INF_SEPARATOR_BY_BLANK_PAGE_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_SEPARATOR_BY_BLANK_PAGE_TITLE {
            get {
                return ResourceManager.GetString("INF_SEPARATOR_BY_BLANK_PAGE_TITLE", resourceCulture);
            }
        }
        
        public static string INF_STANDARD_WORKFLOW_MESSAGE {
            get {
                return ResourceManager.GetString("INF_STANDARD_WORKFLOW_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_THANKYOU_MESSAGE {
            get {
                return ResourceManager.GetString("INF_THANKYOU_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_TRY_TO_CREATE_WORKFLOW {
            get {
                return ResourceManager.GetString("INF_TRY_TO_CREATE_WORKFLOW", resourceCulture);
            }
        }
        
        public static string INF_UP_TO_DATE_TITLE {
            get {
                return ResourceManager.GetString("INF_UP_TO_DATE_TITLE", resourceCulture);
            }
        }
        
        public static string INF_UPDATE_ALWAYS_NOTIFY {
            get {
                return ResourceManager.GetString("INF_UPDATE_ALWAYS_NOTIFY", resourceCulture);
            }
        }
        
        public static string INF_UPDATE_DO_NOT_NOTIFY {
            get {
                return ResourceManager.GetString("INF_UPDATE_DO_NOT_NOTIFY", resourceCulture);
            }
        }
        
        public static string INF_UPDATE_NOTIFICATION {
            get {
                return ResourceManager.GetString("INF_UPDATE_NOTIFICATION", resourceCulture);
            }
        }
        
        public static string INF_VERSION_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_VERSION_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string INF_WFL_DELETE_WORKFLOW_MESSAGE {
            get {
                return ResourceManager.GetString("INF_WFL_DELETE_WORKFLOW_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_WFL_DELETE_WORKFLOW_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_WFL_DELETE_WORKFLOW_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string INF_WFL_DEVICE_NAME {
            get {
                return ResourceManager.GetString("INF_WFL_DEVICE_NAME", resourceCulture);
            }
        }
        
        public static string INF_WFL_ICON {
            get {
                return ResourceManager.GetString("INF_WFL_ICON", resourceCulture);
            }
        }
        
        public static string INF_WFL_IMPORTED_WORKFLOW {
            get {
                return ResourceManager.GetString("INF_WFL_IMPORTED_WORKFLOW", resourceCulture);
            }
        }
        
        public static string INF_WFL_NO_WORKFLOW {
            get {
                return ResourceManager.GetString("INF_WFL_NO_WORKFLOW", resourceCulture);
            }
        }
        
        public static string INF_WFL_ONETOUCH_WORKFLOW {
            get {
                return ResourceManager.GetString("INF_WFL_ONETOUCH_WORKFLOW", resourceCulture);
            }
        }
        
        public static string INF_WFL_OPTION_SETTING {
            get {
                return ResourceManager.GetString("INF_WFL_OPTION_SETTING", resourceCulture);
            }
        }
        
        public static string INF_WFL_PUSHWORKFLOW_TOOLTIP {
            get {
                return ResourceManager.GetString("INF_WFL_PUSHWORKFLOW_TOOLTIP", resourceCulture);
            }
        }
        
        public static string INF_WFL_WORKFLOW_NAME {
            get {
                return ResourceManager.GetString("INF_WFL_WORKFLOW_NAME", resourceCulture);
            }
        }
        
        public static string INF_WORKFLOW_SETUP_CANCEL_MESSAGE {
            get {
                return ResourceManager.GetString("INF_WORKFLOW_SETUP_CANCEL_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_WORKFLOW_SETUP_CANCEL_TITLE {
            get {
                return ResourceManager.GetString("INF_WORKFLOW_SETUP_CANCEL_TITLE", resourceCulture);
            }
        }
        
        public static string INF_WORKFLOW_TITILE {
            get {
                return ResourceManager.GetString("INF_WORKFLOW_TITILE", resourceCulture);
            }
        }
    }
}
