/*
 * Translates scanner command versions between the app's ScanCommandVersion enum and the kit's
 * CommandVersion enum, in both directions, through one static table that both Convert overloads
 * hand to GenericConverter. The using alias renames the kit type, so inside this file the bare
 * name ScanCommandVersion means the kit enum, and the app enum must be spelled with its full
 * namespace. Callers choose the direction only by the type of the value they pass, and no other
 * state is involved.
 */
using System.Collections.Generic;
using Elravo.Common.Descriptor.Element;

using ScanCommandVersion = Norvirex.AppDevKit.Scan.CommandVersion;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Every member is static, and the table is built once, when the type is first used. It holds
    /// 64 rows: Unknown, 15 WMCS versions, 23 Ofm versions and 25 scanner core versions. Unknown
    /// sits under the WMCS heading but is not a WMCS version. Each row is an Add call from the
    /// collection initializer, so a second row with an app version already present throws
    /// ArgumentException during static initialization, and every later use of the class then fails
    /// with TypeInitializationException. A repeated kit value raises nothing when the table is
    /// built, because a Dictionary does not check its values for uniqueness.
    /// </summary>
    internal class ScanCommandVersionElementConverter
    {
        /// <summary>
        /// One row per supported version: the WMCS and Ofm families and the scanner core's own. Every version the device
        /// can report needs a row here, or it has no app value, and every version the app sends
        /// needs a row too. Unknown is mapped as a normal entry, so an unrecognised version still
        /// has a value to pass along instead of falling outside the table. The app names use Wmcs
        /// where the kit uses WMCS; rows pair by meaning, not by spelling. Row order does not
        /// affect lookup, since the dictionary is keyed by value. That is why Ofm_2_6_5 can sit
        /// after Ofm_2_7_0 without changing any result. Gaps in the numbering, such as WMCS 1.4 and
        /// 1.5 or Ofm 2.5 and 2.9, simply have no entry. The reverse direction reads the same rows,
        /// so each kit version must appear once. When adding a version, add the matching enum
        /// member on both sides and one row here. Both Convert overloads then handle it, with
        /// nothing else to change in this file.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.ScanCommandVersion, ScanCommandVersion>
            convertTable =
                new Dictionary<Elravo.Common.Descriptor.Element.ScanCommandVersion, ScanCommandVersion>()
                {
                    // WMCS
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Unknown, ScanCommandVersion.Unknown
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Wmcs_1_1_0, ScanCommandVersion.WMCS_1_1_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Wmcs_1_1_5, ScanCommandVersion.WMCS_1_1_5
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Wmcs_1_1_7, ScanCommandVersion.WMCS_1_1_7
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Wmcs_1_1_8, ScanCommandVersion.WMCS_1_1_8
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Wmcs_1_2_0, ScanCommandVersion.WMCS_1_2_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Wmcs_1_3_0, ScanCommandVersion.WMCS_1_3_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Wmcs_1_6_0, ScanCommandVersion.WMCS_1_6_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Wmcs_1_7_0, ScanCommandVersion.WMCS_1_7_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Wmcs_1_8_0, ScanCommandVersion.WMCS_1_8_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Wmcs_1_9_0, ScanCommandVersion.WMCS_1_9_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Wmcs_1_10_0, ScanCommandVersion.WMCS_1_10_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Wmcs_1_11_0, ScanCommandVersion.WMCS_1_11_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Wmcs_1_12_0, ScanCommandVersion.WMCS_1_12_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Wmcs_1_13_0, ScanCommandVersion.WMCS_1_13_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Wmcs_1_16_0, ScanCommandVersion.WMCS_1_16_0
                    },

                    // Ofm
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_1_0, ScanCommandVersion.Ofm_2_1_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_2_0, ScanCommandVersion.Ofm_2_2_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_3_0, ScanCommandVersion.Ofm_2_3_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_4_0, ScanCommandVersion.Ofm_2_4_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_6_0, ScanCommandVersion.Ofm_2_6_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_7_0, ScanCommandVersion.Ofm_2_7_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_6_5, ScanCommandVersion.Ofm_2_6_5
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_8_0, ScanCommandVersion.Ofm_2_8_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_10_0, ScanCommandVersion.Ofm_2_10_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_11_0, ScanCommandVersion.Ofm_2_11_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_13_0, ScanCommandVersion.Ofm_2_13_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_14_0, ScanCommandVersion.Ofm_2_14_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_15_0, ScanCommandVersion.Ofm_2_15_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_16_0, ScanCommandVersion.Ofm_2_16_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_17_0, ScanCommandVersion.Ofm_2_17_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_18_0, ScanCommandVersion.Ofm_2_18_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_19_0, ScanCommandVersion.Ofm_2_19_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_20_0, ScanCommandVersion.Ofm_2_20_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_21_0, ScanCommandVersion.Ofm_2_21_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_22_0, ScanCommandVersion.Ofm_2_22_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_23_0, ScanCommandVersion.Ofm_2_23_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_24_0, ScanCommandVersion.Ofm_2_24_0
                    },
                    {
                        Elravo.Common.Descriptor.Element.ScanCommandVersion.Ofm_2_25_0, ScanCommandVersion.Ofm_2_25_0
                    },
                    // the versions the scanner core reports, which both enums name alike
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.VERSION_1999, ScanCommandVersion.VERSION_1999 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.VERSION_2000, ScanCommandVersion.VERSION_2000 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.VERSION_2001, ScanCommandVersion.VERSION_2001 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.VERSION_2003, ScanCommandVersion.VERSION_2003 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.VERSION_2005, ScanCommandVersion.VERSION_2005 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.VERSION_2008, ScanCommandVersion.VERSION_2008 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.VERSION_2009, ScanCommandVersion.VERSION_2009 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.VERSION_2010, ScanCommandVersion.VERSION_2010 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.VERSION_2011, ScanCommandVersion.VERSION_2011 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.VERSION_2012, ScanCommandVersion.VERSION_2012 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.VERSION_2013, ScanCommandVersion.VERSION_2013 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.VERSION_2014, ScanCommandVersion.VERSION_2014 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.VERSION_2014_2, ScanCommandVersion.VERSION_2014_2 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.VERSION_2017, ScanCommandVersion.VERSION_2017 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.VERSION_OLD_DL, ScanCommandVersion.VERSION_OLD_DL },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.DL, ScanCommandVersion.DL },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.ADS2, ScanCommandVersion.ADS2 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.BHM17, ScanCommandVersion.BHM17 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.BHB17, ScanCommandVersion.BHB17 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.BHS17, ScanCommandVersion.BHS17 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.BC4, ScanCommandVersion.BC4 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.MINI17, ScanCommandVersion.MINI17 },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.ELL, ScanCommandVersion.ELL },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.ECL, ScanCommandVersion.ECL },
                    { Elravo.Common.Descriptor.Element.ScanCommandVersion.CDS2, ScanCommandVersion.CDS2 },
                };

        /// <summary>
        /// This is the app-to-kit direction, and the argument is one of the table's keys. Overload
        /// resolution picks this method whenever the argument's static type is the app enum.
        /// Example: the app's Ofm_2_6_5 finds its row even though that row comes after Ofm_2_7_0,
        /// and the kit's Ofm_2_6_5 is the value paired with it. An app value cast from an integer
        /// that names no member has no row here.
        /// </summary>
        public static ScanCommandVersion Convert(Elravo.Common.Descriptor.Element.ScanCommandVersion commandVersion)
        {
            // The whole table is passed rather than a single row, so GenericConverter does the
            // lookup. Both overloads use this same table object, so the two directions cannot
            // drift apart.
            return GenericConverter.Convert(convertTable, commandVersion);
        }

        /// <summary>
        /// This is the kit-to-app direction. The argument is a kit CommandVersion, which can only
        /// be matched against the table's values, since the keys are app versions. Example: the
        /// kit's WMCS_1_16_0 matches the row keyed by the app's Wmcs_1_16_0, so that app value is
        /// the result.
        /// </summary>
        public static Elravo.Common.Descriptor.Element.ScanCommandVersion Convert(ScanCommandVersion commandVersion)
        {
            return GenericConverter.Convert(convertTable, commandVersion);
        }
    }
}
