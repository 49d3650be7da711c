// Stand-in for the Evviria SDK's native engine: evviria::pdf::graphics (GraphicsObject,
// TextObject, TextState, ImageObject, PathObject, FormXObject), a page's graphics objects
// (GraphicsObjects entry points on PDFPage, PDFPage::AddImage) and evviria::common::Image.
//
// A page's graphics objects are what its content stream holds: text objects (BT..ET),
// paths (construction up to the painting operator), images (Do of an image XObject, inline
// images BI..EI), shadings (sh) and form XObjects (Do of a form), in content order; the
// content between them (graphics state, clipping, marked content) is kept as it is. Parsing
// follows the graphics state (q/Q, cm, device colours, text state and position), so each
// object has its matrix, fill and stroke colours, text font and size, path points and fill
// mode; its bounds are those of its path, its image's unit square, its form's /BBox, or its
// text's glyphs measured as the renderer draws them (half the font size wide). The list of a
// parsed page is built on first use and kept with the document; positions are ids of list
// entries (0: none). GenerateContent writes the list back as the page's content, making the
// content of new or changed objects in their own graphics state: q, a cm taking the CTM the
// content before them leaves to their matrix, their colours, then the text in its font
// (Helvetica, 12 pt, unless a text state gives another), the path, or Do of the image or form
// XObject, and Q. An Image is a BMP file (uncompressed 24/32-bit) decoded into RGB samples.

#include "font.h"
#include "geometry.h"
#include "objects.h"
#include "render.h"

#include <qpdf/Buffer.hh>
#include <qpdf/BufferInputSource.hh>
#include <qpdf/Pl_Buffer.hh>
#include <qpdf/QPDFTokenizer.hh>
#include <qpdf/QUtil.hh>

#include <algorithm>
#include <cmath>
#include <cstring>
#include <fstream>
#include <iterator>
#include <mutex>

namespace ev {

namespace {

enum GfxType { g_All = 0, g_Text = 1, g_Path = 2, g_Image = 3, g_Shading = 4, g_Form = 5 };

using PathPt = PathHandle::Point;
enum { f_None = 0, f_Alternate = 1, f_Winding = 2 };  // evviria.common.FillMode

// A graphics object: its matrix maps its own space to the page (paths: user space, text: text
// space at its first glyph, images: the unit square, forms: form space).
struct GfxHandle : Handle {
    int type = 0;
    std::string raw;        // the object's content bytes (parsed, or made by GenerateContent)
    std::string source;     // as parsed: the content drawn again by inline images and shadings
    std::string text;       // text objects: UTF-8
    bool dirty = false;     // content to be made from the fields by GenerateContent
    Matrix m;
    uint32_t fill = 0xFF000000, stroke = 0xFF000000;   // ARGB
    double box[4] = {0, 0, 0, 0};      // text: its bounds in its own space (left, bottom, right, top)
    std::vector<PathPt> path;          // paths
    int fill_mode = f_None;
    bool stroked = false;
    QPDFObjectHandle font;             // text: the font dictionary (uninitialized: Helvetica)
    double font_size = 12, char_space = 0, word_space = 0;
    int render_mode = 0;
    std::weak_ptr<DocCore> doc;        // image and form objects: the document of their XObject
    QPDFObjectHandle xobject;          // image and form objects: the XObject stream
};

struct Seg {
    long id = 0;                       // 0: content between objects
    std::string raw;                   // id 0
    std::unique_ptr<GfxHandle> obj;    // id != 0
    Matrix after;                      // the CTM after this content
};

struct PageList {
    std::vector<Seg> segs;
    long next_id = 1;
};

struct GfxStore : DocExtra {
    std::map<QPDFObjGen, PageList> pages;
};

std::mutex g_gfx_mu;
// Objects made by TextObject_Create/ImageObject_Create and not yet in a page: kept here
// (C# does not own them) until inserted in a page.
std::map<const GfxHandle*, std::unique_ptr<GfxHandle>>& free_objects()
{
    static std::map<const GfxHandle*, std::unique_ptr<GfxHandle>> m;
    return m;
}

void* new_free_object(std::unique_ptr<GfxHandle> h)
{
    std::lock_guard<std::mutex> lock(g_gfx_mu);
    GfxHandle* p = h.get();
    free_objects()[p] = std::move(h);
    return out(p);
}

bool is_painting(const std::string& op)
{
    static const char* ops[] = {"S", "s", "f", "F", "f*", "B", "B*", "b", "b*", "n"};
    for (const char* o : ops)
        if (op == o) return true;
    return false;
}

bool is_path_construction(const std::string& op)
{
    return op == "m" || op == "l" || op == "c" || op == "v" || op == "y" || op == "h" || op == "re";
}

std::string decode_text(const std::string& bytes) { return QUtil::win_ansi_to_utf8(bytes); }

uint32_t argb(std::vector<QPDFObjectHandle> args)
{
    std::vector<double> v;
    for (QPDFObjectHandle& a : args)
        if (a.isNumber()) v.push_back(std::clamp(a.getNumericValue(), 0.0, 1.0));
    double r = 0, g = 0, b = 0;
    if (v.size() == 1) r = g = b = v[0];
    else if (v.size() == 3) r = v[0], g = v[1], b = v[2];
    else if (v.size() == 4) r = (1 - v[0]) * (1 - v[3]), g = (1 - v[1]) * (1 - v[3]), b = (1 - v[2]) * (1 - v[3]);
    return 0xFF000000u | uint32_t(std::lround(r * 255)) << 16 | uint32_t(std::lround(g * 255)) << 8 |
           uint32_t(std::lround(b * 255));
}

Matrix inverse(const Matrix& m)
{
    double det = m.a * m.d - m.b * m.c;
    if (det == 0) return Matrix();
    return Matrix(m.d / det, -m.b / det, -m.c / det, m.a / det, (m.c * m.f - m.d * m.e) / det,
                  (m.b * m.e - m.a * m.f) / det);
}

// The bounds of the box (left, bottom, right, top) mapped by m.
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

struct GState {
    Matrix ctm;
    uint32_t fill = 0xFF000000, stroke = 0xFF000000;
    std::string font;                  // the /Font resource name of Tf
    double font_size = 0, char_space = 0, word_space = 0, leading = 0, rise = 0;
    int render_mode = 0;
};

// Parser callbacks building the item list of a content stream.
struct Collector : QPDFObjectHandle::ParserCallbacks {
    const std::string& data;
    QPDFObjectHandle xobjects;  // the content's /Resources /XObject (may be null)
    QPDFObjectHandle fonts;     // the content's /Resources /Font (may be null)
    std::vector<ContentItem> items;
    std::vector<GfxHandle> objs;       // per item: what it draws with (type 0: nothing)
    std::vector<Matrix> afters;        // per item: the CTM after it

    std::vector<GState> stack{GState{}};
    Matrix tm, tlm, text_m;            // text matrices; text_m: at the first glyph
    bool shown = false;
    double text_box[4] = {0, 0, 0, 0};  // page space
    std::vector<PathPt> path;
    double cx = 0, cy = 0;

    size_t operand_start = std::string::npos;
    std::vector<QPDFObjectHandle> operands;
    enum { None, Text, Path, Inline } mode = None;
    size_t object_start = 0;
    std::string text;
    bool have_line_y = false;
    double line_y = 0;

    Collector(const std::string& d, QPDFObjectHandle x, QPDFObjectHandle f) : data(d), xobjects(x), fonts(f) {}

    GState& gs() { return stack.back(); }

