// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.ESModelSpecificPrintCapability embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ESModelSpecificPrintCapability : pb::GeneratedMessage<ESModelSpecificPrintCapability, ESModelSpecificPrintCapability.Builder> {
    /// <summary>
    /// Holds a list of paper-size enum values (field 1) and an optional nested ESPjPrintCapability
    /// message (field 2), and converts them to and from the protocol buffer wire format. Built
    /// instances are immutable. Every static ParseFrom runs the nested Builder's streaming
    /// MergeFrom loop, which fills a private result object, and BuildPartial freezes that object
    /// and returns it. The Builder shares a frozen instance until its first edit, when
    /// PrepareBuilder copies it, so a message that has been handed out is never changed afterwards.
    /// The serialized size is computed once and cached, which is valid because the fields of a
    /// frozen message cannot change.
    /// </summary>
    private ESModelSpecificPrintCapability() { }
    /// <summary>
    /// Shared, frozen, empty instance. New builders start from it, and MergeFrom treats a reference
    /// to it as having nothing to copy.
    /// </summary>
    private static readonly ESModelSpecificPrintCapability defaultInstance = new ESModelSpecificPrintCapability().MakeReadOnly();
    /// <summary>
    /// Names must stay in ordinal sort order because MergeFrom finds them with Array.BinarySearch.
    /// WriteTo also picks names by position in this array, so index 0 must be
    /// es_pj_print_capability and index 1 must be paper_sizes.
    /// </summary>
    private static readonly string[] _eSModelSpecificPrintCapabilityFieldNames = new string[] { "es_pj_print_capability", "paper_sizes" };
    /// <summary>
    /// Wire tags parallel to the names above. Each tag is the field number times eight plus the
    /// wire type: 18 is field 2 length-delimited (2*8+2), and 8 is field 1 varint (1*8+0).
    /// Reordering one array without the other would map a name to the wrong field.
    /// </summary>
    private static readonly uint[] _eSModelSpecificPrintCapabilityFieldTags = new uint[] { 18, 8 };
    public static ESModelSpecificPrintCapability DefaultInstance {
      get { return defaultInstance; }
    }

    public override ESModelSpecificPrintCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ESModelSpecificPrintCapability ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ESModelSpecificPrintCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_ESModelSpecificPrintCapability__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ESModelSpecificPrintCapability, ESModelSpecificPrintCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ESModelSpecificPrintCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_ESModelSpecificPrintCapability__FieldAccessorTable; }
    }

    public const int PaperSizesFieldNumber = 1;
    /// <summary>
    /// Repeated enum storage. MakeReadOnly freezes it when the message is built.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ESPaperSize> paperSizes_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.ESPaperSize>();
    /// <summary>
    /// Wraps the list read-only so that holders of a built message cannot edit it.
    /// </summary>
    public scg::IList<global::Elravo.Common.Descriptor.Element.ESPaperSize> PaperSizesList {
      get { return pbc::Lists.AsReadOnly(paperSizes_); }
    }
    public int PaperSizesCount {
      get { return paperSizes_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.ESPaperSize GetPaperSizes(int index) {
      return paperSizes_[index];
    }

    public const int EsPjPrintCapabilityFieldNumber = 2;
    private bool hasEsPjPrintCapability;
    /// <summary>
    /// Stays null until the field is set. The getter below substitutes the nested type's default
    /// instance, so reads never return null, while hasEsPjPrintCapability records whether the field
    /// was really present.
    /// </summary>
    private global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability esPjPrintCapability_;
    public bool HasEsPjPrintCapability {
      get { return hasEsPjPrintCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability EsPjPrintCapability {
      get { return esPjPrintCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability.DefaultInstance; }
    }

    /// <summary>
    /// Only the nested message can make this false. The enum list has no required parts, and an
    /// absent nested field is not checked.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasEsPjPrintCapability) {
          if (!EsPjPrintCapability.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called for its side effect of filling memoizedSerializedSize; the returned value is not
      // used here.
      CalcSerializedSize();
      string[] field_names = _eSModelSpecificPrintCapabilityFieldNames;
      if (paperSizes_.Count > 0) {
        // Writes one tag per element, the same layout that CalcSerializedSize counts with one tag
        // byte per entry.
        output.WriteEnumArray(1, field_names[1], paperSizes_);
      }
      if (hasEsPjPrintCapability) {
        output.WriteMessage(2, field_names[0], EsPjPrintCapability);
      }
      // Unknown fields are written last, including paper-size numbers the parser did not
      // recognise, so they survive a parse followed by a re-serialize.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Minus one means the size has not been computed yet; any real size is zero or more.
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
    /// Sums the encoded length of every present field and caches the total. Example: three paper
    /// sizes whose values each fit in one varint byte give a dataSize of 3, plus three one-byte
    /// tags, so 6 bytes before the nested message and unknown fields are added.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        if (paperSizes_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.ESPaperSize element in paperSizes_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          // One byte per element for the field 1 tag, because a field number up to 15 fits in a
          // single tag byte.
          size += 1 * paperSizes_.Count;
        }
      }
      if (hasEsPjPrintCapability) {
        // Counts the tag, the length prefix and the nested message's own size.
        size += pb::CodedOutputStream.ComputeMessageSize(2, EsPjPrintCapability);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static ESModelSpecificPrintCapability ParseFrom(pb::ByteString data) {
      // Each overload merges the input into a fresh builder and finishes with BuildParsed, so all
      // parsing runs through Builder.MergeFrom(ICodedInputStream, ExtensionRegistry).
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ESModelSpecificPrintCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ESModelSpecificPrintCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ESModelSpecificPrintCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ESModelSpecificPrintCapability ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ESModelSpecificPrintCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ESModelSpecificPrintCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first, so several messages can sit back to back in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ESModelSpecificPrintCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ESModelSpecificPrintCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ESModelSpecificPrintCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the only mutable member, the list. The scalar fields are only written by the
    /// builder, and the builder stops editing an instance once it is frozen.
    /// </summary>
    private ESModelSpecificPrintCapability MakeReadOnly() {
      paperSizes_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ESModelSpecificPrintCapability prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ESModelSpecificPrintCapability, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default instance, marked read-only, so nothing is allocated until the
      /// first edit.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the given message without copying it; PrepareBuilder makes the copy on the first
      /// edit.
      /// </summary>
      internal Builder(ESModelSpecificPrintCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared and must not be changed in place. That covers the default
      /// instance, a prototype, or a message already returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private ESModelSpecificPrintCapability result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. It swaps the shared result for a fresh
      /// instance and merges the old contents into it; merging the default instance returns at once
      /// and leaves the fresh instance empty. The flag is cleared before MergeFrom runs because
      /// MergeFrom itself calls PrepareBuilder, which would otherwise recurse without end.
      /// </summary>
      private ESModelSpecificPrintCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          ESModelSpecificPrintCapability original = result;
          result = new ESModelSpecificPrintCapability();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ESModelSpecificPrintCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default instance instead of clearing the fields one by one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A result still being edited is copied,
      /// so the two builders never change the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability.Descriptor; }
      }

      public override ESModelSpecificPrintCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the result without checking IsInitialized, and any later edit on this
      /// builder starts a new copy. A second call with no edits in between returns the same
      /// instance.
      /// </summary>
      public override ESModelSpecificPrintCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ESModelSpecificPrintCapability) {
          return MergeFrom((ESModelSpecificPrintCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// List entries are appended after the existing ones, the nested message is merged field by
      /// field, and unknown fields are combined. Merging the default instance changes nothing and
      /// also avoids the copy.
      /// </summary>
      public override Builder MergeFrom(ESModelSpecificPrintCapability other) {
        if (other == global::Elravo.Common.Descriptor.BaseFunc.ESModelSpecificPrintCapability.DefaultInstance) return this;
        PrepareBuilder();
        if (other.paperSizes_.Count != 0) {
          result.paperSizes_.Add(other.paperSizes_);
        }
        if (other.HasEsPjPrintCapability) {
          MergeEsPjPrintCapability(other.EsPjPrintCapability);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends and sends each one to its field. Anything not recognised
      /// goes into an unknown-field set, which is created only when first needed and stored back on
      /// the builder at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that identify fields by name. The name is
          // turned into its wire tag through the two parallel arrays, and names not found there
          // become unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_eSModelSpecificPrintCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _eSModelSpecificPrintCapabilityFieldTags[field_ordinal];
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
              // A zero tag without a name is never a valid field tag.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group. Pending
              // unknown fields are saved before returning.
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
            // Tag 8 carries one unpacked value and tag 10 carries a packed run (field 1,
            // length-delimited). ReadEnumArray accepts both forms and appends to the list.
            case 8:
            case 10: {
              scg::ICollection<object> unknownItems;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.ESPaperSize>(tag, field_name, result.paperSizes_, out unknownItems);
              if (unknownItems != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Numbers that are not members of ESPaperSize are kept as unknown varints under
                // field 1 rather than dropped.
                foreach (object rawValue in unknownItems)
                  if (rawValue is int)
                    unknownFields.MergeVarintField(1, (ulong)(int)rawValue);
              }
              break;
            }
            case 18: {
              // If the field has already appeared, the new occurrence is merged onto the earlier
              // one, following the rule that repeated occurrences of an embedded message combine.
              global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability.CreateBuilder();
              if (result.hasEsPjPrintCapability) {
                subBuilder.MergeFrom(EsPjPrintCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              EsPjPrintCapability = subBuilder.BuildPartial();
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
      /// Returns the builder's own mutable list, after any copy, so edits made through it go
      /// straight into the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.ESPaperSize> PaperSizesList {
        get { return PrepareBuilder().paperSizes_; }
      }
      public int PaperSizesCount {
        // Reads need no copy, so this property and GetPaperSizes use result directly.
        get { return result.PaperSizesCount; }
      }
      public global::Elravo.Common.Descriptor.Element.ESPaperSize GetPaperSizes(int index) {
        return result.GetPaperSizes(index);
      }
      public Builder SetPaperSizes(int index, global::Elravo.Common.Descriptor.Element.ESPaperSize value) {
        PrepareBuilder();
        result.paperSizes_[index] = value;
        return this;
      }
      public Builder AddPaperSizes(global::Elravo.Common.Descriptor.Element.ESPaperSize value) {
        PrepareBuilder();
        result.paperSizes_.Add(value);
        return this;
      }
      public Builder AddRangePaperSizes(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.ESPaperSize> values) {
        PrepareBuilder();
        result.paperSizes_.Add(values);
        return this;
      }
      public Builder ClearPaperSizes() {
        PrepareBuilder();
        result.paperSizes_.Clear();
        return this;
      }

      public bool HasEsPjPrintCapability {
        get { return result.hasEsPjPrintCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability EsPjPrintCapability {
        get { return result.EsPjPrintCapability; }
        set { SetEsPjPrintCapability(value); }
      }
      public Builder SetEsPjPrintCapability(global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEsPjPrintCapability = true;
        result.esPjPrintCapability_ = value;
        return this;
      }
      public Builder SetEsPjPrintCapability(global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEsPjPrintCapability = true;
        result.esPjPrintCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into an existing non-default value by building a combined copy; otherwise the given
      /// value is stored as it is. In both cases the field becomes present.
      /// </summary>
      public Builder MergeEsPjPrintCapability(global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasEsPjPrintCapability &&
            result.esPjPrintCapability_ != global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability.DefaultInstance) {
            result.esPjPrintCapability_ = global::Elravo.Common.Descriptor.BaseFunc.ESPjPrintCapability.CreateBuilder(result.esPjPrintCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.esPjPrintCapability_ = value;
        }
        result.hasEsPjPrintCapability = true;
        return this;
      }
      /// <summary>
      /// Sets the reference back to null, so the getter falls back to the nested default instance.
      /// </summary>
      public Builder ClearEsPjPrintCapability() {
        PrepareBuilder();
        result.hasEsPjPrintCapability = false;
        result.esPjPrintCapability_ = null;
        return this;
      }

    }
    /// <summary>
    /// Reading the Proto class's Descriptor forces that class to finish its static setup before
    /// this type is used. The comparison result is ignored.
    /// </summary>
    static ESModelSpecificPrintCapability() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.ESModelSpecificPrintCapability.Descriptor, null);
    }
  }

}
#endregion Designer generated code
