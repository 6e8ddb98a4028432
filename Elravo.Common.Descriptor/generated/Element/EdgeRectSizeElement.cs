// Generated from EdgeRectSizeElement.proto, a schema written from its callers, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static partial class EdgeRectSizeElement {
    /// <summary>
    /// Holds the EdgeRectSize schema and its generated message. The static class decodes an
    /// embedded descriptor and fills the shared descriptor and accessor-table fields, which
    /// EdgeRectSize reads through its Descriptor and InternalFieldAccessors properties. A message
    /// is immutable once built: every change goes through a Builder that copies on write. Parsing
    /// merges wire data into a Builder before BuildParsed returns the message. Each of the five
    /// optional fields keeps a has-flag beside its value, and only fields whose flag is set are
    /// sized, written or merged.
    /// </summary>
    internal static pbd::MessageDescriptor internal__static_Elravo_Common_Descriptor_Element_EdgeRectSize__Descriptor;
    /// <summary>
    /// Maps each descriptor field to the C# property named in the assigner's string array, one name
    /// per field in field order. EdgeRectSize.InternalFieldAccessors returns this table for
    /// name-based field access.
    /// </summary>
    internal static pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.EdgeRectSize, global::Elravo.Common.Descriptor.Element.EdgeRectSize.Builder> internal__static_Elravo_Common_Descriptor_Element_EdgeRectSize__FieldAccessorTable;

    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    private static pbd::FileDescriptor descriptor;
    public static pbd::FileDescriptor Descriptor {
      get { return descriptor; }
    }

    /// <summary>
    /// Runs once, before the first use of any static member. Until it finishes, the two internal
    /// fields above are null, which is why EdgeRectSize's own static constructor touches Descriptor
    /// first.
    /// </summary>
    static EdgeRectSizeElement() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChlFZGdlUmVjdFNpemVFbGVtZW50LnByb3RvEh9Sb2RlbS5Db21tb24uRGVz", 
            "Y3JpcHRvci5FbGVtZW50IsgBCgxFZGdlUmVjdFNpemUSDAoEbGVmdBgBIAEo", 
            "AhINCgVyaWdodBgCIAEoAhILCgN0b3AYAyABKAISDgoGYm90dG9tGAQgASgC", 
            "EkAKBHVuaXQYBSABKA4yMi5Sb2RlbS5Db21tb24uRGVzY3JpcHRvci5FbGVt", 
            "ZW50LkVkZ2VSZWN0U2l6ZS5Vbml0IjwKBFVuaXQSBgoCTW0QABIICgRJbmNo", 
            "EAESCQoFUmF0aW8QAhIOCgpVTklUX1BPSU5UEAMSBwoDUGl4EAQ="));
      // The library calls this with the built file. It must store root before reading
      // Descriptor.MessageTypes, because Descriptor returns that stored field.
      pbd::FileDescriptor.InternalDescriptorAssigner assigner = delegate(pbd::FileDescriptor root) {
        descriptor = root;
        // Index 0 is taken as the EdgeRectSize message type.
        internal__static_Elravo_Common_Descriptor_Element_EdgeRectSize__Descriptor = Descriptor.MessageTypes[0];
        internal__static_Elravo_Common_Descriptor_Element_EdgeRectSize__FieldAccessorTable = 
            new pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.EdgeRectSize, global::Elravo.Common.Descriptor.Element.EdgeRectSize.Builder>(internal__static_Elravo_Common_Descriptor_Element_EdgeRectSize__Descriptor,
                new string[] { "Left", "Right", "Top", "Bottom", "Unit", });
        pb::ExtensionRegistry registry = pb::ExtensionRegistry.CreateInstance();
        RegisterAllExtensions(registry);
        return registry;
      };
      // The empty dependency array means the file imports no other descriptors.
      pbd::FileDescriptor.InternalBuildGeneratedFileFrom(descriptorData,
          new pbd::FileDescriptor[] {
          }, assigner);
    }
  }
}

namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class EdgeRectSize : pb::GeneratedMessage<EdgeRectSize, EdgeRectSize.Builder> {
    private EdgeRectSize() { }
    /// <summary>
    /// Shared empty message. Every has-flag is false and every value is at its default, so Left
    /// reads 0 and Unit reads Mm.
    /// </summary>
    private static readonly EdgeRectSize defaultInstance = new EdgeRectSize().MakeReadOnly();
    /// <summary>
    /// Sorted by ordinal string order so MergeFrom can BinarySearch a field name. The indexes here
    /// are also what WriteTo uses to pick names.
    /// </summary>
    private static readonly string[] _edgeRectSizeFieldNames = new string[] { "bottom", "left", "right", "top", "unit" };
    /// <summary>
    /// Parallel to the sorted names. Each tag is the field number times 8 plus the wire type.
    /// Bottom is field 4 as a 32-bit value, so 4*8+5 = 37. Unit is field 5 as a varint, so 5*8+0 =
    /// 40.
    /// </summary>
    private static readonly uint[] _edgeRectSizeFieldTags = new uint[] { 37, 13, 21, 29, 40 };
    public static EdgeRectSize DefaultInstance {
      get { return defaultInstance; }
    }

    public override EdgeRectSize DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override EdgeRectSize ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Reading this goes through EdgeRectSizeElement, whose static constructor has filled the field
    /// before the value is returned.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.EdgeRectSizeElement.internal__static_Elravo_Common_Descriptor_Element_EdgeRectSize__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<EdgeRectSize, EdgeRectSize.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.EdgeRectSizeElement.internal__static_Elravo_Common_Descriptor_Element_EdgeRectSize__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// Mm is 0 and is the default for the unit field. MM names the same value 0, so the two
      /// compare equal.
      /// </summary>
      public enum Unit {
        Mm = 0,
        Inch = 1,
        Ratio = 2,
        UNIT_POINT = 3,
        Pix = 4,
        UNIT_X1_1000_INCH = 6,
        UNIT_X2_1EXP1_MM = 7,
        // Named by Elravo.ADK (037/048) and not held above
        INCHES = 5,
        MM = Mm,

      }

    }
    #endregion

    /// <summary>
    /// Field numbers 1 to 5 must agree with the tags in _edgeRectSizeFieldTags and with the numbers
    /// WriteTo passes to the output stream.
    /// </summary>
    public const int LeftFieldNumber = 1;
    /// <summary>
    /// Separates an explicit 0 from an unset field. HasLeft stays false until a setter or a parsed
    /// tag 13 sets it, while Left still reads 0.
    /// </summary>
    private bool hasLeft;
    private float left_ = 0F;
    public bool HasLeft {
      get { return hasLeft; }
    }
    public float Left {
      get { return left_; }
    }

    public const int RightFieldNumber = 2;
    private bool hasRight;
    private float right_ = 0F;
    public bool HasRight {
      get { return hasRight; }
    }
    public float Right {
      get { return right_; }
    }

    public const int TopFieldNumber = 3;
    private bool hasTop;
    private float top_ = 0F;
    public bool HasTop {
      get { return hasTop; }
    }
    public float Top {
      get { return top_; }
    }

    public const int BottomFieldNumber = 4;
    private bool hasBottom;
    private float bottom_ = 0F;
    public bool HasBottom {
      get { return hasBottom; }
    }
    public float Bottom {
      get { return bottom_; }
    }

    public const int UnitFieldNumber = 5;
    private bool hasUnit;
    private global::Elravo.Common.Descriptor.Element.EdgeRectSize.Types.Unit unit_ = global::Elravo.Common.Descriptor.Element.EdgeRectSize.Types.Unit.Mm;
    public bool HasUnit {
      get { return hasUnit; }
    }
    public global::Elravo.Common.Descriptor.Element.EdgeRectSize.Types.Unit Unit {
      get { return unit_; }
    }

    /// <summary>
    /// Always true, because the message has no required fields to check.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes the set fields in field-number order, then any unknown fields kept from parsing.
    /// CalcSerializedSize runs first so the size is already cached when writing starts.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _edgeRectSizeFieldNames;
      if (hasLeft) {
        // field_names is in sorted order, so its index differs from the field number: left is at
        // 1, right at 2, top at 3, bottom at 0 and unit at 4.
        output.WriteFloat(1, field_names[1], Left);
      }
      if (hasRight) {
        output.WriteFloat(2, field_names[2], Right);
      }
      if (hasTop) {
        output.WriteFloat(3, field_names[3], Top);
      }
      if (hasBottom) {
        output.WriteFloat(4, field_names[0], Bottom);
      }
      if (hasUnit) {
        // The enum goes out as its integer value. Values carried only in the unknown set are
        // written later by UnknownFields.WriteTo.
        output.WriteEnum(5, field_names[4], (int) Unit, Unit);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. The cache is never cleared; this holds because a built message is
    /// not changed again, since a Builder copies into a new instance before its next change.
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
    /// Adds the size of every set field plus the unknown fields, then caches the total. Example:
    /// with only Left set, the float costs one tag byte and four value bytes, so the size is 5.
    /// Setting Unit to Inch adds one tag byte and one varint byte, giving 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasLeft) {
        size += pb::CodedOutputStream.ComputeFloatSize(1, Left);
      }
      if (hasRight) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Right);
      }
      if (hasTop) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, Top);
      }
      if (hasBottom) {
        size += pb::CodedOutputStream.ComputeFloatSize(4, Bottom);
      }
      if (hasUnit) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) Unit);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges its input into a fresh Builder and returns BuildParsed.
    /// Fields absent from the input keep their defaults with clear has-flags.
    /// </summary>
    public static EdgeRectSize ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static EdgeRectSize ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static EdgeRectSize ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static EdgeRectSize ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static EdgeRectSize ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static EdgeRectSize ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix first, so several messages can follow each other in
    /// one stream.
    /// </summary>
    public static EdgeRectSize ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static EdgeRectSize ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static EdgeRectSize ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static EdgeRectSize ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Read-only state lives in the Builder's resultIsReadOnly flag, not
    /// in the message itself.
    /// </summary>
    private EdgeRectSize MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this message until its first change, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(EdgeRectSize prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<EdgeRectSize, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts from the shared DefaultInstance and marks it read-only, so the first setter copies
      /// the instance instead of changing the shared one.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(EdgeRectSize cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with DefaultInstance, a prototype or an already built message,
      /// and so must not be written.
      /// </summary>
      private bool resultIsReadOnly;
      private EdgeRectSize result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. When result is shared, a new message
      /// takes its place and the old one's set fields and unknown fields are merged in. Merging
      /// from DefaultInstance returns at once, so the first change on a fresh Builder does no
      /// copying.
      /// </summary>
      private EdgeRectSize PrepareBuilder() {
        if (resultIsReadOnly) {
          EdgeRectSize original = result;
          result = new EdgeRectSize();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override EdgeRectSize MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all field values and unknown fields by going back to the shared default, without
      /// allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied through
      /// MergeFrom so that neither clone's later changes reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.EdgeRectSize.Descriptor; }
      }

      public override EdgeRectSize DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.EdgeRectSize.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and hands it out. Any later setter on this Builder copies first, so
      /// the returned message is not changed. Calling this twice without changes in between returns
      /// the same instance.
      /// </summary>
      public override EdgeRectSize BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type go to the base class's descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is EdgeRectSize) {
          return MergeFrom((EdgeRectSize) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Set fields of other overwrite this Builder's values, and unset ones leave them alone.
      /// Example: merging {Top=2} into {Left=1, Top=5} gives {Left=1, Top=2}. Merging
      /// DefaultInstance changes nothing and skips the copy.
      /// </summary>
      public override Builder MergeFrom(EdgeRectSize other) {
        if (other == global::Elravo.Common.Descriptor.Element.EdgeRectSize.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLeft) {
          Left = other.Left;
        }
        if (other.HasRight) {
          Right = other.Right;
        }
        if (other.HasTop) {
          Top = other.Top;
        }
        if (other.HasBottom) {
          Bottom = other.Bottom;
        }
        if (other.HasUnit) {
          Unit = other.Unit;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input. A tag of 0 that comes with a name is
      /// looked up in the sorted names, so "top" becomes tag 29. Unmatched names and numbered tags
      /// not listed below are collected as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears. It is stored back into UnknownFields
        // before either return.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_edgeRectSizeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _edgeRectSizeFieldTags[field_ordinal];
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
              // A tag of 0 without a name cannot name a field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group nested in another
              // message. Fields read so far are kept.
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
            case 13: {
              // The has-flag takes ReadFloat's return value, so the field counts as present only
              // when a value was actually read.
              result.hasLeft = input.ReadFloat(ref result.left_);
              break;
            }
            case 21: {
              result.hasRight = input.ReadFloat(ref result.right_);
              break;
            }
            case 29: {
              result.hasTop = input.ReadFloat(ref result.top_);
              break;
            }
            case 37: {
              result.hasBottom = input.ReadFloat(ref result.bottom_);
              break;
            }
            case 40: {
              object unknown;
              // When ReadEnum does not accept the number and reports it as an int, the number is
              // saved as unknown varint field 5 so that WriteTo emits it again. hasUnit keeps its
              // previous state.
              if(input.ReadEnum(ref result.unit_, out unknown)) {
                result.hasUnit = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(5, (ulong)(int)unknown);
              }
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasLeft {
        get { return result.hasLeft; }
      }
      public float Left {
        get { return result.Left; }
        set { SetLeft(value); }
      }
      /// <summary>
      /// Any value, including 0, marks the field present, so it is written even when it equals the
      /// default.
      /// </summary>
      public Builder SetLeft(float value) {
        PrepareBuilder();
        result.hasLeft = true;
        result.left_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field is left out of WriteTo and
      /// SerializedSize.
      /// </summary>
      public Builder ClearLeft() {
        PrepareBuilder();
        result.hasLeft = false;
        result.left_ = 0F;
        return this;
      }

      public bool HasRight {
        get { return result.hasRight; }
      }
      public float Right {
        get { return result.Right; }
        set { SetRight(value); }
      }
      public Builder SetRight(float value) {
        PrepareBuilder();
        result.hasRight = true;
        result.right_ = value;
        return this;
      }
      public Builder ClearRight() {
        PrepareBuilder();
        result.hasRight = false;
        result.right_ = 0F;
        return this;
      }

      public bool HasTop {
        get { return result.hasTop; }
      }
      public float Top {
        get { return result.Top; }
        set { SetTop(value); }
      }
      public Builder SetTop(float value) {
        PrepareBuilder();
        result.hasTop = true;
        result.top_ = value;
        return this;
      }
      public Builder ClearTop() {
        PrepareBuilder();
        result.hasTop = false;
        result.top_ = 0F;
        return this;
      }

      public bool HasBottom {
        get { return result.hasBottom; }
      }
      public float Bottom {
        get { return result.Bottom; }
        set { SetBottom(value); }
      }
      public Builder SetBottom(float value) {
        PrepareBuilder();
        result.hasBottom = true;
        result.bottom_ = value;
        return this;
      }
      public Builder ClearBottom() {
        PrepareBuilder();
        result.hasBottom = false;
        result.bottom_ = 0F;
        return this;
      }

      public bool HasUnit {
        get { return result.hasUnit; }
      }
      public global::Elravo.Common.Descriptor.Element.EdgeRectSize.Types.Unit Unit {
        get { return result.Unit; }
        set { SetUnit(value); }
      }
      public Builder SetUnit(global::Elravo.Common.Descriptor.Element.EdgeRectSize.Types.Unit value) {
        PrepareBuilder();
        result.hasUnit = true;
        result.unit_ = value;
        return this;
      }
      /// <summary>
      /// Resets to Mm, the same default the message field starts with.
      /// </summary>
      public Builder ClearUnit() {
        PrepareBuilder();
        result.hasUnit = false;
        result.unit_ = global::Elravo.Common.Descriptor.Element.EdgeRectSize.Types.Unit.Mm;
        return this;
      }

    }
    /// <summary>
    /// Reading EdgeRectSizeElement.Descriptor forces that class's static constructor to run, so the
    /// descriptor and accessor table are set before any EdgeRectSize member needs them. The
    /// comparison result is discarded.
    /// </summary>
    static EdgeRectSize() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.EdgeRectSizeElement.Descriptor, null);
    }
  }

}
#endregion Designer generated code
