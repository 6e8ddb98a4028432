// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Editor.Proto.ImageCompositingParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Editor {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ImageCompositingParam : pb::GeneratedMessage<ImageCompositingParam, ImageCompositingParam.Builder> {
    /// <summary>
    /// Private so instances come only from the Builder or the parse methods; a new instance starts
    /// with every has-flag false, empty strings and null sub-messages.
    /// </summary>
    private ImageCompositingParam() { }
    /// <summary>
    /// Shared empty message, frozen when the type is initialized; builders start from it, and
    /// MergeFrom treats a reference to it as nothing to merge.
    /// </summary>
    private static readonly ImageCompositingParam defaultInstance = new ImageCompositingParam().MakeReadOnly();
    /// <summary>
    /// Names are sorted in ordinal order so MergeFrom can BinarySearch them; entry i pairs with the
    /// tag at the same index in _imageCompositingParamFieldTags, and WriteTo picks names by these
    /// indexes, e.g. src_file is index 4.
    /// </summary>
    private static readonly string[] _imageCompositingParamFieldNames = new string[] { "composite_file", "output_directory", "output_file_name_rule", "position", "src_file", "x", "y" };
    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type: src_file is
    /// 1&lt;&lt;3|2 = 10, x is 5&lt;&lt;3|0 = 40, position is 7&lt;&lt;3|2 = 58. It is parallel to
    /// the names array, so reordering one means reordering the other.
    /// </summary>
    private static readonly uint[] _imageCompositingParamFieldTags = new uint[] { 18, 26, 34, 58, 10, 40, 48 };
    public static ImageCompositingParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override ImageCompositingParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ImageCompositingParam ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Comes from the descriptor holder class; the static constructor at the end makes that class
    /// initialize first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Editor.Proto.ImageCompositingParam.internal__static_Elravo_Common_Descriptor_Editor_ImageCompositingParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ImageCompositingParam, ImageCompositingParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Editor.Proto.ImageCompositingParam.internal__static_Elravo_Common_Descriptor_Editor_ImageCompositingParam__FieldAccessorTable; }
    }

    public const int SrcFileFieldNumber = 1;
    /// <summary>
    /// Repeated field; it stays mutable while a Builder owns this instance and is frozen by
    /// MakeReadOnly once built.
    /// </summary>
    private pbc::PopsicleList<string> srcFile_ = new pbc::PopsicleList<string>();
    public scg::IList<string> SrcFileList {
      // Hands out a read-only view, so callers of a built message cannot add to or change the
      // list.
      get { return pbc::Lists.AsReadOnly(srcFile_); }
    }
    public int SrcFileCount {
      get { return srcFile_.Count; }
    }
    /// <summary>
    /// An out-of-range index throws from the list indexer; there is no default value.
    /// </summary>
    public string GetSrcFile(int index) {
      return srcFile_[index];
    }

    public const int CompositeFileFieldNumber = 2;
    /// <summary>
    /// Has-flags record presence apart from the value, so an explicitly set "" is written and
    /// reported by HasCompositeFile, while an unset field is not.
    /// </summary>
    private bool hasCompositeFile;
    private string compositeFile_ = "";
    public bool HasCompositeFile {
      get { return hasCompositeFile; }
    }
    public string CompositeFile {
      get { return compositeFile_; }
    }

    public const int OutputDirectoryFieldNumber = 3;
    private bool hasOutputDirectory;
    private string outputDirectory_ = "";
    public bool HasOutputDirectory {
      get { return hasOutputDirectory; }
    }
    public string OutputDirectory {
      get { return outputDirectory_; }
    }

    public const int OutputFileNameRuleFieldNumber = 4;
    private bool hasOutputFileNameRule;
    /// <summary>
    /// Null until set; the public getter substitutes FileNameRule.DefaultInstance, so readers never
    /// see null.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.FileNameRule outputFileNameRule_;
    public bool HasOutputFileNameRule {
      get { return hasOutputFileNameRule; }
    }
    public global::Elravo.Common.Descriptor.Element.FileNameRule OutputFileNameRule {
      get { return outputFileNameRule_ ?? global::Elravo.Common.Descriptor.Element.FileNameRule.DefaultInstance; }
    }

    public const int XFieldNumber = 5;
    private bool hasX;
    /// <summary>
    /// An explicit 0 is told apart from an absent x only by hasX; X returns 0 in both cases.
    /// </summary>
    private int x_ = 0;
    public bool HasX {
      get { return hasX; }
    }
    public int X {
      get { return x_; }
    }

    public const int YFieldNumber = 6;
    private bool hasY;
    private int y_ = 0;
    public bool HasY {
      get { return hasY; }
    }
    public int Y {
      get { return y_; }
    }

    public const int PositionFieldNumber = 7;
    private bool hasPosition;
    /// <summary>
    /// Null until set, like outputFileNameRule_; Position falls back to
    /// CompositingPosition.DefaultInstance.
    /// </summary>
    private global::Elravo.Common.Descriptor.Editor.CompositingPosition position_;
    public bool HasPosition {
      get { return hasPosition; }
    }
    public global::Elravo.Common.Descriptor.Editor.CompositingPosition Position {
      get { return position_ ?? global::Elravo.Common.Descriptor.Editor.CompositingPosition.DefaultInstance; }
    }

    /// <summary>
    /// composite_file, output_directory and output_file_name_rule are required, while the others
    /// are optional. A present sub-message must itself be initialized, so an incomplete
    /// FileNameRule or CompositingPosition makes this message uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasCompositeFile) return false;
        if (!hasOutputDirectory) return false;
        if (!hasOutputFileNameRule) return false;
        if (HasOutputFileNameRule) {
          if (!OutputFileNameRule.IsInitialized) return false;
        }
        if (HasPosition) {
          if (!Position.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Emits fields in field-number order, each only when present. It then writes any unknown
    /// fields kept from parsing, so they survive a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so later SerializedSize reads return the stored
      // value.
      CalcSerializedSize();
      string[] field_names = _imageCompositingParamFieldNames;
      // An empty list writes nothing; otherwise each string goes out under its own tag 10.
      if (srcFile_.Count > 0) {
        output.WriteStringArray(1, field_names[4], srcFile_);
      }
      if (hasCompositeFile) {
        output.WriteString(2, field_names[0], CompositeFile);
      }
      if (hasOutputDirectory) {
        output.WriteString(3, field_names[1], OutputDirectory);
      }
      if (hasOutputFileNameRule) {
        output.WriteMessage(4, field_names[2], OutputFileNameRule);
      }
      if (hasX) {
        output.WriteInt32(5, field_names[5], X);
      }
      if (hasY) {
        output.WriteInt32(6, field_names[6], Y);
      }
      if (hasPosition) {
        output.WriteMessage(7, field_names[3], Position);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any real size is at least 0.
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
    /// Sums the encoded length of every present field plus the unknown fields and caches the total.
    /// The cache is never reset, which relies on the message being frozen once built.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        // Each repeated string costs a length varint plus its UTF-8 bytes, plus one byte for tag
        // 10, which fits in a single byte. Two entries "a.png" and "b.jpg" give (1+5)+(1+5) = 12
        // data bytes plus 2 tag bytes, so 14 in all.
        int dataSize = 0;
        foreach (string element in SrcFileList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        size += 1 * srcFile_.Count;
      }
      if (hasCompositeFile) {
        size += pb::CodedOutputStream.ComputeStringSize(2, CompositeFile);
      }
      if (hasOutputDirectory) {
        size += pb::CodedOutputStream.ComputeStringSize(3, OutputDirectory);
      }
      if (hasOutputFileNameRule) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, OutputFileNameRule);
      }
      if (hasX) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, X);
      }
      if (hasY) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, Y);
      }
      if (hasPosition) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, Position);
      }
      // Unknown fields count too, because WriteTo emits them after the known ones.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each parse overload merges the input into a fresh builder and calls BuildParsed. That call
    /// rejects a message missing any required field instead of returning it partly filled.
    /// </summary>
    public static ImageCompositingParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ImageCompositingParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ImageCompositingParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ImageCompositingParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ImageCompositingParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ImageCompositingParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can be
    /// read back to back from one stream.
    /// </summary>
    public static ImageCompositingParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ImageCompositingParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ImageCompositingParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ImageCompositingParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the repeated list so the built instance cannot be changed through it. Scalar fields
    /// stay fixed because the builder copies result before its next write.
    /// </summary>
    private ImageCompositingParam MakeReadOnly() {
      srcFile_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ImageCompositingParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ImageCompositingParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts from the shared default marked read-only, so the first setter copies it instead
        // of mutating the shared instance.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Wraps an existing message without copying; the copy is deferred to the first write.
      /// </summary>
      internal Builder(ImageCompositingParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a built message or DefaultInstance and must not be
      /// written; every mutator calls PrepareBuilder first, which clears it.
      /// </summary>
      private bool resultIsReadOnly;
      private ImageCompositingParam result;

      /// <summary>
      /// Copy-on-write swaps a shared result for a new private instance and merges the old content
      /// into it; for DefaultInstance that merge returns at once. The flag must be cleared before
      /// MergeFrom, because MergeFrom calls PrepareBuilder again and its setters write into result;
      /// with the flag still set it would recurse without end.
      /// </summary>
      private ImageCompositingParam PrepareBuilder() {
        if (resultIsReadOnly) {
          ImageCompositingParam original = result;
          result = new ImageCompositingParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads result directly, without copying.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Forces a private copy, because the base builder may write through the returned instance.
      /// </summary>
      protected override ImageCompositingParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current content by pointing back at the shared default; nothing is copied until
      /// the next write.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since each copies before writing. A
      /// mutable one is copied now, so the two builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Editor.ImageCompositingParam.Descriptor; }
      }

      public override ImageCompositingParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Editor.ImageCompositingParam.DefaultInstance; }
      }

      /// <summary>
      /// Required fields are not checked here. Setting the flag makes any later setter on this
      /// builder copy first, leaving the returned message unchanged; a second call with no changes
      /// between returns the same instance.
      /// </summary>
      public override ImageCompositingParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base, descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ImageCompositingParam) {
          return MergeFrom((ImageCompositingParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Repeated src_file entries are appended, and set strings and ints overwrite. Set
      /// sub-messages are merged field by field, and unknown fields are combined. Merging
      /// DefaultInstance is skipped by a reference check.
      /// </summary>
      public override Builder MergeFrom(ImageCompositingParam other) {
        if (other == global::Elravo.Common.Descriptor.Editor.ImageCompositingParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.srcFile_.Count != 0) {
          result.srcFile_.Add(other.srcFile_);
        }
        if (other.HasCompositeFile) {
          CompositeFile = other.CompositeFile;
        }
        if (other.HasOutputDirectory) {
          OutputDirectory = other.OutputDirectory;
        }
        if (other.HasOutputFileNameRule) {
          MergeOutputFileNameRule(other.OutputFileNameRule);
        }
        if (other.HasX) {
          X = other.X;
        }
        if (other.HasY) {
          Y = other.Y;
        }
        if (other.HasPosition) {
          MergePosition(other.Position);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags fill result
      /// directly, and anything else is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the existing unknown fields and stored back only when something
        // unknown was read, so input with only known tags leaves UnknownFields as it was.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A name-based reader reports tag 0 with a field name. The name is looked up in the
          // sorted names table and replaced by its numeric tag, or kept as an unknown field when
          // no field has that name.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_imageCompositingParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _imageCompositingParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that comes with no name is rejected as invalid input.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Returning here ends this message when it is read as a group nested inside another
              // message.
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
            // Each occurrence appends, so values spread over several tag-10 entries accumulate in
            // the order read.
            case 10: {
              input.ReadStringArray(tag, field_name, result.srcFile_);
              break;
            }
            case 18: {
              // ReadString returns whether a value was read, and that becomes the has-flag.
              result.hasCompositeFile = input.ReadString(ref result.compositeFile_);
              break;
            }
            case 26: {
              result.hasOutputDirectory = input.ReadString(ref result.outputDirectory_);
              break;
            }
            // A sub-message that appears again is merged into the one already read rather than
            // replacing it. The result is stored through the setter, which marks it present.
            // BuildPartial keeps an incomplete sub-message from stopping the parse, and
            // IsInitialized reports it later.
            case 34: {
              global::Elravo.Common.Descriptor.Element.FileNameRule.Builder subBuilder = global::Elravo.Common.Descriptor.Element.FileNameRule.CreateBuilder();
              if (result.hasOutputFileNameRule) {
                subBuilder.MergeFrom(OutputFileNameRule);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              OutputFileNameRule = subBuilder.BuildPartial();
              break;
            }
            case 40: {
              result.hasX = input.ReadInt32(ref result.x_);
              break;
            }
            case 48: {
              result.hasY = input.ReadInt32(ref result.y_);
              break;
            }
            case 58: {
              global::Elravo.Common.Descriptor.Editor.CompositingPosition.Builder subBuilder = global::Elravo.Common.Descriptor.Editor.CompositingPosition.CreateBuilder();
              if (result.hasPosition) {
                subBuilder.MergeFrom(Position);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Position = subBuilder.BuildPartial();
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
      /// Returns the live list of the private copy, so edits made through it change the builder
      /// directly.
      /// </summary>
      public pbc::IPopsicleList<string> SrcFileList {
        get { return PrepareBuilder().srcFile_; }
      }
      public int SrcFileCount {
        // Reads need no copy, so the count and index lookups go straight to result.
        get { return result.SrcFileCount; }
      }
      public string GetSrcFile(int index) {
        return result.GetSrcFile(index);
      }
      /// <summary>
      /// Replaces an existing entry; an index past the end throws from the list instead of growing
      /// it.
      /// </summary>
      public Builder SetSrcFile(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.srcFile_[index] = value;
        return this;
      }
      public Builder AddSrcFile(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.srcFile_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends every value in order to the private copy.
      /// </summary>
      public Builder AddRangeSrcFile(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.srcFile_.Add(values);
        return this;
      }
      public Builder ClearSrcFile() {
        PrepareBuilder();
        result.srcFile_.Clear();
        return this;
      }

      public bool HasCompositeFile {
        get { return result.hasCompositeFile; }
      }
      public string CompositeFile {
        get { return result.CompositeFile; }
        set { SetCompositeFile(value); }
      }
      /// <summary>
      /// Null is rejected up front; ClearCompositeFile unsets the field and restores the ""
      /// default.
      /// </summary>
      public Builder SetCompositeFile(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCompositeFile = true;
        result.compositeFile_ = value;
        return this;
      }
      public Builder ClearCompositeFile() {
        PrepareBuilder();
        result.hasCompositeFile = false;
        result.compositeFile_ = "";
        return this;
      }

      public bool HasOutputDirectory {
        get { return result.hasOutputDirectory; }
      }
      public string OutputDirectory {
        get { return result.OutputDirectory; }
        set { SetOutputDirectory(value); }
      }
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

      public bool HasOutputFileNameRule {
        get { return result.hasOutputFileNameRule; }
      }
      public global::Elravo.Common.Descriptor.Element.FileNameRule OutputFileNameRule {
        get { return result.OutputFileNameRule; }
        set { SetOutputFileNameRule(value); }
      }
      /// <summary>
      /// Stores the given instance by reference and marks it present, replacing any earlier value
      /// instead of merging with it.
      /// </summary>
      public Builder SetOutputFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasOutputFileNameRule = true;
        result.outputFileNameRule_ = value;
        return this;
      }
      /// <summary>
      /// Uses Build rather than BuildPartial, so an incomplete FileNameRule builder is rejected
      /// here.
      /// </summary>
      public Builder SetOutputFileNameRule(global::Elravo.Common.Descriptor.Element.FileNameRule.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasOutputFileNameRule = true;
        result.outputFileNameRule_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default rule is already present, a new instance holds the existing fields with
      /// value's set fields written over them. Otherwise value is adopted by reference. For
      /// example, merging a rule that sets one field keeps every other existing field.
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
      /// <summary>
      /// Null plus a false flag makes the getter fall back to FileNameRule.DefaultInstance.
      /// </summary>
      public Builder ClearOutputFileNameRule() {
        PrepareBuilder();
        result.hasOutputFileNameRule = false;
        result.outputFileNameRule_ = null;
        return this;
      }

      public bool HasX {
        get { return result.hasX; }
      }
      public int X {
        get { return result.X; }
        set { SetX(value); }
      }
      /// <summary>
      /// Any int is accepted, including 0 and negatives. Setting 0 still marks X present, so it is
      /// written out.
      /// </summary>
      public Builder SetX(int value) {
        PrepareBuilder();
        result.hasX = true;
        result.x_ = value;
        return this;
      }
      public Builder ClearX() {
        PrepareBuilder();
        result.hasX = false;
        result.x_ = 0;
        return this;
      }

      public bool HasY {
        get { return result.hasY; }
      }
      public int Y {
        get { return result.Y; }
        set { SetY(value); }
      }
      public Builder SetY(int value) {
        PrepareBuilder();
        result.hasY = true;
        result.y_ = value;
        return this;
      }
      public Builder ClearY() {
        PrepareBuilder();
        result.hasY = false;
        result.y_ = 0;
        return this;
      }

      public bool HasPosition {
        get { return result.hasPosition; }
      }
      public global::Elravo.Common.Descriptor.Editor.CompositingPosition Position {
        get { return result.Position; }
        set { SetPosition(value); }
      }
      public Builder SetPosition(global::Elravo.Common.Descriptor.Editor.CompositingPosition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPosition = true;
        result.position_ = value;
        return this;
      }
      public Builder SetPosition(global::Elravo.Common.Descriptor.Editor.CompositingPosition.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPosition = true;
        result.position_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Follows the same rule as MergeOutputFileNameRule: it merges into a present non-default
      /// position and otherwise takes value by reference.
      /// </summary>
      public Builder MergePosition(global::Elravo.Common.Descriptor.Editor.CompositingPosition value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPosition &&
            result.position_ != global::Elravo.Common.Descriptor.Editor.CompositingPosition.DefaultInstance) {
            result.position_ = global::Elravo.Common.Descriptor.Editor.CompositingPosition.CreateBuilder(result.position_).MergeFrom(value).BuildPartial();
        } else {
          result.position_ = value;
        }
        result.hasPosition = true;
        return this;
      }
      public Builder ClearPosition() {
        PrepareBuilder();
        result.hasPosition = false;
        result.position_ = null;
        return this;
      }

    }
    /// <summary>
    /// Reading the holder's Descriptor runs that class's static initializer. That sets the
    /// descriptor and accessor-table fields that Descriptor and InternalFieldAccessors return; the
    /// comparison result itself is discarded.
    /// </summary>
    static ImageCompositingParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Editor.Proto.ImageCompositingParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
