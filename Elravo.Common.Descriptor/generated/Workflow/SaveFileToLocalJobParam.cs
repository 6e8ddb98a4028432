// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.SaveFileToLocalJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SaveFileToLocalJobParam : pb::GeneratedMessage<SaveFileToLocalJobParam, SaveFileToLocalJobParam.Builder> {
    /// <summary>
    /// Private, so instances come only from the shared default and from builders, which set the
    /// fields directly.
    /// </summary>
    private SaveFileToLocalJobParam() { }
    /// <summary>
    /// Shared empty message with every has-flag false. Builders start from it, and MergeFrom treats
    /// a reference to it as nothing to merge.
    /// </summary>
    private static readonly SaveFileToLocalJobParam defaultInstance = new SaveFileToLocalJobParam().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order, not field-number order, because MergeFrom looks names up with
    /// Array.BinarySearch. WriteTo therefore indexes names by this order, so job_common is index 2.
    /// </summary>
    private static readonly string[] _saveFileToLocalJobParamFieldNames = new string[] { "auto_create_directory", "file_action_setting", "job_common" };
    /// <summary>
    /// Parallel to the name array: entry i is the wire tag for name i, computed as field number
    /// shifted left three bits plus wire type. So job_common is 1&lt;&lt;3|2 = 10,
    /// auto_create_directory is 2&lt;&lt;3|0 = 16 and file_action_setting is 3&lt;&lt;3|2 = 26.
    /// </summary>
    private static readonly uint[] _saveFileToLocalJobParamFieldTags = new uint[] { 16, 26, 10 };
    public static SaveFileToLocalJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override SaveFileToLocalJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SaveFileToLocalJobParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToLocalJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToLocalJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SaveFileToLocalJobParam, SaveFileToLocalJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToLocalJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToLocalJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    /// <summary>
    /// Never returns null: an unset field yields the shared JobCommon default, so HasJobCommon is
    /// the only way to tell unset from empty.
    /// </summary>
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int AutoCreateDirectoryFieldNumber = 2;
    private bool hasAutoCreateDirectory;
    /// <summary>
    /// false is also the value read back while HasAutoCreateDirectory is false.
    /// </summary>
    private bool autoCreateDirectory_ = false;
    public bool HasAutoCreateDirectory {
      get { return hasAutoCreateDirectory; }
    }
    public bool AutoCreateDirectory {
      get { return autoCreateDirectory_; }
    }

    public const int FileActionSettingFieldNumber = 3;
    private bool hasFileActionSetting;
    private global::Elravo.Common.Descriptor.Application.FileActionSetting fileActionSetting_;
    public bool HasFileActionSetting {
      get { return hasFileActionSetting; }
    }
    /// <summary>
    /// Like JobCommon, this falls back to the shared default instead of returning null.
    /// </summary>
    public global::Elravo.Common.Descriptor.Application.FileActionSetting FileActionSetting {
      get { return fileActionSetting_ ?? global::Elravo.Common.Descriptor.Application.FileActionSetting.DefaultInstance; }
    }

    /// <summary>
    /// auto_create_directory and file_action_setting must both be present. job_common may be
    /// absent, but any nested message that is present must itself be initialised, so the check
    /// recurses.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasAutoCreateDirectory) return false;
        if (!hasFileActionSetting) return false;
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        // Always true by this point because the required check above already returned otherwise;
        // only the nested message's own state can still fail here.
        if (HasFileActionSetting) {
          if (!FileActionSetting.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Writes present fields in field-number order 1, 2, 3, then any unknown fields kept from
    /// parsing; absent fields produce no bytes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned total is not used here.
      CalcSerializedSize();
      string[] field_names = _saveFileToLocalJobParamFieldNames;
      if (hasJobCommon) {
        // Index 2 because the name array is sorted by name, not by field number.
        output.WriteMessage(1, field_names[2], JobCommon);
      }
      if (hasAutoCreateDirectory) {
        output.WriteBool(2, field_names[0], AutoCreateDirectory);
      }
      if (hasFileActionSetting) {
        output.WriteMessage(3, field_names[1], FileActionSetting);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; any real size is zero or more, so the sentinel cannot
    /// collide with one.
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
    /// Sums the encoded size of each present field plus the unknown fields and caches the total.
    /// The cache is never reset in this class, so later calls return the first result.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasAutoCreateDirectory) {
        // A bool costs one tag byte plus one value byte, so this adds 2.
        size += pb::CodedOutputStream.ComputeBoolSize(2, AutoCreateDirectory);
      }
      if (hasFileActionSetting) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, FileActionSetting);
      }
      // With no fields set and no unknown fields the total is 0.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload fills a fresh builder and returns what BuildParsed gives. The
    /// overloads differ only in the input source and whether an extension registry is passed.
    /// </summary>
    public static SaveFileToLocalJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SaveFileToLocalJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SaveFileToLocalJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SaveFileToLocalJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SaveFileToLocalJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SaveFileToLocalJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so several messages can follow one another on one stream.
    /// </summary>
    public static SaveFileToLocalJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SaveFileToLocalJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SaveFileToLocalJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SaveFileToLocalJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged; read-only state is tracked only by the builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private SaveFileToLocalJobParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, so ToBuilder itself does not
    /// copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SaveFileToLocalJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SaveFileToLocalJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default marked read-only, so nothing is allocated until a setter or
      /// merge runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SaveFileToLocalJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared: with DefaultInstance, with a prototype, or with a message
      /// already returned by BuildPartial. Every mutation must pass through PrepareBuilder while it
      /// is true.
      /// </summary>
      private bool resultIsReadOnly;
      private SaveFileToLocalJobParam result;

      /// <summary>
      /// Copy-on-write: swaps in a new private instance and copies the old fields into it through
      /// MergeFrom. The flag is cleared before that call, so the PrepareBuilder inside MergeFrom
      /// returns at once instead of recursing. When the old instance was the default, MergeFrom
      /// returns early and the copy stays empty.
      /// </summary>
      private SaveFileToLocalJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          SaveFileToLocalJobParam original = result;
          result = new SaveFileToLocalJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads result directly without PrepareBuilder, so checking never copies.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so the base class always receives a private, writable
      /// instance.
      /// </summary>
      protected override SaveFileToLocalJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default rather than clearing fields, so a message already handed
      /// out by BuildPartial keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied field by
      /// field, so the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SaveFileToLocalJobParam.Descriptor; }
      }

      public override SaveFileToLocalJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SaveFileToLocalJobParam.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it read-only, so the next setter copies first and the returned
      /// message does not change. Calling again without changes returns the same instance. Required
      /// fields are not checked here.
      /// </summary>
      public override SaveFileToLocalJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base-class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SaveFileToLocalJobParam) {
          return MergeFrom((SaveFileToLocalJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalar fields present in other overwrite this builder's values, message fields are merged
      /// recursively, and unknown fields are combined. Fields absent from other are left as they
      /// are, and passing the default instance itself changes nothing.
      /// </summary>
      public override Builder MergeFrom(SaveFileToLocalJobParam other) {
        if (other == global::Elravo.Common.Descriptor.Workflow.SaveFileToLocalJobParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasAutoCreateDirectory) {
          AutoCreateDirectory = other.AutoCreateDirectory;
        }
        if (other.HasFileActionSetting) {
          MergeFileActionSetting(other.FileActionSetting);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Delegates with the empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag is met. Known fields go into result;
      /// everything else goes into an unknown-field builder that is created only when first needed,
      /// seeded with the current unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a name-keyed reader, and the name is mapped to its
          // tag through the two sorted arrays. For example, "file_action_setting" is found at
          // index 1 and becomes tag 26.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_saveFileToLocalJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _saveFileToLocalJobParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Names that are not in the array are stored as unknown fields, and the loop moves
              // on.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name cannot start a field, so it is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group. Unknown fields
              // collected so far are stored before returning.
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
            // Tag 10 is job_common. The sub-builder starts from the current value, so a field that
            // occurs more than once is merged rather than replaced.
            case 10: {
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial lets a nested message that lacks required fields still be read; the
              // outer IsInitialized check recurses into it later.
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              // ReadBool writes into the field through the ref, and its return value becomes the
              // has-flag.
              result.hasAutoCreateDirectory = input.ReadBool(ref result.autoCreateDirectory_);
              break;
            }
            // Tag 26 is file_action_setting, read with the same merge-on-repeat rule as
            // job_common.
            case 26: {
              global::Elravo.Common.Descriptor.Application.FileActionSetting.Builder subBuilder = global::Elravo.Common.Descriptor.Application.FileActionSetting.CreateBuilder();
              if (result.hasFileActionSetting) {
                subBuilder.MergeFrom(FileActionSetting);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FileActionSetting = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Stores collected unknown fields when the input ends normally; nothing changes if none
        // were met.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasJobCommon {
        get { return result.hasJobCommon; }
      }
      /// <summary>
      /// The getter reads without copying; the setter goes through SetJobCommon and so rejects
      /// null.
      /// </summary>
      public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
        get { return result.JobCommon; }
        set { SetJobCommon(value); }
      }
      /// <summary>
      /// null throws via ThrowHelper; otherwise the value replaces any earlier one without merging.
      /// </summary>
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJobCommon = true;
        result.jobCommon_ = value;
        return this;
      }
      /// <summary>
      /// Builds the given builder at once, so later changes to that builder do not reach this
      /// message.
      /// </summary>
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasJobCommon = true;
        result.jobCommon_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into a copy of the existing value when one is set and is not the shared default;
      /// otherwise stores value as is. For example, merging into an unset field simply stores
      /// value.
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
      /// Stores null so the getter falls back to the default instance.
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
      /// Marks the field present even for false, so an explicit false is written out and satisfies
      /// the required check.
      /// </summary>
      public Builder SetAutoCreateDirectory(bool value) {
        PrepareBuilder();
        result.hasAutoCreateDirectory = true;
        result.autoCreateDirectory_ = value;
        return this;
      }
      /// <summary>
      /// Restores false and clears presence, which makes IsInitialized false again because the
      /// field is required.
      /// </summary>
      public Builder ClearAutoCreateDirectory() {
        PrepareBuilder();
        result.hasAutoCreateDirectory = false;
        result.autoCreateDirectory_ = false;
        return this;
      }

      public bool HasFileActionSetting {
        get { return result.hasFileActionSetting; }
      }
      public global::Elravo.Common.Descriptor.Application.FileActionSetting FileActionSetting {
        get { return result.FileActionSetting; }
        set { SetFileActionSetting(value); }
      }
      /// <summary>
      /// null throws; otherwise the value replaces any earlier one without merging.
      /// </summary>
      public Builder SetFileActionSetting(global::Elravo.Common.Descriptor.Application.FileActionSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFileActionSetting = true;
        result.fileActionSetting_ = value;
        return this;
      }
      /// <summary>
      /// The builder is built immediately, so its later changes do not show up here.
      /// </summary>
      public Builder SetFileActionSetting(global::Elravo.Common.Descriptor.Application.FileActionSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFileActionSetting = true;
        result.fileActionSetting_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same rule as MergeJobCommon: merge into a copy of a set, non-default value, otherwise
      /// store value directly.
      /// </summary>
      public Builder MergeFileActionSetting(global::Elravo.Common.Descriptor.Application.FileActionSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFileActionSetting &&
            result.fileActionSetting_ != global::Elravo.Common.Descriptor.Application.FileActionSetting.DefaultInstance) {
            result.fileActionSetting_ = global::Elravo.Common.Descriptor.Application.FileActionSetting.CreateBuilder(result.fileActionSetting_).MergeFrom(value).BuildPartial();
        } else {
          result.fileActionSetting_ = value;
        }
        result.hasFileActionSetting = true;
        return this;
      }
      /// <summary>
      /// Clears a required field, so IsInitialized fails until it is set again.
      /// </summary>
      public Builder ClearFileActionSetting() {
        PrepareBuilder();
        result.hasFileActionSetting = false;
        result.fileActionSetting_ = null;
        return this;
      }

    }
    /// <summary>
    /// Reading Descriptor forces the Proto class to run its static initialisation before this type
    /// is used; the comparison result is discarded.
    /// </summary>
    static SaveFileToLocalJobParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToLocalJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
