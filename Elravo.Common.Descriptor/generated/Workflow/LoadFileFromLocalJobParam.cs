// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.LoadFileFromLocalJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class LoadFileFromLocalJobParam : pb::GeneratedMessage<LoadFileFromLocalJobParam, LoadFileFromLocalJobParam.Builder> {
    /// <summary>
    /// Private, so instances come only from the static default, from builders and from parsing. A
    /// builder always copies an existing instance before changing anything.
    /// </summary>
    private LoadFileFromLocalJobParam() { }
    /// <summary>
    /// Shared empty message, frozen when the type is initialized so its path list can no longer
    /// change. New builders and Clear point at it, and MergeFrom skips it by reference comparison.
    /// </summary>
    private static readonly LoadFileFromLocalJobParam defaultInstance = new LoadFileFromLocalJobParam().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order so MergeFrom can binary-search it. "file_paths" sorts before
    /// "job_common", which is why WriteTo takes the job_common name from index 1.
    /// </summary>
    private static readonly string[] _loadFileFromLocalJobParamFieldNames = new string[] { "file_paths", "job_common" };
    /// <summary>
    /// Tags parallel to the sorted names. Each is the field number times 8 plus wire type 2
    /// (length-delimited): file_paths is 2*8+2 = 18 and job_common is 1*8+2 = 10.
    /// </summary>
    private static readonly uint[] _loadFileFromLocalJobParamFieldTags = new uint[] { 18, 10 };
    public static LoadFileFromLocalJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override LoadFileFromLocalJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override LoadFileFromLocalJobParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.LoadFileFromLocalJobParam.internal__static_Elravo_Common_Descriptor_Workflow_LoadFileFromLocalJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<LoadFileFromLocalJobParam, LoadFileFromLocalJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.LoadFileFromLocalJobParam.internal__static_Elravo_Common_Descriptor_Workflow_LoadFileFromLocalJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      // Never returns null. An unset or cleared field yields the shared empty JobCommon, so only
      // HasJobCommon tells an absent value from an empty one.
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int FilePathsFieldNumber = 2;
    /// <summary>
    /// Each instance starts with its own empty list. MakeReadOnly freezes it, and builders only
    /// edit the list of their own private copy.
    /// </summary>
    private pbc::PopsicleList<string> filePaths_ = new pbc::PopsicleList<string>();
    public scg::IList<string> FilePathsList {
      // Wrapped read-only, so a built message cannot be changed through this list; paths are
      // changed through the builder.
      get { return pbc::Lists.AsReadOnly(filePaths_); }
    }
    public int FilePathsCount {
      get { return filePaths_.Count; }
    }
    public string GetFilePaths(int index) {
      // The index must lie between 0 and FilePathsCount - 1; the list indexer rejects anything
      // else.
      return filePaths_[index];
    }

    /// <summary>
    /// No field is required here. The check fails only when a present JobCommon is itself
    /// uninitialized; an absent JobCommon or an empty path list passes.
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
      // Computes and caches this message's size before writing, so any later SerializedSize call
      // returns the stored value.
      CalcSerializedSize();
      string[] field_names = _loadFileFromLocalJobParamFieldNames;
      if (hasJobCommon) {
        // Fields are written in field-number order, but names are taken by their position in the
        // alphabetically sorted array.
        output.WriteMessage(1, field_names[1], JobCommon);
      }
      // An empty list writes nothing. A message with no paths and no JobCommon therefore writes
      // only its unknown fields, and zero bytes if there are none.
      if (filePaths_.Count > 0) {
        output.WriteStringArray(2, field_names[0], filePaths_);
      }
      // Fields that were read but not recognized are written after the known ones, so parsing and
      // then writing keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed"; a real size is never negative. The cache is never reset, so it
    /// relies on the instance not changing after its size is first requested.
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
    /// Sums the tag, length prefix and body of JobCommon, then every path, then the unknown fields,
    /// and stores the total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      {
        int dataSize = 0;
        // ComputeStringSizeNoTag counts the varint length prefix plus the UTF-8 bytes of the
        // string.
        foreach (string element in FilePathsList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        // Each element carries its own one-byte tag 18. Example: paths "a" and "bc" give 1+1 and
        // 1+2, so dataSize is 5, and two tag bytes make 7 in all.
        size += 1 * filePaths_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static LoadFileFromLocalJobParam ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload merges the input into a fresh builder and finishes with
      // BuildParsed, which returns a new frozen instance. Within the input, a repeated JobCommon
      // merges and paths append.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static LoadFileFromLocalJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static LoadFileFromLocalJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static LoadFileFromLocalJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static LoadFileFromLocalJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static LoadFileFromLocalJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static LoadFileFromLocalJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited forms read a varint length first and parse exactly that many bytes, so
      // several messages can be read one after another from one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static LoadFileFromLocalJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static LoadFileFromLocalJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static LoadFileFromLocalJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private LoadFileFromLocalJobParam MakeReadOnly() {
      // Freezes the path list in place and returns the same object without copying it. Any further
      // change through a builder must first copy, which PrepareBuilder does.
      filePaths_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(LoadFileFromLocalJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<LoadFileFromLocalJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts out pointing at the frozen default; the flag records that result must be copied
        // before any write.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(LoadFileFromLocalJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private LoadFileFromLocalJobParam result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. The flag is cleared before MergeFrom
      /// because MergeFrom calls back into this method; with the flag still set, it would start
      /// another copy and never finish.
      /// </summary>
      private LoadFileFromLocalJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          LoadFileFromLocalJobParam original = result;
          result = new LoadFileFromLocalJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        // Reads result directly, so asking does not force a private copy.
        get { return result.IsInitialized; }
      }

      protected override LoadFileFromLocalJobParam MessageBeingBuilt {
        // The base class always gets a private, mutable instance, never the shared frozen one.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops any private copy instead of clearing it in place, so a message already returned by
        // BuildPartial keeps its contents.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A frozen result can be shared by both builders. A mutable one is copied into the new
        // builder, so changes in one never appear in the other.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.LoadFileFromLocalJobParam.Descriptor; }
      }

      public override LoadFileFromLocalJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.LoadFileFromLocalJobParam.DefaultInstance; }
      }

      public override LoadFileFromLocalJobParam BuildPartial() {
        // Repeated calls return the same instance without freezing it again.
        if (resultIsReadOnly) {
          return result;
        }
        // The result is marked shared again, so the next change goes through PrepareBuilder and
        // copies it instead of altering the message just returned.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of this type take the typed path; any other message is merged field by field by
        // the base class.
        if (other is LoadFileFromLocalJobParam) {
          return MergeFrom((LoadFileFromLocalJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(LoadFileFromLocalJobParam other) {
        // Reference check only: the shared default adds nothing, so no copy is made. An empty
        // instance that is a different object still runs through the steps below.
        if (other == global::Elravo.Common.Descriptor.Workflow.LoadFileFromLocalJobParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasJobCommon) {
          // An existing JobCommon is combined with the incoming one rather than replaced.
          MergeJobCommon(other.JobCommon);
        }
        if (other.filePaths_.Count != 0) {
          // Paths are appended and not deduplicated. A builder holding ["x"] merged with ["x","y"]
          // ends with ["x","x","y"].
          result.filePaths_.Add(other.filePaths_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input reports no more. Unknown tags go into a builder created on
      /// first need and seeded with the existing unknown fields. That builder is stored at the end,
      /// or early when an end-group tag closes this message.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 paired with a name comes from a reader that reports field names instead of
          // numbers. The name is mapped to its tag through the sorted name array; a name that is
          // not found is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_loadFileFromLocalJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _loadFileFromLocalJobParamFieldTags[field_ordinal];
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
              // A literal tag 0 with no name is never valid in the wire format, so parsing stops
              // with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was being read as a group and ends here, so
              // control returns to the enclosing reader.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognized field is kept rather than dropped, so WriteTo can emit it again.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              // A second occurrence of field 1 in the input merges into the first, as protobuf
              // does for embedded messages; without this step only the last occurrence would
              // remain.
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial accepts a JobCommon that is not fully initialized. Assigning through
              // the property goes through SetJobCommon, which sets the presence flag.
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Every string read under tag 18 is appended, and earlier paths are kept.
              input.ReadStringArray(tag, field_name, result.filePaths_);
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
        // Reads without forcing a copy, and returns the shared empty JobCommon when the field is
        // unset.
        get { return result.JobCommon; }
        set { SetJobCommon(value); }
      }
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        // Null is rejected; ClearJobCommon is the way to remove the field.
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
        // Build, unlike the BuildPartial used while parsing, checks that the nested message is
        // initialized.
        result.jobCommon_ = builderForValue.Build();
        return this;
      }
      public Builder MergeJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // A value that is present and not the shared default is combined field by field with
        // value. An absent field, or one holding the default, simply takes value, since there is
        // nothing to combine.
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
        // Setting null makes the message getter fall back to the shared empty JobCommon.
        result.jobCommon_ = null;
        return this;
      }

      public pbc::IPopsicleList<string> FilePathsList {
        // Copies a shared result first, then returns the builder's own mutable list, so edits
        // through it change this builder directly.
        get { return PrepareBuilder().filePaths_; }
      }
      public int FilePathsCount {
        // Reads result without forcing a copy.
        get { return result.FilePathsCount; }
      }
      public string GetFilePaths(int index) {
        return result.GetFilePaths(index);
      }
      public Builder SetFilePaths(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Replaces an existing element; the index must already exist, because this does not grow
        // the list.
        result.filePaths_[index] = value;
        return this;
      }
      public Builder AddFilePaths(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Duplicates are kept.
        result.filePaths_.Add(value);
        return this;
      }
      public Builder AddRangeFilePaths(scg::IEnumerable<string> values) {
        PrepareBuilder();
        // Appends every element of values, in order.
        result.filePaths_.Add(values);
        return this;
      }
      public Builder ClearFilePaths() {
        PrepareBuilder();
        // Empties only this builder's private list; messages built earlier keep their paths.
        result.filePaths_.Clear();
        return this;
      }

    }
    static LoadFileFromLocalJobParam() {
      // Reading this static property runs the Proto holder class's type initializer, so the
      // descriptor and accessor table exist before Descriptor or InternalFieldAccessors is used.
      // The comparison result is discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.LoadFileFromLocalJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
