// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.CopyValidationGroup embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CopyValidationGroup : pb::GeneratedMessage<CopyValidationGroup, CopyValidationGroup.Builder> {
    /// <summary>
    /// Private so that instances come only from defaultInstance and from Builder, which fills the
    /// private has-flags and backing fields directly.
    /// </summary>
    private CopyValidationGroup() { }
    /// <summary>
    /// This shared empty message has every has-flag false, so each getter on it returns that
    /// sub-message type's own DefaultInstance. Builder starts from it and Clear returns to it
    /// without allocating.
    /// </summary>
    private static readonly CopyValidationGroup defaultInstance = new CopyValidationGroup().MakeReadOnly();
    /// <summary>
    /// Names are kept in ordinal sorted order rather than field-number order because MergeFrom
    /// finds them with Array.BinarySearch. WriteTo picks entries by index, so inserting a name
    /// shifts the indices used there.
    /// </summary>
    private static readonly string[] _copyValidationGroupFieldNames = new string[] { "layout_and_enlarge_reduce_validation", "layout_and_layout_orientation_validation", "layout_and_num_copies_validation", "layout_and_paper_size_validation" };
    /// <summary>
    /// Each tag sits at the same index as its name. It is the protobuf wire tag: the field number
    /// shifted left three bits, plus wire type 2 for a length-delimited message.
    /// "layout_and_enlarge_reduce_validation" is field 2, so 2 &lt;&lt; 3 | 2 = 18; field 1 gives
    /// 10, field 3 gives 26 and field 4 gives 34.
    /// </summary>
    private static readonly uint[] _copyValidationGroupFieldTags = new uint[] { 18, 34, 26, 10 };
    public static CopyValidationGroup DefaultInstance {
      get { return defaultInstance; }
    }

    public override CopyValidationGroup DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CopyValidationGroup ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor is held by the Proto class; the static constructor at the end makes sure that
    /// class is initialized before this getter is read.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValidationGroup.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyValidationGroup__Descriptor; }
    }

    /// <summary>
    /// The accessor table comes from the same Proto class and is what the generated base class uses
    /// to reach these fields by descriptor.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<CopyValidationGroup, CopyValidationGroup.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValidationGroup.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyValidationGroup__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1 is read with wire tag 10. Presence is recorded in the has-flag rather than by a null
    /// check, because the getter never yields null.
    /// </summary>
    public const int LayoutAndPaperSizeValidationFieldNumber = 1;
    private bool hasLayoutAndPaperSizeValidation;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation layoutAndPaperSizeValidation_;
    public bool HasLayoutAndPaperSizeValidation {
      get { return hasLayoutAndPaperSizeValidation; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation LayoutAndPaperSizeValidation {
      // Falls back to the sub-message's DefaultInstance so callers never get null. Check
      // HasLayoutAndPaperSizeValidation to tell an unset field from one set to an empty message.
      get { return layoutAndPaperSizeValidation_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation.DefaultInstance; }
    }

    /// <summary>
    /// Field 2 uses wire tag 18, and its flag and backing field follow the same rules as field 1.
    /// </summary>
    public const int LayoutAndEnlargeReduceValidationFieldNumber = 2;
    private bool hasLayoutAndEnlargeReduceValidation;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation layoutAndEnlargeReduceValidation_;
    public bool HasLayoutAndEnlargeReduceValidation {
      get { return hasLayoutAndEnlargeReduceValidation; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation LayoutAndEnlargeReduceValidation {
      get { return layoutAndEnlargeReduceValidation_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation.DefaultInstance; }
    }

    /// <summary>
    /// Field 3 uses wire tag 26, with the same flag and fallback rules.
    /// </summary>
    public const int LayoutAndNumCopiesValidationFieldNumber = 3;
    private bool hasLayoutAndNumCopiesValidation;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation layoutAndNumCopiesValidation_;
    public bool HasLayoutAndNumCopiesValidation {
      get { return hasLayoutAndNumCopiesValidation; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation LayoutAndNumCopiesValidation {
      get { return layoutAndNumCopiesValidation_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation.DefaultInstance; }
    }

    /// <summary>
    /// Field 4 uses wire tag 34, with the same flag and fallback rules.
    /// </summary>
    public const int LayoutAndLayoutOrientationValidationFieldNumber = 4;
    private bool hasLayoutAndLayoutOrientationValidation;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndLayoutOrientationValidation layoutAndLayoutOrientationValidation_;
    public bool HasLayoutAndLayoutOrientationValidation {
      get { return hasLayoutAndLayoutOrientationValidation; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndLayoutOrientationValidation LayoutAndLayoutOrientationValidation {
      get { return layoutAndLayoutOrientationValidation_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndLayoutOrientationValidation.DefaultInstance; }
    }

    /// <summary>
    /// No field here is required, so an empty message counts as initialized. Only sub-messages that
    /// are present are checked, and the first uninitialized one ends the check with false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasLayoutAndPaperSizeValidation) {
          if (!LayoutAndPaperSizeValidation.IsInitialized) return false;
        }
        if (HasLayoutAndEnlargeReduceValidation) {
          if (!LayoutAndEnlargeReduceValidation.IsInitialized) return false;
        }
        if (HasLayoutAndNumCopiesValidation) {
          if (!LayoutAndNumCopiesValidation.IsInitialized) return false;
        }
        if (HasLayoutAndLayoutOrientationValidation) {
          if (!LayoutAndLayoutOrientationValidation.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order 1 to 4, each only when its has-flag is set.
    /// Preserved unknown fields follow, so a parse-then-write round trip keeps data this schema
    /// does not name.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Called for its side effect of filling memoizedSerializedSize before any bytes are written;
      // its return value is not used here.
      CalcSerializedSize();
      string[] field_names = _copyValidationGroupFieldNames;
      if (hasLayoutAndPaperSizeValidation) {
        // field_names[3] is "layout_and_paper_size_validation" because the array is sorted by
        // name. The numeric field 1 is what reaches the binary wire format.
        output.WriteMessage(1, field_names[3], LayoutAndPaperSizeValidation);
      }
      if (hasLayoutAndEnlargeReduceValidation) {
        output.WriteMessage(2, field_names[0], LayoutAndEnlargeReduceValidation);
      }
      if (hasLayoutAndNumCopiesValidation) {
        output.WriteMessage(3, field_names[2], LayoutAndNumCopiesValidation);
      }
      if (hasLayoutAndLayoutOrientationValidation) {
        output.WriteMessage(4, field_names[1], LayoutAndLayoutOrientationValidation);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; a real size is zero or more, so the sentinel cannot clash. An
    /// empty message computes 0 and caches it.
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
    /// Sums tag, length prefix and body for each present sub-message via ComputeMessageSize, adds
    /// the unknown fields, then caches the total. From then on the cached value is returned, so the
    /// fields must not change after the first size computation.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasLayoutAndPaperSizeValidation) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, LayoutAndPaperSizeValidation);
      }
      if (hasLayoutAndEnlargeReduceValidation) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, LayoutAndEnlargeReduceValidation);
      }
      if (hasLayoutAndNumCopiesValidation) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, LayoutAndNumCopiesValidation);
      }
      if (hasLayoutAndLayoutOrientationValidation) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, LayoutAndLayoutOrientationValidation);
      }
      // Unknown fields are counted because WriteTo writes them after the known ones.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload builds a fresh Builder, merges the input into it and finishes with
    /// BuildParsed rather than BuildPartial, so the parsed result still goes through the
    /// IsInitialized check. The cast restores the concrete Builder type returned through the base
    /// class.
    /// </summary>
    public static CopyValidationGroup ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyValidationGroup ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyValidationGroup ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyValidationGroup ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyValidationGroup ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyValidationGroup ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can be read back to
    /// back from one stream.
    /// </summary>
    public static CopyValidationGroup ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CopyValidationGroup ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CopyValidationGroup ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyValidationGroup ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Does no work and returns the same instance. Read-only state is tracked by the Builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private CopyValidationGroup MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Shares this instance with the new builder instead of copying it; a copy is made only on the
    /// first change, through PrepareBuilder.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CopyValidationGroup prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CopyValidationGroup, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts by sharing the default instance read-only, so a builder built without any changes
      /// allocates no message.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom without copying. The read-only flag makes the first mutation copy it
      /// first, so cloneFrom is never altered.
      /// </summary>
      internal Builder(CopyValidationGroup cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with outside code (the default instance, a prototype, or a
      /// message already returned by BuildPartial) and so must not be written.
      /// </summary>
      private bool resultIsReadOnly;
      private CopyValidationGroup result;

      /// <summary>
      /// Copy-on-write: when result is shared, it is replaced by a new private message and the old
      /// fields are copied in through MergeFrom. The flag is cleared before that call, so
      /// MergeFrom's own PrepareBuilder returns at once instead of recursing. Example:
      /// CreateBuilder(msg).SetLayoutAndNumCopiesValidation(v) copies msg's present fields into a
      /// new instance, then sets field 3 there, leaving msg unchanged.
      /// </summary>
      private CopyValidationGroup PrepareBuilder() {
        if (resultIsReadOnly) {
          CopyValidationGroup original = result;
          result = new CopyValidationGroup();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads result directly without PrepareBuilder, so asking does not force a copy.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class reaches the message through here, so its changes also get a private copy
      /// first.
      /// </summary>
      protected override CopyValidationGroup MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current contents by pointing back at the shared default instance; nothing is
      /// copied.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can also be shared by the clone. A private one is copied through
      /// MergeFrom, so the two builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup.Descriptor; }
      }

      public override CopyValidationGroup DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup.DefaultInstance; }
      }

      /// <summary>
      /// Returns result without checking IsInitialized and marks it shared. Later changes on this
      /// builder therefore copy first, and the returned message stays as it was. Calling twice with
      /// no changes in between returns the same instance.
      /// </summary>
      public override CopyValidationGroup BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are handed to the base class's merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CopyValidationGroup) {
          return MergeFrom((CopyValidationGroup) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Sub-messages present in other are merged into existing ones rather than replacing them,
      /// and fields absent in other are left alone. The reference check against DefaultInstance
      /// skips the work, and the copy-on-write, for an empty source.
      /// </summary>
      public override Builder MergeFrom(CopyValidationGroup other) {
        if (other == global::Elravo.Common.Descriptor.BaseFunc.CopyValidationGroup.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLayoutAndPaperSizeValidation) {
          MergeLayoutAndPaperSizeValidation(other.LayoutAndPaperSizeValidation);
        }
        if (other.HasLayoutAndEnlargeReduceValidation) {
          MergeLayoutAndEnlargeReduceValidation(other.LayoutAndEnlargeReduceValidation);
        }
        if (other.HasLayoutAndNumCopiesValidation) {
          MergeLayoutAndNumCopiesValidation(other.LayoutAndNumCopiesValidation);
        }
        if (other.HasLayoutAndLayoutOrientationValidation) {
          MergeLayoutAndLayoutOrientationValidation(other.LayoutAndLayoutOrientationValidation);
        }
        // Unknown fields carried by other are added to this message's own set.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input, or until an end-group tag is met. A
      /// field that appears more than once is merged into the value read before it, following
      /// protobuf's rule for repeated occurrences of a singular message field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field appears, and seeded with the fields already
        // held. This way nothing already stored is lost when it replaces UnknownFields.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from inputs that identify fields by name. The name is
          // located in the sorted name array, and the tag array at the same index supplies the
          // numeric tag. Example: "layout_and_num_copies_validation" is found at index 2, giving
          // tag 26 and case 26.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_copyValidationGroupFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyValidationGroupFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unknown name is kept as an unknown field, and continue skips the switch for it.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that carries no name is not a valid protobuf tag, so parsing stops with
            // an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group and its end has been
              // reached. Gathered unknown fields are stored before returning, just as at the
              // normal end of input.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept rather than dropped, so WriteTo writes it back out.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // The new sub-builder is seeded with any value already held, so a second occurrence
              // of tag 10 merges into the first instead of replacing it.
              global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation.CreateBuilder();
              if (result.hasLayoutAndPaperSizeValidation) {
                subBuilder.MergeFrom(LayoutAndPaperSizeValidation);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial skips the nested message's own initialization check, leaving that to
              // BuildParsed or IsInitialized on the whole message. Assigning through the property
              // sets the has-flag.
              LayoutAndPaperSizeValidation = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation.CreateBuilder();
              if (result.hasLayoutAndEnlargeReduceValidation) {
                subBuilder.MergeFrom(LayoutAndEnlargeReduceValidation);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LayoutAndEnlargeReduceValidation = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation.CreateBuilder();
              if (result.hasLayoutAndNumCopiesValidation) {
                subBuilder.MergeFrom(LayoutAndNumCopiesValidation);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LayoutAndNumCopiesValidation = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndLayoutOrientationValidation.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndLayoutOrientationValidation.CreateBuilder();
              if (result.hasLayoutAndLayoutOrientationValidation) {
                subBuilder.MergeFrom(LayoutAndLayoutOrientationValidation);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LayoutAndLayoutOrientationValidation = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields are stored only if some were seen, so a parse that meets none leaves the
        // existing set untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasLayoutAndPaperSizeValidation {
        get { return result.hasLayoutAndPaperSizeValidation; }
      }
      /// <summary>
      /// The setter goes through SetLayoutAndPaperSizeValidation, so it also rejects null and
      /// triggers copy-on-write.
      /// </summary>
      public global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation LayoutAndPaperSizeValidation {
        get { return result.LayoutAndPaperSizeValidation; }
        set { SetLayoutAndPaperSizeValidation(value); }
      }
      /// <summary>
      /// Null is rejected before PrepareBuilder, so a failed call leaves the builder and any shared
      /// message untouched. To unset the field, use ClearLayoutAndPaperSizeValidation.
      /// </summary>
      public Builder SetLayoutAndPaperSizeValidation(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLayoutAndPaperSizeValidation = true;
        result.layoutAndPaperSizeValidation_ = value;
        return this;
      }
      /// <summary>
      /// Calls Build on builderForValue immediately, so later changes to that builder do not reach
      /// this message. Unlike BuildPartial, Build also checks that the sub-message is initialized.
      /// </summary>
      public Builder SetLayoutAndPaperSizeValidation(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLayoutAndPaperSizeValidation = true;
        result.layoutAndPaperSizeValidation_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When a non-default value is already present, a merged copy is made through a builder
      /// seeded with the current value, following the sub-message's own MergeFrom rules. Otherwise
      /// value is stored as is. The has-flag is set in both branches, so merging a DefaultInstance
      /// into an unset field marks the field present with an empty value.
      /// </summary>
      public Builder MergeLayoutAndPaperSizeValidation(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLayoutAndPaperSizeValidation &&
            result.layoutAndPaperSizeValidation_ != global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation.DefaultInstance) {
            result.layoutAndPaperSizeValidation_ = global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndPaperSizeValidation.CreateBuilder(result.layoutAndPaperSizeValidation_).MergeFrom(value).BuildPartial();
        } else {
          result.layoutAndPaperSizeValidation_ = value;
        }
        result.hasLayoutAndPaperSizeValidation = true;
        return this;
      }
      /// <summary>
      /// Setting the backing field to null makes the getter fall back to DefaultInstance, and
      /// WriteTo and CalcSerializedSize skip field 1.
      /// </summary>
      public Builder ClearLayoutAndPaperSizeValidation() {
        PrepareBuilder();
        result.hasLayoutAndPaperSizeValidation = false;
        result.layoutAndPaperSizeValidation_ = null;
        return this;
      }

      /// <summary>
      /// The remaining three fields repeat the Has, get, Set, Merge and Clear pattern of field 1,
      /// each with its own flag and backing field in result.
      /// </summary>
      public bool HasLayoutAndEnlargeReduceValidation {
        get { return result.hasLayoutAndEnlargeReduceValidation; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation LayoutAndEnlargeReduceValidation {
        get { return result.LayoutAndEnlargeReduceValidation; }
        set { SetLayoutAndEnlargeReduceValidation(value); }
      }
      public Builder SetLayoutAndEnlargeReduceValidation(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLayoutAndEnlargeReduceValidation = true;
        result.layoutAndEnlargeReduceValidation_ = value;
        return this;
      }
      public Builder SetLayoutAndEnlargeReduceValidation(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLayoutAndEnlargeReduceValidation = true;
        result.layoutAndEnlargeReduceValidation_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// As with field 1, this merges into an existing non-default value and otherwise stores value
      /// as is.
      /// </summary>
      public Builder MergeLayoutAndEnlargeReduceValidation(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLayoutAndEnlargeReduceValidation &&
            result.layoutAndEnlargeReduceValidation_ != global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation.DefaultInstance) {
            result.layoutAndEnlargeReduceValidation_ = global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndEnlargeReduceValidation.CreateBuilder(result.layoutAndEnlargeReduceValidation_).MergeFrom(value).BuildPartial();
        } else {
          result.layoutAndEnlargeReduceValidation_ = value;
        }
        result.hasLayoutAndEnlargeReduceValidation = true;
        return this;
      }
      public Builder ClearLayoutAndEnlargeReduceValidation() {
        PrepareBuilder();
        result.hasLayoutAndEnlargeReduceValidation = false;
        result.layoutAndEnlargeReduceValidation_ = null;
        return this;
      }

      public bool HasLayoutAndNumCopiesValidation {
        get { return result.hasLayoutAndNumCopiesValidation; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation LayoutAndNumCopiesValidation {
        get { return result.LayoutAndNumCopiesValidation; }
        set { SetLayoutAndNumCopiesValidation(value); }
      }
      public Builder SetLayoutAndNumCopiesValidation(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLayoutAndNumCopiesValidation = true;
        result.layoutAndNumCopiesValidation_ = value;
        return this;
      }
      public Builder SetLayoutAndNumCopiesValidation(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLayoutAndNumCopiesValidation = true;
        result.layoutAndNumCopiesValidation_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// As with field 1, this merges into an existing non-default value and otherwise stores value
      /// as is.
      /// </summary>
      public Builder MergeLayoutAndNumCopiesValidation(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLayoutAndNumCopiesValidation &&
            result.layoutAndNumCopiesValidation_ != global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation.DefaultInstance) {
            result.layoutAndNumCopiesValidation_ = global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndNumCopiesValidation.CreateBuilder(result.layoutAndNumCopiesValidation_).MergeFrom(value).BuildPartial();
        } else {
          result.layoutAndNumCopiesValidation_ = value;
        }
        result.hasLayoutAndNumCopiesValidation = true;
        return this;
      }
      public Builder ClearLayoutAndNumCopiesValidation() {
        PrepareBuilder();
        result.hasLayoutAndNumCopiesValidation = false;
        result.layoutAndNumCopiesValidation_ = null;
        return this;
      }

      public bool HasLayoutAndLayoutOrientationValidation {
        get { return result.hasLayoutAndLayoutOrientationValidation; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndLayoutOrientationValidation LayoutAndLayoutOrientationValidation {
        get { return result.LayoutAndLayoutOrientationValidation; }
        set { SetLayoutAndLayoutOrientationValidation(value); }
      }
      public Builder SetLayoutAndLayoutOrientationValidation(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndLayoutOrientationValidation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLayoutAndLayoutOrientationValidation = true;
        result.layoutAndLayoutOrientationValidation_ = value;
        return this;
      }
      public Builder SetLayoutAndLayoutOrientationValidation(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndLayoutOrientationValidation.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLayoutAndLayoutOrientationValidation = true;
        result.layoutAndLayoutOrientationValidation_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// As with field 1, this merges into an existing non-default value and otherwise stores value
      /// as is.
      /// </summary>
      public Builder MergeLayoutAndLayoutOrientationValidation(global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndLayoutOrientationValidation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLayoutAndLayoutOrientationValidation &&
            result.layoutAndLayoutOrientationValidation_ != global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndLayoutOrientationValidation.DefaultInstance) {
            result.layoutAndLayoutOrientationValidation_ = global::Elravo.Common.Descriptor.BaseFunc.CopyLayoutAndLayoutOrientationValidation.CreateBuilder(result.layoutAndLayoutOrientationValidation_).MergeFrom(value).BuildPartial();
        } else {
          result.layoutAndLayoutOrientationValidation_ = value;
        }
        result.hasLayoutAndLayoutOrientationValidation = true;
        return this;
      }
      /// <summary>
      /// Clearing restores the DefaultInstance fallback, and field 4 is no longer written or
      /// counted in the size.
      /// </summary>
      public Builder ClearLayoutAndLayoutOrientationValidation() {
        PrepareBuilder();
        result.hasLayoutAndLayoutOrientationValidation = false;
        result.layoutAndLayoutOrientationValidation_ = null;
        return this;
      }

    }
    /// <summary>
    /// Reading the Proto class's Descriptor, and discarding the result, forces that class's static
    /// initialization before this type is used. That way the descriptor and accessor table returned
    /// by Descriptor and InternalFieldAccessors are ready.
    /// </summary>
    static CopyValidationGroup() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyValidationGroup.Descriptor, null);
    }
  }

}
#endregion Designer generated code
