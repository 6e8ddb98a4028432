using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// Device category
    /// </summary>
    public enum DEVICECATEGORY
    {
        /// <summary>
        /// Values are implicit (0 to 3) and match the 0 to 3 listed beside
        /// BS_SCANNER_CAPABILITY.deviceCategory. Reordering these members changes what the native
        /// side reads.
        /// </summary>
        LASER,
        INK,
        DOCUMENTSCANNER,
        COBRA
    }

    /// <summary>
    /// Values 0 to 13 are implicit by position, then jump to explicit 16 and 257 and up. Inserting
    /// a member among the first fourteen shifts every later implicit value. CommandVersion below
    /// repeats these numbers, so both enums must change together.
    /// </summary>
    public enum COMMANDVERSION
    {
        /// <summary>
        /// Implicit value 0. CommandVersion.VERSION_1999 states the same 0 explicitly.
        /// </summary>
        CommandVersion_1999,
        CommandVersion_2000,
        CommandVersion_2001,
        CommandVersion_2003,
        CommandVersion_2005,
        CommandVersion_2008,
        CommandVersion_2009,
        CommandVersion_2010,
        CommandVersion_2011,
        CommandVersion_2012,
        CommandVersion_2013,
        CommandVersion_2014,
        CommandVersion_2014_2,
        CommandVersion_2017,
        /// <summary>
        /// Set explicitly to 16, skipping 14 and 15. Those two numbers have no member in either
        /// enum.
        /// </summary>
        CommandVersion_OLD_DL = 16,
        /// <summary>
        /// From here values are explicit and start at 257. 265 is skipped between ELL and ECL.
        /// </summary>
        CommandVersion_DL = 257,
        CommandVersion_ADS2 = 258,
        CommandVersion_BHM17 = 259,
        CommandVersion_BHB17 = 260,
        CommandVersion_BHS17 = 261,
        CommandVersion_BC4 = 262,
        CommandVersion_MINI17 = 263,
        CommandVersion_ELL = 264,
        CommandVersion_ECL = 266,
        CommandVersion_CDS2 = 267
    }

    /// <summary>
    /// Same numbers as COMMANDVERSION but mostly written out explicitly. Unknown is 255, which lies
    /// between VERSION_OLD_DL (16) and DL (257) and collides with no other member.
    /// </summary>
    public enum CommandVersion
    {
        Unknown = 255,
        VERSION_1999 = 0,
        VERSION_2000 = 1,
        VERSION_2001 = 2,
        VERSION_2003 = 3,
        VERSION_2005 = 4,
        VERSION_2008 = 5,
        VERSION_2009 = 6,
        VERSION_2010 = 7,
        VERSION_2011 = 8,
        VERSION_2012 = 9,
        VERSION_2013 = 10,
        VERSION_2014 = 11,
        VERSION_2014_2 = 12,
        VERSION_2017 = 13,
        VERSION_OLD_DL = 16,
        DL = 257,
        ADS2 = 258,
        /// <summary>
        /// BHM17 through ELL take 259 to 264 by incrementing from ADS2 = 258. Inserting a member
        /// here would shift them away from COMMANDVERSION.
        /// </summary>
        BHM17,
        BHB17,
        BHS17,
        BC4,
        MINI17,
        ELL,
        /// <summary>
        /// Explicit 266 leaves 265 unused, matching COMMANDVERSION_ECL.
        /// </summary>
        ECL = 266,
        CDS2 = 267,
        // Named by Elravo.ADK (037/048) and not held above
        Ofm_2_10_0 = 268,
        Ofm_2_11_0 = 269,
        Ofm_2_13_0 = 270,
        Ofm_2_14_0 = 271,
        Ofm_2_15_0 = 272,
        Ofm_2_16_0 = 273,
        Ofm_2_17_0 = 274,
        Ofm_2_18_0 = 275,
        Ofm_2_19_0 = 276,
        Ofm_2_1_0 = 277,
        Ofm_2_20_0 = 278,
        Ofm_2_21_0 = 279,
        Ofm_2_22_0 = 280,
        Ofm_2_23_0 = 281,
        Ofm_2_24_0 = 282,
        Ofm_2_25_0 = 283,
        Ofm_2_2_0 = 284,
        Ofm_2_3_0 = 285,
        Ofm_2_4_0 = 286,
        Ofm_2_6_0 = 287,
        Ofm_2_6_5 = 288,
        Ofm_2_7_0 = 289,
        Ofm_2_8_0 = 290,
        WMCS_1_10_0 = 291,
        WMCS_1_11_0 = 292,
        WMCS_1_12_0 = 293,
        WMCS_1_13_0 = 294,
        WMCS_1_16_0 = 295,
        WMCS_1_1_0 = 296,
        WMCS_1_1_5 = 297,
        WMCS_1_1_7 = 298,
        WMCS_1_1_8 = 299,
        WMCS_1_2_0 = 300,
        WMCS_1_3_0 = 301,
        WMCS_1_6_0 = 302,
        WMCS_1_7_0 = 303,
        WMCS_1_8_0 = 304,
        WMCS_1_9_0 = 305,

    }

    /// <summary>
    /// Power Source
    /// </summary>
    public enum PowerSource
    {
        Unknown,
        AC,
        BusPower,
        BusPowerWithCapacity,
        Battery,
        // Named by Elravo.ADK (037/048) and not held above
        ACPower = 5,
        DrumBattery = 6,
        InternalBattery = 7,
        NonDRBattery = 8,
        OtherBattery = 9,

    }

    /// <summary>
    /// Size of the paper
    /// </summary>
    public enum PAPERTYPE
    {
        /// <summary>
        /// Members take implicit values 0 upward, so inserting one anywhere shifts every later
        /// paper code sent to the native side.
        /// </summary>
        AUTOSIZE,
        A4,	      //< A4 size(297x210mm)
        LETTER,   //< Letter size(279x216mm)
        LEGAL,    //< LEGAL size(355x216mm)
        A3,       //< A3 size(420x297mm)
        LEDGER,   //< LEDGER size(432x279mm)
        JISB4,    //< JIS B4 size(364x257mm)
        JISB5,    //< JIS B5 size(257x182mm)
        A5,	      //< A5 size(210x148mm)
        JISB6,    //< JIS B6 size(182x128mm)
        A6,       //< A6 size(148x105mm)
        EXECUTIVE,//< EXECUTIVE size
        PHOTO,	  //< PHOTO size(101x152mm)
        INDEXCARD,//< Index card size
        PHOTOL,	  //< PHOTO L size(89x127mm)
        PHOTO2L,  //< PHOTO 2L size(127x178mm)
        POSTCARD, //< Postcard size(100x148mm)
        POSTCARD2,//< Postcard 2-parts size(148x200mm)
        BCARD90X60,//< business card size(90x60mm)
        BCARD60X90,//< business card size(60x90mm)
        FOLIO,//< FOLIO size(330.2x215.9mm)
        MEXICANLEGAL,//< MEXICAN LEGAL type(330.2x215.6mm)
        INDIALEGAL,//< INDIA LEGAL type(357x228.6mm)
        LONGPAPER_NARROW,//< LONG PAPER NARROW(210x355.6mm)
        LONGPAPER_WIDE,//< LONG PAPER WIDE(355.6x415.9mm)
        /// <summary>
        /// DEVICEMAX (25) and CUSTOMSIZE (26) are selections rather than fixed sizes. With
        /// CUSTOMSIZE, SCANAREAINFO.customPaperSize carries the dimensions.
        /// </summary>
        DEVICEMAX,
        CUSTOMSIZE,
        /// <summary>
        /// PAPERTYPENUM is 27, the count of the members above it. It also sizes
        /// BS_SCANNER_CAPABILITY.paperTypeList, so adding a paper type grows that native array.
        /// </summary>
        PAPERTYPENUM
    }
    /// <summary>
    /// Used to  constant values
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// Sizes the fixed character buffers for device name, network address and model name. One
        /// slot holds the terminator, so at most 127 characters survive marshalling.
        /// </summary>
        public const int MAX_LENGTH_DEVIVE_NAME = 128; //< Description of device
        /// <summary>
        /// Fixed element count of BS_SCANNER_CAPABILITY.resolutionList. paperNum-style counting is
        /// not used for it; unused slots are simply present.
        /// </summary>
        public const int RESOLUTIONMAXNUM = 11; //< Number of available resolutions
    }
    /// <summary>
    /// Display structure : resolution(DPI) of the scanner
    /// </summary>
    public struct OPTICALRESOLUTIONS
    {
        /// <summary>
        /// Field order sets the native layout; the four transports must stay in this order.
        /// </summary>
        public AXIS flatbed;     //< Flatbed
        public AXIS adfSimplex;  //< Simplex ADF
        public AXIS adfDuplex;	 //< Duplex ADF
        public AXIS cardSlot;    //< Direct Insert slot
    }
    /// <summary>
    /// Display structure : Maximum size for each paper transport
    /// </summary>
    public struct DEVICESCANSIZES
    {
        /// <summary>
        /// Layout is sequential; unit is last and applies to all four AXIS values.
        /// </summary>
        public AXIS flatbed;     //< Flatbed
        public AXIS simplex;     //< Simplex ADF
        public AXIS duplex;	     //< Duplex ADF
        public AXIS cardSlot;    //< Direct Insert slot(CardMode)
        public UNITTYPE unit;    //< Unit
    }
    /// <summary>
    /// Display structure : Setting scan area
    /// </summary>
    public struct SCANAREA
    {
        /// <summary>
        /// Offsets and sizes are in the unit given by the unit field. With 1/1000 inch, 8.5 inches
        /// is 8500; with 1/100 mm, 210 mm is 21000.
        /// </summary>
        public Int32 offsetX;  //< X offset position
        public Int32 offsetY;  //< Y offset position
        public Int32 width;    //< Width
        public Int32 height;   //< Height
        /// <summary>Unit(1/1000inch/1/100mm)</summary>
        public UNITTYPE unit;
    }
    /// <summary>
    /// Display structure : align data
    /// </summary>
    public enum POSITION
    {
        /// <summary>
        /// Values 0 to 2 are horizontal and 3 to 4 are vertical. PAPERSETTINGPOSITIONS uses X
        /// fields for the first group and Y fields for the second.
        /// </summary>
        LEFT = 0,      //< Horizontal LEFT
        CENTER = 1,    //< Horizontal CENTER
        RIGHT = 2,     //< Horizontal RIGHT
        TOP = 3,       //< Vertical TOP
        BOTTOM = 4     //< Vertical BOTTOM
    }
    /// <summary>
    /// Display structure : margin size
    /// </summary>
    public struct MARGINSIZE
    {
        /// <summary>
        /// Margins share one unit for all four sides. Example: a 5 mm margin in 1/100 mm is 500.
        /// </summary>
        public Int32 left;     //< left
        public Int32 right;    //< right
        public Int32 top;      //< top
        public Int32 bottom;   //< bottom
                               /// <summary>Unit(1/1000inch/1/100mm)</summary>
        public UNITTYPE unit;
    }
    /// <summary>
    /// Margin capability
    /// </summary>
    public enum MARGINCAP
    {
        /// <summary>
        /// Implicit values 0 and 1.
        /// </summary>
        FIXED_VALUE,
        VARIABLE_VALUE
    }
    /// <summary>
    /// Display structure : rectangle size
    /// </summary>
    public struct RECT
    {
        /// <summary>
        /// Order is left, top, right, bottom. MARGINSIZE instead uses left, right, top, bottom, so
        /// the two are not laid out alike.
        /// </summary>
        public Int32 left;     //< left
        public Int32 top;      //< top
        public Int32 right;    //< right
        public Int32 bottom;   //< bottom
    }
    /// <summary>
    /// Display structure : fill capability
    /// </summary>
    public struct FILLCAPABILITY
    {
        /// <summary>Whether to support color value in parameter</summary>
        public CAPSUPPORT cap;
        /// <summary>White designation support</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean white;
        /// <summary>Black designation support</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean black;
    }

    /// <summary>
    /// Scan timing
    /// </summary>
    public enum SCANTIMING
    {
        /// <summary>
        /// Implicit 0 and 1; the same value is carried by SKEYINFO_SCANTIMING.
        /// </summary>
        NORMAL,
        PRESCANNING
    }
    /// <summary>
    /// Duplex setting
    /// </summary>
    public enum DUPLEXTYPE
    {
        /// <summary>
        /// DUPLEX_LONG and DUPLEX_SHORT (1 and 2) both mean duplex; they differ only in the binding
        /// edge.
        /// </summary>
        SIMPLEX,
        DUPLEX_LONG,
        DUPLEX_SHORT
    }
    /// <summary>
    /// Color setting
    /// </summary>
    public enum COLORTYPE
    {
        /// <summary>
        /// Values 0 to 5 in this order. COLORTYPENUM (6) is a count, not a colour mode.
        /// </summary>
        AUTOCOLOR,
        BLACKWHITE,
        ERRDIFFUSION,
        TRUEGRAY,
        COLOR256,
        COLOR24BIT,
        COLORTYPENUM
    }
    /// <summary>
    /// Paper source
    /// </summary>
    public enum PAPERSOURCESELECT
    {
        /// <summary>
        /// SOURCEAUTO is 0, so a zero-initialised parameter block selects automatic source choice.
        /// </summary>
        SOURCEAUTO,
        FLATBED,
        ADF,
        CARDSLOT
    }
    /// <summary>
    /// Display structure : scanner setting parameters
    /// </summary>
    public struct SCANAREAINFO
    {
        /// <summary>
        /// customPaperSize is read together with papertype CUSTOMSIZE. selectArea is read only when
        /// areaSelected is true.
        /// </summary>
        public PAPERTYPE papertype;
        public PAPERSIZE customPaperSize;
        /// <summary>seigyo area is enabled(TRUE) or not(FALSE)?</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean areaSelected;
        /// <summary>
        /// Its unit field is independent of customPaperSize.unit; each must be set.
        /// </summary>
        public SCANAREA selectArea;
    }
    /// <summary>
    /// Advanced scanning mode
    /// </summary>
    public struct BS_ADVANCEDSCAN
    {
        /// <summary>[in] auto crop mode enabled(TRUE) or not(FALSE)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean autocrop;
        /// <summary>[in] deskew mode enabled(TRUE) or not(FALSE)?</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean deskew;
        /// <summary>[in] auto rotate mode enabled(TRUE) or not(FALSE)?</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean autoRotate;
        /// <summary>[in] language id for OCR</summary>
        public Int32 autoRotateLangId;
        /// <summary>end of page detection enabled(TRUE) or not(FALSE)?</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean detectEndOfPage;
        /// <summary>Enumerated value to display the image in certain direction</summary>
        public IMAGEORIENTATION rotateImageAngle;
        /// <summary>Monochrome Threshold Level</summary>
        public MONOTHRESHOLDPARAM monoThreshold;
        /// <summary>Grayscale Tone</summary>
        public COLORTONEPARAM colorTone;
        /// <summary>AutoColorLevel</summary>
        public AUTOCOLORLEVELPARAM autoColorLevel;
        /// <summary>background removal</summary>
        public BACKGROUNDREMOVALPARAM backgroundRemoval;
        /// <summary>smoothing</summary>
        public SMOOTHINGPARAM smoothing;
        /// <summary>color drop</summary>
        public COLORDROPPARAM colorDrop;
        /// <summary>thick text</summary>
        public THICKTEXTPARAM thickText;
        /// <summary>Dot Text Combine</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean dotTextCombine;
        /// <summary>edge enhancement</summary>
        public EDGEENHANCEPARAM edgeEnhance;
        /// <summary>reduce noise</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean reduceNoise;
        /// <summary>dust removal</summary>
        public DUSTREMOVALPARAM dustRemoval;
        /// <summary>remove line</summary>
        public REMOVELINEPARAM lineRemove;
        /// <summary>punch hole remove</summary>
        public PUNCHHOLEPARAM punchHoleRemove;
        /// <summary>carrier sheet mode enabled(TRUE) or not(FALSE)?</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean carriersheet;
        /// <summary>card mode</summary>
        public CARDMODEPARAM cardMode;
        /// <summary>edge cut</summary>
        public EDGECUTPARAM edgeCut;
        /// <summary>edge fill</summary>
        public EDGEFILLPARAM edgeFill;
        /// <summary>blank page removal</summary>
        public BLANKREMOVEPARAM blankRemoval;
        /// <summary>The number of scanned sheets. 0=no limit. when the number of scanned sheets is restricted, set more than 0</summary>
        public Int32 xferCount;
        /// <summary>quiet mode</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean quietMode;
        /// <summary>auto-continuous scan</summary>
        public AUTOCONTINUOUSSCANPARAM autoContinuousScan;
        /// <summary>multi-feed detect(true) or not(false)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean multifeedDetect;
        /// <summary>Detect Barcode(internal)</summary>
        private BARCODEPARAMETER detectBarcode;
        /// <summary>Detect Patch Code(internal)</summary>
        private PATCHCODEPARAMETER detectPatchcode;
        /// <summary>image merge type</summary>
        public IMAGEMERGETYPE imageMerge;
        /// <summary>Generate and optimize the new ICC profile(true) or not(false)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean iccProfile;
    }
    /// <summary>
    /// Display structure : SetScanParameters() Setting parameters
    /// </summary>
    public struct BS_SCANNER_PARAMETERS
    {
        /// <summary>Resolution of main scanning direction (DPI)</summary>
        public UInt32 resolutionX;
        /// <summary>Resolution of sub scanning direction (DPI)</summary>
        public UInt32 resolutionY;
        /// <summary>Color type</summary>
        public COLORTYPE colortype;
        /// <summary>Information of scan area</summary>
        public SCANAREAINFO scanAreaInfo;
                                   /// <summary>Brightness</summary>
        public Int32 brightness;
        /// <summary>Contrast</summary>
        public Int32 contrast;
        /// <summary>Duplex type</summary>
        public DUPLEXTYPE duplextype;
        /// <summary>Paper source select</summary>
        public PAPERSOURCESELECT paperSource;
        /// <summary>Landscape mode enabled(TRUE) or not(FALSE)? (effective only on manual feed on)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean landscapeMode;
        /// <summary>Advanced scan setting</summary>
        public BS_ADVANCEDSCAN enhanced;
    };
    /// <summary>
    /// Display structure : scan image request
    /// </summary>
    public struct BS_SCAN_IMAGEDATA
    {
        /// <summary>
        /// A null pointer means the image goes to a file rather than memory. When non-null,
        /// dataSize gives the buffer length in bytes.
        /// </summary>
        public IntPtr pDataPtr;  //< IN : Pointer to scanned data if NULL transfer image data to file.
        /// <summary>
        /// Must cover widthbytes * height. Example: 101 px at 24 bpp is 303 bytes padded to 304, so
        /// 1000 lines need 304000 bytes.
        /// </summary>
        public UInt32 dataSize;  //< IN : Size of scanned data
        public Int32 resolutionX;//< IN : Resolution of main scanning direction (DPI)
        public Int32 resolutionY;//< IN : Resolution of sub scanning direction (DPI)
        /// <summary>
        /// Bits per pixel together with width give the row size before padding: width * bpp / 8.
        /// </summary>
        public Int32 bpp;        //< IN : The number of data bits per one pixel of the real image data
        public Int32 width;      //< IN : Width of image(Pixel)
        public Int32 height;     //< IN : Height of image(Pixel)
        /// <summary>
        /// BMP rows are padded up to a multiple of 4 bytes. Example: 100 px at 24 bpp is 300 bytes
        /// with no padding; 101 px is 303, padded to 304.
        /// </summary>
        public Int32 widthbytes; //< IN : The number of image data bytes per line(unit is compliant to BMP specification of Windows)
        /// <summary>[OUT] If image is blank page = true</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean isBlankPage;
        /// <summary>[OUT] Judgment of terminating scanning(no error causes termination = true)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean isScanTerminated;
        /// <summary>Whether image enhancing is normally terminated(IMAGEENHACETERMINATEREASON_NOERR), or not(IMAGEENHACETERMINATEREASON_OTHER, IMAGEENHACETERMINATEREASON_LOWMEM)</summary>
        public IMAGEENHACETERMINATEREASON isImageEnhanceTerminated;
    };
    /// <summary>
    /// Display structure : Setting scan area
    /// </summary>
    public struct BS_SCANBMPINFO
    {
        /// <summary>
        /// A 2-byte field followed by 4-byte fields, so sequential layout inserts padding after it.
        /// Changing its type changes every later offset.
        /// </summary>
        public UInt16 bpp; /// < IN : The number of data bits per one pixel of the real image data
        /// <summary>
        /// DPI and PPM describe the same resolution in two units. Example: 300 DPI is 300 / 0.0254,
        /// about 11811 pixels per metre.
        /// </summary>
        public Int32 resolutionDpiX; //< IN : Horizontal resolution (DPI)
        public Int32 resolutionDpiY; //< IN : Vertical resolution (DPI)
        public Int32 resolutionPpmX; //< IN : Horizontal resolution (PPM)
        public Int32 resolutionPpmY; //< IN : Vertical resolution (PPM)
        public Int32 widthPix;   //< IN : Width of BMP(Pixel)
        public Int32 heightPix;  //< IN : Height of BMP(Pixel)
        /// <summary>
        /// Unsigned here while BS_SCAN_IMAGEDATA.widthbytes is signed. The padding rule is the
        /// same.
        /// </summary>
        public UInt32 widthBytes;//< IN : The number of image data bytes per one line
    }
    /// <summary>
    /// Scan API status
    /// </summary>
    public enum SCANAPISTATUS
    {
        /// <summary>
        /// Implicit values 0 to 5. Only RECEIVING and XFERREADY describe a page in progress.
        /// </summary>
        STANDBY,             //< Standby : No error. Waiting
        WAITINGNEXTPAGE,     //< WaitNextPage : Waiting for the start of reading the document: Non-blocking function takes this response until the reading is executed actually. No error.
        RECEIVING,           //< Receiving : Scanning : Scanning the document. No error.
        XFERREADY,           //< XFERReady : Data available for transfer.
        WAITINGDOCUMENTINSERTION,  //< WaitingDocumentInsertion : Waiting for setting the next original.
        ALLEND               //< AllEnd : No document
    }
    /// <summary>
    /// Display structure : size of paper
    /// </summary>
    public struct PAPERSIZE
    {
        /// <summary>
        /// The unit field applies to both axes of size.
        /// </summary>
        public AXIS size; //< size of paper
                          /// <summary>Unit(1/1000inch/1/100mm)</summary>
        public UNITTYPE unit;
    }
    /// <summary>
    /// Display structure : paper setting positions
    /// </summary>
    public struct PAPERSETTINGPOSITIONS
    {
        /// <summary>
        /// Each field uses POSITION; X fields take LEFT, CENTER or RIGHT, and Y fields take TOP or
        /// BOTTOM.
        /// </summary>
        public POSITION flatbedX; //< Flatbed horizontal
        public POSITION flatbedY; //< Flatbed vertical
        public POSITION adfX;    //< ADF horizontal
        public POSITION adfY;    //< ADF vertical
        public POSITION cardslotX; //< Direct Insert slot horizontal
        public POSITION cardslotY; //< Direct Insert slot vertical
    }
    /// <summary>
    /// Display structure : capability status
    /// </summary>
    public enum CAPSUPPORT
    {
        /// <summary>
        /// UNKNOWN is 0, so a zero-filled capability struct reports every feature as unknown rather
        /// than unsupported.
        /// </summary>
        UNKNOWN,
        UNSUPPORT, //< off
        SUPPORT   //< on
    }
    /// <summary>
    /// Display structure : monochrome threshold paramerters
    /// </summary>
    public struct MONOTHRESHOLDPARAM
    {
        /// <summary>auto mode enabled(TRUE) or not(FALSE)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean autoThreshold;
        /// <summary>manual has priority (explicit specification) (TRUE) or not(FALSE)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean customThreshold;
        /// <summary>manual mode level : only effective when customThreshold = TRUE</summary>
        public UInt32 manualLevel;
    }
    /// <summary>
    /// Display structure : support of monochrome threshold
    /// </summary>
    public struct MONOTHRESHOLDSUPPORT
    {
        /// <summary>possibility of auto mode</summary>
        public CAPSUPPORT autoThresholdCap;
        /// <summary>Whether automode is default(TRUE) or not(FALSE)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean autoThresholdDef;
        /// <summary>availability of manual mode</summary>
        public CAPSUPPORT manuanThresholdCap;
        /// <summary>MAX of MonoThreshhold Level : only effective when manuanThresholdCap = SUPPORT</summary>
        public UInt32 manualThresholdLevelMax;
        /// <summary>MIN of MonoThreshhold Level</summary>
        public UInt32 manualThresholdLevelMin;
        /// <summary>Default of MonoThreshhold Level</summary>
        public UInt32 manualThresholdLevelDef;
    }
    /// <summary>
    /// Display structure : tone level of color adjust(parameter ranges from -127 to 127)
    /// </summary>
    public struct COLORTONEPARAM
    {
        /// <summary>Whether mode is automatic(TRUE) or not(FALSE)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean autoTone;
        /// <summary>manual setting has priority or not</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean customTone;
        /// <summary>manual tone brightness level : only effective when customTone = TRUE</summary>
        public Int32 manualBrightness;
        /// <summary>manual tone contrast level : only effective when customTone = TRUE</summary>
        public Int32 manualContrast;
        /// <summary>manual tone shadow level : only effective when customTone = TRUE</summary>
        public Int32 manualShadow;
        /// <summary>manual tone highlight level : only effective when customTone = TRUE</summary>
        public Int32 manualHighlight;
        /// <summary>manual tone gamma level : only effective when customTone = TRUE</summary>
        public Int32 manualGamma;
    }
    /// <summary>
    /// Display structure : support of color adjust
    /// </summary>
    public struct COLORTONESUPPORT
    {
        /// <summary>whether color adjust is supported(SUPPORT) or not(UNSUPPORT)</summary>
        public CAPSUPPORT cap;
        /// <summary>Whether auto mode is default(TRUE) or not(FALSE)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean autoToneDef;
        /// <summary>MAX of Tone brightnesslevel : only effective when cap = SUPPORT</summary>
        public Int32 manualBrightnessLevelMax;
        /// <summary>MIN of Tone brightness level</summary>
        public Int32 manualBrightnessLevelMin;
        /// <summary>Default of Tone brightness evel</summary>
        public Int32 manualBrightnessLevelDef;
        /// <summary>MAX of Tone contrast level</summary>
        public Int32 manualContrastLevelMax;
        /// <summary>MIN of Tone contrast level</summary>
        public Int32 manualContrastLevelMin;
        /// <summary>Default of Tone contrast level</summary>
        public Int32 manualContrastLevelDef;
        /// <summary>MAX of Tone shadow level</summary>
        public Int32 manualShadowLevelMax;
        /// <summary>MIN of Tone shadow level</summary>
        public Int32 manualShadowLevelMin;
        /// <summary>Default of Tone shadow level</summary>
        public Int32 manualShadowLevelDef;
        /// <summary>MAX of Tone highlight level</summary>
        public Int32 manualHighlightLevelMax;
        /// <summary>MIN of Tone highlight level</summary>
        public Int32 manualHighlightLevelMin;
        /// <summary>Default of Tone highlight level</summary>
        public Int32 manualHighlightLevelDef;
        /// <summary>MAX of Tone gamma level</summary>
        public Int32 manualGammaLevelMax;
        /// <summary>MIN of Tone gamma level</summary>
        public Int32 manualGammaLevelMin;
        /// <summary>Default of Tone gamma level</summary>
        public Int32 manualGammaLevelDef;
    }
    /// <summary>
    /// Display structure : support of color type
    /// </summary>
    public struct SUPPORTCOLORTYPES
    {
        /// <summary>Whether support of Monochrome color type, default of Color type Monochrome is pseudo tone</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean blackAndWhite;
        /// <summary>Whether support of ErrorDiffusion color type</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean errorDiffusion;
        /// <summary>Whether support of TrueGray color type</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean trueGray;
        /// <summary>Whether support of Color256 color type</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean color256;
        /// <summary>Whether support of Color24bit color type</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean color24bit;
        /// <summary>whether supports 256-color table color (currently not support)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean color256table;
        /// <summary>Whether support of AutoColor color type</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean autoColor;
    }
    /// <summary>
    /// Display structure : vest capability
    /// </summary>
    public struct SUPPORTADJUSTLEVEL
    {
        /// <summary>whether the function is supported(SUPPORT) or not(UNSUPPORT)</summary>
        public CAPSUPPORT cap;
        /// <summary>default level</summary>
        public Int32 level;
    }
    /// <summary>
    /// Display structure : auto size remove of offset paraemter
    /// </summary>
    public struct AUTOSIZEREMOVEOFFSET
    {
        /// <summary>auto size remove of offset enabled(TRUE) or not(FALSE)?</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Bool)]
        public Boolean uses;
        /// <summary>offset x(1/1000 inch)</summary>
        public Int32 offsetX;
        /// <summary>offset y(1/1000 inch)</summary>
        public Int32 offsetY;
    }
    /// <summary>
    /// Display structure : capability of auto size remove of offset
    /// </summary>
    public struct AUTOSIZEREMOVEOFFSETSUPPORT
    {
        /// <summary>whether auto size remove of offset is supported(SUPPORT) or not(UNSUPPORT)</summary>
        public CAPSUPPORT cap;
        /// <summary>max width for Auto Size Remove of Offset(unit is 1/1000 inch)</summary>
        public UInt32 maxWidth;
        /// <summary>max height for Auto Size Remove of Offset(unit is 1/1000 inch)</summary>
        public UInt32 maxHeight;
    }
    /// <summary>
    /// Display structure : split file parameters
    /// </summary>
    public struct SKEYINFO_SPLITFILE
    {
        /// <summary>
        /// splitPageNum is meaningful with PAGE_NUM. For the other split types it goes along unused
        /// by this struct.
        /// </summary>
        public SPLITFILETYPE splitFileType;
        public Int32 splitPageNum;
    }
    /// <summary>
    /// Implicit values 0 to 5. The native side reads the position, so order matters.
    /// </summary>
    public enum SPLITFILETYPE
    {
        MULTIPAGE_FORMAT,  //< Multi page file format
        ONE_PAGE,          //< One file per page
        TWO_PAGE,          //< One file per two pages
        BLANK_PAGE,        //< One file per blank page
        PAGE_NUM,          //< One file per specific page number
        /// <summary>
        /// Describes the fallback when blank-page splitting cannot apply; the member's note limits
        /// it to TIFF.
        /// </summary>
        UNSUPPORTED_MULTIPAGE  //< When blank page separation can not be done(tiff only)
    }
    /// <summary>
    /// Display structure : skeyinfo resolution parameters
    /// </summary>
    public struct SKEYINFO_RESOLUTION
    {
        //Setting changed off(FALSE) or on(TRUE)
        public AXIS_BOOL changed;
        /// <summary>
        /// AXIS_BOOL is an int-sized enum, not a one-byte bool like the changed flags in the other
        /// SKEYINFO structs.
        /// </summary>
        public AXIS_BOOL autoDpi;
        /// <summary>
        /// Per-axis DPI, used when the matching autoDpi is FALSE.
        /// </summary>
        public AXIS dpi;
    }
    /// <summary>
    /// Display structure : skeyinfo docrotateparam parameters
    /// </summary>
    public struct SKEYINFO_DOCROTATEPARAM
    {
        /// <summary>is autorotate(TRUE) or not(FALSE)?</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean autoRotate;
        /// <summary>rotating angle degree : effective only if autoRotate = TRUE</summary>
        public Int32 degree;
    }
    /// <summary>
    /// Display structure : case to store settings which can be changed with double loop transmission and wrote back to two hardware keys
    /// </summary>
    public struct BS_PUSHSCAN_PARAMETERS
    {
        /// <summary>
        /// Each member pairs a changed flag with a value. The value is applied only where changed
        /// is true, so unchanged settings can carry anything.
        /// </summary>
        public SKEYINFO_SCANEVENT scanButtonType;
        public SKEYINFO_SCANTIMING scanTiming;
        public SKEYINFO_DUPLEXTYPE duplexType;
        public SKEYINFO_RESOLUTION resolution;
        public SKEYINFO_COLORTYPE colorType;
        public SKEYINFO_PAPERTYPE paperType;
        public SKEYINFO_SETTINGVALUE brightness;
        public SKEYINFO_SETTINGVALUE contrast;
        public SKEYINFO_SETTINGSWITCH autocrop;
        public SKEYINFO_FILETYPE fileType;
        public SKEYINFO_SETTINGSWITCH blankRemoval;
        /// <summary>
        /// The field is named as it stands. Its position, not its name, decides where it lands in
        /// the native block.
        /// </summary>
        public SKEYINFO_SETTINGSWITCH bleedThroughtRemove;
        public SKEYINFO_DOCROTATE orient;
        public SKEYINFO_SETTINGSWITCH deskew;
        public SKEYINFO_BACKGROUNDREMOVAL backgroundRemove;
    }
    /// <summary>
    /// Display structure : skeyinfo scanevent parameters
    /// </summary>
    public enum SELECTEDSCANEVENT
    {
        /// <summary>
        /// Implicit 0 to 3. The order matches the bit order of SUPPORTSCANEVENT, except that bit 0
        /// there is scanToIFax.
        /// </summary>
        SCANTOIMAGE, //TWAIN
        SCANTOOCR,   //OCR
        SCANTOEMAIL, //scan to email
        SCANTOFILE   //scan to file
    }
    /// <summary>
    /// One-byte changed flag followed by a 4-byte enum, so three padding bytes sit between them.
    /// </summary>
    public struct SKEYINFO_SCANEVENT
    {
        /// <summary>Eventtype is changed(TRUE) or not(FALSE)?</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean changed;
        /// <summary>
        /// Read only when changed is true.
        /// </summary>
        public SELECTEDSCANEVENT scanButtonType;
    }
    /// <summary>
    /// Display structure : Colortype is changed(TRUE) or not(FALSE)?
    /// </summary>
    public struct SKEYINFO_COLORTYPE
    {
        /// <summary>Colortype is changed(TRUE) or not(FALSE)?</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean changed;
        /// <summary>
        /// Read only when changed is true.
        /// </summary>
        public COLORTYPE colorType;
    }
    /// <summary>
    /// Display structure : Papertype is changed(TRUE) or not(FALSE)?
    /// </summary>
    public struct SKEYINFO_PAPERTYPE
    {
        /// <summary>Papertype is changed(TRUE) or not(FALSE)?</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean changed;
        /// <summary>
        /// Read only when changed is true.
        /// </summary>
        public PAPERTYPE paperType;
    }
    /// <summary>
    /// Display structure : Duplextype is changed(TRUE) or not(FALSE)?
    /// </summary>
    public struct SKEYINFO_DUPLEXTYPE
    {
        /// <summary>Duplextype is changed(TRUE) or not(FALSE)?</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean changed;
        /// <summary>
        /// Read only when changed is true.
        /// </summary>
        public DUPLEXTYPE duplexType;
    }
    /// <summary>
    /// Display structure : Scantiming is changed(TRUE) or not(FALSE)?
    /// </summary>
    public struct SKEYINFO_SCANTIMING
    {
        /// <summary>Scantiming is changed(TRUE) or not(FALSE)?</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean changed;
        /// <summary>
        /// Read only when changed is true.
        /// </summary>
        public SCANTIMING scanTiming;
    }
    /// <summary>
    /// Display structure : The case that the parameter is "turn off' or "turn on"
    /// </summary>
    public struct SKEYINFO_SETTINGSWITCH
    {
        //The setting has been changed off(FALSE) or on(TRUE)
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean changed;
        //on(TRUE) or off(FALSE)
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean switchState;
    }
    /// <summary>
    /// Display structure : background removal
    /// </summary>
    public struct SKEYINFO_BACKGROUNDREMOVAL
    {
        /// <summary>
        /// status switches the removal on or off. removeBackgroundLevel carries its own changed
        /// flag, so the level can change without the switch.
        /// </summary>
        public SKEYINFO_SETTINGSWITCH status;
        public SKEYINFO_SETTINGVALUE removeBackgroundLevel;
    }
    /// <summary>
    /// Display structure : Value that specifies the degree of relevance to the parameter
    /// </summary>
    public struct SKEYINFO_SETTINGVALUE
    {
        //Setting has changed(TRUE) or not(FALSE)
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean changed;
        //Setting value
        public Int32 value;
    }
    /// <summary>
    /// Display structure : docrotate
    /// </summary>
    public struct SKEYINFO_DOCROTATE
    {
        //The setting has changed(TRUE) or not(FALSE)
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean changed;
        /// <summary>
        /// degree is used only with autoRotate true, and only when changed is true.
        /// </summary>
        public SKEYINFO_DOCROTATEPARAM rotateParam;
    }
    /// <summary>
    /// Display structure : Filetype
    /// </summary>
    public struct SKEYINFO_FILETYPE
    {
        //Setting has changed(TRUE) or not(FALSE)
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean changed;
        /// <summary>
        /// The nested members each keep their own changed flag, so, for example, the JPEG level can
        /// be updated without resending the file type.
        /// </summary>
        public FILETYPE fileType;
        public SKEYINFO_SETTINGVALUE jpgSizeLevel;
        public SKEYINFO_SETTINGSWITCH tiffCompress;
        public SKEYINFO_SPLITFILE splitFile;


    } /// <summary>
      /// Display structure : Filetype
      /// </summary>
    public enum FILETYPE
    {
        /// <summary>
        /// Implicit values 0 to 11 in this order. SKEYINFO_FILETYPE sends the number, so members
        /// must not be reordered.
        /// </summary>
        BMP,             //< Microsoft bitmap
        JPEG,            //< JPEG
        TIFF,            //< TIFF(v5 compatibility)
        PNG,             //< PNG
        IMAGE_PDF,       //< non-password-protected PDF(PDF1.7)
        SECURE_PDF,      //< password-protected and encrypted PDF(PDF1.7)
        SEARCHABLE_PDF,  //< Searchable PDF file
        HIGHCOMPRESSION_PDF,  //< High Compression PDF file
        XPS,             //< XPS(Version1.0)
        TXT,             //< Plain text file
        HTML,            //< HTML fileType
        RTF              //< Microsoft rich text format file
    }

    /// <summary>
    /// Display structure : Capability of removeline parameter
    /// </summary>
    public struct REMOVELINESUPPORT
    {
        /// <summary>Whether removeline is supported(SUPPORT) or not(UNSUPPORT)</summary>
        public CAPSUPPORT cap;
        /// <summary>Default value of removeline direction</summary>
        public LINEDIRECTION directionDef;
        /// <summary>MM Maximum value of removeline minumum length</summary>
        public UInt32 minLengthMaxMm;
        /// <summary>MM Minimum value of removeline minumum length</summary>
        public UInt32 minLengthMinMm;
        /// <summary>MM Default value of removeline minumum length</summary>
        public UInt32 minLengthDefMm;
        /// <summary>MM Maximum value of removeline dashed line length</summary>
        public UInt32 dashedLengthMaxMm;
        /// <summary>MM Minimum value of removeline dashed line length</summary>
        public UInt32 dashedLengthMinMm;
        /// <summary>MM Default value of removeline dashed line length</summary>
        public UInt32 dashedLengthDefMm;
        /// <summary>Inch Maximum value of removeline minumum length</summary>
        public UInt32 minLengthMaxInch;
        /// <summary>Inch Minimum value of removeline minumum length</summary>
        public UInt32 minLengthMinInch;
        /// <summary>Inch Default value of removeline minumum length</summary>
        public UInt32 minLengthDefInch;
        /// <summary>Inch Maximum value of removeline dashed line length</summary>
        public UInt32 dashedLengthMaxInch;
        /// <summary>Inch Minimum value of removeline dashed line length/// </summary>
        public UInt32 dashedLengthMinInch;
        /// <summary>Inch Default value of removeline dashed line length</summary>
        public UInt32 dashedLengthDefInch;
    }
    /// <summary>
    /// Values 0 to 2. Only IE_TERMINATE_NOERR means image enhancement finished without error.
    /// </summary>
    public enum IMAGEENHACETERMINATEREASON
    {
        IE_TERMINATE_NOERR,   //< Normal finish(No error)
        IE_TERMINATE_OTHER,   //< Finish with other errors
        IE_TERMINATE_LOWMEM   //< Finish by low memory
    }
    /// <summary>
    /// Display structure : Cardmode
    /// </summary>
    public struct CARDMODEPARAM
    {
        /// <summary>Use card mode or not(FALSE)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean execute;
        /// <summary>
        /// The field is named as it stands; it holds an IMAGEMERGETYPE.
        /// </summary>
        public IMAGEMERGETYPE margeType;
        /// <summary>
        /// One byte, so the following 4-byte enum is aligned with padding.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean invertBack;
        /// <summary>
        /// Rotation is the enum value times 90 degrees. Example: ROT270 is 3, which is 270 degrees.
        /// </summary>
        public IMAGEORIENTATION rotationAngle;
    }
    public enum IMAGEORIENTATION
    {
        /// <summary>
        /// Implicit 0 to 3, so degrees = value * 90.
        /// </summary>
        ROT0,     //< Rotate 0 degree of image
        ROT90,    //< Rotate 90 degree of image
        ROT180,   //< Rotate 180 degree of image
        ROT270    //< Rotate 270 degree of image
    }
    /// <summary>
    /// Reports which card mode the device offers. NoCardMode is 0, so a zero-filled capability
    /// means no card mode.
    /// </summary>
    public enum CardModeType
    {
        NoCardMode,
        AutoSizeInADF,
        AutoSizeInSlot,
        CardSize
    }
    /// <summary>
    /// Display structure : Supportedremoveline parameter
    /// </summary>
    public struct SUPPORTEDREMOVELINE
    {
        /// <summary>Whether removeline is supported(SUPPORT) or not(UNSUPPORT)</summary>
        public Boolean cap;
        /// <summary>Default value of removeline direction</summary>
        public LINEDIRECTION directionDef;
        /// <summary>MM Maximum value of removeline minumum length</summary>
        public UInt32 minLengthMaxMm;
        /// <summary>MM Minimum value of removeline minumum length</summary>
        public UInt32 minLengthMinMm;
        /// <summary>MM Default value of removeline minumum length</summary>
        public UInt32 minLengthDefMm;
        /// <summary>MM Maximum value of removeline dashed line length</summary>
        public UInt32 dashedLengthMaxMm;
        /// <summary>MM Minimum value of removeline dashed line length</summary>
        public UInt32 dashedLengthMinMm;
        /// <summary>MM Default value of removeline dashed line length</summary>
        public UInt32 dashedLengthDefMm;
        /// <summary>Inch Maximum value of removeline minumum length</summary>
        public UInt32 minLengthMaxInch;
        /// <summary>Inch Minimum value of removeline minumum length</summary>
        public UInt32 minLengthMinInch;
        /// <summary>Inch Default value of removeline minumum length</summary>
        public UInt32 minLengthDefInch;
        /// <summary>Inch Maximum value of removeline dashed line length</summary>
        public UInt32 dashedLengthMaxInch;
        /// <summary>Inch Minimum value of removeline dashed line length/// </summary>
        public UInt32 dashedLengthMinInch;
        /// <summary>Inch Default value of removeline dashed line length</summary>
        public UInt32 dashedLengthDefInch;
    }
    /// <summary>
    /// Display structure : Color drop parameters
    /// </summary>
    public struct COLORDROPPARAM
    {
        /// <summary>
        /// Each flag is one byte, so the six flags pack into six bytes before customColor.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean drop;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean chromaticColor;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean dropRed;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean dropGreen;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean dropBlue;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean custom;
        /// <summary>
        /// Read when custom is true.
        /// </summary>
        public COLORDROP_CUSTOMCOLOR customColor;
    }
    /// <summary>
    /// Display structure : Custom color drop parameters
    /// </summary>
    public struct COLORDROP_CUSTOMCOLOR
    {
        /// <summary>Custom drop value of red value</summary>
        public Byte redVal;
        /// <summary>Custom drop value of green value</summary>
        public Byte greenVal;
        /// <summary>Custom drop value of blue value</summary>
        public Byte blueVal;
        /// <summary>allowable level of diviation from drop value</summary>
        public UInt32 level;
        /// <summary>keep the dark color under the set value,for dropping the light color(TRUE)or not(FALSE)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean keepDarkColor;
    }
    /// <summary>
    /// Display structure : Color drop support parameters
    /// </summary>
    public struct COLORDROPSUPPORT
    {
        /// <summary>Whether Color drop mode is supported(SUPPORT) or not(UNSUPPORT)</summary>
        public CAPSUPPORT cap;
        /// <summary>Supported color type</summary>
        public SUPPORTCOLORTYPES colorType;
    }
    /// <summary>
    /// Display structure : Dust remove parameter
    /// </summary>
    public struct DUSTREMOVALPARAM
    {
        /// <summary>Whether Dust remove mode is executed(TRUE) or not(FALSE)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean reduce;
        /// <summary>Dust remove level</summary>
        public UInt32 level;
    }
    /// <summary>
    /// Display structure : Dust remoce support parameter
    /// </summary>
    public struct DUSTREMOVALSUPPORT
    {
        /// <summary>Dust remove is supported(SUPPORT) or not(UNSUPPORT)</summary>
        public CAPSUPPORT cap;
        /// <summary>Default of dust remove</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean dustRemovDef;
        /// <summary>Maximum level value of dust remove</summary>
        public UInt32 levelMax;
        /// <summary>Minimum level value of dust remove</summary>
        public UInt32 levelMin;
        /// <summary>Default level value of dust remove</summary>
        public UInt32 levelDef;
    }
    /// <summary>
    /// Display structure : Edge enhance parameter
    /// </summary>
    public struct EDGEENHANCEPARAM
    {
        /// <summary>Whether Edge enhance mode is executed(TRUE) or not(FALSE)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean enhance;
        /// <summary>User defined level value</summary>
        public UInt32 level;
    }

    /// <summary>
    /// Display structure : Edge enhance support parameter
    /// </summary>
    public struct EDGEENHANCESUPPORT
    {
        /// <summary>Edge enhance is supported(SUPPORT) or not(UNSUPPORT)</summary>
        public CAPSUPPORT cap;
        /// <summary>Default of edge enhance</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean edgeEnhanceDef;
        /// <summary>Maximum level value of edge enhance</summary>
        public UInt32 levelMax;
        /// <summary>Minimum level value of edge enhance</summary>
        public UInt32 levelMin;
        /// <summary>Default level value of edge enhance</summary>
        public UInt32 levelDef;
    }
    /// <summary>
    /// Display structure : Edgecut parameter
    /// </summary>
    public struct EDGECUTPARAM
    {
        /// <summary>Edge cut area will be adjusted by device(TRUE) or not(FALSE)?</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean adjust;
        /// <summary>User defined edge cut area</summary>
        public RECT rect;
        /// <summary>Unit type</summary>
        public UNITTYPE unit;
    }
    /// <summary>
    /// Display structure : Capability of edgecut parameter
    /// </summary>
    public struct EDGECUTSUPPORT
    {
        /// <summary>Whether edgecut mode is supported(SUPPORT) or not(UNSUPPORT)</summary>
        public CAPSUPPORT cap;
        /// <summary>Maximum size of edgecut area</summary>
        public MARGINSIZE maxMm;
        /// <summary>Minimum size of edgecut area</summary>
        public MARGINSIZE minMm;
        /// <summary>Whether AutoSize settings are enabled(TRUE) or not(FALSE)?</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean autoSizeOnly;
        /// <summary>Whether edgecut mode is reversed plus and minus directions(TRUE) or not(FALSE)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean isReversedSignOfDevicePanel;
    }
    /// <summary>
    /// Display structure : Capability of edgefill capability
    /// </summary>
    public struct EDGEFILLSUPPORT
    {
        /// <summary>
        /// automatic reports whether automatic edge fill exists. specifiedArea reports fill with a
        /// given area and colour.
        /// </summary>
        public CAPSUPPORT automatic;
        public FILLCAPABILITY specifiedArea;
    }
    /// <summary>
    /// Display structure : Edgefill parameter
    /// </summary>
    public struct EDGEFILLPARAM
    {
        /// <summary>Use automatic judgment or not(FALSE)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean automatic;
        /// <summary>Use specified area or not(FALSE)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean specifiedArea;
        /// <summary>Necessary information for user defined edgefill color</summary>
        public SELECTCOLOR color;
        /// <summary>User defined edgefill margin size</summary>
        public MARGINSIZE margin;
    }
    /// <summary>
    /// Implicit 0 to 4. MERGE_NONE is 0, so zero-filled parameters disable merging.
    /// </summary>
    public enum IMAGEMERGETYPE
    {
        MERGE_NONE,          //< Do not merge image
        MERGE_FRONTPAGEONLEFT,  //< Positions the front page image on the left of the back page image
        MERGE_FRONTPAGEONTOP,   //< Positions the front page image under the back page image
        MERGE_FRONTPAGEONRIGHT, //< Positions the front page image on the right of the back page image
        MERGE_FRONTPAGEONBOTTOM //< Positions the front page image above the back page image
    }
    /// <summary>
    /// Display structure : RemoveLine parameter
    /// </summary>
    public struct REMOVELINEPARAM
    {
        /// <summary>Use removeline or not(FALSE)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean lineRemove;
        /// <summary>Removeline direction(LINE_VERTICAL,LINE_HORIZONALT or LINE_VERTICAL_HORIZONAL)</summary>
        public LINEDIRECTION direction;
        /// <summary>User defined removeline minimum length</summary>
        public UInt32 minLength;
        /// <summary>User defined removeline dashed line length</summary>
        public UInt32 dashedLength;
        /// <summary>Unit type</summary>
        public UNITTYPE unit;
    }
    /// <summary>
    /// Implicit 0 to 2. The third member means both directions.
    /// </summary>
    public enum LINEDIRECTION
    {
        LINE_VERTICAL,
        LINE_HORIZONTAL,
        LINE_VERTICAL_HORIZONAL
    }
    /// <summary>
    /// Display structure : Punch hole remove parameter
    /// </summary>
    public struct PUNCHHOLEPARAM
    {
        /// <summary>Remove or not(FALSE)</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean remove;
        /// <summary>Required information When filling color</summary>
        public SELECTCOLOR fillColor;
    }
    /// <summary>
    /// Display structure : Whether align the position of a line(TRUE) or not(FALSE)
    /// </summary>
    public struct PUNCHHOLESUPPORT
    {
        /// <summary>Whether fill color is supported(SUPPORT) or not(UNSUPPORT)</summary>
        public CAPSUPPORT cap;
        /// <summary>Fill white is supported or not</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean white;
        /// <summary>Fill nearby color is supported or not</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean nearbyColor;
    }
    /// <summary>
    /// Separate from SELECTCOLOR; here NearByColor is 1, whereas SELECTCOLOR.NEARBYCOLOR is 6. Do
    /// not cast between them.
    /// </summary>
    public enum PunchHoleFillColor
    {
        White,
        NearByColor,
        // Named by Elravo.ADK (037/048) and not held above
        black = 2,
        customColor = 3,

    }
    /// <summary>
    /// Implicit 0 to 6. WHITE is 0, so zero-filled fill settings fill with white.
    /// </summary>
    public enum SELECTCOLOR
    {
        WHITE,
        GRAY,
        BLACK,
        RED,
        GREEN,
        BLUE,
        NEARBYCOLOR
    }
    /// <summary>
    /// Display structure : Long paper size support parameter
    /// </summary>
    public struct LONGPAPERSUPPORT
    {
        /// <summary>Simplex Max of longpaper length</summary>
        public UInt32 simplexMaxLength;
        /// <summary>Duplex Max of longpaper length</summary>
        public UInt32 duplexMaxLength;
        /// <summary>Unit type</summary>
        public UNITTYPE unit;///< Unit type
                             /// <summary>max resolution supported while long paper is selected</summary>
        public UInt32 maxResolution;//< 0xFFFFFFFF:This distinction is not needed
    }
    /// <summary>
    /// Display structure : Paper source and stacker success parameters
    /// </summary>
    public struct PAPERSOURCESPEC
    {
        /// <summary>Supported paper source</summary>
        public SUPPORTPAPERSOURCES supportPaperSource;
        /// <summary>Duplex scan system</summary>
        public DUPLEXSCANTYPE duplexScanSystem;
        /// <summary>adfStackCapacity means stacker success level, but used as stacker success flag(setting 1 or 0) from DL API</summary>
        public UInt32 adfStackCapacity;
    }

    /// <summary>
    /// Implicit 0 and 1, reported in PAPERSOURCESPEC.duplexScanSystem.
    /// </summary>
    public enum DUPLEXSCANTYPE
    {
        SWITCHBACK,
        WCIS
    }
