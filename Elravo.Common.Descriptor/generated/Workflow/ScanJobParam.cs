// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Workflow.Proto.ScanJobParam embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Workflow {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ScanJobParam : pb::GeneratedMessage<ScanJobParam, ScanJobParam.Builder> {
    /// <summary>
    /// Private, so instances come only from DefaultInstance and from the Builder, which fills the
    /// fields directly.
    /// </summary>
    private ScanJobParam() { }
    /// <summary>
    /// One shared instance with nothing set. Its message getters return each nested type's default,
    /// CurrentPresetType reads PresetSettingType.NULL, and IsOCRDisabled reads false.
    /// </summary>
    private static readonly ScanJobParam defaultInstance = new ScanJobParam().MakeReadOnly();
    /// <summary>
    /// Sorted ordinally for the parser's BinarySearch. "IsOCRDisabled" comes first because
    /// uppercase letters order before lowercase ones in ordinal comparison; re-sorting the list
    /// ignoring case would break name lookups.
    /// </summary>
    private static readonly string[] _scanJobParamFieldNames = new string[] { "IsOCRDisabled", "current_preset_type", "device_info", "job_common", "scan_param" };
    /// <summary>
    /// Tags matched by index to the names above, each being field number times 8 plus wire type.
    /// Field 5 varint is 40, field 4 varint is 32, field 3 length-delimited is 3*8+2 = 26, field 1
    /// is 10 and field 2 is 18.
    /// </summary>
    private static readonly uint[] _scanJobParamFieldTags = new uint[] { 40, 32, 26, 10, 18 };
    public static ScanJobParam DefaultInstance {
      get { return defaultInstance; }
    }

    public override ScanJobParam DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ScanJobParam ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Comes from the Proto class's static data, loaded by the static constructor at the end of
    /// this class.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.ScanJobParam.internal__static_Elravo_Common_Descriptor_Workflow_ScanJobParam__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ScanJobParam, ScanJobParam.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Workflow.Proto.ScanJobParam.internal__static_Elravo_Common_Descriptor_Workflow_ScanJobParam__FieldAccessorTable; }
    }

    public const int JobCommonFieldNumber = 1;
    /// <summary>
    /// Each field pairs a has-flag with its value, so an explicitly set default can be told from an
    /// unset field.
    /// </summary>
    private bool hasJobCommon;
    private global::Elravo.Common.Descriptor.Workflow.JobCommon jobCommon_;
    public bool HasJobCommon {
      get { return hasJobCommon; }
    }
    public global::Elravo.Common.Descriptor.Workflow.JobCommon JobCommon {
      // All three message fields hold null until set, and their getters fall back to the type's
      // DefaultInstance, so callers never receive null.
      get { return jobCommon_ ?? global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance; }
    }

    public const int ScanParamFieldNumber = 2;
    private bool hasScanParam;
    private global::Elravo.Common.Descriptor.BaseFunc.ScanParam scanParam_;
    public bool HasScanParam {
      get { return hasScanParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ScanParam ScanParam {
      get { return scanParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance; }
    }

    public const int DeviceInfoFieldNumber = 3;
    private bool hasDeviceInfo;
    private global::Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfo_;
    public bool HasDeviceInfo {
      get { return hasDeviceInfo; }
    }
    public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability DeviceInfo {
      get { return deviceInfo_ ?? global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.DefaultInstance; }
    }

    public const int CurrentPresetTypeFieldNumber = 4;
    private bool hasCurrentPresetType;
    /// <summary>
    /// NULL is the enum member used as the default; ClearCurrentPresetType puts it back.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.PresetSettingType currentPresetType_ = global::Elravo.Common.Descriptor.Element.PresetSettingType.NULL;
    public bool HasCurrentPresetType {
      get { return hasCurrentPresetType; }
    }
    public global::Elravo.Common.Descriptor.Element.PresetSettingType CurrentPresetType {
      get { return currentPresetType_; }
    }

    public const int IsOCRDisabledFieldNumber = 5;
    private bool hasIsOCRDisabled;
    /// <summary>
    /// Defaults to false, and ClearIsOCRDisabled puts back the same value.
    /// </summary>
    private bool isOCRDisabled_ = false;
    public bool HasIsOCRDisabled {
      get { return hasIsOCRDisabled; }
    }
    public bool IsOCRDisabled {
      get { return isOCRDisabled_; }
    }

    /// <summary>
    /// ScanParam and DeviceInfo must both be present, and every nested message that is present must
    /// pass its own check. Example: ScanParam set with DeviceInfo missing returns false, as does a
    /// DeviceInfo whose own required fields are unset.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasScanParam) return false;
        if (!hasDeviceInfo) return false;
        if (HasJobCommon) {
          if (!JobCommon.IsInitialized) return false;
        }
        if (HasScanParam) {
          if (!ScanParam.IsInitialized) return false;
        }
        if (HasDeviceInfo) {
          if (!DeviceInfo.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing, so SerializedSize afterwards returns the
      // cached value.
      CalcSerializedSize();
      string[] field_names = _scanJobParamFieldNames;
      // Written in field-number order, each only if its has-flag is set. Because the name array is
      // sorted, field numbers 1 to 5 use name indexes 3, 4, 2, 1 and 0.
      if (hasJobCommon) {
        output.WriteMessage(1, field_names[3], JobCommon);
      }
      if (hasScanParam) {
        output.WriteMessage(2, field_names[4], ScanParam);
      }
      if (hasDeviceInfo) {
        output.WriteMessage(3, field_names[2], DeviceInfo);
      }
      if (hasCurrentPresetType) {
        // The enum goes on the wire as its integer value; the typed value is passed alongside it.
        output.WriteEnum(4, field_names[1], (int) CurrentPresetType, CurrentPresetType);
      }
      if (hasIsOCRDisabled) {
        output.WriteBool(5, field_names[0], IsOCRDisabled);
      }
      // Unknown fields kept from parsing follow the known ones, so they are not lost on a round
      // trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed yet". The builder only writes into an instance it created and no
    /// longer writes into it after BuildPartial, so a cached size stays valid.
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
    /// Adds tag size plus payload size for each present field. For example, IsOCRDisabled adds 2
    /// bytes (1 tag, 1 bool), and an enum value below 128 adds 2 bytes (1 tag, 1 varint). A nested
    /// message adds its tag, its length prefix and its own SerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasJobCommon) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, JobCommon);
      }
      if (hasScanParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, ScanParam);
      }
      if (hasDeviceInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, DeviceInfo);
      }
      if (hasCurrentPresetType) {
        size += pb::CodedOutputStream.ComputeEnumSize(4, (int) CurrentPresetType);
      }
      if (hasIsOCRDisabled) {
        size += pb::CodedOutputStream.ComputeBoolSize(5, IsOCRDisabled);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload fills a new builder from the input and ends with BuildParsed, which
    /// rejects a result failing IsInitialized, such as one without DeviceInfo.
    /// </summary>
    public static ScanJobParam ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanJobParam ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanJobParam ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ScanJobParam ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ScanJobParam ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanJobParam ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a length prefix before the message, so messages can be read one after another from
    /// one stream.
    /// </summary>
    public static ScanJobParam ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ScanJobParam ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ScanJobParam ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ScanJobParam ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns the same instance; whether it may still be written is tracked by the builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private ScanJobParam MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this instance until it first writes, when PrepareBuilder copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ScanJobParam prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ScanJobParam, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
        // Points at the shared default, marked read-only so the first write copies instead of
        // changing DefaultInstance.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      internal Builder(ScanJobParam cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with DefaultInstance, a prototype, or a message already
      /// returned by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;
      private ScanJobParam result;

      /// <summary>
      /// Copies before the first write: it makes a fresh instance, clears the flag, and only then
      /// merges the previous value in. Clearing the flag first stops the merge's own PrepareBuilder
      /// call from copying again. Merging DefaultInstance returns early, leaving the fresh instance
      /// with its defaults.
      /// </summary>
      private ScanJobParam PrepareBuilder() {
        if (resultIsReadOnly) {
          ScanJobParam original = result;
          result = new ScanJobParam();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ScanJobParam MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Swaps back to the shared default instead of resetting fields, since the old instance may
      /// already be handed out.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared between the two builders; a writable one is copied, so each
      /// builder writes only into its own instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Workflow.ScanJobParam.Descriptor; }
      }

      public override ScanJobParam DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Workflow.ScanJobParam.DefaultInstance; }
      }

      /// <summary>
      /// After this, result counts as read-only, so the next write on this builder copies it and
      /// the returned message keeps its values. Required fields are not checked here.
      /// </summary>
      public override ScanJobParam BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Anything that is not a ScanJobParam goes to the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ScanJobParam) {
          return MergeFrom((ScanJobParam) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// The three message fields are merged into the existing ones; the enum and bool are
      /// overwritten when set in other. Fields unset in other are left alone, and merging
      /// DefaultInstance returns early.
      /// </summary>
      public override Builder MergeFrom(ScanJobParam other) {
        if (other == global::Elravo.Common.Descriptor.Workflow.ScanJobParam.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasJobCommon) {
          MergeJobCommon(other.JobCommon);
        }
        if (other.HasScanParam) {
          MergeScanParam(other.ScanParam);
        }
        if (other.HasDeviceInfo) {
          MergeDeviceInfo(other.DeviceInfo);
        }
        if (other.HasCurrentPresetType) {
          CurrentPresetType = other.CurrentPresetType;
        }
        if (other.HasIsOCRDisabled) {
          IsOCRDisabled = other.IsOCRDisabled;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input. Fields not matched by a case are
      /// gathered in a set built only when first needed, seeded with the fields already held, and
      /// stored back on exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-keyed input, and the name is mapped to a wire
          // tag: "device_info" is found at index 2, giving tag 26. A name not in the list is
          // stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_scanJobParamFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _scanJobParamFieldTags[field_ordinal];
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
              // Zero cannot be a valid tag at this point.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group; gathered unknown
              // fields are saved first.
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
            case 10: {
              global::Elravo.Common.Descriptor.Workflow.JobCommon.Builder subBuilder = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder();
              // A repeated occurrence of field 1 is merged into the existing value rather than
              // replacing it; the same holds for fields 2 and 3 below.
              if (result.hasJobCommon) {
                subBuilder.MergeFrom(JobCommon);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial leaves the nested message's required-field check to the top-level
              // BuildParsed.
              JobCommon = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder();
              if (result.hasScanParam) {
                subBuilder.MergeFrom(ScanParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScanParam = subBuilder.BuildPartial();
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
            case 32: {
              object unknown;
              // ReadEnum returns true when the number matches a PresetSettingType member, and then
              // the field and its flag are set. Otherwise the raw number comes back in unknown and
              // is kept as varint field 4, so it is written back unchanged while CurrentPresetType
              // and its flag keep their earlier values.
              if(input.ReadEnum(ref result.currentPresetType_, out unknown)) {
                result.hasCurrentPresetType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(4, (ulong)(int)unknown);
              }
              break;
            }
            case 40: {
              // ReadBool writes the value in place and reports whether it read one, which becomes
              // the has-flag.
              result.hasIsOCRDisabled = input.ReadBool(ref result.isOCRDisabled_);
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
        // Null is rejected; ClearJobCommon unsets the field.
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
        // Build checks the nested builder's required fields here, unlike the BuildPartial used
        // while parsing.
        result.jobCommon_ = builderForValue.Build();
        return this;
      }
      public Builder MergeJobCommon(global::Elravo.Common.Descriptor.Workflow.JobCommon value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges into the existing message only when one is set and is not the default; otherwise
        // the incoming message is stored directly.
        if (result.hasJobCommon &&
            result.jobCommon_ != global::Elravo.Common.Descriptor.Workflow.JobCommon.DefaultInstance) {
            result.jobCommon_ = global::Elravo.Common.Descriptor.Workflow.JobCommon.CreateBuilder(result.jobCommon_).MergeFrom(value).BuildPartial();
        } else {
          result.jobCommon_ = value;
        }
        result.hasJobCommon = true;
        return this;
      }
      public Builder ClearJobCommon() {
        PrepareBuilder();
        result.hasJobCommon = false;
        // Null here makes the getter return JobCommon.DefaultInstance.
        result.jobCommon_ = null;
        return this;
      }

      public bool HasScanParam {
        get { return result.hasScanParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ScanParam ScanParam {
        get { return result.ScanParam; }
        set { SetScanParam(value); }
      }
      public Builder SetScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
        // Rejects null; setting the field marks it present for IsInitialized.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScanParam = true;
        result.scanParam_ = value;
        return this;
      }
      public Builder SetScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScanParam = true;
        // Built with Build, so a ScanParam builder missing required fields is rejected at this
        // point.
        result.scanParam_ = builderForValue.Build();
        return this;
      }
      public Builder MergeScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merging into an unset or default ScanParam just stores the incoming one.
        if (result.hasScanParam &&
            result.scanParam_ != global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance) {
            result.scanParam_ = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder(result.scanParam_).MergeFrom(value).BuildPartial();
        } else {
          result.scanParam_ = value;
        }
        result.hasScanParam = true;
        return this;
      }
      public Builder ClearScanParam() {
        PrepareBuilder();
        result.hasScanParam = false;
        // Clearing a required field makes IsInitialized false until it is set again.
        result.scanParam_ = null;
        return this;
      }

      public bool HasDeviceInfo {
        get { return result.hasDeviceInfo; }
      }
      public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability DeviceInfo {
        get { return result.DeviceInfo; }
        set { SetDeviceInfo(value); }
      }
      public Builder SetDeviceInfo(global::Elravo.Common.Descriptor.Device.DeviceInfoCapability value) {
        // Rejects null; DeviceInfo is required for IsInitialized.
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
        // Uses Build, so the nested builder's own check runs before the value is stored.
        result.deviceInfo_ = builderForValue.Build();
        return this;
      }
      public Builder MergeDeviceInfo(global::Elravo.Common.Descriptor.Device.DeviceInfoCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges into an existing non-default DeviceInfo; otherwise the incoming value replaces
        // it.
        if (result.hasDeviceInfo &&
            result.deviceInfo_ != global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.DefaultInstance) {
            result.deviceInfo_ = global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.CreateBuilder(result.deviceInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.deviceInfo_ = value;
        }
        result.hasDeviceInfo = true;
        return this;
      }
      public Builder ClearDeviceInfo() {
        PrepareBuilder();
        result.hasDeviceInfo = false;
        // Afterwards the getter returns DeviceInfoCapability.DefaultInstance and IsInitialized is
        // false.
        result.deviceInfo_ = null;
        return this;
      }

      public bool HasCurrentPresetType {
        get { return result.hasCurrentPresetType; }
      }
      public global::Elravo.Common.Descriptor.Element.PresetSettingType CurrentPresetType {
        get { return result.CurrentPresetType; }
        set { SetCurrentPresetType(value); }
      }
      public Builder SetCurrentPresetType(global::Elravo.Common.Descriptor.Element.PresetSettingType value) {
        // No null check is needed because the enum is a value type; any value, including NULL,
        // marks the field present.
        PrepareBuilder();
        result.hasCurrentPresetType = true;
        result.currentPresetType_ = value;
        return this;
      }
      public Builder ClearCurrentPresetType() {
        PrepareBuilder();
        result.hasCurrentPresetType = false;
        // Resets both the flag and the value to the declared default, NULL.
        result.currentPresetType_ = global::Elravo.Common.Descriptor.Element.PresetSettingType.NULL;
        return this;
      }

      public bool HasIsOCRDisabled {
        get { return result.hasIsOCRDisabled; }
      }
      public bool IsOCRDisabled {
        get { return result.IsOCRDisabled; }
        set { SetIsOCRDisabled(value); }
      }
      public Builder SetIsOCRDisabled(bool value) {
        PrepareBuilder();
        result.hasIsOCRDisabled = true;
        result.isOCRDisabled_ = value;
        return this;
      }
      /// <summary>
      /// Restores false, the declared default, and clears presence so the field is not written.
      /// </summary>
      public Builder ClearIsOCRDisabled() {
        PrepareBuilder();
        result.hasIsOCRDisabled = false;
        result.isOCRDisabled_ = false;
        return this;
      }

    }
    static ScanJobParam() {
      // Touching the descriptor triggers the Proto class's static initialization before any member
      // of this class uses its descriptor or accessor table.
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Workflow.Proto.ScanJobParam.Descriptor, null);
    }
  }

}
#endregion Designer generated code
