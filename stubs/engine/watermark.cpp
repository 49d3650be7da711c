// Stand-in for the Evviria SDK's native engine: watermarks (evviria::pdf::watermark: Watermark,
// WatermarkSettings, WatermarkTextProperties), the standard fonts they use (evviria::common::Font)
// and PDFPage::HasWatermark / RemoveAllWatermarks.
//
// A watermark is a form XObject in the document: its text in a standard font (a line per "\n",
// aligned, optionally underlined; a glyph counted half the font size wide, as the renderer
// draws it), a bitmap's pixels or an Image's frame as an image (a pixel per point), or a page
// of any document (its form XObject, qpdf). Inserted on a page it is either page content,
// a marked-content sequence "/Artifact << /Type /Pagination /Subtype /Watermark >> BDC ... EMC"
// (PDF 14.8.2.2) drawing the form under an ExtGState with the opacity, behind the page's
// content or on top of it; or (e_FlagASAnnot) a /Watermark annotation (PDF 12.5.6.22) whose
// normal appearance draws the form. Placement: the form's box scaled, rotated (degrees,
// counter-clockwise) about its centre, its bounding box put at one of the nine positions of
// the page's crop box as displayed (after its /Rotate; evviria.common.Position; the settings carry it in
// the bookmark enum type), then moved by the offsets (points, x right, y up on the displayed page).

#include "font.h"
#include "objects.h"
#include "render.h"
#include "security.h"

#include <qpdf/Pl_Buffer.hh>
#include <qpdf/QPDFPageObjectHelper.hh>

#include <algorithm>
#include <cmath>
#include <set>

