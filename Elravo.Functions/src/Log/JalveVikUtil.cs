/*
 * Flattens install state, device capabilities, scan settings and file-action or destination
 * settings into string-to-string dictionaries, with keys taken from JalveVikConstant or from
 * string literals and values turned to text through ToString or enum names. CreateScanDictionary
 * starts from the output of CreateDeviceDictionary, and CreateScanToPCDictionary hands its work to
 * CreateFileSaveDictionary. Most builders fill the dictionary inside a catch-all block, so a null
 * member or a duplicate key stops the filling quietly and the caller gets whatever entries were
 * added before the failure. The class keeps no state apart from the constant Colon, so any method
 * can be called at any time and in any order.
 */
namespace Elravo.Functions.Log
{
    #region Namespaces
    using System.Collections.Generic;
    using System.Linq;
    using Common.Descriptor.Application;
    using Common.Descriptor.BaseFunc;
    using Common.Descriptor.Device;
    using Common.Descriptor.Element;
    using Common.Descriptor.Workflow;
    #endregion

    public static class JalveVikUtil
    {
        #region Members
        /// <summary>
        /// Separator between the horizontal and vertical dpi in the scan resolution value.
        /// </summary>
        private static readonly string Colon = ":";
        #endregion

        #region APIs

        /// <summary>
        /// Always returns a fresh dictionary with a single entry, the installed flag set to the
        /// text "1".
        /// </summary>
        public static Dictionary<string, string> CreateInstallDictionary()
        {
            var dictionary = new Dictionary<string, string>();
            dictionary.Add(JalveVikConstant.Install.IsInstalled, "1");
            return dictionary;
        }

        /// <summary>
        /// Each call returns a new dictionary. A null capability or a null ConnectionInfo throws
        /// inside the try block, and the method then returns an empty or partial dictionary instead
        /// of raising.
        /// </summary>
        public static Dictionary<string, string> CreateDeviceDictionary(
            DeviceInfoCapability capability)
        {
            var dictionary = new Dictionary<string, string>();
            try
            {
                // Enum.GetName gives the member name, or null for a value that is not defined, and
                // Add accepts a null value. So an unknown interface is stored as a null value, not
                // skipped.
                dictionary.Add(
                    JalveVikConstant.Device.ConnectionType,
                    ConnectionType.GetName(
                        typeof(ConnectionType),
                        capability.ConnectionInfo.Interface));
                // The MAC address and the serial number are only added when the capability reports
                // them present, so these two keys can be missing while all the others are there.
                if (capability.ConnectionInfo.HasMacAddress)
                {
                    dictionary.Add(
                        JalveVikConstant.Device.MacAddress,
                        capability.ConnectionInfo.MacAddress);
                }

                dictionary.Add(JalveVikConstant.Device.Name, capability.ModelName);

                if (capability.HasSerialNumber)
                {
                    dictionary.Add(
                        JalveVikConstant.Device.SerialNo,
                        capability.SerialNumber);
                }

                // Each Has* entry is the bool text "True" or "False", depending on whether
                // SupportedFunctionsList contains that function.
                dictionary.Add(
                    JalveVikConstant.Device.HasPrint,
                    capability.SupportedFunctionsList.Contains(
                        DeviceInfoCapability.Types.SupportFunction.PRINT)
                            .ToString());
                dictionary.Add(
                    JalveVikConstant.Device.HasScan,
                    capability.SupportedFunctionsList.Contains(
                        DeviceInfoCapability.Types.SupportFunction.SCAN)
                            .ToString());
                dictionary.Add(
                    JalveVikConstant.Device.HasStatus,
                    capability.SupportedFunctionsList.Contains(
                        DeviceInfoCapability.Types.SupportFunction.STATUS)
                            .ToString());
                dictionary.Add(
                    JalveVikConstant.Device.HasFax,
                    capability.SupportedFunctionsList.Contains(
                        DeviceInfoCapability.Types.SupportFunction.FAX)
                            .ToString());

                // The driver type is written as one of two fixed labels chosen by
                // IsIPPDriverIsUsed.
                dictionary.Add(
                    JalveVikConstant.Device.PrinterDriverType,
                    capability.IsIPPDriverIsUsed ? "IPP" : "V3");
            }
            catch
            {
                // ignored
            }

            return dictionary;
        }

