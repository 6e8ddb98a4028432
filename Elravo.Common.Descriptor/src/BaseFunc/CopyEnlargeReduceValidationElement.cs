/*
 * Holds a protocol buffers message with four optional fields and its mutable Builder: an
 * enlarge/reduce type enum, a Ratio range submessage, a fit-to-page flag and a paper-size-scale
 * enum. Each field pairs a value with a has-flag, so serialization writes only fields that were
 * explicitly set, and so do merges. The Builder owns one message instance and copies it before the
 * first write whenever that instance may be shared, so built messages and the default instance are
 * not changed by later Builder calls. Parsing runs through a fresh Builder's MergeFrom and then
 * BuildParsed. Writing first computes and caches the encoded size, then emits the set fields in
 * field-number order, followed by any unknown fields kept from input.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbd = global::Google.ProtocolBuffers.Descriptors;

namespace Elravo.Common.Descriptor.BaseFunc {
  #region Messages
  /// <summary>
  /// The message has no setters, so every change goes through Builder, which writes the private
  /// fields directly.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CopyEnlargeReduceValidationElement : pb::GeneratedMessage<CopyEnlargeReduceValidationElement, CopyEnlargeReduceValidationElement.Builder> {
    private CopyEnlargeReduceValidationElement() { }
    /// <summary>
    /// Shared empty message with every has-flag false and each field at its declared default.
    /// Builder() and Clear() point at it instead of allocating, and the typed MergeFrom skips it by
    /// reference.
    /// </summary>
    private static readonly CopyEnlargeReduceValidationElement defaultInstance = new CopyEnlargeReduceValidationElement().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sorted order, not field-number order, because the Builder's
    /// MergeFrom looks names up with Array.BinarySearch. WriteTo therefore picks names by index, so
    /// ratio is index 3 although it is field 2.
    /// </summary>
    private static readonly string[] _copyEnlargeReduceValidationElementFieldNames = new string[] { "enlarge_reduce_type", "fit_to_page", "paper_size_scale", "ratio" };
    /// <summary>
    /// Parallel to the name array, each entry is a wire tag: the field number shifted left by 3,
    /// or'd with the wire type. For example, ratio is field 2 with length-delimited type 2, giving
    /// 2&lt;&lt;3|2 = 18, and fit_to_page is 3&lt;&lt;3|0 = 24.
    /// </summary>
    private static readonly uint[] _copyEnlargeReduceValidationElementFieldTags = new uint[] { 8, 24, 32, 18 };
    public const int EnlargeReduceTypeFieldNumber = 1;
    private bool hasEnlargeReduceType;
    /// <summary>
    /// Declared default, returned by the getter while hasEnlargeReduceType is false and restored by
    /// ClearEnlargeReduceType.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceType enlargeReduceType_ = global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO;
    
    public const int RatioFieldNumber = 2;
    private bool hasRatio;
    /// <summary>
    /// Null until set. The Ratio getter substitutes CopyValueRange.DefaultInstance, so callers
    /// never receive null.
    /// </summary>
    private global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange ratio_;
    public const int FitToPageFieldNumber = 3;
    private bool hasFitToPage;
    private bool fitToPage_;
    public const int PaperSizeScaleFieldNumber = 4;
    private bool hasPaperSizeScale;
    /// <summary>
    /// Declared default, reported while hasPaperSizeScale is false and restored by
    /// ClearPaperSizeScale.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.CopyPaperSizeScale paperSizeScale_ = global::Elravo.Common.Descriptor.Element.CopyPaperSizeScale.PAPERSIZESCALE_198_4TIMES6_TO_A4;
    
    public static CopyEnlargeReduceValidationElement DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CopyEnlargeReduceValidationElement DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override CopyEnlargeReduceValidationElement ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyEnlargeReduceValidationElement.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyEnlargeReduceValidationElement__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<CopyEnlargeReduceValidationElement, CopyEnlargeReduceValidationElement.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyEnlargeReduceValidationElement.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyEnlargeReduceValidationElement__FieldAccessorTable; }
    }
    
    public bool HasEnlargeReduceType {
      get { return hasEnlargeReduceType; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceType EnlargeReduceType {
      get { return enlargeReduceType_; }
    }
    
    public bool HasRatio {
      get { return hasRatio; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange Ratio {
      get { return ratio_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.DefaultInstance; }
    }
    
    public bool HasFitToPage {
      get { return hasFitToPage; }
    }
    public bool FitToPage {
      get { return fitToPage_; }
    }
    
    public bool HasPaperSizeScale {
      get { return hasPaperSizeScale; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyPaperSizeScale PaperSizeScale {
      get { return paperSizeScale_; }
    }
    
    /// <summary>
    /// Returns true whatever fields are set and does not look into Ratio, so initialization checks
    /// on this message always pass.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Computing the size first fills the memo before any bytes are written. Each field is written
    /// only when its has-flag is set, so an unset field takes no bytes even if its value differs
    /// from the default.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _copyEnlargeReduceValidationElementFieldNames;
      if (hasEnlargeReduceType) {
        output.WriteEnum(1, field_names[0], (int) EnlargeReduceType, EnlargeReduceType);
      }
      if (hasRatio) {
        output.WriteMessage(2, field_names[3], Ratio);
      }
      if (hasFitToPage) {
        output.WriteBool(3, field_names[1], FitToPage);
      }
      if (hasPaperSizeScale) {
        output.WriteEnum(4, field_names[2], (int) PaperSizeScale, PaperSizeScale);
      }
      // Unknown fields retained from parsing are appended after the known ones, so they survive a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 marks "not yet computed"; 0 cannot serve as the marker because an empty message really
    /// has size 0.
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
    /// Sums, for each set field, its tag plus its encoded value, then adds the unknown fields and
    /// caches the total. Later calls return the cache, which stays valid because a built message's
    /// fields no longer change.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasEnlargeReduceType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) EnlargeReduceType);
      }
      if (hasRatio) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Ratio);
      }
      if (hasFitToPage) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, FitToPage);
      }
      if (hasPaperSizeScale) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) PaperSizeScale);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload creates a new Builder, merges the input into it, and finishes with
    /// BuildParsed. The ExtensionRegistry overloads pass the registry on for nested parsing.
    /// </summary>
    public static CopyEnlargeReduceValidationElement ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static CopyEnlargeReduceValidationElement ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CopyEnlargeReduceValidationElement ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static CopyEnlargeReduceValidationElement ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CopyEnlargeReduceValidationElement ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static CopyEnlargeReduceValidationElement ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Delimited forms expect a varint length prefix before the message bytes, which lets several
    /// messages share one stream.
    /// </summary>
    public static CopyEnlargeReduceValidationElement ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CopyEnlargeReduceValidationElement ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CopyEnlargeReduceValidationElement ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static CopyEnlargeReduceValidationElement ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance without freezing anything; read-only status lives only in the
    /// Builder's resultIsReadOnly flag.
    /// </summary>
    private CopyEnlargeReduceValidationElement MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new Builder shares this instance until its first change, so ToBuilder itself copies
    /// nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CopyEnlargeReduceValidationElement prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Reading the Proto descriptor holder forces its static initialization before this type is
    /// used; the comparison result is discarded.
    /// </summary>
    static CopyEnlargeReduceValidationElement() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyEnlargeReduceValidationElement.Descriptor, null);
    }
    
    /// <summary>
    /// Copy-on-write builder. While resultIsReadOnly is true, result may be shared (the default
    /// instance, a prototype or an already built message), and PrepareBuilder swaps in a private
    /// copy before any mutation.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CopyEnlargeReduceValidationElement, Builder> {
      private bool resultIsReadOnly;
      private CopyEnlargeReduceValidationElement result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CopyEnlargeReduceValidationElement cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// After construction, Clear or BuildPartial, this allocates a fresh message and copies the
      /// shared one into it with MergeFrom. The flag must be cleared before MergeFrom, because
      /// MergeFrom calls PrepareBuilder itself and would otherwise recurse without end. When
      /// original is the default instance, MergeFrom returns at once and the copy keeps all
      /// defaults.
      /// </summary>
      private CopyEnlargeReduceValidationElement PrepareBuilder() {
        if (resultIsReadOnly) {
          CopyEnlargeReduceValidationElement original = result;
          result = new CopyEnlargeReduceValidationElement();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override CopyEnlargeReduceValidationElement MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared default rather than resetting each field, so nothing is
      /// allocated until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders. A private result is copied by merging
      /// it into a fresh builder, so the two builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement.Descriptor; }
      }
      
      public override CopyEnlargeReduceValidationElement DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out the working instance itself and marks it read-only. Any later setter on this
      /// builder then works on a copy, and the returned message stays unchanged; calling it twice
      /// in a row returns the same instance.
      /// </summary>
      public override CopyEnlargeReduceValidationElement BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Only messages of this exact type are merged field by field; anything else goes through the
      /// library's base MergeFrom.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CopyEnlargeReduceValidationElement) {
          return MergeFrom((CopyEnlargeReduceValidationElement) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// The reference check skips the empty default cheaply. Enum and bool fields set in other
      /// overwrite this builder's values, Ratio is merged rather than replaced, and fields unset in
      /// other are left alone. For example, merging a message with only FitToPage=true into one
      /// with EnlargeReduceType set keeps both.
      /// </summary>
      public override Builder MergeFrom(CopyEnlargeReduceValidationElement other) {
        if (other == global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasEnlargeReduceType) {
          EnlargeReduceType = other.EnlargeReduceType;
        }
        if (other.HasRatio) {
          MergeRatio(other.Ratio);
        }
        if (other.HasFitToPage) {
          FitToPage = other.FitToPage;
        }
        if (other.HasPaperSizeScale) {
          PaperSizeScale = other.PaperSizeScale;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears; the end-group case returns
      /// early so an enclosing group parser can resume. Unknown fields are collected in a builder
      /// seeded from the current UnknownFields, created only when first needed and stored back
      /// before returning.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name. The sorted
          // name table maps the name to its wire tag, so "fit_to_page" at index 1 becomes 24;
          // names not in the table are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_copyEnlargeReduceValidationElementFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyEnlargeReduceValidationElementFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is not a legal protocol buffers tag, so parsing aborts with
            // an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognized tags are preserved rather than dropped, so WriteTo writes them back
              // out.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum sets the field only for values the enum defines. An integer it does not
              // define is kept as an unknown varint under field 1, so it survives re-serialization
              // without becoming the field's value.
              if(input.ReadEnum(ref result.enlargeReduceType_, out unknown)) {
                result.hasEnlargeReduceType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            // Repeated occurrences of the embedded message merge: an already present Ratio seeds
            // the sub-builder, and the newly read bytes are layered on top.
            case 18: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.CreateBuilder();
              if (result.hasRatio) {
                subBuilder.MergeFrom(Ratio);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Ratio = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              // hasFitToPage takes ReadBool's return value, so it is set only when a value was
              // read.
              result.hasFitToPage = input.ReadBool(ref result.fitToPage_);
              break;
            }
            case 32: {
              object unknown;
              if(input.ReadEnum(ref result.paperSizeScale_, out unknown)) {
                result.hasPaperSizeScale = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(4, (ulong)(int)unknown);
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
      
      
      /// <summary>
      /// Builder getters read the working result directly, possibly the shared instance, so reading
      /// never triggers a copy.
      /// </summary>
      public bool HasEnlargeReduceType {
        get { return result.hasEnlargeReduceType; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceType EnlargeReduceType {
        get { return result.EnlargeReduceType; }
        set { SetEnlargeReduceType(value); }
      }
      /// <summary>
      /// Each setter and clearer calls PrepareBuilder before touching result, which leaves a shared
      /// or already built instance unchanged.
      /// </summary>
      public Builder SetEnlargeReduceType(global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceType value) {
        PrepareBuilder();
        result.hasEnlargeReduceType = true;
        result.enlargeReduceType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing restores the declared default as well as the flag, so the getter reports the same
      /// value as on a fresh message.
      /// </summary>
      public Builder ClearEnlargeReduceType() {
        PrepareBuilder();
        result.hasEnlargeReduceType = false;
        result.enlargeReduceType_ = global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO;
        return this;
      }
      
      public bool HasRatio {
        get { return result.hasRatio; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange Ratio {
        get { return result.Ratio; }
        set { SetRatio(value); }
      }
      public Builder SetRatio(global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange value) {
        // Null is rejected here; to leave Ratio unset, use ClearRatio.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRatio = true;
        result.ratio_ = value;
        return this;
      }
      /// <summary>
      /// Calls Build on the given sub-builder now and stores the resulting message, not the
      /// builder.
      /// </summary>
      public Builder SetRatio(global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRatio = true;
        result.ratio_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default Ratio is already set, value's set fields are merged onto a copy of it;
      /// otherwise value is stored as given. For example, with no Ratio yet, MergeRatio(x) behaves
      /// like SetRatio(x).
      /// </summary>
      public Builder MergeRatio(global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRatio &&
            result.ratio_ != global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.DefaultInstance) {
            result.ratio_ = global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.CreateBuilder(result.ratio_).MergeFrom(value).BuildPartial();
        } else {
          result.ratio_ = value;
        }
        result.hasRatio = true;
        return this;
      }
      /// <summary>
      /// Nulls the reference rather than storing the default instance; the Ratio getter then falls
      /// back to CopyValueRange.DefaultInstance.
      /// </summary>
      public Builder ClearRatio() {
        PrepareBuilder();
        result.hasRatio = false;
        result.ratio_ = null;
        return this;
      }
      
      public bool HasFitToPage {
        get { return result.hasFitToPage; }
      }
      public bool FitToPage {
        get { return result.FitToPage; }
        set { SetFitToPage(value); }
      }
      public Builder SetFitToPage(bool value) {
        PrepareBuilder();
        result.hasFitToPage = true;
        result.fitToPage_ = value;
        return this;
      }
      /// <summary>
      /// false is both the bool default and the value an unset FitToPage reports.
      /// </summary>
      public Builder ClearFitToPage() {
        PrepareBuilder();
        result.hasFitToPage = false;
        result.fitToPage_ = false;
        return this;
      }
      
      public bool HasPaperSizeScale {
        get { return result.hasPaperSizeScale; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyPaperSizeScale PaperSizeScale {
        get { return result.PaperSizeScale; }
        set { SetPaperSizeScale(value); }
      }
      /// <summary>
      /// The enum value is stored as passed; no range check happens here.
      /// </summary>
      public Builder SetPaperSizeScale(global::Elravo.Common.Descriptor.Element.CopyPaperSizeScale value) {
        PrepareBuilder();
        result.hasPaperSizeScale = true;
        result.paperSizeScale_ = value;
        return this;
      }
      public Builder ClearPaperSizeScale() {
        PrepareBuilder();
        result.hasPaperSizeScale = false;
        result.paperSizeScale_ = global::Elravo.Common.Descriptor.Element.CopyPaperSizeScale.PAPERSIZESCALE_198_4TIMES6_TO_A4;
        return this;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
