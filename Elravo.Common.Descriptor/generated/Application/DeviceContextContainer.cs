// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Application.Proto.DeviceContextContainer embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Application {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DeviceContextContainer : pb::GeneratedMessage<DeviceContextContainer, DeviceContextContainer.Builder> {
    /// <summary>
    /// Private, so instances come only from defaultInstance or from Builder.PrepareBuilder. Each
    /// starts empty: every has-flag is false and every backing field keeps its initializer value.
    /// </summary>
    private DeviceContextContainer() { }
    /// <summary>
    /// The shared empty message. Builders start from it, Builder.Clear returns to it, and
    /// Builder.MergeFrom skips any argument that is this exact reference. MakeReadOnly returns the
    /// same object, so this is simply a fresh empty instance.
    /// </summary>
    private static readonly DeviceContextContainer defaultInstance = new DeviceContextContainer().MakeReadOnly();
    /// <summary>
    /// Field names in ordinal sort order, which the Array.BinarySearch in Builder.MergeFrom relies
    /// on. WriteTo reads this array by position; for example, index 5 is "device_info" for field 1.
    /// Reordering it means fixing every index in WriteTo and the parallel tag array.
    /// </summary>
    private static readonly string[] _deviceContextContainerFieldNames = new string[] { "app_version", "button_registration_setting_info", "copy_capability", "copy_param", "device_icon_image", "device_info", "firmware_update_rejected_date", "is_boc_bol_linked", "is_just_imported", "is_serial_number_never_connected_before", "is_serial_number_never_connected_via_network_before", "is_service_introduction_show", "is_watching", "preset_document_scan_param", "preset_photo_scan_param", "preset_type", "print_capability", "push_scan_setting_info", "scan_action_setting", "scan_capability", "scan_param", "selected_date_iso8601", "service_information", "temporary_user_authentication_info", "user_authentication_info" };
    /// <summary>
    /// Parallel to the name array: entry i is (field number &lt;&lt; 3) | wire type for name i. For
    /// example, "app_version" at index 0 gives 194 = 24 &lt;&lt; 3 | 2 (length-delimited).
    /// "is_boc_bol_linked" at index 7 gives 200 = 25 &lt;&lt; 3 | 0 (varint).
    /// </summary>
    private static readonly uint[] _deviceContextContainerFieldTags = new uint[] { 194, 146, 82, 74, 42, 10, 184, 200, 176, 112, 120, 136, 168, 98, 90, 104, 58, 26, 66, 50, 18, 34, 130, 162, 154 };
    /// <summary>
    /// Public handle on the shared empty message. Unset nested fields of other messages that hold
    /// this type read as this object.
    /// </summary>
    public static DeviceContextContainer DefaultInstance {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Instance-level route to the same empty message, used by the generic base class when it needs
    /// an empty message of this type.
    /// </summary>
    public override DeviceContextContainer DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Gives the generic base class this object under its concrete type, so base methods can return
    /// it without a cast.
    /// </summary>
    protected override DeviceContextContainer ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Descriptor kept by the Proto.DeviceContextContainer holder class. Builder.DescriptorForType
    /// returns it, and reflection-style field access starts from it.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Application.Proto.DeviceContextContainer.internal__static_Elravo_Common_Descriptor_Application_DeviceContextContainer__Descriptor; }
    }

    /// <summary>
    /// Table from the same holder class that lets the base class reach fields by descriptor rather
    /// than through the typed properties below.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<DeviceContextContainer, DeviceContextContainer.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Application.Proto.DeviceContextContainer.internal__static_Elravo_Common_Descriptor_Application_DeviceContextContainer__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1, a nested message with wire tag 10 = 1 &lt;&lt; 3 | 2. It is the one field
    /// IsInitialized requires, so a message without it fails that check.
    /// </summary>
    public const int DeviceInfoFieldNumber = 1;
    private bool hasDeviceInfo;
    /// <summary>
    /// Null until set; Builder.ClearDeviceInfo puts it back to null.
    /// </summary>
    private global::Elravo.Common.Descriptor.Device.DeviceInfoCapability deviceInfo_;
    /// <summary>
    /// True only after a Builder setter, merge or parse stored field 1. This flag alone, not the
    /// value, decides whether WriteTo and CalcSerializedSize emit the field.
    /// </summary>
    public bool HasDeviceInfo {
      get { return hasDeviceInfo; }
    }
    public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability DeviceInfo {
      // Never returns null: when unset it falls back to the nested type's DefaultInstance. Use
      // HasDeviceInfo to tell an unset field from one set to an empty message.
      get { return deviceInfo_ ?? global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.DefaultInstance; }
    }

    /// <summary>
    /// Field 2, nested message, tag 18. The same ScanParam type also backs fields 11 and 12, but
    /// each field keeps its own flag and storage.
    /// </summary>
    public const int ScanParamFieldNumber = 2;
    private bool hasScanParam;
    private global::Elravo.Common.Descriptor.BaseFunc.ScanParam scanParam_;
    public bool HasScanParam {
      get { return hasScanParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ScanParam ScanParam {
      // Falls back to ScanParam.DefaultInstance when unset, like the other nested-message getters.
      get { return scanParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance; }
    }

    /// <summary>
    /// Field 3, nested message, tag 26. IsInitialized examines it only when it is present.
    /// </summary>
    public const int PushScanSettingInfoFieldNumber = 3;
    private bool hasPushScanSettingInfo;
    private global::Elravo.Common.Descriptor.Application.PushScanSettingInfo pushScanSettingInfo_;
    public bool HasPushScanSettingInfo {
      get { return hasPushScanSettingInfo; }
    }
    public global::Elravo.Common.Descriptor.Application.PushScanSettingInfo PushScanSettingInfo {
      get { return pushScanSettingInfo_ ?? global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.DefaultInstance; }
    }

    /// <summary>
    /// Field 4, string, tag 34 = 4 &lt;&lt; 3 | 2.
    /// </summary>
    public const int SelectedDateIso8601FieldNumber = 4;
    private bool hasSelectedDateIso8601;
    /// <summary>
    /// Starts as the empty string rather than null, so the getter never returns null. Because the
    /// has-flag records presence, an explicitly set empty string is still written.
    /// </summary>
    private string selectedDateIso8601_ = "";
    public bool HasSelectedDateIso8601 {
      get { return hasSelectedDateIso8601; }
    }
    public string SelectedDateIso8601 {
      get { return selectedDateIso8601_; }
    }

    /// <summary>
    /// Field 5, bytes, tag 42 = 5 &lt;&lt; 3 | 2.
    /// </summary>
    public const int DeviceIconImageFieldNumber = 5;
    private bool hasDeviceIconImage;
    /// <summary>
    /// Starts as ByteString.Empty, so the getter never returns null. The has-flag alone decides
    /// whether the field is written.
    /// </summary>
    private pb::ByteString deviceIconImage_ = pb::ByteString.Empty;
    public bool HasDeviceIconImage {
      get { return hasDeviceIconImage; }
    }
    public pb::ByteString DeviceIconImage {
      get { return deviceIconImage_; }
    }

    /// <summary>
    /// Field 6, nested message, tag 50.
    /// </summary>
    public const int ScanCapabilityFieldNumber = 6;
    private bool hasScanCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.ScanCapability scanCapability_;
    public bool HasScanCapability {
      get { return hasScanCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability ScanCapability {
      get { return scanCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.DefaultInstance; }
    }

    /// <summary>
    /// Field 7, nested message, tag 58.
    /// </summary>
    public const int PrintCapabilityFieldNumber = 7;
    private bool hasPrintCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.PrintCapability printCapability_;
    public bool HasPrintCapability {
      get { return hasPrintCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.PrintCapability PrintCapability {
      get { return printCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.DefaultInstance; }
    }

    /// <summary>
    /// Field 8, nested message, tag 66.
    /// </summary>
    public const int ScanActionSettingFieldNumber = 8;
    private bool hasScanActionSetting;
    private global::Elravo.Common.Descriptor.Application.ScanActionSetting scanActionSetting_;
    public bool HasScanActionSetting {
      get { return hasScanActionSetting; }
    }
    public global::Elravo.Common.Descriptor.Application.ScanActionSetting ScanActionSetting {
      get { return scanActionSetting_ ?? global::Elravo.Common.Descriptor.Application.ScanActionSetting.DefaultInstance; }
    }

    /// <summary>
    /// Field 9, nested message, tag 74.
    /// </summary>
    public const int CopyParamFieldNumber = 9;
    private bool hasCopyParam;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyParam copyParam_;
    public bool HasCopyParam {
      get { return hasCopyParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyParam CopyParam {
      get { return copyParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyParam.DefaultInstance; }
    }

    /// <summary>
    /// Field 10, nested message, tag 82.
    /// </summary>
    public const int CopyCapabilityFieldNumber = 10;
    private bool hasCopyCapability;
    private global::Elravo.Common.Descriptor.BaseFunc.CopyCapability copyCapability_;
    public bool HasCopyCapability {
      get { return hasCopyCapability; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.CopyCapability CopyCapability {
      get { return copyCapability_ ?? global::Elravo.Common.Descriptor.BaseFunc.CopyCapability.DefaultInstance; }
    }

    /// <summary>
    /// Field 11, tag 90. It has the same ScanParam type as fields 2 and 12, and parsing and merging
    /// keep the three apart by tag and by flag.
    /// </summary>
    public const int PresetPhotoScanParamFieldNumber = 11;
    private bool hasPresetPhotoScanParam;
    private global::Elravo.Common.Descriptor.BaseFunc.ScanParam presetPhotoScanParam_;
    public bool HasPresetPhotoScanParam {
      get { return hasPresetPhotoScanParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ScanParam PresetPhotoScanParam {
      get { return presetPhotoScanParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance; }
    }

    /// <summary>
    /// Field 12, tag 98, the third ScanParam-typed field.
    /// </summary>
    public const int PresetDocumentScanParamFieldNumber = 12;
    private bool hasPresetDocumentScanParam;
    private global::Elravo.Common.Descriptor.BaseFunc.ScanParam presetDocumentScanParam_;
    public bool HasPresetDocumentScanParam {
      get { return hasPresetDocumentScanParam; }
    }
    public global::Elravo.Common.Descriptor.BaseFunc.ScanParam PresetDocumentScanParam {
      get { return presetDocumentScanParam_ ?? global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance; }
    }

    /// <summary>
    /// Field 13, an enum sent as a varint with tag 104 = 13 &lt;&lt; 3 | 0.
    /// </summary>
    public const int PresetTypeFieldNumber = 13;
    private bool hasPresetType;
    /// <summary>
    /// PresetSettingType.NULL is the unset value; Builder.ClearPresetType restores it.
    /// </summary>
    private global::Elravo.Common.Descriptor.Element.PresetSettingType presetType_ = global::Elravo.Common.Descriptor.Element.PresetSettingType.NULL;
    public bool HasPresetType {
      get { return hasPresetType; }
    }
    public global::Elravo.Common.Descriptor.Element.PresetSettingType PresetType {
      get { return presetType_; }
    }

    /// <summary>
    /// Field 14, bool, tag 112 = 14 &lt;&lt; 3 | 0, which still fits in one varint byte.
    /// </summary>
    public const int IsSerialNumberNeverConnectedBeforeFieldNumber = 14;
    private bool hasIsSerialNumberNeverConnectedBefore;
    /// <summary>
    /// Defaults to false. The has-flag separates an explicit false, which is written as 2 bytes,
    /// from an unset field, which writes nothing.
    /// </summary>
    private bool isSerialNumberNeverConnectedBefore_ = false;
    public bool HasIsSerialNumberNeverConnectedBefore {
      get { return hasIsSerialNumberNeverConnectedBefore; }
    }
    public bool IsSerialNumberNeverConnectedBefore {
      get { return isSerialNumberNeverConnectedBefore_; }
    }

    /// <summary>
    /// Field 15, bool, tag 120. This is the last field whose tag fits in one varint byte, since
    /// every tag from 128 up needs two.
    /// </summary>
    public const int IsSerialNumberNeverConnectedViaNetworkBeforeFieldNumber = 15;
    private bool hasIsSerialNumberNeverConnectedViaNetworkBefore;
    private bool isSerialNumberNeverConnectedViaNetworkBefore_ = false;
    public bool HasIsSerialNumberNeverConnectedViaNetworkBefore {
      get { return hasIsSerialNumberNeverConnectedViaNetworkBefore; }
    }
    public bool IsSerialNumberNeverConnectedViaNetworkBefore {
      get { return isSerialNumberNeverConnectedViaNetworkBefore_; }
    }

    /// <summary>
    /// Field 16, nested message, tag 130 = 16 &lt;&lt; 3 | 2. From here on every field's tag takes
    /// two bytes on the wire.
    /// </summary>
    public const int ServiceInformationFieldNumber = 16;
    private bool hasServiceInformation;
    private global::Elravo.Common.Descriptor.Device.ServiceInformation serviceInformation_;
    public bool HasServiceInformation {
      get { return hasServiceInformation; }
    }
    public global::Elravo.Common.Descriptor.Device.ServiceInformation ServiceInformation {
      get { return serviceInformation_ ?? global::Elravo.Common.Descriptor.Device.ServiceInformation.DefaultInstance; }
    }

    /// <summary>
    /// Field 17, bool, tag 136. A present value costs 2 tag bytes plus 1 value byte, so 3 bytes in
    /// total.
    /// </summary>
    public const int IsServiceIntroductionShowFieldNumber = 17;
    private bool hasIsServiceIntroductionShow;
    private bool isServiceIntroductionShow_ = false;
    public bool HasIsServiceIntroductionShow {
      get { return hasIsServiceIntroductionShow; }
    }
    public bool IsServiceIntroductionShow {
      get { return isServiceIntroductionShow_; }
    }

    /// <summary>
    /// Field 18, nested message, tag 146.
    /// </summary>
    public const int ButtonRegistrationSettingInfoFieldNumber = 18;
    private bool hasButtonRegistrationSettingInfo;
    private global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo buttonRegistrationSettingInfo_;
    public bool HasButtonRegistrationSettingInfo {
      get { return hasButtonRegistrationSettingInfo; }
    }
    public global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo ButtonRegistrationSettingInfo {
      get { return buttonRegistrationSettingInfo_ ?? global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.DefaultInstance; }
    }

    /// <summary>
    /// Field 19, nested message, tag 154.
    /// </summary>
    public const int UserAuthenticationInfoFieldNumber = 19;
    private bool hasUserAuthenticationInfo;
    private global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo userAuthenticationInfo_;
    public bool HasUserAuthenticationInfo {
      get { return hasUserAuthenticationInfo; }
    }
    public global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo UserAuthenticationInfo {
      get { return userAuthenticationInfo_ ?? global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo.DefaultInstance; }
    }

    /// <summary>
    /// Field 20, nested message, tag 162.
    /// </summary>
    public const int TemporaryUserAuthenticationInfoFieldNumber = 20;
    private bool hasTemporaryUserAuthenticationInfo;
    private global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo temporaryUserAuthenticationInfo_;
    public bool HasTemporaryUserAuthenticationInfo {
      get { return hasTemporaryUserAuthenticationInfo; }
    }
    public global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo TemporaryUserAuthenticationInfo {
      get { return temporaryUserAuthenticationInfo_ ?? global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo.DefaultInstance; }
    }

    /// <summary>
    /// Field 21, bool, tag 168.
    /// </summary>
    public const int IsWatchingFieldNumber = 21;
    private bool hasIsWatching;
    private bool isWatching_ = false;
    public bool HasIsWatching {
      get { return hasIsWatching; }
    }
    public bool IsWatching {
      get { return isWatching_; }
    }

    /// <summary>
    /// Field 22, bool, tag 176.
    /// </summary>
    public const int IsJustImportedFieldNumber = 22;
    private bool hasIsJustImported;
    private bool isJustImported_ = false;
    public bool HasIsJustImported {
      get { return hasIsJustImported; }
    }
    public bool IsJustImported {
      get { return isJustImported_; }
    }

    /// <summary>
    /// Field 23, int64 varint, tag 184.
    /// </summary>
    public const int FirmwareUpdateRejectedDateFieldNumber = 23;
    private bool hasFirmwareUpdateRejectedDate;
    /// <summary>
    /// Written as a plain varint. 0 takes one value byte and any negative value takes ten, so
    /// presence, not size, decides whether it is sent.
    /// </summary>
    private long firmwareUpdateRejectedDate_ = 0L;
    public bool HasFirmwareUpdateRejectedDate {
      get { return hasFirmwareUpdateRejectedDate; }
    }
    public long FirmwareUpdateRejectedDate {
      get { return firmwareUpdateRejectedDate_; }
    }

    /// <summary>
    /// Field 24, string, tag 194.
    /// </summary>
    public const int AppVersionFieldNumber = 24;
    private bool hasAppVersion;
    /// <summary>
    /// The empty string default keeps AppVersion non-null; HasAppVersion shows whether it was set.
    /// </summary>
    private string appVersion_ = "";
    public bool HasAppVersion {
      get { return hasAppVersion; }
    }
    public string AppVersion {
      get { return appVersion_; }
    }

    /// <summary>
    /// Field 25, bool, tag 200, the highest field number here.
    /// </summary>
    public const int IsBocBolLinkedFieldNumber = 25;
    private bool hasIsBocBolLinked;
    private bool isBocBolLinked_ = false;
    public bool HasIsBocBolLinked {
      get { return hasIsBocBolLinked; }
    }
    public bool IsBocBolLinked {
      get { return isBocBolLinked_; }
    }

    /// <summary>
    /// False when field 1 is absent, or when any present nested-message field is itself not
    /// initialized. Absent nested fields are skipped, because their getters would only return
    /// default instances. String, bytes, bool, int64 and enum fields never affect the result.
    /// </summary>
    public override bool IsInitialized {
      get {
        // The required-field check. A message parsed or built without field 1 fails here even when
        // every other field is fine.
        if (!hasDeviceInfo) return false;
        if (HasDeviceInfo) {
          // Recurses into the nested message's own required fields.
          if (!DeviceInfo.IsInitialized) return false;
        }
        if (HasScanParam) {
          if (!ScanParam.IsInitialized) return false;
        }
        if (HasPushScanSettingInfo) {
          if (!PushScanSettingInfo.IsInitialized) return false;
        }
        if (HasScanCapability) {
          if (!ScanCapability.IsInitialized) return false;
        }
        if (HasPrintCapability) {
          if (!PrintCapability.IsInitialized) return false;
        }
        if (HasScanActionSetting) {
          if (!ScanActionSetting.IsInitialized) return false;
        }
        if (HasCopyParam) {
          if (!CopyParam.IsInitialized) return false;
        }
        if (HasCopyCapability) {
          if (!CopyCapability.IsInitialized) return false;
        }
        if (HasPresetPhotoScanParam) {
          if (!PresetPhotoScanParam.IsInitialized) return false;
        }
        if (HasPresetDocumentScanParam) {
          if (!PresetDocumentScanParam.IsInitialized) return false;
        }
        if (HasServiceInformation) {
          if (!ServiceInformation.IsInitialized) return false;
        }
        if (HasButtonRegistrationSettingInfo) {
          if (!ButtonRegistrationSettingInfo.IsInitialized) return false;
        }
        if (HasUserAuthenticationInfo) {
          if (!UserAuthenticationInfo.IsInitialized) return false;
        }
        if (HasTemporaryUserAuthenticationInfo) {
          if (!TemporaryUserAuthenticationInfo.IsInitialized) return false;
        }
        // Reached only when field 1 is present and every present nested message reports itself
        // initialized.
        return true;
      }
    }

    /// <summary>
    /// Emits present fields in ascending field-number order, passing each field's number, its name
    /// (looked up by index in the sorted name array) and its value. Unknown fields kept from
    /// parsing come last. Absent fields produce no bytes, so an empty message writes nothing beyond
    /// its unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // The return value is unused. The call ensures memoizedSerializedSize is filled before any
      // bytes are written.
      CalcSerializedSize();
      // Local alias for the sorted names. Each index below must point at that field's position in
      // the sorted order, not at its field number.
      string[] field_names = _deviceContextContainerFieldNames;
      if (hasDeviceInfo) {
        // Index 5 is "device_info". Fields are written with WriteMessage, which prefixes the
        // nested message's length.
        output.WriteMessage(1, field_names[5], DeviceInfo);
      }
      if (hasScanParam) {
        // Index 20 is "scan_param", although the field number is 2, which shows why the indexes
        // must follow the sorted array.
        output.WriteMessage(2, field_names[20], ScanParam);
      }
      if (hasPushScanSettingInfo) {
        output.WriteMessage(3, field_names[17], PushScanSettingInfo);
      }
      if (hasSelectedDateIso8601) {
        // An empty but present string still writes 2 bytes: tag 34 and length 0.
        output.WriteString(4, field_names[21], SelectedDateIso8601);
      }
      if (hasDeviceIconImage) {
        // Index 4 is "device_icon_image"; the bytes go out with a length prefix.
        output.WriteBytes(5, field_names[4], DeviceIconImage);
      }
      if (hasScanCapability) {
        output.WriteMessage(6, field_names[19], ScanCapability);
      }
      if (hasPrintCapability) {
        output.WriteMessage(7, field_names[16], PrintCapability);
      }
      if (hasScanActionSetting) {
        output.WriteMessage(8, field_names[18], ScanActionSetting);
      }
      if (hasCopyParam) {
        output.WriteMessage(9, field_names[3], CopyParam);
      }
      if (hasCopyCapability) {
        output.WriteMessage(10, field_names[2], CopyCapability);
      }
      if (hasPresetPhotoScanParam) {
        // Fields 11 and 12 both hold ScanParam values, but they use their own numbers and names
        // (indexes 14 and 13).
        output.WriteMessage(11, field_names[14], PresetPhotoScanParam);
      }
      if (hasPresetDocumentScanParam) {
        output.WriteMessage(12, field_names[13], PresetDocumentScanParam);
      }
      if (hasPresetType) {
        // Passes the enum both as its int and as itself; the int is what becomes the varint. For
        // example, a value whose number is 2 is written as bytes 104, 2.
        output.WriteEnum(13, field_names[15], (int) PresetType, PresetType);
      }
      if (hasIsSerialNumberNeverConnectedBefore) {
        // A present false is still written, as bytes 112, 0.
        output.WriteBool(14, field_names[9], IsSerialNumberNeverConnectedBefore);
      }
      if (hasIsSerialNumberNeverConnectedViaNetworkBefore) {
        output.WriteBool(15, field_names[10], IsSerialNumberNeverConnectedViaNetworkBefore);
      }
      if (hasServiceInformation) {
        // Field 16 starts the two-byte tags: 130 is sent as 0x82 0x01 before the length prefix.
        output.WriteMessage(16, field_names[22], ServiceInformation);
      }
      if (hasIsServiceIntroductionShow) {
        output.WriteBool(17, field_names[11], IsServiceIntroductionShow);
      }
      if (hasButtonRegistrationSettingInfo) {
        output.WriteMessage(18, field_names[1], ButtonRegistrationSettingInfo);
      }
      if (hasUserAuthenticationInfo) {
        output.WriteMessage(19, field_names[24], UserAuthenticationInfo);
      }
      if (hasTemporaryUserAuthenticationInfo) {
        output.WriteMessage(20, field_names[23], TemporaryUserAuthenticationInfo);
      }
      if (hasIsWatching) {
        output.WriteBool(21, field_names[12], IsWatching);
      }
      if (hasIsJustImported) {
        output.WriteBool(22, field_names[8], IsJustImported);
      }
      if (hasFirmwareUpdateRejectedDate) {
        // Index 6 is "firmware_update_rejected_date", written as an int64 varint.
        output.WriteInt64(23, field_names[6], FirmwareUpdateRejectedDate);
      }
      if (hasAppVersion) {
        output.WriteString(24, field_names[0], AppVersion);
      }
      if (hasIsBocBolLinked) {
        // The last known field, index 7 "is_boc_bol_linked"; it is written as 3 bytes because of
        // its two-byte tag.
        output.WriteBool(25, field_names[7], IsBocBolLinked);
      }
      // Unknown fields from parsing, including PresetType numbers the enum does not define, go out
      // after the known fields, so they survive a parse-then-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cache for the byte size; -1 means not yet computed. A real size is never negative, so even
    /// an empty message, at 0 bytes, is cached.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Returns the cached size when there is one and computes it once otherwise. Callers such as
    /// length-prefixed writers can ask for it repeatedly at no cost.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums, for each present field, the size of its tag plus its encoded value, then adds the
    /// unknown fields. For example, a message holding only IsBocBolLinked = true and a DeviceInfo
    /// whose own size is 3 gives (2 + 1) + (1 + 1 + 3) = 8 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      // Repeats SerializedSize's cache check because WriteTo calls this method directly.
      if (size != -1) return size;

      // Counting starts only after a cache miss, so each instance walks its fields at most once.
      size = 0;
      if (hasDeviceInfo) {
        // ComputeMessageSize counts the tag, the length prefix and the nested message's own size.
        size += pb::CodedOutputStream.ComputeMessageSize(1, DeviceInfo);
      }
      if (hasScanParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, ScanParam);
      }
      if (hasPushScanSettingInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, PushScanSettingInfo);
      }
      if (hasSelectedDateIso8601) {
        // A present 10-character ASCII string costs 1 tag byte, 1 length byte and 10 data bytes,
        // so 12.
        size += pb::CodedOutputStream.ComputeStringSize(4, SelectedDateIso8601);
      }
      if (hasDeviceIconImage) {
        // A 300-byte image costs 1 tag byte, 2 length bytes (300 is at least 128) and 300 data
        // bytes, so 303.
        size += pb::CodedOutputStream.ComputeBytesSize(5, DeviceIconImage);
      }
      if (hasScanCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, ScanCapability);
      }
      if (hasPrintCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, PrintCapability);
      }
      if (hasScanActionSetting) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, ScanActionSetting);
      }
      if (hasCopyParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, CopyParam);
      }
      if (hasCopyCapability) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, CopyCapability);
      }
      if (hasPresetPhotoScanParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, PresetPhotoScanParam);
      }
      if (hasPresetDocumentScanParam) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, PresetDocumentScanParam);
      }
      if (hasPresetType) {
        // The size follows the enum's numeric value: small non-negative numbers take one byte
        // after the tag.
        size += pb::CodedOutputStream.ComputeEnumSize(13, (int) PresetType);
      }
      if (hasIsSerialNumberNeverConnectedBefore) {
        // One tag byte plus one value byte, so 2, whether the value is true or false.
        size += pb::CodedOutputStream.ComputeBoolSize(14, IsSerialNumberNeverConnectedBefore);
      }
      if (hasIsSerialNumberNeverConnectedViaNetworkBefore) {
        size += pb::CodedOutputStream.ComputeBoolSize(15, IsSerialNumberNeverConnectedViaNetworkBefore);
      }
      if (hasServiceInformation) {
        // From field 16 on, tags take two bytes, so nested messages here cost one byte more than
        // those in fields 1 to 15.
        size += pb::CodedOutputStream.ComputeMessageSize(16, ServiceInformation);
      }
      if (hasIsServiceIntroductionShow) {
        size += pb::CodedOutputStream.ComputeBoolSize(17, IsServiceIntroductionShow);
      }
      if (hasButtonRegistrationSettingInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(18, ButtonRegistrationSettingInfo);
      }
      if (hasUserAuthenticationInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(19, UserAuthenticationInfo);
      }
      if (hasTemporaryUserAuthenticationInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(20, TemporaryUserAuthenticationInfo);
      }
      if (hasIsWatching) {
        size += pb::CodedOutputStream.ComputeBoolSize(21, IsWatching);
      }
      if (hasIsJustImported) {
        size += pb::CodedOutputStream.ComputeBoolSize(22, IsJustImported);
      }
      if (hasFirmwareUpdateRejectedDate) {
        // int64 varint sizing: 0 takes 1 byte and a negative value takes 10, plus the 2-byte tag.
        size += pb::CodedOutputStream.ComputeInt64Size(23, FirmwareUpdateRejectedDate);
      }
      if (hasAppVersion) {
        size += pb::CodedOutputStream.ComputeStringSize(24, AppVersion);
      }
      if (hasIsBocBolLinked) {
        size += pb::CodedOutputStream.ComputeBoolSize(25, IsBocBolLinked);
      }
      // Unknown fields kept from parsing count toward the size because WriteTo writes them too.
      size += UnknownFields.SerializedSize;
      // Cached for later reads of SerializedSize and WriteTo.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Starts a fresh Builder, merges the whole input over the empty message and finishes with
    /// BuildParsed. Fields missing from the input therefore read as defaults.
    /// </summary>
    public static DeviceContextContainer ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// Passes the registry on; MergeFrom forwards it into every nested ReadMessage call.
    /// </summary>
    public static DeviceContextContainer ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Same as the ByteString form, for a plain byte array.
    /// </summary>
    public static DeviceContextContainer ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DeviceContextContainer ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Treats the rest of the stream as a single message with no length prefix.
    /// </summary>
    public static DeviceContextContainer ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DeviceContextContainer ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length before the message bytes, so several messages can follow one another
    /// in one stream. The plain Stream overload reads to the end instead.
    /// </summary>
    public static DeviceContextContainer ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static DeviceContextContainer ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reaches Builder.MergeFrom(ICodedInputStream), which supplies an empty extension registry.
    /// </summary>
    public static DeviceContextContainer ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DeviceContextContainer ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns this unchanged. The read-only state is tracked by Builder.resultIsReadOnly, not by
    /// the message itself.
    /// </summary>
    private DeviceContextContainer MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// The new builder shares DefaultInstance and copies nothing until its first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The builder shares this instance until its first mutation, when PrepareBuilder copies it, so
    /// editing the builder never alters this message.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    /// <summary>
    /// Instance form of CreateBuilder for base-class callers; it also starts from DefaultInstance.
    /// </summary>
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Shares the prototype read-only; the prototype is copied only when a setter, merge or parse
    /// first runs.
    /// </summary>
    public static Builder CreateBuilder(DeviceContextContainer prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DeviceContextContainer, Builder> {
      /// <summary>
      /// Lets the generic base builder return this builder under its concrete type for chaining.
      /// </summary>
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts shared and read-only, so a builder that is never changed allocates no message of
      /// its own.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Marking the given message read-only keeps setters from writing into an object its other
      /// holders still see.
      /// </summary>
      internal Builder(DeviceContextContainer cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared: DefaultInstance, a prototype, or a message already handed
      /// out by BuildPartial. While it is true, result must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;
      /// <summary>
      /// The message under construction. After PrepareBuilder it belongs to this builder alone
      /// until BuildPartial returns it.
      /// </summary>
      private DeviceContextContainer result;

      /// <summary>
      /// Copy-on-write. Every mutator calls this first. When result is shared it is replaced by a
      /// new empty message, and the old one's present fields are merged in.
      /// </summary>
      private DeviceContextContainer PrepareBuilder() {
        if (resultIsReadOnly) {
          DeviceContextContainer original = result;
          result = new DeviceContextContainer();
          // Cleared before MergeFrom(original), because that MergeFrom calls PrepareBuilder again.
          // With the flag still true, the builder would copy again and recurse without end.
          resultIsReadOnly = false;
          // Copies the old message's present fields and unknown fields. If the old message was
          // DefaultInstance, MergeFrom returns at once and leaves the fresh empty message.
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads result directly, without copying, so checking initialization never triggers
      /// PrepareBuilder.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so the base class always receives a private, writable
      /// message.
      /// </summary>
      protected override DeviceContextContainer MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current message instead of resetting its fields, so any message already returned
      /// by BuildPartial stays untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is simply shared with the new builder. A writable one is copied field
      /// by field, so the two builders never write into the same object. Nested messages are
      /// carried over by reference.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      /// <summary>
      /// The builder reports the same descriptor as the message class.
      /// </summary>
      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Application.DeviceContextContainer.Descriptor; }
      }

      /// <summary>
      /// Lets base-class code get the empty message from a builder.
      /// </summary>
      public override DeviceContextContainer DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Application.DeviceContextContainer.DefaultInstance; }
      }

      /// <summary>
      /// Does not check the required DeviceInfo. It marks result read-only, so a later setter
      /// copies it first rather than changing the returned message. Calling it twice with no change
      /// in between returns the same instance.
      /// </summary>
      public override DeviceContextContainer BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the typed, field-by-field path below. Any other message type
      /// goes to the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DeviceContextContainer) {
          return MergeFrom((DeviceContextContainer) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields present in other are taken over. Nested messages merge recursively, while strings,
      /// bytes, bools, the int64 and the enum overwrite. Fields absent in other keep this builder's
      /// values. For example, if this holds IsWatching = true and AppVersion "x", and other holds
      /// only AppVersion "y", the result has IsWatching true and AppVersion "y".
      /// </summary>
      public override Builder MergeFrom(DeviceContextContainer other) {
        // A reference comparison with the shared empty message. There is nothing to merge, and
        // skipping PrepareBuilder avoids copying a read-only result for no reason.
        if (other == global::Elravo.Common.Descriptor.Application.DeviceContextContainer.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDeviceInfo) {
          // Combines with any DeviceInfo already present instead of replacing it; see
          // MergeDeviceInfo.
          MergeDeviceInfo(other.DeviceInfo);
        }
        if (other.HasScanParam) {
          MergeScanParam(other.ScanParam);
        }
        if (other.HasPushScanSettingInfo) {
          MergePushScanSettingInfo(other.PushScanSettingInfo);
        }
        if (other.HasSelectedDateIso8601) {
          // Strings are replaced outright, never concatenated.
          SelectedDateIso8601 = other.SelectedDateIso8601;
        }
        if (other.HasDeviceIconImage) {
          DeviceIconImage = other.DeviceIconImage;
        }
        if (other.HasScanCapability) {
          MergeScanCapability(other.ScanCapability);
        }
        if (other.HasPrintCapability) {
          MergePrintCapability(other.PrintCapability);
        }
        if (other.HasScanActionSetting) {
          MergeScanActionSetting(other.ScanActionSetting);
        }
        if (other.HasCopyParam) {
          MergeCopyParam(other.CopyParam);
        }
        if (other.HasCopyCapability) {
          MergeCopyCapability(other.CopyCapability);
        }
        if (other.HasPresetPhotoScanParam) {
          MergePresetPhotoScanParam(other.PresetPhotoScanParam);
        }
        if (other.HasPresetDocumentScanParam) {
          MergePresetDocumentScanParam(other.PresetDocumentScanParam);
        }
        if (other.HasPresetType) {
          // The enum is copied as is, including a numeric value that PresetSettingType does not
          // name.
          PresetType = other.PresetType;
        }
        if (other.HasIsSerialNumberNeverConnectedBefore) {
          IsSerialNumberNeverConnectedBefore = other.IsSerialNumberNeverConnectedBefore;
        }
        if (other.HasIsSerialNumberNeverConnectedViaNetworkBefore) {
          IsSerialNumberNeverConnectedViaNetworkBefore = other.IsSerialNumberNeverConnectedViaNetworkBefore;
        }
        if (other.HasServiceInformation) {
          MergeServiceInformation(other.ServiceInformation);
        }
        if (other.HasIsServiceIntroductionShow) {
          IsServiceIntroductionShow = other.IsServiceIntroductionShow;
        }
        if (other.HasButtonRegistrationSettingInfo) {
          MergeButtonRegistrationSettingInfo(other.ButtonRegistrationSettingInfo);
        }
        if (other.HasUserAuthenticationInfo) {
          MergeUserAuthenticationInfo(other.UserAuthenticationInfo);
        }
        if (other.HasTemporaryUserAuthenticationInfo) {
          MergeTemporaryUserAuthenticationInfo(other.TemporaryUserAuthenticationInfo);
        }
        if (other.HasIsWatching) {
          IsWatching = other.IsWatching;
        }
        if (other.HasIsJustImported) {
          IsJustImported = other.IsJustImported;
        }
        if (other.HasFirmwareUpdateRejectedDate) {
          FirmwareUpdateRejectedDate = other.FirmwareUpdateRejectedDate;
        }
        if (other.HasAppVersion) {
          AppVersion = other.AppVersion;
        }
        if (other.HasIsBocBolLinked) {
          IsBocBolLinked = other.IsBocBolLinked;
        }
        // Unknown fields of both messages are kept, so both reappear when the result is written.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Uses ExtensionRegistry.Empty, so nested ReadMessage calls see no registered extensions.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags fill result
      /// directly or through nested builders, and all others collect in a lazily created
      /// unknown-field builder. That builder is assigned back to UnknownFields only on exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Stays null until the first unknown field, so inputs with only known fields never rebuild
        // UnknownFields.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the input identified the field by name, not by
          // number. The name is looked up to recover the numeric tag.
          if(tag == 0 && field_name != null) {
            // The ordinal comparer matches the array's sort order; a negative result means the
            // name is not a field of this message.
            int field_ordinal = global::System.Array.BinarySearch(_deviceContextContainerFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _deviceContextContainerFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // Seeded from the current UnknownFields, so fields kept from earlier merges are
                // not lost.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              // Skips the switch because tag is still 0, which would otherwise hit the invalid-tag
              // case.
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A numeric tag of 0 is never valid on the wire, so input that reaches here is
              // rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // When this message is read as a group, the end-group tag finishes it. Unknown
              // fields are stored here because this early return skips the common exit below.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // For example, a varint field 26 (tag 208) lands here and is kept, so writing the
              // message later re-emits it.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // If field 1 is already set, its value seeds the sub-builder, so a second occurrence
              // in the input merges into the first instead of replacing it.
              global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Builder subBuilder = global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.CreateBuilder();
              if (result.hasDeviceInfo) {
                subBuilder.MergeFrom(DeviceInfo);
              }
              // Reads the length prefix, then fills the sub-builder from exactly that many bytes,
              // forwarding the registry.
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial skips the nested required-field checks, leaving them to this
              // message's IsInitialized. The property setter also sets hasDeviceInfo.
              DeviceInfo = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder();
              if (result.hasScanParam) {
                subBuilder.MergeFrom(ScanParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Same merge-on-repeat pattern as field 1, applied to field 2's own storage.
              ScanParam = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Builder subBuilder = global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.CreateBuilder();
              if (result.hasPushScanSettingInfo) {
                subBuilder.MergeFrom(PushScanSettingInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PushScanSettingInfo = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              // Reads straight into result's backing field. The has-flag takes ReadString's return
              // value instead of going through the setter's null check.
              result.hasSelectedDateIso8601 = input.ReadString(ref result.selectedDateIso8601_);
              break;
            }
            case 42: {
              // Bytes are read the same way: straight into the field, with the flag taken from
              // ReadBytes.
              result.hasDeviceIconImage = input.ReadBytes(ref result.deviceIconImage_);
              break;
            }
            case 50: {
              global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.CreateBuilder();
              if (result.hasScanCapability) {
                subBuilder.MergeFrom(ScanCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScanCapability = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.CreateBuilder();
              if (result.hasPrintCapability) {
                subBuilder.MergeFrom(PrintCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PrintCapability = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              global::Elravo.Common.Descriptor.Application.ScanActionSetting.Builder subBuilder = global::Elravo.Common.Descriptor.Application.ScanActionSetting.CreateBuilder();
              if (result.hasScanActionSetting) {
                subBuilder.MergeFrom(ScanActionSetting);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ScanActionSetting = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyParam.CreateBuilder();
              if (result.hasCopyParam) {
                subBuilder.MergeFrom(CopyParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CopyParam = subBuilder.BuildPartial();
              break;
            }
            case 82: {
              global::Elravo.Common.Descriptor.BaseFunc.CopyCapability.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.CopyCapability.CreateBuilder();
              if (result.hasCopyCapability) {
                subBuilder.MergeFrom(CopyCapability);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CopyCapability = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              // Field 11 shares ScanParam's type with tags 18 and 98, but seeds from and stores
              // into PresetPhotoScanParam only.
              global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder();
              if (result.hasPresetPhotoScanParam) {
                subBuilder.MergeFrom(PresetPhotoScanParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PresetPhotoScanParam = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              // Field 12 merges only with an earlier PresetDocumentScanParam, never with fields 2
              // or 11.
              global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder subBuilder = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder();
              if (result.hasPresetDocumentScanParam) {
                subBuilder.MergeFrom(PresetDocumentScanParam);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PresetDocumentScanParam = subBuilder.BuildPartial();
              break;
            }
            case 104: {
              object unknown;
              // True means a defined value was stored into presetType_. False with an int in
              // unknown means the number is not a defined value; PresetType and its has-flag then
              // keep whatever they held before.
              if(input.ReadEnum(ref result.presetType_, out unknown)) {
                result.hasPresetType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                // Stored under field 13 as a varint, so WriteTo re-emits it. For example, if 99
                // were not a defined value, it would be written back as bytes 104, 99.
                unknownFields.MergeVarintField(13, (ulong)(int)unknown);
              }
              break;
            }
            case 112: {
              // Bools are read straight into result; a present false still sets the has-flag.
              result.hasIsSerialNumberNeverConnectedBefore = input.ReadBool(ref result.isSerialNumberNeverConnectedBefore_);
              break;
            }
            case 120: {
              result.hasIsSerialNumberNeverConnectedViaNetworkBefore = input.ReadBool(ref result.isSerialNumberNeverConnectedViaNetworkBefore_);
              break;
            }
            case 130: {
              global::Elravo.Common.Descriptor.Device.ServiceInformation.Builder subBuilder = global::Elravo.Common.Descriptor.Device.ServiceInformation.CreateBuilder();
              // Field 16 arrives with the two-byte tag 130 and follows the same merge-on-repeat
              // pattern.
              if (result.hasServiceInformation) {
                subBuilder.MergeFrom(ServiceInformation);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ServiceInformation = subBuilder.BuildPartial();
              break;
            }
            case 136: {
              result.hasIsServiceIntroductionShow = input.ReadBool(ref result.isServiceIntroductionShow_);
              break;
            }
            case 146: {
              global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Builder subBuilder = global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.CreateBuilder();
              if (result.hasButtonRegistrationSettingInfo) {
                subBuilder.MergeFrom(ButtonRegistrationSettingInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ButtonRegistrationSettingInfo = subBuilder.BuildPartial();
              break;
            }
            case 154: {
              global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo.Builder subBuilder = global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo.CreateBuilder();
              if (result.hasUserAuthenticationInfo) {
                subBuilder.MergeFrom(UserAuthenticationInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              UserAuthenticationInfo = subBuilder.BuildPartial();
              break;
            }
            case 162: {
              global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo.Builder subBuilder = global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo.CreateBuilder();
              if (result.hasTemporaryUserAuthenticationInfo) {
                subBuilder.MergeFrom(TemporaryUserAuthenticationInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              TemporaryUserAuthenticationInfo = subBuilder.BuildPartial();
              break;
            }
            case 168: {
              result.hasIsWatching = input.ReadBool(ref result.isWatching_);
              break;
            }
            case 176: {
              result.hasIsJustImported = input.ReadBool(ref result.isJustImported_);
              break;
            }
            case 184: {
              // The int64 varint is read into the field; a later occurrence overwrites an earlier
              // one.
              result.hasFirmwareUpdateRejectedDate = input.ReadInt64(ref result.firmwareUpdateRejectedDate_);
              break;
            }
            case 194: {
              // A later occurrence of field 24 replaces an earlier one, as for every string field.
              result.hasAppVersion = input.ReadString(ref result.appVersion_);
              break;
            }
            case 200: {
              // Field 25 is the last known tag; any higher field number goes to the default case.
              result.hasIsBocBolLinked = input.ReadBool(ref result.isBocBolLinked_);
              break;
            }
          }
        }

        // Normal end of input: the collected unknown fields replace UnknownFields once, here.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result without PrepareBuilder, so a query never copies a shared message.
      /// </summary>
      public bool HasDeviceInfo {
        get { return result.hasDeviceInfo; }
      }
      /// <summary>
      /// The getter falls back to DefaultInstance when the field is unset. The setter runs
      /// SetDeviceInfo, so assigning null is rejected.
      /// </summary>
      public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability DeviceInfo {
        get { return result.DeviceInfo; }
        set { SetDeviceInfo(value); }
      }
      /// <summary>
      /// Replaces field 1 outright, with no merge. ThrowIfNull runs before PrepareBuilder, so a
      /// rejected null leaves the builder unchanged.
      /// </summary>
      public Builder SetDeviceInfo(global::Elravo.Common.Descriptor.Device.DeviceInfoCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeviceInfo = true;
        result.deviceInfo_ = value;
        return this;
      }
      /// <summary>
      /// Stores whatever builderForValue.Build() returns at this moment, so any checks Build makes
      /// happen here rather than at this builder's own build.
      /// </summary>
      public Builder SetDeviceInfo(global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDeviceInfo = true;
        result.deviceInfo_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Merges value into an existing, non-default DeviceInfo, with value's present fields
      /// winning. Otherwise value is stored as is. The has-flag ends up true either way.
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
      /// Null backing makes the getter fall back to DefaultInstance. Because field 1 is required,
      /// the message fails IsInitialized again until it is set.
      /// </summary>
      public Builder ClearDeviceInfo() {
        PrepareBuilder();
        result.hasDeviceInfo = false;
        result.deviceInfo_ = null;
        return this;
      }

      public bool HasScanParam {
        get { return result.hasScanParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ScanParam ScanParam {
        get { return result.ScanParam; }
        set { SetScanParam(value); }
      }
      /// <summary>
      /// Replaces field 2; fields 11 and 12 are untouched even though they hold the same type.
      /// </summary>
      public Builder SetScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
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
        result.scanParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Same combine-or-take rule as MergeDeviceInfo, applied to field 2's storage.
      /// </summary>
      public Builder MergeScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScanParam &&
            result.scanParam_ != global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance) {
            result.scanParam_ = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder(result.scanParam_).MergeFrom(value).BuildPartial();
        } else {
          result.scanParam_ = value;
        }
        result.hasScanParam = true;
        return this;
      }
      /// <summary>
      /// Afterwards WriteTo emits no tag 18, and IsInitialized no longer examines this field.
      /// </summary>
      public Builder ClearScanParam() {
        PrepareBuilder();
        result.hasScanParam = false;
        result.scanParam_ = null;
        return this;
      }

      public bool HasPushScanSettingInfo {
        get { return result.hasPushScanSettingInfo; }
      }
      public global::Elravo.Common.Descriptor.Application.PushScanSettingInfo PushScanSettingInfo {
        get { return result.PushScanSettingInfo; }
        set { SetPushScanSettingInfo(value); }
      }
      /// <summary>
      /// Replaces field 3 outright after the null check.
      /// </summary>
      public Builder SetPushScanSettingInfo(global::Elravo.Common.Descriptor.Application.PushScanSettingInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPushScanSettingInfo = true;
        result.pushScanSettingInfo_ = value;
        return this;
      }
      public Builder SetPushScanSettingInfo(global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPushScanSettingInfo = true;
        result.pushScanSettingInfo_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing non-default field 3; otherwise stores value.
      /// </summary>
      public Builder MergePushScanSettingInfo(global::Elravo.Common.Descriptor.Application.PushScanSettingInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPushScanSettingInfo &&
            result.pushScanSettingInfo_ != global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.DefaultInstance) {
            result.pushScanSettingInfo_ = global::Elravo.Common.Descriptor.Application.PushScanSettingInfo.CreateBuilder(result.pushScanSettingInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.pushScanSettingInfo_ = value;
        }
        result.hasPushScanSettingInfo = true;
        return this;
      }
      /// <summary>
      /// Removes field 3 from output and from the IsInitialized checks.
      /// </summary>
      public Builder ClearPushScanSettingInfo() {
        PrepareBuilder();
        result.hasPushScanSettingInfo = false;
        result.pushScanSettingInfo_ = null;
        return this;
      }

      public bool HasSelectedDateIso8601 {
        get { return result.hasSelectedDateIso8601; }
      }
      public string SelectedDateIso8601 {
        get { return result.SelectedDateIso8601; }
        set { SetSelectedDateIso8601(value); }
      }
      /// <summary>
      /// Null is rejected. An empty string is allowed and, with the flag set, is written as tag 34
      /// with length 0.
      /// </summary>
      public Builder SetSelectedDateIso8601(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSelectedDateIso8601 = true;
        result.selectedDateIso8601_ = value;
        return this;
      }
      /// <summary>
      /// Restores the empty-string default and clears the flag, so field 4 is no longer written.
      /// </summary>
      public Builder ClearSelectedDateIso8601() {
        PrepareBuilder();
        result.hasSelectedDateIso8601 = false;
        result.selectedDateIso8601_ = "";
        return this;
      }

      public bool HasDeviceIconImage {
        get { return result.hasDeviceIconImage; }
      }
      public pb::ByteString DeviceIconImage {
        get { return result.DeviceIconImage; }
        set { SetDeviceIconImage(value); }
      }
      /// <summary>
      /// Stores the given ByteString as is. An empty one is still written, as tag 42 and length 0.
      /// </summary>
      public Builder SetDeviceIconImage(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeviceIconImage = true;
        result.deviceIconImage_ = value;
        return this;
      }
      /// <summary>
      /// Restores ByteString.Empty and clears the flag.
      /// </summary>
      public Builder ClearDeviceIconImage() {
        PrepareBuilder();
        result.hasDeviceIconImage = false;
        result.deviceIconImage_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasScanCapability {
        get { return result.hasScanCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ScanCapability ScanCapability {
        get { return result.ScanCapability; }
        set { SetScanCapability(value); }
      }
      /// <summary>
      /// Replaces field 6 outright.
      /// </summary>
      public Builder SetScanCapability(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScanCapability = true;
        result.scanCapability_ = value;
        return this;
      }
      public Builder SetScanCapability(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScanCapability = true;
        result.scanCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing non-default field 6; otherwise stores value.
      /// </summary>
      public Builder MergeScanCapability(global::Elravo.Common.Descriptor.BaseFunc.ScanCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScanCapability &&
            result.scanCapability_ != global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.DefaultInstance) {
            result.scanCapability_ = global::Elravo.Common.Descriptor.BaseFunc.ScanCapability.CreateBuilder(result.scanCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.scanCapability_ = value;
        }
        result.hasScanCapability = true;
        return this;
      }
      /// <summary>
      /// Null backing; the getter falls back to ScanCapability.DefaultInstance.
      /// </summary>
      public Builder ClearScanCapability() {
        PrepareBuilder();
        result.hasScanCapability = false;
        result.scanCapability_ = null;
        return this;
      }

      public bool HasPrintCapability {
        get { return result.hasPrintCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.PrintCapability PrintCapability {
        get { return result.PrintCapability; }
        set { SetPrintCapability(value); }
      }
      /// <summary>
      /// Replaces field 7 outright.
      /// </summary>
      public Builder SetPrintCapability(global::Elravo.Common.Descriptor.BaseFunc.PrintCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPrintCapability = true;
        result.printCapability_ = value;
        return this;
      }
      public Builder SetPrintCapability(global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPrintCapability = true;
        result.printCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing non-default field 7; otherwise stores value.
      /// </summary>
      public Builder MergePrintCapability(global::Elravo.Common.Descriptor.BaseFunc.PrintCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPrintCapability &&
            result.printCapability_ != global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.DefaultInstance) {
            result.printCapability_ = global::Elravo.Common.Descriptor.BaseFunc.PrintCapability.CreateBuilder(result.printCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.printCapability_ = value;
        }
        result.hasPrintCapability = true;
        return this;
      }
      public Builder ClearPrintCapability() {
        PrepareBuilder();
        result.hasPrintCapability = false;
        result.printCapability_ = null;
        return this;
      }

      public bool HasScanActionSetting {
        get { return result.hasScanActionSetting; }
      }
      public global::Elravo.Common.Descriptor.Application.ScanActionSetting ScanActionSetting {
        get { return result.ScanActionSetting; }
        set { SetScanActionSetting(value); }
      }
      /// <summary>
      /// Replaces field 8 outright.
      /// </summary>
      public Builder SetScanActionSetting(global::Elravo.Common.Descriptor.Application.ScanActionSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasScanActionSetting = true;
        result.scanActionSetting_ = value;
        return this;
      }
      public Builder SetScanActionSetting(global::Elravo.Common.Descriptor.Application.ScanActionSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasScanActionSetting = true;
        result.scanActionSetting_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing non-default field 8; otherwise stores value.
      /// </summary>
      public Builder MergeScanActionSetting(global::Elravo.Common.Descriptor.Application.ScanActionSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasScanActionSetting &&
            result.scanActionSetting_ != global::Elravo.Common.Descriptor.Application.ScanActionSetting.DefaultInstance) {
            result.scanActionSetting_ = global::Elravo.Common.Descriptor.Application.ScanActionSetting.CreateBuilder(result.scanActionSetting_).MergeFrom(value).BuildPartial();
        } else {
          result.scanActionSetting_ = value;
        }
        result.hasScanActionSetting = true;
        return this;
      }
      public Builder ClearScanActionSetting() {
        PrepareBuilder();
        result.hasScanActionSetting = false;
        result.scanActionSetting_ = null;
        return this;
      }

      public bool HasCopyParam {
        get { return result.hasCopyParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyParam CopyParam {
        get { return result.CopyParam; }
        set { SetCopyParam(value); }
      }
      /// <summary>
      /// Replaces field 9 outright.
      /// </summary>
      public Builder SetCopyParam(global::Elravo.Common.Descriptor.BaseFunc.CopyParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCopyParam = true;
        result.copyParam_ = value;
        return this;
      }
      public Builder SetCopyParam(global::Elravo.Common.Descriptor.BaseFunc.CopyParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCopyParam = true;
        result.copyParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing non-default field 9; otherwise stores value.
      /// </summary>
      public Builder MergeCopyParam(global::Elravo.Common.Descriptor.BaseFunc.CopyParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCopyParam &&
            result.copyParam_ != global::Elravo.Common.Descriptor.BaseFunc.CopyParam.DefaultInstance) {
            result.copyParam_ = global::Elravo.Common.Descriptor.BaseFunc.CopyParam.CreateBuilder(result.copyParam_).MergeFrom(value).BuildPartial();
        } else {
          result.copyParam_ = value;
        }
        result.hasCopyParam = true;
        return this;
      }
      public Builder ClearCopyParam() {
        PrepareBuilder();
        result.hasCopyParam = false;
        result.copyParam_ = null;
        return this;
      }

      public bool HasCopyCapability {
        get { return result.hasCopyCapability; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.CopyCapability CopyCapability {
        get { return result.CopyCapability; }
        set { SetCopyCapability(value); }
      }
      /// <summary>
      /// Replaces field 10 outright.
      /// </summary>
      public Builder SetCopyCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCopyCapability = true;
        result.copyCapability_ = value;
        return this;
      }
      public Builder SetCopyCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyCapability.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCopyCapability = true;
        result.copyCapability_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing non-default field 10; otherwise stores value.
      /// </summary>
      public Builder MergeCopyCapability(global::Elravo.Common.Descriptor.BaseFunc.CopyCapability value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCopyCapability &&
            result.copyCapability_ != global::Elravo.Common.Descriptor.BaseFunc.CopyCapability.DefaultInstance) {
            result.copyCapability_ = global::Elravo.Common.Descriptor.BaseFunc.CopyCapability.CreateBuilder(result.copyCapability_).MergeFrom(value).BuildPartial();
        } else {
          result.copyCapability_ = value;
        }
        result.hasCopyCapability = true;
        return this;
      }
      public Builder ClearCopyCapability() {
        PrepareBuilder();
        result.hasCopyCapability = false;
        result.copyCapability_ = null;
        return this;
      }

      public bool HasPresetPhotoScanParam {
        get { return result.hasPresetPhotoScanParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ScanParam PresetPhotoScanParam {
        get { return result.PresetPhotoScanParam; }
        set { SetPresetPhotoScanParam(value); }
      }
      /// <summary>
      /// Replaces field 11 only; ScanParam and PresetDocumentScanParam keep their values.
      /// </summary>
      public Builder SetPresetPhotoScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPresetPhotoScanParam = true;
        result.presetPhotoScanParam_ = value;
        return this;
      }
      public Builder SetPresetPhotoScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPresetPhotoScanParam = true;
        result.presetPhotoScanParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines only with the field 11 value, never with the other two ScanParam fields.
      /// </summary>
      public Builder MergePresetPhotoScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPresetPhotoScanParam &&
            result.presetPhotoScanParam_ != global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance) {
            result.presetPhotoScanParam_ = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder(result.presetPhotoScanParam_).MergeFrom(value).BuildPartial();
        } else {
          result.presetPhotoScanParam_ = value;
        }
        result.hasPresetPhotoScanParam = true;
        return this;
      }
      public Builder ClearPresetPhotoScanParam() {
        PrepareBuilder();
        result.hasPresetPhotoScanParam = false;
        result.presetPhotoScanParam_ = null;
        return this;
      }

      public bool HasPresetDocumentScanParam {
        get { return result.hasPresetDocumentScanParam; }
      }
      public global::Elravo.Common.Descriptor.BaseFunc.ScanParam PresetDocumentScanParam {
        get { return result.PresetDocumentScanParam; }
        set { SetPresetDocumentScanParam(value); }
      }
      /// <summary>
      /// Replaces field 12 only.
      /// </summary>
      public Builder SetPresetDocumentScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPresetDocumentScanParam = true;
        result.presetDocumentScanParam_ = value;
        return this;
      }
      public Builder SetPresetDocumentScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPresetDocumentScanParam = true;
        result.presetDocumentScanParam_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines only with the field 12 value.
      /// </summary>
      public Builder MergePresetDocumentScanParam(global::Elravo.Common.Descriptor.BaseFunc.ScanParam value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPresetDocumentScanParam &&
            result.presetDocumentScanParam_ != global::Elravo.Common.Descriptor.BaseFunc.ScanParam.DefaultInstance) {
            result.presetDocumentScanParam_ = global::Elravo.Common.Descriptor.BaseFunc.ScanParam.CreateBuilder(result.presetDocumentScanParam_).MergeFrom(value).BuildPartial();
        } else {
          result.presetDocumentScanParam_ = value;
        }
        result.hasPresetDocumentScanParam = true;
        return this;
      }
      public Builder ClearPresetDocumentScanParam() {
        PrepareBuilder();
        result.hasPresetDocumentScanParam = false;
        result.presetDocumentScanParam_ = null;
        return this;
      }

      public bool HasPresetType {
        get { return result.hasPresetType; }
      }
      public global::Elravo.Common.Descriptor.Element.PresetSettingType PresetType {
        get { return result.PresetType; }
        set { SetPresetType(value); }
      }
      /// <summary>
      /// No null check, since the enum is a value type. Any numeric value cast to the enum is
      /// stored and written as is.
      /// </summary>
      public Builder SetPresetType(global::Elravo.Common.Descriptor.Element.PresetSettingType value) {
        PrepareBuilder();
        result.hasPresetType = true;
        result.presetType_ = value;
        return this;
      }
      /// <summary>
      /// Restores PresetSettingType.NULL and clears the flag, so tag 104 is no longer written.
      /// </summary>
      public Builder ClearPresetType() {
        PrepareBuilder();
        result.hasPresetType = false;
        result.presetType_ = global::Elravo.Common.Descriptor.Element.PresetSettingType.NULL;
        return this;
      }

      public bool HasIsSerialNumberNeverConnectedBefore {
        get { return result.hasIsSerialNumberNeverConnectedBefore; }
      }
      public bool IsSerialNumberNeverConnectedBefore {
        get { return result.IsSerialNumberNeverConnectedBefore; }
        set { SetIsSerialNumberNeverConnectedBefore(value); }
      }
      /// <summary>
      /// Any value marks the field present; false is written as bytes 112, 0.
      /// </summary>
      public Builder SetIsSerialNumberNeverConnectedBefore(bool value) {
        PrepareBuilder();
        result.hasIsSerialNumberNeverConnectedBefore = true;
        result.isSerialNumberNeverConnectedBefore_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag, so nothing is written for field 14, and resets the value to false.
      /// </summary>
      public Builder ClearIsSerialNumberNeverConnectedBefore() {
        PrepareBuilder();
        result.hasIsSerialNumberNeverConnectedBefore = false;
        result.isSerialNumberNeverConnectedBefore_ = false;
        return this;
      }

      public bool HasIsSerialNumberNeverConnectedViaNetworkBefore {
        get { return result.hasIsSerialNumberNeverConnectedViaNetworkBefore; }
      }
      public bool IsSerialNumberNeverConnectedViaNetworkBefore {
        get { return result.IsSerialNumberNeverConnectedViaNetworkBefore; }
        set { SetIsSerialNumberNeverConnectedViaNetworkBefore(value); }
      }
      /// <summary>
      /// Marks field 15 present; a true value is written as bytes 120, 1.
      /// </summary>
      public Builder SetIsSerialNumberNeverConnectedViaNetworkBefore(bool value) {
        PrepareBuilder();
        result.hasIsSerialNumberNeverConnectedViaNetworkBefore = true;
        result.isSerialNumberNeverConnectedViaNetworkBefore_ = value;
        return this;
      }
      public Builder ClearIsSerialNumberNeverConnectedViaNetworkBefore() {
        PrepareBuilder();
        result.hasIsSerialNumberNeverConnectedViaNetworkBefore = false;
        result.isSerialNumberNeverConnectedViaNetworkBefore_ = false;
        return this;
      }

      public bool HasServiceInformation {
        get { return result.hasServiceInformation; }
      }
      public global::Elravo.Common.Descriptor.Device.ServiceInformation ServiceInformation {
        get { return result.ServiceInformation; }
        set { SetServiceInformation(value); }
      }
      /// <summary>
      /// Replaces field 16 outright.
      /// </summary>
      public Builder SetServiceInformation(global::Elravo.Common.Descriptor.Device.ServiceInformation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasServiceInformation = true;
        result.serviceInformation_ = value;
        return this;
      }
      public Builder SetServiceInformation(global::Elravo.Common.Descriptor.Device.ServiceInformation.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasServiceInformation = true;
        result.serviceInformation_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing non-default field 16; otherwise stores value.
      /// </summary>
      public Builder MergeServiceInformation(global::Elravo.Common.Descriptor.Device.ServiceInformation value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasServiceInformation &&
            result.serviceInformation_ != global::Elravo.Common.Descriptor.Device.ServiceInformation.DefaultInstance) {
            result.serviceInformation_ = global::Elravo.Common.Descriptor.Device.ServiceInformation.CreateBuilder(result.serviceInformation_).MergeFrom(value).BuildPartial();
        } else {
          result.serviceInformation_ = value;
        }
        result.hasServiceInformation = true;
        return this;
      }
      public Builder ClearServiceInformation() {
        PrepareBuilder();
        result.hasServiceInformation = false;
        result.serviceInformation_ = null;
        return this;
      }

      public bool HasIsServiceIntroductionShow {
        get { return result.hasIsServiceIntroductionShow; }
      }
      public bool IsServiceIntroductionShow {
        get { return result.IsServiceIntroductionShow; }
        set { SetIsServiceIntroductionShow(value); }
      }
      /// <summary>
      /// Marks field 17 present, which costs 3 bytes on the wire because of its two-byte tag.
      /// </summary>
      public Builder SetIsServiceIntroductionShow(bool value) {
        PrepareBuilder();
        result.hasIsServiceIntroductionShow = true;
        result.isServiceIntroductionShow_ = value;
        return this;
      }
      public Builder ClearIsServiceIntroductionShow() {
        PrepareBuilder();
        result.hasIsServiceIntroductionShow = false;
        result.isServiceIntroductionShow_ = false;
        return this;
      }

      public bool HasButtonRegistrationSettingInfo {
        get { return result.hasButtonRegistrationSettingInfo; }
      }
      public global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo ButtonRegistrationSettingInfo {
        get { return result.ButtonRegistrationSettingInfo; }
        set { SetButtonRegistrationSettingInfo(value); }
      }
      /// <summary>
      /// Replaces field 18 outright.
      /// </summary>
      public Builder SetButtonRegistrationSettingInfo(global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasButtonRegistrationSettingInfo = true;
        result.buttonRegistrationSettingInfo_ = value;
        return this;
      }
      public Builder SetButtonRegistrationSettingInfo(global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasButtonRegistrationSettingInfo = true;
        result.buttonRegistrationSettingInfo_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing non-default field 18; otherwise stores value.
      /// </summary>
      public Builder MergeButtonRegistrationSettingInfo(global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasButtonRegistrationSettingInfo &&
            result.buttonRegistrationSettingInfo_ != global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.DefaultInstance) {
            result.buttonRegistrationSettingInfo_ = global::Elravo.Common.Descriptor.Application.ButtonRegistrationSettingInfo.CreateBuilder(result.buttonRegistrationSettingInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.buttonRegistrationSettingInfo_ = value;
        }
        result.hasButtonRegistrationSettingInfo = true;
        return this;
      }
      public Builder ClearButtonRegistrationSettingInfo() {
        PrepareBuilder();
        result.hasButtonRegistrationSettingInfo = false;
        result.buttonRegistrationSettingInfo_ = null;
        return this;
      }

      public bool HasUserAuthenticationInfo {
        get { return result.hasUserAuthenticationInfo; }
      }
      public global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo UserAuthenticationInfo {
        get { return result.UserAuthenticationInfo; }
        set { SetUserAuthenticationInfo(value); }
      }
      /// <summary>
      /// Replaces field 19 outright.
      /// </summary>
      public Builder SetUserAuthenticationInfo(global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUserAuthenticationInfo = true;
        result.userAuthenticationInfo_ = value;
        return this;
      }
      public Builder SetUserAuthenticationInfo(global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasUserAuthenticationInfo = true;
        result.userAuthenticationInfo_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing non-default field 19; otherwise stores value.
      /// </summary>
      public Builder MergeUserAuthenticationInfo(global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasUserAuthenticationInfo &&
            result.userAuthenticationInfo_ != global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo.DefaultInstance) {
            result.userAuthenticationInfo_ = global::Elravo.Common.Descriptor.Application.UserAuthenticationInfo.CreateBuilder(result.userAuthenticationInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.userAuthenticationInfo_ = value;
        }
        result.hasUserAuthenticationInfo = true;
        return this;
      }
      public Builder ClearUserAuthenticationInfo() {
        PrepareBuilder();
        result.hasUserAuthenticationInfo = false;
        result.userAuthenticationInfo_ = null;
        return this;
      }

      public bool HasTemporaryUserAuthenticationInfo {
        get { return result.hasTemporaryUserAuthenticationInfo; }
      }
      public global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo TemporaryUserAuthenticationInfo {
        get { return result.TemporaryUserAuthenticationInfo; }
        set { SetTemporaryUserAuthenticationInfo(value); }
      }
      /// <summary>
      /// Replaces field 20 outright; field 19 is separate storage and is not affected.
      /// </summary>
      public Builder SetTemporaryUserAuthenticationInfo(global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTemporaryUserAuthenticationInfo = true;
        result.temporaryUserAuthenticationInfo_ = value;
        return this;
      }
      public Builder SetTemporaryUserAuthenticationInfo(global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTemporaryUserAuthenticationInfo = true;
        result.temporaryUserAuthenticationInfo_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Combines with an existing non-default field 20; otherwise stores value.
      /// </summary>
      public Builder MergeTemporaryUserAuthenticationInfo(global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTemporaryUserAuthenticationInfo &&
            result.temporaryUserAuthenticationInfo_ != global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo.DefaultInstance) {
            result.temporaryUserAuthenticationInfo_ = global::Elravo.Common.Descriptor.Application.TemporaryUserAuthenticationInfo.CreateBuilder(result.temporaryUserAuthenticationInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.temporaryUserAuthenticationInfo_ = value;
        }
        result.hasTemporaryUserAuthenticationInfo = true;
        return this;
      }
      public Builder ClearTemporaryUserAuthenticationInfo() {
        PrepareBuilder();
        result.hasTemporaryUserAuthenticationInfo = false;
        result.temporaryUserAuthenticationInfo_ = null;
        return this;
      }

      public bool HasIsWatching {
        get { return result.hasIsWatching; }
      }
      public bool IsWatching {
        get { return result.IsWatching; }
        set { SetIsWatching(value); }
      }
      /// <summary>
      /// Marks field 21 present with the given value.
      /// </summary>
      public Builder SetIsWatching(bool value) {
        PrepareBuilder();
        result.hasIsWatching = true;
        result.isWatching_ = value;
        return this;
      }
      public Builder ClearIsWatching() {
        PrepareBuilder();
        result.hasIsWatching = false;
        result.isWatching_ = false;
        return this;
      }

      public bool HasIsJustImported {
        get { return result.hasIsJustImported; }
      }
      public bool IsJustImported {
        get { return result.IsJustImported; }
        set { SetIsJustImported(value); }
      }
      /// <summary>
      /// Marks field 22 present with the given value.
      /// </summary>
      public Builder SetIsJustImported(bool value) {
        PrepareBuilder();
        result.hasIsJustImported = true;
        result.isJustImported_ = value;
        return this;
      }
      public Builder ClearIsJustImported() {
        PrepareBuilder();
        result.hasIsJustImported = false;
        result.isJustImported_ = false;
        return this;
      }

      public bool HasFirmwareUpdateRejectedDate {
        get { return result.hasFirmwareUpdateRejectedDate; }
      }
      public long FirmwareUpdateRejectedDate {
        get { return result.FirmwareUpdateRejectedDate; }
        set { SetFirmwareUpdateRejectedDate(value); }
      }
      /// <summary>
      /// Accepts any long. For example, 0 encodes in 1 value byte and -1 in 10, each after the
      /// 2-byte tag 184.
      /// </summary>
      public Builder SetFirmwareUpdateRejectedDate(long value) {
        PrepareBuilder();
        result.hasFirmwareUpdateRejectedDate = true;
        result.firmwareUpdateRejectedDate_ = value;
        return this;
      }
      /// <summary>
      /// Resets to 0 and clears the flag, so a cleared field differs from an explicit 0, which is
      /// still written.
      /// </summary>
      public Builder ClearFirmwareUpdateRejectedDate() {
        PrepareBuilder();
        result.hasFirmwareUpdateRejectedDate = false;
        result.firmwareUpdateRejectedDate_ = 0L;
        return this;
      }

      public bool HasAppVersion {
        get { return result.hasAppVersion; }
      }
      public string AppVersion {
        get { return result.AppVersion; }
        set { SetAppVersion(value); }
      }
      /// <summary>
      /// Null is rejected by ThrowIfNull before PrepareBuilder; an empty string is stored and
      /// written.
      /// </summary>
      public Builder SetAppVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAppVersion = true;
        result.appVersion_ = value;
        return this;
      }
      public Builder ClearAppVersion() {
        PrepareBuilder();
        result.hasAppVersion = false;
        result.appVersion_ = "";
        return this;
      }

      public bool HasIsBocBolLinked {
        get { return result.hasIsBocBolLinked; }
      }
      public bool IsBocBolLinked {
        get { return result.IsBocBolLinked; }
        set { SetIsBocBolLinked(value); }
      }
      /// <summary>
      /// Marks field 25 present. True is written as the three bytes of tag 200 followed by 1.
      /// </summary>
      public Builder SetIsBocBolLinked(bool value) {
        PrepareBuilder();
        result.hasIsBocBolLinked = true;
        result.isBocBolLinked_ = value;
        return this;
      }
      public Builder ClearIsBocBolLinked() {
        PrepareBuilder();
        result.hasIsBocBolLinked = false;
        result.isBocBolLinked_ = false;
        return this;
      }

    }
    /// <summary>
    /// The ReferenceEquals result is discarded. Evaluating it reads the holder class's Descriptor
    /// property, so that class is initialized whenever this type is.
    /// </summary>
    static DeviceContextContainer() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Application.Proto.DeviceContextContainer.Descriptor, null);
    }
  }

}
#endregion Designer generated code
