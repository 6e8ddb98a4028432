/*
 * Defines the string keys, retention numbers, application identifiers and enum codes used to label
 * logged events and their properties. Most keys are built once, during type initialization, by
 * joining a group name and a property name with the private Period separator. Each nested static
 * class therefore yields keys of the form Group.Property, for example "Print.Copies". Some groups
 * add a second level through a Header field, and the later groups use fixed lowercase dotted
 * literals instead. All members are static and read-only, so values are fixed after initialization
 * and callers need no particular call order.
 */
using System;

namespace Elravo.Functions.Log
{
    /// <summary>
    /// The class is not static, so it can be instantiated, but an instance carries no state because
    /// every member is static.
    /// </summary>
    public class JalveVikConstant
    {
        /// <summary>
        /// These fields are static readonly rather than const, so other assemblies read the value
        /// at run time instead of copying the literal into their own compiled code. Changing the
        /// number therefore takes effect without rebuilding callers.
        /// </summary>
        public static readonly int StoreCount = 3;

        /// <summary>
        /// Stored as a bare integer with no unit conversion here; any interpretation of the value
        /// is left to the code that reads it.
        /// </summary>
        public static readonly int StoreHour = 72;

        /// <summary>
        /// Written as whole literals rather than built with Period, so these identifiers do not
        /// follow the Group.Property key pattern.
        /// </summary>
        public static readonly string MacAppID = "iPrintScan_Mac";

        public static readonly string WinAppID = "iPrintScan_Win";

        /// <summary>
        /// The empty public constructor does nothing; it exists only because the class is not
        /// declared static.
        /// </summary>
        public JalveVikConstant()
        {
        }

        /// <summary>
        /// Period is private by default, yet the nested classes can read it because nested types
        /// may access private members of their containing type. The outer class declares no static
        /// constructor, and the runtime initializes it before any of its static fields is first
        /// read. Period is therefore set before any nested initializer concatenates it.
        /// </summary>
        static readonly string Period = ".";

        public static class Install
        {
            /// <summary>
            /// Evaluates to "Install.IsInstalled"; the notification group also writes a key under
            /// the "Install." prefix.
            /// </summary>
            public static readonly string IsInstalled = string.Concat("Install", Period, "IsInstalled");
        }

        public static class Device
        {
            /// <summary>
            /// Each initializer repeats the group literal, giving for example
            /// "Device.ConnectionType". Renaming the group means editing every line, because no
            /// shared prefix field exists here.
            /// </summary>
            public static readonly string ConnectionType = string.Concat("Device", Period, "ConnectionType");

            public static readonly string MacAddress = string.Concat("Device", Period, "MacAddress");

            public static readonly string Name = string.Concat("Device", Period, "Name");

            public static readonly string SerialNo = string.Concat("Device", Period, "SerialNo");

            public static readonly string HasPrint = string.Concat("Device", Period, "HasPrint");

            public static readonly string HasScan = string.Concat("Device", Period, "HasScan");

            public static readonly string HasStatus = string.Concat("Device", Period, "HasStatus");

            public static readonly string HasFax = string.Concat("Device", Period, "HasFax");

            public static readonly string UserLog = string.Concat("Device", Period, "UserLog");

            public static readonly string PrinterDriverType = string.Concat("Device", Period, "PrinterDriverType");
        }

        public static class Function
        {
            /// <summary>
            /// "Function.Id" and "Function.Type" differ from FileAction.Type and PushScan.Type only
            /// by their prefix, which keeps them apart.
            /// </summary>
            public static readonly string Id = string.Concat("Function", Period, "Id");

            public static readonly string Type = string.Concat("Function", Period, "Type");

            /// <summary>
            /// The first six members take implicit values 0 to 5, NormalScan = 0 through RemoteCopy
            /// = 5. The explicit 6, 7 and 8 continue that run, so the enum covers 0 to 8 with no
            /// gaps.
            /// </summary>
            public enum FunctionType
            {
                NormalScan,
                PushScan,
                Workflow,
                NormalPrint,
                FileAction,
                RemoteCopy,
                /// <summary>
                /// The explicit numbers pin these codes. If a member were inserted above
                /// RemoteCopy, RemoteCopy would shift to 6 and share that value with
                /// FastCopyFromADF.
                /// </summary>
                FastCopyFromADF = 6,
                OffLine = 7,
                Scan = 8,
            };
        }

