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

        public string Get(MediaSize mediaSize, ILocalizeService localizeService)
        {
            string returnName = "";
            switch (mediaSize)
            {
                case MediaSize.Size_4x6:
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
                case MediaSize.Size_Photo_L:
                    if (IsInchNotation(localizeService.GetCurrentRegion()))
                    {
                        returnName = Resources.PRT_PAPER_SIZE_PHOTO_L_INCH;
                    }
                    else
                    {
                        returnName = Resources.PRT_PAPER_SIZE_PHOTO_L;
                    }
                    break;
                case MediaSize.Size_Photo_2L:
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
                case MediaSize.Size_Hagaki:
                    returnName = Resources.PRT_PAPER_SIZE_HAGAKI;
                    break;
                case MediaSize.A4:
                    returnName = Resources.PRT_PAPER_SIZE_A4;
                    break;
                case MediaSize.B5:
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
                case MediaSize.B4:
                    returnName = Resources.PRT_PAPER_SIZE_B4;
                    break;
                case MediaSize.Ledger:
                    returnName = Resources.PRT_PAPER_SIZE_LEDGER;
                    break;
                case MediaSize.MexicoLegal:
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

        public string Get(LayoutType layoutType)
        {
            string returnName = "";
            switch (layoutType)
            {
                case LayoutType.One_in_one:
                    returnName = Resources.PRT_LAYOUT_1in1;
                    break;
                case LayoutType.Two_in_one:
                    returnName = Resources.PRT_LAYOUT_2in1;
                    break;
                case LayoutType.Four_in_one:
                    returnName = Resources.PRT_LAYOUT_4in1;
                    break;
            }
            return returnName;
        }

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

        public string Get(SettingType settingType)
        {
            switch (settingType)
            {
                case SettingType.BorderlessPrint:
                    return Resources.PRT_BORDERLESS_PRINT;
                case SettingType.ColorType:
                    return Resources.PRT_COLO_TYPE;
                case SettingType.Duplex:
                    return Resources.PRT_DUPLEX;
                case SettingType.Layout:
                    return Resources.PRT_LAYOUT;
                case SettingType.MediaType:
                    return Resources.PRT_MEDIA_TYPE;
                case SettingType.PaperSizee:
                    return Resources.PRT_PAPER_SIZE;
                case SettingType.Quality:
                    return Resources.PRT_QUALITY;
                case SettingType.DocumentsSize:
                    return Resources.SCN_DOCUMENT_SIZE;
                case SettingType.ScanColorSetting:
                    return Resources.SCN_COLOR_SETTING;
                case SettingType.ScanDuplex:
                    return Resources.SCN_DUPLEX;
                case SettingType.Resolution:
                    return Resources.SCN_RESOLUTION;
                case SettingType.FileName:
                    return Resources.SCN_FILE_NAME;
                case SettingType.SaveLocation:
                    return Resources.SCN_SAVE_PLACE;
                case SettingType.FileType:
                    return Resources.SCN_FILE_TYPE;
                case SettingType.SearchablePdf:
                    return Resources.SCN_SEARCHABLE_PDF;
                case SettingType.HighComPressionPdf:
                    return Resources.SCN_HIGH_COMPRESSION_PDF;
                case SettingType.PasswordPdf:
                    return Resources.SCN_PASSWORD_PDF;
                case SettingType.CompressImage:
                    return Resources.SCN_COMPRESS_IMAGE;
                case SettingType.SplitPage:
                    return Resources.SCN_PAGE_SPLIT;
                case SettingType.CompressionType:
                    return Resources.SCN_COMPRESSION_TYPE;
                case SettingType.PlasticCardSettingItem:
                    return Resources.SCN_PLASTIC_CARD_MODE;
                case SettingType.CarrierSheetSettingItem:
                    return Resources.SCN_CARRIER_SHEET_MODE;
                case SettingType.CopyColorMode:
                    // Copy color mode uses the same caption as print color type.
                    return Resources.PRT_COLO_TYPE;
                case SettingType.CopyCount:
                    return Resources.PRT_COPY;
                case SettingType.CopyLayout:
                    return Resources.CPY_LAYOUT;
                case SettingType.CopyLayoutIDCopyOrientation:
                    return Resources.CPY_CUSTOM_MAGNIFICATION;
                case SettingType.CopyPaperSizeScale:
                    return Resources.CPY_FIXED_MAGNIFICATION;
                case SettingType.CopyRemoveBackGroundMono:
                    return Resources.CPY_REMOVE_BACKGROUND_MONO;
                case SettingType.CopyRemoveBackGroundColor:
                    return Resources.CPY_REMOVE_BACKGROUND_COLOR;
                case SettingType.CopyDensity:
                    return Resources.CPY_DENSITY;
                case SettingType.Copyquality:
                    return Resources.CPY_QUALITY;
                case SettingType.CopyPaperType:
                    return Resources.CPY_PAPER_TYPE;
                case SettingType.CopyPaperSize:
                    return Resources.CPY_PAPER_SIZE;
                case SettingType.ScanIncludingSheet:
                    return Resources.SCN_2IN1;
                case SettingType.LetterLegalMixFixedSetting:
                    return Resources.SCN_LETTER_LEGAL_MIX_FUNCTION;
                default:
                    // Setting types with no caption show nothing, not the enum name.
                    return string.Empty;
            }
        }

        public string Get(Pages page)
        {
            switch (page)
            {
                case Pages.PrintPhoto:
                    return Resources.PRT_PHOTO_PRINT_WINDOWTITLE;
                case Pages.PrintDocuments:
                // Both document print pages show the same window title.
                case Pages.PrintDocumentsOther:
                    return Resources.PRT_DOCUMENT_PRINT_WINDOWTITLE;
                case Pages.PrintPreview:
                    return Resources.PRT_PRINT_PREVIEW_WINDOWTITLE;
                case Pages.Scan:
                    return Resources.SCN_SCAN_WINDOWTITLE;
                case Pages.ScanPreview:
                    return Resources.SCN_SCAN_PREVIEW_WINDOWTITLE;
                case Pages.Information:
                    return Resources.INF_INFORMATION_WINDOWTITLE;
                case Pages.Copy:
                    return Resources.CPY_START_COPY_PROCESS_FUNCTION;
                default:
                    return string.Empty;
            }
        }

        public string Get(ScanAction action)
        {
            switch (action)
            {
                case ScanAction.SaveToPc:
                    return Resources.SCN_SAVE_TO_PC_FUNCTION;
                case ScanAction.OpenInApllication:
                    return Resources.SCN_OPEN_IN_APPLICATION_FUNCTION;
                case ScanAction.AttachToEmail:
                    return Resources.SCN_ATTACH_TO_EMAIL_AND_SEND;
                case ScanAction.SaveToCloud:
                    return Resources.SCN_SCAN_TO_CLOUD_FUNCTION;
                default:
                    return string.Empty;
            }
        }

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
                case MacroPreset.PageCount:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_PAGE_COUNT;
                case MacroPreset.TotalPageCount:
                    return Resources.SCN_SAVE_ADVANCE_MODE_MACRO_TOTAL_PAGE_COUNT;
                default:
                    return string.Empty;
            }
        }

        public string Get(FileType fileType)
        {
            switch (fileType)
            {
                case FileType.Bitmap:
                    // These format names are fixed literals and are shown unchanged in every UI
                    // language.
                    return "Bitmap";
                case FileType.Jpeg:
                    return "JPEG";
                case FileType.Tiff:
                    return "TIFF";
                case FileType.PNG:
                    return "PNG";
                case FileType.GIF:
                    return "GIF";
                case FileType.Xps:
                    return "XPS";
                case FileType.PDF:
                    return "PDF";
                case FileType.PDFA:
                    return "PDF/A";
                case FileType.Word:
                    return "MS Word";
                case FileType.Excel:
                    return "MS Excel";
                case FileType.PowerPoint:
                    return "MS PowerPoint";
                case FileType.Txt:
                    return "Text";
                case FileType.Rtf:
                    return "RTF";
                default:
                    return string.Empty;
            }
        }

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
                    case DocumentSize.Size_Photo_L:
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_PHOTO_L_INCH;
                        }
                        else
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_PHOTO_L;
                        }
                        break;
                    case DocumentSize.Size_Photo_2L:
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_PHOTO_2L_INCH;
                        }
                        else
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_PHOTO_2L;
                        }
                        break;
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
                    case DocumentSize.Size_90x60:
                        if (IsInchNotation(localizeService.GetCurrentRegion()))
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60_INCH;
                        }
                        else
                        {
                            returnName = Resources.SCN_DOCUMENT_SIZE_BUISINESS_CARD_90_60;
                        }
                        break;
                    case DocumentSize.Hagaki:
                        returnName = Resources.SCN_DOCUMENT_SIZE_HAGAKI;
                        break;
                    case DocumentSize.Legal:
                        returnName = Resources.SCN_DOCUMENT_SIZE_LEGAL;
                        break;
                    case DocumentSize.A3:
                        returnName = Resources.SCN_DOCUMENT_SIZE_A3;
                        break;
                    case DocumentSize.B4:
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
                    case DocumentSize.PostCard2:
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
                    case DocumentSize.MexicoLegal:
                        returnName = Resources.SCN_DOCUMENT_SIZE_MEXICO_LEGAL;
                        break;
                    case DocumentSize.IndiaLegal:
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

        public string Get(ScanColorType scanColorType)
        {

            switch (scanColorType)
            {
                case ScanColorType.Other:
                    // Other is shown with the auto color label.
                    return Resources.SCN_COLOR_SETTING_AUTO;
                case ScanColorType.BlackWhite:
                    return Resources.SCN_COLOR_SETTING_BLACK_WHITE;
                case ScanColorType.GrayScale:
                    return Resources.SCN_COLOR_SETTING_GRAY;
                case ScanColorType.TrueGray:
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
                case DeviceSelectState.SpecifyIp:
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
                case DialogType.SaveFileName:
                    return Resources.SCN_SAVE_TO_PC_WINDOWTITLE;
                default:
                    return string.Empty;
            }
        }

        public string Get(InformationCategory informationCategory)
        {
            switch (informationCategory)
            {
                case InformationCategory.Product:
                    return Resources.INF_CATEGORY_PRODUCT;
                case InformationCategory.Account:
                    return Resources.INF_CATEGORY_ACCOUNT;
                case InformationCategory.Workflow:
                    return Resources.INF_CATEGORY_WORKFLOW;
                case InformationCategory.ScanKey:
                    return Resources.INF_CATEGORY_SCANKEY;
                case InformationCategory.Other:
                    return Resources.INF_CATEGORY_OTHER;
                default:
                    return string.Empty;
            }
        }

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

        public string Get(AdvancedScanSettingCategory advancedScanSettingCategory)
        {
            switch (advancedScanSettingCategory)
            {
                case AdvancedScanSettingCategory.BasicSetting:
                    return Resources.SCN_CATEGOLY_BASIC_SETTING;
                case AdvancedScanSettingCategory.DocumentCorrection:
                    return Resources.SCN_CATEGOLY_DOCUMENT_CORRECTION;
                case AdvancedScanSettingCategory.PictureCorrection:
                    return Resources.SCN_CATEGOLY_IMAGE_CORRECTION;
                case AdvancedScanSettingCategory.TextCorrection:
                    return Resources.SCN_CATEGOLY_TEXT_CORRECTION;
                case AdvancedScanSettingCategory.PaperFeedSettings:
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
                case DeviceInfoCapability.Types.DeviceCategory.Copier:
                    return Resources.DEV_TONER_CARTRIDGE_MODEL;
                default:
                    return null;
            }
        }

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
                    // Unhandled TIFF compression types show nothing.
                    return string.Empty;
            }
        }

        public string Get(FileActionSetting.Types.FileActionType type)
        {
            switch (type)
            {
                case FileActionSetting.Types.FileActionType.SaveToPc:
                    return Resources.WFL_SCAN_SAVE_TO_PC_SETTING;
                case FileActionSetting.Types.FileActionType.SaveToCloud:
                    return Resources.WFL_SCAN_TO_CLOUD_SETTING;
                case FileActionSetting.Types.FileActionType.OpenInApllication:
                    return Resources.WFL_SCAN_OPEN_APPLICATION_SETTING;
                case FileActionSetting.Types.FileActionType.AttachToEmail:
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
                    return $"{Resources.SCN_SPLIT_DOCUMENT} {split.DocumentsCount} {Resources.SCN_SPLIT_DOCUMENT_UNIT}";
                default:
                    return string.Empty;
            }
        }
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
                    case CopyLayout.Copy1in1:
                        returnName = Resources.CPY_LAYOUT_OFF;
                        break;
                    case CopyLayout.Copy2in1:
                        returnName = Resources.CPY_LAYOUT_2IN1_PORTRAIT;
                        break;
                    case CopyLayout.Copy2in1ID_Vertical:
                        returnName = Resources.CPY_LAYOUT_2IN1_ID_VERTICAL;
                        break;
                    case CopyLayout.Copy2in1ID_Horizontal:
                        returnName = Resources.CPY_LAYOUT_2IN1_ID_HORIZONTAL;
                        break;
                    case CopyLayout.Copy4in1:
                        returnName = Resources.CPY_LAYOUT_4IN1_PORTRAIT;
                        break;
                    case CopyLayout.CopyPoster3x3:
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
                    case CopyLayout.Copy2in1:
                        returnName = Resources.CPY_LAYOUT_2IN1_LANDSCAPE;
                        break;
                    case CopyLayout.Copy4in1:
                        returnName = Resources.CPY_LAYOUT_4IN1_LANDSCAPE;
                        break;
                }
            }
            return returnName;
        }

        public string Get(CopyEnlargeReduceType enlargeReduce)
        {
            string returnName = "";
            switch (enlargeReduce)
            {
                case CopyEnlargeReduceType.Copy100:
                    returnName = Resources.CPY_CUSTOM_MAGNIFICATION;
                    break;
                case CopyEnlargeReduceType.FittoPage:
                    returnName = Resources.CPY_FIT_TO_PAGE;
                    break;
            }
            return returnName;
        }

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
                case CopyRemoveBackgroundMono.Middle:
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
                case CopyRemoveBackgroundColor.Middle:
                    returnName = Resources.CPY_REMOVE_BACKGROUND_MEDIUM;
                    break;
                case CopyRemoveBackgroundColor.High:
                    returnName = Resources.CPY_REMOVE_BACKGROUND_HIGH;
                    break;
            }
            return returnName;
        }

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
            returnName = "";

            switch (paperSizeScale)
            {
                case CopyPaperSizeScale.Size198:
                    // IsInchNotationArea() is asked again in each case that needs it, rather than
                    // once per call. Its answer is expected not to change while one label is
                    // built.
                    returnName = localizeService.IsInchNotationArea() ? Resources.CPY_FIXED_MAGNIFICATION_198_INCH : Resources.CPY_FIXED_MAGNIFICATION_198;
                    break;
                case CopyPaperSizeScale.Size186:
                    returnName = localizeService.IsInchNotationArea() ? Resources.CPY_FIXED_MAGNIFICATION_186_INCH : Resources.CPY_FIXED_MAGNIFICATION_186;
                    break;
                case CopyPaperSizeScale.Size141:
                    returnName = Resources.CPY_FIXED_MAGNIFICATION_141;
                    break;
                case CopyPaperSizeScale.SameScale:
                    returnName = Resources.CPY_SAME_SCALE;
                    break;
                case CopyPaperSizeScale.Size97:
                    returnName = Resources.CPY_FIXED_MAGNIFICATION_97;
                    break;
                case CopyPaperSizeScale.Size93:
                    returnName = Resources.CPY_FIXED_MAGNIFICATION_93;
                    break;
                case CopyPaperSizeScale.Size69:
                    returnName = Resources.CPY_FIXED_MAGNIFICATION_69;
                    break;
                case CopyPaperSizeScale.Size47:
                    returnName = localizeService.IsInchNotationArea() ? Resources.CPY_FIXED_MAGNIFICATION_47_INCH : Resources.CPY_FIXED_MAGNIFICATION_47;
                    break;
                case CopyPaperSizeScale.Size46:
                    returnName = localizeService.IsInchNotationArea() ? Resources.CPY_FIXED_MAGNIFICATION_46_INCH : Resources.CPY_FIXED_MAGNIFICATION_46;
                    break;
                case CopyPaperSizeScale.SizePhotoL2A4:
                    returnName = localizeService.IsInchNotationArea() ? string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_PHOTO_L_INCH, Resources.PRT_PAPER_SIZE_A4) : string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_PHOTO_L, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.Size2L2A4:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, size, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.SizeA4toA3:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A4, Resources.PRT_PAPER_SIZE_A3);
                    break;
                case CopyPaperSizeScale.SizeLetter2Ledger:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_LETTER, Resources.PRT_PAPER_SIZE_LEDGER);
                    break;
                case CopyPaperSizeScale.SizeA4toB4:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A4, Resources.PRT_PAPER_SIZE_B4);
                    break;
                case CopyPaperSizeScale.SizeA5toB5:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.SCN_DOCUMENT_SIZE_A5, Resources.PRT_PAPER_SIZE_B5);
                    break;
                case CopyPaperSizeScale.SizeB4toA3:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_B4, Resources.PRT_PAPER_SIZE_A3);
                    break;
                case CopyPaperSizeScale.SizeB5toA4:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_B5, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.SizelettertoExe:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.SCN_DOCUMENT_SIZE_EXECUTIVE, Resources.PRT_PAPER_SIZE_LETTER);
                    break;
                case CopyPaperSizeScale.SizeLedgerA3:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A3, Resources.PRT_PAPER_SIZE_B4);
                    break;
                case CopyPaperSizeScale.SizeA4toLtr:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A4, Resources.PRT_PAPER_SIZE_B5);
                    break;
                case CopyPaperSizeScale.SizeExe2Ltr:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_LETTER, Resources.SCN_DOCUMENT_SIZE_EXECUTIVE);
                    break;
                case CopyPaperSizeScale.SizeLgl2Ltr:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_LEGAL, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.SizeB42A4:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_B4, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.SizeB52A5:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_B5, Resources.SCN_DOCUMENT_SIZE_A5);
                    break;
                case CopyPaperSizeScale.SizeLgl2Ltr1:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_LEGAL, Resources.PRT_PAPER_SIZE_LETTER);
                    break;
                case CopyPaperSizeScale.Size78:
                    // The percentage goes into the scale format as an int, formatted with the
                    // current culture.
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_SCALE, 78);
                    break;
                case CopyPaperSizeScale.SizeA32A4:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A3, Resources.PRT_PAPER_SIZE_A4);
                    break;
                case CopyPaperSizeScale.SizeB4toB5:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_B4, Resources.PRT_PAPER_SIZE_B5);
                    break;
                case CopyPaperSizeScale.SizeLend2LtR:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_LEDGER, Resources.PRT_PAPER_SIZE_LETTER);
                    break;
                case CopyPaperSizeScale.SizeA4toSize2L:
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A4, size);
                    break;
                case CopyPaperSizeScale.SizeA4TosizePhotoL:
                    returnName = localizeService.IsInchNotationArea() ? string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A4, Resources.PRT_PAPER_SIZE_PHOTO_L_INCH) : string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_A4, Resources.PRT_PAPER_SIZE_PHOTO_L);
                    break;
                case CopyPaperSizeScale.SizeSizePhotoL2A4:
                    returnName = localizeService.IsInchNotationArea() ? string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_PHOTO_L_INCH, size) : string.Format(Resources.CPY_FIXED_MAGNIFICATION_TO, Resources.PRT_PAPER_SIZE_PHOTO_L, size);
                    break;
                case CopyPaperSizeScale.Size83:
                    // Same as Size78: 83 is formatted into the scale string rather than taken from
                    // a fixed resource.
                    returnName = string.Format(Resources.CPY_FIXED_MAGNIFICATION_SCALE, 83);
                    break;
            }
            return returnName;
        }

        public string Get(CopySelection5 density)
        {
            string returnName = "";
            switch (density)
            {
                case CopySelection5.Plus2:
                    // The five density steps are shown as signed offsets around 0, which stands
                    // for Default.
                    returnName = "+2"; // ローカライズ対象外
                    break;
                case CopySelection5.Plus1:
                    returnName = "+1"; // ローカライズ対象外
                    break;
                case CopySelection5.Default:
                    returnName = "0"; // ローカライズ対象外
                    break;
                case CopySelection5.Negative1:
                    returnName = "-1"; // ローカライズ対象外
                    break;
                case CopySelection5.Negative2:
                    returnName = "-2"; // ローカライズ対象外
                    break;
            }
            return returnName;
        }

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
                case CopyPaperType.Normal:
                    // Plain and inkjet copy paper reuse the print media type labels.
                    returnName = Resources.PRT_MEDIA_TYPE_PLAIN;
                    break;
                case CopyPaperType.Inkjet:
                    returnName = Resources.PRT_MEDIA_TYPE_INKJET;
                    break;
                case CopyPaperType.Glossy:
                    // Glossy copy paper uses its own copy resource rather than the print glossy
                    // label.
                    returnName = Resources.CPY_PAPER_TYPE_BP71;
                    break;
                case CopyPaperType.OtherGloss:
                    returnName = Resources.CPY_PAPER_TYPE_OTHER_GLOSY;
                    break;
            }
            return returnName;
        }

        public string Get(CopyPaperSize paperSize, ILocalizeService localizeService)
        {
            string returnName = "";
            switch (paperSize)
            {
                case CopyPaperSize.Size_A4:
                    returnName = Resources.PRT_PAPER_SIZE_A4;
                    break;
                case CopyPaperSize.Size_A5:
                    returnName = Resources.SCN_DOCUMENT_SIZE_A5;
                    break;
                case CopyPaperSize.Size_4x6:
                    returnName = localizeService.IsInchNotationArea() ? Resources.PRT_PAPER_SIZE_4x6_INCH : Resources.PRT_PAPER_SIZE_4x6;
                    break;
                case CopyPaperSize.Size_Letter:
                    returnName = Resources.PRT_PAPER_SIZE_LETTER;
                    break;
                case CopyPaperSize.Size_A3:
                    returnName = Resources.PRT_PAPER_SIZE_A3;
                    break;
                // Size_Card_A5 and Size_A5 show the same A5 label.
                case CopyPaperSize.Size_Card_A5:
                    returnName = Resources.SCN_DOCUMENT_SIZE_A5;
                    break;
                case CopyPaperSize.Size_Card_A6:
                    returnName = Resources.SCN_DOCUMENT_SIZE_A6;
                    break;
                case CopyPaperSize.Size_B4:
                    returnName = Resources.SCN_DOCUMENT_SIZE_B4;
                    break;
                case CopyPaperSize.Size_B5:
                    returnName = Resources.SCN_DOCUMENT_SIZE_B5;
                    break;
                case CopyPaperSize.Size_B6:
                    returnName = Resources.SCN_DOCUMENT_SIZE_B6;
                    break;
                case CopyPaperSize.Size_Legal:
                    returnName = Resources.PRT_PAPER_SIZE_LEGAL;
                    break;
                case CopyPaperSize.Size_Executive:
                    returnName = Resources.SCN_DOCUMENT_SIZE_EXECUTIVE;
                    break;
                case CopyPaperSize.Size_Card:
                    // Size_Card shares the 4x6 label with Size_4x6, so a label cannot be mapped
                    // back to one paper size.
                    returnName = localizeService.IsInchNotationArea() ? Resources.PRT_PAPER_SIZE_4x6_INCH : Resources.PRT_PAPER_SIZE_4x6;
                    break;
                case CopyPaperSize.Size_PhotoL:
                    returnName = localizeService.IsInchNotationArea() ? Resources.PRT_PAPER_SIZE_PHOTO_L_INCH : Resources.PRT_PAPER_SIZE_PHOTO_L;
                    break;
                case CopyPaperSize.Size_Photo2L:
                    returnName = localizeService.IsInchNotationArea() ? Resources.PRT_PAPER_SIZE_PHOTO_2L_INCH : Resources.PRT_PAPER_SIZE_PHOTO_2L;
                    break;
                case CopyPaperSize.Size_Hagaki:
                    returnName = Resources.PRT_PAPER_SIZE_HAGAKI;
                    break;
                case CopyPaperSize.Size_Ledger:
                    returnName = Resources.PRT_PAPER_SIZE_LEDGER;
                    break;
                case CopyPaperSize.Size_Folio:
                    returnName = Resources.SCN_DOCUMENT_SIZE_FOLIO;
                    break;
                case CopyPaperSize.Size_MexicoLegal:
                    returnName = Resources.SCN_DOCUMENT_SIZE_MEXICO_LEGAL;
                    break;
                case CopyPaperSize.Size_IndiaLegal:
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
        public string GetADFPlasticCardFixedSetting(bool canCompletion1To2 = false)
        {
            // The summary is built only from resource strings and takes no input, so it never
            // reflects the user's current settings. It is the same eight lines on every call.
            // Lines are separated by Environment.NewLine with none after the last.
            return $"{Resources.SCN_DOCUMENT_SIZE}: {Resources.SCN_DOCUMENT_SIZE_AUTO}{Environment.NewLine}{Resources.SCN_RESOLUTION}: {Resources.SCN_RESOLUTION_600x600}{Environment.NewLine}{Resources.SCN_DUPLEX}: {Resources.SCN_DUPLEX_SHORT_EDGE}{Environment.NewLine}{Resources.SCN_AUTO_DESKEW}: {Resources.APP_ON}{Environment.NewLine}{Resources.SCN_AUTO_IMAGE_ROTATION}: {Resources.APP_OFF}{Environment.NewLine}{Resources.SCN_LETTER_LEGAL_MIX_FUNCTION}: {Resources.APP_OFF}{Environment.NewLine}{Resources.SCN_DOUBLE_FEED_DETECTION}: {Resources.APP_OFF}{Environment.NewLine}{Resources.SCN_2IN1}: {Resources.APP_OFF}";
        }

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

        public string Get(WorkflowActionType type)
        {
            switch (type)
            {
                case WorkflowActionType.SaveToPc:
                    return Resources.SCN_SAVE_TO_PC_FUNCTION;
                case WorkflowActionType.SaveToCloud:
                    return Resources.SCN_SCAN_TO_CLOUD_FUNCTION;
                case WorkflowActionType.OpenInApllication:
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
                case WorkflowActionType.SaveToPc:
                    return Resources.WFL_SCAN_SAVE_TO_PC_SETTING_FUNCTION;
                case WorkflowActionType.SaveToCloud:
                // Cloud, email and open-in-application share one generic settings label. Only
                // save-to-PC and scan have their own button text.
                case WorkflowActionType.AttachToEmail:
                case WorkflowActionType.OpenInApllication:
                    return Resources.APP_SETTING_FUNCTION;
                case WorkflowActionType.Scan:
                    return Resources.WFL_SCAN_SETTING_FUNCTION;
            }
            // Unhandled action types give null.
            return null;
        }
        #endregion
        #region クラウドサービス
        public string Get(CloudServiceType serviceType)
        {
            switch (serviceType)
            {
                case CloudServiceType.Dropbox:
                    return Resources.APP_SERVICE_TYPE_DROPBOX;
                case CloudServiceType.GoogleDrive:
                    return Resources.APP_SERVICE_TYPE_GOOGLEDRIVE;
                case CloudServiceType.OneDrive:
                    return Resources.APP_SERVICE_TYPE_ONEDRIVE;
                default:
                    // Unlisted services give null rather than the empty string.
                    return null;
            }
        }
        #endregion

        public string Get(ScanAdvancedOption.Types.RotateDegree degree)
        {
            switch (degree)
            {
                case ScanAdvancedOption.Types.RotateDegree.Off:
                    return Resources.SCN_ROTATE_IMAGE_OFF;
                case ScanAdvancedOption.Types.RotateDegree.RotateDegree90:
                    return Resources.SCN_ROTATE_IMAGE_CLOCKWISE_90;
                case ScanAdvancedOption.Types.RotateDegree.RotateDegree180:
                    return Resources.SCN_ROTATE_IMAGE_CLOCKWISE_180;
                case ScanAdvancedOption.Types.RotateDegree.RotateDegree270:
                    return Resources.SCN_ROTATE_IMAGE_CLOCKWISE_270;
                default:
                    // Any other rotation value gives null.
                    return null;
            }
        }

        public string GetTitle(WorkflowGuidancePage page)
        {
            switch (page)
            {
                case WorkflowGuidancePage.Page1:
                    return Resources.INF_RECOMMENDED_INFORMATION_TITLE;
                case WorkflowGuidancePage.Page2:
                    return Resources.INF_RECOMMENDED_INFORMATION_TITLE2;
                case WorkflowGuidancePage.Page3:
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
                case WorkflowGuidancePage.Page1:
                    return Resources.INF_RECOMMENDED_INFORMATION_MESSAGE;
                case WorkflowGuidancePage.Page2:
                    return Resources.INF_RECOMMENDED_INFORMATION_MESSAGE2;
                case WorkflowGuidancePage.Page3:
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
        public string GetLetterLegalMixFixedSetting(bool unavaiableEdgeCutAndAutoSize, bool canCarrieSheet, bool canPlasticCard, bool canDetectPageEnd, bool canCutEdge, bool canCompletion1To2 = false)
        {
            // Lines are appended in a fixed order. Every line except the last ends with
            // Environment.NewLine, so the final 2-in-1 line must stay last or the text gains a
            // trailing newline. With every flag false the result has three lines: document size
            // auto, auto image rotation off, 2-in-1 off.
            var text = $"{Resources.SCN_DOCUMENT_SIZE}: {Resources.SCN_DOCUMENT_SIZE_AUTO}{Environment.NewLine}{Resources.SCN_AUTO_IMAGE_ROTATION}: {Resources.APP_OFF}{Environment.NewLine}";
            if (canDetectPageEnd)
            {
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

            text += $"{Resources.SCN_2IN1}: {Resources.APP_OFF}";
            return text;
        }

    }
}
