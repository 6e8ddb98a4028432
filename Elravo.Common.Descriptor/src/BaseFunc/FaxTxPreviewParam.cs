/*
 * Defines a protocol buffer message carrying two required 32-bit integers, a maximum preview width
 * (field 1) and a maximum preview height (field 2), along with its builder. Messages are immutable
 * once built. The Builder holds a single result instance and copies it before its first change
 * whenever that instance may be shared, so built messages and the default instance are never
 * altered. Parsing always goes through a Builder, either from binary tags or from named fields,
 * and serialization writes only the fields whose has-flags are set, followed by any preserved
 * unknown fields.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class FaxTxPreviewParam : pb::GeneratedMessage<FaxTxPreviewParam, FaxTxPreviewParam.Builder> {
    private FaxTxPreviewParam() {}
    /// <summary>
    /// Shared empty message with both has-flags false; builders start from it and copy it before
    /// their first write.
    /// </summary>
    private static readonly FaxTxPreviewParam defaultInstance = new FaxTxPreviewParam().MakeReadOnly();

    public static FaxTxPreviewParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override FaxTxPreviewParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override FaxTxPreviewParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxPreviewParam.internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxPreviewParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<FaxTxPreviewParam, FaxTxPreviewParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxPreviewParam.internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxPreviewParam__FieldAccessorTable; }
    }
    
    public const int PreviewWidthMaxFieldNumber = 1;
    private bool hasPreviewWidthMax;
    private int previewWidthMax_;
    public bool HasPreviewWidthMax {
      get { return hasPreviewWidthMax; }
    }
    public int PreviewWidthMax {
      get { return previewWidthMax_; }
    }
    
    public const int PreviewHeightMaxFieldNumber = 2;
    private bool hasPreviewHeightMax;
    private int previewHeightMax_;
    public bool HasPreviewHeightMax {
      get { return hasPreviewHeightMax; }
    }
    public int PreviewHeightMax {
      get { return previewHeightMax_; }
    }
    
    /// <summary>
    /// Both fields are required, so a message with only one of them set reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasPreviewWidthMax) return false;
        if (!hasPreviewHeightMax) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here computes and caches the size before any bytes are written.
      int size = SerializedSize;
      // The name table is sorted ordinally, so index 1 is preview_width_max and index 0 is
      // preview_height_max; the writes below rely on that order.
      string[] field_names = _faxTxPreviewParamFieldNames;
      if (hasPreviewWidthMax) {
        output.WriteInt32(1, field_names[1], PreviewWidthMax);
      }
      if (hasPreviewHeightMax) {
        output.WriteInt32(2, field_names[0], PreviewHeightMax);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet, and no real size can be negative. The cached
    /// value is never reset, which holds only because a built message is not changed.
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
    /// Sums the tag and varint length of each set field plus the unknown fields. For width 640 and
    /// height 480 each field takes 1 tag byte and 2 varint bytes, giving 6 bytes in total. A
    /// negative value takes a 10-byte varint.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasPreviewWidthMax) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PreviewWidthMax);
      }
      if (hasPreviewHeightMax) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, PreviewHeightMax);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload fills a fresh Builder and finishes with BuildParsed, which in this
    /// library checks IsInitialized, so input missing either required field fails to parse.
    /// </summary>
    public static FaxTxPreviewParam ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static FaxTxPreviewParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static FaxTxPreviewParam ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static FaxTxPreviewParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static FaxTxPreviewParam ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static FaxTxPreviewParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static FaxTxPreviewParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static FaxTxPreviewParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static FaxTxPreviewParam ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static FaxTxPreviewParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// There are no repeated or nested fields to freeze, so the instance itself is returned
    /// unchanged.
    /// </summary>
    private FaxTxPreviewParam MakeReadOnly() {
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(FaxTxPreviewParam prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Reads the file-level descriptor so that its static initialization runs before this type's
    /// descriptor or accessor table is used.
    /// </summary>
    static FaxTxPreviewParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxPreviewParam.Descriptor, null);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<FaxTxPreviewParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      /// <summary>
      /// When true, result may be shared with the default instance, a built message or another
      /// builder, and it must not be written to in place.
      /// </summary>
      private bool resultIsReadOnly;
      private FaxTxPreviewParam result;
      /// <summary>
      /// Copy-on-write step. A shared result is replaced by a new instance holding the same values
      /// before any mutation. Every setter, clear-field method and merge calls this first.
      /// </summary>
      private FaxTxPreviewParam PrepareBuilder() {
        if (resultIsReadOnly) {
          FaxTxPreviewParam original = result;
          result = new FaxTxPreviewParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// The prototype is shared, not copied, until the first change triggers PrepareBuilder.
      /// </summary>
      internal Builder(FaxTxPreviewParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override FaxTxPreviewParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Resets by pointing back at the shared default, so nothing is allocated until the next
      /// write.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders. A private mutable result has to be
      /// copied into the new builder instead, or the two builders would change the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam.Descriptor; }
      }
      
      public override FaxTxPreviewParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam.DefaultInstance; }
      }

      
      /// <summary>
      /// Marks the result as shared before handing it out, so later setters on this builder copy it
      /// rather than modify the returned message. No required-field check is made here.
      /// </summary>
      public override FaxTxPreviewParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is FaxTxPreviewParam) {
          return MergeFrom((FaxTxPreviewParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Returns at once when other is the default instance by reference. Otherwise only fields
      /// that are set on other overwrite this builder's values, and unknown fields are combined.
      /// </summary>
      public override Builder MergeFrom(FaxTxPreviewParam other) {
        if (other == global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPreviewWidthMax) {
          PreviewWidthMax = other.PreviewWidthMax;
        }
        if (other.HasPreviewHeightMax) {
          PreviewHeightMax = other.PreviewHeightMax;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. The unknown-field builder is
      /// created lazily, and only stored back when it was used.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFieldsBuilder = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a named-field reader. The name is mapped to its wire
          // tag through the sorted name table, and names not found there are kept as unknown
          // fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_faxTxPreviewParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _faxTxPreviewParamFieldTags[field_ordinal];
            else {
              if (unknownFieldsBuilder == null) {
                unknownFieldsBuilder = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFieldsBuilder, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that no field name could resolve is not a valid wire tag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group. It returns without
              // consuming further input and leaves the end tag for the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFieldsBuilder != null) {
                  this.UnknownFields = unknownFieldsBuilder.Build();
                }
                return this;
              }
              if (unknownFieldsBuilder == null) {
                unknownFieldsBuilder = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFieldsBuilder, extensionRegistry, tag, field_name);
              break;
            }
            // The tag is field number shifted left three bits with varint wire type 0: field 1
            // gives 8 and field 2 gives 16. Reading straight into result is allowed because
            // PrepareBuilder ran at the top of the method.
            case 8: {
              result.hasPreviewWidthMax = input.ReadInt32(ref result.previewWidthMax_);
              break;
            }
            case 16: {
              result.hasPreviewHeightMax = input.ReadInt32(ref result.previewHeightMax_);
              break;
            }
          }
        }
        
        if (unknownFieldsBuilder != null) {
          this.UnknownFields = unknownFieldsBuilder.Build();
        }
        return this;
      }
      
      
      public bool HasPreviewWidthMax {
        get { return result.hasPreviewWidthMax; }
      }
      public int PreviewWidthMax {
        get { return result.PreviewWidthMax; }
        set { SetPreviewWidthMax(value); }
      }
      /// <summary>
      /// For CreateBuilder().SetPreviewWidthMax(640), PrepareBuilder replaces the shared default
      /// with a new instance. The has-flag and value are then set, and the height stays unset.
      /// </summary>
      public Builder SetPreviewWidthMax(int value) {
        PrepareBuilder();
        result.hasPreviewWidthMax = true;
        result.previewWidthMax_ = value;
        return this;
      }
      /// <summary>
      /// Sets the flag to unset and the value to zero, so the field is neither serialized nor
      /// counted as present for IsInitialized.
      /// </summary>
      public Builder ClearPreviewWidthMax() {
        PrepareBuilder();
        result.hasPreviewWidthMax = false;
        result.previewWidthMax_ = 0;
        return this;
      }
      
      public bool HasPreviewHeightMax {
        get { return result.hasPreviewHeightMax; }
      }
      public int PreviewHeightMax {
        get { return result.PreviewHeightMax; }
        set { SetPreviewHeightMax(value); }
      }
      public Builder SetPreviewHeightMax(int value) {
        PrepareBuilder();
        result.hasPreviewHeightMax = true;
        result.previewHeightMax_ = value;
        return this;
      }
      public Builder ClearPreviewHeightMax() {
        PrepareBuilder();
        result.hasPreviewHeightMax = false;
        result.previewHeightMax_ = 0;
        return this;
      }
    }

    /// <summary>
    /// The names must stay in ordinal order for the binary search during parsing. The tags array is
    /// parallel to it, so height maps to 16 and width to 8.
    /// </summary>
    private static readonly string[] _faxTxPreviewParamFieldNames = new string[] { "preview_height_max", "preview_width_max" };
    private static readonly uint[] _faxTxPreviewParamFieldTags = new uint[] { 16, 8 };
  }
  
  #endregion
  
}
