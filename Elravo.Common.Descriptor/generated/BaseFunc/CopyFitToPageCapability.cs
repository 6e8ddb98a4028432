// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.CopyFitToPageCapability embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CopyFitToPageCapability : pb::GeneratedMessage<CopyFitToPageCapability, CopyFitToPageCapability.Builder> {
    /// <summary>
    /// The constructor is private, so instances come only from the default instance and from
    /// Builder.PrepareBuilder.
    /// </summary>
    private CopyFitToPageCapability() { }
    private static readonly CopyFitToPageCapability defaultInstance = new CopyFitToPageCapability().MakeReadOnly();
    /// <summary>
    /// The names are sorted ordinally for the binary search in parsing. Tags pair by position: 16
    /// is field 2 as a varint (2*8+0), and 8 is field 1 as a varint (1*8+0).
    /// </summary>
    private static readonly string[] _copyFitToPageCapabilityFieldNames = new string[] { "default_value", "items" };
    private static readonly uint[] _copyFitToPageCapabilityFieldTags = new uint[] { 16, 8 };
    public static CopyFitToPageCapability DefaultInstance {
      get { return defaultInstance; }
    }

    public override CopyFitToPageCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CopyFitToPageCapability ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyFitToPageCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyFitToPageCapability__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CopyFitToPageCapability, CopyFitToPageCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyFitToPageCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyFitToPageCapability__FieldAccessorTable; }
    }

    public const int ItemsFieldNumber = 1;
    /// <summary>
    /// Each message owns its own list. The list stays mutable while a builder fills it, and
    /// MakeReadOnly freezes it once the message is built.
    /// </summary>
    private pbc::PopsicleList<bool> items_ = new pbc::PopsicleList<bool>();
    /// <summary>
    /// Callers get a read-only wrapper, so the message's list cannot be changed through this
    /// property.
    /// </summary>
    public scg::IList<bool> ItemsList {
      get { return pbc::Lists.AsReadOnly(items_); }
    }
    public int ItemsCount {
      get { return items_.Count; }
    }
    /// <summary>
    /// The index must lie within 0 to ItemsCount-1; otherwise the list indexer fails.
    /// </summary>
    public bool GetItems(int index) {
      return items_[index];
    }

    public const int DefaultValueFieldNumber = 2;
    private bool hasDefaultValue;
    /// <summary>
    /// The value is false when unset, so DefaultValue cannot tell "unset" from "false"; only
    /// HasDefaultValue can.
    /// </summary>
    private bool defaultValue_ = false;
    public bool HasDefaultValue {
      get { return hasDefaultValue; }
    }
    public bool DefaultValue {
      get { return defaultValue_; }
    }

    /// <summary>
    /// There are no required fields and no sub-messages, so every instance is initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _copyFitToPageCapabilityFieldNames;
      // Items are written only when the list is non-empty, each bool with its own field-1 tag,
      // matching the per-item tag byte counted in CalcSerializedSize.
      if (items_.Count > 0) {
        output.WriteBoolArray(1, field_names[1], items_);
      }
      if (hasDefaultValue) {
        output.WriteBool(2, field_names[0], DefaultValue);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Each bool takes one data byte plus one tag byte. For example, three items add 3 + 3 = 6
    /// bytes. A present default_value adds ComputeBoolSize, which is 1 tag byte plus 1 value byte.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        dataSize = 1 * items_.Count;
        size += dataSize;
        size += 1 * items_.Count;
      }
      if (hasDefaultValue) {
        size += pb::CodedOutputStream.ComputeBoolSize(2, DefaultValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CopyFitToPageCapability ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyFitToPageCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyFitToPageCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyFitToPageCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyFitToPageCapability ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyFitToPageCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CopyFitToPageCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CopyFitToPageCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CopyFitToPageCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyFitToPageCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezing items_ here keeps a built message's list from changing. This runs for the default
    /// instance and in BuildPartial.
    /// </summary>
    private CopyFitToPageCapability MakeReadOnly() {
      items_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CopyFitToPageCapability prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CopyFitToPageCapability, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CopyFitToPageCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private CopyFitToPageCapability result;

      /// <summary>
      /// This follows the same copy-on-write rule as in the other message. The new message's own
      /// list receives the items from the shared one through MergeFrom, so the frozen list is never
      /// written to.
      /// </summary>
      private CopyFitToPageCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          CopyFitToPageCapability original = result;
          result = new CopyFitToPageCapability();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CopyFitToPageCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability.Descriptor; }
      }

      public override CopyFitToPageCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability.DefaultInstance; }
      }

      public override CopyFitToPageCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CopyFitToPageCapability) {
          return MergeFrom((CopyFitToPageCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Items are appended, not replaced: merging [true] into a builder holding [false] gives
      /// [false, true]. The scalar default_value is overwritten only when other has it set.
      /// </summary>
      public override Builder MergeFrom(CopyFitToPageCapability other) {
        if (other == global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability.DefaultInstance) return this;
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

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_copyFitToPageCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyFitToPageCapabilityFieldTags[field_ordinal];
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
            // Tag 8 carries one bool per tag, and tag 10 (field 1, length-delimited) carries a
            // packed run. ReadBoolArray receives the tag and appends the values to items_ in
            // either case.
            case 8:
            case 10: {
              input.ReadBoolArray(tag, field_name, result.items_);
              break;
            }
            case 16: {
              // ReadBool writes into defaultValue_ through the reference, and its return value
              // becomes the has-flag.
              result.hasDefaultValue = input.ReadBool(ref result.defaultValue_);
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
      /// This returns the live, writable list of the message being built, after PrepareBuilder
      /// makes it private. Edits through it change that message directly.
      /// </summary>
      public pbc::IPopsicleList<bool> ItemsList {
        get { return PrepareBuilder().items_; }
      }
      public int ItemsCount {
        get { return result.ItemsCount; }
      }
      public bool GetItems(int index) {
        return result.GetItems(index);
      }
      /// <summary>
      /// The index must already exist in the list.
      /// </summary>
      public Builder SetItems(int index, bool value) {
        PrepareBuilder();
        result.items_[index] = value;
        return this;
      }
      public Builder AddItems(bool value) {
        PrepareBuilder();
        result.items_.Add(value);
        return this;
      }
      /// <summary>
      /// All values are appended in enumeration order after the existing items.
      /// </summary>
      public Builder AddRangeItems(scg::IEnumerable<bool> values) {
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
      public bool DefaultValue {
        get { return result.DefaultValue; }
        set { SetDefaultValue(value); }
      }
      public Builder SetDefaultValue(bool value) {
        PrepareBuilder();
        result.hasDefaultValue = true;
        result.defaultValue_ = value;
        return this;
      }
      /// <summary>
      /// Both the flag and the stored value are reset, so the message reads the same as one that
      /// never had the field set.
      /// </summary>
      public Builder ClearDefaultValue() {
        PrepareBuilder();
        result.hasDefaultValue = false;
        result.defaultValue_ = false;
        return this;
      }

    }
    /// <summary>
    /// The static constructor reads the Proto descriptor so that the descriptor class is
    /// initialized before this type is used. The result is discarded.
    /// </summary>
    static CopyFitToPageCapability() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyFitToPageCapability.Descriptor, null);
    }
  }

}
#endregion Designer generated code
