/*
 * Defines a protocol-buffers message and its builder for one cloud service entry. The entry holds
 * a service type, a display name, two byte payloads, a sign-in flag, an optional login URL and a
 * flag named obsolete. The immutable CloudServiceInfo and its Builder share one result instance
 * copy-on-write: PrepareBuilder copies it before the first change, and BuildPartial hands it out
 * and marks it shared again. Every ParseFrom overload creates a builder, runs the tag loop in
 * MergeFrom(ICodedInputStream) and finishes with BuildParsed. WriteTo and CalcSerializedSize
 * handle only fields whose has-flag is set, in field-number order, followed by any preserved
 * unknown fields.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using Elravo.Common.Descriptor.Element;namespace Elravo.Common.Descriptor.Cloud {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CloudServiceInfo : pb::GeneratedMessage<CloudServiceInfo, CloudServiceInfo.Builder> {
    /// <summary>
    /// MakeReadOnly only returns this, so the default instance is a plain instance with every
    /// has-flag false. Builders start from it, and MergeFrom skips it by reference.
    /// </summary>
    private static readonly CloudServiceInfo defaultInstance = new CloudServiceInfo().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal order, as Array.BinarySearch in the parse loop requires: the uppercase
    /// "OBSOLETE_is_selected" sorts before all lowercase names. Each name's entry in the tags array
    /// at the same index is its wire tag.
    /// </summary>
    private static readonly string[] _cloudServiceInfoFieldNames = new string[] { "OBSOLETE_is_selected", "binary", "data", "display_name", "is_signin", "loginUrl", "service_type" };
    /// <summary>
    /// Each tag is field number times 8 plus wire type. For example, "binary" is field 4 with
    /// length-delimited type 2, giving 34, and "service_type" is field 1 with varint type 0, giving
    /// 8.
    /// </summary>
    private static readonly uint[] _cloudServiceInfoFieldTags = new uint[] { 40, 34, 26, 18, 48, 58, 8 };
    public const int ServiceTypeFieldNumber = 1;
    private bool hasServiceType;
    /// <summary>
    /// DROPBOX is only the unset value; use HasServiceType to tell an explicit DROPBOX from an
    /// absent field. ClearServiceType restores this value.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.CloudServiceType serviceType_ = Elravo.Common.Descriptor.Element.CloudServiceType.DROPBOX;
    public const int DisplayNameFieldNumber = 2;
    private bool hasDisplayName;
    /// <summary>
    /// Unset string and byte fields read as empty rather than null; SetDisplayName and the other
    /// reference setters reject null.
    /// </summary>
    private string displayName_ = "";
    public const int DataFieldNumber = 3;
    private bool hasData;
    private pb::ByteString data_ = pb::ByteString.Empty;
    public const int BinaryFieldNumber = 4;
    private bool hasBinary;
    private pb::ByteString binary_ = pb::ByteString.Empty;
    public const int OBSOLETEIsSelectedFieldNumber = 5;
    private bool hasOBSOLETEIsSelected;
    private bool oBSOLETEIsSelected_;
    public const int IsSigninFieldNumber = 6;
    private bool hasIsSignin;
    private bool isSignin_;
    public const int LoginUrlFieldNumber = 7;
    private bool hasLoginUrl;
    private string loginUrl_ = "";
    /// <summary>
    /// The value -1 means the size has not yet been computed; CalcSerializedSize stores the total
    /// here after its first run.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Private, so new instances come only from the static default and from Builder.PrepareBuilder.
    /// </summary>
    private CloudServiceInfo() { }
    
    public static CloudServiceInfo DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CloudServiceInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CloudServiceInfo ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Cloud.Proto.CloudServiceInfo.internal__static_Elravo_Common_Descriptor_Cloud_CloudServiceInfo__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<CloudServiceInfo, CloudServiceInfo.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Cloud.Proto.CloudServiceInfo.internal__static_Elravo_Common_Descriptor_Cloud_CloudServiceInfo__FieldAccessorTable; }
    }
    
    public bool HasServiceType {
      get { return hasServiceType; }
    }
    public global::Elravo.Common.Descriptor.Element.CloudServiceType ServiceType {
      get { return serviceType_; }
    }
    
    public bool HasDisplayName {
      get { return hasDisplayName; }
    }
    public string DisplayName {
      get { return displayName_; }
    }
    
    public bool HasData {
      get { return hasData; }
    }
    public pb::ByteString Data {
      get { return data_; }
    }
    
    public bool HasBinary {
      get { return hasBinary; }
    }
    public pb::ByteString Binary {
      get { return binary_; }
    }
    
    public bool HasOBSOLETEIsSelected {
      get { return hasOBSOLETEIsSelected; }
    }
    public bool OBSOLETEIsSelected {
      get { return oBSOLETEIsSelected_; }
    }
    
    public bool HasIsSignin {
      get { return hasIsSignin; }
    }
    public bool IsSignin {
      get { return isSignin_; }
    }
    
    public bool HasLoginUrl {
      get { return hasLoginUrl; }
    }
    public string LoginUrl {
      get { return loginUrl_; }
    }
    
    /// <summary>
    /// Fields 1, 2, 3, 4 and 6 must be present; fields 5 (OBSOLETEIsSelected) and 7 (LoginUrl) are
    /// optional. For example, a message with everything set except Binary reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasServiceType) return false;
        if (!hasDisplayName) return false;
        if (!hasData) return false;
        if (!hasBinary) return false;
        if (!hasIsSignin) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Reading SerializedSize here caches the total first. Because field_names is in sorted order,
    /// its index differs from the field number: field 1 uses index 6 ("service_type") and field 7
    /// uses index 5 ("loginUrl").
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _cloudServiceInfoFieldNames;
      if (hasServiceType) {
        output.WriteEnum(1, field_names[6], (int) ServiceType, ServiceType);
      }
      if (hasDisplayName) {
        output.WriteString(2, field_names[3], DisplayName);
      }
      if (hasData) {
        output.WriteBytes(3, field_names[2], Data);
      }
      if (hasBinary) {
        output.WriteBytes(4, field_names[1], Binary);
      }
      if (hasOBSOLETEIsSelected) {
        output.WriteBool(5, field_names[0], OBSOLETEIsSelected);
      }
      if (hasIsSignin) {
        output.WriteBool(6, field_names[4], IsSignin);
      }
      if (hasLoginUrl) {
        output.WriteString(7, field_names[5], LoginUrl);
      }
      // Fields kept from parsing that this class does not recognise are written after the known
      // ones, so a parse-and-write round trip keeps them.
      UnknownFields.WriteTo(output);
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Each Compute call counts the tag bytes plus the encoded value. For example, field 5 as a
    /// bool takes one tag byte and one value byte, adding 2. The unknown-field bytes are added
    /// last, matching the order in WriteTo.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasServiceType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) ServiceType);
      }
      if (hasDisplayName) {
        size += pb::CodedOutputStream.ComputeStringSize(2, DisplayName);
      }
      if (hasData) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, Data);
      }
      if (hasBinary) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, Binary);
      }
      if (hasOBSOLETEIsSelected) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, OBSOLETEIsSelected);
      }
      if (hasIsSignin) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, IsSignin);
      }
      if (hasLoginUrl) {
        size += pb::CodedOutputStream.ComputeStringSize(7, LoginUrl);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same steps: a fresh builder, a merge of the input, then
    /// BuildParsed.
    /// </summary>
    public static CloudServiceInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CloudServiceInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CloudServiceInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CloudServiceInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CloudServiceInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CloudServiceInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can follow one
    /// another in a single stream.
    /// </summary>
    public static CloudServiceInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static CloudServiceInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CloudServiceInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CloudServiceInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Nothing is frozen here; whether an instance may be changed is tracked only by each Builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private CloudServiceInfo MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CloudServiceInfo prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// The discarded comparison forces the static initialisation of the descriptor holder class.
    /// The Descriptor and InternalFieldAccessors properties read from that class.
    /// </summary>
    static CloudServiceInfo() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Cloud.Proto.CloudServiceInfo.Descriptor, null);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CloudServiceInfo, Builder> {
      /// <summary>
      /// True while result may also be referenced by a built message or by DefaultInstance, so it
      /// must not be written to directly.
      /// </summary>
      private bool resultIsReadOnly;
      private CloudServiceInfo result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = CloudServiceInfo.DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Stores the prototype without copying it; the copy is deferred to the first change through
      /// PrepareBuilder.
      /// </summary>
      internal Builder(CloudServiceInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Swaps a shared result for a new instance and merges the old field values into it. The flag
      /// is cleared before MergeFrom, so the nested PrepareBuilder call inside MergeFrom does
      /// nothing. When the original is DefaultInstance, the merge returns at once and the new
      /// instance keeps all its defaults.
      /// </summary>
      private CloudServiceInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          CloudServiceInfo original = result;
          result = new CloudServiceInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CloudServiceInfo MessageBeingBuilt {
        get {
          return PrepareBuilder();
        }
      }

      /// <summary>
      /// Points back at the shared default instead of resetting the fields one by one, so no
      /// allocation happens until the next change.
      /// </summary>
      public override Builder Clear() {
        result = CloudServiceInfo.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can be shared again. A result still being edited is copied through a new
      /// builder so that the two builders never change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Cloud.CloudServiceInfo.Descriptor; }
      }
      
      public override CloudServiceInfo DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Cloud.CloudServiceInfo.DefaultInstance; }
      }
      
      /// <summary>
      /// Completeness is not checked here. Setting the flag means a later setter copies result
      /// instead of changing the message just returned, and a second call returns the same
      /// instance.
      /// </summary>
      public override CloudServiceInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of any other type go through the base class's generic descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CloudServiceInfo) {
          return MergeFrom((CloudServiceInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only the fields present in other overwrite this builder; fields absent in other stay as
      /// they are. For example, if this has DisplayName "a" and other has only IsSignin true, the
      /// result has both. Because the assignments go through the setters, null checks still apply.
      /// </summary>
      public override Builder MergeFrom(CloudServiceInfo other) {
        if (other == global::Elravo.Common.Descriptor.Cloud.CloudServiceInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasServiceType) {
          ServiceType = other.ServiceType;
        }
        if (other.HasDisplayName) {
          DisplayName = other.DisplayName;
        }
        if (other.HasData) {
          Data = other.Data;
        }
        if (other.HasBinary) {
          Binary = other.Binary;
        }
        if (other.HasOBSOLETEIsSelected) {
          OBSOLETEIsSelected = other.OBSOLETEIsSelected;
        }
        if (other.HasIsSignin) {
          IsSignin = other.IsSignin;
        }
        if (other.HasLoginUrl) {
          LoginUrl = other.LoginUrl;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends, writing straight into result, which PrepareBuilder has
      /// just made writable. unknownFields is created lazily, seeded from the existing unknown
      /// fields, and assigned back only if something unknown was read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Some inputs report a field name with tag 0 instead of a numeric tag. The name is
          // mapped through the sorted names to its wire tag, and names not in the table go
          // straight to the unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_cloudServiceInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _cloudServiceInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = global::Google.ProtocolBuffers.UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that has no field name cannot be a valid field.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message early, for the case where it is being read as a
              // group inside another message. Unknown fields gathered so far are still stored.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = global::Google.ProtocolBuffers.UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // If the number is not a member of CloudServiceType, ReadEnum returns false and
              // gives the raw int. That value is kept as varint field 1 among the unknown fields
              // so it is written out again, and hasServiceType is left unchanged.
              if(input.ReadEnum(ref result.serviceType_, out unknown)) {
                result.hasServiceType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = global::Google.ProtocolBuffers.UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              // The has-flag takes the reader's return value, so a failed read leaves the field
              // marked absent.
              result.hasDisplayName = input.ReadString(ref result.displayName_);
              break;
            }
            case 26: {
              result.hasData = input.ReadBytes(ref result.data_);
              break;
            }
            case 34: {
              result.hasBinary = input.ReadBytes(ref result.binary_);
              break;
            }
            case 40: {
              result.hasOBSOLETEIsSelected = input.ReadBool(ref result.oBSOLETEIsSelected_);
              break;
            }
            case 48: {
              result.hasIsSignin = input.ReadBool(ref result.isSignin_);
              break;
            }
            case 58: {
              result.hasLoginUrl = input.ReadString(ref result.loginUrl_);
              break;
            }
          }
        }
        
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasServiceType {
        get { return result.hasServiceType; }
      }
      /// <summary>
      /// Reads go to result directly, while writes go through SetServiceType so that the
      /// shared-instance check runs.
      /// </summary>
      public global::Elravo.Common.Descriptor.Element.CloudServiceType ServiceType {
        get { return result.ServiceType; }
        set { SetServiceType(value); }
      }
      /// <summary>
      /// PrepareBuilder runs before any write so that a message already returned by BuildPartial is
      /// never changed.
      /// </summary>
      public Builder SetServiceType(global::Elravo.Common.Descriptor.Element.CloudServiceType value) {
        PrepareBuilder();
        result.hasServiceType = true;
        result.serviceType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value, so the field is skipped by WriteTo and counts
      /// as missing for IsInitialized.
      /// </summary>
      public Builder ClearServiceType() {
        PrepareBuilder();
        result.hasServiceType = false;
        result.serviceType_ = Elravo.Common.Descriptor.Element.CloudServiceType.DROPBOX;
        return this;
      }
      
      public bool HasDisplayName {
        get { return result.hasDisplayName; }
      }
      public string DisplayName {
        get { return result.DisplayName; }
        set { SetDisplayName(value); }
      }
      public Builder SetDisplayName(string value) {
        // Null is rejected before PrepareBuilder, so a failed call neither copies result nor
        // changes any field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDisplayName = true;
        result.displayName_ = value;
        return this;
      }
      public Builder ClearDisplayName() {
        PrepareBuilder();
        result.hasDisplayName = false;
        result.displayName_ = "";
        return this;
      }
      
      public bool HasData {
        get { return result.hasData; }
      }
      public pb::ByteString Data {
        get { return result.Data; }
        set { SetData(value); }
      }
      public Builder SetData(pb::ByteString value) {
        // Byte payloads follow the same null rule as strings, and an empty ByteString still counts
        // as present once it is set.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasData = true;
        result.data_ = value;
        return this;
      }
      public Builder ClearData() {
        PrepareBuilder();
        result.hasData = false;
        result.data_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasBinary {
        get { return result.hasBinary; }
      }
      public pb::ByteString Binary {
        get { return result.Binary; }
        set { SetBinary(value); }
      }
      public Builder SetBinary(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBinary = true;
        result.binary_ = value;
        return this;
      }
      public Builder ClearBinary() {
        PrepareBuilder();
        result.hasBinary = false;
        result.binary_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasOBSOLETEIsSelected {
        get { return result.hasOBSOLETEIsSelected; }
      }
      public bool OBSOLETEIsSelected {
        get { return result.OBSOLETEIsSelected; }
        set { SetOBSOLETEIsSelected(value); }
      }
      /// <summary>
      /// This field is optional: setting or clearing it has no effect on IsInitialized.
      /// </summary>
      public Builder SetOBSOLETEIsSelected(bool value) {
        PrepareBuilder();
        result.hasOBSOLETEIsSelected = true;
        result.oBSOLETEIsSelected_ = value;
        return this;
      }
      public Builder ClearOBSOLETEIsSelected() {
        PrepareBuilder();
        result.hasOBSOLETEIsSelected = false;
        result.oBSOLETEIsSelected_ = false;
        return this;
      }
      
      public bool HasIsSignin {
        get { return result.hasIsSignin; }
      }
      public bool IsSignin {
        get { return result.IsSignin; }
        set { SetIsSignin(value); }
      }
      /// <summary>
      /// IsSignin is required, so an explicit false must still be set for the message to count as
      /// complete.
      /// </summary>
      public Builder SetIsSignin(bool value) {
        PrepareBuilder();
        result.hasIsSignin = true;
        result.isSignin_ = value;
        return this;
      }
      public Builder ClearIsSignin() {
        PrepareBuilder();
        result.hasIsSignin = false;
        result.isSignin_ = false;
        return this;
      }
      
      public bool HasLoginUrl {
        get { return result.hasLoginUrl; }
      }
      public string LoginUrl {
        get { return result.LoginUrl; }
        set { SetLoginUrl(value); }
      }
      public Builder SetLoginUrl(string value) {
        // LoginUrl is optional. An empty string set here is still marked present and is written as
        // field 7.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLoginUrl = true;
        result.loginUrl_ = value;
        return this;
      }
      /// <summary>
      /// After clearing, LoginUrl is no longer marked present and is left out of WriteTo and the
      /// size count.
      /// </summary>
      public Builder ClearLoginUrl() {
        PrepareBuilder();
        result.hasLoginUrl = false;
        result.loginUrl_ = "";
        return this;
      }
    }
  }
  
  #endregion
  
}