namespace ev {

// ---------------------------------------------------------------- fonts

std::string standard_font_name(int id)
{
    static const char* const names[] = {
        "Courier", "Courier-Bold", "Courier-BoldOblique", "Courier-Oblique",
        "Helvetica", "Helvetica-Bold", "Helvetica-BoldOblique", "Helvetica-Oblique",
        "Times-Roman", "Times-Bold", "Times-BoldItalic", "Times-Italic",
        "Symbol", "ZapfDingbats"};
    return id >= 0 && id < 14 ? names[id] : "";
}

QPDFObjectHandle font_dictionary(const FontHandle& font)
{
    QPDFObjectHandle f = QPDFObjectHandle::newDictionary();
    f.replaceKey("/Type", QPDFObjectHandle::newName("/Font"));
    f.replaceKey("/Subtype", QPDFObjectHandle::newName("/Type1"));
    f.replaceKey("/BaseFont", QPDFObjectHandle::newName("/" + font.base_font));
    if (font.standard_id < 12) f.replaceKey("/Encoding", QPDFObjectHandle::newName("/WinAnsiEncoding"));
    return f;
}

// ---------------------------------------------------------------- forms and images (shared with the annotations)

QPDFObjectHandle new_form(QPDF& q, const std::string& content, QPDFObjectHandle::Rectangle box, QPDFObjectHandle resources)
{
    QPDFObjectHandle form = q.newStream(content);
    QPDFObjectHandle d = form.getDict();
    d.replaceKey("/Type", QPDFObjectHandle::newName("/XObject"));
    d.replaceKey("/Subtype", QPDFObjectHandle::newName("/Form"));
    d.replaceKey("/BBox", QPDFObjectHandle::newArray(box));
    d.replaceKey("/Resources", resources);
    return form;
}

QPDFObjectHandle image_form(QPDF& q, QPDFObjectHandle image)
{
    double w = image.getDict().getKey("/Width").getNumericValue(), h = image.getDict().getKey("/Height").getNumericValue();
    QPDFObjectHandle res = QPDFObjectHandle::newDictionary();
    res.replaceKey("/XObject", QPDFObjectHandle::newDictionary());
    res.getKey("/XObject").replaceKey("/Im0", image);
    return new_form(q, "q " + pdf_number(w, 4) + " 0 0 " + pdf_number(h, 4) + " 0 0 cm /Im0 Do Q\n", {0, 0, w, h}, res);
}

QPDFObjectHandle page_form(const DocPtr& doc, PageHandle& page, QPDFObjectHandle::Rectangle& box)
{
    QPDFPageObjectHelper helper(page.obj);
    box = helper.getTrimBox().getArrayAsRectangle();
    QPDFObjectHandle form = helper.getFormXObjectForPage(false);
    form.getDict().replaceKey("/Matrix", QPDFObjectHandle::newArray(QPDFObjectHandle::Matrix(1, 0, 0, 1, -box.llx, -box.lly)));
    if (page.doc == doc) return form;
    doc->foreign.push_back(page.doc->pdf);
    return doc->q().copyForeignObject(form);
}

namespace {

// WatermarkSettings::Flags
enum { e_FlagASPageContents = 0, e_FlagASAnnot = 1, e_FlagOnTop = 2, e_FlagUnprintable = 4, e_FlagDisplay = 8 };
enum { e_FontStyleNormal = 0, e_FontStyleUnderline = 1 };
enum { e_AlignmentLeft = 0, e_AlignmentCenter = 1, e_AlignmentRight = 2 };

struct SettingsHandle : Handle {     // WatermarkSettings
    int position = 4;                // e_PosCenter
    float offset_x = 0, offset_y = 0;
    int flags = 0;
    float scale_x = 1, scale_y = 1, rotation = 0;
    int opacity = 100;
};

struct TextPropertiesHandle : Handle {   // WatermarkTextProperties
    std::shared_ptr<FontHandle> font;    // none until set
    float font_size = 0;
    int color = 0;                       // 0xRRGGBB
    int style = e_FontStyleNormal;
    float line_space = 1;
    int alignment = e_AlignmentCenter;
};

struct WatermarkHandle : Handle {    // Watermark
    DocPtr doc;
    QPDFObjectHandle form;           // the form XObject, indirect in doc
    float width = 0, height = 0;     // its box
    SettingsHandle settings;
};

std::string num(double v) { return pdf_number(v, 4); }

std::string rgb(int color)
{
    return num(((color >> 16) & 0xFF) / 255.0) + " " + num(((color >> 8) & 0xFF) / 255.0) + " " +
           num((color & 0xFF) / 255.0);
}

// Latin-1 (the WinAnsi range the stand-in draws) from UTF-8; other characters become '?'.
std::string latin1(const std::string& u)
{
    std::string r;
    for (size_t i = 0; i < u.size();) {
        unsigned char c = u[i];
        unsigned cp;
        size_t n;
        if (c < 0x80) { cp = c; n = 1; }
        else if ((c >> 5) == 6 && i + 1 < u.size()) { cp = ((c & 0x1F) << 6) | (u[i + 1] & 0x3F); n = 2; }
        else { cp = '?'; n = (c >> 4) == 14 ? 3 : (c >> 3) == 30 ? 4 : 1; }
        r.push_back(cp < 0x100 ? char(cp) : '?');
        i += n;
    }
    return r;
}

void assign(SettingsHandle& s, int32_t position, float offset_x, float offset_y, int32_t flags, float scale_x, float scale_y,
            float rotation, int32_t opacity)
{
    s.position = position;
    s.offset_x = offset_x;
    s.offset_y = offset_y;
    s.flags = flags;
    s.scale_x = scale_x;
    s.scale_y = scale_y;
    s.rotation = rotation;
    s.opacity = opacity;
}

void check_settings(const SettingsHandle& s)
{
    if (s.position < 0 || s.position > 8) fail_range("settings", "unknown watermark position " + std::to_string(s.position));
    if (s.flags & ~(e_FlagASAnnot | e_FlagOnTop | e_FlagUnprintable | e_FlagDisplay))
        fail_arg("settings", "unknown watermark flags " + std::to_string(s.flags));
    if (!(s.scale_x > 0) || !(s.scale_y > 0)) fail_arg("settings", "watermark scales must be positive");
    if (s.opacity < 0 || s.opacity > 100) fail_range("settings", "watermark opacity " + std::to_string(s.opacity) + " is not 0..100");
}

QPDF& loaded(void* document)
{
    DocCore& d = doc_of(document, "document");
    return d.q();
}

WatermarkHandle* watermark_of(void* p)
{
    WatermarkHandle* w = as<WatermarkHandle>(p);
    if (!w->doc) fail(e_ErrHandle, "the watermark is empty");
    return w;
}

// A dictionary of `parent` under `key` that belongs to it alone (a shared or missing one is
// replaced by a direct copy), so that adding to it changes no other page.
QPDFObjectHandle own_dict(QPDFObjectHandle parent, const std::string& key)
{
    QPDFObjectHandle d = parent.getKey(key);
    if (!d.isDictionary()) d = QPDFObjectHandle::newDictionary();
    else if (d.isIndirect()) d = d.shallowCopy();
    parent.replaceKey(key, d);
    return d;
}

std::string unused_name(QPDFObjectHandle dict, const std::string& prefix)
{
    for (int i = 0;; ++i) {
        std::string n = "/" + prefix + std::to_string(i);
        if (!dict.hasKey(n)) return n;
    }
}

// The placement matrix of the watermark on a page whose crop box is `box`.
Matrix placement(const WatermarkHandle& w, const QPDFObjectHandle::Rectangle& box)
{
    const SettingsHandle& s = w.settings;
    double th = s.rotation * M_PI / 180, co = std::cos(th), si = std::sin(th);
    double sw = w.width * s.scale_x, sh = w.height * s.scale_y;
    // the rotated box's extent
    double bw = std::fabs(sw * co) + std::fabs(sh * si), bh = std::fabs(sw * si) + std::fabs(sh * co);
    double left = std::min(box.llx, box.urx), right = std::max(box.llx, box.urx);
    double bottom = std::min(box.lly, box.ury), top = std::max(box.lly, box.ury);
    int col = s.position % 3, row = s.position / 3;   // row 0: top
    double cx = col == 0 ? left + bw / 2 : col == 1 ? (left + right) / 2 : right - bw / 2;
    double cy = row == 0 ? top - bh / 2 : row == 1 ? (bottom + top) / 2 : bottom + bh / 2;
    cx += s.offset_x;
    cy += s.offset_y;
    double a = s.scale_x * co, b = s.scale_x * si, c = -s.scale_y * si, d = s.scale_y * co;
    return Matrix(a, b, c, d, cx - (a * w.width + c * w.height) / 2, cy - (b * w.width + d * w.height) / 2);
}

// Drops (or only counts) the page content's watermark artifacts:
// /Artifact <</Subtype /Watermark ...>> BDC ... EMC, or /Artifact /Name BDC with the
// property list in the page's /Properties.
struct WatermarkFilter : QPDFObjectHandle::TokenFilter {
    QPDFObjectHandle properties;
    std::vector<QPDFTokenizer::Token> pending;
    int skipping = 0;        // marked-content depth inside a watermark
    int found = 0;
    std::set<std::string> dropped_names, kept_names;   // operands of Do and gs

