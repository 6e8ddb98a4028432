// Query2 (written from its callers): reads what kind of device answers at an address and which supplies it holds.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.Utility;
using Norvirex.AppDevKit.Query2.Communication.Common.Factory.Network;
using Norvirex.AppDevKit.Query2.Communication.Network.Connection.IF;
using Norvirex.AppDevKit.Query2.Communication.Network.Snmp.MIB.BrOIDs;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo;
using Norvirex.AppDevKit.Query2.Device.DeviceInfo.Supply;
using Norvirex.AppDevKit.Query2.ObroNo.CommonData;
using Norvirex.Common.DeviceControl;

namespace Norvirex.AppDevKit.Query2.Communication.Command.MIBCommand.DeviceInformationMIB
{
    public class DeviceInformationMibCommand
    {
        /// <summary>
        /// One EvaluateAsync call fills all three objects, and each is then read on its own. An
        /// object the device left unanswered falls back as below instead of failing.
        /// </summary>
        public async Task<DeviceInformation> QueryAsync(IBrNetworkClientFactory factory, IBrIPAddress ipAddress, CancellationToken? token = null)
        {
            var type = new OID_BrDeviceType();
            var method = new OID_BrSuppliesMethod();
            var supplies = new OID_PrtMarkerSuppliesDescription();
            await MibQuery.EvaluateAsync(factory, ipAddress, new List<BrOID.MIBQueryObject> { type, method, supplies }, token).ConfigureAwait(false);

            // A type number that DeviceType does not define, or no number at all, becomes Unknown,
            // so an unexpected device is still handled as a printer.
            var deviceType = type.GetValue().HasValue && Enum.IsDefined(typeof(DeviceType), type.GetValue().Value)
                ? (DeviceType)type.GetValue().Value : DeviceType.Unknown;
            if (deviceType == DeviceType.Scanner || deviceType == DeviceType.DeskScan)
            {
                // Scanners return here, so their supplies method and descriptions are ignored even
                // when the device answered them.
                return DeviceInformation.CreateScannerDeviceInformation();
            }
            var suppliesMethod = method.GetValue().HasValue ? (SuppliesMethodType)method.GetValue().Value : SuppliesMethodType.Unknown;
            // Descriptions keep the device's order, and a missing list gives an empty one.
            var order = (supplies.GetValue() ?? new List<string>()).Select(SupplyDescription.ToDetailedType);
            return DeviceInformation.CreatePrinterDeviceInformation(deviceType, order.ToSupplyBaseInformation(suppliesMethod).ToList(), false, suppliesMethod);
        }
    }

    /// <summary>
    /// Reads a supply's kind from its prtMarkerSuppliesDescription text.
    /// </summary>
    public static class SupplyDescription
    {
        /// <summary>
        /// Lowercases with the invariant culture and tests the colors in order, so a text naming
        /// both black and cyan maps to BlackInkToner. "Cyan Toner" gives CyanInkToner, and null or
        /// unmatched text gives Unknown.
        /// </summary>
        public static SuppliesDetailedType ToDetailedType(string description)
        {
            var text = (description ?? string.Empty).ToLowerInvariant();
            if (text.Contains("black")) return SuppliesDetailedType.BlackInkToner;
            if (text.Contains("cyan")) return SuppliesDetailedType.CyanInkToner;
            if (text.Contains("magenta")) return SuppliesDetailedType.MagentaInkToner;
            if (text.Contains("yellow")) return SuppliesDetailedType.YellowInkToner;
            return SuppliesDetailedType.Unknown;
        }
    }
}
