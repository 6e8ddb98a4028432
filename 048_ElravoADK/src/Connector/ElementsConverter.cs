/*
 * Translates enum values between the application's descriptor element types and the device
 * toolkit's print, scan and common enum types. Each class holds one static read-only dictionary
 * keyed by the application enum. Its two static Convert overloads hand that same dictionary to
 * GenericConverter, once with an application value and once with a toolkit value, so both
 * directions read one mapping. Nothing here changes the tables after type initialization, so the
 * classes share no mutable state and need no call order. Only the connection-type conversion wraps
 * lookup failures; the other converters pass along whatever GenericConverter does with an unlisted
 * value.
 */
using System;
using System.Collections.Generic;
using Norvirex.AppDevKit;
using Norvirex.DataControl;
using Elravo.Common;
using Norvirex.AppDevKit.Common;
using Norvirex.AppDevKit.Scan;
using Elravo.Common.Descriptor.Element;
using ElravoCommon = global::Elravo.Common;
using Duplex = global::Elravo.Common.Descriptor.Element.Duplex;
using FileType = global::Elravo.Common.Descriptor.Element.FileType;
using ConnectionType = global::Elravo.Common.Descriptor.Element.ConnectionType;
using ScanPaperSource = global::Elravo.Common.Descriptor.Element.ScanPaperSource;

namespace Elravo.ADK.Connector
{
    /// <summary>
    /// Maps rectangle-size measurement units between the application descriptor and the toolkit's
    /// MeasurementUnit. Millimetres pair with METRIC and inches with US.
    /// </summary>
    internal class UnitElementConverter
    {
        /// <summary>
        /// Has no access modifier, so it is private like the other tables. Its two entries are the
        /// only units either Convert overload can translate.
        /// </summary>
        static readonly Dictionary<ElravoCommon.Descriptor.Element.RectSize.Types.Unit, MeasurementUnit> convertTable = 
        new Dictionary<ElravoCommon.Descriptor.Element.RectSize.Types.Unit, MeasurementUnit>()
        {
            { ElravoCommon.Descriptor.Element.RectSize.Types.Unit.MEASURE_UNIT_MM, MeasurementUnit.METRIC },
            { ElravoCommon.Descriptor.Element.RectSize.Types.Unit.MEASURE_UNIT_INCH, MeasurementUnit.US },
        };

        /// <summary>
        /// Application to toolkit: MEASURE_UNIT_MM gives MeasurementUnit.METRIC. This is the only
        /// converter here that casts the result of GenericConverter.Convert explicitly; the lookup
        /// itself is the same as in the others.
        /// </summary>
        public static MeasurementUnit Convert(ElravoCommon.Descriptor.Element.RectSize.Types.Unit unit) 
            => (MeasurementUnit)GenericConverter.Convert(convertTable, unit);

        /// <summary>
        /// Toolkit to application: the table is searched by value, so MeasurementUnit.US gives back
        /// MEASURE_UNIT_INCH. Because this reverse lookup matches values, each toolkit value must
        /// stay unique in the table.
        /// </summary>
        public static ElravoCommon.Descriptor.Element.RectSize.Types.Unit Convert(MeasurementUnit unit) 
            => (ElravoCommon.Descriptor.Element.RectSize.Types.Unit)GenericConverter.Convert(convertTable, unit);
    }

    /// <summary>
    /// Maps the application's duplex setting to the toolkit's duplex enum. The application names
    /// the long and short sides, while the toolkit names long and short edges.
    /// </summary>
    internal class DuplexElementConverter
    {
        /// <summary>
        /// Three entries: no duplex, long side to LONG_EDGE, and short side to SHORT_EDGE. Any
        /// further duplex value must be added here before either overload can convert it.
        /// </summary>
        private static readonly Dictionary<Duplex, global::Norvirex.AppDevKit.Common.Duplex> convertTable = new Dictionary<Duplex, global::Norvirex.AppDevKit.Common.Duplex>()
        {
            { Duplex.DUPLEX_NONE, global::Norvirex.AppDevKit.Common.Duplex.NONE},
            { Duplex.DUPLEX_LONG_SIDE, global::Norvirex.AppDevKit.Common.Duplex.LONG_EDGE},
            { Duplex.DUPLEX_SHORT_SIDE , global::Norvirex.AppDevKit.Common.Duplex.SHORT_EDGE},
        };

