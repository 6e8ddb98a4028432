/*
 * Holds the field accessors of the ScanCapability protocol buffer builder, each of which edits the
 * message held in result and returns the builder so calls can be chained. Every method that writes
 * calls PrepareBuilder before it touches result, while counts, indexed reads and presence flags
 * read result directly. Singular fields pair a value with a has flag: Set writes both, Clear
 * resets both, and the Merge methods fold a new nested message into the stored one field by field.
 * Repeated fields are handed out as live lists and edited by index, by append, by appending a
 * sequence, or by clearing. Message and string inputs are checked for null before PrepareBuilder
 * runs, so a rejected call leaves the builder unchanged.
 */
namespace Elravo.Common.Descriptor.BaseFunc {
  using pb = global::Google.ProtocolBuffers;
  using pbc = global::Google.ProtocolBuffers.Collections;
  using scg = global::System.Collections.Generic;

  public sealed partial class ScanCapability : pb::GeneratedMessage<ScanCapability, ScanCapability.Builder> {

    public sealed partial class Builder : pb::GeneratedBuilder<ScanCapability, Builder> {
      /// <summary>
      /// Empties the automatic document size list in place. The field has no presence flag, so an
      /// empty list is its only cleared state.
      /// </summary>
      public Builder ClearAvailableDocumentSizesAuto() {
        PrepareBuilder();
        result.availableDocumentSizesAuto_.Clear();
        return this;
      }
      /// <summary>
      /// Reads the flag straight from result. Either Set overload or the Merge method turns it
      /// true, and only ClearMaxCustomDocumentSize turns it false, whatever the size values inside.
      /// </summary>
      public bool HasMaxCustomDocumentSize {
        get { return result.hasMaxCustomDocumentSize; }
      }
      /// <summary>
      /// The setter goes through SetMaxCustomDocumentSize, so assigning null throws exactly as the
      /// method does.
      /// </summary>
      public Elravo.Common.Descriptor.Element.RectSize MaxCustomDocumentSize {
        get { return result.MaxCustomDocumentSize; }
        set { SetMaxCustomDocumentSize(value); }
      }
      /// <summary>
      /// Replaces any stored size outright, unlike MergeMaxCustomDocumentSize, and raises the
      /// presence flag along with the value.
      /// </summary>
      public Builder SetMaxCustomDocumentSize(Elravo.Common.Descriptor.Element.RectSize value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMaxCustomDocumentSize = true;
        result.maxCustomDocumentSize_ = value;
        return this;
      }
      /// <summary>
      /// Stores the result of Build, which in protocol buffers rejects a nested message that lacks
      /// required fields. The built message is what gets kept, so later edits to builderForValue do
      /// not reach this field.
      /// </summary>
      public Builder SetMaxCustomDocumentSize(Elravo.Common.Descriptor.Element.RectSize.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMaxCustomDocumentSize = true;
        result.maxCustomDocumentSize_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Folds value into the stored size instead of replacing it. Example: if the stored size has
      /// both dimensions set and value sets only one of them, the outcome keeps the stored one for
      /// the other dimension and takes value's for the one it sets. When no size is stored, or the
      /// stored object is the shared DefaultInstance (compared by reference), value is stored as it
      /// is.
      /// </summary>
      public Builder MergeMaxCustomDocumentSize(Elravo.Common.Descriptor.Element.RectSize value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMaxCustomDocumentSize &&
            result.maxCustomDocumentSize_ != global::Elravo.Common.Descriptor.Element.RectSize.DefaultInstance) {
            // BuildPartial skips the required-field check, so an incomplete combined size is
            // accepted here without an exception.
            result.maxCustomDocumentSize_ = global::Elravo.Common.Descriptor.Element.RectSize.CreateBuilder(result.maxCustomDocumentSize_).MergeFrom(value).BuildPartial();
        } else {
          result.maxCustomDocumentSize_ = value;
        }
        // Set after both branches, so a merge always leaves the field marked present.
        result.hasMaxCustomDocumentSize = true;
        return this;
      }
      /// <summary>
      /// Drops the flag and the reference together so that HasMaxCustomDocumentSize and the stored
      /// value cannot disagree.
      /// </summary>
      public Builder ClearMaxCustomDocumentSize() {
        PrepareBuilder();
        result.hasMaxCustomDocumentSize = false;
        result.maxCustomDocumentSize_ = null;
        return this;
      }
      /// <summary>
      /// Follows the same presence rule as HasMaxCustomDocumentSize, applied to the optical
      /// resolution.
      /// </summary>
      public bool HasOpticalResolution {
        get { return result.hasOpticalResolution; }
      }
      public Elravo.Common.Descriptor.Element.Resolution OpticalResolution {
        get { return result.OpticalResolution; }
        set { SetOpticalResolution(value); }
      }
      /// <summary>
      /// Overwrites the optical resolution. Use MergeOpticalResolution to combine with one that is
      /// already stored.
      /// </summary>
      public Builder SetOpticalResolution(Elravo.Common.Descriptor.Element.Resolution value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOpticalResolution = true;
        result.opticalResolution_ = value;
        return this;
      }
      /// <summary>
      /// The nested builder is built at call time, so changes made to it afterwards are not seen
      /// here.
      /// </summary>
      public Builder SetOpticalResolution(Elravo.Common.Descriptor.Element.Resolution.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasOpticalResolution = true;
        result.opticalResolution_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Takes the same decision as MergeMaxCustomDocumentSize: it merges into the stored
      /// resolution when one is present and is not the DefaultInstance object, and otherwise stores
      /// value directly.
      /// </summary>
      public Builder MergeOpticalResolution(Elravo.Common.Descriptor.Element.Resolution value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasOpticalResolution &&
            result.opticalResolution_ != global::Elravo.Common.Descriptor.Element.Resolution.DefaultInstance) {
            result.opticalResolution_ = global::Elravo.Common.Descriptor.Element.Resolution.CreateBuilder(result.opticalResolution_).MergeFrom(value).BuildPartial();
        } else {
          result.opticalResolution_ = value;
        }
        result.hasOpticalResolution = true;
        return this;
      }
      /// <summary>
      /// Clearing resets both the presence flag and the reference, which returns the field to the
      /// unset state that HasOpticalResolution reports as false.
      /// </summary>
      public Builder ClearOpticalResolution() {
        PrepareBuilder();
        result.hasOpticalResolution = false;
        result.opticalResolution_ = null;
        return this;
      }
      /// <summary>
      /// Returns the live repeated field taken from PrepareBuilder's return value rather than a
      /// copy, so edits through this list and through the methods below land on the same message.
      /// </summary>
      public pbc::IPopsicleList<Elravo.Common.Descriptor.Element.Resolution> ResolutionsList {
        get { return PrepareBuilder().resolutions_; }
      }
      /// <summary>
      /// Count and Get read result without calling PrepareBuilder because they change nothing.
      /// </summary>
      public int ResolutionsCount {
        get { return result.ResolutionsCount; }
      }
      /// <summary>
      /// index must lie between 0 and ResolutionsCount minus 1.
      /// </summary>
      public Elravo.Common.Descriptor.Element.Resolution GetResolutions(int index) {
        return result.GetResolutions(index);
      }
      /// <summary>
      /// Overwrites an element that already exists and never appends, so index has to be in range
      /// already. AddResolutions is the way to grow the list.
      /// </summary>
      public Builder SetResolutions(int index, Elravo.Common.Descriptor.Element.Resolution value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.resolutions_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the nested builder first and then writes the built message at index.
      /// </summary>
      public Builder SetResolutions(int index, Elravo.Common.Descriptor.Element.Resolution.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.resolutions_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends at the end, so entries already in the list keep their positions and order.
      /// </summary>
      public Builder AddResolutions(Elravo.Common.Descriptor.Element.Resolution value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.resolutions_.Add(value);
        return this;
      }
      public Builder AddResolutions(Elravo.Common.Descriptor.Element.Resolution.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.resolutions_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the items of values in the order they are enumerated, through the list's overload
      /// for sequences.
      /// </summary>
      public Builder AddRangeResolutions(scg::IEnumerable<Elravo.Common.Descriptor.Element.Resolution> values) {
        PrepareBuilder();
        result.resolutions_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list in place. Earlier Get calls with an index become invalid afterwards.
      /// </summary>
      public Builder ClearResolutions() {
        PrepareBuilder();
        result.resolutions_.Clear();
        return this;
      }
      /// <summary>
      /// The methods for this list and for the lists that follow without builder overloads take
      /// their values with no null check, unlike the Resolution methods.
      /// </summary>
      public pbc::IPopsicleList<Elravo.Common.Descriptor.Element.ScanColorType> ScanColorTypesList {
        get { return PrepareBuilder().scanColorTypes_; }
      }
      public int ScanColorTypesCount {
        get { return result.ScanColorTypesCount; }
      }
      public Elravo.Common.Descriptor.Element.ScanColorType GetScanColorTypes(int index) {
        return result.GetScanColorTypes(index);
      }
      /// <summary>
      /// Replaces the color type at an existing index and does not change the count.
      /// </summary>
      public Builder SetScanColorTypes(int index, Elravo.Common.Descriptor.Element.ScanColorType value) {
        PrepareBuilder();
        result.scanColorTypes_[index] = value;
        return this;
      }
      public Builder AddScanColorTypes(Elravo.Common.Descriptor.Element.ScanColorType value) {
        PrepareBuilder();
        result.scanColorTypes_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the whole sequence after any color types already present.
      /// </summary>
      public Builder AddRangeScanColorTypes(scg::IEnumerable<Elravo.Common.Descriptor.Element.ScanColorType> values) {
        PrepareBuilder();
        result.scanColorTypes_.Add(values);
        return this;
      }
      public Builder ClearScanColorTypes() {
        PrepareBuilder();
        result.scanColorTypes_.Clear();
        return this;
      }
      /// <summary>
      /// The flag is the only way to tell an explicit false apart from an unset value, because
      /// ClearDuplexSupport also leaves the value false.
      /// </summary>
      public bool HasDuplexSupport {
        get { return result.hasDuplexSupport; }
      }
      public bool DuplexSupport {
        get { return result.DuplexSupport; }
        set { SetDuplexSupport(value); }
      }
      /// <summary>
      /// Setting false still marks the field present, which HasDuplexSupport then reports as true.
      /// </summary>
      public Builder SetDuplexSupport(bool value) {
        PrepareBuilder();
        result.hasDuplexSupport = true;
        result.duplexSupport_ = value;
        return this;
      }
      /// <summary>
      /// Resets the flag and also sets the stored value back to false, so the flag and the value
      /// return to their unset pair.
      /// </summary>
      public Builder ClearDuplexSupport() {
        PrepareBuilder();
        result.hasDuplexSupport = false;
        result.duplexSupport_ = false;
        return this;
      }
      /// <summary>
      /// Same presence rule as HasDuplexSupport: a false value alone does not show whether the
      /// field was set.
      /// </summary>
      public bool HasScanPagesSpecifySupport {
        get { return result.hasScanPagesSpecifySupport; }
      }
      public bool ScanPagesSpecifySupport {
        get { return result.ScanPagesSpecifySupport; }
        set { SetScanPagesSpecifySupport(value); }
      }
      /// <summary>
      /// Raises the flag for either value, so an explicit false survives as a set field.
      /// </summary>
      public Builder SetScanPagesSpecifySupport(bool value) {
        PrepareBuilder();
        result.hasScanPagesSpecifySupport = true;
        result.scanPagesSpecifySupport_ = value;
        return this;
      }
      /// <summary>
      /// Puts the flag and the value back to false together.
      /// </summary>
      public Builder ClearScanPagesSpecifySupport() {
        PrepareBuilder();
        result.hasScanPagesSpecifySupport = false;
        result.scanPagesSpecifySupport_ = false;
        return this;
      }
      /// <summary>
      /// Live list of transfer modes, obtained through PrepareBuilder so that edits made through it
      /// hit the message being built.
      /// </summary>
      public pbc::IPopsicleList<Elravo.Common.Descriptor.Element.ScanDataTransferMode> DataTransferModesList {
        get { return PrepareBuilder().dataTransferModes_; }
      }
      public int DataTransferModesCount {
        get { return result.DataTransferModesCount; }
      }
      public Elravo.Common.Descriptor.Element.ScanDataTransferMode GetDataTransferModes(int index) {
        return result.GetDataTransferModes(index);
      }
      /// <summary>
      /// index must already exist in the list; this call never appends.
      /// </summary>
      public Builder SetDataTransferModes(int index, Elravo.Common.Descriptor.Element.ScanDataTransferMode value) {
        PrepareBuilder();
        result.dataTransferModes_[index] = value;
        return this;
      }
      public Builder AddDataTransferModes(Elravo.Common.Descriptor.Element.ScanDataTransferMode value) {
        PrepareBuilder();
        result.dataTransferModes_.Add(value);
        return this;
      }
      /// <summary>
      /// Keeps the existing transfer modes and adds the new ones after them.
      /// </summary>
      public Builder AddRangeDataTransferModes(scg::IEnumerable<Elravo.Common.Descriptor.Element.ScanDataTransferMode> values) {
        PrepareBuilder();
        result.dataTransferModes_.Add(values);
        return this;
      }
      public Builder ClearDataTransferModes() {
        PrepareBuilder();
        result.dataTransferModes_.Clear();
        return this;
      }
      /// <summary>
      /// Live list of paper sources, handled with the same by-index, append and clear rules as the
      /// lists above.
      /// </summary>
      public pbc::IPopsicleList<Elravo.Common.Descriptor.Element.ScanPaperSource> AvailableCheckDocumentPaperSourcesList {
        get { return PrepareBuilder().availableCheckDocumentPaperSources_; }
      }
      public int AvailableCheckDocumentPaperSourcesCount {
        get { return result.AvailableCheckDocumentPaperSourcesCount; }
      }
      public Elravo.Common.Descriptor.Element.ScanPaperSource GetAvailableCheckDocumentPaperSources(int index) {
        return result.GetAvailableCheckDocumentPaperSources(index);
      }
      /// <summary>
      /// Replaces the paper source at index; the count stays the same.
      /// </summary>
      public Builder SetAvailableCheckDocumentPaperSources(int index, Elravo.Common.Descriptor.Element.ScanPaperSource value) {
        PrepareBuilder();
        result.availableCheckDocumentPaperSources_[index] = value;
        return this;
      }
      public Builder AddAvailableCheckDocumentPaperSources(Elravo.Common.Descriptor.Element.ScanPaperSource value) {
        PrepareBuilder();
        result.availableCheckDocumentPaperSources_.Add(value);
        return this;
      }
      public Builder AddRangeAvailableCheckDocumentPaperSources(scg::IEnumerable<Elravo.Common.Descriptor.Element.ScanPaperSource> values) {
        PrepareBuilder();
        result.availableCheckDocumentPaperSources_.Add(values);
        return this;
      }
      /// <summary>
      /// Only this list is emptied; the other repeated fields are left as they are.
      /// </summary>
      public Builder ClearAvailableCheckDocumentPaperSources() {
        PrepareBuilder();
        result.availableCheckDocumentPaperSources_.Clear();
        return this;
      }
      /// <summary>
      /// Live list of save file types.
      /// </summary>
      public pbc::IPopsicleList<Elravo.Common.Descriptor.Element.FileType> SaveFileTypesList {
        get { return PrepareBuilder().saveFileTypes_; }
      }
      public int SaveFileTypesCount {
        get { return result.SaveFileTypesCount; }
      }
      public Elravo.Common.Descriptor.Element.FileType GetSaveFileTypes(int index) {
        return result.GetSaveFileTypes(index);
      }
      /// <summary>
      /// Overwrites in place; use AddSaveFileTypes to append instead.
      /// </summary>
      public Builder SetSaveFileTypes(int index, Elravo.Common.Descriptor.Element.FileType value) {
        PrepareBuilder();
        result.saveFileTypes_[index] = value;
        return this;
      }
      public Builder AddSaveFileTypes(Elravo.Common.Descriptor.Element.FileType value) {
        PrepareBuilder();
        result.saveFileTypes_.Add(value);
        return this;
      }
      public Builder AddRangeSaveFileTypes(scg::IEnumerable<Elravo.Common.Descriptor.Element.FileType> values) {
        PrepareBuilder();
        result.saveFileTypes_.Add(values);
        return this;
      }
      public Builder ClearSaveFileTypes() {
        PrepareBuilder();
        result.saveFileTypes_.Clear();
        return this;
      }
      /// <summary>
      /// Live list of advanced functions, the same kind of list as the one edited by the
      /// Unavailable...ForEachFunction methods further down.
      /// </summary>
      public pbc::IPopsicleList<Elravo.Common.Descriptor.Element.ScanAdvancedFunction> AdvancedFunctionsList {
        get { return PrepareBuilder().advancedFunctions_; }
      }
      public int AdvancedFunctionsCount {
        get { return result.AdvancedFunctionsCount; }
      }
      public Elravo.Common.Descriptor.Element.ScanAdvancedFunction GetAdvancedFunctions(int index) {
        return result.GetAdvancedFunctions(index);
      }
      /// <summary>
      /// Overwrites at an existing index only.
      /// </summary>
      public Builder SetAdvancedFunctions(int index, Elravo.Common.Descriptor.Element.ScanAdvancedFunction value) {
        PrepareBuilder();
        result.advancedFunctions_[index] = value;
        return this;
      }
      public Builder AddAdvancedFunctions(Elravo.Common.Descriptor.Element.ScanAdvancedFunction value) {
        PrepareBuilder();
        result.advancedFunctions_.Add(value);
        return this;
      }
      public Builder AddRangeAdvancedFunctions(scg::IEnumerable<Elravo.Common.Descriptor.Element.ScanAdvancedFunction> values) {
        PrepareBuilder();
        result.advancedFunctions_.Add(values);
        return this;
      }
      public Builder ClearAdvancedFunctions() {
        PrepareBuilder();
        result.advancedFunctions_.Clear();
        return this;
      }
      /// <summary>
      /// Live list of image quality functions.
      /// </summary>
      public pbc::IPopsicleList<Elravo.Common.Descriptor.Element.ScanImageQualityFunction> ImageQualityFunctionsList {
        get { return PrepareBuilder().imageQualityFunctions_; }
      }
      public int ImageQualityFunctionsCount {
        get { return result.ImageQualityFunctionsCount; }
      }
      public Elravo.Common.Descriptor.Element.ScanImageQualityFunction GetImageQualityFunctions(int index) {
        return result.GetImageQualityFunctions(index);
      }
      /// <summary>
      /// Replaces the entry at index without shifting the others.
      /// </summary>
      public Builder SetImageQualityFunctions(int index, Elravo.Common.Descriptor.Element.ScanImageQualityFunction value) {
        PrepareBuilder();
        result.imageQualityFunctions_[index] = value;
        return this;
      }
      public Builder AddImageQualityFunctions(Elravo.Common.Descriptor.Element.ScanImageQualityFunction value) {
        PrepareBuilder();
        result.imageQualityFunctions_.Add(value);
        return this;
      }
      public Builder AddRangeImageQualityFunctions(scg::IEnumerable<Elravo.Common.Descriptor.Element.ScanImageQualityFunction> values) {
        PrepareBuilder();
        result.imageQualityFunctions_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the image quality function list and nothing else.
      /// </summary>
      public Builder ClearImageQualityFunctions() {
        PrepareBuilder();
        result.imageQualityFunctions_.Clear();
        return this;
      }
      /// <summary>
      /// Tells a string that was set, even an empty one, apart from one never set or since cleared.
      /// </summary>
      public bool HasSerializableData {
        get { return result.hasSerializableData; }
      }
      public string SerializableData {
        get { return result.SerializableData; }
        set { SetSerializableData(value); }
      }
      /// <summary>
      /// Null is rejected, so the stored string is never null after this call, while an empty
      /// string is accepted and still raises the flag.
      /// </summary>
      public Builder SetSerializableData(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSerializableData = true;
        result.serializableData_ = value;
        return this;
      }
      /// <summary>
      /// The flag is cleared together with the stored text.
      /// </summary>
      public Builder ClearSerializableData() {
        PrepareBuilder();
        result.hasSerializableData = false;
        result.serializableData_ = "";
        return this;
      }
      /// <summary>
      /// Live list of language strings for image processing. Its Set and Add methods reject null
      /// items.
      /// </summary>
      public pbc::IPopsicleList<string> AvaliableLanguagesForImageProcessingList {
        get { return PrepareBuilder().avaliableLanguagesForImageProcessing_; }
      }
      public int AvaliableLanguagesForImageProcessingCount {
        get { return result.AvaliableLanguagesForImageProcessingCount; }
      }
      public string GetAvaliableLanguagesForImageProcessing(int index) {
        return result.GetAvaliableLanguagesForImageProcessing(index);
      }
      /// <summary>
      /// Checks for null before PrepareBuilder and then overwrites an existing entry; index must
      /// already be in range.
      /// </summary>
      public Builder SetAvaliableLanguagesForImageProcessing(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.avaliableLanguagesForImageProcessing_[index] = value;
        return this;
      }
      /// <summary>
      /// Appends a single string after the entries already present.
      /// </summary>
      public Builder AddAvaliableLanguagesForImageProcessing(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.avaliableLanguagesForImageProcessing_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends every string of values in the order they are enumerated.
      /// </summary>
      public Builder AddRangeAvaliableLanguagesForImageProcessing(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.avaliableLanguagesForImageProcessing_.Add(values);
        return this;
      }
      public Builder ClearAvaliableLanguagesForImageProcessing() {
        PrepareBuilder();
        result.avaliableLanguagesForImageProcessing_.Clear();
        return this;
      }
      /// <summary>
      /// Live list of document sizes for duplex ADF scanning, kept apart from the automatic size
      /// list that ClearAvailableDocumentSizesAuto empties.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> AvailableDocumentSizesADFDuplexList {
        get { return PrepareBuilder().availableDocumentSizesADFDuplex_; }
      }
      public int AvailableDocumentSizesADFDuplexCount {
        get { return result.AvailableDocumentSizesADFDuplexCount; }
      }
      public global::Elravo.Common.Descriptor.Element.DocumentSize GetAvailableDocumentSizesADFDuplex(int index) {
        return result.GetAvailableDocumentSizesADFDuplex(index);
      }
      /// <summary>
      /// Overwrites a size at an existing index.
      /// </summary>
      public Builder SetAvailableDocumentSizesADFDuplex(int index, global::Elravo.Common.Descriptor.Element.DocumentSize value) {
        PrepareBuilder();
        result.availableDocumentSizesADFDuplex_[index] = value;
        return this;
      }
      public Builder AddAvailableDocumentSizesADFDuplex(global::Elravo.Common.Descriptor.Element.DocumentSize value) {
        PrepareBuilder();
        result.availableDocumentSizesADFDuplex_.Add(value);
        return this;
      }
      public Builder AddRangeAvailableDocumentSizesADFDuplex(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.DocumentSize> values) {
        PrepareBuilder();
        result.availableDocumentSizesADFDuplex_.Add(values);
        return this;
      }
      public Builder ClearAvailableDocumentSizesADFDuplex() {
        PrepareBuilder();
        result.availableDocumentSizesADFDuplex_.Clear();
        return this;
      }
      /// <summary>
      /// Live list of push-scan entries.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.ScanSupportPushScan> SupportPushScansList {
        get { return PrepareBuilder().supportPushScans_; }
      }
      public int SupportPushScansCount {
        get { return result.SupportPushScansCount; }
      }
      public global::Elravo.Common.Descriptor.Element.ScanSupportPushScan GetSupportPushScans(int index) {
        return result.GetSupportPushScans(index);
      }
      /// <summary>
      /// Replaces the entry at an existing index.
      /// </summary>
      public Builder SetSupportPushScans(int index, global::Elravo.Common.Descriptor.Element.ScanSupportPushScan value) {
        PrepareBuilder();
        result.supportPushScans_[index] = value;
        return this;
      }
      public Builder AddSupportPushScans(global::Elravo.Common.Descriptor.Element.ScanSupportPushScan value) {
        PrepareBuilder();
        result.supportPushScans_.Add(value);
        return this;
      }
      public Builder AddRangeSupportPushScans(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.ScanSupportPushScan> values) {
        PrepareBuilder();
        result.supportPushScans_.Add(values);
        return this;
      }
      public Builder ClearSupportPushScans() {
        PrepareBuilder();
        result.supportPushScans_.Clear();
        return this;
      }
      /// <summary>
      /// Live list of power sources.
      /// </summary>
      public pbc::IPopsicleList<Elravo.Common.Descriptor.Element.ScanPowerSource> PowerSourcesList {
        get { return PrepareBuilder().powerSources_; }
      }
      public int PowerSourcesCount {
        get { return result.PowerSourcesCount; }
      }
      public Elravo.Common.Descriptor.Element.ScanPowerSource GetPowerSources(int index) {
        return result.GetPowerSources(index);
      }
      /// <summary>
      /// index must refer to an element that already exists.
      /// </summary>
      public Builder SetPowerSources(int index, Elravo.Common.Descriptor.Element.ScanPowerSource value) {
        PrepareBuilder();
        result.powerSources_[index] = value;
        return this;
      }
      public Builder AddPowerSources(Elravo.Common.Descriptor.Element.ScanPowerSource value) {
        PrepareBuilder();
        result.powerSources_.Add(value);
        return this;
      }
      public Builder AddRangePowerSources(scg::IEnumerable<Elravo.Common.Descriptor.Element.ScanPowerSource> values) {
        PrepareBuilder();
        result.powerSources_.Add(values);
        return this;
      }
      public Builder ClearPowerSources() {
        PrepareBuilder();
        result.powerSources_.Clear();
        return this;
      }
      /// <summary>
      /// Live list of per-function resolution limits. Its element type has a builder, so both Set
      /// and Add have an overload that builds from one.
      /// </summary>
      public pbc::IPopsicleList<Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction> UnavailableResolutionsForEachFunctionList {
        get { return PrepareBuilder().unavailableResolutionsForEachFunction_; }
      }
      public int UnavailableResolutionsForEachFunctionCount {
        get { return result.UnavailableResolutionsForEachFunctionCount; }
      }
      public Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction GetUnavailableResolutionsForEachFunction(int index) {
        return result.GetUnavailableResolutionsForEachFunction(index);
      }
      /// <summary>
      /// Checks value for null before PrepareBuilder so that a rejected call changes nothing.
      /// </summary>
      public Builder SetUnavailableResolutionsForEachFunction(int index, Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.unavailableResolutionsForEachFunction_[index] = value;
        return this;
      }
      /// <summary>
      /// Calls Build on builderForValue, so an entry that lacks required fields is rejected here,
      /// and edits made to the builder later are not seen.
      /// </summary>
      public Builder SetUnavailableResolutionsForEachFunction(int index, Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.unavailableResolutionsForEachFunction_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddUnavailableResolutionsForEachFunction(Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.unavailableResolutionsForEachFunction_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the message built from builderForValue at the end of the list.
      /// </summary>
      public Builder AddUnavailableResolutionsForEachFunction(Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.unavailableResolutionsForEachFunction_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the sequence as it is given; only the single-item overloads check their argument
      /// for null.
      /// </summary>
      public Builder AddRangeUnavailableResolutionsForEachFunction(scg::IEnumerable<Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForAdvancedFunction> values) {
        PrepareBuilder();
        result.unavailableResolutionsForEachFunction_.Add(values);
        return this;
      }
      public Builder ClearUnavailableResolutionsForEachFunction() {
        PrepareBuilder();
        result.unavailableResolutionsForEachFunction_.Clear();
        return this;
      }
      /// <summary>
      /// Live list of per-document-size resolution limits, with the same overload set as the
      /// per-function list above.
      /// </summary>
      public pbc::IPopsicleList<Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize> UnavailableResolutionsForEachDocumentSizeList {
        get { return PrepareBuilder().unavailableResolutionsForEachDocumentSize_; }
      }
      public int UnavailableResolutionsForEachDocumentSizeCount {
        get { return result.UnavailableResolutionsForEachDocumentSizeCount; }
      }
      public Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize GetUnavailableResolutionsForEachDocumentSize(int index) {
        return result.GetUnavailableResolutionsForEachDocumentSize(index);
      }
      /// <summary>
      /// Replaces an entry; null is rejected before anything changes.
      /// </summary>
      public Builder SetUnavailableResolutionsForEachDocumentSize(int index, Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.unavailableResolutionsForEachDocumentSize_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the nested builder and stores the result at index.
      /// </summary>
      public Builder SetUnavailableResolutionsForEachDocumentSize(int index, Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.unavailableResolutionsForEachDocumentSize_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends a single entry after a null check.
      /// </summary>
      public Builder AddUnavailableResolutionsForEachDocumentSize(Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.unavailableResolutionsForEachDocumentSize_.Add(value);
        return this;
      }
      public Builder AddUnavailableResolutionsForEachDocumentSize(Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.unavailableResolutionsForEachDocumentSize_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeUnavailableResolutionsForEachDocumentSize(scg::IEnumerable<Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize> values) {
        PrepareBuilder();
        result.unavailableResolutionsForEachDocumentSize_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the per-document-size list in place.
      /// </summary>
      public Builder ClearUnavailableResolutionsForEachDocumentSize() {
        PrepareBuilder();
        result.unavailableResolutionsForEachDocumentSize_.Clear();
        return this;
      }
      /// <summary>
      /// Live list of per-function document size limits, again taken through PrepareBuilder.
      /// </summary>
      public pbc::IPopsicleList<Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction> UnavailableDocumentSizesForEachFunctionList {
        get { return PrepareBuilder().unavailableDocumentSizesForEachFunction_; }
      }
      /// <summary>
      /// Read directly from result, since a count changes nothing.
      /// </summary>
      public int UnavailableDocumentSizesForEachFunctionCount {
        get { return result.UnavailableDocumentSizesForEachFunctionCount; }
      }
      /// <summary>
      /// index must lie between 0 and UnavailableDocumentSizesForEachFunctionCount minus 1.
      /// </summary>
      public Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction GetUnavailableDocumentSizesForEachFunction(int index) {
        return result.GetUnavailableDocumentSizesForEachFunction(index);
      }
    }

  }

}
