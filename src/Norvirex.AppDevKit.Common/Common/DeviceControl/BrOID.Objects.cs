// Device kit lower layer (written from the kit's calls): the SNMP objects the kit reads.
using System;
using System.Collections.Generic;
using System.Linq;
using Norvirex.Common.Device;

namespace Norvirex.Common.DeviceControl
{
    public partial class BrOID
    {
        /// <summary>
        /// One vendor subtree per feature area under VendorRoot; every vendor object below builds
        /// its OID from one of these roots.
        /// </summary>
        private const string PrintRoot = VendorRoot + ".1";
        private const string InfoRoot = VendorRoot + ".2";
        private const string PhoenixRoot = VendorRoot + ".3";
        private const string FaxRoot = VendorRoot + ".4";
        private const string ScanRoot = VendorRoot + ".5";
        private const string CloudRoot = VendorRoot + ".6";

        // Network (MIB-II)

        /// <summary>sysName.0</summary>
        public class OID_NodeName : StringMIBQueryObject { public OID_NodeName() : base("1.3.6.1.2.1.1.5.0") { } }

        /// <summary>hrDeviceDescr of the first device: the model name.</summary>
        public class OID_ModelName : StringMIBQueryObject { public OID_ModelName() : base("1.3.6.1.2.1.25.3.2.1.3.1") { } }

        /// <summary>prtGeneralSerialNumber of the first printer.</summary>
        public class OID_SerialNumber : StringMIBQueryObject { public OID_SerialNumber() : base("1.3.6.1.2.1.43.5.1.1.17.1") { } }

        /// <summary>The device category, as Norvirex.AppDevKit.Common.DeviceCategory numbers it.</summary>
        public class OID_DeviceCategory : IntegerMIBQueryObject { public OID_DeviceCategory() : base(InfoRoot + ".3.0") { } }

        /// <summary>ifPhysAddress of the first interface.</summary>
        public class OID_InterfaceMacAddress : BytesMIBQueryObject { public OID_InterfaceMacAddress() : base("1.3.6.1.2.1.2.2.1.6.1") { } }

        /// <summary>ppmPrinterIEEE1284DeviceId of the first printer (PWG Printer Port Monitor MIB): "MFG:maker;MDL:model;...".</summary>
        public class OID_IEEE1284DeviceId : StringMIBQueryObject { public OID_IEEE1284DeviceId() : base("1.3.6.1.4.1.2699.1.2.1.2.1.1.3.1") { } }

        // Print

        /// <summary>Paper names the printer takes, e.g. "iso_a4_210x297mm".</summary>
        public class OID_PrintPapersSupport : ListMIBQueryObject<string>
        {
            /// <summary>
            /// A single scalar whose value is a list. ConvertItem maps each list item, given as
            /// text, to the element type; paper names are kept unchanged.
            /// </summary>
            public OID_PrintPapersSupport() : base(PrintRoot + ".1.0") { }
            protected override string ConvertItem(string item) => item;
        }

        public class OID_PrintPaperFeedingTraysSupport : ListMIBQueryObject<BrPaperFeedingTray>
        {
            public OID_PrintPaperFeedingTraysSupport() : base(PrintRoot + ".2.0") { }
            /// <summary>
            /// Each item is a number cast straight to BrPaperFeedingTray. int.Parse throws on text
            /// that is not a number, and numbers without a named member pass through as unnamed
            /// values.
            /// </summary>
            protected override BrPaperFeedingTray ConvertItem(string item) => (BrPaperFeedingTray)int.Parse(item);
        }

        public class OID_PrintPaperEjectionTray : ListMIBQueryObject<BrPaperEjectionTray>
        {
            public OID_PrintPaperEjectionTray() : base(PrintRoot + ".3.0") { }
            /// <summary>
            /// Same numeric mapping, to BrPaperEjectionTray.
            /// </summary>
            protected override BrPaperEjectionTray ConvertItem(string item) => (BrPaperEjectionTray)int.Parse(item);
        }

        /// <summary>
        /// Flags at print arcs 4 to 10; arc 11 is skipped here, and label support sits at 12.
        /// </summary>
        public class OID_PrintDuplex : BooleanMIBQueryObject { public OID_PrintDuplex() : base(PrintRoot + ".4.0") { } }
        public class OID_PrintColor : BooleanMIBQueryObject { public OID_PrintColor() : base(PrintRoot + ".5.0") { } }
        public class OID_PrintPSSupport : BooleanMIBQueryObject { public OID_PrintPSSupport() : base(PrintRoot + ".6.0") { } }
        public class OID_PrintBrCommonPDLSupport : BooleanMIBQueryObject { public OID_PrintBrCommonPDLSupport() : base(PrintRoot + ".7.0") { } }
        public class OID_PrintBrCommonPDLAutoRotate : BooleanMIBQueryObject { public OID_PrintBrCommonPDLAutoRotate() : base(PrintRoot + ".8.0") { } }
        public class OID_PrintHBPSupport : BooleanMIBQueryObject { public OID_PrintHBPSupport() : base(PrintRoot + ".9.0") { } }
        public class OID_PrintCopyPrintSupport : BooleanMIBQueryObject { public OID_PrintCopyPrintSupport() : base(PrintRoot + ".10.0") { } }