    static std::string bare(const std::string& name) { return !name.empty() && name[0] == '/' ? name.substr(1) : name; }

    bool is_watermark_bdc()
    {
        std::vector<const QPDFTokenizer::Token*> t;
        for (const auto& tok : pending)
            if (tok.getType() != QPDFTokenizer::tt_space && tok.getType() != QPDFTokenizer::tt_comment) t.push_back(&tok);
        if (t.empty() || t[0]->getType() != QPDFTokenizer::tt_name || bare(t[0]->getValue()) != "Artifact") return false;
        if (t.size() == 2 && t[1]->getType() == QPDFTokenizer::tt_name) {
            QPDFObjectHandle p = properties.isDictionary() ? properties.getKey("/" + bare(t[1]->getValue())) : QPDFObjectHandle();
            return p.isDictionary() && p.getKey("/Subtype").isName() && p.getKey("/Subtype").getName() == "/Watermark";
        }
        for (size_t i = 1; i + 1 < t.size(); ++i)
            if (t[i]->getType() == QPDFTokenizer::tt_name && bare(t[i]->getValue()) == "Subtype" &&
                t[i + 1]->getType() == QPDFTokenizer::tt_name && bare(t[i + 1]->getValue()) == "Watermark")
                return true;
        return false;
    }

    void note_names(std::set<std::string>& into, const std::string& op)
    {
        if (op != "Do" && op != "gs") return;
        for (const auto& tok : pending)
            if (tok.getType() == QPDFTokenizer::tt_name) into.insert("/" + bare(tok.getValue()));
    }

