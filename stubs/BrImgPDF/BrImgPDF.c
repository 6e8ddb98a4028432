/* Stand-in for the native BrImgPDF library (image files to PDF), the entry points 046's ImageConverter and LimitedSequentialPDFImageConverter call: a small working writer. JPEG pages go in as they are (DCTDecode), TIFF pages through Debian's libtiff as 1-bit images (Flate), RC4 40-bit and AES-256 through libcrypto, PDF/A with the colour profile as output intent. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <stdint.h>
#include <tiffio.h>
#include <zlib.h>
#include <openssl/evp.h>
#include <openssl/rand.h>
#include <openssl/rc4.h>

typedef int BOOL; /* non-zero = true, as the callers marshal bool */
typedef struct { uint32_t dwSize; void *lpData; } COLOR_PROFILE_UNIT;
typedef struct { COLOR_PROFILE_UNIT color, mono; } COLOR_PROFILE;
typedef struct { int32_t nFileFormat; uint32_t dwImgPixelX, dwImgPixelY, dwResoX, dwResoY; } IMGFILE_INFO;

enum { PDF_DEF, PDF_RC4_40, PDF_HIGH_COMP, PDF_AES_256, PDF_A };
enum { BRIMG_JPEG = 1, BRIMG_TIFF = 2, BRIMG_GRAYJPEG = 3 };

static const unsigned char PAD[32] = { 0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08,
                                       0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A };

/* the one open document */
static FILE *pdf;
static long *offsets;              /* by object number; 1 = catalog, 2 = page tree */
static int objects, capacity;
static int *pages, pageCount;
static int setUp;
static uint32_t pdfType;
static unsigned char docId[16], fileKey[32];
static char encryptDict[1024];
static int iccObject;

static int new_object(void)
{
    if (objects + 1 >= capacity) {
        capacity = capacity ? capacity * 2 : 64;
        offsets = realloc(offsets, capacity * sizeof(long));
    }
    return ++objects;
}

static void begin_object(int num)
{
    offsets[num] = ftell(pdf);
    fprintf(pdf, "%d 0 obj\n", num);
}

static void hex(char *out, const unsigned char *data, int len)
{
    for (int i = 0; i < len; i++) sprintf(out + 2 * i, "%02X", data[i]);
}

static unsigned digest(const EVP_MD *md, const void *data, size_t len, unsigned char *out)
{
    unsigned n = 0;
    EVP_Digest(data, len, out, &n, md, NULL);
    return n;
}

static int aes(const EVP_CIPHER *cipher, const unsigned char *key, const unsigned char *iv, int padding, const unsigned char *in, int len, unsigned char *out)
{
    EVP_CIPHER_CTX *ctx = EVP_CIPHER_CTX_new();
    int n = 0, m = 0;
    EVP_EncryptInit_ex(ctx, cipher, NULL, key, iv);
    EVP_CIPHER_CTX_set_padding(ctx, padding);
    EVP_EncryptUpdate(ctx, out, &n, in, len);
    EVP_EncryptFinal_ex(ctx, out + n, &m);
    EVP_CIPHER_CTX_free(ctx);
    return n + m;
}

/* Writes a stream object; encrypted with the file key when the document is (RC4 per object, AES-256 with a random IV in front). */
static void put_stream(int num, const char *dict, const unsigned char *data, size_t len)
{
    unsigned char *out = (unsigned char *)data;
    if (pdfType == PDF_RC4_40) {
        unsigned char seed[10], key[16];
        RC4_KEY rc4;
        memcpy(seed, fileKey, 5);
        seed[5] = num & 0xFF; seed[6] = (num >> 8) & 0xFF; seed[7] = (num >> 16) & 0xFF; seed[8] = seed[9] = 0;
        digest(EVP_md5(), seed, 10, key);
        out = malloc(len ? len : 1);
        RC4_set_key(&rc4, 10, key);
        RC4(&rc4, len, data, out);
    } else if (pdfType == PDF_AES_256) {
        out = malloc(len + 32);
        RAND_bytes(out, 16);
        len = 16 + aes(EVP_aes_256_cbc(), fileKey, out, 1, data, (int)len, out + 16);
    }
    begin_object(num);
    fprintf(pdf, "<< %s /Length %zu >>\nstream\n", dict, len);
    fwrite(out, 1, len, pdf);
    fputs("\nendstream\nendobj\n", pdf);
    if (out != data) free(out);
}

