// Stand-in for the Evviria SDK's native engine: rendering (evviria::common::Renderer, Bitmap,
// fxcrt::Matrix2D and PDFPage::GetDisplayMatrix). The SDK rasterises pages with its own
// graphics library; the stand-in paints the plainest picture computed from the page: the
// page box white, then what the content stream (and the annotations' appearances)
// hold, in their colours: filled and stroked paths (curves flattened, no clipping, no
// dashes), text as the boxes of its strings (a glyph is half the font size wide and the font
// size high), images sampled when they are 8-bit DeviceGray/RGB/CMYK data qpdf can decode
// (else painted grey), form XObjects, ExtGState opacity, and optional content hidden by the
// layer context or the document's default configuration. The renderer's options choose
// anti-aliased or hard edges for paths and for text, whether widgets of form fields and of
// signature fields are drawn, which appearance of an annotation, the colour mode, and the renderer's
// own clip (a device rectangle, a path filled or stroked) outside which nothing is painted; the
// other option setters (image anti-aliasing, thin lines, ClearType, printing text as
// graphics or images, down-sampling, halftone) store their value: the drawing has no such choice.
// A reflowed page is drawn as its glyph boxes; a page's content box is found by drawing it.

#include "render.h"
#include "annots.h"
#include "geometry.h"
#include "objects.h"

#include <qpdf/QPDFPageObjectHelper.hh>

#include <algorithm>
#include <cmath>
#include <cstring>
#include <map>

