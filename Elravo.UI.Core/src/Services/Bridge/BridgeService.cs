/*
 * Asks the resolved HTTP-to-USB bridge service whether it is reachable, passes the result to the
 * error-log upload for the current device, and maps the core error code onto the UI outcome of
 * none, bridge install needed, or PC restart needed.
 */
using Elravo.Common.Error;
using Elravo.Libraries.Common.Util;
using Elravo.UI.Core.ValueObjects;
using MvvmCross.Platform;

namespace  Elravo.UI.Core.Services.Bridge
{
	/// <summary>
	/// ブリッジサービスにアクセスするサービスクラスです。
	/// </summary>
	public class BridgeService
	{
		/// <summary>
		/// Bridgeの接続を確認
		/// </summary>
		/// <returns>ブリッジサービスの接続確認結果</returns>
		public static BridgeError CheckConnection()
		{
			var result = Mvx.Resolve<IHttpToUsbBridgeService>().CheckConnection();
			// NG ならエラーログをアップロード
			Log.ErrorLogInformation.UploadErrorLogIfNeeded( ApplicationService.Instance.CurrentDevice, result );
			// Only Success yields None; every other code, listed here or not, ends in one of the
			// two failure outcomes, with unlisted codes falling to NeedsRestartPC.
			switch ( result )
			{
				case ElravoCoreErrorCode.ConvertFileOpenFolderSelectCancel:		// 本来CancelがBridgeErrorになるのは不自然だが、既存処理を踏襲。
				case ElravoCoreErrorCode.WrnPreparingMultiToUsb:
				case ElravoCoreErrorCode.ErrServInstallRequiredBridge:
					return BridgeError.NeedsInstallBridge;

				case ElravoCoreErrorCode.Success:
					return BridgeError.None;

				case ElravoCoreErrorCode.FileNotExistCopy:
				case ElravoCoreErrorCode.FaxResultSend:
				case ElravoCoreErrorCode.ErrInitializerNotInitialized:
				case ElravoCoreErrorCode.ErrInitHttpBridgeInterface:
				case ElravoCoreErrorCode.ErrValidFolderPath:
				default:
					return BridgeError.NeedsRestartPC;

			}
		}
	}
}
