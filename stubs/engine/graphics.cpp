// Stand-in for the Evviria SDK's native engine: evviria::pdf::graphics (GraphicsObject,
// TextObject, TextState, ImageObject, PathObject, FormXObject), a page's graphics objects
// (GraphicsObjects entry points on PDFPage, PDFPage::AddImage) and evviria::common::Image.
//
// A page's graphics objects are what its content stream holds: text objects (BT..ET),
// paths (construction up to the painting operator), images (Do of an image XObject, inline
// images BI..EI), shadings (sh) and form XObjects (Do of a form), in content order; the
// content between them (graphics state, clipping, marked content) is kept as it is. Parsing
// follows the graphics state (q/Q, cm, device colours, text state and position, clip paths
// W/W* and clipping text Tr 4-7, line width, cap, join, miter and dashes, ExtGState opacity and
// blend mode), so each object has its matrix, colours, clips, opacity, blend mode, graph state,
// text font and size, path points and fill mode; its bounds are those of its path, its image's
// unit square, its form's /BBox, or its text's glyphs measured as the renderer draws them (half
// the font size wide). The list of a parsed page (or of a form's content) is built on first use
// and kept with the document; positions are ids of list entries (0: none). GenerateContent
// writes the list back as the page's content (or the form's stream), making the content of new
// or changed objects in their own graphics state: q, the clips, opacity, blend mode and graph
// state they have that the content before them does not, a cm taking the CTM that content
// leaves to their matrix, their colours, then the text in its font
// (Helvetica, 12 pt, unless a text state gives another), the path, or Do of the image or form
// XObject, and Q. An Image is a BMP file (uncompressed 24/32-bit) decoded into RGB samples.

#include "font.h"
#include "geometry.h"
#include "objects.h"
#include "render.h"
#include "security.h"

#include <qpdf/Buffer.hh>
#include <qpdf/BufferInputSource.hh>
#include <qpdf/Pl_Buffer.hh>
#include <qpdf/QPDFTokenizer.hh>
#include <qpdf/QUtil.hh>

#include <algorithm>
#include <array>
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

struct GfxHandle;
struct Clip {                          // a clip path, in page space
    std::vector<PathPt> path;
    int fill_mode = f_Winding;
};
bool operator==(const Clip& a, const Clip& b)
{
    return a.fill_mode == b.fill_mode && std::equal(a.path.begin(), a.path.end(), b.path.begin(), b.path.end(),
        [](const PathPt& p, const PathPt& q) { return p.x == q.x && p.y == q.y && p.type == q.type; });
}

// What the graphics state gives an object besides its matrix and colours.
struct Look {
    std::vector<Clip> clips;
    std::vector<std::shared_ptr<GfxHandle>> clip_texts;   // text objects clipping (their own matrix)
    float fill_opacity = 1, stroke_opacity = 1;           // ExtGState /ca, /CA
    int blend = 0;                                        // BlendMode (ExtGState /BM)
    GraphStateHandle graph;
};

struct MarkedContentHandle : Handle {  // MarkedContent: the sequences around an object, outermost first
    std::vector<std::string> properties;   // the /Properties name of an /OC sequence, "" for others
};

// A graphics object: its matrix maps its own space to the page (paths: user space, text: text
// space at its first glyph, images: the unit square, forms: form space).
struct GfxHandle : Handle, Look {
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
    std::shared_ptr<MarkedContentHandle> marked;   // GetMarkedContent's answer (C# does not own it)
};

struct GState : Look {
    Matrix ctm;
    uint32_t fill = 0xFF000000, stroke = 0xFF000000;
    std::string font;                  // the /Font resource name of Tf
    double font_size = 0, char_space = 0, word_space = 0, leading = 0, rise = 0;
    int render_mode = 0;
};

struct Seg {
    long id = 0;                       // 0: content between objects
    std::string raw;                   // id 0
    std::unique_ptr<GfxHandle> obj;    // id != 0
    GState after;                      // the graphics state after this content
};

struct PageList {
    std::vector<Seg> segs;
    long next_id = 1;
};

struct GfxStore : DocExtra {
    std::map<QPDFObjGen, PageList> pages;
    std::vector<PageList> dropped;     // lists built again: the host may still hold their objects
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

// BlendMode values and their ExtGState /BM names.
const std::pair<int, const char*> k_blends[] = {
    {0, "/Normal"}, {1, "/Multiply"}, {2, "/Screen"}, {3, "/Overlay"}, {4, "/Darken"}, {5, "/Lighten"},
    {6, "/ColorDodge"}, {7, "/ColorBurn"}, {8, "/HardLight"}, {9, "/SoftLight"}, {10, "/Difference"},
    {11, "/Exclusion"}, {21, "/Hue"}, {22, "/Saturation"}, {23, "/Color"}, {24, "/Luminosity"}};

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

std::vector<PathPt> transformed(std::vector<PathPt> points, const Matrix& m)
{
    for (PathPt& p : points) {
        double x, y;
        m.apply(p.x, p.y, x, y);
        p.x = float(x);
        p.y = float(y);
    }
    return points;
}

// The clips moved by m (the clip texts copied: they may be shared with other objects).
void move_clips(Look& l, const Matrix& m)
{
    for (Clip& c : l.clips) c.path = transformed(c.path, m);
    for (auto& t : l.clip_texts) {
        t = std::make_shared<GfxHandle>(*t);
        t->m = t->m.then(m);
    }
}

// Parser callbacks building the item list of a content stream.
struct Collector : QPDFObjectHandle::ParserCallbacks {
    const std::string& data;
    QPDFObjectHandle xobjects;  // the content's /Resources /XObject (may be null)
    QPDFObjectHandle fonts;     // the content's /Resources /Font (may be null)
    QPDFObjectHandle states;    // the content's /Resources /ExtGState (may be null)
    std::vector<ContentItem> items;
    std::vector<GfxHandle> objs;       // per item: what it draws with (type 0: nothing)
    std::vector<GState> afters;        // per item: the graphics state after it

    std::vector<GState> stack{GState{}};
    Matrix tm, tlm, text_m;            // text matrices; text_m: at the first glyph
    bool shown = false;
    double text_box[4] = {0, 0, 0, 0};  // page space
    std::vector<PathPt> path;
    double cx = 0, cy = 0;
    int clip_rule = f_None;            // W or W* seen: the path being built clips

    size_t operand_start = std::string::npos;
    std::vector<QPDFObjectHandle> operands;
    enum { None, Text, Path, Inline } mode = None;
    size_t object_start = 0;
    std::string text;
    bool have_line_y = false;
    double line_y = 0;

    Collector(const std::string& d, QPDFObjectHandle x, QPDFObjectHandle f, QPDFObjectHandle s)
        : data(d), xobjects(x), fonts(f), states(s) {}

    GState& gs() { return stack.back(); }

