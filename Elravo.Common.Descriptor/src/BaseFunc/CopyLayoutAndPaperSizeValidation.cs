/*
 * Holds a result made of a required is_valid flag and two repeated enum lists, one of CopyLayout
 * values and one of CopyPaperSize values, and moves it to and from the protocol buffer wire
 * format. A built message is not changed in place: its nested Builder works on a private instance,
 * copying from a shared read-only instance on the first change and freezing it again in
 * BuildPartial. Parsing runs through the static ParseFrom overloads into Builder.MergeFrom, which
 * dispatches on wire tags. Writing goes through WriteTo, whose byte count is cached by
 * SerializedSize. Enum numbers that the local enums do not define are kept as unknown fields, so
 * WriteTo can emit them again.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CopyLayoutAndPaperSizeValidation : pb::GeneratedMessage<CopyLayoutAndPaperSizeValidation, CopyLayoutAndPaperSizeValidation.Builder> {
    private CopyLayoutAndPaperSizeValidation() { }
    /// <summary>
    /// Shared empty instance with both lists frozen. New builders and Clear start from it, and
    /// MergeFrom treats a reference to it as nothing to merge.
    /// </summary>
    private static readonly CopyLayoutAndPaperSizeValidation defaultInstance = new CopyLayoutAndPaperSizeValidation().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal order because MergeFrom looks names up with Array.BinarySearch. Each name's
    /// index selects its tag in the array below, so the two arrays must change together.
    /// </summary>
    private static readonly string[] _copyLayoutAndPaperSizeValidationFieldNames = new string[] { "is_valid", "items_layout", "items_paper_size" };
    /// <summary>
    /// Each wire tag is the field number shifted left three bits with wire type 0 (varint): field 1
    /// gives 8, field 2 gives 16 and field 3 gives 24.
    /// </summary>
    private static readonly uint[] _copyLayoutAndPaperSizeValidationFieldTags = new uint[] { 8, 16, 24 };
    public static CopyLayoutAndPaperSizeValidation DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CopyLayoutAndPaperSizeValidation DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override CopyLayoutAndPaperSizeValidation ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndPaperSizeValidation.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndPaperSizeValidation__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<CopyLayoutAndPaperSizeValidation, CopyLayoutAndPaperSizeValidation.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndPaperSizeValidation.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndPaperSizeValidation__FieldAccessorTable; }
    }
    
    public const int IsValidFieldNumber = 1;
    /// <summary>
    /// Presence flag for the scalar. When it is false, isValid_ holds false, and IsInitialized
    /// depends on this flag.
    /// </summary>
    private bool hasIsValid;
    private bool isValid_;
    public bool HasIsValid {
      get { return hasIsValid; }
    }
    public bool IsValid {
      get { return isValid_; }
    }
    
    public const int ItemsLayoutFieldNumber = 2;
    /// <summary>
    /// Stays writable while a Builder owns this instance and is frozen by MakeReadOnly. The public
    /// getter below hands out a read-only wrapper.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayout> itemsLayout_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayout>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.CopyLayout> ItemsLayoutList {
      get { return pbc::Lists.AsReadOnly(itemsLayout_); }
    }
    public int ItemsLayoutCount {
      get { return itemsLayout_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyLayout GetItemsLayout(int index) {
      return itemsLayout_[index];
    }
    
    public const int ItemsPaperSizeFieldNumber = 3;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyPaperSize> itemsPaperSize_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyPaperSize>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.CopyPaperSize> ItemsPaperSizeList {
      get { return pbc::Lists.AsReadOnly(itemsPaperSize_); }
    }
    public int ItemsPaperSizeCount {
      get { return itemsPaperSize_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyPaperSize GetItemsPaperSize(int index) {
      return itemsPaperSize_[index];
    }
    
    /// <summary>
    /// Only is_valid is required. Empty lists still count as initialized, so only a message whose
    /// is_valid was never set or read reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasIsValid) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in field-number order and skipped when absent or empty, followed by any
    /// unknown fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _copyLayoutAndPaperSizeValidationFieldNames;
      if (hasIsValid) {
        output.WriteBool(1, field_names[0], IsValid);
      }
      if (itemsLayout_.Count > 0) {
        output.WriteEnumArray(2, field_names[1], itemsLayout_);
      }
      if (itemsPaperSize_.Count > 0) {
        output.WriteEnumArray(3, field_names[2], itemsPaperSize_);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// A value of -1 means not yet computed. Once it is set, later calls reuse it.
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
    /// Each repeated enum element costs its varint length plus one tag byte, since tags 16 and 24
    /// fit in a single byte. Example: with is_valid set and layouts numbered 0 and 1, the size is 2
    /// (bool tag plus value) + 2 (values) + 2 (tags) = 6 bytes before unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasIsValid) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, IsValid);
      }
      {
        int dataSize = 0;
        if (itemsLayout_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.CopyLayout element in itemsLayout_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          // Adds one tag byte for each element, matching the per-element tags counted above.
          size += itemsLayout_.Count;
        }
      }
      {
        int dataSize = 0;
        if (itemsPaperSize_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.CopyPaperSize element in itemsPaperSize_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += itemsPaperSize_.Count;
        }
      }
      size += UnknownFields.SerializedSize;
      // Stored so the next SerializedSize call returns at once.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each overload starts a fresh Builder, merges the input and finishes with BuildParsed. The
    /// extension registry is only passed through, because this message declares no extensions.
    /// </summary>
    public static CopyLayoutAndPaperSizeValidation ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyLayoutAndPaperSizeValidation ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyLayoutAndPaperSizeValidation ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyLayoutAndPaperSizeValidation ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyLayoutAndPaperSizeValidation ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyLayoutAndPaperSizeValidation ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length prefix before the message bytes, as in the protobuf delimited
    /// format.
    /// </summary>
    public static CopyLayoutAndPaperSizeValidation ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static CopyLayoutAndPaperSizeValidation ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CopyLayoutAndPaperSizeValidation ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyLayoutAndPaperSizeValidation ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists in place and returns the same object. The default instance and
    /// BuildPartial both rely on it.
    /// </summary>
    private CopyLayoutAndPaperSizeValidation MakeReadOnly() {
      itemsLayout_.MakeReadOnly();
      itemsPaperSize_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CopyLayoutAndPaperSizeValidation prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Reading the descriptor property runs the static initializer of the Proto holder class, so
    /// the descriptor and accessor table exist before this type is used. The comparison result is
    /// discarded.
    /// </summary>
    static CopyLayoutAndPaperSizeValidation() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndPaperSizeValidation.Descriptor, null);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CopyLayoutAndPaperSizeValidation, Builder> {
      /// <summary>
      /// True while result is shared: it is the default instance, a prototype, or a message already
      /// handed out by BuildPartial. Any change must copy it first.
      /// </summary>
      private bool resultIsReadOnly;
      private CopyLayoutAndPaperSizeValidation result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = CopyLayoutAndPaperSizeValidation.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CopyLayoutAndPaperSizeValidation cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step that every mutator calls first. On the first change after sharing, it
      /// swaps in a new empty message and merges the old one into it, so the shared instance is
      /// never altered.
      /// </summary>
      private CopyLayoutAndPaperSizeValidation PrepareBuilder() {
        if (resultIsReadOnly) {
          CopyLayoutAndPaperSizeValidation original = result;
          result = new CopyLayoutAndPaperSizeValidation();
          // Cleared before MergeFrom so that MergeFrom's own PrepareBuilder call finds a private
          // result and does not recurse.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      
      /// <summary>
      /// Reads the current result without copying it.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override CopyLayoutAndPaperSizeValidation MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops all changes by pointing back at the shared default. Nothing is copied until the next
      /// mutation.
      /// </summary>
      public override Builder Clear() {
        result = CopyLayoutAndPaperSizeValidation.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can simply be shared again. A private one is copied element by element
      /// into a fresh builder, so the two builders never hold the same writable lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation.Descriptor; }
      }
      
      public override CopyLayoutAndPaperSizeValidation DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns the working instance without checking IsInitialized. The builder then
      /// treats it as shared, so later changes copy it instead of altering the returned message.
      /// </summary>
      public override CopyLayoutAndPaperSizeValidation BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of this type take the typed merge path. Any other message goes to the base class
      /// implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CopyLayoutAndPaperSizeValidation) {
          return MergeFrom((CopyLayoutAndPaperSizeValidation) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Merging the default instance adds nothing and returns at once. is_valid is overwritten
      /// only when other has it set. The lists are appended to, not replaced, so duplicates are
      /// kept: builder layouts [A] merged with [A, B] become [A, A, B].
      /// </summary>
      public override Builder MergeFrom(CopyLayoutAndPaperSizeValidation other) {
        if (other == global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasIsValid) {
          IsValid = other.IsValid;
        }
        if (other.itemsLayout_.Count != 0) {
          result.itemsLayout_.Add(other.itemsLayout_);
        }
        if (other.itemsPaperSize_.Count != 0) {
          result.itemsPaperSize_.Add(other.itemsPaperSize_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group. Unknown
      /// fields are collected into a builder that starts from the existing ones and is created only
      /// when first needed. That builder is stored back at either exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 together with a name comes from readers that identify fields by name. The
          // name is mapped to its tag, and names that do not match are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_copyLayoutAndPaperSizeValidationFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyLayoutAndPaperSizeValidationFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Case order does not matter in a C# switch. The default branch handles both end-group
          // tags and unrecognized tags.
          switch (tag) {
            case 0: {
              // A real tag of 0 is never valid on the wire.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
            case 8: {
              // ReadBool fills isValid_ by reference, and its return value marks presence. If
              // field 1 appears more than once, the last value wins.
              result.hasIsValid = input.ReadBool(ref result.isValid_);
              break;
            }
            // Tag 16 carries one unpacked varint value and tag 18 a packed, length-delimited
            // block. ReadEnumArray reads either into the same list.
            case 16:
            case 18: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.CopyLayout>(tag, field_name, result.itemsLayout_, out unknown);
              // Numbers not defined in CopyLayout come back here instead of entering the list.
              // They are saved as varints under field 2, so WriteTo emits them again through
              // UnknownFields.
              if (unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknown)
                  if (rawValue is int) unknownFields.MergeVarintField(2, (ulong)(int)rawValue);
              }
              break;
            }
            case 24:
            // Same handling as field 2: tag 24 is unpacked, tag 26 is packed, and undefined
            // CopyPaperSize numbers are saved under field 3.
            case 26: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.CopyPaperSize>(tag, field_name, result.itemsPaperSize_, out unknown);
              if (unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknown)
                  if (rawValue is int) unknownFields.MergeVarintField(3, (ulong)(int)rawValue);
              }
              break;
            }
          }
        }
        
        // Reached when the input ends without an end-group tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      public bool HasIsValid {
        get { return result.hasIsValid; }
      }
      public bool IsValid {
        get { return result.IsValid; }
        set { SetIsValid(value); }
      }
      /// <summary>
      /// Marks the field present even when value is false, and presence is what IsInitialized
      /// checks.
      /// </summary>
      public Builder SetIsValid(bool value) {
        PrepareBuilder();
        result.hasIsValid = true;
        result.isValid_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the next built message reports not initialized
      /// until the field is set again.
      /// </summary>
      public Builder ClearIsValid() {
        PrepareBuilder();
        result.hasIsValid = false;
        result.isValid_ = false;
        return this;
      }
      
      /// <summary>
      /// Returns the working list itself after the copy-on-write step, so edits through it change
      /// the builder directly. A reference kept past BuildPartial points at the built message's
      /// frozen list.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayout> ItemsLayoutList {
        get { return PrepareBuilder().itemsLayout_; }
      }
      public int ItemsLayoutCount {
        get { return result.ItemsLayoutCount; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyLayout GetItemsLayout(int index) {
        return result.GetItemsLayout(index);
      }
      /// <summary>
      /// Replaces an existing element, so index must be within the current count.
      /// </summary>
      public Builder SetItemsLayout(int index, global::Elravo.Common.Descriptor.Element.CopyLayout value) {
        PrepareBuilder();
        result.itemsLayout_[index] = value;
        return this;
      }
      public Builder AddItemsLayout(global::Elravo.Common.Descriptor.Element.CopyLayout value) {
        PrepareBuilder();
        result.itemsLayout_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the values after the existing elements and keeps those elements.
      /// </summary>
      public Builder AddRangeItemsLayout(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.CopyLayout> values) {
        PrepareBuilder();
        result.itemsLayout_.Add(values);
        return this;
      }
      public Builder ClearItemsLayout() {
        PrepareBuilder();
        result.itemsLayout_.Clear();
        return this;
      }
      
      /// <summary>
      /// Same behaviour as ItemsLayoutList: returns the private working list after PrepareBuilder
      /// has run.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.CopyPaperSize> ItemsPaperSizeList {
        get { return PrepareBuilder().itemsPaperSize_; }
      }
      public int ItemsPaperSizeCount {
        get { return result.ItemsPaperSizeCount; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyPaperSize GetItemsPaperSize(int index) {
        return result.GetItemsPaperSize(index);
      }
      public Builder SetItemsPaperSize(int index, global::Elravo.Common.Descriptor.Element.CopyPaperSize value) {
        PrepareBuilder();
        result.itemsPaperSize_[index] = value;
        return this;
      }
      public Builder AddItemsPaperSize(global::Elravo.Common.Descriptor.Element.CopyPaperSize value) {
        PrepareBuilder();
        result.itemsPaperSize_.Add(value);
        return this;
      }
      public Builder AddRangeItemsPaperSize(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.CopyPaperSize> values) {
        PrepareBuilder();
        result.itemsPaperSize_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties only the paper-size list. is_valid and the layout list keep their values.
      /// </summary>
      public Builder ClearItemsPaperSize() {
        PrepareBuilder();
        result.itemsPaperSize_.Clear();
        return this;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
