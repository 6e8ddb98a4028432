/*
 * Reads administrator overrides from an INI-format settings file through the Win32
 * GetPrivateProfileString call and lays them over default print, scan and save settings. It also
 * answers which home buttons to hide, whether the user is a workflow admin and which device IP to
 * preselect. GetSettingFilePath finds the file again on every public call; an empty path means no
 * file, and each public method then returns its input or a "nothing changed" value. Every key is
 * read by GetIniValue as raw text and is applied only when it is a key of one of the static code
 * tables or passes the GetIntValue or GetFloatValue range checks, so a missing or malformed key
 * leaves the incoming value as it was. Changes are made on builders created from the incoming
 * defaults, so fields the file does not mention carry over into the built result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.BaseFunc;
using Elravo.Common.Descriptor.Converter;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Log;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using Elravo.UI.Core.ViewModels;
using FileType = Elravo.Common.Descriptor.Element.FileType;
using FileSaveSetting = Elravo.Common.Descriptor.Application.FileSaveSetting;

namespace Elravo.UI.Wpf.Services
{
    /// <summary>
    /// Get default setting from ini that can be changed by administrator.
    /// </summary>
    public class ChangeDefaultService : IChangeDefaultService
    {
        /// <summary>
        /// Win32 profile reader. It copies the value of lpKeyName in section lpApplicationName into
        /// lpReturnedstring, or copies lpDefault when the file, section or key is absent, and cuts
        /// the text to nSize characters including the terminating null. No CharSet is given, so the
        /// strings are marshalled as ANSI.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(
                string lpApplicationName,
                string lpKeyName,
                string lpDefault,
                StringBuilder lpReturnedstring,
                int nSize,
                string lpFileName);

        /// <summary>
        /// File name that GetSettingFilePath looks for, first in the user application-data
        /// directory and then in the folder of the executing assembly.
        /// </summary>
        private static readonly string CustomSettingFile = "iPSDefault.mod";

        /// <summary>
        /// Used both as the StringBuilder capacity and as the nSize passed in GetIniValue, so a
        /// stored value longer than 519 characters comes back truncated.
        /// </summary>
        private static readonly int MaxByte = 520;

        /// <summary>
        /// Shared on/off decoding for every flag key: the file writes "1" for off and "2" for on.
        /// Any other text, such as "0" or "true", is not a key of this table, so the flag is
        /// skipped and the incoming value is kept.
        /// </summary>
        private static readonly Dictionary<string, bool> BoolDic = new Dictionary<string, bool>
        {
            { 1.ToString(), false },
            { 2.ToString(), true },
        };

        // Home function settings
        private static readonly string HomeFunction = "HomeFunction";
        /// <summary>
        /// Keys of the HomeFunction section. GetHiddenFunctionList reads Print, Scan and Copy, and
        /// ShouldHideHomeButton reads the other three. A key hides its button only when its value
        /// is exactly Hide ("0"); any other value, or no key at all, leaves the button shown.
        /// </summary>
        private static readonly string Print = "Print";
        private static readonly string Scan = "Scan";
        private static readonly string Copy = "Copy";
        private static readonly string CreateWorkflow = "CreateWorkflow";
        private static readonly string SelectDevice = "SelectDevice";
        private static readonly string PushScanSetting = "PushScanSetting";      
        private static readonly string Hide = "0";

        // Print default settings
        private static readonly string PrintDefault = "PrintDefault";
        /// <summary>
        /// Keys read from the PrintDefault section. Photo and document printing use separate media
        /// size keys, and GetChangedDefaultPrintSetting reads only the one that matches the
        /// PrintSource.
        /// </summary>
        private static readonly string PrintMediaSizePhoto = "PrintMediaSizePhoto";
        private static readonly string PrintMediaSizeDocument = "PrintMediaSizeDocument";
        private static readonly string PrintQuality = "PrintQuality";
        private static readonly string PrintColor = "PrintColor";
        private static readonly string PrintMediaType = "PrintMediaType";
        private static readonly string PrintBorderless = "PrintBorderless";
        private static readonly string PrintDuplex = "PrintDuplex";
        private static readonly string PrintLayout = "PrintLayout";

        /// <summary>
        /// Photo media size codes. Codes 5 and 7 mean the same sizes as in
        /// PrintMediaSizeDocumentDic, and 6 is not mapped here, so a photo value of "6" is ignored.
        /// </summary>
        private static readonly Dictionary<string, MediaSize> PrintMediaSizePhotoDic = new Dictionary<string, MediaSize>
        {
            { 1.ToString(), MediaSize.L },
            { 2.ToString(), MediaSize.HL },
            { 3.ToString(), MediaSize.KG },
            { 4.ToString(), MediaSize.cabinet },
            { 5.ToString(), MediaSize.A4 },
            { 7.ToString(), MediaSize.Postcard },
        };

        /// <summary>
        /// Document media size codes 5 to 11. Codes 1 to 4 exist only in the photo table and are
        /// ignored when printing a document.
        /// </summary>
        private static readonly Dictionary<string, MediaSize> PrintMediaSizeDocumentDic = new Dictionary<string, MediaSize>
        {
            { 5.ToString(), MediaSize.A4 },
            { 6.ToString(), MediaSize.b5 },
            { 7.ToString(), MediaSize.Postcard },
            { 8.ToString(), MediaSize.DoublePostcard },
            { 9.ToString(), MediaSize.A5 },
            { 10.ToString(), MediaSize.a6 },
            { 11.ToString(), MediaSize.A4Long },
        };

        /// <summary>
        /// Quality codes 1 to 5. The codes do not follow quality order: 4 is Auto and 5 is Finest.
        /// </summary>
        private static readonly Dictionary<string, PrintQualityType> PrintQualityDic = new Dictionary<string, PrintQualityType>
        {
            { 1.ToString(), PrintQualityType.Draft },
            { 2.ToString(), PrintQualityType.High },
            { 3.ToString(), PrintQualityType.Fine },
            { 4.ToString(), PrintQualityType.Auto },
            { 5.ToString(), PrintQualityType.Finest },
        };

        /// <summary>
        /// Members are looked up by name through Enum.Parse when the class is first used, so these
        /// entries depend on PrintColor keeping members with exactly these names.
        /// </summary>
        private static readonly Dictionary<string, PrintColor> PrintColorDic = new Dictionary<string, PrintColor>
        {
            { 1.ToString(), (PrintColor)Enum.Parse(typeof(PrintColor), "MonoChrome") },
            { 2.ToString(), (PrintColor)Enum.Parse(typeof(PrintColor), "Auto") },
        };

        /// <summary>
        /// Media type codes, found by member name like PrintColorDic. They are applied only when
        /// printing a photo.
        /// </summary>
        private static readonly Dictionary<string, PrintMediaType> PrintMediaTypeDic = new Dictionary<string, PrintMediaType>
        {
            { 1.ToString(), (PrintMediaType)Enum.Parse(typeof(PrintMediaType), "Plain") },
            { 2.ToString(), (PrintMediaType)Enum.Parse(typeof(PrintMediaType), "GlossyPaper") },
            { 3.ToString(), (PrintMediaType)Enum.Parse(typeof(PrintMediaType), "Auto") },
        };

        /// <summary>
        /// Print duplex codes. The order differs from ScanMethodDic, where 1 is DuplexNone, so the
        /// same number means a different duplex mode in the print and scan sections.
        /// </summary>
        private static readonly Dictionary<string, Duplex> PrintDuplexDic = new Dictionary<string, Duplex>
        {
            { 1.ToString(), Duplex.DuplexLongEdgeBinding },
            { 2.ToString(), Duplex.DuplexShortEdgeBinding },
            { 3.ToString(), Duplex.DuplexNone },
        };

        /// <summary>
        /// Layout codes. They are applied only when printing a document.
        /// </summary>
        private static readonly Dictionary<string, LayoutType> PrintLayoutDic = new Dictionary<string, LayoutType>
        {
            { 1.ToString(), LayoutType.None },
            { 2.ToString(), LayoutType.N_Up },
            { 3.ToString(), LayoutType.Booklet },
        };

        // Scan default settings
        private static readonly string ScanDefault = "ScanDefault";
        /// <summary>
        /// ScanDefault is the section read for ScanMode.Pull and SKeyScanDefault the one read for
        /// ScanMode.Push. Both use the key names below, except ScanMethod, which
        /// GetChangedDefaultScanSetting reads only from ScanDefault.
        /// </summary>
        private static readonly string SKeyScanDefault = "SKeyScanDefault";
        private static readonly string ScanType = "ScanType";
        private static readonly string ScanReso = "ScanReso";
        private static readonly string ScanDocSize = "ScanDocSize";
        private static readonly string ScanMethod = "ScanMethod";
        private static readonly string SkipBlankPage = "SkipBlankPage";
        private static readonly string SkipBlankPageLevel = "SkipBlankPageLevel";
        private static readonly string AutoDeskew = "AutoDeskew";
        private static readonly string AutoImageRotation = "AutoImageRotation";
        private static readonly string AutoImageRotationLanguage = "AutoImageRotationLanguage";
        private static readonly string DetectEndOfPage = "DetectEndOfPage";
        private static readonly string RemoveBleedThrough = "RemoveBleedThrough";
        private static readonly string RemoveBackgroundColor = "RemoveBackgroundColor";
        private static readonly string RemoveBackgroundColorLevel = "RemoveBackgroundColorLevel";
        private static readonly string EdgeFill = "EdgeFill";
        private static readonly string EdgeFillColor = "EdgeFillColor";
        private static readonly string EdgeFillUnit = "EdgeFillUnit";
        private static readonly string EdgeFillTop = "EdgeFillTop";
        private static readonly string EdgeFillRight = "EdgeFillRight";
        private static readonly string EdgeFillBottom = "EdgeFillBottom";
        private static readonly string EdgeFillLeft = "EdgeFillLeft";
        private static readonly string ColorToneAdjustment = "ColorToneAdjustment";
        private static readonly string ColorToneAdjustmentAuto = "ColorToneAdjustmentAuto";
        private static readonly string ColorToneAdjustmentCustomBrightness = "ColorToneAdjustmentCustomBrightness";
        private static readonly string ColorToneAdjustmentCustomContrast = "ColorToneAdjustmentCustomContrast";
        private static readonly string ColorToneAdjustmentCustomShadow = "ColorToneAdjustmentCustomShadow";
        private static readonly string ColorToneAdjustmentCustomHighlight = "ColorToneAdjustmentCustomHighlight";
        private static readonly string ColorToneAdjustmentCustomGamma = "ColorToneAdjustmentCustomGamma";
        private static readonly string DiffusionAdjustmentGray = "DiffusionAdjustmentGray";
        private static readonly string DiffusionAdjustmentGrayBrightness = "DiffusionAdjustmentGrayBrightness";
        private static readonly string DiffusionAdjustmentGrayContrast = "DiffusionAdjustmentGrayContrast";
        private static readonly string Brightness = "Brightness";
        private static readonly string Contrast = "Contrast";
        private static readonly string ColorDrop = "ColorDrop";
        private static readonly string ColorDropColorSelection = "ColorDropColorSelection";
        private static readonly string ColorDropCustomRed = "ColorDropCustomRed";
        private static readonly string ColorDropCustomGreen = "ColorDropCustomGreen";
        private static readonly string ColorDropCustomBlue = "ColorDropCustomBlue";
        private static readonly string ColorDropCustomLevel = "ColorDropCustomLevel";
        private static readonly string ColorDropCustomLeaveDarkerColor = "ColorDropCustomLeaveDarkerColor ";
        private static readonly string EdgeEmphasis = "EdgeEmphasis";
        private static readonly string EdgeEmphasisLevel = "EdgeEmphasisLevel";
        private static readonly string BWThresholdAdjustment = "BWThresholdAdjustment";
        private static readonly string CharacterCorrection = "CharacterCorrection";
        private static readonly string CharacterCorrectionType = "CharacterCorrectionType";
        private static readonly string CharacterCorrectionBoldfaceFormattingLevel = "CharacterCorrectionBoldfaceFormattingLevel";
        private static readonly string MultifeedDetection = "MultifeedDetection";

        /// <summary>
        /// Scan color codes 1 to 5, written straight into ScanParam's color type.
        /// </summary>
        private static readonly Dictionary<string, ScanColorType> ScanTypeDic = new Dictionary<string, ScanColorType>
        {
            { 1.ToString(), ScanColorType.BlackAndWhite },
            { 2.ToString(), ScanColorType.Grayscale },
            { 3.ToString(), ScanColorType.Color },
            { 4.ToString(), ScanColorType.AutoColor },
            { 5.ToString(), ScanColorType.AutoGray },
        };

        /// <summary>
        /// Resolution keys are the dpi value itself, not a small code: "300" gives (300, 300),
        /// which is copied into Xdpi and Ydpi. A value such as "250" or "0300" is not a key and
        /// leaves the resolution unchanged.
        /// </summary>
        private static readonly Dictionary<string, (int, int)> ScanResoDic = new Dictionary<string, (int, int)>
        {
            { 100.ToString(), (100, 100) },
            { 150.ToString(), (150, 150) },
            { 200.ToString(), (200, 200) },
            { 300.ToString(), (300, 300) },
            { 400.ToString(), (400, 400) },
            { 600.ToString(), (600, 600) },
            { 1200.ToString(), (1200, 1200) },
        };

        /// <summary>
        /// Fixed document size codes. Code 24 is not in this table; GetChangedDefaultScanSetting
        /// handles "24" separately by turning on automatic size detection instead of setting a
        /// DocumentSize.
        /// </summary>
        private static readonly Dictionary<string, DocumentSize> ScanDocSizeDic = new Dictionary<string, DocumentSize>
        {
            { 8.ToString(), DocumentSize.A4 },
            { 9.ToString(), DocumentSize.b5 },
            { 10.ToString(), DocumentSize.Postcard },
            { 11.ToString(), DocumentSize.DoublePostcard },
            { 12.ToString(), DocumentSize.A5 },
            { 13.ToString(), DocumentSize.a6 },
            { 14.ToString(), DocumentSize.A4Long },
            { 21.ToString(), DocumentSize.A3 },
            { 22.ToString(), DocumentSize.AnsiB },
            { 23.ToString(), DocumentSize.Letter },
            { 25.ToString(), DocumentSize.Legal },
            { 26.ToString(), DocumentSize.AutoMultiple1 }, // For [Auto(Multiple)]
            { 27.ToString(), DocumentSize.AutoMultiple2 },
            { 28.ToString(), DocumentSize.AutoMultiple3 },
            { 29.ToString(), DocumentSize.AutoMultiple4 },
            { 30.ToString(), DocumentSize.AutoMultiple5 },
            { 31.ToString(), DocumentSize.AutoMultiple6 },
            { 32.ToString(), DocumentSize.AutoMultiple7 },
            { 33.ToString(), DocumentSize.AutoStandard1 }, // For [Standard sizes(Auto)]
            { 34.ToString(), DocumentSize.AutoStandard2 },
            { 35.ToString(), DocumentSize.AutoStandard3 },
            { 36.ToString(), DocumentSize.AutoStandard4 },
            { 37.ToString(), DocumentSize.AutoStandard5 },
            { 38.ToString(), DocumentSize.AutoStandard6 },
        };

        /// <summary>
        /// Scan duplex codes, read only from the pull scan section.
        /// </summary>
        private static readonly Dictionary<string, Duplex> ScanMethodDic = new Dictionary<string, Duplex>
        {
            { 1.ToString(), Duplex.DuplexNone },
            { 2.ToString(), Duplex.DuplexLongEdgeBinding },
            { 3.ToString(), Duplex.DuplexShortEdgeBinding },
        };

        /// <summary>
        /// Language codes 1 to 29 shared by three keys: AutoImageRotationLanguage,
        /// PDFSearchableLanguage and TextSearchableLanguage. Each code maps to one language tag,
        /// and a valid code replaces the whole language list with that single tag.
        /// </summary>
        private static readonly Dictionary<string, string> AutoImageRotationLanguageDic = new Dictionary<string, string>
        {
            { 1.ToString(), "ja" },
            { 2.ToString(), "en" },
            { 3.ToString(), "fr" },
            { 4.ToString(), "de" },
            { 5.ToString(), "it" },
            { 6.ToString(), "es" },
            { 7.ToString(), "pt" },
            { 8.ToString(), "nl" },
            { 9.ToString(), "nb" },
            { 10.ToString(), "sv" },
            { 11.ToString(), "da" },
            { 12.ToString(), "zh-cn" },
            { 13.ToString(), "ru" },
            { 14.ToString(), "cs" },
            { 15.ToString(), "hu" },
            { 16.ToString(), "pl" },
            { 17.ToString(), "fi" },
            { 18.ToString(), "zh-tw" },
            { 19.ToString(), "bg" },
            { 20.ToString(), "ro" },
            { 21.ToString(), "sk" },
            { 22.ToString(), "ko" },
            { 23.ToString(), "tr" },
            { 24.ToString(), "id" },
            { 25.ToString(), "pt-BR" },
            { 26.ToString(), "uk" },
            { 27.ToString(), "sl" },
            { 28.ToString(), "sr" },
            { 29.ToString(), "hr" },
        };

        /// <summary>
        /// Edge fill color codes. They are read only when EdgeFill is on.
        /// </summary>
        private static readonly Dictionary<string, ScanAdvancedOption.Types.FillColor> EdgeFillColorDic = new Dictionary<string, ScanAdvancedOption.Types.FillColor>
        {
            { 1.ToString(), ScanAdvancedOption.Types.FillColor.BLACK },
            { 2.ToString(), ScanAdvancedOption.Types.FillColor.WHITE },
        };

        /// <summary>
        /// The unit code selects both the accepted range and the scaling of the four edge values in
        /// the EdgeFill block.
        /// </summary>
        private static readonly Dictionary<string, EdgeRectSize.Types.Unit> EdgeFillUnitDic = new Dictionary<string, EdgeRectSize.Types.Unit>
        {
            { 1.ToString(), EdgeRectSize.Types.Unit.Inch },
            { 2.ToString(), EdgeRectSize.Types.Unit.Ratio },
        };

        /// <summary>
        /// Drop color codes. Only 5 (Custom) makes GetChangedDefaultScanSetting read the
        /// ColorDropCustom keys. "Off" has no code here: ColorDrop set to "1" writes DropColor.None
        /// directly.
        /// </summary>
        private static readonly Dictionary<string, ScanAdvancedOption.Types.DropColor> ColorDropColorSelectionDic = new Dictionary<string, ScanAdvancedOption.Types.DropColor>
        {
            { 1.ToString(), ScanAdvancedOption.Types.DropColor.Chromatic },
            { 2.ToString(), ScanAdvancedOption.Types.DropColor.Red },
            { 3.ToString(), ScanAdvancedOption.Types.DropColor.Green },
            { 4.ToString(), ScanAdvancedOption.Types.DropColor.Blue },
            { 5.ToString(), ScanAdvancedOption.Types.DropColor.Custom },
        };

        /// <summary>
        /// Character correction codes, mapped to the private enum at the end of the class.
        /// </summary>
        private static readonly Dictionary<string, CharacterCorrectionTypeEnum> CharacterCorrectionTypeDic = new Dictionary<string, CharacterCorrectionTypeEnum>
        {
            { 1.ToString(), CharacterCorrectionTypeEnum.BlurredCharacterCorrection },
            { 2.ToString(), CharacterCorrectionTypeEnum.BoldfaceFormatting },
        };

        /// <summary>
        /// Multifeed detection codes. A missing or unmapped value leaves detection as it came in.
        /// </summary>
        private static readonly Dictionary<string, ScanAdvancedOption.Types.ScanDoubleFeedDetection> MultifeedDetectionDic = new Dictionary<string, ScanAdvancedOption.Types.ScanDoubleFeedDetection>
        {
            { 1.ToString(), ScanAdvancedOption.Types.ScanDoubleFeedDetection.Length },
            { 2.ToString(), ScanAdvancedOption.Types.ScanDoubleFeedDetection.Ultrasonic },
        };

        // Save default settings
        private static readonly string ScanSavePCDefault = "ScanSavePCDefault";
        /// <summary>
        /// Save sections: four for pull scan, chosen by FileActionType, and four for push scan,
        /// chosen by ScanKeyType. The CanChange helpers decide which groups of keys each section
        /// may change.
        /// </summary>
        private static readonly string ScanSaveAppDefault = "ScanSaveAppDefault";
        private static readonly string ScanSaveMailDefault = "ScanSaveMailDefault";
        private static readonly string ScanSaveSharePointDefault = "ScanSaveSharePointDefault";
        private static readonly string SKeyToImgDefault = "SKeyToImgDefault";
        private static readonly string SKeyToOcrDefault = "SKeyToOcrDefault";
        private static readonly string SKeyToMailDefault = "SKeyToMailDefault";
        private static readonly string SKeyToFileDefault = "SKeyToFileDefault";
        private static readonly string ScanFileType = "ScanFileType";
        private static readonly string JpegCompRate = "JpegCompRate";
        private static readonly string PDFCompRate = "PDFCompRate";
        private static readonly string PDFSearchable = "PDFSearchable";
        private static readonly string PDFSearchableLanguage = "PDFSearchableLanguage";
        private static readonly string PDFHighCompression = "PDFHighCompression";
        private static readonly string PDFSplit = "PDFSplit";
        private static readonly string PDFSplitType = "PDFSplitType";
        private static readonly string PDFSplitPage = "PDFSplitPage";
        private static readonly string PDFACompRate = "PDFACompRate";
        private static readonly string PDFASplit = "PDFASplit";
        private static readonly string PDFASplitType = "PDFASplitType";
        private static readonly string PDFASplitPage = "PDFASplitPage";
        private static readonly string TextSearchableLanguage = "TextSearchableLanguage";
        private static readonly string TiffCompression = "TiffCompression";
        private static readonly string TiffCompressionType = "TiffCompressionType";
        private static readonly string TiffSplit = "TiffSplit";
        private static readonly string TiffSplitType = "TiffSplitType";
        private static readonly string TiffSplitPage = "TiffSplitPage";
        private static readonly string ScanShowFolder = "ScanShowFolder";
        private static readonly string SharePointUrl = "SharePointUrl";
        private static readonly string ScanShowSharePoint = "ScanShowSharePoint";
        private static readonly string FolderPath = "FolderPath";
        private static readonly string ApplicationPath = "ApplicationPath";
        private static readonly string FileName = "FileName";
        /// <summary>
        /// Folder macros that ReplaceMacroString expands inside a FolderPath value. Matching is
        /// case-sensitive, so "$desk" is left as written.
        /// </summary>
        private static readonly string CommonDocumentFolderMacro = "$CDoc";
        private static readonly string CommonPictureFolderMacro = "$CPic";
        private static readonly string CommonDesktopFolderMacro = "$CDesk";
        private static readonly string DocumentFolderMacro = "$Doc";
        private static readonly string PictureFolderMacro = "$Pic";
        private static readonly string DesktopFolderMacro = "$Desk";
        private static readonly string UseFileNameMacro = "UseFileNameMacro";
        private static readonly string UseInvariantCulture = "UseInvariantCulture";

        /// <summary>
        /// Pull scan section for each FileActionType. An action type not in this table gives an
        /// empty section, and GetChangedDefaultSaveSetting then returns its input unchanged.
        /// </summary>
        private static readonly Dictionary<FileActionSetting.Types.FileActionType, string> PullScanSectionDic = new Dictionary<FileActionSetting.Types.FileActionType, string>
        {
            { FileActionSetting.Types.FileActionType.SaveInFolder, ScanSavePCDefault },
            { FileActionSetting.Types.FileActionType.Application, ScanSaveAppDefault },
            { FileActionSetting.Types.FileActionType.Mail, ScanSaveMailDefault },
            { FileActionSetting.Types.FileActionType.Sharepoint, ScanSaveSharePointDefault },
        };

        /// <summary>
        /// Keyed by the nullable ScanKeyType so GetSaveSettingSection can look up its nullable
        /// argument directly. A null key is never looked up, because HasValue is tested first.
        /// </summary>
        private static readonly Dictionary<PushScanSettingInfo.Types.ScanKeyType?, string> PushScanSectionDic = new Dictionary<PushScanSettingInfo.Types.ScanKeyType?, string>
        {
            { PushScanSettingInfo.Types.ScanKeyType.FILE, SKeyToFileDefault },
            { PushScanSettingInfo.Types.ScanKeyType.IMAGE, SKeyToImgDefault },
            { PushScanSettingInfo.Types.ScanKeyType.OCR, SKeyToOcrDefault },
            { PushScanSettingInfo.Types.ScanKeyType.EMAIL, SKeyToMailDefault },
        };

        /// <summary>
        /// Save file type codes 1 to 7. Whether a type may be used in a given section is decided
        /// separately by ValidFileType.
        /// </summary>
        private static readonly Dictionary<string, FileType> ScanFileTypeDic = new Dictionary<string, FileType>
        {
            { 1.ToString(), FileType.Bmp },
            { 2.ToString(), FileType.Jpeg },
            { 3.ToString(), FileType.Tiff },
            { 4.ToString(), FileType.PNG },
            { 5.ToString(), FileType.Pdf },
            { 6.ToString(), FileType.PDFA },
            { 7.ToString(), FileType.TXT },
        };

        /// <summary>
        /// Split type codes used by SetSplitOption for PDF, PDF/A and TIFF alike, although the name
        /// mentions only PDF.
        /// </summary>
        private static readonly Dictionary<string, FileSaveSplit.Types.SplitType> PDFSplitTypeDic = new Dictionary<string, FileSaveSplit.Types.SplitType>
        {
            { 1.ToString(), FileSaveSplit.Types.SplitType.Page },
            { 2.ToString(), FileSaveSplit.Types.SplitType.Document },
        };

        /// <summary>
        /// TIFF compression types, found by member name. The type key is read only when
        /// TiffCompression is on.
        /// </summary>
        private static readonly Dictionary<string, TiffCompressionType> TiffCompressionTypeDic = new Dictionary<string, TiffCompressionType>
        {
            { 1.ToString(), (TiffCompressionType)Enum.Parse(typeof(TiffCompressionType), "LZW") },
            { 2.ToString(), (TiffCompressionType)Enum.Parse(typeof(TiffCompressionType), "Packbits") },
            { 3.ToString(), (TiffCompressionType)Enum.Parse(typeof(TiffCompressionType), "G4") },
        };

        /// <summary>
        /// The WorkflowAdmin section's Admin key counts only when its value is exactly YES ("1").
        /// This differs from the flag keys decoded by BoolDic, where "1" means off.
        /// </summary>
        private static readonly string WorkflowAdmin = "WorkflowAdmin";
        private static readonly string Admin = "Admin";
        private static readonly string YES = "1";
        private static readonly string DeviceSelect = "DeviceSelect";
        private static readonly string IP = "IP";

        /// <summary>
        /// Returns the home functions to hide. Each of the three keys is read from the HomeFunction
        /// section, and its function is added when the value equals Hide. With no settings file the
        /// list is empty, meaning nothing is hidden.
        /// </summary>
        public List<Function> GetHiddenFunctionList()
        {
            var result = new List<Function>();
            var sections = new Dictionary<string, Function>
            {
                { Print, Function.Print },
                { Scan, Function.Scan },
                { Copy, Function.Copy },
            };

            // Read from iPSDeafult.mod
            var customSettingPath = this.GetSettingFilePath();
            if (!customSettingPath.Equals(string.Empty))
            {
                // Get all hide function from iPSDefault.mod
                foreach (var key in sections.Keys)
                {
                    // A missing key reads as an empty string, which never equals Hide, so an
                    // unlisted function stays visible.
                    var value = this.GetIniValue(customSettingPath, HomeFunction, key);
                    if (value.Equals(Hide))
                    {
                        result.Add(sections[key]);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Finds the settings file again on each call, so every public method sees the file as it
        /// is at that moment. When an IGetCustomSettingFilePath is registered in the MvvmCross
        /// container, its answer is returned as it is, with no existence check. Otherwise the
        /// per-user copy wins over the copy next to the assembly. Any exception is swallowed and
        /// becomes an empty string, the "not found" value that every caller tests for.
        /// </summary>
        public string GetSettingFilePath()
        {
            try
            {
                if (MvvmCross.Platform.Mvx.CanResolve<IGetCustomSettingFilePath>())
                {
                    // UT, UDT Environment
                    return MvvmCross.Platform.Mvx.Resolve<IGetCustomSettingFilePath>().GetCustomSettingFilePath();
                }
                else
                {
                    var dataStoreService = new DataStoreService();
                    // Checked first, so a copy in the user's data directory overrides the one
                    // installed beside the program.
                    string customSettingPathInElravoData = Path.Combine(dataStoreService.GetUserApplicationDataDirectory().Path, CustomSettingFile);
                    if (File.Exists(customSettingPathInElravoData))
                    {
                        return customSettingPathInElravoData;
                    }

                    // GetParent of the assembly file gives the folder that holds it, where the
                    // installed copy of the file is expected.
                    string customSettingPathInProgramFiles = Path.Combine(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName, CustomSettingFile);
                    if (File.Exists(customSettingPathInProgramFiles))
                    {
                        return customSettingPathInProgramFiles;
                    }
                }
            }
            catch
            {
            }

            // Reached when neither file exists or a lookup threw; callers then keep their
            // defaults.
            return string.Empty;
        }

        /// <summary>
        /// Lays the PrintDefault keys over a copy of defaultParam. Quality and color apply to every
        /// source. Photo media size, media type and borderless apply only to PrintSource.Photo.
        /// Document media size, duplex and layout apply only to PrintSource.Document. Any other
        /// source gets just the two common keys. Without a settings file the same defaultParam
        /// object is returned.
        /// </summary>
        public PrintProviderParam GetChangedDefaultPrintSetting(PrintProviderParam defaultParam, PrintSource printSource)
        {
            string customSettingPath = this.GetSettingFilePath();
            if (customSettingPath.Equals(string.Empty))
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.LOG_ERROR, "Failure: Cannot Find iPSDefault.mod", LogOutput.TypeDebug).Wait();
                return defaultParam;
            }

            // Use Builder to keep other vaild settings that not in .ini file
            // With Builder, changed value does not take effect unless call SetXXX() or ClearXXX() of Builder
            var printProviderParam = PrintProviderParam.CreateBuilder(defaultParam);
            // Three nested builders: the ticket sits inside PrintParam, which sits inside
            // PrintProviderParam. Each inner builder must be built and stored in its parent before
            // the parent is built, or its changes are lost.
            var printParam = PrintParam.CreateBuilder(defaultParam.PrintParam);
            var defaultTicket = PrintTicket.CreateBuilder(defaultParam.PrintParam.DefaultTicket);

            // Common section
            // PrintQuality
            string optionRawValue = this.GetIniValue(customSettingPath, PrintDefault, PrintQuality);
            // The emptiness test also covers a missing key, because GetIniValue returns an empty
            // string then. Only text that is an exact key of the table is applied.
            if (!optionRawValue.Equals(string.Empty) && PrintQualityDic.ContainsKey(optionRawValue))
            {
                // The value in ini file is vaild
                defaultTicket.SetQuality(PrintQualityDic[optionRawValue]);
            }

            // PrintColor
            optionRawValue = this.GetIniValue(customSettingPath, PrintDefault, PrintColor);
            if (!optionRawValue.Equals(string.Empty) && PrintColorDic.ContainsKey(optionRawValue))
            {
                // The value in ini file is vaild
                defaultTicket.SetColor(PrintColorDic[optionRawValue]);
            }

            // Photo-only options. Borderless uses the shared "1" off and "2" on flag codes.
            if (printSource == PrintSource.Photo)
            {
                // PrintMediaSize
                optionRawValue = this.GetIniValue(customSettingPath, PrintDefault, PrintMediaSizePhoto);
                if (!optionRawValue.Equals(string.Empty) && PrintMediaSizePhotoDic.ContainsKey(optionRawValue))
                {
                    // The value in ini file is vaild
                    defaultTicket.SetMediaSize(PrintMediaSizePhotoDic[optionRawValue]);
                }

                // PrintMediaType
                optionRawValue = this.GetIniValue(customSettingPath, PrintDefault, PrintMediaType);
                if (!optionRawValue.Equals(string.Empty) && PrintMediaTypeDic.ContainsKey(optionRawValue))
                {
                    // The value in ini file is vaild
                    defaultTicket.SetMediaType(PrintMediaTypeDic[optionRawValue]);
                }

                // PrintBorderless
                optionRawValue = this.GetIniValue(customSettingPath, PrintDefault, PrintBorderless);
                if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
                {
                    // The value in ini file is vaild
                    defaultTicket.SetBorderLess(BoolDic[optionRawValue]);
                }
            }

            // Document-only options. Duplex is stored on PrintParam, while the other options go on
            // the ticket.
            if (printSource == PrintSource.Document)
            {
                // PrintMediaSize
                optionRawValue = this.GetIniValue(customSettingPath, PrintDefault, PrintMediaSizeDocument);
                if (!optionRawValue.Equals(string.Empty) && PrintMediaSizeDocumentDic.ContainsKey(optionRawValue))
                {
                    // The value in ini file is vaild
                    defaultTicket.SetMediaSize(PrintMediaSizeDocumentDic[optionRawValue]);
                }

                // PrintDuplex
                optionRawValue = this.GetIniValue(customSettingPath, PrintDefault, PrintDuplex);
                // Set on printParam rather than on defaultTicket, because duplex is a field of
                // PrintParam in this model.
                if (!optionRawValue.Equals(string.Empty) && PrintDuplexDic.ContainsKey(optionRawValue))
                {
                    // The value in ini file is vaild
                    printParam.SetDuplex(PrintDuplexDic[optionRawValue]);
                }

                // PrintLayout
                optionRawValue = this.GetIniValue(customSettingPath, PrintDefault, PrintLayout);
                if (!optionRawValue.Equals(string.Empty) && PrintLayoutDic.ContainsKey(optionRawValue))
                {
                    // The value in ini file is vaild
                    defaultTicket.SetLayoutType(PrintLayoutDic[optionRawValue]);
                }
            }

            // The order matters: the ticket is built and stored in printParam, then printParam is
            // stored in printProviderParam, and only then is the outer result built.
            printParam.SetDefaultTicket(defaultTicket.Build());
            printProviderParam.SetPrintParam(printParam.BuildPartial());
            var result = printProviderParam.BuildPartial();

            // Debug
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.LOG_ERROR, "Success, Section: " + PrintDefault, LogOutput.TypeDebug, null, LogOutput.ObjectContainer(result)).Wait();
            return result;
        }

        /// <summary>
        /// Lays the scan section for the given mode over copies of defaultParam's parts. Pull reads
        /// ScanDefault, Push reads SKeyScanDefault, and any other mode returns defaultParam before
        /// the file is even looked for. Most options are turned on or off by a BoolDic flag, and
        /// "on" unlocks follow-up level keys. A follow-up value out of range keeps the value
        /// already in the builder or in defaultParam. The result is not checked against the device
        /// here; ValidateChangedDefaultScanSetting does that.
        /// </summary>
        public ScanParam GetChangedDefaultScanSetting(ScanParam defaultParam, ScanMode scanMode)
        {
            // Debug
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.LOG_INFO, "ScanMode:" + scanMode, LogOutput.TypeDebug).Wait();

            var scanDefaultSectionName = string.Empty;
            switch (scanMode)
            {
                case ScanMode.Pull: scanDefaultSectionName = ScanDefault; break;
                case ScanMode.Push: scanDefaultSectionName = SKeyScanDefault; break;
                // Modes other than Pull and Push have no section, so the defaults are passed back
                // untouched.
                default: return defaultParam;
            }

            string customSettingPath = this.GetSettingFilePath();
            if (customSettingPath.Equals(string.Empty))
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.LOG_ERROR, "Failure: Cannot Find iPSDefault.mod", LogOutput.TypeDebug).Wait();
                return defaultParam;
            }

            // Use Builder to keep other vaild settings that not in .ini file
            // With Builder, changed value does not take effect unless call SetXXX() or ClearXXX() of Builder
            var scanAdvancedSettings = ScanAdvancedOption.CreateBuilder(defaultParam.ScanAdvancedSettings);
            // One builder for each part of ScanParam that the keys can change. All of them are
            // joined into scanParam at the end of the method.
            var resolution = Resolution.CreateBuilder(defaultParam.Resolution);
            var scanParam = ScanParam.CreateBuilder(defaultParam);
            var scanDocument = ScanDocument.CreateBuilder(defaultParam.ScanDocument);
            var scanImageQualityOption = ScanImageQualityOption.CreateBuilder(defaultParam.ScanImageQualityOption);

            // Common section
            string optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, ScanType);
            if (!optionRawValue.Equals(string.Empty) && ScanTypeDic.ContainsKey(optionRawValue))
            {
                // The value in ini file is vaild
                scanParam.SetScanColorType(ScanTypeDic[optionRawValue]);
            }

            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, ScanReso);
            if (!optionRawValue.Equals(string.Empty) && ScanResoDic.ContainsKey(optionRawValue))
            {
                // The value in ini file is vaild
                resolution.SetXdpi(ScanResoDic[optionRawValue].Item1);
                // Both axes come from the table entry; with the current entries X and Y are always
                // equal.
                resolution.SetYdpi(ScanResoDic[optionRawValue].Item2);
            }

            // Three outcomes: a mapped code sets the size and turns automatic detection off; "24"
            // turns automatic detection on and leaves DocumentSize as it was; any other value
            // changes neither.
            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, ScanDocSize);
            if (!optionRawValue.Equals(string.Empty) && ScanDocSizeDic.ContainsKey(optionRawValue))
            {
                // The value in ini file is vaild
                scanDocument.SetDocumentSize(ScanDocSizeDic[optionRawValue]);
                scanAdvancedSettings.SetAutoSizeDetection(false);
            }
            else if (optionRawValue.Equals("24"))
            {
                // Auto Detect size
                scanAdvancedSettings.SetAutoSizeDetection(true);
            }

            // Duplex is taken only from the pull section, so a ScanMethod key in SKeyScanDefault
            // is never read.
            if (scanDefaultSectionName.Equals(ScanDefault))
            {
                optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, ScanMethod);
                if (!optionRawValue.Equals(string.Empty) && ScanMethodDic.ContainsKey(optionRawValue))
                {
                    // The value in ini file is vaild
                    scanParam.SetDuplex(ScanMethodDic[optionRawValue]);
                }
            }

            // Image Adjust setting
            // SkipBlankPage
            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, SkipBlankPage);
            if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
            {
                // The value in ini file is vaild
                scanAdvancedSettings.SetAutoDiscardBlank(BoolDic[optionRawValue]);
                // The level is read only when blank page skipping is switched on.
                if (BoolDic[optionRawValue])
                {
                    // SkipBlankPage: true
                    // SkipBlankPageLevel
                    (bool result, int val) scanSkipBlankPageLevel = this.GetIntValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, SkipBlankPageLevel), 10, 0);
                    scanAdvancedSettings.SetAutoDiscardBlankLevel(scanSkipBlankPageLevel.result ? scanSkipBlankPageLevel.val : scanAdvancedSettings.AutoDiscardBlankLevel);
                }
            }

            // AutoDeskew
            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, AutoDeskew);
            if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
            {
                // The value in ini file is vaild
                scanAdvancedSettings.SetAutoDeskew(BoolDic[optionRawValue]);
            }

            // AutoImageRotation
            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, AutoImageRotation);
            if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
            {
                // The value in ini file is vaild
                scanAdvancedSettings.SetAutoRotate(BoolDic[optionRawValue]);
                // The language key is read only when rotation is on. A valid code replaces the
                // whole language list; an invalid code leaves the list as it came in.
                if (BoolDic[optionRawValue])
                {
                    // AutoImageRotation: true
                    optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, AutoImageRotationLanguage);
                    if (!optionRawValue.Equals(string.Empty) && AutoImageRotationLanguageDic.ContainsKey(optionRawValue))
                    {
                        scanAdvancedSettings.ClearAutoRotateLanguages().AddAutoRotateLanguages(AutoImageRotationLanguageDic[optionRawValue]);
                    }
                }
            }

            // DetectEndOfPage
            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, DetectEndOfPage);
            if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
            {
                // The value in ini file is vaild
                scanAdvancedSettings.SetDetectPageEnd(BoolDic[optionRawValue]);
            }

            // RemoveBleedThrough
            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, RemoveBleedThrough);
            // RemoveBleedThrough controls the smoothing fields. "On" sets the type to
            // bleed-through removal and reads the level, and RemoveBackgroundColor can then change
            // the type to background removal. When RemoveBleedThrough is off or missing,
            // RemoveBackgroundColor and its level are ignored.
            if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
            {
                // The value in ini file is vaild
                scanAdvancedSettings.SetSmoothingFlag(BoolDic[optionRawValue]);
                if (BoolDic[optionRawValue])
                {
                    // RemoveBleedThrough: true
                    scanAdvancedSettings.SetSmoothingType(ScanAdvancedOption.Types.SmoothingType.BLEEDTHROUGH_REMOVAL);

                    // RemoveBackgroundColorLevel
                    (bool result, int val) removeBackgroundColorLevelValue = this.GetIntValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, RemoveBackgroundColorLevel), 50, -50);
                    scanAdvancedSettings.SetSmoothingLevel((removeBackgroundColorLevelValue.result && (removeBackgroundColorLevelValue.val % 10 == 0)) ? removeBackgroundColorLevelValue.val : scanAdvancedSettings.SmoothingLevel);

                    // RemoveBackgroundColor
                    optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, RemoveBackgroundColor);
                    // This key is read after the type was set to bleed-through removal, so only an
                    // explicit "on" value ("2") replaces it. "Off" or an invalid value keeps
                    // bleed-through removal.
                    if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue) && BoolDic[optionRawValue])
                    {
                        // Highest
                        scanAdvancedSettings.SetSmoothingType(ScanAdvancedOption.Types.SmoothingType.BackgroundColorRemoval);
                    }
                }
            }

            // EdgeFill
            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, EdgeFill);
            if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
            {
                // The value in ini file is vaild
                scanAdvancedSettings.SetEdgeFillFlag(BoolDic[optionRawValue]);
                // The rectangle and color are read only when EdgeFill is on; "off" just clears the
                // flag and leaves the stored rectangle as it is.
                if (BoolDic[optionRawValue])
                {
                    // EdgeFill: true
                    var edgeFillRect = EdgeRectSize.CreateBuilder(scanAdvancedSettings.EdgeFillRect);

                    // EdgeFillUnit
                    optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, EdgeFillUnit);
                    if (!optionRawValue.Equals(string.Empty) && EdgeFillUnitDic.ContainsKey(optionRawValue))
                    {
                        // The value in ini file is vaild
                        var unit = EdgeFillUnitDic[optionRawValue];
                        // If the unit key is missing or invalid, none of the four side keys is
                        // read and the rectangle stays as it was, but EdgeFillColor below is still
                        // applied.
                        switch (unit)
                        {
                            case EdgeRectSize.Types.Unit.Ratio:
                                {
                                    // EdgeFillLeft
                                    var leftVal = this.GetFloatValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, EdgeFillLeft), (float)0.12, 0, 2);
                                    edgeFillRect.SetLeft(leftVal.result ? leftVal.val * 1000 : scanAdvancedSettings.EdgeFillRect.Left);

                                    // EdgeFillTop
                                    var topVal = this.GetFloatValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, EdgeFillTop), (float)0.12, 0, 2);
                                    edgeFillRect.SetTop(topVal.result ? topVal.val * 1000 : scanAdvancedSettings.EdgeFillRect.Top);

                                    // EdgeFillRight
                                    var rightVal = this.GetFloatValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, EdgeFillRight), (float)0.12, 0, 2);
                                    edgeFillRect.SetRight(rightVal.result ? rightVal.val * 1000 : scanAdvancedSettings.EdgeFillRect.Right);

                                    // EdgeFillBottom
                                    var bottomVal = this.GetFloatValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, EdgeFillBottom), (float)0.12, 0, 2);
                                    edgeFillRect.SetBottom(bottomVal.result ? bottomVal.val * 1000 : scanAdvancedSettings.EdgeFillRect.Bottom);

                                    // The unit is written together with the values, so the stored
                                    // numbers and their unit match.
                                    edgeFillRect.SetUnit(EdgeRectSize.Types.Unit.Ratio);

                                    var val = edgeFillRect.Build();

                                    scanAdvancedSettings.SetEdgeFillRect(val);
                                    break;
                                }

                            case EdgeRectSize.Types.Unit.Inch:
                                {
                                    // EdgeFillLeft
                                    var leftVal = this.GetFloatValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, EdgeFillLeft), (float)3, 0, 1);
                                    edgeFillRect.SetLeft(leftVal.result ? leftVal.val : scanAdvancedSettings.EdgeFillRect.Left);

                                    // EdgeFillTop
                                    var topVal = this.GetFloatValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, EdgeFillTop), (float)3, 0, 1);
                                    edgeFillRect.SetTop(topVal.result ? topVal.val : scanAdvancedSettings.EdgeFillRect.Top);

                                    // EdgeFillRight
                                    var rightVal = this.GetFloatValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, EdgeFillRight), (float)3, 0, 1);
                                    edgeFillRect.SetRight(rightVal.result ? rightVal.val : scanAdvancedSettings.EdgeFillRect.Right);

                                    // EdgeFillBottom
                                    var bottomVal = this.GetFloatValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, EdgeFillBottom), (float)3, 0, 1);
                                    edgeFillRect.SetBottom(bottomVal.result ? bottomVal.val : scanAdvancedSettings.EdgeFillRect.Bottom);

                                    edgeFillRect.SetUnit(EdgeRectSize.Types.Unit.Inch);

                                    var val = edgeFillRect.Build();

                                    scanAdvancedSettings.SetEdgeFillRect(val);
                                    break;
                                }

                            default: break;
                        }
                    }

                    // EdgeFillColor
                    optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, EdgeFillColor);
                    if (!optionRawValue.Equals(string.Empty) && EdgeFillColorDic.ContainsKey(optionRawValue))
                    {
                        // The value in ini file is vaild
                        scanAdvancedSettings.SetEdgeFillColor(EdgeFillColorDic[optionRawValue]);
                    }
                }
            }

            // ColorToneAdjustment
            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, ColorToneAdjustment);
            // Only an explicit "on" value opens this block; "off" or a missing key leaves every
            // tone field as it came in rather than resetting it.
            if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue) && BoolDic[optionRawValue])
            {
                // ColorToneAdjustment: true
                // Auto
                if (this.GetIniValue(customSettingPath, scanDefaultSectionName, ColorToneAdjustmentAuto).Equals(2.ToString()))
                {
                    scanImageQualityOption.SetAutoColorTone(true);
                }
                else
                {
                    // Brightness
                    var brightnessValue = this.GetIntValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, ColorToneAdjustmentCustomBrightness), 50, -50);
                    scanImageQualityOption.SetBrightness(brightnessValue.result ? brightnessValue.val : defaultParam.ScanImageQualityOption.Brightness);

                    // Contrast
                    var contrastValue = this.GetIntValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, ColorToneAdjustmentCustomContrast), 50, -50);
                    scanImageQualityOption.SetContrast(contrastValue.result ? contrastValue.val : defaultParam.ScanImageQualityOption.Contrast);

                    // Shadow and Highlight
                    var shadowValue = this.GetIntValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, ColorToneAdjustmentCustomShadow), 254, 0);
                    var highLightValue = this.GetIntValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, ColorToneAdjustmentCustomHighlight), 255, 1);
                    // Shadow (0 to 254) and highlight (1 to 255) are applied as a pair, and only
                    // when shadow is strictly below highlight. 10 and 240 are set; 200 and 100, or
                    // 128 and 128, leave both at their incoming values, as does either one being
                    // invalid.
                    if (shadowValue.result && highLightValue.result && (shadowValue.val < highLightValue.val))
                    {
                        scanImageQualityOption.SetShadow(shadowValue.val);
                        scanImageQualityOption.SetHighlight(highLightValue.val);
                    }

                    // Gamma 
                    var gammaValue = this.GetFloatValue(
                        this.GetIniValue(customSettingPath, scanDefaultSectionName, ColorToneAdjustmentCustomGamma),
                        (float)10,
                        (float)0.1,
                        1);
                    scanImageQualityOption.SetGamma(gammaValue.result ? gammaValue.val : defaultParam.ScanImageQualityOption.Gamma);
                }
            }

            // DiffusionAdjustmentGray
            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, DiffusionAdjustmentGray);
            // Error diffusion brightness and contrast are read only when this flag is on. Each
            // accepts -50 to 50 and otherwise falls back to defaultParam.
            if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue) && BoolDic[optionRawValue])
            {
                // DiffusionAdjustmentGray: true
                // Brightness
                var brightnessValue = this.GetIntValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, DiffusionAdjustmentGrayBrightness), 50, -50);
                scanImageQualityOption.SetErrorDiffusionBrightness(brightnessValue.result ? brightnessValue.val : defaultParam.ScanImageQualityOption.ErrorDiffusionBrightness);

                // Contrast
                var contrastValue = this.GetIntValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, DiffusionAdjustmentGrayContrast), 50, -50);
                scanImageQualityOption.SetErrorDiffusionContrast(contrastValue.result ? contrastValue.val : defaultParam.ScanImageQualityOption.ErrorDiffusionContrast);
            }

            // General Brightness and General Contrast
            // Brightness
            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, Brightness);
            if (!optionRawValue.Equals(string.Empty))
            {
                var brightnessValue = this.GetIntValue(optionRawValue, 50, -50);
                scanImageQualityOption.SetBrightness(brightnessValue.result ? brightnessValue.val : defaultParam.ScanImageQualityOption.Brightness);
            }

            // Contrast
            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, Contrast);
            if (!optionRawValue.Equals(string.Empty))
            {
                var contrastValue = this.GetIntValue(optionRawValue, 50, -50);
                scanImageQualityOption.SetContrast(contrastValue.result ? contrastValue.val : defaultParam.ScanImageQualityOption.Contrast);
            }

            // ColorDrop
            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, ColorDrop);
            // "Off" sets DropColor.None; "on" reads the color selection; a missing or invalid flag
            // leaves the drop color as it came in.
            if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
            {
                if (BoolDic[optionRawValue])
                {
                    // Enable ColorDrop
                    // ColorDropColorSelection
                    var colorDropColorSelectionValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, ColorDropColorSelection);
                    // With ColorDrop on but an invalid or missing selection, the drop color keeps
                    // its incoming value.
                    if (!colorDropColorSelectionValue.Equals(string.Empty) && ColorDropColorSelectionDic.ContainsKey(colorDropColorSelectionValue))
                    {
                        scanAdvancedSettings.SetScanDropColor(ColorDropColorSelectionDic[colorDropColorSelectionValue]);
                        if (ColorDropColorSelectionDic[colorDropColorSelectionValue] == ScanAdvancedOption.Types.DropColor.Custom)
                        {
                            // Built from the custom color in defaultParam; a channel whose key is
                            // invalid keeps that value. Red, green and blue accept 0 to 255, and
                            // the level accepts 1 to 180.
                            var dropOutCustomColor = DropOutCustomColor.CreateBuilder(defaultParam.ScanAdvancedSettings.DropOutCustomColor);

                            // Get Custom value only
                            // ColorDropCustomRed
                            var ColorDropCustomRedValue = this.GetIntValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, ColorDropCustomRed), 255, 0);
                            dropOutCustomColor.SetRed(ColorDropCustomRedValue.result ? ColorDropCustomRedValue.val : dropOutCustomColor.Red);

                            // ColorDropCustomGreen
                            var ColorDropCustomGreenValue = this.GetIntValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, ColorDropCustomGreen), 255, 0);
                            dropOutCustomColor.SetGreen(ColorDropCustomGreenValue.result ? ColorDropCustomGreenValue.val : dropOutCustomColor.Green);

                            // ColorDropCustomBlue
                            var ColorDropCustomBlueValue = this.GetIntValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, ColorDropCustomBlue), 255, 0);
                            dropOutCustomColor.SetBlue(ColorDropCustomBlueValue.result ? ColorDropCustomBlueValue.val : dropOutCustomColor.Blue);

                            // ColorDropCustomLevel
                            var ColorDropCustomLevelValue = this.GetIntValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, ColorDropCustomLevel), 180, 1);
                            dropOutCustomColor.SetLevel(ColorDropCustomLevelValue.result ? ColorDropCustomLevelValue.val : dropOutCustomColor.Level);

                            // ColorDropCustomLeaveDarkerColor
                            var ColorDropCustomLeaveDarkerColorValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, ColorDropCustomLeaveDarkerColor);
                            // Uses the shared "1" off and "2" on codes. A missing or invalid value
                            // keeps the incoming KeepDarkColor.
                            if (!ColorDropCustomLeaveDarkerColorValue.Equals(string.Empty) && BoolDic.ContainsKey(ColorDropCustomLeaveDarkerColorValue))
                            {
                                dropOutCustomColor.SetKeepDarkColor(BoolDic[ColorDropCustomLeaveDarkerColorValue]);
                            }

                            // The custom color is stored only for the Custom selection; other
                            // selections leave the stored custom color untouched.
                            scanAdvancedSettings.SetDropOutCustomColor(dropOutCustomColor.Build());
                        }
                    }
                }
                else
                {
                    // Disable ColorDrop
                    scanAdvancedSettings.SetScanDropColor(ScanAdvancedOption.Types.DropColor.None);
                }
            }

            // EdgeEmphasis
            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, EdgeEmphasis);
            if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
            {
                // The value in ini file is vaild
                scanAdvancedSettings.SetEdgeEnhanceFlag(BoolDic[optionRawValue]);
                // The level is read only when emphasis is on and accepts 1 to 5; otherwise the
                // current EdgeEnhanceLevel is kept.
                if (BoolDic[optionRawValue])
                {
                    // EdgeEmphasis: true
                    // EdgeEmphasisLevel
                    var edgeEmphasisLevelValue = this.GetIntValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, EdgeEmphasisLevel), 5, 1);
                    scanAdvancedSettings.SetEdgeEnhanceLevel(edgeEmphasisLevelValue.result ? edgeEmphasisLevelValue.val : scanAdvancedSettings.EdgeEnhanceLevel);
                }
            }

            // BWThresholdAdjustment
            var bwThresholdAdjustment = this.GetIntValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, BWThresholdAdjustment), 254, 1);
            scanImageQualityOption.SetBwThreshold(bwThresholdAdjustment.result ? (uint)bwThresholdAdjustment.val : scanImageQualityOption.BwThreshold);

            // CharacterCorrection
            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, CharacterCorrection);
            // Character correction only switches features on. "Off" or an invalid type leaves
            // DotTextCombine and ThickText as they came in, so a feature already on in the
            // defaults stays on.
            if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue) && BoolDic[optionRawValue])
            {
                // CharacterCorrection: true
                optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, CharacterCorrectionType);
                if (!optionRawValue.Equals(string.Empty) && CharacterCorrectionTypeDic.ContainsKey(optionRawValue))
                {
                    var type = CharacterCorrectionTypeDic[optionRawValue];
                    switch (type)
                    {
                        case CharacterCorrectionTypeEnum.BlurredCharacterCorrection:
                            scanAdvancedSettings.SetDotTextCombine(true);
                            break;
                        case CharacterCorrectionTypeEnum.BoldfaceFormatting:
                            scanAdvancedSettings.SetThickTextFlag(true);
                            // The boldface level accepts 1 to 5 and is read only for the boldface
                            // type; otherwise the current ThickTextLevel is kept.
                            var value = this.GetIntValue(this.GetIniValue(customSettingPath, scanDefaultSectionName, CharacterCorrectionBoldfaceFormattingLevel), 5, 1);
                            scanAdvancedSettings.SetThickTextLevel(value.result ? value.val : scanAdvancedSettings.ThickTextLevel);
                            break;
                        default: break;
                    }
                }
            }

            // MultifeedDetermination
            optionRawValue = this.GetIniValue(customSettingPath, scanDefaultSectionName, MultifeedDetection);
            // Length or ultrasonic detection. There is no code to turn detection off from the
            // file.
            if (!optionRawValue.Equals(string.Empty) && MultifeedDetectionDic.ContainsKey(optionRawValue))
            {
                var multifeedDetection = MultifeedDetectionDic[optionRawValue];
                scanAdvancedSettings.SetScanDoubleFeedDetection(multifeedDetection);
            }

            // Each builder is built and stored in scanParam here. A change made on a builder but
            // not stored here would be lost. Color type and duplex were set on scanParam directly.
            var result = scanParam
                .SetResolution(resolution.Build())
                .SetScanAdvancedSettings(scanAdvancedSettings.Build())
                .SetScanDocument(scanDocument.Build())
                .SetScanImageQualityOption(scanImageQualityOption.Build())
                .BuildPartial();

            // Debug
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.LOG_ERROR, "Success, Section: " + scanDefaultSectionName, LogOutput.TypeDebug, null, LogOutput.ObjectContainer(result)).Wait();
            return result;
        }

        /// <summary>
        /// Checks the text's shape before parsing. It refuses more than one '.', more than digit
        /// decimals, or nothing before the point, which covers ".5" and the empty string. The text
        /// is then parsed with the invariant culture, so a comma decimal separator is refused, and
        /// the value must lie within min..max inclusive. A failure returns (false, 0); callers test
        /// result and do not use the 0.
        /// </summary>
        private (bool result, float val) GetFloatValue(string value, float max, float min, int digit)
        {
            var splitValue = value.Split('.');
            if ((splitValue.Length > 2)
                || ((splitValue.Length == 2) && (splitValue[1].Length > digit))
                || ((splitValue.Length != 0) && splitValue[0].Length == 0))
            {
                // invalid value
                return (false, 0);
            }

            try
            {
                // The invariant culture makes "1.5" mean one and a half on any system locale,
                // matching the '.' test above.
                if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out float floatValue) && (floatValue >= min) && (floatValue <= max))
                {
                    return (true, floatValue);
                }
            }
            catch
            {
            }

            return (false, 0);
        }

        /// <summary>
        /// Parses with int.TryParse, which uses the current culture and allows a leading sign and
        /// surrounding white space, then checks min..max inclusive. Empty, non-numeric, overflowing
        /// or out-of-range text all give (false, 0).
        /// </summary>
        private (bool result, int val) GetIntValue(string value, int max, int min)
        {
            try
            {
                if (int.TryParse(value, out int intValue) && (intValue >= min) && (intValue <= max))
                {
                    return (true, intValue);
                }
            }
            catch
            {
            }

            return (false, 0);
        }

        /// <summary>
        /// Lays one save section over defaultSetting. The section comes from GetSaveSettingSection:
        /// for pull, by action type; for push, by scanKeyType, which must then be non-null. The
        /// work runs in four stages: file type with its per-type options, SharePoint keys, folder
        /// keys and file name keys, each stage allowed or skipped by the CanChange helpers. An
        /// invalid ScanFileType for the section, or a file type with no entry in
        /// ParamsByFileTypeList, returns defaultSetting as given and drops every change.
        /// </summary>
        public FileActionSetting GetChangedDefaultSaveSetting(
            FileActionSetting defaultSetting,
            ScanMode scanMode,
            FileActionSetting.Types.FileActionType fileActionType,
            PushScanSettingInfo.Types.ScanKeyType? scanKeyType = null)
        {
            // Debug
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.LOG_INFO, "ScanMode:" + scanMode + ", FileActionType: " + fileActionType + ", ScanKeyType: " + scanKeyType, LogOutput.TypeDebug).Wait();

            var filePath = this.GetSettingFilePath();
            if (filePath.Equals(string.Empty))
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.LOG_ERROR, "Failure: Cannot Find iPSDefault.mod", LogOutput.TypeDebug).Wait();
                return defaultSetting;
            }

            // An empty section means this combination of mode, action and key type has no section,
            // so nothing can be read for it.
            string section = this.GetSaveSettingSection(scanMode, fileActionType, scanKeyType);
            if (section.Equals(string.Empty))
            {
                LogOutput.GetInstance().WriteAsync(LogOutput.Event.LOG_ERROR, "Failure: Invalid Section", LogOutput.TypeDebug).Wait();
                return defaultSetting;
            }

            var fileActionSetting = FileActionSetting.CreateBuilder(defaultSetting);

            // Common section
            string optionRawValue = this.GetIniValue(filePath, section, ScanFileType);
            // Starts as the incoming current type and changes only when ScanFileType is valid. The
            // file name stage later uses it to check that the list has a matching entry.
            var currentFileType = defaultSetting.CurrentFileType;

            if (!optionRawValue.Equals(string.Empty) && ScanFileTypeDic.ContainsKey(optionRawValue))
            {
                var changedCurrentFileType = ScanFileTypeDic[optionRawValue];
                // A type not allowed for this section ends the whole method rather than skipping
                // one key, so the SharePoint, folder and file name keys of the same section are
                // ignored as well.
                if (!this.ValidFileType(changedCurrentFileType, section))
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.LOG_ERROR, "Failure:  Invalid FileType or Section, FileType: " + changedCurrentFileType + "Section:" + section, LogOutput.TypeDebug).Wait();
                    return defaultSetting;
                }

                fileActionSetting.SetCurrentFileType(changedCurrentFileType);
                currentFileType = changedCurrentFileType;
                // Per-type options live in the list entry whose FileTypeOption equals the chosen
                // type. The three builders below copy that entry, its save setting and its
                // converter option.
                var paramsByFileType = defaultSetting.ParamsByFileTypeList.FirstOrDefault(e => e.FileSaveSetting.FileTypeOption == (currentFileType));
                if (paramsByFileType == null)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.LOG_ERROR, "Failure: Please reinstall iPrint&Scan.", LogOutput.TypeDebug).Wait();
                    return defaultSetting;
                }

                var fileActionParam = FileActionParam.CreateBuilder(paramsByFileType);
                var fileSaveSetting = FileSaveSetting.CreateBuilder(paramsByFileType.FileSaveSetting);
                var csdkConverter = CSDKParam.CreateBuilder(paramsByFileType.FileConvertOption);

                // JPEG
                if (currentFileType == FileType.Jpeg)
                {
                    // JPEG quality comes from a 1 to 5 rate; see SetCompressionLevel for how a
                    // rate becomes a level.
                    this.SetCompressionLevel(fileSaveSetting, filePath, section, JpegCompRate);
                }

                // PDF
                if (currentFileType == FileType.Pdf)
                {
                    this.SetCompressionLevel(fileSaveSetting, filePath, section, PDFCompRate);

                    // PDFSearchable
                    optionRawValue = this.GetIniValue(filePath, section, PDFSearchable);
                    if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
                    {
                        // The value in ini file is vaild
                        csdkConverter.SetIsSearchable(BoolDic[optionRawValue]);
                        // The OCR language is read only when searchable is on, and a valid code
                        // replaces the whole OCR language list.
                        if (BoolDic[optionRawValue])
                        {
                            // PDFSearchable: true
                            optionRawValue = this.GetIniValue(filePath, section, PDFSearchableLanguage);
                            if (!optionRawValue.Equals(string.Empty) && AutoImageRotationLanguageDic.ContainsKey(optionRawValue))
                            {
                                csdkConverter.ClearOCRLanguages().AddOCRLanguages(AutoImageRotationLanguageDic[optionRawValue]);
                            }
                        }
                    }

                    // PDFHighCompression
                    optionRawValue = this.GetIniValue(filePath, section, PDFHighCompression);
                    if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
                    {
                        // The value in ini file is vaild
                        fileActionParam.SetUseHighCompressionModeForPdf(BoolDic[optionRawValue]);
                    }

                    // The PDF split flag, type and page count are handled by SetSplitOption.
                    this.SetSplitOption(fileSaveSetting, filePath, section, PDFSplit, PDFSplitType, PDFSplitPage);
                }

                // PDF/A
                if (currentFileType == FileType.PDFA)
                {
                    this.SetCompressionLevel(fileSaveSetting, filePath, section, PDFACompRate);
                    this.SetSplitOption(fileSaveSetting, filePath, section, PDFASplit, PDFASplitType, PDFASplitPage);
                }

                // TEXT
                if (currentFileType == FileType.TXT)
                {
                    // TextSearchableLanguage
                    optionRawValue = this.GetIniValue(filePath, section, TextSearchableLanguage);
                    // TXT has no on/off key: a valid language code alone turns searchable on and
                    // sets the OCR language. An invalid code leaves both as they came in.
                    if (!optionRawValue.Equals(string.Empty) && AutoImageRotationLanguageDic.ContainsKey(optionRawValue))
                    {
                        csdkConverter.SetIsSearchable(true);
                        csdkConverter.ClearOCRLanguages().AddOCRLanguages(AutoImageRotationLanguageDic[optionRawValue]);
                    }
                }

                // TIFF
                if (currentFileType == FileType.Tiff)
                {
                    // TiffCompression
                    optionRawValue = this.GetIniValue(filePath, section, TiffCompression);
                    // "On" sets CompressionLevel to 100 and may set the type; "off" sets it to 0;
                    // an invalid value leaves level and type alone. TiffCompressionType is read
                    // only when compression is on.
                    if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
                    {
                        // The value in ini file is vaild
                        if (BoolDic[optionRawValue])
                        {
                            // TiffCompression: true (default: CompressionLevel = 100)
                            fileSaveSetting.SetCompressionLevel(100);

                            // TiffCompressionType
                            optionRawValue = this.GetIniValue(filePath, section, TiffCompressionType);
                            if (!optionRawValue.Equals(string.Empty) && TiffCompressionTypeDic.ContainsKey(optionRawValue))
                            {
                                fileSaveSetting.SetTiffCompressionType(TiffCompressionTypeDic[optionRawValue]);
                            }
                        }
                        else
                        {
                            // TiffCompression: false
                            fileSaveSetting.SetCompressionLevel(0);
                        }
                    }

                    this.SetSplitOption(fileSaveSetting, filePath, section, TiffSplit, TiffSplitType, TiffSplitPage);
                }

                // ApplicationPath
                if (this.CanChangeApplicationSetting(section))
                {
                    optionRawValue = this.GetIniValue(filePath, section, ApplicationPath);
                    if (!optionRawValue.Equals(string.Empty))
                    {
                        var launchAppOption = ExternalAppSetting.CreateBuilder();
                        launchAppOption.SetApplicationPath(optionRawValue);
                        launchAppOption.SetCommandLine("{0}");
                        fileActionParam.SetLaunchAppOption(launchAppOption.Build());
                    }
                }

                // CSDKConverterParam
                fileActionParam.SetFileConvertOption(csdkConverter.Build());

                fileActionParam.SetFileSaveSetting(fileSaveSetting.Build());
                // The list is copied, the old entry for this type is removed and the rebuilt entry
                // is appended, so the changed type moves to the end of ParamsByFileTypeList.
                // IndexOf finds the old entry because paramsByFileType was taken from this same
                // list.
                var fileParamList = new List<FileActionParam>(defaultSetting.ParamsByFileTypeList);
                fileParamList.RemoveAt(defaultSetting.ParamsByFileTypeList.IndexOf(paramsByFileType));
                fileParamList.Add(fileActionParam.Build());
                fileActionSetting.ClearParamsByFileType();
                fileActionSetting.AddRangeParamsByFileType(fileParamList);
            }

            // SharePoint keys apply only to the pull SharePoint section. A non-empty URL is stored
            // as written.
            if (this.CanChangeSharePointSetting(section))
            {
                // SharePointUrl
                optionRawValue = this.GetIniValue(filePath, section, SharePointUrl);
                if (!optionRawValue.Equals(string.Empty))
                {
                    fileActionSetting.SetSharepointUrl(optionRawValue);
                }

                // ScanShowSharePoint
                optionRawValue = this.GetIniValue(filePath, section, ScanShowSharePoint);
                if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
                {
                    // The value in ini file is vaild
                    fileActionSetting.SetShouldOpenSharepointPage(BoolDic[optionRawValue]);
                }
            }

            // Folder keys apply only to the pull save-to-folder and push file-key sections.
            if (this.CanChangeFolderSetting(section))
            {
                // ScanShowFolder
                optionRawValue = this.GetIniValue(filePath, section, ScanShowFolder);
                if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
                {
                    // The value in ini file is vaild
                    fileActionSetting.SetShouldOpenDirectory(BoolDic[optionRawValue]);
                }

                // FolderPath
                optionRawValue = this.GetIniValue(filePath, section, FolderPath);
                if (!optionRawValue.Equals(string.Empty))
                {
                    // The folder is applied to every entry in the list, not only to the current
                    // file type. Building fileActionSetting first captures the entries as they now
                    // stand, including the one replaced above, and each rebuilt entry is written
                    // back at its own index, so the order is kept.
                    var validFolderPath = this.GetValidFolderPath(optionRawValue);
                    foreach (var (v, i) in fileActionSetting.Build().ParamsByFileTypeList.Select((v, i) => (v, i)))
                    {
                        var fileSaveSetting = FileSaveSetting.CreateBuilder(v.FileSaveSetting);
                        fileSaveSetting.SetOutputDirectory(validFolderPath);
                        var fileActionParam = FileActionParam.CreateBuilder(v);
                        fileActionParam.SetFileSaveSetting(fileSaveSetting.Build());
                        fileActionSetting.SetParamsByFileType(i, fileActionParam.Build());
                    }
                }
            }

            // File name keys apply only to the sections listed in CanChangeFileNameSetting.
            if (this.CanChangeFileNameSetting(section))
            {
                // FileName
                optionRawValue = this.GetIniValue(filePath, section, FileName);
                // An empty FileName key leaves validFileName empty. From non-empty text,
                // GetValidFileName substitutes the basic mode default name when every character is
                // stripped.
                string validFileName = string.Empty;
                if (!optionRawValue.Equals(string.Empty))
                {
                    validFileName = this.GetValidFileName(optionRawValue);
                }

                bool isAdvancedMode = false;
                bool includesInvariantDateTime = false;

                // UseFileNameMacro
                optionRawValue = this.GetIniValue(filePath, section, UseFileNameMacro);
                if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
                {
                    // The value in ini file is vaild
                    isAdvancedMode = BoolDic[optionRawValue];
                }

                // UseInvariantCulture is read only in macro mode; otherwise
                // includesInvariantDateTime stays false and is written to every entry below.
                if (isAdvancedMode)
                {
                    // UseInvariantCulture
                    optionRawValue = this.GetIniValue(filePath, section, UseInvariantCulture);
                    if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
                    {
                        // The value in ini file is vaild
                        includesInvariantDateTime = BoolDic[optionRawValue];
                    }
                }

                // A presence check only: if no entry matches currentFileType, the method returns
                // defaultSetting and drops the changes made in the earlier stages.
                var paramsByFileType = defaultSetting.ParamsByFileTypeList.FirstOrDefault(e => e.FileSaveSetting.FileTypeOption == (currentFileType));
                if (paramsByFileType == null)
                {
                    LogOutput.GetInstance().WriteAsync(LogOutput.Event.LOG_ERROR, "Failure: Please reinstall iPrint&Scan.", LogOutput.TypeDebug).Wait();
                    return defaultSetting;
                }

                foreach (var (v, i) in fileActionSetting.Build().ParamsByFileTypeList.Select((v, i) => (v, i)))
                {
                    // Each entry's rule is wrapped with the chosen mode. Base name priority: the
                    // sanitized FileName; else, in macro mode, the workflow mode default name;
                    // else, in basic mode with no FileName, the entry keeps its existing base
                    // name.
                    var fileNameRule = new Elravo.UI.Core.ValueObjects.FileNameRule(v.FileSaveSetting.FileNameRule, isAdvancedMode);

                    if (!validFileName.Equals(string.Empty))
                    {
                        fileNameRule.BaseName = validFileName;
                    }
                    else if (validFileName.Equals(string.Empty) && isAdvancedMode)
                    {
                        fileNameRule.BaseName = FileSaveSettingViewModel.DefaultFileNameForWorkflowMode;
                    }

                    // Written for every entry whether or not the key was present, so with no
                    // UseInvariantCulture key the flag becomes false.
                    fileNameRule.IncludesInvariantDateTime = includesInvariantDateTime;
                    var fileSaveSetting = FileSaveSetting.CreateBuilder(v.FileSaveSetting);
                    fileSaveSetting.SetFileNameRule(fileNameRule.ConvertFileNameRule());
                    var fileActionParam = FileActionParam.CreateBuilder(v);
                    fileActionParam.SetFileSaveSetting(fileSaveSetting.Build());
                    fileActionSetting.SetParamsByFileType(i, fileActionParam.Build());
                }

                // Also set when UseFileNameMacro is missing, which leaves advanced mode off in the
                // result.
                fileActionSetting.SetIsAdvancedMode(isAdvancedMode);
            }

            // Debug
            var result = fileActionSetting.Build();
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.LOG_ERROR, "Success, Section: " + section, LogOutput.TypeDebug, null, LogOutput.ObjectContainer(result)).Wait();
            return result;
        }

        /// <summary>
        /// Folder keys: pull save-to-folder and push file-key sections only.
        /// </summary>
        private bool CanChangeFolderSetting(string section)
        {
            return section.Equals(ScanSavePCDefault) || section.Equals(SKeyToFileDefault);
        }

        /// <summary>
        /// SharePoint keys: pull SharePoint section only.
        /// </summary>
        private bool CanChangeSharePointSetting(string section)
        {
            return section.Equals(ScanSaveSharePointDefault);
        }

        /// <summary>
        /// Application path: pull application section and the push image and OCR key sections.
        /// </summary>
        private bool CanChangeApplicationSetting(string section)
        {
            return section.Equals(ScanSaveAppDefault)
                || section.Equals(SKeyToImgDefault)
                || section.Equals(SKeyToOcrDefault);
        }

        /// <summary>
        /// File name keys: pull folder, mail and SharePoint sections and push file and mail key
        /// sections. The pull application, push image and push OCR sections keep their file names.
        /// </summary>
        private bool CanChangeFileNameSetting(string section)
        {
            return section.Equals(ScanSavePCDefault)
                || section.Equals(ScanSaveMailDefault)
                || section.Equals(ScanSaveSharePointDefault)
                || section.Equals(SKeyToFileDefault)
                || section.Equals(SKeyToMailDefault);
        }

        /// <summary>
        /// Returns the section name or an empty string. Pull looks up fileActionType; push needs a
        /// non-null scanKeyType found in PushScanSectionDic. Any other mode, or a missing mapping,
        /// gives an empty string.
        /// </summary>
        private string GetSaveSettingSection(
            ScanMode scanMode,
            FileActionSetting.Types.FileActionType fileActionType,
            PushScanSettingInfo.Types.ScanKeyType? scanKeyType = null)
        {
            var section = string.Empty;
            if (scanMode == ScanMode.Pull && PullScanSectionDic.ContainsKey(fileActionType))
            {
                section = PullScanSectionDic[fileActionType];
            }
            else if ((scanMode == ScanMode.Push) && scanKeyType.HasValue && PushScanSectionDic.ContainsKey(scanKeyType))
            {
                section = PushScanSectionDic[scanKeyType];
            }

            return section;
        }

        /// <summary>
        /// The OCR-key section accepts only Pdf and TXT; the image-key section accepts every type
        /// except TXT; the other sections accept all seven mapped types. A type outside the switch
        /// is refused in every section.
        /// </summary>
        private bool ValidFileType(FileType changedCurrentFileType, string section)
        {
            var isVaild = true;
            switch (changedCurrentFileType)
            {
                case FileType.Jpeg:
                case FileType.Bmp:
                case FileType.Tiff:
                case FileType.PNG:
                case FileType.PDFA:
                    if (section.Equals(SKeyToOcrDefault))
                    {
                        isVaild = false;
                    }

                    break;
                case FileType.Pdf:
                    break;
                case FileType.TXT:
                    if (section.Equals(SKeyToImgDefault))
                    {
                        isVaild = false;
                    }

                    break;
                default: isVaild = false; break;
            }

            return isVaild;
        }

        /// <summary>
        /// Text containing any character from Path.GetInvalidPathChars is replaced whole by the
        /// personal documents folder rather than cleaned. Otherwise the macros are expanded; for
        /// example, "$Desk\Scans" becomes the desktop path followed by "\Scans". The check runs
        /// before expansion, on the text as written in the file.
        /// </summary>
        private string GetValidFolderPath(string originPath)
        {
            var invalidPathChars = System.IO.Path.GetInvalidPathChars();
            if (originPath.IndexOfAny(invalidPathChars) >= 0)
            {
                // Path contains invalid character(s)
                return SpecialFolderService.GetSpecialFolderPath(SpecialFolderService.SpecialFolderCSIDL.CSIDL_PERSONAL);
            }
            else
            {
                // Replace macro string
                return this.ReplaceMacroString(originPath);
            }
        }

        /// <summary>
        /// Builds the six macro and folder pairs on each call and replaces every occurrence of each
        /// macro in turn. Replacement is ordinal and case-sensitive. The special folders are looked
        /// up even when the text holds no macro.
        /// </summary>
        private string ReplaceMacroString(string originPath)
        {
            string validPath = string.Copy(originPath);
            var macroList = new List<(string, string)>();
            macroList.Add((CommonDocumentFolderMacro, SpecialFolderService.GetSpecialFolderPath(SpecialFolderService.SpecialFolderCSIDL.CSIDL_COMMON_DOCUMENTS)));
            macroList.Add((CommonPictureFolderMacro, SpecialFolderService.GetSpecialFolderPath(SpecialFolderService.SpecialFolderCSIDL.CSIDL_COMMON_PICTURES)));
            macroList.Add((CommonDesktopFolderMacro, SpecialFolderService.GetSpecialFolderPath(SpecialFolderService.SpecialFolderCSIDL.CSIDL_COMMON_DESKTOP)));
            macroList.Add((DocumentFolderMacro, SpecialFolderService.GetSpecialFolderPath(SpecialFolderService.SpecialFolderCSIDL.CSIDL_PERSONAL)));
            macroList.Add((PictureFolderMacro, SpecialFolderService.GetSpecialFolderPath(SpecialFolderService.SpecialFolderCSIDL.CSIDL_MYPICTURES)));
            macroList.Add((DesktopFolderMacro, SpecialFolderService.GetSpecialFolderPath(SpecialFolderService.SpecialFolderCSIDL.CSIDL_DESKTOP)));
            foreach (var (key, value) in macroList)
            {
                validPath = validPath.Replace(key, value);
            }

            return validPath;
        }

        /// <summary>
        /// Removes, rather than replaces, each character from Path.GetInvalidFileNameChars, so
        /// "scan:01*" becomes "scan01". If nothing remains, as with "???", the basic scan mode
        /// default name is returned instead.
        /// </summary>
        private string GetValidFileName(string originFileName)
        {
            var validFileName = string.Copy(originFileName);
            var invalidFileNameChars = new List<char>();
            invalidFileNameChars.AddRange(Path.GetInvalidFileNameChars());
            foreach (var invalidChar in invalidFileNameChars)
            {
                validFileName = validFileName.Replace(invalidChar.ToString(), string.Empty);
            }

            if (validFileName.Equals(string.Empty))
            {
                validFileName = FileSaveSettingViewModel.DefaultFileNameForBasicScanMode;
            }

            return validFileName;
        }

        /// <summary>
        /// Turns a rate of 1 to 5 into a compression level of 100 - (40 + 15 * (rate - 1)): 1 gives
        /// 60, 2 gives 45, 3 gives 30, 4 gives 15 and 5 gives 0. A missing or out-of-range rate
        /// leaves the builder's level unchanged.
        /// </summary>
        private void SetCompressionLevel(FileSaveSetting.Builder builder, string path, string section, string rate)
        {
            var value = this.GetIntValue(this.GetIniValue(path, section, rate), 5, 1);
            if (value.result)
            {
                builder.SetCompressionLevel(100 - (40 + 15 * (value.val - 1)));
            }
        }

        /// <summary>
        /// Reads a split triple of flag, type and count for PDF, PDF/A or TIFF into a copy of the
        /// builder's SplitOption. "Off" sets Enabled to false and stops. "On" also reads the type
        /// and, if the type is valid, a count of 1 to 99 that goes to PagesCount for Page splits or
        /// DocumentsCount for Document splits.
        /// </summary>
        private void SetSplitOption(
            FileSaveSetting.Builder builder,
            string path,
            string section,
            string splitFlag,
            string splitType,
            string splitPage)
        {
            var fileSaveSplit = FileSaveSplit.CreateBuilder(builder.SplitOption);

            // PDFSplit
            string optionRawValue = this.GetIniValue(path, section, splitFlag);
            if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
            {
                // The value in ini file is vaild
                fileSaveSplit.SetEnabled(BoolDic[optionRawValue]);
                if (BoolDic[optionRawValue])
                {
                    // SplitEnabled: true
                    optionRawValue = this.GetIniValue(path, section, splitType);
                    if (!optionRawValue.Equals(string.Empty) && PDFSplitTypeDic.ContainsKey(optionRawValue))
                    {
                        fileSaveSplit.SetType(PDFSplitTypeDic[optionRawValue]);
                        // An invalid count keeps the new type but leaves both counts as they came
                        // in.
                        var value = this.GetIntValue(this.GetIniValue(path, section, splitPage), 99, 1);
                        if (value.result)
                        {
                            switch (PDFSplitTypeDic[optionRawValue])
                            {
                                case FileSaveSplit.Types.SplitType.Page:
                                    fileSaveSplit.SetPagesCount(value.val);
                                    break;
                                case FileSaveSplit.Types.SplitType.Document:
                                    fileSaveSplit.SetDocumentsCount(value.val);
                                    break;
                            }
                        }
                    }
                }

                // Written back only when the flag itself is valid, so a missing flag leaves
                // SplitOption untouched even when type and count keys exist.
                builder.SetSplitOption(fileSaveSplit.Build());
            }
        }

        /// <summary>
        /// Collects up to three applications, from the application, image-key and OCR-key sections
        /// in that order. Each is added only when that section's ScanFileType maps to fileType and
        /// its ApplicationPath is non-empty, so the same path can appear more than once. An empty
        /// list means no file or no match.
        /// </summary>
        public List<ExternalAppSetting> GetChangedDefaultSaveApp(FileType fileType)
        {
            var result = new List<ExternalAppSetting>();

            var filePath = this.GetSettingFilePath();
            if (filePath.Equals(string.Empty))
            {
                return result;
            }

            var appSetting = this.CreateExternalAppSetting(fileType, filePath, ScanSaveAppDefault);
            if (appSetting != null)
            {
                result.Add(appSetting);
            }

            var imgSetting = this.CreateExternalAppSetting(fileType, filePath, SKeyToImgDefault);
            if (imgSetting != null)
            {
                result.Add(imgSetting);
            }

            var ocrSetting = this.CreateExternalAppSetting(fileType, filePath, SKeyToOcrDefault);
            if (ocrSetting != null)
            {
                result.Add(ocrSetting);
            }

            return result;
        }

        /// <summary>
        /// Returns null for a missing or unmapped ScanFileType, a type other than fileType, or an
        /// empty ApplicationPath. Unlike GetChangedDefaultSaveSetting, the section's type is not
        /// passed through ValidFileType here.
        /// </summary>
        private ExternalAppSetting CreateExternalAppSetting(FileType fileType, string path, string section)
        {
            string optionRawValue = this.GetIniValue(path, section, ScanFileType);
            if (!optionRawValue.Equals(string.Empty) && ScanFileTypeDic.ContainsKey(optionRawValue))
            {
                if (ScanFileTypeDic[optionRawValue] == fileType)
                {
                    optionRawValue = this.GetIniValue(path, section, ApplicationPath);
                    if (!optionRawValue.Equals(string.Empty))
                    {
                        var launchAppOption = ExternalAppSetting.CreateBuilder();
                        launchAppOption.SetApplicationPath(optionRawValue);
                        launchAppOption.SetCommandLine("{0}");
                        return launchAppOption.Build();
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The three button checks share ShouldHideHomeButton and differ only in the HomeFunction
        /// key they read.
        /// </summary>
        public bool ShouldHideCreateWorkflowButton()
        {
            return this.ShouldHideHomeButton(CreateWorkflow);
        }

        public bool ShouldHideSelectDeviceButton()
        {
            return this.ShouldHideHomeButton(SelectDevice);
        }

        public bool ShouldHidePushScanSettingButton()
        {
            return this.ShouldHideHomeButton(PushScanSetting);
        }

        /// <summary>
        /// True only when the settings file exists and the key's value is exactly "0". A missing
        /// file, a missing key or any other value keeps the button shown.
        /// </summary>
        private bool ShouldHideHomeButton(string key)
        {
            // Read from iPSDeafult.mod
            var customSettingPath = this.GetSettingFilePath();
            if (!(customSettingPath.Equals(string.Empty)))
            {
                if (this.GetIniValue(customSettingPath, HomeFunction, key).Equals(Hide))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads one raw value with an empty default, so a missing file, section or key all come
        /// back as an empty string, which callers treat as "not set". Nothing is cached: each call
        /// reads the file again. Every read is logged with section, key and value, and the log
        /// write is waited on, so each key read blocks until logging finishes.
        /// </summary>
        private string GetIniValue(string path, string section, string key)
        {
            StringBuilder str = new StringBuilder(ChangeDefaultService.MaxByte);
            ChangeDefaultService.GetPrivateProfileString(section, key, string.Empty, str, MaxByte, path);
            string result = str.ToString();

            // Debug
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.LOG_DEBUG, "Section: " + section + ", Key: " + key + ", Value: " + result, LogOutput.TypeDebug).Wait();

            return result;
        }

        /// <summary>
        /// True only when the WorkflowAdmin section's Admin key is exactly "1"; no file or any
        /// other value gives false.
        /// </summary>
        public bool IsWorkflowAdmin()
        {
            // Read from iPSDeafult.mod
            var customSettingPath = this.GetSettingFilePath();
            if (!(customSettingPath.Equals(string.Empty)))
            {
                if (this.GetIniValue(customSettingPath, WorkflowAdmin, Admin).Equals(YES))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Gives the pull scan file base name for basic, non-macro mode only. It returns (false,
        /// empty) when there is no file, the action type has no section, the section may not set
        /// file names (pull application), macro mode is on, or FileName is empty; otherwise it
        /// returns true with the sanitized name.
        /// </summary>
        public (bool, string) GetChangedDefaultStandardFileNameForNormalScan(FileActionSetting.Types.FileActionType fileActionType)
        {
            var filePath = this.GetSettingFilePath();
            if (filePath.Equals(string.Empty))
            {
                return (false, string.Empty);
            }

            string section = this.GetSaveSettingSection(ScanMode.Pull, fileActionType);
            if (section.Equals(string.Empty) || !this.CanChangeFileNameSetting(section))
            {
                return (false, string.Empty);
            }

            bool isAdvancedMode = false;

            // UseFileNameMacro
            var optionRawValue = this.GetIniValue(filePath, section, UseFileNameMacro);
            if (!optionRawValue.Equals(string.Empty) && BoolDic.ContainsKey(optionRawValue))
            {
                // The value in ini file is vaild
                isAdvancedMode = BoolDic[optionRawValue];
            }

            if (isAdvancedMode)
            {
                // Don't support advanced mode now
                return (false, string.Empty);
            }

            // FileName
            optionRawValue = this.GetIniValue(filePath, section, FileName);
            if (!optionRawValue.Equals(string.Empty))
            {
                var validFileName = this.GetValidFileName(optionRawValue);
                if (!validFileName.Equals(string.Empty))
                {
                    return (true, validFileName);
                }
            }

            return (false, string.Empty);
        }

        /// <summary>
        /// Reads the IP key of the DeviceSelect section and passes it to ValidIpAddress. A missing
        /// key reads as empty and is refused there.
        /// </summary>
        public (bool, string) GetDeviceIPAddress()
        {
            var filePath = this.GetSettingFilePath();
            if (filePath.Equals(string.Empty))
            {
                return (false, string.Empty);
            }

            var optionRawValue = this.GetIniValue(filePath, DeviceSelect, IP);

            return this.ValidIpAddress(optionRawValue);
        }

        private (bool, string) ValidIpAddress(string ip)
        {
            var splitValue = ip.Split('.');
            if (splitValue.Length != 4)
            {
                return (false, string.Empty);
            }

            foreach (var value in splitValue)
            {
                if ((value.Length > 3) || !Regex.IsMatch(value, @"^[0-9]{1,3}$"))
                {
                    return (false, string.Empty);
                }
            }

            return (true, this.RemoveFirstZero(splitValue[0]) + "." +
                this.RemoveFirstZero(splitValue[1]) + "." +
                this.RemoveFirstZero(splitValue[2]) + "." +
                this.RemoveFirstZero(splitValue[3]));
        }

        /// <summary>
        /// Parses the part and prints it back, so "007" becomes "7" and "000" becomes "0".
        /// ValidIpAddress passes only strings of up to three digits, which always parse.
        /// </summary>
        private string RemoveFirstZero(string ip)
        {
            if (int.TryParse(ip, out int result))
            {
                return result.ToString("D");
            }
            else
            {
                return ip;
            }
        }

        /// <summary>
        /// Fits a changed ScanParam to a device. With no capability the input is returned as it is.
        /// Otherwise the setting is validated against the capability and turned back into a
        /// ScanParam for the preset type. The same validated setting is also converted into a
        /// display setting and checked by AdvancedScanSettingValidator; when that check asks for a
        /// forced update, the result is rebuilt from the corrected display setting.
        /// </summary>
        public ScanParam ValidateChangedDefaultScanSetting(
            ScanParam changedParam,
            ScanCapability scanCapability,
            PresetSettingType presetSettingType,
            DeviceInfoCapability deviceInfo)
        {
            if (scanCapability == null)
            {
                return changedParam;
            }

            var uiScanCapability = UIScanCapability.CreateUIScanCapability(scanCapability);
            var scanSetting = new ScanSettingValidator().Validate(changedParam, uiScanCapability);
            var validSetting = scanSetting.GetScanParam(uiScanCapability, presetSettingType);
            var uiScanDisplayCapability = UIScanDisplayCapability.CreateUIScanDisplayCapability(scanCapability, deviceInfo, false);
            var scanDisplaySettingGenerateService = new ScanDisplaySettingGenerateService();
            // The display form is built from the validated setting, not from changedParam, so the
            // advanced check sees values already fitted to the capability.
            var scanDisplaySetting = scanDisplaySettingGenerateService.Generate(scanSetting);

            var scanValidity = AdvancedScanSettingValidator.CheckValidity(uiScanDisplayCapability, scanDisplaySetting, deviceInfo, new DisplayNameService());
            if (scanValidity.ShouldForceUpdate)
            {
                // Replaces the earlier validSetting entirely; without a forced update, the first
                // validated param is returned.
                validSetting = scanDisplaySettingGenerateService.GenerateBack(scanValidity.ValidSetting).GetScanParam(
                    uiScanCapability,
                    presetSettingType);
            }

            LogOutput.GetInstance().WriteAsync(LogOutput.Event.LOG_ERROR, "Validated ScanSetting", LogOutput.TypeDebug, null, LogOutput.ObjectContainer(validSetting)).Wait();

            return validSetting;
        }

        /// <summary>
        /// Local codes for the two character correction modes, used only as the values of
        /// CharacterCorrectionTypeDic and in the switch that applies them.
        /// </summary>
        private enum CharacterCorrectionTypeEnum
        {
            BlurredCharacterCorrection,
            BoldfaceFormatting,
        }
    }
}
