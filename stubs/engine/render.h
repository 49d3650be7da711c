// Stand-in for the Evviria SDK's native engine: what other areas share with rendering
// (render.cpp): bitmaps (evviria::common::Bitmap), 2D matrices (evviria::common::fxcrt::Matrix2D)
// and painting into a bitmap. A bitmap's pixels are shared (std::shared_ptr) by every handle
// that uses them: the Bitmap handle, a Renderer drawing into it, a copy.
#pragma once

#include "engine.h"

#include <cstdint>
#include <memory>
#include <vector>

namespace ev {

// DIBFormat values (evviria.common.DIBFormat).
enum DIBFormat : int {
    e_DIBInvalid = 0, e_DIBRgb = 24, e_DIBRgb32 = 32, e_DIBArgb = 544, e_DIB8bppMask = 264,
    e_DIB8bpp = 8, e_DIBRgb565 = 1381
};

struct BitmapData {
    int width = 0, height = 0, format = e_DIBInvalid, bpp = 0, pitch = 0;
    std::vector<uint8_t> own;    // the pixels when the engine allocated them
    uint8_t* data = nullptr;     // own.data() or the caller's buffer
};

struct BitmapHandle : Handle {   // Bitmap
    std::shared_ptr<BitmapData> bmp;
    explicit BitmapHandle(std::shared_ptr<BitmapData> b) : bmp(std::move(b)) {}
};

// The bitmap's pixels as 8-bit RGB samples, top row first; `alpha` (when not NULL) gets their
// alpha samples if the format has alpha.
std::string bitmap_rgb(const std::shared_ptr<BitmapData>& b, std::string* alpha = nullptr);
// An image XObject of q of w x h 8-bit RGB samples, with an /SMask of the `alpha` samples unless empty.
QPDFObjectHandle rgb_image(QPDF& q, int w, int h, const std::string& rgb, const std::string& alpha = "");

// A new bitmap (throws e_ErrParam for a bad size, format or pitch). `buffer` NULL: the engine
// allocates the pixels, zeroed; else they are the caller's `pitch` * `height` bytes.
std::shared_ptr<BitmapData> make_bitmap(int width, int height, int format, void* buffer, int pitch);

// A form XObject drawn into a new ARGB bitmap of its /BBox's size, a pixel per unit.
std::shared_ptr<BitmapData> form_bitmap(QPDF& q, QPDFObjectHandle form);

struct Matrix {                  // PDF order: x' = a x + c y + e, y' = b x + d y + f
    double a = 1, b = 0, c = 0, d = 1, e = 0, f = 0;
    Matrix() = default;
    Matrix(double a_, double b_, double c_, double d_, double e_, double f_)
        : a(a_), b(b_), c(c_), d(d_), e(e_), f(f_) {}
    Matrix then(const Matrix& m) const;   // this, then m
    void apply(double x, double y, double& ox, double& oy) const
    {
        ox = a * x + c * y + e;
        oy = b * x + d * y + f;
    }
};

// The matrix of a PDF array of six numbers (a form's /Matrix); the identity for anything else.
Matrix matrix_of(QPDFObjectHandle array);
// The matrix mapping an annotation's appearance stream `ap` (its /BBox through its /Matrix)
// onto the annotation's /Rect (PDF 12.5.5); false when either is missing.
bool appearance_matrix(QPDFObjectHandle annot, QPDFObjectHandle ap, Matrix& out_m);

struct GraphStateHandle : Handle {   // GraphState: a stroke's line width, join, cap and dashes
    float line_width = 1, miter_limit = 10, dash_phase = 0;
    int line_join = 0, line_cap = 0;
    std::vector<float> dashes;
};
// Whether (x, y) lies within `tolerance` of the box (left, bottom, right, top): the hit tests.
inline bool near_box(const double* b, double x, double y, double tolerance)
{
    return x >= b[0] - tolerance && x <= b[2] + tolerance && y >= b[1] - tolerance && y <= b[3] + tolerance;
}
// The matrix showing the box at (x0, y0), w x h, turned `turn` quarters clockwise, in the device
// rectangle at (left, top), width x height (PDFPage and ReflowPage GetDisplayMatrix).
Matrix display_matrix(double x0, double y0, double w, double h, int turn, double left, double top, double width, double height);
Matrix inverse(const Matrix& m);                                // the identity for a singular matrix
void map_box(const double* box, const Matrix& m, double* out);  // the bounds (left, bottom, right, top) of a box mapped by m

struct MatrixHandle : Handle {   // Matrix2D
    Matrix m;
    explicit MatrixHandle(const Matrix& m_) : m(m_) {}
};

// The bounds of the box (left, bottom, right, top) mapped by m (graphics.cpp).
void map_box(const double* box, const Matrix& m, double* out);

// A colour with alpha, components 0..1.
struct Rgba {
    double r = 0, g = 0, b = 0, a = 1;
};

// Paints device-space polygons into a bitmap (nonzero or even-odd rule): whole pixels by
// their centres, or anti-aliased: each pixel by the part of it the polygons cover.
struct Canvas {
    std::shared_ptr<BitmapData> bmp;
    bool rgb_order = false;      // bytes R,G,B instead of the DIB order B,G,R
    // ColorMode: 1 (mapping) paints each colour between `back` (white) and `fore` (black) by
    // its luminance, 2 (mapping gray) does so for greys only; 0 paints colours as they are.
    int color_mode = 0;
    Rgba back{1, 1, 1, 1}, fore{0, 0, 0, 1};
    std::shared_ptr<BitmapData> clip = nullptr;   // an 8-bit mask of the bitmap's size: paints only where it is set (NULL: everywhere)
    double gamma = 1;            // anti-aliased edges: a pixel covered c paints c^(1/gamma)
    void blend(int x, int y, const Rgba& colour);
    Rgba pixel(int x, int y) const;
    void fill(const std::vector<std::vector<std::pair<double, double>>>& polygons, const Rgba& c, bool even_odd = false,
              bool anti_alias = false);
};

// A canvas on the bitmap of a Renderer handle, as the renderer paints (its byte order, colour mode, clip).
std::shared_ptr<Canvas> renderer_canvas(void* renderer);
// An 8-bit DeviceRGB image XObject of q with the bitmap's pixels, and a DeviceGray /SMask of the
// alpha of `mask` (an 8-bit mask's values, or a grey bitmap's greys) or, without one, of the
// bitmap's own alpha when it has one (ARGB, 8-bit mask).
QPDFObjectHandle bitmap_image(QPDF& q, const std::shared_ptr<BitmapData>& bmp,
                              const std::shared_ptr<BitmapData>& mask = nullptr);
// The pixels of an 8-bit DeviceGray or DeviceRGB image XObject: ARGB with its /SMask's alpha,
// else RGB (empty for no stream; e_ErrUnsupported for other images).
std::shared_ptr<BitmapData> image_bitmap(QPDFObjectHandle image);
// A reflowed page (ReflowPage, text.cpp): the page's text laid out in lines across the screen, in
// reflow space (points, y up, the content from (0, 0) to (width, height)); each glyph is drawn as
// the renderer draws page text, a box half its font size wide.
struct ReflowHandle : Handle {
    DocPtr doc;
    QPDFObjectHandle page;
    float screen_width = 0, line_space = 0, top_space = 0;   // the screen's height bounds no layout: the content scrolls
    int margin[4] = {0, 0, 0, 0};   // left, top, right, bottom
    int zoom = 100, flags = 0;      // percent; ReflowPage::Flags
    bool parsed = false;
    struct Glyph { int index; double x, y, size; };   // index in the page's text, baseline origin, font size
    std::vector<Glyph> glyphs;
    double width = 0, height = 0;
};

// Optional content: whether the layer context `context` (a LayerContext handle, or NULL)
// shows the optional content group `ocg`. The renderer's own answer is `fallback` (the
// document's default configuration); layers.cpp answers from the context's states. `zoom` is
// the magnification drawn at (1: 100%), which a zoom-usage context compares with /Zoom.
bool context_layer_visible(void* context, QPDFObjectHandle ocg, bool fallback, double zoom = 1);
// A LayerContext handle for a renderer to keep (SetLayerContext): the context's document and
// usage, its states shared with `context`, so that what the host sets in it later shows too.
std::shared_ptr<Handle> share_layer_context(void* context);

}  // namespace ev