/* PDF 2.0 password hash (revision 6): SHA-256, then rounds of AES-128 and SHA-256/384/512. */
static void hash6(const unsigned char *pw, int pwLen, const unsigned char *salt, const unsigned char *userKey, unsigned char out[32])
{
    unsigned char k[64], seq[127 + 64 + 48], *k1 = malloc(64 * sizeof seq), *e = malloc(64 * sizeof seq);
    int uLen = userKey ? 48 : 0, kLen = 32;
    memcpy(seq, pw, pwLen); memcpy(seq + pwLen, salt, 8); if (uLen) memcpy(seq + pwLen + 8, userKey, uLen);
    digest(EVP_sha256(), seq, pwLen + 8 + uLen, k);
    for (int i = 0;; i++) {
        int n = pwLen + kLen + uLen, sum = 0;
        memcpy(seq + pwLen, k, kLen);
        if (uLen) memcpy(seq + pwLen + kLen, userKey, uLen);
        for (int j = 0; j < 64; j++) memcpy(k1 + j * n, seq, n);
        aes(EVP_aes_128_cbc(), k, k + 16, 0, k1, 64 * n, e);
        for (int j = 0; j < 16; j++) sum += e[j];
        kLen = digest(sum % 3 == 0 ? EVP_sha256() : sum % 3 == 1 ? EVP_sha384() : EVP_sha512(), e, 64 * n, k);
        if (i >= 63 && e[64 * n - 1] <= i - 31) break;
    }
    memcpy(out, k, 32);
    free(k1); free(e);
}

/* Standard security handler: revision 2 (RC4 40-bit) or 6 (AES-256); the owner password is the user password. */
static void setup_encryption(const char *password)
{
    unsigned char o[48], u[48], oe[32], ue[32], perms[16], key[32], salts[32], buf[128];
    char ho[97], hu[97], hoe[65], hue[65], hp[33];
    int len = (int)strlen(password), p = -4;
    if (pdfType == PDF_RC4_40) {
        RC4_KEY rc4;
        if (len > 32) len = 32;
        memcpy(buf, password, len); memcpy(buf + len, PAD, 32 - len);
        digest(EVP_md5(), buf, 32, key);
        RC4_set_key(&rc4, 5, key); RC4(&rc4, 32, buf, o);
        memcpy(buf + 32, o, 32); buf[64] = p & 0xFF; buf[65] = (p >> 8) & 0xFF; buf[66] = (p >> 16) & 0xFF; buf[67] = (p >> 24) & 0xFF;
        memcpy(buf + 68, docId, 16);
        digest(EVP_md5(), buf, 84, key);
        memcpy(fileKey, key, 5);
        RC4_set_key(&rc4, 5, fileKey); RC4(&rc4, 32, PAD, u);
        hex(ho, o, 32); hex(hu, u, 32);
        snprintf(encryptDict, sizeof encryptDict, "/Filter /Standard /V 1 /R 2 /Length 40 /P %d /O <%s> /U <%s>", p, ho, hu);
        return;
    }
    unsigned char zero[16] = { 0 };
    if (len > 127) len = 127;
    RAND_bytes(fileKey, 32); RAND_bytes(salts, 32);
    hash6((const unsigned char *)password, len, salts, NULL, u); memcpy(u + 32, salts, 16);
    hash6((const unsigned char *)password, len, salts + 8, NULL, key);
    aes(EVP_aes_256_cbc(), key, zero, 0, fileKey, 32, ue);
    hash6((const unsigned char *)password, len, salts + 16, u, o); memcpy(o + 32, salts + 16, 16);
    hash6((const unsigned char *)password, len, salts + 24, u, key);
    aes(EVP_aes_256_cbc(), key, zero, 0, fileKey, 32, oe);
    memcpy(buf, &p, 4); memset(buf + 4, 0xFF, 4); memcpy(buf + 8, "Tadb", 4); RAND_bytes(buf + 12, 4);
    aes(EVP_aes_256_ecb(), fileKey, NULL, 0, buf, 16, perms);
    hex(ho, o, 48); hex(hu, u, 48); hex(hoe, oe, 32); hex(hue, ue, 32); hex(hp, perms, 16);
    snprintf(encryptDict, sizeof encryptDict, "/Filter /Standard /V 5 /R 6 /Length 256 /CF << /StdCF << /CFM /AESV3 /AuthEvent /DocOpen /Length 32 >> >> "
             "/StmF /StdCF /StrF /StdCF /P %d /O <%s> /U <%s> /OE <%s> /UE <%s> /Perms <%s>", p, ho, hu, hoe, hue, hp);
}

