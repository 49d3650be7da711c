// Stand-in for the Evviria SDK's native engine: evviria::pdf::PDFPage and PageBasicInfo.
// A page is its page dictionary in the qpdf document: width and height come from its
// CropBox (else MediaBox), rotation from /Rotate (both inherited through the page tree);
// SetSize and SetRotation write those keys, SetBox the page boundaries (PDF 32000-1:2008, 14.11.2).
// Flattening draws each annotation's normal appearance into the page content as a form XObject
// and removes the annotation (a widget also from its form field); a thumbnail is the page's
// /Thumb image (8-bit DeviceGray or DeviceRGB; written as DeviceRGB). Parsing a page (StartParse) parses each of
// its content streams in turn with qpdf's content-stream parser, one stream per step.

#include "annots.h"
#include "geometry.h"
#include "objects.h"
#include "render.h"

#include <qpdf/Buffer.hh>
#include <qpdf/QPDFAnnotationObjectHelper.hh>

#include <cmath>

namespace ev {

namespace {

struct PageBasicInfoHandle : Handle {
    PageGeometry g;
};

// Counts what the content parser finds; a page that fails to parse fails the step.
struct ContentCounter : QPDFObjectHandle::ParserCallbacks {
    size_t operators = 0, operands = 0;
    void handleObject(QPDFObjectHandle obj) override
    {
        if (obj.isOperator())
            ++operators;
        else
            ++operands;
    }
    void handleEOF() override {}
};

void set_size(void* self, float width, float height)
{
    PageHandle* p = as<PageHandle>(self);
    if (!(width > 0) || !(height > 0)) fail_arg("width", "page width and height must be positive");
    QPDFObjectHandle::Rectangle r(0, 0, width, height);
    QPDFPageObjectHelper ph(p->obj);
    bool has_crop = !ph.getAttribute("/CropBox", false).isNull();
    p->obj.replaceKey("/MediaBox", QPDFObjectHandle::newFromRectangle(r));
    if (has_crop) p->obj.replaceKey("/CropBox", QPDFObjectHandle::newFromRectangle(r));
}

// PageBoxType values: e_MediaBox, e_CropBox, e_TrimBox, e_ArtBox, e_BleedBox.
const char* box_key(int box_type)
{
    static const char* const keys[] = {"/MediaBox", "/CropBox", "/TrimBox", "/ArtBox", "/BleedBox"};
    if (box_type < 0 || box_type > 4) fail_range("box_type", "unknown page box type " + std::to_string(box_type));
    return keys[box_type];
}

// Takes `node` (a widget, or a field whose last widget went) out of the form: out of its
// parent's /Kids, or of the form's /Fields at the top.
void remove_form_node(QPDF& q, QPDFObjectHandle node)
{
    QPDFObjectHandle parent = node.getKey("/Parent");
    QPDFObjectHandle list = parent.isDictionary() ? parent.getKey("/Kids") : q.getRoot().getKey("/AcroForm").getKeyIfDict("/Fields");
    if (!list.isArray()) return;
    for (int i = list.getArrayNItems() - 1; i >= 0; --i)
        if (list.getArrayItem(i).isSameObjectAs(node)) list.eraseItem(i);
    if (parent.isDictionary() && list.getArrayNItems() == 0) remove_form_node(q, parent);
}

// Draws the page's annotations (only `only` when it is one) into its content and removes them;
// returns how many were drawn.
size_t flatten(PageHandle* p, bool for_display, int options, QPDFObjectHandle only)
{
    QPDF& q = p->doc->q();
    QPDFObjectHandle annots = p->obj.getKey("/Annots");
    if (!annots.isArray()) return 0;
    QPDFPageObjectHelper ph(p->obj);
    QPDFObjectHandle resources = ph.getAttribute("/Resources", true);
    if (!resources.isDictionary()) {
        p->obj.replaceKey("/Resources", QPDFObjectHandle::newDictionary());
        resources = p->obj.getKey("/Resources");
    }
    resources.mergeResources(QPDFObjectHandle::parse("<< /XObject << >> >>"));
    int rotate = page_geometry(p->obj).rotation * 90, next = 0;
    int required = for_display ? 0 : an_print, forbidden = an_invisible | an_hidden | (for_display ? an_no_view : 0);
    std::string content;
    std::set<QPDFObjGen> flattened;
    QPDFObjectHandle kept = QPDFObjectHandle::newArray();
    for (QPDFObjectHandle annot : annots.getArrayAsVector()) {
        QPDFAnnotationObjectHelper ah(annot);
        bool widget = annot.getKey("/Subtype").isNameAndEquals("/Widget");
        QPDFObjectHandle ap = ah.getAppearanceStream("/N");
        if ((options & (widget ? 2 : 1)) || !ap.isStream() || (only.isInitialized() && !annot.isSameObjectAs(only))) {
            kept.appendItem(annot);
            continue;
        }
        std::string name = resources.getUniqueResourceName("/Fxo", next);
        std::string drawn = ah.getPageContentForAppearance(name, rotate, required, forbidden);
        if (!drawn.empty()) resources.getKey("/XObject").replaceKey(name, ap);
        content += drawn;
        flattened.insert(annot.getObjGen());
        if (widget) remove_form_node(q, annot);
    }
    QPDFObjectHandle remaining = QPDFObjectHandle::newArray();
    for (QPDFObjectHandle annot : kept.getArrayAsVector())  // popups go with their flattened markup
        if (!(annot.getKey("/Subtype").isNameAndEquals("/Popup") && flattened.count(annot.getKey("/Parent").getObjGen())))
            remaining.appendItem(annot);
    if (remaining.getArrayNItems()) p->obj.replaceKey("/Annots", remaining); else p->obj.removeKey("/Annots");
    if (!content.empty()) {
        ph.addPageContents(q.newStream("q\n"), true);
        ph.addPageContents(q.newStream("\nQ\n" + content), false);
    }
    return flattened.size();
}

// The handle of the page's entry `key` (inherited through the page tree for /Resources, /MediaBox,
// /CropBox and /Rotate); NULL when the page has none.
void* page_entry(void* self, const std::string& key)
{
    return guard<void*>(M_PDF, nullptr, [&]() -> void* {
        PageHandle* p = as<PageHandle>(self);
        QPDFObjectHandle o = QPDFPageObjectHelper(p->obj).getAttribute(key, false);
        return o.isNull() ? nullptr : object_handle(p->doc, o);
    });
}

// Whether resources paint with transparency (PDF 32000-1:2008, 11): an ExtGState with a constant
// alpha below 1, a soft mask or a blend mode other than Normal, an image with a soft mask, a
// transparency group, or a form whose resources do.
bool transparent(QPDFObjectHandle resources, std::set<QPDFObjGen>& seen)
{
    if (!resources.isDictionary()) return false;
    QPDFObjectHandle states = resources.getKey("/ExtGState"), xobjects = resources.getKey("/XObject");
    for (const std::string& k : states.isDictionary() ? states.getKeys() : std::set<std::string>()) {
        QPDFObjectHandle gs = states.getKey(k), bm = gs.getKeyIfDict("/BM");
        for (const char* a : {"/CA", "/ca"})
            if (gs.getKeyIfDict(a).isNumber() && gs.getKeyIfDict(a).getNumericValue() < 1) return true;
        if (gs.getKeyIfDict("/SMask").isDictionary() || (bm.isName() && !bm.isNameAndEquals("/Normal") && !bm.isNameAndEquals("/Compatible")))
            return true;
    }
    for (const std::string& k : xobjects.isDictionary() ? xobjects.getKeys() : std::set<std::string>()) {
        QPDFObjectHandle x = xobjects.getKey(k);
        if (!x.isStream() || !seen.insert(x.getObjGen()).second) continue;
        QPDFObjectHandle d = x.getDict();
        if (d.getKey("/SMask").isStream() || d.getKey("/Group").getKeyIfDict("/S").isNameAndEquals("/Transparency") ||
            transparent(d.getKey("/Resources"), seen))
            return true;
    }
    return false;
}

}  // namespace

bool paper_size(int size, float& w, float& h)
{
    static const float mm[][2] = {{420, 594}, {297, 420}, {210, 297}, {148, 210}, {105, 148},
                                  {500, 707}, {353, 500}, {250, 353}, {176, 250}, {125, 176}};
    if (size == 1) { w = 8.5f * 72; h = 11 * 72; return true; }
    if (size == 2) { w = 8.5f * 72; h = 14 * 72; return true; }
    if (size < 3 || size > 12) return false;
    w = mm[size - 3][0] * 72.0f / 25.4f;
    h = mm[size - 3][1] * 72.0f / 25.4f;
    return true;
}

PageGeometry page_geometry(QPDFObjectHandle page)
{
    QPDFPageObjectHelper ph(page);
    PageGeometry g{612, 792, 0};  // US Letter when the page has no usable box
    QPDFObjectHandle box = ph.getCropBox(false, false);
    if (box.isRectangle()) {
        QPDFObjectHandle::Rectangle r = box.getArrayAsRectangle();
        g.width = float(std::fabs(r.urx - r.llx));
        g.height = float(std::fabs(r.ury - r.lly));
    }
    QPDFObjectHandle rot = ph.getAttribute("/Rotate", false);
    if (rot.isNumber()) {
        long deg = std::lround(rot.getNumericValue());
        deg = ((deg % 360) + 360) % 360;
        g.rotation = int(deg / 90);
    }
    return g;
}

void* new_page_basic_info(const PageGeometry& g)
{
    auto* h = new PageBasicInfoHandle;
    h->g = g;
    return out(h);
}

}  // namespace ev

