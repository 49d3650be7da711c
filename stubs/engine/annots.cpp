// Stand-in for the Evviria SDK's native engine: annotations (evviria::pdf::annots) and
// the page entry points that list, add and remove them.
//
// An annotation is its dictionary in the qpdf document, listed in its page's /Annots:
// content /Contents, flags /F, rectangle /Rect, border colour /C; for markups the title
// /T, subject /Subj, opacity /CA, popup /Popup (whose /Parent is the markup) and replies
// (Text annotations on the same page whose /IRT is the markup and that carry no /State);
// a square's fill colour /IC; a text markup's and a link's /QuadPoints; a link's
// highlighting mode /H; a note's icon /Name and open state /Open; a popup's /Open.
// Colours cross as 0xRRGGBB and are stored as DeviceRGB components.
//
// Wrapper conversions (new Square2(annot), new MarkupAnnot(annot), ...) give an empty
// object when the annotation is of another kind. Entry points whose C# caller checks for
// a pending exception raise e_ErrHandle on an empty object; getters whose caller does not
// check (GetContent, GetFlags, GetTitle, ...) answer the empty value instead, so no
// exception is left pending.

#include "annots.h"
#include "actions.h"
#include "font.h"
#include "geometry.h"
#include "objects.h"
#include "render.h"

#include <qpdf/QUtil.hh>

#include <array>
#include <cmath>
#include <cstdlib>
#include <sstream>

namespace ev {

namespace {

const char* const kSubtypeNames[] = {
    "",          "Text",      "Link",     "FreeText",  "Line",         "Square",  "Circle",
    "Polygon",   "PolyLine",  "Highlight", "Underline", "Squiggly",    "StrikeOut", "Stamp",
    "Caret",     "Ink",       "PSInk",    "FileAttachment", "Sound",   "Movie",   "Widget",
    "Screen",    "PrinterMark", "TrapNet", "Watermark", "3D",          "Popup",   "Redact"};
constexpr int kSubtypeCount = int(sizeof(kSubtypeNames) / sizeof(kSubtypeNames[0]));

// Kinds PDFPage::AddAnnot makes (widgets come from forms; the rest are not created here).
bool can_add(int t)
{
    switch (t) {
    case e_Note: case e_Link: case e_FreeText: case e_Line: case e_Square: case e_Circle:
    case e_Polygon: case e_PolyLine: case e_Highlight: case e_Underline: case e_Squiggly:
    case e_StrikeOut: case e_Stamp: case e_Caret: case e_Ink: case e_FileAttachment:
    case e_Screen: case e_Popup: case e_Redact:
        return true;
    default:
        return false;
    }
}

bool same(QPDFObjectHandle a, QPDFObjectHandle b)
{
    if (a.isIndirect() && b.isIndirect()) return a.getObjGen() == b.getObjGen();
    return a.isSameObjectAs(b);
}

QPDFObjectHandle annots_array(QPDFObjectHandle page, bool create)
{
    QPDFObjectHandle a = page.getKey("/Annots");
    if (a.isArray() || !create) return a;
    a = QPDFObjectHandle::newArray();
    page.replaceKey("/Annots", a);
    return page.getKey("/Annots");
}

int index_in(QPDFObjectHandle annots, QPDFObjectHandle annot)
{
    if (!annots.isArray()) return -1;
    int n = annots.getArrayNItems();
    for (int i = 0; i < n; ++i)
        if (same(annots.getArrayItem(i), annot)) return i;
    return -1;
}

std::string text_of(QPDFObjectHandle d, const char* key)
{
    QPDFObjectHandle v = d.getKey(key);
    return v.isString() ? v.getUTF8Value() : std::string();
}

void set_text(QPDFObjectHandle d, const char* key, const char16_t* value)
{
    if (!value)
        d.removeKey(key);
    else
        d.replaceKey(key, QPDFObjectHandle::newUnicodeString(utf8(value)));
}

void set_icon(QPDFObjectHandle d, const char16_t* icon_name)
{
    std::string name = utf8(icon_name);
    if (name.empty()) fail_arg("icon_name", "the icon name is empty");
    d.replaceKey("/Name", QPDFObjectHandle::newName("/" + name));
}

}  // namespace

int rgb_of(QPDFObjectHandle d, const char* key)
{
    QPDFObjectHandle c = d.getKey(key);
    if (!c.isArray()) return 0;
    std::vector<double> v;
    for (auto& item : c.aitems())
        if (item.isNumber()) v.push_back(item.getNumericValue());
    double r = 0, g = 0, b = 0;
    if (v.size() == 1) {
        r = g = b = v[0];
    } else if (v.size() == 3) {
        r = v[0], g = v[1], b = v[2];
    } else if (v.size() == 4) {  // CMYK
        r = (1 - v[0]) * (1 - v[3]), g = (1 - v[1]) * (1 - v[3]), b = (1 - v[2]) * (1 - v[3]);
    } else {
        return 0;
    }
    auto byte = [](double x) { return int(std::lround(std::min(1.0, std::max(0.0, x)) * 255)); };
    return (byte(r) << 16) | (byte(g) << 8) | byte(b);
}

void set_rgb(QPDFObjectHandle d, const char* key, int color)
{
    QPDFObjectHandle a = QPDFObjectHandle::newArray();
    for (int shift : {16, 8, 0})
        a.appendItem(QPDFObjectHandle::newReal(((color >> shift) & 0xFF) / 255.0, 4));
    d.replaceKey(key, a);
}

namespace {

// Handle checks for the wrapper families.
DocObject& kind_of(void* p, bool (*ok)(int), const char* what)
{
    DocObject& a = annot_of(p);
    if (!ok(annot_subtype(a.obj))) fail(e_ErrInvalidType, std::string("the annotation is not a ") + what);
    return a;
}
DocObject& markup_of(void* p) { return kind_of(p, is_markup_subtype, "markup"); }
bool is_text_markup(int t) { return t >= e_Highlight && t <= e_StrikeOut; }

// For getters whose C# caller does not look for a pending exception: the annotation,
// or nullptr when it is empty.
DocObject* quiet(void* p)
{
    DocObject* a = as_opt<DocObject>(p);
    return a && !is_empty(*a) ? a : nullptr;
}

// A colour: the interior colour /IC (a circle's, polygon's and redaction's fill, a line's or
// polyline's ending fill), the border colour /C, ...; an empty object answers 0, as its C#
// getter does not check for an exception.
int fill_of(void* self, const char* key = "/IC")
{
    DocObject* a = quiet(self);
    return a ? rgb_of(a->obj, key) : 0;
}

char16_t* quiet_text(void* p, const char* key)
{
    DocObject* a = quiet(p);
    return dup_utf16(a ? text_of(a->obj, key) : "");
}

QPDFObjectHandle page_or_fail(DocObject& a)
{
    QPDFObjectHandle page = page_of_annot(a);
    if (!page.isDictionary()) fail(e_ErrNotFound, "the annotation is not on a page of its document");
    return page;
}

bool is_reply_of(QPDFObjectHandle candidate, QPDFObjectHandle markup)
{
    if (!candidate.isDictionary() || annot_subtype(candidate) != e_Note) return false;
    QPDFObjectHandle irt = candidate.getKey("/IRT");
    if (!irt.isDictionary() || !same(irt, markup)) return false;
    if (candidate.hasKey("/State")) return false;                 // a review state, not a reply
    QPDFObjectHandle rt = candidate.getKey("/RT");
    return !rt.isName() || rt.getName() == "/R";
}

// A note answering markup `a` (a reply, or a review state with the keys `d` holds),
// on the markup's page after the page's other annotations.
QPDFObjectHandle add_answer(DocObject& a, QPDFObjectHandle d)
{
    QPDFObjectHandle page = page_or_fail(a);
    d.replaceKey("/Type", QPDFObjectHandle::newName("/Annot"));
    d.replaceKey("/Subtype", QPDFObjectHandle::newName("/Text"));
    QPDFObjectHandle rect = a.obj.getKey("/Rect");
    d.replaceKey("/Rect", rect.isRectangle() ? rect.shallowCopy()
                                             : QPDFObjectHandle::newFromRectangle({0, 0, 0, 0}));
    d.replaceKey("/P", page);
    d.replaceKey("/IRT", a.obj);
    d = a.doc->q().makeIndirectObject(d);
    annots_array(page, true).appendItem(d);
    return d;
}

// Removes `annot` from the page's `annots` with its popup and the annotations that answer it
// (replies and review states, with their popups); a popup leaves its parent.
void remove_annot(QPDFObjectHandle annots, QPDFObjectHandle annot)
{
    std::vector<QPDFObjectHandle> gone{annot};
    for (size_t k = 0; k < gone.size(); ++k) {
        QPDFObjectHandle popup = gone[k].getKey("/Popup");
        if (popup.isDictionary()) gone.push_back(popup);
        for (auto& item : annots.aitems()) {
            if (!item.isDictionary()) continue;
            QPDFObjectHandle irt = item.getKey("/IRT");
            if (irt.isDictionary() && same(irt, gone[k])) gone.push_back(item);
        }
    }
    QPDFObjectHandle parent = annot.getKey("/Parent");
    if (annot_subtype(annot) == e_Popup && parent.isDictionary() && same(parent.getKey("/Popup"), annot))
        parent.removeKey("/Popup");
    for (int i = annots.getArrayNItems() - 1; i >= 0; --i)
        for (auto& g : gone)
            if (same(annots.getArrayItem(i), g)) {
                annots.eraseItem(i);
                break;
            }
}

// A rectangle as PDF stores it: lower left, upper right.
QPDFObjectHandle::Rectangle box_of(const RectFHandle& r)
{
    return QPDFObjectHandle::Rectangle(std::min(r.left, r.right), std::min(r.bottom, r.top), std::max(r.left, r.right),
                                       std::max(r.bottom, r.top));
}

std::vector<QPDFObjectHandle> replies_of(DocObject& a)
{
    std::vector<QPDFObjectHandle> out;
    QPDFObjectHandle annots = annots_array(page_or_fail(a), false);
    if (!annots.isArray()) return out;
    for (auto& item : annots.aitems())
        if (is_reply_of(item, a.obj)) out.push_back(item);
    return out;
}

QPDFObjectHandle reply_at(DocObject& a, int index)
{
    std::vector<QPDFObjectHandle> replies = replies_of(a);
    if (index < 0 || size_t(index) >= replies.size())
        fail_range("index", "reply index " + std::to_string(index) + " is out of range");
    return replies[size_t(index)];
}

// ---------------------------------------------------------------- quadrilaterals

struct QuadPointsHandle : Handle {         // QuadPoints: first..fourth, kept in place
    PointFHandle p[4];
};

struct QuadPointsArrayHandle : Handle {    // QuadPointsArray
    std::vector<std::array<float, 8>> quads;
};

std::array<float, 8> values_of(const QuadPointsHandle& q)
{
    std::array<float, 8> v;
    for (int i = 0; i < 4; ++i) v[2 * i] = q.p[i].x, v[2 * i + 1] = q.p[i].y;
    return v;
}

void* new_quad(const std::array<float, 8>& v)
{
    auto* q = new QuadPointsHandle;
    for (int i = 0; i < 4; ++i) q->p[i] = PointFHandle(v[2 * i], v[2 * i + 1]);
    return out(q);
}

QPDFObjectHandle quads_to_pdf(const QuadPointsArrayHandle& arr)
{
    QPDFObjectHandle a = QPDFObjectHandle::newArray();
    for (auto& q : arr.quads)
        for (float f : q) a.appendItem(QPDFObjectHandle::newReal(double(f), 4));
    return a;
}

void* quads_from_pdf(QPDFObjectHandle a)
{
    auto* arr = new QuadPointsArrayHandle;
    if (a.isArray()) {
        int n = a.getArrayNItems() / 8;
        for (int i = 0; i < n; ++i) {
            std::array<float, 8> v{};
            for (int k = 0; k < 8; ++k) {
                QPDFObjectHandle item = a.getArrayItem(8 * i + k);
                v[k] = item.isNumber() ? float(item.getNumericValue()) : 0.0f;
            }
            arr->quads.push_back(v);
        }
    }
    return out(arr);
}

void* convert(void* annot, bool (*ok)(int))
{
    DocObject* a = as<DocObject>(annot, "annot");
    if (is_empty(*a) || !ok(annot_subtype(a->obj))) return out(new AnnotHandle);
    return out(new AnnotHandle(a->doc, a->obj));
}

template <int T>
bool is(int t) { return t == T; }
bool any_kind(int) { return true; }

// Opacity /CA (markups, screens).
float opacity_of(QPDFObjectHandle d)
{
    QPDFObjectHandle ca = d.getKey("/CA");
    return ca.isNumber() ? float(ca.getNumericValue()) : 1.0f;
}

void set_opacity(QPDFObjectHandle d, float opacity)
{
    if (!(opacity >= 0.0f && opacity <= 1.0f)) fail_range("opacity", "opacity must be within 0.0 and 1.0");
    d.replaceKey("/CA", QPDFObjectHandle::newReal(double(opacity), 4));
}

// Highlighting mode /H (links, widgets): N, I, O, P, T.
int32_t highlight_of(QPDFObjectHandle d)
{
    QPDFObjectHandle h = d.getKey("/H");
    std::string modes = "NIOPT";
    if (!h.isName() || h.getName().size() != 2) return 1;   // PDF's default: invert
    size_t i = modes.find(h.getName()[1]);
    return i == std::string::npos ? 1 : int32_t(i);
}

void set_highlight(QPDFObjectHandle d, int32_t mode)
{
    if (mode < 0 || mode > 4) fail_range("mode", "unknown highlighting mode " + std::to_string(mode));
    d.replaceKey("/H", QPDFObjectHandle::newName(std::string("/") + "NIOPT"[mode]));
}

}  // namespace

// ---------------------------------------------------------------- shared helpers

int annot_subtype(QPDFObjectHandle dict)
{
    if (!dict.isDictionary()) return e_UnknownType;
    QPDFObjectHandle s = dict.getKey("/Subtype");
    if (!s.isName()) return e_UnknownType;
    std::string name = s.getName().substr(1);
    for (int i = 1; i < kSubtypeCount; ++i)
        if (name == kSubtypeNames[i]) return i;
    return e_UnknownType;
}

bool is_markup_subtype(int t)
{
    switch (t) {
    case e_Note: case e_FreeText: case e_Line: case e_Square: case e_Circle: case e_Polygon:
    case e_PolyLine: case e_Highlight: case e_Underline: case e_Squiggly: case e_StrikeOut:
    case e_Stamp: case e_Caret: case e_Ink: case e_PSInk: case e_FileAttachment: case e_Sound:
    case e_Redact:
        return true;
    default:
        return false;
    }
}

void* new_annot(const DocPtr& doc, QPDFObjectHandle dict)
{
    if (!doc || !dict.isDictionary()) return out(new AnnotHandle);
    return out(new AnnotHandle(doc, dict));
}

DocObject& annot_of(void* p, const char* param)
{
    DocObject* a = as<DocObject>(p, param);
    if (is_empty(*a)) fail(e_ErrHandle, std::string("the annotation '") + param + "' is empty");
    return *a;
}

QPDFObjectHandle page_of_annot(DocObject& a)
{
    QPDFObjectHandle p = a.obj.getKey("/P");
    if (p.isDictionary() && index_in(p.getKey("/Annots"), a.obj) >= 0) return p;
    for (auto& page : pages_of(a.doc->q()))
        if (index_in(page.getKey("/Annots"), a.obj) >= 0) return page;
    return QPDFObjectHandle();
}

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- PDFPage (PDF module)

EV_API int32_t PDFPage_GetAnnotCount(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDFObjectHandle a = annots_array(as<PageHandle>(self)->obj, false);
        return a.isArray() ? a.getArrayNItems() : 0;
    });
}

EV_API void* PDFPage_GetAnnot(void* self, int32_t index)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        PageHandle* p = as<PageHandle>(self);
        QPDFObjectHandle a = annots_array(p->obj, false);
        int n = a.isArray() ? a.getArrayNItems() : 0;
        if (index < 0 || index >= n)
            fail_range("index", "annotation index " + std::to_string(index) + " is not in 0.." + std::to_string(n - 1));
        return new_annot(p->doc, a.getArrayItem(index));
    });
}

EV_API void* PDFPage_AddAnnot(void* self, int32_t type, void* rect)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        PageHandle* p = as<PageHandle>(self);
        RectFHandle* r = as<RectFHandle>(rect, "rect");
        if (type < 0 || type >= kSubtypeCount || !can_add(type))
            fail(e_ErrUnsupported, "PDFPage::AddAnnot cannot add annotations of type " + std::to_string(type));
        QPDF& q = p->doc->q();
        QPDFObjectHandle d = QPDFObjectHandle::newDictionary();
        d.replaceKey("/Type", QPDFObjectHandle::newName("/Annot"));
        d.replaceKey("/Subtype", QPDFObjectHandle::newName(std::string("/") + kSubtypeNames[type]));
        d.replaceKey("/Rect", QPDFObjectHandle::newFromRectangle(box_of(*r)));
        d.replaceKey("/P", p->obj);
        d = q.makeIndirectObject(d);
        annots_array(p->obj, true).appendItem(d);
        return new_annot(p->doc, d);
    });
}

EV_API int32_t PDFPage_RemoveAnnot(void* self, void* annot)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        PageHandle* p = as<PageHandle>(self);
        DocObject* a = as<DocObject>(annot, "annot");
        QPDFObjectHandle annots = annots_array(p->obj, false);
        if (is_empty(*a) || a->doc != p->doc || index_in(annots, a->obj) < 0) return 0;
        remove_annot(annots, a->obj);
        return 1;
    });
}

namespace {

// Moves the annotation within the page's /Annots (its drawing order) to the index `to(i, n)`
// gives for its index i among n.
void move_annot(void* self, void* annot, int (*to)(int i, int n))
{
    QPDFObjectHandle annots = annots_array(as<PageHandle>(self)->obj, false);
    int i = index_in(annots, annot_of(annot, "annot").obj);
    if (i < 0) fail_arg("annot", "the annotation is not on this page");
    QPDFObjectHandle item = annots.getArrayItem(i);
    int n = annots.getArrayNItems();
    annots.eraseItem(i);
    annots.insertItem(to(i, n), item);
}

// The page's annotation whose /Rect, mapped by m, lies within `tolerance` of the point: the
// topmost (last drawn) first; an empty annotation when there is none.
void* annot_at(void* self, void* point, float tolerance, const Matrix& m)
{
    PageHandle* p = as<PageHandle>(self);
    PointFHandle* pt = as<PointFHandle>(point, "position");
    QPDFObjectHandle annots = annots_array(p->obj, false);
    for (int i = annots.isArray() ? annots.getArrayNItems() : 0; i-- > 0;) {
        QPDFObjectHandle a = annots.getArrayItem(i);
        QPDFObjectHandle::Rectangle r = a.getKey("/Rect").getArrayAsRectangle();
        double b[4] = {std::min(r.llx, r.urx), std::min(r.lly, r.ury), std::max(r.llx, r.urx), std::max(r.lly, r.ury)}, d[4];
        map_box(b, m, d);
        if (a.getKey("/Rect").isRectangle() && near_box(d, pt->x, pt->y, tolerance)) return new_annot(p->doc, a);
    }
    return new_annot(p->doc, QPDFObjectHandle());
}

}  // namespace

