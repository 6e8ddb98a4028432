// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.ImageCompositingJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ImageCompositingJobParam : pb::GeneratedMessage<ImageCompositingJobParam, ImageCompositingJobParam.Builder> {
    /// <summary>
    /// Only the shared default and Builder instances exist; a new instance starts with no fields
    /// present.
    /// </summary>
    private ImageCompositingJobParam() { }
    /// <summary>
    /// This shared empty instance backs unset nested-field getters, and MergeFrom compares against
    /// it by reference.
    /// </summary>
    private static readonly ImageCompositingJobParam defaultInstance = new ImageCompositingJobParam().MakeReadOnly();
    /// <summary>
    /// The names are in ordinal order ("ImageCompositingParam" sorts before "JobCommon" because 'I'
    /// &lt; 'J'), which the binary search in MergeFrom(ICodedInputStream) depends on. Each index
    /// matches the tag at the same index in the tags array.
    /// </summary>
    private static readonly string[] _imageCompositingJobParamFieldNames = new string[] { "ImageCompositingParam", "JobCommon" };
    /// <summary>
    /// For a length-delimited field, tag = field number * 8 + 2: JobCommon is 1*8+2 = 10, and
    /// ImageCompositingParam is 2*8+2 = 18.
    /// </summary>
    private static readonly uint[] _imageCompositingJobParamFieldTags = new uint[] { 18, 10 };
    public static ImageCompositingJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override ImageCompositingJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ImageCompositingJobParam ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.ImageCompositingJobParam.internal__static_Elravo_Common_Descriptor_Workflow_ImageCompositingJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ImageCompositingJobParam, ImageCompositingJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.ImageCompositingJobParam.internal__static_Elravo_Common_Descriptor_Workflow_ImageCompositingJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    private bool hasJobCommon;
    /// <summary>
    /// The reference stays null until set; presence is tracked separately by hasJobCommon.
    /// </summary>
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      // This getter never returns null; an absent JobCommon reads as its default instance, so
      // HasJobCommon is the only presence test.
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int ImageCompositingParamFieldNumber = 2;
    private bool hasImageCompositingParam;
    private global::Elravo.Common.Descriptor.Editor.ImageCompositingParam imageCompositingParam_;
    public bool HasImageCompositingParam {
      get { return hasImageCompositingParam; }
    }
    public global::Elravo.Common.Descriptor.Editor.ImageCompositingParam ImageCompositingParam {
      // An absent ImageCompositingParam reads as the default instance, not null.
      get { return imageCompositingParam_ ?? global::Elravo.Common.Descriptor.Editor.ImageCompositingParam.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // Only ImageCompositingParam is required; JobCommon may be absent. Any nested message that
        // is present must also be initialized, so a gap inside either nested message fails the
        // whole check.
        if (!hasImageCompositingParam) return false;
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        if (HasImageCompositingParam) {
          if (!ImageCompositingParam.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size is cached before writing so each WriteMessage call can emit its length prefix
      // from the nested messages' cached sizes.
      CalcSerializedSize();
      string[] field_names = _imageCompositingJobParamFieldNames;
      if (hasJobCommon) {
        // The name array is sorted by name, so field 1 (JobCommon) takes index 1 and field 2 takes
        // index 0. Writing still follows field-number order.
        output.WriteMessage(1, field_names[1], JobCommon);
      }
      if (hasImageCompositingParam) {
        output.WriteMessage(2, field_names[0], ImageCompositingParam);
      }
      // Unrecognised fields read earlier are written back after the known ones and are not lost.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 means the size has not been computed; any non-negative value is the cached byte
    /// count.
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
    /// The method adds each present field's tag, varint length and body, plus unknown fields, and
    /// then caches the total. For example, with a 4-byte JobCommon and a 200-byte
    /// ImageCompositingParam: 1+1+4 = 6, and 1+2+200 = 203 because 200 needs a two-byte varint,
    /// giving 209 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasImageCompositingParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, ImageCompositingParam);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Each ParseFrom overload builds through a new Builder and finishes with BuildParsed.
    /// BuildParsed refuses input that lacks ImageCompositingParam or any nested required field.
    /// </summary>
    public static ImageCompositingJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ImageCompositingJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ImageCompositingJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ImageCompositingJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ImageCompositingJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ImageCompositingJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The message is read after a varint length prefix, so only its own bytes are consumed and
    /// what follows on the stream is left unread.
    /// </summary>
    public static ImageCompositingJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ImageCompositingJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ImageCompositingJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ImageCompositingJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The instance is returned as it is; the Builder's resultIsReadOnly flag is what keeps built
    /// messages from being changed.
    /// </summary>
    private ImageCompositingJobParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this message until its first change, when PrepareBuilder makes a private
    /// copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ImageCompositingJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ImageCompositingJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// No copy is made yet; the builder shares the default until something is changed.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ImageCompositingJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// While this flag is true, result may be referenced elsewhere, and writing to it would
      /// change messages already handed out.
      /// </summary>
      private bool resultIsReadOnly;
      private ImageCompositingJobParam result;

      /// <summary>
      /// On the first mutation the shared message is replaced by a new one, and the old values are
      /// merged in. The flag is cleared first, so the nested PrepareBuilder call inside MergeFrom
      /// returns at once instead of copying again.
      /// </summary>
      private ImageCompositingJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          ImageCompositingJobParam original = result;
          result = new ImageCompositingJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Access through the base class also goes through PrepareBuilder, so the base class never
      /// writes into a shared message.
      /// </summary>
      protected override ImageCompositingJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// The builder drops everything, unknown fields included, by returning to the shared default.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Two builders may share a read-only result; a private one is copied so that later changes
      /// stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.ImageCompositingJobParam.Descriptor; }
      }

      public override ImageCompositingJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.ImageCompositingJobParam.DefaultInstance; }
      }

      /// <summary>
      /// result is marked as shared before being returned, so any later change on this builder
      /// copies it first and leaves the returned message unchanged.
      /// </summary>
      public override ImageCompositingJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types go to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ImageCompositingJobParam) {
          return MergeFrom((ImageCompositingJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ImageCompositingJobParam other) {
        // The default has no fields to contribute, so the copy in PrepareBuilder is skipped.
        if (other == global::Elravo.Common.Descriptor.Workflow.ImageCompositingJobParam.DefaultInstance) return this;
        PrepareBuilder();
        // Each field present on other is merged into any existing value, not assigned over it, and
        // other's unknown fields are appended afterwards.
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasImageCompositingParam) {
          MergeImageCompositingParam(other.ImageCompositingParam);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // No extensions are recognised when the empty registry is used.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // This is left null until an unknown field actually turns up, and is then started from the
        // existing UnknownFields so earlier unknown data is kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names fields instead of giving tags is translated here: for example,
          // "JobCommon" is found at index 1 and becomes tag 10. A name that is not found is stored
          // as unknown and skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_imageCompositingJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _imageCompositingJobParamFieldTags[field_ordinal];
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
              // A tag of zero can never be valid, so parsing stops with an error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reaching an end-group tag means this message was read as a group. The pending
              // unknown fields are stored and control returns to the enclosing parser.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognised tags are preserved as unknown fields rather than rejected.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // The sub-builder starts from the current value when one exists, so repeated
              // occurrences of the field merge together.
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // The value is stored through the property setter, which also marks the field
              // present; the required-field check waits for BuildParsed.
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::Elravo.Common.Descriptor.Editor.ImageCompositingParam.Builder subBuilder = global::Elravo.Common.Descriptor.Editor.ImageCompositingParam.CreateBuilder();
              if (result.hasImageCompositingParam) {
                subBuilder.MergeFrom(ImageCompositingParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // As with JobCommon, a second occurrence of tag 18 merges into the first instead of
              // discarding it.
              ImageCompositingParam = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasJobCommon {
        get { return result.hasJobCommon; }
      }
      public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
        get { return result.JobCommon; }
        set { SetJobCommon(value); }
      }
      public Builder SetJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        // A null argument is rejected before any copy is made.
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
        // The builder passed in is fully built here, so its own required fields must already be
        // set.
        result.jobCommon_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// A present non-default JobCommon is merged with value into a new message through a fresh
      /// builder; otherwise value is taken as it is. The field is then marked present.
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
      /// After this call HasJobCommon is false and the getter returns the default again.
      /// </summary>
      public Builder ClearJobCommon() {
        PrepareBuilder();
        result.hasJobCommon = false;
        result.jobCommon_ = null;
        return this;
      }

      public bool HasImageCompositingParam {
        get { return result.hasImageCompositingParam; }
      }
      public global::Elravo.Common.Descriptor.Editor.ImageCompositingParam ImageCompositingParam {
        get { return result.ImageCompositingParam; }
        set { SetImageCompositingParam(value); }
      }
      /// <summary>
      /// The value is stored by reference, replacing any earlier one and marking the required field
      /// present.
      /// </summary>
      public Builder SetImageCompositingParam(global::Elravo.Common.Descriptor.Editor.ImageCompositingParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasImageCompositingParam = true;
        result.imageCompositingParam_ = value;
        return this;
      }
      public Builder SetImageCompositingParam(global::Elravo.Common.Descriptor.Editor.ImageCompositingParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasImageCompositingParam = true;
        // The builder is fully built here, so an ImageCompositingParam with missing required
        // fields cannot be set this way.
        result.imageCompositingParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// This uses the same merge-or-replace rule as MergeJobCommon: an existing non-default value
      /// is combined with value, and an absent or default one is replaced.
      /// </summary>
      public Builder MergeImageCompositingParam(global::Elravo.Common.Descriptor.Editor.ImageCompositingParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasImageCompositingParam &&
            result.imageCompositingParam_ != global::Elravo.Common.Descriptor.Editor.ImageCompositingParam.DefaultInstance) {
            result.imageCompositingParam_ = global::Elravo.Common.Descriptor.Editor.ImageCompositingParam.CreateBuilder(result.imageCompositingParam_).MergeFrom(value).BuildPartial();
        } else {
          result.imageCompositingParam_ = value;
        }
        result.hasImageCompositingParam = true;
        return this;
      }
      /// <summary>
      /// Clearing this required field makes IsInitialized false until it is set again.
      /// </summary>
      public Builder ClearImageCompositingParam() {
        PrepareBuilder();
        result.hasImageCompositingParam = false;
        result.imageCompositingParam_ = null;
        return this;
      }

    }
    /// <summary>
    /// Reading the Proto holder's Descriptor runs that class's static setup before this type is
    /// used; the comparison result is never used.
    /// </summary>
    static ImageCompositingJobParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.ImageCompositingJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