        /// <summary>
        /// This builder has no null check and no try block, so a null parameter throws back to the
        /// caller. The keys here are literals, not JalveVikConstant members.
        /// </summary>
        internal static Dictionary<string, string> CreateScanToSharePointDictionary(
            SaveFileToSharePointJobParam saveFileToSharePointJobParam)
        {
            var dictionary = new Dictionary<string, string>();

            dictionary.Add(
                "SharePointServerUrl", saveFileToSharePointJobParam.SharePointServerUrl);
            dictionary.Add(
                "ShouldOpenPage", saveFileToSharePointJobParam.ShouldOpenPage.ToString());

            return dictionary;
        }

        /// <summary>
        /// The key is the prefix, then ".SaveFileToLocalExecutor.", then the FileAction.Type
        /// constant. For example, prefix "Scan" gives "Scan.SaveFileToLocalExecutor." followed by
        /// that constant, and the value is the enum member name of fileActionType. Nothing catches
        /// exceptions here.
        /// </summary>
        internal static Dictionary<string, string> CreateFileActionTypeDictionary(
            string prefix,
            JalveVikConstant.FileAction.ActionType fileActionType)
        {
            var dictionary = new Dictionary<string, string>();
            dictionary.Add(
                prefix + ".SaveFileToLocalExecutor." + JalveVikConstant.FileAction.Type,
                JalveVikConstant.FileAction.ActionType.GetName(
                    typeof(JalveVikConstant.FileAction.ActionType), fileActionType));

            return dictionary;
        }