    void raw(size_t start, size_t end)
    {
        std::string s = data.substr(start, end - start);
        if (!items.empty() && items.back().type == 0) {
            items.back().raw += "\n" + s;
            afters.back() = gs().ctm;
        } else {
            ContentItem it;
            it.raw = s;
            items.push_back(it);
            objs.emplace_back();
            afters.push_back(gs().ctm);
        }
    }
    void object(int type, size_t start, size_t end, std::string t = "", QPDFObjectHandle x = QPDFObjectHandle())
    {
        ContentItem it;
        it.type = type;
        it.xobject = x;
        it.raw = data.substr(start, end - start);
        it.text = std::move(t);
        items.push_back(it);
        GfxHandle g;
        g.m = gs().ctm;
        g.fill = gs().fill;
        g.stroke = gs().stroke;
        if (type == g_Text) {
            if (shown) {
                g.m = text_m;
                map_box(text_box, inverse(g.m), g.box);
            }
            if (fonts.isDictionary() && !gs().font.empty()) g.font = fonts.getKey(gs().font);
            g.font_size = gs().font_size;
            g.char_space = gs().char_space;
            g.word_space = gs().word_space;
            g.render_mode = gs().render_mode;
        }
        objs.push_back(g);
        afters.push_back(gs().ctm);
    }
    void painted(const std::string& op)
    {
        if (op == "s" || op == "b" || op == "b*") close_figure();
        GfxHandle& g = objs.back();
        g.path.swap(path);
        g.stroked = op == "S" || op == "s" || op[0] == 'B' || op[0] == 'b';
        g.fill_mode = op == "S" || op == "s" ? f_None : op.back() == '*' ? f_Alternate : f_Winding;
    }
    void close_figure()
    {
        if (!path.empty() && (path.back().type == e_TypeLineTo || path.back().type == e_TypeBezierTo)) ++path.back().type;
    }
    void point(double x, double y, int type)
    {
        path.push_back(PathPt{float(x), float(y), type});
        cx = x;
        cy = y;
    }
    // One glyph run shown (the renderer's measure: a glyph is half the font size wide).
    void run(double glyphs)
    {
        GState& g = gs();
        double w = glyphs * (g.font_size * 0.5 + g.char_space), box[4] = {0, g.rise, w, g.rise + g.font_size}, b[4];
        Matrix m = tm.then(g.ctm);
        if (!shown) text_m = m;
        map_box(box, m, b);
        for (int i = 0; i < 4; ++i) text_box[i] = !shown ? b[i] : i < 2 ? std::min(text_box[i], b[i]) : std::max(text_box[i], b[i]);
        shown = true;
        tm = Matrix(1, 0, 0, 1, w, 0).then(tm);
    }
    double arg(std::vector<QPDFObjectHandle>& a, size_t i)
    {
        return i < a.size() && a[i].isNumber() ? a[i].getNumericValue() : 0.0;
    }
    // The graphics state, text position and path that the operator changes.
    void track(const std::string& op, std::vector<QPDFObjectHandle>& a)
    {
        GState& g = gs();
        if (op == "q") stack.push_back(g);
        else if (op == "Q") { if (stack.size() > 1) stack.pop_back(); }
        else if (op == "cm") g.ctm = Matrix(arg(a, 0), arg(a, 1), arg(a, 2), arg(a, 3), arg(a, 4), arg(a, 5)).then(g.ctm);
        else if (op == "g" || op == "rg" || op == "k" || ((op == "sc" || op == "scn") && !a.empty() && a.back().isNumber())) g.fill = argb(a);
        else if (op == "G" || op == "RG" || op == "K" || ((op == "SC" || op == "SCN") && !a.empty() && a.back().isNumber())) g.stroke = argb(a);
        else if (op == "Tf") { g.font = !a.empty() && a[0].isName() ? a[0].getName() : ""; g.font_size = arg(a, 1); }
        else if (op == "Tc") g.char_space = arg(a, 0);
        else if (op == "Tw") g.word_space = arg(a, 0);
        else if (op == "TL") g.leading = arg(a, 0);
        else if (op == "Ts") g.rise = arg(a, 0);
        else if (op == "Tr") g.render_mode = int(arg(a, 0));
        else if (op == "BT") { tm = tlm = Matrix(); shown = false; }
        else if (op == "Td" || op == "TD") {
            if (op == "TD") g.leading = -arg(a, 1);
            tm = tlm = Matrix(1, 0, 0, 1, arg(a, 0), arg(a, 1)).then(tlm);
        }
        else if (op == "Tm") tm = tlm = Matrix(arg(a, 0), arg(a, 1), arg(a, 2), arg(a, 3), arg(a, 4), arg(a, 5));
        else if (op == "T*" || op == "'" || op == "\"") tm = tlm = Matrix(1, 0, 0, 1, 0, -g.leading).then(tlm);
        if ((op == "Tj" || op == "'" || op == "\"") && !a.empty() && a.back().isString()) run(double(a.back().getStringValue().size()));
        else if (op == "TJ" && !a.empty() && a[0].isArray()) {
            for (QPDFObjectHandle e : a[0].aitems()) {
                if (e.isString()) run(double(e.getStringValue().size()));
                else if (e.isNumber()) tm = Matrix(1, 0, 0, 1, -e.getNumericValue() / 1000 * g.font_size, 0).then(tm);
            }
        }
        else if (op == "m") point(arg(a, 0), arg(a, 1), e_TypeMoveTo);
        else if (op == "l") point(arg(a, 0), arg(a, 1), e_TypeLineTo);
        else if (op == "c" || op == "v" || op == "y") {
            double x0 = cx, y0 = cy, v[4] = {arg(a, 0), arg(a, 1), arg(a, 2), arg(a, 3)};
            double x1 = op == "v" ? x0 : v[0], y1 = op == "v" ? y0 : v[1];
            double x2 = op == "c" ? v[2] : op == "v" ? v[0] : v[2], y2 = op == "c" ? v[3] : op == "v" ? v[1] : v[3];
            double x3 = op == "c" ? arg(a, 4) : v[2], y3 = op == "c" ? arg(a, 5) : v[3];
            point(x1, y1, e_TypeBezierTo);
            point(x2, y2, e_TypeBezierTo);
            point(x3, y3, e_TypeBezierTo);
        }
        else if (op == "h") close_figure();
        else if (op == "re") {
            double x = arg(a, 0), y = arg(a, 1), w = arg(a, 2), h = arg(a, 3);
            point(x, y, e_TypeMoveTo);
            point(x + w, y, e_TypeLineTo);
            point(x + w, y + h, e_TypeLineTo);
            point(x, y + h, e_TypeLineToCloseFigure);
            cx = x;
            cy = y;
        }
    }
    void newline()
    {
        if (!text.empty() && text.back() != '\n') text += "\r\n";
    }
    void show(QPDFObjectHandle s)
    {
        if (s.isString()) text += decode_text(s.getStringValue());
    }

