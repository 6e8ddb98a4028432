using Elravo.Common.Base;
using Elravo.Common.Service.Device;
using Elravo.Common.Descriptor.Device;
using Elravo.Libraries.Common.Device;

using System;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Elravo.Common.Error;
using Elravo.Libraries.ExecutionEnvironment;
using Elravo.Libraries.Log;

namespace Elravo.Libraries.Device
{
	/// <summary>
	/// FunctionSetupクラス
	/// </summary>
	public class FunctionSetup : DisposableBase, IFunctionsSetup
	{

		/// <summary>
		/// This field stays null until Initialize runs. CheckAvailabilityOfFunctions reads it, so
		/// Initialize must be called first.
		/// </summary>
		DeviceInfoCapability deviceinfo = null;

		public SetupStage currentStage { get; set; }

		public DeviceInfoCapability DeviceInfo => deviceinfo;

		/// <summary>
		/// 機能を関連付けが未設定か確認するためのメソッド
		/// </summary>
		/// <returns>実行結果</returns>
		/// <param name="callback">callback.</param>
		/// <param name="wndHandle">Window handle.</param>
		/// <param name="devicePackageFolder">Device package folder.</param>
		public async Task<int> Associate(Action<SetupStage> callback, nint wndHandle, string devicePackageFolder)
		{
			//モデル差違に関する実装が行われていないので何もせず遷移させる
			await Task.Run(() =>
			{
				// The callback runs on a thread-pool thread. A caller that updates the UI must
				// marshal back itself.
				currentStage = SetupStage.Associate;
				callback(currentStage);
			}).ConfigureAwait(continueOnCapturedContext: false);
			// After ConfigureAwait(false) the return does not come back on the captured context.
			return 0;
		}

		public async Task<bool> Cancel(Action<SetupStage> callback)
		{
			//モデル差違に関する実装が行われていないので何もせず遷移させる
			await Task.Run(() =>
			{
				// Cancel and CancelMonitoring both reset the stage to None and report it.
				currentStage = SetupStage.None;
				callback(currentStage);
			}).ConfigureAwait(continueOnCapturedContext: false);
			return true;
		}

		public async Task<bool> CancelMonitoring(Action<SetupStage> callback)
		{
			//モデル差違に関する実装が行われていないので何もせず遷移させる
			await Task.Run(() =>
			{
				currentStage = SetupStage.None;
				callback(currentStage);
			}).ConfigureAwait(continueOnCapturedContext: false);

			return true;
		}

		/// <summary>
		/// 機能有効化を行うためのメソッド
		/// </summary>
		/// <returns>実行結果</returns>
		/// <param name="callback">callback.</param>
		/// <param name="timeoutMilliseconds">Timeout milliseconds.</param>
		/// <param name="ignoreExceptionUntilTimeout">Ignore exception until timeout.</param>
		public async Task<bool> CheckAvailabilityOfFunctions(Action<SetupStage> callback, int timeoutMilliseconds, ExitRule ignoreExceptionUntilTimeout)
		{
			//モデル差違に関する実装が行われていないので何もせず遷移させる
			await Task.Run(() =>
			{
				// Callbacks fire in a fixed order: Print, then Input, each only if supported, and
				// then Success every time. For example, a device that supports both functions gets
				// three callbacks in that order.
				var funcs = DeviceInfo.SupportedFunctionsList;
				if (funcs.Contains(DeviceInfoCapability.Types.SupportFunction.Print))
				{
					currentStage = SetupStage.Print;
					callback(currentStage);
				}

				if (funcs.Contains(DeviceInfoCapability.Types.SupportFunction.InputImage))
				{
					currentStage = SetupStage.Input;
					callback(currentStage);
				}

				currentStage = SetupStage.Success;
				callback(currentStage);
			}).ConfigureAwait(continueOnCapturedContext: false);

			return true;
		}

		/// <summary>
		/// 機能関連付けを初期化する
		/// </summary>
		/// <param name="deviceInfo">Device info.</param>
		public void Initialize(DeviceInfoCapability deviceInfo)
		{
			deviceinfo = deviceInfo;
			// Sets the stage without invoking any callback.
			currentStage = SetupStage.Initialize;
		}

		public async Task<bool> UpdateDeviceInfo(Action<SetupStage> callback, int timeoutMilliseconds)
		{
			//モデル差違に関する実装が行われていないので何もせず遷移させる
			await Task.Run(() =>
			{
			}).ConfigureAwait(continueOnCapturedContext: false);

			return true;
		}
		/// <summary>
		/// Dispose(bool disposing) executes in two distinct scenarios.
		/// If disposing equals true, the method has been called directly
		/// or indirectly by a user's code. Managed and unmanaged resources
		/// can be disposed.
		/// If disposing equals false, the method has been called by the
		/// runtime from inside the finalizer.
		/// Only unmanaged resources can be disposed.
		/// </summary>
		/// <param name="disposing">If set to <c>true</c> disposing.</param>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
	}
}