    void raw(size_t start, size_t end)
    {
        std::string s = data.substr(start, end - start);
        if (!items.empty() && items.back().type == 0) {
            items.back().raw += "\n" + s;
            afters.back() = gs();
        } else {
            ContentItem it;
            it.raw = s;
            items.push_back(it);
            objs.emplace_back();
            afters.push_back(gs());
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
        g.type = type;
        static_cast<Look&>(g) = gs();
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
        afters.push_back(gs());
    }
    void painted(const std::string& op)
    {
        if (op == "s" || op == "b" || op == "b*") close_figure();
        GfxHandle& g = objs.back();
        g.path.swap(path);
        g.stroked = op == "S" || op == "s" || op[0] == 'B' || op[0] == 'b';
        g.fill_mode = op == "S" || op == "s" ? f_None : op.back() == '*' ? f_Alternate : f_Winding;
    }
    void add_clip()   // the path, in page space, clips what follows
    {
        gs().clips.push_back(Clip{transformed(path, gs().ctm), clip_rule});
        clip_rule = f_None;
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
        else if (op == "w") g.graph.line_width = float(arg(a, 0));
        else if (op == "J") g.graph.line_cap = int(arg(a, 0));
        else if (op == "j") g.graph.line_join = int(arg(a, 0));
        else if (op == "M") g.graph.miter_limit = float(arg(a, 0));
        else if (op == "d") {
            g.graph.dashes.clear();
            for (QPDFObjectHandle v : !a.empty() && a[0].isArray() ? a[0].getArrayAsVector() : std::vector<QPDFObjectHandle>())
                if (v.isNumber()) g.graph.dashes.push_back(float(v.getNumericValue()));
            g.graph.dash_phase = float(arg(a, 1));
        }
        else if (op == "gs" && !a.empty() && a[0].isName()) {
            QPDFObjectHandle e = states.getKeyIfDict(a[0].getName());
            if (e.getKeyIfDict("/ca").isNumber()) g.fill_opacity = float(e.getKey("/ca").getNumericValue());
            if (e.getKeyIfDict("/CA").isNumber()) g.stroke_opacity = float(e.getKey("/CA").getNumericValue());
            for (const auto& b : k_blends)
                if (e.getKeyIfDict("/BM").isNameAndEquals(b.second)) g.blend = b.first;
        }
        else if (op == "W" || op == "W*") clip_rule = op == "W" ? f_Winding : f_Alternate;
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
                if (gs().render_mode >= 4) {   // a clipping text (7: that only clips, no object)
                    auto t = std::make_shared<GfxHandle>(objs.back());
                    static_cast<Look&>(*t) = Look();
                    t->text = text;
                    gs().clip_texts.push_back(t);
                    if (gs().render_mode == 7) items.back().type = 0;
                    afters.back() = gs();
                }
                mode = None;
            }
            return;
        }
        if (mode == Path) {
            if (is_painting(op)) {
                if (clip_rule) add_clip();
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

// The resources of `content` to add to (a page's own copy when inherited), made when it has none.
QPDFObjectHandle own_resources(QPDFObjectHandle content)
{
    QPDFObjectHandle holder = content.isStream() ? content.getDict() : content;
    QPDFObjectHandle r = content.isStream() ? holder.getKey("/Resources") : QPDFPageObjectHelper(content).getAttribute("/Resources", true);
    return r.isDictionary() ? r : holder.replaceKeyAndGetNew("/Resources", QPDFObjectHandle::newDictionary());
}

// The items of `content` (page dictionary or form XObject stream); objs/afters (optional):
// per item, what it draws with and the graphics state after it.
std::vector<ContentItem> collect(QPDFObjectHandle content, std::vector<GfxHandle>* objs, std::vector<GState>* afters)
{
    QPDFPageObjectHelper ph(content);
    Pl_Buffer buf("page content");
    ph.pipeContents(&buf);
    std::shared_ptr<Buffer> b = buf.getBufferSharedPointer();
    std::string data = b ? std::string(reinterpret_cast<const char*>(b->getBuffer()), b->getSize()) : "";
    QPDFObjectHandle res = resources_of(content);
    Collector c(data, res.isDictionary() ? res.getKey("/XObject") : QPDFObjectHandle(),
                res.isDictionary() ? res.getKey("/Font") : QPDFObjectHandle(), res.getKeyIfDict("/ExtGState"));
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
    std::vector<GState> afters;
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

// The construction of the path.
std::string path_ops(const std::vector<PathPt>& p)
{
    std::string ops;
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
    return ops;
}

std::string paint_op(const GfxHandle& g)
{
    if (g.fill_mode == f_None) return g.stroked ? "S" : "n";
    return g.fill_mode == f_Alternate ? (g.stroked ? "B*" : "f*") : (g.stroked ? "B" : "f");
}

std::string graph_ops(const GraphStateHandle& s)
{
    std::string dashes;
    for (float d : s.dashes) dashes += (dashes.empty() ? "" : " ") + num(d);
    return num(s.line_width) + " w " + std::to_string(s.line_cap) + " J " + std::to_string(s.line_join) + " j " +
           num(s.miter_limit) + " M [" + dashes + "] " + num(s.dash_phase) + " d\n";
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

// A text object's BT..ET in its font, `position` (a Tm, or nothing) first, shown in render_mode.
std::string text_ops(const GfxHandle& g, QPDF& q, QPDFObjectHandle resources, const std::string& position, int render_mode)
{
    QPDFObjectHandle font = adopt(q, g.font.isInitialized() ? g.font : helvetica());
    std::string f = resource_name(resources, "/Font", "FEv", font, same_font);
    std::string shown = QUtil::utf8_to_win_ansi(g.text, '?');
    return "BT\n" + position + f + " " + num(g.font_size) + " Tf\n" + num(g.char_space) + " Tc " + num(g.word_space) + " Tw " +
           std::to_string(render_mode) + " Tr\n" + QPDFObjectHandle::newString(shown).unparse() + " Tj\nET";
}

// The content of a new or changed object, drawn after content that leaves the graphics state
// `ambient`: in its own graphics state (q..Q) with the clips, opacity, blend mode and graph
// state it has that the ambient state does not, at its own matrix, in its own colours.
std::string make_content(GfxHandle& g, QPDF& q, QPDFObjectHandle resources, const GState& ambient)
{
    std::string body, state;
    Matrix to_ambient = inverse(ambient.ctm);
    for (const Clip& c : g.clips)
        if (std::find(ambient.clips.begin(), ambient.clips.end(), c) == ambient.clips.end())
            state += path_ops(transformed(c.path, to_ambient)) + (c.fill_mode == f_Alternate ? "W* n\n" : "W n\n");
    for (const auto& t : g.clip_texts)
        if (std::find(ambient.clip_texts.begin(), ambient.clip_texts.end(), t) == ambient.clip_texts.end())
            state += text_ops(*t, q, resources, matrix_ops(t->m.then(to_ambient)) + " Tm\n", 7) + "\n";
    if (g.fill_opacity != ambient.fill_opacity || g.stroke_opacity != ambient.stroke_opacity || g.blend != ambient.blend) {
        QPDFObjectHandle e = QPDFObjectHandle::parse("<< /Type /ExtGState >>");
        e.replaceKey("/ca", QPDFObjectHandle::newReal(g.fill_opacity, 3));
        e.replaceKey("/CA", QPDFObjectHandle::newReal(g.stroke_opacity, 3));
        for (const auto& b : k_blends)
            if (b.first == g.blend) e.replaceKey("/BM", QPDFObjectHandle::newName(b.second));
        state += resource_name(resources, "/ExtGState", "GSEv", e, same_font) + " gs\n";
    }
    if (graph_ops(g.graph) != graph_ops(ambient.graph)) state += graph_ops(g.graph);
    if (g.type == g_Text) {
        body = text_ops(g, q, resources, "", g.render_mode);
    } else if (g.type == g_Path) {
        body = path_ops(g.path) + paint_op(g);
    } else if (g.xobject.isInitialized()) {
        QPDFObjectHandle x = adopt(q, g.xobject);
        body = resource_name(resources, "/XObject", g.type == g_Form ? "FmEv" : "ImEv", x, same_object) + " Do";
    } else if (g.type == g_Image && g.source.empty()) {
        fail(e_ErrInvalidData, "an image object has no image");
    } else {
        body = g.source;
    }
    return "q\n" + state + matrix_ops(g.m.then(to_ambient)) + " cm\n" + colour_ops(g.fill, "rg") + " " +
           colour_ops(g.stroke, "RG") + "\n" + body + "\nQ";
}

// The content of a page (page dictionary) or form XObject (stream) made from its list.
void generate(const DocPtr& doc, QPDFObjectHandle content, PageList& l)
{
    QPDF& q = doc->q();
    QPDFObjectHandle resources = own_resources(content);
    std::string data;
    GState ambient;
    for (Seg& s : l.segs) {
        if (s.id && s.obj->dirty) {
            s.obj->raw = make_content(*s.obj, q, resources, ambient);
            s.obj->dirty = false;
            s.after = ambient;
        }
        ambient = s.after;
        data += s.id ? s.obj->raw : s.raw;
        data += "\n";
    }
    if (content.isStream()) content.replaceStreamData(data, QPDFObjectHandle::newNull(), QPDFObjectHandle::newNull());
    else content.replaceKey("/Contents", q.newStream(data));
}

// The bounds of the points (left, bottom, right, top); all 0 without points.
void bounds(const std::vector<PathPt>& points, double* box)
{
    for (size_t i = 0; i < points.size(); ++i) {
        const PathPt& p = points[i];
        box[0] = i ? std::min(box[0], double(p.x)) : p.x;
        box[1] = i ? std::min(box[1], double(p.y)) : p.y;
        box[2] = i ? std::max(box[2], double(p.x)) : p.x;
        box[3] = i ? std::max(box[3], double(p.y)) : p.y;
    }
}

// The bounds of the object on the page.
void page_rect(GfxHandle& g, double* out)
{
    double box[4] = {0, 0, 0, 0};
    if (g.type == g_Text) {
        std::copy(g.box, g.box + 4, box);
    } else if (g.type == g_Path) {
        bounds(g.path, box);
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
    int type = 0;          // evviria.common.ImageType (e_None for a new image)
    int x_dpi = 0, y_dpi = 0;
    struct Frame {
        int width = 0, height = 0;
        std::string rgb;   // 8-bit RGB samples, top row first
    };
    std::vector<Frame> frames;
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
    img.x_dpi = int(int32_t(le32(b, 38)) * 0.0254 + 0.5);   // pixels per metre
    img.y_dpi = int(int32_t(le32(b, 42)) * 0.0254 + 0.5);
    img.frames.assign(1, ImageHandle::Frame{w, h, std::string(size_t(w) * size_t(h) * 3, '\0')});
    for (int y = 0; y < h; ++y) {
        size_t row = offset + stride * size_t(top_down ? y : h - 1 - y);
        for (int x = 0; x < w; ++x) {
            size_t px = row + size_t(x) * (bpp / 8);
            char* o = &img.frames[0].rgb[(size_t(y) * size_t(w) + size_t(x)) * 3];
            o[0] = b[px + 2];
            o[1] = b[px + 1];
            o[2] = b[px];
        }
    }
}

// The file of the image in the format its extension names (BMP: 24-bit, its first frame).
std::string encode_image(const ImageHandle& img, std::string extension)
{
    std::transform(extension.begin(), extension.end(), extension.begin(), ::tolower);
    if (extension != "bmp" && extension != ".bmp") fail(e_ErrUnsupported, "images are written as BMP, not " + extension);
    if (img.frames.empty()) fail(e_ErrParam, "the image has no frame");
    const ImageHandle::Frame& f = img.frames[0];
    size_t stride = (size_t(f.width) * 3 + 3) / 4 * 4, data = stride * size_t(f.height);
    std::string b(54 + data, '\0');
    auto put = [&](size_t at, uint32_t v, int bytes) {
        for (int i = 0; i < bytes; ++i) b[at + size_t(i)] = char(v >> (8 * i));
    };
    b[0] = 'B', b[1] = 'M';
    put(2, uint32_t(b.size()), 4);
    put(10, 54, 4);
    put(14, 40, 4);
    put(18, uint32_t(f.width), 4);
    put(22, uint32_t(f.height), 4);
    put(26, 1, 2);
    put(28, 24, 2);
    put(34, uint32_t(data), 4);
    put(38, uint32_t(std::lround(img.x_dpi / 0.0254)), 4);   // pixels per metre
    put(42, uint32_t(std::lround(img.y_dpi / 0.0254)), 4);
    for (int y = 0; y < f.height; ++y) {
        for (int x = 0; x < f.width; ++x) {
            const char* s = &f.rgb[(size_t(y) * size_t(f.width) + size_t(x)) * 3];
            char* o = &b[54 + stride * size_t(f.height - 1 - y) + size_t(x) * 3];
            o[0] = s[2], o[1] = s[1], o[2] = s[0];
        }
    }
    return b;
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
// the /Properties name of an /OC sequence (of any sequence naming one when not `oc_only`), "" for others.
std::vector<std::vector<std::string>> open_marks(const PageList& l, bool oc_only = true)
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
                stack.push_back(operands.size() == 2 && (!oc_only || operands[0].getValue() == "/OC") &&
                                        operands[1].getType() == QPDFTokenizer::tt_name
                                    ? operands[1].getValue() : "");
            else if (tok.getValue() == "EMC" && !stack.empty()) stack.pop_back();
            operands.clear();
        }
    }
    return at;
}

// The property list `name` of the content's /Properties resources.
QPDFObjectHandle property(QPDFObjectHandle content, const std::string& name)
{
    return resources_of(content).getKeyIfDict("/Properties").getKeyIfDict(name);
}

bool names_layer(QPDFObjectHandle page, const std::string& name, QPDFObjectHandle ocg)
{
    return !name.empty() && same_object(property(page, name), ocg);
}

long index_of(const PageList& l, const void* g)
{
    for (size_t i = 0; i < l.segs.size(); ++i)
        if (l.segs[i].id && l.segs[i].obj.get() == g) return long(i);
    return -1;
}

// The list of the page or form of `doc` holding the object, its index there and that page or form.
PageList* owner_of(const DocPtr& doc, const void* g, long& i, QPDFObjectHandle& content)
{
    for (auto& [og, list] : doc_extra<GfxStore>(doc, "graphics").pages)
        if ((i = index_of(list, g)) >= 0) {
            content = doc->q().getObjectByObjGen(og);
            return &list;
        }
    return nullptr;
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

const ImageHandle::Frame& frame_of(void* image, int index, const char* param = "frame_index")
{
    ImageHandle& img = image_of(image, "image");
    if (index < 0 || size_t(index) >= img.frames.size())
        fail_range(param, "frame " + std::to_string(index) + " of an image with " + std::to_string(img.frames.size()) + " frame(s)");
    return img.frames[size_t(index)];
}

// An image XObject in q holding frame `frame_index` of the image.
QPDFObjectHandle image_xobject(QPDF& q, void* image, int frame_index)
{
    const ImageHandle::Frame& f = frame_of(image, frame_index);
    return rgb_image(q, f.width, f.height, f.rgb);
}

GfxHandle& gfx_of(void* p, const char* param = "this") { return *as<GfxHandle>(p, param); }

// The object as one of `type` (e_ErrInvalidType for another).
GfxHandle& typed(void* p, int type)
{
    static const char* const names[] = {"", "a text object", "a path object", "an image object", "a shading object", "a form XObject"};
    GfxHandle& g = gfx_of(p);
    if (g.type != type) fail(e_ErrInvalidType, std::string("the object is not ") + names[type]);
    return g;
}

// The object itself when it is of `type`, else NULL (for the casts, whose wrappers check no errors).
void* as_kind(void* p, int type)
{
    auto* g = dynamic_cast<GfxHandle*>(static_cast<Handle*>(p));
    return g && g->type == type ? p : nullptr;
}

// The document of an image or form object's XObject.
DocPtr xobject_doc(GfxHandle& g)
{
    DocPtr doc = g.doc.lock();
    if (!doc) fail(e_ErrHandle, "the document of this object is gone");
    return doc;
}

// The stream of an image or form object (NULL without one).
void* xobject_handle(void* p, int type)
{
    GfxHandle& g = typed(p, type);
    return object_handle(g.doc.lock(), g.xobject);
}

// The list of a form's GraphicsObjects or of a parsed page.
PageList& parsed_list(void* self)
{
    PageList* l = form_list(self);
    if (!l) l = page_list(*as<PageHandle>(self), true);
    if (!l) fail(e_ErrNotParsed, "the page is not parsed: call StartParse first");
    return *l;
}

// The page's objects (of type `filter`) whose bounds, mapped by m, lie within `tolerance` of the
// point: the topmost (last painted) first.
std::vector<GfxHandle*> objects_at(void* self, void* point, float tolerance, const Matrix& m, int filter)
{
    PageList& l = parsed_list(self);
    PointFHandle* pt = as<PointFHandle>(point, "point");
    std::vector<GfxHandle*> found;
    for (auto s = l.segs.rbegin(); s != l.segs.rend(); ++s) {
        double b[4], d[4];
        if (!matches(*s, filter)) continue;
        page_rect(*s->obj, b);
        if (s->obj->type == g_Path && s->obj->stroked) {   // its stroke paints half its width on each side
            const Matrix& pm = s->obj->m;
            double half = s->obj->graph.line_width * std::sqrt(std::fabs(pm.a * pm.d - pm.b * pm.c)) / 2;
            b[0] -= half, b[1] -= half, b[2] += half, b[3] += half;
        }
        map_box(b, m, d);
        if (near_box(d, pt->x, pt->y, tolerance)) found.push_back(s->obj.get());
    }
    return found;
}

void* first_object(const std::vector<GfxHandle*>& found) { return found.empty() ? nullptr : out(found.front()); }

void* object_array(std::vector<GfxHandle*> found)
{
    auto* a = new GfxArrayHandle;
    a->items = std::move(found);
    return out(a);
}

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
    std::string name = resource_name(own_resources(p->obj), "/Properties", "OC", ocg, same_object);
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

bool object_content(void* page, void* graphics_object, std::string& before, std::string& object)
{
    PageHandle* p = as<PageHandle>(page, "page");
    GfxHandle* g = as<GfxHandle>(graphics_object, "graphics_object");
    PageList* l = page_list(*p, true);
    if (!l) fail(e_ErrNotParsed, "the page is not parsed");
    long i = index_of(*l, g);
    for (long k = 0; k < i; ++k) before += (l->segs[size_t(k)].id ? l->segs[size_t(k)].obj->raw : l->segs[size_t(k)].raw) + "\n";
    object = g->raw;
    return i >= 0;
}

bool unmark_object(const DocPtr& doc, void* graphics_object, QPDFObjectHandle ocg)
{
    long i;
    QPDFObjectHandle page;
    PageList* l = owner_of(doc, as<GfxHandle>(graphics_object, "graphics_object"), i, page);
    if (!l) return false;
    std::vector<std::string> open = open_marks(*l)[size_t(i)];
    if (open.empty() || !names_layer(page, open.back(), ocg)) return false;  // not directly in the layer
    wrap(*l, i, "EMC", "/OC " + open.back() + " BDC");
    return true;
}

std::vector<QPDFObjectHandle> object_layers(const DocPtr& doc, void* graphics_object)
{
    long i;
    QPDFObjectHandle content;
    std::vector<QPDFObjectHandle> ocgs;
    PageList* l = owner_of(doc, as<GfxHandle>(graphics_object), i, content);
    for (const std::string& name : l ? open_marks(*l)[size_t(i)] : std::vector<std::string>())
        if (!name.empty() && property(content, name).getKeyIfDict("/Type").isNameAndEquals("/OCG"))
            ocgs.push_back(property(content, name));
    return ocgs;
}

std::string read_all(const std::shared_ptr<ReaderFns>& r)
{
    std::string b;
    {
        std::shared_ptr<InputSource> in = reader_input(r);
        in->seek(0, SEEK_END);
        b.resize(size_t(in->tell()));
        in->rewind();
        if (in->read(&b[0], b.size()) != b.size()) fail(e_ErrFile, "the host reader gave less than its size");
    }
    r->release_once();
    return b;
}

QPDFObjectHandle graphics_xobject(void* graphics_object, DocPtr& doc)
{
    GfxHandle& g = gfx_of(graphics_object, "graphics_object");
    if ((g.type != g_Image && g.type != g_Form) || !g.xobject.isStream())
        fail(e_ErrUnsupported, "the graphics object is no image or form XObject");
    doc = g.doc.lock();
    return g.xobject;
}

std::string marked_property(const DocPtr& doc, void* graphics_object, int index)
{
    GfxHandle* g = &gfx_of(graphics_object, "graphics_object");
    for (auto& [og, list] : doc_extra<GfxStore>(doc, "graphics").pages) {
        long i = index_of(list, g);
        if (i < 0) continue;
        std::vector<std::string> open = open_marks(list, false)[size_t(i)];
        if (index < 0 || size_t(index) >= open.size())
            fail_range("mark_content_item_index", "marked-content item " + std::to_string(index) + " of " + std::to_string(open.size()));
        return open[size_t(index)];
    }
    fail(e_ErrNotFound, "the graphics object is on no parsed page of the document");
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
    QPDFObjectHandle resources = own_resources(p.obj);
    resources.mergeResources(QPDFObjectHandle::parse("<< /XObject << >> >>"));
    int next = 0;
    std::string name = resources.getUniqueResourceName("/Fxr", next);
    resources.getKey("/XObject").replaceKey(name, overlay);
    p.obj.replaceKey("/Contents", p.doc->q().newStream(content + "Q\n" + name + " Do\n"));
    drop_list(p);
}

void drop_list(PageHandle& p)
{
    GfxStore& store = doc_extra<GfxStore>(p.doc, "graphics");
    std::lock_guard<std::mutex> lock(g_gfx_mu);
    auto it = store.pages.find(p.obj.getObjGen());
    if (it == store.pages.end()) return;
    store.dropped.push_back(std::move(it->second));
    store.pages.erase(it);   // parsed again on next use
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
        return image_file(utf8(path));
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
        return decode_image(read_all(as<ReaderHandle>(file_read, "file_read")->fns));
    });
}

EV_API void delete_Image(void* p) { destroy(p); }

EV_API int32_t Image_IsEmpty(void* self)
{
    try {
        return image_of(self).frames.empty() ? 1 : 0;
    } catch (...) {
        return 1;  // the wrapper does not check for a pending exception here
    }
}

EV_API int32_t Image_GetWidth(void* self)
{
    return guard<int32_t>(M_Common, 0, [&] { return image_of(self).frames.empty() ? 0 : image_of(self).frames[0].width; });
}

EV_API int32_t Image_GetHeight(void* self)
{
    return guard<int32_t>(M_Common, 0, [&] { return image_of(self).frames.empty() ? 0 : image_of(self).frames[0].height; });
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
    return guard<int32_t>(M_Common, 0, [&] { return int32_t(image_of(self).frames.size()); });
}

EV_API int32_t Image_GetType(void* self)
{
    return guard<int32_t>(M_Common, 0, [&] { return image_of(self).type; });
}

EV_API void* new_Image__SWIG_4(void* other)
{
    return guard<void*>(M_Common, nullptr, [&] { return out(new ImageHandle(image_of(other, "other"))); });
}

// The bitmap's pixels become a new last frame.
EV_API int32_t Image_AddFrame(void* self, void* bitmap)
{
    return guard<int32_t>(M_Common, 0, [&] {
        ImageHandle& img = image_of(self);
        BitmapHandle* b = as<BitmapHandle>(bitmap, "bitmap");
        if (!b->bmp || !b->bmp->data) fail_arg("bitmap", "the bitmap is empty");
        img.frames.push_back(ImageHandle::Frame{b->bmp->width, b->bmp->height, bitmap_rgb(b->bmp)});
        return 1;
    });
}

// A 24-bit bitmap (B, G, R) of the frame.
EV_API void* Image_GetFrameBitmap(void* self, int32_t index)
{
    return guard<void*>(M_Common, nullptr, [&] {
        const ImageHandle::Frame& f = frame_of(self, index, "index");
        std::shared_ptr<BitmapData> b = make_bitmap(f.width, f.height, e_DIBRgb, nullptr, 0);
        for (int y = 0; y < f.height; ++y)
            for (int x = 0; x < f.width; ++x)
                for (int k = 0; k < 3; ++k)
                    b->data[size_t(y) * size_t(b->pitch) + size_t(x) * 3 + size_t(k)] = uint8_t(f.rgb[(size_t(y) * size_t(f.width) + size_t(x)) * 3 + size_t(2 - k)]);
        return out(new BitmapHandle(b));
    });
}

// The extension of the path names the format; false when the file cannot be written.
EV_API int32_t Image_SaveAs__SWIG_0(void* self, const char16_t* file_path)
{
    return guard<int32_t>(M_Common, 0, [&] {
        std::string path = utf8(file_path);
        size_t dot = path.rfind('.');
        std::string b = encode_image(image_of(self), dot == std::string::npos ? "" : path.substr(dot));
        std::ofstream f(path, std::ios::binary | std::ios::trunc);
        f.write(b.data(), std::streamsize(b.size()));
        f.close();
        return f ? 1 : 0;
    });
}

EV_API int32_t Image_SaveAs__SWIG_1(void* self, void* file, const char16_t* file_extension)
{
    return guard<int32_t>(M_Common, 0, [&] {
        std::string b = encode_image(image_of(self), utf8(file_extension));
        return with_stream(file, [&](StreamFns& s) { write_stream(s, b); });
    });
}

QPDFObjectHandle ev::image_stream(QPDF& q, void* image, int frame_index) { return image_xobject(q, image, frame_index); }

void* ev::image_file(const std::string& path)
{
    std::ifstream f(path, std::ios::binary);
    if (!f) fail(e_ErrFile, "cannot open the image file " + path);
    return decode_image(std::string((std::istreambuf_iterator<char>(f)), std::istreambuf_iterator<char>()));
}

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
    return as_kind(self, g_Text);
}

EV_API void* GraphicsObject_GetImageObject(void* self)
{
    return as_kind(self, g_Image);
}

EV_API void* GraphicsObject_GetFormXObject(void* self)
{
    return as_kind(self, g_Form);
}

EV_API void* GraphicsObject_GetPathObject(void* self)
{
    return as_kind(self, g_Path);
}

EV_API void* GraphicsObject_GetShadingObject(void* self)
{
    return as_kind(self, g_Shading);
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

// The object moved by `matrix` after its own, with its clips when need_transform_clippath.
EV_API int32_t GraphicsObject_Transform(void* self, void* matrix, int32_t need_transform_clippath)
{
    return guard<int32_t>(M_Graphics, 0, [&] {
        GfxHandle& g = gfx_of(self);
        const Matrix& m = as<MatrixHandle>(matrix, "matrix")->m;
        g.m = g.m.then(m);
        if (need_transform_clippath) move_clips(g, m);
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

// An object not in a page (made by Create or Clone, or removed) is freed; others stay.
EV_API void GraphicsObject_Release(void* self)
{
    std::lock_guard<std::mutex> lock(g_gfx_mu);
    free_objects().erase(dynamic_cast<GfxHandle*>(static_cast<Handle*>(self)));
}

EV_API void delete_GraphicsObject(void* p) { destroy(p); }
EV_API void delete_PathObject(void* p) { destroy(p); }
EV_API void delete_ShadingObject(void* p) { destroy(p); }
EV_API void delete_MarkedContent(void* p) { destroy(p); }

// A copy not in a page, made again from its fields when generated.
EV_API void* GraphicsObject_Clone(void* self)
{
    return quiet<void*>(nullptr, [&] {
        auto c = std::make_unique<GfxHandle>(gfx_of(self));
        c->dirty = true;
        c->marked.reset();
        return new_free_object(std::move(c));
    });
}

namespace {
void set_opacity(void* self, float opacity, float GfxHandle::*field)
{
    if (!(opacity >= 0 && opacity <= 1)) fail_range("opacity", "an opacity is from 0 to 1, not " + std::to_string(opacity));
    gfx_of(self).*field = opacity;
    gfx_of(self).dirty = true;
}
}  // namespace

EV_API void GraphicsObject_SetFillOpacity(void* self, float opacity)
{
    guard_void(M_Graphics, [&] { set_opacity(self, opacity, &GfxHandle::fill_opacity); });
}

EV_API void GraphicsObject_SetStrokeOpacity(void* self, float opacity)
{
    guard_void(M_Graphics, [&] { set_opacity(self, opacity, &GfxHandle::stroke_opacity); });
}

EV_API float GraphicsObject_GetFillOpacity(void* self)
{
    return guard<float>(M_Graphics, 1, [&] { return gfx_of(self).fill_opacity; });
}

EV_API float GraphicsObject_GetStrokeOpacity(void* self)
{
    return guard<float>(M_Graphics, 1, [&] { return gfx_of(self).stroke_opacity; });
}

EV_API int32_t GraphicsObject_GetBlendMode(void* self)
{
    return guard<int32_t>(M_Graphics, 0, [&] { return gfx_of(self).blend; });
}

EV_API void GraphicsObject_SetBlendMode(void* self, int32_t blend_mode)
{
    guard_void(M_Graphics, [&] {
        GfxHandle& g = gfx_of(self);
        if (std::none_of(std::begin(k_blends), std::end(k_blends), [&](const auto& b) { return b.first == blend_mode; }))
            fail_range("blend_mode", "unknown blend mode " + std::to_string(blend_mode));
        g.blend = blend_mode;
        g.dirty = true;
    });
}

// Transparent: an opacity under 1, a blend mode other than Normal, or an image with a soft mask.
EV_API int32_t GraphicsObject_HasTransparency(void* self)
{
    return quiet<int32_t>(0, [&] {
        GfxHandle& g = gfx_of(self);
        return g.fill_opacity < 1 || g.stroke_opacity < 1 || g.blend != 0 ||
               (g.type == g_Image && g.xobject.isInitialized() && g.xobject.getDict().getKey("/SMask").isStream());
    });
}

EV_API void* GraphicsObject_GetGraphState(void* self)
{
    return quiet<void*>(nullptr, [&] { return out(new GraphStateHandle(gfx_of(self).graph)); });
}

EV_API void GraphicsObject_SetGraphState(void* self, void* graph_state)
{
    guard_void(M_Graphics, [&] {
        GfxHandle& g = gfx_of(self);
        g.graph = *as<GraphStateHandle>(graph_state, "graph_state");
        g.dirty = true;
    });
}

// ---------------------------------------------------------------- clips
// Clip paths are in page space; a clip text is a text object with its own matrix.

namespace {
template <class T>
size_t clip_index(const std::vector<T>& list, int32_t index)
{
    if (index < 0 || size_t(index) >= list.size())
        fail_range("index", "clip index " + std::to_string(index) + " is out of range (count " + std::to_string(list.size()) + ")");
    return size_t(index);
}
}  // namespace

EV_API int32_t GraphicsObject_GetClipPathCount(void* self)
{
    return quiet<int32_t>(0, [&] { return int32_t(gfx_of(self).clips.size()); });
}

EV_API void* GraphicsObject_GetClipPath(void* self, int32_t index)
{
    return guard<void*>(M_Graphics, nullptr, [&] {
        GfxHandle& g = gfx_of(self);
        auto p = std::make_unique<PathHandle>();
        p->points = g.clips[clip_index(g.clips, index)].path;
        return out(p.release());
    });
}

EV_API int32_t GraphicsObject_GetClipPathFillMode(void* self, int32_t index)
{
    return guard<int32_t>(M_Graphics, 0, [&] {
        GfxHandle& g = gfx_of(self);
        return g.clips[clip_index(g.clips, index)].fill_mode;
    });
}

EV_API int32_t GraphicsObject_AddClipPath(void* self, void* path, int32_t fill_mode)
{
    return guard<int32_t>(M_Graphics, 0, [&] {
        GfxHandle& g = gfx_of(self);
        PathHandle* p = as<PathHandle>(path, "path");
        if (fill_mode != f_Alternate && fill_mode != f_Winding)
            fail_arg("fill_mode", "a clip is filled alternate (1) or winding (2), not " + std::to_string(fill_mode));
        g.clips.push_back(Clip{p->points, fill_mode});
        g.dirty = true;
        return 1;
    });
}

EV_API int32_t GraphicsObject_RemoveClipPath(void* self, int32_t index)
{
    return guard<int32_t>(M_Graphics, 0, [&] {
        GfxHandle& g = gfx_of(self);
        g.clips.erase(g.clips.begin() + long(clip_index(g.clips, index)));
        g.dirty = true;
        return 1;
    });
}

EV_API int32_t GraphicsObject_GetClipTextObjectCount(void* self)
{
    return quiet<int32_t>(0, [&] { return int32_t(gfx_of(self).clip_texts.size()); });
}

// The clip text belongs to the object (the wrapper does not own it).
EV_API void* GraphicsObject_GetClipTextObject(void* self, int32_t index)
{
    return guard<void*>(M_Graphics, nullptr, [&] {
        GfxHandle& g = gfx_of(self);
        return out(g.clip_texts[clip_index(g.clip_texts, index)].get());
    });
}

// A copy of the text object clips this one.
EV_API int32_t GraphicsObject_AddClipTextObject(void* self, void* textobject)
{
    return guard<int32_t>(M_Graphics, 0, [&] {
        GfxHandle& g = gfx_of(self);
        auto t = std::make_shared<GfxHandle>(typed(textobject, g_Text));
        static_cast<Look&>(*t) = Look();
        g.clip_texts.push_back(t);
        g.dirty = true;
        return 1;
    });
}

EV_API int32_t GraphicsObject_RemoveClipTextObject(void* self, int32_t index)
{
    return guard<int32_t>(M_Graphics, 0, [&] {
        GfxHandle& g = gfx_of(self);
        g.clip_texts.erase(g.clip_texts.begin() + long(clip_index(g.clip_texts, index)));
        g.dirty = true;
        return 1;
    });
}

// The box all clips leave (the intersection of their bounds); empty without clips.
EV_API void* GraphicsObject_GetClipRect(void* self)
{
    return quiet<void*>(nullptr, [&] {
        GfxHandle& g = gfx_of(self);
        std::vector<std::array<double, 4>> boxes;
        for (const Clip& c : g.clips) bounds(c.path, boxes.emplace_back().data());
        for (const auto& t : g.clip_texts) page_rect(*t, boxes.emplace_back().data());
        double r[4] = {0, 0, 0, 0};
        for (size_t i = 0; i < boxes.size(); ++i)
            for (int k = 0; k < 4; ++k) r[k] = !i ? boxes[i][k] : k < 2 ? std::max(r[k], boxes[i][k]) : std::min(r[k], boxes[i][k]);
        if (r[2] < r[0] || r[3] < r[1]) r[0] = r[1] = r[2] = r[3] = 0;
        return out(new RectFHandle(float(r[0]), float(r[1]), float(r[2]), float(r[3])));
    });
}

// Adds the rectangle as a clip path.
EV_API void GraphicsObject_SetClipRect(void* self, void* clip_rect)
{
    guard_void(M_Graphics, [&] {
        GfxHandle& g = gfx_of(self);
        RectFHandle* r = as<RectFHandle>(clip_rect, "clip_rect");
        g.clips.push_back(Clip{{{r->left, r->bottom, e_TypeMoveTo}, {r->right, r->bottom, e_TypeLineTo},
                                {r->right, r->top, e_TypeLineTo}, {r->left, r->top, e_TypeLineToCloseFigure}}, f_Winding});
        g.dirty = true;
    });
}

EV_API int32_t GraphicsObject_ClearClips(void* self)
{
    return quiet<int32_t>(0, [&] {
        GfxHandle& g = gfx_of(self);
        g.clips.clear();
        g.clip_texts.clear();
        g.dirty = true;
        return 1;
    });
}

// The marked-content sequences around an object of a parsed page or form; NULL when none is.
EV_API void* GraphicsObject_GetMarkedContent(void* self)
{
    return quiet<void*>(nullptr, [&]() -> void* {
        GfxHandle& g = gfx_of(self);
        DocPtr doc = g.doc.lock();
        long i;
        QPDFObjectHandle content;
        PageList* l = doc ? owner_of(doc, &g, i, content) : nullptr;
        if (!l || open_marks(*l)[size_t(i)].empty()) return nullptr;
        if (!g.marked) g.marked = std::make_shared<MarkedContentHandle>();
        g.marked->properties = open_marks(*l)[size_t(i)];
        return out(g.marked.get());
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

GfxHandle& text_of(void* p) { return typed(p, g_Text); }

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
        GfxHandle& g = typed(self, g_Image);
        image_of(image, "image");
        g.xobject = image_xobject(xobject_doc(g)->q(), image, frame_index);
        g.dirty = true;
    });
}

EV_API void ImageObject_SetBitmap(void* self, void* bitmap, void* mask)
{
    guard_void(M_Graphics, [&] {
        GfxHandle& g = typed(self, g_Image);
        BitmapHandle* m = as_opt<BitmapHandle>(mask, "mask");
        g.xobject = bitmap_image(xobject_doc(g)->q(), as<BitmapHandle>(bitmap, "bitmap")->bmp, m ? m->bmp : nullptr);
        g.dirty = true;
    });
}

// The image's pixels (graphics_objects: where an inline image would take its resources).
EV_API void* ImageObject_CloneBitmap(void* self, void* /*graphics_objects*/)
{
    return guard<void*>(M_Graphics, nullptr, [&] {
        GfxHandle& g = typed(self, g_Image);
        if (!g.xobject.isInitialized()) fail(e_ErrUnsupported, "an inline image is not decoded");
        return out(new BitmapHandle(image_bitmap(g.xobject)));
    });
}

// ColorSpaceType of the image's /ColorSpace (ICCBased by its component count); 0 for none.
EV_API int32_t ImageObject_GetColorSpace(void* self)
{
    return guard<int32_t>(M_Graphics, 0, [&] {
        static const char* const names[] = {"", "/DeviceGray", "/DeviceRGB", "/DeviceCMYK", "/CalGray", "/CalRGB",
                                            "/Lab", "/Indexed", "/Separation", "/DeviceN", "", "/Pattern"};
        GfxHandle& g = typed(self, g_Image);
        QPDFObjectHandle cs = g.xobject.isInitialized() ? g.xobject.getDict().getKey("/ColorSpace") : QPDFObjectHandle::newNull();
        if (cs.isArray() && cs.getArrayNItems() > 1 && cs.getArrayItem(0).isNameAndEquals("/ICCBased")) {
            int n = cs.getArrayItem(1).isStream() ? cs.getArrayItem(1).getDict().getKey("/N").getIntValueAsInt() : 0;
            return n == 1 ? 12 : n == 3 ? 13 : n == 4 ? 14 : 0;
        }
        if (cs.isArray() && cs.getArrayNItems() > 0) cs = cs.getArrayItem(0);
        for (int i = 1; i < 12; ++i)
            if (*names[i] && cs.isNameAndEquals(names[i])) return i;
        return 0;
    });
}

EV_API void* ImageObject_GetStream(void* self)
{
    return guard<void*>(M_Graphics, nullptr, [&] { return xobject_handle(self, g_Image); });
}

EV_API int32_t ImageObject_IsImageMask(void* self)
{
    return quiet<int32_t>(0, [&] {
        QPDFObjectHandle x = typed(self, g_Image).xobject;
        return x.isInitialized() && x.getDict().getKey("/ImageMask").isBool() && x.getDict().getKey("/ImageMask").getBoolValue();
    });
}

// The image's soft mask (/SMask), else its /Mask (a stencil image or colour ranges); NULL for none.
EV_API void* ImageObject_GetMask(void* self)
{
    return quiet<void*>(nullptr, [&]() -> void* {
        GfxHandle& g = typed(self, g_Image);
        if (!g.xobject.isInitialized()) return nullptr;
        QPDFObjectHandle d = g.xobject.getDict();
        QPDFObjectHandle m = d.getKey("/SMask").isStream() ? d.getKey("/SMask") : d.getKey("/Mask");
        return m.isNull() ? nullptr : object_handle(g.doc.lock(), m);
    });
}

// ---------------------------------------------------------------- PathObject

namespace {
GfxHandle& path_of(void* p) { return typed(p, g_Path); }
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
        GfxHandle& g = typed(self, g_Form);
        PageHandle* p = as<PageHandle>(source_page, "source_page");
        DocPtr doc = xobject_doc(g);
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
        GfxHandle& g = typed(self, g_Form);
        return out(new FormObjectsHandle(xobject_doc(g), g.xobject));
    });
}

EV_API void* FormXObject_GetStream(void* self)
{
    return guard<void*>(M_Graphics, nullptr, [&] { return xobject_handle(self, g_Form); });
}

EV_API void delete_GraphicsObjects(void* p) { destroy(p); }

// The objects of the same page or form.
EV_API void* new_GraphicsObjects(void* other)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        if (auto* f = dynamic_cast<FormObjectsHandle*>(static_cast<Handle*>(other))) return out(new FormObjectsHandle(*f));
        return out(new PageHandle(*as<PageHandle>(other, "other")));
    });
}

// The wrapper does not check for errors: a page or a form's objects are never empty, anything else is.
EV_API int32_t GraphicsObjects_IsEmpty(void* self) { return !self || !dynamic_cast<DocObject*>(static_cast<Handle*>(self)); }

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

EV_API int64_t GraphicsObjects_GetPrevGraphicsObjectPosition(void* self, int64_t position, int32_t filter)
{
    return guard<int64_t>(M_PDF, 0, [&]() -> int64_t {
        PageList* l = list_of(self);
        long i = l ? find_index(*l, long(position)) : -1;
        return i < 0 ? 0 : scan(*l, i - 1, -1, filter);
    });
}

EV_API void* GraphicsObjects_GetGraphicsObject(void* self, int64_t position)
{
    return guard<void*>(M_PDF, nullptr, [&]() -> void* {
        PageList& l = parsed_list(self);
        long i = find_index(l, long(position));
        return i < 0 ? nullptr : out(l.segs[size_t(i)].obj.get());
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
        if (s.obj->doc.expired()) s.obj->doc = dynamic_cast<DocObject*>(static_cast<Handle*>(self))->doc;
        l->segs.insert(l->segs.begin() + at, std::move(s));
        return l->segs[size_t(at)].id;
    });
}

// Writes the content of the page, or of the form whose GraphicsObjects these are, from its list.
EV_API int32_t GraphicsObjects_GenerateContent(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        PageList& l = parsed_list(self);
        DocObject* o = as<DocObject>(self);
        generate(o->doc, o->obj, l);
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
        PageList& l = parsed_list(self);
        auto g = std::make_unique<GfxHandle>();
        g->type = g_Image;
        g->doc = p->doc;
        g->xobject = image_xobject(p->doc->q(), image, frame_index);
        g->m = Matrix(width, 0, 0, height, at->x, at->y);
        g->dirty = true;
        Seg s;
        s.id = l.next_id++;
        s.obj = std::move(g);
        l.segs.push_back(std::move(s));
        if (auto_generate_content) generate(p->doc, p->obj, l);
        return 1;
    });
}

