// Query2 (written from its callers): the model facts a device reports by PJL: its type and the order of its supplies.
using System.Collections.Generic;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.ObroNo.CommonData;

namespace Norvirex.AppDevKit.Query2.Communication.Common.Parser.ModelInfo
{
    public class ModelInfoPJLData
    {
        public ModelInfoPJLData(DeviceType deviceType, IEnumerable<SuppliesDetailedType> orderOfSupply)
        {
            DeviceType = deviceType;
            OrderOfSupply = orderOfSupply ?? new List<SuppliesDetailedType>();
        }

        public DeviceType DeviceType { get; }

        public IEnumerable<SuppliesDetailedType> OrderOfSupply { get; }
    }
}
