// Generated from DeviceConnectionInfo.proto, a schema written from its callers, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Device.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class DeviceConnectionInfo {
    /// <summary>
    /// Message descriptor for the only message type in this file. The assigner delegate in the
    /// static constructor fills it in, and the message class's Descriptor property reads it. It
    /// stays null until that constructor has run.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Device_DeviceConnectionInfo__Descriptor;
    /// <summary>
    /// Reflection table that pairs each descriptor field with a property on the message and the
    /// builder. It is set in the same assigner call, right after the descriptor, and is returned by
    /// InternalFieldAccessors.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo, global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo.Builder> internal__static_Elravo_Common_Descriptor_Device_DeviceConnectionInfo__FieldAccessorTable;

    /// <summary>
    /// Adds nothing, so the registry built during descriptor setup stays empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Root file descriptor, written only by the assigner delegate.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Runs once, before this class is first used. It decodes the embedded base64 text into
    /// serialized descriptor bytes and hands them to the library, which builds the file descriptor
    /// and calls the assigner with it.
    /// </summary>
    static DeviceConnectionInfo() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpEZXZpY2VDb25uZWN0aW9uSW5mby5wcm90bxIeUm9kZW0uQ29tbW9uLkRl", 
            "c2NyaXB0b3IuRGV2aWNlGhtDb25uZWN0aW9uVHlwZUVsZW1lbnQucHJvdG8i", 
            "jwIKFERldmljZUNvbm5lY3Rpb25JbmZvEkIKCWludGVyZmFjZRgBIAEoDjIv", 
            "LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLkVsZW1lbnQuQ29ubmVjdGlvblR5", 
            "cGUSEQoJbm9kZV9uYW1lGAIgASgJEhIKCmlwX2FkZHJlc3MYAyABKAkSEwoL", 
            "bWFjX2FkZHJlc3MYBCABKAkSHQoVYWxsX25pY19tYWNfYWRkcmVzc2VzGAUg", 
            "AygJEh8KF2lzX3dpcmVkX2xhbl9jb25uZWN0aW9uGAYgASgIEhEKCXZlbmRv", 
            "cl9pZBgHIAEoDRISCgpwcm9kdWN0X2lkGAggASgNEhAKCGxvY2F0aW9uGAkg", 
            "ASgJ"));
      // Order inside this delegate matters. The root must be stored first because the next
      // statement reads it back through the Descriptor property, and the accessor table needs the
      // message descriptor taken from it.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 is the first and only message type declared in this file.
        internal__static_Elravo_Common_Descriptor_Device_DeviceConnectionInfo__Descriptor = Descriptor.MessageTypes[0];
        // Property names are listed in field-number order, 1 through 9, so each one lines up with
        // the descriptor field at the same position. Renaming a property without changing this
        // list breaks reflection access to that field.
        internal__static_Elravo_Common_Descriptor_Device_DeviceConnectionInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo, global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo.Builder>(internal__static_Elravo_Common_Descriptor_Device_DeviceConnectionInfo__Descriptor,
                new string[] { "Interface", "NodeName", "IpAddress", "MacAddress", "AllNicMacAddresses", "IsWiredLanConnection", "VendorId", "ProductId", "Location", });
        // The library uses the returned registry for extensions while it finishes the descriptor;
        // here the registry is built empty.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // No dependency descriptors are passed, so this file's descriptor is built from its own
      // bytes alone.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

namespace Elravo.Common.Descriptor.Device {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DeviceConnectionInfo : pb::GeneratedMessage<DeviceConnectionInfo, DeviceConnectionInfo.Builder> {
    /// <summary>
    /// Private, so instances come only from the default instance and from builders.
    /// </summary>
    private DeviceConnectionInfo() { }
    /// <summary>
    /// Shared empty message, frozen when the type loads. Builders start from it without copying and
    /// replace it only on their first change.
    /// </summary>
    private static readonly DeviceConnectionInfo defaultInstance = new DeviceConnectionInfo().MakeReadOnly();
    /// <summary>
    /// Wire names of the nine fields, sorted in ordinal order as Array.BinarySearch in the
    /// builder's parse loop requires. Adding a field means keeping this sort order and updating the
    /// parallel tags array to match.
    /// </summary>
    private static readonly string[] _deviceConnectionInfoFieldNames = new string[] { "all_nic_mac_addresses", "interface", "ip_address", "is_wired_lan_connection", "location", "mac_address", "node_name", "product_id", "vendor_id" };
    /// <summary>
    /// Tag for each name in the array above, at the same index. A tag is the field number shifted
    /// left three bits plus the wire type. For example, ip_address (field 3, length-delimited type
    /// 2) is 3*8+2 = 26, and interface (field 1, varint type 0) is 8.
    /// </summary>
    private static readonly uint[] _deviceConnectionInfoFieldTags = new uint[] { 42, 8, 26, 48, 74, 34, 18, 64, 56 };
    public static DeviceConnectionInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override DeviceConnectionInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DeviceConnectionInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Read through the Proto class, whose static constructor must already have run; the static
    /// constructor at the end of this class makes sure of that.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Device.Proto.DeviceConnectionInfo.internal__static_Elravo_Common_Descriptor_Device_DeviceConnectionInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<DeviceConnectionInfo, DeviceConnectionInfo.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Device.Proto.DeviceConnectionInfo.internal__static_Elravo_Common_Descriptor_Device_DeviceConnectionInfo__FieldAccessorTable; }
    }

