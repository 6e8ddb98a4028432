/*
 * Holds one scan's file-transfer settings (save method, file type, folder, base file name, naming
 * rule and duplicate-name rule) as a protocol buffer message with a copy-on-write Builder. Parsing
 * goes through Builder.MergeFrom on a coded input stream, which maps tags or field names onto the
 * six fields and keeps anything unrecognised in UnknownFields; the ParseFrom helpers then call
 * BuildParsed. Serialisation writes only the fields whose has-flag is set, in field-number order,
 * after the byte size has been memoised. Each field is a value plus a has-flag, and the message
 * counts as initialised only when both the save folder and the base file name are present.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  #region Messages
  /// <summary>
  /// Messages are not changed after a builder hands them out, because each builder mutator first
  /// swaps a read-only instance for a private copy (see PrepareBuilder); getters read the backing
  /// fields directly and return the field default until a value is set.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class ScanFileTransferSetting : pb::GeneratedMessage<ScanFileTransferSetting, ScanFileTransferSetting.Builder> {
    private ScanFileTransferSetting() { }
    /// <summary>
    /// Single shared empty instance: Builder starts from it, and MergeFrom compares against it by
    /// reference to skip merges that would change nothing, so it must never be written to.
    /// </summary>
    private static readonly ScanFileTransferSetting defaultInstance = new ScanFileTransferSetting().MakeReadOnly();
    /// <summary>
    /// Names are in ordinal sort order, which Array.BinarySearch in MergeFrom requires; this order
    /// differs from the field numbers, which is why WriteTo indexes it as 4, 5, 3, 0, 2, 1.
    /// </summary>
    private static readonly string[] _scanFileTransferSettingFieldNames = new string[] { "base_file_name", "name_duplicate_rule", "name_rule", "save_folder", "save_method", "transfer_file_type" };
    /// <summary>
    /// Wire tags parallel to the sorted names, each being the field number shifted left three bits
    /// plus the wire type: save_folder is field 3 with length-delimited type 2, giving 3*8+2 = 26,
    /// and save_method is varint field 1, giving 8.
    /// </summary>
    private static readonly uint[] _scanFileTransferSettingFieldTags = new uint[] { 34, 48, 40, 26, 8, 16 };
    public static ScanFileTransferSetting DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ScanFileTransferSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ScanFileTransferSetting ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Descriptor and accessor table are static fields of the companion Element class; the static
    /// constructor at the end of this class touches that class so these are set before use.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.ScanFileTransferSettingElement.internal__static_Elravo_Common_Descriptor_Element_ScanFileTransferSetting__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<ScanFileTransferSetting, ScanFileTransferSetting.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.ScanFileTransferSettingElement.internal__static_Elravo_Common_Descriptor_Element_ScanFileTransferSetting__FieldAccessorTable; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Values 1 and 2 each have a second alias, so OneFile and
      /// MULTIPAGESAVEMODE_ALLPAGES_TO_ONEFILE compare equal and cast to the same int, and ToString
      /// on such a value may return either name; MultipleFile, 3, is the only extra distinct value.
      /// </summary>
      public enum ScanMultiplePagesSave {
        MULTIPAGESAVEMODE_UNKNOWN = 0,
        MULTIPAGESAVEMODE_SINGLEPAGE_TO_ONEFILE = 1,
        MULTIPAGESAVEMODE_ALLPAGES_TO_ONEFILE = 2,
        // Named by Elravo.ADK (037/048) and not held above
        MultipleFile = 3,
        OneFile = MULTIPAGESAVEMODE_ALLPAGES_TO_ONEFILE,
        SingleFile = MULTIPAGESAVEMODE_SINGLEPAGE_TO_ONEFILE,

      }
      
      /// <summary>
      /// The FILENAMERULE values run 0 to 4; ByFileName and ByFileNameWithCounter alias 1 and 4,
      /// while ByDateTimeNoSeconds (5), ByDateTimeWithCounter (6) and ByDateTime (9) are separate
      /// values, and 7 and 8 have no name.
      /// </summary>
      public enum ScanFileNameRule {
        FILENAMERULE_UNKNOWN = 0,
        FILENAMERULE_NONE = 1,
        FILENAMERULE_DATE = 2,
        FILENAMERULE_TIME = 3,
        FILENAMERULE_SERIAL = 4,
        // Named by Elravo.ADK (037/048) and not held above
        ByDateTime = 9,
        ByDateTimeNoSeconds = 5,
        ByDateTimeWithCounter = 6,
        ByFileName = FILENAMERULE_NONE,
        ByFileNameWithCounter = FILENAMERULE_SERIAL,

      }
      
      /// <summary>
      /// Append (4) is the only value outside 0 to 3; Cancel, Overwrite and Numbering alias 1, 2
      /// and 3.
      /// </summary>
      public enum NameDuplicateRule {
        NAMEDUPLICATERULE_UNKNOWN = 0,
        NAMEDUPLICATERULE_NOT_SAVE = 1,
        NAMEDUPLICATERULE_OVERWRITE = 2,
        NAMEDUPLICATERULE_AUTO_SERIAL = 3,
        // Named by Elravo.ADK (037/048) and not held above
        Append = 4,
        Cancel = NAMEDUPLICATERULE_NOT_SAVE,
        Numbering = NAMEDUPLICATERULE_AUTO_SERIAL,
        Overwrite = NAMEDUPLICATERULE_OVERWRITE,

      }
      
    }
    #endregion
    
    public const int SaveMethodFieldNumber = 1;
    private bool hasSaveMethod;
    /// <summary>
    /// Defaults to one file per page (1) rather than the zero UNKNOWN value; the getter returns
    /// this even while HasSaveMethod is false, and ClearSaveMethod restores it.
    /// </summary>
    private ScanFileTransferSetting.Types.ScanMultiplePagesSave saveMethod_ = ScanFileTransferSetting.Types.ScanMultiplePagesSave.MULTIPAGESAVEMODE_SINGLEPAGE_TO_ONEFILE;
    public bool HasSaveMethod {
      get { return hasSaveMethod; }
    }
    public ScanFileTransferSetting.Types.ScanMultiplePagesSave SaveMethod {
      get { return saveMethod_; }
    }
    
    public const int TransferFileTypeFieldNumber = 2;
    private bool hasTransferFileType;
    /// <summary>
    /// Has no initializer, so an unset message holds the zero value of FileType;
    /// ClearTransferFileType stores FileType.JPEG instead.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.FileType transferFileType_;
    public bool HasTransferFileType {
      get { return hasTransferFileType; }
    }
    public global::Elravo.Common.Descriptor.Element.FileType TransferFileType {
      get { return transferFileType_; }
    }
    
    public const int SaveFolderFieldNumber = 3;
    private bool hasSaveFolder;
    /// <summary>
    /// Empty string rather than null when unset; the builder setter rejects null.
    /// </summary>
    private string saveFolder_ = "";
    public bool HasSaveFolder {
      get { return hasSaveFolder; }
    }
    public string SaveFolder {
      get { return saveFolder_; }
    }
    
    public const int BaseFileNameFieldNumber = 4;
    private bool hasBaseFileName;
    private string baseFileName_ = "";
    public bool HasBaseFileName {
      get { return hasBaseFileName; }
    }
    public string BaseFileName {
      get { return baseFileName_; }
    }
    
    public const int NameRuleFieldNumber = 5;
    private bool hasNameRule;
    private ScanFileTransferSetting.Types.ScanFileNameRule nameRule_ = ScanFileTransferSetting.Types.ScanFileNameRule.FILENAMERULE_NONE;
    public bool HasNameRule {
      get { return hasNameRule; }
    }
    public ScanFileTransferSetting.Types.ScanFileNameRule NameRule {
      get { return nameRule_; }
    }
    
    public const int NameDuplicateRuleFieldNumber = 6;
    private bool hasNameDuplicateRule;
    /// <summary>
    /// Defaults to automatic serial numbering (3), the value ClearNameDuplicateRule restores.
    /// </summary>
    private ScanFileTransferSetting.Types.NameDuplicateRule nameDuplicateRule_ = ScanFileTransferSetting.Types.NameDuplicateRule.NAMEDUPLICATERULE_AUTO_SERIAL;
    public bool HasNameDuplicateRule {
      get { return hasNameDuplicateRule; }
    }
    public ScanFileTransferSetting.Types.NameDuplicateRule NameDuplicateRule {
      get { return nameDuplicateRule_; }
    }
    
    /// <summary>
    /// Required-field check: false unless both the save folder and the base file name have been
    /// set, even to an empty string; the other four fields are optional.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasSaveFolder) return false;
        if (!hasBaseFileName) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Fields go out in field-number order 1 to 6, each only if its has-flag is set, followed by
    /// unknown fields kept from parsing. The name passed with each number comes from the sorted
    /// names array, so the index follows alphabetical position rather than the field number.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The returned size is discarded; the call only fills memoizedSerializedSize before writing.
      CalcSerializedSize();
      string[] field_names = _scanFileTransferSettingFieldNames;
      if (hasSaveMethod) {
        output.WriteEnum(1, field_names[4], (int) SaveMethod, SaveMethod);
      }
      if (hasTransferFileType) {
        output.WriteEnum(2, field_names[5], (int) TransferFileType, TransferFileType);
      }
      if (hasSaveFolder) {
        output.WriteString(3, field_names[3], SaveFolder);
      }
      if (hasBaseFileName) {
        output.WriteString(4, field_names[0], BaseFileName);
      }
      if (hasNameRule) {
        output.WriteEnum(5, field_names[2], (int) NameRule, NameRule);
      }
      if (hasNameDuplicateRule) {
        output.WriteEnum(6, field_names[1], (int) NameDuplicateRule, NameDuplicateRule);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed; any real size is zero or more.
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
    /// Sums tag and payload bytes for each set field plus the unknown fields, then caches the
    /// total. Example: SaveMethod 1 costs one tag byte and one varint byte, 2; SaveFolder "scans"
    /// costs one tag byte, one length byte and five content bytes, 7; a message with only these two
    /// set is 9 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasSaveMethod) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) SaveMethod);
      }
      if (hasTransferFileType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) TransferFileType);
      }
      if (hasSaveFolder) {
        size += pb::CodedOutputStream.ComputeStringSize(3, SaveFolder);
      }
      if (hasBaseFileName) {
        size += pb::CodedOutputStream.ComputeStringSize(4, BaseFileName);
      }
      if (hasNameRule) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) NameRule);
      }
      if (hasNameDuplicateRule) {
        size += pb::CodedOutputStream.ComputeEnumSize(6, (int) NameDuplicateRule);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh builder and finishes with BuildParsed;
    /// the overloads differ only in input type and whether an extension registry is passed.
    /// </summary>
    public static ScanFileTransferSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanFileTransferSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanFileTransferSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanFileTransferSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanFileTransferSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanFileTransferSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Delimited variants read a length prefix first, so several messages can be read one after
    /// another from one stream.
    /// </summary>
    public static ScanFileTransferSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static ScanFileTransferSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ScanFileTransferSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanFileTransferSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There is nothing to freeze here: read-only state is the Builder's resultIsReadOnly flag, so
    /// the same instance is returned.
    /// </summary>
    private ScanFileTransferSetting MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Wraps this instance without copying; the copy happens on the builder's first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ScanFileTransferSetting prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Copy-on-write builder: result starts as a shared read-only message and is replaced by a
    /// private copy on the first change, so creating and cloning builders costs nothing until a
    /// value is set.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<ScanFileTransferSetting, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts from the shared default instance without allocating; PrepareBuilder makes the
      /// writable copy later.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ScanFileTransferSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// True while result may be shared with callers or is the default instance, so it must not be
      /// written to.
      /// </summary>
      private bool resultIsReadOnly;
      private ScanFileTransferSetting result;
      
      /// <summary>
      /// Every mutator calls this first. A read-only result is swapped for a new empty message and
      /// the old values are merged back in, leaving the shared instance untouched; resultIsReadOnly
      /// is cleared before the merge, so the PrepareBuilder call inside MergeFrom returns at once
      /// instead of recursing.
      /// </summary>
      private ScanFileTransferSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          ScanFileTransferSetting original = result;
          result = new ScanFileTransferSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Asking for the message being built forces a writable copy, so the base class may change
      /// it.
      /// </summary>
      protected override ScanFileTransferSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default instead of clearing in place, so messages already built
      /// keep their values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared, since the clone copies on its own first change; a
      /// writable one is copied now so the two builders never share a mutable message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanFileTransferSetting.Descriptor; }
      }
      
      public override ScanFileTransferSetting DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanFileTransferSetting.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks result read-only and hands it out; a later setter copies first, so the returned
      /// message stays unchanged, and calling again without changes returns the same instance. No
      /// required-field check happens here.
      /// </summary>
      public override ScanFileTransferSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of any other type go through the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ScanFileTransferSetting) {
          return MergeFrom((ScanFileTransferSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only the fields the other message has set, so fields unset there leave this
      /// builder's values alone, and set ones overwrite. Merging the shared default is skipped by
      /// reference, which also avoids a needless copy.
      /// </summary>
      public override Builder MergeFrom(ScanFileTransferSetting other) {
        if (other == global::Elravo.Common.Descriptor.Element.ScanFileTransferSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSaveMethod) {
          SaveMethod = other.SaveMethod;
        }
        if (other.HasTransferFileType) {
          TransferFileType = other.TransferFileType;
        }
        if (other.HasSaveFolder) {
          SaveFolder = other.SaveFolder;
        }
        if (other.HasBaseFileName) {
          BaseFileName = other.BaseFileName;
        }
        if (other.HasNameRule) {
          NameRule = other.NameRule;
        }
        if (other.HasNameDuplicateRule) {
          NameDuplicateRule = other.NameDuplicateRule;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags write straight
      /// into result's backing fields, so a field that repeats keeps its last value. Anything
      /// unrecognised goes into an unknown-field builder, created on first need from the existing
      /// unknown fields and stored back only at the exits.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from readers that identify fields by name; the name is looked
          // up in the sorted array and replaced by its wire tag, so "name_rule" becomes 40. An
          // unmatched name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_scanFileTransferSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _scanFileTransferSettingFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name matches no field and aborts the parse.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another one;
              // the unknown fields gathered so far are saved before returning.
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
            // ReadEnum returns false for a number the enum does not define; when that number came
            // back as an int it is kept as an unknown varint under field 1, so WriteTo emits it
            // again, and the has-flag is left as it was.
            case 8: {
              object unknown;
              if(input.ReadEnum(ref result.saveMethod_, out unknown)) {
                result.hasSaveMethod = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            // Same handling as field 1, with undefined numbers kept under field 2.
            case 16: {
              object unknown;
              if(input.ReadEnum(ref result.transferFileType_, out unknown)) {
                result.hasTransferFileType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            // The has-flag takes ReadString's result rather than being forced to true.
            case 26: {
              result.hasSaveFolder = input.ReadString(ref result.saveFolder_);
              break;
            }
            case 34: {
              result.hasBaseFileName = input.ReadString(ref result.baseFileName_);
              break;
            }
            // Same enum handling, with undefined numbers kept under field 5.
            case 40: {
              object unknown;
              if(input.ReadEnum(ref result.nameRule_, out unknown)) {
                result.hasNameRule = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(5, (ulong)(int)unknown);
              }
              break;
            }
            // Same enum handling, with undefined numbers kept under field 6.
            case 48: {
              object unknown;
              if(input.ReadEnum(ref result.nameDuplicateRule_, out unknown)) {
                result.hasNameDuplicateRule = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(6, (ulong)(int)unknown);
              }
              break;
            }
          }
        }
        
        // Normal end of input: unknown fields are stored back only if any were met, so an existing
        // set is not rebuilt.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      #region Properties
      public bool HasSaveMethod {
        get { return result.hasSaveMethod; }
      }
      public ScanFileTransferSetting.Types.ScanMultiplePagesSave SaveMethod {
        get { return result.SaveMethod; }
        set { SetSaveMethod(value); }
      }
      /// <summary>
      /// Enum setters store any value, including numbers outside the named members; there is no
      /// null check to make.
      /// </summary>
      public Builder SetSaveMethod(ScanFileTransferSetting.Types.ScanMultiplePagesSave value) {
        PrepareBuilder();
        result.hasSaveMethod = true;
        result.saveMethod_ = value;
        return this;
      }
      /// <summary>
      /// Clears the has-flag and restores the initializer's default, so the field is left out of
      /// WriteTo and of the size.
      /// </summary>
      public Builder ClearSaveMethod() {
        PrepareBuilder();
        result.hasSaveMethod = false;
        result.saveMethod_ = ScanFileTransferSetting.Types.ScanMultiplePagesSave.MULTIPAGESAVEMODE_SINGLEPAGE_TO_ONEFILE;
        return this;
      }
      
      public bool HasTransferFileType {
        get { return result.hasTransferFileType; }
      }
      public global::Elravo.Common.Descriptor.Element.FileType TransferFileType {
        get { return result.TransferFileType; }
        set { SetTransferFileType(value); }
      }
      public Builder SetTransferFileType(global::Elravo.Common.Descriptor.Element.FileType value) {
        PrepareBuilder();
        result.hasTransferFileType = true;
        result.transferFileType_ = value;
        return this;
      }
      /// <summary>
      /// Clears the has-flag and stores FileType.JPEG as the value.
      /// </summary>
      public Builder ClearTransferFileType() {
        PrepareBuilder();
        result.hasTransferFileType = false;
        result.transferFileType_ = global::Elravo.Common.Descriptor.Element.FileType.JPEG;
        return this;
      }
      
      public bool HasSaveFolder {
        get { return result.hasSaveFolder; }
      }
      public string SaveFolder {
        get { return result.SaveFolder; }
        set { SetSaveFolder(value); }
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder, so a failed call makes no copy and leaves the
      /// builder unchanged; an empty string is accepted and sets HasSaveFolder, which counts toward
      /// IsInitialized.
      /// </summary>
      public Builder SetSaveFolder(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSaveFolder = true;
        result.saveFolder_ = value;
        return this;
      }
      public Builder ClearSaveFolder() {
        PrepareBuilder();
        result.hasSaveFolder = false;
        result.saveFolder_ = "";
        return this;
      }
      
      public bool HasBaseFileName {
        get { return result.hasBaseFileName; }
      }
      public string BaseFileName {
        get { return result.BaseFileName; }
        set { SetBaseFileName(value); }
      }
      /// <summary>
      /// Same null rule as SetSaveFolder; this is the second field IsInitialized requires.
      /// </summary>
      public Builder SetBaseFileName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBaseFileName = true;
        result.baseFileName_ = value;
        return this;
      }
      /// <summary>
      /// Clearing makes IsInitialized false again until a new base file name is set.
      /// </summary>
      public Builder ClearBaseFileName() {
        PrepareBuilder();
        result.hasBaseFileName = false;
        result.baseFileName_ = "";
        return this;
      }
      
      public bool HasNameRule {
        get { return result.hasNameRule; }
      }
      public ScanFileTransferSetting.Types.ScanFileNameRule NameRule {
        get { return result.NameRule; }
        set { SetNameRule(value); }
      }
      /// <summary>
      /// Aliases are stored by value, so setting ByFileName is the same as setting
      /// FILENAMERULE_NONE.
      /// </summary>
      public Builder SetNameRule(ScanFileTransferSetting.Types.ScanFileNameRule value) {
        PrepareBuilder();
        result.hasNameRule = true;
        result.nameRule_ = value;
        return this;
      }
      public Builder ClearNameRule() {
        PrepareBuilder();
        result.hasNameRule = false;
        result.nameRule_ = ScanFileTransferSetting.Types.ScanFileNameRule.FILENAMERULE_NONE;
        return this;
      }
      
      public bool HasNameDuplicateRule {
        get { return result.hasNameDuplicateRule; }
      }
      public ScanFileTransferSetting.Types.NameDuplicateRule NameDuplicateRule {
        get { return result.NameDuplicateRule; }
        set { SetNameDuplicateRule(value); }
      }
      public Builder SetNameDuplicateRule(ScanFileTransferSetting.Types.NameDuplicateRule value) {
        PrepareBuilder();
        result.hasNameDuplicateRule = true;
        result.nameDuplicateRule_ = value;
        return this;
      }
      public Builder ClearNameDuplicateRule() {
        PrepareBuilder();
        result.hasNameDuplicateRule = false;
        result.nameDuplicateRule_ = ScanFileTransferSetting.Types.NameDuplicateRule.NAMEDUPLICATERULE_AUTO_SERIAL;
        return this;
      }
      #endregion
      
    }
    
    /// <summary>
    /// Reading the companion descriptor forces its static initializer to run before anything here
    /// is used, so Descriptor and InternalFieldAccessors find their statics set; the comparison
    /// result is discarded.
    /// </summary>
    static ScanFileTransferSetting() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.ScanFileTransferSettingElement.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