EV_API void PDFPage_MoveAnnotToFirst(void* self, void* annot)
{
    guard_void(M_PDF, [&] { move_annot(self, annot, [](int, int) { return 0; }); });
}

EV_API void PDFPage_MoveAnnotToLast(void* self, void* annot)
{
    guard_void(M_PDF, [&] { move_annot(self, annot, [](int, int n) { return n - 1; }); });
}

EV_API void PDFPage_MoveAnnotToPrev(void* self, void* annot)
{
    guard_void(M_PDF, [&] { move_annot(self, annot, [](int i, int) { return std::max(i - 1, 0); }); });
}

EV_API void PDFPage_MoveAnnotToNext(void* self, void* annot)
{
    guard_void(M_PDF, [&] { move_annot(self, annot, [](int i, int n) { return std::min(i + 1, n - 1); }); });
}

EV_API void* PDFPage_GetAnnotAtPoint(void* self, void* position, float tolerance)
{
    return guard<void*>(M_PDF, nullptr, [&] { return annot_at(self, position, tolerance, Matrix()); });
}

EV_API void* PDFPage_GetAnnotAtDevicePoint(void* self, void* position, float tolerance, void* matrix)
{
    return guard<void*>(M_PDF, nullptr, [&] { return annot_at(self, position, tolerance, as<MatrixHandle>(matrix, "matrix")->m); });
}

// A group (PDF 32000-1:2008, 12.5.6.2): the markups other than the header answer it (/IRT) with the
// reply type /Group; the header leaves a group it was in. False when one is not a markup of the page.
EV_API int32_t PDFPage_SetAnnotGroup(void* self, void* annot_array, int32_t header_index)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        PageHandle* p = as<PageHandle>(self);
        std::vector<AnnotHandle>& items = as<AnnotArrayHandle>(annot_array, "annot_array")->items;
        if (header_index < 0 || size_t(header_index) >= items.size())
            fail_range("header_index", "header " + std::to_string(header_index) + " of " + std::to_string(items.size()) + " annotations");
        for (AnnotHandle& a : items)
            if (is_empty(a) || !is_markup_subtype(annot_subtype(a.obj)) || index_in(annots_array(p->obj, false), a.obj) < 0) return 0;
        QPDFObjectHandle header = items[size_t(header_index)].obj;
        if (header.getKey("/RT").isNameAndEquals("/Group")) {
            header.removeKey("/IRT");
            header.removeKey("/RT");
        }
        for (AnnotHandle& a : items)
            if (!same(a.obj, header)) {
                a.obj.replaceKey("/IRT", header);
                a.obj.replaceKey("/RT", QPDFObjectHandle::newName("/Group"));
            }
        return 1;
    });
}

// ---------------------------------------------------------------- TabOrderMgr
// The page's /Tabs: /R row order (top to bottom, then left to right, by the /Rect's top left), /C
// column order (left to right, then top to bottom), /S structure order (the order of the
// structure tree's object references to them, the others after them); none: the /Annots order.
// The order is taken when the manager is made, and again by Reload and SetOrderType.

namespace {

const char* const k_tab_names[] = {nullptr, "/R", "/C", "/S"};   // ArrangementKind e_Row.. e_Structure

struct TabOrderHandle : DocObject {   // TabOrderMgr (obj: the page)
    using DocObject::DocObject;
    std::vector<QPDFObjectHandle> order;
};

TabOrderHandle& tab_of(void* p) { return *as<TabOrderHandle>(p); }

int tab_type(QPDFObjectHandle page)
{
    for (int t = 1; t < 4; ++t)
        if (page.getKey("/Tabs").isNameAndEquals(k_tab_names[t])) return t;
    return 0;
}

// The structure tree's object references (OBJR) under `k`, in tree order.
void object_refs(QPDFObjectHandle k, std::vector<QPDFObjectHandle>& refs, int depth = 0)
{
    if (k.isArray() && depth < 64)
        for (QPDFObjectHandle e : k.aitems()) object_refs(e, refs, depth + 1);
    else if (k.isDictionary() && k.getKey("/Type").isNameAndEquals("/OBJR"))
        refs.push_back(k);
    else if (k.isDictionary() && depth < 64)
        object_refs(k.getKey("/K"), refs, depth + 1);
}

std::vector<QPDFObjectHandle> structure_refs(TabOrderHandle& t)
{
    std::vector<QPDFObjectHandle> refs;
    object_refs(t.doc->q().getRoot().getKey("/StructTreeRoot").getKeyIfDict("/K"), refs);
    return refs;
}

void reload(TabOrderHandle& t)
{
    QPDFObjectHandle annots = annots_array(t.obj, false);
    t.order = annots.isArray() ? annots.getArrayAsVector() : std::vector<QPDFObjectHandle>();
    std::vector<QPDFObjectHandle> refs = structure_refs(t);
    auto key = [&](QPDFObjectHandle a) {
        QPDFObjectHandle::Rectangle r = a.getKey("/Rect").getArrayAsRectangle();
        double top = std::max(r.lly, r.ury), left = std::min(r.llx, r.urx);
        switch (tab_type(t.obj)) {
        case 1: return std::make_pair(-top, left);
        case 2: return std::make_pair(left, -top);
        case 3: {
            size_t i = 0;
            while (i < refs.size() && !same(refs[i].getKey("/Obj"), a)) ++i;
            return std::make_pair(double(i), 0.0);
        }
        default: return std::make_pair(0.0, 0.0);
        }
    };
    std::stable_sort(t.order.begin(), t.order.end(), [&](QPDFObjectHandle a, QPDFObjectHandle b) { return key(a) < key(b); });
}

// The annotation `step` places after `annot` in the order; an empty one at either end.
void* neighbour(void* self, void* annot, int step)
{
    TabOrderHandle& t = tab_of(self);
    DocObject& a = annot_of(annot, "annot");
    long i = 0, n = long(t.order.size());
    while (i < n && !same(t.order[size_t(i)], a.obj)) ++i;
    if (i < n) i += step;
    return new_annot(t.doc, i < n && i >= 0 ? t.order[size_t(i)] : QPDFObjectHandle());
}

}  // namespace

EV_API void* new_TabOrderMgr__SWIG_0(void* page)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        PageHandle* p = as<PageHandle>(page, "page");
        auto* t = new TabOrderHandle(p->doc, p->obj);
        reload(*t);
        return out(t);
    });
}

EV_API void delete_TabOrderMgr(void* p) { destroy(p); }

// The wrapper does not check for errors: it never raises.
EV_API int32_t TabOrderMgr_IsEmpty(void* self) { return !self || !dynamic_cast<TabOrderHandle*>(static_cast<Handle*>(self)); }

EV_API void TabOrderMgr_Reload(void* self) { guard_void(M_PDF, [&] { reload(tab_of(self)); }); }

EV_API int32_t TabOrderMgr_GetOrderType(void* self) { return guard<int32_t>(M_PDF, 0, [&] { return tab_type(tab_of(self).obj); }); }

EV_API void TabOrderMgr_SetOrderType(void* self, int32_t order_type)
{
    guard_void(M_PDF, [&] {
        TabOrderHandle& t = tab_of(self);
        if (order_type < 0 || order_type > 3) fail_range("order_type", "unknown order type " + std::to_string(order_type));
        if (order_type) t.obj.replaceKey("/Tabs", QPDFObjectHandle::newName(k_tab_names[order_type]));
        else t.obj.removeKey("/Tabs");
        reload(t);
    });
}

EV_API void* TabOrderMgr_GetFirstAnnot(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        TabOrderHandle& t = tab_of(self);
        return new_annot(t.doc, t.order.empty() ? QPDFObjectHandle() : t.order.front());
    });
}

EV_API void* TabOrderMgr_GetLastAnnot(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        TabOrderHandle& t = tab_of(self);
        return new_annot(t.doc, t.order.empty() ? QPDFObjectHandle() : t.order.back());
    });
}

EV_API void* TabOrderMgr_GetNextAnnot(void* self, void* annot)
{
    return guard<void*>(M_PDF, nullptr, [&] { return neighbour(self, annot, 1); });
}

EV_API void* TabOrderMgr_GetPrevAnnot(void* self, void* annot)
{
    return guard<void*>(M_PDF, nullptr, [&] { return neighbour(self, annot, -1); });
}

// The structure tree's references to the annotations of the array, in tree order, made to refer
// to them in the array's order (each annotation taking the /StructParent of the slot's first one).
// False when one of them has no reference in the tree.
EV_API int32_t TabOrderMgr_AdjustStructureOrder(void* self, void* annot_array)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        TabOrderHandle& t = tab_of(self);
        std::vector<AnnotHandle>& items = as<AnnotArrayHandle>(annot_array, "annot_array")->items;
        std::vector<QPDFObjectHandle> slots, parents;
        for (QPDFObjectHandle ref : structure_refs(t))
            for (AnnotHandle& a : items)
                if (!is_empty(a) && same(ref.getKey("/Obj"), a.obj)) slots.push_back(ref);
        if (slots.size() != items.size()) return 0;
        for (QPDFObjectHandle ref : slots) parents.push_back(ref.getKey("/Obj").getKey("/StructParent"));
        for (size_t i = 0; i < slots.size(); ++i) {
            slots[i].replaceKey("/Obj", items[i].obj);
            items[i].obj.replaceKey("/StructParent", parents[i]);
        }
        reload(t);
        return 1;
    });
}

// ---------------------------------------------------------------- constructors

EV_API void* new_Annot__SWIG_1(void* annot)
{
    return guard<void*>(M_Annots, nullptr, [&] { return convert(annot, any_kind); });
}
EV_API void* new_Markup__SWIG_0(void* annot)
{
    return guard<void*>(M_Annots, nullptr, [&] { return convert(annot, is_markup_subtype); });
}
EV_API void* new_Note__SWIG_1(void* annot)
{
    return guard<void*>(M_Annots, nullptr, [&] { return convert(annot, is<e_Note>); });
}
EV_API void* new_Square__SWIG_1(void* annot)
{
    return guard<void*>(M_Annots, nullptr, [&] { return convert(annot, is<e_Square>); });
}
EV_API void* new_TextMarkup__SWIG_1(void* annot)
{
    return guard<void*>(M_Annots, nullptr, [&] { return convert(annot, is_text_markup); });
}
EV_API void* new_Highlight__SWIG_1(void* annot)
{
    return guard<void*>(M_Annots, nullptr, [&] { return convert(annot, is<e_Highlight>); });
}
EV_API void* new_Link__SWIG_1(void* annot)
{
    return guard<void*>(M_Annots, nullptr, [&] { return convert(annot, is<e_Link>); });
}
EV_API void* new_Popup__SWIG_1(void* annot)
{
    return guard<void*>(M_Annots, nullptr, [&] { return convert(annot, is<e_Popup>); });
}
EV_API void* new_Screen__SWIG_1(void* annot)
{
    return guard<void*>(M_Annots, nullptr, [&] { return convert(annot, is<e_Screen>); });
}

EV_API void delete_Annot(void* p) { destroy(p); }
EV_API void delete_Markup(void* p) { destroy(p); }
EV_API void delete_Note(void* p) { destroy(p); }
EV_API void delete_Square(void* p) { destroy(p); }
EV_API void delete_TextMarkup(void* p) { destroy(p); }
EV_API void delete_Highlight(void* p) { destroy(p); }
EV_API void delete_Link(void* p) { destroy(p); }
EV_API void delete_Popup(void* p) { destroy(p); }
EV_API void delete_Screen(void* p) { destroy(p); }

// ---------------------------------------------------------------- Annot

EV_API int32_t Annot_IsEmpty(void* self)
{
    return guard<int32_t>(M_Annots, 1, [&] { return quiet(self) ? 0 : 1; });
}

EV_API void* Annot_GetPage(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = annot_of(self);
        return out(new PageHandle(a.doc, page_or_fail(a)));
    });
}

EV_API int32_t Annot_IsMarkup(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return is_markup_subtype(annot_subtype(annot_of(self).obj)) ? 1 : 0; });
}

EV_API int32_t Annot_GetType(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return annot_subtype(annot_of(self).obj); });
}

EV_API int32_t Annot_GetIndex(void* self)
{
    return guard<int32_t>(M_Annots, -1, [&] {
        DocObject& a = annot_of(self);
        return index_in(annots_array(page_or_fail(a), false), a.obj);
    });
}

EV_API char16_t* Annot_GetContent(void* self)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] { return quiet_text(self, "/Contents"); });
}

EV_API void Annot_SetContent(void* self, const char16_t* content)
{
    guard_void(M_Annots, [&] { set_text(annot_of(self).obj, "/Contents", content); });
}

EV_API int32_t Annot_GetFlags(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        DocObject* a = quiet(self);
        QPDFObjectHandle f = a ? a->obj.getKey("/F") : QPDFObjectHandle();
        return f.isInteger() ? f.getIntValueAsInt() : 0;
    });
}

EV_API void Annot_SetFlags(void* self, int32_t flags)
{
    guard_void(M_Annots, [&] { annot_of(self).obj.replaceKey("/F", QPDFObjectHandle::newInteger(flags)); });
}

EV_API void* Annot_GetRect(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] { return new_rectf(annot_of(self).obj.getKey("/Rect")); });
}

EV_API int32_t Annot_GetBorderColor(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return fill_of(self, "/C"); });
}

EV_API void Annot_SetBorderColor(void* self, int32_t color)
{
    guard_void(M_Annots, [&] { set_rgb(annot_of(self).obj, "/C", color); });
}

// ---------------------------------------------------------------- Markup

EV_API void* Markup_GetPopup(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = markup_of(self);
        QPDFObjectHandle popup = a.obj.getKey("/Popup");
        return annot_subtype(popup) == e_Popup ? new_annot(a.doc, popup) : out(new AnnotHandle);
    });
}

EV_API void Markup_SetPopup(void* self, void* popup)
{
    guard_void(M_Annots, [&] {
        DocObject& a = markup_of(self);
        DocObject* p = as<DocObject>(popup, "popup");
        if (is_empty(*p) || annot_subtype(p->obj) != e_Popup) fail_arg("popup", "the popup annotation is empty or not a popup");
        if (p->doc != a.doc) fail_arg("popup", "the popup belongs to another document");
        QPDFObjectHandle page = page_or_fail(a);
        a.obj.replaceKey("/Popup", p->obj);
        p->obj.replaceKey("/Parent", a.obj);
        QPDFObjectHandle annots = annots_array(page, true);
        if (index_in(annots, p->obj) < 0) annots.appendItem(p->obj);
    });
}

EV_API char16_t* Markup_GetTitle(void* self)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] { return quiet_text(self, "/T"); });
}

EV_API void Markup_SetTitle(void* self, const char16_t* title)
{
    guard_void(M_Annots, [&] { set_text(markup_of(self).obj, "/T", title); });
}

EV_API char16_t* Markup_GetSubject(void* self)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] { return quiet_text(self, "/Subj"); });
}

EV_API void Markup_SetSubject(void* self, const char16_t* subject)
{
    guard_void(M_Annots, [&] { set_text(markup_of(self).obj, "/Subj", subject); });
}

EV_API float Markup_GetOpacity(void* self)
{
    return guard<float>(M_Annots, 1.0f, [&] { return opacity_of(markup_of(self).obj); });
}

EV_API void Markup_SetOpacity(void* self, float opacity)
{
    guard_void(M_Annots, [&] { set_opacity(markup_of(self).obj, opacity); });
}

EV_API int32_t Markup_GetReplyCount(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return int32_t(replies_of(markup_of(self)).size()); });
}

EV_API void* Markup_GetReply(void* self, int32_t index)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = markup_of(self);
        return new_annot(a.doc, reply_at(a, index));
    });
}

EV_API void* Markup_AddReply(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = markup_of(self);
        return new_annot(a.doc, add_answer(a, QPDFObjectHandle::newDictionary()));
    });
}

// ---------------------------------------------------------------- Note, Square, Popup, Link, Screen

EV_API char16_t* Note_GetIconName(void* self)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] {
        DocObject* a = quiet(self);
        if (!a) return dup_utf16("");
        QPDFObjectHandle n = a->obj.getKey("/Name");
        return dup_utf16(n.isName() ? n.getName().substr(1) : "Note");  // PDF's default icon
    });
}

EV_API void Note_SetIconName(void* self, const char16_t* icon_name)
{
    guard_void(M_Annots, [&] {
        set_icon(kind_of(self, is<e_Note>, "note").obj, icon_name);
    });
}

EV_API void* Note_GetReplyTo(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = kind_of(self, is<e_Note>, "note");
        QPDFObjectHandle irt = a.obj.getKey("/IRT");
        return is_markup_subtype(annot_subtype(irt)) ? new_annot(a.doc, irt) : out(new AnnotHandle);
    });
}

EV_API int32_t Square_GetFillColor(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        DocObject* a = quiet(self);
        return a ? rgb_of(a->obj, "/IC") : 0;
    });
}

EV_API void Square_SetFillColor(void* self, int32_t color)
{
    guard_void(M_Annots, [&] { set_rgb(kind_of(self, is<e_Square>, "square").obj, "/IC", color); });
}

EV_API int32_t Popup_GetOpenStatus(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        QPDFObjectHandle o = kind_of(self, is<e_Popup>, "popup").obj.getKey("/Open");
        return o.isBool() && o.getBoolValue() ? 1 : 0;
    });
}

EV_API void Popup_SetOpenStatus(void* self, int32_t status)
{
    guard_void(M_Annots, [&] {
        kind_of(self, is<e_Popup>, "popup").obj.replaceKey("/Open", QPDFObjectHandle::newBool(status != 0));
    });
}

EV_API int32_t Link_GetHighlightingMode(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return highlight_of(kind_of(self, is<e_Link>, "link").obj); });
}

EV_API void Link_SetHighlightingMode(void* self, int32_t mode)
{
    guard_void(M_Annots, [&] { set_highlight(kind_of(self, is<e_Link>, "link").obj, mode); });
}

EV_API char16_t* Screen_GetTitle(void* self)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] { return quiet_text(self, "/T"); });
}

// ---------------------------------------------------------------- TextMarkup quadrilaterals

EV_API void* TextMarkup_GetQuadPoints(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        return quads_from_pdf(kind_of(self, is_text_markup, "text markup").obj.getKey("/QuadPoints"));
    });
}

