/*
 * Answers yes-or-no capability questions about a device from its model name, using fixed tables of
 * model strings held as fields. Two kinds of lookup are used. One is exact membership, where a
 * name must equal a table entry once the prefix field has been added or stripped. The other is
 * substring search, where a name matches if it contains any table entry anywhere, ignoring case.
 * Supports combines both kinds by falling back from deviceTable to the scan-only and print tables,
 * and IsOCRFunctionDisabled and SupportsPushScan build on other members of the class. The tables
 * are filled by initializers and no method here changes them, so calls need no set order and share
 * no state beyond these sets.
 */
using Elravo.Common.Descriptor.Device;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Implements five interfaces. Every public method takes a model name string except
    /// ShouldDisableTwoinoneScanForPushScan, which reads a DeviceInfoCapability. Every method
    /// taking a name returns false for null before touching a table, except IsInBlackList.
    /// </summary>
    public class DeviceTableService : IDeviceTableService
                ,IScanOnlyDeviceTableService
                , IDisableOCRFunction
                , IPrintSupportDeviceTableService
                , IA3DuplexSupportDeviceTableService
    {
        /// <summary>
        /// Holds full model names, each beginning with the prefix field's text, matched only as
        /// whole strings and ignoring case. Supports is its only reader and adds the prefix when a
        /// caller passes a bare model, so both forms reach the same key. An entry written twice in
        /// the initializer is stored once, because the collection initializer calls HashSet.Add,
        /// which returns false for an element already present instead of throwing.
        /// </summary>
        private HashSet<string> deviceTable = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {"Brother ADS-2400N",
         "Brother ADS-2800W",
         "Brother ADS-3000N",
         "Brother ADS-3600W",
         "Brother DCP-L8410CDW series",
         "Brother MFC-L8610CDW series",
         "Brother MFC-L8690CDW series",
         "Brother MFC-L8895CDW",
         "Brother MFC-L8900CDW series",
         "Brother MFC-L8905CDW",
         "Brother MFC-L9570CDW series",
         "Brother HL-L8260CDN series",
         "Brother HL-L8260CDW series",
         "Brother HL-L8360CDW series",
         "Brother HL-L9310CDW series",
         "Brother DCP-L5500D series",
         "Brother DCP-L5500DN series",
         "Brother DCP-L5502DN",
         "Brother DCP-L5600DN series",
         "Brother DCP-L5602DN",
         "Brother DCP-L5650DN series",
         "Brother DCP-L5652DN",
         "Brother DCP-L6600DW series",
         "Brother MFC-8530DN",
         "Brother MFC-8535DN",
         "Brother MFC-8540DN",
         "Brother MFC-8550DN",
         "Brother MFC-L5700DN series",
         "Brother MFC-L5700DW series",
         "Brother MFC-L5702DN",
         "Brother MFC-L5702DW",
         "Brother MFC-L5705DW",
         "Brother MFC-L5750DW series",
         "Brother MFC-L5755DW series",
         "Brother MFC-L5800DW series",
         "Brother MFC-L5802DW",
         "Brother MFC-L5850DW series",
         "Brother MFC-L5900DW series",
         "Brother MFC-L5902DW",
         "Brother MFC-L6700DW series",
         "Brother MFC-L6702DW",
         "Brother MFC-L6750DW series",
         "Brother MFC-L6800DW series",
         "Brother MFC-L6900DW series",
         "Brother MFC-L6902DW",
         "Brother HL-5580D",
         "Brother HL-5585D",
         "Brother HL-5590DN",
         "Brother HL-5595DN",
         "Brother HL-6480DN",
         "Brother HL-L5000D series",
         "Brother HL-L5100DN series",
         "Brother HL-L5100DW series",
         "Brother HL-L5102DN",
         "Brother HL-L5102DW",
         "Brother HL-L5150DN series",
         "Brother HL-L5200DW series",
         "Brother HL-L5202DW",
         "Brother HL-L6200DW series",
         "Brother HL-L6202DW",
         "Brother HL-L6250DN series",
         "Brother HL-L6250DW series",
         "Brother HL-L6300DW series",
         "Brother HL-L6400DW series",
         "Brother HL-L6402DW",
         "Brother HL-5595DNH",
         "Brother DCP-7090",
         "Brother DCP-7095D",
         "Brother DCP-7190DN",
         "Brother DCP-7195DW",
         "Brother DCP-B7500D series",
         "Brother DCP-B7520DW series",
         "Brother DCP-B7530DN series",
         "Brother DCP-B7535DW series",
         "Brother DCP-L2510D series",
         "Brother DCP-L2530DW series",
         "Brother DCP-L2535D series",
         "Brother DCP-L2535DW series",
         "Brother DCP-L2537DW",
         "Brother DCP-L2550DN series",
         "Brother DCP-L2550DW series",
         "Brother DCP-L2551DN series",
         "Brother DCP-L2570DW series",
         "Brother FAX-L2710DN",
         "Brother HL-L2390DW",
         "Brother HL-L2395DW series",
         "Brother MFC-7390",
         "Brother MFC-7490D",
         "Brother MFC-7890DN",
         "Brother MFC-7895DW",
         "Brother MFC-B7700D",
         "Brother MFC-B7700DW series",
         "Brother MFC-B7710DN",
         "Brother MFC-B7715DW series",
         "Brother MFC-B7720DN",
         "Brother MFC-L2690DW",
         "Brother MFC-L2710DN series",
         "Brother MFC-L2710DW series",
         "Brother MFC-L2713DW",
         "Brother MFC-L2715D series",
         "Brother MFC-L2715DW series",
         "Brother MFC-L2717DW",
         "Brother MFC-L2730DN",
         "Brother MFC-L2730DW series",
         "Brother MFC-L2750DW series",
         "Brother MFC-L2770DW series",
         "Brother DCP-7090DW",
         "Brother DCP-7190DW",
         "Brother MFC-L2759DW",
         "Brother HL-2290",
         "Brother HL-2295D",
         "Brother HL-2590DN",
         "Brother HL-2595DW",
         "Brother HL-B2000D series",
         "Brother HL-B2050DN series",
         "Brother HL-B2080DW series",
         "Brother HL-L2310D series",
         "Brother HL-L2325DW",
         "Brother HL-L2330D series",
         "Brother HL-L2335D series",
         "Brother HL-L2350DW series",
         "Brother HL-L2357DW",
         "Brother HL-L2370DN series",
         "Brother HL-L2370DW series",
         "Brother HL-L2375DW series",
         "Brother HL-L2385DW series",
         "Brother HL-L2379DW",
         "Brother DCP-J572DW",
         "Brother DCP-J572N",
         "Brother DCP-J772DW",
         "Brother DCP-J774DW",
         "Brother DCP-J972N",
         "Brother DCP-J973N",
         "Brother MFC-J491DW",
         "Brother MFC-J497DW",
         "Brother MFC-J690DW",
         "Brother MFC-J890DW",
         "Brother MFC-J893N",
         "Brother MFC-J895DW",
         "Brother MFC-J738DN",
         "Brother MFC-J998DN",
         "Brother MFC-J5330DW",
         "Brother MFC-J5335DW",
         "Brother MFC-J5730DW",
         "Brother MFC-J5830DW",
         "Brother MFC-J2330DW",
         "Brother MFC-J2730DW",
         "Brother MFC-J5930DW",
         "Brother MFC-J6530DW",
         "Brother MFC-J6535DW",
         "Brother MFC-J6580CDW",
         "Brother MFC-J6730DW",
         "Brother MFC-J6930DW",
         "Brother MFC-J6980CDW",
         "Brother MFC-J3530DW",
         "Brother MFC-J3930DW",
         "Brother MFC-J6935DW",
         "Brother MFC-J6995CDW",
         "Brother MFC-J5845DW",
         "Brother MFC-J5945DW",
         "Brother MFC-J6545DW",
         "Brother MFC-J6945DW",
         "Brother MFC-J6947DW",
         "Brother MFC-J6997CDW",
         "Brother MFC-J6999CDW",
         "Brother MFC-J6997CDW",
         "Brother MFC-J6999CDW",
         "Brother MFC-J5630CDW",
         "Brother MFC-J6583CDW",
         "Brother MFC-J6983CDW",
         "Brother DCP-J1100DW",
         "Brother DCP-J988N",
         "Brother MFC-J1300DW",
         "Brother MFC-J1500N",
         "Brother MFC-J995DW",
         "Brother MFC-J1605DN",
         "Brother MFC-J805DW",
         "Brother MFC-J815DW",
         "Brother DCP-T310",
         "Brother DCP-T510W",
         "Brother DCP-T710W",
         "Brother MFC-T810W",
         "Brother MFC-T910DW",
         "Brother DCP-J577N",
         "Brother DCP-J978N",
         "Brother MFC-J898N",
         "Brother MFC-J5845DW",
         "Brother MFC-J5945DW",
         "Brother MFC-J6545DW",
         "Brother MFC-J6945DW",
         "Brother MFC-J6947DW",
         "Brother MFC-J6997CDW",
         "Brother MFC-J6999CDW",
         "Brother HL-J6000DW",
         "Brother HL-J6100DW",
         "Brother HL-J6000CDW",
         "Brother MFC-T4500DW",
         "Brother HL-T4000DW",
         "Brother HL-L3210CW series",
         "Brother HL-L3230CDN series",
         "Brother HL-L3230CDW series",
         "Brother HL-L3270CDW series",
         "Brother HL-3160CDW",
         "Brother HL-3190CDW",
         "Brother DCP-L3510CDW series",
         "Brother DCP-L3550CDW series",
         "Brother DCP-L3551CDW series",
         "Brother DCP-9030CDN",
         "Brother MFC-L3710CW series",
         "Brother MFC-L3730CDN series",
         "Brother MFC-L3735CDN series",
         "Brother MFC-L3745CDW series",
         "Brother MFC-L3750CDW series",
         "Brother MFC-L3770CDW series",
         "Brother MFC-9150CDN",
         "Brother MFC-9350CDW",
         "Brother HL-L3290CDW series",
         "Brother ADS-2200",
         "Brother ADS-2700W",
         "Brother ADS-1200",
         "Brother ADS-1250W",
         "Brother ADS-1700W",
         "Brother ADS-1190",
         "Brother DCP-J582N",
         "Brother DCP-J981N",
         "Brother DCP-J982N",
         "Brother MFC-J903N",
         "Brother MDS-940DW",
         "Brother DS-940DW",
         "Brother DS-740D",
         "Brother DS-640",
         "Brother DS-635",
         "Brother DCP-T220",
         "Brother DCP-T420W",
         "Brother DCP-T520W",
         "Brother DCP-T720DW",
         "Brother DCP-T820DW",
         "Brother MFC-T920DW",
         "Brother DCP-T225",
         "Brother DCP-T425W",
         "Brother DCP-T525W",
         "Brother DCP-T725DW",
         "Brother DCP-T825DW",
         "Brother MFC-T925DW",
         "Brother DCP-T428W",
         "Brother DCP-T426W",
         "Brother DCP-T226",
         "Brother DCP-J587N",
         "Brother DCP-J987N",
         "Brother MFC-J1010DW",
         "Brother MFC-J1012DW",
         "Brother DCP-J1050DW",
         "Brother DCP-J526N",
         "Brother MFC-J739DN",
         "Brother DCP-J1140DW",
         "Brother MFC-J1110DW",
         "Brother MFC-J1170DW",
         "Brother DCP-J914N",
         "Brother DCP-J926N",
         "Brother MFC-J904N",
         "Brother MFC-J939DN",
         "Brother MFC-J4335DW",
         "Brother MFC-J4340DW",
         "Brother MFC-J4345DW",
         "Brother MFC-J4535DW",
         "Brother MFC-J4540DW",
         "Brother MFC-J4740DW",
         "Brother MFC-J4440DW",
         "Brother DCP-J4140N",
         "Brother MFC-J4440N",
         "Brother MFC-J4540N",
         "Brother MFC-J4940DN",
         "Brother MFC-J1205W",
         "Brother MFC-J1215W",
         "Brother DCP-J1200W",
         "Brother DCP-J1200N",
         "Brother DCP-J1800DW",
         "Brother DCP-J1800N",
         "Brother DCP-J1700DW",
         "Brother MFC-J1800DW",
         "Brother MFC-EX630 series",
         "Brother MFC-EX670 series",
         "Brother MFC-L9610CDN series",
         "Brother MFC-L9630CDN series",
         "Brother MFC-L9670CDN series",
         "Brother HL-EX470 series",
         "Brother HL-L9410CDN series",
         "Brother HL-L9430CDN series",
         "Brother HL-L9470CDN series",
         "Brother MFC-J7700CDW",
         "Brother MFC-J6959DW",
         "Brother MFC-J5800CDW",
         "Brother HL-J7010CDW",
         "Brother MFC-J7600CDW",
         "Brother MFC-J7500CDW",
         "Brother MFC-J7300CDW",
         "Brother MFC-J7100CDW",
         "Brother HL-J6010DW",
         "Brother MFC-J6957DW",
         "Brother MFC-J6955DW",
         "Brother MFC-J6555DW",
         "Brother MFC-J3940DW",
         "Brother MFC-J6940DW",
         "Brother MFC-J6740DW",
         "Brother MFC-J3540DW",
         "Brother MFC-J6540DW",
         "Brother MFC-J5955DW",
         "Brother MFC-J5855DW",
         "Brother MFC-J5740DW",
         "Brother MFC-J2340DW",
         "Brother MFC-J5345DW",
         "Brother MFC-J5340DW",
         "Brother MFC-J2740DW",
         "Brother MFC-L3768CDW",
         "Brother DCP-L3568CDW",
         "Brother DCP-L3528CDW",
         "Brother MFC-L3755CDW series",
         "Brother MFC-L8390CDW series",
         "Brother MFC-L3780CDW series",
         "Brother MFC-L8340CDW series",
         "Brother MFC-L3760CDW series",
         "Brother MFC-L3740CDW series",
         "Brother MFC-L3720CDW series",
         "Brother DCP-L3560CDW series",
         "Brother DCP-L3520CDW series",
         "Brother DCP-L3515CDW series",
         "Brother DCP-L3555CDW series",
         "Brother HL-L3300CDW series",
         "Brother HL-L3288CDW",
         "Brother HL-L3228CDW",
         "Brother HL-L8240CDW series",
         "Brother HL-L3295CDW series",
         "Brother HL-L8230CDW series",
         "Brother HL-L3280CDW series",
         "Brother HL-L3240CDW series",
         "Brother HL-L3220CDW series",
         "Brother HL-L3220CW series",
         "Brother HL-L3215CW series",
         "Brother HL-L6415DN",
         "Brother MFC-L6915DN",
         "Brother DCP-L5512DW",
         "Brother DCP-L5512DN",
         "Brother MFC-L5728DW",
         "Brother MFC-L5718DN",
         "Brother MFC-EX915DW series",
         "Brother MFC-EX910 series",
         "Brother MFC-L6810DW series",
         "Brother MFC-L6820DW series",
         "Brother MFC-L5710DW series",
         "Brother MFC-L5717DW",
         "Brother MFC-L5715DW",
         "Brother DCP-L5518DN",
         "Brother DCP-L5610DN series",
         "Brother DCP-L5510DW series",
         "Brother DCP-L5510DN series",
         "Brother DCP-L5662DN",
         "Brother MFC-L5912DW",
         "Brother MFC-L6912DW",
         "Brother DCP-L5660DN series",
         "Brother MFC-L6915DW series",
         "Brother MFC-L6910DN series",
         "Brother MFC-L6710DW series",
         "Brother MFC-L6720DW series",
         "Brother MFC-L5915DW series",
         "Brother MFC-L5710DN series",
         "Brother HL-L5212DN",
         "Brother HL-L5212DW",
         "Brother HL-L6412DW",
         "Brother HL-L6418DW",
         "Brother HL-L5228DW",
         "Brother HL-L5218DN",
         "Brother HL-EX415DW series",
         "Brother HL-L6310DW series",
         "Brother HL-L5210DN series",
         "Brother HL-L6410DN series",
         "Brother HL-L6415DW series",
         "Brother HL-L6210DW series",
         "Brother HL-L6217DW",
         "Brother HL-L5210DW series",
         "Brother HL-L5215DW",
         "Brother ADS-3100",
         "Brother ADS-2200e",
         "Brother ADS-4100",
         "Brother ADS-3300W",
         "Brother ADS-2700We",
         "Brother ADS-4500W",
         "Brother ADS-4300N",
         "Brother ADS-4700W",
         "Brother ADS-4900W",
         "Brother ADS-2750W",
         "Brother ADS-3350W",
         "Brother ADS-4550W",
         "Brother DCP-C421W",
         "Brother HL-B2150W",
         "Brother HL-B2158W",
         "Brother HL-L2405W",
        "Brother HL-B2100D",
        "Brother HL-B2180DW",
        "Brother HL-B2181DW",
        "Brother HL-B2188DW",
        "Brother HL-L2400D",
        "Brother HL-L2400DW",
        "Brother HL-L2400DWE",
        "Brother HL-L2402D",
        "Brother HL-L2420DW",
        "Brother HL-L2425DW",
        "Brother HL-L2440DW",
        "Brother HL-L2442DW",
        "Brother HL-L2445DW",
        "Brother HL-L2447DW",
        "Brother HL-L2460DN",
        "Brother HL-L2460DW",
        "Brother HL-L2460DWXL",
        "Brother HL-L2461DN",
        "Brother HL-L2467DW",
        "Brother HL-L2865DW",
        "Brother HL-L2461DW",
        "Brother DCP-B7548W",
        "Brother DCP-B7558W",
        "Brother DCP-B7608W",
        "Brother DCP-B7578DW",
        "Brother DCP-B7600D",
        "Brother DCP-B7620DW",
        "Brother DCP-B7628DW",
        "Brother DCP-B7638DN",
        "Brother DCP-B7640DW",
        "Brother DCP-B7648DW",
        "Brother DCP-B7650DW",
        "Brother DCP-B7658DW",
        "Brother DCP-L2508DW",
        "Brother DCP-L2518DW",
        "Brother DCP-L2548DW",
        "Brother DCP-L2600D",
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
        "Brother DCP-L2660DW",
        "Brother DCP-L2665DW",
        "Brother DCP-L2680DW",
        "Brother FAX-L2800DW",
        "Brother HL-L2464DW",
        "Brother HL-L2465DW",
        "Brother HL-L2475DW",
        "Brother HL-L2480DW",
        "Brother MFC-B7800DN",
        "Brother MFC-B7810DW",
        "Brother MFC-B7811DW",
        "Brother MFC-L2760DW",
        "Brother MFC-L2800DW",
        "Brother MFC-L2802DN",
        "Brother MFC-L2802DW",
        "Brother MFC-L2805DW",
        "Brother MFC-L2806DW",
        "Brother MFC-L2807DW",
        "Brother MFC-L2817DW",
        "Brother MFC-L2820DW",
        "Brother MFC-L2820DWXL",
        "Brother MFC-L2827DW",
        "Brother MFC-L2827DWXL",
        "Brother MFC-L2835DW",
        "Brother MFC-L2860DW",
        "Brother MFC-L2860DWE",
        "Brother MFC-L2861DW",
        "Brother MFC-L2862DW",
        "Brother MFC-L2880DW",
        "Brother MFC-L2880DWXL",
        "Brother MFC-L2885DW",
        "Brother MFC-L2900DW",
        "Brother MFC-L2900DWXL",
        "Brother MFC-L2920DW",
        "Brother MFC-L2922DW",
        "Brother MFC-L2960DW",
        "Brother MFC-L2980DW",
        "Brother MFC-L2886DW",
        "Brother DCP-L2640DN",
        "Brother DCP-J1203N",
        "Brother DCP-J528N",
        "Brother DCP-J915N",
        "Brother DCP-J928N",
        "Brother MFC-J905N",
        "Brother DCP-J4143N",
        "Brother MFC-J4443N",
        "Brother MFC-J4543N",
        "Brother DCP-C1210N",
        "Brother ADS-1300",
        "Brother ADS-1350W",
        "Brother ADS-1800W",
        "Brother HL-L1230W",
        "Brother HL-L1232W",
        "Brother HL-L1238W",
        "Brother HL-L1808W",
        "Brother HL-10W",
        "Brother HL-L1240W",
        "Brother HL-L1242W",
        "Brother HL-L1242WXL",
        "Brother DCP-L1638W",
        "Brother DCP-L1630W",
        "Brother DCP-L1632W",
        "Brother DCP-L1848W",
        "Brother DCP-11W",
        "Brother DCP-L1640W",
        "Brother DCP-L1642W",
        "Brother DCP-L1642WXL",
        "Brother DCP-L1660W",
        "Brother DCP-L1652W",
        "Brother ADS-1305",
        };

        /// <summary>
        /// Read only through IndexOf with OrdinalIgnoreCase, so this set's own case-sensitive
        /// default comparer never affects a result. One entry is contained in another, so a name
        /// holding the longer one matches both. Any stops at the first hit, so which entry matched
        /// makes no difference to the boolean returned.
        /// </summary>
        private readonly HashSet<string> MDS3Models = new HashSet<string>
        {
            "MDS-940DW",
            "DS-940DW",
            "DS-740D",
            "DS-640",
            "DS-635"
        };

        /// <summary>
        /// Holds bare model names without the prefix, compared whole and ignoring case.
        /// ScanOnlySupports strips the prefix before looking up, so a caller may pass either form.
        /// Supports falls back to this table when deviceTable misses, and IsOCRFunctionDisabled
        /// reports exactly the same result.
        /// </summary>
        private HashSet<string> scanOnlyDeviceTable = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "DCP-7055",
            "DCP-7055W",
            "DCP-7057",
            "DCP-7057W",
            "DCP-7060D",
            "DCP-7065DN",
            "DCP-7070DW",
            "DCP-9055CDN",
            "DCP-9270CDN",
            "FAX-7860DW",
            "HL-2280DW",
            "MFC-7360",
            "MFC-7360N",
            "MFC-7362N",
            "MFC-7460DN",
            "MFC-7365DN",
            "MFC-7470D",
            "MFC-7860DN",
            "MFC-7860DW",
            "MFC-9460CDN",
            "MFC-9465CDN",
            "MFC-9560CDW",
            "MFC-9970CDW",
            "MFC-J6510DW",
            "MFC-J6710DW",
            "MFC-J6710CDW",
            "MFC-J6910DW",
            "MFC-J6910CDW",
            "DCP-J525N",
            "DCP-J525W",
            "DCP-J725DW",
            "DCP-J725N",
            "DCP-J925DW",
            "DCP-J925N",
            "MFC-J280W",
            "MFC-J425W",
            "MFC-J430W",
            "MFC-J432W",
            "MFC-J435W",
            "MFC-J5910CDW",
            "MFC-J5910DW",
            "MFC-J625DW",
            "MFC-J705D",
            "MFC-J825DW",
            "MFC-J825N",
            "MFC-J835DW",
            "MFC-J955DN",
            "DCP-8110D",
            "DCP-8110DN",
            "DCP-8112DN",
            "DCP-8150DN",
            "DCP-8152DN",
            "DCP-8155DN",
            "DCP-8157DN",
            "DCP-8250DN",
            "MFC-8510DN",
            "MFC-8512DN",
            "MFC-8515DN",
            "MFC-8520DN",
            "MFC-8710DW",
            "MFC-8712DW",
            "MFC-8810DW",
            "MFC-8910DW",
            "MFC-8912DW",
            "MFC-8950DW",
            "MFC-8952DW",
            "DCP-J140W",
            "FAX-2845",
            "FAX-2940",
            "FAX-2950",
            "FAX-2990",
            "MFC-7240",
            "MFC-7290",
            "DCP-J540N",
            "DCP-J740N",
            "DCP-J940N",
            "MFC-J710D",
            "MFC-J810DN",
            "MFC-J840N",
            "MFC-J860DN",
            "MFC-J960DN",
            "DCP-J4110DW",
            "DCP-J4210N",
            "MFC-J4310DW",
            "MFC-J4315DW",
            "MFC-J4410DW",
            "MFC-J4415DW",
            "MFC-J4510DW",
            "MFC-J4505DW",
            "MFC-J4515DW",
            "MFC-J4510N",
            "MFC-J4610DW",
            "MFC-J4615DW",
            "MFC-J4710DW",
            "MFC-J4910CDW",
            "MFC-J4810DN",
            "MFC-J2310",
            "MFC-J2510",
            "DCP-J4215N",
            "MFC-9130CW",
            "MFC-9140CDN",
            "MFC-9330CDW",
            "MFC-9340CDW",
            "DCP-9020CDN",
            "DCP-9020CDW",
            "MFC-9142CDN",
            "MFC-9332CDW",
            "MFC-9342CDW",
            "DCP-9022CDW",
            "DCP-9015CDW",
            "DCP-9017CDW",
            "HL-3180CDW",
            "MFC-9335CDW",
            "MFC-1810 series",
            "DCP-1510 series",
            "DCP-J132W",
            "DCP-J132N",
            "DCP-J152W",
            "DCP-J152N",
            "DCP-J172W",
            "DCP-J552DW",
            "DCP-J552N",
            "DCP-J752DW",
            "DCP-J752N",
            "DCP-J952N",
            "MFC-J245",
            "MFC-J450DW",
            "MFC-J470DW",
            "MFC-J475DW",
            "MFC-J285DW",
            "MFC-J650DW",
            "MFC-J870DW",
            "MFC-J870N",
            "MFC-J875DW",
            "MFC-J720D",
            "MFC-J820DN",
            "MFC-J890DN",
            "MFC-J980DN",
            "DCP-J100",
            "DCP-J105",
            "MFC-J200",
            "DCP-J112",
            "DCP-J137N",
            "DCP-J557N",
            "DCP-J757N",
            "DCP-J957N",
            "MFC-J877N",
            "MFC-J727D",
            "MFC-J987DN",
            "MFC-J827DN",
            "MFC-J897DN",
            "MFC-J6520DW",
            "MFC-J3520",
            "MFC-J6570CDW",
            "MFC-J6720DW",
            "MFC-J3720",
            "MFC-J6770CDW",
            "MFC-J6920DW",
            "MFC-J6970CDW",
            "MFC-J6975CDW",
            "MFC-J6925DW",
            "MFC-J6573CDW",
            "MFC-J6973CDW",
            "MFC-J6990CDW",
            "DCP-L8400CDN",
            "DCP-L8450CDW",
            "MFC-L8600CDW",
            "MFC-L8650CDW",
            "MFC-L8850CDW",
            "MFC-L9550CDW",
            "DCP-L2500D series",
            "DCP-L2520DW series",
            "DCP-L2520D series",
            "DCP-L2540DN series",
            "DCP-L2540DW series",
            "DCP-L2560DW series",
            "HL-L2380DW series",
            "DCP-7080",
            "DCP-7080D",
            "DCP-7180DN",
            "DCP-7189DW",
            "MFC-L2720DN series",
            "MFC-L2720DW series",
            "FAX-L2700DN series",
            "MFC-L2700DW series",
            "MFC-L2700DN series",
            "MFC-L2680W",
            "MFC-L2685DW",
            "MFC-L2700D series",
            "MFC-L2740DW series",
            "MFC-7380",
            "MFC-7480D",
            "MFC-7880DN",
            "MFC-7889DW",
            "MFC-L2705DW",
            "MFC-L2707DW",
            "DCP-J4120DW",
            "DCP-J4220N",
            "MFC-J4320DW",
            "MFC-J4420DW",
            "MFC-J4520DW",
            "MFC-J4620DW",
            "MFC-J4625DW",
            "MFC-J4720N",
            "MFC-J2320",
            "MFC-J2720",
            "MFC-J5320DW",
            "MFC-J5520DW",
            "MFC-J5620DW",
            "MFC-J5625DW",
            "MFC-J5620CDW",
            "MFC-J5720DW",
            "MFC-J5920DW",
            "MFC-J5720CDW",
            "MFC-J5820DN",
            "DCP-J4225N",
            "MFC-J4725N",
            "MFC-1919NW",
            "DCP-1618W",
            "MFC-1910NW series",
            "MFC-1910W series",
            "DCP-1610NW series",
            "DCP-1610W series",
            "DCP-1619",
            "DCP-1608",
            "DCP-1600 series",
            "MFC-1906",
            "MFC-1908",
            "MFC-1900 series",
            "DCP-T300",
            "DCP-T500W",
            "DCP-T700W",
            "MFC-T800W",
            "DCP-J562DW",
            "DCP-J562N",
            "DCP-J762N",
            "DCP-J962N",
            "DCP-J963N",
            "DCP-J785DW",
            "DCP-J983N",
            "MFC-J460DW",
            "MFC-J480DW",
            "MFC-J485DW",
            "MFC-J680DW",
            "MFC-J775DW",
            "MFC-J880DW",
            "MFC-J880N",
            "MFC-J885DW",
            "MFC-J730DN",
            "MFC-J830DN",
            "MFC-J900DN",
            "MFC-J990DN",
            "MFC-J985DW",
            "DCP-J567N",
            "DCP-J767N",
            "DCP-J968N",
            "MFC-J887N",
            "MFC-J737DN",
            "MFC-J837DN",
            "MFC-J907DN",
            "MFC-J997DN"
        };
         /// <summary>
         /// Read only by case-insensitive substring search, in SupportsGetUSBStatus,
         /// ShouldDisableCarrieSheetMode, ShouldDisableContinuousScan, IsCDS2,
         /// ShouldExclusiveCarrierSheetAndSpecifiedFucntion and IsNotSupportSendPjl. Because the
         /// entries carry no prefix, a full prefixed name and a bare name both match. A name also
         /// matches when it is a longer model string that merely contains an entry.
         /// </summary>
         private HashSet<string> CDS2Models = new HashSet<string>
        {
            "ADS-1200",
            "ADS-1250W",
            "ADS-1700W",
            "ADS-1190",
        };

        /// <summary>
        /// Read only by IsCDS3 through case-insensitive substring search. None of the methods that
        /// test CDS2Models read this set.
        /// </summary>
        private HashSet<string> CDS3Models = new HashSet<string>
        {
            "ADS-1300",
            "ADS-1350W",
            "ADS-1800W",
            "ADS-1305",
        };

        /// <summary>
        /// Read only by SupportsPushScan, where any name containing one of these entries answers
        /// false. Some ADS4Models entries are these entries with a trailing letter added, so such
        /// names contain an entry from this set as well. SupportsPushScan tests IsADS4 first so
        /// that those names still get true.
        /// </summary>
        private HashSet<string> ADS3Models = new HashSet<string>
        {
            "ADS-2200",
            "ADS-2700W",
        };

        /// <summary>
        /// Static and read-only, so all instances share one copy. It is read by IsADS4 and
        /// SupportsGetUSBStatus, and through IsADS4 by SupportsPushScan, each time by
        /// case-insensitive substring search.
        /// </summary>
        private static readonly HashSet<string> ADS4Models = new HashSet<string>
        {
            "ADS-3100",
            "ADS-2200e",
            "ADS-4100",
            "ADS-3300W",
            "ADS-2700We",
            "ADS-4500W",
            "ADS-4300N",
            "ADS-4700W",
            "ADS-4900W",
            "ADS-2750W",
            "ADS-3350W",
            "ADS-4550W",
        };

        /// <summary>
        /// Read only by ShouldShowA5Print. A name containing any entry, in any letter case, gets
        /// true.
        /// </summary>
        private static readonly HashSet<string> A5A4Models = new HashSet<string>
        {
            "DCP-J1800DW",
            "DCP-J1800N",
            "DCP-J1700DW",
            "MFC-J1800DW",
        };
        /// <summary>
        /// Read only by ShouldShowHalfLetterPrint. Its single entry also appears in A5A4Models, so
        /// a name that matches here also gets true from ShouldShowA5Print.
        /// </summary>
        private static readonly HashSet<string> HalfLetterModels = new HashSet<string>
        {
            "MFC-J1800DW",
        };

        /// <summary>
        /// Holds bare names, some of them ending in " series". PrintSupports matches by substring,
        /// so for those entries the " series" text is part of what must be found: a name carrying
        /// the model without that suffix does not match them. The ignore-case comparer only decides
        /// which entries count as repeats when the set is built, since lookups upper-case both
        /// sides instead. Supports falls back to this table after the scan-only one.
        /// </summary>
        private HashSet<string> printSupportDeviceTable = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "DCP-J567N",
            "DCP-J767N",
            "DCP-J968N",
            "MFC-J887N",
            "MFC-J737DN",
            "MFC-J837DN",
            "MFC-J907DN",
            "MFC-J997DN",
            "DCP-J785DW",
            "DCP-J983N",
            "MFC-J775DW",
            "MFC-J985DW",
            "DCP-J562DW",
            "DCP-J562N",
            "DCP-J762N",
            "DCP-J962N",
            "DCP-J963N",
            "MFC-J460DW",
            "MFC-J480DW",
            "MFC-J485DW",
            "MFC-J680DW",
            "MFC-J880DW",
            "MFC-J880N",
            "MFC-J885DW",
            "MFC-J730DN",
            "MFC-J830DN",
            "MFC-J900DN",
            "MFC-J990DN",
            "DCP-J4225N",
            "MFC-J4725N",
            "DCP-J4120DW",
            "DCP-J4220N",
            "MFC-J4320DW",
            "MFC-J4420DW",
            "MFC-J4520DW",
            "MFC-J4620DW",
            "MFC-J4625DW",
            "MFC-J4720N",
            "MFC-J2320",
            "MFC-J2720",
            "MFC-J5320DW",
            "MFC-J5520DW",
            "MFC-J5620DW",
            "MFC-J5625DW",
            "MFC-J5620CDW",
            "MFC-J5720DW",
            "MFC-J5720CDW",
            "MFC-J5820DN",
            "MFC-J5920DW",
            "HL-1218W",
            "HL-1210W series",
            "MFC-1919NW",
            "DCP-1618W",
            "MFC-1910NW series",
            "MFC-1910W series",
            "DCP-1610NW series",
            "DCP-1610W series",
            "HL-L2300 series",
            "HL-L2305 series",
            "HL-L2315D series",
            "HL-L2300D series",
            "HL-L2320D series",
            "HL-L2340D series",
            "HL-L2360D series",
            "HL-L2360D series",
            "HL-2260",
            "HL-2260D",
            "HL-2560DN",
            "HL-2569DW",
            "DCP-L2500D series",
            "DCP-L2520DW series",
            "DCP-L2520D series",
            "DCP-L2540DN series",
            "DCP-L2540DW series",
            "DCP-L2560DW series",
            "HL-L2380DW series",
            "DCP-7080",
            "DCP-7080D",
            "DCP-7180DN",
            "DCP-7189DW",
            "MFC-L2720DN series",
            "MFC-L2720DW series",
            "FAX-L2700DN series",
            "MFC-L2700DW series",
            "MFC-L2705DW",
            "MFC-L2707DW",
            "MFC-L2700D series",
            "MFC-L2740DW series",
            "MFC-7380",
            "MFC-7480D",
            "MFC-7880DN",
            "MFC-7889DW",
            "MFC-L2680W",
            "MFC-L2685DW",
            "MFC-L2700DN series",
            "HL-1110 series",
            "MFC-1810 series",
            "DCP-1510 series",
        };
        /// <summary>
        /// Read only by SupportsA3AutoDuplexPrint, through case-insensitive substring search. It is
        /// a separate set from a3DuplexSupportDeviceTable, which A3DuplexSupports reads, and the
        /// two hold different entries, so the two methods can give different answers for the same
        /// name.
        /// </summary>
        private static readonly HashSet < string > A3AutoDuplexPrintModels = new HashSet<string>
        {
            "MFC-J6530DW",
            "MFC-J6580CDW",
            "MFC-J6730DW",
            "MFC-J6930DW",
            "MFC-J6980CDW",
            "MFC-J3530DW",
            "MFC-J3930DW",
            "MFC-J6535DW",
            "MFC-J6935DW",
            "MFC-J6995CDW",
            "MFC-J6583CDW",
            "MFC-J6983CDW",
            "MFC-J6545DW",
            "MFC-J6945DW",
            "MFC-J6997CDW",
            "MFC-J6999CDW",
            "MFC-J6947DW",
            "HL-J6000DW",
            "HL-J6000CDW",
            "HL-J6100DW",
            "MFC-T4500DW",
            "HL-T4000DW",
            "MFC-J6540DW",
            "MFC-J3540DW",
            "MFC-J7100CDW",
            "MFC-J6740DW",
            "MFC-J6940DW",
            "MFC-J3940DW",
            "MFC-J7300CDW",
            "MFC-J6555DW",
            "MFC-J6955DW",
            "MFC-J7500CDW",
            "MFC-J6957DW",
            "MFC-J7600CDW",
            "MFC-J6959DW",
            "MFC-J7700CDW",
            "HL-J6010DW",
            "HL-J7010CDW",
            "MFC-J3660DW",
            "MFC-J3960DW",
            "MFC-J6560DW",
            "MFC-J6760DW",
            "MFC-J6960DW",
            "MFC-J6975DW",
            "MFC-J6977DW",
            "MFC-J7110CDW",
            "MFC-J7210CDW",
            "MFC-J7310CDW",
            "MFC-J7510CDW",
            "MFC-J7610CDW",
            "DCP-J7205CDW",
        };
        /// <summary>
        /// Holds full names with the prefix and is read only by IsInBlackList. Being a List, its
        /// Contains uses default string equality, so a name must equal an entry exactly, including
        /// letter case.
        /// </summary>
        private List<string> BlackListForIPSMac = new List<string>
        {
            "Brother DCP-T230",
            "Brother DCP-T236",
            "Brother DCP-T238",
        };
        /// <summary>
        /// Eight characters long, counting the trailing space. Every method here tests for it with
        /// StartsWith(string), which takes no comparison argument and so compares by the current
        /// culture and respects case. A name whose prefix is written in another case is therefore
        /// handled as a bare name.
        /// </summary>
        private static readonly string prefix = "Brother ";
        /// <summary>
        /// Holds bare names and is read only by ShouldDisableLetterLegalMixMode. Unlike the tables
        /// built with OrdinalIgnoreCase, its default comparer is ordinal and case-sensitive, so the
        /// exact lookup there depends on how the caller writes the name. Entries listed more than
        /// once are stored once.
        /// </summary>
        private static readonly HashSet<string> AutoFixedScanModels = new HashSet<string>
        {
            "MFC-J6510DW",
            "MFC-J6710DW",
            "MFC-J6710CDW",
            "MFC-J6910DW",
            "MFC-J6910CDW",
            "DCP-J525N",
            "DCP-J525W",
            "DCP-J725DW",
            "DCP-J725N",
            "DCP-J925DW",
            "DCP-J925N",
            "MFC-J280W",
            "MFC-J425W",
            "MFC-J430W",
            "MFC-J432W",
            "MFC-J435W",
            "MFC-J5910CDW",
            "MFC-J5910DW",
            "MFC-J625DW",
            "MFC-J705D",
            "MFC-J825DW",
            "MFC-J825N",
            "MFC-J835DW",
            "MFC-J955DN",
            "DCP-J140W",
            "DCP-J540N",
            "DCP-J740N",
            "DCP-J940N",
            "MFC-J710D",
            "MFC-J810DN",
            "MFC-J840N",
            "MFC-J860DN",
            "MFC-J960DN",
            "DCP-J4110DW",
            "DCP-J4210N",
            "MFC-J4310DW",
            "MFC-J4315DW",
            "MFC-J4410DW",
            "MFC-J4415DW",
            "MFC-J4510DW",
            "MFC-J4505DW",
            "MFC-J4515DW",
            "MFC-J4510N",
            "MFC-J4610DW",
            "MFC-J4615DW",
            "MFC-J4710DW",
            "MFC-J4910CDW",
            "MFC-J4810DN",
            "MFC-J2310",
            "MFC-J2510",
            "DCP-J4215N",
            "DCP-J132W",
            "DCP-J132N",
            "DCP-J152W",
            "DCP-J152N",
            "DCP-J172W",
            "DCP-J552DW",
            "DCP-J552N",
            "DCP-J752DW",
            "DCP-J752N",
            "DCP-J952N",
            "MFC-J245",
            "MFC-J450DW",
            "MFC-J470DW",
            "MFC-J475DW",
            "MFC-J285DW",
            "MFC-J650DW",
            "MFC-J870DW",
            "MFC-J870N",
            "MFC-J875DW",
            "MFC-J720D",
            "MFC-J820DN",
            "MFC-J890DN",
            "MFC-J980DN",
            "DCP-J100",
            "DCP-J105",
            "MFC-J200",
            "DCP-J112",
            "DCP-J137N",
            "DCP-J557N",
            "DCP-J757N",
            "DCP-J957N",
            "MFC-J877N",
            "MFC-J727D",
            "MFC-J987DN",
            "MFC-J827DN",
            "MFC-J897DN",
            "MFC-J6520DW",
            "MFC-J3520",
            "MFC-J6570CDW",
            "MFC-J6720DW",
            "MFC-J3720",
            "MFC-J6770CDW",
            "MFC-J6920DW",
            "MFC-J6970CDW",
            "MFC-J6975CDW",
            "MFC-J6925DW",
            "MFC-J6573CDW",
            "MFC-J6973CDW",
            "MFC-J6990CDW",
            "DCP-J4120DW",
            "DCP-J4220N",
            "MFC-J4320DW",
            "MFC-J4420DW",
            "MFC-J4520DW",
            "MFC-J4620DW",
            "MFC-J4625DW",
            "MFC-J4720N",
            "MFC-J2320",
            "MFC-J2720",
            "MFC-J5320DW",
            "MFC-J5520DW",
            "MFC-J5620DW",
            "MFC-J5625DW",
            "MFC-J5620CDW",
            "MFC-J5720DW",
            "MFC-J5920DW",
            "MFC-J5720CDW",
            "MFC-J5820DN",
            "DCP-J4225N",
            "MFC-J4725N",
            "DCP-T300",
            "DCP-T500W",
            "DCP-T700W",
            "MFC-T800W",
            "DCP-J562DW",
            "DCP-J562N",
            "DCP-J762N",
            "DCP-J962N",
            "DCP-J963N",
            "DCP-J785DW",
            "DCP-J983N",
            "MFC-J460DW",
            "MFC-J480DW",
            "MFC-J485DW",
            "MFC-J680DW",
            "MFC-J775DW",
            "MFC-J880DW",
            "MFC-J880N",
            "MFC-J885DW",
            "MFC-J730DN",
            "MFC-J830DN",
            "MFC-J900DN",
            "MFC-J990DN",
            "MFC-J985DW",
            "DCP-J567N",
            "DCP-J767N",
            "DCP-J968N",
            "MFC-J887N",
            "MFC-J737DN",
            "MFC-J837DN",
            "MFC-J907DN",
            "MFC-J997DN",
            "DCP-J572DW",
            "DCP-J572N",
            "DCP-J772DW",
            "DCP-J774DW",
            "DCP-J972N",
            "DCP-J973N",
            "MFC-J491DW",
            "MFC-J497DW",
            "MFC-J690DW",
            "MFC-J890DW",
            "MFC-J893N",
            "MFC-J895DW",
            "MFC-J738DN",
            "MFC-J998DN",
            "MFC-J5330DW",
            "MFC-J5335DW",
            "MFC-J5730DW",
            "MFC-J5830DW",
            "MFC-J2330DW",
            "MFC-J2730DW",
            "MFC-J5930DW",
            "MFC-J6530DW",
            "MFC-J6535DW",
            "MFC-J6580CDW",
            "MFC-J6730DW",
            "MFC-J6930DW",
            "MFC-J6980CDW",
            "MFC-J3530DW",
            "MFC-J3930DW",
            "MFC-J6935DW",
            "MFC-J6995CDW",
            "MFC-J5845DW",
            "MFC-J5945DW",
            "MFC-J6545DW",
            "MFC-J6945DW",
            "MFC-J6947DW",
            "MFC-J6997CDW",
            "MFC-J6999CDW",
            "MFC-J6997CDW",
            "MFC-J6999CDW",
            "MFC-J5630CDW",
            "MFC-J6583CDW",
            "MFC-J6983CDW",
            "DCP-J1100DW",
            "DCP-J988N",
            "MFC-J1300DW",
            "MFC-J1500N",
            "MFC-J995DW",
            "MFC-J1605DN",
            "MFC-J805DW",
            "MFC-J815DW",
            "DCP-T310",
            "DCP-T510W",
            "DCP-T710W",
            "MFC-T810W",
            "MFC-T910DW",
            "DCP-J577N",
            "DCP-J978N",
            "MFC-J898N",
            "MFC-J5845DW",
            "MFC-J5945DW",
            "MFC-J6545DW",
            "MFC-J6945DW",
            "MFC-J6947DW",
            "MFC-J6997CDW",
            "MFC-J6999CDW",
            "MFC-T4500DW",
            "DCP-J582N",
            "DCP-J981N",
            "DCP-J982N",
            "MFC-J903N",
            "DCP-T220",
            "DCP-T420W",
            "DCP-T520W",
            "DCP-T720DW",
            "DCP-T820DW",
            "MFC-T920DW",
            "DCP-T225",
            "DCP-T425W",
            "DCP-T525W",
            "DCP-T725DW",
            "DCP-T825DW",
            "MFC-T925DW",
            "DCP-T428W",
            "DCP-T426W",
            "DCP-J587N",
            "DCP-J987N",
            "DCP-C421W",
            "DCP-T226",
        };

        /// <summary>
        /// Returns true when the name, with or without the prefix, equals a scanOnlyDeviceTable
        /// entry in any letter case. Null gives false. No partial or substring match is accepted
        /// here.
        /// </summary>
        public bool ScanOnlySupports(string modelName)
        {
            if (modelName == null)
                return false;

            // Only a prefix written in exactly this case at the very start is removed; any other
            // name is looked up just as it was given.
            if (modelName.StartsWith(prefix))
            {
                // Remove(0, 8) drops the eight prefix characters and leaves the bare model, which
                // is the form this table stores.
                string modelData = modelName.Remove(0, prefix.Length);
                return scanOnlyDeviceTable.Contains(modelData);
            }
            // Bare names go straight to the lookup. A name whose prefix differs in case also ends
            // up here, keeps its prefix, and so matches no entry.
            return scanOnlyDeviceTable.Contains(modelName);
        }

        /// <summary>
        /// Tries an exact lookup in deviceTable, then ScanOnlySupports, then PrintSupports, and
        /// returns true as soon as one succeeds. Because the print check is a substring search, a
        /// name that merely contains a printSupportDeviceTable entry also counts as supported.
        /// </summary>
        public bool Supports(string modelName)
        {
            if (modelName == null)
                return false;

            bool supported = false;
            // deviceTable stores names with the prefix, so a prefixed name is looked up unchanged.
            if (modelName.StartsWith(prefix))
            {
                supported = deviceTable.Contains(modelName);
            }
            else
            {
                // A bare model gets the prefix added so that it reaches the stored key. For
                // example, a bare name of 9 characters becomes a 17-character key.
                supported = deviceTable.Contains(prefix + modelName);
            }
            // The fallback runs only on a miss. ScanOnlySupports strips the prefix again itself,
            // and PrintSupports searches the original name exactly as the caller passed it.
            if (!supported)
                return ScanOnlySupports(modelName) || PrintSupports(modelName);
            return supported;
        }

        /// <summary>
        /// True when the name contains an entry of CDS2Models, MDS3Models or ADS4Models, in any
        /// case. The three tests run in order and stop at the first hit, and that order has no
        /// effect on the result.
        /// </summary>
        public bool SupportsGetUSBStatus(string modelName)
        {
            if (modelName == null)
                return false;

            if (CDS2Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;
            if (MDS3Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;
            if (ADS4Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;
            return false;
        }

        /// <summary>
        /// Names that are not recognised default to true. Only a name that contains an ADS3Models
        /// entry, and is not caught by IsADS4 first, gets false.
        /// </summary>
        public bool SupportsPushScan(string modelName)
        {
            if (modelName == null)
                return false;

            // This test must stay before the ADS3Models test. A name with an ADS4Models entry can
            // also contain an ADS3Models entry, so swapping the two tests would change its answer
            // from true to false.
            if (this.IsADS4(modelName))
                return true;
                
            if (this.ADS3Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return false;
                
            // Any name that matches neither set reaches this line, including one found in no table
            // of the class at all.
            return true;
        }

        /// <summary>
        /// Reads CDS2Models alone. It performs the same test as IsCDS2 and
        /// ShouldDisableContinuousScan, so the three methods give the same answer for every name.
        /// </summary>
        public bool ShouldDisableCarrieSheetMode(string modelName)
        {
            if (modelName == null)
                return false;

            if (CDS2Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;

            return false;
        }

        /// <summary>
        /// Gives the same answer as ShouldDisableCarrieSheetMode for every name, since both read
        /// CDS2Models alone in the same way.
        /// </summary>
        public bool ShouldDisableContinuousScan(string modelName)
        {
            if (modelName == null)
                return false;

            if (CDS2Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;

            return false;
        }

        /// <summary>
        /// True for any name containing an MDS3Models entry. The null-conditional inside the lambda
        /// turns the comparison into one on int?, but modelName is already known to be non-null
        /// here, so the test behaves like the plain IndexOf checks elsewhere in the class.
        /// </summary>
        public bool ShouldDisplayEmbossedCardMessage(string modelName)
        {
            if (modelName == null)
                return false;

            if (MDS3Models.Any(e => modelName?.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;

            return false;
        }

        /// <summary>
        /// Returns whatever ScanOnlySupports returns. The null test here gives false, which is the
        /// same value ScanOnlySupports would return for null.
        /// </summary>
        public bool IsOCRFunctionDisabled(string modelName)
        {
            if (modelName == null)
                return false;

            return ScanOnlySupports(modelName);
        }

        /// <summary>
        /// Substring test: true when the upper-cased name contains any upper-cased entry. Count
        /// walks every entry even after the first hit, so a name containing two entries gives a
        /// count of 2, and the result only asks whether the count is nonzero. ToUpper without
        /// arguments follows the current culture.
        /// </summary>
        public bool PrintSupports(string modelName)
        {
            if (modelName == null)
                return false;

            return this.printSupportDeviceTable.Count(m => modelName.ToUpper().Contains(m.ToUpper())) != 0;
        }

        public bool A3DuplexSupports(string modelName)
        {
            if (modelName == null)
                return false;

            // Uses the same pattern as PrintSupports over a3DuplexSupportDeviceTable, so any name
            // that contains an entry, in either letter case, gets true.
            return this.a3DuplexSupportDeviceTable.Count(m => modelName.ToUpper().Contains(m.ToUpper())) != 0;
        }
        /// <summary>
        /// Declared after the method that reads it. Instance field initializers run before any
        /// constructor body, so the set is already filled before the first call. Its ignore-case
        /// comparer does not affect A3DuplexSupports, which upper-cases both sides itself.
        /// </summary>
        private HashSet<string> a3DuplexSupportDeviceTable = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "MFC-J7700CDW",
            "MFC-J6959DW",
            "MFC-J5800CDW",
            "HL-J7010CDW",
            "MFC-J7600CDW",
            "MFC-J7500CDW",
            "MFC-J7200CDW",
            "MFC-J7100CDW",
            "HL-J6010DW",
            "MFC-J6957DW",
            "MFC-J6955DW",
            "MFC-J6555DW",
            "MFC-J3940DW",
            "MFC-J6940DW",
            "MFC-J6740DW",
            "MFC-J3540DW",
            "MFC-J6540DW",
            "MFC-J5955DW",
            "MFC-J5855DW",
            "MFC-J5740DW",
            "MFC-J2340DW",
            "MFC-J5345DW",
            "MFC-J5340DW",
        };

       
        /// <summary>
        /// Decides from the panel type reported for the device. A null deviceInfoCapability makes
        /// the switch value null, no case matches, and the method returns false. A panel type
        /// outside the three cases handled also falls through to false.
        /// </summary>
        public bool ShouldDisableTwoinoneScanForPushScan(DeviceInfoCapability deviceInfoCapability)
        {
            // Models whose colour panel keeps two-in-one scanning. They are matched as substrings,
            // so a longer name that contains an entry is kept too, for example an ADS4Models name
            // that adds a trailing letter to one of these. A new list is built on every call.
            List<string> doesntDisableList = new List<string>() {
                "ADS-1200",
                "ADS-1250W",
                "ADS-1190",
                "ADS-2200",
                "MDS-940DW", "DS-940DW", "DS-740D", "DS-640", "DS-635"
                ,"ADS-2400N"
                ,"ADS-3100"
                ,"ADS-4100"
                ,"ADS-4300N"
                ,"ADS-1350W"
                ,"ADS-1300"
                ,"ADS-1305"
            };
            // Using ?. lets a null capability reach the switch without throwing; the switch then
            // selects no case.
            switch (deviceInfoCapability?.PanelType)
            {
                // For colour panels the result is false only when the model name contains a listed
                // entry, compared case-insensitively. ModelName is dereferenced without a null
                // test.
                case DeviceInfoCapability.Types.PanelType.Color:
                    foreach(string item in doesntDisableList)
                    {
                        if (deviceInfoCapability.ModelName.ToUpper().Contains(item.ToUpper()))
                            return false;
                    }
                    return true;
                // Bw panels always give false, without consulting the list.
                case DeviceInfoCapability.Types.PanelType.Bw:
                    return false;
                // Mono panels always give true, whatever the model name.
                case DeviceInfoCapability.Types.PanelType.Mono:
                    return true;
            }
            // Reached for a null capability, or for a panel value not handled above.
            return false;
        }

        /// <summary>
        /// True when the name contains an A3AutoDuplexPrintModels entry, in any case; a prefixed
        /// name and a bare name both match.
        /// </summary>
        public bool SupportsA3AutoDuplexPrint(string modelName)
        {
            if (modelName == null)
                return false;

            if (A3AutoDuplexPrintModels.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;
            return false;
        }

        /// <summary>
        /// SupportsPushScan also calls this method and relies on it running before its own
        /// ADS3Models test.
        /// </summary>
        public bool IsADS4(string modelName)
        {
            if (modelName == null)
                return false;

            if (ADS4Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;
            return false;
        }

        /// <summary>
        /// Applies the same CDS2Models substring test as ShouldDisableCarrieSheetMode, so the two
        /// methods always agree.
        /// </summary>
        public bool IsCDS2(string modelName)
        {
            if (modelName == null)
                return false;

            if (CDS2Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;
            return false;
        }

        /// <summary>
        /// True when the name contains a CDS3Models entry, in any case.
        /// </summary>
        public bool IsCDS3(string modelName)
        {
            if (modelName == null)
                return false;

            if (CDS3Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;
            return false;
        }

        /// <summary>
        /// Combines three sets. ADS2Models entries include the prefix, so that set matches only
        /// names that carry the prefix, in any case. A bare model from ADS2Models gets false unless
        /// CDS2Models or MDS3Models matches it.
        /// </summary>
        public bool ShouldExclusiveCarrierSheetAndSpecifiedFucntion(string modelName)
        {
            if (modelName == null)
                return false;

            if (CDS2Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;
            // ADS2Models is a static field declared further down; static initializers run before
            // the class is first used, so the set is already filled here.
            if (ADS2Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;
            if (MDS3Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;

            return false;
        }

        /// <summary>
        /// True when the name contains an A5A4Models entry, in any case.
        /// </summary>
        public bool ShouldShowA5Print(string modelName)
        {
            if (modelName == null)
                return false;

            if (A5A4Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;

            return false;
        }

        /// <summary>
        /// True only for names that contain the single HalfLetterModels entry, ignoring case.
        /// </summary>
        public bool ShouldShowHalfLetterPrint(string modelName)
        {
            if (modelName == null)
                return false;

            if (HalfLetterModels.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;

            return false;
        }

        /// <summary>
        /// Strips a prefix written in exactly this case, then needs an exact, case-sensitive match
        /// in AutoFixedScanModels. Whenever that lookup succeeds, the matched entry is itself
        /// contained in the name, so the Any test passes too and the result equals the exact
        /// lookup. For example, a bare name written in lower case gets false here, even though most
        /// other checks ignore case.
        /// </summary>
        public bool ShouldDisableLetterLegalMixMode(string modelName)
        {
            if (modelName == null)
                return false;

            if (modelName.StartsWith(prefix))
            {
                // Same eight-character Remove as in ScanOnlySupports, leaving the bare model this
                // set stores.
                string modelData = modelName.Remove(0, prefix.Length);
                return AutoFixedScanModels.Contains(modelData) && AutoFixedScanModels.Any(e => modelData.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0);
            }
            return AutoFixedScanModels.Contains(modelName) && AutoFixedScanModels.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// Static set of full names with the prefix, read only by
        /// ShouldExclusiveCarrierSheetAndSpecifiedFucntion. The same four names also appear in
        /// deviceTable.
        /// </summary>
        private static readonly HashSet<string> ADS2Models = new HashSet<string>
        {
            "Brother ADS-2400N",
            "Brother ADS-2800W",
            "Brother ADS-3000N",
            "Brother ADS-3600W"
        };

        /// <summary>
        /// True for any name containing a CDS2Models or MDS3Models entry, ignoring case; every
        /// other name, including an unknown one, gives false.
        /// </summary>
        public bool IsNotSupportSendPjl(string modelName)
        {
            if (modelName == null)
                return false;

            if (CDS2Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;

            if (MDS3Models.Any(e => modelName.IndexOf(e, StringComparison.OrdinalIgnoreCase) >= 0))
                return true;

            return false;
        }

        /// <summary>
        /// Unlike the other methods, this one has no null test, so a null name throws
        /// NullReferenceException at StartsWith. A bare name gets the prefix added so that it can
        /// equal the prefixed entries. The comparison is whole-string and case-sensitive.
        /// </summary>
        public bool IsInBlackList(string modelName)
        {
            if(!modelName.StartsWith(prefix))
                return BlackListForIPSMac.Contains(prefix + modelName);
            // A name whose prefix is written in another case is treated as bare, receives a second
            // prefix, and so matches no entry.
            return BlackListForIPSMac.Contains(modelName);
        }
    }
}
