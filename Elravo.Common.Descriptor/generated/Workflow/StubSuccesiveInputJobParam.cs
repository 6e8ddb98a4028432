// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.StubSuccesiveInputJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class StubSuccesiveInputJobParam : pb::GeneratedMessage<StubSuccesiveInputJobParam, StubSuccesiveInputJobParam.Builder> {
    private StubSuccesiveInputJobParam() { }
    /// <summary>
    /// The shared empty message: every has-flag is false, JobCommon reads as
    /// JobCommon.DefaultInstance and InputString as "". New builders start from this object, and
    /// MergeFrom treats a reference to it as having nothing to merge.
    /// </summary>
    private static readonly StubSuccesiveInputJobParam defaultInstance = new StubSuccesiveInputJobParam().MakeReadOnly();
    /// <summary>
    /// Names must stay in ordinal sort order because the stream parser looks them up with
    /// Array.BinarySearch. Each name pairs by index with the tag at the same position in the next
    /// array, so both arrays must be changed together.
    /// </summary>
    private static readonly string[] _stubSuccesiveInputJobParamFieldNames = new string[] { "JobCommon", "input_string", "output_string_count" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type: 10 is field 1
    /// length-delimited (1&lt;&lt;3|2), 18 is field 2 length-delimited (2&lt;&lt;3|2), and 24 is
    /// field 3 varint (3&lt;&lt;3|0).
    /// </summary>
    private static readonly uint[] _stubSuccesiveInputJobParamFieldTags = new uint[] { 10, 18, 24 };
    public static StubSuccesiveInputJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override StubSuccesiveInputJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override StubSuccesiveInputJobParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.StubSuccesiveInputJobParam.internal__static_Elravo_Common_Descriptor_Workflow_StubSuccesiveInputJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<StubSuccesiveInputJobParam, StubSuccesiveInputJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.StubSuccesiveInputJobParam.internal__static_Elravo_Common_Descriptor_Workflow_StubSuccesiveInputJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    /// <summary>
    /// Every field keeps a has-flag beside its value. Only flagged fields are written, counted in
    /// the size or copied by MergeFrom, so an explicitly set 0 or "" is still sent while an unset
    /// one is not.
    /// </summary>
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      // jobCommon_ is null on a new instance and after ClearJobCommon, so the getter falls back to
      // the shared empty JobCommon and never returns null.
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int InputStringFieldNumber = 2;
    private bool hasInputString;
    private string inputString_ = "";
    public bool HasInputString {
      get { return hasInputString; }
    }
    public string InputString {
      get { return inputString_; }
    }

    public const int OutputStringCountFieldNumber = 3;
    private bool hasOutputStringCount;
    private int outputStringCount_ = 0;
    public bool HasOutputStringCount {
      get { return hasOutputStringCount; }
    }
    public int OutputStringCount {
      get { return outputStringCount_; }
    }

    public override bool IsInitialized {
      get {
        // Only a present JobCommon can make this message uninitialized; the string and the count
        // carry no condition of their own.
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size is computed and cached before anything is written, so later SerializedSize reads
      // come from the memo.
      CalcSerializedSize();
      string[] field_names = _stubSuccesiveInputJobParamFieldNames;
      // Fields go out in field-number order, each with its number and its name from the sorted
      // array (0 "JobCommon", 1 "input_string", 2 "output_string_count"). Unrecognized fields kept
      // from parsing are written back after them.
      if (hasJobCommon) {
        output.WriteMessage(1, field_names[0], JobCommon);
      }
      if (hasInputString) {
        output.WriteString(2, field_names[1], InputString);
      }
      if (hasOutputStringCount) {
        output.WriteInt32(3, field_names[2], OutputStringCount);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed yet", since a real size is never negative. The size is worked out
    /// once and then reused, so it assumes the message does not change after it is first measured.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // Example: InputString "abc" costs 1 tag byte + 1 length byte + 3 bytes = 5.
      // OutputStringCount 5 costs 1 tag byte + 1 varint byte = 2. With no JobCommon and no unknown
      // fields, the total is 7. A negative count takes 10 varint bytes for its value.
      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasInputString) {
        size += pb::CodedOutputStream.ComputeStringSize(2, InputString);
      }
      if (hasOutputStringCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, OutputStringCount);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows one path: a fresh builder merges the input, then
    /// BuildParsed turns it into the message. The extensionRegistry overloads differ only in
    /// passing the registry down.
    /// </summary>
    public static StubSuccesiveInputJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static StubSuccesiveInputJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static StubSuccesiveInputJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static StubSuccesiveInputJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static StubSuccesiveInputJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static StubSuccesiveInputJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length and merge only that many bytes, so several
    /// messages can be read one after another from one stream.
    /// </summary>
    public static StubSuccesiveInputJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static StubSuccesiveInputJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static StubSuccesiveInputJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static StubSuccesiveInputJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same object and changes nothing. The fields are private and are written only
    /// through a Builder, which stops writing to an object once resultIsReadOnly is set.
    /// </summary>
    private StubSuccesiveInputJobParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder starts out sharing this message and copies it only when it is first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(StubSuccesiveInputJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<StubSuccesiveInputJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Copy-on-write: the builder points at a shared message marked read-only and makes its own
      /// copy in PrepareBuilder on the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(StubSuccesiveInputJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private StubSuccesiveInputJobParam result;

      /// <summary>
      /// Every mutator calls this first. The flag is cleared before MergeFrom(original) so that the
      /// PrepareBuilder call inside MergeFrom returns at once instead of copying again. The
      /// original object is only read, so anyone else holding it sees no change.
      /// </summary>
      private StubSuccesiveInputJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          StubSuccesiveInputJobParam original = result;
          result = new StubSuccesiveInputJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override StubSuccesiveInputJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default; nothing is allocated until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied, so that later
      /// changes made through either builder stay apart.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.StubSuccesiveInputJobParam.Descriptor; }
      }

      public override StubSuccesiveInputJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.StubSuccesiveInputJobParam.DefaultInstance; }
      }

      /// <summary>
      /// After this call the builder and the returned message share one object. The flag makes the
      /// next change copy it first, so the returned message keeps its values.
      /// </summary>
      public override StubSuccesiveInputJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are handed to the base-class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is StubSuccesiveInputJobParam) {
          return MergeFrom((StubSuccesiveInputJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(StubSuccesiveInputJobParam other) {
        // Merging the default instance returns at once, without even the copy in PrepareBuilder.
        if (other == global::Elravo.Common.Descriptor.Workflow.StubSuccesiveInputJobParam.DefaultInstance) return this;
        PrepareBuilder();
        // JobCommon is merged into any value already present, while the string and the count
        // simply overwrite; only fields flagged in other are touched.
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasInputString) {
          InputString = other.InputString;
        }
        if (other.HasOutputStringCount) {
          OutputStringCount = other.OutputStringCount;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream reports no more. The unknown-field builder is created lazily
      /// from the current UnknownFields, so existing unknown data is kept and input with none
      /// allocates nothing.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is input that identifies fields by name. The name is
          // searched in the sorted array and swapped for its tag, so "output_string_count" becomes
          // 24. Names that are not found are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_stubSuccesiveInputJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _stubSuccesiveInputJobParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A real encoded tag is never 0, so a bare zero is rejected as malformed input.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group inside another
              // one. Collected unknown fields are stored before returning early.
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
              // When field 1 appears more than once, each occurrence is merged into the JobCommon
              // already read instead of replacing it.
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // The read writes straight into the result's field, and its return value becomes the
              // has-flag.
              result.hasInputString = input.ReadString(ref result.inputString_);
              break;
            }
            case 24: {
              result.hasOutputStringCount = input.ReadInt32(ref result.outputStringCount_);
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
        // Null is refused; ClearJobCommon is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJobCommon = true;
        result.jobCommon_ = value;
        return this;
      }
      /// <summary>
      /// The nested builder is built at the time of the call, and only the message it yields is
      /// stored.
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
        // When a non-default JobCommon is already present, value is merged over it through a
        // JobCommon builder. Otherwise value is stored as it is. In both cases the field ends up
        // present.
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
        // Setting the field to null lets the getter fall back to JobCommon.DefaultInstance.
        result.hasJobCommon = false;
        result.jobCommon_ = null;
        return this;
      }

      public bool HasInputString {
        get { return result.hasInputString; }
      }
      public string InputString {
        get { return result.InputString; }
        set { SetInputString(value); }
      }
      public Builder SetInputString(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasInputString = true;
        result.inputString_ = value;
        return this;
      }
      public Builder ClearInputString() {
        PrepareBuilder();
        result.hasInputString = false;
        // The field is reset to "" rather than null, so InputString never returns null.
        result.inputString_ = "";
        return this;
      }

      public bool HasOutputStringCount {
        get { return result.hasOutputStringCount; }
      }
      public int OutputStringCount {
        get { return result.OutputStringCount; }
        set { SetOutputStringCount(value); }
      }
      /// <summary>
      /// Any int is accepted, including 0 and negative values. Setting 0 still marks the field as
      /// present.
      /// </summary>
      public Builder SetOutputStringCount(int value) {
        PrepareBuilder();
        result.hasOutputStringCount = true;
        result.outputStringCount_ = value;
        return this;
      }
      public Builder ClearOutputStringCount() {
        PrepareBuilder();
        result.hasOutputStringCount = false;
        result.outputStringCount_ = 0;
        return this;
      }

    }
    /// <summary>
    /// The result of ReferenceEquals is discarded. Reading Descriptor forces the static
    /// initialization of the Proto class, which holds the descriptor and accessor table that
    /// Descriptor and InternalFieldAccessors return.
    /// </summary>
    static StubSuccesiveInputJobParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.StubSuccesiveInputJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
