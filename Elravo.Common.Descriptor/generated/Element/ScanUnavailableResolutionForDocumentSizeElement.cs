// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSizeElement embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ScanUnavailableResolutionForDocumentSize : pb::GeneratedMessage<ScanUnavailableResolutionForDocumentSize, ScanUnavailableResolutionForDocumentSize.Builder> {
    /// <summary>
    /// Private, so instances come only from the default instance or from the Builder, which writes
    /// fields directly.
    /// </summary>
    private ScanUnavailableResolutionForDocumentSize() { }
    /// <summary>
    /// A single frozen, empty instance shared by all callers. Builders begin from it, and MergeFrom
    /// returns at once when given it.
    /// </summary>
    private static readonly ScanUnavailableResolutionForDocumentSize defaultInstance = new ScanUnavailableResolutionForDocumentSize().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order because the stream MergeFrom looks names up with Array.BinarySearch.
    /// </summary>
    private static readonly string[] _scanUnavailableResolutionForDocumentSizeFieldNames = new string[] { "document_size", "resolution" };
    /// <summary>
    /// Entry i is the tag for name i: 8 for field 1 as a varint, and 18 for field 2 as a
    /// length-delimited message.
    /// </summary>
    private static readonly uint[] _scanUnavailableResolutionForDocumentSizeFieldTags = new uint[] { 8, 18 };
    public static ScanUnavailableResolutionForDocumentSize DefaultInstance {
      get { return defaultInstance; }
    }

    public override ScanUnavailableResolutionForDocumentSize DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ScanUnavailableResolutionForDocumentSize ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSizeElement.internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableResolutionForDocumentSize__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ScanUnavailableResolutionForDocumentSize, ScanUnavailableResolutionForDocumentSize.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSizeElement.internal__static_Elravo_Common_Descriptor_Element_ScanUnavailableResolutionForDocumentSize__FieldAccessorTable; }
    }

    public const int DocumentSizeFieldNumber = 1;
    private bool hasDocumentSize;
    /// <summary>
    /// Defaults to CUSTOM, but hasDocumentSize alone tells whether field 1 was set, so an explicit
    /// CUSTOM still counts as present.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.DocumentSize documentSize_ = global::Elravo.Common.Descriptor.Element.DocumentSize.CUSTOM;
    public bool HasDocumentSize {
      get { return hasDocumentSize; }
    }
    public global::Elravo.Common.Descriptor.Element.DocumentSize DocumentSize {
      get { return documentSize_; }
    }

    public const int ResolutionFieldNumber = 2;
    /// <summary>
    /// Owned by this instance and frozen by MakeReadOnly; only a builder's writable copy ever
    /// appends to it.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.Resolution> resolution_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.Resolution>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.Resolution> ResolutionList {
      // A read-only view, so holders of a built message cannot change its resolutions.
      get { return pbc::Lists.AsReadOnly(resolution_); }
    }
    public int ResolutionCount {
      get { return resolution_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.Resolution GetResolution(int index) {
      return resolution_[index];
    }

    public override bool IsInitialized {
      get {
        // Field 1 is required, and every nested Resolution must itself be complete. A single
        // incomplete element makes the whole message incomplete.
        if (!hasDocumentSize) return false;
        foreach (global::Elravo.Common.Descriptor.Element.Resolution element in ResolutionList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so later SerializedSize reads return without
      // recomputing.
      CalcSerializedSize();
      string[] field_names = _scanUnavailableResolutionForDocumentSizeFieldNames;
      if (hasDocumentSize) {
        // Written only when set; an unassigned document size adds no bytes.
        output.WriteEnum(1, field_names[0], (int) DocumentSize, DocumentSize);
      }
      if (resolution_.Count > 0) {
        // Each Resolution is written as tag 18, a length varint, and then its own bytes, one entry
        // per element.
        output.WriteMessageArray(2, field_names[1], resolution_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; a real size is never negative, so the marker cannot clash with
    /// one.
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
      if (hasDocumentSize) {
        // Counts the tag byte plus the enum number's varint; for example, value 2 takes 1 + 1 = 2
        // bytes.
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) DocumentSize);
      }
      // ComputeMessageSize counts the tag, the length prefix and the body. A 4-byte Resolution
      // adds 1 + 1 + 4 = 6, so two of them plus document size value 2 total 14 before unknowns.
      foreach (global::Elravo.Common.Descriptor.Element.Resolution element in ResolutionList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload fills a fresh builder and ends with BuildParsed, returning a new
    /// frozen message.
    /// </summary>
    public static ScanUnavailableResolutionForDocumentSize ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanUnavailableResolutionForDocumentSize ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanUnavailableResolutionForDocumentSize ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanUnavailableResolutionForDocumentSize ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanUnavailableResolutionForDocumentSize ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanUnavailableResolutionForDocumentSize ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length first and parses only that many bytes, so several messages can follow
    /// each other on one stream.
    /// </summary>
    public static ScanUnavailableResolutionForDocumentSize ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ScanUnavailableResolutionForDocumentSize ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ScanUnavailableResolutionForDocumentSize ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanUnavailableResolutionForDocumentSize ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the list of resolutions. The message itself has no setters, so the instance stays
    /// fixed from here on.
    /// </summary>
    private ScanUnavailableResolutionForDocumentSize MakeReadOnly() {
      resolution_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The new builder shares the prototype read-only, and its first change makes a copy, so the
    /// prototype is left untouched.
    /// </summary>
    public static Builder CreateBuilder(ScanUnavailableResolutionForDocumentSize prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ScanUnavailableResolutionForDocumentSize, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default instance and allocates nothing until a change calls
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ScanUnavailableResolutionForDocumentSize cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with the default instance or with a built message, and so must
      /// not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private ScanUnavailableResolutionForDocumentSize result;

      /// <summary>
      /// Copy on write: a shared result is replaced by a new instance, and the old one is merged
      /// into it before any field changes.
      /// </summary>
      private ScanUnavailableResolutionForDocumentSize PrepareBuilder() {
        if (resultIsReadOnly) {
          ScanUnavailableResolutionForDocumentSize original = result;
          result = new ScanUnavailableResolutionForDocumentSize();
          // Cleared before the merge because MergeFrom calls PrepareBuilder again. Left true, that
          // call would copy again and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Routed through PrepareBuilder so base-class edits land on the writable copy, not on a
      /// shared message.
      /// </summary>
      protected override ScanUnavailableResolutionForDocumentSize MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Swaps the reference back to the default instead of clearing in place, so previously built
      /// messages keep their data.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result may be shared between the two builders. A writable one is merged into a
      /// new builder so they never share a mutable message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize.Descriptor; }
      }

      public override ScanUnavailableResolutionForDocumentSize DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the current result, returns it and marks it shared. The next change on this
      /// builder copies first, so the returned message does not change.
      /// </summary>
      public override ScanUnavailableResolutionForDocumentSize BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ScanUnavailableResolutionForDocumentSize) {
          return MergeFrom((ScanUnavailableResolutionForDocumentSize) other);
        } else {
          // Messages of any other type go to the base-class MergeFrom.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ScanUnavailableResolutionForDocumentSize other) {
        // Merging the default instance would change nothing, so the reference check returns before
        // PrepareBuilder copies anything.
        if (other == global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSize.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDocumentSize) {
          // Overwrites the document size only when the other message set it; otherwise the current
          // value is kept.
          DocumentSize = other.DocumentSize;
        }
        if (other.resolution_.Count != 0) {
          // Appends the other message's resolutions after the existing ones, keeping duplicates:
          // [R] merged with [R, S] gives [R, R, S].
          result.resolution_.Add(other.resolution_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Parses with the empty registry; this message declares no extensions.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily at the first unrecognised field, seeded with the unknowns already held so
        // none are lost.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from inputs that name their fields. Known names map to
          // their tag; other names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_scanUnavailableResolutionForDocumentSizeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _scanUnavailableResolutionForDocumentSizeFieldTags[field_ordinal];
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
              // An end-group tag ends this message when it is read as a group. Unknowns collected
              // so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Tags this type does not declare are kept in the unknown set, so they are written
              // back later.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              object unknown;
              // ReadEnum returns false for numbers outside DocumentSize. The field then stays
              // unset and the raw number is kept as unknown field 1 for re-writing.
              if(input.ReadEnum(ref result.documentSize_, out unknown)) {
                result.hasDocumentSize = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 18: {
              // Only the length-delimited form applies to a message field. Each occurrence is
              // parsed as one Resolution starting from its default instance and appended to the
              // list.
              input.ReadMessageArray(tag, field_name, result.resolution_, global::Elravo.Common.Descriptor.Element.Resolution.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Reached at the end of input. The builder's unknown set is replaced only when something
        // new was collected.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDocumentSize {
        get { return result.hasDocumentSize; }
      }
      public global::Elravo.Common.Descriptor.Element.DocumentSize DocumentSize {
        // The getter reads result without copying; the setter goes through SetDocumentSize, which
        // copies a shared result first.
        get { return result.DocumentSize; }
        set { SetDocumentSize(value); }
      }
      public Builder SetDocumentSize(global::Elravo.Common.Descriptor.Element.DocumentSize value) {
        PrepareBuilder();
        result.hasDocumentSize = true;
        result.documentSize_ = value;
        return this;
      }
      /// <summary>
      /// Resets the flag and restores CUSTOM, so afterwards HasDocumentSize and IsInitialized are
      /// both false.
      /// </summary>
      public Builder ClearDocumentSize() {
        PrepareBuilder();
        result.hasDocumentSize = false;
        result.documentSize_ = global::Elravo.Common.Descriptor.Element.DocumentSize.CUSTOM;
        return this;
      }

      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.Resolution> ResolutionList {
        // Hands out the live list of the writable copy, so edits through it change this builder's
        // message. A reference kept across a build points at the list that the build froze.
        get { return PrepareBuilder().resolution_; }
      }
      public int ResolutionCount {
        get { return result.ResolutionCount; }
      }
      public global::Elravo.Common.Descriptor.Element.Resolution GetResolution(int index) {
        return result.GetResolution(index);
      }
      public Builder SetResolution(int index, global::Elravo.Common.Descriptor.Element.Resolution value) {
        // Null is rejected before PrepareBuilder runs, so a null argument leaves both the list and
        // any shared result untouched.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.resolution_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores whatever builderForValue.Build() returns at that index; an index outside the list
      /// throws from the list indexer.
      /// </summary>
      public Builder SetResolution(int index, global::Elravo.Common.Descriptor.Element.Resolution.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.resolution_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddResolution(global::Elravo.Common.Descriptor.Element.Resolution value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.resolution_.Add(value);
        return this;
      }
      /// <summary>
      /// Builds the given builder now and appends the resulting message to the end of the list.
      /// </summary>
      public Builder AddResolution(global::Elravo.Common.Descriptor.Element.Resolution.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.resolution_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the given messages in order after the existing ones.
      /// </summary>
      public Builder AddRangeResolution(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.Resolution> values) {
        PrepareBuilder();
        result.resolution_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only this builder's writable copy; lists of messages built earlier are unchanged.
      /// </summary>
      public Builder ClearResolution() {
        PrepareBuilder();
        result.resolution_.Clear();
        return this;
      }

    }
    /// <summary>
    /// Reading the holder's Descriptor forces its static constructor to run before anything here
    /// needs the internal descriptor and accessor table. The comparison result itself is thrown
    /// away.
    /// </summary>
    static ScanUnavailableResolutionForDocumentSize() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.ScanUnavailableResolutionForDocumentSizeElement.Descriptor, null);
    }
  }

}
#endregion Designer generated code
