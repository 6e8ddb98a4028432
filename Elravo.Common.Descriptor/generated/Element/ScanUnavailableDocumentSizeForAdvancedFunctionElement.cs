// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunctionElement embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ScanUnavailableDocumentSizeForAdvancedFunction : pb::GeneratedMessage<ScanUnavailableDocumentSizeForAdvancedFunction, ScanUnavailableDocumentSizeForAdvancedFunction.Builder> {
    /// <summary>
    /// Private, so instances come only from the default instance or from a Builder, which writes
    /// the fields directly.
    /// </summary>
    private ScanUnavailableDocumentSizeForAdvancedFunction() { }
    /// <summary>
    /// One frozen, empty instance shared by every caller. Builders start from it, and MergeFrom
    /// returns early when handed it.
    /// </summary>
    private static readonly ScanUnavailableDocumentSizeForAdvancedFunction defaultInstance = new ScanUnavailableDocumentSizeForAdvancedFunction().MakeReadOnly();
    /// <summary>
    /// Wire names in ordinal order, as the Array.BinarySearch in the stream MergeFrom requires. A
    /// new name has to go in its sorted position.
    /// </summary>
    private static readonly string[] _scanUnavailableDocumentSizeForAdvancedFunctionFieldNames = new string[] { "advanced_function", "document_sizes" };
    /// <summary>
    /// Parallel to the names array: entry i is the tag for name i. Here 8 is field 1 as a varint
    /// and 16 is field 2 as a varint.
    /// </summary>
    private static readonly uint[] _scanUnavailableDocumentSizeForAdvancedFunctionFieldTags = new uint[] { 8, 16 };
    public static ScanUnavailableDocumentSizeForAdvancedFunction DefaultInstance {
      get { return defaultInstance; }
    }

    public override ScanUnavailableDocumentSizeForAdvancedFunction DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ScanUnavailableDocumentSizeForAdvancedFunction ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunctionElement.internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableDocumentSizeForAdvancedFunction__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ScanUnavailableDocumentSizeForAdvancedFunction, ScanUnavailableDocumentSizeForAdvancedFunction.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunctionElement.internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableDocumentSizeForAdvancedFunction__FieldAccessorTable; }
    }

    public const int AdvancedFunctionFieldNumber = 1;
    private bool hasAdvancedFunction;
    /// <summary>
    /// Starts at ADVANCEDFUNC_UNKNOWN. hasAdvancedFunction, not this value, records whether field 1
    /// was set, so an explicitly assigned ADVANCEDFUNC_UNKNOWN still counts as present.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction advancedFunction_ = global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction.ADVANCEDFUNC_UNKNOWN;
    public bool HasAdvancedFunction {
      get { return hasAdvancedFunction; }
    }
    public global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction AdvancedFunction {
      get { return advancedFunction_; }
    }

    public const int DocumentSizesFieldNumber = 2;
    /// <summary>
    /// Each instance has its own list, which MakeReadOnly freezes. Builders append to it only while
    /// their copy is still writable.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> documentSizes_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.DocumentSize> DocumentSizesList {
      // Returns a read-only view, so callers holding a built message cannot add or remove sizes.
      get { return pbc::Lists.AsReadOnly(documentSizes_); }
    }
    public int DocumentSizesCount {
      get { return documentSizes_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.DocumentSize GetDocumentSizes(int index) {
      return documentSizes_[index];
    }

    public override bool IsInitialized {
      get {
        // Field 1 is the only requirement. Document sizes are plain enum values with nothing to
        // validate, so an empty list still passes.
        if (!hasAdvancedFunction) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing. The returned value is not used here, but later reads
      // of SerializedSize get the cached number.
      CalcSerializedSize();
      string[] field_names = _scanUnavailableDocumentSizeForAdvancedFunctionFieldNames;
      if (hasAdvancedFunction) {
        // Written only when set, so a field that was never assigned adds no bytes.
        output.WriteEnum(1, field_names[0], (int) AdvancedFunction, AdvancedFunction);
      }
      if (documentSizes_.Count > 0) {
        // Writes each size with its own tag 16, the unpacked form. This matches the
        // one-tag-byte-per-element count in CalcSerializedSize.
        output.WriteEnumArray(2, field_names[1], documentSizes_);
      }
      // Unknown fields kept during parsing, including enum numbers that were not recognised, are
      // written back so they survive a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Real sizes are 0 or more, so the marker cannot
    /// clash with one.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasAdvancedFunction) {
        // Counts the tag byte plus the varint of the enum number. For example, value 3 takes 1 + 1
        // = 2 bytes, while a negative number takes 1 + 10.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) AdvancedFunction);
      }
      {
        int dataSize = 0;
        if (documentSizes_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.DocumentSize element in documentSizes_) {
            // Adds only the varint length of each value; the tags are counted separately below.
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          // One tag byte per element, because tag 16 fits in a single byte. For sizes with numbers
          // 1 and 3, dataSize is 2 and the field adds 2 + 2 = 4 bytes.
          size += 1 * documentSizes_.Count;
        }
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload fills a fresh builder and finishes with BuildParsed, so each parse
    /// yields a new frozen message.
    /// </summary>
    public static ScanUnavailableDocumentSizeForAdvancedFunction ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanUnavailableDocumentSizeForAdvancedFunction ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanUnavailableDocumentSizeForAdvancedFunction ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanUnavailableDocumentSizeForAdvancedFunction ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanUnavailableDocumentSizeForAdvancedFunction ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanUnavailableDocumentSizeForAdvancedFunction ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes. This lets several
    /// messages sit one after another on one stream.
    /// </summary>
    public static ScanUnavailableDocumentSizeForAdvancedFunction ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ScanUnavailableDocumentSizeForAdvancedFunction ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ScanUnavailableDocumentSizeForAdvancedFunction ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanUnavailableDocumentSizeForAdvancedFunction ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the repeated list. Since the message itself has no setters, the instance cannot
    /// change afterwards.
    /// </summary>
    private ScanUnavailableDocumentSizeForAdvancedFunction MakeReadOnly() {
      documentSizes_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The builder shares the prototype read-only, and the first change copies it, so the prototype
    /// itself is never modified.
    /// </summary>
    public static Builder CreateBuilder(ScanUnavailableDocumentSizeForAdvancedFunction prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ScanUnavailableDocumentSizeForAdvancedFunction, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Points at the shared default instance and allocates nothing until a change calls
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ScanUnavailableDocumentSizeForAdvancedFunction cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a built message or with the default instance, and so must
      /// not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private ScanUnavailableDocumentSizeForAdvancedFunction result;

      /// <summary>
      /// Copy on write: when result is shared, this swaps in a new instance and merges the old one
      /// into it before any field is touched.
      /// </summary>
      private ScanUnavailableDocumentSizeForAdvancedFunction PrepareBuilder() {
        if (resultIsReadOnly) {
          ScanUnavailableDocumentSizeForAdvancedFunction original = result;
          result = new ScanUnavailableDocumentSizeForAdvancedFunction();
          // Cleared before the merge because MergeFrom calls PrepareBuilder again. Left true, that
          // call would copy once more and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so base-class code that edits the message receives the
      /// writable copy rather than a shared one.
      /// </summary>
      protected override ScanUnavailableDocumentSizeForAdvancedFunction MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Replaces the reference instead of clearing fields in place, so messages already built from
      /// this builder keep their contents.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result can be shared by both builders. A writable one is copied by merging, so
      /// the two builders never share a mutable message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction.Descriptor; }
      }

      public override ScanUnavailableDocumentSizeForAdvancedFunction DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the current result and marks it shared. A later change on this builder
      /// copies it first, so the returned message stays as it was.
      /// </summary>
      public override ScanUnavailableDocumentSizeForAdvancedFunction BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ScanUnavailableDocumentSizeForAdvancedFunction) {
          return MergeFrom((ScanUnavailableDocumentSizeForAdvancedFunction) other);
        } else {
          // Messages of any other type are handed to the base-class MergeFrom.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ScanUnavailableDocumentSizeForAdvancedFunction other) {
        // Merging the default instance changes nothing, so this reference check also avoids the
        // copy that PrepareBuilder would make.
        if (other == global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunction.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasAdvancedFunction) {
          // Overwrites field 1 only when the other message set it; an unset field in other leaves
          // this builder's value alone.
          AdvancedFunction = other.AdvancedFunction;
        }
        if (other.documentSizes_.Count != 0) {
          // Appends rather than replaces, and keeps duplicates: merging [A, B] into a builder
          // holding [A] gives [A, A, B].
          result.documentSizes_.Add(other.documentSizes_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only at the first unrecognised field. It is seeded with the unknowns already
        // held, so earlier ones are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from inputs that identify fields by name. The name is
          // mapped to its tag through the sorted names array, and unmatched names become unknown
          // fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_scanUnavailableDocumentSizeForAdvancedFunctionFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _scanUnavailableDocumentSizeForAdvancedFunctionFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid field, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag finishes this message when it is read as a group. Unknowns
              // gathered so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag, such as a field number this type does not declare, is kept in the
              // unknown set rather than dropped.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum returns false for numbers that are not ScanAdvancedFunction members. In
              // that case the field stays unset and the raw number is kept as unknown field 1, so
              // it can be written back.
              if(input.ReadEnum(ref result.advancedFunction_, out unknown)) {
                result.hasAdvancedFunction = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16:
            // 16 is a single unpacked value and 18 is the length-delimited packed form. Both are
            // read into the same list, appending to it.
            case 18: {
              scg::ICollection<object> unknownItems;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.DocumentSize>(tag, field_name, result.documentSizes_, out unknownItems);
              if (unknownItems != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Undefined numbers are stored as unknown field 2 varints instead of entering the
                // list, so DocumentSizesCount counts only recognised sizes.
                foreach (object rawValue in unknownItems)
                  if (rawValue is int)
                    unknownFields.MergeVarintField(2, (ulong)(int)rawValue);
              }
              break;
            }
          }
        }

        // Reached at the end of input. The collected unknowns replace the builder's set only when
        // something was gathered.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasAdvancedFunction {
        get { return result.hasAdvancedFunction; }
      }
      /// <summary>
      /// The getter reads result without copying; only the setter, through SetAdvancedFunction,
      /// triggers the copy.
      /// </summary>
      public global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction AdvancedFunction {
        get { return result.AdvancedFunction; }
        set { SetAdvancedFunction(value); }
      }
      public Builder SetAdvancedFunction(global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction value) {
        PrepareBuilder();
        result.hasAdvancedFunction = true;
        result.advancedFunction_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so afterwards HasAdvancedFunction is false and
      /// IsInitialized is false as well.
      /// </summary>
      public Builder ClearAdvancedFunction() {
        PrepareBuilder();
        result.hasAdvancedFunction = false;
        result.advancedFunction_ = global::Elravo.Common.Descriptor.Element.ScanAdvancedFunction.ADVANCEDFUNC_UNKNOWN;
        return this;
      }

      /// <summary>
      /// Returns the live list of the writable copy, so edits through it change this builder's
      /// message directly. A reference kept across a build points at the list that the build froze.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.DocumentSize> DocumentSizesList {
        get { return PrepareBuilder().documentSizes_; }
      }
      public int DocumentSizesCount {
        get { return result.DocumentSizesCount; }
      }
      public global::Elravo.Common.Descriptor.Element.DocumentSize GetDocumentSizes(int index) {
        return result.GetDocumentSizes(index);
      }
      /// <summary>
      /// Replaces one element in place; an index outside the list throws from the list indexer.
      /// </summary>
      public Builder SetDocumentSizes(int index, global::Elravo.Common.Descriptor.Element.DocumentSize value) {
        PrepareBuilder();
        result.documentSizes_[index] = value;
        return this;
      }
      public Builder AddDocumentSizes(global::Elravo.Common.Descriptor.Element.DocumentSize value) {
        PrepareBuilder();
        result.documentSizes_.Add(value);
        return this;
      }
      public Builder AddRangeDocumentSizes(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.DocumentSize> values) {
        PrepareBuilder();
        result.documentSizes_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's writable copy, so lists in messages built earlier are
      /// untouched.
      /// </summary>
      public Builder ClearDocumentSizes() {
        PrepareBuilder();
        result.documentSizes_.Clear();
        return this;
      }

    }
    /// <summary>
    /// Reading the holder's Descriptor forces its static constructor to run first. That assigns the
    /// internal descriptor and accessor-table fields this class reads; the comparison result is
    /// discarded.
    /// </summary>
    static ScanUnavailableDocumentSizeForAdvancedFunction() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.ScanUnavailableDocumentSizeForAdvancedFunctionElement.Descriptor, null);
    }
  }

}
#endregion Designer generated code