BOOL BrImgPdfOpenOverWrite(const char *path, BOOL overwrite)
{
    if (pdf || !path) return 0;
    if (!overwrite) {
        FILE *existing = fopen(path, "rb");
        if (existing) { fclose(existing); return 0; }
    }
    if (!(pdf = fopen(path, "wb"))) return 0;
    objects = pageCount = setUp = iccObject = 0;
    pdfType = PDF_DEF;
    new_object(); /* 1: catalog */
    new_object(); /* 2: page tree */
    RAND_bytes(docId, 16);
    fputs("%PDF-1.4\n%\xE2\xE3\xCF\xD3\n", pdf);
    return 1;
}

BOOL BrImgPdfOpen(const char *path)
{
    return BrImgPdfOpenOverWrite(path, 0);
}

/* Types: 0 plain, 2 high compression (written as plain: the pages come compressed), 1 RC4 40-bit, 3 AES-256, 4 PDF/A. */
BOOL BrImgPdfSetup(uint32_t type, const char *password)
{
    int encrypted = type == PDF_RC4_40 || type == PDF_AES_256;
    if (!pdf || setUp || pageCount > 0 || type > PDF_A || (encrypted && (!password || !*password))) return 0;
    pdfType = type;
    if (encrypted) setup_encryption(password);
    setUp = 1;
    return 1;
}

/* The document information block and the attribute table ID add nothing to the pages written here. */
BOOL BrImgPdfSetupId(uint32_t type, const char *password, void *docInfo, int idType)
{
    (void)docInfo;
    return idType >= 1 && idType <= 2 && BrImgPdfSetup(type, password);
}

/* PDF/A: the colour profile becomes the document's output intent (the mono profile has no page of its own here). */
BOOL BrImgPdfSetColorProfile(const COLOR_PROFILE *profile)
{
    const unsigned char *icc;
    char dict[64];
    if (!pdf || pdfType != PDF_A || iccObject || !profile || !profile->color.lpData || profile->color.dwSize < 128) return 0;
    icc = profile->color.lpData;
    snprintf(dict, sizeof dict, "/N %d", !memcmp(icc + 16, "GRAY", 4) ? 1 : !memcmp(icc + 16, "CMYK", 4) ? 4 : 3);
    iccObject = new_object();
    put_stream(iccObject, dict, icc, profile->color.dwSize);
    return 1;
}

static unsigned char *read_file(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    unsigned char *data = NULL;
    if (!f) return NULL;
    if (fseek(f, 0, SEEK_END) == 0 && (*len = ftell(f)) > 0 && fseek(f, 0, SEEK_SET) == 0 && (data = malloc(*len)))
        if (fread(data, 1, *len, f) != *len) { free(data); data = NULL; }
    fclose(f);
    return data;
}