#if SCANSTRUCT_OTHER_VERSION // another version of THICKTEXTPARAM; the one ScanCoreApi uses is in ZenroTix.cs
    /// <summary>
    /// Display structure : Thick text parameters
    /// </summary>
    public struct THICKTEXTPARAM
    {
        /// <summary>Phantom color settings</summary>
        public SELECTCOLOR phantomColor;
    }
#endif
     /// <summary>
     /// Display structure : Smoothing parameters
     /// </summary>
    public struct SMOOTHINGPARAM
    {
        /// <summary>Bleed Through</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean bleedThrough;
        /// <summary>Background Removal</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean backgroundRemoval;
        /// <summary>Smoothing level</summary>
        public Int32 level;
    }
    /// <summary>
    /// Display structure : Smoothing support parameters
    /// </summary>
    public struct SMOOTHINGSUPPORT
    {
        /// <summary>Bleed Through</summary>
        public CAPSUPPORT bleedThroughCap;
        /// <summary>Bleed Through Default Setting</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean bleedThroughDef;
        /// <summary>Background Removal</summary>
        public CAPSUPPORT removeBackgroundCap;
        /// <summary>Background Removal Default Setting</summary>
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean removeBackgroundDef;
        /// <summary>MAX of smoothing level</summary>
        public Int32 levelMax;
        /// <summary>MIN of smoothing level</summary>
        public Int32 levelMin;
        /// <summary>Default of smoothing level</summary>
        public Int32 levelDef;
    }
    /// <summary>
    /// Display structure : Data transfer method
    /// </summary>
    public enum DataTransferMode
    {
        /// <summary>
        /// Unknown is 0, so an unset mode reads as Unknown rather than a transfer method.
        /// </summary>
        Unknown,
        Native,
        Memory,
        File,
        // Named by Elravo.ADK (037/048) and not held above
        AsynchronousMode = 4,
        ProgressiveMode = 5,
        SemiSynchronousMode = 6,
        SynchronousMode = 7,

    }
    /// <summary>
    /// TYPE_T sits where a fourth-after-one would be, with value 5, and TYPE_6 is 6. PATCHCODE_NONE
    /// is 0.
    /// </summary>
    public enum PATCHCODE_TYPE
    {
        PATCHCODE_NONE,
        TYPE_1,
        TYPE_2,
        TYPE_3,
        TYPE_4,
        TYPE_T,
        TYPE_6,
        /// <summary>
        /// 7 matches SizeConst of the patch code type arrays. The arrays must hold exactly this
        /// many elements when marshalled, and a count field says how many are valid.
        /// </summary>
        PATCHCODE_TYPE_MAXNUM = 7
    }
    /// <summary>
    /// PatchCode capability informations
    /// </summary>
    public struct PATCHCODESUPPORT
    {
        //capability of Patch Code type is supported(SUPPORT) or not(UNSUPPORT)
        public CAPSUPPORT cap;
        //Total number of supported which are below type are "patchtypes[7]" defined
        public byte supportedTypeNum;
        //Supported Patch Code type list
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
        public PATCHCODE_TYPE[] types;
    }
    /// <summary>
    /// Detect PatchType supported from device
    /// </summary>
    public struct PATCHCODEPARAMETER
    {
        //Whether PatchCode is detectedcorrectly(TRUE) or not(FALSE)
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean execute;
        //Detected patch code types
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 7)]
        public PATCHCODE_TYPE[] types;
        //Number of Detected patch code types
        public UInt16 typesNum;
    }

    /// <summary>
    /// Starts at 1; 0 is not a member.
    /// </summary>
    public enum TIO_VERSION
    {
        VERSION_1 = 1,
        VERSION_2 = 2,
        VERSION_3 = 3
    }

    /// <summary>
    /// device object for select device
    /// </summary>
    public struct BS_SELECT_DEVICE_INFO
    {
        /// <summary>
        /// Both type fields are enums, marshalled as 4 bytes each.
        /// </summary>
        public devif_type typeDeviceIf;/* Device INterFace type */
        public devid_type typeDeviceId;/* Device Identification type */
        /// <summary>
        /// Fixed 128-character buffer; longer names are cut to 127 characters plus the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.MAX_LENGTH_DEVIVE_NAME)]
        public string nameDevice; /* device name */
        /// <summary>
        /// Same fixed length as the device name.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.MAX_LENGTH_DEVIVE_NAME)]
        public string addrNetwork; /* Network address */
        /// <summary>
        /// Comes after the two fixed string buffers, so its offset depends on
        /// MAX_LENGTH_DEVIVE_NAME.
        /// </summary>
        public UsbId usbId;
        /// <summary>
        /// Last field; its offset shifts if any earlier field or buffer size changes.
        /// </summary>
        public UInt32 idLocation;
    }

    /// <summary>
    /// Scan device information
    /// </summary>
    public struct BS_SCANNER_CAPABILITY
    {
        /// <summary>
        /// Typed as COMMANDVERSION, so the numbers must stay matched with that enum.
        /// </summary>
        public COMMANDVERSION commandVersion;
        /// <summary>
        /// Fixed 128-character buffer; the model name is at most 127 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Constants.MAX_LENGTH_DEVIVE_NAME)]
        public string modelName; //< Devicen name
        public DEVICECATEGORY deviceCategory; //< 0:laser, 1:inkjet, 2:scanner-only machine or MFP with scanner(require other device to print out) 3:Cobra
        public SUPPORTPOWERSOURCE powerSource;
        /// <summary>
        /// Bits per SUPPORTSCANEVENT: 0x1 i-fax, 0x2 OCR, 0x4 e-mail, 0x8 file. Example: 0x6 means
        /// OCR and e-mail.
        /// </summary>
        public SUPPORTSCANEVENT pushEvent; //< scan button type bit0:i-fax, bit1:ocr, bit2:E-mail, bit3:SlideMad
        public OPTICALRESOLUTIONS resolutionOptical;//< Maximum resolution
        /// <summary>
        /// The array is fixed at RESOLUTIONMAXNUM (11) entries in the native block.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constants.RESOLUTIONMAXNUM)]
        public UInt32[] resolutionList; //< Available resolution list
        public SUPPORTCOLORTYPES colorType; //< Availabe color type
        public DEVICESCANSIZES supportDocSizeMax; //< Device Maximum paper size
        public DEVICESCANSIZES deviceScanSizeMin; //< Device Minimum scanning area
        /// <summary>
        /// The array is fixed at 27 entries, the PAPERTYPENUM value. paperNum tells how many are
        /// filled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)PAPERTYPE.PAPERTYPENUM)]
        public PAPERTYPE[] paperTypeList; // short-size A3/A4 can be detected
        /// <summary>
        /// Count of valid entries at the start of paperTypeList; entries past it are not paper
        /// types offered by the device.
        /// </summary>
        public UInt32 paperNum; //< Number of Supported papers
        public LONGPAPERSUPPORT longPaper;
        /// <summary>Maximum resolution of AutoSize</summary>
        public UInt32 autoSizeMaxResolution;
        /// <summary>
        /// Holds source bits, duplex system and stacker value together.
        /// </summary>
        public PAPERSOURCESPEC paperSourceSpec;// Paper source success
        public PAPERSETTINGPOSITIONS paperPosition; //< Paper supported positions
        public MARGINSIZE marginSize;// Margin size
        public CAPSUPPORT autoCrop; //< Auto crop capability
        public AUTODESKEWSUPPORT deskew; //< Auto deskew capability
        public CAPSUPPORT autoRotate; //< Auto rotate level capability
        public CAPSUPPORT detectEndOfPage; //< End of page detection mode capability
        public CAPSUPPORT rotateImage; //< Mode to display image capability
        public MONOTHRESHOLDSUPPORT monoThreshold; //< Monovhrome threshold capability
        public CAPSUPPORT grayTone; //< Grayscale tone control capability
        public COLORTONESUPPORT colorTone; //< Color grayscale tone capability
        /// <summary>AutoColorLevel capability</summary>
        public AUTOCOLORLEVELSUPPORT autoColorLevel;
        /// <summary>BackgroundRemoval capability</summary>
        public BACKGROUNDREMOVALSUPPORT backgroundRemoval;
        /// <summary>Smoothing capability</summary>
        public SMOOTHINGSUPPORT smoothing;
        /// <summary>ColorDrop capability</summary>
        public COLORDROPSUPPORT colorDrop;
        /// <summary>ThicText(PhantomColor) capability</summary>
        public THICKTEXTSUPPORT thickText;
        public CAPSUPPORT dotTextCombine; //< DotTextCombine capability
        public EDGEENHANCESUPPORT edgeEnhance; //< EdgeEnhance capability
        public CAPSUPPORT reduceNoise; //< ReduceNoise capability
        public DUSTREMOVALSUPPORT dustRemoval; //< DustRemoval capability
        public REMOVELINESUPPORT lineRemove; //< RemoveLine capability
        public PUNCHHOLESUPPORT punchHoleRemove;//< PunchHoleRemove capability
        public CAPSUPPORT carrierSheet;  //< Carriersheet mode capability
        /// <summary>
        /// An enum, not CAPSUPPORT. NoCardMode is 0 and means unsupported.
        /// </summary>
        public CardModeType cardMode; //< Check whether CardMode is supported
        public EDGECUTSUPPORT edgeCut; //< EdgeCut capability
        public EDGEFILLSUPPORT edgeFill; //< EdgeFill capability
        public BLANKREMOVALSUPPORT blankRemoval; //< BlankPageRemove capability
        public XFERCOUNTSYSTEM xferCount; //< Limit the number of scanned sheets capability
        public AUTOCONTINUOUSSCANSUPPORT autoContinuousScan; //< AutoContinuousScan capability
        /// <summary>
        /// A CAPSUPPORT, so three states rather than true or false.
        /// </summary>
        public CAPSUPPORT multifeedDetect; //< Check whether equipment supports multi-feed detect(supported but functions)(true) or not(false)
        public CAPSUPPORT quietMode;    //< Quiet mode capability
        public BARCODESUPPORT detectBarcode; //< Detect Barcode capability
        /// <summary>
        /// Contains a 7-element fixed array, so its size is fixed in the layout.
        /// </summary>
        public PATCHCODESUPPORT detectPatchcode;//< Detect PatchCode capability
        public CAPSUPPORT imageMerge; //< Check whether Image Merge is supported(true) or not(false)
        /// <summary>
        /// A CAPSUPPORT with UNKNOWN as 0.
        /// </summary>
        public CAPSUPPORT colorProfile; //< Check whether color profile settings are enabled(true) or not(false)
        /// <summary>Whether barcode can be used as separation target or not</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool barcodeUtilitySolution;
    }

