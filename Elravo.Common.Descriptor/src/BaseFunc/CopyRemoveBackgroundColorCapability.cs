/*
 * Holds an immutable message with a repeated list of CopyRemoveBackgroundColor enum values (field
 * 1) and an optional single default value (field 2), plus a Builder that creates and changes it.
 * Every static ParseFrom overload makes a fresh Builder, merges the input into it and freezes the
 * result with BuildParsed. The Builder starts out sharing a read-only message and copies it only
 * on its first change, so built messages are never altered afterwards. Writing uses a size that is
 * computed once and cached on the message.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CopyRemoveBackgroundColorCapability : pb::GeneratedMessage<CopyRemoveBackgroundColorCapability, CopyRemoveBackgroundColorCapability.Builder> {
    /// <summary>
    /// Shared empty instance, with its list frozen so that no caller can add items to it; builders
    /// start from it and MergeFrom skips it by reference.
    /// </summary>
    private static readonly CopyRemoveBackgroundColorCapability defaultInstance = new CopyRemoveBackgroundColorCapability().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order ("default_value" before "items") because the parser
    /// binary-searches it, and each index must line up with the tag at the same index in the tag
    /// array.
    /// </summary>
    private static readonly string[] _copyRemoveBackgroundColorCapabilityFieldNames = new string[] { "default_value", "items" };
    /// <summary>
    /// Wire tags are the field number shifted left by three, ORed with the wire type: 16 is field 2
    /// as a varint and 8 is field 1 as a varint, matching the name at the same index.
    /// </summary>
    private static readonly uint[] _copyRemoveBackgroundColorCapabilityFieldTags = new uint[] { 16, 8 };

    public const int ItemsFieldNumber = 1;
    /// <summary>
    /// A popsicle list stays mutable until MakeReadOnly freezes it, so one field type serves both
    /// builder and built message.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor> items_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor>();

    public const int DefaultValueFieldNumber = 2;
    /// <summary>
    /// Tracks whether field 2 was set; without it, an explicit REMOVEBACKGROUNDCOLOR_OFF could not
    /// be told apart from an unset field, and it would be written or skipped wrongly.
    /// </summary>
    private bool hasDefaultValue;
    private global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor defaultValue_ = Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor.REMOVEBACKGROUNDCOLOR_OFF;

    /// <summary>
    /// -1 means not yet computed; any other value is the cached byte count.
    /// </summary>
    private int memoizedSerializedSize = -1;

    private CopyRemoveBackgroundColorCapability() {}

    public static CopyRemoveBackgroundColorCapability DefaultInstance {
      get { return defaultInstance; }
    }

    public override CopyRemoveBackgroundColorCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override CopyRemoveBackgroundColorCapability ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyRemoveBackgroundColorCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRemoveBackgroundColorCapability__Descriptor; }
    }
    
    protected override pb::FieldAccess.FieldAccessorTable<CopyRemoveBackgroundColorCapability, CopyRemoveBackgroundColorCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyRemoveBackgroundColorCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRemoveBackgroundColorCapability__FieldAccessorTable; }
    }

    /// <summary>
    /// Wrapped read-only, so callers cannot change a built message through the list.
    /// </summary>
    public scg::IList<global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor> ItemsList {
      get { return pbc::Lists.AsReadOnly(items_); }
    }
    public int ItemsCount {
      get { return items_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor GetItems(int index) {
      return items_[index];
    }

    public bool HasDefaultValue {
      get { return hasDefaultValue; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor DefaultValue {
      get { return defaultValue_; }
    }
    
    /// <summary>
    /// No field is required, so the check returns true and never blocks building or parsing.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before the bytes go out; the return value itself is not used here.
      CalcSerializedSize();
      string[] field_names = _copyRemoveBackgroundColorCapabilityFieldNames;
      // Each item is written with its own tag rather than as one packed block, which is why the
      // size sum adds one tag byte per element.
      if (items_.Count > 0) {
        output.WriteEnumArray(1, field_names[1], items_);
      }
      // An unset default is left off the wire entirely, so a reader sees HasDefaultValue false.
      if (hasDefaultValue) {
        output.WriteEnum(2, field_names[0], (int) DefaultValue, DefaultValue);
      }
      // Fields the parser did not recognise are written back out, so a parse and rewrite keeps
      // them.
      UnknownFields.WriteTo(output);
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the item bytes, one tag byte per item, the default field if set, and unknown fields,
    /// then caches the total. Example: two items whose numeric values are each under 128 take 1
    /// varint byte each plus 1 tag byte each, giving 4 bytes before the other fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      {
        int dataSize = 0;
        foreach (global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor element in items_) {
          dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
        }
        size += dataSize;
        // Tag 8 fits in a single varint byte, so each element costs exactly one extra byte.
        size += 1 * items_.Count;
      }
      if (hasDefaultValue) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) DefaultValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload differs only in input type and whether an extension registry is
    /// passed; all go through a new Builder and end with BuildParsed.
    /// </summary>
    public static CopyRemoveBackgroundColorCapability ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    
    public static CopyRemoveBackgroundColorCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {  
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }

    public static CopyRemoveBackgroundColorCapability ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    
    public static CopyRemoveBackgroundColorCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }

    public static CopyRemoveBackgroundColorCapability ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    
    public static CopyRemoveBackgroundColorCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// The delimited variants first read a length prefix and then parse only that many bytes, so
    /// several messages can follow each other on one stream.
    /// </summary>
    public static CopyRemoveBackgroundColorCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    
    public static CopyRemoveBackgroundColorCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    public static CopyRemoveBackgroundColorCapability ParseFrom(pb::ICodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    
    public static CopyRemoveBackgroundColorCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    
    /// <summary>
    /// Freezing the list makes the instance immutable; the Builder calls this when it hands out its
    /// result.
    /// </summary>
    private CopyRemoveBackgroundColorCapability MakeReadOnly() {
      items_.MakeReadOnly();
      return this;
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CopyRemoveBackgroundColorCapability prototype) {
      return new Builder(prototype);
    }

    /// <summary>
    /// Reading the Descriptor property runs the static setup of the descriptor holder class before
    /// this type is used; the ReferenceEquals result is thrown away on purpose.
    /// </summary>
    static CopyRemoveBackgroundColorCapability() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyRemoveBackgroundColorCapability.Descriptor, null);
    }
    
    /// <summary>
    /// Copy-on-write builder: result points at a read-only message until the first change, when
    /// PrepareBuilder swaps in a private copy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilder<CopyRemoveBackgroundColorCapability, Builder> {
      /// <summary>
      /// When true, result may be shared with other builders or callers and must not be changed in
      /// place.
      /// </summary>
      private bool resultIsReadOnly;
      private CopyRemoveBackgroundColorCapability result;
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {
        result = CopyRemoveBackgroundColorCapability.DefaultInstance;
        resultIsReadOnly = true;
      }
      
      /// <summary>
      /// Shares the prototype without copying; the copy is made lazily on the first change.
      /// </summary>
      internal Builder(CopyRemoveBackgroundColorCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// On the first change it replaces the shared message with a new one and merges the old
      /// contents in, so the original stays as it was. Later calls return the same private copy.
      /// </summary>
      private CopyRemoveBackgroundColorCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          CopyRemoveBackgroundColorCapability original = result;
          result = new CopyRemoveBackgroundColorCapability();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized { 
        get { return result.IsInitialized; }
      }

      protected override CopyRemoveBackgroundColorCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }
      
      /// <summary>
      /// Points back at the shared empty instance instead of clearing lists, which is cheap and
      /// leaves earlier built messages intact.
      /// </summary>
      public override Builder Clear() {
        result = CopyRemoveBackgroundColorCapability.DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can safely be shared by the clone; a mutable one is copied through
      /// MergeFrom so the two builders do not change each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability.Descriptor; }
      }
      
      public override CopyRemoveBackgroundColorCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out the current message and marks it read-only; a later change on this builder then
      /// triggers a fresh copy in PrepareBuilder.
      /// </summary>
      public override CopyRemoveBackgroundColorCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }
      
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CopyRemoveBackgroundColorCapability) {
          return MergeFrom((CopyRemoveBackgroundColorCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Items from the other message are appended after the existing ones, while the default value
      /// is overwritten only when the other message has it set. Example: merging [A] into [B]
      /// yields [B, A].
      /// </summary>
      public override Builder MergeFrom(CopyRemoveBackgroundColorCapability other) {
        // Merging the empty default changes nothing, so the copy step is skipped.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.CopyRemoveBackgroundColorCapability.DefaultInstance) return this;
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
      /// Reads tags until the input ends or an end-group tag appears, putting known fields into
      /// result and everything else into an unknown-field set that is created only when first
      /// needed.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input keyed by field name; the name is turned into
          // its wire tag, and unknown names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_copyRemoveBackgroundColorCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyRemoveBackgroundColorCapabilityFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A real zero tag is invalid on the wire and stops parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; unknown fields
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
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 8 is one unpacked element and tag 10 is a length-delimited packed block for the
            // same field, so both encodings are accepted.
            case 8:
            case 10: {
              scg::ICollection<object> unknown;
              // Values that are not members of the enum are not added to the list; they come back
              // in unknown.
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor>(tag, field_name, result.items_, out unknown);
              if (unknown != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Unrecognised numbers are kept as raw varints under field 1, so they are written
                // back out rather than lost.
                foreach (object rawValue in unknown)
                  if (rawValue is int) unknownFields.MergeVarintField(1, (ulong)(int)rawValue);
              }
              break;
            }
            case 16: {
              object unknown;
              // The field is marked present only when the number is a known enum member; otherwise
              // the old value stays and the raw number goes into unknown fields under field 2.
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
        
        // Unknown fields are stored only if some were seen, so a clean parse keeps the existing
        // set.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }
      
      
      /// <summary>
      /// Calls PrepareBuilder first, because the returned list is changed in place and must not be
      /// the shared frozen one.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor> ItemsList {
        get { return PrepareBuilder().items_; }
      }
      /// <summary>
      /// Reading the count or an element does not call PrepareBuilder, so reads never force a copy.
      /// </summary>
      public int ItemsCount {
        get { return result.ItemsCount; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor GetItems(int index) {
        return result.GetItems(index);
      }
      /// <summary>
      /// Index must be within the current list; it is passed straight to the list's indexer.
      /// </summary>
      public Builder SetItems(int index, global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor value) {
        PrepareBuilder();
        result.items_[index] = value;
        return this;
      }
      public Builder AddItems(global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor value) {
        PrepareBuilder();
        result.items_.Add(value);
        return this;
      }
      public Builder AddRangeItems(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor> values) {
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
      public global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor DefaultValue {
        get { return result.DefaultValue; }
        set { SetDefaultValue(value); }
      }
      public Builder SetDefaultValue(global::Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor value) {
        PrepareBuilder();
        result.hasDefaultValue = true;
        result.defaultValue_ = value;
        return this;
      }
      /// <summary>
      /// Resets to REMOVEBACKGROUNDCOLOR_OFF, the same value as the field initializer, so a cleared
      /// field reads exactly like one that was never set.
      /// </summary>
      public Builder ClearDefaultValue() {
        PrepareBuilder();
        result.hasDefaultValue = false;
        result.defaultValue_ = Elravo.Common.Descriptor.Element.CopyRemoveBackgroundColor.REMOVEBACKGROUNDCOLOR_OFF;
        return this;
      }
    }
  }
  
  #endregion
  
}
