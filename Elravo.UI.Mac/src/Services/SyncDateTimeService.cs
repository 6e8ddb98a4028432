/*
 * Sends the device its set-date-time PJL command. Models that the device table lists as not
 * accepting PJL return at once. For all others, the capability is turned into an ADK DeviceInfo
 * and the command string is sent with CancellationToken.None, so the send cannot be cancelled from
 * here.
 */
using System.Threading;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Print;
using Norvirex.AppDevKit.Query2.Communication.Command.PJLCommand.StatusInformationPJL.SyncDeviceDateTimePJL;
using MvvmCross;
using Elravo.ADK.Connector;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services {
    public class SyncDateTimeService : ISyncDateTimeService {
        public void SyncDateTime(DeviceInfoCapability device) {
            if (Mvx.IoCProvider.Resolve<IDeviceTableService>().IsNotSupportSendPjl(device.ModelName)) return;
            DeviceInfo deviceInfo = new ElravoDeviceInfoCapabilityToADKDeviceInfo(device).GetDeviceInfo();

            string pjlString = new SetDateTimeOptionPJLCommand().PjlCommandBaseString.SendPJLCommanString;

            ADKCorePrintUtils.SendPjl(deviceInfo, pjlString, CancellationToken.None);
        }
    }
}