EV_API void TextMarkup_SetQuadPoints(void* self, void* quad_points_array)
{
    guard_void(M_Annots, [&] {
        DocObject& a = kind_of(self, is_text_markup, "text markup");
        auto* arr = as<QuadPointsArrayHandle>(quad_points_array, "quad_points_array");
        if (arr->quads.empty()) fail_arg("quad_points_array", "the quadrilateral array is empty");
        a.obj.replaceKey("/QuadPoints", quads_to_pdf(*arr));
    });
}

// ---------------------------------------------------------------- QuadPoints, QuadPointsArray

namespace {
void set_quad(QuadPointsHandle& q, void* first, void* second, void* third, void* fourth)
{
    void* in[4] = {first, second, third, fourth};
    const char* names[4] = {"first", "second", "third", "fourth"};
    for (int i = 0; i < 4; ++i) {
        PointFHandle* pt = as<PointFHandle>(in[i], names[i]);
        q.p[i] = PointFHandle(pt->x, pt->y);
    }
}
}  // namespace

EV_API void* new_QuadPoints__SWIG_0(void* first, void* second, void* third, void* fourth)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        auto q = std::make_unique<QuadPointsHandle>();
        set_quad(*q, first, second, third, fourth);
        return out(q.release());
    });
}

EV_API void* new_QuadPoints__SWIG_1()
{
    return guard<void*>(M_Annots, nullptr, [] { return out(new QuadPointsHandle); });
}

EV_API void* new_QuadPoints__SWIG_2(void* quad_points)
{
    return guard<void*>(M_Annots, nullptr, [&] { return out(new QuadPointsHandle(*as<QuadPointsHandle>(quad_points, "quad_points"))); });
}

EV_API void QuadPoints_Set(void* self, void* first, void* second, void* third, void* fourth)
{
    guard_void(M_Annots, [&] { set_quad(*as<QuadPointsHandle>(self), first, second, third, fourth); });
}

#define EV_QUAD_POINT(Name, I)                                                          \
    EV_API void* QuadPoints_##Name##_get(void* self)                                    \
    {                                                                                   \
        return guard<void*>(M_Annots, nullptr, [&] { return out(&as<QuadPointsHandle>(self)->p[I]); }); \
    }                                                                                   \
    EV_API void QuadPoints_##Name##_set(void* self, void* value)                        \
    {                                                                                   \
        guard_void(M_Annots, [&] { as<QuadPointsHandle>(self)->p[I] = *as<PointFHandle>(value, "value"); }); \
    }
EV_QUAD_POINT(first, 0)
EV_QUAD_POINT(second, 1)
EV_QUAD_POINT(third, 2)
EV_QUAD_POINT(fourth, 3)
#undef EV_QUAD_POINT

EV_API void delete_QuadPoints(void* p) { destroy(p); }

EV_API void* new_QuadPointsArray__SWIG_0()
{
    return guard<void*>(M_Annots, nullptr, [] { return out(new QuadPointsArrayHandle); });
}

EV_API uint32_t QuadPointsArray_GetSize(void* self)
{
    return guard<uint32_t>(M_Annots, 0u, [&] { return uint32_t(as<QuadPointsArrayHandle>(self)->quads.size()); });
}

EV_API void* QuadPointsArray_GetAt(void* self, uint32_t index)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        auto* arr = as<QuadPointsArrayHandle>(self);
        if (index >= arr->quads.size()) fail_range("index", "index " + std::to_string(index) + " is out of range");
        return new_quad(arr->quads[index]);
    });
}

EV_API void QuadPointsArray_Add(void* self, void* element)
{
    guard_void(M_Annots, [&] {
        auto* arr = as<QuadPointsArrayHandle>(self);
        arr->quads.push_back(values_of(*as<QuadPointsHandle>(element, "element")));
    });
}

EV_API void* new_QuadPointsArray__SWIG_1(void* other)
{
    return guard<void*>(M_Annots, nullptr, [&] { return out(new QuadPointsArrayHandle(*as<QuadPointsArrayHandle>(other, "other"))); });
}

EV_API void QuadPointsArray_InsertAt(void* self, uint32_t index, void* element)
{
    guard_void(M_Annots, [&] {
        auto& quads = as<QuadPointsArrayHandle>(self)->quads;
        if (index > quads.size()) fail_range("index", "index " + std::to_string(index) + " is out of range");
        quads.insert(quads.begin() + index, values_of(*as<QuadPointsHandle>(element, "element")));
    });
}

// RemoveAt and RemoveAll are not followed by a pending-exception check in C#: an index out of
// range changes nothing.
EV_API void QuadPointsArray_RemoveAt(void* self, uint32_t index)
{
    auto* arr = dynamic_cast<QuadPointsArrayHandle*>(static_cast<Handle*>(self));
    if (arr && index < arr->quads.size()) arr->quads.erase(arr->quads.begin() + index);
}

EV_API void QuadPointsArray_RemoveAll(void* self)
{
    auto* arr = dynamic_cast<QuadPointsArrayHandle*>(static_cast<Handle*>(self));
    if (arr) arr->quads.clear();
}

EV_API void delete_QuadPointsArray(void* p) { destroy(p); }

// ---------------------------------------------------------------- the typed wrappers' own entries
//
// A circle's, polygon's and redaction's fill colour /IC; a line's /L; a line's and a
// polyline's ending styles /LE (a polyline's /IC fills them); a free text's default appearance /DA (its font in the AcroForm's /DR /Font) and
// alignment /Q; stamp and file-attachment icons /Name; a caret's inner rectangle as /RD;
// a redaction's /QuadPoints; a note's /Open; review states: notes answering the markup
// (/IRT) with /State and /StateModel; the unique ID /NM; a link's action /A; the border
// /BS (with /BE for cloudy borders). ResetAppearanceStream draws the annotation's normal
// appearance /AP /N from those keys, in page space (/BBox is the /Rect).

