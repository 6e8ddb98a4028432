/*
 * Describes the default colour-tone settings of a scan capability: one enum mode plus five
 * ParameterRange sub-messages (brightness, contrast, shadow, highlight, gamma), each paired with a
 * presence flag. The message side reports presence and values, checks that all six fields are set,
 * computes and caches its wire size, and writes fields in field-number order. Its Builder holds a
 * `result` instance and a `resultIsReadOnly` flag. Every mutator goes through PrepareBuilder,
 * which copies a shared read-only instance before its first change, and BuildPartial hands
 * `result` out and re-marks it read-only. The enclosing ScanCapability.Builder part follows the
 * same PrepareBuilder pattern for a repeated list, two booleans and a string.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  #region Messages
  public sealed partial class ScanCapability : pb::GeneratedMessage<ScanCapability, ScanCapability.Builder> {
    public sealed partial class Builder : pb::GeneratedBuilder<ScanCapability, Builder> {

      /// <summary>
      /// Returns the builder's live mutable list, so a caller can edit it directly; going through
      /// PrepareBuilder means even a read here copies a shared read-only result first.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction> FunctionsNotSupportedDuplexList {
        get { return PrepareBuilder().functionsNotSupportedDuplex_; }
      }
      /// <summary>
      /// Reads `result` without PrepareBuilder, so counting does not trigger the copy-on-write
      /// step.
      /// </summary>
      public int FunctionsNotSupportedDuplexCount {
        get { return result.FunctionsNotSupportedDuplexCount; }
      }
      /// <summary>
      /// An index outside 0..Count-1 is rejected by the underlying list, not by this method.
      /// </summary>
      public global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction GetFunctionsNotSupportedDuplex(int index) {
        return result.GetFunctionsNotSupportedDuplex(index);
      }
      /// <summary>
      /// PrepareBuilder must run before the indexed write so that a message already handed out by
      /// BuildPartial is not changed through this builder.
      /// </summary>
      public Builder SetFunctionsNotSupportedDuplex(int index, global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction value) {
        PrepareBuilder();
        result.functionsNotSupportedDuplex_[index] = value;
        return this;
      }
      public Builder AddFunctionsNotSupportedDuplex(global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction value) {
        PrepareBuilder();
        result.functionsNotSupportedDuplex_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends every element of `values` in order through the list's enumerable Add overload;
      /// duplicates are kept.
      /// </summary>
      public Builder AddRangeFunctionsNotSupportedDuplex(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction> values) {
        PrepareBuilder();
        result.functionsNotSupportedDuplex_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's copy; a message built earlier keeps its own elements because
      /// PrepareBuilder copied before this change.
      /// </summary>
      public Builder ClearFunctionsNotSupportedDuplex() {
        PrepareBuilder();
        result.functionsNotSupportedDuplex_.Clear();
        return this;
      }

      /// <summary>
      /// Presence is tracked separately from the value, so an explicit false and an unset field can
      /// be told apart here.
      /// </summary>
      public bool HasUserAuthenticationSupport {
        get { return result.hasUserAuthenticationSupport; }
      }
      public bool UserAuthenticationSupport {
        get { return result.UserAuthenticationSupport; }
        set { SetUserAuthenticationSupport(value); }
      }
      /// <summary>
      /// Sets the presence flag along with the value; even `false` counts as present.
      /// </summary>
      public Builder SetUserAuthenticationSupport(bool value) {
        PrepareBuilder();
        result.hasUserAuthenticationSupport = true;
        result.userAuthenticationSupport_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the stored value, so after clearing the getter reports false and
      /// HasUserAuthenticationSupport reports false.
      /// </summary>
      public Builder ClearUserAuthenticationSupport() {
        PrepareBuilder();
        result.hasUserAuthenticationSupport = false;
        result.userAuthenticationSupport_ = false;
        return this;
      }

      public bool HasIsFixedUserName {
        get { return result.hasIsFixedUserName; }
      }
      public bool IsFixedUserName {
        get { return result.IsFixedUserName; }
        set { SetIsFixedUserName(value); }
      }
      /// <summary>
      /// Same presence-plus-value pattern as SetUserAuthenticationSupport: an explicit false still
      /// marks the field as present.
      /// </summary>
      public Builder SetIsFixedUserName(bool value) {
        PrepareBuilder();
        result.hasIsFixedUserName = true;
        result.isFixedUserName_ = value;
        return this;
      }
      public Builder ClearIsFixedUserName() {
        PrepareBuilder();
        result.hasIsFixedUserName = false;
        result.isFixedUserName_ = false;
        return this;
      }

      public bool HasFixedUserName {
        get { return result.hasFixedUserName; }
      }
      public string FixedUserName {
        get { return result.FixedUserName; }
        set { SetFixedUserName(value); }
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder, so a failed call leaves the builder untouched; the
      /// empty string is accepted and marks the field present.
      /// </summary>
      public Builder SetFixedUserName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixedUserName = true;
        result.fixedUserName_ = value;
        return this;
      }
      /// <summary>
      /// Restores the empty string rather than null, so FixedUserName never returns null after
      /// clearing.
      /// </summary>
      public Builder ClearFixedUserName() {
        PrepareBuilder();
        result.hasFixedUserName = false;
        result.fixedUserName_ = "";
        return this;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed partial class ColorToneDefault : pb::GeneratedMessage<ColorToneDefault, ColorToneDefault.Builder> {
        /// <summary>
        /// Private so that instances come only from the static default or from a Builder.
        /// </summary>
        private ColorToneDefault() { }
        /// <summary>
        /// Shared empty instance that every new or cleared Builder starts from; MakeReadOnly
        /// returns the same object, so nothing but the builders' read-only flag keeps it from being
        /// changed.
        /// </summary>
        private static readonly ColorToneDefault defaultInstance = new ColorToneDefault().MakeReadOnly();
        /// <summary>
        /// Names are sorted by ordinal comparison because MergeFrom binary-searches this array.
        /// Tags at the same index follow field number &lt;&lt; 3 | wire type, for example
        /// brightness is field 2 with length-delimited type 2, giving 2*8+2 = 18, and
        /// color_tone_mode is field 1 with varint type 0, giving 8.
        /// </summary>
        private static readonly string[] _colorToneDefaultFieldNames = new string[] { "brightness", "color_tone_mode", "contrast", "gamma", "highlight", "shadow" };
        private static readonly uint[] _colorToneDefaultFieldTags = new uint[] { 18, 8, 26, 50, 42, 34 };
        public static ColorToneDefault DefaultInstance {
          get { return defaultInstance; }
        }
        
        public override ColorToneDefault DefaultInstanceForType {
          get { return DefaultInstance; }
        }
        
        protected override ColorToneDefault ThisMessage {
          get { return this; }
        }
        
        public static pbd::MessageDescriptor Descriptor {
          // The descriptor and accessor table come from the file-level ScanCapability class; the
          // static constructor at the end makes sure that class is initialized first.
          get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_ColorToneDefault__Descriptor; }
        }
        
        protected override pb::FieldAccess.FieldAccessorTable<ColorToneDefault, ColorToneDefault.Builder> InternalFieldAccessors {
          get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_ScanCapability_ColorToneDefault__FieldAccessorTable; }
        }

        public const int ColorToneModeFieldNumber = 1;
        private bool hasColorToneMode;
        /// <summary>
        /// When the field is unset this holds the enum's zero default or whatever
        /// ClearColorToneMode last stored.
        /// </summary>
        private global::Elravo.Common.Descriptor.BaseFunc.ScanColorToneMode colorToneMode_;
        public bool HasColorToneMode {
          get { return hasColorToneMode; }
        }
        public global::Elravo.Common.Descriptor.BaseFunc.ScanColorToneMode ColorToneMode {
          get { return colorToneMode_; }
        }

        public const int BrightnessFieldNumber = 2;
        private bool hasBrightness;
        private global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange brightness_;
        public bool HasBrightness {
          get { return hasBrightness; }
        }
        public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange Brightness {
          // A null backing field, whether never set or cleared, reads as
          // ParameterRange.DefaultInstance, so callers never get null; check HasBrightness to tell
          // unset from default.
          get { return brightness_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance; }
        }

        public const int ContrastFieldNumber = 3;
        private bool hasContrast;
        private global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange contrast_;
        public bool HasContrast {
          get { return hasContrast; }
        }
        public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange Contrast {
          get { return contrast_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance; }
        }

        public const int ShadowFieldNumber = 4;
        private bool hasShadow;
        private global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange shadow_;
        public bool HasShadow {
          get { return hasShadow; }
        }
        public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange Shadow {
          get { return shadow_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance; }
        }

        public const int HighlightFieldNumber = 5;
        private bool hasHighlight;
        private global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange highlight_;
        public bool HasHighlight {
          get { return hasHighlight; }
        }
        public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange Highlight {
          get { return highlight_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance; }
        }

        public const int GammaFieldNumber = 6;
        private bool hasGamma;
        private global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange gamma_;
        public bool HasGamma {
          get { return hasGamma; }
        }
        public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange Gamma {
          get { return gamma_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance; }
        }

        /// <summary>
        /// All six fields must be present and every sub-message must itself be initialized. The
        /// presence checks run first, so the getter fallback to DefaultInstance is only reached for
        /// fields known to be set.
        /// </summary>
        public override bool IsInitialized {
          get {
            if (!hasColorToneMode) return false;
            if (!hasBrightness) return false;
            if (!hasContrast) return false;
            if (!hasShadow) return false;
            if (!hasHighlight) return false;
            if (!hasGamma) return false;
            if (!Brightness.IsInitialized) return false;
            if (!Contrast.IsInitialized) return false;
            if (!Shadow.IsInitialized) return false;
            if (!Highlight.IsInitialized) return false;
            if (!Gamma.IsInitialized) return false;
            return true;
          }
        }
        
        /// <summary>
        /// Reads SerializedSize first so the size is computed and cached before any bytes are
        /// written. Fields go out in field-number order, and each name is picked from the
        /// alphabetically sorted array by position: field 1 uses index 1, "color_tone_mode".
        /// </summary>
        public override void WriteTo(pb::ICodedOutputStream output) {
          int size = SerializedSize;
          string[] field_names = _colorToneDefaultFieldNames;
          if (hasColorToneMode) {
            output.WriteEnum(1, field_names[1], (int) ColorToneMode, ColorToneMode);
          }
          if (hasBrightness) {
            output.WriteMessage(2, field_names[0], Brightness);
          }
          if (hasContrast) {
            output.WriteMessage(3, field_names[2], Contrast);
          }
          if (hasShadow) {
            output.WriteMessage(4, field_names[5], Shadow);
          }
          if (hasHighlight) {
            output.WriteMessage(5, field_names[4], Highlight);
          }
          if (hasGamma) {
            output.WriteMessage(6, field_names[3], Gamma);
          }
          // Fields kept from parsing that this type does not recognise are written back after the
          // known ones, so they survive a parse-and-write round trip.
          UnknownFields.WriteTo(output);
        }
        
        /// <summary>
        /// -1 means not yet computed. The cache is never reset, which suits messages that are not
        /// changed after building.
        /// </summary>
        private int memoizedSerializedSize = -1;
        public override int SerializedSize {
          get {
            int memoizedSize = memoizedSerializedSize;
            if (memoizedSize != -1) return memoizedSize;
            
            return CalcSerializedSize();
          }
        }
        
        /// <summary>
        /// Sums the encoded size of each present field plus the unknown fields, then stores the
        /// total. An instance with no fields set and no unknown fields has size 0.
        /// </summary>
        private int CalcSerializedSize() {
          int memoizedSize = memoizedSerializedSize;
          if (memoizedSize != -1) return memoizedSize;
          
          memoizedSize = 0;
          if (hasColorToneMode) {
            memoizedSize += pb::CodedOutputStream.ComputeEnumSize(1, (int) ColorToneMode);
          }
          if (hasBrightness) {
            memoizedSize += pb::CodedOutputStream.ComputeMessageSize(2, Brightness);
          }
          if (hasContrast) {
            memoizedSize += pb::CodedOutputStream.ComputeMessageSize(3, Contrast);
          }
          if (hasShadow) {
            memoizedSize += pb::CodedOutputStream.ComputeMessageSize(4, Shadow);
          }
          if (hasHighlight) {
            memoizedSize += pb::CodedOutputStream.ComputeMessageSize(5, Highlight);
          }
          if (hasGamma) {
            memoizedSize += pb::CodedOutputStream.ComputeMessageSize(6, Gamma);
          }
          memoizedSize += UnknownFields.SerializedSize;
          memoizedSerializedSize = memoizedSize;
          return memoizedSize;
        }

        /// <summary>
        /// Each ParseFrom overload merges the input into a fresh builder and finishes with
        /// BuildParsed, which in this library rejects a result that fails IsInitialized.
        /// </summary>
        public static ColorToneDefault ParseFrom(pb::ByteString data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static ColorToneDefault ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static ColorToneDefault ParseFrom(byte[] data) {
          return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static ColorToneDefault ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static ColorToneDefault ParseFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static ColorToneDefault ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Reads a length prefix first and then exactly that many bytes, so several messages can be
        /// read one after another from one stream.
        /// </summary>
        public static ColorToneDefault ParseDelimitedFrom(global::System.IO.Stream input) {
          return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static ColorToneDefault ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static ColorToneDefault ParseFrom(pb::ICodedInputStream input) {
          return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static ColorToneDefault ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Returns the same instance without freezing anything; immutability relies on builders
        /// honouring their read-only flag.
        /// </summary>
        private ColorToneDefault MakeReadOnly() {
          return this;
        }
        
        public static Builder CreateBuilder() { return new Builder(); }
        /// <summary>
        /// The new builder shares this instance and copies it only when first changed, so ToBuilder
        /// itself does not copy.
        /// </summary>
        public override Builder ToBuilder() { return CreateBuilder(this); }
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(ColorToneDefault prototype) {
          return new Builder(prototype);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public sealed partial class Builder : pb::GeneratedBuilder<ColorToneDefault, Builder> {
          protected override Builder ThisBuilder {
            get { return this; }
          }
          /// <summary>
          /// True while `result` may be shared with DefaultInstance, a prototype, or a message
          /// already returned by BuildPartial; any mutator must copy it first.
          /// </summary>
          private bool resultIsReadOnly;
          private ColorToneDefault result;

          public Builder() {
            result = DefaultInstance;
            resultIsReadOnly = true;
          }
          internal Builder(ColorToneDefault cloneFrom) {
            result = cloneFrom;
            resultIsReadOnly = true;
          }
          
          /// <summary>
          /// Copy-on-write step. On the first change after construction, Clear or BuildPartial, it
          /// swaps in a new instance, clears the flag and merges the old contents in. The flag is
          /// cleared before MergeFrom, so MergeFrom's own call back into PrepareBuilder does no
          /// second copy.
          /// </summary>
          private ColorToneDefault PrepareBuilder() {
            if (resultIsReadOnly) {
              ColorToneDefault original = result;
              result = new ColorToneDefault();
              resultIsReadOnly = false;
              MergeFrom(original);
            }
            return result;
          }
          public override bool IsInitialized {
            get { return result.IsInitialized; }
          }
          
          protected override ColorToneDefault MessageBeingBuilt {
            get { return PrepareBuilder(); }
          }
          
          /// <summary>
          /// Points back at the shared default instead of wiping fields, so earlier built messages
          /// are unaffected.
          /// </summary>
          public override Builder Clear() {
            result = DefaultInstance;
            resultIsReadOnly = true;
            return this;
          }
          
          /// <summary>
          /// A read-only result can be shared by both builders. A mutable one must be copied
          /// through MergeFrom, or edits through either builder would show up in the other.
          /// </summary>
          public override Builder Clone() {
            if (resultIsReadOnly) {
              return new Builder(result);
            } else {
              return new Builder().MergeFrom(result);
            }
          }
          
          public override pbd::MessageDescriptor DescriptorForType {
            get { return global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault.Descriptor; }
          }
          
          public override ColorToneDefault DefaultInstanceForType {
            get { return global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault.DefaultInstance; }
          }
          
          /// <summary>
          /// Does not check IsInitialized. After the call the returned instance is treated as
          /// shared, so the next change through this builder copies first instead of altering it.
          /// </summary>
          public override ColorToneDefault BuildPartial() {
            if (resultIsReadOnly) {
              return result;
            }
            resultIsReadOnly = true;
            return result.MakeReadOnly();
          }
          
          /// <summary>
          /// Other message types go to the library's descriptor-based merge.
          /// </summary>
          public override Builder MergeFrom(pb::IMessage other) {
            if (other is ColorToneDefault) {
              return MergeFrom((ColorToneDefault) other);
            } else {
              base.MergeFrom(other);
              return this;
            }
          }
          
          /// <summary>
          /// Merging the shared default is skipped outright because it carries no fields and no
          /// unknown fields. The enum is overwritten when present, while sub-messages are merged
          /// field by field through their Merge methods rather than replaced.
          /// </summary>
          public override Builder MergeFrom(ColorToneDefault other) {
            if (other == global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ColorToneDefault.DefaultInstance) return this;
            PrepareBuilder();
            if (other.HasColorToneMode) {
              ColorToneMode = other.ColorToneMode;
            }
            if (other.HasBrightness) {
              MergeBrightness(other.Brightness);
            }
            if (other.HasContrast) {
              MergeContrast(other.Contrast);
            }
            if (other.HasShadow) {
              MergeShadow(other.Shadow);
            }
            if (other.HasHighlight) {
              MergeHighlight(other.Highlight);
            }
            if (other.HasGamma) {
              MergeGamma(other.Gamma);
            }
            this.MergeUnknownFields(other.UnknownFields);
            return this;
          }
          
          public override Builder MergeFrom(pb::ICodedInputStream input) {
            return MergeFrom(input, pb::ExtensionRegistry.Empty);
          }
          
          /// <summary>
          /// Tags arrive as numbers, or as tag 0 with a field name from name-based inputs. Names
          /// are mapped to tags with the sorted-name search, and names that match nothing go to the
          /// unknown-field set. Unknown fields are collected in a lazily created builder and
          /// written back only once, at the end or at an end-group tag.
          /// </summary>
          public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
            PrepareBuilder();
            pb::UnknownFieldSet.Builder unknownFields = null;
            uint tag;
            string field_name;
            while (input.ReadTag(out tag, out field_name)) {
              // BinarySearch returns a negative value when the name is absent, which sends it to
              // the unknown-field branch.
              if(tag == 0 && field_name != null) {
                int field_ordinal = global::System.Array.BinarySearch(_colorToneDefaultFieldNames, field_name, global::System.StringComparer.Ordinal);
                if(field_ordinal >= 0)
                  tag = _colorToneDefaultFieldTags[field_ordinal];
                else {
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                  continue;
                }
              }
              switch (tag) {
                // Tag 0 with no field name is not a valid field, so parsing stops with an
                // exception.
                case 0: {
                  throw pb::InvalidProtocolBufferException.InvalidTag();
                }
                default: {
                  // Reaching an end-group tag means this message was nested as a group; stop here
                  // and leave the tag for the enclosing reader.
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
                // Writes straight into `result`, which is safe because PrepareBuilder ran at the
                // start of this method. A number with no matching enum member is not dropped: it
                // is kept as varint field 1 among the unknown fields and the presence flag stays
                // unchanged.
                case 8: {
                  object unknown;
                  if(input.ReadEnum(ref result.colorToneMode_, out unknown)) {
                    result.hasColorToneMode = true;
                  } else if(unknown is int) {
                    if (unknownFields == null) {
                      unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                    }
                    unknownFields.MergeVarintField(1, (ulong)(int)unknown);
                  }
                  break;
                }
                // Seeding the sub-builder with the existing value makes a second occurrence of
                // field 2 merge into the first, as protobuf requires for embedded messages. The
                // result is stored through the Brightness setter, which marks the field present.
                case 18: {
                  global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder();
                  if (result.hasBrightness) {
                    subBuilder.MergeFrom(Brightness);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  Brightness = subBuilder.BuildPartial();
                  break;
                }
                // Same merge-on-repeat handling as brightness, for field 3 (tag 26).
                case 26: {
                  global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder();
                  if (result.hasContrast) {
                    subBuilder.MergeFrom(Contrast);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  Contrast = subBuilder.BuildPartial();
                  break;
                }
                // Same merge-on-repeat handling as brightness, for field 4 (tag 34).
                case 34: {
                  global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder();
                  if (result.hasShadow) {
                    subBuilder.MergeFrom(Shadow);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  Shadow = subBuilder.BuildPartial();
                  break;
                }
                // Same merge-on-repeat handling as brightness, for field 5 (tag 42).
                case 42: {
                  global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder();
                  if (result.hasHighlight) {
                    subBuilder.MergeFrom(Highlight);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  Highlight = subBuilder.BuildPartial();
                  break;
                }
                // Same merge-on-repeat handling as brightness, for field 6 (tag 50).
                case 50: {
                  global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder();
                  if (result.hasGamma) {
                    subBuilder.MergeFrom(Gamma);
                  }
                  input.ReadMessage(subBuilder, extensionRegistry);
                  Gamma = subBuilder.BuildPartial();
                  break;
                }
              }
            }
            
            // Reached when the input ends normally; unknown fields are written back only if any
            // were collected.
            if (unknownFields != null) {
              this.UnknownFields = unknownFields.Build();
            }
            return this;
          }
          
          public bool HasColorToneMode {
            get { return result.hasColorToneMode; }
          }
          public global::Elravo.Common.Descriptor.BaseFunc.ScanColorToneMode ColorToneMode {
            get { return result.ColorToneMode; }
            set { SetColorToneMode(value); }
          }
          public Builder SetColorToneMode(global::Elravo.Common.Descriptor.BaseFunc.ScanColorToneMode value) {
            PrepareBuilder();
            result.hasColorToneMode = true;
            result.colorToneMode_ = value;
            return this;
          }
          /// <summary>
          /// Unsetting stores COLORTONEMODE_DOCUMENT, so ColorToneMode reports that member while
          /// HasColorToneMode is false.
          /// </summary>
          public Builder ClearColorToneMode() {
            PrepareBuilder();
            result.hasColorToneMode = false;
            result.colorToneMode_ = global::Elravo.Common.Descriptor.BaseFunc.ScanColorToneMode.COLORTONEMODE_DOCUMENT;
            return this;
          }
          
          public bool HasBrightness {
            get { return result.hasBrightness; }
          }
          public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange Brightness {
            get { return result.Brightness; }
            set { SetBrightness(value); }
          }
          public Builder SetBrightness(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            result.hasBrightness = true;
            result.brightness_ = value;
            return this;
          }
          /// <summary>
          /// Builds the given builder with Build rather than BuildPartial, so the library's
          /// initialization check applies to the value before it is stored.
          /// </summary>
          public Builder SetBrightness(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.Builder builderForValue) {
            pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
            PrepareBuilder();
            result.hasBrightness = true;
            result.brightness_ = builderForValue.Build();
            return this;
          }
          /// <summary>
          /// When a non-default brightness is already present, the two ranges are combined field by
          /// field into a new instance. Otherwise `value` is stored by reference, replacing nothing
          /// of substance. The field is marked present either way.
          /// </summary>
          public Builder MergeBrightness(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange value) {
            pb::ThrowHelper.ThrowIfNull(value, "value");
            PrepareBuilder();
            if (result.hasBrightness &&
                result.brightness_ != global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.DefaultInstance) {
              result.brightness_ = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Types.ParameterRange.CreateBuilder(result.brightness_).MergeFrom(value).BuildPartial();
            } else {
              result.brightness_ = value;
            }
            result.hasBrightness = true;
            return this;
          }
          /// <summary>
          /// Sets the backing field to null; the Brightness getter then falls back to
          /// ParameterRange.DefaultInstance.
          /// </summary>
          public Builder ClearBrightness() {
            PrepareBuilder();
            result.hasBrightness = false;
            result.brightness_ = null;
            return this;
          }
          
          public bool HasContrast {
            get { return result.hasContrast; }
          }
        }
        /// <summary>
        /// Reads the file-level descriptor only to force that class's static initialization before
        /// this type's descriptor or accessor table is used; the comparison result is discarded.
        /// </summary>
        static ColorToneDefault() {
          object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.ScanCapability.Descriptor, null);
        }
      }
    }
  }
  #endregion
  
}

#endregion Designer generated code
