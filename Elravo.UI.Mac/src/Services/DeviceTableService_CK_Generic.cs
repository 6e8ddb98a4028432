/*
 * Same shape as the other OEM table, but with the Generic prefix. Every entry begins with Prefix,
 * and names match regardless of capitalization.
 */
using Elravo.UI.Core.Services;
using System;
using System.Collections.Generic;

namespace Elravo.UI.Mac.Services
{
    public class DeviceTableService_CK_Generic : DeviceTableService_OEMbase
    {
        public override string Prefix { get; set; } = "Generic ";
        public override HashSet<String> DeviceTable { get; set; } = new HashSet<String>(StringComparer.OrdinalIgnoreCase)
        {
        "Generic BW 400-0i",
        "Generic BW 500-0i",
        "Generic BW 402-0i",
        "Generic BW 502-0i",
        "Generic BW 422-1i",
        "Generic BW 502-1i"
        };
    }
}