namespace ev {

namespace {

enum { e_FlagFont = 1, e_FlagTextColor = 2, e_FlagFontSize = 4 };            // DefaultAppearance flags
enum { e_Solid = 0, e_Dashed = 1, e_UnderLine = 2, e_Beveled = 3, e_Inset = 4, e_Cloudy = 5 };   // BorderStyle
const char kBorderStyleNames[] = "SDUBI";
const char* const kEndingNames[] = {"None", "Square", "Circle", "Diamond", "OpenArrow", "ClosedArrow",
                                    "Butt", "ROpenArrow", "RClosedArrow", "Slash"};
// ReviewState (1..7) names; Marked and Unmarked belong to the model Marked (1), the rest to Review (2).
const char* const kStateNames[] = {"", "Marked", "Unmarked", "Accepted", "Rejected", "Cancelled", "Completed", "None"};
const char* const kStateModelNames[] = {"", "Marked", "Review"};
int model_of_state(int state) { return state <= 2 ? 1 : 2; }

struct BorderInfoHandle : Handle {         // BorderInfo
    float width = 1, cloud_intensity = 0;
    float dash_phase = 0;                  // kept with the handle only: a /BS /D has no phase
    int style = e_Solid;
    FloatArrayHandle dashes;               // the dashed border's dash array
};

void set_border(BorderInfoHandle* b, float width, int style, float intensity, float dash_phase, void* dashes)
{
    b->width = width;
    b->style = style;
    b->cloud_intensity = intensity;
    b->dash_phase = dash_phase;
    if (dashes) b->dashes = *as<FloatArrayHandle>(dashes, "dashes");
}

struct DefaultAppearanceHandle : Handle {  // DefaultAppearance
    int flags = 0;
    FontHandle font;                       // standard_id -1: none
    float text_size = 0;
    int text_color = 0;
};

std::string name_of(QPDFObjectHandle d, const char* key, const char* fallback)
{
    QPDFObjectHandle n = d.getKey(key);
    return n.isName() ? n.getName().substr(1) : fallback;
}

std::vector<double> numbers(QPDFObjectHandle a)
{
    std::vector<double> v;
    if (a.isArray())
        for (auto& item : a.aitems()) v.push_back(item.isNumber() ? item.getNumericValue() : 0.0);
    return v;
}

QPDFObjectHandle::Rectangle rect_of(QPDFObjectHandle d)
{
    QPDFObjectHandle r = d.getKey("/Rect");
    return r.isRectangle() ? r.getArrayAsRectangle() : QPDFObjectHandle::Rectangle(0, 0, 0, 0);
}

void set_date(QPDFObjectHandle d, const char* key, void* date_time)
{
    DateTimeHandle* t = as<DateTimeHandle>(date_time, "date_time");
    if (!valid(*t)) fail_arg("date_time", "the date is not valid");
    d.replaceKey(key, QPDFObjectHandle::newString(pdf_date(*t)));
}

// Points of a PDF number array (x y x y ...) and back.
void* point_array(QPDFObjectHandle a)
{
    auto* arr = new PointFArrayHandle;
    std::vector<double> v = numbers(a);
    for (size_t i = 0; i + 1 < v.size(); i += 2) arr->points.emplace_back(float(v[i]), float(v[i + 1]));
    return out(arr);
}

QPDFObjectHandle numbers_of(const std::vector<PointFHandle>& points)
{
    QPDFObjectHandle a = QPDFObjectHandle::newArray();
    for (auto& p : points) {
        a.appendItem(QPDFObjectHandle::newReal(p.x, 4));
        a.appendItem(QPDFObjectHandle::newReal(p.y, 4));
    }
    return a;
}

void* vertexes_of(void* self, bool (*ok)(int))
{
    return point_array(kind_of(self, ok, "polygon or polyline").obj.getKey("/Vertices"));
}

void set_vertexes(void* self, bool (*ok)(int), void* vertexes)
{
    DocObject& a = kind_of(self, ok, "polygon or polyline");
    a.obj.replaceKey("/Vertices", numbers_of(as<PointFArrayHandle>(vertexes, "vertexes")->points));
}


// ---- line endings

// A line ending style (LineEndingStyle) of its name, and back.
int ending_style(QPDFObjectHandle n)
{
    if (!n.isName()) return 0;
    for (int i = 0; i < 10; ++i)
        if (n.getName().substr(1) == kEndingNames[i]) return i;
    return 0;
}

QPDFObjectHandle ending_name(int style)
{
    if (style < 0 || style > 9) fail_range("ending_style", "unknown line ending style " + std::to_string(style));
    return QPDFObjectHandle::newName(std::string("/") + kEndingNames[style]);
}

int ending_of(QPDFObjectHandle d, int which)
{
    QPDFObjectHandle le = d.getKey("/LE");
    return ending_style(le.isArray() && le.getArrayNItems() == 2 ? le.getArrayItem(which) : QPDFObjectHandle());
}

void set_ending(QPDFObjectHandle d, int which, int style)
{
    QPDFObjectHandle le = QPDFObjectHandle::newArray();
    for (int i = 0; i < 2; ++i) le.appendItem(i == which ? ending_name(style) : ending_name(ending_of(d, i)));
    d.replaceKey("/LE", le);
}

void* line_point(QPDFObjectHandle d, int which)
{
    std::vector<double> l = numbers(d.getKey("/L"));
    l.resize(4, 0.0);
    return out(new PointFHandle(float(l[2 * which]), float(l[2 * which + 1])));
}

void set_line_point(QPDFObjectHandle d, int which, void* point)
{
    PointFHandle* p = as<PointFHandle>(point, "point");
    std::vector<double> l = numbers(d.getKey("/L"));
    l.resize(4, 0.0);
    l[2 * which] = p->x;
    l[2 * which + 1] = p->y;
    QPDFObjectHandle a = QPDFObjectHandle::newArray();
    for (double v : l) a.appendItem(QPDFObjectHandle::newReal(v, 4));
    d.replaceKey("/L", a);
}

// ---- borders

BorderInfoHandle border_of(QPDFObjectHandle d)
{
    BorderInfoHandle b;
    QPDFObjectHandle bs = d.getKey("/BS"), border = d.getKey("/Border"), dash;
    if (bs.isDictionary()) {
        if (bs.getKey("/W").isNumber()) b.width = float(bs.getKey("/W").getNumericValue());
        std::string s = name_of(bs, "/S", "S");
        size_t i = std::string(kBorderStyleNames).find(s.empty() ? 'S' : s[0]);
        b.style = s.size() == 1 && i != std::string::npos ? int(i) : e_Solid;
        if (b.style == e_Dashed) dash = bs.getKey("/D");
    } else if (border.isArray() && border.getArrayNItems() >= 3) {
        b.width = float(numbers(border)[2]);
        if (border.getArrayNItems() > 3 && border.getArrayItem(3).isArray()) {
            b.style = e_Dashed;
            dash = border.getArrayItem(3);
        }
    }
    if (b.style == e_Dashed) {
        for (double v : numbers(dash)) b.dashes.values.push_back(float(v));
        if (!dash.isArray()) b.dashes.values.push_back(3);    // PDF's default dash
    }
    QPDFObjectHandle be = d.getKey("/BE");
    if (be.isDictionary() && name_of(be, "/S", "S") == "C") {
        b.style = e_Cloudy;
        b.cloud_intensity = be.getKey("/I").isNumber() ? float(be.getKey("/I").getNumericValue()) : 0;
    }
    return b;
}

// ---- default appearance

// The font name, size and colour of a /DA string `s`; flags say which it holds.
DefaultAppearanceHandle appearance_of(QPDF& q, QPDFObjectHandle s)
{
    DefaultAppearanceHandle da;
    std::istringstream in(s.isString() ? s.getUTF8Value() : "");
    std::vector<std::string> ops;
    for (std::string t; in >> t;) {
        size_t n = ops.size();
        if (t == "Tf" && n >= 2 && ops[n - 2][0] == '/') {
            QPDFObjectHandle font = q.getRoot().getKey("/AcroForm").getKey("/DR").getKey("/Font").getKey(ops[n - 2]);
            std::string base = font.isDictionary() ? name_of(font, "/BaseFont", "") : ops[n - 2].substr(1);
            for (int id = 0; id < 14; ++id)
                if (standard_font_name(id) == base) {
                    da.font.standard_id = id;
                    da.font.base_font = base;
                    da.flags |= e_FlagFont;
                }
            da.text_size = float(std::atof(ops[n - 1].c_str()));
            da.flags |= e_FlagFontSize;
        } else if ((t == "rg" && n >= 3) || (t == "g" && n >= 1)) {
            auto byte = [&](size_t back) { return int(std::lround(std::min(1.0, std::max(0.0, std::atof(ops[n - back].c_str()))) * 255)); };
            da.text_color = t == "g" ? byte(1) * 0x010101 : (byte(3) << 16) | (byte(2) << 8) | byte(1);
            da.flags |= e_FlagTextColor;
        }
        ops.push_back(t);
    }
    return da;
}

// The text matrix "a b c d e f Tm" of a /DA string ("" when it has none); `rest` gets the rest.
std::string da_text_matrix(QPDFObjectHandle d, std::string* rest)
{
    std::istringstream in(text_of(d, "/DA"));
    std::vector<std::string> w;
    for (std::string t; in >> t;) w.push_back(t);
    std::string tm, other;
    for (size_t i = 0; i < w.size(); ++i) {
        bool in_tm = i + 6 < w.size() && w[i + 6] == "Tm";
        std::string& to = in_tm ? tm : other;
        for (size_t k = i; k <= (in_tm ? i + 6 : i); ++k) to += (to.empty() ? "" : " ") + w[k];
        if (in_tm) i += 6;
    }
    if (rest) *rest = other;
    return tm;
}

// ---- review states

bool is_state_of(QPDFObjectHandle candidate, QPDFObjectHandle markup, int model)
{
    if (annot_subtype(candidate) != e_Note || !candidate.hasKey("/State")) return false;
    QPDFObjectHandle irt = candidate.getKey("/IRT");
    if (!irt.isDictionary() || !same(irt, markup)) return false;
    return text_of(candidate, "/StateModel") == kStateModelNames[model];
}

std::vector<QPDFObjectHandle> states_of(DocObject& a, int model)
{
    if (model < 1 || model > 2) fail_range("model", "unknown review state model " + std::to_string(model));
    std::vector<QPDFObjectHandle> out;
    QPDFObjectHandle annots = annots_array(page_or_fail(a), false);
    if (annots.isArray())
        for (auto& item : annots.aitems())
            if (is_state_of(item, a.obj, model)) out.push_back(item);
    return out;
}

DocObject& state_note(void* self)
{
    DocObject& a = kind_of(self, is<e_Note>, "note");
    if (!a.obj.hasKey("/State")) fail(e_ErrInvalidType, "the note is not a review state");
    return a;
}

int state_model_of(QPDFObjectHandle d) { return text_of(d, "/StateModel") == "Marked" ? 1 : 2; }

int state_of(QPDFObjectHandle d)
{
    std::string s = text_of(d, "/State");
    for (int i = 1; i < 8; ++i)
        if (s == kStateNames[i]) return i;
    return 0;
}

void check_state(int model, int state)
{
    if (state < 1 || state > 7) fail_range("state", "unknown review state " + std::to_string(state));
    if (model_of_state(state) != model) fail_arg("state", std::string("the state is not one of the model ") + kStateModelNames[model]);
}

// ---- appearance

std::string num(double v) { return pdf_number(v, 3); }

std::string colour_op(int rgb, const char* op, const char* end = "\n")
{
    return num(((rgb >> 16) & 0xFF) / 255.0) + " " + num(((rgb >> 8) & 0xFF) / 255.0) + " " + num((rgb & 0xFF) / 255.0) + " " + op + end;
}

std::string polyline(const std::vector<double>& v, bool close)
{
    std::string s;
    for (size_t i = 0; i + 1 < v.size(); i += 2) s += num(v[i]) + " " + num(v[i + 1]) + (i ? " l\n" : " m\n");
    return s.empty() ? s : s + (close ? "h\n" : "");
}

std::string ellipse(double l, double b, double r, double t)
{
    const double k = 0.5523;
    double cx = (l + r) / 2, cy = (b + t) / 2, rx = (r - l) / 2, ry = (t - b) / 2;
    auto pt = [&](double x, double y) { return num(x) + " " + num(y) + " "; };
    return pt(r, cy) + "m\n" + pt(r, cy + k * ry) + pt(cx + k * rx, t) + pt(cx, t) + "c\n" + pt(cx - k * rx, t) + pt(l, cy + k * ry) +
           pt(l, cy) + "c\n" + pt(l, cy - k * ry) + pt(cx - k * rx, b) + pt(cx, b) + "c\n" + pt(cx + k * rx, b) +
           pt(r, cy - k * ry) + pt(r, cy) + "c\nh\n";
}

// Text lines in a box: font resource /F0, aligned 0 left, 1 centre, 2 right (a glyph taken
// as half the font size wide, as the renderer measures it).
std::string text_block(const std::string& text, double l, double b, double r, double t, double size, int align, int rgb)
{
    std::string s = "BT\n/F0 " + num(size) + " Tf\n" + colour_op(rgb, "rg");
    std::istringstream lines(text);
    double y = t - size;
    for (std::string line; std::getline(lines, line) && y >= b - size; y -= size * 1.2) {
        if (!line.empty() && line.back() == '\r') line.pop_back();
        std::string ansi = QUtil::utf8_to_win_ansi(line, '?');
        double w = ansi.size() * size / 2;
        double x = align == 1 ? (l + r - w) / 2 : align == 2 ? r - 2 - w : l + 2;
        s += "1 0 0 1 " + num(x) + " " + num(y) + " Tm " + QPDFObjectHandle::newString(ansi).unparse() + " Tj\n";
    }
    return s + "ET\n";
}

// Alignment /Q (free texts, redactions' overlay text).
int32_t alignment_of(QPDFObjectHandle d)
{
    QPDFObjectHandle q = d.getKey("/Q");
    return q.isInteger() ? q.getIntValueAsInt() : 0;
}

void set_alignment(QPDFObjectHandle d, int32_t alignment)
{
    if (alignment < 0 || alignment > 2) fail_range("alignment", "unknown alignment " + std::to_string(alignment));
    d.replaceKey("/Q", QPDFObjectHandle::newInteger(alignment));
}

// An action /A (links, widgets) as an Action handle, empty when there is none.
void* action_of(DocObject& a)
{
    QPDFObjectHandle action = a.obj.getKey("/A");
    return out(new ActionHandle(a.doc, action.isDictionary() ? action : QPDFObjectHandle::newNull()));
}

// The font of a default appearance as the resource /F0 of `font_res` (Helvetica when it names none).
void set_f0(QPDFObjectHandle font_res, FontHandle f)
{
    if (f.standard_id < 0) f.base_font = standard_font_name(f.standard_id = 4);   // Helvetica
    font_res.replaceKey("/F0", font_dictionary(f));
}

// The content of the annotation's normal appearance; false for kinds it does not draw.
bool draw_appearance(QPDF& q, QPDFObjectHandle d, std::string& s, QPDFObjectHandle font_res)
{
    int t = annot_subtype(d);
    QPDFObjectHandle::Rectangle r = rect_of(d);
    BorderInfoHandle border = border_of(d);
    const std::vector<float>& dashes = border.dashes.values;
    double w = border.width, h = w / 2;
    bool stroke = d.getKey("/C").isArray() && d.getKey("/C").getArrayNItems() > 0;
    bool fill = d.getKey("/IC").isArray() && d.getKey("/IC").getArrayNItems() > 0;
    int c = rgb_of(d, "/C"), ic = rgb_of(d, "/IC");
    std::string dash;
    if (!dashes.empty()) {
        dash = "[";
        for (float v : dashes) dash += num(v) + " ";
        dash.back() = ']';
        dash += " 0 d\n";
    }
    std::string pen = num(w) + " w\n" + dash + colour_op(c, "RG") + (fill ? colour_op(ic, "rg") : "");
    const char* paint = fill && stroke && w > 0 ? "B\n" : fill ? "f\n" : stroke && w > 0 ? "S\n" : "n\n";
    std::vector<double> quads = numbers(d.getKey("/QuadPoints"));
    switch (t) {
    case e_Square:
        s = pen + num(r.llx + h) + " " + num(r.lly + h) + " " + num(r.urx - r.llx - w) + " " + num(r.ury - r.lly - w) + " re\n" + paint;
        return true;
    case e_Circle:
        s = pen + ellipse(r.llx + h, r.lly + h, r.urx - h, r.ury - h) + paint;
        return true;
    case e_Line:
        s = pen + polyline(numbers(d.getKey("/L")), false) + "S\n";
        return true;
    case e_Polygon:
    case e_PolyLine:
        s = pen + polyline(numbers(d.getKey("/Vertices")), t == e_Polygon) + (t == e_Polygon ? paint : "S\n");
        return true;
    case e_Ink:
    case e_PSInk:
        s = pen + "1 J 1 j\n";
        for (auto& stroke_points : d.getKey("/InkList").aitems()) s += polyline(numbers(stroke_points), false) + "S\n";
        return true;
    case e_Highlight: case e_Underline: case e_StrikeOut: case e_Squiggly: case e_Redact:
        if (quads.size() < 8) quads = {r.llx, r.ury, r.urx, r.ury, r.llx, r.lly, r.urx, r.lly};
        s = t == e_Redact ? pen : colour_op(stroke ? c : 0xFFFF00, t == e_Highlight ? "rg" : "RG");
        for (size_t i = 0; i + 7 < quads.size(); i += 8) {
            const double* v = &quads[i];   // upper left, upper right, lower left, lower right
            double height = std::hypot(v[0] - v[4], v[1] - v[5]), lw = std::max(1.0, height / 14);
            if (t == e_Highlight || t == e_Redact) {
                s += polyline({v[0], v[1], v[2], v[3], v[6], v[7], v[4], v[5]}, true) + (t == e_Highlight ? "f\n" : paint);
            } else if (t == e_Squiggly) {
                int n = std::max(2, int(std::hypot(v[6] - v[4], v[7] - v[5]) / (height / 6)));
                std::vector<double> zig;
                for (int k = 0; k <= n; ++k) {
                    double f = double(k) / n, up = (k % 2) * height / 8 + lw;
                    zig.push_back(v[4] + f * (v[6] - v[4]) + up * (v[0] - v[4]) / height);
                    zig.push_back(v[5] + f * (v[7] - v[5]) + up * (v[1] - v[5]) / height);
                }
                s += num(lw) + " w\n" + polyline(zig, false) + "S\n";
            } else {
                double f = t == e_StrikeOut ? 0.5 : lw / 2 / height;   // up from the base line
                s += num(lw) + " w\n" + polyline({v[4] + f * (v[0] - v[4]), v[5] + f * (v[1] - v[5]),
                                                  v[6] + f * (v[2] - v[6]), v[7] + f * (v[3] - v[7])}, false) + "S\n";
            }
        }
        return true;
    case e_Caret:
    case e_Note:
    case e_FileAttachment:
    case e_Stamp:
    case e_Link:
    case e_FreeText: {
        std::vector<double> rd = numbers(d.getKey("/RD"));
        rd.resize(4, 0.0);
        double l = r.llx + rd[0], b = r.lly + rd[1], rt = r.urx - rd[2], tp = r.ury - rd[3];
        if (t == e_Caret) {
            s = colour_op(c, "rg") + polyline({l, b, (l + rt) / 2, tp, rt, b}, true) + "f\n";
        } else if (t == e_Note || t == e_FileAttachment) {   // the icon: a filled sheet with a frame
            s = "1 w\n0 0 0 RG\n" + colour_op(stroke ? c : 0xFFFF00, "rg") + num(l + 0.5) + " " + num(b + 0.5) + " " +
                num(rt - l - 1) + " " + num(tp - b - 1) + " re\nB\n";
        } else if (t == e_Link) {
            s = w > 0 && stroke ? pen + num(l + h) + " " + num(b + h) + " " + num(rt - l - w) + " " + num(tp - b - w) + " re\nS\n" : "";
        } else {
            // a stamp: its frame and icon name in its colour; free text: background /C, frame and
            // contents in the default appearance's colour and size
            DefaultAppearanceHandle da = appearance_of(q, d.getKey("/DA"));
            int ink = t == e_Stamp ? (stroke ? c : 0xFF0000) : da.text_color;
            double size = t == e_Stamp ? std::max(1.0, std::min(tp - b - 2 * w - 4, (rt - l - 2 * w - 4) * 2 / std::max<size_t>(1, name_of(d, "/Name", "Draft").size())))
                                       : da.text_size > 0 ? da.text_size : 12;
            s = (t == e_FreeText && stroke ? colour_op(c, "rg") + num(l) + " " + num(b) + " " + num(rt - l) + " " + num(tp - b) + " re\nf\n" : "");
            if (w > 0) s += num(w) + " w\n" + dash + colour_op(ink, "RG") + num(l + h) + " " + num(b + h) + " " + num(rt - l - w) + " " + num(tp - b - w) + " re\nS\n";
            std::string text = t == e_Stamp ? name_of(d, "/Name", "Draft") : text_of(d, "/Contents");
            int align = t == e_Stamp ? 1 : alignment_of(d);
            double top = t == e_Stamp ? (b + tp + size) / 2 : tp - w;
            s += text_block(text, l + w, b + w, rt - w, top, size, align, ink);
            set_f0(font_res, da.font);
        }
        return true;
    }
    default:
        return false;
    }
}

// ---- widgets' and screens' appearance characteristics /MK (PDF 12.5.6.19)

// AppearanceCharacteristic: rotation, border and background colours, normal, rollover and down
// captions and icons, icon fit, icon-caption relation.
const char* const kMKKeys[] = {"/R", "/BC", "/BG", "/CA", "/RC", "/AC", "/I", "/RI", "/IX", "/IF", "/TP"};
const char kScaleWays[] = "ABSN";   // IconScaleWay 1..4: always, bigger, smaller, never

struct IconFitHandle : Handle {            // IconFit (bools as int32)
    int32_t scale_way_type = 0, is_proportional_scaling = 0, fit_bounds = 0;
    float horizontal_fraction = 0, vertical_fraction = 0;
    void set(int32_t type, int32_t proportional, float horizontal, float vertical, int32_t fit)
    {
        scale_way_type = type, is_proportional_scaling = proportional, fit_bounds = fit;
        horizontal_fraction = horizontal, vertical_fraction = vertical;
    }
};

struct ShadingColorHandle : Handle {       // ShadingColor (ARGB)
    uint32_t first_color = 0, second_color = 0;
    void set(uint32_t first, uint32_t second) { first_color = first, second_color = second; }
};

DocObject& widget_of(void* p) { return kind_of(p, is<e_Widget>, "widget"); }
DocObject& screen_of(void* p) { return kind_of(p, is<e_Screen>, "screen"); }
DocObject& stamp_of(void* p) { return kind_of(p, is<e_Stamp>, "stamp"); }
DocObject& redact_of(void* p) { return kind_of(p, is<e_Redact>, "redaction"); }

// The annotation's /MK, made when `create`; else a free empty one when it has none.
QPDFObjectHandle mk_of(QPDFObjectHandle d, bool create = true)
{
    QPDFObjectHandle mk = d.getKey("/MK");
    if (mk.isDictionary()) return mk;
    if (!create) return QPDFObjectHandle::newDictionary();
    d.replaceKey("/MK", QPDFObjectHandle::newDictionary());
    return d.getKey("/MK");
}

// For the getters whose C# caller does not check for an exception.
QPDFObjectHandle quiet_mk(void* self)
{
    DocObject* a = quiet(self);
    return a ? mk_of(a->obj, false) : QPDFObjectHandle::newDictionary();
}

const char* mk_key(int32_t entry)
{
    if (entry < 0 || entry > 10) fail_range("mk_entry", "unknown appearance characteristic " + std::to_string(entry));
    return kMKKeys[entry];
}

// /MK /R in degrees as evviria.common.Rotation (0..3).
int32_t mk_rotation(QPDFObjectHandle d)
{
    QPDFObjectHandle r = mk_of(d, false).getKey("/R");
    return r.isInteger() ? (r.getIntValueAsInt() / 90 % 4 + 4) % 4 : 0;
}

void set_mk_rotation(QPDFObjectHandle d, int32_t rotation)
{
    if (rotation < 0 || rotation > 3) fail_range("rotation", "unknown rotation " + std::to_string(rotation));
    mk_of(d).replaceKey("/R", QPDFObjectHandle::newInteger(rotation * 90));
}

std::shared_ptr<BitmapData> bitmap_of(void* bitmap)
{
    BitmapHandle* b = as<BitmapHandle>(bitmap, "bitmap");
    if (!b->bmp || !b->bmp->data) fail_arg("bitmap", "the bitmap is empty");
    return b->bmp;
}

// A form drawing a bitmap, or an image's frame, a pixel per unit (widget icons, stamp and screen appearances).
QPDFObjectHandle picture_form(QPDF& q, void* picture, bool is_bitmap, int32_t frame_index)
{
    return image_form(q, is_bitmap ? bitmap_image(q, bitmap_of(picture)) : image_stream(q, picture, frame_index));
}

// A widget's icon, read back as a bitmap of its form's box (empty when the widget has no such icon).
void set_icon(void* self, const char* key, void* picture, bool is_bitmap, int32_t frame_index)
{
    DocObject& w = widget_of(self);
    mk_of(w.obj).replaceKey(key, picture_form(w.doc->q(), picture, is_bitmap, frame_index));
}

void* icon_bitmap(void* self, const char* key)
{
    DocObject& w = widget_of(self);
    QPDFObjectHandle icon = mk_of(w.obj, false).getKey(key);
    return out(new BitmapHandle(icon.isStream() ? form_bitmap(w.doc->q(), icon) : std::make_shared<BitmapData>()));
}

// ---- appearances: stamps and screens, the host's icon provider

// A stamp's /Rotate: degrees counter-clockwise (0..359), turning its normal appearance (the
// appearance's /Matrix) within its /Rect.
int32_t stamp_rotation(QPDFObjectHandle d)
{
    QPDFObjectHandle r = d.getKey("/Rotate");
    return r.isInteger() ? r.getIntValueAsInt() : 0;
}

void set_stamp_rotation(QPDFObjectHandle d, int32_t angle)
{
    angle = (angle % 360 + 360) % 360;
    d.replaceKey("/Rotate", QPDFObjectHandle::newInteger(angle));
    QPDFObjectHandle ap = d.getKey("/AP"), n = ap.isDictionary() ? ap.getKey("/N") : QPDFObjectHandle();
    double r = angle * M_PI / 180;
    if (n.isStream()) n.getDict().replaceKey("/Matrix", QPDFObjectHandle::newArray(QPDFObjectHandle::Matrix(std::cos(r), std::sin(r), -std::sin(r), std::cos(r), 0, 0)));
}

void set_normal_appearance(QPDFObjectHandle d, QPDFObjectHandle form)
{
    QPDFObjectHandle ap = QPDFObjectHandle::newDictionary();
    ap.replaceKey("/N", form);
    d.replaceKey("/AP", ap);
    if (annot_subtype(d) == e_Stamp) set_stamp_rotation(d, stamp_rotation(d));
}

void set_picture(DocObject& a, void* picture, bool is_bitmap, int32_t frame_index)
{
    set_normal_appearance(a.obj, picture_form(a.doc->q(), picture, is_bitmap, frame_index));
}

std::string take(char* s)   // a string the host returned
{
    std::string r = s ? s : "";
    std::free(s);
    return r;
}

// A note's, file attachment's or stamp's normal appearance from the host's icon provider when it
// has the icon: the provider's page as a form XObject at the provider's display size, the /Rect
// made that size from its top-left corner; when the icon can change colour, its shadings take
// the colours the provider gives for the annotation's colour.
bool provider_appearance(DocObject& a, std::string& content, QPDFObjectHandle res)
{
    std::shared_ptr<IconProviderFns> p = icon_provider();
    int t = annot_subtype(a.obj);
    if (!p || (t != e_Note && t != e_FileAttachment && t != e_Stamp)) return false;
    std::string name = name_of(a.obj, "/Name", t == e_Note ? "Note" : t == e_Stamp ? "Draft" : "PushPin");
    uint32_t colour = 0xFF000000u | uint32_t(rgb_of(a.obj, "/C"));
    if (!p->has_icon(t, name.c_str())) return false;
    PageHandle* page = as_opt<PageHandle>(p->get_icon(t, name.c_str(), colour), "icon");
    if (!page) return false;
    QPDFObjectHandle::Rectangle box, r = rect_of(a.obj);
    QPDFObjectHandle icon = page_form(a.doc, *page, box);
    double w = p->get_display_width(t, name.c_str()), h = p->get_display_height(t, name.c_str());
    QPDFObjectHandle ires = icon.getDict().getKey("/Resources"), shadings = ires.isDictionary() ? ires.getKey("/Shading") : ires;
    if (shadings.isDictionary() && p->can_change_color(t, name.c_str())) {
        ires = ires.shallowCopy();
        icon.getDict().replaceKey("/Resources", ires);
        ires.replaceKey("/Shading", shadings = shadings.shallowCopy());
        int index = 0;
        for (const std::string& key : shadings.getKeys()) {
            ShadingColorHandle sc;
            if (!p->get_shading_color(t, name.c_str(), int32_t(colour), index++, out(&sc)) || !shadings.getKey(key).isDictionary()) continue;
            QPDFObjectHandle sh = shadings.getKey(key).shallowCopy(), f = QPDFObjectHandle::parse("<< /FunctionType 2 /Domain [0 1] /N 1 >>");
            set_rgb(f, "/C0", int(sc.first_color));
            set_rgb(f, "/C1", int(sc.second_color));
            sh.replaceKey("/ColorSpace", QPDFObjectHandle::newName("/DeviceRGB"));
            sh.replaceKey("/Function", f);
            shadings.replaceKey(key, sh);
        }
    }
    a.obj.replaceKey("/Rect", QPDFObjectHandle::newArray(QPDFObjectHandle::Rectangle(r.llx, r.ury - h, r.llx + w, r.ury)));
    res.replaceKey("/XObject", QPDFObjectHandle::newDictionary());
    res.getKey("/XObject").replaceKey("/Icon", icon);
    content = "q " + num(w / (box.urx - box.llx)) + " 0 0 " + num(h / (box.ury - box.lly)) + " " + num(r.llx) + " " + num(r.ury - h) + " cm /Icon Do Q\n";
    return true;
}

// The base IconProviderCallback (its SwigExplicit members): the engine's own icons, PDF's
// standard icon names of notes, file attachments and stamps, drawn as ResetAppearanceStream
// draws them in the colour asked for, notes and file attachments 20 points square, stamps 150 by 50, flat.
bool base_has_icon(int type, const std::string& name)
{
    static const char* const names[] = {
        " Comment Key Note Help NewParagraph Paragraph Insert ", " Graph PushPin Paperclip Tag ",
        " Approved Experimental NotApproved AsIs Expired NotForPublicRelease Confidential Final Sold Departmental ForComment "
        "TopSecret Draft ForPublicRelease "};
    int k = type == e_Note ? 0 : type == e_FileAttachment ? 1 : type == e_Stamp ? 2 : -1;
    return k >= 0 && !name.empty() && std::string(names[k]).find(" " + name + " ") != std::string::npos;
}

float base_size(int type, bool width) { return type == e_Stamp ? (width ? 150.0f : 50.0f) : 20.0f; }

void* base_icon(int type, const std::string& name, uint32_t color)
{
    if (!base_has_icon(type, name)) return nullptr;
    auto doc = std::make_shared<DocCore>();
    doc->pdf = std::make_shared<QPDF>();
    doc->pdf->emptyPDF();
    QPDF& q = *doc->pdf;
    QPDFObjectHandle d = QPDFObjectHandle::newDictionary(), res = QPDFObjectHandle::parse("<< /Font << >> >>");
    d.replaceKey("/Subtype", QPDFObjectHandle::newName(std::string("/") + kSubtypeNames[type]));
    d.replaceKey("/Name", QPDFObjectHandle::newName("/" + name));
    d.replaceKey("/Rect", QPDFObjectHandle::newArray(QPDFObjectHandle::Rectangle(0, 0, base_size(type, true), base_size(type, false))));
    set_rgb(d, "/C", int(color & 0xFFFFFF));
    std::string content;
    draw_appearance(q, d, content, res.getKey("/Font"));
    QPDFObjectHandle page = QPDFObjectHandle::parse("<< /Type /Page >>");
    page.replaceKey("/MediaBox", d.getKey("/Rect"));
    page.replaceKey("/Resources", res);
    page.replaceKey("/Contents", q.newStream(content));
    q.addPage(q.makeIndirectObject(page), false);
    return out(new PageHandle(doc, q.getAllPages()[0]));
}

int32_t base_shading(int type, const std::string& name, int32_t referenced_color, void* out_shading_color)
{
    if (!base_has_icon(type, name)) return 0;
    as<ShadingColorHandle>(out_shading_color, "out_shading_color")->set(uint32_t(referenced_color), uint32_t(referenced_color));
    return 1;
}

// A page the host's GetIcon returned, as a handle of the caller's own.
void* host_icon(void* page)
{
    PageHandle* p = as_opt<PageHandle>(page, "icon");
    return p ? out(new PageHandle(p->doc, p->obj)) : nullptr;
}

// ---- redaction (PDF 12.5.6.23)

// The apply fill colour: the colour filling the overlay appearance /RO; -1 when there is none.
int apply_fill_of(QPDF& q, QPDFObjectHandle d)
{
    QPDFObjectHandle ro = d.getKey("/RO");
    if (!ro.isStream()) return -1;
    std::shared_ptr<Buffer> b = ro.getStreamData(qpdf_dl_generalized);
    DefaultAppearanceHandle fill = appearance_of(q, QPDFObjectHandle::newString(std::string(reinterpret_cast<const char*>(b->getBuffer()), b->getSize())));
    return fill.flags & e_FlagTextColor ? fill.text_color : -1;   // its "rg"
}

}  // namespace

void* new_default_appearance(QPDF& q, QPDFObjectHandle da) { return out(new DefaultAppearanceHandle(appearance_of(q, da))); }

QPDFObjectHandle default_appearance_string(QPDF& q, QPDFObjectHandle s, void* default_ap)
{
    DefaultAppearanceHandle* da = as<DefaultAppearanceHandle>(default_ap, "default_ap");
    if (da->flags & ~(e_FlagFont | e_FlagTextColor | e_FlagFontSize)) fail_arg("default_ap", "unknown flags " + std::to_string(da->flags));
    if ((da->flags & e_FlagFontSize) && !(da->text_size >= 0)) fail_arg("default_ap", "the text size must not be negative");
    // what the flags leave out stays as `s` had it
    DefaultAppearanceHandle now = appearance_of(q, s);
    if (da->flags & e_FlagFont) now.font = da->font;
    if (da->flags & e_FlagFontSize) now.text_size = da->text_size;
    if (da->flags & e_FlagTextColor) now.text_color = da->text_color;
    if (now.font.standard_id < 0) now.font.base_font = standard_font_name(now.font.standard_id = 4);   // Helvetica
    QPDFObjectHandle acroform = q.getRoot().getKey("/AcroForm");
    if (!acroform.isDictionary()) {
        acroform = q.makeIndirectObject(QPDFObjectHandle::parse("<< /Fields [ ] >>"));
        q.getRoot().replaceKey("/AcroForm", acroform);
    }
    if (!acroform.getKey("/DR").isDictionary()) acroform.replaceKey("/DR", QPDFObjectHandle::newDictionary());
    QPDFObjectHandle dr = acroform.getKey("/DR");
    if (!dr.getKey("/Font").isDictionary()) dr.replaceKey("/Font", QPDFObjectHandle::newDictionary());
    dr.getKey("/Font").replaceKey("/" + now.font.base_font, font_dictionary(now.font));
    return QPDFObjectHandle::newString("/" + now.font.base_font + " " + num(now.text_size) + " Tf " + colour_op(now.text_color, "rg", ""));
}

}  // namespace ev

