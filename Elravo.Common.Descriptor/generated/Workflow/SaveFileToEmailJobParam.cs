// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.SaveFileToEmailJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SaveFileToEmailJobParam : pb::GeneratedMessage<SaveFileToEmailJobParam, SaveFileToEmailJobParam.Builder> {
    /// <summary>
    /// Private, so instances come only from the static default or a Builder, with both presence
    /// flags false and both sub-messages null.
    /// </summary>
    private SaveFileToEmailJobParam() { }
    /// <summary>
    /// Shared empty message; new builders start on it, and MergeFrom skips any merge whose source
    /// is this exact instance.
    /// </summary>
    private static readonly SaveFileToEmailJobParam defaultInstance = new SaveFileToEmailJobParam().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal order for the binary search in the stream reader, and each name's index
    /// must match its tag in the array below.
    /// </summary>
    private static readonly string[] _saveFileToEmailJobParamFieldNames = new string[] { "email_message_param", "job_common", "should_open_email_preview" };
    /// <summary>
    /// Tags follow field number times eight plus wire type: email_message_param is field 3 and
    /// length-delimited, giving 26, and should_open_email_preview is field 2 and a varint, giving
    /// 16.
    /// </summary>
    private static readonly uint[] _saveFileToEmailJobParamFieldTags = new uint[] { 26, 10, 16 };
    public static SaveFileToEmailJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override SaveFileToEmailJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SaveFileToEmailJobParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToEmailJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToEmailJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SaveFileToEmailJobParam, SaveFileToEmailJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToEmailJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToEmailJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      // Never null: an absent sub-message reads as JobCommon's default instance, so HasJobCommon
      // is the only way to tell absence.
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int ShouldOpenEmailPreviewFieldNumber = 2;
    private bool hasShouldOpenEmailPreview;
    /// <summary>
    /// false is both the initializer and the value restored by clearing, so only
    /// HasShouldOpenEmailPreview shows whether false was set on purpose.
    /// </summary>
    private bool shouldOpenEmailPreview_ = false;
    public bool HasShouldOpenEmailPreview {
      get { return hasShouldOpenEmailPreview; }
    }
    public bool ShouldOpenEmailPreview {
      get { return shouldOpenEmailPreview_; }
    }

    public const int EmailMessageParamFieldNumber = 3;
    private bool hasEmailMessageParam;
    private global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam emailMessageParam_;
    public bool HasEmailMessageParam {
      get { return hasEmailMessageParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam EmailMessageParam {
      // Falls back to EmailMessageParam's default instance while the backing field is null, i.e.
      // never set or cleared.
      get { return emailMessageParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.DefaultInstance; }
    }

    /// <summary>
    /// should_open_email_preview and email_message_param are required. Each sub-message, when
    /// present, must also be initialized itself. Once the required check on email_message_param has
    /// passed, its presence check below always holds.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasShouldOpenEmailPreview) return false;
        if (!hasEmailMessageParam) return false;
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        if (HasEmailMessageParam) {
          if (!EmailMessageParam.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches this message's size, and through ComputeMessageSize the sizes of both sub-messages,
      // before the length-prefixed writes below.
      CalcSerializedSize();
      string[] field_names = _saveFileToEmailJobParamFieldNames;
      if (hasJobCommon) {
        // Indexes point into the sorted name array, so job_common is index 1 and
        // email_message_param index 0; the write order itself follows the field numbers 1, 2, 3.
        output.WriteMessage(1, field_names[1], JobCommon);
      }
      if (hasShouldOpenEmailPreview) {
        output.WriteBool(2, field_names[2], ShouldOpenEmailPreview);
      }
      if (hasEmailMessageParam) {
        output.WriteMessage(3, field_names[0], EmailMessageParam);
      }
      // Unknown fields read earlier are written after the known ones and so survive a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; since a message already handed out is never changed afterwards,
    /// the cached value stays valid.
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
    /// A set bool adds 2 bytes (tag and value). A sub-message adds its tag, a varint length and its
    /// body: an EmailMessageParam of 10 bytes adds 1+1+10 = 12. With just those two fields set the
    /// total is 14.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasShouldOpenEmailPreview) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, ShouldOpenEmailPreview);
      }
      if (hasEmailMessageParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, EmailMessageParam);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the full input into a new builder and ends with BuildParsed.
    /// </summary>
    public static SaveFileToEmailJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SaveFileToEmailJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SaveFileToEmailJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SaveFileToEmailJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SaveFileToEmailJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SaveFileToEmailJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length first, so messages written one after another into a stream can be read
    /// back one at a time.
    /// </summary>
    public static SaveFileToEmailJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SaveFileToEmailJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SaveFileToEmailJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SaveFileToEmailJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged; the builder's resultIsReadOnly flag, not the message, records that
    /// it must not be changed again.
    /// </summary>
    private SaveFileToEmailJobParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder shares prototype until its first change, when PrepareBuilder copies it.
    /// </summary>
    public static Builder CreateBuilder(SaveFileToEmailJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SaveFileToEmailJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Points at the shared default and marks it read-only, so no allocation happens until the
      /// first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SaveFileToEmailJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may also be held by the default, a prototype or a caller of
      /// BuildPartial, and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private SaveFileToEmailJobParam result;

      /// <summary>
      /// On the first write, copies the shared message into a fresh one. The flag is cleared before
      /// MergeFrom runs, because MergeFrom calls back into this method and would otherwise loop.
      /// </summary>
      private SaveFileToEmailJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          SaveFileToEmailJobParam original = result;
          result = new SaveFileToEmailJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override SaveFileToEmailJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // The previously held message is left as it is; a caller may already hold it.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again; a private one is copied so the clone and this builder
      /// stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SaveFileToEmailJobParam.Descriptor; }
      }

      public override SaveFileToEmailJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SaveFileToEmailJobParam.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it shared, so later setters copy rather than change what was
      /// returned.
      /// </summary>
      public override SaveFileToEmailJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SaveFileToEmailJobParam) {
          return MergeFrom((SaveFileToEmailJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(SaveFileToEmailJobParam other) {
        // A merge from the default instance returns at once, with no copy made.
        if (other == global::Elravo.Common.Descriptor.Workflow.SaveFileToEmailJobParam.DefaultInstance) return this;
        PrepareBuilder();
        // Both sub-messages are merged field by field, while the bool is overwritten when other
        // has it set.
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasShouldOpenEmailPreview) {
          ShouldOpenEmailPreview = other.ShouldOpenEmailPreview;
        }
        if (other.HasEmailMessageParam) {
          MergeEmailMessageParam(other.EmailMessageParam);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until the stream ends or an end-group tag closes this message. A named field
      /// arriving with tag 0, such as "job_common", is found at index 1 of the sorted array and
      /// mapped to tag 10.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_saveFileToEmailJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _saveFileToEmailJobParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unrecognised names become unknown fields instead of failing the parse.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name cannot be decoded and aborts reading.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reached when this message is nested as a group; pending unknown fields are stored
              // before returning to the outer reader.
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
              // An existing JobCommon is merged with the incoming bytes, so a field repeated in
              // the stream accumulates instead of being replaced.
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              // The bool read result sets presence, and the value lands directly in the message's
              // backing field.
              result.hasShouldOpenEmailPreview = input.ReadBool(ref result.shouldOpenEmailPreview_);
              break;
            }
            case 26: {
              // Same merge-on-repeat handling as job_common: existing contents are loaded into the
              // sub-builder before the new bytes are read into it.
              global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.CreateBuilder();
              if (result.hasEmailMessageParam) {
                subBuilder.MergeFrom(EmailMessageParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              EmailMessageParam = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // All unknown fields collected during this call are stored at once.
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
        // Merges into the existing value only when it is set and not the default instance;
        // otherwise value is stored directly.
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
        // Set to null so the getter falls back to the default instance.
        result.jobCommon_ = null;
        return this;
      }

      public bool HasShouldOpenEmailPreview {
        get { return result.hasShouldOpenEmailPreview; }
      }
      public bool ShouldOpenEmailPreview {
        get { return result.ShouldOpenEmailPreview; }
        set { SetShouldOpenEmailPreview(value); }
      }
      /// <summary>
      /// Storing false still sets presence, which satisfies IsInitialized's requirement for this
      /// field.
      /// </summary>
      public Builder SetShouldOpenEmailPreview(bool value) {
        PrepareBuilder();
        result.hasShouldOpenEmailPreview = true;
        result.shouldOpenEmailPreview_ = value;
        return this;
      }
      public Builder ClearShouldOpenEmailPreview() {
        PrepareBuilder();
        result.hasShouldOpenEmailPreview = false;
        result.shouldOpenEmailPreview_ = false;
        return this;
      }

      public bool HasEmailMessageParam {
        get { return result.hasEmailMessageParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam EmailMessageParam {
        get { return result.EmailMessageParam; }
        set { SetEmailMessageParam(value); }
      }
      public Builder SetEmailMessageParam(global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam value) {
        // Null is rejected; ClearEmailMessageParam is the way to remove the sub-message.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEmailMessageParam = true;
        result.emailMessageParam_ = value;
        return this;
      }
      public Builder SetEmailMessageParam(global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEmailMessageParam = true;
        result.emailMessageParam_ = builderForValue.Build();
        return this;
      }
      public Builder MergeEmailMessageParam(global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // A first merge onto an unset field simply stores value; later merges combine the existing
        // and the new contents field by field.
        if (result.hasEmailMessageParam &&
            result.emailMessageParam_ != global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.DefaultInstance) {
            result.emailMessageParam_ = global::Elravo.Common.Descriptor.BaseFunc.EmailMessageParam.CreateBuilder(result.emailMessageParam_).MergeFrom(value).BuildPartial();
        } else {
          result.emailMessageParam_ = value;
        }
        result.hasEmailMessageParam = true;
        return this;
      }
      /// <summary>
      /// Clearing this required field makes IsInitialized false again until it is set.
      /// </summary>
      public Builder ClearEmailMessageParam() {
        PrepareBuilder();
        result.hasEmailMessageParam = false;
        result.emailMessageParam_ = null;
        return this;
      }

    }
    /// <summary>
    /// Reads the Proto class's Descriptor only to force that class's static initialization first;
    /// the comparison result is discarded.
    /// </summary>
    static SaveFileToEmailJobParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToEmailJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
