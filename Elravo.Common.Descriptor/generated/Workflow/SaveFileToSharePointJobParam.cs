// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.SaveFileToSharePointJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SaveFileToSharePointJobParam : pb::GeneratedMessage<SaveFileToSharePointJobParam, SaveFileToSharePointJobParam.Builder> {
    /// <summary>
    /// Private, so instances are made only for the default and by builders.
    /// </summary>
    private SaveFileToSharePointJobParam() { }
    /// <summary>
    /// Shared empty message: every has-flag is false, the URL is "" and the bool is false.
    /// </summary>
    private static readonly SaveFileToSharePointJobParam defaultInstance = new SaveFileToSharePointJobParam().MakeReadOnly();
    /// <summary>
    /// Sorted by ordinal comparison for the binary search in MergeFrom; here the sorted order
    /// happens to match field numbers 1, 2, 3.
    /// </summary>
    private static readonly string[] _saveFileToSharePointJobParamFieldNames = new string[] { "job_common", "share_point_server_url", "should_open_page" };
    /// <summary>
    /// Tag for the name at the same index: field number times eight plus wire type. So 10 is field
    /// 1 length-delimited, 18 is field 2 length-delimited and 24 is field 3 varint.
    /// </summary>
    private static readonly uint[] _saveFileToSharePointJobParamFieldTags = new uint[] { 10, 18, 24 };
    public static SaveFileToSharePointJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override SaveFileToSharePointJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SaveFileToSharePointJobParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToSharePointJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToSharePointJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SaveFileToSharePointJobParam, SaveFileToSharePointJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToSharePointJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToSharePointJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    /// <summary>
    /// Returns the shared JobCommon default, never null, while the field is unset.
    /// </summary>
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int SharePointServerUrlFieldNumber = 2;
    private bool hasSharePointServerUrl;
    /// <summary>
    /// Starts as an empty string rather than null, so the getter never yields null;
    /// HasSharePointServerUrl tells an unset value from a set empty one.
    /// </summary>
    private string sharePointServerUrl_ = "";
    public bool HasSharePointServerUrl {
      get { return hasSharePointServerUrl; }
    }
    public string SharePointServerUrl {
      get { return sharePointServerUrl_; }
    }

    public const int ShouldOpenPageFieldNumber = 3;
    private bool hasShouldOpenPage;
    /// <summary>
    /// Value read back while the field is unset.
    /// </summary>
    private bool shouldOpenPage_ = false;
    public bool HasShouldOpenPage {
      get { return hasShouldOpenPage; }
    }
    public bool ShouldOpenPage {
      get { return shouldOpenPage_; }
    }

    /// <summary>
    /// The URL and should_open_page are required. job_common is optional but must itself be
    /// initialised when present. A URL that was explicitly set to an empty string still counts as
    /// present.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasSharePointServerUrl) return false;
        if (!hasShouldOpenPage) return false;
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Writes present fields in order 1, 2, 3, then the unknown fields; absent fields are skipped.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; its return value is not used.
      CalcSerializedSize();
      string[] field_names = _saveFileToSharePointJobParamFieldNames;
      if (hasJobCommon) {
        output.WriteMessage(1, field_names[0], JobCommon);
      }
      if (hasSharePointServerUrl) {
        // Only the has-flag decides, so an explicitly set empty string is still written.
        output.WriteString(2, field_names[1], SharePointServerUrl);
      }
      if (hasShouldOpenPage) {
        output.WriteBool(3, field_names[2], ShouldOpenPage);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet.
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
    /// Adds up the size of each present field and the unknown fields once, then keeps the total;
    /// later calls return the cached value.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasSharePointServerUrl) {
        // A string costs its tag, a length prefix and its UTF-8 bytes, so "ab" gives 1 + 1 + 2 =
        // 4.
        size += pb::CodedOutputStream.ComputeStringSize(2, SharePointServerUrl);
      }
      if (hasShouldOpenPage) {
        // One tag byte plus one value byte, 2 in total.
        size += pb::CodedOutputStream.ComputeBoolSize(3, ShouldOpenPage);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Parses through a new builder; the overloads vary only by input type and by extension
    /// registry.
    /// </summary>
    public static SaveFileToSharePointJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SaveFileToSharePointJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SaveFileToSharePointJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SaveFileToSharePointJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SaveFileToSharePointJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SaveFileToSharePointJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a length prefix before the message bytes.
    /// </summary>
    public static SaveFileToSharePointJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SaveFileToSharePointJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SaveFileToSharePointJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SaveFileToSharePointJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Nothing is frozen here; immutability comes from builders copying before they write.
    /// </summary>
    private SaveFileToSharePointJobParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Shares this instance with the new builder, and copying waits until the first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SaveFileToSharePointJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SaveFileToSharePointJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins on the shared default, read-only, so an unused builder allocates nothing extra.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SaveFileToSharePointJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True whenever result might be seen by others: the default, a prototype, or a built
      /// message.
      /// </summary>
      private bool resultIsReadOnly;
      private SaveFileToSharePointJobParam result;

      /// <summary>
      /// Replaces a shared result with a fresh copy before any write. The flag is cleared before
      /// MergeFrom, so the inner PrepareBuilder call does nothing.
      /// </summary>
      private SaveFileToSharePointJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          SaveFileToSharePointJobParam original = result;
          result = new SaveFileToSharePointJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override SaveFileToSharePointJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default, so messages built earlier keep their values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result but copies a writable one; if both builders wrote to one
      /// instance, each would change the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SaveFileToSharePointJobParam.Descriptor; }
      }

      public override SaveFileToSharePointJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SaveFileToSharePointJobParam.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it without checking required fields; a later change
      /// copies first.
      /// </summary>
      public override SaveFileToSharePointJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SaveFileToSharePointJobParam) {
          return MergeFrom((SaveFileToSharePointJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields set in other overwrite the URL and the flag here, job_common is merged, and unknown
      /// fields are joined. The default instance is skipped by reference.
      /// </summary>
      public override Builder MergeFrom(SaveFileToSharePointJobParam other) {
        if (other == global::Elravo.Common.Descriptor.Workflow.SaveFileToSharePointJobParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasSharePointServerUrl) {
          SharePointServerUrl = other.SharePointServerUrl;
        }
        if (other.HasShouldOpenPage) {
          ShouldOpenPage = other.ShouldOpenPage;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags, storing known fields in result and others in an unknown-field builder.
      /// That builder is made only when first needed, from the current unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input supplies tag 0 plus a name, and the name is turned into its tag. For
          // example, "share_point_server_url" is index 1 and becomes tag 18.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_saveFileToSharePointJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _saveFileToSharePointJobParamFieldTags[field_ordinal];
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
              // Tag 0 without a name is rejected as invalid.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Returns early at the end of a group, saving any collected unknown fields.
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
            // For job_common, the existing value seeds the sub-builder, so repeated occurrences
            // merge.
            case 10: {
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // ReadString fills the field by ref, and its result sets the has-flag.
              result.hasSharePointServerUrl = input.ReadString(ref result.sharePointServerUrl_);
              break;
            }
            case 24: {
              result.hasShouldOpenPage = input.ReadBool(ref result.shouldOpenPage_);
              break;
            }
          }
        }

        // Saves unknown fields collected before the end of input.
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
      /// Rejects null and replaces the stored value.
      /// </summary>
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJobCommon = true;
        result.jobCommon_ = value;
        return this;
      }
      /// <summary>
      /// Builds the passed builder now, so later edits to it are not seen.
      /// </summary>
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasJobCommon = true;
        result.jobCommon_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges with an existing set, non-default value; otherwise stores value directly.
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
      /// Storing null makes the getter return JobCommon.DefaultInstance again.
      /// </summary>
      public Builder ClearJobCommon() {
        PrepareBuilder();
        result.hasJobCommon = false;
        result.jobCommon_ = null;
        return this;
      }

      public bool HasSharePointServerUrl {
        get { return result.hasSharePointServerUrl; }
      }
      public string SharePointServerUrl {
        get { return result.SharePointServerUrl; }
        set { SetSharePointServerUrl(value); }
      }
      /// <summary>
      /// null is rejected, so the field never holds null; an empty string is accepted and marks the
      /// field present.
      /// </summary>
      public Builder SetSharePointServerUrl(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSharePointServerUrl = true;
        result.sharePointServerUrl_ = value;
        return this;
      }
      /// <summary>
      /// Returns to "" and unset, which makes IsInitialized false because the URL is required.
      /// </summary>
      public Builder ClearSharePointServerUrl() {
        PrepareBuilder();
        result.hasSharePointServerUrl = false;
        result.sharePointServerUrl_ = "";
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
      /// Even false marks the field present, which satisfies the required check.
      /// </summary>
      public Builder SetShouldOpenPage(bool value) {
        PrepareBuilder();
        result.hasShouldOpenPage = true;
        result.shouldOpenPage_ = value;
        return this;
      }
      /// <summary>
      /// Clears a required field, so IsInitialized fails until it is set again.
      /// </summary>
      public Builder ClearShouldOpenPage() {
        PrepareBuilder();
        result.hasShouldOpenPage = false;
        result.shouldOpenPage_ = false;
        return this;
      }

    }
    /// <summary>
    /// Touching Descriptor runs the Proto class's static initialisation first; the comparison
    /// itself has no effect.
    /// </summary>
    static SaveFileToSharePointJobParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToSharePointJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