// ---------------------------------------------------------------- constructors of the other kinds

#define EV_ANNOT_KIND(Native, Ok)                                                              \
    EV_API void* new_##Native##__SWIG_1(void* annot)                                           \
    {                                                                                          \
        return guard<void*>(M_Annots, nullptr, [&] { return convert(annot, Ok); });           \
    }                                                                                          \
    EV_API void delete_##Native(void* p) { destroy(p); }
EV_ANNOT_KIND(Circle, is<e_Circle>)
EV_ANNOT_KIND(Underline, is<e_Underline>)
EV_ANNOT_KIND(StrikeOut, is<e_StrikeOut>)
EV_ANNOT_KIND(Squiggly, is<e_Squiggly>)
EV_ANNOT_KIND(Line, is<e_Line>)
EV_ANNOT_KIND(Polygon, is<e_Polygon>)
EV_ANNOT_KIND(PolyLine, is<e_PolyLine>)
EV_ANNOT_KIND(Ink, is<e_Ink>)
EV_ANNOT_KIND(FreeText, is<e_FreeText>)
EV_ANNOT_KIND(Stamp, is<e_Stamp>)
EV_ANNOT_KIND(Caret, is<e_Caret>)
EV_ANNOT_KIND(Redact, is<e_Redact>)
#undef EV_ANNOT_KIND

// ---------------------------------------------------------------- Annot: unique ID, dictionary, border, appearance

EV_API char16_t* Annot_GetUniqueID(void* self)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] { return quiet_text(self, "/NM"); });
}

EV_API void Annot_SetUniqueID(void* self, const char16_t* unique_id)
{
    guard_void(M_Annots, [&] { set_text(annot_of(self).obj, "/NM", unique_id); });
}

EV_API void* Annot_GetModifiedDateTime(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] { return new_date(text_of(annot_of(self).obj, "/M")); });
}

EV_API void Annot_SetModifiedDateTime(void* self, void* date_time)
{
    guard_void(M_Annots, [&] { set_date(annot_of(self).obj, "/M", date_time); });
}

EV_API void* Markup_GetCreationDateTime(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] { return new_date(text_of(markup_of(self).obj, "/CreationDate")); });
}

EV_API void Markup_SetCreationDateTime(void* self, void* date_time)
{
    guard_void(M_Annots, [&] { set_date(markup_of(self).obj, "/CreationDate", date_time); });
}

EV_API void* Annot_GetDict(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = annot_of(self);
        return object_handle(a.doc, a.obj);
    });
}

EV_API void* Annot_GetBorderInfo(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        return out(new BorderInfoHandle(border_of(annot_of(self).obj)));
    });
}

EV_API void Annot_SetBorderInfo(void* self, void* border)
{
    guard_void(M_Annots, [&] {
        DocObject& a = annot_of(self);
        BorderInfoHandle* b = as<BorderInfoHandle>(border, "border");
        if (!(b->width >= 0)) fail_arg("border", "the border width must not be negative");
        if (b->style < e_Solid || b->style > e_Cloudy) fail_range("border", "unknown border style " + std::to_string(b->style));
        QPDFObjectHandle bs = QPDFObjectHandle::newDictionary();
        bs.replaceKey("/W", QPDFObjectHandle::newReal(b->width, 4));
        bs.replaceKey("/S", QPDFObjectHandle::newName(std::string("/") + (b->style == e_Cloudy ? 'S' : kBorderStyleNames[b->style])));
        if (b->style == e_Dashed && !b->dashes.values.empty()) {
            QPDFObjectHandle dash = QPDFObjectHandle::newArray();
            for (float v : b->dashes.values) dash.appendItem(QPDFObjectHandle::newReal(v, 4));
            bs.replaceKey("/D", dash);
        }
        a.obj.replaceKey("/BS", bs);
        a.obj.removeKey("/Border");
        if (b->style == e_Cloudy) {
            QPDFObjectHandle be = QPDFObjectHandle::newDictionary();
            be.replaceKey("/S", QPDFObjectHandle::newName("/C"));
            be.replaceKey("/I", QPDFObjectHandle::newReal(b->cloud_intensity, 4));
            a.obj.replaceKey("/BE", be);
        } else {
            a.obj.removeKey("/BE");
        }
    });
}

EV_API int32_t Annot_ResetAppearanceStream(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        DocObject& a = annot_of(self);
        QPDF& q = a.doc->q();
        QPDFObjectHandle res = QPDFObjectHandle::parse("<< /Font << >> /ExtGState << /GS0 << >> >> >>");
        std::string content;
        if (!provider_appearance(a, content, res) && !draw_appearance(q, a.obj, content, res.getKey("/Font"))) return 0;
        double opacity = opacity_of(a.obj);
        res.getKey("/ExtGState").getKey("/GS0").replaceKey("/CA", QPDFObjectHandle::newReal(opacity, 3));
        res.getKey("/ExtGState").getKey("/GS0").replaceKey("/ca", QPDFObjectHandle::newReal(opacity, 3));
        set_normal_appearance(a.obj, new_form(q, "/GS0 gs\n" + content, rect_of(a.obj), res));
        return 1;
    });
}

// ---------------------------------------------------------------- BorderInfo

EV_API void* new_BorderInfo__SWIG_0(float width, int32_t style, float intensity, float dash_phase, void* dashes)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        auto* b = new BorderInfoHandle;
        set_border(b, width, style, intensity, dash_phase, dashes);
        return out(b);
    });
}

EV_API void* new_BorderInfo__SWIG_1()
{
    return guard<void*>(M_Annots, nullptr, [] { return out(new BorderInfoHandle); });
}

EV_API float BorderInfo_width_get(void* self)
{
    return guard<float>(M_Annots, 0.0f, [&] { return as<BorderInfoHandle>(self)->width; });
}

EV_API void BorderInfo_width_set(void* self, float width)
{
    guard_void(M_Annots, [&] { as<BorderInfoHandle>(self)->width = width; });
}

EV_API int32_t BorderInfo_style_get(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return as<BorderInfoHandle>(self)->style; });
}

EV_API void BorderInfo_style_set(void* self, int32_t style)
{
    guard_void(M_Annots, [&] { as<BorderInfoHandle>(self)->style = style; });
}

// The border's own dash array (the wrapper does not own it).
EV_API void* BorderInfo_dashes_get(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] { return out(&as<BorderInfoHandle>(self)->dashes); });
}

EV_API void BorderInfo_dashes_set(void* self, void* dashes)
{
    guard_void(M_Annots, [&] { as<BorderInfoHandle>(self)->dashes = *as<FloatArrayHandle>(dashes, "dashes"); });
}

EV_API void BorderInfo_Set(void* self, float width, int32_t style, float intensity, float dash_phase, void* dashes)
{
    guard_void(M_Annots, [&] { set_border(as<BorderInfoHandle>(self), width, style, intensity, dash_phase, dashes); });
}

EV_API float BorderInfo_cloud_intensity_get(void* self)
{
    return guard<float>(M_Annots, 0.0f, [&] { return as<BorderInfoHandle>(self)->cloud_intensity; });
}

EV_API void BorderInfo_cloud_intensity_set(void* self, float intensity)
{
    guard_void(M_Annots, [&] { as<BorderInfoHandle>(self)->cloud_intensity = intensity; });
}

EV_API float BorderInfo_dash_phase_get(void* self)
{
    return guard<float>(M_Annots, 0.0f, [&] { return as<BorderInfoHandle>(self)->dash_phase; });
}

EV_API void BorderInfo_dash_phase_set(void* self, float dash_phase)
{
    guard_void(M_Annots, [&] { as<BorderInfoHandle>(self)->dash_phase = dash_phase; });
}

EV_API void delete_BorderInfo(void* p) { destroy(p); }

// ---------------------------------------------------------------- Markup: review states

EV_API int32_t Markup_GetStateAnnotCount(void* self, int32_t model)
{
    return guard<int32_t>(M_Annots, 0, [&] { return int32_t(states_of(markup_of(self), model).size()); });
}

EV_API void* Markup_GetStateAnnot(void* self, int32_t model, int32_t index)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = markup_of(self);
        std::vector<QPDFObjectHandle> states = states_of(a, model);
        if (index < 0 || size_t(index) >= states.size())
            fail_range("index", "state annotation index " + std::to_string(index) + " is out of range");
        return new_annot(a.doc, states[size_t(index)]);
    });
}

EV_API void* Markup_AddStateAnnot(void* self, int32_t model, int32_t state)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = markup_of(self);
        if (model < 1 || model > 2) fail_range("model", "unknown review state model " + std::to_string(model));
        check_state(model, state);
        QPDFObjectHandle d = QPDFObjectHandle::newDictionary();
        d.replaceKey("/State", QPDFObjectHandle::newUnicodeString(kStateNames[state]));
        d.replaceKey("/StateModel", QPDFObjectHandle::newUnicodeString(kStateModelNames[model]));
        return new_annot(a.doc, add_answer(a, d));
    });
}

// ---------------------------------------------------------------- Note: open status, review state

EV_API int32_t Note_GetOpenStatus(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        QPDFObjectHandle o = kind_of(self, is<e_Note>, "note").obj.getKey("/Open");
        return o.isBool() && o.getBoolValue() ? 1 : 0;
    });
}

EV_API void Note_SetOpenStatus(void* self, int32_t status)
{
    guard_void(M_Annots, [&] { kind_of(self, is<e_Note>, "note").obj.replaceKey("/Open", QPDFObjectHandle::newBool(status != 0)); });
}

EV_API int32_t Note_IsStateAnnot(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        QPDFObjectHandle d = kind_of(self, is<e_Note>, "note").obj;
        return d.hasKey("/State") && d.getKey("/IRT").isDictionary() ? 1 : 0;
    });
}

EV_API int32_t Note_GetStateModel(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return state_model_of(state_note(self).obj); });
}

EV_API int32_t Note_GetState(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return state_of(state_note(self).obj); });
}

EV_API void Note_SetState(void* self, int32_t state)
{
    guard_void(M_Annots, [&] {
        QPDFObjectHandle d = state_note(self).obj;
        check_state(state_model_of(d), state);
        d.replaceKey("/State", QPDFObjectHandle::newUnicodeString(kStateNames[state]));
    });
}

// ---------------------------------------------------------------- Circle, Redact: fill colours

EV_API int32_t Circle_GetFillColor(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return fill_of(self); });
}

EV_API void Circle_SetFillColor(void* self, int32_t color)
{
    guard_void(M_Annots, [&] { set_rgb(kind_of(self, is<e_Circle>, "circle").obj, "/IC", color); });
}

EV_API int32_t Redact_GetFillColor(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return fill_of(self); });
}

EV_API void Redact_SetFillColor(void* self, int32_t color)
{
    guard_void(M_Annots, [&] { set_rgb(kind_of(self, is<e_Redact>, "redaction").obj, "/IC", color); });
}

EV_API void* Redact_GetQuadPoints(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        return quads_from_pdf(kind_of(self, is<e_Redact>, "redaction").obj.getKey("/QuadPoints"));
    });
}

EV_API void Redact_SetQuadPoints(void* self, void* quad_points_array)
{
    guard_void(M_Annots, [&] {
        DocObject& a = kind_of(self, is<e_Redact>, "redaction");
        a.obj.replaceKey("/QuadPoints", quads_to_pdf(*as<QuadPointsArrayHandle>(quad_points_array, "quad_points_array")));
    });
}

// ---------------------------------------------------------------- Line

EV_API void* Line_GetStartPoint(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] { return line_point(kind_of(self, is<e_Line>, "line").obj, 0); });
}

EV_API void Line_SetStartPoint(void* self, void* point)
{
    guard_void(M_Annots, [&] { set_line_point(kind_of(self, is<e_Line>, "line").obj, 0, point); });
}

EV_API void* Line_GetEndPoint(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] { return line_point(kind_of(self, is<e_Line>, "line").obj, 1); });
}

EV_API void Line_SetEndPoint(void* self, void* point)
{
    guard_void(M_Annots, [&] { set_line_point(kind_of(self, is<e_Line>, "line").obj, 1, point); });
}

EV_API int32_t Line_GetLineStartStyle(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return ending_of(kind_of(self, is<e_Line>, "line").obj, 0); });
}

EV_API void Line_SetLineStartStyle(void* self, int32_t ending_style)
{
    guard_void(M_Annots, [&] { set_ending(kind_of(self, is<e_Line>, "line").obj, 0, ending_style); });
}

EV_API int32_t Line_GetLineEndStyle(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return ending_of(kind_of(self, is<e_Line>, "line").obj, 1); });
}

EV_API void Line_SetLineEndStyle(void* self, int32_t ending_style)
{
    guard_void(M_Annots, [&] { set_ending(kind_of(self, is<e_Line>, "line").obj, 1, ending_style); });
}

EV_API int32_t Line_GetStyleFillColor(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return fill_of(self); });
}

EV_API void Line_SetStyleFillColor(void* self, int32_t color)
{
    guard_void(M_Annots, [&] { set_rgb(kind_of(self, is<e_Line>, "line").obj, "/IC", color); });
}

// ---------------------------------------------------------------- FreeText, DefaultAppearance

EV_API int32_t FreeText_GetAlignment(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return alignment_of(kind_of(self, is<e_FreeText>, "free text").obj); });
}

EV_API void FreeText_SetAlignment(void* self, int32_t alignment)
{
    guard_void(M_Annots, [&] { set_alignment(kind_of(self, is<e_FreeText>, "free text").obj, alignment); });
}

EV_API void* FreeText_GetDefaultAppearance(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = kind_of(self, is<e_FreeText>, "free text");
        return new_default_appearance(a.doc->q(), a.obj.getKey("/DA"));
    });
}

EV_API int32_t FreeText_SetDefaultAppearance(void* self, void* default_ap)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        DocObject& a = kind_of(self, is<e_FreeText>, "free text");
        std::string tm = da_text_matrix(a.obj, nullptr);   // the text matrix stays
        std::string da = default_appearance_string(a.doc->q(), a.obj.getKey("/DA"), default_ap).getUTF8Value();
        a.obj.replaceKey("/DA", QPDFObjectHandle::newString(tm.empty() ? da : da + " " + tm));
        return 1;
    });
}

namespace {
void set_da(DefaultAppearanceHandle& da, int32_t flags, void* font, float text_size, int32_t text_color)
{
    FontHandle* f = as_opt<FontHandle>(font, "font");
    if ((flags & e_FlagFont) && !f) fail_null("font");
    da.flags = flags;
    da.font = f ? *f : FontHandle();
    da.text_size = text_size;
    da.text_color = text_color & 0xFFFFFF;
}
}  // namespace

