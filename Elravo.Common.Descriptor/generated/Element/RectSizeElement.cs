// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Element.RectSizeElement embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class RectSize : pb::GeneratedMessage<RectSize, RectSize.Builder> {
    /// <summary>
    /// Private, so instances come only from the shared default instance, a Builder, or the
    /// ParseFrom methods, which themselves go through a Builder.
    /// </summary>
    private RectSize() { }
    /// <summary>
    /// Shared message with every field unset. DefaultInstance returns it, and a new Builder starts
    /// from it as a read-only result.
    /// </summary>
    private static readonly RectSize defaultInstance = new RectSize().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order so MergeFrom can binary-search a field name. Entry i pairs with
    /// _rectSizeFieldTags[i], and WriteTo uses the same order, which is why Width reads index 4.
    /// </summary>
    private static readonly string[] _rectSizeFieldNames = new string[] { "height", "horizontal_offset", "unit", "vertical_offset", "width" };
    /// <summary>
    /// Wire tags parallel to the names above. Each is the field number shifted left three bits with
    /// varint wire type 0: height is field 2, so 2 &lt;&lt; 3 = 16, and width is field 1, giving 8.
    /// </summary>
    private static readonly uint[] _rectSizeFieldTags = new uint[] { 16, 32, 24, 40, 8 };
    public static RectSize DefaultInstance {
      get { return defaultInstance; }
    }

    public override RectSize DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override RectSize ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Returns the message descriptor held by RectSizeElement. The static constructor at the end of
    /// this class has already made RectSizeElement initialize.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.RectSizeElement.internal__static_Elravo_Common_Descriptor_Element_RectSize__Descriptor; }
    }

    /// <summary>
    /// Gives the GeneratedMessage base class the table it uses to reach these fields through their
    /// descriptors.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<RectSize, RectSize.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.RectSizeElement.internal__static_Elravo_Common_Descriptor_Element_RectSize__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// No member has the value 0. Inch and Mm share numbers with MILL_INCH and MILL_METER, so
      /// they compare equal to them, and Enum.ToString may print either name.
      /// </summary>
      public enum Unit {
        MILL_INCH = 1,
        MILL_METER = 2,
        // Named by Elravo.ADK (037/048) and not held above
        Inch = MILL_INCH,
        Mm = MILL_METER,

      }

    }
    #endregion

    /// <summary>
    /// Every field keeps a has-flag beside its value. The getter returns 0 when the field was never
    /// set, so only HasWidth tells an explicit 0 from an absent field.
    /// </summary>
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

    public const int UnitFieldNumber = 3;
    private bool hasUnit;
    /// <summary>
    /// Starts at MILL_METER rather than the first member, so an unset Unit reads as MILL_METER
    /// while HasUnit stays false.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.RectSize.Types.Unit unit_ = global::Elravo.Common.Descriptor.Element.RectSize.Types.Unit.MILL_METER;
    public bool HasUnit {
      get { return hasUnit; }
    }
    public global::Elravo.Common.Descriptor.Element.RectSize.Types.Unit Unit {
      get { return unit_; }
    }

    public const int HorizontalOffsetFieldNumber = 4;
    private bool hasHorizontalOffset;
    private int horizontalOffset_ = 0;
    public bool HasHorizontalOffset {
      get { return hasHorizontalOffset; }
    }
    public int HorizontalOffset {
      get { return horizontalOffset_; }
    }

    public const int VerticalOffsetFieldNumber = 5;
    private bool hasVerticalOffset;
    private int verticalOffset_ = 0;
    public bool HasVerticalOffset {
      get { return hasVerticalOffset; }
    }
    public int VerticalOffset {
      get { return verticalOffset_; }
    }

    /// <summary>
    /// Always true: no field is required, so any mix of set and unset fields counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Calls CalcSerializedSize first so the size is memoized. It then writes, in field-number
    /// order, only the fields whose has-flag is set, followed by any unknown fields kept from
    /// parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _rectSizeFieldNames;
      if (hasWidth) {
        output.WriteInt32(1, field_names[4], Width);
      }
      if (hasHeight) {
        output.WriteInt32(2, field_names[0], Height);
      }
      if (hasUnit) {
        output.WriteEnum(3, field_names[2], (int) Unit, Unit);
      }
      if (hasHorizontalOffset) {
        output.WriteInt32(4, field_names[1], HorizontalOffset);
      }
      if (hasVerticalOffset) {
        output.WriteInt32(5, field_names[3], VerticalOffset);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed, since a real size is never negative.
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
    /// Sums the encoded size of each present field plus the unknown fields, then caches the total.
    /// For example, width 100 alone gives 1 tag byte plus 1 varint byte, so 2. A negative int32
    /// takes a 10-byte varint, so width -1 gives 11.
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
      if (hasUnit) {
        size += pb::CodedOutputStream.ComputeEnumSize(3, (int) Unit);
      }
      if (hasHorizontalOffset) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, HorizontalOffset);
      }
      if (hasVerticalOffset) {
        size += pb::CodedOutputStream.ComputeInt32Size(5, VerticalOffset);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts a fresh Builder, merges the input and calls BuildParsed, so
    /// every parse returns a new read-only message. Unrecognised fields are kept rather than
    /// dropped.
    /// </summary>
    public static RectSize ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static RectSize ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static RectSize ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static RectSize ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static RectSize ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static RectSize ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can sit one
    /// after another in one stream.
    /// </summary>
    public static RectSize ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static RectSize ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static RectSize ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static RectSize ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance unchanged. Read-only status is tracked by the Builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private RectSize MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// ToBuilder and CreateBuilder(prototype) share the existing message instead of copying it. The
    /// copy is made by PrepareBuilder on the first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(RectSize prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<RectSize, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares DefaultInstance marked read-only, so no message is allocated until a setter or
      /// merge runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(RectSize cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with DefaultInstance, a prototype or an already-built message,
      /// and so must not be written.
      /// </summary>
      private bool resultIsReadOnly;
      private RectSize result;

      /// <summary>
      /// Copy-on-write step that every setter, clearer and merge runs before writing. A shared
      /// result is swapped for a new RectSize and the old values are merged in, so messages already
      /// handed out never change. The flag is cleared before the merge so that the merge's own
      /// PrepareBuilder call does not copy again.
      /// </summary>
      private RectSize PrepareBuilder() {
        if (resultIsReadOnly) {
          RectSize original = result;
          result = new RectSize();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override RectSize MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to sharing DefaultInstance instead of clearing fields in place, so a message
      /// already built from this builder keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared by the clone. A private one is copied through
      /// MergeFrom so the two builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.RectSize.Descriptor; }
      }

      public override RectSize DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.RectSize.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it, so later edits through this builder copy first.
      /// Calling it again without changes returns the same instance.
      /// </summary>
      public override RectSize BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is RectSize) {
          return MergeFrom((RectSize) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields set in other, overwriting this builder's values. Fields unset in
      /// other are left alone. For example, this has width 5 and other has width 7 and height 3,
      /// giving width 7 and height 3. Merging DefaultInstance returns at once because it has
      /// nothing set.
      /// </summary>
      public override Builder MergeFrom(RectSize other) {
        if (other == global::Elravo.Common.Descriptor.Element.RectSize.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasWidth) {
          Width = other.Width;
        }
        if (other.HasHeight) {
          Height = other.Height;
        }
        if (other.HasUnit) {
          Unit = other.Unit;
        }
        if (other.HasHorizontalOffset) {
          HorizontalOffset = other.HorizontalOffset;
        }
        if (other.HasVerticalOffset) {
          VerticalOffset = other.VerticalOffset;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. A zero tag with a field name
      /// means the input reports fields by name. The name is looked up and turned into its wire
      /// tag, for example "unit" gives index 2 and so 24. Names that are not found go to the
      /// unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when an unknown field or enum number turns up, starting from the unknown
        // fields already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_rectSizeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _rectSizeFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is not a valid field and aborts the parse with an exception.
            // Fields read before it stay in the builder.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends this message when it is read as a group inside an enclosing message.
              // Collected unknown fields are saved first.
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
            // ReadInt32 reports whether a value was read, and that result becomes the has-flag.
            case 8: {
              result.hasWidth = input.ReadInt32(ref result.width_);
              break;
            }
            case 16: {
              result.hasHeight = input.ReadInt32(ref result.height_);
              break;
            }
            // A number outside Unit is not stored in unit_ and leaves HasUnit as it was. It is
            // kept as unknown varint field 3, so WriteTo still emits it. For example, 7 on the
            // wire leaves Unit unchanged.
            case 24: {
              object unknown;
              if(input.ReadEnum(ref result.unit_, out unknown)) {
                result.hasUnit = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(3, (ulong)(int)unknown);
              }
              break;
            }
            case 32: {
              result.hasHorizontalOffset = input.ReadInt32(ref result.horizontalOffset_);
              break;
            }
            case 40: {
              result.hasVerticalOffset = input.ReadInt32(ref result.verticalOffset_);
              break;
            }
          }
        }

        // The collected set replaces the builder's unknown fields. It was seeded from them, so
        // earlier entries are not lost.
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
      /// Marks the field present even for 0, so an explicit zero width is written on output. The
      /// other setters follow the same pattern.
      /// </summary>
      public Builder SetWidth(int value) {
        PrepareBuilder();
        result.hasWidth = true;
        result.width_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field is omitted from output and reads 0.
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

      public bool HasUnit {
        get { return result.hasUnit; }
      }
      public global::Elravo.Common.Descriptor.Element.RectSize.Types.Unit Unit {
        get { return result.Unit; }
        set { SetUnit(value); }
      }
      public Builder SetUnit(global::Elravo.Common.Descriptor.Element.RectSize.Types.Unit value) {
        PrepareBuilder();
        result.hasUnit = true;
        result.unit_ = value;
        return this;
      }
      /// <summary>
      /// Restores MILL_METER, the field's starting default, not the first enum member.
      /// </summary>
      public Builder ClearUnit() {
        PrepareBuilder();
        result.hasUnit = false;
        result.unit_ = global::Elravo.Common.Descriptor.Element.RectSize.Types.Unit.MILL_METER;
        return this;
      }

      public bool HasHorizontalOffset {
        get { return result.hasHorizontalOffset; }
      }
      public int HorizontalOffset {
        get { return result.HorizontalOffset; }
        set { SetHorizontalOffset(value); }
      }
      public Builder SetHorizontalOffset(int value) {
        PrepareBuilder();
        result.hasHorizontalOffset = true;
        result.horizontalOffset_ = value;
        return this;
      }
      public Builder ClearHorizontalOffset() {
        PrepareBuilder();
        result.hasHorizontalOffset = false;
        result.horizontalOffset_ = 0;
        return this;
      }

      public bool HasVerticalOffset {
        get { return result.hasVerticalOffset; }
      }
      public int VerticalOffset {
        get { return result.VerticalOffset; }
        set { SetVerticalOffset(value); }
      }
      public Builder SetVerticalOffset(int value) {
        PrepareBuilder();
        result.hasVerticalOffset = true;
        result.verticalOffset_ = value;
        return this;
      }
      public Builder ClearVerticalOffset() {
        PrepareBuilder();
        result.hasVerticalOffset = false;
        result.verticalOffset_ = 0;
        return this;
      }

    }
    /// <summary>
    /// Reads RectSizeElement.Descriptor only for its side effect: RectSizeElement's initialization
    /// runs before RectSize's descriptor or accessor table is used. The comparison result is
    /// discarded.
    /// </summary>
    static RectSize() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.RectSizeElement.Descriptor, null);
    }
  }

}
#endregion Designer generated code
