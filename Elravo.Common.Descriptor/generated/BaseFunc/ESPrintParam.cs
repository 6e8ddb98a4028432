// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ESPrintParam : pb::GeneratedMessage<ESPrintParam, ESPrintParam.Builder> {
    /// <summary>
    /// Holds a set of print parameters and converts them to and from the protocol buffer wire
    /// format: a required cache_dir string, a repeated pages string list, and eleven optional int,
    /// bool, string and enum fields. Each optional field pairs a value with a has-flag. A getter
    /// therefore returns the declared default (for example one copy, collate on) when the field was
    /// never set, and WriteTo emits only flagged fields. All changes go through the nested Builder,
    /// which copies the shared instance on its first edit and freezes it in BuildPartial. Every
    /// static ParseFrom runs the Builder's tag loop, which keeps unrecognised tags and enum numbers
    /// as unknown fields.
    /// </summary>
    private ESPrintParam() { }
    /// <summary>
    /// Shared, frozen instance with every field absent. Builders start from it, and MergeFrom skips
    /// it by reference.
    /// </summary>
    private static readonly ESPrintParam defaultInstance = new ESPrintParam().MakeReadOnly();
    /// <summary>
    /// Names in ordinal order for the binary search in MergeFrom. For example, page_orientation
    /// sorts before pages because the underscore comes before the letter s, and image_layout sorts
    /// before image_layout_direction because it is a prefix of it. WriteTo indexes this array by
    /// these positions.
    /// </summary>
    private static readonly string[] _eSPrintParamFieldNames = new string[] { "cache_dir", "collate", "copy_count", "image_layout", "image_layout_direction", "image_resolution", "job_name", "page_orientation", "pages", "paper_size", "pj_density", "pj_feed_mode", "pj_roll_case" };
    /// <summary>
    /// Wire tags parallel to the names, each the field number times eight plus the wire type. For
    /// example, cache_dir is 10 (field 1, length-delimited), collate is 88 (field 11, varint), and
    /// job_name is 82 (field 10, length-delimited).
    /// </summary>
    private static readonly uint[] _eSPrintParamFieldTags = new uint[] { 10, 88, 24, 32, 96, 40, 82, 104, 18, 48, 56, 64, 72 };
    public static ESPrintParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override ESPrintParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ESPrintParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintParam.internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ESPrintParam, ESPrintParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintParam.internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintParam__FieldAccessorTable; }
    }

    public const int CacheDirFieldNumber = 1;
    /// <summary>
    /// Required field. IsInitialized stays false until this flag is set.
    /// </summary>
    private bool hasCacheDir;
    private string cacheDir_ = "";
    public bool HasCacheDir {
      get { return hasCacheDir; }
    }
    public string CacheDir {
      get { return cacheDir_; }
    }

    public const int PagesFieldNumber = 2;
    /// <summary>
    /// Repeated strings in arrival order. MakeReadOnly freezes the list when the message is built.
    /// </summary>
    private pbc::PopsicleList<string> pages_ = new pbc::PopsicleList<string>();
    public scg::IList<string> PagesList {
      get { return pbc::Lists.AsReadOnly(pages_); }
    }
    public int PagesCount {
      get { return pages_.Count; }
    }
    public string GetPages(int index) {
      return pages_[index];
    }

    public const int CopyCountFieldNumber = 3;
    private bool hasCopyCount;
    /// <summary>
    /// Value reported while hasCopyCount is false. ClearCopyCount restores the same value, so the
    /// two must stay in step.
    /// </summary>
    private int copyCount_ = 1;
    public bool HasCopyCount {
      get { return hasCopyCount; }
    }
    public int CopyCount {
      get { return copyCount_; }
    }

    public const int ImageLayoutFieldNumber = 4;
    private bool hasImageLayout;
    /// <summary>
    /// Default enum values such as this one are also restored by the matching Clear method in the
    /// Builder.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.ESImageLayout imageLayout_ = global::Elravo.Common.Descriptor.Element.ESImageLayout.L1IN1;
    public bool HasImageLayout {
      get { return hasImageLayout; }
    }
    public global::Elravo.Common.Descriptor.Element.ESImageLayout ImageLayout {
      get { return imageLayout_; }
    }

    public const int ImageResolutionFieldNumber = 5;
    private bool hasImageResolution;
    private global::Elravo.Common.Descriptor.Element.ESImageResolution imageResolution_ = global::Elravo.Common.Descriptor.Element.ESImageResolution.dpi_150;
    public bool HasImageResolution {
      get { return hasImageResolution; }
    }
    public global::Elravo.Common.Descriptor.Element.ESImageResolution ImageResolution {
      get { return imageResolution_; }
    }

    public const int PaperSizeFieldNumber = 6;
    private bool hasPaperSize;
    private global::Elravo.Common.Descriptor.Element.ESPaperSize paperSize_ = global::Elravo.Common.Descriptor.Element.ESPaperSize.CUSTOM;
    public bool HasPaperSize {
      get { return hasPaperSize; }
    }
    public global::Elravo.Common.Descriptor.Element.ESPaperSize PaperSize {
      get { return paperSize_; }
    }

    public const int PjDensityFieldNumber = 7;
    private bool hasPjDensity;
    /// <summary>
    /// Zero is reported when no density was sent; HasPjDensity tells this apart from an explicit
    /// zero.
    /// </summary>
    private int pjDensity_ = 0;
    public bool HasPjDensity {
      get { return hasPjDensity; }
    }
    public int PjDensity {
      get { return pjDensity_; }
    }

    public const int PjFeedModeFieldNumber = 8;
    private bool hasPjFeedMode;
    private global::Elravo.Common.Descriptor.Element.ESPjFeedMode pjFeedMode_ = global::Elravo.Common.Descriptor.Element.ESPjFeedMode.PJ_FEED_MODE_FREE;
    public bool HasPjFeedMode {
      get { return hasPjFeedMode; }
    }
    public global::Elravo.Common.Descriptor.Element.ESPjFeedMode PjFeedMode {
      get { return pjFeedMode_; }
    }

    public const int PjRollCaseFieldNumber = 9;
    private bool hasPjRollCase;
    private global::Elravo.Common.Descriptor.Element.ESPjRollCase pjRollCase_ = global::Elravo.Common.Descriptor.Element.ESPjRollCase.PJ_ROLLCASE_OFF;
    public bool HasPjRollCase {
      get { return hasPjRollCase; }
    }
    public global::Elravo.Common.Descriptor.Element.ESPjRollCase PjRollCase {
      get { return pjRollCase_; }
    }

    public const int JobNameFieldNumber = 10;
    private bool hasJobName;
    private string jobName_ = "";
    public bool HasJobName {
      get { return hasJobName; }
    }
    public string JobName {
      get { return jobName_; }
    }

    public const int CollateFieldNumber = 11;
    private bool hasCollate;
    /// <summary>
    /// Defaults to true, so Collate reads true on a message that never set it; HasCollate shows
    /// whether it was sent.
    /// </summary>
    private bool collate_ = true;
    public bool HasCollate {
      get { return hasCollate; }
    }
    public bool Collate {
      get { return collate_; }
    }

    public const int ImageLayoutDirectionFieldNumber = 12;
    private bool hasImageLayoutDirection;
    private global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection imageLayoutDirection_ = global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection.RIGHT_THEN_BOTTOM;
    public bool HasImageLayoutDirection {
      get { return hasImageLayoutDirection; }
    }
    public global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection ImageLayoutDirection {
      get { return imageLayoutDirection_; }
    }

    public const int PageOrientationFieldNumber = 13;
    private bool hasPageOrientation;
    private global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation pageOrientation_ = global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation.PORTRAIT;
    public bool HasPageOrientation {
      get { return hasPageOrientation; }
    }
    public global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation PageOrientation {
      get { return pageOrientation_; }
    }

    /// <summary>
    /// cache_dir is the only required field. No other field, and no value range, is checked here.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasCacheDir) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called only to fill memoizedSerializedSize; the result is not used.
      CalcSerializedSize();
      string[] field_names = _eSPrintParamFieldNames;
      if (hasCacheDir) {
        output.WriteString(1, field_names[0], CacheDir);
      }
      if (pages_.Count > 0) {
        // Fields are written in field-number order, while field_names is in name order, so each
        // write picks its name by index. For example, field 2 uses index 8, which is pages.
        output.WriteStringArray(2, field_names[8], pages_);
      }
      if (hasCopyCount) {
        output.WriteInt32(3, field_names[2], CopyCount);
      }
      if (hasImageLayout) {
        // Passes both the raw number and the enum value to the output stream.
        output.WriteEnum(4, field_names[3], (int) ImageLayout, ImageLayout);
      }
      if (hasImageResolution) {
        output.WriteEnum(5, field_names[5], (int) ImageResolution, ImageResolution);
      }
      if (hasPaperSize) {
        output.WriteEnum(6, field_names[9], (int) PaperSize, PaperSize);
      }
      if (hasPjDensity) {
        output.WriteInt32(7, field_names[10], PjDensity);
      }
      if (hasPjFeedMode) {
        output.WriteEnum(8, field_names[11], (int) PjFeedMode, PjFeedMode);
      }
      if (hasPjRollCase) {
        output.WriteEnum(9, field_names[12], (int) PjRollCase, PjRollCase);
      }
      if (hasJobName) {
        output.WriteString(10, field_names[6], JobName);
      }
      if (hasCollate) {
        output.WriteBool(11, field_names[1], Collate);
      }
      if (hasImageLayoutDirection) {
        output.WriteEnum(12, field_names[4], (int) ImageLayoutDirection, ImageLayoutDirection);
      }
      if (hasPageOrientation) {
        output.WriteEnum(13, field_names[7], (int) PageOrientation, PageOrientation);
      }
      // Unknown fields go last, so values the parser kept but could not place are written back
      // out.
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
    /// Sums the sizes of present fields and caches the total. Example: cache_dir set to a
    /// 4-character ASCII string costs 1 tag byte plus 1 length byte plus 4 bytes, 6 in all; adding
    /// a copy count of 2 costs 2 more, giving 8 before any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCacheDir) {
        size += pb::CodedOutputStream.ComputeStringSize(1, CacheDir);
      }
      {
        int dataSize = 0;
        // The loop runs even for an empty list and then adds nothing. Example: pages "1-3" and "5"
        // need 4 and 2 bytes including their length prefixes, so dataSize is 6.
        foreach (string element in PagesList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        // One tag byte per string for field 2. With the two pages above, that makes 8 bytes in
        // total.
        size += 1 * pages_.Count;
      }
      if (hasCopyCount) {
        // An int32 is written as a varint, so small positive counts take one byte, while a
        // negative value is sign-extended to ten bytes.
        size += pb::CodedOutputStream.ComputeInt32Size(3, CopyCount);
      }
      if (hasImageLayout) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) ImageLayout);
      }
      if (hasImageResolution) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) ImageResolution);
      }
      if (hasPaperSize) {
        size += pb::CodedOutputStream.ComputeEnumSize(6, (int) PaperSize);
      }
      if (hasPjDensity) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, PjDensity);
      }
      if (hasPjFeedMode) {
        size += pb::CodedOutputStream.ComputeEnumSize(8, (int) PjFeedMode);
      }
      if (hasPjRollCase) {
        size += pb::CodedOutputStream.ComputeEnumSize(9, (int) PjRollCase);
      }
      if (hasJobName) {
        size += pb::CodedOutputStream.ComputeStringSize(10, JobName);
      }
      if (hasCollate) {
        // A bool always takes one value byte after its one-byte tag.
        size += pb::CodedOutputStream.ComputeBoolSize(11, Collate);
      }
      if (hasImageLayoutDirection) {
        // Field numbers 12 and 13 still fit in a single tag byte, since that holds for every field
        // number up to 15.
        size += pb::CodedOutputStream.ComputeEnumSize(12, (int) ImageLayoutDirection);
      }
      if (hasPageOrientation) {
        size += pb::CodedOutputStream.ComputeEnumSize(13, (int) PageOrientation);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static ESPrintParam ParseFrom(pb::ByteString data) {
      // Every overload parses into a fresh builder and ends with BuildParsed, so all reading runs
      // through the streaming MergeFrom in Builder.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ESPrintParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ESPrintParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ESPrintParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ESPrintParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ESPrintParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ESPrintParam ParseDelimitedFrom(global::System.IO.Stream input) {
      // Expects a length prefix before the message, so consecutive messages can share one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ESPrintParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ESPrintParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ESPrintParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the pages list, the only mutable member; the builder never edits an instance after
    /// this call.
    /// </summary>
    private ESPrintParam MakeReadOnly() {
      pages_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ESPrintParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ESPrintParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins on the frozen default instance and allocates nothing until the first setter runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Used by ToBuilder and CreateBuilder(prototype) to share the prototype until the first
      /// edit.
      /// </summary>
      internal Builder(ESPrintParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set while result may be seen by others, whether the default instance, a prototype or a
      /// message already built, so it must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      private ESPrintParam result;

      /// <summary>
      /// Called first by every mutator. It replaces a shared result with a fresh instance and
      /// merges the old values into it, so the has-flags carry over as well. The flag is cleared
      /// first so that the nested MergeFrom, which calls this method again, does not loop.
      /// </summary>
      private ESPrintParam PrepareBuilder() {
        if (resultIsReadOnly) {
          ESPrintParam original = result;
          result = new ESPrintParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ESPrintParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default instance; the next edit makes a fresh copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result is safe to share between the two builders; a result still being edited is
      /// copied into the new builder.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam.Descriptor; }
      }

      public override ESPrintParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the result and marks the builder read-only without checking the required
      /// cache_dir. Further edits on this builder work on a new copy, so the returned message stays
      /// unchanged.
      /// </summary>
      public override ESPrintParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types fall back to the base class's descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ESPrintParam) {
          return MergeFrom((ESPrintParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each field set in other overwrites this builder's value through its setter, which also
      /// sets the has-flag; fields absent in other keep their current values. Pages are appended,
      /// not replaced, so merging ["1"] into ["2"] gives ["2", "1"].
      /// </summary>
      public override Builder MergeFrom(ESPrintParam other) {
        if (other == global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCacheDir) {
          CacheDir = other.CacheDir;
        }
        if (other.pages_.Count != 0) {
          result.pages_.Add(other.pages_);
        }
        if (other.HasCopyCount) {
          CopyCount = other.CopyCount;
        }
        if (other.HasImageLayout) {
          ImageLayout = other.ImageLayout;
        }
        if (other.HasImageResolution) {
          ImageResolution = other.ImageResolution;
        }
        if (other.HasPaperSize) {
          PaperSize = other.PaperSize;
        }
        if (other.HasPjDensity) {
          PjDensity = other.PjDensity;
        }
        if (other.HasPjFeedMode) {
          PjFeedMode = other.PjFeedMode;
        }
        if (other.HasPjRollCase) {
          PjRollCase = other.PjRollCase;
        }
        if (other.HasJobName) {
          JobName = other.JobName;
        }
        if (other.HasCollate) {
          Collate = other.Collate;
        }
        if (other.HasImageLayoutDirection) {
          ImageLayoutDirection = other.ImageLayoutDirection;
        }
        if (other.HasPageOrientation) {
          PageOrientation = other.PageOrientation;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends. Each known tag fills its field directly on result;
      /// anything else is collected into an unknown-field set, which is created lazily and written
      /// back to the builder when the loop ends or a group ends.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-based readers. The name is mapped to its tag
          // through the sorted name array and the parallel tag array.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_eSPrintParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _eSPrintParamFieldTags[field_ordinal];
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
              // A zero tag without a name cannot identify a field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends the message when it is being read as a group. Unknown fields
              // gathered so far are saved first.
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
            // ReadString fills the field by reference, and its return value becomes the has-flag.
            case 10: {
              result.hasCacheDir = input.ReadString(ref result.cacheDir_);
              break;
            }
            case 18: {
              // Appends every string found under this tag, so repeated occurrences accumulate.
              input.ReadStringArray(tag, field_name, result.pages_);
              break;
            }
            case 24: {
              result.hasCopyCount = input.ReadInt32(ref result.copyCount_);
              break;
            }
            case 32: {
              object unknown;
              // When the number is not a member of ESImageLayout, the stored value and its
              // has-flag keep whatever they held before. The raw number is saved under field 4 so
              // that it is written back out later.
              if(input.ReadEnum(ref result.imageLayout_, out unknown)) {
                result.hasImageLayout = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(4, (ulong)(int)unknown);
              }
              break;
            }
            case 40: {
              object unknown;
              if(input.ReadEnum(ref result.imageResolution_, out unknown)) {
                result.hasImageResolution = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(5, (ulong)(int)unknown);
              }
              break;
            }
            case 48: {
              object unknown;
              if(input.ReadEnum(ref result.paperSize_, out unknown)) {
                result.hasPaperSize = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(6, (ulong)(int)unknown);
              }
              break;
            }
            case 56: {
              // Any int is accepted; nothing here limits the range.
              result.hasPjDensity = input.ReadInt32(ref result.pjDensity_);
              break;
            }
            case 64: {
              object unknown;
              if(input.ReadEnum(ref result.pjFeedMode_, out unknown)) {
                result.hasPjFeedMode = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(8, (ulong)(int)unknown);
              }
              break;
            }
            case 72: {
              object unknown;
              if(input.ReadEnum(ref result.pjRollCase_, out unknown)) {
                result.hasPjRollCase = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(9, (ulong)(int)unknown);
              }
              break;
            }
            case 82: {
              result.hasJobName = input.ReadString(ref result.jobName_);
              break;
            }
            case 88: {
              // A later occurrence of the same tag overwrites an earlier one, as with the other
              // single-valued fields.
              result.hasCollate = input.ReadBool(ref result.collate_);
              break;
            }
            case 96: {
              object unknown;
              if(input.ReadEnum(ref result.imageLayoutDirection_, out unknown)) {
                result.hasImageLayoutDirection = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Unrecognised layout-direction numbers are kept under their own field number, 12,
                // so the value keeps its field on re-serialization.
                unknownFields.MergeVarintField(12, (ulong)(int)unknown);
              }
              break;
            }
            case 104: {
              object unknown;
              if(input.ReadEnum(ref result.pageOrientation_, out unknown)) {
                result.hasPageOrientation = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(13, (ulong)(int)unknown);
              }
              break;
            }
          }
        }

        // Stores the unknown fields only if any were collected, so a clean parse leaves the
        // existing set untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCacheDir {
        get { return result.hasCacheDir; }
      }
      public string CacheDir {
        get { return result.CacheDir; }
        set { SetCacheDir(value); }
      }
      /// <summary>
      /// Throws on null, and afterwards marks the required field as present, which is what makes
      /// IsInitialized true.
      /// </summary>
      public Builder SetCacheDir(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCacheDir = true;
        result.cacheDir_ = value;
        return this;
      }
      /// <summary>
      /// Clearing the required field makes IsInitialized false again.
      /// </summary>
      public Builder ClearCacheDir() {
        PrepareBuilder();
        result.hasCacheDir = false;
        result.cacheDir_ = "";
        return this;
      }

      public pbc::IPopsicleList<string> PagesList {
        // Returns the builder's own mutable list, after any copy, so edits made through it change
        // the message being built.
        get { return PrepareBuilder().pages_; }
      }
      public int PagesCount {
        // Reads use result directly, since looking at values needs no copy.
        get { return result.PagesCount; }
      }
      public string GetPages(int index) {
        return result.GetPages(index);
      }
      public Builder SetPages(int index, string value) {
        // Null strings are refused before the copy-on-write step, so a failed call leaves the
        // builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.pages_[index] = value;
        return this;
      }
      public Builder AddPages(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.pages_.Add(value);
        return this;
      }
      public Builder AddRangePages(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.pages_.Add(values);
        return this;
      }
      public Builder ClearPages() {
        PrepareBuilder();
        result.pages_.Clear();
        return this;
      }

      public bool HasCopyCount {
        get { return result.hasCopyCount; }
      }
      public int CopyCount {
        get { return result.CopyCount; }
        set { SetCopyCount(value); }
      }
      /// <summary>
      /// Accepts any int, including zero or a negative number.
      /// </summary>
      public Builder SetCopyCount(int value) {
        PrepareBuilder();
        result.hasCopyCount = true;
        result.copyCount_ = value;
        return this;
      }
      public Builder ClearCopyCount() {
        PrepareBuilder();
        result.hasCopyCount = false;
        // Restores the same default of 1 that the message field starts with.
        result.copyCount_ = 1;
        return this;
      }

      public bool HasImageLayout {
        get { return result.hasImageLayout; }
      }
      public global::Elravo.Common.Descriptor.Element.ESImageLayout ImageLayout {
        get { return result.ImageLayout; }
        set { SetImageLayout(value); }
      }
      public Builder SetImageLayout(global::Elravo.Common.Descriptor.Element.ESImageLayout value) {
        PrepareBuilder();
        result.hasImageLayout = true;
        result.imageLayout_ = value;
        return this;
      }
      public Builder ClearImageLayout() {
        PrepareBuilder();
        result.hasImageLayout = false;
        result.imageLayout_ = global::Elravo.Common.Descriptor.Element.ESImageLayout.L1IN1;
        return this;
      }

      public bool HasImageResolution {
        get { return result.hasImageResolution; }
      }
      public global::Elravo.Common.Descriptor.Element.ESImageResolution ImageResolution {
        get { return result.ImageResolution; }
        set { SetImageResolution(value); }
      }
      public Builder SetImageResolution(global::Elravo.Common.Descriptor.Element.ESImageResolution value) {
        PrepareBuilder();
        result.hasImageResolution = true;
        result.imageResolution_ = value;
        return this;
      }
      public Builder ClearImageResolution() {
        PrepareBuilder();
        result.hasImageResolution = false;
        result.imageResolution_ = global::Elravo.Common.Descriptor.Element.ESImageResolution.dpi_150;
        return this;
      }

      public bool HasPaperSize {
        get { return result.hasPaperSize; }
      }
      public global::Elravo.Common.Descriptor.Element.ESPaperSize PaperSize {
        get { return result.PaperSize; }
        set { SetPaperSize(value); }
      }
      public Builder SetPaperSize(global::Elravo.Common.Descriptor.Element.ESPaperSize value) {
        PrepareBuilder();
        result.hasPaperSize = true;
        result.paperSize_ = value;
        return this;
      }
      public Builder ClearPaperSize() {
        PrepareBuilder();
        result.hasPaperSize = false;
        result.paperSize_ = global::Elravo.Common.Descriptor.Element.ESPaperSize.CUSTOM;
        return this;
      }

      public bool HasPjDensity {
        get { return result.hasPjDensity; }
      }
      public int PjDensity {
        get { return result.PjDensity; }
        set { SetPjDensity(value); }
      }
      public Builder SetPjDensity(int value) {
        PrepareBuilder();
        result.hasPjDensity = true;
        result.pjDensity_ = value;
        return this;
      }
      public Builder ClearPjDensity() {
        PrepareBuilder();
        result.hasPjDensity = false;
        result.pjDensity_ = 0;
        return this;
      }

      public bool HasPjFeedMode {
        get { return result.hasPjFeedMode; }
      }
      public global::Elravo.Common.Descriptor.Element.ESPjFeedMode PjFeedMode {
        get { return result.PjFeedMode; }
        set { SetPjFeedMode(value); }
      }
      public Builder SetPjFeedMode(global::Elravo.Common.Descriptor.Element.ESPjFeedMode value) {
        PrepareBuilder();
        result.hasPjFeedMode = true;
        result.pjFeedMode_ = value;
        return this;
      }
      public Builder ClearPjFeedMode() {
        PrepareBuilder();
        result.hasPjFeedMode = false;
        result.pjFeedMode_ = global::Elravo.Common.Descriptor.Element.ESPjFeedMode.PJ_FEED_MODE_FREE;
        return this;
      }

      public bool HasPjRollCase {
        get { return result.hasPjRollCase; }
      }
      public global::Elravo.Common.Descriptor.Element.ESPjRollCase PjRollCase {
        get { return result.PjRollCase; }
        set { SetPjRollCase(value); }
      }
      public Builder SetPjRollCase(global::Elravo.Common.Descriptor.Element.ESPjRollCase value) {
        PrepareBuilder();
        result.hasPjRollCase = true;
        result.pjRollCase_ = value;
        return this;
      }
      public Builder ClearPjRollCase() {
        PrepareBuilder();
        result.hasPjRollCase = false;
        result.pjRollCase_ = global::Elravo.Common.Descriptor.Element.ESPjRollCase.PJ_ROLLCASE_OFF;
        return this;
      }

      public bool HasJobName {
        get { return result.hasJobName; }
      }
      public string JobName {
        get { return result.JobName; }
        set { SetJobName(value); }
      }
      public Builder SetJobName(string value) {
        // Null is refused, as with the other string setters.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJobName = true;
        result.jobName_ = value;
        return this;
      }
      public Builder ClearJobName() {
        PrepareBuilder();
        result.hasJobName = false;
        result.jobName_ = "";
        return this;
      }

      public bool HasCollate {
        get { return result.hasCollate; }
      }
      public bool Collate {
        get { return result.Collate; }
        set { SetCollate(value); }
      }
      public Builder SetCollate(bool value) {
        PrepareBuilder();
        result.hasCollate = true;
        result.collate_ = value;
        return this;
      }
      public Builder ClearCollate() {
        PrepareBuilder();
        result.hasCollate = false;
        // Restores the default of true, so Collate still reads true after clearing; only
        // HasCollate changes.
        result.collate_ = true;
        return this;
      }

      public bool HasImageLayoutDirection {
        get { return result.hasImageLayoutDirection; }
      }
      public global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection ImageLayoutDirection {
        get { return result.ImageLayoutDirection; }
        set { SetImageLayoutDirection(value); }
      }
      public Builder SetImageLayoutDirection(global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection value) {
        PrepareBuilder();
        result.hasImageLayoutDirection = true;
        result.imageLayoutDirection_ = value;
        return this;
      }
      public Builder ClearImageLayoutDirection() {
        PrepareBuilder();
        result.hasImageLayoutDirection = false;
        result.imageLayoutDirection_ = global::Elravo.Common.Descriptor.Element.ESImageLayoutDirection.RIGHT_THEN_BOTTOM;
        return this;
      }

      public bool HasPageOrientation {
        get { return result.hasPageOrientation; }
      }
      public global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation PageOrientation {
        get { return result.PageOrientation; }
        set { SetPageOrientation(value); }
      }
      public Builder SetPageOrientation(global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation value) {
        PrepareBuilder();
        result.hasPageOrientation = true;
        result.pageOrientation_ = value;
        return this;
      }
      public Builder ClearPageOrientation() {
        PrepareBuilder();
        result.hasPageOrientation = false;
        result.pageOrientation_ = global::Elravo.Common.Descriptor.Element.ESPrintPageOrientation.PORTRAIT;
        return this;
      }

    }
    /// <summary>
    /// Reading the Proto class's Descriptor makes sure that class's static setup has finished
    /// before this type is used. The result of the comparison is ignored.
    /// </summary>
    static ESPrintParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