namespace ev {

// ---------------------------------------------------------------- bitmaps

std::shared_ptr<BitmapData> make_bitmap(int width, int height, int format, void* buffer, int pitch)
{
    int bpp;
    switch (format) {
    case e_DIBRgb: bpp = 24; break;
    case e_DIBRgb32: case e_DIBArgb: bpp = 32; break;
    case e_DIB8bppMask: case e_DIB8bpp: bpp = 8; break;
    case e_DIBRgb565: bpp = 16; break;
    default: fail_arg("format", "unsupported DIB format " + std::to_string(format));
    }
    if (width <= 0 || height <= 0)
        fail_arg(width <= 0 ? "width" : "height",
                 "a bitmap needs a positive size, not " + std::to_string(width) + "x" + std::to_string(height));
    int row = (width * bpp + 7) / 8;
    if (pitch == 0) pitch = (width * bpp + 31) / 32 * 4;
    if (pitch < row)
        fail_arg("pitch", "pitch " + std::to_string(pitch) + " is shorter than a row of " + std::to_string(row) + " bytes");
    auto b = std::make_shared<BitmapData>();
    b->width = width;
    b->height = height;
    b->format = format;
    b->bpp = bpp;
    b->pitch = pitch;
    if (buffer) {
        b->data = static_cast<uint8_t*>(buffer);
    } else {
        b->own.assign(size_t(pitch) * size_t(height), 0);
        b->data = b->own.data();
    }
    return b;
}

Matrix matrix_of(QPDFObjectHandle mo)
{
    Matrix fm;
    if (mo.isArray() && mo.getArrayNItems() == 6) {
        double v[6];
        for (int i = 0; i < 6; ++i) v[i] = mo.getArrayItem(i).isNumber() ? mo.getArrayItem(i).getNumericValue() : 0;
        fm = Matrix(v[0], v[1], v[2], v[3], v[4], v[5]);
    }
    return fm;
}

Matrix Matrix::then(const Matrix& m) const
{
    return Matrix(a * m.a + b * m.c, a * m.b + b * m.d, c * m.a + d * m.c, c * m.b + d * m.d,
                  e * m.a + f * m.c + m.e, e * m.b + f * m.d + m.f);
}

Matrix display_matrix(double x0, double y0, double pw, double ph, int turn, double left, double top, double width, double height)
{
    double x1 = x0 + pw, y1 = y0 + ph;
    double sx, sy;
    switch (turn) {
    case 0:
        sx = width / pw, sy = height / ph;
        return Matrix(sx, 0, 0, -sy, left - x0 * sx, top + y1 * sy);
    case 1:   // 90 degrees clockwise: the box's left edge at the top
        sx = width / ph, sy = height / pw;
        return Matrix(0, sy, sx, 0, left - y0 * sx, top - x0 * sy);
    case 2:
        sx = width / pw, sy = height / ph;
        return Matrix(-sx, 0, 0, sy, left + x1 * sx, top - y0 * sy);
    default:  // 270 degrees
        sx = width / ph, sy = height / pw;
        return Matrix(0, -sy, -sx, 0, left + y1 * sx, top + x1 * sy);
    }
}

Matrix inverse(const Matrix& m)
{
    double det = m.a * m.d - m.b * m.c;
    if (det == 0) return Matrix();
    return Matrix(m.d / det, -m.b / det, -m.c / det, m.a / det, (m.c * m.f - m.d * m.e) / det,
                  (m.b * m.e - m.a * m.f) / det);
}

void map_box(const double* box, const Matrix& m, double* out)
{
    for (int i = 0; i < 4; ++i) {
        double x, y;
        m.apply(box[i & 1 ? 2 : 0], box[i & 2 ? 3 : 1], x, y);
        out[0] = i ? std::min(out[0], x) : x;
        out[1] = i ? std::min(out[1], y) : y;
        out[2] = i ? std::max(out[2], x) : x;
        out[3] = i ? std::max(out[3], y) : y;
    }
}

// ---------------------------------------------------------------- canvas

namespace {
uint8_t byte_of(double v) { return uint8_t(std::lround(std::clamp(v, 0.0, 1.0) * 255.0)); }
}  // namespace

Rgba Canvas::pixel(int x, int y) const
{
    const uint8_t* p = bmp->data + size_t(y) * size_t(bmp->pitch);
    Rgba c;
    switch (bmp->format) {
    case e_DIBRgb:
    case e_DIBRgb32:
    case e_DIBArgb: {
        p += size_t(x) * size_t(bmp->bpp / 8);
        double first = p[0] / 255.0, second = p[1] / 255.0, third = p[2] / 255.0;
        c.r = rgb_order ? first : third;
        c.g = second;
        c.b = rgb_order ? third : first;
        c.a = bmp->format == e_DIBArgb ? p[3] / 255.0 : 1.0;
        break;
    }
    case e_DIBRgb565: {
        uint16_t v = uint16_t(p[2 * x] | (p[2 * x + 1] << 8));
        c.r = ((v >> 11) & 31) / 31.0;
        c.g = ((v >> 5) & 63) / 63.0;
        c.b = (v & 31) / 31.0;
        break;
    }
    case e_DIB8bppMask:
        c.r = c.g = c.b = 0;
        c.a = p[x] / 255.0;
        break;
    default:  // 8bpp grey
        c.r = c.g = c.b = p[x] / 255.0;
        break;
    }
    return c;
}

std::string bitmap_rgb(const std::shared_ptr<BitmapData>& b, std::string* alpha)
{
    Canvas canvas;
    canvas.bmp = b;
    bool has_alpha = b->format == e_DIBArgb || b->format == e_DIB8bppMask;
    std::string rgb;
    for (int y = 0; y < b->height; ++y) {
        for (int x = 0; x < b->width; ++x) {
            Rgba c = canvas.pixel(x, y);
            for (double v : {c.r, c.g, c.b}) rgb.push_back(char(byte_of(v)));
            if (alpha && has_alpha) alpha->push_back(char(byte_of(c.a)));
        }
    }
    return rgb;
}

QPDFObjectHandle rgb_image(QPDF& q, int w, int h, const std::string& rgb, const std::string& alpha)
{
    auto image = [&](const std::string& samples, const char* colour_space) {
        QPDFObjectHandle x = q.newStream(samples);
        QPDFObjectHandle d = x.getDict();
        d.replaceKey("/Type", QPDFObjectHandle::newName("/XObject"));
        d.replaceKey("/Subtype", QPDFObjectHandle::newName("/Image"));
        d.replaceKey("/Width", QPDFObjectHandle::newInteger(w));
        d.replaceKey("/Height", QPDFObjectHandle::newInteger(h));
        d.replaceKey("/ColorSpace", QPDFObjectHandle::newName(colour_space));
        d.replaceKey("/BitsPerComponent", QPDFObjectHandle::newInteger(8));
        return x;
    };
    QPDFObjectHandle x = image(rgb, "/DeviceRGB");
    if (!alpha.empty()) x.getDict().replaceKey("/SMask", image(alpha, "/DeviceGray"));
    return x;
}

void Canvas::blend(int x, int y, const Rgba& colour)
{
    if (x < 0 || y < 0 || x >= bmp->width || y >= bmp->height) return;
    Rgba c = colour;
    if (clip) c.a *= clip->data[size_t(y) * size_t(clip->pitch) + size_t(x)] / 255.0;
    if (c.a <= 0) return;
    Rgba s = c;   // the colour painted
    if (color_mode == 1 || (color_mode == 2 && c.r == c.g && c.g == c.b)) {
        double l = 0.299 * c.r + 0.587 * c.g + 0.114 * c.b;
        s = Rgba{fore.r + (back.r - fore.r) * l, fore.g + (back.g - fore.g) * l, fore.b + (back.b - fore.b) * l, c.a};
    }
    Rgba o = s;
    if (c.a < 1) {
        Rgba d = pixel(x, y);
        double a = c.a + d.a * (1 - c.a);
        auto mix = [&](double u, double t) { return a > 0 ? (u * c.a + t * d.a * (1 - c.a)) / a : 0; };
        o = Rgba{mix(s.r, d.r), mix(s.g, d.g), mix(s.b, d.b), a};
    }
    uint8_t* p = bmp->data + size_t(y) * size_t(bmp->pitch);
    switch (bmp->format) {
    case e_DIBRgb:
    case e_DIBRgb32:
    case e_DIBArgb:
        p += size_t(x) * size_t(bmp->bpp / 8);
        p[0] = byte_of(rgb_order ? o.r : o.b);
        p[1] = byte_of(o.g);
        p[2] = byte_of(rgb_order ? o.b : o.r);
        if (bmp->bpp == 32) p[3] = bmp->format == e_DIBArgb ? byte_of(o.a) : 255;
        break;
    case e_DIBRgb565: {
        uint16_t v = uint16_t((std::lround(std::clamp(o.r, 0.0, 1.0) * 31) << 11) |
                              (std::lround(std::clamp(o.g, 0.0, 1.0) * 63) << 5) |
                              std::lround(std::clamp(o.b, 0.0, 1.0) * 31));
        p[2 * x] = uint8_t(v & 0xFF);
        p[2 * x + 1] = uint8_t(v >> 8);
        break;
    }
    case e_DIB8bppMask:
        p[x] = byte_of(o.a);
        break;
    default:
        p[x] = byte_of(0.299 * o.r + 0.587 * o.g + 0.114 * o.b);
        break;
    }
}

void Canvas::fill(const std::vector<std::vector<std::pair<double, double>>>& polygons, const Rgba& c, bool even_odd,
                  bool anti_alias)
{
    struct Edge { double x0, y0, x1, y1; int dir; };
    std::vector<Edge> edges;
    double ymin = 1e300, ymax = -1e300;
    for (const auto& poly : polygons) {
        for (size_t i = 0; i < poly.size(); ++i) {
            auto p = poly[i], q = poly[(i + 1) % poly.size()];
            if (!std::isfinite(p.first) || !std::isfinite(p.second) || !std::isfinite(q.first) || !std::isfinite(q.second))
                continue;
            if (p.second == q.second) continue;
            edges.push_back(p.second < q.second ? Edge{p.first, p.second, q.first, q.second, 1}
                                                : Edge{q.first, q.second, p.first, p.second, -1});
            ymin = std::min(ymin, std::min(p.second, q.second));
            ymax = std::max(ymax, std::max(p.second, q.second));
        }
    }
    if (edges.empty()) return;
    int y0 = std::max(0, int(std::floor(ymin))), y1 = std::min(bmp->height - 1, int(std::ceil(ymax)));
    std::vector<std::pair<double, int>> xs;
    // the spans [x0, x1) inside the polygons along the line at height sy
    auto spans = [&](double sy, auto&& span) {
        xs.clear();
        for (const Edge& e : edges)
            if (sy >= e.y0 && sy < e.y1) xs.emplace_back(e.x0 + (sy - e.y0) * (e.x1 - e.x0) / (e.y1 - e.y0), e.dir);
        std::sort(xs.begin(), xs.end());
        int winding = 0;
        for (size_t i = 0; i + 1 < xs.size(); ++i) {
            winding += even_odd ? 1 : xs[i].second;
            bool inside = even_odd ? (winding % 2) != 0 : winding != 0;
            if (inside) span(xs[i].first, xs[i + 1].first);
        }
    };
    const int sub = 4;                   // anti-aliasing: lines per pixel row, exact across
    std::vector<double> cover;
    for (int y = y0; y <= y1; ++y) {
        if (!anti_alias) {
            spans(y + 0.5, [&](double a, double b) {
                int from = std::max(0, int(std::ceil(a - 0.5)));
                int to = std::min(bmp->width - 1, int(std::ceil(b - 0.5)) - 1);
                for (int x = from; x <= to; ++x) blend(x, y, c);
            });
            continue;
        }
        cover.assign(size_t(bmp->width), 0.0);
        int left = bmp->width, right = 0;   // the pixels touched
        for (int k = 0; k < sub; ++k) {
            spans(y + (k + 0.5) / sub, [&](double a, double b) {
                int x = std::max(0, int(std::floor(a)));
                left = std::min(left, x);
                for (; x < bmp->width && x < b; ++x) {
                    cover[size_t(x)] += (std::min(b, x + 1.0) - std::max(a, double(x))) / sub;
                    right = std::max(right, x + 1);
                }
            });
        }
        for (int x = left; x < right; ++x) {
            if (cover[size_t(x)] <= 0) continue;
            Rgba p = c;
            p.a *= std::pow(std::min(1.0, cover[size_t(x)]), 1 / gamma);
            blend(x, y, p);
        }
    }
}

// ---------------------------------------------------------------- bitmaps as images

QPDFObjectHandle bitmap_image(QPDF& q, const std::shared_ptr<BitmapData>& bmp, const std::shared_ptr<BitmapData>& mask)
{
    if (!bmp || !bmp->data) fail_arg("bitmap", "the bitmap is empty");
    if (mask && (mask->width != bmp->width || mask->height != bmp->height)) fail_arg("mask", "the mask is not of the bitmap's size");
    std::string alpha, rgb = bitmap_rgb(bmp, &alpha);
    if (mask) {   // an 8-bit mask's values, or the mask's greys
        std::string mask_alpha, greys = bitmap_rgb(mask, &mask_alpha);
        alpha.clear();
        for (size_t i = 0; i < greys.size(); i += 3) alpha.push_back(mask->format == e_DIB8bppMask ? mask_alpha[i / 3] : greys[i]);
    }
    return rgb_image(q, bmp->width, bmp->height, rgb, alpha);
}

std::shared_ptr<BitmapData> image_bitmap(QPDFObjectHandle image)
{
    if (!image.isStream()) return std::make_shared<BitmapData>();
    QPDFObjectHandle d = image.getDict(), cs = d.getKey("/ColorSpace"), bpc = d.getKey("/BitsPerComponent"), smask = d.getKey("/SMask");
    int comps = cs.isNameAndEquals("/DeviceRGB") ? 3 : cs.isNameAndEquals("/DeviceGray") ? 1 : 0;
    if (!comps || !bpc.isInteger() || bpc.getIntValue() != 8) fail(e_ErrUnsupported, "only 8-bit DeviceGray and DeviceRGB images are read");
    int w = d.getKey("/Width").getIntValueAsInt(), h = d.getKey("/Height").getIntValueAsInt();
    std::shared_ptr<Buffer> data = image.getStreamData(qpdf_dl_generalized);
    std::shared_ptr<Buffer> alpha = smask.isStream() ? smask.getStreamData(qpdf_dl_generalized) : nullptr;
    if (w <= 0 || h <= 0 || data->getSize() < size_t(w) * size_t(h) * size_t(comps) || (alpha && alpha->getSize() < size_t(w) * size_t(h)))
        fail(e_ErrFormat, "the image data is truncated");
    Canvas canvas{make_bitmap(w, h, alpha ? e_DIBArgb : e_DIBRgb, nullptr, 0)};
    const unsigned char* px = data->getBuffer();
    for (int y = 0; y < h; ++y)
        for (int x = 0; x < w; ++x, px += comps) {   // the colour as it is (blending at alpha 0 paints nothing), then its alpha
            canvas.blend(x, y, Rgba{px[0] / 255.0, px[comps / 2] / 255.0, px[comps - 1] / 255.0, 1});
            if (alpha) canvas.bmp->data[size_t(y) * size_t(canvas.bmp->pitch) + size_t(x) * 4 + 3] = alpha->getBuffer()[size_t(y) * size_t(w) + size_t(x)];
        }
    return canvas.bmp;
}

// ---------------------------------------------------------------- content painter

namespace {

using Polygon = std::vector<std::pair<double, double>>;

enum { e_RenderPage = 0x01, e_RenderAnnot = 0x02 };

struct GState {
    Matrix ctm;
    Rgba fill{0, 0, 0, 1}, stroke{0, 0, 0, 1};
    double line_width = 1;
    double font_size = 0, leading = 0, char_space = 0, word_space = 0, rise = 0;
    int text_render = 0;
};

Rgba colour_of(std::vector<QPDFObjectHandle> ops, size_t n)
{
    std::vector<double> v;
    for (size_t i = ops.size() >= n ? ops.size() - n : 0; i < ops.size(); ++i)
        if (ops[i].isNumber()) v.push_back(ops[i].getNumericValue());
    Rgba c;
    if (v.size() == 1) c.r = c.g = c.b = v[0];
    else if (v.size() == 3) c = Rgba{v[0], v[1], v[2], 1};
    else if (v.size() == 4) c = Rgba{(1 - v[0]) * (1 - v[3]), (1 - v[1]) * (1 - v[3]), (1 - v[2]) * (1 - v[3]), 1};
    return c;
}

// The OCGs' default visibility in the document's default configuration (/OCProperties /D).
bool default_visible(QPDF& q, QPDFObjectHandle ocg)
{
    QPDFObjectHandle d = q.getRoot().getKey("/OCProperties").getKey("/D");
    if (!d.isDictionary()) return true;
    bool base_on = !(d.getKey("/BaseState").isName() && d.getKey("/BaseState").getName() == "/OFF");
    auto listed = [&](const char* key) {
        QPDFObjectHandle a = d.getKey(key);
        if (!a.isArray() || !ocg.isIndirect()) return false;
        for (int i = 0; i < a.getArrayNItems(); ++i)
            if (a.getArrayItem(i).isIndirect() && a.getArrayItem(i).getObjGen() == ocg.getObjGen()) return true;
        return false;
    };
    if (base_on) return !listed("/OFF");
    return listed("/ON");
}

// What a renderer's option setters choose, the SDK's defaults first.
struct RenderOptions {
    bool path_aa = true, text_aa = true;        // anti-aliased edges of paths, of text
    bool form_field = true, signature = false;  // widgets of form fields, of signature fields
    int ap_type = 0;                            // AppearanceMode: /N, /R, /D (else /N)
    int color_mode = 0;
    uint32_t back = 0xFFFFFFFF, fore = 0xFF000000;   // ARGB mapping colours
    // taken and kept: the stand-in's drawing has no such choice
    bool image_aa = true, thin_line = false, clear_type = true, text_as_graphic = false, text_as_image = false,
         down_sample = false, halftone = false;
};

struct Painter : QPDFObjectHandle::ParserCallbacks {
    Canvas& canvas;
    QPDF& q;
    void* layer_context;
    RenderOptions opt;
    std::vector<GState> stack{GState{}};
    std::vector<QPDFObjectHandle> ops;
    std::vector<QPDFObjectHandle> resources;   // innermost last
    std::vector<bool> marked;                  // per BDC/BMC: hides its content
    int hidden = 0;
    std::vector<Polygon> path;                 // device space
    Matrix tm, tlm;
    int depth = 0;
    double zoom;                               // page points to device pixels (1: 100%)