EV_API int32_t PDFPage_AddImageFromFilePath(void* self, const char16_t* file_path, void* position, float width, float height,
                                            int32_t auto_generate_content)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        if (!file_path) fail_null("file_path");
        std::unique_ptr<Handle> image(static_cast<Handle*>(image_file(utf8(file_path))));
        return PDFPage_AddImage(self, image.get(), 0, position, width, height, auto_generate_content);
    });
}

// Hit tests on the parsed page's objects: at a page point, or at a device point under `matrix`.
EV_API void* PDFPage_GetGraphicsObjectAtPoint(void* self, void* point, float tolerance, int32_t filter)
{
    return guard<void*>(M_PDF, nullptr, [&] { return first_object(objects_at(self, point, tolerance, Matrix(), filter)); });
}

EV_API void* PDFPage_GetGraphicsObjectsAtPoint(void* self, void* point, float tolerance, int32_t filter)
{
    return guard<void*>(M_PDF, nullptr, [&] { return object_array(objects_at(self, point, tolerance, Matrix(), filter)); });
}

EV_API void* PDFPage_GetGraphicsObjectAtDevicePoint(void* self, void* point, float tolerance, void* matrix, int32_t filter)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        return first_object(objects_at(self, point, tolerance, as<MatrixHandle>(matrix, "matrix")->m, filter));
    });
}

