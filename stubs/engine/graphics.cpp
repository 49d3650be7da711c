// Stand-in for the Evviria SDK's native engine: evviria::pdf::graphics (GraphicsObject,
// TextObject, ImageObject), a page's graphics objects (GraphicsObjects entry points on
// PDFPage) and evviria::common::Image.
//
// A page's graphics objects are what its content stream holds: text objects (BT..ET),
// paths (construction up to the painting operator), images (Do of an image XObject, inline
// images BI..EI), shadings (sh) and form XObjects (Do of a form), in content order; the
// content between them (graphics state, clipping, marked content) is kept as it is. The
// list of a parsed page is built on first use and kept with the document; positions are
// ids of list entries (0: none). GenerateContent writes the list back as the page's content,
// making the content of new or changed objects: a text object is shown in Helvetica
// (WinAnsiEncoding, 12 pt) at its matrix, an image object paints its image XObject under
// its matrix. An Image is a BMP file (uncompressed 24/32-bit) decoded into RGB samples.

#include "objects.h"

#include <qpdf/Buffer.hh>
#include <qpdf/Pl_Buffer.hh>
#include <qpdf/QUtil.hh>

#include <cstring>
#include <fstream>
#include <iterator>
#include <mutex>

namespace ev {

namespace {

enum GfxType { g_All = 0, g_Text = 1, g_Path = 2, g_Image = 3, g_Shading = 4, g_Form = 5 };

struct GfxHandle : Handle {
    int type = 0;
    std::string raw;        // the object's content bytes (parsed, or made by GenerateContent)
    std::string text;       // text objects: UTF-8
    bool dirty = false;     // content to be made from the fields by GenerateContent
    double m[6] = {1, 0, 0, 1, 0, 0};
    std::weak_ptr<DocCore> doc;        // image objects: the document of their XObject
    QPDFObjectHandle xobject;          // image objects: the image XObject stream
};

struct Seg {
    long id = 0;                       // 0: content between objects
    std::string raw;                   // id 0
    std::unique_ptr<GfxHandle> obj;    // id != 0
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

// Parser callbacks building the item list of a content stream.
struct Collector : QPDFObjectHandle::ParserCallbacks {
    const std::string& data;
    QPDFObjectHandle xobjects;  // the content's /Resources /XObject (may be null)
    std::vector<ContentItem> items;

    size_t operand_start = std::string::npos;
    std::vector<QPDFObjectHandle> operands;
    enum { None, Text, Path, Inline } mode = None;
    size_t object_start = 0;
    std::string text;
    bool have_line_y = false;
    double line_y = 0;

    Collector(const std::string& d, QPDFObjectHandle x) : data(d), xobjects(x) {}

