namespace Elravo.UI.Wpf.Properties {
    
    
    public partial class Resources {
        
        public static string SCN_SETTING_VALIDATION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SETTING_VALIDATION_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_SETTING_VALIDATION_MESSAGE2 {
            get {
                return ResourceManager.GetString("SCN_SETTING_VALIDATION_MESSAGE2", resourceCulture);
            }
        }
        
        public static string SCN_SETTING_VALIDATION_QUESTION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SETTING_VALIDATION_QUESTION_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_SETTING_VALIDATION_TITLE {
            get {
                return ResourceManager.GetString("SCN_SETTING_VALIDATION_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_SETTING_VALIDATION_TOOLTIP {
            get {
                return ResourceManager.GetString("SCN_SETTING_VALIDATION_TOOLTIP", resourceCulture);
            }
        }
        
        public static string SCN_SHADOW {
            get {
                return ResourceManager.GetString("SCN_SHADOW", resourceCulture);
            }
        }
        
        public static string SCN_SHAREPOINT_URL {
            get {
                return ResourceManager.GetString("SCN_SHAREPOINT_URL", resourceCulture);
            }
        }
        
        public static string SCN_SHAREPOINTONLINE_TRANSMISSION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SHAREPOINTONLINE_TRANSMISSION_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_SHAREPOINTONLINE_TRANSMISSION_ERROR_MESSAGE1 {
            get {
                return ResourceManager.GetString("SCN_SHAREPOINTONLINE_TRANSMISSION_ERROR_MESSAGE1", resourceCulture);
            }
        }
        
        public static string SCN_SHAREPOINTONLINE_TRANSMISSION_ERROR_MESSAGE2 {
            get {
                return ResourceManager.GetString("SCN_SHAREPOINTONLINE_TRANSMISSION_ERROR_MESSAGE2", resourceCulture);
            }
        }
        
        public static string SCN_SHAREPOINTONLINE_TRANSMISSION_ERROR_MESSAGE3 {
            get {
                return ResourceManager.GetString("SCN_SHAREPOINTONLINE_TRANSMISSION_ERROR_MESSAGE3", resourceCulture);
            }
        }
        
        public static string SCN_SINGLE_FILENAME_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SINGLE_FILENAME_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_SINGLE_PAGE_SCAN {
            get {
                return ResourceManager.GetString("SCN_SINGLE_PAGE_SCAN", resourceCulture);
            }
        }
        
        public static string SCN_SINGLE_PAGE_SCAN_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SINGLE_PAGE_SCAN_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_SMTP_SERVER {
            get {
                return ResourceManager.GetString("SCN_SMTP_SERVER", resourceCulture);
            }
        }
        
        public static string SCN_SPECIAL_SCAN_MODE {
            get {
                return ResourceManager.GetString("SCN_SPECIAL_SCAN_MODE", resourceCulture);
            }
        }
        
        public static string SCN_SPLIT {
            get {
                return ResourceManager.GetString("SCN_SPLIT", resourceCulture);
            }
        }
        
        public static string SCN_SPLIT_DOCUMENT {
            get {
                return ResourceManager.GetString("SCN_SPLIT_DOCUMENT", resourceCulture);
            }
        }
        
        public static string SCN_SPLIT_DOCUMENT_UNIT {
            get {
                return ResourceManager.GetString("SCN_SPLIT_DOCUMENT_UNIT", resourceCulture);
            }
        }
        
        public static string SCN_SPLIT_IMAGE {
            get {
                return ResourceManager.GetString("SCN_SPLIT_IMAGE", resourceCulture);
            }
        }
        
        public static string SCN_SPLIT_IMAGE_UNIT {
            get {
                return ResourceManager.GetString("SCN_SPLIT_IMAGE_UNIT", resourceCulture);
            }
        }
        
        public static string SCN_START_SCAN_PROCESS_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_START_SCAN_PROCESS_FUNCTION", resourceCulture);
            }
        }
        
