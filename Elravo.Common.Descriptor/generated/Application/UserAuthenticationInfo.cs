// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.UserAuthenticationInfo embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UserAuthenticationInfo : pb::GeneratedMessage<UserAuthenticationInfo, UserAuthenticationInfo.Builder> {
    private UserAuthenticationInfo() { }
    /// <summary>
    /// Empty, read-only-by-convention instance that every new builder starts from. Neither field is
    /// set, so IsInitialized is false for it.
    /// </summary>
    private static readonly UserAuthenticationInfo defaultInstance = new UserAuthenticationInfo().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal order, "password" then "user_name", because MergeFrom finds names with
    /// Array.BinarySearch. Each name's tag sits at the same index in the next array.
    /// </summary>
    private static readonly string[] _userAuthenticationInfoFieldNames = new string[] { "password", "user_name" };
    /// <summary>
    /// 18 is field 2 with wire type 2 ((2 &lt;&lt; 3) | 2), and 10 is field 1 with wire type 2 ((1
    /// &lt;&lt; 3) | 2); both are length-prefixed.
    /// </summary>
    private static readonly uint[] _userAuthenticationInfoFieldTags = new uint[] { 18, 10 };
    public static UserAuthenticationInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override UserAuthenticationInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override UserAuthenticationInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Looked up in the holder class Proto.UserAuthenticationInfo. The static constructor below
      // makes sure that class is initialised before this getter runs.
      get { return global::Elravo.Common.Descriptor.Application.Proto.UserAuthenticationInfo.internal__static_Elravo_Common_Descriptor_Application_UserAuthenticationInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<UserAuthenticationInfo, UserAuthenticationInfo.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.UserAuthenticationInfo.internal__static_Elravo_Common_Descriptor_Application_UserAuthenticationInfo__FieldAccessorTable; }
    }

    public const int UserNameFieldNumber = 1;
    private bool hasUserName;
    private string userName_ = "";
    public bool HasUserName {
      get { return hasUserName; }
    }
    public string UserName {
      get { return userName_; }
    }

    public const int PasswordFieldNumber = 2;
    private bool hasPassword;
    /// <summary>
    /// Starts at ByteString.Empty, so Password is never null. HasPassword, not the length, tells
    /// whether a value was set.
    /// </summary>
    private pb::ByteString password_ = pb::ByteString.Empty;
    public bool HasPassword {
      get { return hasPassword; }
    }
    public pb::ByteString Password {
      get { return password_; }
    }

    /// <summary>
    /// Both fields have to be present. An empty user name or empty password still counts once set;
    /// only a field never set, or cleared, makes this false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUserName) return false;
        if (!hasPassword) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes the total size once and caches it before writing, so the size is not recomputed
      // on later reads.
      CalcSerializedSize();
      string[] field_names = _userAuthenticationInfoFieldNames;
      if (hasUserName) {
        // field_names[1] is "user_name" because the names array is in sort order, while fields are
        // written in field-number order.
        output.WriteString(1, field_names[1], UserName);
      }
      if (hasPassword) {
        // WriteBytes emits the length and the raw bytes unchanged; no character encoding is
        // applied.
        output.WriteBytes(2, field_names[0], Password);
      }
      // Unknown fields come last, keeping fields this class does not define when a parsed message
      // is written again.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed". Caching is sound only because a message handed out by a builder is
    /// not edited afterward; edits go to a copy.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUserName) {
        size += pb::CodedOutputStream.ComputeStringSize(1, UserName);
      }
      if (hasPassword) {
        // Worked size: user name "ab" costs 1 tag + 1 length + 2 = 4, and a 3-byte Password costs
        // 1 + 1 + 3 = 5, so the total is 9 plus unknown fields.
        size += pb::CodedOutputStream.ComputeBytesSize(2, Password);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload creates a new builder, merges the complete input and returns
    /// BuildParsed's result.
    /// </summary>
    public static UserAuthenticationInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static UserAuthenticationInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static UserAuthenticationInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static UserAuthenticationInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static UserAuthenticationInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static UserAuthenticationInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Delimited parsing first reads a varint byte count, then parses exactly that many bytes, so
    /// messages can be stacked one after another in a stream.
    /// </summary>
    public static UserAuthenticationInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static UserAuthenticationInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static UserAuthenticationInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static UserAuthenticationInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Does no work; the builder records read-only state in its own flag rather than on the
    /// message.
    /// </summary>
    private UserAuthenticationInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder starts out sharing this instance and copies it only on the first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(UserAuthenticationInfo prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UserAuthenticationInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // The shared default is held read-only, so the first edit triggers a copy in
        // PrepareBuilder.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(UserAuthenticationInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private UserAuthenticationInfo result;

      /// <summary>
      /// Copy-on-write: when the held instance is read-only, a new one is created and filled from
      /// the old through MergeFrom. The flag must be false before that call, since MergeFrom and
      /// the setters call PrepareBuilder again and would otherwise recurse.
      /// </summary>
      private UserAuthenticationInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          UserAuthenticationInfo original = result;
          result = new UserAuthenticationInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override UserAuthenticationInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Sharing a read-only result is fine because each builder copies before changing it. A
      /// mutable result is copied into the new builder through MergeFrom.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo.Descriptor; }
      }

      public override UserAuthenticationInfo DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo.DefaultInstance; }
      }

      /// <summary>
      /// Returns the held instance as-is, whether or not both fields are set, and flags it
      /// read-only so this builder's later edits go to a copy.
      /// </summary>
      public override UserAuthenticationInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is UserAuthenticationInfo) {
          return MergeFrom((UserAuthenticationInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(UserAuthenticationInfo other) {
        // The default instance has nothing set, so merging it is skipped.
        if (other == global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUserName) {
          // Copies only the fields that other has set. The setters perform the null check and
          // PrepareBuilder, so these calls stay within the builder's rules.
          UserName = other.UserName;
        }
        if (other.HasPassword) {
          Password = other.Password;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports the end of input. A field seen twice keeps its last value,
      /// since each read overwrites the stored one.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Allocated lazily on the first unrecognised field and seeded from the current
        // UnknownFields, so earlier unknown data is kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from streams that identify fields by name. A match in the
          // sorted names gives the wire tag; a miss stores the field as unknown and continues with
          // the next one.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_userAuthenticationInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _userAuthenticationInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name cannot be matched and raises an invalid-tag exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // On an end-group tag, the unknown fields so far are saved and parsing of this
              // message ends; the enclosing reader carries on from there.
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
            case 10: {
              result.hasUserName = input.ReadString(ref result.userName_);
              break;
            }
            case 18: {
              // The bytes are read into password_ through the ref; the returned bool records
              // presence.
              result.hasPassword = input.ReadBytes(ref result.password_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
        // Null throws before any state changes, while "" is accepted and counts as present.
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
      /// <summary>
      /// Null is rejected; an empty ByteString is a valid value and sets the presence flag.
      /// </summary>
      public Builder SetPassword(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPassword = true;
        result.password_ = value;
        return this;
      }
      /// <summary>
      /// Puts back ByteString.Empty and clears the flag, so the field is omitted from output and
      /// IsInitialized is false again.
      /// </summary>
      public Builder ClearPassword() {
        PrepareBuilder();
        result.hasPassword = false;
        result.password_ = pb::ByteString.Empty;
        return this;
      }

    }
    /// <summary>
    /// Forces the static initializer of the holder class so the descriptor and accessor-table
    /// fields are ready; the ReferenceEquals result is thrown away.
    /// </summary>
    static UserAuthenticationInfo() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.UserAuthenticationInfo.Descriptor, null);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DecryptedUserAuthenticationInfo : pb::GeneratedMessage<DecryptedUserAuthenticationInfo, DecryptedUserAuthenticationInfo.Builder> {
    private DecryptedUserAuthenticationInfo() { }
    /// <summary>
    /// Default with UserName and Password both "" and unset; builders copy it on first edit.
    /// </summary>
    private static readonly DecryptedUserAuthenticationInfo defaultInstance = new DecryptedUserAuthenticationInfo().MakeReadOnly();
    /// <summary>
    /// Same sorted names as UserAuthenticationInfo, and they must keep ordinal order for the binary
    /// search in MergeFrom.
    /// </summary>
    private static readonly string[] _decryptedUserAuthenticationInfoFieldNames = new string[] { "password", "user_name" };
    /// <summary>
    /// The same tags as UserAuthenticationInfo: 18 for field 2 and 10 for field 1, both
    /// length-delimited. Only the Password type differs, string here and ByteString there.
    /// </summary>
    private static readonly uint[] _decryptedUserAuthenticationInfoFieldTags = new uint[] { 18, 10 };
    public static DecryptedUserAuthenticationInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override DecryptedUserAuthenticationInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override DecryptedUserAuthenticationInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // This descriptor lives in the same holder class, Proto.UserAuthenticationInfo, as
      // UserAuthenticationInfo's, not in a holder of its own.
      get { return global::Elravo.Common.Descriptor.Application.Proto.UserAuthenticationInfo.internal__static_Elravo_Common_Descriptor_Application_DecryptedUserAuthenticationInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<DecryptedUserAuthenticationInfo, DecryptedUserAuthenticationInfo.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.UserAuthenticationInfo.internal__static_Elravo_Common_Descriptor_Application_DecryptedUserAuthenticationInfo__FieldAccessorTable; }
    }

    public const int UserNameFieldNumber = 1;
    private bool hasUserName;
    private string userName_ = "";
    public bool HasUserName {
      get { return hasUserName; }
    }
    public string UserName {
      get { return userName_; }
    }

    public const int PasswordFieldNumber = 2;
    private bool hasPassword;
    /// <summary>
    /// Password is a string here, starting at "" and never null. Its presence is tracked by
    /// hasPassword, not by whether it is empty.
    /// </summary>
    private string password_ = "";
    public bool HasPassword {
      get { return hasPassword; }
    }
    public string Password {
      get { return password_; }
    }

    /// <summary>
    /// Both fields must have been set; empty strings are acceptable values once set.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUserName) return false;
        if (!hasPassword) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _decryptedUserAuthenticationInfoFieldNames;
      if (hasUserName) {
        output.WriteString(1, field_names[1], UserName);
      }
      if (hasPassword) {
        // Written with WriteString, so the text is encoded before its length prefix, unlike the
        // raw bytes written by UserAuthenticationInfo.
        output.WriteString(2, field_names[0], Password);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUserName) {
        size += pb::CodedOutputStream.ComputeStringSize(1, UserName);
      }
      if (hasPassword) {
        // Worked size: Password "pw" costs 1 tag + 1 length + 2 = 4, and UserName "ab" also costs
        // 4, giving 8 before unknown fields.
        size += pb::CodedOutputStream.ComputeStringSize(2, Password);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Same parse path as the other classes: a fresh builder, a full merge, then BuildParsed.
    /// </summary>
    public static DecryptedUserAuthenticationInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DecryptedUserAuthenticationInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DecryptedUserAuthenticationInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DecryptedUserAuthenticationInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DecryptedUserAuthenticationInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DecryptedUserAuthenticationInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static DecryptedUserAuthenticationInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static DecryptedUserAuthenticationInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static DecryptedUserAuthenticationInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DecryptedUserAuthenticationInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged; the builder's resultIsReadOnly flag marks the instance as shared.
    /// </summary>
    private DecryptedUserAuthenticationInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder holds this instance read-only until the first change forces a copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DecryptedUserAuthenticationInfo prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DecryptedUserAuthenticationInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // The builder begins on the shared default and copies it lazily.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(DecryptedUserAuthenticationInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private DecryptedUserAuthenticationInfo result;

      /// <summary>
      /// When the held instance is read-only, it is replaced by a new one filled through MergeFrom.
      /// The flag is cleared first because that merge calls back into PrepareBuilder and the
      /// setters.
      /// </summary>
      private DecryptedUserAuthenticationInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          DecryptedUserAuthenticationInfo original = result;
          result = new DecryptedUserAuthenticationInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override DecryptedUserAuthenticationInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared, since either builder copies before editing; a mutable one is
      /// merged into a new builder.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo.Descriptor; }
      }

      public override DecryptedUserAuthenticationInfo DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo.DefaultInstance; }
      }

      /// <summary>
      /// Skips the initialization check and marks the result read-only, so the returned message is
      /// not changed by later edits here.
      /// </summary>
      public override DecryptedUserAuthenticationInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DecryptedUserAuthenticationInfo) {
          return MergeFrom((DecryptedUserAuthenticationInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(DecryptedUserAuthenticationInfo other) {
        // Nothing is set on the default instance, so the merge returns at once.
        if (other == global::Elravo.Common.Descriptor.Application.DecryptedUserAuthenticationInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUserName) {
          UserName = other.UserName;
        }
        if (other.HasPassword) {
          // Only a Password that other has set is copied, through the setter and its null check.
          Password = other.Password;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Fields are written directly into result after PrepareBuilder has made it a private copy. A
      /// repeated field keeps its last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Names reported with tag 0 are mapped to wire tags through the sorted arrays; an
          // unmatched name goes into the unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_decryptedUserAuthenticationInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _decryptedUserAuthenticationInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message within an enclosing group, after saving any
              // unknown fields.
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
            case 10: {
              result.hasUserName = input.ReadString(ref result.userName_);
              break;
            }
            case 18: {
              // ReadString decodes the field as text into password_ and returns whether it was
              // read, which sets hasPassword.
              result.hasPassword = input.ReadString(ref result.password_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
      public string Password {
        get { return result.Password; }
        set { SetPassword(value); }
      }
      /// <summary>
      /// A null value throws before PrepareBuilder, while "" is accepted and marks Password
      /// present.
      /// </summary>
      public Builder SetPassword(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPassword = true;
        result.password_ = value;
        return this;
      }
      /// <summary>
      /// Resets Password to "" and clears the flag, so it is left out of output and IsInitialized
      /// is false again.
      /// </summary>
      public Builder ClearPassword() {
        PrepareBuilder();
        result.hasPassword = false;
        result.password_ = "";
        return this;
      }

    }
    static DecryptedUserAuthenticationInfo() {
      // Initialises the shared holder class Proto.UserAuthenticationInfo, the same one
      // UserAuthenticationInfo's static constructor touches, so the descriptor fields this class
      // reads are set.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.UserAuthenticationInfo.Descriptor, null);
    }
  }

}
#endregion Designer generated code