EV_API void* new_DefaultAppearance__SWIG_0(int32_t flags, void* font, float text_size, int32_t text_color)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        auto da = std::make_unique<DefaultAppearanceHandle>();
        set_da(*da, flags, font, text_size, text_color);
        return out(da.release());
    });
}

EV_API void* new_DefaultAppearance__SWIG_1()
{
    return guard<void*>(M_Annots, nullptr, [] { return out(new DefaultAppearanceHandle); });
}

EV_API void* new_DefaultAppearance__SWIG_2(void* default_appearance)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        return out(new DefaultAppearanceHandle(*as<DefaultAppearanceHandle>(default_appearance, "default_appearance")));
    });
}

EV_API void DefaultAppearance_Set(void* self, int32_t flags, void* font, float text_size, int32_t text_color)
{
    guard_void(M_Annots, [&] { set_da(*as<DefaultAppearanceHandle>(self), flags, font, text_size, text_color); });
}

EV_API void DefaultAppearance_flags_set(void* self, int32_t flags)
{
    guard_void(M_Annots, [&] { as<DefaultAppearanceHandle>(self)->flags = flags; });
}

EV_API void DefaultAppearance_font_set(void* self, void* font)
{
    guard_void(M_Annots, [&] {
        FontHandle* f = as_opt<FontHandle>(font, "font");
        as<DefaultAppearanceHandle>(self)->font = f ? *f : FontHandle();
    });
}

EV_API void DefaultAppearance_text_size_set(void* self, float text_size)
{
    guard_void(M_Annots, [&] { as<DefaultAppearanceHandle>(self)->text_size = text_size; });
}

EV_API void DefaultAppearance_text_color_set(void* self, int32_t text_color)
{
    guard_void(M_Annots, [&] { as<DefaultAppearanceHandle>(self)->text_color = text_color & 0xFFFFFF; });
}

EV_API int32_t DefaultAppearance_flags_get(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return as<DefaultAppearanceHandle>(self)->flags; });
}

EV_API void* DefaultAppearance_font_get(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&]() -> void* {
        DefaultAppearanceHandle* da = as<DefaultAppearanceHandle>(self);
        return da->font.standard_id >= 0 ? out(&da->font) : nullptr;
    });
}

EV_API float DefaultAppearance_text_size_get(void* self)
{
    return guard<float>(M_Annots, 0.0f, [&] { return as<DefaultAppearanceHandle>(self)->text_size; });
}

EV_API int32_t DefaultAppearance_text_color_get(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return as<DefaultAppearanceHandle>(self)->text_color; });
}

EV_API void delete_DefaultAppearance(void* p) { destroy(p); }

// ---------------------------------------------------------------- Stamp, FileAttachment, Caret, Link

EV_API char16_t* Stamp_GetIconName(void* self)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] {
        DocObject* a = quiet(self);
        return dup_utf16(a ? name_of(a->obj, "/Name", "Draft") : "");   // PDF's default stamp
    });
}

EV_API void Stamp_SetIconName(void* self, const char16_t* icon_name)
{
    guard_void(M_Annots, [&] { set_icon(kind_of(self, is<e_Stamp>, "stamp").obj, icon_name); });
}

EV_API char16_t* FileAttachment_GetIconName(void* self)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] {
        DocObject* a = quiet(self);
        return dup_utf16(a ? name_of(a->obj, "/Name", "PushPin") : "");   // PDF's default icon
    });
}

EV_API void FileAttachment_SetIconName(void* self, const char16_t* icon_name)
{
    guard_void(M_Annots, [&] { set_icon(kind_of(self, is<e_FileAttachment>, "file attachment").obj, icon_name); });
}

// The inner rectangle of a caret, square, circle or free text: its /Rect less the /RD margins.
#define EV_INNER_RECT(Native, T, what)                                                                      \
    EV_API void* Native##_GetInnerRect(void* self)                                                          \
    {                                                                                                       \
        return guard<void*>(M_Annots, nullptr, [&] {                                                        \
            QPDFObjectHandle d = kind_of(self, is<T>, what).obj;                                            \
            QPDFObjectHandle::Rectangle r = rect_of(d);                                                     \
            std::vector<double> rd = numbers(d.getKey("/RD"));                                              \
            rd.resize(4, 0.0);                                                                              \
            return out(new RectFHandle(float(r.llx + rd[0]), float(r.lly + rd[1]), float(r.urx - rd[2]), float(r.ury - rd[3]))); \
        });                                                                                                 \
    }                                                                                                       \
    EV_API void Native##_SetInnerRect(void* self, void* inner_rect)                                         \
    {                                                                                                       \
        guard_void(M_Annots, [&] {                                                                          \
            QPDFObjectHandle d = kind_of(self, is<T>, what).obj;                                            \
            RectFHandle* in = as<RectFHandle>(inner_rect, "inner_rect");                                    \
            QPDFObjectHandle::Rectangle r = rect_of(d);                                                     \
            double rd[4] = {in->left - r.llx, in->bottom - r.lly, r.urx - in->right, r.ury - in->top};      \
            if (*std::min_element(rd, rd + 4) < 0 || in->right < in->left || in->top < in->bottom)          \
                fail_arg("inner_rect", "the inner rectangle does not lie within the annotation's rectangle"); \
            QPDFObjectHandle a = QPDFObjectHandle::newArray();                                              \
            for (double v : rd) a.appendItem(QPDFObjectHandle::newReal(v, 4));                             \
            d.replaceKey("/RD", a);                                                                         \
        });                                                                                                 \
    }
EV_INNER_RECT(Caret, e_Caret, "caret")
EV_INNER_RECT(Square, e_Square, "square")
EV_INNER_RECT(Circle, e_Circle, "circle")
EV_INNER_RECT(FreeText, e_FreeText, "free text")
#undef EV_INNER_RECT

EV_API void* Link_GetAction(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] { return action_of(kind_of(self, is<e_Link>, "link")); });
}

EV_API void Link_SetAction(void* self, void* action)
{
    guard_void(M_Annots, [&] {
        DocObject& a = kind_of(self, is<e_Link>, "link");
        a.obj.replaceKey("/A", action_for(a.doc, action, "action"));
        a.obj.removeKey("/Dest");   // a link has an action or a destination
    });
}

// ---------------------------------------------------------------- Polygon, PolyLine: vertexes; Ink: ink list

EV_API void* Polygon_GetVertexes(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] { return vertexes_of(self, is<e_Polygon>); });
}

EV_API void Polygon_SetVertexes(void* self, void* vertexes)
{
    guard_void(M_Annots, [&] { set_vertexes(self, is<e_Polygon>, vertexes); });
}

EV_API void* PolyLine_GetVertexes(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] { return vertexes_of(self, is<e_PolyLine>); });
}

EV_API void PolyLine_SetVertexes(void* self, void* vertexes)
{
    guard_void(M_Annots, [&] { set_vertexes(self, is<e_PolyLine>, vertexes); });
}

EV_API int32_t Polygon_GetFillColor(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return fill_of(self); });
}

EV_API void Polygon_SetFillColor(void* self, int32_t color)
{
    guard_void(M_Annots, [&] { set_rgb(kind_of(self, is<e_Polygon>, "polygon").obj, "/IC", color); });
}

EV_API int32_t PolyLine_GetStyleFillColor(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return fill_of(self); });
}

EV_API void PolyLine_SetStyleFillColor(void* self, int32_t color)
{
    guard_void(M_Annots, [&] { set_rgb(kind_of(self, is<e_PolyLine>, "polyline").obj, "/IC", color); });
}

EV_API int32_t PolyLine_GetLineStartStyle(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return ending_of(kind_of(self, is<e_PolyLine>, "polyline").obj, 0); });
}

EV_API void PolyLine_SetLineStartStyle(void* self, int32_t ending_style)
{
    guard_void(M_Annots, [&] { set_ending(kind_of(self, is<e_PolyLine>, "polyline").obj, 0, ending_style); });
}

EV_API int32_t PolyLine_GetLineEndStyle(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return ending_of(kind_of(self, is<e_PolyLine>, "polyline").obj, 1); });
}

EV_API void PolyLine_SetLineEndStyle(void* self, int32_t ending_style)
{
    guard_void(M_Annots, [&] { set_ending(kind_of(self, is<e_PolyLine>, "polyline").obj, 1, ending_style); });
}

// The ink list as a path: each stroke a move-to and line-tos.
EV_API void* Ink_GetInkList(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        auto path = std::make_unique<PathHandle>();
        for (auto& stroke : kind_of(self, is<e_Ink>, "ink").obj.getKey("/InkList").aitems()) {
            std::vector<double> v = numbers(stroke);
            for (size_t i = 0; i + 1 < v.size(); i += 2)
                path->points.push_back({float(v[i]), float(v[i + 1]), i ? e_TypeLineTo : e_TypeMoveTo});
        }
        return out(path.release());
    });
}

// Each figure of the path a stroke of its points (a Bezier segment by its end point).
EV_API void Ink_SetInkList(void* self, void* ink_list)
{
    guard_void(M_Annots, [&] {
        DocObject& a = kind_of(self, is<e_Ink>, "ink");
        PathHandle* path = as<PathHandle>(ink_list, "ink_list");
        QPDFObjectHandle ink = QPDFObjectHandle::newArray();
        std::vector<PointFHandle> stroke;
        int bezier = 0;
        for (size_t i = 0; i <= path->points.size(); ++i) {
            if (i == path->points.size() || path->points[i].type == e_TypeMoveTo) {
                if (!stroke.empty()) ink.appendItem(numbers_of(stroke));
                stroke.clear();
                if (i == path->points.size()) break;
            }
            const PathHandle::Point& p = path->points[i];
            bool curve = p.type == e_TypeBezierTo || p.type == e_TypeBezierToCloseFigure;
            bezier = curve ? bezier + 1 : 0;
            if (!curve || bezier % 3 == 0) stroke.emplace_back(p.x, p.y);
        }
        a.obj.replaceKey("/InkList", ink);
    });
}

// ---------------------------------------------------------------- arrays, groups, moving, the typed wrappers' remaining entries
//
// A markup's intent /IT; a group (PDF 12.5.6.2): markups whose /IRT is the group's header and
// whose /RT is /Group; a line's caption /Cap, /CP, /CO, leader lines /LL, /LLE, /LLO and its
// /Measure (PDF 12.9: a rectilinear measure, /R the ratio, /X /Y /D /A /T /S arrays of number
// formats, whose first gives the unit /U and conversion factor /C); a free text's fill colour /C,
// callout line /CL and its ending /LE, rotation /Rotate (degrees) and text matrix (the "Tm" of
// its /DA); inner rectangles as /RD; a link's /QuadPoints.

namespace ev {

QPDFObjectHandle appearance_stream(QPDFObjectHandle annot, int type, const std::string& state)
{
    static const char* const keys[] = {"/N", "/R", "/D"};
    QPDFObjectHandle ap = annot.getKey("/AP");
    if (!ap.isDictionary()) return QPDFObjectHandle::newNull();
    QPDFObjectHandle s = ap.getKey(keys[type]);
    if (!s.isStream() && !s.isDictionary()) s = ap.getKey("/N");
    std::string name = state.empty() ? name_of(annot, "/AS", "") : state;
    if (s.isDictionary()) s = name.empty() ? QPDFObjectHandle::newNull() : s.getKey("/" + name);
    return s.isStream() ? s : QPDFObjectHandle::newNull();
}

namespace {

AnnotArrayHandle* array_of(void* p) { return dynamic_cast<AnnotArrayHandle*>(static_cast<Handle*>(p)); }

float number_of(QPDFObjectHandle d, const char* key, float fallback)
{
    QPDFObjectHandle v = d.getKey(key);
    return v.isNumber() ? float(v.getNumericValue()) : fallback;
}

// The numbers of `a` (x y x y ...) mapped by `m`, in place.
void map_points(QPDFObjectHandle a, const Matrix& m)
{
    std::vector<double> v = numbers(a);
    for (size_t i = 0; i + 1 < v.size(); i += 2) {
        double x, y;
        m.apply(v[i], v[i + 1], x, y);
        a.setArrayItem(int(i), QPDFObjectHandle::newReal(x, 4));
        a.setArrayItem(int(i + 1), QPDFObjectHandle::newReal(y, 4));
    }
}

// ---- groups

bool group_member(QPDFObjectHandle d)
{
    return d.isDictionary() && d.getKey("/IRT").isDictionary() && name_of(d, "/RT", "R") == "Group";
}

// The group `a` belongs to: its header first, then the members in page order; empty when none.
std::vector<QPDFObjectHandle> group_of(DocObject& a)
{
    QPDFObjectHandle header = group_member(a.obj) ? a.obj.getKey("/IRT") : a.obj;
    std::vector<QPDFObjectHandle> group{header};
    for (auto& item : annots_array(page_or_fail(a), false).aitems())
        if (group_member(item) && same(item.getKey("/IRT"), header)) group.push_back(item);
    if (group.size() == 1) group.clear();
    return group;
}

int32_t remove_all(DocObject& a, const std::vector<QPDFObjectHandle>& gone)
{
    QPDFObjectHandle annots = annots_array(page_or_fail(a), false);
    for (auto& g : gone) remove_annot(annots, g);
    return 1;
}

// ---- line, free text

QPDFObjectHandle line_of(void* self) { return kind_of(self, is<e_Line>, "line").obj; }
QPDFObjectHandle free_text_of(void* self) { return kind_of(self, is<e_FreeText>, "free text").obj; }

// The line's /Measure; when it has none, a new one, set in the line when `make`.
QPDFObjectHandle measure_of(QPDFObjectHandle d, bool make)
{
    QPDFObjectHandle m = d.getKey("/Measure");
    if (m.isDictionary()) return m;
    m = QPDFObjectHandle::parse("<< /Type /Measure /Subtype /RL >>");
    if (make) d.replaceKey("/Measure", m);
    return m;
}

// The first number format of measure type 0..5 (/X /Y /D /A /T /S); when there is none, a new
// one, set in the measure when `make`.
QPDFObjectHandle number_format(QPDFObjectHandle d, int type, bool make)
{
    static const char* const keys[] = {"/X", "/Y", "/D", "/A", "/T", "/S"};
    if (type < 0 || type > 5) fail_range("measure_type", "unknown measure type " + std::to_string(type));
    QPDFObjectHandle m = measure_of(d, make), f = m.getKey(keys[type]);
    if (f.isArray() && f.getArrayNItems() > 0 && f.getArrayItem(0).isDictionary()) return f.getArrayItem(0);
    QPDFObjectHandle format = QPDFObjectHandle::parse("<< /Type /NumberFormat /U () /C 1 >>");
    if (make) m.replaceKey(keys[type], QPDFObjectHandle::newArray({format}));
    return format;
}

int rotation_of(QPDFObjectHandle d)
{
    QPDFObjectHandle r = d.getKey("/Rotate");
    return r.isInteger() ? (r.getIntValueAsInt() / 90 % 4 + 4) % 4 : 0;
}

// /Rotate set to `rotation` quarter turns; when `turn`, turned on by it from where it is, its
// rectangle and /RD margins turned clockwise about the rectangle's centre with it.
void set_rotation(QPDFObjectHandle d, int rotation, bool turn)
{
    if (rotation < 0 || rotation > 3) fail_range("rotation", "unknown rotation " + std::to_string(rotation));
    if (turn) {
        QPDFObjectHandle::Rectangle r = rect_of(d);
        std::vector<double> rd = numbers(d.getKey("/RD"));
        for (int i = 0; i < rotation; ++i) {
            double cx = (r.llx + r.urx) / 2, cy = (r.lly + r.ury) / 2, w = (r.urx - r.llx) / 2, h = (r.ury - r.lly) / 2;
            r = QPDFObjectHandle::Rectangle(cx - h, cy - w, cx + h, cy + w);
            if (rd.size() == 4) rd = {rd[1], rd[2], rd[3], rd[0]};   // left <- bottom <- right <- top <- left
        }
        d.replaceKey("/Rect", QPDFObjectHandle::newFromRectangle(r));
        if (rd.size() == 4) d.replaceKey("/RD", QPDFObjectHandle::newFromRectangle(QPDFObjectHandle::Rectangle(rd[0], rd[1], rd[2], rd[3])));
        rotation = (rotation_of(d) + rotation) % 4;
    }
    d.replaceKey("/Rotate", QPDFObjectHandle::newInteger(rotation * 90));
}

}  // namespace

}  // namespace ev

// ---------------------------------------------------------------- constructors

EV_API void* new_Annot__SWIG_0(void* page, void* annot_dict)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        return new_annot(as<PageHandle>(page, "page")->doc, object_of(annot_dict, "annot_dict").obj);
    });
}

EV_API void* new_PSInk__SWIG_1(void* annot)
{
    return guard<void*>(M_Annots, nullptr, [&] { return convert(annot, is<e_PSInk>); });
}

// Default constructors: an empty annotation.
#define EV_ANNOT_EMPTY(Native, N) \
    EV_API void* new_##Native##__SWIG_##N() { return guard<void*>(M_Annots, nullptr, [] { return out(new AnnotHandle); }); }
EV_ANNOT_EMPTY(Annot, 2)
EV_ANNOT_EMPTY(Markup, 1)
EV_ANNOT_EMPTY(Note, 0)
EV_ANNOT_EMPTY(Square, 0)
EV_ANNOT_EMPTY(Circle, 0)
EV_ANNOT_EMPTY(TextMarkup, 0)
EV_ANNOT_EMPTY(Highlight, 0)
EV_ANNOT_EMPTY(Underline, 0)
EV_ANNOT_EMPTY(StrikeOut, 0)
EV_ANNOT_EMPTY(Squiggly, 0)
EV_ANNOT_EMPTY(Link, 0)
EV_ANNOT_EMPTY(Line, 0)
EV_ANNOT_EMPTY(Polygon, 0)
EV_ANNOT_EMPTY(PolyLine, 0)
EV_ANNOT_EMPTY(Ink, 0)
EV_ANNOT_EMPTY(PSInk, 0)
EV_ANNOT_EMPTY(FreeText, 0)
EV_ANNOT_EMPTY(Caret, 0)
EV_ANNOT_EMPTY(FileAttachment, 0)
EV_ANNOT_EMPTY(Popup, 0)
#undef EV_ANNOT_EMPTY

EV_API void* new_BorderInfo__SWIG_2(void* border_info)
{
    return guard<void*>(M_Annots, nullptr, [&] { return out(new BorderInfoHandle(*as<BorderInfoHandle>(border_info, "border_info"))); });
}

// ---------------------------------------------------------------- AnnotArray, MarkupArray
// GetSize, GetAt, RemoveAt and RemoveAll are not followed by a pending-exception check in C#:
// an index out of range gives an empty annotation or changes nothing.

