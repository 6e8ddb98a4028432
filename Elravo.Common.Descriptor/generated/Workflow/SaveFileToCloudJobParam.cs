// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.SaveFileToCloudJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SaveFileToCloudJobParam : pb::GeneratedMessage<SaveFileToCloudJobParam, SaveFileToCloudJobParam.Builder> {
    /// <summary>
    /// Private, so instances come only from the static default or from a Builder; a fresh instance
    /// has every presence flag false and every value at its field initializer.
    /// </summary>
    private SaveFileToCloudJobParam() { }
    /// <summary>
    /// Shared empty message behind DefaultInstance. A new Builder points at it until the first
    /// change, and MergeFrom compares against it by reference to skip empty merges.
    /// </summary>
    private static readonly SaveFileToCloudJobParam defaultInstance = new SaveFileToCloudJobParam().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because the stream reader looks names up with Array.BinarySearch.
    /// A new field needs its name inserted at the sorted position and its tag at the same index in
    /// the tag array.
    /// </summary>
    private static readonly string[] _saveFileToCloudJobParamFieldNames = new string[] { "access_token", "job_common", "output_directory", "refresh_token", "service_type", "should_open_page", "should_stop_preexecute" };
    /// <summary>
    /// Each tag is the field number times eight plus the wire type. For example, access_token is
    /// field 3 and length-delimited (2), giving 3*8+2 = 26, while service_type is field 2 and a
    /// varint (0), giving 16.
    /// </summary>
    private static readonly uint[] _saveFileToCloudJobParamFieldTags = new uint[] { 26, 10, 42, 34, 16, 48, 56 };
    public static SaveFileToCloudJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override SaveFileToCloudJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SaveFileToCloudJobParam ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Served by the Proto holder class; the static constructor at the end of this class touches it
    /// so the descriptor exists before reflection-based access.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToCloudJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToCloudJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SaveFileToCloudJobParam, SaveFileToCloudJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToCloudJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToCloudJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    /// <summary>
    /// Each field keeps its presence flag apart from its value, so a field explicitly set to its
    /// default (false, empty string) still counts as present and is still written.
    /// </summary>
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      // Never returns null: an unset or cleared field (null backing value) reads as JobCommon's
      // default instance, so only HasJobCommon tells absence from an empty sub-message.
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int ServiceTypeFieldNumber = 2;
    private bool hasServiceType;
    /// <summary>
    /// ServiceType reports this initializer value while HasServiceType is false, and
    /// ClearServiceType restores the same value.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.CloudServiceType serviceType_ = global::Elravo.Common.Descriptor.Element.CloudServiceType.DROPBOX;
    public bool HasServiceType {
      get { return hasServiceType; }
    }
    public global::Elravo.Common.Descriptor.Element.CloudServiceType ServiceType {
      get { return serviceType_; }
    }

    public const int AccessTokenFieldNumber = 3;
    private bool hasAccessToken;
    /// <summary>
    /// The empty string is the unset value; the builder setter rejects null, so this field never
    /// holds null.
    /// </summary>
    private string accessToken_ = "";
    public bool HasAccessToken {
      get { return hasAccessToken; }
    }
    public string AccessToken {
      get { return accessToken_; }
    }

    public const int RefreshTokenFieldNumber = 4;
    private bool hasRefreshToken;
    private string refreshToken_ = "";
    public bool HasRefreshToken {
      get { return hasRefreshToken; }
    }
    public string RefreshToken {
      get { return refreshToken_; }
    }

    public const int OutputDirectoryFieldNumber = 5;
    private bool hasOutputDirectory;
    private string outputDirectory_ = "";
    public bool HasOutputDirectory {
      get { return hasOutputDirectory; }
    }
    public string OutputDirectory {
      get { return outputDirectory_; }
    }

    public const int ShouldOpenPageFieldNumber = 6;
    private bool hasShouldOpenPage;
    private bool shouldOpenPage_ = false;
    public bool HasShouldOpenPage {
      get { return hasShouldOpenPage; }
    }
    public bool ShouldOpenPage {
      get { return shouldOpenPage_; }
    }

    public const int ShouldStopPreexecuteFieldNumber = 7;
    private bool hasShouldStopPreexecute;
    private bool shouldStopPreexecute_ = false;
    public bool HasShouldStopPreexecute {
      get { return hasShouldStopPreexecute; }
    }
    public bool ShouldStopPreexecute {
      get { return shouldStopPreexecute_; }
    }

    /// <summary>
    /// service_type and output_directory must both be present. job_common is optional, but when
    /// present it must be initialized itself. The two tokens and the two bool fields never change
    /// the result.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasServiceType) return false;
        if (!hasOutputDirectory) return false;
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes go out, and through ComputeMessageSize the
      // size of the nested JobCommon as well, whose length prefix is written below.
      CalcSerializedSize();
      // Names travel with numbers for output streams that write by name. The indexes follow the
      // sorted name array, so service_type uses index 4 and job_common index 1.
      string[] field_names = _saveFileToCloudJobParamFieldNames;
      // Fields go out in ascending field number order, whatever the name array's order; unset
      // fields are skipped entirely.
      if (hasJobCommon) {
        output.WriteMessage(1, field_names[1], JobCommon);
      }
      if (hasServiceType) {
        // The enum is passed both as its integer, which is the varint on the wire, and as the
        // typed value for name-based writers.
        output.WriteEnum(2, field_names[4], (int) ServiceType, ServiceType);
      }
      if (hasAccessToken) {
        output.WriteString(3, field_names[0], AccessToken);
      }
      if (hasRefreshToken) {
        output.WriteString(4, field_names[3], RefreshToken);
      }
      if (hasOutputDirectory) {
        output.WriteString(5, field_names[2], OutputDirectory);
      }
      if (hasShouldOpenPage) {
        output.WriteBool(6, field_names[5], ShouldOpenPage);
      }
      if (hasShouldStopPreexecute) {
        output.WriteBool(7, field_names[6], ShouldStopPreexecute);
      }
      // Unknown fields kept from parsing are appended after the known ones, so they survive a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. The value is never reset; the builder copies a shared message
    /// before changing it, so a message already handed out does not change afterwards.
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
    /// Each present field adds its tag plus its payload. A set bool adds 1 tag byte and 1 value
    /// byte, so 2. AccessToken "abc" adds 1 tag byte, 1 length byte and 3 bytes, so 5. With only
    /// those two set and no unknown fields, the total is 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasServiceType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) ServiceType);
      }
      if (hasAccessToken) {
        size += pb::CodedOutputStream.ComputeStringSize(3, AccessToken);
      }
      if (hasRefreshToken) {
        size += pb::CodedOutputStream.ComputeStringSize(4, RefreshToken);
      }
      if (hasOutputDirectory) {
        size += pb::CodedOutputStream.ComputeStringSize(5, OutputDirectory);
      }
      if (hasShouldOpenPage) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, ShouldOpenPage);
      }
      if (hasShouldStopPreexecute) {
        size += pb::CodedOutputStream.ComputeBoolSize(7, ShouldStopPreexecute);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts from a fresh builder, merges the whole input into it, and
    /// finishes with BuildParsed.
    /// </summary>
    public static SaveFileToCloudJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SaveFileToCloudJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SaveFileToCloudJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SaveFileToCloudJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SaveFileToCloudJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SaveFileToCloudJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited form first reads a varint length prefix, so several messages can be read one
    /// after another from a single stream.
    /// </summary>
    public static SaveFileToCloudJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SaveFileToCloudJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SaveFileToCloudJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SaveFileToCloudJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance without copying; whether a message may still change is tracked
    /// only by the builder's resultIsReadOnly flag.
    /// </summary>
    private SaveFileToCloudJobParam MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// CreateBuilder() starts from the empty default. CreateBuilder(prototype) and ToBuilder share
    /// the given message until the first change makes a copy.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SaveFileToCloudJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SaveFileToCloudJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts at the shared default, marked read-only, so nothing is allocated until a setter or
      /// merge calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SaveFileToCloudJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared: with the default instance, a prototype, or a message already
      /// returned by BuildPartial. Every mutator goes through PrepareBuilder before writing.
      /// </summary>
      private bool resultIsReadOnly;
      private SaveFileToCloudJobParam result;

      /// <summary>
      /// Copy-on-write: when result is shared, allocates a new message and copies the old one in
      /// through MergeFrom. The flag is cleared before that merge because MergeFrom calls
      /// PrepareBuilder itself; in the other order the two would recurse without end.
      /// </summary>
      private SaveFileToCloudJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          SaveFileToCloudJobParam original = result;
          result = new SaveFileToCloudJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override SaveFileToCloudJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Switches back to the shared default without touching the message held before, which a
      /// caller may already own.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private, mutable one is copied so the two
      /// builders never write into the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SaveFileToCloudJobParam.Descriptor; }
      }

      public override SaveFileToCloudJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SaveFileToCloudJobParam.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it shared, so a later setter on this builder copies instead of
      /// changing the returned message. Two calls with no change in between return the same
      /// instance.
      /// </summary>
      public override SaveFileToCloudJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type fall through to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SaveFileToCloudJobParam) {
          return MergeFrom((SaveFileToCloudJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(SaveFileToCloudJobParam other) {
        // The reference check against the default instance avoids a needless copy-on-write when
        // there is nothing to merge.
        if (other == global::Elravo.Common.Descriptor.Workflow.SaveFileToCloudJobParam.DefaultInstance) return this;
        PrepareBuilder();
        // Fields present in other overwrite scalar values here, fields absent in other are left
        // alone, and the JobCommon sub-message is merged field by field rather than replaced.
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasServiceType) {
          ServiceType = other.ServiceType;
        }
        if (other.HasAccessToken) {
          AccessToken = other.AccessToken;
        }
        if (other.HasRefreshToken) {
          RefreshToken = other.RefreshToken;
        }
        if (other.HasOutputDirectory) {
          OutputDirectory = other.OutputDirectory;
        }
        if (other.HasShouldOpenPage) {
          ShouldOpenPage = other.ShouldOpenPage;
        }
        if (other.HasShouldStopPreexecute) {
          ShouldStopPreexecute = other.ShouldStopPreexecute;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears. A tag of 0 that comes with a
      /// field name is translated through the sorted name array: "output_directory" is found at
      /// index 2, giving tag 42 and case 42 below.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_saveFileToCloudJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _saveFileToCloudJobParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name missing from the array is kept as an unknown field and reading continues,
              // rather than the parse failing.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is never valid and stops the parse with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an outer one;
              // the unknown fields gathered so far are stored before returning.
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
            // When job_common is already set, the new bytes are merged into the existing value, so
            // field 1 appearing twice in one stream combines both parts instead of keeping only
            // the last.
            case 10: {
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              object unknown;
              // ReadEnum succeeds only for values CloudServiceType defines. An unrecognised
              // integer is kept as an unknown varint under field 2, so it is written back out,
              // while HasServiceType keeps its earlier state.
              if(input.ReadEnum(ref result.serviceType_, out unknown)) {
                result.hasServiceType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            case 26: {
              // The read result sets the presence flag directly; a repeated occurrence of the same
              // field overwrites the earlier string.
              result.hasAccessToken = input.ReadString(ref result.accessToken_);
              break;
            }
            case 34: {
              result.hasRefreshToken = input.ReadString(ref result.refreshToken_);
              break;
            }
            case 42: {
              result.hasOutputDirectory = input.ReadString(ref result.outputDirectory_);
              break;
            }
            case 48: {
              result.hasShouldOpenPage = input.ReadBool(ref result.shouldOpenPage_);
              break;
            }
            case 56: {
              result.hasShouldStopPreexecute = input.ReadBool(ref result.shouldStopPreexecute_);
              break;
            }
          }
        }

        // Unknown fields collect in one builder, seeded with the existing ones, and are stored
        // once at the end.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasJobCommon {
        get { return result.hasJobCommon; }
      }
      public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
        get { return result.JobCommon; }
        // Assignment goes through SetJobCommon, so assigning null throws just as the method does.
        set { SetJobCommon(value); }
      }
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJobCommon = true;
        result.jobCommon_ = value;
        return this;
      }
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasJobCommon = true;
        result.jobCommon_ = builderForValue.Build();
        return this;
      }
      public Builder MergeJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only into a real existing value. When the field is unset or holds the default
        // instance, value is stored as it is, so a first MergeJobCommon acts like SetJobCommon.
        if (result.hasJobCommon &&
            result.jobCommon_ != global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance) {
            result.jobCommon_ = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder(result.jobCommon_).MergeFrom(value).BuildPartial();
        } else {
          result.jobCommon_ = value;
        }
        result.hasJobCommon = true;
        return this;
      }
      public Builder ClearJobCommon() {
        PrepareBuilder();
        result.hasJobCommon = false;
        // Set to null rather than to the default instance; the getter's ?? fallback supplies the
        // default when read.
        result.jobCommon_ = null;
        return this;
      }

      public bool HasServiceType {
        get { return result.hasServiceType; }
      }
      public global::Elravo.Common.Descriptor.Element.CloudServiceType ServiceType {
        get { return result.ServiceType; }
        set { SetServiceType(value); }
      }
      public Builder SetServiceType(global::Elravo.Common.Descriptor.Element.CloudServiceType value) {
        PrepareBuilder();
        result.hasServiceType = true;
        result.serviceType_ = value;
        return this;
      }
      public Builder ClearServiceType() {
        PrepareBuilder();
        result.hasServiceType = false;
        // Restores the same value as the field initializer, so ServiceType reads the same on a
        // fresh builder and on a cleared one.
        result.serviceType_ = global::Elravo.Common.Descriptor.Element.CloudServiceType.DROPBOX;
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
        // Null is rejected here; ClearAccessToken is the way to unset, resetting to empty and
        // dropping presence.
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

      public bool HasOutputDirectory {
        get { return result.hasOutputDirectory; }
      }
      public string OutputDirectory {
        get { return result.OutputDirectory; }
        set { SetOutputDirectory(value); }
      }
      /// <summary>
      /// Even an empty string marks output_directory present, which is all IsInitialized asks of
      /// this required field.
      /// </summary>
      public Builder SetOutputDirectory(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOutputDirectory = true;
        result.outputDirectory_ = value;
        return this;
      }
      public Builder ClearOutputDirectory() {
        PrepareBuilder();
        result.hasOutputDirectory = false;
        result.outputDirectory_ = "";
        return this;
      }

      public bool HasShouldOpenPage {
        get { return result.hasShouldOpenPage; }
      }
      public bool ShouldOpenPage {
        get { return result.ShouldOpenPage; }
        set { SetShouldOpenPage(value); }
      }
      /// <summary>
      /// Setting false still marks the field present, so it is written as 2 bytes (tag plus 0)
      /// instead of being left out.
      /// </summary>
      public Builder SetShouldOpenPage(bool value) {
        PrepareBuilder();
        result.hasShouldOpenPage = true;
        result.shouldOpenPage_ = value;
        return this;
      }
      public Builder ClearShouldOpenPage() {
        PrepareBuilder();
        result.hasShouldOpenPage = false;
        result.shouldOpenPage_ = false;
        return this;
      }

      public bool HasShouldStopPreexecute {
        get { return result.hasShouldStopPreexecute; }
      }
      public bool ShouldStopPreexecute {
        get { return result.ShouldStopPreexecute; }
        set { SetShouldStopPreexecute(value); }
      }
      public Builder SetShouldStopPreexecute(bool value) {
        PrepareBuilder();
        result.hasShouldStopPreexecute = true;
        result.shouldStopPreexecute_ = value;
        return this;
      }
      public Builder ClearShouldStopPreexecute() {
        PrepareBuilder();
        result.hasShouldStopPreexecute = false;
        result.shouldStopPreexecute_ = false;
        return this;
      }

    }
    /// <summary>
    /// Reads the Proto class's Descriptor only to force that class's static initialization before
    /// this type is used; the comparison result is discarded.
    /// </summary>
    static SaveFileToCloudJobParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToCloudJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
