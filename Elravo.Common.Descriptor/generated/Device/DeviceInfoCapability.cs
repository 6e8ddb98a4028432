// Generated from the FileDescriptorProto that Elravo.Common.Descriptor.Device.Proto.DeviceInfoCapability embeds, in the style of the other 031 message classes.
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace Elravo.Common.Descriptor.Device {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class DeviceInfoCapability : pb::GeneratedMessage<DeviceInfoCapability, DeviceInfoCapability.Builder> {
    private DeviceInfoCapability() { }
    private static readonly DeviceInfoCapability defaultInstance = new DeviceInfoCapability().MakeReadOnly();
    /// <summary>
    /// Field names kept in ordinal order so the parser can look a name up with Array.BinarySearch.
    /// Ordinal comparison puts uppercase letters before lowercase ones, which is why IsSupportIPS
    /// comes first. WriteTo picks names by position, for example index 16 for unique_id and 0 for
    /// IsSupportIPS, so inserting or reordering an entry shifts every one of those indexes as well
    /// as the pairing with the tag table below.
    /// </summary>
    private static readonly string[] _deviceInfoCapabilityFieldNames = new string[] { "IsSupportIPS", "bol_auth_paneltype", "category", "connection_info", "device_icon", "device_id", "device_state", "is_IPP_driver_is_used", "is_high_end_model", "is_new_firmware", "localization_country", "model_name", "number_of_buttons_for_button_registration", "panel_type", "serial_number", "supported_functions", "unique_id", "vendor_name" };
    /// <summary>
    /// Wire tags, paired by position with the names above; each is field number times eight plus
    /// wire type. Worked: unique_id is field 1, length-delimited (type 2), so 1*8+2 = 10;
    /// IsSupportIPS is field 14, varint (type 0), so 14*8 = 112; supported_functions holds 32, the
    /// unpacked form of field 4. The parser turns a matched name into one of these so the normal
    /// switch can handle it.
    /// </summary>
    private static readonly uint[] _deviceInfoCapabilityFieldTags = new uint[] { 112, 104, 40, 26, 82, 74, 56, 136, 144, 120, 130, 18, 96, 88, 66, 32, 10, 50 };
    /// <summary>
    /// The one shared empty message; its list is frozen by MakeReadOnly, and every Builder starts
    /// out pointing at it and copies before any write, so it stays empty.
    /// </summary>
    public static DeviceInfoCapability DefaultInstance {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Returns the same shared empty instance, so the base class can hand out a blank message of
    /// this type without allocating.
    /// </summary>
    public override DeviceInfoCapability DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    /// <summary>
    /// Lets the GeneratedMessage base return the concrete type instead of a base reference.
    /// </summary>
    protected override DeviceInfoCapability ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Comes from the Proto holder type; the static constructor at the bottom touches that type
    /// first so it is set up before any field access.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::Elravo.Common.Descriptor.Device.Proto.DeviceInfoCapability.internal__static_Elravo_Common_Descriptor_Device_DeviceInfoCapability__Descriptor; }
    }

    /// <summary>
    /// Lets the base class get and set fields by descriptor rather than through the typed
    /// properties below; it must list the same fields that this type declares.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<DeviceInfoCapability, DeviceInfoCapability.Builder> InternalFieldAccessors {
      get { return global::Elravo.Common.Descriptor.Device.Proto.DeviceInfoCapability.internal__static_Elravo_Common_Descriptor_Device_DeviceInfoCapability__FieldAccessorTable; }
    }

    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static partial class Types {
      /// <summary>
      /// Several members are aliases that hold another member's number: Copier, CopyTx and Copy all
      /// equal REMOTECOPY (10), and LocalPrinter, PrintTx and Print all equal PRINT (0). Only the
      /// number is stored and sent, so aliases cannot be told apart after a round trip, and
      /// Enum.ToString may return any name that shares a number. The numbers 19, 26, 38, 50, 53, 55
      /// and 59 belong to no member.
      /// </summary>
      public enum SupportFunction {
        PRINT = 0,
        SCAN = 1,
        FAX = 2,
        STATUS = 3,
        DATA_CONTROL = 4,
        ESPRINT = 5,
        WORKFLOW = 6,
        PHOENIX = 7,
        EWS = 8,
        HTTPOVERUSB = 9,
        REMOTECOPY = 10,
        BOCLOG = 11,
        MIBSETVIAPHOENIX = 12,
        BUTTONREGISTRATION = 13,
        FIRMWAREUPDATEVIAPHOENIX = 14,
        PJLVIAPHOENIX = 15,
        SupportScanToPc = 16,
        SupportFaxSend = 17,
        Boc = 18,
        /// <summary>
        /// Aliases REMOTECOPY, so SetSupportedFunctions with Copier writes 10 and a reader compares
        /// equal to REMOTECOPY.
        /// </summary>
        Copier = REMOTECOPY,
        CopyMono = 20,
        DeviceStatus = 21,
        EWB = 22,
        GetModelBitmap = 23,
        Led = 24,
        LedBridge = 25,
        LocalPrinter = PRINT,
        MachineSubscriptionManagement = 27,
        ONLINE_PRINT = 28,
        ONLINE_STATUS = 29,
        OpenEWS = 30,
        Others = 31,
        PushScan = 32,
        PushWrk = 33,
        RemotePrint = 34,
        RemoteScan = 35,
        RowEWS = 36,
        ScanKey = 37,
        Scanner = SCAN,
        Scanning = 39,
        SendToEmail = 40,
        SupportPushWorkflow = 41,
        WFNETA2 = 42,
        WIA_2_0_FAX = 43,
        WIA_2_0_SCAN = 44,
        CardFileV3 = 45,
        CardFileV2 = 46,
        FreeString = 47,
        // Named by Elravo.ADK (037/048) and not held above
        ButtonRegistrationForCenterUi = 48,
        /// <summary>
        /// Common here is 49; DeviceCategory has its own Common with 11, and the two never mix
        /// because they are different enum types.
        /// </summary>
        Common = 49,
        CopyTx = REMOTECOPY,
        DataControl = DATA_CONTROL,
        Discovery = 51,
        Ews = EWS,
        FaxRx = 52,
        FaxTx = FAX,
        PrintRx = 54,
        PrintTx = PRINT,
        SaveRx = 56,
        SaveTx = 57,
        ScanRx = 58,
        ScanTx = SCAN,
        /// <summary>
        /// SecurePrint sits at 60 because 59 would have been ScanTx, which instead aliases SCAN
        /// (1).
        /// </summary>
        SecurePrint = 60,
        // Named by Elravo.ADK (037/048) and not held above
        CheckLogo = 61,
        Copy = REMOTECOPY,
        Display = 62,
        Fax = FAX,
        FaxDeliveryOld = 63,
        Nfc = 64,
        PressButton = 65,
        Print = PRINT,
        PrintCore = 66,
        Scan = SCAN,
        ScanAlwaysView = 67,
        ScanCore = 68,
        StartJob = 69,
        StopJob = 70,
        HttpToUsb = 71,
        ScanView = 72,
        WorkflowCommandSystem = 73,
        // Named by the Mac app (006) and not held above
        Scanpush = 74,
        Scanpushfile = 75,
        // named by the Mac scan-key settings (006 ScanKeySettingDialogService)
        FUNC_FILE_PATH = 76,
        // named by the tray notifier (019)
        SupplyInfo = 77,
        MailSending = 78,
      }

      /// <summary>
      /// INKJET (0) is also what Category returns when the field was never set, so only HasCategory
      /// tells an explicit INKJET from an absent field. Mfp and MFP both alias
      /// MultiFunctionalPeripheral (25), while the lowercase mfp has its own number 31, so names
      /// that differ only in case compare unequal. PRINT aliases Printer (32) and Scanner aliases
      /// DOCUMENT_SCANNER (2); the numbers 22, 34 and 36 belong to no member.
      /// </summary>
      public enum DeviceCategory {
        INKJET = 0,
        LASER_OR_LED = 1,
        DOCUMENT_SCANNER = 2,
        THERMAL = 3,
        UNCLASSIFIED = 4,
        DEMONSTRATION = 5,
        Peripheral = 6,
        A4 = 7,
        Adf = 8,
        BhScanner = 9,
        Camera = 10,
        Common = 11,
        Driverless = 12,
        ElravoFine = 13,
        Fax = 14,
        FullScanApps = 15,
        Ink = 16,
        LASER = 17,
        Loadable = 18,
        MFPorSFP = 19,
        Mfc = 20,
        Mfd = 21,
        /// <summary>
        /// Refers forward to MultiFunctionalPeripheral, which C# allows inside one enum as long as
        /// no cycle forms; the value is 25.
        /// </summary>
        Mfp = MultiFunctionalPeripheral,
        Mionic2 = 23,
        MultiFunction = 24,
        MultiFunctionalPeripheral = 25,
        Osc = 26,
        ScanDevice = 27,
        Slm = 28,
        Toner = 29,
        Unknown = 30,
        /// <summary>
        /// Differs from Mfp only by case but carries 31, not 25, so a switch on Mfp does not match
        /// it.
        /// </summary>
        mfp = 31,
        Printer = 32,
        // Named by Elravo.ADK (037/048) and not held above
        FAX = 33,
        MFP = MultiFunctionalPeripheral,
        NOT_CONNECT = 35,
        PRINT = Printer,
        SCAN = 37,
        UNAVAILABLE = 38,
        // Named by Elravo.ADK (037/048) and not held above
        Others = 39,
        ReservedCategory = 40,
        Scanner = DOCUMENT_SCANNER,
        Smfp = 41,
        CopierMfp = 42,
        DeviceCategoryCopyone = 43,
        DeviceCategoryFaxone = 44,
        DeviceCategoryIndustrial = 45,
        DeviceCategoryMultifunction = 46,
        DeviceCategoryPrintone = 47,
        DeviceCategoryProduction = 48,
        DeviceCategoryScanone = 49,
        DeviceCategorySupply = 50,
        Multi = 51,
        SFP = 52,
      }

      /// <summary>
      /// VALIDATION_COMPLETED (0) is what DeviceState returns when the field is absent; check
      /// HasDeviceState before treating it as a real report.
      /// </summary>
      public enum DeviceState {
        VALIDATION_COMPLETED = 0,
        UPDATABLE = 1,
        Connected = 2,
        // Named by Elravo.ADK (037/048) and not held above
        BUSY = 3,
        IDLE = 4,
        // Named by Elravo.ADK (037/048) and not held above
        Available = 5,
        Unavailable = 6,


      }

      /// <summary>
      /// UNKNOWN (0) is the default when the field is absent. Mfp, Single and Color alias NONE (4),
      /// TALC (5) and K4 (3); for example, SetPanelType(PanelType.Single) writes 5, and the reader
      /// sees a value equal to TALC.
      /// </summary>
      public enum PanelType {
        UNKNOWN = 0,
        LED = 1,
        NOTLED = 2,
        // Named by Elravo.ADK (037/048) and not held above
        K4 = 3,
        NONE = 4,
        TALC = 5,
        // the ADK's two directions name the same panels differently (037)
        Mfp = NONE,
        Single = TALC,
        Color = K4,
        Lcd = 6,
        Smart = 7,
        // named by the Mac front end's device table (006 DeviceTableService_OEMbase)
        Monochrome = 8,
        ColorMfpHat = 9,

      }

      /// <summary>
      /// UNKNOWN_PANEL (0) is the default when the field is absent and is a different number from
      /// Unknown (15); BolAuthPanelTypeNone shares 28 with NONE.
      /// </summary>
      public enum BolAuthPanelType {
        UNKNOWN_PANEL = 0,
        TP = 1,
        EIGHTEEN_CUR = 2,
        ONE_LINE = 3,
        LED_2BUTTON = 4,
        LED_COLORBUTTON = 5,
        LED_WIFIBUTTON = 6,
        Cursor = 7,
        Lcd18 = 8,
        Led = 9,
        Led13Buttons = 10,
        Led17Buttons = 11,
        Led2Buttons = 12,
        Linear = 13,
        Noif = 14,
        Unknown = 15,
        // Named by Elravo.ADK (037/048) and not held above
        AXX = 16,
        BolAuthPanelTypeCopyLogout = 17,
        BolAuthPanelTypeCopyNegLogout = 18,
        BolAuthPanelTypeFaxLogout = 19,
        BolAuthPanelTypeFaxNegLogout = 20,
        BolAuthPanelTypeScanLogout = 21,
        BolAuthPanelTypeScanNegLogout = 22,
        GAD = 23,
        NAMEPLATEFE = 24,
        NAMEPLATEFW_16LINES = 25,
        NAMEPLATEFW_32LINES = 26,
        NAMEPLATEFW_5LINES = 27,
        NONE = 28,
        BolAuthPanelTypeNone = NONE,

      }

    }
    #endregion

    /// <summary>
    /// Field number 1 on the wire; the FieldNumber constants match the numbers passed to the Write
    /// and Compute calls below.
    /// </summary>
    public const int UniqueIdFieldNumber = 1;
    /// <summary>
    /// Each field keeps a has-flag beside its value, and the getter returns the value even when the
    /// flag is false. For example, a message parsed from bytes without field 1 has HasUniqueId
    /// false and UniqueId "". WriteTo and CalcSerializedSize test the flag, not the value, so an
    /// explicitly set empty string is still written.
    /// </summary>
    private bool hasUniqueId;
    private string uniqueId_ = "";
    public bool HasUniqueId {
      get { return hasUniqueId; }
    }
    public string UniqueId {
      get { return uniqueId_; }
    }

    public const int ModelNameFieldNumber = 2;
    private bool hasModelName;
    private string modelName_ = "";
    public bool HasModelName {
      get { return hasModelName; }
    }
    public string ModelName {
      get { return modelName_; }
    }

    public const int ConnectionInfoFieldNumber = 3;
    private bool hasConnectionInfo;
    private global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo connectionInfo_;
    public bool HasConnectionInfo {
      get { return hasConnectionInfo; }
    }
    public global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo ConnectionInfo {
      get { return connectionInfo_ ?? global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo.DefaultInstance; }
    }

    public const int SupportedFunctionsFieldNumber = 4;
    /// <summary>
    /// No has-flag: an empty list means the field is absent. The list stays writable while the
    /// instance belongs to a builder and is frozen by MakeReadOnly once the message is built.
    /// </summary>
    private pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction> supportedFunctions_ = new pbc::PopsicleList<global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction>();
    public scg::IList<global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction> SupportedFunctionsList {
      // Wraps the list in a read-only view, so changes have to go through a Builder.
      get { return pbc::Lists.AsReadOnly(supportedFunctions_); }
    }
    public int SupportedFunctionsCount {
      get { return supportedFunctions_.Count; }
    }
    /// <summary>
    /// An index outside 0 to Count-1 throws from the list indexer; nothing here checks it first.
    /// </summary>
    public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction GetSupportedFunctions(int index) {
      return supportedFunctions_[index];
    }

    public const int CategoryFieldNumber = 5;
    private bool hasCategory;
    /// <summary>
    /// Starts at INKJET, the zero member, which is also what ClearCategory restores.
    /// </summary>
    private global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory category_ = global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory.INKJET;
    public bool HasCategory {
      get { return hasCategory; }
    }
    public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory Category {
      get { return category_; }
    }

    public const int VendorNameFieldNumber = 6;
    private bool hasVendorName;
    private string vendorName_ = "";
    public bool HasVendorName {
      get { return hasVendorName; }
    }
    public string VendorName {
      get { return vendorName_; }
    }

    public const int DeviceStateFieldNumber = 7;
    private bool hasDeviceState;
    private global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceState deviceState_ = global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceState.VALIDATION_COMPLETED;
    public bool HasDeviceState {
      get { return hasDeviceState; }
    }
    public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceState DeviceState {
      get { return deviceState_; }
    }

    public const int SerialNumberFieldNumber = 8;
    private bool hasSerialNumber;
    private string serialNumber_ = "";
    public bool HasSerialNumber {
      get { return hasSerialNumber; }
    }
    public string SerialNumber {
      get { return serialNumber_; }
    }

    public const int DeviceIdFieldNumber = 9;
    private bool hasDeviceId;
    private string deviceId_ = "";
    public bool HasDeviceId {
      get { return hasDeviceId; }
    }
    public string DeviceId {
      get { return deviceId_; }
    }

    public const int DeviceIconFieldNumber = 10;
    private bool hasDeviceIcon;
    private string deviceIcon_ = "";
    public bool HasDeviceIcon {
      get { return hasDeviceIcon; }
    }
    public string DeviceIcon {
      get { return deviceIcon_; }
    }

    public const int PanelTypeFieldNumber = 11;
    private bool hasPanelType;
    private global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.PanelType panelType_ = global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.PanelType.UNKNOWN;
    public bool HasPanelType {
      get { return hasPanelType; }
    }
    public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.PanelType PanelType {
      get { return panelType_; }
    }

    public const int NumberOfButtonsForButtonRegistrationFieldNumber = 12;
    private bool hasNumberOfButtonsForButtonRegistration;
    /// <summary>
    /// Written as a protobuf int32 varint, so values 0 to 127 take one byte, and a negative count
    /// takes ten bytes under that encoding rule.
    /// </summary>
    private int numberOfButtonsForButtonRegistration_ = 0;
    public bool HasNumberOfButtonsForButtonRegistration {
      get { return hasNumberOfButtonsForButtonRegistration; }
    }
    public int NumberOfButtonsForButtonRegistration {
      get { return numberOfButtonsForButtonRegistration_; }
    }

    public const int BolAuthPaneltypeFieldNumber = 13;
    private bool hasBolAuthPaneltype;
    private global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType bolAuthPaneltype_ = global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType.UNKNOWN_PANEL;
    public bool HasBolAuthPaneltype {
      get { return hasBolAuthPaneltype; }
    }
    public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType BolAuthPaneltype {
      get { return bolAuthPaneltype_; }
    }

    public const int IsSupportIPSFieldNumber = 14;
    /// <summary>
    /// For bool fields, false is both the default and a valid value; only HasIsSupportIPS shows
    /// whether false was set on purpose.
    /// </summary>
    private bool hasIsSupportIPS;
    private bool isSupportIPS_ = false;
    public bool HasIsSupportIPS {
      get { return hasIsSupportIPS; }
    }
    public bool IsSupportIPS {
      get { return isSupportIPS_; }
    }

    public const int IsNewFirmwareFieldNumber = 15;
    private bool hasIsNewFirmware;
    private bool isNewFirmware_ = false;
    public bool HasIsNewFirmware {
      get { return hasIsNewFirmware; }
    }
    public bool IsNewFirmware {
      get { return isNewFirmware_; }
    }

    public const int LocalizationCountryFieldNumber = 16;
    private bool hasLocalizationCountry;
    /// <summary>
    /// Field 16 has tag 16*8+2 = 130, which is above 127 and so needs two varint bytes;
    /// ComputeStringSize includes that, as it does for tags 136 and 144 below.
    /// </summary>
    private string localizationCountry_ = "";
    public bool HasLocalizationCountry {
      get { return hasLocalizationCountry; }
    }
    public string LocalizationCountry {
      get { return localizationCountry_; }
    }

    public const int IsIPPDriverIsUsedFieldNumber = 17;
    private bool hasIsIPPDriverIsUsed;
    private bool isIPPDriverIsUsed_ = false;
    public bool HasIsIPPDriverIsUsed {
      get { return hasIsIPPDriverIsUsed; }
    }
    public bool IsIPPDriverIsUsed {
      get { return isIPPDriverIsUsed_; }
    }

    public const int IsHighEndModelFieldNumber = 18;
    private bool hasIsHighEndModel;
    private bool isHighEndModel_ = false;
    public bool HasIsHighEndModel {
      get { return hasIsHighEndModel; }
    }
    public bool IsHighEndModel {
      get { return isHighEndModel_; }
    }

    /// <summary>
    /// This message has no required fields of its own, so the answer depends only on the nested
    /// ConnectionInfo when it is present; a message with no connection info always reports true.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (HasConnectionInfo) {
          if (!ConnectionInfo.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Writes set fields in ascending field number and skips any field whose has-flag is false.
    /// CalcSerializedSize runs first so the size cache is filled before any bytes go out. Unknown
    /// fields are appended last, so data that was read but not understood survives a
    /// parse-and-write round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _deviceInfoCapabilityFieldNames;
      if (hasUniqueId) {
        output.WriteString(1, field_names[16], UniqueId);
      }
      if (hasModelName) {
        output.WriteString(2, field_names[11], ModelName);
      }
      if (hasConnectionInfo) {
        // The nested message is written with a length prefix, which needs its size; that size is
        // measured through ComputeMessageSize during CalcSerializedSize.
        output.WriteMessage(3, field_names[3], ConnectionInfo);
      }
      // Written only when non-empty, and in the unpacked form: each element gets its own tag 32
      // rather than one tag 34 with a length.
      if (supportedFunctions_.Count > 0) {
        output.WriteEnumArray(4, field_names[15], supportedFunctions_);
      }
      if (hasCategory) {
        // The cast to int is the number that goes on the wire; the enum value is passed as well
        // for writers that use names.
        output.WriteEnum(5, field_names[2], (int) Category, Category);
      }
      if (hasVendorName) {
        output.WriteString(6, field_names[17], VendorName);
      }
      if (hasDeviceState) {
        output.WriteEnum(7, field_names[6], (int) DeviceState, DeviceState);
      }
      if (hasSerialNumber) {
        output.WriteString(8, field_names[14], SerialNumber);
      }
      if (hasDeviceId) {
        output.WriteString(9, field_names[5], DeviceId);
      }
      if (hasDeviceIcon) {
        output.WriteString(10, field_names[4], DeviceIcon);
      }
      if (hasPanelType) {
        output.WriteEnum(11, field_names[13], (int) PanelType, PanelType);
      }
      if (hasNumberOfButtonsForButtonRegistration) {
        output.WriteInt32(12, field_names[12], NumberOfButtonsForButtonRegistration);
      }
      if (hasBolAuthPaneltype) {
        output.WriteEnum(13, field_names[1], (int) BolAuthPaneltype, BolAuthPaneltype);
      }
      if (hasIsSupportIPS) {
        output.WriteBool(14, field_names[0], IsSupportIPS);
      }
      if (hasIsNewFirmware) {
        output.WriteBool(15, field_names[9], IsNewFirmware);
      }
      if (hasLocalizationCountry) {
        output.WriteString(16, field_names[10], LocalizationCountry);
      }
      if (hasIsIPPDriverIsUsed) {
        output.WriteBool(17, field_names[7], IsIPPDriverIsUsed);
      }
      if (hasIsHighEndModel) {
        output.WriteBool(18, field_names[8], IsHighEndModel);
      }
      // Must stay last so that known fields keep their numbered order ahead of any preserved
      // unknown data.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet measured. The cache is never cleared, so it stays right only while the
    /// fields stay as they were when first measured.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        // Reuses the cached size when there is one; otherwise CalcSerializedSize measures and
        // stores it.
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums tag plus payload for every set field. Worked: UniqueId "ab" alone gives 1 tag byte, 1
    /// length byte and 2 bytes of text, so 4; adding IsSupportIPS true adds 1 tag byte and 1 value
    /// byte, for 6 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUniqueId) {
        size += pb::CodedOutputStream.ComputeStringSize(1, UniqueId);
      }
      if (hasModelName) {
        size += pb::CodedOutputStream.ComputeStringSize(2, ModelName);
      }
      if (hasConnectionInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, ConnectionInfo);
      }
      {
        // Worked: the list [PRINT, SCAN, FAX] has values 0, 1 and 2, each a one-byte varint, so
        // dataSize is 3. One tag byte per element adds 3, giving 6. The multiplier of 1 holds
        // because tag 32 fits in a single varint byte, and every member number here is below 128.
        int dataSize = 0;
        if (supportedFunctions_.Count > 0) {
          foreach (global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction element in supportedFunctions_) {
            dataSize += pb::CodedOutputStream.ComputeEnumSizeNoTag((int) element);
          }
          size += dataSize;
          size += 1 * supportedFunctions_.Count;
        }
      }
      if (hasCategory) {
        size += pb::CodedOutputStream.ComputeEnumSize(5, (int) Category);
      }
      if (hasVendorName) {
        size += pb::CodedOutputStream.ComputeStringSize(6, VendorName);
      }
      if (hasDeviceState) {
        size += pb::CodedOutputStream.ComputeEnumSize(7, (int) DeviceState);
      }
      if (hasSerialNumber) {
        size += pb::CodedOutputStream.ComputeStringSize(8, SerialNumber);
      }
      if (hasDeviceId) {
        size += pb::CodedOutputStream.ComputeStringSize(9, DeviceId);
      }
      if (hasDeviceIcon) {
        size += pb::CodedOutputStream.ComputeStringSize(10, DeviceIcon);
      }
      if (hasPanelType) {
        size += pb::CodedOutputStream.ComputeEnumSize(11, (int) PanelType);
      }
      if (hasNumberOfButtonsForButtonRegistration) {
        size += pb::CodedOutputStream.ComputeInt32Size(12, NumberOfButtonsForButtonRegistration);
      }
      if (hasBolAuthPaneltype) {
        size += pb::CodedOutputStream.ComputeEnumSize(13, (int) BolAuthPaneltype);
      }
      if (hasIsSupportIPS) {
        size += pb::CodedOutputStream.ComputeBoolSize(14, IsSupportIPS);
      }
      if (hasIsNewFirmware) {
        size += pb::CodedOutputStream.ComputeBoolSize(15, IsNewFirmware);
      }
      if (hasLocalizationCountry) {
        size += pb::CodedOutputStream.ComputeStringSize(16, LocalizationCountry);
      }
      if (hasIsIPPDriverIsUsed) {
        size += pb::CodedOutputStream.ComputeBoolSize(17, IsIPPDriverIsUsed);
      }
      if (hasIsHighEndModel) {
        size += pb::CodedOutputStream.ComputeBoolSize(18, IsHighEndModel);
      }
      // Includes preserved unknown fields so the total matches what WriteTo emits.
      size += UnknownFields.SerializedSize;
      // Stored before returning so the next SerializedSize call or WriteTo skips the recount.
      memoizedSerializedSize = size;
      return size;
    }
    /// <summary>
    /// Every ParseFrom overload starts a fresh builder, merges the input into it and then calls
    /// BuildParsed to get a frozen message; they differ only in the input source and in whether an
    /// extension registry is supplied.
    /// </summary>
    public static DeviceInfoCapability ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// The registry is passed down to nested ConnectionInfo parsing and to unknown-field parsing;
    /// this message reads no extensions itself.
    /// </summary>
    public static DeviceInfoCapability ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DeviceInfoCapability ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static DeviceInfoCapability ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static DeviceInfoCapability ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DeviceInfoCapability ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Expects a varint length before the message bytes, so several messages can follow one another
    /// on one stream and each call reads exactly one.
    /// </summary>
    public static DeviceInfoCapability ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static DeviceInfoCapability ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static DeviceInfoCapability ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static DeviceInfoCapability ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Freezes the only mutable member, the list; scalar fields have no public setters on the
    /// message, so once the builder lets go of the instance nothing can change it.
    /// </summary>
    private DeviceInfoCapability MakeReadOnly() {
      supportedFunctions_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder shares this instance and copies it only on its first change, so ToBuilder on
    /// an unmodified message costs no field copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(DeviceInfoCapability prototype) {
      return new Builder(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<DeviceInfoCapability, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      /// <summary>
      /// Starts on the shared default instance marked read-only, so creating a builder allocates no
      /// message until the first write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }
      /// <summary>
      /// Shares cloneFrom without copying; PrepareBuilder makes the copy on the first change, so
      /// cloneFrom is never altered.
      /// </summary>
      internal Builder(DeviceInfoCapability cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (the default instance, a prototype or an already built
      /// message) and must not be written to.
      /// </summary>
      private bool resultIsReadOnly;
      private DeviceInfoCapability result;

      /// <summary>
      /// Copy on write. Worked: with CreateBuilder(msg).SetModelName("x"), the first call finds
      /// resultIsReadOnly true, makes a new instance and merges every set field of msg into it, and
      /// the setter then writes "x" on the copy, leaving msg unchanged. The flag is cleared before
      /// MergeFrom because MergeFrom calls PrepareBuilder itself and would otherwise copy again
      /// without end.
      /// </summary>
      private DeviceInfoCapability PrepareBuilder() {
        if (resultIsReadOnly) {
          DeviceInfoCapability original = result;
          result = new DeviceInfoCapability();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Reads result directly, so checking does not force a copy.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder because the base class uses this to write, and writes must
      /// never reach a shared instance.
      /// </summary>
      protected override DeviceInfoCapability MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default rather than clearing fields in place, so messages built
      /// earlier keep their values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared between the two builders; a writable one is copied with
      /// MergeFrom so the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Descriptor; }
      }

      public override DeviceInfoCapability DefaultInstanceForType {
        get { return global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.DefaultInstance; }
      }

      /// <summary>
      /// Does not check IsInitialized. It hands out result and marks it read-only, so a later edit
      /// on this builder makes a new copy. Worked: SetModelName("a"), then m1 = BuildPartial(),
      /// then SetModelName("b") leaves m1 at "a". Two calls with no edit between them return the
      /// same instance.
      /// </summary>
      public override DeviceInfoCapability BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the typed path below; any other message goes through the base
      /// class's descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is DeviceInfoCapability) {
          return MergeFrom((DeviceInfoCapability) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalar fields from other overwrite ours only where other's has-flag is set, the list is
      /// appended, ConnectionInfo is merged field by field, and unknown fields are combined.
      /// </summary>
      public override Builder MergeFrom(DeviceInfoCapability other) {
        // Merging the empty default adds nothing, so it returns before PrepareBuilder and avoids a
        // needless copy.
        if (other == global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUniqueId) {
          UniqueId = other.UniqueId;
        }
        if (other.HasModelName) {
          ModelName = other.ModelName;
        }
        if (other.HasConnectionInfo) {
          MergeConnectionInfo(other.ConnectionInfo);
        }
        // Appends without removing duplicates: merging [PRINT] into a builder that already holds
        // [PRINT] leaves [PRINT, PRINT].
        if (other.supportedFunctions_.Count != 0) {
          result.supportedFunctions_.Add(other.supportedFunctions_);
        }
        if (other.HasCategory) {
          Category = other.Category;
        }
        if (other.HasVendorName) {
          VendorName = other.VendorName;
        }
        if (other.HasDeviceState) {
          DeviceState = other.DeviceState;
        }
        if (other.HasSerialNumber) {
          SerialNumber = other.SerialNumber;
        }
        if (other.HasDeviceId) {
          DeviceId = other.DeviceId;
        }
        if (other.HasDeviceIcon) {
          DeviceIcon = other.DeviceIcon;
        }
        if (other.HasPanelType) {
          PanelType = other.PanelType;
        }
        if (other.HasNumberOfButtonsForButtonRegistration) {
          NumberOfButtonsForButtonRegistration = other.NumberOfButtonsForButtonRegistration;
        }
        if (other.HasBolAuthPaneltype) {
          BolAuthPaneltype = other.BolAuthPaneltype;
        }
        if (other.HasIsSupportIPS) {
          IsSupportIPS = other.IsSupportIPS;
        }
        if (other.HasIsNewFirmware) {
          IsNewFirmware = other.IsNewFirmware;
        }
        if (other.HasLocalizationCountry) {
          LocalizationCountry = other.LocalizationCountry;
        }
        if (other.HasIsIPPDriverIsUsed) {
          IsIPPDriverIsUsed = other.IsIPPDriverIsUsed;
        }
        if (other.HasIsHighEndModel) {
          IsHighEndModel = other.IsHighEndModel;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag arrives. Known tags fill result
      /// directly; anything else is gathered in unknownFields, which is created on first need from
      /// the existing unknown fields so earlier ones are kept, and is stored back once at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that works by name rather than by number reports tag 0 with a field name; the
          // binary search maps the name to its wire tag so the switch below can treat it like
          // binary input.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_deviceInfoCapabilityFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _deviceInfoCapabilityFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // A name with no match is kept as an unknown field, and continue skips the switch
              // because there is no tag to dispatch on.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is not a valid protobuf tag, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside
              // another; the unknown fields collected so far are stored before returning.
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
              // ReadString returns whether a value was read, and that result becomes the has-flag,
              // so the flag and the value stay in step.
              result.hasUniqueId = input.ReadString(ref result.uniqueId_);
              break;
            }
            case 18: {
              result.hasModelName = input.ReadString(ref result.modelName_);
              break;
            }
            // If connection info is already present, the new bytes are merged into it rather than
            // replacing it, so a field 3 that appears twice combines both occurrences.
            case 26: {
              global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo.Builder subBuilder = global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo.CreateBuilder();
              if (result.hasConnectionInfo) {
                subBuilder.MergeFrom(ConnectionInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ConnectionInfo = subBuilder.BuildPartial();
              break;
            }
            // Accepts both encodings of field 4: tag 32 for one element at a time and tag 34 for
            // the packed form with a length. Numbers that ReadEnumArray does not report as members
            // come back in unknownItems and are kept as varints under field 4, so they are not
            // dropped.
            case 32:
            case 34: {
              scg::ICollection<object> unknownItems;
              input.ReadEnumArray<global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction>(tag, field_name, result.supportedFunctions_, out unknownItems);
              if (unknownItems != null) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                foreach (object rawValue in unknownItems)
                  if (rawValue is int)
                    unknownFields.MergeVarintField(4, (ulong)(int)rawValue);
              }
              break;
            }
            case 40: {
              object unknown;
              // When ReadEnum does not accept the number, category_ and hasCategory stay as they
              // were and the raw number goes to unknown field 5, so writing the message back still
              // carries it.
              if(input.ReadEnum(ref result.category_, out unknown)) {
                result.hasCategory = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(5, (ulong)(int)unknown);
              }
              break;
            }
            case 50: {
              result.hasVendorName = input.ReadString(ref result.vendorName_);
              break;
            }
            case 56: {
              object unknown;
              if(input.ReadEnum(ref result.deviceState_, out unknown)) {
                result.hasDeviceState = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(7, (ulong)(int)unknown);
              }
              break;
            }
            case 66: {
              result.hasSerialNumber = input.ReadString(ref result.serialNumber_);
              break;
            }
            case 74: {
              result.hasDeviceId = input.ReadString(ref result.deviceId_);
              break;
            }
            case 82: {
              result.hasDeviceIcon = input.ReadString(ref result.deviceIcon_);
              break;
            }
            case 88: {
              object unknown;
              if(input.ReadEnum(ref result.panelType_, out unknown)) {
                result.hasPanelType = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(11, (ulong)(int)unknown);
              }
              break;
            }
            case 96: {
              // The count is stored as read, without a range check; a negative number on the wire
              // becomes a negative count.
              result.hasNumberOfButtonsForButtonRegistration = input.ReadInt32(ref result.numberOfButtonsForButtonRegistration_);
              break;
            }
            case 104: {
              object unknown;
              if(input.ReadEnum(ref result.bolAuthPaneltype_, out unknown)) {
                result.hasBolAuthPaneltype = true;
              } else if(unknown is int) {
                if (unknownFields == null) {
                  unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
                }
                unknownFields.MergeVarintField(13, (ulong)(int)unknown);
              }
              break;
            }
            case 112: {
              result.hasIsSupportIPS = input.ReadBool(ref result.isSupportIPS_);
              break;
            }
            case 120: {
              result.hasIsNewFirmware = input.ReadBool(ref result.isNewFirmware_);
              break;
            }
            // Tag 130 is field 16 with wire type 2; this case and the two after it are the only
            // ones whose tags need two varint bytes.
            case 130: {
              result.hasLocalizationCountry = input.ReadString(ref result.localizationCountry_);
              break;
            }
            case 136: {
              result.hasIsIPPDriverIsUsed = input.ReadBool(ref result.isIPPDriverIsUsed_);
              break;
            }
            case 144: {
              result.hasIsHighEndModel = input.ReadBool(ref result.isHighEndModel_);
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
      /// Builder getters read result without calling PrepareBuilder, so inspecting a builder does
      /// not copy the message.
      /// </summary>
      public bool HasUniqueId {
        get { return result.hasUniqueId; }
      }
      public string UniqueId {
        get { return result.UniqueId; }
        set { SetUniqueId(value); }
      }
      public Builder SetUniqueId(string value) {
        // The null check comes before PrepareBuilder, so a rejected call leaves the builder
        // exactly as it was, with no copy made.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUniqueId = true;
        result.uniqueId_ = value;
        return this;
      }
      /// <summary>
      /// Sets the flag to false and restores the default "", so a later WriteTo skips field 1.
      /// </summary>
      public Builder ClearUniqueId() {
        PrepareBuilder();
        result.hasUniqueId = false;
        result.uniqueId_ = "";
        return this;
      }

      public bool HasModelName {
        get { return result.hasModelName; }
      }
      public string ModelName {
        get { return result.ModelName; }
        set { SetModelName(value); }
      }
      public Builder SetModelName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasModelName = true;
        result.modelName_ = value;
        return this;
      }
      public Builder ClearModelName() {
        PrepareBuilder();
        result.hasModelName = false;
        result.modelName_ = "";
        return this;
      }

      public bool HasConnectionInfo {
        get { return result.hasConnectionInfo; }
      }
      public global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo ConnectionInfo {
        get { return result.ConnectionInfo; }
        set { SetConnectionInfo(value); }
      }
      /// <summary>
      /// Replaces the whole nested value; MergeConnectionInfo is the call that combines with an
      /// existing one.
      /// </summary>
      public Builder SetConnectionInfo(global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasConnectionInfo = true;
        result.connectionInfo_ = value;
        return this;
      }
      /// <summary>
      /// Builds the nested message at once, so changes made to builderForValue after this call do
      /// not reach this builder.
      /// </summary>
      public Builder SetConnectionInfo(global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasConnectionInfo = true;
        result.connectionInfo_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When connection info is present and is not the shared default, the two are merged field by
      /// field; otherwise value simply takes its place. For example, an existing value with one
      /// field set, merged with a value that sets a different field, ends up with both fields set.
      /// </summary>
      public Builder MergeConnectionInfo(global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasConnectionInfo &&
            result.connectionInfo_ != global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo.DefaultInstance) {
            result.connectionInfo_ = global::Elravo.Common.Descriptor.Device.DeviceConnectionInfo.CreateBuilder(result.connectionInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.connectionInfo_ = value;
        }
        result.hasConnectionInfo = true;
        return this;
      }
      public Builder ClearConnectionInfo() {
        PrepareBuilder();
        result.hasConnectionInfo = false;
        // Sets the field to null, but the ConnectionInfo getter still returns the default instance
        // rather than null.
        result.connectionInfo_ = null;
        return this;
      }

      /// <summary>
      /// Even reading through this property makes the copy, and it returns the live list, so edits
      /// made to it show up in this builder until BuildPartial freezes that list.
      /// </summary>
      public pbc::IPopsicleList<global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction> SupportedFunctionsList {
        get { return PrepareBuilder().supportedFunctions_; }
      }
      public int SupportedFunctionsCount {
        get { return result.SupportedFunctionsCount; }
      }
      public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction GetSupportedFunctions(int index) {
        return result.GetSupportedFunctions(index);
      }
      /// <summary>
      /// An index outside the current list throws from the list indexer, after the copy has already
      /// been made.
      /// </summary>
      public Builder SetSupportedFunctions(int index, global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction value) {
        PrepareBuilder();
        result.supportedFunctions_[index] = value;
        return this;
      }
      public Builder AddSupportedFunctions(global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction value) {
        PrepareBuilder();
        result.supportedFunctions_.Add(value);
        return this;
      }
      public Builder AddRangeSupportedFunctions(scg::IEnumerable<global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.SupportFunction> values) {
        PrepareBuilder();
        // Appends every value in order, keeping duplicates and the existing entries.
        result.supportedFunctions_.Add(values);
        return this;
      }
      /// <summary>
      /// Empties the list, and an empty list is not written at all, which is how this field is
      /// cleared.
      /// </summary>
      public Builder ClearSupportedFunctions() {
        PrepareBuilder();
        result.supportedFunctions_.Clear();
        return this;
      }

      public bool HasCategory {
        get { return result.hasCategory; }
      }
      public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory Category {
        get { return result.Category; }
        set { SetCategory(value); }
      }
      /// <summary>
      /// No null check is needed for an enum value type, and nothing checks the number: a value
      /// cast from any int is stored and written as that number.
      /// </summary>
      public Builder SetCategory(global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory value) {
        PrepareBuilder();
        result.hasCategory = true;
        result.category_ = value;
        return this;
      }
      public Builder ClearCategory() {
        PrepareBuilder();
        result.hasCategory = false;
        result.category_ = global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceCategory.INKJET;
        return this;
      }

      public bool HasVendorName {
        get { return result.hasVendorName; }
      }
      public string VendorName {
        get { return result.VendorName; }
        set { SetVendorName(value); }
      }
      public Builder SetVendorName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVendorName = true;
        result.vendorName_ = value;
        return this;
      }
      public Builder ClearVendorName() {
        PrepareBuilder();
        result.hasVendorName = false;
        result.vendorName_ = "";
        return this;
      }

      public bool HasDeviceState {
        get { return result.hasDeviceState; }
      }
      public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceState DeviceState {
        get { return result.DeviceState; }
        set { SetDeviceState(value); }
      }
      public Builder SetDeviceState(global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceState value) {
        PrepareBuilder();
        result.hasDeviceState = true;
        result.deviceState_ = value;
        return this;
      }
      public Builder ClearDeviceState() {
        PrepareBuilder();
        result.hasDeviceState = false;
        result.deviceState_ = global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.DeviceState.VALIDATION_COMPLETED;
        return this;
      }

      public bool HasSerialNumber {
        get { return result.hasSerialNumber; }
      }
      public string SerialNumber {
        get { return result.SerialNumber; }
        set { SetSerialNumber(value); }
      }
      public Builder SetSerialNumber(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSerialNumber = true;
        result.serialNumber_ = value;
        return this;
      }
      public Builder ClearSerialNumber() {
        PrepareBuilder();
        result.hasSerialNumber = false;
        result.serialNumber_ = "";
        return this;
      }

      public bool HasDeviceId {
        get { return result.hasDeviceId; }
      }
      public string DeviceId {
        get { return result.DeviceId; }
        set { SetDeviceId(value); }
      }
      public Builder SetDeviceId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeviceId = true;
        result.deviceId_ = value;
        return this;
      }
      public Builder ClearDeviceId() {
        PrepareBuilder();
        result.hasDeviceId = false;
        result.deviceId_ = "";
        return this;
      }

      public bool HasDeviceIcon {
        get { return result.hasDeviceIcon; }
      }
      public string DeviceIcon {
        get { return result.DeviceIcon; }
        set { SetDeviceIcon(value); }
      }
      public Builder SetDeviceIcon(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDeviceIcon = true;
        result.deviceIcon_ = value;
        return this;
      }
      public Builder ClearDeviceIcon() {
        PrepareBuilder();
        result.hasDeviceIcon = false;
        result.deviceIcon_ = "";
        return this;
      }

      public bool HasPanelType {
        get { return result.hasPanelType; }
      }
      public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.PanelType PanelType {
        get { return result.PanelType; }
        set { SetPanelType(value); }
      }
      public Builder SetPanelType(global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.PanelType value) {
        PrepareBuilder();
        result.hasPanelType = true;
        result.panelType_ = value;
        return this;
      }
      public Builder ClearPanelType() {
        PrepareBuilder();
        result.hasPanelType = false;
        result.panelType_ = global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.PanelType.UNKNOWN;
        return this;
      }

      public bool HasNumberOfButtonsForButtonRegistration {
        get { return result.hasNumberOfButtonsForButtonRegistration; }
      }
      public int NumberOfButtonsForButtonRegistration {
        get { return result.NumberOfButtonsForButtonRegistration; }
        set { SetNumberOfButtonsForButtonRegistration(value); }
      }
      /// <summary>
      /// Any int is accepted, including zero and negative numbers; the has-flag makes an explicit 0
      /// go out on the wire.
      /// </summary>
      public Builder SetNumberOfButtonsForButtonRegistration(int value) {
        PrepareBuilder();
        result.hasNumberOfButtonsForButtonRegistration = true;
        result.numberOfButtonsForButtonRegistration_ = value;
        return this;
      }
      public Builder ClearNumberOfButtonsForButtonRegistration() {
        PrepareBuilder();
        result.hasNumberOfButtonsForButtonRegistration = false;
        result.numberOfButtonsForButtonRegistration_ = 0;
        return this;
      }

      public bool HasBolAuthPaneltype {
        get { return result.hasBolAuthPaneltype; }
      }
      public global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType BolAuthPaneltype {
        get { return result.BolAuthPaneltype; }
        set { SetBolAuthPaneltype(value); }
      }
      public Builder SetBolAuthPaneltype(global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType value) {
        PrepareBuilder();
        result.hasBolAuthPaneltype = true;
        result.bolAuthPaneltype_ = value;
        return this;
      }
      public Builder ClearBolAuthPaneltype() {
        PrepareBuilder();
        result.hasBolAuthPaneltype = false;
        result.bolAuthPaneltype_ = global::Elravo.Common.Descriptor.Device.DeviceInfoCapability.Types.BolAuthPanelType.UNKNOWN_PANEL;
        return this;
      }

      public bool HasIsSupportIPS {
        get { return result.hasIsSupportIPS; }
      }
      public bool IsSupportIPS {
        get { return result.IsSupportIPS; }
        set { SetIsSupportIPS(value); }
      }
      /// <summary>
      /// Setting false still marks the field as present, so WriteTo emits it with a value byte of
      /// 0.
      /// </summary>
      public Builder SetIsSupportIPS(bool value) {
        PrepareBuilder();
        result.hasIsSupportIPS = true;
        result.isSupportIPS_ = value;
        return this;
      }
      public Builder ClearIsSupportIPS() {
        PrepareBuilder();
        result.hasIsSupportIPS = false;
        result.isSupportIPS_ = false;
        return this;
      }

      public bool HasIsNewFirmware {
        get { return result.hasIsNewFirmware; }
      }
      public bool IsNewFirmware {
        get { return result.IsNewFirmware; }
        set { SetIsNewFirmware(value); }
      }
      public Builder SetIsNewFirmware(bool value) {
        PrepareBuilder();
        result.hasIsNewFirmware = true;
        result.isNewFirmware_ = value;
        return this;
      }
      public Builder ClearIsNewFirmware() {
        PrepareBuilder();
        result.hasIsNewFirmware = false;
        result.isNewFirmware_ = false;
        return this;
      }

      public bool HasLocalizationCountry {
        get { return result.hasLocalizationCountry; }
      }
      public string LocalizationCountry {
        get { return result.LocalizationCountry; }
        set { SetLocalizationCountry(value); }
      }
      public Builder SetLocalizationCountry(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLocalizationCountry = true;
        result.localizationCountry_ = value;
        return this;
      }
      public Builder ClearLocalizationCountry() {
        PrepareBuilder();
        result.hasLocalizationCountry = false;
        result.localizationCountry_ = "";
        return this;
      }

      public bool HasIsIPPDriverIsUsed {
        get { return result.hasIsIPPDriverIsUsed; }
      }
      public bool IsIPPDriverIsUsed {
        get { return result.IsIPPDriverIsUsed; }
        set { SetIsIPPDriverIsUsed(value); }
      }
      public Builder SetIsIPPDriverIsUsed(bool value) {
        PrepareBuilder();
        result.hasIsIPPDriverIsUsed = true;
        result.isIPPDriverIsUsed_ = value;
        return this;
      }
      public Builder ClearIsIPPDriverIsUsed() {
        PrepareBuilder();
        result.hasIsIPPDriverIsUsed = false;
        result.isIPPDriverIsUsed_ = false;
        return this;
      }

      public bool HasIsHighEndModel {
        get { return result.hasIsHighEndModel; }
      }
      public bool IsHighEndModel {
        get { return result.IsHighEndModel; }
        set { SetIsHighEndModel(value); }
      }
      /// <summary>
      /// As with the other bools, Set and Clear both leave the value false, but only Clear drops
      /// the has-flag so the field is skipped on write.
      /// </summary>
      public Builder SetIsHighEndModel(bool value) {
        PrepareBuilder();
        result.hasIsHighEndModel = true;
        result.isHighEndModel_ = value;
        return this;
      }
      public Builder ClearIsHighEndModel() {
        PrepareBuilder();
        result.hasIsHighEndModel = false;
        result.isHighEndModel_ = false;
        return this;
      }

    }
    /// <summary>
    /// Reading the Proto holder's Descriptor runs that type's static setup first, so the descriptor
    /// and field accessor table that this type returns are ready before use; the ReferenceEquals
    /// result itself is discarded.
    /// </summary>
    static DeviceInfoCapability() {
      object.ReferenceEquals(global::Elravo.Common.Descriptor.Device.Proto.DeviceInfoCapability.Descriptor, null);
    }
  }

}
#endregion Designer generated code
