/*
 * A protocol buffer message carrying one required boolean and two repeated enum lists, together
 * with its mutable Builder. A built message is immutable: MakeReadOnly freezes both lists and
 * there are no setters. The Builder shares a read-only instance until its first change, when
 * PrepareBuilder copies it into a fresh writable one. Parsing runs CreateBuilder, then a MergeFrom
 * overload, then BuildParsed. Writing runs WriteTo, which computes and caches the encoded size
 * before emitting the fields and any preserved unknown fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
using Elravo.Common.Descriptor.Element;
namespace Elravo.Common.Descriptor.BaseFunc {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CopyLayoutAndLayoutOrientationValidation : pb::GeneratedMessage<CopyLayoutAndLayoutOrientationValidation, CopyLayoutAndLayoutOrientationValidation.Builder> {
      /// <summary>
      /// Shared empty frozen instance. A new or cleared Builder points at it, and MergeFrom
      /// compares against it by reference to skip merging an empty message.
      /// </summary>
      private static readonly CopyLayoutAndLayoutOrientationValidation defaultInstance = new CopyLayoutAndLayoutOrientationValidation().MakeReadOnly();
      /// <summary>
      /// Must stay in ordinal sorted order, because MergeFrom binary-searches it by field name.
      /// Entry i pairs with entry i of the tag array below, so both arrays must be edited together.
      /// </summary>
      private static readonly string[] _copyLayoutAndLayoutOrientationValidationFieldNames = new string[] { "is_valid", "items_layout", "items_layout_orientation" };
      /// <summary>
      /// Each tag is field number shifted left by three, OR the wire type. 8, 16 and 24 are fields
      /// 1, 2 and 3 with varint wire type 0.
      /// </summary>
      private static readonly uint[] _copyLayoutAndLayoutOrientationValidationFieldTags = new uint[] { 8, 16, 24 };
      
      static CopyLayoutAndLayoutOrientationValidation() {
        // Reading the descriptor property forces the descriptor holder class to run its static
        // initialization before this type is used.
        object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndLayoutOrientationValidation.Descriptor, null);
      }
      
      /// <summary>
      /// Private: instances come only from the default instance or from a Builder.
      /// </summary>
      private CopyLayoutAndLayoutOrientationValidation() { }
      
      public static CopyLayoutAndLayoutOrientationValidation DefaultInstance {
        get { return defaultInstance; }
      }
      
      public override CopyLayoutAndLayoutOrientationValidation DefaultInstanceForType {
        get { return DefaultInstance; }
      }
      
      protected override CopyLayoutAndLayoutOrientationValidation ThisMessage {
        get { return this; }
      }
      
      public static pbd::MessageDescriptor Descriptor {
        get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndLayoutOrientationValidation.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndLayoutOrientationValidation__Descriptor; }
      }
      
      protected override pb::FieldAccess.FieldAccessorTable<CopyLayoutAndLayoutOrientationValidation, CopyLayoutAndLayoutOrientationValidation.Builder> InternalFieldAccessors {
        get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutAndLayoutOrientationValidation.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutAndLayoutOrientationValidation__FieldAccessorTable; }
      }
      
      public const int IsValidFieldNumber = 1;
      /// <summary>
      /// Tracks presence apart from the value, so an unset flag and an explicit false stay
      /// distinguishable on the wire and in IsInitialized.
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
      /// PopsicleList stays writable until MakeReadOnly freezes it; a Builder fills it, and Build
      /// then freezes it.
      /// </summary>
      private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayout> itemsLayout_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayout>();
      public scg::IList<global::Elravo.Common.Descriptor.Element.CopyLayout> ItemsLayoutList {
        // Returns a read-only view, so callers cannot change a built message through it.
        get { return pbc::Lists.AsReadOnly(itemsLayout_); }
      }
      public int ItemsLayoutCount {
        get { return itemsLayout_.Count; }
      }
      /// <summary>
      /// An index outside 0..ItemsLayoutCount-1 makes the list indexer throw.
      /// </summary>
      public global::Elravo.Common.Descriptor.Element.CopyLayout GetItemsLayout(int index) {
        return itemsLayout_[index];
      }
      
      public const int ItemsLayoutOrientationFieldNumber = 3;
      private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation> itemsLayoutOrientation_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation>();
      public scg::IList<global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation> ItemsLayoutOrientationList {
        get { return pbc::Lists.AsReadOnly(itemsLayoutOrientation_); }
      }
      public int ItemsLayoutOrientationCount {
        get { return itemsLayoutOrientation_.Count; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation GetItemsLayoutOrientation(int index) {
        return itemsLayoutOrientation_[index];
      }
      
      /// <summary>
      /// Field 1 is the only field checked here; either list may be empty and the message still
      /// counts as complete.
      /// </summary>
      public override bool IsInitialized {
        get {
          if (!hasIsValid) return false;
          return true;
        }
      }
      
      public override void WriteTo(pb::ICodedOutputStream output) {
        // Fills memoizedSerializedSize, so a later SerializedSize read returns the cached value
        // without recounting.
        CalcSerializedSize();
        string[] field_names = _copyLayoutAndLayoutOrientationValidationFieldNames;
        if (hasIsValid) {
          // An unset flag writes nothing, so a reader sees HasIsValid false rather than a false
          // value.
          output.WriteBool(1, field_names[0], IsValid);
        }
        if (itemsLayout_.Count > 0) {
          // Each element goes out as its own tagged varint, which matches the
          // one-tag-byte-per-element count in CalcSerializedSize.
          output.WriteEnumArray<global::Elravo.Common.Descriptor.Element.CopyLayout>(2, field_names[1], itemsLayout_);
        }
        if (itemsLayoutOrientation_.Count > 0) {
          output.WriteEnumArray<global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation>(3, field_names[2], itemsLayoutOrientation_);
        }
        // Fields this type does not recognise are kept and written after the known fields.
        UnknownFields.WriteTo(output);
      }
      
      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public sealed class Builder : pb::GeneratedBuilder<CopyLayoutAndLayoutOrientationValidation, Builder> {
        /// <summary>
        /// True while result is shared or frozen; any change must go through PrepareBuilder, which
        /// copies result first.
        /// </summary>
        private bool resultIsReadOnly;
        private CopyLayoutAndLayoutOrientationValidation result;
        protected override CopyLayoutAndLayoutOrientationValidation.Builder ThisBuilder {
          get { return this; }
        }
        public Builder() {
          result = CopyLayoutAndLayoutOrientationValidation.DefaultInstance;
          resultIsReadOnly = true;
        }
        /// <summary>
        /// Shares cloneFrom without copying. The copy is deferred until the first change, so an
        /// unchanged builder costs no allocation.
        /// </summary>
        internal Builder(CopyLayoutAndLayoutOrientationValidation cloneFrom) {
          result = cloneFrom;
          resultIsReadOnly = true;
        }
        
        /// <summary>
        /// Copy-on-write step. The flag is cleared before MergeFrom(original) because MergeFrom
        /// itself calls PrepareBuilder; with the flag still true that call would recurse instead of
        /// returning the new instance. If original is the default instance, MergeFrom returns at
        /// once and the fresh instance stays empty.
        /// </summary>
        private CopyLayoutAndLayoutOrientationValidation PrepareBuilder() {
          if (resultIsReadOnly) {
            CopyLayoutAndLayoutOrientationValidation original = result;
            result = new CopyLayoutAndLayoutOrientationValidation();
            resultIsReadOnly = false;
            MergeFrom(original);
          }
          return result;
        }
        
        public override bool IsInitialized {
          get { return result.IsInitialized; }
        }
        
        /// <summary>
        /// Reading this forces the copy, since the caller may change what it receives.
        /// </summary>
        protected override CopyLayoutAndLayoutOrientationValidation MessageBeingBuilt {
          get { return PrepareBuilder(); }
        }
        
        /// <summary>
        /// Points back at the shared default instance instead of clearing lists, so nothing is
        /// allocated until the next change.
        /// </summary>
        public override Builder Clear() {
          result = CopyLayoutAndLayoutOrientationValidation.DefaultInstance;
          resultIsReadOnly = true;
          return this;
        }
        
        /// <summary>
        /// A read-only result can be shared by both builders, because each copies before writing. A
        /// writable one is copied into a new builder, so the two never share mutable lists.
        /// </summary>
        public override Builder Clone() {
          if (resultIsReadOnly) {
            return new Builder(result);
          } else {
            return new Builder().MergeFrom(result);
          }
        }
        
        public override pbd::MessageDescriptor DescriptorForType {
          get { return CopyLayoutAndLayoutOrientationValidation.Descriptor; }
        }
        
        public override CopyLayoutAndLayoutOrientationValidation DefaultInstanceForType {
          get { return CopyLayoutAndLayoutOrientationValidation.DefaultInstance; }
        }
        
        /// <summary>
        /// Does not check IsInitialized. It freezes result and marks the builder read-only, so
        /// later builder edits copy first and leave the returned message unchanged.
        /// </summary>
        public override CopyLayoutAndLayoutOrientationValidation BuildPartial() {
          if (resultIsReadOnly) {
            return result;
          }
          resultIsReadOnly = true;
          return result.MakeReadOnly();
        }
        
        /// <summary>
        /// Messages of any other type go through the base class's generic merge.
        /// </summary>
        public override Builder MergeFrom(pb::IMessage other) {
          if (other is CopyLayoutAndLayoutOrientationValidation) {
            return MergeFrom((CopyLayoutAndLayoutOrientationValidation) other);
          } else {
            base.MergeFrom(other);
            return this;
          }
        }
        
        public override Builder MergeFrom(CopyLayoutAndLayoutOrientationValidation other) {
          // Reference check: merging the empty default instance changes nothing.
          if (other == CopyLayoutAndLayoutOrientationValidation.DefaultInstance) return this;
          PrepareBuilder();
          // A set flag in other overwrites this builder's value. Lists are appended, not replaced:
          // [A] merged with [B, C] gives [A, B, C].
          if (other.HasIsValid) {
            IsValid = other.IsValid;
          }
          if (other.itemsLayout_.Count != 0) {
            result.itemsLayout_.Add(other.itemsLayout_);
          }
          if (other.itemsLayoutOrientation_.Count != 0) {
            result.itemsLayoutOrientation_.Add(other.itemsLayoutOrientation_);
          }
          this.MergeUnknownFields(other.UnknownFields);
          return this;
        }
        
        public override Builder MergeFrom(pb::ICodedInputStream input) {
          return MergeFrom(input, pb::ExtensionRegistry.Empty);
        }
        
        /// <summary>
        /// Reads tags until ReadTag reports end of input, assigning recognised fields into result
        /// and collecting everything else into unknownFields, which is built lazily on the first
        /// unknown.
        /// </summary>
        public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
          PrepareBuilder();
          pb::UnknownFieldSet.Builder unknownFields = null;
          uint tag;
          string field_name;
          while (input.ReadTag(out tag, out field_name)) {
            // Tag 0 together with a name means the input identified the field by name. The name is
            // mapped to its tag through the sorted name array, and an unmatched name is kept as an
            // unknown field.
            if(tag == 0 && field_name != null) {
              int field_ordinal = global::System.Array.BinarySearch(_copyLayoutAndLayoutOrientationValidationFieldNames, field_name, global::System.StringComparer.Ordinal);
              if(field_ordinal >= 0)
                tag = _copyLayoutAndLayoutOrientationValidationFieldTags[field_ordinal];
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
                // Tag 0 with no name is never a valid field key, so parsing fails.
                throw pb::InvalidProtocolBufferException.InvalidTag();
              }
              default: {
                // An end-group tag ends this message when it is read as a nested group. Unknown
                // fields gathered so far are stored before returning early.
                if (pb::WireFormat.IsEndGroupTag(tag)) {
                  if (unknownFields != null) {
                    this.UnknownFields = unknownFields.Build();
                  }
                  return this;
                }
                // Any other field number is kept as an unknown field, so it survives a parse and
                // rewrite.
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
                break;
              }
              case 8: {
                // ReadBool's return value becomes the presence flag, so HasIsValid is true only
                // when a value was actually read.
                result.hasIsValid = input.ReadBool(ref result.isValid_);
                break;
              }
              // 16 is the plain varint form and 18 (field 2, wire type 2) the packed
              // length-delimited form; both are accepted. Numbers with no matching enum member
              // come back in unknown and are stored as raw varints under field 2, so they are
              // re-emitted when written.
              case 16:
              case 18: {
                scg::ICollection<object> unknown;
                input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.CopyLayout>(tag, field_name, result.itemsLayout_, out unknown);
                if (unknown != null) {
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  foreach (object rawValue in unknown) {
                    // Only int raw values are recorded; anything else in unknown is skipped.
                    if (rawValue is int) {
                      unknownFields.MergeVarintField(2, (ulong)(int) rawValue);
                    }
                  }
                }
                break;
              }
              // Same handling for field 3: 24 is the plain form and 26 the packed form, and
              // unmatched numbers are stored under field 3.
              case 24:
              case 26: {
                scg::ICollection<object> unknown;
                input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation>(tag, field_name, result.itemsLayoutOrientation_, out unknown);
                if (unknown != null) {
                  if (unknownFields == null) {
                    unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                  }
                  foreach (object rawValue in unknown) {
                    if (rawValue is int) {
                      unknownFields.MergeVarintField(3, (ulong)(int) rawValue);
                    }
                  }
                }
                break;
              }
            }
          }
          
          // Stores the collected unknown fields once the input is exhausted.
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
        /// Resets both the flag and the value, leaving the builder as if field 1 had never been
        /// set.
        /// </summary>
        public Builder ClearIsValid() {
          PrepareBuilder();
          result.hasIsValid = false;
          result.isValid_ = false;
          return this;
        }
        
        /// <summary>
        /// Hands out the builder's live list after copying, so edits land directly in result. A
        /// reference kept across Build points at a list BuildPartial has frozen.
        /// </summary>
        public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayout> ItemsLayoutList {
          get { return PrepareBuilder().itemsLayout_; }
        }
        /// <summary>
        /// Reads through result without PrepareBuilder, so counting never triggers a copy.
        /// </summary>
        public int ItemsLayoutCount {
          get { return result.ItemsLayoutCount; }
        }
        public global::Elravo.Common.Descriptor.Element.CopyLayout GetItemsLayout(int index) {
          return result.GetItemsLayout(index);
        }
        /// <summary>
        /// The index must already exist; this replaces an element and does not grow the list.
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
        /// Appends every element of values after the existing ones.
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
        /// Live mutable list for field 3, with the same freezing behaviour on Build as
        /// ItemsLayoutList.
        /// </summary>
        public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation> ItemsLayoutOrientationList {
          get { return PrepareBuilder().itemsLayoutOrientation_; }
        }
        public int ItemsLayoutOrientationCount {
          get { return result.ItemsLayoutOrientationCount; }
        }
        public global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation GetItemsLayoutOrientation(int index) {
          return result.GetItemsLayoutOrientation(index);
        }
        public Builder SetItemsLayoutOrientation(int index, global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation value) {
          PrepareBuilder();
          result.itemsLayoutOrientation_[index] = value;
          return this;
        }
        public Builder AddItemsLayoutOrientation(global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation value) {
          PrepareBuilder();
          result.itemsLayoutOrientation_.Add(value);
          return this;
        }
        public Builder AddRangeItemsLayoutOrientation(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation> values) {
          PrepareBuilder();
          result.itemsLayoutOrientation_.Add(values);
          return this;
        }
        public Builder ClearItemsLayoutOrientation() {
          PrepareBuilder();
          result.itemsLayoutOrientation_.Clear();
          return this;
        }
      }
      
      /// <summary>
      /// Freezes both lists in place and returns the same instance. The bool field needs no
      /// freezing because the message exposes no setter for it.
      /// </summary>
      private CopyLayoutAndLayoutOrientationValidation MakeReadOnly() {
        itemsLayout_.MakeReadOnly();
        itemsLayoutOrientation_.MakeReadOnly();
        return this;
      }
      
      public static Builder CreateBuilder() { return new Builder(); }
      /// <summary>
      /// The new builder shares this frozen instance until its first change.
      /// </summary>
      public override Builder ToBuilder() { return CreateBuilder(this); }
      public override Builder CreateBuilderForType() { return new Builder(); }
      public static Builder CreateBuilder(CopyLayoutAndLayoutOrientationValidation prototype) {
        return new Builder(prototype);
      }
      
      /// <summary>
      /// -1 means not yet computed. Caching is valid because a built message no longer changes.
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
      /// Sums field sizes. If IsValid is set, the bool costs one tag byte plus one value byte, 2
      /// bytes in all. For the lists, each element costs its varint size plus one tag byte, since
      /// tags 16 and 24 fit in a single byte. Two layout values both in 0..127 add 2 data bytes
      /// plus 2 tag bytes, so the total is 6 before unknown fields.
      /// </summary>
      private int CalcSerializedSize() {
      	unchecked {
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
            // One tag byte per element, matching the one tag per element written by WriteTo.
            size += 1 * itemsLayout_.Count;
          }
          }
          {
            int dataSize = 0;
          if (itemsLayoutOrientation_.Count > 0) {
            foreach (global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation element in itemsLayoutOrientation_) {
              dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
            }
            size += dataSize;
            size += 1 * itemsLayoutOrientation_.Count;
          }
          }
          // Preserved unknown fields count as well, since WriteTo emits them too.
          size += UnknownFields.SerializedSize;
          memoizedSerializedSize = size;
      	  return size;
      	}
      }
      
      /// <summary>
      /// Every ParseFrom overload fills a fresh builder and calls BuildParsed, which rejects a
      /// result whose IsInitialized is false, so input that lacks field 1 fails to parse.
      /// </summary>
      public static CopyLayoutAndLayoutOrientationValidation ParseFrom(pb::ByteString data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CopyLayoutAndLayoutOrientationValidation ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CopyLayoutAndLayoutOrientationValidation ParseFrom(byte[] data) {
        return CreateBuilder().MergeFrom(data).BuildParsed();
      }
      public static CopyLayoutAndLayoutOrientationValidation ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
      }
      public static CopyLayoutAndLayoutOrientationValidation ParseFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CopyLayoutAndLayoutOrientationValidation ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Reads a varint length prefix and then exactly that many bytes, so several messages can
      /// follow one another on one stream.
      /// </summary>
      public static CopyLayoutAndLayoutOrientationValidation ParseDelimitedFrom(global::System.IO.Stream input) {
        return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
      }
      public static CopyLayoutAndLayoutOrientationValidation ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
      }
      /// <summary>
      /// Parses from an already open coded stream through the same builder path as the other
      /// overloads.
      /// </summary>
      public static CopyLayoutAndLayoutOrientationValidation ParseFrom(pb::ICodedInputStream input) {
        return CreateBuilder().MergeFrom(input).BuildParsed();
      }
      public static CopyLayoutAndLayoutOrientationValidation ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
      }
    }
  
}

#endregion Designer generated code
