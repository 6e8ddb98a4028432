/*
 * Holds one discovered device's result: its capability, a search state and a detail string, all
 * set once in the constructor, with a readable multi-line text form.
 */
using System.Text;
using Elravo.Common.Descriptor.Device;

namespace Elravo.Functions.Device
{
    public class SearchCallbackResult
    {
        public DeviceInfoCapability DeviceInfoCapability { get; private set; }
        public SearchState State { get; private set; }
        public string Detail { get; private set; }
        public SearchCallbackResult(DeviceInfoCapability deviceInfoCapability, SearchState state, string detail)
        {
            DeviceInfoCapability = deviceInfoCapability;
            State = state;
            Detail = detail;
        }
        /// <summary>
        /// The capability header line is always written, but the capability text is appended only
        /// when it is present.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("State: " + State.ToString());
            str.AppendLine("Detail: " + Detail);
            str.AppendLine("DeviceInfoCapability: ");
            if (DeviceInfoCapability != null)
            {
                str.Append(DeviceInfoCapability.ToString());
            }
            return str.ToString();            
        }
        /// <summary>
        /// Values 0 to 4 are implicit and share names with the five DeviceState values that
        /// DeviceSearcher maps; the later members carry fixed numbers, so 6 and 7 are unused.
        /// </summary>
        public enum SearchState
        {
            Success,
            SuccessDeviceStatusUpdated, 
            ErrorDeviceNotFound, 
            ErrorConnectionInterfaceNotFound, 
            ErrorSystemInterfaceAccessFailure,
            CloseError = 5,
            FoundIp6 = 8,
            OpenError = 9,
            UnAvailable = 10,
        }
    }
}
