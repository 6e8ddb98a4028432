/*
 * Plain settings bag that NotifierSettingService serializes to XML; both flags default to false.
 */
namespace Elravo.Notifier.Wpf.ValueObjects
{
    /// <summary>
    /// 通知画面の設定情報
    /// </summary>
    public class NotifierSetting
    {
        public bool ShouldShowErrorOnly { get; set; }
        public bool IsInformationDisplayed { get; set; }
    }

}
