// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Element.MetadataAreaSettingElement embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class MetadataAreaSetting : pb::GeneratedMessage<MetadataAreaSetting, MetadataAreaSetting.Builder> {
    /// <summary>
    /// An immutable protobuf message with nine optional fields: three strings, two enums and four
    /// 32-bit integers. Each field has its own presence flag. A nested Builder collects field
    /// values from setters, from another message or from a coded stream, and then hands out a
    /// finished instance. Builders use copy-on-write: they point at a read-only instance and copy
    /// it into a new one only when first mutated. Reading and writing go through the same field
    /// numbers and tags. Descriptor and accessor data come from MetadataAreaSettingElement, whose
    /// static initialization is forced by this class's own static constructor.
    /// </summary>
    private MetadataAreaSetting() { }
    /// <summary>
    /// A single shared empty instance, used as the starting point of every new builder and as a
    /// fast path in MergeFrom.
    /// </summary>
    private static readonly MetadataAreaSetting defaultInstance = new MetadataAreaSetting().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sort order because MergeFrom looks them up with
    /// Array.BinarySearch. Its entries line up one to one with the tag array below.
    /// </summary>
    private static readonly string[] _metadataAreaSettingFieldNames = new string[] { "area_type", "barcode_type", "current_name", "guid", "height", "left", "top", "value", "width" };
    /// <summary>
    /// Each tag is the field number times eight plus the wire type. For example, guid is field 1
    /// with length-delimited type 2, giving 10. Top is field 6 with varint type 0, giving 48.
    /// Adding a field means inserting its name and tag at the same sorted position.
    /// </summary>
    private static readonly uint[] _metadataAreaSettingFieldTags = new uint[] { 24, 32, 18, 10, 64, 56, 48, 42, 72 };
    public static MetadataAreaSetting DefaultInstance {
      get { return defaultInstance; }
    }

    public override MetadataAreaSetting DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override MetadataAreaSetting ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.MetadataAreaSettingElement.internal__static_Elravo_Common_Descriptor_Element_MetadataAreaSetting__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<MetadataAreaSetting, MetadataAreaSetting.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.MetadataAreaSettingElement.internal__static_Elravo_Common_Descriptor_Element_MetadataAreaSetting__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;
    private bool hasGuid;
    private string guid_ = "";
    public bool HasGuid {
      get { return hasGuid; }
    }
    public string Guid {
      get { return guid_; }
    }

    public const int CurrentNameFieldNumber = 2;
    private bool hasCurrentName;
    private string currentName_ = "";
    public bool HasCurrentName {
      get { return hasCurrentName; }
    }
    public string CurrentName {
      get { return currentName_; }
    }

    public const int AreaTypeFieldNumber = 3;
    private bool hasAreaType;
    /// <summary>
    /// This value is returned when the field is absent. HasAreaType tells an absent field apart
    /// from one explicitly set to this value.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.MetadataAreaType areaType_ = global::Elravo.Common.Descriptor.Element.MetadataAreaType.BARCODE;
    public bool HasAreaType {
      get { return hasAreaType; }
    }
    public global::Elravo.Common.Descriptor.Element.MetadataAreaType AreaType {
      get { return areaType_; }
    }

    public const int BarcodeTypeFieldNumber = 4;
    private bool hasBarcodeType;
    private global::Elravo.Common.Descriptor.Element.MetadataBarcodeType barcodeType_ = global::Elravo.Common.Descriptor.Element.MetadataBarcodeType.UNKNOWN_TYPE;
    public bool HasBarcodeType {
      get { return hasBarcodeType; }
    }
    public global::Elravo.Common.Descriptor.Element.MetadataBarcodeType BarcodeType {
      get { return barcodeType_; }
    }

    public const int ValueFieldNumber = 5;
    private bool hasValue;
    private string value_ = "";
    public bool HasValue {
      get { return hasValue; }
    }
    public string Value {
      get { return value_; }
    }

    public const int TopFieldNumber = 6;
    private bool hasTop;
    private int top_ = 0;
    public bool HasTop {
      get { return hasTop; }
    }
    public int Top {
      get { return top_; }
    }

    public const int LeftFieldNumber = 7;
    private bool hasLeft;
    private int left_ = 0;
    public bool HasLeft {
      get { return hasLeft; }
    }
    public int Left {
      get { return left_; }
    }

    public const int HeightFieldNumber = 8;
    private bool hasHeight;
    private int height_ = 0;
    public bool HasHeight {
      get { return hasHeight; }
    }
    public int Height {
      get { return height_; }
    }

    public const int WidthFieldNumber = 9;
    private bool hasWidth;
    private int width_ = 0;
    public bool HasWidth {
      get { return hasWidth; }
    }
    public int Width {
      get { return width_; }
    }

    /// <summary>
    /// No field is required, so every instance reports itself initialized, whether built or parsed.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Only fields whose presence flag is set are written, in field-number order, followed by the
    /// unknown fields kept from parsing. A field explicitly set to its default value is still
    /// written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size first, so later SerializedSize reads are served from the
      // cache.
      CalcSerializedSize();
      // Indices point into the sorted name array rather than following field numbers. For example,
      // Guid uses index 3 ("guid") and AreaType uses index 0.
      string[] field_names = _metadataAreaSettingFieldNames;
      if (hasGuid) {
        output.WriteString(1, field_names[3], Guid);
      }
      if (hasCurrentName) {
        output.WriteString(2, field_names[2], CurrentName);
      }
      if (hasAreaType) {
        output.WriteEnum(3, field_names[0], (int) AreaType, AreaType);
      }
      if (hasBarcodeType) {
        output.WriteEnum(4, field_names[1], (int) BarcodeType, BarcodeType);
      }
      if (hasValue) {
        output.WriteString(5, field_names[7], Value);
      }
      if (hasTop) {
        output.WriteInt32(6, field_names[6], Top);
      }
      if (hasLeft) {
        output.WriteInt32(7, field_names[5], Left);
      }
      if (hasHeight) {
        output.WriteInt32(8, field_names[4], Height);
      }
      if (hasWidth) {
        output.WriteInt32(9, field_names[8], Width);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. Zero is a legitimate size for a
    /// message with no fields set.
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
    /// Sums the per-field encoded sizes of the fields that are present, plus the size of the
    /// unknown fields, and stores the total. The cache is never cleared, so it must not be filled
    /// before the field values are final.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Guid);
      }
      if (hasCurrentName) {
        size += pb::CodedOutputStream.ComputeStringSize(2, CurrentName);
      }
      if (hasAreaType) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) AreaType);
      }
      if (hasBarcodeType) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) BarcodeType);
      }
      if (hasValue) {
        size += pb::CodedOutputStream.ComputeStringSize(5, Value);
      }
      if (hasTop) {
        size += pb::CodedOutputStream.ComputeInt32Size(6, Top);
      }
      if (hasLeft) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, Left);
      }
      if (hasHeight) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, Height);
      }
      if (hasWidth) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, Width);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload runs the same steps: start from a fresh builder, merge the input,
    /// then call BuildParsed. The cast is needed because the generic MergeFrom overloads return the
    /// library's builder interface rather than this Builder.
    /// </summary>
    public static MetadataAreaSetting ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MetadataAreaSetting ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MetadataAreaSetting ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static MetadataAreaSetting ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static MetadataAreaSetting ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MetadataAreaSetting ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then that many bytes, so several messages can sit
    /// back to back on one stream.
    /// </summary>
    public static MetadataAreaSetting ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static MetadataAreaSetting ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static MetadataAreaSetting ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static MetadataAreaSetting ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There are no mutable collections to freeze, so making the instance read-only means only
    /// handing it back unchanged.
    /// </summary>
    private MetadataAreaSetting MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(MetadataAreaSetting prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<MetadataAreaSetting, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(MetadataAreaSetting cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private MetadataAreaSetting result;

      /// <summary>
      /// On the first mutation, this swaps a read-only result for a private copy, copying every
      /// present field with MergeFrom. For example, CreateBuilder(m).SetTop(5) copies m's fields
      /// into a new instance and then sets top_ there, leaving m untouched. Once the flag is false,
      /// repeated calls return the same instance without copying.
      /// </summary>
      private MetadataAreaSetting PrepareBuilder() {
        if (resultIsReadOnly) {
          MetadataAreaSetting original = result;
          result = new MetadataAreaSetting();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override MetadataAreaSetting MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default without allocating. The next setter will allocate a fresh
      /// instance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders because neither will change it. A
      /// writable result is copied, so later edits to either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.MetadataAreaSetting.Descriptor; }
      }

      public override MetadataAreaSetting DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.MetadataAreaSetting.DefaultInstance; }
      }

      /// <summary>
      /// Does not check IsInitialized. It marks the result read-only, so the returned instance
      /// stays fixed even if this builder keeps being used, because the next mutation copies it
      /// first.
      /// </summary>
      public override MetadataAreaSetting BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type go to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is MetadataAreaSetting) {
          return MergeFrom((MetadataAreaSetting) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields present in other overwrite this builder's values, so absent fields keep their
      /// current values here. The reference check against the default instance skips all work, and
      /// any copy, when there is nothing to merge.
      /// </summary>
      public override Builder MergeFrom(MetadataAreaSetting other) {
        if (other == global::Elravo.Common.Descriptor.Element.MetadataAreaSetting.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasCurrentName) {
          CurrentName = other.CurrentName;
        }
        if (other.HasAreaType) {
          AreaType = other.AreaType;
        }
        if (other.HasBarcodeType) {
          BarcodeType = other.BarcodeType;
        }
        if (other.HasValue) {
          Value = other.Value;
        }
        if (other.HasTop) {
          Top = other.Top;
        }
        if (other.HasLeft) {
          Left = other.Left;
        }
        if (other.HasHeight) {
          Height = other.Height;
        }
        if (other.HasWidth) {
          Width = other.Width;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears, storing each known field in
      /// result. For a repeated tag the later value wins. Unknown fields accumulate in a builder
      /// seeded from the existing UnknownFields, so earlier ones are kept, and that builder is
      /// created only when first needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that identify fields by name. The name is
          // mapped to its binary tag through the sorted arrays. For example, "top" is found at
          // index 6, which gives tag 48. An unmatched name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_metadataAreaSettingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _metadataAreaSettingFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is not a legal field key, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an outer
              // message. The unknown fields gathered so far are stored before returning.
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
              result.hasGuid = input.ReadString(ref result.guid_);
              break;
            }
            case 18: {
              result.hasCurrentName = input.ReadString(ref result.currentName_);
              break;
            }
            case 24: {
              object unknown;
              // When the number does not match a member of the enum, the presence flag keeps its
              // current value. The raw number is kept as varint unknown field 3, so serializing
              // the message again preserves it.
              if(input.ReadEnum(ref result.areaType_, out unknown)) {
                result.hasAreaType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
              }
              break;
            }
            case 32: {
              object unknown;
              // Same handling as field 3: a number that does not match a member of the enum is
              // kept as unknown field 4.
              if(input.ReadEnum(ref result.barcodeType_, out unknown)) {
                result.hasBarcodeType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(4, (ulong)(int)unknown);
              }
              break;
            }
            case 42: {
              result.hasValue = input.ReadString(ref result.value_);
              break;
            }
            case 48: {
              result.hasTop = input.ReadInt32(ref result.top_);
              break;
            }
            case 56: {
              result.hasLeft = input.ReadInt32(ref result.left_);
              break;
            }
            case 64: {
              result.hasHeight = input.ReadInt32(ref result.height_);
              break;
            }
            case 72: {
              result.hasWidth = input.ReadInt32(ref result.width_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }
      public string Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }
      /// <summary>
      /// Null strings are rejected before any copy is made. Enum and integer setters need no such
      /// check.
      /// </summary>
      public Builder SetGuid(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the presence flag and the stored value, so the field is neither
      /// written nor counted in the size.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = "";
        return this;
      }

      public bool HasCurrentName {
        get { return result.hasCurrentName; }
      }
      public string CurrentName {
        get { return result.CurrentName; }
        set { SetCurrentName(value); }
      }
      public Builder SetCurrentName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurrentName = true;
        result.currentName_ = value;
        return this;
      }
      public Builder ClearCurrentName() {
        PrepareBuilder();
        result.hasCurrentName = false;
        result.currentName_ = "";
        return this;
      }

      public bool HasAreaType {
        get { return result.hasAreaType; }
      }
      public global::Elravo.Common.Descriptor.Element.MetadataAreaType AreaType {
        get { return result.AreaType; }
        set { SetAreaType(value); }
      }
      public Builder SetAreaType(global::Elravo.Common.Descriptor.Element.MetadataAreaType value) {
        PrepareBuilder();
        result.hasAreaType = true;
        result.areaType_ = value;
        return this;
      }
      public Builder ClearAreaType() {
        PrepareBuilder();
        result.hasAreaType = false;
        result.areaType_ = global::Elravo.Common.Descriptor.Element.MetadataAreaType.BARCODE;
        return this;
      }

      public bool HasBarcodeType {
        get { return result.hasBarcodeType; }
      }
      public global::Elravo.Common.Descriptor.Element.MetadataBarcodeType BarcodeType {
        get { return result.BarcodeType; }
        set { SetBarcodeType(value); }
      }
      public Builder SetBarcodeType(global::Elravo.Common.Descriptor.Element.MetadataBarcodeType value) {
        PrepareBuilder();
        result.hasBarcodeType = true;
        result.barcodeType_ = value;
        return this;
      }
      public Builder ClearBarcodeType() {
        PrepareBuilder();
        result.hasBarcodeType = false;
        result.barcodeType_ = global::Elravo.Common.Descriptor.Element.MetadataBarcodeType.UNKNOWN_TYPE;
        return this;
      }

      public bool HasValue {
        get { return result.hasValue; }
      }
      public string Value {
        get { return result.Value; }
        set { SetValue(value); }
      }
      public Builder SetValue(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasValue = true;
        result.value_ = value;
        return this;
      }
      public Builder ClearValue() {
        PrepareBuilder();
        result.hasValue = false;
        result.value_ = "";
        return this;
      }

      public bool HasTop {
        get { return result.hasTop; }
      }
      public int Top {
        get { return result.Top; }
        set { SetTop(value); }
      }
      public Builder SetTop(int value) {
        PrepareBuilder();
        result.hasTop = true;
        result.top_ = value;
        return this;
      }
      public Builder ClearTop() {
        PrepareBuilder();
        result.hasTop = false;
        result.top_ = 0;
        return this;
      }

      public bool HasLeft {
        get { return result.hasLeft; }
      }
      public int Left {
        get { return result.Left; }
        set { SetLeft(value); }
      }
      public Builder SetLeft(int value) {
        PrepareBuilder();
        result.hasLeft = true;
        result.left_ = value;
        return this;
      }
      public Builder ClearLeft() {
        PrepareBuilder();
        result.hasLeft = false;
        result.left_ = 0;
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

      public bool HasWidth {
        get { return result.hasWidth; }
      }
      public int Width {
        get { return result.Width; }
        set { SetWidth(value); }
      }
      public Builder SetWidth(int value) {
        PrepareBuilder();
        result.hasWidth = true;
        result.width_ = value;
        return this;
      }
      public Builder ClearWidth() {
        PrepareBuilder();
        result.hasWidth = false;
        result.width_ = 0;
        return this;
      }

    }
    /// <summary>
    /// Reading MetadataAreaSettingElement.Descriptor forces that class's static initialization, so
    /// the message descriptor and the field accessor table exist before Descriptor or
    /// InternalFieldAccessors is used. The comparison's result is not needed.
    /// </summary>
    static MetadataAreaSetting() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.MetadataAreaSettingElement.Descriptor, null);
    }
  }

}
#endregion Designer generated code
