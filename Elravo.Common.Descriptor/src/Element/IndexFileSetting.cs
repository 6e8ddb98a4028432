/*
 * Holds one index-file configuration as an immutable protocol-buffer message with fourteen fields:
 * on/off flags, a file name, a folder path and its kind, an output mode, a file format, a repeated
 * list of index data kinds and two free strings. Apart from the shared default instance, messages
 * come from the nested Builder, which copies on first write, sets values together with per-field
 * presence flags, and freezes its result on BuildPartial so later edits go to a fresh copy.
 * WriteTo and CalcSerializedSize cover only the fields whose presence flag is set or whose list is
 * non-empty, in field-number order, followed by any retained unknown fields. The builder's stream
 * MergeFrom is the parsing path, dispatching on wire tags or, for name-keyed input, on field names
 * mapped to tags, and the static ParseFrom methods wrap it. Enum numbers that no enum member
 * defines are kept as unknown varint fields rather than dropped.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class IndexFileSetting : pb::GeneratedMessage<IndexFileSetting, IndexFileSetting.Builder> {
    private IndexFileSetting() { }
    /// <summary>
    /// The shared default is frozen when the type loads; builders start from it and Clear returns
    /// to it, so it must never be written to, and only the private copy made by PrepareBuilder ever
    /// is.
    /// </summary>
    private static readonly IndexFileSetting defaultInstance = new IndexFileSetting().MakeReadOnly();
    /// <summary>
    /// Field names are sorted ordinally so the Array.BinarySearch in MergeFrom can find them;
    /// WriteTo also indexes this array by sorted position (index 9 is "should_save_index"), so
    /// inserting a name shifts those indices.
    /// </summary>
    private static readonly string[] _indexFileSettingFieldNames = new string[] { "data_type", "file_name", "file_type", "folder_path", "folder_path_type", "output_setting", "should_add_index_data_name", "should_only_add_first_page", "should_overwrite", "should_save_index", "should_use_advanced_rule", "should_use_english_calendar", "string1", "string2" };
    /// <summary>
    /// Parallel to the names array: each entry is the wire tag (field number &lt;&lt; 3 | wire
    /// type) for the name at the same position, e.g. "folder_path" is field 7 with length-delimited
    /// type 2, giving 7*8+2 = 58, and "data_type" maps to 96, the unpacked varint form of field 12.
    /// </summary>
    private static readonly uint[] _indexFileSettingFieldTags = new uint[] { 96, 26, 88, 58, 48, 64, 80, 72, 16, 8, 32, 40, 106, 114 };
    public static IndexFileSetting DefaultInstance {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Returns the same shared instance as DefaultInstance, letting base-class code reach the
    /// default without knowing the concrete type.
    /// </summary>
    public override IndexFileSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override IndexFileSetting ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// The descriptor lives in a separate holder class, which the static constructor at the end
    /// makes sure is initialized.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.Proto.IndexFileSetting.internal__static_Elravo_Common_Descriptor_Element_IndexFileSetting__Descriptor; }
    }
    
    /// <summary>
    /// The base message class uses this table to get and set fields by descriptor rather than
    /// through the typed properties.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<IndexFileSetting, IndexFileSetting.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.Proto.IndexFileSetting.internal__static_Elravo_Common_Descriptor_Element_IndexFileSetting__FieldAccessorTable; }
    }
    
    #region Nested Types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Numbered from 1 with no member for 0; a number read from the wire that is not listed here
      /// is kept in unknown fields under field 12 instead of being added to the list.
      /// </summary>
      public enum IndexDataType {
        SCAN_FLOW_NAME = 1,
        DATETIME = 2,
        USERNAME = 3,
        COMPUTER_NAME = 4,
        MODEL_NAME = 5,
        SCANNED_TOTAL_NUMBER = 6,
        DOCUMENT_TOTAL_NUMBER = 7,
        SCANNING_NUMBER = 8,
        DOCUMENT_NUMBER = 9,
        FILE_NAME = 10,
        FILE_PATH = 11,
        DELETION_PAGE_NUMBER = 12,
        IMAGE_WIDTH = 13,
        IMAGE_HEIGHT = 14,
        IMAGE_RESOLUTION = 15,
        IMAGE_BIT_NUMBER = 16,
        BARCODE = 17,
        BARCODE_TYPE = 18,
        ZONALOCR = 19,
        STRING1 = 20,
        STRING2 = 21,
        BARCODE_RESULTS = 22,
        DATE_AND_TIME = 23,
        IMAGE_BIT_DEPTH = 24,
        IMAGE_DPI = 25,
        IO_NAME = 26,
        NAME_OF_OUTPUT_FILE = 27,
        PAGES_REMOVED = 28,
        PAGES_TOTAL_PLACED = 29,
        PAGES_TOTAL_SCANNED = 30,
        PAGE_COUNT_OF_DOCUMENT = 31,
        PAGE_COUNT_SINCE_LAST_SCAN = 32,
        PATH_OF_OUTPUT_FILE = 33,
        PC_NAME = 34,
        PC_USER_NAME = 35,
        USER_STRING1 = 36,
        USER_STRING2 = 37,
        WORKFLOW_NAME = 38,
        ZONAL_OCR_RESULTS = 39,
        FreeMetadata = 40,
        Metadata3 = 41,
        Metadata4 = 42,
      }
      
      public enum FolderPathType {
        SAME_DIRECTORY = 1,
        OTHER_DIRECTORY = 2,
        Selection = 3,
        Text = 4,
      }
      
      public enum OutputSettingsType {
        EVERY_FILE = 1,
        EVERY_WORKFLOW = 2,
        Combine = 3,
      }
      
      public enum IndexFileType {
        TEXT = 1,
        CSV = 2,
        XML = 3,
        ITCSV = 4,
      }
      
    }
    #endregion
    /// <summary>
    /// Each scalar field pairs a presence flag with a value; the flag alone decides whether WriteTo
    /// and CalcSerializedSize include the field, so an unset flag reads as false here yet is never
    /// written.
    /// </summary>
    public const int ShouldSaveIndexFieldNumber = 1;
    private bool hasShouldSaveIndex;
    private bool shouldSaveIndex_;
    public bool HasShouldSaveIndex {
      get { return hasShouldSaveIndex; }
    }
    public bool ShouldSaveIndex {
      get { return shouldSaveIndex_; }
    }
    
    public const int ShouldOverwriteFieldNumber = 2;
    private bool hasShouldOverwrite;
    private bool shouldOverwrite_;
    public bool HasShouldOverwrite {
      get { return hasShouldOverwrite; }
    }
    public bool ShouldOverwrite {
      get { return shouldOverwrite_; }
    }
    
    public const int FileNameFieldNumber = 3;
    private bool hasFileName;
    /// <summary>
    /// An unset string reads as "" rather than null; HasFileName is what tells an explicitly empty
    /// name apart from no name at all.
    /// </summary>
    private string fileName_ = "";
    public bool HasFileName {
      get { return hasFileName; }
    }
    public string FileName {
      get { return fileName_; }
    }
    
    public const int ShouldUseAdvancedRuleFieldNumber = 4;
    private bool hasShouldUseAdvancedRule;
    private bool shouldUseAdvancedRule_;
    public bool HasShouldUseAdvancedRule {
      get { return hasShouldUseAdvancedRule; }
    }
    public bool ShouldUseAdvancedRule {
      get { return shouldUseAdvancedRule_; }
    }
    
    public const int ShouldUseEnglishCalendarFieldNumber = 5;
    private bool hasShouldUseEnglishCalendar;
    private bool shouldUseEnglishCalendar_;
    public bool HasShouldUseEnglishCalendar {
      get { return hasShouldUseEnglishCalendar; }
    }
    public bool ShouldUseEnglishCalendar {
      get { return shouldUseEnglishCalendar_; }
    }
    
    public const int FolderPathTypeFieldNumber = 6;
    private bool hasFolderPathType;
    /// <summary>
    /// When unset this still reports SAME_DIRECTORY while HasFolderPathType stays false, so a
    /// caller that must know whether a kind was chosen has to check the flag.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.FolderPathType folderPathType_ = global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.FolderPathType.SAME_DIRECTORY;
    public bool HasFolderPathType {
      get { return hasFolderPathType; }
    }
    public global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.FolderPathType FolderPathType {
      get { return folderPathType_; }
    }
    
    public const int FolderPathFieldNumber = 7;
    private bool hasFolderPath;
    private string folderPath_ = "";
    public bool HasFolderPath {
      get { return hasFolderPath; }
    }
    public string FolderPath {
      get { return folderPath_; }
    }
    
    public const int OutputSettingFieldNumber = 8;
    private bool hasOutputSetting;
    /// <summary>
    /// Unset reads as EVERY_FILE; HasOutputSetting tells that default apart from an explicit
    /// choice.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.OutputSettingsType outputSetting_ = global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.OutputSettingsType.EVERY_FILE;
    public bool HasOutputSetting {
      get { return hasOutputSetting; }
    }
    public global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.OutputSettingsType OutputSetting {
      get { return outputSetting_; }
    }
    
    public const int ShouldOnlyAddFirstPageFieldNumber = 9;
    private bool hasShouldOnlyAddFirstPage;
    private bool shouldOnlyAddFirstPage_;
    public bool HasShouldOnlyAddFirstPage {
      get { return hasShouldOnlyAddFirstPage; }
    }
    public bool ShouldOnlyAddFirstPage {
      get { return shouldOnlyAddFirstPage_; }
    }
    
    public const int ShouldAddIndexDataNameFieldNumber = 10;
    private bool hasShouldAddIndexDataName;
    private bool shouldAddIndexDataName_;
    public bool HasShouldAddIndexDataName {
      get { return hasShouldAddIndexDataName; }
    }
    public bool ShouldAddIndexDataName {
      get { return shouldAddIndexDataName_; }
    }
    
    public const int FileTypeFieldNumber = 11;
    private bool hasFileType;
    /// <summary>
    /// Unset reads as TEXT; HasFileType tells that default apart from an explicit choice.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexFileType fileType_ = global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexFileType.TEXT;
    public bool HasFileType {
      get { return hasFileType; }
    }
    public global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexFileType FileType {
      get { return fileType_; }
    }
    
    public const int DataTypeFieldNumber = 12;
    /// <summary>
    /// The repeated field has no presence flag: an empty list means absent. The message being built
    /// owns this list until MakeReadOnly freezes it.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexDataType> dataType_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexDataType>();
    /// <summary>
    /// Callers get a read-only view; all changes have to go through the Builder.
    /// </summary>
    public scg::IList<global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexDataType> DataTypeList {
      get { return pbc::Lists.AsReadOnly(dataType_); }
    }
    public int DataTypeCount {
      get { return dataType_.Count; }
    }
    /// <summary>
    /// Indexes straight into the list, so an index outside 0..DataTypeCount-1 fails in the list's
    /// indexer.
    /// </summary>
    public global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexDataType GetDataType(int index) {
      return dataType_[index];
    }
    
    public const int String1FieldNumber = 13;
    private bool hasString1;
    private string string1_ = "";
    public bool HasString1 {
      get { return hasString1; }
    }
    public string String1 {
      get { return string1_; }
    }
    
    public const int String2FieldNumber = 14;
    private bool hasString2;
    private string string2_ = "";
    public bool HasString2 {
      get { return hasString2; }
    }
    public string String2 {
      get { return string2_; }
    }
    
    /// <summary>
    /// No field is checked, so any mix of set and unset fields counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Emits set fields in ascending field number, each with its number and its name from the
    /// sorted names array, then the unknown fields last so values kept from parsing survive a round
    /// trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here computes and caches the size before any bytes are written.
      int size = SerializedSize;
      string[] field_names = _indexFileSettingFieldNames;
      if (hasShouldSaveIndex) {
        output.WriteBool(1, field_names[9], ShouldSaveIndex);
      }
      if (hasShouldOverwrite) {
        output.WriteBool(2, field_names[8], ShouldOverwrite);
      }
      if (hasFileName) {
        output.WriteString(3, field_names[1], FileName);
      }
      if (hasShouldUseAdvancedRule) {
        output.WriteBool(4, field_names[10], ShouldUseAdvancedRule);
      }
      if (hasShouldUseEnglishCalendar) {
        output.WriteBool(5, field_names[11], ShouldUseEnglishCalendar);
      }
      if (hasFolderPathType) {
        // Enums go out as their integer number, matching the varint read in MergeFrom's case 48.
        output.WriteEnum(6, field_names[4], (int) FolderPathType, FolderPathType);
      }
      if (hasFolderPath) {
        output.WriteString(7, field_names[3], FolderPath);
      }
      if (hasOutputSetting) {
        output.WriteEnum(8, field_names[5], (int) OutputSetting, OutputSetting);
      }
      if (hasShouldOnlyAddFirstPage) {
        output.WriteBool(9, field_names[7], ShouldOnlyAddFirstPage);
      }
      if (hasShouldAddIndexDataName) {
        output.WriteBool(10, field_names[6], ShouldAddIndexDataName);
      }
      if (hasFileType) {
        output.WriteEnum(11, field_names[2], (int) FileType, FileType);
      }
      // The element count, not a presence flag, decides whether the list is written at all.
      if (dataType_.Count > 0) {
        output.WriteEnumArray(12, field_names[0], dataType_);
      }
      if (hasString1) {
        output.WriteString(13, field_names[12], String1);
      }
      if (hasString2) {
        output.WriteString(14, field_names[13], String2);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks a size not yet computed; the cached value stays valid because a built message's
    /// fields are never changed afterwards, every edit going through a builder copy.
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
    /// Sums the encoded size of the same fields WriteTo emits, with identical presence tests, so
    /// the two methods must be kept in step whenever a field is added.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasShouldSaveIndex) {
        // A bool costs one tag byte plus one value byte, so a set ShouldSaveIndex adds 2 bytes.
        size += pb::CodedOutputStream.ComputeBoolSize(1, ShouldSaveIndex);
      }
      if (hasShouldOverwrite) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, ShouldOverwrite);
      }
      if (hasFileName) {
        size += pb::CodedOutputStream.ComputeStringSize(3, FileName);
      }
      if (hasShouldUseAdvancedRule) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, ShouldUseAdvancedRule);
      }
      if (hasShouldUseEnglishCalendar) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, ShouldUseEnglishCalendar);
      }
      if (hasFolderPathType) {
        size += pb::CodedOutputStream.ComputeEnumSize(6, (int) FolderPathType);
      }
      if (hasFolderPath) {
        size += pb::CodedOutputStream.ComputeStringSize(7, FolderPath);
      }
      if (hasOutputSetting) {
        size += pb::CodedOutputStream.ComputeEnumSize(8, (int) OutputSetting);
      }
      if (hasShouldOnlyAddFirstPage) {
        size += pb::CodedOutputStream.ComputeBoolSize(9, ShouldOnlyAddFirstPage);
      }
      if (hasShouldAddIndexDataName) {
        size += pb::CodedOutputStream.ComputeBoolSize(10, ShouldAddIndexDataName);
      }
      if (hasFileType) {
        size += pb::CodedOutputStream.ComputeEnumSize(11, (int) FileType);
      }
      {
        // The list is sized as unpacked entries: each element is a one-byte tag (96 is below 128,
        // so it fits in one varint byte) plus its value's varint. For [DATETIME, BARCODE] the
        // values 2 and 17 each take one byte, giving dataSize 2 plus 1 * 2 tag bytes = 4.
        int dataSize = 0;
        if (dataType_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexDataType element in dataType_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += 1 * dataType_.Count;
        }
      }
      if (hasString1) {
        size += pb::CodedOutputStream.ComputeStringSize(13, String1);
      }
      if (hasString2) {
        size += pb::CodedOutputStream.ComputeStringSize(14, String2);
      }
      // Unknown fields kept from parsing are counted too, matching their write at the end of
      // WriteTo.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom starts from an empty builder, merges the whole input and builds; the
    /// overloads taking an ExtensionRegistry pass it through to unknown-field handling.
    /// </summary>
    public static IndexFileSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static IndexFileSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static IndexFileSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static IndexFileSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static IndexFileSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static IndexFileSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can be read
    /// one after another from the same stream.
    /// </summary>
    public static IndexFileSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static IndexFileSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static IndexFileSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static IndexFileSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the repeated list so a built message cannot be changed through it; the scalar fields
    /// need no freezing because only a builder's private copy is ever written.
    /// </summary>
    private IndexFileSetting MakeReadOnly() {
      dataType_.MakeReadOnly();
      return this;
    }
    
    /// <summary>
    /// CreateBuilder() starts from the default instance, while CreateBuilder(prototype) and
    /// ToBuilder start from an existing message and share it until the first edit.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(IndexFileSetting prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Edits one message through copy-on-write: result begins as a shared read-only message, and
    /// PrepareBuilder swaps in a private copy before the first change, so messages already handed
    /// out are never altered.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<IndexFileSetting, Builder> {
      /// <summary>
      /// True while result may be shared (the default instance, a prototype or an already built
      /// message); every mutator consults it through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;
      private IndexFileSetting result;

      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // A new builder shares the default instance until its first edit, so creating one
        // allocates no message.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom read-only, so ToBuilder copies the message only if an edit follows.
      /// </summary>
      internal Builder(IndexFileSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copies the shared message into a fresh instance by merging it in; the flag is cleared
      /// before MergeFrom so the setters it calls see a writable result and do not copy again. When
      /// the original is the default instance, MergeFrom returns at once and the fresh instance
      /// keeps its defaults.
      /// </summary>
      private IndexFileSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          IndexFileSetting original = result;
          result = new IndexFileSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Reading this forces a private copy, so base-class code that edits through it never touches
      /// a shared message.
      /// </summary>
      protected override IndexFileSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Reverts to the shared default without allocating; the next edit copies again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders; a writable one is copied so the two
      /// builders never edit the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.IndexFileSetting.Descriptor; }
      }
      
      public override IndexFileSetting DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.IndexFileSetting.DefaultInstance; }
      }
      
      /// <summary>
      /// Repeated calls with no edit in between return the same instance; after building, the next
      /// setter copies first, so the returned message is unaffected by later edits.
      /// </summary>
      public override IndexFileSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Another IndexFileSetting goes to the typed merge below; any other message type is handled
      /// by the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is IndexFileSetting) {
          return MergeFrom((IndexFileSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Fields set in other overwrite those here, fields unset in other are left alone, and the
      /// data-type list is appended, e.g. [DATETIME] merged with [USERNAME] gives [DATETIME,
      /// USERNAME]. Merging the default instance changes nothing.
      /// </summary>
      public override Builder MergeFrom(IndexFileSetting other) {
        if (other == global::Elravo.Common.Descriptor.Element.IndexFileSetting.DefaultInstance) return this;
        // Needed because the list append below writes to result directly instead of going through
        // a setter that would make the copy.
        PrepareBuilder();
        if (other.HasShouldSaveIndex) {
          ShouldSaveIndex = other.ShouldSaveIndex;
        }
        if (other.HasShouldOverwrite) {
          ShouldOverwrite = other.ShouldOverwrite;
        }
        if (other.HasFileName) {
          FileName = other.FileName;
        }
        if (other.HasShouldUseAdvancedRule) {
          ShouldUseAdvancedRule = other.ShouldUseAdvancedRule;
        }
        if (other.HasShouldUseEnglishCalendar) {
          ShouldUseEnglishCalendar = other.ShouldUseEnglishCalendar;
        }
        if (other.HasFolderPathType) {
          FolderPathType = other.FolderPathType;
        }
        if (other.HasFolderPath) {
          FolderPath = other.FolderPath;
        }
        if (other.HasOutputSetting) {
          OutputSetting = other.OutputSetting;
        }
        if (other.HasShouldOnlyAddFirstPage) {
          ShouldOnlyAddFirstPage = other.ShouldOnlyAddFirstPage;
        }
        if (other.HasShouldAddIndexDataName) {
          ShouldAddIndexDataName = other.ShouldAddIndexDataName;
        }
        if (other.HasFileType) {
          FileType = other.FileType;
        }
        if (other.dataType_.Count != 0) {
          result.dataType_.Add(other.dataType_);
        }
        if (other.HasString1) {
          String1 = other.String1;
        }
        if (other.HasString2) {
          String2 = other.String2;
        }
        // The unknown fields of other are merged in too, so values it kept from parsing carry
        // over.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Parsing without a registry uses the empty registry.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes this message; each known tag
      /// fills the matching value and presence flag in result, and anything else goes into an
      /// unknown-field set that is created lazily from the current one.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input reports tag 0 along with a field name; the name is looked up in the
          // sorted names array and replaced by its wire tag, e.g. "file_name" becomes 26. A name
          // not in the array goes to the unknown-field handler and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_indexFileSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _indexFileSettingFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Reached only with tag 0 and no field name, which is rejected as malformed input.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another; the
              // unknown fields gathered so far are saved before returning early.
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
            // Each case label is a field's wire tag, field number times 8 plus wire type, so 8 is
            // field 1 as a varint and 16 is field 2; the read's return value becomes the presence
            // flag.
            case 8: {
              result.hasShouldSaveIndex = input.ReadBool(ref result.shouldSaveIndex_);
              break;
            }
            case 16: {
              result.hasShouldOverwrite = input.ReadBool(ref result.shouldOverwrite_);
              break;
            }
            case 26: {
              result.hasFileName = input.ReadString(ref result.fileName_);
              break;
            }
            case 32: {
              result.hasShouldUseAdvancedRule = input.ReadBool(ref result.shouldUseAdvancedRule_);
              break;
            }
            case 40: {
              result.hasShouldUseEnglishCalendar = input.ReadBool(ref result.shouldUseEnglishCalendar_);
              break;
            }
            // ReadEnum succeeds only for a number FolderPathType defines; otherwise a raw integer
            // such as 7 is stored as unknown varint field 6 and HasFolderPathType is not set by
            // this read.
            case 48: {
              object unknown;
              if(input.ReadEnum(ref result.folderPathType_, out unknown)) {
                result.hasFolderPathType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(6, (ulong)(int)unknown);
              }
              break;
            }
            case 58: {
              result.hasFolderPath = input.ReadString(ref result.folderPath_);
              break;
            }
            case 64: {
              object unknown;
              if(input.ReadEnum(ref result.outputSetting_, out unknown)) {
                result.hasOutputSetting = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(8, (ulong)(int)unknown);
              }
              break;
            }
            case 72: {
              result.hasShouldOnlyAddFirstPage = input.ReadBool(ref result.shouldOnlyAddFirstPage_);
              break;
            }
            case 80: {
              result.hasShouldAddIndexDataName = input.ReadBool(ref result.shouldAddIndexDataName_);
              break;
            }
            case 88: {
              object unknown;
              if(input.ReadEnum(ref result.fileType_, out unknown)) {
                result.hasFileType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(11, (ulong)(int)unknown);
              }
              break;
            }
            // 96 is the unpacked form with one tag per element and 98 the packed form with one
            // length-delimited block, so either encoding of field 12 is accepted. Numbers the enum
            // does not define come back in unknown and are stored as varints under field 12 rather
            // than in the list.
            case 96:
            case 98: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.dataType_, out unknown);
              if (unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknown)
                  if (rawValue is int) {
                    unknownFields.MergeVarintField(12, (ulong)(int) rawValue);
                  }
              }
              break;
            }
            case 106: {
              result.hasString1 = input.ReadString(ref result.string1_);
              break;
            }
            case 114: {
              result.hasString2 = input.ReadString(ref result.string2_);
              break;
            }
          }
        }
        
        // UnknownFields is replaced only if something unknown was read, so input with none leaves
        // the existing set as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Builder getters read straight from result without copying; only setters and clear methods
      /// call PrepareBuilder.
      /// </summary>
      public bool HasShouldSaveIndex {
        get { return result.hasShouldSaveIndex; }
      }
      public bool ShouldSaveIndex {
        get { return result.ShouldSaveIndex; }
        set { SetShouldSaveIndex(value); }
      }
      /// <summary>
      /// Sets value and presence together and returns this so calls can be chained.
      /// </summary>
      public Builder SetShouldSaveIndex(bool value) {
        PrepareBuilder();
        result.hasShouldSaveIndex = true;
        result.shouldSaveIndex_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value, so the field is no longer written and reads
      /// as false again.
      /// </summary>
      public Builder ClearShouldSaveIndex() {
        PrepareBuilder();
        result.hasShouldSaveIndex = false;
        result.shouldSaveIndex_ = false;
        return this;
      }
      
      public bool HasShouldOverwrite {
        get { return result.hasShouldOverwrite; }
      }
      public bool ShouldOverwrite {
        get { return result.ShouldOverwrite; }
        set { SetShouldOverwrite(value); }
      }
      public Builder SetShouldOverwrite(bool value) {
        PrepareBuilder();
        result.hasShouldOverwrite = true;
        result.shouldOverwrite_ = value;
        return this;
      }
      public Builder ClearShouldOverwrite() {
        PrepareBuilder();
        result.hasShouldOverwrite = false;
        result.shouldOverwrite_ = false;
        return this;
      }
      
      public bool HasFileName {
        get { return result.hasFileName; }
      }
      public string FileName {
        get { return result.FileName; }
        set { SetFileName(value); }
      }
      public Builder SetFileName(string value) {
        // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder and any
        // shared message untouched; ClearFileName is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFileName = true;
        result.fileName_ = value;
        return this;
      }
      public Builder ClearFileName() {
        PrepareBuilder();
        result.hasFileName = false;
        result.fileName_ = "";
        return this;
      }
      
      public bool HasShouldUseAdvancedRule {
        get { return result.hasShouldUseAdvancedRule; }
      }
      public bool ShouldUseAdvancedRule {
        get { return result.ShouldUseAdvancedRule; }
        set { SetShouldUseAdvancedRule(value); }
      }
      public Builder SetShouldUseAdvancedRule(bool value) {
        PrepareBuilder();
        result.hasShouldUseAdvancedRule = true;
        result.shouldUseAdvancedRule_ = value;
        return this;
      }
      public Builder ClearShouldUseAdvancedRule() {
        PrepareBuilder();
        result.hasShouldUseAdvancedRule = false;
        result.shouldUseAdvancedRule_ = false;
        return this;
      }
      
      public bool HasShouldUseEnglishCalendar {
        get { return result.hasShouldUseEnglishCalendar; }
      }
      public bool ShouldUseEnglishCalendar {
        get { return result.ShouldUseEnglishCalendar; }
        set { SetShouldUseEnglishCalendar(value); }
      }
      public Builder SetShouldUseEnglishCalendar(bool value) {
        PrepareBuilder();
        result.hasShouldUseEnglishCalendar = true;
        result.shouldUseEnglishCalendar_ = value;
        return this;
      }
      public Builder ClearShouldUseEnglishCalendar() {
        PrepareBuilder();
        result.hasShouldUseEnglishCalendar = false;
        result.shouldUseEnglishCalendar_ = false;
        return this;
      }
      
      public bool HasFolderPathType {
        get { return result.hasFolderPathType; }
      }
      public global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.FolderPathType FolderPathType {
        get { return result.FolderPathType; }
        set { SetFolderPathType(value); }
      }
      public Builder SetFolderPathType(global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.FolderPathType value) {
        PrepareBuilder();
        result.hasFolderPathType = true;
        result.folderPathType_ = value;
        return this;
      }
      public Builder ClearFolderPathType() {
        PrepareBuilder();
        result.hasFolderPathType = false;
        // Clearing restores SAME_DIRECTORY, the same value an unset field reports on a fresh
        // message.
        result.folderPathType_ = global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.FolderPathType.SAME_DIRECTORY;
        return this;
      }
      
      public bool HasFolderPath {
        get { return result.hasFolderPath; }
      }
      public string FolderPath {
        get { return result.FolderPath; }
        set { SetFolderPath(value); }
      }
      public Builder SetFolderPath(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFolderPath = true;
        result.folderPath_ = value;
        return this;
      }
      public Builder ClearFolderPath() {
        PrepareBuilder();
        result.hasFolderPath = false;
        result.folderPath_ = "";
        return this;
      }
      
      public bool HasOutputSetting {
        get { return result.hasOutputSetting; }
      }
      public global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.OutputSettingsType OutputSetting {
        get { return result.OutputSetting; }
        set { SetOutputSetting(value); }
      }
      public Builder SetOutputSetting(global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.OutputSettingsType value) {
        PrepareBuilder();
        result.hasOutputSetting = true;
        result.outputSetting_ = value;
        return this;
      }
      public Builder ClearOutputSetting() {
        PrepareBuilder();
        result.hasOutputSetting = false;
        // Clearing restores EVERY_FILE, the same value an unset field reports on a fresh message.
        result.outputSetting_ = global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.OutputSettingsType.EVERY_FILE;
        return this;
      }
      
      public bool HasShouldOnlyAddFirstPage {
        get { return result.hasShouldOnlyAddFirstPage; }
      }
      public bool ShouldOnlyAddFirstPage {
        get { return result.ShouldOnlyAddFirstPage; }
        set { SetShouldOnlyAddFirstPage(value); }
      }
      public Builder SetShouldOnlyAddFirstPage(bool value) {
        PrepareBuilder();
        result.hasShouldOnlyAddFirstPage = true;
        result.shouldOnlyAddFirstPage_ = value;
        return this;
      }
      public Builder ClearShouldOnlyAddFirstPage() {
        PrepareBuilder();
        result.hasShouldOnlyAddFirstPage = false;
        result.shouldOnlyAddFirstPage_ = false;
        return this;
      }
      
      public bool HasShouldAddIndexDataName {
        get { return result.hasShouldAddIndexDataName; }
      }
      public bool ShouldAddIndexDataName {
        get { return result.ShouldAddIndexDataName; }
        set { SetShouldAddIndexDataName(value); }
      }
      public Builder SetShouldAddIndexDataName(bool value) {
        PrepareBuilder();
        result.hasShouldAddIndexDataName = true;
        result.shouldAddIndexDataName_ = value;
        return this;
      }
      public Builder ClearShouldAddIndexDataName() {
        PrepareBuilder();
        result.hasShouldAddIndexDataName = false;
        result.shouldAddIndexDataName_ = false;
        return this;
      }
      
      public bool HasFileType {
        get { return result.hasFileType; }
      }
      public global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexFileType FileType {
        get { return result.FileType; }
        set { SetFileType(value); }
      }
      public Builder SetFileType(global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexFileType value) {
        PrepareBuilder();
        result.hasFileType = true;
        result.fileType_ = value;
        return this;
      }
      public Builder ClearFileType() {
        PrepareBuilder();
        result.hasFileType = false;
        // Clearing restores TEXT, the same value an unset field reports on a fresh message.
        result.fileType_ = global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexFileType.TEXT;
        return this;
      }
      
      /// <summary>
      /// Unlike the message's read-only view, this returns the live list of the private copy, so
      /// adding to it edits the message being built; calling it forces that copy.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexDataType> DataTypeList {
        get { return PrepareBuilder().dataType_; }
      }
      public int DataTypeCount {
        get { return result.DataTypeCount; }
      }
      public global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexDataType GetDataType(int index) {
        return result.GetDataType(index);
      }
      /// <summary>
      /// Replaces an existing entry only; an index outside the list fails in the list's indexer
      /// rather than growing it.
      /// </summary>
      public Builder SetDataType(int index, global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexDataType value) {
        PrepareBuilder();
        result.dataType_[index] = value;
        return this;
      }
      public Builder AddDataType(global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexDataType value) {
        PrepareBuilder();
        result.dataType_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends every value in order after the existing entries; ClearDataType empties the list,
      /// which makes the field absent on the wire.
      /// </summary>
      public Builder AddRangeDataType(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.IndexFileSetting.Types.IndexDataType> values) {
        PrepareBuilder();
        result.dataType_.Add(values);
        return this;
      }
      public Builder ClearDataType() {
        PrepareBuilder();
        result.dataType_.Clear();
        return this;
      }
      
      public bool HasString1 {
        get { return result.hasString1; }
      }
      public string String1 {
        get { return result.String1; }
        set { SetString1(value); }
      }
      /// <summary>
      /// As with FileName, null is rejected before any copy is made; ClearString1 unsets the field
      /// and restores "".
      /// </summary>
      public Builder SetString1(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasString1 = true;
        result.string1_ = value;
        return this;
      }
      public Builder ClearString1() {
        PrepareBuilder();
        result.hasString1 = false;
        result.string1_ = "";
        return this;
      }
      
      public bool HasString2 {
        get { return result.hasString2; }
      }
      public string String2 {
        get { return result.String2; }
        set { SetString2(value); }
      }
      /// <summary>
      /// Same null check and copy order as SetString1, for field 14.
      /// </summary>
      public Builder SetString2(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasString2 = true;
        result.string2_ = value;
        return this;
      }
      public Builder ClearString2() {
        PrepareBuilder();
        result.hasString2 = false;
        result.string2_ = "";
        return this;
      }
    }
    /// <summary>
    /// Reading the descriptor property runs the static initialization of the holder class that
    /// builds the descriptor and accessor table before this type is used; the comparison result
    /// itself is discarded.
    /// </summary>
    static IndexFileSetting() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.Proto.IndexFileSetting.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
