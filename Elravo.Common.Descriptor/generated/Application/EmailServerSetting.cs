// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.EmailServerSetting embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class EmailServerSetting : pb::GeneratedMessage<EmailServerSetting, EmailServerSetting.Builder> {
    private EmailServerSetting() { }
    /// <summary>
    /// Every field is unset in the shared default instance. Builders start from it, and MergeFrom
    /// returns early when handed this exact reference.
    /// </summary>
    private static readonly EmailServerSetting defaultInstance = new EmailServerSetting().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sorted order because MergeFrom binary-searches this array. Each
    /// name's tag sits at the same index in the array below. Each tag is the protobuf field number
    /// shifted left by three, ORed with the wire type. For example, access_token is field 8 and
    /// length-delimited (type 2), so 8*8+2 = 66, and port is field 3 as a varint (type 0), so 3*8 =
    /// 24.
    /// </summary>
    private static readonly string[] _emailServerSettingFieldNames = new string[] { "access_token", "address", "password", "port", "refresh_token", "should_use_auth", "should_use_certificate", "type", "user_name" };
    private static readonly uint[] _emailServerSettingFieldTags = new uint[] { 66, 18, 42, 24, 74, 48, 56, 8, 34 };
    public static EmailServerSetting DefaultInstance {
      get { return defaultInstance; }
    }

    public override EmailServerSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override EmailServerSetting ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor lives in the Proto holder class. The static constructor at the end of this
    /// class makes sure that holder is loaded before any descriptor-based members are used.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.EmailServerSetting.internal__static_Elravo_Common_Descriptor_Application_EmailServerSetting__Descriptor; }
    }

    /// <summary>
    /// This accessor table feeds the reflection-style members of the base class, such as field
    /// lookup by descriptor and merging from other message types.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<EmailServerSetting, EmailServerSetting.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.EmailServerSetting.internal__static_Elravo_Common_Descriptor_Application_EmailServerSetting__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// The enum has no zero member, so default(SendToEmailType) is not a named value. The type
      /// field therefore starts at OUTLOOK rather than at the language default.
      /// </summary>
      public enum SendToEmailType {
        OUTLOOK = 1,
        SMTP = 2,
        NoChange = 3,
        Other = 4,
        Outlook365 = 5,
        OutlookServer = 6,
        StmpServer = 7,
      }

    }
    #endregion

    public const int TypeFieldNumber = 1;
    /// <summary>
    /// Each field keeps a has-flag beside its value. The value getter still returns the default
    /// when the field is unset, so only HasType tells an explicit OUTLOOK apart from an absent
    /// field.
    /// </summary>
    private bool hasType;
    private global::Elravo.Common.Descriptor.Application.EmailServerSetting.Types.SendToEmailType type_ = global::Elravo.Common.Descriptor.Application.EmailServerSetting.Types.SendToEmailType.OUTLOOK;
    public bool HasType {
      get { return hasType; }
    }
    public global::Elravo.Common.Descriptor.Application.EmailServerSetting.Types.SendToEmailType Type {
      get { return type_; }
    }

    public const int AddressFieldNumber = 2;
    private bool hasAddress;
    private string address_ = "";
    public bool HasAddress {
      get { return hasAddress; }
    }
    public string Address {
      get { return address_; }
    }

    public const int PortFieldNumber = 3;
    private bool hasPort;
    private int port_ = 0;
    public bool HasPort {
      get { return hasPort; }
    }
    public int Port {
      get { return port_; }
    }

    public const int UserNameFieldNumber = 4;
    private bool hasUserName;
    private string userName_ = "";
    public bool HasUserName {
      get { return hasUserName; }
    }
    public string UserName {
      get { return userName_; }
    }

    public const int PasswordFieldNumber = 5;
    private bool hasPassword;
    /// <summary>
    /// The password is held as raw bytes, not text. It defaults to an empty ByteString rather than
    /// null.
    /// </summary>
    private pb::ByteString password_ = pb::ByteString.Empty;
    public bool HasPassword {
      get { return hasPassword; }
    }
    public pb::ByteString Password {
      get { return password_; }
    }

    public const int ShouldUseAuthFieldNumber = 6;
    private bool hasShouldUseAuth;
    private bool shouldUseAuth_ = false;
    public bool HasShouldUseAuth {
      get { return hasShouldUseAuth; }
    }
    public bool ShouldUseAuth {
      get { return shouldUseAuth_; }
    }

    public const int ShouldUseCertificateFieldNumber = 7;
    private bool hasShouldUseCertificate;
    private bool shouldUseCertificate_ = false;
    public bool HasShouldUseCertificate {
      get { return hasShouldUseCertificate; }
    }
    public bool ShouldUseCertificate {
      get { return shouldUseCertificate_; }
    }

    public const int AccessTokenFieldNumber = 8;
    private bool hasAccessToken;
    private string accessToken_ = "";
    public bool HasAccessToken {
      get { return hasAccessToken; }
    }
    public string AccessToken {
      get { return accessToken_; }
    }

    public const int RefreshTokenFieldNumber = 9;
    private bool hasRefreshToken;
    private string refreshToken_ = "";
    public bool HasRefreshToken {
      get { return hasRefreshToken; }
    }
    public string RefreshToken {
      get { return refreshToken_; }
    }

    /// <summary>
    /// Type is the only field the message needs in order to count as initialized. A message whose
    /// other eight fields are all unset still passes as long as type is set.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasType) return false;
        return true;
      }
    }

    /// <summary>
    /// The size is computed first so the memo is filled before any bytes go out. Fields are written
    /// in field-number order, while each name is looked up by its index in the sorted name array,
    /// so field 1 uses field_names[7], which is "type". Only fields whose has-flag is set are
    /// written, and unknown fields carried over from parsing are always written last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _emailServerSettingFieldNames;
      if (hasType) {
        output.WriteEnum(1, field_names[7], (int) Type, Type);
      }
      if (hasAddress) {
        output.WriteString(2, field_names[1], Address);
      }
      if (hasPort) {
        output.WriteInt32(3, field_names[3], Port);
      }
      if (hasUserName) {
        output.WriteString(4, field_names[8], UserName);
      }
      if (hasPassword) {
        output.WriteBytes(5, field_names[2], Password);
      }
      if (hasShouldUseAuth) {
        output.WriteBool(6, field_names[5], ShouldUseAuth);
      }
      if (hasShouldUseCertificate) {
        output.WriteBool(7, field_names[6], ShouldUseCertificate);
      }
      if (hasAccessToken) {
        output.WriteString(8, field_names[0], AccessToken);
      }
      if (hasRefreshToken) {
        output.WriteString(9, field_names[4], RefreshToken);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. Nothing ever resets the memo, so the
    /// size stays correct only while the instance is not changed after its size is first taken.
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
    /// The result is the sum of tag-plus-payload sizes for every set field, plus the unknown
    /// fields. For example, a message with only type SMTP and port 587 set takes 2 bytes for the
    /// type (tag 8, value 2), plus 3 bytes for the port (tag 24 and a two-byte varint, since 587
    /// exceeds 127). That gives 5, which is cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Type);
      }
      if (hasAddress) {
        size += pb::CodedOutputStream.ComputeStringSize(2, Address);
      }
      if (hasPort) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, Port);
      }
      if (hasUserName) {
        size += pb::CodedOutputStream.ComputeStringSize(4, UserName);
      }
      if (hasPassword) {
        size += pb::CodedOutputStream.ComputeBytesSize(5, Password);
      }
      if (hasShouldUseAuth) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, ShouldUseAuth);
      }
      if (hasShouldUseCertificate) {
        size += pb::CodedOutputStream.ComputeBoolSize(7, ShouldUseCertificate);
      }
      if (hasAccessToken) {
        size += pb::CodedOutputStream.ComputeStringSize(8, AccessToken);
      }
      if (hasRefreshToken) {
        size += pb::CodedOutputStream.ComputeStringSize(9, RefreshToken);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh builder, a merge from the input,
    /// then BuildParsed. BuildParsed turns input that lacks the required type into a protocol
    /// buffer parse error.
    /// </summary>
    public static EmailServerSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static EmailServerSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static EmailServerSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static EmailServerSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static EmailServerSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static EmailServerSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Delimited parsing first reads a length prefix and stops after that many bytes. This lets
    /// several messages be read one after another from the same stream.
    /// </summary>
    public static EmailServerSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static EmailServerSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static EmailServerSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static EmailServerSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// MakeReadOnly changes nothing and returns the same instance. Immutability is enforced by the
    /// builder's resultIsReadOnly flag, not by state in the message.
    /// </summary>
    private EmailServerSetting MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder hands this instance to the new builder without copying. The builder copies it only
    /// on its first change, so the original message is left untouched.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(EmailServerSetting prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<EmailServerSetting, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder points at the shared default instance and marks it read-only. Its first
      /// setter then copies instead of writing into the default that every other builder also uses.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EmailServerSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private EmailServerSetting result;

      /// <summary>
      /// This is the copy-on-write step that every mutating member calls first. The flag must be
      /// cleared before MergeFrom(original) runs: that merge calls PrepareBuilder again, and with
      /// the flag still set it would recurse without end. When original is the default instance,
      /// the merge returns at once and the new instance simply stays empty.
      /// </summary>
      private EmailServerSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          EmailServerSetting original = result;
          result = new EmailServerSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override EmailServerSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Clearing does not reset fields one by one. It points the builder back at the shared
      /// default, and the next setter makes a fresh copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// While the result is read-only, both builders can share it, because whichever changes first
      /// copies it. A result that is still being changed must instead be copied field by field into
      /// a new builder, so the two builders do not alter one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.EmailServerSetting.Descriptor; }
      }

      public override EmailServerSetting DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.EmailServerSetting.DefaultInstance; }
      }

      /// <summary>
      /// Setting the flag here makes any later setter copy first, so the message returned now is
      /// never changed by further use of this builder. Unlike Build, this does not check
      /// IsInitialized, so a message without a type can come back.
      /// </summary>
      public override EmailServerSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base class's descriptor-driven merge instead of
      /// the field-by-field copy below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EmailServerSetting) {
          return MergeFrom((EmailServerSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other overwrite this builder's values, and unset fields in other leave
      /// existing values alone. For example, if this builder holds port 25 and other carries only
      /// an address, the port stays 25 and the address is replaced. The early return compares
      /// references, so a different empty instance takes the full path but changes nothing.
      /// </summary>
      public override Builder MergeFrom(EmailServerSetting other) {
        if (other == global::Elravo.Common.Descriptor.Application.EmailServerSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasAddress) {
          Address = other.Address;
        }
        if (other.HasPort) {
          Port = other.Port;
        }
        if (other.HasUserName) {
          UserName = other.UserName;
        }
        if (other.HasPassword) {
          Password = other.Password;
        }
        if (other.HasShouldUseAuth) {
          ShouldUseAuth = other.ShouldUseAuth;
        }
        if (other.HasShouldUseCertificate) {
          ShouldUseCertificate = other.ShouldUseCertificate;
        }
        if (other.HasAccessToken) {
          AccessToken = other.AccessToken;
        }
        if (other.HasRefreshToken) {
          RefreshToken = other.RefreshToken;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// ReadTag returns false at the end of input, which ends the loop. Unknown fields are
      /// collected in a builder that is created lazily and seeded from the existing unknown fields,
      /// so repeated merges add to them instead of replacing them. The set is assigned back only
      /// once, at the end or at an end-group tag.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Some inputs identify fields by name and give a tag of zero. In that case the name is
          // binary-searched in the sorted name array and mapped to its wire tag. A name not found
          // there is kept as an unknown field, and parsing moves on to the next field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_emailServerSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _emailServerSettingFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that could not be resolved from a name is not a legal protobuf tag, so
            // parsing stops with an invalid-tag error.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was being read as a group nested in an outer
              // message. Parsing returns so the caller can continue, after storing any unknown
              // fields gathered so far.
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
            case 8: {
              object unknown;
              // When ReadEnum gets a number that is not one of the enum's values, it hands the raw
              // number back instead. That number is kept as varint field 1 in the unknown fields,
              // so it survives re-serialization, and hasType stays false. For example, a wire
              // value of 9 lies outside 1 to 7 and ends up there, not in Type.
              if(input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              // Each Read call reports whether a value was read, and the has-flag is taken from
              // that result. If a field occurs more than once in the input, the last occurrence
              // wins.
              result.hasAddress = input.ReadString(ref result.address_);
              break;
            }
            case 24: {
              result.hasPort = input.ReadInt32(ref result.port_);
              break;
            }
            case 34: {
              result.hasUserName = input.ReadString(ref result.userName_);
              break;
            }
            case 42: {
              result.hasPassword = input.ReadBytes(ref result.password_);
              break;
            }
            case 48: {
              result.hasShouldUseAuth = input.ReadBool(ref result.shouldUseAuth_);
              break;
            }
            case 56: {
              result.hasShouldUseCertificate = input.ReadBool(ref result.shouldUseCertificate_);
              break;
            }
            case 66: {
              result.hasAccessToken = input.ReadString(ref result.accessToken_);
              break;
            }
            case 74: {
              result.hasRefreshToken = input.ReadString(ref result.refreshToken_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasType {
        get { return result.hasType; }
      }
      public global::Elravo.Common.Descriptor.Application.EmailServerSetting.Types.SendToEmailType Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      /// <summary>
      /// No null check is needed because the enum is a value type. Any integer cast to the enum is
      /// accepted here, even one outside the named values.
      /// </summary>
      public Builder SetType(global::Elravo.Common.Descriptor.Application.EmailServerSetting.Types.SendToEmailType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        // Clearing restores the same OUTLOOK default that the field starts with, so Type reads the
        // same as on a fresh message.
        result.type_ = global::Elravo.Common.Descriptor.Application.EmailServerSetting.Types.SendToEmailType.OUTLOOK;
        return this;
      }

      public bool HasAddress {
        get { return result.hasAddress; }
      }
      public string Address {
        get { return result.Address; }
        set { SetAddress(value); }
      }
      public Builder SetAddress(string value) {
        // Null is rejected before the copy-on-write step, so a failed call leaves the builder
        // unchanged. An empty string is accepted and counts as set: HasAddress becomes true and
        // the field is serialized.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAddress = true;
        result.address_ = value;
        return this;
      }
      public Builder ClearAddress() {
        PrepareBuilder();
        result.hasAddress = false;
        result.address_ = "";
        return this;
      }

      public bool HasPort {
        get { return result.hasPort; }
      }
      public int Port {
        get { return result.Port; }
        set { SetPort(value); }
      }
      /// <summary>
      /// Any int is stored without a range check. A negative port is written as a ten-byte varint,
      /// as is usual for int32 in protobuf.
      /// </summary>
      public Builder SetPort(int value) {
        PrepareBuilder();
        result.hasPort = true;
        result.port_ = value;
        return this;
      }
      public Builder ClearPort() {
        PrepareBuilder();
        result.hasPort = false;
        result.port_ = 0;
        return this;
      }

      public bool HasUserName {
        get { return result.hasUserName; }
      }
      public string UserName {
        get { return result.UserName; }
        set { SetUserName(value); }
      }
      public Builder SetUserName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserName = true;
        result.userName_ = value;
        return this;
      }
      public Builder ClearUserName() {
        PrepareBuilder();
        result.hasUserName = false;
        result.userName_ = "";
        return this;
      }

      public bool HasPassword {
        get { return result.hasPassword; }
      }
      public pb::ByteString Password {
        get { return result.Password; }
        set { SetPassword(value); }
      }
      public Builder SetPassword(pb::ByteString value) {
        // Null is rejected, while ByteString.Empty is accepted and marks the password as present.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPassword = true;
        result.password_ = value;
        return this;
      }
      public Builder ClearPassword() {
        PrepareBuilder();
        result.hasPassword = false;
        result.password_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasShouldUseAuth {
        get { return result.hasShouldUseAuth; }
      }
      public bool ShouldUseAuth {
        get { return result.ShouldUseAuth; }
        set { SetShouldUseAuth(value); }
      }
      /// <summary>
      /// Setting false still marks the field as present, so it is written to the output even though
      /// it equals the default.
      /// </summary>
      public Builder SetShouldUseAuth(bool value) {
        PrepareBuilder();
        result.hasShouldUseAuth = true;
        result.shouldUseAuth_ = value;
        return this;
      }
      public Builder ClearShouldUseAuth() {
        PrepareBuilder();
        result.hasShouldUseAuth = false;
        result.shouldUseAuth_ = false;
        return this;
      }

      public bool HasShouldUseCertificate {
        get { return result.hasShouldUseCertificate; }
      }
      public bool ShouldUseCertificate {
        get { return result.ShouldUseCertificate; }
        set { SetShouldUseCertificate(value); }
      }
      public Builder SetShouldUseCertificate(bool value) {
        PrepareBuilder();
        result.hasShouldUseCertificate = true;
        result.shouldUseCertificate_ = value;
        return this;
      }
      public Builder ClearShouldUseCertificate() {
        PrepareBuilder();
        result.hasShouldUseCertificate = false;
        result.shouldUseCertificate_ = false;
        return this;
      }

      public bool HasAccessToken {
        get { return result.hasAccessToken; }
      }
      public string AccessToken {
        get { return result.AccessToken; }
        set { SetAccessToken(value); }
      }
      public Builder SetAccessToken(string value) {
        // Like the other string setters, this rejects null but lets an empty token through as a
        // set value.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAccessToken = true;
        result.accessToken_ = value;
        return this;
      }
      public Builder ClearAccessToken() {
        PrepareBuilder();
        result.hasAccessToken = false;
        result.accessToken_ = "";
        return this;
      }

      public bool HasRefreshToken {
        get { return result.hasRefreshToken; }
      }
      public string RefreshToken {
        get { return result.RefreshToken; }
        set { SetRefreshToken(value); }
      }
      /// <summary>
      /// The refresh token follows the same rules as the access token: no null, and an empty string
      /// still sets HasRefreshToken.
      /// </summary>
      public Builder SetRefreshToken(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRefreshToken = true;
        result.refreshToken_ = value;
        return this;
      }
      public Builder ClearRefreshToken() {
        PrepareBuilder();
        result.hasRefreshToken = false;
        result.refreshToken_ = "";
        return this;
      }

    }
    /// <summary>
    /// Reading the holder's descriptor forces that class's static initialization to run before this
    /// type's static members are used. The comparison result itself is thrown away.
    /// </summary>
    static EmailServerSetting() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.EmailServerSetting.Descriptor, null);
    }
  }

}
#endregion Designer generated code
