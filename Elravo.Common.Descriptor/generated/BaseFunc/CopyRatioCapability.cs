// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.CopyRatioCapability embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CopyRatioCapability : pb::GeneratedMessage<CopyRatioCapability, CopyRatioCapability.Builder> {
    /// <summary>
    /// Instances come only from the builder or from the shared default instance, so every message a
    /// caller holds has been produced by Builder.
    /// </summary>
    private CopyRatioCapability() { }
    /// <summary>
    /// Shared empty message: new builders start from it, and MergeFrom compares against it by
    /// reference to skip merging an empty message.
    /// </summary>
    private static readonly CopyRatioCapability defaultInstance = new CopyRatioCapability().MakeReadOnly();
    /// <summary>
    /// The names must stay in ordinal order ("default_value" before "items") because the parser
    /// looks names up by binary search. For the same reason WriteTo takes the items name from index
    /// 1 and the default_value name from index 0.
    /// </summary>
    private static readonly string[] _copyRatioCapabilityFieldNames = new string[] { "default_value", "items" };
    /// <summary>
    /// Wire tags paired with the names above by position. A protobuf tag is the field number
    /// shifted left three bits plus the wire type: items is 1&lt;&lt;3|2 = 10 (length-delimited
    /// message) and default_value is 2&lt;&lt;3|0 = 16 (varint).
    /// </summary>
    private static readonly uint[] _copyRatioCapabilityFieldTags = new uint[] { 16, 10 };
    public static CopyRatioCapability DefaultInstance {
      get { return defaultInstance; }
    }

    public override CopyRatioCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CopyRatioCapability ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyRatioCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRatioCapability__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CopyRatioCapability, CopyRatioCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyRatioCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyRatioCapability__FieldAccessorTable; }
    }

    public const int ItemsFieldNumber = 1;
    /// <summary>
    /// Presence is tracked separately because items_ stays null until a value is set.
    /// </summary>
    private bool hasItems;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange items_;
    public bool HasItems {
      get { return hasItems; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange Items {
      // When unset, this returns the empty CopyValueRange rather than null, so callers must check
      // HasItems to tell an absent range from an empty one.
      get { return items_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.DefaultInstance; }
    }

    public const int DefaultValueFieldNumber = 2;
    private bool hasDefaultValue;
    /// <summary>
    /// 0 is what DefaultValue reports when the field is absent; only HasDefaultValue tells an
    /// explicit 0 apart from no value.
    /// </summary>
    private int defaultValue_ = 0;
    public bool HasDefaultValue {
      get { return hasDefaultValue; }
    }
    public int DefaultValue {
      get { return defaultValue_; }
    }

    public override bool IsInitialized {
      get {
        // Only the nested range can be uninitialized. The int field has no requirement, and an
        // absent range is not checked at all.
        if (HasItems) {
          if (!Items.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing, so a later SerializedSize call returns the
      // cached value.
      CalcSerializedSize();
      string[] field_names = _copyRatioCapabilityFieldNames;
      if (hasItems) {
        // Fields are written in field-number order and only when present, so an absent field adds
        // no bytes.
        output.WriteMessage(1, field_names[1], Items);
      }
      if (hasDefaultValue) {
        output.WriteInt32(2, field_names[0], DefaultValue);
      }
      // Unknown fields kept from parsing are written back, so data this class does not recognize
      // survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; once it is set, both SerializedSize and
    /// CalcSerializedSize return it unchanged.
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
      if (hasItems) {
        // ComputeMessageSize counts the tag byte, the length prefix and the nested message body.
        size += pb::CodedOutputStream.ComputeMessageSize(1, Items);
      }
      if (hasDefaultValue) {
        // Example: DefaultValue 5 costs 1 tag byte plus 1 varint byte = 2. A negative int32 is
        // encoded as a 10-byte varint, so -1 costs 11.
        size += pb::CodedOutputStream.ComputeInt32Size(2, DefaultValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CopyRatioCapability ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload fills a fresh builder and finishes with BuildParsed; the
      // overloads differ only in input type and in whether an extension registry is passed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyRatioCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyRatioCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyRatioCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyRatioCapability ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyRatioCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CopyRatioCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited forms read a varint length prefix first, so several messages can follow one
      // another in a single stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CopyRatioCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CopyRatioCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyRatioCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private CopyRatioCapability MakeReadOnly() {
      // There is no list field to freeze here, so returning this is all that BuildPartial needs.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance; copying is deferred until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CopyRatioCapability prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CopyRatioCapability, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared default instance marked read-only, so no copy is made until a
        // setter calls PrepareBuilder.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CopyRatioCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared: the default instance, a prototype, or a message already
      /// returned by BuildPartial. It must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;
      private CopyRatioCapability result;

      private CopyRatioCapability PrepareBuilder() {
        // Copy-on-write: swaps the shared result for a fresh instance and replays the old values
        // into it with MergeFrom. The flag is cleared before the merge because MergeFrom calls
        // PrepareBuilder again; the second call must return the new instance instead of copying
        // once more.
        if (resultIsReadOnly) {
          CopyRatioCapability original = result;
          result = new CopyRatioCapability();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CopyRatioCapability MessageBeingBuilt {
        // The base builder reaches the message through this property, so any access forces the
        // private copy first.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Discards edits by pointing back at the shared default, instead of clearing fields one by
        // one.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders, because each copies before writing. A
        // mutable result is merged into a new builder so that later edits stay separate.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability.Descriptor; }
      }

      public override CopyRatioCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability.DefaultInstance; }
      }

      public override CopyRatioCapability BuildPartial() {
        // If nothing changed, the shared message is returned as is. Otherwise result is marked
        // read-only, so the next setter copies instead of altering the returned message.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CopyRatioCapability) {
          return MergeFrom((CopyRatioCapability) other);
        } else {
          // A message of another type is merged by the base class through its descriptor.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CopyRatioCapability other) {
        // A reference check: merging the empty default changes nothing, so no copy is made.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasItems) {
          // The message field is merged into the existing range, while the int below simply
          // overwrites. Only presence in other decides, so an absent field never clears one
          // already set here.
          MergeItems(other.Items);
        }
        if (other.HasDefaultValue) {
          DefaultValue = other.DefaultValue;
        }
        // Keeps other's unrecognized fields alongside this builder's own.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, and seeded with the unknown fields
        // already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag together with a name comes from input keyed by field name. The name is
          // mapped to its binary tag; an unrecognized name is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_copyRatioCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyRatioCapabilityFieldTags[field_ordinal];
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
              // A zero tag without a name is never a valid protobuf tag.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group; the unknown fields
              // collected so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as an unknown field rather than rejected.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.CreateBuilder();
              // A repeated occurrence of field 1 merges into the range read earlier instead of
              // replacing it. Fields set by either occurrence are kept, and later scalar values
              // win.
              if (result.hasItems) {
                subBuilder.MergeFrom(Items);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial skips the initialization check; the nested range is checked later
              // through IsInitialized.
              Items = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              // ReadInt32 writes straight into the field by ref, and its return value becomes the
              // presence flag.
              result.hasDefaultValue = input.ReadInt32(ref result.defaultValue_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasItems {
        get { return result.hasItems; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange Items {
        get { return result.Items; }
        set { SetItems(value); }
      }
      public Builder SetItems(global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange value) {
        // Null is rejected; ClearItems is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasItems = true;
        result.items_ = value;
        return this;
      }
      public Builder SetItems(global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasItems = true;
        // Builds the given builder now, so later changes to that builder do not reach this
        // message.
        result.items_ = builderForValue.Build();
        return this;
      }
      public Builder MergeItems(global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // A real merge happens only when a non-default range is already present; otherwise value
        // is taken as is, because merging into an empty range would give the same fields.
        if (result.hasItems &&
            result.items_ != global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.DefaultInstance) {
            result.items_ = global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.CreateBuilder(result.items_).MergeFrom(value).BuildPartial();
        } else {
          result.items_ = value;
        }
        result.hasItems = true;
        return this;
      }
      public Builder ClearItems() {
        PrepareBuilder();
        result.hasItems = false;
        // Nulling the field makes the Items getter fall back to the default range.
        result.items_ = null;
        return this;
      }

      public bool HasDefaultValue {
        get { return result.hasDefaultValue; }
      }
      public int DefaultValue {
        get { return result.DefaultValue; }
        set { SetDefaultValue(value); }
      }
      public Builder SetDefaultValue(int value) {
        PrepareBuilder();
        result.hasDefaultValue = true;
        // Any int is accepted; 0 is then recorded as present, unlike a cleared field.
        result.defaultValue_ = value;
        return this;
      }
      public Builder ClearDefaultValue() {
        PrepareBuilder();
        result.hasDefaultValue = false;
        // Resets the value to 0, so the getter matches the value reported for an absent field.
        result.defaultValue_ = 0;
        return this;
      }

    }
    static CopyRatioCapability() {
      // Reading the descriptor triggers static initialization of the holder class, so the
      // descriptor and the accessor table exist before Descriptor or InternalFieldAccessors is
      // used. The comparison result is discarded; the call is made only for that side effect.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyRatioCapability.Descriptor, null);
    }
  }

}
#endregion Designer generated code
