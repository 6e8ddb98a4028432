using System.Runtime.InteropServices;
using System;

namespace Norvirex.AppDevKit.Scan
{    
    /// <summary>
    /// Adjustment ranges for the background removal filter, one per color mode. Its layout matches
    /// BREEDTHROUGHREMOVALSUPPORT field for field.
    /// </summary>
    public struct BACKGROUNDREMOVALSUPPORT
    {
        public SUPPORTADJUSTLEVEL    blackAndWhite;   //!< Adjustment level for Black & White
        public SUPPORTADJUSTLEVEL	 errorDiffusion;  //!< Adjustment level for Error diffusion
        public SUPPORTADJUSTLEVEL	 trueGray;        //!< Adjustment level for True gray
        public SUPPORTADJUSTLEVEL	 color24bit;      //!< Adjustment level for 24bit Color
    }

    /// <summary>
    /// "BARCODEPARAMETER" structure defines the barcode detection parameter.
    /// </summary>
    public struct BARCODEPARAMETER
    {
        /// <summary>"execute"</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool execute;

        /// <summary>
        /// Max number of barcode to detect in one image.(1-4)
        /// </summary>
        public byte maxNum;

        /// <summary>"searchDirection"</summary>
        public BARCODE_DIRECTION searchDirection;

        /// <summary>
        /// Generate sub-image data when fail to detect barcode.(0/1/2/3/4)
        /// </summary>
        public byte retryNum;

        /// <summary>"specifyArea"</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool specifyArea;

        /// <summary>
        /// unit:pixel(Convert resolution is 300dpi. Ex:For 600dpi image, specify as double. )
        /// </summary>
        public SCANAREA area;

        /// <summary>Use only Codabar barcode.</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool addStartStopToCodabar;

        /// <summary>Read barcode type</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)BARCODE_TYPE.BARCODE_TYPE_MAXNUM)]
        public BARCODE_TYPE[] types;
        /// <summary>
        /// When the struct is marshaled, types must hold exactly BARCODE_TYPE_MAXNUM (15) entries,
        /// because ByValArray sends a fixed-length block. typesNum sits after that block. Area
        /// values are in 300-dpi pixels, so one inch on a 600-dpi image is specified as 600.
        /// </summary>
        public ushort typesNum;
    }

    /// <summary>
    /// "BARCODESUPPORT" structure defines the setting range of barcode detection parameter.
    /// </summary>
    public struct BARCODESUPPORT
    {
        /// <summary>Support</summary>
        public CAPSUPPORT   cap;

        /// <summary>Retry max num supported.</summary>
        public byte retryMax;

        /// <summary>Barcode max detect number</summary>
        public byte maxNum;

        /// <summary>Supported barcode type num</summary>
        public byte supportedTypeNum;

        /// <summary>Support Barcode Type</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = (int)BARCODE_TYPE.BARCODE_TYPE_MAXNUM)]
        public BARCODE_TYPE[] types;
    }

    /// <summary>
    /// "AUTOCONTINUOUSSCANSUPPORT" structure defines the setting range of auto continuous scan
    /// </summary>
    public struct AUTOCONTINUOUSSCANSUPPORT
    {
        /// <summary>Support</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool  support;
        /// <summary>Minimum timeout</summary>
        public byte  timeoutMin;            
        /// <summary>Maximum timeout</summary>
        public byte  timeoutMax;            
        /// <summary>Minimum feeding delay</summary>
        public byte  feedDelayMin;          
        /// <summary>Maximum feeding delay</summary>
        public byte  feedDelayMax;          
    }

    /// <summary>
    /// "AUTOCONTINUOUSSCANPARAM" structure defines the setting for auto continuous scan
    /// </summary>
    public struct AUTOCONTINUOUSSCANPARAM
    {
        /// <summary>Execute</summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool execute;
        /// <summary>Waiting time until the next sheets is start scanning.</summary>
        public byte  timeout;
        /// <summary>Waiting time until the next sheets is fed.</summary>
        public byte  feedDelay;
    }

    /// <summary>
    /// "AUTODESKEWSUPPORT" structure defines the setting range of skew correction.
    /// </summary>
    public struct AUTODESKEWSUPPORT
    {
        /// <summary>
        /// Support
        /// available state of bit field whether it is [PE/PF/PU][PO/LO][PW/PB]
        /// PO/PU/PW...1:Starndard, 2:Extended
        /// PB..........1:Bitonal, 2:Bitonal and Color24 bit
        /// </summary>
        public CAPSUPPORT cap;
        /// <summary>
        /// The native layout puts the paper-source support after cap. Changing the field order
        /// would break interop.
        /// </summary>
        public SUPPORTPAPERSOURCES supportPaperSource;  //!< Support Papersource
        /// <summary>
        /// Given in dots per inch. It is a separate unit from the 1/1200-inch coordinates in AXIS.
        /// </summary>
        public uint maxResolution;          //!< Maximum resolution [dpi]
    }

