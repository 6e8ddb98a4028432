// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.SaveFileToSharePointOnlineJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SaveFileToSharePointOnlineJobParam : pb::GeneratedMessage<SaveFileToSharePointOnlineJobParam, SaveFileToSharePointOnlineJobParam.Builder> {
    /// <summary>
    /// Private, so instances come only from the static default and from the Builder, which writes
    /// the fields directly.
    /// </summary>
    private SaveFileToSharePointOnlineJobParam() { }
    /// <summary>
    /// One shared instance with every has-flag false, so its getters return the field defaults:
    /// ShouldOpenPage reads true and the three strings read empty.
    /// </summary>
    private static readonly SaveFileToSharePointOnlineJobParam defaultInstance = new SaveFileToSharePointOnlineJobParam().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal sort order, not field-number order, because the stream parser finds
    /// them with Array.BinarySearch. An entry out of order would make name lookups miss.
    /// </summary>
    private static readonly string[] _saveFileToSharePointOnlineJobParamFieldNames = new string[] { "access_token", "job_common", "refresh_token", "share_point_online_server_url", "should_open_page" };
    /// <summary>
    /// Wire tags matched by index to the names above; each tag is field number times 8 plus wire
    /// type. For example, "access_token" is field 4, length-delimited (type 2): 4*8+2 = 34.
    /// "should_open_page" is field 3, varint (type 0): 3*8 = 24.
    /// </summary>
    private static readonly uint[] _saveFileToSharePointOnlineJobParamFieldTags = new uint[] { 34, 10, 42, 18, 24 };
    public static SaveFileToSharePointOnlineJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override SaveFileToSharePointOnlineJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SaveFileToSharePointOnlineJobParam ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Read from the Proto class's static data; the static constructor at the end of this class
    /// makes sure that data is loaded first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToSharePointOnlineJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToSharePointOnlineJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SaveFileToSharePointOnlineJobParam, SaveFileToSharePointOnlineJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToSharePointOnlineJobParam.internal__static_Elravo_Common_Descriptor_Workflow_SaveFileToSharePointOnlineJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so a field explicitly set to its default can be
    /// told from one that was never set.
    /// </summary>
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      // jobCommon_ is null until set and again after ClearJobCommon, so the getter falls back to
      // the empty default message instead of returning null.
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int SharePointOnlineServerUrlFieldNumber = 2;
    private bool hasSharePointOnlineServerUrl;
    private string sharePointOnlineServerUrl_ = "";
    public bool HasSharePointOnlineServerUrl {
      get { return hasSharePointOnlineServerUrl; }
    }
    public string SharePointOnlineServerUrl {
      get { return sharePointOnlineServerUrl_; }
    }

    public const int ShouldOpenPageFieldNumber = 3;
    private bool hasShouldOpenPage;
    /// <summary>
    /// The default is true, so a message without field 3 still reads true here. ClearShouldOpenPage
    /// puts back the same value.
    /// </summary>
    private bool shouldOpenPage_ = true;
    public bool HasShouldOpenPage {
      get { return hasShouldOpenPage; }
    }
    public bool ShouldOpenPage {
      get { return shouldOpenPage_; }
    }

    public const int AccessTokenFieldNumber = 4;
    private bool hasAccessToken;
    private string accessToken_ = "";
    public bool HasAccessToken {
      get { return hasAccessToken; }
    }
    public string AccessToken {
      get { return accessToken_; }
    }

    public const int RefreshTokenFieldNumber = 5;
    private bool hasRefreshToken;
    private string refreshToken_ = "";
    public bool HasRefreshToken {
      get { return hasRefreshToken; }
    }
    public string RefreshToken {
      get { return refreshToken_; }
    }

    /// <summary>
    /// Fields 2 and 3 must be present. JobCommon is optional, but if present it must pass its own
    /// check. The two tokens are not checked. Example: a message with only the URL set returns
    /// false, because ShouldOpenPage's flag is unset even though its getter reads true.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasSharePointOnlineServerUrl) return false;
        if (!hasShouldOpenPage) return false;
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches this message's size before anything is written, so SerializedSize
      // returns the same value afterwards.
      CalcSerializedSize();
      string[] field_names = _saveFileToSharePointOnlineJobParamFieldNames;
      // Fields are written in field-number order, each only when its has-flag is set. The name
      // index points into the sorted name array, so field 1 uses index 1 ("job_common") and field
      // 2 uses index 3.
      if (hasJobCommon) {
        output.WriteMessage(1, field_names[1], JobCommon);
      }
      if (hasSharePointOnlineServerUrl) {
        output.WriteString(2, field_names[3], SharePointOnlineServerUrl);
      }
      if (hasShouldOpenPage) {
        output.WriteBool(3, field_names[4], ShouldOpenPage);
      }
      if (hasAccessToken) {
        output.WriteString(4, field_names[0], AccessToken);
      }
      if (hasRefreshToken) {
        output.WriteString(5, field_names[2], RefreshToken);
      }
      // Fields kept unrecognised during parsing are written after the known ones, so they survive
      // a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed", since a summed size cannot be negative. The cache is never
    /// reset. This holds because the builder writes only into an instance it created itself, and
    /// once BuildPartial hands that instance out, later writes go to a copy.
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
    /// Adds each present field's tag size plus payload size. For example, ShouldOpenPage adds a
    /// 1-byte tag and a 1-byte bool, 2 bytes in all. A URL of 10 UTF-8 bytes adds 1 tag byte, 1
    /// length byte and 10 bytes, 12 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasSharePointOnlineServerUrl) {
        size += pb::CodedOutputStream.ComputeStringSize(2, SharePointOnlineServerUrl);
      }
      if (hasShouldOpenPage) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, ShouldOpenPage);
      }
      if (hasAccessToken) {
        size += pb::CodedOutputStream.ComputeStringSize(4, AccessToken);
      }
      if (hasRefreshToken) {
        size += pb::CodedOutputStream.ComputeStringSize(5, RefreshToken);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts from an empty builder, merges the input and finishes with
    /// BuildParsed. BuildParsed rejects a result that fails IsInitialized, such as one without the
    /// server URL.
    /// </summary>
    public static SaveFileToSharePointOnlineJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SaveFileToSharePointOnlineJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SaveFileToSharePointOnlineJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SaveFileToSharePointOnlineJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SaveFileToSharePointOnlineJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SaveFileToSharePointOnlineJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the message body, so several messages can sit one after another
    /// in one stream.
    /// </summary>
    public static SaveFileToSharePointOnlineJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SaveFileToSharePointOnlineJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SaveFileToSharePointOnlineJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SaveFileToSharePointOnlineJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Whether it may still be written is tracked by the builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private SaveFileToSharePointOnlineJobParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first write, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SaveFileToSharePointOnlineJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SaveFileToSharePointOnlineJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts at the shared default, marked read-only so the first write makes a copy instead
        // of altering DefaultInstance.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SaveFileToSharePointOnlineJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared: the default, a prototype, or an instance already returned
      /// by BuildPartial. Every writing path calls PrepareBuilder first, which clears the flag.
      /// </summary>
      private bool resultIsReadOnly;
      private SaveFileToSharePointOnlineJobParam result;

      /// <summary>
      /// Copy-on-write: puts in a fresh instance and merges the previous one into it. The nested
      /// MergeFrom calls PrepareBuilder again, but the flag is already false, so it returns at
      /// once. If the previous value is DefaultInstance, MergeFrom returns early and the fresh
      /// instance keeps the field defaults.
      /// </summary>
      private SaveFileToSharePointOnlineJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          SaveFileToSharePointOnlineJobParam original = result;
          result = new SaveFileToSharePointOnlineJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override SaveFileToSharePointOnlineJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current instance without touching it, since it may already be in use elsewhere.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied through
      /// MergeFrom, so the two builders never write into the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SaveFileToSharePointOnlineJobParam.Descriptor; }
      }

      public override SaveFileToSharePointOnlineJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SaveFileToSharePointOnlineJobParam.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before returning it, so later writes on this builder go to a
      /// copy and the returned message stays unchanged. No required-field check is made here.
      /// </summary>
      public override SaveFileToSharePointOnlineJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SaveFileToSharePointOnlineJobParam) {
          return MergeFrom((SaveFileToSharePointOnlineJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each field set in other overwrites this builder's value, except JobCommon, which is merged
      /// into the existing one. Fields unset in other leave this builder unchanged, and merging
      /// DefaultInstance does nothing.
      /// </summary>
      public override Builder MergeFrom(SaveFileToSharePointOnlineJobParam other) {
        if (other == global::Elravo.Common.Descriptor.Workflow.SaveFileToSharePointOnlineJobParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasSharePointOnlineServerUrl) {
          SharePointOnlineServerUrl = other.SharePointOnlineServerUrl;
        }
        if (other.HasShouldOpenPage) {
          ShouldOpenPage = other.ShouldOpenPage;
        }
        if (other.HasAccessToken) {
          AccessToken = other.AccessToken;
        }
        if (other.HasRefreshToken) {
          RefreshToken = other.RefreshToken;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input. Unrecognised fields go into a set that
      /// is created only when first needed, seeded with the unknown fields already held, and stored
      /// back when reading ends.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the input is keyed by field name. The name is
          // mapped to its wire tag by binary search: "refresh_token" is at index 2, giving tag 42.
          // A name with no match is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_saveFileToSharePointOnlineJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _saveFileToSharePointOnlineJobParamFieldTags[field_ordinal];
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
              // Zero is not a valid tag once names have been resolved.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group. Unknown fields
              // gathered so far are saved before returning.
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
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              // If field 1 occurs again, the new bytes are merged into the JobCommon already read
              // instead of replacing it.
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial skips the nested message's required-field check here. The top-level
              // BuildParsed applies it through IsInitialized.
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // ReadString writes straight into the field and returns whether a value was read, so
              // the has-flag follows the read.
              result.hasSharePointOnlineServerUrl = input.ReadString(ref result.sharePointOnlineServerUrl_);
              break;
            }
            case 24: {
              result.hasShouldOpenPage = input.ReadBool(ref result.shouldOpenPage_);
              break;
            }
            case 34: {
              result.hasAccessToken = input.ReadString(ref result.accessToken_);
              break;
            }
            case 42: {
              result.hasRefreshToken = input.ReadString(ref result.refreshToken_);
              break;
            }
          }
        }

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
        // Null is rejected; ClearJobCommon is the way to unset the field.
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
        // Calls Build, not BuildPartial, so the nested builder's own initialization check applies
        // here, unlike during parsing.
        result.jobCommon_ = builderForValue.Build();
        return this;
      }
      public Builder MergeJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only when a non-default value is already present; otherwise the incoming message
        // is stored as it is, with no merge into empty defaults.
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
        // Setting null makes the getter return JobCommon.DefaultInstance.
        result.jobCommon_ = null;
        return this;
      }

      public bool HasSharePointOnlineServerUrl {
        get { return result.hasSharePointOnlineServerUrl; }
      }
      public string SharePointOnlineServerUrl {
        get { return result.SharePointOnlineServerUrl; }
        set { SetSharePointOnlineServerUrl(value); }
      }
      public Builder SetSharePointOnlineServerUrl(string value) {
        // Null strings are rejected; any non-null string, including an empty one, marks the field
        // present.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSharePointOnlineServerUrl = true;
        result.sharePointOnlineServerUrl_ = value;
        return this;
      }
      public Builder ClearSharePointOnlineServerUrl() {
        PrepareBuilder();
        result.hasSharePointOnlineServerUrl = false;
        result.sharePointOnlineServerUrl_ = "";
        return this;
      }

      public bool HasShouldOpenPage {
        get { return result.hasShouldOpenPage; }
      }
      public bool ShouldOpenPage {
        get { return result.ShouldOpenPage; }
        set { SetShouldOpenPage(value); }
      }
      public Builder SetShouldOpenPage(bool value) {
        PrepareBuilder();
        result.hasShouldOpenPage = true;
        result.shouldOpenPage_ = value;
        return this;
      }
      public Builder ClearShouldOpenPage() {
        PrepareBuilder();
        result.hasShouldOpenPage = false;
        // Resets to true, the declared default, not to false.
        result.shouldOpenPage_ = true;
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

    }
    static SaveFileToSharePointOnlineJobParam() {
      // Reading the descriptor forces the Proto class's static initialization, so Descriptor and
      // InternalFieldAccessors return built objects. The comparison result itself is discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.SaveFileToSharePointOnlineJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
