/*
 * Runs printing for one device. WaitForReadyAsync must succeed before Cancel does anything,
 * because it sets the ready flag. It also swaps the constructor's provider and capability for the
 * ones built by GetPrintCapability. GetPrintCapability makes a fresh provider and queries it, and
 * a null capability counts as failure. In that case the provider's LastErrorInfo becomes the
 * result.
 */
using System;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Functions.BaseFunc;

namespace Elravo.UI.Core.Services
{
	public class PrintFunction : DeviceContextFunctionBase
	{
		public PrintCapability PrintCapability { get; private set; }
		/// <summary>
		/// Subdirectory name handed to the base class for this function's cache.
		/// </summary>
		private const string cCacheDirectoryName = "Print";

		//	印刷プロバイダ
		private PrintProvider provider;

		//	Provider が準備できているかどうかのフラグ
		private bool isDeviceReady = false;

		public PrintFunction(DeviceInfoCapability deviceInfo, string cacheDirPath, PrintCapability caps = null)
			: base(deviceInfo, cacheDirPath, cCacheDirectoryName)
		{
			// This may stay null until WaitForReadyAsync fills it.
			PrintCapability = caps;
			this.provider = new PrintProvider(this.deviceInfo, null);
		}

		//	Provider を準備する
		public async Task<DeviceContextFunctionBase.FuncitonResult> WaitForReadyAsync()
		{
			// Readiness is sticky: once set, later calls succeed without querying again.
			if (this.isDeviceReady)
			{
				return new FuncitonResult(new ElravoErrorInfo(ElravoCoreErrorCode.ELRAVO_CORE_NOT_AN_ERROR));
			}
			else
			{
				var querying = await GetPrintCapability(this.deviceInfo).ConfigureAwait(false);
				// A null capability means the query failed. Item2 still carries the error.
				if (querying.Item1 != null)
				{
					this.PrintCapability = querying.Item1;
					// Replacing the provider means Cancel works on the one that was queried.
					this.provider = querying.Item2;

					this.isDeviceReady = true;
					return new FuncitonResult(new ElravoErrorInfo(ElravoCoreErrorCode.ELRAVO_CORE_NOT_AN_ERROR));
				}
				else
				{
					return new FuncitonResult(querying.Item2.LastErrorInfo);
				}			
			}
		}

		//	実行中の Function をキャンセルする
		public DeviceContextFunctionBase.CancelResult Cancel()
		{
			// Before readiness, Cancel returns the NOT_CALLED_WAITFORREADY error and leaves the
			// provider untouched.
			if (this.isDeviceReady)
			{
				var isSuccess = provider.Cancel(false);
				if (isSuccess)
				{
					return new CancelResult(isSuccess, null);
				}
				else
				{
					return new CancelResult(false, provider.GetLastErrorInfo());
				}
			}
			else
			{
				return new CancelResult(false, new ElravoErrorInfo(ElravoCoreErrorCode.ELRAVO_CORE_NOT_CALLED_WAITFORREADY));
			}
		}

		/// <summary>
		/// 指定された機器の印刷機能情報を取得する
		/// </summary>
		/// <param name="devInfo">機器のケーパビリティ</param>
		/// <returns>印刷機能情報</returns>
		public static async Task<Tuple<PrintCapability, PrintProvider>> 
			GetPrintCapability(DeviceInfoCapability devInfo)
		{
			if (devInfo == null)
			{
				throw new ArgumentNullException("devInfo must not be null.");
			}

			// Each call builds its own provider, which goes back to the caller with the
			// capability.
			var provider = new PrintProvider(devInfo, null);

			var caps = await provider.GetPrintCapability().ConfigureAwait(false);
			return new Tuple<PrintCapability, PrintProvider>(caps, provider);
		}
	}
}