using namespace ev;

EV_API void* new_PDFPage__SWIG_0(void* document, void* page_dict)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocPtr doc = as<DocHandle>(document, "document")->doc;
        return out(new PageHandle(doc, object_of(page_dict, "page_dict").obj));
    });
}

EV_API void* new_PDFPage__SWIG_1(void* other)
{
    return guard<void*>(M_PDF, nullptr, [&] { return out(new PageHandle(*as<PageHandle>(other, "other"))); });
}

EV_API void delete_PDFPage(void* p) { destroy(p); }

EV_API void* PDFPage_GetDocument(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] { return out(new DocHandle(as<PageHandle>(self)->doc)); });
}

EV_API void* PDFPage_GetAnnots(void* self) { return page_entry(self, "/Annots"); }
EV_API void* PDFPage_GetResources(void* self) { return page_entry(self, "/Resources"); }
EV_API void* PDFPage_GetContents(void* self) { return page_entry(self, "/Contents"); }
EV_API void* PDFPage_GetThumb(void* self) { return page_entry(self, "/Thumb"); }
EV_API void* PDFPage_GetInheritedAttribute(void* self, const char16_t* name) { return page_entry(self, "/" + utf8(name)); }

// /UserUnit: the size of a user space unit in 1/72 inch (default 1).
EV_API float PDFPage_GetUserUnitSize(void* self)
{
    return guard<float>(M_PDF, 0.0f, [&] {
        QPDFObjectHandle u = as<PageHandle>(self)->obj.getKey("/UserUnit");
        return u.isNumber() ? float(u.getNumericValue()) : 1.0f;
    });
}

