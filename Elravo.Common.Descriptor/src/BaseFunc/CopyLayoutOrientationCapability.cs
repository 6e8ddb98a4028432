/*
 * Holds a capability message made of a repeated list of copy layout orientations plus an optional
 * default orientation, and reads and writes it in protocol buffer form. Messages are immutable
 * once built; every change goes through the nested Builder, which shares a read-only instance
 * until the first mutation and then works on a private copy. Parsing creates a fresh builder,
 * merges the input field by field, and freezes the result. Enum numbers the enum type does not
 * accept are kept as unknown varint fields rather than dropped, so they survive a later write.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;

namespace Elravo.Common.Descriptor.BaseFunc
{
  /// <summary>
  /// Immutable message; obtain instances through DefaultInstance, the ParseFrom family or a
  /// Builder.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CopyLayoutOrientationCapability : pb::GeneratedMessage<CopyLayoutOrientationCapability, CopyLayoutOrientationCapability.Builder> {
    /// <summary>
    /// Shared empty instance, frozen at start-up so its items list cannot be changed through any
    /// reference.
    /// </summary>
    private static readonly CopyLayoutOrientationCapability defaultInstance = new CopyLayoutOrientationCapability().MakeReadOnly();
    /// <summary>
    /// Must stay in ordinal sorted order because the parser looks names up with Array.BinarySearch;
    /// the tags array below is parallel to it.
    /// </summary>
    private static readonly string[] _copyLayoutOrientationCapabilityFieldNames = new string[] { "default_value", "items" };
    /// <summary>
    /// Wire tags are field number shifted left three bits plus wire type 0, so default_value (field
    /// 2) is 16 and items (field 1) is 8.
    /// </summary>
    private static readonly uint[] _copyLayoutOrientationCapabilityFieldTags = new uint[] { 16, 8 };

    #region Constructors
    private CopyLayoutOrientationCapability() { }
    #endregion

    public static CopyLayoutOrientationCapability DefaultInstance {
      get { return defaultInstance; }
    }

    public override CopyLayoutOrientationCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CopyLayoutOrientationCapability ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutOrientationCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutOrientationCapability__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CopyLayoutOrientationCapability, CopyLayoutOrientationCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutOrientationCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyLayoutOrientationCapability__FieldAccessorTable; }
    }
    
    public const int ItemsFieldNumber = 1;
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation> items_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation> ItemsList {
      get { return pbc::Lists.AsReadOnly(items_); }
    }
    public int ItemsCount {
      get { return items_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation GetItems(int index) {
      return items_[index];
    }
    
    public const int DefaultValueFieldNumber = 2;
    private bool hasDefaultValue;
    /// <summary>
    /// When the field is unset, the getter still reports LAYOUTORIENTATION_PORTRAIT;
    /// HasDefaultValue tells an explicit value apart from this fallback.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation defaultValue_ = global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation.LAYOUTORIENTATION_PORTRAIT;
    public bool HasDefaultValue {
      get { return hasDefaultValue; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation DefaultValue {
      get { return defaultValue_; }
    }
    
    /// <summary>
    /// Returns true unconditionally, since the message has no required fields to check.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes items first, then the default value, then any preserved unknown fields. field_names
    /// is indexed by sorted position, so [1] is "items" and [0] is "default_value".
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      int size = SerializedSize;
      string[] field_names = _copyLayoutOrientationCapabilityFieldNames;
      if (items_.Count > 0) {
        output.WriteEnumArray(1, field_names[1], items_);
      }
      if (hasDefaultValue) {
        output.WriteEnum(2, field_names[0], (int) DefaultValue, DefaultValue);
      }
      UnknownFields.WriteTo(output);
    }
    
    /// <summary>
    /// -1 means not yet computed; once set, the size is reused, so it is only correct if fields do
    /// not change after the first call.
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
    /// Sums the unpacked encoding of items plus the tagged default value and unknown fields. For
    /// example, items with enum numbers 0 and 1 give a dataSize of 2 and two one-byte tags, 4 bytes
    /// in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      {
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation element in items_) {
          dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
        }
        size += dataSize;
        // Items are written unpacked, one tag per element, and tag 8 always fits in a single byte.
        size += 1 * items_.Count;
      }
      if (hasDefaultValue) {
        // ComputeEnumSize includes the tag byte, unlike the NoTag variant used for items.
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) DefaultValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    
    #region Generated Parsing Methods
    public static CopyLayoutOrientationCapability ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static CopyLayoutOrientationCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CopyLayoutOrientationCapability ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static CopyLayoutOrientationCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CopyLayoutOrientationCapability ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static CopyLayoutOrientationCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so several messages can follow one another on the same stream.
    /// </summary>
    public static CopyLayoutOrientationCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CopyLayoutOrientationCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CopyLayoutOrientationCapability ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static CopyLayoutOrientationCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    #endregion
    /// <summary>
    /// Freezes the items list; it is called on the default instance and by BuildPartial before a
    /// message is handed out.
    /// </summary>
    private CopyLayoutOrientationCapability MakeReadOnly() {
      items_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CopyLayoutOrientationCapability prototype) {
      return new Builder(prototype);
    }
    
    /// <summary>
    /// Builder that keeps one result instance and a flag saying whether that instance may still be
    /// modified.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CopyLayoutOrientationCapability, Builder> {
      
      private bool resultIsReadOnly;
      private CopyLayoutOrientationCapability result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      #region Constructors
      public Builder() {
        result = CopyLayoutOrientationCapability.DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CopyLayoutOrientationCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Copy-on-write step: while the result is shared and read-only, it is swapped for a new
      /// instance filled by merging the old one. Every mutator calls this first, so a built message
      /// is never changed behind its holder's back.
      /// </summary>
      private CopyLayoutOrientationCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          CopyLayoutOrientationCapability original = result;
          result = new CopyLayoutOrientationCapability();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }
      #endregion
      
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }
      
      protected override CopyLayoutOrientationCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Returns to sharing the default instance; no copy is made until the next mutation.
      /// </summary>
      public override Builder Clear() {
        result = CopyLayoutOrientationCapability.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }
      
      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one must be copied through a
      /// merge, or the two builders would edit the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }
      
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability.Descriptor; }
      }
      
      public override CopyLayoutOrientationCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes and returns the current result without copying. A later mutation on this builder
      /// goes through PrepareBuilder and starts a fresh copy.
      /// </summary>
      public override CopyLayoutOrientationCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CopyLayoutOrientationCapability) {
          return MergeFrom((CopyLayoutOrientationCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Merging appends items rather than replacing them, and overwrites the default value only
      /// when the other message sets it. The reference check against DefaultInstance skips empty
      /// sources, including the copy made by PrepareBuilder from a fresh builder.
      /// </summary>
      public override Builder MergeFrom(CopyLayoutOrientationCapability other) {
        if (other == global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutOrientationCapability.DefaultInstance) return this;
        PrepareBuilder();
        if (other.items_.Count != 0) {
          result.items_.Add(other.items_);
        }
        if (other.HasDefaultValue) {
          DefaultValue = other.DefaultValue;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }
      
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the end of input or an end-group tag. Fields this message does not know
      /// are collected into a lazily created unknown-field builder seeded with the existing unknown
      /// fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a field name is resolved by name to its real tag; an
          // unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_copyLayoutOrientationCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyLayoutOrientationCapabilityFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid field, so parsing stops with an error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; unknown fields
              // gathered so far are stored before returning.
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
            // Tag 8 is one unpacked item and tag 10 (field 1, wire type 2) is a packed run; both
            // are accepted so that either encoding parses.
            case 8:
            case 10: {
              scg::ICollection<object> unknown;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation>(tag, field_name, result.items_, out unknown);
              if (unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Values outside the enum are stored as field 1 varints, so a later write of this
                // message emits them again.
                foreach (object rawValue in unknown)
                  if (rawValue is int)
                    unknownFields.MergeVarintField(1, (ulong)(int)rawValue);
              }
              break;
            }
            case 16: {
              object unknown;
              // ReadEnum returns false for a number the enum does not define; that number is then
              // kept as a field 2 varint, and HasDefaultValue stays false.
              if(input.ReadEnum(ref result.defaultValue_, out unknown)) {
                result.hasDefaultValue = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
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
      /// Returns the live, mutable list of the private copy, so changes to it go straight into the
      /// message being built.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation> ItemsList {
        get { return PrepareBuilder().items_; }
      }
      /// <summary>
      /// Reads without calling PrepareBuilder, because a read does not need a private copy.
      /// </summary>
      public int ItemsCount {
        get { return result.ItemsCount; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation GetItems(int index) {
        return result.GetItems(index);
      }
      public Builder SetItems(int index, global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation value) {
        PrepareBuilder();
        result.items_[index] = value;
        return this;
      }
      public Builder AddItems(global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation value) {
        PrepareBuilder();
        result.items_.Add(value);
        return this;
      }
      public Builder AddRangeItems(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation> values) {
        PrepareBuilder();
        result.items_.Add(values);
        return this;
      }
      public Builder ClearItems() {
        PrepareBuilder();
        result.items_.Clear();
        return this;
      }
      
      public bool HasDefaultValue {
        get { return result.hasDefaultValue; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation DefaultValue {
        get { return result.DefaultValue; }
        set { SetDefaultValue(value); }
      }
      public Builder SetDefaultValue(global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation value) {
        PrepareBuilder();
        result.hasDefaultValue = true;
        result.defaultValue_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to PORTRAIT as well, so the getter matches a message where the field was
      /// never set.
      /// </summary>
      public Builder ClearDefaultValue() {
        PrepareBuilder();
        result.hasDefaultValue = false;
        result.defaultValue_ = global::Elravo.Common.Descriptor.Element.CopyLayoutOrientation.LAYOUTORIENTATION_PORTRAIT;
        return this;
      }
    }
    /// <summary>
    /// Reading the descriptor property runs the descriptor class's static initialisation before
    /// this type is used; the comparison result itself is discarded.
    /// </summary>
    static CopyLayoutOrientationCapability() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyLayoutOrientationCapability.Descriptor, null);
    }
  }
  
}
