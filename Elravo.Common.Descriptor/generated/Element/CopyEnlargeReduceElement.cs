// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Element.CopyEnlargeReduceElement embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Element {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class CopyEnlargeReduce : pb::GeneratedMessage<CopyEnlargeReduce, CopyEnlargeReduce.Builder> {
    /// <summary>
    /// Instances come only from builders or the parse methods.
    /// </summary>
    private CopyEnlargeReduce() { }
    /// <summary>
    /// Shared empty message; builders start from it, and MergeFrom skips it by reference.
    /// </summary>
    private static readonly CopyEnlargeReduce defaultInstance = new CopyEnlargeReduce().MakeReadOnly();
    /// <summary>
    /// Sorted in ordinal order for BinarySearch in MergeFrom; the tags table below lines up by
    /// index, so "ratio" at index 3 maps to tag 16.
    /// </summary>
    private static readonly string[] _copyEnlargeReduceFieldNames = new string[] { "enlarge_reduce_type", "fit_to_page", "paper_size_scale", "ratio" };
    /// <summary>
    /// All four fields are varints, so each tag is the field number &lt;&lt; 3: enlarge_reduce_type
    /// 1 gives 8, ratio 2 gives 16, fit_to_page 3 gives 24, paper_size_scale 4 gives 32.
    /// </summary>
    private static readonly uint[] _copyEnlargeReduceFieldTags = new uint[] { 8, 24, 32, 16 };
    public static CopyEnlargeReduce DefaultInstance {
      get { return defaultInstance; }
    }

    public override CopyEnlargeReduce DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override CopyEnlargeReduce ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceElement.internal__static_Elravo_Common_Descriptor_Element_CopyEnlargeReduce__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<CopyEnlargeReduce, CopyEnlargeReduce.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceElement.internal__static_Elravo_Common_Descriptor_Element_CopyEnlargeReduce__FieldAccessorTable; }
    }

    public const int EnlargeReduceTypeFieldNumber = 1;
    private bool hasEnlargeReduceType;
    /// <summary>
    /// An unset field reads as COPYENLARGEREDUCETYPE_RATIO; only hasEnlargeReduceType tells an
    /// explicit value apart from this default.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceType enlargeReduceType_ = global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO;
    public bool HasEnlargeReduceType {
      get { return hasEnlargeReduceType; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceType EnlargeReduceType {
      get { return enlargeReduceType_; }
    }

    public const int RatioFieldNumber = 2;
    private bool hasRatio;
    private int ratio_ = 0;
    public bool HasRatio {
      get { return hasRatio; }
    }
    public int Ratio {
      get { return ratio_; }
    }

    public const int FitToPageFieldNumber = 3;
    private bool hasFitToPage;
    /// <summary>
    /// false is both the default and a value that can be set; HasFitToPage tells them apart.
    /// </summary>
    private bool fitToPage_ = false;
    public bool HasFitToPage {
      get { return hasFitToPage; }
    }
    public bool FitToPage {
      get { return fitToPage_; }
    }

    public const int PaperSizeScaleFieldNumber = 4;
    private bool hasPaperSizeScale;
    /// <summary>
    /// This value is reported when paper_size_scale is absent, and ClearPaperSizeScale restores it.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.CopyPaperSizeScale paperSizeScale_ = global::Elravo.Common.Descriptor.Element.CopyPaperSizeScale.PAPERSIZESCALE_198_4TIMES6_TO_A4;
    public bool HasPaperSizeScale {
      get { return hasPaperSizeScale; }
    }
    public global::Elravo.Common.Descriptor.Element.CopyPaperSizeScale PaperSizeScale {
      get { return paperSizeScale_; }
    }

    /// <summary>
    /// No field is required and none is a sub-message, so every instance counts as initialized, the
    /// empty default included.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only present fields in number order, with enums as their int values, then appends the
    /// unknown fields unchanged.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _copyEnlargeReduceFieldNames;
      if (hasEnlargeReduceType) {
        output.WriteEnum(1, field_names[0], (int) EnlargeReduceType, EnlargeReduceType);
      }
      if (hasRatio) {
        output.WriteInt32(2, field_names[3], Ratio);
      }
      if (hasFitToPage) {
        output.WriteBool(3, field_names[1], FitToPage);
      }
      if (hasPaperSizeScale) {
        output.WriteEnum(4, field_names[2], (int) PaperSizeScale, PaperSizeScale);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed.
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
    /// Caches the sum of the present fields and the unknown fields. Each field costs a one-byte tag
    /// plus a varint: ratio 150 needs 1 + 2 = 3 bytes, fit_to_page always 2, and a negative ratio
    /// needs 11 because it is sign-extended to ten varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasEnlargeReduceType) {
        size += pb::CodedOutputStream.ComputeEnumSize(1, (int) EnlargeReduceType);
      }
      if (hasRatio) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, Ratio);
      }
      if (hasFitToPage) {
        size += pb::CodedOutputStream.ComputeBoolSize(3, FitToPage);
      }
      if (hasPaperSizeScale) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) PaperSizeScale);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each parse overload merges into a fresh builder and finishes with BuildParsed; with no
    /// required fields, any well-formed input gives a message.
    /// </summary>
    public static CopyEnlargeReduce ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyEnlargeReduce ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyEnlargeReduce ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CopyEnlargeReduce ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CopyEnlargeReduce ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyEnlargeReduce ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length first and stops after that many bytes, so several messages can share
    /// one stream.
    /// </summary>
    public static CopyEnlargeReduce ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CopyEnlargeReduce ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CopyEnlargeReduce ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CopyEnlargeReduce ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// There is no repeated or sub-message field to freeze; the instance stays unchanged because
    /// builders copy before they write.
    /// </summary>
    private CopyEnlargeReduce MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CopyEnlargeReduce prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<CopyEnlargeReduce, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Begins by sharing the frozen default; the first setter copies it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(CopyEnlargeReduce cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a built message or the default and must be copied before
      /// writing.
      /// </summary>
      private bool resultIsReadOnly;
      private CopyEnlargeReduce result;

      /// <summary>
      /// Copies a shared result into a new private instance before the first write. The flag is
      /// cleared before MergeFrom, because MergeFrom calls back into PrepareBuilder and the
      /// setters.
      /// </summary>
      private CopyEnlargeReduce PrepareBuilder() {
        if (resultIsReadOnly) {
          CopyEnlargeReduce original = result;
          result = new CopyEnlargeReduce();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Forces a private copy, because the base builder may write through the returned instance.
      /// </summary>
      protected override CopyEnlargeReduce MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of resetting fields one by one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result and copies a mutable one, so the clones don't affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.Descriptor; }
      }

      public override CopyEnlargeReduce DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only, so any later setter copies first and the returned message stays
      /// unchanged.
      /// </summary>
      public override CopyEnlargeReduce BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go through the base, descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is CopyEnlargeReduce) {
          return MergeFrom((CopyEnlargeReduce) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each field set in other overwrites this builder's value, and fields unset in other leave
      /// it alone. Unknown fields are combined.
      /// </summary>
      public override Builder MergeFrom(CopyEnlargeReduce other) {
        if (other == global::Elravo.Common.Descriptor.Element.CopyEnlargeReduce.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasEnlargeReduceType) {
          EnlargeReduceType = other.EnlargeReduceType;
        }
        if (other.HasRatio) {
          Ratio = other.Ratio;
        }
        if (other.HasFitToPage) {
          FitToPage = other.FitToPage;
        }
        if (other.HasPaperSizeScale) {
          PaperSizeScale = other.PaperSizeScale;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag appears. Unrecognized tags are
      /// kept in a lazily created unknown-field builder.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A name-based reader yields tag 0 plus a name: a known name is swapped for its tag, and
          // an unknown one becomes an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_copyEnlargeReduceFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _copyEnlargeReduceFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag that comes with no name is rejected as invalid input.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Returning here ends this message when it is read as a nested group.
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
            // ReadEnum fails for a number with no matching CopyEnlargeReduceType member. That
            // number is kept as unknown varint field 1 rather than dropped, so WriteTo writes it
            // back, and the has-flag keeps its earlier state.
            case 8: {
              object unknown;
              if(input.ReadEnum(ref result.enlargeReduceType_, out unknown)) {
                result.hasEnlargeReduceType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(1, (ulong)(int)unknown);
              }
              break;
            }
            case 16: {
              // The has-flag takes ReadInt32's result; a later tag 16 overwrites the earlier
              // value.
              result.hasRatio = input.ReadInt32(ref result.ratio_);
              break;
            }
            case 24: {
              result.hasFitToPage = input.ReadBool(ref result.fitToPage_);
              break;
            }
            // Handles unknown values as tag 8 does, but stores them under field number 4.
            case 32: {
              object unknown;
              if(input.ReadEnum(ref result.paperSizeScale_, out unknown)) {
                result.hasPaperSizeScale = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(4, (ulong)(int)unknown);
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
      /// Reads like this one need no copy and go straight to result.
      /// </summary>
      public bool HasEnlargeReduceType {
        get { return result.hasEnlargeReduceType; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceType EnlargeReduceType {
        get { return result.EnlargeReduceType; }
        set { SetEnlargeReduceType(value); }
      }
      /// <summary>
      /// The enum is a value type, so there is no null check, and the value is stored as given.
      /// </summary>
      public Builder SetEnlargeReduceType(global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceType value) {
        PrepareBuilder();
        result.hasEnlargeReduceType = true;
        result.enlargeReduceType_ = value;
        return this;
      }
      /// <summary>
      /// Clearing restores the same default the field starts with, so an unset field and a cleared
      /// one read the same.
      /// </summary>
      public Builder ClearEnlargeReduceType() {
        PrepareBuilder();
        result.hasEnlargeReduceType = false;
        result.enlargeReduceType_ = global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_RATIO;
        return this;
      }

      public bool HasRatio {
        get { return result.hasRatio; }
      }
      public int Ratio {
        get { return result.Ratio; }
        set { SetRatio(value); }
      }
      /// <summary>
      /// 0 is accepted; setting it still marks Ratio present, so it is written.
      /// </summary>
      public Builder SetRatio(int value) {
        PrepareBuilder();
        result.hasRatio = true;
        result.ratio_ = value;
        return this;
      }
      public Builder ClearRatio() {
        PrepareBuilder();
        result.hasRatio = false;
        result.ratio_ = 0;
        return this;
      }

      public bool HasFitToPage {
        get { return result.hasFitToPage; }
      }
      public bool FitToPage {
        get { return result.FitToPage; }
        set { SetFitToPage(value); }
      }
      /// <summary>
      /// Presence is set even for false, so an explicit false is written and HasFitToPage reports
      /// true.
      /// </summary>
      public Builder SetFitToPage(bool value) {
        PrepareBuilder();
        result.hasFitToPage = true;
        result.fitToPage_ = value;
        return this;
      }
      public Builder ClearFitToPage() {
        PrepareBuilder();
        result.hasFitToPage = false;
        result.fitToPage_ = false;
        return this;
      }

      public bool HasPaperSizeScale {
        get { return result.hasPaperSizeScale; }
      }
      public global::Elravo.Common.Descriptor.Element.CopyPaperSizeScale PaperSizeScale {
        get { return result.PaperSizeScale; }
        set { SetPaperSizeScale(value); }
      }
      /// <summary>
      /// Overwrites any earlier value and marks the field present.
      /// </summary>
      public Builder SetPaperSizeScale(global::Elravo.Common.Descriptor.Element.CopyPaperSizeScale value) {
        PrepareBuilder();
        result.hasPaperSizeScale = true;
        result.paperSizeScale_ = value;
        return this;
      }
      public Builder ClearPaperSizeScale() {
        PrepareBuilder();
        result.hasPaperSizeScale = false;
        result.paperSizeScale_ = global::Elravo.Common.Descriptor.Element.CopyPaperSizeScale.PAPERSIZESCALE_198_4TIMES6_TO_A4;
        return this;
      }

    }
    /// <summary>
    /// Reading CopyEnlargeReduceElement.Descriptor runs that class's static initializer, so the
    /// descriptor and accessor-table fields used above are set before first use.
    /// </summary>
    static CopyEnlargeReduce() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Element.CopyEnlargeReduceElement.Descriptor, null);
    }
  }

}
#endregion Designer generated code