EV_API void PDFPage_SetUserUnitSize(void* self, float user_unit)
{
    guard_void(M_PDF, [&] { as<PageHandle>(self)->obj.replaceKey("/UserUnit", QPDFObjectHandle::newReal(user_unit, 4)); });
}

// A transparency group page, or resources that paint with transparency.
EV_API int32_t PDFPage_HasTransparency(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        PageHandle* p = as<PageHandle>(self);
        std::set<QPDFObjGen> seen;
        return p->obj.getKey("/Group").getKeyIfDict("/S").isNameAndEquals("/Transparency") ||
               transparent(QPDFPageObjectHelper(p->obj).getAttribute("/Resources", false), seen);
    });
}

// The stand-in keeps no render cache: there is nothing to clear. The wrapper does not check for errors.
EV_API void PDFPage_ClearRenderCache(void* self) {}

EV_API float PDFPage_GetWidth(void* self)
{
    return guard<float>(M_PDF, 0.0f, [&] { return page_geometry(as<PageHandle>(self)->obj).width; });
}

EV_API float PDFPage_GetHeight(void* self)
{
    return guard<float>(M_PDF, 0.0f, [&] { return page_geometry(as<PageHandle>(self)->obj).height; });
}

EV_API int32_t PDFPage_GetRotation(void* self)
{
    return guard<int32_t>(M_PDF, 4, [&] { return page_geometry(as<PageHandle>(self)->obj).rotation; });
}

