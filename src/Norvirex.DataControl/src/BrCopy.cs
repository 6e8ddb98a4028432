// Norvirex.DataControl: the copy job settings, the continue answer and the device's copy capability.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norvirex.DataControl
{
    /// <summary>
    /// One copy job. Only one of ratio, fitToPage and paperSizeScale is set. The ack URLs are
    /// where the device would post job events; this layer reads them from the job instead.
    /// </summary>
    [XmlRoot("IoCopy")]
    public class BrIoCopy
    {
        /// <summary>
        /// XmlSerializer writes and reads the public fields as child elements, in the order they
        /// are declared.
        /// </summary>
        public BrColorMode colorMode;
        public BrCopyQuality copyQuality;
        public BrSelection5 density;
        public BrLayout layout;
        public BrLayoutOrientation layoutOrientation;
        /// <summary>
        /// numCopies starts at 0 until setNumCopies is called.
        /// </summary>
        public int numCopies;
        /// <summary>
        /// ratio, fitToPage and paperSizeScale are nullable, so an unused scaling mode stays null.
        /// None of the setters clears the other two, so the caller must set only one of them.
        /// </summary>
        public int? ratio;
        public bool? fitToPage;
        public BrPaperSizeScale? paperSizeScale;
        public BrPaperSize paperSize;
        public BrPaperType paperType;
        public RemoveBackgroundDetail removeBackgroundDetail;

        /// <summary>
        /// The ack URLs have no setters here and are filled only by assignment or by
        /// deserialization.
        /// </summary>
        public string jobStatusAckUrl;
        public string pageScanAckUrl;
        public string SubCommandAckUrl;
        public string jobFinAckUrl;
        public string pagePrintAckUrl;
        public string cmdRecvAckUrl;

        /// <summary>
        /// Each setter only assigns the value. Nothing checks it against BrCopyCapability.
        /// </summary>
        public void setColorMode(BrColorMode value) { colorMode = value; }
        public void setCopyQuality(BrCopyQuality value) { copyQuality = value; }
        public void setDensity(BrSelection5 value) { density = value; }
        public void setLayout(BrLayout value) { layout = value; }
        public void setLayoutOrientation(BrLayoutOrientation value) { layoutOrientation = value; }
        public void setNumCopies(int value) { numCopies = value; }
        public void setRatio(int value) { ratio = value; }
        public void setFitToPage(bool value) { fitToPage = value; }
        public void setPaperSizeScale(BrPaperSizeScale value) { paperSizeScale = value; }
        public void setPaperSize(BrPaperSize value) { paperSize = value; }
        public void setPaperType(BrPaperType value) { paperType = value; }
        public void setRemoveBackgroundDetail(RemoveBackgroundDetail value) { removeBackgroundDetail = value; }

        /// <summary>
        /// removeBackgroundDetail is null until setRemoveBackgroundDetail is called. Its two fields
        /// start at the zero values of their enums.
        /// </summary>
        public class RemoveBackgroundDetail
        {
            public BrRemoveBackgroundMono removeBackgroundMono;
            public BrRemoveBackgroundColor removeBackgroundColor;

            public void setRemoveBackgroundMono(BrRemoveBackgroundMono value) { removeBackgroundMono = value; }
            public void setRemoveBackgroundColor(BrRemoveBackgroundColor value) { removeBackgroundColor = value; }
        }
    }

    /// <summary>
    /// The answer to a question the device asked during a job (operationId from the status event).
    /// </summary>
    [XmlRoot("IoContinue")]
    public class BrIoContinue
    {
        public BrUserOption userChoice;
        /// <summary>
        /// operationId must carry the id from the status event that asked the question, so the
        /// answer is matched to that question.
        /// </summary>
        public int operationId;

        public void setUserChoice(BrUserOption value) { userChoice = value; }
        public void setOperationId(int value) { operationId = value; }
    }

    /// <summary>
    /// Holds the bounds and the values to skip between them. ExcludedValueList starts as an empty
    /// list rather than null.
    /// </summary>
    public class BrValueRange
    {
        public int Min;
        public int Max;
        public List<int> ExcludedValueList = new List<int>();
    }

    /// <summary>
    /// A list of supported values with the device's default.
    /// </summary>
    public class BrItemsCapability<T>
    {
        public List<T> Items = new List<T>();
        public T DefaultValue;
    }

    /// <summary>
    /// Each subclass fixes T so that XmlSerializer can map a named capability element to a concrete
    /// closed generic type.
    /// </summary>
    public class BrColorModeCapability : BrItemsCapability<BrColorMode> { }
    public class BrCopyQualityCapability : BrItemsCapability<BrCopyQuality> { }
    public class BrPaperTypeCapability : BrItemsCapability<BrPaperType> { }
    public class BrPaperSizeCapability : BrItemsCapability<BrPaperSize> { }
    public class BrDensityCapability : BrItemsCapability<BrSelection5> { }
    public class BrRemoveBackgroundMonoCapability : BrItemsCapability<BrRemoveBackgroundMono> { }
    public class BrRemoveBackgroundColorCapability : BrItemsCapability<BrRemoveBackgroundColor> { }
    public class BrLayoutCapability : BrItemsCapability<BrLayout> { }
    public class BrLayoutOrientationCapability : BrItemsCapability<BrLayoutOrientation> { }
    public class BrPaperSizeScaleCapability : BrItemsCapability<BrPaperSizeScale> { }
    public class BrFitToPageCapability : BrItemsCapability<bool> { }

    /// <summary>
    /// Copy counts are described by a BrValueRange instead of a list of items. Items is null until
    /// set or read.
    /// </summary>
    public class BrNumCopiesCapability
    {
        public int DefaultValue;
        public BrValueRange Items;
    }

    public class BrRatioCapability
    {
        public int DefaultValue;
        public BrValueRange Items;
    }

    public class BrEnlargeReduce
    {
        public BrEnlargeReduceType EnlargeReduceType;
        public int Ratio;
        public bool FitToPage;
        public BrPaperSizeScale PaperSizeScale;
    }

    /// <summary>
    /// Items holds one BrRatioCapability, BrFitToPageCapability and BrPaperSizeScaleCapability
    /// each, for the scaling modes the device has.
    /// </summary>
    public class BrEnlargeReduceCapability
    {
        public BrEnlargeReduce DefaultValue;
        /// <summary>
        /// The element name picks the type on reading: a "Ratio" child becomes a BrRatioCapability,
        /// "FitToPage" a BrFitToPageCapability, and "PaperSizeScale" a BrPaperSizeScaleCapability.
        /// On writing, the runtime type picks the name, so an item of any other type cannot be
        /// serialized.
        /// </summary>
        [XmlElement("Ratio", typeof(BrRatioCapability))]
        [XmlElement("FitToPage", typeof(BrFitToPageCapability))]
        [XmlElement("PaperSizeScale", typeof(BrPaperSizeScaleCapability))]
        public List<object> Items = new List<object>();
    }

    /// <summary>
    /// Here Ratio is a range instead of a single ratio, so one element can cover many ratios for a
    /// given EnlargeReduceType.
    /// </summary>
    public class BrEnlargeReduceValidationElement
    {
        public BrEnlargeReduceType EnlargeReduceType;
        public BrValueRange Ratio;
        public bool FitToPage;
        public BrPaperSizeScale PaperSizeScale;
    }

    /// <summary>
    /// A rule that says which values of two settings go together (IsValid) or not.
    /// </summary>
    public class BrValidation<T1, T2>
    {
        public bool IsValid;
        public List<T1> Items1 = new List<T1>();
        /// <summary>
        /// Items2 is a list or a range depending on the rule. For LayoutAndNumCopiesValidation it
        /// is a BrValueRange of copy counts paired with the layouts in Items1.
        /// </summary>
        public T2 Items2;
    }

    public class BrValidationGroup
    {
        /// <summary>
        /// Each rule is null when the device sends none.
        /// </summary>
        public BrValidation<BrLayout, List<BrEnlargeReduceValidationElement>> LayoutAndEnlargeReduceValidation;
        public BrValidation<BrLayout, List<BrLayoutOrientation>> LayoutAndLayoutOrientationValidation;
        public BrValidation<BrLayout, BrValueRange> LayoutAndNumCopiesValidation;
        public BrValidation<BrLayout, List<BrPaperSize>> LayoutAndPaperSizeValidation;
    }

    /// <summary>
    /// Each capability field is null when its element is absent, so readers must check for null
    /// before using it.
    /// </summary>
    [XmlRoot("CopyCapability")]
    public class BrCopyCapability
    {
        public BrColorModeCapability ColorModeCapability;
        public BrNumCopiesCapability NumCopiesCapability;
        public BrCopyQualityCapability CopyQualityCapability;
        public BrPaperTypeCapability PaperTypeCapability;
        public BrPaperSizeCapability PaperSizeCapability;
        public BrEnlargeReduceCapability EnlargeReduceCapability;
        public BrDensityCapability DensityCapability;
        public BrRemoveBackgroundMonoCapability RemoveBackgroundMonoCapability;
        public BrRemoveBackgroundColorCapability RemoveBackgroundColorCapability;
        public BrLayoutCapability LayoutCapability;
        public BrLayoutOrientationCapability LayoutOrientationCapability;
        public BrValidationGroup ValidationGroup;
    }
}