    public const int InterfaceFieldNumber = 1;
    /// <summary>
    /// Presence flag, set only by the builder or the parser. It alone decides whether the field is
    /// written, because the value field holds IPV4_NETWORK both when unset and when set to that
    /// value.
    /// </summary>
    private bool hasInterface;
    private global::Elravo.Common.Descriptor.Element.ConnectionType interface_ = global::Elravo.Common.Descriptor.Element.ConnectionType.IPV4_NETWORK;
    public bool HasInterface {
      get { return hasInterface; }
    }
    /// <summary>
    /// Returns IPV4_NETWORK when the field was never set; HasInterface tells an explicit value from
    /// the default.
    /// </summary>
    public global::Elravo.Common.Descriptor.Element.ConnectionType Interface {
      get { return interface_; }
    }

    public const int NodeNameFieldNumber = 2;
    private bool hasNodeName;
    /// <summary>
    /// Empty string rather than null when unset, so the getter never returns null.
    /// </summary>
    private string nodeName_ = "";
    public bool HasNodeName {
      get { return hasNodeName; }
    }
    public string NodeName {
      get { return nodeName_; }
    }

    public const int IpAddressFieldNumber = 3;
    private bool hasIpAddress;
    private string ipAddress_ = "";
    public bool HasIpAddress {
      get { return hasIpAddress; }
    }
    public string IpAddress {
      get { return ipAddress_; }
    }

    public const int MacAddressFieldNumber = 4;
    private bool hasMacAddress;
    private string macAddress_ = "";
    public bool HasMacAddress {
      get { return hasMacAddress; }
    }
    public string MacAddress {
      get { return macAddress_; }
    }

    public const int AllNicMacAddressesFieldNumber = 5;
    /// <summary>
    /// Repeated field with no presence flag, so an empty list means absent. MakeReadOnly freezes
    /// it, and after that the list rejects changes.
    /// </summary>
    private pbc::PopsicleList<string> allNicMacAddresses_ = new pbc::PopsicleList<string>();
    public scg::IList<string> AllNicMacAddressesList {
      // Callers get a read-only view rather than the list itself, so a built message cannot be
      // changed through it.
      get { return pbc::Lists.AsReadOnly(allNicMacAddresses_); }
    }
    public int AllNicMacAddressesCount {
      get { return allNicMacAddresses_.Count; }
    }
    /// <summary>
    /// The index goes straight to the list, with no range check here.
    /// </summary>
    public string GetAllNicMacAddresses(int index) {
      return allNicMacAddresses_[index];
    }

    public const int IsWiredLanConnectionFieldNumber = 6;
    private bool hasIsWiredLanConnection;
    /// <summary>
    /// Unset and explicitly false read the same here; HasIsWiredLanConnection tells them apart.
    /// </summary>
    private bool isWiredLanConnection_ = false;
    public bool HasIsWiredLanConnection {
      get { return hasIsWiredLanConnection; }
    }
    public bool IsWiredLanConnection {
      get { return isWiredLanConnection_; }
    }

    public const int VendorIdFieldNumber = 7;
    private bool hasVendorId;
    private uint vendorId_ = 0;
    public bool HasVendorId {
      get { return hasVendorId; }
    }
    public uint VendorId {
      get { return vendorId_; }
    }

    public const int ProductIdFieldNumber = 8;
    private bool hasProductId;
    private uint productId_ = 0;
    public bool HasProductId {
      get { return hasProductId; }
    }
    public uint ProductId {
      get { return productId_; }
    }

    public const int LocationFieldNumber = 9;
    private bool hasLocation;
    private string location_ = "";
    public bool HasLocation {
      get { return hasLocation; }
    }
    public string Location {
      get { return location_; }
    }

