// Stand-in for the Evviria SDK's native engine: evviria::pdf::PDFDoc. A document is the
// PDF qpdf reads (from a path, a memory buffer or the host's FileReaderCallback) or a new
// empty one; pages are inserted, removed, moved and imported in its page tree, and it is
// saved through QPDFWriter (to a path or the host's FileWriterCallback). Save flags are
// taken and not interpreted: the sources define no values for them, a full rewrite is
// always written, in the header version SetFileVersion set (else qpdf's). Import flags and the
// layer name are taken and not interpreted. The document information (version, header, size,
// tagged, linearized, permissions) is read from the file qpdf opened.

#include "engine.h"
#include "font.h"
#include "security.h"

#include <qpdf/Buffer.hh>
#include <qpdf/QPDFWriter.hh>

#include <algorithm>
#include <cstdio>
#include <fstream>
#include <map>
#include <mutex>

namespace ev {

// ---------------------------------------------------------------- shared helpers

namespace {

// SetFileVersion: the version a save of the document writes in its header ("1.5"), by document.
std::mutex g_version_mu;
std::map<const QPDF*, std::string> g_versions;

std::string file_version(QPDF& q)
{
    std::lock_guard<std::mutex> lock(g_version_mu);
    auto it = g_versions.find(&q);
    return it != g_versions.end() ? it->second : q.getPDFVersion();
}

}  // namespace

QPDF& DocCore::q()
{
    if (!pdf) fail(e_ErrNotLoaded, "the document is not loaded");
    return *pdf;
}

DocCore::~DocCore()
{
    foreign.clear();
    if (pdf) {
        std::lock_guard<std::mutex> lock(g_version_mu);
        g_versions.erase(pdf.get());
    }
    pdf.reset();  // the reader input goes with it
    if (reader) reader->release_once();
}

DocHandle::~DocHandle()
{
    if (counted && --doc->handles == 0) notify_doc(e_DocWillDestroy, doc.get());
}

DocCore& doc_of(void* pdfdoc, const char* param) { return *as<DocHandle>(pdfdoc, param)->doc; }

std::shared_ptr<QPDF> open_pdf_file(const std::string& path, const std::string& password)
{
    auto q = std::make_shared<QPDF>();
    q->setSuppressWarnings(true);
    q->processFile(path.c_str(), password.c_str());
    q->getAllPages();  // reads the page tree: a broken one fails here
    return q;
}

int load_document(DocCore& d, const std::string& password)
{
    if (d.loaded()) return e_ErrSuccess;
    bool events = d.source != DocCore::Source::New;
    if (events) notify_doc(e_DocWillOpen);
    int code = e_ErrSuccess;
    try {
        if (d.reader) d.reader->data_not_ready = false;
        auto q = std::make_shared<QPDF>();
        q->setSuppressWarnings(true);
        if (!security_open(d, *q, password)) switch (d.source) {
        case DocCore::Source::New:
            q->emptyPDF();
            break;
        case DocCore::Source::Path:
            q->processFile(d.path.c_str(), password.c_str());
            break;
        case DocCore::Source::Memory:
            q->processMemoryFile("memory buffer", d.memory->data(), d.memory->size(), password.c_str());
            break;
        case DocCore::Source::Reader:
            q->processInputSource(reader_input(d.reader), password.c_str());
            break;
        }
        q->getAllPages();
        if (d.reader && d.reader->data_not_ready) fail(e_ErrDataNotReady, "the host reader has data still to download");
        d.pdf = q;
        d.password = password;
        log("document loaded: " + std::to_string(q->getAllPages().size()) + " page(s)");
    } catch (...) {
        std::string message;
        code = current_error_code(&message);
        log(std::string("document load failed: ") + error_name(code) + ": " + message);
    }
    if (events) notify_doc(e_DocOpened, &d, code);
    return code;
}

std::string write_pdf(QPDF& q, int /*save_flags*/)
{
    QPDFWriter w(q);
    w.setOutputMemory();
    std::string version = file_version(q);
    if (version != q.getPDFVersion()) w.forcePDFVersion(version);
    security_before_write(q, w);
    w.write();
    std::shared_ptr<Buffer> b = w.getBufferSharedPointer();
    std::string bytes(reinterpret_cast<const char*>(b->getBuffer()), b->getSize());
    security_after_write(q, bytes);
    return bytes;
}

std::vector<QPDFObjectHandle> pages_of(QPDF& q) { return q.getAllPages(); }

int page_index(QPDF& q, QPDFObjectHandle page)
{
    if (!page.isIndirect()) return -1;
    const std::vector<QPDFObjectHandle>& pages = q.getAllPages();
    QPDFObjGen og = page.getObjGen();
    for (size_t i = 0; i < pages.size(); ++i)
        if (pages[i].getObjGen() == og) return int(i);
    return -1;
}

QPDFObjectHandle page_at(QPDF& q, int index, const char* param)
{
    const std::vector<QPDFObjectHandle>& pages = q.getAllPages();
    if (index < 0 || size_t(index) >= pages.size())
        fail_range(param, "page index " + std::to_string(index) + " is out of range (page count " +
                              std::to_string(pages.size()) + ")");
    return pages[size_t(index)];
}

namespace {

// Insert `page` so that it ends up at `index` (clamped to 0..count).
void insert_page_at(QPDF& q, QPDFObjectHandle page, int index)
{
    std::vector<QPDFObjectHandle> pages = q.getAllPages();
    if (index < 0) index = 0;
    if (size_t(index) >= pages.size())
        q.addPage(page, false);
    else
        q.addPageAt(page, true, pages[size_t(index)]);
}

void* new_page(const DocPtr& doc, QPDFObjectHandle page) { return out(new PageHandle(doc, page)); }

void* insert_new_page(void* self, int index, float width, float height)
{
    DocHandle* h = as<DocHandle>(self);
    QPDF& q = h->doc->q();
    if (!(width > 0) || !(height > 0))
        fail_arg("width", "page width and height must be positive");
    QPDFObjectHandle page = QPDFObjectHandle::newDictionary();
    page.replaceKey("/Type", QPDFObjectHandle::newName("/Page"));
    page.replaceKey("/MediaBox", QPDFObjectHandle::newFromRectangle(QPDFObjectHandle::Rectangle(0, 0, width, height)));
    page.replaceKey("/Resources", QPDFObjectHandle::newDictionary());
    page = q.makeIndirectObject(page);
    insert_page_at(q, page, index);
    return new_page(h->doc, page);
}

// Save progressive: serialise, then hand the bytes to `sink` in blocks.
struct SaveJob {
    DocPtr doc;
    int flags = 0;
    bool serialised = false;
    std::string bytes;
    size_t written = 0;
};

const size_t k_write_block = 64 * 1024;

std::unique_ptr<Progressive> import_job(DocPtr doc, int dest_index, std::function<std::shared_ptr<QPDF>()> open_source,
                                        std::vector<RangeHandle::Segment> segments, std::shared_ptr<PauseFns> pause)
{
    struct Job {
        DocPtr doc;
        int dest;
        std::function<std::shared_ptr<QPDF>()> open;
        RangeHandle range;
        std::shared_ptr<QPDF> src;
        std::vector<int> indexes;
        size_t next = 0;
    };
    auto job = std::make_shared<Job>();
    job->doc = std::move(doc);
    job->open = std::move(open_source);
    job->range.segments = std::move(segments);
    QPDF& q = job->doc->q();
    int count = int(q.getAllPages().size());
    job->dest = std::max(0, std::min(dest_index, count));

    auto p = std::make_unique<Progressive>();
    p->pause = std::move(pause);
    p->step = [job](Progressive& self) {
        if (!job->src) {
            job->src = job->open();
            job->src->pushInheritedAttributesToPage();
            job->indexes = job->range.indexes(int(job->src->getAllPages().size()));
            if (job->src.get() != job->doc->pdf.get()) job->doc->foreign.push_back(job->src);
            return job->indexes.empty();
        }
        QPDF& dst = job->doc->q();
        QPDFObjectHandle src_page = job->src->getAllPages()[size_t(job->indexes[job->next])];
        if (job->src.get() == &dst) src_page = dst.makeIndirectObject(src_page.shallowCopy());
        insert_page_at(dst, src_page, job->dest + int(job->next));
        ++job->next;
        self.rate = int(job->next * 100 / job->indexes.size());
        return job->next >= job->indexes.size();
    };
    return p;
}

// A save's step, between the host's OnDocWillSave (before its first run) and OnDocSaved (after
// its last, or its failure, with the error code).
std::function<bool(Progressive&)> saving(DocPtr doc, std::function<bool(Progressive&)> step)
{
    auto begun = std::make_shared<bool>(false);
    return [doc, step, begun](Progressive& p) {
        if (!*begun) notify_doc(e_DocWillSave, doc.get());
        *begun = true;
        try {
            if (!step(p)) return false;
        } catch (...) {
            notify_doc(e_DocSaved, doc.get(), current_error_code());
            throw;
        }
        notify_doc(e_DocSaved, doc.get(), e_ErrSuccess);
        return true;
    };
}

std::shared_ptr<PauseFns> pause_of(void* pause)
{
    PauseHandle* h = as_opt<PauseHandle>(pause, "pause");
    return h ? h->fns : nullptr;
}

}  // namespace

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- construction

EV_API void* new_PDFDoc__SWIG_0()
{
    return guard<void*>(M_PDF, nullptr, [] {
        auto d = std::make_shared<DocCore>();
        d->source = DocCore::Source::New;
        load_document(*d, "");
        if (!d->loaded()) fail(e_ErrUnknown, "could not create an empty document");
        return out(new DocHandle(d));
    });
}

EV_API void* new_PDFDoc__SWIG_1(const char16_t* path)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        if (!path) fail_null("path");
        auto d = std::make_shared<DocCore>();
        d->source = DocCore::Source::Path;
        d->path = utf8(path);
        return out(new DocHandle(d));
    });
}

