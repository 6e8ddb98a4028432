/*
 * Defines an immutable protocol-buffer message with a required bool is_valid (field 1), a repeated
 * CopyLayout enum items_layout (field 2) and an optional CopyValueRange submessage
 * items_num_copies (field 3), together with its Builder. Each static ParseFrom overload creates a
 * Builder, feeds bytes, a stream or coded input into MergeFrom, which decodes tag by tag, and then
 * freezes the result. The Builder is copy-on-write over a shared read-only instance:
 * PrepareBuilder copies it before the first change, and BuildPartial freezes it again. WriteTo
 * depends on SerializedSize, which each message computes once and caches.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CopyLayoutAndNumCopiesValidation : pb::GeneratedMessage<CopyLayoutAndNumCopiesValidation, CopyLayoutAndNumCopiesValidation.Builder> {
    /// <summary>
    /// Shared read-only empty message. Every new or cleared Builder starts from this instance, and
    /// merges compare against it by reference.
    /// </summary>
    private static readonly CopyLayoutAndNumCopiesValidation defaultInstance = new CopyLayoutAndNumCopiesValidation().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sort order because MergeFrom binary-searches it by field name. Each entry
    /// lines up by index with the tag array below.
    /// </summary>
    private static readonly string[] _copyLayoutAndNumCopiesValidationFieldNames = new string[] { "is_valid", "items_layout", "items_num_copies" };
    /// <summary>
    /// Wire tags are field number shifted left three bits, plus the wire type: 8 is field 1 varint,
    /// 16 is field 2 varint, and 26 is field 3 length-delimited.
    /// </summary>
    private static readonly uint[] _copyLayoutAndNumCopiesValidationFieldTags = new uint[] { 8, 16, 26 };
    
    /// <summary>
    /// Private, so instances come only from DefaultInstance, parsing or a Builder.
    /// </summary>
    private CopyLayoutAndNumCopiesValidation() {}
    
    public static CopyLayoutAndNumCopiesValidation DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CopyLayoutAndNumCopiesValidation DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override CopyLayoutAndNumCopiesValidation ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndNumCopiesValidation.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndNumCopiesValidation__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<CopyLayoutAndNumCopiesValidation, CopyLayoutAndNumCopiesValidation.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndNumCopiesValidation.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndNumCopiesValidation__FieldAccessorTable; }
    }
    
    public const int IsValidFieldNumber = 1;
    /// <summary>
    /// Presence flag separate from the value, so an explicit false can be told apart from an unset
    /// field.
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
    /// Frozen by MakeReadOnly once the message is built. Until then only the Builder that owns this
    /// instance adds to it.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayout> itemsLayout_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayout>();
    /// <summary>
    /// Callers get a read-only view, so the list of a built message cannot be changed through this
    /// property.
    /// </summary>
    public scg::IList<global::Elravo.Common.Descriptor.Element.CopyLayout> ItemsLayoutList {
      get { return pbc::Lists.AsReadOnly(itemsLayout_); }
    }
    public int ItemsLayoutCount {
      get { return itemsLayout_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyLayout GetItemsLayout(int index) {
      return itemsLayout_[index];
    }
    
    public const int ItemsNumCopiesFieldNumber = 3;
    private bool hasItemsNumCopies;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange itemsNumCopies_;
    public bool HasItemsNumCopies {
      get { return hasItemsNumCopies; }
    }
    /// <summary>
    /// Never returns null: an unset or cleared submessage reads as the CopyValueRange default
    /// instance, so check HasItemsNumCopies to tell absent from empty.
    /// </summary>
    public global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange ItemsNumCopies {
      get { return itemsNumCopies_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.DefaultInstance; }
    }
    
    /// <summary>
    /// Only is_valid is required, so a message lacking field 1 is incomplete even when the other
    /// fields are set.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasIsValid) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Reading SerializedSize here fills memoizedSerializedSize before any bytes are written.
      int size = SerializedSize;
      string[] field_names = _copyLayoutAndNumCopiesValidationFieldNames;
      if (hasIsValid) {
        output.WriteBool(1, field_names[0], IsValid);
      }
      // Elements are written one tag per value, not packed, which matches the one-byte-per-element
      // tag count in CalcSerializedSize.
      if (itemsLayout_.Count > 0) {
        output.WriteEnumArray(2, field_names[1], itemsLayout_);
      }
      if (hasItemsNumCopies) {
        output.WriteMessage(3, field_names[2], ItemsNumCopies);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not computed yet. Any other value is returned as is, so the cache is only valid
    /// while the message no longer changes.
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
    /// Repeats the cache check so it is correct on its own, then adds up each present field and the
    /// unknown fields. Example: is_valid set plus layouts [1, 2] gives 2 for the bool (tag and
    /// value) plus 2 data bytes plus 2 tag bytes, so 6 in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      if (hasIsValid) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, IsValid);
      }
      {
        // Enum values are sized as varints, so values 0 to 127 take one byte each and larger
        // values take more.
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.CopyLayout element in itemsLayout_) {
          dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
        }
        size += dataSize;
        // Adds one byte per element for tag 16, which fits in a single varint byte.
        size += itemsLayout_.Count;
      }
      if (hasItemsNumCopies) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, ItemsNumCopies);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    /// <summary>
    /// Every overload works the same way: a fresh Builder merges the input, then BuildParsed
    /// finishes the message without extra validation here.
    /// </summary>
    public static CopyLayoutAndNumCopiesValidation ParseFrom(pb::ByteString data) { return CreateBuilder().MergeFrom(data).BuildParsed(); }
    
    public static CopyLayoutAndNumCopiesValidation ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) { return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed(); }
    public static CopyLayoutAndNumCopiesValidation ParseFrom(byte[] data) { return CreateBuilder().MergeFrom(data).BuildParsed(); }
    public static CopyLayoutAndNumCopiesValidation ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) { return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed(); }
    public static CopyLayoutAndNumCopiesValidation ParseFrom(global::System.IO.Stream input) { return CreateBuilder().MergeFrom(input).BuildParsed(); }
    public static CopyLayoutAndNumCopiesValidation ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) { return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed(); }
    /// <summary>
    /// Reads a varint length prefix first, then decodes only that many bytes, so several messages
    /// can share one stream.
    /// </summary>
    public static CopyLayoutAndNumCopiesValidation ParseDelimitedFrom(global::System.IO.Stream input) { return CreateBuilder().MergeDelimitedFrom(input).BuildParsed(); }
    public static CopyLayoutAndNumCopiesValidation ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) { return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed(); }
    public static CopyLayoutAndNumCopiesValidation ParseFrom(pb::ICodedInputStream input) { return CreateBuilder().MergeFrom(input).BuildParsed(); }
    public static CopyLayoutAndNumCopiesValidation ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) { return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed(); }
    /// <summary>
    /// Freezes the repeated field in place and returns the same instance. BuildPartial and the
    /// default instance depend on this.
    /// </summary>
    private CopyLayoutAndNumCopiesValidation MakeReadOnly() {
      itemsLayout_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CopyLayoutAndNumCopiesValidation prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// A mutable view over one message instance. Writes go to result directly once PrepareBuilder
    /// has made it private to this builder.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CopyLayoutAndNumCopiesValidation, Builder> {
      /// <summary>
      /// True while result may be shared with others (the default instance, a prototype or an
      /// already built message), so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private CopyLayoutAndNumCopiesValidation result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = CopyLayoutAndNumCopiesValidation.DefaultInstance;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Shares the prototype rather than copying it. The copy is deferred to the first change.
      /// </summary>
      internal Builder(CopyLayoutAndNumCopiesValidation cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step: replaces a shared result with a fresh instance and merges the old
      /// contents into it. It runs before every mutation, so a built message is never changed
      /// afterwards.
      /// </summary>
      private CopyLayoutAndNumCopiesValidation PrepareBuilder() {
        if (resultIsReadOnly) {
          CopyLayoutAndNumCopiesValidation original = result;
          result = new CopyLayoutAndNumCopiesValidation();
          resultIsReadOnly = false;
          // resultIsReadOnly is already false here, so the nested MergeFrom call to PrepareBuilder
          // does not copy again.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override CopyLayoutAndNumCopiesValidation MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops the current result instead of emptying it, because that result may already be shared
      /// by a built message.
      /// </summary>
      public override Builder Clear() {
        result = CopyLayoutAndNumCopiesValidation.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared safely. A builder being edited is copied by merge, so the
      /// two builders never share mutable lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation.Descriptor; }
      }
      
      public override CopyLayoutAndNumCopiesValidation DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and hands out the current result without checking required fields. A later change
      /// on this builder triggers a fresh copy through PrepareBuilder.
      /// </summary>
      public override CopyLayoutAndNumCopiesValidation BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      /// <summary>
      /// Messages of this type take the typed path below. Any other IMessage is merged field by
      /// field through the base class using descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CopyLayoutAndNumCopiesValidation) {
          return MergeFrom((CopyLayoutAndNumCopiesValidation) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Merge rules: is_valid is overwritten only when other sets it, layouts are appended after
      /// existing ones, the submessage is merged field-wise, and unknown fields are combined.
      /// </summary>
      public override Builder MergeFrom(CopyLayoutAndNumCopiesValidation other) {
        // Reference check against the empty default, which skips the copy in PrepareBuilder when
        // there is nothing to merge.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasIsValid) {
          IsValid = other.IsValid;
        }
        if (other.itemsLayout_.Count != 0) {
          result.itemsLayout_.Add(other.itemsLayout_);
        }
        if (other.HasItemsNumCopies) {
          MergeItemsNumCopies(other.ItemsNumCopies);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads until the input ends or an end-group tag appears. Fields not listed here go to
      /// unknownFields, which is created lazily and stored once at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from name-based input formats. The name is mapped back to its
          // wire tag so the switch below handles both forms.
          if(tag == 0 && field_name != null) {
            // Works only because the field-name array is sorted ordinally. A name that is not
            // found gives a negative index and is kept as an unknown field.
            int field_ordinal = global::System.Array.BinarySearch(_copyLayoutAndNumCopiesValidationFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyLayoutAndNumCopiesValidationFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is never valid protocol-buffer input, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group. The enclosing
              // reader then goes on.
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
            // ReadBool fills the value through the ref argument and returns whether it read one,
            // which sets the presence flag.
            case 8: {
              result.hasIsValid = input.ReadBool(ref result.isValid_);
              break;
            }
            // Tag 16 is one unpacked value and tag 18 is a packed run of values. Both are accepted
            // so either encoding parses.
            case 16:
            case 18: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.itemsLayout_, out unknown);
              if (unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Values that are not defined in CopyLayout stay out of the list but are kept as
                // raw varints under field 2, so they are written back out.
                foreach (object rawValue in unknown)
                  if (rawValue is int)
                    unknownFields.MergeVarintField(2, (ulong)(int) rawValue);
              }
              break;
            }
            case 26: {
              // Merging the existing submessage first means repeated occurrences of field 3
              // combine instead of the last one replacing earlier ones.
              global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.CreateBuilder();
              if (result.hasItemsNumCopies) {
                subBuilder.MergeFrom(ItemsNumCopies);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial skips the CopyValueRange required-field check. The assignment goes
              // through SetItemsNumCopies.
              ItemsNumCopies = subBuilder.BuildPartial();
              break;
            }
          }
        }
        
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
      /// Setting false still marks the field present, so it is serialized and meets IsInitialized.
      /// </summary>
      public Builder SetIsValid(bool value) {
        PrepareBuilder();
        result.hasIsValid = true;
        result.isValid_ = value;
        return this;
      }
      /// <summary>
      /// Clears presence, so IsInitialized reports false until is_valid is set again.
      /// </summary>
      public Builder ClearIsValid() {
        PrepareBuilder();
        result.hasIsValid = false;
        result.isValid_ = false;
        return this;
      }
      
      /// <summary>
      /// Returns the builder's live list, not a copy, so edits change result directly. A reference
      /// kept past BuildPartial points at the list MakeReadOnly has frozen.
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
      /// The index must already exist in the list. Use AddItemsLayout to append.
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
      /// Appends every value in order after the current elements.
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
      
      public bool HasItemsNumCopies {
        get { return result.hasItemsNumCopies; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange ItemsNumCopies {
        get { return result.ItemsNumCopies; }
        set { SetItemsNumCopies(value); }
      }
      public Builder SetItemsNumCopies(global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange value) {
        // Null is refused here, because an unset submessage is represented by the presence flag
        // plus the default-instance fallback.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasItemsNumCopies = true;
        result.itemsNumCopies_ = value;
        return this;
      }
      /// <summary>
      /// Builds builderForValue with Build, not with the BuildPartial used by the parse path.
      /// </summary>
      public Builder SetItemsNumCopies(global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasItemsNumCopies = true;
        result.itemsNumCopies_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges field-wise only when a non-default submessage is already present. Otherwise value
      /// is stored by reference, as in the set methods.
      /// </summary>
      public Builder MergeItemsNumCopies(global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasItemsNumCopies &&
            result.itemsNumCopies_ != global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.DefaultInstance) {
            result.itemsNumCopies_ = global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.CreateBuilder(result.itemsNumCopies_).MergeFrom(value).BuildPartial();
        } else {
          result.itemsNumCopies_ = value;
        }
        result.hasItemsNumCopies = true;
        return this;
      }
      /// <summary>
      /// Nulls the field, so the getter falls back to the CopyValueRange default instance.
      /// </summary>
      public Builder ClearItemsNumCopies() {
        PrepareBuilder();
        result.hasItemsNumCopies = false;
        result.itemsNumCopies_ = null;
        return this;
      }
    }
    /// <summary>
    /// Reading the Proto descriptor forces that holder class to initialize before this type's
    /// Descriptor and accessor table are used. The comparison result is discarded.
    /// </summary>
    static CopyLayoutAndNumCopiesValidation() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndNumCopiesValidation.Descriptor, null);
    }
  }
  
}
