/*
 * Decides which functions the UI offers by intersecting a fixed Print and Scan list with the
 * functions a device reports.
 */
using System.Collections.Generic;
using System.Linq;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Mac.Services
{
    public class FunctionListService : IFunctionListService
    {
        /// <summary>
        /// Intersect keeps the fixed list's order and drops duplicates. A device reporting scanner
        /// and fax maps to Scan and Fax, which intersect to just Scan. Fax and Unknown can never
        /// appear in the result, and an empty device list gives an empty result. The query is lazy,
        /// so the device list is read only when the result is enumerated.
        /// </summary>
        public IEnumerable<Function> GetFunctionList(Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfoCapability)
        {
            // 常時利用できる機能
            List<Function> allFunction = new List<Function>
            {
                Function.Print,
                Function.Scan,
            };

            // With no capability to filter by, both functions are returned.
            if (deviceInfoCapability == null)
            {
                return allFunction;
            }

            // 機能制限対応(途中監査対応)　機能制限対応に伴い制限対象機能の場合は非表示
            var deviceInfoFunction = deviceInfoCapability.SupportedFunctionsList.Select(e => TransformFunctionType(e));

            // 双方で共に利用可能な機能
            return allFunction.Intersect(deviceInfoFunction);
        }

        /// <summary>
        /// Returns exactly the same set as GetFunctionList.
        /// </summary>
        public IEnumerable<Function> GetWFLFunctionList(Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfoCapability)
        {
            return GetFunctionList(deviceInfoCapability);
        }

        /// <summary>
        /// Maps device values one to one, and any value not listed becomes Function.Unknown.
        /// </summary>
        private Function TransformFunctionType(Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction function)
        {
            switch (function)
            {
                case Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.printer:
                    return Function.Print;
                case Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.scanner:
                    return Function.Scan;
                case Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction.fax:
                    return Function.Fax;
                default:
                    return Function.Unknown;
            }
        }
    }
}
