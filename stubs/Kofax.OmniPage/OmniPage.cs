// Plain stand-in for the Kofax OmniPage CSDK (OCR engine, not installed here): the engine never initialises, so callers report OCR unavailable.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Kofax.OmniPageCSDK.ArgTypes
{
    public enum RECERR
    {
        REC_OK = 0,
        RECERR_OK = 0,
        REC_W_MEMORY_EMPTY = 1,
        REC_W_PIX_LIMIT_EXCEEDED = 2,
        REC_E_CANTCREATEFILE = -3,
        /// <summary>The stand-in's only answer: no OCR engine is installed.</summary>
        REC_E_ENGINE_NOT_INSTALLED = -4,
        RECERR_NO_MEMORY = -5,
        RECERR_UNSUPPORTED_FILE_SIZE = -6,
    }

    public enum LANGUAGES { LANGUAGE_NULL, AUTO, EnglishISO, Unknown }
    public enum LANGUAGE_CODE { LANGUAGE_DEFAULT, LANGUAGE_ISO3, R_DO }
    public enum OUTPUTLEVEL { OUTPUTLEVEL_FLOW, WORD, FILE }
    public enum IMF_MRCLEVEL { IMF_MRCLEVEL_NONE, IMF_MRCLEVEL_AUTO, IMF_MRCLEVEL_HIGH }
    public enum IMF_PDFENCRYPTION { IMF_PDFENCRYPTION_NONE, IMF_PDFENCRYPTION_RC4_CSDK, IMF_PDFENCRYPTION_RC4_WIN, IMF_PDFENCRYPTION_AES_WIN }
    public enum IMF_PDFCOMPATIBILITY { }
    public enum IMF_FORMAT { IMF_JPG, IMF_TIF, IMF_BMP, IMF_GIF, IMF_PNG, FF_BMP }
    public enum FILEOPENMODE { FILEOPENMODE_READONLY }
    public enum DOCOPENMODE { DOCOPENMODE_NEW }
    public enum IMAGEINDEX { II_CURRENT, REC_RECIMG_PROCESSED }
    public enum IMG_ROTATE { O_0, AUTO, NONE }
    public enum IMG_DESKEW { DESKEW_ON, AUTO, NONE }
    public enum OPTENABLED { OPT_DISABLED, OPT_ENABLED }
    public enum ZONETYPE { WT_FLOW }
    public enum FILLINGMETHOD { FM_DEFAULT }
    public enum RECOGNITIONMODULE { RM_AUTO }
    public enum CHR_FILTER { FILTER_ALL }
    public enum CHKCONTROL { chNoCheck }

    public static class RecAPIConstants
    {
        public const int IMGF_FIRSTPAGE = 0;
    }

    public struct SIZE
    {
        public int cx, cy;
        public SIZE(int cx, int cy) { this.cx = cx; this.cy = cy; }
    }

    public struct RECT
    {
        public int left, top, right, bottom;
        public RECT(int left, int top, int right, int bottom) { this.left = left; this.top = top; this.right = right; this.bottom = bottom; }
        public RECT(RECT other) : this(other.left, other.top, other.right, other.bottom) { }
    }

    public struct IMG_INFO
    {
        public SIZE Size, DPI;
        public uint BytesPerLine;
        public bool IsPalette;
        public ushort BitsPerPixel;
        public IMG_INFO(SIZE size, SIZE dpi, uint bytesPerLine, bool isPalette, ushort bitsPerPixel)
        {
            Size = size; DPI = dpi; BytesPerLine = bytesPerLine; IsPalette = isPalette; BitsPerPixel = bitsPerPixel;
        }
    }

    public struct ZONE
    {
        public ZONETYPE type;
        public FILLINGMETHOD fm;
        public RECOGNITIONMODULE rm;
        public CHR_FILTER filter;
        public CHKCONTROL chk_control;
        public string chk_fn;
        public string chk_sect;
        public int userdata;
        public RECT rectBBox;
    }

    public class CSDKException : Exception
    {
        public RECERR Code { get; }
        public CSDKException(RECERR code, int page, string function, string file, string detail) : base("OmniPage CSDK: " + code)
        {
            Code = code;
        }
    }
}

namespace Kofax.OmniPageCSDK.Objects
{
    using Kofax.OmniPageCSDK.ArgTypes;

    /// <summary>The engine: no licence or engine is installed, so it reports REC_E_ENGINE_NOT_INSTALLED and never initialises.</summary>
    public static class Engine
    {
        public static RECERR RECERR { get; private set; } = RECERR.REC_OK;
        public static void SetLicenseKey(string licenseFile, string key) { RECERR = RECERR.REC_E_ENGINE_NOT_INSTALLED; }
        public static void Init(string company, string product, bool autoLicense, string enginePath) { RECERR = RECERR.REC_E_ENGINE_NOT_INSTALLED; }
        public static void ForceQuit() { }

        internal static Exception NotInstalled()
        {
            RECERR = RECERR.REC_E_ENGINE_NOT_INSTALLED;
            return new CSDKException(RECERR, 0, string.Empty, string.Empty, string.Empty);
        }
    }

    public static class Languages
    {
        /// <summary>
        /// Always gives Unknown here, whatever code and name are passed, whereas the library looks
        /// the named language up.
        /// </summary>
        public static LANGUAGES Find(LANGUAGE_CODE code, string name) => LANGUAGES.Unknown;
    }

    public class Setting
    {
        public object EnumValue { get; set; }
        public int IntValue { get; set; }
        public string StringValue { get; set; }
        public OPTENABLED Enabled { get; set; }
        public IntPtr PointerValue { get; set; }
    }