        public static class Print
        {
            /// <summary>
            /// Print keys can reuse property names that also appear under Scan, such as ColorType,
            /// Resolution and Duplex. "Print.ColorType" and "Scan.ColorType" stay distinct only
            /// through the prefix.
            /// </summary>
            public static readonly string ColorType = string.Concat("Print", Period, "ColorType");

            public static readonly string Copies = string.Concat("Print", Period, "Copies");

            public static readonly string Duplex = string.Concat("Print", Period, "Duplex");

            public static readonly string MediaType = string.Concat("Print", Period, "MediaType");

            public static readonly string Pages = string.Concat("Print", Period, "Pages");

            public static readonly string PaperSize = string.Concat("Print", Period, "PaperSize");

            public static readonly string PrintSource = string.Concat("Print", Period, "PrintSource");

            public static readonly string Borderless = string.Concat("Print", Period, "Borderless");

            public static readonly string LayoutType = string.Concat("Print", Period, "LayoutType");

            public static readonly string LayoutDirection = string.Concat("Print", Period, "LayoutDirection");

            public static readonly string Resolution = string.Concat("Print", Period, "Resolution");

            public static readonly string Collate = string.Concat("Print", Period, "Collate");

            public static readonly string QualityType = string.Concat("Print", Period, "QualityType");

            public static readonly string InputTray = string.Concat("Print", Period, "InputTray");
        }

        public static class Scan
        {
            /// <summary>
            /// The "Scan." prefix is also the root of the PushScan, ButtonRegistration and PushWF
            /// headers. "Scan.PushScan.Type" and the keys here therefore share one top-level
            /// namespace.
            /// </summary>
            public static readonly string ColorType = string.Concat("Scan", Period, "ColorType");

            public static readonly string Count = string.Concat("Scan", Period, "Count");

            public static readonly string DocumentSize = string.Concat("Scan", Period, "DocumentSize");

            public static readonly string UseDeviceParameter = string.Concat("Scan", Period, "UseDeviceParameter");

            public static readonly string Resolution = string.Concat("Scan", Period, "Resolution");

            public static readonly string Duplex = string.Concat("Scan", Period, "Duplex");

            public static readonly string ShouldDiscardBlankPage = string.Concat("Scan", Period, "ShouldDiscardBlankPage");

            public static readonly string AutoDiscardBlankLevel = string.Concat("Scan", Period, "AutoDiscardBlankLevel");

            public static readonly string ShouldAdjustRotatedPage = string.Concat("Scan", Period, "ShouldAdjustRotatedPage");

            public static readonly string ShouldAdjustRotatedPageLanguage = string.Concat("Scan", Period, "ShouldAdjustRotatedPageLanguage");

            public static readonly string ShouldAdjustSkewedPage = string.Concat("Scan", Period, "ShouldAdjustSkewedPage");

            public static readonly string DetectPageEnd = string.Concat("Scan", Period, "DetectPageEnd");

            public static readonly string EdgeFillFlag = string.Concat("Scan", Period, "EdgeFillFlag");

            public static readonly string EdgeFillColor = string.Concat("Scan", Period, "EdgeFillColor");

            public static readonly string EdgeFillRect = string.Concat("Scan", Period, "EdgeFillRect");

            public static readonly string EdgeCutFlag = string.Concat("Scan", Period, "EdgeCutFlag");

            public static readonly string EdgeCutRect = string.Concat("Scan", Period, "EdgeCutRect");

            public static readonly string Brightness = string.Concat("Scan", Period, "Brightness");

            public static readonly string Contrast = string.Concat("Scan", Period, "Contrast");

            public static readonly string Shadow = string.Concat("Scan", Period, "Shadow");

            public static readonly string Highlight = string.Concat("Scan", Period, "Highlight");

            public static readonly string Gamma = string.Concat("Scan", Period, "Gamma");

            public static readonly string ShouldBleedThroughRemoval = string.Concat("Scan", Period, "ShouldBleedThroughRemoval");

            public static readonly string BleedThroughRemovalLevel = string.Concat("Scan", Period, "BleedThroughRemovalLevel");

            public static readonly string ShouldBackgroundRemoval = string.Concat("Scan", Period, "ShouldBackgroundRemoval");

