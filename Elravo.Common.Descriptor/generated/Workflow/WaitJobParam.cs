// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.WaitJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class WaitJobParam : pb::GeneratedMessage<WaitJobParam, WaitJobParam.Builder> {
    /// <summary>
    /// Instances are made only by the static default below or by a Builder, which writes the
    /// private fields directly; no caller can construct a half-filled message.
    /// </summary>
    private WaitJobParam() { }
    /// <summary>
    /// This is the single shared empty message. Builders start from it. MergeFrom compares against
    /// this exact reference to skip merges that would add nothing.
    /// </summary>
    private static readonly WaitJobParam defaultInstance = new WaitJobParam().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal order, not field-number order, because MergeFrom finds them with
    /// Array.BinarySearch. The name at index i pairs with the tag at index i of
    /// _waitJobParamFieldTags, and WriteTo picks names by these indexes. Adding or renaming a field
    /// means re-sorting this array, reordering the tags to match, and fixing every index used in
    /// WriteTo.
    /// </summary>
    private static readonly string[] _waitJobParamFieldNames = new string[] { "DoString", "DoWait", "JobCommon", "PostString", "PostWait", "PreString", "PreWait" };
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. JobCommon is field 1 and
    /// length-delimited (type 2), so 1*8+2 = 10. DoString is 3*8+2 = 26. PreWait is field 5 with
    /// varint type 0, so 5*8+0 = 40. The same values appear as the case labels in
    /// Builder.MergeFrom.
    /// </summary>
    private static readonly uint[] _waitJobParamFieldTags = new uint[] { 26, 48, 10, 34, 56, 18, 40 };
    public static WaitJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override WaitJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override WaitJobParam ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// This descriptor is a static field of Proto.WaitJobParam and is set by that class's static
    /// initializer. The static constructor at the end of this class forces that initializer to run
    /// before this getter can be reached.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.WaitJobParam.internal__static_Elravo_Common_Descriptor_Workflow_WaitJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<WaitJobParam, WaitJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.WaitJobParam.internal__static_Elravo_Common_Descriptor_Workflow_WaitJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      // The getter never returns null. When no JobCommon was set it returns
      // JobCommon.DefaultInstance, so use HasJobCommon to tell an absent value from an empty one.
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int PreStringFieldNumber = 2;
    private bool hasPreString;
    /// <summary>
    /// An unset field still reads as "PreExecute", but it is written only when hasPreString is
    /// true. ClearPreString restores the same literal, so a new default must be changed in both
    /// places.
    /// </summary>
    private string preString_ = "PreExecute";
    public bool HasPreString {
      get { return hasPreString; }
    }
    public string PreString {
      get { return preString_; }
    }

    public const int DoStringFieldNumber = 3;
    private bool hasDoString;
    private string doString_ = "DoExecute";
    public bool HasDoString {
      get { return hasDoString; }
    }
    public string DoString {
      get { return doString_; }
    }

    public const int PostStringFieldNumber = 4;
    private bool hasPostString;
    private string postString_ = "PostExecute";
    public bool HasPostString {
      get { return hasPostString; }
    }
    public string PostString {
      get { return postString_; }
    }

    public const int PreWaitFieldNumber = 5;
    private bool hasPreWait;
    /// <summary>
    /// PreWait, DoWait and PostWait all default to 100 here and in their Clear methods. A value of
    /// 100 that was never set is not serialized, while an explicitly set 100 is.
    /// </summary>
    private int preWait_ = 100;
    public bool HasPreWait {
      get { return hasPreWait; }
    }
    public int PreWait {
      get { return preWait_; }
    }

    public const int DoWaitFieldNumber = 6;
    private bool hasDoWait;
    private int doWait_ = 100;
    public bool HasDoWait {
      get { return hasDoWait; }
    }
    public int DoWait {
      get { return doWait_; }
    }

    public const int PostWaitFieldNumber = 7;
    private bool hasPostWait;
    private int postWait_ = 100;
    public bool HasPostWait {
      get { return hasPostWait; }
    }
    public int PostWait {
      get { return postWait_; }
    }

    /// <summary>
    /// The only check is that a JobCommon, if present, is itself initialized. An absent JobCommon
    /// passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Sizes are computed and cached before any byte is written. A length-delimited field such as
      // JobCommon needs its byte count written ahead of its body.
      CalcSerializedSize();
      string[] field_names = _waitJobParamFieldNames;
      if (hasJobCommon) {
        // Index 2 is used because the names array is sorted by name: "JobCommon" sits at position
        // 2, after "DoString" and "DoWait", even though it is field 1.
        output.WriteMessage(1, field_names[2], JobCommon);
      }
      if (hasPreString) {
        output.WriteString(2, field_names[5], PreString);
      }
      if (hasDoString) {
        output.WriteString(3, field_names[0], DoString);
      }
      if (hasPostString) {
        output.WriteString(4, field_names[3], PostString);
      }
      if (hasPreWait) {
        output.WriteInt32(5, field_names[6], PreWait);
      }
      if (hasDoWait) {
        output.WriteInt32(6, field_names[1], DoWait);
      }
      if (hasPostWait) {
        output.WriteInt32(7, field_names[4], PostWait);
      }
      // Fields this class does not recognise, kept from parsing, are appended after the known
      // ones, so re-serializing a parsed message keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. Caching is sound because a built
    /// message is never changed: the Builder copies the message before its first edit.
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
    /// The size adds tag plus payload for each present field. For example, PreWait set to 100 costs
    /// one tag byte (40) plus one varint byte, because 100 &lt; 128, for 2 bytes. Unknown fields
    /// are added last. The sum is stored so WriteTo and SerializedSize do not compute it again.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasPreString) {
        size += pb::CodedOutputStream.ComputeStringSize(2, PreString);
      }
      if (hasDoString) {
        size += pb::CodedOutputStream.ComputeStringSize(3, DoString);
      }
      if (hasPostString) {
        size += pb::CodedOutputStream.ComputeStringSize(4, PostString);
      }
      if (hasPreWait) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, PreWait);
      }
      if (hasDoWait) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, DoWait);
      }
      if (hasPostWait) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, PostWait);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh builder and finishes with
    /// BuildParsed. Fields missing from the input keep their defaults.
    /// </summary>
    public static WaitJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static WaitJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static WaitJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static WaitJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static WaitJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static WaitJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a varint length prefix first and parse only that many bytes. This
    /// lets several messages share one stream.
    /// </summary>
    public static WaitJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static WaitJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static WaitJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static WaitJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There are no repeated fields to freeze. Read-only state is tracked by the Builder's
    /// resultIsReadOnly flag, not by the message itself.
    /// </summary>
    private WaitJobParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only when it is first changed, so
    /// ToBuilder on an unchanged message costs no copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(WaitJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<WaitJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts out pointing at the shared default and marked read-only. The default is
      /// never mutated, because any change goes through PrepareBuilder first.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(WaitJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private WaitJobParam result;

      /// <summary>
      /// This is copy-on-write. While result is shared (the default, a prototype, or an already
      /// built message), it is replaced with a fresh instance and the old values are merged in. The
      /// flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder again, and
      /// clearing it first prevents endless recursion. Starting from the default, MergeFrom returns
      /// at once, since a new instance already holds the defaults.
      /// </summary>
      private WaitJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          WaitJobParam original = result;
          result = new WaitJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override WaitJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Clear points back at the shared default instead of clearing fields one by one; the next
      /// edit copies it again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone safely. A builder in the middle of edits
      /// must give the clone its own copy, or edits through either builder would show up in both.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.WaitJobParam.Descriptor; }
      }

      public override WaitJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.WaitJobParam.DefaultInstance; }
      }

      /// <summary>
      /// The flag is set so that later edits on this builder copy first and never change the
      /// returned message. No initialization check is made here.
      /// </summary>
      public override WaitJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is WaitJobParam) {
          return MergeFrom((WaitJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields marked present in other are taken. Strings and ints overwrite what is here,
      /// while JobCommon is merged field by field through MergeJobCommon. The early return compares
      /// references, so a distinct but empty message still causes a copy.
      /// </summary>
      public override Builder MergeFrom(WaitJobParam other) {
        if (other == global::Elravo.Common.Descriptor.Workflow.WaitJobParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasPreString) {
          PreString = other.PreString;
        }
        if (other.HasDoString) {
          DoString = other.DoString;
        }
        if (other.HasPostString) {
          PostString = other.PostString;
        }
        if (other.HasPreWait) {
          PreWait = other.PreWait;
        }
        if (other.HasDoWait) {
          DoWait = other.DoWait;
        }
        if (other.HasPostWait) {
          PostWait = other.PostWait;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// The loop reads tags until ReadTag reports the end of input. Each known tag fills a field
      /// of result directly. Anything else is collected in an unknown-field builder, created only
      /// when first needed and seeded with the unknown fields already present.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name appears when the input names its fields instead of numbering
          // them. The name is turned into its tag through the two parallel arrays. An unknown name
          // goes to the unknown-field set and skips the switch.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_waitJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _waitJobParamFieldTags[field_ordinal];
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
              // Tag 0 is never valid on the wire, so it aborts the parse with an exception rather
              // than being skipped.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is parsed as a group inside an outer
              // one. Unknown fields collected so far are saved before returning.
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
              // When JobCommon appears more than once in the input, each occurrence is merged into
              // the one already read, not replacing it.
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // ReadString fills the field through the ref argument. The returned bool becomes the
              // presence flag, so a later duplicate of tag 18 replaces the earlier value.
              result.hasPreString = input.ReadString(ref result.preString_);
              break;
            }
            case 26: {
              result.hasDoString = input.ReadString(ref result.doString_);
              break;
            }
            case 34: {
              result.hasPostString = input.ReadString(ref result.postString_);
              break;
            }
            case 40: {
              result.hasPreWait = input.ReadInt32(ref result.preWait_);
              break;
            }
            case 48: {
              result.hasDoWait = input.ReadInt32(ref result.doWait_);
              break;
            }
            case 56: {
              result.hasPostWait = input.ReadInt32(ref result.postWait_);
              break;
            }
          }
        }

        // Collected unknown fields are built and stored once, after the loop, not on every unknown
        // tag.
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
      /// A null value throws before anything changes. A non-null value replaces any JobCommon
      /// already present without merging.
      /// </summary>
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
      /// <summary>
      /// If a non-default JobCommon is already present, the two are merged through a JobCommon
      /// builder with value's set fields taking priority. Otherwise value is stored as it is.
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
      /// The field is reset to null, not to a default instance; the JobCommon getter still returns
      /// DefaultInstance.
      /// </summary>
      public Builder ClearJobCommon() {
        PrepareBuilder();
        result.hasJobCommon = false;
        result.jobCommon_ = null;
        return this;
      }

      public bool HasPreString {
        get { return result.hasPreString; }
      }
      public string PreString {
        get { return result.PreString; }
        set { SetPreString(value); }
      }
      public Builder SetPreString(string value) {
        // A null string throws before the builder is touched. The int setters below have no such
        // check because int cannot be null.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPreString = true;
        result.preString_ = value;
        return this;
      }
      public Builder ClearPreString() {
        PrepareBuilder();
        result.hasPreString = false;
        result.preString_ = "PreExecute";
        return this;
      }

      public bool HasDoString {
        get { return result.hasDoString; }
      }
      public string DoString {
        get { return result.DoString; }
        set { SetDoString(value); }
      }
      public Builder SetDoString(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDoString = true;
        result.doString_ = value;
        return this;
      }
      public Builder ClearDoString() {
        PrepareBuilder();
        result.hasDoString = false;
        result.doString_ = "DoExecute";
        return this;
      }

      public bool HasPostString {
        get { return result.hasPostString; }
      }
      public string PostString {
        get { return result.PostString; }
        set { SetPostString(value); }
      }
      public Builder SetPostString(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPostString = true;
        result.postString_ = value;
        return this;
      }
      public Builder ClearPostString() {
        PrepareBuilder();
        result.hasPostString = false;
        result.postString_ = "PostExecute";
        return this;
      }

      public bool HasPreWait {
        get { return result.hasPreWait; }
      }
      public int PreWait {
        get { return result.PreWait; }
        set { SetPreWait(value); }
      }
      public Builder SetPreWait(int value) {
        PrepareBuilder();
        result.hasPreWait = true;
        result.preWait_ = value;
        return this;
      }
      public Builder ClearPreWait() {
        PrepareBuilder();
        result.hasPreWait = false;
        result.preWait_ = 100;
        return this;
      }

      public bool HasDoWait {
        get { return result.hasDoWait; }
      }
      public int DoWait {
        get { return result.DoWait; }
        set { SetDoWait(value); }
      }
      public Builder SetDoWait(int value) {
        PrepareBuilder();
        result.hasDoWait = true;
        result.doWait_ = value;
        return this;
      }
      public Builder ClearDoWait() {
        PrepareBuilder();
        result.hasDoWait = false;
        result.doWait_ = 100;
        return this;
      }

      public bool HasPostWait {
        get { return result.hasPostWait; }
      }
      public int PostWait {
        get { return result.PostWait; }
        set { SetPostWait(value); }
      }
      public Builder SetPostWait(int value) {
        PrepareBuilder();
        result.hasPostWait = true;
        result.postWait_ = value;
        return this;
      }
      public Builder ClearPostWait() {
        PrepareBuilder();
        result.hasPostWait = false;
        result.postWait_ = 100;
        return this;
      }

    }
    /// <summary>
    /// Reading the file descriptor forces Proto.WaitJobParam's static initializer to run, so
    /// Descriptor and the field accessor table are set before this class uses them. The
    /// comparison's result is deliberately ignored.
    /// </summary>
    static WaitJobParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.WaitJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
