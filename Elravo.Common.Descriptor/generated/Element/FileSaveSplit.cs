// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Element.Proto.FileSaveSplit embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class FileSaveSplit : pb::GeneratedMessage<FileSaveSplit, FileSaveSplit.Builder> {
    /// <summary>
    /// Defines FileSaveSplit, an immutable protocol-buffer message with four optional fields:
    /// PagesCount (2), DocumentsCount (3), Type (4, a SplitType) and Enabled (5). Its descriptor
    /// and accessor table come from static fields of
    /// Elravo.Common.Descriptor.Element.Proto.FileSaveSplit, and its own static constructor touches
    /// that class so those fields are set first. Values change only through a Builder, which shares
    /// the message it starts from until the first change and then copies it. Parsing merges wire
    /// data into a Builder and returns BuildParsed; sizing, writing and merging all skip fields
    /// whose has-flag is clear.
    /// </summary>
    private FileSaveSplit() { }
    /// <summary>
    /// Shared empty message: all flags are false, both counts are 0, Enabled is false and Type is
    /// PagesCountSpecified.
    /// </summary>
    private static readonly FileSaveSplit defaultInstance = new FileSaveSplit().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order ("documents_count" before "enabled" before "pages_count" before
    /// "type") so that BinarySearch in MergeFrom works.
    /// </summary>
    private static readonly string[] _fileSaveSplitFieldNames = new string[] { "documents_count", "enabled", "pages_count", "type" };
    /// <summary>
    /// Parallel to the sorted names. Each tag is the field number times 8 plus the varint wire type
    /// 0, so pages_count (2) gives 16 and enabled (5) gives 40.
    /// </summary>
    private static readonly uint[] _fileSaveSplitFieldTags = new uint[] { 24, 40, 16, 32 };
    public static FileSaveSplit DefaultInstance {
      get { return defaultInstance; }
    }

    public override FileSaveSplit DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override FileSaveSplit ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.Proto.FileSaveSplit.internal__static_Elravo_Common_Descriptor_Element_FileSaveSplit__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<FileSaveSplit, FileSaveSplit.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.Proto.FileSaveSplit.internal__static_Elravo_Common_Descriptor_Element_FileSaveSplit__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// No member has the value 0. The field's default is PagesCountSpecified (1), so
      /// DefaultInstance and ClearType both report 1.
      /// </summary>
      public enum SplitType {
        PagesCountSpecified = 1,
        DocumentsCountSpecified = 2,
        ByNumberOfFile = 3,
        Documents = 4,
        OnCount = 5,
        OnDocument = 6,
        Page = 7,
        Pages = 8,
        Pages_CustomCount = 9,
        SeparateByPageCount = 10,
        SplitByCount = 11,
        SPLIT_TYPE_PAGE_COUNT = 12,
        // Named by Elravo.ADK (037/048) and not held above
        SPLIT_BY_PAGE_COUNT = 13,
        // Named by Elravo.ADK (037/048) and not held above
        PAGE = 14,
        Document = 15,
        Image = 16,
        // named by the Mac front end's services (006)
        Default = 17,
      }

    }
    #endregion

    /// <summary>
    /// There is no field 1; numbering starts at 2 and must agree with the tags in
    /// _fileSaveSplitFieldTags.
    /// </summary>
    public const int PagesCountFieldNumber = 2;
    /// <summary>
    /// Separates an explicit 0 from an unset count. HasPagesCount turns true only through a setter,
    /// a merge or a parsed tag 16.
    /// </summary>
    private bool hasPagesCount;
    private int pagesCount_ = 0;
    public bool HasPagesCount {
      get { return hasPagesCount; }
    }
    public int PagesCount {
      get { return pagesCount_; }
    }

    public const int DocumentsCountFieldNumber = 3;
    private bool hasDocumentsCount;
    private int documentsCount_ = 0;
    public bool HasDocumentsCount {
      get { return hasDocumentsCount; }
    }
    public int DocumentsCount {
      get { return documentsCount_; }
    }

    public const int TypeFieldNumber = 4;
    private bool hasType;
    private global::Elravo.Common.Descriptor.Element.FileSaveSplit.Types.SplitType type_ = global::Elravo.Common.Descriptor.Element.FileSaveSplit.Types.SplitType.PagesCountSpecified;
    public bool HasType {
      get { return hasType; }
    }
    public global::Elravo.Common.Descriptor.Element.FileSaveSplit.Types.SplitType Type {
      get { return type_; }
    }

    public const int EnabledFieldNumber = 5;
    private bool hasEnabled;
    private bool enabled_ = false;
    public bool HasEnabled {
      get { return hasEnabled; }
    }
    public bool Enabled {
      get { return enabled_; }
    }

    /// <summary>
    /// Always true, because no field is required.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in field-number order, then the unknown fields. The names are picked
    /// by sorted index: pages_count at 2, documents_count at 0, type at 3 and enabled at 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _fileSaveSplitFieldNames;
      if (hasPagesCount) {
        output.WriteInt32(2, field_names[2], PagesCount);
      }
      if (hasDocumentsCount) {
        output.WriteInt32(3, field_names[0], DocumentsCount);
      }
      if (hasType) {
        output.WriteEnum(4, field_names[3], (int) Type, Type);
      }
      if (hasEnabled) {
        output.WriteBool(5, field_names[1], Enabled);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not computed. A built message is never changed afterwards, so the
    /// cached value stays correct.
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
    /// Example: with only Enabled set, the bool costs one tag byte and one value byte, so 2.
    /// PagesCount = 300 adds one tag byte and a two-byte varint, so 3 more. A negative count takes
    /// ten value bytes as an int32 varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPagesCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, PagesCount);
      }
      if (hasDocumentsCount) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, DocumentsCount);
      }
      if (hasType) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) Type);
      }
      if (hasEnabled) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, Enabled);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload parses into a new Builder and returns BuildParsed. The message it returns is
    /// read-only.
    /// </summary>
    public static FileSaveSplit ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FileSaveSplit ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FileSaveSplit ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FileSaveSplit ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FileSaveSplit ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FileSaveSplit ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static FileSaveSplit ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static FileSaveSplit ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static FileSaveSplit ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FileSaveSplit ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; the Builder's resultIsReadOnly flag is what guards it against
    /// change.
    /// </summary>
    private FileSaveSplit MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The Builder shares this message until its first change, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(FileSaveSplit prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<FileSaveSplit, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared DefaultInstance, flagged read-only so that the first change allocates
      /// a new message.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(FileSaveSplit cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen outside this Builder, so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private FileSaveSplit result;

      /// <summary>
      /// Every setter, clear and merge calls this first. A shared result is replaced by a new
      /// message that receives the old one's set fields through MergeFrom. A DefaultInstance source
      /// skips even that merge.
      /// </summary>
      private FileSaveSplit PrepareBuilder() {
        if (resultIsReadOnly) {
          FileSaveSplit original = result;
          result = new FileSaveSplit();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override FileSaveSplit MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default, dropping field values and unknown fields without
      /// allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result; copies a writable one, so that changes through either builder
      /// stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.FileSaveSplit.Descriptor; }
      }

      public override FileSaveSplit DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.FileSaveSplit.DefaultInstance; }
      }

      /// <summary>
      /// Flags result read-only and returns it. A later change on this Builder copies first,
      /// leaving the returned message as it was.
      /// </summary>
      public override FileSaveSplit BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types go to the base class's descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is FileSaveSplit) {
          return MergeFrom((FileSaveSplit) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other overwrite. Example: merging {Type=Pages} into {PagesCount=10,
      /// Enabled=true} gives {PagesCount=10, Type=Pages, Enabled=true}. Unknown fields from both
      /// are combined.
      /// </summary>
      public override Builder MergeFrom(FileSaveSplit other) {
        if (other == global::Elravo.Common.Descriptor.Element.FileSaveSplit.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPagesCount) {
          PagesCount = other.PagesCount;
        }
        if (other.HasDocumentsCount) {
          DocumentsCount = other.DocumentsCount;
        }
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasEnabled) {
          Enabled = other.Enabled;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports the end of input. A zero tag that carries a name is mapped
      /// through the sorted names, so "type" becomes 32. Unmatched names and unlisted tags go to
      /// the unknown set, which is saved back before either return.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_fileSaveSplitFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fileSaveSplitFieldTags[field_ordinal];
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
              // A zero tag with no name is invalid and aborts parsing.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it was read as a nested group. Fields
              // parsed so far stay in place.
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
            case 16: {
              result.hasPagesCount = input.ReadInt32(ref result.pagesCount_);
              break;
            }
            case 24: {
              result.hasDocumentsCount = input.ReadInt32(ref result.documentsCount_);
              break;
            }
            case 32: {
              object unknown;
              // A number ReadEnum does not accept, reported as an int, is stored as unknown varint
              // field 4 and written out again later. hasType keeps its previous state.
              if(input.ReadEnum(ref result.type_, out unknown)) {
                result.hasType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(4, (ulong)(int)unknown);
              }
              break;
            }
            case 40: {
              // The has-flag takes ReadBool's return value, so a false read from the wire still
              // marks Enabled as present.
              result.hasEnabled = input.ReadBool(ref result.enabled_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasPagesCount {
        get { return result.hasPagesCount; }
      }
      public int PagesCount {
        get { return result.PagesCount; }
        set { SetPagesCount(value); }
      }
      /// <summary>
      /// Setting any value, 0 included, marks the count present, so it is written even when it
      /// equals the default.
      /// </summary>
      public Builder SetPagesCount(int value) {
        PrepareBuilder();
        result.hasPagesCount = true;
        result.pagesCount_ = value;
        return this;
      }
      public Builder ClearPagesCount() {
        PrepareBuilder();
        result.hasPagesCount = false;
        result.pagesCount_ = 0;
        return this;
      }

      public bool HasDocumentsCount {
        get { return result.hasDocumentsCount; }
      }
      public int DocumentsCount {
        get { return result.DocumentsCount; }
        set { SetDocumentsCount(value); }
      }
      public Builder SetDocumentsCount(int value) {
        PrepareBuilder();
        result.hasDocumentsCount = true;
        result.documentsCount_ = value;
        return this;
      }
      public Builder ClearDocumentsCount() {
        PrepareBuilder();
        result.hasDocumentsCount = false;
        result.documentsCount_ = 0;
        return this;
      }

      public bool HasType {
        get { return result.hasType; }
      }
      public global::Elravo.Common.Descriptor.Element.FileSaveSplit.Types.SplitType Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      public Builder SetType(global::Elravo.Common.Descriptor.Element.FileSaveSplit.Types.SplitType value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      /// <summary>
      /// Resets to PagesCountSpecified and clears the flag, so Type is no longer written.
      /// </summary>
      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        result.type_ = global::Elravo.Common.Descriptor.Element.FileSaveSplit.Types.SplitType.PagesCountSpecified;
        return this;
      }

      public bool HasEnabled {
        get { return result.hasEnabled; }
      }
      public bool Enabled {
        get { return result.Enabled; }
        set { SetEnabled(value); }
      }
      public Builder SetEnabled(bool value) {
        PrepareBuilder();
        result.hasEnabled = true;
        result.enabled_ = value;
        return this;
      }
      public Builder ClearEnabled() {
        PrepareBuilder();
        result.hasEnabled = false;
        result.enabled_ = false;
        return this;
      }

    }
    /// <summary>
    /// Touching Proto.FileSaveSplit.Descriptor runs that class's static constructor, which sets the
    /// descriptor and accessor table before Descriptor or InternalFieldAccessors are read here. The
    /// comparison result is unused.
    /// </summary>
    static FileSaveSplit() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.Proto.FileSaveSplit.Descriptor, null);
    }
  }

}
#endregion Designer generated code
