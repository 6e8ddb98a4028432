/*
 * Holds scan image quality settings as a protocol-buffer message with thirteen optional scalar
 * fields, each paired with a has-flag so that an unset field can be told apart from one explicitly
 * set to its default. The nested Builder is the only way to set fields, and it shares instances
 * copy-on-write: it points at the shared default or at a prototype until the first change, then
 * copies into a private instance, and BuildPartial hands that instance out and marks it shared
 * again. Builder.MergeFrom reads tags, or field names from a name-keyed stream, straight into the
 * private fields, and every ParseFrom overload goes through it. WriteTo and CalcSerializedSize
 * emit and measure only fields whose flag is set, plus any unknown fields kept from input. Several
 * fields have non-zero defaults, which the getters return when the field is unset and the Clear
 * methods restore.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ScanImageQualityOption : pb::GeneratedMessage<ScanImageQualityOption, ScanImageQualityOption.Builder> {
    private ScanImageQualityOption() { }
    /// <summary>
    /// The shared empty message. Parameterless builders start from it, and MergeFrom treats a
    /// reference to it as carrying nothing to copy.
    /// </summary>
    private static readonly ScanImageQualityOption defaultInstance = new ScanImageQualityOption().MakeReadOnly();
    /// <summary>
    /// Sorted in ordinal order because MergeFrom looks names up with Array.BinarySearch. A name
    /// inserted out of order would make lookups miss, and its field would then be kept as unknown.
    /// </summary>
    private static readonly string[] _scanImageQualityOptionFieldNames = new string[] { "auto_brightness", "auto_color_mono_color_detect_level", "auto_color_mono_gray_detect_level", "auto_color_tone", "brightness", "bw_threshold", "color_profile", "contrast", "error_diffusion_brightness", "error_diffusion_contrast", "gamma", "highlight", "shadow" };
    /// <summary>
    /// Parallel to the name array: each tag is the field number shifted left three bits plus the
    /// wire type. For example, brightness is 1&lt;&lt;3|0 = 8, and gamma is 5&lt;&lt;3|5 = 45
    /// because a float travels as a fixed 32-bit value.
    /// </summary>
    private static readonly uint[] _scanImageQualityOptionFieldTags = new uint[] { 24, 72, 80, 48, 8, 32, 88, 16, 96, 104, 45, 64, 56 };
    public static ScanImageQualityOption DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ScanImageQualityOption DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ScanImageQualityOption ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Reading the element descriptor forces that class to finish its static setup, so Descriptor
    /// and the accessor table are filled before this type uses them. The comparison result itself
    /// is thrown away.
    /// </summary>
    static ScanImageQualityOption() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.ScanImageQualityOptionElement.Descriptor, null);
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.ScanImageQualityOptionElement.internal__static_Elravo_Common_Descriptor_Element_ScanImageQualityOption__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<ScanImageQualityOption, ScanImageQualityOption.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.ScanImageQualityOptionElement.internal__static_Elravo_Common_Descriptor_Element_ScanImageQualityOption__FieldAccessorTable; }
    }
    
    /// <summary>
    /// Field number 1 on the wire. Until hasBrightness is set, Brightness returns 0 and the field
    /// is left out of output.
    /// </summary>
    public const int BrightnessFieldNumber = 1;
    private bool hasBrightness;
    private int brightness_;
    public bool HasBrightness {
      get { return hasBrightness; }
    }
    public int Brightness {
      get { return brightness_; }
    }
    
    public const int ContrastFieldNumber = 2;
    private bool hasContrast;
    private int contrast_;
    public bool HasContrast {
      get { return hasContrast; }
    }
    public int Contrast {
      get { return contrast_; }
    }
    
    public const int AutoBrightnessFieldNumber = 3;
    private bool hasAutoBrightness;
    private bool autoBrightness_;
    public bool HasAutoBrightness {
      get { return hasAutoBrightness; }
    }
    public bool AutoBrightness {
      get { return autoBrightness_; }
    }
    
    public const int AutoColorToneFieldNumber = 6;
    private bool hasAutoColorTone;
    private bool autoColorTone_;
    public bool HasAutoColorTone {
      get { return hasAutoColorTone; }
    }
    public bool AutoColorTone {
      get { return autoColorTone_; }
    }
    
    public const int BwThresholdFieldNumber = 4;
    private bool hasBwThreshold;
    /// <summary>
    /// Returned by BwThreshold while the field is unset. ClearBwThreshold writes 128 back, so a
    /// cleared field reads the same as a fresh one.
    /// </summary>
    private uint bwThreshold_ = 128;
    public bool HasBwThreshold {
      get { return hasBwThreshold; }
    }
    public uint BwThreshold {
      get { return bwThreshold_; }
    }
    
    public const int ShadowFieldNumber = 7;
    private bool hasShadow;
    private int shadow_;
    public bool HasShadow {
      get { return hasShadow; }
    }
    public int Shadow {
      get { return shadow_; }
    }
    
    public const int HighlightFieldNumber = 8;
    private bool hasHighlight;
    /// <summary>
    /// Default 220 is returned while unset, and ClearHighlight restores it.
    /// </summary>
    private int highlight_ = 220;
    public bool HasHighlight {
      get { return hasHighlight; }
    }
    public int Highlight {
      get { return highlight_; }
    }
    
    public const int GammaFieldNumber = 5;
    private bool hasGamma;
    /// <summary>
    /// Default 1 is returned while unset, and ClearGamma restores it.
    /// </summary>
    private float gamma_ = 1F;
    public bool HasGamma {
      get { return hasGamma; }
    }
    public float Gamma {
      get { return gamma_; }
    }
    
    public const int AutoColorMonoColorDetectLevelFieldNumber = 9;
    private bool hasAutoColorMonoColorDetectLevel;
    /// <summary>
    /// Both detect levels default to 5 and return it while unset. Their Clear methods restore 5.
    /// </summary>
    private int autoColorMonoColorDetectLevel_ = 5;
    public bool HasAutoColorMonoColorDetectLevel {
      get { return hasAutoColorMonoColorDetectLevel; }
    }
    public int AutoColorMonoColorDetectLevel {
      get { return autoColorMonoColorDetectLevel_; }
    }
    
    public const int AutoColorMonoGrayDetectLevelFieldNumber = 10;
    private bool hasAutoColorMonoGrayDetectLevel;
    private int autoColorMonoGrayDetectLevel_ = 5;
    public bool HasAutoColorMonoGrayDetectLevel {
      get { return hasAutoColorMonoGrayDetectLevel; }
    }
    public int AutoColorMonoGrayDetectLevel {
      get { return autoColorMonoGrayDetectLevel_; }
    }
    
    public const int ColorProfileFieldNumber = 11;
    private bool hasColorProfile;
    private bool colorProfile_;
    public bool HasColorProfile {
      get { return hasColorProfile; }
    }
    public bool ColorProfile {
      get { return colorProfile_; }
    }
    
    public const int ErrorDiffusionBrightnessFieldNumber = 12;
    private bool hasErrorDiffusionBrightness;
    private int errorDiffusionBrightness_;
    public bool HasErrorDiffusionBrightness {
      get { return hasErrorDiffusionBrightness; }
    }
    public int ErrorDiffusionBrightness {
      get { return errorDiffusionBrightness_; }
    }
    
    public const int ErrorDiffusionContrastFieldNumber = 13;
    private bool hasErrorDiffusionContrast;
    private int errorDiffusionContrast_;
    public bool HasErrorDiffusionContrast {
      get { return hasErrorDiffusionContrast; }
    }
    public int ErrorDiffusionContrast {
      get { return errorDiffusionContrast_; }
    }
    
    /// <summary>
    /// Always true because no field is checked for presence. A message with no field set is
    /// therefore complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes fields in ascending field-number order, then the unknown fields. Names are taken from
    /// the sorted array by index; for example, field_names[4] is "brightness" for field 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any bytes go out, so a later read of SerializedSize returns
      // the stored value.
      CalcSerializedSize();
      string[] field_names = _scanImageQualityOptionFieldNames;
      if (hasBrightness) {
        output.WriteInt32(1, field_names[4], Brightness);
      }
      if (hasContrast) {
        output.WriteInt32(2, field_names[7], Contrast);
      }
      if (hasAutoBrightness) {
        output.WriteBool(3, field_names[0], AutoBrightness);
      }
      if (hasBwThreshold) {
        output.WriteUInt32(4, field_names[5], BwThreshold);
      }
      if (hasGamma) {
        output.WriteFloat(5, field_names[10], Gamma);
      }
      if (hasAutoColorTone) {
        output.WriteBool(6, field_names[3], AutoColorTone);
      }
      if (hasShadow) {
        output.WriteInt32(7, field_names[12], Shadow);
      }
      if (hasHighlight) {
        output.WriteInt32(8, field_names[11], Highlight);
      }
      if (hasAutoColorMonoColorDetectLevel) {
        output.WriteInt32(9, field_names[1], AutoColorMonoColorDetectLevel);
      }
      if (hasAutoColorMonoGrayDetectLevel) {
        output.WriteInt32(10, field_names[2], AutoColorMonoGrayDetectLevel);
      }
      if (hasColorProfile) {
        output.WriteBool(11, field_names[6], ColorProfile);
      }
      if (hasErrorDiffusionBrightness) {
        output.WriteInt32(12, field_names[8], ErrorDiffusionBrightness);
      }
      if (hasErrorDiffusionContrast) {
        output.WriteInt32(13, field_names[9], ErrorDiffusionContrast);
      }
      // Written last, so that data parsed from fields this type does not know survives a
      // read-then-write round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed. Nothing resets it, so it keeps the size from the first
    /// computation.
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
    /// Sums tag-plus-value sizes for each set field. The order differs from WriteTo, but the total
    /// does not depend on order. For example, with only Brightness = 5 set, the size is 1 tag byte
    /// plus 1 varint byte = 2. A negative int32 is sign-extended to a 10-byte varint, so Brightness
    /// = -1 costs 11 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasBrightness) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Brightness);
      }
      if (hasContrast) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Contrast);
      }
      if (hasAutoBrightness) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, AutoBrightness);
      }
      if (hasAutoColorTone) {
        size += pb::CodedOutputStream.ComputeBoolSize(6, AutoColorTone);
      }
      if (hasBwThreshold) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, BwThreshold);
      }
      if (hasShadow) {
        size += pb::CodedOutputStream.ComputeInt32Size(7, Shadow);
      }
      if (hasHighlight) {
        size += pb::CodedOutputStream.ComputeInt32Size(8, Highlight);
      }
      if (hasGamma) {
        size += pb::CodedOutputStream.ComputeFloatSize(5, Gamma);
      }
      if (hasAutoColorMonoColorDetectLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(9, AutoColorMonoColorDetectLevel);
      }
      if (hasAutoColorMonoGrayDetectLevel) {
        size += pb::CodedOutputStream.ComputeInt32Size(10, AutoColorMonoGrayDetectLevel);
      }
      if (hasColorProfile) {
        size += pb::CodedOutputStream.ComputeBoolSize(11, ColorProfile);
      }
      if (hasErrorDiffusionBrightness) {
        size += pb::CodedOutputStream.ComputeInt32Size(12, ErrorDiffusionBrightness);
      }
      if (hasErrorDiffusionContrast) {
        size += pb::CodedOutputStream.ComputeInt32Size(13, ErrorDiffusionContrast);
      }
      // Unknown fields count toward the total because WriteTo emits them too.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload makes a fresh builder, merges the input into it and returns the
    /// result of BuildParsed. None of them reuses an existing message.
    /// </summary>
    public static ScanImageQualityOption ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanImageQualityOption ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanImageQualityOption ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanImageQualityOption ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanImageQualityOption ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanImageQualityOption ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length before the message bytes, so several messages can follow one another
    /// in one stream.
    /// </summary>
    public static ScanImageQualityOption ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static ScanImageQualityOption ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ScanImageQualityOption ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanImageQualityOption ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Nothing needs freezing here. Read-only state lives in the builder's resultIsReadOnly flag,
    /// which decides whether a later change must copy first.
    /// </summary>
    private ScanImageQualityOption MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The prototype is shared, not copied, until the new builder's first change triggers
    /// PrepareBuilder.
    /// </summary>
    public static Builder CreateBuilder(ScanImageQualityOption prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ScanImageQualityOption, Builder> {
      /// <summary>
      /// True while result may be shared with a built message or with DefaultInstance. Any change
      /// must copy first while this is set.
      /// </summary>
      private bool resultIsReadOnly;
      /// <summary>
      /// The message that setters and parsing write into directly, through its private fields.
      /// </summary>
      private ScanImageQualityOption result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing DefaultInstance. No private copy is made until something is set, merged
      /// or parsed.
      /// </summary>
      public Builder() {
        result = ScanImageQualityOption.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ScanImageQualityOption cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step called by every mutating method. While result is shared, it makes a new
      /// instance and copies the old values into it, so built or default messages are never
      /// changed.
      /// </summary>
      private ScanImageQualityOption PrepareBuilder() {
        if (resultIsReadOnly) {
          ScanImageQualityOption original = result;
          result = new ScanImageQualityOption();
          resultIsReadOnly = false;
          // MergeFrom calls PrepareBuilder again, but the flag is already false, so it does not
          // loop. When the original is DefaultInstance, the merge returns at once and the field
          // initializers supply the defaults.
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Goes through PrepareBuilder, so base-class code that reaches the message always gets a
      /// private instance.
      /// </summary>
      protected override ScanImageQualityOption MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default instead of resetting fields in place, so a message
      /// handed out earlier by BuildPartial stays untouched.
      /// </summary>
      public override Builder Clear() {
        result = ScanImageQualityOption.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can be shared again. A private one is copied by merging, so that the two
      /// builders never write into the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanImageQualityOption.Descriptor; }
      }
      
      public override ScanImageQualityOption DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanImageQualityOption.DefaultInstance; }
      }
      
      /// <summary>
      /// Marks result as shared and returns it. Any later setter on this builder first copies,
      /// leaving the returned message unchanged.
      /// </summary>
      public override ScanImageQualityOption BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of other types go to the base merge. A ScanImageQualityOption takes the typed
      /// overload below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ScanImageQualityOption) {
          return MergeFrom((ScanImageQualityOption) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ScanImageQualityOption other) {
        // A reference compare, not a value compare. DefaultInstance has no field set, so skipping
        // it also avoids an unneeded copy.
        if (other == global::Elravo.Common.Descriptor.Element.ScanImageQualityOption.DefaultInstance) return this;
        PrepareBuilder();
        // Copies only fields set in other, overwriting ours and leaving the rest alone. For
        // example, if this has Brightness 3 and other has Contrast 5, the result has both; if both
        // have Brightness, other's value wins.
        if (other.HasBrightness) {
          Brightness = other.Brightness;
        }
        if (other.HasContrast) {
          Contrast = other.Contrast;
        }
        if (other.HasAutoBrightness) {
          AutoBrightness = other.AutoBrightness;
        }
        if (other.HasAutoColorTone) {
          AutoColorTone = other.AutoColorTone;
        }
        if (other.HasBwThreshold) {
          BwThreshold = other.BwThreshold;
        }
        if (other.HasShadow) {
          Shadow = other.Shadow;
        }
        if (other.HasHighlight) {
          Highlight = other.Highlight;
        }
        if (other.HasGamma) {
          Gamma = other.Gamma;
        }
        if (other.HasAutoColorMonoColorDetectLevel) {
          AutoColorMonoColorDetectLevel = other.AutoColorMonoColorDetectLevel;
        }
        if (other.HasAutoColorMonoGrayDetectLevel) {
          AutoColorMonoGrayDetectLevel = other.AutoColorMonoGrayDetectLevel;
        }
        if (other.HasColorProfile) {
          ColorProfile = other.ColorProfile;
        }
        if (other.HasErrorDiffusionBrightness) {
          ErrorDiffusionBrightness = other.ErrorDiffusionBrightness;
        }
        if (other.HasErrorDiffusionContrast) {
          ErrorDiffusionContrast = other.ErrorDiffusionContrast;
        }
        // Unknown fields from other are merged into ours rather than replacing them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // An empty registry is used because no extensions are declared here.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Each known tag stores its
      /// value and has-flag, and any other tag is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, so input with only known fields adds
        // no unknown-field set.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a name-keyed input. The name is turned into the
          // matching wire tag through the sorted arrays, so the switch below handles both kinds of
          // input alike.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_scanImageQualityOptionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _scanImageQualityOptionFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // Seeded from the current unknown fields, so ones kept from earlier merges are not
                // lost when the new set is built.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              // An unrecognised name has been consumed as an unknown field, so the switch is
              // skipped.
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag without a name cannot name any field, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group. Unknown fields
              // collected so far are kept before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // The tag is neither known nor an end marker, so its value is read and stored
              // instead of being dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The has-flag takes the reader's return value, so a field counts as set only when
              // its value was read. If a tag repeats, the last value wins; for example, bytes 08
              // 05 08 07 leave Brightness at 7.
              result.hasBrightness = input.ReadInt32(ref result.brightness_);
              break;
            }
            case 16: {
              result.hasContrast = input.ReadInt32(ref result.contrast_);
              break;
            }
            case 24: {
              result.hasAutoBrightness = input.ReadBool(ref result.autoBrightness_);
              break;
            }
            case 32: {
              result.hasBwThreshold = input.ReadUInt32(ref result.bwThreshold_);
              break;
            }
            case 45: {
              // Tag 45 is field 5 with wire type 5, a fixed 32-bit float. The same field sent with
              // another wire type would land in the unknown-field branch instead.
              result.hasGamma = input.ReadFloat(ref result.gamma_);
              break;
            }
            case 48: {
              result.hasAutoColorTone = input.ReadBool(ref result.autoColorTone_);
              break;
            }
            case 56: {
              result.hasShadow = input.ReadInt32(ref result.shadow_);
              break;
            }
            case 64: {
              result.hasHighlight = input.ReadInt32(ref result.highlight_);
              break;
            }
            case 72: {
              result.hasAutoColorMonoColorDetectLevel = input.ReadInt32(ref result.autoColorMonoColorDetectLevel_);
              break;
            }
            case 80: {
              result.hasAutoColorMonoGrayDetectLevel = input.ReadInt32(ref result.autoColorMonoGrayDetectLevel_);
              break;
            }
            case 88: {
              result.hasColorProfile = input.ReadBool(ref result.colorProfile_);
              break;
            }
            case 96: {
              result.hasErrorDiffusionBrightness = input.ReadInt32(ref result.errorDiffusionBrightness_);
              break;
            }
            case 104: {
              result.hasErrorDiffusionContrast = input.ReadInt32(ref result.errorDiffusionContrast_);
              break;
            }
          }
        }
        
        // Reached when the input runs out. Collected unknown fields are stored only if any were
        // seen.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// The builder's getters read result directly, without calling PrepareBuilder, so reading
      /// never forces a copy.
      /// </summary>
      public bool HasBrightness {
        get { return result.hasBrightness; }
      }
      public int Brightness {
        get { return result.Brightness; }
        // The property setter goes through SetBrightness, so it gets the same copy-on-write
        // handling.
        set { SetBrightness(value); }
      }
      /// <summary>
      /// Copies first if the result is shared, then sets the value and its flag together. Setting 0
      /// still counts as set and is written out.
      /// </summary>
      public Builder SetBrightness(int value) {
        PrepareBuilder();
        result.hasBrightness = true;
        result.brightness_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag so the field is left out of output, and restores the getter's default.
      /// </summary>
      public Builder ClearBrightness() {
        PrepareBuilder();
        result.hasBrightness = false;
        result.brightness_ = 0;
        return this;
      }
      
      public bool HasContrast {
        get { return result.hasContrast; }
      }
      public int Contrast {
        get { return result.Contrast; }
        set { SetContrast(value); }
      }
      public Builder SetContrast(int value) {
        PrepareBuilder();
        result.hasContrast = true;
        result.contrast_ = value;
        return this;
      }
      public Builder ClearContrast() {
        PrepareBuilder();
        result.hasContrast = false;
        result.contrast_ = 0;
        return this;
      }
      
      public bool HasAutoBrightness {
        get { return result.hasAutoBrightness; }
      }
      public bool AutoBrightness {
        get { return result.AutoBrightness; }
        set { SetAutoBrightness(value); }
      }
      public Builder SetAutoBrightness(bool value) {
        PrepareBuilder();
        result.hasAutoBrightness = true;
        result.autoBrightness_ = value;
        return this;
      }
      public Builder ClearAutoBrightness() {
        PrepareBuilder();
        result.hasAutoBrightness = false;
        result.autoBrightness_ = false;
        return this;
      }
      
      public bool HasAutoColorTone {
        get { return result.hasAutoColorTone; }
      }
      public bool AutoColorTone {
        get { return result.AutoColorTone; }
        set { SetAutoColorTone(value); }
      }
      public Builder SetAutoColorTone(bool value) {
        PrepareBuilder();
        result.hasAutoColorTone = true;
        result.autoColorTone_ = value;
        return this;
      }
      public Builder ClearAutoColorTone() {
        PrepareBuilder();
        result.hasAutoColorTone = false;
        result.autoColorTone_ = false;
        return this;
      }
      
      public bool HasBwThreshold {
        get { return result.hasBwThreshold; }
      }
      public uint BwThreshold {
        get { return result.BwThreshold; }
        set { SetBwThreshold(value); }
      }
      public Builder SetBwThreshold(uint value) {
        PrepareBuilder();
        result.hasBwThreshold = true;
        result.bwThreshold_ = value;
        return this;
      }
      public Builder ClearBwThreshold() {
        PrepareBuilder();
        result.hasBwThreshold = false;
        // Restores the 128 default rather than 0, matching the field initializer, so a cleared
        // builder reads like a fresh one.
        result.bwThreshold_ = 128;
        return this;
      }
      
      public bool HasShadow {
        get { return result.hasShadow; }
      }
      public int Shadow {
        get { return result.Shadow; }
        set { SetShadow(value); }
      }
      public Builder SetShadow(int value) {
        PrepareBuilder();
        result.hasShadow = true;
        result.shadow_ = value;
        return this;
      }
      public Builder ClearShadow() {
        PrepareBuilder();
        result.hasShadow = false;
        result.shadow_ = 0;
        return this;
      }
      
      public bool HasHighlight {
        get { return result.hasHighlight; }
      }
      public int Highlight {
        get { return result.Highlight; }
        set { SetHighlight(value); }
      }
      public Builder SetHighlight(int value) {
        PrepareBuilder();
        result.hasHighlight = true;
        result.highlight_ = value;
        return this;
      }
      public Builder ClearHighlight() {
        PrepareBuilder();
        result.hasHighlight = false;
        // Restores 220, the same default a fresh message reports.
        result.highlight_ = 220;
        return this;
      }
      
      public bool HasGamma {
        get { return result.hasGamma; }
      }
      public float Gamma {
        get { return result.Gamma; }
        set { SetGamma(value); }
      }
      public Builder SetGamma(float value) {
        PrepareBuilder();
        result.hasGamma = true;
        result.gamma_ = value;
        return this;
      }
      public Builder ClearGamma() {
        PrepareBuilder();
        result.hasGamma = false;
        // Restores 1 rather than 0, matching the field initializer.
        result.gamma_ = 1F;
        return this;
      }
      
      public bool HasAutoColorMonoColorDetectLevel {
        get { return result.hasAutoColorMonoColorDetectLevel; }
      }
      public int AutoColorMonoColorDetectLevel {
        get { return result.AutoColorMonoColorDetectLevel; }
        set { SetAutoColorMonoColorDetectLevel(value); }
      }
      public Builder SetAutoColorMonoColorDetectLevel(int value) {
        PrepareBuilder();
        result.hasAutoColorMonoColorDetectLevel = true;
        result.autoColorMonoColorDetectLevel_ = value;
        return this;
      }
      public Builder ClearAutoColorMonoColorDetectLevel() {
        PrepareBuilder();
        result.hasAutoColorMonoColorDetectLevel = false;
        // Restores 5, the same default as the field initializer, and the gray level below does the
        // same.
        result.autoColorMonoColorDetectLevel_ = 5;
        return this;
      }
      
      public bool HasAutoColorMonoGrayDetectLevel {
        get { return result.hasAutoColorMonoGrayDetectLevel; }
      }
      public int AutoColorMonoGrayDetectLevel {
        get { return result.AutoColorMonoGrayDetectLevel; }
        set { SetAutoColorMonoGrayDetectLevel(value); }
      }
      public Builder SetAutoColorMonoGrayDetectLevel(int value) {
        PrepareBuilder();
        result.hasAutoColorMonoGrayDetectLevel = true;
        result.autoColorMonoGrayDetectLevel_ = value;
        return this;
      }
      public Builder ClearAutoColorMonoGrayDetectLevel() {
        PrepareBuilder();
        result.hasAutoColorMonoGrayDetectLevel = false;
        result.autoColorMonoGrayDetectLevel_ = 5;
        return this;
      }
      
      public bool HasColorProfile {
        get { return result.hasColorProfile; }
      }
      public bool ColorProfile {
        get { return result.ColorProfile; }
        set { SetColorProfile(value); }
      }
      public Builder SetColorProfile(bool value) {
        PrepareBuilder();
        result.hasColorProfile = true;
        result.colorProfile_ = value;
        return this;
      }
      public Builder ClearColorProfile() {
        PrepareBuilder();
        result.hasColorProfile = false;
        result.colorProfile_ = false;
        return this;
      }
      
      public bool HasErrorDiffusionBrightness {
        get { return result.hasErrorDiffusionBrightness; }
      }
      public int ErrorDiffusionBrightness {
        get { return result.ErrorDiffusionBrightness; }
        set { SetErrorDiffusionBrightness(value); }
      }
      public Builder SetErrorDiffusionBrightness(int value) {
        PrepareBuilder();
        result.hasErrorDiffusionBrightness = true;
        result.errorDiffusionBrightness_ = value;
        return this;
      }
      public Builder ClearErrorDiffusionBrightness() {
        PrepareBuilder();
        result.hasErrorDiffusionBrightness = false;
        result.errorDiffusionBrightness_ = 0;
        return this;
      }
      
      public bool HasErrorDiffusionContrast {
        get { return result.hasErrorDiffusionContrast; }
      }
      public int ErrorDiffusionContrast {
        get { return result.ErrorDiffusionContrast; }
        set { SetErrorDiffusionContrast(value); }
      }
      public Builder SetErrorDiffusionContrast(int value) {
        PrepareBuilder();
        result.hasErrorDiffusionContrast = true;
        result.errorDiffusionContrast_ = value;
        return this;
      }
      public Builder ClearErrorDiffusionContrast() {
        PrepareBuilder();
        result.hasErrorDiffusionContrast = false;
        result.errorDiffusionContrast_ = 0;
        return this;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