            public static readonly string BackgroundRemovalLevel = string.Concat("Scan", Period, "BackgroundRemovalLevel");

            public static readonly string ShouldColorToneAdjustment = string.Concat("Scan", Period, "ShouldColorToneAdjustment");

            public static readonly string AutoColorToneAdjustment = string.Concat("Scan", Period, "AutoColorToneAdjustment");

            public static readonly string ShouldDropOutColor = string.Concat("Scan", Period, "ShouldDropOutColor");

            public static readonly string DropColor = string.Concat("Scan", Period, "DropColor");

            /// <summary>
            /// The key string is built from this exact literal text, so changing its spelling
            /// changes the key that is recorded.
            /// </summary>
            public static readonly string DropOutCustmColor = string.Concat("Scan", Period, "DropOutCustmColor");

            public static readonly string ShouldEdgeEnhancement = string.Concat("Scan", Period, "ShouldEdgeEnhancement");

            public static readonly string EdgeEnhancementLevel = string.Concat("Scan", Period, "EdgeEnhancementLevel");

            public static readonly string ShouldMoireRemoval = string.Concat("Scan", Period, "ShouldMoireRemoval");

            public static readonly string ShouldMoireFilter = string.Concat("Scan", Period, "ShouldMoireFilter");

            public static readonly string MoireFilterLevel = string.Concat("Scan", Period, "MoireFilterLevel");

            public static readonly string ShouldMultiFeedDetection = string.Concat("Scan", Period, "ShouldMultiFeedDetection");

            public static readonly string ShouldColorProfile = string.Concat("Scan", Period, "ShouldColorProfile");

            public static readonly string IsAutoDetection = string.Concat("Scan", Period, "IsAutoDetection");

            public static readonly string ShouldDotTextCombine = string.Concat("Scan", Period, "ShouldDotTextCombine");

            public static readonly string ShouldThickText = string.Concat("Scan", Period, "ShouldThickText");

            public static readonly string ThickTextLevel = string.Concat("Scan", Period, "ThickTextLevel");
        }

        public static class FileAction
        {
            /// <summary>
            /// Evaluates to "FileAction.Type", which is separate from "Function.Type" although both
            /// fields are named Type.
            /// </summary>
            public static readonly string Type = string.Concat("FileAction", Period, "Type");

            public static readonly string ApplicationName = string.Concat("FileAction", Period, "ApplicationName");

            public static readonly string IsCustom = string.Concat("FileAction", Period, "IsCustom");

            /// <summary>
            /// Members ScanToPC = 0 through ScanToSharePoint = 7 take implicit values. FolderSend =
            /// 8, MailSend = 9 and OtherSend = 10 continue that sequence explicitly. Inserting a
            /// member before ScanToSharePoint would push it to 8, where it would collide with
            /// FolderSend.
            /// </summary>
            public enum ActionType
            {
                ScanToPC,
                ScanToMail,
                ScanToApp,
                ScanToSendMail,
                ScanToFTPSFTP,
                ScanToSharePointOnline,
                ScanToCloud,
                ScanToSharePoint,
                FolderSend = 8,
                MailSend = 9,
                OtherSend = 10,
            };
        }

        public static class FileSave
        {
            /// <summary>
            /// Same Group.Property pattern, for example "FileSave.FileType" and
            /// "FileSave.DocumentSeparator".
            /// </summary>
            public static readonly string FileType = string.Concat("FileSave", Period, "FileType");

            public static readonly string HasPassword = string.Concat("FileSave", Period, "HasPassword");

            public static readonly string ShouldSplit = string.Concat("FileSave", Period, "ShouldSplit");

            public static readonly string ShouldHighCompressionPDF = string.Concat("FileSave", Period, "ShouldHighCompressionPDF");

            public static readonly string CompressionLevel = string.Concat("FileSave", Period, "CompressionLevel");

            public static readonly string IndexFile = string.Concat("FileSave", Period, "IndexFile");

            public static readonly string Metadata = string.Concat("FileSave", Period, "Metadata");

            public static readonly string DocumentSeparator = string.Concat("FileSave", Period, "DocumentSeparator");
        }

