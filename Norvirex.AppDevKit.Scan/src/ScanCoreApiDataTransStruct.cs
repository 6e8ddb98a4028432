/*
 * Defines the value types that carry settings, capabilities, image results and device identity
 * between managed code and the native scanning library. Each struct uses sequential layout, so its
 * fields are marshalled in declaration order and must match the native definition byte for byte.
 * ScanCoreApiDll passes most of them by ref, so native code can read or fill them in place. One
 * struct, BS_SCANBMPINFO, is returned by value. BS_ADVANCEDSCAN is nested by value inside
 * BS_SCANNER_PARAMETERS, so its layout is part of that struct's layout too.
 */
using System;
using System.Runtime.InteropServices;

namespace Norvirex.AppDevKit.Scan
{
    /// <summary>
    /// The int base gives each CAPSUPPORT field four bytes inside the structs, and the numbers
    /// themselves cross the boundary, so renumbering a member changes its meaning. A zero-filled
    /// capability struct reads every CAPSUPPORT field as UNKNOWN.
    /// </summary>
    public enum CAPSUPPORT: int
    {
        UNKNOWN = 0,
        UNSUPPORT = 1,
        SUPPORT = 2,
    }

    /// <summary>
    /// Inserting, removing or reordering any member here shifts every later offset the native side
    /// reads. That affects this struct and also BS_SCANNER_PARAMETERS, which embeds it as enhanced.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, CharSet = CharSet.Ansi )]
    public struct BS_ADVANCEDSCAN
    {
        /// <summary>
        /// U1 marshals each bool as one byte; without it the default four-byte BOOL marshalling
        /// would move every following field.
        /// </summary>
        [MarshalAs( UnmanagedType.U1 )] public bool autocrop;
        [MarshalAs( UnmanagedType.U1 )] public bool deskew;
        [MarshalAs( UnmanagedType.U1 )] public bool autoRotate;
        public int autoRotateLangId;
        [MarshalAs( UnmanagedType.U1 )] public bool detectEndOfPage;
        public IMAGEORIENTATION rotateImageAngle;
        public MONOTHRESHOLDPARAM monoThreshold;
        public COLORTONEPARAM colorTone;
        public AUTOCOLORLEVELPARAM autoColorLevel;
        public BACKGROUNDREMOVALPARAM backgroundRemoval;
        public SMOOTHINGPARAM smoothing;
        public COLORDROPPARAM colorDrop;
        public THICKTEXTPARAM thickText;
        [MarshalAs( UnmanagedType.U1 )] public bool dotTextCombine;
        public EDGEENHANCEPARAM edgeEnhance;
        [MarshalAs( UnmanagedType.U1 )] public bool reduceNoise;
        public DUSTREMOVALPARAM dustRemoval;
        public REMOVELINEPARAM lineRemove;
        public PUNCHHOLEPARAM punchHoleRemove;
        [MarshalAs( UnmanagedType.U1 )] public bool carriersheet;
        [MarshalAs( UnmanagedType.U1 )] public bool plasticCard;
        public EDGECUTPARAM edgeCut;
        public EDGEFILLPARAM edgeFill;
        public BLANKREMOVEPARAM blankRemoval;
        public int xferCount;
        [MarshalAs( UnmanagedType.U1 )] public bool quietMode;
        [MarshalAs( UnmanagedType.U1 )] public bool multifeedDetect;
        /// <summary>
        /// These private fields still occupy their place in the layout and are marshalled like the
        /// rest, so dropping them would shift imageMerge and iccProfile.
        /// </summary>
        private BARCODEPARAMETER detectBarcode;
        private PATCHCODEPARAMETER detectPatchcode;
        public IMAGEMERGETYPE imageMerge;
        [MarshalAs( UnmanagedType.U1 )] public bool iccProfile;
    };

    /// <summary>
    /// GetPushScanParameter_dll fills this by ref; every field is a nested type, so the size
    /// depends on each of their layouts.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, CharSet = CharSet.Ansi )]
    public struct BS_PUSHSCAN_PARAMETERS
    {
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
        public SKEYINFO_SETTINGSWITCH bleedThroughtRemove;
        public SKEYINFO_DOCROTATE orient;
        public SKEYINFO_SETTINGSWITCH deskew;

        public SKEYINFO_BACKGROUNDREMOVAL backgroundRemove;
    };

    /// <summary>
    /// With default packing, the four-byte int after the two-byte bpp is aligned to four bytes,
    /// leaving two padding bytes after bpp. The struct holds only integer fields, so it marshals
    /// without conversion.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, CharSet = CharSet.Ansi )]
    public struct BS_SCANBMPINFO
    {
        public UInt16 bpp;

        public int resolutionDpiX;

        public int resolutionDpiY;

        public int resolutionPpmX;

        public int resolutionPpmY;

        public int widthPix;

        public int heightPix;

        public UInt32 widthBytes;
    };

    /// <summary>
    /// QueryDeviceCapabilities_dll fills this by ref; the two fixed arrays are inline, so the
    /// struct's size includes them.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, CharSet = CharSet.Ansi )]
    public struct BS_SCANNER_CAPABILITY
    {
        public int scannerCommandVersion;
        public DEVICECATEGORY deviceCategory;
        public OPTICALRESOLUTIONS resolutionOptical;

        /// <summary>
        /// ByValArray stores the 11 uint elements inline as 44 bytes, not as a pointer; SizeConst
        /// must match the native array length.
        /// </summary>
        [MarshalAs( UnmanagedType.ByValArray, SizeConst = 11 )]
        public uint[] resolutionList;