        public class OID_PrintLabelPrintSupport : BooleanMIBQueryObject
        {
            public OID_PrintLabelPrintSupport() : base(PrintRoot + ".12.0") { }

            /// <summary>
            /// A missing value counts as unsupported, so callers get a plain bool.
            /// </summary>
            public bool GetIsSupport() => GetValue() ?? false;
        }

        public class OID_PrintLabelPrintFormat : ListMIBQueryObject<BrLabelFormat>
        {
            public OID_PrintLabelPrintFormat() : base(PrintRoot + ".13.0") { }

            public List<BrLabelFormat> GetFormat() => GetValue();

            /// <summary>
            /// Each item is a BrLabelFormat number, parsed as in the tray lists.
            /// </summary>
            protected override BrLabelFormat ConvertItem(string item) => (BrLabelFormat)int.Parse(item);
        }

        public class OID_PrinterPageRotateCommandSuppress : BooleanMIBQueryObject { public OID_PrinterPageRotateCommandSuppress() : base(PrintRoot + ".14.0") { } }

        /// <summary>
        /// Gives the row count that both landscape tables below take in their constructors.
        /// </summary>
        public class OID_CapablityLandscapePaperCount : IntegerMIBQueryObject { public OID_CapablityLandscapePaperCount() : base(PrintRoot + ".15.0") { } }

        /// <summary>
        /// The landscape paper table by index: one entry per paper, 1 to count, each holding a
        /// BrMediaSize number.
        /// </summary>
        public class OID_CapablityLandscapePaperIndex
        {
            /// <summary>
            /// Builds one IntegerMIBQueryObject per row, with OIDs PrintRoot.16.1 through
            /// PrintRoot.16.count. A count of zero or less gives no entries. Example: count 3 asks
            /// for .16.1, .16.2 and .16.3.
            /// </summary>
            public OID_CapablityLandscapePaperIndex(int count)
            {
                Entries = Enumerable.Range(1, Math.Max(0, count)).Select(i => new IntegerMIBQueryObject($"{PrintRoot}.16.{i}")).ToList();
            }

            public List<IntegerMIBQueryObject> Entries { get; }

            /// <summary>
            /// Casts each number to BrMediaSize without checking that it names a member.
            /// </summary>
            public static List<BrMediaSize> ConvertIndexToMediaSize(List<int> indexes)
            {
                return indexes.Select(i => (BrMediaSize)i).ToList();
            }
        }

        /// <summary>
        /// The landscape paper table by name, rows 1 to count, e.g. "iso_a4_210x297mm".
        /// </summary>
        public class OID_CapablityLandscapePaperName : MIBQueryObject
        {
            private readonly int _count;
            private List<string> _names;

            /// <summary>
            /// Unlike the per-row table above, this is one query object for the whole column,
            /// rooted at PrintRoot.17. A negative count becomes zero.
            /// </summary>
            public OID_CapablityLandscapePaperName(int count) : base(PrintRoot + ".17")
            {
                _count = Math.Max(0, count);
            }

            /// <summary>
            /// Asks for Mib.Original with .1 to .count appended. Example: a count of 2 asks for
            /// PrintRoot.17.1 and PrintRoot.17.2.
            /// </summary>
            internal override IEnumerable<BrMIB> RequestMibs => Enumerable.Range(1, _count).Select(i => new BrMIB($"{Mib.Original}.{i}"));

            protected override void SetValues(IList<KeyValuePair<BrMIB, BrAsn1Object>> values)
            {
                // Keeps every returned value as text, in the order the values arrive. _names stays
                // null until this runs.
                _names = values.Select(v => ToText(v.Value)).ToList();
            }

            /// <summary>
            /// The papers whose names match a BrMediaSize member ('.' and '-' read as '_').
            /// </summary>
            public List<BrMediaSize> GetMediaSizes()
            {
                // Null means the column was never read, which differs from an empty list when no
                // name matched.
                if (_names == null) return null;
                var sizes = new List<BrMediaSize>();
                foreach (var name in _names)
                {
                    // Parsing ignores case. Null names and names that match no member are dropped,
                    // so the result can be shorter than the table. A purely numeric name parses as
                    // that number even without a member.
                    if (name != null && Enum.TryParse(name.Replace('.', '_').Replace('-', '_'), true, out BrMediaSize size)) sizes.Add(size);
                }
                return sizes;
            }
        }

