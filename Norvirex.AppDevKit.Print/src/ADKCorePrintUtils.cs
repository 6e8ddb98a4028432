/*
 * Translates between device-level printer data (BrDeviceSpec, MIB getter results, PJL and PML
 * replies, and the Br* and FenveNia* enums) and the kit-level print types (PrintCapabilities,
 * PrintTicket, MediaSize and related enums). A network spec comes from one PrintMibGetter query. A
 * USB spec comes from PJL INFO queries, with PML values added afterwards. Both paths choose a
 * default PDL and a set of supported PDLs, which SpecToCapabilities later turns into encodings,
 * output qualities, media lists and constraints. In the other direction, GetFenveNiaParameters
 * checks a PrintTicket and converts each setting through the small To* converters. PML values are
 * read by PMLGetValues, which sends one PJL job of DMINFO requests over the print port and parses
 * the reply while holding a process-wide one-slot semaphore.
 */
using Norvirex.AppDevKit.Common;
using Norvirex.Common;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using static Norvirex.Common.DeviceControl.BrOID;
using Norvirex.DataBuilder;
using Norvirex.Environment;
using Norvirex.IO;
using Norvirex.Platform.Win32;
using Norvirex.Print;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Norvirex.AppDevKit.Print
{
    /// <summary>
    /// Provides the print utility methods available on ADKCore.
    /// </summary>
    public static class ADKCorePrintUtils
    {
        /// <summary>
        /// Converts the device constraint table into the kit's PrintConstraint, and a null input
        /// gives null. A tray or duplex table that is null or empty leaves the matching property
        /// unset rather than making an empty dictionary. Keys go through the enum converters, so
        /// two source trays that both fall to DefaultTray, or two duplex kinds that both fall to
        /// PCPrint, would make Dictionary.Add throw ArgumentException.
        /// </summary>
        private static PrintConstraint ConvertToPrintConstraint(FenveNiaConstraint con)
        {
            PrintConstraint ret = null;
            if (con != null)
            {
                ret = new PrintConstraint();
                if (con.TrayConstraint != null && con.TrayConstraint.Count > 0)
                {
                    ret.TrayConstraint = new Dictionary<PrintInputTray, PrintConstraint.MediaConstraint>();
                    foreach (var keyVal in con.TrayConstraint)
                    {
                        // Each value runs through ConvertToMediaConstraint, so a null media entry
                        // is stored as a null value under its tray key.
                        ret.TrayConstraint.Add(ConvertToPrintInputTray(keyVal.Key), ConvertToMediaConstraint(keyVal.Value));
                    }
                }
                if (con.DuplexConstraint != null && con.DuplexConstraint.Count > 0)
                {
                    ret.DuplexConstraint = new Dictionary<PrintConstraint.DuplexConstraintType, PrintConstraint.MediaConstraint>();
                    foreach (var keyVal in con.DuplexConstraint)
                    {
                        ret.DuplexConstraint.Add(ConvertToDuplexConstraintType(keyVal.Key), ConvertToMediaConstraint(keyVal.Value));
                    }
                }
                // Borderless has no key, only a single media constraint, and it stays unset when
                // the source has none.
                if (con.BorderlessConstraint != null)
                {
                    ret.BorderlessConstraint = ConvertToMediaConstraint(con.BorderlessConstraint);
                }
            }
            return ret;
        }

        /// <summary>
        /// Converts one media constraint, and null in gives null out. The converters send every
        /// unlisted value to one default (A4 for sizes, PlainPaper for types), so the lists are
        /// deduplicated after conversion. For example, a source list of Custom and Iso_A4 yields a
        /// single A4 entry. A null source list leaves the target list null, while an empty one
        /// gives an empty list.
        /// </summary>
        private static PrintConstraint.MediaConstraint ConvertToMediaConstraint(FenveNiaConstraint.BrMediaConstraint m)
        {
            PrintConstraint.MediaConstraint ret = null;
            if (m != null)
            {
                ret = new PrintConstraint.MediaConstraint();

                if (m.SupportMediaSizes != null)
                {
                    ret.SupportMediaSizes = new List<Common.MediaSize>();
                    foreach (var mSize in m.SupportMediaSizes)
                    {
                        var adkSize = ConvertToMediaSize(mSize);
                        // The Contains check keeps the first occurrence, so the result follows the
                        // source order of first appearance.
                        if (!ret.SupportMediaSizes.Contains(adkSize))
                        {
                            ret.SupportMediaSizes.Add(adkSize);
                        }
                    }
                }

                if (m.SupportMediaTypes != null)
                {
                    ret.SupportMediaTypes = new List<PrintMediaType>();
                    foreach (var mType in m.SupportMediaTypes)
                    {
                        var type = ConvertToPrintMediaType(mType);
                        if (!ret.SupportMediaTypes.Contains(type))
                        {
                            ret.SupportMediaTypes.Add(type);
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Maps the device feeding tray to the kit input tray. Auto, MP and Tray1 to Tray5 have
        /// direct matches, and any other value falls back to DefaultTray.
        /// </summary>
        private static PrintInputTray ConvertToPrintInputTray(BrPaperFeedingTray tray)
        {
            PrintInputTray ret = PrintInputTray.DefaultTray;
            switch (tray)
            {
                case BrPaperFeedingTray.BrPaperFeedingTrayAuto:
                    ret = PrintInputTray.AutoTray;
                    break;

                case BrPaperFeedingTray.BrPaperFeedingTrayMP:
                    ret = PrintInputTray.MPTray;
                    break;

                case BrPaperFeedingTray.BrPaperFeedingTray1:
                    ret = PrintInputTray.Tray1;
                    break;

                case BrPaperFeedingTray.BrPaperFeedingTray2:
                    ret = PrintInputTray.Tray2;
                    break;

                case BrPaperFeedingTray.BrPaperFeedingTray3:
                    ret = PrintInputTray.Tray3;
                    break;

                case BrPaperFeedingTray.BrPaperFeedingTray4:
                    ret = PrintInputTray.Tray4;
                    break;

                case BrPaperFeedingTray.BrPaperFeedingTray5:
                    ret = PrintInputTray.Tray5;
                    break;

                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Only BorderlessPCPrint and CopyPrint change the result; PCPrint and every unlisted kind
        /// give PCPrint.
        /// </summary>
        private static PrintConstraint.DuplexConstraintType ConvertToDuplexConstraintType(FenveNiaConstraint.BrDuplexConstraintType d)
        {
            PrintConstraint.DuplexConstraintType ret = PrintConstraint.DuplexConstraintType.PCPrint;
            switch (d)
            {
                case FenveNiaConstraint.BrDuplexConstraintType.DuplexConstraintTypeBorderlessPCPrint:
                    ret = PrintConstraint.DuplexConstraintType.BorderlessPCPrint;
                    break;

                case FenveNiaConstraint.BrDuplexConstraintType.DuplexConstraintTypeCopyPrint:
                    ret = PrintConstraint.DuplexConstraintType.CopyPrint;
                    break;

                case FenveNiaConstraint.BrDuplexConstraintType.DuplexConstraintTypePCPrint:
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Maps a device media type to the kit type. InkJet, Glossy, Printable (which becomes
        /// PrintableLabel) and BrPhoto have matches; any other value, envelope included, becomes
        /// PlainPaper. ToFenveNiaMediaType maps the other way but sends BrPhotoPaper to
        /// GlossyPaper, so a kit BrPhotoPaper does not come back unchanged after a round trip.
        /// </summary>
        private static PrintMediaType ConvertToPrintMediaType(FenveNiaMediaType m)
        {
            PrintMediaType ret = PrintMediaType.PlainPaper;
            switch (m)
            {
                case FenveNiaMediaType.FenveNiaMediaTypeInkJetPaper:
                    ret = PrintMediaType.InkjetPaper;
                    break;

                case FenveNiaMediaType.FenveNiaMediaTypeGlossyPaper:
                    ret = PrintMediaType.GlossyPaper;
                    break;

                case FenveNiaMediaType.FenveNiaMediaTypePrintablePaper:
                    ret = PrintMediaType.PrintableLabel;
                    break;

                case FenveNiaMediaType.FenveNiaMediaTypeBrPhotoPaper:
                    ret = PrintMediaType.BrPhotoPaper;
                    break;

                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Maps device sizes to kit sizes for constraint lists. Unlisted sizes, such as Custom and
        /// Iso_DL, give A4, which is why ConvertToMediaConstraint deduplicates its output. The two
        /// Japanese envelope sizes map to the kit's ENV-prefixed names.
        /// </summary>
        private static MediaSize ConvertToMediaSize(BrMediaSize m)
        {
            MediaSize ret = MediaSize.Iso_A4_210x297mm;
            switch (m)
            {
                case BrMediaSize.Iso_A3_210x297mm:
                    ret = MediaSize.Iso_A3_210x297mm;
                    break;

                case BrMediaSize.Iso_A5_148x210mm:
                    ret = MediaSize.Iso_A5_148x210mm;
                    break;

                case BrMediaSize.Iso_A6_105x148mm:
                    ret = MediaSize.Iso_A6_105x148mm;
                    break;

                case BrMediaSize.Iso_B4_250x353mm:
                    ret = MediaSize.Iso_B4_250x353mm;
                    break;

                case BrMediaSize.Iso_B5_176x250mm:
                    ret = MediaSize.Iso_B5_176x250mm;
                    break;

                case BrMediaSize.Iso_B6_125x176mm:
                    ret = MediaSize.Iso_B6_125x176mm;
                    break;

                case BrMediaSize.Iso_B7_88x125mm:
                    ret = MediaSize.Iso_B7_88x125mm;
                    break;

                case BrMediaSize.Jis_B4_257x364mm:
                    ret = MediaSize.Jis_B4_257x364mm;
                    break;

                case BrMediaSize.Jis_B5_182x257mm:
                    ret = MediaSize.Jis_B5_182x257mm;
                    break;

                case BrMediaSize.Jis_B6_128x182mm:
                    ret = MediaSize.Jis_B6_128x182mm;
                    break;

                case BrMediaSize.Iso_C5_162x229mm:
                    ret = MediaSize.Iso_C5_162x229mm;
                    break;

                case BrMediaSize.Na_Letter_8_5x11in:
                    ret = MediaSize.Na_Letter_8_5x11in;
                    break;

                case BrMediaSize.Na_Legal_8_5x14in:
                    ret = MediaSize.Na_Legal_8_5x14in;
                    break;

                case BrMediaSize.Na_Ledger_11x17in:
                    ret = MediaSize.Na_Ledger_11x17in;
                    break;

                case BrMediaSize.Na_Monarch_3_875x7_5in:
                    ret = MediaSize.Na_Monarch_3_875x7_5in;
                    break;

                case BrMediaSize.Na_Executive_7_25x10_5in:
                    ret = MediaSize.Na_Executive_7_25x10_5in;
                    break;

                case BrMediaSize.Na_Index_4x6_4x6in:
                    ret = MediaSize.Na_Index_4x6_4x6in;
                    break;

                case BrMediaSize.Na_5x7_5x7in:
                    ret = MediaSize.Na_5x7_5x7in;
                    break;

                case BrMediaSize.Na_Foolscap_8_5x13in:
                    ret = MediaSize.Na_Foolscap_8_5x13in;
                    break;

                case BrMediaSize.Oe_Photo_L_3_5x5in:
                    ret = MediaSize.Oe_Photo_L_3_5x5in;
                    break;
                case BrMediaSize.Om_Folio_210x330mm:
                    ret = MediaSize.Om_Folio_210x330mm;
                    break;

                case BrMediaSize.Jpn_Hagaki_100x148mm:
                    ret = MediaSize.Jpn_Hagaki_100x148mm;
                    break;

                case BrMediaSize.Jpn_Chou3_120x235mm:
                    ret = MediaSize.Jpn_ENV_CHOU3_120x235mm;
                    break;

                case BrMediaSize.Jpn_You4_105x235mm:
                    ret = MediaSize.Jpn_ENV_YOU4_105x235mm;
                    break;

                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Get network printer spec.
        /// </summary>
        /// <param name="ipAddress">IP address.</param>
        /// <param name="category">Category.</param>
        /// <param name="modelName">Model name.</param>
        /// <param name="spec">Printer spec.</param>
        /// <param name="printMibGetter">PrintMibGetter.</param>
        /// <returns>Result</returns>
        public static PrintServiceResult GetNetworkPrinterSpec(
            string ipAddress,
            DeviceCategory category,
            string modelName,
            out BrDeviceSpec spec,
            PrintMibGetter printMibGetter = null)
        {
            // A caller-supplied getter is used when given; otherwise a new one is made for the
            // address. ExecuteGetMib performs the whole read, and the getter properties below are
            // read only after it reports Success.
            PrintMibGetter mibGetter = printMibGetter ?? new PrintMibGetter(ipAddress);
            PrintMibGetter.MIBGetResult result = mibGetter.ExecuteGetMib();

            // Connection failures and exception failures both report ErrorOthers, with the
            // getter's exception message and a stack trace built from that exception. Any other
            // non-success result reports "Unknown Error". Every early return sets spec to null
            // first, since an out parameter must be assigned.
            if (result == PrintMibGetter.MIBGetResult.FailureInConnection)
            {
                spec = null;
                return new PrintServiceResult() { State = PrintState.ErrorOthers, ErrorLocation = new StackTrace(mibGetter.OccuredException), Detail = mibGetter.OccuredException.Message, };
            }
            else if (result == PrintMibGetter.MIBGetResult.FailureInException)
            {
                spec = null;
                return new PrintServiceResult() { State = PrintState.ErrorOthers, ErrorLocation = new StackTrace(mibGetter.OccuredException), Detail = mibGetter.OccuredException.Message, };
            }
            else if (result != PrintMibGetter.MIBGetResult.Success)
            {
                spec = null;
                return new PrintServiceResult() { State = PrintState.ErrorOthers, ErrorLocation = new StackTrace(mibGetter.OccuredException), Detail = "Unknown Error", };
            }

            // Paper names from the MIB are matched case-insensitively against _paperSizeDict, and
            // names not in the table are dropped.
            List<BrMediaSize> supportPaperSize = CreatetMediaSizeListFromStrList(mibGetter.PrintPapersSupport);
            bool duplexSupport = mibGetter.PrintDuplexSupport;
            var supportColor = new List<BrColorProcessing>();
            // A color device lists full color first and then black-and-white; a mono device lists
            // black-and-white only.
            if (mibGetter.PrintColorSupport)
            {
                supportColor.Add(BrColorProcessing.Fullcolor);
                supportColor.Add(BrColorProcessing.Bw);
            }
            else
            {
                supportColor.Add(BrColorProcessing.Bw);
            }

            bool copyPrintSupport = mibGetter.PrintCopyPrintSupport;
            bool labelPrintSupport = mibGetter.PrintLabelPrintSupport;
            List<BrLabelFormat> labelPrintingFormat = mibGetter.PrintLabelPrintFormat;
            string subVersion = mibGetter.FirmwareRomSubVersion;
            // The per-model landscape list, when there is one, takes precedence over the device's
            // own list through the ?? below. The constraint table comes from the model name alone.
            var landscapePapers = BrDeviceSpec.GetSupportLandscapeMedia(modelName);
            var constraint = BrDeviceSpec.GetDevicePrintConstraint(modelName);

            // ret is the success result; every branch that returns it has set a default PDL first.
            PrintServiceResult ret = new PrintServiceResult() { State = PrintState.Success, };

            // The spec is filled before the category check, so the branches below only set the
            // printer type and PDL fields. When the category is rejected, the whole object is
            // dropped.
            spec = new BrDeviceSpec()
            {
                DeviceType = BrDeviceModelType.BrDeviceModelTypePrinter,
                ScannerSpec = null,
                PrinterSpec = new FenveNiaerSpec()
                {
                    SupportMedia = supportPaperSize,
                    SupportLandscapeMedia = landscapePapers ?? mibGetter.SupportedLandscapePapers,
                    SupportPrintColor = supportColor,
                    SupportPrintDuplex = duplexSupport,
                    BRJPCSpec = mibGetter.PrintBRJPCInfo,
                    SupportCopyPrint = copyPrintSupport,
                    OutputTrays = mibGetter.PrintPaperEjectionTraySupport,
                    InputTrays = mibGetter.PrintPaperFeedingTraysSupport,
                    SupportLabelPrint = labelPrintSupport,
                    LabelPrintFormats = labelPrintingFormat,
                    PrinterPageRotateCommandSuppress = mibGetter.PrinterPageRotateCommandSuppress,
                    Constraint = constraint,
                    SupplyType = mibGetter.SupplyType,
                },
            };

            // Only the two network printer categories are accepted: the ink category becomes
            // TatDirectInk and the laser category becomes Laser. Any other category returns
            // NotSupportedError with spec null.
            if (category == DeviceCategory.NetworkPrinter)
            {
                spec.PrinterSpec.PrinterType = FenveNiaerModelType.FenveNiaerModelTypeTatDirectInk;
            }
            else if (category == DeviceCategory.NetworkLaserPrinter)
            {
                spec.PrinterSpec.PrinterType = FenveNiaerModelType.FenveNiaerModelTypeLaser;
            }
            else
            {
                spec = null;
                return NotSupportedError();
            }

            // The supported-PDL set is computed from the getter flags separately from the default
            // chosen below, so the two are not forced to agree.
            spec.PrinterSpec.SupportPDLTypes = GetNetworkPrinterPDLSupportLists(spec.PrinterSpec.PrinterType, mibGetter);

            // The first matching rule sets the default PDL. A Script-capable Cobra model becomes
            // the Cobra device type with Script. A Script model with common-PDL support that is on
            // the firmware-check list gets Script or Jpeg depending on its firmware. A Script
            // model without BRJPC info gets Script. A Script model that matches none of these goes
            // on to the common-PDL rules.
            if (mibGetter.PrintBrScriptSupport)
            {
                if (BrDeviceSpec.IsCobraDevice(modelName))
                {
                    spec.DeviceType = BrDeviceModelType.BrDeviceModelTypeCobraPrinter;
                    spec.PrinterSpec.DefaultPDLType = FenveNiaerPDL.FenveNiaerPDLScript;
                    return ret;
                }
                else if (mibGetter.PrintBrCommonPDLSupport
                    && NGFirmInfoUtil.ContainsModelName(SpecialDeviceList.DL_NG_FIRM_LIST, modelName))
                {
                    // IsNGFirm decides from the model name and the ROM sub-version read from the
                    // MIB; true keeps Script as the default and false uses Jpeg.
                    if (NGFirmInfoUtil.IsNGFirm(SpecialDeviceList.DL_NG_FIRM_LIST, modelName, subVersion))
                    {
                        spec.PrinterSpec.DefaultPDLType = FenveNiaerPDL.FenveNiaerPDLScript;
                        return ret;
                    }
                    else
                    {
                        spec.PrinterSpec.DefaultPDLType = FenveNiaerPDL.FenveNiaerPDLJpeg;
                        return ret;
                    }
                }
                else if (mibGetter.PrintBRJPCInfo == null)
                {
                    spec.PrinterSpec.DefaultPDLType = FenveNiaerPDL.FenveNiaerPDLScript;
                    return ret;
                }
            }

            // With common-PDL support, an auto-rotate device gets Jpeg. Without auto-rotate,
            // lasers get Jpeg and ink devices get UFR; for example, an ink device with common PDL
            // but no auto-rotate ends with UFR.
            if (mibGetter.PrintBrCommonPDLSupport)
            {
                if (mibGetter.PrintBrCommonPDLAutoRotate)
                {
                    spec.PrinterSpec.DefaultPDLType = FenveNiaerPDL.FenveNiaerPDLJpeg;
                    return ret;
                }
                else
                {
                    spec.PrinterSpec.DefaultPDLType = spec.PrinterSpec.PrinterType == FenveNiaerModelType.FenveNiaerModelTypeLaser
                        ? FenveNiaerPDL.FenveNiaerPDLJpeg
                        : FenveNiaerPDL.FenveNiaerPDLUFR;
                    return ret;
                }
            }

            // This rule is reached only when no Script or common-PDL rule returned, and it needs a
            // laser type, HBP support and no color support all at once.
            if (spec.PrinterSpec.PrinterType == FenveNiaerModelType.FenveNiaerModelTypeLaser
                && mibGetter.PrintHBPSupport
                && !mibGetter.PrintColorSupport)
            {
                // モノクロレーザのみHBPをサポート.
                spec.PrinterSpec.DefaultPDLType = FenveNiaerPDL.FenveNiaerPDLHBP;
                return ret;
            }

            // A device that meets none of the rules is rejected, and spec is cleared so the caller
            // never sees a half-decided spec.
            spec = null;
            return NotSupportedError();
        }

        /// <summary>
        /// Builds the PDL set from the getter flags. Common PDL adds Jpeg when auto-rotate is on
        /// and UFR otherwise. Script support adds Script. A mono laser with HBP support adds HBP.
        /// The set is empty when none of these conditions holds.
        /// </summary>
        private static HashSet<FenveNiaerPDL> GetNetworkPrinterPDLSupportLists(FenveNiaerModelType model, PrintMibGetter getter)
        {
            var ret = new HashSet<FenveNiaerPDL>();

            if (getter.PrintBrCommonPDLSupport)
            {
                if (getter.PrintBrCommonPDLAutoRotate)
                {
                    ret.Add(FenveNiaerPDL.FenveNiaerPDLJpeg);
                }
                else
                {
                    ret.Add(FenveNiaerPDL.FenveNiaerPDLUFR);
                }
            }
            if (getter.PrintBrScriptSupport)
            {
                ret.Add(FenveNiaerPDL.FenveNiaerPDLScript);
            }
            if (!getter.PrintColorSupport && getter.PrintHBPSupport && model == FenveNiaerModelType.FenveNiaerModelTypeLaser)
            {
                // LaserのみHBPをサポート.
                ret.Add(FenveNiaerPDL.FenveNiaerPDLHBP);
            }

            return ret;
        }

        /// <summary>
        /// USB printer spec.
        /// </summary>
        /// <param name="info">DeviceInfo.</param>
        /// <param name="spec">Out DeviceSpec.</param>
        /// <returns>USB printer spec.</returns>
        public static PrintServiceResult GetUSBPrinterSpec(DeviceInfo info, out BrDeviceSpec spec)
        {
            // Opens a USB socket by vendor ID, product ID and serial number. On failure the state
            // from GetUSBConnection is returned with an empty detail and a stack trace taken at
            // this point.
            IBrConnection connection;
            var ret = GetUSBConnection(info, out connection);
            if (ret != PrintState.Success)
            {
                spec = null;
                return new PrintServiceResult()
                {
                    State = ret,
                    ErrorLocation = new StackTrace(),
                    Detail = string.Empty,
                };
            }

            // Paper, color, engine, language and duplex data are read through PJL on the open
            // connection.
            var res = GetPrinterSpecViaPJL(connection, out spec);

            // Copy print is switched off for every USB spec that exists, even when the PJL read
            // stopped part-way and spec is only partly filled.
            if (spec != null)
            {
                spec.PrinterSpec.SupportCopyPrint = false;
            }

            // PML data is added only after a fully successful PJL read. The model's landscape list
            // again overrides the device's list. BRJPC info, when present, makes Jpeg the default
            // and adds it to the supported PDLs, replacing whatever default the PJL step chose,
            // such as HBP on a mono laser.
            if (res.State == PrintState.Success && spec != null)
            {
                var landscapePapers = BrDeviceSpec.GetSupportLandscapeMedia(info.ModelName);
                var pmlInfo = GetPrinterInfoFromPML(info);
                spec.PrinterSpec.BRJPCSpec = pmlInfo.BRJPCInfo;
                spec.PrinterSpec.SupportLandscapeMedia = landscapePapers ?? pmlInfo.SupportLandscapePapers;
                spec.PrinterSpec.SupplyType = pmlInfo.SupplyMethodType;
                if (spec.PrinterSpec.BRJPCSpec != null)
                {
                    spec.PrinterSpec.DefaultPDLType = FenveNiaerPDL.FenveNiaerPDLJpeg;
                    spec.PrinterSpec.SupportPDLTypes.Add(FenveNiaerPDL.FenveNiaerPDLJpeg);
                }
            }

            return res;
        }

        /// <summary>
        /// PrinterPMLInfo.
        /// </summary>
        public class PrinterPMLInfo
        {
            /// <summary>
            /// Gets BRJPCInfo.
            /// </summary>
            public OID_PrintIPrintInfo.BRJPCInfo BRJPCInfo { get; set; }

            /// <summary>
            /// Gets SupportLandscapePapers.
            /// </summary>
            public List<BrMediaSize> SupportLandscapePapers { get; set; } = new List<BrMediaSize>();

            /// <summary>
            /// Gets SupplyType.
            /// </summary>
            public FenveNiaerSupplyType SupplyMethodType { get; set; } = FenveNiaerSupplyType.Unknown;
        }

        /// <summary>
        /// GetPrinterInfoFromPML.
        /// </summary>
        /// <param name="devInfo">DeviceInfo.</param>
        /// <returns>Printer info can't aquire from PrinterMibGetter.</returns>
        public static PrinterPMLInfo GetPrinterInfoFromPML(DeviceInfo devInfo)
        {
            // Gathers the values the MIB getter does not supply: BRJPC info, the landscape paper
            // list and the supply type. A value is used only when it is present with the expected
            // type. Otherwise the PrinterPMLInfo default stays: null BRJPC, an empty landscape
            // list and an Unknown supply type.
            PrinterPMLInfo info = new PrinterPMLInfo();

            OID_PrintIPrintInfo printInfo = new OID_PrintIPrintInfo();
            OID_CapablityLandscapePaperCount landscapeCountOid = new OID_CapablityLandscapePaperCount();
            OID_BrInfoSupplyType supplyMethodType = new OID_BrInfoSupplyType();

            // The token source is never canceled here; it only supplies a token to PMLGetValues.
            using (CancellationTokenSource cts = new CancellationTokenSource())
            {
                var printInfoOid = printInfo.Mib.Original;
                var landscapeCountOidStr = landscapeCountOid.Mib.Original;
                var supplyMethodTypeOid = supplyMethodType.Mib.Original;
                // All three OIDs are requested in one PML exchange, so only one port session and
                // one semaphore wait are needed.
                List<string> pmlOids = new List<string>()
                {
                    printInfoOid,
                    landscapeCountOidStr,
                    supplyMethodTypeOid,
                };

                Dictionary<string, object> result = PMLGetValues(devInfo, pmlOids, cts.Token);

                // BRJPC info arrives as a byte array, and a value of any other type is ignored.
                if (result.ContainsKey(printInfoOid) && result[printInfoOid] is byte[])
                {
                    info.BRJPCInfo = OID_PrintIPrintInfo.BRJPCInfo.Parse(result[printInfoOid] as byte[]);
                }

                // An int landscape count leads to a second PML exchange for the index entries
                // built from that count. Entries whose reply is missing or not an int are skipped,
                // and the collected indexes are converted to media sizes. For example, if one of
                // three entries gets no reply, the list is converted from the two indexes that did
                // answer.
                if (result.ContainsKey(landscapeCountOidStr) && result[landscapeCountOidStr] is int)
                {
                    OID_CapablityLandscapePaperIndex landscapePaperOid = new OID_CapablityLandscapePaperIndex((int)result[landscapeCountOidStr]);
                    List<string> paperOidStrList = new List<string>(landscapePaperOid.Entries.Select(e => e.Mib.Original));
                    var landscapePaperPMLResult = PMLGetValues(devInfo, paperOidStrList, cts.Token);

                    List<int> landscapePaperList = new List<int>();
                    foreach (var paperOidStr in paperOidStrList)
                    {
                        if (landscapePaperPMLResult.ContainsKey(paperOidStr) && landscapePaperPMLResult[paperOidStr] is int)
                        {
                            landscapePaperList.Add((int)landscapePaperPMLResult[paperOidStr]);
                        }
                    }

                    info.SupportLandscapePapers = OID_CapablityLandscapePaperIndex.ConvertIndexToMediaSize(landscapePaperList);
                }

                // The supply type reply is a number string offset by 30: "32" gives 32 - 30 = 2,
                // which is cast to FenveNiaerSupplyType. A number with no matching enum member is
                // still cast without error. The catch sets Unknown when the value is not a string
                // or not numeric.
                if (result.ContainsKey(supplyMethodTypeOid))
                {
                    try
                    {
                        int supplyMethodTypeInt = int.Parse((string)result[supplyMethodTypeOid]) - 30;
                        info.SupplyMethodType = (FenveNiaerSupplyType)supplyMethodTypeInt;
                    }
                    catch
                    {
                        info.SupplyMethodType = FenveNiaerSupplyType.Unknown;
                    }
                }
                else
                {
                    info.SupportLandscapePapers = BrDeviceSpec.GetSupportLandscapeMediaForOnlyUSB(devInfo.ModelName) ?? new List<BrMediaSize>();
                }
            }

            return info;
        }

        /// <summary>
        /// Get printer PML info.
        /// </summary>
        /// <param name="devInfo">DeviceInfo.</param>
        /// <returns>printer PML info.</returns>
        public static Tuple<bool, bool, int, bool, bool, OID_PrintIPrintInfo.BRJPCInfo.PanelType> GetDeviceInfoFromPML(DeviceInfo devInfo)
        {
            // Reads the Phoenix support and enabled flags, the version, two capability bits and
            // the panel type in one PML exchange. They are returned as a six-item tuple in that
            // order. Any value that is missing or unreadable keeps its default of false, 0 or
            // PanelType.None.
            bool isPhoenixSupported = false;
            bool isPhoenixEnabled = false;
            int phoenixVersion = 0;
            bool isDuplexEnhance = false;
            bool isMonoCloud = false;
            OID_PrintIPrintInfo.BRJPCInfo.PanelType panelType = OID_PrintIPrintInfo.BRJPCInfo.PanelType.None;

            // Oidの生成.
            OID_PhoenixSupport phoenixSupport = new OID_PhoenixSupport();
            OID_PhoenixEnabled phoenixenable = new OID_PhoenixEnabled();
            OID_PhoenixVersion phoenixVersionOid = new OID_PhoenixVersion();
            OID_PhoenixCapabilityStatus phoenixCapability = new OID_PhoenixCapabilityStatus();
            OID_PrintIPrintInfo printInfo = new OID_PrintIPrintInfo();

            try
            {
                using (CancellationTokenSource cts = new CancellationTokenSource())
                {
                    var phoenixSupportOid = phoenixSupport.Mib.Original;
                    var phoenixEnabledOid = phoenixenable.Mib.Original;
                    var phoenixVersionOidStr = phoenixVersionOid.Mib.Original;

                    // The two capability flags are sub-OIDs .1 and .2 under the capability-status
                    // OID; for example, duplex enhance is requested as that OID followed by ".1".
                    var DuplexEnhanceOidStr = $"{phoenixCapability.Mib.Original}.1";
                    var MonoCloudOidStr = $"{phoenixCapability.Mib.Original}.2";

                    var printInfoOid = printInfo.Mib.Original;
                    List<string> pmlOids = new List<string>()
            {
                phoenixSupportOid,
                phoenixEnabledOid,
                phoenixVersionOidStr,
                DuplexEnhanceOidStr,
                MonoCloudOidStr,
                printInfoOid,
            };

                    Dictionary<string, object> result = PMLGetValues(devInfo, pmlOids, cts.Token);

                    // Flag replies use the same offset of 30 as other PML numbers: "31" gives 1
                    // and sets the flag, while "30" gives 0. TryParse leaves 0 on failure, and 0 -
                    // 30 = -30, so an unreadable reply reads as false.
                    if (result.TryGetValue(phoenixSupportOid, out object buff))
                    {
                        int.TryParse(buff as string, out int supportValue);
                        if (supportValue - 30 == 1)
                        {
                            // Phoenixがサポートされている.
                            isPhoenixSupported = true;
                        }
                    }

                    if (result.TryGetValue(phoenixEnabledOid, out buff))
                    {
                        int.TryParse(buff as string, out int enabledValue);
                        if (enabledValue - 30 == 1)
                        {
                            // Phoenixは有効.
                            isPhoenixEnabled = true;
                        }
                    }

                    if (result.TryGetValue(phoenixVersionOidStr, out buff))
                    {
                        // Unlike the flags, the version uses int.Parse, so a non-numeric or
                        // non-string reply throws. The catch below then logs it, and the tuple is
                        // returned with the version still 0 and the duplex-enhance, mono-cloud and
                        // panel values still at their defaults.
                        phoenixVersion = int.Parse(buff as string) - 30;
                    }

                    if (result.TryGetValue(DuplexEnhanceOidStr, out buff))
                    {
                        int.TryParse(buff as string, out int duplexEnhanceValue);
                        if (duplexEnhanceValue - 30 == 1)
                        {
                            isDuplexEnhance = true;
                        }
                    }

                    if (result.TryGetValue(MonoCloudOidStr, out buff))
                    {
                        int.TryParse(buff as string, out int monoCloudValue);
                        if (monoCloudValue - 30 == 1)
                        {
                            isMonoCloud = true;
                        }
                    }

                    if (result.TryGetValue(printInfoOid, out buff))
                    {
                        if (buff is byte[] byteArray)
                        {
                            // Only ID17 of the parsed BRJPC info is kept, and a null parse result
                            // gives PanelType.None.
                            panelType = OID_PrintIPrintInfo.BRJPCInfo.Parse(byteArray)?.ID17 ?? OID_PrintIPrintInfo.BRJPCInfo.PanelType.None;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from the port layer, is only logged; the tuple
                // below is still returned with whatever values were set before it.
                Trace.WriteLine($"Exception in GetPhoenixInfoFromPML() [{e.ToString()}]");
            }

            return Tuple.Create(
                isPhoenixSupported,
                isPhoenixEnabled,
                phoenixVersion,
                isDuplexEnhance,
                isMonoCloud,
                panelType);
        }

        /// <summary>
        /// Check IPS support status from device using PML.
        /// </summary>
        /// <param name="devInfo">DeviceInfo.</param>
        /// <returns>True if device supports IPS, otherwise false.</returns>
        public static bool IsSupportIPS(DeviceInfo devInfo)
        {
            // Only one OID is requested, so the first value in the result is taken without
            // checking its key.
            try
            {
                using (CancellationTokenSource cts = new CancellationTokenSource())
                {
                    var supportIPSOid = new OID_SupportIPS().Mib.Original;
                    var pmlOids = new List<string> { supportIPSOid };

                    Dictionary<string, object> result = PMLGetValues(devInfo, pmlOids, cts.Token);

                    if (int.TryParse(result.Select(x => x.Value).FirstOrDefault() as string, out int value))
                    {
                        // "31" gives 31 - 30 = 1 and returns true; any other number returns false,
                        // as does a missing or non-string value.
                        return value - 30 == 1;
                    }

                    return false;
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine($"Exception in IsSupportIPS() [{e.ToString()}]");
                return false;
            }
        }

        /// <summary>
        /// Builds a spec from three PJL INFO queries on one client: the configuration (papers and
        /// languages), the model info (color count and engine type) and the duplex config. A failed
        /// state from the first two returns at once through ToServiceResult, and spec then stays as
        /// the partly filled object created here rather than null. A duplex NotSupported state
        /// counts as no duplex.
        /// </summary>
        private static PrintServiceResult GetPrinterSpecViaPJL(IBrConnection connection, out BrDeviceSpec spec)
        {
            spec = new BrDeviceSpec();
            spec.DeviceType = BrDeviceModelType.BrDeviceModelTypePrinter;

            using (var client = new BrPJLClient(connection))
            {
                var result = client.GetInfo(new ConfigPJL()) as BrPJLResult<ConfigInfo>;

                if (result.State != BrPJLState.Success)
                {
                    return ToServiceResult(result.State);
                }

                spec.PrinterSpec.SupportMedia = CreatetMediaSizeListFromStrList(result.Value.Papers);

                var modelInfoResult = client.GetInfo(new BrModelInfoPJL()) as BrPJLResult<BrModelInfo>;

                if (modelInfoResult.State != BrPJLState.Success)
                {
                    return ToServiceResult(modelInfoResult.State);
                }

                // More than one color means a color device, listed as black-and-white and then
                // full color; one color or fewer means black-and-white only.
                if (modelInfoResult.Value.NumberOfColors > 1)
                {
                    spec.PrinterSpec.SupportPrintColor = new List<BrColorProcessing>()
                    {
                        BrColorProcessing.Bw,
                        BrColorProcessing.Fullcolor,
                    };
                }
                else
                {
                    spec.PrinterSpec.SupportPrintColor = new List<BrColorProcessing>()
                    {
                        BrColorProcessing.Bw,
                    };
                }

                // The engine type is matched by upper-case substring. "LASER" gives Laser, "INK"
                // or "COBRA" gives TatDirectInk, and anything else gives Unknown; for example,
                // "Color Laser" becomes Laser. Laser is checked first, so a string containing both
                // words counts as a laser.
                if (modelInfoResult.Value.EngineType.ToUpper().Contains("LASER"))
                {
                    spec.PrinterSpec.PrinterType = FenveNiaerModelType.FenveNiaerModelTypeLaser;
                }
                else if (modelInfoResult.Value.EngineType.ToUpper().Contains("INK")
                    || modelInfoResult.Value.EngineType.ToUpper().Contains("COBRA"))
                {
                    spec.PrinterSpec.PrinterType = FenveNiaerModelType.FenveNiaerModelTypeTatDirectInk;
                }
                else
                {
                    spec.PrinterSpec.PrinterType = FenveNiaerModelType.FenveNiaerModelTypeUnknown;
                }

                // PJL languages are compared without regard to case. PostScript devices support
                // Script and Jpeg but default to Jpeg. Without PostScript, ink devices and color
                // lasers get Jpeg and mono lasers get HBP. Unknown engines get an Unknown default
                // with no supported PDL added.
                if (result.Value.Languages.Contains("POSTSCRIPT", StringComparer.OrdinalIgnoreCase))
                {
                    spec.PrinterSpec.DefaultPDLType = FenveNiaerPDL.FenveNiaerPDLJpeg;
                    spec.PrinterSpec.SupportPDLTypes.Add(FenveNiaerPDL.FenveNiaerPDLScript);
                    spec.PrinterSpec.SupportPDLTypes.Add(FenveNiaerPDL.FenveNiaerPDLJpeg);
                }
                else if (spec.PrinterSpec.PrinterType == FenveNiaerModelType.FenveNiaerModelTypeTatDirectInk)
                {
                    spec.PrinterSpec.DefaultPDLType = FenveNiaerPDL.FenveNiaerPDLJpeg;
                    spec.PrinterSpec.SupportPDLTypes.Add(FenveNiaerPDL.FenveNiaerPDLJpeg);
                }
                else if (spec.PrinterSpec.PrinterType == FenveNiaerModelType.FenveNiaerModelTypeLaser)
                {
                    if (spec.PrinterSpec.SupportPrintColor.Contains(BrColorProcessing.Fullcolor))
                    {
                        spec.PrinterSpec.DefaultPDLType = FenveNiaerPDL.FenveNiaerPDLJpeg;
                        spec.PrinterSpec.SupportPDLTypes.Add(FenveNiaerPDL.FenveNiaerPDLJpeg);
                    }
                    else
                    {
                        spec.PrinterSpec.DefaultPDLType = FenveNiaerPDL.FenveNiaerPDLHBP;
                        spec.PrinterSpec.SupportPDLTypes.Add(FenveNiaerPDL.FenveNiaerPDLHBP);
                    }
                }
                else
                {
                    spec.PrinterSpec.DefaultPDLType = FenveNiaerPDL.FenveNiaerPDLUnknown;
                }

                var duplexConfigInfo = client.GetInfo(new DuplexConfigPJL()) as BrPJLResult<DuplexConfigInfo>;
                if (duplexConfigInfo.State == BrPJLState.Success)
                {
                    // Any non-empty duplex type string counts as duplex support.
                    spec.PrinterSpec.SupportPrintDuplex = duplexConfigInfo.Value.Type.Length > 0;
                }
                else if (duplexConfigInfo.State == BrPJLState.NotSupported)
                {
                    spec.PrinterSpec.SupportPrintDuplex = false;
                }
                else
                {
                    return ToServiceResult(duplexConfigInfo.State);
                }

                // A device that reported no known paper names gets a default list built from its
                // printer type and A4.
                if (spec.PrinterSpec.SupportMedia.Count == 0)
                {
                    spec.PrinterSpec.SupportMedia = FenveNiaerSpec.CreatetMediaSizeListFromPrinterSize(spec.PrinterSpec.PrinterType, BrMediaSize.Iso_A4_210x297mm);
                }
            }

            return new PrintServiceResult() { State = PrintState.Success, };
        }

        /// <summary>
        /// Maps a PJL state to a service result. NotSupported gives the not-supported error,
        /// Success gives a plain success, and every other state gives a connection failure with "IO
        /// Error".
        /// </summary>
        private static PrintServiceResult ToServiceResult(BrPJLState state)
        {
            if (state == BrPJLState.NotSupported)
            {
                return NotSupportedError();
            }
            else if (state == BrPJLState.Success)
            {
                return new PrintServiceResult() { State = PrintState.Success, };
            }

            return new PrintServiceResult()
            {
                State = PrintState.ErrorConnectionFailure,
                ErrorLocation = new StackTrace(),
                Detail = "IO Error",
            };
        }

        /// <summary>
        /// Connects a USB print socket by vendor ID, product ID and serial number, wraps it in a
        /// connection for the model and sets the Up-direction timeout to TimeOutTime. On failure,
        /// connection is null and the state is ErrorDeviceIsNotFound.
        /// </summary>
        private static PrintState GetUSBConnection(DeviceInfo info, out IBrConnection connection)
        {
            BrUsbPrintSocket s = new BrUsbPrintSocket();
            if (s.Connect(info.ConnectionInfo.VendorID, info.ConnectionInfo.ProductID, info.SerialNumber) == false)
            {
                connection = null;
                return PrintState.ErrorDeviceIsNotFound;
            }

            connection = new PrintPortController.BrUsbConnection(s, info.ModelName);
            connection.SetTimeout(TimeOutTime, BrConnectionDirection.Up);

            return PrintState.Success;
        }

        /// <summary>
        /// Shared result for devices or categories that cannot be handled. Its State is
        /// ErrorOthers, so callers can tell it apart from other ErrorOthers results only by the
        /// detail text.
        /// </summary>
        private static PrintServiceResult NotSupportedError()
        {
            return new PrintServiceResult()
            {
                State = PrintState.ErrorOthers,
                ErrorLocation = new StackTrace(),
                Detail = "The device is not supported.",
            };
        }

        /// <summary>
        /// Convert BrDeviceSpec to PrintCapabilities.
        /// </summary>
        /// <param name="spec">BrDeviceSpec.</param>
        /// <returns>PrintCapabilities.</returns>
        public static PrintCapabilities SpecToCapabilities(BrDeviceSpec spec)
        {
            // Builds capabilities from a spec. Many lists here are fixed and do not depend on the
            // device: file types, the copy count of 100, layouts, layout directions, resolutions
            // and scaling types. The device-dependent parts are media sizes and types, duplex,
            // borderless, colors, encodings, output qualities, bins, trays, copy print, label
            // support and constraints. PrinterSpec and the lists it holds are read without null
            // checks.
            var ret = new PrintCapabilities();

            // MediaSizeは、BrMediaSizeからMediaSizeへの変換であり、おおよそ変わらない筈.
            // デバイスがBrMediaSize.CustomMediaをサポートしているなら、MaxCustomMediaSizeとMinCustomMediaSizeは入れる。
            // そうでないなら、NULLにする
            ret.MediaSizes = CreatetMediaSizeListFromBrStoredDeviceInfoParams(spec);
            // The maximum custom size takes the larger pair when A3 is in the list, and the
            // minimum takes the smaller pair when Photo L is in the list.
            if (ret.MediaSizes.Contains(MediaSize.CustomMedia))
            {
                if (ret.MediaSizes.Contains(MediaSize.Iso_A3_210x297mm))
                {
                    ret.MaxCustomMediaSize = new RectSize() { Width = 11690, Height = 16540, Unit = MeasurementUnit.Micron, };
                }
                else
                {
                    ret.MaxCustomMediaSize = new RectSize() { Width = 8500, Height = 11000, Unit = MeasurementUnit.Micron, };
                }

                if (ret.MediaSizes.Contains(MediaSize.Oe_Photo_L_3_5x5in))
                {
                    ret.MinCustomMediaSize = new RectSize() { Width = 3500, Height = 5000, Unit = MeasurementUnit.Micron, };
                }
                else
                {
                    ret.MinCustomMediaSize = new RectSize() { Width = 4130, Height = 5830, Unit = MeasurementUnit.Micron, };
                }
            }
            else
            {
                ret.MaxCustomMediaSize = null;
                ret.MinCustomMediaSize = null;
            }

            // Non-Cobra ink devices get five media types, envelope included. Lasers, Cobra
            // printers and unknown engines get plain paper only. Label support may append
            // PrintableLabel further down.
            if (spec.PrinterSpec.PrinterType == FenveNiaerModelType.FenveNiaerModelTypeTatDirectInk && spec.DeviceType != BrDeviceModelType.BrDeviceModelTypeCobraPrinter)
            {
                ret.MediaTypes = new List<PrintMediaType>()
                {
                    PrintMediaType.PlainPaper,
                    PrintMediaType.InkjetPaper,
                    PrintMediaType.BrPhotoPaper,
                    PrintMediaType.GlossyPaper,
                    PrintMediaType.Envelope,
                };
            }
            else
            {
                ret.MediaTypes = new List<PrintMediaType>()
                {
                    PrintMediaType.PlainPaper,
                };
            }

            // DuplexSupportは入力がそのまま.
            ret.DuplexSupport = spec.PrinterSpec.SupportPrintDuplex;

            // Borderless follows the same ink-but-not-Cobra rule as the media type list above.
            ret.BorderlessSupport = spec.PrinterSpec.PrinterType == FenveNiaerModelType.FenveNiaerModelTypeTatDirectInk
                                    && !(spec.DeviceType == BrDeviceModelType.BrDeviceModelTypeCobraPrinter);

            // PrintableFileTypesは、ドキュメント、PDF、イメージ.
            ret.PrintableFileTypes = new List<Common.FileType>()
            {
                Common.FileType.Document,
                Common.FileType.Pdf,
                Common.FileType.JPG, Common.FileType.PNG, Common.FileType.BMP, Common.FileType.TIFF, Common.FileType.GIF,
            };

            // MaxCopyCountは100
            ret.MaxCopyCount = 100;

            // SecurePrintは不可、EcoModeは不可.
            ret.SecurePrintSupport = false;
            ret.EconoModeSupport = false;

            // Bw, Grayscale and Fullcolor map to their kit values in input order, and any other
            // entry is skipped.
            ret.Colors = ConvertBrColorProcessingListToPrintColorList(spec.PrinterSpec.SupportPrintColor);

            // PrintLayoutはエミュレータ上の固定値.
            ret.Layouts = new List<PrintLayout>()
            {
                PrintLayout.Layout_1in1,
                PrintLayout.Layout_2in1,
                PrintLayout.Layout_4in1,
                PrintLayout.Layout_9in1,
                PrintLayout.Layout_16in1,
            };

            // PrintLayoutDirectionもエミュレータ上の固定値.
            ret.LayoutDirections = new List<PrintLayoutDirection>()
            {
                PrintLayoutDirection.BottomThenRight,
                PrintLayoutDirection.RightThenBottom,
                PrintLayoutDirection.BottomThenLeft,
                PrintLayoutDirection.LeftThenBottom,
            };

            // Encodings
            ret.Encodings = new List<PrintEncoding>()
            {
                PrintEncoding.Auto,
            };

            // Auto is always the first encoding, and each supported PDL then adds one. UFR and
            // Jpeg both add BrGeneric, HBP adds the mono-laser encoding, UFRST adds PWGRaster and
            // Script adds PostScript. For example, {Jpeg, Script} gives [Auto, BrGeneric,
            // PostScript]. Other PDLs add nothing.
            foreach (var pdl in spec.PrinterSpec.SupportPDLTypes)
            {
                switch (pdl)
                {
                    case FenveNiaerPDL.FenveNiaerPDLUFR:
                    case FenveNiaerPDL.FenveNiaerPDLJpeg:
                        ret.Encodings.Add(PrintEncoding.BrGeneric);
                        break;
                    case FenveNiaerPDL.FenveNiaerPDLHBP:
                        ret.Encodings.Add(PrintEncoding.PCLBaseMonochromeLaserSpecific);
                        break;
                    case FenveNiaerPDL.FenveNiaerPDLUFRST:
                        ret.Encodings.Add(PrintEncoding.PWGRaster);
                        break;
                    case FenveNiaerPDL.FenveNiaerPDLScript:
                        ret.Encodings.Add(PrintEncoding.PostScript);
                        break;
                    default:
                        break;
                }
            }

            // A default PDL of PCL, PCL6, PDF or XPS also adds InkjetModelSpecific; any other
            // default adds nothing here.
            switch (spec.PrinterSpec.DefaultPDLType)
            {
                case FenveNiaerPDL.FenveNiaerPDLPCL:
                case FenveNiaerPDL.FenveNiaerPDLPCL6:
                case FenveNiaerPDL.FenveNiaerPDLPDF:
                case FenveNiaerPDL.FenveNiaerPDLXPS:
                    {
                        ret.Encodings.Add(PrintEncoding.InkjetModelSpecific);
                    }

                    break;
            }

            // needPage holds the memory checker's answer for an image at A3 when the media list
            // has A3, and at Legal otherwise.
            var memChecker = Current.CreateMemoryChecker();
            bool needPage = false;
            if (ret.MediaSizes.Contains(MediaSize.Iso_A3_210x297mm))
            {
                needPage = memChecker.MayProcessImage(BrMediaSize.Iso_A3_210x297mm, 600, 4, 100);
            }
            else
            {
                needPage = memChecker.MayProcessImage(BrMediaSize.Na_Legal_8_5x14in, 600, 4, 100);
            }

            // The first matching case sets the output qualities. A PCL-base mono-laser encoding on
            // a host whose memory check failed is limited to Draft. Otherwise BRJPC info decides
            // when present, and failing that the qualities are Normal and High.
            // DeviceOutputQualities is not assigned in the Draft case and is set to null in the
            // last case.
            if (ret.Encodings.Contains(PrintEncoding.PCLBaseMonochromeLaserSpecific) && !needPage)
            {
                // 搭載メモリが少ないと、PCL BaseはA4で600dpiの画像を一枚作った時点で途中で破棄されることがあるらしいので、
                // そのときの指標.
                ret.PageOutputQualities = new List<PrintPageOutputQuality>()
                    {
                        PrintPageOutputQuality.Draft,
                    };
            }
            else if (spec.PrinterSpec.BRJPCSpec != null)
            {
                // Each BRJPC entry pairs a quality with a media type. Entries whose quality or
                // media is not in _qualityTypeDict or _mediaTypeDict are skipped. The page list
                // records each quality once, but the per-media list appends every match, so a
                // repeated pair in the table shows up twice there.
                ret.DeviceOutputQualities = new Dictionary<PrintMediaType, List<PrintPageOutputQuality>>();
                ret.PageOutputQualities = new List<PrintPageOutputQuality>();

                // JPC.
                if (spec.PrinterSpec.DefaultPDLType == FenveNiaerPDL.FenveNiaerPDLUFRST)
                {
                    // A UFRST default reads table ID2; every other default reads table ID1.
                    foreach (var q in spec.PrinterSpec.BRJPCSpec.ID2)
                    {
                        PrintPageOutputQuality quality;
                        PrintMediaType mType;
                        // For example, an entry of (SuperHigh, Plain) adds High to the page list
                        // and to DeviceOutputQualities[PlainPaper].
                        if (_qualityTypeDict.TryGetValue(q.Quality, out quality) && _mediaTypeDict.TryGetValue(q.Media, out mType))
                        {
                            if (!ret.PageOutputQualities.Contains(quality))
                            {
                                ret.PageOutputQualities.Add(quality);
                            }

                            List<PrintPageOutputQuality> l;
                            if (!ret.DeviceOutputQualities.TryGetValue(mType, out l))
                            {
                                l = new List<PrintPageOutputQuality>();
                            }

                            l.Add(quality);
                            // Storing by index covers both a newly made list and one already in
                            // the dictionary.
                            ret.DeviceOutputQualities[mType] = l;
                        }
                    }
                }
                else
                {
                    foreach (var q in spec.PrinterSpec.BRJPCSpec.ID1)
                    {
                        PrintPageOutputQuality quality;
                        PrintMediaType mType;
                        if (_qualityTypeDict.TryGetValue(q.Quality, out quality) && _mediaTypeDict.TryGetValue(q.Media, out mType))
                        {
                            if (!ret.PageOutputQualities.Contains(quality))
                            {
                                ret.PageOutputQualities.Add(quality);
                            }

                            List<PrintPageOutputQuality> l;
                            if (!ret.DeviceOutputQualities.TryGetValue(mType, out l))
                            {
                                l = new List<PrintPageOutputQuality>();
                            }

                            l.Add(quality);
                            ret.DeviceOutputQualities[mType] = l;
                        }
                    }
                }

                // If no BRJPC entry mapped, the page list falls back to Normal and High, while
                // DeviceOutputQualities stays an empty dictionary rather than null.
                if (ret.PageOutputQualities.Count == 0)
                {
                    ret.PageOutputQualities = new List<PrintPageOutputQuality>()
                    {
                        PrintPageOutputQuality.Normal,
                        PrintPageOutputQuality.High,
                    };
                }
            }
            else
            {
                // nullまたは、未知のエラー.
                ret.DeviceOutputQualities = null;
                ret.PageOutputQualities = new List<PrintPageOutputQuality>()
                {
                    PrintPageOutputQuality.Normal,
                    PrintPageOutputQuality.High,
                };
            }

            // 解像度、こちらもエミュレータ上の固定値.
            ret.Resolutions = new List<Common.Resolution>()
            {
                new Common.Resolution() { XDpi = 150, YDpi = 150, },
                new Common.Resolution() { XDpi = 300, YDpi = 300, },
                new Common.Resolution() { XDpi = 600, YDpi = 600, },
            };

            // 拡大縮小方式はエミュレータの固定値.
            ret.ScalingTypes = new List<PrintScalingType>()
            {
                PrintScalingType.FitToImageableArea,
                PrintScalingType.UniformFillImageableArea,
                PrintScalingType.UniformFillImageableAreaWithAutoRotation,
                PrintScalingType.UniformFitToImageableArea,
                PrintScalingType.UniformFitToImageableAreaWithAutoRotation,
                PrintScalingType.CustomScaling,
            };

            // Output bins leave out AutoTray and convert the rest through ParamConverter's
            // output-bin table; input trays are converted with no filtering.
            ret.OutputBins = new List<PrintOutputBin>(spec.PrinterSpec.OutputTrays.Where(e => e != BrPaperEjectionTray.AutoTray).Select(e => ParamConverter.Convert(ParamConverter.OutputBinDict, e)));

            ret.Trays = new List<PrintInputTray>(spec.PrinterSpec.InputTrays.Select(e => ParamConverter.Convert(ParamConverter.InputBinDict, e)));

            // CopyPrintSupport
            ret.CopyPrintSupport = spec.PrinterSpec.SupportCopyPrint;

            // ラベル印刷可能かどうか.
            ret.LabelPrintSupport = spec.PrinterSpec.SupportLabelPrint
                                    && spec.PrinterSpec.LabelPrintFormats.Contains(BrLabelFormat.Filed);

            // ラベル印刷可能なら、ラベルメディアサイズとラベル用紙を追加.
            if (spec.PrinterSpec.SupportLabelPrint
                && spec.PrinterSpec.LabelPrintFormats.Contains(BrLabelFormat.Filed))
            {
                // Label printing needs the Filed format in LabelPrintFormats, so a device that
                // prints labels only in other formats reports no label support. B7 and
                // PrintableLabel are appended without a duplicate check, so B7 may appear twice if
                // the device already listed it.
                ret.LabelPrintSupport = true;
                ret.MediaSizes.Add(MediaSize.Iso_B7_88x125mm);
                ret.MediaTypes.Add(PrintMediaType.PrintableLabel);
            }

            // The constraint is null when the spec has none.
            ret.Constraint = ConvertToPrintConstraint(spec.PrinterSpec.Constraint);

            return ret;
        }

        /// <summary>
        /// Create media size list from string.
        /// </summary>
        /// <param name="sizeList">Size list string.</param>
        /// <returns>Media size.</returns>
        private static List<BrMediaSize> CreatetMediaSizeListFromStrList(List<string> sizeList)
        {
            // Converts reported paper names to device sizes, dropping names that have no table
            // entry. Duplicates are kept, so a device that reports both "A4" and
            // "iso_a4_210x297mm" gets A4 twice. A null list throws.
            var supportSizeList = new List<BrMediaSize>();

            foreach (var sizeStr in sizeList)
            {
                // The dictionary itself compares keys case-sensitively, so a Where scan with
                // OrdinalIgnoreCase is used instead of TryGetValue; this lets "letter" match
                // "LETTER".
                var founds = _paperSizeDict.Where((KeyValuePair<string, BrMediaSize> e) => string.Equals(e.Key, sizeStr, StringComparison.OrdinalIgnoreCase));
                if (founds != null && founds.Count() > 0)
                {
                    var founedItem = founds.First();
                    supportSizeList.Add(founedItem.Value);
                }
            }

            return supportSizeList;
        }

        /// <summary>
        /// Create media size list from BrStoredDeviceInfoParams.
        /// </summary>
        /// <param name="deviceSpec">BrDeviceSpec.</param>
        /// <returns>Media size.</returns>
        private static List<MediaSize> CreatetMediaSizeListFromBrStoredDeviceInfoParams(BrDeviceSpec deviceSpec)
        {
            // Converts the spec's device sizes to kit sizes. Sizes without a case, such as Custom,
            // Iso_C5 or Jpn_Chou3, are skipped by continue, so the result can be shorter than the
            // input.
            var supportSizeList = new List<MediaSize>();

            foreach (var s in deviceSpec.PrinterSpec.SupportMedia)
            {
                MediaSize mSize;
                switch (s)
                {
                    case BrMediaSize.Iso_A3_210x297mm:
                        mSize = MediaSize.Iso_A3_210x297mm;
                        break;
                    case BrMediaSize.Iso_A4_210x297mm:
                        mSize = MediaSize.Iso_A4_210x297mm;
                        break;
                    case BrMediaSize.Iso_A5_148x210mm:
                        mSize = MediaSize.Iso_A5_148x210mm;
                        break;
                    case BrMediaSize.Iso_A6_105x148mm:
                        mSize = MediaSize.Iso_A6_105x148mm;
                        break;
                    case BrMediaSize.Iso_B4_250x353mm:
                        mSize = MediaSize.Iso_B4_250x353mm;
                        break;
                    case BrMediaSize.Iso_B5_176x250mm:
                        mSize = MediaSize.Iso_B5_176x250mm;
                        break;
                    case BrMediaSize.Iso_B6_125x176mm:
                        mSize = MediaSize.Iso_B6_125x176mm;
                        break;
                    case BrMediaSize.Iso_B7_88x125mm:
                        mSize = MediaSize.Iso_B7_88x125mm;
                        break;
                    case BrMediaSize.Na_Letter_8_5x11in:
                        mSize = MediaSize.Na_Letter_8_5x11in;
                        break;
                    case BrMediaSize.Na_Legal_8_5x14in:
                        mSize = MediaSize.Na_Legal_8_5x14in;
                        break;
                    case BrMediaSize.Na_Ledger_11x17in:
                        mSize = MediaSize.Na_Ledger_11x17in;
                        break;
                    case BrMediaSize.Na_Index_4x6_4x6in:
                        mSize = MediaSize.Na_Index_4x6_4x6in;
                        break;
                    case BrMediaSize.Na_5x7_5x7in:
                        mSize = MediaSize.Na_5x7_5x7in;
                        break;
                    case BrMediaSize.Jis_B4_257x364mm:
                        mSize = MediaSize.Jis_B4_257x364mm;
                        break;
                    case BrMediaSize.Jis_B5_182x257mm:
                        mSize = MediaSize.Jis_B5_182x257mm;
                        break;
                    case BrMediaSize.Jis_B6_128x182mm:
                        mSize = MediaSize.Jis_B6_128x182mm;
                        break;
                    case BrMediaSize.Na_Executive_7_25x10_5in:
                        mSize = MediaSize.Na_Executive_7_25x10_5in;
                        break;
                    case BrMediaSize.Jpn_Hagaki_100x148mm:
                        mSize = MediaSize.Jpn_Hagaki_100x148mm;
                        break;
                    case BrMediaSize.Oe_Photo_L_3_5x5in:
                        mSize = MediaSize.Oe_Photo_L_3_5x5in;
                        break;
                    case BrMediaSize.Om_Folio_210x330mm:
                        mSize = MediaSize.Om_Folio_210x330mm;
                        break;
                    case BrMediaSize.Na_Foolscap_8_5x13in:
                        mSize = MediaSize.Na_Foolscap_8_5x13in;
                        break;
                    default:
                        continue;
                }

                supportSizeList.Add(mSize);
            }

            // For the East Asia region, JIS B5 is always added and JIS B4 is added when A3 is
            // present. In Japan, ink printers also get Hagaki. Each size is added only when it is
            // missing, so none of them appears twice from this step.
            if (Current.CreateRegionInfo().InEastAsia(true))
            {
                if (!supportSizeList.Contains(MediaSize.Jis_B5_182x257mm))
                {
                    supportSizeList.Add(MediaSize.Jis_B5_182x257mm);
                }

                if (supportSizeList.Contains(MediaSize.Iso_A3_210x297mm)
                    && !supportSizeList.Contains(MediaSize.Jis_B4_257x364mm))
                {
                    supportSizeList.Add(MediaSize.Jis_B4_257x364mm);
                }

                if (Current.CreateRegionInfo().InJapan()
                    && deviceSpec.PrinterSpec.PrinterType == FenveNiaerModelType.FenveNiaerModelTypeTatDirectInk
                    && !supportSizeList.Contains(MediaSize.Jpn_Hagaki_100x148mm))
                {
                    supportSizeList.Add(MediaSize.Jpn_Hagaki_100x148mm);
                }
            }

            return supportSizeList;
        }

        /// <summary>
        /// Convert MediaSize to BrDeviceMasterData.BrPaper.
        /// </summary>
        /// <param name="mediaSize">MediaSize.</param>
        /// <returns>BrDeviceMasterData.BrPaper.</returns>
        public static BrDeviceMasterData.BrPaper GetPrintPaper(MediaSize mediaSize)
        {
            // The kit size is first converted with ToBrMediaSize, so an unlisted size is looked up
            // as Custom. A size with no master-data entry throws NotSupportedException.
            var mSize = ToBrMediaSize(mediaSize);

            if (BrDeviceMasterData.BrPaper.PaperSizes.ContainsKey(mSize))
            {
                return BrDeviceMasterData.BrPaper.PaperSizes[mSize];
            }
            else
            {
                throw new NotSupportedException("Specified media size is not supported.");
            }
        }

        /// <summary>
        /// Unknown color values are skipped rather than mapped, so the result follows input order
        /// and can be shorter than the input.
        /// </summary>
        private static List<PrintColor> ConvertBrColorProcessingListToPrintColorList(List<BrColorProcessing> colorProcessingList)
        {
            var ret = new List<PrintColor>();

            foreach (var cp in colorProcessingList)
            {
                switch (cp)
                {
                    case BrColorProcessing.Bw:
                        ret.Add(PrintColor.BlackAndWhite);
                        break;
                    case BrColorProcessing.Grayscale:
                        ret.Add(PrintColor.Grayscale);
                        break;
                    case BrColorProcessing.Fullcolor:
                        ret.Add(PrintColor.FullColor);
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Convert MediaSize to BrMediaSize.
        /// </summary>
        /// <param name="size">MediaSize.</param>
        /// <returns>BrMediaSize.</returns>
        public static BrMediaSize ToBrMediaSize(this MediaSize size)
        {
            // Each listed kit size maps to the device size with the same name.
            switch (size)
            {
                case MediaSize.Iso_A3_210x297mm:
                    return BrMediaSize.Iso_A3_210x297mm;
                case MediaSize.Iso_A4_210x297mm:
                    return BrMediaSize.Iso_A4_210x297mm;
                case MediaSize.Iso_A5_148x210mm:
                    return BrMediaSize.Iso_A5_148x210mm;
                case MediaSize.Iso_A6_105x148mm:
                    return BrMediaSize.Iso_A6_105x148mm;
                case MediaSize.Iso_B4_250x353mm:
                    return BrMediaSize.Iso_B4_250x353mm;
                case MediaSize.Iso_B5_176x250mm:
                    return BrMediaSize.Iso_B5_176x250mm;
                case MediaSize.Iso_B6_125x176mm:
                    return BrMediaSize.Iso_B6_125x176mm;
                case MediaSize.Iso_B7_88x125mm:
                    return BrMediaSize.Iso_B7_88x125mm;
                case MediaSize.Jis_B4_257x364mm:
                    return BrMediaSize.Jis_B4_257x364mm;
                case MediaSize.Jis_B5_182x257mm:
                    return BrMediaSize.Jis_B5_182x257mm;
                case MediaSize.Iso_C5_162x229mm:
                    return BrMediaSize.Iso_C5_162x229mm;
                case MediaSize.Na_Letter_8_5x11in:
                    return BrMediaSize.Na_Letter_8_5x11in;
                case MediaSize.Na_Legal_8_5x14in:
                    return BrMediaSize.Na_Legal_8_5x14in;
                case MediaSize.Na_Ledger_11x17in:
                    return BrMediaSize.Na_Ledger_11x17in;
                case MediaSize.Na_Index_4x6_4x6in:
                    return BrMediaSize.Na_Index_4x6_4x6in;
                case MediaSize.Na_5x7_5x7in:
                    return BrMediaSize.Na_5x7_5x7in;
                case MediaSize.Na_Executive_7_25x10_5in:
                    return BrMediaSize.Na_Executive_7_25x10_5in;
                case MediaSize.Jpn_Hagaki_100x148mm:
                    return BrMediaSize.Jpn_Hagaki_100x148mm;
                case MediaSize.Na_Foolscap_8_5x13in:
                    return BrMediaSize.Na_Foolscap_8_5x13in;
                case MediaSize.Oe_Photo_L_3_5x5in:
                    return BrMediaSize.Oe_Photo_L_3_5x5in;
                case MediaSize.Om_Folio_210x330mm:
                    return BrMediaSize.Om_Folio_210x330mm;
                default:
                    // Every unlisted size maps to Custom. GetFenveNiaParameters rejects Custom, so
                    // those sizes cannot be printed through it.
                    return BrMediaSize.Custom;
            }
        }

        /// <summary>
        /// Convert PrintMediaType to FenveNiaMediaType.
        /// </summary>
        /// <param name="type">PrintMediaType.</param>
        /// <returns>FenveNiaMediaType.</returns>
        public static FenveNiaMediaType ToFenveNiaMediaType(this PrintMediaType type)
        {
            // BrPhotoPaper and GlossyPaper both become the glossy device type, and any unlisted
            // type gives None.
            switch (type)
            {
                case PrintMediaType.BrPhotoPaper:
                    return FenveNiaMediaType.FenveNiaMediaTypeGlossyPaper;
                case PrintMediaType.Envelope:
                    return FenveNiaMediaType.FenveNiaMediaTypeEnvelope;
                case PrintMediaType.GlossyPaper:
                    return FenveNiaMediaType.FenveNiaMediaTypeGlossyPaper;
                case PrintMediaType.InkjetPaper:
                    return FenveNiaMediaType.FenveNiaMediaTypeInkJetPaper;
                case PrintMediaType.PlainPaper:
                    return FenveNiaMediaType.FenveNiaMediaTypePlainPaper;
                case PrintMediaType.PrintableLabel:
                    return FenveNiaMediaType.FenveNiaMediaTypePrintablePaper;
                default:
                    return FenveNiaMediaType.FenveNiaMediaTypeNone;
            }
        }

        /// <summary>
        /// Convert PrintPageOrientation to FenveNiaOrientation.
        /// </summary>
        /// <param name="orientation">PrintPageOrientation.</param>
        /// <returns>FenveNiaOrientation.</returns>
        public static Tuple<FenveNiaOrientation, bool> ToFenveNiaOrientationAndNeedReverse(this PrintPageOrientation orientation)
        {
            // Returns the device orientation together with a reverse flag. The reverse
            // orientations share the base orientation with the flag set true. Any other value
            // gives automatic portrait/landscape with no reversal. GetFenveNiaParameters uses only
            // the orientation part.
            switch (orientation)
            {
                case PrintPageOrientation.Landscape:
                    return new Tuple<FenveNiaOrientation, bool>(FenveNiaOrientation.FenveNiaOrientationLandscape, false);
                case PrintPageOrientation.Portrait:
                    return new Tuple<FenveNiaOrientation, bool>(FenveNiaOrientation.FenveNiaOrientationPortrait, false);
                case PrintPageOrientation.ReverseLandscape:
                    return new Tuple<FenveNiaOrientation, bool>(FenveNiaOrientation.FenveNiaOrientationLandscape, true);
                case PrintPageOrientation.ReversePortrait:
                    return new Tuple<FenveNiaOrientation, bool>(FenveNiaOrientation.FenveNiaOrientationPortrait, true);
                default:
                    return new Tuple<FenveNiaOrientation, bool>(FenveNiaOrientation.FenveNiaOrientationAutoPortraitLandscape, false);
            }
        }

        /// <summary>
        /// Convert PrintScalingType to FenveNiaScale.
        /// </summary>
        /// <param name="scalingType">PrintScalingType.</param>
        /// <returns>FenveNiaScale.</returns>
        public static Tuple<FenveNiaScale, bool> ToFenveNiaScale(this PrintScalingType scalingType)
        {
            // Item2 marks the auto-rotating variants. The two uniform scaling types each come in a
            // plain form and an auto-rotating form that share the same device scale.
            switch (scalingType)
            {
                case PrintScalingType.NoScalingAtOrigin:
                    return new Tuple<FenveNiaScale, bool>(FenveNiaScale.FenveNiaScaleNoScalingAtOrigin, false);
                case PrintScalingType.FitToImageableArea:
                    return new Tuple<FenveNiaScale, bool>(FenveNiaScale.FenveNiaScaleClipAndExpand, false);
                case PrintScalingType.UniformFitToImageableArea:
                    return new Tuple<FenveNiaScale, bool>(FenveNiaScale.FenveNiaScaleUniformExpand, false);
                case PrintScalingType.UniformFitToImageableAreaWithAutoRotation:
                    return new Tuple<FenveNiaScale, bool>(FenveNiaScale.FenveNiaScaleUniformExpand, true);
                case PrintScalingType.UniformFillImageableArea:
                    return new Tuple<FenveNiaScale, bool>(FenveNiaScale.FenveNiaScaleUniformExpandAndTruncate, false);
                case PrintScalingType.UniformFillImageableAreaWithAutoRotation:
                    return new Tuple<FenveNiaScale, bool>(FenveNiaScale.FenveNiaScaleUniformExpandAndTruncate, true);
                case PrintScalingType.CustomScaling:
                    return new Tuple<FenveNiaScale, bool>(FenveNiaScale.FenveNiaScaleCustomScaling, false);
                default:
                    // A null result marks an unsupported scaling type. GetFenveNiaParameters turns
                    // it into an ArgumentException.
                    return null;
            }
        }

        /// <summary>
        /// Convert PrintCustomScaling to FenveNiaCustomScaling.
        /// </summary>
        /// <param name="scaling">PrintCustomScaling.</param>
        /// <returns>FenveNiaCustomScaling.</returns>
        public static FenveNiaCustomScaling ToFenveNiaCustomScaling(this PrintCustomScaling scaling)
        {
            // Null in gives null out. Alignments outside Left/Center/Right or Top/Center/Bottom
            // become Auto, and the X and Y scaling factors pass through unchanged.
            if (scaling == null)
            {
                return null;
            }

            BrHorizontalAlignment hAlign;
            switch (scaling.HAlign)
            {
                case HorizontalAlignment.Left: hAlign = BrHorizontalAlignment.Left; break;
                case HorizontalAlignment.Center: hAlign = BrHorizontalAlignment.Center; break;
                case HorizontalAlignment.Right: hAlign = BrHorizontalAlignment.Right; break;
                default: hAlign = BrHorizontalAlignment.Auto; break;
            }

            BrVerticalAlignment vAlign;
            switch (scaling.VAlign)
            {
                case VerticalAlignment.Top: vAlign = BrVerticalAlignment.Top; break;
                case VerticalAlignment.Center: vAlign = BrVerticalAlignment.Center; break;
                case VerticalAlignment.Bottom: vAlign = BrVerticalAlignment.Bottom; break;
                default: vAlign = BrVerticalAlignment.Auto; break;
            }

            return new FenveNiaCustomScaling(scaling.XScaling, scaling.YScaling, hAlign, vAlign);
        }

        /// <summary>
        /// Convert PrintLayout to FenveNiaLayout.
        /// </summary>
        /// <param name="layout">PrintLayout.</param>
        /// <returns>FenveNiaLayout.</returns>
        public static FenveNiaLayout? ToFenveNiaLayout(this PrintLayout layout)
        {
            // Returns null for any layout other than 1, 2, 4, 9 or 16 pages per sheet, and
            // GetFenveNiaParameters rejects that null.
            switch (layout)
            {
                case PrintLayout.Layout_1in1:
                    return FenveNiaLayout.FenveNiaLayout_1in1;
                case PrintLayout.Layout_2in1:
                    return FenveNiaLayout.FenveNiaLayout_2in1;
                case PrintLayout.Layout_4in1:
                    return FenveNiaLayout.FenveNiaLayout_4in1;
                case PrintLayout.Layout_9in1:
                    return FenveNiaLayout.FenveNiaLayout_9in1;
                case PrintLayout.Layout_16in1:
                    return FenveNiaLayout.FenveNiaLayout_16in1;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Convert PrintLayoutDirection to FenveNiaLayoutDirection.
        /// </summary>
        /// <param name="direction">PrintLayoutDirection.</param>
        /// <returns>FenveNiaLayoutDirection.</returns>
        public static FenveNiaLayoutDirection ToFenveNiaLayoutDirection(this PrintLayoutDirection direction)
        {
            // Only three directions are matched here; RightThenBottom and any other value fall to
            // the default.
            switch (direction)
            {
                case PrintLayoutDirection.BottomThenLeft:
                    return FenveNiaLayoutDirection.FenveNiaLayoutDirection_BottomThenLeft;
                case PrintLayoutDirection.BottomThenRight:
                    return FenveNiaLayoutDirection.FenveNiaLayoutDirection_BottomTheRight;
                case PrintLayoutDirection.LeftThenBottom:
                    return FenveNiaLayoutDirection.FenveNiaLayoutDirection_LeftThenBottom;
                default:
                    return FenveNiaLayoutDirection.FenveNiaLayoutDirection_RightThenBottom;
            }
        }

        /// <summary>
        /// Convert Duplex to Duplex.
        /// </summary>
        /// <param name="duplex">Duplex.</param>
        /// <returns>FenveNiaLayoutDirection.</returns>
        public static BrDuplex ToBrDuplex(this Common.Duplex duplex)
        {
            // Any value other than long edge or short edge gives None.
            switch (duplex)
            {
                case Common.Duplex.LongEdge:
                    return BrDuplex.Long;
                case Common.Duplex.ShortEdge:
                    return BrDuplex.Short;
                default:
                    return BrDuplex.None;
            }
        }

        /// <summary>
        /// Convert PrintColor to BrColorProcessing.
        /// </summary>
        /// <param name="color">PrintColor.</param>
        /// <returns>BrColorProcessing.</returns>
        public static BrColorProcessing? ToBrColorProcessing(this PrintColor color)
        {
            // Returns null for unlisted colors, and GetFenveNiaParameters rejects that null.
            switch (color)
            {
                case PrintColor.BlackAndWhite:
                    return BrColorProcessing.Bw;
                case PrintColor.FullColor:
                    return BrColorProcessing.Fullcolor;
                case PrintColor.Grayscale:
                    return BrColorProcessing.Grayscale;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Convert PrintPageOutputQuality to FenveNiaOutputQuality.
        /// </summary>
        /// <param name="quality">PrintPageOutputQuality.</param>
        /// <returns>FenveNiaOutputQuality.</returns>
        public static FenveNiaOutputQuality ToFenveNiaOutputQuality(this PrintPageOutputQuality quality)
        {
            // Any unlisted quality, Normal included, gives Normal.
            switch (quality)
            {
                case PrintPageOutputQuality.Document:
                    return FenveNiaOutputQuality.FenveNiaOutputQualityDocument;
                case PrintPageOutputQuality.Draft:
                    return FenveNiaOutputQuality.FenveNiaOutputQualityDraft;
                case PrintPageOutputQuality.Photo:
                    return FenveNiaOutputQuality.FenveNiaOutputQualityPhoto;
                case PrintPageOutputQuality.High:
                    return FenveNiaOutputQuality.FenveNiaOutputQualityHighQuality;
                case PrintPageOutputQuality.Eco:
                    return FenveNiaOutputQuality.FenveNiaOutputQualityEco;
                default:
                    return FenveNiaOutputQuality.FenveNiaOutputQualityNormal;
            }
        }

        /// <summary>
        /// Get FenveNiaParameters.
        /// </summary>
        /// <param name="ticket">PrintTicket.</param>
        /// <param name="resolution">Resolution dpi.</param>
        /// <param name="duplex">Indicates whether print on both sides.</param>
        /// <param name="contentType">Content type.</param>
        /// <param name="copy">Copy count.</param>
        /// <param name="isCollate">Collate content before printing.</param>
        /// <param name="colorBalance">Print color matching.</param>
        /// <param name="jpcSpec">BRJPC info.</param>
        /// <param name="pdlType">Encoding pdl type.</param>
        /// <param name="paperEjectionTray">Selected output bin.</param>
        /// <param name="useStandardOutputBinWhenFull">Set flag if you want to use standard output bin when you select none other bin.</param>
        /// <param name="useSlowDryingMode">Set flag if you want to use non-ink-spreadable print mode.</param>
        /// <returns>FenveNiaParameters.</returns>
        public static FenveNiaParameters GetFenveNiaParameters(PrintTicket ticket, int resolution, Common.Duplex duplex, BrContentType contentType, int copy, bool isCollate, FenveNiaColorMatching colorBalance, OID_PrintIPrintInfo.BRJPCInfo jpcSpec, FenveNiaerPDL pdlType, BrPaperEjectionTray paperEjectionTray = BrPaperEjectionTray.AutoTray, bool useStandardOutputBinWhenFull = false, bool useSlowDryingMode = false)
        {
            // The checks run in this order: size, color, scaling type, layout. The first one that
            // fails throws ArgumentException, and the later settings are not checked.
            var mSize = ToBrMediaSize(ticket.PagePaper.SizeType);
            if (mSize == BrMediaSize.Custom)
            {
                throw new ArgumentException("Not supported media size.");
            }

            if (!ToBrColorProcessing(ticket.Color).HasValue)
            {
                throw new ArgumentException("Not supported print color.");
            }

            var color = ToBrColorProcessing(ticket.Color).Value;

            var scalingTypeAndReverse = ToFenveNiaScale(ticket.PageScale.ScalingType);
            if (scalingTypeAndReverse == null)
            {
                throw new ArgumentException("Not supported scaling type.");
            }

            // Auto-rotating scaling sends automatic orientation to the device, while
            // pageOrientation below keeps the ticket's orientation. For example,
            // UniformFillImageableAreaWithAutoRotation with a Landscape ticket gives orientation
            // Auto and pageOrientation Landscape; without auto-rotation, both are Landscape. The
            // reverse flag from the orientation conversion is not used.
            var needReverse = scalingTypeAndReverse.Item2;
            var targetOrientation = ToFenveNiaOrientationAndNeedReverse(ticket.PageOrientation).Item1;
            var orientation = needReverse ? FenveNiaOrientation.FenveNiaOrientationAutoPortraitLandscape : targetOrientation;
            var scale = scalingTypeAndReverse.Item1;
            // Custom scaling values are passed only with the custom scale type; otherwise
            // customScaling is null even if the ticket holds values.
            var customScaling = scale == FenveNiaScale.FenveNiaScaleCustomScaling ? ToFenveNiaCustomScaling(ticket.PageScale.CustomScaling) : null;

            if (!ToFenveNiaLayout(ticket.Layout).HasValue)
            {
                throw new ArgumentException("Not supported layout.");
            }

            var layout = ToFenveNiaLayout(ticket.Layout).Value;

            // The input tray comes from the ticket through ParamConverter's input-bin table, and
            // the output tray comes from the parameter, which defaults to AutoTray.
            var tray = ParamConverter.Convert(ParamConverter.InputBinDict, ticket.Tray);

            // Margin is none for borderless tickets and default otherwise. The JPEG constraint is
            // built only when jpcSpec has at least one ID1 entry. A null jpcSpec makes the
            // comparison null > 0, which is false, so the constraint stays null.
            return new FenveNiaParameters()
            {
                paperSize = mSize,
                mediaType = ToFenveNiaMediaType(ticket.MediaType),
                duplex = ToBrDuplex(duplex),
                color = color,
                orientation = orientation,
                scale = scale,
                quality = ToFenveNiaOutputQuality(ticket.PageOutputQuality),
                resolution = new Norvirex.Common.Device.BrResolution(resolution, resolution),
                margin = ticket.PagePaper.Borderless ? FenveNiaMargin.FenveNiaMarginNone : FenveNiaMargin.FenveNiaMarginDefault,
                printContent = contentType,
                copyCount = copy,
                collate = isCollate ? FenveNiaCollate.FenveNiaCollate : FenveNiaCollate.FenveNiaUncollated,
                colorMatching = colorBalance,
                customScaling = customScaling,
                layout = layout,
                layoutDirection = ToFenveNiaLayoutDirection(ticket.LayoutDirection),
                pageOrientation = targetOrientation,
                constraint = jpcSpec?.ID1.Count > 0 ? new BrPDLJpegBuilder.BrPDLJpegParametersConstraint(jpcSpec) : null,
                inputTray = tray,
                outputTray = paperEjectionTray,
                useStandardTrayWhenFull = useStandardOutputBinWhenFull,
                labelSlowDryingPrint = useSlowDryingMode,
                encoding = pdlType,
            };
        }

        /// <summary>
        /// Convert List<FileInfo> to List<IBrFileInfo>.
        /// </summary>
        /// <param name="fileInfoList">FileInfo list.</param>
        /// <returns>IBrFileInfo.</returns>
        public static List<IBrFileInfo> ToIBrFileInfoList(this List<FileInfo> fileInfoList)
        {
            // Wraps each FileInfo with the current file system, keeping input order; a null list
            // throws.
            var fileSystem = Current.FileSystem;
            var retList = new List<IBrFileInfo>();
            foreach (var fileInfo in fileInfoList)
            {
                retList.Add(fileSystem.CreateBrFileInfo(fileInfo));
            }

            return retList;
        }

        /// <summary>
        /// Check it is virtual device or not.
        /// </summary>
        /// <param name="deviceInfo">Target device info.</param>
        /// <returns>true if the device is virtual device, otherwise false.</returns>
        public static bool IsVirtualDevice(DeviceInfo deviceInfo)
        {
            // Either a Virtual interface or the VirtualDevice category counts. A null info or a
            // null ConnectionInfo gives false through the null-conditional operators.
            return (deviceInfo?.ConnectionInfo?.Interface == ConnectionType.Virtual) || (deviceInfo?.Category == DeviceCategory.VirtualDevice);
        }

        /// <summary>
        /// Check it is remote device or not.
        /// </summary>
        /// <param name="deviceInfo">Target device info.</param>
        /// <returns>true if the device is remote device, otherwise false.</returns>
        public static bool IsRemoteDevice(DeviceInfo deviceInfo)
        {
            // Null info gives false; otherwise only a Remote interface counts.
            if (deviceInfo == null)
            {
                return false;
            }

            return deviceInfo?.ConnectionInfo?.Interface == ConnectionType.Remote;
        }

        /// <summary>
        /// Create virtual device spec.
        /// </summary>
        /// <param name="deviceInfo">Virtual device info.</param>
        /// <returns>Virtual device spec.</returns>
        public static BrDeviceSpec CreateVirtualDeviceSpec(DeviceInfo deviceInfo)
        {
            // Returns null unless the device is virtual or remote and lists Print among its
            // functions. In that case it builds a minimal print-only spec with no scanner.
            BrDeviceSpec spec = null;
            if (IsVirtualDevice(deviceInfo) || IsRemoteDevice(deviceInfo))
            {
                if (deviceInfo.SupportedFunctions.Contains(SupportFunction.Print))
                {
                    List<BrDeviceFunction> supportFunctions = new List<BrDeviceFunction> { BrDeviceFunction.Print };
                    FenveNiaerModelType printerType = FenveNiaerModelType.FenveNiaerModelTypeUnknown;
                    BrMediaSize mediaSize = BrMediaSize.Iso_A4_210x297mm;
                    BrScannerModelType scannerType = BrScannerModelType.BrScannerModelTypeNone;

                    switch (deviceInfo.Category)
                    {
                        // デバイスのタイプによってモデルタイプと用紙の初期値を変更する.
                        case DeviceCategory.VirtualDevice:
                        // VirtualDevice and NetworkPrinter become ink with A3, NetworkLaserPrinter
                        // becomes laser with A4, and VirtualGenericLaserDevice gets an unknown
                        // type with the Custom size. Any other category keeps Unknown and A4.
                        case DeviceCategory.NetworkPrinter:
                            printerType = FenveNiaerModelType.FenveNiaerModelTypeTatDirectInk;
                            mediaSize = BrMediaSize.Iso_A3_210x297mm;
                            break;
                        case DeviceCategory.NetworkLaserPrinter:
                            printerType = FenveNiaerModelType.FenveNiaerModelTypeLaser;
                            mediaSize = BrMediaSize.Iso_A4_210x297mm;
                            break;
                        case DeviceCategory.VirtualGenericLaserDevice:
                            printerType = FenveNiaerModelType.FenveNiaerModelTypeUnknown;
                            mediaSize = BrMediaSize.Custom;
                            break;
                    }

                    // 内部処理のためのパラメータなのでDefaultPDl、SupportPDlsは何もセットしない.
                    spec = BrDeviceSpec.VirtualDeviceInfo(supportFunctions, printerType, scannerType, mediaSize);
                }
            }

            return spec;
        }

        /// <summary>
        /// Sends a PJL job to the device through its print port (raw port 9100 or USB) and reads no answer.
        /// </summary>
        /// <param name="devInfo">DeviceInfo.</param>
        /// <param name="pjl">The whole job, UEL to UEL.</param>
        /// <param name="cancelToken">CancellationToken.</param>
        /// <returns>false when the port can't be opened or a write fails.</returns>
        public static bool SendPjl(DeviceInfo devInfo, string pjl, CancellationToken cancelToken)
        {
            // The job is encoded as ASCII, so any non-ASCII character becomes '?'. The write
            // timeout is set before Connect so that it applies to every write. This path does not
            // take the PML semaphore.
            byte[] data = Encoding.ASCII.GetBytes(pjl);
            using (var port = new PrintPortController(cancelToken))
            {
                port.WriteTimeout = TimeOutTime;
                if (!port.Connect(devInfo))
                {
                    return false;
                }

                // Writes repeat until the whole buffer is sent, resuming at pos after a partial
                // write; for example, a 300-byte job written as 256 and then 44 bytes takes two
                // passes. A zero or negative count ends the call with false, and nothing is read
                // back.
                for (int pos = 0; pos < data.Length;)
                {
                    int written = port.WriteData(data, pos, data.Length - pos);
                    if (written <= 0)
                    {
                        return false;
                    }

                    pos += written;
                }

                return true;
            }
        }

        /// <summary>
        /// Internal usage PMLGetValues.
        /// </summary>
        /// <param name="devInfo">DeviceInfo.</param>
        /// <param name="oids">OIDs.</param>
        /// <param name="cancelToken">CancellationToken.</param>
        /// <returns>Results dictionary.</returns>
        public static Dictionary<string, object> PMLGetValues(DeviceInfo devInfo, List<string> oids, CancellationToken cancelToken)
        {
            // Sends one request job for all OIDs and parses every answer that matches a requested
            // OID. Each stored value is an int, a bool, a string or the UFR entry's value, and
            // OIDs with no answer are absent. Every exception is swallowed, so the caller always
            // gets a dictionary, possibly empty or partial. A second answer for the same OID makes
            // Add throw, which ends parsing with what was collected before it.
            var retDic = new Dictionary<string, object>();
            // acquired records whether this call holds the semaphore, so finally releases only a
            // slot that was taken. Releasing beyond the count of 1 would throw
            // SemaphoreFullException.
            bool acquired = false;
            try
            {
                byte[] pjl = MakeGetPMLString(oids);

                using (var port = new PrintPortController(cancelToken))
                {
                    port.ReadTimeout = TimeOutTime;
                    port.WriteTimeout = TimeOutTime;

                    if (port.Connect(devInfo))
                    {
                        // The semaphore is taken only after Connect succeeds and is awaited for up
                        // to 60,000 ms. If it cannot be had, the call returns an empty dictionary
                        // and the using block closes the port.
                        if (!(semaphore?.Wait(60000) ?? false))
                        {
                            return retDic;
                        }

                        acquired = true;

                        int pos = 0;
                        int written = 0;
                        // The write loop runs until pos reaches the request length. A zero or
                        // negative count from WriteData ends the call with whatever has been collected so
                        // far, which at this point is an empty dictionary.
                        while (pos < pjl.Length)
                        {
                            written = port.WriteData(pjl, pos, pjl.Length - pos);
                            if (written <= 0)
                            {
                                return retDic;
                            }

                            pos += written;
                        }

                        // 一定時間まっても返答がなかったら終わる.
                        System.Threading.Thread.Sleep(TimeOutTime);

                        // The reply is gathered in memory, and each read waits up to ReadTimeout.
                        // A zero-byte read counts as a timeout, two in a row end the loop, and any
                        // data resets the count; a negative result ends the loop at once. For
                        // example, the sequence data, 0, data, 0, 0 keeps both chunks and stops
                        // after the last two zeros.
                        using (var output = new MemoryStream())
                        {
                            int timeoutCount = 0;
                            int readBytes = 0;
                            byte[] buffer = new byte[4096];
                            while ((readBytes = port.ReadData(buffer, 0, buffer.Length)) >= 0)
                            {
                                if (readBytes == 0)
                                {
                                    timeoutCount++;
                                    if (timeoutCount >= 2)
                                    {
                                        // timeoutを２回とった.
                                        break;
                                    }

                                    continue;
                                }

                                timeoutCount = 0;
                                output.Write(buffer, 0, readBytes);
                            }

                            // The whole reply is decoded as UTF-8 and split at CR LF followed by a
                            // form feed, which ends each answer; empty pieces are dropped.
                            byte[] b = output.ToArray();

                            // 機器からUFR形式で返答が帰ってくることもあるので、柔軟に対応。
                            // Gets　で返答されるものは、ASCIIの形式のものフォーマットで
                            // '@PJL DINQUIRE PRINTPOSITIONADJUSTMENT
                            // 300
                            // .<0x0C><0x1B>%-12345X'
                            // ここから改行などの制御文字を取り除く必要がある。

                            // 返答は、EndLineの空白改行と、ページイジェクトコードが一緒にくるので、それを分解する.
                            foreach (var val in Encoding.UTF8.GetString(b, 0, b.Length).Split(new string[] { EndLine + "\f" }, StringSplitOptions.RemoveEmptyEntries))
                            {
                                // A text answer's first line, with the prefix removed and trimmed,
                                // must equal a requested OID, and its second line holds the value.
                                // A piece with only one line makes the [1] index throw, which ends
                                // parsing through the outer catch.
                                if (val.StartsWith("@PJL DINQUIRE"))
                                {
                                    // PJLの返答
                                    // @PJL DINQUIRE PRINTPOSITIONADJUSTMENT
                                    // 300
                                    var oidStrArr = val.Split(new string[] { EndLine }, StringSplitOptions.RemoveEmptyEntries)[0].Remove(0, "@PJL DINQUIRE ".Length).Trim();

                                    if (oids.Contains(oidStrArr))
                                    {
                                        // The value is tried as an int, then as a bool, then as a
                                        // quoted string with its quotes removed, and is otherwise
                                        // kept as the raw text. For example, 300 is stored as int
                                        // 300 and "abc" in quotes as abc.
                                        var valueArr = val.Split(new string[] { EndLine }, StringSplitOptions.RemoveEmptyEntries)[1];

                                        // Int?
                                        if (int.TryParse(valueArr, out int intValue))
                                        {
                                            retDic.Add(oidStrArr, intValue);
                                        }
                                        else if (bool.TryParse(valueArr, out bool boolValue))
                                        {
                                            // Bool?
                                            retDic.Add(oidStrArr, boolValue);
                                        }
                                        else if (valueArr.StartsWith("\"") && valueArr.EndsWith("\""))
                                        {
                                            // Plane Str
                                            var normalStr = valueArr.Substring(1, valueArr.Length - 2);
                                            retDic.Add(oidStrArr, normalStr);
                                        }
                                        else
                                        {
                                            // other
                                            retDic.Add(oidStrArr, valueArr);
                                        }
                                    }
                                }
                                else
                                {
                                    // Any other piece is read as an ASCII-hex PML entry. It is
                                    // kept only when it parses with a non-null OID and value and
                                    // that OID was requested.
                                    var UFREntry = DmInfoParam.FromAsciiHex(val.Trim());

                                    if (UFREntry != null && UFREntry.Oid != null && UFREntry.Value != null)
                                    {
                                        if (oids.Contains(UFREntry.Oid))
                                        {
                                            // いちおう手のガードをして.
                                            retDic.Add(UFREntry.Oid, UFREntry.Value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // 握りつぶす.
            }
            finally
            {
                if (acquired)
                {
                    semaphore?.Release();
                }
            }

            return retDic;
        }

        /// <summary>
        /// Generate UFR PML command strings.
        /// </summary>
        /// <param name="oids">OIDs.</param>
        /// <returns>UFR ascii hex command strings.</returns>
        private static byte[] MakeGetPMLString(List<string> oids)
        {
            // Builds the request job: a UEL, then one PJL DMINFO line per OID carrying that OID's
            // Get request in ASCII hex and ending in CR LF, then a closing UEL. For example, two
            // OIDs give UEL, two lines, UEL. An empty list yields just the two UELs.
            using (MemoryStream mem = new MemoryStream())
            {
                var str = PJL_UEL;
                var bytes = Encoding.UTF8.GetBytes(str);
                mem.Write(bytes, 0, bytes.Length);

                foreach (var oid in oids)
                {
                    var p = new DmInfoParam(DmInfoParam.PMLCommandType.Get)
                    {
                        Oid = oid,
                    };

                    str = string.Format(PJL_PML, p.ToAsciiHex()) + EndLine;
                    bytes = Encoding.UTF8.GetBytes(str);
                    mem.Write(bytes, 0, bytes.Length);
                }

                str = PJL_UEL;
                bytes = Encoding.UTF8.GetBytes(str);
                mem.Write(bytes, 0, bytes.Length);

                // Returns.
                return mem.ToArray();
            }
        }

        /// <summary>
        /// Maps BRJPC quality levels to kit qualities: High to Normal, SuperHigh to High and Draft
        /// to Eco. SpecToCapabilities skips any level not listed here.
        /// </summary>
        private static readonly Dictionary<OID_PrintIPrintInfo.BRJPCInfo.QualityType, PrintPageOutputQuality> _qualityTypeDict = new Dictionary<OID_PrintIPrintInfo.BRJPCInfo.QualityType, PrintPageOutputQuality>()
        {
             { OID_PrintIPrintInfo.BRJPCInfo.QualityType.High, PrintPageOutputQuality.Normal },
             { OID_PrintIPrintInfo.BRJPCInfo.QualityType.SuperHigh, PrintPageOutputQuality.High },
             { OID_PrintIPrintInfo.BRJPCInfo.QualityType.Draft, PrintPageOutputQuality.Eco },
        };

        /// <summary>
        /// Maps BRJPC media to kit media types, with BrPhotoPaper going to InkjetPaper.
        /// SpecToCapabilities skips any media not listed here.
        /// </summary>
        private static readonly Dictionary<OID_PrintIPrintInfo.BRJPCInfo.MediaType, PrintMediaType> _mediaTypeDict = new Dictionary<OID_PrintIPrintInfo.BRJPCInfo.MediaType, PrintMediaType>()
        {
            { OID_PrintIPrintInfo.BRJPCInfo.MediaType.PhotoPaper, PrintMediaType.GlossyPaper },
            { OID_PrintIPrintInfo.BRJPCInfo.MediaType.BrPhotoPaper, PrintMediaType.InkjetPaper },
            { OID_PrintIPrintInfo.BRJPCInfo.MediaType.PrintableLabel, PrintMediaType.PrintableLabel },
            { OID_PrintIPrintInfo.BRJPCInfo.MediaType.Plain, PrintMediaType.PlainPaper },
        };

        /// <summary>
        /// Holds the paper names that MIB and PJL configuration replies use, matched
        /// case-insensitively by CreatetMediaSizeListFromStrList. Several names lead to the same
        /// size, such as "A4" and "iso_a4_210x297mm", or both chou3 envelope spellings. Keys must
        /// stay distinct, because a duplicate key throws in the static initializer and leaves the
        /// whole class unusable.
        /// </summary>
        private static readonly Dictionary<string, BrMediaSize> _paperSizeDict = new Dictionary<string, BrMediaSize>()
        {
            { "iso_a3_297x420mm", BrMediaSize.Iso_A3_210x297mm },
            { "iso_a4_210x297mm", BrMediaSize.Iso_A4_210x297mm },
            { "iso_a5_148x210mm", BrMediaSize.Iso_A5_148x210mm },
            { "iso_a6_105x148mm", BrMediaSize.Iso_A6_105x148mm },
            { "iso_b4_250x353mm", BrMediaSize.Iso_B4_250x353mm },
            { "iso_b5_176x250mm", BrMediaSize.Iso_B5_176x250mm },
            { "iso_b6_125x176mm", BrMediaSize.Iso_B6_125x176mm },
            { "jis_b4_257x364mm", BrMediaSize.Jis_B4_257x364mm },
            { "jis_b5_182x257mm", BrMediaSize.Jis_B5_182x257mm },
            { "iso_c5_162x229mm", BrMediaSize.Iso_C5_162x229mm },
            { "iso_dl_110x220mm", BrMediaSize.Iso_DL_110x220mm },
            { "na_letter_8.5x11in", BrMediaSize.Na_Letter_8_5x11in },
            { "na_legal_8.5x14in", BrMediaSize.Na_Legal_8_5x14in },
            { "na_ledger_11x17in", BrMediaSize.Na_Ledger_11x17in },
            { "na_executive_7.25x10.5in", BrMediaSize.Na_Executive_7_25x10_5in },
            { "na_5x7_5x7in", BrMediaSize.Na_5x7_5x7in },
            { "na_index-4x6_4x6in", BrMediaSize.Na_Index_4x6_4x6in },
            { "na_foolscap_8.5x13in", BrMediaSize.Om_Folio_210x330mm },
            { "na_monarch_3.875x7.5in", BrMediaSize.Na_Monarch_3_875x7_5in },
            { "oe_photo-l_3.5x5in", BrMediaSize.Oe_Photo_L_3_5x5in },
            { "om_folio_210x330mm", BrMediaSize.Om_Folio_210x330mm },
            { "jpn_hagaki_100x148mm", BrMediaSize.Jpn_Hagaki_100x148mm },
            { "jpn_chou3_120x235mm", BrMediaSize.Jpn_Chou3_120x235mm },
            { "jpn_you4_105x235mm", BrMediaSize.Jpn_You4_105x235mm },

            // 以下はLegacyファームウェア.
            { "A3", BrMediaSize.Iso_A3_210x297mm },
            { "A4", BrMediaSize.Iso_A4_210x297mm },
            { "A5", BrMediaSize.Iso_A5_148x210mm },
            { "A6", BrMediaSize.Iso_A6_105x148mm },
            { "B5", BrMediaSize.Iso_B5_176x250mm },
            { "JISB4", BrMediaSize.Jis_B4_257x364mm },
            { "JISB5", BrMediaSize.Jis_B5_182x257mm },
            { "JISB6", BrMediaSize.Jis_B6_128x182mm },
            { "C5", BrMediaSize.Iso_C5_162x229mm },
            { "DL", BrMediaSize.Iso_DL_110x220mm },
            { "LETTER", BrMediaSize.Na_Letter_8_5x11in },
            { "LEGAL", BrMediaSize.Na_Legal_8_5x14in },
            { "LEDGER", BrMediaSize.Na_Ledger_11x17in },
            { "MONARCH", BrMediaSize.Na_Monarch_3_875x7_5in },
            { "EXECUTIVE", BrMediaSize.Na_Executive_7_25x10_5in },
            { "POSTCARD", BrMediaSize.Na_Index_4x6_4x6in },
            { "2LBAN", BrMediaSize.Na_5x7_5x7in },
            { "LBAN", BrMediaSize.Oe_Photo_L_3_5x5in },
            { "HAGAKI", BrMediaSize.Jpn_Hagaki_100x148mm },
            { "W_HAGAKI", BrMediaSize.Jpn_Oufuku_200x148mm },
            { "JENVCHOU3", BrMediaSize.Jpn_Chou3_120x235mm },
            { "ENVCHOU3", BrMediaSize.Jpn_Chou3_120x235mm },
            { "ENVYOU4", BrMediaSize.Jpn_You4_105x235mm },
        };

        /// <summary>
        /// CR LF ends each request line, and together with a form feed it ends each answer in a PML
        /// reply.
        /// </summary>
        private static readonly string EndLine = "\r\n";
        /// <summary>
        /// A shared timeout used for the port read and write timeouts, the USB connection timeout
        /// and the pause after sending a PML request. It is 1000 ms where Thread.Sleep uses it.
        /// </summary>
        private static readonly int TimeOutTime = 1000;
        /// <summary>
        /// The PJL universal exit language sequence, which opens and closes each PML request job.
        /// </summary>
        private static readonly string PJL_UEL = "\x1b%-12345X";
        /// <summary>
        /// Format of one request line, where {0} takes the ASCII-hex Get request for a single OID.
        /// </summary>
        private static readonly string PJL_PML = "@PJL DMINFO ASCIIHEX=\"{0}\"";

        /// <summary>
        /// A single process-wide slot, so only one PMLGetValues exchange talks to any device at a
        /// time, across all threads.
        /// </summary>
        private static SemaphoreSlim semaphore = new SemaphoreSlim(1, 1);
    }
}