EV_API void* new_PDFDoc__SWIG_2(const void* buffer, uint32_t size)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        if (!buffer) fail_null("buffer");
        auto d = std::make_shared<DocCore>();
        d->source = DocCore::Source::Memory;
        d->memory = std::make_shared<std::string>(static_cast<const char*>(buffer), size);
        return out(new DocHandle(d));
    });
}

EV_API void* new_PDFDoc__SWIG_3(void* file_read, int32_t is_async)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        ReaderHandle* r = as<ReaderHandle>(file_read, "file_read");
        auto d = std::make_shared<DocCore>();
        d->source = DocCore::Source::Reader;
        d->reader = r->fns;
        return out(new DocHandle(d));
    });
}

// Another handle of the same document.
EV_API void* new_PDFDoc__SWIG_4(void* other)
{
    return guard<void*>(M_PDF, nullptr, [&] { return out(new DocHandle(as<DocHandle>(other, "other")->doc)); });
}

EV_API void delete_PDFDoc(void* p) { destroy(p); }

// ---------------------------------------------------------------- loading

EV_API int32_t PDFDoc_LoadW(void* self, const char16_t* password)
{
    return guard<int32_t>(M_PDF, e_ErrHandle, [&] { return load_document(doc_of(self), utf8(password)); });
}

