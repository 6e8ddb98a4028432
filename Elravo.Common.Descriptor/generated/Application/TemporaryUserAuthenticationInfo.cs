// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.TemporaryUserAuthenticationInfo embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TemporaryUserAuthenticationInfo : pb::GeneratedMessage<TemporaryUserAuthenticationInfo, TemporaryUserAuthenticationInfo.Builder> {
    private TemporaryUserAuthenticationInfo() { }
    /// <summary>
    /// Default instance with UserName "" and Password ByteString.Empty, both flagged unset, so it
    /// is not initialized.
    /// </summary>
    private static readonly TemporaryUserAuthenticationInfo defaultInstance = new TemporaryUserAuthenticationInfo().MakeReadOnly();
    /// <summary>
    /// Ordinally sorted ("password" before "user_name") for the binary search in MergeFrom. The tag
    /// array must stay index-aligned with this one.
    /// </summary>
    private static readonly string[] _temporaryUserAuthenticationInfoFieldNames = new string[] { "password", "user_name" };
    /// <summary>
    /// 18 is field 2 as length-delimited ((2 &lt;&lt; 3) | 2) and 10 is field 1 the same way; both
    /// fields carry a length prefix on the wire.
    /// </summary>
    private static readonly uint[] _temporaryUserAuthenticationInfoFieldTags = new uint[] { 18, 10 };
    public static TemporaryUserAuthenticationInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TemporaryUserAuthenticationInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TemporaryUserAuthenticationInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.TemporaryUserAuthenticationInfo.internal__static_Elravo_Common_Descriptor_Application_TemporaryUserAuthenticationInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TemporaryUserAuthenticationInfo, TemporaryUserAuthenticationInfo.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.TemporaryUserAuthenticationInfo.internal__static_Elravo_Common_Descriptor_Application_TemporaryUserAuthenticationInfo__FieldAccessorTable; }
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
    /// Starts as ByteString.Empty rather than null, so Password always returns an object even when
    /// HasPassword is false.
    /// </summary>
    private pb::ByteString password_ = pb::ByteString.Empty;
    public bool HasPassword {
      get { return hasPassword; }
    }
    public pb::ByteString Password {
      get { return password_; }
    }

    /// <summary>
    /// Both presence flags must be true. An empty ByteString passed to SetPassword still sets the
    /// flag and satisfies this check.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUserName) return false;
        if (!hasPassword) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before any bytes go out, so SerializedSize afterwards reads
      // the cache.
      CalcSerializedSize();
      string[] field_names = _temporaryUserAuthenticationInfoFieldNames;
      if (hasUserName) {
        // Index 1 of the sorted names is "user_name"; index 0 is "password".
        output.WriteString(1, field_names[1], UserName);
      }
      if (hasPassword) {
        // Bytes are written as a length followed by the raw bytes, with no text encoding, unlike
        // the UserName string.
        output.WriteBytes(2, field_names[0], Password);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the cache as empty. Messages leave their builder read-only, so the first computed
    /// value is kept for good.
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
        // Worked size: a UserName of five ASCII characters costs 1 + 1 + 5 = 7 bytes, and a 4-byte
        // Password costs 1 tag + 1 length + 4 = 6, giving 13 before unknown fields.
        size += pb::CodedOutputStream.ComputeBytesSize(2, Password);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// All ParseFrom forms follow the same path: a new builder, a merge of the whole input, then
    /// BuildParsed.
    /// </summary>
    public static TemporaryUserAuthenticationInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TemporaryUserAuthenticationInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TemporaryUserAuthenticationInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TemporaryUserAuthenticationInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TemporaryUserAuthenticationInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TemporaryUserAuthenticationInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a varint length first and stops after that many bytes, leaving the
    /// stream positioned at whatever follows.
    /// </summary>
    public static TemporaryUserAuthenticationInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TemporaryUserAuthenticationInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static TemporaryUserAuthenticationInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TemporaryUserAuthenticationInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Nothing to freeze on the message; the builder's flag alone decides whether the next edit
    /// must copy.
    /// </summary>
    private TemporaryUserAuthenticationInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The returned builder holds this instance as read-only and copies it only when something is
    /// changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TemporaryUserAuthenticationInfo prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TemporaryUserAuthenticationInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // A new builder points at the shared default and copies it lazily in PrepareBuilder.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(TemporaryUserAuthenticationInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private TemporaryUserAuthenticationInfo result;

      /// <summary>
      /// Every mutator calls this first. A read-only result is swapped for a new instance that gets
      /// the old values through MergeFrom. The flag is cleared before that merge because the
      /// merge's own PrepareBuilder and setter calls would otherwise loop back here.
      /// </summary>
      private TemporaryUserAuthenticationInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TemporaryUserAuthenticationInfo original = result;
          result = new TemporaryUserAuthenticationInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TemporaryUserAuthenticationInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Discards all edits by pointing back at the shared default, without allocating.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// While the result is read-only, both builders may hold it. Otherwise the clone gets its own
      /// copy through MergeFrom, so later edits stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo.Descriptor; }
      }

      public override TemporaryUserAuthenticationInfo DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo.DefaultInstance; }
      }

      /// <summary>
      /// No IsInitialized check here. The flag is set so that further edits on this builder copy
      /// first and leave the returned message untouched.
      /// </summary>
      public override TemporaryUserAuthenticationInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TemporaryUserAuthenticationInfo) {
          return MergeFrom((TemporaryUserAuthenticationInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TemporaryUserAuthenticationInfo other) {
        // Merging the default instance changes nothing, so it returns early.
        if (other == global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUserName) {
          // Fields set in other replace current values, while unset ones are skipped. The property
          // setters reject null and run PrepareBuilder.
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

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Ensures a private mutable result before fields are written straight into it below.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named-field streams report tag 0 plus a name. A known name is turned into its wire
          // tag, and an unknown one is stored as an unknown field before moving on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_temporaryUserAuthenticationInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _temporaryUserAuthenticationInfoFieldTags[field_ordinal];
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
              // Tag 0 with no name is invalid and ends parsing with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reaching an end-group tag ends this message inside an enclosing group. Unknown
              // fields gathered so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognised tags are kept rather than dropped, in a builder seeded from the
              // current UnknownFields.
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
              // ReadBytes stores the bytes through the ref and returns whether a value was read,
              // which sets the presence flag; a later tag-18 entry replaces an earlier one.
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
        // Throws on null before PrepareBuilder, so a rejected value leaves the builder unchanged.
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
      /// Null is refused; ByteString.Empty is accepted and marks the field present.
      /// </summary>
      public Builder SetPassword(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPassword = true;
        result.password_ = value;
        return this;
      }
      /// <summary>
      /// Restores ByteString.Empty and clears the flag, so WriteTo skips the field and
      /// IsInitialized fails until it is set again.
      /// </summary>
      public Builder ClearPassword() {
        PrepareBuilder();
        result.hasPassword = false;
        result.password_ = pb::ByteString.Empty;
        return this;
      }

    }
    /// <summary>
    /// Touching the holder's Descriptor forces its static initialization, which sets the descriptor
    /// and accessor-table fields this class reads; the comparison result is unused.
    /// </summary>
    static TemporaryUserAuthenticationInfo() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.TemporaryUserAuthenticationInfo.Descriptor, null);
    }
  }

}
#endregion Designer generated code
