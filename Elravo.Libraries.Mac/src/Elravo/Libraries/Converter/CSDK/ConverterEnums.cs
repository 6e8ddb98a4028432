/*
 * Most of these enumerations cross into the native calls in KernelAPI and ApiPlus as plain
 * integers, so their numeric values must match the native numbering and must not be renumbered.
 * Several members share a value with another, and some members are counts, selectors or reserved
 * markers rather than real choices.
 */
using System;


namespace Elravo.Libraries.Converter.CSDK
{
	/// <summary>
	///		領域状態識別名を表します.
	/// </summary>
	public enum ImageIndex
	{
		/// <summary>
		/// Values chain from II_BGLAYER = 0, so II_ORIGINAL is 1, II_CURRENT 2, II_BW 3, II_OCR 4,
		/// II_THUMBNAIL 5 and II_OUTPUT 6.
		/// </summary>
		II_UNDEFINED = -1,
		II_BGLAYER = 0,
		II_ORIGINAL = II_BGLAYER + 1,
		II_CURRENT = II_ORIGINAL + 1,
		II_BW = II_CURRENT + 1,
		II_OCR = II_BW + 1,
		II_THUMBNAIL = II_OCR + 1, // Not supported
		II_OUTPUT = II_THUMBNAIL + 1,

		/// <summary>
		/// II_SIZE is 7, one past II_OUTPUT, so it counts the members 0 to 6. The reserved values
		/// at 100 and 101 lie outside that range.
		/// </summary>
		II_SIZE = II_OUTPUT + 1,

		II_RESERVED1 = 100,
		II_RESERVED2 = II_RESERVED1 + 1
	}

	/// <summary>
	/// Value written into each slot of the language array built by KernelAPI.CreateLanguagesPtr: 1
	/// turns that language on, and 0 leaves it off.
	/// </summary>
	public enum LangEnabledFlag
	{
        LANG_DISABLED = 0,  // <language OMRLanguage_Name="English" OMRLanguage_Enabled="0" OMRLanguage_Code="1033" />
        LANG_ENABLED = 1    // <language OMRLanguage_Name="English" OMRLanguage_Enabled="1" OMRLanguage_Code="1033" />
    };


	/// <summary>
	///		画像ファイル形式を表します.
	/// </summary>
	public enum IMFFormat
	{
		FF_TIFNO         =   0,
		FF_TIFPB         =   1,
		FF_TIFHU         =   2,
		FF_TIFG31        =   3,
		FF_TIFG32        =   4,
		FF_TIFG4         =   5,
		FF_TIFLZW        =   6,
		FF_PCX           =   7,
		FF_DCX           =   8,
		FF_SIM           =   9,
		FF_BMP_NO        =  10,
		FF_BMP_RLE8      =  11,
		FF_BMP_RLE4      =  12,

		FF_AWD           =  13,
		FF_JPG_SUPERB    =  14,
	    /// <summary>
	    /// FF_JPG_LOSSLESS and FF_JPG_SUPERB are both 14, so turning 14 back into a name may give
	    /// either one. The same holds for the other _LOSSLESS aliases below.
	    /// </summary>
	    FF_JPG_LOSSLESS = FF_JPG_SUPERB,
		FF_JPG_GOOD      =  15,
		FF_JPG_MIN       =  16,
		FF_PDA           =  17,
		FF_PNG           =  18,
		FF_XIFF          =  19,
		FF_GIF           =  20,
		FF_MAX_LOSSLESS  =  21,
		FF_MAX_GOOD      =  22,
		FF_MAX_MIN       =  23,
		FF_PGX           =  24,
		FF_PDF_MIN       =  25,
		FF_PDF_GOOD      =  26,
		FF_PDF_SUPERB    =  27,
	    FF_PDF_LOSSLESS = FF_PDF_SUPERB,
		FF_PDF_MRC_MIN   =  28,
		FF_PDF_MRC_GOOD  =  29,
		FF_PDF_MRC_SUPERB = 30,
	    FF_PDF_MRC_LOSSLESS = FF_PDF_MRC_SUPERB,
		FF_TIFJPGNEW     =  31,
		FF_JPG2K_SUPERB  =  32,
	    FF_JPG2K_LOSSLESS = FF_JPG2K_SUPERB,
		FF_JPG2K_GOOD    =  33,
		FF_JPG2K_MIN     =  34,
		FF_JBIG2_LOSSLESS = 35,
		FF_JBIG2_LOSSY   =  36,
		FF_XPS           =  37,
		FF_WMP           =  38,
		FF_JBIG          =  39,
		FF_OPG           =  40,
		FF_PDF           =  41,
		FF_PDF_MRC       =  42,
		FF_JPG           =  43,
		FF_JPG2K         =  44,
		/// <summary>
		/// One more than the highest format value, 44, so it is a count and not a file format.
		/// </summary>
		FF_SIZE          =  45
	}

