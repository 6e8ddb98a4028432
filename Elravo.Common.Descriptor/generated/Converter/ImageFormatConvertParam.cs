// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Converter.Proto.ImageFormatConvertParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Converter {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ImageFormatConvertParam : pb::GeneratedMessage<ImageFormatConvertParam, ImageFormatConvertParam.Builder> {
    /// <summary>
    /// The only constructor is private, so instances come from the shared default instance or from
    /// a Builder, which makes a fresh instance in PrepareBuilder and freezes it in BuildPartial.
    /// </summary>
    private ImageFormatConvertParam() { }
    /// <summary>
    /// The single frozen instance with every field at its default and both lists empty. Getters
    /// fall back to it, new and cleared builders start from it, and MergeFrom compares against it
    /// by reference to skip work.
    /// </summary>
    private static readonly ImageFormatConvertParam defaultInstance = new ImageFormatConvertParam().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal sort order because MergeFrom runs Array.BinarySearch over them with
    /// StringComparer.Ordinal. For example, "scan_param" sorts before "scan_total_count_for_macro"
    /// and "scanned_date" because '_' is below 'n'. Inserting a name out of order would make that
    /// lookup miss.
    /// </summary>
    private static readonly string[] _imageFormatConvertParamFieldNames = new string[] { "auto_create_directry", "barcode_utility_key", "compression_level", "count_blank_page_for_pages_per_file", "create_barcode_utility_supported_pdf", "csdk_parameter", "input_files", "is_duplex", "output_directory", "output_file_name_rule", "output_file_type", "pages_per_file", "password", "saved_file_list", "scan_param", "scan_total_count_for_macro", "scanned_date", "separation_setting", "should_convert_pdf_sequentially", "should_create_prefolder", "should_overwrite", "should_using_separation_setting", "tiff_compression_type", "use_high_compression_mode_for_pdf" };
    /// <summary>
    /// This array runs parallel to the name array: each entry is the protobuf tag for the name at
    /// the same index, computed as field number times 8 plus wire type. Index 0,
    /// "auto_create_directry", is field 5 as a varint: 5*8+0 = 40. Index 6, "input_files", is field
    /// 1, length-delimited: 1*8+2 = 10. A name and its tag must always be moved together.
    /// </summary>
    private static readonly uint[] _imageFormatConvertParamFieldTags = new uint[] { 40, 114, 56, 96, 104, 74, 10, 176, 18, 34, 24, 64, 50, 186, 194, 128, 122, 154, 136, 168, 160, 144, 88, 80 };
    public static ImageFormatConvertParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override ImageFormatConvertParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ImageFormatConvertParam ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Resolved through the companion Proto class, which holds the parsed file descriptor. The
    /// static constructor at the end of this class touches that class first, so the value is in
    /// place before it is read here.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Converter.Proto.ImageFormatConvertParam.internal__static_Elravo_Common_Descriptor_Converter_ImageFormatConvertParam__Descriptor; }
    }

    /// <summary>
    /// Reflection-style field access used by the GeneratedMessage base, for example when merging
    /// from a message of another type, goes through this table, which the Proto class also owns.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<ImageFormatConvertParam, ImageFormatConvertParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Converter.Proto.ImageFormatConvertParam.internal__static_Elravo_Common_Descriptor_Converter_ImageFormatConvertParam__FieldAccessorTable; }
    }

    public const int InputFilesFieldNumber = 1;
    /// <summary>
    /// Repeated field 1. It is mutable while a builder owns this instance and is frozen by
    /// MakeReadOnly once built, so a finished message can never gain or lose entries.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.element.InputFileInfo> inputFiles_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.element.InputFileInfo>();
    public scg::IList<global::Elravo.Common.Descriptor.element.InputFileInfo> InputFilesList {
      // Wraps the list in a read-only view, so callers of a built message cannot change it through
      // this property; element changes go through the Builder instead.
      get { return pbc::Lists.AsReadOnly(inputFiles_); }
    }
    public int InputFilesCount {
      get { return inputFiles_.Count; }
    }
    public global::Elravo.Common.Descriptor.element.InputFileInfo GetInputFiles(int index) {
      // Indexes the list directly, so an index outside 0..InputFilesCount-1 throws rather than
      // returning a default.
      return inputFiles_[index];
    }

    public const int OutputDirectoryFieldNumber = 2;
    /// <summary>
    /// Each optional scalar has a has-flag alongside its value. The flag, not the value, decides
    /// whether the field is written, counted in the size and copied by MergeFrom, so an explicitly
    /// set "" or false still round-trips.
    /// </summary>
    private bool hasOutputDirectory;
    private string outputDirectory_ = "";
    public bool HasOutputDirectory {
      get { return hasOutputDirectory; }
    }
    public string OutputDirectory {
      get { return outputDirectory_; }
    }

    public const int OutputFileTypeFieldNumber = 3;
    private bool hasOutputFileType;
    /// <summary>
    /// When the field is unset the getter reports JPEG, but HasOutputFileType stays false.
    /// IsInitialized then rejects the message, because field 3 is required.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.FileType outputFileType_ = global::Elravo.Common.Descriptor.Element.FileType.JPEG;
    public bool HasOutputFileType {
      get { return hasOutputFileType; }
    }
    public global::Elravo.Common.Descriptor.Element.FileType OutputFileType {
      get { return outputFileType_; }
    }

    public const int OutputFileNameRuleFieldNumber = 4;
    private bool hasOutputFileNameRule;
    /// <summary>
    /// Stays null until set. The getter substitutes FileNameRule.DefaultInstance, so readers never
    /// see null; HasOutputFileNameRule is the only way to tell "unset" from "set to an empty rule".
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.FileNameRule outputFileNameRule_;
    public bool HasOutputFileNameRule {
      get { return hasOutputFileNameRule; }
    }
    public global::Elravo.Common.Descriptor.Element.FileNameRule OutputFileNameRule {
      get { return outputFileNameRule_ ?? global::Elravo.Common.Descriptor.Element.FileNameRule.DefaultInstance; }
    }

    public const int AutoCreateDirectryFieldNumber = 5;
    private bool hasAutoCreateDirectry;
    private bool autoCreateDirectry_ = false;
    public bool HasAutoCreateDirectry {
      get { return hasAutoCreateDirectry; }
    }
    public bool AutoCreateDirectry {
      get { return autoCreateDirectry_; }
    }

    public const int PasswordFieldNumber = 6;
    private bool hasPassword;
    private string password_ = "";
    public bool HasPassword {
      get { return hasPassword; }
    }
    public string Password {
      get { return password_; }
    }

    public const int CompressionLevelFieldNumber = 7;
    private bool hasCompressionLevel;
    private int compressionLevel_ = 0;
    public bool HasCompressionLevel {
      get { return hasCompressionLevel; }
    }
    public int CompressionLevel {
      get { return compressionLevel_; }
    }

    public const int PagesPerFileFieldNumber = 8;
    private bool hasPagesPerFile;
    /// <summary>
    /// The default is int.MaxValue (2147483647), not 0, so an unset PagesPerFile reads as the
    /// largest possible count. ClearPagesPerFile restores this same value.
    /// </summary>
    private int pagesPerFile_ = 2147483647;
    public bool HasPagesPerFile {
      get { return hasPagesPerFile; }
    }
    public int PagesPerFile {
      get { return pagesPerFile_; }
    }

    public const int CsdkParameterFieldNumber = 9;
    private bool hasCsdkParameter;
    /// <summary>
    /// Like the other message-typed fields, this is null when unset, and the getter below
    /// substitutes CSDKParam.DefaultInstance.
    /// </summary>
    private global::Elravo.Common.Descriptor.Converter.CSDKParam csdkParameter_;
    public bool HasCsdkParameter {
      get { return hasCsdkParameter; }
    }
    public global::Elravo.Common.Descriptor.Converter.CSDKParam CsdkParameter {
      get { return csdkParameter_ ?? global::Elravo.Common.Descriptor.Converter.CSDKParam.DefaultInstance; }
    }

    public const int UseHighCompressionModeForPdfFieldNumber = 10;
    private bool hasUseHighCompressionModeForPdf;
    private bool useHighCompressionModeForPdf_ = false;
    public bool HasUseHighCompressionModeForPdf {
      get { return hasUseHighCompressionModeForPdf; }
    }
    public bool UseHighCompressionModeForPdf {
      get { return useHighCompressionModeForPdf_; }
    }

    public const int TiffCompressionTypeFieldNumber = 11;
    private bool hasTiffCompressionType;
    /// <summary>
    /// The default when unset is LZW. ClearTiffCompressionType resets to the same member, so
    /// reading after a clear matches a never-set field.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.TiffCompressionType tiffCompressionType_ = global::Elravo.Common.Descriptor.Element.TiffCompressionType.LZW;
    public bool HasTiffCompressionType {
      get { return hasTiffCompressionType; }
    }
    public global::Elravo.Common.Descriptor.Element.TiffCompressionType TiffCompressionType {
      get { return tiffCompressionType_; }
    }

    public const int CountBlankPageForPagesPerFileFieldNumber = 12;
    private bool hasCountBlankPageForPagesPerFile;
    private bool countBlankPageForPagesPerFile_ = false;
    public bool HasCountBlankPageForPagesPerFile {
      get { return hasCountBlankPageForPagesPerFile; }
    }
    public bool CountBlankPageForPagesPerFile {
      get { return countBlankPageForPagesPerFile_; }
    }

    public const int CreateBarcodeUtilitySupportedPdfFieldNumber = 13;
    private bool hasCreateBarcodeUtilitySupportedPdf;
    private bool createBarcodeUtilitySupportedPdf_ = false;
    public bool HasCreateBarcodeUtilitySupportedPdf {
      get { return hasCreateBarcodeUtilitySupportedPdf; }
    }
    public bool CreateBarcodeUtilitySupportedPdf {
      get { return createBarcodeUtilitySupportedPdf_; }
    }

    public const int BarcodeUtilityKeyFieldNumber = 14;
    private bool hasBarcodeUtilityKey;
    private string barcodeUtilityKey_ = "";
    public bool HasBarcodeUtilityKey {
      get { return hasBarcodeUtilityKey; }
    }
    public string BarcodeUtilityKey {
      get { return barcodeUtilityKey_; }
    }

    public const int ScannedDateFieldNumber = 15;
    private bool hasScannedDate;
    private string scannedDate_ = "";
    public bool HasScannedDate {
      get { return hasScannedDate; }
    }
    public string ScannedDate {
      get { return scannedDate_; }
    }

    public const int ScanTotalCountForMacroFieldNumber = 16;
    private bool hasScanTotalCountForMacro;
    /// <summary>
    /// Field 16 is an int64, so ComputeInt64Size and WriteInt64 handle it and it is encoded as a
    /// varint of up to ten bytes.
    /// </summary>
    private long scanTotalCountForMacro_ = 0L;
    public bool HasScanTotalCountForMacro {
      get { return hasScanTotalCountForMacro; }
    }
    public long ScanTotalCountForMacro {
      get { return scanTotalCountForMacro_; }
    }

    public const int ShouldConvertPdfSequentiallyFieldNumber = 17;
    private bool hasShouldConvertPdfSequentially;
    private bool shouldConvertPdfSequentially_ = false;
    public bool HasShouldConvertPdfSequentially {
      get { return hasShouldConvertPdfSequentially; }
    }
    public bool ShouldConvertPdfSequentially {
      get { return shouldConvertPdfSequentially_; }
    }

    public const int ShouldUsingSeparationSettingFieldNumber = 18;
    private bool hasShouldUsingSeparationSetting;
    private bool shouldUsingSeparationSetting_ = false;
    public bool HasShouldUsingSeparationSetting {
      get { return hasShouldUsingSeparationSetting; }
    }
    public bool ShouldUsingSeparationSetting {
      get { return shouldUsingSeparationSetting_; }
    }

    public const int SeparationSettingFieldNumber = 19;
    private bool hasSeparationSetting;
    private global::Elravo.Common.Descriptor.Element.SeparationSetting separationSetting_;
    public bool HasSeparationSetting {
      get { return hasSeparationSetting; }
    }
    public global::Elravo.Common.Descriptor.Element.SeparationSetting SeparationSetting {
      get { return separationSetting_ ?? global::Elravo.Common.Descriptor.Element.SeparationSetting.DefaultInstance; }
    }

    public const int ShouldOverwriteFieldNumber = 20;
    private bool hasShouldOverwrite;
    private bool shouldOverwrite_ = false;
    public bool HasShouldOverwrite {
      get { return hasShouldOverwrite; }
    }
    public bool ShouldOverwrite {
      get { return shouldOverwrite_; }
    }

    public const int ShouldCreatePrefolderFieldNumber = 21;
    private bool hasShouldCreatePrefolder;
    private bool shouldCreatePrefolder_ = false;
    public bool HasShouldCreatePrefolder {
      get { return hasShouldCreatePrefolder; }
    }
    public bool ShouldCreatePrefolder {
      get { return shouldCreatePrefolder_; }
    }

    public const int IsDuplexFieldNumber = 22;
    private bool hasIsDuplex;
    private bool isDuplex_ = false;
    public bool HasIsDuplex {
      get { return hasIsDuplex; }
    }
    public bool IsDuplex {
      get { return isDuplex_; }
    }

    public const int SavedFileListFieldNumber = 23;
    /// <summary>
    /// Repeated string field 23. Like inputFiles_, it is frozen by MakeReadOnly; an empty list
    /// means the field is simply absent on the wire.
    /// </summary>
    private pbc::PopsicleList<string> savedFileList_ = new pbc::PopsicleList<string>();
    public scg::IList<string> SavedFileListList {
      get { return pbc::Lists.AsReadOnly(savedFileList_); }
    }
    public int SavedFileListCount {
      get { return savedFileList_.Count; }
    }
    public string GetSavedFileList(int index) {
      return savedFileList_[index];
    }

    public const int ScanParamFieldNumber = 24;
    private bool hasScanParam;
    private global::Elravo.Common.Descriptor.BaseFunc.ScanParam scanParam_;
    public bool HasScanParam {
      get { return hasScanParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ScanParam ScanParam {
      get { return scanParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance; }
    }

    /// <summary>
    /// Returns true only when both required fields, OutputDirectory and OutputFileType, are set,
    /// every InputFileInfo in the list is initialized, and each optional sub-message that is
    /// present is initialized. Absent optional sub-messages are never checked. An empty input list
    /// passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasOutputDirectory) return false;
        if (!hasOutputFileType) return false;
        foreach (global::Elravo.Common.Descriptor.element.InputFileInfo element in InputFilesList) {
          if (!element.IsInitialized) return false;
        }
        // HasOutputFileNameRule is checked first because the getter returns
        // FileNameRule.DefaultInstance when the field is unset, and validating that default would
        // say nothing about this message.
        if (HasOutputFileNameRule) {
          if (!OutputFileNameRule.IsInitialized) return false;
        }
        if (HasCsdkParameter) {
          if (!CsdkParameter.IsInitialized) return false;
        }
        if (HasSeparationSetting) {
          if (!SeparationSetting.IsInitialized) return false;
        }
        if (HasScanParam) {
          if (!ScanParam.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Fields are written in ascending field-number order. Each write passes the field number and
    /// the matching entry of the sorted name array, for example field 1 with field_names[6],
    /// "input_files". Only fields whose has-flag is set, or whose list is non-empty, are written;
    /// unknown fields kept from parsing go out last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the total size before any bytes are written, so later reads of
      // SerializedSize during writing return the cached value instead of recounting every field.
      CalcSerializedSize();
      string[] field_names = _imageFormatConvertParamFieldNames;
      if (inputFiles_.Count > 0) {
        output.WriteMessageArray(1, field_names[6], inputFiles_);
      }
      if (hasOutputDirectory) {
        output.WriteString(2, field_names[8], OutputDirectory);
      }
      if (hasOutputFileType) {
        // An enum is written as its integer value, with the enum itself passed alongside. The size
        // code uses the same integer cast, so the computed size and the bytes written agree.
        output.WriteEnum(3, field_names[10], (int) OutputFileType, OutputFileType);
      }
      if (hasOutputFileNameRule) {
        output.WriteMessage(4, field_names[9], OutputFileNameRule);
      }
      if (hasAutoCreateDirectry) {
        output.WriteBool(5, field_names[0], AutoCreateDirectry);
      }
      if (hasPassword) {
        output.WriteString(6, field_names[12], Password);
      }
      if (hasCompressionLevel) {
        output.WriteInt32(7, field_names[2], CompressionLevel);
      }
      if (hasPagesPerFile) {
        output.WriteInt32(8, field_names[11], PagesPerFile);
      }
      if (hasCsdkParameter) {
        output.WriteMessage(9, field_names[5], CsdkParameter);
      }
      if (hasUseHighCompressionModeForPdf) {
        output.WriteBool(10, field_names[23], UseHighCompressionModeForPdf);
      }
      if (hasTiffCompressionType) {
        output.WriteEnum(11, field_names[22], (int) TiffCompressionType, TiffCompressionType);
      }
      if (hasCountBlankPageForPagesPerFile) {
        output.WriteBool(12, field_names[3], CountBlankPageForPagesPerFile);
      }
      if (hasCreateBarcodeUtilitySupportedPdf) {
        output.WriteBool(13, field_names[4], CreateBarcodeUtilitySupportedPdf);
      }
      if (hasBarcodeUtilityKey) {
        output.WriteString(14, field_names[1], BarcodeUtilityKey);
      }
      if (hasScannedDate) {
        output.WriteString(15, field_names[16], ScannedDate);
      }
      if (hasScanTotalCountForMacro) {
        output.WriteInt64(16, field_names[15], ScanTotalCountForMacro);
      }
      if (hasShouldConvertPdfSequentially) {
        output.WriteBool(17, field_names[18], ShouldConvertPdfSequentially);
      }
      if (hasShouldUsingSeparationSetting) {
        output.WriteBool(18, field_names[21], ShouldUsingSeparationSetting);
      }
      if (hasSeparationSetting) {
        output.WriteMessage(19, field_names[17], SeparationSetting);
      }
      if (hasShouldOverwrite) {
        output.WriteBool(20, field_names[20], ShouldOverwrite);
      }
      if (hasShouldCreatePrefolder) {
        output.WriteBool(21, field_names[19], ShouldCreatePrefolder);
      }
      if (hasIsDuplex) {
        output.WriteBool(22, field_names[7], IsDuplex);
      }
      if (savedFileList_.Count > 0) {
        // All strings are written as a repeated field under tag 23, one tagged entry per string.
        // CalcSerializedSize counts them the same way: two tag bytes plus each string's
        // length-prefixed data.
        output.WriteStringArray(23, field_names[13], savedFileList_);
      }
      if (hasScanParam) {
        output.WriteMessage(24, field_names[14], ScanParam);
      }
      // Unknown fields are written after all known fields, so values read under tags this class
      // does not recognise, including unrecognised enum numbers, survive a parse-and-write round
      // trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means "not yet computed". Once set, the cache is never invalidated. That holds
    /// because a built message is frozen and any later change goes through a builder that copies it
    /// first.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        // A cached total is returned without recomputing. Otherwise the calculation runs and
        // stores its result.
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums, for each present field, the bytes for its tag plus its encoded value, then adds the
    /// unknown fields. Every condition here must mirror WriteTo exactly, or the cached size and the
    /// bytes actually written will disagree.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // No has-flag check is needed: an empty list adds nothing, and each element is counted with
      // its own tag and length prefix.
      foreach (global::Elravo.Common.Descriptor.element.InputFileInfo element in InputFilesList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      if (hasOutputDirectory) {
        size += pb::CodedOutputStream.ComputeStringSize(2, OutputDirectory);
      }
      if (hasOutputFileType) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) OutputFileType);
      }
      if (hasOutputFileNameRule) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, OutputFileNameRule);
      }
      if (hasAutoCreateDirectry) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, AutoCreateDirectry);
      }
      if (hasPassword) {
        size += pb::CodedOutputStream.ComputeStringSize(6, Password);
      }
      if (hasCompressionLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, CompressionLevel);
      }
      if (hasPagesPerFile) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, PagesPerFile);
      }
      if (hasCsdkParameter) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, CsdkParameter);
      }
      if (hasUseHighCompressionModeForPdf) {
        size += pb::CodedOutputStream.ComputeBoolSize(10, UseHighCompressionModeForPdf);
      }
      if (hasTiffCompressionType) {
        size += pb::CodedOutputStream.ComputeEnumSize(11, (int) TiffCompressionType);
      }
      if (hasCountBlankPageForPagesPerFile) {
        size += pb::CodedOutputStream.ComputeBoolSize(12, CountBlankPageForPagesPerFile);
      }
      if (hasCreateBarcodeUtilitySupportedPdf) {
        size += pb::CodedOutputStream.ComputeBoolSize(13, CreateBarcodeUtilitySupportedPdf);
      }
      if (hasBarcodeUtilityKey) {
        size += pb::CodedOutputStream.ComputeStringSize(14, BarcodeUtilityKey);
      }
      if (hasScannedDate) {
        size += pb::CodedOutputStream.ComputeStringSize(15, ScannedDate);
      }
      if (hasScanTotalCountForMacro) {
        size += pb::CodedOutputStream.ComputeInt64Size(16, ScanTotalCountForMacro);
      }
      if (hasShouldConvertPdfSequentially) {
        size += pb::CodedOutputStream.ComputeBoolSize(17, ShouldConvertPdfSequentially);
      }
      if (hasShouldUsingSeparationSetting) {
        size += pb::CodedOutputStream.ComputeBoolSize(18, ShouldUsingSeparationSetting);
      }
      if (hasSeparationSetting) {
        size += pb::CodedOutputStream.ComputeMessageSize(19, SeparationSetting);
      }
      if (hasShouldOverwrite) {
        size += pb::CodedOutputStream.ComputeBoolSize(20, ShouldOverwrite);
      }
      if (hasShouldCreatePrefolder) {
        size += pb::CodedOutputStream.ComputeBoolSize(21, ShouldCreatePrefolder);
      }
      if (hasIsDuplex) {
        size += pb::CodedOutputStream.ComputeBoolSize(22, IsDuplex);
      }
      {
        // The string list is counted in two parts: the data bytes (length prefix plus UTF-8 bytes)
        // and the tag bytes. Tag 186 (23*8+2) is above 127, so its varint takes two bytes per
        // element. With two strings "ab" and "c", dataSize is 3+2 = 5 and 2*2 = 4 tag bytes are
        // added, giving 9.
        int dataSize = 0;
        foreach (string element in SavedFileListList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 2 * savedFileList_.Count;
      }
      if (hasScanParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(24, ScanParam);
      }
      // Unknown fields are included so the memoized total matches what WriteTo emits, including
      // data kept from earlier parsing.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows one pattern: a fresh builder merges the input and
    /// BuildParsed returns the finished message. The cast is needed because the base MergeFrom
    /// overloads return the interface-level builder type.
    /// </summary>
    public static ImageFormatConvertParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ImageFormatConvertParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ImageFormatConvertParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ImageFormatConvertParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ImageFormatConvertParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ImageFormatConvertParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Unlike ParseFrom, the delimited forms read a varint length prefix first and parse only that
    /// many bytes, so several messages can follow one another on the same stream.
    /// </summary>
    public static ImageFormatConvertParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ImageFormatConvertParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ImageFormatConvertParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ImageFormatConvertParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes both repeated lists in place and returns the same instance. Scalar fields need no
    /// freezing because only the builder can assign them.
    /// </summary>
    private ImageFormatConvertParam MakeReadOnly() {
      inputFiles_.MakeReadOnly();
      savedFileList_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Starts a builder that shares this instance read-only. The first change copies it through
    /// PrepareBuilder, so the original message stays unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ImageFormatConvertParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ImageFormatConvertParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder points at the shared default instance and marks it read-only. Nothing is
      /// allocated until the first change calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ImageFormatConvertParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared (the default instance, a prototype, or a message already
      /// returned by BuildPartial) and must not be modified in place.
      /// </summary>
      private bool resultIsReadOnly;
      private ImageFormatConvertParam result;

      /// <summary>
      /// Copy-on-write step that every mutator calls before touching result. If result is shared, a
      /// fresh private instance is created and the old contents are merged into it. The flag is
      /// cleared before MergeFrom runs, because MergeFrom calls PrepareBuilder again and would
      /// otherwise recurse.
      /// </summary>
      private ImageFormatConvertParam PrepareBuilder() {
        if (resultIsReadOnly) {
          ImageFormatConvertParam original = result;
          result = new ImageFormatConvertParam();
          resultIsReadOnly = false;
          // Copying goes through MergeFrom, so list entries and sub-message references are carried
          // over. The sub-messages are frozen themselves, so sharing them between instances is
          // harmless.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        // Reads result directly without copying, so checking initialization never triggers the
        // copy in PrepareBuilder.
        get { return result.IsInitialized; }
      }

      protected override ImageFormatConvertParam MessageBeingBuilt {
        // Used by the base builder for writes, so it goes through PrepareBuilder and always
        // returns an instance the builder may change.
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Clearing drops the working instance rather than resetting fields one by one; the next
      /// change starts again from a copy of the default instance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared between both builders, since each copies before writing.
      /// A private result is first merged into a new builder so the two never change the same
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
        get { return global::Elravo.Common.Descriptor.Converter.ImageFormatConvertParam.Descriptor; }
      }

      public override ImageFormatConvertParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Converter.ImageFormatConvertParam.DefaultInstance; }
      }

      /// <summary>
      /// No IsInitialized check happens here, so missing required fields are allowed. After this
      /// call the builder treats result as shared, and any further change copies it instead of
      /// altering the returned message.
      /// </summary>
      public override ImageFormatConvertParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this exact type take the typed path below; any other IMessage goes to the base
      /// builder's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ImageFormatConvertParam) {
          return MergeFrom((ImageFormatConvertParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Repeated fields are appended to, and scalar fields present in other overwrite the values
      /// here. Message fields present in other are merged field by field through the Merge methods.
      /// Fields other does not have leave this builder unchanged.
      /// </summary>
      public override Builder MergeFrom(ImageFormatConvertParam other) {
        // Merging the default instance would change nothing, so the reference check skips the copy
        // that PrepareBuilder would otherwise make.
        if (other == global::Elravo.Common.Descriptor.Converter.ImageFormatConvertParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.inputFiles_.Count != 0) {
          // Entries are appended after any already present, so merging the same message twice
          // duplicates its input files.
          result.inputFiles_.Add(other.inputFiles_);
        }
        if (other.HasOutputDirectory) {
          OutputDirectory = other.OutputDirectory;
        }
        if (other.HasOutputFileType) {
          OutputFileType = other.OutputFileType;
        }
        if (other.HasOutputFileNameRule) {
          // MergeOutputFileNameRule combines the two rules instead of replacing one with the
          // other, the same way the parser treats a repeated occurrence of field 4.
          MergeOutputFileNameRule(other.OutputFileNameRule);
        }
        if (other.HasAutoCreateDirectry) {
          AutoCreateDirectry = other.AutoCreateDirectry;
        }
        if (other.HasPassword) {
          Password = other.Password;
        }
        if (other.HasCompressionLevel) {
          CompressionLevel = other.CompressionLevel;
        }
        if (other.HasPagesPerFile) {
          PagesPerFile = other.PagesPerFile;
        }
        if (other.HasCsdkParameter) {
          MergeCsdkParameter(other.CsdkParameter);
        }
        if (other.HasUseHighCompressionModeForPdf) {
          UseHighCompressionModeForPdf = other.UseHighCompressionModeForPdf;
        }
        if (other.HasTiffCompressionType) {
          TiffCompressionType = other.TiffCompressionType;
        }
        if (other.HasCountBlankPageForPagesPerFile) {
          CountBlankPageForPagesPerFile = other.CountBlankPageForPagesPerFile;
        }
        if (other.HasCreateBarcodeUtilitySupportedPdf) {
          CreateBarcodeUtilitySupportedPdf = other.CreateBarcodeUtilitySupportedPdf;
        }
        if (other.HasBarcodeUtilityKey) {
          BarcodeUtilityKey = other.BarcodeUtilityKey;
        }
        if (other.HasScannedDate) {
          ScannedDate = other.ScannedDate;
        }
        if (other.HasScanTotalCountForMacro) {
          ScanTotalCountForMacro = other.ScanTotalCountForMacro;
        }
        if (other.HasShouldConvertPdfSequentially) {
          ShouldConvertPdfSequentially = other.ShouldConvertPdfSequentially;
        }
        if (other.HasShouldUsingSeparationSetting) {
          ShouldUsingSeparationSetting = other.ShouldUsingSeparationSetting;
        }
        if (other.HasSeparationSetting) {
          MergeSeparationSetting(other.SeparationSetting);
        }
        if (other.HasShouldOverwrite) {
          ShouldOverwrite = other.ShouldOverwrite;
        }
        if (other.HasShouldCreatePrefolder) {
          ShouldCreatePrefolder = other.ShouldCreatePrefolder;
        }
        if (other.HasIsDuplex) {
          IsDuplex = other.IsDuplex;
        }
        if (other.savedFileList_.Count != 0) {
          result.savedFileList_.Add(other.savedFileList_);
        }
        if (other.HasScanParam) {
          MergeScanParam(other.ScanParam);
        }
        // Unknown fields are merged as well, so data this class does not recognise travels along
        // with the known fields.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears and dispatches on each tag.
      /// Unrecognised tags are kept in an UnknownFieldSet, which is created lazily from the current
      /// unknown fields and only stored back at the exit points.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from readers that identify fields by name. The name is
          // looked up in the sorted name array and replaced by the real tag, so such input reaches
          // the same cases as binary input.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_imageFormatConvertParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _imageFormatConvertParamFieldTags[field_ordinal];
            else {
              // A name that is not in the array is kept as an unknown field, and the switch is
              // skipped because there is no tag to dispatch on.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a usable name is not valid protobuf input, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group. Parsing returns here,
              // keeping the unknown fields gathered so far, and the caller goes on after the
              // group.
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
            // Tag 10 is field 1 with wire type 2. Each occurrence parses one more InputFileInfo,
            // starting from its default instance, and appends it to the list.
            case 10: {
              input.ReadMessageArray(tag, field_name, result.inputFiles_, global::Elravo.Common.Descriptor.element.InputFileInfo.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              // ReadString assigns the field through ref and reports whether a value was read;
              // that result becomes the has-flag.
              result.hasOutputDirectory = input.ReadString(ref result.outputDirectory_);
              break;
            }
            case 24: {
              object unknown;
              // ReadEnum fails for a number that is not a member of FileType. Such a value is not
              // lost: it is stored as an unknown varint under field 3, so writing the message
              // again reproduces it, while the has-flag stays false.
              if(input.ReadEnum(ref result.outputFileType_, out unknown)) {
                result.hasOutputFileType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
              }
              break;
            }
            case 34: {
              // If field 4 appears more than once, the existing rule is loaded into the
              // sub-builder first and the new bytes are merged into it. BuildPartial then skips
              // required-field checks on the nested rule.
              global::Elravo.Common.Descriptor.Element.FileNameRule.Builder subBuilder = global::Elravo.Common.Descriptor.Element.FileNameRule.CreateBuilder();
              if (result.hasOutputFileNameRule) {
                subBuilder.MergeFrom(OutputFileNameRule);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // The assignment goes through the builder's property, which calls
              // SetOutputFileNameRule and also sets the has-flag.
              OutputFileNameRule = subBuilder.BuildPartial();
              break;
            }
            case 40: {
              result.hasAutoCreateDirectry = input.ReadBool(ref result.autoCreateDirectry_);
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
              result.hasPagesPerFile = input.ReadInt32(ref result.pagesPerFile_);
              break;
            }
            case 74: {
              global::Elravo.Common.Descriptor.Converter.CSDKParam.Builder subBuilder = global::Elravo.Common.Descriptor.Converter.CSDKParam.CreateBuilder();
              if (result.hasCsdkParameter) {
                subBuilder.MergeFrom(CsdkParameter);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CsdkParameter = subBuilder.BuildPartial();
              break;
            }
            case 80: {
              result.hasUseHighCompressionModeForPdf = input.ReadBool(ref result.useHighCompressionModeForPdf_);
              break;
            }
            case 88: {
              object unknown;
              // Same handling as field 3: a TiffCompressionType number outside the known members
              // is stored as an unknown varint under field 11.
              if(input.ReadEnum(ref result.tiffCompressionType_, out unknown)) {
                result.hasTiffCompressionType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(11, (ulong)(int)unknown);
              }
              break;
            }
            case 96: {
              result.hasCountBlankPageForPagesPerFile = input.ReadBool(ref result.countBlankPageForPagesPerFile_);
              break;
            }
            case 104: {
              result.hasCreateBarcodeUtilitySupportedPdf = input.ReadBool(ref result.createBarcodeUtilitySupportedPdf_);
              break;
            }
            case 114: {
              result.hasBarcodeUtilityKey = input.ReadString(ref result.barcodeUtilityKey_);
              break;
            }
            case 122: {
              result.hasScannedDate = input.ReadString(ref result.scannedDate_);
              break;
            }
            // Tag 128 is field 16 as a varint (16*8+0). From field 16 on, every tag is at least
            // 128 and takes two bytes on the wire.
            case 128: {
              result.hasScanTotalCountForMacro = input.ReadInt64(ref result.scanTotalCountForMacro_);
              break;
            }
            case 136: {
              result.hasShouldConvertPdfSequentially = input.ReadBool(ref result.shouldConvertPdfSequentially_);
              break;
            }
            case 144: {
              result.hasShouldUsingSeparationSetting = input.ReadBool(ref result.shouldUsingSeparationSetting_);
              break;
            }
            case 154: {
              global::Elravo.Common.Descriptor.Element.SeparationSetting.Builder subBuilder = global::Elravo.Common.Descriptor.Element.SeparationSetting.CreateBuilder();
              if (result.hasSeparationSetting) {
                subBuilder.MergeFrom(SeparationSetting);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SeparationSetting = subBuilder.BuildPartial();
              break;
            }
            case 160: {
              result.hasShouldOverwrite = input.ReadBool(ref result.shouldOverwrite_);
              break;
            }
            case 168: {
              result.hasShouldCreatePrefolder = input.ReadBool(ref result.shouldCreatePrefolder_);
              break;
            }
            case 176: {
              result.hasIsDuplex = input.ReadBool(ref result.isDuplex_);
              break;
            }
            case 186: {
              // Tag 186 is field 23, length-delimited (23*8+2). Each occurrence appends its
              // strings to the list, so repeated parses of the same stream accumulate entries.
              input.ReadStringArray(tag, field_name, result.savedFileList_);
              break;
            }
            case 194: {
              // Tag 194 is field 24 (24*8+2). As with the other nested messages, a second
              // occurrence is merged into the ScanParam already read instead of replacing it.
              global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder();
              if (result.hasScanParam) {
                subBuilder.MergeFrom(ScanParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScanParam = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Reached when the stream ends. The gathered unknown fields are written back only if
        // something unrecognised was seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Calls PrepareBuilder, so the list returned is the builder's own mutable list. Changes made
      /// through it land in the message that the next build returns.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.element.InputFileInfo> InputFilesList {
        get { return PrepareBuilder().inputFiles_; }
      }
      public int InputFilesCount {
        // Count and index reads use result directly without copying, so plain reads never
        // allocate.
        get { return result.InputFilesCount; }
      }
      public global::Elravo.Common.Descriptor.element.InputFileInfo GetInputFiles(int index) {
        return result.GetInputFiles(index);
      }
      public Builder SetInputFiles(int index, global::Elravo.Common.Descriptor.element.InputFileInfo value) {
        // Nulls are rejected before PrepareBuilder runs, so a failed call leaves the builder
        // exactly as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.inputFiles_[index] = value;
        return this;
      }
      public Builder SetInputFiles(int index, global::Elravo.Common.Descriptor.element.InputFileInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The element builder is built at this point, so later changes to builderForValue do not
        // reach the stored element.
        result.inputFiles_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddInputFiles(global::Elravo.Common.Descriptor.element.InputFileInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.inputFiles_.Add(value);
        return this;
      }
      public Builder AddInputFiles(global::Elravo.Common.Descriptor.element.InputFileInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.inputFiles_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeInputFiles(scg::IEnumerable<global::Elravo.Common.Descriptor.element.InputFileInfo> values) {
        PrepareBuilder();
        // Appends all values after the current entries rather than replacing the list; use
        // ClearInputFiles first to replace it.
        result.inputFiles_.Add(values);
        return this;
      }
      public Builder ClearInputFiles() {
        PrepareBuilder();
        result.inputFiles_.Clear();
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
      /// The string must not be null; an empty string is accepted and counts as set, so it
      /// satisfies the required check in IsInitialized.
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
        // Clearing resets both the flag and the value, so the getter and HasOutputDirectory again
        // agree with a never-set field.
        result.outputDirectory_ = "";
        return this;
      }

      public bool HasOutputFileType {
        get { return result.hasOutputFileType; }
      }
      public global::Elravo.Common.Descriptor.Element.FileType OutputFileType {
        get { return result.OutputFileType; }
        set { SetOutputFileType(value); }
      }
      /// <summary>
      /// Enum setters take no null check because the value is a value type; any integer cast to
      /// FileType is stored as given.
      /// </summary>
      public Builder SetOutputFileType(global::Elravo.Common.Descriptor.Element.FileType value) {
        PrepareBuilder();
        result.hasOutputFileType = true;
        result.outputFileType_ = value;
        return this;
      }
      public Builder ClearOutputFileType() {
        PrepareBuilder();
        result.hasOutputFileType = false;
        result.outputFileType_ = global::Elravo.Common.Descriptor.Element.FileType.JPEG;
        return this;
      }

      public bool HasOutputFileNameRule {
        get { return result.hasOutputFileNameRule; }
      }
      public global::Elravo.Common.Descriptor.Element.FileNameRule OutputFileNameRule {
        get { return result.OutputFileNameRule; }
        set { SetOutputFileNameRule(value); }
      }
      public Builder SetOutputFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOutputFileNameRule = true;
        result.outputFileNameRule_ = value;
        return this;
      }
      public Builder SetOutputFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasOutputFileNameRule = true;
        result.outputFileNameRule_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a non-default rule is already present, the two are combined into a new rule in which
      /// set fields of value win. Otherwise value is stored as it is. Either way the field ends up
      /// marked present.
      /// </summary>
      public Builder MergeOutputFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasOutputFileNameRule &&
            result.outputFileNameRule_ != global::Elravo.Common.Descriptor.Element.FileNameRule.DefaultInstance) {
            result.outputFileNameRule_ = global::Elravo.Common.Descriptor.Element.FileNameRule.CreateBuilder(result.outputFileNameRule_).MergeFrom(value).BuildPartial();
        } else {
          result.outputFileNameRule_ = value;
        }
        result.hasOutputFileNameRule = true;
        return this;
      }
      public Builder ClearOutputFileNameRule() {
        PrepareBuilder();
        result.hasOutputFileNameRule = false;
        // The field is set back to null instead of the default instance, which the getter supplies
        // when reading.
        result.outputFileNameRule_ = null;
        return this;
      }

      public bool HasAutoCreateDirectry {
        get { return result.hasAutoCreateDirectry; }
      }
      public bool AutoCreateDirectry {
        get { return result.AutoCreateDirectry; }
        set { SetAutoCreateDirectry(value); }
      }
      public Builder SetAutoCreateDirectry(bool value) {
        PrepareBuilder();
        result.hasAutoCreateDirectry = true;
        result.autoCreateDirectry_ = value;
        return this;
      }
      public Builder ClearAutoCreateDirectry() {
        PrepareBuilder();
        result.hasAutoCreateDirectry = false;
        result.autoCreateDirectry_ = false;
        return this;
      }

      public bool HasPassword {
        get { return result.hasPassword; }
      }
      public string Password {
        get { return result.Password; }
        set { SetPassword(value); }
      }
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

      public bool HasPagesPerFile {
        get { return result.hasPagesPerFile; }
      }
      public int PagesPerFile {
        get { return result.PagesPerFile; }
        set { SetPagesPerFile(value); }
      }
      /// <summary>
      /// Any int is stored, including zero and negatives; no range is enforced here.
      /// </summary>
      public Builder SetPagesPerFile(int value) {
        PrepareBuilder();
        result.hasPagesPerFile = true;
        result.pagesPerFile_ = value;
        return this;
      }
      public Builder ClearPagesPerFile() {
        PrepareBuilder();
        result.hasPagesPerFile = false;
        // Clearing restores int.MaxValue, the same default the field starts with.
        result.pagesPerFile_ = 2147483647;
        return this;
      }

      public bool HasCsdkParameter {
        get { return result.hasCsdkParameter; }
      }
      public global::Elravo.Common.Descriptor.Converter.CSDKParam CsdkParameter {
        get { return result.CsdkParameter; }
        set { SetCsdkParameter(value); }
      }
      public Builder SetCsdkParameter(global::Elravo.Common.Descriptor.Converter.CSDKParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCsdkParameter = true;
        result.csdkParameter_ = value;
        return this;
      }
      public Builder SetCsdkParameter(global::Elravo.Common.Descriptor.Converter.CSDKParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCsdkParameter = true;
        result.csdkParameter_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same combine-or-replace rule as MergeOutputFileNameRule: a second CSDKParam is merged into
      /// an existing non-default one, and otherwise it replaces the current value.
      /// </summary>
      public Builder MergeCsdkParameter(global::Elravo.Common.Descriptor.Converter.CSDKParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCsdkParameter &&
            result.csdkParameter_ != global::Elravo.Common.Descriptor.Converter.CSDKParam.DefaultInstance) {
            result.csdkParameter_ = global::Elravo.Common.Descriptor.Converter.CSDKParam.CreateBuilder(result.csdkParameter_).MergeFrom(value).BuildPartial();
        } else {
          result.csdkParameter_ = value;
        }
        result.hasCsdkParameter = true;
        return this;
      }
      public Builder ClearCsdkParameter() {
        PrepareBuilder();
        result.hasCsdkParameter = false;
        result.csdkParameter_ = null;
        return this;
      }

      public bool HasUseHighCompressionModeForPdf {
        get { return result.hasUseHighCompressionModeForPdf; }
      }
      public bool UseHighCompressionModeForPdf {
        get { return result.UseHighCompressionModeForPdf; }
        set { SetUseHighCompressionModeForPdf(value); }
      }
      public Builder SetUseHighCompressionModeForPdf(bool value) {
        PrepareBuilder();
        result.hasUseHighCompressionModeForPdf = true;
        result.useHighCompressionModeForPdf_ = value;
        return this;
      }
      public Builder ClearUseHighCompressionModeForPdf() {
        PrepareBuilder();
        result.hasUseHighCompressionModeForPdf = false;
        result.useHighCompressionModeForPdf_ = false;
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

      public bool HasCountBlankPageForPagesPerFile {
        get { return result.hasCountBlankPageForPagesPerFile; }
      }
      public bool CountBlankPageForPagesPerFile {
        get { return result.CountBlankPageForPagesPerFile; }
        set { SetCountBlankPageForPagesPerFile(value); }
      }
      public Builder SetCountBlankPageForPagesPerFile(bool value) {
        PrepareBuilder();
        result.hasCountBlankPageForPagesPerFile = true;
        result.countBlankPageForPagesPerFile_ = value;
        return this;
      }
      public Builder ClearCountBlankPageForPagesPerFile() {
        PrepareBuilder();
        result.hasCountBlankPageForPagesPerFile = false;
        result.countBlankPageForPagesPerFile_ = false;
        return this;
      }

      public bool HasCreateBarcodeUtilitySupportedPdf {
        get { return result.hasCreateBarcodeUtilitySupportedPdf; }
      }
      public bool CreateBarcodeUtilitySupportedPdf {
        get { return result.CreateBarcodeUtilitySupportedPdf; }
        set { SetCreateBarcodeUtilitySupportedPdf(value); }
      }
      public Builder SetCreateBarcodeUtilitySupportedPdf(bool value) {
        PrepareBuilder();
        result.hasCreateBarcodeUtilitySupportedPdf = true;
        result.createBarcodeUtilitySupportedPdf_ = value;
        return this;
      }
      public Builder ClearCreateBarcodeUtilitySupportedPdf() {
        PrepareBuilder();
        result.hasCreateBarcodeUtilitySupportedPdf = false;
        result.createBarcodeUtilitySupportedPdf_ = false;
        return this;
      }

      public bool HasBarcodeUtilityKey {
        get { return result.hasBarcodeUtilityKey; }
      }
      public string BarcodeUtilityKey {
        get { return result.BarcodeUtilityKey; }
        set { SetBarcodeUtilityKey(value); }
      }
      public Builder SetBarcodeUtilityKey(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBarcodeUtilityKey = true;
        result.barcodeUtilityKey_ = value;
        return this;
      }
      public Builder ClearBarcodeUtilityKey() {
        PrepareBuilder();
        result.hasBarcodeUtilityKey = false;
        result.barcodeUtilityKey_ = "";
        return this;
      }

      public bool HasScannedDate {
        get { return result.hasScannedDate; }
      }
      public string ScannedDate {
        get { return result.ScannedDate; }
        set { SetScannedDate(value); }
      }
      public Builder SetScannedDate(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScannedDate = true;
        result.scannedDate_ = value;
        return this;
      }
      public Builder ClearScannedDate() {
        PrepareBuilder();
        result.hasScannedDate = false;
        result.scannedDate_ = "";
        return this;
      }

      public bool HasScanTotalCountForMacro {
        get { return result.hasScanTotalCountForMacro; }
      }
      public long ScanTotalCountForMacro {
        get { return result.ScanTotalCountForMacro; }
        set { SetScanTotalCountForMacro(value); }
      }
      /// <summary>
      /// Any long is accepted. A negative value is encoded as a ten-byte varint, which
      /// ComputeInt64Size already counts.
      /// </summary>
      public Builder SetScanTotalCountForMacro(long value) {
        PrepareBuilder();
        result.hasScanTotalCountForMacro = true;
        result.scanTotalCountForMacro_ = value;
        return this;
      }
      public Builder ClearScanTotalCountForMacro() {
        PrepareBuilder();
        result.hasScanTotalCountForMacro = false;
        result.scanTotalCountForMacro_ = 0L;
        return this;
      }

      public bool HasShouldConvertPdfSequentially {
        get { return result.hasShouldConvertPdfSequentially; }
      }
      public bool ShouldConvertPdfSequentially {
        get { return result.ShouldConvertPdfSequentially; }
        set { SetShouldConvertPdfSequentially(value); }
      }
      public Builder SetShouldConvertPdfSequentially(bool value) {
        PrepareBuilder();
        result.hasShouldConvertPdfSequentially = true;
        result.shouldConvertPdfSequentially_ = value;
        return this;
      }
      public Builder ClearShouldConvertPdfSequentially() {
        PrepareBuilder();
        result.hasShouldConvertPdfSequentially = false;
        result.shouldConvertPdfSequentially_ = false;
        return this;
      }

      public bool HasShouldUsingSeparationSetting {
        get { return result.hasShouldUsingSeparationSetting; }
      }
      public bool ShouldUsingSeparationSetting {
        get { return result.ShouldUsingSeparationSetting; }
        set { SetShouldUsingSeparationSetting(value); }
      }
      public Builder SetShouldUsingSeparationSetting(bool value) {
        PrepareBuilder();
        result.hasShouldUsingSeparationSetting = true;
        result.shouldUsingSeparationSetting_ = value;
        return this;
      }
      public Builder ClearShouldUsingSeparationSetting() {
        PrepareBuilder();
        result.hasShouldUsingSeparationSetting = false;
        result.shouldUsingSeparationSetting_ = false;
        return this;
      }

      public bool HasSeparationSetting {
        get { return result.hasSeparationSetting; }
      }
      public global::Elravo.Common.Descriptor.Element.SeparationSetting SeparationSetting {
        get { return result.SeparationSetting; }
        set { SetSeparationSetting(value); }
      }
      public Builder SetSeparationSetting(global::Elravo.Common.Descriptor.Element.SeparationSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSeparationSetting = true;
        result.separationSetting_ = value;
        return this;
      }
      public Builder SetSeparationSetting(global::Elravo.Common.Descriptor.Element.SeparationSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSeparationSetting = true;
        result.separationSetting_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into an existing non-default SeparationSetting, or stores value directly when none
      /// is set or the current one is the default instance.
      /// </summary>
      public Builder MergeSeparationSetting(global::Elravo.Common.Descriptor.Element.SeparationSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSeparationSetting &&
            result.separationSetting_ != global::Elravo.Common.Descriptor.Element.SeparationSetting.DefaultInstance) {
            result.separationSetting_ = global::Elravo.Common.Descriptor.Element.SeparationSetting.CreateBuilder(result.separationSetting_).MergeFrom(value).BuildPartial();
        } else {
          result.separationSetting_ = value;
        }
        result.hasSeparationSetting = true;
        return this;
      }
      public Builder ClearSeparationSetting() {
        PrepareBuilder();
        result.hasSeparationSetting = false;
        result.separationSetting_ = null;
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

      public bool HasShouldCreatePrefolder {
        get { return result.hasShouldCreatePrefolder; }
      }
      public bool ShouldCreatePrefolder {
        get { return result.ShouldCreatePrefolder; }
        set { SetShouldCreatePrefolder(value); }
      }
      public Builder SetShouldCreatePrefolder(bool value) {
        PrepareBuilder();
        result.hasShouldCreatePrefolder = true;
        result.shouldCreatePrefolder_ = value;
        return this;
      }
      public Builder ClearShouldCreatePrefolder() {
        PrepareBuilder();
        result.hasShouldCreatePrefolder = false;
        result.shouldCreatePrefolder_ = false;
        return this;
      }

      public bool HasIsDuplex {
        get { return result.hasIsDuplex; }
      }
      public bool IsDuplex {
        get { return result.IsDuplex; }
        set { SetIsDuplex(value); }
      }
      public Builder SetIsDuplex(bool value) {
        PrepareBuilder();
        result.hasIsDuplex = true;
        result.isDuplex_ = value;
        return this;
      }
      public Builder ClearIsDuplex() {
        PrepareBuilder();
        result.hasIsDuplex = false;
        result.isDuplex_ = false;
        return this;
      }

      /// <summary>
      /// Returns the builder's own mutable string list after the copy-on-write step, just like
      /// InputFilesList.
      /// </summary>
      public pbc::IPopsicleList<string> SavedFileListList {
        get { return PrepareBuilder().savedFileList_; }
      }
      public int SavedFileListCount {
        get { return result.SavedFileListCount; }
      }
      public string GetSavedFileList(int index) {
        return result.GetSavedFileList(index);
      }
      /// <summary>
      /// Replaces the string at an existing index; an index outside the list throws, and a null
      /// value is rejected first.
      /// </summary>
      public Builder SetSavedFileList(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.savedFileList_[index] = value;
        return this;
      }
      public Builder AddSavedFileList(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.savedFileList_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the given strings after the existing ones.
      /// </summary>
      public Builder AddRangeSavedFileList(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.savedFileList_.Add(values);
        return this;
      }
      public Builder ClearSavedFileList() {
        PrepareBuilder();
        result.savedFileList_.Clear();
        return this;
      }

      public bool HasScanParam {
        get { return result.hasScanParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ScanParam ScanParam {
        get { return result.ScanParam; }
        set { SetScanParam(value); }
      }
      public Builder SetScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScanParam = true;
        result.scanParam_ = value;
        return this;
      }
      public Builder SetScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScanParam = true;
        result.scanParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Used both by MergeFrom and when parsing a repeated field 24. The existing non-default
      /// ScanParam is combined with value, or value replaces it.
      /// </summary>
      public Builder MergeScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScanParam &&
            result.scanParam_ != global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance) {
            result.scanParam_ = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder(result.scanParam_).MergeFrom(value).BuildPartial();
        } else {
          result.scanParam_ = value;
        }
        result.hasScanParam = true;
        return this;
      }
      public Builder ClearScanParam() {
        PrepareBuilder();
        result.hasScanParam = false;
        result.scanParam_ = null;
        return this;
      }

    }
    /// <summary>
    /// Reading the Proto class's Descriptor property runs that class's static initialization, so
    /// the descriptor and accessor table it holds exist before this class uses them. The
    /// comparison's result is not needed.
    /// </summary>
    static ImageFormatConvertParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Converter.Proto.ImageFormatConvertParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