    Painter(Canvas& c, QPDF& q_, void* ctx, const Matrix& base, QPDFObjectHandle res, const RenderOptions& o)
        : canvas(c), q(q_), layer_context(ctx), opt(o), zoom(std::sqrt(std::fabs(base.a * base.d - base.b * base.c)))
    {
        stack.back().ctm = base;
        resources.push_back(res);
    }

    GState& gs() { return stack.back(); }

    double num(size_t i)
    {
        return i < ops.size() && ops[i].isNumber() ? ops[i].getNumericValue() : 0.0;
    }

    std::pair<double, double> dev(double x, double y, const Matrix& m)
    {
        std::pair<double, double> p;
        m.apply(x, y, p.first, p.second);
        return p;
    }

    QPDFObjectHandle resource(const char* category, const std::string& name)
    {
        for (auto r = resources.rbegin(); r != resources.rend(); ++r) {
            QPDFObjectHandle d = r->isDictionary() ? r->getKey(category) : QPDFObjectHandle::newNull();
            if (d.isDictionary() && d.hasKey(name)) return d.getKey(name);
        }
        return QPDFObjectHandle::newNull();
    }

    void handleObject(QPDFObjectHandle obj) override
    {
        if (obj.isOperator()) {
            run(obj.getOperatorValue());
            ops.clear();
        } else {
            ops.push_back(obj);
        }
    }
    void handleEOF() override {}

    void line_to(double x, double y)
    {
        if (path.empty()) path.emplace_back();
        path.back().push_back(dev(x, y, gs().ctm));
    }
    double cx = 0, cy = 0;   // current point, user space
    void curve(double x1, double y1, double x2, double y2, double x3, double y3)
    {
        double x0 = cx, y0 = cy;
        for (int i = 1; i <= 12; ++i) {
            double t = i / 12.0, u = 1 - t;
            line_to(u * u * u * x0 + 3 * u * u * t * x1 + 3 * u * t * t * x2 + t * t * t * x3,
                    u * u * u * y0 + 3 * u * u * t * y1 + 3 * u * t * t * y2 + t * t * t * y3);
        }
        cx = x3;
        cy = y3;
    }

    void stroke_path()
    {
        const Matrix& m = gs().ctm;
        double scale = std::sqrt(std::fabs(m.a * m.d - m.b * m.c));
        double half = std::max(gs().line_width * scale, 1.0) / 2;
        std::vector<Polygon> quads;
        for (const Polygon& sub : path) {
            for (size_t i = 0; i + 1 < sub.size(); ++i) {
                double dx = sub[i + 1].first - sub[i].first, dy = sub[i + 1].second - sub[i].second;
                double len = std::hypot(dx, dy);
                if (len == 0) continue;
                double nx = -dy / len * half, ny = dx / len * half;
                quads.push_back({{sub[i].first + nx, sub[i].second + ny}, {sub[i + 1].first + nx, sub[i + 1].second + ny},
                                 {sub[i + 1].first - nx, sub[i + 1].second - ny}, {sub[i].first - nx, sub[i].second - ny}});
            }
        }
        for (const Polygon& quad : quads) canvas.fill({quad}, gs().stroke, false, opt.path_aa);   // each segment on its own
    }

    void paint(bool fill, bool stroke, bool even_odd)
    {
        if (!hidden) {
            if (fill) canvas.fill(path, gs().fill, even_odd, opt.path_aa);
            if (stroke) stroke_path();
        }
        path.clear();
    }

    void show_text(double glyphs)
    {
        GState& g = gs();
        double w = glyphs * (g.font_size * 0.5 + g.char_space);
        if (!hidden && g.text_render != 3 && g.text_render != 7 && glyphs > 0) {
            Matrix m = tm.then(g.ctm);
            double top = g.rise + g.font_size;
            canvas.gamma = text_gamma();
            canvas.fill({{dev(0, g.rise, m), dev(w, g.rise, m), dev(w, top, m), dev(0, top, m)}},
                        g.text_render == 1 ? g.stroke : g.fill, false, opt.text_aa);
            canvas.gamma = 1;
        }
        tm = Matrix(1, 0, 0, 1, w, 0).then(tm);
    }

    void draw_image(QPDFObjectHandle image)
    {
        QPDFObjectHandle d = image.getDict();
        int w = d.getKey("/Width").isInteger() ? int(d.getKey("/Width").getIntValue()) : 0;
        int h = d.getKey("/Height").isInteger() ? int(d.getKey("/Height").getIntValue()) : 0;
        if (w <= 0 || h <= 0) return;
        int comps = 0;
        QPDFObjectHandle cs = d.getKey("/ColorSpace");
        if (cs.isName()) comps = cs.getName() == "/DeviceGray" ? 1 : cs.getName() == "/DeviceRGB" ? 3 : cs.getName() == "/DeviceCMYK" ? 4 : 0;
        bool mask = d.getKey("/ImageMask").isBool() && d.getKey("/ImageMask").getBoolValue();
        std::string data, alpha;
        if (!mask && comps && d.getKey("/BitsPerComponent").isInteger() && d.getKey("/BitsPerComponent").getIntValue() == 8) {
            try {
                std::shared_ptr<Buffer> b = image.getStreamData(qpdf_dl_generalized);
                data.assign(reinterpret_cast<const char*>(b->getBuffer()), b->getSize());
                QPDFObjectHandle smask = d.getKey("/SMask");
                if (smask.isStream()) {
                    std::shared_ptr<Buffer> s = smask.getStreamData(qpdf_dl_generalized);
                    alpha.assign(reinterpret_cast<const char*>(s->getBuffer()), s->getSize());
                }
            } catch (std::exception&) {
                data.clear();   // a filter qpdf cannot decode: the image is painted grey
            }
        }
        if (data.size() < size_t(w) * size_t(h) * size_t(comps)) data.clear();
        if (alpha.size() < size_t(w) * size_t(h)) alpha.clear();
        const Matrix& m = gs().ctm;
        double det = m.a * m.d - m.b * m.c;
        if (det == 0) return;
        double xs[4], ys[4];
        int k = 0;
        for (auto c : {std::make_pair(0.0, 0.0), std::make_pair(1.0, 0.0), std::make_pair(0.0, 1.0), std::make_pair(1.0, 1.0)}) {
            m.apply(c.first, c.second, xs[k], ys[k]);
            ++k;
        }
        int x0 = std::max(0, int(std::floor(*std::min_element(xs, xs + 4))));
        int x1 = std::min(canvas.bmp->width - 1, int(std::ceil(*std::max_element(xs, xs + 4))));
        int y0 = std::max(0, int(std::floor(*std::min_element(ys, ys + 4))));
        int y1 = std::min(canvas.bmp->height - 1, int(std::ceil(*std::max_element(ys, ys + 4))));
        for (int y = y0; y <= y1; ++y) {
            for (int x = x0; x <= x1; ++x) {
                double px = x + 0.5 - m.e, py = y + 0.5 - m.f;
                double u = (m.d * px - m.c * py) / det, v = (-m.b * px + m.a * py) / det;
                if (u < 0 || u >= 1 || v < 0 || v >= 1) continue;
                int sx = std::min(w - 1, int(u * w)), sy = std::min(h - 1, int((1 - v) * h));
                size_t at = size_t(sy) * size_t(w) + size_t(sx);
                Rgba c{0.5, 0.5, 0.5, 1};
                if (mask) c = gs().fill;
                else if (!data.empty()) {
                    const unsigned char* s = reinterpret_cast<const unsigned char*>(data.data()) + at * size_t(comps);
                    if (comps == 1) c.r = c.g = c.b = s[0] / 255.0;
                    else if (comps == 3) c = Rgba{s[0] / 255.0, s[1] / 255.0, s[2] / 255.0, 1};
                    else c = Rgba{(1 - s[0] / 255.0) * (1 - s[3] / 255.0), (1 - s[1] / 255.0) * (1 - s[3] / 255.0),
                                  (1 - s[2] / 255.0) * (1 - s[3] / 255.0), 1};
                    if (!alpha.empty()) c.a = static_cast<unsigned char>(alpha[at]) / 255.0;
                }
                c.a *= gs().fill.a;
                canvas.blend(x, y, c);
            }
        }
    }