    void handleToken(QPDFTokenizer::Token const& token) override
    {
        if (token.getType() != QPDFTokenizer::tt_word) {
            pending.push_back(token);
            return;
        }
        const std::string& op = token.getValue();
        if (skipping) {
            note_names(dropped_names, op);
            if (op == "BDC" || op == "BMC") ++skipping;
            else if (op == "EMC") --skipping;
            pending.clear();
            return;
        }
        if (op == "BDC" && is_watermark_bdc()) {
            ++found;
            skipping = 1;
            pending.clear();
            return;
        }
        note_names(kept_names, op);
        for (const auto& tok : pending) writeToken(tok);
        pending.clear();
        writeToken(token);
    }

    void handleEOF() override
    {
        if (!skipping)
            for (const auto& tok : pending) writeToken(tok);
        pending.clear();
    }
};

// Runs the filter over the page's content; returns the filtered content.
std::string filter_page(QPDFObjectHandle page, WatermarkFilter& f)
{
    QPDFPageObjectHelper helper(page);
    f.properties = helper.getAttribute("/Resources", false).getKey("/Properties");
    Pl_Buffer buffer("watermark filter");
    helper.filterContents(&f, &buffer);
    std::shared_ptr<Buffer> b = buffer.getBufferSharedPointer();
    return b ? std::string(reinterpret_cast<const char*>(b->getBuffer()), b->getSize()) : std::string();
}

bool is_watermark_annot(QPDFObjectHandle a)
{
    return a.isDictionary() && a.getKey("/Subtype").isName() && a.getKey("/Subtype").getName() == "/Watermark";
}

PageHandle* page_in(WatermarkHandle* w, void* page)
{
    PageHandle* p = as<PageHandle>(page, "page");
    if (p->doc != w->doc) fail_arg("page", "the page is not in the watermark's document");
    if (page_index(w->doc->q(), p->obj) < 0) fail_arg("page", "the page is not in the document's page tree");
    return p;
}

void insert(WatermarkHandle* w, PageHandle* p)
{
    QPDF& q = w->doc->q();
    QPDFObjectHandle page = p->obj;
    QPDFPageObjectHelper helper(page);
    QPDFObjectHandle box = helper.getCropBox();
    QPDFObjectHandle::Rectangle r = box.isRectangle() ? box.getArrayAsRectangle() : QPDFObjectHandle::Rectangle(0, 0, 612, 792);
    // placed on the page as displayed (turned clockwise by its /Rotate), then turned back to user space
    PageGeometry g = page_geometry(page);
    int k = g.rotation;
    double co = k == 0 ? 1 : k == 2 ? -1 : 0, si = k == 1 ? 1 : k == 3 ? -1 : 0;
    double x0 = std::min(r.llx, r.urx), y0 = std::min(r.lly, r.ury);
    Matrix m = placement(*w, QPDFObjectHandle::Rectangle(0, 0, k % 2 ? g.height : g.width, k % 2 ? g.width : g.height))
                   .then(Matrix(co, si, -si, co, k == 1 || k == 2 ? x0 + g.width : x0, k >= 2 ? y0 + g.height : y0));
    double opacity = w->settings.opacity / 100.0;
    QPDFObjectHandle gs = QPDFObjectHandle::newDictionary();
    gs.replaceKey("/Type", QPDFObjectHandle::newName("/ExtGState"));
    gs.replaceKey("/ca", QPDFObjectHandle::newReal(opacity, 2));
    gs.replaceKey("/CA", QPDFObjectHandle::newReal(opacity, 2));

    if (w->settings.flags & e_FlagASAnnot) {
        // the appearance: the form turned and scaled (no translation); its box fits /Rect
        QPDFObjectHandle res = QPDFObjectHandle::newDictionary();
        res.replaceKey("/XObject", QPDFObjectHandle::newDictionary());
        res.getKey("/XObject").replaceKey("/Fm0", w->form);
        res.replaceKey("/ExtGState", QPDFObjectHandle::newDictionary());
        res.getKey("/ExtGState").replaceKey("/GS0", gs);
        QPDFObjectHandle ap = new_form(q, "/GS0 gs /Fm0 Do\n", {0, 0, w->width, w->height}, res);
        ap.getDict().replaceKey("/Matrix", QPDFObjectHandle::newArray(QPDFObjectHandle::Matrix(m.a, m.b, m.c, m.d, 0, 0)));
        double xs[4], ys[4];
        m.apply(0, 0, xs[0], ys[0]);
        m.apply(w->width, 0, xs[1], ys[1]);
        m.apply(0, w->height, xs[2], ys[2]);
        m.apply(w->width, w->height, xs[3], ys[3]);
        QPDFObjectHandle annot = QPDFObjectHandle::newDictionary();
        annot.replaceKey("/Type", QPDFObjectHandle::newName("/Annot"));
        annot.replaceKey("/Subtype", QPDFObjectHandle::newName("/Watermark"));
        annot.replaceKey("/Rect", QPDFObjectHandle::newArray(QPDFObjectHandle::Rectangle(
                                      *std::min_element(xs, xs + 4), *std::min_element(ys, ys + 4),
                                      *std::max_element(xs, xs + 4), *std::max_element(ys, ys + 4))));
        annot.replaceKey("/F", QPDFObjectHandle::newInteger((w->settings.flags & e_FlagUnprintable) ? 0 : 4));
        annot.replaceKey("/P", page);
        QPDFObjectHandle apd = QPDFObjectHandle::newDictionary();
        apd.replaceKey("/N", ap);
        annot.replaceKey("/AP", apd);
        annot = q.makeIndirectObject(annot);
        QPDFObjectHandle annots = page.getKey("/Annots");
        if (!annots.isArray()) {
            annots = QPDFObjectHandle::newArray();
            page.replaceKey("/Annots", annots);
        }
        annots.appendItem(annot);
        return;
    }

    QPDFObjectHandle resources = helper.getAttribute("/Resources", true);
    if (!resources.isDictionary()) {
        resources = QPDFObjectHandle::newDictionary();
        page.replaceKey("/Resources", resources);
    }
    QPDFObjectHandle xobjects = own_dict(resources, "/XObject");
    QPDFObjectHandle states = own_dict(resources, "/ExtGState");
    std::string fm = unused_name(xobjects, "EvWm"), gsn = unused_name(states, "EvWmGS");
    xobjects.replaceKey(fm, w->form);
    states.replaceKey(gsn, gs);
    std::string content = "/Artifact << /Type /Pagination /Subtype /Watermark >> BDC\nq " + gsn + " gs " + num(m.a) + " " +
                          num(m.b) + " " + num(m.c) + " " + num(m.d) + " " + num(m.e) + " " + num(m.f) + " cm " + fm +
                          " Do Q\nEMC\n";
    if (w->settings.flags & e_FlagOnTop) {
        // the page's own content keeps its graphics state to itself
        helper.addPageContents(q.newStream("q\n"), true);
        helper.addPageContents(q.newStream("\nQ\n"), false);
        helper.addPageContents(q.newStream(content), false);
    } else {
        helper.addPageContents(q.newStream(content), true);
    }
}

}  // namespace

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- Font

EV_API void* new_Font__SWIG_1(int32_t font_id)
{
    return guard<void*>(M_Common, nullptr, [&] {
        std::string name = standard_font_name(font_id);
        if (name.empty()) fail_range("font_id", "unknown standard font id " + std::to_string(font_id));
        auto f = new FontHandle;
        f->standard_id = font_id;
        f->base_font = name;
        return out(f);
    });
}

EV_API void delete_Font(void* p) { destroy(p); }

// ---------------------------------------------------------------- WatermarkSettings

// The wrapper's constructor looks for no pending exception: nothing is checked here, the
// settings are checked where a watermark is made with them.
EV_API void* new_WatermarkSettings__SWIG_0(int32_t position, float offset_x, float offset_y, int32_t flags, float scale_x,
                                           float scale_y, float rotation, int32_t opacity)
{
    try {
        auto s = new SettingsHandle;
        assign(*s, position, offset_x, offset_y, flags, scale_x, scale_y, rotation, opacity);
        return out(s);
    } catch (...) {
        return nullptr;
    }
}

EV_API void delete_WatermarkSettings(void* p) { destroy(p); }

EV_API void* new_WatermarkSettings__SWIG_1()
{
    try {
        return out(new SettingsHandle);
    } catch (...) {
        return nullptr;
    }
}

EV_API void WatermarkSettings_Set(void* self, int32_t position, float offset_x, float offset_y, int32_t flags, float scale_x,
                                  float scale_y, float rotation, int32_t opacity)
{
    quiet_void([&] {
        assign(*as<SettingsHandle>(self), position, offset_x, offset_y, flags, scale_x, scale_y, rotation, opacity);
    });
}

EV_API void* new_WatermarkSettings__SWIG_2(void* settings)
{
    return guard<void*>(M_Watermark, nullptr, [&] { return out(new SettingsHandle(*as<SettingsHandle>(settings, "settings"))); });
}

// Fields are checked where a watermark is made with them (the wrappers look for no pending exception).
#define EV_SETTINGS_GET(T, field) \
    EV_API T WatermarkSettings_##field##_get(void* self) { return quiet<T>(T(), [&] { return T(as<SettingsHandle>(self)->field); }); } \
    EV_API void WatermarkSettings_##field##_set(void* self, T v) { quiet_void([&] { as<SettingsHandle>(self)->field = v; }); }
EV_SETTINGS_GET(int32_t, position)
EV_SETTINGS_GET(float, offset_x)
EV_SETTINGS_GET(float, offset_y)
EV_SETTINGS_GET(int32_t, flags)
EV_SETTINGS_GET(float, scale_x)
EV_SETTINGS_GET(float, scale_y)
EV_SETTINGS_GET(float, rotation)
EV_SETTINGS_GET(int32_t, opacity)

// ---------------------------------------------------------------- WatermarkTextProperties

static void assign(TextPropertiesHandle& t, void* font, float font_size, int32_t color, int32_t style, float line_space,
                   int32_t alignment)
{
    FontHandle* f = as<FontHandle>(font, "font");
    if (!(font_size > 0)) fail_arg("font_size", "the font size must be positive");
    if (style != e_FontStyleNormal && style != e_FontStyleUnderline) fail_range("style", "unknown font style " + std::to_string(style));
    if (alignment < e_AlignmentLeft || alignment > e_AlignmentRight) fail_range("alignment", "unknown alignment " + std::to_string(alignment));
    t.font = std::make_shared<FontHandle>(*f);
    t.font_size = font_size;
    t.color = color & 0xFFFFFF;
    t.style = style;
    t.line_space = line_space > 0 ? line_space : 1;
    t.alignment = alignment;
}

EV_API void* new_WatermarkTextProperties__SWIG_0(void* font, float font_size, int32_t color, int32_t style,
                                                 float line_space, int32_t alignment)
{
    return guard<void*>(M_Watermark, nullptr, [&] {
        auto t = std::make_unique<TextPropertiesHandle>();
        assign(*t, font, font_size, color, style, line_space, alignment);
        return out(t.release());
    });
}

EV_API void WatermarkTextProperties_Set(void* self, void* font, float font_size, int32_t color, int32_t style, float line_space,
                                        int32_t alignment)
{
    guard_void(M_Watermark, [&] { assign(*as<TextPropertiesHandle>(self), font, font_size, color, style, line_space, alignment); });
}

EV_API void* new_WatermarkTextProperties__SWIG_2(void* properties)
{
    return guard<void*>(M_Watermark, nullptr, [&] {
        return out(new TextPropertiesHandle(*as<TextPropertiesHandle>(properties, "properties")));
    });
}

// No pending-exception check in the wrapper either: a default set has no font yet.
EV_API void* new_WatermarkTextProperties__SWIG_1()
{
    try {
        return out(new TextPropertiesHandle);
    } catch (...) {
        return nullptr;
    }
}

EV_API void delete_WatermarkTextProperties(void* p) { destroy(p); }

// The font stays the properties' own: the wrapper does not own the handle it gets.
EV_API void* WatermarkTextProperties_font_get(void* self)
{
    return quiet<void*>(nullptr, [&] { return out(as<TextPropertiesHandle>(self)->font.get()); });
}

// The setters take the value as it is; a watermark made with the properties checks them.
EV_API void WatermarkTextProperties_font_set(void* self, void* font)
{
    quiet_void([&] { as<TextPropertiesHandle>(self)->font = std::make_shared<FontHandle>(*as<FontHandle>(font, "font")); });
}

#define EV_TEXT_GET(T, name, field) \
    EV_API T WatermarkTextProperties_##name##_get(void* self) { return quiet<T>(T(), [&] { return T(as<TextPropertiesHandle>(self)->field); }); } \
    EV_API void WatermarkTextProperties_##name##_set(void* self, T v) { quiet_void([&] { as<TextPropertiesHandle>(self)->field = v; }); }
EV_TEXT_GET(float, font_size, font_size)
EV_TEXT_GET(int32_t, color, color)
EV_TEXT_GET(int32_t, font_style, style)
EV_TEXT_GET(float, line_space, line_space)
EV_TEXT_GET(int32_t, alignment, alignment)

// ---------------------------------------------------------------- Watermark

EV_API void* new_Watermark__SWIG_0(void* document, const char16_t* text, void* properties, void* settings)
{
    return guard<void*>(M_Watermark, nullptr, [&] {
        QPDF& q = loaded(document);
        TextPropertiesHandle* t = as<TextPropertiesHandle>(properties, "properties");
        SettingsHandle* s = as<SettingsHandle>(settings, "settings");
        check_settings(*s);
        std::string utf = utf8(text);
        if (utf.empty()) fail_arg("text", "a text watermark needs text");
        if (!t->font || !(t->font_size > 0)) fail_arg("properties", "the text properties have no font or font size");
        std::vector<std::string> lines;
        std::string tail = latin1(utf);
        for (size_t nl; (nl = tail.find('\n')) != std::string::npos; tail.erase(0, nl + 1)) lines.push_back(tail.substr(0, nl));
        lines.push_back(tail);
        double size = t->font_size, glyph = size * 0.5, pitch = size * t->line_space;
        double width = 0;
        for (const auto& l : lines) width = std::max(width, glyph * double(l.size()));
        double height = size + pitch * double(lines.size() - 1);
        std::string c = rgb(t->color);
        std::string content = "BT /F0 " + num(size) + " Tf " + c + " rg\n";
        std::string underline;
        for (size_t i = 0; i < lines.size(); ++i) {
            double lw = glyph * double(lines[i].size());
            double x = t->alignment == e_AlignmentLeft ? 0 : t->alignment == e_AlignmentCenter ? (width - lw) / 2 : width - lw;
            double y = pitch * double(lines.size() - 1 - i);
            content += "1 0 0 1 " + num(x) + " " + num(y) + " Tm " + QPDFObjectHandle::newString(lines[i]).unparse() + " Tj\n";
            if (t->style == e_FontStyleUnderline && lw > 0)
                underline += num(x) + " " + num(y - size * 0.1) + " " + num(lw) + " " + num(size * 0.05) + " re\n";
        }
        content += "ET\n";
        if (!underline.empty()) content += c + " rg\n" + underline + "f\n";
        QPDFObjectHandle res = QPDFObjectHandle::newDictionary();
        res.replaceKey("/Font", QPDFObjectHandle::newDictionary());
        res.getKey("/Font").replaceKey("/F0", font_dictionary(*t->font));
        auto w = new WatermarkHandle;
        w->doc = as<DocHandle>(document, "document")->doc;
        w->form = new_form(q, content, {0, 0, width, height}, res);
        w->width = float(width);
        w->height = float(height);
        w->settings = *s;
        return out(w);
    });
}

EV_API void* new_Watermark__SWIG_1(void* document, void* bitmap, void* settings)
{
    return guard<void*>(M_Watermark, nullptr, [&] {
        QPDF& q = loaded(document);
        BitmapHandle* b = as<BitmapHandle>(bitmap, "bitmap");
        SettingsHandle* s = as<SettingsHandle>(settings, "settings");
        check_settings(*s);
        if (!b->bmp || !b->bmp->data) fail_arg("bitmap", "the bitmap is empty");
        QPDFObjectHandle form = image_form(q, bitmap_image(q, b->bmp));   // a pixel per point
        auto w = new WatermarkHandle;
        w->doc = as<DocHandle>(document, "document")->doc;
        w->form = form;
        w->width = float(b->bmp->width);
        w->height = float(b->bmp->height);
        w->settings = *s;
        return out(w);
    });
}

// An image's frame drawn a pixel per point.
EV_API void* new_Watermark__SWIG_2(void* document, void* image, int32_t frame_index, void* settings)
{
    return guard<void*>(M_Watermark, nullptr, [&] {
        QPDF& q = loaded(document);
        SettingsHandle* s = as<SettingsHandle>(settings, "settings");
        check_settings(*s);
        QPDFObjectHandle x = image_stream(q, image, frame_index);
        auto w = new WatermarkHandle;
        w->doc = as<DocHandle>(document, "document")->doc;
        w->width = float(x.getDict().getKey("/Width").getIntValue());
        w->height = float(x.getDict().getKey("/Height").getIntValue());
        w->form = image_form(q, x);
        w->settings = *s;
        return out(w);
    });
}

// A page of any loaded document drawn as a form XObject of `document` (copied in when foreign).
EV_API void* new_Watermark__SWIG_3(void* document, void* page, void* settings)
{
    return guard<void*>(M_Watermark, nullptr, [&] {
        loaded(document);
        PageHandle* p = as<PageHandle>(page, "page");
        SettingsHandle* s = as<SettingsHandle>(settings, "settings");
        check_settings(*s);
        DocPtr doc = as<DocHandle>(document, "document")->doc;
        QPDFObjectHandle::Rectangle box;
        QPDFObjectHandle form = page_form(doc, *p, box);
        auto w = new WatermarkHandle;
        w->doc = doc;
        w->form = form;
        w->width = float(box.urx - box.llx);
        w->height = float(box.ury - box.lly);
        w->settings = *s;
        return out(w);
    });
}

EV_API float Watermark_GetWidth(void* self)
{
    return guard<float>(M_Watermark, 0.0f, [&] {
        WatermarkHandle* w = watermark_of(self);
        return w->width * w->settings.scale_x;
    });
}

EV_API float Watermark_GetHeight(void* self)
{
    return guard<float>(M_Watermark, 0.0f, [&] {
        WatermarkHandle* w = watermark_of(self);
        return w->height * w->settings.scale_y;
    });
}

EV_API int32_t Watermark_InsertToPage(void* self, void* page)
{
    return guard<int32_t>(M_Watermark, 0, [&] {
        WatermarkHandle* w = watermark_of(self);
        insert(w, page_in(w, page));
        return 1;
    });
}

// A copy shares the watermark's form.
EV_API void* new_Watermark__SWIG_4(void* other)
{
    return guard<void*>(M_Watermark, nullptr, [&] { return out(new WatermarkHandle(*as<WatermarkHandle>(other, "other"))); });
}

EV_API int32_t Watermark_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return as<WatermarkHandle>(self)->doc ? 0 : 1; });
}