        public static class Workflow
        {
            /// <summary>
            /// Mode and IsOneTouch use the full "Workflow." prefix, while the job keys below use
            /// the shorter Header value. The two kinds of key do not share a prefix.
            /// </summary>
            public static readonly string Mode = string.Concat("Workflow", Period, "Mode");

            public static readonly string IsOneTouch = string.Concat("Workflow", Period, "IsOneTouch");

            /// <summary>
            /// Static field initializers run in textual order, so Header must stay above the fields
            /// that read it. If it were moved below them, they would see null, and string.Concat
            /// treats null as empty, giving ".InputJob" instead of "WF.InputJob".
            /// </summary>
            public static readonly string Header = "WF";

            /// <summary>
            /// Evaluates to "WF.InputJob"; FilterJob and OutputJob follow as "WF.FilterJob" and
            /// "WF.OutputJob".
            /// </summary>
            public static readonly string InputJob = string.Concat(Header, Period, "InputJob");

            public static readonly string FilterJob = string.Concat(Header, Period, "FilterJob");

            public static readonly string OutputJob = string.Concat(Header, Period, "OutputJob");
        }

        public static class PushScan
        {
            /// <summary>
            /// Header is itself a two-segment key, "Scan.PushScan". The fields below therefore have
            /// three segments, for example Type = "Scan.PushScan.Type". As in Workflow, Header must
            /// remain the first initializer.
            /// </summary>
            public static readonly string Header = string.Concat("Scan", Period, "PushScan");

            public static readonly string Type = string.Concat(Header, Period, "Type");

            public static readonly string ID = string.Concat(Header, Period, "ID");

            public static readonly string Option = string.Concat(Header, Period, "Option");
        }

        public static class ButtonRegistration
        {
            /// <summary>
            /// Header evaluates to "Scan.ButtonRegistration", so ButtonNumber becomes
            /// "Scan.ButtonRegistration.ButtonNumber".
            /// </summary>
            public static readonly string Header = string.Concat("Scan", Period, "ButtonRegistration");

            public static readonly string ButtonNumber = string.Concat(Header, Period, "ButtonNumber");

            /// <summary>
            /// Inside ButtonRegistration the simple name Device resolves to this string field, not
            /// to the sibling Device class. Code here that needs that class must qualify it as
            /// JalveVikConstant.Device.
            /// </summary>
            public static readonly string Device = string.Concat(Header, Period, "Device");

            public static readonly string SerialNumber = string.Concat(Header, Period, "SerialNumber");

            public static readonly string ViaNetwork = string.Concat(Header, Period, "ViaNetwork");
        }

        public static class PushWF
        {
            /// <summary>
            /// Same Header pattern, so ID is "Scan.PushWF.ID" and Type is "Scan.PushWF.Type".
            /// </summary>
            public static readonly string Header = string.Concat("Scan", Period, "PushWF");

            public static readonly string ID = string.Concat(Header, Period, "ID");

            public static readonly string Type = string.Concat(Header, Period, "Type");
        }

        public static class Update
        {
            /// <summary>
            /// Three-segment keys spelled out in full, for example
            /// "Update.ExecutorInfo.ReturnCode".
            /// </summary>
            public static readonly string ReturnCode = string.Concat("Update", Period, "ExecutorInfo", Period, "ReturnCode");

            /// <summary>
            /// Holds only the bare segment name. The neighbouring keys use their own literal
            /// "ExecutorInfo", not this field, so changing this value does not change ReturnCode,
            /// FilePath or Version.
            /// </summary>
            public static readonly string ExecutorInfo = "ExecutorInfo";

            public static readonly string FilePath = string.Concat("Update", Period, "ExecutorInfo", Period, "FilePath");

            public static readonly string Version = string.Concat("Update", Period, "ExecutorInfo", Period, "Version");

            /// <summary>
            /// Like ExecutorInfo, this is a bare segment name. From and Event repeat the literal
            /// "Force" rather than reading this field.
            /// </summary>
            public static readonly string Force = "Force";

            /// <summary>
            /// Evaluates to "Update.Force.From"; Event likewise becomes "Update.Force.Event".
            /// </summary>
            public static readonly string From = string.Concat("Update", Period, "Force", Period, "From");

            public static readonly string Event = string.Concat("Update", Period, "Force", Period, "Event");
        }

