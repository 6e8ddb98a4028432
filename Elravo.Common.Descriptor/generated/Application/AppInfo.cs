// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.AppInfo embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class AppInfo : pb::GeneratedMessage<AppInfo, AppInfo.Builder> {
    /// <summary>
    /// The constructor is private, so instances are created only here: once for defaultInstance and
    /// by Builder.PrepareBuilder. Outside code obtains messages through a Builder or ParseFrom.
    /// </summary>
    private AppInfo() { }
    /// <summary>
    /// Shared empty message with every Has flag false, the strings set to "" and IsCustom false.
    /// Builders start from it, and MergeFrom(AppInfo) treats this exact instance as nothing to
    /// merge.
    /// </summary>
    private static readonly AppInfo defaultInstance = new AppInfo().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order because MergeFrom looks them up with
    /// Array.BinarySearch. An index here is not the field number: "created_date" sits at index 3
    /// but is field 5.
    /// </summary>
    private static readonly string[] _appInfoFieldNames = new string[] { "application_name", "application_path", "command_line", "created_date", "is_custom" };
    /// <summary>
    /// Wire tags that line up with the names above, computed as field number × 8 + wire type.
    /// Strings use type 2 and the bool uses type 0, so application_name gives 1×8+2 = 10, is_custom
    /// gives 4×8+0 = 32 and created_date gives 5×8+2 = 42.
    /// </summary>
    private static readonly uint[] _appInfoFieldTags = new uint[] { 10, 18, 26, 42, 32 };
    public static AppInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override AppInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override AppInfo ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Delegates to the descriptor built by Proto.AppInfo; the static constructor at the end makes
    /// sure that class has been initialised.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.AppInfo.internal__static_Elravo_Common_Descriptor_Application_AppInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<AppInfo, AppInfo.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.AppInfo.internal__static_Elravo_Common_Descriptor_Application_AppInfo__FieldAccessorTable; }
    }

    public const int ApplicationNameFieldNumber = 1;
    private bool hasApplicationName;
    /// <summary>
    /// Starts as "" rather than null, so the getter returns a string even when HasApplicationName
    /// is false.
    /// </summary>
    private string applicationName_ = "";
    public bool HasApplicationName {
      get { return hasApplicationName; }
    }
    public string ApplicationName {
      get { return applicationName_; }
    }

    public const int ApplicationPathFieldNumber = 2;
    private bool hasApplicationPath;
    private string applicationPath_ = "";
    public bool HasApplicationPath {
      get { return hasApplicationPath; }
    }
    public string ApplicationPath {
      get { return applicationPath_; }
    }

    public const int CommandLineFieldNumber = 3;
    private bool hasCommandLine;
    private string commandLine_ = "";
    public bool HasCommandLine {
      get { return hasCommandLine; }
    }
    public string CommandLine {
      get { return commandLine_; }
    }

    public const int IsCustomFieldNumber = 4;
    private bool hasIsCustom;
    /// <summary>
    /// IsCustom has its own Has flag, so an explicit false can be told apart from a field that was
    /// never set.
    /// </summary>
    private bool isCustom_ = false;
    public bool HasIsCustom {
      get { return hasIsCustom; }
    }
    public bool IsCustom {
      get { return isCustom_; }
    }

    public const int CreatedDateFieldNumber = 5;
    private bool hasCreatedDate;
    private string createdDate_ = "";
    public bool HasCreatedDate {
      get { return hasCreatedDate; }
    }
    public string CreatedDate {
      get { return createdDate_; }
    }

    /// <summary>
    /// All five fields are required: a message that lacks any one of them, for example CreatedDate,
    /// reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasApplicationName) return false;
        if (!hasApplicationPath) return false;
        if (!hasCommandLine) return false;
        if (!hasIsCustom) return false;
        if (!hasCreatedDate) return false;
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order 1 to 5. That is why IsCustom (field 4) uses
    /// field_names[4] and CreatedDate (field 5) uses field_names[3], which are their positions in
    /// the sorted name array. Unknown fields are written last, so data read from a newer schema is
    /// passed along.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing.
      CalcSerializedSize();
      string[] field_names = _appInfoFieldNames;
      if (hasApplicationName) {
        output.WriteString(1, field_names[0], ApplicationName);
      }
      if (hasApplicationPath) {
        output.WriteString(2, field_names[1], ApplicationPath);
      }
      if (hasCommandLine) {
        output.WriteString(3, field_names[2], CommandLine);
      }
      if (hasIsCustom) {
        output.WriteBool(4, field_names[4], IsCustom);
      }
      if (hasCreatedDate) {
        output.WriteString(5, field_names[3], CreatedDate);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. Caching is sound because the Builder copies a message
    /// before editing it once it has been built.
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
    /// Adds tag, length and payload for each set field. For example, ApplicationName "ab" costs 1
    /// tag byte + 1 length byte + 2 = 4 bytes, and IsCustom costs 1 tag byte + 1 value byte = 2
    /// bytes. Unset fields add nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasApplicationName) {
        size += pb::CodedOutputStream.ComputeStringSize(1, ApplicationName);
      }
      if (hasApplicationPath) {
        size += pb::CodedOutputStream.ComputeStringSize(2, ApplicationPath);
      }
      if (hasCommandLine) {
        size += pb::CodedOutputStream.ComputeStringSize(3, CommandLine);
      }
      if (hasIsCustom) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, IsCustom);
      }
      if (hasCreatedDate) {
        size += pb::CodedOutputStream.ComputeStringSize(5, CreatedDate);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload makes a fresh builder, merges the input into it and finishes with
    /// BuildParsed, the library's build step for parsed data.
    /// </summary>
    public static AppInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static AppInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static AppInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static AppInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static AppInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static AppInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes, so several messages can be
    /// stored back to back in one stream.
    /// </summary>
    public static AppInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static AppInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static AppInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static AppInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged; the read-only state lives in the Builder's
    /// resultIsReadOnly flag, not in the message.
    /// </summary>
    private AppInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// ToBuilder and CreateBuilder(prototype) share the given message until the first edit, when
    /// PrepareBuilder copies it.
    /// </summary>
    public static Builder CreateBuilder(AppInfo prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<AppInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder points at the shared default instance and copies nothing until a field is
      /// changed.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(AppInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with other code (the default instance, a prototype or an
      /// already built message). Every edit goes through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private AppInfo result;

      /// <summary>
      /// Copy on write: the shared message is replaced by a private new instance and its set fields
      /// are merged in. The flag is cleared before MergeFrom(original) because that merge calls
      /// PrepareBuilder again, which would otherwise copy again and recurse without end.
      /// </summary>
      private AppInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          AppInfo original = result;
          result = new AppInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so edits the base class makes by reflection touch the private
      /// copy and never the shared message.
      /// </summary>
      protected override AppInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default without allocating; the next edit copies it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone. A writable one is copied through MergeFrom,
      /// so two builders never share an editable message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.AppInfo.Descriptor; }
      }

      public override AppInfo DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.AppInfo.DefaultInstance; }
      }

      /// <summary>
      /// Does not check IsInitialized. It sets the flag so that the next edit copies first, which
      /// keeps the returned message unchanged.
      /// </summary>
      public override AppInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types go through the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is AppInfo) {
          return MergeFrom((AppInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields whose Has flag is set in other are copied, and each one overwrites this
      /// builder's value. If this builder holds CommandLine "a" and other lacks the field, "a"
      /// stays.
      /// </summary>
      public override Builder MergeFrom(AppInfo other) {
        if (other == global::Elravo.Common.Descriptor.Application.AppInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasApplicationName) {
          ApplicationName = other.ApplicationName;
        }
        if (other.HasApplicationPath) {
          ApplicationPath = other.ApplicationPath;
        }
        if (other.HasCommandLine) {
          CommandLine = other.CommandLine;
        }
        if (other.HasIsCustom) {
          IsCustom = other.IsCustom;
        }
        if (other.HasCreatedDate) {
          CreatedDate = other.CreatedDate;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag returns false at the end of input. If a field appears more than
      /// once, the last value wins because each read overwrites the previous one.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names fields instead of numbering them arrives with tag 0 and a name. The
          // name is mapped to its wire tag, for example "is_custom" is index 4 and becomes 32,
          // which case 32 below then handles. Unrecognised names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_appInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _appInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a field name is not valid protobuf input and stops parsing with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was embedded as a group, so parsing stops here
              // and control returns to the outer message; collected unknown fields are stored
              // first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is seeded from the existing UnknownFields, so unknowns
              // merged earlier are kept alongside the new ones.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadString fills the field through the ref argument, and its return value becomes
              // the Has flag.
              result.hasApplicationName = input.ReadString(ref result.applicationName_);
              break;
            }
            case 18: {
              result.hasApplicationPath = input.ReadString(ref result.applicationPath_);
              break;
            }
            case 26: {
              result.hasCommandLine = input.ReadString(ref result.commandLine_);
              break;
            }
            case 32: {
              result.hasIsCustom = input.ReadBool(ref result.isCustom_);
              break;
            }
            case 42: {
              result.hasCreatedDate = input.ReadString(ref result.createdDate_);
              break;
            }
          }
        }

        // Unknown fields are stored only if some were met, which leaves the existing set untouched
        // otherwise.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasApplicationName {
        get { return result.hasApplicationName; }
      }
      public string ApplicationName {
        get { return result.ApplicationName; }
        set { SetApplicationName(value); }
      }
      public Builder SetApplicationName(string value) {
        // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder exactly
        // as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasApplicationName = true;
        result.applicationName_ = value;
        return this;
      }
      /// <summary>
      /// Clearing drops the field from WriteTo output and from the size, and it makes IsInitialized
      /// false until the field is set again.
      /// </summary>
      public Builder ClearApplicationName() {
        PrepareBuilder();
        result.hasApplicationName = false;
        result.applicationName_ = "";
        return this;
      }

      public bool HasApplicationPath {
        get { return result.hasApplicationPath; }
      }
      public string ApplicationPath {
        get { return result.ApplicationPath; }
        set { SetApplicationPath(value); }
      }
      public Builder SetApplicationPath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasApplicationPath = true;
        result.applicationPath_ = value;
        return this;
      }
      public Builder ClearApplicationPath() {
        PrepareBuilder();
        result.hasApplicationPath = false;
        result.applicationPath_ = "";
        return this;
      }

      public bool HasCommandLine {
        get { return result.hasCommandLine; }
      }
      public string CommandLine {
        get { return result.CommandLine; }
        set { SetCommandLine(value); }
      }
      public Builder SetCommandLine(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCommandLine = true;
        result.commandLine_ = value;
        return this;
      }
      public Builder ClearCommandLine() {
        PrepareBuilder();
        result.hasCommandLine = false;
        result.commandLine_ = "";
        return this;
      }

      public bool HasIsCustom {
        get { return result.hasIsCustom; }
      }
      public bool IsCustom {
        get { return result.IsCustom; }
        set { SetIsCustom(value); }
      }
      /// <summary>
      /// Setting false still sets HasIsCustom, which is what IsInitialized requires; only
      /// ClearIsCustom makes the field absent.
      /// </summary>
      public Builder SetIsCustom(bool value) {
        PrepareBuilder();
        result.hasIsCustom = true;
        result.isCustom_ = value;
        return this;
      }
      public Builder ClearIsCustom() {
        PrepareBuilder();
        result.hasIsCustom = false;
        result.isCustom_ = false;
        return this;
      }

      public bool HasCreatedDate {
        get { return result.hasCreatedDate; }
      }
      public string CreatedDate {
        get { return result.CreatedDate; }
        set { SetCreatedDate(value); }
      }
      public Builder SetCreatedDate(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCreatedDate = true;
        result.createdDate_ = value;
        return this;
      }
      public Builder ClearCreatedDate() {
        PrepareBuilder();
        result.hasCreatedDate = false;
        result.createdDate_ = "";
        return this;
      }

    }
    /// <summary>
    /// Reading Proto.AppInfo.Descriptor forces that class's static initialisation, so the
    /// descriptor and accessor tables exist before Descriptor or InternalFieldAccessors are used;
    /// the comparison result is discarded.
    /// </summary>
    static AppInfo() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.AppInfo.Descriptor, null);
    }
  }

}
#endregion Designer generated code
