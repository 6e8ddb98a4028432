// Norvirex.Common.Device printer spec (written from the kit's calls): what a device model can do, from master data or the device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Norvirex.Common.Device;
using Norvirex.Common.DeviceControl;
using Norvirex.DataBuilder;

namespace Norvirex.DataBuilder
{
    /// <summary>
    /// What a printer can do; built from master data, SNMP or PJL answers.
    /// </summary>
    [DataContract]
    public class FenveNiaerSpec
    {
        [DataMember] public FenveNiaerModelType PrinterType { get; set; }
        [DataMember] public List<BrMediaSize> SupportMedia { get; set; } = new List<BrMediaSize>();
        [DataMember] public List<BrMediaSize> SupportLandscapeMedia { get; set; } = new List<BrMediaSize>();
        [DataMember] public List<BrColorProcessing> SupportPrintColor { get; set; } = new List<BrColorProcessing>();
        [DataMember] public bool SupportPrintDuplex { get; set; }
        [DataMember] public BrOID.OID_PrintIPrintInfo.BRJPCInfo BRJPCSpec { get; set; }
        [DataMember] public bool SupportCopyPrint { get; set; }
        [DataMember] public List<BrPaperEjectionTray> OutputTrays { get; set; } = new List<BrPaperEjectionTray>();
        [DataMember] public List<BrPaperFeedingTray> InputTrays { get; set; } = new List<BrPaperFeedingTray>();
        [DataMember] public bool SupportLabelPrint { get; set; }
        [DataMember] public List<BrLabelFormat> LabelPrintFormats { get; set; } = new List<BrLabelFormat>();
        [DataMember] public bool PrinterPageRotateCommandSuppress { get; set; }
        [DataMember] public FenveNiaConstraint Constraint { get; set; }
        [DataMember] public FenveNiaerSupplyType SupplyType { get; set; } = FenveNiaerSupplyType.Unknown;
        [DataMember] public HashSet<FenveNiaerPDL> SupportPDLTypes { get; set; } = new HashSet<FenveNiaerPDL>();
        [DataMember] public FenveNiaerPDL DefaultPDLType { get; set; }

        /// <summary>
        /// The sizes a printer of this type usually takes, up to maxSize: an A3 printer also takes the A4 family.
        /// </summary>
        public static List<BrMediaSize> CreatetMediaSizeListFromPrinterSize(FenveNiaerModelType printerType, BrMediaSize maxSize)
        {
            var sizes = new List<BrMediaSize>
            {
                BrMediaSize.Iso_A4_210x297mm, BrMediaSize.Na_Letter_8_5x11in, BrMediaSize.Na_Legal_8_5x14in,
                BrMediaSize.Iso_A5_148x210mm, BrMediaSize.Iso_A6_105x148mm, BrMediaSize.Na_Executive_7_25x10_5in,
                BrMediaSize.Jis_B5_182x257mm, BrMediaSize.Om_Folio_210x330mm,
            };
            if (printerType == FenveNiaerModelType.FenveNiaerModelTypeTatDirectInk)
            {
                sizes.AddRange(new[] { BrMediaSize.Na_Index_4x6_4x6in, BrMediaSize.Na_5x7_5x7in, BrMediaSize.Oe_Photo_L_3_5x5in, BrMediaSize.Jpn_Hagaki_100x148mm });
            }

            if (maxSize == BrMediaSize.Iso_A3_210x297mm)
            {
                sizes.AddRange(new[] { BrMediaSize.Iso_A3_210x297mm, BrMediaSize.Na_Ledger_11x17in, BrMediaSize.Jis_B4_257x364mm });
            }

            return sizes;
        }
    }

    [DataContract]
    public class BrScannerSpec
    {
        /// <summary>
        /// A scan area in tenths of a millimetre.
        /// </summary>
        [DataContract]
        public class BrScanArea
        {
            [DataMember] public int Width { get; set; }
            [DataMember] public int Height { get; set; }
        }