#if SCANSTRUCT_OTHER_VERSION // another version of SUPPORTPOWERSOURCE; the one ScanCoreApi uses is in ZenroTix.cs
    /// <summary>
    /// Check the power source
    /// </summary>
    public enum SUPPORTPOWERSOURCE
    {
        /// <summary>
        /// Bit values, so several sources combine by OR. Example: ac | battery is 0x9.
        /// </summary>
        ac = 0x1,
        busPower = 0x2,
        busPowerWithCapacity = 0x4,
        battery = 0x8
    };
#endif

    /// <summary>
    /// Color Drop Parameters
    /// </summary>
    public struct SUPPORTEDCOLORDROP
    {
        /// <summary>
        /// These Boolean fields have no MarshalAs, so each marshals as a 4-byte BOOL.
        /// COLORDROPPARAM uses one byte per flag, so the two layouts differ.
        /// </summary>
        public Boolean drop;                 //< Color Drop off(false), on(TRUE)
        public Boolean chromaticColor;       //< Color = TRUE, Monochrome = FALSE
        public Boolean dropRed;              //< DropRed off(FALSE), on(TRUE)
        public Boolean dropGreen;            //< DropRed off(FALSE), on(TRUE)
        public Boolean dropBlue;             //< DropRed off(FALSE), on(TRUE)
        public Boolean custom;               //< Specify Drop color(TRUE) or not(FLASE)
        public COLORDROP_CUSTOMCOLOR customColor; //< In case of preparedColor, range of RGB to be dropped
    };

