/* Stand-in for the scanner core (libScanCoreApi.dll, the 16 cdecl exports 021 src/ScanCoreApiDll.cs imports): a plain scanner
   with a flatbed and a duplex ADF. The feeder holds SCANCORE_STANDIN_PAGES pages (default 2); each page it reads is drawn at the
   requested resolution, paper size and colour type with a band of its own (page n: the n-th eighth of the page from the top,
   in its own colour), so that pages tell apart; an edge fill the scan asks for paints the page's margins white or black. With
   no page in the feeder the device reports no paper (0x50000090). A push scan reports the file type SCANCORE_STANDIN_PANEL_FILETYPE
   (021's FILETYPE number) as chosen on the device's panel. */
#include <stddef.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <pthread.h>
#include "ScanCoreApi.h"

_Static_assert(sizeof(BS_SELECT_DEVICE_INFO) == 272, "BS_SELECT_DEVICE_INFO");
_Static_assert(sizeof(BS_SCANNER_CAPABILITY) == 1076, "BS_SCANNER_CAPABILITY");
_Static_assert(sizeof(BS_PUSHSCAN_PARAMETERS) == 132, "BS_PUSHSCAN_PARAMETERS");
_Static_assert(sizeof(BS_SCANNER_PARAMETERS) == 460, "BS_SCANNER_PARAMETERS");
_Static_assert(sizeof(BS_SCAN_IMAGEDATA) == 48, "BS_SCAN_IMAGEDATA");
_Static_assert(sizeof(BS_SCANBMPINFO) == 32, "BS_SCANBMPINFO");

enum { STANDBY, WAITINGNEXTPAGE, RECEIVING, XFERREADY, WAITINGDOCUMENTINSERTION, ALLEND };                 /* SCANAPISTATUS */
enum { AUTOCOLOR, BLACKWHITE, ERRDIFFUSION, TRUEGRAY, COLOR256, COLOR24BIT };                              /* COLORTYPE */
enum { CAP_UNKNOWN, UNSUPPORT, SUPPORT };                                                                  /* CAPSUPPORT */
enum { INCH, MM, PIXEL };                                                                                  /* UNITTYPE */
enum { SEL_WHITE, SEL_GRAY, SEL_BLACK };                                                                   /* SELECTCOLOR */
enum { AUTOSIZE, A4, LETTER, LEGAL, A3, LEDGER, JISB4, JISB5, A5, JISB6, A6, EXECUTIVE, PHOTO, INDEXCARD, PHOTOL, PHOTO2L, POSTCARD,
       POSTCARD2, BCARD90X60, BCARD60X90, FOLIO, MEXICANLEGAL, INDIALEGAL, LONGPAPER_NARROW, LONGPAPER_WIDE, DEVICEMAX, CUSTOMSIZE };
#define OK 0u
#define ERROR_NOT_READY 0x20000000u   /* no device selected or no page to hand over */
#define ERROR_NO_PAPER 0x50000090u    /* device error: no document in the feeder */
#define ERROR_NO_PROFILE 0x70000000u  /* the device keeps no colour profile */

/* width and height of each PAPERTYPE in 1/10 mm (AUTOSIZE and DEVICEMAX scan A4) */
static const int paperSize[][2] = { { 2100, 2970 }, { 2100, 2970 }, { 2159, 2794 }, { 2159, 3556 }, { 2970, 4200 }, { 2794, 4318 },
    { 2570, 3640 }, { 1820, 2570 }, { 1480, 2100 }, { 1280, 1820 }, { 1050, 1480 }, { 1841, 2667 }, { 1016, 1524 }, { 1270, 2032 },
    { 890, 1270 }, { 1270, 1780 }, { 1000, 1480 }, { 1480, 2000 }, { 900, 600 }, { 600, 900 }, { 2159, 3302 }, { 2156, 3302 },
    { 2286, 3570 }, { 2100, 3556 }, { 3556, 4159 }, { 2100, 2970 } };
/* the band colour of page n (R, G, B), from the first */
static const uint8_t palette[][3] = { { 200, 30, 30 }, { 30, 30, 200 }, { 30, 160, 30 }, { 0, 150, 160 }, { 160, 0, 150 }, { 170, 140, 0 } };

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int selected;
static BS_SELECT_DEVICE_INFO device;
static BS_SCANNER_PARAMETERS params;
static int scanning, pagesInFeeder, currentPage, received, failed;
static BS_SCAN_IMAGEDATA last;
static int lastPage;
static uint8_t **buffers;
static int bufferCount;

static int FeederPages(void)
{
    const char *value = getenv("SCANCORE_STANDIN_PAGES");
    return value && *value ? atoi(value) : 2;
}

