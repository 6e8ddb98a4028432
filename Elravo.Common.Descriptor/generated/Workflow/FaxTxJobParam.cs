// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.FaxTxJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class FaxTxJobParam : pb::GeneratedMessage<FaxTxJobParam, FaxTxJobParam.Builder> {
    /// <summary>
    /// The constructor is private, so instances come only from the shared default or from a
    /// Builder; the field references stay null and the presence flags stay false until a Builder
    /// sets them.
    /// </summary>
    private FaxTxJobParam() { }
    /// <summary>
    /// This is the one shared empty message. Getters fall back to it for unset nested fields, and
    /// MergeFrom compares against it by reference to detect that there is nothing to merge.
    /// </summary>
    private static readonly FaxTxJobParam defaultInstance = new FaxTxJobParam().MakeReadOnly();
    /// <summary>
    /// The names must stay in ordinal order because MergeFrom(ICodedInputStream) binary-searches
    /// them. Each index pairs with the tag at the same index in _faxTxJobParamFieldTags, so field
    /// 1, job_common, sits at index 2.
    /// </summary>
    private static readonly string[] _faxTxJobParamFieldNames = new string[] { "device_info", "fax_tx_param", "job_common" };
    /// <summary>
    /// Each tag is the field number shifted left three bits, plus wire type 2 for a
    /// length-delimited message: job_common is 1&lt;&lt;3|2 = 10, fax_tx_param is 2&lt;&lt;3|2 =
    /// 18, and device_info is 3&lt;&lt;3|2 = 26.
    /// </summary>
    private static readonly uint[] _faxTxJobParamFieldTags = new uint[] { 26, 18, 10 };
    public static FaxTxJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override FaxTxJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override FaxTxJobParam ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// The descriptor is read from the Proto holder class, whose static setup the static
    /// constructor at the bottom of this class triggers.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.FaxTxJobParam.internal__static_Elravo_Common_Descriptor_Workflow_FaxTxJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<FaxTxJobParam, FaxTxJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.FaxTxJobParam.internal__static_Elravo_Common_Descriptor_Workflow_FaxTxJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    /// <summary>
    /// Presence is recorded apart from jobCommon_, so a field explicitly set to an empty JobCommon
    /// still counts as present and is still written.
    /// </summary>
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      // This getter never returns null. An unset field reads as JobCommon.DefaultInstance, so
      // callers must check HasJobCommon to tell an absent field from an empty one.
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int FaxTxParamFieldNumber = 2;
    private bool hasFaxTxParam;
    private global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam faxTxParam_;
    public bool HasFaxTxParam {
      get { return hasFaxTxParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam FaxTxParam {
      // Like JobCommon, an unset value reads as FaxTxParam.DefaultInstance rather than null.
      get { return faxTxParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.DefaultInstance; }
    }

    public const int DeviceInfoFieldNumber = 3;
    private bool hasDeviceInfo;
    private global::Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfo_;
    public bool HasDeviceInfo {
      get { return hasDeviceInfo; }
    }
    public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability DeviceInfo {
      // Like the other getters, an unset value reads as the default DeviceInfoCapability rather
      // than null.
      get { return deviceInfo_ ?? global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // fax_tx_param and device_info are required: a message missing either one is uninitialized
        // even when job_common is set. job_common is optional and is checked only when present.
        if (!hasFaxTxParam) return false;
        if (!hasDeviceInfo) return false;
        // A present nested message must itself be initialized, so a required field missing deep
        // inside JobCommon, FaxTxParam or DeviceInfoCapability makes this whole message
        // uninitialized.
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        if (HasFaxTxParam) {
          if (!FaxTxParam.IsInitialized) return false;
        }
        if (HasDeviceInfo) {
          if (!DeviceInfo.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computing the size first caches the totals here and in the nested messages, and
      // WriteMessage needs those nested sizes for each length prefix it writes.
      CalcSerializedSize();
      string[] field_names = _faxTxJobParamFieldNames;
      // Fields are written in field-number order 1, 2, 3. The name array is sorted by name, so it
      // is indexed in reverse: index 2 is job_common and index 0 is device_info.
      if (hasJobCommon) {
        output.WriteMessage(1, field_names[2], JobCommon);
      }
      if (hasFaxTxParam) {
        output.WriteMessage(2, field_names[1], FaxTxParam);
      }
      if (hasDeviceInfo) {
        output.WriteMessage(3, field_names[0], DeviceInfo);
      }
      // Unknown fields kept from parsing are written after the known ones, so data this class does
      // not model survives a parse followed by a rewrite.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// The value -1 means the size has not been computed. A real size is never negative, so any
    /// other value is the cached total.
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
    /// The method sums the tagged, length-prefixed size of each present field plus the unknown
    /// fields, then caches the result. For example, with only job_common set and a 5-byte
    /// JobCommon, the total is 1 tag byte + 1 length byte + 5 = 7, plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasFaxTxParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, FaxTxParam);
      }
      if (hasDeviceInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, DeviceInfo);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh Builder and then calls BuildParsed.
    /// BuildParsed rejects input whose required fields are missing instead of returning a partial
    /// message.
    /// </summary>
    public static FaxTxJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FaxTxJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FaxTxJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static FaxTxJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static FaxTxJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FaxTxJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// A varint length prefix is read first and then only that many bytes, so several messages can
    /// follow one another on a single stream.
    /// </summary>
    public static FaxTxJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static FaxTxJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static FaxTxJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static FaxTxJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The same instance is returned unchanged; read-only status is tracked by the Builder's
    /// resultIsReadOnly, not by the message itself.
    /// </summary>
    private FaxTxJobParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance until its first change, at which point PrepareBuilder
    /// copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(FaxTxJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<FaxTxJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // The builder starts by sharing the default instance, so nothing is allocated until the
        // first mutation.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(FaxTxJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// This flag is true while result is shared (the default, a prototype, or a message already
      /// built) and so must not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private FaxTxJobParam result;

      /// <summary>
      /// This is copy-on-write. On the first mutation the shared result is swapped for a new
      /// instance and the old values are merged into it. resultIsReadOnly is cleared before
      /// MergeFrom runs, so the PrepareBuilder call inside MergeFrom does not copy a second time.
      /// </summary>
      private FaxTxJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          FaxTxJobParam original = result;
          result = new FaxTxJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// The base class reaches the message through this property, so any access from there also
      /// triggers the copy.
      /// </summary>
      protected override FaxTxJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// The builder goes back to sharing the default instead of clearing fields one by one, which
      /// also drops any unknown fields.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private result is copied by merging, so the
      /// two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.FaxTxJobParam.Descriptor; }
      }

      public override FaxTxJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.FaxTxJobParam.DefaultInstance; }
      }

      /// <summary>
      /// After this call result counts as shared, so later setters copy it first and the message
      /// already returned stays unchanged. Calling it twice with no changes in between returns the
      /// same instance.
      /// </summary>
      public override FaxTxJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are handed to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is FaxTxJobParam) {
          return MergeFrom((FaxTxJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(FaxTxJobParam other) {
        // Merging the shared default would change nothing, so the method returns early without
        // copying result.
        if (other == global::Elravo.Common.Descriptor.Workflow.FaxTxJobParam.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present on other are merged. Each nested message goes through its Merge
        // method, which combines it with any existing value instead of overwriting it.
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasFaxTxParam) {
          MergeFaxTxParam(other.FaxTxParam);
        }
        if (other.HasDeviceInfo) {
          MergeDeviceInfo(other.DeviceInfo);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Extensions are not recognised here because the empty registry is passed.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // The unknown-field builder is created lazily from the current UnknownFields. This keeps
        // earlier unknown data and avoids allocating anything when every field is recognised.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input; each pass of the loop handles one field.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that identifies fields by name. The name is
          // mapped to its wire tag: for example, "fax_tx_param" is found at index 1 and becomes
          // tag 18.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_faxTxJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _faxTxJobParamFieldTags[field_ordinal];
            else {
              // A name not in the table is stored as an unknown field, and the loop moves on
              // without reaching the switch.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A genuine zero tag is never valid on the wire, so parsing stops with an error.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group. The unknown fields
              // gathered so far are committed before control returns to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other unrecognised tag is kept as an unknown field instead of causing an
              // error.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // The sub-builder is seeded with the existing value when there is one, so a field
              // that appears twice in the input is merged rather than replaced.
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial is used because required-field checks are left to the final
              // BuildParsed.
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.CreateBuilder();
              if (result.hasFaxTxParam) {
                subBuilder.MergeFrom(FaxTxParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FaxTxParam = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Builder subBuilder = global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.CreateBuilder();
              if (result.hasDeviceInfo) {
                subBuilder.MergeFrom(DeviceInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DeviceInfo = subBuilder.BuildPartial();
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
        // A null value is rejected before PrepareBuilder runs, so a failed call leaves the builder
        // unchanged.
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
        // Build, not BuildPartial, is called, so the given builder's own initialization check
        // applies before the value is stored.
        result.jobCommon_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If the field already holds a non-default value, the two are merged field by field into a
      /// new JobCommon; otherwise value becomes the field as it is. In both cases the field is then
      /// marked present.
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
      /// Both the flag and the reference are reset, so the getter reads as
      /// JobCommon.DefaultInstance again and WriteTo skips the field.
      /// </summary>
      public Builder ClearJobCommon() {
        PrepareBuilder();
        result.hasJobCommon = false;
        result.jobCommon_ = null;
        return this;
      }

      public bool HasFaxTxParam {
        get { return result.hasFaxTxParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam FaxTxParam {
        get { return result.FaxTxParam; }
        set { SetFaxTxParam(value); }
      }
      /// <summary>
      /// Setting a value replaces any earlier FaxTxParam outright, unlike MergeFaxTxParam.
      /// </summary>
      public Builder SetFaxTxParam(global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFaxTxParam = true;
        result.faxTxParam_ = value;
        return this;
      }
      public Builder SetFaxTxParam(global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFaxTxParam = true;
        // As with SetJobCommon, the builder is fully built here, so its own required fields must
        // already be set.
        result.faxTxParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// A present non-default FaxTxParam is combined with value through a fresh FaxTxParam
      /// builder. An absent or default one is simply replaced by value.
      /// </summary>
      public Builder MergeFaxTxParam(global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFaxTxParam &&
            result.faxTxParam_ != global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.DefaultInstance) {
            result.faxTxParam_ = global::Elravo.Common.Descriptor.BaseFunc.FaxTxParam.CreateBuilder(result.faxTxParam_).MergeFrom(value).BuildPartial();
        } else {
          result.faxTxParam_ = value;
        }
        result.hasFaxTxParam = true;
        return this;
      }
      /// <summary>
      /// Clearing this field makes IsInitialized false again, because fax_tx_param is required.
      /// </summary>
      public Builder ClearFaxTxParam() {
        PrepareBuilder();
        result.hasFaxTxParam = false;
        result.faxTxParam_ = null;
        return this;
      }

      public bool HasDeviceInfo {
        get { return result.hasDeviceInfo; }
      }
      public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability DeviceInfo {
        get { return result.DeviceInfo; }
        set { SetDeviceInfo(value); }
      }
      /// <summary>
      /// The value is stored by reference and then marks device_info, a required field, as present.
      /// </summary>
      public Builder SetDeviceInfo(global::Elravo.Common.Descriptor.Device.DeviceInfoCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeviceInfo = true;
        result.deviceInfo_ = value;
        return this;
      }
      public Builder SetDeviceInfo(global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeviceInfo = true;
        result.deviceInfo_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// This follows the same merge-or-replace rule as the other two Merge methods, applied to
      /// DeviceInfoCapability.
      /// </summary>
      public Builder MergeDeviceInfo(global::Elravo.Common.Descriptor.Device.DeviceInfoCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDeviceInfo &&
            result.deviceInfo_ != global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.DefaultInstance) {
            result.deviceInfo_ = global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.CreateBuilder(result.deviceInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.deviceInfo_ = value;
        }
        result.hasDeviceInfo = true;
        return this;
      }
      /// <summary>
      /// Like ClearFaxTxParam, this leaves the message uninitialized, because device_info is
      /// required.
      /// </summary>
      public Builder ClearDeviceInfo() {
        PrepareBuilder();
        result.hasDeviceInfo = false;
        result.deviceInfo_ = null;
        return this;
      }

    }
    /// <summary>
    /// Reading the Proto holder's Descriptor makes that class's static setup run before this type
    /// is used; the comparison result itself is discarded.
    /// </summary>
    static FaxTxJobParam() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.FaxTxJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
