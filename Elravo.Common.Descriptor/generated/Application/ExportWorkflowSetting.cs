// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.ExportWorkflowSetting embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ExportWorkflowSetting : pb::GeneratedMessage<ExportWorkflowSetting, ExportWorkflowSetting.Builder> {
    /// <summary>
    /// Private so that instances come only from DefaultInstance or from a Builder, which writes the
    /// fields of its own instance directly.
    /// </summary>
    private ExportWorkflowSetting() { }
    /// <summary>
    /// One shared empty message: every new Builder starts from it, and MergeFrom uses reference
    /// equality with it to skip merging when there is nothing to copy.
    /// </summary>
    private static readonly ExportWorkflowSetting defaultInstance = new ExportWorkflowSetting().MakeReadOnly();
    /// <summary>
    /// Parallel to _exportWorkflowSettingFieldTags: name at index i maps to tag at index i.
    /// MergeFrom binary-searches this array with ordinal comparison, so any added names must keep
    /// it sorted.
    /// </summary>
    private static readonly string[] _exportWorkflowSettingFieldNames = new string[] { "output_directory" };
    /// <summary>
    /// A tag is the field number shifted left three bits plus the wire type, so 10 = (1 &lt;&lt; 3)
    /// | 2, meaning field 1 carried length-delimited, as a string is.
    /// </summary>
    private static readonly uint[] _exportWorkflowSettingFieldTags = new uint[] { 10 };
    public static ExportWorkflowSetting DefaultInstance {
      get { return defaultInstance; }
    }

    public override ExportWorkflowSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ExportWorkflowSetting ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.ExportWorkflowSetting.internal__static_Elravo_Common_Descriptor_Application_ExportWorkflowSetting__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ExportWorkflowSetting, ExportWorkflowSetting.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.ExportWorkflowSetting.internal__static_Elravo_Common_Descriptor_Application_ExportWorkflowSetting__FieldAccessorTable; }
    }

    public const int OutputDirectoryFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value, so an explicitly set empty string still
    /// counts as present and is written, while an unset field is skipped.
    /// </summary>
    private bool hasOutputDirectory;
    private string outputDirectory_ = "";
    public bool HasOutputDirectory {
      get { return hasOutputDirectory; }
    }
    public string OutputDirectory {
      get { return outputDirectory_; }
    }

    /// <summary>
    /// The field is required: a message lacking it reports false here even though it can still be
    /// serialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasOutputDirectory) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written, so later size queries on this
      // instance reuse the cached value.
      CalcSerializedSize();
      string[] field_names = _exportWorkflowSettingFieldNames;
      if (hasOutputDirectory) {
        output.WriteString(1, field_names[0], OutputDirectory);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed, since 0 is a real size for a message with nothing set. Nothing in
    /// this class resets it, so it stays valid only while the instance is not changed after the
    /// first size query.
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
    /// For example, OutputDirectory "abc" costs 1 tag byte, 1 length byte and 3 data bytes, so 5,
    /// plus whatever unknown fields were kept from parsing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasOutputDirectory) {
        size += pb::CodedOutputStream.ComputeStringSize(1, OutputDirectory);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh builder, a merge of the input, then
    /// BuildParsed on the result.
    /// </summary>
    public static ExportWorkflowSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ExportWorkflowSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ExportWorkflowSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ExportWorkflowSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ExportWorkflowSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ExportWorkflowSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length before the message bytes, so several messages can follow one another
    /// in a single stream.
    /// </summary>
    public static ExportWorkflowSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ExportWorkflowSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ExportWorkflowSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ExportWorkflowSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only status is enforced only by the Builder's
    /// resultIsReadOnly flag, which stops the builder from writing into an instance it has handed
    /// out.
    /// </summary>
    private ExportWorkflowSetting MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, so calling ToBuilder without
    /// editing anything copies nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ExportWorkflowSetting prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ExportWorkflowSetting, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ExportWorkflowSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared (DefaultInstance, a prototype or an already built
      /// message), and any change must first copy it via PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;
      private ExportWorkflowSetting result;

      /// <summary>
      /// Copy-on-write: it swaps in a fresh instance and merges the shared one into it.
      /// resultIsReadOnly is cleared before MergeFrom so the nested PrepareBuilder call does not
      /// copy again. Merging DefaultInstance returns at once, leaving an empty instance.
      /// </summary>
      private ExportWorkflowSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          ExportWorkflowSetting original = result;
          result = new ExportWorkflowSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ExportWorkflowSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared empty message rather than clearing fields in place, because the
      /// current result may already have been handed out by BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since either will copy before changing
      /// it. A mutable one is copied field by field so the two builders never write into the same
      /// instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.ExportWorkflowSetting.Descriptor; }
      }

      public override ExportWorkflowSetting DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.ExportWorkflowSetting.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result as handed out, so a later setter on this builder works on a copy and
      /// never changes the returned message.
      /// </summary>
      public override ExportWorkflowSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type goes to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ExportWorkflowSetting) {
          return MergeFrom((ExportWorkflowSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields the other message has set are copied, so unset fields there never overwrite
      /// values here. Unknown fields from both are kept.
      /// </summary>
      public override Builder MergeFrom(ExportWorkflowSetting other) {
        if (other == global::Elravo.Common.Descriptor.Application.ExportWorkflowSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasOutputDirectory) {
          OutputDirectory = other.OutputDirectory;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input. Unknown fields are collected in a
      /// builder created on first need from the existing UnknownFields, then stored once at the
      /// end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from input that identifies fields by name. The name is turned
          // into its tag through the sorted name table, and names not in the table are kept as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_exportWorkflowSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _exportWorkflowSettingFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name cannot identify any field, so the input is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside an outer message.
              // Reading stops here, leaving the rest of the stream to the caller.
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
              // ReadString returns whether a value was read, and that becomes the presence flag. A
              // repeated occurrence simply overwrites the value, so the last one wins.
              result.hasOutputDirectory = input.ReadString(ref result.outputDirectory_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasOutputDirectory {
        get { return result.hasOutputDirectory; }
      }
      public string OutputDirectory {
        get { return result.OutputDirectory; }
        set { SetOutputDirectory(value); }
      }
      public Builder SetOutputDirectory(string value) {
        // Null is rejected, so OutputDirectory is never null. It is either "" or a set value.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOutputDirectory = true;
        result.outputDirectory_ = value;
        return this;
      }
      public Builder ClearOutputDirectory() {
        PrepareBuilder();
        // Clearing resets both the flag and the value to "", matching a never-set field.
        result.hasOutputDirectory = false;
        result.outputDirectory_ = "";
        return this;
      }

    }
    static ExportWorkflowSetting() {
      // Reading the descriptor forces the class holding the descriptor data to initialize before
      // this type is used, so Descriptor and InternalFieldAccessors are ready. The comparison
      // result is discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.ExportWorkflowSetting.Descriptor, null);
    }
  }

}
#endregion Designer generated code
