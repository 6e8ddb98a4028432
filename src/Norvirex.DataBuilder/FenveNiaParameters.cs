// Norvirex.DataBuilder (written from 007's calls): the parameters of one print job's page-description data.
using System.Collections.Generic;
using System.Runtime.Serialization;
using Norvirex.Common.Device;

namespace Norvirex.DataBuilder
{
    /// <summary>
    /// Page-description languages a job can be encoded in. FenveNiaerPDLUnknown is the zero value,
    /// so it is what FenveNiaParameters.encoding holds until a caller sets it.
    /// </summary>
    public enum FenveNiaerPDL
    {
        FenveNiaerPDLUnknown,
        FenveNiaerPDLJpeg,
        FenveNiaerPDLUFR,
        FenveNiaerPDLUFRST,
        FenveNiaerPDLHBP,
        FenveNiaerPDLScript,
        FenveNiaerPDLPCL,
        FenveNiaerPDLPCL6,
        FenveNiaerPDLPDF,
        FenveNiaerPDLXPS,
    }

    /// <summary>
    /// FenveNiaerModelTypeUnknown is the zero value, so it is what an unset field of this type
    /// reads as.
    /// </summary>
    public enum FenveNiaerModelType
    {
        FenveNiaerModelTypeUnknown,
        FenveNiaerModelTypeLaser,
        FenveNiaerModelTypeTatDirectInk,
    }

    /// <summary>
    /// FenveNiaMediaTypeNone is the zero value, so a new FenveNiaParameters reports no media type
    /// until mediaType is assigned.
    /// </summary>
    public enum FenveNiaMediaType
    {
        FenveNiaMediaTypeNone,
        FenveNiaMediaTypePlainPaper,
        FenveNiaMediaTypeInkJetPaper,
        FenveNiaMediaTypeGlossyPaper,
        FenveNiaMediaTypeBrPhotoPaper,
        FenveNiaMediaTypeEnvelope,
        FenveNiaMediaTypePrintablePaper,
    }

    /// <summary>
    /// FenveNiaScaleNoScalingAtOrigin is the zero value and so the default of
    /// FenveNiaParameters.scale. The factors and alignment for FenveNiaScaleCustomScaling are held
    /// in a FenveNiaCustomScaling, not in this enum.
    /// </summary>
    public enum FenveNiaScale
    {
        FenveNiaScaleNoScalingAtOrigin,
        FenveNiaScaleClipAndExpand,
        FenveNiaScaleUniformExpand,
        FenveNiaScaleUniformExpandAndTruncate,
        FenveNiaScaleCustomScaling,
    }

    public enum FenveNiaOutputQuality
    {
        FenveNiaOutputQualityNormal,
        FenveNiaOutputQualityDocument,
        FenveNiaOutputQualityDraft,
        FenveNiaOutputQualityPhoto,
        FenveNiaOutputQualityHighQuality,
        FenveNiaOutputQualityEco,
    }

    public enum FenveNiaMargin
    {
        FenveNiaMarginDefault,
        FenveNiaMarginNone,
    }

    public enum FenveNiaCollate
    {
        FenveNiaUncollated,
        FenveNiaCollate,
    }

    public enum FenveNiaColorMatching
    {
        Auto,
        Copy,
    }

    /// <summary>
    /// Each member's value is its number of pages per sheet, so casting to int gives the count:
    /// FenveNiaLayout_4in1 becomes 4. No member has the value 0, so default(FenveNiaLayout) is not
    /// a named layout.
    /// </summary>
    public enum FenveNiaLayout
    {
        FenveNiaLayout_1in1 = 1,
        FenveNiaLayout_2in1 = 2,
        FenveNiaLayout_4in1 = 4,
        FenveNiaLayout_9in1 = 9,
        FenveNiaLayout_16in1 = 16,
    }

    /// <summary>
    /// FenveNiaLayoutDirection_RightThenBottom is the zero value and so the default of
    /// FenveNiaParameters.layoutDirection.
    /// </summary>
    public enum FenveNiaLayoutDirection
    {
        FenveNiaLayoutDirection_RightThenBottom,
        FenveNiaLayoutDirection_BottomTheRight,
        FenveNiaLayoutDirection_LeftThenBottom,
        FenveNiaLayoutDirection_BottomThenLeft,
    }

    /// <summary>
    /// Result of sending print or fax data.
    /// </summary>
    public enum FenveNiaState
    {
        Success,
        Failure,
        Cancelled,
        RemoteClosed,
        PrinterBusy,
        TimeoutError,
        /// <summary>
        /// Complete is an alias with the same value as Success (0), so the two compare equal. A
        /// switch cannot use both as case labels, because they would be duplicate cases.
        /// </summary>
        Complete = Success,
    }