    void draw_form(QPDFObjectHandle form, const Matrix& extra)
    {
        if (depth >= 16) return;   // a form drawing itself
        QPDFObjectHandle d = form.getDict();
        Matrix fm = matrix_of(d.getKey("/Matrix"));
        std::vector<QPDFObjectHandle> saved_ops;
        saved_ops.swap(ops);
        stack.push_back(gs());
        gs().ctm = fm.then(extra).then(gs().ctm);
        resources.push_back(d.getKey("/Resources").isDictionary() ? d.getKey("/Resources") : resources.back());
        Matrix saved_tm = tm, saved_tlm = tlm;
        auto saved_path = std::move(path);
        path.clear();
        ++depth;
        form.parseAsContents(this);
        --depth;
        path = std::move(saved_path);
        tm = saved_tm;
        tlm = saved_tlm;
        resources.pop_back();
        stack.pop_back();
        ops.swap(saved_ops);
    }

    void run(const std::string& op)
    {
        GState& g = gs();
        if (op == "q") stack.push_back(g);
        else if (op == "Q") { if (stack.size() > 1) stack.pop_back(); }
        else if (op == "cm") g.ctm = Matrix(num(0), num(1), num(2), num(3), num(4), num(5)).then(g.ctm);
        else if (op == "w") g.line_width = num(0);
        else if (op == "g" || op == "rg" || op == "k") { double a = g.fill.a; g.fill = colour_of(ops, ops.size()); g.fill.a = a; }
        else if (op == "G" || op == "RG" || op == "K") { double a = g.stroke.a; g.stroke = colour_of(ops, ops.size()); g.stroke.a = a; }
        else if (op == "sc" || op == "scn") { double a = g.fill.a; if (!ops.empty() && ops.back().isNumber()) { g.fill = colour_of(ops, ops.size()); g.fill.a = a; } }
        else if (op == "SC" || op == "SCN") { double a = g.stroke.a; if (!ops.empty() && ops.back().isNumber()) { g.stroke = colour_of(ops, ops.size()); g.stroke.a = a; } }
        else if (op == "gs") {
            QPDFObjectHandle e = ops.empty() || !ops[0].isName() ? QPDFObjectHandle::newNull() : resource("/ExtGState", ops[0].getName());
            if (e.isDictionary()) {
                if (e.getKey("/ca").isNumber()) g.fill.a = e.getKey("/ca").getNumericValue();
                if (e.getKey("/CA").isNumber()) g.stroke.a = e.getKey("/CA").getNumericValue();
                if (e.getKey("/LW").isNumber()) g.line_width = e.getKey("/LW").getNumericValue();
            }
        }
        else if (op == "m") { path.emplace_back(); cx = num(0); cy = num(1); line_to(cx, cy); }
        else if (op == "l") { cx = num(0); cy = num(1); line_to(cx, cy); }
        else if (op == "c") curve(num(0), num(1), num(2), num(3), num(4), num(5));
        else if (op == "v") curve(cx, cy, num(0), num(1), num(2), num(3));
        else if (op == "y") curve(num(0), num(1), num(2), num(3), num(2), num(3));
        else if (op == "h") { if (!path.empty() && !path.back().empty()) path.back().push_back(path.back().front()); }
        else if (op == "re") {
            double x = num(0), y = num(1), w = num(2), h = num(3);
            path.push_back({dev(x, y, g.ctm), dev(x + w, y, g.ctm), dev(x + w, y + h, g.ctm), dev(x, y + h, g.ctm), dev(x, y, g.ctm)});
            cx = x;
            cy = y;
        }
        else if (op == "f" || op == "F") paint(true, false, false);
        else if (op == "f*") paint(true, false, true);
        else if (op == "S") paint(false, true, false);
        else if (op == "s") { run("h"); paint(false, true, false); }
        else if (op == "B") paint(true, true, false);
        else if (op == "B*") paint(true, true, true);
        else if (op == "b") { run("h"); paint(true, true, false); }
        else if (op == "b*") { run("h"); paint(true, true, true); }
        else if (op == "n") path.clear();
        else if (op == "BT") tm = tlm = Matrix();
        else if (op == "Tf") g.font_size = num(1);
        else if (op == "Tc") g.char_space = num(0);
        else if (op == "Tw") g.word_space = num(0);
        else if (op == "TL") g.leading = num(0);
        else if (op == "Ts") g.rise = num(0);
        else if (op == "Tr") g.text_render = int(num(0));
        else if (op == "Td" || op == "TD") {
            if (op == "TD") g.leading = -num(1);
            tm = tlm = Matrix(1, 0, 0, 1, num(0), num(1)).then(tlm);
        }
        else if (op == "Tm") tm = tlm = Matrix(num(0), num(1), num(2), num(3), num(4), num(5));
        else if (op == "T*") tm = tlm = Matrix(1, 0, 0, 1, 0, -g.leading).then(tlm);
        else if (op == "Tj" || op == "'" || op == "\"") {
            if (op != "Tj") tm = tlm = Matrix(1, 0, 0, 1, 0, -g.leading).then(tlm);
            if (!ops.empty() && ops.back().isString()) show_text(double(ops.back().getStringValue().size()));
        }
        else if (op == "TJ") {
            if (!ops.empty() && ops.back().isArray()) {
                for (QPDFObjectHandle item : ops.back().aitems()) {
                    if (item.isString()) show_text(double(item.getStringValue().size()));
                    else if (item.isNumber()) tm = Matrix(1, 0, 0, 1, -item.getNumericValue() / 1000 * g.font_size, 0).then(tm);
                }
            }
        }
        else if (op == "Do") {
            if (hidden || ops.empty() || !ops[0].isName()) return;
            QPDFObjectHandle x = resource("/XObject", ops[0].getName());
            if (!x.isStream()) return;
            QPDFObjectHandle st = x.getDict().getKey("/Subtype");
            if (st.isName() && st.getName() == "/Image") draw_image(x);
            else if (st.isName() && st.getName() == "/Form") draw_form(x, Matrix());
        }
        else if (op == "BMC") marked.push_back(false);
        else if (op == "BDC") {
            bool hide = false;
            if (ops.size() >= 2 && ops[0].isName() && ops[0].getName() == "/OC") {
                QPDFObjectHandle ocg = ops[1].isName() ? resource("/Properties", ops[1].getName()) : ops[1];
                if (ocg.isDictionary() && ocg.getKey("/Type").isName() && ocg.getKey("/Type").getName() == "/OCG")
                    hide = !context_layer_visible(layer_context, ocg, default_visible(q, ocg), zoom);
            }
            marked.push_back(hide);
            if (hide) ++hidden;
        }
        else if (op == "EMC") {
            if (!marked.empty()) {
                if (marked.back()) --hidden;
                marked.pop_back();
            }
        }
    }
};

}  // namespace

bool appearance_matrix(QPDFObjectHandle annot, QPDFObjectHandle ap, Matrix& out_m)
{
    QPDFObjectHandle r = annot.getKey("/Rect");
    QPDFObjectHandle bbox = ap.getDict().getKey("/BBox");
    if (!r.isRectangle() || !bbox.isRectangle()) return false;
    QPDFObjectHandle::Rectangle rect = r.getArrayAsRectangle(), box = bbox.getArrayAsRectangle();
    Matrix fm = matrix_of(ap.getDict().getKey("/Matrix"));
    double xs[4], ys[4];
    fm.apply(box.llx, box.lly, xs[0], ys[0]);
    fm.apply(box.urx, box.lly, xs[1], ys[1]);
    fm.apply(box.llx, box.ury, xs[2], ys[2]);
    fm.apply(box.urx, box.ury, xs[3], ys[3]);
    double bx0 = *std::min_element(xs, xs + 4), bx1 = *std::max_element(xs, xs + 4);
    double by0 = *std::min_element(ys, ys + 4), by1 = *std::max_element(ys, ys + 4);
    double sx = bx1 > bx0 ? (rect.urx - rect.llx) / (bx1 - bx0) : 1, sy = by1 > by0 ? (rect.ury - rect.lly) / (by1 - by0) : 1;
    // A = the box's transformed corner to the rect's: applied after the form's own /Matrix.
    out_m = Matrix(sx, 0, 0, sy, rect.llx - bx0 * sx, rect.lly - by0 * sy);
    return true;
}

namespace {

struct RendererHandle : Handle {   // Renderer
    std::shared_ptr<BitmapData> bmp;
    bool rgb_order = false;
    int content_flags = e_RenderPage | e_RenderAnnot;
    std::shared_ptr<Handle> layer_context;   // the host's LayerContext's states (SetLayerContext)
    RenderOptions opt;
    std::shared_ptr<BitmapData> clip;   // the clip's mask (SetClipRect, SetClipPathFill, SetClipPathStroke)
};

RendererHandle* renderer_of(void* p)
{
    RendererHandle* r = as<RendererHandle>(p);
    if (!r->bmp) fail(e_ErrHandle, "the renderer is empty");
    return r;
}

// A canvas on the renderer's bitmap, in its byte order and colour mode.
std::shared_ptr<Canvas> canvas_of(const RendererHandle& r)
{
    auto canvas = std::make_shared<Canvas>();
    canvas->bmp = r.bmp;
    canvas->rgb_order = r.rgb_order;
    canvas->color_mode = r.opt.color_mode;
    auto rgba = [](uint32_t c) { return Rgba{((c >> 16) & 255) / 255.0, ((c >> 8) & 255) / 255.0, (c & 255) / 255.0, 1}; };
    canvas->back = rgba(r.opt.back);
    canvas->fore = rgba(r.opt.fore);
    canvas->clip = r.clip;
    return canvas;
}

// The renderer's new clip: where `path` under `m` is painted by the content operator `paint`
// (f, f* or S, lines `line_width` wide), the edges as the renderer draws paths.
void set_clip(RendererHandle& r, const PathHandle& path, const Matrix& m, const char* paint, double line_width)
{
    Canvas mask;
    mask.bmp = make_bitmap(r.bmp->width, r.bmp->height, e_DIB8bppMask, nullptr, 0);
    QPDF none;
    Painter painter(mask, none, nullptr, m, QPDFObjectHandle::newDictionary(), r.opt);
    painter.gs().line_width = line_width;
    auto op = [&](const char* name, std::initializer_list<PathHandle::Point> points) {
        painter.ops.clear();
        for (const PathHandle::Point& pt : points) {
            painter.ops.push_back(QPDFObjectHandle::newReal(pt.x, 4));
            painter.ops.push_back(QPDFObjectHandle::newReal(pt.y, 4));
        }
        painter.run(name);
    };
    const std::vector<PathHandle::Point>& p = path.points;
    for (size_t i = 0; i < p.size(); ++i) {
        if (p[i].type >= e_TypeBezierTo && i + 2 < p.size()) {
            op("c", {p[i], p[i + 1], p[i + 2]});
            i += 2;
        } else {
            op(p[i].type == e_TypeMoveTo ? "m" : "l", {p[i]});
        }
        if (p[i].type == e_TypeLineToCloseFigure || p[i].type == e_TypeBezierToCloseFigure) op("h", {});
    }
    op(paint, {});
    r.clip = mask.bmp;
}

// Draws annotation `a`'s appearance (the renderer's appearance type, else the normal one)
// under `base`, at its opacity /CA; false when it has none or the options hide it: Hidden or
// NoView, a popup, a widget of a signature field without SetRenderSignature, of another field
// without SetRenderFormField, a layer (/OC) the layer context hides.
bool draw_annot(Canvas& canvas, QPDF& q, void* context, const RenderOptions& opt, const Matrix& base, QPDFObjectHandle a)
{
    if (!a.isDictionary()) return false;
    int f = a.getKey("/F").isInteger() ? int(a.getKey("/F").getIntValue()) : 0;
    if (f & (2 | 32)) return false;   // Hidden, NoView
    QPDFObjectHandle st = a.getKey("/Subtype");
    if (st.isName() && st.getName() == "/Popup") return false;
    if (st.isName() && st.getName() == "/Widget") {
        QPDFObjectHandle field = a;
        for (int depth = 0; field.isDictionary() && !field.hasKey("/FT") && depth < 32; ++depth) field = field.getKey("/Parent");
        bool sig = field.isDictionary() && field.getKey("/FT").isName() && field.getKey("/FT").getName() == "/Sig";
        if (!(sig ? opt.signature : opt.form_field)) return false;
    }
    QPDFObjectHandle ap = appearance_stream(a, opt.ap_type > 0 && opt.ap_type < 3 ? opt.ap_type : 0, "");
    Matrix am;
    if (!ap.isStream() || !appearance_matrix(a, ap, am)) return false;
    Painter painter(canvas, q, context, base, QPDFObjectHandle::newDictionary(), opt);
    QPDFObjectHandle oc = a.getKey("/OC");
    if (oc.isDictionary() && oc.getKey("/Type").isNameAndEquals("/OCG") &&
        !context_layer_visible(context, oc, default_visible(q, oc), painter.zoom))
        return false;
    if (a.getKey("/CA").isNumber()) painter.gs().fill.a = painter.gs().stroke.a = a.getKey("/CA").getNumericValue();
    painter.draw_form(ap, am);
    return true;
}

PageGeometry page_box(QPDFObjectHandle page, double& x0, double& y0)
{
    QPDFPageObjectHelper helper(page);
    QPDFObjectHandle box = helper.getCropBox();
    if (!box.isRectangle()) box = helper.getMediaBox(true);
    QPDFObjectHandle::Rectangle r = box.isRectangle() ? box.getArrayAsRectangle() : QPDFObjectHandle::Rectangle(0, 0, 612, 792);
    x0 = std::min(r.llx, r.urx);
    y0 = std::min(r.lly, r.ury);
    return page_geometry(page);
}

// Paints the box at (x0, y0), w x h, white under m: a page, a reflowed page's content.
void paint_white(Canvas& canvas, const Matrix& m, double x0, double y0, double w, double h, bool anti_alias)
{
    std::pair<double, double> c[4];
    m.apply(x0, y0, c[0].first, c[0].second);
    m.apply(x0 + w, y0, c[1].first, c[1].second);
    m.apply(x0 + w, y0 + h, c[2].first, c[2].second);
    m.apply(x0, y0 + h, c[3].first, c[3].second);
    canvas.fill({{c[0], c[1], c[2], c[3]}}, Rgba{1, 1, 1, 1}, false, anti_alias);
}

}  // namespace

std::shared_ptr<Canvas> renderer_canvas(void* renderer) { return canvas_of(*renderer_of(renderer)); }

std::shared_ptr<BitmapData> form_bitmap(QPDF& q, QPDFObjectHandle form)
{
    QPDFObjectHandle b = form.getDict().getKey("/BBox");
    QPDFObjectHandle::Rectangle r = b.isRectangle() ? b.getArrayAsRectangle() : QPDFObjectHandle::Rectangle(0, 0, 1, 1);
    Canvas canvas{make_bitmap(std::max(1, int(std::lround(r.urx - r.llx))), std::max(1, int(std::lround(r.ury - r.lly))), e_DIBArgb, nullptr, 0)};
    Painter(canvas, q, nullptr, Matrix(1, 0, 0, -1, -r.llx, r.ury), QPDFObjectHandle::newDictionary(), RenderOptions()).draw_form(form, Matrix());
    return canvas.bmp;
}

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- Bitmap

EV_API void* new_Bitmap__SWIG_0(int32_t width, int32_t height, int32_t format, void* buffer, int32_t pitch)
{
    return guard<void*>(M_Common, nullptr, [&] { return out(new BitmapHandle(make_bitmap(width, height, format, buffer, pitch))); });
}

#define EV_BITMAP_GET(Name, expr)                                            \
    EV_API int32_t Bitmap_##Name(void* self)                                 \
    {                                                                        \
        try {                                                                \
            BitmapHandle* b = as<BitmapHandle>(self);                        \
            return b->bmp ? int32_t(b->bmp->expr) : 0;                       \
        } catch (...) {                                                      \
            return 0;                                                        \
        }                                                                    \
    }
EV_BITMAP_GET(GetWidth, width)
EV_BITMAP_GET(GetHeight, height)
EV_BITMAP_GET(GetBpp, bpp)
EV_BITMAP_GET(GetPitch, pitch)
#undef EV_BITMAP_GET

EV_API int32_t Bitmap_IsEmpty(void* self)
{
    try {
        BitmapHandle* b = as<BitmapHandle>(self);
        return !b->bmp || !b->bmp->data ? 1 : 0;
    } catch (...) {
        return 1;
    }
}

EV_API void* Bitmap_GetBuffer(void* self)
{
    try {
        BitmapHandle* b = as<BitmapHandle>(self);
        return b->bmp ? b->bmp->data : nullptr;
    } catch (...) {
        return nullptr;
    }
}

// A copy shares the pixels.
EV_API void* new_Bitmap__SWIG_1(void* other)
{
    return guard<void*>(M_Common, nullptr, [&] { return out(new BitmapHandle(as<BitmapHandle>(other, "other")->bmp)); });
}

EV_API void delete_Bitmap(void* p) { destroy(p); }

// ---------------------------------------------------------------- Matrix2D

EV_API void delete_Matrix2D(void* p) { destroy(p); }

EV_API void* new_Matrix2D__SWIG_0()
{
    return guard<void*>(M_FXCRT, nullptr, [] { return out(new MatrixHandle(Matrix())); });
}

EV_API void* new_Matrix2D__SWIG_1(float a, float b, float c, float d, float e, float f)
{
    return guard<void*>(M_FXCRT, nullptr, [&] { return out(new MatrixHandle(Matrix(a, b, c, d, e, f))); });
}

#define EV_MATRIX_FIELD(Name)                                                                      \
    EV_API float Matrix2D_##Name##_get(void* self)                                                 \
    {                                                                                              \
        return guard<float>(M_FXCRT, 0.0f, [&] { return float(as<MatrixHandle>(self)->m.Name); }); \
    }                                                                                              \
    EV_API void Matrix2D_##Name##_set(void* self, float value)                                     \
    {                                                                                              \
        guard_void(M_FXCRT, [&] { as<MatrixHandle>(self)->m.Name = value; });                      \
    }
EV_MATRIX_FIELD(a)
EV_MATRIX_FIELD(b)
EV_MATRIX_FIELD(c)
EV_MATRIX_FIELD(d)
EV_MATRIX_FIELD(e)
EV_MATRIX_FIELD(f)
#undef EV_MATRIX_FIELD

// The PDF matrix rules (row vectors): concatenating m after a matrix maps by it, then by m;
// prepended, by m first.
static Matrix& matrix_at(void* p, const char* param = "this") { return as<MatrixHandle>(p, param)->m; }

static void concat(void* self, const Matrix& m, int32_t prepended)
{
    Matrix& t = matrix_at(self);
    t = prepended ? m.then(t) : t.then(m);
}

static double unit(double p, double q) { return std::sqrt(p * p + q * q); }

EV_API void Matrix2D_Set__SWIG_0(void* self, float a, float b, float c, float d, float e, float f)
{
    guard_void(M_FXCRT, [&] { matrix_at(self) = Matrix(a, b, c, d, e, f); });
}

EV_API void Matrix2D_Set__SWIG_1(void* self, const float* n)
{
    guard_void(M_FXCRT, [&] { matrix_at(self) = Matrix(n[0], n[1], n[2], n[3], n[4], n[5]); });
}

EV_API void Matrix2D_SetIdentity(void* self) { guard_void(M_FXCRT, [&] { matrix_at(self) = Matrix(); }); }

EV_API void Matrix2D_Reset(void* self) { guard_void(M_FXCRT, [&] { matrix_at(self) = Matrix(); }); }

EV_API void Matrix2D_Copy(void* self, void* m) { guard_void(M_FXCRT, [&] { matrix_at(self) = matrix_at(m, "m"); }); }

// The inverse of m; a singular m leaves the matrix as it is.
EV_API void Matrix2D_SetReverse(void* self, void* m)
{
    guard_void(M_FXCRT, [&] {
        const Matrix& r = matrix_at(m, "m");
        if (r.a * r.d - r.b * r.c != 0) matrix_at(self) = inverse(r);
    });
}

EV_API void Matrix2D_Concat__SWIG_0(void* self, float a, float b, float c, float d, float e, float f, int32_t prepended)
{
    guard_void(M_FXCRT, [&] { concat(self, Matrix(a, b, c, d, e, f), prepended); });
}

EV_API void Matrix2D_Concat__SWIG_1(void* self, void* m, int32_t prepended)
{
    guard_void(M_FXCRT, [&] { concat(self, matrix_at(m, "m"), prepended); });
}

EV_API void Matrix2D_ConcatInverse(void* self, void* m, int32_t prepended)
{
    guard_void(M_FXCRT, [&] { concat(self, inverse(matrix_at(m, "m")), prepended); });
}

EV_API void Matrix2D_Translate(void* self, float x, float y, int32_t prepended)
{
    guard_void(M_FXCRT, [&] { concat(self, Matrix(1, 0, 0, 1, x, y), prepended); });
}

EV_API void Matrix2D_TranslateI(void* self, int32_t x, int32_t y, int32_t prepended)
{
    guard_void(M_FXCRT, [&] { concat(self, Matrix(1, 0, 0, 1, x, y), prepended); });
}

EV_API void Matrix2D_Scale(void* self, float sx, float sy, int32_t prepended)
{
    guard_void(M_FXCRT, [&] { concat(self, Matrix(sx, 0, 0, sy, 0, 0), prepended); });
}

// Counterclockwise by `radian` (about the origin; RotateAt: about (x, y)).
EV_API void Matrix2D_Rotate(void* self, float radian, int32_t prepended)
{
    guard_void(M_FXCRT, [&] { concat(self, Matrix(std::cos(radian), std::sin(radian), -std::sin(radian), std::cos(radian), 0, 0), prepended); });
}

EV_API void Matrix2D_RotateAt(void* self, float radian, float x, float y, int32_t prepended)
{
    guard_void(M_FXCRT, [&] {
        Matrix r = Matrix(1, 0, 0, 1, -x, -y).then(Matrix(std::cos(radian), std::sin(radian), -std::sin(radian), std::cos(radian), 0, 0));
        concat(self, r.then(Matrix(1, 0, 0, 1, x, y)), prepended);
    });
}

// The x axis skewed by `alpha` towards y, the y axis by `beta` towards x.
EV_API void Matrix2D_Shear(void* self, float alpha, float beta, int32_t prepended)
{
    guard_void(M_FXCRT, [&] { concat(self, Matrix(1, std::tan(alpha), std::tan(beta), 1, 0, 0), prepended); });
}

// The matrix mapping rectangle src onto dest.
EV_API void Matrix2D_MatchRect(void* self, void* dest, void* src)
{
    guard_void(M_FXCRT, [&] {
        RectFHandle* d = as<RectFHandle>(dest, "dest");
        RectFHandle* s = as<RectFHandle>(src, "src");
        double sx = s->right != s->left ? double(d->right - d->left) / (s->right - s->left) : 1;
        double sy = s->top != s->bottom ? double(d->top - d->bottom) / (s->top - s->bottom) : 1;
        matrix_at(self) = Matrix(sx, 0, 0, sy, d->left - s->left * sx, d->bottom - s->bottom * sy);
    });
}

#define EV_MATRIX_TEST(Name, expr)                                                                  \
    EV_API int32_t Matrix2D_##Name(void* self)                                                      \
    {                                                                                               \
        return guard<int32_t>(M_FXCRT, 0, [&] { const Matrix& m = matrix_at(self); return int32_t(expr); }); \
    }
EV_MATRIX_TEST(IsIdentity, m.a == 1 && m.b == 0 && m.c == 0 && m.d == 1 && m.e == 0 && m.f == 0)
EV_MATRIX_TEST(IsInvertible, std::fabs(m.a * m.d - m.b * m.c) >= 0.0001)
EV_MATRIX_TEST(Is90Rotated, std::fabs(m.a * 1000) < std::fabs(m.b) && std::fabs(m.d * 1000) < std::fabs(m.c))
EV_MATRIX_TEST(IsScaled, std::fabs(m.b * 1000) < std::fabs(m.a) && std::fabs(m.c * 1000) < std::fabs(m.d))
#undef EV_MATRIX_TEST

// Lengths: what the unit vectors (and the vector (dx, dy)) become; TransformDistance(distance)
// scales it by the mean of the two units.
#define EV_MATRIX_MEASURE(T, Name, params, expr)                                                     \
    EV_API T Matrix2D_##Name params                                                                 \
    {                                                                                               \
        return guard<T>(M_FXCRT, 0, [&] { const Matrix& m = matrix_at(self); return T(expr); });    \
    }
EV_MATRIX_MEASURE(float, GetXUnit, (void* self), unit(m.a, m.b))
EV_MATRIX_MEASURE(float, GetYUnit, (void* self), unit(m.c, m.d))
EV_MATRIX_MEASURE(float, GetUnitArea, (void* self), std::fabs(m.a * m.d - m.b * m.c))
EV_MATRIX_MEASURE(float, TransformXDistance__SWIG_0, (void* self, float dx), unit(m.a * dx, m.b * dx))
EV_MATRIX_MEASURE(int32_t, TransformXDistance__SWIG_1, (void* self, int32_t dx), std::lround(unit(m.a * dx, m.b * dx)))
EV_MATRIX_MEASURE(float, TransformYDistance__SWIG_0, (void* self, float dy), unit(m.c * dy, m.d * dy))
EV_MATRIX_MEASURE(int32_t, TransformYDistance__SWIG_1, (void* self, int32_t dy), std::lround(unit(m.c * dy, m.d * dy)))
EV_MATRIX_MEASURE(float, TransformDistance__SWIG_0, (void* self, float dx, float dy), unit(m.a * dx + m.c * dy, m.b * dx + m.d * dy))
EV_MATRIX_MEASURE(int32_t, TransformDistance__SWIG_1, (void* self, int32_t dx, int32_t dy),
                  std::lround(unit(m.a * dx + m.c * dy, m.b * dx + m.d * dy)))
EV_MATRIX_MEASURE(float, TransformDistance__SWIG_2, (void* self, float distance), distance * (unit(m.a, m.b) + unit(m.c, m.d)) / 2)
#undef EV_MATRIX_MEASURE

EV_API void Matrix2D_TransformPoint__SWIG_0(void* self, void* point)
{
    guard_void(M_FXCRT, [&] {
        PointFHandle* p = as<PointFHandle>(point, "x");
        double x, y;
        matrix_at(self).apply(p->x, p->y, x, y);
        *p = PointFHandle(float(x), float(y));
    });
}

EV_API void Matrix2D_TransformPoint__SWIG_1(void* self, void* point)
{
    guard_void(M_FXCRT, [&] {
        PointHandle* p = as<PointHandle>(point, "x");
        double x, y;
        matrix_at(self).apply(p->x, p->y, x, y);
        *p = PointHandle(int32_t(std::lround(x)), int32_t(std::lround(y)));
    });
}

// A rectangle becomes the bounds of its mapped corners.
EV_API void Matrix2D_TransformRect__SWIG_0(void* self, void* rect)
{
    guard_void(M_FXCRT, [&] {
        RectFHandle* r = as<RectFHandle>(rect, "rect");
        double box[4] = {r->left, r->bottom, r->right, r->top}, b[4];
        map_box(box, matrix_at(self), b);
        *r = RectFHandle(float(b[0]), float(b[1]), float(b[2]), float(b[3]));
    });
}

EV_API void Matrix2D_TransformRect__SWIG_1(void* self, void* rect)
{
    guard_void(M_FXCRT, [&] {
        RectIHandle* r = as<RectIHandle>(rect, "rect");
        double box[4] = {double(r->left), double(r->top), double(r->right), double(r->bottom)}, b[4];
        map_box(box, matrix_at(self), b);
        *r = RectIHandle(int32_t(std::lround(b[0])), int32_t(std::lround(b[1])), int32_t(std::lround(b[2])), int32_t(std::lround(b[3])));
    });
}

EV_API void* Matrix2D_GetUnitRect(void* self)
{
    return guard<void*>(M_FXCRT, nullptr, [&] {
        double box[4] = {0, 0, 1, 1}, b[4];
        map_box(box, matrix_at(self), b);
        return out(new RectFHandle(float(b[0]), float(b[1]), float(b[2]), float(b[3])));
    });
}


EV_API void* PDFPage_GetDisplayMatrix(void* self, int32_t left, int32_t top, int32_t width, int32_t height, int32_t rotate)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        PageHandle* p = as<PageHandle>(self);
        if (rotate < 0 || rotate > 3) fail_range("rotate", "unknown rotation " + std::to_string(rotate));
        double x0, y0;
        PageGeometry g = page_box(p->obj, x0, y0);
        // the page's own /Rotate, then the caller's; the unrotated box (page_geometry's size)
        Matrix m = display_matrix(x0, y0, g.width, g.height, (g.rotation + rotate) % 4, left, top, width, height);
        return out(new MatrixHandle(m));
    });
}