    void handleObject(QPDFObjectHandle obj, size_t offset, size_t length) override
    {
        if (!obj.isOperator()) {
            if (operand_start == std::string::npos) operand_start = offset;
            operands.push_back(obj);
            return;
        }
        std::string op = obj.getOperatorValue();
        size_t start = operand_start == std::string::npos ? offset : operand_start;
        size_t end = offset + length;
        operand_start = std::string::npos;
        std::vector<QPDFObjectHandle> args;
        args.swap(operands);
        track(op, args);

        if (mode == Text) {
            if (op == "Tj" && args.size() == 1) {
                show(args[0]);
            } else if (op == "'" && args.size() == 1) {
                newline();
                show(args[0]);
            } else if (op == "\"" && args.size() == 3) {
                newline();
                show(args[2]);
            } else if (op == "TJ" && args.size() == 1 && args[0].isArray()) {
                for (QPDFObjectHandle e : args[0].aitems()) {
                    if (e.isString()) show(e);
                    else if (e.isNumber() && e.getNumericValue() < -200 && !text.empty() && text.back() != ' ')
                        text += ' ';
                }
            } else if ((op == "Td" || op == "TD") && args.size() == 2 && args[1].isNumber()) {
                if (args[1].getNumericValue() != 0) newline();
            } else if (op == "T*") {
                newline();
            } else if (op == "Tm" && args.size() == 6 && args[5].isNumber()) {
                double y = args[5].getNumericValue();
                if (have_line_y && y != line_y) newline();
                have_line_y = true;
                line_y = y;
            } else if (op == "ET") {
                object(g_Text, object_start, end, text);
                mode = None;
            }
            return;
        }
        if (mode == Path) {
            if (is_painting(op)) {
                if (op == "n") {
                    raw(object_start, end);  // a clipping path only: no object
                } else {
                    object(g_Path, object_start, end);
                    painted(op);
                }
                path.clear();
                mode = None;
            }
            return;
        }
        if (mode == Inline) {
            if (op == "EI") {
                object(g_Image, object_start, end);
                mode = None;
            }
            return;
        }
        if (op == "BT") {
            mode = Text;
            object_start = start;
            text.clear();
            have_line_y = false;
        } else if (is_path_construction(op)) {
            mode = Path;
            object_start = start;
        } else if (op == "BI") {
            mode = Inline;
            object_start = start;
        } else if (op == "Do" && args.size() == 1 && args[0].isName()) {
            QPDFObjectHandle x = xobjects.isDictionary() ? xobjects.getKey(args[0].getName()) : QPDFObjectHandle();
            std::string subtype;
            if (x.isInitialized() && x.isStream() && x.getDict().getKey("/Subtype").isName())
                subtype = x.getDict().getKey("/Subtype").getName();
            if (subtype == "/Image") object(g_Image, start, end, "", x);
            else if (subtype == "/Form") object(g_Form, start, end, "", x);
            else raw(start, end);
        } else if (op == "sh") {
            object(g_Shading, start, end);
        } else {
            raw(start, end);
        }
    }
    void handleEOF() override
    {
        if (mode != None && object_start < data.size()) raw(object_start, data.size());  // unterminated
    }
};

QPDFObjectHandle resources_of(QPDFObjectHandle content)
{
    if (content.isStream()) return content.getDict().getKey("/Resources");
    return QPDFPageObjectHelper(content).getAttribute("/Resources", false);
}

// The items of `content` (page dictionary or form XObject stream); objs/afters (optional):
// per item, what it draws with and the CTM after it.
std::vector<ContentItem> collect(QPDFObjectHandle content, std::vector<GfxHandle>* objs, std::vector<Matrix>* afters)
{
    QPDFPageObjectHelper ph(content);
    Pl_Buffer buf("page content");
    ph.pipeContents(&buf);
    std::shared_ptr<Buffer> b = buf.getBufferSharedPointer();
    std::string data = b ? std::string(reinterpret_cast<const char*>(b->getBuffer()), b->getSize()) : "";
    QPDFObjectHandle res = resources_of(content);
    Collector c(data, res.isDictionary() ? res.getKey("/XObject") : QPDFObjectHandle(),
                res.isDictionary() ? res.getKey("/Font") : QPDFObjectHandle());
    if (!data.empty()) ph.parseContents(&c);
    if (objs) objs->swap(c.objs);
    if (afters) afters->swap(c.afters);
    return c.items;
}

// ---------------------------------------------------------------- page lists

// The list of a content (page dictionary or form XObject stream), kept with the document.
PageList* content_list(const DocPtr& doc, QPDFObjectHandle content, bool build)
{
    GfxStore& store = doc_extra<GfxStore>(doc, "graphics");
    std::lock_guard<std::mutex> lock(g_gfx_mu);
    auto it = store.pages.find(content.getObjGen());
    if (it != store.pages.end()) return &it->second;
    if (!build) return nullptr;
    PageList& list = store.pages[content.getObjGen()];
    std::vector<GfxHandle> objs;
    std::vector<Matrix> afters;
    std::vector<ContentItem> items = collect(content, &objs, &afters);
    for (size_t i = 0; i < items.size(); ++i) {
        ContentItem& item = items[i];
        Seg s;
        s.after = afters[i];
        if (item.type == 0) {
            s.raw = item.raw;
        } else {
            s.id = list.next_id++;
            s.obj.reset(new GfxHandle(objs[i]));
            s.obj->type = item.type;
            s.obj->raw = s.obj->source = item.raw;
            s.obj->text = item.text;
            s.obj->xobject = item.xobject;
            s.obj->doc = doc;
        }
        list.segs.push_back(std::move(s));
    }
    return &list;
}

PageList* page_list(PageHandle& p, bool build)
{
    if (!p.doc->parsed_pages.count(p.obj.getObjGen())) return nullptr;  // not parsed
    return content_list(p.doc, p.obj, build);
}

// GraphicsObjects of a form XObject (obj: its stream): the objects of its content, in form space.
struct FormObjectsHandle : DocObject {
    using DocObject::DocObject;
};

PageList* form_list(void* self)
{
    auto* f = dynamic_cast<FormObjectsHandle*>(static_cast<Handle*>(self));
    return self && f ? content_list(f->doc, f->obj, true) : nullptr;
}

PageList* list_of(void* page)
{
    if (PageList* l = form_list(page)) return l;
    auto* p = dynamic_cast<PageHandle*>(static_cast<Handle*>(page));
    if (!page || !p) return nullptr;
    return page_list(*p, true);
}

bool matches(const Seg& s, int filter) { return s.id && (filter == g_All || s.obj->type == filter); }

long find_index(PageList& l, long position)
{
    for (size_t i = 0; i < l.segs.size(); ++i)
        if (l.segs[i].id == position && position) return long(i);
    return -1;
}

long scan(PageList& l, long from, int step, int filter)
{
    for (long i = from; i >= 0 && i < long(l.segs.size()); i += step)
        if (matches(l.segs[size_t(i)], filter)) return l.segs[size_t(i)].id;
    return 0;
}

// ---------------------------------------------------------------- content generation

std::string num(double v)
{
    std::string s = QUtil::double_to_string(v, 4);
    return s;
}

std::string matrix_ops(const Matrix& m)
{
    return num(m.a) + " " + num(m.b) + " " + num(m.c) + " " + num(m.d) + " " + num(m.e) + " " + num(m.f);
}

std::string colour_ops(uint32_t c, const char* op)
{
    return num(((c >> 16) & 255) / 255.0) + " " + num(((c >> 8) & 255) / 255.0) + " " + num((c & 255) / 255.0) + " " + op;
}

std::string path_ops(const GfxHandle& g)
{
    std::string ops;
    const std::vector<PathPt>& p = g.path;
    for (size_t i = 0; i < p.size(); ++i) {
        int type = p[i].type;
        if (type >= e_TypeBezierTo && i + 2 < p.size()) {
            type = p[i + 2].type;
            for (int k = 0; k < 3; ++k, ++i) ops += num(p[i].x) + " " + num(p[i].y) + " ";
            --i;
            ops += "c";
        } else {
            ops += num(p[i].x) + " " + num(p[i].y) + (type == e_TypeMoveTo ? " m" : " l");
        }
        ops += type == e_TypeLineToCloseFigure || type == e_TypeBezierToCloseFigure ? " h\n" : "\n";
    }
    if (g.fill_mode == f_None) return ops + (g.stroked ? "S" : "n");
    return ops + (g.fill_mode == f_Alternate ? (g.stroked ? "B*" : "f*") : (g.stroked ? "B" : "f"));
}

QPDFObjectHandle helvetica()
{
    FontHandle f;
    f.standard_id = 4;
    f.base_font = standard_font_name(4);
    return font_dictionary(f);
}

// A resource name of `kind` (/Font, /XObject) in `resources` for `value`: an entry that
// already holds it, else a new one.
std::string resource_name(QPDFObjectHandle resources, const char* kind, const std::string& prefix,
                          QPDFObjectHandle value, bool (*same)(QPDFObjectHandle, QPDFObjectHandle))
{
    QPDFObjectHandle dict = resources.getKey(kind);
    if (!dict.isDictionary()) {
        dict = QPDFObjectHandle::newDictionary();
        resources.replaceKey(kind, dict);
    }
    for (const std::string& k : dict.getKeys())
        if (same(dict.getKey(k), value)) return k;
    for (int n = 1;; ++n) {
        std::string k = "/" + prefix + std::to_string(n);
        if (!dict.hasKey(k)) {
            dict.replaceKey(k, value);
            return k;
        }
    }
}

bool same_object(QPDFObjectHandle a, QPDFObjectHandle b)
{
    return a.isIndirect() && b.isIndirect() && a.getObjGen() == b.getObjGen();
}

bool same_font(QPDFObjectHandle a, QPDFObjectHandle b)
{
    return same_object(a, b) || (!a.isIndirect() && !b.isIndirect() && a.unparse() == b.unparse());
}

// The content of a new or changed object, drawn after content that leaves the CTM `ambient`:
// in its own graphics state (q..Q), at its own matrix, in its own colours.
std::string make_content(GfxHandle& g, QPDF& q, QPDFObjectHandle resources, const Matrix& ambient)
{
    std::string body;
    if (g.type == g_Text) {
        QPDFObjectHandle font = adopt(q, g.font.isInitialized() ? g.font : helvetica());
        std::string f = resource_name(resources, "/Font", "FEv", font, same_font);
        std::string shown = QUtil::utf8_to_win_ansi(g.text, '?');
        body = "BT\n" + f + " " + num(g.font_size) + " Tf\n" + num(g.char_space) + " Tc " + num(g.word_space) + " Tw " +
               std::to_string(g.render_mode) + " Tr\n" + QPDFObjectHandle::newString(shown).unparse() + " Tj\nET";
    } else if (g.type == g_Path) {
        body = path_ops(g);
    } else if (g.xobject.isInitialized()) {
        QPDFObjectHandle x = adopt(q, g.xobject);
        body = resource_name(resources, "/XObject", g.type == g_Form ? "FmEv" : "ImEv", x, same_object) + " Do";
    } else if (g.type == g_Image && g.source.empty()) {
        fail(e_ErrInvalidData, "an image object has no image");
    } else {
        body = g.source;
    }
    return "q\n" + matrix_ops(g.m.then(inverse(ambient))) + " cm\n" + colour_ops(g.fill, "rg") + " " +
           colour_ops(g.stroke, "RG") + "\n" + body + "\nQ";
}

// The page's own resource dictionary (made when it has none).
QPDFObjectHandle page_resources(QPDFObjectHandle page)
{
    QPDFObjectHandle resources = QPDFPageObjectHelper(page).getAttribute("/Resources", true);
    if (resources.isDictionary()) return resources;
    page.replaceKey("/Resources", QPDFObjectHandle::newDictionary());
    return page.getKey("/Resources");
}

// The content of the page made from its list.
void generate(PageHandle& p, PageList& l)
{
    QPDF& q = p.doc->q();
    QPDFObjectHandle resources = page_resources(p.obj);
    std::string content;
    Matrix ctm;
    for (Seg& s : l.segs) {
        if (s.id && s.obj->dirty) {
            s.obj->raw = make_content(*s.obj, q, resources, ctm);
            s.obj->dirty = false;
            s.after = ctm;
        }
        ctm = s.after;
        content += s.id ? s.obj->raw : s.raw;
        content += "\n";
    }
    p.obj.replaceKey("/Contents", q.newStream(content));
}

// The bounds of the object on the page.
void page_rect(GfxHandle& g, double* out)
{
    double box[4] = {0, 0, 0, 0};
    if (g.type == g_Text) {
        std::copy(g.box, g.box + 4, box);
    } else if (g.type == g_Path) {
        for (size_t i = 0; i < g.path.size(); ++i) {
            const PathPt& p = g.path[i];
            box[0] = i ? std::min(box[0], double(p.x)) : p.x;
            box[1] = i ? std::min(box[1], double(p.y)) : p.y;
            box[2] = i ? std::max(box[2], double(p.x)) : p.x;
            box[3] = i ? std::max(box[3], double(p.y)) : p.y;
        }
    } else if (g.type == g_Image) {
        box[2] = box[3] = 1;
    } else if (g.type == g_Form) {
        QPDFObjectHandle d = g.xobject.getDict();
        QPDFObjectHandle b = d.getKey("/BBox"), fm = d.getKey("/Matrix");
        if (b.isRectangle()) {
            QPDFObjectHandle::Rectangle r = b.getArrayAsRectangle();
            double bb[4] = {r.llx, r.lly, r.urx, r.ury};
            Matrix m;
            if (fm.isMatrix()) {
                QPDFObjectHandle::Matrix x = fm.getArrayAsMatrix();
                m = Matrix(x.a, x.b, x.c, x.d, x.e, x.f);
            }
            map_box(bb, m, box);
        }
    }
    map_box(box, g.m, out);
}

// A text object's bounds in its own space when its content is made from its fields.
void measure_text(GfxHandle& g)
{
    double w = double(QUtil::utf8_to_win_ansi(g.text, '?').size()) * (g.font_size * 0.5 + g.char_space);
    g.box[0] = g.box[1] = 0;
    g.box[2] = w;
    g.box[3] = g.font_size;
}

// ---------------------------------------------------------------- images

struct ImageHandle : Handle {
    int type = 0;          // evviria.common.ImageType
    int width = 0, height = 0;
    int x_dpi = 0, y_dpi = 0;
    std::string rgb;       // 8-bit RGB samples, top row first
};

uint32_t le32(const std::string& b, size_t at)
{
    return uint32_t((unsigned char)b[at]) | uint32_t((unsigned char)b[at + 1]) << 8 |
           uint32_t((unsigned char)b[at + 2]) << 16 | uint32_t((unsigned char)b[at + 3]) << 24;
}
uint16_t le16(const std::string& b, size_t at)
{
    return uint16_t((unsigned char)b[at] | (unsigned char)b[at + 1] << 8);
}

void decode_bmp(const std::string& b, ImageHandle& img)
{
    if (b.size() < 54) fail(e_ErrFormat, "the BMP file is truncated");
    uint32_t offset = le32(b, 10);
    int32_t w = int32_t(le32(b, 18)), h = int32_t(le32(b, 22));
    uint16_t bpp = le16(b, 28);
    uint32_t compression = le32(b, 30);
    if (compression != 0 || (bpp != 24 && bpp != 32))
        fail(e_ErrUnsupported, "only uncompressed 24- and 32-bit BMP images are read");
    bool top_down = h < 0;
    if (h < 0) h = -h;
    if (w <= 0 || h <= 0) fail(e_ErrFormat, "the BMP image has no pixels");
    size_t stride = (size_t(w) * (bpp / 8) + 3) / 4 * 4;
    if (offset + stride * size_t(h) > b.size()) fail(e_ErrFormat, "the BMP pixel data is truncated");
    img.type = 1;  // e_BMP
    img.width = w;
    img.height = h;
    img.x_dpi = int(int32_t(le32(b, 38)) * 0.0254 + 0.5);   // pixels per metre
    img.y_dpi = int(int32_t(le32(b, 42)) * 0.0254 + 0.5);
    img.rgb.resize(size_t(w) * size_t(h) * 3);
    for (int y = 0; y < h; ++y) {
        size_t row = offset + stride * size_t(top_down ? y : h - 1 - y);
        for (int x = 0; x < w; ++x) {
            size_t px = row + size_t(x) * (bpp / 8);
            char* o = &img.rgb[(size_t(y) * size_t(w) + size_t(x)) * 3];
            o[0] = b[px + 2];
            o[1] = b[px + 1];
            o[2] = b[px];
        }
    }
}

// An image from its file bytes (new_Image from a path, a buffer or a host reader).
void* decode_image(const std::string& b)
{
    auto img = std::make_unique<ImageHandle>();
    if (b.size() >= 2 && b.compare(0, 2, "BM") == 0)
        decode_bmp(b, *img);
    else if (b.size() >= 4 && (b.compare(0, 4, "\x89PNG") == 0 || b.compare(0, 2, "\xFF\xD8") == 0 ||
                               b.compare(0, 4, "GIF8") == 0 || b.compare(0, 4, "II*\0", 4) == 0 ||
                               b.compare(0, 4, "MM\0*", 4) == 0))
        fail(e_ErrUnsupported, "this image format is not read; BMP is");
    else
        fail(e_ErrFormat, "the file is not an image");
    return out(img.release());
}

// ---------------------------------------------------------------- optional content

struct GfxArrayHandle : Handle {       // GraphicsObjectArray (the objects stay the page's)
    std::vector<GfxHandle*> items;
};

// For each entry of the list, the marked-content sequences open around it, outermost first:
// the /Properties name of an /OC sequence, "" for others.
std::vector<std::vector<std::string>> open_marks(const PageList& l)
{
    std::vector<std::vector<std::string>> at;
    std::vector<std::string> stack;
    for (const Seg& s : l.segs) {
        at.push_back(stack);
        if (s.id) continue;
        auto in = std::make_shared<BufferInputSource>("content", s.raw);
        QPDFTokenizer t;
        std::vector<QPDFTokenizer::Token> operands;
        for (;;) {
            QPDFTokenizer::Token tok = t.readToken(in, "content", true);
            if (tok.getType() == QPDFTokenizer::tt_eof || tok.getType() == QPDFTokenizer::tt_bad) break;
            if (tok.getType() != QPDFTokenizer::tt_word) {
                operands.push_back(tok);
                continue;
            }
            if (tok.getValue() == "BMC") stack.push_back("");
            else if (tok.getValue() == "BDC")
                stack.push_back(operands.size() == 2 && operands[0].getValue() == "/OC" &&
                                        operands[1].getType() == QPDFTokenizer::tt_name
                                    ? operands[1].getValue() : "");
            else if (tok.getValue() == "EMC" && !stack.empty()) stack.pop_back();
            operands.clear();
        }
    }
    return at;
}

bool names_layer(QPDFObjectHandle page, const std::string& name, QPDFObjectHandle ocg)
{
    if (name.empty()) return false;
    QPDFObjectHandle v = QPDFPageObjectHelper(page).getAttribute("/Resources", false).getKeyIfDict("/Properties").getKeyIfDict(name);
    return same_object(v, ocg);
}

long index_of(const PageList& l, const void* g)
{
    for (size_t i = 0; i < l.segs.size(); ++i)
        if (l.segs[i].id && l.segs[i].obj.get() == g) return long(i);
    return -1;
}

// Inserts raw content before entry i and after it.
void wrap(PageList& l, long i, const std::string& before, const std::string& after)
{
    std::lock_guard<std::mutex> lock(g_gfx_mu);
    Seg a, b;
    a.raw = before;
    b.raw = after;
    l.segs.insert(l.segs.begin() + i + 1, std::move(b));
    l.segs.insert(l.segs.begin() + i, std::move(a));
}

ImageHandle& image_of(void* p, const char* param = "this") { return *as<ImageHandle>(p, param); }

// An image XObject in q holding frame `frame_index` of the image.
QPDFObjectHandle image_xobject(QPDF& q, void* image, int frame_index)
{
    ImageHandle& img = image_of(image, "image");
    int frames = img.rgb.empty() ? 0 : 1;
    if (frame_index < 0 || frame_index >= frames)
        fail_range("frame_index", "frame " + std::to_string(frame_index) + " of an image with " +
                                      std::to_string(frames) + " frame(s)");
    QPDFObjectHandle x = q.newStream(img.rgb);
    QPDFObjectHandle dict = x.getDict();
    dict.replaceKey("/Type", QPDFObjectHandle::newName("/XObject"));
    dict.replaceKey("/Subtype", QPDFObjectHandle::newName("/Image"));
    dict.replaceKey("/Width", QPDFObjectHandle::newInteger(img.width));
    dict.replaceKey("/Height", QPDFObjectHandle::newInteger(img.height));
    dict.replaceKey("/ColorSpace", QPDFObjectHandle::newName("/DeviceRGB"));
    dict.replaceKey("/BitsPerComponent", QPDFObjectHandle::newInteger(8));
    return x;
}

GfxHandle& gfx_of(void* p, const char* param = "this") { return *as<GfxHandle>(p, param); }

}  // namespace

std::vector<ContentItem> parse_content(QPDFObjectHandle content) { return collect(content, nullptr, nullptr); }

bool mark_object(void* page, void* graphics_object, QPDFObjectHandle ocg)
{
    PageHandle* p = as<PageHandle>(page, "page");
    GfxHandle* g = as<GfxHandle>(graphics_object, "graphics_object");
    PageList* l = page_list(*p, true);
    if (!l) fail(e_ErrNotParsed, "the page is not parsed");
    long i = index_of(*l, g);
    if (i < 0) return false;
    std::vector<std::vector<std::string>> marks = open_marks(*l);
    for (const std::string& name : marks[size_t(i)])
        if (names_layer(p->obj, name, ocg)) return true;  // already in the layer
    std::string name = resource_name(page_resources(p->obj), "/Properties", "OC", ocg, same_object);
    wrap(*l, i, "/OC " + name + " BDC", "EMC");
    return true;
}

void* marked_objects(void* page, QPDFObjectHandle ocg)
{
    PageHandle* p = as<PageHandle>(page, "page");
    PageList* l = page_list(*p, true);
    if (!l) fail(e_ErrNotParsed, "the page is not parsed");
    auto a = std::make_unique<GfxArrayHandle>();
    std::vector<std::vector<std::string>> marks = open_marks(*l);
    for (size_t i = 0; i < l->segs.size(); ++i)
        for (const std::string& name : marks[i])
            if (l->segs[i].id && names_layer(p->obj, name, ocg)) {
                a->items.push_back(l->segs[i].obj.get());
                break;
            }
    return out(a.release());
}

bool unmark_object(const DocPtr& doc, void* graphics_object, QPDFObjectHandle ocg)
{
    GfxHandle* g = as<GfxHandle>(graphics_object, "graphics_object");
    GfxStore& store = doc_extra<GfxStore>(doc, "graphics");
    for (auto& [og, list] : store.pages) {
        long i = index_of(list, g);
        if (i < 0) continue;
        QPDFObjectHandle page = doc->q().getObjectByObjGen(og);
        std::vector<std::string> open = open_marks(list)[size_t(i)];
        if (open.empty() || !names_layer(page, open.back(), ocg)) return false;  // not directly in the layer
        wrap(list, i, "EMC", "/OC " + open.back() + " BDC");
        return true;
    }
    return false;
}

void redact_content(PageHandle& p, const std::vector<std::array<double, 4>>& areas, QPDFObjectHandle overlay)
{
    std::vector<GfxHandle> objs;
    std::vector<ContentItem> items = collect(p.obj, &objs, nullptr);
    std::string content = "q\n";
    for (size_t i = 0; i < items.size(); ++i) {
        double r[4];
        if (items[i].type == g_Text || items[i].type == g_Path || items[i].type == g_Image) {
            objs[i].type = items[i].type;
            page_rect(objs[i], r);
            auto meets = [&](const std::array<double, 4>& a) { return r[0] < a[2] && a[0] < r[2] && r[1] < a[3] && a[1] < r[3]; };
            if (std::any_of(areas.begin(), areas.end(), meets)) continue;
        }
        content += items[i].raw + "\n";
    }
    QPDFObjectHandle resources = page_resources(p.obj);
    resources.mergeResources(QPDFObjectHandle::parse("<< /XObject << >> >>"));
    int next = 0;
    std::string name = resources.getUniqueResourceName("/Fxr", next);
    resources.getKey("/XObject").replaceKey(name, overlay);
    p.obj.replaceKey("/Contents", p.doc->q().newStream(content + "Q\n" + name + " Do\n"));
    GfxStore& store = doc_extra<GfxStore>(p.doc, "graphics");
    std::lock_guard<std::mutex> lock(g_gfx_mu);
    store.pages.erase(p.obj.getObjGen());   // parsed again on next use
}

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- Image

EV_API void* new_Image__SWIG_0()
{
    return guard<void*>(M_Common, nullptr, [] { return out(new ImageHandle); });
}

EV_API void* new_Image__SWIG_1(const char16_t* path)
{
    return guard<void*>(M_Common, nullptr, [&] {
        if (!path) fail_null("path");
        std::ifstream f(utf8(path), std::ios::binary);
        if (!f) fail(e_ErrFile, "cannot open the image file " + utf8(path));
        return decode_image(std::string((std::istreambuf_iterator<char>(f)), std::istreambuf_iterator<char>()));
    });
}

EV_API void* new_Image__SWIG_2(const void* buffer, uint32_t length)
{
    return guard<void*>(M_Common, nullptr, [&] {
        if (!buffer) fail_null("buffer");
        return decode_image(std::string(static_cast<const char*>(buffer), length));
    });
}

// Read whole through the host reader, which is released once read.
EV_API void* new_Image__SWIG_3(void* file_read)
{
    return guard<void*>(M_Common, nullptr, [&] {
        std::shared_ptr<ReaderFns> r = as<ReaderHandle>(file_read, "file_read")->fns;
        std::string b;
        {
            std::shared_ptr<InputSource> in = reader_input(r);
            in->seek(0, SEEK_END);
            b.resize(size_t(in->tell()));
            in->rewind();
            if (in->read(&b[0], b.size()) != b.size()) fail(e_ErrFile, "the host reader gave less than its size");
        }
        r->release_once();
        return decode_image(b);
    });
}

EV_API void delete_Image(void* p) { destroy(p); }

EV_API int32_t Image_IsEmpty(void* self)
{
    try {
        return image_of(self).rgb.empty() ? 1 : 0;
    } catch (...) {
        return 1;  // the wrapper does not check for a pending exception here
    }
}

EV_API int32_t Image_GetWidth(void* self)
{
    return guard<int32_t>(M_Common, 0, [&] { return image_of(self).width; });
}

EV_API int32_t Image_GetHeight(void* self)
{
    return guard<int32_t>(M_Common, 0, [&] { return image_of(self).height; });
}

EV_API void Image_SetDPIs(void* self, int32_t x_dpi, int32_t y_dpi)
{
    guard_void(M_Common, [&] {
        ImageHandle& img = image_of(self);
        img.x_dpi = x_dpi;
        img.y_dpi = y_dpi;
    });
}

EV_API int32_t Image_GetXDPI(void* self)
{
    return guard<int32_t>(M_Common, 0, [&] { return image_of(self).x_dpi; });
}

EV_API int32_t Image_GetYDPI(void* self)
{
    return guard<int32_t>(M_Common, 0, [&] { return image_of(self).y_dpi; });
}

EV_API int32_t Image_GetFrameCount(void* self)
{
    return guard<int32_t>(M_Common, 0, [&] { return image_of(self).rgb.empty() ? 0 : 1; });
}

QPDFObjectHandle ev::image_stream(QPDF& q, void* image, int frame_index) { return image_xobject(q, image, frame_index); }

// ---------------------------------------------------------------- GraphicsObject

// The wrappers of GetType, GetTextObject and GetImageObject do not check for
// errors: these never raise.
EV_API int32_t GraphicsObject_GetType(void* self)
{
    auto* g = dynamic_cast<GfxHandle*>(static_cast<Handle*>(self));
    return self && g ? g->type : -1;
}

EV_API void* GraphicsObject_GetTextObject(void* self)
{
    auto* g = dynamic_cast<GfxHandle*>(static_cast<Handle*>(self));
    return self && g && g->type == g_Text ? self : nullptr;
}

EV_API void* GraphicsObject_GetImageObject(void* self)
{
    auto* g = dynamic_cast<GfxHandle*>(static_cast<Handle*>(self));
    return self && g && g->type == g_Image ? self : nullptr;
}

EV_API void* GraphicsObject_GetFormXObject(void* self)
{
    auto* g = dynamic_cast<GfxHandle*>(static_cast<Handle*>(self));
    return self && g && g->type == g_Form ? self : nullptr;
}

EV_API void* GraphicsObject_GetPathObject(void* self)
{
    auto* g = dynamic_cast<GfxHandle*>(static_cast<Handle*>(self));
    return self && g && g->type == g_Path ? self : nullptr;
}

EV_API void* GraphicsObject_GetRect(void* self)
{
    return guard<void*>(M_Graphics, nullptr, [&] {
        double r[4];
        page_rect(gfx_of(self), r);
        return out(new RectFHandle(float(r[0]), float(r[1]), float(r[2]), float(r[3])));
    });
}

EV_API void* GraphicsObject_GetMatrix(void* self)
{
    return guard<void*>(M_Graphics, nullptr, [&] { return out(new MatrixHandle(gfx_of(self).m)); });
}

EV_API void GraphicsObject_SetMatrix(void* self, void* matrix)
{
    guard_void(M_Graphics, [&] {
        GfxHandle& g = gfx_of(self);
        g.m = as<MatrixHandle>(matrix, "matrix")->m;
        g.dirty = true;
    });
}

// The object moved by `matrix` after its own (clip paths: the object has none of its own).
EV_API int32_t GraphicsObject_Transform(void* self, void* matrix, int32_t /*need_transform_clippath*/)
{
    return guard<int32_t>(M_Graphics, 0, [&] {
        GfxHandle& g = gfx_of(self);
        g.m = g.m.then(as<MatrixHandle>(matrix, "matrix")->m);
        g.dirty = true;
        return 1;
    });
}

// The wrappers of the colour getters do not check for errors.
EV_API uint32_t GraphicsObject_GetFillColor(void* self)
{
    return guard<uint32_t>(M_Graphics, 0, [&] { return gfx_of(self).fill; });
}

EV_API uint32_t GraphicsObject_GetStrokeColor(void* self)
{
    return guard<uint32_t>(M_Graphics, 0, [&] { return gfx_of(self).stroke; });
}

EV_API void GraphicsObject_SetFillColor(void* self, uint32_t color)
{
    guard_void(M_Graphics, [&] {
        GfxHandle& g = gfx_of(self);
        g.fill = color | 0xFF000000u;
        g.dirty = true;
    });
}

EV_API void GraphicsObject_SetStrokeColor(void* self, uint32_t color)
{
    guard_void(M_Graphics, [&] {
        GfxHandle& g = gfx_of(self);
        g.stroke = color | 0xFF000000u;
        g.dirty = true;
    });
}

// ---------------------------------------------------------------- TextObject

EV_API void* TextObject_Create()
{
    return guard<void*>(M_Graphics, nullptr, [] {
        auto g = std::make_unique<GfxHandle>();
        g->type = g_Text;
        g->dirty = true;
        return new_free_object(std::move(g));
    });
}

EV_API char16_t* TextObject_GetText(void* self)
{
    auto* g = dynamic_cast<GfxHandle*>(static_cast<Handle*>(self));
    return dup_utf16(self && g && g->type == g_Text ? g->text : "");
}

EV_API void TextObject_SetText(void* self, const char16_t* text)
{
    guard_void(M_Graphics, [&] {
        GfxHandle& g = gfx_of(self);
        if (g.type != g_Text) fail(e_ErrInvalidType, "the object is not a text object");
        if (!text) fail_null("text");
        g.text = utf8(text);
        measure_text(g);
        g.dirty = true;
    });
}

namespace {
struct TextStateHandle : Handle {      // TextState
    int version = 1;
    std::unique_ptr<FontHandle> font;
    float font_size = 0, charspace = 0, wordspace = 0;
    int textmode = 0;
    PointFHandle origin;
    float textmatrix[4] = {1, 0, 0, 1};
};

TextStateHandle& text_state_of(void* p, const char* param = "this") { return *as<TextStateHandle>(p, param); }

GfxHandle& text_of(void* p)
{
    GfxHandle& g = gfx_of(p);
    if (g.type != g_Text) fail(e_ErrInvalidType, "the object is not a text object");
    return g;
}

// The state's fields from the constructor's or Set's arguments.
void set_state(TextStateHandle& t, int32_t version, void* font, float font_size, float charspace, float wordspace,
               int32_t textmode, void* origin_position, const float* textmatrix)
{
    t.version = version;
    FontHandle* f = as_opt<FontHandle>(font, "font");
    t.font.reset(f ? new FontHandle(*f) : nullptr);
    t.font_size = font_size;
    t.charspace = charspace;
    t.wordspace = wordspace;
    t.textmode = textmode;
    if (PointFHandle* o = as_opt<PointFHandle>(origin_position, "origin_position")) {
        t.origin.x = o->x;
        t.origin.y = o->y;
    }
    if (textmatrix) std::copy(textmatrix, textmatrix + 4, t.textmatrix);
}
}  // namespace

EV_API void* new_TextState__SWIG_0(int32_t version, void* font, float font_size, float charspace, float wordspace,
                                   int32_t textmode, void* origin_position, const float* textmatrix)
{
    return guard<void*>(M_Graphics, nullptr, [&] {
        auto t = std::make_unique<TextStateHandle>();
        set_state(*t, version, font, font_size, charspace, wordspace, textmode, origin_position, textmatrix);
        return out(t.release());
    });
}

EV_API void TextState_Set(void* self, int32_t version, void* font, float font_size, float charspace, float wordspace,
                          int32_t textmode, void* origin_position, const float* textmatrix)
{
    guard_void(M_Graphics, [&] {
        set_state(text_state_of(self), version, font, font_size, charspace, wordspace, textmode, origin_position,
                  textmatrix);
    });
}

EV_API void* new_TextState__SWIG_2(void* state)
{
    return guard<void*>(M_Graphics, nullptr, [&] {
        TextStateHandle& s = text_state_of(state, "state");
        auto t = std::make_unique<TextStateHandle>();
        set_state(*t, s.version, s.font.get(), s.font_size, s.charspace, s.wordspace, s.textmode, &s.origin, s.textmatrix);
        return out(t.release());
    });
}

EV_API void* new_TextState__SWIG_1() { return out(new TextStateHandle); }

EV_API void delete_TextState(void* p) { destroy(p); }

// The font belongs to the text state (the wrapper does not own it).
EV_API void* TextState_font_get(void* self)
{
    return guard<void*>(M_Graphics, nullptr, [&]() -> void* {
        TextStateHandle& t = text_state_of(self);
        return t.font ? out(t.font.get()) : nullptr;
    });
}

EV_API void TextState_font_set(void* self, void* font)
{
    guard_void(M_Graphics, [&] {
        TextStateHandle& t = text_state_of(self);
        FontHandle* f = as_opt<FontHandle>(font, "font");
        t.font.reset(f ? new FontHandle(*f) : nullptr);
    });
}

EV_API float TextState_font_size_get(void* self)
{
    return guard<float>(M_Graphics, 0.0f, [&] { return text_state_of(self).font_size; });
}

EV_API void TextState_font_size_set(void* self, float font_size)
{
    guard_void(M_Graphics, [&] { text_state_of(self).font_size = font_size; });
}

EV_API float TextState_charspace_get(void* self)
{
    return guard<float>(M_Graphics, 0.0f, [&] { return text_state_of(self).charspace; });
}

EV_API void TextState_charspace_set(void* self, float charspace)
{
    guard_void(M_Graphics, [&] { text_state_of(self).charspace = charspace; });
}

EV_API float TextState_wordspace_get(void* self)
{
    return guard<float>(M_Graphics, 0.0f, [&] { return text_state_of(self).wordspace; });
}

EV_API void TextState_wordspace_set(void* self, float wordspace)
{
    guard_void(M_Graphics, [&] { text_state_of(self).wordspace = wordspace; });
}

EV_API int32_t TextState_textmode_get(void* self)
{
    return guard<int32_t>(M_Graphics, 0, [&] { return text_state_of(self).textmode; });
}

EV_API void TextState_textmode_set(void* self, int32_t textmode)
{
    guard_void(M_Graphics, [&] { text_state_of(self).textmode = textmode; });
}

EV_API int32_t TextState_version_get(void* self)
{
    return guard<int32_t>(M_Graphics, 0, [&] { return text_state_of(self).version; });
}

EV_API void TextState_version_set(void* self, int32_t version)
{
    guard_void(M_Graphics, [&] { text_state_of(self).version = version; });
}

// The origin belongs to the text state (the wrapper does not own it).
EV_API void* TextState_origin_position_get(void* self)
{
    return guard<void*>(M_Graphics, nullptr, [&] { return out(&text_state_of(self).origin); });
}

EV_API void TextState_origin_position_set(void* self, void* origin_position)
{
    guard_void(M_Graphics, [&] {
        TextStateHandle& t = text_state_of(self);
        PointFHandle* o = as<PointFHandle>(origin_position, "origin_position");
        t.origin.x = o->x;
        t.origin.y = o->y;
    });
}

EV_API void TextState_textmatrix_get(void* self, float* result)
{
    guard_void(M_Graphics, [&] {
        const float* m = text_state_of(self).textmatrix;
        std::copy(m, m + 4, result);
    });
}

EV_API void TextState_textmatrix_set(void* self, const float* textmatrix)
{
    guard_void(M_Graphics, [&] {
        if (!textmatrix) fail_null("textmatrix");
        std::copy(textmatrix, textmatrix + 4, text_state_of(self).textmatrix);
    });
}

// The text state of a text object: its font (the standard font its /BaseFont names, else
// StandardID -1), size, spacing, rendering mode and text matrix.
EV_API void* TextObject_GetTextState(void* self, void* page)
{
    return guard<void*>(M_Graphics, nullptr, [&] {
        GfxHandle& g = text_of(self);
        as<PageHandle>(page, "page");
        auto t = std::make_unique<TextStateHandle>();
        QPDFObjectHandle font = g.font.isInitialized() ? g.font : helvetica();
        t->font.reset(new FontHandle);
        if (font.getKey("/BaseFont").isName()) t->font->base_font = font.getKey("/BaseFont").getName().substr(1);
        for (int id = 0; id < 14; ++id)
            if (standard_font_name(id) == t->font->base_font) t->font->standard_id = id;
        t->font_size = float(g.font_size);
        t->charspace = float(g.char_space);
        t->wordspace = float(g.word_space);
        t->textmode = g.render_mode;
        float m[6] = {float(g.m.a), float(g.m.b), float(g.m.c), float(g.m.d), float(g.m.e), float(g.m.f)};
        std::copy(m, m + 4, t->textmatrix);
        t->origin = PointFHandle(m[4], m[5]);
        return out(t.release());
    });
}

// New content of the text object shows it in the state's font (a standard font), size, spacing
// and rendering mode, its first glyph at the state's origin, drawn by its text matrix.
EV_API void TextObject_SetTextState(void* self, void* page, void* text_state, int32_t /*is_italic*/, int32_t /*weight*/)
{
    guard_void(M_Graphics, [&] {
        GfxHandle& g = text_of(self);
        as<PageHandle>(page, "page");
        TextStateHandle& t = text_state_of(text_state, "text_state");
        if (!(t.font_size > 0)) fail_arg("text_state", "the font size must be positive");
        if (t.font) {
            if (t.font->base_font.empty()) fail_arg("text_state", "the font has no name");
            g.font = font_dictionary(*t.font);
        }
        g.font_size = t.font_size;
        g.char_space = t.charspace;
        g.word_space = t.wordspace;
        g.render_mode = t.textmode;
        g.m = Matrix(t.textmatrix[0], t.textmatrix[1], t.textmatrix[2], t.textmatrix[3], t.origin.x, t.origin.y);
        measure_text(g);
        g.dirty = true;
    });
}

// ---------------------------------------------------------------- ImageObject

EV_API void* ImageObject_Create(void* document)
{
    return guard<void*>(M_Graphics, nullptr, [&] {
        DocHandle* d = as<DocHandle>(document, "document");
        d->doc->q();
        auto g = std::make_unique<GfxHandle>();
        g->type = g_Image;
        g->doc = d->doc;
        g->dirty = true;
        return new_free_object(std::move(g));
    });
}

EV_API void ImageObject_SetImage(void* self, void* image, int32_t frame_index)
{
    guard_void(M_Graphics, [&] {
        GfxHandle& g = gfx_of(self);
        if (g.type != g_Image) fail(e_ErrInvalidType, "the object is not an image object");
        image_of(image, "image");
        DocPtr doc = g.doc.lock();
        if (!doc) fail(e_ErrHandle, "the document of this image object is gone");
        g.xobject = image_xobject(doc->q(), image, frame_index);
        g.dirty = true;
    });
}

EV_API void* ImageObject_GetStream(void* self)
{
    return guard<void*>(M_Graphics, nullptr, [&]() -> void* {
        GfxHandle& g = gfx_of(self);
        if (g.type != g_Image) fail(e_ErrInvalidType, "the object is not an image object");
        if (!g.xobject.isInitialized()) return nullptr;
        return object_handle(g.doc.lock(), g.xobject);
    });
}

// ---------------------------------------------------------------- PathObject

namespace {
GfxHandle& path_of(void* p)
{
    GfxHandle& g = gfx_of(p);
    if (g.type != g_Path) fail(e_ErrInvalidType, "the object is not a path object");
    return g;
}
}  // namespace

EV_API void* PathObject_Create()
{
    return guard<void*>(M_Graphics, nullptr, [] {
        auto g = std::make_unique<GfxHandle>();
        g->type = g_Path;
        g->dirty = true;
        return new_free_object(std::move(g));
    });
}

// A path of the text's glyphs as the stand-in draws them: one rectangle per glyph, half
// the font size wide and the font size high, in the text's space; filled in its colour.
EV_API void* PathObject_CreateFromTextObject(void* page, void* text_obj)
{
    return guard<void*>(M_Graphics, nullptr, [&] {
        as<PageHandle>(page, "page");
        GfxHandle& t = text_of(text_obj);
        auto g = std::make_unique<GfxHandle>();
        g->type = g_Path;
        g->m = t.m;
        g->fill = t.fill;
        g->stroke = t.stroke;
        g->fill_mode = f_Winding;
        size_t glyphs = QUtil::utf8_to_win_ansi(t.text, '?').size();
        double w = t.font_size * 0.5, step = w + t.char_space;
        for (size_t i = 0; i < glyphs; ++i) {
            float x = float(i * step), y = float(t.box[1]), r = float(i * step + w), top = float(t.box[1] + t.font_size);
            g->path.push_back(PathPt{x, y, e_TypeMoveTo});
            g->path.push_back(PathPt{r, y, e_TypeLineTo});
            g->path.push_back(PathPt{r, top, e_TypeLineTo});
            g->path.push_back(PathPt{x, top, e_TypeLineToCloseFigure});
        }
        g->dirty = true;
        return new_free_object(std::move(g));
    });
}

EV_API int32_t PathObject_GetFillMode(void* self)
{
    return guard<int32_t>(M_Graphics, 0, [&] { return path_of(self).fill_mode; });
}

EV_API void PathObject_SetFillMode(void* self, int32_t fill_mode)
{
    guard_void(M_Graphics, [&] {
        GfxHandle& g = path_of(self);
        if (fill_mode < f_None || fill_mode > f_Winding) fail_range("fill_mode", "unknown fill mode " + std::to_string(fill_mode));
        g.fill_mode = fill_mode;
        g.dirty = true;
    });
}

EV_API int32_t PathObject_GetStrokeState(void* self)
{
    return guard<int32_t>(M_Graphics, 0, [&] { return path_of(self).stroked ? 1 : 0; });
}

EV_API void PathObject_SetStrokeState(void* self, int32_t is_stroke)
{
    guard_void(M_Graphics, [&] {
        GfxHandle& g = path_of(self);
        g.stroked = is_stroke != 0;
        g.dirty = true;
    });
}

// The path data, in the object's own space (a Path handle the caller owns).
EV_API void* PathObject_GetPathData(void* self)
{
    return guard<void*>(M_Graphics, nullptr, [&] {
        auto p = std::make_unique<PathHandle>();
        p->points = path_of(self).path;
        return out(p.release());
    });
}

EV_API void PathObject_SetPathData(void* self, void* path_data)
{
    guard_void(M_Graphics, [&] {
        GfxHandle& g = path_of(self);
        g.path = as<PathHandle>(path_data, "path_data")->points;
        g.dirty = true;
    });
}

// ---------------------------------------------------------------- FormXObject

EV_API void* FormXObject_Create(void* document)
{
    return guard<void*>(M_Graphics, nullptr, [&] {
        DocHandle* d = as<DocHandle>(document, "document");
        QPDFObjectHandle x = d->doc->q().newStream(std::string());
        QPDFObjectHandle dict = x.getDict();
        dict.replaceKey("/Type", QPDFObjectHandle::newName("/XObject"));
        dict.replaceKey("/Subtype", QPDFObjectHandle::newName("/Form"));
        dict.replaceKey("/BBox", QPDFObjectHandle::parse("[0 0 0 0]"));
        dict.replaceKey("/Resources", QPDFObjectHandle::newDictionary());
        auto g = std::make_unique<GfxHandle>();
        g->type = g_Form;
        g->doc = d->doc;
        g->xobject = x;
        g->dirty = true;
        return new_free_object(std::move(g));
    });
}

// The form becomes the page's content (qpdf's form XObject of the page: its contents,
// resources, box and rotation; the box as the rotated page shows it, moved to the origin), with
// the normal appearances of its visible annotations drawn over it when is_annots_included.
EV_API int32_t FormXObject_ImportPageContent(void* self, void* source_page, int32_t is_annots_included)
{
    return guard<int32_t>(M_Graphics, 0, [&] {
        GfxHandle& g = gfx_of(self);
        if (g.type != g_Form) fail(e_ErrInvalidType, "the object is not a form XObject");
        PageHandle* p = as<PageHandle>(source_page, "source_page");
        DocPtr doc = g.doc.lock();
        if (!doc) fail(e_ErrHandle, "the document of this form XObject is gone");
        QPDF& q = doc->q();
        QPDFPageObjectHelper ph(p->obj);
        QPDFObjectHandle fx = ph.getFormXObjectForPage();  // a new stream of the page's document
        GfxHandle turned;  // qpdf turns the box about the origin: its turned box is moved to the origin
        turned.type = g_Form;
        turned.xobject = fx;
        double box[4];
        page_rect(turned, box);
        Matrix fm = matrix_of(fx.getDict().getKey("/Matrix")).then(Matrix(1, 0, 0, 1, -box[0], -box[1]));
        fx.getDict().replaceKey("/Matrix", QPDFObjectHandle::parse("[" + matrix_ops(fm) + "]"));
        std::shared_ptr<Buffer> b = fx.getStreamData(qpdf_dl_generalized);
        std::string content(reinterpret_cast<const char*>(b->getBuffer()), b->getSize());
        if (is_annots_included) {
            QPDFObjectHandle res = fx.getDict().getKey("/Resources");
            res = res.isDictionary() ? res.shallowCopy() : QPDFObjectHandle::newDictionary();
            QPDFObjectHandle xobjects = res.getKey("/XObject");
            xobjects = xobjects.isDictionary() ? xobjects.shallowCopy() : QPDFObjectHandle::newDictionary();
            int n = 0;
            for (QPDFAnnotationObjectHelper& a : ph.getAnnotations()) {
                QPDFObjectHandle ap = a.getAppearanceStream("/N");
                if (!ap.isStream()) continue;
                std::string name = "/AnEv" + std::to_string(++n);
                xobjects.replaceKey(name, ap);
                content += "\n" + a.getPageContentForAppearance(name, 0, 0, an_invisible | an_hidden);
            }
            res.replaceKey("/XObject", xobjects);
            fx.getDict().replaceKey("/Resources", res);
        }
        if (p->doc.get() != doc.get()) {
            doc->foreign.push_back(p->doc->pdf);
            fx = q.copyForeignObject(fx);
        }
        QPDFObjectHandle dict = g.xobject.getDict();
        for (const char* key : {"/BBox", "/Matrix", "/Resources"}) dict.replaceKey(key, fx.getDict().getKey(key));
        g.xobject.replaceStreamData(content, QPDFObjectHandle::newNull(), QPDFObjectHandle::newNull());
        g.dirty = true;
        return 1;
    });
}

// The objects of the form's content (a GraphicsObjects the caller owns; the objects stay the form's).
EV_API void* FormXObject_GetGraphicsObjects(void* self)
{
    return guard<void*>(M_Graphics, nullptr, [&] {
        GfxHandle& g = gfx_of(self);
        if (g.type != g_Form) fail(e_ErrInvalidType, "the object is not a form XObject");
        DocPtr doc = g.doc.lock();
        if (!doc) fail(e_ErrHandle, "the document of this form XObject is gone");
        return out(new FormObjectsHandle(doc, g.xobject));
    });
}

EV_API void delete_GraphicsObjects(void* p) { destroy(p); }

// ---------------------------------------------------------------- GraphicsObjects (PDFPage)

// The wrappers of the position calls and InsertGraphicsObject do not check for errors:
// these give 0 instead of raising. A page that is not parsed has no objects yet.
EV_API int64_t GraphicsObjects_GetFirstGraphicsObjectPosition(void* self, int32_t filter)
{
    return guard<int64_t>(M_PDF, 0, [&]() -> int64_t {
        PageList* l = list_of(self);
        return l ? scan(*l, 0, 1, filter) : 0;
    });
}

EV_API int64_t GraphicsObjects_GetNextGraphicsObjectPosition(void* self, int64_t position, int32_t filter)
{
    return guard<int64_t>(M_PDF, 0, [&]() -> int64_t {
        PageList* l = list_of(self);
        long i = l ? find_index(*l, long(position)) : -1;
        return i < 0 ? 0 : scan(*l, i + 1, 1, filter);
    });
}

EV_API int64_t GraphicsObjects_GetLastGraphicsObjectPosition(void* self, int32_t filter)
{
    return guard<int64_t>(M_PDF, 0, [&]() -> int64_t {
        PageList* l = list_of(self);
        return l ? scan(*l, long(l->segs.size()) - 1, -1, filter) : 0;
    });
}

EV_API void* GraphicsObjects_GetGraphicsObject(void* self, int64_t position)
{
    return guard<void*>(M_PDF, nullptr, [&]() -> void* {
        PageList* l = form_list(self);
        if (!l) l = page_list(*as<PageHandle>(self), true);
        if (!l) fail(e_ErrNotParsed, "the page is not parsed");
        long i = find_index(*l, long(position));
        return i < 0 ? nullptr : out(l->segs[size_t(i)].obj.get());
    });
}

// Inserts a new object (one not in a page yet) after `position_insert_after`, or first
// when it is 0; returns the new object's position.
EV_API int64_t GraphicsObjects_InsertGraphicsObject(void* self, int64_t position_insert_after, void* graphics_object)
{
    return guard<int64_t>(M_PDF, 0, [&]() -> int64_t {
        PageList* l = list_of(self);
        auto* g = dynamic_cast<GfxHandle*>(static_cast<Handle*>(graphics_object));
        if (!l || !graphics_object || !g) return 0;
        long at = 0;
        if (position_insert_after) {
            long i = find_index(*l, long(position_insert_after));
            if (i < 0) return 0;
            at = i + 1;
        }
        std::lock_guard<std::mutex> lock(g_gfx_mu);
        auto it = free_objects().find(g);
        if (it == free_objects().end()) return 0;  // already in a page, or released
        Seg s;
        s.id = l->next_id++;
        s.obj = std::move(it->second);
        free_objects().erase(it);
        l->segs.insert(l->segs.begin() + at, std::move(s));
        return l->segs[size_t(at)].id;
    });
}

EV_API int32_t GraphicsObjects_GenerateContent(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        PageHandle* p = as<PageHandle>(self);
        PageList* l = page_list(*p, true);
        if (!l) fail(e_ErrNotParsed, "the page is not parsed: call StartParse first");
        generate(*p, *l);
        return 1;
    });
}

