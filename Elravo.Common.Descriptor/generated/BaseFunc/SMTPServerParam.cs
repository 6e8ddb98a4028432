// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.SMTPServerParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SMTPServerParam : pb::GeneratedMessage<SMTPServerParam, SMTPServerParam.Builder> {
    /// <summary>
    /// Holds a message with four optional-or-required fields (a server string, an int port, a
    /// username and a password) as an immutable protocol-buffers message, paired with a nested
    /// Builder that is the only way to set them. The builder is copy-on-write: it shares a
    /// read-only instance until the first change, when PrepareBuilder copies it into a private one
    /// that BuildPartial returns and marks read-only again. Every ParseFrom overload creates a
    /// fresh builder, merges the input field by field through MergeFrom, and finishes with
    /// BuildParsed. WriteTo and SerializedSize emit only fields whose Has flag is set, and the byte
    /// count is computed once and cached. Only the server field is required for IsInitialized to
    /// report true.
    /// </summary>
    private SMTPServerParam() { }
    /// <summary>
    /// Shared empty instance. New builders start from it without copying, and Builder.MergeFrom
    /// returns at once when handed this exact reference.
    /// </summary>
    private static readonly SMTPServerParam defaultInstance = new SMTPServerParam().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order so MergeFrom can BinarySearch a field name read from the
    /// stream. The entry at the same index in _sMTPServerParamFieldTags gives its wire tag: "port"
    /// sits at index 1 and maps to 16.
    /// </summary>
    private static readonly string[] _sMTPServerParamFieldNames = new string[] { "password", "port", "server", "username" };
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. Server is field 1,
    /// length-delimited: 1*8+2 = 10. Port is field 2 as a varint: 2*8+0 = 16. Username is 26 and
    /// password is 34. These values must match the case labels in Builder.MergeFrom.
    /// </summary>
    private static readonly uint[] _sMTPServerParamFieldTags = new uint[] { 34, 16, 10, 26 };
    public static SMTPServerParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override SMTPServerParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SMTPServerParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.SMTPServerParam.internal__static_Elravo_Common_Descriptor_BaseFunc_SMTPServerParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SMTPServerParam, SMTPServerParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.SMTPServerParam.internal__static_Elravo_Common_Descriptor_BaseFunc_SMTPServerParam__FieldAccessorTable; }
    }

    public const int ServerFieldNumber = 1;
    private bool hasServer;
    /// <summary>
    /// The Has flag, not the value, records whether the field was set. Server returns "" when
    /// unset, and an explicit "" with hasServer true is still written out.
    /// </summary>
    private string server_ = "";
    public bool HasServer {
      get { return hasServer; }
    }
    public string Server {
      get { return server_; }
    }

    public const int PortFieldNumber = 2;
    private bool hasPort;
    /// <summary>
    /// Starts at 25, so Port reads 25 for a message that never set or parsed it. HasPort stays
    /// false in that case and WriteTo leaves the field out.
    /// </summary>
    private int port_ = 25;
    public bool HasPort {
      get { return hasPort; }
    }
    public int Port {
      get { return port_; }
    }

    public const int UsernameFieldNumber = 3;
    private bool hasUsername;
    private string username_ = "";
    public bool HasUsername {
      get { return hasUsername; }
    }
    public string Username {
      get { return username_; }
    }

    public const int PasswordFieldNumber = 4;
    private bool hasPassword;
    private string password_ = "";
    public bool HasPassword {
      get { return hasPassword; }
    }
    public string Password {
      get { return password_; }
    }

    public override bool IsInitialized {
      get {
        // Server is the only required field. A message with port, username and password but no
        // server still reports false.
        if (!hasServer) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written. The returned count is not used
      // here.
      CalcSerializedSize();
      // field_names is indexed by sorted-name position, not by field number: server is index 2,
      // port 1, username 3 and password 0.
      string[] field_names = _sMTPServerParamFieldNames;
      if (hasServer) {
        output.WriteString(1, field_names[2], Server);
      }
      if (hasPort) {
        output.WriteInt32(2, field_names[1], Port);
      }
      if (hasUsername) {
        output.WriteString(3, field_names[3], Username);
      }
      if (hasPassword) {
        output.WriteString(4, field_names[0], Password);
      }
      // Unknown fields kept from parsing are written after the known ones, so data under
      // unrecognized tags survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed", since a real size is never negative. Nothing here resets it, so
    /// the first computed size is kept for the instance's lifetime.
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

      // Each set field adds its tag, plus a length prefix for strings, plus its payload. A message
      // with only Server = "ab" gives 1 tag byte + 1 length byte + 2 bytes = 4, plus any
      // unknown-field bytes.
      size = 0;
      if (hasServer) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Server);
      }
      if (hasPort) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Port);
      }
      if (hasUsername) {
        size += pb::CodedOutputStream.ComputeStringSize(3, Username);
      }
      if (hasPassword) {
        size += pb::CodedOutputStream.ComputeStringSize(4, Password);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// The ParseFrom overloads differ only in input source and optional extension registry. Each
    /// one merges into a new builder and returns BuildParsed's result.
    /// </summary>
    public static SMTPServerParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SMTPServerParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SMTPServerParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SMTPServerParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SMTPServerParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SMTPServerParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix before the message body, so several messages can be
    /// read one after another from one stream.
    /// </summary>
    public static SMTPServerParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SMTPServerParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SMTPServerParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SMTPServerParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only status is tracked by the builder's
    /// resultIsReadOnly flag, not inside the message.
    /// </summary>
    private SMTPServerParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only when first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SMTPServerParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SMTPServerParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Both constructors start in read-only mode over an existing instance, so creating a builder
      /// allocates no message until a setter or merge runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SMTPServerParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private SMTPServerParam result;

      /// <summary>
      /// Copy-on-write step called before every change. The flag is cleared before
      /// MergeFrom(original) because MergeFrom and the setters call PrepareBuilder again; with the
      /// flag still true they would recurse without end. When original is DefaultInstance,
      /// MergeFrom returns at once and leaves an empty private instance.
      /// </summary>
      private SMTPServerParam PrepareBuilder() {
        if (resultIsReadOnly) {
          SMTPServerParam original = result;
          result = new SMTPServerParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override SMTPServerParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared DefaultInstance instead of clearing fields one by one. The next
      /// change makes a fresh copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, because either one copies before
      /// changing it. A private result is copied field by field, so later edits to one builder
      /// never reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam.Descriptor; }
      }

      public override SMTPServerParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam.DefaultInstance; }
      }

      /// <summary>
      /// Marking the result read-only makes the next setter copy, so the returned message does not
      /// change afterwards. A second call with no edits in between returns the same instance.
      /// Required fields are not checked here.
      /// </summary>
      public override SMTPServerParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type goes to the library's descriptor-based merge in the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SMTPServerParam) {
          return MergeFrom((SMTPServerParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(SMTPServerParam other) {
        // This is a reference comparison with the shared empty instance, which makes merging it a
        // no-op. Only fields set in other overwrite this builder. If the builder has Port 100 and
        // other sets only Username, Port stays 100 and Username is replaced.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.SMTPServerParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasServer) {
          Server = other.Server;
        }
        if (other.HasPort) {
          Port = other.Port;
        }
        if (other.HasUsername) {
          Username = other.Username;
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
        PrepareBuilder();
        // Created lazily and seeded from the current UnknownFields, so unknown data already held
        // is kept. It is assigned back only at the end of input or at an end-group tag.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 together with a name means the input identified the field by name. The name is
          // mapped to its numeric tag through the sorted name table.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_sMTPServerParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _sMTPServerParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              // An unrecognized name is handed whole to ParseUnknownField. continue skips the
              // switch, where the still-zero tag would throw.
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 with no name is invalid in the wire format.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested in a group. Collected unknown
              // fields are stored before returning.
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
              // ReadString fills the field by ref, and its return value becomes hasServer. Writing
              // into result directly works because PrepareBuilder at the top already made result
              // private.
              result.hasServer = input.ReadString(ref result.server_);
              break;
            }
            case 16: {
              result.hasPort = input.ReadInt32(ref result.port_);
              break;
            }
            case 26: {
              result.hasUsername = input.ReadString(ref result.username_);
              break;
            }
            case 34: {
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

      public bool HasServer {
        get { return result.hasServer; }
      }
      public string Server {
        get { return result.Server; }
        set { SetServer(value); }
      }
      public Builder SetServer(string value) {
        // Null is rejected before PrepareBuilder, so a failing call leaves the builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasServer = true;
        result.server_ = value;
        return this;
      }
      public Builder ClearServer() {
        PrepareBuilder();
        result.hasServer = false;
        result.server_ = "";
        return this;
      }

      public bool HasPort {
        get { return result.hasPort; }
      }
      public int Port {
        get { return result.Port; }
        set { SetPort(value); }
      }
      public Builder SetPort(int value) {
        PrepareBuilder();
        result.hasPort = true;
        result.port_ = value;
        return this;
      }
      public Builder ClearPort() {
        PrepareBuilder();
        result.hasPort = false;
        // Restores the same 25 used by the field initializer, so a cleared port matches a
        // never-set one.
        result.port_ = 25;
        return this;
      }

      public bool HasUsername {
        get { return result.hasUsername; }
      }
      public string Username {
        get { return result.Username; }
        set { SetUsername(value); }
      }
      public Builder SetUsername(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUsername = true;
        result.username_ = value;
        return this;
      }
      public Builder ClearUsername() {
        PrepareBuilder();
        result.hasUsername = false;
        result.username_ = "";
        return this;
      }

      public bool HasPassword {
        get { return result.hasPassword; }
      }
      public string Password {
        get { return result.Password; }
        set { SetPassword(value); }
      }
      public Builder SetPassword(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPassword = true;
        result.password_ = value;
        return this;
      }
      public Builder ClearPassword() {
        PrepareBuilder();
        result.hasPassword = false;
        result.password_ = "";
        return this;
      }

    }
    static SMTPServerParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.SMTPServerParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
