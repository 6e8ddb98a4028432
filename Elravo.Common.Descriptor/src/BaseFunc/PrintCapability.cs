/*
 * Holds a printer capability description as an immutable protocol buffer message with one nested
 * message type, which pairs a media type with its page qualities, and provides builders that
 * create and change these messages. Data comes in through builder setters or through MergeFrom on
 * a coded input stream, which maps wire tags or field names onto the private fields. Build or
 * BuildPartial then freezes the repeated lists and returns the message, and WriteTo and
 * SerializedSize turn it back into bytes. Each builder starts out pointing at a read-only message
 * and copies it on its first change, so later edits never reach a message already handed out. Each
 * optional field has its own has-flag, and that flag decides whether the field is written, merged
 * or counted in the size.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  #region Messages

  /// <summary>
  /// Instances have no public setters. All field writes go through the nested Builder, which
  /// reaches the private fields of the message it owns directly.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PrintCapability : pb::GeneratedMessage<PrintCapability, PrintCapability.Builder> {
    /// <summary>
    /// Only the static default instance and the builder's PrepareBuilder create instances, and the
    /// builder fills them while it still owns them.
    /// </summary>
    private PrintCapability() { }
    /// <summary>
    /// The shared empty message. Its lists are frozen at once. Builders start from it, typed
    /// MergeFrom returns early when handed it, and message-typed getters fall back on it when
    /// nothing is stored.
    /// </summary>
    private static readonly PrintCapability defaultInstance = new PrintCapability().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order because MergeFrom looks names up with Array.BinarySearch and
    /// StringComparer.Ordinal. "Encodings" sorts first because uppercase 'E' has a lower code than
    /// any lowercase letter. A new field must go in at its sorted position here, with its tag at
    /// the same index in the tag array.
    /// </summary>
    private static readonly string[] _printCapabilityFieldNames = new string[] { "Encodings", "borderless_support", "colors", "constraint", "copy_print_support", "device_output_qualities", "driver_name", "duplex_support", "econo_mode_support", "is_device_output_qualities_Disable", "label_print_support", "layout_directions", "layouts", "max_copy_count", "max_custom_media_size", "media_sizes", "media_types", "min_custom_media_size", "output_bins", "page_output_qualities", "port_name", "printable_file_types", "queue_name", "resolutions", "scaling_types", "secure_print_support", "serializable_data", "supply_type", "trays" };
    /// <summary>
    /// Each entry is the wire tag for the name at the same index: field number times eight plus the
    /// wire type. "Encodings" is field 19 as a varint, so 19*8 = 152. "constraint" is field 25,
    /// length-delimited, so 25*8+2 = 202. Repeated enum names map to the unpacked varint tag, and
    /// the parser also accepts the packed tag.
    /// </summary>
    private static readonly uint[] _printCapabilityFieldTags = new uint[] { 152, 64, 104, 202, 168, 194, 234, 56, 96, 184, 176, 120, 112, 80, 18, 8, 48, 26, 40, 128, 226, 72, 218, 138, 144, 88, 162, 208, 32 };
    
    /// <summary>
    /// Same object as the private default instance, so comparing against it tells whether a message
    /// is the untouched empty one.
    /// </summary>
    public static PrintCapability DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PrintCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PrintCapability ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Reads the descriptor from the static tables of the Proto class. The static constructor at
    /// the end of this class makes sure those tables exist before first use.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_PrintCapability__Descriptor; }
    }
    
    /// <summary>
    /// Table the base class uses to get and set fields by descriptor, for reflective access and for
    /// merging from messages of another type.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<PrintCapability, PrintCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_PrintCapability__FieldAccessorTable; }
    }
    
    /// <summary>
    /// This number must match the first argument of the matching WriteTo call, the number in
    /// ComputeEnumSize calls, and the shifted value in the MergeFrom case labels (1 gives tags 8
    /// and 10).
    /// </summary>
    public const int MediaSizesFieldNumber = 1;
    /// <summary>
    /// PopsicleList stays writable while a builder owns this message. MakeReadOnly freezes it once
    /// the message is built.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.MediaSize> mediaSizes_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.MediaSize>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.MediaSize> MediaSizesList {
      // Wraps the list so that callers holding a built message cannot append to it through this
      // property.
      get { return pbc::Lists.AsReadOnly(mediaSizes_); }
    }
    public int MediaSizesCount {
      get { return mediaSizes_.Count; }
    }
    /// <summary>
    /// Does no bounds check of its own. An invalid index is handled by the list indexer.
    /// </summary>
    public global::Elravo.Common.Descriptor.Element.MediaSize GetMediaSizes(int index) {
      return mediaSizes_[index];
    }
    
    public const int MaxCustomMediaSizeFieldNumber = 2;
    /// <summary>
    /// A separate flag is needed because the value alone cannot tell "never set" from "set to the
    /// default". WriteTo, CalcSerializedSize and MergeFrom all check the flag, not the value.
    /// </summary>
    private bool hasMaxCustomMediaSize;
    private global::Elravo.Common.Descriptor.Element.RectSize maxCustomMediaSize_;
    public bool HasMaxCustomMediaSize {
      get { return hasMaxCustomMediaSize; }
    }
    public global::Elravo.Common.Descriptor.Element.RectSize MaxCustomMediaSize {
      // Never returns null. When the field is unset, or was cleared (which stores null), the
      // getter returns the RectSize default instance, so callers must use HasMaxCustomMediaSize to
      // tell the two apart.
      get { return maxCustomMediaSize_ ?? global::Elravo.Common.Descriptor.Element.RectSize.DefaultInstance; }
    }
    
    public const int MinCustomMediaSizeFieldNumber = 3;
    private bool hasMinCustomMediaSize;
    private global::Elravo.Common.Descriptor.Element.RectSize minCustomMediaSize_;
    public bool HasMinCustomMediaSize {
      get { return hasMinCustomMediaSize; }
    }
    public global::Elravo.Common.Descriptor.Element.RectSize MinCustomMediaSize {
      // Same null fallback as the maximum size. An unset minimum reads as the empty RectSize
      // default instance.
      get { return minCustomMediaSize_ ?? global::Elravo.Common.Descriptor.Element.RectSize.DefaultInstance; }
    }
    
    public const int TraysFieldNumber = 4;
    /// <summary>
    /// Repeated enum list of input trays, field 4. Its wire tags are 32 (one value) and 34 (packed
    /// run), which the parser handles in one case.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintInputTray> trays_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintInputTray>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.PrintInputTray> TraysList {
      get { return pbc::Lists.AsReadOnly(trays_); }
    }
    public int TraysCount {
      get { return trays_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintInputTray GetTrays(int index) {
      return trays_[index];
    }
    
    public const int OutputBinsFieldNumber = 5;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintOutputBin> outputBins_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintOutputBin>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.PrintOutputBin> OutputBinsList {
      get { return pbc::Lists.AsReadOnly(outputBins_); }
    }
    public int OutputBinsCount {
      get { return outputBins_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintOutputBin GetOutputBins(int index) {
      return outputBins_[index];
    }
    
    public const int MediaTypesFieldNumber = 6;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintMediaType> mediaTypes_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintMediaType>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.PrintMediaType> MediaTypesList {
      get { return pbc::Lists.AsReadOnly(mediaTypes_); }
    }
    public int MediaTypesCount {
      get { return mediaTypes_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintMediaType GetMediaTypes(int index) {
      return mediaTypes_[index];
    }
    
    public const int DuplexSupportFieldNumber = 7;
    private bool hasDuplexSupport;
    /// <summary>
    /// Holds false while unset, so DuplexSupport reads the same for "unset" and "explicitly false".
    /// Only HasDuplexSupport separates them.
    /// </summary>
    private bool duplexSupport_;
    public bool HasDuplexSupport {
      get { return hasDuplexSupport; }
    }
    public bool DuplexSupport {
      get { return duplexSupport_; }
    }
    
    public const int BorderlessSupportFieldNumber = 8;
    private bool hasBorderlessSupport;
    private bool borderlessSupport_;
    public bool HasBorderlessSupport {
      get { return hasBorderlessSupport; }
    }
    public bool BorderlessSupport {
      get { return borderlessSupport_; }
    }
    
    public const int PrintableFileTypesFieldNumber = 9;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FileType> printableFileTypes_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FileType>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.FileType> PrintableFileTypesList {
      get { return pbc::Lists.AsReadOnly(printableFileTypes_); }
    }
    public int PrintableFileTypesCount {
      get { return printableFileTypes_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.FileType GetPrintableFileTypes(int index) {
      return printableFileTypes_[index];
    }
    
    public const int MaxCopyCountFieldNumber = 10;
    private bool hasMaxCopyCount;
    /// <summary>
    /// Reads 0 while unset. No range is enforced anywhere in this class, so zero or negative counts
    /// pass through unchanged.
    /// </summary>
    private int maxCopyCount_;
    public bool HasMaxCopyCount {
      get { return hasMaxCopyCount; }
    }
    public int MaxCopyCount {
      get { return maxCopyCount_; }
    }
    
    public const int SecurePrintSupportFieldNumber = 11;
    private bool hasSecurePrintSupport;
    private bool securePrintSupport_;
    public bool HasSecurePrintSupport {
      get { return hasSecurePrintSupport; }
    }
    public bool SecurePrintSupport {
      get { return securePrintSupport_; }
    }
    
    public const int EconoModeSupportFieldNumber = 12;
    private bool hasEconoModeSupport;
    private bool econoModeSupport_;
    public bool HasEconoModeSupport {
      get { return hasEconoModeSupport; }
    }
    public bool EconoModeSupport {
      get { return econoModeSupport_; }
    }
    
    public const int ColorsFieldNumber = 13;
    /// <summary>
    /// Repeated field 13. Its tag 104 still fits in one varint byte, which CalcSerializedSize
    /// relies on when it adds one byte per element.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintColor> colors_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintColor>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.PrintColor> ColorsList {
      get { return pbc::Lists.AsReadOnly(colors_); }
    }
    public int ColorsCount {
      get { return colors_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintColor GetColors(int index) {
      return colors_[index];
    }
    
    public const int LayoutsFieldNumber = 14;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.LayoutType> layouts_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.LayoutType>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.LayoutType> LayoutsList {
      get { return pbc::Lists.AsReadOnly(layouts_); }
    }
    public int LayoutsCount {
      get { return layouts_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.LayoutType GetLayouts(int index) {
      return layouts_[index];
    }
    
    public const int LayoutDirectionsFieldNumber = 15;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.LayoutDirection> layoutDirections_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.LayoutDirection>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.LayoutDirection> LayoutDirectionsList {
      get { return pbc::Lists.AsReadOnly(layoutDirections_); }
    }
    public int LayoutDirectionsCount {
      get { return layoutDirections_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.LayoutDirection GetLayoutDirections(int index) {
      return layoutDirections_[index];
    }
    
    public const int PageOutputQualitiesFieldNumber = 16;
    /// <summary>
    /// Field 16 is the first repeated enum here whose tag (128) needs two varint bytes, which is
    /// why its size sum doubles the element count.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintQualityType> pageOutputQualities_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintQualityType>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.PrintQualityType> PageOutputQualitiesList {
      get { return pbc::Lists.AsReadOnly(pageOutputQualities_); }
    }
    public int PageOutputQualitiesCount {
      get { return pageOutputQualities_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintQualityType GetPageOutputQualities(int index) {
      return pageOutputQualities_[index];
    }
    
    public const int ResolutionsFieldNumber = 17;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.Resolution> resolutions_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.Resolution>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.Resolution> ResolutionsList {
      get { return resolutions_; }
    }
    public int ResolutionsCount {
      get { return resolutions_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.Resolution GetResolutions(int index) {
      return resolutions_[index];
    }
    
    public const int ScalingTypesFieldNumber = 18;
    /// <summary>
    /// Holds values of an enum nested in another message type. On the wire they are plain varints
    /// like the other enum lists.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType> scalingTypes_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType> ScalingTypesList {
      get { return pbc::Lists.AsReadOnly(scalingTypes_); }
    }
    public int ScalingTypesCount {
      get { return scalingTypes_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType GetScalingTypes(int index) {
      return scalingTypes_[index];
    }
    
    public const int EncodingsFieldNumber = 19;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintEncodingType> encodings_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintEncodingType>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.PrintEncodingType> EncodingsList {
      get { return pbc::Lists.AsReadOnly(encodings_); }
    }
    public int EncodingsCount {
      get { return encodings_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintEncodingType GetEncodings(int index) {
      return encodings_[index];
    }
    
    public const int SerializableDataFieldNumber = 20;
    private bool hasSerializableData;
    /// <summary>
    /// Starts as "" so the getter never yields null before a value is set. ClearSerializableData
    /// restores "" for the same reason.
    /// </summary>
    private string serializableData_ = "";
    public bool HasSerializableData {
      get { return hasSerializableData; }
    }
    public string SerializableData {
      get { return serializableData_; }
    }
    
    public const int CopyPrintSupportFieldNumber = 21;
    private bool hasCopyPrintSupport;
    private bool copyPrintSupport_;
    public bool HasCopyPrintSupport {
      get { return hasCopyPrintSupport; }
    }
    public bool CopyPrintSupport {
      get { return copyPrintSupport_; }
    }
    
    public const int LabelPrintSupportFieldNumber = 22;
    private bool hasLabelPrintSupport;
    private bool labelPrintSupport_;
    public bool HasLabelPrintSupport {
      get { return hasLabelPrintSupport; }
    }
    public bool LabelPrintSupport {
      get { return labelPrintSupport_; }
    }
    
    public const int IsDeviceOutputQualitiesDisableFieldNumber = 23;
    private bool hasIsDeviceOutputQualitiesDisable;
    /// <summary>
    /// Field 23, a plain optional bool. Reading it while unset gives false, and the has-flag
    /// separates "unset" from "false".
    /// </summary>
    private bool isDeviceOutputQualitiesDisable_;
    public bool HasIsDeviceOutputQualitiesDisable {
      get { return hasIsDeviceOutputQualitiesDisable; }
    }
    public bool IsDeviceOutputQualitiesDisable {
      get { return isDeviceOutputQualitiesDisable_; }
    }
    #region Nested types
    /// <summary>
    /// Container for message types nested inside PrintCapability. It holds the per-media-type
    /// quality entry stored in field 24.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      #region Messages
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class PrintDeviceOutputQuality : pb::GeneratedMessage<PrintDeviceOutputQuality, PrintDeviceOutputQuality.Builder> {
        private PrintDeviceOutputQuality() { }
        private static readonly PrintDeviceOutputQuality defaultInstance = new PrintDeviceOutputQuality().MakeReadOnly();
        /// <summary>
        /// Ordinal-sorted for the same BinarySearch in this type's MergeFrom. The tag array beside
        /// it must stay index-aligned with it.
        /// </summary>
        private static readonly string[] _printDeviceOutputQualityFieldNames = new string[] { "media_type", "page_output_qualities" };
        /// <summary>
        /// 8 is field 1 as a varint (1*8). 16 is field 2 as a varint (2*8). The packed form of
        /// field 2 (18) is accepted only by tag, not by name.
        /// </summary>
        private static readonly uint[] _printDeviceOutputQualityFieldTags = new uint[] { 8, 16 };
        
        public static PrintDeviceOutputQuality DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override PrintDeviceOutputQuality DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override PrintDeviceOutputQuality ThisMessage {
          get { return this; }
        }
        
        public static pbd::MessageDescriptor Descriptor {
          get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_PrintCapability_PrintDeviceOutputQuality__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<PrintDeviceOutputQuality, PrintDeviceOutputQuality.Builder> InternalFieldAccessors {
          get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_PrintCapability_PrintDeviceOutputQuality__FieldAccessorTable; }
        }
        
        public const int MediaTypeFieldNumber = 1;
        private bool hasMediaType;
        /// <summary>
        /// Holds the enum's default(...) value until a value is set or parsed. HasMediaType tells
        /// whether that value is real.
        /// </summary>
        private global::Elravo.Common.Descriptor.Element.PrintMediaType mediaType_;
        public bool HasMediaType {
          get { return hasMediaType; }
        }
        public global::Elravo.Common.Descriptor.Element.PrintMediaType MediaType {
          get { return mediaType_; }
        }
        
        public const int PageOutputQualitiesFieldNumber = 2;
        private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintQualityType> pageOutputQualities_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.PrintQualityType>();
        public scg::IList<global::Elravo.Common.Descriptor.Element.PrintQualityType> PageOutputQualitiesList {
          get { return pbc::Lists.AsReadOnly(pageOutputQualities_); }
        }
        public int PageOutputQualitiesCount {
          get { return pageOutputQualities_.Count; }
        }
        public global::Elravo.Common.Descriptor.Element.PrintQualityType GetPageOutputQualities(int index) {
          return pageOutputQualities_[index];
        }
        
        /// <summary>
        /// Only the media type is required. A builder whose media type is unset fails Build, and
        /// any parent holding such an entry reports itself uninitialized.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasMediaType) return false;
            return true;
          }
        }
        
        public override void WriteTo(pb::ICodedOutputStream output) {
          // Runs the size calculation first so the memoized size is filled before writing starts.
          // The returned value is not used here.
          CalcSerializedSize();
          string[] field_names = _printDeviceOutputQualityFieldNames;
          if (hasMediaType) {
            output.WriteEnum(1, field_names[0], (int) MediaType, MediaType);
          }
          // Empty lists write nothing. Each element gets its own tag (unpacked form), which
          // matches the one tag byte per element counted in CalcSerializedSize.
          if (pageOutputQualities_.Count > 0) {
            output.WriteEnumArray(2, field_names[1], pageOutputQualities_);
          }
          // Unknown fields are written last, so values the parser did not recognise survive a
          // parse-then-write round trip.
          UnknownFields.WriteTo(output);
        }
        
        /// <summary>
        /// -1 marks "not computed". A real size is never negative, so the marker cannot collide
        /// with one, and an empty message caches 0 like any other size.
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
        /// Sums tag plus value bytes for each present field and caches the total. Example: media
        /// type set to a value whose varint is one byte costs 1+1 = 2. Two qualities of one byte
        /// each cost 2 data bytes plus 2 tag bytes = 4. The total is 6 before unknown fields.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;
          
          size = 0;
          if (hasMediaType) {
            size += pb::CodedOutputStream.ComputeEnumSize(1, (int) MediaType);
          }
          {
            int dataSize = 0;
            if (pageOutputQualities_.Count > 0) {
              foreach (global::Elravo.Common.Descriptor.Element.PrintQualityType element in pageOutputQualities_) {
                dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
              }
              size += dataSize;
              // One tag byte per element because field 2's tag, 16, fits in a single varint byte.
              size += pageOutputQualities_.Count;
            }
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// Each overload starts from a fresh builder, so the parsed data is never combined with an
        /// earlier message, and then finishes through BuildParsed.
        /// </summary>
        public static PrintDeviceOutputQuality ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static PrintDeviceOutputQuality ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static PrintDeviceOutputQuality ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static PrintDeviceOutputQuality ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static PrintDeviceOutputQuality ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static PrintDeviceOutputQuality ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Reads a varint length prefix first, then parses exactly that many bytes. This lets
        /// several messages share one stream.
        /// </summary>
        public static PrintDeviceOutputQuality ParseDelimitedFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
        }
        public static PrintDeviceOutputQuality ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
        }
        public static PrintDeviceOutputQuality ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static PrintDeviceOutputQuality ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// Freezes the only repeated list. Scalar fields need no freezing because they are private
        /// and the builder stops writing to this instance once it is read-only.
        /// </summary>
        private PrintDeviceOutputQuality MakeReadOnly() {
          pageOutputQualities_.MakeReadOnly();
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// ToBuilder hands this message to a builder that copies it before its first change, so the
        /// message itself stays untouched.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(PrintDeviceOutputQuality prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed class Builder : pb::GeneratedBuilder<PrintDeviceOutputQuality, Builder> {
          /// <summary>
          /// True while result may be shared with others (the default instance, a prototype, or an
          /// already built message). Any write must then go through PrepareBuilder, which copies it
          /// first.
          /// </summary>
          private bool resultIsReadOnly;
          private PrintDeviceOutputQuality result;
          
          protected override Builder ThisBuilder {
            get { return this; }
          }
          
          /// <summary>
          /// Allocates nothing yet. The shared default instance is used until the first change
          /// forces a copy.
          /// </summary>
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          /// <summary>
          /// Shares the prototype without copying. The read-only flag makes the first change copy
          /// it.
          /// </summary>
          internal Builder(PrintDeviceOutputQuality cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          /// <summary>
          /// Replaces a shared result with a fresh owned copy. The flag is cleared before
          /// MergeFrom(original) because MergeFrom calls PrepareBuilder itself, and with the flag
          /// still set that call would copy again and recurse. If original is the default instance,
          /// MergeFrom returns at once and the copy stays empty.
          /// </summary>
          private PrintDeviceOutputQuality PrepareBuilder() {
            if (resultIsReadOnly) {
              PrintDeviceOutputQuality original = result;
              result = new PrintDeviceOutputQuality();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          
          /// <summary>
          /// Reads result without preparing, so checking never forces a copy.
          /// </summary>
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          /// <summary>
          /// The base class writes through this property for reflective field access, so the
          /// property prepares first and those writes land in an owned copy.
          /// </summary>
          protected override PrintDeviceOutputQuality MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Points back at the shared default instance instead of emptying result in place, so a
          /// message this builder already returned is not affected.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// A read-only result can be shared between the two builders because each copies before
          /// changing it. An owned result is merged into a new builder instead, so the two builders
          /// never hold the same writable lists.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override pbd::MessageDescriptor DescriptorForType {
            get { return global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality.Descriptor; }
          }
          
          public override PrintDeviceOutputQuality DefaultInstanceForType {
            get { return global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality.DefaultInstance; }
          }
          
          /// <summary>
          /// Does not check IsInitialized. It freezes the lists, marks the builder read-only and
          /// returns result. A second call without changes in between returns the same instance.
          /// </summary>
          public override PrintDeviceOutputQuality BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          /// <summary>
          /// Same-type messages take the typed path below. Any other message goes through the base
          /// class, which merges by descriptor.
          /// </summary>
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is PrintDeviceOutputQuality) {
              return MergeFrom((PrintDeviceOutputQuality) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Singular fields set in other overwrite this builder's value, and repeated entries are
          /// appended. Example: qualities [A] merged with other's [B, C] become [A, B, C], and
          /// other's media type replaces this one only if other has one set.
          /// </summary>
          public override Builder MergeFrom(PrintDeviceOutputQuality other) {
            if (other == global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasMediaType) {
              MediaType = other.MediaType;
            }
            if (other.pageOutputQualities_.Count != 0) {
              // Appends all of other's entries. Duplicates are kept, not merged.
              result.pageOutputQualities_.Add(other.pageOutputQualities_);
            }
            // Other's unknown fields are merged as well, so values the parser did not recognise
            // carry over into this builder.
            this.MergeUnknownFields(other.UnknownFields);
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Reads tag after tag until ReadTag reports the end of input. Each recognised tag writes
          /// straight into result, which PrepareBuilder has made owned. The unknown-field builder
          /// is created only when first needed.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            pb::UnknownFieldSet.Builder unknownFields = null;
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // Inputs that name fields instead of numbering them report tag 0 with a name. The
              // name is looked up in the sorted array and turned into its tag. Unmatched names are
              // stored as unknown fields and the loop moves on.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_printDeviceOutputQualityFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _printDeviceOutputQualityFieldTags[field_ordinal];
                else {
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                // A zero tag with no name is not a valid field, so parsing stops with an
                // exception.
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // An end-group tag closes this message when it was read as a group. Unknown
                  // fields gathered so far are committed before the early return, just as at the
                  // normal end.
                  if (pb::WireFormat.IsEndGroupTag(tag)) {
                    if (unknownFields != null) {
                      this.UnknownFields = unknownFields.Build();
                    }
                    return this;
                  }
                  // Any other unrecognised tag is kept as an unknown field rather than dropped, so
                  // writing the message again reproduces it.
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                  break;
                }
                // Field 1 as a varint. ReadEnum returns false for a number that is not a member of
                // the enum. That number is then kept under field 1 in the unknown fields, and the
                // has-flag is not set by this read.
                case 8: {
                  object unknown;
                  if(input.ReadEnum(ref result.mediaType_, out unknown)) {
                    result.hasMediaType = true;
                  } else if(unknown is int) {
                    if (unknownFields == null) {
                      unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                    }
                    unknownFields.MergeVarintField(1, (ulong)(int)unknown);
                  }
                  break;
                }
                // 16 is the one-value form and 18 the packed form of field 2. ReadEnumArray
                // handles both. Numbers it cannot map are returned in unknown and saved under
                // field 2.
                case 16:
                case 18: {
                  scg::ICollection<object> unknown;
                  input.ReadEnumArray(tag, field_name, result.pageOutputQualities_, out unknown);
                  if(unknown != null) {
                    if (unknownFields == null) {
                      unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                    }
                    foreach (object rawValue in unknown) {
                      if (rawValue is int) unknownFields.MergeVarintField(2, (ulong)(int)rawValue);
                    }
                  }
                  break;
                }
              }
            }
            
            // Commits the lazily built unknown-field set. When no unknown data was seen, the
            // existing UnknownFields stay as they are.
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }
          
          
          /// <summary>
          /// Reads result directly. Inspecting a builder never forces a copy.
          /// </summary>
          public bool HasMediaType {
            get { return result.hasMediaType; }
          }
          public global::Elravo.Common.Descriptor.Element.PrintMediaType MediaType {
            get { return result.MediaType; }
            set { SetMediaType(value); }
          }
          /// <summary>
          /// No null check is needed because the value is an enum. The flag is set so the value is
          /// written even when it equals the default.
          /// </summary>
          public Builder SetMediaType(global::Elravo.Common.Descriptor.Element.PrintMediaType value) {
            PrepareBuilder();
            result.hasMediaType = true;
            result.mediaType_ = value;
            return this;
          }
          /// <summary>
          /// Clears the flag and resets the stored value to PLAIN_PAPER, so a later read of
          /// MediaType returns that value while HasMediaType is false.
          /// </summary>
          public Builder ClearMediaType() {
            PrepareBuilder();
            result.hasMediaType = false;
            result.mediaType_ = global::Elravo.Common.Descriptor.Element.PrintMediaType.PLAIN_PAPER;
            return this;
          }
          
          /// <summary>
          /// Prepares first, then returns the builder's writable list, so callers may edit it in
          /// place. Once the builder builds, this same list is frozen.
          /// </summary>
          public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.PrintQualityType> PageOutputQualitiesList {
            get { return PrepareBuilder().pageOutputQualities_; }
          }
          public int PageOutputQualitiesCount {
            get { return result.PageOutputQualitiesCount; }
          }
          public global::Elravo.Common.Descriptor.Element.PrintQualityType GetPageOutputQualities(int index) {
            return result.GetPageOutputQualities(index);
          }
          /// <summary>
          /// The index must already exist. The list indexer handles a bad index, and this method
          /// does not add entries.
          /// </summary>
          public Builder SetPageOutputQualities(int index, global::Elravo.Common.Descriptor.Element.PrintQualityType value) {
            PrepareBuilder();
            result.pageOutputQualities_[index] = value;
            return this;
          }
          public Builder AddPageOutputQualities(global::Elravo.Common.Descriptor.Element.PrintQualityType value) {
            PrepareBuilder();
            result.pageOutputQualities_.Add(value);
            return this;
          }
          public Builder AddRangePageOutputQualities(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.PrintQualityType> values) {
            PrepareBuilder();
            // Appends the whole sequence in one call after preparing the owned copy.
            result.pageOutputQualities_.Add(values);
            return this;
          }
          public Builder ClearPageOutputQualities() {
            PrepareBuilder();
            result.pageOutputQualities_.Clear();
            return this;
          }
        }
        /// <summary>
        /// Reading the Proto class's descriptor forces that class's static initialisation, which
        /// fills the descriptor and accessor tables returned above. The comparison result is thrown
        /// away.
        /// </summary>
        static PrintDeviceOutputQuality() {
          object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintCapability.Descriptor, null);
        }
      }
      
      #endregion
      
    }
    #endregion
    
    /// <summary>
    /// Field 24 holds nested messages, so it is length-delimited (tag 194) and each element is
    /// checked by IsInitialized.
    /// </summary>
    public const int DeviceOutputQualitiesFieldNumber = 24;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality> deviceOutputQualities_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality>();
    public scg::IList<global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality> DeviceOutputQualitiesList {
      get { return deviceOutputQualities_; }
    }
    public int DeviceOutputQualitiesCount {
      get { return deviceOutputQualities_.Count; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality GetDeviceOutputQualities(int index) {
      return deviceOutputQualities_[index];
    }
    
    public const int ConstraintFieldNumber = 25;
    private bool hasConstraint;
    /// <summary>
    /// Null while unset or cleared. The Constraint getter then falls back to the PrintConstraint
    /// default instance.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.PrintConstraint constraint_;
    public bool HasConstraint {
      get { return hasConstraint; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintConstraint Constraint {
      get { return constraint_ ?? global::Elravo.Common.Descriptor.Element.PrintConstraint.DefaultInstance; }
    }
    
    public const int SupplyTypeFieldNumber = 26;
    private bool hasSupplyType;
    /// <summary>
    /// Starts at UNKNOWN, the same value ClearSupplyType restores, so an unset supply type always
    /// reads as UNKNOWN.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.PrintSupplyType supplyType_ = global::Elravo.Common.Descriptor.Element.PrintSupplyType.UNKNOWN;
    public bool HasSupplyType {
      get { return hasSupplyType; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintSupplyType SupplyType {
      get { return supplyType_; }
    }
    
    public const int QueueNameFieldNumber = 27;
    private bool hasQueueName;
    /// <summary>
    /// Starts as "". The same holds for the port and driver names below, so these getters do not
    /// return null when unset.
    /// </summary>
    private string queueName_ = "";
    public bool HasQueueName {
      get { return hasQueueName; }
    }
    public string QueueName {
      get { return queueName_; }
    }
    
    public const int PortNameFieldNumber = 28;
    private bool hasPortName;
    private string portName_ = "";
    public bool HasPortName {
      get { return hasPortName; }
    }
    public string PortName {
      get { return portName_; }
    }
    
    public const int DriverNameFieldNumber = 29;
    private bool hasDriverName;
    private string driverName_ = "";
    public bool HasDriverName {
      get { return hasDriverName; }
    }
    public string DriverName {
      get { return driverName_; }
    }
    
    /// <summary>
    /// Only nested requirements matter here. Each device-quality entry must have its media type,
    /// and the constraint is checked only when present. All other fields are optional and never
    /// make the message uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality element in DeviceOutputQualitiesList) {
          if (!element.IsInitialized) return false;
        }
        if (hasConstraint) {
          if (!Constraint.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Writes present fields in ascending field number. The name index comes from the sorted name
    /// array: field 1 uses field_names[15] ("media_sizes") and field 29 uses field_names[6]
    /// ("driver_name").
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _printCapabilityFieldNames;
      if (mediaSizes_.Count > 0) {
        // Writes each enum with its own tag, not as a packed run, which matches the one tag byte
        // per element counted in CalcSerializedSize.
        output.WriteEnumArray(1, field_names[15], mediaSizes_);
      }
      if (hasMaxCustomMediaSize) {
        // Writes a tag, a length prefix and the nested body. The has-flag, not the getter's
        // default fallback, decides whether it appears.
        output.WriteMessage(2, field_names[14], MaxCustomMediaSize);
      }
      if (hasMinCustomMediaSize) {
        output.WriteMessage(3, field_names[17], MinCustomMediaSize);
      }
      if (trays_.Count > 0) {
        output.WriteEnumArray(4, field_names[28], trays_);
      }
      if (outputBins_.Count > 0) {
        output.WriteEnumArray(5, field_names[18], outputBins_);
      }
      if (mediaTypes_.Count > 0) {
        output.WriteEnumArray(6, field_names[16], mediaTypes_);
      }
      if (hasDuplexSupport) {
        output.WriteBool(7, field_names[7], DuplexSupport);
      }
      if (hasBorderlessSupport) {
        output.WriteBool(8, field_names[1], BorderlessSupport);
      }
      if (printableFileTypes_.Count > 0) {
        output.WriteEnumArray(9, field_names[21], printableFileTypes_);
      }
      if (hasMaxCopyCount) {
        // Writes a varint. A negative count is sign-extended to ten bytes, which ComputeInt32Size
        // counts the same way.
        output.WriteInt32(10, field_names[13], MaxCopyCount);
      }
      if (hasSecurePrintSupport) {
        output.WriteBool(11, field_names[25], SecurePrintSupport);
      }
      if (hasEconoModeSupport) {
        output.WriteBool(12, field_names[8], EconoModeSupport);
      }
      if (colors_.Count > 0) {
        output.WriteEnumArray(13, field_names[2], colors_);
      }
      if (layouts_.Count > 0) {
        output.WriteEnumArray(14, field_names[12], layouts_);
      }
      if (layoutDirections_.Count > 0) {
        output.WriteEnumArray(15, field_names[11], layoutDirections_);
      }
      if (pageOutputQualities_.Count > 0) {
        output.WriteEnumArray(16, field_names[19], pageOutputQualities_);
      }
      if (resolutions_.Count > 0) {
        // Each Resolution is written as its own tagged, length-prefixed message under field 17.
        output.WriteMessageArray(17, field_names[23], resolutions_);
      }
      if (scalingTypes_.Count > 0) {
        output.WriteEnumArray(18, field_names[24], scalingTypes_);
      }
      if (encodings_.Count > 0) {
        output.WriteEnumArray(19, field_names[0], encodings_);
      }
      if (hasSerializableData) {
        output.WriteString(20, field_names[26], SerializableData);
      }
      if (hasCopyPrintSupport) {
        output.WriteBool(21, field_names[4], CopyPrintSupport);
      }
      if (hasLabelPrintSupport) {
        output.WriteBool(22, field_names[10], LabelPrintSupport);
      }
      if (hasIsDeviceOutputQualitiesDisable) {
        output.WriteBool(23, field_names[9], IsDeviceOutputQualitiesDisable);
      }
      if (deviceOutputQualities_.Count > 0) {
        // Each quality entry is written as a separate message under field 24 with its own length
        // prefix.
        output.WriteMessageArray(24, field_names[5], deviceOutputQualities_);
      }
      if (hasConstraint) {
        output.WriteMessage(25, field_names[3], Constraint);
      }
      if (hasSupplyType) {
        // Writes the numeric enum value, so a value outside the enum's named members is still
        // written as its number.
        output.WriteEnum(26, field_names[27], (int) SupplyType, SupplyType);
      }
      if (hasQueueName) {
        output.WriteString(27, field_names[22], QueueName);
      }
      if (hasPortName) {
        output.WriteString(28, field_names[20], PortName);
      }
      if (hasDriverName) {
        output.WriteString(29, field_names[6], DriverName);
      }
      // Unknown fields come last here, which matches their place in the size sum.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// Same -1 marker as in the nested type. Once a size is cached, later calls return it without
    /// summing again.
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
    /// Adds up the bytes WriteTo will produce, one block per field in field-number order, and
    /// caches the total. For each repeated enum it adds the varint sizes of the values plus one tag
    /// per element.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      {
        int dataSize = 0;
        if (mediaSizes_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.MediaSize element in mediaSizes_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          // One byte per tag for fields 1 to 15: their tags are at most 15*8+2 = 122, below 128,
          // so each fits in one varint byte.
          size += mediaSizes_.Count;
        }
      }
      if (hasMaxCustomMediaSize) {
        // ComputeMessageSize includes the tag, the length prefix and the nested message's own
        // size.
        size += pb::CodedOutputStream.ComputeMessageSize(2, MaxCustomMediaSize);
      }
      if (hasMinCustomMediaSize) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, MinCustomMediaSize);
      }
      {
        int dataSize = 0;
        if (trays_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.PrintInputTray element in trays_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += trays_.Count;
        }
      }
      {
        int dataSize = 0;
        if (outputBins_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.PrintOutputBin element in outputBins_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += outputBins_.Count;
        }
      }
      {
        int dataSize = 0;
        if (mediaTypes_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.PrintMediaType element in mediaTypes_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += mediaTypes_.Count;
        }
      }
      if (hasDuplexSupport) {
        size += pb::CodedOutputStream.ComputeBoolSize(7, DuplexSupport);
      }
      if (hasBorderlessSupport) {
        size += pb::CodedOutputStream.ComputeBoolSize(8, BorderlessSupport);
      }
      {
        int dataSize = 0;
        if (printableFileTypes_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.FileType element in printableFileTypes_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += printableFileTypes_.Count;
        }
      }
      if (hasMaxCopyCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, MaxCopyCount);
      }
      if (hasSecurePrintSupport) {
        size += pb::CodedOutputStream.ComputeBoolSize(11, SecurePrintSupport);
      }
      if (hasEconoModeSupport) {
        size += pb::CodedOutputStream.ComputeBoolSize(12, EconoModeSupport);
      }
      {
        int dataSize = 0;
        if (colors_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.PrintColor element in colors_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += colors_.Count;
        }
      }
      {
        int dataSize = 0;
        if (layouts_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.LayoutType element in layouts_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += layouts_.Count;
        }
      }
      {
        int dataSize = 0;
        if (layoutDirections_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.LayoutDirection element in layoutDirections_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += layoutDirections_.Count;
        }
      }
      {
        int dataSize = 0;
        if (pageOutputQualities_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.PrintQualityType element in pageOutputQualities_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          // Field 16's tag is 16*8 = 128, which needs two varint bytes. Example: three qualities
          // with one-byte values cost 3 data bytes plus 3*2 tag bytes = 9.
          size += 2 * pageOutputQualities_.Count;
        }
      }
      foreach (global::Elravo.Common.Descriptor.Element.Resolution element in ResolutionsList) {
        // Each Resolution costs its two-byte tag (136 or more), its length prefix and its body. An
        // empty list adds nothing.
        size += pb::CodedOutputStream.ComputeMessageSize(17, element);
      }
      {
        int dataSize = 0;
        if (scalingTypes_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType element in scalingTypes_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          // Two tag bytes per element again: field 18's tag is 144.
          size += 2 * scalingTypes_.Count;
        }
      }
      {
        int dataSize = 0;
        if (encodings_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.PrintEncodingType element in encodings_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          // Field 19's tag is 152, also two bytes per element.
          size += 2 * encodings_.Count;
        }
      }
      if (hasSerializableData) {
        // Counts the tag, the length prefix and the UTF-8 byte length of the string. Non-ASCII
        // characters take more than one byte each.
        size += pb::CodedOutputStream.ComputeStringSize(20, SerializableData);
      }
      if (hasCopyPrintSupport) {
        size += pb::CodedOutputStream.ComputeBoolSize(21, CopyPrintSupport);
      }
      if (hasLabelPrintSupport) {
        size += pb::CodedOutputStream.ComputeBoolSize(22, LabelPrintSupport);
      }
      if (hasIsDeviceOutputQualitiesDisable) {
        size += pb::CodedOutputStream.ComputeBoolSize(23, IsDeviceOutputQualitiesDisable);
      }
      foreach (global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality element in DeviceOutputQualitiesList) {
        // Uses each entry's own cached size plus field 24's tag and a length prefix.
        size += pb::CodedOutputStream.ComputeMessageSize(24, element);
      }
      if (hasConstraint) {
        size += pb::CodedOutputStream.ComputeMessageSize(25, Constraint);
      }
      if (hasSupplyType) {
        size += pb::CodedOutputStream.ComputeEnumSize(26, (int) SupplyType);
      }
      if (hasQueueName) {
        size += pb::CodedOutputStream.ComputeStringSize(27, QueueName);
      }
      if (hasPortName) {
        size += pb::CodedOutputStream.ComputeStringSize(28, PortName);
      }
      if (hasDriverName) {
        size += pb::CodedOutputStream.ComputeStringSize(29, DriverName);
      }
      // Unknown fields are included so the cached size equals the byte count WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Merges into a fresh builder and finishes with BuildParsed. The extension-registry overloads
    /// pass the registry on to nested reads.
    /// </summary>
    public static PrintCapability ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PrintCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PrintCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PrintCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PrintCapability ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PrintCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads the varint length prefix, then parses exactly that many bytes as one message.
    /// </summary>
    public static PrintCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PrintCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PrintCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PrintCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes every repeated list, thirteen in all. A new repeated field must be added here too,
    /// or its list would stay writable after building.
    /// </summary>
    private PrintCapability MakeReadOnly() {
      mediaSizes_.MakeReadOnly();
      trays_.MakeReadOnly();
      outputBins_.MakeReadOnly();
      mediaTypes_.MakeReadOnly();
      printableFileTypes_.MakeReadOnly();
      colors_.MakeReadOnly();
      layouts_.MakeReadOnly();
      layoutDirections_.MakeReadOnly();
      pageOutputQualities_.MakeReadOnly();
      resolutions_.MakeReadOnly();
      scalingTypes_.MakeReadOnly();
      encodings_.MakeReadOnly();
      deviceOutputQualities_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this message until its first change and then works on a copy, so this
    /// message keeps its values.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PrintCapability prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PrintCapability, Builder> {
      /// <summary>
      /// True while result is shared (the default instance, a prototype, or a message this builder
      /// already returned). Writes must first copy it through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;
      private PrintCapability result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PrintCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copies a shared result into a new owned message. The flag is cleared before
      /// MergeFrom(original), which calls back into PrepareBuilder and would otherwise recurse.
      /// Copying the default instance stops at MergeFrom's early return and leaves an empty
      /// message.
      /// </summary>
      private PrintCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          PrintCapability original = result;
          result = new PrintCapability();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Preparing here means base-class reflective setters write into the owned copy and not into
      /// a shared message.
      /// </summary>
      protected override PrintCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Switches back to the shared default instance, leaving any message this builder already
      /// returned unchanged.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result is shared because both builders copy before writing. An owned one is
      /// merged into a new builder so the two never edit the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Descriptor; }
      }
      
      public override PrintCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.DefaultInstance; }
      }
      
      /// <summary>
      /// Skips the initialization check that Build performs. It freezes every list, marks the
      /// builder read-only and returns result, so further builder changes start a new copy.
      /// </summary>
      public override PrintCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PrintCapability) {
          return MergeFrom((PrintCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Appends repeated fields, overwrites singular scalars and strings that other has set, and
      /// merges message fields recursively. Example: trays [X] merged with other's [Y] become [X,
      /// Y], while other's DuplexSupport replaces this one only when other has it set.
      /// </summary>
      public override Builder MergeFrom(PrintCapability other) {
        if (other == global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.DefaultInstance) return this;
        PrepareBuilder();
        if (other.mediaSizes_.Count != 0) {
          result.mediaSizes_.Add(other.mediaSizes_);
        }
        if (other.HasMaxCustomMediaSize) {
          // Merging, not replacing: RectSize fields set in other overwrite, and fields other
          // leaves unset keep this builder's values.
          MergeMaxCustomMediaSize(other.MaxCustomMediaSize);
        }
        if (other.HasMinCustomMediaSize) {
          MergeMinCustomMediaSize(other.MinCustomMediaSize);
        }
        if (other.trays_.Count != 0) {
          result.trays_.Add(other.trays_);
        }
        if (other.outputBins_.Count != 0) {
          result.outputBins_.Add(other.outputBins_);
        }
        if (other.mediaTypes_.Count != 0) {
          result.mediaTypes_.Add(other.mediaTypes_);
        }
        if (other.HasDuplexSupport) {
          // Goes through the property setter and then SetDuplexSupport. Its PrepareBuilder call
          // does nothing, because the copy was already made above.
          DuplexSupport = other.DuplexSupport;
        }
        if (other.HasBorderlessSupport) {
          BorderlessSupport = other.BorderlessSupport;
        }
        if (other.printableFileTypes_.Count != 0) {
          result.printableFileTypes_.Add(other.printableFileTypes_);
        }
        if (other.HasMaxCopyCount) {
          MaxCopyCount = other.MaxCopyCount;
        }
        if (other.HasSecurePrintSupport) {
          SecurePrintSupport = other.SecurePrintSupport;
        }
        if (other.HasEconoModeSupport) {
          EconoModeSupport = other.EconoModeSupport;
        }
        if (other.colors_.Count != 0) {
          result.colors_.Add(other.colors_);
        }
        if (other.layouts_.Count != 0) {
          result.layouts_.Add(other.layouts_);
        }
        if (other.layoutDirections_.Count != 0) {
          result.layoutDirections_.Add(other.layoutDirections_);
        }
        if (other.pageOutputQualities_.Count != 0) {
          result.pageOutputQualities_.Add(other.pageOutputQualities_);
        }
        if (other.resolutions_.Count != 0) {
          result.resolutions_.Add(other.resolutions_);
        }
        if (other.scalingTypes_.Count != 0) {
          result.scalingTypes_.Add(other.scalingTypes_);
        }
        if (other.encodings_.Count != 0) {
          result.encodings_.Add(other.encodings_);
        }
        if (other.HasSerializableData) {
          SerializableData = other.SerializableData;
        }
        if (other.HasCopyPrintSupport) {
          CopyPrintSupport = other.CopyPrintSupport;
        }
        if (other.HasLabelPrintSupport) {
          LabelPrintSupport = other.LabelPrintSupport;
        }
        if (other.HasIsDeviceOutputQualitiesDisable) {
          IsDeviceOutputQualitiesDisable = other.IsDeviceOutputQualitiesDisable;
        }
        if (other.deviceOutputQualities_.Count != 0) {
          result.deviceOutputQualities_.Add(other.deviceOutputQualities_);
        }
        if (other.HasConstraint) {
          // The constraint is merged the same way as the custom media sizes, through its own
          // builder, so a partial constraint in other does not erase existing values.
          MergeConstraint(other.Constraint);
        }
        if (other.HasSupplyType) {
          SupplyType = other.SupplyType;
        }
        if (other.HasQueueName) {
          QueueName = other.QueueName;
        }
        if (other.HasPortName) {
          PortName = other.PortName;
        }
        if (other.HasDriverName) {
          DriverName = other.DriverName;
        }
        // Other's unknown fields are merged in as well, so they survive when the merged result is
        // written out.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes this message. Repeated fields
      /// append, scalars overwrite, and message fields merge with the value already present.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-based inputs report tag 0 plus a name. For example "trays", at the last index,
          // maps to tag 32, which is field 4 as a varint. Names not in the array are kept as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_printCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _printCapabilityFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name cannot identify any field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends parsing at the end of an enclosing group. Unknown fields seen so far are
              // committed first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // 8 is field 1 as a single varint and 10 is field 1 as a packed run. Both go through
            // ReadEnumArray. Numbers outside the enum are saved under field 1 in the unknown
            // fields.
            case 8:
            case 10: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.mediaSizes_, out unknown);
              if(unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknown) {
                  if (rawValue is int) unknownFields.MergeVarintField(1, (ulong)(int)rawValue);
                }
              }
              break;
            }
            // Field 2, length-delimited. If the field was already present, the stored value is
            // loaded into the sub-builder first, so a second occurrence in the stream merges with
            // the first. BuildPartial allows an incomplete RectSize here.
            case 18: {
              global::Elravo.Common.Descriptor.Element.RectSize.Builder subBuilder = global::Elravo.Common.Descriptor.Element.RectSize.CreateBuilder();
              if (result.hasMaxCustomMediaSize) {
                subBuilder.MergeFrom(MaxCustomMediaSize);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MaxCustomMediaSize = subBuilder.BuildPartial();
              break;
            }
            // Field 3 follows the same merge-on-repeat rule as field 2 above.
            case 26: {
              global::Elravo.Common.Descriptor.Element.RectSize.Builder subBuilder = global::Elravo.Common.Descriptor.Element.RectSize.CreateBuilder();
              if (result.hasMinCustomMediaSize) {
                subBuilder.MergeFrom(MinCustomMediaSize);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MinCustomMediaSize = subBuilder.BuildPartial();
              break;
            }
            case 32:
            case 34: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.trays_, out unknown);
              if(unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknown) {
                  if (rawValue is int) unknownFields.MergeVarintField(4, (ulong)(int)rawValue);
                }
              }
              break;
            }
            case 40:
            case 42: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.outputBins_, out unknown);
              if(unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknown) {
                  if (rawValue is int) unknownFields.MergeVarintField(5, (ulong)(int)rawValue);
                }
              }
              break;
            }
            case 48:
            case 50: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.mediaTypes_, out unknown);
              if(unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknown) {
                  if (rawValue is int) unknownFields.MergeVarintField(6, (ulong)(int)rawValue);
                }
              }
              break;
            }
            case 56: {
              // ReadBool reports whether a value was read, and that result becomes the has-flag. A
              // repeated occurrence simply overwrites.
              result.hasDuplexSupport = input.ReadBool(ref result.duplexSupport_);
              break;
            }
            case 64: {
              result.hasBorderlessSupport = input.ReadBool(ref result.borderlessSupport_);
              break;
            }
            case 72:
            case 74: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.printableFileTypes_, out unknown);
              if(unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknown) {
                  if (rawValue is int) unknownFields.MergeVarintField(9, (ulong)(int)rawValue);
                }
              }
              break;
            }
            case 80: {
              // A negative varint is read back as the same negative int32. No range check is made.
              result.hasMaxCopyCount = input.ReadInt32(ref result.maxCopyCount_);
              break;
            }
            case 88: {
              result.hasSecurePrintSupport = input.ReadBool(ref result.securePrintSupport_);
              break;
            }
            case 96: {
              result.hasEconoModeSupport = input.ReadBool(ref result.econoModeSupport_);
              break;
            }
            case 104:
            case 106: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.colors_, out unknown);
              if(unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknown) {
                  if (rawValue is int) unknownFields.MergeVarintField(13, (ulong)(int)rawValue);
                }
              }
              break;
            }
            case 112:
            case 114: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.layouts_, out unknown);
              if(unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknown) {
                  if (rawValue is int) unknownFields.MergeVarintField(14, (ulong)(int)rawValue);
                }
              }
              break;
            }
            case 120:
            case 122: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.layoutDirections_, out unknown);
              if(unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknown) {
                  if (rawValue is int) unknownFields.MergeVarintField(15, (ulong)(int)rawValue);
                }
              }
              break;
            }
            case 128:
            case 130: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.pageOutputQualities_, out unknown);
              if(unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknown) {
                  if (rawValue is int) unknownFields.MergeVarintField(16, (ulong)(int)rawValue);
                }
              }
              break;
            }
            // Only the length-delimited tag 138 is accepted. Each occurrence adds one Resolution
            // parsed with the default instance as its prototype.
            case 138: {
              input.ReadMessageArray(tag, field_name, result.resolutions_, global::Elravo.Common.Descriptor.Element.Resolution.DefaultInstance, extensionRegistry);
              break;
            }
            case 144:
            case 146: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.scalingTypes_, out unknown);
              if(unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknown) {
                  if (rawValue is int) unknownFields.MergeVarintField(18, (ulong)(int)rawValue);
                }
              }
              break;
            }
            case 152:
            case 154: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.encodings_, out unknown);
              if(unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknown) {
                  if (rawValue is int) unknownFields.MergeVarintField(19, (ulong)(int)rawValue);
                }
              }
              break;
            }
            case 162: {
              result.hasSerializableData = input.ReadString(ref result.serializableData_);
              break;
            }
            case 168: {
              result.hasCopyPrintSupport = input.ReadBool(ref result.copyPrintSupport_);
              break;
            }
            case 176: {
              result.hasLabelPrintSupport = input.ReadBool(ref result.labelPrintSupport_);
              break;
            }
            case 184: {
              result.hasIsDeviceOutputQualitiesDisable = input.ReadBool(ref result.isDeviceOutputQualitiesDisable_);
              break;
            }
            case 194: {
              // Each tag-194 occurrence appends one quality entry. The entries' required media
              // type is checked later by IsInitialized, not here.
              input.ReadMessageArray(tag, field_name, result.deviceOutputQualities_, global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality.DefaultInstance, extensionRegistry);
              break;
            }
            // Field 25 follows the same merge-on-repeat rule as the custom media sizes.
            case 202: {
              global::Elravo.Common.Descriptor.Element.PrintConstraint.Builder subBuilder = global::Elravo.Common.Descriptor.Element.PrintConstraint.CreateBuilder();
              if (result.hasConstraint) {
                subBuilder.MergeFrom(Constraint);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Constraint = subBuilder.BuildPartial();
              break;
            }
            // Field 26 as a varint. A number outside PrintSupplyType is kept under field 26 in the
            // unknown fields, and this read does not set the flag.
            case 208: {
              object unknown;
              if(input.ReadEnum(ref result.supplyType_, out unknown)) {
                result.hasSupplyType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(26, (ulong)(int)unknown);
              }
              break;
            }
            case 218: {
              // Strings replace any earlier value. A later occurrence of the same field wins.
              result.hasQueueName = input.ReadString(ref result.queueName_);
              break;
            }
            case 226: {
              result.hasPortName = input.ReadString(ref result.portName_);
              break;
            }
            case 234: {
              result.hasDriverName = input.ReadString(ref result.driverName_);
              break;
            }
          }
        }
        
        // Commits the unknown fields only if any were seen, so a clean stream leaves UnknownFields
        // untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Returns the owned writable list after preparing. Edits made through it show in the next
      /// build, and the list is frozen once that build happens.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.MediaSize> MediaSizesList {
        get { return PrepareBuilder().mediaSizes_; }
      }
      public int MediaSizesCount {
        get { return result.MediaSizesCount; }
      }
      public global::Elravo.Common.Descriptor.Element.MediaSize GetMediaSizes(int index) {
        return result.GetMediaSizes(index);
      }
      /// <summary>
      /// Replaces an existing entry. The index must already be within the list.
      /// </summary>
      public Builder SetMediaSizes(int index, global::Elravo.Common.Descriptor.Element.MediaSize value) {
        PrepareBuilder();
        result.mediaSizes_[index] = value;
        return this;
      }
      public Builder AddMediaSizes(global::Elravo.Common.Descriptor.Element.MediaSize value) {
        PrepareBuilder();
        result.mediaSizes_.Add(value);
        return this;
      }
      public Builder AddRangeMediaSizes(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.MediaSize> values) {
        PrepareBuilder();
        result.mediaSizes_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's copy. Messages built earlier keep their frozen lists.
      /// </summary>
      public Builder ClearMediaSizes() {
        PrepareBuilder();
        result.mediaSizes_.Clear();
        return this;
      }
      
      public bool HasMaxCustomMediaSize {
        get { return result.hasMaxCustomMediaSize; }
      }
      public global::Elravo.Common.Descriptor.Element.RectSize MaxCustomMediaSize {
        get { return result.MaxCustomMediaSize; }
        set { SetMaxCustomMediaSize(value); }
      }
      /// <summary>
      /// Null is rejected because a missing message is expressed by clearing, not by storing null.
      /// </summary>
      public Builder SetMaxCustomMediaSize(global::Elravo.Common.Descriptor.Element.RectSize value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMaxCustomMediaSize = true;
        result.maxCustomMediaSize_ = value;
        return this;
      }
      /// <summary>
      /// Builds the sub-builder with Build, which throws UninitializedMessageException if the
      /// RectSize is incomplete, and stores the result.
      /// </summary>
      public Builder SetMaxCustomMediaSize(global::Elravo.Common.Descriptor.Element.RectSize.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMaxCustomMediaSize = true;
        result.maxCustomMediaSize_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges only into a real stored value. When the field is unset, or holds the RectSize
      /// default instance, value is stored as it is. Otherwise a builder over the current value
      /// takes value's set fields on top of the existing ones.
      /// </summary>
      public Builder MergeMaxCustomMediaSize(global::Elravo.Common.Descriptor.Element.RectSize value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMaxCustomMediaSize &&
            result.maxCustomMediaSize_ != global::Elravo.Common.Descriptor.Element.RectSize.DefaultInstance) {
          result.maxCustomMediaSize_ = global::Elravo.Common.Descriptor.Element.RectSize.CreateBuilder(result.maxCustomMediaSize_).MergeFrom(value).BuildPartial();
        } else {
          result.maxCustomMediaSize_ = value;
        }
        result.hasMaxCustomMediaSize = true;
        return this;
      }
      /// <summary>
      /// Stores null and clears the flag. The getter then returns the RectSize default instance,
      /// and the field is no longer written.
      /// </summary>
      public Builder ClearMaxCustomMediaSize() {
        PrepareBuilder();
        result.hasMaxCustomMediaSize = false;
        result.maxCustomMediaSize_ = null;
        return this;
      }
      
      public bool HasMinCustomMediaSize {
        get { return result.hasMinCustomMediaSize; }
      }
      public global::Elravo.Common.Descriptor.Element.RectSize MinCustomMediaSize {
        get { return result.MinCustomMediaSize; }
        set { SetMinCustomMediaSize(value); }
      }
      public Builder SetMinCustomMediaSize(global::Elravo.Common.Descriptor.Element.RectSize value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMinCustomMediaSize = true;
        result.minCustomMediaSize_ = value;
        return this;
      }
      public Builder SetMinCustomMediaSize(global::Elravo.Common.Descriptor.Element.RectSize.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMinCustomMediaSize = true;
        result.minCustomMediaSize_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same rule as MergeMaxCustomMediaSize: a field-wise merge only when a non-default minimum
      /// is already stored, otherwise plain storage.
      /// </summary>
      public Builder MergeMinCustomMediaSize(global::Elravo.Common.Descriptor.Element.RectSize value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMinCustomMediaSize &&
            result.minCustomMediaSize_ != global::Elravo.Common.Descriptor.Element.RectSize.DefaultInstance) {
          result.minCustomMediaSize_ = global::Elravo.Common.Descriptor.Element.RectSize.CreateBuilder(result.minCustomMediaSize_).MergeFrom(value).BuildPartial();
        } else {
          result.minCustomMediaSize_ = value;
        }
        result.hasMinCustomMediaSize = true;
        return this;
      }
      /// <summary>
      /// Stores null and clears the flag. Reads then fall back to the RectSize default instance.
      /// </summary>
      public Builder ClearMinCustomMediaSize() {
        PrepareBuilder();
        result.hasMinCustomMediaSize = false;
        result.minCustomMediaSize_ = null;
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.PrintInputTray> TraysList {
        get { return PrepareBuilder().trays_; }
      }
      public int TraysCount {
        get { return result.TraysCount; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintInputTray GetTrays(int index) {
        return result.GetTrays(index);
      }
      /// <summary>
      /// Enum entries need no null check. Only the index has to exist.
      /// </summary>
      public Builder SetTrays(int index, global::Elravo.Common.Descriptor.Element.PrintInputTray value) {
        PrepareBuilder();
        result.trays_[index] = value;
        return this;
      }
      public Builder AddTrays(global::Elravo.Common.Descriptor.Element.PrintInputTray value) {
        PrepareBuilder();
        result.trays_.Add(value);
        return this;
      }
      public Builder AddRangeTrays(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.PrintInputTray> values) {
        PrepareBuilder();
        result.trays_.Add(values);
        return this;
      }
      public Builder ClearTrays() {
        PrepareBuilder();
        result.trays_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.PrintOutputBin> OutputBinsList {
        get { return PrepareBuilder().outputBins_; }
      }
      public int OutputBinsCount {
        get { return result.OutputBinsCount; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintOutputBin GetOutputBins(int index) {
        return result.GetOutputBins(index);
      }
      /// <summary>
      /// Same in-place replacement as the other enum lists, under field 5.
      /// </summary>
      public Builder SetOutputBins(int index, global::Elravo.Common.Descriptor.Element.PrintOutputBin value) {
        PrepareBuilder();
        result.outputBins_[index] = value;
        return this;
      }
      public Builder AddOutputBins(global::Elravo.Common.Descriptor.Element.PrintOutputBin value) {
        PrepareBuilder();
        result.outputBins_.Add(value);
        return this;
      }
      public Builder AddRangeOutputBins(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.PrintOutputBin> values) {
        PrepareBuilder();
        result.outputBins_.Add(values);
        return this;
      }
      public Builder ClearOutputBins() {
        PrepareBuilder();
        result.outputBins_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.PrintMediaType> MediaTypesList {
        get { return PrepareBuilder().mediaTypes_; }
      }
      public int MediaTypesCount {
        get { return result.MediaTypesCount; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintMediaType GetMediaTypes(int index) {
        return result.GetMediaTypes(index);
      }
      public Builder SetMediaTypes(int index, global::Elravo.Common.Descriptor.Element.PrintMediaType value) {
        PrepareBuilder();
        result.mediaTypes_[index] = value;
        return this;
      }
      public Builder AddMediaTypes(global::Elravo.Common.Descriptor.Element.PrintMediaType value) {
        PrepareBuilder();
        result.mediaTypes_.Add(value);
        return this;
      }
      public Builder AddRangeMediaTypes(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.PrintMediaType> values) {
        PrepareBuilder();
        result.mediaTypes_.Add(values);
        return this;
      }
      public Builder ClearMediaTypes() {
        PrepareBuilder();
        result.mediaTypes_.Clear();
        return this;
      }
      
      public bool HasDuplexSupport {
        get { return result.hasDuplexSupport; }
      }
      public bool DuplexSupport {
        get { return result.DuplexSupport; }
        set { SetDuplexSupport(value); }
      }
      /// <summary>
      /// Sets the flag too, so an explicit false is written to the wire and survives merging.
      /// </summary>
      public Builder SetDuplexSupport(bool value) {
        PrepareBuilder();
        result.hasDuplexSupport = true;
        result.duplexSupport_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and the value, so the field is no longer written and reads false.
      /// </summary>
      public Builder ClearDuplexSupport() {
        PrepareBuilder();
        result.hasDuplexSupport = false;
        result.duplexSupport_ = false;
        return this;
      }
      
      public bool HasBorderlessSupport {
        get { return result.hasBorderlessSupport; }
      }
      public bool BorderlessSupport {
        get { return result.BorderlessSupport; }
        set { SetBorderlessSupport(value); }
      }
      public Builder SetBorderlessSupport(bool value) {
        PrepareBuilder();
        result.hasBorderlessSupport = true;
        result.borderlessSupport_ = value;
        return this;
      }
      public Builder ClearBorderlessSupport() {
        PrepareBuilder();
        result.hasBorderlessSupport = false;
        result.borderlessSupport_ = false;
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.FileType> PrintableFileTypesList {
        get { return PrepareBuilder().printableFileTypes_; }
      }
      public int PrintableFileTypesCount {
        get { return result.PrintableFileTypesCount; }
      }
      public global::Elravo.Common.Descriptor.Element.FileType GetPrintableFileTypes(int index) {
        return result.GetPrintableFileTypes(index);
      }
      public Builder SetPrintableFileTypes(int index, global::Elravo.Common.Descriptor.Element.FileType value) {
        PrepareBuilder();
        result.printableFileTypes_[index] = value;
        return this;
      }
      public Builder AddPrintableFileTypes(global::Elravo.Common.Descriptor.Element.FileType value) {
        PrepareBuilder();
        result.printableFileTypes_.Add(value);
        return this;
      }
      public Builder AddRangePrintableFileTypes(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.FileType> values) {
        PrepareBuilder();
        result.printableFileTypes_.Add(values);
        return this;
      }
      public Builder ClearPrintableFileTypes() {
        PrepareBuilder();
        result.printableFileTypes_.Clear();
        return this;
      }
      
      public bool HasMaxCopyCount {
        get { return result.hasMaxCopyCount; }
      }
      public int MaxCopyCount {
        get { return result.MaxCopyCount; }
        set { SetMaxCopyCount(value); }
      }
      /// <summary>
      /// Stores any int as given, including zero and negatives. Nothing here limits the range.
      /// </summary>
      public Builder SetMaxCopyCount(int value) {
        PrepareBuilder();
        result.hasMaxCopyCount = true;
        result.maxCopyCount_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and resets the value to 0, matching the reading of an unset count.
      /// </summary>
      public Builder ClearMaxCopyCount() {
        PrepareBuilder();
        result.hasMaxCopyCount = false;
        result.maxCopyCount_ = 0;
        return this;
      }
      
      public bool HasSecurePrintSupport {
        get { return result.hasSecurePrintSupport; }
      }
      public bool SecurePrintSupport {
        get { return result.SecurePrintSupport; }
        set { SetSecurePrintSupport(value); }
      }
      public Builder SetSecurePrintSupport(bool value) {
        PrepareBuilder();
        result.hasSecurePrintSupport = true;
        result.securePrintSupport_ = value;
        return this;
      }
      public Builder ClearSecurePrintSupport() {
        PrepareBuilder();
        result.hasSecurePrintSupport = false;
        result.securePrintSupport_ = false;
        return this;
      }
      
      public bool HasEconoModeSupport {
        get { return result.hasEconoModeSupport; }
      }
      public bool EconoModeSupport {
        get { return result.EconoModeSupport; }
        set { SetEconoModeSupport(value); }
      }
      public Builder SetEconoModeSupport(bool value) {
        PrepareBuilder();
        result.hasEconoModeSupport = true;
        result.econoModeSupport_ = value;
        return this;
      }
      public Builder ClearEconoModeSupport() {
        PrepareBuilder();
        result.hasEconoModeSupport = false;
        result.econoModeSupport_ = false;
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.PrintColor> ColorsList {
        get { return PrepareBuilder().colors_; }
      }
      public int ColorsCount {
        get { return result.ColorsCount; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintColor GetColors(int index) {
        return result.GetColors(index);
      }
      /// <summary>
      /// Replaces an existing colour entry. No null check is needed because the value is an enum.
      /// </summary>
      public Builder SetColors(int index, global::Elravo.Common.Descriptor.Element.PrintColor value) {
        PrepareBuilder();
        result.colors_[index] = value;
        return this;
      }
      public Builder AddColors(global::Elravo.Common.Descriptor.Element.PrintColor value) {
        PrepareBuilder();
        result.colors_.Add(value);
        return this;
      }
      public Builder AddRangeColors(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.PrintColor> values) {
        PrepareBuilder();
        result.colors_.Add(values);
        return this;
      }
      public Builder ClearColors() {
        PrepareBuilder();
        result.colors_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.LayoutType> LayoutsList {
        get { return PrepareBuilder().layouts_; }
      }
      public int LayoutsCount {
        get { return result.LayoutsCount; }
      }
      public global::Elravo.Common.Descriptor.Element.LayoutType GetLayouts(int index) {
        return result.GetLayouts(index);
      }
      public Builder SetLayouts(int index, global::Elravo.Common.Descriptor.Element.LayoutType value) {
        PrepareBuilder();
        result.layouts_[index] = value;
        return this;
      }
      public Builder AddLayouts(global::Elravo.Common.Descriptor.Element.LayoutType value) {
        PrepareBuilder();
        result.layouts_.Add(value);
        return this;
      }
      public Builder AddRangeLayouts(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.LayoutType> values) {
        PrepareBuilder();
        result.layouts_.Add(values);
        return this;
      }
      public Builder ClearLayouts() {
        PrepareBuilder();
        result.layouts_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.LayoutDirection> LayoutDirectionsList {
        get { return PrepareBuilder().layoutDirections_; }
      }
      public int LayoutDirectionsCount {
        get { return result.LayoutDirectionsCount; }
      }
      public global::Elravo.Common.Descriptor.Element.LayoutDirection GetLayoutDirections(int index) {
        return result.GetLayoutDirections(index);
      }
      public Builder SetLayoutDirections(int index, global::Elravo.Common.Descriptor.Element.LayoutDirection value) {
        PrepareBuilder();
        result.layoutDirections_[index] = value;
        return this;
      }
      public Builder AddLayoutDirections(global::Elravo.Common.Descriptor.Element.LayoutDirection value) {
        PrepareBuilder();
        result.layoutDirections_.Add(value);
        return this;
      }
      public Builder AddRangeLayoutDirections(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.LayoutDirection> values) {
        PrepareBuilder();
        result.layoutDirections_.Add(values);
        return this;
      }
      public Builder ClearLayoutDirections() {
        PrepareBuilder();
        result.layoutDirections_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.PrintQualityType> PageOutputQualitiesList {
        get { return PrepareBuilder().pageOutputQualities_; }
      }
      public int PageOutputQualitiesCount {
        get { return result.PageOutputQualitiesCount; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintQualityType GetPageOutputQualities(int index) {
        return result.GetPageOutputQualities(index);
      }
      public Builder SetPageOutputQualities(int index, global::Elravo.Common.Descriptor.Element.PrintQualityType value) {
        PrepareBuilder();
        result.pageOutputQualities_[index] = value;
        return this;
      }
      public Builder AddPageOutputQualities(global::Elravo.Common.Descriptor.Element.PrintQualityType value) {
        PrepareBuilder();
        result.pageOutputQualities_.Add(value);
        return this;
      }
      public Builder AddRangePageOutputQualities(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.PrintQualityType> values) {
        PrepareBuilder();
        result.pageOutputQualities_.Add(values);
        return this;
      }
      public Builder ClearPageOutputQualities() {
        PrepareBuilder();
        result.pageOutputQualities_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.Resolution> ResolutionsList {
        get { return PrepareBuilder().resolutions_; }
      }
      public int ResolutionsCount {
        get { return result.ResolutionsCount; }
      }
      public global::Elravo.Common.Descriptor.Element.Resolution GetResolutions(int index) {
        return result.GetResolutions(index);
      }
      /// <summary>
      /// Message entries are checked for null, unlike the enum lists, so the list holds no null
      /// Resolution.
      /// </summary>
      public Builder SetResolutions(int index, global::Elravo.Common.Descriptor.Element.Resolution value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.resolutions_[index] = value;
        return this;
      }
      /// <summary>
      /// Calls Build on the sub-builder, which throws UninitializedMessageException if the
      /// Resolution is incomplete, and stores the finished message.
      /// </summary>
      public Builder SetResolutions(int index, global::Elravo.Common.Descriptor.Element.Resolution.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.resolutions_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddResolutions(global::Elravo.Common.Descriptor.Element.Resolution value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.resolutions_.Add(value);
        return this;
      }
      public Builder AddResolutions(global::Elravo.Common.Descriptor.Element.Resolution.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.resolutions_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the whole sequence in one call. Unlike the single-item overloads, this method has
      /// no null check of its own.
      /// </summary>
      public Builder AddRangeResolutions(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.Resolution> values) {
        PrepareBuilder();
        result.resolutions_.Add(values);
        return this;
      }
      public Builder ClearResolutions() {
        PrepareBuilder();
        result.resolutions_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType> ScalingTypesList {
        get { return PrepareBuilder().scalingTypes_; }
      }
      public int ScalingTypesCount {
        get { return result.ScalingTypesCount; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType GetScalingTypes(int index) {
        return result.GetScalingTypes(index);
      }
      public Builder SetScalingTypes(int index, global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType value) {
        PrepareBuilder();
        result.scalingTypes_[index] = value;
        return this;
      }
      public Builder AddScalingTypes(global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType value) {
        PrepareBuilder();
        result.scalingTypes_.Add(value);
        return this;
      }
      public Builder AddRangeScalingTypes(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType> values) {
        PrepareBuilder();
        result.scalingTypes_.Add(values);
        return this;
      }
      public Builder ClearScalingTypes() {
        PrepareBuilder();
        result.scalingTypes_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.PrintEncodingType> EncodingsList {
        get { return PrepareBuilder().encodings_; }
      }
      public int EncodingsCount {
        get { return result.EncodingsCount; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintEncodingType GetEncodings(int index) {
        return result.GetEncodings(index);
      }
      public Builder SetEncodings(int index, global::Elravo.Common.Descriptor.Element.PrintEncodingType value) {
        PrepareBuilder();
        result.encodings_[index] = value;
        return this;
      }
      public Builder AddEncodings(global::Elravo.Common.Descriptor.Element.PrintEncodingType value) {
        PrepareBuilder();
        result.encodings_.Add(value);
        return this;
      }
      public Builder AddRangeEncodings(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.PrintEncodingType> values) {
        PrepareBuilder();
        result.encodings_.Add(values);
        return this;
      }
      public Builder ClearEncodings() {
        PrepareBuilder();
        result.encodings_.Clear();
        return this;
      }
      
      public bool HasSerializableData {
        get { return result.hasSerializableData; }
      }
      public string SerializableData {
        get { return result.SerializableData; }
        set { SetSerializableData(value); }
      }
      /// <summary>
      /// Null is rejected, but an empty string is accepted and still sets the flag, so "" set
      /// explicitly is written while an unset value is not.
      /// </summary>
      public Builder SetSerializableData(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSerializableData = true;
        result.serializableData_ = value;
        return this;
      }
      /// <summary>
      /// Restores "" and clears the flag, so the field disappears from output.
      /// </summary>
      public Builder ClearSerializableData() {
        PrepareBuilder();
        result.hasSerializableData = false;
        result.serializableData_ = "";
        return this;
      }
      
      public bool HasCopyPrintSupport {
        get { return result.hasCopyPrintSupport; }
      }
      public bool CopyPrintSupport {
        get { return result.CopyPrintSupport; }
        set { SetCopyPrintSupport(value); }
      }
      public Builder SetCopyPrintSupport(bool value) {
        PrepareBuilder();
        result.hasCopyPrintSupport = true;
        result.copyPrintSupport_ = value;
        return this;
      }
      public Builder ClearCopyPrintSupport() {
        PrepareBuilder();
        result.hasCopyPrintSupport = false;
        result.copyPrintSupport_ = false;
        return this;
      }
      
      public bool HasLabelPrintSupport {
        get { return result.hasLabelPrintSupport; }
      }
      public bool LabelPrintSupport {
        get { return result.LabelPrintSupport; }
        set { SetLabelPrintSupport(value); }
      }
      public Builder SetLabelPrintSupport(bool value) {
        PrepareBuilder();
        result.hasLabelPrintSupport = true;
        result.labelPrintSupport_ = value;
        return this;
      }
      public Builder ClearLabelPrintSupport() {
        PrepareBuilder();
        result.hasLabelPrintSupport = false;
        result.labelPrintSupport_ = false;
        return this;
      }
      
      public bool HasIsDeviceOutputQualitiesDisable {
        get { return result.hasIsDeviceOutputQualitiesDisable; }
      }
      public bool IsDeviceOutputQualitiesDisable {
        get { return result.IsDeviceOutputQualitiesDisable; }
        set { SetIsDeviceOutputQualitiesDisable(value); }
      }
      /// <summary>
      /// Sets the flag along with the value, so false is written when set explicitly.
      /// </summary>
      public Builder SetIsDeviceOutputQualitiesDisable(bool value) {
        PrepareBuilder();
        result.hasIsDeviceOutputQualitiesDisable = true;
        result.isDeviceOutputQualitiesDisable_ = value;
        return this;
      }
      public Builder ClearIsDeviceOutputQualitiesDisable() {
        PrepareBuilder();
        result.hasIsDeviceOutputQualitiesDisable = false;
        result.isDeviceOutputQualitiesDisable_ = false;
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality> DeviceOutputQualitiesList {
        get { return PrepareBuilder().deviceOutputQualities_; }
      }
      public int DeviceOutputQualitiesCount {
        get { return result.DeviceOutputQualitiesCount; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality GetDeviceOutputQualities(int index) {
        return result.GetDeviceOutputQualities(index);
      }
      /// <summary>
      /// Null is rejected. The entry is stored without checking its media type, which IsInitialized
      /// checks when the parent is built.
      /// </summary>
      public Builder SetDeviceOutputQualities(int index, global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.deviceOutputQualities_[index] = value;
        return this;
      }
      public Builder SetDeviceOutputQualities(int index, global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.deviceOutputQualities_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddDeviceOutputQualities(global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.deviceOutputQualities_.Add(value);
        return this;
      }
      /// <summary>
      /// Build on the sub-builder throws UninitializedMessageException if its media type is unset,
      /// so incomplete entries cannot enter the list this way.
      /// </summary>
      public Builder AddDeviceOutputQualities(global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.deviceOutputQualities_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeDeviceOutputQualities(scg::IEnumerable<global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Types.PrintDeviceOutputQuality> values) {
        PrepareBuilder();
        result.deviceOutputQualities_.Add(values);
        return this;
      }
      public Builder ClearDeviceOutputQualities() {
        PrepareBuilder();
        result.deviceOutputQualities_.Clear();
        return this;
      }
      
      public bool HasConstraint {
        get { return result.hasConstraint; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintConstraint Constraint {
        get { return result.Constraint; }
        set { SetConstraint(value); }
      }
      public Builder SetConstraint(global::Elravo.Common.Descriptor.Element.PrintConstraint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasConstraint = true;
        result.constraint_ = value;
        return this;
      }
      public Builder SetConstraint(global::Elravo.Common.Descriptor.Element.PrintConstraint.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasConstraint = true;
        result.constraint_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// A field-wise merge happens only when a non-default constraint is already stored. Otherwise
      /// value is stored as given. The flag ends up set either way.
      /// </summary>
      public Builder MergeConstraint(global::Elravo.Common.Descriptor.Element.PrintConstraint value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasConstraint &&
            result.constraint_ != global::Elravo.Common.Descriptor.Element.PrintConstraint.DefaultInstance) {
          result.constraint_ = global::Elravo.Common.Descriptor.Element.PrintConstraint.CreateBuilder(result.constraint_).MergeFrom(value).BuildPartial();
        } else {
          result.constraint_ = value;
        }
        result.hasConstraint = true;
        return this;
      }
      /// <summary>
      /// Stores null and clears the flag. Constraint then reads as the PrintConstraint default
      /// instance, and IsInitialized skips it.
      /// </summary>
      public Builder ClearConstraint() {
        PrepareBuilder();
        result.hasConstraint = false;
        result.constraint_ = null;
        return this;
      }
      
      public bool HasSupplyType {
        get { return result.hasSupplyType; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintSupplyType SupplyType {
        get { return result.SupplyType; }
        set { SetSupplyType(value); }
      }
      /// <summary>
      /// Any enum value is accepted, including numbers outside the named members, and it is written
      /// as its number.
      /// </summary>
      public Builder SetSupplyType(global::Elravo.Common.Descriptor.Element.PrintSupplyType value) {
        PrepareBuilder();
        result.hasSupplyType = true;
        result.supplyType_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and resets to UNKNOWN, the same starting value the field has in a new
      /// message.
      /// </summary>
      public Builder ClearSupplyType() {
        PrepareBuilder();
        result.hasSupplyType = false;
        result.supplyType_ = global::Elravo.Common.Descriptor.Element.PrintSupplyType.UNKNOWN;
        return this;
      }
      
      public bool HasQueueName {
        get { return result.hasQueueName; }
      }
      public string QueueName {
        get { return result.QueueName; }
        set { SetQueueName(value); }
      }
      /// <summary>
      /// Null is rejected. An empty name is accepted and marks the field as present.
      /// </summary>
      public Builder SetQueueName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasQueueName = true;
        result.queueName_ = value;
        return this;
      }
      public Builder ClearQueueName() {
        PrepareBuilder();
        result.hasQueueName = false;
        result.queueName_ = "";
        return this;
      }
      
      public bool HasPortName {
        get { return result.hasPortName; }
      }
      public string PortName {
        get { return result.PortName; }
        set { SetPortName(value); }
      }
      /// <summary>
      /// Same rule as QueueName: null throws, "" is stored and written.
      /// </summary>
      public Builder SetPortName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPortName = true;
        result.portName_ = value;
        return this;
      }
      public Builder ClearPortName() {
        PrepareBuilder();
        result.hasPortName = false;
        result.portName_ = "";
        return this;
      }
      
      public bool HasDriverName {
        get { return result.hasDriverName; }
      }
      public string DriverName {
        get { return result.DriverName; }
        set { SetDriverName(value); }
      }
      /// <summary>
      /// Same rule again: null throws, and "" counts as set.
      /// </summary>
      public Builder SetDriverName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDriverName = true;
        result.driverName_ = value;
        return this;
      }
      /// <summary>
      /// Restores "" and clears the flag, so DriverName is left out of the output.
      /// </summary>
      public Builder ClearDriverName() {
        PrepareBuilder();
        result.hasDriverName = false;
        result.driverName_ = "";
        return this;
      }
    }
    /// <summary>
    /// Reading the Proto class's descriptor forces its static initialisation before any of this
    /// class's static members are used. The comparison result itself is ignored.
    /// </summary>
    static PrintCapability() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintCapability.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
