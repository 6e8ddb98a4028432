/*
 * Both push scan setup and unregister requests are answered without doing any work: each method
 * ignores all of its arguments and returns an already completed task holding
 * PushScanSettingResult.Failure.
 */
namespace Elravo.Libraries.Shared
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Elravo.Common.Descriptor.Device;
	using Elravo.Libraries.Common.Device;
	public class PushScanSetup : IPushScanSetup
	{
		public Task<PushScanSettingResult> SetupAsync(System.IntPtr wndHandle, List<PushScanSetting> pushScanSettings, DeviceInfoCapability devinfo, string displayName = null)
		{
			// Task.FromResult returns a task that is already complete, so an awaiting caller
			// continues at once with Failure.
			return Task.FromResult(PushScanSettingResult.Failure);
		}
		public  Task<PushScanSettingResult> UnregisterAsync(System.IntPtr wndHandle, List<PushScanSetting> pushScanSettings, DeviceInfoCapability devinfo)
		{   
			return Task.FromResult(PushScanSettingResult.Failure);
		}
	}
}
