/*
 * Stand-in for Windows' cards.dll (the card renderer), built as libcards.so for Mono.
 * Plain drawing, no card art: a face is a white card with a border and its short name
 * ("10H", "QS", "JK"); a back is a solid card whose colour follows the back's number.
 * Under Mono, Graphics.GetHdc() hands over libgdiplus's own Graphics pointer, so the
 * drawing goes through libgdiplus's flat API on that pointer.
 */
#include <stdint.h>

typedef void GpGraphics;
typedef void GpBrush;
typedef void GpPen;
typedef void GpFont;
typedef void GpFontFamily;
typedef struct { float X, Y, Width, Height; } RectF;

extern int GdipGetDC(GpGraphics *graphics, void **hdc);
extern int GdipReleaseDC(GpGraphics *graphics, void *hdc);
extern int GdipCreateSolidFill(uint32_t color, GpBrush **brush);
extern int GdipDeleteBrush(GpBrush *brush);
extern int GdipCreatePen1(uint32_t color, float width, int unit, GpPen **pen);
extern int GdipDeletePen(GpPen *pen);
extern int GdipFillRectangleI(GpGraphics *graphics, GpBrush *brush, int x, int y, int width, int height);
extern int GdipDrawRectangleI(GpGraphics *graphics, GpPen *pen, int x, int y, int width, int height);
extern int GdipGetGenericFontFamilySansSerif(GpFontFamily **family);
extern int GdipCreateFont(GpFontFamily *family, float size, int style, int unit, GpFont **font);
extern int GdipDeleteFont(GpFont *font);
extern int GdipDrawString(GpGraphics *graphics, const uint16_t *string, int length, GpFont *font,
                          const RectF *layout, void *format, GpBrush *brush);

#define WIDTH  71
#define HEIGHT 97
#define UNIT_PIXEL 2
#define WHITE 0xFFFFFFFFu
#define BLACK 0xFF000000u
#define RED   0xFFC00000u

static void fill(GpGraphics *g, uint32_t color, int x, int y, int dx, int dy)
{
	GpBrush *brush;
	GdipCreateSolidFill(color, &brush);
	GdipFillRectangleI(g, brush, x, y, dx, dy);
	GdipDeleteBrush(brush);
}

static void outline(GpGraphics *g, uint32_t color, int x, int y, int dx, int dy)
{
	GpPen *pen;
	GdipCreatePen1(color, 1.0f, UNIT_PIXEL, &pen);
	GdipDrawRectangleI(g, pen, x, y, dx - 1, dy - 1);
	GdipDeletePen(pen);
}

static void text(GpGraphics *g, const char *name, uint32_t color, int x, int y, int dx, int dy)
{
	uint16_t wide[8];
	int n = 0;
	GpFontFamily *family;
	GpFont *font;
	GpBrush *brush;
	RectF rect = { x + 4.0f, y + 4.0f, dx - 8.0f, dy - 8.0f };

	while (name[n] && n < 7) {
		wide[n] = (uint16_t) name[n];
		n++;
	}
	wide[n] = 0;
	GdipGetGenericFontFamilySansSerif(&family);
	GdipCreateFont(family, 14.0f, 1, UNIT_PIXEL, &font);
	GdipCreateSolidFill(color, &brush);
	GdipDrawString(g, wide, n, font, &rect, 0, brush);
	GdipDeleteBrush(brush);
	GdipDeleteFont(font);
}

/* the face: index read as rank = index / 4, suit = index % 4 (clubs, diamonds, hearts, spades) */
static void face(GpGraphics *g, int x, int y, int dx, int dy, int card, int inverted)
{
	static const char *ranks[] = { "A", "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K" };
	static const char suits[] = "CDHS";
	char name[8];
	int suit = card % 4;
	uint32_t ink = (suit == 1 || suit == 2) ? RED : BLACK;
	uint32_t paper = WHITE;
	const char *rank;
	int n = 0;

	if (card >= 52) {
		name[0] = 'J'; name[1] = 'K'; name[2] = 0;
	} else {
		for (rank = ranks[(card / 4) % 13]; *rank; rank++)
			name[n++] = *rank;
		name[n++] = suits[suit];
		name[n] = 0;
	}
	if (inverted) {
		paper = ~paper | 0xFF000000u;
		ink = ~ink | 0xFF000000u;
	}
	fill(g, paper, x, y, dx, dy);
	outline(g, inverted ? WHITE : BLACK, x, y, dx, dy);
	text(g, name, ink, x, y, dx, dy);
}

/* a back: a solid card, coloured by the back's number */
static void back(GpGraphics *g, int x, int y, int dx, int dy, int number)
{
	uint32_t color = 0xFF000000u | ((number * 53u & 0xFFu) << 16) | ((number * 97u & 0xFFu) << 8) | (number * 151u & 0xFFu);
	fill(g, color, x, y, dx, dy);
	outline(g, BLACK, x, y, dx, dy);
}

static void draw(void *hdc, int x, int y, int dx, int dy, int card, int type, uint32_t color)
{
	void *dc;
	GpGraphics *g = (GpGraphics *) hdc;

	GdipReleaseDC(g, hdc);
	switch (type) {
	case 0: face(g, x, y, dx, dy, card, 0); break;
	case 1: back(g, x, y, dx, dy, card); break;
	case 2: face(g, x, y, dx, dy, card, 1); break;
	default: outline(g, color | 0xFF000000u, x, y, dx, dy); break;
	}
	GdipGetDC(g, &dc);
}

int cdtInit(int *width, int *height)
{
	*width = WIDTH;
	*height = HEIGHT;
	return 1;
}

void cdtTerm(void)
{
}

int cdtDraw(void *hdc, int x, int y, int card, int type, uint32_t color)
{
	draw(hdc, x, y, WIDTH, HEIGHT, card, type, color);
	return 1;
}

int cdtDrawExt(void *hdc, int x, int y, int dx, int dy, int card, int type, uint32_t color)
{
	draw(hdc, x, y, dx, dy, card, type, color);
	return 1;
}

int cdtAnimate(void *hdc, int cardback, int x, int y, int frame)
{
	draw(hdc, x, y, WIDTH, HEIGHT, cardback, 1, 0);
	return 1;
}
