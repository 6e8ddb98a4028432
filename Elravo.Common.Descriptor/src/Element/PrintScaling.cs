/*
 * Holds one print scaling setting as a protobuf message: a scaling mode, a horizontal and a
 * vertical scale factor, and a horizontal and a vertical alignment, each paired with a flag that
 * records whether it was set. Callers make instances through the nested Builder. The builder
 * copies the message on its first write, fills it from setters, from another message or from a
 * coded input stream, and then hands it back through BuildPartial. WriteTo and CalcSerializedSize
 * emit only the flagged fields plus any preserved unknown fields, and they cache the byte count.
 * The descriptor and field accessors are read from PrintScalingElement, whose static setup the
 * static constructor here forces to run first.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  
  /// <summary>
  /// Immutable once handed out by a builder, because no public member writes its fields and Builder
  /// changes only a private copy.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class PrintScaling : pb::GeneratedMessage<PrintScaling, PrintScaling.Builder> {
    private PrintScaling() { }
    /// <summary>
    /// The shared empty message that every new or cleared Builder starts from; MergeFrom recognises
    /// it by reference and skips it.
    /// </summary>
    private static readonly PrintScaling defaultInstance = new PrintScaling().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally so Array.BinarySearch in MergeFrom can find a name. _printScalingFieldTags
    /// is parallel to it, so the tag at index i belongs to the name at index i. WriteTo uses the
    /// same indexes: 2 for "scaling", 0 and 4 for the scale factors, 1 and 3 for the alignments.
    /// </summary>
    private static readonly string[] _printScalingFieldNames = new string[] { "holizontal_scaling_for_custom_scaling", "horizontal_align_for_custom_scaling", "scaling", "vertical_align_for_custom_scaling", "vertical_scaling_for_custom_scaling" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, ORed with the wire type. Field 1 is a
    /// varint, so 1&lt;&lt;3|0 = 8. The floats use the 32-bit type 5, giving 2&lt;&lt;3|5 = 21 and
    /// 3&lt;&lt;3|5 = 29. The alignment enums give 32 and 40.
    /// </summary>
    private static readonly uint[] _printScalingFieldTags = new uint[] { 21, 32, 8, 40, 29 };

    public const int ScalingFieldNumber = 1;
    /// <summary>
    /// The flag, not the value, decides whether the field is written, sized and merged, so a field
    /// set to its default still counts as present.
    /// </summary>
    private bool hasScaling;
    /// <summary>
    /// Unset, the field reports NO_SCALLING_AT_ORIGIN (value 1) rather than the member with value
    /// 0.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType scaling_ = global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType.NO_SCALLING_AT_ORIGIN;

    public const int HolizontalScalingForCustomScalingFieldNumber = 2;
    private bool hasHolizontalScalingForCustomScaling;
    /// <summary>
    /// Unset scale factors read as 1F, and ClearHolizontalScalingForCustomScaling restores that
    /// value.
    /// </summary>
    private float holizontalScalingForCustomScaling_ = 1F;

    public const int VerticalScalingForCustomScalingFieldNumber = 3;
    private bool hasVerticalScalingForCustomScaling;
    private float verticalScalingForCustomScaling_ = 1F;

    public const int HorizontalAlignForCustomScalingFieldNumber = 4;
    private bool hasHorizontalAlignForCustomScaling;
    private global::Elravo.Common.Descriptor.Element.PrintScaling.Types.HorizontalAlignment horizontalAlignForCustomScaling_ = global::Elravo.Common.Descriptor.Element.PrintScaling.Types.HorizontalAlignment.HCENTER;

    public const int VerticalAlignForCustomScalingFieldNumber = 5;
    private bool hasVerticalAlignForCustomScaling;
    private global::Elravo.Common.Descriptor.Element.PrintScaling.Types.VerticalAlignment verticalAlignForCustomScaling_ = global::Elravo.Common.Descriptor.Element.PrintScaling.Types.VerticalAlignment.VCENTER;

    /// <summary>
    /// -1 means not yet computed; any other value is the cached total. Nothing resets it, so it
    /// stays correct only because a message's fields do not change after a builder hands the
    /// message out.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public static PrintScaling DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PrintScaling DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PrintScaling ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.PrintScalingElement.internal__static_Elravo_Common_Descriptor_Element_PrintScaling__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<global::Elravo.Common.Descriptor.Element.PrintScaling, global::Elravo.Common.Descriptor.Element.PrintScaling.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.PrintScalingElement.internal__static_Elravo_Common_Descriptor_Element_PrintScaling__FieldAccessorTable; }
    }
    
    public bool HasScaling {
      get { return hasScaling; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType Scaling {
      get { return scaling_; }
    }
    
    public bool HasHolizontalScalingForCustomScaling {
      get { return hasHolizontalScalingForCustomScaling; }
    }
    public float HolizontalScalingForCustomScaling {
      get { return holizontalScalingForCustomScaling_; }
    }
    
    public bool HasVerticalScalingForCustomScaling {
      get { return hasVerticalScalingForCustomScaling; }
    }
    public float VerticalScalingForCustomScaling {
      get { return verticalScalingForCustomScaling_; }
    }
    
    public bool HasHorizontalAlignForCustomScaling {
      get { return hasHorizontalAlignForCustomScaling; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintScaling.Types.HorizontalAlignment HorizontalAlignForCustomScaling {
      get { return horizontalAlignForCustomScaling_; }
    }
    
    public bool HasVerticalAlignForCustomScaling {
      get { return hasVerticalAlignForCustomScaling; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintScaling.Types.VerticalAlignment VerticalAlignForCustomScaling {
      get { return verticalAlignForCustomScaling_; }
    }
    
    /// <summary>
    /// No field is required, so this is always true and the message never fails the initialization
    /// check.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes fields in number order 1 to 5 and then the unknown fields. Calling CalcSerializedSize
    /// first fills the size cache before any bytes go out.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _printScalingFieldNames;
      if (hasScaling) {
        output.WriteEnum(1, field_names[2], (int) Scaling, Scaling);
      }
      if (hasHolizontalScalingForCustomScaling) {
        output.WriteFloat(2, field_names[0], HolizontalScalingForCustomScaling);
      }
      if (hasVerticalScalingForCustomScaling) {
        output.WriteFloat(3, field_names[4], VerticalScalingForCustomScaling);
      }
      if (hasHorizontalAlignForCustomScaling) {
        output.WriteEnum(4, field_names[1], (int) HorizontalAlignForCustomScaling, HorizontalAlignForCustomScaling);
      }
      if (hasVerticalAlignForCustomScaling) {
        output.WriteEnum(5, field_names[3], (int) VerticalAlignForCustomScaling, VerticalAlignForCustomScaling);
      }
      UnknownFields.WriteTo(output);
    }
    
    public override int SerializedSize {
      get {
        // Returns the cached size when one exists; otherwise it computes the size and caches it.
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }
    
    /// <summary>
    /// Sums the tag and value size of each flagged field. A float is a 1-byte tag plus 4 bytes, so
    /// a message holding only the two scale factors measures 5 + 5 = 10 bytes, plus any unknown
    /// fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasScaling) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Scaling);
      }
      if (hasHolizontalScalingForCustomScaling) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, HolizontalScalingForCustomScaling);
      }
      if (hasVerticalScalingForCustomScaling) {
        size += pb::CodedOutputStream.ComputeFloatSize(3, VerticalScalingForCustomScaling);
      }
      if (hasHorizontalAlignForCustomScaling) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) HorizontalAlignForCustomScaling);
      }
      if (hasVerticalAlignForCustomScaling) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) VerticalAlignForCustomScaling);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges its input into a fresh builder and returns the result through
    /// BuildParsed. The delimited variants read a length prefix first, then only that many bytes.
    /// </summary>
    public static PrintScaling ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PrintScaling ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PrintScaling ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PrintScaling ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PrintScaling ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PrintScaling ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PrintScaling ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PrintScaling ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PrintScaling ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PrintScaling ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance without freezing anything; read-only state lives only in
    /// Builder.resultIsReadOnly.
    /// </summary>
    private PrintScaling MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first write, so calling ToBuilder alone
    /// allocates no copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PrintScaling prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<PrintScaling, Builder> {
      /// <summary>
      /// True while result is shared (the default instance, a prototype or an already built
      /// message). Every write must pass through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;
      private PrintScaling result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PrintScaling cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write. While result is shared, it swaps in a new PrintScaling and merges the old
      /// one into it. When the old one is DefaultInstance, that merge returns at once, leaving a
      /// fresh message with the same defaults.
      /// </summary>
      private PrintScaling PrepareBuilder() {
        if (resultIsReadOnly) {
          PrintScaling original = result;
          result = new PrintScaling();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override PrintScaling MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops all fields and unknown fields by pointing back at the shared default, without
      /// allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can simply be shared. A result still being edited must be copied,
      /// through MergeFrom, so the two builders do not write into one object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.PrintScaling.Descriptor; }
      }
      
      public override global::Elravo.Common.Descriptor.Element.PrintScaling DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.PrintScaling.DefaultInstance; }
      }
      
      /// <summary>
      /// After this, the builder treats the returned message as shared, so later setters copy it
      /// first and the returned message stays unchanged.
      /// </summary>
      public override PrintScaling BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Input that is not a PrintScaling falls to the library's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PrintScaling) {
          return MergeFrom((PrintScaling) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only fields flagged in other overwrite this builder's values, and unflagged ones are kept.
      /// For example, if other has only the vertical scale set to 2, this builder keeps its scaling
      /// mode and takes 2.
      /// </summary>
      public override Builder MergeFrom(PrintScaling other) {
        if (other == global::Elravo.Common.Descriptor.Element.PrintScaling.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasScaling) {
          Scaling = other.Scaling;
        }
        if (other.HasHolizontalScalingForCustomScaling) {
          HolizontalScalingForCustomScaling = other.HolizontalScalingForCustomScaling;
        }
        if (other.HasVerticalScalingForCustomScaling) {
          VerticalScalingForCustomScaling = other.VerticalScalingForCustomScaling;
        }
        if (other.HasHorizontalAlignForCustomScaling) {
          HorizontalAlignForCustomScaling = other.HorizontalAlignForCustomScaling;
        }
        if (other.HasVerticalAlignForCustomScaling) {
          VerticalAlignForCustomScaling = other.VerticalAlignForCustomScaling;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags fill result
      /// directly; anything else is kept in the unknown-field set so it survives a later WriteTo.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input identifies fields by name. The binary search
          // maps, for example, "scaling" at index 2 to tag 8, and the switch below then handles it
          // like binary input.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_printScalingFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _printScalingFieldTags[field_ordinal];
            else {
              // The unknown-field builder is created lazily, seeded with the existing unknown
              // fields so earlier ones are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name is not a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group, so the collected
              // unknown fields are stored before returning.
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
            case 8: {
              object unknown;
              // ReadEnum returns true only for a value that is a defined ScalingType member. Any
              // other integer is kept as varint field 1 among the unknown fields, so it
              // round-trips, and hasScaling keeps its previous value.
              if(input.ReadEnum(ref result.scaling_, out unknown)) {
                result.hasScaling = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 21: {
              // The has flag takes ReadFloat's return value, so it is set only when a float was
              // actually read.
              result.hasHolizontalScalingForCustomScaling = input.ReadFloat(ref result.holizontalScalingForCustomScaling_);
              break;
            }
            case 29: {
              result.hasVerticalScalingForCustomScaling = input.ReadFloat(ref result.verticalScalingForCustomScaling_);
              break;
            }
            case 32: {
              object unknown;
              if(input.ReadEnum(ref result.horizontalAlignForCustomScaling_, out unknown)) {
                result.hasHorizontalAlignForCustomScaling = true;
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
              if(input.ReadEnum(ref result.verticalAlignForCustomScaling_, out unknown)) {
                result.hasVerticalAlignForCustomScaling = true;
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
        
        // Stores the unknown fields only when at least one was met, leaving the existing set
        // otherwise untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasScaling {
        get { return result.hasScaling; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType Scaling {
        get { return result.Scaling; }
        set { SetScaling(value); }
      }
      /// <summary>
      /// Each setter calls PrepareBuilder before writing, so a shared instance is never changed. It
      /// sets the has flag and returns the builder for chaining.
      /// </summary>
      public Builder SetScaling(global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType value) {
        PrepareBuilder();
        result.hasScaling = true;
        result.scaling_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the value, so the message reads exactly as if the field
      /// had never been set.
      /// </summary>
      public Builder ClearScaling() {
        PrepareBuilder();
        result.hasScaling = false;
        result.scaling_ = global::Elravo.Common.Descriptor.Element.PrintScaling.Types.ScalingType.NO_SCALLING_AT_ORIGIN;
        return this;
      }
      
      public bool HasHolizontalScalingForCustomScaling {
        get { return result.hasHolizontalScalingForCustomScaling; }
      }
      public float HolizontalScalingForCustomScaling {
        get { return result.HolizontalScalingForCustomScaling; }
        set { SetHolizontalScalingForCustomScaling(value); }
      }
      public Builder SetHolizontalScalingForCustomScaling(float value) {
        PrepareBuilder();
        result.hasHolizontalScalingForCustomScaling = true;
        result.holizontalScalingForCustomScaling_ = value;
        return this;
      }
      public Builder ClearHolizontalScalingForCustomScaling() {
        PrepareBuilder();
        result.hasHolizontalScalingForCustomScaling = false;
        result.holizontalScalingForCustomScaling_ = 1F;
        return this;
      }
      
      public bool HasVerticalScalingForCustomScaling {
        get { return result.hasVerticalScalingForCustomScaling; }
      }
      public float VerticalScalingForCustomScaling {
        get { return result.VerticalScalingForCustomScaling; }
        set { SetVerticalScalingForCustomScaling(value); }
      }
      public Builder SetVerticalScalingForCustomScaling(float value) {
        PrepareBuilder();
        result.hasVerticalScalingForCustomScaling = true;
        result.verticalScalingForCustomScaling_ = value;
        return this;
      }
      public Builder ClearVerticalScalingForCustomScaling() {
        PrepareBuilder();
        result.hasVerticalScalingForCustomScaling = false;
        result.verticalScalingForCustomScaling_ = 1F;
        return this;
      }
      
      public bool HasHorizontalAlignForCustomScaling {
        get { return result.hasHorizontalAlignForCustomScaling; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintScaling.Types.HorizontalAlignment HorizontalAlignForCustomScaling {
        get { return result.HorizontalAlignForCustomScaling; }
        set { SetHorizontalAlignForCustomScaling(value); }
      }
      public Builder SetHorizontalAlignForCustomScaling(global::Elravo.Common.Descriptor.Element.PrintScaling.Types.HorizontalAlignment value) {
        PrepareBuilder();
        result.hasHorizontalAlignForCustomScaling = true;
        result.horizontalAlignForCustomScaling_ = value;
        return this;
      }
      public Builder ClearHorizontalAlignForCustomScaling() {
        PrepareBuilder();
        result.hasHorizontalAlignForCustomScaling = false;
        result.horizontalAlignForCustomScaling_ = global::Elravo.Common.Descriptor.Element.PrintScaling.Types.HorizontalAlignment.HCENTER;
        return this;
      }
      
      public bool HasVerticalAlignForCustomScaling {
        get { return result.hasVerticalAlignForCustomScaling; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintScaling.Types.VerticalAlignment VerticalAlignForCustomScaling {
        get { return result.VerticalAlignForCustomScaling; }
        set { SetVerticalAlignForCustomScaling(value); }
      }
      public Builder SetVerticalAlignForCustomScaling(global::Elravo.Common.Descriptor.Element.PrintScaling.Types.VerticalAlignment value) {
        PrepareBuilder();
        result.hasVerticalAlignForCustomScaling = true;
        result.verticalAlignForCustomScaling_ = value;
        return this;
      }
      public Builder ClearVerticalAlignForCustomScaling() {
        PrepareBuilder();
        result.hasVerticalAlignForCustomScaling = false;
        result.verticalAlignForCustomScaling_ = global::Elravo.Common.Descriptor.Element.PrintScaling.Types.VerticalAlignment.VCENTER;
        return this;
      }
    }
    /// <summary>
    /// Reading PrintScalingElement.Descriptor forces that class's static constructor to run, which
    /// fills the descriptor and accessor-table fields that Descriptor and InternalFieldAccessors
    /// return.
    /// </summary>
    static PrintScaling() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.PrintScalingElement.Descriptor, null);
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static class Types {
      /// <summary>
      /// Values travel as varints under field 1; a value that ReadEnum does not accept lands in the
      /// unknown fields instead.
      /// </summary>
      public enum ScalingType {
        CUSTOM_SCALING = 0,
        NO_SCALLING_AT_ORIGIN = 1,
        FIT_TO_IMAGEABLE_AREA = 2,
        UNIFORM_FIT_TO_IMAGEABLE_AREA = 3,
        UNIFORM_FILL_IMAGEABLE_AREA = 4,
        UNIFORM_FIT_TO_IMAGEABLE_AREA_WITH_AUTO_ROTATION = 5,
        UNIFORM_FILL_IMAGEABLE_AREA_WITH_AUTO_ROTATION = 6,
        UNIFORM_FIT_TO_PHYSICAL_AREA = 7,
        UNIFORM_FIT_TO_PHYSICAL_AREA_WITH_AUTO_ROTATION = 8,
        ScalingTypeAutoFit = 9,
        ScalingTypeAutoFitBorderless = 10,
        ScalingTypeFillPage = 11,
        ScalingTypeFillPageBorderless = 12,
        ScalingTypeWrapPageW1 = 13,
        ScalingTypeWrapPageW3 = 14,
        // Named by Elravo.ADK (037/048) and not held above
        Fifty = 15,
        /// <summary>
        /// Fit has value 9, the same as ScalingTypeAutoFit, so the two cannot be told apart once
        /// stored or read.
        /// </summary>
        Fit = ScalingTypeAutoFit,
        Max = 17,
        OneHundred = 18,
        OneHundredFifteen = 19,
        OneHundredFifty = 20,
        OneHundredTwentyFive = 21,
        SeventyFive = 22,
        TwoHundred = 23,

      }
      
      public enum HorizontalAlignment {
        LEFT = 0,
        HCENTER = 1,
        RIGHT = 2,
        // Named by Elravo.ADK (037/048) and not held above
        Center = HCENTER,
        Left = LEFT,
        Right = RIGHT,

      }
      
      public enum VerticalAlignment {
        TOP = 0,
        VCENTER = 1,
        BOTTOM = 2,
        // Named by Elravo.ADK (037/048) and not held above
        Bottom = BOTTOM,
        Center = VCENTER,
        Top = TOP,

      }
      
    }
    #endregion
    
  }
  
  #endregion Designer generated code
}
#pragma warning restore 1591, 0612
