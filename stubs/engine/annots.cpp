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
#include "geometry.h"

#include <array>
#include <cmath>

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

std::vector<QPDFObjectHandle> replies_of(DocObject& a)
{
    std::vector<QPDFObjectHandle> out;
    QPDFObjectHandle annots = annots_array(page_or_fail(a), false);
    if (!annots.isArray()) return out;
    for (auto& item : annots.aitems())
        if (is_reply_of(item, a.obj)) out.push_back(item);
    return out;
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
        QPDFObjectHandle::Rectangle box(std::min(r->left, r->right), std::min(r->bottom, r->top),
                                        std::max(r->left, r->right), std::max(r->bottom, r->top));
        d.replaceKey("/Rect", QPDFObjectHandle::newFromRectangle(box));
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
        // The annotation goes with its popup and the annotations that answer it
        // (replies and review states, with their popups); a popup leaves its parent.
        std::vector<QPDFObjectHandle> gone{a->obj};
        for (size_t k = 0; k < gone.size(); ++k) {
            QPDFObjectHandle popup = gone[k].getKey("/Popup");
            if (popup.isDictionary()) gone.push_back(popup);
            for (auto& item : annots.aitems()) {
                if (!item.isDictionary()) continue;
                QPDFObjectHandle irt = item.getKey("/IRT");
                if (irt.isDictionary() && same(irt, gone[k])) gone.push_back(item);
            }
        }
        QPDFObjectHandle parent = a->obj.getKey("/Parent");
        if (annot_subtype(a->obj) == e_Popup && parent.isDictionary() && same(parent.getKey("/Popup"), a->obj))
            parent.removeKey("/Popup");
        for (int i = annots.getArrayNItems() - 1; i >= 0; --i)
            for (auto& g : gone)
                if (same(annots.getArrayItem(i), g)) {
                    annots.eraseItem(i);
                    break;
                }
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
    return guard<char16_t*>(M_Annots, nullptr, [&] {
        DocObject* a = quiet(self);
        return dup_utf16(a ? text_of(a->obj, "/Contents") : "");
    });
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
    return guard<int32_t>(M_Annots, 0, [&] {
        DocObject* a = quiet(self);
        return a ? rgb_of(a->obj, "/C") : 0;
    });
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
    return guard<char16_t*>(M_Annots, nullptr, [&] {
        DocObject* a = quiet(self);
        return dup_utf16(a ? text_of(a->obj, "/T") : "");
    });
}

EV_API void Markup_SetTitle(void* self, const char16_t* title)
{
    guard_void(M_Annots, [&] { set_text(markup_of(self).obj, "/T", title); });
}

EV_API char16_t* Markup_GetSubject(void* self)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] {
        DocObject* a = quiet(self);
        return dup_utf16(a ? text_of(a->obj, "/Subj") : "");
    });
}

EV_API void Markup_SetSubject(void* self, const char16_t* subject)
{
    guard_void(M_Annots, [&] { set_text(markup_of(self).obj, "/Subj", subject); });
}

EV_API float Markup_GetOpacity(void* self)
{
    return guard<float>(M_Annots, 1.0f, [&] {
        QPDFObjectHandle ca = markup_of(self).obj.getKey("/CA");
        return ca.isNumber() ? float(ca.getNumericValue()) : 1.0f;
    });
}

EV_API void Markup_SetOpacity(void* self, float opacity)
{
    guard_void(M_Annots, [&] {
        DocObject& a = markup_of(self);
        if (!(opacity >= 0.0f && opacity <= 1.0f)) fail_range("opacity", "opacity must be within 0.0 and 1.0");
        a.obj.replaceKey("/CA", QPDFObjectHandle::newReal(double(opacity), 4));
    });
}

EV_API int32_t Markup_GetReplyCount(void* self)
{
    return guard<int32_t>(M_Annots, 0, [&] { return int32_t(replies_of(markup_of(self)).size()); });
}

EV_API void* Markup_GetReply(void* self, int32_t index)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = markup_of(self);
        std::vector<QPDFObjectHandle> replies = replies_of(a);
        if (index < 0 || size_t(index) >= replies.size())
            fail_range("index", "reply index " + std::to_string(index) + " is out of range");
        return new_annot(a.doc, replies[size_t(index)]);
    });
}

EV_API void* Markup_AddReply(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = markup_of(self);
        QPDFObjectHandle page = page_or_fail(a);
        QPDFObjectHandle d = QPDFObjectHandle::newDictionary();
        d.replaceKey("/Type", QPDFObjectHandle::newName("/Annot"));
        d.replaceKey("/Subtype", QPDFObjectHandle::newName("/Text"));
        QPDFObjectHandle rect = a.obj.getKey("/Rect");
        d.replaceKey("/Rect", rect.isRectangle() ? rect.shallowCopy()
                                                 : QPDFObjectHandle::newFromRectangle({0, 0, 0, 0}));
        d.replaceKey("/P", page);
        d.replaceKey("/IRT", a.obj);
        d = a.doc->q().makeIndirectObject(d);
        annots_array(page, true).appendItem(d);
        return new_annot(a.doc, d);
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
        DocObject& a = kind_of(self, is<e_Note>, "note");
        std::string name = utf8(icon_name);
        if (name.empty()) fail_arg("icon_name", "the icon name is empty");
        a.obj.replaceKey("/Name", QPDFObjectHandle::newName("/" + name));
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
    return guard<int32_t>(M_Annots, 0, [&] {
        QPDFObjectHandle h = kind_of(self, is<e_Link>, "link").obj.getKey("/H");
        std::string modes = "NIOPT";
        if (!h.isName() || h.getName().size() != 2) return 1;   // PDF's default: invert
        size_t i = modes.find(h.getName()[1]);
        return i == std::string::npos ? 1 : int32_t(i);
    });
}

EV_API void Link_SetHighlightingMode(void* self, int32_t mode)
{
    guard_void(M_Annots, [&] {
        DocObject& a = kind_of(self, is<e_Link>, "link");
        if (mode < 0 || mode > 4) fail_range("mode", "unknown highlighting mode " + std::to_string(mode));
        a.obj.replaceKey("/H", QPDFObjectHandle::newName(std::string("/") + "NIOPT"[mode]));
    });
}

EV_API char16_t* Screen_GetTitle(void* self)
{
    return guard<char16_t*>(M_Annots, nullptr, [&] {
        DocObject* a = quiet(self);
        return dup_utf16(a ? text_of(a->obj, "/T") : "");
    });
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

EV_API void* new_QuadPoints__SWIG_0(void* first, void* second, void* third, void* fourth)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        void* in[4] = {first, second, third, fourth};
        const char* names[4] = {"first", "second", "third", "fourth"};
        auto q = std::make_unique<QuadPointsHandle>();
        for (int i = 0; i < 4; ++i) {
            PointFHandle* pt = as<PointFHandle>(in[i], names[i]);
            q->p[i] = PointFHandle(pt->x, pt->y);
        }
        return out(q.release());
    });
}

#define EV_QUAD_GET(Name, I)                                                            \
    EV_API void* QuadPoints_##Name##_get(void* self)                                    \
    {                                                                                   \
        return guard<void*>(M_Annots, nullptr, [&] { return out(&as<QuadPointsHandle>(self)->p[I]); }); \
    }
EV_QUAD_GET(first, 0)
EV_QUAD_GET(second, 1)
EV_QUAD_GET(third, 2)
EV_QUAD_GET(fourth, 3)
#undef EV_QUAD_GET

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

EV_API void delete_QuadPointsArray(void* p) { destroy(p); }
