/*
 * Holds the settings of one print job as a protocol buffers message with fourteen fields, each
 * kept as a value plus a has-flag, and converts it to and from the protocol buffers wire format.
 * Instances come from the nested Builder. The Builder shares an existing message until its first
 * change and then works on a private copy, so a message already returned by BuildPartial or a
 * parse method is not altered by later builder calls. Parsing runs a fresh builder's MergeFrom
 * over a coded stream and dispatches on each field's wire tag. Writing and size computation walk
 * the same has-flags in field-number order, and anything the parser could not map is kept in the
 * unknown field set and written back last. Media size, media type, color and quality must all be
 * present for the message to count as initialized.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  /// <summary>
  /// A print ticket message whose private fields are written only by the nested Builder and its
  /// parser. The has-flags, not the stored values, decide which fields exist and get serialized, so
  /// a field holding its default value can still be present.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PrintTicket : pb::GeneratedMessage<PrintTicket, PrintTicket.Builder> {
    /// <summary>
    /// Shared empty message with no has-flag set. New builders start from it, and
    /// Builder.MergeFrom(PrintTicket) recognises it by reference and returns without copying
    /// anything.
    /// </summary>
    private static readonly PrintTicket defaultInstance = new PrintTicket().MakeReadOnly();
    /// <summary>
    /// Wire names of the fields, kept in ordinal sort order because MergeFrom binary-searches this
    /// array. Index i here belongs to the tag at index i of _printTicketFieldTags, and WriteTo
    /// looks names up by that sorted index, e.g. index 9 is media_size, field 1.
    /// </summary>
    private static readonly string[] _printTicketFieldNames = new string[] { "border_less", "color", "copy_print", "custom_media_size", "input_resolution", "input_tray", "label_slow_drying_print", "layout_direction", "layout_type", "media_size", "media_type", "orientation", "quality", "scaling" };
    /// <summary>
    /// Wire tags parallel to _printTicketFieldNames, each being the field number shifted left by
    /// three, ORed with the wire type. media_size is field 1, varint, so 1&lt;&lt;3|0 = 8;
    /// custom_media_size is field 2, length-delimited, so 2&lt;&lt;3|2 = 18. Reordering either
    /// array without the other maps names to the wrong fields.
    /// </summary>
    private static readonly uint[] _printTicketFieldTags = new uint[] { 24, 56, 104, 18, 66, 48, 112, 96, 88, 8, 32, 40, 72, 82 };

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private PrintTicket() { }

    /// <summary>
    /// The same instance on every call; builders and the merge shortcut compare against it by
    /// reference.
    /// </summary>
    public static PrintTicket DefaultInstance {
      get { return defaultInstance; }
    }

    public override PrintTicket DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PrintTicket ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Message descriptor held by PrintTicketElement; the static constructor at the end makes sure
    /// that class is initialized first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.PrintTicketElement.internal__static_Elravo_Common_Descriptor_Element_PrintTicket__Descriptor; }
    }

    /// <summary>
    /// Accessor table the base message class uses for reflective, descriptor-driven field access.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<PrintTicket, PrintTicket.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.PrintTicketElement.internal__static_Elravo_Common_Descriptor_Element_PrintTicket__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1, an enum and one of the four required fields; its has-flag and value are always set
    /// together by the builder setters and the parser.
    /// </summary>
    public const int MediaSizeFieldNumber = 1;
    /// <summary>
    /// True only after the value was set or parsed. MediaSize alone cannot tell an explicitly
    /// stored default from an absent field.
    /// </summary>
    private bool hasMediaSize;
    private global::Elravo.Common.Descriptor.Element.MediaSize mediaSize_;
    public bool HasMediaSize {
      get { return hasMediaSize; }
    }
    public global::Elravo.Common.Descriptor.Element.MediaSize MediaSize {
      get { return mediaSize_; }
    }

    /// <summary>
    /// Field 2, a nested RectSize message, optional.
    /// </summary>
    public const int CustomMediaSizeFieldNumber = 2;
    private bool hasCustomMediaSize;
    /// <summary>
    /// Stays null until set. The getter below substitutes RectSize.DefaultInstance, so callers
    /// never receive null and must use HasCustomMediaSize to tell an absent field from an empty
    /// one.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.RectSize customMediaSize_;
    public bool HasCustomMediaSize {
      get { return hasCustomMediaSize; }
    }
    public global::Elravo.Common.Descriptor.Element.RectSize CustomMediaSize {
      get { return customMediaSize_ ?? global::Elravo.Common.Descriptor.Element.RectSize.DefaultInstance; }
    }

    /// <summary>
    /// Field 3, a bool; while unset the getter returns false, like the two later bool fields.
    /// </summary>
    public const int BorderLessFieldNumber = 3;
    private bool hasBorderLess;
    private bool borderLess_;
    public bool HasBorderLess {
      get { return hasBorderLess; }
    }
    public bool BorderLess {
      get { return borderLess_; }
    }

    public const int MediaTypeFieldNumber = 4;
    private bool hasMediaType;
    private global::Elravo.Common.Descriptor.Element.PrintMediaType mediaType_;
    public bool HasMediaType {
      get { return hasMediaType; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintMediaType MediaType {
      get { return mediaType_; }
    }

    public const int OrientationFieldNumber = 5;
    private bool hasOrientation;
    private global::Elravo.Common.Descriptor.Element.PrintPageOrientation orientation_;
    public bool HasOrientation {
      get { return hasOrientation; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintPageOrientation Orientation {
      get { return orientation_; }
    }

    public const int InputTrayFieldNumber = 6;
    private bool hasInputTray;
    private global::Elravo.Common.Descriptor.Element.PrintInputTray inputTray_;
    public bool HasInputTray {
      get { return hasInputTray; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintInputTray InputTray {
      get { return inputTray_; }
    }

    public const int ColorFieldNumber = 7;
    private bool hasColor;
    private global::Elravo.Common.Descriptor.Element.PrintColor color_;
    public bool HasColor {
      get { return hasColor; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintColor Color {
      get { return color_; }
    }

    public const int InputResolutionFieldNumber = 8;
    private bool hasInputResolution;
    /// <summary>
    /// Null until set, like customMediaSize_.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.Resolution inputResolution_;
    public bool HasInputResolution {
      get { return hasInputResolution; }
    }
    public global::Elravo.Common.Descriptor.Element.Resolution InputResolution {
      // Returns Resolution.DefaultInstance while the field is unset, never null.
      get { return inputResolution_ ?? global::Elravo.Common.Descriptor.Element.Resolution.DefaultInstance; }
    }

    public const int QualityFieldNumber = 9;
    private bool hasQuality;
    private global::Elravo.Common.Descriptor.Element.PrintQualityType quality_;
    public bool HasQuality {
      get { return hasQuality; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintQualityType Quality {
      get { return quality_; }
    }

    public const int ScalingFieldNumber = 10;
    private bool hasScaling;
    private global::Elravo.Common.Descriptor.Element.PrintScaling scaling_;
    public bool HasScaling {
      get { return hasScaling; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintScaling Scaling {
      // Same null-to-default rule as CustomMediaSize and InputResolution.
      get { return scaling_ ?? global::Elravo.Common.Descriptor.Element.PrintScaling.DefaultInstance; }
    }

    public const int LayoutTypeFieldNumber = 11;
    private bool hasLayoutType;
    private global::Elravo.Common.Descriptor.Element.LayoutType layoutType_;
    public bool HasLayoutType {
      get { return hasLayoutType; }
    }
    public global::Elravo.Common.Descriptor.Element.LayoutType LayoutType {
      get { return layoutType_; }
    }

    public const int LayoutDirectionFieldNumber = 12;
    private bool hasLayoutDirection;
    /// <summary>
    /// The only field with an explicit starting value. The other enum fields start at their type's
    /// default, and ClearLayoutDirection puts this same value back.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.LayoutDirection layoutDirection_ = global::Elravo.Common.Descriptor.Element.LayoutDirection.RIGHT_THEN_BOTTOM;
    public bool HasLayoutDirection {
      get { return hasLayoutDirection; }
    }
    public global::Elravo.Common.Descriptor.Element.LayoutDirection LayoutDirection {
      get { return layoutDirection_; }
    }

    public const int CopyPrintFieldNumber = 13;
    private bool hasCopyPrint;
    private bool copyPrint_;
    public bool HasCopyPrint {
      get { return hasCopyPrint; }
    }
    public bool CopyPrint {
      get { return copyPrint_; }
    }

    public const int LabelSlowDryingPrintFieldNumber = 14;
    private bool hasLabelSlowDryingPrint;
    private bool labelSlowDryingPrint_;
    public bool HasLabelSlowDryingPrint {
      get { return hasLabelSlowDryingPrint; }
    }
    public bool LabelSlowDryingPrint {
      get { return labelSlowDryingPrint_; }
    }

    /// <summary>
    /// Checks only the four required has-flags. The nested CustomMediaSize, InputResolution and
    /// Scaling values are not examined here.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasMediaSize) return false;
        if (!hasMediaType) return false;
        if (!hasColor) return false;
        if (!hasQuality) return false;
        return true;
      }
    }

    /// <summary>
    /// Emits the fields in ascending field-number order, each only when its has-flag is true, so an
    /// unset field costs no bytes even though its getter returns a value. Names are taken by sorted
    /// index; for example, field 9 quality uses field_names[12].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _printTicketFieldNames;
      if (hasMediaSize) {
        output.WriteEnum(1, field_names[9], (int) MediaSize, MediaSize);
      }
      if (hasCustomMediaSize) {
        output.WriteMessage(2, field_names[3], CustomMediaSize);
      }
      if (hasBorderLess) {
        output.WriteBool(3, field_names[0], BorderLess);
      }
      if (hasMediaType) {
        output.WriteEnum(4, field_names[10], (int) MediaType, MediaType);
      }
      if (hasOrientation) {
        output.WriteEnum(5, field_names[11], (int) Orientation, Orientation);
      }
      if (hasInputTray) {
        output.WriteEnum(6, field_names[5], (int) InputTray, InputTray);
      }
      if (hasColor) {
        output.WriteEnum(7, field_names[1], (int) Color, Color);
      }
      if (hasInputResolution) {
        output.WriteMessage(8, field_names[4], InputResolution);
      }
      if (hasQuality) {
        output.WriteEnum(9, field_names[12], (int) Quality, Quality);
      }
      if (hasScaling) {
        output.WriteMessage(10, field_names[13], Scaling);
      }
      if (hasLayoutType) {
        output.WriteEnum(11, field_names[8], (int) LayoutType, LayoutType);
      }
      if (hasLayoutDirection) {
        output.WriteEnum(12, field_names[7], (int) LayoutDirection, LayoutDirection);
      }
      if (hasCopyPrint) {
        output.WriteBool(13, field_names[2], CopyPrint);
      }
      if (hasLabelSlowDryingPrint) {
        output.WriteBool(14, field_names[6], LabelSlowDryingPrint);
      }
      // Unknown fields go out after all known ones. These include enum numbers the parser could
      // not map.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not computed yet; any real size is zero or more. Nothing here ever
    /// resets it, so the cached value is only right if the fields no longer change after the first
    /// size request.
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
    /// Adds the encoded length of each present field, tag included, plus the unknown fields, then
    /// caches the sum. An empty ticket with no unknown fields gives 0. With only media_size set to
    /// a non-negative enum value below 128, the total is one tag byte plus one value byte, which is
    /// 2.
    /// </summary>
    private int CalcSerializedSize() {
      // Checked again so that a direct call still reuses the cached value.
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasMediaSize) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) MediaSize);
      }
      if (hasCustomMediaSize) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, CustomMediaSize);
      }
      if (hasBorderLess) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, BorderLess);
      }
      if (hasMediaType) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) MediaType);
      }
      if (hasOrientation) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) Orientation);
      }
      if (hasInputTray) {
        size += pb::CodedOutputStream.ComputeEnumSize(6, (int) InputTray);
      }
      if (hasColor) {
        size += pb::CodedOutputStream.ComputeEnumSize(7, (int) Color);
      }
      if (hasInputResolution) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, InputResolution);
      }
      if (hasQuality) {
        size += pb::CodedOutputStream.ComputeEnumSize(9, (int) Quality);
      }
      if (hasScaling) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, Scaling);
      }
      if (hasLayoutType) {
        size += pb::CodedOutputStream.ComputeEnumSize(11, (int) LayoutType);
      }
      if (hasLayoutDirection) {
        size += pb::CodedOutputStream.ComputeEnumSize(12, (int) LayoutDirection);
      }
      if (hasCopyPrint) {
        size += pb::CodedOutputStream.ComputeBoolSize(13, CopyPrint);
      }
      if (hasLabelSlowDryingPrint) {
        size += pb::CodedOutputStream.ComputeBoolSize(14, LabelSlowDryingPrint);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom and ParseDelimitedFrom overload follows one path. A fresh builder merges the
    /// input and BuildParsed turns it into the message, so parsing always starts from defaults
    /// rather than from an existing ticket.
    /// </summary>
    public static PrintTicket ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PrintTicket ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PrintTicket ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PrintTicket ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PrintTicket ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PrintTicket ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the message, so several tickets can be read one after another
    /// from the same stream.
    /// </summary>
    public static PrintTicket ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PrintTicket ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PrintTicket ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PrintTicket ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only status is tracked by the builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private PrintTicket MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this message until its first change, so ToBuilder does not copy
    /// anything on its own.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PrintTicket prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Mutable companion that builds PrintTicket values with copy-on-write. result may point at a
    /// shared message (the default, a prototype or one already built), and resultIsReadOnly says
    /// whether it may be written. Every mutator calls PrepareBuilder first, so a shared message is
    /// never changed in place.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PrintTicket, Builder> {
      /// <summary>
      /// True while result is shared with other code and must be copied before the next write.
      /// </summary>
      private bool resultIsReadOnly;
      private PrintTicket result;

      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default without allocating a message.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the prototype; it is copied only when a setter or merge first runs.
      /// </summary>
      internal Builder(PrintTicket cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Before the first write, copies a shared result into a fresh PrintTicket by merging the
      /// original in field by field, so later calls reuse that copy. The flag must be cleared
      /// before MergeFrom runs: MergeFrom calls PrepareBuilder itself and would otherwise start
      /// copying again without end.
      /// </summary>
      private PrintTicket PrepareBuilder() {
        if (resultIsReadOnly) {
          PrintTicket original = result;
          result = new PrintTicket();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads the current result directly, so asking does not force a copy.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so the base class always receives a writable, private
      /// message.
      /// </summary>
      protected override PrintTicket MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops any private copy and points back at the shared default; the next write allocates a
      /// new message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is simply shared again. A private one is copied into a new builder, so the
      /// two builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.PrintTicket.Descriptor; }
      }

      public override PrintTicket DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.PrintTicket.DefaultInstance; }
      }

      /// <summary>
      /// Returns result without checking required fields and marks it shared again. A later setter
      /// on this builder then copies first, so the returned message keeps its state. Two calls with
      /// no change in between return the same instance.
      /// </summary>
      public override PrintTicket BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types fall back to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PrintTicket) {
          return MergeFrom((PrintTicket) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalar and enum fields present in other overwrite ours, the three message fields merge
      /// recursively through the Merge methods, and fields unset in other leave ours alone. For
      /// example, if this has Color and other has only Quality, the result keeps our Color and
      /// takes other's Quality. Merging DefaultInstance returns at once and forces no copy.
      /// </summary>
      public override Builder MergeFrom(PrintTicket other) {
        if (other == global::Elravo.Common.Descriptor.Element.PrintTicket.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasMediaSize) {
          MediaSize = other.MediaSize;
        }
        if (other.HasCustomMediaSize) {
          MergeCustomMediaSize(other.CustomMediaSize);
        }
        if (other.HasBorderLess) {
          BorderLess = other.BorderLess;
        }
        if (other.HasMediaType) {
          MediaType = other.MediaType;
        }
        if (other.HasOrientation) {
          Orientation = other.Orientation;
        }
        if (other.HasInputTray) {
          InputTray = other.InputTray;
        }
        if (other.HasColor) {
          Color = other.Color;
        }
        if (other.HasInputResolution) {
          MergeInputResolution(other.InputResolution);
        }
        if (other.HasQuality) {
          Quality = other.Quality;
        }
        if (other.HasScaling) {
          MergeScaling(other.Scaling);
        }
        if (other.HasLayoutType) {
          LayoutType = other.LayoutType;
        }
        if (other.HasLayoutDirection) {
          LayoutDirection = other.LayoutDirection;
        }
        if (other.HasCopyPrint) {
          CopyPrint = other.CopyPrint;
        }
        if (other.HasLabelSlowDryingPrint) {
          LabelSlowDryingPrint = other.LabelSlowDryingPrint;
        }
        // Combines other's unknown fields with ours rather than replacing them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      /// <summary>
      /// Parses with an empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, writing straight into result.
      /// The unknown-field builder is created only when first needed, seeded with the current
      /// unknown fields, and stored back at both exits.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name identifies the field by name. The name is mapped to
          // its tag through the two sorted arrays; for example, "quality" is found at index 12 and
          // becomes tag 72. A name not in the list is kept as an unknown field, and the loop moves
          // on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_printTicketFieldNames, field_name, global::System.StringComparer.Ordinal);
            if (field_ordinal >= 0)
              tag = _printTicketFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is never a valid field.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            // An end-group tag ends a group this message was read from. Any other unrecognised tag
            // is kept in the unknown fields rather than dropped.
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
            // Field 1. When ReadEnum maps the number to the enum, the has-flag is set. Otherwise,
            // an int number is saved as a varint under field number 1 and the has-flag stays
            // unset, so writing the ticket back still carries that number.
            case 8: {
              object unknown;
              if(input.ReadEnum(ref result.mediaSize_, out unknown)) {
                result.hasMediaSize = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            // Field 2. A repeated occurrence is merged into the value read so far instead of
            // replacing it. BuildPartial skips the nested required-field check, and the assignment
            // goes through the builder setter, which marks the field present.
            case 18: {
              global::Elravo.Common.Descriptor.Element.RectSize.Builder subBuilder = global::Elravo.Common.Descriptor.Element.RectSize.CreateBuilder();
              if (result.hasCustomMediaSize) {
                subBuilder.MergeFrom(CustomMediaSize);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CustomMediaSize = subBuilder.BuildPartial();
              break;
            }
            // Field 3. The has-flag takes whatever ReadBool returns.
            case 24: {
              result.hasBorderLess = input.ReadBool(ref result.borderLess_);
              break;
            }
            // Field 4. This and the later enum cases follow the field 1 pattern, each saving an
            // unmapped number under its own field number.
            case 32: {
              object unknown;
              if(input.ReadEnum(ref result.mediaType_, out unknown)) {
                result.hasMediaType = true;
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
              if(input.ReadEnum(ref result.orientation_, out unknown)) {
                result.hasOrientation = true;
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
              if(input.ReadEnum(ref result.inputTray_, out unknown)) {
                result.hasInputTray = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(6, (ulong)(int)unknown);
              }
              break;
            }
            case 56: {
              object unknown;
              if(input.ReadEnum(ref result.color_, out unknown)) {
                result.hasColor = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(7, (ulong)(int)unknown);
              }
              break;
            }
            // Field 8, merged across repeats like field 2.
            case 66: {
              global::Elravo.Common.Descriptor.Element.Resolution.Builder subBuilder = global::Elravo.Common.Descriptor.Element.Resolution.CreateBuilder();
              if (result.hasInputResolution) {
                subBuilder.MergeFrom(InputResolution);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              InputResolution = subBuilder.BuildPartial();
              break;
            }
            case 72: {
              object unknown;
              if(input.ReadEnum(ref result.quality_, out unknown)) {
                result.hasQuality = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(9, (ulong)(int)unknown);
              }
              break;
            }
            // Field 10, merged across repeats like field 2.
            case 82: {
              global::Elravo.Common.Descriptor.Element.PrintScaling.Builder subBuilder = global::Elravo.Common.Descriptor.Element.PrintScaling.CreateBuilder();
              if (result.hasScaling) {
                subBuilder.MergeFrom(Scaling);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Scaling = subBuilder.BuildPartial();
              break;
            }
            case 88: {
              object unknown;
              if(input.ReadEnum(ref result.layoutType_, out unknown)) {
                result.hasLayoutType = true;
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
              if(input.ReadEnum(ref result.layoutDirection_, out unknown)) {
                result.hasLayoutDirection = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(12, (ulong)(int)unknown);
              }
              break;
            }
            // Fields 13 and 14 follow the field 3 pattern.
            case 104: {
              result.hasCopyPrint = input.ReadBool(ref result.copyPrint_);
              break;
            }
            case 112: {
              result.hasLabelSlowDryingPrint = input.ReadBool(ref result.labelSlowDryingPrint_);
              break;
            }
          }
        }
        
        // Reached at the end of input; stores any unknown fields gathered on the way.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }


      /// <summary>
      /// Builder properties read from result without copying, and their setters route through the
      /// Set methods, which copy first.
      /// </summary>
      public bool HasMediaSize {
        get { return result.hasMediaSize; }
      }
      public global::Elravo.Common.Descriptor.Element.MediaSize MediaSize {
        get { return result.MediaSize; }
        set { SetMediaSize(value); }
      }
      /// <summary>
      /// Stores the enum value as given, with no check that it is defined. The parser, in contrast,
      /// diverts unmapped numbers into the unknown fields.
      /// </summary>
      public Builder SetMediaSize(global::Elravo.Common.Descriptor.Element.MediaSize value) {
        PrepareBuilder();
        result.hasMediaSize = true;
        result.mediaSize_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and puts back MEDIASIZE_UNKNOWN. The getter then returns that value while
      /// HasMediaSize is false, and since media size is required, IsInitialized turns false.
      /// </summary>
      public Builder ClearMediaSize() {
        PrepareBuilder();
        result.hasMediaSize = false;
        result.mediaSize_ = global::Elravo.Common.Descriptor.Element.MediaSize.MEDIASIZE_UNKNOWN;
        return this;
      }

      public bool HasCustomMediaSize {
        get { return result.hasCustomMediaSize; }
      }
      public global::Elravo.Common.Descriptor.Element.RectSize CustomMediaSize {
        get { return result.CustomMediaSize; }
        set { SetCustomMediaSize(value); }
      }
      /// <summary>
      /// Replaces the whole nested value. Null is rejected before any copy is made.
      /// </summary>
      public Builder SetCustomMediaSize(global::Elravo.Common.Descriptor.Element.RectSize value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCustomMediaSize = true;
        result.customMediaSize_ = value;
        return this;
      }
      /// <summary>
      /// Turns the nested builder into a message at call time with Build, whereas the parser uses
      /// BuildPartial.
      /// </summary>
      public Builder SetCustomMediaSize(global::Elravo.Common.Descriptor.Element.RectSize.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCustomMediaSize = true;
        result.customMediaSize_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into the current value only when one is present and is not the shared RectSize
      /// default; otherwise value is taken as is. If the current size sets some fields and value
      /// sets others, the result carries both, with value winning where both set the same scalar.
      /// </summary>
      public Builder MergeCustomMediaSize(global::Elravo.Common.Descriptor.Element.RectSize value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCustomMediaSize &&
            result.customMediaSize_ != global::Elravo.Common.Descriptor.Element.RectSize.DefaultInstance) {
            result.customMediaSize_ = global::Elravo.Common.Descriptor.Element.RectSize.CreateBuilder(result.customMediaSize_).MergeFrom(value).BuildPartial();
        } else {
          result.customMediaSize_ = value;
        }
        result.hasCustomMediaSize = true;
        return this;
      }
      /// <summary>
      /// Unlike the enum and bool clears, this resets to null, and the getter falls back to
      /// RectSize.DefaultInstance.
      /// </summary>
      public Builder ClearCustomMediaSize() {
        PrepareBuilder();
        result.hasCustomMediaSize = false;
        result.customMediaSize_ = null;
        return this;
      }

      public bool HasBorderLess {
        get { return result.hasBorderLess; }
      }
      public bool BorderLess {
        get { return result.BorderLess; }
        set { SetBorderLess(value); }
      }
      public Builder SetBorderLess(bool value) {
        PrepareBuilder();
        result.hasBorderLess = true;
        result.borderLess_ = value;
        return this;
      }
      /// <summary>
      /// Resets to false with the flag cleared, so the field is left out on write.
      /// </summary>
      public Builder ClearBorderLess() {
        PrepareBuilder();
        result.hasBorderLess = false;
        result.borderLess_ = false;
        return this;
      }

      public bool HasMediaType {
        get { return result.hasMediaType; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintMediaType MediaType {
        get { return result.MediaType; }
        set { SetMediaType(value); }
      }
      public Builder SetMediaType(global::Elravo.Common.Descriptor.Element.PrintMediaType value) {
        PrepareBuilder();
        result.hasMediaType = true;
        result.mediaType_ = value;
        return this;
      }
      /// <summary>
      /// Resets to PLAIN_PAPER. Media type is required, so IsInitialized stays false until it is
      /// set again.
      /// </summary>
      public Builder ClearMediaType() {
        PrepareBuilder();
        result.hasMediaType = false;
        result.mediaType_ = global::Elravo.Common.Descriptor.Element.PrintMediaType.PLAIN_PAPER;
        return this;
      }

      public bool HasOrientation {
        get { return result.hasOrientation; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintPageOrientation Orientation {
        get { return result.Orientation; }
        set { SetOrientation(value); }
      }
      public Builder SetOrientation(global::Elravo.Common.Descriptor.Element.PrintPageOrientation value) {
        PrepareBuilder();
        result.hasOrientation = true;
        result.orientation_ = value;
        return this;
      }
      /// <summary>
      /// Resets to PORTRAIT with the flag cleared.
      /// </summary>
      public Builder ClearOrientation() {
        PrepareBuilder();
        result.hasOrientation = false;
        result.orientation_ = global::Elravo.Common.Descriptor.Element.PrintPageOrientation.PORTRAIT;
        return this;
      }

      public bool HasInputTray {
        get { return result.hasInputTray; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintInputTray InputTray {
        get { return result.InputTray; }
        set { SetInputTray(value); }
      }
      public Builder SetInputTray(global::Elravo.Common.Descriptor.Element.PrintInputTray value) {
        PrepareBuilder();
        result.hasInputTray = true;
        result.inputTray_ = value;
        return this;
      }
      /// <summary>
      /// Resets to DEFAULT_TRAY with the flag cleared.
      /// </summary>
      public Builder ClearInputTray() {
        PrepareBuilder();
        result.hasInputTray = false;
        result.inputTray_ = global::Elravo.Common.Descriptor.Element.PrintInputTray.DEFAULT_TRAY;
        return this;
      }

      public bool HasColor {
        get { return result.hasColor; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintColor Color {
        get { return result.Color; }
        set { SetColor(value); }
      }
      public Builder SetColor(global::Elravo.Common.Descriptor.Element.PrintColor value) {
        PrepareBuilder();
        result.hasColor = true;
        result.color_ = value;
        return this;
      }
      /// <summary>
      /// Resets to BLACK_AND_WHITE. Color is required, so the ticket counts as uninitialized again.
      /// </summary>
      public Builder ClearColor() {
        PrepareBuilder();
        result.hasColor = false;
        result.color_ = global::Elravo.Common.Descriptor.Element.PrintColor.BLACK_AND_WHITE;
        return this;
      }

      public bool HasInputResolution {
        get { return result.hasInputResolution; }
      }
      public global::Elravo.Common.Descriptor.Element.Resolution InputResolution {
        get { return result.InputResolution; }
        set { SetInputResolution(value); }
      }
      /// <summary>
      /// Same null rule and replace behaviour as SetCustomMediaSize.
      /// </summary>
      public Builder SetInputResolution(global::Elravo.Common.Descriptor.Element.Resolution value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasInputResolution = true;
        result.inputResolution_ = value;
        return this;
      }
      /// <summary>
      /// Uses Build at call time, as the CustomMediaSize builder overload does.
      /// </summary>
      public Builder SetInputResolution(global::Elravo.Common.Descriptor.Element.Resolution.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasInputResolution = true;
        result.inputResolution_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeCustomMediaSize, keyed on Resolution.DefaultInstance.
      /// </summary>
      public Builder MergeInputResolution(global::Elravo.Common.Descriptor.Element.Resolution value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasInputResolution &&
            result.inputResolution_ != global::Elravo.Common.Descriptor.Element.Resolution.DefaultInstance) {
            result.inputResolution_ = global::Elravo.Common.Descriptor.Element.Resolution.CreateBuilder(result.inputResolution_).MergeFrom(value).BuildPartial();
        } else {
          result.inputResolution_ = value;
        }
        result.hasInputResolution = true;
        return this;
      }
      /// <summary>
      /// Resets to null; the getter then returns Resolution.DefaultInstance.
      /// </summary>
      public Builder ClearInputResolution() {
        PrepareBuilder();
        result.hasInputResolution = false;
        result.inputResolution_ = null;
        return this;
      }

      public bool HasQuality {
        get { return result.hasQuality; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintQualityType Quality {
        get { return result.Quality; }
        set { SetQuality(value); }
      }
      public Builder SetQuality(global::Elravo.Common.Descriptor.Element.PrintQualityType value) {
        PrepareBuilder();
        result.hasQuality = true;
        result.quality_ = value;
        return this;
      }
      /// <summary>
      /// Resets to DRAFT_QUALITY. Quality is required, so IsInitialized turns false.
      /// </summary>
      public Builder ClearQuality() {
        PrepareBuilder();
        result.hasQuality = false;
        result.quality_ = global::Elravo.Common.Descriptor.Element.PrintQualityType.DRAFT_QUALITY;
        return this;
      }

      public bool HasScaling {
        get { return result.hasScaling; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintScaling Scaling {
        get { return result.Scaling; }
        set { SetScaling(value); }
      }
      /// <summary>
      /// Same null rule and replace behaviour as SetCustomMediaSize.
      /// </summary>
      public Builder SetScaling(global::Elravo.Common.Descriptor.Element.PrintScaling value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScaling = true;
        result.scaling_ = value;
        return this;
      }
      public Builder SetScaling(global::Elravo.Common.Descriptor.Element.PrintScaling.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScaling = true;
        result.scaling_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same merge rule as MergeCustomMediaSize, keyed on PrintScaling.DefaultInstance.
      /// </summary>
      public Builder MergeScaling(global::Elravo.Common.Descriptor.Element.PrintScaling value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScaling &&
            result.scaling_ != global::Elravo.Common.Descriptor.Element.PrintScaling.DefaultInstance) {
            result.scaling_ = global::Elravo.Common.Descriptor.Element.PrintScaling.CreateBuilder(result.scaling_).MergeFrom(value).BuildPartial();
        } else {
          result.scaling_ = value;
        }
        result.hasScaling = true;
        return this;
      }
      /// <summary>
      /// Resets to null; the getter then returns PrintScaling.DefaultInstance.
      /// </summary>
      public Builder ClearScaling() {
        PrepareBuilder();
        result.hasScaling = false;
        result.scaling_ = null;
        return this;
      }

      public bool HasLayoutType {
        get { return result.hasLayoutType; }
      }
      public global::Elravo.Common.Descriptor.Element.LayoutType LayoutType {
        get { return result.LayoutType; }
        set { SetLayoutType(value); }
      }
      public Builder SetLayoutType(global::Elravo.Common.Descriptor.Element.LayoutType value) {
        PrepareBuilder();
        result.hasLayoutType = true;
        result.layoutType_ = value;
        return this;
      }
      /// <summary>
      /// Resets to L1IN1 with the flag cleared.
      /// </summary>
      public Builder ClearLayoutType() {
        PrepareBuilder();
        result.hasLayoutType = false;
        result.layoutType_ = global::Elravo.Common.Descriptor.Element.LayoutType.L1IN1;
        return this;
      }

      public bool HasLayoutDirection {
        get { return result.hasLayoutDirection; }
      }
      public global::Elravo.Common.Descriptor.Element.LayoutDirection LayoutDirection {
        get { return result.LayoutDirection; }
        set { SetLayoutDirection(value); }
      }
      public Builder SetLayoutDirection(global::Elravo.Common.Descriptor.Element.LayoutDirection value) {
        PrepareBuilder();
        result.hasLayoutDirection = true;
        result.layoutDirection_ = value;
        return this;
      }
      /// <summary>
      /// Restores RIGHT_THEN_BOTTOM, the same value the field holds in a new message.
      /// </summary>
      public Builder ClearLayoutDirection() {
        PrepareBuilder();
        result.hasLayoutDirection = false;
        result.layoutDirection_ = global::Elravo.Common.Descriptor.Element.LayoutDirection.RIGHT_THEN_BOTTOM;
        return this;
      }

      public bool HasCopyPrint {
        get { return result.hasCopyPrint; }
      }
      public bool CopyPrint {
        get { return result.CopyPrint; }
        set { SetCopyPrint(value); }
      }
      public Builder SetCopyPrint(bool value) {
        PrepareBuilder();
        result.hasCopyPrint = true;
        result.copyPrint_ = value;
        return this;
      }
      /// <summary>
      /// Resets to false with the flag cleared, like ClearBorderLess.
      /// </summary>
      public Builder ClearCopyPrint() {
        PrepareBuilder();
        result.hasCopyPrint = false;
        result.copyPrint_ = false;
        return this;
      }

      public bool HasLabelSlowDryingPrint {
        get { return result.hasLabelSlowDryingPrint; }
      }
      public bool LabelSlowDryingPrint {
        get { return result.LabelSlowDryingPrint; }
        set { SetLabelSlowDryingPrint(value); }
      }
      public Builder SetLabelSlowDryingPrint(bool value) {
        PrepareBuilder();
        result.hasLabelSlowDryingPrint = true;
        result.labelSlowDryingPrint_ = value;
        return this;
      }
      /// <summary>
      /// Resets to false with the flag cleared, like ClearBorderLess.
      /// </summary>
      public Builder ClearLabelSlowDryingPrint() {
        PrepareBuilder();
        result.hasLabelSlowDryingPrint = false;
        result.labelSlowDryingPrint_ = false;
        return this;
      }
    }
    /// <summary>
    /// Reads PrintTicketElement.Descriptor and discards the comparison so that class's static
    /// initialization runs before any PrintTicket member is used. The Descriptor and
    /// InternalFieldAccessors properties above read its static fields.
    /// </summary>
    static PrintTicket() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.PrintTicketElement.Descriptor, null);
    }
  }
  
}
