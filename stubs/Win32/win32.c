/*
 * Stand-in for the Windows gdi32/user32 calls of the form canvas (NORLETEC.Framework's
 * NORLETEC.Framework.WinAPI.Gdi32 and User32, called by NORLETEC.Framework.Forms's AbstractCanvas): CreateFontIndirect,
 * SelectObject, DeleteObject, GetTextMetrics, GetCharWidth, GetDC and ReleaseDC. Those exist only on Windows; under Mono,
 * gdi32 maps to libgdiplus, which lacks them. Mono reaches this library through the dllmap in the
 * .dll.config beside the importing assembly, so the DllImports stay as they are.
 *
 * A font handle keeps the LOGFONT it was made from; a device context keeps the font selected into
 * it. The text metrics and character widths are computed from the font's height, weight, pitch
 * and requested width: the same LOGFONT gives the same figures, a larger height larger ones. They
 * are this stand-in's figures, not those of the real face, which is not read.
 */
#include <pthread.h>
#include <stddef.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define LF_FACESIZE 32
#define FIXED_PITCH 1
#define TMPF_FIXED_PITCH 0x01 /* set for a variable-pitch font, as in Windows */
#define TMPF_VECTOR 0x02
#define TMPF_TRUETYPE 0x04
#define FW_NORMAL 400
#define DEFAULT_CELL_HEIGHT 16
#define STOCK_FONT ((uintptr_t)1)

/* The ANSI LOGFONT and TEXTMETRIC, laid out as the code's LOGFONT and TEXTMETRIC marshal. */
typedef struct {
    int32_t lfHeight, lfWidth, lfEscapement, lfOrientation, lfWeight;
    uint8_t lfItalic, lfUnderline, lfStrikeOut, lfCharSet;
    uint8_t lfOutPrecision, lfClipPrecision, lfQuality, lfPitchAndFamily;
    char lfFaceName[LF_FACESIZE];
} LOGFONTA;

typedef struct {
    int32_t tmHeight, tmAscent, tmDescent, tmInternalLeading, tmExternalLeading;
    int32_t tmAveCharWidth, tmMaxCharWidth, tmWeight, tmOverhang;
    int32_t tmDigitizedAspectX, tmDigitizedAspectY;
    uint8_t tmFirstChar, tmLastChar, tmDefaultChar, tmBreakChar;
    uint8_t tmItalic, tmUnderlined, tmStruckOut, tmPitchAndFamily, tmCharSet;
} TEXTMETRICA;

/* The font every device context starts with, as Windows' System font. */
static const LOGFONTA stock_font = { DEFAULT_CELL_HEIGHT, 0, 0, 0, 700, 0, 0, 0, 0, 0, 0, 0, 0, "System" };

/* Fonts made by CreateFontIndirect: handle n + 2 is fonts[n]. Equal LOGFONTs share a handle, so
 * the table grows only with the distinct fonts made, and DeleteObject keeps the entry for the
 * next CreateFontIndirect of the same font. */
static LOGFONTA *fonts;
static size_t font_count, font_capacity;
static pthread_mutex_t fonts_lock = PTHREAD_MUTEX_INITIALIZER;

/* The screen's device context of the calling thread: the font selected into it. */
typedef struct { uintptr_t font; } DC;
static __thread DC screen_dc;

static int font_of(uintptr_t handle, LOGFONTA *font)
{
    int found = 0;
    if (handle == STOCK_FONT) {
        *font = stock_font;
        return 1;
    }
    pthread_mutex_lock(&fonts_lock);
    if (handle >= 2 && handle - 2 < font_count) {
        *font = fonts[handle - 2];
        found = 1;
    }
    pthread_mutex_unlock(&fonts_lock);
    return found;
}

static DC *dc_of(void *hdc)
{
    return hdc == &screen_dc ? &screen_dc : NULL;
}

/* Width of a character in the font, in pixels. A fixed-pitch font gives every character three
 * fifths of the em; a variable-pitch one gives it a share of the em by its shape (narrow strokes,
 * capitals, the wide m and w), in twentieths. Heavier weights are wider. */
static int natural_width(const LOGFONTA *font, int em, uint32_t c)
{
    int weight = font->lfWeight > 0 ? font->lfWeight : FW_NORMAL;
    int twentieths = 11;
    if ((font->lfPitchAndFamily & 3) == FIXED_PITCH)
        twentieths = 12;
    else if (c > 0 && c < 128 && strchr("ijl.,:;'!|`I", (int)c))
        twentieths = 5;
    else if (c > 0 && c < 128 && strchr(" frt()[]{}/\\-\"", (int)c))
        twentieths = 6;
    else if (c > 0 && c < 128 && strchr("mwMW@%", (int)c))
        twentieths = 17;
    else if (c >= 'A' && c <= 'Z')
        twentieths = 13;
    return (em * twentieths * (1600 + weight) + 20000) / 40000;
}

/* A requested width (lfWidth) scales every character so that 'x' gets it. */
static int char_width(const LOGFONTA *font, int em, uint32_t c)
{
    int width = natural_width(font, em, c);
    int x = natural_width(font, em, 'x');
    if (font->lfWidth > 0 && x > 0)
        width = (width * font->lfWidth + x / 2) / x;
    return width;
}

