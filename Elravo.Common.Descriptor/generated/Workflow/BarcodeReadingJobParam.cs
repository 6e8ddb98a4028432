// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.BarcodeReadingJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class BarcodeReadingJobParam : pb::GeneratedMessage<BarcodeReadingJobParam, BarcodeReadingJobParam.Builder> {
    /// <summary>
    /// Private, so instances come only from the static default and from the nested Builder, which
    /// writes the private fields directly.
    /// </summary>
    private BarcodeReadingJobParam() { }
    /// <summary>
    /// Shared empty instance. Builders start from it and copy it before their first change, so both
    /// has flags stay false and both sub-message fields stay null.
    /// </summary>
    private static readonly BarcodeReadingJobParam defaultInstance = new BarcodeReadingJobParam().MakeReadOnly();
    /// <summary>
    /// The names are sorted ordinally, which the binary search in the stream MergeFrom relies on.
    /// Index i pairs with the tag at the same index in the next array, and WriteTo picks names by
    /// these indices, so JobCommon is 1 and BarcodeReadingParam is 0.
    /// </summary>
    private static readonly string[] _barcodeReadingJobParamFieldNames = new string[] { "BarcodeReadingParam", "JobCommon" };
    /// <summary>
    /// Each tag is the field number times 8 plus wire type 2 for length-delimited data. Field 2
    /// gives 2*8+2 = 18 and field 1 gives 1*8+2 = 10. The order follows the sorted names above, not
    /// the field numbers.
    /// </summary>
    private static readonly uint[] _barcodeReadingJobParamFieldTags = new uint[] { 18, 10 };
    public static BarcodeReadingJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override BarcodeReadingJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override BarcodeReadingJobParam ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Read from a static field of the Proto holder class, which the static constructor at the end
    /// of this class forces to be initialized first.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.BarcodeReadingJobParam.internal__static_Elravo_Common_Descriptor_Workflow_BarcodeReadingJobParam__Descriptor; }
    }

    /// <summary>
    /// Table the base class uses for reflective field access; it comes from the same holder class
    /// as Descriptor.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<BarcodeReadingJobParam, BarcodeReadingJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.BarcodeReadingJobParam.internal__static_Elravo_Common_Descriptor_Workflow_BarcodeReadingJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value. Clearing sets this flag to false and the value to
    /// null, and the getter below still returns a non-null default.
    /// </summary>
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      // Never returns null. When the field is unset or cleared, the shared JobCommon default comes
      // back, so callers must test HasJobCommon rather than null to detect absence.
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int BarcodeReadingParamFieldNumber = 2;
    private bool hasBarcodeReadingParam;
    private global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam barcodeReadingParam_;
    public bool HasBarcodeReadingParam {
      get { return hasBarcodeReadingParam; }
    }
    public global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam BarcodeReadingParam {
      get { return barcodeReadingParam_ ?? global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // BarcodeReadingParam is the only field that must be present. A message holding only
        // JobCommon, or an empty one, reports false here.
        if (!hasBarcodeReadingParam) return false;
        // Optional sub-messages are checked only when present, and then they must be initialized
        // themselves. A required field missing deep inside therefore makes this whole message
        // uninitialized.
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        if (HasBarcodeReadingParam) {
          if (!BarcodeReadingParam.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before any bytes are written; the returned number itself is
      // not used here.
      CalcSerializedSize();
      string[] field_names = _barcodeReadingJobParamFieldNames;
      // Fields are written in field-number order, each only when its has flag is set, so an unset
      // field produces no bytes even though its getter returns a default. Unknown fields read
      // earlier are written last so they round-trip.
      if (hasJobCommon) {
        output.WriteMessage(1, field_names[1], JobCommon);
      }
      if (hasBarcodeReadingParam) {
        output.WriteMessage(2, field_names[0], BarcodeReadingParam);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed. The cache is never reset; builders copy a message before
    /// changing it once they have handed it out (see PrepareBuilder), so a built instance's cached
    /// size stays valid.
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

      // Each present field adds its tag, length prefix and body as the library computes them. A
      // message with only BarcodeReadingParam set adds just that one entry plus any unknown
      // fields.
      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasBarcodeReadingParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, BarcodeReadingParam);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows one path: a fresh builder merges the input, then
    /// BuildParsed produces the message. The extensionRegistry variants pass the registry down to
    /// nested reads.
    /// </summary>
    public static BarcodeReadingJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BarcodeReadingJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BarcodeReadingJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static BarcodeReadingJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static BarcodeReadingJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BarcodeReadingJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix before the message bytes, so several messages
    /// can be read from one stream in turn.
    /// </summary>
    public static BarcodeReadingJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static BarcodeReadingJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static BarcodeReadingJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static BarcodeReadingJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance. Further changes are prevented by the builder's resultIsReadOnly
    /// flag, not by anything in the message.
    /// </summary>
    private BarcodeReadingJobParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only on the first change, so ToBuilder
    /// costs nothing until a field is set.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(BarcodeReadingJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<BarcodeReadingJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Shares the default instance; the first change copies it through PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Wraps an existing message without copying it. Marking it read-only makes the first edit
      /// copy it, so cloneFrom itself is never touched.
      /// </summary>
      internal Builder(BarcodeReadingJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with others: the default instance, a prototype, or a message
      /// already returned by BuildPartial. Every mutator calls PrepareBuilder first to respect it.
      /// </summary>
      private bool resultIsReadOnly;
      private BarcodeReadingJobParam result;

      /// <summary>
      /// Copy-on-write: swaps in a fresh instance and merges the shared one into it. The flag is
      /// cleared before MergeFrom because MergeFrom calls PrepareBuilder again, and a still-true
      /// flag would restart the copy endlessly. Merging the default instance returns at once.
      /// </summary>
      private BarcodeReadingJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          BarcodeReadingJobParam original = result;
          result = new BarcodeReadingJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Any access through the base class counts as a change, so it triggers the copy.
      /// </summary>
      protected override BarcodeReadingJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Falls back to the shared default without allocating; every field set earlier is discarded.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A mutable one must be copied by
      /// merging, or the two builders would edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.BarcodeReadingJobParam.Descriptor; }
      }

      public override BarcodeReadingJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.BarcodeReadingJobParam.DefaultInstance; }
      }

      /// <summary>
      /// Does not check IsInitialized. It marks the result read-only so later changes on this
      /// builder copy it instead of altering the returned message, and calling it twice returns the
      /// same instance.
      /// </summary>
      public override BarcodeReadingJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this exact type take the typed path below; any other message falls back to the
      /// base class's reflective merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is BarcodeReadingJobParam) {
          return MergeFrom((BarcodeReadingJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(BarcodeReadingJobParam other) {
        // Merging the shared default would change nothing, so this returns before forcing a copy.
        if (other == global::Elravo.Common.Descriptor.Workflow.BarcodeReadingJobParam.DefaultInstance) return this;
        PrepareBuilder();
        // Sub-messages are merged field by field rather than replaced, and unknown fields are
        // appended. Values already in this builder survive unless other sets them too.
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasBarcodeReadingParam) {
          MergeBarcodeReadingParam(other.BarcodeReadingParam);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream reports no more. A zero tag with a name comes from inputs that
      /// supply field names instead of numbers, and it is mapped back to a tag through the sorted
      /// name array.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when an unknown field turns up, seeded from the fields already held so
        // earlier unknown fields are kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // For example, the name "JobCommon" is found at index 1 and becomes tag 10. A name not
            // in the array gives a negative index and is kept as an unknown field.
            int field_ordinal = global::System.Array.BinarySearch(_barcodeReadingJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _barcodeReadingJobParamFieldTags[field_ordinal];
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
              // Tag 0 is never valid on the wire, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message is being read as a group inside an outer one.
              // Unknown fields collected so far are stored, then control returns to the outer
              // reader.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is preserved as an unknown field so WriteTo writes it back out
              // unchanged.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              // If the field was already set or came earlier in the stream, the new bytes are
              // merged into it rather than replacing it, so a field split across several records
              // combines.
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the public setter, which sets the has flag. BuildPartial skips the
              // initialization check here, leaving it to the final build.
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam.Builder subBuilder = global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam.CreateBuilder();
              if (result.hasBarcodeReadingParam) {
                subBuilder.MergeFrom(BarcodeReadingParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BarcodeReadingParam = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Replaces the builder's unknown fields only if any were read; that set already includes
        // the old ones.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasJobCommon {
        get { return result.hasJobCommon; }
      }
      /// <summary>
      /// Reading goes straight to result without copying; only setting copies.
      /// </summary>
      public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
        get { return result.JobCommon; }
        set { SetJobCommon(value); }
      }
      /// <summary>
      /// Null is rejected. The given message is stored by reference and replaces any earlier value
      /// without merging.
      /// </summary>
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJobCommon = true;
        result.jobCommon_ = value;
        return this;
      }
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasJobCommon = true;
        // Builds the passed builder now, so later changes to that builder do not reach this field.
        result.jobCommon_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If JobCommon is already set to a non-default value, the two are combined and value's
      /// present fields win. If it is unset or the shared default, value is stored as is, which
      /// avoids a copy.
      /// </summary>
      public Builder MergeJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasJobCommon &&
            result.jobCommon_ != global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance) {
            result.jobCommon_ = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder(result.jobCommon_).MergeFrom(value).BuildPartial();
        } else {
          result.jobCommon_ = value;
        }
        result.hasJobCommon = true;
        return this;
      }
      /// <summary>
      /// Restores the unset state; the getter then returns the shared default again.
      /// </summary>
      public Builder ClearJobCommon() {
        PrepareBuilder();
        result.hasJobCommon = false;
        result.jobCommon_ = null;
        return this;
      }

      public bool HasBarcodeReadingParam {
        get { return result.hasBarcodeReadingParam; }
      }
      public global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam BarcodeReadingParam {
        get { return result.BarcodeReadingParam; }
        set { SetBarcodeReadingParam(value); }
      }
      public Builder SetBarcodeReadingParam(global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBarcodeReadingParam = true;
        result.barcodeReadingParam_ = value;
        return this;
      }
      public Builder SetBarcodeReadingParam(global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBarcodeReadingParam = true;
        result.barcodeReadingParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same rule as MergeJobCommon: combine with a present non-default value, otherwise store
      /// value itself.
      /// </summary>
      public Builder MergeBarcodeReadingParam(global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBarcodeReadingParam &&
            result.barcodeReadingParam_ != global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam.DefaultInstance) {
            result.barcodeReadingParam_ = global::Elravo.Common.Descriptor.Reader.BarcodeReadingParam.CreateBuilder(result.barcodeReadingParam_).MergeFrom(value).BuildPartial();
        } else {
          result.barcodeReadingParam_ = value;
        }
        result.hasBarcodeReadingParam = true;
        return this;
      }
      public Builder ClearBarcodeReadingParam() {
        PrepareBuilder();
        result.hasBarcodeReadingParam = false;
        result.barcodeReadingParam_ = null;
        return this;
      }

    }
    /// <summary>
    /// Reading the Proto holder's Descriptor runs that class's static initializer, so the
    /// descriptor and accessor-table fields this class returns are assigned before first use. The
    /// comparison result is discarded.
    /// </summary>
    static BarcodeReadingJobParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.BarcodeReadingJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