    public enum BrHorizontalAlignment
    {
        /// <summary>
        /// Auto is the zero value in both alignment enums, so an unset alignment reads as Auto.
        /// </summary>
        Auto,
        Left,
        Center,
        Right,
    }

    public enum BrVerticalAlignment
    {
        Auto,
        Top,
        Center,
        Bottom,
    }

    /// <summary>
    /// Custom scaling factors and where the scaled image is aligned inside its area.
    /// </summary>
    public class FenveNiaCustomScaling
    {
        /// <summary>
        /// The four properties are get-only and are set once in the constructor, so a
        /// FenveNiaCustomScaling cannot change after it is built.
        /// </summary>
        public double XScaling { get; }
        public double YScaling { get; }
        public BrHorizontalAlignment HAlign { get; }
        public BrVerticalAlignment VAlign { get; }

        /// <summary>
        /// Values are stored exactly as passed, with no checks, so zero or negative factors are
        /// accepted here.
        /// </summary>
        public FenveNiaCustomScaling(double xScaling, double yScaling, BrHorizontalAlignment hAlign, BrVerticalAlignment vAlign)
        {
            XScaling = xScaling;
            YScaling = yScaling;
            HAlign = hAlign;
            VAlign = vAlign;
        }
    }

    public class FenveNiaParameters
    {
        /// <summary>
        /// All fields are public and unchecked. Enum fields without an initializer start at their
        /// zero member, and class-typed fields start as null.
        /// </summary>
        public BrMediaSize paperSize;
        public FenveNiaMediaType mediaType;
        public BrDuplex duplex;
        public BrColorProcessing color;
        /// <summary>
        /// Orientation each image is placed in; Auto turns each image to suit its cell.
        /// </summary>
        public FenveNiaOrientation orientation;
        public FenveNiaScale scale;
        public FenveNiaOutputQuality quality;
        public BrResolution resolution;
        public FenveNiaMargin margin;
        public BrContentType printContent;
        /// <summary>
        /// copyCount starts at 1 rather than 0, so a job that never sets it asks for one copy.
        /// </summary>
        public int copyCount = 1;
        public FenveNiaCollate collate;
        public FenveNiaColorMatching colorMatching;
        /// <summary>
        /// customScaling is null until a caller assigns it.
        /// </summary>
        public FenveNiaCustomScaling customScaling;
        /// <summary>
        /// This initializer is needed because FenveNiaLayout has no member with the value 0.
        /// Without it, layout would default to the unnamed value 0 instead of one page per sheet.
        /// </summary>
        public FenveNiaLayout layout = FenveNiaLayout.FenveNiaLayout_1in1;
        public FenveNiaLayoutDirection layoutDirection;
        /// <summary>
        /// Orientation of the sheet the ticket asks for.
        /// </summary>
        public FenveNiaOrientation pageOrientation;
        public BrPDLJpegBuilder.BrPDLJpegParametersConstraint constraint;
        public BrPaperFeedingTray inputTray;
        public BrPaperEjectionTray outputTray;
        public bool useStandardTrayWhenFull;
        public bool labelSlowDryingPrint;
        /// <summary>
        /// encoding starts as FenveNiaerPDLUnknown, the zero value of FenveNiaerPDL.
        /// </summary>
        public FenveNiaerPDL encoding;
    }

    /// <summary>
    /// Which media sizes and types a tray, duplex printing or borderless printing allows.
    /// </summary>
    [DataContract]
    public class FenveNiaConstraint
    {
        public enum BrDuplexConstraintType
        {
            DuplexConstraintTypePCPrint,
            DuplexConstraintTypeBorderlessPCPrint,
            DuplexConstraintTypeCopyPrint,
        }

        /// <summary>
        /// DataContract serialization is opt-in per type, so the nested class needs its own
        /// attribute. Only members marked DataMember are written or read.
        /// </summary>
        [DataContract]
        public class BrMediaConstraint
        {
            [DataMember] public List<BrMediaSize> SupportMediaSizes { get; set; }
            [DataMember] public List<FenveNiaMediaType> SupportMediaTypes { get; set; }
        }

        /// <summary>
        /// The properties have no initializers, so each dictionary or constraint is null until it
        /// is set or read from data. The keys are feed trays for TrayConstraint and duplex kinds
        /// for DuplexConstraint.
        /// </summary>
        [DataMember] public Dictionary<BrPaperFeedingTray, BrMediaConstraint> TrayConstraint { get; set; }
        [DataMember] public Dictionary<BrDuplexConstraintType, BrMediaConstraint> DuplexConstraint { get; set; }
        [DataMember] public BrMediaConstraint BorderlessConstraint { get; set; }
    }
}