namespace {
// Takes the object at index i out of the page (it stays a free object, as made by Create).
void remove_at(PageList& l, long i)
{
    std::lock_guard<std::mutex> lock(g_gfx_mu);
    GfxHandle* g = l.segs[size_t(i)].obj.get();
    free_objects()[g] = std::move(l.segs[size_t(i)].obj);
    l.segs.erase(l.segs.begin() + i);
}
}  // namespace

EV_API int32_t GraphicsObjects_RemoveGraphicsObject(void* self, void* graphics_object)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        PageList* l = list_of(self);
        for (long i = 0; l && graphics_object && i < long(l->segs.size()); ++i)
            if (l->segs[size_t(i)].id && out(l->segs[size_t(i)].obj.get()) == graphics_object) {
                remove_at(*l, i);
                return 1;
            }
        return 0;
    });
}

EV_API int32_t GraphicsObjects_RemoveGraphicsObjectByPosition(void* self, int64_t position)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        PageList* l = list_of(self);
        long i = l ? find_index(*l, long(position)) : -1;
        if (i < 0) return 0;
        remove_at(*l, i);
        return 1;
    });
}

// A new image object at the end of the parsed page: the image's frame, its lower left corner at
// `position`, `width` x `height` points.
EV_API int32_t PDFPage_AddImage(void* self, void* image, int32_t frame_index, void* position, float width,
                                float height, int32_t auto_generate_content)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        PageHandle* p = as<PageHandle>(self);
        PointFHandle* at = as<PointFHandle>(position, "position");
        PageList* l = page_list(*p, true);
        if (!l) fail(e_ErrNotParsed, "the page is not parsed: call StartParse first");
        auto g = std::make_unique<GfxHandle>();
        g->type = g_Image;
        g->doc = p->doc;
        g->xobject = image_xobject(p->doc->q(), image, frame_index);
        g->m = Matrix(width, 0, 0, height, at->x, at->y);
        g->dirty = true;
        Seg s;
        s.id = l->next_id++;
        s.obj = std::move(g);
        l->segs.push_back(std::move(s));
        if (auto_generate_content) generate(*p, *l);
        return 1;
    });
}

// ---------------------------------------------------------------- GraphicsObjectArray
// Its wrappers read no pending exception: these never raise.

EV_API int32_t GraphicsObjectArray_GetSize(void* self)
{
    auto* a = dynamic_cast<GfxArrayHandle*>(static_cast<Handle*>(self));
    return self && a ? int32_t(a->items.size()) : 0;
}

EV_API void* GraphicsObjectArray_GetAt(void* self, int32_t index)
{
    auto* a = dynamic_cast<GfxArrayHandle*>(static_cast<Handle*>(self));
    return self && a && index >= 0 && size_t(index) < a->items.size() ? out(a->items[size_t(index)]) : nullptr;
}

EV_API void delete_GraphicsObjectArray(void* p) { destroy(p); }
