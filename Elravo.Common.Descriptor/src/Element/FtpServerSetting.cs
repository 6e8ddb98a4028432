/*
 * Holds one set of FTP connection settings as a protocol buffer message and builds, parses and
 * serializes it. Each of the nine fields pairs a value with a has-flag, so an unset field and a
 * field set to its default can be told apart, and only set fields are written. Values change only
 * through the nested Builder. The Builder shares a read-only message until its first edit, then
 * copies it, so a message returned by a build is not changed by later edits to that builder.
 * Parsing merges input into a fresh Builder and builds it. Writing emits set fields in
 * field-number order, then any unknown fields kept from parsing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class FtpServerSetting : pb::GeneratedMessage<FtpServerSetting, FtpServerSetting.Builder> {
    /// <summary>
    /// Shared empty message with every has-flag false. Because the service type is unset,
    /// IsInitialized is false for it. Builders start from it, and MergeFrom skips it by reference.
    /// </summary>
    private static readonly FtpServerSetting defaultInstance = new FtpServerSetting().MakeReadOnly();
    /// <summary>
    /// Wire names sorted in ordinal order, not by field number, so that Array.BinarySearch in the
    /// parsing loop can find them. The FtpServiceType name therefore sits at index 4, not 0.
    /// </summary>
    private static readonly string[] _ftpServerSettingFieldNames = new string[] { "ftp_address", "ftp_connect_timeout", "ftp_password", "ftp_port", "ftp_service_type", "ftp_should_use_ssl", "ftp_should_use_timeout_setting", "ftp_upload_timeout", "ftp_user_name" };
    /// <summary>
    /// Parallel to the name array: entry i is the wire tag for name i, computed as field number
    /// shifted left by three OR wire type. For example, "ftp_address" at index 0 maps to 18 = (2
    /// &lt;&lt; 3) | 2 for a length-delimited string, and "ftp_connect_timeout" maps to 72 = (9
    /// &lt;&lt; 3) | 0 for a varint.
    /// </summary>
    private static readonly uint[] _ftpServerSettingFieldTags = new uint[] { 18, 72, 42, 24, 8, 48, 56, 64, 34 };
    
    #region Constructors
    /// <summary>
    /// Private so that instances come only from the default instance or from a Builder.
    /// </summary>
    private FtpServerSetting() { }
    #endregion
    
    public static FtpServerSetting DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override FtpServerSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override FtpServerSetting ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      // Reads the descriptor from the generated holder class. The static constructor at the bottom
      // touches it first, so it is set before any instance is used.
      get { return global::Elravo.Common.Descriptor.Element.Proto.FtpServerSetting.internal__static_Elravo_Common_Descriptor_Element_FtpServerSetting__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<FtpServerSetting, FtpServerSetting.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.Proto.FtpServerSetting.internal__static_Elravo_Common_Descriptor_Element_FtpServerSetting__FieldAccessorTable; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      public enum FtpServiceType {
        FTP = 1,
        SFTP = 2,
        Ftps = 3,
        Auto = 4,
        Pasv = 5,
      }
      
    }
    #endregion
    
    /// <summary>
    /// Field numbers and wire tags for this and the following fields must stay in step with
    /// _ftpServerSettingFieldTags and with the case labels in the Builder's parsing switch.
    /// </summary>
    public const int FtpServiceTypeFieldNumber = 1;
    private bool hasFtpServiceType;
    /// <summary>
    /// Defaults to FTP, the first enum value. ClearFtpServiceType restores this same value, so an
    /// unset field still reads as FTP and only HasFtpServiceType shows that it was never set.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.FtpServerSetting.Types.FtpServiceType ftpServiceType_ = global::Elravo.Common.Descriptor.Element.FtpServerSetting.Types.FtpServiceType.FTP;
    public bool HasFtpServiceType {
      get { return hasFtpServiceType; }
    }
    public global::Elravo.Common.Descriptor.Element.FtpServerSetting.Types.FtpServiceType FtpServiceType {
      get { return ftpServiceType_; }
    }
    
    public const int FtpAddressFieldNumber = 2;
    private bool hasFtpAddress;
    private string ftpAddress_ = "";
    public bool HasFtpAddress {
      get { return hasFtpAddress; }
    }
    public string FtpAddress {
      get { return ftpAddress_; }
    }
    
    public const int FtpPortFieldNumber = 3;
    private bool hasFtpPort;
    /// <summary>
    /// No range check anywhere in this class: zero, negative and out-of-range ports are stored and
    /// written as given.
    /// </summary>
    private int ftpPort_;
    public bool HasFtpPort {
      get { return hasFtpPort; }
    }
    public int FtpPort {
      get { return ftpPort_; }
    }
    
    public const int FtpUserNameFieldNumber = 4;
    private bool hasFtpUserName;
    private string ftpUserName_ = "";
    public bool HasFtpUserName {
      get { return hasFtpUserName; }
    }
    public string FtpUserName {
      get { return ftpUserName_; }
    }
    
    public const int FtpPasswordFieldNumber = 5;
    private bool hasFtpPassword;
    /// <summary>
    /// Held as raw bytes rather than a string. Any encoding is left to the callers that set and
    /// read it.
    /// </summary>
    private pb::ByteString ftpPassword_ = pb::ByteString.Empty;
    public bool HasFtpPassword {
      get { return hasFtpPassword; }
    }
    public pb::ByteString FtpPassword {
      get { return ftpPassword_; }
    }
    
    public const int FtpShouldUseSslFieldNumber = 6;
    private bool hasFtpShouldUseSsl;
    private bool ftpShouldUseSsl_;
    public bool HasFtpShouldUseSsl {
      get { return hasFtpShouldUseSsl; }
    }
    public bool FtpShouldUseSsl {
      get { return ftpShouldUseSsl_; }
    }
    
    public const int FtpShouldUseTimeoutSettingFieldNumber = 7;
    private bool hasFtpShouldUseTimeoutSetting;
    private bool ftpShouldUseTimeoutSetting_;
    public bool HasFtpShouldUseTimeoutSetting {
      get { return hasFtpShouldUseTimeoutSetting; }
    }
    public bool FtpShouldUseTimeoutSetting {
      get { return ftpShouldUseTimeoutSetting_; }
    }
    
    public const int FtpUploadTimeoutFieldNumber = 8;
    private bool hasFtpUploadTimeout;
    private int ftpUploadTimeout_;
    public bool HasFtpUploadTimeout {
      get { return hasFtpUploadTimeout; }
    }
    public int FtpUploadTimeout {
      get { return ftpUploadTimeout_; }
    }
    
    public const int FtpConnectTimeoutFieldNumber = 9;
    private bool hasFtpConnectTimeout;
    private int ftpConnectTimeout_;
    public bool HasFtpConnectTimeout {
      get { return hasFtpConnectTimeout; }
    }
    public int FtpConnectTimeout {
      get { return ftpConnectTimeout_; }
    }
    
    /// <summary>
    /// Only the service type is required. A message with every other field unset still counts as
    /// initialized, while the default instance does not.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasFtpServiceType) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing, so the cached size matches what this call
      // emits.
      CalcSerializedSize();
      string[] field_names = _ftpServerSettingFieldNames;
      if (hasFtpServiceType) {
        // The name index follows the sorted name array, not the field number, so field 1 takes its
        // name from index 4. The enum is passed both as its integer and as the value itself.
        output.WriteEnum(1, field_names[4], (int) FtpServiceType, FtpServiceType);
      }
      if (hasFtpAddress) {
        output.WriteString(2, field_names[0], FtpAddress);
      }
      if (hasFtpPort) {
        output.WriteInt32(3, field_names[3], FtpPort);
      }
      if (hasFtpUserName) {
        output.WriteString(4, field_names[8], FtpUserName);
      }
      if (hasFtpPassword) {
        output.WriteBytes(5, field_names[2], FtpPassword);
      }
      if (hasFtpShouldUseSsl) {
        output.WriteBool(6, field_names[5], FtpShouldUseSsl);
      }
      if (hasFtpShouldUseTimeoutSetting) {
        output.WriteBool(7, field_names[6], FtpShouldUseTimeoutSetting);
      }
      if (hasFtpUploadTimeout) {
        output.WriteInt32(8, field_names[7], FtpUploadTimeout);
      }
      if (hasFtpConnectTimeout) {
        output.WriteInt32(9, field_names[1], FtpConnectTimeout);
      }
      // Unknown fields kept from parsing are written after all known fields, so data from newer
      // senders is passed on unchanged.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed. The message cannot change after it is built, so the first
    /// computed size stays valid.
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
    /// Sums tag plus payload bytes for each set field. For example, SFTP alone gives 1 tag byte + 1
    /// varint byte = 2, and adding address "abc" adds 1 tag + 1 length + 3 = 5, for 7 in total. A
    /// negative int32 such as a port of -1 costs 10 varint bytes plus its tag.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasFtpServiceType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) FtpServiceType);
      }
      if (hasFtpAddress) {
        size += pb::CodedOutputStream.ComputeStringSize(2, FtpAddress);
      }
      if (hasFtpPort) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, FtpPort);
      }
      if (hasFtpUserName) {
        size += pb::CodedOutputStream.ComputeStringSize(4, FtpUserName);
      }
      if (hasFtpPassword) {
        size += pb::CodedOutputStream.ComputeBytesSize(5, FtpPassword);
      }
      if (hasFtpShouldUseSsl) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, FtpShouldUseSsl);
      }
      if (hasFtpShouldUseTimeoutSetting) {
        size += pb::CodedOutputStream.ComputeBoolSize(7, FtpShouldUseTimeoutSetting);
      }
      if (hasFtpUploadTimeout) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, FtpUploadTimeout);
      }
      if (hasFtpConnectTimeout) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, FtpConnectTimeout);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static FtpServerSetting ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload follows one path: merge the input into a new Builder, then
      // BuildParsed. BuildParsed checks the result against IsInitialized, so input without a
      // service type does not produce a message.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FtpServerSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FtpServerSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FtpServerSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FtpServerSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FtpServerSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static FtpServerSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first and stops at that length, so several messages can
      // follow one another on one stream.
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static FtpServerSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static FtpServerSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FtpServerSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// No copying or freezing happens here: the instance is returned as is, and read-only status is
    /// tracked only by the Builder's resultIsReadOnly flag.
    /// </summary>
    private FtpServerSetting MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this message until its first edit, so calling ToBuilder costs no copy
    /// up front.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(FtpServerSetting prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<FtpServerSetting, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// True while result may be shared with callers or other builders. It must be cleared by
      /// PrepareBuilder before any field of result is written.
      /// </summary>
      private bool resultIsReadOnly;
      private FtpServerSetting result;
      #region Constructors
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(FtpServerSetting cloneFrom) {
        // Shares cloneFrom rather than copying it. The copy is deferred to PrepareBuilder on the
        // first edit.
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      
      
      /// <summary>
      /// Copy-on-write step. If result is shared, it is replaced by a new message and the old
      /// fields are merged in. The flag is cleared before MergeFrom, so the PrepareBuilder call
      /// inside MergeFrom does not recurse. When the shared message is the default instance,
      /// MergeFrom returns at once and the copy stays empty.
      /// </summary>
      private FtpServerSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          FtpServerSetting original = result;
          result = new FtpServerSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      #endregion
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override FtpServerSetting MessageBeingBuilt {
        // Reaching the message through this property makes it private to this builder, so
        // base-class code that writes into it never touches a shared instance.
        get { return PrepareBuilder(); }
      }
      
      public override Builder Clear() {
        // Drops the current message without copying and points back to the shared empty instance.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      public override Builder Clone() {
        // A shared result can stay shared between both builders. A private one must be copied
        // through MergeFrom, or the two builders would edit the same object.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.FtpServerSetting.Descriptor; }
      }
      
      public override FtpServerSetting DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.FtpServerSetting.DefaultInstance; }
      }
      
      /// <summary>
      /// Does not check IsInitialized. After this call, result is marked read-only, so a later
      /// setter copies it instead of changing the returned message.
      /// </summary>
      public override FtpServerSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        // A message of this exact type takes the field-by-field path below. Any other message goes
        // to the base merge.
        if (other is FtpServerSetting) {
          return MergeFrom((FtpServerSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only the fields that are set on other, overwriting values already here; unset
      /// fields in other leave this builder's values alone. For example, merging a message with
      /// only port 21 into one with port 990 and an address yields port 21 and keeps the address.
      /// The reference check on the default instance skips a merge that could not change anything.
      /// </summary>
      public override Builder MergeFrom(FtpServerSetting other) {
        if (other == global::Elravo.Common.Descriptor.Element.FtpServerSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFtpServiceType) {
          FtpServiceType = other.FtpServiceType;
        }
        if (other.HasFtpAddress) {
          FtpAddress = other.FtpAddress;
        }
        if (other.HasFtpPort) {
          FtpPort = other.FtpPort;
        }
        if (other.HasFtpUserName) {
          FtpUserName = other.FtpUserName;
        }
        if (other.HasFtpPassword) {
          FtpPassword = other.FtpPassword;
        }
        if (other.HasFtpShouldUseSsl) {
          FtpShouldUseSsl = other.FtpShouldUseSsl;
        }
        if (other.HasFtpShouldUseTimeoutSetting) {
          FtpShouldUseTimeoutSetting = other.FtpShouldUseTimeoutSetting;
        }
        if (other.HasFtpUploadTimeout) {
          FtpUploadTimeout = other.FtpUploadTimeout;
        }
        if (other.HasFtpConnectTimeout) {
          FtpConnectTimeout = other.FtpConnectTimeout;
        }
        // Unknown fields of other are combined with ours rather than replacing them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Uses an empty extension registry, as this message declares no extensions.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // Runs until ReadTag reports the end of input. Each known tag writes straight into result,
        // which PrepareBuilder above has made private.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name instead of
          // number. The name is turned into its wire tag through the sorted name array. A name
          // that is not found is kept as an unknown field, and the loop moves to the next field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_ftpServerSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _ftpServerSettingFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // The unknown-field builder is made lazily and seeded from the current unknown
                // fields, so those earlier fields are kept and messages without unknown data
                // allocate nothing.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag that could not be resolved to a name is not a valid field, so parsing
              // stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was embedded as a group. Parsing stops here
              // and returns to the caller, after saving any unknown fields gathered so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognized tags are read into the unknown-field set, so their data survives and
              // is written back by WriteTo.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum reports false for a number outside the enum. In that case
              // HasFtpServiceType is left as it was, and the raw number is kept as unknown varint
              // field 1 so it is written out again. For example, a wire value of 7 leaves the type
              // unset but keeps 7 for output.
              if(input.ReadEnum(ref result.ftpServiceType_, out unknown)) {
                result.hasFtpServiceType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              // Each known case sets the has-flag from the read result. Repeated occurrences of a
              // field overwrite the earlier value, so the last one in the input wins.
              result.hasFtpAddress = input.ReadString(ref result.ftpAddress_);
              break;
            }
            case 24: {
              result.hasFtpPort = input.ReadInt32(ref result.ftpPort_);
              break;
            }
            case 34: {
              result.hasFtpUserName = input.ReadString(ref result.ftpUserName_);
              break;
            }
            case 42: {
              result.hasFtpPassword = input.ReadBytes(ref result.ftpPassword_);
              break;
            }
            case 48: {
              result.hasFtpShouldUseSsl = input.ReadBool(ref result.ftpShouldUseSsl_);
              break;
            }
            case 56: {
              result.hasFtpShouldUseTimeoutSetting = input.ReadBool(ref result.ftpShouldUseTimeoutSetting_);
              break;
            }
            case 64: {
              result.hasFtpUploadTimeout = input.ReadInt32(ref result.ftpUploadTimeout_);
              break;
            }
            case 72: {
              result.hasFtpConnectTimeout = input.ReadInt32(ref result.ftpConnectTimeout_);
              break;
            }
          }
        }
        
        // Unknown fields are committed only once, after the loop, unless an end-group tag has
        // already returned.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasFtpServiceType {
        get { return result.hasFtpServiceType; }
      }
      public global::Elravo.Common.Descriptor.Element.FtpServerSetting.Types.FtpServiceType FtpServiceType {
        get { return result.FtpServiceType; }
        // The setter goes through SetFtpServiceType, so it makes the same private copy first and
        // marks the field as set.
        set { SetFtpServiceType(value); }
      }
      public Builder SetFtpServiceType(global::Elravo.Common.Descriptor.Element.FtpServerSetting.Types.FtpServiceType value) {
        PrepareBuilder();
        result.hasFtpServiceType = true;
        result.ftpServiceType_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so a later WriteTo omits the field and IsInitialized
      /// reports false again.
      /// </summary>
      public Builder ClearFtpServiceType() {
        PrepareBuilder();
        result.hasFtpServiceType = false;
        result.ftpServiceType_ = global::Elravo.Common.Descriptor.Element.FtpServerSetting.Types.FtpServiceType.FTP;
        return this;
      }
      
      public bool HasFtpAddress {
        get { return result.hasFtpAddress; }
      }
      public string FtpAddress {
        get { return result.FtpAddress; }
        set { SetFtpAddress(value); }
      }
      public Builder SetFtpAddress(string value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder unchanged.
        // An empty string is accepted and counts as set.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFtpAddress = true;
        result.ftpAddress_ = value;
        return this;
      }
      public Builder ClearFtpAddress() {
        PrepareBuilder();
        result.hasFtpAddress = false;
        // Restores the empty-string default and clears the flag, so the address is no longer
        // written.
        result.ftpAddress_ = "";
        return this;
      }
      
      public bool HasFtpPort {
        get { return result.hasFtpPort; }
      }
      public int FtpPort {
        get { return result.FtpPort; }
        set { SetFtpPort(value); }
      }
      public Builder SetFtpPort(int value) {
        PrepareBuilder();
        result.hasFtpPort = true;
        // Setting 0 still sets HasFtpPort, so the zero is written: 1 tag byte + 1 varint byte.
        result.ftpPort_ = value;
        return this;
      }
      public Builder ClearFtpPort() {
        PrepareBuilder();
        result.hasFtpPort = false;
        result.ftpPort_ = 0;
        return this;
      }
      
      public bool HasFtpUserName {
        get { return result.hasFtpUserName; }
      }
      public string FtpUserName {
        get { return result.FtpUserName; }
        set { SetFtpUserName(value); }
      }
      public Builder SetFtpUserName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFtpUserName = true;
        result.ftpUserName_ = value;
        return this;
      }
      public Builder ClearFtpUserName() {
        PrepareBuilder();
        result.hasFtpUserName = false;
        result.ftpUserName_ = "";
        return this;
      }
      
      public bool HasFtpPassword {
        get { return result.hasFtpPassword; }
      }
      public pb::ByteString FtpPassword {
        get { return result.FtpPassword; }
        set { SetFtpPassword(value); }
      }
      public Builder SetFtpPassword(pb::ByteString value) {
        // Null is rejected here as with the strings. ByteString.Empty is accepted and written as a
        // zero-length field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFtpPassword = true;
        result.ftpPassword_ = value;
        return this;
      }
      public Builder ClearFtpPassword() {
        PrepareBuilder();
        result.hasFtpPassword = false;
        result.ftpPassword_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasFtpShouldUseSsl {
        get { return result.hasFtpShouldUseSsl; }
      }
      public bool FtpShouldUseSsl {
        get { return result.FtpShouldUseSsl; }
        set { SetFtpShouldUseSsl(value); }
      }
      public Builder SetFtpShouldUseSsl(bool value) {
        PrepareBuilder();
        result.hasFtpShouldUseSsl = true;
        // Setting false still marks the field as present and writes a 2-byte field. Only
        // ClearFtpShouldUseSsl makes it absent.
        result.ftpShouldUseSsl_ = value;
        return this;
      }
      public Builder ClearFtpShouldUseSsl() {
        PrepareBuilder();
        result.hasFtpShouldUseSsl = false;
        result.ftpShouldUseSsl_ = false;
        return this;
      }
      
      public bool HasFtpShouldUseTimeoutSetting {
        get { return result.hasFtpShouldUseTimeoutSetting; }
      }
      public bool FtpShouldUseTimeoutSetting {
        get { return result.FtpShouldUseTimeoutSetting; }
        set { SetFtpShouldUseTimeoutSetting(value); }
      }
      /// <summary>
      /// Sets only the flag field. Nothing in this class ties it to the two timeout values, which
      /// are set and written independently.
      /// </summary>
      public Builder SetFtpShouldUseTimeoutSetting(bool value) {
        PrepareBuilder();
        result.hasFtpShouldUseTimeoutSetting = true;
        result.ftpShouldUseTimeoutSetting_ = value;
        return this;
      }
      public Builder ClearFtpShouldUseTimeoutSetting() {
        PrepareBuilder();
        result.hasFtpShouldUseTimeoutSetting = false;
        result.ftpShouldUseTimeoutSetting_ = false;
        return this;
      }
      
      public bool HasFtpUploadTimeout {
        get { return result.hasFtpUploadTimeout; }
      }
      public int FtpUploadTimeout {
        get { return result.FtpUploadTimeout; }
        set { SetFtpUploadTimeout(value); }
      }
      /// <summary>
      /// Stores the timeout exactly as given. Units and limits are left to the code that reads the
      /// setting.
      /// </summary>
      public Builder SetFtpUploadTimeout(int value) {
        PrepareBuilder();
        result.hasFtpUploadTimeout = true;
        result.ftpUploadTimeout_ = value;
        return this;
      }
      public Builder ClearFtpUploadTimeout() {
        PrepareBuilder();
        result.hasFtpUploadTimeout = false;
        result.ftpUploadTimeout_ = 0;
        return this;
      }
      
      public bool HasFtpConnectTimeout {
        get { return result.hasFtpConnectTimeout; }
      }
      public int FtpConnectTimeout {
        get { return result.FtpConnectTimeout; }
        set { SetFtpConnectTimeout(value); }
      }
      /// <summary>
      /// Same pattern as the other int setters: private copy, flag set, value stored without
      /// checks.
      /// </summary>
      public Builder SetFtpConnectTimeout(int value) {
        PrepareBuilder();
        result.hasFtpConnectTimeout = true;
        result.ftpConnectTimeout_ = value;
        return this;
      }
      public Builder ClearFtpConnectTimeout() {
        PrepareBuilder();
        result.hasFtpConnectTimeout = false;
        result.ftpConnectTimeout_ = 0;
        return this;
      }
      
      
      
    }
    /// <summary>
    /// Reading the holder's Descriptor forces that class's static initialization, so descriptors
    /// and accessor tables exist before this type is used. The comparison result itself is
    /// discarded.
    /// </summary>
    static FtpServerSetting() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.Proto.FtpServerSetting.Descriptor, null);
    }
  }
}

#endregion
