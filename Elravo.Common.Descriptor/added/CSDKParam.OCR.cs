// The OCR engine tuning values that ImageConverter's OCR path (046 ImageConverter.OCR.cs) reads from CSDKParam. No caller
// and no settings file sets them, so each reads as its protobuf default (0, false, empty), as an unset optional field would.
namespace Elravo.Common.Descriptor.Converter {
  public sealed partial class CSDKParam {
    /// <summary>
    /// Every member is a get-only property with a constant body and no backing field, so the value
    /// never changes at run time and cannot be assigned through this class.
    /// </summary>
    public int BrightnessThresholdMax { get { return 0; } }
    public int BrightnessThresholdMin { get { return 0; } }
    public int CharRecognition { get { return 0; } }
    public int CodeCharacterPercentThreshold { get { return 0; } }
    public int CodeCharacterThreshold { get { return 0; } }
    public int ColorMode { get { return 0; } }
    public int ColumnCount { get { return 0; } }
    public int ColumnType { get { return 0; } }
    public int CompoundedWordsHandling { get { return 0; } }
    public int DropoutThreshold { get { return 0; } }
    public int DropoutType { get { return 0; } }
    public int DropoutWidth { get { return 0; } }
    public int FontProcessingMode { get { return 0; } }
    public int HighContrast { get { return 0; } }
    public int HorizontalDistortion { get { return 0; } }
    public int Hyphenation { get { return 0; } }
    public int ImagesResolutionX { get { return 0; } }
    public int ImagesResolutionY { get { return 0; } }
    public int LineWidthThreshold { get { return 0; } }
    public int LinesNumberThreshold { get { return 0; } }
    public int MinCharHight { get { return 0; } }
    public int MinConfidence { get { return 0; } }
    public int PageReconstruction { get { return 0; } }
    public int PictureCondensationCoveredArea { get { return 0; } }
    public int PictureCondensationCoveredAreaP { get { return 0; } }
    public int PicturesCondensation { get { return 0; } }
    public int RecognitionMode { get { return 0; } }
    public int RotationType { get { return 0; } }
    public int SkewDegree { get { return 0; } }
    public int SkewType { get { return 0; } }
    public int SymbolConfidenceThreshold { get { return 0; } }
    public int TiffResolutionX { get { return 0; } }
    public int TiffResolutionY { get { return 0; } }
    public int VerticalDistortion { get { return 0; } }
    public int WideContrast { get { return 0; } }
    public int ZoningType { get { return 0; } }
    /// <summary>
    /// Resolution and the four PictureSize values are doubles fixed at 0.
    /// </summary>
    public double Resolution { get { return 0; } }
    public double PictureSizeB { get { return 0; } }
    public double PictureSizeL { get { return 0; } }
    public double PictureSizeR { get { return 0; } }
    public double PictureSizeT { get { return 0; } }
    /// <summary>
    /// All the boolean switches read false, so any feature that a caller turns on only when one of
    /// them is true stays off.
    /// </summary>
    public bool IsBubbleRecognition { get { return false; } }
    public bool IsFaxTryReconstructHalftone { get { return false; } }
    /// <summary>
    /// IsResolutionSpecified is false, so code that checks it before using Resolution will not use
    /// the 0 above.
    /// </summary>
    public bool IsResolutionSpecified { get { return false; } }
    public bool QualityEnhance { get { return false; } }
    public bool TilingMode { get { return false; } }
    /// <summary>
    /// Each HasPictureSize flag is false, so the matching PictureSize value is treated as absent by
    /// code that tests the flag first.
    /// </summary>
    public bool HasPictureSizeB { get { return false; } }
    public bool HasPictureSizeL { get { return false; } }
    public bool HasPictureSizeR { get { return false; } }
    public bool HasPictureSizeT { get { return false; } }
    /// <summary>
    /// The five string properties always return the empty string and never null.
    /// </summary>
    public string Language { get { return ""; } }
    public string Ellipsis { get { return ""; } }
    public string QuoteForward { get { return ""; } }
    public string Quote { get { return ""; } }
    public string Apostroph { get { return ""; } }
  }
}
