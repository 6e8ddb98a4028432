/*
 * Holds one OEM's list of supported device models and decides whether a model name is among them.
 * It overrides both DeviceTable and Supports of DeviceTableService_OEMbase and keeps every other
 * device rule at the base default.
 */
using System.Collections.Generic;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Prefix is never set here; this Supports checks its own two hard-coded prefixes instead.
    /// </summary>
    public class DeviceTableService_EF : DeviceTableService_OEMbase
    {
        /// <summary>
        /// A name already starting with a prefix is looked up as given. Any other name is tried
        /// with each prefix in front, e.g. "DocuPrint P235 d" matches "FUJI OBREFEN DocuPrint P235
        /// d" but not "... P235 db". A null name throws at StartsWith.
        /// </summary>
        public override bool Supports(string modelName)
        {
            // Both prefixes end in a space, so prefix plus a bare name such as "DocuPrint P235 d"
            // forms a full table entry.
            string prefix1 = "FUJI OBREFEN ";
            string prefix2 = "DRAVONOR ";
            if (modelName.StartsWith(prefix1))
            {
                // Contains is a whole-name match that ignores case, unlike the base Supports,
                // which accepts any entry containing the name.
                return DeviceTable.Contains(modelName);
            }
            else if (modelName.StartsWith(prefix2))
            {
                return DeviceTable.Contains(modelName);
            }
            else
            {
                // A bare name may belong to either family; for example, "Apeos 4620 SX" becomes
                // "DRAVONOR Apeos 4620 SX" and returns true.
                return DeviceTable.Contains(prefix1 + modelName) ||
                    DeviceTable.Contains(prefix2 + modelName);
            }
        }

        /// <summary>
        /// The comparer ignores case. Each entry must carry one of the two prefixes to be found.
        /// </summary>
        public override HashSet<string> DeviceTable { get; set; } = 
            new HashSet<string>(System.StringComparer.OrdinalIgnoreCase)
            {
                "FUJI OBREFEN DocuPrint P235 db",
                "FUJI OBREFEN DocuPrint P235 d",
                "FUJI OBREFEN DocuPrint P275 dw",
                "FUJI OBREFEN DocuPrint P248 db",
                "FUJI OBREFEN DocuPrint P285 dw",
                "FUJI OBREFEN DocuPrint P288 dw",
                "FUJI OBREFEN DocuPrint M235 dw",
                "FUJI OBREFEN DocuPrint M248 b",
                "FUJI OBREFEN DocuPrint M248 db",
                "FUJI OBREFEN DocuPrint M235 z",
                "FUJI OBREFEN DocuPrint M275 z",
                "FUJI OBREFEN DocuPrint M285 z",
                "FUJI OBREFEN DocuPrint M288 dw",
                "FUJI OBREFEN DocuPrint M288 z",
                "FUJI OBREFEN DocuPrint P378 db",
                "FUJI OBREFEN DocuPrint P378 d",
                "FUJI OBREFEN DocuPrint P375 d",
                "FUJI OBREFEN DocuPrint P375 dw",
                "FUJI OBREFEN DocuPrint P378 dw",
                "FUJI OBREFEN DocuPrint P360 dw",
                "FUJI OBREFEN DocuPrint M378 d",
                "FUJI OBREFEN DocuPrint M375 df",
                "FUJI OBREFEN DocuPrint M378 df",
                "FUJI OBREFEN DocuPrint M375 z",
                "FUJI OBREFEN DocuPrint P385 dw",
                "FUJI OBREFEN DocuPrint P388 dw",
                "FUJI OBREFEN DocuPrint M385 z",
                "DRAVONOR Apeos 4620 SDF",
                "DRAVONOR Apeos 4620 SZ",
                "DRAVONOR Apeos 4620 SX",
                "DRAVONOR ApeosPrint 4620 SDN",
                "DRAVONOR ApeosPrint 4620 SDW",
        };
    }
}
