// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.StubSuccesiveInputJobTestorParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class StubSuccesiveInputJobTestorParam : pb::GeneratedMessage<StubSuccesiveInputJobTestorParam, StubSuccesiveInputJobTestorParam.Builder> {
    private StubSuccesiveInputJobTestorParam() { }
    /// <summary>
    /// Builders start from this empty instance: JobCommon reads as the shared empty JobCommon, both
    /// counts as 0 and InputJobString as "". A reference to it passed to MergeFrom is skipped.
    /// </summary>
    private static readonly StubSuccesiveInputJobTestorParam defaultInstance = new StubSuccesiveInputJobTestorParam().MakeReadOnly();
    /// <summary>
    /// Ordinal sorting puts "JobCommon" first, because uppercase letters sort before lowercase
    /// ones. It also puts "input_job_count" (field 4) ahead of "input_job_string" (field 3).
    /// BinarySearch during parsing depends on exactly this order.
    /// </summary>
    private static readonly string[] _stubSuccesiveInputJobTestorParamFieldNames = new string[] { "JobCommon", "data_split_count", "input_job_count", "input_job_string" };
    /// <summary>
    /// Tags follow the name order, not the field order: 10 is field 1 length-delimited, 16 is field
    /// 2 varint (2&lt;&lt;3|0), 32 is field 4 varint (4&lt;&lt;3|0), and 26 is field 3
    /// length-delimited (3&lt;&lt;3|2).
    /// </summary>
    private static readonly uint[] _stubSuccesiveInputJobTestorParamFieldTags = new uint[] { 10, 16, 32, 26 };
    public static StubSuccesiveInputJobTestorParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override StubSuccesiveInputJobTestorParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override StubSuccesiveInputJobTestorParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.StubSuccesiveInputJobTestorParam.internal__static_Elravo_Common_Descriptor_Workflow_StubSuccesiveInputJobTestorParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<StubSuccesiveInputJobTestorParam, StubSuccesiveInputJobTestorParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.StubSuccesiveInputJobTestorParam.internal__static_Elravo_Common_Descriptor_Workflow_StubSuccesiveInputJobTestorParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      // jobCommon_ stays null until it is set and again after ClearJobCommon, so the getter
      // substitutes JobCommon.DefaultInstance and never returns null.
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int DataSplitCountFieldNumber = 2;
    /// <summary>
    /// The has-flag, not the value, decides whether DataSplitCount is written, sized or merged, so
    /// an explicitly set 0 still counts as present.
    /// </summary>
    private bool hasDataSplitCount;
    private int dataSplitCount_ = 0;
    public bool HasDataSplitCount {
      get { return hasDataSplitCount; }
    }
    public int DataSplitCount {
      get { return dataSplitCount_; }
    }

    public const int InputJobStringFieldNumber = 3;
    private bool hasInputJobString;
    private string inputJobString_ = "";
    public bool HasInputJobString {
      get { return hasInputJobString; }
    }
    public string InputJobString {
      get { return inputJobString_; }
    }

    public const int InputJobCountFieldNumber = 4;
    private bool hasInputJobCount;
    private int inputJobCount_ = 0;
    public bool HasInputJobCount {
      get { return hasInputJobCount; }
    }
    public int InputJobCount {
      get { return inputJobCount_; }
    }

    public override bool IsInitialized {
      get {
        // Only the nested JobCommon, when present, can fail this check; the counts and the string
        // impose nothing.
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size is cached before writing, so later SerializedSize calls read the memo instead of
      // recomputing.
      CalcSerializedSize();
      string[] field_names = _stubSuccesiveInputJobTestorParamFieldNames;
      // Fields are written in field-number order 1 to 4, followed by any unknown fields kept from
      // parsing.
      if (hasJobCommon) {
        output.WriteMessage(1, field_names[0], JobCommon);
      }
      if (hasDataSplitCount) {
        output.WriteInt32(2, field_names[1], DataSplitCount);
      }
      if (hasInputJobString) {
        // Index 3 is right here: in the sorted name array "input_job_string" sits at 3 and
        // "input_job_count" at 2. Field numbers and array indexes therefore differ for fields 3
        // and 4.
        output.WriteString(3, field_names[3], InputJobString);
      }
      if (hasInputJobCount) {
        output.WriteInt32(4, field_names[2], InputJobCount);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 is the "not yet measured" marker. Once stored, the size is reused on every call, which
    /// assumes the message is not changed afterwards.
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

      // Example: DataSplitCount 4 costs 1 tag + 1 varint byte = 2. InputJobString "ab" costs 1 tag
      // + 1 length + 2 bytes = 4. InputJobCount 300 needs two varint bytes (nine bits), so 1 + 2 =
      // 3. Without JobCommon or unknown fields, the total is 9.
      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasDataSplitCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DataSplitCount);
      }
      if (hasInputJobString) {
        size += pb::CodedOutputStream.ComputeStringSize(3, InputJobString);
      }
      if (hasInputJobCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, InputJobCount);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a builder, merges the input into it and finishes with
    /// BuildParsed. The registry overloads only forward extensionRegistry.
    /// </summary>
    public static StubSuccesiveInputJobTestorParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static StubSuccesiveInputJobTestorParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static StubSuccesiveInputJobTestorParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static StubSuccesiveInputJobTestorParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static StubSuccesiveInputJobTestorParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static StubSuccesiveInputJobTestorParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// These read a varint length prefix and then exactly that many bytes, which lets several
    /// messages share one stream.
    /// </summary>
    public static StubSuccesiveInputJobTestorParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static StubSuccesiveInputJobTestorParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static StubSuccesiveInputJobTestorParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static StubSuccesiveInputJobTestorParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Changes nothing and returns this. Only Builder code writes the private fields, and it stops
    /// writing to an object once its resultIsReadOnly flag is set.
    /// </summary>
    private StubSuccesiveInputJobTestorParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message until its first change forces a copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(StubSuccesiveInputJobTestorParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<StubSuccesiveInputJobTestorParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder holds a shared, read-only message and copies it only when a mutator calls
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(StubSuccesiveInputJobTestorParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private StubSuccesiveInputJobTestorParam result;

      /// <summary>
      /// Every mutator calls this first. The flag is cleared before MergeFrom(original) so that the
      /// nested PrepareBuilder call does not copy a second time. The original shared object is only
      /// read, so it stays as it was.
      /// </summary>
      private StubSuccesiveInputJobTestorParam PrepareBuilder() {
        if (resultIsReadOnly) {
          StubSuccesiveInputJobTestorParam original = result;
          result = new StubSuccesiveInputJobTestorParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override StubSuccesiveInputJobTestorParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing back at the shared default; no copy is made until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared. A writable result is copied so that the two builders do
      /// not see each other's later changes.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.StubSuccesiveInputJobTestorParam.Descriptor; }
      }

      public override StubSuccesiveInputJobTestorParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.StubSuccesiveInputJobTestorParam.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and hands it out. Any later change on this builder copies
      /// first, so the returned message keeps its values.
      /// </summary>
      public override StubSuccesiveInputJobTestorParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type are passed to the base-class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is StubSuccesiveInputJobTestorParam) {
          return MergeFrom((StubSuccesiveInputJobTestorParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(StubSuccesiveInputJobTestorParam other) {
        // The default instance carries no flagged fields, so merging it returns at once and skips
        // the copy.
        if (other == global::Elravo.Common.Descriptor.Workflow.StubSuccesiveInputJobTestorParam.DefaultInstance) return this;
        PrepareBuilder();
        // A present JobCommon is merged into the current one; the two counts and the string
        // overwrite. Fields not flagged in other keep their current values.
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasDataSplitCount) {
          DataSplitCount = other.DataSplitCount;
        }
        if (other.HasInputJobString) {
          InputJobString = other.InputJobString;
        }
        if (other.HasInputJobCount) {
          InputJobCount = other.InputJobCount;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports no more input. The unknown-field builder is made only when
      /// first needed, seeded from the current UnknownFields so that earlier unknown data survives.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input names its fields. The name is found by binary
          // search and replaced with its tag: "input_job_count" sits at index 2 and gives 32,
          // which is field 4. A name that is not found is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_stubSuccesiveInputJobTestorParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _stubSuccesiveInputJobTestorParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // No valid encoded tag is 0, so a plain zero tag is rejected as invalid input.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside another message.
              // The unknown fields gathered so far are saved before returning.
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
              // A repeated field 1 is merged with the JobCommon already read, so its parts combine
              // instead of replacing one another.
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              // ReadInt32 fills the field through ref and returns whether it read a value; that
              // result becomes the has-flag.
              result.hasDataSplitCount = input.ReadInt32(ref result.dataSplitCount_);
              break;
            }
            case 26: {
              result.hasInputJobString = input.ReadString(ref result.inputJobString_);
              break;
            }
            case 32: {
              // Tag 32 is field 4. The switch matches on the tag value, so the order of the cases
              // and of the tag array does not matter here.
              result.hasInputJobCount = input.ReadInt32(ref result.inputJobCount_);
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
        // Null is rejected; ClearJobCommon is the way to remove the value.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJobCommon = true;
        result.jobCommon_ = value;
        return this;
      }
      /// <summary>
      /// builderForValue is built right away, and only the resulting message is kept.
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
        // An existing non-default JobCommon is combined with value through a JobCommon builder.
        // Otherwise value replaces it directly. Either way the has-flag ends up true.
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
        // With the field null, the JobCommon getter returns JobCommon.DefaultInstance.
        result.jobCommon_ = null;
        return this;
      }

      public bool HasDataSplitCount {
        get { return result.hasDataSplitCount; }
      }
      public int DataSplitCount {
        get { return result.DataSplitCount; }
        set { SetDataSplitCount(value); }
      }
      /// <summary>
      /// No range check: 0 and negative values are stored, and the field becomes present even for
      /// 0.
      /// </summary>
      public Builder SetDataSplitCount(int value) {
        PrepareBuilder();
        result.hasDataSplitCount = true;
        result.dataSplitCount_ = value;
        return this;
      }
      public Builder ClearDataSplitCount() {
        PrepareBuilder();
        result.hasDataSplitCount = false;
        result.dataSplitCount_ = 0;
        return this;
      }

      public bool HasInputJobString {
        get { return result.hasInputJobString; }
      }
      public string InputJobString {
        get { return result.InputJobString; }
        set { SetInputJobString(value); }
      }
      public Builder SetInputJobString(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasInputJobString = true;
        result.inputJobString_ = value;
        return this;
      }
      public Builder ClearInputJobString() {
        PrepareBuilder();
        result.hasInputJobString = false;
        // The field goes back to "" so that InputJobString never yields null after a clear.
        result.inputJobString_ = "";
        return this;
      }

      public bool HasInputJobCount {
        get { return result.hasInputJobCount; }
      }
      public int InputJobCount {
        get { return result.InputJobCount; }
        set { SetInputJobCount(value); }
      }
      public Builder SetInputJobCount(int value) {
        PrepareBuilder();
        result.hasInputJobCount = true;
        result.inputJobCount_ = value;
        return this;
      }
      public Builder ClearInputJobCount() {
        PrepareBuilder();
        // Clearing resets both the flag and the value. HasInputJobCount is then the only way to
        // tell an unset count from an explicit 0.
        result.hasInputJobCount = false;
        result.inputJobCount_ = 0;
        return this;
      }

    }
    /// <summary>
    /// The discarded ReferenceEquals call exists only to read Descriptor, which triggers static
    /// initialization of the Proto class that supplies Descriptor and the field accessor table.
    /// </summary>
    static StubSuccesiveInputJobTestorParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.StubSuccesiveInputJobTestorParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