uint32_t Initialize(const char *bundleId, uint8_t isStiAccess)
{
    (void)bundleId; (void)isStiAccess;
    return OK;
}

void UnInitialize(void)
{
    pthread_mutex_lock(&lock);
    selected = 0;
    scanning = 0;
    pthread_mutex_unlock(&lock);
}

uint32_t SelectDevice(BS_SELECT_DEVICE_INFO *info)
{
    pthread_mutex_lock(&lock);
    device = *info;
    selected = 1;
    pthread_mutex_unlock(&lock);
    return OK;
}

uint32_t GetSelectedDevInfo(BS_SELECT_DEVICE_INFO *info)
{
    pthread_mutex_lock(&lock);
    uint32_t result = selected ? OK : ERROR_NOT_READY;
    if (selected)
    {
        *info = device;
    }
    pthread_mutex_unlock(&lock);
    return result;
}

uint8_t CheckConnection(void)
{
    return (uint8_t)selected;
}

uint32_t QueryDeviceCapabilities(BS_SCANNER_CAPABILITY *caps)
{
    static const uint32_t resolutions[] = { 100, 150, 200, 300, 600 };
    static const PAPERTYPE papers[] = { A4, LETTER, LEGAL, A5, A6, JISB5, EXECUTIVE };
    if (!selected)
    {
        return ERROR_NOT_READY;
    }
    memset(caps, 0, sizeof *caps);
    caps->commandVersion = 13; /* CommandVersion_2017 */
    snprintf(caps->modelName, sizeof caps->modelName, "%s", device.nameDevice[0] ? device.nameDevice : "Stand-in scanner");
    caps->deviceCategory = 0; /* LASER */
    caps->powerSource.ac = 1;
    caps->pushEvent = (SUPPORTSCANEVENT){ 1, 1, 1, 1 }; /* the scan keys: to image, OCR, e-mail and file */
    caps->resolutionOptical.flatbed = caps->resolutionOptical.adfSimplex = caps->resolutionOptical.adfDuplex = (AXIS){ 600, 600 };
    memcpy(caps->resolutionList, resolutions, sizeof resolutions);
    caps->colorType.blackAndWhite = caps->colorType.errorDiffusion = caps->colorType.trueGray = 1;
    caps->colorType.color24bit = caps->colorType.autoColor = 1;
    caps->supportDocSizeMax.flatbed = caps->supportDocSizeMax.simplex = caps->supportDocSizeMax.duplex = (AXIS){ 21590, 35560 };
    caps->supportDocSizeMax.unit = MM;
    caps->deviceScanSizeMin.flatbed = caps->deviceScanSizeMin.simplex = caps->deviceScanSizeMin.duplex = (AXIS){ 5100, 7000 };
    caps->deviceScanSizeMin.unit = MM;
    memcpy(caps->paperTypeList, papers, sizeof papers);
    caps->paperNum = sizeof papers / sizeof papers[0];
    caps->longPaper.unit = MM;
    caps->paperSourceSpec.supportPaperSource.flatbed = 1;
    caps->paperSourceSpec.supportPaperSource.adfSimplex = caps->paperSourceSpec.supportPaperSource.adfDuplex = 1;
    caps->paperSourceSpec.adfStackCapacity = 50;
    caps->paperPosition = (PAPERSETTINGPOSITIONS){ 0, 3, 1, 3, 1, 3 }; /* flatbed left/top, ADF and card slot centre/top */
    caps->marginSize.unit = MM;
    /* every advanced function is unsupported */
    CAPSUPPORT *unsupported[] = { &caps->autoCrop, &caps->deskew.cap, &caps->autoRotate, &caps->detectEndOfPage, &caps->rotateImage,
        &caps->monoThreshold.autoThresholdCap, &caps->monoThreshold.manuanThresholdCap, &caps->grayTone, &caps->colorTone.cap,
        &caps->autoColorLevel.cap, &caps->backgroundRemoval.blackAndWhite.cap, &caps->backgroundRemoval.errorDiffusion.cap,
        &caps->backgroundRemoval.trueGray.cap, &caps->backgroundRemoval.color24bit.cap, &caps->smoothing.bleedThroughCap,
        &caps->smoothing.removeBackgroundCap, &caps->colorDrop.cap, &caps->thickText.cap, &caps->dotTextCombine,
        &caps->edgeEnhance.cap, &caps->reduceNoise, &caps->dustRemoval.cap, &caps->lineRemove.cap, &caps->punchHoleRemove.cap,
        &caps->carrierSheet, &caps->edgeCut.cap, &caps->edgeFill.automatic, &caps->edgeFill.specifiedArea.cap,
        &caps->blankRemoval.cap, &caps->blankRemoval.blankLevel.cap, &caps->multifeedDetect, &caps->quietMode,
        &caps->detectBarcode.cap, &caps->detectPatchcode.cap, &caps->imageMerge, &caps->colorProfile };
    for (size_t i = 0; i < sizeof unsupported / sizeof unsupported[0]; i++)
    {
        *unsupported[i] = UNSUPPORT;
    }
    return OK;
}

