/*
 * Turns enum values, small value objects and capability flags from the print, scan, copy, workflow
 * and device screens into display text. Most methods do this with a switch that returns one entry
 * of the localized Resources class; file type names and copy density steps are literals, and
 * automation ids are enum member names. The class holds no fields, so every call stands alone and
 * calls may come in any order. Only a few methods call each other: Get(ScanActionMulti) goes
 * through Get(ScanAction), the ContentType title and message overloads go through the
 * WorkflowGuidancePage ones, and GetTranslatedOCRLanguage goes through GetOCRLanguage. Size labels
 * with an inch variant depend on the ILocalizeService argument: the print and scan size overloads
 * pass its region id to IsInchNotation, while the copy overloads ask its IsInchNotationArea. The
 * fixed-setting methods build multi-line "caption: value" summaries, and boolean device
 * capabilities decide which optional lines appear.
 */
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Device;
using Elravo.Common.Descriptor.Element;
using Elravo.UI.Core.Services;
using Elravo.UI.Core.ValueObjects;
using FileType = Elravo.UI.Core.ValueObjects.FileType;
using Elravo.UI.Core.ValueObjects.WorkflowHandling;
using Elravo.UI.Resources.PCL.OEM.Strings;
using System;
using System.Linq;
using static Elravo.UI.Core.ViewModels.WorkflowGuidanceDialogViewModel;

namespace Elravo.UI.Mac.Services
{
    using Resources = Elravo.UI.Resources.PCL.OEM.Strings.Resources;

    /// <summary>
    /// Maps settings, page ids and actions to display text, mostly from localized resources.
    /// Unmatched values give either the empty string or null, depending on the method, so callers
    /// must handle both.
    /// </summary>
    public class DisplayNameService : IDisplayNameService
    {

        /// <summary>
        /// Starts from the empty string and overwrites it only for Print and Scan. Copy and Fax
        /// have explicit cases that assign nothing, so they return "" exactly like any value the
        /// switch does not list. A caller therefore cannot tell a listed function that has no label
        /// from an unknown one by looking at the result.
        /// </summary>
        public string Get(Function function)
        {
            string returnName = "";
            switch (function)
            {
                case Function.Print:
                    returnName = Resources.PRT_START_PRINT_PROCESS_FUNCTION;
                    break;
                case Function.Scan:
                    returnName = Resources.SCN_START_SCAN_PROCESS_FUNCTION;
                    break;
                case Function.Copy:
                    break;
                case Function.Fax:
                    break;
            }
            return returnName;
        }
        /// <summary>
        /// Only Plain, Inkjet and Glossy are mapped, and every other media type keeps the initial
        /// empty string. Get(CopyPaperType) reuses the plain and inkjet entries, so editing either
        /// resource changes the print and copy screens together.
        /// </summary>
        public string Get(PrintMediaType mediaType)
        {
            string returnName = "";
            switch (mediaType)
            {
                case PrintMediaType.Plain:
                    returnName = Resources.PRT_MEDIA_TYPE_PLAIN;
                    break;
                case PrintMediaType.Inkjet:
                    returnName = Resources.PRT_MEDIA_TYPE_INKJET;
                    break;
                case PrintMediaType.Glossy:
                    returnName = Resources.PRT_MEDIA_TYPE_GLOSSY;
                    break;
            }
            return returnName;
        }

