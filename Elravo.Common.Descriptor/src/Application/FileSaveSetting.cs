/*
 * Holds the settings for saving a file as an immutable protocol buffers message with a nested,
 * mutable Builder: output file type, naming rule, output directory, an optional split, a password
 * flag and a password, a compression level, a TIFF compression type and special-folder info.
 * Instances are made only through the Builder. The Builder copies a shared read-only instance on
 * its first write, and BuildPartial freezes the result again. The static ParseFrom overloads feed
 * bytes, streams or coded input into a fresh Builder, whose stream MergeFrom maps wire tags or
 * field names onto the private fields. WriteTo and CalcSerializedSize walk the same nine fields in
 * field-number order and emit only fields whose has-flag is set, then append any unknown fields
 * kept from parsing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  /// <summary>
  /// Immutable message type whose private fields are written only by the nested Builder before the
  /// instance is handed out. Each field pairs a value with a has-flag, so an unset field reads as
  /// its default while its Has property reports false.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class FileSaveSetting : pb::GeneratedMessage<FileSaveSetting, FileSaveSetting.Builder> {
    private FileSaveSetting() { }
    /// <summary>
    /// Shared empty instance with every field unset; its sub-message getters fall back to their own
    /// default instances. New builders start from it, and MergeFrom(FileSaveSetting) returns at
    /// once when given it.
    /// </summary>
    private static readonly FileSaveSetting defaultInstance = new FileSaveSetting().MakeReadOnly();

    public static FileSaveSetting DefaultInstance {
      get { return defaultInstance; }
    }

    public override FileSaveSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override FileSaveSetting ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The descriptor lives in the companion Proto class and is filled by that class's static
      // initialization, which the static constructor below forces to run.
      get { return global::Elravo.Common.Descriptor.Application.Proto.FileSaveSetting.internal__static_Elravo_Common_Descriptor_Application_FileSaveSetting__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<FileSaveSetting, FileSaveSetting.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.FileSaveSetting.internal__static_Elravo_Common_Descriptor_Application_FileSaveSetting__FieldAccessorTable; }
    }
    
    // required .Elravo.Common.Descriptor.Element.FileType FileTypeOption = 1;
    public const int FileTypeOptionFieldNumber = 1;
    private bool hasFileTypeOption;
    /// <summary>
    /// An unset field reads as JPEG. Only HasFileTypeOption tells a stored JPEG apart from no
    /// value, because it stays false until a setter or the parser assigns the field.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.FileType fileTypeOption_ = global::Elravo.Common.Descriptor.Element.FileType.JPEG;
    public bool HasFileTypeOption {
      get { return hasFileTypeOption; }
    }
    public global::Elravo.Common.Descriptor.Element.FileType FileTypeOption {
      get { return fileTypeOption_; }
    }
    
    // required .Elravo.Common.Descriptor.Element.FileNameRule FileNameRule = 2;
    public const int FileNameRuleFieldNumber = 2;
    private bool hasFileNameRule;
    private global::Elravo.Common.Descriptor.Element.FileNameRule fileNameRule_;
    public bool HasFileNameRule {
      get { return hasFileNameRule; }
    }
    public global::Elravo.Common.Descriptor.Element.FileNameRule FileNameRule {
      // The field stays null until it is set, and the getter substitutes
      // FileNameRule.DefaultInstance so callers never receive null. Check HasFileNameRule to learn
      // whether a rule was actually given.
      get { return fileNameRule_ ?? global::Elravo.Common.Descriptor.Element.FileNameRule.DefaultInstance; }
    }
    
    // required string OutputDirectory = 3;
    public const int OutputDirectoryFieldNumber = 3;
    private bool hasOutputDirectory;
    /// <summary>
    /// Starts as an empty string, and the Builder setter rejects null, so the getter never returns
    /// null.
    /// </summary>
    private string outputDirectory_ = "";
    public bool HasOutputDirectory {
      get { return hasOutputDirectory; }
    }
    public string OutputDirectory {
      get { return outputDirectory_; }
    }
    
    // optional .Elravo.Common.Descriptor.Element.FileSaveSplit SplitOption = 4;
    public const int SplitOptionFieldNumber = 4;
    private bool hasSplitOption;
    private global::Elravo.Common.Descriptor.Element.FileSaveSplit splitOption_;
    public bool HasSplitOption {
      get { return hasSplitOption; }
    }
    public global::Elravo.Common.Descriptor.Element.FileSaveSplit SplitOption {
      get { return splitOption_ ?? global::Elravo.Common.Descriptor.Element.FileSaveSplit.DefaultInstance; }
    }
    
    // optional bool IsPassword = 5;
    public const int IsPasswordFieldNumber = 5;
    private bool hasIsPassword;
    private bool isPassword_;
    public bool HasIsPassword {
      get { return hasIsPassword; }
    }
    public bool IsPassword {
      get { return isPassword_; }
    }
    
    // optional string Password = 6;
    public const int PasswordFieldNumber = 6;
    private bool hasPassword;
    private string password_ = "";
    public bool HasPassword {
      get { return hasPassword; }
    }
    public string Password {
      get { return password_; }
    }
    
    // optional int32 CompressionLevel = 7;
    public const int CompressionLevelFieldNumber = 7;
    private bool hasCompressionLevel;
    /// <summary>
    /// Reads 0 when unset. The message itself places no range limit on the stored int32.
    /// </summary>
    private int compressionLevel_;
    public bool HasCompressionLevel {
      get { return hasCompressionLevel; }
    }
    public int CompressionLevel {
      get { return compressionLevel_; }
    }
    
    // optional .Elravo.Common.Descriptor.Element.TiffCompressionType TiffCompressionType = 8;
    public const int TiffCompressionTypeFieldNumber = 8;
    private bool hasTiffCompressionType;
    /// <summary>
    /// An unset field reads as LZW, not as the enum's zero member.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.TiffCompressionType tiffCompressionType_ = global::Elravo.Common.Descriptor.Element.TiffCompressionType.LZW;
    public bool HasTiffCompressionType {
      get { return hasTiffCompressionType; }
    }
    public global::Elravo.Common.Descriptor.Element.TiffCompressionType TiffCompressionType {
      get { return tiffCompressionType_; }
    }
    
    // optional .Elravo.Common.Descriptor.Application.SpecialFolderInfo SpecialFolderInfo = 9;
    public const int SpecialFolderInfoFieldNumber = 9;
    private bool hasSpecialFolderInfo;
    private global::Elravo.Common.Descriptor.Application.SpecialFolderInfo specialFolderInfo_;
    public bool HasSpecialFolderInfo {
      get { return hasSpecialFolderInfo; }
    }
    public global::Elravo.Common.Descriptor.Application.SpecialFolderInfo SpecialFolderInfo {
      get { return specialFolderInfo_ ?? global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.DefaultInstance; }
    }
    
    /// <summary>
    /// Returns true only when FileTypeOption, FileNameRule and OutputDirectory have all been set
    /// and the nested FileNameRule reports its own required fields as set. SplitOption and
    /// SpecialFolderInfo are not checked. For example, a message with only FileTypeOption and
    /// OutputDirectory set returns false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasFileTypeOption) return false;
        if (!hasFileNameRule) return false;
        if (!hasOutputDirectory) return false;
        if (!FileNameRule.IsInitialized) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes the set fields in ascending field-number order from 1 to 9, each with its number,
    /// name and value. Names are indexed into the alphabetically sorted name array, so the index is
    /// not the field number; field 1, for example, uses field_names[2], which is
    /// "file_type_option".
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here fills the cached size before any field is written.
      int size = SerializedSize;
      string[] field_names = _fileSaveSettingFieldNames;
      if (hasFileTypeOption) {
        output.WriteEnum(1, field_names[2], (int) this.FileTypeOption, this.FileTypeOption);
      }
      if (hasFileNameRule) {
        output.WriteMessage(2, field_names[1], FileNameRule);
      }
      if (hasOutputDirectory) {
        output.WriteString(3, field_names[4], OutputDirectory);
      }
      if (hasSplitOption) {
        output.WriteMessage(4, field_names[7], SplitOption);
      }
      if (hasIsPassword) {
        output.WriteBool(5, field_names[3], IsPassword);
      }
      if (hasPassword) {
        output.WriteString(6, field_names[5], Password);
      }
      if (hasCompressionLevel) {
        output.WriteInt32(7, field_names[0], CompressionLevel);
      }
      if (hasTiffCompressionType) {
        output.WriteEnum(8, field_names[8], (int) this.TiffCompressionType, this.TiffCompressionType);
      }
      if (hasSpecialFolderInfo) {
        output.WriteMessage(9, field_names[6], SpecialFolderInfo);
      }
      // Unknown fields come last, so tags or enum values that were not recognised during parsing
      // are written back out rather than dropped.
      UnknownFields.WriteTo(output);
    }
    /// <summary>
    /// -1 marks "not yet computed", because 0 is a valid size for a message with no fields set.
    /// </summary>
    int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums the tag-plus-payload size of each set field and the unknown fields, then caches the
    /// total. For example, with only OutputDirectory = "out" set, the total is 1 tag byte + 1
    /// length byte + 3 bytes = 5.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasFileTypeOption) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) this.FileTypeOption);
      }
      if (hasFileNameRule) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, FileNameRule);
      }
      if (hasOutputDirectory) {
        size += pb::CodedOutputStream.ComputeStringSize(3, OutputDirectory);
      }
      if (hasSplitOption) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, SplitOption);
      }
      if (hasIsPassword) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, IsPassword);
      }
      if (hasPassword) {
        size += pb::CodedOutputStream.ComputeStringSize(6, Password);
      }
      if (hasCompressionLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, CompressionLevel);
      }
      if (hasTiffCompressionType) {
        size += pb::CodedOutputStream.ComputeEnumSize(8, (int) this.TiffCompressionType);
      }
      if (hasSpecialFolderInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, SpecialFolderInfo);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom and ParseDelimitedFrom overload creates a fresh Builder, merges the input
    /// into it and finishes with BuildParsed. The overloads that take a registry pass it down for
    /// nested message reads, and the delimited forms first read a varint length prefix to bound the
    /// message.
    /// </summary>
    public static FileSaveSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FileSaveSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FileSaveSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FileSaveSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FileSaveSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FileSaveSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static FileSaveSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static FileSaveSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static FileSaveSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FileSaveSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Immutability is enforced by the Builder's resultIsReadOnly flag,
    /// not by the message itself.
    /// </summary>
    private FileSaveSetting MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only when a setter or merge first runs.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(FileSaveSetting prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Touching the companion class's Descriptor forces its static initialization before any
    /// descriptor or accessor table is used; the comparison result is discarded.
    /// </summary>
    static FileSaveSetting() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.FileSaveSetting.Descriptor, null);
    }
    
    /// <summary>
    /// Copy-on-write builder: result is either a shared read-only message (the default, a prototype
    /// or the last built message) or a private instance this builder owns. resultIsReadOnly records
    /// which case applies, and every mutator calls PrepareBuilder before touching result.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<FileSaveSetting, Builder> {
      private bool resultIsReadOnly;
      private FileSaveSetting result;

      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(FileSaveSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When result is shared, swaps in a fresh private instance and copies the old values into it
      /// through MergeFrom. The flag is cleared before the merge because MergeFrom itself calls
      /// PrepareBuilder, which would otherwise repeat the copy endlessly. Copying from
      /// DefaultInstance costs nothing, since MergeFrom returns at once for it.
      /// </summary>
      private FileSaveSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          FileSaveSetting original = result;
          result = new FileSaveSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads the current result without copying it, so a builder that is still sharing a
      /// read-only message answers directly.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so base-class code that reaches the message this way always
      /// gets a writable instance, copying first if needed.
      /// </summary>
      protected override FileSaveSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of resetting the private instance, so any
      /// message returned earlier by BuildPartial keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A private one must be copied, or edits
      /// through one builder would show up in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.FileSaveSetting.Descriptor; }
      }

      public override FileSaveSetting DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.FileSaveSetting.DefaultInstance; }
      }

      /// <summary>
      /// Returns result without checking required fields. It then marks result read-only, so the
      /// next setter copies instead of changing the message just returned; a second call in a row
      /// returns the same instance.
      /// </summary>
      public override FileSaveSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type fall back to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is FileSaveSetting) {
          return MergeFrom((FileSaveSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars and strings from other overwrite this builder's values, and sub-messages are
      /// merged field by field; fields that are unset in other are left alone. For example, with
      /// OutputDirectory "a" here and "b" in other, the result is "b", but if other has no
      /// OutputDirectory it stays "a".
      /// </summary>
      public override Builder MergeFrom(FileSaveSetting other) {
        // This is a reference check only; a separate instance with every field unset still goes
        // through the merge, with the same outcome.
        if (other == global::Elravo.Common.Descriptor.Application.FileSaveSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFileTypeOption) {
          FileTypeOption = other.FileTypeOption;
        }
        if (other.HasFileNameRule) {
          MergeFileNameRule(other.FileNameRule);
        }
        if (other.HasOutputDirectory) {
          OutputDirectory = other.OutputDirectory;
        }
        if (other.HasSplitOption) {
          MergeSplitOption(other.SplitOption);
        }
        if (other.HasIsPassword) {
          IsPassword = other.IsPassword;
        }
        if (other.HasPassword) {
          Password = other.Password;
        }
        if (other.HasCompressionLevel) {
          CompressionLevel = other.CompressionLevel;
        }
        if (other.HasTiffCompressionType) {
          TiffCompressionType = other.TiffCompressionType;
        }
        if (other.HasSpecialFolderInfo) {
          MergeSpecialFolderInfo(other.SpecialFolderInfo);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Each tag is the field number
      /// shifted left by 3, ORed with the wire type: 18 = 2&lt;&lt;3|2 for the length-delimited
      /// FileNameRule, and 40 = 5&lt;&lt;3|0 for the varint IsPassword. The unknown-field builder
      /// is created only on first need, seeded with the fields already held, and stored back on
      /// return.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is looked up by name. The binary search requires the
          // name array to be sorted ordinally, with the tag array parallel to it. For example,
          // "is_password" is found at index 3, maps to tag 40 and is then handled as case 40. An
          // unmatched name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_fileSaveSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fileSaveSettingFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name cannot name a field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it was read as a group, so unknown
              // fields are committed before returning. Any other unmatched tag is kept as unknown,
              // including a known field number with an unexpected wire type: field 3 sent as a
              // varint has tag 24, not 26, and lands here.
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
            case 8: {
              object unknown;
              // ReadEnum stores the value and returns true only when it is a member of FileType. A
              // number outside the enum comes back as an int and is kept as varint field 1 among
              // the unknown fields, so it is written back out; the has-flag keeps its earlier
              // value.
              if(input.ReadEnum(ref result.fileTypeOption_, out unknown)) {
                result.hasFileTypeOption = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              global::Elravo.Common.Descriptor.Element.FileNameRule.Builder subBuilder = global::Elravo.Common.Descriptor.Element.FileNameRule.CreateBuilder();
              // An existing rule is merged first, so repeated occurrences of field 2 in the input
              // combine rather than replace each other. BuildPartial below does not check the
              // nested rule's required fields.
              if (result.hasFileNameRule) {
                subBuilder.MergeFrom(FileNameRule);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FileNameRule = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // The has-flag takes ReadString's return value, so it is true only when a string was
              // actually read.
              result.hasOutputDirectory = input.ReadString(ref result.outputDirectory_);
              break;
            }
            case 34: {
              global::Elravo.Common.Descriptor.Element.FileSaveSplit.Builder subBuilder = global::Elravo.Common.Descriptor.Element.FileSaveSplit.CreateBuilder();
              if (result.hasSplitOption) {
                subBuilder.MergeFrom(SplitOption);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SplitOption = subBuilder.BuildPartial();
              break;
            }
            case 40: {
              result.hasIsPassword = input.ReadBool(ref result.isPassword_);
              break;
            }
            case 50: {
              result.hasPassword = input.ReadString(ref result.password_);
              break;
            }
            case 56: {
              result.hasCompressionLevel = input.ReadInt32(ref result.compressionLevel_);
              break;
            }
            case 64: {
              object unknown;
              // Same handling as field 1: a number outside TiffCompressionType is kept as unknown
              // varint field 8.
              if(input.ReadEnum(ref result.tiffCompressionType_, out unknown)) {
                result.hasTiffCompressionType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(8, (ulong)(int)unknown);
              }
              break;
            }
            case 74: {
              global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.Builder subBuilder = global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.CreateBuilder();
              if (result.hasSpecialFolderInfo) {
                subBuilder.MergeFrom(SpecialFolderInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SpecialFolderInfo = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
        // At the normal end of input, unknown fields collected during this call are committed.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      #region Properties
      /// <summary>
      /// The Has and value getters read result directly without copying; only setters, Merge and
      /// Clear methods go through PrepareBuilder.
      /// </summary>
      public bool HasFileTypeOption {
        get { return result.hasFileTypeOption; }
      }
      public global::Elravo.Common.Descriptor.Element.FileType FileTypeOption {
        get { return result.FileTypeOption; }
        set { SetFileTypeOption(value); }
      }
      /// <summary>
      /// An enum is a value type, so there is no null check, and any numeric value cast to FileType
      /// is stored as given.
      /// </summary>
      public Builder SetFileTypeOption(global::Elravo.Common.Descriptor.Element.FileType value) {
        PrepareBuilder();
        result.hasFileTypeOption = true;
        result.fileTypeOption_ = value;
        return this;
      }
      /// <summary>
      /// Clearing restores the JPEG default and the unset flag together, so the message reads
      /// exactly like one that never had the field.
      /// </summary>
      public Builder ClearFileTypeOption() {
        PrepareBuilder();
        result.hasFileTypeOption = false;
        result.fileTypeOption_ = global::Elravo.Common.Descriptor.Element.FileType.JPEG;
        return this;
      }
      
      public bool HasFileNameRule {
        get { return result.hasFileNameRule; }
      }
      public global::Elravo.Common.Descriptor.Element.FileNameRule FileNameRule {
        get { return result.FileNameRule; }
        set { SetFileNameRule(value); }
      }
      /// <summary>
      /// The null check comes before PrepareBuilder, so a rejected call leaves the builder
      /// unchanged and does not trigger a copy.
      /// </summary>
      public Builder SetFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFileNameRule = true;
        result.fileNameRule_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message returned by builderForValue.Build(), not the builder itself.
      /// </summary>
      public Builder SetFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFileNameRule = true;
        result.fileNameRule_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default rule is already present, builds a new rule from it and merges value on
      /// top, so fields set in value win and the others are kept. Otherwise value simply replaces
      /// the field. The has-flag is set in both cases, even when value is the default instance.
      /// </summary>
      public Builder MergeFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFileNameRule &&
            result.fileNameRule_ != global::Elravo.Common.Descriptor.Element.FileNameRule.DefaultInstance) {
            result.fileNameRule_ = global::Elravo.Common.Descriptor.Element.FileNameRule.CreateBuilder(result.fileNameRule_).MergeFrom(value).BuildPartial();
        } else {
          result.fileNameRule_ = value;
        }
        result.hasFileNameRule = true;
        return this;
      }
      /// <summary>
      /// Setting the field to null makes the getter fall back to FileNameRule.DefaultInstance.
      /// </summary>
      public Builder ClearFileNameRule() {
        PrepareBuilder();
        result.hasFileNameRule = false;
        result.fileNameRule_ = null;
        return this;
      }
      
      public bool HasOutputDirectory {
        get { return result.hasOutputDirectory; }
      }
      public string OutputDirectory {
        get { return result.OutputDirectory; }
        set { SetOutputDirectory(value); }
      }
      /// <summary>
      /// An empty string is accepted and counts as set, which is enough for IsInitialized.
      /// </summary>
      public Builder SetOutputDirectory(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOutputDirectory = true;
        result.outputDirectory_ = value;
        return this;
      }
      public Builder ClearOutputDirectory() {
        PrepareBuilder();
        result.hasOutputDirectory = false;
        result.outputDirectory_ = "";
        return this;
      }
      
      public bool HasSplitOption {
        get { return result.hasSplitOption; }
      }
      public global::Elravo.Common.Descriptor.Element.FileSaveSplit SplitOption {
        get { return result.SplitOption; }
        set { SetSplitOption(value); }
      }
      public Builder SetSplitOption(global::Elravo.Common.Descriptor.Element.FileSaveSplit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSplitOption = true;
        result.splitOption_ = value;
        return this;
      }
      public Builder SetSplitOption(global::Elravo.Common.Descriptor.Element.FileSaveSplit.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSplitOption = true;
        result.splitOption_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeFileNameRule: values already present are merged into a copy, while
      /// an absent or default split is replaced by value.
      /// </summary>
      public Builder MergeSplitOption(global::Elravo.Common.Descriptor.Element.FileSaveSplit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSplitOption &&
            result.splitOption_ != global::Elravo.Common.Descriptor.Element.FileSaveSplit.DefaultInstance) {
            result.splitOption_ = global::Elravo.Common.Descriptor.Element.FileSaveSplit.CreateBuilder(result.splitOption_).MergeFrom(value).BuildPartial();
        } else {
          result.splitOption_ = value;
        }
        result.hasSplitOption = true;
        return this;
      }
      public Builder ClearSplitOption() {
        PrepareBuilder();
        result.hasSplitOption = false;
        result.splitOption_ = null;
        return this;
      }
      
      public bool HasIsPassword {
        get { return result.hasIsPassword; }
      }
      public bool IsPassword {
        get { return result.IsPassword; }
        set { SetIsPassword(value); }
      }
      public Builder SetIsPassword(bool value) {
        PrepareBuilder();
        result.hasIsPassword = true;
        result.isPassword_ = value;
        return this;
      }
      public Builder ClearIsPassword() {
        PrepareBuilder();
        result.hasIsPassword = false;
        result.isPassword_ = false;
        return this;
      }
      
      public bool HasPassword {
        get { return result.hasPassword; }
      }
      public string Password {
        get { return result.Password; }
        set { SetPassword(value); }
      }
      /// <summary>
      /// No code in this message links Password to IsPassword; each can be set or cleared on its
      /// own.
      /// </summary>
      public Builder SetPassword(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPassword = true;
        result.password_ = value;
        return this;
      }
      public Builder ClearPassword() {
        PrepareBuilder();
        result.hasPassword = false;
        result.password_ = "";
        return this;
      }
      
      public bool HasCompressionLevel {
        get { return result.hasCompressionLevel; }
      }
      public int CompressionLevel {
        get { return result.CompressionLevel; }
        set { SetCompressionLevel(value); }
      }
      /// <summary>
      /// Any int32 is stored, including negative values, with no range check.
      /// </summary>
      public Builder SetCompressionLevel(int value) {
        PrepareBuilder();
        result.hasCompressionLevel = true;
        result.compressionLevel_ = value;
        return this;
      }
      public Builder ClearCompressionLevel() {
        PrepareBuilder();
        result.hasCompressionLevel = false;
        result.compressionLevel_ = 0;
        return this;
      }
      
      public bool HasTiffCompressionType {
        get { return result.hasTiffCompressionType; }
      }
      public global::Elravo.Common.Descriptor.Element.TiffCompressionType TiffCompressionType {
        get { return result.TiffCompressionType; }
        set { SetTiffCompressionType(value); }
      }
      public Builder SetTiffCompressionType(global::Elravo.Common.Descriptor.Element.TiffCompressionType value) {
        PrepareBuilder();
        result.hasTiffCompressionType = true;
        result.tiffCompressionType_ = value;
        return this;
      }
      public Builder ClearTiffCompressionType() {
        PrepareBuilder();
        result.hasTiffCompressionType = false;
        result.tiffCompressionType_ = global::Elravo.Common.Descriptor.Element.TiffCompressionType.LZW;
        return this;
      }
      
      public bool HasSpecialFolderInfo {
        get { return result.hasSpecialFolderInfo; }
      }
      public global::Elravo.Common.Descriptor.Application.SpecialFolderInfo SpecialFolderInfo {
        get { return result.SpecialFolderInfo; }
        set { SetSpecialFolderInfo(value); }
      }
      public Builder SetSpecialFolderInfo(global::Elravo.Common.Descriptor.Application.SpecialFolderInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpecialFolderInfo = true;
        result.specialFolderInfo_ = value;
        return this;
      }
      public Builder SetSpecialFolderInfo(global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSpecialFolderInfo = true;
        result.specialFolderInfo_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as the other sub-messages: an existing, non-default SpecialFolderInfo is
      /// merged into a copy; otherwise value replaces it.
      /// </summary>
      public Builder MergeSpecialFolderInfo(global::Elravo.Common.Descriptor.Application.SpecialFolderInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpecialFolderInfo &&
            result.specialFolderInfo_ != global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.DefaultInstance) {
            result.specialFolderInfo_ = global::Elravo.Common.Descriptor.Application.SpecialFolderInfo.CreateBuilder(result.specialFolderInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.specialFolderInfo_ = value;
        }
        result.hasSpecialFolderInfo = true;
        return this;
      }
      public Builder ClearSpecialFolderInfo() {
        PrepareBuilder();
        result.hasSpecialFolderInfo = false;
        result.specialFolderInfo_ = null;
        return this;
      }
      #endregion
    }

    /// <summary>
    /// Names are kept in ordinal sort order for the binary search in MergeFrom, and WriteTo picks
    /// names by index into this array. A new field must be inserted at its sorted position here and
    /// in the tag array, and WriteTo's indices shifted to match.
    /// </summary>
    static readonly string[] _fileSaveSettingFieldNames = new string[] { "compression_level", "file_name_rule", "file_type_option", "is_password", "output_directory", "password", "special_folder_info", "split_option", "tiff_compression_type" };
    /// <summary>
    /// Parallel to the name array: each tags[i] is the wire tag for names[i]. For example, index 0,
    /// "compression_level", maps to 56 = 7&lt;&lt;3|0.
    /// </summary>
    static readonly uint[] _fileSaveSettingFieldTags = new uint[] { 56, 18, 8, 40, 26, 50, 74, 34, 64 };
  }
}

#endregion Designer generated code