// StartLoad (byte-string password) and StartLoadW.
static void* start_load(void* self, const std::string& pw, void* pause)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* h = as<DocHandle>(self);
        auto p = std::make_unique<Progressive>();
        p->pause = pause_of(pause);
        DocPtr doc = h->doc;
        p->step = [doc, pw](Progressive&) {
            int code = load_document(*doc, pw);
            if (code != e_ErrSuccess) fail(code, "the document could not be loaded");
            return true;
        };
        return start_progressive(std::move(p));
    });
}

EV_API void* PDFDoc_StartLoadW(void* self, const char16_t* password, int32_t is_cache_stream, void* pause)
{
    return start_load(self, utf8(password), pause);
}

EV_API void* PDFDoc_StartLoad(void* self, const char* password, int32_t is_cache_stream, void* pause)
{
    return start_load(self, narrow(password), pause);
}

EV_API int32_t PDFDoc_Load(void* self, const char* password)
{
    return guard<int32_t>(M_PDF, e_ErrHandle, [&] { return load_document(doc_of(self), narrow(password)); });
}

// ---------------------------------------------------------------- document information
// The wrappers of IsEmpty, GetFileSize, GetHeader and GetUserPermissions read no pending
// exception: these never raise.

EV_API int32_t PDFDoc_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return as<DocHandle>(self)->doc ? 0 : 1; });
}