        /// <summary>
        /// Picks one label per media size. For the 4x6, Photo L and Photo 2L sizes it also reads
        /// the current region and passes it to IsInchNotation, choosing the _INCH resource when
        /// that returns true. For example, MEDIASIZE_NA_PHOTOL with a region equal to Region.US
        /// gives PRT_PAPER_SIZE_PHOTO_L_INCH, while the same size with any other region gives
        /// PRT_PAPER_SIZE_PHOTO_L. Sizes with no case return the empty string.
        /// </summary>
        public string Get(MediaSize mediaSize, ILocalizeService localizeService)
        {
            string returnName = "";
            switch (mediaSize)
            {
                case MediaSize.MEDIASIZE_NA_INDEX4x6:
                    // The region is read only for sizes that have an inch variant. A null
                    // localizeService therefore throws only when one of these three sizes is asked
                    // for; the other sizes never touch it.
                    if (IsInchNotation(localizeService.GetCurrentRegion()))
                    {
                        returnName = Resources.PRT_PAPER_SIZE_4x6_INCH;
                    }
                    else
                    {
                        returnName = Resources.PRT_PAPER_SIZE_4x6;
                    }
                    break;
                case MediaSize.MEDIASIZE_NA_PHOTOL:
                    if (IsInchNotation(localizeService.GetCurrentRegion()))
                    {
                        returnName = Resources.PRT_PAPER_SIZE_PHOTO_L_INCH;
                    }
                    else
                    {
                        returnName = Resources.PRT_PAPER_SIZE_PHOTO_L;
                    }
                    break;
                case MediaSize.MEDIASIZE_NA_PHOTO2L:
                    if (IsInchNotation(localizeService.GetCurrentRegion()))
                    {
                        returnName = Resources.PRT_PAPER_SIZE_PHOTO_2L_INCH;
                    }
                    else
                    {
                        returnName = Resources.PRT_PAPER_SIZE_PHOTO_2L;
                    }
                    break;
                // Hagaki has a single label in every region, unlike the three photo sizes above.
                case MediaSize.MEDIASIZE_JP_HAGAKI:
                    returnName = Resources.PRT_PAPER_SIZE_HAGAKI;
                    break;
                case MediaSize.A4:
                    returnName = Resources.PRT_PAPER_SIZE_A4;
                    break;
                case MediaSize.b5:
                    returnName = Resources.PRT_PAPER_SIZE_B5;
                    break;
                case MediaSize.Letter:
                    returnName = Resources.PRT_PAPER_SIZE_LETTER;
                    break;
                case MediaSize.Legal:
                    returnName = Resources.PRT_PAPER_SIZE_LEGAL;
                    break;
                case MediaSize.A3:
                    returnName = Resources.PRT_PAPER_SIZE_A3;
                    break;
                case MediaSize.MEDIASIZE_JIS_B4:
                    returnName = Resources.PRT_PAPER_SIZE_B4;
                    break;
                case MediaSize.Ledger:
                    returnName = Resources.PRT_PAPER_SIZE_LEDGER;
                    break;
                case MediaSize.MexicoLegal:
                    // MexicoLegal, IndiaLegal and A5 take their text from scan (SCN_) entries
                    // rather than print ones. The same entries back those sizes in
                    // Get(UIDocumentSize) and Get(CopyPaperSize), so one resource edit changes all
                    // three overloads.
                    returnName = Resources.SCN_DOCUMENT_SIZE_MEXICO_LEGAL;
                    break;
                case MediaSize.IndiaLegal:
                    returnName = Resources.SCN_DOCUMENT_SIZE_INDIA_LEGAL;
                    break;
                case MediaSize.A5:
                    returnName = Resources.SCN_DOCUMENT_SIZE_A5;
                    break;
                case MediaSize.HalfLetter:
                    returnName = Resources.PRT_PAPER_SIZE_HALF_LETTER;
                    break;
            }
            return returnName;
        }
        /// <summary>
        /// Verify whether AreaId is inch type
        /// </summary>
        /// <param name="region">Region id</param>
        /// <returns>Type:Inch or not</returns>
        private bool IsInchNotation(string region)
        {
            // Only the exact Region.Canada and Region.US values count as inch areas. Any other
            // string gets the metric label, including null, an empty string or one that differs
            // only in letter case. The copy methods further down decide this with
            // localizeService.IsInchNotationArea() instead, so the region rule lives in two
            // places. Change both together, or print/scan labels and copy labels can show
            // different units for the same user.
            if (region == Region.Canada || region == Region.US)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The initial empty string is always overwritten, so this returns one of exactly two
        /// labels: the On resource for true and the Off resource for false.
        /// </summary>
        public string GetBorderless(bool borderless)
        {
            string returnName = "";
            if (borderless)
            {
                returnName = Resources.PRT_BORDERLESS_PRINT_ON;
            }
            else
            {
                returnName = Resources.PRT_BORDERLESS_PRINT_OFF;
            }
            return returnName;
        }

        public string GetWorkFlowBooleanParam(bool param)
        {
            // False gives the empty string, not an "off" label. This differs from GetBorderless,
            // which always returns one of two labels.
            string returnName = "";
            if (param)
            {
                returnName = Resources.WFL_SETTING_ON;
            }
            return returnName;
        }

        /// <summary>
        /// Only the 1-in-1, 2-in-1 and 4-in-1 layouts are mapped. Any other LayoutType value leaves
        /// the initial empty string.
        /// </summary>
        public string Get(LayoutType layoutType)
        {
            string returnName = "";
            switch (layoutType)
            {
                case LayoutType.L1IN1:
                    returnName = Resources.PRT_LAYOUT_1in1;
                    break;
                case LayoutType.L2IN1:
                    returnName = Resources.PRT_LAYOUT_2in1;
                    break;
                case LayoutType.L4IN1:
                    returnName = Resources.PRT_LAYOUT_4in1;
                    break;
            }
            return returnName;
        }

        /// <summary>
        /// Off, long-edge and short-edge each map to a print duplex resource, and other values
        /// return the empty string. GetAutomationID(Duplex) returns the enum member name instead,
        /// so the text shown and the automation id differ for the same value.
        /// </summary>
        public string Get(Duplex duplex)
        {
            string returnName = "";
            switch (duplex)
            {
                case Duplex.Off:
                    returnName = Resources.PRT_DUPLEX_OFF;
                    break;
                case Duplex.LongEdge:
                    returnName = Resources.PRT_DUPLEX_LONG_EDGE;
                    break;
                case Duplex.ShortEdge:
                    returnName = Resources.PRT_DUPLEX_SHORT_EDGE;
                    break;
            }
            return returnName;
        }

        /// <summary>
        /// Mono and Color map to the print color type labels, which Get(CopyColorMode) also returns
        /// for the copy modes of the same names. Any other value returns the empty string.
        /// </summary>
        public string Get(PrintColor printColorType)
        {
            string returnName = "";
            switch (printColorType)
            {
                case PrintColor.Mono:
                    returnName = Resources.PRT_COLO_TYPE_MONO;
                    break;
                case PrintColor.Color:
                    returnName = Resources.PRT_COLO_TYPE_COLOR;
                    break;
            }
            return returnName;
        }

        /// <summary>
        /// Each of the five qualities has its own print quality entry. An unlisted value falls out
        /// of the switch with the initial empty string.
        /// </summary>
        public string Get(PrintQualityType printQualityType)
        {
            string returnName = "";
            switch (printQualityType)
            {
                case PrintQualityType.Fast:
                    returnName = Resources.PRT_QUALITY_FAST;
                    break;
                case PrintQualityType.Normal:
                    returnName = Resources.PRT_QUALITY_NORMAL;
                    break;
                case PrintQualityType.High:
                    returnName = Resources.PRT_QUALITY_HIGH;
                    break;
                case PrintQualityType.Photo:
                    returnName = Resources.PRT_QUALITY_PHOTO;
                    break;
                case PrintQualityType.Eco:
                    returnName = Resources.PRT_QUALITY_ECO;
                    break;
            }
            return returnName;
        }

        /// <summary>
        /// Returns the caption of a setting row, not the label of one of its values. Every case
        /// returns directly, so there is no shared result variable to reset. Print settings use
        /// PRT_ entries, scan settings SCN_ entries and copy settings mostly CPY_ entries. Some
        /// captions are shared with other lookups: CopyLayoutIDCopyOrientation returns the same
        /// entry that Get(CopyEnlargeReduceType) gives Percent_100, so a caption string cannot
        /// always be mapped back to one setting type.
        /// </summary>
        public string Get(SettingType settingType)
        {
            switch (settingType)
            {
                case SettingType.PrintBorderless:
                    return Resources.PRT_BORDERLESS_PRINT;
                case SettingType.PrintColorMono:
                    return Resources.PRT_COLO_TYPE;
                case SettingType.Duplex:
                    return Resources.PRT_DUPLEX;
                case SettingType.Layout:
                    return Resources.PRT_LAYOUT;
                case SettingType.MediaType:
                    return Resources.PRT_MEDIA_TYPE;
                case SettingType.PrintPaperSize:
                    return Resources.PRT_PAPER_SIZE;
                case SettingType.Quality:
                    return Resources.PRT_QUALITY;
                case SettingType.ScanDocumentSize:
                    return Resources.SCN_DOCUMENT_SIZE;
                case SettingType.ScanColorType:
                    return Resources.SCN_COLOR_SETTING;
                case SettingType.ScanDuplex:
                    return Resources.SCN_DUPLEX;
                case SettingType.Resolution:
                    return Resources.SCN_RESOLUTION;
                case SettingType.SaveFileName:
                    return Resources.SCN_FILE_NAME;
                case SettingType.SaveDirectoryName:
                    return Resources.SCN_SAVE_PLACE;
                case SettingType.SaveFileType:
                    return Resources.SCN_FILE_TYPE;
                case SettingType.SearchablePDF:
                    return Resources.SCN_SEARCHABLE_PDF;
                case SettingType.HighCompressionPDF:
                    return Resources.SCN_HIGH_COMPRESSION_PDF;
                case SettingType.PasswordPDF:
                    return Resources.SCN_PASSWORD_PDF;
                case SettingType.CompressionImage:
                    return Resources.SCN_COMPRESS_IMAGE;
                case SettingType.PageSplit:
                    return Resources.SCN_PAGE_SPLIT;
                case SettingType.TiffCompressionType:
                    return Resources.SCN_COMPRESSION_TYPE;
                case SettingType.PlasticCard:
                    return Resources.SCN_PLASTIC_CARD_MODE;
                case SettingType.CarrieSheet:
                    return Resources.SCN_CARRIER_SHEET_MODE;
                case SettingType.CopyColorMode:
                    // Copy color mode uses the same caption as print color type.
                    return Resources.PRT_COLO_TYPE;
                case SettingType.CopyNumCopies:
                    // The number-of-copies caption comes from a print (PRT_) entry, unlike the
                    // neighbouring copy settings, which use CPY_ entries.
                    return Resources.PRT_COPY;
                case SettingType.CopyLayout:
                    return Resources.CPY_LAYOUT;
                case SettingType.CopyLayoutIDCopyOrientation:
                    return Resources.CPY_CUSTOM_MAGNIFICATION;
                case SettingType.CopyPaperSizeScale:
                    return Resources.CPY_FIXED_MAGNIFICATION;
                case SettingType.CopyRemoveBackgroundMono:
                    return Resources.CPY_REMOVE_BACKGROUND_MONO;
                case SettingType.CopyRemoveBackgroundColor:
                    return Resources.CPY_REMOVE_BACKGROUND_COLOR;
                case SettingType.CopyDensity:
                    return Resources.CPY_DENSITY;
                case SettingType.CopyQuality:
                    return Resources.CPY_QUALITY;
                case SettingType.CopyPaperType:
                    return Resources.CPY_PAPER_TYPE;
                case SettingType.CopyPaperSize:
                    return Resources.CPY_PAPER_SIZE;
                case SettingType.ScanIncludingSheet:
                    // ScanIncludingSheet is captioned with the 2-in-1 entry. The fixed-setting
                    // summaries at the end of the class use the same entry for their last line, so
                    // editing it changes both.
                    return Resources.SCN_2IN1;
                case SettingType.LetterLegalMixFixedSetting:
                    return Resources.SCN_LETTER_LEGAL_MIX_FUNCTION;
                default:
                    // Setting types with no caption show nothing, not the enum name.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gives the window title for a page. A page with no case gets the empty string rather than
        /// a fallback title.
        /// </summary>
        public string Get(Pages page)
        {
            switch (page)
            {
                case Pages.PhotoSelect:
                    return Resources.PRT_PHOTO_PRINT_WINDOWTITLE;
                case Pages.DocumentSelect:
                // Both document print pages show the same window title.
                case Pages.PrintDocumentsOther:
                    return Resources.PRT_DOCUMENT_PRINT_WINDOWTITLE;
                case Pages.PrintPreview:
                    return Resources.PRT_PRINT_PREVIEW_WINDOWTITLE;
                case Pages.ScanBefore:
                    return Resources.SCN_SCAN_WINDOWTITLE;
                case Pages.ScanPreviewPage:
                    return Resources.SCN_SCAN_PREVIEW_WINDOWTITLE;
                case Pages.Information:
                    return Resources.INF_INFORMATION_WINDOWTITLE;
                case Pages.Copy:
                    // The copy page title is the copy function entry, the same text used as a
                    // function name, rather than a separate window-title entry.
                    return Resources.CPY_START_COPY_PROCESS_FUNCTION;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Maps four scan destinations to their function labels. Get(WorkflowActionType) returns
        /// these same four entries for its SaveLocal, SaveCloud, OpenApplication and AttachToEmail
        /// values, so both lists show identical text. Any other ScanAction value returns the empty
        /// string.
        /// </summary>
        public string Get(ScanAction action)
        {
            switch (action)
            {
                case ScanAction.SaveToLocal:
                    return Resources.SCN_SAVE_TO_PC_FUNCTION;
                case ScanAction.OpenInApp:
                    return Resources.SCN_OPEN_IN_APPLICATION_FUNCTION;
                case ScanAction.AttachToEmail:
                    return Resources.SCN_ATTACH_TO_EMAIL_AND_SEND;
                case ScanAction.SaveToCloud:
                    return Resources.SCN_SCAN_TO_CLOUD_FUNCTION;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The multi-destination actions show the name of their single action.
        /// </summary>
        public string Get(ScanActionMulti actionMulti)
        {
            // SendEmailMulti is shown as AttachToEmail. Every other multi value is passed on as
            // ScanAction.SaveToSharePoint, so its text is whatever Get(ScanAction) returns for
            // that member.
            return this.Get(actionMulti == ScanActionMulti.SendEmailMulti ? ScanAction.AttachToEmail : ScanAction.SaveToSharePoint);
        }

        /// <summary>
        /// The device's own setting (web) page is named the same for every category.
        /// </summary>
        public string GetMachineSettingButtonTitle(DeviceInfoCapability.Types.DeviceCategory category)
        {
            return Resources.DEV_MACHINE_SETTING_TOOLTIP2;
        }

        /// <summary>
        /// Both ContentType overloads delegate to the WorkflowGuidancePage overloads with First.
        /// Every content type therefore gets the first guidance page's title and message.
        /// </summary>
        public string GetTitle(ContentType contentType)
        {
            return this.GetTitle(WorkflowGuidancePage.First);
        }

        public string GetMessage(ContentType contentType)
        {
            return this.GetMessage(WorkflowGuidancePage.First);
        }

        /// <summary>The English name of an OCR language given by its culture name ("en", "zh-cn" ...).</summary>
        public string GetOCRLanguageFullNameOfEnglish(string languageID)
        {
            // Only CultureNotFoundException is caught. In that case the id itself is returned as
            // the name, so an unrecognised code still shows as its raw text. Any other exception
            // from GetCultureInfo, such as the ArgumentNullException a null id raises, reaches the
            // caller.
            try { return System.Globalization.CultureInfo.GetCultureInfo(languageID).EnglishName; }
            catch (System.Globalization.CultureNotFoundException) { return languageID; }
        }

        /// <summary>The OCR language's name in the user's language.</summary>
        public string GetTranslatedOCRLanguage(string languageID)
        {
            // Delegates to GetOCRLanguage, so an unknown or differently cased code gives null
            // here. It does not fall back to the raw code the way GetOCRLanguageFullNameOfEnglish
            // does.
            return this.GetOCRLanguage(languageID);
        }

        /// <summary>
        /// The separation type is shown by its enum member name, which does not change with the UI
        /// language. A value with no named member gives its number instead.
        /// </summary>
        public string GetSeparationTypeName(SeparationType type) => type.ToString();

        // Automation IDs (UI automation) of the setting items: the member's name.
        public string GetAutomationID(AdvancedScanSettingCategory advancedScanSettingCategory) => advancedScanSettingCategory.ToString();
        public string GetAutomationID(Duplex duplex) => duplex.ToString();
        public string GetAutomationID(FileType fileType) => fileType.ToString();
        /// <summary>
        /// Resolution, like UIDocumentSize below, is an object with members rather than an enum, so
        /// its id is whatever its own ToString returns.
        /// </summary>
        public string GetAutomationID(Resolution resolution) => resolution.ToString();
        public string GetAutomationID(ScanAction action) => action.ToString();
        public string GetAutomationID(ScanActionMulti actionMulti) => actionMulti.ToString();
        public string GetAutomationID(ScanColorType scanColorType) => scanColorType.ToString();
        public string GetAutomationID(UIDocumentSize documentSize) => documentSize.ToString();

        /// <summary>
        /// Maps each of the eight macro presets to its save advanced-mode entry. Any other value
        /// returns the empty string.
        /// </summary>
        public string Get(MacroPreset macroPreset)
        {
            switch (macroPreset)
            {
                case MacroPreset.Year:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_YEAR;
                case MacroPreset.Month:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_MONTH;
                case MacroPreset.Date:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_DATE;
                case MacroPreset.Hour:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_HOUR;
                case MacroPreset.Minute:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_MINUTE;
                case MacroPreset.Second:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_SECOND;
                case MacroPreset.Count:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_PAGE_COUNT;
                case MacroPreset.TotalCount:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_TOTAL_PAGE_COUNT;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Pdf and Pdfa get distinct labels, and Bmp is spelled out as "Bitmap" rather than by its
        /// short form. Values with no case give the empty string.
        /// </summary>
        public string Get(FileType fileType)
        {
            switch (fileType)
            {
                case FileType.Bmp:
                    // These format names are fixed literals and are shown unchanged in every UI
                    // language.
                    return "Bitmap";
                case FileType.Jpeg:
                    return "JPEG";
                case FileType.Tiff:
                    return "TIFF";
                case FileType.Png:
                    return "PNG";
                case FileType.Gif:
                    return "GIF";
                case FileType.Xps:
                    return "XPS";
                case FileType.Pdf:
                    return "PDF";
                case FileType.Pdfa:
                    return "PDF/A";
                case FileType.Msword:
                    return "MS Word";
                case FileType.Excel:
                    return "MS Excel";
                case FileType.Powerpoint:
                    return "MS PowerPoint";
                case FileType.Text:
                    return "Text";
                case FileType.Rtf:
                    return "RTF";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Seven sizes have inch variants here, against three in Get(MediaSize). A null
        /// localizeService throws only when auto detection is off and DocumentSize is one of those
        /// seven. For example, auto detection off, NA_PHOTO_L and a region equal to Region.Canada
        /// give SCN_DOCUMENT_SIZE_PHOTO_L_INCH.
        /// </summary>
        public string Get(UIDocumentSize documentSize, ILocalizeService localizeService)
        {
            string returnName = "";
            // Auto detection takes precedence: when IsAutoDetection is true, DocumentSize is never
            // read. A DocumentSize not listed below gives the empty string.
            if (documentSize.IsAutoDetection)
            {
                returnName = Resources.SCN_DOCUMENT_SIZE_AUTO;
            }
            else
            {
                switch (documentSize.DocumentSize)
                {
                    case DocumentSize.A4:
                        returnName = Resources.SCN_DOCUMENT_SIZE_A4;
                        break;
                    case DocumentSize.B5:
                        returnName = Resources.SCN_DOCUMENT_SIZE_B5;
                        break;
                    case DocumentSize.Letter:
                        returnName = Resources.SCN_DOCUMENT_SIZE_LETTER;
                        break;
                    case DocumentSize.HalfLetter:
                        returnName = Resources.SCN_DOCUMENT_SIZE_HALF_LETTER;
                        break;
                    case DocumentSize.PostCard:
                        // Only the postcard, photo, card, index card and second postcard sizes
                        // have inch wording. The remaining sizes use one label in every region.
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_POST_CARD_INCH;
                        }
                        else
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_POST_CARD;
                        }
                        break;
                    case DocumentSize.NA_PHOTO_L:
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_PHOTO_L_INCH;
                        }
                        else
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_PHOTO_L;
                        }
                        break;
                    case DocumentSize.NA_PHOTO_2L:
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_PHOTO_2L_INCH;
                        }
                        else
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_PHOTO_2L;
                        }
                        break;
                    // CdCard and BCARD90X60 both use business card entries. CdCard takes the plain
                    // ones and BCARD90X60 the 90_60 ones, and each pair has its own inch variant.
                    case DocumentSize.CdCard:
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_BUISINESS_CARD_INCH;
                        }
                        else
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_BUISINESS_CARD;
                        }
                        break;
                    case DocumentSize.BCARD90X60:
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60_INCH;
                        }
                        else
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60;
                        }
                        break;
                    case DocumentSize.HAGAKI:
                        returnName = Resources.SCN_DOCUMENT_SIZE_HAGAKI;
                        break;
                    case DocumentSize.Legal:
                        returnName = Resources.SCN_DOCUMENT_SIZE_LEGAL;
                        break;
                    case DocumentSize.A3:
                        returnName = Resources.SCN_DOCUMENT_SIZE_A3;
                        break;
                    case DocumentSize.JIS_B4:
                        returnName = Resources.SCN_DOCUMENT_SIZE_B4;
                        break;
                    case DocumentSize.Ledger:
                        returnName = Resources.SCN_DOCUMENT_SIZE_LEDGER;
                        break;
                    case DocumentSize.A5:
                        returnName = Resources.SCN_DOCUMENT_SIZE_A5;
                        break;
                    case DocumentSize.B6:
                        returnName = Resources.SCN_DOCUMENT_SIZE_B6;
                        break;
                    case DocumentSize.A6:
                        returnName = Resources.SCN_DOCUMENT_SIZE_A6;
                        break;
                    case DocumentSize.Executive:
                        returnName = Resources.SCN_DOCUMENT_SIZE_EXECUTIVE;
                        break;
                    case DocumentSize.IndexCard:
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_INDEX_CARD_INCH;
                        }
                        else
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_INDEX_CARD;
                        }
                        break;
                    case DocumentSize.POSTCARD2:
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_POST_CARD_2_INCH;
                        }
                        else
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_POST_CARD_2;
                        }
                        break;

