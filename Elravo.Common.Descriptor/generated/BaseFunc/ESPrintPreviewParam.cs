// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintPreviewParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.BaseFunc {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ESPrintPreviewParam : pb::GeneratedMessage<ESPrintPreviewParam, ESPrintPreviewParam.Builder> {
    private ESPrintPreviewParam() { }
    private static readonly ESPrintPreviewParam defaultInstance = new ESPrintPreviewParam().MakeReadOnly();
    /// <summary>
    /// Kept in ordinal sorted order, not field-number order, because the stream parser looks names
    /// up with Array.BinarySearch; index 0 is the height field and index 1 the width field.
    /// </summary>
    private static readonly string[] _eSPrintPreviewParamFieldNames = new string[] { "preview_height_max", "preview_width_max" };
    /// <summary>
    /// Parallel to the names array: 16 is field 2 with varint wire type (2 &lt;&lt; 3 | 0), and 8
    /// is field 1 with varint wire type (1 &lt;&lt; 3 | 0). A name found at index i maps to the tag
    /// at index i.
    /// </summary>
    private static readonly uint[] _eSPrintPreviewParamFieldTags = new uint[] { 16, 8 };
    public static ESPrintPreviewParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override ESPrintPreviewParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ESPrintPreviewParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintPreviewParam.internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintPreviewParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ESPrintPreviewParam, ESPrintPreviewParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintPreviewParam.internal__static_Elravo_Common_Descriptor_BaseFunc_ESPrintPreviewParam__FieldAccessorTable; }
    }

    public const int PreviewWidthMaxFieldNumber = 1;
    /// <summary>
    /// The has flag records presence separately, so an explicit 0 can be told apart from a field
    /// that was never set.
    /// </summary>
    private bool hasPreviewWidthMax;
    private int previewWidthMax_ = 0;
    public bool HasPreviewWidthMax {
      get { return hasPreviewWidthMax; }
    }
    public int PreviewWidthMax {
      get { return previewWidthMax_; }
    }

    public const int PreviewHeightMaxFieldNumber = 2;
    private bool hasPreviewHeightMax;
    private int previewHeightMax_ = 0;
    public bool HasPreviewHeightMax {
      get { return hasPreviewHeightMax; }
    }
    public int PreviewHeightMax {
      get { return previewHeightMax_; }
    }

    /// <summary>
    /// Both fields are required. A message that lacks either one reports false, even when the other
    /// field is set.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasPreviewWidthMax) return false;
        if (!hasPreviewHeightMax) return false;
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, and only when their has flag is set. Unknown
    /// fields kept from parsing are appended last, so they survive a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _eSPrintPreviewParamFieldNames;
      if (hasPreviewWidthMax) {
        // Index 1 of the sorted names array is "preview_width_max", which matches field 1.
        output.WriteInt32(1, field_names[1], PreviewWidthMax);
      }
      if (hasPreviewHeightMax) {
        output.WriteInt32(2, field_names[0], PreviewHeightMax);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. Any other value is reused without
    /// recomputing.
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
    /// Sums the tag-plus-varint size of each present field and the unknown fields, then caches the
    /// total. For example, width 300 takes 1 tag byte plus 2 varint bytes, which gives 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPreviewWidthMax) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, PreviewWidthMax);
      }
      if (hasPreviewHeightMax) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, PreviewHeightMax);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh builder and finishes with BuildParsed.
    /// The cast is needed because the inherited MergeFrom overloads do not return this Builder
    /// type.
    /// </summary>
    public static ESPrintPreviewParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ESPrintPreviewParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ESPrintPreviewParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ESPrintPreviewParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ESPrintPreviewParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ESPrintPreviewParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads one length-prefixed message, so several messages can be read back to back from the
    /// same stream.
    /// </summary>
    public static ESPrintPreviewParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ESPrintPreviewParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ESPrintPreviewParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ESPrintPreviewParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    private ESPrintPreviewParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ESPrintPreviewParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ESPrintPreviewParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts out sharing the immutable default instance. No copy is made until the first
      /// mutation.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ESPrintPreviewParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;
      private ESPrintPreviewParam result;

      /// <summary>
      /// Implements copy-on-write. While result is shared, it is replaced with a new private
      /// instance and the old values are merged in before any change. Example: a new Builder
      /// followed by SetPreviewWidthMax(300) copies nothing, because merging DefaultInstance
      /// returns at once, and then only width is set.
      /// </summary>
      private ESPrintPreviewParam PrepareBuilder() {
        if (resultIsReadOnly) {
          ESPrintPreviewParam original = result;
          result = new ESPrintPreviewParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ESPrintPreviewParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops any private copy and goes back to sharing the default instance. Messages built
      /// earlier are not affected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A private one has to be copied, or
      /// edits made through one builder would show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam.Descriptor; }
      }

      public override ESPrintPreviewParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before handing it out. Any later setter then copies it first
      /// instead of mutating the returned message. This method does not check IsInitialized.
      /// </summary>
      public override ESPrintPreviewParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another runtime type are handled by the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ESPrintPreviewParam) {
          return MergeFrom((ESPrintPreviewParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields present on other overwrite this builder's values, and absent fields keep their
      /// current values. Merging the default instance does nothing and causes no copy.
      /// </summary>
      public override Builder MergeFrom(ESPrintPreviewParam other) {
        if (other == global::Elravo.Common.Descriptor.BaseFunc.ESPrintPreviewParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPreviewWidthMax) {
          PreviewWidthMax = other.PreviewWidthMax;
        }
        if (other.HasPreviewHeightMax) {
          PreviewHeightMax = other.PreviewHeightMax;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag is reached. Fields this message does
      /// not recognise are collected into an unknown-field set that is created lazily from the
      /// existing one.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name means the input identifies fields by name. A known name is
          // turned into its numeric tag, and an unknown name is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_eSPrintPreviewParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _eSPrintPreviewParamFieldTags[field_ordinal];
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
              // A real tag of 0 is never valid, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ending at a group boundary lets this message be read as a nested group. Unknown
              // fields gathered so far are kept before returning.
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
            case 8: {
              // Case labels come after default in the switch, but C# matches them by value, so
              // tags 8 and 16 never reach default. The has flag takes the result returned by
              // ReadInt32.
              result.hasPreviewWidthMax = input.ReadInt32(ref result.previewWidthMax_);
              break;
            }
            case 16: {
              result.hasPreviewHeightMax = input.ReadInt32(ref result.previewHeightMax_);
              break;
            }
          }
        }

        // Reached when the input runs out. The unknown-field set is built only if some
        // unrecognised field appeared.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasPreviewWidthMax {
        get { return result.hasPreviewWidthMax; }
      }
      public int PreviewWidthMax {
        get { return result.PreviewWidthMax; }
        set { SetPreviewWidthMax(value); }
      }
      public Builder SetPreviewWidthMax(int value) {
        PrepareBuilder();
        result.hasPreviewWidthMax = true;
        result.previewWidthMax_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and clears presence. Because presence is cleared, IsInitialized
      /// reports false until the field is set again.
      /// </summary>
      public Builder ClearPreviewWidthMax() {
        PrepareBuilder();
        result.hasPreviewWidthMax = false;
        result.previewWidthMax_ = 0;
        return this;
      }

      public bool HasPreviewHeightMax {
        get { return result.hasPreviewHeightMax; }
      }
      public int PreviewHeightMax {
        get { return result.PreviewHeightMax; }
        set { SetPreviewHeightMax(value); }
      }
      public Builder SetPreviewHeightMax(int value) {
        PrepareBuilder();
        result.hasPreviewHeightMax = true;
        result.previewHeightMax_ = value;
        return this;
      }
      public Builder ClearPreviewHeightMax() {
        PrepareBuilder();
        result.hasPreviewHeightMax = false;
        result.previewHeightMax_ = 0;
        return this;
      }

    }
    /// <summary>
    /// Reads the descriptor holder's property so that its static initialization runs before this
    /// type is used. The comparison result itself is discarded.
    /// </summary>
    static ESPrintPreviewParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.BaseFunc.Proto.ESPrintPreviewParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
