/*
 * Holds a capability record as a protocol buffer message with five repeated enum lists, one
 * optional enum, four optional strings and two integers that must be present before the message
 * counts as initialized. Built messages never change; all edits go through the nested Builder,
 * which points at a shared read-only message and copies it only on the first call that changes
 * something. The ParseFrom overloads feed input into Builder.MergeFrom, which maps each wire tag
 * or field name to a field. That merge keeps unrecognized tags and undefined enum values as
 * unknown fields, and BuildParsed then freezes the result. WriteTo emits present fields in
 * field-number order, and the byte size is computed once and cached.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Elravo.Common.Descriptor.BaseFunc {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class FaxTxCapability : pb::GeneratedMessage<FaxTxCapability, FaxTxCapability.Builder> {
      /// <summary>
      /// Shared empty message. MakeReadOnly freezes its five lists so no caller can add to them.
      /// Every new or cleared Builder starts by pointing at this instance instead of allocating.
      /// </summary>
      private static readonly FaxTxCapability defaultInstance = new FaxTxCapability().MakeReadOnly();
      /// <summary>
      /// Names are in ordinal sort order, which MergeFrom needs because it looks them up with
      /// Array.BinarySearch. Each entry lines up by index with the tag in the next array, and
      /// WriteTo picks names from here by the same indexes.
      /// </summary>
      private static readonly string[] _faxTxCapabilityFieldNames = new string[] { "device_auto_dial_prefix_mode", "device_auto_dial_prefix_number", "device_flash_symbol", "device_pause_symbol", "dial_prefix_modes", "document_sizes", "fax_sendable_file_types", "max_address_length", "max_addresses_count", "resolutions", "scaling_types", "serializable_data" };
      /// <summary>
      /// Each entry is the wire tag for the name at the same index: field number times 8 plus wire
      /// type. For example max_addresses_count is field 10 with varint type 0, giving 80, and
      /// device_pause_symbol is field 12 with length-delimited type 2, giving 98. The repeated enum
      /// fields map to their one-element varint tags here.
      /// </summary>
      private static readonly uint[] _faxTxCapabilityFieldTags = new uint[] { 48, 58, 106, 98, 40, 8, 32, 88, 80, 16, 24, 114 };
      
      #region Constructors and property accessors
      
      /// <summary>
      /// Private, so instances come only from DefaultInstance and from the Builder.
      /// </summary>
      private FaxTxCapability() {}
      
      public static FaxTxCapability DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override FaxTxCapability DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override FaxTxCapability ThisMessage {
        get { return this; }
      }
      
      /// <summary>
      /// Served by the Proto.FaxTxCapability holder class, which the static constructor at the end
      /// of this class touches so that it is initialized before use.
      /// </summary>
      public static pbd::MessageDescriptor Descriptor {
        get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxCapability__Descriptor; }
      }
      
      protected override pb::FieldAccess.FieldAccessorTable<FaxTxCapability, FaxTxCapability.Builder> InternalFieldAccessors {
        get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxCapability__FieldAccessorTable; }
      }
      
      public const int DocumentSizesFieldNumber = 1;
      /// <summary>
      /// Each repeated field is a PopsicleList owned by this message. Outside code sees it only
      /// through a read-only wrapper, a Count and an indexer, so a built message's lists cannot be
      /// edited through the message.
      /// </summary>
      private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> documentSizes_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize>();
      public scg::IList<global::Elravo.Common.Descriptor.Element.DocumentSize> DocumentSizesList {
        get { return pbc::Lists.AsReadOnly(documentSizes_); }
      }
      public int DocumentSizesCount {
        get { return documentSizes_.Count; }
      }
      /// <summary>
      /// The index goes straight to the list, so anything outside 0 to Count-1 throws from the
      /// list's indexer.
      /// </summary>
      public global::Elravo.Common.Descriptor.Element.DocumentSize GetDocumentSizes(int index) {
        return documentSizes_[index];
      }
      
      public const int ResolutionsFieldNumber = 2;
      private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FaxTxResolution> resolutions_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FaxTxResolution>();
      public scg::IList<global::Elravo.Common.Descriptor.Element.FaxTxResolution> ResolutionsList {
        get { return pbc::Lists.AsReadOnly(resolutions_); }
      }
      public int ResolutionsCount {
        get { return resolutions_.Count; }
      }
      public global::Elravo.Common.Descriptor.Element.FaxTxResolution GetResolutions(int index) {
        return resolutions_[index];
      }
      
      public const int ScalingTypesFieldNumber = 3;
      private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FaxTxPageScaling> scalingTypes_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FaxTxPageScaling>();
      public scg::IList<global::Elravo.Common.Descriptor.Element.FaxTxPageScaling> ScalingTypesList {
        get { return pbc::Lists.AsReadOnly(scalingTypes_); }
      }
      public int ScalingTypesCount {
        get { return scalingTypes_.Count; }
      }
      public global::Elravo.Common.Descriptor.Element.FaxTxPageScaling GetScalingTypes(int index) {
        return scalingTypes_[index];
      }
      
      public const int FaxSendableFileTypesFieldNumber = 4;
      private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FileType> faxSendableFileTypes_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FileType>();
      public scg::IList<global::Elravo.Common.Descriptor.Element.FileType> FaxSendableFileTypesList {
        get { return pbc::Lists.AsReadOnly(faxSendableFileTypes_); }
      }
      public int FaxSendableFileTypesCount {
        get { return faxSendableFileTypes_.Count; }
      }
      public global::Elravo.Common.Descriptor.Element.FileType GetFaxSendableFileTypes(int index) {
        return faxSendableFileTypes_[index];
      }
      
      public const int DialPrefixModesFieldNumber = 5;
      private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode> dialPrefixModes_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode>();
      public scg::IList<global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode> DialPrefixModesList {
        get { return pbc::Lists.AsReadOnly(dialPrefixModes_); }
      }
      public int DialPrefixModesCount {
        get { return dialPrefixModes_.Count; }
      }
      public global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode GetDialPrefixModes(int index) {
        return dialPrefixModes_[index];
      }
      
      public const int DeviceAutoDialPrefixModeFieldNumber = 6;
      /// <summary>
      /// This presence flag tells a value that was set or parsed apart from the default. It also
      /// decides whether WriteTo writes the field and whether CalcSerializedSize counts it.
      /// </summary>
      private bool hasDeviceAutoDialPrefixMode;
      /// <summary>
      /// UNKNOWN is what the getter returns while the field is absent, and what
      /// ClearDeviceAutoDialPrefixMode restores.
      /// </summary>
      private global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode deviceAutoDialPrefixMode_ = global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode.UNKNOWN;
      public bool HasDeviceAutoDialPrefixMode {
        get { return hasDeviceAutoDialPrefixMode; }
      }
      public global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode DeviceAutoDialPrefixMode {
        get { return deviceAutoDialPrefixMode_; }
      }
      
      public const int DeviceAutoDialPrefixNumberFieldNumber = 7;
      private bool hasDeviceAutoDialPrefixNumber;
      /// <summary>
      /// An absent string reads as the empty string. Strings are never null here because every
      /// builder setter rejects null.
      /// </summary>
      private string deviceAutoDialPrefixNumber_ = "";
      public bool HasDeviceAutoDialPrefixNumber {
        get { return hasDeviceAutoDialPrefixNumber; }
      }
      public string DeviceAutoDialPrefixNumber {
        get { return deviceAutoDialPrefixNumber_; }
      }
      
      public const int MaxAddressesCountFieldNumber = 10;
      private bool hasMaxAddressesCount;
      /// <summary>
      /// Returned while the field is absent, so HasMaxAddressesCount is the only way to tell a
      /// received 10 from the default.
      /// </summary>
      private int maxAddressesCount_ = 10;
      public bool HasMaxAddressesCount {
        get { return hasMaxAddressesCount; }
      }
      public int MaxAddressesCount {
        get { return maxAddressesCount_; }
      }
      
      public const int MaxAddressLengthFieldNumber = 11;
      private bool hasMaxAddressLength;
      /// <summary>
      /// Returned while the field is absent, and restored by ClearMaxAddressLength.
      /// </summary>
      private int maxAddressLength_ = 40;
      public bool HasMaxAddressLength {
        get { return hasMaxAddressLength; }
      }
      public int MaxAddressLength {
        get { return maxAddressLength_; }
      }
      
      public const int DevicePauseSymbolFieldNumber = 12;
      private bool hasDevicePauseSymbol;
      private string devicePauseSymbol_ = "";
      public bool HasDevicePauseSymbol {
        get { return hasDevicePauseSymbol; }
      }
      public string DevicePauseSymbol {
        get { return devicePauseSymbol_; }
      }
      
      public const int DeviceFlashSymbolFieldNumber = 13;
      private bool hasDeviceFlashSymbol;
      private string deviceFlashSymbol_ = "";
      public bool HasDeviceFlashSymbol {
        get { return hasDeviceFlashSymbol; }
      }
      public string DeviceFlashSymbol {
        get { return deviceFlashSymbol_; }
      }
      
      public const int SerializableDataFieldNumber = 14;
      private bool hasSerializableData;
      private string serializableData_ = "";
      public bool HasSerializableData {
        get { return hasSerializableData; }
      }
      public string SerializableData {
        get { return serializableData_; }
      }
      
      /// <summary>
      /// Only these two fields are checked; every other field may be absent. The library's Build
      /// and BuildParsed consult this flag, so input missing either value does not pass as a
      /// complete message.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasMaxAddressesCount) return false;
          if (!hasMaxAddressLength) return false;
          return true;
        }
      }
      
      /// <summary>
      /// Writes fields in ascending field number. Each repeated list goes out as one tagged entry
      /// per element, the layout CalcSerializedSize counts. Empty lists and absent optional fields
      /// write nothing.
      /// </summary>
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Reading SerializedSize here fills memoizedSerializedSize before any bytes are written.
        int size = SerializedSize;
        string[] field_names = _faxTxCapabilityFieldNames;
        if (documentSizes_.Count > 0) {
          // Index 5 in the sorted name array is document_sizes. Every index passed in this method
          // must match that array's order, or the wrong name reaches writers that use names.
          output.WriteEnumArray(1, field_names[5], documentSizes_);
        }
        if (resolutions_.Count > 0) {
          output.WriteEnumArray(2, field_names[9], resolutions_);
        }
        if (scalingTypes_.Count > 0) {
          output.WriteEnumArray(3, field_names[10], scalingTypes_);
        }
        if (faxSendableFileTypes_.Count > 0) {
          output.WriteEnumArray(4, field_names[6], faxSendableFileTypes_);
        }
        if (dialPrefixModes_.Count > 0) {
          output.WriteEnumArray(5, field_names[4], dialPrefixModes_);
        }
        if (hasDeviceAutoDialPrefixMode) {
          output.WriteEnum(6, field_names[0], (int) DeviceAutoDialPrefixMode, DeviceAutoDialPrefixMode);
        }
        if (hasDeviceAutoDialPrefixNumber) {
          output.WriteString(7, field_names[1], DeviceAutoDialPrefixNumber);
        }
        if (hasMaxAddressesCount) {
          output.WriteInt32(10, field_names[8], MaxAddressesCount);
        }
        if (hasMaxAddressLength) {
          output.WriteInt32(11, field_names[7], MaxAddressLength);
        }
        if (hasDevicePauseSymbol) {
          output.WriteString(12, field_names[3], DevicePauseSymbol);
        }
        if (hasDeviceFlashSymbol) {
          output.WriteString(13, field_names[2], DeviceFlashSymbol);
        }
        if (hasSerializableData) {
          output.WriteString(14, field_names[11], SerializableData);
        }
        // Unknown fields from parsing go out last, including enum values this code does not
        // define. This way a parse followed by a write keeps them.
        UnknownFields.WriteTo(output);
      }
      
      /// <summary>
      /// A value of -1 means the size has not been computed yet. After that the first result is
      /// reused, which is valid only because a built message no longer changes.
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
      /// Adds up the tag and payload bytes of each present field. Example: two document sizes with
      /// values 1 and 3 take one varint byte each, so dataSize is 2; one tag byte per element adds
      /// 2 more, for 4. A present MaxAddressesCount of 10 adds ComputeInt32Size(10, 10), one tag
      /// byte plus one value byte, so 2.
      /// </summary>
      private int CalcSerializedSize() {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        {
          int dataSize = 0;
          if (documentSizes_.Count > 0) {
            foreach (global::Elravo.Common.Descriptor.Element.DocumentSize element in documentSizes_) {
              dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
            }
            size += dataSize;
            // Adds one tag byte per element, since the tags for fields 1 to 5 (8 to 40) each fit
            // in a single varint byte. No length prefix is counted, matching the
            // one-tag-per-element layout.
            size += 1 * documentSizes_.Count;
          }
        }
        {
          int dataSize = 0;
          if (resolutions_.Count > 0) {
            foreach (global::Elravo.Common.Descriptor.Element.FaxTxResolution element in resolutions_) {
              dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
            }
            size += dataSize;
            size += 1 * resolutions_.Count;
          }
        }
        {
          int dataSize = 0;
          if (scalingTypes_.Count > 0) {
            foreach (global::Elravo.Common.Descriptor.Element.FaxTxPageScaling element in scalingTypes_) {
              dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
            }
            size += dataSize;
            size += 1 * scalingTypes_.Count;
          }
        }
        {
          int dataSize = 0;
          if (faxSendableFileTypes_.Count > 0) {
            foreach (global::Elravo.Common.Descriptor.Element.FileType element in faxSendableFileTypes_) {
              dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
            }
            size += dataSize;
            size += 1 * faxSendableFileTypes_.Count;
          }
        }
        {
          int dataSize = 0;
          if (dialPrefixModes_.Count > 0) {
            foreach (global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode element in dialPrefixModes_) {
              dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
            }
            size += dataSize;
            size += 1 * dialPrefixModes_.Count;
          }
        }
        if (hasDeviceAutoDialPrefixMode) {
          // Optional fields add their own tag through the Compute...Size overloads that take a
          // field number.
          size += pb::CodedOutputStream.ComputeEnumSize(6, (int) DeviceAutoDialPrefixMode);
        }
        if (hasDeviceAutoDialPrefixNumber) {
          size += pb::CodedOutputStream.ComputeStringSize(7, DeviceAutoDialPrefixNumber);
        }
        if (hasMaxAddressesCount) {
          size += pb::CodedOutputStream.ComputeInt32Size(10, MaxAddressesCount);
        }
        if (hasMaxAddressLength) {
          size += pb::CodedOutputStream.ComputeInt32Size(11, MaxAddressLength);
        }
        if (hasDevicePauseSymbol) {
          size += pb::CodedOutputStream.ComputeStringSize(12, DevicePauseSymbol);
        }
        if (hasDeviceFlashSymbol) {
          size += pb::CodedOutputStream.ComputeStringSize(13, DeviceFlashSymbol);
        }
        if (hasSerializableData) {
          size += pb::CodedOutputStream.ComputeStringSize(14, SerializableData);
        }
        // Preserved unknown fields are counted so the total matches exactly what WriteTo emits.
        size += UnknownFields.SerializedSize;
        memoizedSerializedSize = size;
        return size;
      }
      /// <summary>
      /// Every ParseFrom overload follows the same path: a new builder, MergeFrom on the input,
      /// then BuildParsed, which freezes the lists. The variants that take an extension registry
      /// pass it down to the unknown-field parser.
      /// </summary>
      public static FaxTxCapability ParseFrom(pb::ByteString data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static FaxTxCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static FaxTxCapability ParseFrom(byte[] data) {
        return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
      }
      public static FaxTxCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
      }
      public static FaxTxCapability ParseFrom(global::System.IO.Stream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static FaxTxCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// The delimited form reads a varint length prefix first and parses only that many bytes, so
      /// several messages can follow one another in one stream.
      /// </summary>
      public static FaxTxCapability ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static FaxTxCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      public static FaxTxCapability ParseFrom(pb::ICodedInputStream input) {
        return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
      }
      public static FaxTxCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
      }
      /// <summary>
      /// Freezes the five lists so later edits to them are refused. Singular fields need no step
      /// here because the message has no setters for them. It returns this so the default-instance
      /// initializer and BuildPartial can chain it.
      /// </summary>
      private FaxTxCapability MakeReadOnly() {
        documentSizes_.MakeReadOnly();
        resolutions_.MakeReadOnly();
        scalingTypes_.MakeReadOnly();
        faxSendableFileTypes_.MakeReadOnly();
        dialPrefixModes_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// ToBuilder wraps this instance without copying; the builder copies it on its first change.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(FaxTxCapability prototype) {
        return new Builder(prototype);
      }

      /// <summary>
      /// Reading the holder's Descriptor forces that class's static initialization, which builds
      /// the descriptor and accessor table returned by Descriptor and InternalFieldAccessors. The
      /// comparison's result is thrown away.
      /// </summary>
      static FaxTxCapability() {
        object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxCapability.Descriptor, null);
      }
      
      #endregion
      /// <summary>
      /// Edits a private result message in place. It shares a read-only message until the first
      /// change and hands the message out again through BuildPartial.
      /// </summary>
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilder<FaxTxCapability, Builder> {
        /// <summary>
        /// True while result may be seen by others: DefaultInstance, a prototype passed to the
        /// constructor, or a message already returned by BuildPartial. While it is true, result
        /// must not be changed in place.
        /// </summary>
        private bool resultIsReadOnly;
        private FaxTxCapability result;
        protected override Builder ThisBuilder {
          get { return this; }
        }

        /// <summary>
        /// Starts with the shared default; nothing is allocated until a change is made.
        /// </summary>
        public Builder() {
          result = DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares the given message; PrepareBuilder copies it on the first change, so the prototype
        /// itself is never altered.
        /// </summary>
        internal Builder(FaxTxCapability cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// This copy-on-write step is called by every member that changes the builder. It replaces
        /// a shared result with a new message and merges the old content into it. The flag must be
        /// cleared before MergeFrom, because MergeFrom calls PrepareBuilder itself; with the flag
        /// still true, any non-default original would allocate and merge again without end.
        /// </summary>
        private FaxTxCapability PrepareBuilder() {
          if (resultIsReadOnly) {
            FaxTxCapability original = result;
            result = new FaxTxCapability();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        /// <summary>
        /// Reads result without copying, so it checks the same two required fields as the message.
        /// </summary>
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Base-class members that write into the message get it through PrepareBuilder, so a
        /// shared message is copied first.
        /// </summary>
        protected override FaxTxCapability MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }

        /// <summary>
        /// Drops all content by pointing back at the shared default instance. The next change
        /// allocates a fresh message.
        /// </summary>
        public override Builder Clear() {
          result = DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }

        /// <summary>
        /// A shared result can simply be shared again. An unshared one is copied by merging, so the
        /// two builders never edit the same lists.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }

        public override pbd::MessageDescriptor DescriptorForType {
          get { return global::Elravo.Common.Descriptor.BaseFunc.FaxTxCapability.Descriptor; }
        }

        public override FaxTxCapability DefaultInstanceForType {
          get { return global::Elravo.Common.Descriptor.BaseFunc.FaxTxCapability.DefaultInstance; }
        }

        /// <summary>
        /// Returns the current message and marks it shared, so the next change copies it instead of
        /// altering a message the caller now holds. Two calls in a row with no change return the
        /// same instance. IsInitialized is not checked here.
        /// </summary>
        public override FaxTxCapability BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }

        /// <summary>
        /// Messages of any other type go to the base-class merge, which works through the
        /// descriptor.
        /// </summary>
        public override Builder MergeFrom(pb::IMessage other) {
          if (other is FaxTxCapability) {
            return MergeFrom((FaxTxCapability) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }

        /// <summary>
        /// Merging the shared default instance changes nothing. Repeated fields are appended, not
        /// replaced: merging resolutions [a] into a builder holding [b] gives [b, a]. Singular
        /// fields are copied only when other has them set, so a value present here survives when
        /// other lacks it.
        /// </summary>
        public override Builder MergeFrom(FaxTxCapability other) {
          if (other == global::Elravo.Common.Descriptor.BaseFunc.FaxTxCapability.DefaultInstance) return this;
          PrepareBuilder();
          if (other.documentSizes_.Count != 0) {
            result.documentSizes_.Add(other.documentSizes_);
          }
          if (other.resolutions_.Count != 0) {
            result.resolutions_.Add(other.resolutions_);
          }
          if (other.scalingTypes_.Count != 0) {
            result.scalingTypes_.Add(other.scalingTypes_);
          }
          if (other.faxSendableFileTypes_.Count != 0) {
            result.faxSendableFileTypes_.Add(other.faxSendableFileTypes_);
          }
          if (other.dialPrefixModes_.Count != 0) {
            result.dialPrefixModes_.Add(other.dialPrefixModes_);
          }
          if (other.HasDeviceAutoDialPrefixMode) {
            // This goes through the property setter, which also sets the presence flag.
            DeviceAutoDialPrefixMode = other.DeviceAutoDialPrefixMode;
          }
          if (other.HasDeviceAutoDialPrefixNumber) {
            DeviceAutoDialPrefixNumber = other.DeviceAutoDialPrefixNumber;
          }
          if (other.HasMaxAddressesCount) {
            MaxAddressesCount = other.MaxAddressesCount;
          }
          if (other.HasMaxAddressLength) {
            MaxAddressLength = other.MaxAddressLength;
          }
          if (other.HasDevicePauseSymbol) {
            DevicePauseSymbol = other.DevicePauseSymbol;
          }
          if (other.HasDeviceFlashSymbol) {
            DeviceFlashSymbol = other.DeviceFlashSymbol;
          }
          if (other.HasSerializableData) {
            SerializableData = other.SerializableData;
          }
          // Unknown fields of both messages are combined rather than replaced.
          this.MergeUnknownFields(other.UnknownFields);
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until the stream ends or an end-group tag appears. Unrecognized input goes
        /// into a lazily created unknown-field builder seeded with the existing unknown fields, so
        /// earlier ones are kept.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          pb::UnknownFieldSet.Builder unknownFields = null;
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // A zero tag that comes with a name is a field identified by name rather than number.
            // The sorted name table turns it into the numeric tag, so the switch below treats both
            // the same way. A name not in the table is stored as an unknown field and the loop
            // moves on.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_faxTxCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _faxTxCapabilityFieldTags[field_ordinal];
              else {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                continue;
              }
            }
            switch (tag) {
              // A tag of 0 that came without a field name is invalid in the wire format, so
              // parsing stops with an exception.
              case 0: {
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag means this message was read as a nested group, so the caller
                // consumes what follows. Unknown fields are saved first because this return skips
                // the assignment after the loop.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  if (unknownFields != null) {
                    this.UnknownFields = unknownFields.Build();
                  }
                  return this;
                }
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Tags with no case below are kept as unknown fields, including field numbers 8
                // and 9, which this message does not define.
                ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                break;
              }
              // Tag 8 is one varint element of field 1 and tag 10 is the packed, length-delimited
              // form; both are accepted. ReadEnumArray appends to the list that is already there.
              case 8:
              case 10: {
                scg::ICollection<object> unknownItems;
                // Values that are not defined DocumentSize members come back in unknownItems
                // instead of going into the list.
                input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.DocumentSize>(tag, field_name, result.documentSizes_, out unknownItems);
                if (unknownItems != null) {
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  // Each undefined value is filed as a varint under field number 1, so
                  // UnknownFields.WriteTo emits it again instead of losing it.
                  foreach (object rawValue in unknownItems)
                    if (rawValue is int)
                      unknownFields.MergeVarintField(1, (ulong)(int)rawValue);
                }
                break;
              }
              // Field 2 follows the same pattern as field 1: tag 16 for one element, 18 packed,
              // and undefined values kept under field 2.
              case 16:
              case 18: {
                scg::ICollection<object> unknownItems;
                input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.FaxTxResolution>(tag, field_name, result.resolutions_, out unknownItems);
                if (unknownItems != null) {
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  foreach (object rawValue in unknownItems)
                    if (rawValue is int)
                      unknownFields.MergeVarintField(2, (ulong)(int)rawValue);
                }
                break;
              }
              // Field 3 follows the same pattern: tag 24 for one element, 26 packed, and undefined
              // values kept under field 3.
              case 24:
              case 26: {
                scg::ICollection<object> unknownItems;
                input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.FaxTxPageScaling>(tag, field_name, result.scalingTypes_, out unknownItems);
                if (unknownItems != null) {
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  foreach (object rawValue in unknownItems)
                    if (rawValue is int)
                      unknownFields.MergeVarintField(3, (ulong)(int)rawValue);
                }
                break;
              }
              // Field 4 follows the same pattern: tag 32 for one element, 34 packed, and undefined
              // values kept under field 4.
              case 32:
              case 34: {
                scg::ICollection<object> unknownItems;
                input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.FileType>(tag, field_name, result.faxSendableFileTypes_, out unknownItems);
                if (unknownItems != null) {
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  foreach (object rawValue in unknownItems)
                    if (rawValue is int)
                      unknownFields.MergeVarintField(4, (ulong)(int)rawValue);
                }
                break;
              }
              // Field 5 follows the same pattern: tag 40 for one element, 42 packed, and undefined
              // values kept under field 5.
              case 40:
              case 42: {
                scg::ICollection<object> unknownItems;
                input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode>(tag, field_name, result.dialPrefixModes_, out unknownItems);
                if (unknownItems != null) {
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  foreach (object rawValue in unknownItems)
                    if (rawValue is int)
                      unknownFields.MergeVarintField(5, (ulong)(int)rawValue);
                }
                break;
              }
              case 48: {
                object unknown;
                // ReadEnum returns true only for a defined value. An undefined value leaves the
                // field absent, keeps its previous value, and is stored as unknown field 6.
                if(input.ReadEnum(ref result.deviceAutoDialPrefixMode_, out unknown)) {
                  result.hasDeviceAutoDialPrefixMode = true;
                } else if(unknown is int) {
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  unknownFields.MergeVarintField(6, (ulong)(int)unknown);
                }
                break;
              }
              case 58: {
                // The presence flag comes from ReadString's result. If the same tag appears again
                // later, the later value overwrites the earlier one.
                result.hasDeviceAutoDialPrefixNumber = input.ReadString(ref result.deviceAutoDialPrefixNumber_);
                break;
              }
              case 80: {
                // A required field; reading it sets the flag that IsInitialized checks.
                result.hasMaxAddressesCount = input.ReadInt32(ref result.maxAddressesCount_);
                break;
              }
              case 88: {
                // The second required field, handled the same way as MaxAddressesCount.
                result.hasMaxAddressLength = input.ReadInt32(ref result.maxAddressLength_);
                break;
              }
              case 98: {
                result.hasDevicePauseSymbol = input.ReadString(ref result.devicePauseSymbol_);
                break;
              }
              case 106: {
                result.hasDeviceFlashSymbol = input.ReadString(ref result.deviceFlashSymbol_);
                break;
              }
              case 114: {
                result.hasSerializableData = input.ReadString(ref result.serializableData_);
                break;
              }
            }
          }
          
          // The collected unknown fields replace the builder's set in one step once the whole
          // input has been read.
          if (unknownFields != null) {
            this.UnknownFields = unknownFields.Build();
          }
          return this;
        }
        
        
        #region Repeated fields of Elravo.Common.Descriptor.BaseFunc.FaxTxCapability
        
        /// <summary>
        /// Calls PrepareBuilder and returns the builder's own list, so edits through it change the
        /// message directly. Once BuildPartial freezes that message, a list reference taken earlier
        /// is frozen too, while the builder copies on its next change.
        /// </summary>
        public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> DocumentSizesList {
          get { return PrepareBuilder().documentSizes_; }
        }
        public int DocumentSizesCount {
          // Count and index reads use result as it is, without copying.
          get { return result.DocumentSizesCount; }
        }
        public global::Elravo.Common.Descriptor.Element.DocumentSize GetDocumentSizes(int index) {
          return result.GetDocumentSizes(index);
        }
        /// <summary>
        /// The index must already exist in the list; the list's indexer throws for anything outside
        /// it.
        /// </summary>
        public Builder SetDocumentSizes(int index, global::Elravo.Common.Descriptor.Element.DocumentSize value) {
          PrepareBuilder();
          result.documentSizes_[index] = value;
          return this;
        }
        public Builder AddDocumentSizes(global::Elravo.Common.Descriptor.Element.DocumentSize value) {
          PrepareBuilder();
          result.documentSizes_.Add(value);
          return this;
        }
        /// <summary>
        /// Appends the values in enumeration order after the existing entries.
        /// </summary>
        public Builder AddRangeDocumentSizes(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.DocumentSize> values) {
          PrepareBuilder();
          result.documentSizes_.Add(values);
          return this;
        }
        /// <summary>
        /// Empties only this list; every other field keeps its value.
        /// </summary>
        public Builder ClearDocumentSizes() {
          PrepareBuilder();
          result.documentSizes_.Clear();
          return this;
        }
        
        /// <summary>
        /// Same copy-on-write access as DocumentSizesList, for field 2.
        /// </summary>
        public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.FaxTxResolution> ResolutionsList {
          get { return PrepareBuilder().resolutions_; }
        }
        public int ResolutionsCount {
          get { return result.ResolutionsCount; }
        }
        public global::Elravo.Common.Descriptor.Element.FaxTxResolution GetResolutions(int index) {
          return result.GetResolutions(index);
        }
        public Builder SetResolutions(int index, global::Elravo.Common.Descriptor.Element.FaxTxResolution value) {
          PrepareBuilder();
          result.resolutions_[index] = value;
          return this;
        }
        public Builder AddResolutions(global::Elravo.Common.Descriptor.Element.FaxTxResolution value) {
          PrepareBuilder();
          result.resolutions_.Add(value);
          return this;
        }
        public Builder AddRangeResolutions(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.FaxTxResolution> values) {
          PrepareBuilder();
          result.resolutions_.Add(values);
          return this;
        }
        public Builder ClearResolutions() {
          PrepareBuilder();
          result.resolutions_.Clear();
          return this;
        }
        
        /// <summary>
        /// Same copy-on-write access as DocumentSizesList, for field 3.
        /// </summary>
        public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.FaxTxPageScaling> ScalingTypesList {
          get { return PrepareBuilder().scalingTypes_; }
        }
        public int ScalingTypesCount {
          get { return result.ScalingTypesCount; }
        }
        public global::Elravo.Common.Descriptor.Element.FaxTxPageScaling GetScalingTypes(int index) {
          return result.GetScalingTypes(index);
        }
        public Builder SetScalingTypes(int index, global::Elravo.Common.Descriptor.Element.FaxTxPageScaling value) {
          PrepareBuilder();
          result.scalingTypes_[index] = value;
          return this;
        }
        public Builder AddScalingTypes(global::Elravo.Common.Descriptor.Element.FaxTxPageScaling value) {
          PrepareBuilder();
          result.scalingTypes_.Add(value);
          return this;
        }
        public Builder AddRangeScalingTypes(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.FaxTxPageScaling> values) {
          PrepareBuilder();
          result.scalingTypes_.Add(values);
          return this;
        }
        public Builder ClearScalingTypes() {
          PrepareBuilder();
          result.scalingTypes_.Clear();
          return this;
        }
        
        /// <summary>
        /// Same copy-on-write access as DocumentSizesList, for field 4.
        /// </summary>
        public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.FileType> FaxSendableFileTypesList {
          get { return PrepareBuilder().faxSendableFileTypes_; }
        }
        public int FaxSendableFileTypesCount {
          get { return result.FaxSendableFileTypesCount; }
        }
        public global::Elravo.Common.Descriptor.Element.FileType GetFaxSendableFileTypes(int index) {
          return result.GetFaxSendableFileTypes(index);
        }
        public Builder SetFaxSendableFileTypes(int index, global::Elravo.Common.Descriptor.Element.FileType value) {
          PrepareBuilder();
          result.faxSendableFileTypes_[index] = value;
          return this;
        }
        public Builder AddFaxSendableFileTypes(global::Elravo.Common.Descriptor.Element.FileType value) {
          PrepareBuilder();
          result.faxSendableFileTypes_.Add(value);
          return this;
        }
        public Builder AddRangeFaxSendableFileTypes(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.FileType> values) {
          PrepareBuilder();
          result.faxSendableFileTypes_.Add(values);
          return this;
        }
        public Builder ClearFaxSendableFileTypes() {
          PrepareBuilder();
          result.faxSendableFileTypes_.Clear();
          return this;
        }
        
        /// <summary>
        /// Same copy-on-write access as DocumentSizesList, for field 5.
        /// </summary>
        public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode> DialPrefixModesList {
          get { return PrepareBuilder().dialPrefixModes_; }
        }
        public int DialPrefixModesCount {
          get { return result.DialPrefixModesCount; }
        }
        public global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode GetDialPrefixModes(int index) {
          return result.GetDialPrefixModes(index);
        }
        public Builder SetDialPrefixModes(int index, global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode value) {
          PrepareBuilder();
          result.dialPrefixModes_[index] = value;
          return this;
        }
        public Builder AddDialPrefixModes(global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode value) {
          PrepareBuilder();
          result.dialPrefixModes_.Add(value);
          return this;
        }
        public Builder AddRangeDialPrefixModes(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.FaxTxDialPrefixMode> values) {
          PrepareBuilder();
          result.dialPrefixModes_.Add(values);
          return this;
        }
        public Builder ClearDialPrefixModes() {
          PrepareBuilder();
          result.dialPrefixModes_.Clear();
          return this;
        }
        #endregion
        
        
        #region Optional fields of Elravo.Common.Descriptor.BaseFunc.FaxTxCapability
        /// <summary>
        /// Reads the flag straight from result, so it reflects values that were set, merged or
        /// parsed.
        /// </summary>
        public bool HasDeviceAutoDialPrefixMode {
          get { return result.hasDeviceAutoDialPrefixMode; }
        }
        public global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode DeviceAutoDialPrefixMode {
          get { return result.DeviceAutoDialPrefixMode; }
          set { SetDeviceAutoDialPrefixMode(value); }
        }
        /// <summary>
        /// Sets the value and the presence flag together, so WriteTo and the size calculation pick
        /// the field up.
        /// </summary>
        public Builder SetDeviceAutoDialPrefixMode(global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode value) {
          PrepareBuilder();
          result.hasDeviceAutoDialPrefixMode = true;
          result.deviceAutoDialPrefixMode_ = value;
          return this;
        }
        /// <summary>
        /// Restores UNKNOWN and clears presence, so WriteTo and the size calculation skip the
        /// field.
        /// </summary>
        public Builder ClearDeviceAutoDialPrefixMode() {
          PrepareBuilder();
          result.hasDeviceAutoDialPrefixMode = false;
          result.deviceAutoDialPrefixMode_ = global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode.UNKNOWN;
          return this;
        }
        
        public bool HasDeviceAutoDialPrefixNumber {
          get { return result.hasDeviceAutoDialPrefixNumber; }
        }
        public string DeviceAutoDialPrefixNumber {
          get { return result.DeviceAutoDialPrefixNumber; }
          set { SetDeviceAutoDialPrefixNumber(value); }
        }
        /// <summary>
        /// Null is rejected before PrepareBuilder, so a failed call leaves the builder unchanged
        /// and uncopied. An empty string is accepted and counts as present.
        /// </summary>
        public Builder SetDeviceAutoDialPrefixNumber(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasDeviceAutoDialPrefixNumber = true;
          result.deviceAutoDialPrefixNumber_ = value;
          return this;
        }
        public Builder ClearDeviceAutoDialPrefixNumber() {
          PrepareBuilder();
          result.hasDeviceAutoDialPrefixNumber = false;
          result.deviceAutoDialPrefixNumber_ = "";
          return this;
        }
        
        public bool HasMaxAddressesCount {
          get { return result.hasMaxAddressesCount; }
        }
        public int MaxAddressesCount {
          get { return result.MaxAddressesCount; }
          set { SetMaxAddressesCount(value); }
        }
        /// <summary>
        /// Any int is stored without a range check, and setting it satisfies this half of
        /// IsInitialized. A negative value takes ten bytes on the wire, because int32 varints are
        /// sign-extended.
        /// </summary>
        public Builder SetMaxAddressesCount(int value) {
          PrepareBuilder();
          result.hasMaxAddressesCount = true;
          result.maxAddressesCount_ = value;
          return this;
        }
        /// <summary>
        /// Dropping presence makes IsInitialized false again until the field is set.
        /// </summary>
        public Builder ClearMaxAddressesCount() {
          PrepareBuilder();
          result.hasMaxAddressesCount = false;
          result.maxAddressesCount_ = FaxTxCapability.MaxAddressesCountFieldNumber;
          return this;
        }
        
        public bool HasMaxAddressLength {
          get { return result.hasMaxAddressLength; }
        }
        public int MaxAddressLength {
          get { return result.MaxAddressLength; }
          set { SetMaxAddressLength(value); }
        }
        /// <summary>
        /// Like SetMaxAddressesCount: no range check, and setting it satisfies the other half of
        /// IsInitialized.
        /// </summary>
        public Builder SetMaxAddressLength(int value) {
          PrepareBuilder();
          result.hasMaxAddressLength = true;
          result.maxAddressLength_ = value;
          return this;
        }
        /// <summary>
        /// Restores the default 40 and drops presence, which makes IsInitialized false again.
        /// </summary>
        public Builder ClearMaxAddressLength() {
          PrepareBuilder();
          result.hasMaxAddressLength = false;
          result.maxAddressLength_ = 40;
          return this;
        }
        
        public bool HasDevicePauseSymbol {
          get { return result.hasDevicePauseSymbol; }
        }
        public string DevicePauseSymbol {
          get { return result.DevicePauseSymbol; }
          set { SetDevicePauseSymbol(value); }
        }
        /// <summary>
        /// Null throws before any copy is made; an empty string counts as present.
        /// </summary>
        public Builder SetDevicePauseSymbol(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasDevicePauseSymbol = true;
          result.devicePauseSymbol_ = value;
          return this;
        }
        public Builder ClearDevicePauseSymbol() {
          PrepareBuilder();
          result.hasDevicePauseSymbol = false;
          result.devicePauseSymbol_ = "";
          return this;
        }
        
        public bool HasDeviceFlashSymbol {
          get { return result.hasDeviceFlashSymbol; }
        }
        public string DeviceFlashSymbol {
          get { return result.DeviceFlashSymbol; }
          set { SetDeviceFlashSymbol(value); }
        }
        /// <summary>
        /// Null throws before any copy is made; an empty string counts as present.
        /// </summary>
        public Builder SetDeviceFlashSymbol(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasDeviceFlashSymbol = true;
          result.deviceFlashSymbol_ = value;
          return this;
        }
        public Builder ClearDeviceFlashSymbol() {
          PrepareBuilder();
          result.hasDeviceFlashSymbol = false;
          result.deviceFlashSymbol_ = "";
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
        /// Null throws before any copy is made; an empty string counts as present.
        /// </summary>
        public Builder SetSerializableData(string value) {
          pb::ThrowHelper.ThrowIfNull(value, "value");
          PrepareBuilder();
          result.hasSerializableData = true;
          result.serializableData_ = value;
          return this;
        }
        /// <summary>
        /// Restores the empty string and clears presence, so field 14 is no longer written.
        /// </summary>
        public Builder ClearSerializableData() {
          PrepareBuilder();
          result.hasSerializableData = false;
          result.serializableData_ = "";
          return this;
        }
        #endregion
        
      }
      
    }
  
}
