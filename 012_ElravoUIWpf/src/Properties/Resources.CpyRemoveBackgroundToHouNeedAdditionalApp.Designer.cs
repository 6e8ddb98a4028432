namespace Elravo.UI.Wpf.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class Resources {

        public static string CPY_REMOVE_BACKGROUND_AUTO {
            get {
                return ResourceManager.GetString("CPY_REMOVE_BACKGROUND_AUTO", resourceCulture);
            }
        }

        public static string CPY_REMOVE_BACKGROUND_COLOR {
            get {
                return ResourceManager.GetString("CPY_REMOVE_BACKGROUND_COLOR", resourceCulture);
            }
        }

        public static string CPY_REMOVE_BACKGROUND_HIGH {
            get {
                return ResourceManager.GetString("CPY_REMOVE_BACKGROUND_HIGH", resourceCulture);
            }
        }

        public static string CPY_REMOVE_BACKGROUND_LOW {
            get {
                return ResourceManager.GetString("CPY_REMOVE_BACKGROUND_LOW", resourceCulture);
            }
        }

        public static string CPY_REMOVE_BACKGROUND_MEDIUM {
            get {
                return ResourceManager.GetString("CPY_REMOVE_BACKGROUND_MEDIUM", resourceCulture);
            }
        }

        public static string CPY_REMOVE_BACKGROUND_MONO {
            get {
                return ResourceManager.GetString("CPY_REMOVE_BACKGROUND_MONO", resourceCulture);
            }
        }

        public static string CPY_REMOVE_BACKGROUND_OFF {
            get {
                return ResourceManager.GetString("CPY_REMOVE_BACKGROUND_OFF", resourceCulture);
            }
        }

        public static string CPY_REPLACE_INK_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_REPLACE_INK_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string CPY_REPLACE_INK_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_REPLACE_INK_ERROR_TITLE", resourceCulture);
            }
        }

        public static string CPY_SAME_SCALE {
            get {
                return ResourceManager.GetString("CPY_SAME_SCALE", resourceCulture);
            }
        }

        public static string CPY_SET_NEXTPAGE_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_SET_NEXTPAGE_MESSAGE", resourceCulture);
            }
        }

        public static string CPY_SETTING_VALIDATION_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_SETTING_VALIDATION_MESSAGE", resourceCulture);
            }
        }

        public static string CPY_START_COPY_PROCESS_FUNCTION {
            get {
                return ResourceManager.GetString("CPY_START_COPY_PROCESS_FUNCTION", resourceCulture);
            }
        }

        public static string CPY_WRONG_PAPER_SIZE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("CPY_WRONG_PAPER_SIZE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string CPY_WRONG_PAPER_SIZE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("CPY_WRONG_PAPER_SIZE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string DEV_ACCESS_ONLINE_HELP_TOOLTIP {
            get {
                return ResourceManager.GetString("DEV_ACCESS_ONLINE_HELP_TOOLTIP", resourceCulture);
            }
        }

        public static string DEV_ADD {
            get {
                return ResourceManager.GetString("DEV_ADD", resourceCulture);
            }
        }

        public static string DEV_ADDED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_ADDED_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_ADDED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_ADDED_ERROR_TITLE", resourceCulture);
            }
        }

        public static string DEV_ADDED_MONITOR {
            get {
                return ResourceManager.GetString("DEV_ADDED_MONITOR", resourceCulture);
            }
        }

        public static string DEV_ADDED_NEED_DRIVER {
            get {
                return ResourceManager.GetString("DEV_ADDED_NEED_DRIVER", resourceCulture);
            }
        }

        public static string DEV_BOCLOG_SETTING_CONNECTION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_BOCLOG_SETTING_CONNECTION_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_BOCLOG_SETTING_CONNECTION_ERROR_MESSAGE2 {
            get {
                return ResourceManager.GetString("DEV_BOCLOG_SETTING_CONNECTION_ERROR_MESSAGE2", resourceCulture);
            }
        }

        public static string DEV_BOCLOG_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_BOCLOG_SETTING_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_BOCLOG_SETTING_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_BOCLOG_SETTING_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_BOCLOG_SETTING_OFF_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_BOCLOG_SETTING_OFF_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_BOCLOG_SETTING_ON_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_BOCLOG_SETTING_ON_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_BOCLOG_SETTING_PRIVACY_POLICY {
            get {
                return ResourceManager.GetString("DEV_BOCLOG_SETTING_PRIVACY_POLICY", resourceCulture);
            }
        }

        public static string DEV_BOCLOG_SETTING_PROGRAM_SETTINGS {
            get {
                return ResourceManager.GetString("DEV_BOCLOG_SETTING_PROGRAM_SETTINGS", resourceCulture);
            }
        }

        public static string DEV_BUY_CARTRIDGE_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_BUY_CARTRIDGE_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_CANCEL_UAC_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_CANCEL_UAC_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_CANCEL_UAC_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_CANCEL_UAC_ERROR_TITLE", resourceCulture);
            }
        }

        public static string DEV_CARTRIDGE_VOLUME {
            get {
                return ResourceManager.GetString("DEV_CARTRIDGE_VOLUME", resourceCulture);
            }
        }

        public static string DEV_DEVICE_CAPABILITY_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_DEVICE_CAPABILITY_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_DEVICE_NOT_SELECTED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_DEVICE_NOT_SELECTED_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_DEVICE_NOT_SELECTED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_DEVICE_NOT_SELECTED_ERROR_TITLE", resourceCulture);
            }
        }

        public static string DEV_DEVICE_SELECTED_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_DEVICE_SELECTED_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_GENERIC_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_GENERIC_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_GENERIC_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_GENERIC_ERROR_TITLE", resourceCulture);
            }
        }

        public static string DEV_INK_CARTRIDGE_MODEL {
            get {
                return ResourceManager.GetString("DEV_INK_CARTRIDGE_MODEL", resourceCulture);
            }
        }

        public static string DEV_INK_VOLUME {
            get {
                return ResourceManager.GetString("DEV_INK_VOLUME", resourceCulture);
            }
        }

        public static string DEV_INTERFACE_USB {
            get {
                return ResourceManager.GetString("DEV_INTERFACE_USB", resourceCulture);
            }
        }

        public static string DEV_ISO_SELECT_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_ISO_SELECT_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_ISO_SELECT_VOLUME {
            get {
                return ResourceManager.GetString("DEV_ISO_SELECT_VOLUME", resourceCulture);
            }
        }

        public static string DEV_ISOBASED_VOLUME {
            get {
                return ResourceManager.GetString("DEV_ISOBASED_VOLUME", resourceCulture);
            }
        }

        public static string DEV_MACHINE_SETTING_TOOLTIP {
            get {
                return ResourceManager.GetString("DEV_MACHINE_SETTING_TOOLTIP", resourceCulture);
            }
        }

        public static string DEV_MACHINE_SETTING_TOOLTIP2 {
            get {
                return ResourceManager.GetString("DEV_MACHINE_SETTING_TOOLTIP2", resourceCulture);
            }
        }

        public static string DEV_MACHINE_SETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("DEV_MACHINE_SETTING_WINDOWTITLE", resourceCulture);
            }
        }

        public static string DEV_MACHINE_SETTING_WINDOWTITLE2 {
            get {
                return ResourceManager.GetString("DEV_MACHINE_SETTING_WINDOWTITLE2", resourceCulture);
            }
        }

        public static string DEV_MOREINFOMATION_VOLUME {
            get {
                return ResourceManager.GetString("DEV_MOREINFOMATION_VOLUME", resourceCulture);
            }
        }

        public static string DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_TITLE", resourceCulture);
            }
        }

        public static string DEV_NOT_SELECTED {
            get {
                return ResourceManager.GetString("DEV_NOT_SELECTED", resourceCulture);
            }
        }

        public static string DEV_REMPAGE_ANNOTATION_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_REMPAGE_ANNOTATION_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_REMPAGE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_REMPAGE_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_REMPAGE_VOLUME {
            get {
                return ResourceManager.GetString("DEV_REMPAGE_VOLUME", resourceCulture);
            }
        }

        public static string DEV_REMPAGE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("DEV_REMPAGE_WINDOWTITLE", resourceCulture);
            }
        }

        public static string DEV_REMPAGESETTINGS_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_REMPAGESETTINGS_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_REMPAGESETTINGS_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_REMPAGESETTINGS_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_REMPAGESETTINGS_VOLUME {
            get {
                return ResourceManager.GetString("DEV_REMPAGESETTINGS_VOLUME", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_MESSAGE2 {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_MESSAGE2", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_TITLE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_TITLE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_DETAIL_SETTING_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_DETAIL_SETTING_DIALOG_TITLE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_TITLE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_USB_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_USB_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_EMAIL_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_EMAIL_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_FILE_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_FILE_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_FOLDER_NOT_SELECTED_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_FOLDER_NOT_SELECTED_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_FOLDERSELECT_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_FOLDERSELECT_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_IMAGE_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_IMAGE_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_LEDMODEL_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_LEDMODEL_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_OCR_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_OCR_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_PC_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_PC_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_SELECTION_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_SELECTION_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_SETTING_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_SETTING_FUNCTION2 {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_SETTING_FUNCTION2", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_TITLE", resourceCulture);
            }
        }

        public static string DEV_SCAN_KEY_SETTING_DIALOG_WORKFLOW_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_WORKFLOW_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SCAN_SETTING_PROPERTIES_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_SETTING_PROPERTIES_DIALOG_TITLE", resourceCulture);
            }
        }

        public static string DEV_SEARCHING_DEVICE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SEARCHING_DEVICE_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SELECT_DEVICE_LATER_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_LATER_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SELECT_DEVICE_NETWORK_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_NETWORK_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SELECT_DEVICE_NOTSUPPORTED {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_NOTSUPPORTED", resourceCulture);
            }
        }

        public static string DEV_SELECT_DEVICE_NOW_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_NOW_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SELECT_DEVICE_SELECTED {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_SELECTED", resourceCulture);
            }
        }

        public static string DEV_SELECT_DEVICE_USB_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_USB_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SELECT_DEVICE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_WINDOWTITLE", resourceCulture);
            }
        }

        public static string DEV_SELECT_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SELECT_UNICAST_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_UNICAST_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_SELECT_UNICAST_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SELECT_UNICAST_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SELECTED_DEVICE {
            get {
                return ResourceManager.GetString("DEV_SELECTED_DEVICE", resourceCulture);
            }
        }

        public static string DEV_SETTING_DEVICE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETTING_DEVICE_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SETUP_DEVICE_CONFIRMATION_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_CONFIRMATION_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SETUP_DEVICE_CONFIRMATION_TITLE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_CONFIRMATION_TITLE", resourceCulture);
            }
        }

        public static string DEV_SETUP_DEVICE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SETUP_DEVICE_UNREACHABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SETUP_DEVICE_UNREACHABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_TITLE", resourceCulture);
            }
        }

        public static string DEV_SETUP_DRIVER_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DRIVER_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SETUP_DRIVER_TITLE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DRIVER_TITLE", resourceCulture);
            }
        }

        public static string DEV_START_BASKETIN_PROCESS_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_START_BASKETIN_PROCESS_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_START_EWS_PROCESS_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_START_EWS_PROCESS_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_START_STATUS_PROCESS_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_START_STATUS_PROCESS_FUNCTION", resourceCulture);
            }
        }

        public static string DEV_STATUS_OFFLINE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_STATUS_OFFLINE_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_STATUS_TOOLTIP {
            get {
                return ResourceManager.GetString("DEV_STATUS_TOOLTIP", resourceCulture);
            }
        }

        public static string DEV_STATUS_WINDOWTITLE {
            get {
                return ResourceManager.GetString("DEV_STATUS_WINDOWTITLE", resourceCulture);
            }
        }

        public static string DEV_SUBTANK_VOLUME {
            get {
                return ResourceManager.GetString("DEV_SUBTANK_VOLUME", resourceCulture);
            }
        }

        public static string DEV_SUPPLY_NONGENUINE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SUPPLY_NONGENUINE_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_SUPPORT_LINK {
            get {
                return ResourceManager.GetString("DEV_SUPPORT_LINK", resourceCulture);
            }
        }

        public static string DEV_TONER_CARTRIDGE_MODEL {
            get {
                return ResourceManager.GetString("DEV_TONER_CARTRIDGE_MODEL", resourceCulture);
            }
        }

        public static string DEV_TONER_VOLUME {
            get {
                return ResourceManager.GetString("DEV_TONER_VOLUME", resourceCulture);
            }
        }

        public static string DEV_UPDATE_DEVICE_INFO_TOOLTIP {
            get {
                return ResourceManager.GetString("DEV_UPDATE_DEVICE_INFO_TOOLTIP", resourceCulture);
            }
        }

        public static string DEV_USAGE_SELECT_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_USAGE_SELECT_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_USAGE_SELECT_VOLUME {
            get {
                return ResourceManager.GetString("DEV_USAGE_SELECT_VOLUME", resourceCulture);
            }
        }

        public static string DEV_USAGEBASED_VOLUME {
            get {
                return ResourceManager.GetString("DEV_USAGEBASED_VOLUME", resourceCulture);
            }
        }

        public static string DEV_USB_DEVICE_NOT_FOUND_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_USB_DEVICE_NOT_FOUND_ERROR_MESSAGE", resourceCulture);
            }
        }

        public static string DEV_USB_DEVICE_NOT_FOUND_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_USB_DEVICE_NOT_FOUND_ERROR_TITLE", resourceCulture);
            }
        }

        public static string error_bs01_machine_clock_message {
            get {
                return ResourceManager.GetString("error_bs01_machine_clock_message", resourceCulture);
            }
        }

        public static string error_bs01_machine_dns_message {
            get {
                return ResourceManager.GetString("error_bs01_machine_dns_message", resourceCulture);
            }
        }

        public static string error_bs01_machine_other_message {
            get {
                return ResourceManager.GetString("error_bs01_machine_other_message", resourceCulture);
            }
        }

        public static string error_bs01_machine_proxy_message {
            get {
                return ResourceManager.GetString("error_bs01_machine_proxy_message", resourceCulture);
            }
        }

        public static string error_bs01_machine_title {
            get {
                return ResourceManager.GetString("error_bs01_machine_title", resourceCulture);
            }
        }

        public static string error_bs01_no_network_message {
            get {
                return ResourceManager.GetString("error_bs01_no_network_message", resourceCulture);
            }
        }

        public static string error_bs01_no_network_title {
            get {
                return ResourceManager.GetString("error_bs01_no_network_title", resourceCulture);
            }
        }

        public static string error_bs0101_message {
            get {
                return ResourceManager.GetString("error_bs0101_message", resourceCulture);
            }
        }

        public static string error_bs0101_title {
            get {
                return ResourceManager.GetString("error_bs0101_title", resourceCulture);
            }
        }

        public static string error_bs0102_00000001_message {
            get {
                return ResourceManager.GetString("error_bs0102_00000001_message", resourceCulture);
            }
        }

        public static string error_bs0102_00000001_title {
            get {
                return ResourceManager.GetString("error_bs0102_00000001_title", resourceCulture);
            }
        }

        public static string error_bs0102_00000003_message_lcd {
            get {
                return ResourceManager.GetString("error_bs0102_00000003_message_lcd", resourceCulture);
            }
        }

        public static string error_bs0102_00000003_message_lcd2 {
            get {
                return ResourceManager.GetString("error_bs0102_00000003_message_lcd2", resourceCulture);
            }
        }

        public static string error_bs0102_00000003_message_led {
            get {
                return ResourceManager.GetString("error_bs0102_00000003_message_led", resourceCulture);
            }
        }

        public static string error_bs0102_00000003_message_led2 {
            get {
                return ResourceManager.GetString("error_bs0102_00000003_message_led2", resourceCulture);
            }
        }

        public static string error_bs0102_00000003_message_led3 {
            get {
                return ResourceManager.GetString("error_bs0102_00000003_message_led3", resourceCulture);
            }
        }

        public static string error_bs0102_00000003_message_line {
            get {
                return ResourceManager.GetString("error_bs0102_00000003_message_line", resourceCulture);
            }
        }

        public static string error_bs0102_00000003_message_line2 {
            get {
                return ResourceManager.GetString("error_bs0102_00000003_message_line2", resourceCulture);
            }
        }

        public static string error_bs0102_00000003_title {
            get {
                return ResourceManager.GetString("error_bs0102_00000003_title", resourceCulture);
            }
        }

        public static string error_bs0102_message {
            get {
                return ResourceManager.GetString("error_bs0102_message", resourceCulture);
            }
        }

        public static string error_bs0102_title {
            get {
                return ResourceManager.GetString("error_bs0102_title", resourceCulture);
            }
        }

        public static string error_bs0109_00000000_message {
            get {
                return ResourceManager.GetString("error_bs0109_00000000_message", resourceCulture);
            }
        }

        public static string error_bs0109_00000000_title {
            get {
                return ResourceManager.GetString("error_bs0109_00000000_title", resourceCulture);
            }
        }

        public static string error_bs0200_00000000_message {
            get {
                return ResourceManager.GetString("error_bs0200_00000000_message", resourceCulture);
            }
        }

        public static string error_bs0200_00000000_title {
            get {
                return ResourceManager.GetString("error_bs0200_00000000_title", resourceCulture);
            }
        }

        public static string error_bs0201_00000010_message {
            get {
                return ResourceManager.GetString("error_bs0201_00000010_message", resourceCulture);
            }
        }

        public static string error_bs0201_00000010_title {
            get {
                return ResourceManager.GetString("error_bs0201_00000010_title", resourceCulture);
            }
        }

        public static string FORCE_UPDATE_CHECK_MESSAGE {
            get {
                return ResourceManager.GetString("FORCE_UPDATE_CHECK_MESSAGE", resourceCulture);
            }
        }

        public static string FORCE_UPDATE_CHECK_TITLE {
            get {
                return ResourceManager.GetString("FORCE_UPDATE_CHECK_TITLE", resourceCulture);
            }
        }

        public static string HOU_DEVICESELECT_RESTART_PC_MESSAGE {
            get {
                return ResourceManager.GetString("HOU_DEVICESELECT_RESTART_PC_MESSAGE", resourceCulture);
            }
        }

        public static string HOU_NEED_ADDITIONAL_APP_MESSAGE1 {
            get {
                return ResourceManager.GetString("HOU_NEED_ADDITIONAL_APP_MESSAGE1", resourceCulture);
            }
        }

        public static string HOU_NEED_ADDITIONAL_APP_MESSAGE2 {
            get {
                return ResourceManager.GetString("HOU_NEED_ADDITIONAL_APP_MESSAGE2", resourceCulture);
            }
        }
    }
}
