/*
 * Defines an immutable protocol-buffer message for metadata settings and its mutable Builder,
 * together with binary parsing, size calculation and serialization. It has three optional scalar
 * fields (a bool, a string and a byte string), three repeated lists of MetadataAreaSetting and a
 * second optional bool. Field numbers run from 1 to 7. Each scalar field keeps a has-flag next to
 * its value, so an explicit value can be told apart from the default, and only set fields and
 * non-empty lists are written. Parsing and editing go through Builder. Builder shares a read-only
 * message until the first mutation, copies it into a fresh instance at that point, and freezes
 * that instance again when BuildPartial runs.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using pbf = global::Google.ProtocolBuffers.FieldAccess;
namespace Elravo.Common.Descriptor.Element {
  /// <summary>
  /// Instances are meant to be read-only once built: the public members expose getters only, and
  /// every change goes through the nested Builder.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class MetadataSetting : pb::GeneratedMessage<MetadataSetting, MetadataSetting.Builder> {
    /// <summary>
    /// The shared empty message, with its three lists frozen. MergeFrom compares against it by
    /// reference and returns early, and both Clear and a new Builder start from it.
    /// </summary>
    private static readonly MetadataSetting defaultInstance = new MetadataSetting().MakeReadOnly();
    /// <summary>
    /// Wire names sorted ordinally so Array.BinarySearch in MergeFrom can find them. WriteTo
    /// indexes this array by sorted position rather than by field number, so field 5 uses index 0
    /// and field 7 uses index 5.
    /// </summary>
    private static readonly string[] _metadataSettingFieldNames = new string[] { "barcode_area_setting", "is_auto_discovery", "ocr_language", "prescan_image_data", "scan_barcode_area", "should_use_metadata", "zonal_ocr_area_setting" };
    /// <summary>
    /// Parallel to the name array: each entry is the wire tag for the name at the same index. The
    /// tag is (field number &lt;&lt; 3) | wire type; for example "should_use_metadata" is field 7
    /// with varint type 0, giving 56, and "ocr_language" is 2 &lt;&lt; 3 | 2 = 18.
    /// </summary>
    private static readonly uint[] _metadataSettingFieldTags = new uint[] { 42, 8, 18, 26, 34, 56, 50 };
    
    #region Construction
    /// <summary>
    /// Reading the Descriptor property forces the static initialization of the generated Proto
    /// class, so descriptors and accessor tables exist before this type is used.
    /// </summary>
    static MetadataSetting() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.Proto.MetadataSetting.Descriptor, null);
    }
    private MetadataSetting() {}
    #endregion
    
    public static MetadataSetting DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override MetadataSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override MetadataSetting ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.Proto.MetadataSetting.internal__static_Elravo_Common_Descriptor_Element_MetadataSetting__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<MetadataSetting, MetadataSetting.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.Proto.MetadataSetting.internal__static_Elravo_Common_Descriptor_Element_MetadataSetting__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Each optional scalar field comes as a number constant, a has-flag and a backing value. The
    /// getter returns the backing value even when the flag is false.
    /// </summary>
    public const int IsAutoDiscoveryFieldNumber = 1;
    private bool hasIsAutoDiscovery;
    /// <summary>
    /// The default is true, so an unset field still reads as true while HasIsAutoDiscovery stays
    /// false. ClearIsAutoDiscovery restores this same value.
    /// </summary>
    private bool isAutoDiscovery_ = true;
    public bool HasIsAutoDiscovery {
      get { return hasIsAutoDiscovery; }
    }
    public bool IsAutoDiscovery {
      get { return isAutoDiscovery_; }
    }
    
    public const int OcrLanguageFieldNumber = 2;
    private bool hasOcrLanguage;
    private string ocrLanguage_ = "";
    public bool HasOcrLanguage {
      get { return hasOcrLanguage; }
    }
    public string OcrLanguage {
      get { return ocrLanguage_; }
    }
    
    public const int PrescanImageDataFieldNumber = 3;
    private bool hasPrescanImageData;
    private pb::ByteString prescanImageData_ = pb::ByteString.Empty;
    public bool HasPrescanImageData {
      get { return hasPrescanImageData; }
    }
    public pb::ByteString PrescanImageData {
      get { return prescanImageData_; }
    }
    
    public const int ScanBarcodeAreaFieldNumber = 4;
    /// <summary>
    /// Repeated fields have no has-flag; an empty list means absent. The message hands out the list
    /// itself, and after MakeReadOnly that list is frozen, so callers cannot change a built message
    /// through it.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting> scanBarcodeArea_  = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting> ScanBarcodeAreaList {
      get { return scanBarcodeArea_; }
    }
    public int ScanBarcodeAreaCount {
      get { return scanBarcodeArea_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.MetadataAreaSetting GetScanBarcodeArea(int index) {
      return scanBarcodeArea_[index];
    }
    
    public const int BarcodeAreaSettingFieldNumber = 5;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting> barcodeAreaSetting_  = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting> BarcodeAreaSettingList {
      get { return barcodeAreaSetting_; }
    }
    public int BarcodeAreaSettingCount {
      get { return barcodeAreaSetting_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.MetadataAreaSetting GetBarcodeAreaSetting(int index) {
      return barcodeAreaSetting_[index];
    }
    
    public const int ZonalOcrAreaSettingFieldNumber = 6;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting> zonalOcrAreaSetting_  = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting> ZonalOcrAreaSettingList {
      get { return zonalOcrAreaSetting_; }
    }
    public int ZonalOcrAreaSettingCount {
      get { return zonalOcrAreaSetting_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.MetadataAreaSetting GetZonalOcrAreaSetting(int index) {
      return zonalOcrAreaSetting_[index];
    }
    
    /// <summary>
    /// The backing field has no initializer, so it defaults to false, and that is also the value
    /// ClearShouldUseMetadata restores.
    /// </summary>
    public const int ShouldUseMetadataFieldNumber = 7;
    private bool hasShouldUseMetadata;
    private bool shouldUseMetadata_;
    public bool HasShouldUseMetadata {
      get { return hasShouldUseMetadata; }
    }
    public bool ShouldUseMetadata {
      get { return shouldUseMetadata_; }
    }
    
    /// <summary>
    /// Returns true without checking any field, so no field is required for this message to count
    /// as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes the fields in ascending field-number order. It skips a scalar field when its has-flag
    /// is false and a list when it is empty, then appends any preserved unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here stores the computed total in memoizedSerializedSize.
      int size = SerializedSize;
      string[] field_names = _metadataSettingFieldNames;
      if (hasIsAutoDiscovery) {
        output.WriteBool(1, field_names[1], IsAutoDiscovery);
      }
      if (hasOcrLanguage) {
        output.WriteString(2, field_names[2], OcrLanguage);
      }
      if (hasPrescanImageData) {
        output.WriteBytes(3, field_names[3], PrescanImageData);
      }
      if (scanBarcodeArea_.Count > 0) {
        output.WriteMessageArray(4, field_names[4], scanBarcodeArea_);
      }
      if (barcodeAreaSetting_.Count > 0) {
        // Field 5 takes its name from index 0, because the name array is sorted alphabetically and
        // "barcode_area_setting" sorts first.
        output.WriteMessageArray(5, field_names[0], barcodeAreaSetting_);
      }
      if (zonalOcrAreaSetting_.Count > 0) {
        output.WriteMessageArray(6, field_names[6], zonalOcrAreaSetting_);
      }
      if (hasShouldUseMetadata) {
        output.WriteBool(7, field_names[5], ShouldUseMetadata);
      }
      // Unknown fields captured during parsing are written back after the known fields, so they
      // survive a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// Set to -1 until the first size calculation. Any other value is the cached byte count, and it
    /// is returned without being recomputed.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Adds the tag-plus-payload size of each present scalar field, of each element in the three
    /// lists, and of the unknown fields, then caches the total. A set IsAutoDiscovery, for example,
    /// adds one tag byte and one value byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasIsAutoDiscovery) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, IsAutoDiscovery);
      }
      if (hasOcrLanguage) {
        size += pb::CodedOutputStream.ComputeStringSize(2, OcrLanguage);
      }
      if (hasPrescanImageData) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, PrescanImageData);
      }
      // Each list element is sized separately with its own tag, which matches WriteMessageArray
      // writing one tagged entry per element.
      foreach (global::Elravo.Common.Descriptor.Element.MetadataAreaSetting element in ScanBarcodeAreaList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      foreach (global::Elravo.Common.Descriptor.Element.MetadataAreaSetting element in BarcodeAreaSettingList) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, element);
      }
      foreach (global::Elravo.Common.Descriptor.Element.MetadataAreaSetting element in ZonalOcrAreaSettingList) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, element);
      }
      if (hasShouldUseMetadata) {
        size += pb::CodedOutputStream.ComputeBoolSize(7, ShouldUseMetadata);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// All ParseFrom and ParseDelimitedFrom overloads follow one pattern: start a fresh Builder,
    /// merge the input into it, and return the frozen result of BuildParsed. The overloads that
    /// take an ExtensionRegistry pass it through to the merge.
    /// </summary>
    public static MetadataSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MetadataSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MetadataSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MetadataSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MetadataSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MetadataSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a length prefix first, then parses only that many bytes, so several
    /// messages can sit one after another in one stream.
    /// </summary>
    public static MetadataSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static MetadataSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static MetadataSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MetadataSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    /// <summary>
    /// Freezes the three lists so later Add or set calls on them fail. It returns this so it can be
    /// chained where an instance is created or built.
    /// </summary>
    private MetadataSetting MakeReadOnly() {
      scanBarcodeArea_.MakeReadOnly();
      barcodeAreaSetting_.MakeReadOnly();
      zonalOcrAreaSetting_.MakeReadOnly();
      return this;
    }
    
    /// <summary>
    /// CreateBuilder(prototype) and ToBuilder do not copy anything at first: the new Builder holds
    /// the given message as read-only and copies it only on the first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(MetadataSetting prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// A mutable builder over a single MetadataSetting instance. The resultIsReadOnly flag says
    /// whether that instance is shared and frozen, in which case it must be copied before any
    /// write.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<MetadataSetting, Builder> {
      /// <summary>
      /// True while result is DefaultInstance, a prototype passed in, or a message already returned
      /// by BuildPartial. Any of these must stay unchanged.
      /// </summary>
      private bool resultIsReadOnly;
      private MetadataSetting result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared empty message and copies it only when the first setter calls
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      internal Builder(MetadataSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Copy-on-write step used by every mutator. The flag is cleared before MergeFrom(original),
      /// so the PrepareBuilder call inside MergeFrom does nothing instead of recursing. If the
      /// original is DefaultInstance, MergeFrom returns at once and the new instance stays empty.
      /// </summary>
      private MetadataSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          MetadataSetting original = result;
          result = new MetadataSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Any access through the base class that needs the message goes through PrepareBuilder, so
      /// it always gets the builder's own mutable copy.
      /// </summary>
      protected override MetadataSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops the working copy and goes back to the shared empty message, so no fields need
      /// resetting one by one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A frozen result can be shared safely with the clone. A mutable result is copied into a new
      /// Builder by merging, so later edits on either builder do not affect the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.MetadataSetting.Descriptor; }
      }
      
      public override MetadataSetting DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.MetadataSetting.DefaultInstance; }
      }
      
      /// <summary>
      /// The first call freezes result and returns it. Later calls return the same instance until a
      /// setter makes PrepareBuilder copy it again, so built messages never change afterwards.
      /// </summary>
      public override MetadataSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// A message of this exact type takes the typed merge below. Any other IMessage is left to
      /// the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is MetadataSetting) {
          return MergeFrom((MetadataSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Scalar fields are overwritten only where other has them set. Lists are appended rather
      /// than replaced: a builder holding 2 scan areas merged with a message holding 3 ends with 5.
      /// </summary>
      public override Builder MergeFrom(MetadataSetting other) {
        // Merging the empty default would change nothing, so the method returns before
        // PrepareBuilder and no copy is made.
        if (other == global::Elravo.Common.Descriptor.Element.MetadataSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasIsAutoDiscovery) {
          IsAutoDiscovery = other.IsAutoDiscovery;
        }
        if (other.HasOcrLanguage) {
          OcrLanguage = other.OcrLanguage;
        }
        if (other.HasPrescanImageData) {
          PrescanImageData = other.PrescanImageData;
        }
        // The list is touched only when other has elements, so merging empty lists adds nothing.
        if (other.scanBarcodeArea_.Count != 0) {
          result.scanBarcodeArea_.Add(other.scanBarcodeArea_);
        }
        if (other.barcodeAreaSetting_.Count != 0) {
          result.barcodeAreaSetting_.Add(other.barcodeAreaSetting_);
        }
        if (other.zonalOcrAreaSetting_.Count != 0) {
          result.zonalOcrAreaSetting_.Add(other.zonalOcrAreaSetting_);
        }
        if (other.HasShouldUseMetadata) {
          ShouldUseMetadata = other.ShouldUseMetadata;
        }
        // Unknown fields from other are merged into this builder's unknown set, so they are kept
        // too.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags go into result's
      /// fields, and every other tag is kept in an unknown-field set.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the current UnknownFields the first time an unknown tag appears, so
        // a stream without unknown fields allocates nothing.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // field_name is only filled by inputs that identify fields by name. In that case the tag
        // comes back as 0 and the name is mapped to a tag below.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // Example: the name "ocr_language" is found at index 2, and
            // _metadataSettingFieldTags[2] gives tag 18. A name that is not found gives a negative
            // index and is stored as an unknown field.
            int field_ordinal = global::System.Array.BinarySearch(_metadataSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _metadataSettingFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // The cases match the full wire tags listed in _metadataSettingFieldTags, not bare field
          // numbers.
          switch (tag) {
            // A tag of 0 that was not resolved from a name is invalid in the wire format and ends
            // parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag marks the end of this message when it is read as a nested group.
              // The unknown fields gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept as an unknown field, so fields from a newer schema survive
              // parsing.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The return value of ReadBool becomes the has-flag, and the value is written
              // straight into result's backing field.
              result.hasIsAutoDiscovery = input.ReadBool(ref result.isAutoDiscovery_);
              break;
            }
            case 18: {
              result.hasOcrLanguage = input.ReadString(ref result.ocrLanguage_);
              break;
            }
            case 26: {
              result.hasPrescanImageData = input.ReadBytes(ref result.prescanImageData_);
              break;
            }
            case 34: {
              // Each repeated entry is parsed using the element type's DefaultInstance and
              // appended, so entries for one field add to any already in the list.
              input.ReadMessageArray(tag, field_name, result.scanBarcodeArea_, global::Elravo.Common.Descriptor.Element.MetadataAreaSetting.DefaultInstance, extensionRegistry);
              break;
            }
            case 42: {
              input.ReadMessageArray(tag, field_name, result.barcodeAreaSetting_, global::Elravo.Common.Descriptor.Element.MetadataAreaSetting.DefaultInstance, extensionRegistry);
              break;
            }
            case 50: {
              input.ReadMessageArray(tag, field_name, result.zonalOcrAreaSetting_, global::Elravo.Common.Descriptor.Element.MetadataAreaSetting.DefaultInstance, extensionRegistry);
              break;
            }
            case 56: {
              result.hasShouldUseMetadata = input.ReadBool(ref result.shouldUseMetadata_);
              break;
            }
          }
        }
        
        // On normal end of input, the collected unknown fields replace the builder's set. That set
        // was seeded from the existing one, so nothing earlier is lost.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasIsAutoDiscovery {
        get { return result.hasIsAutoDiscovery; }
      }
      public bool IsAutoDiscovery {
        get { return result.IsAutoDiscovery; }
        set { SetIsAutoDiscovery(value); }
      }
      /// <summary>
      /// Scalar setters first make result mutable, then set the has-flag together with the value,
      /// so WriteTo and MergeFrom treat the field as present.
      /// </summary>
      public Builder SetIsAutoDiscovery(bool value) {
        PrepareBuilder();
        result.hasIsAutoDiscovery = true;
        result.isAutoDiscovery_ = value;
        return this;
      }
      /// <summary>
      /// Clearing lowers the has-flag and restores the default value, which is true for this field.
      /// </summary>
      public Builder ClearIsAutoDiscovery() {
        PrepareBuilder();
        result.hasIsAutoDiscovery = false;
        result.isAutoDiscovery_ = true;
        return this;
      }
      
      public bool HasOcrLanguage {
        get { return result.hasOcrLanguage; }
      }
      public string OcrLanguage {
        get { return result.OcrLanguage; }
        set { SetOcrLanguage(value); }
      }
      /// <summary>
      /// A null string is rejected before PrepareBuilder, so a failed call leaves the builder
      /// unchanged and makes no copy.
      /// </summary>
      public Builder SetOcrLanguage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOcrLanguage = true;
        result.ocrLanguage_ = value;
        return this;
      }
      public Builder ClearOcrLanguage() {
        PrepareBuilder();
        result.hasOcrLanguage = false;
        result.ocrLanguage_ = "";
        return this;
      }
      
      public bool HasPrescanImageData {
        get { return result.hasPrescanImageData; }
      }
      public pb::ByteString PrescanImageData {
        get { return result.PrescanImageData; }
        set { SetPrescanImageData(value); }
      }
      /// <summary>
      /// Setting an empty ByteString still raises the has-flag, so it is serialized, unlike the
      /// cleared state.
      /// </summary>
      public Builder SetPrescanImageData(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPrescanImageData = true;
        result.prescanImageData_ = value;
        return this;
      }
      public Builder ClearPrescanImageData() {
        PrepareBuilder();
        result.hasPrescanImageData = false;
        result.prescanImageData_ = pb::ByteString.Empty;
        return this;
      }
      
      /// <summary>
      /// Returns the working message's own list after making it mutable, so edits on the returned
      /// list change this builder directly.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting> ScanBarcodeAreaList {
        get { return PrepareBuilder().scanBarcodeArea_; }
      }
      /// <summary>
      /// Count and indexed reads use result without calling PrepareBuilder, so they never cause a
      /// copy.
      /// </summary>
      public int ScanBarcodeAreaCount {
        get { return result.ScanBarcodeAreaCount; }
      }
      public global::Elravo.Common.Descriptor.Element.MetadataAreaSetting GetScanBarcodeArea(int index) {
        return result.GetScanBarcodeArea(index);
      }
      /// <summary>
      /// Replaces the element at an existing index. Null values are rejected, and an index outside
      /// the list is handled by the list's own indexer.
      /// </summary>
      public Builder SetScanBarcodeArea(int index, global::Elravo.Common.Descriptor.Element.MetadataAreaSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.scanBarcodeArea_[index] = value;
        return this;
      }
      public Builder SetScanBarcodeArea(int index, global::Elravo.Common.Descriptor.Element.MetadataAreaSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.scanBarcodeArea_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddScanBarcodeArea(global::Elravo.Common.Descriptor.Element.MetadataAreaSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.scanBarcodeArea_.Add(value);
        return this;
      }
      public Builder AddScanBarcodeArea(global::Elravo.Common.Descriptor.Element.MetadataAreaSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.scanBarcodeArea_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the given elements in order after any already present.
      /// </summary>
      public Builder AddRangeScanBarcodeArea(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting> values) {
        PrepareBuilder();
        result.scanBarcodeArea_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list on the working copy only; a message already returned by BuildPartial
      /// keeps its frozen list.
      /// </summary>
      public Builder ClearScanBarcodeArea() {
        PrepareBuilder();
        result.scanBarcodeArea_.Clear();
        return this;
      }
      
      /// <summary>
      /// Same pattern as ScanBarcodeAreaList, for field 5.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting> BarcodeAreaSettingList {
        get { return PrepareBuilder().barcodeAreaSetting_; }
      }
      public int BarcodeAreaSettingCount {
        get { return result.BarcodeAreaSettingCount; }
      }
      public global::Elravo.Common.Descriptor.Element.MetadataAreaSetting GetBarcodeAreaSetting(int index) {
        return result.GetBarcodeAreaSetting(index);
      }
      public Builder SetBarcodeAreaSetting(int index, global::Elravo.Common.Descriptor.Element.MetadataAreaSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barcodeAreaSetting_[index] = value;
        return this;
      }
      public Builder SetBarcodeAreaSetting(int index, global::Elravo.Common.Descriptor.Element.MetadataAreaSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.barcodeAreaSetting_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddBarcodeAreaSetting(global::Elravo.Common.Descriptor.Element.MetadataAreaSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.barcodeAreaSetting_.Add(value);
        return this;
      }
      public Builder AddBarcodeAreaSetting(global::Elravo.Common.Descriptor.Element.MetadataAreaSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.barcodeAreaSetting_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeBarcodeAreaSetting(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting> values) {
        PrepareBuilder();
        result.barcodeAreaSetting_.Add(values);
        return this;
      }
      public Builder ClearBarcodeAreaSetting() {
        PrepareBuilder();
        result.barcodeAreaSetting_.Clear();
        return this;
      }
      
      /// <summary>
      /// Same pattern again, for field 6.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting> ZonalOcrAreaSettingList {
        get { return PrepareBuilder().zonalOcrAreaSetting_; }
      }
      public int ZonalOcrAreaSettingCount {
        get { return result.ZonalOcrAreaSettingCount; }
      }
      public global::Elravo.Common.Descriptor.Element.MetadataAreaSetting GetZonalOcrAreaSetting(int index) {
        return result.GetZonalOcrAreaSetting(index);
      }
      public Builder SetZonalOcrAreaSetting(int index, global::Elravo.Common.Descriptor.Element.MetadataAreaSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.zonalOcrAreaSetting_[index] = value;
        return this;
      }
      public Builder SetZonalOcrAreaSetting(int index, global::Elravo.Common.Descriptor.Element.MetadataAreaSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.zonalOcrAreaSetting_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddZonalOcrAreaSetting(global::Elravo.Common.Descriptor.Element.MetadataAreaSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.zonalOcrAreaSetting_.Add(value);
        return this;
      }
      public Builder AddZonalOcrAreaSetting(global::Elravo.Common.Descriptor.Element.MetadataAreaSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.zonalOcrAreaSetting_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeZonalOcrAreaSetting(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.MetadataAreaSetting> values) {
        PrepareBuilder();
        result.zonalOcrAreaSetting_.Add(values);
        return this;
      }
      public Builder ClearZonalOcrAreaSetting() {
        PrepareBuilder();
        result.zonalOcrAreaSetting_.Clear();
        return this;
      }
      
      public bool HasShouldUseMetadata {
        get { return result.hasShouldUseMetadata; }
      }
      public bool ShouldUseMetadata {
        get { return result.ShouldUseMetadata; }
        set { SetShouldUseMetadata(value); }
      }
      /// <summary>
      /// Sets the value and the has-flag together. Setting false still marks the field present, so
      /// it is written to the output.
      /// </summary>
      public Builder SetShouldUseMetadata(bool value) {
        PrepareBuilder();
        result.hasShouldUseMetadata = true;
        result.shouldUseMetadata_ = value;
        return this;
      }
      /// <summary>
      /// Resets to the unset state with the default value false.
      /// </summary>
      public Builder ClearShouldUseMetadata() {
        PrepareBuilder();
        result.hasShouldUseMetadata = false;
        result.shouldUseMetadata_ = false;
        return this;
      }
    }
  }
  
}

#endregion


#pragma warning restore 1591, 0612, 3021