EV_API void PDFPage_SetRotation(void* self, int32_t rotate)
{
    guard_void(M_PDF, [&] {
        PageHandle* p = as<PageHandle>(self);
        if (rotate < 0 || rotate > 3) fail_range("rotate", "rotation " + std::to_string(rotate) + " is not 0..3");
        p->obj.replaceKey("/Rotate", QPDFObjectHandle::newInteger(rotate * 90));
    });
}

EV_API void PDFPage_SetSize__SWIG_0(void* self, float width, float height)
{
    guard_void(M_PDF, [&] { set_size(self, width, height); });
}

EV_API void PDFPage_SetSize__SWIG_1(void* self, int32_t size)
{
    guard_void(M_PDF, [&] {
        float w, h;
        if (!paper_size(size, w, h)) fail_range("size", "unknown paper size " + std::to_string(size));
        set_size(self, w, h);
    });
}

EV_API void* PDFPage_GetBox(void* self, int32_t box_type)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        QPDFPageObjectHelper ph(as<PageHandle>(self)->obj);
        box_key(box_type);
        // the boxes a page does not give default to the crop box, the crop box to the media box
        QPDFObjectHandle box = box_type == 0 ? ph.getMediaBox() : box_type == 1 ? ph.getCropBox()
                             : box_type == 2 ? ph.getTrimBox() : box_type == 3 ? ph.getArtBox() : ph.getBleedBox();
        return new_rectf(box);
    });
}

EV_API void PDFPage_SetBox(void* self, int32_t box_type, void* box)
{
    guard_void(M_PDF, [&] {
        PageHandle* p = as<PageHandle>(self);
        const char* key = box_key(box_type);
        RectFHandle* r = as<RectFHandle>(box, "box");
        if (!(r->right > r->left) || !(r->top > r->bottom)) fail_arg("box", "the box is empty");
        p->obj.replaceKey(key, QPDFObjectHandle::newFromRectangle(QPDFObjectHandle::Rectangle(r->left, r->bottom, r->right, r->top)));
    });
}

// FlattenOptions: e_FlattenNoAnnot = 1 keeps the annotations, e_FlattenNoFormControl = 2 the widgets.
// For display, what is hidden or not to be viewed is dropped; for print, what is not to be printed.
EV_API int32_t PDFPage_Flatten(void* self, int32_t for_display, int32_t options)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        flatten(as<PageHandle>(self), for_display, options, QPDFObjectHandle());
        return 1;
    });
}

// One annotation flattened as for display; false when it is not on the page or has no appearance.
EV_API int32_t PDFPage_FlattenAnnot(void* self, void* annot)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        return int32_t(flatten(as<PageHandle>(self), true, 0, annot_of(annot, "annot").obj));
    });
}

// The page's thumbnail image as a 24-bit bitmap; an empty bitmap when the page has none.
EV_API void* PDFPage_LoadThumbnail(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        return out(new BitmapHandle(image_bitmap(as<PageHandle>(self)->obj.getKey("/Thumb"))));
    });
}

// The bitmap as the page's /Thumb: an 8-bit DeviceRGB image, its rows top first (as LoadThumbnail reads it).
EV_API void PDFPage_SetThumbnail(void* self, void* thumbnail)
{
    guard_void(M_PDF, [&] {
        PageHandle* p = as<PageHandle>(self);
        Canvas canvas{as<BitmapHandle>(thumbnail, "thumbnail")->bmp};
        if (!canvas.bmp->data) fail_arg("thumbnail", "the bitmap is empty");
        std::string rgb;
        for (int y = 0; y < canvas.bmp->height; ++y)
            for (int x = 0; x < canvas.bmp->width; ++x) {
                Rgba c = canvas.pixel(x, y);
                for (double v : {c.r, c.g, c.b}) rgb += char(std::lround(v * 255));
            }
        QPDFObjectHandle thumb = p->doc->q().newStream(rgb);
        thumb.getDict().replaceKey("/Width", QPDFObjectHandle::newInteger(canvas.bmp->width));
        thumb.getDict().replaceKey("/Height", QPDFObjectHandle::newInteger(canvas.bmp->height));
        thumb.getDict().replaceKey("/ColorSpace", QPDFObjectHandle::newName("/DeviceRGB"));
        thumb.getDict().replaceKey("/BitsPerComponent", QPDFObjectHandle::newInteger(8));
        p->obj.replaceKey("/Thumb", thumb);
    });
}

