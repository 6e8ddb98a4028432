// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.CopyParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CopyParam : pb::GeneratedMessage<CopyParam, CopyParam.Builder> {
    private CopyParam() { }
    /// <summary>
    /// Shared empty instance. MakeReadOnly has nothing to freeze in this type. Builders start from
    /// this instance, and MergeFrom skips it by reference.
    /// </summary>
    private static readonly CopyParam defaultInstance = new CopyParam().MakeReadOnly();
    /// <summary>
    /// The twelve names in ordinal sort order for the BinarySearch in MergeFrom. This is not
    /// field-number order.
    /// </summary>
    private static readonly string[] _copyParamFieldNames = new string[] { "color_mode", "copy_quality", "density", "enlarge_reduce", "layout", "layout_orientation", "num_copies", "paper_size", "paper_type", "remove_background_color", "remove_background_mono", "version" };
    /// <summary>
    /// The tag for each name at the same index, computed as field number &lt;&lt; 3 | wire type.
    /// version is field 1, length-delimited: 1 &lt;&lt; 3 | 2 = 10. enlarge_reduce is field 7,
    /// length-delimited: 58. The others are varints, e.g. layout_orientation: 12 &lt;&lt; 3 = 96. A
    /// new field needs its name and tag inserted at the same sorted position.
    /// </summary>
    private static readonly uint[] _copyParamFieldTags = new uint[] { 16, 32, 64, 58, 88, 96, 24, 48, 40, 80, 72, 10 };
    public static CopyParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override CopyParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CopyParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyParam.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CopyParam, CopyParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyParam.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyParam__FieldAccessorTable; }
    }

    public const int VersionFieldNumber = 1;
    private bool hasVersion;
    /// <summary>
    /// Starts empty. HasVersion tells an unset version from one that was explicitly set.
    /// </summary>
    private string version_ = "";
    public bool HasVersion {
      get { return hasVersion; }
    }
    public string Version {
      get { return version_; }
    }

    public const int ColorModeFieldNumber = 2;
    private bool hasColorMode;
    /// <summary>
    /// Every scalar field pairs a has-flag with a value initialized to the same default its Clear
    /// method restores. The getters return that default while the field is unset.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.CopyColorMode colorMode_ = global::Elravo.Common.Descriptor.Element.CopyColorMode.COLORMODE_COLOR;
    public bool HasColorMode {
      get { return hasColorMode; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyColorMode ColorMode {
      get { return colorMode_; }
    }

    public const int NumCopiesFieldNumber = 3;
    private bool hasNumCopies;
    /// <summary>
    /// An unset copy count reads 0, so HasNumCopies is needed to tell it apart from an explicit 0.
    /// </summary>
    private int numCopies_ = 0;
    public bool HasNumCopies {
      get { return hasNumCopies; }
    }
    public int NumCopies {
      get { return numCopies_; }
    }

    public const int CopyQualityFieldNumber = 4;
    private bool hasCopyQuality;
    private global::Elravo.Common.Descriptor.Element.CopyQuality copyQuality_ = global::Elravo.Common.Descriptor.Element.CopyQuality.COPYQUALITY_NORMAL;
    public bool HasCopyQuality {
      get { return hasCopyQuality; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyQuality CopyQuality {
      get { return copyQuality_; }
    }

    public const int PaperTypeFieldNumber = 5;
    private bool hasPaperType;
    private global::Elravo.Common.Descriptor.Element.CopyPaperType paperType_ = global::Elravo.Common.Descriptor.Element.CopyPaperType.PAPERTYPE_PLAIN;
    public bool HasPaperType {
      get { return hasPaperType; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyPaperType PaperType {
      get { return paperType_; }
    }

    public const int PaperSizeFieldNumber = 6;
    private bool hasPaperSize;
    private global::Elravo.Common.Descriptor.Element.CopyPaperSize paperSize_ = global::Elravo.Common.Descriptor.Element.CopyPaperSize.PAPERSIZE_A4;
    public bool HasPaperSize {
      get { return hasPaperSize; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyPaperSize PaperSize {
      get { return paperSize_; }
    }

    public const int EnlargeReduceFieldNumber = 7;
    private bool hasEnlargeReduce;
    /// <summary>
    /// Null until it is set or merged. The getter substitutes the default instance so callers never
    /// see null, and HasEnlargeReduce says whether a value was actually supplied.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce enlargeReduce_;
    public bool HasEnlargeReduce {
      get { return hasEnlargeReduce; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce EnlargeReduce {
      get { return enlargeReduce_ ?? global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.DefaultInstance; }
    }

    public const int DensityFieldNumber = 8;
    private bool hasDensity;
    /// <summary>
    /// An unset density reads as SELECTION5_HIGHEST, and ClearDensity restores that same value.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.CopySelection5 density_ = global::Elravo.Common.Descriptor.Element.CopySelection5.SELECTION5_HIGHEST;
    public bool HasDensity {
      get { return hasDensity; }
    }
    public global::Elravo.Common.Descriptor.Element.CopySelection5 Density {
      get { return density_; }
    }

    public const int RemoveBackgroundMonoFieldNumber = 9;
    private bool hasRemoveBackgroundMono;
    private global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono removeBackgroundMono_ = global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono.REMOVEBACKGROUNDMONO_OFF;
    public bool HasRemoveBackgroundMono {
      get { return hasRemoveBackgroundMono; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono RemoveBackgroundMono {
      get { return removeBackgroundMono_; }
    }

    public const int RemoveBackgroundColorFieldNumber = 10;
    private bool hasRemoveBackgroundColor;
    private global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor removeBackgroundColor_ = global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor.REMOVEBACKGROUNDCOLOR_OFF;
    public bool HasRemoveBackgroundColor {
      get { return hasRemoveBackgroundColor; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor RemoveBackgroundColor {
      get { return removeBackgroundColor_; }
    }

    public const int LayoutFieldNumber = 11;
    private bool hasLayout;
    private global::Elravo.Common.Descriptor.Element.CopyLayout layout_ = global::Elravo.Common.Descriptor.Element.CopyLayout.LAYOUT_NORMAL;
    public bool HasLayout {
      get { return hasLayout; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyLayout Layout {
      get { return layout_; }
    }

    public const int LayoutOrientationFieldNumber = 12;
    private bool hasLayoutOrientation;
    private global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation layoutOrientation_ = global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation.LAYOUTORIENTATION_PORTRAIT;
    public bool HasLayoutOrientation {
      get { return hasLayoutOrientation; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation LayoutOrientation {
      get { return layoutOrientation_; }
    }

    /// <summary>
    /// Only the nested message can fail this check, and it is checked only when present. An absent
    /// EnlargeReduce, which reads as the default instance, never makes this false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasEnlargeReduce) {
          if (!EnlargeReduce.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills this message's size cache before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _copyParamFieldNames;
      // Fields are written in field-number order. The field_names index is the sorted position, so
      // version uses [11] and color_mode uses [0].
      if (hasVersion) {
        output.WriteString(1, field_names[11], Version);
      }
      if (hasColorMode) {
        output.WriteEnum(2, field_names[0], (int) ColorMode, ColorMode);
      }
      if (hasNumCopies) {
        output.WriteInt32(3, field_names[6], NumCopies);
      }
      if (hasCopyQuality) {
        output.WriteEnum(4, field_names[1], (int) CopyQuality, CopyQuality);
      }
      if (hasPaperType) {
        output.WriteEnum(5, field_names[8], (int) PaperType, PaperType);
      }
      if (hasPaperSize) {
        output.WriteEnum(6, field_names[7], (int) PaperSize, PaperSize);
      }
      if (hasEnlargeReduce) {
        // The nested message is written length-delimited under tag 58, and only when the flag is
        // set. The substituted default is therefore never written for an unset field.
        output.WriteMessage(7, field_names[3], EnlargeReduce);
      }
      if (hasDensity) {
        output.WriteEnum(8, field_names[2], (int) Density, Density);
      }
      if (hasRemoveBackgroundMono) {
        output.WriteEnum(9, field_names[10], (int) RemoveBackgroundMono, RemoveBackgroundMono);
      }
      if (hasRemoveBackgroundColor) {
        output.WriteEnum(10, field_names[9], (int) RemoveBackgroundColor, RemoveBackgroundColor);
      }
      if (hasLayout) {
        output.WriteEnum(11, field_names[4], (int) Layout, Layout);
      }
      if (hasLayoutOrientation) {
        output.WriteEnum(12, field_names[5], (int) LayoutOrientation, LayoutOrientation);
      }
      // Unknowns preserved from parsing go out after all known fields.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed". The value is cached once computed, because a built message does
    /// not change.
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
    /// Sums tag plus payload for every present field. All field numbers here are below 16, so each
    /// tag takes one byte. Example: with Version "v1" and NumCopies 3 set, the string costs 1 + 1
    /// length + 2 = 4 bytes and the int costs 1 + 1 = 2, for a total of 6 plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(1, Version);
      }
      if (hasColorMode) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) ColorMode);
      }
      if (hasNumCopies) {
        // int32 values are sign-extended on the wire, so a negative count such as -1 takes a
        // 10-byte varint, or 11 bytes with its tag.
        size += pb::CodedOutputStream.ComputeInt32Size(3, NumCopies);
      }
      if (hasCopyQuality) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) CopyQuality);
      }
      if (hasPaperType) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) PaperType);
      }
      if (hasPaperSize) {
        size += pb::CodedOutputStream.ComputeEnumSize(6, (int) PaperSize);
      }
      if (hasEnlargeReduce) {
        // Counts the tag, the nested message's length prefix and the nested message's own
        // serialized size.
        size += pb::CodedOutputStream.ComputeMessageSize(7, EnlargeReduce);
      }
      if (hasDensity) {
        size += pb::CodedOutputStream.ComputeEnumSize(8, (int) Density);
      }
      if (hasRemoveBackgroundMono) {
        size += pb::CodedOutputStream.ComputeEnumSize(9, (int) RemoveBackgroundMono);
      }
      if (hasRemoveBackgroundColor) {
        size += pb::CodedOutputStream.ComputeEnumSize(10, (int) RemoveBackgroundColor);
      }
      if (hasLayout) {
        size += pb::CodedOutputStream.ComputeEnumSize(11, (int) Layout);
      }
      if (hasLayoutOrientation) {
        size += pb::CodedOutputStream.ComputeEnumSize(12, (int) LayoutOrientation);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CopyParam ParseFrom(pb::ByteString data) {
      // Every parse overload creates a fresh builder, merges the input into it and calls
      // BuildParsed on the result cast back to Builder.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CopyParam ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited forms first read a varint length, so several messages can follow one another
      // in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CopyParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CopyParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There are no repeated fields to freeze. Immutability after building comes from the builder's
    /// resultIsReadOnly flag, which makes later changes work on a copy.
    /// </summary>
    private CopyParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder shares the prototype until its first change.
    /// </summary>
    public static Builder CreateBuilder(CopyParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CopyParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default instance, so nothing is allocated until a setter runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CopyParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared: the default instance, a prototype, or a message already
      /// returned by BuildPartial. Writing to it directly would change a message others hold.
      /// </summary>
      private bool resultIsReadOnly;
      private CopyParam result;

      /// <summary>
      /// Copy-on-write. It replaces the shared result with a new message and merges the old one in.
      /// The flag is cleared first because MergeFrom calls PrepareBuilder again, and with the flag
      /// cleared that inner call returns at once instead of copying twice.
      /// </summary>
      private CopyParam PrepareBuilder() {
        if (resultIsReadOnly) {
          CopyParam original = result;
          result = new CopyParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class writes through this property, so reading it forces a private copy.
      /// </summary>
      protected override CopyParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Discards all fields by pointing back at the default instance; no copy is made.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Two builders may share a read-only result, because each copies it before writing. A
      /// mutable result is merged into a fresh builder instead, so the two never edit the same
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
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyParam.Descriptor; }
      }

      public override CopyParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyParam.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the result for this builder: the flag is set, so any further setter copies first
      /// and never alters the returned message. It does not check IsInitialized.
      /// </summary>
      public override CopyParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // A CopyParam takes the typed merge; any other message goes to the base class.
        if (other is CopyParam) {
          return MergeFrom((CopyParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CopyParam other) {
        // A reference check against the default instance skips merging a message that has no
        // fields set.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.CopyParam.DefaultInstance) return this;
        PrepareBuilder();
        // Each field set in other overwrites the builder's value, and unset fields leave it alone.
        // Example: if the builder has NumCopies 2 and other sets only ColorMode, NumCopies stays
        // 2. Each assignment goes through the property setters, so null and copy rules still
        // apply.
        if (other.HasVersion) {
          Version = other.Version;
        }
        if (other.HasColorMode) {
          ColorMode = other.ColorMode;
        }
        if (other.HasNumCopies) {
          NumCopies = other.NumCopies;
        }
        if (other.HasCopyQuality) {
          CopyQuality = other.CopyQuality;
        }
        if (other.HasPaperType) {
          PaperType = other.PaperType;
        }
        if (other.HasPaperSize) {
          PaperSize = other.PaperSize;
        }
        if (other.HasEnlargeReduce) {
          // The nested message is merged field by field through MergeEnlargeReduce rather than
          // replaced outright.
          MergeEnlargeReduce(other.EnlargeReduce);
        }
        if (other.HasDensity) {
          Density = other.Density;
        }
        if (other.HasRemoveBackgroundMono) {
          RemoveBackgroundMono = other.RemoveBackgroundMono;
        }
        if (other.HasRemoveBackgroundColor) {
          RemoveBackgroundColor = other.RemoveBackgroundColor;
        }
        if (other.HasLayout) {
          Layout = other.Layout;
        }
        if (other.HasLayoutOrientation) {
          LayoutOrientation = other.LayoutOrientation;
        }
        // Unknown fields from other are added to this builder's unknown fields.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Parsing writes directly into result's fields, so a private copy must exist first.
        PrepareBuilder();
        // Created only when the first unknown value appears, and seeded from the current
        // UnknownFields so earlier unknowns are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the field was identified by name. The name is
          // turned into its numeric tag through the two sorted arrays, and an unrecognised name is
          // kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_copyParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyParamFieldTags[field_ordinal];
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
              // A real tag of 0 is never valid on the wire, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group. Pending unknowns
              // are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any tag not listed below is kept unchanged among the unknown fields, so it is
              // written back out later.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // The has-flag takes ReadString's return value, so it is set only when a value was
              // actually read.
              result.hasVersion = input.ReadString(ref result.version_);
              break;
            }
            case 16: {
              object unknown;
              // If the number is a defined enum value, it is stored and flagged. Otherwise it is
              // preserved as an unknown varint under field 2, and the current value and flag stay
              // as they were. The other enum cases below follow the same pattern, each with its
              // own field number.
              if(input.ReadEnum(ref result.colorMode_, out unknown)) {
                result.hasColorMode = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            case 24: {
              // Any int32 is accepted, including zero and negative values; no range is checked
              // here.
              result.hasNumCopies = input.ReadInt32(ref result.numCopies_);
              break;
            }
            case 32: {
              object unknown;
              if(input.ReadEnum(ref result.copyQuality_, out unknown)) {
                result.hasCopyQuality = true;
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
              if(input.ReadEnum(ref result.paperType_, out unknown)) {
                result.hasPaperType = true;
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
            case 58: {
              // The sub-builder is seeded with the current value when one is present, so several
              // occurrences of field 7 in the input are merged rather than the last one winning.
              // Assigning through the setter also sets hasEnlargeReduce.
              global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.Builder subBuilder = global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.CreateBuilder();
              if (result.hasEnlargeReduce) {
                subBuilder.MergeFrom(EnlargeReduce);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              EnlargeReduce = subBuilder.BuildPartial();
              break;
            }
            case 64: {
              object unknown;
              if(input.ReadEnum(ref result.density_, out unknown)) {
                result.hasDensity = true;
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
              if(input.ReadEnum(ref result.removeBackgroundMono_, out unknown)) {
                result.hasRemoveBackgroundMono = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(9, (ulong)(int)unknown);
              }
              break;
            }
            case 80: {
              object unknown;
              if(input.ReadEnum(ref result.removeBackgroundColor_, out unknown)) {
                result.hasRemoveBackgroundColor = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(10, (ulong)(int)unknown);
              }
              break;
            }
            case 88: {
              object unknown;
              if(input.ReadEnum(ref result.layout_, out unknown)) {
                result.hasLayout = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(11, (ulong)(int)unknown);
              }
              break;
            }
            case 96: {
              object unknown;
              if(input.ReadEnum(ref result.layoutOrientation_, out unknown)) {
                result.hasLayoutOrientation = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(12, (ulong)(int)unknown);
              }
              break;
            }
          }
        }

        // UnknownFields is replaced only when this parse collected something.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasVersion {
        // The builder's getters read result directly without copying; only setters and Clear
        // methods go through PrepareBuilder.
        get { return result.hasVersion; }
      }
      public string Version {
        get { return result.Version; }
        set { SetVersion(value); }
      }
      public Builder SetVersion(string value) {
        // A null value is rejected before the copy is made, so a failed call leaves the builder
        // unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }
      public Builder ClearVersion() {
        PrepareBuilder();
        result.hasVersion = false;
        // Resets to the empty string used by the field initializer, so a cleared version reads
        // like one never set.
        result.version_ = "";
        return this;
      }

      public bool HasColorMode {
        get { return result.hasColorMode; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyColorMode ColorMode {
        get { return result.ColorMode; }
        set { SetColorMode(value); }
      }
      public Builder SetColorMode(global::Elravo.Common.Descriptor.Element.CopyColorMode value) {
        PrepareBuilder();
        result.hasColorMode = true;
        result.colorMode_ = value;
        return this;
      }
      public Builder ClearColorMode() {
        PrepareBuilder();
        result.hasColorMode = false;
        result.colorMode_ = global::Elravo.Common.Descriptor.Element.CopyColorMode.COLORMODE_COLOR;
        return this;
      }

      public bool HasNumCopies {
        get { return result.hasNumCopies; }
      }
      public int NumCopies {
        get { return result.NumCopies; }
        set { SetNumCopies(value); }
      }
      public Builder SetNumCopies(int value) {
        // No range check is made; zero and negative counts are stored as given.
        PrepareBuilder();
        result.hasNumCopies = true;
        result.numCopies_ = value;
        return this;
      }
      public Builder ClearNumCopies() {
        PrepareBuilder();
        result.hasNumCopies = false;
        // Resets to the initializer's 0; only the flag distinguishes this from an explicit 0.
        result.numCopies_ = 0;
        return this;
      }

      public bool HasCopyQuality {
        get { return result.hasCopyQuality; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyQuality CopyQuality {
        get { return result.CopyQuality; }
        set { SetCopyQuality(value); }
      }
      public Builder SetCopyQuality(global::Elravo.Common.Descriptor.Element.CopyQuality value) {
        PrepareBuilder();
        result.hasCopyQuality = true;
        result.copyQuality_ = value;
        return this;
      }
      public Builder ClearCopyQuality() {
        PrepareBuilder();
        result.hasCopyQuality = false;
        result.copyQuality_ = global::Elravo.Common.Descriptor.Element.CopyQuality.COPYQUALITY_NORMAL;
        return this;
      }

      public bool HasPaperType {
        get { return result.hasPaperType; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyPaperType PaperType {
        get { return result.PaperType; }
        set { SetPaperType(value); }
      }
      public Builder SetPaperType(global::Elravo.Common.Descriptor.Element.CopyPaperType value) {
        PrepareBuilder();
        result.hasPaperType = true;
        result.paperType_ = value;
        return this;
      }
      public Builder ClearPaperType() {
        PrepareBuilder();
        result.hasPaperType = false;
        result.paperType_ = global::Elravo.Common.Descriptor.Element.CopyPaperType.PAPERTYPE_PLAIN;
        return this;
      }

      public bool HasPaperSize {
        get { return result.hasPaperSize; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyPaperSize PaperSize {
        get { return result.PaperSize; }
        set { SetPaperSize(value); }
      }
      public Builder SetPaperSize(global::Elravo.Common.Descriptor.Element.CopyPaperSize value) {
        PrepareBuilder();
        result.hasPaperSize = true;
        result.paperSize_ = value;
        return this;
      }
      public Builder ClearPaperSize() {
        PrepareBuilder();
        result.hasPaperSize = false;
        result.paperSize_ = global::Elravo.Common.Descriptor.Element.CopyPaperSize.PAPERSIZE_A4;
        return this;
      }

      public bool HasEnlargeReduce {
        get { return result.hasEnlargeReduce; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce EnlargeReduce {
        get { return result.EnlargeReduce; }
        set { SetEnlargeReduce(value); }
      }
      public Builder SetEnlargeReduce(global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce value) {
        // A null value is rejected; use ClearEnlargeReduce to remove the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEnlargeReduce = true;
        result.enlargeReduce_ = value;
        return this;
      }
      public Builder SetEnlargeReduce(global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.Builder builderForValue) {
        // Build is called on builderForValue now, so later changes to that builder do not reach
        // this message.
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEnlargeReduce = true;
        result.enlargeReduce_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into an existing nested value instead of replacing it. A null value is rejected.
      /// </summary>
      public Builder MergeEnlargeReduce(global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // When no value is present, or the current value is the shared default instance, merging
        // would just give value back, so it is stored directly and no builder is created.
        if (result.hasEnlargeReduce &&
            result.enlargeReduce_ != global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.DefaultInstance) {
            // Copies the current nested message into a builder, merges value over it and stores
            // the built result. Fields set in value win, and fields it lacks are kept.
            result.enlargeReduce_ = global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.CreateBuilder(result.enlargeReduce_).MergeFrom(value).BuildPartial();
        } else {
          result.enlargeReduce_ = value;
        }
        result.hasEnlargeReduce = true;
        return this;
      }
      public Builder ClearEnlargeReduce() {
        PrepareBuilder();
        result.hasEnlargeReduce = false;
        // Set to null so the getter falls back to the default instance and HasEnlargeReduce
        // reports false.
        result.enlargeReduce_ = null;
        return this;
      }

      public bool HasDensity {
        get { return result.hasDensity; }
      }
      public global::Elravo.Common.Descriptor.Element.CopySelection5 Density {
        get { return result.Density; }
        set { SetDensity(value); }
      }
      public Builder SetDensity(global::Elravo.Common.Descriptor.Element.CopySelection5 value) {
        PrepareBuilder();
        result.hasDensity = true;
        result.density_ = value;
        return this;
      }
      public Builder ClearDensity() {
        PrepareBuilder();
        result.hasDensity = false;
        // Resets to the initializer's SELECTION5_HIGHEST, so a cleared density reads like one
        // never set.
        result.density_ = global::Elravo.Common.Descriptor.Element.CopySelection5.SELECTION5_HIGHEST;
        return this;
      }

      public bool HasRemoveBackgroundMono {
        get { return result.hasRemoveBackgroundMono; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono RemoveBackgroundMono {
        get { return result.RemoveBackgroundMono; }
        set { SetRemoveBackgroundMono(value); }
      }
      public Builder SetRemoveBackgroundMono(global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono value) {
        PrepareBuilder();
        result.hasRemoveBackgroundMono = true;
        result.removeBackgroundMono_ = value;
        return this;
      }
      public Builder ClearRemoveBackgroundMono() {
        PrepareBuilder();
        result.hasRemoveBackgroundMono = false;
        // Resets to the initializer's REMOVEBACKGROUNDMONO_OFF; only the flag tells it apart from
        // an explicit OFF.
        result.removeBackgroundMono_ = global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundMono.REMOVEBACKGROUNDMONO_OFF;
        return this;
      }

      public bool HasRemoveBackgroundColor {
        get { return result.hasRemoveBackgroundColor; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor RemoveBackgroundColor {
        get { return result.RemoveBackgroundColor; }
        set { SetRemoveBackgroundColor(value); }
      }
      public Builder SetRemoveBackgroundColor(global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor value) {
        PrepareBuilder();
        result.hasRemoveBackgroundColor = true;
        result.removeBackgroundColor_ = value;
        return this;
      }
      public Builder ClearRemoveBackgroundColor() {
        PrepareBuilder();
        result.hasRemoveBackgroundColor = false;
        result.removeBackgroundColor_ = global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor.REMOVEBACKGROUNDCOLOR_OFF;
        return this;
      }

      public bool HasLayout {
        get { return result.hasLayout; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyLayout Layout {
        get { return result.Layout; }
        set { SetLayout(value); }
      }
      public Builder SetLayout(global::Elravo.Common.Descriptor.Element.CopyLayout value) {
        PrepareBuilder();
        result.hasLayout = true;
        result.layout_ = value;
        return this;
      }
      public Builder ClearLayout() {
        PrepareBuilder();
        result.hasLayout = false;
        // Resets to the initializer's LAYOUT_NORMAL; only HasLayout distinguishes the cleared
        // state.
        result.layout_ = global::Elravo.Common.Descriptor.Element.CopyLayout.LAYOUT_NORMAL;
        return this;
      }

      public bool HasLayoutOrientation {
        get { return result.hasLayoutOrientation; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation LayoutOrientation {
        get { return result.LayoutOrientation; }
        set { SetLayoutOrientation(value); }
      }
      public Builder SetLayoutOrientation(global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation value) {
        PrepareBuilder();
        result.hasLayoutOrientation = true;
        result.layoutOrientation_ = value;
        return this;
      }
      public Builder ClearLayoutOrientation() {
        PrepareBuilder();
        result.hasLayoutOrientation = false;
        // Resets to the initializer's LAYOUTORIENTATION_PORTRAIT, the last field in field-number
        // order.
        result.layoutOrientation_ = global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation.LAYOUTORIENTATION_PORTRAIT;
        return this;
      }

    }
    static CopyParam() {
      // Touching the Proto holder's Descriptor runs that class's static initializer before this
      // type is first used. The result of the comparison is discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
