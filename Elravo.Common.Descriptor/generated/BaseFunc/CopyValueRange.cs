// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.CopyValueRange embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CopyValueRange : pb::GeneratedMessage<CopyValueRange, CopyValueRange.Builder> {
    /// <summary>
    /// Private so that instances come only from the shared default instance or from a Builder,
    /// which writes the fields directly.
    /// </summary>
    private CopyValueRange() { }
    /// <summary>
    /// The shared empty message. MakeReadOnly freezes its list, so builders that start from it can
    /// share it until their first change.
    /// </summary>
    private static readonly CopyValueRange defaultInstance = new CopyValueRange().MakeReadOnly();
    /// <summary>
    /// Field names are kept in ordinal sort order because Array.BinarySearch in MergeFrom needs
    /// that order. Reordering them would break lookup by name.
    /// </summary>
    private static readonly string[] _copyValueRangeFieldNames = new string[] { "excluded_value", "max", "min" };
    /// <summary>
    /// These wire tags run parallel to the sorted names. Each tag is the field number shifted left
    /// three bits, plus wire type 0 for varint: min is field 1 and gives 8, max is 2 and gives 16,
    /// excluded_value is 3 and gives 24.
    /// </summary>
    private static readonly uint[] _copyValueRangeFieldTags = new uint[] { 24, 16, 8 };
    public static CopyValueRange DefaultInstance {
      get { return defaultInstance; }
    }

    public override CopyValueRange DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CopyValueRange ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValueRange.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyValueRange__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CopyValueRange, CopyValueRange.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValueRange.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyValueRange__FieldAccessorTable; }
    }

    public const int MinFieldNumber = 1;
    /// <summary>
    /// The flag is kept apart from min_ so that an explicit 0 differs from an absent value. Only
    /// fields whose flag is set are written.
    /// </summary>
    private bool hasMin;
    private int min_ = 0;
    public bool HasMin {
      get { return hasMin; }
    }
    public int Min {
      get { return min_; }
    }

    public const int MaxFieldNumber = 2;
    private bool hasMax;
    private int max_ = 0;
    public bool HasMax {
      get { return hasMax; }
    }
    public int Max {
      get { return max_; }
    }

    public const int ExcludedValueFieldNumber = 3;
    /// <summary>
    /// The repeated field stays mutable while a builder owns this message and is frozen by
    /// MakeReadOnly once built.
    /// </summary>
    private pbc::PopsicleList<int> excludedValue_ = new pbc::PopsicleList<int>();
    public scg::IList<int> ExcludedValueList {
      // Wrapped read-only so that callers of a built message cannot change the list through it.
      get { return pbc::Lists.AsReadOnly(excludedValue_); }
    }
    public int ExcludedValueCount {
      get { return excludedValue_.Count; }
    }
    public int GetExcludedValue(int index) {
      // index must be within 0 to ExcludedValueCount - 1.
      return excludedValue_[index];
    }

    /// <summary>
    /// No field is required, so every instance reports itself complete whatever its flags are.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any field is written.
      CalcSerializedSize();
      // field_names is indexed by sorted position, so index 2 is "min", 1 is "max" and 0 is
      // "excluded_value", while fields are written in field-number order.
      string[] field_names = _copyValueRangeFieldNames;
      if (hasMin) {
        output.WriteInt32(1, field_names[2], Min);
      }
      if (hasMax) {
        output.WriteInt32(2, field_names[1], Max);
      }
      // An empty list writes nothing. Each element is written with its own tag rather than packed.
      if (excludedValue_.Count > 0) {
        output.WriteInt32Array(3, field_names[0], excludedValue_);
      }
      // Unknown fields kept from parsing are written after the known ones, so they survive a round
      // trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. The size is computed once and then reused.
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
      if (hasMin) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, Min);
      }
      if (hasMax) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Max);
      }
      {
        // Each element costs its varint length, and a negative value takes ten bytes. Each element
        // also adds one byte for tag 24. For example, [5, 300] gives 1 + 2 data bytes plus 2 tag
        // bytes, which is 5.
        int dataSize = 0;
        foreach (int element in ExcludedValueList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * excludedValue_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static CopyValueRange ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload fills a fresh builder from its input and freezes the result. The
      // overloads differ only in input source and extension registry.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyValueRange ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyValueRange ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyValueRange ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyValueRange ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyValueRange ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CopyValueRange ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first, so several messages can follow one another on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CopyValueRange ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CopyValueRange ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyValueRange ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Only the list needs freezing, since the message itself has no setters for the scalar fields.
    /// </summary>
    private CopyValueRange MakeReadOnly() {
      excludedValue_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, so nothing is copied here.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CopyValueRange prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CopyValueRange, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared default, marked read-only so that the first change makes a private
        // copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CopyValueRange cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a built or default message and so must not be written.
      /// </summary>
      private bool resultIsReadOnly;
      private CopyValueRange result;

      /// <summary>
      /// Copy-on-write: on the first change, the shared message is replaced by a fresh one and the
      /// old values are merged in. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder itself; with the flag still set, it would recurse without end.
      /// </summary>
      private CopyValueRange PrepareBuilder() {
        if (resultIsReadOnly) {
          CopyValueRange original = result;
          result = new CopyValueRange();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override CopyValueRange MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values by pointing back to the shared default. Nothing is copied until the next
      /// change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders. A writable one is copied so that the
        // two builders never change the same message.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.Descriptor; }
      }

      public override CopyValueRange DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result itself and marks it read-only. Any later change on this builder copies
      /// first, so the returned message stays as it was.
      /// </summary>
      public override CopyValueRange BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CopyValueRange) {
          return MergeFrom((CopyValueRange) other);
        } else {
          // Messages of other types go through the base class's merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CopyValueRange other) {
        // Merging the default instance changes nothing, so it returns before any copy is made.
        if (other == global::Elravo.Common.Descriptor.BaseFunc.CopyValueRange.DefaultInstance) return this;
        PrepareBuilder();
        // Scalars are overwritten only when set in other. For example, if this has Min 1 and Max 9
        // and other has only Min 4, the result is Min 4 and Max 9.
        if (other.HasMin) {
          Min = other.Min;
        }
        if (other.HasMax) {
          Max = other.Max;
        }
        // Repeated values are appended rather than replaced: [1] merged with [2, 3] gives [1, 2,
        // 3].
        if (other.excludedValue_.Count != 0) {
          result.excludedValue_.Add(other.excludedValue_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Copies before parsing, because the cases below write straight into result's fields.
        PrepareBuilder();
        // Created only when the first unknown field appears, seeded with the unknown fields
        // already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name comes from readers that identify fields by name. The name is mapped
          // to its wire tag by binary search over the sorted names, and a name with no match is
          // kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_copyValueRangeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyValueRangeFieldTags[field_ordinal];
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
              // Tag 0 with no matching name is rejected as invalid input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another.
              // Parsing stops there and leaves the rest of the input unread.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other unrecognised tag is kept as an unknown field, so it is written out
              // again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 fills min_ in place, and its return value sets the flag.
              result.hasMin = input.ReadInt32(ref result.min_);
              break;
            }
            case 16: {
              result.hasMax = input.ReadInt32(ref result.max_);
              break;
            }
            // Tag 24 carries one value. Tag 26 is field 3 with wire type 2, a packed run of
            // values. Both append to the list.
            case 24:
            case 26: {
              input.ReadInt32Array(tag, field_name, result.excludedValue_);
              break;
            }
          }
        }

        // Installs the collected unknown fields when the input ends without an end-group tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasMin {
        get { return result.hasMin; }
      }
      /// <summary>
      /// The getter reads result without copying. Only the setter goes through PrepareBuilder.
      /// </summary>
      public int Min {
        get { return result.Min; }
        set { SetMin(value); }
      }
      public Builder SetMin(int value) {
        PrepareBuilder();
        result.hasMin = true;
        result.min_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and clears the flag, so Min is no longer written.
      /// </summary>
      public Builder ClearMin() {
        PrepareBuilder();
        result.hasMin = false;
        result.min_ = 0;
        return this;
      }

      public bool HasMax {
        get { return result.hasMax; }
      }
      public int Max {
        get { return result.Max; }
        set { SetMax(value); }
      }
      public Builder SetMax(int value) {
        PrepareBuilder();
        result.hasMax = true;
        result.max_ = value;
        return this;
      }
      public Builder ClearMax() {
        PrepareBuilder();
        result.hasMax = false;
        result.max_ = 0;
        return this;
      }

      /// <summary>
      /// Returns the builder's own list after copy-on-write, so changes made through it go straight
      /// into the message being built until BuildPartial freezes it.
      /// </summary>
      public pbc::IPopsicleList<int> ExcludedValueList {
        get { return PrepareBuilder().excludedValue_; }
      }
      public int ExcludedValueCount {
        get { return result.ExcludedValueCount; }
      }
      public int GetExcludedValue(int index) {
        return result.GetExcludedValue(index);
      }
      /// <summary>
      /// index must already exist in the list. This call replaces a value and does not insert one.
      /// </summary>
      public Builder SetExcludedValue(int index, int value) {
        PrepareBuilder();
        result.excludedValue_[index] = value;
        return this;
      }
      public Builder AddExcludedValue(int value) {
        PrepareBuilder();
        result.excludedValue_.Add(value);
        return this;
      }
      public Builder AddRangeExcludedValue(scg::IEnumerable<int> values) {
        PrepareBuilder();
        // Appends the values in order after the existing ones.
        result.excludedValue_.Add(values);
        return this;
      }
      public Builder ClearExcludedValue() {
        PrepareBuilder();
        result.excludedValue_.Clear();
        return this;
      }

    }
    static CopyValueRange() {
      // Reading the Descriptor property runs the static setup of Proto.CopyValueRange, so the
      // descriptor and accessor table are ready before this type is used. The comparison result is
      // discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValueRange.Descriptor, null);
    }
  }

}
#endregion Designer generated code