// ---------------------------------------------------------------- Renderer

EV_API void* new_Renderer__SWIG_0(void* bitmap, int32_t is_rgb_order)
{
    return guard<void*>(M_Common, nullptr, [&] {
        BitmapHandle* b = as<BitmapHandle>(bitmap, "bitmap");
        if (!b->bmp || !b->bmp->data) fail_arg("bitmap", "the bitmap is empty");
        auto r = new RendererHandle;
        r->bmp = b->bmp;
        r->rgb_order = is_rgb_order != 0;
        return out(r);
    });
}

EV_API void Renderer_SetRenderContentFlags(void* self, int32_t flags)
{
    guard_void(M_Common, [&] {
        RendererHandle* r = renderer_of(self);
        if (flags & ~(e_RenderPage | e_RenderAnnot)) fail_arg("render_content_flags", "unknown render content flags " + std::to_string(flags));
        r->content_flags = flags;
    });
}

EV_API void Renderer_SetLayerContext(void* self, void* layer_context)
{
    guard_void(M_Common, [&] {
        RendererHandle* r = renderer_of(self);
        if (!layer_context) fail_null("layer_context");
        r->layer_context = share_layer_context(layer_context);
    });
}

// StartRender, and StartQuickRender (`quick`): the page's content without its annotations, with hard edges.
static void* start_render(void* self, void* page, void* matrix, void* pause, bool quick)
{
    return guard<void*>(M_Common, nullptr, [&] {
        RendererHandle* r = renderer_of(self);
        PageHandle* p = as<PageHandle>(page, "page");
        MatrixHandle* m = as<MatrixHandle>(matrix, "matrix");
        if (!p->doc->parsed_pages.count(p->obj.getObjGen()))
            fail(e_ErrNotParsed, "the page has not been parsed (PDFPage.StartParse)");
        auto job = std::make_unique<Progressive>();
        if (pause) job->pause = as<PauseHandle>(pause, "pause")->fns;
        DocPtr doc = p->doc;
        QPDFObjectHandle page_dict = p->obj;
        Matrix base = m->m;
        std::shared_ptr<Canvas> canvas = canvas_of(*r);
        RenderOptions opt = r->opt;
        if (quick) opt.path_aa = opt.text_aa = false;
        int flags = quick ? e_RenderPage : r->content_flags;
        std::shared_ptr<Handle> context = r->layer_context;
        auto stage = std::make_shared<int>(0);
        job->step = [=](Progressive& pr) mutable {
            QPDF& q = doc->q();
            if (*stage == 0) {             // the page box, white
                double x0, y0;
                PageGeometry g = page_box(page_dict, x0, y0);
                paint_white(*canvas, base, x0, y0, g.width, g.height, opt.path_aa);  // the unrotated box, in user space
                pr.rate = 30;
            } else if (*stage == 1) {      // the content stream
                if (flags & e_RenderPage) {
                    Painter painter(*canvas, q, context.get(), base, QPDFPageObjectHelper(page_dict).getAttribute("/Resources", false), opt);
                    QPDFPageObjectHelper(page_dict).parseContents(&painter);
                }
                pr.rate = 70;
            } else {                       // the annotations' normal appearances
                QPDFObjectHandle annots = page_dict.getKey("/Annots");
                if ((flags & e_RenderAnnot) && annots.isArray())
                    for (QPDFObjectHandle a : annots.aitems()) draw_annot(*canvas, q, context.get(), opt, base, a);
                return true;
            }
            ++*stage;
            return false;
        };
        return start_progressive(std::move(job));
    });
}