        public static class Dialog
        {
            /// <summary>
            /// Each key names a dialog under the "Dialog." prefix, for example
            /// "Dialog.PdfaOptionSetting".
            /// </summary>
            public static readonly string ScanAllSetting = string.Concat("Dialog", Period, "ScanAllSetting");

            public static readonly string PrintAllSetting = string.Concat("Dialog", Period, "PrintAllSetting");

            public static readonly string AddScan = string.Concat("Dialog", Period, "AddScan");

            public static readonly string JpegOptionSetting = string.Concat("Dialog", Period, "JpegOptionSetting");

            public static readonly string PdfOptionSetting = string.Concat("Dialog", Period, "PdfOptionSetting");

            public static readonly string PdfaOptionSetting = string.Concat("Dialog", Period, "PdfaOptionSetting");

            public static readonly string BmpOptionSetting = string.Concat("Dialog", Period, "BmpOptionSetting");

            public static readonly string TiffOptionSetting = string.Concat("Dialog", Period, "TiffOptionSetting");

            public static readonly string TxtOptionSetting = string.Concat("Dialog", Period, "TxtOptionSetting");
        }

        public static class ErrorDialog
        {
            /// <summary>
            /// Evaluates to "ErrorDialog.ErrorCode", a different key from Error.Code ("Error.Code")
            /// below.
            /// </summary>
            public static readonly string ErrorCode = string.Concat("ErrorDialog", Period, "ErrorCode");
        }

        public static class Error
        {
            public static readonly string Code = string.Concat("Error", Period, "Code");
        }

        public static class SetupSection
        {
            /// <summary>
            /// From this group onward keys are fixed literals in lowercase dotted form, not built
            /// with Period. Editing them does not depend on initializer order.
            /// </summary>
            public static readonly string Funnel = "setup.section.funnel";
        }

        public static class SelectDevice
        {
            public static readonly string Funnel = "setup.hwsetup.funnel";
        }

        public static class Service
        {
            /// <summary>
            /// Operation keeps the capitalized Group.Property form, while the remaining keys use
            /// "setup.service." literals. Status lives under "app.status.", outside both of those
            /// prefixes.
            /// </summary>
            public static readonly string Operation = "Service.Operation";

            public static readonly string Funnel = "setup.service.funnel";

            public static readonly string ServiceTime = "setup.service.time";

            public static readonly string ServiceInfo = "setup.service.info";

            public static readonly string Account = "setup.service.account";

            public static readonly string LoadTime = "setup.service.load_time";

            public static readonly string Status = "app.status.service";
        }

        /// <summary>
        /// Most keys start with "notification.", but login and setupfrom do not, so the class name
        /// does not predict every key prefix.
        /// </summary>
        public static class notification
        {
            public static readonly string change = "notification.changefrom";

            public static readonly string agreement = "notification.agreement";

            public static readonly string login = "app.launch.mode";

            /// <summary>
            /// The value falls under the same "Install." prefix as Install.IsInstalled even though
            /// it is declared in this group.
            /// </summary>
            public static readonly string setupfrom = "Install.setup_from";

            public static readonly string received = "notification.received";

            public static readonly string open = "notification.open";

            public static readonly string from = "notification.from";

            /// <summary>
            /// A three-segment literal, "notification.pageCount.monthlyAvg", nested one level
            /// deeper than its neighbours.
            /// </summary>
            public static readonly string monthlyAvg = "notification.pageCount.monthlyAvg";

            public static readonly string appUptime = "notification.time.appUptime";

            public static readonly string view = "notification.view";

            public static readonly string close = "notification.close";

            public static readonly string conversion = "notification.conversion";

            public static readonly string migration = "notification.migration";
        }

        public static class BasketIn
        {
            /// <summary>
            /// Keys here sit under the "supply." and "device.status." prefixes; none contains the
            /// class name.
            /// </summary>
            public static readonly string action = "supply.event";

            public static readonly string from = "supply.from";

            public static readonly string status = "device.status.supply";
        }

        public static class FWAutoUpdate
        {
            /// <summary>
            /// A fixed literal in the capitalized Group.Property form, equal to what
            /// string.Concat("FWAutoUpdate", Period, "Setting") would produce.
            /// </summary>
            public static readonly string Setting = "FWAutoUpdate.Setting";
        }
    }
}
