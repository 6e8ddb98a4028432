/*
 * Holds a validation result for the Protocol Buffers runtime: a required is_valid flag, a repeated
 * list of CopyLayout enum values (field 2) and a repeated list of
 * CopyEnlargeReduceValidationElement messages (field 3). Built messages are frozen. The nested
 * Builder edits its own copy and freezes it in BuildPartial. Every ParseFrom overload feeds
 * Builder.MergeFrom, which maps each wire tag, or a field name that arrives with tag 0, onto a
 * field. WriteTo emits the fields in number order, and unrecognized fields and unknown enum values
 * stay in UnknownFields so they are written back out.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CopyLayoutAndEnlargeReduceValidation : pb::GeneratedMessage<CopyLayoutAndEnlargeReduceValidation, CopyLayoutAndEnlargeReduceValidation.Builder> {
    /// <summary>
    /// Empty, frozen instance shared by DefaultInstance, by new builders and by Clear; nothing may
    /// write into it, which is why builders copy before their first edit.
    /// </summary>
    private static readonly CopyLayoutAndEnlargeReduceValidation defaultInstance = new CopyLayoutAndEnlargeReduceValidation().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order because MergeFrom binary-searches it; entry i pairs with entry
    /// i of the tag array below, so reordering one array without the other maps names to the wrong
    /// fields.
    /// </summary>
    private static readonly string[] _copyLayoutAndEnlargeReduceValidationFieldNames = new string[] { "is_valid", "items_enlarge_reduce", "items_layout" };
    /// <summary>
    /// Each tag is the field number shifted left by three plus the wire type: 8 is field 1 as a
    /// varint, 26 is field 3 length-delimited and 16 is field 2 as a varint.
    /// </summary>
    private static readonly uint[] _copyLayoutAndEnlargeReduceValidationFieldTags = new uint[] { 8, 26, 16 };
    #region Constructors
      
    private CopyLayoutAndEnlargeReduceValidation() { }
    #endregion
    
    public static CopyLayoutAndEnlargeReduceValidation DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CopyLayoutAndEnlargeReduceValidation DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override CopyLayoutAndEnlargeReduceValidation ThisMessage {
      get { return this; }
    }
    
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndEnlargeReduceValidation.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndEnlargeReduceValidation__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<CopyLayoutAndEnlargeReduceValidation, CopyLayoutAndEnlargeReduceValidation.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndEnlargeReduceValidation.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndEnlargeReduceValidation__FieldAccessorTable; }
    }
    
    public const int IsValidFieldNumber = 1;
    /// <summary>
    /// Tracked apart from the value so that an explicit false can be told from a field that was
    /// never set.
    /// </summary>
    private bool hasIsValid;
    private bool isValid_ = false;
    public bool HasIsValid {
      get { return hasIsValid; }
    }
    public bool IsValid {
      get { return isValid_; }
    }
    
    public const int ItemsLayoutFieldNumber = 2;
    /// <summary>
    /// Stays mutable while a builder owns this instance; MakeReadOnly freezes it when the message
    /// is built.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayout> itemsLayout_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayout>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.CopyLayout> ItemsLayoutList {
      // Callers get a read-only view, so the built message's layout list cannot be changed through
      // it.
      get { return pbc::Lists.AsReadOnly(itemsLayout_); }
    }
    public int ItemsLayoutCount {
      get { return itemsLayout_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyLayout GetItemsLayout(int index) {
      return itemsLayout_[index];
    }
    
    public const int ItemsEnlargeReduceFieldNumber = 3;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement> itemsEnlargeReduce_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement>();
    public scg::IList<global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement> ItemsEnlargeReduceList {
      get { return itemsEnlargeReduce_; }
    }
    public int ItemsEnlargeReduceCount {
      get { return itemsEnlargeReduce_.Count; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement GetItemsEnlargeReduce(int index) {
      return itemsEnlargeReduce_[index];
    }
    
    /// <summary>
    /// is_valid is the only field checked; once set, even to false, the message counts as
    /// initialized, and empty lists never block it.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasIsValid) return false;
        return true;
      }
    }
    
    /// <summary>
    /// field_names is indexed by sorted position, not field number, so field 2 uses index 2
    /// ("items_layout") and field 3 uses index 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _copyLayoutAndEnlargeReduceValidationFieldNames;
      if (hasIsValid) {
        output.WriteBool(1, field_names[0], IsValid);
      }
      if (itemsLayout_.Count > 0) {
        // The size computation counts one tag byte per enum element, so this output must match
        // that layout.
        output.WriteEnumArray(2, field_names[2], itemsLayout_);
      }
      if (itemsEnlargeReduce_.Count > 0) {
        output.WriteMessageArray(3, field_names[1], itemsEnlargeReduce_);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet; any other value is returned as is on later
    /// reads.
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
    /// Example: with is_valid set to true and two layout values below 128, the flag takes 2 bytes
    /// (tag plus value) and each enum takes 1 value byte plus 1 tag byte, giving 6 bytes before the
    /// element messages and unknown fields are added.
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
          // The tag for field 2 fits in a single varint byte, so each element adds exactly one
          // byte of tag.
          size += 1 * itemsLayout_.Count;
        }
      }
      // Each element adds its own tag, length prefix and body, so nested messages are sized
      // recursively.
      foreach (global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement element in ItemsEnlargeReduceList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload starts a fresh builder, merges the whole input into it and finishes
    /// with BuildParsed.
    /// </summary>
    public static CopyLayoutAndEnlargeReduceValidation ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyLayoutAndEnlargeReduceValidation ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyLayoutAndEnlargeReduceValidation ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyLayoutAndEnlargeReduceValidation ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyLayoutAndEnlargeReduceValidation ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyLayoutAndEnlargeReduceValidation ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CopyLayoutAndEnlargeReduceValidation ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CopyLayoutAndEnlargeReduceValidation ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CopyLayoutAndEnlargeReduceValidation ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyLayoutAndEnlargeReduceValidation ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes both lists in place and returns the same instance, so it can be chained in the
    /// default instance's initializer and in BuildPartial.
    /// </summary>
    private CopyLayoutAndEnlargeReduceValidation MakeReadOnly() {
      itemsLayout_.MakeReadOnly();
      itemsEnlargeReduce_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CopyLayoutAndEnlargeReduceValidation prototype) {
      return new Builder(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CopyLayoutAndEnlargeReduceValidation, Builder> {
      /// <summary>
      /// True when result may be shared with someone else (the default instance, a prototype or an
      /// already built message) and must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private CopyLayoutAndEnlargeReduceValidation result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = CopyLayoutAndEnlargeReduceValidation.DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares the prototype instead of copying it; the copy is made lazily on the first edit
      /// through PrepareBuilder.
      /// </summary>
      internal Builder(CopyLayoutAndEnlargeReduceValidation cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step that every mutator calls first. Example: a builder made from prototype
      /// P first holds P with the flag true; on SetIsValid it creates a new empty instance, merges
      /// P's flag and both lists into it, and only then writes the new value, leaving P unchanged.
      /// </summary>
      private CopyLayoutAndEnlargeReduceValidation PrepareBuilder() {
        if (resultIsReadOnly) {
          CopyLayoutAndEnlargeReduceValidation original = result;
          result = new CopyLayoutAndEnlargeReduceValidation();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      /// <summary>
      /// Reading the message under construction through this property forces the private copy, so
      /// the base class may modify it.
      /// </summary>
      protected override CopyLayoutAndEnlargeReduceValidation MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Drops the current result instead of clearing it in place, so a message built earlier from
      /// this builder is not changed.
      /// </summary>
      public override Builder Clear() {
        result = CopyLayoutAndEnlargeReduceValidation.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A shared result can be shared again, but a mutable one is copied through a merge so the
      /// two builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation.Descriptor; }
      }
      
      public override CopyLayoutAndEnlargeReduceValidation DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation.DefaultInstance; }
      }
      
      /// <summary>
      /// Does not check IsInitialized. Calling it again without edits returns the same frozen
      /// instance, and the next edit makes a fresh copy through PrepareBuilder.
      /// </summary>
      public override CopyLayoutAndEnlargeReduceValidation BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CopyLayoutAndEnlargeReduceValidation) {
          return MergeFrom((CopyLayoutAndEnlargeReduceValidation) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(CopyLayoutAndEnlargeReduceValidation other) {
        // A reference check against the empty default instance skips work that could not change
        // anything.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation.DefaultInstance) return this;
        PrepareBuilder();
        // Only a set flag overwrites this one, while both lists are appended to, not replaced, so
        // repeated merges accumulate elements.
        if (other.HasIsValid) {
          IsValid = other.IsValid;
        }
        if (other.itemsLayout_.Count != 0) {
          result.itemsLayout_.Add(other.itemsLayout_);
        }
        if (other.itemsEnlargeReduce_.Count != 0) {
          result.itemsEnlargeReduce_.Add(other.itemsEnlargeReduce_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends or an end-group tag arrives, creating the unknown-field
      /// builder only when something unrecognized shows up.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 together with a name means the reader identified the field by name; the name is
          // turned into the matching tag, or the value is stored as an unknown field if no name
          // matches.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_copyLayoutAndEnlargeReduceValidationFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyLayoutAndEnlargeReduceValidationFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that no name could resolve is not a valid field and stops parsing with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag marks the end of this message when it is embedded as a group, so
              // collected unknown fields are saved and reading stops.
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
            // ReadBool fills the value by reference and returns whether a value was read, which
            // sets the presence flag.
            case 8: {
              result.hasIsValid = input.ReadBool(ref result.isValid_);
              break;
            }
            // Tag 16 carries one varint per element and tag 18 carries a length-delimited block of
            // varints for field 2; both forms are accepted.
            case 16:
            case 18: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray(tag, field_name, result.itemsLayout_, out unknown);
              if (unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Numbers that are not defined CopyLayout values are kept as varints of field 2 in
                // the unknown fields instead of being dropped.
                foreach (object rawValue in unknown)
                  if (rawValue is int) unknownFields.MergeVarintField(2, (ulong)(int)rawValue);
              }
              break;
            }
            case 26: {
              // Each element is parsed against the element type's default instance and appended to
              // the list.
              input.ReadMessageArray(tag, field_name, result.itemsEnlargeReduce_, global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }
        
        // Collected unknown fields replace the builder's set only when at least one was found, so
        // a plain parse leaves the existing set untouched.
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
      public Builder SetIsValid(bool value) {
        PrepareBuilder();
        result.hasIsValid = true;
        result.isValid_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the presence flag and the value, so the message again fails IsInitialized
      /// until the flag is set.
      /// </summary>
      public Builder ClearIsValid() {
        PrepareBuilder();
        result.hasIsValid = false;
        result.isValid_ = false;
        return this;
      }
      
      /// <summary>
      /// Getting this list forces the private copy, and edits to it go straight into the message
      /// being built.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayout> ItemsLayoutList {
        get { return PrepareBuilder().itemsLayout_; }
      }
      /// <summary>
      /// Reads do not need a private copy, so these getters use result directly, even while it is
      /// still shared.
      /// </summary>
      public int ItemsLayoutCount {
        get { return result.ItemsLayoutCount; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyLayout GetItemsLayout(int index) {
        return result.GetItemsLayout(index);
      }
      /// <summary>
      /// The index must point to an existing element; this replaces an entry and never grows the
      /// list.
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
      
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement> ItemsEnlargeReduceList {
        get { return PrepareBuilder().itemsEnlargeReduce_; }
      }
      public int ItemsEnlargeReduceCount {
        get { return result.ItemsEnlargeReduceCount; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement GetItemsEnlargeReduce(int index) {
        return result.GetItemsEnlargeReduce(index);
      }
      public Builder SetItemsEnlargeReduce(int index, global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement value) {
        // Element messages are checked for null before the copy step, so a null argument leaves
        // the builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.itemsEnlargeReduce_[index] = value;
        return this;
      }
      /// <summary>
      /// The given builder is built right away, so later changes to that builder do not reach this
      /// list.
      /// </summary>
      public Builder SetItemsEnlargeReduce(int index, global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.itemsEnlargeReduce_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddItemsEnlargeReduce(global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.itemsEnlargeReduce_.Add(value);
        return this;
      }
      public Builder AddItemsEnlargeReduce(global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.itemsEnlargeReduce_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends the values in order after any existing elements.
      /// </summary>
      public Builder AddRangeItemsEnlargeReduce(scg::IEnumerable<global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceValidationElement> values) {
        PrepareBuilder();
        result.itemsEnlargeReduce_.Add(values);
        return this;
      }
      public Builder ClearItemsEnlargeReduce() {
        PrepareBuilder();
        result.itemsEnlargeReduce_.Clear();
        return this;
      }
    }
    /// <summary>
    /// Reading the descriptor from the Proto holder class makes that class initialize before this
    /// type's static members are first used.
    /// </summary>
    static CopyLayoutAndEnlargeReduceValidation() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndEnlargeReduceValidation.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