        /// <summary>
        /// Device entries come first, then the scan entries. If setting is null, only the device
        /// entries come back.
        /// </summary>
        public static Dictionary<string, string> CreateScanDictionary(
            ScanProviderParam setting,
            DeviceInfoCapability capability)
        {
            var dictionary = new Dictionary<string, string>();
            // Copies the device entries into a new dictionary through Concat and ToDictionary, so
            // later Add calls do not change anything CreateDeviceDictionary returned. A scan key
            // equal to a device key would make Add throw and end the scan section early.
            dictionary =
                dictionary.Concat(CreateDeviceDictionary(capability))
                .ToDictionary(x => x.Key, x => x.Value);

            if (setting == null)
            {
                return dictionary;
            }

            // The adds run in a fixed order, and an exception such as a null ScanParam or a null
            // ScanAdvancedSettings skips every entry after it. The device entries and any scan
            // entries added before the failure are still returned.
            try
            {
                dictionary.Add(
                    JalveVikConstant.Scan.IsAutoDetection,
                    setting.ScanParam.ScanAdvancedSettings.AutoSizeDetection.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.DocumentSize,
                    DocumentSize.GetName(
                        typeof(DocumentSize),
                        setting.ScanParam.ScanDocument.DocumentSize));
                dictionary.Add(
                    JalveVikConstant.Scan.ShouldThickText,
                    setting.ScanParam.ScanAdvancedSettings.ThickTextFlag.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.ThickTextLevel,
                    setting.ScanParam.ScanAdvancedSettings.ThickTextLevel.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.ShouldDotTextCombine,
                    setting.ScanParam.ScanAdvancedSettings.DotTextCombine.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.ColorType,
                    ScanColorType.GetName(
                        typeof(ScanColorType), setting.ScanParam.ScanColorType));

                // Joins the two dpi values with Colon. For example, Xdpi 300 and Ydpi 600 give
                // "300:600".
                dictionary.Add(
                    JalveVikConstant.Scan.Resolution,
                    setting.ScanParam.Resolution.Xdpi
                    + JalveVikUtil.Colon
                    + setting.ScanParam.Resolution.Ydpi);
                dictionary.Add(
                    JalveVikConstant.Scan.Duplex,
                    Duplex.GetName(typeof(Duplex), setting.ScanParam.Duplex));
                dictionary.Add(
                    JalveVikConstant.Scan.ShouldDiscardBlankPage,
                    setting.ScanParam.ScanAdvancedSettings.AutoDiscardBlank.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.AutoDiscardBlankLevel,
                    setting.ScanParam.ScanAdvancedSettings.AutoDiscardBlank.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.ShouldAdjustRotatedPage,
                    setting.ScanParam.ScanAdvancedSettings.AutoRotate.ToString());
                // The rotation language text comes from the settings object's own
                // GetAutoRotateLanguages, given the stored AutoRotateLanguageId.
                dictionary.Add(
                    JalveVikConstant.Scan.ShouldAdjustRotatedPageLanguage,
                    setting.ScanParam.ScanAdvancedSettings
                    .GetAutoRotateLanguages(
                        setting.ScanParam.ScanAdvancedSettings.AutoRotateLanguageId));
                dictionary.Add(
                    JalveVikConstant.Scan.ShouldAdjustSkewedPage,
                    setting.ScanParam.ScanAdvancedSettings.AutoDeskew.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.DetectPageEnd,
                    setting.ScanParam.ScanAdvancedSettings.DetectPageEnd.ToString());

                dictionary.Add(
                    JalveVikConstant.Scan.EdgeFillFlag,
                    setting.ScanParam.ScanAdvancedSettings.EdgeFillFlag.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.EdgeFillColor,
                    ScanAdvancedOption.Types.FillColor.GetName(
                        typeof(ScanAdvancedOption.Types.FillColor),
                        setting.ScanParam.ScanAdvancedSettings.EdgeFillColor));
                dictionary.Add(
                    JalveVikConstant.Scan.EdgeFillRect,
                    setting.ScanParam.ScanAdvancedSettings.EdgeFillRect.ToString());

                dictionary.Add(
                    JalveVikConstant.Scan.EdgeCutFlag,
                    setting.ScanParam.ScanAdvancedSettings.EdgeCutFlag.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.EdgeCutRect,
                    setting.ScanParam.ScanAdvancedSettings.EdgeCutRect.ToString());

                dictionary.Add(
                    JalveVikConstant.Scan.Brightness,
                    setting.ScanParam.ScanImageQualityOption.Brightness.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.Contrast,
                    setting.ScanParam.ScanImageQualityOption.Contrast.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.Shadow,
                    setting.ScanParam.ScanImageQualityOption.Shadow.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.Highlight,
                    setting.ScanParam.ScanImageQualityOption.Highlight.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.Gamma,
                    setting.ScanParam.ScanImageQualityOption.Gamma.ToString());

                dictionary.Add(
                    JalveVikConstant.Scan.ShouldBleedThroughRemoval,
                    setting.ScanParam.ScanAdvancedSettings.SmoothingFlag.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.BleedThroughRemovalLevel,
                    setting.ScanParam.ScanAdvancedSettings.SmoothingLevel.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.ShouldBackgroundRemoval,
                    setting.ScanParam.ScanAdvancedSettings.DeviceBackGroundRemovalFlag
                    .ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.BackgroundRemovalLevel,
                    setting.ScanParam.ScanAdvancedSettings.DeviceBackGroundRemovalLevel
                    .ToString());
                // True when any one of the four presence flags is set. For example, only HasGamma
                // set gives "True", and none of them set gives "False".
                dictionary.Add(
                    JalveVikConstant.Scan.ShouldColorToneAdjustment,
                    (setting.ScanParam.ScanImageQualityOption.HasAutoColorTone
                     || setting.ScanParam.ScanImageQualityOption.HasShadow
                     || setting.ScanParam.ScanImageQualityOption.HasHighlight
                     || setting.ScanParam.ScanImageQualityOption.HasGamma).ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.AutoColorToneAdjustment,
                    setting.ScanParam.ScanImageQualityOption.AutoColorTone.ToString());

                dictionary.Add(
                    JalveVikConstant.Scan.ShouldDropOutColor,
                    setting.ScanParam.ScanAdvancedSettings.ScanDropColor.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.DropColor,
                    ScanAdvancedOption.Types.DropColor.GetName(
                        typeof(ScanAdvancedOption.Types.DropColor),
                        setting.ScanParam.ScanAdvancedSettings.ScanDropColor));
                dictionary.Add(
                    JalveVikConstant.Scan.DropOutCustmColor,
                    setting.ScanParam.ScanAdvancedSettings.DropOutCustomColor.ToString());

                dictionary.Add(
                    JalveVikConstant.Scan.ShouldEdgeEnhancement,
                    setting.ScanParam.ScanAdvancedSettings.EdgeEnhanceFlag.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.EdgeEnhancementLevel,
                    setting.ScanParam.ScanAdvancedSettings.EdgeEnhanceLevel.ToString());

                dictionary.Add(
                    JalveVikConstant.Scan.ShouldMoireRemoval,
                    setting.ScanParam.ScanAdvancedSettings.MoireRemovalFlag.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.ShouldMoireFilter,
                    setting.ScanParam.ScanAdvancedSettings.MoireFilterFlag.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.MoireFilterLevel,
                    setting.ScanParam.ScanAdvancedSettings.MoireFilterLevel.ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.ShouldMultiFeedDetection,
                    setting.ScanParam.ScanAdvancedSettings.HasScanDoubleFeedDetection
                    .ToString());
                dictionary.Add(
                    JalveVikConstant.Scan.ShouldColorProfile,
                    setting.ScanParam.ScanImageQualityOption.ColorProfile.ToString());
            }
            catch
            {
                // ignored
            }

            return dictionary;
        }

