// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.SaveFileToFTPJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SaveFileToFTPJobParam : pb::GeneratedMessage<SaveFileToFTPJobParam, SaveFileToFTPJobParam.Builder> {
    /// <summary>
    /// The constructor is private, so instances come only from the static default instance or from
    /// a Builder.
    /// </summary>
    private SaveFileToFTPJobParam() { }
    /// <summary>
    /// This shared empty message has neither field present. Builders start from it, and MergeFrom
    /// compares against it by reference to skip work.
    /// </summary>
    private static readonly SaveFileToFTPJobParam defaultInstance = new SaveFileToFTPJobParam().MakeReadOnly();
    /// <summary>
    /// The names are kept in ordinal sort order so that MergeFrom can BinarySearch them. An index
    /// into this array is therefore not a field number: "ftp_server_setting" sits at 0 although it
    /// is field 2.
    /// </summary>
    private static readonly string[] _saveFileToFTPJobParamFieldNames = new string[] { "ftp_server_setting", "job_common" };
    /// <summary>
    /// This array runs parallel to the name array and holds the binary tag for each name. A tag is
    /// (field number &lt;&lt; 3) | wire type, and wire type 2 means length-delimited. So
    /// ftp_server_setting is 2&lt;&lt;3|2 = 18 and job_common is 1&lt;&lt;3|2 = 10.
    /// </summary>
    private static readonly uint[] _saveFileToFTPJobParamFieldTags = new uint[] { 18, 10 };
    public static SaveFileToFTPJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override SaveFileToFTPJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SaveFileToFTPJobParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToFTPJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToFTPJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SaveFileToFTPJobParam, SaveFileToFTPJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToFTPJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToFTPJobParam__FieldAccessorTable; }
    }

    /// <summary>
    /// Presence is kept in hasJobCommon, separate from the value.
    /// </summary>
    public const int JobCommonFieldNumber = 1;
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    /// <summary>
    /// When the field is unset this returns JobCommon.DefaultInstance rather than null. Callers
    /// must use HasJobCommon to tell an unset field from an empty one.
    /// </summary>
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int FtpServerSettingFieldNumber = 2;
    private bool hasFtpServerSetting;
    private global::Elravo.Common.Descriptor.Element.FtpServerSetting ftpServerSetting_;
    public bool HasFtpServerSetting {
      get { return hasFtpServerSetting; }
    }
    /// <summary>
    /// This follows the same pattern as JobCommon: an unset field reads as
    /// FtpServerSetting.DefaultInstance and never as null.
    /// </summary>
    public global::Elravo.Common.Descriptor.Element.FtpServerSetting FtpServerSetting {
      get { return ftpServerSetting_ ?? global::Elravo.Common.Descriptor.Element.FtpServerSetting.DefaultInstance; }
    }

    /// <summary>
    /// ftp_server_setting is required, so the message is incomplete without it whatever job_common
    /// holds. Each nested message that is present must also be initialized itself. An absent
    /// job_common passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasFtpServerSetting) return false;
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        if (HasFtpServerSetting) {
          if (!FtpServerSetting.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order. Names are fetched by their sorted index, which is
    /// why field 1 uses field_names[1] and field 2 uses field_names[0].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // This fills the size cache before any bytes go out. ComputeMessageSize asks each present
      // child for its own size, so the length prefixes written below are already computed.
      CalcSerializedSize();
      string[] field_names = _saveFileToFTPJobParamFieldNames;
      if (hasJobCommon) {
        output.WriteMessage(1, field_names[1], JobCommon);
      }
      if (hasFtpServerSetting) {
        output.WriteMessage(2, field_names[0], FtpServerSetting);
      }
      // Unknown fields collected while parsing are written after the known ones, so a round trip
      // keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed". A real size is never negative, so any other value is returned
    /// as it stands.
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
    /// The size is the sum, over each present field, of its tag, length prefix and payload, plus
    /// the unknown fields. It is stored for later calls. With both fields absent and no unknown
    /// fields the result is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasFtpServerSetting) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, FtpServerSetting);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows one path: a fresh builder, a merge of the input into it,
    /// then BuildParsed.
    /// </summary>
    public static SaveFileToFTPJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SaveFileToFTPJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SaveFileToFTPJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SaveFileToFTPJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SaveFileToFTPJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SaveFileToFTPJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix before the message bytes, so several messages
    /// can follow each other in one stream.
    /// </summary>
    public static SaveFileToFTPJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SaveFileToFTPJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SaveFileToFTPJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SaveFileToFTPJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// This returns the same instance. BuildPartial calls it at the moment the builder flags its
    /// result as read-only.
    /// </summary>
    private SaveFileToFTPJobParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder shares this instance with the new builder. The builder makes its own copy only
    /// when something is first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SaveFileToFTPJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SaveFileToFTPJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts on the shared DefaultInstance flagged read-only, so the first change
      /// allocates a private copy instead of touching the default.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// The prototype is shared the same way, and PrepareBuilder copies it before any write so the
      /// original message is left as it was.
      /// </summary>
      internal Builder(SaveFileToFTPJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This flag is true whenever result may be seen outside the builder: the default, a
      /// prototype, or a message already returned by BuildPartial. Every mutator calls
      /// PrepareBuilder before writing.
      /// </summary>
      private bool resultIsReadOnly;
      private SaveFileToFTPJobParam result;

      /// <summary>
      /// This is copy-on-write. It swaps in a fresh message, then merges the old one's present
      /// fields and unknown fields into it. The flag is cleared before MergeFrom because MergeFrom
      /// calls PrepareBuilder again; with the flag still true that call would copy again without
      /// end.
      /// </summary>
      private SaveFileToFTPJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          SaveFileToFTPJobParam original = result;
          result = new SaveFileToFTPJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class reaches the message through here, so it always gets a writable copy.
      /// </summary>
      protected override SaveFileToFTPJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Clear goes back to the shared default without allocating. The next change copies again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied through a
      /// merge, so the two builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SaveFileToFTPJobParam.Descriptor; }
      }

      public override SaveFileToFTPJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SaveFileToFTPJobParam.DefaultInstance; }
      }

      /// <summary>
      /// Required fields are not checked here. Setting the flag means later changes on this builder
      /// copy first instead of altering the message just returned.
      /// </summary>
      public override SaveFileToFTPJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are passed to the base class MergeFrom.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SaveFileToFTPJobParam) {
          return MergeFrom((SaveFileToFTPJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging the default instance changes nothing, so the method returns at once. Present
      /// message fields are merged recursively rather than replaced, and unknown fields are
      /// combined.
      /// </summary>
      public override Builder MergeFrom(SaveFileToFTPJobParam other) {
        if (other == global::Elravo.Common.Descriptor.Workflow.SaveFileToFTPJobParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasFtpServerSetting) {
          MergeFtpServerSetting(other.FtpServerSetting);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Tags are read until the input ends or an end-group tag appears. An end-group tag closes
      /// this message when it is nested as a group.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that carries a name comes from input that identifies fields by name. The
          // name is mapped to its binary tag so the same switch handles both kinds of input. For
          // example, "job_common" gives BinarySearch index 1, which maps to tag 10. Names not in
          // the array are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_saveFileToFTPJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _saveFileToFTPJobParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is not a valid field.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // On an end-group tag, any collected unknown fields are saved before the early
              // return, since the save at the bottom is skipped.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created only when needed, seeded with the fields
              // already held, so earlier unknown fields are not lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // The sub-builder is seeded with any existing value, so a field 1 that appears more
              // than once in the input is merged, not overwritten. Assigning through the property
              // also sets hasJobCommon.
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // This works the same way for field 2: repeated occurrences merge into the value
              // already held.
              global::Elravo.Common.Descriptor.Element.FtpServerSetting.Builder subBuilder = global::Elravo.Common.Descriptor.Element.FtpServerSetting.CreateBuilder();
              if (result.hasFtpServerSetting) {
                subBuilder.MergeFrom(FtpServerSetting);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FtpServerSetting = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // UnknownFields is replaced only when something was collected during this read.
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
      /// A null value throws. Any existing value is replaced whole, unlike MergeJobCommon.
      /// </summary>
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJobCommon = true;
        result.jobCommon_ = value;
        return this;
      }
      /// <summary>
      /// This stores the message that builderForValue.Build() returns at the time of the call.
      /// </summary>
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasJobCommon = true;
        result.jobCommon_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If no value is present, or the present value is the shared default, the argument is stored
      /// as it is. Otherwise a new JobCommon is built from the existing value with the argument
      /// merged over it, using BuildPartial so its required fields are not checked.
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
      /// Nulling the field makes the getter fall back to the default. Clearing the flag means
      /// WriteTo skips the field.
      /// </summary>
      public Builder ClearJobCommon() {
        PrepareBuilder();
        result.hasJobCommon = false;
        result.jobCommon_ = null;
        return this;
      }

      public bool HasFtpServerSetting {
        get { return result.hasFtpServerSetting; }
      }
      public global::Elravo.Common.Descriptor.Element.FtpServerSetting FtpServerSetting {
        get { return result.FtpServerSetting; }
        set { SetFtpServerSetting(value); }
      }
      /// <summary>
      /// A null value throws. Any existing setting is replaced outright.
      /// </summary>
      public Builder SetFtpServerSetting(global::Elravo.Common.Descriptor.Element.FtpServerSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFtpServerSetting = true;
        result.ftpServerSetting_ = value;
        return this;
      }
      public Builder SetFtpServerSetting(global::Elravo.Common.Descriptor.Element.FtpServerSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFtpServerSetting = true;
        result.ftpServerSetting_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// The rule is the same as MergeJobCommon: an existing non-default value is merged with the
      /// argument, and anything else is replaced by it.
      /// </summary>
      public Builder MergeFtpServerSetting(global::Elravo.Common.Descriptor.Element.FtpServerSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFtpServerSetting &&
            result.ftpServerSetting_ != global::Elravo.Common.Descriptor.Element.FtpServerSetting.DefaultInstance) {
            result.ftpServerSetting_ = global::Elravo.Common.Descriptor.Element.FtpServerSetting.CreateBuilder(result.ftpServerSetting_).MergeFrom(value).BuildPartial();
        } else {
          result.ftpServerSetting_ = value;
        }
        result.hasFtpServerSetting = true;
        return this;
      }
      /// <summary>
      /// After this call IsInitialized is false again, because ftp_server_setting is required.
      /// </summary>
      public Builder ClearFtpServerSetting() {
        PrepareBuilder();
        result.hasFtpServerSetting = false;
        result.ftpServerSetting_ = null;
        return this;
      }

    }
    /// <summary>
    /// Reading Proto.Descriptor runs that class's static initialization, which builds the
    /// descriptor and accessor table this type returns. The comparison's result is discarded.
    /// </summary>
    static SaveFileToFTPJobParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToFTPJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