/* The JPEG's size and colour components, from its frame header. */
static int jpeg_frame(const unsigned char *d, size_t len, int *width, int *height, int *components)
{
    size_t i = 2;
    while (i + 9 < len && d[i] == 0xFF) {
        int marker = d[i + 1];
        if (marker == 0xFF) { i++; continue; }
        if (marker == 0x01 || (marker >= 0xD0 && marker <= 0xD7)) { i += 2; continue; }
        if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC) {
            *height = d[i + 5] << 8 | d[i + 6];
            *width = d[i + 7] << 8 | d[i + 8];
            *components = d[i + 9];
            return *width > 0 && *height > 0 && (*components == 1 || *components == 3 || *components == 4);
        }
        if (marker == 0xDA || marker == 0xD9) return 0;
        i += 2 + (d[i + 2] << 8 | d[i + 3]);
    }
    return 0;
}

/* Any TIFF libtiff reads, as 1-bit rows (1 = white), Flate-compressed. */
static unsigned char *tiff_bilevel(const char *path, int *width, int *height, size_t *len)
{
    TIFF *tif;
    uint32_t w = 0, h = 0, *rgba;
    unsigned char *rows = NULL, *packed = NULL;
    TIFFSetErrorHandler(NULL);
    TIFFSetWarningHandler(NULL);
    if (!(tif = TIFFOpen(path, "r"))) return NULL;
    TIFFGetField(tif, TIFFTAG_IMAGEWIDTH, &w);
    TIFFGetField(tif, TIFFTAG_IMAGELENGTH, &h);
    if (w && h && (rgba = malloc((size_t)w * h * 4))) {
        if (TIFFReadRGBAImageOriented(tif, w, h, rgba, ORIENTATION_TOPLEFT, 0)) {
            size_t stride = (w + 7) / 8;
            uLongf out = compressBound(stride * h);
            rows = calloc(stride, h);
            for (uint32_t y = 0; y < h; y++)
                for (uint32_t x = 0; x < w; x++) {
                    uint32_t p = rgba[(size_t)y * w + x];
                    if (TIFFGetR(p) * 299 + TIFFGetG(p) * 587 + TIFFGetB(p) * 114 >= 128000)
                        rows[y * stride + x / 8] |= 0x80 >> (x % 8);
                }
            packed = malloc(out);
            if (compress2(packed, &out, rows, stride * h, 9) != Z_OK) { free(packed); packed = NULL; }
            *len = out; *width = w; *height = h;
            free(rows);
        }
        free(rgba);
    }
    TIFFClose(tif);
    return packed;
}

/* Adds one page of the image's size at its resolution. What the file holds decides how it goes in: a JPEG as it is, a TIFF as 1-bit. */
BOOL BrImgPdfFileWrite(const char *path, const IMGFILE_INFO *info)
{
    unsigned char *data;
    size_t len = 0;
    int width, height, components, image, content, page;
    char dict[160], draw[96];
    double w, h;
    if (!pdf || !path || !info || info->nFileFormat < BRIMG_JPEG || info->nFileFormat > BRIMG_GRAYJPEG
        || !info->dwImgPixelX || !info->dwImgPixelY || !info->dwResoX || !info->dwResoY || !(data = read_file(path, &len)))
        return 0;
    if (len > 3 && data[0] == 0xFF && data[1] == 0xD8) {
        if (!jpeg_frame(data, len, &width, &height, &components)) { free(data); return 0; }
        snprintf(dict, sizeof dict, "/Type /XObject /Subtype /Image /Width %d /Height %d /ColorSpace /Device%s /BitsPerComponent 8 /Filter /DCTDecode",
                 width, height, components == 1 ? "Gray" : components == 3 ? "RGB" : "CMYK");
    } else {
        free(data);
        if (!(data = tiff_bilevel(path, &width, &height, &len))) return 0;
        snprintf(dict, sizeof dict, "/Type /XObject /Subtype /Image /Width %d /Height %d /ColorSpace /DeviceGray /BitsPerComponent 1 /Filter /FlateDecode",
                 width, height);
    }
    w = info->dwImgPixelX * 72.0 / info->dwResoX;
    h = info->dwImgPixelY * 72.0 / info->dwResoY;
    image = new_object();
    put_stream(image, dict, data, len);
    free(data);
    content = new_object();
    snprintf(draw, sizeof draw, "q %.4f 0 0 %.4f 0 0 cm /Im0 Do Q", w, h);
    put_stream(content, "", (const unsigned char *)draw, strlen(draw));
    page = new_object();
    begin_object(page);
    fprintf(pdf, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 %.4f %.4f] /Resources << /XObject << /Im0 %d 0 R >> >> /Contents %d 0 R >>\nendobj\n",
            w, h, image, content);
    pages = realloc(pages, (pageCount + 1) * sizeof(int));
    pages[pageCount++] = page;
    return 1;
}

