/*
 * Builds flat string-to-string dictionaries of log entries whose keys come from JalveVikConstant,
 * one builder per event kind such as install, device, copy, scan, print, file save, update,
 * service setup, offering notifications and firmware auto-update. Most builders start from
 * CreateDeviceDictionary, which records connection, model, serial and supported-function flags.
 * They then append event-specific keys, converting enums with Enum.GetName and other values with
 * ToString. Every call creates new dictionaries, so nothing is shared between calls and the class
 * keeps no state beyond the separator constant. The device, scan, file-save and print builders
 * wrap their Add calls in catch-all blocks, so a failure yields a partial dictionary rather than
 * an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Functions.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using FileType = Elravo.Common.Descriptor.Element.FileType;

namespace Elravo.UI.Core.Log
{
    public static class JalveVikUtil
    {
        /// <summary>
        /// Separator used only to join the horizontal and vertical scan resolution into one value.
        /// </summary>
        static readonly string Colon = ":";

        /// <summary>
        /// Marks an install event with the fixed value "1"; no device data is attached.
        /// </summary>
        public static Dictionary<string, string> CreateInstallDictionary()
        {
            var data = new Dictionary<string, string>();
            data.Add(JalveVikConstant.Install.IsInstalled, "1");
            return data;
        }

        /// <summary>
        /// Returns whatever entries were added before any exception. A null capability throws
        /// NullReferenceException on the first member access, and the catch turns that into an
        /// empty dictionary. Callers such as CreateOfferingViewDictionary add keys directly to the
        /// returned instance, which works because each call builds a fresh dictionary.
        /// </summary>
        public static Dictionary<string, string> CreateDeviceDictionary(DeviceInfoCapability capability)
        {
            var data = new Dictionary<string, string>();
            try
            {
                // Enum.GetName returns null for a value that is not a defined ConnectionType
                // member, so the stored value can be null here.
                data.Add(JalveVikConstant.Device.ConnectionType, Enum.GetName(typeof (ConnectionType), capability.ConnectionInfo.Interface));
                // The MAC address and serial number keys are present only when the capability
                // reports them, so consumers must treat those two keys as optional.
                if (capability.ConnectionInfo.HasMacAddress)
                {
                    data.Add(JalveVikConstant.Device.MacAddress, capability.ConnectionInfo.MacAddress);
                }
                data.Add(JalveVikConstant.Device.Name, capability.ModelName);
                if (capability.HasSerialNumber)
                {
                    data.Add(JalveVikConstant.Device.SerialNo, capability.SerialNumber);
                }
                // The four Has* flags are stored as "True" or "False", the ToString form of a
                // bool, according to whether the device's supported-function list contains the
                // matching function.
                data.Add(JalveVikConstant.Device.HasPrint, capability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.ONLINE_PRINT).ToString());
                data.Add(JalveVikConstant.Device.HasScan, capability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.WIA_2_0_SCAN).ToString());
                data.Add(JalveVikConstant.Device.HasStatus, capability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.ONLINE_STATUS).ToString());
                data.Add(JalveVikConstant.Device.HasFax, capability.SupportedFunctionsList.Contains(DeviceInfoCapability.Types.SupportFunction.WIA_2_0_FAX).ToString());
                // Only two driver labels are produced: "IPP" when the IPP flag is set, otherwise
                // "V3" for every other case.
                data.Add(JalveVikConstant.Device.PrinterDriverType, capability.IsIPPDriverIsUsed ? "IPP" : "V3");
            }
            catch
            {
                //ignore
            }
            return data;
        }

        /// <summary>
        /// The recorded function type is fixed to FastCopyFromADF whatever capability or setting is
        /// passed; only the device entries vary.
        /// </summary>
        public static Dictionary<string, string> CreateCopyDictionary(DeviceInfoCapability capability, UICopySetting setting)
        {
            var copyType = JalveVikConstant.Function.FunctionType.FastCopyFromADF;
            // Concat followed by ToDictionary materialises a new dictionary from the device
            // entries, so the Add below changes only this result. ToDictionary would throw on a
            // repeated key, but the source is itself a dictionary and so has none.
            var data = new Dictionary<string, string>().Concat(CreateDeviceDictionary(capability)).ToDictionary(x => x.Key, x => x.Value); //copy value
            // Unlike in the scan and print builders, this Add sits outside any try block, so an
            // exception from it reaches the caller.
            data.Add(JalveVikConstant.Function.Type, Enum.GetName(typeof (JalveVikConstant.Function.FunctionType), copyType));
            return data;
        }

        /// <summary>
        /// Records an update result with the three strings passed through unchanged; null arguments
        /// become null values, since Dictionary allows null values.
        /// </summary>
        public static Dictionary<string, string> CreateUpdateDictionary(string FilePath, string FileVersion, string ReturnCode)
        {
            var data = new Dictionary<string, string>();
            data.Add(JalveVikConstant.Update.FilePath, FilePath);
            data.Add(JalveVikConstant.Update.Version, FileVersion);
            data.Add(JalveVikConstant.Update.ReturnCode, ReturnCode);
            return data;
        }

        /// <summary>
        /// The function type comes from the caller, so one builder serves several scan variants.
        /// The device entries and the type are always present, and the scan settings are added only
        /// when a setting object is given.
        /// </summary>
        public static Dictionary<string, string> CreateScanDictionary(DeviceInfoCapability capability, UIScanSetting setting,
            JalveVikConstant.Function.FunctionType type)
        {
            var data = new Dictionary<string, string>();
            data = data.Concat(CreateDeviceDictionary(capability))
                .ToDictionary(x => x.Key, x => x.Value);
            data.Add(JalveVikConstant.Function.Type, Enum.GetName(typeof (JalveVikConstant.Function.FunctionType), type));
            // A null setting returns early with just the device entries and the function type,
            // which avoids dereferencing the setting inside the try.
            if (setting == null)
            {
                return data;
            }
            // Entries are added in order, so an exception partway, for example a null nested
            // object such as Resolution, keeps the keys already added and drops the rest silently.
            try
            {
                data.Add(JalveVikConstant.Scan.IsAutoDetection, setting.IsAutoDetection.ToString());
                data.Add(JalveVikConstant.Scan.DocumentSize, Enum.GetName(typeof (DocumentSize), setting.DocumentSize));
                data.Add(JalveVikConstant.Scan.ShouldThickText, setting.ShouldThickText.ToString());
                data.Add(JalveVikConstant.Scan.ThickTextLevel, setting.ThickTextLevel.ToString());
                data.Add(JalveVikConstant.Scan.ShouldDotTextCombine, setting.ShouldDotTextCombine.ToString());
                data.Add(JalveVikConstant.Scan.ColorType, Enum.GetName(typeof (ScanColorType), setting.ScanColorType));
                // Both DPI values are joined with the colon; for example, an Xdpi of 300 and a
                // Ydpi of 600 give "300:600".
                data.Add(JalveVikConstant.Scan.Resolution, setting.Resolution.Xdpi + Colon + setting.Resolution.Ydpi);
                data.Add(JalveVikConstant.Scan.Duplex, Enum.GetName(typeof (Duplex), setting.Duplex));
                data.Add(JalveVikConstant.Scan.ShouldDiscardBlankPage, setting.ShouldDiscardBlankPage.ToString());
                data.Add(JalveVikConstant.Scan.AutoDiscardBlankLevel, setting.AutoDiscardBlankLevel.ToString());
                data.Add(JalveVikConstant.Scan.ShouldAdjustRotatedPage, setting.ShouldAdjustRotatedPage.ToString());
                // This value is stored as-is without ToString, so a null language setting becomes
                // a null value rather than an exception.
                data.Add(JalveVikConstant.Scan.ShouldAdjustRotatedPageLanguage, setting.ShouldAdjustRotatedPageLanguage);
                data.Add(JalveVikConstant.Scan.ShouldAdjustSkewedPage, setting.ShouldAdjustSkewedPage.ToString());
                data.Add(JalveVikConstant.Scan.DetectPageEnd, setting.DetectPageEnd.ToString());
                data.Add(JalveVikConstant.Scan.EdgeFillFlag, setting.EdgeFillFlag.ToString());
                // FillColor and DropColor further down are nested enum types inside
                // ScanAdvancedOption, so their names come from those types, not from top-level
                // enums.
                data.Add(JalveVikConstant.Scan.EdgeFillColor,
                    Enum.GetName(typeof (ScanAdvancedOption.Types.FillColor), setting.EdgeFillColor));
                // EdgeFillRect and EdgeCutRect rely on their type's ToString, so the logged text
                // is whatever that type's override produces.
                data.Add(JalveVikConstant.Scan.EdgeFillRect, setting.EdgeFillRect.ToString());
                data.Add(JalveVikConstant.Scan.EdgeCutFlag, setting.EdgeCutFlag.ToString());
                data.Add(JalveVikConstant.Scan.EdgeCutRect, setting.EdgeCutRect.ToString());
                data.Add(JalveVikConstant.Scan.Brightness, setting.Brightness.ToString());
                data.Add(JalveVikConstant.Scan.Contrast, setting.Contrast.ToString());
                data.Add(JalveVikConstant.Scan.Shadow, setting.Shadow.ToString());
                data.Add(JalveVikConstant.Scan.Highlight, setting.Highlight.ToString());
                data.Add(JalveVikConstant.Scan.Gamma, setting.Gamma.ToString());
                data.Add(JalveVikConstant.Scan.ShouldBleedThroughRemoval, setting.ShouldBleedThroughRemoval.ToString());
                data.Add(JalveVikConstant.Scan.BleedThroughRemovalLevel, setting.BleedThroughRemovalLevel.ToString());
                data.Add(JalveVikConstant.Scan.ShouldBackgroundRemoval, setting.ShouldBackgroundRemoval.ToString());
                data.Add(JalveVikConstant.Scan.BackgroundRemovalLevel, setting.BackgroundRemovalLevel.ToString());
                data.Add(JalveVikConstant.Scan.ShouldColorToneAdjustment, setting.ShouldColorToneAdjustment.ToString());
                data.Add(JalveVikConstant.Scan.AutoColorToneAdjustment, setting.AutoColorToneAdjustment.ToString());
                data.Add(JalveVikConstant.Scan.ShouldDropOutColor, setting.ShouldDropOutColor.ToString());
                data.Add(JalveVikConstant.Scan.DropColor,
                    Enum.GetName(typeof (ScanAdvancedOption.Types.DropColor), setting.DropColor));
                data.Add(JalveVikConstant.Scan.DropOutCustmColor, setting.DropOutCustmColor.ToString());
                data.Add(JalveVikConstant.Scan.ShouldEdgeEnhancement, setting.ShouldEdgeEnhancement.ToString());
                data.Add(JalveVikConstant.Scan.EdgeEnhancementLevel, setting.EdgeEnhancementLevel.ToString());
                data.Add(JalveVikConstant.Scan.ShouldMoireRemoval, setting.ShouldMoireRemoval.ToString());
                data.Add(JalveVikConstant.Scan.ShouldMoireFilter, setting.ShouldMoireFilter.ToString());
                data.Add(JalveVikConstant.Scan.MoireFilterLevel, setting.MoireFilterLevel.ToString());
                data.Add(JalveVikConstant.Scan.ShouldMultiFeedDetection, setting.ShouldMultiFeedDetection.ToString());
                data.Add(JalveVikConstant.Scan.ShouldColorProfile, setting.ShouldColorProfile.ToString());
            }
            catch
            {
                //ignore
            }
            return data;
        }

        /// <summary>
        /// The three public scan-to wrappers differ only in the action type and whether an
        /// application name is passed; all of them log the function type as Scan.
        /// </summary>
        public static Dictionary<string, string> CreateScanToPCDictionary(FileActionParam param)
        {
            return CreateFileSaveDictionary(param, JalveVikConstant.FileAction.ActionType.FolderSend);
        }

        public static Dictionary<string, string> CreateScanToMailDictionary(FileActionParam param, string appName)
        {
            return CreateFileSaveDictionary(param, JalveVikConstant.FileAction.ActionType.MailSend, appName);
        }

        public static Dictionary<string, string> CreateScanToAppDictionary(FileActionParam param, string appName)
        {
            return CreateFileSaveDictionary(param, JalveVikConstant.FileAction.ActionType.OtherSend, appName);
        }

        /// <summary>
        /// The default empty appName means the ApplicationName key is left out for the scan-to-PC
        /// case. Unlike the other scan builders, no device entries are merged here.
        /// </summary>
        static Dictionary<string, string> CreateFileSaveDictionary(FileActionParam param, JalveVikConstant.FileAction.ActionType actionType, string appName = "")
        {
            var data = new Dictionary<string, string>();
            // A null param yields an empty dictionary, not even the function type, so consumers
            // can receive an entry with no keys at all.
            if (param == null)
            {
                return data;
            }
            try
            {
                data.Add(JalveVikConstant.Function.Type,Enum.GetName(typeof(JalveVikConstant.Function.FunctionType), JalveVikConstant.Function.FunctionType.Scan));
                data.Add(JalveVikConstant.FileAction.Type,Enum.GetName(typeof(JalveVikConstant.FileAction.ActionType), actionType));
                // Only the exact empty string is skipped: a null appName passes this test and is
                // stored as a null value.
                if(appName!=string.Empty)
                {
                    data.Add(JalveVikConstant.FileAction.ApplicationName,appName);
                }
                // FileType here resolves to the Element.FileType alias declared at the top, not
                // any other FileType in the imported namespaces.
                data.Add(JalveVikConstant.FileSave.FileType,
                    Enum.GetName(typeof (FileType), param.FileSaveSetting.FileTypeOption));
                data.Add(JalveVikConstant.FileSave.HasPassword, param.FileSaveSetting.IsPassword.ToString());
                // Collapses the split option into one value: the SplitType member name when
                // splitting is enabled, otherwise the literal "NoSplit".
                data.Add(JalveVikConstant.FileSave.ShouldSplit,
                    param.FileSaveSetting.SplitOption.Enabled
                        ? Enum.GetName(typeof (FileSaveSplit.Types.SplitType), param.FileSaveSetting.SplitOption.Type)
                        : "NoSplit");
                // The high-compression flag is read from param itself, while the compression level
                // comes from its FileSaveSetting.
                data.Add(JalveVikConstant.FileSave.ShouldHighCompressionPDF, param.HasUseHighCompressionModeForPdf.ToString());
                data.Add(JalveVikConstant.FileSave.CompressionLevel, param.FileSaveSetting.CompressionLevel.ToString());
            }
            catch
            {
                //ignore
            }
            return data;
        }

        /// <summary>
        /// Records a normal print job. The print source and page count are taken from the arguments
        /// rather than from the setting, and page is logged as its decimal string, so a value of 3
        /// becomes "3".
        /// </summary>
        public static Dictionary<string, string> CreatePrintDictionary(DeviceInfoCapability capability, UIPrintSetting setting, PrintSource printSource, int page)
        {
            var data = new Dictionary<string, string>();
            data = data.Concat(CreateDeviceDictionary(capability))
                .ToDictionary(x => x.Key, x => x.Value);
            // The function type is added inside the try here, so a failure on a later key still
            // leaves it and the device entries in place; a null setting throws at MediaType and
            // keeps only the first two print keys.
            try
            {
                data.Add(JalveVikConstant.Function.Type,
                    Enum.GetName(typeof (JalveVikConstant.Function.FunctionType), JalveVikConstant.Function.FunctionType.NormalPrint));
                data.Add(JalveVikConstant.Print.PrintSource, Enum.GetName(typeof (PrintSource), printSource));
                data.Add(JalveVikConstant.Print.MediaType, Enum.GetName(typeof (PrintMediaType), setting.MediaType));
                data.Add(JalveVikConstant.Print.PaperSize, Enum.GetName(typeof (MediaSize), setting.MediaSize));
                data.Add(JalveVikConstant.Print.Borderless, setting.Borderless.ToString());
                data.Add(JalveVikConstant.Print.LayoutType, Enum.GetName(typeof (LayoutType), setting.LayoutType));
                data.Add(JalveVikConstant.Print.LayoutDirection,
                    Enum.GetName(typeof (LayoutDirection), setting.LayoutDirection));
                data.Add(JalveVikConstant.Print.Duplex, Enum.GetName(typeof (Duplex), setting.Duplex));
                data.Add(JalveVikConstant.Print.ColorType, Enum.GetName(typeof (PrintColor), setting.PrintColorType));
                data.Add(JalveVikConstant.Print.QualityType,
                    Enum.GetName(typeof (PrintQualityType), setting.PrintQualityType));
                // Resolution is logged via ToString, unlike the scan builder, which formats X and
                // Y dpi with a colon.
                data.Add(JalveVikConstant.Print.Resolution, setting.Resolution.ToString());
                data.Add(JalveVikConstant.Print.InputTray, Enum.GetName(typeof (PrintInputTray), setting.PrintInputTray));
                data.Add(JalveVikConstant.Print.Copies, setting.Copy.ToString());
                data.Add(JalveVikConstant.Print.Collate, setting.Collate.ToString());
                data.Add(JalveVikConstant.Print.Pages, page.ToString());
            }
            catch
            {
                //ignore
            }
            return data;
        }

        /// <summary>
        /// Error, setup-section, select-device and support-program events all route through
        /// CreateDictionary, each with one category key and its value.
        /// </summary>
        public static Dictionary<string, string> CreateErrorDictionary(DeviceInfoCapability capability, string errorCode)
        {
            return CreateDictionary(capability, JalveVikConstant.Error.Code, errorCode);
        }

        /// <summary>
        /// Passing null capability makes CreateDictionary skip the device entries, so setup-section
        /// logs carry only the funnel key.
        /// </summary>
        public static Dictionary<string, string> CreateSetupSectionDictionary(string serviceLog)
        {
            return CreateDictionary(null, JalveVikConstant.SetupSection.Funnel, serviceLog);
        }

        public static Dictionary<string, string> CreateSelectDeviceDictionary(DeviceInfoCapability capability, string serviceLog)
        {
            return CreateDictionary(capability, JalveVikConstant.SelectDevice.Funnel, serviceLog);
        }

        /// <summary>
        /// Same shape as CreateBplusSetupDictionary except that there is no LoadTime entry. These
        /// Adds are outside any try, so an exception from them reaches the caller.
        /// </summary>
        public static Dictionary<string, string> CreateServiceSetupDictionary(DeviceInfoCapability capability, string setupLog, string serviceTimeLog, string serviceInfo, string statusLog)
        {
            var data = new Dictionary<string, string>().Concat(CreateDeviceDictionary(capability)).ToDictionary(x => x.Key, x => x.Value);
            data.Add(JalveVikConstant.Service.Funnel, setupLog);
            data.Add(JalveVikConstant.Service.ServiceTime, serviceTimeLog);
            data.Add(JalveVikConstant.Service.ServiceInfo, serviceInfo);
            data.Add(JalveVikConstant.Service.Status, statusLog);
            return data;
        }

        /// <summary>
        /// Adds LoadTime between ServiceInfo and Status; the other four service keys match
        /// CreateServiceSetupDictionary.
        /// </summary>
        public static Dictionary<string, string> CreateBplusSetupDictionary(DeviceInfoCapability capability, string setupLog, string serviceTimeLog, string serviceInfo, string loadTimeLog, string statusLog)
        {
            var data = new Dictionary<string, string>().Concat(CreateDeviceDictionary(capability)).ToDictionary(x => x.Key, x => x.Value);
            data.Add(JalveVikConstant.Service.Funnel, setupLog);
            data.Add(JalveVikConstant.Service.ServiceTime, serviceTimeLog);
            data.Add(JalveVikConstant.Service.ServiceInfo, serviceInfo);
            data.Add(JalveVikConstant.Service.LoadTime, loadTimeLog);
            data.Add(JalveVikConstant.Service.Status, statusLog);
            return data;
        }

        /// <summary>
        /// Logs only the authentication string, with no device data attached.
        /// </summary>
        public static Dictionary<string, string> CreateAccountDictionary(string authenticateLog)
        {
            var data = new Dictionary<string, string>();
            data.Add(JalveVikConstant.Service.Account, authenticateLog);
            return data;
        }

        public static Dictionary<string, string> CreateSupportProgramDictionary(DeviceInfoCapability capability, string supportOnOff)
        {
            return CreateDictionary(capability, JalveVikConstant.Device.UserLog, supportOnOff);
        }

        /// <summary>
        /// The only builder that treats a null capability as meaning "no device data"; the others
        /// pass it to CreateDeviceDictionary, which returns an empty dictionary for null. Either
        /// way a null capability results in no device keys.
        /// </summary>
        private static Dictionary<string, string> CreateDictionary(DeviceInfoCapability capability, string category, string value)
        {
            var data = new Dictionary<string, string>();
            if (capability != null)
            {
                data = data.Concat(CreateDeviceDictionary(capability)).ToDictionary(x => x.Key, x => x.Value);
            }
            // The category key always goes in last, after the optional device entries.
            data.Add(category, value);
            return data;
        }

        /// <summary>
        /// Records login and setup-source notification values alongside the device entries.
        /// </summary>
        public static Dictionary<string, string> CreateActiveUserDictionary(DeviceInfoCapability capability, string value, string setupfromValue)
        {
            var data = new Dictionary<string, string>().Concat(CreateDeviceDictionary(capability)).ToDictionary(x => x.Key, x => x.Value);
            data.Add(JalveVikConstant.notification.login, value);
            data.Add(JalveVikConstant.notification.setupfrom, setupfromValue);
            return data;
        }

        /// <summary>
        /// Records the offering agreement value and its change value on top of the device entries.
        /// </summary>
        public static Dictionary<string, string> CreateOfferingSettingDictionary(DeviceInfoCapability capability, string agreement, string change)
        {
            var data = new Dictionary<string, string>().Concat(CreateDeviceDictionary(capability)).ToDictionary(x => x.Key, x => x.Value);
            data.Add(JalveVikConstant.notification.agreement, agreement);
            data.Add(JalveVikConstant.notification.change, change);
            return data;
        }

        /// <summary>
        /// Shares the monthlyAvg, appUptime, migration and Status keys with
        /// CreateOfferingClickedDictionary, but uses received instead of open and from.
        /// </summary>
        public static Dictionary<string, string> CreateOfferingReceivedDictionary(DeviceInfoCapability capability, string value, string strAvgCnt, string strTime, string isMigration, string status)
        {
            var data = new Dictionary<string, string>().Concat(CreateDeviceDictionary(capability)).ToDictionary(x => x.Key, x => x.Value);
            data.Add(JalveVikConstant.notification.received, value);
            data.Add(JalveVikConstant.notification.monthlyAvg, strAvgCnt);
            data.Add(JalveVikConstant.notification.appUptime, strTime);
            data.Add(JalveVikConstant.notification.migration, isMigration);
            data.Add(JalveVikConstant.Service.Status, status);
            return data;
        }

        /// <summary>
        /// The optional error code defaults to null and is added only when it is neither null nor
        /// empty, so click events without an error have no error-code key.
        /// </summary>
        public static Dictionary<string, string> CreateOfferingClickedDictionary(DeviceInfoCapability capability, string strId, string strFrom, string strAvgCnt, string strTime, string isMigration, string status, string errorcode = null)
        {
            var data = new Dictionary<string, string>();
            data = data.Concat(CreateDeviceDictionary(capability)).ToDictionary(x => x.Key, x => x.Value);
            data.Add(JalveVikConstant.notification.open, strId);
            data.Add(JalveVikConstant.notification.from, strFrom);
            data.Add(JalveVikConstant.notification.monthlyAvg, strAvgCnt);
            data.Add(JalveVikConstant.notification.appUptime, strTime);
            data.Add(JalveVikConstant.notification.migration, isMigration);
            data.Add(JalveVikConstant.Service.Status, status);
            if (!string.IsNullOrEmpty(errorcode))
            {
                data.Add(JalveVikConstant.Error.Code, errorcode);
            }
            return data;
        }

        /// <summary>
        /// Records only the caller's name under the update From key.
        /// </summary>
        public static Dictionary<string, string> CreateUpdateCallingDictionary(string CallerName)
        {
            var data = new Dictionary<string, string>();
            data.Add(JalveVikConstant.Update.From, CallerName);
            return data;
        }

        /// <summary>
        /// Adds the event key first and then concatenates the device entries into a new dictionary.
        /// Because ToDictionary throws on repeated keys, this relies on the event key differing
        /// from every device key.
        /// </summary>
        public static Dictionary<string, string> CreateUpdateEvent(DeviceInfoCapability capability, string eventname)
        {
            var data = new Dictionary<string, string>();
            data.Add(JalveVikConstant.Update.Event, eventname);
            return data.Concat(CreateDeviceDictionary(capability)).ToDictionary(x => x.Key, x => x.Value);
        }

        /// <summary>
        /// Logs a basket action with its source and supply status on top of the device entries.
        /// </summary>
        public static Dictionary<string, string> CreateBasketInDictionary(DeviceInfoCapability capability, string strEvent, string strFrom, string strSupplyStatus)
        {
            var data = new Dictionary<string, string>().Concat(CreateDeviceDictionary(capability)).ToDictionary(x => x.Key, x => x.Value);
            data.Add(JalveVikConstant.BasketIn.action, strEvent);
            data.Add(JalveVikConstant.BasketIn.from, strFrom);
            data.Add(JalveVikConstant.BasketIn.status, strSupplyStatus);
            return data;
        }

        internal static Dictionary<string, string> CreateOfferingViewDictionary(DeviceInfoCapability capability, string strId, string strFrom)
        {
            // Uses the device dictionary directly instead of copying it; this is safe because
            // CreateDeviceDictionary allocates a new instance on every call.
            var data = CreateDeviceDictionary(capability);
            data.Add(JalveVikConstant.notification.view, strId);
            data.Add(JalveVikConstant.notification.from, strFrom);
            return data;
        }

        /// <summary>
        /// Same pattern as the view builder, with the id stored under the close key instead of
        /// view.
        /// </summary>
        internal static Dictionary<string, string> CreateOfferingCloseDictionary(DeviceInfoCapability capability, string strId, string strFrom)
        {
            var data = CreateDeviceDictionary(capability);
            data.Add(JalveVikConstant.notification.close, strId);
            data.Add(JalveVikConstant.notification.from, strFrom);
            return data;
        }

        /// <summary>
        /// Logs the conversion id with the migration flag and status; unlike the click and receive
        /// builders, there are no monthlyAvg or appUptime keys.
        /// </summary>
        internal static Dictionary<string, string> CreateOfferingConversionDictionary(DeviceInfoCapability capability, string strId, string isMigration, string status)
        {
            var data = CreateDeviceDictionary(capability);
            data.Add(JalveVikConstant.notification.conversion, strId);
            data.Add(JalveVikConstant.notification.migration, isMigration);
            data.Add(JalveVikConstant.Service.Status, status);
            return data;
        }

		/// <summary>
		/// Appends the firmware auto-update setting string to a fresh device dictionary returned by
		/// CreateDeviceDictionary.
		/// </summary>
		public static Dictionary<string, string> CreateFWAutoUpdateSettingDictionary(DeviceInfoCapability capability, string setting)
		{
			var data = CreateDeviceDictionary(capability);
			data.Add(JalveVikConstant.FWAutoUpdate.Setting, setting);
			return data;
		}
    }
}
