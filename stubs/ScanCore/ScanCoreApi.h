/* Stand-in for the scanner core's native API (libScanCoreApi.dll, 021 src/ScanCoreApiDll.cs): the structs as the .NET marshaller lays out 021's/026's C# declarations (sequential, natural alignment, U1 bools one byte, enums int32, ByValTStr strings char[128]). */
#include <stdint.h>

typedef int32_t BARCODE_DIRECTION, BARCODE_TYPE, BLANKREMOVALSYSTEM, CAPSUPPORT, COLORTYPE, COMMANDVERSION, CardModeType, DEVICECATEGORY, DUPLEXSCANTYPE, DUPLEXTYPE, FILETYPE, IMAGEENHACETERMINATEREASON, IMAGEMERGETYPE, IMAGEORIENTATION, LINEDIRECTION, PAPERSOURCESELECT, PAPERTYPE, PATCHCODE_TYPE, POSITION, SCANTIMING, SELECTCOLOR, SELECTEDSCANEVENT, SPLITFILETYPE, UNITTYPE, XFERCOUNTSYSTEM, devid_type, devif_type;
typedef struct {
    uint16_t idVendor;
    uint16_t idProduct;
} UsbId;
typedef struct {
    devif_type typeDeviceIf;
    devid_type typeDeviceId;
    char nameDevice[128];
    char addrNetwork[128];
    UsbId usbId;
    uint32_t idLocation;
} BS_SELECT_DEVICE_INFO;
typedef struct {
    uint8_t ac;
    uint8_t usb;
    uint8_t usbWithCapacitor;
    uint8_t battery;
} SUPPORTPOWERSOURCE;
typedef struct {
    uint8_t scanToImage;
    uint8_t scanToOCR;
    uint8_t scanToEmail;
    uint8_t scanToFile;
} SUPPORTSCANEVENT;
typedef struct {
    uint32_t x;
    uint32_t y;
} AXIS;
typedef struct {
    AXIS flatbed;
    AXIS adfSimplex;
    AXIS adfDuplex;
    AXIS cardSlot;
} OPTICALRESOLUTIONS;
typedef struct {
    uint8_t blackAndWhite;
    uint8_t errorDiffusion;
    uint8_t trueGray;
    uint8_t color256;
    uint8_t color24bit;
    uint8_t color256table;
    uint8_t autoColor;
} SUPPORTCOLORTYPES;
typedef struct {
    AXIS flatbed;
    AXIS simplex;
    AXIS duplex;
    AXIS cardSlot;
    UNITTYPE unit;
} DEVICESCANSIZES;
typedef struct {
    uint32_t simplexMaxLength;
    uint32_t duplexMaxLength;
    UNITTYPE unit;
    uint32_t maxResolution;
} LONGPAPERSUPPORT;
typedef struct {
    uint8_t flatbed;
    uint8_t adfSimplex;
    uint8_t adfDuplex;
    uint8_t cardslot;
} SUPPORTPAPERSOURCES;
typedef struct {
    SUPPORTPAPERSOURCES supportPaperSource;
    DUPLEXSCANTYPE duplexScanSystem;
    uint32_t adfStackCapacity;
} PAPERSOURCESPEC;
typedef struct {
    POSITION flatbedX;
    POSITION flatbedY;
    POSITION adfX;
    POSITION adfY;
    POSITION cardslotX;
    POSITION cardslotY;
} PAPERSETTINGPOSITIONS;
typedef struct {
    int32_t left;
    int32_t right;
    int32_t top;
    int32_t bottom;
    UNITTYPE unit;
} MARGINSIZE;
typedef struct {
    CAPSUPPORT cap;
    SUPPORTPAPERSOURCES supportPaperSource;
    uint32_t maxResolution;
} AUTODESKEWSUPPORT;
typedef struct {
    CAPSUPPORT autoThresholdCap;
    uint8_t autoThresholdDef;
    CAPSUPPORT manuanThresholdCap;
    uint32_t manualThresholdLevelMax;
    uint32_t manualThresholdLevelMin;
    uint32_t manualThresholdLevelDef;
} MONOTHRESHOLDSUPPORT;
typedef struct {
    CAPSUPPORT cap;
    uint8_t autoToneDef;
    int32_t manualBrightnessLevelMax;
    int32_t manualBrightnessLevelMin;
    int32_t manualBrightnessLevelDef;
    int32_t manualContrastLevelMax;
    int32_t manualContrastLevelMin;
    int32_t manualContrastLevelDef;
    int32_t manualShadowLevelMax;
    int32_t manualShadowLevelMin;
    int32_t manualShadowLevelDef;
    int32_t manualHighlightLevelMax;
    int32_t manualHighlightLevelMin;
    int32_t manualHighlightLevelDef;
    int32_t manualGammaLevelMax;
    int32_t manualGammaLevelMin;
    int32_t manualGammaLevelDef;
} COLORTONESUPPORT;
typedef struct {
    CAPSUPPORT cap;
    int32_t monoColorDetectLevelMax;
    int32_t monoColorDetectLevelMin;
    int32_t monoColorDetectLevelDef;
    int32_t monoGrayDetectLevelMax;
    int32_t monoGrayDetectLevelMin;
    int32_t monoGrayDetectLevelDef;
} AUTOCOLORLEVELSUPPORT;
typedef struct {
    CAPSUPPORT cap;
    int32_t level;
} SUPPORTADJUSTLEVEL;
typedef struct {
    SUPPORTADJUSTLEVEL blackAndWhite;
    SUPPORTADJUSTLEVEL errorDiffusion;
    SUPPORTADJUSTLEVEL trueGray;
    SUPPORTADJUSTLEVEL color24bit;
} BACKGROUNDREMOVALSUPPORT;
typedef struct {
    CAPSUPPORT bleedThroughCap;
    uint8_t bleedThroughDef;
    CAPSUPPORT removeBackgroundCap;
    uint8_t removeBackgroundDef;
    int32_t levelMax;
    int32_t levelMin;
    int32_t levelDef;
} SMOOTHINGSUPPORT;
typedef struct {
    CAPSUPPORT cap;
    SUPPORTCOLORTYPES colorType;
} COLORDROPSUPPORT;
typedef struct {
    CAPSUPPORT cap;
    uint8_t thicknessDef;
    uint32_t levelMax;
    uint32_t levelMin;
    uint32_t levelDef;
} THICKTEXTSUPPORT;
typedef struct {
    CAPSUPPORT cap;
    uint8_t edgeEnhanceDef;
    uint32_t levelMax;
    uint32_t levelMin;
    uint32_t levelDef;
} EDGEENHANCESUPPORT;
typedef struct {
    CAPSUPPORT cap;
    uint8_t dustRemovDef;
    uint32_t levelMax;
    uint32_t levelMin;
    uint32_t levelDef;
} DUSTREMOVALSUPPORT;
typedef struct {
    CAPSUPPORT cap;
    LINEDIRECTION directionDef;
    uint32_t minLengthMaxMm;
    uint32_t minLengthMinMm;
    uint32_t minLengthDefMm;
    uint32_t dashedLengthMaxMm;
    uint32_t dashedLengthMinMm;
    uint32_t dashedLengthDefMm;
    uint32_t minLengthMaxInch;
    uint32_t minLengthMinInch;
    uint32_t minLengthDefInch;
    uint32_t dashedLengthMaxInch;
    uint32_t dashedLengthMinInch;
    uint32_t dashedLengthDefInch;
} REMOVELINESUPPORT;
typedef struct {
    CAPSUPPORT cap;
    uint8_t white;
    uint8_t nearbyColor;
} PUNCHHOLESUPPORT;
typedef struct {
    CAPSUPPORT cap;
    MARGINSIZE maxMm;
    MARGINSIZE minMm;
    uint8_t autoSizeOnly;
    uint8_t isReversedSignOfDevicePanel;
} EDGECUTSUPPORT;
typedef struct {
    CAPSUPPORT cap;
    uint8_t white;
    uint8_t black;
} FILLCAPABILITY;
typedef struct {
    CAPSUPPORT automatic;
    FILLCAPABILITY specifiedArea;
} EDGEFILLSUPPORT;
typedef struct {
    CAPSUPPORT cap;
    uint8_t blankRemovDef;
    int32_t levelMax;
    int32_t levelMin;
    int32_t levelDef;
} BLANKREMOVALLEVEL;
typedef struct {
    CAPSUPPORT cap;
    BLANKREMOVALSYSTEM systemType;
    BLANKREMOVALLEVEL blankLevel;
} BLANKREMOVALSUPPORT;
typedef struct {
    uint8_t support;
    uint8_t timeoutMin;
    uint8_t timeoutMax;
    uint8_t feedDelayMin;
    uint8_t feedDelayMax;
} AUTOCONTINUOUSSCANSUPPORT;
typedef struct {
    CAPSUPPORT cap;
    uint8_t retryMax;
    uint8_t maxNum;
    uint8_t supportedTypeNum;
    BARCODE_TYPE types[15];
} BARCODESUPPORT;
typedef struct {
    CAPSUPPORT cap;
    uint8_t supportedTypeNum;
    PATCHCODE_TYPE types[7];
} PATCHCODESUPPORT;
typedef struct {
    COMMANDVERSION commandVersion;
    char modelName[128];
    DEVICECATEGORY deviceCategory;
    SUPPORTPOWERSOURCE powerSource;
    SUPPORTSCANEVENT pushEvent;
    OPTICALRESOLUTIONS resolutionOptical;
    uint32_t resolutionList[11];
    SUPPORTCOLORTYPES colorType;
    DEVICESCANSIZES supportDocSizeMax;
    DEVICESCANSIZES deviceScanSizeMin;
    PAPERTYPE paperTypeList[27];
    uint32_t paperNum;
    LONGPAPERSUPPORT longPaper;
    uint32_t autoSizeMaxResolution;
    PAPERSOURCESPEC paperSourceSpec;
    PAPERSETTINGPOSITIONS paperPosition;
    MARGINSIZE marginSize;
    CAPSUPPORT autoCrop;
    AUTODESKEWSUPPORT deskew;
    CAPSUPPORT autoRotate;
    CAPSUPPORT detectEndOfPage;
    CAPSUPPORT rotateImage;
    MONOTHRESHOLDSUPPORT monoThreshold;
    CAPSUPPORT grayTone;
    COLORTONESUPPORT colorTone;
    AUTOCOLORLEVELSUPPORT autoColorLevel;
    BACKGROUNDREMOVALSUPPORT backgroundRemoval;
    SMOOTHINGSUPPORT smoothing;
    COLORDROPSUPPORT colorDrop;
    THICKTEXTSUPPORT thickText;
    CAPSUPPORT dotTextCombine;
    EDGEENHANCESUPPORT edgeEnhance;
    CAPSUPPORT reduceNoise;
    DUSTREMOVALSUPPORT dustRemoval;
    REMOVELINESUPPORT lineRemove;
    PUNCHHOLESUPPORT punchHoleRemove;
    CAPSUPPORT carrierSheet;
    CardModeType cardMode;
    EDGECUTSUPPORT edgeCut;
    EDGEFILLSUPPORT edgeFill;
    BLANKREMOVALSUPPORT blankRemoval;
    XFERCOUNTSYSTEM xferCount;
    AUTOCONTINUOUSSCANSUPPORT autoContinuousScan;
    CAPSUPPORT multifeedDetect;
    CAPSUPPORT quietMode;
    BARCODESUPPORT detectBarcode;
    PATCHCODESUPPORT detectPatchcode;
    CAPSUPPORT imageMerge;
    CAPSUPPORT colorProfile;
    uint8_t barcodeUtilitySolution;
} BS_SCANNER_CAPABILITY;
typedef struct {
    uint8_t changed;
    SELECTEDSCANEVENT scanButtonType;
} SKEYINFO_SCANEVENT;
typedef struct {
    uint8_t changed;
    SCANTIMING scanTiming;
} SKEYINFO_SCANTIMING;
typedef struct {
    uint8_t changed;
    DUPLEXTYPE duplexType;
} SKEYINFO_DUPLEXTYPE;
typedef struct {
    uint8_t x;
    uint8_t y;
} AXIS_BOOL;
typedef struct {
    AXIS_BOOL changed;
    AXIS_BOOL autoDpi;
    AXIS dpi;
} SKEYINFO_RESOLUTION;
typedef struct {
    uint8_t changed;
    COLORTYPE colorType;
} SKEYINFO_COLORTYPE;
typedef struct {
    uint8_t changed;
    PAPERTYPE paperType;
} SKEYINFO_PAPERTYPE;
typedef struct {
    uint8_t changed;
    int32_t value;
} SKEYINFO_SETTINGVALUE;
typedef struct {
    uint8_t changed;
    uint8_t switchState;
} SKEYINFO_SETTINGSWITCH;
typedef struct {
    SPLITFILETYPE splitFileType;
    int32_t splitPageNum;
} SKEYINFO_SPLITFILE;
typedef struct {
    uint8_t changed;
    FILETYPE fileType;
    SKEYINFO_SETTINGVALUE jpgSizeLevel;
    SKEYINFO_SETTINGSWITCH tiffCompress;
    SKEYINFO_SPLITFILE splitFile;
} SKEYINFO_FILETYPE;
typedef struct {
    uint8_t autoRotate;
    int32_t degree;
} SKEYINFO_DOCROTATEPARAM;
typedef struct {
    uint8_t changed;
    SKEYINFO_DOCROTATEPARAM rotateParam;
} SKEYINFO_DOCROTATE;
typedef struct {
    SKEYINFO_SETTINGSWITCH status;
    SKEYINFO_SETTINGVALUE removeBackgroundLevel;
} SKEYINFO_BACKGROUNDREMOVAL;
typedef struct {
    SKEYINFO_SCANEVENT scanButtonType;
    SKEYINFO_SCANTIMING scanTiming;
    SKEYINFO_DUPLEXTYPE duplexType;
    SKEYINFO_RESOLUTION resolution;
    SKEYINFO_COLORTYPE colorType;
    SKEYINFO_PAPERTYPE paperType;
    SKEYINFO_SETTINGVALUE brightness;
    SKEYINFO_SETTINGVALUE contrast;
    SKEYINFO_SETTINGSWITCH autocrop;
    SKEYINFO_FILETYPE fileType;
    SKEYINFO_SETTINGSWITCH blankRemoval;
    SKEYINFO_SETTINGSWITCH bleedThroughtRemove;
    SKEYINFO_DOCROTATE orient;
    SKEYINFO_SETTINGSWITCH deskew;
    SKEYINFO_BACKGROUNDREMOVAL backgroundRemove;
} BS_PUSHSCAN_PARAMETERS;
typedef struct {
    AXIS size;
    UNITTYPE unit;
} PAPERSIZE;
typedef struct {
    int32_t offsetX;
    int32_t offsetY;
    int32_t width;
    int32_t height;
    UNITTYPE unit;
} SCANAREA;
typedef struct {
    PAPERTYPE papertype;
    PAPERSIZE customPaperSize;
    uint8_t areaSelected;
    SCANAREA selectArea;
} SCANAREAINFO;
typedef struct {
    uint8_t autoThreshold;
    uint8_t customThreshold;
    uint32_t manualLevel;
} MONOTHRESHOLDPARAM;
typedef struct {
    uint8_t autoTone;
    uint8_t customTone;
    int32_t manualBrightness;
    int32_t manualContrast;
    int32_t manualShadow;
    int32_t manualHighlight;
    int32_t manualGamma;
} COLORTONEPARAM;
typedef struct {
    int32_t monoColorDetectLevel;
    int32_t monoGrayDetectLevel;
} AUTOCOLORLEVELPARAM;
typedef struct {
    uint8_t remove;
    uint32_t level;
} BACKGROUNDREMOVALPARAM;
typedef struct {
    uint8_t bleedThrough;
    uint8_t backgroundRemoval;
    int32_t level;
} SMOOTHINGPARAM;
typedef struct {
    uint8_t redVal;
    uint8_t greenVal;
    uint8_t blueVal;
    uint32_t level;
    uint8_t keepDarkColor;
} COLORDROP_CUSTOMCOLOR;
typedef struct {
    uint8_t drop;
    uint8_t chromaticColor;
    uint8_t dropRed;
    uint8_t dropGreen;
    uint8_t dropBlue;
    uint8_t custom;
    COLORDROP_CUSTOMCOLOR customColor;
} COLORDROPPARAM;
typedef struct {
    uint8_t thickness;
    uint32_t level;
} THICKTEXTPARAM;
typedef struct {
    uint8_t enhance;
    uint32_t level;
} EDGEENHANCEPARAM;
typedef struct {
    uint8_t reduce;
    uint32_t level;
} DUSTREMOVALPARAM;
typedef struct {
    uint8_t lineRemove;
    LINEDIRECTION direction;
    uint32_t minLength;
    uint32_t dashedLength;
    UNITTYPE unit;
} REMOVELINEPARAM;
typedef struct {
    uint8_t remove;
    SELECTCOLOR fillColor;
} PUNCHHOLEPARAM;
typedef struct {
    uint8_t execute;
    IMAGEMERGETYPE margeType;
    uint8_t invertBack;
    IMAGEORIENTATION rotationAngle;
} CARDMODEPARAM;
typedef struct {
    int32_t left;
    int32_t top;
    int32_t right;
    int32_t bottom;
} RECT;
typedef struct {
    uint8_t adjust;
    RECT rect;
    UNITTYPE unit;
} EDGECUTPARAM;
typedef struct {
    uint8_t automatic;
    uint8_t specifiedArea;
    SELECTCOLOR color;
    MARGINSIZE margin;
} EDGEFILLPARAM;
typedef struct {
    uint8_t remove;
    int32_t level;
} BLANKREMOVEPARAM;
typedef struct {
    uint8_t execute;
    uint8_t timeout;
    uint8_t feedDelay;
} AUTOCONTINUOUSSCANPARAM;
typedef struct {
    uint8_t execute;
    uint8_t maxNum;
    BARCODE_DIRECTION searchDirection;
    uint8_t retryNum;
    uint8_t specifyArea;
    SCANAREA area;
    uint8_t addStartStopToCodabar;
    BARCODE_TYPE types[15];
    uint16_t typesNum;
} BARCODEPARAMETER;
typedef struct {
    uint8_t execute;
    PATCHCODE_TYPE types[7];
    uint16_t typesNum;
} PATCHCODEPARAMETER;
typedef struct {
    uint8_t autocrop;
    uint8_t deskew;
    uint8_t autoRotate;
    int32_t autoRotateLangId;
    uint8_t detectEndOfPage;
    IMAGEORIENTATION rotateImageAngle;
    MONOTHRESHOLDPARAM monoThreshold;
    COLORTONEPARAM colorTone;
    AUTOCOLORLEVELPARAM autoColorLevel;
    BACKGROUNDREMOVALPARAM backgroundRemoval;
    SMOOTHINGPARAM smoothing;
    COLORDROPPARAM colorDrop;
    THICKTEXTPARAM thickText;
    uint8_t dotTextCombine;
    EDGEENHANCEPARAM edgeEnhance;
    uint8_t reduceNoise;
    DUSTREMOVALPARAM dustRemoval;
    REMOVELINEPARAM lineRemove;
    PUNCHHOLEPARAM punchHoleRemove;
    uint8_t carriersheet;
    CARDMODEPARAM cardMode;
    EDGECUTPARAM edgeCut;
    EDGEFILLPARAM edgeFill;
    BLANKREMOVEPARAM blankRemoval;
    int32_t xferCount;
    uint8_t quietMode;
    AUTOCONTINUOUSSCANPARAM autoContinuousScan;
    uint8_t multifeedDetect;
    BARCODEPARAMETER detectBarcode;
    PATCHCODEPARAMETER detectPatchcode;
    IMAGEMERGETYPE imageMerge;
    uint8_t iccProfile;
} BS_ADVANCEDSCAN;
typedef struct {
    uint32_t resolutionX;
    uint32_t resolutionY;
    COLORTYPE colortype;
    SCANAREAINFO scanAreaInfo;
    int32_t brightness;
    int32_t contrast;
    DUPLEXTYPE duplextype;
    PAPERSOURCESELECT paperSource;
    uint8_t landscapeMode;
    BS_ADVANCEDSCAN enhanced;
} BS_SCANNER_PARAMETERS;
typedef struct {
    void * pDataPtr;
    uint32_t dataSize;
    int32_t resolutionX;
    int32_t resolutionY;
    int32_t bpp;
    int32_t width;
    int32_t height;
    int32_t widthbytes;
    uint8_t isBlankPage;
    uint8_t isScanTerminated;
    IMAGEENHACETERMINATEREASON isImageEnhanceTerminated;
} BS_SCAN_IMAGEDATA;
typedef struct {
    uint16_t bpp;
    int32_t resolutionDpiX;
    int32_t resolutionDpiY;
    int32_t resolutionPpmX;
    int32_t resolutionPpmY;
    int32_t widthPix;
    int32_t heightPix;
    uint32_t widthBytes;
} BS_SCANBMPINFO;