        public static string SCN_START_SCAN_PROCESS_TOOLTIP {
            get {
                return ResourceManager.GetString("SCN_START_SCAN_PROCESS_TOOLTIP", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_BOLDFACE {
            get {
                return ResourceManager.GetString("SCN_TEXT_BOLDFACE", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_CORRECTION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_TEXT_CORRECTION_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_ENHANCEMENT {
            get {
                return ResourceManager.GetString("SCN_TEXT_ENHANCEMENT", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_ENHANCEMENT_LEVEL {
            get {
                return ResourceManager.GetString("SCN_TEXT_ENHANCEMENT_LEVEL", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_ENHANCEMENT_LEVEL_LABEL {
            get {
                return ResourceManager.GetString("SCN_TEXT_ENHANCEMENT_LEVEL_LABEL", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_ENHANCEMENT_LEVEL_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_TEXT_ENHANCEMENT_LEVEL_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_DATE {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_DATE", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_DATE_1 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_DATE_1", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_DATE_2 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_DATE_2", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_DAY {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_DAY", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_DAY_3 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_DAY_3", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_DAY_4 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_DAY_4", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_HOUR {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_HOUR", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_METADATA_BARCODE {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_METADATA_BARCODE", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_METADATA_ZONALOCR {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_METADATA_ZONALOCR", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_MINUTE {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_MINUTE", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_MONTH {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_MONTH", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_MONTH_1 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_MONTH_1", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_MONTH_2 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_MONTH_2", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_MONTH_DISPLAY_NAME {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_MONTH_DISPLAY_NAME", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_MONTH_NAME {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_MONTH_NAME", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_MONTH_NAME_3 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_MONTH_NAME_3", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_MONTH_NAME_4 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_MONTH_NAME_4", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_PAGE_COUNT_1 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_1", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_PAGE_COUNT_2 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_2", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_PAGE_COUNT_3 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_3", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_PAGE_COUNT_4 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_4", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_PAGE_COUNT_5 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_5", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_PAGE_COUNT_6 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_6", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_PAGE_COUNT_7 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_7", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_PAGE_COUNT_8 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_8", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_PAGE_COUNT_9 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_PAGE_COUNT_9", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_PC_INFO {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_PC_INFO", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_SECOND {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_SECOND", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_1 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_1", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_2 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_2", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_3 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_3", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_4 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_4", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_5 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_5", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_6 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_6", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_7 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_7", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_8 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_8", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_9 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_TOTAL_PAGE_COUNT_9", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_USER_INFO {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_USER_INFO", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_YEAR {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_YEAR", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_YEAR_2 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_YEAR_2", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_RULE_MACRO_YEAR_4 {
            get {
                return ResourceManager.GetString("SCN_TEXT_RULE_MACRO_YEAR_4", resourceCulture);
            }
        }
        
        public static string SCN_TIMEOUT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_TIMEOUT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_TIMEOUT_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_TIMEOUT_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_TOOLARGEDOCUMENT_FOR_DUPLEX_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_TOOLARGEDOCUMENT_FOR_DUPLEX_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_TOOLARGEDOCUMENT_FOR_DUPLEX_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_TOOLARGEDOCUMENT_FOR_DUPLEX_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_TOOMUCHDOC_IN_YOUDOU_TRAY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_TOOMUCHDOC_IN_YOUDOU_TRAY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_TWO_IN_ONE {
            get {
                return ResourceManager.GetString("SCN_TWO_IN_ONE", resourceCulture);
            }
        }
        
        public static string SCN_TWO_IN_ONE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_TWO_IN_ONE_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_TWO_IN_ONE_NOTE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_TWO_IN_ONE_NOTE_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_USB_DEVICE_UNREACHABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_USB_DEVICE_UNREACHABLE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_USE_ADVANCED_TEXT_RULE {
            get {
                return ResourceManager.GetString("SCN_USE_ADVANCED_TEXT_RULE", resourceCulture);
            }
        }
        
        public static string SCN_USE_ADVANCED_TEXT_RULE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_USE_ADVANCED_TEXT_RULE_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_USER_NOT_SAVED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_USER_NOT_SAVED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_USER_NOT_SAVED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_USER_NOT_SAVED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_WRONG_SWITCH_ERROR {
            get {
                return ResourceManager.GetString("SCN_WRONG_SWITCH_ERROR", resourceCulture);
            }
        }
        
        public static string TRAY {
            get {
                return ResourceManager.GetString("TRAY", resourceCulture);
            }
        }
        
        public static string WFL_CATEGOLY_ADVANCED_SETTING {
            get {
                return ResourceManager.GetString("WFL_CATEGOLY_ADVANCED_SETTING", resourceCulture);
            }
        }
        
        public static string WFL_CATEGOLY_COMPREHENSIVE_SETTING {
            get {
                return ResourceManager.GetString("WFL_CATEGOLY_COMPREHENSIVE_SETTING", resourceCulture);
            }
        }
        
        public static string WFL_CATEGOLY_INDEX {
            get {
                return ResourceManager.GetString("WFL_CATEGOLY_INDEX", resourceCulture);
            }
        }
        
        public static string WFL_CATEGOLY_METADATA_EXTRACTION {
            get {
                return ResourceManager.GetString("WFL_CATEGOLY_METADATA_EXTRACTION", resourceCulture);
            }
        }
        
        public static string WFL_CATEGOLY_SEPARATOR {
            get {
                return ResourceManager.GetString("WFL_CATEGOLY_SEPARATOR", resourceCulture);
            }
        }
        
        public static string WFL_CREATE_ADVANCED_WORKFLOW_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_CREATE_ADVANCED_WORKFLOW_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_CREATE_CANCEL_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_CREATE_CANCEL_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_CREATE_EXIT_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_CREATE_EXIT_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE {
            get {
                return ResourceManager.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string WFL_CREATE_STANDARD_WORKFLOW_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_CREATE_STANDARD_WORKFLOW_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_CREATE_SUCCEED_TITLE {
            get {
                return ResourceManager.GetString("WFL_CREATE_SUCCEED_TITLE", resourceCulture);
            }
        }
        
        public static string WFL_CREATE_THIS_WORKFLOW_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_CREATE_THIS_WORKFLOW_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_CREATE_USER_NOT_SAVED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_CREATE_USER_NOT_SAVED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_CREATE_WORKFLOW_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_CREATE_WORKFLOW_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_CURRENT_WORKFLOW_NAME {
            get {
                return ResourceManager.GetString("WFL_CURRENT_WORKFLOW_NAME", resourceCulture);
            }
        }
        
        public static string WFL_DELETE_WORKFLOW_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_DELETE_WORKFLOW_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_DELETE_WORKFLOW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("WFL_DELETE_WORKFLOW_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string WFL_EDIT_CANCEL_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_EDIT_CANCEL_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_EDIT_EXIT_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_EDIT_EXIT_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_EDIT_SCAN_WORKFLOW_WINDOWTITLE {
            get {
                return ResourceManager.GetString("WFL_EDIT_SCAN_WORKFLOW_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string WFL_EDIT_USER_NOT_SAVED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_EDIT_USER_NOT_SAVED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_EDIT_WORKFLOW_WINDOWTITLE {
            get {
                return ResourceManager.GetString("WFL_EDIT_WORKFLOW_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string WFL_EXPORT_FILENAME_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_EXPORT_FILENAME_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_GUIDE_EDIT_WORKFLOW_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_GUIDE_EDIT_WORKFLOW_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_GUIDE_SAVE_WORKFLOW_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_GUIDE_SAVE_WORKFLOW_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_GUIDE_SELECT_WORKFLOW_TEMPLATE_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_GUIDE_SELECT_WORKFLOW_TEMPLATE_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_GUIDE_START_WORKFLOW_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_GUIDE_START_WORKFLOW_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_GUIDE_UNUSABLE_CHARACTER_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_GUIDE_UNUSABLE_CHARACTER_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_HOW_TO_HANDLE_INDEX_DATA {
            get {
                return ResourceManager.GetString("WFL_HOW_TO_HANDLE_INDEX_DATA", resourceCulture);
            }
        }
        
        public static string WFL_IMPORT_WORKFLOW_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_IMPORT_WORKFLOW_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_IMPORT_WORKFLOW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("WFL_IMPORT_WORKFLOW_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_CREATE {
            get {
                return ResourceManager.GetString("WFL_INDEX_CREATE", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_ADD_FILE_NAME {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_ADD_FILE_NAME", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_ADD_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_ADD_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_ADD_ONLY_FIRST_PAGE {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_ADD_ONLY_FIRST_PAGE", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_BARCODE {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_BARCODE", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_BARCODE_TYPE {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_BARCODE_TYPE", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_DATE_TIME {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_DATE_TIME", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_DELETED_PAGE_NUM {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_DELETED_PAGE_NUM", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_DOCUMENT_PAGE_NUM {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_DOCUMENT_PAGE_NUM", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_FILE_NAME {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_FILE_NAME", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_FILE_PATH {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_FILE_PATH", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_IMAGE_BIT_NUM {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_IMAGE_BIT_NUM", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_IMAGE_DPI {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_IMAGE_DPI", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_IMAGE_HEIGHT {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_IMAGE_HEIGHT", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_IMAGE_WIDTH {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_IMAGE_WIDTH", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_MACHINE_NAME {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_MACHINE_NAME", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_MOVE_DOWN_TOOLTIP {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_MOVE_DOWN_TOOLTIP", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_MOVE_UP_TOOLTIP {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_MOVE_UP_TOOLTIP", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_NOT_SET {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_NOT_SET", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_NOT_SET_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_NOT_SET_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_NOT_SET_ERROR_TITLE {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_NOT_SET_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_PC_NAME {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_PC_NAME", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_REMOVE_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_REMOVE_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_SCANNING_PAGE_NUM {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_SCANNING_PAGE_NUM", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_SELECTABLE {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_SELECTABLE", resourceCulture);
            }
        }
        
        public static string WFL_INDEX_DATA_SELECTED {
            get {
                return ResourceManager.GetString("WFL_INDEX_DATA_SELECTED", resourceCulture);
            }
        }
    }
}
