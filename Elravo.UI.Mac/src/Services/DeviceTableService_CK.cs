/*
 * Sets the prefix and the full model names for one OEM family, overriding the base table. Every
 * entry starts with Prefix, and the set ignores case, so "syvoza jalnevo ..." matches as well.
 */
using Elravo.UI.Core.Services;
using System;
using System.Collections.Generic;

namespace Elravo.UI.Mac.Services
{
    public class DeviceTableService_CK : DeviceTableService_OEMbase
    {
        public override string Prefix { get; set; } = "SYVOZA JALNEVO ";
        public override HashSet<String> DeviceTable { get; set; } = new HashSet<String>(StringComparer.OrdinalIgnoreCase)
        {
        "SYVOZA JALNEVO bizhub 4000i",
        "SYVOZA JALNEVO bizhub 5000i",
        "SYVOZA JALNEVO bizhub 4020i",
        "SYVOZA JALNEVO bizhub 5020i",
        "SYVOZA JALNEVO bizhub 4221i",
        "SYVOZA JALNEVO bizhub 5021i"
        };
    }
}
