// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.CopyDensityCapability embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CopyDensityCapability : pb::GeneratedMessage<CopyDensityCapability, CopyDensityCapability.Builder> {
    private CopyDensityCapability() { }
    /// <summary>
    /// This frozen, empty message is the starting point of every new builder; MergeFrom recognizes
    /// it by reference and returns without doing anything.
    /// </summary>
    private static readonly CopyDensityCapability defaultInstance = new CopyDensityCapability().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally ("default_value" before "items") because the parser looks names up with
    /// Array.BinarySearch.
    /// </summary>
    private static readonly string[] _copyDensityCapabilityFieldNames = new string[] { "default_value", "items" };
    /// <summary>
    /// Matches the names array index for index: "default_value" gives tag 16 (field 2, varint) and
    /// "items" gives tag 8 (field 1, varint).
    /// </summary>
    private static readonly uint[] _copyDensityCapabilityFieldTags = new uint[] { 16, 8 };
    public static CopyDensityCapability DefaultInstance {
      get { return defaultInstance; }
    }

    public override CopyDensityCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CopyDensityCapability ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyDensityCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyDensityCapability__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CopyDensityCapability, CopyDensityCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyDensityCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyDensityCapability__FieldAccessorTable; }
    }

    public const int ItemsFieldNumber = 1;
    /// <summary>
    /// Stores the repeated CopySelection5 values in the order read or added, duplicates included;
    /// the list is frozen when the message is made read-only.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopySelection5> items_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Element.CopySelection5>();
    public scg::IList<global::Elravo.Common.Descriptor.Element.CopySelection5> ItemsList {
      // Exposes a read-only wrapper, so edits have to go through the Builder.
      get { return pbc::Lists.AsReadOnly(items_); }
    }
    public int ItemsCount {
      get { return items_.Count; }
    }
    public global::Elravo.Common.Descriptor.Element.CopySelection5 GetItems(int index) {
      return items_[index];
    }

    public const int DefaultValueFieldNumber = 2;
    /// <summary>
    /// Needed because defaultValue_ always has a value; field 2 is serialized and merged only when
    /// this flag is set.
    /// </summary>
    private bool hasDefaultValue;
    /// <summary>
    /// The same value ClearDefaultValue puts back, so an unset field reads as SELECTION5_HIGHEST.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.CopySelection5 defaultValue_ = global::Elravo.Common.Descriptor.Element.CopySelection5.SELECTION5_HIGHEST;
    public bool HasDefaultValue {
      get { return hasDefaultValue; }
    }
    public global::Elravo.Common.Descriptor.Element.CopySelection5 DefaultValue {
      get { return defaultValue_; }
    }

    /// <summary>
    /// Nothing in this message is required, so the initialization check always passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Makes sure the size is cached before writing; the output order is then field 1, field 2,
      // then unknown fields.
      CalcSerializedSize();
      string[] field_names = _copyDensityCapabilityFieldNames;
      if (items_.Count > 0) {
        // Each element gets its own tag 8 (unpacked); index 1 of the sorted names is "items".
        output.WriteEnumArray(1, field_names[1], items_);
      }
      if (hasDefaultValue) {
        // Index 0 of the sorted names is "default_value"; the enum is passed both as a number and
        // as itself.
        output.WriteEnum(2, field_names[0], (int) DefaultValue, DefaultValue);
      }
      // Unknown data is appended last, including enum numbers that had no CopySelection5 member.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; no code here resets it, so the message must not
    /// change once its size has been taken.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        // Uses the cached value when present, otherwise computes and stores it.
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Totals the bytes for items, default_value and unknown fields, then caches the total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      {
        int dataSize = 0;
        if (items_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Element.CopySelection5 element in items_) {
            // Adds the varint length of each number: 1 byte for 0 to 127, and 10 bytes for a
            // negative number.
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          // One extra byte per element covers tag 8; three items under 128 therefore cost 3 + 3 =
          // 6 bytes.
          size += 1 * items_.Count;
        }
      }
      if (hasDefaultValue) {
        // Includes its one-byte tag, so a number under 128 gives 2 bytes in all.
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) DefaultValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload feeds its input into a new builder and returns the frozen message
    /// from BuildParsed; the registry overloads just forward the registry.
    /// </summary>
    public static CopyDensityCapability ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyDensityCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyDensityCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyDensityCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyDensityCapability ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyDensityCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix and then exactly that many bytes, which lets several messages sit one
    /// after another in a stream.
    /// </summary>
    public static CopyDensityCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CopyDensityCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CopyDensityCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyDensityCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes items_ and returns this for chaining; default_value is a plain value that needs no
    /// freezing.
    /// </summary>
    private CopyDensityCapability MakeReadOnly() {
      items_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Shares this frozen message with the builder; a copy is made only on the builder's first
    /// edit.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CopyDensityCapability prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CopyDensityCapability, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts from the shared empty instance, marked read-only so the first edit copies it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Takes the given message as is; because it is marked read-only, the source is never edited.
      /// </summary>
      internal Builder(CopyDensityCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When set, result may be referenced elsewhere and must be copied before it is changed.
      /// </summary>
      private bool resultIsReadOnly;
      private CopyDensityCapability result;

      /// <summary>
      /// Copy-on-write guard called by every mutator: a shared result is replaced by a new empty
      /// message into which the old one is merged. Clearing the flag first makes the nested
      /// PrepareBuilder call inside MergeFrom a no-op, so no recursion occurs.
      /// </summary>
      private CopyDensityCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          CopyDensityCapability original = result;
          result = new CopyDensityCapability();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Checks result directly without copying it.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base builder edits the message through this property, so it always gets a private
      /// copy.
      /// </summary>
      protected override CopyDensityCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets by pointing at the shared empty instance rather than clearing in place, so earlier
      /// built messages are not affected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result can be shared by both builders; a writable one is copied through MergeFrom
      /// so they do not alter the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability.Descriptor; }
      }

      public override CopyDensityCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability.DefaultInstance; }
      }

      /// <summary>
      /// After the first call, result is frozen and flagged shared: repeated calls return the same
      /// object, and further edits trigger a copy instead of touching the built message.
      /// </summary>
      public override CopyDensityCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types fall back to the base class's merge, which works field by field
      /// from the descriptor.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CopyDensityCapability) {
          return MergeFrom((CopyDensityCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CopyDensityCapability other) {
        // Merging the empty instance is skipped without making a copy.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.CopyDensityCapability.DefaultInstance) return this;
        PrepareBuilder();
        if (other.items_.Count != 0) {
          // Items are concatenated: [x] merged into [y] gives [y, x].
          result.items_.Add(other.items_);
        }
        if (other.HasDefaultValue) {
          // Uses the property setter, which also sets presence; an unset source value never
          // overwrites this one.
          DefaultValue = other.DefaultValue;
        }
        // The source's unknown fields are merged into this builder's.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Ensures result is private before the parse writes its fields directly.
        PrepareBuilder();
        // Built lazily from the current UnknownFields, so unknowns already present survive the
        // parse.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-based input yields tag 0 with a field name; the name is looked up and turned into
          // its tag, so "default_value" becomes 16.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_copyDensityCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyDensityCapabilityFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognized name is stored as an unknown field, and reading continues.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 with no name is rejected with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag returns early, which is how this message ends when it is nested
              // as a group; collected unknowns are saved first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Tags this message does not define are kept as unknown fields, so their bytes
              // survive a round trip.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Field 1 arrives either unpacked (tag 8) or packed (tag 10); both forms are handled
            // here.
            case 8:
            case 10: {
              scg::ICollection<object> unknownItems;
              // Values that are defined CopySelection5 members are appended to items_; any others
              // are returned in unknownItems.
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Element.CopySelection5>(tag, field_name, result.items_, out unknownItems);
              if (unknownItems != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Each number that could not be mapped is kept as a varint under field 1, so it is
                // written back out unchanged.
                foreach (object rawValue in unknownItems)
                  if (rawValue is int)
                    unknownFields.MergeVarintField(1, (ulong)(int)rawValue);
              }
              break;
            }
            case 16: {
              object unknown;
              // ReadEnum returns true only for a defined CopySelection5, and only then is presence
              // set.
              if(input.ReadEnum(ref result.defaultValue_, out unknown)) {
                result.hasDefaultValue = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // An undefined number is saved under field 2 as unknown, and hasDefaultValue is
                // left unchanged.
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
          }
        }

        // At the end of the input, the unknown set is stored if one was created; otherwise
        // UnknownFields is left alone.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Hands out the builder's own mutable list after copying, so changes made through it apply
      /// at once.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Element.CopySelection5> ItemsList {
        get { return PrepareBuilder().items_; }
      }
      /// <summary>
      /// These reads skip PrepareBuilder and never cause a copy.
      /// </summary>
      public int ItemsCount {
        get { return result.ItemsCount; }
      }
      public global::Elravo.Common.Descriptor.Element.CopySelection5 GetItems(int index) {
        return result.GetItems(index);
      }
      /// <summary>
      /// Overwrites one element; valid indexes run from 0 to ItemsCount - 1.
      /// </summary>
      public Builder SetItems(int index, global::Elravo.Common.Descriptor.Element.CopySelection5 value) {
        PrepareBuilder();
        result.items_[index] = value;
        return this;
      }
      public Builder AddItems(global::Elravo.Common.Descriptor.Element.CopySelection5 value) {
        PrepareBuilder();
        result.items_.Add(value);
        return this;
      }
      /// <summary>
      /// Adds the given values after the current ones, keeping their order.
      /// </summary>
      public Builder AddRangeItems(scg::IEnumerable<global::Elravo.Common.Descriptor.Element.CopySelection5> values) {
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
      public global::Elravo.Common.Descriptor.Element.CopySelection5 DefaultValue {
        get { return result.DefaultValue; }
        set { SetDefaultValue(value); }
      }
      /// <summary>
      /// Marks the field present, so even SELECTION5_HIGHEST is then written out.
      /// </summary>
      public Builder SetDefaultValue(global::Elravo.Common.Descriptor.Element.CopySelection5 value) {
        PrepareBuilder();
        result.hasDefaultValue = true;
        result.defaultValue_ = value;
        return this;
      }
      /// <summary>
      /// Unsets presence and puts back the starting value.
      /// </summary>
      public Builder ClearDefaultValue() {
        PrepareBuilder();
        result.hasDefaultValue = false;
        result.defaultValue_ = global::Elravo.Common.Descriptor.Element.CopySelection5.SELECTION5_HIGHEST;
        return this;
      }

    }
    /// <summary>
    /// Touches the Proto class's Descriptor and ignores the result, so that class's static setup
    /// runs as soon as this type is first used.
    /// </summary>
    static CopyDensityCapability() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyDensityCapability.Descriptor, null);
    }
  }

}
#endregion Designer generated code
