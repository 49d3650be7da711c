// Stand-in for the Evviria SDK's native engine: pressure-sensitive ink (evviria::pdf::psi::PSI,
// PSICallback). A PSI is a canvas of the host's size holding the ink points added to it, in
// strokes (each begins with a move-to), painted as they come into the canvas bitmap (the host's,
// or one the PSI makes, ARGB) with the pen's colour and opacity: a disc of the pen's diameter at
// each point, a band as wide between a point and the one before; the host's callback is told
// (Refresh) the canvas rectangle each point changes. The contents rectangle is the bounding box
// of the points grown by half their pen's diameter. Converted to a PDF annotation, the contents
// rectangle is mapped onto the annotation's rectangle (the canvas's y axis points down, the
// page's up; the ink turned by the rotation, quarter turns counter-clockwise): a /PSInk
// annotation with the strokes as its /InkList, its colour, opacity, pen width and a normal
// appearance drawing the strokes, listed in the page's /Annots.

#include "annots.h"
#include "geometry.h"
#include "render.h"

#include <algorithm>
#include <cmath>

namespace ev {

namespace {

struct PSICallbackFns {
    void (*release)() = nullptr;
    void (*refresh)(void* psi, void* rect) = nullptr;
    bool released = false;
    void release_once()
    {
        if (released) return;
        released = true;
        if (release) release();
    }
};

struct PSICallbackHandle : Handle {   // PSICallback
    std::shared_ptr<PSICallbackFns> fns = std::make_shared<PSICallbackFns>();
};

struct InkPoint {
    float x, y, pressure;
    int type;
    int diameter;   // the pen's when the point was added
};

struct PSIData {
    int width = 0, height = 0;
    bool simulate = false;
    int color = 0;                    // 0xRRGGBB
    int diameter = 10;
    float opacity = 1;
    std::vector<InkPoint> points;
    std::shared_ptr<BitmapData> bmp;  // the canvas
    std::shared_ptr<PSICallbackFns> callback;
    ~PSIData()
    {
        if (callback) callback->release_once();
    }
};

struct PSIHandle : Handle {           // PSI; every handle on the same ink shares it
    std::shared_ptr<PSIData> psi;
    explicit PSIHandle(std::shared_ptr<PSIData> p) : psi(std::move(p)) {}
};

PSIData& psi_of(void* p)
{
    PSIHandle* h = as<PSIHandle>(p);
    if (!h->psi) fail(e_ErrHandle, "the PSI object is empty");
    return *h->psi;
}

struct Box {
    float left, bottom, right, top;
};

// The points' bounding box, each grown by the radius of its pen.
Box contents_box(const PSIData& d, size_t from = 0)
{
    Box b{1e30f, 1e30f, -1e30f, -1e30f};
    for (size_t i = from; i < d.points.size(); ++i) {
        float r = d.points[i].diameter / 2.0f;
        b.left = std::min(b.left, d.points[i].x - r);
        b.right = std::max(b.right, d.points[i].x + r);
        b.bottom = std::min(b.bottom, d.points[i].y - r);
        b.top = std::max(b.top, d.points[i].y + r);
    }
    if (b.left > b.right) return Box{0, 0, 0, 0};
    return b;
}

std::string num(double v) { return pdf_number(v, 3); }

void* new_psi(std::shared_ptr<BitmapData> bmp, int32_t simulate)
{
    auto d = std::make_shared<PSIData>();
    d->width = bmp->width;
    d->height = bmp->height;
    d->simulate = simulate != 0;
    d->bmp = std::move(bmp);
    return out(new PSIHandle(d));
}

// Paints the last point's ink into the canvas.
void paint_ink(PSIData& d)
{
    const InkPoint& p = d.points.back();
    double r = d.diameter / 2.0;
    std::vector<std::vector<std::pair<double, double>>> shapes(1);
    for (int i = 0; i < 24; ++i) shapes[0].emplace_back(p.x + r * std::cos(i * M_PI / 12), p.y + r * std::sin(i * M_PI / 12));
    const InkPoint& q = d.points[d.points.size() - (d.points.size() > 1 ? 2 : 1)];
    double len = std::hypot(p.x - q.x, p.y - q.y);
    if (p.type != e_TypeMoveTo && len > 0) {
        double nx = (q.y - p.y) / len * r, ny = (p.x - q.x) / len * r;   // turning as the disc does: nonzero fills both
        shapes.push_back({{q.x - nx, q.y - ny}, {p.x - nx, p.y - ny}, {p.x + nx, p.y + ny}, {q.x + nx, q.y + ny}});
    }
    Canvas canvas;
    canvas.bmp = d.bmp;
    canvas.fill(shapes, Rgba{((d.color >> 16) & 0xFF) / 255.0, ((d.color >> 8) & 0xFF) / 255.0, (d.color & 0xFF) / 255.0, d.opacity},
                false, true);
}

}  // namespace

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- PSICallback

EV_API void* new_PSICallback()
{
    return guard<void*>(M_PSI, nullptr, [&] { return out(new PSICallbackHandle); });
}

EV_API void PSICallback_director_connect(void* self, void (*release)(), void (*refresh)(void*, void*))
{
    guard_void(M_PSI, [&] {
        PSICallbackHandle* h = as<PSICallbackHandle>(self);
        h->fns->release = release;
        h->fns->refresh = refresh;
    });
}

EV_API void delete_PSICallback(void* p) { destroy(p); }

// Called from C#: they reach the host's object.
EV_API void PSICallback_Release(void* self)
{
    guard_void(M_PSI, [&] { as<PSICallbackHandle>(self)->fns->release_once(); });
}

EV_API void PSICallback_Refresh(void* self, void* psi, void* rect)
{
    guard_void(M_PSI, [&] {
        PSICallbackFns& fns = *as<PSICallbackHandle>(self)->fns;
        std::shared_ptr<PSIData> d = as<PSIHandle>(psi, "psi")->psi;
        if (fns.refresh) fns.refresh(out(new PSIHandle(d)), out(as<RectFHandle>(rect, "rect")));   // the host's wrapper owns this PSI handle
    });
}

// ---------------------------------------------------------------- PSI

EV_API void* new_PSI__SWIG_0(void* bitmap, int32_t simulate)
{
    return guard<void*>(M_PSI, nullptr, [&] {
        BitmapHandle* b = as<BitmapHandle>(bitmap, "bitmap");
        if (!b->bmp || !b->bmp->data) fail_arg("bitmap", "the bitmap is empty");
        return new_psi(b->bmp, simulate);
    });
}

EV_API void* new_PSI__SWIG_1(int32_t width, int32_t height, int32_t simulate)
{
    return guard<void*>(M_PSI, nullptr, [&] { return new_psi(make_bitmap(width, height, e_DIBArgb, nullptr, 0), simulate); });
}

// A copy shares the ink.
EV_API void* new_PSI__SWIG_2(void* other)
{
    return guard<void*>(M_PSI, nullptr, [&] { return out(new PSIHandle(as<PSIHandle>(other, "other")->psi)); });
}

EV_API void* PSI_GetBitmap(void* self)
{
    return guard<void*>(M_PSI, nullptr, [&] { return out(new BitmapHandle(psi_of(self).bmp)); });
}

EV_API void PSI_SetCallback(void* self, void* callback)
{
    guard_void(M_PSI, [&] {
        PSIData& d = psi_of(self);
        std::shared_ptr<PSICallbackFns> next = callback ? as<PSICallbackHandle>(callback, "callback")->fns : nullptr;
        if (d.callback && d.callback != next) d.callback->release_once();   // the engine is done with it
        d.callback = next;
    });
}

EV_API void PSI_SetColor(void* self, int32_t color)
{
    guard_void(M_PSI, [&] { psi_of(self).color = color & 0xFFFFFF; });
}

EV_API void PSI_SetDiameter(void* self, int32_t diameter)
{
    guard_void(M_PSI, [&] {
        if (diameter <= 0) fail_arg("diameter", "the pen diameter must be positive, not " + std::to_string(diameter));
        psi_of(self).diameter = diameter;
    });
}

EV_API void PSI_SetOpacity(void* self, float opacity)
{
    guard_void(M_PSI, [&] {
        if (!(opacity >= 0 && opacity <= 1)) fail_range("opacity", "the opacity must be within 0..1");
        psi_of(self).opacity = opacity;
    });
}

EV_API void PSI_AddPoint(void* self, void* point, int32_t type, float pressure)
{
    guard_void(M_PSI, [&] {
        PSIHandle* h = as<PSIHandle>(self);
        PSIData& d = psi_of(self);
        PointFHandle* p = as<PointFHandle>(point, "point");
        if (type < e_TypeMoveTo || type > e_TypeBezierToCloseFigure) fail_range("type", "unknown point type " + std::to_string(type));
        if (!(pressure >= 0 && pressure <= 1)) fail_range("pressure", "the pressure must be within 0..1");
        if (d.points.empty() && type != e_TypeMoveTo) fail_arg("type", "the first point of the ink must be a move-to point");
        d.points.push_back(InkPoint{p->x, p->y, pressure, type, d.diameter});
        paint_ink(d);
        if (!d.callback || !d.callback->refresh || d.callback->released) return;
        // the area the new point changes: it, and the segment from the previous point
        size_t from = d.points.size() - (type == e_TypeMoveTo ? 1 : 2);
        Box b = contents_box(d, from);
        b.left = std::max(b.left, 0.0f);
        b.bottom = std::max(b.bottom, 0.0f);
        b.right = std::min(b.right, float(d.width));
        b.top = std::min(b.top, float(d.height));
        RectFHandle rect(b.left, b.bottom, b.right, b.top);   // lent for the call
        auto fns = d.callback;
        fns->refresh(out(new PSIHandle(h->psi)), out(&rect));  // the host's wrapper owns this PSI handle
    });
}

// Empty: no ink on the canvas (the wrapper does not look for a pending exception here).
EV_API int32_t PSI_IsEmpty(void* self)
{
    return guard<int32_t>(M_PSI, 1, [&] {
        PSIHandle* h = as_opt<PSIHandle>(self);
        return !h || !h->psi || h->psi->points.empty() ? 1 : 0;
    });
}

EV_API void* PSI_GetContentsRect(void* self)
{
    return guard<void*>(M_PSI, nullptr, [&] {
        Box b = contents_box(psi_of(self));
        return out(new RectFHandle(b.left, b.bottom, b.right, b.top));
    });
}

EV_API void* PSI_ConvertToPDFAnnot(void* self, void* page, void* annot_rect, int32_t rotate)
{
    return guard<void*>(M_PSI, nullptr, [&] {
        PSIData& d = psi_of(self);
        PageHandle* p = as<PageHandle>(page, "page");
        RectFHandle* r = as<RectFHandle>(annot_rect, "annot_rect");
        if (rotate < 0 || rotate > 3) fail_range("rotate", "unknown rotation " + std::to_string(rotate));
        if (!(r->right > r->left) || !(r->top > r->bottom)) fail_arg("annot_rect", "the annotation rectangle is empty");
        if (d.points.empty()) fail(e_ErrInvalidState, "the PSI object holds no ink");
        QPDF& q = p->doc->q();
        if (page_index(q, p->obj) < 0) fail_arg("page", "the page is not in its document's page tree");

        Box c = contents_box(d);
        double cw = c.right - c.left, ch = c.top - c.bottom;
        double rw = r->right - r->left, rh = r->top - r->bottom;
        auto map = [&](const InkPoint& pt, double& x, double& y) {
            double u = (pt.x - c.left) / cw, v = (c.top - pt.y) / ch;   // the canvas's y points down
            for (int i = 0; i < rotate; ++i) {
                double t = u;
                u = 1 - v;
                v = t;
            }
            x = r->left + u * rw;
            y = r->bottom + v * rh;
        };
        double width = d.diameter * (rotate % 2 ? (rw / ch + rh / cw) / 2 : (rw / cw + rh / ch) / 2);

        QPDFObjectHandle ink = QPDFObjectHandle::newArray();
        std::string strokes;
        QPDFObjectHandle stroke;
        for (const InkPoint& pt : d.points) {
            double x, y;
            map(pt, x, y);
            bool starts = pt.type == e_TypeMoveTo || !stroke.isArray();
            if (starts) {
                stroke = QPDFObjectHandle::newArray();
                ink.appendItem(stroke);
                if (!strokes.empty()) strokes += "S\n";
            }
            stroke.appendItem(QPDFObjectHandle::newReal(x, 3));
            stroke.appendItem(QPDFObjectHandle::newReal(y, 3));
            strokes += num(x) + " " + num(y) + (starts ? " m " + num(x) + " " + num(y) + " l\n" : " l\n");
        }
        strokes += "S\n";
        double red = ((d.color >> 16) & 0xFF) / 255.0, green = ((d.color >> 8) & 0xFF) / 255.0, blue = (d.color & 0xFF) / 255.0;
        QPDFObjectHandle colour = QPDFObjectHandle::newArray();
        for (double v : {red, green, blue}) colour.appendItem(QPDFObjectHandle::newReal(v, 3));

        QPDFObjectHandle::Rectangle rect(r->left, r->bottom, r->right, r->top);
        QPDFObjectHandle gs = QPDFObjectHandle::newDictionary();
        gs.replaceKey("/CA", QPDFObjectHandle::newReal(d.opacity, 3));
        QPDFObjectHandle res = QPDFObjectHandle::newDictionary();
        res.replaceKey("/ExtGState", QPDFObjectHandle::newDictionary());
        res.getKey("/ExtGState").replaceKey("/GS0", gs);
        QPDFObjectHandle ap = q.newStream("/GS0 gs 1 J 1 j " + num(width) + " w " + num(red) + " " + num(green) + " " +
                                          num(blue) + " RG\n" + strokes);
        ap.getDict().replaceKey("/Type", QPDFObjectHandle::newName("/XObject"));
        ap.getDict().replaceKey("/Subtype", QPDFObjectHandle::newName("/Form"));
        ap.getDict().replaceKey("/BBox", QPDFObjectHandle::newArray(rect));
        ap.getDict().replaceKey("/Resources", res);

        QPDFObjectHandle annot = QPDFObjectHandle::newDictionary();
        annot.replaceKey("/Type", QPDFObjectHandle::newName("/Annot"));
        annot.replaceKey("/Subtype", QPDFObjectHandle::newName("/PSInk"));
        annot.replaceKey("/Rect", QPDFObjectHandle::newArray(rect));
        annot.replaceKey("/F", QPDFObjectHandle::newInteger(4));   // Print
        annot.replaceKey("/P", p->obj);
        annot.replaceKey("/C", colour);
        annot.replaceKey("/CA", QPDFObjectHandle::newReal(d.opacity, 3));
        QPDFObjectHandle bs = QPDFObjectHandle::newDictionary();
        bs.replaceKey("/W", QPDFObjectHandle::newReal(width, 3));
        annot.replaceKey("/BS", bs);
        annot.replaceKey("/InkList", ink);
        QPDFObjectHandle apd = QPDFObjectHandle::newDictionary();
        apd.replaceKey("/N", ap);
        annot.replaceKey("/AP", apd);
        annot = q.makeIndirectObject(annot);
        QPDFObjectHandle annots = p->obj.getKey("/Annots");
        if (!annots.isArray()) {
            annots = QPDFObjectHandle::newArray();
            p->obj.replaceKey("/Annots", annots);
        }
        annots.appendItem(annot);
        return new_annot(p->doc, annot);
    });
}

EV_API void delete_PSI(void* p) { destroy(p); }

// The PSInk annotation ConvertToPDFAnnot returns (an annotation handle, annots.cpp).
EV_API void delete_PSInk(void* p) { destroy(p); }
