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

// A new bitmap (throws e_ErrParam for a bad size, format or pitch). `buffer` NULL: the engine
// allocates the pixels, zeroed; else they are the caller's `pitch` * `height` bytes.
std::shared_ptr<BitmapData> make_bitmap(int width, int height, int format, void* buffer, int pitch);

// The bitmap's pixels as an 8-bit DeviceRGB image XObject of q, with an /SMask when it has alpha
// (watermark.cpp); and a form XObject drawn into a new ARGB bitmap of its /BBox's size, a pixel per unit.
QPDFObjectHandle bitmap_image(QPDF& q, const std::shared_ptr<BitmapData>& bmp);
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

struct MatrixHandle : Handle {   // Matrix2D
    Matrix m;
    explicit MatrixHandle(const Matrix& m_) : m(m_) {}
};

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
    void blend(int x, int y, const Rgba& colour);
    Rgba pixel(int x, int y) const;
    void fill(const std::vector<std::vector<std::pair<double, double>>>& polygons, const Rgba& c, bool even_odd = false,
              bool anti_alias = false);
};

// Optional content: whether the layer context `context` (a LayerContext handle, or NULL)
// shows the optional content group `ocg`. The renderer's own answer is `fallback` (the
// document's default configuration); layers.cpp answers from the context's states. `zoom` is
// the magnification drawn at (1: 100%), which a zoom-usage context compares with /Zoom.
bool context_layer_visible(void* context, QPDFObjectHandle ocg, bool fallback, double zoom = 1);

}  // namespace ev