/* The em (character height) of the font: lfHeight < 0 asks for the character height, > 0 for the
 * cell height, which adds an internal leading of three twentieths of the em; 0 for the default. */
static int em_of(const LOGFONTA *font, int *cell)
{
    int height = font->lfHeight != 0 ? font->lfHeight : DEFAULT_CELL_HEIGHT;
    if (height < 0) {
        *cell = -height + (-height * 3 + 10) / 20;
        return -height;
    }
    *cell = height;
    return (height * 20 + 11) / 23;
}

void *CreateFontIndirect(const LOGFONTA *lplf)
{
    LOGFONTA font;
    size_t index;
    void *handle = NULL;
    if (lplf == NULL)
        return NULL;
    memset(&font, 0, sizeof font);
    memcpy(&font, lplf, offsetof(LOGFONTA, lfFaceName));
    memcpy(font.lfFaceName, lplf->lfFaceName, strnlen(lplf->lfFaceName, LF_FACESIZE - 1));

    pthread_mutex_lock(&fonts_lock);
    for (index = 0; index < font_count && memcmp(&fonts[index], &font, sizeof font) != 0; index++)
        ;
    if (index == font_count) {
        if (font_count == font_capacity) {
            size_t capacity = font_capacity ? font_capacity * 2 : 16;
            LOGFONTA *grown = realloc(fonts, capacity * sizeof *fonts);
            if (grown == NULL)
                goto done;
            fonts = grown;
            font_capacity = capacity;
        }
        fonts[font_count++] = font;
    }
    handle = (void *)(index + 2);
done:
    pthread_mutex_unlock(&fonts_lock);
    return handle;
}

void *GetDC(void *hWnd)
{
    (void)hWnd; /* every window is on the one screen */
    if (screen_dc.font == 0)
        screen_dc.font = STOCK_FONT;
    return &screen_dc;
}

void *SelectObject(void *hdc, void *hgdiobj)
{
    DC *dc = dc_of(hdc);
    LOGFONTA font;
    uintptr_t previous;
    if (dc == NULL || !font_of((uintptr_t)hgdiobj, &font))
        return NULL;
    previous = dc->font;
    dc->font = (uintptr_t)hgdiobj;
    return (void *)previous;
}

int32_t DeleteObject(void *hObject)
{
    LOGFONTA font;
    return font_of((uintptr_t)hObject, &font);
}

int32_t ReleaseDC(void *hWnd, void *hdc)
{
    (void)hWnd;
    return dc_of(hdc) != NULL;
}

int32_t GetTextMetrics(void *hdc, TEXTMETRICA *lptm)
{
    DC *dc = dc_of(hdc);
    LOGFONTA font;
    int em, cell, c;
    if (dc == NULL || lptm == NULL || !font_of(dc->font, &font))
        return 0;
    em = em_of(&font, &cell);

    memset(lptm, 0, sizeof *lptm);
    lptm->tmHeight = cell;
    lptm->tmInternalLeading = cell - em;
    lptm->tmDescent = (em * 21 + 50) / 100;
    lptm->tmAscent = cell - lptm->tmDescent;
    lptm->tmExternalLeading = (em * 3 + 50) / 100;
    lptm->tmAveCharWidth = char_width(&font, em, 'x');
    for (c = 32; c < 256; c++)
        if (char_width(&font, em, c) > lptm->tmMaxCharWidth)
            lptm->tmMaxCharWidth = char_width(&font, em, c);
    lptm->tmWeight = font.lfWeight > 0 ? font.lfWeight : FW_NORMAL;
    lptm->tmDigitizedAspectX = lptm->tmDigitizedAspectY = 96;
    lptm->tmFirstChar = 32;
    lptm->tmLastChar = 255;
    lptm->tmDefaultChar = 31;
    lptm->tmBreakChar = 32;
    lptm->tmItalic = font.lfItalic;
    lptm->tmUnderlined = font.lfUnderline;
    lptm->tmStruckOut = font.lfStrikeOut;
    lptm->tmPitchAndFamily = (font.lfPitchAndFamily & 0xF0) | TMPF_VECTOR | TMPF_TRUETYPE
                             | ((font.lfPitchAndFamily & 3) == FIXED_PITCH ? 0 : TMPF_FIXED_PITCH);
    lptm->tmCharSet = font.lfCharSet;
    return 1;
}

int32_t GetCharWidth(void *hdc, uint32_t iFirstChar, uint32_t iLastChar, int32_t *lpBuffer)
{
    DC *dc = dc_of(hdc);
    LOGFONTA font;
    int em, cell;
    uint32_t c;
    if (dc == NULL || lpBuffer == NULL || iFirstChar > iLastChar || !font_of(dc->font, &font))
        return 0;
    em = em_of(&font, &cell);
    for (c = iFirstChar; c <= iLastChar; c++)
        lpBuffer[c - iFirstChar] = char_width(&font, em, c);
    return 1;
}