        [DataContract]
        public class BrOpticalResolution
        {
            [DataMember] public int? Xdpi { get; set; }
            [DataMember] public int? Ydpi { get; set; }
        }

        [DataMember] public BrScannerModelType ScannerType { get; set; }
        [DataMember] public bool ScanDuplexSupport { get; set; }
        [DataMember] public BrScanArea MaxFBArea { get; set; }
        [DataMember] public BrScanArea MinADFArea { get; set; }
        [DataMember] public BrScanArea MaxADFArea { get; set; }
        [DataMember] public bool IsDuplexLimitedForLargeDocument { get; set; }
        [DataMember] public List<BrColorProcessing> SupportScanColor { get; set; } = new List<BrColorProcessing>();
        [DataMember] public BrOpticalResolution OpticalResolution { get; set; } = new BrOpticalResolution();
    }
}

namespace Norvirex.Common.Device
{
    public enum BrDeviceModelType
    {
        BrDeviceModelTypeUnknown,
        BrDeviceModelTypePrinter,
        BrDeviceModelTypeCobraPrinter,
        BrDeviceModelTypeScanner,
        BrDeviceModelTypeMFC,
    }

    public enum BrDeviceFunction
    {
        Print,
        Scan,
        FaxTx,
        Copy,
    }

    public enum BrScannerModelType
    {
        BrScannerModelTypeNone,
        FlatbedDevice,
        ADF,
    }

    /// <summary>
    /// The spec of one device model. The static lookups read the model tables below; models that are not listed
    /// get null (or false) and their spec is read from the device itself.
    /// </summary>
    [DataContract]
    public class BrDeviceSpec
    {
        [DataMember] public BrDeviceModelType DeviceType { get; set; }
        [DataMember] public List<BrDeviceFunction> SupportFunctions { get; set; } = new List<BrDeviceFunction>();
        [DataMember] public BrScannerSpec ScannerSpec { get; set; }
        [DataMember] public FenveNiaerSpec PrinterSpec { get; set; } = new FenveNiaerSpec();

        /// <summary>
        /// Models whose duplex unit is reported by the device but must not be used.
        /// </summary>
        private static readonly HashSet<string> DuplexDisabledModels = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Models whose scan duplex capability is reported wrongly.
        /// </summary>
        private static readonly HashSet<string> WrongDuplexCapabilityModels = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Inkjet models of the Cobra engine, which take no borderless printing.
        /// </summary>
        private static readonly HashSet<string> CobraModels = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Stored specs by model name.
        /// </summary>
        private static readonly Dictionary<string, BrDeviceSpec> StoredSpecs = new Dictionary<string, BrDeviceSpec>(StringComparer.OrdinalIgnoreCase);

        private static readonly Dictionary<string, List<BrMediaSize>> LandscapeMedia = new Dictionary<string, List<BrMediaSize>>(StringComparer.OrdinalIgnoreCase);

        private static readonly Dictionary<string, List<BrMediaSize>> UsbOnlyLandscapeMedia = new Dictionary<string, List<BrMediaSize>>(StringComparer.OrdinalIgnoreCase);

        private static readonly Dictionary<string, FenveNiaConstraint> PrintConstraints = new Dictionary<string, FenveNiaConstraint>(StringComparer.OrdinalIgnoreCase);

        public static BrDeviceSpec StoredDeviceInfo(string modelName)
        {
            return modelName != null && StoredSpecs.TryGetValue(modelName, out var spec) ? spec : null;
        }

        public static bool IsDuplexSupportDisabledDevice(string modelName) => modelName != null && DuplexDisabledModels.Contains(modelName);

        public static bool IsWrongDuplexCapabilityModel(string modelName) => modelName != null && WrongDuplexCapabilityModels.Contains(modelName);

        public static bool IsCobraDevice(string modelName) => modelName != null && CobraModels.Contains(modelName);