        /// <summary>
        /// Adds no scan or device entries. It is the file-save dictionary with the action type
        /// fixed to ScanToPC and no application name.
        /// </summary>
        public static Dictionary<string, string> CreateScanToPCDictionary(
            FileActionParam param)
        {
            return CreateFileSaveDictionary(
                param, JalveVikConstant.FileAction.ActionType.ScanToPC);
        }

        /// <summary>
        /// A null setting returns an empty dictionary.
        /// </summary>
        public static Dictionary<string, string> CreateScanToAppDictionary(
            FileActionSetting param)
        {
            var dictionary = new Dictionary<string, string>();

            if (param == null)
            {
                return dictionary;
            }

            // Picks the first per-type parameter set whose file type matches CurrentFileType. This
            // lookup sits outside the try block, so an exception thrown while enumerating
            // ParamsByFileTypeList reaches the caller.
            var fileActionParam =
                param.ParamsByFileTypeList.FirstOrDefault(
                    e => e.FileSaveSetting.FileTypeOption == param.CurrentFileType);
            // When no entry matches, fileActionParam is null. The first access to it then throws
            // and is caught, which leaves only CurrentFileType in the dictionary.
            try
            {
                dictionary.Add("CurrentFileType", param.CurrentFileType.ToString());
                dictionary.Add(
                    "ApplicationPath", fileActionParam.LaunchAppOption.ApplicationPath);
                dictionary.Add(
                    "CommandLine", fileActionParam.LaunchAppOption.CommandLine);
                dictionary.Add(
                    "FileTypeOption",
                    fileActionParam.FileSaveSetting.FileTypeOption.ToString());
                dictionary.Add(
                    "CompressionLevel",
                    fileActionParam.FileSaveSetting.CompressionLevel.ToString());
                dictionary.Add(
                    "OutputDirectory",
                    fileActionParam.FileSaveSetting.OutputDirectory);
                dictionary.Add(
                    "AutoRotate",
                    fileActionParam.FileConvertOption.AutoRotate
                    .ToString());
                dictionary.Add(
                    "AutoDeskew",
                    fileActionParam.FileConvertOption.AutoDeskew
                    .ToString());
            }
            catch
            {
                // ignored
            }

            return dictionary;
        }

        /// <summary>
        /// Returns an empty dictionary for null; otherwise it holds the service type and the
        /// open-page flag as text.
        /// </summary>
        public static Dictionary<string, string> CreateScanToCloudDictionary(
            SaveFileToCloudJobParam param)
        {
            var dictionary = new Dictionary<string, string>();
            if (param == null)
            {
                return dictionary;
            }

            try
            {
                dictionary.Add("ServiceType", param.ServiceType.ToString());
                dictionary.Add("ShouldOpenPage", param.ShouldOpenPage.ToString());
            }
            catch
            {
                // ignored
            }

            return dictionary;
        }