// The size of the file (or buffer, or host file) the document was opened from; 0 for a new one.
EV_API int32_t PDFDoc_GetFileSize(void* self)
{
    return quiet<int32_t>(0, [&] { return int32_t(source_bytes(doc_of(self)).size()); });
}

EV_API int32_t PDFDoc_IsLinearized(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] { return doc_of(self).q().isLinearized() ? 1 : 0; });
}

// A tagged PDF says so in the catalog's mark information (PDF 32000-1:2008, 14.7.1).
EV_API int32_t PDFDoc_IsTaggedPDF(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDFObjectHandle marked = doc_of(self).q().getRoot().getKey("/MarkInfo").getKeyIfDict("/Marked");
        return marked.isBool() && marked.getBoolValue() ? 1 : 0;
    });
}

EV_API char16_t* PDFDoc_GetHeader(void* self)
{
    return quiet<char16_t*>(dup_utf16(""), [&] { return dup_utf16("%PDF-" + file_version(doc_of(self).q())); });
}

// 14 for PDF 1.4, 20 for PDF 2.0: the version the document's header gives (or SetFileVersion set).
EV_API int32_t PDFDoc_GetFileVersion(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        std::string v = file_version(doc_of(self).q());
        size_t dot = v.find('.');
        return int32_t(std::stoi(v.substr(0, dot)) * 10 + (dot == std::string::npos ? 0 : std::stoi(v.substr(dot + 1))));
    });
}

EV_API void PDFDoc_SetFileVersion(void* self, int32_t version)
{
    guard_void(M_PDF, [&] {
        QPDF& q = doc_of(self).q();
        if (version < 10 || version > 20 || (version > 17 && version < 20))
            fail_range("version", "no PDF version " + std::to_string(version) + " (10 to 17, 20)");
        std::lock_guard<std::mutex> lock(g_version_mu);
        g_versions[&q] = std::to_string(version / 10) + "." + std::to_string(version % 10);
    });
}

// The permission bits of the /Encrypt dictionary's /P (for a document a host callback decrypted,
// the trailer's, as the callback answered); all bits (-1) for a document not encrypted.
EV_API int32_t PDFDoc_GetUserPermissions(void* self)
{
    return quiet<int32_t>(0, [&] {
        int R = 0, P = 0;
        QPDFObjectHandle p = doc_of(self).q().getTrailer().getKey("/Encrypt").getKeyIfDict("/P");
        return doc_of(self).q().isEncrypted(R, P) ? int32_t(P) : p.isInteger() ? int32_t(p.getIntValue()) : -1;
    });
}

// An XFA form: the AcroForm dictionary has /XFA (PDF 32000-1:2008, 12.7.8).
EV_API int32_t PDFDoc_IsXFA(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] { return doc_of(self).q().getRoot().getKey("/AcroForm").getKeyIfDict("/XFA").isNull() ? 0 : 1; });
}

// A portable collection (portfolio): the catalog has /Collection (12.3.5).
EV_API int32_t PDFDoc_IsPortfolio(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] { return doc_of(self).q().getRoot().getKey("/Collection").isDictionary() ? 1 : 0; });
}

// A connected PDF carries its identity in the catalog's /ConnectedPDF dictionary: the document's
// /URI and its server's /Endpoint. GetDocURI and GetEndpoint read no pending exception: "" then.
namespace {
QPDFObjectHandle connected_pdf(void* self) { return doc_of(self).q().getRoot().getKey("/ConnectedPDF"); }
char16_t* connected_pdf_text(void* self, const char* key)
{
    try {
        QPDFObjectHandle v = connected_pdf(self).getKeyIfDict(key);
        return dup_utf16(v.isString() ? v.getUTF8Value() : "");
    } catch (...) {
        return dup_utf16("");
    }
}
}  // namespace

