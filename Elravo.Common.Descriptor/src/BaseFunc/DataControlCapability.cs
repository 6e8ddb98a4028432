/*
 * Holds one protocol buffers message with two repeated enum lists and two optional scalar fields,
 * plus a Builder that creates and changes instances. The Builder keeps its result copy-on-write:
 * it shares a read-only instance until the first change, then copies into a fresh writable
 * instance, and BuildPartial freezes it again. Parsing runs through the Builder's MergeFrom over a
 * coded input stream. It maps wire tags or field names to fields, and keeps unrecognised tags and
 * enum values in the unknown field set. WriteTo and CalcSerializedSize emit and measure the same
 * fields in field-number order, and the descriptor and accessor tables come from a separate Proto
 * class.
 */
namespace Elravo.Common.Descriptor.BaseFunc {
  using pb = global::Google.ProtocolBuffers;
  using pbc = global::Google.ProtocolBuffers.Collections;
  using pbd = global::Google.ProtocolBuffers.Descriptors;
  using scg = global::System.Collections.Generic;

  #region Classes
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DataControlCapability : pb::GeneratedMessage<DataControlCapability, DataControlCapability.Builder> {
    private DataControlCapability() { }
    /// <summary>
    /// Shared empty instance, frozen when it is created; new builders start from it, and MergeFrom
    /// treats it as a no-op source by reference identity.
    /// </summary>
    private static readonly DataControlCapability defaultInstance = new DataControlCapability().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order so MergeFrom can binary-search them. Each position
    /// pairs with the same position in the tag array below, so both arrays must be reordered
    /// together.
    /// </summary>
    private static readonly string[] _dataControlCapabilityFieldNames = new string[] { "device_auto_dial_prefix_mode", "device_auto_dial_prefix_number", "fax_image_output_types", "support_functions" };
    /// <summary>
    /// A wire tag is the field number shifted left three bits, OR the wire type: 1&lt;&lt;3|0 = 8,
    /// 2&lt;&lt;3|0 = 16, 3&lt;&lt;3|0 = 24, and 4&lt;&lt;3|2 = 34 for the length-delimited string.
    /// </summary>
    private static readonly uint[] _dataControlCapabilityFieldTags = new uint[] { 24, 34, 16, 8 };

    public static DataControlCapability DefaultInstance {
      get { return defaultInstance; }
    }

    public override DataControlCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DataControlCapability ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlCapability__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<DataControlCapability, DataControlCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_DataControlCapability__FieldAccessorTable; }
    }
    
    public const int SupportFunctionsFieldNumber = 1;
    /// <summary>
    /// Repeated enum list: callers see it read-only on the message, MakeReadOnly freezes it, and it
    /// changes only through the Builder.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DataControlFunction> supportFunctions_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DataControlFunction>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.DataControlFunction> SupportFunctionsList {
      // Wraps the list in a read-only view so callers cannot alter a built message through it.
      get { return pbc::Lists.AsReadOnly(supportFunctions_); }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int SupportFunctionsCount {
      get { return supportFunctions_.Count; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Elravo.Common.Descriptor.Element.DataControlFunction GetSupportFunctions(int index) {
      return supportFunctions_[index];
    }
    
    public const int FaxImageOutputTypesFieldNumber = 2;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FileType> faxImageOutputTypes_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.FileType>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.FileType> FaxImageOutputTypesList {
      get { return pbc::Lists.AsReadOnly(faxImageOutputTypes_); }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int FaxImageOutputTypesCount {
      get { return faxImageOutputTypes_.Count; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Elravo.Common.Descriptor.Element.FileType GetFaxImageOutputTypes(int index) {
      return faxImageOutputTypes_[index];
    }
    
    public const int DeviceAutoDialPrefixModeFieldNumber = 3;
    /// <summary>
    /// The presence flag is separate from the value, so a field explicitly set to UNKNOWN is still
    /// written and merged, while an unset one is skipped.
    /// </summary>
    private bool hasDeviceAutoDialPrefixMode;
    private global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode deviceAutoDialPrefixMode_ = global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode.UNKNOWN;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasDeviceAutoDialPrefixMode {
      get { return hasDeviceAutoDialPrefixMode; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode DeviceAutoDialPrefixMode {
      get { return deviceAutoDialPrefixMode_; }
    }
    
    public const int DeviceAutoDialPrefixNumberFieldNumber = 4;
    private bool hasDeviceAutoDialPrefixNumber;
    /// <summary>
    /// The empty string is only the unset value; HasDeviceAutoDialPrefixNumber, not emptiness,
    /// decides whether the field is written.
    /// </summary>
    private string deviceAutoDialPrefixNumber_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasDeviceAutoDialPrefixNumber {
      get { return hasDeviceAutoDialPrefixNumber; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string DeviceAutoDialPrefixNumber {
      get { return deviceAutoDialPrefixNumber_; }
    }
    
    /// <summary>
    /// No field is required, so every instance reports itself initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      // Indexes into this array follow its sorted order, not field numbers: 3 is
      // support_functions, 2 fax_image_output_types, 0 the mode and 1 the number.
      string[] field_names = _dataControlCapabilityFieldNames;
      // An empty repeated field writes nothing. Each list element is written with its own tag,
      // which is why the size calculation adds one tag byte per element.
      if (supportFunctions_.Count > 0) {
        output.WriteEnumArray(1, field_names[3], supportFunctions_);
      }
      if (faxImageOutputTypes_.Count > 0) {
        output.WriteEnumArray(2, field_names[2], faxImageOutputTypes_);
      }
      if (hasDeviceAutoDialPrefixMode) {
        output.WriteEnum(3, field_names[0], (int) DeviceAutoDialPrefixMode, DeviceAutoDialPrefixMode);
      }
      if (hasDeviceAutoDialPrefixNumber) {
        output.WriteString(4, field_names[1], DeviceAutoDialPrefixNumber);
      }
      // Unknown fields captured while parsing, including unrecognised enum values, are written
      // after the known fields so that data survives a round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet; a real size is never negative.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get { return CalcSerializedSize(); }
    }
    
    /// <summary>
    /// The size is computed on the first call and cached in memoizedSerializedSize; later calls
    /// return the cached value without walking the lists.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      {
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.DataControlFunction element in supportFunctions_) {
          // ComputeEnumSizeNoTag gives the varint length of the value alone, without its tag.
          dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
        }
        size += dataSize;
        // Each element carries its own one-byte tag (8). Three functions with values below 128
        // therefore cost 3 data bytes plus 3 tag bytes, 6 in all.
        size += 1 * supportFunctions_.Count;
      }
      {
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.FileType element in faxImageOutputTypes_) {
          dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
        }
        size += dataSize;
        size += 1 * faxImageOutputTypes_.Count;
      }
      if (hasDeviceAutoDialPrefixMode) {
        // ComputeEnumSize includes the one-byte tag for field 3 as well as the varint value.
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) DeviceAutoDialPrefixMode);
      }
      if (hasDeviceAutoDialPrefixNumber) {
        // ComputeStringSize covers the tag, the length prefix and the UTF-8 bytes of the string.
        size += pb::CodedOutputStream.ComputeStringSize(4, DeviceAutoDialPrefixNumber);
      }
      // Unknown fields count toward the size because WriteTo emits them too.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    public static DataControlCapability ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload creates a fresh Builder, merges the input into it and finishes
      // with BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DataControlCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DataControlCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DataControlCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DataControlCapability ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DataControlCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can be read one after
    /// another from a single stream.
    /// </summary>
    public static DataControlCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static DataControlCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static DataControlCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DataControlCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Only the lists need freezing, because the message itself has no setters for its scalar
    /// fields.
    /// </summary>
    private DataControlCapability MakeReadOnly() {
      supportFunctions_.MakeReadOnly();
      faxImageOutputTypes_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, so ToBuilder by itself copies
    /// nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DataControlCapability prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<DataControlCapability, Builder> {
      /// <summary>
      /// True while result is shared with a built message or the default instance, and so must not
      /// be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private DataControlCapability result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DataControlCapability.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(DataControlCapability cloneFrom) {
        // The prototype is shared, not copied; PrepareBuilder copies it only when a change is
        // made.
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Copy-on-write step called first by every mutating member. After construction, Clear or
      /// BuildPartial, it builds a fresh instance and merges the old one in, so a shared instance
      /// is never changed.
      /// </summary>
      private DataControlCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          DataControlCapability original = result;
          result = new DataControlCapability();
          // The flag is cleared before the merge because MergeFrom calls PrepareBuilder again; in
          // the other order that call would copy again and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override DataControlCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops any in-progress instance and goes back to the shared default without copying
      /// anything.
      /// </summary>
      public override Builder Clear() {
        result = DataControlCapability.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by the clone as well. A writable one is copied, so the
      /// two builders never alias the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.DataControlCapability.Descriptor; }
      }
      
      public override DataControlCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.DataControlCapability.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the writable result and hands it out, then marks the builder read-only so a later
      /// change copies instead of altering the returned message. Calling it twice with no change in
      /// between returns the same instance.
      /// </summary>
      public override DataControlCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// A message of the same type takes the typed path below; any other message goes to the base
      /// class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DataControlCapability) {
          return MergeFrom((DataControlCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(DataControlCapability other) {
        // Reference check: merging the shared default adds nothing, so the method returns before
        // PrepareBuilder and avoids a copy.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.DataControlCapability.DefaultInstance) return this;
        PrepareBuilder();
        // Repeated fields are appended, not replaced: merging [A] into a builder holding [B] gives
        // [B, A].
        if (other.supportFunctions_.Count != 0) {
          result.supportFunctions_.Add(other.supportFunctions_);
        }
        if (other.faxImageOutputTypes_.Count != 0) {
          result.faxImageOutputTypes_.Add(other.faxImageOutputTypes_);
        }
        // A scalar is overwritten only when it is set in other, so an unset field never clears a
        // value already in this builder.
        if (other.HasDeviceAutoDialPrefixMode) {
          DeviceAutoDialPrefixMode = other.DeviceAutoDialPrefixMode;
        }
        if (other.HasDeviceAutoDialPrefixNumber) {
          DeviceAutoDialPrefixNumber = other.DeviceAutoDialPrefixNumber;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input gave field names instead of numeric tags. The
          // name is mapped through the sorted names array, so "fax_image_output_types" is found at
          // index 2 and becomes tag 16.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_dataControlCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _dataControlCapabilityFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unmatched name goes to the unknown field set, and the loop moves on without
              // reaching the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag that was not remapped from a name is invalid input and stops parsing
              // with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, so parsing
              // returns here and keeps what it has read so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept as an unknown field rather than dropped. The unknown field
              // builder is created only when first needed and starts from the existing unknown
              // fields.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 8 is a single varint element and 10 is the packed, length-delimited form of the
            // same field; both append to the list.
            case 8:
            case 10: {
              scg::ICollection<object> unknownItems;
              input.ReadEnumArray(tag, field_name, result.supportFunctions_, out unknownItems);
              if (unknownItems != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Values that ReadEnumArray could not map are kept as varints under field 1 in the
                // unknown set instead of being lost.
                foreach (object rawValue in unknownItems)
                  if (rawValue is int)
                    unknownFields.MergeVarintField(1, (ulong)(int)rawValue);
              }
              break;
            }
            // Same handling as support_functions: 16 for a single element, 18 for the packed form,
            // and unknown values kept under field 2.
            case 16:
            case 18: {
              scg::ICollection<object> unknownItems;
              input.ReadEnumArray(tag, field_name, result.faxImageOutputTypes_, out unknownItems);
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
            case 24: {
              object unknown;
              // ReadEnum writes straight into the field and returns true for a known value. For an
              // unknown value the presence flag is not set, and the raw number is stored as a
              // varint under field 3.
              if(input.ReadEnum(ref result.deviceAutoDialPrefixMode_, out unknown)) {
                result.hasDeviceAutoDialPrefixMode = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
              }
              break;
            }
            case 34: {
              // The flag takes ReadString's return value, so it is set only when a string was
              // actually read.
              result.hasDeviceAutoDialPrefixNumber = input.ReadString(ref result.deviceAutoDialPrefixNumber_);
              break;
            }
          }
        }
        
        // The unknown field set is replaced only when something was collected during this merge.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      /// <summary>
      /// Returns the writable list itself after the copy-on-write step, so edits through it change
      /// the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.DataControlFunction> SupportFunctionsList {
        get { return PrepareBuilder().supportFunctions_; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int SupportFunctionsCount {
        // Read accessors use result directly, because reading needs no copy.
        get { return result.SupportFunctionsCount; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Elravo.Common.Descriptor.Element.DataControlFunction GetSupportFunctions(int index) {
        return result.GetSupportFunctions(index);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder SetSupportFunctions(int index, global::Elravo.Common.Descriptor.Element.DataControlFunction value) {
        PrepareBuilder();
        result.supportFunctions_[index] = value;
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder AddSupportFunctions(global::Elravo.Common.Descriptor.Element.DataControlFunction value) {
        PrepareBuilder();
        result.supportFunctions_.Add(value);
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder AddRangeSupportFunctions(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.DataControlFunction> values) {
        PrepareBuilder();
        // Appends all values in order after any existing elements.
        result.supportFunctions_.Add(values);
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder ClearSupportFunctions() {
        PrepareBuilder();
        // Empties the list on the writable copy only; a message built earlier keeps its own
        // elements.
        result.supportFunctions_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.FileType> FaxImageOutputTypesList {
        get { return PrepareBuilder().faxImageOutputTypes_; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public int FaxImageOutputTypesCount {
        get { return result.FaxImageOutputTypesCount; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Elravo.Common.Descriptor.Element.FileType GetFaxImageOutputTypes(int index) {
        return result.GetFaxImageOutputTypes(index);
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder SetFaxImageOutputTypes(int index, global::Elravo.Common.Descriptor.Element.FileType value) {
        PrepareBuilder();
        result.faxImageOutputTypes_[index] = value;
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder AddFaxImageOutputTypes(global::Elravo.Common.Descriptor.Element.FileType value) {
        PrepareBuilder();
        result.faxImageOutputTypes_.Add(value);
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder AddRangeFaxImageOutputTypes(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.FileType> values) {
        PrepareBuilder();
        result.faxImageOutputTypes_.Add(values);
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder ClearFaxImageOutputTypes() {
        PrepareBuilder();
        result.faxImageOutputTypes_.Clear();
        return this;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool HasDeviceAutoDialPrefixMode {
        get { return result.hasDeviceAutoDialPrefixMode; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode DeviceAutoDialPrefixMode {
        get { return result.DeviceAutoDialPrefixMode; }
        // The setter goes through SetDeviceAutoDialPrefixMode so the presence flag is set along
        // with the value.
        set { SetDeviceAutoDialPrefixMode(value); }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder SetDeviceAutoDialPrefixMode(global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode value) {
        PrepareBuilder();
        result.hasDeviceAutoDialPrefixMode = true;
        result.deviceAutoDialPrefixMode_ = value;
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder ClearDeviceAutoDialPrefixMode() {
        PrepareBuilder();
        result.hasDeviceAutoDialPrefixMode = false;
        // Clearing restores both the flag and the UNKNOWN default, so the field looks as in a
        // fresh instance.
        result.deviceAutoDialPrefixMode_ = global::Elravo.Common.Descriptor.Element.DeviceAutoDialPrefixMode.UNKNOWN;
        return this;
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool HasDeviceAutoDialPrefixNumber {
        get { return result.hasDeviceAutoDialPrefixNumber; }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public string DeviceAutoDialPrefixNumber {
        get { return result.DeviceAutoDialPrefixNumber; }
        set { SetDeviceAutoDialPrefixNumber(value); }
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder SetDeviceAutoDialPrefixNumber(string value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder unchanged
        // and copies nothing.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeviceAutoDialPrefixNumber = true;
        result.deviceAutoDialPrefixNumber_ = value;
        return this;
      }
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public Builder ClearDeviceAutoDialPrefixNumber() {
        PrepareBuilder();
        result.hasDeviceAutoDialPrefixNumber = false;
        // Resets to the empty string and clears the flag, so the field is no longer written.
        result.deviceAutoDialPrefixNumber_ = "";
        return this;
      }
    }
    /// <summary>
    /// Reading the Proto class's Descriptor forces that class's static initialization before this
    /// type is used; the result of the comparison is discarded.
    /// </summary>
    static DataControlCapability() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.DataControlCapability.Descriptor, null);
    }
  }
  
  #endregion
  
}
