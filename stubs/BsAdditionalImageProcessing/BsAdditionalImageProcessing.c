/* Stand-in for the native imprinter library BsAdditionalImageProcessing.dll (a small working replacement): ExecuteDigitalImprinter stamps a text into a page's pixels with FreeType, the font found by name through fontconfig. */
#include <math.h>
#include <stdint.h>
#include <stdlib.h>
#include <fontconfig/fontconfig.h>
#include <ft2build.h>
#include FT_FREETYPE_H
#include FT_SYNTHESIS_H

/* As Elravo.Libraries.Common.Imprinter.BsAdditionalImageProcessing.DigitalImprinterParam marshals it. */
typedef struct {
    const char *text;       /* UTF-8 */
    int32_t position;       /* Position */
    uint32_t x, y;          /* Offset, for Position Custom: top left of the stamp's rectangle */
    int32_t direction;      /* CharacterDirection */
    const char *font;       /* family name */
    uint16_t pointSize;     /* the caller has scaled it to pixels */
    int32_t style;          /* Style */
    uint8_t r, g, b;        /* text colour */
    uint8_t transparency;   /* opacity of the stamp's background: 0 transparent, 255 opaque */
} DigitalImprinterParam;

enum { NoErrors = 0, OtherFailure = 100, InvalidArgument = 101, InvalidParameters = 102 };
enum { Top, Center, Bottom, Custom, TopCenter, BottomCenter };
enum { Standard, Bold, Underline, Italic };
static const int clockwise_degrees[] = { 0, 45, -45, 90, -90, 180 }; /* by CharacterDirection */

static uint32_t next_code_point(const unsigned char **s)
{
    uint32_t c = *(*s)++;
    int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
    if (more) c &= 0x3F >> more;
    while (more-- > 0 && (**s & 0xC0) == 0x80) c = c << 6 | (*(*s)++ & 0x3F);
    return c;
}

/* Lays the text out on one line from pen x 0 at baseline y base; draws its coverage into mask when given. Returns the advance in pixels. */
static int draw_line(FT_Face face, const char *text, int style, uint8_t *mask, int mw, int mh, int pad, int base)
{
    long pen = 0;
    for (const unsigned char *s = (const unsigned char *)text; *s;) {
        if (FT_Load_Char(face, next_code_point(&s), FT_LOAD_NO_BITMAP)) continue;
        FT_GlyphSlot g = face->glyph;
        if (style == Bold && !(face->style_flags & FT_STYLE_FLAG_BOLD)) FT_GlyphSlot_Embolden(g);
        if (style == Italic && !(face->style_flags & FT_STYLE_FLAG_ITALIC)) FT_GlyphSlot_Oblique(g);
        if (mask && !FT_Render_Glyph(g, FT_RENDER_MODE_NORMAL)) {
            for (unsigned row = 0; row < g->bitmap.rows; row++)
                for (unsigned col = 0; col < g->bitmap.width; col++) {
                    int x = pad + (int)(pen >> 6) + g->bitmap_left + col, y = base - g->bitmap_top + row;
                    uint8_t v = g->bitmap.buffer[row * g->bitmap.pitch + col];
                    if (x >= 0 && x < mw && y >= 0 && y < mh && v > mask[y * mw + x]) mask[y * mw + x] = v;
                }
        }
        pen += g->advance.x;
    }
    return (int)((pen + 63) >> 6);
}

static int open_face(FT_Library lib, const char *name, int style, FT_Face *face)
{
    FcPattern *pattern = FcPatternCreate(), *match;
    FcResult result;
    FcChar8 *file = NULL;
    int index = 0, error = 1;
    if (name && *name) FcPatternAddString(pattern, FC_FAMILY, (const FcChar8 *)name);
    FcPatternAddInteger(pattern, FC_WEIGHT, style == Bold ? FC_WEIGHT_BOLD : FC_WEIGHT_REGULAR);
    FcPatternAddInteger(pattern, FC_SLANT, style == Italic ? FC_SLANT_ITALIC : FC_SLANT_ROMAN);
    FcConfigSubstitute(NULL, pattern, FcMatchPattern);
    FcDefaultSubstitute(pattern);
    match = FcFontMatch(NULL, pattern, &result); /* the closest font, the default one when the name is not there */
    if (match && FcPatternGetString(match, FC_FILE, 0, &file) == FcResultMatch) {
        FcPatternGetInteger(match, FC_INDEX, 0, &index);
        error = FT_New_Face(lib, (const char *)file, index, face);
    }
    if (match) FcPatternDestroy(match);
    FcPatternDestroy(pattern);
    return error;
}

static void blend(uint8_t *c, uint8_t to, int alpha) { *c = (uint8_t)(*c + (to - *c) * alpha / 255); }