EV_API void* PDFPage_GetGraphicsObjectsAtDevicePoint(void* self, void* point, float tolerance, void* matrix, int32_t filter)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        return object_array(objects_at(self, point, tolerance, as<MatrixHandle>(matrix, "matrix")->m, filter));
    });
}

namespace {
// Encloses the page's whole content in "q <before> ... Q" (`ctm`: the CTM `before` leaves) and writes it.
int32_t enclose(void* self, PageList& l, const std::string& before, const Matrix& ctm)
{
    Seg a, z;
    a.raw = "q " + before;
    a.after.ctm = ctm;
    z.raw = "Q";
    l.segs.insert(l.segs.begin(), std::move(a));
    l.segs.push_back(std::move(z));
    return GraphicsObjects_GenerateContent(self);
}
}  // namespace

// The parsed page's objects moved by `matrix` and its content written again: with the clip paths,
// the whole content under a cm of the matrix; without them, each object at its new place.
EV_API int32_t PDFPage_Transform(void* self, void* matrix, int32_t need_transform_clip_path)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        Matrix m = as<MatrixHandle>(matrix, "matrix")->m;
        PageList& l = parsed_list(as<PageHandle>(self));
        for (Seg& s : l.segs) {
            if (s.id) s.obj->m = s.obj->m.then(m);
            if (need_transform_clip_path) {
                s.after.ctm = s.after.ctm.then(m);
                move_clips(s.after, m);
                if (s.id) move_clips(*s.obj, m);
            } else if (s.id) {
                s.obj->dirty = true;
            }
        }
        return need_transform_clip_path ? enclose(self, l, matrix_ops(m) + " cm", m) : GraphicsObjects_GenerateContent(self);
    });
}

