namespace Elravo.UI.Wpf.Properties {
    public partial class Resources {
        
        public static string SCN_DIGITAL_IMPRINTER_SETTING_PRINT_TEXT_WATERMARK {
            get {
                return ResourceManager.GetString("SCN_DIGITAL_IMPRINTER_SETTING_PRINT_TEXT_WATERMARK", resourceCulture);
            }
        }
        
        public static string SCN_DIGITAL_IMPRINTER_SETTING_TEXT_DIRECTION {
            get {
                return ResourceManager.GetString("SCN_DIGITAL_IMPRINTER_SETTING_TEXT_DIRECTION", resourceCulture);
            }
        }
        
        public static string SCN_DIGITAL_IMPRINTER_SETTING_TEXT_POSITION {
            get {
                return ResourceManager.GetString("SCN_DIGITAL_IMPRINTER_SETTING_TEXT_POSITION", resourceCulture);
            }
        }
        
        public static string SCN_DIGITAL_IMPRINTER_SETTING_TEXT_POSITION_BOTTOM {
            get {
                return ResourceManager.GetString("SCN_DIGITAL_IMPRINTER_SETTING_TEXT_POSITION_BOTTOM", resourceCulture);
            }
        }
        
        public static string SCN_DIGITAL_IMPRINTER_SETTING_TEXT_POSITION_CENTER {
            get {
                return ResourceManager.GetString("SCN_DIGITAL_IMPRINTER_SETTING_TEXT_POSITION_CENTER", resourceCulture);
            }
        }
        
        public static string SCN_DIGITAL_IMPRINTER_SETTING_TEXT_POSITION_CUSTOM {
            get {
                return ResourceManager.GetString("SCN_DIGITAL_IMPRINTER_SETTING_TEXT_POSITION_CUSTOM", resourceCulture);
            }
        }
        
        public static string SCN_DIGITAL_IMPRINTER_SETTING_TEXT_POSITION_OFFSET_X {
            get {
                return ResourceManager.GetString("SCN_DIGITAL_IMPRINTER_SETTING_TEXT_POSITION_OFFSET_X", resourceCulture);
            }
        }
        
        public static string SCN_DIGITAL_IMPRINTER_SETTING_TEXT_POSITION_OFFSET_Y {
            get {
                return ResourceManager.GetString("SCN_DIGITAL_IMPRINTER_SETTING_TEXT_POSITION_OFFSET_Y", resourceCulture);
            }
        }
        
        public static string SCN_DIGITAL_IMPRINTER_SETTING_TEXT_POSITION_UP {
            get {
                return ResourceManager.GetString("SCN_DIGITAL_IMPRINTER_SETTING_TEXT_POSITION_UP", resourceCulture);
            }
        }
        
