/*
 * Sends a push-scan error event for the given ID, with a localized connection-error title and
 * message, over a named pipe on the local machine.
 */
using System;
using System.Threading.Tasks;
using Elravo.Notifier.Wpf.ViewModel;
using Elravo.UI.Shared.Wpf;

namespace Elravo.Notifier.Wpf.ViewModel.Util;

public class ErrorRequestManager
{
	public static async Task RequestSHCErrorAsync(string id)
	{
		PushScanState pushScanState = new PushScanState();
		pushScanState.ID = id;
		pushScanState.State = PushScanState.StateType.Error;
		pushScanState.MessageTitle = DisplayStringManager.GetString("SCN_IPS_CONNECTION_ERROR_TITLE");
		pushScanState.MessageBody = DisplayStringManager.GetString("SCN_IPS_CONNECTION_ERROR_MESSAGE");
		SHCNamedPipeDataObject obj = new SHCNamedPipeDataObject
		{
			DataType = (int)SHCNamedPipeDataObject.SHCNamedPipeDataType.PushScanEventNotify,
			Data = PushScanState.Serialize(pushScanState)
		};
		// "." names the local machine. ConfigureAwait(false) lets the rest of the method run
		// without going back to the caller's context.
		await new SHCNamedPipeClient("iPSNotifyEventPipe", ".", 30000).SendDataObjectAsync(obj).ConfigureAwait(continueOnCapturedContext: false);
	}
}