	/// <summary>
	///		圧縮率を表します.
	/// </summary>
	public enum CompressionTradeoff
	{
	    COMPRESSION_ADVANCED = 0,
	    COMPRESSION_FAST = 1,
	}
	/// <summary>
	///		言語を表します.
	/// </summary>
	public enum Languages
	{
		/// <summary>
		/// These far negative values, and -3 to -1 below, select a group or a mode rather than one
		/// language, so they have no slot in the language array.
		/// </summary>
		LANG_ALL = -1024,
		LANG_ALL_LATIN = -1023, 		/* Not available at the moment */
		LANG_ALL_ASIAN = -1022, 		/* Not available at the moment */

		/// <summary>
		/// LANG_START shares -3 with LANG_UD, so the two names give the same value.
		/// </summary>
		LANG_START = -3,

		LANG_UD  = -3,
		LANG_AUTO = -2,
		LANG_NO   = -1,
		LANG_ENG  = 0,
		LANG_GER  = 1,
		LANG_FRE  = 2,
		LANG_DUT  = 3,
		LANG_NOR  = 4,
		LANG_SWE  = 5,
		LANG_FIN  = 6,
		LANG_DAN  = 7,
		LANG_ICE  = 8,
		LANG_POR  = 9,
		LANG_SPA  = 10,
		LANG_CAT  = 11,
		LANG_GAL  = 12,
		LANG_ITA  = 13,
		LANG_MAL  = 14,
		LANG_GRE  = 15,
		LANG_POL  = 16,
		LANG_CZH  = 17,
		LANG_SLK  = 18,
		LANG_HUN  = 19,
		LANG_SLN  = 20,
		LANG_CRO  = 21,
		LANG_ROM  = 22,
		LANG_ALB  = 23,
		LANG_TUR  = 24,
		LANG_EST  = 25,
		LANG_LAT  = 26,
		LANG_LIT  = 27,
		LANG_ESP  = 28,
		LANG_SRL  = 29,
		LANG_SRB  = 30,
		LANG_MAC  = 31,
		LANG_MOL  = 32,
		LANG_BUL  = 33,
		LANG_BEL  = 34,
		LANG_UKR  = 35,
		LANG_RUS  = 36,
		LANG_CHE  = 37,
		LANG_KAB  = 38,
		LANG_AFR  = 39,
		LANG_AYM  = 40,
		LANG_BAS  = 41,
		LANG_BEM  = 42,
		LANG_BLA  = 43,
		LANG_BRE  = 44,
		LANG_BRA  = 45,
		LANG_BUG  = 46,
		LANG_CHA  = 47,
		LANG_CHU  = 48,
		LANG_COR  = 49,
		LANG_CRW  = 50,
		LANG_ESK  = 51,
		LANG_FAR  = 52,
		LANG_FIJ  = 53,
		LANG_FRI  = 54,
		LANG_FRU  = 55,
		LANG_GLI  = 56,
		LANG_GLS  = 57,
		LANG_GAN  = 58,
		LANG_GUA  = 59,
		LANG_HAN  = 60,
		LANG_HAW  = 61,
		LANG_IDO  = 62,
		LANG_IND  = 63,
		LANG_INT  = 64,
		LANG_KAS  = 65,
		LANG_KAW  = 66,
		LANG_KIK  = 67,
		LANG_KON  = 68,
		LANG_KPE  = 69,
		LANG_KUR  = 70,
		LANG_LTN  = 71,
		LANG_LUB  = 72,
		LANG_LUX  = 73,
		LANG_MLG  = 74,
		LANG_MLY  = 75,
		LANG_MLN  = 76,
		LANG_MAO  = 77,
		LANG_MAY  = 78,
		LANG_MIA  = 79,
		LANG_MIN  = 80,
		LANG_MOH  = 81,
		LANG_NAH  = 82,
		LANG_NYA  = 83,
		LANG_OCC  = 84,
		LANG_OJI  = 85,
		LANG_PAP  = 86,
		LANG_PID  = 87,
		LANG_PRO  = 88,
		LANG_QUE  = 89,
		LANG_RHA  = 90,
		LANG_ROY  = 91,
		LANG_RUA  = 92,
		LANG_RUN  = 93,
		LANG_SAM  = 94,
		LANG_SAR  = 95,
		LANG_SHO  = 96,
		LANG_SIO  = 97,		/* Not supported */
		LANG_SMI  = 98,
		LANG_SML  = 99,
		LANG_SMN  = 100,
		LANG_SMS  = 101,
		LANG_SOM  = 102,
		LANG_SOT  = 103,
		LANG_SUN  = 104,
		LANG_SWA  = 105,
		LANG_SWZ  = 106,
		LANG_TAG  = 107,
		LANG_TAH  = 108,
		LANG_TIN  = 109,
		LANG_TON  = 110,
		LANG_TUN  = 111,
		LANG_VIS  = 112,
		LANG_WEL  = 113,
		LANG_WEN  = 114,		/* Not supported */
		LANG_WOL  = 115,
		LANG_XHO  = 116,
		LANG_ZAP  = 117,
		LANG_ZUL  = 118,

