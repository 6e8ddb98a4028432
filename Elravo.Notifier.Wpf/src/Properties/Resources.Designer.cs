namespace Elravo.Notifier.Wpf.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して ResGen
    // を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elravo.Notifier.Wpf.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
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
        
        public static string _10900 {
            get {
                return ResourceManager.GetString("10900", resourceCulture);
            }
        }
        
        public static string _10901 {
            get {
                return ResourceManager.GetString("10901", resourceCulture);
            }
        }
        
        public static string _10902 {
            get {
                return ResourceManager.GetString("10902", resourceCulture);
            }
        }
        
        public static string _10903 {
            get {
                return ResourceManager.GetString("10903", resourceCulture);
            }
        }
        
        public static string _10904 {
            get {
                return ResourceManager.GetString("10904", resourceCulture);
            }
        }
        
        public static string _10905 {
            get {
                return ResourceManager.GetString("10905", resourceCulture);
            }
        }
        
        public static string _10906 {
            get {
                return ResourceManager.GetString("10906", resourceCulture);
            }
        }
        
        public static string _10907 {
            get {
                return ResourceManager.GetString("10907", resourceCulture);
            }
        }
        
        public static string _10908 {
            get {
                return ResourceManager.GetString("10908", resourceCulture);
            }
        }
        
        public static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }
        
        public static string AdditionalMessage {
            get {
                return ResourceManager.GetString("AdditionalMessage", resourceCulture);
            }
        }
        
        public static string Anytime {
            get {
                return ResourceManager.GetString("Anytime", resourceCulture);
            }
        }
        
        public static string APP_APPLICATION_NAME {
            get {
                return ResourceManager.GetString("APP_APPLICATION_NAME", resourceCulture);
            }
        }
        
        public static string APP_CLOSE_FUNCTION {
            get {
                return ResourceManager.GetString("APP_CLOSE_FUNCTION", resourceCulture);
            }
        }
        
        public static string APP_DISPLAY_NOTIFICATION_MENU_MESSAGE {
            get {
                return ResourceManager.GetString("APP_DISPLAY_NOTIFICATION_MENU_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_EXIT_MENU_MESSAGE {
            get {
                return ResourceManager.GetString("APP_EXIT_MENU_MESSAGE", resourceCulture);
            }
        }
        
        public static string APP_ICON_TOOLTIP_ON_CLOSE {
            get {
                return ResourceManager.GetString("APP_ICON_TOOLTIP_ON_CLOSE", resourceCulture);
            }
        }
        
        public static string APP_ICON_TOOLTIP_ON_OPEN {
            get {
                return ResourceManager.GetString("APP_ICON_TOOLTIP_ON_OPEN", resourceCulture);
            }
        }
        
        public static string APP_INFORMATION_MESSAGE_BODY {
            get {
                return ResourceManager.GetString("APP_INFORMATION_MESSAGE_BODY", resourceCulture);
            }
        }
        
        public static string APP_INFORMATION_MESSAGE_NOTICE {
            get {
                return ResourceManager.GetString("APP_INFORMATION_MESSAGE_NOTICE", resourceCulture);
            }
        }
        
        public static string APP_INFORMATION_TITLE {
            get {
                return ResourceManager.GetString("APP_INFORMATION_TITLE", resourceCulture);
            }
        }
        
        public static string APP_OK_FUNCTION {
            get {
                return ResourceManager.GetString("APP_OK_FUNCTION", resourceCulture);
            }
        }
        
        public static string BalloonMes {
            get {
                return ResourceManager.GetString("BalloonMes", resourceCulture);
            }
        }
        
        public static string BarCartridge {
            get {
                return ResourceManager.GetString("BarCartridge", resourceCulture);
            }
        }
        
        public static string BarSubTank {
            get {
                return ResourceManager.GetString("BarSubTank", resourceCulture);
            }
        }
        
        public static string BlackPrintSentence1 {
            get {
                return ResourceManager.GetString("BlackPrintSentence1", resourceCulture);
            }
        }
        
        public static string BlackPrintSentence1_Tank {
            get {
                return ResourceManager.GetString("BlackPrintSentence1_Tank", resourceCulture);
            }
        }
        
        public static string BlackPrintSentence2 {
            get {
                return ResourceManager.GetString("BlackPrintSentence2", resourceCulture);
            }
        }
        
        public static string BlackPrintSentence2_Tank {
            get {
                return ResourceManager.GetString("BlackPrintSentence2_Tank", resourceCulture);
            }
        }
        
        public static string BlackPrintSentence3 {
            get {
                return ResourceManager.GetString("BlackPrintSentence3", resourceCulture);
            }
        }
        
        public static string BlackPrintSentence4 {
            get {
                return ResourceManager.GetString("BlackPrintSentence4", resourceCulture);
            }
        }
        
        public static string BlackPrintTitle {
            get {
                return ResourceManager.GetString("BlackPrintTitle", resourceCulture);
            }
        }
        
        public static string BlackPrintTitle_Tank {
            get {
                return ResourceManager.GetString("BlackPrintTitle_Tank", resourceCulture);
            }
        }
        
        public static string ButtonCancel {
            get {
                return ResourceManager.GetString("ButtonCancel", resourceCulture);
            }
        }
        
        public static string ButtonCheckNow {
            get {
                return ResourceManager.GetString("ButtonCheckNow", resourceCulture);
            }
        }
        
        public static string ButtonClose {
            get {
                return ResourceManager.GetString("ButtonClose", resourceCulture);
            }
        }
        
        public static string ButtonOK {
            get {
                return ResourceManager.GetString("ButtonOK", resourceCulture);
            }
        }
        
        public static string ButtonWebSupport {
            get {
                return ResourceManager.GetString("ButtonWebSupport", resourceCulture);
            }
        }
        
        public static string CannotSentence1 {
            get {
                return ResourceManager.GetString("CannotSentence1", resourceCulture);
            }
        }
        
        public static string CannotSentence2 {
            get {
                return ResourceManager.GetString("CannotSentence2", resourceCulture);
            }
        }
        
        public static string CannotSentence2_Tank {
            get {
                return ResourceManager.GetString("CannotSentence2_Tank", resourceCulture);
            }
        }
        
        public static string CategoryAppli {
            get {
                return ResourceManager.GetString("CategoryAppli", resourceCulture);
            }
        }
        
        public static string CategoryDevice {
            get {
                return ResourceManager.GetString("CategoryDevice", resourceCulture);
            }
        }
        
        public static string CheckInfoLater {
            get {
                return ResourceManager.GetString("CheckInfoLater", resourceCulture);
            }
        }
        
        public static string CheckInkTank {
            get {
                return ResourceManager.GetString("CheckInkTank", resourceCulture);
            }
        }
        
        public static string ClickHereForHelp {
            get {
                return ResourceManager.GetString("ClickHereForHelp", resourceCulture);
            }
        }
        
        public static string Color_Black {
            get {
                return ResourceManager.GetString("Color_Black", resourceCulture);
            }
        }
        
        public static string Color_Cyan {
            get {
                return ResourceManager.GetString("Color_Cyan", resourceCulture);
            }
        }
        
        public static string Color_Magenta {
            get {
                return ResourceManager.GetString("Color_Magenta", resourceCulture);
            }
        }
        
        public static string Color_Yellow {
            get {
                return ResourceManager.GetString("Color_Yellow", resourceCulture);
            }
        }
        
        public static string Dev2Display {
            get {
                return ResourceManager.GetString("Dev2Display", resourceCulture);
            }
        }
        
        public static string Dev2Monitor {
            get {
                return ResourceManager.GetString("Dev2Monitor", resourceCulture);
            }
        }
        
        public static string DisplayOptions {
            get {
                return ResourceManager.GetString("DisplayOptions", resourceCulture);
            }
        }
        
        public static string EditAttention1_1 {
            get {
                return ResourceManager.GetString("EditAttention1_1", resourceCulture);
            }
        }
        
        public static string EditAttentionTitle {
            get {
                return ResourceManager.GetString("EditAttentionTitle", resourceCulture);
            }
        }
        
        public static string EditDetails2_1 {
            get {
                return ResourceManager.GetString("EditDetails2_1", resourceCulture);
            }
        }
        
        public static string EditDetails2_2 {
            get {
                return ResourceManager.GetString("EditDetails2_2", resourceCulture);
            }
        }
        
        public static string EditDetails2_3 {
            get {
                return ResourceManager.GetString("EditDetails2_3", resourceCulture);
            }
        }
        
        public static string EditDetails2_4 {
            get {
                return ResourceManager.GetString("EditDetails2_4", resourceCulture);
            }
        }
        
        public static string EditDetails2_5 {
            get {
                return ResourceManager.GetString("EditDetails2_5", resourceCulture);
            }
        }
        
        public static string EditDetailsTitle {
            get {
                return ResourceManager.GetString("EditDetailsTitle", resourceCulture);
            }
        }
        
        public static string EnablePrintFinishNotice {
            get {
                return ResourceManager.GetString("EnablePrintFinishNotice", resourceCulture);
            }
        }
        
        public static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        public static string ExitSentence1 {
            get {
                return ResourceManager.GetString("ExitSentence1", resourceCulture);
            }
        }
        
        public static string FirmUpdateAttentionCheckNow {
            get {
                return ResourceManager.GetString("FirmUpdateAttentionCheckNow", resourceCulture);
            }
        }
        
        public static string FirmUpdateSentence1 {
            get {
                return ResourceManager.GetString("FirmUpdateSentence1", resourceCulture);
            }
        }
        
        public static string FirmUpdateSentence2 {
            get {
                return ResourceManager.GetString("FirmUpdateSentence2", resourceCulture);
            }
        }
        
        public static string FirmUpdateSentence3 {
            get {
                return ResourceManager.GetString("FirmUpdateSentence3", resourceCulture);
            }
        }
        
        public static string FirmUpdateSentence4 {
            get {
                return ResourceManager.GetString("FirmUpdateSentence4", resourceCulture);
            }
        }
        
        public static string FontName {
            get {
                return ResourceManager.GetString("FontName", resourceCulture);
            }
        }
        
        public static string IconMenuExit {
            get {
                return ResourceManager.GetString("IconMenuExit", resourceCulture);
            }
        }
        
        public static string IconMenuOpen {
            get {
                return ResourceManager.GetString("IconMenuOpen", resourceCulture);
            }
        }
        
        public static string IDDLGSTR_2201 {
            get {
                return ResourceManager.GetString("IDDLGSTR_2201", resourceCulture);
            }
        }
        
        public static string IDDLGSTR_2203 {
            get {
                return ResourceManager.GetString("IDDLGSTR_2203", resourceCulture);
            }
        }
        
        public static string IDDLGSTR_2301 {
            get {
                return ResourceManager.GetString("IDDLGSTR_2301", resourceCulture);
            }
        }
        
        public static string IDS_STRING_ONLY_BLACK_PRINTING_TITLE {
            get {
                return ResourceManager.GetString("IDS_STRING_ONLY_BLACK_PRINTING_TITLE", resourceCulture);
            }
        }
        
        public static string IsoBased {
            get {
                return ResourceManager.GetString("IsoBased", resourceCulture);
            }
        }
        
        public static string IsoBasedGuide {
            get {
                return ResourceManager.GetString("IsoBasedGuide", resourceCulture);
            }
        }
        
        public static string IsoBasedSelected {
            get {
                return ResourceManager.GetString("IsoBasedSelected", resourceCulture);
            }
        }
        
        public static string KmoSiteBal {
            get {
                return ResourceManager.GetString("KmoSiteBal", resourceCulture);
            }
        }
        
        public static string KmoSiteOrg {
            get {
                return ResourceManager.GetString("KmoSiteOrg", resourceCulture);
            }
        }
        
        public static string LanguageName {
            get {
                return ResourceManager.GetString("LanguageName", resourceCulture);
            }
        }
        
        public static string ListCategory {
            get {
                return ResourceManager.GetString("ListCategory", resourceCulture);
            }
        }
        
        public static string ListDescription {
            get {
                return ResourceManager.GetString("ListDescription", resourceCulture);
            }
        }
        
        public static string ListFirmware {
            get {
                return ResourceManager.GetString("ListFirmware", resourceCulture);
            }
        }
        
        public static string ListLatestVersion {
            get {
                return ResourceManager.GetString("ListLatestVersion", resourceCulture);
            }
        }
        
        public static string ListPrinterName {
            get {
                return ResourceManager.GetString("ListPrinterName", resourceCulture);
            }
        }
        
        public static string MesResult1 {
            get {
                return ResourceManager.GetString("MesResult1", resourceCulture);
            }
        }
        
        public static string MesResult1_APPLI {
            get {
                return ResourceManager.GetString("MesResult1_APPLI", resourceCulture);
            }
        }
        
        public static string MesResult2 {
            get {
                return ResourceManager.GetString("MesResult2", resourceCulture);
            }
        }
        
        public static string MesResult2_APPLI {
            get {
                return ResourceManager.GetString("MesResult2_APPLI", resourceCulture);
            }
        }
        
        public static string MesResult3 {
            get {
                return ResourceManager.GetString("MesResult3", resourceCulture);
            }
        }
        
        public static string MesResult4 {
            get {
                return ResourceManager.GetString("MesResult4", resourceCulture);
            }
        }
        
        public static string MesResult5 {
            get {
                return ResourceManager.GetString("MesResult5", resourceCulture);
            }
        }
        
        public static string MoreInfoButton {
            get {
                return ResourceManager.GetString("MoreInfoButton", resourceCulture);
            }
        }
        
        public static string NetworkRepairTool {
            get {
                return ResourceManager.GetString("NetworkRepairTool", resourceCulture);
            }
        }
        
        public static string NetworkRepairToolText {
            get {
                return ResourceManager.GetString("NetworkRepairToolText", resourceCulture);
            }
        }
        
        public static string NonGenuineCartridgeGuide {
            get {
                return ResourceManager.GetString("NonGenuineCartridgeGuide", resourceCulture);
            }
        }
        
        public static string Notice10s {
            get {
                return ResourceManager.GetString("Notice10s", resourceCulture);
            }
        }
        
        public static string Notice5s {
            get {
                return ResourceManager.GetString("Notice5s", resourceCulture);
            }
        }
        
        public static string NotificationAgree {
            get {
                return ResourceManager.GetString("NotificationAgree", resourceCulture);
            }
        }
        
        public static string NotificationAllow {
            get {
                return ResourceManager.GetString("NotificationAllow", resourceCulture);
            }
        }
        
        public static string NotificationContent {
            get {
                return ResourceManager.GetString("NotificationContent", resourceCulture);
            }
        }
        
        public static string NotificationDisagree {
            get {
                return ResourceManager.GetString("NotificationDisagree", resourceCulture);
            }
        }
        
        public static string NotificationDisagreeDescription {
            get {
                return ResourceManager.GetString("NotificationDisagreeDescription", resourceCulture);
            }
        }
        
        public static string NotificationItem1 {
            get {
                return ResourceManager.GetString("NotificationItem1", resourceCulture);
            }
        }
        
        public static string NotificationItem2 {
            get {
                return ResourceManager.GetString("NotificationItem2", resourceCulture);
            }
        }
        
        public static string NotificationItems {
            get {
                return ResourceManager.GetString("NotificationItems", resourceCulture);
            }
        }
        
        public static string NotificationListPage {
            get {
                return ResourceManager.GetString("NotificationListPage", resourceCulture);
            }
        }
        
        public static string Notifications {
            get {
                return ResourceManager.GetString("Notifications", resourceCulture);
            }
        }
        
        public static string NotificationSettingsPage {
            get {
                return ResourceManager.GetString("NotificationSettingsPage", resourceCulture);
            }
        }
        
        public static string NotificationTip {
            get {
                return ResourceManager.GetString("NotificationTip", resourceCulture);
            }
        }
        
        public static string Options {
            get {
                return ResourceManager.GetString("Options", resourceCulture);
            }
        }
        
        public static string OtherSettings {
            get {
                return ResourceManager.GetString("OtherSettings", resourceCulture);
            }
        }
        
        public static string PrintFinishNoticeTime {
            get {
                return ResourceManager.GetString("PrintFinishNoticeTime", resourceCulture);
            }
        }
        
        public static string RadioLevel1 {
            get {
                return ResourceManager.GetString("RadioLevel1", resourceCulture);
            }
        }
        
        public static string RadioLevel2 {
            get {
                return ResourceManager.GetString("RadioLevel2", resourceCulture);
            }
        }
        
        public static string RadioLevel3 {
            get {
                return ResourceManager.GetString("RadioLevel3", resourceCulture);
            }
        }
        
        public static string RemainingPage {
            get {
                return ResourceManager.GetString("RemainingPage", resourceCulture);
            }
        }
        
        public static string RemainingPageAdditionalGuide {
            get {
                return ResourceManager.GetString("RemainingPageAdditionalGuide", resourceCulture);
            }
        }
        
        public static string RemainingPageButton {
            get {
                return ResourceManager.GetString("RemainingPageButton", resourceCulture);
            }
        }
        
        public static string RemainingPageGuide {
            get {
                return ResourceManager.GetString("RemainingPageGuide", resourceCulture);
            }
        }
        
        public static string RemainingPageSettings {
            get {
                return ResourceManager.GetString("RemainingPageSettings", resourceCulture);
            }
        }
        
        public static string RemainingPageSettingsGuide {
            get {
                return ResourceManager.GetString("RemainingPageSettingsGuide", resourceCulture);
            }
        }
        
        public static string RemainingPageTitle {
            get {
                return ResourceManager.GetString("RemainingPageTitle", resourceCulture);
            }
        }
        
        public static string ResultSentence1 {
            get {
                return ResourceManager.GetString("ResultSentence1", resourceCulture);
            }
        }
        
        public static string ResultSentence1_2 {
            get {
                return ResourceManager.GetString("ResultSentence1_2", resourceCulture);
            }
        }
        
        public static string ResultSentence2 {
            get {
                return ResourceManager.GetString("ResultSentence2", resourceCulture);
            }
        }
        
        public static string SCN_FOLDER_OPEN_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_FOLDER_OPEN_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_FOLDER_OPEN_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_FOLDER_OPEN_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_IPS_CONNECTION_ERROR_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_IPS_CONNECTION_ERROR_MESSAGE", resourceCulture);
            }
        }
        
        public static string SCN_IPS_CONNECTION_ERROR_TITLE {
            get {
                return ResourceManager.GetString("SCN_IPS_CONNECTION_ERROR_TITLE", resourceCulture);
            }
        }
        
        public static string SCN_OPEN_FOLDER_FUNCTION {
            get {
                return ResourceManager.GetString("SCN_OPEN_FOLDER_FUNCTION", resourceCulture);
            }
        }
        
        public static string SCN_PAGE_NUMBER_MESSAGE {
            get {
                return ResourceManager.GetString("SCN_PAGE_NUMBER_MESSAGE", resourceCulture);
            }
        }
        
        public static string ShowSTM {
            get {
                return ResourceManager.GetString("ShowSTM", resourceCulture);
            }
        }
        
        public static string SoftUpdates {
            get {
                return ResourceManager.GetString("SoftUpdates", resourceCulture);
            }
        }
        
        public static string SoftUpdatesSetting {
            get {
                return ResourceManager.GetString("SoftUpdatesSetting", resourceCulture);
            }
        }
        
        public static string StaticSelectDev2Display {
            get {
                return ResourceManager.GetString("StaticSelectDev2Display", resourceCulture);
            }
        }
        
        public static string StaticSelectDev2Monitor {
            get {
                return ResourceManager.GetString("StaticSelectDev2Monitor", resourceCulture);
            }
        }
        
        public static string StaticShowSTM {
            get {
                return ResourceManager.GetString("StaticShowSTM", resourceCulture);
            }
        }
        
        public static string StaticSoundSettings {
            get {
                return ResourceManager.GetString("StaticSoundSettings", resourceCulture);
            }
        }
        
        public static string StaticStartupSettings {
            get {
                return ResourceManager.GetString("StaticStartupSettings", resourceCulture);
            }
        }
        
        public static string StaticTroubleShooting {
            get {
                return ResourceManager.GetString("StaticTroubleShooting", resourceCulture);
            }
        }
        
        public static string StaticWarningNotification {
            get {
                return ResourceManager.GetString("StaticWarningNotification", resourceCulture);
            }
        }
        
        public static string StmSettings {
            get {
                return ResourceManager.GetString("StmSettings", resourceCulture);
            }
        }
        
        public static string STR_IDS_PLAIN {
            get {
                return ResourceManager.GetString("STR_IDS_PLAIN", resourceCulture);
            }
        }
        
        public static string StsBusy {
            get {
                return ResourceManager.GetString("StsBusy", resourceCulture);
            }
        }
        
        public static string StsError {
            get {
                return ResourceManager.GetString("StsError", resourceCulture);
            }
        }
        
        public static string StsNoDevice {
            get {
                return ResourceManager.GetString("StsNoDevice", resourceCulture);
            }
        }
        
        public static string StsOffLine {
            get {
                return ResourceManager.GetString("StsOffLine", resourceCulture);
            }
        }
        
        public static string StsReady {
            get {
                return ResourceManager.GetString("StsReady", resourceCulture);
            }
        }
        
        public static string StsWarning {
            get {
                return ResourceManager.GetString("StsWarning", resourceCulture);
            }
        }
        
        public static string SubCheckAuto {
            get {
                return ResourceManager.GetString("SubCheckAuto", resourceCulture);
            }
        }
        
        public static string SubCheckConfirm {
            get {
                return ResourceManager.GetString("SubCheckConfirm", resourceCulture);
            }
        }
        
        public static string SubCheckLoadStartup {
            get {
                return ResourceManager.GetString("SubCheckLoadStartup", resourceCulture);
            }
        }
        
        public static string SubRadio10Days {
            get {
                return ResourceManager.GetString("SubRadio10Days", resourceCulture);
            }
        }
        
        public static string SubRadio1Day {
            get {
                return ResourceManager.GetString("SubRadio1Day", resourceCulture);
            }
        }
        
        public static string SubRadio3Days {
            get {
                return ResourceManager.GetString("SubRadio3Days", resourceCulture);
            }
        }
        
        public static string SubRadio5Days {
            get {
                return ResourceManager.GetString("SubRadio5Days", resourceCulture);
            }
        }
        
        public static string SubRadioAlarm {
            get {
                return ResourceManager.GetString("SubRadioAlarm", resourceCulture);
            }
        }
        
        public static string SubRadioAnytime {
            get {
                return ResourceManager.GetString("SubRadioAnytime", resourceCulture);
            }
        }
        
        public static string SubRadioNone {
            get {
                return ResourceManager.GetString("SubRadioNone", resourceCulture);
            }
        }
        
        public static string SubRadioOff {
            get {
                return ResourceManager.GetString("SubRadioOff", resourceCulture);
            }
        }
        
        public static string SubRadioOnlyPrint {
            get {
                return ResourceManager.GetString("SubRadioOnlyPrint", resourceCulture);
            }
        }
        
        public static string SubRadioVoice {
            get {
                return ResourceManager.GetString("SubRadioVoice", resourceCulture);
            }
        }
        
        public static string SubStaticVersion {
            get {
                return ResourceManager.GetString("SubStaticVersion", resourceCulture);
            }
        }
        
        public static string TabAdvanced {
            get {
                return ResourceManager.GetString("TabAdvanced", resourceCulture);
            }
        }
        
        public static string TabBasic {
            get {
                return ResourceManager.GetString("TabBasic", resourceCulture);
            }
        }
        
        public static string ToolsEnable {
            get {
                return ResourceManager.GetString("ToolsEnable", resourceCulture);
            }
        }
        
        public static string TooltipMes {
            get {
                return ResourceManager.GetString("TooltipMes", resourceCulture);
            }
        }
        
        public static string Tray {
            get {
                return ResourceManager.GetString("Tray", resourceCulture);
            }
        }
        
        public static string TroubleCheckDontAgain {
            get {
                return ResourceManager.GetString("TroubleCheckDontAgain", resourceCulture);
            }
        }
        
        public static string TroubleConnectConfirm1 {
            get {
                return ResourceManager.GetString("TroubleConnectConfirm1", resourceCulture);
            }
        }
        
        public static string TroubleConnectConfirm2 {
            get {
                return ResourceManager.GetString("TroubleConnectConfirm2", resourceCulture);
            }
        }
        
        public static string TroubleErrorBrowse {
            get {
                return ResourceManager.GetString("TroubleErrorBrowse", resourceCulture);
            }
        }
        
        public static string TroubleShooting {
            get {
                return ResourceManager.GetString("TroubleShooting", resourceCulture);
            }
        }
        
        public static string UITitle {
            get {
                return ResourceManager.GetString("UITitle", resourceCulture);
            }
        }
        
        public static string UsageBased {
            get {
                return ResourceManager.GetString("UsageBased", resourceCulture);
            }
        }
        
        public static string UsageBasedGuide {
            get {
                return ResourceManager.GetString("UsageBasedGuide", resourceCulture);
            }
        }
        
        public static string UsageBasedSelected {
            get {
                return ResourceManager.GetString("UsageBasedSelected", resourceCulture);
            }
        }
        
        public static string WaitCheckingServer {
            get {
                return ResourceManager.GetString("WaitCheckingServer", resourceCulture);
            }
        }
    }
}
