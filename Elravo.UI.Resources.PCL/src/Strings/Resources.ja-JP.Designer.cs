namespace Elravo.UI.Resources.PCL.Strings {
    using System;
    using System.Reflection;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型付けされたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder というクラスを
    // ResGen または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources_ja_JP {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources_ja_JP() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.Equals(null, resourceMan)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elravo.UI.Resources.PCL.Strings.Resources.ja-JP", typeof(Resources_ja_JP).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   ResourceManager.GetString() メソッドを使用して、すべてのリソース検索に対して、現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string APP_APPLICATION_NAME {
            get {
                return ResourceManager.GetString("APP_APPLICATION_NAME", resourceCulture);
            }
        }
        
        public static string APP_OK_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OK_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_CANCEL_FUNCTION {
            get {
                return ResourceManager.GetString("APP_CANCEL_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_REVERT_TO_DEFAULT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_REVERT_TO_DEFAULT_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_RETURN_TO_HOME_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_RETURN_TO_HOME_TOOLTIP", resourceCulture);
            }
        }
        
        public static string APP_HELP_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_HELP_TOOLTIP", resourceCulture);
            }
        }
        
        public static string APP_MOVE_TO_HIGH_HIERARCHY_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_MOVE_TO_HIGH_HIERARCHY_TOOLTIP", resourceCulture);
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
        
        public static string APP_NEXT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_NEXT_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_SAVE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SAVE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_YES_FUNCTION {
            get {
                return ResourceManager.GetString("APP_YES_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_NO_FUNCTION {
            get {
                return ResourceManager.GetString("APP_NO_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_DESTRUCTION_FUNCTION {
            get {
                return ResourceManager.GetString("APP_DESTRUCTION_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_CLOSE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_CLOSE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_EDIT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_EDIT_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_DELETE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_DELETE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_RELEASE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_RELEASE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_START_FUNCTION {
            get {
                return ResourceManager.GetString("APP_START_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_CREATE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_CREATE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_NOT_SHOW_NEXTTIME_MESSAGE {
            get {
                return ResourceManager.GetString("APP_NOT_SHOW_NEXTTIME_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_DESELECT_ALL_FUNCTION {
            get {
                return ResourceManager.GetString("APP_DESELECT_ALL_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_SELECT_ALL_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SELECT_ALL_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_DESELECT_ALL_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_DESELECT_ALL_TOOLTIP", resourceCulture);
            }
        }
        
        public static string APP_SELECT_ALL_TOOPTIP {
            get {
                return ResourceManager.GetString("APP_SELECT_ALL_TOOPTIP", resourceCulture);
            }
        }
        
        public static string APP_CANCELING_MESSAGE {
            get {
                return ResourceManager.GetString("APP_CANCELING_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_OPEN_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OPEN_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SETTING_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_SETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_SETTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string APP_SETTING_OPEN_DIALOG_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SETTING_OPEN_DIALOG_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_ALLSETTING_FUNCTION {
            get {
                return ResourceManager.GetString("APP_ALLSETTING_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_ALLSETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_ALLSETTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string APP_HIGH_FUNCTION {
            get {
                return ResourceManager.GetString("APP_HIGH_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_LOW_FUNCTION {
            get {
                return ResourceManager.GetString("APP_LOW_FUNCTION", resourceCulture);
            }
        }
        
        public static string PRT_COPY {
            get {
                return ResourceManager.GetString("PRT_COPY", resourceCulture);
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
        
        public static string PRT_MEDIA_TYPE_PLAIN {
            get {
                return ResourceManager.GetString("PRT_MEDIA_TYPE_PLAIN", resourceCulture);
            }
        }
        
        public static string PRT_MEDIA_TYPE_INKJET {
            get {
                return ResourceManager.GetString("PRT_MEDIA_TYPE_INKJET", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE", resourceCulture);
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
        
        public static string PRT_PAPER_SIZE_LETTER {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_LETTER", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_A4 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_A4", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_LEGAL {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_LEGAL", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_A3 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_A3", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_LEDGER {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_LEDGER", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_B4 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_B4", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_SIZE_HAGAKI {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_HAGAKI", resourceCulture);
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
        
        public static string PRT_PAPER_SIZE_B5 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_B5", resourceCulture);
            }
        }
        
        public static string PRT_BORDERLESS_PRINT {
            get {
                return ResourceManager.GetString("PRT_BORDERLESS_PRINT", resourceCulture);
            }
        }
        
        public static string PRT_BORDERLESS_PRINT_ON {
            get {
                return ResourceManager.GetString("PRT_BORDERLESS_PRINT_ON", resourceCulture);
            }
        }
        
        public static string PRT_BORDERLESS_PRINT_OFF {
            get {
                return ResourceManager.GetString("PRT_BORDERLESS_PRINT_OFF", resourceCulture);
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
        
        public static string PRT_QUALITY {
            get {
                return ResourceManager.GetString("PRT_QUALITY", resourceCulture);
            }
        }
        
        public static string PRT_QUALITY_PHOTO {
            get {
                return ResourceManager.GetString("PRT_QUALITY_PHOTO", resourceCulture);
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
        
        public static string PRT_QUALITY_FAST {
            get {
                return ResourceManager.GetString("PRT_QUALITY_FAST", resourceCulture);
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
        
        public static string PRT_DUPLEX {
            get {
                return ResourceManager.GetString("PRT_DUPLEX", resourceCulture);
            }
        }
        
        public static string PRT_DUPLEX_OFF {
            get {
                return ResourceManager.GetString("PRT_DUPLEX_OFF", resourceCulture);
            }
        }
        
        public static string PRT_DUPLEX_LONG_EDGE {
            get {
                return ResourceManager.GetString("PRT_DUPLEX_LONG_EDGE", resourceCulture);
            }
        }
        
        public static string PRT_DUPLEX_SHORT_EDGE {
            get {
                return ResourceManager.GetString("PRT_DUPLEX_SHORT_EDGE", resourceCulture);
            }
        }
        
        public static string SCN_RESOLUTION {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION", resourceCulture);
            }
        }
        
        public static string SCN_RESOLUTION_100x100 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_100x100", resourceCulture);
            }
        }
        
        public static string SCN_RESOLUTION_150x150 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_150x150", resourceCulture);
            }
        }
        
        public static string SCN_RESOLUTION_200x200 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_200x200", resourceCulture);
            }
        }
        
        public static string SCN_RESOLUTION_300x300 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_300x300", resourceCulture);
            }
        }
        
        public static string SCN_RESOLUTION_400x400 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_400x400", resourceCulture);
            }
        }
        
        public static string SCN_RESOLUTION_600x600 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_600x600", resourceCulture);
            }
        }
        
        public static string SCN_RESOLUTION_1200x1200 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_1200x1200", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_AUTO {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_AUTO", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_A4 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A4", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_B5 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_B5", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_LETTER {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LETTER", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_POST_CARD {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_POST_CARD", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_POST_CARD_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_POST_CARD_INCH", resourceCulture);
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
        
        public static string SCN_DOCUMENT_SIZE_BUISINESS_CARD {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_BUISINESS_CARD", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_BUISINESS_CARD_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_BUISINESS_CARD_INCH", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_HAGAKI {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_HAGAKI", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_LEGAL {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LEGAL", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_A3 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A3", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_B4 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_B4", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_LEDGER {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LEDGER", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_A5 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A5", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_B6 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_B6", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_A6 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A6", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_EXECUTIVE {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_EXECUTIVE", resourceCulture);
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
        
        public static string SCN_DOCUMENT_SIZE_FOLIO {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_FOLIO", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_MEXICO_LEGAL {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_MEXICO_LEGAL", resourceCulture);
            }
        }
        
        public static string SCN_DOCUMENT_SIZE_INDIA_LEGAL {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_INDIA_LEGAL", resourceCulture);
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
        
        public static string SCN_COLOR_SETTING {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING", resourceCulture);
            }
        }
        
        public static string SCN_COLOR_SETTING_AUTO {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING_AUTO", resourceCulture);
            }
        }
        
        public static string SCN_COLOR_SETTING_BLACK_WHITE {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING_BLACK_WHITE", resourceCulture);
            }
        }
        
        public static string SCN_COLOR_SETTING_GRAY {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING_GRAY", resourceCulture);
            }
        }
        
        public static string SCN_COLOR_SETTING_TRUE_GRAY {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING_TRUE_GRAY", resourceCulture);
            }
        }
        
        public static string SCN_COLOR_SETTING_COLOR {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING_COLOR", resourceCulture);
            }
        }
        
        public static string SCN_DUPLEX {
            get {
                return ResourceManager.GetString("SCN_DUPLEX", resourceCulture);
            }
        }
        
        public static string SCN_DUPLEX_OFF {
            get {
                return ResourceManager.GetString("SCN_DUPLEX_OFF", resourceCulture);
            }
        }
        
        public static string SCN_DUPLEX_LONG_EDGE {
            get {
                return ResourceManager.GetString("SCN_DUPLEX_LONG_EDGE", resourceCulture);
            }
        }
        
        public static string SCN_DUPLEX_SHORT_EDGE {
            get {
                return ResourceManager.GetString("SCN_DUPLEX_SHORT_EDGE", resourceCulture);
            }
        }
        
        public static string SCN_BRIGHTNESS {
            get {
                return ResourceManager.GetString("SCN_BRIGHTNESS", resourceCulture);
            }
        }
        
        public static string SCN_CONTRAST {
            get {
                return ResourceManager.GetString("SCN_CONTRAST", resourceCulture);
            }
        }
        
        public static string APP_EULA_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_EULA_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLYCY_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLYCY_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLYCY {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLYCY", resourceCulture);
            }
        }
        
        public static string APP_EULA_AGREE {
            get {
                return ResourceManager.GetString("APP_EULA_AGREE", resourceCulture);
            }
        }
        
        public static string APP_APPLICATION_IMPROVEMENT_AGREE {
            get {
                return ResourceManager.GetString("APP_APPLICATION_IMPROVEMENT_AGREE", resourceCulture);
            }
        }
        
        public static string APP_EULA_BODY {
            get {
                return ResourceManager.GetString("APP_EULA_BODY", resourceCulture);
            }
        }
        
        public static string APP_PRIVACYPOLICY_BODY {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY", resourceCulture);
            }
        }
        
        public static string APP_SOFTWARE_UPDATE_TITLE {
            get {
                return ResourceManager.GetString("APP_SOFTWARE_UPDATE_TITLE", resourceCulture);
            }
        }
        
        public static string APP_NEW_VERSION_AVAIABLE_GUIDANCE_MESSAGE {
            get {
                return ResourceManager.GetString("APP_NEW_VERSION_AVAIABLE_GUIDANCE_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_NOW_DOWNLOAD_FUNCTION {
            get {
                return ResourceManager.GetString("APP_NOW_DOWNLOAD_FUNCTION", resourceCulture);
            }
        }
        
        public static string PRT_START_PRINT_PROCESS_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_START_PRINT_PROCESS_FUNCTION", resourceCulture);
            }
        }
        
        public static string SCN_START_SCAN_PROCESS_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_START_SCAN_PROCESS_FUNCTION", resourceCulture);
            }
        }
        
        public static string DEV_SELECT_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_CREATE_WORKFLOW_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_CREATE_WORKFLOW_FUNCTION", resourceCulture);
            }
        }
        
        public static string DEV_INTERFACE_USB {
            get {
                return ResourceManager.GetString("DEV_INTERFACE_USB", resourceCulture);
            }
        }
        
        public static string PRT_START_PRINT_PROCESS_TOOLTIP {
            get {
                return ResourceManager.GetString("PRT_START_PRINT_PROCESS_TOOLTIP", resourceCulture);
            }
        }
        
        public static string SCN_START_SCAN_PROCESS_TOOLTIP {
            get {
                return ResourceManager.GetString("SCN_START_SCAN_PROCESS_TOOLTIP", resourceCulture);
            }
        }
        
        public static string DEV_SELECTED_DEVICE {
            get {
                return ResourceManager.GetString("DEV_SELECTED_DEVICE", resourceCulture);
            }
        }
        
        public static string INF_INFORMATION_TOOLTIP {
            get {
                return ResourceManager.GetString("INF_INFORMATION_TOOLTIP", resourceCulture);
            }
        }
        
        public static string DEV_INK_VOLUME {
            get {
                return ResourceManager.GetString("DEV_INK_VOLUME", resourceCulture);
            }
        }
        
        public static string DEV_TONER_VOLUME {
            get {
                return ResourceManager.GetString("DEV_TONER_VOLUME", resourceCulture);
            }
        }
        
        public static string DEV_ACCESS_ONLINE_HELP_TOOLTIP {
            get {
                return ResourceManager.GetString("DEV_ACCESS_ONLINE_HELP_TOOLTIP", resourceCulture);
            }
        }
        
        public static string DEV_NOT_SELECTED {
            get {
                return ResourceManager.GetString("DEV_NOT_SELECTED", resourceCulture);
            }
        }
        
        public static string SCN_SET_KEY_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SET_KEY_SETTING_FUNCTION", resourceCulture);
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
        
        public static string DEV_STATUS_OFFLINE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_STATUS_OFFLINE_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_INK_CARTRIDGE_MODEL {
            get {
                return ResourceManager.GetString("DEV_INK_CARTRIDGE_MODEL", resourceCulture);
            }
        }
        
        public static string DEV_TONER_CARTRIDGE_MODEL {
            get {
                return ResourceManager.GetString("DEV_TONER_CARTRIDGE_MODEL", resourceCulture);
            }
        }
        
        public static string DEV_BUY_CARTRIDGE_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_BUY_CARTRIDGE_FUNCTION", resourceCulture);
            }
        }
        
        public static string DEV_SEARCHING_DEVICE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SEARCHING_DEVICE_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_SELECT_DEVICE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string DEV_SELECT_DEVICE_NETWORK_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_NETWORK_FUNCTION", resourceCulture);
            }
        }
        
        public static string DEV_SELECT_DEVICE_USB_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_USB_FUNCTION", resourceCulture);
            }
        }
        
        public static string DEV_SELECT_DEVICE_SELECTED {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_SELECTED", resourceCulture);
            }
        }
        
        public static string DEV_UPDATE_DEVICE_INFO_TOOLTIP {
            get {
                return ResourceManager.GetString("DEV_UPDATE_DEVICE_INFO_TOOLTIP", resourceCulture);
            }
        }
        
        public static string DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_USB_DEVICE_NOT_FOUND_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_USB_DEVICE_NOT_FOUND_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string DEV_USB_DEVICE_NOT_FOUND_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_USB_DEVICE_NOT_FOUND_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_SELECT_DEVICE_NOTSUPPORTED {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_NOTSUPPORTED", resourceCulture);
            }
        }
        
        public static string DEV_SETTING_DEVICE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETTING_DEVICE_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_INITIALIZING_MESSAGE {
            get {
                return ResourceManager.GetString("APP_INITIALIZING_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_SETUP_DEVICE_CONFIRMATION_TITLE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_CONFIRMATION_TITLE", resourceCulture);
            }
        }
        
        public static string DEV_SETUP_DEVICE_CONFIRMATION_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_CONFIRMATION_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_DEVICE_SELECTED_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_DEVICE_SELECTED_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_DEVICE_CAPABILITY_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_DEVICE_CAPABILITY_MESSAGE", resourceCulture);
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
        
        public static string DEV_SETUP_DEVICE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_DEVICE_NOT_SELECTED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_DEVICE_NOT_SELECTED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string DEV_DEVICE_NOT_SELECTED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_DEVICE_NOT_SELECTED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_SELECT_DEVICE_LATER_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_LATER_FUNCTION", resourceCulture);
            }
        }
        
        public static string DEV_SELECT_DEVICE_NOW_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_NOW_FUNCTION", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_SETTING_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_TITLE", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_SETTING_DIALOG_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_SETTING_DIALOG_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_SETTING_FUNCTION", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_SETTING_DIALOG_SELECTION_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_SELECTION_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_SETTING_DIALOG_IMAGE_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_IMAGE_FUNCTION", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_SETTING_DIALOG_OCR_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_OCR_FUNCTION", resourceCulture);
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
        
        public static string DEV_SCAN_KEY_DETAIL_SETTING_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_DETAIL_SETTING_DIALOG_TITLE", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_SETTING_DIALOG_FOLDERSELECT_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_FOLDERSELECT_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_SETTING_DIALOG_FOLDER_NOT_SELECTED_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_FOLDER_NOT_SELECTED_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_TITLE", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_USB_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_USB_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_SELECT_PRINT_SOURCE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_SELECT_PRINT_SOURCE_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string PRT_GUIDE_SOURCE_SELECTION_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GUIDE_SOURCE_SELECTION_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_PHOTO_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_PRINT_PHOTO_FUNCTION", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_DOCUMENT_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_PRINT_DOCUMENT_FUNCTION", resourceCulture);
            }
        }
        
        public static string PRT_PHOTO_PRINT_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_PHOTO_PRINT_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string PRT_DOCUMENT_PRINT_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_PRINT_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_PREVIEW_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_PRINT_PREVIEW_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string PRT_SHORTCUT_LOCALDISK {
            get {
                return ResourceManager.GetString("PRT_SHORTCUT_LOCALDISK", resourceCulture);
            }
        }
        
        public static string PRT_SHORTCUT_OPTICALDISK {
            get {
                return ResourceManager.GetString("PRT_SHORTCUT_OPTICALDISK", resourceCulture);
            }
        }
        
        public static string PRT_SHORTCUT_REMOVABLEDISK {
            get {
                return ResourceManager.GetString("PRT_SHORTCUT_REMOVABLEDISK", resourceCulture);
            }
        }
        
        public static string PRT_SHORTCUT_NETWORKDRIVE {
            get {
                return ResourceManager.GetString("PRT_SHORTCUT_NETWORKDRIVE", resourceCulture);
            }
        }
        
        public static string PRT_SELECT_FILE_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_SELECT_FILE_FUNCTION", resourceCulture);
            }
        }
        
        public static string PRT_SELECT_FILE_TITLE {
            get {
                return ResourceManager.GetString("PRT_SELECT_FILE_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_FILE_PHOTO {
            get {
                return ResourceManager.GetString("PRT_PRINT_FILE_PHOTO", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_FILE_DOCUMENT {
            get {
                return ResourceManager.GetString("PRT_PRINT_FILE_DOCUMENT", resourceCulture);
            }
        }
        
        public static string PRT_NO_PRINTABLE_PHOTO_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_NO_PRINTABLE_PHOTO_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_NO_PRINTABLE_DOCUMENT_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_NO_PRINTABLE_DOCUMENT_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_SELECTED_PHOTO {
            get {
                return ResourceManager.GetString("PRT_SELECTED_PHOTO", resourceCulture);
            }
        }
        
        public static string PRT_GUIDE_PHOHO_SELECTION_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GUIDE_PHOHO_SELECTION_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_PREVIEW_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_PRINT_PREVIEW_FUNCTION", resourceCulture);
            }
        }
        
        public static string PRT_DESELECT_TOOLTIP {
            get {
                return ResourceManager.GetString("PRT_DESELECT_TOOLTIP", resourceCulture);
            }
        }
        
        public static string PRT_DESELECT_ALL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_DESELECT_ALL_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_DESELECT_ALL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_DESELECT_ALL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_GUIDE_DOCUMENT_SELECTION_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GUIDE_DOCUMENT_SELECTION_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_SELECTED_PAGE {
            get {
                return ResourceManager.GetString("PRT_SELECTED_PAGE", resourceCulture);
            }
        }
        
        public static string PRT_DOCUMENT_PROCESSING_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_PROCESSING_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_CREATE_PRINT_PREVIEW_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_CREATE_PRINT_PREVIEW_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_INCREMENT_TOOLTIP {
            get {
                return ResourceManager.GetString("PRT_INCREMENT_TOOLTIP", resourceCulture);
            }
        }
        
        public static string PRT_DECREMENT_TOOLTIP {
            get {
                return ResourceManager.GetString("PRT_DECREMENT_TOOLTIP", resourceCulture);
            }
        }
        
        public static string PRT_TOTAL_PRINT_PAGE {
            get {
                return ResourceManager.GetString("PRT_TOTAL_PRINT_PAGE", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_SETTING {
            get {
                return ResourceManager.GetString("PRT_PRINT_SETTING", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_PRINT_FUNCTION", resourceCulture);
            }
        }
        
        public static string PRT_PRINTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_PRINTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string PRT_PRINTING_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_PRINTING_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_PREPARE_PRINT_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_PREPARE_PRINT_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_SEND_DATA_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_SEND_DATA_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_SCAN_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_SCAN_GUIDE_PAPER_SET_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_GUIDE_PAPER_SET_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_SCAN_SETTING {
            get {
                return ResourceManager.GetString("SCN_SCAN_SETTING", resourceCulture);
            }
        }
        
        public static string SCN_SCAN_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SCAN_FUNCTION", resourceCulture);
            }
        }
        
        public static string SCN_CATEGOLY_BASIC_SETTING {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_BASIC_SETTING", resourceCulture);
            }
        }
        
        public static string SCN_CATEGOLY_DOCUMENT_CORRECTION {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_DOCUMENT_CORRECTION", resourceCulture);
            }
        }
        
        public static string SCN_CATEGOLY_IMAGE_CORRECTION {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_IMAGE_CORRECTION", resourceCulture);
            }
        }
        
        public static string SCN_CATEGOLY_TEXT_CORRECTION {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_TEXT_CORRECTION", resourceCulture);
            }
        }
        
        public static string SCN_CATEGOLY_FEED_CONTROL {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_FEED_CONTROL", resourceCulture);
            }
        }
        
        public static string SCN_COLORTONE {
            get {
                return ResourceManager.GetString("SCN_COLORTONE", resourceCulture);
            }
        }
        
        public static string SCN_SHADOW {
            get {
                return ResourceManager.GetString("SCN_SHADOW", resourceCulture);
            }
        }
        
        public static string SCN_HIGHLIGHT {
            get {
                return ResourceManager.GetString("SCN_HIGHLIGHT", resourceCulture);
            }
        }
        
        public static string SCN_GAMMA {
            get {
                return ResourceManager.GetString("SCN_GAMMA", resourceCulture);
            }
        }
        
        public static string SCN_COLORTONE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_COLORTONE_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_COLORTONE_AUTO {
            get {
                return ResourceManager.GetString("SCN_COLORTONE_AUTO", resourceCulture);
            }
        }
        
        public static string SCN_COLORTONE_CUSTOM {
            get {
                return ResourceManager.GetString("SCN_COLORTONE_CUSTOM", resourceCulture);
            }
        }
        
        public static string SCN_AUTO_DISCARD_BLANK {
            get {
                return ResourceManager.GetString("SCN_AUTO_DISCARD_BLANK", resourceCulture);
            }
        }
        
        public static string SCN_AUTO_DISCARD_BLANK_LEVEL_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_AUTO_DISCARD_BLANK_LEVEL_FUNCTION", resourceCulture);
            }
        }
        
        public static string SCN_AUTO_DISCARD_BLANK_LEVEL_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_AUTO_DISCARD_BLANK_LEVEL_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_AUTO_DISCARD_BLANK_LEVEL {
            get {
                return ResourceManager.GetString("SCN_AUTO_DISCARD_BLANK_LEVEL", resourceCulture);
            }
        }
        
        public static string SCN_AUTO_DESKEW {
            get {
                return ResourceManager.GetString("SCN_AUTO_DESKEW", resourceCulture);
            }
        }
        
        public static string SCN_DETECT_PAGE_END {
            get {
                return ResourceManager.GetString("SCN_DETECT_PAGE_END", resourceCulture);
            }
        }
        
        public static string SCN_DETECT_PAGE_END_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_DETECT_PAGE_END_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_BLEED_THROUGH_REMOVAL {
            get {
                return ResourceManager.GetString("SCN_BLEED_THROUGH_REMOVAL", resourceCulture);
            }
        }
        
        public static string SCN_BLEED_THROUGH_REMOVAL_LEVEL {
            get {
                return ResourceManager.GetString("SCN_BLEED_THROUGH_REMOVAL_LEVEL", resourceCulture);
            }
        }
        
        public static string SCN_BLEED_THROUGH_REMOVAL_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_BLEED_THROUGH_REMOVAL_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_BACK_GROUND_REMOVAL {
            get {
                return ResourceManager.GetString("SCN_BACK_GROUND_REMOVAL", resourceCulture);
            }
        }
        
        public static string SCN_BACK_GROUND_REMOVAL_LEVEL {
            get {
                return ResourceManager.GetString("SCN_BACK_GROUND_REMOVAL_LEVEL", resourceCulture);
            }
        }
        
        public static string SCN_BACK_GROUND_REMOVAL_LEVEL_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_BACK_GROUND_REMOVAL_LEVEL_FUNCTION", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_FILL_COLOR {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_FILL_COLOR", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_EDGE_AREA {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_EDGE_AREA", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_BLACK {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_BLACK", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_WHITE {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_WHITE", resourceCulture);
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
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_UP {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UP", resourceCulture);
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
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_RIGHT {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_RIGHT", resourceCulture);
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
        
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_SET_SAME_SETTING {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_SET_SAME_SETTING", resourceCulture);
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
        
        public static string SCN_DROP_COLOR_SELECT_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_LABEL {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_LABEL", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_CHROMATIC {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CHROMATIC", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_RED {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_RED", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_GREEN {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_GREEN", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_BLUE {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_BLUE", resourceCulture);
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
        
        public static string SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_LEAVE_DEEP_COLOR {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_LEAVE_DEEP_COLOR", resourceCulture);
            }
        }
        
        public static string SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_ADJUST_LEVEL {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_ADJUST_LEVEL", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_ENHANCEMENT {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_ENHANCEMENT_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_ENHANCEMENT_LEVEL {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT_LEVEL", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_ENHANCEMENT_LEVEL_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT_LEVEL_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_EDGE_ENHANCEMENT_LEVEL_LABEL {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT_LEVEL_LABEL", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_CORRECTION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_TEXT_CORRECTION_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_BOLDFACE {
            get {
                return ResourceManager.GetString("SCN_TEXT_BOLDFACE", resourceCulture);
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
        
        public static string SCN_TEXT_ENHANCEMENT_LEVEL_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_TEXT_ENHANCEMENT_LEVEL_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_TEXT_ENHANCEMENT_LEVEL_LABEL {
            get {
                return ResourceManager.GetString("SCN_TEXT_ENHANCEMENT_LEVEL_LABEL", resourceCulture);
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
        
        public static string SCN_DOUBLE_FEED_DETECTION {
            get {
                return ResourceManager.GetString("SCN_DOUBLE_FEED_DETECTION", resourceCulture);
            }
        }
        
        public static string SCN_CATEGOLY_VALIDATION_TOOLTIP {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_VALIDATION_TOOLTIP", resourceCulture);
            }
        }
        
        public static string SCN_SETTING_VALIDATION_TOOLTIP {
            get {
                return ResourceManager.GetString("SCN_SETTING_VALIDATION_TOOLTIP", resourceCulture);
            }
        }
        
        public static string SCN_SETTING_VALIDATION_TITLE {
            get {
                return ResourceManager.GetString("SCN_SETTING_VALIDATION_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_SETTING_VALIDATION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SETTING_VALIDATION_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_SETTING_VALIDATION_QUESTION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SETTING_VALIDATION_QUESTION_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_SCANNING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_SCANNING_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_SCANNING_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCANNING_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_PAGE_NUMBER_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PAGE_NUMBER_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_PAGE_NUMBER_WITH_TOTAL_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PAGE_NUMBER_WITH_TOTAL_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_SCAN_PREVIEW_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_PREVIEW_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_SCAN_ACTION {
            get {
                return ResourceManager.GetString("SCN_SCAN_ACTION", resourceCulture);
            }
        }
        
        public static string SCN_SAVE_TO_PC_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SAVE_TO_PC_FUNCTION", resourceCulture);
            }
        }
        
        public static string SCN_OPEN_IN_APPLICATION_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_OPEN_IN_APPLICATION_FUNCTION", resourceCulture);
            }
        }
        
        public static string SCN_ADD_SCAN_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_ADD_SCAN_FUNCTION", resourceCulture);
            }
        }
        
        public static string SCN_SELECTED_IMAGE {
            get {
                return ResourceManager.GetString("SCN_SELECTED_IMAGE", resourceCulture);
            }
        }
        
        public static string SCN_RESULT_ALL_SELECT {
            get {
                return ResourceManager.GetString("SCN_RESULT_ALL_SELECT", resourceCulture);
            }
        }
        
        public static string SCN_RESULT_ALL_UNSELECT {
            get {
                return ResourceManager.GetString("SCN_RESULT_ALL_UNSELECT", resourceCulture);
            }
        }
        
        public static string SCN_RESULT_SELECT_TOOLTIP {
            get {
                return ResourceManager.GetString("SCN_RESULT_SELECT_TOOLTIP", resourceCulture);
            }
        }
        
        public static string SCN_RESULT_UNSELECT_TOOLTIP {
            get {
                return ResourceManager.GetString("SCN_RESULT_UNSELECT_TOOLTIP", resourceCulture);
            }
        }
        
        public static string SCN_ROTATE_RIGHT {
            get {
                return ResourceManager.GetString("SCN_ROTATE_RIGHT", resourceCulture);
            }
        }
        
        public static string SCN_ROTATE_LEFT {
            get {
                return ResourceManager.GetString("SCN_ROTATE_LEFT", resourceCulture);
            }
        }
        
        public static string SCN_SAVE_TO_PC_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_SAVE_TO_PC_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_FILE_NAME {
            get {
                return ResourceManager.GetString("SCN_FILE_NAME", resourceCulture);
            }
        }
        
        public static string SCN_GUIDE_INPUT_FILE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_INPUT_FILE_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_GUIDE_UNUSABLE_CHARACTER_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_UNUSABLE_CHARACTER_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_FILE_TYPE {
            get {
                return ResourceManager.GetString("SCN_FILE_TYPE", resourceCulture);
            }
        }
        
        public static string SCN_FILE_NAME_EXAMPLE {
            get {
                return ResourceManager.GetString("SCN_FILE_NAME_EXAMPLE", resourceCulture);
            }
        }
        
        public static string SCN_MULTIPLE_FILENAME_FOR_NORMAL_SCAN_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_MULTIPLE_FILENAME_FOR_NORMAL_SCAN_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_MULTIPLE_FILENAME_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_MULTIPLE_FILENAME_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_SINGLE_FILENAME_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SINGLE_FILENAME_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_SAVE_PLACE {
            get {
                return ResourceManager.GetString("SCN_SAVE_PLACE", resourceCulture);
            }
        }
        
        public static string SCN_BROWSE_FOLDER_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_BROWSE_FOLDER_FUNCTION", resourceCulture);
            }
        }
        
        public static string SCN_FILE_SIZE {
            get {
                return ResourceManager.GetString("SCN_FILE_SIZE", resourceCulture);
            }
        }
        
        public static string SCN_FILE_SIZE_SMALL {
            get {
                return ResourceManager.GetString("SCN_FILE_SIZE_SMALL", resourceCulture);
            }
        }
        
        public static string SCN_FILE_SIZE_LARGE {
            get {
                return ResourceManager.GetString("SCN_FILE_SIZE_LARGE", resourceCulture);
            }
        }
        
        public static string SCN_QUALITY_LOW {
            get {
                return ResourceManager.GetString("SCN_QUALITY_LOW", resourceCulture);
            }
        }
        
        public static string SCN_QUALITY_HIGH {
            get {
                return ResourceManager.GetString("SCN_QUALITY_HIGH", resourceCulture);
            }
        }
        
        public static string SCN_PAGE_SPLIT {
            get {
                return ResourceManager.GetString("SCN_PAGE_SPLIT", resourceCulture);
            }
        }
        
        public static string SCN_PAGE_SPLIT_SINGLE {
            get {
                return ResourceManager.GetString("SCN_PAGE_SPLIT_SINGLE", resourceCulture);
            }
        }
        
        public static string SCN_PAGE_SPLIT_MULTIPLE {
            get {
                return ResourceManager.GetString("SCN_PAGE_SPLIT_MULTIPLE", resourceCulture);
            }
        }
        
        public static string SCN_PAGE_SPLIT_CUSTOM {
            get {
                return ResourceManager.GetString("SCN_PAGE_SPLIT_CUSTOM", resourceCulture);
            }
        }
        
        public static string SCN_PAGE_SPLIT_PAGE_UNIT {
            get {
                return ResourceManager.GetString("SCN_PAGE_SPLIT_PAGE_UNIT", resourceCulture);
            }
        }
        
        public static string SCN_PASSWORD_IS_SET_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PASSWORD_IS_SET_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_OPEN_FOLDER {
            get {
                return ResourceManager.GetString("SCN_OPEN_FOLDER", resourceCulture);
            }
        }
        
        public static string SCN_SEARCHABLE_PDF {
            get {
                return ResourceManager.GetString("SCN_SEARCHABLE_PDF", resourceCulture);
            }
        }
        
        public static string SCN_SEARCHABLE_PDF_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SEARCHABLE_PDF_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE", resourceCulture);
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
        
        public static string SCN_PASSWORD_PDF {
            get {
                return ResourceManager.GetString("SCN_PASSWORD_PDF", resourceCulture);
            }
        }
        
        public static string SCN_PASSWORD_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_PASSWORD_FUNCTION", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_JPN {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_JPN", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_ENG {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_ENG", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_FRE {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_FRE", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_GER {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_GER", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_ITA {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_ITA", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_SPA {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_SPA", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_POR {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_POR", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_DUT {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_DUT", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_NOR {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_NOR", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_SWE {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_SWE", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_DAN {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_DAN", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_CHN {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_CHN", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_RUS {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_RUS", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_CZE {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_CZE", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_HUN {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_HUN", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_POL {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_POL", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_FIN {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_FIN", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_CHT {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_CHT", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_BUL {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_BUL", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_ROM {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_ROM", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_SVK {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_SVK", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_KOR {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_KOR", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_TRK {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_TRK", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_IND {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_IND", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_THA {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_THA", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_PTB {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_PTB", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_UKR {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_UKR", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_SLV {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_SLV", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_SRL {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_SRL", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_HRV {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_HRV", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_ARU {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_ARU", resourceCulture);
            }
        }
        
        public static string SCN_OCR_LANGUAGE_VIT {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_VIT", resourceCulture);
            }
        }
        
        public static string SCN_PASSWORD_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_PASSWORD_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_PASSWORD {
            get {
                return ResourceManager.GetString("SCN_PASSWORD", resourceCulture);
            }
        }
        
        public static string SCN_CONFIRM_PASSWORD {
            get {
                return ResourceManager.GetString("SCN_CONFIRM_PASSWORD", resourceCulture);
            }
        }
        
        public static string SCN_COMPRESS_IMAGE {
            get {
                return ResourceManager.GetString("SCN_COMPRESS_IMAGE", resourceCulture);
            }
        }
        
        public static string SCN_OPEN_IN_APPLICATION_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_OPEN_IN_APPLICATION_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_APPLICATION_NAME {
            get {
                return ResourceManager.GetString("SCN_APPLICATION_NAME", resourceCulture);
            }
        }
        
        public static string SCN_NO_APPLICATION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_NO_APPLICATION_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_OPEN_IN_OTHER_APPLICATION_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_OPEN_IN_OTHER_APPLICATION_FUNCTION", resourceCulture);
            }
        }
        
        public static string SCN_ATTACH_TO_EMAIL_AND_SEND {
            get {
                return ResourceManager.GetString("SCN_ATTACH_TO_EMAIL_AND_SEND", resourceCulture);
            }
        }
        
        public static string SCN_IMAGE_PROCESSING_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_IMAGE_PROCESSING_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_SAVE_TO_PC_SAVING_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SAVE_TO_PC_SAVING_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_ADD_SCAN_WINDOWTITLE {
            get {
                return ResourceManager.GetString("SCN_ADD_SCAN_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string SCN_ADD_SCAN_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_ADD_SCAN_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_USER_NOT_SAVED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_USER_NOT_SAVED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_USER_NOT_SAVED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_USER_NOT_SAVED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_PUSH_SCAN_NOTIFY_WAITING_TITLE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_WAITING_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_PUSH_SCAN_NOTIFY_WAITING_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_WAITING_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_PUSH_SCAN_NOTIFY_START_TITLE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_START_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_PUSH_SCAN_NOTIFY_START_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_START_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_PUSH_SCAN_NOTIFY_INPROGRESS_TITLE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_INPROGRESS_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_PUSH_SCAN_NOTIFY_COMPLETE_TITLE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_COMPLETE_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_PUSH_SCAN_NOTIFY_COMPLETE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_COMPLETE_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_SELECT_WORKFLOW_TEMPLATE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("WFL_SELECT_WORKFLOW_TEMPLATE_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string WFL_GUIDE_SELECT_WORKFLOW_TEMPLATE_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_GUIDE_SELECT_WORKFLOW_TEMPLATE_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_TEMPLATE_PRINT {
            get {
                return ResourceManager.GetString("WFL_TEMPLATE_PRINT", resourceCulture);
            }
        }
        
        public static string WFL_TEMPLATE_PRINT_UNDER_CONSTRUCTION_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_TEMPLATE_PRINT_UNDER_CONSTRUCTION_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_TEMPLATE_SCAN {
            get {
                return ResourceManager.GetString("WFL_TEMPLATE_SCAN", resourceCulture);
            }
        }
        
        public static string WFL_TEMPLATE_SCAN_SAVE_TO_PC {
            get {
                return ResourceManager.GetString("WFL_TEMPLATE_SCAN_SAVE_TO_PC", resourceCulture);
            }
        }
        
        public static string WFL_SELECT_WORKFLOW_TEMPLATE_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_SELECT_WORKFLOW_TEMPLATE_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE {
            get {
                return ResourceManager.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string WFL_EDIT_SCAN_WORKFLOW_WINDOWTITLE {
            get {
                return ResourceManager.GetString("WFL_EDIT_SCAN_WORKFLOW_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string WFL_GUIDE_EDIT_WORKFLOW_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_GUIDE_EDIT_WORKFLOW_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_SCAN_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_SCAN_SETTING_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_SCAN_SAVE_TO_PC_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_SCAN_SAVE_TO_PC_SETTING_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_SCAN_SAVE_TO_PC_SETTING_GUIDE_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_SCAN_SAVE_TO_PC_SETTING_GUIDE_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_SCAN_SETTING {
            get {
                return ResourceManager.GetString("WFL_SCAN_SETTING", resourceCulture);
            }
        }
        
        public static string WFL_SCAN_SAVE_TO_PC_SETTING {
            get {
                return ResourceManager.GetString("WFL_SCAN_SAVE_TO_PC_SETTING", resourceCulture);
            }
        }
        
        public static string WFL_SCAN_SAVE_TO_PC_FILE_NAME {
            get {
                return ResourceManager.GetString("WFL_SCAN_SAVE_TO_PC_FILE_NAME", resourceCulture);
            }
        }
        
        public static string WFL_SCAN_SAVE_TO_PC_FILE_TYPE {
            get {
                return ResourceManager.GetString("WFL_SCAN_SAVE_TO_PC_FILE_TYPE", resourceCulture);
            }
        }
        
        public static string WFL_SCAN_SAVE_TO_PC_SAVE_PLACE {
            get {
                return ResourceManager.GetString("WFL_SCAN_SAVE_TO_PC_SAVE_PLACE", resourceCulture);
            }
        }
        
        public static string WFL_SETTING_ON {
            get {
                return ResourceManager.GetString("WFL_SETTING_ON", resourceCulture);
            }
        }
        
        public static string WFL_GUIDE_START_WORKFLOW_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_GUIDE_START_WORKFLOW_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_SAVE_WORKFLOW_WINDOWTITLE {
            get {
                return ResourceManager.GetString("WFL_SAVE_WORKFLOW_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string WFL_GUIDE_SAVE_WORKFLOW_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_GUIDE_SAVE_WORKFLOW_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_WORKFLOW_NAME {
            get {
                return ResourceManager.GetString("WFL_WORKFLOW_NAME", resourceCulture);
            }
        }
        
        public static string WFL_WORKFLOW_NAME_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_WORKFLOW_NAME_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_ONETOUCH_WORKFLOW_SETTING {
            get {
                return ResourceManager.GetString("WFL_ONETOUCH_WORKFLOW_SETTING", resourceCulture);
            }
        }
        
        public static string WFL_ONETOUCH_WORKFLOW_SETTING_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_ONETOUCH_WORKFLOW_SETTING_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_GUIDE_UNUSABLE_CHARACTER_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_GUIDE_UNUSABLE_CHARACTER_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_USER_NOT_SAVED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("WFL_USER_NOT_SAVED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string WFL_CREATE_USER_NOT_SAVED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_CREATE_USER_NOT_SAVED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_EDIT_USER_NOT_SAVED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_EDIT_USER_NOT_SAVED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_CREATE_EXIT_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_CREATE_EXIT_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_CREATE_CANCEL_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_CREATE_CANCEL_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_EDIT_EXIT_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_EDIT_EXIT_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_EDIT_CANCEL_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_EDIT_CANCEL_FUNCTION", resourceCulture);
            }
        }
        
        public static string WFL_RUNNING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("WFL_RUNNING_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string WFL_RUNNING_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_RUNNING_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_CATEGORY_PRODUCT {
            get {
                return ResourceManager.GetString("INF_CATEGORY_PRODUCT", resourceCulture);
            }
        }
        
        public static string INF_CATEGORY_ACCOUNT {
            get {
                return ResourceManager.GetString("INF_CATEGORY_ACCOUNT", resourceCulture);
            }
        }
        
        public static string INF_CATEGORY_WORKFLOW {
            get {
                return ResourceManager.GetString("INF_CATEGORY_WORKFLOW", resourceCulture);
            }
        }
        
        public static string INF_CATEGORY_OTHER {
            get {
                return ResourceManager.GetString("INF_CATEGORY_OTHER", resourceCulture);
            }
        }
        
        public static string INF_CATEGORY_SCANKEY {
            get {
                return ResourceManager.GetString("INF_CATEGORY_SCANKEY", resourceCulture);
            }
        }
        
        public static string INF_INFORMATION_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_INFORMATION_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string INF_NEW_FEATURES {
            get {
                return ResourceManager.GetString("INF_NEW_FEATURES", resourceCulture);
            }
        }
        
        public static string INF_OPEN_GUIDANCE_FUNCTION {
            get {
                return ResourceManager.GetString("INF_OPEN_GUIDANCE_FUNCTION", resourceCulture);
            }
        }
        
        public static string INF_WFL_ICON {
            get {
                return ResourceManager.GetString("INF_WFL_ICON", resourceCulture);
            }
        }
        
        public static string INF_WFL_WORKFLOW_NAME {
            get {
                return ResourceManager.GetString("INF_WFL_WORKFLOW_NAME", resourceCulture);
            }
        }
        
        public static string INF_WFL_DEVICE_NAME {
            get {
                return ResourceManager.GetString("INF_WFL_DEVICE_NAME", resourceCulture);
            }
        }
        
        public static string INF_WFL_ONETOUCH_WORKFLOW {
            get {
                return ResourceManager.GetString("INF_WFL_ONETOUCH_WORKFLOW", resourceCulture);
            }
        }
        
        public static string INF_WFL_NO_WORKFLOW {
            get {
                return ResourceManager.GetString("INF_WFL_NO_WORKFLOW", resourceCulture);
            }
        }
        
        public static string INF_WFL_DELETE_WORKFLOW_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_WFL_DELETE_WORKFLOW_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string INF_WFL_DELETE_WORKFLOW_MESSAGE {
            get {
                return ResourceManager.GetString("INF_WFL_DELETE_WORKFLOW_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_ABOUT_APPLICATION {
            get {
                return ResourceManager.GetString("INF_ABOUT_APPLICATION", resourceCulture);
            }
        }
        
        public static string INF_CONFIRM_VERSION {
            get {
                return ResourceManager.GetString("INF_CONFIRM_VERSION", resourceCulture);
            }
        }
        
        public static string INF_LICENSE {
            get {
                return ResourceManager.GetString("INF_LICENSE", resourceCulture);
            }
        }
        
        public static string INF_CONFIRM_LICENSE {
            get {
                return ResourceManager.GetString("INF_CONFIRM_LICENSE", resourceCulture);
            }
        }
        
        public static string INF_APPLICATION_IMPROVEMENT_PROGRAM {
            get {
                return ResourceManager.GetString("INF_APPLICATION_IMPROVEMENT_PROGRAM", resourceCulture);
            }
        }
        
        public static string INF_THANKYOU_MESSAGE {
            get {
                return ResourceManager.GetString("INF_THANKYOU_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_PRIVACYPOLICY {
            get {
                return ResourceManager.GetString("INF_PRIVACYPOLICY", resourceCulture);
            }
        }
        
        public static string INF_UPDATE_NOTIFICATION {
            get {
                return ResourceManager.GetString("INF_UPDATE_NOTIFICATION", resourceCulture);
            }
        }
        
        public static string INF_UPDATE_DO_NOT_NOTIFY {
            get {
                return ResourceManager.GetString("INF_UPDATE_DO_NOT_NOTIFY", resourceCulture);
            }
        }
        
        public static string INF_UPDATE_ALWAYS_NOTIFY {
            get {
                return ResourceManager.GetString("INF_UPDATE_ALWAYS_NOTIFY", resourceCulture);
            }
        }
        
        public static string INF_CHECK_UPDATE_FUNCTION {
            get {
                return ResourceManager.GetString("INF_CHECK_UPDATE_FUNCTION", resourceCulture);
            }
        }
        
        public static string INF_UP_TO_DATE_TITLE {
            get {
                return ResourceManager.GetString("INF_UP_TO_DATE_TITLE", resourceCulture);
            }
        }
        
        public static string INF_VERSION_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_VERSION_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string INF_LICENSE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_LICENSE_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string INF_LICENSE_TEXT {
            get {
                return ResourceManager.GetString("INF_LICENSE_TEXT", resourceCulture);
            }
        }
        
        public static string INF_RECOMMENDED_INFORMATION_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_WINDOWTITLE", resourceCulture);
            }
        }
        
        public static string INF_RECOMMENDED_INFORMATION_TITLE {
            get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_TITLE", resourceCulture);
            }
        }
        
        public static string INF_RECOMMENDED_INFORMATION_MESSAGE {
            get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_SCANKEY_NO_DEVICES_MESSAGE {
            get {
                return ResourceManager.GetString("INF_SCANKEY_NO_DEVICES_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_SCANKEY_SET_BUTTON {
            get {
                return ResourceManager.GetString("INF_SCANKEY_SET_BUTTON", resourceCulture);
            }
        }
        
        public static string INF_SCANKEY_OTHERS_TITLE {
            get {
                return ResourceManager.GetString("INF_SCANKEY_OTHERS_TITLE", resourceCulture);
            }
        }
        
        public static string INF_SCANKEY_DELETE_TITLE {
            get {
                return ResourceManager.GetString("INF_SCANKEY_DELETE_TITLE", resourceCulture);
            }
        }
        
        public static string INF_SCANKEY_DELETE_MESSAGE {
            get {
                return ResourceManager.GetString("INF_SCANKEY_DELETE_MESSAGE", resourceCulture);
            }
        }
        
        public static string INF_SCANKEY_DELETE_DEVICE_NAME {
            get {
                return ResourceManager.GetString("INF_SCANKEY_DELETE_DEVICE_NAME", resourceCulture);
            }
        }
        
        public static string INF_SCANKEY_DELETE_DEVICE_INFO {
            get {
                return ResourceManager.GetString("INF_SCANKEY_DELETE_DEVICE_INFO", resourceCulture);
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
        
        public static string MENU_IPS_SHOW_ALL {
            get {
                return ResourceManager.GetString("MENU_IPS_SHOW_ALL", resourceCulture);
            }
        }
        
        public static string MENU_IPS_QUIT {
            get {
                return ResourceManager.GetString("MENU_IPS_QUIT", resourceCulture);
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
        
        public static string APP_NETWORK_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_NETWORK_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_NETWORK_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_NETWORK_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_CAPABILITY_GENERIC_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_CAPABILITY_GENERIC_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_CAPABILITY_GENERIC_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_CAPABILITY_GENERIC_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_APPLICATION_NOT_EXISTS_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_APPLICATION_NOT_EXISTS_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_APPLICATION_NOT_EXISTS_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_APPLICATION_NOT_EXISTS_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_LAUNCH_OTHER_APP_TITLE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_OTHER_APP_TITLE", resourceCulture);
            }
        }
        
        public static string APP_LAUNCH_OTHER_APP_MESSAGE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_OTHER_APP_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_LAUNCH_MAILER_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_MAILER_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_LAUNCH_MAILER_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_LAUNCH_MAILER_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_PASSWORD_EMPTY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_EMPTY_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_PASSWORD_EMPTY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_EMPTY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_PASSWORD_MISMATCH_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_MISMATCH_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_PASSWORD_MISMATCH_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PASSWORD_MISMATCH_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_PAGESCOUNT_INVALID_TITLE {
            get {
                return ResourceManager.GetString("APP_PAGESCOUNT_INVALID_TITLE", resourceCulture);
            }
        }
        
        public static string APP_PAGESCOUNT_INVALID_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PAGESCOUNT_INVALID_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_GENERIC_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_GENERIC_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string DEV_GENERIC_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_GENERIC_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_CANCEL_UAC_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_CANCEL_UAC_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string DEV_CANCEL_UAC_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_CANCEL_UAC_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string DEV_SETUP_DEVICE_UNREACHABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string DEV_SETUP_DEVICE_UNREACHABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_UNREACHABLE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_ACCESS_UNAUTHORIZED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_ACCESS_UNAUTHORIZED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_ACCESS_UNAUTHORIZED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_ACCESS_UNAUTHORIZED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_PATH_TOO_LONG_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_PATH_TOO_LONG_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_DIRECTORY_NOT_FOUND_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_DIRECTORY_NOT_FOUND_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_DRIVE_NOT_READY_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DRIVE_NOT_READY_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_DRIVE_NOT_READY_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DRIVE_NOT_READY_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_GENERIC_FILE_OPEN_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_GENERIC_FILE_OPEN_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_GENERIC_FILE_OPEN_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_GENERIC_FILE_OPEN_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_ACCESS_UNAUTHORIZED_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_PATH_TOO_LONG_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_PATH_TOO_LONG_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_PATH_TOO_LONG_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DIRECTORY_NOT_FOUND_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_DISK_FULL_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_DISK_FULL_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_DISK_FULL_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DISK_FULL_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_GENERIC_WRITE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("APP_GENERIC_WRITE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string APP_GENERIC_WRITE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("APP_GENERIC_WRITE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_DOCUMENT_PROTECTED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_PROTECTED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_DOCUMENT_PROTECTED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_PROTECTED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_PRINT_RESTRICTED_DOCUMENT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_DOCUMENT_OPEN_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_OPEN_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_DOCUMENT_OPEN_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_OPEN_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_EMPTY_COPIES_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_EMPTY_COPIES_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_EMPTY_COPIES_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_EMPTY_COPIES_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_JOB_CANCELED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_JOB_CANCELED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_JOB_CANCELED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_JOB_CANCELED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_MEMORY_FULL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_MEMORY_FULL_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_MEMORY_FULL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_MEMORY_FULL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_USB_DEVICE_UNREACHABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_USB_DEVICE_UNREACHABLE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_NETWORK_UNAVAILABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_NETWORK_UNAVAILABLE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_NETWORK_UNAVAILABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_NETWORK_UNAVAILABLE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_CONNECTION_FAILURE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_CONNECTION_FAILURE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_CONNECTION_FAILURE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_CONNECTION_FAILURE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_JAM_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_PAPER_JAM_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_PAPER_JAM_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_PAPER_JAM_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_GENERIC_PRINT_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_GENERIC_PRINT_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_GENERIC_PRINT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GENERIC_PRINT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_GENERIC_PRINT_PREVIEW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_GENERIC_PRINT_PREVIEW_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_GENERIC_PRINT_PREVIEW_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GENERIC_PRINT_PREVIEW_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string PRT_EXCLUSIVE_SETTING_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_EXCLUSIVE_SETTING_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string PRT_EXCLUSIVE_SETTING_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_EXCLUSIVE_SETTING_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_SCAN_PAPER_JAM_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_PAPER_JAM_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_SCAN_PAPER_JAM_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_PAPER_JAM_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_USB_DEVICE_UNREACHABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_USB_DEVICE_UNREACHABLE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_USB_DEVICE_UNREACHABLE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_NETWORK_DEVICE_UNREACHABLE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_NETWORK_DEVICE_UNREACHABLE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_NETWORK_UNAVAILABLE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_NETWORK_UNAVAILABLE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_NETWORK_UNAVAILABLE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_NETWORK_UNAVAILABLE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_CONNECTION_FAILURE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_CONNECTION_FAILURE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_CONNECTION_FAILURE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_CONNECTION_FAILURE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_SCAN_GENERIC_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_SCAN_GENERIC_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_SCAN_GENERIC_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SCAN_GENERIC_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_JOB_CANCELED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_JOB_CANCELED_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_JOB_CANCELED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_JOB_CANCELED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_NO_PAPER_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_NO_PAPER_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_NO_PAPER_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_NO_PAPER_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_TIMEOUT_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_TIMEOUT_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_TIMEOUT_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_TIMEOUT_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_PUSH_SCAN_SETTING_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_SETTING_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_PUSH_SCAN_SETTING_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_SETTING_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_DENY_CLOSING_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_DENY_CLOSING_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_DENY_CLOSING_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_DENY_CLOSING_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_DENY_OPEN_OTHER_PROCESS_TITLE {
            get {
                return ResourceManager.GetString("SCN_DENY_OPEN_OTHER_PROCESS_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_DENY_OPEN_OTHER_PROCESS_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_DENY_OPEN_OTHER_PROCESS_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_LAUNCH_OTHER_APP_TITLE {
            get {
                return ResourceManager.GetString("SCN_LAUNCH_OTHER_APP_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_LAUNCH_OTHER_APP_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_LAUNCH_OTHER_APP_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_PUSH_SCAN_GENERIC_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_GENERIC_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_PUSH_SCAN_GENERIC_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_GENERIC_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_PUSH_SCAN_UNSUPPORTED_PARAM_PASSED_TITLE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_UNSUPPORTED_PARAM_PASSED_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_PUSH_SCAN_UNSUPPORTED_PARAM_PASSED_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_UNSUPPORTED_PARAM_PASSED_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_PUSH_SCAN_UNSUPPORTED_HTML_TO_RTF_TITLE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_UNSUPPORTED_HTML_TO_RTF_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_PUSH_SCAN_UNSUPPORTED_HTML_TO_RTF_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_UNSUPPORTED_HTML_TO_RTF_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_ALLBLANK_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_ALLBLANK_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_ALLBLANK_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_ALLBLANK_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_MEMORY_FULL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_MEMORY_FULL_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_MEMORY_FULL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_MEMORY_FULL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_UNSUPPORTED_IMAGE_SIZE_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_DPI_TOO_LOW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_DPI_TOO_LOW_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_DPI_TOO_LOW_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_DPI_TOO_LOW_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_SAVE_WORKFLOW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("WFL_SAVE_WORKFLOW_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string WFL_SAVE_WORKFLOW_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_SAVE_WORKFLOW_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_READ_WORKFLOW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("WFL_READ_WORKFLOW_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string WFL_READ_WORKFLOW_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_READ_WORKFLOW_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string WFL_DELETE_WORKFLOW_ERROR_TITLE {
            get {
                return ResourceManager.GetString("WFL_DELETE_WORKFLOW_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string WFL_DELETE_WORKFLOW_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("WFL_DELETE_WORKFLOW_ERROR_MESSAGE", resourceCulture);
            }
        }
    }
}
