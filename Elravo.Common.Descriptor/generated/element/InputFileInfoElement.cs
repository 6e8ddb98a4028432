// Generated from InputFileInfoElement.proto, a schema written from its callers, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class InputFileInfoElement {
    /// <summary>
    /// Message descriptor for InputFileInfo. The assigner sets it, and the message's Descriptor
    /// property returns it; it stays null until this class's static constructor has run.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_element_InputFileInfo__Descriptor;
    /// <summary>
    /// Maps descriptor fields to the generated properties so reflection-style access through
    /// InternalFieldAccessors can get and set InputFileInfo fields by descriptor.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.element.InputFileInfo, global::Elravo.Common.Descriptor.element.InputFileInfo.Builder> internal__static_Elravo_Common_Descriptor_element_InputFileInfo__FieldAccessorTable;

    /// <summary>
    /// Empty because this schema declares no extensions. The assigner still calls it and returns
    /// the registry it was handed.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    /// <summary>
    /// Set exactly once, inside the assigner, when InternalBuildGeneratedFileFrom finishes building
    /// the file descriptor.
    /// </summary>
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Static constructor that runs once, on first use of the class, and builds the file descriptor
    /// from the embedded bytes. The assigner below then fills in the three static fields that every
    /// InputFileInfo instance and builder reads.
    /// </summary>
    static InputFileInfoElement() {
      // Serialized file descriptor stored as base64 text split across several literals. Concat
      // joins them and FromBase64String turns them back into the bytes the library parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChpJbnB1dEZpbGVJbmZvRWxlbWVudC5wcm90bxIfUm9kZW0uQ29tbW9uLkRl", 
            "c2NyaXB0b3IuZWxlbWVudCL+AgoNSW5wdXRGaWxlSW5mbxIRCglmaWxlX3Bh", 
            "dGgYASABKAkSUgoNcm90YWdlX2RlZ3JlZRgCIAEoDjI7LlJvZGVtLkNvbW1v", 
            "bi5EZXNjcmlwdG9yLmVsZW1lbnQuSW5wdXRGaWxlSW5mby5Sb3RhdGVEZWdy", 
            "ZWUSEAoIaXNfYmxhbmsYAyABKAgSEwoLY29sb3JfZGVwdGgYBCABKA0SQgoI", 
            "bWV0YWRhdGEYBSABKAsyMC5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVt", 
            "ZW50Lk1ldGFkYXRhU2V0dGluZxIdChVob3Jpem9udGFsX3Jlc29sdXRpb24Y", 
            "BiABKA0SGwoTdmVydGljYWxfcmVzb2x1dGlvbhgHIAEoDSJfCgxSb3RhdGVE", 
            "ZWdyZWUSEQoNUm90YXRlRGVncmVlMBAAEhIKDlJvdGF0ZURlZ3JlZTkwEAES", 
            "EwoPUm90YXRlRGVncmVlMTgwEAISEwoPUm90YXRlRGVncmVlMjcwEAM="));
      // Callback that InternalBuildGeneratedFileFrom invokes with the built descriptor. Every
      // static descriptor field is assigned here, so nothing may read them before this runs.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // InputFileInfo is the only message type in this file, so it is at index 0.
        internal__static_Elravo_Common_Descriptor_element_InputFileInfo__Descriptor = Descriptor.MessageTypes[0];
        // Property names must follow the descriptor's field order, which is declaration order 1 to
        // 7. That is why Metadata (field 5) sits between ColorDepth (4) and HorizontalResolution
        // (6) here.
        internal__static_Elravo_Common_Descriptor_element_InputFileInfo__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.element.InputFileInfo, global::Elravo.Common.Descriptor.element.InputFileInfo.Builder>(internal__static_Elravo_Common_Descriptor_element_InputFileInfo__Descriptor,
                new string[] { "FilePath", "RotageDegree", "IsBlank", "ColorDepth", "Metadata", "HorizontalResolution", "VerticalResolution", });
        // The registry built here stays empty because RegisterAllExtensions adds nothing.
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty array means no other file descriptors are supplied as dependencies when building
      // this one.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

