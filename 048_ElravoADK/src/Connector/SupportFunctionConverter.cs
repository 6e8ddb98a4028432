/*
 * Maps supported-function values between the Elravo device-info enum and the ADK enum through one
 * shared table. Two Convert extension methods, one on each enum type, both pass the table to
 * GenericConverter. The table pairs six values of the same name, one to one.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.Device;
using static Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Static and holding extension methods, so callers write value.Convert();
    /// ElravoDeviceInfoCapabilityToADKDeviceInfo uses it that way for each supported function.
    /// </summary>
    internal static class SupportFunctionConverter
    {
        // Rodemのファンクションとadkのファンクションの対応表
        private static readonly Dictionary<SupportFunction, Norvirex.AppDevKit.Common.SupportFunction> convertTable =
            new Dictionary<SupportFunction, Norvirex.AppDevKit.Common.SupportFunction>
        {
            {SupportFunction.JobManagement, Norvirex.AppDevKit.Common.SupportFunction.JobManagement},
            {SupportFunction.DeviceStatus, Norvirex.AppDevKit.Common.SupportFunction.DeviceStatus},
            {SupportFunction.Event, Norvirex.AppDevKit.Common.SupportFunction.Event},
            {SupportFunction.Print, Norvirex.AppDevKit.Common.SupportFunction.Print},
            {SupportFunction.Scan, Norvirex.AppDevKit.Common.SupportFunction.Scan},
            {SupportFunction.WSD, Norvirex.AppDevKit.Common.SupportFunction.WSD}
        };

        /// <summary>
        /// RodemからNorvirexへキャストする
        /// </summary>
        public static Norvirex.AppDevKit.Common.SupportFunction Convert(this SupportFunction supportFunction)
        {
            // The Elravo value is the table key, so this direction looks up the matching ADK value
            // for the key.
            return GenericConverter.Convert(convertTable, supportFunction);
        }

        /// <summary>
        /// NorvirexからRodemへキャストする
        /// </summary>
        public static SupportFunction Convert(this Norvirex.AppDevKit.Common.SupportFunction supportFunction)
        {
            // The same table is searched by value here, so two Elravo functions mapped to one ADK
            // function would make this direction ambiguous.
            return GenericConverter.Convert(convertTable, supportFunction);
        }
    }
}