int32_t ExecuteDigitalImprinter(void *pixels, uint32_t width, uint32_t height, uint32_t stride, uint8_t bitsPerPixel, const DigitalImprinterParam *p)
{
    if (!pixels || !width || !height || (bitsPerPixel != 1 && bitsPerPixel != 8 && bitsPerPixel != 24 && bitsPerPixel != 32)
        || (uint64_t)stride * 8 < (uint64_t)width * bitsPerPixel)
        return InvalidArgument;
    if (!p || !p->text || !*p->text || !p->pointSize || p->position < Top || p->position > BottomCenter
        || p->direction < 0 || p->direction > 5 || p->style < Standard || p->style > Italic)
        return InvalidParameters;

    FT_Library lib;
    FT_Face face;
    if (FT_Init_FreeType(&lib)) return OtherFailure;
    if (open_face(lib, p->font, p->style, &face) || FT_Set_Pixel_Sizes(face, 0, p->pointSize)) {
        FT_Done_FreeType(lib);
        return OtherFailure;
    }

    /* The text, horizontal, as coverage in a rectangle with a margin: the stamp before it is turned. */
    int px = p->pointSize, pad = px / 8 + 1;
    int ascent = (int)((face->size->metrics.ascender + 63) >> 6), descent = (int)((-face->size->metrics.descender + 63) >> 6);
    int mw = draw_line(face, p->text, p->style, NULL, 0, 0, 0, 0) + 2 * pad + px / 4, mh = ascent + descent + 2 * pad;
    int base = pad + ascent;
    uint8_t *mask = calloc((size_t)mw * mh, 1);
    if (!mask) {
        FT_Done_Face(face);
        FT_Done_FreeType(lib);
        return OtherFailure;
    }
    draw_line(face, p->text, p->style, mask, mw, mh, pad, base);
    if (p->style == Underline) {
        int thickness = (int)(FT_MulFix(face->underline_thickness, face->size->metrics.y_scale) >> 6);
        int under = base - (int)(FT_MulFix(face->underline_position, face->size->metrics.y_scale) >> 6);
        if (thickness < 1) thickness = px / 16 + 1;
        if (under <= base) under = base + descent / 2;
        for (int y = under; y < under + thickness && y < mh; y++)
            for (int x = pad; x < mw - pad; x++) mask[y * mw + x] = 255;
    }
    FT_Done_Face(face);
    FT_Done_FreeType(lib);

    /* Turned clockwise on the page (y grows downwards); its bounding box placed where the position names. */
    double angle = clockwise_degrees[p->direction] * M_PI / 180, cs = cos(angle), sn = sin(angle);
    double cx[] = { 0, mw, 0, mw }, cy[] = { 0, 0, mh, mh }, minx = 1e9, miny = 1e9, maxx = -1e9, maxy = -1e9;
    for (int i = 0; i < 4; i++) {
        double x = cx[i] * cs - cy[i] * sn, y = cx[i] * sn + cy[i] * cs;
        minx = fmin(minx, x); maxx = fmax(maxx, x); miny = fmin(miny, y); maxy = fmax(maxy, y);
    }
    long bw = lround(maxx - minx), bh = lround(maxy - miny);
    long ox = p->position == Custom ? (long)p->x : (p->position == Center || p->position == TopCenter || p->position == BottomCenter) ? ((long)width - bw) / 2 : 0;
    long oy = p->position == Custom ? (long)p->y : p->position == Center ? ((long)height - bh) / 2
        : (p->position == Bottom || p->position == BottomCenter) ? (long)height - bh : 0;

    /* Text and background in the page's terms: BGR(A) for 24/32 bits, grey for 8, and for 1 bit palette index 1 white, 0 black. */
    int luma = (p->r * 299 + p->g * 587 + p->b * 114) / 1000;
    uint8_t back = luma < 128 ? 255 : 0; /* the background contrasts with the text */
    uint8_t fg[] = { p->b, p->g, p->r };
    for (long Y = oy < 0 ? 0 : oy; Y < oy + bh && Y < (long)height; Y++) {
        uint8_t *row = (uint8_t *)pixels + (size_t)Y * stride;
        for (long X = ox < 0 ? 0 : ox; X < ox + bw && X < (long)width; X++) {
            double rx = X - ox + minx + 0.5, ry = Y - oy + miny + 0.5;
            double u = rx * cs + ry * sn, v = -rx * sn + ry * cs;
            if (u < 0 || v < 0 || u >= mw || v >= mh) continue;
            int cover = mask[(int)v * mw + (int)u];
            if (bitsPerPixel == 1) {
                uint8_t bit = 0x80 >> (X & 7);
                int on = cover >= 128 ? luma >= 128 : p->transparency >= 128 ? back != 0 : -1;
                if (on == 1) row[X >> 3] |= bit;
                else if (on == 0) row[X >> 3] &= (uint8_t)~bit;
            } else if (bitsPerPixel == 8) {
                blend(&row[X], back, p->transparency);
                blend(&row[X], (uint8_t)luma, cover);
            } else {
                uint8_t *c = row + X * (bitsPerPixel / 8);
                for (int i = 0; i < 3; i++) {
                    blend(&c[i], back, p->transparency);
                    blend(&c[i], fg[i], cover);
                }
            }
        }
    }
    free(mask);
    return NoErrors;
}
