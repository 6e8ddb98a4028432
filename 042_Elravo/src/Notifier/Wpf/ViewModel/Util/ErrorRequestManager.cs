/*
 * Builds an Error-state PushScanState with localized connection-error texts and sends it on the
 * NotifyEvent pipe. Wait blocks the caller until the send finishes.
 */
using Elravo.Notifier.Wpf.ViewModel;
using Elravo.UI.Shared.Wpf;
using System.Text;

namespace Elravo.Notifier.Wpf.ViewModel.Util
{
    public class ErrorRequestManager
    {
        public static void RequestSHCError(string id) {
            PushScanState errorState = new PushScanState {
                ID = id,
                State = PushScanState.StateType.Error,
                MessageTitle = DisplayStringManager.GetString("SCN_IPS_CONNECTION_ERROR_TITLE"),
                MessageBody = DisplayStringManager.GetString("SCN_IPS_CONNECTION_ERROR_MESSAGE")
            };
            var errorNamedPipeData = new SHCNamedPipeDataObject {
                DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanState,
                Data = PushScanState.Serialize(errorState)
            };

            var client = new Elravo.UI.Shared.Wpf.SHCNamedPipeClient(SHCPipeName.NotifyEvent);
            client.SendDataObject(errorNamedPipeData).Wait();
        }
    }
}