    /// <summary>
    /// Always true: no field in this message has to be set for it to count as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Calls CalcSerializedSize first so the size cache is filled before writing. Fields are
    /// written in field-number order and only when present, each paired with its wire name from the
    /// sorted names array.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _deviceConnectionInfoFieldNames;
      if (hasInterface) {
        // The field_names index follows the sorted array, not the field number. Interface is at
        // index 1, node_name at 6 and all_nic_mac_addresses at 0.
        output.WriteEnum(1, field_names[1], (int) Interface, Interface);
      }
      if (hasNodeName) {
        output.WriteString(2, field_names[6], NodeName);
      }
      if (hasIpAddress) {
        output.WriteString(3, field_names[2], IpAddress);
      }
      if (hasMacAddress) {
        output.WriteString(4, field_names[5], MacAddress);
      }
      // An empty repeated field writes nothing; otherwise each element is written under tag 42.
      if (allNicMacAddresses_.Count > 0) {
        output.WriteStringArray(5, field_names[0], allNicMacAddresses_);
      }
      if (hasIsWiredLanConnection) {
        output.WriteBool(6, field_names[3], IsWiredLanConnection);
      }
      if (hasVendorId) {
        output.WriteUInt32(7, field_names[8], VendorId);
      }
      if (hasProductId) {
        output.WriteUInt32(8, field_names[7], ProductId);
      }
      if (hasLocation) {
        output.WriteString(9, field_names[4], Location);
      }
      // Unknown fields kept from parsing are written after the known ones, so a round trip keeps
      // data this schema does not name.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any other value is the cached byte count.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached count when there is one; otherwise it computes and caches it through
    /// CalcSerializedSize.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds up the encoded size of each present field plus the unknown fields, then caches the
    /// total. Later calls return the cache, so the count reflects the message as it was at the
    /// first call.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasInterface) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Interface);
      }
      if (hasNodeName) {
        size += pb::CodedOutputStream.ComputeStringSize(2, NodeName);
      }
      if (hasIpAddress) {
        size += pb::CodedOutputStream.ComputeStringSize(3, IpAddress);
      }
      if (hasMacAddress) {
        size += pb::CodedOutputStream.ComputeStringSize(4, MacAddress);
      }
      {
        // Each repeated string costs its length prefix plus its bytes, which
        // ComputeStringSizeNoTag counts. The tag bytes are added separately below.
        int dataSize = 0;
        foreach (string element in AllNicMacAddressesList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        // Tag 42 fits in one varint byte, so each element adds one byte. For example, three
        // addresses of 17 ASCII characters cost 3*(1+17) data bytes plus 3 tag bytes, 57 in all.
        size += 1 * allNicMacAddresses_.Count;
      }
      if (hasIsWiredLanConnection) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, IsWiredLanConnection);
      }
      if (hasVendorId) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, VendorId);
      }
      if (hasProductId) {
        size += pb::CodedOutputStream.ComputeUInt32Size(8, ProductId);
      }
      if (hasLocation) {
        size += pb::CodedOutputStream.ComputeStringSize(9, Location);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows one pattern: a new builder merges the input, then
    /// BuildParsed freezes and returns the result.
    /// </summary>
    public static DeviceConnectionInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DeviceConnectionInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DeviceConnectionInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DeviceConnectionInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DeviceConnectionInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DeviceConnectionInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// be read one after another from the same stream.
    /// </summary>
    public static DeviceConnectionInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static DeviceConnectionInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static DeviceConnectionInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DeviceConnectionInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the repeated list. Scalar fields have no setter on the message, so after this call
    /// the instance cannot change.
    /// </summary>
    private DeviceConnectionInfo MakeReadOnly() {
      allNicMacAddresses_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message until its first change, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DeviceConnectionInfo prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DeviceConnectionInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the frozen default instance. Nothing is allocated until a setter or
      /// merge calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message read-only in the same way. The prototype itself is never
      /// modified, because the first change copies it.
      /// </summary>
      internal Builder(DeviceConnectionInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is a shared or already built message that must not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private DeviceConnectionInfo result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. If result is shared, it swaps in a
      /// fresh message and merges the old one into it. The flag is cleared before MergeFrom, so
      /// MergeFrom's own PrepareBuilder call finds a writable result and does not recurse.
      /// </summary>
      private DeviceConnectionInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          DeviceConnectionInfo original = result;
          result = new DeviceConnectionInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Reading the message being built through the base class also forces a writable copy.
      /// </summary>
      protected override DeviceConnectionInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops any work in progress by going back to the shared default. A message already returned
      /// by BuildPartial is not touched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one must be copied, or both
      /// builders would write into the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo.Descriptor; }
      }

      public override DeviceConnectionInfo DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the current message. Setting the flag means a later change on this
      /// builder copies first instead of altering the returned message. Two calls with no change in
      /// between return the same instance.
      /// </summary>
      public override DeviceConnectionInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types go to the base class's general, descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DeviceConnectionInfo) {
          return MergeFrom((DeviceConnectionInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging the default instance changes nothing, so it returns at once. Singular fields are
      /// overwritten only when set in other. The repeated list is appended to, so merging a message
      /// with two addresses into one with one address leaves three.
      /// </summary>
      public override Builder MergeFrom(DeviceConnectionInfo other) {
        if (other == global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasInterface) {
          Interface = other.Interface;
        }
        if (other.HasNodeName) {
          NodeName = other.NodeName;
        }
        if (other.HasIpAddress) {
          IpAddress = other.IpAddress;
        }
        if (other.HasMacAddress) {
          MacAddress = other.MacAddress;
        }
        if (other.allNicMacAddresses_.Count != 0) {
          result.allNicMacAddresses_.Add(other.allNicMacAddresses_);
        }
        if (other.HasIsWiredLanConnection) {
          IsWiredLanConnection = other.IsWiredLanConnection;
        }
        if (other.HasVendorId) {
          VendorId = other.VendorId;
        }
        if (other.HasProductId) {
          ProductId = other.ProductId;
        }
        if (other.HasLocation) {
          Location = other.Location;
        }
        // Unknown fields from other are merged in as well.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag closes this message. Unknown fields
      /// are collected in a builder that is created only when first needed, seeded from the current
      /// unknown set, and stored only once parsing stops.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name comes from input that names fields instead of numbering
          // them. The name is looked up in the sorted names array and replaced by its tag, so
          // "vendor_id" at index 8 becomes tag 56.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_deviceConnectionInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _deviceConnectionInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Names this schema does not define are kept as unknown fields, and the loop moves
              // on.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A real tag of zero is never valid on the wire, so parsing stops with an error.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // End of an enclosing group: unknown fields are saved and the method returns without
              // reading further, leaving the rest of the stream to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as an unknown field rather than dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum returns false for a number that is not a ConnectionType value. That
              // number is then kept as unknown field 1 so it is written back on serialization, and
              // HasInterface is left as it was.
              if(input.ReadEnum(ref result.interface_, out unknown)) {
                result.hasInterface = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              // Each reader returns whether it read a value, and that result becomes the presence
              // flag directly.
              result.hasNodeName = input.ReadString(ref result.nodeName_);
              break;
            }
            case 26: {
              result.hasIpAddress = input.ReadString(ref result.ipAddress_);
              break;
            }
            case 34: {
              result.hasMacAddress = input.ReadString(ref result.macAddress_);
              break;
            }
            case 42: {
              // Elements are appended to the list, so repeated occurrences of field 5 in the input
              // accumulate.
              input.ReadStringArray(tag, field_name, result.allNicMacAddresses_);
              break;
            }
            case 48: {
              result.hasIsWiredLanConnection = input.ReadBool(ref result.isWiredLanConnection_);
              break;
            }
            case 56: {
              result.hasVendorId = input.ReadUInt32(ref result.vendorId_);
              break;
            }
            case 64: {
              result.hasProductId = input.ReadUInt32(ref result.productId_);
              break;
            }
            case 74: {
              result.hasLocation = input.ReadString(ref result.location_);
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
      /// Builder getters read the current result without copying; only setters and clears call
      /// PrepareBuilder.
      /// </summary>
      public bool HasInterface {
        get { return result.hasInterface; }
      }
      public global::Elravo.Common.Descriptor.Element.ConnectionType Interface {
        get { return result.Interface; }
        set { SetInterface(value); }
      }
      public Builder SetInterface(global::Elravo.Common.Descriptor.Element.ConnectionType value) {
        PrepareBuilder();
        result.hasInterface = true;
        result.interface_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to the same default the field starts with, so a cleared field reads the
      /// same as one never set.
      /// </summary>
      public Builder ClearInterface() {
        PrepareBuilder();
        result.hasInterface = false;
        result.interface_ = global::Elravo.Common.Descriptor.Element.ConnectionType.IPV4_NETWORK;
        return this;
      }

      public bool HasNodeName {
        get { return result.hasNodeName; }
      }
      public string NodeName {
        get { return result.NodeName; }
        set { SetNodeName(value); }
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder, so a failed call leaves the builder unchanged and
      /// makes no copy.
      /// </summary>
      public Builder SetNodeName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNodeName = true;
        result.nodeName_ = value;
        return this;
      }
      public Builder ClearNodeName() {
        PrepareBuilder();
        result.hasNodeName = false;
        result.nodeName_ = "";
        return this;
      }

      public bool HasIpAddress {
        get { return result.hasIpAddress; }
      }
      public string IpAddress {
        get { return result.IpAddress; }
        set { SetIpAddress(value); }
      }
      public Builder SetIpAddress(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIpAddress = true;
        result.ipAddress_ = value;
        return this;
      }
      public Builder ClearIpAddress() {
        PrepareBuilder();
        result.hasIpAddress = false;
        result.ipAddress_ = "";
        return this;
      }

      public bool HasMacAddress {
        get { return result.hasMacAddress; }
      }
      public string MacAddress {
        get { return result.MacAddress; }
        set { SetMacAddress(value); }
      }
      public Builder SetMacAddress(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMacAddress = true;
        result.macAddress_ = value;
        return this;
      }
      public Builder ClearMacAddress() {
        PrepareBuilder();
        result.hasMacAddress = false;
        result.macAddress_ = "";
        return this;
      }

      /// <summary>
      /// Returns the builder's live list, copying first if needed. Changes made through it go
      /// straight into the message being built, until BuildPartial freezes it.
      /// </summary>
      public pbc::IPopsicleList<string> AllNicMacAddressesList {
        get { return PrepareBuilder().allNicMacAddresses_; }
      }
      public int AllNicMacAddressesCount {
        get { return result.AllNicMacAddressesCount; }
      }
      public string GetAllNicMacAddresses(int index) {
        return result.GetAllNicMacAddresses(index);
      }
      /// <summary>
      /// Replaces an existing element, so the index must already be in the list.
      /// </summary>
      public Builder SetAllNicMacAddresses(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.allNicMacAddresses_[index] = value;
        return this;
      }
      public Builder AddAllNicMacAddresses(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.allNicMacAddresses_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends all the values, in order, to the end of the list.
      /// </summary>
      public Builder AddRangeAllNicMacAddresses(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.allNicMacAddresses_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this list; the other fields keep their values.
      /// </summary>
      public Builder ClearAllNicMacAddresses() {
        PrepareBuilder();
        result.allNicMacAddresses_.Clear();
        return this;
      }

      public bool HasIsWiredLanConnection {
        get { return result.hasIsWiredLanConnection; }
      }
      public bool IsWiredLanConnection {
        get { return result.IsWiredLanConnection; }
        set { SetIsWiredLanConnection(value); }
      }
      public Builder SetIsWiredLanConnection(bool value) {
        PrepareBuilder();
        result.hasIsWiredLanConnection = true;
        result.isWiredLanConnection_ = value;
        return this;
      }
      public Builder ClearIsWiredLanConnection() {
        PrepareBuilder();
        result.hasIsWiredLanConnection = false;
        result.isWiredLanConnection_ = false;
        return this;
      }

      public bool HasVendorId {
        get { return result.hasVendorId; }
      }
      public uint VendorId {
        get { return result.VendorId; }
        set { SetVendorId(value); }
      }
      public Builder SetVendorId(uint value) {
        PrepareBuilder();
        result.hasVendorId = true;
        result.vendorId_ = value;
        return this;
      }
      public Builder ClearVendorId() {
        PrepareBuilder();
        result.hasVendorId = false;
        result.vendorId_ = 0;
        return this;
      }

      public bool HasProductId {
        get { return result.hasProductId; }
      }
      public uint ProductId {
        get { return result.ProductId; }
        set { SetProductId(value); }
      }
      public Builder SetProductId(uint value) {
        PrepareBuilder();
        result.hasProductId = true;
        result.productId_ = value;
        return this;
      }
      public Builder ClearProductId() {
        PrepareBuilder();
        result.hasProductId = false;
        result.productId_ = 0;
        return this;
      }

      public bool HasLocation {
        get { return result.hasLocation; }
      }
      public string Location {
        get { return result.Location; }
        set { SetLocation(value); }
      }
      public Builder SetLocation(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLocation = true;
        result.location_ = value;
        return this;
      }
      public Builder ClearLocation() {
        PrepareBuilder();
        result.hasLocation = false;
        result.location_ = "";
        return this;
      }

    }
    /// <summary>
    /// Reading the Proto class's Descriptor forces its static constructor to run before any member
    /// of this class is used, so the descriptor and accessor table exist by then. The comparison
    /// result itself is discarded.
    /// </summary>
    static DeviceConnectionInfo() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Device.Proto.DeviceConnectionInfo.Descriptor, null);
    }
  }

}
#endregion Designer generated code
