// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxProviderParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class FaxTxProviderParam : pb::GeneratedMessage<FaxTxProviderParam, FaxTxProviderParam.Builder> {
    /// <summary>
    /// Instances are created only inside this class and its Builder, which fills the fields
    /// directly while its copy is not yet read-only.
    /// </summary>
    private FaxTxProviderParam() { }
    /// <summary>
    /// The shared empty message that getters, Clear and new builders fall back to. MakeReadOnly
    /// returns the same object, so this is a plain instance with neither field set.
    /// </summary>
    private static readonly FaxTxProviderParam defaultInstance = new FaxTxProviderParam().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal string order because the stream parser binary-searches it:
    /// "faxTx_preview_param" sorts before "fax_param", since 'T' is lower than '_'.
    /// </summary>
    private static readonly string[] _faxTxProviderParamFieldNames = new string[] { "faxTx_preview_param", "fax_param" };
    /// <summary>
    /// Parallel to the names array by index. 18 is field 2 and 10 is field 1, each with the
    /// length-delimited wire type (2 &lt;&lt; 3 | 2 = 18, 1 &lt;&lt; 3 | 2 = 10).
    /// </summary>
    private static readonly uint[] _faxTxProviderParamFieldTags = new uint[] { 18, 10 };
    public static FaxTxProviderParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override FaxTxProviderParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override FaxTxProviderParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxProviderParam.internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxProviderParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<FaxTxProviderParam, FaxTxProviderParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxProviderParam.internal__static_Elravo_Common_Descriptor_BaseFunc_FaxTxProviderParam__FieldAccessorTable; }
    }

    public const int FaxParamFieldNumber = 1;
    private bool hasFaxParam;
    private global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam faxParam_;
    public bool HasFaxParam {
      get { return hasFaxParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam FaxParam {
      // Never returns null. When the field is unset, the getter yields the sub-message's default
      // instance, so callers must use HasFaxParam to tell "absent" from "empty".
      get { return faxParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.DefaultInstance; }
    }

    public const int FaxTxPreviewParamFieldNumber = 2;
    private bool hasFaxTxPreviewParam;
    private global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam faxTxPreviewParam_;
    public bool HasFaxTxPreviewParam {
      get { return hasFaxTxPreviewParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam FaxTxPreviewParam {
      // Same fallback as FaxParam: unset reads as the default FaxTxPreviewParam, never null.
      get { return faxTxPreviewParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam.DefaultInstance; }
    }

    /// <summary>
    /// FaxParam is mandatory and the preview field is optional. Each present sub-message must also
    /// report itself initialized, so a missing required field anywhere below makes this false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasFaxParam) return false;
        if (HasFaxParam) {
          if (!FaxParam.IsInitialized) return false;
        }
        if (HasFaxTxPreviewParam) {
          if (!FaxTxPreviewParam.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before any bytes are written. Only the field-number order below
      // matters on the wire.
      CalcSerializedSize();
      string[] field_names = _faxTxProviderParamFieldNames;
      if (hasFaxParam) {
        // The name index is 1, not 0, because the names array is sorted alphabetically rather than
        // by field number.
        output.WriteMessage(1, field_names[1], FaxParam);
      }
      if (hasFaxTxPreviewParam) {
        output.WriteMessage(2, field_names[0], FaxTxPreviewParam);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not computed yet". The first size calculation stores its result here and later
    /// reads reuse it.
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
    /// Each present field costs a tag byte, a varint length and the nested body. For example,
    /// FaxParam alone with a 5-byte body gives 1 + 1 + 5 = 7, plus any preserved unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFaxParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, FaxParam);
      }
      if (hasFaxTxPreviewParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, FaxTxPreviewParam);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static FaxTxProviderParam ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload builds a fresh builder, merges the whole input into it and
      // finishes it with BuildParsed. The cast is needed because the base MergeFrom returns the
      // library's builder interface type.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FaxTxProviderParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FaxTxProviderParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FaxTxProviderParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FaxTxProviderParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FaxTxProviderParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static FaxTxProviderParam ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited forms read a varint length prefix first, then only that many bytes, so
      // several messages can follow one another on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static FaxTxProviderParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static FaxTxProviderParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FaxTxProviderParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Nothing needs freezing here: immutability comes from the Builder never touching a result
    /// again once it is marked read-only.
    /// </summary>
    private FaxTxProviderParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder starts by sharing the prototype and copies it only on the first change.
    /// </summary>
    public static Builder CreateBuilder(FaxTxProviderParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<FaxTxProviderParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder points at the shared default instance and flags it read-only, so nothing is
      /// allocated until a setter or merge calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(FaxTxProviderParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private FaxTxProviderParam result;

      /// <summary>
      /// Copy-on-write step that every mutating method calls first. If the current result is shared
      /// (the default instance, a prototype or an already built message), a fresh instance is made
      /// and the old values are merged into it, so objects already handed out are never modified.
      /// </summary>
      private FaxTxProviderParam PrepareBuilder() {
        if (resultIsReadOnly) {
          FaxTxProviderParam original = result;
          result = new FaxTxProviderParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override FaxTxProviderParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resetting to the shared default avoids allocating; the next mutation copies it again via
      /// PrepareBuilder.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared safely by the clone. A result still being edited has to
      /// be copied field by field, or both builders would change the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.FaxTxProviderParam.Descriptor; }
      }

      public override FaxTxProviderParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.FaxTxProviderParam.DefaultInstance; }
      }

      /// <summary>
      /// Returns the current result without checking required fields. It marks the result read-only
      /// so that any later change through this builder first makes a new copy, leaving the returned
      /// message unchanged.
      /// </summary>
      public override FaxTxProviderParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type fall through to the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is FaxTxProviderParam) {
          return MergeFrom((FaxTxProviderParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(FaxTxProviderParam other) {
        // A reference comparison: merging the default instance has nothing to add, so the builder
        // is returned untouched and no copy is made.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.FaxTxProviderParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFaxParam) {
          MergeFaxParam(other.FaxParam);
        }
        if (other.HasFaxTxPreviewParam) {
          MergeFaxTxPreviewParam(other.FaxTxPreviewParam);
        }
        // Unknown fields from the other message are appended to this builder's own, not replaced.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group.
      /// Unrecognized fields are collected in a lazily created unknown-field builder and stored
      /// only at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from inputs that identify fields by name. The name is
          // mapped to its binary tag through the sorted names array, and unmatched names are kept
          // as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_faxTxProviderParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _faxTxProviderParamFieldTags[field_ordinal];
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
              // Field number 0 is not valid in the protobuf wire format, so a real zero tag aborts
              // the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // When this message is parsed as a group, its end tag stops the loop here. Collected
              // unknown fields must be saved before returning, or they would be lost.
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
            // If the field was already read once, the new occurrence is merged into the earlier
            // value instead of replacing it. The result goes through the FaxParam setter, and
            // BuildPartial leaves the sub-message's required-field check to the final build.
            case 10: {
              global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.CreateBuilder();
              if (result.hasFaxParam) {
                subBuilder.MergeFrom(FaxParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FaxParam = subBuilder.BuildPartial();
              break;
            }
            // Same merge-on-repeat handling as field 1, for the preview sub-message.
            case 18: {
              global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam.CreateBuilder();
              if (result.hasFaxTxPreviewParam) {
                subBuilder.MergeFrom(FaxTxPreviewParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FaxTxPreviewParam = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasFaxParam {
        get { return result.hasFaxParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam FaxParam {
        get { return result.FaxParam; }
        set { SetFaxParam(value); }
      }
      /// <summary>
      /// A null value throws before any state changes. The value replaces the stored sub-message
      /// rather than merging with it.
      /// </summary>
      public Builder SetFaxParam(global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFaxParam = true;
        result.faxParam_ = value;
        return this;
      }
      public Builder SetFaxParam(global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFaxParam = true;
        // Uses Build rather than BuildPartial, so the sub-builder's own build rules apply. The
        // builder's current state is captured at this moment.
        result.faxParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges field by field only when a real, non-default value is already stored; otherwise the
      /// incoming value is stored as is. For example, if the field is unset, merging value V simply
      /// stores V.
      /// </summary>
      public Builder MergeFaxParam(global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFaxParam &&
            result.faxParam_ != global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.DefaultInstance) {
            result.faxParam_ = global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.CreateBuilder(result.faxParam_).MergeFrom(value).BuildPartial();
        } else {
          result.faxParam_ = value;
        }
        result.hasFaxParam = true;
        return this;
      }
      public Builder ClearFaxParam() {
        PrepareBuilder();
        result.hasFaxParam = false;
        // Nulling the field makes the getter fall back to the default instance.
        result.faxParam_ = null;
        return this;
      }

      public bool HasFaxTxPreviewParam {
        get { return result.hasFaxTxPreviewParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam FaxTxPreviewParam {
        get { return result.FaxTxPreviewParam; }
        set { SetFaxTxPreviewParam(value); }
      }
      /// <summary>
      /// Null is rejected, and the value replaces the existing preview sub-message.
      /// </summary>
      public Builder SetFaxTxPreviewParam(global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFaxTxPreviewParam = true;
        result.faxTxPreviewParam_ = value;
        return this;
      }
      public Builder SetFaxTxPreviewParam(global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFaxTxPreviewParam = true;
        // The sub-builder is finished with Build at call time, and later changes to it are not
        // seen here.
        result.faxTxPreviewParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same rule as MergeFaxParam: combine with a stored non-default value, otherwise take the
      /// incoming one.
      /// </summary>
      public Builder MergeFaxTxPreviewParam(global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFaxTxPreviewParam &&
            result.faxTxPreviewParam_ != global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam.DefaultInstance) {
            result.faxTxPreviewParam_ = global::Elravo.Common.Descriptor.BaseFunc.FaxTxPreviewParam.CreateBuilder(result.faxTxPreviewParam_).MergeFrom(value).BuildPartial();
        } else {
          result.faxTxPreviewParam_ = value;
        }
        result.hasFaxTxPreviewParam = true;
        return this;
      }
      public Builder ClearFaxTxPreviewParam() {
        PrepareBuilder();
        result.hasFaxTxPreviewParam = false;
        // Same as ClearFaxParam: the preview getter falls back to its default instance.
        result.faxTxPreviewParam_ = null;
        return this;
      }

    }
    static FaxTxProviderParam() {
      // Reading the descriptor forces the Proto.FaxTxProviderParam holder class to initialize
      // first, so the descriptor and accessor table returned by Descriptor and
      // InternalFieldAccessors are ready. The comparison's result is deliberately discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.FaxTxProviderParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