        public SUPPORTCOLORTYPES colorType;
        public DEVICESCANSIZES supportDocSizeMax;
        public DEVICESCANSIZES deviceScanSizeMin;

        /// <summary>
        /// Inline array of 27 PAPERTYPE elements; its total bytes depend on PAPERTYPE's size, so
        /// changing that type moves paperNum and everything after it.
        /// </summary>
        [MarshalAs( UnmanagedType.ByValArray, SizeConst = 27 )]
        public PAPERTYPE[] paperTypeList;

        public uint paperNum;
        public LONGPAPERSIZE logPaperSizeMax;
        public PAPERSOURCESPEC paperSourceSpec;
        public PAPERSETTINGPOSITIONS paperPosition;
        public MARGINSIZE marginSize;
        public CAPSUPPORT autoCrop;
        public AUTODESKEWSUPPORT deskew;
        public CAPSUPPORT autoRotate;
        public CAPSUPPORT detectEndOfPage;
        public CAPSUPPORT rotateImage;
        public MONOTHRESHOLDSUPPORT monoThreshold;
        public CAPSUPPORT grayTone;
        public COLORTONESUPPORT colorTone;
        public AUTOCOLORLEVELSUPPORT autoColorLevel;
        public BACKGROUNDREMOVALSUPPORT backgroundRemoval;
        public SMOOTHINGSUPPORT smoothing;
        public COLORDROPSUPPORT colorDrop;
        public THICKTEXTSUPPORT thickText;
        public CAPSUPPORT dotTextCombine;
        public EDGEENHANCESUPPORT edgeEnhance;
        public CAPSUPPORT reduceNoise;
        public DUSTREMOVALSUPPORT dustRemoval;
        public REMOVELINESUPPORT lineRemove;
        public PUNCHHOLESUPPORT punchHoleRemove;
        public CAPSUPPORT carrierSheet;
        public CAPSUPPORT plasticCard;
        public CAPSUPPORT edgeCut;
        public EDGEFILLSUPPORT edgeFill;
        public BLANKREMOVALSUPPORT blankRemoval;
        public XFERCOUNTSYSTEM xferCount;
        public CAPSUPPORT continuousScan;
        public CAPSUPPORT multifeedDetect;
        public CAPSUPPORT quietMode;
        public BARCODESUPPORT detectBarcode;
        public PATCHCODESUPPORT detectPatchcode;
        public CAPSUPPORT imageMerge;
        public CAPSUPPORT colorProfile;

        /// <summary>
        /// Also marshalled as a single byte.
        /// </summary>
        [MarshalAs( UnmanagedType.U1 )] public bool barcodeUtilitySolution;
    };

    /// <summary>
    /// Passed by ref to StartScanning_dll.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, CharSet = CharSet.Ansi )]
    public struct BS_SCANNER_PARAMETERS
    {
        /// <summary>
        /// 解像度X
        /// </summary>
        public UInt32 resolutionX;

        /// <summary>
        /// 解像度Y
        /// </summary>
        public UInt32 resolutionY;

        /// <summary>
        /// カラータイプ
        /// </summary>
        public COLORTYPE colortype;

        /// <summary>
        /// スキャンエリア
        /// </summary>
        public SCANAREAINFO scanAreaInfo;

        /// <summary>
        /// 輝度
        /// </summary>
        public int brightness;

        /// <summary>
        /// コントラスト
        /// </summary>
        public int contrast;

        /// <summary>
        /// Duplex設定
        /// </summary>
        public DUPLEXTYPE duplextype;

        /// <summary>
        /// 用紙トレイ
        /// </summary>
        public PAPERSOURCESELECT paperSource;

        /// <summary>
        /// 文書の向き
        /// </summary>
        [MarshalAs( UnmanagedType.U1 )] public bool landscapeMode;

        /// <summary>
        /// 高機能設定用パラメータ
        /// </summary>
        public BS_ADVANCEDSCAN enhanced;
    };

    /// <summary>
    /// ReadImageData_dll fills this by ref. pDataPtr is an unmanaged address that the garbage
    /// collector does not track, so the image bytes have to be copied out with dataSize (for
    /// example via Marshal.Copy) to outlive the native buffer.
    /// </summary>
    [ StructLayout( LayoutKind.Sequential, CharSet = CharSet.Ansi )]
    public struct BS_SCAN_IMAGEDATA
    {
        public System.IntPtr pDataPtr;

        public UInt32 dataSize;

        public int resolutionX;

        public int resolutionY;

        public int bpp;

        public int width;

        public int height;

        public int widthbytes;

        [MarshalAs( UnmanagedType.U1 )] public bool isBlankPage;

        [MarshalAs( UnmanagedType.U1 )] public bool isScanTerminated;

        public IMAGEENHACETERMINATEREASON isImageEnhanceTerminated;
    };

    [ StructLayout( LayoutKind.Sequential, CharSet = CharSet.Ansi )]
    public struct BS_SELECT_DEVICE_INFO
    {
        public devif_type typeDeviceIf;

        public devid_type typeDeviceId;

        /// <summary>
        /// ByValTStr reserves 128 characters inline; with CharSet.Ansi that is 128 bytes, and a
        /// longer string is cut to fit including its terminator.
        /// </summary>
        [MarshalAs( UnmanagedType.ByValTStr, SizeConst = 128 )] public string nameDevice;

        [MarshalAs( UnmanagedType.ByValTStr, SizeConst = 128 )] public string addrNetwork;

        /// <summary>
        /// Embedded by value, so UsbId's layout is part of this struct.
        /// </summary>
        public UsbId usbId;

        public UInt32 idLocation;
    };
}