    public class SettingNode
    {
        private readonly Dictionary<string, Setting> settings = new Dictionary<string, Setting>();
        public Setting this[string name] => settings.TryGetValue(name, out var s) ? s : settings[name] = new Setting();
    }

    public class CurrentValue<T>
    {
        public T Current { get; set; }
    }

    public class SettingCollection : SettingNode, IDisposable
    {
        public CurrentValue<LANGUAGES[]> Languages { get; } = new CurrentValue<LANGUAGES[]>();
        public CurrentValue<string> OutputFormats { get; } = new CurrentValue<string>();
        public SettingNode RecognitionOptions { get; } = new SettingNode();
        public SettingNode PreprocessingOptions { get; } = new SettingNode();
        public int JPGQuality { get; set; }
        public int CompressionLevel { get; set; }
        public IMG_ROTATE ImageRotation { get; set; }
        public IMG_DESKEW ImageDeskew { get; set; }
        /// <summary>
        /// Empty in this stub, so no option is reset, whereas the library's SetDefaults restores
        /// the default settings.
        /// </summary>
        public void SetDefaults() { }
        public void Dispose() { }
    }

    public class PageImage : IDisposable
    {
        public void Save(string path, IMF_FORMAT format, bool a, bool b) => throw Engine.NotInstalled();
        public void MakeSearchable(string pdfPath, int page) => throw Engine.NotInstalled();
        public void Dispose() { }
    }

    public class OCRZone
    {
        public string Text { get; set; }
    }

    public class UserZoneCollection
    {
        public void InsertInputZone(ZONE zone, int position, IMAGEINDEX index) => throw Engine.NotInstalled();
    }

    /// <summary>A page can't be loaded: every constructor reports that the engine is not installed.</summary>
    public class Page : IDisposable
    {
        public Page(string path, int page, SettingCollection settings) => throw Engine.NotInstalled();
        public Page(Bitmap bitmap, IMG_INFO info, SettingCollection settings) => throw Engine.NotInstalled();
        public Page(ImageFile file, int page, SettingCollection settings, bool owner) => throw Engine.NotInstalled();
        public PageImage this[IMAGEINDEX index] => throw Engine.NotInstalled();
        public UserZoneCollection UserZones => throw Engine.NotInstalled();
        public List<OCRZone> OCRZones => throw Engine.NotInstalled();
        public void Preprocess() => throw Engine.NotInstalled();
        public void Recognize() => throw Engine.NotInstalled();
        public void Dispose() { }
    }

    public class ImageFile : IDisposable
    {
        public ImageFile(string path, FILEOPENMODE mode, IMF_FORMAT format, SettingCollection settings) => throw Engine.NotInstalled();
        /// <summary>
        /// Always 0 here, not the file's page count; the constructor always throws, so no instance
        /// reaches this getter.
        /// </summary>
        public int PageCount => 0;
        public void Dispose() { }
    }

    public class Document : IDisposable
    {
        public Document(string path, DOCOPENMODE mode, SettingCollection settings) => throw Engine.NotInstalled();
        public void InsertPage(Page page, int position) => throw Engine.NotInstalled();
        public void Convert(string output) => throw Engine.NotInstalled();
        public void Dispose() { }
    }
}

namespace Kofax.OmniPageCSDK.RecPDF
{
    using Kofax.OmniPageCSDK.Objects;

    public class RecPDF : IDisposable
    {
        public static RecPDF Initialize() => throw Engine.NotInstalled();
        public Document OpenDocument(string path) => throw Engine.NotInstalled();
        public void Dispose() { }
    }

    public class Document : IDisposable
    {
        public uint PageCount => 0;
        /// <summary>
        /// Always false here, so every document reads as having no text, whereas the library
        /// reports whether the document already holds text.
        /// </summary>
        public bool HasText => false;
        public void Dispose() { }
    }
}


namespace Kofax.OmniPageCSDK.Objects
{
    // The engine's option names, as the callers address SettingCollection entries by their ToString().
    public enum StandardRecognitionOptions
    {
        RecognitionOption_Language, RecognitionOption_LowResolution, RecognitionOption_SplitCJKCharacters, RecognitionOption_MinimalConfidence,
        RecognitionOption_OnlyPrintedCharactersRejectThreshold, RecognitionOption_MinCharHeight, RecognitionOption_CompoundWordsHandling,
        RecognitionOption_SymbolConfidenceThreshold, RecognitionOption_LineWidthThreshold, RecognitionOption_LinesNumberThreshold,
        RecognitionOption_HeightContrast, RecognitionOption_WidthContrast, RecognitionOption_CodeCharactersNumberThreshold,
        RecognitionOption_CodeCharactersPercentThreshold, RecognitionOption_HorizontalAbberrationConstant, RecognitionOption_VerticalAbberrationConstant,
        RecognitionOption_SerifMode, RecognitionOption_Orientation, RecognitionOption_ConfidenceLetterCase,
    }
    public enum RecOptionDictionary { RecognitionOption_EnableOMRReco }
    public enum StandardOutputFormatOptions
    {
        OutputFormatOption_ImagesResolutionX, OutputFormatOption_ImagesResolutionY, OutputFormatOption_FaxTryReconstructHalftone,
        OutputFormatOption_DetectTables, OutputFormatOption_PDFPictureAsBits, OutputFormatOption_ColorMode,
    }
    public enum RTFOutputFormatOptions { RTFOutputFormatOption_RetainPictures }
    public enum StandardMainOptions { MainOption_HighThreshold, MainOption_LowThreshold, MainOption_PreferredResolution }
    public enum StandardPreprocessingOptions { PreprocessingOption_TilingMode, PreprocessingOption_PDFTilesApplyingArea }

    public static class KFXFileFormats
    {
        public const string kPDFDescriptor = "PDF";
    }
}