namespace Elravo.Common.Descriptor.element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class InputFileInfo : pb::GeneratedMessage<InputFileInfo, InputFileInfo.Builder> {
    /// <summary>
    /// Private, so instances only come from the default instance or from a builder.
    /// </summary>
    private InputFileInfo() { }
    /// <summary>
    /// Shared empty message with every has-flag false. Builders start from it, and MergeFrom skips
    /// it.
    /// </summary>
    private static readonly InputFileInfo defaultInstance = new InputFileInfo().MakeReadOnly();
    /// <summary>
    /// Field names sorted in ordinal order so MergeFrom can binary-search them.
    /// _inputFileInfoFieldTags must stay parallel: the tag at each index belongs to the name at the
    /// same index.
    /// </summary>
    private static readonly string[] _inputFileInfoFieldNames = new string[] { "color_depth", "file_path", "horizontal_resolution", "is_blank", "metadata", "rotage_degree", "vertical_resolution" };
    /// <summary>
    /// Each tag is field number times 8 plus wire type. For example, 42 is field 5 (metadata) times
    /// 8 plus 2 (length-delimited), and 24 is field 3 (is_blank) times 8 plus 0 (varint).
    /// </summary>
    private static readonly uint[] _inputFileInfoFieldTags = new uint[] { 32, 10, 48, 24, 42, 16, 56 };
    public static InputFileInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override InputFileInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override InputFileInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.element.InputFileInfoElement.internal__static_Elravo_Common_Descriptor_element_InputFileInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<InputFileInfo, InputFileInfo.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.element.InputFileInfoElement.internal__static_Elravo_Common_Descriptor_element_InputFileInfo__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// Values are written as varints, so RotateDegree180 goes on the wire as 2. A number outside
      /// 0 to 3 is not mapped to a member when parsing; MergeFrom keeps it as an unknown field
      /// instead.
      /// </summary>
      public enum RotateDegree {
        RotateDegree0 = 0,
        RotateDegree90 = 1,
        RotateDegree180 = 2,
        RotateDegree270 = 3,
      }

    }
    #endregion

    /// <summary>
    /// Field numbers from the schema. They must agree with the case tags in Builder.MergeFrom,
    /// where field 1 with wire type 2 gives tag 10.
    /// </summary>
    public const int FilePathFieldNumber = 1;
    private bool hasFilePath;
    /// <summary>
    /// Starts as an empty string, so FilePath never returns null even when HasFilePath is false.
    /// </summary>
    private string filePath_ = "";
    public bool HasFilePath {
      get { return hasFilePath; }
    }
    public string FilePath {
      get { return filePath_; }
    }

    public const int RotageDegreeFieldNumber = 2;
    private bool hasRotageDegree;
    /// <summary>
    /// RotateDegree0 (value 0) is what RotageDegree returns when the field was never set.
    /// </summary>
    private global::Elravo.Common.Descriptor.element.InputFileInfo.Types.RotateDegree rotageDegree_ = global::Elravo.Common.Descriptor.element.InputFileInfo.Types.RotateDegree.RotateDegree0;
    public bool HasRotageDegree {
      get { return hasRotageDegree; }
    }
    public global::Elravo.Common.Descriptor.element.InputFileInfo.Types.RotateDegree RotageDegree {
      get { return rotageDegree_; }
    }

    public const int IsBlankFieldNumber = 3;
    private bool hasIsBlank;
    private bool isBlank_ = false;
    public bool HasIsBlank {
      get { return hasIsBlank; }
    }
    public bool IsBlank {
      get { return isBlank_; }
    }

    public const int ColorDepthFieldNumber = 4;
    private bool hasColorDepth;
    private uint colorDepth_ = 0;
    public bool HasColorDepth {
      get { return hasColorDepth; }
    }
    public uint ColorDepth {
      get { return colorDepth_; }
    }

    public const int HorizontalResolutionFieldNumber = 6;
    private bool hasHorizontalResolution;
    private uint horizontalResolution_ = 0;
    public bool HasHorizontalResolution {
      get { return hasHorizontalResolution; }
    }
    public uint HorizontalResolution {
      get { return horizontalResolution_; }
    }

    public const int VerticalResolutionFieldNumber = 7;
    private bool hasVerticalResolution;
    private uint verticalResolution_ = 0;
    public bool HasVerticalResolution {
      get { return hasVerticalResolution; }
    }
    public uint VerticalResolution {
      get { return verticalResolution_; }
    }

    /// <summary>
    /// Metadata is field 5 but is declared after fields 6 and 7. WriteTo follows this declaration
    /// order, so field 5 is written last.
    /// </summary>
    public const int MetadataFieldNumber = 5;
    private bool hasMetadata;
    /// <summary>
    /// Null until set. The Metadata getter substitutes the default instance, so only HasMetadata
    /// tells an unset field apart from an empty one.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.MetadataSetting metadata_;
    public bool HasMetadata {
      get { return hasMetadata; }
    }
    public global::Elravo.Common.Descriptor.Element.MetadataSetting Metadata {
      // Callers always get a non-null MetadataSetting. After ClearMetadata stores null, this
      // returns the default instance again.
      get { return metadata_ ?? global::Elravo.Common.Descriptor.Element.MetadataSetting.DefaultInstance; }
    }

    /// <summary>
    /// No field of this message is required, so only a present Metadata can make the message
    /// uninitialized, and only if its own check fails.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasMetadata) {
          if (!Metadata.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Writes each present field, then any retained unknown fields. Fields whose has-flag is false
    /// are skipped entirely, even if their value is non-default.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing. The return value is discarded, so the only
      // effect here is the cache that later SerializedSize reads.
      CalcSerializedSize();
      // Indexes into the alphabetically sorted names, not by field number. For example, file_path
      // is at index 1 and color_depth at index 0.
      string[] field_names = _inputFileInfoFieldNames;
      if (hasFilePath) {
        output.WriteString(1, field_names[1], FilePath);
      }
      if (hasRotageDegree) {
        output.WriteEnum(2, field_names[5], (int) RotageDegree, RotageDegree);
      }
      if (hasIsBlank) {
        output.WriteBool(3, field_names[3], IsBlank);
      }
      if (hasColorDepth) {
        output.WriteUInt32(4, field_names[0], ColorDepth);
      }
      if (hasHorizontalResolution) {
        output.WriteUInt32(6, field_names[2], HorizontalResolution);
      }
      if (hasVerticalResolution) {
        output.WriteUInt32(7, field_names[6], VerticalResolution);
      }
      if (hasMetadata) {
        output.WriteMessage(5, field_names[4], Metadata);
      }
      // Re-emits fields this schema did not recognize, including out-of-range enum values kept by
      // MergeFrom, so they survive a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 marks the size as not yet computed; 0 is a valid size for a message with no
    /// fields set.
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
    /// Returns the cached size when there is one. Otherwise it sums the encoded size of each
    /// present field plus the unknown fields, then stores the total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // For example, with FilePath "a.tif" and IsBlank true, the path costs 1 tag byte + 1 length
      // byte + 5 bytes = 7, and the bool costs 1 tag byte + 1 value byte = 2. That gives 9 before
      // unknown fields.
      size = 0;
      if (hasFilePath) {
        size += pb::CodedOutputStream.ComputeStringSize(1, FilePath);
      }
      if (hasRotageDegree) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) RotageDegree);
      }
      if (hasIsBlank) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, IsBlank);
      }
      if (hasColorDepth) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, ColorDepth);
      }
      if (hasHorizontalResolution) {
        size += pb::CodedOutputStream.ComputeUInt32Size(6, HorizontalResolution);
      }
      if (hasVerticalResolution) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, VerticalResolution);
      }
      if (hasMetadata) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, Metadata);
      }
      // Unknown fields count toward the size because WriteTo writes them too.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh builder merges the input and
    /// BuildParsed returns the message.
    /// </summary>
    public static InputFileInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static InputFileInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static InputFileInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static InputFileInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static InputFileInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static InputFileInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited form first reads a varint length prefix, then parses exactly that many bytes
    /// as one message.
    /// </summary>
    public static InputFileInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static InputFileInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static InputFileInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static InputFileInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Whether a message may still be edited is tracked by the
    /// builder's resultIsReadOnly flag, not by the message.
    /// </summary>
    private InputFileInfo MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// Builders made here or via CreateBuilder(prototype) share their starting message until the
    /// first edit. PrepareBuilder copies it then.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Starts a builder from this message. Edits go to a copy, so this instance is not changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(InputFileInfo prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<InputFileInfo, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Points at the shared default instance and marks it read-only, so the first setter call
      /// copies it instead of modifying DefaultInstance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message without copying. The read-only flag forces a copy before any
      /// change.
      /// </summary>
      internal Builder(InputFileInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared with callers or be DefaultInstance, and must be copied
      /// before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private InputFileInfo result;

      /// <summary>
      /// Copy-on-write step that every mutating method calls first. It swaps in a fresh instance
      /// and merges the old one into it. The flag is cleared before MergeFrom, so MergeFrom's own
      /// PrepareBuilder call does nothing and the recursion stops.
      /// </summary>
      private InputFileInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          InputFileInfo original = result;
          result = new InputFileInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override InputFileInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops back to the shared default. A message returned earlier by BuildPartial is left as it
      /// was, because the builder only lets go of its reference to it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. An editable one is copied through
      /// MergeFrom so the two builders do not write into the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.element.InputFileInfo.Descriptor; }
      }

      public override InputFileInfo DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.element.InputFileInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only again before returning it. Any later setter on this builder
      /// then copies first, so the returned message never changes.
      /// </summary>
      public override InputFileInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class merge, which works through descriptors
      /// rather than these typed properties.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is InputFileInfo) {
          return MergeFrom((InputFileInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only fields whose has-flag is set in other. Metadata is merged rather than
      /// replaced, and unknown fields are combined.
      /// </summary>
      public override Builder MergeFrom(InputFileInfo other) {
        // Merging the empty default would change nothing, so this skips even the copy
        // PrepareBuilder would make.
        if (other == global::Elravo.Common.Descriptor.element.InputFileInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFilePath) {
          FilePath = other.FilePath;
        }
        if (other.HasRotageDegree) {
          RotageDegree = other.RotageDegree;
        }
        if (other.HasIsBlank) {
          IsBlank = other.IsBlank;
        }
        if (other.HasColorDepth) {
          ColorDepth = other.ColorDepth;
        }
        if (other.HasHorizontalResolution) {
          HorizontalResolution = other.HorizontalResolution;
        }
        if (other.HasVerticalResolution) {
          VerticalResolution = other.VerticalResolution;
        }
        if (other.HasMetadata) {
          MergeMetadata(other.Metadata);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Each known tag is decoded
      /// straight into result after one PrepareBuilder call.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Some input formats report a field by name and give tag 0. The name is mapped to its
          // binary tag so the switch below handles both forms the same way.
          if(tag == 0 && field_name != null) {
            // BinarySearch is only correct because _inputFileInfoFieldNames is sorted ordinally. A
            // name that is not found yields a negative index and is kept as an unknown field.
            int field_ordinal = global::System.Array.BinarySearch(_inputFileInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _inputFileInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // C# matches cases by value, not by order, so the default block placed before the field
          // cases does not shadow them.
          switch (tag) {
            // Tag 0 is never a valid protobuf field tag, so the parse stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group. Unknown fields
              // collected so far are attached before returning.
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
            // Tag 10 is field 1 with wire type 2. The read's return value becomes the has-flag.
            case 10: {
              result.hasFilePath = input.ReadString(ref result.filePath_);
              break;
            }
            case 16: {
              object unknown;
              // ReadEnum stores only values that are members of RotateDegree. Any other number
              // comes back in unknown, leaving rotageDegree_ and the has-flag as they were.
              if(input.ReadEnum(ref result.rotageDegree_, out unknown)) {
                result.hasRotageDegree = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // The int is sign-extended to 64 bits. For example, -1 becomes 0xFFFFFFFFFFFFFFFF,
                // which is the same varint a negative enum has on the wire.
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            case 24: {
              result.hasIsBlank = input.ReadBool(ref result.isBlank_);
              break;
            }
            case 32: {
              result.hasColorDepth = input.ReadUInt32(ref result.colorDepth_);
              break;
            }
            case 48: {
              result.hasHorizontalResolution = input.ReadUInt32(ref result.horizontalResolution_);
              break;
            }
            case 56: {
              result.hasVerticalResolution = input.ReadUInt32(ref result.verticalResolution_);
              break;
            }
            // Tag 42 is field 5 with wire type 2, an embedded message.
            case 42: {
              global::Elravo.Common.Descriptor.Element.MetadataSetting.Builder subBuilder = global::Elravo.Common.Descriptor.Element.MetadataSetting.CreateBuilder();
              // If metadata appears more than once, later occurrences are merged into the earlier
              // value rather than replacing it.
              if (result.hasMetadata) {
                subBuilder.MergeFrom(Metadata);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the Metadata setter, which also sets hasMetadata. BuildPartial
              // returns the sub-message without an initialization check.
              Metadata = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Attaches unknown fields collected during a parse that ended at the end of input rather
        // than at an end-group tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasFilePath {
        get { return result.hasFilePath; }
      }
      public string FilePath {
        get { return result.FilePath; }
        set { SetFilePath(value); }
      }
      /// <summary>
      /// Same pattern as the other Set methods: copy on write, then set the flag and the value
      /// together so HasFilePath reflects the assignment.
      /// </summary>
      public Builder SetFilePath(string value) {
        // Null is rejected; ClearFilePath is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFilePath = true;
        result.filePath_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value as well as the flag, so FilePath reads "" afterwards.
      /// </summary>
      public Builder ClearFilePath() {
        PrepareBuilder();
        result.hasFilePath = false;
        result.filePath_ = "";
        return this;
      }

      public bool HasRotageDegree {
        get { return result.hasRotageDegree; }
      }
      public global::Elravo.Common.Descriptor.element.InputFileInfo.Types.RotateDegree RotageDegree {
        get { return result.RotageDegree; }
        set { SetRotageDegree(value); }
      }
      /// <summary>
      /// There is no null check because the value is an enum. Any int cast to RotateDegree is
      /// stored as given.
      /// </summary>
      public Builder SetRotageDegree(global::Elravo.Common.Descriptor.element.InputFileInfo.Types.RotateDegree value) {
        PrepareBuilder();
        result.hasRotageDegree = true;
        result.rotageDegree_ = value;
        return this;
      }
      public Builder ClearRotageDegree() {
        PrepareBuilder();
        result.hasRotageDegree = false;
        result.rotageDegree_ = global::Elravo.Common.Descriptor.element.InputFileInfo.Types.RotateDegree.RotateDegree0;
        return this;
      }

      public bool HasIsBlank {
        get { return result.hasIsBlank; }
      }
      public bool IsBlank {
        get { return result.IsBlank; }
        set { SetIsBlank(value); }
      }
      public Builder SetIsBlank(bool value) {
        PrepareBuilder();
        result.hasIsBlank = true;
        result.isBlank_ = value;
        return this;
      }
      public Builder ClearIsBlank() {
        PrepareBuilder();
        result.hasIsBlank = false;
        result.isBlank_ = false;
        return this;
      }

      public bool HasColorDepth {
        get { return result.hasColorDepth; }
      }
      public uint ColorDepth {
        get { return result.ColorDepth; }
        set { SetColorDepth(value); }
      }
      public Builder SetColorDepth(uint value) {
        PrepareBuilder();
        result.hasColorDepth = true;
        result.colorDepth_ = value;
        return this;
      }
      public Builder ClearColorDepth() {
        PrepareBuilder();
        result.hasColorDepth = false;
        result.colorDepth_ = 0;
        return this;
      }

      public bool HasHorizontalResolution {
        get { return result.hasHorizontalResolution; }
      }
      public uint HorizontalResolution {
        get { return result.HorizontalResolution; }
        set { SetHorizontalResolution(value); }
      }
      public Builder SetHorizontalResolution(uint value) {
        PrepareBuilder();
        result.hasHorizontalResolution = true;
        result.horizontalResolution_ = value;
        return this;
      }
      public Builder ClearHorizontalResolution() {
        PrepareBuilder();
        result.hasHorizontalResolution = false;
        result.horizontalResolution_ = 0;
        return this;
      }

      public bool HasVerticalResolution {
        get { return result.hasVerticalResolution; }
      }
      public uint VerticalResolution {
        get { return result.VerticalResolution; }
        set { SetVerticalResolution(value); }
      }
      public Builder SetVerticalResolution(uint value) {
        PrepareBuilder();
        result.hasVerticalResolution = true;
        result.verticalResolution_ = value;
        return this;
      }
      public Builder ClearVerticalResolution() {
        PrepareBuilder();
        result.hasVerticalResolution = false;
        result.verticalResolution_ = 0;
        return this;
      }

      public bool HasMetadata {
        get { return result.hasMetadata; }
      }
      public global::Elravo.Common.Descriptor.Element.MetadataSetting Metadata {
        get { return result.Metadata; }
        set { SetMetadata(value); }
      }
      /// <summary>
      /// Stores the given message as is. Unlike MergeMetadata, this replaces any metadata already
      /// present.
      /// </summary>
      public Builder SetMetadata(global::Elravo.Common.Descriptor.Element.MetadataSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMetadata = true;
        result.metadata_ = value;
        return this;
      }
      /// <summary>
      /// Builds builderForValue once, here, and stores the resulting message.
      /// </summary>
      public Builder SetMetadata(global::Elravo.Common.Descriptor.Element.MetadataSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMetadata = true;
        result.metadata_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines the existing metadata with the given one when there is a real existing value.
      /// Otherwise the given one is stored directly. For example, if the existing value sets one
      /// field and the new value sets another, the result has both.
      /// </summary>
      public Builder MergeMetadata(global::Elravo.Common.Descriptor.Element.MetadataSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Existing metadata that is unset or is the shared default has nothing to keep, so it is
        // simply replaced.
        if (result.hasMetadata &&
            result.metadata_ != global::Elravo.Common.Descriptor.Element.MetadataSetting.DefaultInstance) {
            result.metadata_ = global::Elravo.Common.Descriptor.Element.MetadataSetting.CreateBuilder(result.metadata_).MergeFrom(value).BuildPartial();
        } else {
          result.metadata_ = value;
        }
        result.hasMetadata = true;
        return this;
      }
      /// <summary>
      /// Sets the stored message to null. The Metadata getter then returns the default instance
      /// again.
      /// </summary>
      public Builder ClearMetadata() {
        PrepareBuilder();
        result.hasMetadata = false;
        result.metadata_ = null;
        return this;
      }

    }
    /// <summary>
    /// Runs before the first use of InputFileInfo.
    /// </summary>
    static InputFileInfo() {
      // Reading InputFileInfoElement.Descriptor forces that class's static constructor to run, so
      // the descriptor and accessor table are set before this type uses them. The comparison
      // result itself is discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.element.InputFileInfoElement.Descriptor, null);
    }
  }

}
#endregion Designer generated code
