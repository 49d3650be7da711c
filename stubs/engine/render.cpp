// Stand-in for the Evviria SDK's native engine: rendering (evviria::common::Renderer, Bitmap,
// fxcrt::Matrix2D and PDFPage::GetDisplayMatrix). The SDK rasterises pages with its own
// graphics library; the stand-in paints the plainest picture computed from the page: the
// page box white, then what the content stream (and the annotations' normal appearances)
// hold, in their colours: filled and stroked paths (curves flattened, no clipping, no
// dashes), text as the boxes of its strings (a glyph is half the font size wide and the font
// size high), images sampled when they are 8-bit DeviceGray/RGB/CMYK data qpdf can decode
// (else painted grey), form XObjects, ExtGState opacity, and optional content hidden by the
// layer context or the document's default configuration.

#include "render.h"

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

Matrix Matrix::then(const Matrix& m) const
{
    return Matrix(a * m.a + b * m.c, a * m.b + b * m.d, c * m.a + d * m.c, c * m.b + d * m.d,
                  e * m.a + f * m.c + m.e, e * m.b + f * m.d + m.f);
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

void Canvas::blend(int x, int y, const Rgba& c)
{
    if (x < 0 || y < 0 || x >= bmp->width || y >= bmp->height || c.a <= 0) return;
    Rgba o = c;
    if (c.a < 1) {
        Rgba d = pixel(x, y);
        double a = c.a + d.a * (1 - c.a);
        auto mix = [&](double s, double t) { return a > 0 ? (s * c.a + t * d.a * (1 - c.a)) / a : 0; };
        o = Rgba{mix(c.r, d.r), mix(c.g, d.g), mix(c.b, d.b), a};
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

void Canvas::fill(const std::vector<std::vector<std::pair<double, double>>>& polygons, const Rgba& c, bool even_odd)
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
    for (int y = y0; y <= y1; ++y) {
        double sy = y + 0.5;
        xs.clear();
        for (const Edge& e : edges)
            if (sy >= e.y0 && sy < e.y1) xs.emplace_back(e.x0 + (sy - e.y0) * (e.x1 - e.x0) / (e.y1 - e.y0), e.dir);
        std::sort(xs.begin(), xs.end());
        int winding = 0;
        for (size_t i = 0; i + 1 < xs.size(); ++i) {
            winding += even_odd ? 1 : xs[i].second;
            bool inside = even_odd ? (winding % 2) != 0 : winding != 0;
            if (!inside) continue;
            int from = std::max(0, int(std::ceil(xs[i].first - 0.5)));
            int to = std::min(bmp->width - 1, int(std::ceil(xs[i + 1].first - 0.5)) - 1);
            for (int x = from; x <= to; ++x) blend(x, y, c);
        }
    }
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

struct Painter : QPDFObjectHandle::ParserCallbacks {
    Canvas& canvas;
    QPDF& q;
    void* layer_context;
    std::vector<GState> stack{GState{}};
    std::vector<QPDFObjectHandle> ops;
    std::vector<QPDFObjectHandle> resources;   // innermost last
    std::vector<bool> marked;                  // per BDC/BMC: hides its content
    int hidden = 0;
    std::vector<Polygon> path;                 // device space
    Matrix tm, tlm;
    int depth = 0;

    Painter(Canvas& c, QPDF& q_, void* ctx, const Matrix& base, QPDFObjectHandle res)
        : canvas(c), q(q_), layer_context(ctx)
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
        for (const Polygon& quad : quads) canvas.fill({quad}, gs().stroke);   // each segment on its own
    }

    void paint(bool fill, bool stroke, bool even_odd)
    {
        if (!hidden) {
            if (fill) canvas.fill(path, gs().fill, even_odd);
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
            canvas.fill({{dev(0, g.rise, m), dev(w, g.rise, m), dev(w, top, m), dev(0, top, m)}},
                        g.text_render == 1 ? g.stroke : g.fill);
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
        QPDFObjectHandle mo = d.getKey("/Matrix");
        Matrix fm;
        if (mo.isArray() && mo.getArrayNItems() == 6) {
            double v[6];
            for (int i = 0; i < 6; ++i) v[i] = mo.getArrayItem(i).isNumber() ? mo.getArrayItem(i).getNumericValue() : 0;
            fm = Matrix(v[0], v[1], v[2], v[3], v[4], v[5]);
        }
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
                    hide = !context_layer_visible(layer_context, ocg, default_visible(q, ocg));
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

// The /Rect of an annotation and the matrix mapping its appearance's box into it (PDF 12.5.5).
bool appearance_matrix(QPDFObjectHandle annot, QPDFObjectHandle ap, Matrix& out_m)
{
    QPDFObjectHandle r = annot.getKey("/Rect");
    QPDFObjectHandle bbox = ap.getDict().getKey("/BBox");
    if (!r.isRectangle() || !bbox.isRectangle()) return false;
    QPDFObjectHandle::Rectangle rect = r.getArrayAsRectangle(), box = bbox.getArrayAsRectangle();
    QPDFObjectHandle mo = ap.getDict().getKey("/Matrix");
    Matrix fm;
    if (mo.isArray() && mo.getArrayNItems() == 6) {
        double v[6];
        for (int i = 0; i < 6; ++i) v[i] = mo.getArrayItem(i).isNumber() ? mo.getArrayItem(i).getNumericValue() : 0;
        fm = Matrix(v[0], v[1], v[2], v[3], v[4], v[5]);
    }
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

struct RendererHandle : Handle {   // Renderer
    std::shared_ptr<BitmapData> bmp;
    bool rgb_order = false;
    int content_flags = e_RenderPage | e_RenderAnnot;
    void* layer_context = nullptr;   // the host's LayerContext (SetLayerContext)
};

RendererHandle* renderer_of(void* p)
{
    RendererHandle* r = as<RendererHandle>(p);
    if (!r->bmp) fail(e_ErrHandle, "the renderer is empty");
    return r;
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

}  // namespace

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


EV_API void* PDFPage_GetDisplayMatrix(void* self, int32_t left, int32_t top, int32_t width, int32_t height, int32_t rotate)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        PageHandle* p = as<PageHandle>(self);
        if (rotate < 0 || rotate > 3) fail_range("rotate", "unknown rotation " + std::to_string(rotate));
        double x0, y0;
        PageGeometry g = page_box(p->obj, x0, y0);
        // the page's own /Rotate, then the caller's
        int turn = (g.rotation + rotate) % 4;
        double pw = g.rotation % 2 ? g.height : g.width, ph = g.rotation % 2 ? g.width : g.height;  // unrotated box
        double x1 = x0 + pw, y1 = y0 + ph;
        double sx, sy;
        Matrix m;
        switch (turn) {
        case 0:
            sx = width / pw, sy = height / ph;
            m = Matrix(sx, 0, 0, -sy, left - x0 * sx, top + y1 * sy);
            break;
        case 1:   // 90 degrees clockwise: the page's left edge at the top
            sx = width / ph, sy = height / pw;
            m = Matrix(0, sy, sx, 0, left - y0 * sx, top - x0 * sy);
            break;
        case 2:
            sx = width / pw, sy = height / ph;
            m = Matrix(-sx, 0, 0, sy, left + x1 * sx, top - y0 * sy);
            break;
        default:  // 270 degrees
            sx = width / ph, sy = height / pw;
            m = Matrix(0, -sy, -sx, 0, left + y1 * sx, top + x1 * sy);
            break;
        }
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
        r->layer_context = layer_context;
    });
}

EV_API void* Renderer_StartRender(void* self, void* page, void* matrix, void* pause)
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
        auto canvas = std::make_shared<Canvas>();
        canvas->bmp = r->bmp;
        canvas->rgb_order = r->rgb_order;
        int flags = r->content_flags;
        void* context = r->layer_context;
        auto stage = std::make_shared<int>(0);
        job->step = [=](Progressive& pr) mutable {
            QPDF& q = doc->q();
            if (*stage == 0) {             // the page box, white
                double x0, y0;
                PageGeometry g = page_box(page_dict, x0, y0);
                double w = g.rotation % 2 ? g.height : g.width, h = g.rotation % 2 ? g.width : g.height;
                std::pair<double, double> c[4];
                base.apply(x0, y0, c[0].first, c[0].second);
                base.apply(x0 + w, y0, c[1].first, c[1].second);
                base.apply(x0 + w, y0 + h, c[2].first, c[2].second);
                base.apply(x0, y0 + h, c[3].first, c[3].second);
                canvas->fill({{c[0], c[1], c[2], c[3]}}, Rgba{1, 1, 1, 1});
                pr.rate = 30;
            } else if (*stage == 1) {      // the content stream
                if (flags & e_RenderPage) {
                    Painter painter(*canvas, q, context, base, QPDFPageObjectHelper(page_dict).getAttribute("/Resources", false));
                    QPDFPageObjectHelper(page_dict).parseContents(&painter);
                }
                pr.rate = 70;
            } else {                       // the annotations' normal appearances
                QPDFObjectHandle annots = page_dict.getKey("/Annots");
                if ((flags & e_RenderAnnot) && annots.isArray()) {
                    for (QPDFObjectHandle a : annots.aitems()) {
                        if (!a.isDictionary()) continue;
                        int f = a.getKey("/F").isInteger() ? int(a.getKey("/F").getIntValue()) : 0;
                        if (f & (2 | 32)) continue;   // Hidden, NoView
                        QPDFObjectHandle st = a.getKey("/Subtype");
                        if (st.isName() && st.getName() == "/Popup") continue;
                        QPDFObjectHandle ap = a.getKey("/AP").getKey("/N");
                        if (ap.isDictionary() && !ap.isStream()) {
                            QPDFObjectHandle as_name = a.getKey("/AS");
                            ap = as_name.isName() ? ap.getKey(as_name.getName()) : QPDFObjectHandle::newNull();
                        }
                        Matrix am;
                        if (!ap.isStream() || !appearance_matrix(a, ap, am)) continue;
                        Painter painter(*canvas, q, context, base, QPDFObjectHandle::newDictionary());
                        painter.draw_form(ap, am);
                    }
                }
                return true;
            }
            ++*stage;
            return false;
        };
        return start_progressive(std::move(job));
    });
}

EV_API void delete_Renderer(void* p) { destroy(p); }
