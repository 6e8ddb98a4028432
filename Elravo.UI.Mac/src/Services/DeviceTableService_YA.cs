/*
 * Decides whether a model name belongs to the supported device table, accepting names with or
 * without the vendor prefix.
 */
using System;
using Elravo.UI.Core.Services;
using System.Linq;
using System.Collections.Generic;

namespace Elravo.UI.Mac.Services
{
    public class DeviceTableService_YA : IDeviceTableService
    {
        private static readonly string prefix = "AURORA ";

        readonly HashSet<string> deviceTable = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "AURORA AD500PN",
            "AURORA AD400MNF",
            "AURORA ADC240MNA"
        };

        public bool Supports(string modelName)
        {
            // The prefix test ignores case, and modelName must not be null.
            if (modelName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
            {
                return deviceTable.Any(i => i.IndexOf(modelName, StringComparison.OrdinalIgnoreCase) >= 0);
            }
            else
            {
                // The prefix is added before matching, and IndexOf makes this a substring test.
                // For example, "AD500PN" becomes "AURORA AD500PN" and matches, and a fragment such
                // as "AD5" also matches.
                return deviceTable.Any(i => i.IndexOf(prefix + modelName, StringComparison.OrdinalIgnoreCase) >= 0);
            }
        }
    }
}
