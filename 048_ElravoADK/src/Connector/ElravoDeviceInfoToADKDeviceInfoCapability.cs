/*
 * Two static extension-method converters translate panel types and supported-function values
 * between the Elravo DeviceInfoCapability enums and the ADK enums. Each keeps one private table
 * keyed by the Elravo value and passes it, with the value to convert, to GenericConverter.Convert
 * in both directions, so a single table serves both ways.
 * ElravoDeviceInfoCapabilityToADKDeviceInfo uses the Elravo-to-ADK direction for its panel type
 * and function list.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Elravo.Common.Descriptor.Device;
using Norvirex.AppDevKit.Common;
using Elravo.Common.Error;

namespace Elravo.ADK.Connector
{
    static class PanelTypeConverter
    {
        /// <summary>
        /// The table has three pairs, one per panel kind. Both Convert overloads depend on it, so
        /// adding a panel type means adding one pair here.
        /// </summary>
        private static readonly Dictionary<DeviceInfoCapability.Types.PanelType, Norvirex.AppDevKit.Common.PanelType> convertTable =
            new Dictionary<DeviceInfoCapability.Types.PanelType, Norvirex.AppDevKit.Common.PanelType>()
            {
                { DeviceInfoCapability.Types.PanelType.PanelTypeGrayscale, Norvirex.AppDevKit.Common.PanelType.grayscale },
                { DeviceInfoCapability.Types.PanelType.PanelTypeColor, Norvirex.AppDevKit.Common.PanelType.color },
                { DeviceInfoCapability.Types.PanelType.PanelTypeNone, Norvirex.AppDevKit.Common.PanelType.nonPanel },
            };

        /// <summary>
        /// Converts in the Elravo-to-ADK direction. Because this is an extension method, it can
        /// also be called as panelType.Convert().
        /// </summary>
        public static Norvirex.AppDevKit.Common.PanelType Convert(this DeviceInfoCapability.Types.PanelType panelType)
        {
            return GenericConverter.Convert<DeviceInfoCapability.Types.PanelType, Norvirex.AppDevKit.Common.PanelType>(convertTable, panelType);
        }

        /// <summary>
        /// Converts in the ADK-to-Elravo direction. The same table and type arguments are passed,
        /// and only the value is an ADK PanelType.
        /// </summary>
        public static DeviceInfoCapability.Types.PanelType Convert( this Norvirex.AppDevKit.Common.PanelType panelType)
        {
            return GenericConverter.Convert<DeviceInfoCapability.Types.PanelType, Norvirex.AppDevKit.Common.PanelType>(convertTable, panelType);
        }
    }



    static class SupportFunctionConverter
    {
        /// <summary>
        /// The table holds fourteen pairs. Both FuncAccount and FuncDiscover map to Account, so
        /// converting Account back to Elravo has two candidate keys, and the result depends on how
        /// GenericConverter chooses between them.
        /// </summary>
        private static readonly Dictionary<DeviceInfoCapability.Types.SupportFunction, Norvirex.AppDevKit.Common.SupportFunction> convertTable =
            new Dictionary<DeviceInfoCapability.Types.SupportFunction, Norvirex.AppDevKit.Common.SupportFunction>()
            {
                { DeviceInfoCapability.Types.SupportFunction.FuncPrint, Norvirex.AppDevKit.Common.SupportFunction.Print },
                { DeviceInfoCapability.Types.SupportFunction.FuncScan, Norvirex.AppDevKit.Common.SupportFunction.Scan },
                { DeviceInfoCapability.Types.SupportFunction.FuncFax, Norvirex.AppDevKit.Common.SupportFunction.Fax },
                { DeviceInfoCapability.Types.SupportFunction.FuncReceiveFax, Norvirex.AppDevKit.Common.SupportFunction.FaxRx },
                { DeviceInfoCapability.Types.SupportFunction.FuncAddress, Norvirex.AppDevKit.Common.SupportFunction.Address },
                { DeviceInfoCapability.Types.SupportFunction.FuncJob, Norvirex.AppDevKit.Common.SupportFunction.Job },
                { DeviceInfoCapability.Types.SupportFunction.FuncPrintSettings, Norvirex.AppDevKit.Common.SupportFunction.PrintSettings },
                { DeviceInfoCapability.Types.SupportFunction.FuncCopy, Norvirex.AppDevKit.Common.SupportFunction.Copy },
                { DeviceInfoCapability.Types.SupportFunction.FuncUserData, Norvirex.AppDevKit.Common.SupportFunction.UserData },
                { DeviceInfoCapability.Types.SupportFunction.FuncScanSettings, Norvirex.AppDevKit.Common.SupportFunction.ScanSettings },
                { DeviceInfoCapability.Types.SupportFunction.FuncAuthentication, Norvirex.AppDevKit.Common.SupportFunction.Authentication },
                { DeviceInfoCapability.Types.SupportFunction.FuncAccount, Norvirex.AppDevKit.Common.SupportFunction.Account }, //FuncDiscover == FuncAccount
                { DeviceInfoCapability.Types.SupportFunction.FuncCopySettings, Norvirex.AppDevKit.Common.SupportFunction.CopySettings },
                { DeviceInfoCapability.Types.SupportFunction.FuncDiscover, Norvirex.AppDevKit.Common.SupportFunction.Account },
            };

        /// <summary>
        /// ElravoDeviceInfoCapabilityToADKDeviceInfo calls this through Select on each entry of
        /// SupportedFunctionsList, so FuncReceiveFax, for example, becomes FaxRx.
        /// </summary>
        public static Norvirex.AppDevKit.Common.SupportFunction Convert( this DeviceInfoCapability.Types.SupportFunction supportFunction)
        {
            return GenericConverter.Convert<DeviceInfoCapability.Types.SupportFunction, Norvirex.AppDevKit.Common.SupportFunction>(convertTable, supportFunction);
        }

        /// <summary>
        /// Converts in the reverse direction over the same table, so a new function needs only one
        /// pair added above to convert both ways.
        /// </summary>
        public static DeviceInfoCapability.Types.SupportFunction Convert(this Norvirex.AppDevKit.Common.SupportFunction supportFunction)
        {
            return GenericConverter.Convert<DeviceInfoCapability.Types.SupportFunction, Norvirex.AppDevKit.Common.SupportFunction>(convertTable, supportFunction);
        }
    }
}