// The parsed page's whole content clipped to the rectangle, written again.
EV_API void PDFPage_SetClipRect(void* self, void* clip_rect)
{
    guard_void(M_PDF, [&] {
        RectFHandle* r = as<RectFHandle>(clip_rect, "clip_rect");
        enclose(self, parsed_list(as<PageHandle>(self)), num(r->left) + " " + num(r->bottom) + " " + num(r->right - r->left) + " " +
                                                             num(r->top - r->bottom) + " re W n", Matrix());
    });
}

// ---------------------------------------------------------------- GraphicsObjectArray
// Its wrappers read no pending exception: these never raise.

namespace {
std::vector<GfxHandle*>* items_of(void* p)
{
    auto* a = dynamic_cast<GfxArrayHandle*>(static_cast<Handle*>(p));
    return a ? &a->items : nullptr;
}
GfxHandle* element(void* p) { return dynamic_cast<GfxHandle*>(static_cast<Handle*>(p)); }
}  // namespace

EV_API void* new_GraphicsObjectArray__SWIG_0() { return out(new GfxArrayHandle); }

EV_API void* new_GraphicsObjectArray__SWIG_1(void* other)
{
    return guard<void*>(M_Graphics, nullptr, [&] { return out(new GfxArrayHandle(*as<GfxArrayHandle>(other, "other"))); });
}