        public static List<BrMediaSize> GetSupportLandscapeMedia(string modelName)
        {
            return modelName != null && LandscapeMedia.TryGetValue(modelName, out var l) ? new List<BrMediaSize>(l) : null;
        }

        public static List<BrMediaSize> GetSupportLandscapeMediaForOnlyUSB(string modelName)
        {
            return modelName != null && UsbOnlyLandscapeMedia.TryGetValue(modelName, out var l) ? new List<BrMediaSize>(l) : null;
        }

        public static FenveNiaConstraint GetDevicePrintConstraint(string modelName)
        {
            return modelName != null && PrintConstraints.TryGetValue(modelName, out var c) ? c : null;
        }

        /// <summary>
        /// The spec of a device that is not reached (virtual or remote): the given functions, engine and largest size.
        /// </summary>
        public static BrDeviceSpec VirtualDeviceInfo(List<BrDeviceFunction> functions, FenveNiaerModelType printerType, BrScannerModelType scannerType, BrMediaSize mediaSize)
        {
            var spec = new BrDeviceSpec
            {
                DeviceType = BrDeviceModelType.BrDeviceModelTypePrinter,
                SupportFunctions = new List<BrDeviceFunction>(functions ?? new List<BrDeviceFunction>()),
                ScannerSpec = scannerType == BrScannerModelType.BrScannerModelTypeNone ? null : new BrScannerSpec { ScannerType = scannerType },
            };
            spec.PrinterSpec.PrinterType = printerType;
            spec.PrinterSpec.SupportMedia = mediaSize == BrMediaSize.Custom
                ? new List<BrMediaSize>()
                : FenveNiaerSpec.CreatetMediaSizeListFromPrinterSize(printerType, mediaSize);
            spec.PrinterSpec.SupportPrintColor = new List<BrColorProcessing> { BrColorProcessing.Bw, BrColorProcessing.Fullcolor };
            spec.PrinterSpec.DefaultPDLType = FenveNiaerPDL.FenveNiaerPDLJpeg;
            spec.PrinterSpec.SupportPDLTypes.Add(FenveNiaerPDL.FenveNiaerPDLJpeg);
            return spec;
        }
    }

    /// <summary>
    /// Paper master data: size and printable area of each paper.
    /// </summary>
    public static class BrDeviceMasterData
    {
        public class BrPaper
        {
            /// <summary>
            /// Width in millimetres (portrait).
            /// </summary>
            public double Width { get; }

            /// <summary>
            /// Height in millimetres (portrait).
            /// </summary>
            public double Height { get; }

            public BrPaper(double widthMm, double heightMm)
            {
                Width = widthMm;
                Height = heightMm;
            }

            /// <summary>
            /// Inches of the paper that the engine can print on.
            /// </summary>
            public BrSizeF GetPrintableArea(FenveNiaerModelType printerType, FenveNiaMargin margin)
            {
                double m = GetMarginInch(printerType, margin);
                return new BrSizeF(Width / 25.4 - 2 * m, Height / 25.4 - 2 * m);
            }

            /// <summary>
            /// Unprintable band on each edge: none when borderless; laser engines keep about 4.2 mm, ink 3 mm.
            /// </summary>
            public static double GetMarginInch(FenveNiaerModelType printerType, FenveNiaMargin margin)
            {
                if (margin == FenveNiaMargin.FenveNiaMarginNone)
                {
                    return 0;
                }

                return printerType == FenveNiaerModelType.FenveNiaerModelTypeLaser ? 4.2 / 25.4 : 3.0 / 25.4;
            }

            public static readonly Dictionary<BrMediaSize, BrPaper> PaperSizes = Enum.GetValues(typeof(BrMediaSize)).Cast<BrMediaSize>()
                .Where(BrInchSize.Contains)
                .ToDictionary(s => s, s => { var mm = BrInchSize.GetMillimeterSize(s); return new BrPaper(mm.Width, mm.Height); });
        }
    }
}
