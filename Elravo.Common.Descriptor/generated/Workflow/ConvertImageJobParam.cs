// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.ConvertImageJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ConvertImageJobParam : pb::GeneratedMessage<ConvertImageJobParam, ConvertImageJobParam.Builder> {
    /// <summary>
    /// Private, so only the static default and the nested Builder create instances; the Builder
    /// then writes the private fields directly.
    /// </summary>
    private ConvertImageJobParam() { }
    /// <summary>
    /// Empty shared instance that every new builder starts from. It is never edited because
    /// builders copy it before their first change.
    /// </summary>
    private static readonly ConvertImageJobParam defaultInstance = new ConvertImageJobParam().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the binary search in MergeFrom. For example, "job_common" sits at index
    /// 2, which is why WriteTo passes field_names[2] for field 1.
    /// </summary>
    private static readonly string[] _convertImageJobParamFieldNames = new string[] { "file_type", "image_quality_level", "job_common", "pages_per_file", "password", "pdf_option" };
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type, matched by index to the names.
    /// file_type (field 2, varint, type 0) is 16, pdf_option (field 3, length-delimited, type 2) is
    /// 26, and password (field 6, type 2) is 50.
    /// </summary>
    private static readonly uint[] _convertImageJobParamFieldTags = new uint[] { 16, 32, 10, 40, 50, 26 };
    public static ConvertImageJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override ConvertImageJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ConvertImageJobParam ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Both Descriptor and the accessor table come from statics on the Proto holder class; the
    /// static constructor at the end makes sure those are set first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.ConvertImageJobParam.internal__static_Elravo_Common_Descriptor_Workflow_ConvertImageJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ConvertImageJobParam, ConvertImageJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.ConvertImageJobParam.internal__static_Elravo_Common_Descriptor_Workflow_ConvertImageJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int FileTypeFieldNumber = 2;
    private bool hasFileType;
    /// <summary>
    /// The getter returns JPEG when the field is unset, yet HasFileType stays false and
    /// IsInitialized fails. JPEG read here must not be taken as a supplied value.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.FileType fileType_ = global::Elravo.Common.Descriptor.Element.FileType.JPEG;
    public bool HasFileType {
      get { return hasFileType; }
    }
    public global::Elravo.Common.Descriptor.Element.FileType FileType {
      get { return fileType_; }
    }

    public const int PdfOptionFieldNumber = 3;
    private bool hasPdfOption;
    private global::Elravo.Common.Descriptor.Converter.CSDKParam pdfOption_;
    public bool HasPdfOption {
      get { return hasPdfOption; }
    }
    public global::Elravo.Common.Descriptor.Converter.CSDKParam PdfOption {
      // Never null: when unset, this falls back to CSDKParam's shared default.
      get { return pdfOption_ ?? global::Elravo.Common.Descriptor.Converter.CSDKParam.DefaultInstance; }
    }

    public const int ImageQualityLevelFieldNumber = 4;
    private bool hasImageQualityLevel;
    /// <summary>
    /// 100 is what the getter returns when the field was never set or was cleared. It is written
    /// out only when the has flag is set.
    /// </summary>
    private int imageQualityLevel_ = 100;
    public bool HasImageQualityLevel {
      get { return hasImageQualityLevel; }
    }
    public int ImageQualityLevel {
      get { return imageQualityLevel_; }
    }

    public const int PagesPerFileFieldNumber = 5;
    private bool hasPagesPerFile;
    /// <summary>
    /// The unset value is int.MaxValue. ClearPagesPerFile restores the same number, so the
    /// initializer and the clear method must change together.
    /// </summary>
    private int pagesPerFile_ = 2147483647;
    public bool HasPagesPerFile {
      get { return hasPagesPerFile; }
    }
    public int PagesPerFile {
      get { return pagesPerFile_; }
    }

    public const int PasswordFieldNumber = 6;
    private bool hasPassword;
    /// <summary>
    /// Starts non-null so the getter never returns null; SetPassword rejects null to keep that
    /// true.
    /// </summary>
    private string password_ = "";
    public bool HasPassword {
      get { return hasPassword; }
    }
    public string Password {
      get { return password_; }
    }

    public override bool IsInitialized {
      get {
        // FileType is the only required field, and sub-messages are checked only when present. A
        // message with just ImageQualityLevel = 80 is not initialized, while one with only
        // FileType set is.
        if (!hasFileType) return false;
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        if (HasPdfOption) {
          if (!PdfOption.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Writes present fields in ascending field number, 1 to 6, each with its name from the sorted
    /// array, followed by unknown fields. The size is cached first.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _convertImageJobParamFieldNames;
      if (hasJobCommon) {
        output.WriteMessage(1, field_names[2], JobCommon);
      }
      if (hasFileType) {
        // The enum is written as a varint of its integer value.
        output.WriteEnum(2, field_names[0], (int) FileType, FileType);
      }
      if (hasPdfOption) {
        output.WriteMessage(3, field_names[5], PdfOption);
      }
      if (hasImageQualityLevel) {
        output.WriteInt32(4, field_names[1], ImageQualityLevel);
      }
      if (hasPagesPerFile) {
        output.WriteInt32(5, field_names[3], PagesPerFile);
      }
      if (hasPassword) {
        output.WriteString(6, field_names[4], Password);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. A built message is not changed afterwards, so the cached size
    /// stays valid.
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

      // Only present fields add bytes. With only file_type and image_quality_level set, the size
      // is two tag-plus-varint entries plus any unknown fields. A negative int32 takes the full
      // ten-byte varint, so a negative quality level costs more than a small positive one.
      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasFileType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) FileType);
      }
      if (hasPdfOption) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, PdfOption);
      }
      if (hasImageQualityLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, ImageQualityLevel);
      }
      if (hasPagesPerFile) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, PagesPerFile);
      }
      if (hasPassword) {
        size += pb::CodedOutputStream.ComputeStringSize(6, Password);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload creates a builder, merges the input and finishes with BuildParsed. The
    /// registry variants only add extension lookup for nested reads.
    /// </summary>
    public static ConvertImageJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ConvertImageJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ConvertImageJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ConvertImageJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ConvertImageJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ConvertImageJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so consecutive messages on one stream can be read one at a
    /// time.
    /// </summary>
    public static ConvertImageJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ConvertImageJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ConvertImageJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ConvertImageJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Hands back the same object. Whether it may still change is tracked by the builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private ConvertImageJobParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Shares this message with the new builder; a copy is made only when a field is first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ConvertImageJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ConvertImageJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the default instance until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Keeps a reference to cloneFrom. The read-only mark makes the first edit copy it, leaving
      /// cloneFrom intact.
      /// </summary>
      internal Builder(ConvertImageJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set while result may be seen outside this builder. Only PrepareBuilder clears it, after
      /// making a private copy.
      /// </summary>
      private bool resultIsReadOnly;
      private ConvertImageJobParam result;

      /// <summary>
      /// Replaces a shared result with a fresh instance and merges the old one in. The flag must be
      /// false before MergeFrom, which itself calls PrepareBuilder; otherwise the copy would repeat
      /// without end.
      /// </summary>
      private ConvertImageJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          ConvertImageJobParam original = result;
          result = new ConvertImageJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ConvertImageJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default; no copy is made until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares result when it is read-only, otherwise merges it into a new builder, since two
      /// builders must never both edit one mutable instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.ConvertImageJobParam.Descriptor; }
      }

      public override ConvertImageJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.ConvertImageJobParam.DefaultInstance; }
      }

      /// <summary>
      /// Skips the required-field check, so a missing file_type is allowed here. Afterwards the
      /// flag makes further edits copy instead of changing the returned message.
      /// </summary>
      public override ConvertImageJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// The exact type goes to the typed merge; anything else uses the base class's reflective
      /// merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ConvertImageJobParam) {
          return MergeFrom((ConvertImageJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ConvertImageJobParam other) {
        // The reference check against the default avoids a pointless copy.
        if (other == global::Elravo.Common.Descriptor.Workflow.ConvertImageJobParam.DefaultInstance) return this;
        PrepareBuilder();
        // Sub-messages are merged deeply, while scalars and the password are overwritten, and
        // fields unset in other are left alone. If this has ImageQualityLevel 50 and other has 80
        // and no PagesPerFile, the result is 80 with this builder's PagesPerFile unchanged.
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasFileType) {
          FileType = other.FileType;
        }
        if (other.HasPdfOption) {
          MergePdfOption(other.PdfOption);
        }
        if (other.HasImageQualityLevel) {
          ImageQualityLevel = other.ImageQualityLevel;
        }
        if (other.HasPagesPerFile) {
          PagesPerFile = other.PagesPerFile;
        }
        if (other.HasPassword) {
          Password = other.Password;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// One loop reads every tag. Named input is turned back into a tag, known tags fill fields,
      /// and anything else goes to the unknown-field set, which is stored at the end or on an
      /// end-group tag.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // For example, "pdf_option" is found at index 5, becomes tag 26, and is then handled
            // by the case for 26.
            int field_ordinal = global::System.Array.BinarySearch(_convertImageJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _convertImageJobParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag is invalid in the wire format, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // End of an enclosing group: keep any unknown fields collected and hand control back
              // to the outer reader.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognized numeric tags are kept so WriteTo writes them back out.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              // A repeated job_common record merges into what is already there instead of
              // replacing it.
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              object unknown;
              // ReadEnum returns true only for a number FileType defines, and then the has flag is
              // set. An undefined number does not set the flag and is kept as unknown varint field
              // 2, so it still round-trips.
              if(input.ReadEnum(ref result.fileType_, out unknown)) {
                result.hasFileType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            case 26: {
              global::Elravo.Common.Descriptor.Converter.CSDKParam.Builder subBuilder = global::Elravo.Common.Descriptor.Converter.CSDKParam.CreateBuilder();
              // Same merge rule as job_common: a second pdf_option record combines with the first.
              if (result.hasPdfOption) {
                subBuilder.MergeFrom(PdfOption);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PdfOption = subBuilder.BuildPartial();
              break;
            }
            case 32: {
              // The has flag takes the read's return value. Each record overwrites the field, so
              // for scalars the last value in the stream wins.
              result.hasImageQualityLevel = input.ReadInt32(ref result.imageQualityLevel_);
              break;
            }
            case 40: {
              result.hasPagesPerFile = input.ReadInt32(ref result.pagesPerFile_);
              break;
            }
            case 50: {
              // Reads directly into result, bypassing the SetPassword setter.
              result.hasPassword = input.ReadString(ref result.password_);
              break;
            }
          }
        }

        // Stored only if some unknown field was read; the set was seeded from the existing one, so
        // nothing earlier is lost.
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
      /// <summary>
      /// Null is rejected. A later Set replaces the earlier message outright, unlike
      /// MergeJobCommon.
      /// </summary>
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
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
        result.jobCommon_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing non-default value, letting value's present fields win; otherwise
      /// value is stored by reference.
      /// </summary>
      public Builder MergeJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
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
        result.jobCommon_ = null;
        return this;
      }

      public bool HasFileType {
        get { return result.hasFileType; }
      }
      public global::Elravo.Common.Descriptor.Element.FileType FileType {
        get { return result.FileType; }
        set { SetFileType(value); }
      }
      /// <summary>
      /// No null check applies to an enum. Any FileType value, including an integer cast to
      /// FileType that it does not define, is stored as given and sets the has flag.
      /// </summary>
      public Builder SetFileType(global::Elravo.Common.Descriptor.Element.FileType value) {
        PrepareBuilder();
        result.hasFileType = true;
        result.fileType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing restores JPEG as the getter's value along with an unset flag, which makes the
      /// message uninitialized again.
      /// </summary>
      public Builder ClearFileType() {
        PrepareBuilder();
        result.hasFileType = false;
        result.fileType_ = global::Elravo.Common.Descriptor.Element.FileType.JPEG;
        return this;
      }

      public bool HasPdfOption {
        get { return result.hasPdfOption; }
      }
      public global::Elravo.Common.Descriptor.Converter.CSDKParam PdfOption {
        get { return result.PdfOption; }
        set { SetPdfOption(value); }
      }
      public Builder SetPdfOption(global::Elravo.Common.Descriptor.Converter.CSDKParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPdfOption = true;
        result.pdfOption_ = value;
        return this;
      }
      /// <summary>
      /// Builds builderForValue immediately, so later edits to that builder do not affect this
      /// field.
      /// </summary>
      public Builder SetPdfOption(global::Elravo.Common.Descriptor.Converter.CSDKParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPdfOption = true;
        result.pdfOption_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// An existing PdfOption with one field set, merged with a value that has another field set,
      /// keeps both. If no PdfOption was set yet, value itself is stored.
      /// </summary>
      public Builder MergePdfOption(global::Elravo.Common.Descriptor.Converter.CSDKParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPdfOption &&
            result.pdfOption_ != global::Elravo.Common.Descriptor.Converter.CSDKParam.DefaultInstance) {
            result.pdfOption_ = global::Elravo.Common.Descriptor.Converter.CSDKParam.CreateBuilder(result.pdfOption_).MergeFrom(value).BuildPartial();
        } else {
          result.pdfOption_ = value;
        }
        result.hasPdfOption = true;
        return this;
      }
      /// <summary>
      /// With the value null, the getter falls back to CSDKParam's default.
      /// </summary>
      public Builder ClearPdfOption() {
        PrepareBuilder();
        result.hasPdfOption = false;
        result.pdfOption_ = null;
        return this;
      }

      public bool HasImageQualityLevel {
        get { return result.hasImageQualityLevel; }
      }
      public int ImageQualityLevel {
        get { return result.ImageQualityLevel; }
        set { SetImageQualityLevel(value); }
      }
      /// <summary>
      /// Any int is accepted; no range is checked here.
      /// </summary>
      public Builder SetImageQualityLevel(int value) {
        PrepareBuilder();
        result.hasImageQualityLevel = true;
        result.imageQualityLevel_ = value;
        return this;
      }
      /// <summary>
      /// Resets to 100, the same value the field starts with.
      /// </summary>
      public Builder ClearImageQualityLevel() {
        PrepareBuilder();
        result.hasImageQualityLevel = false;
        result.imageQualityLevel_ = 100;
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
      /// No range check: 0 or negative numbers are stored as given.
      /// </summary>
      public Builder SetPagesPerFile(int value) {
        PrepareBuilder();
        result.hasPagesPerFile = true;
        result.pagesPerFile_ = value;
        return this;
      }
      /// <summary>
      /// Restores int.MaxValue, matching the field initializer.
      /// </summary>
      public Builder ClearPagesPerFile() {
        PrepareBuilder();
        result.hasPagesPerFile = false;
        result.pagesPerFile_ = 2147483647;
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
      /// The null check keeps Password non-null for the getter.
      /// </summary>
      public Builder SetPassword(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPassword = true;
        result.password_ = value;
        return this;
      }
      /// <summary>
      /// Unsets the field, so WriteTo then omits it entirely.
      /// </summary>
      public Builder ClearPassword() {
        PrepareBuilder();
        result.hasPassword = false;
        result.password_ = "";
        return this;
      }

    }
    /// <summary>
    /// Touching the holder's Descriptor runs its static initializer first, so the statics returned
    /// by Descriptor and InternalFieldAccessors are set. The comparison's result is unused.
    /// </summary>
    static ConvertImageJobParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.ConvertImageJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