    /// <summary>
    /// "AdvancedFunction" enum defines the some advanced functions of Camera module.
    /// </summary>
    public enum AdvancedFunction
    {
        /// <summary>nothing</summary>
        Unknown = 0,
        /// <summary>Image Quality "Brightness"</summary>
        AdjustBrightness,   
        /// <summary>Image Quality "Contrast"</summary>
        AdjustContrast,     
        /// <summary>Image Quality "Handling border"</summary>
        AdjustBlackAndWhiteThreshold,   
        /// <summary>Image Quality "Auto border"</summary>
        AutoAdjustBlackAndWhiteThreshold,   
        /// <summary>Image Quality "Tone curve"</summary>
        AdjustGrayTone,     	
        /// <summary>Advanced function "Auto brightness"</summary>
        AutoAdjustBrightness,
        /// <summary>Advanced function "Color adjustment"</summary>
        AutoAdjustColorTone,	
        /// <summary>Image Quality "Shadow"</summary>
        AdjustShadow,				
        /// <summary>Image Quality "Highlight"</summary>
        AdjustHighlight,		
        /// <summary>Image Quality "Gamma"</summary>
        AdjustGamma,				
        /// <summary>Image Quality "Color profile"</summary>
        GetColorProfile,    
        /// <summary>Advanced function "Double feed detect"</summary>
        DoubleFeedDetection,
        /// <summary>Advanced function "Auto page size"</summary>
        AutoSize,
        /// <summary>Advanced function "Auto skew" </summary>
        AutoDeskew, 
        /// <summary>Advanced function "Auto empty page removal"</summary>
        AutoDiscardBlank,
        /// <summary>Advanced function "Drop-off color"</summary>
        SpecifyDropOutColor,            
        /// <summary>Advanced Function "Auto rotate"</summary>
        AutoRotate, 		
        /// <summary>Advanced function "Detect end of sheet"</summary>
        DetectPageEnd,
        /// <summary>Advanced function "Rotate"</summary>
        RotateImage,
        /// <summary>Advanced function "Image smoothing B&amp;W"</summary>
        DeviceBackGroundRemoval_BW,
        /// <summary>Advanced function "Image smoothing error diffusion"</summary>
        DeviceBackGroundRemoval_ED,
        /// <summary>Advanced function "Image smoothing true gray"</summary>
        DeviceBackGroundRemoval_TG,
        /// <summary>Advanced function "Image smoothing 24bit color"</summary>
        DeviceBackGroundRemoval_CL,
        /// <summary>Advanced function "Background show-through removal"</summary>
        BleedThroughRemoval,
        /// <summary>Advanced function "Background Removal"</summary>
        BackGroundRemoval,
        /// <summary>Advanced function "Line weight restore"</summary>
        ThickText,
        /// <summary>Advanced function "Cluster dot text removal"</summary>
        DotTextCombine,
        /// <summary>Advanced function "Edge emphasis"</summary>
        EdgeEnhance,
        /// <summary>Advanced function "True gray noise"</summary>
        ReduceNoise,
        /// <summary>Advanced function "Line removal"</summary>
        LineRemoval,
        /// <summary>Advanced function "Punch hole removal"</summary>
        PunchHoleRemoval,
        /// <summary>Advanced function "Margin adjustment"</summary>
        EdgeCut,
        /// <summary>Advanced function "Border complement"</summary>
        EdgeFill,
        /// <summary>Advanced function "Carrier sheet mode"</summary>
        CarrierSheetMode,
        /// <summary>Advanced Function "PAN Card mode" ADF</summary>
        PlasticCardModeAutoSizeInADF,
        /// <summary>Advanced Function "PAN Card mode" slot</summary>
        PlasticCardModeAutoSizeInSlot,
        /// <summary>Advanced Function "Front side scan" card slot</summary>
        SingleScan,
        /// <summary>Advanced Function "Continuous scan" card slot</summary>
        ContinuousScan,
        /// <summary>Advanced Function "Trim Auto crop"</summary>
        AutoCrop,
        /// <summary>Advanced function "2IN1 image"</summary>
        Completion2in1,
        /// <summary>Advanced function "1TO2 image"</summary>
        Completion1To2,
        /// <summary>Advanced function "Just copy color at copy color scan"</summary>
        ApplyCopyColor,
        /// <summary>Advanced function "Just copy color at label copy color scan"</summary>
        ApplyLabelCopyColor,
        /// <summary>For barcode</summary>
        BarcodeUtilitySupport,
        // Named by Elravo.ADK (037/048) and not held above
        ApAdjustment = 45,
        ApSizeRepeat = 46,
        BackgroundRemoval = BackGroundRemoval,
        BackgroundRemove = 47,
        Backup = 48,
        BlankPageDetection = 49,
        BookSplitting = 50,
        BwEdge = 51,
        Contrast = AdjustContrast,
        DensertyThreshold = 52,
        DividedReading = 53,
        DropColor = 54,
        EdgeAreaSpecification = 55,
        EdgeMode = 56,
        Electronic = 57,
        Error = 58,
        Gamma = AdjustGamma,
        HorizontalShift = 59,
        Hue = 60,
        LocationSpecified = 82,
        Mechanical = 61,
        Noise = ReduceNoise,
        NoiseRemoval = 62,
        PageNumberSetting = 63,
        PhotoRetouch = 64,
        RectangleRemoval = 65,
        RotoScan = 66,
        Saturation = 67,
        SingleSideSplicing = 68,
        SizeAspectRatio = 69,
        SizeAutoDetection = 70,
        SizeManualSetting = 71,
        SizeReductionEnlargement = 72,
        Skew = AutoDeskew,
        Stamp = 73,
        Threshold = 74,
        ThumbnailsCapturing = 75,
        ToneBackground = 76,
        ToneHighlight = 77,
        ToneMidTone = 78,
        ToneShadow = 79,
        TwoSidedScanning = 80,
        VerticalShift = 81,
        // Named by Elravo.ADK (037/048) and not held above
        AutoCenterRestoration = 83,
        BackgroundTone = 84,
        BackgroundToneContrast = 85,
        BlankPageDetection_On = 86,
        DarkFrameRemoval = 87,
        DeskewingOff = 88,
        EdgeEmphasisOff = 89,
        EmbossedTextEnhancement = 90,
        EmbossedTextSuppression = 91,
        FacsimileTuning = 92,
        FrontReverseImageAdjustedPosition = 93,
        HalftoneDotMoire = 94,
        HalftoneLineMoire = 95,
        ImageCleanAllShootingDust = 96,
        ImageCleanAllShootingDust_UndoPreviousGamma = 97,
        OrigImgRestorationFairCopy = 98,
        OrigImgRestorationFixCopy = 99,
        OrigImgRestoration_RestoreOriginalImage = 100,
        OrigImgRestoration_RestoreOriginalImageFlat = 101,
        OrigImgRestoration_RestoreOriginalImageSpine = 102,
        PaperColorSuppression = 103,
        Sharpness = 104,
        SoftTone = 105,
        BlankPageDetection_Off = 106,


    }