EV_API int32_t PDFDoc_IsCPDF(void* self) { return guard<int32_t>(M_PDF, 0, [&] { return connected_pdf(self).isDictionary() ? 1 : 0; }); }
EV_API char16_t* PDFDoc_GetDocURI(void* self) { return connected_pdf_text(self, "/URI"); }
EV_API char16_t* PDFDoc_GetEndpoint(void* self) { return connected_pdf_text(self, "/Endpoint"); }

// Every page of a loaded document is there; of a linearized one the first to come is the page its
// linearization parameter dictionary, the file's first object, names (/P, PDF 32000-1:2008, F.2.2).
EV_API int32_t PDFDoc_GetFirstAvailPageIndex(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDF& q = doc_of(self).q();
        if (!q.isLinearized()) return 0;
        std::map<QPDFObjGen, QPDFXRefEntry> xref = q.getXRefTable();
        auto first = std::min_element(xref.begin(), xref.end(), [](const auto& a, const auto& b) {
            return a.second.getType() == 1 && (b.second.getType() != 1 || a.second.getOffset() < b.second.getOffset());
        });
        QPDFObjectHandle p = q.getObject(first->first).getKeyIfDict("/P");
        return p.isInteger() ? p.getIntValueAsInt() : 0;
    });
}

// The stand-in keeps no render cache: there is nothing to clear.
EV_API void PDFDoc_ClearRenderCache(void* self) { guard_void(M_PDF, [&] { doc_of(self); }); }

// ---------------------------------------------------------------- fonts
// The fonts of the pages' resources (and of the form XObjects they paint), each once, in page order.

namespace {
void collect_fonts(QPDFObjectHandle resources, std::vector<QPDFObjectHandle>& fonts, std::set<QPDFObjGen>& seen)
{
    QPDFObjectHandle f = resources.getKeyIfDict("/Font"), x = resources.getKeyIfDict("/XObject");
    for (const std::string& k : f.isDictionary() ? f.getKeys() : std::set<std::string>())
        if (f.getKey(k).isDictionary() && (!f.getKey(k).isIndirect() || seen.insert(f.getKey(k).getObjGen()).second))
            fonts.push_back(f.getKey(k));
    for (const std::string& k : x.isDictionary() ? x.getKeys() : std::set<std::string>())
        if (x.getKey(k).isStream() && x.getKey(k).getDict().getKey("/Subtype").isNameAndEquals("/Form") &&
            seen.insert(x.getKey(k).getObjGen()).second)
            collect_fonts(x.getKey(k).getDict().getKey("/Resources"), fonts, seen);
}

std::vector<QPDFObjectHandle> doc_fonts(void* self)
{
    std::vector<QPDFObjectHandle> fonts;
    std::set<QPDFObjGen> seen;
    for (QPDFObjectHandle page : doc_of(self).q().getAllPages())
        collect_fonts(QPDFPageObjectHelper(page).getAttribute("/Resources", false), fonts, seen);
    return fonts;
}
}  // namespace

EV_API int32_t PDFDoc_GetFontCount(void* self) { return guard<int32_t>(M_PDF, 0, [&] { return int32_t(doc_fonts(self).size()); }); }

// A Font of the font's /BaseFont (its StandardID when it is one of the 14 standard fonts).
EV_API void* PDFDoc_GetFont(void* self, int32_t index)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        std::vector<QPDFObjectHandle> fonts = doc_fonts(self);
        if (index < 0 || size_t(index) >= fonts.size())
            fail_range("index", "font " + std::to_string(index) + " of " + std::to_string(fonts.size()));
        QPDFObjectHandle name = fonts[size_t(index)].getKey("/BaseFont");
        auto* f = new FontHandle;
        f->base_font = name.isName() ? name.getName().substr(1) : "";
        for (int id = 0; id < 14; ++id)
            if (standard_font_name(id) == f->base_font) f->standard_id = id;
        return out(f);
    });
}

// ---------------------------------------------------------------- pages

EV_API int32_t PDFDoc_GetPageCount(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] { return int32_t(doc_of(self).q().getAllPages().size()); });
}

EV_API void* PDFDoc_GetPage(void* self, int32_t index)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* h = as<DocHandle>(self);
        return new_page(h->doc, page_at(h->doc->q(), index));
    });
}

