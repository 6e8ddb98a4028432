// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.ExceptionJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ExceptionJobParam : pb::GeneratedMessage<ExceptionJobParam, ExceptionJobParam.Builder> {
    /// <summary>
    /// The only constructor is private, so instances come from DefaultInstance, a Builder or one of
    /// the ParseFrom methods; each field starts unset with the default given in its initializer.
    /// </summary>
    private ExceptionJobParam() { }
    /// <summary>
    /// A shared instance with every field unset. The Builder starts from it, and MergeFrom compares
    /// against it by reference to skip work.
    /// </summary>
    private static readonly ExceptionJobParam defaultInstance = new ExceptionJobParam().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order, so the parser can find them with Array.BinarySearch;
    /// changing or adding a name means keeping this order and reordering the tags array to match.
    /// </summary>
    private static readonly string[] _exceptionJobParamFieldNames = new string[] { "DoErrorCode", "DoString", "JobCommon", "PostErrorCode", "PostString", "PreErrorCode", "PreString" };
    /// <summary>
    /// Wire tags at the same positions as the names above, each being field number times 8 plus the
    /// wire type: JobCommon is field 1, length-delimited (2), giving 10, and PreErrorCode is field
    /// 5, varint (0), giving 40.
    /// </summary>
    private static readonly uint[] _exceptionJobParamFieldTags = new uint[] { 48, 26, 10, 56, 34, 40, 18 };
    public static ExceptionJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override ExceptionJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ExceptionJobParam ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor is read from the Proto holder class, which the static constructor at the end
    /// of this class forces to initialize first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.ExceptionJobParam.internal__static_Elravo_Common_Descriptor_Workflow_ExceptionJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ExceptionJobParam, ExceptionJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.ExceptionJobParam.internal__static_Elravo_Common_Descriptor_Workflow_ExceptionJobParam__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1 holds a nested JobCommon message; its presence is tracked by hasJobCommon, not by
    /// whether jobCommon_ is null.
    /// </summary>
    public const int JobCommonFieldNumber = 1;
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    /// <summary>
    /// Never returns null: with jobCommon_ null (unset or cleared) it returns
    /// JobCommon.DefaultInstance, so callers must use HasJobCommon to tell unset from empty.
    /// </summary>
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int PreStringFieldNumber = 2;
    private bool hasPreString;
    /// <summary>
    /// This text is what PreString returns while HasPreString is false, but it is never serialized
    /// unless the flag is set.
    /// </summary>
    private string preString_ = "Exception in PreExecute";
    public bool HasPreString {
      get { return hasPreString; }
    }
    public string PreString {
      get { return preString_; }
    }

    public const int DoStringFieldNumber = 3;
    private bool hasDoString;
    /// <summary>
    /// Default for DoString while unset; ClearDoString restores this same text.
    /// </summary>
    private string doString_ = "Exception in DoExecute";
    public bool HasDoString {
      get { return hasDoString; }
    }
    public string DoString {
      get { return doString_; }
    }

    public const int PostStringFieldNumber = 4;
    private bool hasPostString;
    /// <summary>
    /// Default for PostString while unset; ClearPostString restores this same text.
    /// </summary>
    private string postString_ = "Exception in PostExecute";
    public bool HasPostString {
      get { return hasPostString; }
    }
    public string PostString {
      get { return postString_; }
    }

    public const int PreErrorCodeFieldNumber = 5;
    private bool hasPreErrorCode;
    /// <summary>
    /// Error codes default to 0 and, like the strings, are written only when their has-flag is
    /// true, so an explicit 0 and an unset field differ on the wire.
    /// </summary>
    private int preErrorCode_ = 0;
    public bool HasPreErrorCode {
      get { return hasPreErrorCode; }
    }
    public int PreErrorCode {
      get { return preErrorCode_; }
    }

    public const int DoErrorCodeFieldNumber = 6;
    private bool hasDoErrorCode;
    private int doErrorCode_ = 0;
    public bool HasDoErrorCode {
      get { return hasDoErrorCode; }
    }
    public int DoErrorCode {
      get { return doErrorCode_; }
    }

    public const int PostErrorCodeFieldNumber = 7;
    private bool hasPostErrorCode;
    private int postErrorCode_ = 0;
    public bool HasPostErrorCode {
      get { return hasPostErrorCode; }
    }
    public int PostErrorCode {
      get { return postErrorCode_; }
    }

    /// <summary>
    /// No field is required here, so only a present JobCommon can make the message uninitialized,
    /// by being uninitialized itself.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, each only when its has-flag is set.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Sizes are computed and memoized before writing so that the nested JobCommon message has
      // its length ready when it is written as a length-prefixed field.
      CalcSerializedSize();
      string[] field_names = _exceptionJobParamFieldNames;
      if (hasJobCommon) {
        // field_names is indexed by sorted position, not by field number: JobCommon is index 2 and
        // PreString is index 6 in the names array.
        output.WriteMessage(1, field_names[2], JobCommon);
      }
      if (hasPreString) {
        output.WriteString(2, field_names[6], PreString);
      }
      if (hasDoString) {
        output.WriteString(3, field_names[1], DoString);
      }
      if (hasPostString) {
        output.WriteString(4, field_names[4], PostString);
      }
      if (hasPreErrorCode) {
        output.WriteInt32(5, field_names[5], PreErrorCode);
      }
      if (hasDoErrorCode) {
        output.WriteInt32(6, field_names[0], DoErrorCode);
      }
      if (hasPostErrorCode) {
        output.WriteInt32(7, field_names[3], PostErrorCode);
      }
      // Unknown fields kept from parsing are written after all known fields, so they survive a
      // parse and rewrite.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means not yet computed. The cache is never reset, which relies on a message
    /// not changing once the Builder hands it out.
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
    /// Sums the tag and payload size of each present field plus the unknown fields, then caches the
    /// total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobCommon) {
        // The size of a message field includes its tag, a length prefix and the nested message's
        // own serialized size.
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasPreString) {
        // For example, PreString set to its 23-character default costs 1 tag byte, 1 length byte
        // and 23 bytes, or 25 in all.
        size += pb::CodedOutputStream.ComputeStringSize(2, PreString);
      }
      if (hasDoString) {
        size += pb::CodedOutputStream.ComputeStringSize(3, DoString);
      }
      if (hasPostString) {
        size += pb::CodedOutputStream.ComputeStringSize(4, PostString);
      }
      if (hasPreErrorCode) {
        // An int32 is a varint: PreErrorCode 5 costs 1 tag byte plus 1 byte, or 2, while a
        // negative code is sign-extended to 10 bytes, or 11 in all.
        size += pb::CodedOutputStream.ComputeInt32Size(5, PreErrorCode);
      }
      if (hasDoErrorCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, DoErrorCode);
      }
      if (hasPostErrorCode) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, PostErrorCode);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh Builder and calls BuildParsed; the
    /// overloads differ only in input type and in whether an extension registry is supplied.
    /// </summary>
    public static ExceptionJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ExceptionJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ExceptionJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ExceptionJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ExceptionJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ExceptionJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can
    /// follow one another on the same stream.
    /// </summary>
    public static ExceptionJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ExceptionJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ExceptionJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ExceptionJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; whether it may still change is tracked by the Builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private ExceptionJobParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this instance until its first change, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ExceptionJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ExceptionJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new Builder points at the shared default instance and marks it read-only, so nothing is
      /// allocated until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ExceptionJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a built message or the default instance; any change must
      /// first call PrepareBuilder, which swaps in a private copy.
      /// </summary>
      private bool resultIsReadOnly;
      private ExceptionJobParam result;

      /// <summary>
      /// Copy-on-write: when result is shared, a fresh instance is created and the old values are
      /// merged into it, and the flag is cleared first so the MergeFrom call below does not copy
      /// again.
      /// </summary>
      private ExceptionJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          ExceptionJobParam original = result;
          result = new ExceptionJobParam();
          resultIsReadOnly = false;
          // If original is the default instance, MergeFrom returns at once and the fresh instance
          // keeps its field defaults, which already match.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ExceptionJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of clearing fields in place, since result may be
      /// shared with a message already built.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again at no cost; a private one is merged into a new Builder
      /// so the two Builders never change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.ExceptionJobParam.Descriptor; }
      }

      public override ExceptionJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.ExceptionJobParam.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result without checking IsInitialized and marks it shared, so later setters on
      /// this Builder copy it instead of changing the returned message.
      /// </summary>
      public override ExceptionJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type goes to the base class's descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ExceptionJobParam) {
          return MergeFrom((ExceptionJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ExceptionJobParam other) {
        // Merging the default instance changes nothing, so the check skips work, including a copy
        // by PrepareBuilder.
        if (other == global::Elravo.Common.Descriptor.Workflow.ExceptionJobParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasJobCommon) {
          // The nested message is merged field by field rather than replaced, while the scalar
          // fields below simply overwrite.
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
        if (other.HasPreErrorCode) {
          PreErrorCode = other.PreErrorCode;
        }
        if (other.HasDoErrorCode) {
          DoErrorCode = other.DoErrorCode;
        }
        if (other.HasPostErrorCode) {
          PostErrorCode = other.PostErrorCode;
        }
        // Unknown fields from other are added to this Builder's unknown fields rather than
        // replacing them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, storing each known field
      /// straight into result and collecting unrecognized ones into a lazily created unknown-field
      /// builder.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from a reader that gives field names instead of numbers. The
          // name is looked up in the sorted names array and turned into the wire tag at the same
          // position, for example "PreString" into 18.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_exceptionJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _exceptionJobParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name not found is kept as an unknown field and the loop moves on, so that
              // unmatched tag 0 never reaches the InvalidTag case.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A plain tag 0 with no name is never valid, since field numbers start at 1.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside an enclosing one,
              // so reading stops here and control goes back to the caller after saving the unknown
              // fields.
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
            // If JobCommon is already set, the incoming bytes are merged over its current value
            // rather than replacing it, so repeated occurrences of field 1 combine.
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
              // ReadString writes the value through the reference and its return value becomes the
              // has-flag.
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
              // The int32 readers follow the same pattern as the strings: the value goes in
              // through the reference and the return value sets the has-flag.
              result.hasPreErrorCode = input.ReadInt32(ref result.preErrorCode_);
              break;
            }
            case 48: {
              result.hasDoErrorCode = input.ReadInt32(ref result.doErrorCode_);
              break;
            }
            case 56: {
              result.hasPostErrorCode = input.ReadInt32(ref result.postErrorCode_);
              break;
            }
          }
        }

        // Unknown fields are stored only if any were seen, so a clean input leaves the existing
        // set untouched.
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
      /// Null is rejected because an unset field is shown by ClearJobCommon, not by a null value.
      /// </summary>
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJobCommon = true;
        result.jobCommon_ = value;
        return this;
      }
      /// <summary>
      /// Builds the given Builder at once and stores that result, so later changes to
      /// builderForValue do not reach this message.
      /// </summary>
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
        // Both conditions are needed to merge: when the field is unset, or still holds the shared
        // default, value is stored as it is, which avoids copying an empty message.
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
        // The null value makes the JobCommon getter fall back to the default instance.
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
      /// <summary>
      /// Null is rejected for strings too, so PreString never returns null.
      /// </summary>
      public Builder SetPreString(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPreString = true;
        result.preString_ = value;
        return this;
      }
      /// <summary>
      /// Unsets the field and restores the default text that the getter returns while the field is
      /// unset.
      /// </summary>
      public Builder ClearPreString() {
        PrepareBuilder();
        result.hasPreString = false;
        result.preString_ = "Exception in PreExecute";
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
        result.doString_ = "Exception in DoExecute";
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
        result.postString_ = "Exception in PostExecute";
        return this;
      }

      public bool HasPreErrorCode {
        get { return result.hasPreErrorCode; }
      }
      public int PreErrorCode {
        get { return result.PreErrorCode; }
        set { SetPreErrorCode(value); }
      }
      /// <summary>
      /// Any int32 is accepted, including 0 and negative values; the has-flag is set even when the
      /// value equals the default.
      /// </summary>
      public Builder SetPreErrorCode(int value) {
        PrepareBuilder();
        result.hasPreErrorCode = true;
        result.preErrorCode_ = value;
        return this;
      }
      public Builder ClearPreErrorCode() {
        PrepareBuilder();
        result.hasPreErrorCode = false;
        result.preErrorCode_ = 0;
        return this;
      }

      public bool HasDoErrorCode {
        get { return result.hasDoErrorCode; }
      }
      public int DoErrorCode {
        get { return result.DoErrorCode; }
        set { SetDoErrorCode(value); }
      }
      public Builder SetDoErrorCode(int value) {
        PrepareBuilder();
        result.hasDoErrorCode = true;
        result.doErrorCode_ = value;
        return this;
      }
      public Builder ClearDoErrorCode() {
        PrepareBuilder();
        result.hasDoErrorCode = false;
        result.doErrorCode_ = 0;
        return this;
      }

      public bool HasPostErrorCode {
        get { return result.hasPostErrorCode; }
      }
      public int PostErrorCode {
        get { return result.PostErrorCode; }
        set { SetPostErrorCode(value); }
      }
      public Builder SetPostErrorCode(int value) {
        PrepareBuilder();
        result.hasPostErrorCode = true;
        result.postErrorCode_ = value;
        return this;
      }
      public Builder ClearPostErrorCode() {
        PrepareBuilder();
        result.hasPostErrorCode = false;
        result.postErrorCode_ = 0;
        return this;
      }

    }
    /// <summary>
    /// Reading the holder's Descriptor runs that class's static initialization before this type is
    /// used; the ReferenceEquals result itself is discarded.
    /// </summary>
    static ExceptionJobParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.ExceptionJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