    void raw(size_t start, size_t end)
    {
        std::string s = data.substr(start, end - start);
        if (!items.empty() && items.back().type == 0) {
            items.back().raw += "\n" + s;
        } else {
            ContentItem it;
            it.raw = s;
            items.push_back(it);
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
                if (op == "n")
                    raw(object_start, end);  // a clipping path only: no object
                else
                    object(g_Path, object_start, end);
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

// ---------------------------------------------------------------- page lists

PageList* page_list(PageHandle& p, bool build)
{
    if (!p.doc->parsed_pages.count(p.obj.getObjGen())) return nullptr;  // not parsed
    GfxStore& store = doc_extra<GfxStore>(p.doc, "graphics");
    std::lock_guard<std::mutex> lock(g_gfx_mu);
    auto it = store.pages.find(p.obj.getObjGen());
    if (it != store.pages.end()) return &it->second;
    if (!build) return nullptr;
    PageList& list = store.pages[p.obj.getObjGen()];
    for (ContentItem& item : parse_content(p.obj)) {
        Seg s;
        if (item.type == 0) {
            s.raw = item.raw;
        } else {
            s.id = list.next_id++;
            s.obj.reset(new GfxHandle);
            s.obj->type = item.type;
            s.obj->raw = item.raw;
            s.obj->text = item.text;
            s.obj->xobject = item.xobject;
            s.obj->doc = p.doc;
        }
        list.segs.push_back(std::move(s));
    }
    return &list;
}

PageList* list_of(void* page)
{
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

std::string matrix_ops(const double* m)
{
    return num(m[0]) + " " + num(m[1]) + " " + num(m[2]) + " " + num(m[3]) + " " + num(m[4]) + " " + num(m[5]);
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

bool same_font(QPDFObjectHandle a, QPDFObjectHandle)
{
    return a.isDictionary() && a.getKey("/Subtype").isNameAndEquals("/Type1") &&
           a.getKey("/BaseFont").isNameAndEquals("/Helvetica") &&
           a.getKey("/Encoding").isNameAndEquals("/WinAnsiEncoding");
}

bool same_object(QPDFObjectHandle a, QPDFObjectHandle b)
{
    return a.isIndirect() && b.isIndirect() && a.getObjGen() == b.getObjGen();
}

std::string make_content(GfxHandle& g, QPDF& q, QPDFObjectHandle resources)
{
    if (g.type == g_Text) {
        QPDFObjectHandle font = QPDFObjectHandle::parse("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica "
                                                        "/Encoding /WinAnsiEncoding >>");
        std::string f = resource_name(resources, "/Font", "FEv", font, same_font);
        std::string shown = QUtil::utf8_to_win_ansi(g.text, '?');
        return "BT\n" + f + " 12 Tf\n" + matrix_ops(g.m) + " Tm\n" +
               QPDFObjectHandle::newString(shown).unparse() + " Tj\nET";
    }
    if (g.type == g_Image) {
        if (!g.xobject.isInitialized()) fail(e_ErrInvalidData, "an image object has no image");
        QPDFObjectHandle x = adopt(q, g.xobject);
        std::string name = resource_name(resources, "/XObject", "ImEv", x, same_object);
        return "q\n" + matrix_ops(g.m) + " cm\n" + name + " Do\nQ";
    }
    return g.raw;
}

// ---------------------------------------------------------------- images

struct ImageHandle : Handle {
    int type = 0;          // evviria.common.ImageType
    int width = 0, height = 0;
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

ImageHandle& image_of(void* p, const char* param = "this") { return *as<ImageHandle>(p, param); }

GfxHandle& gfx_of(void* p, const char* param = "this") { return *as<GfxHandle>(p, param); }

}  // namespace

std::vector<ContentItem> parse_content(QPDFObjectHandle content)
{
    QPDFPageObjectHelper ph(content);
    Pl_Buffer buf("page content");
    ph.pipeContents(&buf);
    std::shared_ptr<Buffer> b = buf.getBufferSharedPointer();
    std::string data = b ? std::string(reinterpret_cast<const char*>(b->getBuffer()), b->getSize()) : "";
    QPDFObjectHandle res = resources_of(content);
    Collector c(data, res.isDictionary() ? res.getKey("/XObject") : QPDFObjectHandle());
    if (!data.empty()) ph.parseContents(&c);
    return c.items;
}

std::string page_text(QPDFObjectHandle page)
{
    std::string text;
    for (const ContentItem& it : parse_content(page)) {
        if (it.type != g_Text || it.text.empty()) continue;
        if (!text.empty()) text += "\r\n";
        text += it.text;
    }
    return text;
}

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- Image

EV_API void* new_Image__SWIG_1(const char16_t* path)
{
    return guard<void*>(M_Common, nullptr, [&] {
        if (!path) fail_null("path");
        std::ifstream f(utf8(path), std::ios::binary);
        if (!f) fail(e_ErrFile, "cannot open the image file " + utf8(path));
        std::string b((std::istreambuf_iterator<char>(f)), std::istreambuf_iterator<char>());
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
    });
}

EV_API void delete_Image(void* p) { destroy(p); }

EV_API int32_t Image_GetFrameCount(void* self)
{
    return guard<int32_t>(M_Common, 0, [&] { return image_of(self).rgb.empty() ? 0 : 1; });
}

QPDFObjectHandle ev::image_stream(QPDF& q, void* image, int frame_index)
{
    ImageHandle& img = image_of(image, "image");
    if (frame_index < 0 || frame_index >= (img.rgb.empty() ? 0 : 1))
        fail_range("frame_index", "frame " + std::to_string(frame_index) + " is not in the image");
    QPDFObjectHandle x = q.newStream(img.rgb);
    x.getDict().replaceKey("/Type", QPDFObjectHandle::newName("/XObject"));
    x.getDict().replaceKey("/Subtype", QPDFObjectHandle::newName("/Image"));
    x.getDict().replaceKey("/Width", QPDFObjectHandle::newInteger(img.width));
    x.getDict().replaceKey("/Height", QPDFObjectHandle::newInteger(img.height));
    x.getDict().replaceKey("/ColorSpace", QPDFObjectHandle::newName("/DeviceRGB"));
    x.getDict().replaceKey("/BitsPerComponent", QPDFObjectHandle::newInteger(8));
    return x;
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
    auto* g = dynamic_cast<GfxHandle*>(static_cast<Handle*>(self));
    return self && g && g->type == g_Text ? self : nullptr;
}

EV_API void* GraphicsObject_GetImageObject(void* self)
{
    auto* g = dynamic_cast<GfxHandle*>(static_cast<Handle*>(self));
    return self && g && g->type == g_Image ? self : nullptr;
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
        ImageHandle& img = image_of(image, "image");
        int frames = img.rgb.empty() ? 0 : 1;
        if (frame_index < 0 || frame_index >= frames)
            fail_range("frame_index", "frame " + std::to_string(frame_index) + " of an image with " +
                                          std::to_string(frames) + " frame(s)");
        DocPtr doc = g.doc.lock();
        if (!doc) fail(e_ErrHandle, "the document of this image object is gone");
        QPDFObjectHandle x = doc->q().newStream(img.rgb);
        QPDFObjectHandle dict = x.getDict();
        dict.replaceKey("/Type", QPDFObjectHandle::newName("/XObject"));
        dict.replaceKey("/Subtype", QPDFObjectHandle::newName("/Image"));
        dict.replaceKey("/Width", QPDFObjectHandle::newInteger(img.width));
        dict.replaceKey("/Height", QPDFObjectHandle::newInteger(img.height));
        dict.replaceKey("/ColorSpace", QPDFObjectHandle::newName("/DeviceRGB"));
        dict.replaceKey("/BitsPerComponent", QPDFObjectHandle::newInteger(8));
        g.xobject = x;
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
        PageHandle* p = as<PageHandle>(self);
        PageList* l = page_list(*p, true);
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
        QPDF& q = p->doc->q();
        QPDFPageObjectHelper ph(p->obj);
        QPDFObjectHandle resources = ph.getAttribute("/Resources", true);
        if (!resources.isDictionary()) {
            resources = QPDFObjectHandle::newDictionary();
            p->obj.replaceKey("/Resources", resources);
        }
        std::string content;
        for (Seg& s : l->segs) {
            if (s.id) {
                if (s.obj->dirty) {
                    s.obj->raw = make_content(*s.obj, q, resources);
                    s.obj->dirty = false;
                }
                content += s.obj->raw;
            } else {
                content += s.raw;
            }
            content += "\n";
        }
        p->obj.replaceKey("/Contents", q.newStream(content));
        return 1;
    });
}
