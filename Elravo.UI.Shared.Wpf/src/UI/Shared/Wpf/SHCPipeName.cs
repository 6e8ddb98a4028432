namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// SHCのパイプ名
    /// </summary>
    public static class SHCPipeName
    {
        /// <summary>
        /// 通知用リクエスト(SCN->SHC)用パイプ名
        /// </summary>
        public const string RequestCommand = "iPSReceiveRequestCommandPipe_ZX";

        /// <summary>
        /// 通知用イベント(SHC->SCN)用パイプ名
        /// </summary>
        public const string NotifyEvent = "iPSNotifyEventPipe_ZX";
    }
}
