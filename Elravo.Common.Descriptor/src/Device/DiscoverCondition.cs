/*
 * Holds an immutable protocol buffer message with four fields: a repeated ConnectionType enum, a
 * repeated string, an int that reads as 5000 until set, and a bool. Parsing creates a Builder,
 * whose MergeFrom reads wire tags into its private result message, and BuildParsed then freezes
 * that message. WriteTo and SerializedSize share one memoized size. The sorted field-name array
 * and its parallel tag array, filled by the static constructor, let the parser map named fields to
 * tags and let WriteTo label each field.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Device {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class DiscoverCondition : pb::GeneratedMessage<DiscoverCondition, DiscoverCondition.Builder> {
    private DiscoverCondition() { }
    /// <summary>
    /// Shared empty message with both lists frozen; builders start from it and copy it before their
    /// first change, so it is never mutated.
    /// </summary>
    private static readonly DiscoverCondition defaultInstance = new DiscoverCondition().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order so Array.BinarySearch in the parser can find names;
    /// _discoverConditionFieldTags holds the matching tag at each index.
    /// </summary>
    private static readonly string[] _discoverConditionFieldNames;
    private static readonly uint[] _discoverConditionFieldTags;
    
    public static DiscoverCondition DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override DiscoverCondition DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override DiscoverCondition ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Device.Proto.DiscoverCondition.internal__static_Elravo_Common_Descriptor_Device_DiscoverCondition__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<DiscoverCondition, DiscoverCondition.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Device.Proto.DiscoverCondition.internal__static_Elravo_Common_Descriptor_Device_DiscoverCondition__FieldAccessorTable; }
    }
    
    /// <summary>
    /// PopsicleList can be frozen by MakeReadOnly, so the public getters hand out read-only
    /// wrappers and only the Builder writes to it.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ConnectionType> interface_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ConnectionType>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.ConnectionType> InterfaceList {
      get { return pbc::Lists.AsReadOnly(interface_); }
    }
    public int InterfaceCount {
      get { return interface_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ConnectionType GetInterface(int index) {
      return interface_[index];
    }

    public const int InterfaceFieldNumber = 1;
    private pbc::PopsicleList<string> searchAddresses_ = new pbc::PopsicleList<string>();
    public scg::IList<string> SearchAddressesList {
      get { return pbc::Lists.AsReadOnly(searchAddresses_); }
    }
    public int SearchAddressesCount {
      get { return searchAddresses_.Count; }
    }
    public string GetSearchAddresses(int index) {
      return searchAddresses_[index];
    }

    public const int SearchAddressesFieldNumber = 2;
    private bool hasIconSearchTimeout;
    /// <summary>
    /// Has-flag and value are kept apart, so the getter returns 5000 even when HasIconSearchTimeout
    /// is false; WriteTo emits the field only when the flag is set.
    /// </summary>
    private int iconSearchTimeout_ = 5000;
    public bool HasIconSearchTimeout {
      get { return hasIconSearchTimeout; }
    }
    public int IconSearchTimeout {
      get { return iconSearchTimeout_; }
    }

    public const int IconSearchTimeoutFieldNumber = 3;
    private bool hasEnableFetchDeviceIcon;
    private bool enableFetchDeviceIcon_;
    public bool HasEnableFetchDeviceIcon {
      get { return hasEnableFetchDeviceIcon; }
    }
    public bool EnableFetchDeviceIcon {
      get { return enableFetchDeviceIcon_; }
    }

    public const int EnableFetchDeviceIconFieldNumber = 4;
    
    /// <summary>
    /// Nothing is checked here, so building or parsing never fails for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called only for its side effect of filling memoizedSerializedSize before any bytes are
      // written; the returned size is discarded.
      CalcSerializedSize();
      string[] field_names = _discoverConditionFieldNames;
      // Fields are written in field-number order, each list only when non-empty; field_names
      // indexes follow the sorted array, so interface is entry 2 and search_addresses entry 3.
      if (interface_.Count > 0) {
        output.WriteEnumArray(1, field_names[2], interface_);
      }
      if (searchAddresses_.Count > 0) {
        output.WriteStringArray(2, field_names[3], searchAddresses_);
      }
      if (hasIconSearchTimeout) {
        output.WriteInt32(3, field_names[1], IconSearchTimeout);
      }
      if (hasEnableFetchDeviceIcon) {
        output.WriteBool(4, field_names[0], EnableFetchDeviceIcon);
      }
      // Fields that were parsed but not recognised are written back out, so a parse-and-write
      // round trip keeps them.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed; the value is never reset, so it is only correct once the fields
    /// stop changing.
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
    /// Adds each present field's encoded length plus the unknown fields and caches the total in
    /// memoizedSerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      {
        int dataSize = 0;
        if (interface_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.ConnectionType element in interface_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          // One tag byte is counted per element because tag 8 fits in a single byte; two enum
          // values under 128 give 2 data bytes plus 2 tag bytes, so 4.
          size += interface_.Count;
        }
      }
      {
        int dataSize = 0;
        // No Count check is needed here, because an empty list adds zero; "abc" costs 1 length
        // byte plus 3 data bytes plus 1 tag byte, so 5.
        foreach (string element in SearchAddressesList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += searchAddresses_.Count;
      }
      if (hasIconSearchTimeout) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, IconSearchTimeout);
      }
      if (hasEnableFetchDeviceIcon) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, EnableFetchDeviceIcon);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload merges the input into a fresh Builder, then BuildParsed returns the frozen
    /// message.
    /// </summary>
    public static DiscoverCondition ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DiscoverCondition ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DiscoverCondition ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DiscoverCondition ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DiscoverCondition ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DiscoverCondition ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DiscoverCondition ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static DiscoverCondition ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DiscoverCondition ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DiscoverCondition ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists so later attempts to change them through this instance fail; returns this
    /// so the static initializer can chain it.
    /// </summary>
    private DiscoverCondition MakeReadOnly() {
      interface_.MakeReadOnly();
      searchAddresses_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DiscoverCondition prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<DiscoverCondition, Builder> {
      /// <summary>
      /// True while result must not be modified in place, either because it is shared or because it
      /// has already been handed out by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private DiscoverCondition result;
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DiscoverCondition.DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype without copying; PrepareBuilder copies it only if a setter is called
      /// later.
      /// </summary>
      internal Builder(DiscoverCondition cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Every mutator calls this first; on first use it moves the frozen message into original and
      /// merges it into a new empty message, so the shared instance stays untouched.
      /// </summary>
      private DiscoverCondition PrepareBuilder() {
        if (resultIsReadOnly) {
          DiscoverCondition original = result;
          result = new DiscoverCondition();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override DiscoverCondition MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Reverts to the shared empty message rather than clearing lists in place, which would fail
      /// on frozen lists.
      /// </summary>
      public override Builder Clear() {
        result = DiscoverCondition.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders; a private one is copied through
      /// MergeFrom so the two builders do not edit the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Device.DiscoverCondition.Descriptor; }
      }
      
      public override DiscoverCondition DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Device.DiscoverCondition.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes result and marks it read-only, so a later setter call copies it first and the
      /// returned message never changes.
      /// </summary>
      public override DiscoverCondition BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Other message types fall back to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DiscoverCondition) {
          return MergeFrom((DiscoverCondition) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(DiscoverCondition other) {
        // Merging the empty default instance adds nothing, so it returns early without forcing a
        // copy.
        if (other == global::Elravo.Common.Descriptor.Device.DiscoverCondition.DefaultInstance) return this;
        PrepareBuilder();
        // Lists are appended, not replaced: merging [B] into [A] gives [A, B].
        if (other.interface_.Count != 0) {
          result.interface_.Add(other.interface_);
        }
        if (other.searchAddresses_.Count != 0) {
          result.searchAddresses_.Add(other.searchAddresses_);
        }
        // Scalars are overwritten only when set on the other message, so an unset timeout there
        // keeps this builder's value.
        if (other.HasIconSearchTimeout) {
          IconSearchTimeout = other.IconSearchTimeout;
        }
        if (other.HasEnableFetchDeviceIcon) {
          EnableFetchDeviceIcon = other.EnableFetchDeviceIcon;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until ReadTag returns false; unknown fields are collected into a builder seeded
      /// with the existing unknown fields and stored at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the input identifies fields by name; the name is mapped to its
          // wire tag, such as "icon_search_timeout" at index 1 giving 24.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_discoverConditionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _discoverConditionFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Names not in the array are kept as unknown fields rather than rejected.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name cannot be a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group; unknown fields
              // gathered so far are saved before returning.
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
            // Tag 8 is field 1 with varint encoding, one value per tag; tag 10 is field 1
            // length-delimited, the packed form; both are accepted.
            case 8:
            case 10: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.interface_, out unknown);
              if (unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Numbers that match no ConnectionType value come back in unknown and are stored
                // as varint field 1, so WriteTo preserves them.
                foreach (object rawValue in unknown)
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(1, (ulong)(int)rawValue);
                  }
              }
              break;
            }
            case 18: {
              // Tag 18 is field 2, length-delimited; the strings are appended to the existing
              // list.
              input.ReadStringArray(tag, field_name, result.searchAddresses_);
              break;
            }
            case 24: {
              // ReadInt32 writes the value through the ref and returns whether one was read, which
              // becomes the has-flag.
              result.hasIconSearchTimeout = input.ReadInt32(ref result.iconSearchTimeout_);
              break;
            }
            case 32: {
              result.hasEnableFetchDeviceIcon = input.ReadBool(ref result.enableFetchDeviceIcon_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Returns the builder's own mutable list after PrepareBuilder, so changes made through it go
      /// straight into the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.ConnectionType> InterfaceList {
        get { return PrepareBuilder().interface_; }
      }
      /// <summary>
      /// The count and index readers read result directly and do not force a copy.
      /// </summary>
      public int InterfaceCount {
        get { return result.InterfaceCount; }
      }
      public global::Elravo.Common.Descriptor.Element.ConnectionType GetInterface(int index) {
        return result.GetInterface(index);
      }
      public Builder SetInterface(int index, global::Elravo.Common.Descriptor.Element.ConnectionType value) {
        PrepareBuilder();
        result.interface_[index] = value;
        return this;
      }
      public Builder AddInterface(global::Elravo.Common.Descriptor.Element.ConnectionType value) {
        PrepareBuilder();
        result.interface_.Add(value);
        return this;
      }
      public Builder AddRangeInterface(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.ConnectionType> values) {
        PrepareBuilder();
        result.interface_.Add(values);
        return this;
      }
      public Builder ClearInterface() {
        PrepareBuilder();
        result.interface_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<string> SearchAddressesList {
        get { return PrepareBuilder().searchAddresses_; }
      }
      public int SearchAddressesCount {
        get { return result.SearchAddressesCount; }
      }
      public string GetSearchAddresses(int index) {
        return result.GetSearchAddresses(index);
      }
      public Builder SetSearchAddresses(int index, string value) {
        // Null strings are refused here; AddSearchAddresses checks the same way, while
        // AddRangeSearchAddresses does no check of its own here.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.searchAddresses_[index] = value;
        return this;
      }
      public Builder AddSearchAddresses(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.searchAddresses_.Add(value);
        return this;
      }
      public Builder AddRangeSearchAddresses(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.searchAddresses_.Add(values);
        return this;
      }
      public Builder ClearSearchAddresses() {
        PrepareBuilder();
        result.searchAddresses_.Clear();
        return this;
      }
      
      public bool HasIconSearchTimeout {
        get { return result.hasIconSearchTimeout; }
      }
      public int IconSearchTimeout {
        get { return result.IconSearchTimeout; }
        set { SetIconSearchTimeout(value); }
      }
      public Builder SetIconSearchTimeout(int value) {
        PrepareBuilder();
        result.hasIconSearchTimeout = true;
        result.iconSearchTimeout_ = value;
        return this;
      }
      public Builder ClearIconSearchTimeout() {
        PrepareBuilder();
        result.hasIconSearchTimeout = false;
        // Restores the same 5000 that a new message reports, so a cleared field reads as if never
        // set.
        result.iconSearchTimeout_ = 5000;
        return this;
      }
      
      public bool HasEnableFetchDeviceIcon {
        get { return result.hasEnableFetchDeviceIcon; }
      }
      public bool EnableFetchDeviceIcon {
        get { return result.EnableFetchDeviceIcon; }
        set { SetEnableFetchDeviceIcon(value); }
      }
      public Builder SetEnableFetchDeviceIcon(bool value) {
        PrepareBuilder();
        result.hasEnableFetchDeviceIcon = true;
        result.enableFetchDeviceIcon_ = value;
        return this;
      }
      public Builder ClearEnableFetchDeviceIcon() {
        PrepareBuilder();
        result.hasEnableFetchDeviceIcon = false;
        result.enableFetchDeviceIcon_ = false;
        return this;
      }
    }
    /// <summary>
    /// Runs after the defaultInstance initializer; the two arrays must stay in the same order,
    /// since the parser uses an index from one to read the other.
    /// </summary>
    static DiscoverCondition() {
      _discoverConditionFieldNames = new string[] { "enable_fetch_device_icon", "icon_search_timeout", "interface", "search_addresses" };
      _discoverConditionFieldTags = new uint[] { 32, 24, 8, 18 };
      // Reading the Descriptor property makes the descriptor holder class initialize now; the
      // comparison result is discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Device.Proto.DiscoverCondition.Descriptor, null);
    }
  }
  
  #endregion
  
}