EV_API void delete_Watermark(void* p) { destroy(p); }

// ---------------------------------------------------------------- PDFPage

EV_API int32_t PDFPage_HasWatermark(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        PageHandle* p = as<PageHandle>(self);
        QPDFObjectHandle annots = p->obj.getKey("/Annots");
        if (annots.isArray())
            for (QPDFObjectHandle a : annots.aitems())
                if (is_watermark_annot(a)) return 1;
        WatermarkFilter f;
        filter_page(p->obj, f);
        return f.found ? 1 : 0;
    });
}

// True when the page had watermarks (all now removed), false when it had none.
EV_API int32_t PDFPage_RemoveAllWatermarks(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        PageHandle* p = as<PageHandle>(self);
        QPDF& q = p->doc->q();
        int removed = 0;
        QPDFObjectHandle annots = p->obj.getKey("/Annots");
        if (annots.isArray()) {
            for (int i = annots.getArrayNItems() - 1; i >= 0; --i) {
                if (!is_watermark_annot(annots.getArrayItem(i))) continue;
                annots.eraseItem(i);
                ++removed;
            }
        }
        WatermarkFilter f;
        std::string kept = filter_page(p->obj, f);
        if (f.found) {
            removed += f.found;
            p->obj.replaceKey("/Contents", q.newStream(kept));
            // the resources only the watermarks used
            QPDFObjectHandle resources = QPDFPageObjectHelper(p->obj).getAttribute("/Resources", true);
            if (resources.isDictionary()) {
                for (const char* category : {"/XObject", "/ExtGState"}) {
                    if (!resources.getKey(category).isDictionary()) continue;
                    QPDFObjectHandle own = own_dict(resources, category);
                    for (const std::string& name : f.dropped_names)
                        if (!f.kept_names.count(name)) own.removeKey(name);
                }
            }
        }
        return removed ? 1 : 0;
    });
}
