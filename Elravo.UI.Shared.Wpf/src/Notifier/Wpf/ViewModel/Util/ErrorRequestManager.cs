/*
 * Builds an error-state PushScanState popup with localized title and body, serializes it into a
 * pipe data object and sends it over the notify-event named pipe. The caller blocks until the send
 * finishes.
 */
using Elravo.Notifier.Wpf.Properties;
using Elravo.UI.Shared.Wpf;

namespace Elravo.Notifier.Wpf.ViewModel.Util
{
    /// <summary>
    /// エラーリクエストのマネージャー
    /// </summary>
    public class ErrorRequestManager
    {

        /// <summary>
        /// SHCと接続できなかったことを伝えるエラーリクエスト
        /// </summary>
        /// <param name="id">通知のID</param>
        public static void RequestSHCError(string id)
        {

            var popup = new PushScanState();
            popup.ID = id;
            popup.State = PushScanState.StateType.Error;
            // nameof passes the key text itself, such as "SCN_IPS_CONNECTION_ERROR_TITLE", to
            // DisplayStringManager instead of reading the Resources property.
            popup.MessageTitle = DisplayStringManager.GetString(nameof(Resources.SCN_IPS_CONNECTION_ERROR_TITLE));
            popup.MessageBody = DisplayStringManager.GetString(nameof(Resources.SCN_IPS_CONNECTION_ERROR_MESSAGE));

            var dataObj = new SHCNamedPipeDataObject();
            //Push派生クラス情報
            dataObj.DataType = 1;
            //Push情報
            dataObj.Data = PushScanState.Serialize(popup);

            var client = new SHCNamedPipeClient(SHCPipeName.NotifyEvent, ".", 30000);
            client.SendDataObject(dataObj).Wait();
        }
    }
}
