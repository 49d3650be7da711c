// Stand-in for the Evviria SDK's native engine: evviria::pdf::PDFPage and PageBasicInfo.
// A page is its page dictionary in the qpdf document: width and height come from its
// CropBox (else MediaBox), rotation from /Rotate (both inherited through the page tree);
// SetSize and SetRotation write those keys. Parsing a page (StartParse) parses each of
// its content streams in turn with qpdf's content-stream parser, one stream per step.

#include "engine.h"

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

EV_API void delete_PDFPage(void* p) { destroy(p); }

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