        /// <summary>
        /// Application to toolkit, for example DUPLEX_SHORT_SIDE becomes Duplex.SHORT_EDGE.
        /// </summary>
        public static global::Norvirex.AppDevKit.Common.Duplex Convert(ElravoCommon.Descriptor.Element.Duplex duplex) => GenericConverter.Convert(convertTable, duplex);
        /// <summary>
        /// Toolkit to application through the same table, for example Duplex.LONG_EDGE returns
        /// DUPLEX_LONG_SIDE.
        /// </summary>
        public static ElravoCommon.Descriptor.Element.Duplex Convert(global::Norvirex.AppDevKit.Common.Duplex duplex) => GenericConverter.Convert(convertTable, duplex);
    }

    /// <summary>
    /// Maps page layout directions between the application and the toolkit print enum. Each entry
    /// pairs values with the same two-word order, so RIGHT_BOTTOM maps to RIGHT_BOTTOM.
    /// </summary>
    internal class LayoutDirectionElementConverter
    {
        /// <summary>
        /// Holds four directions. The first word of each name gives the primary placement
        /// direction, so RIGHT_BOTTOM and BOTTOM_RIGHT are separate entries and must not be merged.
        /// </summary>
        private static readonly Dictionary<LayoutDirection, global::Norvirex.AppDevKit.Print.PrintLayoutDirection> convertTable = new Dictionary<LayoutDirection, global::Norvirex.AppDevKit.Print.PrintLayoutDirection>()
        {
            { LayoutDirection.LAYOUT_DIRECTION_RIGHT_BOTTOM, global::Norvirex.AppDevKit.Print.PrintLayoutDirection.RIGHT_BOTTOM},
            { LayoutDirection.LAYOUT_DIRECTION_LEFT_BOTTOM, global::Norvirex.AppDevKit.Print.PrintLayoutDirection.LEFT_BOTTOM},
            { LayoutDirection.LAYOUT_DIRECTION_BOTTOM_RIGHT, global::Norvirex.AppDevKit.Print.PrintLayoutDirection.BOTTOM_RIGHT},
            { LayoutDirection.LAYOUT_DIRECTION_BOTTOM_LEFT, global::Norvirex.AppDevKit.Print.PrintLayoutDirection.BOTTOM_LEFT},
        };

        /// <summary>
        /// Application to toolkit, for example LAYOUT_DIRECTION_BOTTOM_LEFT becomes
        /// PrintLayoutDirection.BOTTOM_LEFT.
        /// </summary>
        public static global::Norvirex.AppDevKit.Print.PrintLayoutDirection Convert(LayoutDirection direction) => GenericConverter.Convert(convertTable, direction);
        /// <summary>
        /// Toolkit to application, matched by value in the same four-entry table.
        /// </summary>
        public static LayoutDirection Convert(global::Norvirex.AppDevKit.Print.PrintLayoutDirection direction) => GenericConverter.Convert(convertTable, direction);
    }