EV_API int32_t GraphicsObjectArray_GetSize(void* self)
{
    auto* a = items_of(self);
    return a ? int32_t(a->size()) : 0;
}

EV_API int32_t GraphicsObjectArray_GetUpperBound(void* self) { return GraphicsObjectArray_GetSize(self) - 1; }

EV_API void* GraphicsObjectArray_GetAt(void* self, int32_t index)
{
    auto* a = items_of(self);
    return a && index >= 0 && size_t(index) < a->size() ? out((*a)[size_t(index)]) : nullptr;
}

EV_API int32_t GraphicsObjectArray_SetSize(void* self, int32_t new_size, int32_t /*grow_by*/)
{
    auto* a = items_of(self);
    if (!a || new_size < 0) return 0;
    a->resize(size_t(new_size));
    return 1;
}

EV_API void GraphicsObjectArray_RemoveAll(void* self)
{
    if (auto* a = items_of(self)) a->clear();
}

EV_API int32_t GraphicsObjectArray_SetAt(void* self, int32_t index, void* new_element)
{
    auto* a = items_of(self);
    if (!a || index < 0 || size_t(index) >= a->size()) return 0;
    (*a)[size_t(index)] = element(new_element);
    return 1;
}

EV_API int32_t GraphicsObjectArray_SetAtGrow(void* self, int32_t index, void* new_element)
{
    auto* a = items_of(self);
    if (!a || index < 0) return 0;
    if (size_t(index) >= a->size()) a->resize(size_t(index) + 1);
    (*a)[size_t(index)] = element(new_element);
    return 1;
}

