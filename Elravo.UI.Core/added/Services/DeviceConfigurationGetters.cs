// Written from their callers (TopViewModel.UpdateDeviceContext): what a device reports for its functions, asked
// through the device-status providers of Elravo.Functions. The operation info is the device's query capabilities
// (the operations it offers), the display status its status as its panel shows it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Error;
using Elravo.Functions.ADK;
using Elravo.Functions.Device;

namespace Elravo.UI.Core.Services
{
    public partial class DeviceContext
    {
        private string deviceImagePath;

        /// <summary>
        /// The file of the device's icon; setting it loads the icon into DeviceIconImageData.
        /// </summary>
        public string DeviceImagePath
        {
            get => this.deviceImagePath;
            set
            {
                this.deviceImagePath = value;
                this.DeviceIconImageData = !string.IsNullOrEmpty(value) && System.IO.File.Exists(value) ? System.IO.File.ReadAllBytes(value) : null;
            }
        }

        /// <summary>
        /// Per function, the operations the device offers; null for a function whose request failed.
        /// </summary>
        public Dictionary<Function, List<QueryCapability>> OperationConfiguration { get; } = new Dictionary<Function, List<QueryCapability>>();

        /// <summary>
        /// Per function, the device's status as it showed when asked; null for a function whose request failed.
        /// </summary>
        public Dictionary<Function, DeviceStatus> UiConfiguration { get; } = new Dictionary<Function, DeviceStatus>();
    }

    /// <summary>
    /// Asks the device at the connection for the operations it offers.
    /// </summary>
    public class OperationInfoGetter
    {
        private readonly DeviceConnectionInfo connectionInfo;

        public OperationInfoGetter(DeviceConnectionInfo connectionInfo)
        {
            this.connectionInfo = connectionInfo;
        }

        public List<QueryCapability> OperationConfig { get; private set; }

        public ElravoErrorInfo Error { get; private set; }

        public async Task<ElravoCoreErrorCode> GetOperationInfo()
        {
            try
            {
                var device = DeviceInfoCapability.CreateBuilder().SetConnectionInfo(this.connectionInfo).Build();
                var result = await Task.Run(() => new DeviceStatusProvider(device, default(LangCodeID)).GetQueryCapabilities()).ConfigureAwait(false);
                this.Error = result.ErrorInfo ?? new ElravoErrorInfo(ElravoCoreErrorCode.RD_CORE_NORMAL_END);
                this.OperationConfig = result.QueryCapabilities;
            }
            catch (Exception e)
            {
                this.Error = new ElravoErrorInfo(e);
            }

            return this.Error.ElravoCoreErrorCode;
        }
    }

    /// <summary>
    /// Asks the device at the connection for its status.
    /// </summary>
    public class DisplayStatusGetter
    {
        private readonly DeviceConnectionInfo connectionInfo;

        public DisplayStatusGetter(DeviceConnectionInfo connectionInfo)
        {
            this.connectionInfo = connectionInfo;
        }

        public DeviceStatus DisplayStatus { get; private set; }

        public ElravoErrorInfo Error { get; private set; }

        public async Task<ElravoCoreErrorCode> GetDisplayStatus()
        {
            try
            {
                var device = DeviceInfoCapability.CreateBuilder().SetConnectionInfo(this.connectionInfo).Build();
                var created = await DeviceStatusProvider2.Create(device, CultureInfo.CurrentCulture).ConfigureAwait(false);
                if (created.Item2 is null)
                {
                    this.Error = created.Item1 ?? new ElravoErrorInfo(ElravoCoreErrorCode.UndefinedError);
                    return this.Error.ElravoCoreErrorCode;
                }

                var result = await created.Item2.GetDeviceStatus(true).ConfigureAwait(false);
                this.Error = result.ErrorInfo ?? new ElravoErrorInfo(ElravoCoreErrorCode.RD_CORE_NORMAL_END);
                this.DisplayStatus = result.DeviceStatus;
            }
            catch (Exception e)
            {
                this.Error = new ElravoErrorInfo(e);
            }

            return this.Error.ElravoCoreErrorCode;
        }
    }
}
