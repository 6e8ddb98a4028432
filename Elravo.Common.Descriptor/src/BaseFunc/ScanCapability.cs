/*
 * Holds a scanner's capability description as a protocol-buffers message: which document sizes
 * each paper source accepts, supported resolutions and color types, duplex, page and
 * authentication flags, cross-restrictions between functions, resolutions and sizes, and default
 * ranges for tone and threshold settings. Each field pairs a public field-number constant with a
 * private backing store. Repeated fields live in PopsicleList instances and are read through a
 * list view, a count and an indexed getter. Singular fields pair a value with a has-flag that
 * records whether it was set. Descriptor and accessor metadata come from a separate static holder
 * class, and values are only read here.
 */
namespace Elravo.Common.Descriptor.BaseFunc
{
  using pb = global::Google.ProtocolBuffers;
  using pbc = global::Google.ProtocolBuffers.Collections;
  using pbd = global::Google.ProtocolBuffers.Descriptors;
  using scg = global::System.Collections.Generic;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ScanCapability : Google.ProtocolBuffers.GeneratedMessage<ScanCapability, ScanCapability.Builder> {
    /// <summary>
    /// The private constructor means outside code never creates instances with new; the base class
    /// is parameterized with ScanCapability.Builder, which is the route by which populated
    /// instances come into being.
    /// </summary>
    private ScanCapability() { }
    /// <summary>
    /// Shared empty instance returned by DefaultInstance; it is also what a message-typed getter of
    /// another message falls back to when that field holds no ScanCapability.
    /// </summary>
    private static readonly ScanCapability defaultInstance;
    /// <summary>
    /// Static and readonly, so any contents are fixed per type and shared by every instance rather
    /// than stored per message.
    /// </summary>
    private static readonly string[] _scanCapabilityFieldNames;
    private static readonly uint[] _scanCapabilityFieldTags;
    public static ScanCapability DefaultInstance {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Instance-level route to the same shared default, so generic code holding only some message
    /// can ask for its type's empty instance without knowing the concrete class.
    /// </summary>
    public override ScanCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    /// <summary>
    /// Returns the concrete object typed as ScanCapability, letting the generic base class act on
    /// this message without casts.
    /// </summary>
    protected override ScanCapability ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Reads the descriptor from the static holder class rather than storing it here, so every
    /// instance shares one descriptor and reflection over this type depends on that holder.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability__Descriptor; }
    }
    
    /// <summary>
    /// The accessor table also lives in the holder class; the generic base uses it to reach fields
    /// by descriptor, so the field set shown here and that table must describe the same fields and
    /// numbers.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ScanCapability, ScanCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Field numbers become wire tags as (number &lt;&lt; 3) | wire type; for a length-delimited
    /// entry of field 1 that gives (1 &lt;&lt; 3) | 2 = 10, which fits in one byte.
    /// </summary>
    public const int AvailableDocumentSizesUnknownFieldNumber = 1;
    /// <summary>
    /// PopsicleList is the protocol-buffers collection type that can be frozen, after which further
    /// changes are refused; this list starts empty, so an unset repeated field reads as zero
    /// entries, never null.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> availableDocumentSizesUnknown_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.DocumentSize> AvailableDocumentSizesUnknownList {
      // Lists.AsReadOnly wraps the backing list, so callers can read entries but cannot add or
      // remove them through the returned IList.
      get { return pbc::Lists.AsReadOnly(availableDocumentSizesUnknown_); }
    }
    public int AvailableDocumentSizesUnknownCount {
      get { return availableDocumentSizesUnknown_.Count; }
    }
    /// <summary>
    /// The index goes straight to the list indexer with no clamping, so callers should stay within
    /// 0 to Count - 1; there is no per-index has-flag for repeated fields.
    /// </summary>
    public global::Elravo.Common.Descriptor.Element.DocumentSize GetAvailableDocumentSizesUnknown(int index) {
      return availableDocumentSizesUnknown_[index];
    }
    
