// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.PrintArea embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ImageableArea : pb::GeneratedMessage<ImageableArea, ImageableArea.Builder> {
    private ImageableArea() { }
    /// <summary>
    /// Every builder starts from this one shared instance, and Clear returns to it. MakeReadOnly
    /// changes nothing here, so the instance is immutable only because no code outside Builder
    /// writes its fields.
    /// </summary>
    private static readonly ImageableArea defaultInstance = new ImageableArea().MakeReadOnly();
    /// <summary>
    /// The names are kept in ordinal sorted order ("height" before "width") because the parser
    /// finds a name with Array.BinarySearch. Adding a field means inserting its name in sorted
    /// position.
    /// </summary>
    private static readonly string[] _imageableAreaFieldNames = new string[] { "height", "width" };
    /// <summary>
    /// This array runs parallel to the sorted names, not to the field numbers. Each value is a wire
    /// tag, the field number shifted left by 3 with varint wire type 0: height is (2 &lt;&lt; 3) |
    /// 0 = 16 and width is (1 &lt;&lt; 3) | 0 = 8.
    /// </summary>
    private static readonly uint[] _imageableAreaFieldTags = new uint[] { 16, 8 };
    public static ImageableArea DefaultInstance {
      get { return defaultInstance; }
    }

    public override ImageableArea DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ImageableArea ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintArea.internal__static_Elravo_Common_Descriptor_BaseFunc_ImageableArea__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ImageableArea, ImageableArea.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintArea.internal__static_Elravo_Common_Descriptor_BaseFunc_ImageableArea__FieldAccessorTable; }
    }

    public const int WidthFieldNumber = 1;
    private bool hasWidth;
    private int width_ = 0;
    public bool HasWidth {
      get { return hasWidth; }
    }
    public int Width {
      get { return width_; }
    }

    public const int HeightFieldNumber = 2;
    private bool hasHeight;
    private int height_ = 0;
    public bool HasHeight {
      get { return hasHeight; }
    }
    public int Height {
      get { return height_; }
    }

    /// <summary>
    /// Both fields are required. A message missing either one reports false, and any parse or build
    /// step that checks initialization rejects it.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasWidth) return false;
        if (!hasHeight) return false;
        return true;
      }
    }

    /// <summary>
    /// CalcSerializedSize runs first so the size is cached before any bytes are written. Width uses
    /// field_names[1] because index 1 of the sorted names is "width".
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _imageableAreaFieldNames;
      if (hasWidth) {
        output.WriteInt32(1, field_names[1], Width);
      }
      if (hasHeight) {
        output.WriteInt32(2, field_names[0], Height);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Any real size is zero or more, so the two
    /// cannot be confused.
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
    /// The size is computed once and then stored. For example, Width 100 and Height 50 each take a
    /// one-byte tag and a one-byte varint, because both are below 128, so the total is 4. A
    /// negative int32 is sign-extended and takes 10 varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasWidth) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Width);
      }
      if (hasHeight) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Height);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload fills a fresh builder and finishes with BuildParsed. Input missing
    /// Width or Height is therefore reported as a protocol buffer error rather than returned
    /// half-filled.
    /// </summary>
    public static ImageableArea ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ImageableArea ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ImageableArea ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ImageableArea ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ImageableArea ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ImageableArea ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length and then parse only that many bytes. This
    /// lets several messages be read one after another from the same stream.
    /// </summary>
    public static ImageableArea ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ImageableArea ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ImageableArea ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ImageableArea ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private ImageableArea MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ImageableArea prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ImageableArea, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder shares the default instance and marks it read-only. A copy is made only when
      /// the first setter or merge calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ImageableArea cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ImageableArea result;

      /// <summary>
      /// This is copy-on-write. A shared or already built message is never changed in place.
      /// Instead its values are merged into a new private instance that later setters may change.
      /// </summary>
      private ImageableArea PrepareBuilder() {
        if (resultIsReadOnly) {
          ImageableArea original = result;
          result = new ImageableArea();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ImageableArea MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Clear points back at the shared default and allocates nothing until the next write.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one is copied so that the two
      /// builders do not change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ImageableArea.Descriptor; }
      }

      public override ImageableArea DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ImageableArea.DefaultInstance; }
      }

      /// <summary>
      /// The built message is handed out and marked read-only, so the next setter on this builder
      /// copies it first. IsInitialized is not checked here.
      /// </summary>
      public override ImageableArea BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the library's descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ImageableArea) {
          return MergeFrom((ImageableArea) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ImageableArea other) {
        // This is a reference check. The default instance has no fields set, so merging it would
        // change nothing.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.ImageableArea.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields the other message has set overwrite this builder. Unset fields keep their
        // current values.
        if (other.HasWidth) {
          Width = other.Width;
        }
        if (other.HasHeight) {
          Height = other.Height;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 together with a name comes from input that identifies fields by name. The
          // name is turned into its wire tag, and unknown names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_imageableAreaFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _imageableAreaFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Zero is never a valid wire tag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it was nested as a group. Parsing
              // returns without reading past the tag.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created on first need and starts from the fields
              // already kept, so earlier unknown data is not lost.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 8 is field 1 (width) as a varint. ReadInt32 reports whether a value was read,
            // and that result becomes the presence flag.
            case 8: {
              result.hasWidth = input.ReadInt32(ref result.width_);
              break;
            }
            case 16: {
              result.hasHeight = input.ReadInt32(ref result.height_);
              break;
            }
          }
        }

        // Unknown fields gathered during the loop are saved only at the end. An end-group tag
        // saves them early through the branch above.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasWidth {
        get { return result.hasWidth; }
      }
      public int Width {
        get { return result.Width; }
        set { SetWidth(value); }
      }
      /// <summary>
      /// Setting a value also marks the field present, even when the value is 0. A present 0 is
      /// written out, while an unset field is skipped.
      /// </summary>
      public Builder SetWidth(int value) {
        PrepareBuilder();
        result.hasWidth = true;
        result.width_ = value;
        return this;
      }
      /// <summary>
      /// Clearing makes the field absent again, so IsInitialized becomes false until Width is set.
      /// </summary>
      public Builder ClearWidth() {
        PrepareBuilder();
        result.hasWidth = false;
        result.width_ = 0;
        return this;
      }

      public bool HasHeight {
        get { return result.hasHeight; }
      }
      public int Height {
        get { return result.Height; }
        set { SetHeight(value); }
      }
      public Builder SetHeight(int value) {
        PrepareBuilder();
        result.hasHeight = true;
        result.height_ = value;
        return this;
      }
      public Builder ClearHeight() {
        PrepareBuilder();
        result.hasHeight = false;
        result.height_ = 0;
        return this;
      }

    }
    /// <summary>
    /// Reading the file descriptor forces the PrintArea class to initialize. The descriptor and
    /// accessor table returned by Descriptor and InternalFieldAccessors then exist before first
    /// use, and the comparison result is deliberately discarded.
    /// </summary>
    static ImageableArea() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.PrintArea.Descriptor, null);
    }
  }

}
#endregion Designer generated code
