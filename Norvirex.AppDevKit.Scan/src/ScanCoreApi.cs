/*
 * Wraps a native scanning library behind a managed class: public methods convert SDK types such as
 * DeviceInfo and ScanTicket into the native BS_* structures, call the matching ScanCoreApiDll
 * entry point, and convert the results back. CreateInstance starts the native session and Dispose
 * or the finalizer ends it, and the `initialized` flag records whether there is a session to end.
 * A capability query restarts the native session and reselects the current device before it
 * returns. A scan builds its parameters from the ticket and the device's current capabilities, and
 * push-scan values from the device override them. Pages are then read one at a time into managed
 * byte arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Runtime.Serialization.Json;
using System.Runtime.InteropServices;
using Norvirex.AppDevKit.Common;
using DeviceInfo = Norvirex.AppDevKit.Common.DeviceInfo;
using DeviceCategory = Norvirex.AppDevKit.Common.DeviceCategory;
using DocumentSize = Norvirex.AppDevKit.Common.DocumentSize;
using MeasurementUnit = Norvirex.AppDevKit.Common.MeasurementUnit;
using Resolution = Norvirex.AppDevKit.Common.Resolution;
using RectSize = Norvirex.AppDevKit.Common.RectSize;


namespace Norvirex.AppDevKit.Scan
{
    public class ScanCoreApi : Norvirex.AppDevKit.Scan.ScanCoreApiDll, IDisposable
    {

        #region ScanCoreException

        /// <summary>
        /// Carries the non-zero status code returned by a native call. Methods that return a value
        /// instead of a status throw this exception when the call fails.
        /// </summary>
        public class ScanCoreException : System.Exception
        {
            /// <summary>
            /// The raw native status code, exactly as the failing ScanCoreApiDll call returned it.
            /// </summary>
            public uint ScanCoreErrroCode { get; private set; }
            /// <summary>
            /// Captured in the constructor, so it records where the exception object was created,
            /// which is normally the throw site in this class.
            /// </summary>
            public System.Diagnostics.StackTrace DiagnosticsStackTrace { get; private set; }

            public ScanCoreException(uint ErrorCode)
            {
                ScanCoreErrroCode = ErrorCode;
                DiagnosticsStackTrace = new System.Diagnostics.StackTrace();
            }
        }


        #endregion ScanCoreException

    #region private member

    /// <summary>
    /// Set once so that repeated Dispose calls, or a finalizer after an explicit Dispose, run the
    /// native teardown at most once.
    /// </summary>
    private bool disposed = false;
    /// <summary>
    /// True only between a successful Initialize_dll in CreateInstance and the UnInitialize_dll in
    /// Dispose. The private UnInitialize and Initialize helpers do not touch it.
    /// </summary>
    private bool initialized = false;
    /// <summary>
    /// Kept together with isStiSccess so that Initialize can reopen the native session with the
    /// same arguments CreateInstance used.
    /// </summary>
    private string bundleID;
    private bool isStiSccess;

    #endregion private member


    #region Create and Dispose

    /// <summary>
    /// Always returns a new object, even when Initialize_dll fails. In that case IsInitialized
    /// reports false, the arguments are not stored, and Dispose makes no native teardown call. A
    /// zero return counts as success.
    /// </summary>
    public static ScanCoreApi CreateInstance(string bundleID = null, bool isStiAccess = false)
    {
        ScanCoreApi scanner = new ScanCoreApi();
        if (ScanCoreApiDll.Initialize_dll(bundleID, isStiAccess) == 0)
        {
            scanner.initialized = true;
            scanner.bundleID = bundleID;
            scanner.isStiSccess = isStiAccess;
        }

        return scanner;
    }

    /// <summary>
    /// Releases the native session now and removes this object from the finalizer queue, so the
    /// destructor will not run Dispose(false) later.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Called with either flag value, this method always tears down the native session when one is
    /// open; the disposing argument changes nothing. Marking disposed at the end makes every later
    /// call return at once.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (disposed)
        {
            return;
        }

        if (initialized)
        {
            ScanCoreApiDll.UnInitialize_dll();
            initialized = false;
        }

        disposed = true;
    }

    /// <summary>
    /// Safety net for callers that never call Dispose. It still calls UnInitialize_dll if the
    /// session was opened.
    /// </summary>
    ~ScanCoreApi()
    {
        Dispose(false);
    }

    public bool IsInitialized()
    {
        return initialized;
    }

    #endregion Create and Dispose


    #region Initialize and Select device

    /// <summary>
    /// Ends the native session without clearing `initialized`, so Dispose will still issue its own
    /// UnInitialize_dll afterwards.
    /// </summary>
    private void UnInitialize()
    {
        ScanCoreApiDll.UnInitialize_dll();
    }

    /// <summary>
    /// Reopens the native session with the stored bundleID and isStiSccess values. It returns the
    /// native status but leaves the `initialized` flag as it is.
    /// </summary>
    private uint Initialize()
    {
        return ScanCoreApiDll.Initialize_dll(bundleID, isStiSccess);
    }

    /// <summary>
    /// Converts the SDK description to the native structure (see ConvertDeviceInfo) and passes it
    /// by reference to the DLL. The native status is returned unchanged, with zero meaning success.
    /// </summary>
    public uint SetSelectedDeviceInfo(DeviceInfo selectedDeviceInfo)
    {
        BS_SELECT_DEVICE_INFO devInfo = ConvertDeviceInfo(selectedDeviceInfo);
        return ScanCoreApiDll.SelectDevice_dll(ref devInfo);
    }

    /// <summary>
    /// Reads back the device the native layer currently has selected. A non-zero status throws
    /// ScanCoreException instead of returning a partial value.
    /// </summary>
    public DeviceInfo GetSelectedDeviceInfo()
    {
        BS_SELECT_DEVICE_INFO devInfo = new BS_SELECT_DEVICE_INFO();
        uint result = ScanCoreApiDll.GetSelectedDevInfo_dll(ref devInfo);
        if (result != 0)
        {
            throw new ScanCoreException(result);
        }

        return ConvertDeviceInfo(devInfo);
    }

    /// <summary>
    /// The native call returns non-zero for a connection, and that is mapped to true.
    /// </summary>
    public bool CheckConnection()
    {
        return ScanCoreApiDll.CheckConnection_dll() != 0;
    }

    /// <summary>
    /// On a non-zero status, capability is set to null and the code is returned, and the session is
    /// left alone. On success, the capabilities are converted first. Then the selected device is
    /// saved, the native session is closed and reopened, and that device is selected again. The
    /// statuses of Initialize and SetSelectedDeviceInfo are discarded, so the method returns 0 even
    /// if the reselect fails. GetSelectedDeviceInfo can throw during this step.
    /// </summary>
    public uint QueryDeviceCapabilities(out ScanCapabilities capability)
    {
        BS_SCANNER_CAPABILITY caps = new BS_SCANNER_CAPABILITY();
        uint result = ScanCoreApiDll.QueryDeviceCapabilities_dll(ref caps);
        if (result != 0)
        {
            capability = null;
            return result;
        }

        capability = ConvertScannerCapability(caps);

        // The device has to be read before UnInitialize, because the reselect below needs it once
        // the session has been reopened.
        DeviceInfo devInfo = GetSelectedDeviceInfo();

        UnInitialize();
        Initialize();

        SetSelectedDeviceInfo(devInfo);

        return result;
    }

    /// <summary>
    /// Fetches the settings chosen on the device for a push scan. A non-zero status throws
    /// ScanCoreException.
    /// </summary>
    public BS_PUSHSCAN_PARAMETERS GetPushScanParameter()
    {
        BS_PUSHSCAN_PARAMETERS pushScanParameter = new BS_PUSHSCAN_PARAMETERS();
        uint result = ScanCoreApiDll.GetPushScanParameter_dll(ref pushScanParameter);
        if(result != 0)
        {
            throw new ScanCoreException(result);
        }

        return pushScanParameter;
    }

    /// <summary>
    /// The native call returns non-zero when the ADF reports inserted, and that is mapped to true.
    /// </summary>
    public bool IsAdfInserted()
    {
        return ScanCoreApiDll.IsAdfInserted_dll() != 0;
    }
    
    /// <summary>
    /// Direct pass-through: the caller owns the pProfile buffer, and pSize is passed by reference,
    /// so the native side can read it as the buffer size and write back a size.
    /// </summary>
    public uint GetIccProfile(IntPtr pProfile, ref Int32 pSize)
    {
        return ScanCoreApiDll.GetIccProfile_dll(pProfile, ref pSize);
    }

    #endregion Initialize and Select device


    #region Scanning

    /// <summary>
    /// pushScanInfo stays null unless the ticket is a push scan. Building scanParam queries device
    /// capabilities inside GetAdvancedParameters, so this method can throw before any scan starts.
    /// </summary>
    public uint StartScanning(ScanTicket ticket, out PushScanInfo pushScanInfo)
    {
        pushScanInfo = null;
        BS_SCANNER_PARAMETERS scanParam = ConvertScannerParameters(ticket);
        // For a push scan, the device-side settings replace ticket values, but only for the fields
        // the device marks as changed.
        if (ticket.IsPushScan)
        {
            BS_PUSHSCAN_PARAMETERS pushScan = GetPushScanParameter();
            UpdateScannerParameters(pushScan, ref scanParam);

            pushScanInfo = ConvertPushScanParameter(pushScan);
        }

        return ScanCoreApiDll.StartScanning_dll(ref scanParam);
    }

    /// <summary>
    /// pageNo goes to the native call by reference, so the page index stored in the result is
    /// whatever value the DLL leaves there. The blank-page check comes before the status check, so
    /// a blank page returns an empty ScannedImage even when the status is non-zero. Only non-blank
    /// pages pass through ConvertImage, which frees the native buffer.
    /// </summary>
    public ScannedImage ReadImageData(int pageNo)
    {
        BS_SCAN_IMAGEDATA bsImageData = new BS_SCAN_IMAGEDATA();
        uint result = ScanCoreApiDll.ReadImageData_dll(ref bsImageData, ref pageNo);

        if(bsImageData.isBlankPage)
        {
            return new ScannedImage()
            {
                IsBlank = true,
                PageIndex = pageNo,
            };
        }

        if (result != 0)
        {
            throw new ScanCoreException(result);
        }

        return ConvertImage(bsImageData, pageNo);
    }

    /// <summary>
    /// The native call returns non-zero for a successful abort request, and that is mapped to true.
    /// </summary>
    public Boolean AbortScanning()
    {
        return ScanCoreApiDll.AbortScanning_dll() != 0;
    }

    /// <summary>
    /// Releases the native image buffer for a page. ConvertImage already calls this after copying
    /// the data, so ReadImageData callers have no buffer left to free for non-blank pages.
    /// </summary>
    public void FreeImageData(int pageNo)
    {
        ScanCoreApiDll.FreeImageData_dll(pageNo);
    }

    /// <summary>
    /// Any native status that ConvertScanStatus does not list is reported as StandBy.
    /// </summary>
    public ScanApiStatus GetScanStatus()
    {
        return ConvertScanStatus(ScanCoreApiDll.GetScanStatus_dll());
    }

    /// <summary>
    /// A pass-through that lets callers poll progress on a page while its data is still arriving.
    /// </summary>
    public int GetCurrentReceivedLines(int pageNo)
    {
        return ScanCoreApiDll.GetCurrentReceivedLines_dll(pageNo);
    }

    /// <summary>
    /// Returns the native bitmap information structure without conversion.
    /// </summary>
    public BS_SCANBMPINFO GetScanBitmapImageInfo()
    {
        return ScanCoreApiDll.GetScanBitmapImageInfo_dll();
    }

    #endregion Scanning

    #region private method

    #region Convert DeviceInfo

    /// <summary>
    /// Only ConnectionType.Network takes the network path; every other interface value is encoded
    /// as USB. The USB path puts devinfo.UniqueID into addrNetwork, sets idLocation to 0, and casts
    /// VendorID and ProductID to ushort, which keeps only the low 16 bits: 65541 becomes 5.
    /// </summary>
    private BS_SELECT_DEVICE_INFO ConvertDeviceInfo(DeviceInfo devinfo)
    {
        BS_SELECT_DEVICE_INFO ret = new BS_SELECT_DEVICE_INFO();
        if(devinfo.ConnectionInfo.Interface == ConnectionType.Network)
        {
            ret.typeDeviceIf = devif_type.DEVIF_TYPE_NETWORK;
            ret.typeDeviceId = devid_type.DEVID_TYPE_NETADDR;
            ret.nameDevice = devinfo.ModelName;
            ret.addrNetwork = devinfo.ConnectionInfo.IPAddress;
        }
        else
        {
            UsbId usbid = new UsbId();
            usbid.idVendor = (ushort)(devinfo.ConnectionInfo.VendorID);
            usbid.idProduct = (ushort)(devinfo.ConnectionInfo.ProductID);

            ret.typeDeviceIf = devif_type.DEVIF_TYPE_USB;
            ret.typeDeviceId = devid_type.DEVID_TYPE_USBID;
            ret.nameDevice = devinfo.ModelName;
            ret.usbId = usbid;
            ret.addrNetwork = devinfo.UniqueID;
            ret.idLocation = 0;
        }

        return ret;
    }

    /// <summary>
    /// Reverse conversion. An interface type other than USB or network leaves the connection info
    /// at its defaults. The addrNetwork value on a USB device is not copied back, so the UniqueID
    /// set by the other overload is not restored.
    /// </summary>
    private DeviceInfo ConvertDeviceInfo(BS_SELECT_DEVICE_INFO devinfo)
    {
        Norvirex.AppDevKit.Common.DeviceConnectionInfo ci = new Norvirex.AppDevKit.Common.DeviceConnectionInfo();
        switch(devinfo.typeDeviceIf)
        {
            case devif_type.DEVIF_TYPE_USB:
                ci.Interface = ConnectionType.Usb;
                ci.ProductID = devinfo.usbId.idProduct;
                ci.VendorID = devinfo.usbId.idVendor;
                break;

            case devif_type.DEVIF_TYPE_NETWORK:
                ci.Interface = ConnectionType.Network;
                ci.IPAddress = devinfo.addrNetwork;
                break;
        }

        return new Common.DeviceInfo()
        {
           ModelName = devinfo.nameDevice,
           ConnectionInfo = ci,
        };
    }

    #endregion Convert DeviceInfo

    #region Convert ScannerCapability

    /// <summary>
    /// Builds the SDK capability object from one native snapshot, one helper per field.
    /// SaveFileTypes is a fixed list of PDF, JPG and TIFF whatever the device reports.
    /// ScanPagesSpecifySupport is true whenever xferCount is non-zero.
    /// </summary>
    private ScanCapabilities ConvertScannerCapability(BS_SCANNER_CAPABILITY caps)
    {
        return new ScanCapabilities()
        {
            CommandVersion = (CommandVersion)(caps.commandVersion),
            ModelName = caps.modelName,
            DeviceCategory = ConvertDeviceCategory(caps.deviceCategory),
            PowerSource = GetPowerSource(caps.powerSource),
            SKeyType = GetSKeyType(caps.pushEvent),
            DocumentSizes = GetDocumentSizesDirectory(caps.paperTypeList, (int)caps.paperNum),
            UnavailableResolutionsForEachDocumentSize = GetUnavailableResolutionsForEachDocumentSize(ref caps),
            MaxCustomDocumentSize = GetCustomMaxSize(caps.supportDocSizeMax),
            OpticalResolution = GetOpticalResolution(caps.resolutionOptical),
            Resolutions = GetResolutionList(caps.resolutionList),
            Colors = GetColorList(caps.colorType),
            DuplexSupport = caps.paperSourceSpec.supportPaperSource.adfDuplex,
            DocumentSizesNotSupportedDuplex = GetDocumentSizesNotSupportedDuplex(ref caps),
            SaveFileTypes = new List<FileType>()
            {
                FileType.PDF,
                FileType.JPG,
                FileType.TIFF
            },
            ScanPagesSpecifySupport = ((int)caps.xferCount == 0) ? false : true,
            AvailableCheckDocumentPaperSources = GetPaperSourceList(caps.paperSourceSpec.supportPaperSource),
            AdvancedFunctions = GetAdvancedFunctionList(ref caps),
            UnavailableResolutionsForEachFunction = GetUnavailableResolutions(ref caps),
            UnavailableDocumentSizesForEachFunction = GetUnavailableDocumentSizes(ref caps),
            // POSITION and ScanPaperPotision hold the same values in the same order
            PaperSettingPosition = new ScanPaperSettingPosition()
            {
                FlatbedX = (ScanPaperSettingPosition.ScanPaperPotision)caps.paperPosition.flatbedX, FlatbedY = (ScanPaperSettingPosition.ScanPaperPotision)caps.paperPosition.flatbedY,
                AdfX = (ScanPaperSettingPosition.ScanPaperPotision)caps.paperPosition.adfX, AdfY = (ScanPaperSettingPosition.ScanPaperPotision)caps.paperPosition.adfY,
                CardslotX = (ScanPaperSettingPosition.ScanPaperPotision)caps.paperPosition.cardslotX, CardslotY = (ScanPaperSettingPosition.ScanPaperPotision)caps.paperPosition.cardslotY,
            },
        };
    }

    /// <summary>
    /// DEVICECATEGORY.LASER and COBRA both map to Laser, and any value not listed becomes
    /// Undefined.
    /// </summary>
    private DeviceCategory ConvertDeviceCategory(DEVICECATEGORY deviceCategory)
    {
        switch (deviceCategory)
        {
            case DEVICECATEGORY.DOCUMENTSCANNER:
                return DeviceCategory.Scanner;

            case DEVICECATEGORY.INK:
                return DeviceCategory.InkJet;

            case DEVICECATEGORY.LASER:
            case DEVICECATEGORY.COBRA:
                return DeviceCategory.Laser;

            default:
                return DeviceCategory.Undefined;
        }
    }

    /// <summary>
    /// Adds one entry per flag that is set, in the fixed order AC, bus power, bus power with
    /// capacitor, battery. No flags gives an empty list.
    /// </summary>
    private List<PowerSource> GetPowerSource(SUPPORTPOWERSOURCE powerSource)
    {
        List<PowerSource> ret = new List<PowerSource>();
        if (powerSource.ac)                 { ret.Add(PowerSource.AC); }
        if (powerSource.usb)                { ret.Add(PowerSource.BusPower); }
        if (powerSource.usbWithCapacitor)   { ret.Add(PowerSource.BusPowerWithCapacity); }
        if (powerSource.battery)            { ret.Add(PowerSource.Battery); }
        return ret;
    }

    /// <summary>
    /// Each scan event flag that is set adds one key type, in the fixed order image, OCR, email,
    /// file.
    /// </summary>
    private List<ScanSKeyType> GetSKeyType(SUPPORTSCANEVENT pushEvent)
    {
        List<ScanSKeyType> ret = new List<ScanSKeyType>();
        if (pushEvent.scanToImage)  { ret.Add(ScanSKeyType.ScanToImage); }
        if (pushEvent.scanToOCR)    { ret.Add(ScanSKeyType.ScanToOcr); }
        if (pushEvent.scanToEmail)  { ret.Add(ScanSKeyType.ScanToEmail); }
        if (pushEvent.scanToFile)   { ret.Add(ScanSKeyType.ScanToFile); }
        return ret;
    }

    /// <summary>
    /// Only the first `size` entries of the array count. Each is converted, any size whose enum
    /// value is zero is dropped, and the rest are sorted. The four dictionary entries share one
    /// list object, so a change made through one key shows under all of them.
    /// </summary>
    private Dictionary<ScanPaperSource, List<DocumentSize>> GetDocumentSizesDirectory(PAPERTYPE[] types, int size)
    {
        List<DocumentSize> ret = types.Take(size).Select(i => ConvertDocumentType(i)).Where(i => ((uint)i) != 0).ToList();
        ret.Sort();
        return new Dictionary<ScanPaperSource, List<DocumentSize>>()
        {
            { ScanPaperSource.FB,       ret },
            { ScanPaperSource.ADF,      ret },
            { ScanPaperSource.CardSlot, ret },
            { ScanPaperSource.Auto,     ret }            
        };
    }

    /// <summary>
    /// Uses the whole paperTypeList array, not only the first paperNum entries. When long paper is
    /// listed and has a non-zero maxResolution, every listed resolution above it on either axis is
    /// unavailable. For example, with max 300 and a list of 150, 300 and 600, only 600 dpi is
    /// unavailable. Both long-paper sizes share that one list.
    /// </summary>
    private Dictionary<DocumentSize, List<Resolution>> GetUnavailableResolutionsForEachDocumentSize(ref BS_SCANNER_CAPABILITY caps)
    {
        Dictionary<DocumentSize, List<Resolution>> ret = new Dictionary<DocumentSize, List<Resolution>>();
        if (caps.paperTypeList.Contains(PAPERTYPE.LONGPAPER_NARROW) || caps.paperTypeList.Contains(PAPERTYPE.LONGPAPER_WIDE))
        {
            if(caps.longPaper.maxResolution != 0){
                uint max = caps.longPaper.maxResolution;
                List<Resolution> unavailable = GetResolutionList(caps.resolutionList).Where(x => (x.XDpi > max || x.YDpi > max)).ToList();
                ret.Add(DocumentSize.LongPaperNarrow, unavailable);
                ret.Add(DocumentSize.LongPaperWide, unavailable);
            }
        }
        return ret;
    }

    /// <summary>
    /// Every PAPERTYPE value without its own case, AUTOSIZE included, becomes DocumentSize.None.
    /// </summary>
    private DocumentSize ConvertDocumentType(PAPERTYPE type)
    {
        switch (type)
        {
            case PAPERTYPE.A3: { return DocumentSize.A3; }
            case PAPERTYPE.A4: { return DocumentSize.A4; }
            case PAPERTYPE.A5: { return DocumentSize.A5; }
            case PAPERTYPE.A6: { return DocumentSize.A6; }
            case PAPERTYPE.LEDGER: { return DocumentSize.Ledger; }
            case PAPERTYPE.LEGAL: { return DocumentSize.Legal; }
            case PAPERTYPE.LETTER: { return DocumentSize.Letter; }
            case PAPERTYPE.EXECUTIVE: { return DocumentSize.Executive; }
            case PAPERTYPE.JISB4: { return DocumentSize.B4; }
            case PAPERTYPE.JISB5: { return DocumentSize.B5; }
            case PAPERTYPE.JISB6: { return DocumentSize.B6; }
            case PAPERTYPE.PHOTOL: { return DocumentSize.L; }
            case PAPERTYPE.PHOTO2L: { return DocumentSize.TwoL; }
            case PAPERTYPE.PHOTO: { return DocumentSize.Photo; }
            case PAPERTYPE.INDEXCARD: { return DocumentSize.IndexCard; }
            case PAPERTYPE.POSTCARD: { return DocumentSize.PostCard; }
            case PAPERTYPE.POSTCARD2: { return DocumentSize.PostCard2; }
            case PAPERTYPE.FOLIO: { return DocumentSize.Folio; }
            case PAPERTYPE.INDIALEGAL: { return DocumentSize.IndiaLegal; }
            case PAPERTYPE.MEXICANLEGAL: { return DocumentSize.MexicanLegal; }
            case PAPERTYPE.BCARD60X90: { return DocumentSize.BCard60x90; }
            case PAPERTYPE.BCARD90X60: { return DocumentSize.BCard90x60; }
            case PAPERTYPE.LONGPAPER_NARROW: { return DocumentSize.LongPaperNarrow; }
            case PAPERTYPE.LONGPAPER_WIDE: { return DocumentSize.LongPaperWide; }
            case PAPERTYPE.CUSTOMSIZE: { return DocumentSize.Custom; }
            default: { return DocumentSize.None; }
        }
    }

    /// <summary>
    /// Takes the larger of the simplex and flatbed maxima on each axis. In the millimetre branch
    /// the raw value is divided by 100 before the integer cast, so 21600 becomes 216 and 21650
    /// becomes 216. Any other unit is reported as MilliInch without scaling.
    /// </summary>
    private Norvirex.AppDevKit.Common.RectSize GetCustomMaxSize(DEVICESCANSIZES size)
    {
        if(size.unit == UNITTYPE.MM)
        {
            return new Norvirex.AppDevKit.Common.RectSize()
            {
                Unit = Norvirex.AppDevKit.Common.MeasurementUnit.Millimeter,
                Width = (int)(Math.Max(size.simplex.x, size.flatbed.x) / 100),
                Height = (int)(Math.Max(size.simplex.y, size.flatbed.y) / 100)
            };
        }
        else
        {
            return new Norvirex.AppDevKit.Common.RectSize()
            {
                Unit = Norvirex.AppDevKit.Common.MeasurementUnit.MilliInch,
                Width = (int)Math.Max(size.simplex.x, size.flatbed.x),
                Height = (int)Math.Max(size.simplex.y, size.flatbed.y)
            };
        }
    }

    /// <summary>
    /// Each axis is the larger of the ADF simplex and flatbed optical values. The two axes are
    /// chosen independently, so X and Y may come from different sources.
    /// </summary>
    private Resolution GetOpticalResolution(OPTICALRESOLUTIONS reso)
    {
        return new Resolution()
        {
            XDpi = (Int32)(Math.Max(reso.adfSimplex.x, reso.flatbed.x)),
            YDpi = (Int32)(Math.Max(reso.adfSimplex.y, reso.flatbed.y)),
        };
    }

    /// <summary>
    /// Zero entries are skipped. Each remaining value becomes a square resolution, so the array
    /// 300, 600, 0 gives 300x300 and 600x600.
    /// </summary>
    private List<Resolution> GetResolutionList(UInt32[] list)
    {
        List<Resolution> ret = new List<Resolution>();
        foreach(UInt32 i in list)
        {
            if(i != 0)
            {
                ret.Add(new Resolution()
                {
                    XDpi = (Int32)i,
                    YDpi = (Int32)i
                });
            }
        }
        return ret;
    }

    /// <summary>
    /// errorDiffusion is reported as ScanColor.Gray, and trueGray is reported separately as
    /// TrueGray.
    /// </summary>
    private List<ScanColor> GetColorList(SUPPORTCOLORTYPES color)
    {
        List<ScanColor> ret = new List<ScanColor>();
        if (color.blackAndWhite)    { ret.Add(ScanColor.BlackAndWhite); }
        if (color.errorDiffusion)   { ret.Add(ScanColor.Gray); }
        if (color.trueGray)         { ret.Add(ScanColor.TrueGray); }
        if (color.color24bit)       { ret.Add(ScanColor.Color24bit); }
        if (color.autoColor)        { ret.Add(ScanColor.Auto); }
        return ret;
    }

    /// <summary>
    /// Long-paper sizes are marked as not supporting duplex only when the device reports a
    /// duplexMaxLength of zero. Like the resolution helper, it checks the whole paperTypeList
    /// array.
    /// </summary>
    private List<DocumentSize> GetDocumentSizesNotSupportedDuplex(ref BS_SCANNER_CAPABILITY caps)
    {
        List<DocumentSize> ret = new List<DocumentSize>();
        if (caps.paperTypeList.Contains(PAPERTYPE.LONGPAPER_NARROW) || caps.paperTypeList.Contains(PAPERTYPE.LONGPAPER_WIDE))
        {
            if (caps.longPaper.duplexMaxLength == 0)
            {
                ret.Add(DocumentSize.LongPaperNarrow);
                ret.Add(DocumentSize.LongPaperWide);
            }
        }
        return ret;
    }

    /// <summary>
    /// Auto is always present and always first. ADF is added once even when both ADF simplex and
    /// duplex are supported. The card slot is listed here but maps to SOURCEAUTO in
    /// ConvertPaperSource.
    /// </summary>
    private List<ScanPaperSource> GetPaperSourceList(SUPPORTPAPERSOURCES sources)
    {
        List<ScanPaperSource> ret = new List<ScanPaperSource>(){ ScanPaperSource.Auto }; // Default is added.
        if (sources.adfSimplex || sources.adfDuplex) { ret.Add(ScanPaperSource.ADF); }
        if (sources.flatbed) { ret.Add(ScanPaperSource.FB); }
        if (sources.cardslot) { ret.Add(ScanPaperSource.CardSlot); }
        return ret;
    }

    /// <summary>
    /// Brightness and contrast are always listed. Each other function is added when its device
    /// capability reads SUPPORT, so the list order follows the checks below, not any ranking.
    /// </summary>
    private List<AdvancedFunction> GetAdvancedFunctionList(ref BS_SCANNER_CAPABILITY caps)
    {
        List<AdvancedFunction> ret = new List<AdvancedFunction>()
        {
            AdvancedFunction.AdjustBrightness,
            AdvancedFunction.AdjustContrast
        };

        // Unlike the long-paper helpers, AutoSize is checked only among the first paperNum
        // entries.
        if (caps.paperTypeList.Take((int)caps.paperNum).Contains(PAPERTYPE.AUTOSIZE))
        {
            ret.Add(AdvancedFunction.AutoSize);
        }

        if (caps.autoCrop == CAPSUPPORT.SUPPORT)
        {
            ret.Add(AdvancedFunction.AutoCrop);
        }

        if (caps.deskew.cap == CAPSUPPORT.SUPPORT)
        {
            ret.Add(AdvancedFunction.AutoDeskew);
        }

        if (caps.detectEndOfPage == CAPSUPPORT.SUPPORT)
        {
            ret.Add(AdvancedFunction.DetectPageEnd);
        }

        if (caps.rotateImage == CAPSUPPORT.SUPPORT)
        {
            ret.Add(AdvancedFunction.RotateImage);
        }

        if (caps.monoThreshold.manuanThresholdCap == CAPSUPPORT.SUPPORT)
        {
            ret.Add(AdvancedFunction.AdjustBlackAndWhiteThreshold);
        }

        if (caps.monoThreshold.autoThresholdCap == CAPSUPPORT.SUPPORT)
        {
            ret.Add(AdvancedFunction.AutoAdjustBlackAndWhiteThreshold);
        }

        if (caps.grayTone == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.AdjustGrayTone); }

        // One colour-tone capability unlocks shadow, highlight and gamma, and the check below adds
        // AutoAdjustColorTone for the same capability.
        if (caps.colorTone.cap == CAPSUPPORT.SUPPORT)
        {
            ret.Add(AdvancedFunction.AdjustShadow);
            ret.Add(AdvancedFunction.AdjustHighlight);
            ret.Add(AdvancedFunction.AdjustGamma);
        }


        if (caps.colorTone.cap == CAPSUPPORT.SUPPORT)
        {
            ret.Add(AdvancedFunction.AutoAdjustColorTone);
        }

        // The per-colour device background removal functions are offered only when smoothing-based
        // background removal is unsupported. When it is supported, the code adds BackGroundRemoval
        // further down instead.
        if (caps.smoothing.removeBackgroundCap == CAPSUPPORT.UNSUPPORT)
        {
            if (caps.backgroundRemoval.blackAndWhite.cap == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.DeviceBackGroundRemoval_BW); }
            if (caps.backgroundRemoval.errorDiffusion.cap == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.DeviceBackGroundRemoval_ED); }
            if (caps.backgroundRemoval.trueGray.cap == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.DeviceBackGroundRemoval_TG); }
            if (caps.backgroundRemoval.color24bit.cap == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.DeviceBackGroundRemoval_CL); }
            
        }

        if (caps.smoothing.bleedThroughCap == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.BleedThroughRemoval); }
        if (caps.smoothing.removeBackgroundCap == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.BackGroundRemoval); }

        if (caps.colorDrop.cap == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.SpecifyDropOutColor); }
        if (caps.thickText.cap == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.ThickText); }
        if (caps.dotTextCombine == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.DotTextCombine); }
        if (caps.edgeEnhance.cap == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.EdgeEnhance); }

        if (caps.reduceNoise == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.ReduceNoise); }
        // ReduceNoise is added for either the reduceNoise or the dustRemoval capability, so it
        // appears twice when the device supports both.
        if (caps.dustRemoval.cap == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.ReduceNoise); }

        if (caps.lineRemove.cap == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.LineRemoval); }
        if (caps.punchHoleRemove.cap == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.PunchHoleRemoval); }

        if (caps.carrierSheet == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.CarrierSheetMode); }

        // cardMode holds a single value, so at most one of the two plastic-card functions is
        // added.
        if (caps.cardMode == CardModeType.AutoSizeInADF) { ret.Add(AdvancedFunction.PlasticCardModeAutoSizeInADF); }
        if (caps.cardMode == CardModeType.AutoSizeInSlot) { ret.Add(AdvancedFunction.PlasticCardModeAutoSizeInSlot); }

        if (caps.edgeCut.cap == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.EdgeCut); }
        if (caps.edgeFill.specifiedArea.cap == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.EdgeFill); }

        if (caps.blankRemoval.cap == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.AutoDiscardBlank); }

        // Uses the same rule as ScanPagesSpecifySupport: any non-zero xferCount counts as support.
        if (((int)(caps.xferCount)) != 0) { ret.Add(AdvancedFunction.SingleScan); }

        if (caps.autoContinuousScan.support) { ret.Add(AdvancedFunction.ContinuousScan); }

        if (caps.multifeedDetect == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.DoubleFeedDetection); }
        if (caps.imageMerge == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.Completion2in1); }

        if (caps.colorProfile == CAPSUPPORT.SUPPORT) { ret.Add(AdvancedFunction.GetColorProfile); }

        //Barcode Utility Setting
        if(caps.barcodeUtilitySolution)
        {
            // The barcode function depends on a plain boolean in the capability block, not on a
            // CAPSUPPORT value.
            ret.Add(AdvancedFunction.BarcodeUtilitySupport);
        }

        return ret;
    }

    /// <summary>
    /// Adds an entry for each function that has a non-zero resolution ceiling. The entry holds
    /// every listed square resolution above that ceiling, so a ceiling of 0 means no limit and no
    /// entry.
    /// </summary>
    private Dictionary<AdvancedFunction, List<Resolution>> GetUnavailableResolutions(ref BS_SCANNER_CAPABILITY caps)
    {
        Dictionary<AdvancedFunction, List<Resolution>> ret = new Dictionary<AdvancedFunction, List<Resolution>>();

        if (caps.autoSizeMaxResolution != 0) {
            uint max = caps.autoSizeMaxResolution;
            List<Resolution> unavailable = GetResolutionList(caps.resolutionList).Where(x => (x.XDpi > max || x.YDpi > max)).ToList();
            ret.Add(AdvancedFunction.AutoSize, unavailable);
        }

        if (caps.deskew.maxResolution != 0)
        {
            uint max = caps.deskew.maxResolution;
            List<Resolution> unavailable = GetResolutionList(caps.resolutionList).Where(x => (x.XDpi > max || x.YDpi > max)).ToList();
            ret.Add(AdvancedFunction.AutoDeskew, unavailable);
        }

        return ret;
    }

    /// <summary>
    /// When edge cut works only with auto size, every fixed document size the device lists is
    /// unavailable for EdgeCut. The list is built with the same take, filter and sort steps as
    /// GetDocumentSizesDirectory.
    /// </summary>
    private Dictionary<AdvancedFunction, List<DocumentSize>> GetUnavailableDocumentSizes(ref BS_SCANNER_CAPABILITY caps)
    {
        Dictionary<AdvancedFunction, List<DocumentSize>> ret = new Dictionary<AdvancedFunction, List<DocumentSize>>();

        if (caps.edgeCut.cap == CAPSUPPORT.SUPPORT && caps.edgeCut.autoSizeOnly)
        {
            List<DocumentSize> unavailable = caps.paperTypeList.Take((int)caps.paperNum).Select(i => ConvertDocumentType(i)).Where(i => ((uint)i) != 0).ToList();
            unavailable.Sort();
            ret.Add(AdvancedFunction.EdgeCut, unavailable);
        }

        return ret;
    }

    #endregion Convert ScannerCapability

    #region Convert ScannerParamter
    /// <summary>
    /// The ticket's duplex setting maps as follows: TwoSidedLandscape becomes DUPLEX_SHORT,
    /// TwoSidedPortrait becomes DUPLEX_LONG, and anything else becomes SIMPLEX. The enhanced block
    /// comes from GetAdvancedParameters, which queries the device and can throw.
    /// </summary>
    private BS_SCANNER_PARAMETERS ConvertScannerParameters(ScanTicket ticket)
    {
        return new BS_SCANNER_PARAMETERS()
        {
            resolutionX = (UInt32)ticket.ScanResolution.XDpi,
            resolutionY = (UInt32)ticket.ScanResolution.YDpi,
            colortype = ConvertColorType(ticket.ColorType),
            scanAreaInfo = GetScanAreaInfo(ticket.DocumentSize, ticket.Area, ticket.AdvancedSetting.AutoSize),
            brightness = ticket.ImageQualitySetting.Brightness,
            contrast = ticket.ImageQualitySetting.Contrast,
            duplextype = ticket.ScanDuplex == Duplex.TwoSidedLandscape ? DUPLEXTYPE.DUPLEX_SHORT : (ticket.ScanDuplex == Duplex.TwoSidedPortrait ? DUPLEXTYPE.DUPLEX_LONG : DUPLEXTYPE.SIMPLEX),
            paperSource = ConvertPaperSource(ticket.PaperSource),
            enhanced = GetAdvancedParameters(ticket),
        };
    }

    /// <summary>
    /// Both Auto and any value not listed become AUTOCOLOR.
    /// </summary>
    private COLORTYPE ConvertColorType(ScanColor color)
    {
        switch (color)
        {
            case ScanColor.BlackAndWhite: return COLORTYPE.BLACKWHITE;
            case ScanColor.Gray: return COLORTYPE.ERRDIFFUSION;
            case ScanColor.TrueGray: return COLORTYPE.TRUEGRAY;
            case ScanColor.Color24bit: return COLORTYPE.COLOR24BIT;
            case ScanColor.Auto: return COLORTYPE.AUTOCOLOR;
            default: return COLORTYPE.AUTOCOLOR;
        }
    }

    /// <summary>
    /// The auto flag wins over everything else: it forces AUTOSIZE and returns before the area or
    /// custom size is read. areaSelected becomes true only when a custom size is present. A
    /// selected area alone copies its rectangle but leaves areaSelected false.
    /// </summary>
    private SCANAREAINFO GetScanAreaInfo(ScanDocument docs, ScanArea area, Boolean auto)
    {
        SCANAREAINFO ret = new SCANAREAINFO()
        {
            papertype = ConvertPaperType(docs.SizeType),
            areaSelected = false,
        };
        if(auto)
        {
            ret.papertype = PAPERTYPE.AUTOSIZE;
            return ret;
        }

        if (area != null)
        {
            // MilliInch is sent as UNITTYPE.INCH with the numbers unchanged. A unit not listed
            // here leaves selectArea at its defaults.
            switch (area.Unit)
            {
                case ScanArea.ScanUnit.Millimeter:
                    ret.selectArea.width = area.Width;
                    ret.selectArea.height = area.Height;
                    ret.selectArea.offsetX = area.X;
                    ret.selectArea.offsetY = area.Y;
                    ret.selectArea.unit = UNITTYPE.MM;
                    break;
                case ScanArea.ScanUnit.MilliInch:
                    ret.selectArea.width = area.Width;
                    ret.selectArea.height = area.Height;
                    ret.selectArea.offsetX = area.X;
                    ret.selectArea.offsetY = area.Y;
                    ret.selectArea.unit = UNITTYPE.INCH;
                    break;                
                case ScanArea.ScanUnit.Pixel:
                    ret.selectArea.width = area.Width;
                    ret.selectArea.height = area.Height;
                    ret.selectArea.offsetX = area.X;
                    ret.selectArea.offsetY = area.Y;
                    ret.selectArea.unit = UNITTYPE.PIXEL;
                    break;
            }
        }
        
        if (docs.CustomSize != null)
        {
            ret.areaSelected = true;
            // Here too MilliInch maps to UNITTYPE.INCH. Any other unit leaves customPaperSize
            // empty even though areaSelected is already true.
            switch (docs.CustomSize.Unit)
            {
                case MeasurementUnit.Millimeter:
                    ret.customPaperSize.size.x = (uint)docs.CustomSize.Width;
                    ret.customPaperSize.size.y = (uint)docs.CustomSize.Height;
                    ret.customPaperSize.unit = UNITTYPE.MM;
                    break;
                case MeasurementUnit.MilliInch:
                    ret.customPaperSize.size.x = (uint)docs.CustomSize.Width;
                    ret.customPaperSize.size.y = (uint)docs.CustomSize.Height;
                    ret.customPaperSize.unit = UNITTYPE.INCH;
                    break;
            }
        }

        return ret;
    }

    /// <summary>
    /// None asks the device for auto size. Any DocumentSize not listed falls back to DEVICEMAX.
    /// </summary>
    private PAPERTYPE ConvertPaperType(DocumentSize document)
    {
        switch (document)
        {
            case DocumentSize.None: { return PAPERTYPE.AUTOSIZE; }
            case DocumentSize.A3: { return PAPERTYPE.A3; }                      
            case DocumentSize.A4: { return PAPERTYPE.A4; }                      
            case DocumentSize.A5: { return PAPERTYPE.A5; }                      
            case DocumentSize.A6: { return PAPERTYPE.A6; }                      
            case DocumentSize.B4: { return PAPERTYPE.JISB4; }                   
            case DocumentSize.B5: { return PAPERTYPE.JISB5; }                   
            case DocumentSize.B6: { return PAPERTYPE.JISB6; }                   
            case DocumentSize.Ledger: { return PAPERTYPE.LEDGER; }              
            case DocumentSize.Legal: { return PAPERTYPE.LEGAL; }                
            case DocumentSize.Letter: { return PAPERTYPE.LETTER; }              
            case DocumentSize.Executive: { return PAPERTYPE.EXECUTIVE; }
            case DocumentSize.L: { return PAPERTYPE.PHOTOL; }                   
            case DocumentSize.TwoL: { return PAPERTYPE.PHOTO2L; }               
            case DocumentSize.BCard60x90: { return PAPERTYPE.BCARD60X90; }      
            case DocumentSize.PostCard: { return PAPERTYPE.POSTCARD; }          
            case DocumentSize.Custom: { return PAPERTYPE.CUSTOMSIZE; }          
            case DocumentSize.Photo: { return PAPERTYPE.PHOTO; }                
            case DocumentSize.IndexCard: { return PAPERTYPE.INDEXCARD; }        
            case DocumentSize.PostCard2: { return PAPERTYPE.POSTCARD2; }        
            case DocumentSize.BCard90x60: { return PAPERTYPE.BCARD90X60; }      
            case DocumentSize.Folio: { return PAPERTYPE.FOLIO; }                
            case DocumentSize.MexicanLegal: { return PAPERTYPE.MEXICANLEGAL; }  
            case DocumentSize.IndiaLegal: { return PAPERTYPE.INDIALEGAL; }      
            case DocumentSize.LongPaperNarrow: { return PAPERTYPE.LONGPAPER_NARROW; }
            case DocumentSize.LongPaperWide: { return PAPERTYPE.LONGPAPER_WIDE; }
            default: { return PAPERTYPE.DEVICEMAX; }
        }
    }

    /// <summary>
    /// Only Auto, ADF and FB have their own cases, so CardSlot and any other source become
    /// SOURCEAUTO.
    /// </summary>
    private PAPERSOURCESELECT ConvertPaperSource(ScanPaperSource source)
    {
        switch (source)
        {
            case ScanPaperSource.Auto: { return PAPERSOURCESELECT.SOURCEAUTO; }
            case ScanPaperSource.ADF: { return PAPERSOURCESELECT.ADF; }
            case ScanPaperSource.FB: { return PAPERSOURCESELECT.FLATBED; }
            default: { return PAPERSOURCESELECT.SOURCEAUTO; }
        }
    }

    /// <summary>
    /// Queries the device capabilities again on every call, and a non-zero status throws
    /// ScanCoreException, so StartScanning fails before any scan is sent. Each ticket setting is
    /// then copied into the native advanced block, and device capabilities decide which form some
    /// of them take.
    /// </summary>
    private BS_ADVANCEDSCAN GetAdvancedParameters(ScanTicket ticket)
    {
        BS_SCANNER_CAPABILITY caps = new BS_SCANNER_CAPABILITY();
        UInt32 result = ScanCoreApiDll.QueryDeviceCapabilities_dll(ref caps);
        if (result != 0)
        {
            throw new ScanCoreException(result);
        }
        
        BS_ADVANCEDSCAN param = new BS_ADVANCEDSCAN();

        // Image Quality
        if (caps.monoThreshold.manuanThresholdCap == CAPSUPPORT.SUPPORT)
        {
            param.monoThreshold.customThreshold = true;
            param.monoThreshold.manualLevel = ticket.ImageQualitySetting.BWThreashold;
        }

        // Auto tone turns custom tone off. Manual tone values are sent only when the device
        // reports colour-tone support, so without that support the brightness and contrast travel
        // only in the base parameters.
        if (ticket.ImageQualitySetting.AutoColorTone)
        {
            param.colorTone.autoTone = true;
            param.colorTone.customTone = false;
        }
        else
        {
            param.colorTone.autoTone = false;
            if (caps.colorTone.cap == CAPSUPPORT.SUPPORT)
            {
                param.colorTone.customTone = true;
                param.colorTone.manualBrightness = ticket.ImageQualitySetting.Brightness;
                param.colorTone.manualContrast = ticket.ImageQualitySetting.Contrast;
                param.colorTone.manualShadow = ticket.ImageQualitySetting.Shadow;
                param.colorTone.manualHighlight = ticket.ImageQualitySetting.Highlight;
                // Gamma is sent as an integer scaled by 100, so 2.2 becomes 220 and 1.05 becomes
                // 105. Anything past two decimal places is cut off by the cast.
                param.colorTone.manualGamma = (int)(ticket.ImageQualitySetting.Gamma * 100);
            }
            else
            {
                param.colorTone.customTone = false;
            }
        }

        param.autoColorLevel.monoColorDetectLevel = ticket.ImageQualitySetting.AutoColor_MonoColorDetectLevel;
        param.autoColorLevel.monoGrayDetectLevel = ticket.ImageQualitySetting.AutoColor_MonoGrayDetectLevel;

        // Color Drop Out
        if (ticket.AdvancedSetting.DropOutColor != Scan.ScanDropColor.None && (int)ticket.AdvancedSetting.DropOutColor != 0)
        {
            param.colorDrop.drop = true;
            param.colorDrop.dropRed = (ticket.AdvancedSetting.DropOutColor == ScanDropColor.Red) ? true : false;
            param.colorDrop.dropGreen = (ticket.AdvancedSetting.DropOutColor == ScanDropColor.Green) ? true : false;
            param.colorDrop.dropBlue = (ticket.AdvancedSetting.DropOutColor == ScanDropColor.Blue) ? true : false;
            param.colorDrop.chromaticColor = (ticket.AdvancedSetting.DropOutColor == ScanDropColor.Chromatic) ? true : false;
            param.colorDrop.custom = (ticket.AdvancedSetting.DropOutColor == ScanDropColor.Custom) ? true : false;
            param.colorDrop.customColor.redVal = ticket.AdvancedSetting.DropOutCustomColor.Red;
            param.colorDrop.customColor.blueVal = ticket.AdvancedSetting.DropOutCustomColor.Blue;
            param.colorDrop.customColor.greenVal = ticket.AdvancedSetting.DropOutCustomColor.Green;
            param.colorDrop.customColor.level = ticket.AdvancedSetting.DropOutCustomColor.Level;
            param.colorDrop.customColor.keepDarkColor = ticket.AdvancedSetting.DropOutCustomColor.KeepDarkColor;
        }

        // Smoothing
        if (ticket.AdvancedSetting.Smoothing.execute)
        {
            // Smoothing types without a case leave both flags false, but the level is still
            // copied.
            switch (ticket.AdvancedSetting.Smoothing.type)
            {
                case ScanSmoothingType.BleedThroughRemoval:
                    param.smoothing.bleedThrough = true;
                    param.smoothing.backgroundRemoval = false;
                    break;
                case ScanSmoothingType.BackgroundandBleedThroughRemoval:
                    param.smoothing.bleedThrough = true;
                    param.smoothing.backgroundRemoval = true;
                    break;
            }
            param.smoothing.level = ticket.AdvancedSetting.Smoothing.level;
        }

        // DeviceBackGround
        if (ticket.AdvancedSetting.DeviceBackGroundRemoval.execute)
        {
            param.backgroundRemoval.remove = true;
            param.backgroundRemoval.level = (UInt32)ticket.AdvancedSetting.DeviceBackGroundRemoval.level;
        }

        // ThickText
        if (ticket.AdvancedSetting.ThickText.execute)
        {
            param.thickText.thickness = true;
            param.thickText.level = (UInt32)ticket.AdvancedSetting.ThickText.level;
        }

        // DotTextCombine
        param.dotTextCombine = ticket.AdvancedSetting.DotTextCombine;

        // EdgeEnhance
        if (ticket.AdvancedSetting.EdgeEnhance.execute)
        {
            param.edgeEnhance.enhance = true;
            param.edgeEnhance.level = (UInt32)ticket.AdvancedSetting.EdgeEnhance.level;
        }

        // NoiseReduction
        if (ticket.AdvancedSetting.ReduceNoise.execute)
        {
            param.reduceNoise = true;
            param.dustRemoval.reduce = true;
            param.dustRemoval.level = (UInt32)ticket.AdvancedSetting.ReduceNoise.level;
        }

        // These four switches are copied straight from the ticket with no capability check.
        param.deskew = ticket.AdvancedSetting.AutoDeskew;
        param.autoRotate = ticket.AdvancedSetting.AutoRotate;
        param.autoRotateLangId = ticket.AdvancedSetting.AutoRotateId;
        param.detectEndOfPage = ticket.AdvancedSetting.DetectPageEnd;

        //Edge Cut
        if (ticket.AdvancedSetting.EdgeCut.execute)
        {
            param.edgeCut.adjust = true;
            // A unit other than millimetre or milli-inch turns edge cut on but leaves the unit and
            // rectangle at their defaults.
            if (ticket.AdvancedSetting.EdgeCut.edge.unit == MeasurementUnit.Millimeter)
            {
                param.edgeCut.unit = UNITTYPE.MM;
                param.edgeCut.rect.top = ticket.AdvancedSetting.EdgeCut.edge.top;
                param.edgeCut.rect.bottom = ticket.AdvancedSetting.EdgeCut.edge.bottom;
                param.edgeCut.rect.left = ticket.AdvancedSetting.EdgeCut.edge.left;
                param.edgeCut.rect.right = ticket.AdvancedSetting.EdgeCut.edge.right;
            }
            else if (ticket.AdvancedSetting.EdgeCut.edge.unit == MeasurementUnit.MilliInch)
            {
                param.edgeCut.unit = UNITTYPE.INCH;
                param.edgeCut.rect.top = ticket.AdvancedSetting.EdgeCut.edge.top;
                param.edgeCut.rect.bottom = ticket.AdvancedSetting.EdgeCut.edge.bottom;
                param.edgeCut.rect.left = ticket.AdvancedSetting.EdgeCut.edge.left;
                param.edgeCut.rect.right = ticket.AdvancedSetting.EdgeCut.edge.right;
            }
        }

        // Edge Fill
        if (ticket.AdvancedSetting.EdgeFill.execute)
        {
            param.edgeFill.specifiedArea = true;
            // As with edge cut, an unknown unit leaves the margin at its defaults while
            // specifiedArea is already true.
            if (ticket.AdvancedSetting.EdgeFill.edge.unit == MeasurementUnit.Millimeter)
            {
                param.edgeFill.margin.unit = UNITTYPE.MM;
                param.edgeFill.margin.top = ticket.AdvancedSetting.EdgeFill.edge.top;
                param.edgeFill.margin.bottom = ticket.AdvancedSetting.EdgeFill.edge.bottom;
                param.edgeFill.margin.left = ticket.AdvancedSetting.EdgeFill.edge.left;
                param.edgeFill.margin.right = ticket.AdvancedSetting.EdgeFill.edge.right;
            }
            else if (ticket.AdvancedSetting.EdgeFill.edge.unit == MeasurementUnit.MilliInch)
            {
                param.edgeFill.margin.unit = UNITTYPE.INCH;
                param.edgeFill.margin.top = ticket.AdvancedSetting.EdgeFill.edge.top;
                param.edgeFill.margin.bottom = ticket.AdvancedSetting.EdgeFill.edge.bottom;
                param.edgeFill.margin.left = ticket.AdvancedSetting.EdgeFill.edge.left;
                param.edgeFill.margin.right = ticket.AdvancedSetting.EdgeFill.edge.right;
            }

            // A fill colour without a case leaves edgeFill.color at its default.
            switch (ticket.AdvancedSetting.EdgeFill.color)
            {
                case ScanFillColor.Black: { param.edgeFill.color = SELECTCOLOR.BLACK; break; }
                case ScanFillColor.White: { param.edgeFill.color = SELECTCOLOR.WHITE; break; }
                case ScanFillColor.NearByColor: { param.edgeFill.color = SELECTCOLOR.NEARBYCOLOR; break; }
            }
        }

        // BlankPageRemoval
        param.blankRemoval.remove = ticket.AdvancedSetting.AutoDiscardBlank;
        // The blank-removal level is copied even when removal is switched off.
        param.blankRemoval.level = ticket.AdvancedSetting.AutoDiscardBlankLevel;

        // Image Orientation
        param.rotateImageAngle = ConvertRotateDegree(ticket.AdvancedSetting.Degree);

        // DoubleSheetDetect
        switch (ticket.AdvancedSetting.DoubleFeedDetection)
        {
            // Only ultrasonic detection enables multifeed detection. Every other setting leaves it
            // false.
            case ScanDoubleFeedDetection.UltraSonic: { param.multifeedDetect = true; break; }
        }

        // Image Merge
        param.imageMerge = (IMAGEMERGETYPE)ticket.AdvancedSetting.Completion2in1;
        param.carriersheet = ticket.AdvancedSetting.CarrierSheetMode;

        //Plastic Card Scan
        param.cardMode.execute = ticket.AdvancedSetting.PlasticCardMode.execute;
        param.cardMode.invertBack = ticket.AdvancedSetting.PlasticCardMode.invertBack;
        // Card mode gets its own copy of the merge type and rotation, because the global values
        // are reset below whenever card mode runs.
        param.cardMode.margeType = (IMAGEMERGETYPE)ticket.AdvancedSetting.Completion2in1;
        param.cardMode.rotationAngle = ConvertRotateDegree(ticket.AdvancedSetting.Degree);

        // When card mode is on, the global rotation and merge are forced to ROT0 and MERGE_NONE.
        // The ticket's values then apply only through the cardMode fields set above.
        if (param.cardMode.execute)
        {
            param.rotateImageAngle = IMAGEORIENTATION.ROT0;
            param.imageMerge = IMAGEMERGETYPE.MERGE_NONE;
        }

        // Auto Crop
        param.autocrop = ticket.AdvancedSetting.AutoCrop;

        //Color Profile
        param.iccProfile = ticket.ImageQualitySetting.ColorProfile;

        return param;
    }

    /// <summary>
    /// Unlisted native statuses fall back to StandBy, so callers cannot tell an unknown state from
    /// a real idle state.
    /// </summary>
    private ScanApiStatus ConvertScanStatus(SCANAPISTATUS scanStatus)
    {
        switch (scanStatus)
        {
            case SCANAPISTATUS.STANDBY:         { return ScanApiStatus.StandBy; }
            case SCANAPISTATUS.WAITINGNEXTPAGE: { return ScanApiStatus.WaitingNextPage; }
            case SCANAPISTATUS.RECEIVING:       { return ScanApiStatus.Receiving; }
            case SCANAPISTATUS.XFERREADY:       { return ScanApiStatus.XferReady; }
            case SCANAPISTATUS.ALLEND:          { return ScanApiStatus.AllEnd; }
            default: { return ScanApiStatus.StandBy; }
        }
    }

    /// <summary>
    /// Copies dataSize bytes from the native pointer into a new managed array, then frees the
    /// page's native buffer. From then on the returned image owns its only copy of the data. The
    /// offsets are always zero.
    /// </summary>
    private ScannedImage ConvertImage(BS_SCAN_IMAGEDATA bsImageData, int page)
    {
        byte[] imageByteData = new byte[bsImageData.dataSize];
        Marshal.Copy(bsImageData.pDataPtr, imageByteData, 0, (int)bsImageData.dataSize);

        FreeImageData(page);
        return new ScannedImage()
        {
            OriginalMemory = new ScannedImage.ScanImageMemoryFormat()
            {
                BytesPerRow = bsImageData.widthbytes,
                WidthPixel = bsImageData.width,
                HeightPixel = bsImageData.height,
                BitDepth = bsImageData.bpp,
                XOffsetPixel = 0,
                YOffsetPixel = 0,
                XResolution = bsImageData.resolutionX,
                YResolution = bsImageData.resolutionY,
                Data = imageByteData
            },

            PageIndex = page,
        };
    }
    #endregion Convert ScannerParameter

    #region Convert Push Scan Parameter

    /// <summary>
    /// Each block overwrites a field of scanParam only when the device marks that setting as
    /// changed. The colour type is handled first, because the background-removal, brightness and
    /// contrast branches below read scanParam.colortype and must see the colour the device chose.
    /// </summary>
    private void UpdateScannerParameters(BS_PUSHSCAN_PARAMETERS pushScanParam, ref BS_SCANNER_PARAMETERS scanParam)
    {
        if(pushScanParam.colorType.changed)
        {
            scanParam.colortype = pushScanParam.colorType.colorType;
        }

        if(pushScanParam.autocrop.changed)
        {
            scanParam.enhanced.autocrop = pushScanParam.autocrop.switchState;
        }
        
        // With smoothing-based background removal supported and no prescanning timing, the device
        // switch turns on both bleed-through and background smoothing, and the level is rescaled
        // by ConvertBackgroundRemovalLevel. Otherwise the device's own removal is used and the raw
        // level is copied. GetScanCapabilities can throw here.
        if(pushScanParam.backgroundRemove.status.changed)
        {
            BS_SCANNER_CAPABILITY caps = GetScanCapabilities();
            if (caps.smoothing.removeBackgroundCap == CAPSUPPORT.SUPPORT && !IsPrescanningPushScan(pushScanParam.scanTiming))
            {
                scanParam.enhanced.smoothing.bleedThrough = pushScanParam.backgroundRemove.status.switchState;
                scanParam.enhanced.smoothing.backgroundRemoval = pushScanParam.backgroundRemove.status.switchState;
                if(pushScanParam.backgroundRemove.removeBackgroundLevel.changed)
                {
                    scanParam.enhanced.smoothing.level = ConvertBackgroundRemovalLevel(
                        caps.backgroundRemoval,
                        scanParam.colortype,
                        pushScanParam.backgroundRemove.removeBackgroundLevel.value);
                }
            }
            else
            {
                scanParam.enhanced.backgroundRemoval.remove = pushScanParam.backgroundRemove.status.switchState;
                if (pushScanParam.backgroundRemove.removeBackgroundLevel.changed)
                {
                    scanParam.enhanced.backgroundRemoval.level = (uint)pushScanParam.backgroundRemove.removeBackgroundLevel.value;
                }
            }
        }

        if (pushScanParam.blankRemoval.changed)
        {
            scanParam.enhanced.blankRemoval.remove = pushScanParam.blankRemoval.switchState;
        }

        if (pushScanParam.bleedThroughtRemove.changed)
        {
            scanParam.enhanced.smoothing.bleedThrough = pushScanParam.bleedThroughtRemove.switchState;
        }

        // For colours other than black-and-white and error diffusion, on a device with colour-tone
        // support, brightness goes into the custom tone block and turns custom tone on. Otherwise
        // it replaces the base brightness. Contrast below follows the same rule.
        if (pushScanParam.brightness.changed)
        {
            BS_SCANNER_CAPABILITY caps = GetScanCapabilities();
            if (!IsBinaryColorType(scanParam.colortype) && caps.colorTone.cap == CAPSUPPORT.SUPPORT)
            {
                scanParam.enhanced.colorTone.customTone = true;
                scanParam.enhanced.colorTone.manualBrightness = pushScanParam.brightness.value;
            }
            else
            {
                scanParam.brightness = pushScanParam.brightness.value;
            }
        }

        if (pushScanParam.contrast.changed)
        {
            BS_SCANNER_CAPABILITY caps = GetScanCapabilities();
            if (!IsBinaryColorType(scanParam.colortype) && caps.colorTone.cap == CAPSUPPORT.SUPPORT)
            {
                scanParam.enhanced.colorTone.customTone = true;
                scanParam.enhanced.colorTone.manualContrast = pushScanParam.contrast.value;
            }
            else
            {
                scanParam.contrast = pushScanParam.contrast.value;
            }
        }

        if(pushScanParam.deskew.changed)
        {
            scanParam.enhanced.deskew = pushScanParam.deskew.switchState;
        }

        if(pushScanParam.duplexType.changed)
        {
            scanParam.duplextype = pushScanParam.duplexType.duplexType;
        }

        // autoRotate is always copied. The angle changes only for exactly 0, 90, 180 or 270, and
        // any other degree keeps the value taken from the ticket.
        if(pushScanParam.orient.changed)
        {
            scanParam.enhanced.autoRotate = pushScanParam.orient.rotateParam.autoRotate;
            switch (pushScanParam.orient.rotateParam.degree)
            {
                case 0:
                    scanParam.enhanced.rotateImageAngle = IMAGEORIENTATION.ROT0;
                    break;

                case 90:
                    scanParam.enhanced.rotateImageAngle = IMAGEORIENTATION.ROT90;
                    break;

                case 180:
                    scanParam.enhanced.rotateImageAngle = IMAGEORIENTATION.ROT180;
                    break;

                case 270:
                    scanParam.enhanced.rotateImageAngle = IMAGEORIENTATION.ROT270;
                    break;
            }
        }

        if(pushScanParam.paperType.changed)
        {
            scanParam.scanAreaInfo.papertype = pushScanParam.paperType.paperType;
        }

        // Each axis is overridden separately, and only when the device gives an explicit value
        // rather than automatic dpi. With automatic dpi the ticket's resolution stays.
        if(pushScanParam.resolution.changed.x)
        {
            if (pushScanParam.resolution.autoDpi.x == false)
            {
                scanParam.resolutionX = pushScanParam.resolution.dpi.x;
            }
        }

        if (pushScanParam.resolution.changed.y)
        {
            if (pushScanParam.resolution.autoDpi.y == false)
            {
                scanParam.resolutionY = pushScanParam.resolution.dpi.y;
            }
        }
    }

    /// <summary>
    /// Counts as prescanning only when the timing is marked changed. An unchanged timing field is
    /// ignored whatever its value.
    /// </summary>
    private bool IsPrescanningPushScan(SKEYINFO_SCANTIMING skey)
    {
        return (skey.changed && skey.scanTiming == SCANTIMING.PRESCANNING);
    }

    /// <summary>
    /// An unchanged file type means the SDK settings drive the output: ScanWithDeviceParameters is
    /// false and FileSettings is null. A changed file type copies the device's file format, JPEG
    /// level, split rule and TIFF compression. In both cases the colour is looked up in
    /// colorTypeDic, and any duplex type other than SIMPLEX counts as duplex.
    /// </summary>
    private PushScanInfo ConvertPushScanParameter(BS_PUSHSCAN_PARAMETERS pushScanParam)
    {
        if (pushScanParam.fileType.changed == false)
        {
            PushScanInfo info = new PushScanInfo()
            {
                ScanWithDeviceParameters = false,
                HasUnsupportedParameters = false,
                IsDuplex = ((pushScanParam.duplexType.duplexType == DUPLEXTYPE.SIMPLEX) ? false : true),
            };
            PushScanInfo.colorType colorType = PushScanInfo.colorType.Color24Bit;
            colorTypeDic.TryGetValue(pushScanParam.colorType.colorType, out colorType);
            info.ColorType = colorType;
            info.FileSettings = null;
            return info;
        }
        else
        {
            PushScanInfo info = new PushScanInfo()
            {
                ScanWithDeviceParameters = true,
                HasUnsupportedParameters = false,
                IsDuplex = ((pushScanParam.duplexType.duplexType == DUPLEXTYPE.SIMPLEX) ? false : true),
                FileSettings = new PushScanInfo.OutputFileSettings(),
            };

            // The four PDF variants all map to OutputFileType.PDF and differ only by the PDFOption
            // flag that is set. A file type not listed leaves FileType at its default.
            switch (pushScanParam.fileType.fileType)
            {
                case FILETYPE.BMP:
                    info.FileSettings.FileType = PushScanInfo.OutputFileType.Bitmap;
                    break;

                case FILETYPE.HIGHCOMPRESSION_PDF:
                    info.FileSettings.FileType = PushScanInfo.OutputFileType.PDF;
                    info.FileSettings.PDFOption = new PushScanInfo.PDFOption()
                    {
                        HighCompression = true,
                    };
                    break;

                case FILETYPE.HTML:
                    info.FileSettings.FileType = PushScanInfo.OutputFileType.HTML;
                    break;

                case FILETYPE.IMAGE_PDF:
                    info.FileSettings.FileType = PushScanInfo.OutputFileType.PDF;
                    info.FileSettings.PDFOption = new PushScanInfo.PDFOption()
                    {
                        Image = true,
                    };
                    break;

                case FILETYPE.JPEG:
                    info.FileSettings.FileType = PushScanInfo.OutputFileType.Jpeg;

                    break;

                case FILETYPE.PNG:
                    info.FileSettings.FileType = PushScanInfo.OutputFileType.Png;
                    break;

                case FILETYPE.RTF:
                    info.FileSettings.FileType = PushScanInfo.OutputFileType.RTF;
                    break;

                case FILETYPE.SEARCHABLE_PDF:
                    info.FileSettings.FileType = PushScanInfo.OutputFileType.PDF;
                    info.FileSettings.PDFOption = new PushScanInfo.PDFOption()
                    {
                        Searchable = true,
                    };
                    break;

                case FILETYPE.SECURE_PDF:
                    info.FileSettings.FileType = PushScanInfo.OutputFileType.PDF;
                    info.FileSettings.PDFOption = new PushScanInfo.PDFOption()
                    {
                        Secure = true,
                    };
                    break;

                case FILETYPE.TIFF:
                    info.FileSettings.FileType = PushScanInfo.OutputFileType.Tiff;
                    break;

                case FILETYPE.TXT:
                    info.FileSettings.FileType = PushScanInfo.OutputFileType.Txt;
                    break;

                case FILETYPE.XPS:
                    info.FileSettings.FileType = PushScanInfo.OutputFileType.XPS;
                    break;
            }


            if (pushScanParam.fileType.jpgSizeLevel.changed)
            {
                info.FileSettings.JpegSizeLevel = pushScanParam.fileType.jpgSizeLevel.value;
            }

            // One-page and two-page splits use a fixed SplitPageNum of 1 or 2, while blank-page
            // and page-count splits take the device's splitPageNum. UNSUPPORTED_MULTIPAGE and any
            // value not listed leave SplitOption unset.
            switch (pushScanParam.fileType.splitFile.splitFileType)
            {
                case SPLITFILETYPE.MULTIPAGE_FORMAT:
                    info.FileSettings.SplitOption = new PushScanInfo.FileSplitOption()
                    {
                        FileSplit = PushScanInfo.FileSplitType.NoSplit,
                    };
                    break;

                case SPLITFILETYPE.ONE_PAGE:
                    info.FileSettings.SplitOption = new PushScanInfo.FileSplitOption()
                    {
                        FileSplit = PushScanInfo.FileSplitType.PageNumSpecified,
                        SplitPageNum = 1,
                    };
                    break;

                case SPLITFILETYPE.TWO_PAGE:
                    info.FileSettings.SplitOption = new PushScanInfo.FileSplitOption()
                    {
                        FileSplit = PushScanInfo.FileSplitType.PageNumSpecified,
                        SplitPageNum = 2,
                    };
                    break;

                case SPLITFILETYPE.BLANK_PAGE:
                    info.FileSettings.SplitOption = new PushScanInfo.FileSplitOption()
                    {
                        FileSplit = PushScanInfo.FileSplitType.BlankPage,
                        SplitPageNum = pushScanParam.fileType.splitFile.splitPageNum
                    };

                    break;

                case SPLITFILETYPE.PAGE_NUM:
                    info.FileSettings.SplitOption = new PushScanInfo.FileSplitOption()
                    {
                        FileSplit = PushScanInfo.FileSplitType.PageNumSpecified,
                        SplitPageNum = pushScanParam.fileType.splitFile.splitPageNum
                    };

                    break;

                case SPLITFILETYPE.UNSUPPORTED_MULTIPAGE:
                    // Not supported.
                    break;
            }

            if (pushScanParam.fileType.tiffCompress.changed)
            {
                info.FileSettings.TiffCompress = pushScanParam.fileType.tiffCompress.switchState;
            }

            PushScanInfo.colorType colorType = PushScanInfo.colorType.Color24Bit;
            colorTypeDic.TryGetValue(pushScanParam.colorType.colorType, out colorType);
            info.ColorType = colorType;
            return info;
        }
    }

    /// <summary>
    /// Maps native colour types to the push-scan enum. Its six entries include COLOR256, which
    /// ConvertColorType never produces for a ticket.
    /// </summary>
    private Dictionary<COLORTYPE, PushScanInfo.colorType> colorTypeDic = new Dictionary<COLORTYPE, PushScanInfo.colorType>()
    {
        { COLORTYPE.AUTOCOLOR, PushScanInfo.colorType.AutoColor },
        { COLORTYPE.BLACKWHITE, PushScanInfo.colorType.BlackWhite },
        { COLORTYPE.ERRDIFFUSION, PushScanInfo.colorType.ErrDiffusion },
        { COLORTYPE.TRUEGRAY, PushScanInfo.colorType.TrueGray },
        { COLORTYPE.COLOR256, PushScanInfo.colorType.Color256 },
        { COLORTYPE.COLOR24BIT, PushScanInfo.colorType.Color24Bit },
    };

    #endregion Convert Push Scan Parameter

    #region Scanner Helper - non-Scanner Extensions

    /// <summary>
    /// Convert seting value to range that device As Absolute.
    /// </summary>
    /// <param name="caps"></param>
    /// <param name="color"></param>
    /// <param name="setLevel"></param>
    /// <returns></returns>
    private int ConvertBackgroundRemovalLevel(BACKGROUNDREMOVALSUPPORT caps, COLORTYPE color, int setLevel)
    {
        // deviceMax is the number of levels the device reports for the active colour's background
        // removal. It is 0 when that colour is unsupported or has no case here, for example
        // AUTOCOLOR.
        int deviceMax;
        switch (color)
        {
            case COLORTYPE.BLACKWHITE:      { deviceMax = (caps.blackAndWhite.cap == CAPSUPPORT.SUPPORT) ? caps.blackAndWhite.level : 0; break; }
            case COLORTYPE.ERRDIFFUSION:    { deviceMax = (caps.errorDiffusion.cap == CAPSUPPORT.SUPPORT) ? caps.errorDiffusion.level : 0; break; }
            case COLORTYPE.TRUEGRAY:        { deviceMax = (caps.trueGray.cap == CAPSUPPORT.SUPPORT) ? caps.trueGray.level : 0; break; }
            case COLORTYPE.COLOR24BIT:      { deviceMax = (caps.color24bit.cap == CAPSUPPORT.SUPPORT) ? caps.color24bit.level : 0; break; }
            default:                        { deviceMax = 0; break; }
        }

        // With fewer than two device levels there is no range to scale, and the divisor deviceMax
        // - 1 would be zero for a single level, so 0 is returned.
        if (deviceMax < 2)
        {
            return 0;
        }
        else
        {
            const int IPC_MAX_LEVEL = smoothingMaxLevel;
            const int IPC_MIN_LEVEL = smoothingMinLevel;
            const int IPC_DEFAULT_CHANGED_VALUE = IPC_MAX_LEVEL - IPC_MIN_LEVEL;
            const int DEVICE_DEFAULT_CHANGED_VALUE = 50;
  
            // Maps the device level onto the 20 to 80 span and then subtracts 50, using integer
            // arithmetic evaluated left to right. With deviceMax 5 and setLevel 2 the result is 20
            // + 60*2/4 - 50 = 0. With setLevel 4 it is 20 + 240/4 - 50 = 30, and with setLevel 0
            // it is -30.
            return (smoothingMinLevel + IPC_DEFAULT_CHANGED_VALUE * setLevel / (deviceMax - 1) - DEVICE_DEFAULT_CHANGED_VALUE);
        }
    }

    /// <summary>
    /// Convert Rotate Degree
    /// </summary>
    /// <param name="degree"></param>
    /// <returns></returns>
    private IMAGEORIENTATION ConvertRotateDegree(RotateDegree degree)
    {
        // Any value outside the four named degrees becomes ROT0.
        switch(degree)
        {
            case RotateDegree.Degree0: { return IMAGEORIENTATION.ROT0; }
            case RotateDegree.Degree90: { return IMAGEORIENTATION.ROT90; }
            case RotateDegree.Degree180: { return IMAGEORIENTATION.ROT180; }
            case RotateDegree.Degree270: { return IMAGEORIENTATION.ROT270; }
            default: { return IMAGEORIENTATION.ROT0; }
        }
    }

    /// <summary>
    /// Queries the device again on each call and throws ScanCoreException on a non-zero status.
    /// UpdateScannerParameters can therefore query it several times in one push scan.
    /// </summary>
    private BS_SCANNER_CAPABILITY GetScanCapabilities()
    {
        BS_SCANNER_CAPABILITY caps = new BS_SCANNER_CAPABILITY();
        UInt32 result = ScanCoreApiDll.QueryDeviceCapabilities_dll(ref caps);

        if (result != 0)
        {
            throw new ScanCoreException(result);
        }

        return caps;
    }

    private bool IsBinaryColorType(COLORTYPE color)
    {
        // Error diffusion counts as binary along with black-and-white, so brightness and contrast
        // for both go to the base parameters, not the colour-tone block.
        return (color == COLORTYPE.BLACKWHITE || color == COLORTYPE.ERRDIFFUSION);
    }
    #endregion Scanner Helper - non-Scanner Extensions

    #endregion private method

    /// <summary>
    /// These bounds set the smoothing span used by ConvertBackgroundRemovalLevel. Their difference
    /// of 60 is the multiplier, and the minimum of 20 is the base offset.
    /// </summary>
    const int smoothingMaxLevel = 80;
    const int smoothingMinLevel = 20;
}
}
