// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.SaveFileToLocalDirectoryJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SaveFileToLocalDirectoryJobParam : pb::GeneratedMessage<SaveFileToLocalDirectoryJobParam, SaveFileToLocalDirectoryJobParam.Builder> {
    /// <summary>
    /// The constructor is private, so instances come only from the default instance or from a
    /// Builder.
    /// </summary>
    private SaveFileToLocalDirectoryJobParam() { }
    /// <summary>
    /// This shared empty message has no field present. Builders start from it, and MergeFrom skips
    /// it by reference comparison.
    /// </summary>
    private static readonly SaveFileToLocalDirectoryJobParam defaultInstance = new SaveFileToLocalDirectoryJobParam().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal sort order so that MergeFrom can BinarySearch them. Index 2 is
    /// job_common, which is field 1.
    /// </summary>
    private static readonly string[] _saveFileToLocalDirectoryJobParamFieldNames = new string[] { "auto_create_directory", "file_name_rule", "job_common", "output_directory" };
    /// <summary>
    /// Each entry is the binary tag for the name at the same index: (field &lt;&lt; 3) | wire type.
    /// auto_create_directory is a varint, so 2&lt;&lt;3|0 = 16. file_name_rule is 3&lt;&lt;3|2 =
    /// 26, job_common is 1&lt;&lt;3|2 = 10, and output_directory is 4&lt;&lt;3|2 = 34.
    /// </summary>
    private static readonly uint[] _saveFileToLocalDirectoryJobParamFieldTags = new uint[] { 16, 26, 10, 34 };
    public static SaveFileToLocalDirectoryJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override SaveFileToLocalDirectoryJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SaveFileToLocalDirectoryJobParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToLocalDirectoryJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToLocalDirectoryJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SaveFileToLocalDirectoryJobParam, SaveFileToLocalDirectoryJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToLocalDirectoryJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToLocalDirectoryJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    /// <summary>
    /// When unset this returns JobCommon.DefaultInstance, never null. HasJobCommon tells unset from
    /// empty.
    /// </summary>
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int AutoCreateDirectoryFieldNumber = 2;
    private bool hasAutoCreateDirectory;
    /// <summary>
    /// An explicit false and an unset field both read as false. Only hasAutoCreateDirectory tells
    /// them apart, and that flag is what IsInitialized checks.
    /// </summary>
    private bool autoCreateDirectory_ = false;
    public bool HasAutoCreateDirectory {
      get { return hasAutoCreateDirectory; }
    }
    public bool AutoCreateDirectory {
      get { return autoCreateDirectory_; }
    }

    public const int FileNameRuleFieldNumber = 3;
    private bool hasFileNameRule;
    private global::Elravo.Common.Descriptor.Element.FileNameRule fileNameRule_;
    public bool HasFileNameRule {
      get { return hasFileNameRule; }
    }
    public global::Elravo.Common.Descriptor.Element.FileNameRule FileNameRule {
      // When unset this reads as FileNameRule.DefaultInstance, never null.
      get { return fileNameRule_ ?? global::Elravo.Common.Descriptor.Element.FileNameRule.DefaultInstance; }
    }

    public const int OutputDirectoryFieldNumber = 4;
    private bool hasOutputDirectory;
    /// <summary>
    /// An unset field reads as the empty string, so the value alone cannot show whether a directory
    /// was given.
    /// </summary>
    private string outputDirectory_ = "";
    public bool HasOutputDirectory {
      get { return hasOutputDirectory; }
    }
    public string OutputDirectory {
      get { return outputDirectory_; }
    }

    /// <summary>
    /// Three fields are required: auto_create_directory, file_name_rule and output_directory. For
    /// example, a message with only job_common and output_directory set is not initialized because
    /// auto_create_directory is missing, even though that field's value would be false either way.
    /// Nested messages that are present must also be initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasAutoCreateDirectory) return false;
        if (!hasFileNameRule) return false;
        if (!hasOutputDirectory) return false;
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        if (HasFileNameRule) {
          if (!FileNameRule.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, with names fetched by sorted index. Field 1 uses
    /// field_names[2], field 2 uses [0], field 3 uses [1] and field 4 uses [3].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // This fills the size cache, including each present child's size, before any length prefix
      // is written.
      CalcSerializedSize();
      string[] field_names = _saveFileToLocalDirectoryJobParamFieldNames;
      if (hasJobCommon) {
        output.WriteMessage(1, field_names[2], JobCommon);
      }
      if (hasAutoCreateDirectory) {
        output.WriteBool(2, field_names[0], AutoCreateDirectory);
      }
      if (hasFileNameRule) {
        output.WriteMessage(3, field_names[1], FileNameRule);
      }
      if (hasOutputDirectory) {
        output.WriteString(4, field_names[3], OutputDirectory);
      }
      // Unknown fields come last, so data this type does not recognize survives a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed.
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
    /// Each present field adds its tag, any length prefix, and its payload. The bool costs 2 bytes:
    /// one tag byte and one value byte. A string such as "out" costs 1 + 1 + 3 = 5: tag, length and
    /// UTF-8 bytes. The total is cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasAutoCreateDirectory) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, AutoCreateDirectory);
      }
      if (hasFileNameRule) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, FileNameRule);
      }
      if (hasOutputDirectory) {
        size += pb::CodedOutputStream.ComputeStringSize(4, OutputDirectory);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a builder, merges the input into it, then calls BuildParsed.
    /// </summary>
    public static SaveFileToLocalDirectoryJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SaveFileToLocalDirectoryJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SaveFileToLocalDirectoryJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SaveFileToLocalDirectoryJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SaveFileToLocalDirectoryJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SaveFileToLocalDirectoryJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can share one stream.
    /// </summary>
    public static SaveFileToLocalDirectoryJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SaveFileToLocalDirectoryJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SaveFileToLocalDirectoryJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SaveFileToLocalDirectoryJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// This returns the same instance. BuildPartial calls it when the builder marks its result
    /// read-only.
    /// </summary>
    private SaveFileToLocalDirectoryJobParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder shares this instance with the new builder, which copies it only on its first
    /// change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SaveFileToLocalDirectoryJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SaveFileToLocalDirectoryJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starting on the read-only default means the first setter copies rather than altering the
      /// shared instance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SaveFileToLocalDirectoryJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This flag is true whenever result may be visible outside the builder. Every mutator calls
      /// PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private SaveFileToLocalDirectoryJobParam result;

      /// <summary>
      /// This is copy-on-write: a fresh message takes all present fields and unknown fields of the
      /// old one. The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder
      /// again, and without that the copy would repeat without end.
      /// </summary>
      private SaveFileToLocalDirectoryJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          SaveFileToLocalDirectoryJobParam original = result;
          result = new SaveFileToLocalDirectoryJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class gets a writable message through this property.
      /// </summary>
      protected override SaveFileToLocalDirectoryJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Clear returns to the shared default without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A writable result is copied through a merge so the clone and this builder do not write to
      /// one message. A read-only result can be shared.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SaveFileToLocalDirectoryJobParam.Descriptor; }
      }

      public override SaveFileToLocalDirectoryJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SaveFileToLocalDirectoryJobParam.DefaultInstance; }
      }

      /// <summary>
      /// Required fields are not checked. Once a message is returned it is flagged read-only, so
      /// later changes on this builder copy it first.
      /// </summary>
      public override SaveFileToLocalDirectoryJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type go to the base class MergeFrom.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SaveFileToLocalDirectoryJobParam) {
          return MergeFrom((SaveFileToLocalDirectoryJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Message fields merge recursively. Scalars and the string overwrite, so the other message's
      /// value wins when it is present. For example, an explicit false in other replaces a true
      /// held here.
      /// </summary>
      public override Builder MergeFrom(SaveFileToLocalDirectoryJobParam other) {
        if (other == global::Elravo.Common.Descriptor.Workflow.SaveFileToLocalDirectoryJobParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasAutoCreateDirectory) {
          AutoCreateDirectory = other.AutoCreateDirectory;
        }
        if (other.HasFileNameRule) {
          MergeFileNameRule(other.FileNameRule);
        }
        if (other.HasOutputDirectory) {
          OutputDirectory = other.OutputDirectory;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Tags are read until the input ends or an end-group tag closes a nested group.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-keyed input. The name maps to its binary tag,
          // so "output_directory" at index 3 becomes tag 34. Unmatched names go to the unknown
          // fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_saveFileToLocalDirectoryJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _saveFileToLocalDirectoryJobParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is invalid.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Unknown fields are saved before the early return, because the save at the end is
              // skipped.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created lazily and seeded with the fields already
              // held.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Seeding with the existing value makes a repeated field 1 merge rather than
              // replace.
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              // ReadBool writes through the ref into the field and returns whether it read a
              // value. That result becomes the presence flag directly, bypassing PrepareBuilder,
              // which already ran at the top.
              result.hasAutoCreateDirectory = input.ReadBool(ref result.autoCreateDirectory_);
              break;
            }
            case 26: {
              // Any existing rule seeds the sub-builder, so repeated occurrences of field 3 merge.
              global::Elravo.Common.Descriptor.Element.FileNameRule.Builder subBuilder = global::Elravo.Common.Descriptor.Element.FileNameRule.CreateBuilder();
              if (result.hasFileNameRule) {
                subBuilder.MergeFrom(FileNameRule);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FileNameRule = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              // Strings do not merge: a later occurrence of field 4 replaces an earlier one.
              result.hasOutputDirectory = input.ReadString(ref result.outputDirectory_);
              break;
            }
          }
        }

        // UnknownFields is replaced only when something was collected.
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
        set { SetJobCommon(value); }
      }
      /// <summary>
      /// A null value throws. An existing value is replaced whole.
      /// </summary>
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJobCommon = true;
        result.jobCommon_ = value;
        return this;
      }
      /// <summary>
      /// This stores what builderForValue.Build() returns at the time of the call.
      /// </summary>
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasJobCommon = true;
        result.jobCommon_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// An absent or default existing value is replaced by the argument. Otherwise the two are
      /// merged, with the argument's present fields applied over the existing ones, using
      /// BuildPartial.
      /// </summary>
      public Builder MergeJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasJobCommon &&
            result.jobCommon_ != global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance) {
            result.jobCommon_ = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder(result.jobCommon_).MergeFrom(value).BuildPartial();
        } else {
          result.jobCommon_ = value;
        }
        result.hasJobCommon = true;
        return this;
      }
      /// <summary>
      /// Nulling the field makes the getter return the default again.
      /// </summary>
      public Builder ClearJobCommon() {
        PrepareBuilder();
        result.hasJobCommon = false;
        result.jobCommon_ = null;
        return this;
      }

      public bool HasAutoCreateDirectory {
        get { return result.hasAutoCreateDirectory; }
      }
      public bool AutoCreateDirectory {
        get { return result.AutoCreateDirectory; }
        set { SetAutoCreateDirectory(value); }
      }
      /// <summary>
      /// The flag is set even for false, and an explicit false is what satisfies the required
      /// check.
      /// </summary>
      public Builder SetAutoCreateDirectory(bool value) {
        PrepareBuilder();
        result.hasAutoCreateDirectory = true;
        result.autoCreateDirectory_ = value;
        return this;
      }
      /// <summary>
      /// Clearing makes IsInitialized false again, because this field is required.
      /// </summary>
      public Builder ClearAutoCreateDirectory() {
        PrepareBuilder();
        result.hasAutoCreateDirectory = false;
        result.autoCreateDirectory_ = false;
        return this;
      }

      public bool HasFileNameRule {
        get { return result.hasFileNameRule; }
      }
      public global::Elravo.Common.Descriptor.Element.FileNameRule FileNameRule {
        get { return result.FileNameRule; }
        set { SetFileNameRule(value); }
      }
      /// <summary>
      /// A null value throws. An existing rule is replaced outright.
      /// </summary>
      public Builder SetFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFileNameRule = true;
        result.fileNameRule_ = value;
        return this;
      }
      /// <summary>
      /// This stores the result of builderForValue.Build() taken at the time of the call.
      /// </summary>
      public Builder SetFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFileNameRule = true;
        result.fileNameRule_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Existing non-default rules are merged with the argument. Anything else is replaced by it.
      /// </summary>
      public Builder MergeFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFileNameRule &&
            result.fileNameRule_ != global::Elravo.Common.Descriptor.Element.FileNameRule.DefaultInstance) {
            result.fileNameRule_ = global::Elravo.Common.Descriptor.Element.FileNameRule.CreateBuilder(result.fileNameRule_).MergeFrom(value).BuildPartial();
        } else {
          result.fileNameRule_ = value;
        }
        result.hasFileNameRule = true;
        return this;
      }
      /// <summary>
      /// Clearing file_name_rule also makes IsInitialized false, since the field is required.
      /// </summary>
      public Builder ClearFileNameRule() {
        PrepareBuilder();
        result.hasFileNameRule = false;
        result.fileNameRule_ = null;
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
      /// Null throws, so the field is never null. The empty string is accepted and counts as
      /// present.
      /// </summary>
      public Builder SetOutputDirectory(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOutputDirectory = true;
        result.outputDirectory_ = value;
        return this;
      }
      /// <summary>
      /// The field resets to "" so the getter still returns a non-null string, and the cleared flag
      /// makes WriteTo skip it.
      /// </summary>
      public Builder ClearOutputDirectory() {
        PrepareBuilder();
        result.hasOutputDirectory = false;
        result.outputDirectory_ = "";
        return this;
      }

    }
    /// <summary>
    /// Reading Proto.Descriptor runs that class's static initialization, which supplies this type's
    /// descriptor and accessor table. The comparison's result is discarded.
    /// </summary>
    static SaveFileToLocalDirectoryJobParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToLocalDirectoryJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
