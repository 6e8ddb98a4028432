// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.ExternalAppSetting embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ExternalAppSetting : pb::GeneratedMessage<ExternalAppSetting, ExternalAppSetting.Builder> {
    /// <summary>
    /// Private constructor: outside code gets instances only through DefaultInstance, the ParseFrom
    /// family or a Builder, so only this class and its nested Builder write the fields below.
    /// </summary>
    private ExternalAppSetting() { }
    /// <summary>
    /// Shared empty instance. Builder() starts from it, and MergeFrom(ExternalAppSetting) returns
    /// early when handed this exact reference, so it must never be changed in place.
    /// </summary>
    private static readonly ExternalAppSetting defaultInstance = new ExternalAppSetting().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order because the parser looks them up with
    /// Array.BinarySearch. _externalAppSettingFieldTags holds the matching wire tag at the same
    /// index, so the two arrays must be edited together.
    /// </summary>
    private static readonly string[] _externalAppSettingFieldNames = new string[] { "application_path", "command_line" };
    /// <summary>
    /// Each wire tag is the field number shifted left by three, ORed with wire type 2
    /// (length-delimited): application_path is (1 &lt;&lt; 3) | 2 = 10 and command_line is (2
    /// &lt;&lt; 3) | 2 = 18, the values the parser's switch matches.
    /// </summary>
    private static readonly uint[] _externalAppSettingFieldTags = new uint[] { 10, 18 };
    public static ExternalAppSetting DefaultInstance {
      get { return defaultInstance; }
    }

    public override ExternalAppSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ExternalAppSetting ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Reads the descriptor held by the Proto.ExternalAppSetting holder; the static constructor at
    /// the end of the class makes that holder initialize before this is used.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.ExternalAppSetting.internal__static_Elravo_Common_Descriptor_Application_ExternalAppSetting__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ExternalAppSetting, ExternalAppSetting.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.ExternalAppSetting.internal__static_Elravo_Common_Descriptor_Application_ExternalAppSetting__FieldAccessorTable; }
    }

    public const int ApplicationPathFieldNumber = 1;
    /// <summary>
    /// The has-flag is kept apart from the value, so an explicitly set empty string is still
    /// written and still satisfies IsInitialized.
    /// </summary>
    private bool hasApplicationPath;
    /// <summary>
    /// Starts as "", so ApplicationPath never returns null, even while the field is unset.
    /// </summary>
    private string applicationPath_ = "";
    public bool HasApplicationPath {
      get { return hasApplicationPath; }
    }
    public string ApplicationPath {
      get { return applicationPath_; }
    }

    public const int CommandLineFieldNumber = 2;
    private bool hasCommandLine;
    private string commandLine_ = "";
    public bool HasCommandLine {
      get { return hasCommandLine; }
    }
    public string CommandLine {
      get { return commandLine_; }
    }

    /// <summary>
    /// Both fields are required: a message missing either one reports false, even though the
    /// getters would return "" for it.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasApplicationPath) return false;
        if (!hasCommandLine) return false;
        return true;
      }
    }

    /// <summary>
    /// Writes fields in field-number order, each only when its has-flag is set, then appends
    /// preserved unknown fields so data this class does not recognize survives a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the return value is not needed here.
      CalcSerializedSize();
      string[] field_names = _externalAppSettingFieldNames;
      if (hasApplicationPath) {
        output.WriteString(1, field_names[0], ApplicationPath);
      }
      if (hasCommandLine) {
        output.WriteString(2, field_names[1], CommandLine);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; 0 cannot be the sentinel because a message with no fields set
    /// really is 0 bytes.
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
    /// Each set string costs one tag byte, a varint length and its UTF-8 bytes. With
    /// ApplicationPath "abc" and CommandLine "" both set, the total is (1+1+3) + (1+1+0) = 7, plus
    /// UnknownFields.SerializedSize. The result is cached on the first call and never recomputed.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasApplicationPath) {
        size += pb::CodedOutputStream.ComputeStringSize(1, ApplicationPath);
      }
      if (hasCommandLine) {
        size += pb::CodedOutputStream.ComputeStringSize(2, CommandLine);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload takes the same path: a fresh Builder, MergeFrom over the input,
    /// then BuildParsed on that builder.
    /// </summary>
    public static ExternalAppSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ExternalAppSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ExternalAppSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ExternalAppSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ExternalAppSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ExternalAppSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a varint length prefix first and stops after that many bytes, so
    /// several messages can follow one another in one stream.
    /// </summary>
    public static ExternalAppSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ExternalAppSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ExternalAppSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ExternalAppSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; read-only state is tracked by the Builder's resultIsReadOnly
    /// flag, not here.
    /// </summary>
    private ExternalAppSetting MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this instance until its first change, so ToBuilder copies nothing up
    /// front.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ExternalAppSetting prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ExternalAppSetting, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Points at the shared DefaultInstance and marks it read-only, so the first setter call
      /// copies before writing.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ExternalAppSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with callers or with DefaultInstance; every mutating path
      /// goes through PrepareBuilder, which copies while this is set.
      /// </summary>
      private bool resultIsReadOnly;
      private ExternalAppSetting result;

      /// <summary>
      /// Copy-on-write step: while result is shared, it allocates a private instance and merges the
      /// old values into it. The flag is cleared before MergeFrom(original) because that MergeFrom
      /// calls PrepareBuilder again, which must then return at once instead of copying again.
      /// </summary>
      private ExternalAppSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          ExternalAppSetting original = result;
          result = new ExternalAppSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class field accessors get a private, writable instance through this property.
      /// </summary>
      protected override ExternalAppSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values by pointing back to DefaultInstance, without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders; a writable one is copied through
      /// MergeFrom, so the two builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.ExternalAppSetting.Descriptor; }
      }

      public override ExternalAppSetting DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.ExternalAppSetting.DefaultInstance; }
      }

      /// <summary>
      /// Does not check required fields. It sets the flag again afterward, so a later setter on
      /// this builder copies first and the returned message stays unchanged.
      /// </summary>
      public override ExternalAppSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Message types other than ExternalAppSetting fall back to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ExternalAppSetting) {
          return MergeFrom((ExternalAppSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other overwrite this builder's values; unset ones keep their current
      /// value, and other's unknown fields are added. Merging the default instance is a no-op,
      /// which also keeps PrepareBuilder from copying for nothing.
      /// </summary>
      public override Builder MergeFrom(ExternalAppSetting other) {
        if (other == global::Elravo.Common.Descriptor.Application.ExternalAppSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasApplicationPath) {
          ApplicationPath = other.ApplicationPath;
        }
        if (other.HasCommandLine) {
          CommandLine = other.CommandLine;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag returns false at the end of input. Known tags fill result
      /// directly. Unknown ones go into an UnknownFieldSet builder that is created only when first
      /// needed and starts from the current UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 together with a name comes from input that reports fields by name. The name
          // is mapped to its tag through the sorted name array, and names not found are kept as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_externalAppSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _externalAppSettingFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A tag of 0 is never valid in the wire format, so the input is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was embedded as a group and its end has been
              // reached; unknown fields gathered so far are stored before returning.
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
              // ReadString reports whether a value was read, and that becomes the has-flag. A
              // second occurrence of the same tag replaces the earlier string.
              result.hasApplicationPath = input.ReadString(ref result.applicationPath_);
              break;
            }
            case 18: {
              result.hasCommandLine = input.ReadString(ref result.commandLine_);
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
      /// Builder getters read result without calling PrepareBuilder, so reading a builder never
      /// triggers a copy.
      /// </summary>
      public bool HasApplicationPath {
        get { return result.hasApplicationPath; }
      }
      public string ApplicationPath {
        get { return result.ApplicationPath; }
        set { SetApplicationPath(value); }
      }
      /// <summary>
      /// Rejects null, so ApplicationPath is never null; an empty string is allowed and still sets
      /// the has-flag.
      /// </summary>
      public Builder SetApplicationPath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasApplicationPath = true;
        result.applicationPath_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to "" as well as clearing the flag, which matches the unset state of a
      /// fresh message.
      /// </summary>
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

    }
    /// <summary>
    /// Reads the holder's Descriptor only so that its static initialization runs before this type
    /// is used; the comparison result is discarded.
    /// </summary>
    static ExternalAppSetting() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.ExternalAppSetting.Descriptor, null);
    }
  }

}
#endregion Designer generated code
