// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintProviderParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ESPrintProviderParam : pb::GeneratedMessage<ESPrintProviderParam, ESPrintProviderParam.Builder> {
    /// <summary>
    /// Holds two required nested messages, a print parameter and a print-preview parameter, and
    /// converts them to and from the protocol buffer wire format. A built instance does not change:
    /// the nested Builder starts from a shared read-only instance, copies it into a fresh mutable
    /// one on the first change, and freezes it again in BuildPartial. Parsing runs CreateBuilder,
    /// then the Builder's stream MergeFrom, then BuildParsed. Writing runs WriteTo, which caches
    /// the encoded size first. Field numbers, wire tags and the sorted name table must agree,
    /// because input keyed by field name is mapped to tags by a binary search over the names.
    /// </summary>
    private ESPrintProviderParam() { }
    /// <summary>
    /// Shared empty instance: every new Builder starts from it, and Builder.MergeFrom returns at
    /// once when handed it, so it must never be modified.
    /// </summary>
    private static readonly ESPrintProviderParam defaultInstance = new ESPrintProviderParam().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sort order, because the Builder's MergeFrom finds a name with
    /// Array.BinarySearch; the tags array below is matched to it index by index.
    /// </summary>
    private static readonly string[] _eSPrintProviderParamFieldNames = new string[] { "print_param", "print_preview_param" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, combined with wire type 2
    /// (length-delimited): field 1 gives 1&lt;&lt;3|2 = 10 and field 2 gives 2&lt;&lt;3|2 = 18, the
    /// same values as the case labels in the Builder's MergeFrom.
    /// </summary>
    private static readonly uint[] _eSPrintProviderParamFieldTags = new uint[] { 10, 18 };
    public static ESPrintProviderParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override ESPrintProviderParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ESPrintProviderParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // The message descriptor and the field accessor table below are read from the static members
      // of the companion Proto class; this type holds no copy of them.
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintProviderParam.internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintProviderParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ESPrintProviderParam, ESPrintProviderParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintProviderParam.internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintProviderParam__FieldAccessorTable; }
    }

    public const int PrintParamFieldNumber = 1;
    private bool hasPrintParam;
    /// <summary>
    /// Stays null while the field is unset. The getter below returns the nested DefaultInstance
    /// instead, so HasPrintParam is the only way to tell an absent field from an empty one.
    /// </summary>
    private global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam printParam_;
    public bool HasPrintParam {
      get { return hasPrintParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam PrintParam {
      get { return printParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam.DefaultInstance; }
    }

    public const int PrintPreviewParamFieldNumber = 2;
    private bool hasPrintPreviewParam;
    private global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam printPreviewParam_;
    public bool HasPrintPreviewParam {
      get { return hasPrintPreviewParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam PrintPreviewParam {
      get { return printPreviewParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam.DefaultInstance; }
    }

    /// <summary>
    /// Both nested messages are required: a message missing either one reports false here, and so
    /// does a message whose present nested parameter is itself uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasPrintParam) return false;
        if (!hasPrintPreviewParam) return false;
        // Both flags are known to be set by this point, so these blocks only pass the check down
        // to the nested messages.
        if (HasPrintParam) {
          if (!PrintParam.IsInitialized) return false;
        }
        if (HasPrintPreviewParam) {
          if (!PrintPreviewParam.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the total size before anything is written, so the size is already
      // known when the fields are written.
      CalcSerializedSize();
      string[] field_names = _eSPrintProviderParamFieldNames;
      if (hasPrintParam) {
        output.WriteMessage(1, field_names[0], PrintParam);
      }
      if (hasPrintPreviewParam) {
        output.WriteMessage(2, field_names[1], PrintPreviewParam);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Once a value is stored it is returned
    /// unchanged, which relies on the instance no longer changing.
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
    /// Adds each present field's encoded size, then the unknown fields' size, and stores the sum in
    /// memoizedSerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPrintParam) {
        // ComputeMessageSize counts the one-byte tag, the varint length prefix and the nested
        // bytes: a nested message of 5 bytes adds 1 + 1 + 5 = 7.
        size += pb::CodedOutputStream.ComputeMessageSize(1, PrintParam);
      }
      if (hasPrintPreviewParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, PrintPreviewParam);
      }
      // Unknown fields kept from parsing are counted here and written back by WriteTo, so a
      // parse-then-write round trip does not drop them.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static ESPrintProviderParam ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload merges the input into a new Builder and ends with BuildParsed, so
      // missing required fields are reported as a failure of the parse itself.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ESPrintProviderParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ESPrintProviderParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ESPrintProviderParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ESPrintProviderParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ESPrintProviderParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ESPrintProviderParam ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form reads a varint length prefix first and then only that many bytes, which
      // lets several messages follow one another on the same stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ESPrintProviderParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ESPrintProviderParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ESPrintProviderParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There are no repeated fields to freeze, so this only returns the instance, which lets it be
    /// used inline in the defaultInstance initializer.
    /// </summary>
    private ESPrintProviderParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The new Builder shares the prototype instead of copying it; the copy is made by
    /// PrepareBuilder on the first change.
    /// </summary>
    public static Builder CreateBuilder(ESPrintProviderParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ESPrintProviderParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ESPrintProviderParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared (the default instance, a prototype or an already built
      /// message) and so must not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private ESPrintProviderParam result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. The flag must be cleared before
      /// MergeFrom(original) runs: MergeFrom calls PrepareBuilder itself, and with the flag still
      /// set it would copy again and recurse without end.
      /// </summary>
      private ESPrintProviderParam PrepareBuilder() {
        if (resultIsReadOnly) {
          ESPrintProviderParam original = result;
          result = new ESPrintProviderParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        // Reads result directly, so checking it never forces a copy.
        get { return result.IsInitialized; }
      }

      protected override ESPrintProviderParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Points back at the shared default instead of clearing fields, so no work is done until
        // the next change.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders. A mutable one is merged into a new
        // Builder so that later changes to either builder stay separate.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ESPrintProviderParam.Descriptor; }
      }

      public override ESPrintProviderParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ESPrintProviderParam.DefaultInstance; }
      }

      /// <summary>
      /// Runs no IsInitialized check. It sets the flag so that any later setter copies first and
      /// never alters the message already returned.
      /// </summary>
      public override ESPrintProviderParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ESPrintProviderParam) {
          return MergeFrom((ESPrintProviderParam) other);
        } else {
          // Messages of any other type go to the base class's generic merge; only this exact type
          // takes the typed path below.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ESPrintProviderParam other) {
        // Merging the empty default changes nothing, so the method returns before PrepareBuilder
        // can force a copy.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.ESPrintProviderParam.DefaultInstance) return this;
        PrepareBuilder();
        // Nested messages present in other are merged field by field into any existing value
        // instead of replacing it; see MergePrintParam.
        if (other.HasPrintParam) {
          MergePrintParam(other.PrintParam);
        }
        if (other.HasPrintPreviewParam) {
          MergePrintPreviewParam(other.PrintPreviewParam);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Reads tags until ReadTag returns false at the end of input. Each recognised tag is
        // merged into the mutable result, and everything else is collected into an unknown-field
        // set that is created only when first needed.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a field name is input keyed by field name: the name is
          // looked up in the sorted table and replaced by its numeric tag before the switch.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_eSPrintProviderParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _eSPrintProviderParamFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognised name is kept as an unknown field, and the loop moves on without
              // reaching the switch.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name cannot be a real field, so parsing stops with an
              // invalid-tag error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group. Unknown
              // fields gathered so far are stored before returning, because the code after the
              // loop is skipped.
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
            case 10: {
              global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam.CreateBuilder();
              // If the field was already read earlier in the input, the new occurrence is merged
              // on top of it, so a field split across the stream comes out as one combined nested
              // message.
              if (result.hasPrintParam) {
                subBuilder.MergeFrom(PrintParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property goes to SetPrintParam, which sets the has-flag.
              // BuildPartial is used so that a nested message still missing required fields does
              // not stop the parse here.
              PrintParam = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam.CreateBuilder();
              if (result.hasPrintPreviewParam) {
                subBuilder.MergeFrom(PrintPreviewParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PrintPreviewParam = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasPrintParam {
        get { return result.hasPrintParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam PrintParam {
        get { return result.PrintParam; }
        set { SetPrintParam(value); }
      }
      /// <summary>
      /// Replaces the whole nested value and rejects null; compare MergePrintParam, which combines
      /// values.
      /// </summary>
      public Builder SetPrintParam(global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPrintParam = true;
        result.printParam_ = value;
        return this;
      }
      public Builder SetPrintParam(global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPrintParam = true;
        // Build is called here instead of BuildPartial, so the nested builder is finished as a
        // complete message before it is stored.
        result.printParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into an existing, non-default value through a temporary nested builder. Otherwise
      /// it just stores value. For example, if the current value sets only one nested field and
      /// value sets only another, the result has both; where both set the same field, the value
      /// from the argument wins.
      /// </summary>
      public Builder MergePrintParam(global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPrintParam &&
            result.printParam_ != global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam.DefaultInstance) {
            result.printParam_ = global::Elravo.Common.Descriptor.BaseFunc.ESPrintParam.CreateBuilder(result.printParam_).MergeFrom(value).BuildPartial();
        } else {
          result.printParam_ = value;
        }
        result.hasPrintParam = true;
        return this;
      }
      public Builder ClearPrintParam() {
        PrepareBuilder();
        result.hasPrintParam = false;
        // Resets the field to null, so the getter falls back to the default instance and
        // HasPrintParam reports false.
        result.printParam_ = null;
        return this;
      }

      public bool HasPrintPreviewParam {
        get { return result.hasPrintPreviewParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam PrintPreviewParam {
        get { return result.PrintPreviewParam; }
        set { SetPrintPreviewParam(value); }
      }
      public Builder SetPrintPreviewParam(global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPrintPreviewParam = true;
        result.printPreviewParam_ = value;
        return this;
      }
      public Builder SetPrintPreviewParam(global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPrintPreviewParam = true;
        result.printPreviewParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same combining rule as MergePrintParam: merge into an existing non-default value,
      /// otherwise store the argument.
      /// </summary>
      public Builder MergePrintPreviewParam(global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPrintPreviewParam &&
            result.printPreviewParam_ != global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam.DefaultInstance) {
            result.printPreviewParam_ = global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam.CreateBuilder(result.printPreviewParam_).MergeFrom(value).BuildPartial();
        } else {
          result.printPreviewParam_ = value;
        }
        result.hasPrintPreviewParam = true;
        return this;
      }
      public Builder ClearPrintPreviewParam() {
        PrepareBuilder();
        result.hasPrintPreviewParam = false;
        // After clearing, IsInitialized is false again, because this field is required.
        result.printPreviewParam_ = null;
        return this;
      }

    }
    static ESPrintProviderParam() {
      // Reading the Proto descriptor runs that class's static initialization before this type is
      // used; the comparison result itself is thrown away.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintProviderParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