EV_API void* PDFDoc_GetPageBasicInfo(void* self, int32_t index)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        return new_page_basic_info(page_geometry(page_at(doc_of(self).q(), index)));
    });
}

EV_API void* PDFDoc_InsertPage__SWIG_0(void* self, int32_t index, float width, float height)
{
    return guard<void*>(M_PDF, nullptr, [&] { return insert_new_page(self, index, width, height); });
}

EV_API void* PDFDoc_InsertPage__SWIG_1(void* self, int32_t index, int32_t size)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        float w, h;
        if (!paper_size(size, w, h)) fail_range("size", "unknown paper size " + std::to_string(size));
        return insert_new_page(self, index, w, h);
    });
}

EV_API int32_t PDFDoc_RemovePage__SWIG_0(void* self, int32_t index)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDF& q = doc_of(self).q();
        const std::vector<QPDFObjectHandle>& pages = q.getAllPages();
        if (index < 0 || size_t(index) >= pages.size()) return 0;
        q.removePage(pages[size_t(index)]);
        return 1;
    });
}

EV_API int32_t PDFDoc_RemovePage__SWIG_1(void* self, void* page)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        DocHandle* h = as<DocHandle>(self);
        PageHandle* p = as<PageHandle>(page, "page");
        QPDF& q = h->doc->q();
        if (p->doc != h->doc || page_index(q, p->obj) < 0) return 0;
        q.removePage(p->obj);
        return 1;
    });
}

EV_API int32_t PDFDoc_MovePageTo(void* self, void* page, int32_t dest_index)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        DocHandle* h = as<DocHandle>(self);
        PageHandle* p = as<PageHandle>(page, "page");
        QPDF& q = h->doc->q();
        int from = p->doc == h->doc ? page_index(q, p->obj) : -1;
        int count = int(q.getAllPages().size());
        if (from < 0 || dest_index < 0 || dest_index >= count) return 0;
        if (from == dest_index) return 1;
        q.removePage(p->obj);
        insert_page_at(q, p->obj, dest_index);
        return 1;
    });
}

// Moves the pages of the range, in the range's order, so that they stand from dest_index on.
EV_API int32_t PDFDoc_MovePagesTo(void* self, void* page_range, int32_t dest_index)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDF& q = doc_of(self).q();
        RangeHandle* r = as<RangeHandle>(page_range, "page_range");
        std::vector<QPDFObjectHandle> pages = q.getAllPages(), moved;
        std::set<int> seen;
        for (int i : r->indexes(int(pages.size())))
            if (seen.insert(i).second) moved.push_back(pages[size_t(i)]);
        if (moved.empty() || dest_index < 0 || size_t(dest_index) + moved.size() > pages.size()) return 0;
        for (QPDFObjectHandle& page : moved) q.removePage(page);
        for (size_t i = 0; i < moved.size(); ++i) insert_page_at(q, moved[i], dest_index + int(i));
        return 1;
    });
}

EV_API void* PDFDoc_StartImportPagesFromFilePath(void* self, int32_t dest_index, const char16_t* src_file_path,
                                                 const char* password, int32_t flags, const char16_t* layer_name,
                                                 void* page_range, void* pause)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* h = as<DocHandle>(self);
        if (!src_file_path) fail_null("src_file_path");
        RangeHandle* r = as_opt<RangeHandle>(page_range, "page_range");
        std::string path = utf8(src_file_path), pw = narrow(password);
        auto open = [path, pw] {
            try {
                return open_pdf_file(path, pw);
            } catch (const Error&) {
                throw;
            } catch (...) {
                std::string message;
                int code = current_error_code(&message);
                fail(code, "cannot import from '" + path + "': " + message);
            }
        };
        return start_progressive(import_job(h->doc, dest_index, open,
                                            r ? r->segments : std::vector<RangeHandle::Segment>{}, pause_of(pause)));
    });
}