uint32_t GetPushScanParameter(BS_PUSHSCAN_PARAMETERS *pushScan)
{
    const char *fileType = getenv("SCANCORE_STANDIN_PANEL_FILETYPE"); /* a file type chosen on the panel (FILETYPE), if any */
    memset(pushScan, 0, sizeof *pushScan); /* no other setting changed on the device's panel */
    pushScan->fileType.changed = fileType && *fileType;
    pushScan->fileType.fileType = pushScan->fileType.changed ? atoi(fileType) : 0;
    return OK;
}

uint8_t IsAdfInserted(void)
{
    return FeederPages() > 0;
}

uint32_t GetIccProfile(void *profile, int32_t *size)
{
    (void)profile;
    *size = 0;
    return ERROR_NO_PROFILE;
}

uint32_t StartScanning(BS_SCANNER_PARAMETERS *scanParam)
{
    pthread_mutex_lock(&lock);
    params = *scanParam;
    pagesInFeeder = FeederPages();
    currentPage = 1;
    received = 0;
    failed = pagesInFeeder <= 0;
    scanning = 1;
    pthread_mutex_unlock(&lock);
    return failed ? ERROR_NO_PAPER : OK;
}

/* RECEIVING, then XFERREADY until the page is read, for each page; ALLEND after the last. A start that failed hands its error
   to the first read. */
int32_t GetScanStatus(void)
{
    pthread_mutex_lock(&lock);
    int32_t status;
    if (!scanning)
    {
        status = ALLEND;
    }
    else if (failed || received)
    {
        status = XFERREADY;
    }
    else
    {
        received = 1;
        status = RECEIVING;
    }
    pthread_mutex_unlock(&lock);
    return status;
}

static int Pixels(int tenthsOfMm, uint32_t dpi)
{
    return (int)((int64_t)tenthsOfMm * dpi / 254);
}

static void PageSize(int *width, int *height)
{
    const SCANAREAINFO *area = &params.scanAreaInfo;
    int type = area->papertype;
    if (type == CUSTOMSIZE && area->customPaperSize.size.x && area->customPaperSize.size.y)
    {
        /* MM in 1/100 mm, INCH in 1/1000 inch, PIXEL as it is */
        int unit = area->customPaperSize.unit, per = unit == MM ? 2540 : unit == INCH ? 1000 : 0;
        *width = per ? (int)((int64_t)area->customPaperSize.size.x * params.resolutionX / per) : (int)area->customPaperSize.size.x;
        *height = per ? (int)((int64_t)area->customPaperSize.size.y * params.resolutionY / per) : (int)area->customPaperSize.size.y;
        return;
    }
    if (type < 0 || type >= (int)(sizeof paperSize / sizeof paperSize[0]))
    {
        type = A4;
    }
    *width = Pixels(paperSize[type][0], params.resolutionX);
    *height = Pixels(paperSize[type][1], params.resolutionY);
}

