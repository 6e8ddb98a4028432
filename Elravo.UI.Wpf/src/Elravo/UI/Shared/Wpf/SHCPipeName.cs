using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Elravo.UI.Shared.Wpf
{
    /// <summary>
    /// SHCアプリ部の名前付きパイプ名管理
    /// </summary>
    public static class SHCPipeName
    {
        /// <summary>iPSAppのパイプからコマンド受信開始</summary>
        public const string RequestCommand = "iPSReceiveRequestCommandPipe_ZX";
        /// <summary>コマンド通知を受け付けるパイプ名（iPSApp_SHC側で、ログ表示通信を受ける）</summary>
        public const string NotifyEvent = "iPSNotifyEventPipe_ZX";
    }
}