EV_API void* PDFDoc_StartImportPages(void* self, int32_t dest_index, void* src_doc, int32_t flags,
                                     const char16_t* layer_name, void* page_range, void* pause)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* h = as<DocHandle>(self);
        DocPtr src = as<DocHandle>(src_doc, "src_doc")->doc;
        src->q();
        RangeHandle* r = as_opt<RangeHandle>(page_range, "page_range");
        auto open = [src] { return src->pdf; };
        return start_progressive(import_job(h->doc, dest_index, open,
                                            r ? r->segments : std::vector<RangeHandle::Segment>{}, pause_of(pause)));
    });
}

// ---------------------------------------------------------------- saving

EV_API int32_t PDFDoc_SaveAs(void* self, const char16_t* file_path, int32_t save_flags)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        DocPtr doc = as<DocHandle>(self)->doc;
        if (!file_path) fail_null("file_path");
        doc->q();
        std::string path = utf8(file_path);
        Progressive p;
        p.step = saving(doc, [&](Progressive&) {
            std::string bytes = write_pdf(doc->q(), save_flags);
            std::ofstream f(path, std::ios::binary | std::ios::trunc);
            if (!f) fail(e_ErrFile, "cannot open " + path);
            f.write(bytes.data(), std::streamsize(bytes.size()));
            f.close();
            if (!f) fail(e_ErrFile, "cannot write " + path);
            log("saved " + std::to_string(bytes.size()) + " bytes to " + path);
            return true;
        });
        try {
            p.run();
        } catch (const Error& e) {
            if (e.code != e_ErrFile) throw;
            log("SaveAs: " + e.message);
            return 0;
        }
        return 1;
    });
}

EV_API void* PDFDoc_StartSaveAs__SWIG_0(void* self, const char16_t* file_path, int32_t save_flags, void* pause)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* h = as<DocHandle>(self);
        if (!file_path) fail_null("file_path");
        h->doc->q();
        auto job = std::make_shared<SaveJob>();
        job->doc = h->doc;
        job->flags = save_flags;
        std::string path = utf8(file_path);
        auto p = std::make_unique<Progressive>();
        p->pause = pause_of(pause);
        p->step = saving(h->doc, [job, path](Progressive& self) {
            if (!job->serialised) {
                job->bytes = write_pdf(job->doc->q(), job->flags);
                job->serialised = true;
                self.rate = 50;
                return false;
            }
            std::ofstream f(path, std::ios::binary | std::ios::trunc);
            f.write(job->bytes.data(), std::streamsize(job->bytes.size()));
            f.close();
            if (!f) fail(e_ErrFile, "cannot write " + path);
            return true;
        });
        return start_progressive(std::move(p));
    });
}

std::unique_ptr<Progressive> ev::writer_progressive(void* file, std::function<std::string()> bytes, void* pause)
{
    std::shared_ptr<WriterFns> writer = as<WriterHandle>(file, "file")->fns;
    if (!writer->write_block) fail(e_ErrHandle, "file writer callback is not connected");
    auto job = std::make_shared<SaveJob>();
    auto p = std::make_unique<Progressive>();
    p->pause = pause_of(pause);
    p->on_done = [writer] { writer->release_once(); };
    p->step = [job, writer, bytes](Progressive& self) {
        if (!job->serialised) {
            job->bytes = bytes();
            job->serialised = true;
            return false;
        }
        if (job->written < job->bytes.size()) {
            size_t n = std::min(k_write_block, job->bytes.size() - job->written);
            if (!writer->write_block(job->bytes.data() + job->written, int32_t(job->written), uint32_t(n)))
                fail(e_ErrFile, "the host writer failed at offset " + std::to_string(job->written));
            job->written += n;
            self.rate = int(job->written * 100 / (job->bytes.size() + 1));
            return false;
        }
        if (writer->flush && !writer->flush()) fail(e_ErrFile, "the host writer could not flush");
        return true;
    };
    return p;
}

EV_API void* PDFDoc_StartSaveAs__SWIG_1(void* self, void* file, int32_t save_flags, void* pause)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocPtr doc = as<DocHandle>(self)->doc;
        doc->q();
        std::unique_ptr<Progressive> p = writer_progressive(file, [doc, save_flags] { return write_pdf(doc->q(), save_flags); }, pause);
        p->step = saving(doc, std::move(p->step));
        return start_progressive(std::move(p));
    });
}