    /// <summary>
    /// Maps file types between the application descriptor and the toolkit's common FileType enum.
    /// </summary>
    internal class FileTypeElementConverter
    {
        /// <summary>
        /// Six entries. BMP on the application side pairs with BITMAP on the toolkit side, and
        /// OTHER pairs with OTHER, so unspecified formats still have a round trip.
        /// </summary>
        private static readonly Dictionary<FileType, global::Norvirex.AppDevKit.Common.FileType> convertTable = new Dictionary<FileType, global::Norvirex.AppDevKit.Common.FileType>()
        {
            { FileType.FILE_TYPE_PNG, global::Norvirex.AppDevKit.Common.FileType.PNG},
            { FileType.FILE_TYPE_PDF, global::Norvirex.AppDevKit.Common.FileType.PDF},
            { FileType.FILE_TYPE_XPS, global::Norvirex.AppDevKit.Common.FileType.XPS},
            { FileType.FILE_TYPE_JPEG, global::Norvirex.AppDevKit.Common.FileType.JPEG},
            { FileType.FILE_TYPE_BMP, global::Norvirex.AppDevKit.Common.FileType.BITMAP},
            { FileType.FILE_TYPE_OTHER, global::Norvirex.AppDevKit.Common.FileType.OTHER},
        };

        /// <summary>
        /// Application to toolkit, for example FILE_TYPE_BMP becomes FileType.BITMAP.
        /// </summary>
        public static global::Norvirex.AppDevKit.Common.FileType Convert(FileType type) => GenericConverter.Convert(convertTable, type);
        /// <summary>
        /// Toolkit to application, for example FileType.BITMAP returns FILE_TYPE_BMP through the
        /// value-side lookup.
        /// </summary>
        public static FileType Convert(global::Norvirex.AppDevKit.Common.FileType type) => GenericConverter.Convert(convertTable, type);
    }

    /// <summary>
    /// Maps print text encodings between the application's PrintEncodingType and the toolkit's
    /// PrintEncoding.
    /// </summary>
    internal class PrintEncodingElementConverter
    {
        /// <summary>
        /// Six encodings with different names on each side: SJIS to JIS_SHIFT, GBK to NATIONAL_GB,
        /// CP949 to HANGEUL_CP949, BIG5 to TRADITIONAL_CHINESE_BIG5. UTF-8 and JE8 keep matching
        /// names.
        /// </summary>
        private static readonly Dictionary<PrintEncodingType, global::Norvirex.AppDevKit.Print.PrintEncoding> convertTable = new Dictionary<PrintEncodingType, global::Norvirex.AppDevKit.Print.PrintEncoding>()
        {
            { PrintEncodingType.ENCODING_UTF_8, global::Norvirex.AppDevKit.Print.PrintEncoding.UNICODE_UTF_8},
            { PrintEncodingType.ENCODING_SJIS, global::Norvirex.AppDevKit.Print.PrintEncoding.JIS_SHIFT},
            { PrintEncodingType.ENCODING_GBK, global::Norvirex.AppDevKit.Print.PrintEncoding.NATIONAL_GB},
            { PrintEncodingType.ENCODING_CP949, global::Norvirex.AppDevKit.Print.PrintEncoding.HANGEUL_CP949},
            { PrintEncodingType.ENCODING_BIG5, global::Norvirex.AppDevKit.Print.PrintEncoding.TRADITIONAL_CHINESE_BIG5},
            { PrintEncodingType.ENCODING_JE8, global::Norvirex.AppDevKit.Print.PrintEncoding.JE8},
        };

        /// <summary>
        /// Application to toolkit, for example ENCODING_GBK becomes PrintEncoding.NATIONAL_GB.
        /// </summary>
        public static global::Norvirex.AppDevKit.Print.PrintEncoding Convert(PrintEncodingType encoding) => GenericConverter.Convert(convertTable, encoding);
        /// <summary>
        /// Toolkit to application, for example PrintEncoding.JIS_SHIFT returns ENCODING_SJIS.
        /// </summary>
        public static PrintEncodingType Convert(global::Norvirex.AppDevKit.Print.PrintEncoding encoding) => GenericConverter.Convert(convertTable, encoding);
    }