/* Writes the page tree, catalog, encryption dictionary and cross-reference table; the PDF is complete when this returns true. */
BOOL BrImgPdfClose(void)
{
    int encrypt = 0, metadata = 0, ok;
    char id[33];
    long xref;
    if (!pdf) return 0;
    if (pdfType == PDF_A && iccObject) {
        static const char xmp[] = "<?xpacket begin=\"\xEF\xBB\xBF\" id=\"W5M0MpCehiHzreSzNTczkc9d\"?><x:xmpmeta xmlns:x=\"adobe:ns:meta/\">"
            "<rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\"><rdf:Description rdf:about=\"\" xmlns:pdfaid=\"http://www.aiim.org/pdfa/ns/id/\">"
            "<pdfaid:part>1</pdfaid:part><pdfaid:conformance>B</pdfaid:conformance></rdf:Description></rdf:RDF></x:xmpmeta><?xpacket end=\"w\"?>";
        metadata = new_object();
        put_stream(metadata, "/Type /Metadata /Subtype /XML", (const unsigned char *)xmp, strlen(xmp));
    }
    begin_object(2);
    fputs("<< /Type /Pages /Kids [", pdf);
    for (int i = 0; i < pageCount; i++) fprintf(pdf, " %d 0 R", pages[i]);
    fprintf(pdf, " ] /Count %d >>\nendobj\n", pageCount);
    begin_object(1);
    fputs("<< /Type /Catalog /Pages 2 0 R", pdf);
    if (pdfType == PDF_AES_256) fputs(" /Extensions << /ADBE << /BaseVersion /1.7 /ExtensionLevel 8 >> >>", pdf);
    if (metadata)
        fprintf(pdf, " /Metadata %d 0 R /OutputIntents [ << /Type /OutputIntent /S /GTS_PDFA1 /OutputConditionIdentifier (Custom) /DestOutputProfile %d 0 R >> ]",
                metadata, iccObject);
    fputs(" >>\nendobj\n", pdf);
    if (pdfType == PDF_RC4_40 || pdfType == PDF_AES_256) {
        encrypt = new_object();
        begin_object(encrypt);
        fprintf(pdf, "<< %s >>\nendobj\n", encryptDict);
    }
    xref = ftell(pdf);
    fprintf(pdf, "xref\n0 %d\n0000000000 65535 f \n", objects + 1);
    for (int i = 1; i <= objects; i++) fprintf(pdf, "%010ld 00000 n \n", offsets[i]);
    hex(id, docId, 16);
    fprintf(pdf, "trailer\n<< /Size %d /Root 1 0 R /ID [<%s> <%s>]", objects + 1, id, id);
    if (encrypt) fprintf(pdf, " /Encrypt %d 0 R", encrypt);
    fprintf(pdf, " >>\nstartxref\n%ld\n%%%%EOF\n", xref);
    if (pdfType == PDF_AES_256) { /* AES-256 came with PDF 1.7, extension level 8 */
        fseek(pdf, 0, SEEK_SET);
        fputs("%PDF-1.7", pdf);
    }
    ok = !ferror(pdf);
    ok = fclose(pdf) == 0 && ok;
    pdf = NULL;
    free(pages); pages = NULL; pageCount = 0;
    return ok;
}