#if SCANSTRUCT_OTHER_VERSION // another version of AXIS_BOOL; the one ScanCoreApi uses is in BRScanData.cs
    /// <summary>
    /// Radio button state
    /// </summary>
    public enum AXIS_BOOL
    {
        /// <summary>
        /// Explicit 0 and 1, marshalled as a 4-byte int.
        /// </summary>
        FALSE = 0,
        TRUE
    }
#endif

#if SCANSTRUCT_OTHER_VERSION // another version of AUTOCOLORLEVELPARAM; the one ScanCoreApi uses is in BRScanData.cs
    /// <summary>
    /// AutoColorLevel Parameters
    /// </summary>
    public struct AUTOCOLORLEVELPARAM
    {
        /// <summary>
        /// No MarshalAs, so this marshals as a 4-byte BOOL, unlike the one-byte flags elsewhere.
        /// </summary>
        public Boolean execute; // Execute True, Skip FALSE
    }
#endif

#if SCANSTRUCT_OTHER_VERSION // another version of BLANKREMOVEPARAM; the one ScanCoreApi uses is in BRScanData.cs
    /// <summary>
    /// BlankRemoval Parameters
    /// </summary>
    public struct BLANKREMOVEPARAM
    {
        /// <summary>
        /// These three flags have no MarshalAs and marshal as 4-byte BOOLs.
        /// </summary>
        public Boolean execute; // Execute True, Skip FALSE
        public Boolean deleteBlankPage; // BlankPage mode enabled(TRUE) or not(FALSE)
        public Boolean separatePage;// Separate page mode enabled(TRUE) or not(FALSE)
        /// <summary>UI_BlanKremoveSensitivityLevelIndex</summary>
        public UInt16 maxSensitivityLevel;
    }
