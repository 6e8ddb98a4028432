// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Element.PrintDocumentElement embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class PrintDocument : pb::GeneratedMessage<PrintDocument, PrintDocument.Builder> {
    private PrintDocument() { }
    /// <summary>
    /// Shared, frozen empty message; builders start from it, and merges compare against it by
    /// reference to skip work.
    /// </summary>
    private static readonly PrintDocument defaultInstance = new PrintDocument().MakeReadOnly();
    /// <summary>
    /// The names must stay in ordinal sorted order ("document" before "ticket") because MergeFrom
    /// binary-searches them; the tags array is parallel to it.
    /// </summary>
    private static readonly string[] _printDocumentFieldNames = new string[] { "document", "ticket" };
    /// <summary>
    /// Each tag is field number shifted left 3, ORed with wire type 2 (length-delimited): document
    /// is 2&lt;&lt;3|2 = 18, and ticket is 1&lt;&lt;3|2 = 10.
    /// </summary>
    private static readonly uint[] _printDocumentFieldTags = new uint[] { 18, 10 };
    public static PrintDocument DefaultInstance {
      get { return defaultInstance; }
    }

    public override PrintDocument DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override PrintDocument ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.PrintDocumentElement.internal__static_Elravo_Common_Descriptor_Element_PrintDocument__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<PrintDocument, PrintDocument.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.PrintDocumentElement.internal__static_Elravo_Common_Descriptor_Element_PrintDocument__FieldAccessorTable; }
    }

    public const int TicketFieldNumber = 1;
    private bool hasTicket;
    private global::Elravo.Common.Descriptor.Element.PrintTicket ticket_;
    public bool HasTicket {
      get { return hasTicket; }
    }
    public global::Elravo.Common.Descriptor.Element.PrintTicket Ticket {
      // Never returns null: an unset ticket reads as PrintTicket's default instance, so HasTicket
      // is the only way to tell whether it was set.
      get { return ticket_ ?? global::Elravo.Common.Descriptor.Element.PrintTicket.DefaultInstance; }
    }

    public const int DocumentFieldNumber = 2;
    private pbc::PopsicleList<string> document_ = new pbc::PopsicleList<string>();
    public scg::IList<string> DocumentList {
      // Wraps the list read-only, so callers cannot change a built message through it.
      get { return pbc::Lists.AsReadOnly(document_); }
    }
    public int DocumentCount {
      get { return document_.Count; }
    }
    public string GetDocument(int index) {
      return document_[index];
    }

    /// <summary>
    /// Only a ticket that is present is checked recursively; the document strings put no condition
    /// on initialization.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasTicket) {
          if (!Ticket.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// The size is computed and memoized before writing. The ticket uses field_names[1] and the
    /// documents field_names[0] because the names array is sorted, not ordered by field number.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _printDocumentFieldNames;
      if (hasTicket) {
        output.WriteMessage(1, field_names[1], Ticket);
      }
      // Each string is written as its own tag-18 entry; an empty list writes nothing.
      if (document_.Count > 0) {
        output.WriteStringArray(2, field_names[0], document_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size is not yet computed; caching is valid because a built message
    /// no longer changes.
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
    /// Example: a ticket of inner size 5 costs 1 tag + 1 length + 5 = 7; documents "ab" and "" cost
    /// (1+2)+(1+0) = 4 bytes of data plus 2 tag bytes, for a total of 13 plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTicket) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Ticket);
      }
      {
        int dataSize = 0;
        foreach (string element in DocumentList) {
          dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
        }
        size += dataSize;
        // Tag 18 fits in one varint byte, so each element adds exactly one byte of tag.
        size += 1 * document_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges into a fresh builder and finishes with BuildParsed; the cast
    /// restores the concrete Builder type that MergeFrom's base signature loses.
    /// </summary>
    public static PrintDocument ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PrintDocument ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PrintDocument ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PrintDocument ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PrintDocument ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PrintDocument ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first, so several messages can be read one after another from
    /// one stream.
    /// </summary>
    public static PrintDocument ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PrintDocument ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PrintDocument ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PrintDocument ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the document list so that later builder edits cannot change this instance; the
    /// ticket is already an immutable message.
    /// </summary>
    private PrintDocument MakeReadOnly() {
      document_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this instance until its first mutation, which triggers the copy in
    /// PrepareBuilder.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PrintDocument prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<PrintDocument, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default instance, marked read-only, so nothing is allocated until a
      /// setter or merge runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(PrintDocument cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private PrintDocument result;

      /// <summary>
      /// Copy-on-write: a read-only result is replaced by a new message, and the old contents are
      /// merged in. The flag is cleared before MergeFrom so its own PrepareBuilder call does not
      /// recurse, and merging the default instance returns at once.
      /// </summary>
      private PrintDocument PrepareBuilder() {
        if (resultIsReadOnly) {
          PrintDocument original = result;
          result = new PrintDocument();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Any base-class access to the message being built forces a writable copy first.
      /// </summary>
      protected override PrintDocument MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default without copying, so clearing costs no allocation.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared safely; a writable one is merged into a new builder so
      /// edits to either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.PrintDocument.Descriptor; }
      }

      public override PrintDocument DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.PrintDocument.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the result and marks it read-only, so the next setter makes a fresh copy and the
      /// message returned here never changes. IsInitialized is not checked.
      /// </summary>
      public override PrintDocument BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types take the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is PrintDocument) {
          return MergeFrom((PrintDocument) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A set ticket is merged field by field, not replaced, and documents are appended: ["a"]
      /// merged with ["b","c"] gives ["a","b","c"].
      /// </summary>
      public override Builder MergeFrom(PrintDocument other) {
        if (other == global::Elravo.Common.Descriptor.Element.PrintDocument.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasTicket) {
          MergeTicket(other.Ticket);
        }
        if (other.document_.Count != 0) {
          result.document_.Add(other.document_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // A tag of 0 with a field name comes from name-based input: a known name is mapped to its
        // tag, and an unknown name is kept as an unknown field.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_printDocumentFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _printDocumentFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that survives name lookup is invalid and ends parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was nested in a group; parsing stops here and
              // saves the collected unknown fields.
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
            // An existing ticket is merged with the incoming bytes, so repeated occurrences of
            // field 1 combine instead of the last one winning.
            case 10: {
              global::Elravo.Common.Descriptor.Element.PrintTicket.Builder subBuilder = global::Elravo.Common.Descriptor.Element.PrintTicket.CreateBuilder();
              if (result.hasTicket) {
                subBuilder.MergeFrom(Ticket);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Ticket = subBuilder.BuildPartial();
              break;
            }
            // Appends the strings read to the list; existing documents are kept.
            case 18: {
              input.ReadStringArray(tag, field_name, result.document_);
              break;
            }
          }
        }

        // The unknown-field builder is created only on demand, so it is stored back only when
        // something unknown was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasTicket {
        get { return result.hasTicket; }
      }
      public global::Elravo.Common.Descriptor.Element.PrintTicket Ticket {
        get { return result.Ticket; }
        set { SetTicket(value); }
      }
      /// <summary>
      /// Replaces any previous ticket outright; a null value throws before the builder is touched.
      /// </summary>
      public Builder SetTicket(global::Elravo.Common.Descriptor.Element.PrintTicket value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTicket = true;
        result.ticket_ = value;
        return this;
      }
      /// <summary>
      /// The given builder is built at this call, so later changes to it do not reach this message.
      /// </summary>
      public Builder SetTicket(global::Elravo.Common.Descriptor.Element.PrintTicket.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTicket = true;
        result.ticket_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges into an existing non-default ticket; otherwise the value is adopted as is. Either
      /// way HasTicket becomes true.
      /// </summary>
      public Builder MergeTicket(global::Elravo.Common.Descriptor.Element.PrintTicket value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTicket &&
            result.ticket_ != global::Elravo.Common.Descriptor.Element.PrintTicket.DefaultInstance) {
            result.ticket_ = global::Elravo.Common.Descriptor.Element.PrintTicket.CreateBuilder(result.ticket_).MergeFrom(value).BuildPartial();
        } else {
          result.ticket_ = value;
        }
        result.hasTicket = true;
        return this;
      }
      /// <summary>
      /// After clearing, the Ticket getter falls back to PrintTicket's default instance.
      /// </summary>
      public Builder ClearTicket() {
        PrepareBuilder();
        result.hasTicket = false;
        result.ticket_ = null;
        return this;
      }

      /// <summary>
      /// Returns the live, writable list after copy-on-write, so edits through it go straight into
      /// the message being built.
      /// </summary>
      public pbc::IPopsicleList<string> DocumentList {
        get { return PrepareBuilder().document_; }
      }
      public int DocumentCount {
        get { return result.DocumentCount; }
      }
      public string GetDocument(int index) {
        return result.GetDocument(index);
      }
      /// <summary>
      /// The index must already exist in the list, and a null value throws.
      /// </summary>
      public Builder SetDocument(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.document_[index] = value;
        return this;
      }
      public Builder AddDocument(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.document_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the values in order after the existing documents.
      /// </summary>
      public Builder AddRangeDocument(scg::IEnumerable<string> values) {
        PrepareBuilder();
        result.document_.Add(values);
        return this;
      }
      public Builder ClearDocument() {
        PrepareBuilder();
        result.document_.Clear();
        return this;
      }

    }
    /// <summary>
    /// Reading PrintDocumentElement.Descriptor forces that class's static constructor, so the
    /// message descriptor and accessor table exist before this type uses them; the comparison
    /// result is discarded.
    /// </summary>
    static PrintDocument() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.PrintDocumentElement.Descriptor, null);
    }
  }

}
#endregion Designer generated code