    /// <summary>
    /// One of four DocumentSize lists keyed by source (fields 1 to 4); each is independent, so the
    /// same size may appear in several lists and an empty list means no sizes were listed for that
    /// source.
    /// </summary>
    public const int AvailableDocumentSizesFBFieldNumber = 2;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> availableDocumentSizesFB_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.DocumentSize> AvailableDocumentSizesFBList {
      get { return pbc::Lists.AsReadOnly(availableDocumentSizesFB_); }
    }
    public int AvailableDocumentSizesFBCount {
      get { return availableDocumentSizesFB_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.DocumentSize GetAvailableDocumentSizesFB(int index) {
      return availableDocumentSizesFB_[index];
    }
    
    /// <summary>
    /// Numbered 3, while the duplex variant for the same source is field 18, so the order of field
    /// numbers does not follow the grouping of related lists.
    /// </summary>
    public const int AvailableDocumentSizesADFFieldNumber = 3;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> availableDocumentSizesADF_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.DocumentSize> AvailableDocumentSizesADFList {
      get { return pbc::Lists.AsReadOnly(availableDocumentSizesADF_); }
    }
    public int AvailableDocumentSizesADFCount {
      get { return availableDocumentSizesADF_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.DocumentSize GetAvailableDocumentSizesADF(int index) {
      return availableDocumentSizesADF_[index];
    }
    
    public const int AvailableDocumentSizesAutoFieldNumber = 4;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> availableDocumentSizesAuto_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.DocumentSize> AvailableDocumentSizesAutoList {
      get { return pbc::Lists.AsReadOnly(availableDocumentSizesAuto_); }
    }
    public int AvailableDocumentSizesAutoCount {
      get { return availableDocumentSizesAuto_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.DocumentSize GetAvailableDocumentSizesAuto(int index) {
      return availableDocumentSizesAuto_[index];
    }
    
    /// <summary>
    /// A singular message field: presence is kept in the has-flag beside it, because the getter
    /// below never returns null.
    /// </summary>
    public const int MaxCustomDocumentSizeFieldNumber = 5;
    private bool hasMaxCustomDocumentSize;
    private global::Elravo.Common.Descriptor.Element.RectSize maxCustomDocumentSize_;
    public bool HasMaxCustomDocumentSize {
      get { return hasMaxCustomDocumentSize; }
    }
    public global::Elravo.Common.Descriptor.Element.RectSize MaxCustomDocumentSize {
      // When no value was stored, the getter returns RectSize.DefaultInstance instead of null, so
      // callers must check HasMaxCustomDocumentSize to tell "unset" from "set to an empty size".
      get { return maxCustomDocumentSize_ ?? global::Elravo.Common.Descriptor.Element.RectSize.DefaultInstance; }
    }
    
    public const int OpticalResolutionFieldNumber = 6;
    private bool hasOpticalResolution;
    private global::Elravo.Common.Descriptor.Element.Resolution opticalResolution_;
    public bool HasOpticalResolution {
      get { return hasOpticalResolution; }
    }
    public global::Elravo.Common.Descriptor.Element.Resolution OpticalResolution {
      // Same fallback as MaxCustomDocumentSize: an unset optical resolution reads as
      // Resolution.DefaultInstance, and only HasOpticalResolution shows whether a value was
      // actually supplied.
      get { return opticalResolution_ ?? global::Elravo.Common.Descriptor.Element.Resolution.DefaultInstance; }
    }
    
    public const int ResolutionsFieldNumber = 7;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.Resolution> resolutions_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.Resolution>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.Resolution> ResolutionsList {
      // This getter returns the backing list itself, not an AsReadOnly wrapper as most list
      // getters in this class do, so callers see the same list instance that the message holds.
      get { return resolutions_; }
    }
    public int ResolutionsCount {
      get { return resolutions_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.Resolution GetResolutions(int index) {
      return resolutions_[index];
    }
    
    public const int ScanColorTypesFieldNumber = 8;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanColorType> scanColorTypes_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanColorType>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ScanColorType> ScanColorTypesList {
      get { return pbc::Lists.AsReadOnly(scanColorTypes_); }
    }
    public int ScanColorTypesCount {
      get { return scanColorTypes_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanColorType GetScanColorTypes(int index) {
      return scanColorTypes_[index];
    }
    
    public const int DuplexSupportFieldNumber = 9;
    /// <summary>
    /// A plain bool cannot tell "unset" from "false", so the has-flag carries presence:
    /// DuplexSupport reads false both when absent and when sent as false.
    /// </summary>
    private bool hasDuplexSupport;
    private bool duplexSupport_;
    public bool HasDuplexSupport {
      get { return hasDuplexSupport; }
    }
    /// <summary>
    /// Field 9 as a varint has tag (9 &lt;&lt; 3) | 0 = 72; callers needing to distinguish absence
    /// should consult HasDuplexSupport first.
    /// </summary>
    public bool DuplexSupport {
      get { return duplexSupport_; }
    }
    
    public const int ScanPagesSpecifySupportFieldNumber = 10;
    /// <summary>
    /// Same presence pattern as DuplexSupport: ScanPagesSpecifySupport is false by default, and
    /// only HasScanPagesSpecifySupport shows whether it was set.
    /// </summary>
    private bool hasScanPagesSpecifySupport;
    private bool scanPagesSpecifySupport_;
    public bool HasScanPagesSpecifySupport {
      get { return hasScanPagesSpecifySupport; }
    }
    public bool ScanPagesSpecifySupport {
      get { return scanPagesSpecifySupport_; }
    }
    
    public const int DataTransferModesFieldNumber = 11;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanDataTransferMode> dataTransferModes_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanDataTransferMode>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ScanDataTransferMode> DataTransferModesList {
      get { return pbc::Lists.AsReadOnly(dataTransferModes_); }
    }
    public int DataTransferModesCount {
      get { return dataTransferModes_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanDataTransferMode GetDataTransferModes(int index) {
      return dataTransferModes_[index];
    }
    
    public const int AvailableCheckDocumentPaperSourcesFieldNumber = 12;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanPaperSource> availableCheckDocumentPaperSources_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanPaperSource>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ScanPaperSource> AvailableCheckDocumentPaperSourcesList {
      get { return pbc::Lists.AsReadOnly(availableCheckDocumentPaperSources_); }
    }
    public int AvailableCheckDocumentPaperSourcesCount {
      get { return availableCheckDocumentPaperSources_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanPaperSource GetAvailableCheckDocumentPaperSources(int index) {
      return availableCheckDocumentPaperSources_[index];
    }
    
    public const int SaveFileTypesFieldNumber = 13;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FileType> saveFileTypes_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FileType>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.FileType> SaveFileTypesList {
      get { return pbc::Lists.AsReadOnly(saveFileTypes_); }
    }
    public int SaveFileTypesCount {
      get { return saveFileTypes_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.FileType GetSaveFileTypes(int index) {
      return saveFileTypes_[index];
    }
    
    public const int AdvancedFunctionsFieldNumber = 14;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction> advancedFunctions_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction> AdvancedFunctionsList {
      get { return pbc::Lists.AsReadOnly(advancedFunctions_); }
    }
    public int AdvancedFunctionsCount {
      get { return advancedFunctions_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction GetAdvancedFunctions(int index) {
      return advancedFunctions_[index];
    }
    
    public const int ImageQualityFunctionsFieldNumber = 15;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanImageQualityFunction> imageQualityFunctions_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanImageQualityFunction>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ScanImageQualityFunction> ImageQualityFunctionsList {
      get { return pbc::Lists.AsReadOnly(imageQualityFunctions_); }
    }
    public int ImageQualityFunctionsCount {
      get { return imageQualityFunctions_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanImageQualityFunction GetImageQualityFunctions(int index) {
      return imageQualityFunctions_[index];
    }
    
    /// <summary>
    /// First field here whose number exceeds 15, so its tag needs two varint bytes: (16 &lt;&lt; 3)
    /// | 2 = 130, which is above the one-byte limit of 127.
    /// </summary>
    public const int SerializableDataFieldNumber = 16;
    private bool hasSerializableData;
    /// <summary>
    /// Starts as the empty string, so the getter never yields null when unset; HasSerializableData
    /// is the only presence signal.
    /// </summary>
    private string serializableData_ = "";
    public bool HasSerializableData {
      get { return hasSerializableData; }
    }
    public string SerializableData {
      get { return serializableData_; }
    }
    
    /// <summary>
    /// Spelled "Avaliable" in this member and its accessors; the name is part of the public API, so
    /// renaming it would break callers.
    /// </summary>
    public const int AvaliableLanguagesForImageProcessingFieldNumber = 17;
    /// <summary>
    /// Holds plain strings; an empty list means no languages were listed, and entries are kept in
    /// the order they were stored.
    /// </summary>
    private pbc::PopsicleList<string> avaliableLanguagesForImageProcessing_ = new pbc::PopsicleList<string>();
    public scg::IList<string> AvaliableLanguagesForImageProcessingList {
      get { return pbc::Lists.AsReadOnly(avaliableLanguagesForImageProcessing_); }
    }
    public int AvaliableLanguagesForImageProcessingCount {
      get { return avaliableLanguagesForImageProcessing_.Count; }
    }
    public string GetAvaliableLanguagesForImageProcessing(int index) {
      return avaliableLanguagesForImageProcessing_[index];
    }
    
    public const int AvailableDocumentSizesADFDuplexFieldNumber = 18;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> availableDocumentSizesADFDuplex_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.DocumentSize> AvailableDocumentSizesADFDuplexList {
      get { return pbc::Lists.AsReadOnly(availableDocumentSizesADFDuplex_); }
    }
    public int AvailableDocumentSizesADFDuplexCount {
      get { return availableDocumentSizesADFDuplex_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.DocumentSize GetAvailableDocumentSizesADFDuplex(int index) {
      return availableDocumentSizesADFDuplex_[index];
    }
    
    /// <summary>
    /// One entry per push-scan kind reported; the list view is read-only, and an empty list means
    /// none were listed.
    /// </summary>
    public const int SupportPushScansFieldNumber = 19;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanSupportPushScan> supportPushScans_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanSupportPushScan>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ScanSupportPushScan> SupportPushScansList {
      get { return pbc::Lists.AsReadOnly(supportPushScans_); }
    }
    public int SupportPushScansCount {
      get { return supportPushScans_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanSupportPushScan GetSupportPushScans(int index) {
      return supportPushScans_[index];
    }
    
    public const int PowerSourcesFieldNumber = 20;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanPowerSource> powerSources_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanPowerSource>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ScanPowerSource> PowerSourcesList {
      get { return pbc::Lists.AsReadOnly(powerSources_); }
    }
    public int PowerSourcesCount {
      get { return powerSources_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanPowerSource GetPowerSources(int index) {
      return powerSources_[index];
    }
    
    /// <summary>
    /// The unavailable-resolution, unavailable-size and unavailable-function lists (fields 21, 22,
    /// 23 and 33) hold message entries and are returned without an AsReadOnly wrapper.
    /// </summary>
    public const int UnavailableResolutionsForEachFunctionFieldNumber = 21;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction> unavailableResolutionsForEachFunction_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction> UnavailableResolutionsForEachFunctionList {
      get { return unavailableResolutionsForEachFunction_; }
    }
    public int UnavailableResolutionsForEachFunctionCount {
      get { return unavailableResolutionsForEachFunction_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction GetUnavailableResolutionsForEachFunction(int index) {
      return unavailableResolutionsForEachFunction_[index];
    }
    
    public const int UnavailableResolutionsForEachDocumentSizeFieldNumber = 22;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize> unavailableResolutionsForEachDocumentSize_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize> UnavailableResolutionsForEachDocumentSizeList {
      get { return unavailableResolutionsForEachDocumentSize_; }
    }
    public int UnavailableResolutionsForEachDocumentSizeCount {
      get { return unavailableResolutionsForEachDocumentSize_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize GetUnavailableResolutionsForEachDocumentSize(int index) {
      return unavailableResolutionsForEachDocumentSize_[index];
    }
    
    public const int UnavailableDocumentSizesForEachFunctionFieldNumber = 23;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction> unavailableDocumentSizesForEachFunction_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction> UnavailableDocumentSizesForEachFunctionList {
      get { return unavailableDocumentSizesForEachFunction_; }
    }
    public int UnavailableDocumentSizesForEachFunctionCount {
      get { return unavailableDocumentSizesForEachFunction_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction GetUnavailableDocumentSizesForEachFunction(int index) {
      return unavailableDocumentSizesForEachFunction_[index];
    }
    
    /// <summary>
    /// Sizes listed here sit beside the duplex sizes in field 18; the two lists are stored
    /// separately and nothing in this class keeps them consistent with each other.
    /// </summary>
    public const int DocumentSizesNotSupportedDuplexFieldNumber = 24;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> documentSizesNotSupportedDuplex_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.DocumentSize> DocumentSizesNotSupportedDuplexList {
      get { return pbc::Lists.AsReadOnly(documentSizesNotSupportedDuplex_); }
    }
    public int DocumentSizesNotSupportedDuplexCount {
      get { return documentSizesNotSupportedDuplex_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.DocumentSize GetDocumentSizesNotSupportedDuplex(int index) {
      return documentSizesNotSupportedDuplex_[index];
    }
    
    public const int PaperSettingPositionFieldNumber = 25;
    private bool hasPaperSettingPosition;
    private global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition paperSettingPosition_;
    public bool HasPaperSettingPosition {
      get { return hasPaperSettingPosition; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition PaperSettingPosition {
      // An unset position reads as ScanPaperSettingPosition.DefaultInstance, so callers must test
      // HasPaperSettingPosition before treating the value as reported.
      get { return paperSettingPosition_ ?? global::Elravo.Common.Descriptor.Element.ScanPaperSettingPosition.DefaultInstance; }
    }
    
    /// <summary>
    /// Both the color and true-gray tone lists (fields 26 and 30) hold the nested ColorToneDefault
    /// type, so the same element type carries two separate sets of defaults.
    /// </summary>
    public const int ColorToneDefaultFieldNumber = 26;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault> colorToneDefault_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault>();
    public scg::IList<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault> ColorToneDefaultList {
      get { return colorToneDefault_; }
    }
    public int ColorToneDefaultCount {
      get { return colorToneDefault_.Count; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault GetColorToneDefault(int index) {
      return colorToneDefault_[index];
    }
    
    public const int MonoThresholdDefaultFieldNumber = 27;
    private bool hasMonoThresholdDefault;
    /// <summary>
    /// MonoThresholdDefault, the two error-diffusion fields and MoireFilterDefault all use the
    /// nested ParameterRange type, each with its own has-flag and DefaultInstance fallback.
    /// </summary>
    private global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange monoThresholdDefault_;
    public bool HasMonoThresholdDefault {
      get { return hasMonoThresholdDefault; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange MonoThresholdDefault {
      get { return monoThresholdDefault_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance; }
    }
    
    public const int ErrorDiffusionBrightnessDefaultFieldNumber = 28;
    private bool hasErrorDiffusionBrightnessDefault;
    private global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange errorDiffusionBrightnessDefault_;
    public bool HasErrorDiffusionBrightnessDefault {
      get { return hasErrorDiffusionBrightnessDefault; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange ErrorDiffusionBrightnessDefault {
      get { return errorDiffusionBrightnessDefault_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance; }
    }
    
    public const int ErrorDiffusionContrastDefaultFieldNumber = 29;
    private bool hasErrorDiffusionContrastDefault;
    private global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange errorDiffusionContrastDefault_;
    public bool HasErrorDiffusionContrastDefault {
      get { return hasErrorDiffusionContrastDefault; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange ErrorDiffusionContrastDefault {
      get { return errorDiffusionContrastDefault_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance; }
    }
    
    public const int TruegrayToneDefaultFieldNumber = 30;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault> truegrayToneDefault_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault>();
    public scg::IList<global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault> TruegrayToneDefaultList {
      get { return truegrayToneDefault_; }
    }
    public int TruegrayToneDefaultCount {
      get { return truegrayToneDefault_.Count; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault GetTruegrayToneDefault(int index) {
      return truegrayToneDefault_[index];
    }
    
    public const int EdgeCutDefaultFieldNumber = 31;
    private bool hasEdgeCutDefault;
    private global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.EdgeCutDefault edgeCutDefault_;
    public bool HasEdgeCutDefault {
      get { return hasEdgeCutDefault; }
    }
    /// <summary>
    /// The getter substitutes EdgeCutDefault.DefaultInstance when the field holds nothing, so its
    /// result is never null.
    /// </summary>
    public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.EdgeCutDefault EdgeCutDefault {
      get { return edgeCutDefault_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.EdgeCutDefault.DefaultInstance; }
    }
    
    public const int MoireFilterDefaultFieldNumber = 32;
    private bool hasMoireFilterDefault;
    private global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange moireFilterDefault_;
    public bool HasMoireFilterDefault {
      get { return hasMoireFilterDefault; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange MoireFilterDefault {
      get { return moireFilterDefault_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance; }
    }
    
    public const int UnavailableFunctionsForEachFunctionFieldNumber = 33;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction> unavailableFunctionsForEachFunction_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction> UnavailableFunctionsForEachFunctionList {
      get { return unavailableFunctionsForEachFunction_; }
    }
    public int UnavailableFunctionsForEachFunctionCount {
      get { return unavailableFunctionsForEachFunction_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanUnavailableFunctionsForAdvancedFunction GetUnavailableFunctionsForEachFunction(int index) {
      return unavailableFunctionsForEachFunction_[index];
    }
    
    public const int LowSpeedModeParameterFieldNumber = 34;
    private bool hasLowSpeedModeParameter;
    private global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter lowSpeedModeParameter_;
    public bool HasLowSpeedModeParameter {
      get { return hasLowSpeedModeParameter; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter LowSpeedModeParameter {
      // Falls back to LowSpeedModeParameter.DefaultInstance when unset; HasLowSpeedModeParameter
      // tells absence apart from an explicit empty value.
      get { return lowSpeedModeParameter_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.LowSpeedModeParameter.DefaultInstance; }
    }
    
    public const int CommandVersionFieldNumber = 35;
    private bool hasCommandVersion;
    /// <summary>
    /// The backing value starts as ScanCommandVersion.Unknown, so an absent field reads as Unknown
    /// rather than the enum's zero member; HasCommandVersion still reports whether it was actually
    /// set.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.ScanCommandVersion commandVersion_ = global::Elravo.Common.Descriptor.Element.ScanCommandVersion.Unknown;
    public bool HasCommandVersion {
      get { return hasCommandVersion; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanCommandVersion CommandVersion {
      get { return commandVersion_; }
    }
    
    /// <summary>
    /// Same element type as AdvancedFunctions in field 14; this list names functions, separately
    /// from sizes in field 24, that are excluded when scanning duplex.
    /// </summary>
    public const int FunctionsNotSupportedDuplexFieldNumber = 36;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction> functionsNotSupportedDuplex_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction> FunctionsNotSupportedDuplexList {
      get { return pbc::Lists.AsReadOnly(functionsNotSupportedDuplex_); }
    }
    public int FunctionsNotSupportedDuplexCount {
      get { return functionsNotSupportedDuplex_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction GetFunctionsNotSupportedDuplex(int index) {
      return functionsNotSupportedDuplex_[index];
    }
    
    public const int UserAuthenticationSupportFieldNumber = 37;
    private bool hasUserAuthenticationSupport;
    /// <summary>
    /// Field 37 as a varint has tag (37 &lt;&lt; 3) | 0 = 296, so its tag takes two bytes.
    /// </summary>
    private bool userAuthenticationSupport_;
    public bool HasUserAuthenticationSupport {
      get { return hasUserAuthenticationSupport; }
    }
    public bool UserAuthenticationSupport {
      get { return userAuthenticationSupport_; }
    }
    
    public const int IsFixedUserNameFieldNumber = 38;
    /// <summary>
    /// IsFixedUserName and FixedUserName are separate fields with separate has-flags; setting one
    /// does not set or clear the other.
    /// </summary>
    private bool hasIsFixedUserName;
    private bool isFixedUserName_;
    public bool HasIsFixedUserName {
      get { return hasIsFixedUserName; }
    }
    public bool IsFixedUserName {
      get { return isFixedUserName_; }
    }
    
    public const int FixedUserNameFieldNumber = 39;
    private bool hasFixedUserName;
    /// <summary>
    /// Starts as the empty string, so FixedUserName is never null; an unset value and a value
    /// stored as "" read alike apart from HasFixedUserName.
    /// </summary>
    private string fixedUserName_ = "";
    public bool HasFixedUserName {
      get { return hasFixedUserName; }
    }
    public string FixedUserName {
      get { return fixedUserName_; }
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed, since a real encoded size is zero or more; it is per
    /// instance and starts unset for every message.
    /// </summary>
    private int memoizedSerializedSize = -1;
  }
}