    /// <summary>
    /// "BARCODE_DIRECTION" enum defines the search direction to detect barcode.
    /// </summary>
    public enum BARCODE_DIRECTION
    {
        /// <summary>
        /// The values start at 0 and follow declaration order. They are marshaled as integers, so
        /// reordering the members changes their meaning on the native side.
        /// </summary>
        BARCODE_AUTO = 0,       // automatic recognition
        BARCODE_VERTICAL,       // vertical
        BARCODE_HORIZONTAL,     // horizontal
    }

    /// <summary>
    /// "BARCODE_TYPE" enum defines the type of barcode. This is for detect parameter.
    /// </summary>
    public enum BARCODE_TYPE
    {
        /// <summary>
        /// Each value is fixed by its position, as the trailing comments show. Inserting a member
        /// shifts every later value and changes BARCODE_TYPE_MAXNUM.
        /// </summary>
        UNKNOWN_BARCODE = 0,    // 0:Unknown barcode. 
        CODE39,       // 1:CODE39
        ITF,            // 2:ITF
        CODE128,       // 3:CODE128
        GS1_128,          // 4:GS1_128
        CODABAR,        // 5:CODABAR
        UPCA,             // 6:UPCA
        UPCE,             // 7:JAN8/E
        JAN8,           // 8:JAN8/A
        JAN13,            // 9:JAN13
        QR,             // 10:QR
        DATAMATRIX,            // 11:DATAMATRIX
        PDF417,            // 12:PDF417
        CODE93,     // 13:CODE93
        CHINESECODE,        // 14:CHINESECODE
        /// <summary>
        /// Not a barcode type. It is the count (15) used as SizeConst for the types arrays, so it
        /// must stay last.
        /// </summary>
        BARCODE_TYPE_MAXNUM
    }
}