// The reflowed page's content box white, then its glyphs in black.
EV_API void* Renderer_StartRenderReflowPage(void* self, void* reflow_page, void* matrix, void* pause)
{
    return guard<void*>(M_Common, nullptr, [&] {
        RendererHandle* r = renderer_of(self);
        auto layout = std::make_shared<ReflowHandle>(*as<ReflowHandle>(reflow_page, "reflow_page"));
        Matrix base = as<MatrixHandle>(matrix, "matrix")->m;
        if (!layout->parsed) fail(e_ErrNotParsed, "the reflow page has not been parsed (ReflowPage.StartParse)");
        auto job = std::make_unique<Progressive>();
        if (pause) job->pause = as<PauseHandle>(pause, "pause")->fns;
        std::shared_ptr<Canvas> canvas = canvas_of(*r);
        RenderOptions opt = r->opt;
        job->step = [=](Progressive&) {
            paint_white(*canvas, base, 0, 0, layout->width, layout->height, opt.path_aa);
            Painter painter(*canvas, layout->doc->q(), nullptr, base, QPDFObjectHandle::newDictionary(), opt);
            for (const ReflowHandle::Glyph& g : layout->glyphs) {
                painter.tm = Matrix(1, 0, 0, 1, g.x, g.y);
                painter.gs().font_size = g.size;
                painter.show_text(1);
            }
            return true;
        };
        return start_progressive(std::move(job));
    });
}

