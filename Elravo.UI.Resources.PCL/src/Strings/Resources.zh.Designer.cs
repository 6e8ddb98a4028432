namespace Elravo.UI.Resources.PCL.Strings {
    using System;
    using System.Reflection;
    
    
    /// <summary>
    ///   ローカライズされた文字列を検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>

    // このクラスは ResGen または Visual Studio のようなツールを使用して StronglyTypedResourceBuilder
    // クラスから自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources_zh {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources_zh() {
        }
        
        /// <summary>
        ///   キャッシュされている ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.Equals(null, resourceMan)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elravo.UI.Resources.PCL.Strings.Resources.zh", typeof(Resources_zh).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての名前付きリソースおよび名前付きリソース ファイルの、現在のスレッドの CurrentUICulture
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
        
        /// <summary>
        ///   用語「AppApplicationName」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_APPLICATION_NAME {
            get {
                return ResourceManager.GetString("APP_APPLICATION_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppOkFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_OK_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OK_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppCancelFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_CANCEL_FUNCTION {
            get {
                return ResourceManager.GetString("APP_CANCEL_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppRevertToDefaultFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_REVERT_TO_DEFAULT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_REVERT_TO_DEFAULT_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppReturnToHOMETooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_RETURN_TO_HOME_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_RETURN_TO_HOME_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppHelpTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_HELP_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_HELP_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppMoveToHighHierarchyTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_MOVE_TO_HIGH_HIERARCHY_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_MOVE_TO_HIGH_HIERARCHY_TOOLTIP", resourceCulture);
            }
        }

                /// <summary>
        ///   用語「AppPreviewScaleDownTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_PREVIEW_SCALE_DOWN_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_PREVIEW_SCALE_DOWN_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppPreviewScaleUpTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_PREVIEW_SCALE_UP_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_PREVIEW_SCALE_UP_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppNextFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_NEXT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_NEXT_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppSaveFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_SAVE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SAVE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppYesFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_YES_FUNCTION {
            get {
                return ResourceManager.GetString("APP_YES_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppNoFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_NO_FUNCTION {
            get {
                return ResourceManager.GetString("APP_NO_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppDestructionFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_DESTRUCTION_FUNCTION {
            get {
                return ResourceManager.GetString("APP_DESTRUCTION_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppCloseFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_CLOSE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_CLOSE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppEditFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_EDIT_FUNCTION {
            get {
                return ResourceManager.GetString("APP_EDIT_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppDeleteFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_DELETE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_DELETE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppReleaseFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_RELEASE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_RELEASE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppStartFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_START_FUNCTION {
            get {
                return ResourceManager.GetString("APP_START_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppCreateFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_CREATE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_CREATE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppNotShowNextTimeMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_NOT_SHOW_NEXTTIME_MESSAGE {
            get {
                return ResourceManager.GetString("APP_NOT_SHOW_NEXTTIME_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppDeselectAllFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_DESELECT_ALL_FUNCTION {
            get {
                return ResourceManager.GetString("APP_DESELECT_ALL_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppSelectAllFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_SELECT_ALL_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SELECT_ALL_FUNCTION", resourceCulture);
            }
        }

                /// <summary>
        ///   用語「AppDeselectALLTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_DESELECT_ALL_TOOLTIP {
            get {
                return ResourceManager.GetString("APP_DESELECT_ALL_TOOLTIP", resourceCulture);
            }
        }

                /// <summary>
        ///   用語「AppSelectALLTooptip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_SELECT_ALL_TOOPTIP {
            get {
                return ResourceManager.GetString("APP_SELECT_ALL_TOOPTIP", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「AppCancelingMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_CANCELING_MESSAGE {
            get {
                return ResourceManager.GetString("APP_CANCELING_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「AppOpenFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_OPEN_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OPEN_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppSettingFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SETTING_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppSettingWindowtitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_SETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_SETTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppSettingOpenDialogFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_SETTING_OPEN_DIALOG_FUNCTION {
            get {
                return ResourceManager.GetString("APP_SETTING_OPEN_DIALOG_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppAllSettingFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_ALLSETTING_FUNCTION {
            get {
                return ResourceManager.GetString("APP_ALLSETTING_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppAllSettingWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_ALLSETTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_ALLSETTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppHighFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_HIGH_FUNCTION {
            get {
                return ResourceManager.GetString("APP_HIGH_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppLowFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_LOW_FUNCTION {
            get {
                return ResourceManager.GetString("APP_LOW_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtCopy」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_COPY {
            get {
                return ResourceManager.GetString("PRT_COPY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtMediaType」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_MEDIA_TYPE {
            get {
                return ResourceManager.GetString("PRT_MEDIA_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtMediaTypeGlossy」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_MEDIA_TYPE_GLOSSY {
            get {
                return ResourceManager.GetString("PRT_MEDIA_TYPE_GLOSSY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtMediaTypePlain」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_MEDIA_TYPE_PLAIN {
            get {
                return ResourceManager.GetString("PRT_MEDIA_TYPE_PLAIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtMediaTypeInkjetBond」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_MEDIA_TYPE_INKJET {
            get {
                return ResourceManager.GetString("PRT_MEDIA_TYPE_INKJET", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPaperSize」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PAPER_SIZE {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPaperSizePhotoL」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PAPER_SIZE_PHOTO_L {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_PHOTO_L", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPaperSizePhotoLInch」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PAPER_SIZE_PHOTO_L_INCH {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_PHOTO_L_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPaperSizePhoto2L」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PAPER_SIZE_PHOTO_2L {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_PHOTO_2L", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPaperSizePhoto2LInch」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PAPER_SIZE_PHOTO_2L_INCH {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_PHOTO_2L_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPaperSizeLetter」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PAPER_SIZE_LETTER {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_LETTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPaperSizeA4」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PAPER_SIZE_A4 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPaperSizeLegal」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PAPER_SIZE_LEGAL {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_LEGAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPaperSizeA3」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PAPER_SIZE_A3 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPaperSizeLedger」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PAPER_SIZE_LEDGER {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_LEDGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPaperSizeB4」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PAPER_SIZE_B4 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_B4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPaperSizeHagaki」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PAPER_SIZE_HAGAKI {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_HAGAKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPaperSize4x6」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PAPER_SIZE_4x6 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_4x6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPaperSize4x6Inch」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PAPER_SIZE_4x6_INCH {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_4x6_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPaperSizeB5」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PAPER_SIZE_B5 {
            get {
                return ResourceManager.GetString("PRT_PAPER_SIZE_B5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtBorderlessPrint」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_BORDERLESS_PRINT {
            get {
                return ResourceManager.GetString("PRT_BORDERLESS_PRINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtBorderlessPrintOn」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_BORDERLESS_PRINT_ON {
            get {
                return ResourceManager.GetString("PRT_BORDERLESS_PRINT_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtBorderlessPrintOff」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_BORDERLESS_PRINT_OFF {
            get {
                return ResourceManager.GetString("PRT_BORDERLESS_PRINT_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtColorType」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_COLO_TYPE {
            get {
                return ResourceManager.GetString("PRT_COLO_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtColorTypeColor」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_COLO_TYPE_COLOR {
            get {
                return ResourceManager.GetString("PRT_COLO_TYPE_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtColorTypeMono」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_COLO_TYPE_MONO {
            get {
                return ResourceManager.GetString("PRT_COLO_TYPE_MONO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtQuality」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_QUALITY {
            get {
                return ResourceManager.GetString("PRT_QUALITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtQualityPhoto」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_QUALITY_PHOTO {
            get {
                return ResourceManager.GetString("PRT_QUALITY_PHOTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtQualityHigh」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_QUALITY_HIGH {
            get {
                return ResourceManager.GetString("PRT_QUALITY_HIGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtQualityNormal」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_QUALITY_NORMAL {
            get {
                return ResourceManager.GetString("PRT_QUALITY_NORMAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtQualityFast」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_QUALITY_FAST {
            get {
                return ResourceManager.GetString("PRT_QUALITY_FAST", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtLayout」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_LAYOUT {
            get {
                return ResourceManager.GetString("PRT_LAYOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtLayout1in1」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_LAYOUT_1in1 {
            get {
                return ResourceManager.GetString("PRT_LAYOUT_1in1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtLayout2in1」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_LAYOUT_2in1 {
            get {
                return ResourceManager.GetString("PRT_LAYOUT_2in1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtLayout4in1」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_LAYOUT_4in1 {
            get {
                return ResourceManager.GetString("PRT_LAYOUT_4in1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtDuplex」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_DUPLEX {
            get {
                return ResourceManager.GetString("PRT_DUPLEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtDuplexOff」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_DUPLEX_OFF {
            get {
                return ResourceManager.GetString("PRT_DUPLEX_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtDuplexLongEdge」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_DUPLEX_LONG_EDGE {
            get {
                return ResourceManager.GetString("PRT_DUPLEX_LONG_EDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtDuplexShortEdge」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_DUPLEX_SHORT_EDGE {
            get {
                return ResourceManager.GetString("PRT_DUPLEX_SHORT_EDGE", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「SCNResolution」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_RESOLUTION {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNResolution100x100」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_RESOLUTION_100x100 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_100x100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNResolution150x150」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_RESOLUTION_150x150 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_150x150", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNResolution200x200」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_RESOLUTION_200x200 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_200x200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNResolution300x300」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_RESOLUTION_300x300 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_300x300", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNResolution400x400」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_RESOLUTION_400x400 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_400x400", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNResolution600x600」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_RESOLUTION_600x600 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_600x600", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNResolution1200x1200」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_RESOLUTION_1200x1200 {
            get {
                return ResourceManager.GetString("SCN_RESOLUTION_1200x1200", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「SCNDocumentSize」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeAuto」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_AUTO {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeA4」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_A4 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeB5」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_B5 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_B5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeLetter」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_LETTER {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LETTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizePostCard」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_POST_CARD {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_POST_CARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizePostCardInch」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_POST_CARD_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_POST_CARD_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizePhotoL」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_PHOTO_L {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_PHOTO_L", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizePhotoLInch」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_PHOTO_L_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_PHOTO_L_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizePhoto2L」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_PHOTO_2L {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_PHOTO_2L", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizePhoto2LInch」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_PHOTO_2L_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_PHOTO_2L_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeBuisinessCard」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_BUISINESS_CARD {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_BUISINESS_CARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeBuisinessCardInch」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_BUISINESS_CARD_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_BUISINESS_CARD_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeHagaki」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_HAGAKI {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_HAGAKI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeLegal」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_LEGAL {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LEGAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeA3」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_A3 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeB4」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_B4 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_B4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeLedger」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_LEDGER {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LEDGER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeA5」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_A5 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeB6」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_B6 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_B6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeA6」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_A6 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_A6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeExecutive」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_EXECUTIVE {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_EXECUTIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeBuisinessCard_90_60」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeBuisinessCardInch_90_60」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeIndexCard」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_INDEX_CARD {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_INDEX_CARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeIndexCardInch」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_INDEX_CARD_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_INDEX_CARD_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizePostCard_2」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_POST_CARD_2 {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_POST_CARD_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizePostCardInch_2」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_POST_CARD_2_INCH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_POST_CARD_2_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeFolio」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_FOLIO {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_FOLIO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeMexicoLegal」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_MEXICO_LEGAL {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_MEXICO_LEGAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeIndiaLegal」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_INDIA_LEGAL {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_INDIA_LEGAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeLongPaperNarrowWidth」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_LONG_PAPER_NARROW_WIDTH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LONG_PAPER_NARROW_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDocumentSizeLongPaperNormalWidth」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOCUMENT_SIZE_LONG_PAPER_NORMAL_WIDTH {
            get {
                return ResourceManager.GetString("SCN_DOCUMENT_SIZE_LONG_PAPER_NORMAL_WIDTH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNColorSetting」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_COLOR_SETTING {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNColorSettingAuto」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_COLOR_SETTING_AUTO {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNColorSettingBlackWhite」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_COLOR_SETTING_BLACK_WHITE {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING_BLACK_WHITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNColorSettingGray」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_COLOR_SETTING_GRAY {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING_GRAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNColorSettingTrueGray」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_COLOR_SETTING_TRUE_GRAY {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING_TRUE_GRAY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNColorSettingColor」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_COLOR_SETTING_COLOR {
            get {
                return ResourceManager.GetString("SCN_COLOR_SETTING_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDuplex」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DUPLEX {
            get {
                return ResourceManager.GetString("SCN_DUPLEX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDuplexOff」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DUPLEX_OFF {
            get {
                return ResourceManager.GetString("SCN_DUPLEX_OFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDuplexLongEdge」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DUPLEX_LONG_EDGE {
            get {
                return ResourceManager.GetString("SCN_DUPLEX_LONG_EDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDuplexShortEdge」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DUPLEX_SHORT_EDGE {
            get {
                return ResourceManager.GetString("SCN_DUPLEX_SHORT_EDGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNBrightness」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_BRIGHTNESS {
            get {
                return ResourceManager.GetString("SCN_BRIGHTNESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNContrast」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_CONTRAST {
            get {
                return ResourceManager.GetString("SCN_CONTRAST", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「AppEulaWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_EULA_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_EULA_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppPrivacyPolycyWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_PRIVACYPOLYCY_WINDOWTITLE {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLYCY_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppPrivacyPolycy」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_PRIVACYPOLYCY {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLYCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppEULAAgree」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_EULA_AGREE {
            get {
                return ResourceManager.GetString("APP_EULA_AGREE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppApplicationImprovementAgree」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_APPLICATION_IMPROVEMENT_AGREE {
            get {
                return ResourceManager.GetString("APP_APPLICATION_IMPROVEMENT_AGREE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppEulaBody」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_EULA_BODY {
            get {
                return ResourceManager.GetString("APP_EULA_BODY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppPrivacyPolicyBody」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_PRIVACYPOLICY_BODY {
            get {
                return ResourceManager.GetString("APP_PRIVACYPOLICY_BODY", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「AppSoftwareUpdateTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_SOFTWARE_UPDATE_TITLE {
            get {
                return ResourceManager.GetString("APP_SOFTWARE_UPDATE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppNewVersionAvaiableGuidanceMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_NEW_VERSION_AVAIABLE_GUIDANCE_MESSAGE {
            get {
                return ResourceManager.GetString("APP_NEW_VERSION_AVAIABLE_GUIDANCE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppNowDownloadFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_NOW_DOWNLOAD_FUNCTION {
            get {
                return ResourceManager.GetString("APP_NOW_DOWNLOAD_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtStartPrintProcessFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_START_PRINT_PROCESS_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_START_PRINT_PROCESS_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNStartScanProcessFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_START_SCAN_PROCESS_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_START_SCAN_PROCESS_FUNCTION", resourceCulture);
            }
        }

                /// <summary>
        ///   用語「DevSelectFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SELECT_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_FUNCTION", resourceCulture);
            }
        }

                /// <summary>
        ///   用語「WflCreateWorkflowFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_CREATE_WORKFLOW_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_CREATE_WORKFLOW_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevInterfaceUsb」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_INTERFACE_USB {
            get {
                return ResourceManager.GetString("DEV_INTERFACE_USB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtStartPrintProcessTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_START_PRINT_PROCESS_TOOLTIP {
            get {
                return ResourceManager.GetString("PRT_START_PRINT_PROCESS_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNStartScanProcessTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_START_SCAN_PROCESS_TOOLTIP {
            get {
                return ResourceManager.GetString("SCN_START_SCAN_PROCESS_TOOLTIP", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「DevSelectedDevice」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SELECTED_DEVICE {
            get {
                return ResourceManager.GetString("DEV_SELECTED_DEVICE", resourceCulture);
            }
        }

                /// <summary>
        ///   用語「InfInformationTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_INFORMATION_TOOLTIP {
            get {
                return ResourceManager.GetString("INF_INFORMATION_TOOLTIP", resourceCulture);
            }
        }

                /// <summary>
        ///   用語「DevInkVolume」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_INK_VOLUME {
            get {
                return ResourceManager.GetString("DEV_INK_VOLUME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevTonerVolume」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_TONER_VOLUME {
            get {
                return ResourceManager.GetString("DEV_TONER_VOLUME", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「DevAccessOnlineHelpTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_ACCESS_ONLINE_HELP_TOOLTIP {
            get {
                return ResourceManager.GetString("DEV_ACCESS_ONLINE_HELP_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevNotSelected」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_NOT_SELECTED {
            get {
                return ResourceManager.GetString("DEV_NOT_SELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNSetKeySettingFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SET_KEY_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_SET_KEY_SETTING_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「DevStatusTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_STATUS_TOOLTIP {
            get {
              return ResourceManager.GetString("DEV_STATUS_TOOLTIP", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「DevStatusWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_STATUS_WINDOWTITLE {
            get {
              return ResourceManager.GetString("DEV_STATUS_WINDOWTITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「DevStatusOfflineMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_STATUS_OFFLINE_MESSAGE {
            get {
              return ResourceManager.GetString("DEV_STATUS_OFFLINE_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「DevInkCartridgeModel」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_INK_CARTRIDGE_MODEL {
            get {
              return ResourceManager.GetString("DEV_INK_CARTRIDGE_MODEL", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「DevTonerCartridge」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_TONER_CARTRIDGE_MODEL {
            get {
              return ResourceManager.GetString("DEV_TONER_CARTRIDGE_MODEL", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「DevBuyCartridgeFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_BUY_CARTRIDGE_FUNCTION {
            get {
              return ResourceManager.GetString("DEV_BUY_CARTRIDGE_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「DevSearchingDeviceMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SEARCHING_DEVICE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SEARCHING_DEVICE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevSelectDeviceWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SELECT_DEVICE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevSelectedNetworkFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SELECT_DEVICE_NETWORK_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_NETWORK_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevSelectedUsbFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SELECT_DEVICE_USB_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_USB_FUNCTION", resourceCulture);
            }
        }

                /// <summary>
        ///   用語「DevSelectDeviceSeleceted」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SELECT_DEVICE_SELECTED {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_SELECTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevUpdateDeviceInfoTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_UPDATE_DEVICE_INFO_TOOLTIP {
            get {
                return ResourceManager.GetString("DEV_UPDATE_DEVICE_INFO_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevNetworkDeviceNotFoundErrorTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevNetworkDeviceNotFoundErrorMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_NETWORK_DEVICE_NOT_FOUND_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevUSBDeviceNotFoundErrorTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_USB_DEVICE_NOT_FOUND_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_USB_DEVICE_NOT_FOUND_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevUSBDeviceNotFoundErrorMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_USB_DEVICE_NOT_FOUND_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_USB_DEVICE_NOT_FOUND_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevSelectDeviceNotSupported」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SELECT_DEVICE_NOTSUPPORTED {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_NOTSUPPORTED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevSettingDeviceMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SETTING_DEVICE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETTING_DEVICE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「AppInitializingMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string APP_INITIALIZING_MESSAGE {
            get {
                return ResourceManager.GetString("APP_INITIALIZING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevSetupDeviceConfirmationTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SETUP_DEVICE_CONFIRMATION_TITLE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_CONFIRMATION_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevSetupDeviceConfirmationMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SETUP_DEVICE_CONFIRMATION_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_CONFIRMATION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevDeviceSelectedMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_DEVICE_SELECTED_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_DEVICE_SELECTED_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevDeviceCapabilityMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_DEVICE_CAPABILITY_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_DEVICE_CAPABILITY_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevSetupDriverMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SETUP_DRIVER_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DRIVER_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevSetupDriverTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SETUP_DRIVER_TITLE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DRIVER_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///  「DevSetupDeviceMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SETUP_DEVICE_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SETUP_DEVICE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevDeviceNotSelectedErrorTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_DEVICE_NOT_SELECTED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_DEVICE_NOT_SELECTED_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevDeviceNotSelectedErrorMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_DEVICE_NOT_SELECTED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_DEVICE_NOT_SELECTED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevSelectDeviceLaterFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SELECT_DEVICE_LATER_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_LATER_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevSelectDeviceNowFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SELECT_DEVICE_NOW_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SELECT_DEVICE_NOW_FUNCTION", resourceCulture);
            }
        }
          
        /// <summary>
        ///   用語「DevScanKeySettingDialogTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeySettingDialogMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeySettingDialogSettingFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_SETTING_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_SETTING_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeySettingDialogSelectMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_SELECTION_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_SELECTION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeySettingDialogimage-fuction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_IMAGE_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_IMAGE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeySettingDialogOCRFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_OCR_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_OCR_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeySettingDialogEmailFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_EMAIL_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_EMAIL_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeySettingDialogFileFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_FILE_FUNCTION {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_FILE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeyDetailSettingDialogTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_DETAIL_SETTING_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_DETAIL_SETTING_DIALOG_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeyDetailSettingDialogFolderSelectMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_FOLDERSELECT_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_FOLDERSELECT_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeyDetailSettingDialogFolderNotSelectedMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_FOLDER_NOT_SELECTED_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_FOLDER_NOT_SELECTED_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeySettingDialogChangeDisplayPcName」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeySettingDialogChangeDisplayPcNameTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeySettingDialogChangeDisplayPcNameMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeySettingDialogChangeDisplayPcNameUSBMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_USB_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_SETTING_DIALOG_CHANGE_DISPLAYPCNAME_USB_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeyConfirmationServerNotInstalledErrorTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeyConfirmationServerNotInstalledErrorMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeyConfirmationServerNotRunningErrorTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_TITLE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「DevScanKeyConfirmationServerNotRunningErrorMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTRUNNING_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtSelectPrintSourceWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_SELECT_PRINT_SOURCE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_SELECT_PRINT_SOURCE_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtGuideSourceSelectionMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_GUIDE_SOURCE_SELECTION_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GUIDE_SOURCE_SELECTION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPrintPhotoFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PRINT_PHOTO_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_PRINT_PHOTO_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPrintDocumentFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PRINT_DOCUMENT_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_PRINT_DOCUMENT_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPhotoPrintWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PHOTO_PRINT_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_PHOTO_PRINT_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtDocumentPrintWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_DOCUMENT_PRINT_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_PRINT_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPrintPreviewWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PRINT_PREVIEW_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_PRINT_PREVIEW_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtShortcutLocalDisk」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_SHORTCUT_LOCALDISK  {
            get {
                return ResourceManager.GetString("PRT_SHORTCUT_LOCALDISK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtShortcutOpticalDisk」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_SHORTCUT_OPTICALDISK  {
            get {
                return ResourceManager.GetString("PRT_SHORTCUT_OPTICALDISK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtShortcutRemovalDisk」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_SHORTCUT_REMOVABLEDISK  {
            get {
                return ResourceManager.GetString("PRT_SHORTCUT_REMOVABLEDISK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtShortcutNetworkDrive」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_SHORTCUT_NETWORKDRIVE  {
            get {
                return ResourceManager.GetString("PRT_SHORTCUT_NETWORKDRIVE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtSelectFunctionFileFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_SELECT_FILE_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_SELECT_FILE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtSelectFunctionFileTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_SELECT_FILE_TITLE {
            get {
                return ResourceManager.GetString("PRT_SELECT_FILE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPrintFilePhoto」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PRINT_FILE_PHOTO  {
            get {
                return ResourceManager.GetString("PRT_PRINT_FILE_PHOTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPrintFileDocument」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PRINT_FILE_DOCUMENT  {
            get {
                return ResourceManager.GetString("PRT_PRINT_FILE_DOCUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtNoPrintablePhotoMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_NO_PRINTABLE_PHOTO_MESSAGE  {
            get {
                return ResourceManager.GetString("PRT_NO_PRINTABLE_PHOTO_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtNoPrintableDocumentMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_NO_PRINTABLE_DOCUMENT_MESSAGE  {
            get {
                return ResourceManager.GetString("PRT_NO_PRINTABLE_DOCUMENT_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtSelectedPhoto」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_SELECTED_PHOTO  {
            get {
                return ResourceManager.GetString("PRT_SELECTED_PHOTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtGuidePhotoSelectionMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_GUIDE_PHOHO_SELECTION_MESSAGE  {
            get {
                return ResourceManager.GetString("PRT_GUIDE_PHOHO_SELECTION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPrintPreviewFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PRINT_PREVIEW_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_PRINT_PREVIEW_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「PrtDeselectTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_DESELECT_TOOLTIP {
            get {
                return ResourceManager.GetString("PRT_DESELECT_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtDeselectALLErrorTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_DESELECT_ALL_ERROR_TITLE {
            get {
                return ResourceManager.GetString("PRT_DESELECT_ALL_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtDeselectALLErrorMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_DESELECT_ALL_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_DESELECT_ALL_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtGuideDocumentSelectionMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_GUIDE_DOCUMENT_SELECTION_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_GUIDE_DOCUMENT_SELECTION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtSelectedPage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_SELECTED_PAGE  {
            get {
                return ResourceManager.GetString("PRT_SELECTED_PAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtDocumentProcessingMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_DOCUMENT_PROCESSING_MESSAGE  {
            get {
                return ResourceManager.GetString("PRT_DOCUMENT_PROCESSING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtCreatePrintPreviewMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_CREATE_PRINT_PREVIEW_MESSAGE  {
            get {
                return ResourceManager.GetString("PRT_CREATE_PRINT_PREVIEW_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtIncrementTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_INCREMENT_TOOLTIP {
            get {
                return ResourceManager.GetString("PRT_INCREMENT_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtDecrementTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_DECREMENT_TOOLTIP {
            get {
                return ResourceManager.GetString("PRT_DECREMENT_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtTotalPrintPage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_TOTAL_PRINT_PAGE  {
            get {
                return ResourceManager.GetString("PRT_TOTAL_PRINT_PAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPrintSetting」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PRINT_SETTING {
            get {
                return ResourceManager.GetString("PRT_PRINT_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPrintFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PRINT_FUNCTION {
            get {
                return ResourceManager.GetString("PRT_PRINT_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPrintingWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PRINTING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("PRT_PRINTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPrintingMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PRINTING_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_PRINTING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtPreparePrintMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_PREPARE_PRINT_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_PREPARE_PRINT_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「PrtSendDataMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PRT_SEND_DATA_MESSAGE {
            get {
                return ResourceManager.GetString("PRT_SEND_DATA_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNScanWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SCAN_WINDOWTITLE  {
            get {
                return ResourceManager.GetString("SCN_SCAN_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNScanGuidePaperSetMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SCAN_GUIDE_PAPER_SET_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_SCAN_GUIDE_PAPER_SET_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNScanSetting」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SCAN_SETTING  {
            get {
                return ResourceManager.GetString("SCN_SCAN_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNScanFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SCAN_FUNCTION  {
            get {
                return ResourceManager.GetString("SCN_SCAN_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNCategolyBasicSetting」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_CATEGOLY_BASIC_SETTING  {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_BASIC_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNCategolyDocumentCorrection」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_CATEGOLY_DOCUMENT_CORRECTION  {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_DOCUMENT_CORRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNCategolyImageCorrection」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_CATEGOLY_IMAGE_CORRECTION  {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_IMAGE_CORRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNCategolyTextCorrection」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_CATEGOLY_TEXT_CORRECTION  {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_TEXT_CORRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNCategolyFeedControl」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_CATEGOLY_FEED_CONTROL  {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_FEED_CONTROL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNColortone」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_COLORTONE  {
            get {
                return ResourceManager.GetString("SCN_COLORTONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNShadow」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SHADOW  {
            get {
                return ResourceManager.GetString("SCN_SHADOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNHighlight」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_HIGHLIGHT  {
            get {
                return ResourceManager.GetString("SCN_HIGHLIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNGamma」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_GAMMA  {
            get {
                return ResourceManager.GetString("SCN_GAMMA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNColortoneWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_COLORTONE_WINDOWTITLE  {
            get {
                return ResourceManager.GetString("SCN_COLORTONE_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNColortoneAuto」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_COLORTONE_AUTO  {
            get {
                return ResourceManager.GetString("SCN_COLORTONE_AUTO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNColortoneCustom」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_COLORTONE_CUSTOM  {
            get {
                return ResourceManager.GetString("SCN_COLORTONE_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNAutoDiscardBlank」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_AUTO_DISCARD_BLANK  {
            get {
                return ResourceManager.GetString("SCN_AUTO_DISCARD_BLANK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNAutoDiscardBlankLevelWithFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_AUTO_DISCARD_BLANK_LEVEL_FUNCTION  {
            get {
                return ResourceManager.GetString("SCN_AUTO_DISCARD_BLANK_LEVEL_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNAutoDiscardBlankLevelWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_AUTO_DISCARD_BLANK_LEVEL_WINDOWTITLE  {
            get {
                return ResourceManager.GetString("SCN_AUTO_DISCARD_BLANK_LEVEL_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNAutoDiscardBlankLevel」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_AUTO_DISCARD_BLANK_LEVEL  {
            get {
                return ResourceManager.GetString("SCN_AUTO_DISCARD_BLANK_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNAutoDeskew」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_AUTO_DESKEW  {
            get {
                return ResourceManager.GetString("SCN_AUTO_DESKEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDetectPageEnd」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DETECT_PAGE_END  {
            get {
                return ResourceManager.GetString("SCN_DETECT_PAGE_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDetectPageEndMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DETECT_PAGE_END_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_DETECT_PAGE_END_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNBleedThroughRemoval」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_BLEED_THROUGH_REMOVAL  {
            get {
                return ResourceManager.GetString("SCN_BLEED_THROUGH_REMOVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNBleedThroughRemovalLevel」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_BLEED_THROUGH_REMOVAL_LEVEL  {
            get {
                return ResourceManager.GetString("SCN_BLEED_THROUGH_REMOVAL_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNBleedThroughRemovalLevelWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_BLEED_THROUGH_REMOVAL_WINDOWTITLE  {
            get {
                return ResourceManager.GetString("SCN_BLEED_THROUGH_REMOVAL_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNBackgroundRemoval」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_BACK_GROUND_REMOVAL   {
            get {
                return ResourceManager.GetString("SCN_BACK_GROUND_REMOVAL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNBackgroundRemovalLevel」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_BACK_GROUND_REMOVAL_LEVEL   {
            get {
                return ResourceManager.GetString("SCN_BACK_GROUND_REMOVAL_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNBackgroundRemovalLevelWithFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_BACK_GROUND_REMOVAL_LEVEL_FUNCTION   {
            get {
                return ResourceManager.GetString("SCN_BACK_GROUND_REMOVAL_LEVEL_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFill」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillColorSetting」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING   {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillColorSettingWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING_WINDOWTITLE   {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillColorSettingFillColor」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING_FILL_COLOR   {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_FILL_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillColorSettingEdgeArea」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING_EDGE_AREA   {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_EDGE_AREA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillColorSettingBlack」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING_BLACK   {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_BLACK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillColorSettingWhite」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING_WHITE   {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_WHITE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillColorSettingRangeMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_MESSAGE   {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillColorSettingRangeMessageInch」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_MESSAGE_INCH   {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_MESSAGE_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillColorSettingRangeUpto」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_UP   {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillColorSettingRangeDown」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_DOWN   {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_DOWN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillColorSettingRangeLeft」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_LEFT   {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_LEFT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillColorSettingRangeRight」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_RIGHT   {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_RIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillColorSettingRangeUnit」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT   {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillColorSettingRangeUnitInch」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT_INCH   {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_UNIT_INCH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeFillColorSettingRangeSetSameSetting」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_FILL_COLOR_SETTING_RANGE_SET_SAME_SETTING   {
            get {
                return ResourceManager.GetString("SCN_EDGE_FILL_COLOR_SETTING_RANGE_SET_SAME_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDropColor」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DROP_COLOR  {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDropColorMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DROP_COLOR_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDropColorSelect」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DROP_COLOR_SELECT  {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDropColorSelectWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DROP_COLOR_SELECT_WINDOWTITLE  {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDropColorSelectLabel」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DROP_COLOR_SELECT_LABEL  {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDropColorSelectChromatic」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DROP_COLOR_SELECT_CHROMATIC  {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CHROMATIC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDropColorSelectRed」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DROP_COLOR_SELECT_RED  {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_RED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDropColorSelectGreen」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DROP_COLOR_SELECT_GREEN  {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_GREEN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDropColorSelectBlue」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DROP_COLOR_SELECT_BLUE  {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_BLUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDropColorSelectCustom」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DROP_COLOR_SELECT_CUSTOM  {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDropColorSelectCustomOption」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DROP_COLOR_SELECT_CUSTOM_OPTION  {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM_OPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDropColorSelectCustomOptionWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_WINDOWTITLE  {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDropColorSelectCustomOptionLeaveDeepColor」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_LEAVE_DEEP_COLOR  {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_LEAVE_DEEP_COLOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDropColorSelectCustomOptionAdjustLevel」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_ADJUST_LEVEL  {
            get {
                return ResourceManager.GetString("SCN_DROP_COLOR_SELECT_CUSTOM_OPTION_ADJUST_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeEnhancement」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_ENHANCEMENT  {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeEnhancementMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_ENHANCEMENT_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeEnhancementLevel」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_ENHANCEMENT_LEVEL  {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeEnhancementLevelWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_ENHANCEMENT_LEVEL_WINDOWTITLE  {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT_LEVEL_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNEdgeEnhancementLevelLabel」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_EDGE_ENHANCEMENT_LEVEL_LABEL  {
            get {
                return ResourceManager.GetString("SCN_EDGE_ENHANCEMENT_LEVEL_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNTextCorrectionMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_TEXT_CORRECTION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_TEXT_CORRECTION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNTextBoldface」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_TEXT_BOLDFACE {
            get {
                return ResourceManager.GetString("SCN_TEXT_BOLDFACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNTextEnhancement」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_TEXT_ENHANCEMENT  {
            get {
                return ResourceManager.GetString("SCN_TEXT_ENHANCEMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNTextEnhancementLevel」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_TEXT_ENHANCEMENT_LEVEL  {
            get {
                return ResourceManager.GetString("SCN_TEXT_ENHANCEMENT_LEVEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNTextEnhancementLevelWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_TEXT_ENHANCEMENT_LEVEL_WINDOWTITLE  {
            get {
                return ResourceManager.GetString("SCN_TEXT_ENHANCEMENT_LEVEL_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNTextEnhancementLevelLabel」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_TEXT_ENHANCEMENT_LEVEL_LABEL  {
            get {
                return ResourceManager.GetString("SCN_TEXT_ENHANCEMENT_LEVEL_LABEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNFadedTextCorrection」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_FADED_TEXT_CORRECTION {
            get {
                return ResourceManager.GetString("SCN_FADED_TEXT_CORRECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNFadedTextCorrectionMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_FADED_TEXT_CORRECTION_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_FADED_TEXT_CORRECTION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNDoubleFeedDetection」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_DOUBLE_FEED_DETECTION   {
            get {
                return ResourceManager.GetString("SCN_DOUBLE_FEED_DETECTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNCategolyTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_CATEGOLY_VALIDATION_TOOLTIP  {
            get {
                return ResourceManager.GetString("SCN_CATEGOLY_VALIDATION_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNSettingTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SETTING_VALIDATION_TOOLTIP  {
            get {
                return ResourceManager.GetString("SCN_SETTING_VALIDATION_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNSettingValidationTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SETTING_VALIDATION_TITLE  {
            get {
                return ResourceManager.GetString("SCN_SETTING_VALIDATION_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNSettingValidationMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SETTING_VALIDATION_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_SETTING_VALIDATION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNSettingValidationQuestionMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SETTING_VALIDATION_QUESTION_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_SETTING_VALIDATION_QUESTION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNScanningWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SCANNING_WINDOWTITLE  {
            get {
                return ResourceManager.GetString("SCN_SCANNING_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNScanningMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SCANNING_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_SCANNING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPageNumberMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PAGE_NUMBER_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_PAGE_NUMBER_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPageNumberWithTotalMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PAGE_NUMBER_WITH_TOTAL_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_PAGE_NUMBER_WITH_TOTAL_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNScanPreviewWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SCAN_PREVIEW_WINDOWTITLE  {
            get {
                return ResourceManager.GetString("SCN_SCAN_PREVIEW_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNScanAction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SCAN_ACTION   {
            get {
                return ResourceManager.GetString("SCN_SCAN_ACTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNSaveToPcFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SAVE_TO_PC_FUNCTION   {
            get {
                return ResourceManager.GetString("SCN_SAVE_TO_PC_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNOpenInApplicationFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OPEN_IN_APPLICATION_FUNCTION   {
            get {
                return ResourceManager.GetString("SCN_OPEN_IN_APPLICATION_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNAddScanFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_ADD_SCAN_FUNCTION   {
            get {
                return ResourceManager.GetString("SCN_ADD_SCAN_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNSelectedImage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SELECTED_IMAGE  {
            get {
                return ResourceManager.GetString("SCN_SELECTED_IMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNResultAllSelect」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_RESULT_ALL_SELECT  {
            get {
                return ResourceManager.GetString("SCN_RESULT_ALL_SELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNResultAllUnselect」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_RESULT_ALL_UNSELECT  {
            get {
                return ResourceManager.GetString("SCN_RESULT_ALL_UNSELECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNResultSelectTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_RESULT_SELECT_TOOLTIP  {
            get {
                return ResourceManager.GetString("SCN_RESULT_SELECT_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNResultUnselectTooltip」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_RESULT_UNSELECT_TOOLTIP  {
            get {
                return ResourceManager.GetString("SCN_RESULT_UNSELECT_TOOLTIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNRotateRight」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_ROTATE_RIGHT  {
            get {
                return ResourceManager.GetString("SCN_ROTATE_RIGHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNRotateLeft」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_ROTATE_LEFT  {
            get {
                return ResourceManager.GetString("SCN_ROTATE_LEFT", resourceCulture);
            }
        }

                /// <summary>
        ///   用語「SCNSavetoPCWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SAVE_TO_PC_WINDOWTITLE  {
            get {
                return ResourceManager.GetString("SCN_SAVE_TO_PC_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNFileName」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_FILE_NAME {
            get {
                return ResourceManager.GetString("SCN_FILE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNGuideInputFileMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_GUIDE_INPUT_FILE_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_GUIDE_INPUT_FILE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNGuideUnusableCharacterMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_GUIDE_UNUSABLE_CHARACTER_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_GUIDE_UNUSABLE_CHARACTER_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNFileType」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_FILE_TYPE {
            get {
                return ResourceManager.GetString("SCN_FILE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNFileNameExample」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_FILE_NAME_EXAMPLE  {
            get {
                return ResourceManager.GetString("SCN_FILE_NAME_EXAMPLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNMultipleFileNameForNormalScanMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_MULTIPLE_FILENAME_FOR_NORMAL_SCAN_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_MULTIPLE_FILENAME_FOR_NORMAL_SCAN_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNMultipleFileNameMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_MULTIPLE_FILENAME_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_MULTIPLE_FILENAME_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNSinglwFileName」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SINGLE_FILENAME_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_SINGLE_FILENAME_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNSavePlace」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SAVE_PLACE  {
            get {
                return ResourceManager.GetString("SCN_SAVE_PLACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNBrowseFolderFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_BROWSE_FOLDER_FUNCTION   {
            get {
                return ResourceManager.GetString("SCN_BROWSE_FOLDER_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNFileSize」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_FILE_SIZE  {
            get {
                return ResourceManager.GetString("SCN_FILE_SIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNFileSizeSmall」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_FILE_SIZE_SMALL  {
            get {
                return ResourceManager.GetString("SCN_FILE_SIZE_SMALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNFileSizeLarge」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_FILE_SIZE_LARGE  {
            get {
                return ResourceManager.GetString("SCN_FILE_SIZE_LARGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNQualityLow」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_QUALITY_LOW   {
            get {
                return ResourceManager.GetString("SCN_QUALITY_LOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNQualityHigh」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_QUALITY_HIGH   {
            get {
                return ResourceManager.GetString("SCN_QUALITY_HIGH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPageSplit」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PAGE_SPLIT  {
            get {
                return ResourceManager.GetString("SCN_PAGE_SPLIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPageSplitSingle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PAGE_SPLIT_SINGLE {
            get {
                return ResourceManager.GetString("SCN_PAGE_SPLIT_SINGLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPageSplitMultiple」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PAGE_SPLIT_MULTIPLE {
            get {
                return ResourceManager.GetString("SCN_PAGE_SPLIT_MULTIPLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPageSplitCustom」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PAGE_SPLIT_CUSTOM {
            get {
                return ResourceManager.GetString("SCN_PAGE_SPLIT_CUSTOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPageSplitPageUnit」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PAGE_SPLIT_PAGE_UNIT  {
            get {
                return ResourceManager.GetString("SCN_PAGE_SPLIT_PAGE_UNIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPasswordIsSetMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PASSWORD_IS_SET_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PASSWORD_IS_SET_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNOpenFolder」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OPEN_FOLDER  {
            get {
                return ResourceManager.GetString("SCN_OPEN_FOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNSearchablePDF」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SEARCHABLE_PDF  {
            get {
                return ResourceManager.GetString("SCN_SEARCHABLE_PDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNSeachablePDFMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SEARCHABLE_PDF_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_SEARCHABLE_PDF_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNOCRLanguage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNHighCompressionPDF」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_HIGH_COMPRESSION_PDF  {
            get {
                return ResourceManager.GetString("SCN_HIGH_COMPRESSION_PDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNHighCompressionPDFMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_HIGH_COMPRESSION_PDF_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_HIGH_COMPRESSION_PDF_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPasswordPDF」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PASSWORD_PDF  {
            get {
                return ResourceManager.GetString("SCN_PASSWORD_PDF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPasswordFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PASSWORD_FUNCTION   {
            get {
                return ResourceManager.GetString("SCN_PASSWORD_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeJPN」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_JPN  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_JPN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeENG」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_ENG  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_ENG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeFRE」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_FRE  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_FRE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeGER」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_GER  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_GER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeITA」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_ITA  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_ITA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeSPA」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_SPA  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_SPA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugePOR」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_POR  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_POR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeDUT」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_DUT  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_DUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeNOR」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_NOR  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_NOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeSWE」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_SWE  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_SWE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeDAN」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_DAN  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_DAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeCHN」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_CHN  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_CHN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeRUS」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_RUS  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_RUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeCZE」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_CZE  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_CZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeHUN」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_HUN  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_HUN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugePOL」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_POL  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_POL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeFIN」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_FIN  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_FIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeCHT」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_CHT  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_CHT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeBUL」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_BUL  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_BUL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeROM」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_ROM  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_ROM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeSVK」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_SVK  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_SVK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeKOR」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_KOR  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_KOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeTRK」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_TRK  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_TRK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeIND」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_IND  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_IND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeTHA」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_THA  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_THA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugePTB」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_PTB  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_PTB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeUKR」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_UKR  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_UKR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeSLV」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_SLV  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_SLV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeSRL」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_SRL  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_SRL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeHRV」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_HRV  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_HRV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeARU」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_ARU  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_ARU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNLangaugeVIT」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OCR_LANGUAGE_VIT  {
            get {
                return ResourceManager.GetString("SCN_OCR_LANGUAGE_VIT", resourceCulture);
            }
        }
                
        /// <summary>
        ///   用語「SCNPasswordWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PASSWORD_WINDOWTITLE   {
            get {
                return ResourceManager.GetString("SCN_PASSWORD_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPassword」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PASSWORD  {
            get {
                return ResourceManager.GetString("SCN_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPasswordConfirm」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_CONFIRM_PASSWORD  {
            get {
                return ResourceManager.GetString("SCN_CONFIRM_PASSWORD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNCompressImage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_COMPRESS_IMAGE {
            get {
                return ResourceManager.GetString("SCN_COMPRESS_IMAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNOpenInApplicationWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OPEN_IN_APPLICATION_WINDOWTITLE   {
            get {
                return ResourceManager.GetString("SCN_OPEN_IN_APPLICATION_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNApplicationName」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_APPLICATION_NAME  {
            get {
                return ResourceManager.GetString("SCN_APPLICATION_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNNoApplicationMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_NO_APPLICATION_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_NO_APPLICATION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNOpenInOtherApplicationFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_OPEN_IN_OTHER_APPLICATION_FUNCTION   {
            get {
                return ResourceManager.GetString("SCN_OPEN_IN_OTHER_APPLICATION_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNAttachToEmailAndSend」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_ATTACH_TO_EMAIL_AND_SEND   {
            get {
                return ResourceManager.GetString("SCN_ATTACH_TO_EMAIL_AND_SEND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNImageProcessingMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_IMAGE_PROCESSING_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_IMAGE_PROCESSING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNSaveToPcSavingMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_SAVE_TO_PC_SAVING_MESSAGE  {
            get {
                return ResourceManager.GetString("SCN_SAVE_TO_PC_SAVING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNAddScanWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_ADD_SCAN_WINDOWTITLE  {
            get {
                return ResourceManager.GetString("SCN_ADD_SCAN_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNAddScanMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_ADD_SCAN_MESSAGE   {
            get {
                return ResourceManager.GetString("SCN_ADD_SCAN_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNUserNotSavedErrorTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_USER_NOT_SAVED_ERROR_TITLE  {
            get {
                return ResourceManager.GetString("SCN_USER_NOT_SAVED_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNUserNotSavedErrorMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_USER_NOT_SAVED_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_USER_NOT_SAVED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPushScanNotifyWaitingTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PUSH_SCAN_NOTIFY_WAITING_TITLE  {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_WAITING_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPushScanNotifyWaitingMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PUSH_SCAN_NOTIFY_WAITING_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_WAITING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPushScanNotifyStartTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PUSH_SCAN_NOTIFY_START_TITLE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_START_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPushScanNotifyStartMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PUSH_SCAN_NOTIFY_START_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_START_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPushScanNotifyInProgressTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PUSH_SCAN_NOTIFY_INPROGRESS_TITLE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_INPROGRESS_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPushScanNotifyCompleteTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PUSH_SCAN_NOTIFY_COMPLETE_TITLE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_COMPLETE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「SCNPushScanNotifyCompleteMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SCN_PUSH_SCAN_NOTIFY_COMPLETE_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PUSH_SCAN_NOTIFY_COMPLETE_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflSelectWorkflowTemplateWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_SELECT_WORKFLOW_TEMPLATE_WINDOWTITLE  {
            get {
                return ResourceManager.GetString("WFL_SELECT_WORKFLOW_TEMPLATE_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflGuideSelectWorkflowTemplateMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_GUIDE_SELECT_WORKFLOW_TEMPLATE_MESSAGE  {
            get {
                return ResourceManager.GetString("WFL_GUIDE_SELECT_WORKFLOW_TEMPLATE_MESSAGE", resourceCulture);
            }
        }        

        /// <summary>
        ///   用語「WflTemplatePrint」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_TEMPLATE_PRINT  {
            get {
                return ResourceManager.GetString("WFL_TEMPLATE_PRINT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflTemplatePrintPrintUnderConstructionMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_TEMPLATE_PRINT_UNDER_CONSTRUCTION_MESSAGE   {
            get {
                return ResourceManager.GetString("WFL_TEMPLATE_PRINT_UNDER_CONSTRUCTION_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflTemplateScan」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_TEMPLATE_SCAN {
            get {
                return ResourceManager.GetString("WFL_TEMPLATE_SCAN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflTemplateScanSaveToPC」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_TEMPLATE_SCAN_SAVE_TO_PC {
            get {
                return ResourceManager.GetString("WFL_TEMPLATE_SCAN_SAVE_TO_PC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflSelectedWorkFlowTemplateFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_SELECT_WORKFLOW_TEMPLATE_FUNCTION  {
            get {
                return ResourceManager.GetString("WFL_SELECT_WORKFLOW_TEMPLATE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflCreateScanWorkflowWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE   {
            get {
                return ResourceManager.GetString("WFL_CREATE_SCAN_WORKFLOW_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflEditScanWorkflowWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_EDIT_SCAN_WORKFLOW_WINDOWTITLE   {
            get {
                return ResourceManager.GetString("WFL_EDIT_SCAN_WORKFLOW_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflGuideEditWorkflowMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_GUIDE_EDIT_WORKFLOW_MESSAGE  {
            get {
                return ResourceManager.GetString("WFL_GUIDE_EDIT_WORKFLOW_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflScanSettingFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_SCAN_SETTING_FUNCTION  {
            get {
                return ResourceManager.GetString("WFL_SCAN_SETTING_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflScanSaveToPcSettingFuncation」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_SCAN_SAVE_TO_PC_SETTING_FUNCTION  {
            get {
                return ResourceManager.GetString("WFL_SCAN_SAVE_TO_PC_SETTING_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflScanSaveToPcSettingGuideFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_SCAN_SAVE_TO_PC_SETTING_GUIDE_FUNCTION  {
            get {
                return ResourceManager.GetString("WFL_SCAN_SAVE_TO_PC_SETTING_GUIDE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflScanSetting」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_SCAN_SETTING  {
            get {
                return ResourceManager.GetString("WFL_SCAN_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflScanSaveToPcSetting」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_SCAN_SAVE_TO_PC_SETTING  {
            get {
                return ResourceManager.GetString("WFL_SCAN_SAVE_TO_PC_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflScanSaveToPcFileName」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_SCAN_SAVE_TO_PC_FILE_NAME  {
            get {
                return ResourceManager.GetString("WFL_SCAN_SAVE_TO_PC_FILE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflScanSaveToPcFileType」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_SCAN_SAVE_TO_PC_FILE_TYPE  {
            get {
                return ResourceManager.GetString("WFL_SCAN_SAVE_TO_PC_FILE_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflScanSaveToPcSavePlace」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_SCAN_SAVE_TO_PC_SAVE_PLACE  {
            get {
                return ResourceManager.GetString("WFL_SCAN_SAVE_TO_PC_SAVE_PLACE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflSettingOn」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_SETTING_ON  {
            get {
                return ResourceManager.GetString("WFL_SETTING_ON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflGuideStartWorkflowMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_GUIDE_START_WORKFLOW_MESSAGE  {
            get {
                return ResourceManager.GetString("WFL_GUIDE_START_WORKFLOW_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflSaveWorkflowWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_SAVE_WORKFLOW_WINDOWTITLE  {
            get {
                return ResourceManager.GetString("WFL_SAVE_WORKFLOW_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflGuideSaveWorkflowMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_GUIDE_SAVE_WORKFLOW_MESSAGE  {
            get {
                return ResourceManager.GetString("WFL_GUIDE_SAVE_WORKFLOW_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflWorkflowName」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_WORKFLOW_NAME  {
            get {
                return ResourceManager.GetString("WFL_WORKFLOW_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflWorkflowNameMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_WORKFLOW_NAME_MESSAGE  {
            get {
                return ResourceManager.GetString("WFL_WORKFLOW_NAME_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflOneTouchWorkflowSetting」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_ONETOUCH_WORKFLOW_SETTING   {
            get {
                return ResourceManager.GetString("WFL_ONETOUCH_WORKFLOW_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflOneTouchWorkflowSettingMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_ONETOUCH_WORKFLOW_SETTING_MESSAGE   {
            get {
                return ResourceManager.GetString("WFL_ONETOUCH_WORKFLOW_SETTING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflGuideUnusableCharacterMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_GUIDE_UNUSABLE_CHARACTER_MESSAGE  {
            get {
                return ResourceManager.GetString("WFL_GUIDE_UNUSABLE_CHARACTER_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflUserNotSavedErrorTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_USER_NOT_SAVED_ERROR_TITLE  {
            get {
                return ResourceManager.GetString("WFL_USER_NOT_SAVED_ERROR_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflCreateUserNotSavedErrorMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_CREATE_USER_NOT_SAVED_ERROR_MESSAGE  {
            get {
                return ResourceManager.GetString("WFL_CREATE_USER_NOT_SAVED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflEditUserNotSavedErrorMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_EDIT_USER_NOT_SAVED_ERROR_MESSAGE  {
            get {
                return ResourceManager.GetString("WFL_EDIT_USER_NOT_SAVED_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflCreateExitFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_CREATE_EXIT_FUNCTION  {
            get {
                return ResourceManager.GetString("WFL_CREATE_EXIT_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflCreateCancelFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_CREATE_CANCEL_FUNCTION  {
            get {
                return ResourceManager.GetString("WFL_CREATE_CANCEL_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflEditExitFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_EDIT_EXIT_FUNCTION  {
            get {
                return ResourceManager.GetString("WFL_EDIT_EXIT_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflEditCancelFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_EDIT_CANCEL_FUNCTION {
            get {
                return ResourceManager.GetString("WFL_EDIT_CANCEL_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflRunningWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_RUNNING_WINDOWTITLE {
            get {
                return ResourceManager.GetString("WFL_RUNNING_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「WflRunningMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string WFL_RUNNING_MESSAGE  {
            get {
                return ResourceManager.GetString("WFL_RUNNING_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfCategoryProduct」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_CATEGORY_PRODUCT {
            get {
                return ResourceManager.GetString("INF_CATEGORY_PRODUCT", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「InfCategoryAccount」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_CATEGORY_ACCOUNT {
            get {
                return ResourceManager.GetString("INF_CATEGORY_ACCOUNT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfCategoryWorkflow」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_CATEGORY_WORKFLOW  {
            get {
                return ResourceManager.GetString("INF_CATEGORY_WORKFLOW", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「InfCategoryOther」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_CATEGORY_OTHER  {
            get {
                return ResourceManager.GetString("INF_CATEGORY_OTHER", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「InfCategoryScanKey」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_CATEGORY_SCANKEY  {
            get {
                return ResourceManager.GetString("INF_CATEGORY_SCANKEY", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「InfInformationWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_INFORMATION_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_INFORMATION_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfNewFeatures」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_NEW_FEATURES {
            get {
                return ResourceManager.GetString("INF_NEW_FEATURES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfOpenGuidanceFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_OPEN_GUIDANCE_FUNCTION {
            get {
                return ResourceManager.GetString("INF_OPEN_GUIDANCE_FUNCTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfWflIcon」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_WFL_ICON {
            get {
                return ResourceManager.GetString("INF_WFL_ICON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfWflWorkflowName」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_WFL_WORKFLOW_NAME {
            get {
                return ResourceManager.GetString("INF_WFL_WORKFLOW_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfWflDeviceName」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_WFL_DEVICE_NAME {
            get {
                return ResourceManager.GetString("INF_WFL_DEVICE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfWflOnetouchWorkflow」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_WFL_ONETOUCH_WORKFLOW {
            get {
                return ResourceManager.GetString("INF_WFL_ONETOUCH_WORKFLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfWflNoWorkflow」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_WFL_NO_WORKFLOW {
            get {
                return ResourceManager.GetString("INF_WFL_NO_WORKFLOW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfWflDeleteWorkflowWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_WFL_DELETE_WORKFLOW_WINDOWTITLE  {
            get {
                return ResourceManager.GetString("INF_WFL_DELETE_WORKFLOW_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfWflDeleteWorkflowMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_WFL_DELETE_WORKFLOW_MESSAGE  {
            get {
                return ResourceManager.GetString("INF_WFL_DELETE_WORKFLOW_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfAbountApplication」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_ABOUT_APPLICATION  {
            get {
                return ResourceManager.GetString("INF_ABOUT_APPLICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfConfirmVersion」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_CONFIRM_VERSION  {
            get {
                return ResourceManager.GetString("INF_CONFIRM_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfLicense」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_LICENSE  {
            get {
                return ResourceManager.GetString("INF_LICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfConfirmLicense」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_CONFIRM_LICENSE  {
            get {
                return ResourceManager.GetString("INF_CONFIRM_LICENSE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfApplicationImprovementProgram」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_APPLICATION_IMPROVEMENT_PROGRAM   {
            get {
                return ResourceManager.GetString("INF_APPLICATION_IMPROVEMENT_PROGRAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfThanksForProgram」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_THANKYOU_MESSAGE {
            get {
                return ResourceManager.GetString("INF_THANKYOU_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfPrivacyPolicy」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_PRIVACYPOLICY  {
            get {
                return ResourceManager.GetString("INF_PRIVACYPOLICY", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「InfUpdateNotification」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_UPDATE_NOTIFICATION {
            get {
                return ResourceManager.GetString("INF_UPDATE_NOTIFICATION", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「InfUpdateDoNotNotify」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_UPDATE_DO_NOT_NOTIFY {
            get {
                return ResourceManager.GetString("INF_UPDATE_DO_NOT_NOTIFY", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「InfUpdateAlwaysNotify」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_UPDATE_ALWAYS_NOTIFY {
            get {
                return ResourceManager.GetString("INF_UPDATE_ALWAYS_NOTIFY", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「InfCheckUpdateFunction」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_CHECK_UPDATE_FUNCTION {
            get {
                return ResourceManager.GetString("INF_CHECK_UPDATE_FUNCTION", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「InfUpToDateTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_UP_TO_DATE_TITLE {
            get {
                return ResourceManager.GetString("INF_UP_TO_DATE_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfVersionWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_VERSION_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_VERSION_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfLicenseWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_LICENSE_WINDOWTITLE {
            get {
                return ResourceManager.GetString("INF_LICENSE_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfLicenseText」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_LICENSE_TEXT {
            get {
                return ResourceManager.GetString("INF_LICENSE_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfRecommendedInformationWindowTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_RECOMMENDED_INFORMATION_WINDOWTITLE {
             get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_WINDOWTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfRecommendedInformationTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_RECOMMENDED_INFORMATION_TITLE {
            get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_TITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   用語「InfRecommendedInformationMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_RECOMMENDED_INFORMATION_MESSAGE {
            get {
                return ResourceManager.GetString("INF_RECOMMENDED_INFORMATION_MESSAGE", resourceCulture);
            }
        }

                                /// <summary>
        ///   用語「InfScanKeyNoDevicesMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_SCANKEY_NO_DEVICES_MESSAGE {
            get {
                return ResourceManager.GetString("INF_SCANKEY_NO_DEVICES_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「InfScanKeySetButton」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_SCANKEY_SET_BUTTON {
            get {
                return ResourceManager.GetString("INF_SCANKEY_SET_BUTTON", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「InfScanKeyOthersTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_SCANKEY_OTHERS_TITLE {
            get {
                return ResourceManager.GetString("INF_SCANKEY_OTHERS_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「InfScanKeyDeleteTitle」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_SCANKEY_DELETE_TITLE {
            get {
                return ResourceManager.GetString("INF_SCANKEY_DELETE_TITLE", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「InfScanKeyDeleteMessage」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_SCANKEY_DELETE_MESSAGE {
            get {
                return ResourceManager.GetString("INF_SCANKEY_DELETE_MESSAGE", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「InfScanKeyDeleteDeviceName」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_SCANKEY_DELETE_DEVICE_NAME {
            get {
                return ResourceManager.GetString("INF_SCANKEY_DELETE_DEVICE_NAME", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「InfScanKeyDeleteDeviceInfo」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string INF_SCANKEY_DELETE_DEVICE_INFO {
            get {
                return ResourceManager.GetString("INF_SCANKEY_DELETE_DEVICE_INFO", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「MenuIpsAbout」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_IPS_ABOUT {
        get {
                return ResourceManager.GetString("MENU_IPS_ABOUT", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「MenuIpsHide」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_IPS_HIDE {
        get {
                return ResourceManager.GetString("MENU_IPS_HIDE", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「MenuIpsHideOthers」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_IPS_HIDE_OTHERS {
        get {
                return ResourceManager.GetString("MENU_IPS_HIDE_OTHERS", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「MenuIpsShowAll」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_IPS_SHOW_ALL {
        get {
                return ResourceManager.GetString("MENU_IPS_SHOW_ALL", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「MenuIpsQuit」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_IPS_QUIT {
        get {
                return ResourceManager.GetString("MENU_IPS_QUIT", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「MenuWindow」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_WINDOW {
        get {
                return ResourceManager.GetString("MENU_WINDOW", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「MenuWindowMinimize」に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MENU_WINDOW_MINIMIZE {
        get {
                return ResourceManager.GetString("MENU_WINDOW_MINIMIZE", resourceCulture);
            }
        }

        /// <summary>
        ///   用語「MenuWindowZoom」に類似しているローカライズされた文字列を検索します。
        /// </summary>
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