        public static string SCN_DIGITAL_IMPRINTER_SETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_DIGITAL_IMPRINTER_SETTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_DISCARD_BLANK_RESULT_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_DISCARD_BLANK_RESULT_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_DISCARD_BLANK_RESULT_TITLE {
            get {
                return ResourceManager.GetString("SCN_DISCARD_BLANK_RESULT_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_LANGUAGE_SELECTION {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_LANGUAGE_SELECTION", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_A3 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A3", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_A4 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A4", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_A5 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A5", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_A6 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A6", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_AUTO {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_AUTO", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_B4 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_B4", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_B5 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_B5", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_B6 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_B6", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_BUISINESS_CARD {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_BUISINESS_CARD", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60_INCH", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_BUISINESS_CARD_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_BUISINESS_CARD_INCH", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_EXECUTIVE {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_EXECUTIVE", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_FOLIO {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_FOLIO", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_HAGAKI {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_HAGAKI", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_HALF_LETTER {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_HALF_LETTER", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_INDEX_CARD {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_INDEX_CARD", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_INDEX_CARD_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_INDEX_CARD_INCH", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_INDIA_LEGAL {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_INDIA_LEGAL", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_LEDGER {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LEDGER", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_LEGAL {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LEGAL", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_LETTER {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LETTER", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_LONG_PAPER_NARROW_WIDTH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LONG_PAPER_NARROW_WIDTH", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_LONG_PAPER_NORMAL_WIDTH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LONG_PAPER_NORMAL_WIDTH", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_MEXICO_LEGAL {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_MEXICO_LEGAL", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_PHOTO_2L {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_PHOTO_2L", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_PHOTO_2L_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_PHOTO_2L_INCH", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_PHOTO_L {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_PHOTO_L", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_PHOTO_L_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_PHOTO_L_INCH", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_POST_CARD {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_POST_CARD", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_POST_CARD_2 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_POST_CARD_2", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_POST_CARD_2_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_POST_CARD_2_INCH", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_POST_CARD_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_POST_CARD_INCH", resourceCulture);
            }
        }
        
        public static string SCN_DOUBLE_FEED_DETECTION {
            get {
                return ResourceManager.GetString("SCN_DOUBLE_FEED_DETECTION", resourceCulture);
            }
        }
        
        public static string SCN_DPI_TOO_LOW_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_DPI_TOO_LOW_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_DPI_TOO_LOW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_DPI_TOO_LOW_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_BLUE {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_BLUE", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_CHROMATIC {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CHROMATIC", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_CUSTOM {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_CUSTOM_OPTION {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM_OPTION", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_ADJUST_LEVEL {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_ADJUST_LEVEL", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_LEAVE_DEEP_COLOR {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_LEAVE_DEEP_COLOR", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_GREEN {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_GREEN", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_LABEL {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_LABEL", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_RED {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_RED", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_DUPLEX {
            get {
                return ResourceManager.GetString("SCN_DUPLEX", resourceCulture);
            }
        }
        
        public static string SCN_DUPLEX_LONG_EDGE {
            get {
                return ResourceManager.GetString("SCN_DUPLEX_LONG_EDGE", resourceCulture);
            }
        }
        
        public static string SCN_DUPLEX_OFF {
            get {
                return ResourceManager.GetString("SCN_DUPLEX_OFF", resourceCulture);
            }
        }
        
        public static string SCN_DUPLEX_SHORT_EDGE {
            get {
                return ResourceManager.GetString("SCN_DUPLEX_SHORT_EDGE", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_CUT {
            get {
                return ResourceManager.GetString("SCN_EDGE_CUT", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_CUT_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_EDGE_CUT_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_CUT_MESSAGE_FOR_FB_ONLY {
            get {
                return ResourceManager.GetString("SCN_EDGE_CUT_MESSAGE_FOR_FB_ONLY", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_CUT_SETTING_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_EDGE_CUT_SETTING_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_CUT_SETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_EDGE_CUT_SETTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_ENHANCEMENT {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_ENHANCEMENT_LEVEL {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT_LEVEL", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_ENHANCEMENT_LEVEL_LABEL {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT_LEVEL_LABEL", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_ENHANCEMENT_LEVEL_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT_LEVEL_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_ENHANCEMENT_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_BLACK {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_BLACK", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_EDGE_AREA {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_EDGE_AREA", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_FILL_COLOR {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_FILL_COLOR", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_DOWN {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_DOWN", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_LEFT {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_LEFT", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_MESSAGE_INCH {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_MESSAGE_INCH", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_RIGHT {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_RIGHT", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_SET_SAME_SETTING {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_SET_SAME_SETTING", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT_INCH {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT_INCH", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_UP {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UP", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_WHITE {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_WHITE", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_ERRORDIFFUSION_TONE {
            get {
                return ResourceManager.GetString("SCN_ERRORDIFFUSION_TONE", resourceCulture);
            }
        }
        
        public static string SCN_ERRORDIFFUSION_TONE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_ERRORDIFFUSION_TONE_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_FADED_TEXT_CORRECTION {
            get {
                return ResourceManager.GetString("SCN_FADED_TEXT_CORRECTION", resourceCulture);
            }
        }
        
        public static string SCN_FADED_TEXT_CORRECTION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_FADED_TEXT_CORRECTION_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_FEED_MODE_AUTO_DELAY {
            get {
                return ResourceManager.GetString("SCN_FEED_MODE_AUTO_DELAY", resourceCulture);
            }
        }
        
        public static string SCN_FEED_MODE_AUTO_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_FEED_MODE_AUTO_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_FEED_MODE_AUTO_TIMEOUT {
            get {
                return ResourceManager.GetString("SCN_FEED_MODE_AUTO_TIMEOUT", resourceCulture);
            }
        }
        
        public static string SCN_FEED_MODE_MANUAL {
            get {
                return ResourceManager.GetString("SCN_FEED_MODE_MANUAL", resourceCulture);
            }
        }
        
        public static string SCN_FILE_NAME {
            get {
                return ResourceManager.GetString("SCN_FILE_NAME", resourceCulture);
            }
        }
        
        public static string SCN_FILE_NAME_DISCARD {
            get {
                return ResourceManager.GetString("SCN_FILE_NAME_DISCARD", resourceCulture);
            }
        }
        
        public static string SCN_FILE_NAME_EXAMPLE {
            get {
                return ResourceManager.GetString("SCN_FILE_NAME_EXAMPLE", resourceCulture);
            }
        }
        
        public static string SCN_FILE_NAME_LENGTH_LIMIT_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_FILE_NAME_LENGTH_LIMIT_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_FILE_NAME_NOT_INHERITED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_FILE_NAME_NOT_INHERITED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_FILE_NAME_NOT_INHERITED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_FILE_NAME_NOT_INHERITED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_FILE_SIZE {
            get {
                return ResourceManager.GetString("SCN_FILE_SIZE", resourceCulture);
            }
        }
        
        public static string SCN_FILE_SIZE_LARGE {
            get {
                return ResourceManager.GetString("SCN_FILE_SIZE_LARGE", resourceCulture);
            }
        }
        
        public static string SCN_FILE_SIZE_SMALL {
            get {
                return ResourceManager.GetString("SCN_FILE_SIZE_SMALL", resourceCulture);
            }
        }
        
        public static string SCN_FILE_TYPE {
            get {
                return ResourceManager.GetString("SCN_FILE_TYPE", resourceCulture);
            }
        }
        
        public static string SCN_FONT_STYLE_BOLD {
            get {
                return ResourceManager.GetString("SCN_FONT_STYLE_BOLD", resourceCulture);
            }
        }
        
        public static string SCN_FONT_STYLE_UNDERLINE {
            get {
                return ResourceManager.GetString("SCN_FONT_STYLE_UNDERLINE", resourceCulture);
            }
        }
        
        public static string SCN_GAMMA {
            get {
                return ResourceManager.GetString("SCN_GAMMA", resourceCulture);
            }
        }
        
        public static string SCN_GUIDE_BUSPOWER_WARNINGMESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_BUSPOWER_WARNINGMESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_GUIDE_CARDSLOT_PLASTIC_CARD_MODE_MESSAGE_OFF {
            get {
                return ResourceManager.GetString("SCN_GUIDE_CARDSLOT_PLASTIC_CARD_MODE_MESSAGE_OFF", resourceCulture);
            }
        }
        
        public static string SCN_GUIDE_CARDSLOT_PLASTIC_CARD_MODE_MESSAGE_ON {
            get {
                return ResourceManager.GetString("SCN_GUIDE_CARDSLOT_PLASTIC_CARD_MODE_MESSAGE_ON", resourceCulture);
            }
        }
        
        public static string SCN_GUIDE_CARRIER_SHEET_MODE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_CARRIER_SHEET_MODE_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_GUIDE_INPUT_FILE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_INPUT_FILE_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_GUIDE_LEFT_ALIGN_CARRIER_SHEET_MODE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_LEFT_ALIGN_CARRIER_SHEET_MODE_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_GUIDE_LETTER_LEGAL_MIX_GUIDANCE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_LETTER_LEGAL_MIX_GUIDANCE", resourceCulture);
            }
        }
        
        public static string SCN_GUIDE_LETTER_LEGAL_MIX_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_LETTER_LEGAL_MIX_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_GUIDE_PLASTIC_CARD_MODE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_PLASTIC_CARD_MODE_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_GUIDE_UNUSABLE_CHARACTER_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_UNUSABLE_CHARACTER_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_HIGH_COMPRESSION_PDF {
            get {
                return ResourceManager.GetString("SCN_HIGH_COMPRESSION_PDF", resourceCulture);
            }
        }
        
        public static string SCN_HIGH_COMPRESSION_PDF_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_HIGH_COMPRESSION_PDF_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_HIGHLIGHT {
            get {
                return ResourceManager.GetString("SCN_HIGHLIGHT", resourceCulture);
            }
        }
        
        public static string SCN_IMAGE_PROCESSING_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_IMAGE_PROCESSING_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_INSERT_IMAGE_BEFORE_TOOLTIP {
            get {
                return ResourceManager.GetString("SCN_INSERT_IMAGE_BEFORE_TOOLTIP", resourceCulture);
            }
        }
        
        public static string SCN_JOB_CANCELED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_JOB_CANCELED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_JOB_CANCELED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_JOB_CANCELED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_LAUNCH_OTHER_APP_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_LAUNCH_OTHER_APP_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_LAUNCH_OTHER_APP_TITLE {
            get {
                return ResourceManager.GetString("SCN_LAUNCH_OTHER_APP_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_LETTER_LEGAL_MIX_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_LETTER_LEGAL_MIX_FUNCTION", resourceCulture);
            }
        }
        
        public static string SCN_LETTER_LEGAL_MIX_GUIDANCE {
            get {
                return ResourceManager.GetString("SCN_LETTER_LEGAL_MIX_GUIDANCE", resourceCulture);
            }
        }
        
        public static string SCN_LETTER_LEGAL_MIX_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_LETTER_LEGAL_MIX_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_LINE_DIRECTION_HORIZONTAL {
            get {
                return ResourceManager.GetString("SCN_LINE_DIRECTION_HORIZONTAL", resourceCulture);
            }
        }
        
        public static string SCN_LINE_DIRECTION_VERTICA_AND_HORIZONTAL {
            get {
                return ResourceManager.GetString("SCN_LINE_DIRECTION_VERTICA_AND_HORIZONTAL", resourceCulture);
            }
        }
        
        public static string SCN_LINE_DIRECTION_VERTICAL {
            get {
                return ResourceManager.GetString("SCN_LINE_DIRECTION_VERTICAL", resourceCulture);
            }
        }
        
        public static string SCN_LOW_SPEED_LEVEL {
            get {
                return ResourceManager.GetString("SCN_LOW_SPEED_LEVEL", resourceCulture);
            }
        }
        
        public static string SCN_LOW_SPEED_LEVEL_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_LOW_SPEED_LEVEL_FUNCTION", resourceCulture);
            }
        }
        
        public static string SCN_LOW_SPEED_LEVEL_HIGH {
            get {
                return ResourceManager.GetString("SCN_LOW_SPEED_LEVEL_HIGH", resourceCulture);
            }
        }
        
        public static string SCN_LOW_SPEED_LEVEL_LOW {
            get {
                return ResourceManager.GetString("SCN_LOW_SPEED_LEVEL_LOW", resourceCulture);
            }
        }
        
        public static string SCN_LOW_SPEED_LEVEL_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_LOW_SPEED_LEVEL_WINDOWTITLE", resourceCulture);
            }
        }
    }
}
