/*
 * Holds the state a device setup ended in, together with the device capability information, both
 * set only through the constructor, and renders them as multi-line text.
 */
using System.Text;
using Elravo.Common.Descriptor.Device;
using Elravo.Functions.BaseFunc;

namespace Elravo.Functions.Device
{
    public class DeviceSetupResult
    {
        #region Properties

        public BaseFuncState State { get; private set; }

        public DeviceInfoCapability DeviceInfo { get; private set; }

        #endregion Properties

        #region Constuctors

        /// <summary>
        /// Neither argument is checked here, so a null deviceInfo is stored as given and handled
        /// later in ToString.
        /// </summary>
        public DeviceSetupResult(BaseFuncState state, DeviceInfoCapability deviceInfo)
        {
            State = state;

            DeviceInfo = deviceInfo;
        }

        #endregion Constuctors

        public override string ToString()
        {
            var sb = new StringBuilder();

            sb.AppendLine("State : " + State.ToString());
            sb.AppendLine("DeviceInfoCapability : ");

            // With no DeviceInfo, the heading line above is still written and nothing follows it.
            if (DeviceInfo != null)
            {
                sb.AppendLine(DeviceInfo.ToString());
            }

            return sb.ToString();
        }
    }
}