EV_API int32_t PDFPage_GetIndex(void* self)
{
    return guard<int32_t>(M_PDF, -1, [&] {
        PageHandle* p = as<PageHandle>(self);
        return page_index(p->doc->q(), p->obj);
    });
}

EV_API int32_t PDFPage_IsParsed(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        PageHandle* p = as<PageHandle>(self);
        return p->doc->parsed_pages.count(p->obj.getObjGen()) ? 1 : 0;
    });
}

EV_API void* PDFPage_StartParse(void* self, int32_t flags, void* pause, int32_t is_reparse)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        PageHandle* p = as<PageHandle>(self);
        PauseHandle* ph = as_opt<PauseHandle>(pause, "pause");
        struct Job {
            DocPtr doc;
            QPDFObjectHandle page;
            std::vector<QPDFObjectHandle> contents;
            size_t next = 0;
            bool skip = false;
        };
        auto job = std::make_shared<Job>();
        job->doc = p->doc;
        job->page = p->obj;
        job->skip = !is_reparse && p->doc->parsed_pages.count(p->obj.getObjGen());
        if (!job->skip) {
            job->doc->parsed_pages.erase(p->obj.getObjGen());
            drop_list(*p);
            job->contents = QPDFPageObjectHelper(p->obj).getPageContents();
        }
        auto prog = std::make_unique<Progressive>();
        prog->pause = ph ? ph->fns : nullptr;
        prog->step = [job](Progressive& self) {
            if (!job->skip && job->next < job->contents.size()) {
                ContentCounter counter;
                QPDFObjectHandle::parseContentStream(job->contents[job->next], &counter);
                ++job->next;
                self.rate = int(job->next * 100 / (job->contents.size() + 1));
                if (job->next < job->contents.size()) return false;
            }
            job->doc->parsed_pages.insert(job->page.getObjGen());
            return true;
        };
        return start_progressive(std::move(prog));
    });
}

// ---------------------------------------------------------------- PageBasicInfo
// The wrappers of these accessors do not check for a pending exception: they never raise.

EV_API float PageBasicInfo_width_get(void* self)
{
    auto* h = dynamic_cast<PageBasicInfoHandle*>(static_cast<Handle*>(self));
    return self && h ? h->g.width : 0.0f;
}

EV_API float PageBasicInfo_height_get(void* self)
{
    auto* h = dynamic_cast<PageBasicInfoHandle*>(static_cast<Handle*>(self));
    return self && h ? h->g.height : 0.0f;
}

EV_API int32_t PageBasicInfo_rotation_get(void* self)
{
    auto* h = dynamic_cast<PageBasicInfoHandle*>(static_cast<Handle*>(self));
    return self && h ? h->g.rotation : 4;
}

EV_API void delete_PageBasicInfo(void* p) { destroy(p); }

namespace {
PageBasicInfoHandle* basic_info(void* self) { return dynamic_cast<PageBasicInfoHandle*>(static_cast<Handle*>(self)); }
}  // namespace

EV_API void* new_PageBasicInfo__SWIG_0(float width, float height, int32_t rotation) { return new_page_basic_info({width, height, rotation}); }
EV_API void* new_PageBasicInfo__SWIG_1() { return new_page_basic_info({0, 0, 0}); }

EV_API void* new_PageBasicInfo__SWIG_2(void* page_info)
{
    return guard<void*>(M_PDF, nullptr, [&] { return new_page_basic_info(as<PageBasicInfoHandle>(page_info, "page_info")->g); });
}

EV_API void PageBasicInfo_Set(void* self, float width, float height, int32_t rotation)
{
    if (basic_info(self)) basic_info(self)->g = {width, height, rotation};
}

EV_API void PageBasicInfo_width_set(void* self, float value) { if (basic_info(self)) basic_info(self)->g.width = value; }
EV_API void PageBasicInfo_height_set(void* self, float value) { if (basic_info(self)) basic_info(self)->g.height = value; }
EV_API void PageBasicInfo_rotation_set(void* self, int32_t value) { if (basic_info(self)) basic_info(self)->g.rotation = value; }
