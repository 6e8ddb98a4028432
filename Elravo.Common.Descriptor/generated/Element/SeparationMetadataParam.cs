// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Element.Proto.SeparationMetadataParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class SeparationMetadataParam : pb::GeneratedMessage<SeparationMetadataParam, SeparationMetadataParam.Builder> {
    /// <summary>
    /// Private, so instances come only from the static default or from a Builder; every field
    /// starts at its default with no Has flag set.
    /// </summary>
    private SeparationMetadataParam() { }
    /// <summary>
    /// The one shared empty message. New and cleared builders point at it, and PrepareBuilder
    /// copies it before any write, so it always stays empty.
    /// </summary>
    private static readonly SeparationMetadataParam defaultInstance = new SeparationMetadataParam().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal sort order, not field-number order, because MergeFrom looks them up
    /// with Array.BinarySearch. Each name pairs with the tag at the same index in the next array.
    /// </summary>
    private static readonly string[] _separationMetadataParamFieldNames = new string[] { "compare_type", "compare_value", "selected_id", "should_remove_separator_page", "should_use_compare_value" };
    /// <summary>
    /// Each tag is the field number times 8 plus the wire type. selected_id is field 1,
    /// length-delimited (type 2), so 1*8+2 = 10. compare_type is field 2, varint, so 16.
    /// compare_value is 3*8+2 = 26, and the two bools are 4*8 = 32 and 5*8 = 40.
    /// </summary>
    private static readonly uint[] _separationMetadataParamFieldTags = new uint[] { 16, 26, 10, 32, 40 };
    public static SeparationMetadataParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override SeparationMetadataParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SeparationMetadataParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // This static field is filled when the holder class initializes, which the static
      // constructor at the end of this class forces.
      get { return global::Elravo.Common.Descriptor.Element.Proto.SeparationMetadataParam.internal__static_Elravo_Common_Descriptor_Element_SeparationMetadataParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<SeparationMetadataParam, SeparationMetadataParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.Proto.SeparationMetadataParam.internal__static_Elravo_Common_Descriptor_Element_SeparationMetadataParam__FieldAccessorTable; }
    }

    public const int SelectedIdFieldNumber = 1;
    /// <summary>
    /// The Has flag is kept apart from the value, so an explicitly set empty string is still
    /// written and merged, while an unset field is skipped.
    /// </summary>
    private bool hasSelectedId;
    private string selectedId_ = "";
    public bool HasSelectedId {
      get { return hasSelectedId; }
    }
    public string SelectedId {
      get { return selectedId_; }
    }

    public const int CompareTypeFieldNumber = 2;
    private bool hasCompareType;
    /// <summary>
    /// FULL_MATCH is what CompareType reads when the field was never set; HasCompareType tells that
    /// case apart from an explicit FULL_MATCH.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.StringCompareType compareType_ = global::Elravo.Common.Descriptor.Element.StringCompareType.FULL_MATCH;
    public bool HasCompareType {
      get { return hasCompareType; }
    }
    public global::Elravo.Common.Descriptor.Element.StringCompareType CompareType {
      get { return compareType_; }
    }

    public const int CompareValueFieldNumber = 3;
    private bool hasCompareValue;
    private string compareValue_ = "";
    public bool HasCompareValue {
      get { return hasCompareValue; }
    }
    public string CompareValue {
      get { return compareValue_; }
    }

    public const int ShouldRemoveSeparatorPageFieldNumber = 4;
    private bool hasShouldRemoveSeparatorPage;
    private bool shouldRemoveSeparatorPage_ = false;
    public bool HasShouldRemoveSeparatorPage {
      get { return hasShouldRemoveSeparatorPage; }
    }
    public bool ShouldRemoveSeparatorPage {
      get { return shouldRemoveSeparatorPage_; }
    }

    public const int ShouldUseCompareValueFieldNumber = 5;
    private bool hasShouldUseCompareValue;
    private bool shouldUseCompareValue_ = false;
    public bool HasShouldUseCompareValue {
      get { return hasShouldUseCompareValue; }
    }
    public bool ShouldUseCompareValue {
      get { return shouldUseCompareValue_; }
    }

    /// <summary>
    /// There are no required fields, so every instance counts as complete and BuildParsed never
    /// rejects one for a missing field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size is computed and cached on this instance before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _separationMetadataParamFieldNames;
      if (hasSelectedId) {
        // The name index comes from the sorted names array, so field 1 (selected_id) uses index 2
        // and field 2 (compare_type) uses index 0.
        output.WriteString(1, field_names[2], SelectedId);
      }
      if (hasCompareType) {
        output.WriteEnum(2, field_names[0], (int) CompareType, CompareType);
      }
      if (hasCompareValue) {
        output.WriteString(3, field_names[1], CompareValue);
      }
      if (hasShouldRemoveSeparatorPage) {
        output.WriteBool(4, field_names[3], ShouldRemoveSeparatorPage);
      }
      if (hasShouldUseCompareValue) {
        output.WriteBool(5, field_names[4], ShouldUseCompareValue);
      }
      // Unknown fields collected while parsing are written last, so data this type does not know
      // survives a read and write.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not computed yet. The cached value stays correct because a built
    /// message is not changed: the builder copies it before any later edit.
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
    /// Adds the tag, length and payload of each present field, then the unknown fields. For
    /// example, SelectedId "ab" alone gives 1 tag byte + 1 length byte + 2 = 4; a set bool adds 2
    /// more.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasSelectedId) {
        size += pb::CodedOutputStream.ComputeStringSize(1, SelectedId);
      }
      if (hasCompareType) {
        size += pb::CodedOutputStream.ComputeEnumSize(2, (int) CompareType);
      }
      if (hasCompareValue) {
        size += pb::CodedOutputStream.ComputeStringSize(3, CompareValue);
      }
      if (hasShouldRemoveSeparatorPage) {
        size += pb::CodedOutputStream.ComputeBoolSize(4, ShouldRemoveSeparatorPage);
      }
      if (hasShouldUseCompareValue) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, ShouldUseCompareValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    public static SeparationMetadataParam ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload feeds a fresh builder and finishes with BuildParsed, so a failure
      // while reading throws before any message is returned.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SeparationMetadataParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SeparationMetadataParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SeparationMetadataParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SeparationMetadataParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SeparationMetadataParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SeparationMetadataParam ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form reads a length prefix first, so several messages can follow one another
      // in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SeparationMetadataParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SeparationMetadataParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SeparationMetadataParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private SeparationMetadataParam MakeReadOnly() {
      // Returns the same instance. The message holds no collections to freeze; its read-only state
      // is tracked by Builder.resultIsReadOnly instead.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SeparationMetadataParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<SeparationMetadataParam, Builder> {
      /// <summary>
      /// Lets base-class methods return the concrete Builder so calls can be chained.
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Starts on the shared default, marked read-only so that the first change makes a private
        // copy.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(SeparationMetadataParam cloneFrom) {
        // Shares the prototype without copying; PrepareBuilder copies it on the first change.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be seen elsewhere: as the default, as a prototype, or as an
      /// already built message. Every mutating path goes through PrepareBuilder, which copies when
      /// this is set.
      /// </summary>
      private bool resultIsReadOnly;
      private SeparationMetadataParam result;

      private SeparationMetadataParam PrepareBuilder() {
        if (resultIsReadOnly) {
          SeparationMetadataParam original = result;
          result = new SeparationMetadataParam();
          // The flag must be cleared before MergeFrom(original). MergeFrom and the setters call
          // PrepareBuilder again, and with the flag still set each call would copy again and
          // recurse without end.
          resultIsReadOnly = false;
          // If original is the default instance, MergeFrom returns at once and the fresh copy
          // stays empty.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override SeparationMetadataParam MessageBeingBuilt {
        // Base-class code that changes the message through this property always gets the private
        // copy.
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Clearing only points back at the shared default, so no allocation is made and a message
        // built earlier is left untouched.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders. A private one is copied field by
        // field, so the two builders never write into the same object.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.Descriptor; }
      }

      public override SeparationMetadataParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.DefaultInstance; }
      }

      public override SeparationMetadataParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marking the result read-only makes the next edit copy it first, so the returned message
        // never changes. Building twice with no change in between returns the same instance.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // A message of this type takes the typed path; any other message goes to the base merge,
        // which works from the descriptor.
        if (other is SeparationMetadataParam) {
          return MergeFrom((SeparationMetadataParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(SeparationMetadataParam other) {
        // The default has no field set, so returning early avoids a needless copy.
        if (other == global::Elravo.Common.Descriptor.Element.SeparationMetadataParam.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite ours; absent ones leave current values. Merging
        // {CompareValue "x"} into {SelectedId "a"} therefore gives a message with both set.
        if (other.HasSelectedId) {
          // Going through the property setter runs the null check and PrepareBuilder.
          SelectedId = other.SelectedId;
        }
        if (other.HasCompareType) {
          CompareType = other.CompareType;
        }
        if (other.HasCompareValue) {
          CompareValue = other.CompareValue;
        }
        if (other.HasShouldRemoveSeparatorPage) {
          ShouldRemoveSeparatorPage = other.ShouldRemoveSeparatorPage;
        }
        if (other.HasShouldUseCompareValue) {
          ShouldUseCompareValue = other.ShouldUseCompareValue;
        }
        // Unknown fields from other are merged too, not dropped.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // The loop below writes straight into result's fields, so the private copy must exist
        // first.
        PrepareBuilder();
        // Created only when the first unknown field appears, seeded with the unknown fields this
        // builder already holds.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // Reads until ReadTag returns false at the end of input, or until an end-group tag ends a
        // nested group.
        while (input.ReadTag(out tag, out field_name)) {
          // When the input names a field with tag 0 instead of giving a number, the name is mapped
          // to its tag; "compare_value" is found at index 1, which gives tag 26. An unknown name
          // is kept as an unknown field, and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_separationMetadataParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _separationMetadataParamFieldTags[field_ordinal];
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
              // Tag 0 is never valid, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside an enclosing one;
              // reading stops here and the caller carries on.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Unlisted tags are kept as unknown fields rather than skipped, so they are written
              // back later.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // The Has flag takes ReadString's result, so it is set only when a value was
              // actually read.
              result.hasSelectedId = input.ReadString(ref result.selectedId_);
              break;
            }
            case 16: {
              object unknown;
              // ReadEnum returns false for a number StringCompareType does not define. The field
              // then keeps its current value and Has flag, and the raw number is kept as varint
              // field 2 among the unknown fields, so it is written back on output.
              if(input.ReadEnum(ref result.compareType_, out unknown)) {
                result.hasCompareType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(2, (ulong)(int)unknown);
              }
              break;
            }
            case 26: {
              result.hasCompareValue = input.ReadString(ref result.compareValue_);
              break;
            }
            case 32: {
              result.hasShouldRemoveSeparatorPage = input.ReadBool(ref result.shouldRemoveSeparatorPage_);
              break;
            }
            case 40: {
              result.hasShouldUseCompareValue = input.ReadBool(ref result.shouldUseCompareValue_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          // Unknown fields are built once, after the whole input has been read.
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasSelectedId {
        // Getters read result directly without copying; only the set and clear methods call
        // PrepareBuilder.
        get { return result.hasSelectedId; }
      }
      public string SelectedId {
        get { return result.SelectedId; }
        set { SetSelectedId(value); }
      }
      public Builder SetSelectedId(string value) {
        // Null is rejected before any copy is made, so a failed set leaves the builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSelectedId = true;
        result.selectedId_ = value;
        return this;
      }
      public Builder ClearSelectedId() {
        PrepareBuilder();
        result.hasSelectedId = false;
        // Resets both the flag and the value, so the field is left out on write and reads as an
        // empty string.
        result.selectedId_ = "";
        return this;
      }

      public bool HasCompareType {
        get { return result.hasCompareType; }
      }
      public global::Elravo.Common.Descriptor.Element.StringCompareType CompareType {
        get { return result.CompareType; }
        set { SetCompareType(value); }
      }
      public Builder SetCompareType(global::Elravo.Common.Descriptor.Element.StringCompareType value) {
        // Enum values are not checked here; whatever value is passed is stored and written as its
        // number.
        PrepareBuilder();
        result.hasCompareType = true;
        result.compareType_ = value;
        return this;
      }
      public Builder ClearCompareType() {
        PrepareBuilder();
        result.hasCompareType = false;
        // Same value as an unset field, so a cleared field reads exactly like one never set.
        result.compareType_ = global::Elravo.Common.Descriptor.Element.StringCompareType.FULL_MATCH;
        return this;
      }

      public bool HasCompareValue {
        get { return result.hasCompareValue; }
      }
      public string CompareValue {
        get { return result.CompareValue; }
        set { SetCompareValue(value); }
      }
      public Builder SetCompareValue(string value) {
        // Null is refused for the same reason as in SetSelectedId.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCompareValue = true;
        result.compareValue_ = value;
        return this;
      }
      public Builder ClearCompareValue() {
        PrepareBuilder();
        result.hasCompareValue = false;
        // Leaves the field absent on write and empty on read.
        result.compareValue_ = "";
        return this;
      }

      public bool HasShouldRemoveSeparatorPage {
        get { return result.hasShouldRemoveSeparatorPage; }
      }
      public bool ShouldRemoveSeparatorPage {
        get { return result.ShouldRemoveSeparatorPage; }
        set { SetShouldRemoveSeparatorPage(value); }
      }
      public Builder SetShouldRemoveSeparatorPage(bool value) {
        PrepareBuilder();
        // Storing false sets the Has flag too, so an explicit false is still written as field 4.
        result.hasShouldRemoveSeparatorPage = true;
        result.shouldRemoveSeparatorPage_ = value;
        return this;
      }
      public Builder ClearShouldRemoveSeparatorPage() {
        PrepareBuilder();
        result.hasShouldRemoveSeparatorPage = false;
        // Unset and false are only told apart by HasShouldRemoveSeparatorPage.
        result.shouldRemoveSeparatorPage_ = false;
        return this;
      }

      public bool HasShouldUseCompareValue {
        get { return result.hasShouldUseCompareValue; }
      }
      public bool ShouldUseCompareValue {
        get { return result.ShouldUseCompareValue; }
        set { SetShouldUseCompareValue(value); }
      }
      public Builder SetShouldUseCompareValue(bool value) {
        PrepareBuilder();
        // An explicit false also sets the Has flag and is written as field 5.
        result.hasShouldUseCompareValue = true;
        result.shouldUseCompareValue_ = value;
        return this;
      }
      public Builder ClearShouldUseCompareValue() {
        PrepareBuilder();
        result.hasShouldUseCompareValue = false;
        // Afterwards ShouldUseCompareValue reads false and the field is not written.
        result.shouldUseCompareValue_ = false;
        return this;
      }

    }
    static SeparationMetadataParam() {
      // Reading the holder's Descriptor property runs that class's static initialization. That
      // fills the descriptor and accessor-table fields used by Descriptor and
      // InternalFieldAccessors; the comparison result itself is discarded.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.Proto.SeparationMetadataParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