/* white page with the page's band: rows top-down, each padded to 4 bytes; 24 bpp R,G,B; 8 bpp grey; 1 bpp MSB first, 1 = white */
static uint8_t *DrawPage(int page, int bpp, int width, int height, int widthBytes)
{
    uint8_t *data = malloc((size_t)widthBytes * height);
    if (!data)
    {
        return NULL;
    }
    const uint8_t *rgb = palette[(page - 1) % (int)(sizeof palette / sizeof palette[0])];
    int band = (page - 1) % 8, top = height * band / 8, bottom = height * (band + 1) / 8;
    uint8_t grey = (uint8_t)((rgb[0] * 30 + rgb[1] * 59 + rgb[2] * 11) / 100);
    for (int y = 0; y < height; y++)
    {
        uint8_t *row = data + (size_t)y * widthBytes;
        int ink = y >= top && y < bottom;
        memset(row, bpp == 1 ? (ink ? 0x00 : 0xFF) : 0xFF, widthBytes);
        if (ink && bpp == 24)
        {
            for (int x = 0; x < width; x++)
            {
                memcpy(row + 3 * x, rgb, 3);
            }
        }
        else if (ink && bpp == 8)
        {
            memset(row, grey, width);
        }
    }
    /* the edge fill the scan asked for: its margins (MM in mm, INCH in 1/1000 inch, PIXEL as it is) in white or black */
    const EDGEFILLPARAM *fill = &params.enhanced.edgeFill;
    if (fill->specifiedArea && (fill->color == SEL_WHITE || fill->color == SEL_BLACK))
    {
        const MARGINSIZE *m = &fill->margin;
        int perX = m->unit == MM ? 254 : m->unit == INCH ? 10000 : 0, perY = perX;
#define MARGIN(v, dpi, per) ((per) ? (int)((int64_t)(v) * (dpi) * 10 / (per)) : (int)(v))
        int left = MARGIN(m->left, params.resolutionX, perX), right = width - MARGIN(m->right, params.resolutionX, perX);
        int top = MARGIN(m->top, params.resolutionY, perY), bottom = height - MARGIN(m->bottom, params.resolutionY, perY);
        uint8_t value = fill->color == SEL_WHITE ? 0xFF : 0x00;
        for (int y = 0; y < height; y++)
        {
            uint8_t *row = data + (size_t)y * widthBytes;
            for (int x = 0; x < width; x++)
            {
                if (x >= left && x < right && y >= top && y < bottom)
                {
                    continue;
                }
                if (bpp == 1)
                {
                    row[x / 8] = value ? row[x / 8] | (0x80 >> (x % 8)) : row[x / 8] & ~(0x80 >> (x % 8));
                }
                else
                {
                    memset(row + x * (bpp / 8), value, bpp / 8);
                }
            }
        }
    }
    return data;
}

uint32_t ReadImageData(BS_SCAN_IMAGEDATA *image, int32_t *pageNo)
{
    pthread_mutex_lock(&lock);
    uint32_t result = OK;
    memset(image, 0, sizeof *image);
    if (!scanning || (!failed && !received))
    {
        result = ERROR_NOT_READY;
    }
    else if (failed)
    {
        scanning = 0;
        result = ERROR_NO_PAPER;
    }
    else
    {
        int page = currentPage;
        int bpp = params.colortype == BLACKWHITE || params.colortype == ERRDIFFUSION ? 1
                : params.colortype == TRUEGRAY || params.colortype == COLOR256 ? 8 : 24;
        int width, height;
        PageSize(&width, &height);
        int widthBytes = ((width * bpp + 7) / 8 + 3) & ~3;
        uint8_t *data = DrawPage(page, bpp, width, height, widthBytes);
        if (!data)
        {
            result = 0x30000000u; /* low memory */
        }
        else
        {
            if (page > bufferCount)
            {
                buffers = realloc(buffers, sizeof *buffers * page);
                memset(buffers + bufferCount, 0, sizeof *buffers * (page - bufferCount));
                bufferCount = page;
            }
            free(buffers[page - 1]);
            buffers[page - 1] = data;
            image->pDataPtr = data;
            image->dataSize = (uint32_t)widthBytes * height;
            image->resolutionX = (int32_t)params.resolutionX;
            image->resolutionY = (int32_t)params.resolutionY;
            image->bpp = bpp;
            image->width = width;
            image->height = height;
            image->widthbytes = widthBytes;
            last = *image;
            lastPage = page;
            *pageNo = page;
            received = 0;
            if (++currentPage > pagesInFeeder)
            {
                scanning = 0;
            }
        }
    }
    pthread_mutex_unlock(&lock);
    return result;
}

uint8_t AbortScanning(void)
{
    pthread_mutex_lock(&lock);
    scanning = 0;
    pthread_mutex_unlock(&lock);
    return 1;
}

void FreeImageData(int32_t pageNo)
{
    pthread_mutex_lock(&lock);
    if (pageNo >= 1 && pageNo <= bufferCount)
    {
        free(buffers[pageNo - 1]);
        buffers[pageNo - 1] = NULL;
    }
    pthread_mutex_unlock(&lock);
}

int32_t GetCurrentReceivedLines(int32_t pageNo)
{
    pthread_mutex_lock(&lock);
    int32_t lines = pageNo == lastPage ? last.height : 0;
    pthread_mutex_unlock(&lock);
    return lines;
}

BS_SCANBMPINFO GetScanBitmapImageInfo(void)
{
    pthread_mutex_lock(&lock);
    BS_SCANBMPINFO info = { (uint16_t)last.bpp, last.resolutionX, last.resolutionY, last.resolutionX * 10000 / 254,
                            last.resolutionY * 10000 / 254, last.width, last.height, (uint32_t)last.widthbytes };
    pthread_mutex_unlock(&lock);
    return info;
}