                    case DocumentSize.Folio:
                        returnName = Resources.SCN_DOCUMENT_SIZE_FOLIO;
                        break;
                    case DocumentSize.MEXICANLEGAL:
                        returnName = Resources.SCN_DOCUMENT_SIZE_MEXICO_LEGAL;
                        break;
                    case DocumentSize.INDIALEGAL:
                        returnName = Resources.SCN_DOCUMENT_SIZE_INDIA_LEGAL;
                        break;
                    case DocumentSize.LongPaperNarrowWidth:
                        returnName = Resources.SCN_DOCUMENT_SIZE_LONG_PAPER_NARROW_WIDTH;
                        break;
                    case DocumentSize.LongPaperNormalWidth:
                        returnName = Resources.SCN_DOCUMENT_SIZE_LONG_PAPER_NORMAL_WIDTH;
                        break;

                }
            }
            return returnName;
        }

        /// <summary>
        /// Grayscale and COLORTYPE_TRUE_GRAY map to two different gray entries, so they show as
        /// separate choices. Values with no case give the empty string.
        /// </summary>
        public string Get(ScanColorType scanColorType)
        {

            switch (scanColorType)
            {
                case ScanColorType.Other:
                    // Other is shown with the auto color label.
                    return Resources.SCN_COLOR_SETTING_AUTO;
                case ScanColorType.BlackWhite:
                    return Resources.SCN_COLOR_SETTING_BLACK_WHITE;
                case ScanColorType.Grayscale:
                    return Resources.SCN_COLOR_SETTING_GRAY;
                case ScanColorType.COLORTYPE_TRUE_GRAY:
                    return Resources.SCN_COLOR_SETTING_TRUE_GRAY;
                case ScanColorType.Color:
                    return Resources.SCN_COLOR_SETTING_COLOR;
                default:
                    return string.Empty;
            }
        }

        public string Get(Resolution resolution)
        {
            // Only Xdpi selects the label, and each label names a square resolution. A value with
            // Xdpi 300 gets the 300x300 label whatever its Ydpi is. An Xdpi outside the seven
            // listed values, such as 250 or 0, gives the empty string.
            switch (resolution.Xdpi)
            {
                case 100:
                    return Resources.SCN_RESOLUTION_100x100;
                case 150:
                    return Resources.SCN_RESOLUTION_150x150;
                case 200:
                    return Resources.SCN_RESOLUTION_200x200;
                case 300:
                    return Resources.SCN_RESOLUTION_300x300;
                case 400:
                    return Resources.SCN_RESOLUTION_400x400;
                case 600:
                    return Resources.SCN_RESOLUTION_600x600;
                case 1200:
                    return Resources.SCN_RESOLUTION_1200x1200;
                default:
                    return string.Empty;
            }
        }

        public string Get(DeviceSelectState deviceSelectState)
        {
            switch (deviceSelectState)
            {
                case DeviceSelectState.None:
                    return string.Empty;
                // Only a USB connection has a label; every other state, including ones added
                // later, shows nothing.
                case DeviceSelectState.Usb:
                    return Resources.DEV_INTERFACE_USB;
                case DeviceSelectState.ManualIp:
                    return string.Empty;
                case DeviceSelectState.IpAddresssSetting:
                    return string.Empty;
                default:
                    return string.Empty;
            }
        }

        public string Get(DialogType dialogType)
        {
            switch (dialogType)
            {
                case DialogType.Code:
                    // Code and Language share the all-settings window title.
                    return Resources.APP_ALLSETTING_WINDOWTITLE;
                case DialogType.Language:
                    return Resources.APP_ALLSETTING_WINDOWTITLE;
                // The save file name dialog reuses the save-to-PC window title. Other dialog types
                // return the empty string.
                case DialogType.SaveFileName:
                    return Resources.SCN_SAVE_TO_PC_WINDOWTITLE;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Three categories are named. The ScanKey entry is also the title GetTitle gives the
        /// SecondForButtonRegistration guidance page, so editing it changes both places.
        /// </summary>
        public string Get(InformationCategory informationCategory)
        {
            switch (informationCategory)
            {
                case InformationCategory.Account:
                    return Resources.INF_CATEGORY_ACCOUNT;
                case InformationCategory.Workflow:
                    return Resources.INF_CATEGORY_WORKFLOW;
                case InformationCategory.ScanKey:
                    return Resources.INF_CATEGORY_SCANKEY;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Version and License map to window-title entries, and any other type returns the empty
        /// string.
        /// </summary>
        public string Get(InformationType informationType)
        {
            switch (informationType)
            {
                case InformationType.Version:
                    return Resources.INF_VERSION_WINDOWTITLE;
                case InformationType.License:
                    return Resources.INF_LICENSE_WINDOWTITLE;
                default:
                    return string.Empty;
            }
        }

        public string GetButtonRegistration()
        {
            return Resources.APP_BUTTON_NAME;
        }

        public string GetOCRLanguage(string languageID)
        {
            // Matching is exact and case-sensitive. The keys mix lower case ("zh-cn", "zh-tw")
            // with mixed case ("pt-BR"), so "zh-CN" or "pt-br" fall to the default. A null
            // languageID matches no case and also returns null. The result is null, not empty, so
            // callers must check for null before using it as text.
            switch (languageID)
            {
                // The keys are mostly two-letter language codes. Only the two Chinese variants and
                // Brazilian Portuguese carry a region suffix, so "pt" and "pt-BR" give different
                // labels.
                case "ja":
                    return Resources.SCN_OCR_LANGUAGE_JPN;
                case "en":
                    return Resources.SCN_OCR_LANGUAGE_ENG;
                case "fr":
                    return Resources.SCN_OCR_LANGUAGE_FRE;
                case "de":
                    return Resources.SCN_OCR_LANGUAGE_GER;
                case "it":
                    return Resources.SCN_OCR_LANGUAGE_ITA;
                case "es":
                    return Resources.SCN_OCR_LANGUAGE_SPA;
                case "pt":
                    return Resources.SCN_OCR_LANGUAGE_POR;
                case "nl":
                    return Resources.SCN_OCR_LANGUAGE_DUT;
                case "nb":
                    return Resources.SCN_OCR_LANGUAGE_NOR;
                case "sv":
                    return Resources.SCN_OCR_LANGUAGE_SWE;
                case "da":
                    return Resources.SCN_OCR_LANGUAGE_DAN;
                case "zh-cn":
                    return Resources.SCN_OCR_LANGUAGE_CHN;
                case "ru":
                    return Resources.SCN_OCR_LANGUAGE_RUS;
                case "cs":
                    return Resources.SCN_OCR_LANGUAGE_CZE;
                case "hu":
                    return Resources.SCN_OCR_LANGUAGE_HUN;
                case "pl":
                    return Resources.SCN_OCR_LANGUAGE_POL;
                case "fi":
                    return Resources.SCN_OCR_LANGUAGE_FIN;
                case "zh-tw":
                    return Resources.SCN_OCR_LANGUAGE_CHT;
                case "bg":
                    return Resources.SCN_OCR_LANGUAGE_BUL;
                case "ro":
                    return Resources.SCN_OCR_LANGUAGE_ROM;
                case "sk":
                    return Resources.SCN_OCR_LANGUAGE_SVK;
                case "ko":
                    return Resources.SCN_OCR_LANGUAGE_KOR;
                case "tr":
                    return Resources.SCN_OCR_LANGUAGE_TRK;
                case "id":
                    return Resources.SCN_OCR_LANGUAGE_IND;
                case "th":
                    return Resources.SCN_OCR_LANGUAGE_THA;
                case "pt-BR":
                    return Resources.SCN_OCR_LANGUAGE_PTB;
                case "uk":
                    return Resources.SCN_OCR_LANGUAGE_UKR;
                case "sl":
                    return Resources.SCN_OCR_LANGUAGE_SLV;
                case "sr":
                    return Resources.SCN_OCR_LANGUAGE_SRL;
                case "hr":
                    return Resources.SCN_OCR_LANGUAGE_HRV;
                case "ar":
                    return Resources.SCN_OCR_LANGUAGE_ARU;
                case "vi":
                    return Resources.SCN_OCR_LANGUAGE_VIT;
                default:
                    // Unknown codes give null here, while most other methods in this class give
                    // the empty string.
                    return null;
            }
        }

        /// <summary>
        /// Four categories map to their heading entries. GetAutomationID for the same argument
        /// gives the member name, which stays the same in every UI language.
        /// </summary>
        public string Get(AdvancedScanSettingCategory advancedScanSettingCategory)
        {
            switch (advancedScanSettingCategory)
            {
                case AdvancedScanSettingCategory.Basic:
                    return Resources.SCN_CATEGOLY_BASIC_SETTING;
                case AdvancedScanSettingCategory.DocumentCorrection:
                    return Resources.SCN_CATEGOLY_DOCUMENT_CORRECTION;
                case AdvancedScanSettingCategory.ImageCorrection:
                    return Resources.SCN_CATEGOLY_IMAGE_CORRECTION;
                case AdvancedScanSettingCategory.Feed:
                    return Resources.SCN_CATEGOLY_FEED_CONTROL;
                default:
                    // Unknown categories give null rather than the empty string.
                    return null;
            }
        }

        public string GetSupplyCartridgeLabel(DeviceInfoCapability.Types.DeviceCategory category)
        {
            switch (category)
            {
                // Printers show the ink cartridge label and copiers the toner label. Any other
                // category gives null.
                case DeviceInfoCapability.Types.DeviceCategory.Printer:
                    return Resources.DEV_INK_CARTRIDGE_MODEL;
                case DeviceInfoCapability.Types.DeviceCategory.CopierMfp:
                    return Resources.DEV_TONER_CARTRIDGE_MODEL;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The argument is not examined, and the result is null for every compatibility value.
        /// </summary>
        public string Get(PDFCompatibility compatibility)
        {
            return null; // 仕様上ここには来ない
        }

        public string Get(TiffCompressionType type)
        {
            switch (type)
            {
                case TiffCompressionType.LZW:
                    return Resources.SCN_COMPRESSION_TYPE_LZW;
                case TiffCompressionType.G3:
                    return Resources.SCN_COMPRESSION_TYPE_G3;
                case TiffCompressionType.G4:
                    return Resources.SCN_COMPRESSION_TYPE_G4;
                default:
                    // Other TIFF compression types have no name, so the compression list leaves them out (as 033's do).
                    return null;
            }
        }

        /// <summary>
        /// Maps the four file action types to workflow setting entries, which are separate from the
        /// function entries Get(ScanAction) uses for the same destinations. Unlisted types give the
        /// empty string here, whereas Get(WorkflowActionType) gives null.
        /// </summary>
        public string Get(FileActionSetting.Types.FileActionType type)
        {
            switch (type)
            {
                case FileActionSetting.Types.FileActionType.SAVE_TO_LOCAL:
                    return Resources.WFL_SCAN_SAVE_TO_PC_SETTING;
                case FileActionSetting.Types.FileActionType.SAVE_TO_CLOUD:
                    return Resources.WFL_SCAN_TO_CLOUD_SETTING;
                case FileActionSetting.Types.FileActionType.OPEN_APPLICATION:
                    return Resources.WFL_SCAN_OPEN_APPLICATION_SETTING;
                case FileActionSetting.Types.FileActionType.SEND_EMAIL:
                    return Resources.WFL_SCAN_ATTACH_TO_EMAIL_SETTING;
                default:
                    // Unhandled file action types give the empty string.
                    return "";
            }
        }

        public string Get(FileSaveSplit split)
        {
            switch (split.Type)
            {
                // Default split gives the empty string, so no split text is shown for it.
                case FileSaveSplit.Types.SplitType.Default:
                    return string.Empty;
                case FileSaveSplit.Types.SplitType.Page:
                    // The count sits between the label and its unit, separated by single spaces.
                    // With PagesCount 5 this gives "<split label> 5 <unit>". The count is inserted
                    // as stored, so 0 shows as "0".
                    return $"{Resources.SCN_SPLIT_IMAGE} {split.PagesCount} {Resources.SCN_SPLIT_IMAGE_UNIT}";
                case FileSaveSplit.Types.SplitType.Document:
                    // Document split follows the same pattern with DocumentsCount and the document
                    // unit. PagesCount is not read for this type, and DocumentsCount is not read
                    // for Page.
                    return $"{Resources.SCN_SPLIT_DOCUMENT} {split.DocumentsCount} {Resources.SCN_SPLIT_DOCUMENT_UNIT}";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Only Color and Mono are mapped. Any other copy color mode keeps the initial empty
        /// string.
        /// </summary>
        public string Get(CopyColorMode colorMode)
        {
            string returnName = "";
            switch (colorMode)
            {
                case CopyColorMode.Color:
                    // Copy color modes reuse the print color labels.
                    returnName = Resources.PRT_COLO_TYPE_COLOR;
                    break;
                case CopyColorMode.Mono:
                    returnName = Resources.PRT_COLO_TYPE_MONO;
                    break;
            }
            return returnName;
        }

        public string Get(CopyLayout pagelayout, CopyLayoutOrientation layoutOrientation)
        {
            string returnName = "";
            // The label depends on both arguments. An orientation that is neither Portrait nor
            // Landscape gives the empty string for every layout.
            if (layoutOrientation == CopyLayoutOrientation.Portrait)
            {
                switch (pagelayout)
                {
                    // Under Portrait, LAYOUT_NORMAL is shown as layout off, and the two ID layouts
                    // get vertical and horizontal labels. For example, LAYOUT_2IN1ID_LR with
                    // Portrait gives the horizontal ID label.
                    case CopyLayout.LAYOUT_NORMAL:
                        returnName = Resources.CPY_LAYOUT_OFF;
                        break;
                    case CopyLayout.LAYOUT_2IN1:
                        returnName = Resources.CPY_LAYOUT_2IN1_PORTRAIT;
                        break;
                    case CopyLayout.LAYOUT_2IN1ID:
                        returnName = Resources.CPY_LAYOUT_2IN1_ID_VERTICAL;
                        break;
                    case CopyLayout.LAYOUT_2IN1ID_LR:
                        returnName = Resources.CPY_LAYOUT_2IN1_ID_HORIZONTAL;
                        break;
                    case CopyLayout.LAYOUT_4IN1:
                        returnName = Resources.CPY_LAYOUT_4IN1_PORTRAIT;
                        break;
                    case CopyLayout.LAYOUT_POSTER1TO3X3:
                        returnName = Resources.CPY_LAYOUT_POSTER_3x3;
                        break;
                }
            }
            else if (layoutOrientation == CopyLayoutOrientation.Landscape)
            {
                // Only 2-in-1 and 4-in-1 have landscape labels. 1-in-1, the ID layouts and the
                // poster layout give the empty string under Landscape.
                switch (pagelayout)
                {
                    case CopyLayout.LAYOUT_2IN1:
                        returnName = Resources.CPY_LAYOUT_2IN1_LANDSCAPE;
                        break;
                    case CopyLayout.LAYOUT_4IN1:
                        returnName = Resources.CPY_LAYOUT_4IN1_LANDSCAPE;
                        break;
                }
            }
            return returnName;
        }

        /// <summary>
        /// Percent_100 is shown with the custom magnification entry and fit-to-page with its own
        /// entry. Any other value gives the empty string.
        /// </summary>
        public string Get(CopyEnlargeReduceType enlargeReduce)
        {
            string returnName = "";
            switch (enlargeReduce)
            {
                case CopyEnlargeReduceType.Percent_100:
                    returnName = Resources.CPY_CUSTOM_MAGNIFICATION;
                    break;
                case CopyEnlargeReduceType.COPYENLARGEREDUCETYPE_FITTOPAGE:
                    returnName = Resources.CPY_FIT_TO_PAGE;
                    break;
            }
            return returnName;
        }

        /// <summary>
        /// The five mono levels map onto the shared remove-background entries, which the color
        /// overload reuses. Off, Low, Medium and High therefore read the same for mono and color.
        /// </summary>
        public string Get(CopyRemoveBackgroundMono removeBackgroundMono)
        {
            string returnName = "";
            switch (removeBackgroundMono)
            {
                case CopyRemoveBackgroundMono.Off:
                    returnName = Resources.CPY_REMOVE_BACKGROUND_OFF;
                    break;
                case CopyRemoveBackgroundMono.Auto:
                    returnName = Resources.CPY_REMOVE_BACKGROUND_AUTO;
                    break;
                case CopyRemoveBackgroundMono.Low:
                    returnName = Resources.CPY_REMOVE_BACKGROUND_LOW;
                    break;
                case CopyRemoveBackgroundMono.REMOVEBACKGROUNDMONO_MEDIUM:
                    returnName = Resources.CPY_REMOVE_BACKGROUND_MEDIUM;
                    break;
                case CopyRemoveBackgroundMono.High:
                    returnName = Resources.CPY_REMOVE_BACKGROUND_HIGH;
                    break;
            }
            return returnName;
        }

        public string Get(CopyRemoveBackgroundColor removeBackgroundColor)
        {
            string returnName = "";
            switch (removeBackgroundColor)
            {
                case CopyRemoveBackgroundColor.Off:
                    returnName = Resources.CPY_REMOVE_BACKGROUND_OFF;
                    break;
                // The color variant has no Auto level, unlike the mono variant. Any value outside
                // these four gives the empty string.
                case CopyRemoveBackgroundColor.Low:
                    returnName = Resources.CPY_REMOVE_BACKGROUND_LOW;
                    break;
                // The color variant's normal level is shown with the Medium entry, the same text
                // the mono variant gives REMOVEBACKGROUNDMONO_MEDIUM.
                case CopyRemoveBackgroundColor.REMOVEBACKGROUNDCOLOR_NORMAL:
                    returnName = Resources.CPY_REMOVE_BACKGROUND_MEDIUM;
                    break;
                case CopyRemoveBackgroundColor.High:
                    returnName = Resources.CPY_REMOVE_BACKGROUND_HIGH;
                    break;
            }
            return returnName;
        }

        /// <summary>
        /// Builds the fixed-magnification label for a copy scale. Most scales are either a single
        /// resource or CPY_FIXED_MAGNIFICATION_TO formatted with two size labels as format
        /// arguments 0 and 1; two scales format a bare percentage instead. Unlike Get(MediaSize),
        /// localizeService is dereferenced for every value before the switch, so a null service
        /// throws even for scales that need no region.
        /// </summary>
        public string Get(CopyPaperSizeScale paperSizeScale, ILocalizeService localizeService)
        {
            string returnName;

            // The postcard label in size is chosen once per call, before the switch, even for
            // entries that never use it. Only Size2L2A4, SizeA4toSize2L and SizeSizePhotoL2A4 read
            // it. A region id that contains "JP" in any letter case gets the Hagaki label, and
            // this test runs before the inch test, so a JP region never gets the inch postcard
            // label. A null region makes the ?. chain yield null, which fails the == true test and
            // falls through to the inch-area check instead of throwing.
            var size = localizeService.GetCurrentRegion()?.ToUpper()?.Contains("JP") == true ? Resources.PRT_PAPER_SIZE_HAGAKI
                : localizeService.IsInchNotationArea() ? Resources.SCN_DOCUMENT_SIZE_POST_CARD_INCH : Resources.SCN_DOCUMENT_SIZE_POST_CARD;
            // A scale with no case keeps this empty string.
            returnName = "";

            switch (paperSizeScale)
            {
                case CopyPaperSizeScale.PAPERSIZESCALE_198_4TIMES6_TO_A4:
                    // IsInchNotationArea() is asked again in each case that needs it, rather than
                    // once per call. Its answer is expected not to change while one label is
                    // built.
                    returnName = localizeService.IsInchNotationArea() ? Resources.CPY_FIXED_MAGNIFICATION_198_INCH : Resources.CPY_FIXED_MAGNIFICATION_198;
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_186_4TIMES6_TO_LETTER:
                    returnName = localizeService.IsInchNotationArea() ? Resources.CPY_FIXED_MAGNIFICATION_186_INCH : Resources.CPY_FIXED_MAGNIFICATION_186;
                    break;
                // The 141 A5-to-A4, 100, 97, 93 and 69 A4-to-A5 scales each return one resource
                // with no size arguments and no region test.
                case CopyPaperSizeScale.PAPERSIZESCALE_141_A5_TO_A4:
                    returnName = Resources.CPY_FIXED_MAGNIFICATION_141;
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_100:
                    returnName = Resources.CPY_SAME_SCALE;
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_97_LETTER_TO_A4:
                    returnName = Resources.CPY_FIXED_MAGNIFICATION_97;
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_93_A4_TO_LETTER:
                    returnName = Resources.CPY_FIXED_MAGNIFICATION_93;
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_69_A4_TO_A5:
                    returnName = Resources.CPY_FIXED_MAGNIFICATION_69;
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_47_A4_TO_4TIMES6:
                    // Only the 198, 186, 47 and 46 scales choose between an _INCH resource and its
                    // plain form through IsInchNotationArea. No other single-resource scale reads
                    // the region.
                    returnName = localizeService.IsInchNotationArea() ? Resources.CPY_FIXED_MAGNIFICATION_47_INCH : Resources.CPY_FIXED_MAGNIFICATION_47;
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_46_LETTER_TO_4TIMES6:
                    returnName = localizeService.IsInchNotationArea() ? Resources.CPY_FIXED_MAGNIFICATION_46_INCH : Resources.CPY_FIXED_MAGNIFICATION_46;
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_240_PHOTOL_TO_A4:
                    // For Photo L to A4, the region decides only the first format argument. In an
                    // inch area that argument is the Photo L inch label, otherwise the plain Photo
                    // L label, and the A4 label is the second argument in both cases.
                    returnName = localizeService.IsInchNotationArea() ? string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_PHOTO_L_INCH, Resources.PRT_PAPER_SIZE_A4) : string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_PHOTO_L, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.Size2L2A4:
                    // size, chosen before the switch, fills the first argument. In a region id
                    // containing "JP" the label is formatted with the Hagaki label and then A4; in
                    // other regions it is formatted with the inch or metric postcard label and
                    // then A4.
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, size, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_141_A4_TO_A3:
                    // From here on, most cases build the label from two fixed size entries and
                    // read no region. For example, PAPERSIZESCALE_141_A4_TO_A3 passes the A4 label
                    // as argument 0 and the A3 label as argument 1.
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A4, Resources.PRT_PAPER_SIZE_A3);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_130_LETTER_TO_Ledger:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_LETTER, Resources.PRT_PAPER_SIZE_LEDGER);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_123_A4_TO_B4:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A4, Resources.PRT_PAPER_SIZE_B4);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_123_A5_TO_B5:
                    // Inside these labels, A5 and Executive come from scan (SCN_) entries and the
                    // other sizes from print (PRT_) entries.
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.SCN_DOCUMENT_SIZE_A5, Resources.PRT_PAPER_SIZE_B5);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_115_B4_TO_A3:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_B4, Resources.PRT_PAPER_SIZE_A3);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_115_B5_TO_A4:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_B5, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_85_LETTER_TO_EXECUTIVE:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.SCN_DOCUMENT_SIZE_EXECUTIVE, Resources.PRT_PAPER_SIZE_LETTER);
                    break;
                case CopyPaperSizeScale.SizeLedgerA3:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A3, Resources.PRT_PAPER_SIZE_B4);
                    break;
                case CopyPaperSizeScale.SizeA4toLtr:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A4, Resources.PRT_PAPER_SIZE_B5);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_104_EXECUTIVE_TO_LETTER:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_LETTER, Resources.SCN_DOCUMENT_SIZE_EXECUTIVE);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_78_LEGAL_TO_LETTER:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_LEGAL, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_81_B4_TO_A4:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_B4, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_81_B5_TO_A5:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_B5, Resources.SCN_DOCUMENT_SIZE_A5);
                    break;
                case CopyPaperSizeScale.SizeLgl2Ltr1:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_LEGAL, Resources.PRT_PAPER_SIZE_LETTER);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_78:
                    // The percentage goes into the scale format as an int, formatted with the
                    // current culture.
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_SCALE, 78);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_69_A3_TO_A4:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A3, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_69_B4_TO_B5:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_B4, Resources.PRT_PAPER_SIZE_B5);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_64_LEDGER_TO_Letter:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_LEDGER, Resources.PRT_PAPER_SIZE_LETTER);
                    break;
                case CopyPaperSizeScale.SizeA4toSize2L:
                    // size fills the second argument here, after the A4 label, so the region rules
                    // for size decide the right-hand name.
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A4, size);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_40_A4_T_PHOTOL:
                    // For A4 to Photo L, the region decides only the second argument, and A4 stays
                    // first.
                    returnName = localizeService.IsInchNotationArea() ? string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A4, Resources.PRT_PAPER_SIZE_PHOTO_L_INCH) : string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A4, Resources.PRT_PAPER_SIZE_PHOTO_L);
                    break;
                case CopyPaperSizeScale.SizeSizePhotoL2A4:
                    // The two arguments are decided separately: the Photo L label by
                    // IsInchNotationArea, and the second label by the size chosen before the
                    // switch.
                    returnName = localizeService.IsInchNotationArea() ? string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_PHOTO_L_INCH, size) : string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_PHOTO_L, size);
                    break;
                case CopyPaperSizeScale.PAPERSIZESCALE_83:
                    // Same as Size78: 83 is formatted into the scale string rather than taken from
                    // a fixed resource.
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_SCALE, 83);
                    break;
            }
            return returnName;
        }

        /// <summary>
        /// Values with no case keep the initial empty string.
        /// </summary>
        public string Get(CopySelection5 density)
        {
            string returnName = "";
            switch (density)
            {
                case CopySelection5.SELECTION5_HIGHEST:
                    // The five density steps are shown as signed offsets around 0, which stands
                    // for Default.
                    returnName = "+2"; // ローカライズ対象外
                    break;
                case CopySelection5.SELECTION5_HIGHER:
                    returnName = "+1"; // ローカライズ対象外
                    break;
                case CopySelection5.SELECTION5_NORMAL:
                    returnName = "0"; // ローカライズ対象外
                    break;
                case CopySelection5.SELECTION5_LOWER:
                    returnName = "-1"; // ローカライズ対象外
                    break;
                case CopySelection5.SELECTION5_LOWEST:
                    returnName = "-2"; // ローカライズ対象外
                    break;
            }
            return returnName;
        }

        /// <summary>
        /// Normal and Best are the only copy qualities named; other values give the empty string.
        /// </summary>
        public string Get(CopyQuality quality)
        {
            string returnName = "";
            switch (quality)
            {
                case CopyQuality.Normal:
                    returnName = Resources.CPY_QUALITY_NORMAL;
                    break;
                case CopyQuality.Best:
                    returnName = Resources.CPY_QUALITY_BEST;
                    break;
            }
            return returnName;
        }

        public string Get(CopyPaperType paperType)
        {
            string returnName = "";
            switch (paperType)
            {
                case CopyPaperType.PAPERTYPE_PLAIN:
                    // Plain and inkjet copy paper reuse the print media type labels.
                    returnName = Resources.PRT_MEDIA_TYPE_PLAIN;
                    break;
                case CopyPaperType.Inkjet:
                    returnName = Resources.PRT_MEDIA_TYPE_INKJET;
                    break;
                case CopyPaperType.GlossyPhotoPaper:
                    // Glossy copy paper uses its own copy resource rather than the print glossy
                    // label.
                    returnName = Resources.CPY_PAPER_TYPE_BP71;
                    break;
                case CopyPaperType.PAPERTYPE_OTHER:
                    returnName = Resources.CPY_PAPER_TYPE_OTHER_GLOSY;
                    break;
            }
            return returnName;
        }

        /// <summary>
        /// Four sizes depend on the region: 4x6, Size_Card, Photo L and Photo 2L ask
        /// IsInchNotationArea. localizeService is read only for those four, so a null service
        /// throws only then. Unlisted sizes give the empty string.
        /// </summary>
        public string Get(CopyPaperSize paperSize, ILocalizeService localizeService)
        {
            string returnName = "";
            switch (paperSize)
            {
                case CopyPaperSize.PAPERSIZE_A4:
                    returnName = Resources.PRT_PAPER_SIZE_A4;
                    break;
                case CopyPaperSize.PAPERSIZE_A5:
                    returnName = Resources.SCN_DOCUMENT_SIZE_A5;
                    break;
                case CopyPaperSize.PAPERSIZE_4TIMES6:
                    returnName = localizeService.IsInchNotationArea() ? Resources.PRT_PAPER_SIZE_4x6_INCH : Resources.PRT_PAPER_SIZE_4x6;
                    break;
                case CopyPaperSize.PAPERSIZE_LETTER:
                    returnName = Resources.PRT_PAPER_SIZE_LETTER;
                    break;
                case CopyPaperSize.PAPERSIZE_A3:
                    returnName = Resources.PRT_PAPER_SIZE_A3;
                    break;
                // Size_Card_A5 and Size_A5 show the same A5 label.
                case CopyPaperSize.Size_Card_A5:
                    returnName = Resources.SCN_DOCUMENT_SIZE_A5;
                    break;
                case CopyPaperSize.Size_Card_A6:
                    returnName = Resources.SCN_DOCUMENT_SIZE_A6;
                    break;
                // B4, B5 and B6 use scan (SCN_) entries here, whereas Get(MediaSize) labels B4 and
                // B5 with print (PRT_) entries.
                case CopyPaperSize.PAPERSIZE_B4:
                    returnName = Resources.SCN_DOCUMENT_SIZE_B4;
                    break;
                case CopyPaperSize.PAPERSIZE_B5:
                    returnName = Resources.SCN_DOCUMENT_SIZE_B5;
                    break;
                case CopyPaperSize.PAPERSIZE_B6:
                    returnName = Resources.SCN_DOCUMENT_SIZE_B6;
                    break;
                case CopyPaperSize.PAPERSIZE_LEGAL:
                    returnName = Resources.PRT_PAPER_SIZE_LEGAL;
                    break;
                case CopyPaperSize.PAPERSIZE_EXECUTIVE:
                    returnName = Resources.SCN_DOCUMENT_SIZE_EXECUTIVE;
                    break;
                case CopyPaperSize.Size_Card:
                    // Size_Card shares the 4x6 label with Size_4x6, so a label cannot be mapped
                    // back to one paper size.
                    returnName = localizeService.IsInchNotationArea() ? Resources.PRT_PAPER_SIZE_4x6_INCH : Resources.PRT_PAPER_SIZE_4x6;
                    break;
                case CopyPaperSize.PAPERSIZE_PHOTOL:
                    returnName = localizeService.IsInchNotationArea() ? Resources.PRT_PAPER_SIZE_PHOTO_L_INCH : Resources.PRT_PAPER_SIZE_PHOTO_L;
                    break;
                case CopyPaperSize.PAPERSIZE_PHOTO2L:
                    returnName = localizeService.IsInchNotationArea() ? Resources.PRT_PAPER_SIZE_PHOTO_2L_INCH : Resources.PRT_PAPER_SIZE_PHOTO_2L;
                    break;
                case CopyPaperSize.PAPERSIZE_HAGAKI:
                    returnName = Resources.PRT_PAPER_SIZE_HAGAKI;
                    break;
                case CopyPaperSize.PAPERSIZE_LEDGER:
                    returnName = Resources.PRT_PAPER_SIZE_LEDGER;
                    break;
                case CopyPaperSize.PAPERSIZE_FOLIO:
                    returnName = Resources.SCN_DOCUMENT_SIZE_FOLIO;
                    break;
                case CopyPaperSize.PAPERSIZE_MEXICOLEGAL:
                    returnName = Resources.SCN_DOCUMENT_SIZE_MEXICO_LEGAL;
                    break;
                case CopyPaperSize.PAPERSIZE_INDIALEGAL:
                    returnName = Resources.SCN_DOCUMENT_SIZE_INDIA_LEGAL;
                    break;
            }
            return returnName;
        }

        public string Get(int num)
        {
            // int.ToString() uses the current culture, so a negative number shows that culture's
            // minus sign. No group separators are added.
            return num.ToString();
        }

        #region プラastic card mode/Carrier sheet mode
        /// <summary>
        /// Each of the eight lines has the form caption, colon, space, value. The captions are the
        /// same entries Get(SettingType) returns for document size, resolution, duplex,
        /// letter/legal mix and 2-in-1, so editing one of those resources changes both places.
        /// </summary>
        public string GetADFPlasticCardFixedSetting(bool canCompletion1To2 = false)
        {
            // The summary is built only from resource strings and takes no input, so it never
            // reflects the user's current settings. It is the same eight lines on every call.
            // Lines are separated by Environment.NewLine with none after the last.
            return $"{Resources.SCN_DOCUMENT_SIZE}: {Resources.SCN_DOCUMENT_SIZE_AUTO}{Environment.NewLine}{Resources.SCN_RESOLUTION}: {Resources.SCN_RESOLUTION_600x600}{Environment.NewLine}{Resources.SCN_DUPLEX}: {Resources.SCN_DUPLEX_SHORT_EDGE}{Environment.NewLine}{Resources.SCN_AUTO_DESKEW}: {Resources.APP_ON}{Environment.NewLine}{Resources.SCN_AUTO_IMAGE_ROTATION}: {Resources.APP_OFF}{Environment.NewLine}{Resources.SCN_LETTER_LEGAL_MIX_FUNCTION}: {Resources.APP_OFF}{Environment.NewLine}{Resources.SCN_DOUBLE_FEED_DETECTION}: {Resources.APP_OFF}{Environment.NewLine}{Resources.SCN_2IN1}: {Resources.APP_OFF}";
        }

        /// <summary>
        /// With canMultiFeedDetection false the summary has six lines. With it true it has seven,
        /// and the double-feed line sits just before the final 2-in-1 line.
        /// </summary>
        public string GetCardSlotPlasticCardFixedSetting(bool canMultiFeedDetection, bool canCompletion1To2 = false)
        {
            // Unlike the ADF summary, the card slot summary has no resolution line, and it shows
            // duplex as plain On rather than short-edge. Each line here ends with a newline,
            // because the optional double-feed line may be inserted after it.
            var text = $"{Resources.SCN_DOCUMENT_SIZE}: {Resources.SCN_DOCUMENT_SIZE_AUTO}{Environment.NewLine}{Resources.SCN_DUPLEX}: {Resources.APP_ON}{Environment.NewLine}{Resources.SCN_AUTO_DESKEW}: {Resources.APP_ON}{Environment.NewLine}{Resources.SCN_AUTO_IMAGE_ROTATION}: {Resources.APP_OFF}{Environment.NewLine}{Resources.SCN_LETTER_LEGAL_MIX_FUNCTION}: {Resources.APP_OFF}{Environment.NewLine}";
            // The double-feed line is added only when the device can detect multi-feed. It always
            // reads Off when present.
            if (canMultiFeedDetection)
            {
                text += $"{Resources.SCN_DOUBLE_FEED_DETECTION}: {Resources.APP_OFF}{Environment.NewLine}";
            }

            // The 2-in-1 line is appended last and has no trailing newline, so the summary never
            // ends with a blank line.
            text += $"{Resources.SCN_2IN1}: {Resources.APP_OFF}";
            return text;
        }

        #endregion

        #region ワークフロー

        /// <summary>
        /// Scan gets the same scan function entry that Get(Function) returns for Function.Scan. The
        /// other four actions match Get(ScanAction).
        /// </summary>
        public string Get(WorkflowActionType type)
        {
            switch (type)
            {
                case WorkflowActionType.SaveLocal:
                    return Resources.SCN_SAVE_TO_PC_FUNCTION;
                case WorkflowActionType.SaveCloud:
                    return Resources.SCN_SCAN_TO_CLOUD_FUNCTION;
                case WorkflowActionType.OpenApplication:
                    return Resources.SCN_OPEN_IN_APPLICATION_FUNCTION;
                case WorkflowActionType.AttachToEmail:
                    return Resources.SCN_ATTACH_TO_EMAIL_AND_SEND;
                case WorkflowActionType.Scan:
                    return Resources.SCN_START_SCAN_PROCESS_FUNCTION;
            }
            // Any value outside the five handled actions gives null, not the empty string.
            return null;
        }
        public string GetWorkflowActionButtonName(WorkflowActionType type)
        {
            switch (type)
            {
                case WorkflowActionType.SaveLocal:
                    // Save-to-PC uses a workflow-specific button entry, which is separate from the
                    // function label Get(WorkflowActionType) gives the same action.
                    return Resources.WFL_SCAN_SAVE_TO_PC_SETTING_FUNCTION;
                case WorkflowActionType.SaveCloud:
                // Cloud, email and open-in-application share one generic settings label. Only
                // save-to-PC and scan have their own button text.
                case WorkflowActionType.AttachToEmail:
                case WorkflowActionType.OpenApplication:
                    return Resources.APP_SETTING_FUNCTION;
                case WorkflowActionType.Scan:
                    return Resources.WFL_SCAN_SETTING_FUNCTION;
            }
            // Unhandled action types give null.
            return null;
        }
        #endregion
        #region クラウドサービス
        /// <summary>
        /// The three service names come from resources rather than literals, unlike the file type
        /// names in Get(FileType).
        /// </summary>
        public string Get(CloudServiceType serviceType)
        {
            switch (serviceType)
            {
                case CloudServiceType.DROPBOX:
                    return Resources.APP_SERVICE_TYPE_DROPBOX;
                case CloudServiceType.GOOGLE_DRIVE:
                    return Resources.APP_SERVICE_TYPE_GOOGLEDRIVE;
                case CloudServiceType.ONE_DRIVE:
                    return Resources.APP_SERVICE_TYPE_ONEDRIVE;
                default:
                    // Unlisted services give null rather than the empty string.
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// A 0-degree rotation is shown as rotation off rather than with a degree label. The 90,
        /// 180 and 270 values each have their own entry.
        /// </summary>
        public string Get(ScanAdvancedOption.Types.RotateDegree degree)
        {
            switch (degree)
            {
                case ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_0:
                    return Resources.SCN_ROTATE_IMAGE_OFF;
                case ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_90:
                    return Resources.SCN_ROTATE_IMAGE_CLOCKWISE_90;
                case ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_180:
                    return Resources.SCN_ROTATE_IMAGE_CLOCKWISE_180;
                case ScanAdvancedOption.Types.RotateDegree.ROTATE_CLOCKWISE_270:
                    return Resources.SCN_ROTATE_IMAGE_CLOCKWISE_270;
                default:
                    // Any other rotation value gives null.
                    return null;
            }
        }

        /// <summary>
        /// The title and message overloads switch over the same three pages, and each page's title
        /// pairs with the message of the same case. A page added to one switch should be added to
        /// the other; an unlisted page gives empty strings for both.
        /// </summary>
        public string GetTitle(WorkflowGuidancePage page)
        {
            switch (page)
            {
                case WorkflowGuidancePage.First:
                    return Resources.INF_RECOMMENDED_INFORMATION_TITLE;
                case WorkflowGuidancePage.Second:
                    return Resources.INF_RECOMMENDED_INFORMATION_TITLE2;
                case WorkflowGuidancePage.SecondForButtonRegistration:
                    // Page 3 borrows the scan-key category label as its title.
                    return Resources.INF_CATEGORY_SCANKEY;
                default:
                    return string.Empty;
            }

        }

        public string GetMessage(WorkflowGuidancePage page)
        {
            switch (page)
            {
                case WorkflowGuidancePage.First:
                    return Resources.INF_RECOMMENDED_INFORMATION_MESSAGE;
                case WorkflowGuidancePage.Second:
                    return Resources.INF_RECOMMENDED_INFORMATION_MESSAGE2;
                case WorkflowGuidancePage.SecondForButtonRegistration:
                    // Page 3 uses the button registration guidance text, matching the scan-key
                    // title above.
                    return Resources.BTNREG_GUIDANCE_MESSAGE;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the generic On label used in the card slot duplex line.
        /// </summary>
        public string GetCardSlotDuplexON()
        {
            return Resources.APP_ON;
        }

        public string GetAdditionalSoftwareMessage()
        {
            // The tool name is passed as placeholder {0}. A translation that uses a higher
            // placeholder index makes string.Format throw FormatException.
            return string.Format(Resources.WFL_WIZ_NEED_ADDITIONAL_SOFT_MESSAGE, Resources.APP_PUSHSCANTOOL_NAME);
        }

        public string GetConfirmAdditionalSoftwareMessage()
        {
            // Same rule as above: the message must use only placeholder {0} for the tool name.
            return string.Format(Resources.DEV_SCAN_KEY_CONFIRMATION_SERVER_NOTINSTALLED_ERROR_MESSAGE2, Resources.APP_PUSHSCANTOOL_NAME);
        }

        public string Get(PresetSettingType presetSettingType)
        {
            switch (presetSettingType)
            {
                case PresetSettingType.Photo:
                    return Resources.PRT_PRINT_PHOTO_FUNCTION;
                case PresetSettingType.Document:
                    return Resources.PRT_PRINT_DOCUMENT_FUNCTION;
                default:
                    // Preset types other than Photo and Document show nothing.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the generic On label shown for the 2-in-1 setting.
        /// </summary>
        public string GetElravoTwoinoneON()
        {
            return Resources.APP_ON;
        }
        /// <summary>
        /// Worked example: canDetectPageEnd and canCutEdge true, unavaiableEdgeCutAndAutoSize false
        /// and the other flags false give five lines in this order: document size auto, auto image
        /// rotation off, page end off, edge cut on, 2-in-1 off.
        /// </summary>
        public string GetLetterLegalMixFixedSetting(bool unavaiableEdgeCutAndAutoSize, bool canCarrieSheet, bool canPlasticCard, bool canDetectPageEnd, bool canCutEdge, bool canCompletion1To2 = false)
        {
            // Lines are appended in a fixed order. Every line except the last ends with
            // Environment.NewLine, so the final 2-in-1 line must stay last or the text gains a
            // trailing newline. With every flag false the result has three lines: document size
            // auto, auto image rotation off, 2-in-1 off.
            var text = $"{Resources.SCN_DOCUMENT_SIZE}: {Resources.SCN_DOCUMENT_SIZE_AUTO}{Environment.NewLine}{Resources.SCN_AUTO_IMAGE_ROTATION}: {Resources.APP_OFF}{Environment.NewLine}";
            if (canDetectPageEnd)
            {
                // The page-end line always reads Off when it is present.
                text += $"{Resources.SCN_DETECT_PAGE_END}: {Resources.APP_OFF}{Environment.NewLine}";
            }

            if (canCutEdge)
            {
                // The edge-cut line appears only when canCutEdge is true. Its value is Off when
                // unavaiableEdgeCutAndAutoSize is true and On otherwise. If canCutEdge is false,
                // unavaiableEdgeCutAndAutoSize has no effect at all.
                if (unavaiableEdgeCutAndAutoSize)
                {
                    text += $"{Resources.SCN_EDGE_CUT}: {Resources.APP_OFF}{Environment.NewLine}";
                }
                else
                {
                    text += $"{Resources.SCN_EDGE_CUT}: {Resources.APP_ON}{Environment.NewLine}";
                }
            }

            // The carrier sheet and plastic card lines are shown only for devices that have those
            // modes. When present they always read Off.
            if (canCarrieSheet)
            {
                text += $"{Resources.SCN_CARRIER_SHEET_MODE}: {Resources.APP_OFF}{Environment.NewLine}";
            }

            if (canPlasticCard)
            {
                text += $"{Resources.SCN_PLASTIC_CARD_MODE}: {Resources.APP_OFF}{Environment.NewLine}";
            }

            // 2-in-1 always reads Off in this summary, as it does in the ADF and card slot
            // summaries.
            text += $"{Resources.SCN_2IN1}: {Resources.APP_OFF}";
            return text;
        }

    }
}
