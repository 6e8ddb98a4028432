// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.CopyEnlargeReduceCapability embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CopyEnlargeReduceCapability : pb::GeneratedMessage<CopyEnlargeReduceCapability, CopyEnlargeReduceCapability.Builder> {
    /// <summary>
    /// The constructor is private, so new instances come only from the shared default instance and
    /// from Builder.PrepareBuilder, which then fills in the fields directly.
    /// </summary>
    private CopyEnlargeReduceCapability() { }
    /// <summary>
    /// This is the single empty message: no has-flag is set and every sub-message reference is
    /// null. Getters on other messages fall back to it, and a new Builder points at it until its
    /// first write. MergeFrom compares against it by reference to skip work.
    /// </summary>
    private static readonly CopyEnlargeReduceCapability defaultInstance = new CopyEnlargeReduceCapability().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal sort order so that Array.BinarySearch in the parsing loop can find
    /// them. Position i here pairs with position i in the tag array below. WriteTo looks names up
    /// by position, which is why field 1 uses index 3 ("ratio_capability").
    /// </summary>
    private static readonly string[] _copyEnlargeReduceCapabilityFieldNames = new string[] { "default_value", "fit_to_page_capability", "paper_size_scale_capability", "ratio_capability" };
    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | 2, the length-delimited wire type that sub-messages
    /// use. For example, default_value is field 4, so its tag is 4*8+2 = 34. Likewise ratio 1→10,
    /// fit-to-page 2→18 and paper-size-scale 3→26, in the same order as the sorted names.
    /// </summary>
    private static readonly uint[] _copyEnlargeReduceCapabilityFieldTags = new uint[] { 34, 18, 26, 10 };
    public static CopyEnlargeReduceCapability DefaultInstance {
      get { return defaultInstance; }
    }

    public override CopyEnlargeReduceCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CopyEnlargeReduceCapability ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyEnlargeReduceCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyEnlargeReduceCapability__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CopyEnlargeReduceCapability, CopyEnlargeReduceCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyEnlargeReduceCapability.internal__static_Elravo_Common_Descriptor_BaseFunc_CopyEnlargeReduceCapability__FieldAccessorTable; }
    }

    public const int RatioCapabilityFieldNumber = 1;
    /// <summary>
    /// Presence is tracked by this flag, not by the reference. Builder.ClearRatioCapability resets
    /// both, and every setter sets both.
    /// </summary>
    private bool hasRatioCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability ratioCapability_;
    public bool HasRatioCapability {
      get { return hasRatioCapability; }
    }
    /// <summary>
    /// This never returns null. When the field is unset it returns
    /// CopyRatioCapability.DefaultInstance, so an unset field and an empty sub-message look the
    /// same here and only HasRatioCapability tells them apart. The other three sub-message getters
    /// below follow the same rule.
    /// </summary>
    public global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability RatioCapability {
      get { return ratioCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability.DefaultInstance; }
    }

    public const int FitToPageCapabilityFieldNumber = 2;
    private bool hasFitToPageCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability fitToPageCapability_;
    public bool HasFitToPageCapability {
      get { return hasFitToPageCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability FitToPageCapability {
      get { return fitToPageCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability.DefaultInstance; }
    }

    public const int PaperSizeScaleCapabilityFieldNumber = 3;
    private bool hasPaperSizeScaleCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeScaleCapability paperSizeScaleCapability_;
    public bool HasPaperSizeScaleCapability {
      get { return hasPaperSizeScaleCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeScaleCapability PaperSizeScaleCapability {
      get { return paperSizeScaleCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeScaleCapability.DefaultInstance; }
    }

    public const int DefaultValueFieldNumber = 4;
    private bool hasDefaultValue;
    /// <summary>
    /// This field holds a CopyEnlargeReduce value from the Element namespace. The other three
    /// fields hold capability messages from this namespace.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce defaultValue_;
    public bool HasDefaultValue {
      get { return hasDefaultValue; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce DefaultValue {
      get { return defaultValue_ ?? global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.DefaultInstance; }
    }

    /// <summary>
    /// This message has no required fields of its own, so only sub-messages that are present are
    /// checked, each through its own IsInitialized. A message with nothing set therefore reports
    /// true.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasRatioCapability) {
          if (!RatioCapability.IsInitialized) return false;
        }
        if (HasFitToPageCapability) {
          if (!FitToPageCapability.IsInitialized) return false;
        }
        if (HasPaperSizeScaleCapability) {
          if (!PaperSizeScaleCapability.IsInitialized) return false;
        }
        if (HasDefaultValue) {
          if (!DefaultValue.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order 1 to 4, each only when its has-flag is set, and
    /// each name is taken from the sorted array by position. CalcSerializedSize runs first so that
    /// memoizedSerializedSize is filled before any bytes go out.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _copyEnlargeReduceCapabilityFieldNames;
      if (hasRatioCapability) {
        output.WriteMessage(1, field_names[3], RatioCapability);
      }
      if (hasFitToPageCapability) {
        output.WriteMessage(2, field_names[1], FitToPageCapability);
      }
      if (hasPaperSizeScaleCapability) {
        output.WriteMessage(3, field_names[2], PaperSizeScaleCapability);
      }
      if (hasDefaultValue) {
        output.WriteMessage(4, field_names[0], DefaultValue);
      }
      // Unknown fields kept from parsing are written last, after the known fields, so that data
      // this type does not understand survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means "not computed yet". The shown code never resets this cache after it is
    /// filled, so it keeps the size from the first computation.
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
    /// The size is summed over the present fields: ComputeMessageSize counts the tag byte, the
    /// length prefix and the sub-message body. For example, a ratio sub-message with a 5-byte body
    /// adds 1 + 1 + 5 = 7. The size of the unknown fields is added on top, and the total is cached
    /// for SerializedSize and later calls.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasRatioCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, RatioCapability);
      }
      if (hasFitToPageCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, FitToPageCapability);
      }
      if (hasPaperSizeScaleCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, PaperSizeScaleCapability);
      }
      if (hasDefaultValue) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, DefaultValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh builder, MergeFrom on the given
    /// source, then BuildParsed to produce the message.
    /// </summary>
    public static CopyEnlargeReduceCapability ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyEnlargeReduceCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyEnlargeReduceCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyEnlargeReduceCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyEnlargeReduceCapability ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyEnlargeReduceCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a length prefix first, so several messages can follow one
    /// another in a single stream.
    /// </summary>
    public static CopyEnlargeReduceCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CopyEnlargeReduceCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CopyEnlargeReduceCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyEnlargeReduceCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Nothing is frozen here, because this message has no collection fields. It is called on the
    /// default instance and from Builder.BuildPartial.
    /// </summary>
    private CopyEnlargeReduceCapability MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder shares this instance with the new builder; no copy is made until that builder's
    /// first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CopyEnlargeReduceCapability prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CopyEnlargeReduceCapability, Builder> {
      /// <summary>
      /// The builder works copy-on-write. It holds a message that may be shared and copies it into
      /// a private one only when a mutator first runs.
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// A new builder starts on the shared default instance and is marked read-only, so nothing is
      /// allocated until a field is written.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// The message passed in is shared, not copied. It is marked read-only, so the first write
      /// copies it and cloneFrom itself is never changed.
      /// </summary>
      internal Builder(CopyEnlargeReduceCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// When true, result may be shared (the default instance or a message already returned by
      /// BuildPartial) and must not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private CopyEnlargeReduceCapability result;

      /// <summary>
      /// A shared result is replaced by a new message, and the old values are merged into it.
      /// resultIsReadOnly must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder
      /// again and would otherwise recurse endlessly. On a fresh builder, original is the default
      /// instance, so MergeFrom returns at once.
      /// </summary>
      private CopyEnlargeReduceCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          CopyEnlargeReduceCapability original = result;
          result = new CopyEnlargeReduceCapability();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base builder reaches the message through PrepareBuilder, so it always receives a
      /// private, writable copy.
      /// </summary>
      protected override CopyEnlargeReduceCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Pointing back at the shared default instance is enough to clear everything; the earlier
      /// message is left as it was.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied field by field
      /// into a new builder, so the two builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability.Descriptor; }
      }

      public override CopyEnlargeReduceCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability.DefaultInstance; }
      }

      /// <summary>
      /// Nothing is validated here. Marking the result read-only means later changes through this
      /// builder copy it first, so the returned message stays unchanged. A second call with no
      /// writes in between returns the same instance.
      /// </summary>
      public override CopyEnlargeReduceCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are handed to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CopyEnlargeReduceCapability) {
          return MergeFrom((CopyEnlargeReduceCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// The reference check against the default instance skips merging an empty message. Present
      /// sub-message fields are merged into existing ones through the Merge* methods rather than
      /// replacing them, and unknown fields are merged as well.
      /// </summary>
      public override Builder MergeFrom(CopyEnlargeReduceCapability other) {
        if (other == global::Elravo.Common.Descriptor.BaseFunc.CopyEnlargeReduceCapability.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasRatioCapability) {
          MergeRatioCapability(other.RatioCapability);
        }
        if (other.HasFitToPageCapability) {
          MergeFitToPageCapability(other.FitToPageCapability);
        }
        if (other.HasPaperSizeScaleCapability) {
          MergePaperSizeScaleCapability(other.PaperSizeScaleCapability);
        }
        if (other.HasDefaultValue) {
          MergeDefaultValue(other.DefaultValue);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// The loop reads tags until the input ends or an end-group tag appears. Unknown fields are
      /// gathered in a builder started from the existing unknown fields, and they are stored only
      /// at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 together with a name means the input reported the field by name. The name
          // is mapped to its numeric tag through the sorted name array; for example,
          // "fit_to_page_capability" is found at index 1, which gives tag 18. A name that is not
          // found is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_copyEnlargeReduceCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyEnlargeReduceCapabilityFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A tag of 0 with no name is not a valid field and ends parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a nested group. Any
              // unknown fields collected so far are saved before returning.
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
            // If field 1 is already present, the new bytes are merged into the existing value, so
            // repeated occurrences of the field combine instead of the last one winning.
            case 10: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability.CreateBuilder();
              if (result.hasRatioCapability) {
                subBuilder.MergeFrom(RatioCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property calls SetRatioCapability, which also sets the
              // has-flag.
              RatioCapability = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Fields 2 to 4 below follow the same merge-then-assign pattern as field 1.
              global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability.CreateBuilder();
              if (result.hasFitToPageCapability) {
                subBuilder.MergeFrom(FitToPageCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FitToPageCapability = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeScaleCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeScaleCapability.CreateBuilder();
              if (result.hasPaperSizeScaleCapability) {
                subBuilder.MergeFrom(PaperSizeScaleCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PaperSizeScaleCapability = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.Builder subBuilder = global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.CreateBuilder();
              if (result.hasDefaultValue) {
                subBuilder.MergeFrom(DefaultValue);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DefaultValue = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // The unknown field set is replaced only when something unknown was actually read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasRatioCapability {
        get { return result.hasRatioCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability RatioCapability {
        get { return result.RatioCapability; }
        set { SetRatioCapability(value); }
      }
      /// <summary>
      /// This replaces any existing value outright. Null is rejected before the builder is touched.
      /// </summary>
      public Builder SetRatioCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRatioCapability = true;
        result.ratioCapability_ = value;
        return this;
      }
      /// <summary>
      /// This stores the message produced by builderForValue.Build(), not the builder itself.
      /// </summary>
      public Builder SetRatioCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRatioCapability = true;
        result.ratioCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If the field already holds a non-default value, the two are combined field by field
      /// through a sub-builder. Otherwise value is stored as it is. Either way the field is marked
      /// present afterwards.
      /// </summary>
      public Builder MergeRatioCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRatioCapability &&
            result.ratioCapability_ != global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability.DefaultInstance) {
            result.ratioCapability_ = global::Elravo.Common.Descriptor.BaseFunc.CopyRatioCapability.CreateBuilder(result.ratioCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.ratioCapability_ = value;
        }
        result.hasRatioCapability = true;
        return this;
      }
      /// <summary>
      /// Clearing resets both the flag and the reference, so the getter goes back to returning
      /// CopyRatioCapability.DefaultInstance.
      /// </summary>
      public Builder ClearRatioCapability() {
        PrepareBuilder();
        result.hasRatioCapability = false;
        result.ratioCapability_ = null;
        return this;
      }

      public bool HasFitToPageCapability {
        get { return result.hasFitToPageCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability FitToPageCapability {
        get { return result.FitToPageCapability; }
        set { SetFitToPageCapability(value); }
      }
      /// <summary>
      /// Set, Merge and Clear for fit-to-page behave like the ratio versions above.
      /// </summary>
      public Builder SetFitToPageCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFitToPageCapability = true;
        result.fitToPageCapability_ = value;
        return this;
      }
      public Builder SetFitToPageCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFitToPageCapability = true;
        result.fitToPageCapability_ = builderForValue.Build();
        return this;
      }
      public Builder MergeFitToPageCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFitToPageCapability &&
            result.fitToPageCapability_ != global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability.DefaultInstance) {
            result.fitToPageCapability_ = global::Elravo.Common.Descriptor.BaseFunc.CopyFitToPageCapability.CreateBuilder(result.fitToPageCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.fitToPageCapability_ = value;
        }
        result.hasFitToPageCapability = true;
        return this;
      }
      public Builder ClearFitToPageCapability() {
        PrepareBuilder();
        result.hasFitToPageCapability = false;
        result.fitToPageCapability_ = null;
        return this;
      }

      public bool HasPaperSizeScaleCapability {
        get { return result.hasPaperSizeScaleCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeScaleCapability PaperSizeScaleCapability {
        get { return result.PaperSizeScaleCapability; }
        set { SetPaperSizeScaleCapability(value); }
      }
      /// <summary>
      /// Set, Merge and Clear for paper-size-scale behave like the ratio versions above.
      /// </summary>
      public Builder SetPaperSizeScaleCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeScaleCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPaperSizeScaleCapability = true;
        result.paperSizeScaleCapability_ = value;
        return this;
      }
      public Builder SetPaperSizeScaleCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeScaleCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPaperSizeScaleCapability = true;
        result.paperSizeScaleCapability_ = builderForValue.Build();
        return this;
      }
      public Builder MergePaperSizeScaleCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeScaleCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPaperSizeScaleCapability &&
            result.paperSizeScaleCapability_ != global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeScaleCapability.DefaultInstance) {
            result.paperSizeScaleCapability_ = global::Elravo.Common.Descriptor.BaseFunc.CopyPaperSizeScaleCapability.CreateBuilder(result.paperSizeScaleCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.paperSizeScaleCapability_ = value;
        }
        result.hasPaperSizeScaleCapability = true;
        return this;
      }
      public Builder ClearPaperSizeScaleCapability() {
        PrepareBuilder();
        result.hasPaperSizeScaleCapability = false;
        result.paperSizeScaleCapability_ = null;
        return this;
      }

      public bool HasDefaultValue {
        get { return result.hasDefaultValue; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce DefaultValue {
        get { return result.DefaultValue; }
        set { SetDefaultValue(value); }
      }
      /// <summary>
      /// Set, Merge and Clear for the default value behave like the ratio versions above, using the
      /// CopyEnlargeReduce type.
      /// </summary>
      public Builder SetDefaultValue(global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDefaultValue = true;
        result.defaultValue_ = value;
        return this;
      }
      public Builder SetDefaultValue(global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDefaultValue = true;
        result.defaultValue_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDefaultValue(global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDefaultValue &&
            result.defaultValue_ != global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.DefaultInstance) {
            result.defaultValue_ = global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.CreateBuilder(result.defaultValue_).MergeFrom(value).BuildPartial();
        } else {
          result.defaultValue_ = value;
        }
        result.hasDefaultValue = true;
        return this;
      }
      public Builder ClearDefaultValue() {
        PrepareBuilder();
        result.hasDefaultValue = false;
        result.defaultValue_ = null;
        return this;
      }

    }
    /// <summary>
    /// The static constructor reads the Proto descriptor so that the descriptor class is
    /// initialized before this type is used. The comparison's result is discarded.
    /// </summary>
    static CopyEnlargeReduceCapability() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.CopyEnlargeReduceCapability.Descriptor, null);
    }
  }

}
#endregion Designer generated code