    /// <summary>
    /// Maps device connection types between the application and the toolkit. It is the only
    /// converter in this set with its own error wrapping.
    /// </summary>
    internal class ConnectionTypeElementConverter
    {
        /// <summary>
        /// Four entries. TYPE_WIFI pairs with WIRELESS, and the USB, LOCAL and LAN entries keep
        /// their names.
        /// </summary>
        private static readonly Dictionary<ConnectionType, global::Norvirex.AppDevKit.Common.ConnectionType> convertTable = new Dictionary<ConnectionType, global::Norvirex.AppDevKit.Common.ConnectionType>()
        {
            { ConnectionType.TYPE_USB, global::Norvirex.AppDevKit.Common.ConnectionType.USB},
            { ConnectionType.TYPE_LOCAL, global::Norvirex.AppDevKit.Common.ConnectionType.LOCAL},
            { ConnectionType.TYPE_LAN, global::Norvirex.AppDevKit.Common.ConnectionType.LAN},
            { ConnectionType.TYPE_WIFI, global::Norvirex.AppDevKit.Common.ConnectionType.WIRELESS},
        };

        /// <summary>
        /// Application to toolkit, for example TYPE_WIFI becomes ConnectionType.WIRELESS. A value
        /// missing from the table leaves this method through the catch below, not with a result.
        /// </summary>
        public static global::Norvirex.AppDevKit.Common.ConnectionType Convert(ConnectionType type)
		{
			// Only the table lookup is inside the try, so the wrapped exception always comes from
			// GenericConverter.Convert.
			try {
				return GenericConverter.Convert(convertTable, type);
			}

			catch (Exception e) {
				// Only the application-to-toolkit direction is wrapped: any failure from the
				// lookup, such as a connection type with no table entry, is rethrown as a
				// ElravoCoreException with the NorvirexError code, and the original exception is
				// kept as the inner cause. The reverse Convert below has no wrapper, so an
				// unmapped toolkit value reaches the caller as whatever GenericConverter throws.
				throw new Elravo.Common.Error.ElravoCoreException (e, Elravo.Common.Error.ElravoCoreErrorCode.NorvirexError, "ConnectionType is not Found");
			}
		}
        /// <summary>
        /// Toolkit to application, for example ConnectionType.LAN returns TYPE_LAN. Unlike the
        /// overload above, it has no try block.
        /// </summary>
        public static ConnectionType Convert(global::Norvirex.AppDevKit.Common.ConnectionType type) => GenericConverter.Convert(convertTable, type);
    }

    /// <summary>
    /// Maps the application's scan color modes to the toolkit's ScanColor values. Several pairs do
    /// not share names, so read the table instead of guessing from the names.
    /// </summary>
    internal class ScanColorTypeElementConverter
    {
        /// <summary>
        /// Five entries. MONOCHROME and FULLCOLOR pair with MONOCHROME and COLOR, GRAYSCALE with
        /// GRAY, LIGHT_GRAY with DISABLE, and NATURAL_COLOR with AUTO.
        /// </summary>
        private static readonly Dictionary<Elravo.Common.Descriptor.Element.ScanColorType, Norvirex.AppDevKit.Scan.ScanColor> convertTable = new Dictionary<Elravo.Common.Descriptor.Element.ScanColorType, Norvirex.AppDevKit.Scan.ScanColor>()
        {
            { Elravo.Common.Descriptor.Element.ScanColorType.SCAN_COLOR_MONOCHROME, global::Norvirex.AppDevKit.Scan.ScanColor.MONOCHROME},
            { Elravo.Common.Descriptor.Element.ScanColorType.SCAN_COLOR_GRAYSCALE, global::Norvirex.AppDevKit.Scan.ScanColor.GRAY},
            { Elravo.Common.Descriptor.Element.ScanColorType.SCAN_COLOR_LIGHT_GRAY, global::Norvirex.AppDevKit.Scan.ScanColor.DISABLE},
            { Elravo.Common.Descriptor.Element.ScanColorType.SCAN_COLOR_NATURAL_COLOR, global::Norvirex.AppDevKit.Scan.ScanColor.AUTO},
            { Elravo.Common.Descriptor.Element.ScanColorType.SCAN_COLOR_FULLCOLOR, global::Norvirex.AppDevKit.Scan.ScanColor.COLOR},
        };