EV_API void* Renderer_StartRender(void* self, void* page, void* matrix, void* pause)
{
    return start_render(self, page, matrix, pause, false);
}

EV_API void* Renderer_StartQuickRender(void* self, void* page, void* matrix, void* pause)
{
    return start_render(self, page, matrix, pause, true);
}

// The bitmap drawn as an image whose unit square the matrix maps (first row at the top), within
// the clip rectangle (NULL: the whole device); `interpolation` is taken: pixels are sampled nearest.
EV_API void* Renderer_StartRenderBitmap(void* self, void* bitmap, void* matrix, void* clip_rect, int32_t interpolation, void* pause)
{
    return guard<void*>(M_Common, nullptr, [&] {
        RendererHandle* r = renderer_of(self);
        BitmapHandle* b = as<BitmapHandle>(bitmap, "bitmap");
        if (!b->bmp || !b->bmp->data) fail_arg("bitmap", "the bitmap is empty");
        Matrix m = as<MatrixHandle>(matrix, "matrix")->m;
        RectIHandle* clip = as_opt<RectIHandle>(clip_rect, "clip_rect");
        std::shared_ptr<Canvas> canvas = canvas_of(*r);
        if (clip) {
            auto mask = make_bitmap(r->bmp->width, r->bmp->height, e_DIB8bppMask, nullptr, 0);
            for (int y = std::max(0, clip->top); y < std::min(mask->height, clip->bottom); ++y)
                for (int x = std::max(0, clip->left); x < std::min(mask->width, clip->right); ++x)
                    mask->data[size_t(y) * size_t(mask->pitch) + size_t(x)] = canvas->clip ? canvas->clip->data[size_t(y) * size_t(mask->pitch) + size_t(x)] : 255;
            canvas->clip = mask;
        }
        std::shared_ptr<BitmapData> source = b->bmp;
        RenderOptions opt = r->opt;
        auto job = std::make_unique<Progressive>();
        if (pause) job->pause = as<PauseHandle>(pause, "pause")->fns;
        job->step = [=](Progressive&) {
            QPDF q;
            q.emptyPDF();
            Painter painter(*canvas, q, nullptr, m, QPDFObjectHandle::newDictionary(), opt);
            painter.draw_image(bitmap_image(q, source));
            return true;
        };
        return start_progressive(std::move(job));
    });
}

