// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.PushScanOutputFileSettings embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PushScanOutputFileSettings : pb::GeneratedMessage<PushScanOutputFileSettings, PushScanOutputFileSettings.Builder> {
    private PushScanOutputFileSettings() { }
    /// <summary>
    /// Single shared empty message. MakeReadOnly returns the same object unchanged, so every
    /// builder that starts from it must copy it before writing (see PrepareBuilder).
    /// </summary>
    private static readonly PushScanOutputFileSettings defaultInstance = new PushScanOutputFileSettings().MakeReadOnly();
    /// <summary>
    /// Proto field names in ordinal sort order, so MergeFrom can BinarySearch them. Each index
    /// lines up with the wire tag at the same index in the tag array below, so both arrays must be
    /// edited together and kept sorted.
    /// </summary>
    private static readonly string[] _pushScanOutputFileSettingsFieldNames = new string[] { "file_type", "jpeg_compression_level", "pdf_option", "split_option", "tiff_compression", "tiff_compression_type" };
    /// <summary>
    /// Each wire tag is the field number shifted left by three, OR'd with the wire type. For
    /// example, file_type is 1&lt;&lt;3|0 = 8, split_option is 2&lt;&lt;3|2 = 18 (length-delimited
    /// message) and jpeg_compression_level is 4&lt;&lt;3|0 = 32.
    /// </summary>
    private static readonly uint[] _pushScanOutputFileSettingsFieldTags = new uint[] { 8, 32, 26, 18, 40, 48 };
    public static PushScanOutputFileSettings DefaultInstance {
      get { return defaultInstance; }
    }

    public override PushScanOutputFileSettings DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PushScanOutputFileSettings ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Read from the companion Proto class, whose static setup is forced by the static constructor
    /// at the bottom of this class.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.PushScanOutputFileSettings.internal__static_Elravo_Common_Descriptor_BaseFunc_PushScanOutputFileSettings__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PushScanOutputFileSettings, PushScanOutputFileSettings.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.PushScanOutputFileSettings.internal__static_Elravo_Common_Descriptor_BaseFunc_PushScanOutputFileSettings__FieldAccessorTable; }
    }

    public const int FileTypeFieldNumber = 1;
    /// <summary>
    /// Each field pairs a has-flag with its value. Presence depends only on the flag, so an
    /// explicitly set value equal to the default is still serialized.
    /// </summary>
    private bool hasFileType;
    /// <summary>
    /// An unset file type reads as JPEG, and ClearFileType restores this same value.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.FileType fileType_ = global::Elravo.Common.Descriptor.Element.FileType.JPEG;
    public bool HasFileType {
      get { return hasFileType; }
    }
    public global::Elravo.Common.Descriptor.Element.FileType FileType {
      get { return fileType_; }
    }

    public const int SplitOptionFieldNumber = 2;
    private bool hasSplitOption;
    private global::Elravo.Common.Descriptor.Element.FileSaveSplit splitOption_;
    public bool HasSplitOption {
      get { return hasSplitOption; }
    }
    public global::Elravo.Common.Descriptor.Element.FileSaveSplit SplitOption {
      // When the option was never set, or was cleared to null, callers get the shared empty
      // FileSaveSplit instead of null.
      get { return splitOption_ ?? global::Elravo.Common.Descriptor.Element.FileSaveSplit.DefaultInstance; }
    }

    public const int PdfOptionFieldNumber = 3;
    private bool hasPdfOption;
    private global::Elravo.Common.Descriptor.Element.PushScanPDFOption pdfOption_;
    public bool HasPdfOption {
      get { return hasPdfOption; }
    }
    public global::Elravo.Common.Descriptor.Element.PushScanPDFOption PdfOption {
      // Same null fallback as SplitOption: an absent PDF option reads as the shared empty
      // PushScanPDFOption.
      get { return pdfOption_ ?? global::Elravo.Common.Descriptor.Element.PushScanPDFOption.DefaultInstance; }
    }

    public const int JpegCompressionLevelFieldNumber = 4;
    private bool hasJpegCompressionLevel;
    /// <summary>
    /// No range check exists anywhere in this class, so any Int32, including negatives, is stored
    /// and serialized as given.
    /// </summary>
    private int jpegCompressionLevel_ = 0;
    public bool HasJpegCompressionLevel {
      get { return hasJpegCompressionLevel; }
    }
    public int JpegCompressionLevel {
      get { return jpegCompressionLevel_; }
    }

    public const int TiffCompressionFieldNumber = 5;
    private bool hasTiffCompression;
    private bool tiffCompression_ = false;
    public bool HasTiffCompression {
      get { return hasTiffCompression; }
    }
    public bool TiffCompression {
      get { return tiffCompression_; }
    }

    public const int TiffCompressionTypeFieldNumber = 6;
    private bool hasTiffCompressionType;
    /// <summary>
    /// An unset compression type reads as LZW, and ClearTiffCompressionType restores this same
    /// value.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.TiffCompressionType tiffCompressionType_ = global::Elravo.Common.Descriptor.Element.TiffCompressionType.LZW;
    public bool HasTiffCompressionType {
      get { return hasTiffCompressionType; }
    }
    public global::Elravo.Common.Descriptor.Element.TiffCompressionType TiffCompressionType {
      get { return tiffCompressionType_; }
    }

    public override bool IsInitialized {
      get {
        // file_type is the only field that must be present, so a message lacking it reports false.
        if (!hasFileType) return false;
        // Sub-messages are checked only when present, since an absent one reads as its empty
        // default and has nothing to validate.
        if (HasSplitOption) {
          if (!SplitOption.IsInitialized) return false;
        }
        if (HasPdfOption) {
          if (!PdfOption.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before any bytes are written. ComputeMessageSize also asks each
      // nested option for its size, which the length prefix of fields 2 and 3 needs.
      CalcSerializedSize();
      string[] field_names = _pushScanOutputFileSettingsFieldNames;
      // Fields are written in field-number order. field_names indexes follow the sorted name array
      // instead, which is why split_option uses index 3 and pdf_option uses index 2.
      if (hasFileType) {
        output.WriteEnum(1, field_names[0], (int) FileType, FileType);
      }
      if (hasSplitOption) {
        output.WriteMessage(2, field_names[3], SplitOption);
      }
      if (hasPdfOption) {
        output.WriteMessage(3, field_names[2], PdfOption);
      }
      if (hasJpegCompressionLevel) {
        output.WriteInt32(4, field_names[1], JpegCompressionLevel);
      }
      if (hasTiffCompression) {
        output.WriteBool(5, field_names[4], TiffCompression);
      }
      if (hasTiffCompressionType) {
        output.WriteEnum(6, field_names[5], (int) TiffCompressionType, TiffCompressionType);
      }
      // Unknown fields kept from parsing, including unrecognized enum numbers, are written after
      // the known ones so a parse and rewrite keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. A built message is never written to again because builders copy
    /// first, so the cached value stays valid.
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
    /// Sums each present field's tag plus its encoded value. For example, a file type whose enum
    /// number is 1 costs one tag byte and one varint byte, giving 2 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFileType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) FileType);
      }
      if (hasSplitOption) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, SplitOption);
      }
      if (hasPdfOption) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, PdfOption);
      }
      if (hasJpegCompressionLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, JpegCompressionLevel);
      }
      if (hasTiffCompression) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, TiffCompression);
      }
      if (hasTiffCompressionType) {
        size += pb::CodedOutputStream.ComputeEnumSize(6, (int) TiffCompressionType);
      }
      // Preserved unknown fields count toward the total, matching what WriteTo emits after the
      // known fields.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges into a fresh builder and finishes with BuildParsed. The cast
    /// recovers the concrete Builder type from the inherited MergeFrom overloads.
    /// </summary>
    public static PushScanOutputFileSettings ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PushScanOutputFileSettings ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PushScanOutputFileSettings ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PushScanOutputFileSettings ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PushScanOutputFileSettings ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PushScanOutputFileSettings ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants first read a varint length prefix, so several messages can follow one
    /// another in one stream.
    /// </summary>
    public static PushScanOutputFileSettings ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PushScanOutputFileSettings ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PushScanOutputFileSettings ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PushScanOutputFileSettings ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Does no freezing itself. Read-only state is tracked by each builder's resultIsReadOnly flag,
    /// not by the message.
    /// </summary>
    private PushScanOutputFileSettings MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PushScanOutputFileSettings prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PushScanOutputFileSettings, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared default instance marked read-only, so nothing is allocated until a
        // setter or merge runs.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PushScanOutputFileSettings cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a built message or the default instance. Every write
      /// path calls PrepareBuilder first to honor this.
      /// </summary>
      private bool resultIsReadOnly;
      private PushScanOutputFileSettings result;

      /// <summary>
      /// Copy-on-write. The shared result is replaced by a fresh message and the old values are
      /// merged in, so messages already returned by BuildPartial or Build never change afterwards.
      /// </summary>
      private PushScanOutputFileSettings PrepareBuilder() {
        if (resultIsReadOnly) {
          PushScanOutputFileSettings original = result;
          result = new PushScanOutputFileSettings();
          // Must be cleared before MergeFrom runs, because MergeFrom itself calls PrepareBuilder
          // and would otherwise start another copy.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override PushScanOutputFileSettings MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every value, unknown fields included, by pointing back at the shared default.
      /// Nothing is copied.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by the new builder. A writable one is copied through
        // MergeFrom so the two builders never edit the same object.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.PushScanOutputFileSettings.Descriptor; }
      }

      public override PushScanOutputFileSettings DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.PushScanOutputFileSettings.DefaultInstance; }
      }

      /// <summary>
      /// Returns result without checking IsInitialized. It marks the result read-only, so later
      /// setters on this builder copy first and the returned message stays fixed.
      /// </summary>
      public override PushScanOutputFileSettings BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of this exact type take the typed merge below. Any other message is handed to
        // the base class.
        if (other is PushScanOutputFileSettings) {
          return MergeFrom((PushScanOutputFileSettings) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PushScanOutputFileSettings other) {
        // Merging the shared empty message changes nothing, so the method returns before
        // allocating a writable copy. The comparison is by reference.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.PushScanOutputFileSettings.DefaultInstance) return this;
        PrepareBuilder();
        // Scalar and enum fields set in other overwrite the values here. Message fields are merged
        // field by field through MergeSplitOption and MergePdfOption.
        if (other.HasFileType) {
          FileType = other.FileType;
        }
        if (other.HasSplitOption) {
          MergeSplitOption(other.SplitOption);
        }
        if (other.HasPdfOption) {
          MergePdfOption(other.PdfOption);
        }
        if (other.HasJpegCompressionLevel) {
          JpegCompressionLevel = other.JpegCompressionLevel;
        }
        if (other.HasTiffCompression) {
          TiffCompression = other.TiffCompression;
        }
        if (other.HasTiffCompressionType) {
          TiffCompressionType = other.TiffCompressionType;
        }
        // Unknown fields from both sides are combined, so nothing other kept is lost.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily, only when the first unrecognized field appears, and seeded with any
        // unknown fields the builder already holds.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // Reads until ReadTag reports the end of input. Each known tag writes straight into
        // result, which PrepareBuilder has already made writable.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from inputs that identify fields by name. The name is
          // mapped to its wire tag through the sorted array; for example, "pdf_option" is found at
          // index 2 and becomes tag 26. Names not found are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_pushScanOutputFileSettingsFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _pushScanOutputFileSettingsFieldTags[field_ordinal];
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
              // A real zero tag is invalid in the protobuf wire format.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group. The method
              // saves the unknown fields and returns without reading further.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag lands here and is kept as an unknown field. That includes a known
              // field number with an unexpected wire type, such as field 1 sent length-delimited
              // as tag 10.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum fails for a number outside the enum. The raw number is then kept as a
              // varint under field 1 in the unknown fields so it survives re-serialization, and
              // hasFileType keeps its earlier value.
              if(input.ReadEnum(ref result.fileType_, out unknown)) {
                result.hasFileType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              global::Elravo.Common.Descriptor.Element.FileSaveSplit.Builder subBuilder = global::Elravo.Common.Descriptor.Element.FileSaveSplit.CreateBuilder();
              // If a split option is already present, the new bytes merge onto it. Repeated
              // occurrences of field 2 in one input therefore combine instead of replacing each
              // other.
              if (result.hasSplitOption) {
                subBuilder.MergeFrom(SplitOption);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SplitOption = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::Elravo.Common.Descriptor.Element.PushScanPDFOption.Builder subBuilder = global::Elravo.Common.Descriptor.Element.PushScanPDFOption.CreateBuilder();
              // Same merge-onto-existing rule as split_option, applied to the PDF option under tag
              // 26.
              if (result.hasPdfOption) {
                subBuilder.MergeFrom(PdfOption);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PdfOption = subBuilder.BuildPartial();
              break;
            }
            case 32: {
              // The has-flag takes ReadInt32's success result, so a failed read leaves the field
              // marked absent.
              result.hasJpegCompressionLevel = input.ReadInt32(ref result.jpegCompressionLevel_);
              break;
            }
            case 40: {
              result.hasTiffCompression = input.ReadBool(ref result.tiffCompression_);
              break;
            }
            case 48: {
              object unknown;
              // Same enum handling as file_type. An unrecognized compression number is kept under
              // field 6 in the unknown fields.
              if(input.ReadEnum(ref result.tiffCompressionType_, out unknown)) {
                result.hasTiffCompressionType = true;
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

        // Unknown fields are built once, after the loop, and only if any were seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasFileType {
        get { return result.hasFileType; }
      }
      public global::Elravo.Common.Descriptor.Element.FileType FileType {
        get { return result.FileType; }
        set { SetFileType(value); }
      }
      public Builder SetFileType(global::Elravo.Common.Descriptor.Element.FileType value) {
        // Every setter calls PrepareBuilder before touching result, so a message shared with
        // earlier Build calls is never changed.
        PrepareBuilder();
        result.hasFileType = true;
        result.fileType_ = value;
        return this;
      }
      public Builder ClearFileType() {
        PrepareBuilder();
        result.hasFileType = false;
        result.fileType_ = global::Elravo.Common.Descriptor.Element.FileType.JPEG;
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
        // Null is rejected. Use ClearSplitOption to remove the field.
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
      public Builder MergeSplitOption(global::Elravo.Common.Descriptor.Element.FileSaveSplit value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges field by field only when a non-default split option is already present. Otherwise
        // the given value is stored by reference as it is, and the field is marked present in both
        // cases.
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
        // Resets to null, so the getter falls back to FileSaveSplit.DefaultInstance.
        result.splitOption_ = null;
        return this;
      }

      public bool HasPdfOption {
        get { return result.hasPdfOption; }
      }
      public global::Elravo.Common.Descriptor.Element.PushScanPDFOption PdfOption {
        get { return result.PdfOption; }
        set { SetPdfOption(value); }
      }
      public Builder SetPdfOption(global::Elravo.Common.Descriptor.Element.PushScanPDFOption value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPdfOption = true;
        result.pdfOption_ = value;
        return this;
      }
      public Builder SetPdfOption(global::Elravo.Common.Descriptor.Element.PushScanPDFOption.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPdfOption = true;
        result.pdfOption_ = builderForValue.Build();
        return this;
      }
      public Builder MergePdfOption(global::Elravo.Common.Descriptor.Element.PushScanPDFOption value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Same rule as MergeSplitOption: merge into an existing non-default PDF option, otherwise
        // store the given value as it is.
        if (result.hasPdfOption &&
            result.pdfOption_ != global::Elravo.Common.Descriptor.Element.PushScanPDFOption.DefaultInstance) {
            result.pdfOption_ = global::Elravo.Common.Descriptor.Element.PushScanPDFOption.CreateBuilder(result.pdfOption_).MergeFrom(value).BuildPartial();
        } else {
          result.pdfOption_ = value;
        }
        result.hasPdfOption = true;
        return this;
      }
      public Builder ClearPdfOption() {
        PrepareBuilder();
        result.hasPdfOption = false;
        // Resets to null, so the getter falls back to PushScanPDFOption.DefaultInstance.
        result.pdfOption_ = null;
        return this;
      }

      public bool HasJpegCompressionLevel {
        get { return result.hasJpegCompressionLevel; }
      }
      public int JpegCompressionLevel {
        get { return result.JpegCompressionLevel; }
        set { SetJpegCompressionLevel(value); }
      }
      /// <summary>
      /// Accepts any Int32 unchanged. WriteTo emits it whenever the has-flag is set, even when the
      /// value is 0.
      /// </summary>
      public Builder SetJpegCompressionLevel(int value) {
        PrepareBuilder();
        result.hasJpegCompressionLevel = true;
        result.jpegCompressionLevel_ = value;
        return this;
      }
      public Builder ClearJpegCompressionLevel() {
        PrepareBuilder();
        result.hasJpegCompressionLevel = false;
        result.jpegCompressionLevel_ = 0;
        return this;
      }

      public bool HasTiffCompression {
        get { return result.hasTiffCompression; }
      }
      public bool TiffCompression {
        get { return result.TiffCompression; }
        set { SetTiffCompression(value); }
      }
      /// <summary>
      /// Marks the field present even when value is false, so an explicit false is still written to
      /// the output.
      /// </summary>
      public Builder SetTiffCompression(bool value) {
        PrepareBuilder();
        result.hasTiffCompression = true;
        result.tiffCompression_ = value;
        return this;
      }
      public Builder ClearTiffCompression() {
        PrepareBuilder();
        result.hasTiffCompression = false;
        result.tiffCompression_ = false;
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

    }
    static PushScanOutputFileSettings() {
      // Touching the Proto class's Descriptor runs its static initialization before this message
      // is used. The comparison result itself is discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.PushScanOutputFileSettings.Descriptor, null);
    }
  }

}
#endregion Designer generated code
