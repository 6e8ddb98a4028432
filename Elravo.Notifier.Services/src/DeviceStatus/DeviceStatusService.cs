using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using Elravo.UI.Grpc.PB;
using System.Threading.Tasks;

using TaskService = System.Threading.Tasks.Task;

namespace Elravo.Notifier.Services.DeviceStatus
{
    /// <summary>
    /// Serves the last device status passed to Set. It starts out as an empty DeviceStatusResult.
    /// </summary>
    public class DeviceStatusService : Elravo.UI.Grpc.PB.DeviceStatusService.DeviceStatusServiceBase
    {
        private DeviceStatusResult _status = new DeviceStatusResult();

        /// <summary>
        /// Get DeviceStatus.
        /// </summary>
        /// <param name="request">Empty.</param>
        /// <param name="context">Server call context.</param>
        /// <returns>Deviceinfo DeviceStatus</returns>
        public override Task<DeviceStatusResult> Get(Empty request, ServerCallContext context)
        {
            // Returns the live instance rather than a copy, so a Set that runs at the same time
            // can change the fields while the reply is being serialized.
            return TaskService.Run(() => { return _status; });
        }

        /// <summary>
        /// Set information of device status.
        /// </summary>
        /// <param name="statusInformationXML">XML of device status information.</param>
        /// <param name="modelname">Model name of device.</param>
        /// <param name="deviceaddress">Device IP Address.</param>
        /// <param name="serialNumber">Device serial number.</param>
        public void Set(string statusInformationXML, string modelname, string deviceaddress, string serialNumber)
        {
            // An empty or null XML leaves the whole earlier status untouched, including the model
            // name, address and serial number.
            if (string.IsNullOrEmpty(statusInformationXML))
            {
                return;
            }
            _status.StatusInformationXML = statusInformationXML;
            _status.Modelname = modelname;
            _status.Deviceaddress = deviceaddress;
            _status.SerialNumber = serialNumber;
        }
    }
}
