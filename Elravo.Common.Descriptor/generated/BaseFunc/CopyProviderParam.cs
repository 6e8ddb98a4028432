// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.CopyProviderParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CopyProviderParam : pb::GeneratedMessage<CopyProviderParam, CopyProviderParam.Builder> {
    /// <summary>
    /// The constructor is private, so the only instances are the shared default and the copies that
    /// Builder.PrepareBuilder creates. Any populated message therefore comes from a builder or from
    /// one of the ParseFrom methods.
    /// </summary>
    private CopyProviderParam() { }
    /// <summary>
    /// This is the shared, read-only empty message. New and cleared builders point at it until
    /// their first write. MergeFrom returns early when handed this same reference.
    /// </summary>
    private static readonly CopyProviderParam defaultInstance = new CopyProviderParam().MakeReadOnly();
    /// <summary>
    /// The names must stay sorted, because MergeFrom finds a field name here with a binary search.
    /// Each name pairs by index with the tag in the next array. Tag 10 is field 1 shifted left by
    /// three, ORed with wire type 2 (length-delimited): (1 &lt;&lt; 3) | 2 = 10.
    /// </summary>
    private static readonly string[] _copyProviderParamFieldNames = new string[] { "copy_param" };
    private static readonly uint[] _copyProviderParamFieldTags = new uint[] { 10 };
    public static CopyProviderParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override CopyProviderParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CopyProviderParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyProviderParam.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyProviderParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CopyProviderParam, CopyProviderParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyProviderParam.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyProviderParam__FieldAccessorTable; }
    }

    public const int CopyParamFieldNumber = 1;
    /// <summary>
    /// Presence is tracked here and not by testing for null, because the CopyParam getter never
    /// returns null.
    /// </summary>
    private bool hasCopyParam;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyParam copyParam_;
    public bool HasCopyParam {
      get { return hasCopyParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyParam CopyParam {
      // When the field is unset, this returns CopyParam.DefaultInstance. Callers must check
      // HasCopyParam to tell an unset field from one that was set to an empty value.
      get { return copyParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyParam.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // copy_param is treated as required. Without it the message is not initialized, and a
        // present value must itself be initialized.
        if (!hasCopyParam) return false;
        if (HasCopyParam) {
          if (!CopyParam.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // This fills the memoized size before writing.
      CalcSerializedSize();
      string[] field_names = _copyProviderParamFieldNames;
      if (hasCopyParam) {
        output.WriteMessage(1, field_names[0], CopyParam);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 means the size has not been computed yet. Any other value is returned as is.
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
    /// The size covers the nested field's tag, length prefix and body, plus any unknown fields. For
    /// example, if CopyParam encodes to 5 bytes, ComputeMessageSize(1, ...) gives 1 tag byte + 1
    /// length byte + 5 = 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCopyParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, CopyParam);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh builder and finishes with
    /// BuildParsed. That means the required-field check applies to parsed data.
    /// </summary>
    public static CopyProviderParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyProviderParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyProviderParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyProviderParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyProviderParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyProviderParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants first read a varint length prefix, so several messages can follow one
    /// another in a single stream.
    /// </summary>
    public static CopyProviderParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CopyProviderParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CopyProviderParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyProviderParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There is no collection to freeze here. The message reference field is left as it is.
    /// </summary>
    private CopyProviderParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder shares the prototype and copies nothing until its first write.
    /// </summary>
    public static Builder CreateBuilder(CopyProviderParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CopyProviderParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CopyProviderParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When this is true, result may be shared with a built message or with the default instance,
      /// so it must not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;
      private CopyProviderParam result;

      /// <summary>
      /// This is the copy-on-write step. The first mutation swaps the shared result for a new
      /// private instance and merges the original into it. Every setter calls this before writing,
      /// so messages already handed out are never altered.
      /// </summary>
      private CopyProviderParam PrepareBuilder() {
        if (resultIsReadOnly) {
          CopyProviderParam original = result;
          result = new CopyProviderParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// This reads result directly, so checking initialization never triggers a copy.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CopyProviderParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Clearing just points back at the shared default, so nothing is allocated.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone. A mutable one is copied by merging, so the
      /// two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyProviderParam.Descriptor; }
      }

      public override CopyProviderParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyProviderParam.DefaultInstance; }
      }

      /// <summary>
      /// This freezes result and returns it without checking the required field. A later write on
      /// this builder goes through PrepareBuilder and copies first, so the returned message stays
      /// unchanged.
      /// </summary>
      public override CopyProviderParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CopyProviderParam) {
          return MergeFrom((CopyProviderParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CopyProviderParam other) {
        // Merging the default changes nothing. Returning early also avoids an unneeded copy.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.CopyProviderParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCopyParam) {
          // A present nested value is merged field by field rather than replacing the current one.
          MergeCopyParam(other.CopyParam);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Tags are read until the input ends or an end-group tag appears. Inputs that supply field
      /// names give tag 0 with a name, and the name is mapped to its tag through the sorted name
      /// table. Unrecognised names and tags go into an unknown-field set, which is created only
      /// when first needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_copyProviderParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyProviderParamFieldTags[field_ordinal];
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
              // A zero tag with no name cannot be decoded.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group. Collected unknown
              // fields are stored before returning.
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
            // When field 1 occurs again, it is merged into the value already read rather than
            // replacing it.
            case 10: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyParam.CreateBuilder();
              if (result.hasCopyParam) {
                subBuilder.MergeFrom(CopyParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property also sets hasCopyParam.
              CopyParam = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // The unknown fields are replaced only when something was collected.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCopyParam {
        get { return result.hasCopyParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyParam CopyParam {
        get { return result.CopyParam; }
        set { SetCopyParam(value); }
      }
      public Builder SetCopyParam(global::Elravo.Common.Descriptor.BaseFunc.CopyParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCopyParam = true;
        result.copyParam_ = value;
        return this;
      }
      public Builder SetCopyParam(global::Elravo.Common.Descriptor.BaseFunc.CopyParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCopyParam = true;
        // The value stored is what builderForValue.Build() returns at this call.
        result.copyParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If a non-default value is already present, the two are merged into a new message.
      /// Otherwise value is stored as it is. Either way the field becomes present.
      /// </summary>
      public Builder MergeCopyParam(global::Elravo.Common.Descriptor.BaseFunc.CopyParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCopyParam &&
            result.copyParam_ != global::Elravo.Common.Descriptor.BaseFunc.CopyParam.DefaultInstance) {
            result.copyParam_ = global::Elravo.Common.Descriptor.BaseFunc.CopyParam.CreateBuilder(result.copyParam_).MergeFrom(value).BuildPartial();
        } else {
          result.copyParam_ = value;
        }
        result.hasCopyParam = true;
        return this;
      }
      public Builder ClearCopyParam() {
        PrepareBuilder();
        result.hasCopyParam = false;
        // Setting null makes the getter fall back to the default instance.
        result.copyParam_ = null;
        return this;
      }

    }
    /// <summary>
    /// The static constructor touches the Proto class's descriptor, so that class is initialized
    /// before this type's descriptor members are used. The comparison result is discarded.
    /// </summary>
    static CopyProviderParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyProviderParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