        /// <summary>
        /// Application to toolkit, for example SCAN_COLOR_LIGHT_GRAY becomes ScanColor.DISABLE,
        /// exactly as the table pairs them.
        /// </summary>
        public static global::Norvirex.AppDevKit.Scan.ScanColor Convert(Elravo.Common.Descriptor.Element.ScanColorType color) => GenericConverter.Convert(convertTable, color);
        /// <summary>
        /// Toolkit to application, for example ScanColor.AUTO returns SCAN_COLOR_NATURAL_COLOR. A
        /// toolkit color not among the five listed values has no entry to match.
        /// </summary>
        public static Elravo.Common.Descriptor.Element.ScanColorType Convert(global::Norvirex.AppDevKit.Scan.ScanColor color) => GenericConverter.Convert(convertTable, color);
    }

    /// <summary>
    /// Maps paper and document sizes between the application descriptor and the toolkit's
    /// DocumentSize. It is the largest table in this set.
    /// </summary>
    internal class DocumentSizeElementConverter
    {
        /// <summary>
        /// The first region lists A0–A10, B0–B10, ledger, letter, JIS B0–B10 and ISO B0–B10. The
        /// second, under the same region name, lists other sizes such as legal, custom, Taiwan
        /// 16K/8K, DIN B4–B6 and 3R–8R photo. Every toolkit value appears once, which the reverse
        /// lookup depends on.
        /// </summary>
        private static readonly Dictionary<ElravoCommon.Descriptor.Element.DocumentSize, global::Norvirex.AppDevKit.Common.DocumentSize> convertTable = new Dictionary<ElravoCommon.Descriptor.Element.DocumentSize, global::Norvirex.AppDevKit.Common.DocumentSize>()
        {
            #region AdkDocumentSize
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_A0, global::Norvirex.AppDevKit.Common.DocumentSize.A0},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_A1, global::Norvirex.AppDevKit.Common.DocumentSize.A1},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_A2, global::Norvirex.AppDevKit.Common.DocumentSize.A2},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_A3, global::Norvirex.AppDevKit.Common.DocumentSize.A3},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_A4, global::Norvirex.AppDevKit.Common.DocumentSize.A4},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_A5, global::Norvirex.AppDevKit.Common.DocumentSize.A5},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_A6, global::Norvirex.AppDevKit.Common.DocumentSize.A6},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_A7, global::Norvirex.AppDevKit.Common.DocumentSize.A7},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_A8, global::Norvirex.AppDevKit.Common.DocumentSize.A8},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_A9, global::Norvirex.AppDevKit.Common.DocumentSize.A9},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_A10, global::Norvirex.AppDevKit.Common.DocumentSize.A10},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_B0, global::Norvirex.AppDevKit.Common.DocumentSize.B0},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_B1, global::Norvirex.AppDevKit.Common.DocumentSize.B1},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_B2, global::Norvirex.AppDevKit.Common.DocumentSize.B2},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_B3, global::Norvirex.AppDevKit.Common.DocumentSize.B3},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_B4, global::Norvirex.AppDevKit.Common.DocumentSize.B4},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_B5, global::Norvirex.AppDevKit.Common.DocumentSize.B5},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_B6, global::Norvirex.AppDevKit.Common.DocumentSize.B6},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_B7, global::Norvirex.AppDevKit.Common.DocumentSize.B7},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_B8, global::Norvirex.AppDevKit.Common.DocumentSize.B8},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_B9, global::Norvirex.AppDevKit.Common.DocumentSize.B9},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_B10, global::Norvirex.AppDevKit.Common.DocumentSize.B10},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_LEDGER, global::Norvirex.AppDevKit.Common.DocumentSize.LEDGER},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_LETTER, global::Norvirex.AppDevKit.Common.DocumentSize.LETTER},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_JIS_B0, global::Norvirex.AppDevKit.Common.DocumentSize.JIS_B0},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_JIS_B1, global::Norvirex.AppDevKit.Common.DocumentSize.JIS_B1},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_JIS_B2, global::Norvirex.AppDevKit.Common.DocumentSize.JIS_B2},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_JIS_B3, global::Norvirex.AppDevKit.Common.DocumentSize.JIS_B3},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_JIS_B4, global::Norvirex.AppDevKit.Common.DocumentSize.JIS_B4},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_JIS_B5, global::Norvirex.AppDevKit.Common.DocumentSize.JIS_B5},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_JIS_B6, global::Norvirex.AppDevKit.Common.DocumentSize.JIS_B6},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_JIS_B7, global::Norvirex.AppDevKit.Common.DocumentSize.JIS_B7},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_JIS_B8, global::Norvirex.AppDevKit.Common.DocumentSize.JIS_B8},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_JIS_B9, global::Norvirex.AppDevKit.Common.DocumentSize.JIS_B9},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_JIS_B10, global::Norvirex.AppDevKit.Common.DocumentSize.JIS_B10},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_ISO_B0, global::Norvirex.AppDevKit.Common.DocumentSize.ISO_B0},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_ISO_B1, global::Norvirex.AppDevKit.Common.DocumentSize.ISO_B1},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_ISO_B2, global::Norvirex.AppDevKit.Common.DocumentSize.ISO_B2},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_ISO_B3, global::Norvirex.AppDevKit.Common.DocumentSize.ISO_B3},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_ISO_B4, global::Norvirex.AppDevKit.Common.DocumentSize.ISO_B4},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_ISO_B5, global::Norvirex.AppDevKit.Common.DocumentSize.ISO_B5},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_ISO_B6, global::Norvirex.AppDevKit.Common.DocumentSize.ISO_B6},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_ISO_B7, global::Norvirex.AppDevKit.Common.DocumentSize.ISO_B7},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_ISO_B8, global::Norvirex.AppDevKit.Common.DocumentSize.ISO_B8},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_ISO_B9, global::Norvirex.AppDevKit.Common.DocumentSize.ISO_B9},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_ISO_B10, global::Norvirex.AppDevKit.Common.DocumentSize.ISO_B10},
            #endregion
            #region AdkDocumentSize
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_HALF_LETTER, global::Norvirex.AppDevKit.Common.DocumentSize.HALF_LETTER},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_CUSTOM, global::Norvirex.AppDevKit.Common.DocumentSize.CUSTOM},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_LEGAL, global::Norvirex.AppDevKit.Common.DocumentSize.LEGAL},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_EXECUTIVE, global::Norvirex.AppDevKit.Common.DocumentSize.EXECUTIVE},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_OFFICIO, global::Norvirex.AppDevKit.Common.DocumentSize.OFFICIO},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_STATMENT, global::Norvirex.AppDevKit.Common.DocumentSize.STATEMENT},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_A3WIDE, global::Norvirex.AppDevKit.Common.DocumentSize.A3WIDE},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_INVOICE, global::Norvirex.AppDevKit.Common.DocumentSize.INVOICE},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_ROC16K, global::Norvirex.AppDevKit.Common.DocumentSize.TAIWAN_16K},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_ROC8K, global::Norvirex.AppDevKit.Common.DocumentSize.TAIWAN_8K},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_FOLIO, global::Norvirex.AppDevKit.Common.DocumentSize.FOLIO},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_DIN_B4, global::Norvirex.AppDevKit.Common.DocumentSize.DIN_B4},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_DIN_B5, global::Norvirex.AppDevKit.Common.DocumentSize.DIN_B5},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_DIN_B6, global::Norvirex.AppDevKit.Common.DocumentSize.DIN_B6},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_3R_PHOTO, global::Norvirex.AppDevKit.Common.DocumentSize.PHOTO_3R},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_4R_PHOTO, global::Norvirex.AppDevKit.Common.DocumentSize.PHOTO_4R},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_5R_PHOTO, global::Norvirex.AppDevKit.Common.DocumentSize.PHOTO_5R},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_6R_PHOTO, global::Norvirex.AppDevKit.Common.DocumentSize.PHOTO_6R},
            { ElravoCommon.Descriptor.Element.DocumentSize.D_SIZE_8R_PHOTO, global::Norvirex.AppDevKit.Common.DocumentSize.PHOTO_8R},
            #endregion
        };

        /// <summary>
        /// Application to toolkit, for example D_SIZE_ROC16K becomes DocumentSize.TAIWAN_16K, and
        /// D_SIZE_STATMENT becomes DocumentSize.STATEMENT.
        /// </summary>
        public static global::Norvirex.AppDevKit.Common.DocumentSize Convert(ElravoCommon.Descriptor.Element.DocumentSize size) => GenericConverter.Convert(convertTable, size);
        /// <summary>
        /// Toolkit to application, for example DocumentSize.PHOTO_4R returns D_SIZE_4R_PHOTO.
        /// D_SIZE_B4 and D_SIZE_JIS_B4 stay distinct because their toolkit values differ.
        /// </summary>
        public static ElravoCommon.Descriptor.Element.DocumentSize Convert(global::Norvirex.AppDevKit.Common.DocumentSize size) => GenericConverter.Convert(convertTable, size);
    }

    /// <summary>
    /// Maps the units used for scan areas. These are separate from the rectangle-size units above
    /// and add a dot unit.
    /// </summary>
    internal class ScanUnitElementConverter
    {
        /// <summary>
        /// Three entries: millimetres, inches and dots. Dots pair with ScanUnit.DOT and are not
        /// changed into a length.
        /// </summary>
        private static readonly Dictionary<ElravoCommon.Descriptor.Element.ScanArea.Types.ScanUnit, Norvirex.AppDevKit.Scan.ScanArea.ScanUnit> convertTable = new Dictionary<ElravoCommon.Descriptor.Element.ScanArea.Types.ScanUnit, Norvirex.AppDevKit.Scan.ScanArea.ScanUnit>()
        {
            { ElravoCommon.Descriptor.Element.ScanArea.Types.ScanUnit.UNIT_MM,  global::Norvirex.AppDevKit.Scan.ScanArea.ScanUnit.MM},
            { ElravoCommon.Descriptor.Element.ScanArea.Types.ScanUnit.UNIT_INCH, global::Norvirex.AppDevKit.Scan.ScanArea.ScanUnit.INCH},
            { ElravoCommon.Descriptor.Element.ScanArea.Types.ScanUnit.UNIT_DOT,  global::Norvirex.AppDevKit.Scan.ScanArea.ScanUnit.DOT},
        };

        /// <summary>
        /// Application to toolkit, for example UNIT_DOT becomes ScanArea.ScanUnit.DOT. Only the
        /// enum is mapped; numeric area values are not scaled here.
        /// </summary>
        public static global::Norvirex.AppDevKit.Scan.ScanArea.ScanUnit Convert(ElravoCommon.Descriptor.Element.ScanArea.Types.ScanUnit unit) => GenericConverter.Convert(convertTable, unit);
        /// <summary>
        /// Toolkit to application, for example ScanArea.ScanUnit.INCH returns UNIT_INCH.
        /// </summary>
        public static ElravoCommon.Descriptor.Element.ScanArea.Types.ScanUnit Convert(global::Norvirex.AppDevKit.Scan.ScanArea.ScanUnit unit) => GenericConverter.Convert(convertTable, unit);
    }

    /// <summary>
    /// Maps scan paper sources between the application and the toolkit scan enum.
    /// </summary>
    internal class ScanPaperSourceElementConverter
    {
        /// <summary>
        /// Four sources: ADF front, ADF back, flatbed and ADF duplex. ADF duplex is its own entry
        /// and is not built from the front and back entries.
        /// </summary>
        private static readonly Dictionary<ScanPaperSource, Norvirex.AppDevKit.Scan.ScanPaperSource> convertTable = new Dictionary<ScanPaperSource, Norvirex.AppDevKit.Scan.ScanPaperSource>()
        {
            { ScanPaperSource.SCAN_PAPER_SOURCE_ADF_FRONT, global::Norvirex.AppDevKit.Scan.ScanPaperSource.ADF_FRONT },
            { ScanPaperSource.SCAN_PAPER_SOURCE_ADF_BACK, global::Norvirex.AppDevKit.Scan.ScanPaperSource.ADF_BACK},
            { ScanPaperSource.SCAN_PAPER_SOURCE_FLATBED, global::Norvirex.AppDevKit.Scan.ScanPaperSource.FLATBED },
            { ScanPaperSource.SCAN_PAPER_SOURCE_ADF_DUPLEX, global::Norvirex.AppDevKit.Scan.ScanPaperSource.ADF_DUPLEX},
        };

        /// <summary>
        /// Application to toolkit, for example SCAN_PAPER_SOURCE_FLATBED becomes
        /// ScanPaperSource.FLATBED.
        /// </summary>
        public static global::Norvirex.AppDevKit.Scan.ScanPaperSource Convert(ScanPaperSource source) => GenericConverter.Convert(convertTable, source);
        /// <summary>
        /// Toolkit to application, for example ScanPaperSource.ADF_DUPLEX returns
        /// SCAN_PAPER_SOURCE_ADF_DUPLEX.
        /// </summary>
        public static ScanPaperSource Convert(global::Norvirex.AppDevKit.Scan.ScanPaperSource source) => GenericConverter.Convert(convertTable, source);
    }

    /// <summary>
    /// Maps the double-feed detection option, nested under the application's scan advanced options,
    /// to the toolkit's ScanDoubleFeedDetection.
    /// </summary>
    internal class ScanDoubleFeedDetectionElementConverter
    {
        /// <summary>
        /// Five entries including OFF. SKEW pairs with SKEW_DETECT and LENGTH with LENGTH_DETECT,
        /// while ULTRASONIC and INFRARED keep their names.
        /// </summary>
        private static readonly Dictionary<ScanAdvancedOption.Types.ScanDoubleFeedDetection, Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection> convertTable = new Dictionary<ScanAdvancedOption.Types.ScanDoubleFeedDetection, Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection>()
        {
            { ScanAdvancedOption.Types.ScanDoubleFeedDetection.DOUBLE_FEED_DETECTION_OFF,  global::Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection.OFF},
            { ScanAdvancedOption.Types.ScanDoubleFeedDetection.DOUBLE_FEED_DETECTION_ULTRASONIC, global::Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection.ULTRASONIC},
            { ScanAdvancedOption.Types.ScanDoubleFeedDetection.DOUBLE_FEED_DETECTION_SKEW,  global::Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection.SKEW_DETECT},
            { ScanAdvancedOption.Types.ScanDoubleFeedDetection.DOUBLE_FEED_DETECTION_LENGTH,  global::Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection.LENGTH_DETECT},
            { ScanAdvancedOption.Types.ScanDoubleFeedDetection.DOUBLE_FEED_DETECTION_INFRARED,  global::Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection.INFRARED},
        };

        /// <summary>
        /// Application to toolkit, for example DOUBLE_FEED_DETECTION_LENGTH becomes
        /// ScanDoubleFeedDetection.LENGTH_DETECT.
        /// </summary>
        public static global::Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection Convert(ScanAdvancedOption.Types.ScanDoubleFeedDetection detection) => GenericConverter.Convert(convertTable, detection);
        /// <summary>
        /// Toolkit to application, for example ScanDoubleFeedDetection.SKEW_DETECT returns
        /// DOUBLE_FEED_DETECTION_SKEW through the same table.
        /// </summary>
        public static ScanAdvancedOption.Types.ScanDoubleFeedDetection Convert(global::Norvirex.AppDevKit.Scan.ScanDoubleFeedDetection detection) => GenericConverter.Convert(convertTable, detection);
    }
}