EV_API int32_t GraphicsObjectArray_Add(void* self, void* new_element)
{
    auto* a = items_of(self);
    if (a) a->push_back(element(new_element));
    return a ? 1 : 0;
}

// `count` copies of the element at `index` (the array grows to it when shorter).
EV_API int32_t GraphicsObjectArray_InsertAt(void* self, int32_t index, void* new_element, int32_t count)
{
    auto* a = items_of(self);
    if (!a || index < 0 || count < 1) return 0;
    if (size_t(index) > a->size()) a->resize(size_t(index));
    a->insert(a->begin() + index, size_t(count), element(new_element));
    return 1;
}

EV_API int32_t GraphicsObjectArray_RemoveAt(void* self, int32_t index, int32_t count)
{
    auto* a = items_of(self);
    if (!a || index < 0 || count < 0 || size_t(index) + size_t(count) > a->size()) return 0;
    a->erase(a->begin() + index, a->begin() + index + count);
    return 1;
}

// The index of the element from `start` on; -1 when it is not there.
EV_API int32_t GraphicsObjectArray_Find(void* self, void* data, int32_t start)
{
    auto* a = items_of(self);
    for (size_t i = size_t(std::max(start, 0)); a && i < a->size(); ++i)
        if ((*a)[i] == element(data)) return int32_t(i);
    return -1;
}

EV_API void delete_GraphicsObjectArray(void* p) { destroy(p); }