#define EV_ANNOT_ARRAY(Native)                                                                                         \
    EV_API void* new_##Native##__SWIG_0() { return guard<void*>(M_Annots, nullptr, [] { return out(new AnnotArrayHandle); }); } \
    EV_API void* new_##Native##__SWIG_1(void* other)                                                                   \
    {                                                                                                                  \
        return guard<void*>(M_Annots, nullptr, [&] { return out(new AnnotArrayHandle(*as<AnnotArrayHandle>(other, "other"))); }); \
    }                                                                                                                  \
    EV_API void delete_##Native(void* p) { destroy(p); }                                                               \
    EV_API uint32_t Native##_GetSize(void* self) { return array_of(self) ? uint32_t(array_of(self)->items.size()) : 0; } \
    EV_API void* Native##_GetAt(void* self, uint32_t index)                                                            \
    {                                                                                                                  \
        AnnotArrayHandle* a = array_of(self);                                                                          \
        return out(a && index < a->items.size() ? new AnnotHandle(a->items[index]) : new AnnotHandle);                 \
    }                                                                                                                  \
    EV_API void Native##_InsertAt(void* self, uint32_t index, void* element)                                           \
    {                                                                                                                  \
        guard_void(M_Annots, [&] {                                                                                     \
            std::vector<AnnotHandle>& items = as<AnnotArrayHandle>(self)->items;                                       \
            DocObject* e = as<DocObject>(element, "element");                                                          \
            if (index > items.size()) fail_range("index", "index " + std::to_string(index) + " is out of range");      \
            items.insert(items.begin() + index, AnnotHandle(e->doc, e->obj));                                          \
        });                                                                                                            \
    }                                                                                                                  \
    EV_API void Native##_Add(void* self, void* element)                                                                \
    {                                                                                                                  \
        Native##_InsertAt(self, array_of(self) ? uint32_t(array_of(self)->items.size()) : 0, element);                 \
    }                                                                                                                  \
    EV_API void Native##_RemoveAt(void* self, uint32_t index)                                                          \
    {                                                                                                                  \
        AnnotArrayHandle* a = array_of(self);                                                                          \
        if (a && index < a->items.size()) a->items.erase(a->items.begin() + index);                                    \
    }                                                                                                                  \
    EV_API void Native##_RemoveAll(void* self)                                                                         \
    {                                                                                                                  \
        if (array_of(self)) array_of(self)->items.clear();                                                             \
    }
EV_ANNOT_ARRAY(AnnotArray)
EV_ANNOT_ARRAY(MarkupArray)
#undef EV_ANNOT_ARRAY

// ---------------------------------------------------------------- Annot

EV_API void* Annot_GetDeviceRect(void* self, void* matrix)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        QPDFObjectHandle::Rectangle r = rect_of(annot_of(self).obj);
        const Matrix& m = as<MatrixHandle>(matrix, "matrix")->m;
        double x[4], y[4];
        m.apply(r.llx, r.lly, x[0], y[0]);
        m.apply(r.urx, r.lly, x[1], y[1]);
        m.apply(r.llx, r.ury, x[2], y[2]);
        m.apply(r.urx, r.ury, x[3], y[3]);
        return out(new RectIHandle(int32_t(std::floor(*std::min_element(x, x + 4))), int32_t(std::floor(*std::min_element(y, y + 4))),
                                   int32_t(std::ceil(*std::max_element(x, x + 4))), int32_t(std::ceil(*std::max_element(y, y + 4)))));
    });
}

// The appearance's own /Matrix, the mapping of its box onto the /Rect, then the page's matrix.
EV_API void* Annot_GetDisplayMatrix(void* self, void* page_display_matrix)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = annot_of(self);
        const Matrix& page = as<MatrixHandle>(page_display_matrix, "page_display_matrix")->m;
        QPDFObjectHandle ap = appearance_stream(a.obj, 0, "");
        Matrix m;
        if (ap.isStream() && appearance_matrix(a.obj, ap, m)) m = matrix_of(ap.getDict().getKey("/Matrix")).then(m);
        return out(new MatrixHandle(m.then(page)));
    });
}

// The annotation's points (quadrilaterals, line, vertexes, callout line, ink) go with its
// rectangle; its appearance follows, as a viewer maps the appearance's box onto the /Rect.
EV_API int32_t Annot_Move(void* self, void* rect)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        DocObject& a = annot_of(self);
        QPDFObjectHandle::Rectangle from = rect_of(a.obj), to = box_of(*as<RectFHandle>(rect, "rect"));
        double sx = from.urx > from.llx ? (to.urx - to.llx) / (from.urx - from.llx) : 1;
        double sy = from.ury > from.lly ? (to.ury - to.lly) / (from.ury - from.lly) : 1;
        Matrix m(sx, 0, 0, sy, to.llx - from.llx * sx, to.lly - from.lly * sy);
        for (const char* key : {"/QuadPoints", "/L", "/Vertices", "/CL"}) map_points(a.obj.getKey(key), m);
        QPDFObjectHandle ink = a.obj.getKey("/InkList");
        if (ink.isArray())
            for (auto& stroke : ink.aitems()) map_points(stroke, m);
        a.obj.replaceKey("/Rect", QPDFObjectHandle::newFromRectangle(to));
        return 1;
    });
}

// A free text's fill colour is its /C (as its appearance draws it), other kinds' their /IC.
EV_API int32_t Annot_RemoveProperty(void* self, int32_t property)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        static const char* const keys[] = {"/M", "/CreationDate", "/C", "/IC"};
        DocObject& a = annot_of(self);
        if (property < 0 || property > 3) fail_range("property", "unknown annotation property " + std::to_string(property));
        a.obj.removeKey(property == 3 && annot_subtype(a.obj) == e_FreeText ? "/C" : keys[property]);
        return 1;
    });
}

EV_API void* Annot_GetAppearanceStream(void* self, int32_t type, const char16_t* appearance_state)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = annot_of(self);
        if (type < 0 || type > 2) fail_range("type", "unknown appearance type " + std::to_string(type));
        QPDFObjectHandle ap = appearance_stream(a.obj, type, utf8(appearance_state));
        return ap.isStream() ? object_handle(a.doc, ap) : nullptr;
    });
}

EV_API void* Annot_GetOptionalContent(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = annot_of(self);
        QPDFObjectHandle oc = a.obj.getKey("/OC");
        return oc.isDictionary() ? object_handle(a.doc, oc) : nullptr;
    });
}

// ---------------------------------------------------------------- Markup: intent, replies and states removed, groups

EV_API char16_t* Markup_GetIntent(void* self)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] {
        DocObject* a = quiet(self);
        return dup_utf16(a ? name_of(a->obj, "/IT", "") : "");
    });
}

EV_API void Markup_SetIntent(void* self, const char16_t* intent)
{
    guard_void(M_Annots, [&] {
        DocObject& a = markup_of(self);
        std::string it = utf8(intent);
        if (it.empty())
            a.obj.removeKey("/IT");
        else
            a.obj.replaceKey("/IT", QPDFObjectHandle::newName("/" + it));
    });
}

EV_API int32_t Markup_RemoveReply(void* self, int32_t index)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        DocObject& a = markup_of(self);
        return remove_all(a, {reply_at(a, index)});
    });
}

EV_API int32_t Markup_RemoveAllReplies(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        DocObject& a = markup_of(self);
        return remove_all(a, replies_of(a));
    });
}

EV_API int32_t Markup_RemoveAllStateAnnots(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        DocObject& a = markup_of(self);
        std::vector<QPDFObjectHandle> states = states_of(a, 1), review = states_of(a, 2);
        states.insert(states.end(), review.begin(), review.end());
        return remove_all(a, states);
    });
}

EV_API int32_t Markup_IsGrouped(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return group_of(markup_of(self)).empty() ? 0 : 1; });
}

EV_API void* Markup_GetGroupHeader(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = markup_of(self);
        std::vector<QPDFObjectHandle> group = group_of(a);
        return group.empty() ? out(new AnnotHandle) : new_annot(a.doc, group[0]);
    });
}

EV_API void* Markup_GetGroupElements(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = markup_of(self);
        auto arr = std::make_unique<AnnotArrayHandle>();
        for (auto& g : group_of(a)) arr->items.emplace_back(a.doc, g);
        return out(arr.release());
    });
}

// The header dissolves its group; a member leaves it.
EV_API int32_t Markup_Ungroup(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        DocObject& a = markup_of(self);
        std::vector<QPDFObjectHandle> group = group_of(a);
        for (size_t i = 1; i < group.size(); ++i)
            if (same(a.obj, group[0]) || same(a.obj, group[i])) {
                group[i].removeKey("/IRT");
                group[i].removeKey("/RT");
            }
        return group.empty() ? 0 : 1;
    });
}

// ---------------------------------------------------------------- Line: caption, leader lines, measure

EV_API int32_t Line_HasCaption(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        QPDFObjectHandle cap = line_of(self).getKey("/Cap");
        return cap.isBool() && cap.getBoolValue() ? 1 : 0;
    });
}

EV_API void Line_EnableCaption(void* self, int32_t cap)
{
    guard_void(M_Annots, [&] { line_of(self).replaceKey("/Cap", QPDFObjectHandle::newBool(cap != 0)); });
}

EV_API int32_t Line_GetCaptionPositionType(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return name_of(line_of(self), "/CP", "Inline") == "Top" ? 1 : 0; });
}

EV_API void Line_SetCaptionPositionType(void* self, int32_t cap_position)
{
    guard_void(M_Annots, [&] {
        QPDFObjectHandle d = line_of(self);
        if (cap_position < 0 || cap_position > 1) fail_range("cap_position", "unknown caption position " + std::to_string(cap_position));
        d.replaceKey("/CP", QPDFObjectHandle::newName(cap_position ? "/Top" : "/Inline"));
    });
}

EV_API void* Line_GetCaptionOffset(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        std::vector<double> co = numbers(line_of(self).getKey("/CO"));
        co.resize(2, 0.0);
        return out(new PointFHandle(float(co[0]), float(co[1])));
    });
}

EV_API void Line_SetCaptionOffset(void* self, void* offset)
{
    guard_void(M_Annots, [&] {
        QPDFObjectHandle d = line_of(self);
        d.replaceKey("/CO", numbers_of({*as<PointFHandle>(offset, "offset")}));
    });
}

#define EV_LINE_NUMBER(Name, key)                                                                                 \
    EV_API float Line_Get##Name(void* self)                                                                       \
    {                                                                                                             \
        return guard<float>(M_Annots, 0.0f, [&] { return number_of(line_of(self), key, 0); });                     \
    }                                                                                                             \
    EV_API void Line_Set##Name(void* self, float value)                                                           \
    {                                                                                                             \
        guard_void(M_Annots, [&] { line_of(self).replaceKey(key, QPDFObjectHandle::newReal(value, 4)); });         \
    }
EV_LINE_NUMBER(LeaderLineLength, "/LL")
EV_LINE_NUMBER(LeaderLineExtensionLength, "/LLE")
EV_LINE_NUMBER(LeaderLineOffset, "/LLO")
#undef EV_LINE_NUMBER

EV_API char16_t* Line_GetMeasureRatio(void* self)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] {
        DocObject* a = quiet(self);
        return dup_utf16(a ? text_of(measure_of(a->obj, false), "/R") : "");
    });
}

EV_API void Line_SetMeasureRatio(void* self, const char16_t* ratio)
{
    guard_void(M_Annots, [&] { measure_of(line_of(self), true).replaceKey("/R", QPDFObjectHandle::newUnicodeString(utf8(ratio))); });
}

EV_API char16_t* Line_GetMeasureUnit(void* self, int32_t measure_type)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] {
        DocObject* a = quiet(self);
        bool known = measure_type >= 0 && measure_type <= 5;
        return dup_utf16(a && known ? text_of(number_format(a->obj, measure_type, false), "/U") : "");
    });
}

EV_API void Line_SetMeasureUnit(void* self, int32_t measure_type, const char16_t* unit)
{
    guard_void(M_Annots, [&] {
        number_format(line_of(self), measure_type, true).replaceKey("/U", QPDFObjectHandle::newUnicodeString(utf8(unit)));
    });
}

EV_API float Line_GetMeasureConversionFactor(void* self, int32_t measure_type)
{
    return guard<float>(M_Annots, 0.0f, [&] { return number_of(number_format(line_of(self), measure_type, false), "/C", 1); });
}

EV_API void Line_SetMeasureConversionFactor(void* self, int32_t measure_type, float factor)
{
    guard_void(M_Annots, [&] {
        number_format(line_of(self), measure_type, true).replaceKey("/C", QPDFObjectHandle::newReal(factor, 9));
    });
}

// ---------------------------------------------------------------- FreeText: fill, callout line, text matrix, rotation

EV_API int32_t FreeText_GetFillColor(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return fill_of(self, "/C"); });
}

EV_API void FreeText_SetFillColor(void* self, int32_t fill_color)
{
    guard_void(M_Annots, [&] { set_rgb(free_text_of(self), "/C", fill_color); });
}

EV_API int32_t FreeText_GetCalloutLineEndingStyle(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return ending_style(free_text_of(self).getKey("/LE")); });
}

EV_API void FreeText_SetCalloutLineEndingStyle(void* self, int32_t ending_style)
{
    guard_void(M_Annots, [&] {
        QPDFObjectHandle d = free_text_of(self);
        d.replaceKey("/LE", ending_name(ending_style));
    });
}

EV_API void* FreeText_GetCalloutLinePoints(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] { return point_array(free_text_of(self).getKey("/CL")); });
}

EV_API void FreeText_SetCalloutLinePoints(void* self, void* points)
{
    guard_void(M_Annots, [&] {
        QPDFObjectHandle d = free_text_of(self);
        d.replaceKey("/CL", numbers_of(as<PointFArrayHandle>(points, "point_array")->points));
    });
}

EV_API void* FreeText_GetTextMatrix(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        std::istringstream tm(da_text_matrix(free_text_of(self), nullptr));
        double v[6] = {1, 0, 0, 1, 0, 0};
        if (tm.peek() != EOF)
            for (double& x : v) tm >> x;
        return out(new MatrixHandle(Matrix(v[0], v[1], v[2], v[3], v[4], v[5])));
    });
}

EV_API void FreeText_SetTextMatrix(void* self, void* text_matrix)
{
    guard_void(M_Annots, [&] {
        QPDFObjectHandle d = free_text_of(self);
        const Matrix& m = as<MatrixHandle>(text_matrix, "text_matrix")->m;
        std::string rest;
        da_text_matrix(d, &rest);
        for (double v : {m.a, m.b, m.c, m.d, m.e, m.f}) rest += (rest.empty() ? "" : " ") + pdf_number(v, 4);
        d.replaceKey("/DA", QPDFObjectHandle::newString(rest + " Tm"));
    });
}

EV_API int32_t FreeText_GetRotation(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return rotation_of(free_text_of(self)); });
}

EV_API void FreeText_SetRotation(void* self, int32_t rotation)
{
    guard_void(M_Annots, [&] { set_rotation(free_text_of(self), rotation, false); });
}

EV_API void FreeText_Rotate(void* self, int32_t rotation)
{
    guard_void(M_Annots, [&] { set_rotation(free_text_of(self), rotation, true); });
}

// ---------------------------------------------------------------- Link: quadrilaterals, action removed

EV_API void* Link_GetQuadPoints(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] { return quads_from_pdf(kind_of(self, is<e_Link>, "link").obj.getKey("/QuadPoints")); });
}

EV_API void Link_SetQuadPoints(void* self, void* quad_points_array)
{
    guard_void(M_Annots, [&] {
        DocObject& a = kind_of(self, is<e_Link>, "link");
        a.obj.replaceKey("/QuadPoints", quads_to_pdf(*as<QuadPointsArrayHandle>(quad_points_array, "quad_points_array")));
    });
}

EV_API int32_t Link_RemoveAction(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        QPDFObjectHandle link = kind_of(self, is<e_Link>, "link").obj;
        if (!link.hasKey("/A")) return 0;
        link.removeKey("/A");
        return 1;
    });
}
// ---------------------------------------------------------------- Widget, Screen, Stamp, Redact: empty objects

#define EV_ANNOT_EMPTY(Native) \
    EV_API void* new_##Native##__SWIG_0() { return guard<void*>(M_Annots, nullptr, [] { return out(new AnnotHandle); }); }
EV_ANNOT_EMPTY(Widget)
EV_ANNOT_EMPTY(Screen)
EV_ANNOT_EMPTY(Stamp)
EV_ANNOT_EMPTY(Redact)
#undef EV_ANNOT_EMPTY

// ---------------------------------------------------------------- Widget

EV_API int32_t Widget_GetHighlightingMode(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return highlight_of(widget_of(self).obj); });
}

EV_API void Widget_SetHighlightingMode(void* self, int32_t mode)
{
    guard_void(M_Annots, [&] { set_highlight(widget_of(self).obj, mode); });
}

EV_API void* Widget_GetAction(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] { return action_of(widget_of(self)); });
}

EV_API void Widget_SetAction(void* self, void* action)
{
    guard_void(M_Annots, [&] {
        DocObject& w = widget_of(self);
        w.obj.replaceKey("/A", action_for(w.doc, action, "action"));
    });
}

EV_API void Widget_RemoveAction(void* self)
{
    guard_void(M_Annots, [&] { widget_of(self).obj.removeKey("/A"); });
}

EV_API int32_t Widget_HasMKEntry(void* self, int32_t mk_entry)
{
    return guard<int32_t>(M_Annots, 0, [&] { return mk_of(widget_of(self).obj, false).hasKey(mk_key(mk_entry)) ? 1 : 0; });
}

EV_API void Widget_RemoveMKEntry(void* self, int32_t mk_entry)
{
    guard_void(M_Annots, [&] { mk_of(widget_of(self).obj, false).removeKey(mk_key(mk_entry)); });
}

EV_API int32_t Widget_GetMKRotation(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return mk_rotation(widget_of(self).obj); });
}

EV_API void Widget_SetMKRotation(void* self, int32_t rotation)
{
    guard_void(M_Annots, [&] { set_mk_rotation(widget_of(self).obj, rotation); });
}

// Colours and captions: their getters' callers do not check for an exception.
#define EV_WIDGET_MK(Member, Key)                                                                                   \
    EV_API int32_t Widget_GetMK##Member##Color(void* self)                                                          \
    {                                                                                                               \
        return guard<int32_t>(M_Annots, 0, [&] { return rgb_of(quiet_mk(self), Key); });                           \
    }                                                                                                               \
    EV_API void Widget_SetMK##Member##Color(void* self, int32_t color)                                              \
    {                                                                                                               \
        guard_void(M_Annots, [&] { set_rgb(mk_of(widget_of(self).obj), Key, color); });                            \
    }
EV_WIDGET_MK(Border, "/BC")
EV_WIDGET_MK(Background, "/BG")
#undef EV_WIDGET_MK