        /// <summary>
        /// Read as an integer, not a flag; callers give the number its meaning.
        /// </summary>
        public class OID_SupportIPS : IntegerMIBQueryObject { public OID_SupportIPS() : base(PrintRoot + ".18.0") { } }

        // Device information

        public class OID_FirmwareRomSubVersion : StringMIBQueryObject { public OID_FirmwareRomSubVersion() : base(InfoRoot + ".1.0") { } }
        /// <summary>
        /// Plain integers and strings; nothing here maps the numbers to names.
        /// </summary>
        public class OID_BrInfoSupplyType : IntegerMIBQueryObject { public OID_BrInfoSupplyType() : base(InfoRoot + ".2.0") { } }

        // Session protocol ("Phoenix")

        public class OID_PhoenixSupport : BooleanMIBQueryObject { public OID_PhoenixSupport() : base(PhoenixRoot + ".1.0") { } }
        public class OID_PhoenixEnabled : BooleanMIBQueryObject { public OID_PhoenixEnabled() : base(PhoenixRoot + ".2.0") { } }
        public class OID_PhoenixVersion : IntegerMIBQueryObject { public OID_PhoenixVersion() : base(PhoenixRoot + ".3.0") { } }
        /// <summary>
        /// These are columns rather than scalars, so their roots end without .0 and the values come
        /// back as an int array.
        /// </summary>
        public class OID_PhoenixCapabilityType : ArraysMIBQueryObject<int> { public OID_PhoenixCapabilityType() : base(PhoenixRoot + ".4") { } }
        public class OID_PhoenixCapabilityStatus : ArraysMIBQueryObject<int> { public OID_PhoenixCapabilityStatus() : base(PhoenixRoot + ".5") { } }

        // Fax

        public class OID_FaxDialPrefixMode : IntegerMIBQueryObject { public OID_FaxDialPrefixMode() : base(FaxRoot + ".1.0") { } }
        /// <summary>
        /// The prefix digits are text, read apart from the integer mode above.
        /// </summary>
        public class OID_FaxDialPrefixNumber : StringMIBQueryObject { public OID_FaxDialPrefixNumber() : base(FaxRoot + ".2.0") { } }
        public class OID_FaxCurrentReceiveMode : IntegerMIBQueryObject { public OID_FaxCurrentReceiveMode() : base(FaxRoot + ".3.0") { } }

        // Scan

        public class OID_ScanDuplex : BooleanMIBQueryObject { public OID_ScanDuplex() : base(ScanRoot + ".1.0") { } }
        /// <summary>
        /// Scan limits as plain integers with no unit applied here. The ADF has both minimum and
        /// maximum sizes, the flatbed only maximums.
        /// </summary>
        public class OID_ScanFlatbedHeightMax : IntegerMIBQueryObject { public OID_ScanFlatbedHeightMax() : base(ScanRoot + ".2.0") { } }
        public class OID_ScanFlatbedWidthMax : IntegerMIBQueryObject { public OID_ScanFlatbedWidthMax() : base(ScanRoot + ".3.0") { } }
        public class OID_ScanADFFrontHeightMin : IntegerMIBQueryObject { public OID_ScanADFFrontHeightMin() : base(ScanRoot + ".4.0") { } }
        public class OID_ScanADFFrontWidthMin : IntegerMIBQueryObject { public OID_ScanADFFrontWidthMin() : base(ScanRoot + ".5.0") { } }
        public class OID_ScanADFFrontHeightMax : IntegerMIBQueryObject { public OID_ScanADFFrontHeightMax() : base(ScanRoot + ".6.0") { } }
        public class OID_ScanADFFrontWidthMax : IntegerMIBQueryObject { public OID_ScanADFFrontWidthMax() : base(ScanRoot + ".7.0") { } }
        public class OID_ScanCopyScanSupport : BooleanMIBQueryObject { public OID_ScanCopyScanSupport() : base(ScanRoot + ".8.0") { } }

        // Cloud client

        public class OID_BrMySoraClientSupported : IntegerMIBQueryObject { public OID_BrMySoraClientSupported() : base(CloudRoot + ".1.0") { } }
        /// <summary>
        /// Cloud client support, status and enable are all integers, not flags.
        /// </summary>
        public class OID_BrMySoraClientStatus : IntegerMIBQueryObject { public OID_BrMySoraClientStatus() : base(CloudRoot + ".2.0") { } }
        public class OID_BrMySoraClientEnable : IntegerMIBQueryObject { public OID_BrMySoraClientEnable() : base(CloudRoot + ".3.0") { } }
        /// <summary>
        /// Raw bytes, not text, so no character decoding is applied.
        /// </summary>
        public class OID_BrBOCLongPin : BytesMIBQueryObject { public OID_BrBOCLongPin() : base(CloudRoot + ".4.0") { } }
    }
}
