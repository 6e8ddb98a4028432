// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Element.FileNameRuleElement embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class NameBlock : pb::GeneratedMessage<NameBlock, NameBlock.Builder> {
    /// <summary>
    /// Private, so instances come only from the builder's copy-on-write path or from the shared
    /// default instance below.
    /// </summary>
    private NameBlock() { }
    /// <summary>
    /// The shared empty message has every field unset, with defaults "" and Custom. Builders start
    /// from it as read-only, and MergeFrom skips it by reference, so it must never be mutated.
    /// </summary>
    private static readonly NameBlock defaultInstance = new NameBlock().MakeReadOnly();
    /// <summary>
    /// The names are kept in ordinal sort order so the parser can binary-search them, and their
    /// indices are not field numbers. WriteTo indexes this array directly, so reordering it breaks
    /// both reading and writing.
    /// </summary>
    private static readonly string[] _nameBlockFieldNames = new string[] { "Body", "NamingType", "PostSeparator", "PreSeparator" };
    /// <summary>
    /// These tags run parallel to the names array; each is the field number shifted left three bits
    /// plus the wire type. Body is field 2, length-delimited, so 2&lt;&lt;3|2 = 18. NamingType is
    /// field 1, varint, so 1&lt;&lt;3|0 = 8. PostSeparator is 4&lt;&lt;3|2 = 34 and PreSeparator is
    /// 3&lt;&lt;3|2 = 26.
    /// </summary>
    private static readonly uint[] _nameBlockFieldTags = new uint[] { 18, 8, 34, 26 };
    public static NameBlock DefaultInstance {
      get { return defaultInstance; }
    }

    public override NameBlock DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override NameBlock ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Reads the descriptor held in a static field of FileNameRuleElement; the static constructor
    /// at the end of this class makes sure that class is initialized first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.FileNameRuleElement.internal__static_Elravo_Common_Descriptor_Element_NameBlock__Descriptor; }
    }

    /// <summary>
    /// The base class uses this table, also held by FileNameRuleElement, for descriptor-driven
    /// field access.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<NameBlock, NameBlock.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.FileNameRuleElement.internal__static_Elravo_Common_Descriptor_Element_NameBlock__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// Several names are aliases that share one underlying value, so a comparison by value cannot
      /// tell them apart, and ToString on such a value may return any of the names that share it.
      /// </summary>
      public enum NamingTypeEnum {
        Custom = 1,
        Date = 2,
        Number = 3,
        Macro = 4,
        DateCreated = 5,
        /// <summary>
        /// Same value as Number (3), as are SuffixNumber and WithPageNumber.
        /// </summary>
        LEADING_ZEROES = Number,
        /// <summary>
        /// Same value as Custom (1), as are PLAIN_TEXT and OriginalFilename.
        /// </summary>
        MULTIPLE_FILE = Custom,
        PLAIN_TEXT = Custom,
        /// <summary>
        /// The only member above 5; values 6 to 8 have no name here.
        /// </summary>
        SourceFileName = 9,
        SuffixNumber = Number,
        /// <summary>
        /// Same value as DateCreated (5).
        /// </summary>
        TIME_INDICATED = DateCreated,
        WithPageNumber = Number,
        OriginalFilename = Custom,
      }

    }
    #endregion

    /// <summary>
    /// Field numbers form the upper bits of the wire tags, so changing one breaks compatibility
    /// with bytes already written.
    /// </summary>
    public const int NamingTypeFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, because an unset field and one explicitly set to
    /// Custom both read as Custom.
    /// </summary>
    private bool hasNamingType;
    /// <summary>
    /// Starts at Custom, the value reported while the field is absent.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum namingType_ = global::Elravo.Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum.Custom;
    public bool HasNamingType {
      get { return hasNamingType; }
    }
    public global::Elravo.Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum NamingType {
      get { return namingType_; }
    }

    public const int BodyFieldNumber = 2;
    private bool hasBody;
    /// <summary>
    /// An absent string reads as empty; HasBody is the only way to tell an unset field from an
    /// empty one.
    /// </summary>
    private string body_ = "";
    public bool HasBody {
      get { return hasBody; }
    }
    public string Body {
      get { return body_; }
    }

    public const int PreSeparatorFieldNumber = 3;
    private bool hasPreSeparator;
    private string preSeparator_ = "";
    public bool HasPreSeparator {
      get { return hasPreSeparator; }
    }
    public string PreSeparator {
      get { return preSeparator_; }
    }

    public const int PostSeparatorFieldNumber = 4;
    private bool hasPostSeparator;
    private string postSeparator_ = "";
    public bool HasPostSeparator {
      get { return hasPostSeparator; }
    }
    public string PostSeparator {
      get { return postSeparator_; }
    }

    /// <summary>
    /// All four fields are required. A message lacking any of them is not initialized, so Build and
    /// the ParseFrom methods reject it, while BuildPartial still returns it.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasNamingType) return false;
        if (!hasBody) return false;
        if (!hasPreSeparator) return false;
        if (!hasPostSeparator) return false;
        return true;
      }
    }

    /// <summary>
    /// Writes the fields in field-number order, only those flagged present, and then any preserved
    /// unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size up front; the return value is discarded, but the cache is
      // filled before any bytes go out.
      CalcSerializedSize();
      string[] field_names = _nameBlockFieldNames;
      if (hasNamingType) {
        // Index 1 of the sorted names array is "NamingType", which is unrelated to the field
        // number. The name matters only to writers that emit names, and the enum is passed both as
        // its integer and as itself.
        output.WriteEnum(1, field_names[1], (int) NamingType, NamingType);
      }
      if (hasBody) {
        // Index 0 is "Body"; the two writes below likewise use indices 3 and 2 because the array
        // is sorted by name.
        output.WriteString(2, field_names[0], Body);
      }
      if (hasPreSeparator) {
        output.WriteString(3, field_names[3], PreSeparator);
      }
      if (hasPostSeparator) {
        output.WriteString(4, field_names[2], PostSeparator);
      }
      // Unknown fields kept from parsing are written back, so a read-then-write round trip does
      // not drop data.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed", since a real size is never negative. The cache is never reset,
    /// so a message's fields must not change after its size has first been asked for.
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
    /// Sums the encoded size of each present field, tag bytes plus payload. For example, NamingType
    /// Date is tag 8 (one byte) plus value 2 (one byte), which is 2. Body "ab" is tag 18 (one
    /// byte), length 2 (one byte) and two bytes of text, which is 4. Those two fields alone give 6.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasNamingType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) NamingType);
      }
      if (hasBody) {
        size += pb::CodedOutputStream.ComputeStringSize(2, Body);
      }
      if (hasPreSeparator) {
        size += pb::CodedOutputStream.ComputeStringSize(3, PreSeparator);
      }
      if (hasPostSeparator) {
        size += pb::CodedOutputStream.ComputeStringSize(4, PostSeparator);
      }
      size += UnknownFields.SerializedSize;
      // Stored before returning, so SerializedSize and later writes reuse it.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges into a fresh builder and finishes with BuildParsed, which
    /// fails on data lacking any required field instead of returning a partial message.
    /// </summary>
    public static NameBlock ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static NameBlock ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static NameBlock ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static NameBlock ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static NameBlock ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static NameBlock ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length prefix before the message bytes, the framing used to place several
    /// messages one after another on a stream.
    /// </summary>
    public static NameBlock ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static NameBlock ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static NameBlock ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static NameBlock ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There is nothing to freeze: NameBlock holds only an enum and strings, so being read-only
    /// just means the builder no longer writes to it.
    /// </summary>
    private NameBlock MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, so ToBuilder costs no copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(NameBlock prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<NameBlock, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the default instance; nothing is allocated until a setter or merge
      /// calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(NameBlock cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with others: the default instance, a prototype, or a message
      /// already returned by BuildPartial. Any write must copy first.
      /// </summary>
      private bool resultIsReadOnly;
      private NameBlock result;

      /// <summary>
      /// This is the copy-on-write step. The flag is cleared before MergeFrom(original) because
      /// MergeFrom itself calls PrepareBuilder; clearing it first stops that call from copying
      /// again. When original is the default instance, MergeFrom returns at once and the fresh
      /// empty message is kept.
      /// </summary>
      private NameBlock PrepareBuilder() {
        if (resultIsReadOnly) {
          NameBlock original = result;
          result = new NameBlock();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads through result without copying, so asking does not allocate.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class writes through this, so it goes through PrepareBuilder to get a writable
      /// message.
      /// </summary>
      protected override NameBlock MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current message without copying; the next write starts from a fresh empty one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again by the clone. A private one must be copied field by
      /// field, so the two builders do not write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.NameBlock.Descriptor; }
      }

      public override NameBlock DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.NameBlock.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so later setters copy instead of changing the
      /// returned message. No required-field check is made here.
      /// </summary>
      public override NameBlock BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types go through the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is NameBlock) {
          return MergeFrom((NameBlock) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields present in other overwrite this builder's values, and absent ones leave them
      /// untouched. For example, if this has Body "a" and other has only PreSeparator "-", the
      /// result keeps Body "a" and gains PreSeparator "-". Unknown fields are combined.
      /// </summary>
      public override Builder MergeFrom(NameBlock other) {
        // A reference check: merging the empty default changes nothing, and returning here avoids
        // a copy.
        if (other == global::Elravo.Common.Descriptor.Element.NameBlock.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasNamingType) {
          // Goes through the property setter, which calls PrepareBuilder again; that does nothing
          // further, since the copy already exists.
          NamingType = other.NamingType;
        }
        if (other.HasBody) {
          Body = other.Body;
        }
        if (other.HasPreSeparator) {
          PreSeparator = other.PreSeparator;
        }
        if (other.HasPostSeparator) {
          PostSeparator = other.PostSeparator;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// No extensions are registered, so extension tags end up as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group. It writes
      /// straight into result's fields after a single PrepareBuilder call.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily and seeded with the existing unknown fields, so a message with only known
        // fields never allocates one.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from inputs that identify fields by name, and the name is
          // mapped to its binary tag through the sorted names array. For example, "PreSeparator"
          // is found at index 3, so tag becomes 26 and the string case below reads it.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_nameBlockFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _nameBlockFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name not in the array is stored as an unknown field, and the loop moves on
              // without reaching the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is not a valid field tag, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was nested as a group. Parsing stops here,
              // keeps any unknown fields gathered so far, and lets the caller continue.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept rather than dropped, so WriteTo can write it back.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // On success the enum is stored and marked present. If the number read is not one
              // the enum accepts, it comes back in unknown and is kept as a varint under field 1;
              // hasNamingType is not set by that read.
              if(input.ReadEnum(ref result.namingType_, out unknown)) {
                result.hasNamingType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              // The presence flag takes ReadString's return value, so a read that stores the
              // string also marks the field present.
              result.hasBody = input.ReadString(ref result.body_);
              break;
            }
            case 26: {
              result.hasPreSeparator = input.ReadString(ref result.preSeparator_);
              break;
            }
            case 34: {
              result.hasPostSeparator = input.ReadString(ref result.postSeparator_);
              break;
            }
          }
        }

        // Publishes the gathered unknown fields once at the end instead of once per field.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly, without copying.
      /// </summary>
      public bool HasNamingType {
        get { return result.hasNamingType; }
      }
      public global::Elravo.Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum NamingType {
        get { return result.NamingType; }
        set { SetNamingType(value); }
      }
      public Builder SetNamingType(global::Elravo.Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum value) {
        // Copies first, so a message already handed out by BuildPartial, or shared as a prototype,
        // is not changed.
        PrepareBuilder();
        result.hasNamingType = true;
        result.namingType_ = value;
        return this;
      }
      public Builder ClearNamingType() {
        PrepareBuilder();
        result.hasNamingType = false;
        // Restores the absent default, and HasNamingType becomes false.
        result.namingType_ = global::Elravo.Common.Descriptor.Element.NameBlock.Types.NamingTypeEnum.Custom;
        return this;
      }

      public bool HasBody {
        get { return result.hasBody; }
      }
      public string Body {
        get { return result.Body; }
        set { SetBody(value); }
      }
      public Builder SetBody(string value) {
        // Null is rejected before any copy is made, so a failed call leaves the builder unchanged.
        // Empty strings are allowed and still count as present.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBody = true;
        result.body_ = value;
        return this;
      }
      public Builder ClearBody() {
        PrepareBuilder();
        result.hasBody = false;
        // The empty string is the absent value, and HasBody turns false.
        result.body_ = "";
        return this;
      }

      public bool HasPreSeparator {
        get { return result.hasPreSeparator; }
      }
      public string PreSeparator {
        get { return result.PreSeparator; }
        set { SetPreSeparator(value); }
      }
      public Builder SetPreSeparator(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPreSeparator = true;
        result.preSeparator_ = value;
        return this;
      }
      public Builder ClearPreSeparator() {
        PrepareBuilder();
        result.hasPreSeparator = false;
        result.preSeparator_ = "";
        return this;
      }

      public bool HasPostSeparator {
        get { return result.hasPostSeparator; }
      }
      public string PostSeparator {
        get { return result.PostSeparator; }
        set { SetPostSeparator(value); }
      }
      public Builder SetPostSeparator(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPostSeparator = true;
        result.postSeparator_ = value;
        return this;
      }
      public Builder ClearPostSeparator() {
        PrepareBuilder();
        result.hasPostSeparator = false;
        result.postSeparator_ = "";
        return this;
      }

    }
    /// <summary>
    /// Reading FileNameRuleElement.Descriptor forces that class's static initialization, which
    /// fills the fields read by Descriptor and InternalFieldAccessors; the comparison's result is
    /// not used.
    /// </summary>
    static NameBlock() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.FileNameRuleElement.Descriptor, null);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class FileNameRule : pb::GeneratedMessage<FileNameRule, FileNameRule.Builder> {
    /// <summary>
    /// Follows the same copy-on-write pattern as NameBlock; instances come from the builder or from
    /// the default below.
    /// </summary>
    private FileNameRule() { }
    /// <summary>
    /// MakeReadOnly freezes the default's empty block list, so even the default cannot gain blocks.
    /// </summary>
    private static readonly FileNameRule defaultInstance = new FileNameRule().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the binary search; lowercase "extension" sorts after the capitalized
    /// names because ordinal order compares character codes.
    /// </summary>
    private static readonly string[] _fileNameRuleFieldNames = new string[] { "IncludesInvariantDateTime", "NameBlock", "NameDuplicateSuffix", "extension" };
    /// <summary>
    /// The parallel tags are IncludesInvariantDateTime 4&lt;&lt;3|0 = 32, NameBlock 1&lt;&lt;3|2 =
    /// 10, NameDuplicateSuffix 3&lt;&lt;3|2 = 26 and extension 2&lt;&lt;3|2 = 18.
    /// </summary>
    private static readonly uint[] _fileNameRuleFieldTags = new uint[] { 32, 10, 26, 18 };
    public static FileNameRule DefaultInstance {
      get { return defaultInstance; }
    }

    public override FileNameRule DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override FileNameRule ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.FileNameRuleElement.internal__static_Elravo_Common_Descriptor_Element_FileNameRule__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<FileNameRule, FileNameRule.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.FileNameRuleElement.internal__static_Elravo_Common_Descriptor_Element_FileNameRule__FieldAccessorTable; }
    }

    public const int NameBlockFieldNumber = 1;
    /// <summary>
    /// A list that can be frozen: once MakeReadOnly runs, writes to it fail, which keeps built
    /// messages from changing.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.NameBlock> nameBlock_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.NameBlock>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.NameBlock> NameBlockList {
      // Callers get a read-only view, so they cannot change a built message through it.
      get { return pbc::Lists.AsReadOnly(nameBlock_); }
    }
    public int NameBlockCount {
      get { return nameBlock_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.NameBlock GetNameBlock(int index) {
      // Indexes in list order; an index outside 0..NameBlockCount-1 fails in the list indexer.
      return nameBlock_[index];
    }

    public const int ExtensionFieldNumber = 2;
    private bool hasExtension;
    private string extension_ = "";
    public bool HasExtension {
      get { return hasExtension; }
    }
    public string Extension {
      get { return extension_; }
    }

    public const int NameDuplicateSuffixFieldNumber = 3;
    private bool hasNameDuplicateSuffix;
    /// <summary>
    /// Null means never set; the getter substitutes the empty default, so callers never see null.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.NameBlock nameDuplicateSuffix_;
    public bool HasNameDuplicateSuffix {
      get { return hasNameDuplicateSuffix; }
    }
    public global::Elravo.Common.Descriptor.Element.NameBlock NameDuplicateSuffix {
      get { return nameDuplicateSuffix_ ?? global::Elravo.Common.Descriptor.Element.NameBlock.DefaultInstance; }
    }

    public const int IncludesInvariantDateTimeFieldNumber = 4;
    private bool hasIncludesInvariantDateTime;
    private bool includesInvariantDateTime_ = false;
    public bool HasIncludesInvariantDateTime {
      get { return hasIncludesInvariantDateTime; }
    }
    public bool IncludesInvariantDateTime {
      get { return includesInvariantDateTime_; }
    }

    /// <summary>
    /// Only the extension string is required at this level. Every block in the list, and the
    /// duplicate suffix when present, must also be initialized, and each of those requires all four
    /// of its fields. For example, one block missing PostSeparator makes the whole rule
    /// uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasExtension) return false;
        foreach (global::Elravo.Common.Descriptor.Element.NameBlock element in NameBlockList) {
          if (!element.IsInitialized) return false;
        }
        if (HasNameDuplicateSuffix) {
          if (!NameDuplicateSuffix.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Blocks are written first, one entry per block, each prefixed by its length; those lengths
    /// come from the sizes cached by the CalcSerializedSize call.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _fileNameRuleFieldNames;
      if (nameBlock_.Count > 0) {
        // Every block gets its own tag 10 and length prefix, because this is a repeated message
        // field.
        output.WriteMessageArray(1, field_names[1], nameBlock_);
      }
      if (hasExtension) {
        output.WriteString(2, field_names[3], Extension);
      }
      if (hasNameDuplicateSuffix) {
        // A nested message is written as tag 26, then its length, then the NameBlock bytes.
        output.WriteMessage(3, field_names[2], NameDuplicateSuffix);
      }
      if (hasIncludesInvariantDateTime) {
        output.WriteBool(4, field_names[0], IncludesInvariantDateTime);
      }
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
    /// Each repeated block adds its own tag-and-length-prefixed message, so three blocks of 10
    /// bytes cost 3 × (1 tag + 1 length + 10) = 36 bytes. A bool always takes a tag plus one byte,
    /// 2 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      // Asking each nested block for its size also fills that block's own cache, which WriteTo
      // then reuses for the length prefixes.
      foreach (global::Elravo.Common.Descriptor.Element.NameBlock element in NameBlockList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      if (hasExtension) {
        size += pb::CodedOutputStream.ComputeStringSize(2, Extension);
      }
      if (hasNameDuplicateSuffix) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, NameDuplicateSuffix);
      }
      if (hasIncludesInvariantDateTime) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, IncludesInvariantDateTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static FileNameRule ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FileNameRule ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FileNameRule ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FileNameRule ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FileNameRule ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FileNameRule ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static FileNameRule ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static FileNameRule ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static FileNameRule ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FileNameRule ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the block list, so a list obtained earlier from the builder's NameBlockList can no
    /// longer change a message that has been built.
    /// </summary>
    private FileNameRule MakeReadOnly() {
      nameBlock_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(FileNameRule prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<FileNameRule, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the empty default; the first change makes a private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(FileNameRule cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private FileNameRule result;

      /// <summary>
      /// Works like NameBlock's builder: the flag is cleared before merging so the nested
      /// PrepareBuilder call does not copy again. The new message has a fresh, unfrozen block list,
      /// and the original's blocks are appended to it.
      /// </summary>
      private FileNameRule PrepareBuilder() {
        if (resultIsReadOnly) {
          FileNameRule original = result;
          result = new FileNameRule();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override FileNameRule MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.FileNameRule.Descriptor; }
      }

      public override FileNameRule DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.FileNameRule.DefaultInstance; }
      }

      /// <summary>
      /// Marks the message shared and freezes its block list, so edits after this point go to a new
      /// copy.
      /// </summary>
      public override FileNameRule BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is FileNameRule) {
          return MergeFrom((FileNameRule) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Blocks from other are appended after this builder's blocks rather than replacing them: two
      /// blocks here merged with three there give five, in that order. The extension and the bool
      /// overwrite when present, and the duplicate suffix is merged field by field.
      /// </summary>
      public override Builder MergeFrom(FileNameRule other) {
        if (other == global::Elravo.Common.Descriptor.Element.FileNameRule.DefaultInstance) return this;
        PrepareBuilder();
        if (other.nameBlock_.Count != 0) {
          result.nameBlock_.Add(other.nameBlock_);
        }
        if (other.HasExtension) {
          Extension = other.Extension;
        }
        if (other.HasNameDuplicateSuffix) {
          // Combines with any existing suffix instead of replacing it.
          MergeNameDuplicateSuffix(other.NameDuplicateSuffix);
        }
        if (other.HasIncludesInvariantDateTime) {
          IncludesInvariantDateTime = other.IncludesInvariantDateTime;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Uses the same loop as NameBlock's reader: names are mapped to tags, unknown tags are kept,
      /// and an end-group tag returns early.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_fileNameRuleFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _fileNameRuleFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
              // Each tag-10 occurrence parses one more block and appends it, so the blocks keep
              // stream order.
              input.ReadMessageArray(tag, field_name, result.nameBlock_, global::Elravo.Common.Descriptor.Element.NameBlock.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              result.hasExtension = input.ReadString(ref result.extension_);
              break;
            }
            case 26: {
              // Seeded with the suffix already held, so a message containing field 3 twice yields
              // the two merged, with later fields winning.
              global::Elravo.Common.Descriptor.Element.NameBlock.Builder subBuilder = global::Elravo.Common.Descriptor.Element.NameBlock.CreateBuilder();
              if (result.hasNameDuplicateSuffix) {
                subBuilder.MergeFrom(NameDuplicateSuffix);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Uses BuildPartial, not Build, so a suffix missing required fields is accepted here
              // and only caught when the outer message is checked.
              NameDuplicateSuffix = subBuilder.BuildPartial();
              break;
            }
            case 32: {
              // Presence follows ReadBool's return value, as with the strings.
              result.hasIncludesInvariantDateTime = input.ReadBool(ref result.includesInvariantDateTime_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Returns the live, writable list of the private copy. Changes made through it go straight
      /// into the message under construction until BuildPartial freezes it.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.NameBlock> NameBlockList {
        get { return PrepareBuilder().nameBlock_; }
      }
      public int NameBlockCount {
        // Reads without copying.
        get { return result.NameBlockCount; }
      }
      public global::Elravo.Common.Descriptor.Element.NameBlock GetNameBlock(int index) {
        return result.GetNameBlock(index);
      }
      public Builder SetNameBlock(int index, global::Elravo.Common.Descriptor.Element.NameBlock value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Replaces an entry in place; the index must already exist, because this does not grow the
        // list.
        result.nameBlock_[index] = value;
        return this;
      }
      public Builder SetNameBlock(int index, global::Elravo.Common.Descriptor.Element.NameBlock.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Builds the given builder now, so later changes to that builder do not reach this list;
        // Build fails if the block lacks a required field.
        result.nameBlock_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddNameBlock(global::Elravo.Common.Descriptor.Element.NameBlock value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Appends at the end of the list.
        result.nameBlock_.Add(value);
        return this;
      }
      public Builder AddNameBlock(global::Elravo.Common.Descriptor.Element.NameBlock.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.nameBlock_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the items in enumeration order after any existing blocks.
      /// </summary>
      public Builder AddRangeNameBlock(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.NameBlock> values) {
        PrepareBuilder();
        result.nameBlock_.Add(values);
        return this;
      }
      public Builder ClearNameBlock() {
        PrepareBuilder();
        // Empties the private copy's list; the message it was copied from keeps its blocks.
        result.nameBlock_.Clear();
        return this;
      }

      public bool HasExtension {
        get { return result.hasExtension; }
      }
      public string Extension {
        get { return result.Extension; }
        set { SetExtension(value); }
      }
      public Builder SetExtension(string value) {
        // Null is rejected before any copy is made.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExtension = true;
        result.extension_ = value;
        return this;
      }
      public Builder ClearExtension() {
        PrepareBuilder();
        result.hasExtension = false;
        result.extension_ = "";
        return this;
      }

      public bool HasNameDuplicateSuffix {
        get { return result.hasNameDuplicateSuffix; }
      }
      public global::Elravo.Common.Descriptor.Element.NameBlock NameDuplicateSuffix {
        get { return result.NameDuplicateSuffix; }
        set { SetNameDuplicateSuffix(value); }
      }
      public Builder SetNameDuplicateSuffix(global::Elravo.Common.Descriptor.Element.NameBlock value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasNameDuplicateSuffix = true;
        // Replaces any earlier suffix wholesale, unlike MergeNameDuplicateSuffix.
        result.nameDuplicateSuffix_ = value;
        return this;
      }
      public Builder SetNameDuplicateSuffix(global::Elravo.Common.Descriptor.Element.NameBlock.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasNameDuplicateSuffix = true;
        result.nameDuplicateSuffix_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When there is no suffix yet, or only the empty default, value is stored as is. Otherwise
      /// the fields present in value overwrite those of the current suffix. For example, a current
      /// Body "x" merged with a value holding PostSeparator ")" gives a suffix with both.
      /// </summary>
      public Builder MergeNameDuplicateSuffix(global::Elravo.Common.Descriptor.Element.NameBlock value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasNameDuplicateSuffix &&
            result.nameDuplicateSuffix_ != global::Elravo.Common.Descriptor.Element.NameBlock.DefaultInstance) {
            // BuildPartial lets the merged suffix stay incomplete until the outer message is
            // checked.
            result.nameDuplicateSuffix_ = global::Elravo.Common.Descriptor.Element.NameBlock.CreateBuilder(result.nameDuplicateSuffix_).MergeFrom(value).BuildPartial();
        } else {
          result.nameDuplicateSuffix_ = value;
        }
        result.hasNameDuplicateSuffix = true;
        return this;
      }
      public Builder ClearNameDuplicateSuffix() {
        PrepareBuilder();
        result.hasNameDuplicateSuffix = false;
        // Back to null, so the getter reports the empty default and HasNameDuplicateSuffix is
        // false.
        result.nameDuplicateSuffix_ = null;
        return this;
      }

      public bool HasIncludesInvariantDateTime {
        get { return result.hasIncludesInvariantDateTime; }
      }
      public bool IncludesInvariantDateTime {
        get { return result.IncludesInvariantDateTime; }
        set { SetIncludesInvariantDateTime(value); }
      }
      public Builder SetIncludesInvariantDateTime(bool value) {
        PrepareBuilder();
        result.hasIncludesInvariantDateTime = true;
        result.includesInvariantDateTime_ = value;
        return this;
      }
      public Builder ClearIncludesInvariantDateTime() {
        PrepareBuilder();
        result.hasIncludesInvariantDateTime = false;
        // Resets to false, the value read while the field is absent.
        result.includesInvariantDateTime_ = false;
        return this;
      }

    }
    /// <summary>
    /// The same static trigger as in NameBlock, so the descriptor fields exist before Descriptor is
    /// read.
    /// </summary>
    static FileNameRule() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.FileNameRuleElement.Descriptor, null);
    }
  }

}
#endregion Designer generated code