// The bounds of what the page's content paints (BoxCalculation e_CalcContentsBox), or of what it
// paints not white (e_CalcDetection), found drawing it at a pixel per point inside the page box.
EV_API void* PDFPage_CalcContentBBox(void* self, int32_t mode)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        PageHandle* p = as<PageHandle>(self);
        double x0, y0;
        PageGeometry g = page_box(p->obj, x0, y0);
        Canvas canvas{make_bitmap(int(std::ceil(g.width)), int(std::ceil(g.height)), mode ? e_DIBRgb : e_DIB8bppMask, nullptr, 0)};
        if (mode) std::fill(canvas.bmp->own.begin(), canvas.bmp->own.end(), 255);
        RenderOptions opt;
        opt.path_aa = opt.text_aa = false;
        QPDFPageObjectHelper ph(p->obj);
        Painter painter(canvas, p->doc->q(), nullptr, Matrix(1, 0, 0, 1, -x0, -y0), ph.getAttribute("/Resources", false), opt);
        ph.parseContents(&painter);
        int box[4] = {canvas.bmp->width, canvas.bmp->height, -1, -1};
        for (int y = 0; y < canvas.bmp->height; ++y)
            for (int x = 0; x < canvas.bmp->width; ++x) {
                Rgba c = canvas.pixel(x, y);
                if (mode ? c.r + c.g + c.b >= 3 : c.a <= 0) continue;
                box[0] = std::min(box[0], x), box[1] = std::min(box[1], y), box[2] = std::max(box[2], x), box[3] = std::max(box[3], y);
            }
        if (box[2] < 0) return out(new RectFHandle);
        return out(new RectFHandle(float(x0 + box[0]), float(y0 + box[1]), float(x0 + box[2] + 1), float(y0 + box[3] + 1)));
    });
}

// Without a bitmap (or a renderer) it is empty; the wrapper does not check for errors.
EV_API int32_t Renderer_IsEmpty(void* self)
{
    auto* r = dynamic_cast<RendererHandle*>(static_cast<Handle*>(self));
    return !self || !r || !r->bmp;
}

EV_API int32_t Renderer_RenderAnnot(void* self, void* annot, void* matrix)
{
    return guard<int32_t>(M_Common, 0, [&] {
        RendererHandle* r = renderer_of(self);
        DocObject& a = annot_of(annot, "annot");
        MatrixHandle* m = as<MatrixHandle>(matrix, "matrix");
        return int32_t(draw_annot(*canvas_of(*r), a.doc->q(), r->layer_context.get(), r->opt, m->m, a.obj));
    });
}

// One graphics object of the page, in the graphics state the page's content gives it.
EV_API int32_t Renderer_RenderGraphicsObject(void* self, void* graphics_object, void* page, void* matrix)
{
    return guard<int32_t>(M_Common, 0, [&] {
        RendererHandle* r = renderer_of(self);
        PageHandle* p = as<PageHandle>(page, "page");
        MatrixHandle* m = as<MatrixHandle>(matrix, "matrix");
        std::string before, object;
        if (!object_content(page, graphics_object, before, object)) return 0;
        std::shared_ptr<Canvas> canvas = canvas_of(*r);
        Painter painter(*canvas, p->doc->q(), r->layer_context.get(), m->m, QPDFPageObjectHelper(p->obj).getAttribute("/Resources", false), r->opt);
        QPDF content;
        content.emptyPDF();
        ++painter.hidden;   // the content before it sets the state and paints nothing
        content.newStream(before).parseAsContents(&painter);
        --painter.hidden;
        content.newStream(object).parseAsContents(&painter);
        return 1;
    });
}

EV_API void Renderer_SetRenderAnnotAppearanceType(void* self, int32_t ap_type)
{
    guard_void(M_Common, [&] {
        RendererHandle* r = renderer_of(self);
        if (ap_type < 0 || ap_type > 2) fail_arg("ap_type", "unknown appearance type " + std::to_string(ap_type));
        r->opt.ap_type = ap_type;
    });
}

EV_API void Renderer_SetColorMode(void* self, int32_t color_mode)
{
    guard_void(M_Common, [&] {
        RendererHandle* r = renderer_of(self);
        if (color_mode < 0 || color_mode > 2) fail_arg("color_mode", "unknown colour mode " + std::to_string(color_mode));
        r->opt.color_mode = color_mode;
    });
}

EV_API void Renderer_SetMappingModeColors(void* self, uint32_t background_color, uint32_t foreground_color)
{
    guard_void(M_Common, [&] {
        RendererHandle* r = renderer_of(self);
        r->opt.back = background_color;
        r->opt.fore = foreground_color;
    });
}

#define EV_RENDER_OPTION(Name, field)                                         \
    EV_API void Renderer_##Name(void* self, int32_t value)                    \
    {                                                                         \
        guard_void(M_Common, [&] { renderer_of(self)->opt.field = value != 0; }); \
    }
EV_RENDER_OPTION(SetRenderPathAntiAliasing, path_aa)
EV_RENDER_OPTION(SetRenderTextAntiAliasing, text_aa)
EV_RENDER_OPTION(SetRenderImageAntiAliasing, image_aa)
EV_RENDER_OPTION(SetRenderFormField, form_field)
EV_RENDER_OPTION(SetRenderSignature, signature)
EV_RENDER_OPTION(SetRenderPathThinLine, thin_line)
EV_RENDER_OPTION(SetClearType, clear_type)
EV_RENDER_OPTION(SetPrintTextAsGraphic, text_as_graphic)
EV_RENDER_OPTION(SetPrintTextAsImage, text_as_image)
EV_RENDER_OPTION(SetForceDownSample, down_sample)
EV_RENDER_OPTION(SetForceHalftone, halftone)
#undef EV_RENDER_OPTION

EV_API void Renderer_SetClipRect(void* self, void* clip_rect)
{
    guard_void(M_Common, [&] {
        RendererHandle* r = renderer_of(self);
        RectIHandle* c = as<RectIHandle>(clip_rect, "clip_rect");
        PathHandle rect;
        rect.points = {{float(c->left), float(c->top), e_TypeMoveTo}, {float(c->right), float(c->top), e_TypeLineTo},
                       {float(c->right), float(c->bottom), e_TypeLineTo}, {float(c->left), float(c->bottom), e_TypeLineToCloseFigure}};
        set_clip(*r, rect, Matrix(), "f", 0);
    });
}

EV_API void Renderer_SetClipPathFill(void* self, void* clip_path, void* matrix, int32_t fill_mode)
{
    guard_void(M_Common, [&] {
        RendererHandle* r = renderer_of(self);
        PathHandle* p = as<PathHandle>(clip_path, "clip_path");
        MatrixHandle* m = as<MatrixHandle>(matrix, "matrix");
        if (fill_mode != 1 && fill_mode != 2) fail_arg("fill_mode", "a clip is filled alternate (1) or winding (2), not " + std::to_string(fill_mode));
        set_clip(*r, *p, m->m, fill_mode == 1 ? "f*" : "f", 0);
    });
}

EV_API void Renderer_SetClipPathStroke(void* self, void* clip_path, void* matrix, void* graph_state)
{
    guard_void(M_Common, [&] {
        RendererHandle* r = renderer_of(self);
        PathHandle* p = as<PathHandle>(clip_path, "clip_path");
        MatrixHandle* m = as<MatrixHandle>(matrix, "matrix");
        set_clip(*r, *p, m->m, "S", as<GraphStateHandle>(graph_state, "graph_state")->line_width);
    });
}

EV_API void* new_Renderer__SWIG_1(void* other)
{
    return guard<void*>(M_Common, nullptr, [&] { return out(new RendererHandle(*as<RendererHandle>(other, "other"))); });
}

EV_API void delete_Renderer(void* p) { destroy(p); }

// ---------------------------------------------------------------- GraphState

EV_API void* new_GraphState__SWIG_1(float line_width, int32_t line_join, float miter_limit, int32_t line_cap, float dash_phase,
                                    void* dashes)
{
    return guard<void*>(M_Common, nullptr, [&] {
        auto g = new GraphStateHandle;
        g->line_width = line_width;
        g->line_join = line_join;
        g->miter_limit = miter_limit;
        g->line_cap = line_cap;
        g->dash_phase = dash_phase;
        if (dashes) g->dashes = as<FloatArrayHandle>(dashes, "dashes")->values;
        return out(g);
    });
}

EV_API void* new_GraphState__SWIG_2(void* state)
{
    return guard<void*>(M_Common, nullptr, [&] { return out(new GraphStateHandle(*as<GraphStateHandle>(state, "state"))); });
}

EV_API void delete_GraphState(void* p) { destroy(p); }