		LANG_JPN  = 119,
		LANG_CHS  = 120,
		LANG_CHT  = 121,
		LANG_KRN  = 122,

		LANG_THA  = 123,
		LANG_ARA  = 124,
		LANG_VIE  = 125,
		LANG_HEB  = 126,

		/// <summary>
		/// LANG_SIZE is 127, one past LANG_HEB. CreateLanguagesPtr uses it as the array length,
		/// giving one 4-byte slot for each value from 0 to 126.
		/// </summary>
		LANG_SIZE = 127
	}

	/// <summary>
	///		テキストファイルの出力形式を表します.
	/// </summary>
	public enum DTXTOutputFormat {
		/// <summary>
		/// Members take implicit values 0 to 7 in order, and KernelAPI.SetDTXTFormat sends that
		/// number.
		/// </summary>
		DTXT_TXTS,
		DTXT_TXTCSV,
		DTXT_TXTF,
		DTXT_PDFIOT,
		DTXT_XMLCOORD,
		DTXT_BINARY,
		DTXT_IOTPDF,
		DTXT_IOTPDF_MRC
	}

	/// <summary>
	///		出力形式を表します.
	/// </summary>
	public enum OutputLevel {
		/// <summary>
		/// Implicit values start at 0, so OL_AUTO is 0 and OL_SPREADSHEET is 5, and SetOutputLevel
		/// sends these numbers.
		/// </summary>
		OL_AUTO,         // Automatic mode (1)
		OL_NOFORMAT,     // Only body text  (2)
		OL_RFP,          // Rectangular flow preserved (3)
		OL_TRUEPAGE,     // EasyOCR (4)
		OL_FLOWINGPAGE,  // Flowing page (5)
		OL_SPREADSHEET   // Spreadsheet (6)
	}

}