        /// <summary>
        /// Only the mailer name is recorded. If MailerName.ToString() throws, the caught exception
        /// leaves the dictionary empty.
        /// </summary>
        public static Dictionary<string, string> CreateScanToEmailDictionary(
            EmailSetting param)
        {
            var dictionary = new Dictionary<string, string>();
            if (param == null)
            {
                return dictionary;
            }

            try
            {
                dictionary.Add("MailerName", param.MailerName.ToString());
            }
            catch
            {
                // ignored
            }

            return dictionary;
        }

        /// <summary>
        /// Writes the function type as Workflow, then the action type, an optional application
        /// name, and then the file-save settings. A null param returns an empty dictionary, and a
        /// failure part way through returns the entries added before it.
        /// </summary>
        private static Dictionary<string, string> CreateFileSaveDictionary(
            FileActionParam param,
            JalveVikConstant.FileAction.ActionType actionType,
            string appName = "")
        {
            var dictionary = new Dictionary<string, string>();
            if (param == null)
            {
                return dictionary;
            }

            try
            {
                dictionary.Add(
                    JalveVikConstant.Function.Type,
                    JalveVikConstant.Function.FunctionType.GetName(
                        typeof(JalveVikConstant.Function.FunctionType),
                        JalveVikConstant.Function.FunctionType.Workflow));
                dictionary.Add(
                    JalveVikConstant.FileAction.Type,
                    JalveVikConstant.FileAction.ActionType.GetName(
                        typeof(JalveVikConstant.FileAction.ActionType), actionType));
                // The application name entry appears only when a non-empty name is passed.
                // CreateScanToPCDictionary passes none, so that path never carries this key.
                if (appName != string.Empty)
                {
                    dictionary.Add(JalveVikConstant.FileAction.ApplicationName, appName);
                }

                dictionary.Add(
                    JalveVikConstant.FileSave.FileType,
                    FileType.GetName(
                        typeof(FileType), param.FileSaveSetting.FileTypeOption));
                dictionary.Add(
                    JalveVikConstant.FileSave.HasPassword,
                    param.FileSaveSetting.IsPassword.ToString());
                // When splitting is enabled, the value is the name of the split type; otherwise it
                // is the literal "NoSplit".
                dictionary.Add(
                    JalveVikConstant.FileSave.ShouldSplit,
                    param.FileSaveSetting.SplitOption.Enabled
                        ? FileSaveSplit.Types.SplitType.GetName(
                            typeof(FileSaveSplit.Types.SplitType),
                            param.FileSaveSetting.SplitOption.Type)
                        : "NoSplit");
                // Records HasUseHighCompressionModeForPdf, the presence flag, not a compression
                // setting value.
                dictionary.Add(
                    JalveVikConstant.FileSave.ShouldHighCompressionPDF,
                    param.HasUseHighCompressionModeForPdf.ToString());
                dictionary.Add(
                    JalveVikConstant.FileSave.CompressionLevel,
                    param.FileSaveSetting.CompressionLevel.ToString());
            }
            catch
            {
                // ignored
            }

            return dictionary;
        }

        /// <summary>
        /// Returns a single label string, not a dictionary. The lookup table is built anew on every
        /// call and maps the five known separation types to short labels.
        /// </summary>
        public static string CreateDocumentSeparatorTypeDictionnary(
            SeparationType type)
        {
            var dictionary = new Dictionary<SeparationType, string>
                             {
                                 {
                                     SeparationType.OFF, "Off"
                                     },
                                 {
                                     SeparationType.BLANK_PAGE,
                                     "BlankPage"
                                     },
                                 {
                                     SeparationType.PAGE_NUMBER,
                                     "PageNumber"
                                     },
                                 {
                                     SeparationType.SPLIT_ZONAL_OCR,
                                     "ZonalOCR"
                                     },
                                 {
                                     SeparationType.SPLIT_BARCODE, "Barcode"
                                     }
                             };
            // Any value missing from the table falls back to the OFF label. For example, a
            // SeparationType outside the five listed returns "Off", not an exception.
            return !dictionary.ContainsKey(type)
                       ? dictionary[SeparationType.OFF] : dictionary[type];
        }
        #endregion
    }
}