#define EV_WIDGET_MK(Member, CaptionKey, IconKey)                                                                   \
    EV_API char16_t* Widget_GetMK##Member##Caption(void* self)                                                      \
    {                                                                                                               \
        return guard<char16_t*>(M_Annots, nullptr, [&] { return dup_utf16(text_of(quiet_mk(self), CaptionKey)); });  \
    }                                                                                                               \
    EV_API void Widget_SetMK##Member##Caption(void* self, const char16_t* caption)                                  \
    {                                                                                                               \
        guard_void(M_Annots, [&] { set_text(mk_of(widget_of(self).obj), CaptionKey, caption); });                  \
    }                                                                                                               \
    EV_API void* Widget_GetMK##Member##IconBitmap(void* self)                                                       \
    {                                                                                                               \
        return guard<void*>(M_Annots, nullptr, [&] { return icon_bitmap(self, IconKey); });                         \
    }                                                                                                               \
    EV_API void Widget_SetMK##Member##IconBitmap(void* self, void* bitmap)                                          \
    {                                                                                                               \
        guard_void(M_Annots, [&] { set_icon(self, IconKey, bitmap, true, 0); });                                    \
    }                                                                                                               \
    EV_API void Widget_SetMK##Member##IconImage(void* self, void* image, int32_t frame_index)                      \
    {                                                                                                               \
        guard_void(M_Annots, [&] { set_icon(self, IconKey, image, false, frame_index); });                          \
    }
EV_WIDGET_MK(Normal, "/CA", "/I")
EV_WIDGET_MK(Rollover, "/RC", "/RI")
EV_WIDGET_MK(Down, "/AC", "/IX")
#undef EV_WIDGET_MK

// The icon fit /IF: /SW, /S (P proportional, A anamorphic), /A and /FB, PDF's defaults for what it leaves out.
EV_API void* Widget_GetMKIconFit(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        QPDFObjectHandle f = mk_of(widget_of(self).obj, false).getKey("/IF");
        if (!f.isDictionary()) f = QPDFObjectHandle::newDictionary();
        size_t way = std::string(kScaleWays).find(name_of(f, "/SW", "A")[0]);
        std::vector<double> a = numbers(f.getKey("/A"));
        a.resize(2, 0.5);
        auto fit = std::make_unique<IconFitHandle>();
        fit->set(way == std::string::npos ? 1 : int32_t(way) + 1, name_of(f, "/S", "P") != "A", float(a[0]), float(a[1]),
                 f.getKey("/FB").isBool() && f.getKey("/FB").getBoolValue());
        return out(fit.release());
    });
}

EV_API void Widget_SetMKIconFit(void* self, void* icon_fit)
{
    guard_void(M_Annots, [&] {
        DocObject& w = widget_of(self);
        IconFitHandle* fit = as<IconFitHandle>(icon_fit, "icon_fit");
        if (fit->scale_way_type < 1 || fit->scale_way_type > 4)
            fail_range("icon_fit", "unknown scale way " + std::to_string(fit->scale_way_type));
        QPDFObjectHandle f = QPDFObjectHandle::newDictionary();
        f.replaceKey("/SW", QPDFObjectHandle::newName(std::string("/") + kScaleWays[fit->scale_way_type - 1]));
        f.replaceKey("/S", QPDFObjectHandle::newName(fit->is_proportional_scaling ? "/P" : "/A"));
        f.replaceKey("/A", numbers_of({PointFHandle(fit->horizontal_fraction, fit->vertical_fraction)}));
        f.replaceKey("/FB", QPDFObjectHandle::newBool(fit->fit_bounds != 0));
        mk_of(w.obj).replaceKey("/IF", f);
    });
}

EV_API int32_t Widget_GetMKIconCaptionRelation(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        QPDFObjectHandle tp = mk_of(widget_of(self).obj, false).getKey("/TP");
        return tp.isInteger() ? tp.getIntValueAsInt() : 0;
    });
}

EV_API void Widget_SetMKIconCaptionRelation(void* self, int32_t relation)
{
    guard_void(M_Annots, [&] {
        DocObject& w = widget_of(self);
        if (relation < 0 || relation > 6) fail_range("relation", "unknown icon-caption relation " + std::to_string(relation));
        mk_of(w.obj).replaceKey("/TP", QPDFObjectHandle::newInteger(relation));
    });
}

// The appearance state /AS; the on state: the name beside /Off in the normal appearances /AP /N.
EV_API void Widget_SetAppearanceState(void* self, const char16_t* appearance_state)
{
    guard_void(M_Annots, [&] { widget_of(self).obj.replaceKey("/AS", QPDFObjectHandle::newName("/" + utf8(appearance_state))); });
}

EV_API char16_t* Widget_GetAppearanceState(void* self)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] {
        DocObject* a = quiet(self);
        return dup_utf16(a ? name_of(a->obj, "/AS", "") : "");
    });
}

EV_API char16_t* Widget_GetAppearanceOnStateName(void* self)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] {
        DocObject* a = quiet(self);
        QPDFObjectHandle ap = a ? a->obj.getKey("/AP") : QPDFObjectHandle(), n = ap.isDictionary() ? ap.getKey("/N") : ap;
        if (n.isDictionary())
            for (const std::string& state : n.getKeys())
                if (state != "/Off") return dup_utf16(state.substr(1));
        return dup_utf16("");
    });
}

// ---------------------------------------------------------------- IconFit, ShadingColor

EV_API void* new_IconFit__SWIG_0()
{
    return guard<void*>(M_Annots, nullptr, [] { return out(new IconFitHandle); });
}

EV_API void* new_IconFit__SWIG_1(int32_t type, int32_t is_proportional_scaling, float horizontal_fraction, float vertical_fraction,
                                 int32_t fit_bounds)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        auto* fit = new IconFitHandle;
        fit->set(type, is_proportional_scaling, horizontal_fraction, vertical_fraction, fit_bounds);
        return out(fit);
    });
}

EV_API void* new_IconFit__SWIG_2(void* icon_fit)
{
    return guard<void*>(M_Annots, nullptr, [&] { return out(new IconFitHandle(*as<IconFitHandle>(icon_fit, "icon_fit"))); });
}

EV_API void IconFit_Set(void* self, int32_t type, int32_t is_proportional_scaling, float horizontal_fraction, float vertical_fraction,
                        int32_t fit_bounds)
{
    guard_void(M_Annots, [&] { as<IconFitHandle>(self)->set(type, is_proportional_scaling, horizontal_fraction, vertical_fraction, fit_bounds); });
}

EV_API void delete_IconFit(void* p) { destroy(p); }

EV_API void* new_ShadingColor__SWIG_0(uint32_t first_color, uint32_t second_color)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        auto* c = new ShadingColorHandle;
        c->set(first_color, second_color);
        return out(c);
    });
}

EV_API void* new_ShadingColor__SWIG_1()
{
    return guard<void*>(M_Annots, nullptr, [] { return out(new ShadingColorHandle); });
}

EV_API void* new_ShadingColor__SWIG_2(void* shading_color)
{
    return guard<void*>(M_Annots, nullptr, [&] { return out(new ShadingColorHandle(*as<ShadingColorHandle>(shading_color, "shading_color"))); });
}

EV_API void ShadingColor_Set(void* self, uint32_t first_color, uint32_t second_color)
{
    guard_void(M_Annots, [&] { as<ShadingColorHandle>(self)->set(first_color, second_color); });
}

EV_API void delete_ShadingColor(void* p) { destroy(p); }

#define EV_FIELD(Native, H, T, field)                                                                             \
    EV_API T Native##_##field##_get(void* self)                                                                    \
    {                                                                                                              \
        return guard<T>(M_Annots, T(), [&] { return as<H>(self)->field; });                                        \
    }                                                                                                              \
    EV_API void Native##_##field##_set(void* self, T value)                                                        \
    {                                                                                                              \
        guard_void(M_Annots, [&] { as<H>(self)->field = value; });                                                 \
    }
EV_FIELD(IconFit, IconFitHandle, int32_t, scale_way_type)
EV_FIELD(IconFit, IconFitHandle, int32_t, is_proportional_scaling)
EV_FIELD(IconFit, IconFitHandle, float, horizontal_fraction)
EV_FIELD(IconFit, IconFitHandle, float, vertical_fraction)
EV_FIELD(IconFit, IconFitHandle, int32_t, fit_bounds)
EV_FIELD(ShadingColor, ShadingColorHandle, uint32_t, first_color)
EV_FIELD(ShadingColor, ShadingColorHandle, uint32_t, second_color)
#undef EV_FIELD

// ---------------------------------------------------------------- Screen

EV_API void Screen_SetImage(void* self, void* image, int32_t frame_index, int32_t compress)
{
    guard_void(M_Annots, [&] { set_picture(screen_of(self), image, false, frame_index); });
}

// The screen's /MK; a free empty dictionary when it has none.
EV_API void* Screen_GetMKDict(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = screen_of(self);
        return object_handle(a.doc, mk_of(a.obj, false));
    });
}

EV_API void Screen_SetMKDict(void* self, void* dict)
{
    guard_void(M_Annots, [&] {
        DocObject& a = screen_of(self);
        QPDFObjectHandle mk = object_of(dict, "dict").obj;
        if (!mk.isDictionary()) fail_arg("dict", "the object is not a dictionary");
        a.obj.replaceKey("/MK", adopt(a.doc->q(), mk));
    });
}

EV_API int32_t Screen_GetRotation(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return mk_rotation(screen_of(self).obj); });
}

EV_API void Screen_SetRotation(void* self, int32_t rotate)
{
    guard_void(M_Annots, [&] { set_mk_rotation(screen_of(self).obj, rotate); });
}

EV_API float Screen_GetOpacity(void* self)
{
    return guard<float>(M_Annots, 1.0f, [&] { return opacity_of(screen_of(self).obj); });
}

EV_API void Screen_SetOpacity(void* self, float opacity)
{
    guard_void(M_Annots, [&] { set_opacity(screen_of(self).obj, opacity); });
}

EV_API void Screen_RemoveAction(void* self)
{
    guard_void(M_Annots, [&] { screen_of(self).obj.removeKey("/A"); });
}

// ---------------------------------------------------------------- Stamp

EV_API void Stamp_SetBitmap(void* self, void* bitmap)
{
    guard_void(M_Annots, [&] { set_picture(stamp_of(self), bitmap, true, 0); });
}

EV_API void Stamp_SetImage(void* self, void* image, int32_t frame_index, int32_t compress)
{
    guard_void(M_Annots, [&] { set_picture(stamp_of(self), image, false, frame_index); });
}

EV_API int32_t Stamp_GetRotation(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return stamp_rotation(stamp_of(self).obj); });
}

EV_API void Stamp_SetRotation(void* self, int32_t angle)
{
    guard_void(M_Annots, [&] { set_stamp_rotation(stamp_of(self).obj, angle); });
}

EV_API void Stamp_Rotate(void* self, int32_t angle)
{
    guard_void(M_Annots, [&] {
        QPDFObjectHandle d = stamp_of(self).obj;
        set_stamp_rotation(d, stamp_rotation(d) + angle);
    });
}

// ---------------------------------------------------------------- Redact: overlay text, apply fill colour, Apply

EV_API char16_t* Redact_GetOverlayText(void* self)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] { return quiet_text(self, "/OverlayText"); });
}

EV_API void Redact_SetOverlayText(void* self, const char16_t* overlay_text)
{
    guard_void(M_Annots, [&] { set_text(redact_of(self).obj, "/OverlayText", overlay_text); });
}

EV_API int32_t Redact_GetOverlayTextAlignment(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return alignment_of(redact_of(self).obj); });
}

EV_API void Redact_SetOverlayTextAlignment(void* self, int32_t alignment)
{
    guard_void(M_Annots, [&] { set_alignment(redact_of(self).obj, alignment); });
}

EV_API void* Redact_GetDefaultAppearance(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = redact_of(self);
        return new_default_appearance(a.doc->q(), a.obj.getKey("/DA"));
    });
}

EV_API int32_t Redact_SetDefaultAppearance(void* self, void* default_ap)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        DocObject& a = redact_of(self);
        a.obj.replaceKey("/DA", default_appearance_string(a.doc->q(), a.obj.getKey("/DA"), default_ap));
        return 1;
    });
}

EV_API int32_t Redact_GetApplyFillColor(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        DocObject* a = quiet(self);
        return a ? std::max(0, apply_fill_of(a->doc->q(), a->obj)) : 0;
    });
}

// The overlay appearance /RO: the annotation's box filled with the colour.
EV_API void Redact_SetApplyFillColor(void* self, int32_t fill_color)
{
    guard_void(M_Annots, [&] {
        DocObject& a = redact_of(self);
        QPDFObjectHandle::Rectangle r = rect_of(a.obj);
        std::string box = "0 0 " + num(r.urx - r.llx) + " " + num(r.ury - r.lly) + " re\nf\n";
        a.obj.replaceKey("/RO", new_form(a.doc->q(), colour_op(fill_color, "rg") + box, {0, 0, r.urx - r.llx, r.ury - r.lly},
                                         QPDFObjectHandle::newDictionary()));
    });
}

// The page's text objects, paths and images meeting the redaction's areas (its quadrilaterals'
// bounds, else its /Rect) leave its content; the areas are filled with the apply fill colour and
// show the overlay text in the default appearance, aligned; the annotation leaves the page.
EV_API int32_t Redact_Apply(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        DocObject& a = redact_of(self);
        QPDF& q = a.doc->q();
        PageHandle page(a.doc, page_or_fail(a));
        QPDFObjectHandle d = a.obj;
        QPDFObjectHandle::Rectangle r = rect_of(d);
        std::vector<double> v = numbers(d.getKey("/QuadPoints"));
        if (v.size() < 8) v = {r.llx, r.ury, r.urx, r.ury, r.llx, r.lly, r.urx, r.lly};
        DefaultAppearanceHandle da = appearance_of(q, d.getKey("/DA"));
        std::string text = text_of(d, "/OverlayText"), overlay;
        int fill = apply_fill_of(q, d);
        std::vector<std::array<double, 4>> areas;
        for (size_t i = 0; i + 7 < v.size(); i += 8) {
            auto [x0, x1] = std::minmax({v[i], v[i + 2], v[i + 4], v[i + 6]});
            auto [y0, y1] = std::minmax({v[i + 1], v[i + 3], v[i + 5], v[i + 7]});
            areas.push_back({x0, y0, x1, y1});
            if (fill >= 0) overlay += colour_op(fill, "rg") + num(x0) + " " + num(y0) + " " + num(x1 - x0) + " " + num(y1 - y0) + " re\nf\n";
            if (!text.empty()) overlay += text_block(text, x0, y0, x1, y1, da.text_size > 0 ? da.text_size : 12, alignment_of(d), da.text_color);
        }
        QPDFObjectHandle res = QPDFObjectHandle::parse("<< /Font << >> >>");
        set_f0(res.getKey("/Font"), da.font);
        redact_content(page, areas, new_form(q, overlay, QPDFPageObjectHelper(page.obj).getMediaBox(true).getArrayAsRectangle(), res));
        remove_annot(page.obj.getKey("/Annots"), d);
        return 1;
    });
}

// ---------------------------------------------------------------- IconProviderCallback director

EV_API void* new_IconProviderCallback()
{
    return guard<void*>(M_Annots, nullptr, [] { return out(new IconProviderHandle); });
}

EV_API void IconProviderCallback_director_connect(void* self, decltype(IconProviderFns::release) release,
                                                  decltype(IconProviderFns::get_provider_id) get_provider_id,
                                                  decltype(IconProviderFns::get_provider_version) get_provider_version,
                                                  decltype(IconProviderFns::has_icon) has_icon,
                                                  decltype(IconProviderFns::can_change_color) can_change_color,
                                                  decltype(IconProviderFns::get_icon) get_icon,
                                                  decltype(IconProviderFns::get_shading_color) get_shading_color,
                                                  decltype(IconProviderFns::get_display_width) get_display_width,
                                                  decltype(IconProviderFns::get_display_height) get_display_height)
{
    guard_void(M_Annots, [&] {
        *as<IconProviderHandle>(self)->fns = IconProviderFns{release, get_provider_id, get_provider_version, has_icon, can_change_color,
                                                             get_icon, get_shading_color, get_display_width, get_display_height};
    });
}

EV_API void delete_IconProviderCallback(void* p) { destroy(p); }

EV_API void IconProviderCallback_Release(void* self)
{
    guard_void(M_Annots, [&] { as<IconProviderHandle>(self)->fns->release(); });
}

// Each member reaches the host's object (the director's delegate `f`); its SwigExplicit twin runs
// the base class: the engine's own icons.
#define EV_ICON_PROVIDER(R, Member, Params, Host, Base)                                                            \
    EV_API R IconProviderCallback_##Member Params                                                                  \
    {                                                                                                              \
        return guard<R>(M_Annots, {}, [&] {                                                                       \
            IconProviderFns& f = *as<IconProviderHandle>(self)->fns;                                               \
            return Host;                                                                                           \
        });                                                                                                        \
    }                                                                                                              \
    EV_API R IconProviderCallback_##Member##SwigExplicitIconProviderCallback Params                                \
    {                                                                                                              \
        return guard<R>(M_Annots, {}, [&]() -> R { return Base; });                                               \
    }
#define EV_ICON (void* self, int32_t annot_type, const char16_t* icon_name)
#define EV_NAME annot_type, utf8(icon_name).c_str()
EV_ICON_PROVIDER(char16_t*, GetProviderID, (void* self), dup_utf16(take(f.get_provider_id())), dup_utf16("Evviria"))
EV_ICON_PROVIDER(char16_t*, GetProviderVersion, (void* self), dup_utf16(take(f.get_provider_version())), dup_utf16("1.0"))
EV_ICON_PROVIDER(int32_t, HasIcon, EV_ICON, f.has_icon(EV_NAME), base_has_icon(annot_type, utf8(icon_name)))
EV_ICON_PROVIDER(int32_t, CanChangeColor, EV_ICON, f.can_change_color(EV_NAME), base_has_icon(annot_type, utf8(icon_name)))
EV_ICON_PROVIDER(void*, GetIcon, (void* self, int32_t annot_type, const char16_t* icon_name, uint32_t color),
                 host_icon(f.get_icon(EV_NAME, color)), base_icon(annot_type, utf8(icon_name), color))
EV_ICON_PROVIDER(int32_t, GetShadingColor,
                 (void* self, int32_t annot_type, const char16_t* icon_name, int32_t referenced_color, int32_t shading_index, void* out_shading_color),
                 f.get_shading_color(EV_NAME, referenced_color, shading_index, out_shading_color),
                 base_shading(annot_type, utf8(icon_name), referenced_color, out_shading_color))
EV_ICON_PROVIDER(float, GetDisplayWidth, EV_ICON, f.get_display_width(EV_NAME), base_size(annot_type, true))
EV_ICON_PROVIDER(float, GetDisplayHeight, EV_ICON, f.get_display_height(EV_NAME), base_size(annot_type, false))
#undef EV_NAME
#undef EV_ICON
#undef EV_ICON_PROVIDER
