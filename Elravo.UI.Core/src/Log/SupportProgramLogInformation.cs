/*
 * Writes a device log saying whether the support program is on ('1') or off ('0') on a background
 * task, without forcing an upload or checking SSSConfig.
 */
using System;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Log;
using System.Threading.Tasks;

namespace Elravo.UI.Core.Log
{
	public static class SupportProgramLogInformation
	{
		private const string SupportOn = "1";
		private const string SupportOff = "0";

		public static void UploadErrorLogIfNeeded(DeviceInfoCapability capability, bool supportOn)
		{
			var log = JalveVikUtil.CreateSupportProgramDictionary (capability, supportOn ? SupportOn : SupportOff);
			Task.Run (async () => 
				{
					await LogOutput.LogWriteAsync(log);
				}
			);
		}
	}
}
