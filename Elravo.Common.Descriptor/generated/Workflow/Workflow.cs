// Generated from Workflow.proto, a schema written from its callers, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow.Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class Workflow {
    /// <summary>
    /// These descriptor and accessor-table fields stay null until the assigner in the static
    /// constructor runs. Each message class's static constructor reads Descriptor first so they are
    /// filled before use.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_WorkflowDescription__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.WorkflowDescription, global::Elravo.Common.Descriptor.Workflow.WorkflowDescription.Builder> internal__static_Elravo_Common_Descriptor_Workflow_WorkflowDescription__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_SerializedJob__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SerializedJob, global::Elravo.Common.Descriptor.Workflow.SerializedJob.Builder> internal__static_Elravo_Common_Descriptor_Workflow_SerializedJob__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_Workflow__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.Workflow, global::Elravo.Common.Descriptor.Workflow.Workflow.Builder> internal__static_Elravo_Common_Descriptor_Workflow_Workflow__FieldAccessorTable;
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Workflow_Workflow_LogEntry__Descriptor;
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry, global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry.Builder> internal__static_Elravo_Common_Descriptor_Workflow_Workflow_LogEntry__FieldAccessorTable;

    /// <summary>
    /// No extensions are declared, so the registry created in the assigner and returned to the
    /// library stays empty.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// This holds the root of the file's descriptors, set once by the assigner. Descriptor returns
    /// null only if read before the static constructor has finished.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// The static constructor turns the embedded text into bytes with Convert.FromBase64String. It
    /// passes them to InternalBuildGeneratedFileFrom with an empty dependency list, and the library
    /// calls the assigner below with the finished FileDescriptor.
    /// </summary>
    static Workflow() {
      // The pieces are joined into one base64 string before decoding. The split into lines has no
      // meaning, but the joined text must stay a complete base64 encoding of the descriptor or the
      // conversion throws.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5Xb3JrZmxvdy5wcm90bxIgUm9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuV29y", 
            "a2Zsb3ciNAoTV29ya2Zsb3dEZXNjcmlwdGlvbhIMCgRuYW1lGAEgASgJEg8K", 
            "B2NvbW1lbnQYAiABKAkiMQoNU2VyaWFsaXplZEpvYhIOCgZqb2JfaWQYASAB", 
            "KAkSEAoIam9iX2RhdGEYAiABKAwi7gYKCFdvcmtmbG93EgwKBHV1aWQYASAB", 
            "KAkSFAoMY3JlYXRlZF9kYXRlGAIgASgJEhQKDHVwZGF0ZWRfZGF0ZRgDIAEo", 
            "CRIcChRyZXF1aXJlX2NvbmZpcm1hdGlvbhgEIAEoCBIQCghpY29uX3VyaRgF", 
            "IAEoCRIRCglpY29uX2RhdGEYBiABKAkSFQoNYWNjZXNzX3JpZ2h0cxgHIAEo", 
            "CRJKCgtkZXNjcmlwdGlvbhgIIAEoCzI1LlJvZGVtLkNvbW1vbi5EZXNjcmlw", 
            "dG9yLldvcmtmbG93LldvcmtmbG93RGVzY3JpcHRpb24STgoNd29ya2Zsb3df", 
            "dHlwZRgJIAEoDjI3LlJvZGVtLkNvbW1vbi5EZXNjcmlwdG9yLldvcmtmbG93", 
            "LldvcmtmbG93LldvcmtmbG93VHlwZRJDCgppbnB1dF9qb2JzGAogAygLMi8u", 
            "Um9kZW0uQ29tbW9uLkRlc2NyaXB0b3IuV29ya2Zsb3cuU2VyaWFsaXplZEpv", 
            "YhJECgtmaWx0ZXJfam9icxgLIAMoCzIvLlJvZGVtLkNvbW1vbi5EZXNjcmlw", 
            "dG9yLldvcmtmbG93LlNlcmlhbGl6ZWRKb2ISRAoLb3V0cHV0X2pvYnMYDCAD", 
            "KAsyLy5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5Xb3JrZmxvdy5TZXJpYWxp", 
            "emVkSm9iEiMKG2lzX3B1c2hfd29ya2Zsb3dfZm9yX2ltcG9ydBgNIAEoCBIa", 
            "ChJpc19leHBvcnRfd29ya2Zsb3cYDiABKAgSGAoQdXVpZF93aGVuX2V4cG9y", 
            "dBgPIAEoCRInCh9hcHBsaWNhdGlvbl92ZXJzaW9uX3doZW5fZXhwb3J0GBAg", 
            "ASgJEksKDmxvZ19kaWN0aW9uYWx5GBEgAygLMjMuUm9kZW0uQ29tbW9uLkRl", 
            "c2NyaXB0b3IuV29ya2Zsb3cuV29ya2Zsb3cuTG9nRW50cnkaJgoITG9nRW50", 
            "cnkSCwoDa2V5GAEgASgJEg0KBXZhbHVlGAIgASgJImgKDFdvcmtmbG93VHlw", 
            "ZRIKCgZOb3JtYWwQABIICgRTY2FuEAESCgoGT3V0cHV0EAISCwoHUGFydGlh", 
            "bBADEgkKBUxhY2FsEAQSDgoKQmFja2dyb3VuZBAFEg4KCkZ1bmN0aW9uYWwQ", 
            "Bg=="));
      // The assigner stores the root descriptor and looks up each message descriptor. It builds a
      // FieldAccessorTable for each one, mapping descriptor fields to the property names listed,
      // which the reflection-based accessors rely on.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // The MessageTypes indexes follow the order in which the embedded descriptor declares its
        // top-level messages. Reordering messages there means changing these indexes too.
        internal__static_Elravo_Common_Descriptor_Workflow_WorkflowDescription__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Workflow_WorkflowDescription__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.WorkflowDescription, global::Elravo.Common.Descriptor.Workflow.WorkflowDescription.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_WorkflowDescription__Descriptor,
                new string[] { "Name", "Comment", });
        internal__static_Elravo_Common_Descriptor_Workflow_SerializedJob__Descriptor = Descriptor.MessageTypes[1];
        internal__static_Elravo_Common_Descriptor_Workflow_SerializedJob__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.SerializedJob, global::Elravo.Common.Descriptor.Workflow.SerializedJob.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_SerializedJob__Descriptor,
                new string[] { "JobId", "JobData", });
        internal__static_Elravo_Common_Descriptor_Workflow_Workflow__Descriptor = Descriptor.MessageTypes[2];
        internal__static_Elravo_Common_Descriptor_Workflow_Workflow__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.Workflow, global::Elravo.Common.Descriptor.Workflow.Workflow.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_Workflow__Descriptor,
                new string[] { "Uuid", "CreatedDate", "UpdatedDate", "RequireConfirmation", "IconUri", "IconData", "AccessRights", "Description", "WorkflowType", "InputJobs", "FilterJobs", "OutputJobs", "IsPushWorkflowForImport", "IsExportWorkflow", "UuidWhenExport", "ApplicationVersionWhenExport", "LogDictionaly", });
        // LogEntry is nested in Workflow, so it is reached through the Workflow descriptor's
        // NestedTypes rather than the file's MessageTypes.
        internal__static_Elravo_Common_Descriptor_Workflow_Workflow_LogEntry__Descriptor = internal__static_Elravo_Common_Descriptor_Workflow_Workflow__Descriptor.NestedTypes[0];
        internal__static_Elravo_Common_Descriptor_Workflow_Workflow_LogEntry__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry, global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry.Builder>(internal__static_Elravo_Common_Descriptor_Workflow_Workflow_LogEntry__Descriptor,
                new string[] { "Key", "Value", });
        // The delegate returns a registry filled by RegisterAllExtensions, which here adds
        // nothing.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means the file imports no other descriptor files. The assigner runs inside
      // this call, before the static constructor returns.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class WorkflowDescription : pb::GeneratedMessage<WorkflowDescription, WorkflowDescription.Builder> {
    /// <summary>
    /// Construction is private; values arrive only through the Builder, which writes the fields
    /// directly.
    /// </summary>
    private WorkflowDescription() { }
    private static readonly WorkflowDescription defaultInstance = new WorkflowDescription().MakeReadOnly();
    /// <summary>
    /// The names are kept in ordinal order for the binary search in MergeFrom: "comment" sorts
    /// before "name". So index 0 pairs with tag 18 (field 2) and index 1 with tag 10 (field 1).
    /// </summary>
    private static readonly string[] _workflowDescriptionFieldNames = new string[] { "comment", "name" };
    /// <summary>
    /// The tags are field*8+2 for both string fields: name 1*8+2 = 10, comment 2*8+2 = 18. They are
    /// listed in the same order as the names array.
    /// </summary>
    private static readonly uint[] _workflowDescriptionFieldTags = new uint[] { 18, 10 };
    public static WorkflowDescription DefaultInstance {
      get { return defaultInstance; }
    }

    public override WorkflowDescription DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override WorkflowDescription ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.Workflow.internal__static_Elravo_Common_Descriptor_Workflow_WorkflowDescription__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<WorkflowDescription, WorkflowDescription.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.Workflow.internal__static_Elravo_Common_Descriptor_Workflow_WorkflowDescription__FieldAccessorTable; }
    }

    public const int NameFieldNumber = 1;
    private bool hasName;
    /// <summary>
    /// Name reads as an empty string until set. HasName, not the value, decides whether the field
    /// is written.
    /// </summary>
    private string name_ = "";
    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
    }

    public const int CommentFieldNumber = 2;
    private bool hasComment;
    private string comment_ = "";
    public bool HasComment {
      get { return hasComment; }
    }
    public string Comment {
      get { return comment_; }
    }

    /// <summary>
    /// There are no required fields and no nested messages, so every instance counts as
    /// initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The cached size is computed first, then name and comment are written in field-number order.
    /// Name takes field_names[1] because of the alphabetical order of the names array.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _workflowDescriptionFieldNames;
      if (hasName) {
        output.WriteString(1, field_names[1], Name);
      }
      if (hasComment) {
        output.WriteString(2, field_names[0], Comment);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. The value is kept for the life of
    /// the instance, which is safe only because built messages are not edited.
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
    /// For example, Name "abc" with no comment costs 1 tag byte + 1 length byte + 3 = 5 bytes. A
    /// comment of 200 ASCII characters costs 1 + 2 (200 needs a two-byte varint) + 200 = 203 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasName) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Name);
      }
      if (hasComment) {
        size += pb::CodedOutputStream.ComputeStringSize(2, Comment);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload parses into a new builder and returns the built message. Missing fields keep
    /// their empty-string defaults.
    /// </summary>
    public static WorkflowDescription ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static WorkflowDescription ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static WorkflowDescription ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static WorkflowDescription ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static WorkflowDescription ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static WorkflowDescription ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads one length-prefixed message, so repeated calls can walk a stream of several
    /// WorkflowDescription records.
    /// </summary>
    public static WorkflowDescription ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static WorkflowDescription ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static WorkflowDescription ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static WorkflowDescription ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There are no lists to freeze here. The read-only state lives in the Builder's flag.
    /// </summary>
    private WorkflowDescription MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this message until its first edit, and then PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(WorkflowDescription prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<WorkflowDescription, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts on the shared default, marked read-only so the first setter makes a
      /// private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(WorkflowDescription cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private WorkflowDescription result;

      /// <summary>
      /// This is the copy-on-write step. resultIsReadOnly is cleared before MergeFrom because
      /// MergeFrom calls PrepareBuilder itself, and with the flag still set it would recurse.
      /// </summary>
      private WorkflowDescription PrepareBuilder() {
        if (resultIsReadOnly) {
          WorkflowDescription original = result;
          result = new WorkflowDescription();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override WorkflowDescription MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared read-only result can be handed to the clone. A result being edited is copied by
      /// merging into a fresh builder, so the two builders do not affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.WorkflowDescription.Descriptor; }
      }

      public override WorkflowDescription DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.WorkflowDescription.DefaultInstance; }
      }

      /// <summary>
      /// The result is marked read-only and returned without checking IsInitialized. A later setter
      /// on this builder copies first, so the returned message keeps its values.
      /// </summary>
      public override WorkflowDescription BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A WorkflowDescription takes the typed merge. Any other message is handled by the base
      /// class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is WorkflowDescription) {
          return MergeFrom((WorkflowDescription) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only present fields are copied, each through its setter. For example, merging {comment:
      /// "x"} into {name: "a"} gives {name: "a", comment: "x"}. Merging {name: "b"} instead gives
      /// {name: "b"}.
      /// </summary>
      public override Builder MergeFrom(WorkflowDescription other) {
        if (other == global::Elravo.Common.Descriptor.Workflow.WorkflowDescription.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasName) {
          Name = other.Name;
        }
        if (other.HasComment) {
          Comment = other.Comment;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// This has the same loop shape as the other messages: ReadTag until the end of input, known
      /// tags straight into result, everything else into a lazily created unknown-field builder
      /// that is stored once at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named input is mapped back to a numeric tag. A name not found gets tag 0 here, but it
          // is routed to the unknown fields before the switch can reject it.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_workflowDescriptionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _workflowDescriptionFieldTags[field_ordinal];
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
              // A zero tag is never valid on the wire and aborts the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group, so parsing
              // returns to the caller.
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
              // The presence flag comes from ReadString's return value. A repeated tag 10
              // overwrites the earlier name.
              result.hasName = input.ReadString(ref result.name_);
              break;
            }
            case 18: {
              result.hasComment = input.ReadString(ref result.comment_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasName {
        get { return result.hasName; }
      }
      public string Name {
        get { return result.Name; }
        set { SetName(value); }
      }
      /// <summary>
      /// A null value throws before the builder is copied or changed.
      /// </summary>
      public Builder SetName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasName = true;
        result.name_ = value;
        return this;
      }
      /// <summary>
      /// The field goes back to an empty string and is no longer written.
      /// </summary>
      public Builder ClearName() {
        PrepareBuilder();
        result.hasName = false;
        result.name_ = "";
        return this;
      }

      public bool HasComment {
        get { return result.hasComment; }
      }
      public string Comment {
        get { return result.Comment; }
        set { SetComment(value); }
      }
      public Builder SetComment(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasComment = true;
        result.comment_ = value;
        return this;
      }
      public Builder ClearComment() {
        PrepareBuilder();
        result.hasComment = false;
        result.comment_ = "";
        return this;
      }

    }
    /// <summary>
    /// Reading the file Descriptor forces Proto.Workflow's static constructor to run, so the
    /// descriptor fields used by this class are set first.
    /// </summary>
    static WorkflowDescription() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.Workflow.Descriptor, null);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SerializedJob : pb::GeneratedMessage<SerializedJob, SerializedJob.Builder> {
    /// <summary>
    /// Construction is private; the Builder fills the fields directly.
    /// </summary>
    private SerializedJob() { }
    private static readonly SerializedJob defaultInstance = new SerializedJob().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal order ("job_data" before "job_id") for the binary search in
    /// MergeFrom. Each one pairs by index with the tag array below.
    /// </summary>
    private static readonly string[] _serializedJobFieldNames = new string[] { "job_data", "job_id" };
    /// <summary>
    /// job_data is field 2, length-delimited: 2*8+2 = 18. job_id is field 1: 1*8+2 = 10. They are
    /// ordered to match the names.
    /// </summary>
    private static readonly uint[] _serializedJobFieldTags = new uint[] { 18, 10 };
    public static SerializedJob DefaultInstance {
      get { return defaultInstance; }
    }

    public override SerializedJob DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SerializedJob ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.Workflow.internal__static_Elravo_Common_Descriptor_Workflow_SerializedJob__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SerializedJob, SerializedJob.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.Workflow.internal__static_Elravo_Common_Descriptor_Workflow_SerializedJob__FieldAccessorTable; }
    }

    public const int JobIdFieldNumber = 1;
    private bool hasJobId;
    /// <summary>
    /// JobId reads as an empty string when unset; HasJobId reports whether it was set.
    /// </summary>
    private string jobId_ = "";
    public bool HasJobId {
      get { return hasJobId; }
    }
    public string JobId {
      get { return jobId_; }
    }

    public const int JobDataFieldNumber = 2;
    private bool hasJobData;
    /// <summary>
    /// JobData defaults to ByteString.Empty rather than null, so callers can read its length
    /// without a null check.
    /// </summary>
    private pb::ByteString jobData_ = pb::ByteString.Empty;
    public bool HasJobData {
      get { return hasJobData; }
    }
    public pb::ByteString JobData {
      get { return jobData_; }
    }

    /// <summary>
    /// There are no required or nested fields, so every SerializedJob counts as initialized. This
    /// lets Workflow's checks on its job lists always pass.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// job_id is written before job_data, in field order, each only when present. Unknown fields
    /// come last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _serializedJobFieldNames;
      if (hasJobId) {
        output.WriteString(1, field_names[1], JobId);
      }
      if (hasJobData) {
        // JobData is written as raw length-prefixed bytes, without any string encoding.
        output.WriteBytes(2, field_names[0], JobData);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size is not computed yet. The cached value is valid because a built
    /// message does not change.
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
    /// For example, JobId "j1" and 300 bytes of JobData cost (1 + 1 + 2) + (1 + 2 + 300) = 307
    /// bytes. 300 needs a two-byte length varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobId) {
        size += pb::CodedOutputStream.ComputeStringSize(1, JobId);
      }
      if (hasJobData) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, JobData);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every overload fills a fresh builder from the input and returns the built message.
    /// </summary>
    public static SerializedJob ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SerializedJob ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SerializedJob ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SerializedJob ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SerializedJob ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SerializedJob ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length and then exactly that many bytes as one SerializedJob.
    /// </summary>
    public static SerializedJob ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SerializedJob ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SerializedJob ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SerializedJob ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There are no repeated fields; being read-only is tracked by the Builder's flag.
    /// </summary>
    private SerializedJob MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this message and copies only if edited.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SerializedJob prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SerializedJob, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts on the shared default, marked read-only, so the default itself is never
      /// written to.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SerializedJob cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private SerializedJob result;

      /// <summary>
      /// This is the copy-on-write step. The flag is cleared before MergeFrom, which calls
      /// PrepareBuilder again and would otherwise recurse.
      /// </summary>
      private SerializedJob PrepareBuilder() {
        if (resultIsReadOnly) {
          SerializedJob original = result;
          result = new SerializedJob();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override SerializedJob MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// The builder points back at the shared default, so the next setter starts from a fresh
      /// copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared read-only result goes straight to the clone. An edited result is copied so the
      /// two builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SerializedJob.Descriptor; }
      }

      public override SerializedJob DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.SerializedJob.DefaultInstance; }
      }

      /// <summary>
      /// The result is marked read-only and returned. Later setters on this builder copy first,
      /// leaving the returned message unchanged.
      /// </summary>
      public override SerializedJob BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// The typed merge handles SerializedJob. Other message types fall through to the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is SerializedJob) {
          return MergeFrom((SerializedJob) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Present fields of other replace the ones here. JobData replaces the whole byte string; the
      /// bytes are not appended.
      /// </summary>
      public override Builder MergeFrom(SerializedJob other) {
        if (other == global::Elravo.Common.Descriptor.Workflow.SerializedJob.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasJobId) {
          JobId = other.JobId;
        }
        if (other.HasJobData) {
          JobData = other.JobData;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// ReadTag drives the loop until the input ends. Known tags 10 and 18 fill result, and all
      /// others are kept as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named input is converted to a numeric tag through the sorted names array. Unknown
          // names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_serializedJobFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _serializedJobFieldTags[field_ordinal];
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
              // Tag 0 is invalid on the wire, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // When this message is read as a group, its end-group tag returns control to the
              // outer parser.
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
              result.hasJobId = input.ReadString(ref result.jobId_);
              break;
            }
            case 18: {
              // ReadBytes fills jobData_ through ref and reports presence. A repeated tag 18
              // replaces the earlier bytes.
              result.hasJobData = input.ReadBytes(ref result.jobData_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasJobId {
        get { return result.hasJobId; }
      }
      public string JobId {
        get { return result.JobId; }
        set { SetJobId(value); }
      }
      public Builder SetJobId(string value) {
        // A null string throws before any copy or change.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJobId = true;
        result.jobId_ = value;
        return this;
      }
      public Builder ClearJobId() {
        PrepareBuilder();
        result.hasJobId = false;
        result.jobId_ = "";
        return this;
      }

      public bool HasJobData {
        get { return result.hasJobData; }
      }
      public pb::ByteString JobData {
        get { return result.JobData; }
        set { SetJobData(value); }
      }
      public Builder SetJobData(pb::ByteString value) {
        // Null is rejected. To store empty data, pass ByteString.Empty; HasJobData then becomes
        // true.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJobData = true;
        result.jobData_ = value;
        return this;
      }
      /// <summary>
      /// The bytes go back to ByteString.Empty and the field is no longer written.
      /// </summary>
      public Builder ClearJobData() {
        PrepareBuilder();
        result.hasJobData = false;
        result.jobData_ = pb::ByteString.Empty;
        return this;
      }

    }
    /// <summary>
    /// Reading Proto.Workflow.Descriptor forces that class's static constructor to run, so the
    /// descriptor fields are set before this class uses them.
    /// </summary>
    static SerializedJob() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.Workflow.Descriptor, null);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Workflow : pb::GeneratedMessage<Workflow, Workflow.Builder> {
    /// <summary>
    /// Construction is private; only the Builder and the static default create instances.
    /// </summary>
    private Workflow() { }
    private static readonly Workflow defaultInstance = new Workflow().MakeReadOnly();
    /// <summary>
    /// MergeFrom looks names up here with an ordinal Array.BinarySearch and takes the tag at the
    /// same index of _workflowFieldTags. WriteTo also reads names by index: uuid uses index 14 and
    /// application_version_when_last_save uses index 17. Any change must keep the two arrays and
    /// those indexes aligned.
    /// </summary>
    private static readonly string[] _workflowFieldNames = new string[] { "access_rights", "application_version_when_export", "created_date", "description", "filter_jobs", "icon_data", "icon_uri", "input_jobs", "is_export_workflow", "is_push_workflow_for_import", "log_dictionaly", "output_jobs", "require_confirmation", "updated_date", "uuid", "uuid_when_export", "workflow_type", "application_version_when_last_save" };
    /// <summary>
    /// Tag = field number * 8 + wire type. uuid is 1*8+2 = 10, require_confirmation is a varint
    /// bool at 4*8+0 = 32, workflow_type is a varint enum at 9*8+0 = 72, log_dictionaly is 17*8+2 =
    /// 138, and field 18 gives 146.
    /// </summary>
    private static readonly uint[] _workflowFieldTags = new uint[] { 58, 130, 18, 66, 90, 50, 42, 82, 112, 104, 138, 98, 32, 26, 10, 122, 72, 146 };
    public static Workflow DefaultInstance {
      get { return defaultInstance; }
    }

    public override Workflow DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override Workflow ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.Workflow.internal__static_Elravo_Common_Descriptor_Workflow_Workflow__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<Workflow, Workflow.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.Workflow.internal__static_Elravo_Common_Descriptor_Workflow_Workflow__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// The numbers are what WriteEnum puts on the wire and what ReadEnum checks incoming values
      /// against. Renumbering a member changes how stored data reads back. Normal (0) is the
      /// default when the field is absent.
      /// </summary>
      public enum WorkflowType {
        Normal = 0,
        Scan = 1,
        Output = 2,
        Partial = 3,
        Lacal = 4,
        Background = 5,
        Functional = 6,
        ScanWorkflow = 7,
        WorkflowTypePush = 8,
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class LogEntry : pb::GeneratedMessage<LogEntry, LogEntry.Builder> {
        /// <summary>
        /// Construction is private; LogEntry.Builder fills the fields.
        /// </summary>
        private LogEntry() { }
        private static readonly LogEntry defaultInstance = new LogEntry().MakeReadOnly();
        /// <summary>
        /// "key" sorts before "value", so here the names array happens to follow field-number
        /// order, and index i pairs with tag i below.
        /// </summary>
        private static readonly string[] _logEntryFieldNames = new string[] { "key", "value" };
        /// <summary>
        /// key is field 1 and value is field 2, both length-delimited: 10 and 18.
        /// </summary>
        private static readonly uint[] _logEntryFieldTags = new uint[] { 10, 18 };
        public static LogEntry DefaultInstance {
          get { return defaultInstance; }
        }

        public override LogEntry DefaultInstanceForType {
          get { return DefaultInstance; }
        }

        protected override LogEntry ThisMessage {
          get { return this; }
        }

        public static pbd::MessageDescriptor Descriptor {
          get { return global::Elravo.Common.Descriptor.Workflow.Proto.Workflow.internal__static_Elravo_Common_Descriptor_Workflow_Workflow_LogEntry__Descriptor; }
        }

        protected override pb::FieldAccess.FieldAccessorTable<LogEntry, LogEntry.Builder> InternalFieldAccessors {
          get { return global::Elravo.Common.Descriptor.Workflow.Proto.Workflow.internal__static_Elravo_Common_Descriptor_Workflow_Workflow_LogEntry__FieldAccessorTable; }
        }

        public const int KeyFieldNumber = 1;
        private bool hasKey;
        /// <summary>
        /// Both key and value read as empty strings until set. Presence is tracked by the has
        /// flags, not by emptiness.
        /// </summary>
        private string key_ = "";
        public bool HasKey {
          get { return hasKey; }
        }
        public string Key {
          get { return key_; }
        }

        public const int ValueFieldNumber = 2;
        private bool hasValue;
        private string value_ = "";
        public bool HasValue {
          get { return hasValue; }
        }
        public string Value {
          get { return value_; }
        }

        /// <summary>
        /// A LogEntry has no required or nested fields, so it always counts as initialized.
        /// </summary>
        public override bool IsInitialized {
          get {
            return true;
          }
        }

        /// <summary>
        /// The size is cached first, then key and value are written in field order, each only when
        /// present.
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          CalcSerializedSize();
          string[] field_names = _logEntryFieldNames;
          if (hasKey) {
            output.WriteString(1, field_names[0], Key);
          }
          if (hasValue) {
            output.WriteString(2, field_names[1], Value);
          }
          UnknownFields.WriteTo(output);
        }

        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
          get {
            int size = memoizedSerializedSize;
            if (size != -1) return size;
            return CalcSerializedSize();
          }
        }

        /// <summary>
        /// For example, key "k" and value "ok" cost (1 + 1 + 1) + (1 + 1 + 2) = 7 bytes.
        /// </summary>
        private int CalcSerializedSize() {
          int size = memoizedSerializedSize;
          if (size != -1) return size;

          size = 0;
          if (hasKey) {
            size += pb::CodedOutputStream.ComputeStringSize(1, Key);
          }
          if (hasValue) {
            size += pb::CodedOutputStream.ComputeStringSize(2, Value);
          }
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
          return size;
        }
        /// <summary>
        /// Each overload builds a LogEntry from a fresh builder. Absent fields stay empty strings.
        /// </summary>
        public static LogEntry ParseFrom(pb::ByteString data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static LogEntry ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static LogEntry ParseFrom(byte[] data) {
          return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
        }
        public static LogEntry ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
        }
        public static LogEntry ParseFrom(global::System.IO.Stream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static LogEntry ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        public static LogEntry ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static LogEntry ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static LogEntry ParseFrom(pb::ICodedInputStream input) {
          return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
        }
        public static LogEntry ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
        }
        /// <summary>
        /// A LogEntry has no lists to freeze; its Builder's flag marks it read-only.
        /// </summary>
        private LogEntry MakeReadOnly() {
          return this;
        }

        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(LogEntry prototype) {
          return new Builder(prototype);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilder<LogEntry, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// The builder starts on the shared default and copies it on the first edit.
          /// </summary>
          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(LogEntry cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }

          private bool resultIsReadOnly;
          private LogEntry result;

          /// <summary>
          /// This is copy-on-write. The flag is cleared before MergeFrom because MergeFrom calls
          /// back into PrepareBuilder.
          /// </summary>
          private LogEntry PrepareBuilder() {
            if (resultIsReadOnly) {
              LogEntry original = result;
              result = new LogEntry();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }

          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }

          protected override LogEntry MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }

          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }

          /// <summary>
          /// A read-only result is shared by the clone. An edited one is copied so the builders do
          /// not share changes.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }

          public override pbd::MessageDescriptor DescriptorForType {
            get { return global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry.Descriptor; }
          }

          public override LogEntry DefaultInstanceForType {
            get { return global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry.DefaultInstance; }
          }

          /// <summary>
          /// The result is frozen by flag and returned. Any later edit on this builder copies
          /// first.
          /// </summary>
          public override LogEntry BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }

          public override Builder MergeFrom(pb::IMessage other) {
            if (other is LogEntry) {
              return MergeFrom((LogEntry) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }

          /// <summary>
          /// Only present key and value are copied. Merging two entries with the same key keeps one
          /// entry, with the value from other if it has one.
          /// </summary>
          public override Builder MergeFrom(LogEntry other) {
            if (other == global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasKey) {
              Key = other.Key;
            }
            if (other.HasValue) {
              Value = other.Value;
            }
            this.MergeUnknownFields(other.UnknownFields);
            return this;
          }

          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }

          /// <summary>
          /// This uses the same parse loop as the outer messages: known tags 10 and 18 go into
          /// result, and everything else is kept as unknown fields.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            pb::UnknownFieldSet.Builder unknownFields = null;
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // Named input is mapped to tags 10 or 18 through the two arrays. Other names are
              // kept as unknown fields.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_logEntryFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _logEntryFieldTags[field_ordinal];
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
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // This returns to the outer parser when the entry is read as a group.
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
                  result.hasKey = input.ReadString(ref result.key_);
                  break;
                }
                case 18: {
                  result.hasValue = input.ReadString(ref result.value_);
                  break;
                }
              }
            }

            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }

          public bool HasKey {
            get { return result.hasKey; }
          }
          public string Key {
            get { return result.Key; }
            set { SetKey(value); }
          }
          /// <summary>
          /// A null key throws before any change. Empty strings are accepted and marked present.
          /// </summary>
          public Builder SetKey(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasKey = true;
            result.key_ = value;
            return this;
          }
          public Builder ClearKey() {
            PrepareBuilder();
            result.hasKey = false;
            result.key_ = "";
            return this;
          }

          public bool HasValue {
            get { return result.hasValue; }
          }
          public string Value {
            get { return result.Value; }
            set { SetValue(value); }
          }
          public Builder SetValue(string value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasValue = true;
            result.value_ = value;
            return this;
          }
          public Builder ClearValue() {
            PrepareBuilder();
            result.hasValue = false;
            result.value_ = "";
            return this;
          }

        }
        /// <summary>
        /// Forces Proto.Workflow's static constructor to run so the descriptors this nested type
        /// reads are set.
        /// </summary>
        static LogEntry() {
          object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.Workflow.Descriptor, null);
        }
      }

    }
    #endregion

    public const int UuidFieldNumber = 1;
    private bool hasUuid;
    /// <summary>
    /// Like every string field of Workflow, Uuid reads as an empty string until set and is written
    /// only when its has flag is true.
    /// </summary>
    private string uuid_ = "";
    public bool HasUuid {
      get { return hasUuid; }
    }
    public string Uuid {
      get { return uuid_; }
    }

    public const int CreatedDateFieldNumber = 2;
    private bool hasCreatedDate;
    private string createdDate_ = "";
    public bool HasCreatedDate {
      get { return hasCreatedDate; }
    }
    public string CreatedDate {
      get { return createdDate_; }
    }

    public const int UpdatedDateFieldNumber = 3;
    private bool hasUpdatedDate;
    private string updatedDate_ = "";
    public bool HasUpdatedDate {
      get { return hasUpdatedDate; }
    }
    public string UpdatedDate {
      get { return updatedDate_; }
    }

    public const int RequireConfirmationFieldNumber = 4;
    private bool hasRequireConfirmation;
    /// <summary>
    /// A RequireConfirmation of false that was never set and one explicitly set to false read the
    /// same. Only HasRequireConfirmation tells them apart, and only the explicit one is written.
    /// </summary>
    private bool requireConfirmation_ = false;
    public bool HasRequireConfirmation {
      get { return hasRequireConfirmation; }
    }
    public bool RequireConfirmation {
      get { return requireConfirmation_; }
    }

    public const int IconUriFieldNumber = 5;
    private bool hasIconUri;
    private string iconUri_ = "";
    public bool HasIconUri {
      get { return hasIconUri; }
    }
    public string IconUri {
      get { return iconUri_; }
    }

    public const int IconDataFieldNumber = 6;
    private bool hasIconData;
    private string iconData_ = "";
    public bool HasIconData {
      get { return hasIconData; }
    }
    public string IconData {
      get { return iconData_; }
    }

    public const int AccessRightsFieldNumber = 7;
    private bool hasAccessRights;
    private string accessRights_ = "";
    public bool HasAccessRights {
      get { return hasAccessRights; }
    }
    public string AccessRights {
      get { return accessRights_; }
    }

    public const int DescriptionFieldNumber = 8;
    private bool hasDescription;
    private global::Elravo.Common.Descriptor.Workflow.WorkflowDescription description_;
    public bool HasDescription {
      get { return hasDescription; }
    }
    public global::Elravo.Common.Descriptor.Workflow.WorkflowDescription Description {
      // The getter never returns null. It falls back to WorkflowDescription.DefaultInstance when
      // no description is stored.
      get { return description_ ?? global::Elravo.Common.Descriptor.Workflow.WorkflowDescription.DefaultInstance; }
    }

    public const int WorkflowTypeFieldNumber = 9;
    private bool hasWorkflowType;
    /// <summary>
    /// Normal is both the initial value and the value ClearWorkflowType restores. Whether the field
    /// is written depends on HasWorkflowType.
    /// </summary>
    private global::Elravo.Common.Descriptor.Workflow.Workflow.Types.WorkflowType workflowType_ = global::Elravo.Common.Descriptor.Workflow.Workflow.Types.WorkflowType.Normal;
    public bool HasWorkflowType {
      get { return hasWorkflowType; }
    }
    public global::Elravo.Common.Descriptor.Workflow.Workflow.Types.WorkflowType WorkflowType {
      get { return workflowType_; }
    }

    public const int InputJobsFieldNumber = 10;
    /// <summary>
    /// A repeated field has no has flag; an empty list means absent. MakeReadOnly freezes the list
    /// when the message is built.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Workflow.SerializedJob> inputJobs_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Workflow.SerializedJob>();
    public scg::IList<global::Elravo.Common.Descriptor.Workflow.SerializedJob> InputJobsList {
      // Callers get a read-only wrapper, so the built message's list cannot be changed through
      // this property.
      get { return pbc::Lists.AsReadOnly(inputJobs_); }
    }
    public int InputJobsCount {
      get { return inputJobs_.Count; }
    }
    public global::Elravo.Common.Descriptor.Workflow.SerializedJob GetInputJobs(int index) {
      // This indexes the list directly, so an index outside 0 to InputJobsCount-1 throws.
      return inputJobs_[index];
    }

    public const int FilterJobsFieldNumber = 11;
    /// <summary>
    /// The same rules hold as for input jobs: empty means absent, and the list is frozen when the
    /// message is built.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Workflow.SerializedJob> filterJobs_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Workflow.SerializedJob>();
    public scg::IList<global::Elravo.Common.Descriptor.Workflow.SerializedJob> FilterJobsList {
      get { return pbc::Lists.AsReadOnly(filterJobs_); }
    }
    public int FilterJobsCount {
      get { return filterJobs_.Count; }
    }
    public global::Elravo.Common.Descriptor.Workflow.SerializedJob GetFilterJobs(int index) {
      return filterJobs_[index];
    }

    public const int OutputJobsFieldNumber = 12;
    /// <summary>
    /// Output jobs are stored the same way and written as field 12 (tag 98), one element per tag.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Workflow.SerializedJob> outputJobs_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Workflow.SerializedJob>();
    public scg::IList<global::Elravo.Common.Descriptor.Workflow.SerializedJob> OutputJobsList {
      get { return pbc::Lists.AsReadOnly(outputJobs_); }
    }
    public int OutputJobsCount {
      get { return outputJobs_.Count; }
    }
    public global::Elravo.Common.Descriptor.Workflow.SerializedJob GetOutputJobs(int index) {
      return outputJobs_[index];
    }

    public const int IsPushWorkflowForImportFieldNumber = 13;
    private bool hasIsPushWorkflowForImport;
    /// <summary>
    /// Defaults to false and is written only when explicitly set.
    /// </summary>
    private bool isPushWorkflowForImport_ = false;
    public bool HasIsPushWorkflowForImport {
      get { return hasIsPushWorkflowForImport; }
    }
    public bool IsPushWorkflowForImport {
      get { return isPushWorkflowForImport_; }
    }

    public const int IsExportWorkflowFieldNumber = 14;
    private bool hasIsExportWorkflow;
    private bool isExportWorkflow_ = false;
    public bool HasIsExportWorkflow {
      get { return hasIsExportWorkflow; }
    }
    public bool IsExportWorkflow {
      get { return isExportWorkflow_; }
    }

    public const int UuidWhenExportFieldNumber = 15;
    private bool hasUuidWhenExport;
    private string uuidWhenExport_ = "";
    public bool HasUuidWhenExport {
      get { return hasUuidWhenExport; }
    }
    public string UuidWhenExport {
      get { return uuidWhenExport_; }
    }

    public const int ApplicationVersionWhenExportFieldNumber = 16;
    private bool hasApplicationVersionWhenExport;
    private string applicationVersionWhenExport_ = "";
    public bool HasApplicationVersionWhenExport {
      get { return hasApplicationVersionWhenExport; }
    }
    public string ApplicationVersionWhenExport {
      get { return applicationVersionWhenExport_; }
    }

    public const int ApplicationVersionWhenLastSaveFieldNumber = 18;
    private bool hasApplicationVersionWhenLastSave;
    /// <summary>
    /// This is field 18 (tag 146). WriteTo writes it after the field 17 log entries, keeping
    /// field-number order.
    /// </summary>
    private string applicationVersionWhenLastSave_ = "";
    public bool HasApplicationVersionWhenLastSave {
      get { return hasApplicationVersionWhenLastSave; }
    }
    public string ApplicationVersionWhenLastSave {
      get { return applicationVersionWhenLastSave_; }
    }

    public const int LogDictionalyFieldNumber = 17;
    /// <summary>
    /// These entries are written as field 17 (tag 138). Nothing stops two entries from having the
    /// same key; every entry is kept in list order.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry> logDictionaly_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry>();
    public scg::IList<global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry> LogDictionalyList {
      get { return pbc::Lists.AsReadOnly(logDictionaly_); }
    }
    public int LogDictionalyCount {
      get { return logDictionaly_.Count; }
    }
    public global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry GetLogDictionaly(int index) {
      return logDictionaly_[index];
    }

    /// <summary>
    /// Description and every element of the four lists must be initialized. The shown
    /// WorkflowDescription, SerializedJob and LogEntry always report true, so with these types this
    /// currently returns true.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasDescription) {
          if (!Description.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Workflow.SerializedJob element in InputJobsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Workflow.SerializedJob element in FilterJobsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Workflow.SerializedJob element in OutputJobsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry element in LogDictionalyList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Fields are written in ascending field number, 1 through 18, and each singular field only
    /// when its has flag is set. Sizes are cached first so nested messages can be written with
    /// their length prefixes.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _workflowFieldNames;
      if (hasUuid) {
        output.WriteString(1, field_names[14], Uuid);
      }
      if (hasCreatedDate) {
        output.WriteString(2, field_names[2], CreatedDate);
      }
      if (hasUpdatedDate) {
        output.WriteString(3, field_names[13], UpdatedDate);
      }
      if (hasRequireConfirmation) {
        output.WriteBool(4, field_names[12], RequireConfirmation);
      }
      if (hasIconUri) {
        output.WriteString(5, field_names[6], IconUri);
      }
      if (hasIconData) {
        output.WriteString(6, field_names[5], IconData);
      }
      if (hasAccessRights) {
        output.WriteString(7, field_names[0], AccessRights);
      }
      if (hasDescription) {
        output.WriteMessage(8, field_names[3], Description);
      }
      if (hasWorkflowType) {
        // The enum is passed both as its int value, which goes on the wire, and as itself.
        output.WriteEnum(9, field_names[16], (int) WorkflowType, WorkflowType);
      }
      // Lists are written only when non-empty. Each element is written as its own field 10 record
      // with its own tag and length.
      if (inputJobs_.Count > 0) {
        output.WriteMessageArray(10, field_names[7], inputJobs_);
      }
      if (filterJobs_.Count > 0) {
        output.WriteMessageArray(11, field_names[4], filterJobs_);
      }
      if (outputJobs_.Count > 0) {
        output.WriteMessageArray(12, field_names[11], outputJobs_);
      }
      if (hasIsPushWorkflowForImport) {
        output.WriteBool(13, field_names[9], IsPushWorkflowForImport);
      }
      if (hasIsExportWorkflow) {
        output.WriteBool(14, field_names[8], IsExportWorkflow);
      }
      if (hasUuidWhenExport) {
        output.WriteString(15, field_names[15], UuidWhenExport);
      }
      if (hasApplicationVersionWhenExport) {
        output.WriteString(16, field_names[1], ApplicationVersionWhenExport);
      }
      if (logDictionaly_.Count > 0) {
        output.WriteMessageArray(17, field_names[10], logDictionaly_);
      }
      if (hasApplicationVersionWhenLastSave) {
        output.WriteString(18, field_names[17], ApplicationVersionWhenLastSave);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// The size adds tag + payload per present field. For example, a 36-character ASCII Uuid costs
    /// 1 + 1 + 36 = 38 bytes, and RequireConfirmation set to true costs 1 + 1 = 2. The order of the
    /// additions does not affect the total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUuid) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Uuid);
      }
      if (hasCreatedDate) {
        size += pb::CodedOutputStream.ComputeStringSize(2, CreatedDate);
      }
      if (hasUpdatedDate) {
        size += pb::CodedOutputStream.ComputeStringSize(3, UpdatedDate);
      }
      if (hasRequireConfirmation) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, RequireConfirmation);
      }
      if (hasIconUri) {
        size += pb::CodedOutputStream.ComputeStringSize(5, IconUri);
      }
      if (hasIconData) {
        size += pb::CodedOutputStream.ComputeStringSize(6, IconData);
      }
      if (hasAccessRights) {
        size += pb::CodedOutputStream.ComputeStringSize(7, AccessRights);
      }
      if (hasDescription) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, Description);
      }
      if (hasWorkflowType) {
        size += pb::CodedOutputStream.ComputeEnumSize(9, (int) WorkflowType);
      }
      // Each job adds its own tag, length prefix and body. Three jobs of 10 bytes each cost 3 × (1
      // + 1 + 10) = 36 bytes.
      foreach (global::Elravo.Common.Descriptor.Workflow.SerializedJob element in InputJobsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, element);
      }
      foreach (global::Elravo.Common.Descriptor.Workflow.SerializedJob element in FilterJobsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, element);
      }
      foreach (global::Elravo.Common.Descriptor.Workflow.SerializedJob element in OutputJobsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, element);
      }
      if (hasIsPushWorkflowForImport) {
        size += pb::CodedOutputStream.ComputeBoolSize(13, IsPushWorkflowForImport);
      }
      if (hasIsExportWorkflow) {
        size += pb::CodedOutputStream.ComputeBoolSize(14, IsExportWorkflow);
      }
      if (hasUuidWhenExport) {
        size += pb::CodedOutputStream.ComputeStringSize(15, UuidWhenExport);
      }
      if (hasApplicationVersionWhenExport) {
        size += pb::CodedOutputStream.ComputeStringSize(16, ApplicationVersionWhenExport);
      }
      if (hasApplicationVersionWhenLastSave) {
        size += pb::CodedOutputStream.ComputeStringSize(18, ApplicationVersionWhenLastSave);
      }
      // Tag 138 is 128 or more, so it takes two varint bytes. Each log entry costs 2 + length
      // prefix + body; an entry with a 7-byte body adds 2 + 1 + 7 = 10 bytes.
      foreach (global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry element in LogDictionalyList) {
        size += pb::CodedOutputStream.ComputeMessageSize(17, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload parses into a fresh builder. Repeated fields end up holding the elements in
    /// the order they appeared in the input.
    /// </summary>
    public static Workflow ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static Workflow ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static Workflow ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static Workflow ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static Workflow ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static Workflow ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length and then one Workflow of that many bytes, leaving the stream
    /// positioned at the next record.
    /// </summary>
    public static Workflow ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static Workflow ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static Workflow ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static Workflow ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The four lists are frozen so the built message cannot be changed through list references
    /// taken from the builder. The singular fields are protected by the Builder's copy-on-write
    /// flag.
    /// </summary>
    private Workflow MakeReadOnly() {
      inputJobs_.MakeReadOnly();
      filterJobs_.MakeReadOnly();
      outputJobs_.MakeReadOnly();
      logDictionaly_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this message until its first edit, then PrepareBuilder copies every field
    /// and list.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(Workflow prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Workflow, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// The builder starts on the shared default, marked read-only, so the first change makes a
      /// private copy with unfrozen lists.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(Workflow cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private Workflow result;

      /// <summary>
      /// This is the copy-on-write step. A fresh Workflow with new, unfrozen lists replaces the
      /// shared result, and the old content is merged in. The flag is cleared before MergeFrom
      /// because MergeFrom calls PrepareBuilder itself and would otherwise recurse.
      /// </summary>
      private Workflow PrepareBuilder() {
        if (resultIsReadOnly) {
          Workflow original = result;
          result = new Workflow();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override Workflow MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// The builder points back at the shared default, dropping all fields and list elements at
      /// once.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared by the clone. An edited one is merged into a fresh builder,
      /// so the clone gets its own lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.Workflow.Descriptor; }
      }

      public override Workflow DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.Workflow.DefaultInstance; }
      }

      /// <summary>
      /// The four lists are frozen and the result is marked read-only. No initialization check is
      /// made, and later edits on this builder work on a copy.
      /// </summary>
      public override Workflow BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A Workflow goes through the typed merge. Any other message is handled by the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is Workflow) {
          return MergeFrom((Workflow) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Present singular fields are overwritten and Description is merged field by field, but
      /// lists are appended, never replaced. For example, 2 input jobs here merged with 3 in other
      /// give 5, and merging the same message twice doubles its entries. The early return is a
      /// reference check against the default only.
      /// </summary>
      public override Builder MergeFrom(Workflow other) {
        if (other == global::Elravo.Common.Descriptor.Workflow.Workflow.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUuid) {
          Uuid = other.Uuid;
        }
        if (other.HasCreatedDate) {
          CreatedDate = other.CreatedDate;
        }
        if (other.HasUpdatedDate) {
          UpdatedDate = other.UpdatedDate;
        }
        if (other.HasRequireConfirmation) {
          RequireConfirmation = other.RequireConfirmation;
        }
        if (other.HasIconUri) {
          IconUri = other.IconUri;
        }
        if (other.HasIconData) {
          IconData = other.IconData;
        }
        if (other.HasAccessRights) {
          AccessRights = other.AccessRights;
        }
        if (other.HasDescription) {
          MergeDescription(other.Description);
        }
        if (other.HasWorkflowType) {
          WorkflowType = other.WorkflowType;
        }
        // The whole list of other is appended in one call. The elements themselves are shared, not
        // copied, which is fine because built messages are not changed.
        if (other.inputJobs_.Count != 0) {
          result.inputJobs_.Add(other.inputJobs_);
        }
        if (other.filterJobs_.Count != 0) {
          result.filterJobs_.Add(other.filterJobs_);
        }
        if (other.outputJobs_.Count != 0) {
          result.outputJobs_.Add(other.outputJobs_);
        }
        if (other.HasIsPushWorkflowForImport) {
          IsPushWorkflowForImport = other.IsPushWorkflowForImport;
        }
        if (other.HasIsExportWorkflow) {
          IsExportWorkflow = other.IsExportWorkflow;
        }
        if (other.HasUuidWhenExport) {
          UuidWhenExport = other.UuidWhenExport;
        }
        if (other.HasApplicationVersionWhenExport) {
          ApplicationVersionWhenExport = other.ApplicationVersionWhenExport;
        }
        if (other.HasApplicationVersionWhenLastSave) {
          ApplicationVersionWhenLastSave = other.ApplicationVersionWhenLastSave;
        }
        if (other.logDictionaly_.Count != 0) {
          result.logDictionaly_.Add(other.logDictionaly_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// The loop reads tags until the input ends. Each known tag fills result directly, and all
      /// other tags go to a lazily created unknown-field builder that is stored once after the
      /// loop.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named input is mapped to a numeric tag by the binary search over _workflowFieldNames.
          // A name it does not find goes to the unknown fields instead of the switch.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_workflowFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _workflowFieldTags[field_ordinal];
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
              // Tag 0 is never valid on the wire, so it aborts the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group, saving any unknown
              // fields collected so far.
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
              result.hasUuid = input.ReadString(ref result.uuid_);
              break;
            }
            case 18: {
              result.hasCreatedDate = input.ReadString(ref result.createdDate_);
              break;
            }
            case 26: {
              result.hasUpdatedDate = input.ReadString(ref result.updatedDate_);
              break;
            }
            case 32: {
              // A bool arrives as varint tag 32. ReadBool writes through ref and its result sets
              // the has flag.
              result.hasRequireConfirmation = input.ReadBool(ref result.requireConfirmation_);
              break;
            }
            case 42: {
              result.hasIconUri = input.ReadString(ref result.iconUri_);
              break;
            }
            case 50: {
              result.hasIconData = input.ReadString(ref result.iconData_);
              break;
            }
            case 58: {
              result.hasAccessRights = input.ReadString(ref result.accessRights_);
              break;
            }
            case 66: {
              global::Elravo.Common.Descriptor.Workflow.WorkflowDescription.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.WorkflowDescription.CreateBuilder();
              // If a description was already read, the next occurrence is merged into it instead
              // of replacing it.
              if (result.hasDescription) {
                subBuilder.MergeFrom(Description);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Description = subBuilder.BuildPartial();
              break;
            }
            case 72: {
              object unknown;
              // A number that ReadEnum accepts sets workflowType_ and the has flag. A number it
              // rejects, such as 42, is kept as varint unknown field 9, so re-serializing keeps
              // it. In that case the has flag and the previous value are left unchanged.
              if(input.ReadEnum(ref result.workflowType_, out unknown)) {
                result.hasWorkflowType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(9, (ulong)(int)unknown);
              }
              break;
            }
            case 82: {
              // Parsed elements are built from SerializedJob.DefaultInstance and appended, so jobs
              // already in the list, from an earlier tag 82 or a prior merge, are kept.
              input.ReadMessageArray(tag, field_name, result.inputJobs_, global::Elravo.Common.Descriptor.Workflow.SerializedJob.DefaultInstance, extensionRegistry);
              break;
            }
            case 90: {
              input.ReadMessageArray(tag, field_name, result.filterJobs_, global::Elravo.Common.Descriptor.Workflow.SerializedJob.DefaultInstance, extensionRegistry);
              break;
            }
            case 98: {
              input.ReadMessageArray(tag, field_name, result.outputJobs_, global::Elravo.Common.Descriptor.Workflow.SerializedJob.DefaultInstance, extensionRegistry);
              break;
            }
            case 104: {
              // Tag 104 is field 13 as a varint. A repeated tag overwrites the earlier value.
              result.hasIsPushWorkflowForImport = input.ReadBool(ref result.isPushWorkflowForImport_);
              break;
            }
            case 112: {
              result.hasIsExportWorkflow = input.ReadBool(ref result.isExportWorkflow_);
              break;
            }
            case 122: {
              result.hasUuidWhenExport = input.ReadString(ref result.uuidWhenExport_);
              break;
            }
            case 130: {
              result.hasApplicationVersionWhenExport = input.ReadString(ref result.applicationVersionWhenExport_);
              break;
            }
            // The order of case labels does not affect matching; tag 146 (field 18) is handled
            // like any other string field.
            case 146: {
              result.hasApplicationVersionWhenLastSave = input.ReadString(ref result.applicationVersionWhenLastSave_);
              break;
            }
            // Each tag 138 adds log entries to the end of the list, built from
            // LogEntry.DefaultInstance.
            case 138: {
              input.ReadMessageArray(tag, field_name, result.logDictionaly_, global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasUuid {
        get { return result.hasUuid; }
      }
      public string Uuid {
        get { return result.Uuid; }
        set { SetUuid(value); }
      }
      /// <summary>
      /// A null string throws before anything changes. The other string setters in this builder
      /// follow the same rule.
      /// </summary>
      public Builder SetUuid(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUuid = true;
        result.uuid_ = value;
        return this;
      }
      /// <summary>
      /// Uuid goes back to an empty string and HasUuid becomes false, so the field is no longer
      /// written.
      /// </summary>
      public Builder ClearUuid() {
        PrepareBuilder();
        result.hasUuid = false;
        result.uuid_ = "";
        return this;
      }

      public bool HasCreatedDate {
        get { return result.hasCreatedDate; }
      }
      public string CreatedDate {
        get { return result.CreatedDate; }
        set { SetCreatedDate(value); }
      }
      public Builder SetCreatedDate(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCreatedDate = true;
        result.createdDate_ = value;
        return this;
      }
      public Builder ClearCreatedDate() {
        PrepareBuilder();
        result.hasCreatedDate = false;
        result.createdDate_ = "";
        return this;
      }

      public bool HasUpdatedDate {
        get { return result.hasUpdatedDate; }
      }
      public string UpdatedDate {
        get { return result.UpdatedDate; }
        set { SetUpdatedDate(value); }
      }
      public Builder SetUpdatedDate(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUpdatedDate = true;
        result.updatedDate_ = value;
        return this;
      }
      public Builder ClearUpdatedDate() {
        PrepareBuilder();
        result.hasUpdatedDate = false;
        result.updatedDate_ = "";
        return this;
      }

      public bool HasRequireConfirmation {
        get { return result.hasRequireConfirmation; }
      }
      public bool RequireConfirmation {
        get { return result.RequireConfirmation; }
        set { SetRequireConfirmation(value); }
      }
      /// <summary>
      /// A bool cannot be null, so the value is stored with no check and marked present even when
      /// false.
      /// </summary>
      public Builder SetRequireConfirmation(bool value) {
        PrepareBuilder();
        result.hasRequireConfirmation = true;
        result.requireConfirmation_ = value;
        return this;
      }
      public Builder ClearRequireConfirmation() {
        PrepareBuilder();
        result.hasRequireConfirmation = false;
        result.requireConfirmation_ = false;
        return this;
      }

      public bool HasIconUri {
        get { return result.hasIconUri; }
      }
      public string IconUri {
        get { return result.IconUri; }
        set { SetIconUri(value); }
      }
      public Builder SetIconUri(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIconUri = true;
        result.iconUri_ = value;
        return this;
      }
      public Builder ClearIconUri() {
        PrepareBuilder();
        result.hasIconUri = false;
        result.iconUri_ = "";
        return this;
      }

      public bool HasIconData {
        get { return result.hasIconData; }
      }
      public string IconData {
        get { return result.IconData; }
        set { SetIconData(value); }
      }
      public Builder SetIconData(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIconData = true;
        result.iconData_ = value;
        return this;
      }
      public Builder ClearIconData() {
        PrepareBuilder();
        result.hasIconData = false;
        result.iconData_ = "";
        return this;
      }

      public bool HasAccessRights {
        get { return result.hasAccessRights; }
      }
      public string AccessRights {
        get { return result.AccessRights; }
        set { SetAccessRights(value); }
      }
      public Builder SetAccessRights(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAccessRights = true;
        result.accessRights_ = value;
        return this;
      }
      public Builder ClearAccessRights() {
        PrepareBuilder();
        result.hasAccessRights = false;
        result.accessRights_ = "";
        return this;
      }

      public bool HasDescription {
        get { return result.hasDescription; }
      }
      public global::Elravo.Common.Descriptor.Workflow.WorkflowDescription Description {
        get { return result.Description; }
        set { SetDescription(value); }
      }
      /// <summary>
      /// A null value throws. A non-null one replaces any stored description without merging.
      /// </summary>
      public Builder SetDescription(global::Elravo.Common.Descriptor.Workflow.WorkflowDescription value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDescription = true;
        result.description_ = value;
        return this;
      }
      public Builder SetDescription(global::Elravo.Common.Descriptor.Workflow.WorkflowDescription.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDescription = true;
        result.description_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// An existing non-default description is merged with value, with value's present fields
      /// winning. Otherwise value is stored as it is.
      /// </summary>
      public Builder MergeDescription(global::Elravo.Common.Descriptor.Workflow.WorkflowDescription value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDescription &&
            result.description_ != global::Elravo.Common.Descriptor.Workflow.WorkflowDescription.DefaultInstance) {
            result.description_ = global::Elravo.Common.Descriptor.Workflow.WorkflowDescription.CreateBuilder(result.description_).MergeFrom(value).BuildPartial();
        } else {
          result.description_ = value;
        }
        result.hasDescription = true;
        return this;
      }
      /// <summary>
      /// The field is reset to null; the Description getter still returns the default instance.
      /// </summary>
      public Builder ClearDescription() {
        PrepareBuilder();
        result.hasDescription = false;
        result.description_ = null;
        return this;
      }

      public bool HasWorkflowType {
        get { return result.hasWorkflowType; }
      }
      public global::Elravo.Common.Descriptor.Workflow.Workflow.Types.WorkflowType WorkflowType {
        get { return result.WorkflowType; }
        set { SetWorkflowType(value); }
      }
      /// <summary>
      /// Any WorkflowType value, including one outside the declared members, is stored and marked
      /// present.
      /// </summary>
      public Builder SetWorkflowType(global::Elravo.Common.Descriptor.Workflow.Workflow.Types.WorkflowType value) {
        PrepareBuilder();
        result.hasWorkflowType = true;
        result.workflowType_ = value;
        return this;
      }
      /// <summary>
      /// The type goes back to Normal and HasWorkflowType becomes false.
      /// </summary>
      public Builder ClearWorkflowType() {
        PrepareBuilder();
        result.hasWorkflowType = false;
        result.workflowType_ = global::Elravo.Common.Descriptor.Workflow.Workflow.Types.WorkflowType.Normal;
        return this;
      }

      /// <summary>
      /// This returns the builder's own mutable list after any needed copy. Changes made through it
      /// bypass the null checks that AddInputJobs and SetInputJobs perform.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Workflow.SerializedJob> InputJobsList {
        get { return PrepareBuilder().inputJobs_; }
      }
      public int InputJobsCount {
        get { return result.InputJobsCount; }
      }
      public global::Elravo.Common.Descriptor.Workflow.SerializedJob GetInputJobs(int index) {
        return result.GetInputJobs(index);
      }
      /// <summary>
      /// This replaces the element at index, which must be between 0 and InputJobsCount-1; a null
      /// value throws first.
      /// </summary>
      public Builder SetInputJobs(int index, global::Elravo.Common.Descriptor.Workflow.SerializedJob value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.inputJobs_[index] = value;
        return this;
      }
      /// <summary>
      /// The builder's Build result is stored, so later edits to builderForValue do not reach this
      /// list.
      /// </summary>
      public Builder SetInputJobs(int index, global::Elravo.Common.Descriptor.Workflow.SerializedJob.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.inputJobs_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddInputJobs(global::Elravo.Common.Descriptor.Workflow.SerializedJob value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.inputJobs_.Add(value);
        return this;
      }
      public Builder AddInputJobs(global::Elravo.Common.Descriptor.Workflow.SerializedJob.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.inputJobs_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Every element of values is appended in order. No null check is made on values or its
      /// elements here.
      /// </summary>
      public Builder AddRangeInputJobs(scg::IEnumerable<global::Elravo.Common.Descriptor.Workflow.SerializedJob> values) {
        PrepareBuilder();
        result.inputJobs_.Add(values);
        return this;
      }
      /// <summary>
      /// This empties the list. The other lists are not affected.
      /// </summary>
      public Builder ClearInputJobs() {
        PrepareBuilder();
        result.inputJobs_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Workflow.SerializedJob> FilterJobsList {
        get { return PrepareBuilder().filterJobs_; }
      }
      public int FilterJobsCount {
        get { return result.FilterJobsCount; }
      }
      public global::Elravo.Common.Descriptor.Workflow.SerializedJob GetFilterJobs(int index) {
        return result.GetFilterJobs(index);
      }
      /// <summary>
      /// Replaces a filter job at an existing index. A null value throws before the builder is
      /// copied.
      /// </summary>
      public Builder SetFilterJobs(int index, global::Elravo.Common.Descriptor.Workflow.SerializedJob value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.filterJobs_[index] = value;
        return this;
      }
      public Builder SetFilterJobs(int index, global::Elravo.Common.Descriptor.Workflow.SerializedJob.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.filterJobs_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddFilterJobs(global::Elravo.Common.Descriptor.Workflow.SerializedJob value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.filterJobs_.Add(value);
        return this;
      }
      public Builder AddFilterJobs(global::Elravo.Common.Descriptor.Workflow.SerializedJob.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.filterJobs_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends all given filter jobs in order after the existing ones.
      /// </summary>
      public Builder AddRangeFilterJobs(scg::IEnumerable<global::Elravo.Common.Descriptor.Workflow.SerializedJob> values) {
        PrepareBuilder();
        result.filterJobs_.Add(values);
        return this;
      }
      public Builder ClearFilterJobs() {
        PrepareBuilder();
        result.filterJobs_.Clear();
        return this;
      }

      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Workflow.SerializedJob> OutputJobsList {
        get { return PrepareBuilder().outputJobs_; }
      }
      public int OutputJobsCount {
        get { return result.OutputJobsCount; }
      }
      public global::Elravo.Common.Descriptor.Workflow.SerializedJob GetOutputJobs(int index) {
        return result.GetOutputJobs(index);
      }
      /// <summary>
      /// Replaces an output job at an existing index. A null value throws first.
      /// </summary>
      public Builder SetOutputJobs(int index, global::Elravo.Common.Descriptor.Workflow.SerializedJob value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.outputJobs_[index] = value;
        return this;
      }
      public Builder SetOutputJobs(int index, global::Elravo.Common.Descriptor.Workflow.SerializedJob.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.outputJobs_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddOutputJobs(global::Elravo.Common.Descriptor.Workflow.SerializedJob value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.outputJobs_.Add(value);
        return this;
      }
      public Builder AddOutputJobs(global::Elravo.Common.Descriptor.Workflow.SerializedJob.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.outputJobs_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the given output jobs after those already present, keeping their order.
      /// </summary>
      public Builder AddRangeOutputJobs(scg::IEnumerable<global::Elravo.Common.Descriptor.Workflow.SerializedJob> values) {
        PrepareBuilder();
        result.outputJobs_.Add(values);
        return this;
      }
      public Builder ClearOutputJobs() {
        PrepareBuilder();
        result.outputJobs_.Clear();
        return this;
      }

      public bool HasIsPushWorkflowForImport {
        get { return result.hasIsPushWorkflowForImport; }
      }
      public bool IsPushWorkflowForImport {
        get { return result.IsPushWorkflowForImport; }
        set { SetIsPushWorkflowForImport(value); }
      }
      /// <summary>
      /// The value is stored and marked present even when false, so it is written on output.
      /// </summary>
      public Builder SetIsPushWorkflowForImport(bool value) {
        PrepareBuilder();
        result.hasIsPushWorkflowForImport = true;
        result.isPushWorkflowForImport_ = value;
        return this;
      }
      public Builder ClearIsPushWorkflowForImport() {
        PrepareBuilder();
        result.hasIsPushWorkflowForImport = false;
        result.isPushWorkflowForImport_ = false;
        return this;
      }

      public bool HasIsExportWorkflow {
        get { return result.hasIsExportWorkflow; }
      }
      public bool IsExportWorkflow {
        get { return result.IsExportWorkflow; }
        set { SetIsExportWorkflow(value); }
      }
      public Builder SetIsExportWorkflow(bool value) {
        PrepareBuilder();
        result.hasIsExportWorkflow = true;
        result.isExportWorkflow_ = value;
        return this;
      }
      public Builder ClearIsExportWorkflow() {
        PrepareBuilder();
        result.hasIsExportWorkflow = false;
        result.isExportWorkflow_ = false;
        return this;
      }

      public bool HasUuidWhenExport {
        get { return result.hasUuidWhenExport; }
      }
      public string UuidWhenExport {
        get { return result.UuidWhenExport; }
        set { SetUuidWhenExport(value); }
      }
      /// <summary>
      /// A null string throws; an empty string is stored and marked present.
      /// </summary>
      public Builder SetUuidWhenExport(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUuidWhenExport = true;
        result.uuidWhenExport_ = value;
        return this;
      }
      public Builder ClearUuidWhenExport() {
        PrepareBuilder();
        result.hasUuidWhenExport = false;
        result.uuidWhenExport_ = "";
        return this;
      }

      public bool HasApplicationVersionWhenExport {
        get { return result.hasApplicationVersionWhenExport; }
      }
      public string ApplicationVersionWhenExport {
        get { return result.ApplicationVersionWhenExport; }
        set { SetApplicationVersionWhenExport(value); }
      }
      public Builder SetApplicationVersionWhenExport(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasApplicationVersionWhenExport = true;
        result.applicationVersionWhenExport_ = value;
        return this;
      }
      public Builder ClearApplicationVersionWhenExport() {
        PrepareBuilder();
        result.hasApplicationVersionWhenExport = false;
        result.applicationVersionWhenExport_ = "";
        return this;
      }

      public bool HasApplicationVersionWhenLastSave {
        get { return result.hasApplicationVersionWhenLastSave; }
      }
      public string ApplicationVersionWhenLastSave {
        get { return result.ApplicationVersionWhenLastSave; }
        set { SetApplicationVersionWhenLastSave(value); }
      }
      /// <summary>
      /// Field 18 is set and marked present, so WriteTo emits it with tag 146.
      /// </summary>
      public Builder SetApplicationVersionWhenLastSave(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasApplicationVersionWhenLastSave = true;
        result.applicationVersionWhenLastSave_ = value;
        return this;
      }

      /// <summary>
      /// This returns the builder's mutable log list after copying if needed. Edits through it skip
      /// the null checks of AddLogDictionaly.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry> LogDictionalyList {
        get { return PrepareBuilder().logDictionaly_; }
      }
      public int LogDictionalyCount {
        get { return result.LogDictionalyCount; }
      }
      public global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry GetLogDictionaly(int index) {
        return result.GetLogDictionaly(index);
      }
      /// <summary>
      /// Replaces the entry at index, which must be within the current count; a null value throws
      /// first.
      /// </summary>
      public Builder SetLogDictionaly(int index, global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.logDictionaly_[index] = value;
        return this;
      }
      public Builder SetLogDictionaly(int index, global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.logDictionaly_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddLogDictionaly(global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.logDictionaly_.Add(value);
        return this;
      }
      public Builder AddLogDictionaly(global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.logDictionaly_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends all given entries in order. Entries with keys already present are added as further
      /// entries, not merged.
      /// </summary>
      public Builder AddRangeLogDictionaly(scg::IEnumerable<global::Elravo.Common.Descriptor.Workflow.Workflow.Types.LogEntry> values) {
        PrepareBuilder();
        result.logDictionaly_.Add(values);
        return this;
      }
      /// <summary>
      /// Removes every log entry; the field is then not written.
      /// </summary>
      public Builder ClearLogDictionaly() {
        PrepareBuilder();
        result.logDictionaly_.Clear();
        return this;
      }

    }
    /// <summary>
    /// Reading Proto.Workflow.Descriptor forces that class's static constructor to run, so the
    /// descriptor and accessor table fields are set before Workflow uses them.
    /// </summary>
    static Workflow() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.Workflow.Descriptor, null);
    }
  }

}
#endregion Designer generated code