#endif

#if SCANSTRUCT_OTHER_VERSION // another version of AUTOCONTINUOUSSCANSUPPORT; the one ScanCoreApi uses is in ScanStructure.cs
    /// <summary>
    /// Automatic continuous scan
    /// </summary>
    public struct AUTOCONTINUOUSSCANSUPPORT
    {
        /// <summary>
        /// The countdown field is 2 bytes following a 4-byte enum.
        /// </summary>
        public CAPSUPPORT cap;
        /// <summary>AutoContinuousScan maximum time(seconds)</summary>
        public ushort showMaxSecondsCountdown;
    }
#endif

#if SCANSTRUCT_OTHER_VERSION // another version of SUPPORTSCANEVENT; the one ScanCoreApi uses is in ZenroTix.cs
    /// <summary>
    /// Support Scan Event
    /// </summary>
    [FlagsAttribute]
    public enum SUPPORTSCANEVENT
    {
        /// <summary>
        /// Single bits, and [Flags] lets combined values print as lists. Example: 0x5 is
        /// scanToIFax, scanToEmail.
        /// </summary>
        scanToIFax = 0x1,
        scanToOCR = 0x2,
        scanToEmail = 0x4,
        scanToFile = 0x8
    }
#endif

    /// <summary>
    /// Status for BH and MFP with ADS-1X00.
    /// </summary>
    public enum SUPPORT_BLANK_PAGE_EXTRACTION
    {
        /// <summary>
        /// Explicit values. The numbers are compared as they stand, so they must not be renumbered.
        /// </summary>
        Status1ShowErrorMessage = 1010,
        Status1NoErrorMessage = 1011,
        Status2ShowErrorMessage = 1110,
        Status2NoErrorMessage = 1111
    }

    /// <summary>
    /// Scale factors for stored units. 1000 per inch means 8.5 inches is 8500, and 100 per mm means
    /// 210 mm is 21000.
    /// </summary>
    public enum INTERNALUNIT
    {
        INCH_UNIT = 1000,
        MM_UNIT = 100,
        DEVICE_MM_UNIT = 10,
        /// <summary>
        /// Shares 100 with MM_UNIT, so converting 100 back to a name cannot tell the two apart.
        /// </summary>
        GAMMA_UNIT = 100
    }

#if SCANSTRUCT_OTHER_VERSION // another version of SUPPORTPAPERSOURCES; the one ScanCoreApi uses is in ZenroTix.cs
    /// <summary>
    /// Display structure；Support paper source
    /// </summary>
    public struct SUPPORTPAPERSOURCES
    {
        /// <summary>
        /// Constants only, with no instance fields. They are single bits meant to be tested or
        /// combined. Example: ADF_SIMPLEX | ADF_DUPLEX is 6.
        /// </summary>
        public const Int32 FLATBED = (1 << 0);        //< Support Flatbed
        public const Int32 ADF_SIMPLEX = (1 << 1);    //< Support Simplex ADF
        public const Int32 ADF_DUPLEX = (1 << 2);     //< Support Duplex ADF
        public const Int32 CARD_SLOT = (1 << 3);      //< Support Direct Insert slot
    }
#endif

}
