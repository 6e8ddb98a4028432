/*
 * Maps printer model names to the kind of authentication panel the device has, using fixed tables
 * of full model names with the "Brother " prefix. Each table is a case-insensitive set built once
 * when the class is first used and only read afterwards. Callers pass a name with or without the
 * prefix; both public methods add the prefix when it is missing, then test set membership.
 * GetBolAuthPanelType trusts a panel type the device already reports and falls back to the tables
 * only when that value is Unknown. IsELLELLeOneLineModel answers a separate yes/no question from
 * its own table and is not consulted by GetBolAuthPanelType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elravo.Common.Descriptor.Device;
using Elravo.UI.Core.Services;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Stateless lookup class: all members are static, and the sets are never changed after
    /// initialization, so both methods can be called from any thread without setup or call order.
    /// </summary>
    public class BocBolLinkDeviceTableData
    {
        /// <summary>
        /// Models for which IsELLELLeOneLineModel returns true. OrdinalIgnoreCase makes lookups
        /// ignore letter case without culture rules, so "brother hl-l2400dw" matches "Brother
        /// HL-L2400DW". Entries ending in " series" only match a caller string that includes that
        /// same suffix; nothing strips or adds it. A name added here has no effect on
        /// GetBolAuthPanelType.
        /// </summary>
        private static readonly HashSet<string> ELL_ELLe_1Line_Model = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Brother HL-B2100D",
                    "Brother HL-B2180DW",
                    "Brother HL-L2400DW",
                    "Brother HL-L2445DW",
                    "Brother HL-L2460DN",
                    "Brother HL-L2460DWXL",
                    "Brother HL-L2460DW",
                    "Brother HL-B2150W",
                    "Brother HL-B2158W",
                    "Brother HL-B2181DW",
                    "Brother HL-B2188DW",
                    "Brother HL-L2405W",
                    "Brother HL-L2420DW",
                    "Brother HL-L2442DW",
                    "Brother HL-L2440DW",
                    "Brother HL-L2461DW",
                    "Brother HL-L2461DN",
                    "Brother HL-L2865DW",
                    "Brother HL-L2425DW",
                    "Brother HL-L2447DW",
                    "Brother HL-L2400DWE",
                    "Brother HL-L2350DW series",
                    "Brother HL-L2375DW series",
                    "Brother HL-L2370DW series",
                    "Brother HL-L2385DW series",
                    "Brother HL-L2325DW",
                    "Brother HL-L2370DN series",
                    "Brother HL-B2050DN series",
                    "Brother HL-B2080DW series",
                    "Brother HL-2595DW",
                    "Brother HL-2590DN",
                    "Brother HL-L2357DW",
                    "Brother HL-L2379DW",
        };

        /// <summary>
        /// Models that GetBolAuthPanelType maps to Noif. Listing a model here gives the same result
        /// as leaving it out of every table, except that this check runs first, so a name here wins
        /// over the same name in any later table. Remove a name from this set if it should get
        /// another panel type.
        /// </summary>
        private static readonly HashSet<string> TouchPanel_Model = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Brother MFC-J2340DW",
                    "Brother MFC-J2740DW",
                    "Brother MFC-J5340DW",
                    "Brother MFC-J5345DW",
                    "Brother MFC-J5740DW",
                    "Brother MFC-J5800CDW",
                    "Brother MFC-J5855DW",
                    "Brother MFC-J5955DW",
                    "Brother MFC-J3540DW",
                    "Brother MFC-J3940DW",
                    "Brother MFC-J6540DW",
                    "Brother MFC-J6740DW",
                    "Brother MFC-J6940DW",
                    "Brother MFC-J7100CDW",
                    "Brother MFC-J7300CDW",
                    "Brother MFC-J6555DW",
                    "Brother MFC-J6955DW",
                    "Brother MFC-J6957DW",
                    "Brother MFC-J7500CDW",
                    "Brother MFC-J7600CDW",
                    "Brother HL-J6010DW",
                    "Brother HL-J7010CDW",
                    "Brother MFC-J6959DW",
                    "Brother MFC-J7700CDW",
                    "Brother DCP-J4140N",
                    "Brother MFC-J4440DW",
                    "Brother MFC-J4440N",
                    "Brother MFC-J4535DW",
                    "Brother MFC-J4540DW",
                    "Brother MFC-J4540N",
                    "Brother MFC-J4940DN",
                    "Brother DCP-J4143N",
                    "Brother MFC-J4443N",
                    "Brother MFC-J4543N",
                    "Brother DCP-J526N",
                    "Brother MFC-J739DN",
                    "Brother DCP-J528N",
                    "Brother DCP-J1140DW",
                    "Brother DCP-J914N",
                    "Brother DCP-J926N",
                    "Brother MFC-J1170DW",
                    "Brother MFC-J904N",
                    "Brother MFC-J939DN",
                    "Brother DCP-J915N",
                    "Brother DCP-J928N",
                    "Brother MFC-J905N",
                    "Brother DCP-J1700DW",
                    "Brother DCP-J1800DW",
                    "Brother DCP-J1800N",
                    "Brother MFC-J1800DW",
                    "Brother DCP-J1270N",
                    "Brother DCP-J1460DW",
                    "Brother DCP-J529N",
                    "Brother DCP-J916N",
                    "Brother DCP-J929N",
                    "Brother MFC-J1410DW",
                    "Brother MFC-J742DN",
                    "Brother MFC-J742DWN",
                    "Brother MFC-J908N",
                    "Brother MFC-J943DN",
                    "Brother MFC-J943DWN",
                    "Brother DCP-J4250N",
                    "Brother MFC-J4450N",
                    "Brother MFC-J4550DW",
                    "Brother MFC-J4555DW",
                    "Brother MFC-J4557DW",
                    "Brother MFC-J4950DN",
                    "Brother DCP-J7205CDW",
                    "Brother MFC-J3660DW",
                    "Brother MFC-J3960DW",
                    "Brother MFC-J6560DW",
                    "Brother MFC-J6760DW",
                    "Brother MFC-J6960DW", 
                    "Brother MFC-J6975DW",   
                    "Brother MFC-J6977DW",   
                    "Brother MFC-J7110CDW",
                    "Brother MFC-J7210CDW",
                    "Brother MFC-J7310CDW",
                    "Brother MFC-J7510CDW",
                    "Brother MFC-J7610CDW",
                    "Brother DCP-L5510DW series",
                    "Brother DCP-L5512DW",
                    "Brother MFC-EX910 series",
                    "Brother MFC-EX915DW series",
                    "Brother MFC-L5710DW series",
                    "Brother MFC-L5715DW",
                    "Brother MFC-L5717DW",
                    "Brother MFC-L5728DW",
                    "Brother MFC-L5912DW",
                    "Brother MFC-L5915DW series",
                    "Brother MFC-L6710DW series",
                    "Brother MFC-L6720DW series",
                    "Brother MFC-L6810DW series",
                    "Brother MFC-L6820DW series",
                    "Brother MFC-L6910DN series",
                    "Brother MFC-L6912DW",
                    "Brother MFC-L6915DW series",
                    "Brother DCP-L5510DN series",
                    "Brother DCP-L5512DN",
                    "Brother DCP-L5518DN",
                    "Brother DCP-L5610DN series",
                    "Brother DCP-L5660DN series",
                    "Brother DCP-L5662DN",
                    "Brother MFC-L5710DN series",
                    "Brother MFC-L5718DN",
                    "Brother MFC-L6915DN",
                    "Brother HL-EX415DW series",
                    "Brother HL-L6310DW series",
                    "Brother HL-L6410DN series",
                    "Brother HL-L6412DW",
                    "Brother HL-L6415DW series",
                    "Brother HL-L6418DW",
                    "Brother DCP-B7650DW",
                    "Brother DCP-B7658DW",
                    "Brother DCP-L2660DW",
                    "Brother DCP-L2665DW",
                    "Brother DCP-L2680DW",
                    "Brother HL-L2480DW",
                    "Brother MFC-L2807DW",
                    "Brother MFC-L2817DW",
                    "Brother MFC-L2820DW",
                    "Brother MFC-L2820DWXL",
                    "Brother MFC-L2860DW",
                    "Brother MFC-L2860DWE",
                    "Brother MFC-L2861DW",
                    "Brother MFC-L2862DW",
                    "Brother MFC-L2880DW",
                    "Brother MFC-L2880DWXL",
                    "Brother MFC-L2885DW",
                    "Brother MFC-L2886DW",
                    "Brother MFC-L2900DW",
                    "Brother MFC-L2900DWXL",
                    "Brother MFC-L2920DW",
                    "Brother MFC-L2922DW",
                    "Brother MFC-L2960DW",
                    "Brother MFC-L2980DW",
                    "Brother DCP-L8630CDW",
                    "Brother MFC-EX570",
                    "Brother MFC-L8730CDW",
                    "Brother MFC-L8930CDW",
                    "Brother MFC-L8970CDW",
                    "Brother HL-L8430CDW",
                    "Brother HL-L8570CDW",
                    "Brother DCP-L3555CDW series",
                    "Brother DCP-L3560CDW series",
                    "Brother DCP-L3568CDW",
                    "Brother MFC-L3720CDW series",
                    "Brother MFC-L3740CDW series",
                    "Brother MFC-L3755CDW series",
                    "Brother MFC-L3760CDW series",
                    "Brother MFC-L3768CDW",
                    "Brother MFC-L3780CDW series",
                    "Brother MFC-L8340CDW series",
                    "Brother MFC-L8390CDW series",
                    "Brother HL-L3280CDW series",
                    "Brother HL-L3288CDW",
                    "Brother HL-L3295CDW series",
                    "Brother HL-L8230CDW series",
                    "Brother HL-L8240CDW series",
                    "Brother MFC-L9610CDN series",
                    "Brother MFC-L9630CDN series",
                    "Brother MFC-L9670CDN series",
                    "Brother MFC-EX670 series",
                    "Brother HL-L9410CDN series",
                    "Brother HL-L9430CDN series",
                    "Brother HL-L9470CDN series",
                    "Brother HL-L2395DW series",
                    "Brother DCP-7195DW",
                    "Brother MFC-L2730DW series",
                    "Brother MFC-L2730DN",
                    "Brother MFC-L2750DW series",
                    "Brother MFC-L2770DW series",
                    "Brother MFC-7895DW",
                    "Brother MFC-L2759DW",
        };

        /// <summary>
        /// Models that GetBolAuthPanelType maps to Cursor. Checked second, after the Noif table and
        /// before the Linear and Led tables. Like the other sets, a lookup only matches the exact
        /// full name with its prefix, ignoring case only.
        /// </summary>
        private static readonly HashSet<string> Cursor_LCD_Model = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Brother MFC-J4335DW",
                    "Brother MFC-J4340DW",
                    "Brother DCP-J1050DW",
                    "Brother MFC-J1010DW",
                    "Brother MFC-J1012DW",
                    "Brother MFC-T920DW",
                    "Brother MFC-T925DW",
                    "Brother DCP-T780DW",
                    "Brother MFC-T780DW",
                    "Brother MFC-T930DW",
                    "Brother MFC-T935DW",
                    "Brother MFC-T980DW",
                    "Brother DCP-J1310DW",
                    "Brother DCP-J1313DW",
                    "Brother DCP-J1360DW",
                    "Brother MFC-J1355DW",
                    "Brother MFC-J1360DW",
                    "Brother MFC-J1365DW",
                    "Brother MFC-J1367DW",
                    "Brother MFC-J4350DW",
                    "Brother MFC-J4355DW",
        };

        /// <summary>
        /// Models that GetBolAuthPanelType maps to Linear, checked third. The set mixes plain names
        /// with " series" names; a caller passing "DCP-L2530DW" would not match "Brother
        /// DCP-L2530DW series", because lookup is by whole string, not by start or part.
        /// </summary>
        private static readonly HashSet<string> Common_Line_Model = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Brother DCP-T520W",
                    "Brother DCP-T525W",
                    "Brother DCP-T720DW",
                    "Brother DCP-T725DW",
                    "Brother DCP-T820DW",
                    "Brother DCP-T825DW",
                    "Brother DCP-T530DW",
                    "Brother DCP-T535DW",
                    "Brother DCP-T536DW",
                    "Brother DCP-T580DW",
                    "Brother DCP-T583DW",
                    "Brother DCP-T730DW",
                    "Brother DCP-T735DW",
                    "Brother MFC-T580DW",
                    "Brother DCP-T830DW",
                    "Brother DCP-T835DW",
                    "Brother DCP-B7548W",
                    "Brother DCP-B7558W",
                    "Brother DCP-B7578DW",
                    "Brother DCP-B7608W",
                    "Brother DCP-B7620DW",
					"Brother DCP-B7628DW",
                    "Brother DCP-B7640DW",
                    "Brother DCP-B7648DW",
                    "Brother DCP-L2508DW",
                    "Brother DCP-L2518DW",
                    "Brother DCP-L2548DW",
                    "Brother DCP-L2600DW",
                    "Brother DCP-L2605DW",
                    "Brother DCP-L2620DW",
                    "Brother DCP-L2622DW",
                    "Brother DCP-L2625DW",
                    "Brother DCP-L2627DW",
                    "Brother DCP-L2627DWE",
                    "Brother DCP-L2627DWXL",
                    "Brother DCP-L2628DW",
                    "Brother DCP-L2640DW",
                    "Brother DCP-L2647DW",
                    "Brother DCP-L2648DW",
                    "Brother FAX-L2800DW",
                    "Brother HL-L2464DW",
                    "Brother HL-L2465DW",
                    "Brother MFC-B7810DW",
                    "Brother MFC-B7811DW",
                    "Brother MFC-L2760DW",
                    "Brother MFC-L2800DW",
                    "Brother MFC-L2802DW",
                    "Brother MFC-L2805DW",
                    "Brother MFC-L2806DW",
                    "Brother MFC-L2827DW",
                    "Brother MFC-L2827DWXL",
                    "Brother MFC-L2835DW",
                    "Brother DCP-B7638DN",
                    "Brother DCP-L2640DN",
                    "Brother MFC-B7800DN",
                    "Brother MFC-L2802DN",
                    "Brother HL-L5210DW series",
                    "Brother HL-L5212DW",
                    "Brother HL-L5215DW",
                    "Brother HL-L5228DW",
                    "Brother HL-L6210DW series",
                    "Brother HL-L6217DW",
                    "Brother DCP-11W",
                    "Brother DCP-L1630W",
                    "Brother DCP-L1632W",
                    "Brother DCP-L1638W",
                    "Brother DCP-L1640W",
                    "Brother DCP-L1642W",
                    "Brother DCP-L1642WXL",
                    "Brother DCP-L1660W",
                    "Brother DCP-L1848W",
                    "Brother DCP-L3515CDW series",
                    "Brother DCP-L3520CDW series",
                    "Brother DCP-L3528CDW",
                    "Brother HL-L3300CDW series",
                    "Brother HL-L3215CW series",
                    "Brother HL-L3220CDW series",
                    "Brother HL-L3220CW series",
                    "Brother HL-L3228CDW",
                    "Brother HL-L3240CDW series",
                    "Brother HL-L2390DW",
                    "Brother DCP-L2530DW series",
                    "Brother DCP-L2537DW",
                    "Brother DCP-L2535DW series",
                    "Brother DCP-B7520DW series",
                    "Brother DCP-L2550DN series",
                    "Brother DCP-L2551DN series",
                    "Brother DCP-7190DN",
                    "Brother DCP-B7530DN series",
                    "Brother DCP-L2550DW series",
                    "Brother DCP-B7535DW series",
                    "Brother MFC-7890DN",
                    "Brother MFC-B7720DN",
                    "Brother MFC-L2690DW",
                    "Brother MFC-L2710DN series",
                    "Brother MFC-B7710DN",
                    "Brother MFC-L2710DW series",
                    "Brother MFC-L2717DW",
                    "Brother MFC-B7715DW series",
                    "Brother MFC-L2713DW",
                    "Brother MFC-L2715DW series",
                    "Brother FAX-L2710DN",
                    "Brother DCP-7090DW",
                    "Brother DCP-7190DW",
        };

        /// <summary>
        /// Models that GetBolAuthPanelType maps to Led. This is the last table checked; a name
        /// found nowhere in the four panel tables falls through to Noif.
        /// </summary>
        private static readonly HashSet<string> LED_Model = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Brother DCP-J1200N",
                    "Brother DCP-J1200W",
                    "Brother MFC-J1205W",
                    "Brother MFC-J1215W",
                    "Brother DCP-C1210N",
                    "Brother DCP-J1203N",
                    "Brother DCP-C421W",
                    "Brother DCP-T420W",
                    "Brother DCP-T425W",
                    "Brother DCP-T426W",
                    "Brother DCP-T428W",
                    "Brother DCP-T430W",
                    "Brother DCP-T435W",
                    "Brother DCP-T436W",
                    "Brother DCP-T439W",
                    "Brother DCP-J1260W",
                    "Brother MFC-J1260W",
                    "Brother HL-10W",
                    "Brother HL-L1230W",
                    "Brother HL-L1232W",
                    "Brother HL-L1238W",
                    "Brother HL-L1240W",
                    "Brother HL-L1242W",
                    "Brother HL-L1242WXL",
                    "Brother HL-L1808W",
        };
        /// <summary>
        /// Prefix with a trailing space that every table entry starts with; both methods put it in
        /// front of a bare model name so it matches the stored full names.
        /// </summary>
        private static readonly string Prefix = "Brother ".ToString();

        /// <summary>
        /// Returns true only when the model name, after the prefix is added if needed, is in the
        /// ELL_ELLe_1Line_Model set. A null name gives false; an empty string becomes "Brother "
        /// and is not found, so it also gives false.
        /// </summary>
        public static bool IsELLELLeOneLineModel(string modelName)
        {
            // Guards the StartsWith call below, which would throw on a null string.
            if (modelName == null)
                return false;

            // Worked example: "HL-L2400DW" does not start with the prefix, so it becomes "Brother
            // HL-L2400DW" and is found. "Brother HL-L2400DW" is left as it is. Only the local copy
            // of the parameter changes; the caller's string is untouched.
            if(!modelName.StartsWith(Prefix))
                modelName = Prefix + modelName;

            // HashSet lookup with the set's OrdinalIgnoreCase comparer, so case differences in the
            // model part still match.
            return ELL_ELLe_1Line_Model.Contains(modelName);
        }
        /// <summary>
        /// Decides the authentication panel type for a device: the value the device reports, if it
        /// is not Unknown, otherwise the value the model-name tables give, with Noif as the default
        /// for anything not covered. deviceInfo itself must not be null, because its property is
        /// read before any check.
        /// </summary>
        public static DeviceInfoCapability.Types.BolAuthPanelType GetBolAuthPanelType(DeviceInfoCapability deviceInfo)
        {
            // A reported panel type always wins, even over a table entry for the same model. Only
            // Unknown sends the method on to the name-based fallback, so a device reporting Noif
            // is not looked up in the tables.
            if (deviceInfo.BolAuthPaneltype != DeviceInfoCapability.Types.BolAuthPanelType.Unknown)
                return deviceInfo.BolAuthPaneltype;

            // ModelName is read into a local so the prefix can be added without writing back to
            // deviceInfo.
            string modelName = deviceInfo.ModelName;
            // A device with no model name gets Noif, the same answer as an unlisted model, rather
            // than an exception from StartsWith.
            if (modelName == null)
                return DeviceInfoCapability.Types.BolAuthPanelType.Noif;

            // Same normalization as in IsELLELLeOneLineModel: "DCP-T420W" becomes "Brother
            // DCP-T420W" before the lookups below.
            if (!modelName.StartsWith(Prefix))
                modelName = Prefix + modelName;

            // The four checks run in a fixed order, and the first set containing the name decides
            // the result. If a model appeared in more than one set, moving these blocks around
            // would change its panel type.
            if (TouchPanel_Model.Contains(modelName))
                 return DeviceInfoCapability.Types.BolAuthPanelType.Noif;

            // Example: "MFC-J4340DW" is not in the Noif set but is in Cursor_LCD_Model, so the
            // result is Cursor.
            if (Cursor_LCD_Model.Contains(modelName))
                return DeviceInfoCapability.Types.BolAuthPanelType.Cursor;

            // Example: "DCP-L2600DW" passes the first two checks and is found here, giving Linear.
            if (Common_Line_Model.Contains(modelName))
                return DeviceInfoCapability.Types.BolAuthPanelType.Linear;

            // Example: "dcp-t420w" becomes "Brother dcp-t420w", which matches "Brother DCP-T420W"
            // because the comparison ignores case, giving Led.
            if (LED_Model.Contains(modelName))
                return DeviceInfoCapability.Types.BolAuthPanelType.Led;

            // Default for a model listed in none of the four tables, for example an empty name,
            // which becomes "Brother " and matches no entry.
            return DeviceInfoCapability.Types.BolAuthPanelType.Noif;
        }
    }

}
