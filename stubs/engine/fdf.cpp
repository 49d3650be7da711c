// Stand-in for the Evviria SDK's native engine: evviria::fdf::FDFDoc and the document's form
// data exchange with it (PDFDoc ImportFromFDF, ExportToFDF, ExportAnnotToFDF). An FDF document
// is the FDF file a viewer reads: "%FDF-1.2", its catalog << /FDF << /F (pdf path) /Fields [...]
// /Annots [...] >> >>; the fields a tree of << /T partial name /V value /Kids [...] >>, the
// annotations their dictionaries with /Page, the index of their page. qpdf reads and writes it
// as it does a PDF file; the header is written "%FDF-1.2".

#include "annots.h"
#include "engine.h"
#include "forms.h"

#include <qpdf/Buffer.hh>
#include <qpdf/QPDFFormFieldObjectHelper.hh>
#include <qpdf/QPDFWriter.hh>

#include <algorithm>
#include <fstream>
#include <map>

namespace ev {

namespace {

enum FdfType : int { e_FDF = 0, e_XFDF = 1 };
// PDFDoc data types to exchange.
enum DataType : int { e_Forms = 0x1, e_Annots = 0x2, e_Links = 0x4 };

struct FdfHandle : Handle {              // FDFDoc (q null when empty)
    std::shared_ptr<QPDF> q;
    std::shared_ptr<std::string> bytes;  // the file read from memory or a host reader (qpdf reads it in place)
};

QPDFObjectHandle fdf_dict(QPDF& q) { return q.getRoot().getKey("/FDF"); }

std::shared_ptr<QPDF> new_fdf()
{
    auto q = std::make_shared<QPDF>();
    q->emptyPDF();
    q->getTrailer().replaceKey("/Root", q->makeIndirectObject(QPDFObjectHandle::parse("<< /FDF << /Fields [] >> >>")));
    return q;
}

// Opens an FDF file from its path, else from its bytes; raises e_ErrFormat when it is not one.
void* open_fdf(const std::string& path, std::shared_ptr<std::string> bytes)
{
    std::unique_ptr<FdfHandle> keep(new FdfHandle);
    FdfHandle* h = keep.get();
    h->q = std::make_shared<QPDF>();
    h->q->setSuppressWarnings(true);  // qpdf warns about the %FDF header
    h->bytes = bytes;
    if (bytes) h->q->processMemoryFile("FDF document", bytes->data(), bytes->size());
    else h->q->processFile(path.c_str());
    if (!fdf_dict(*h->q).isDictionary()) fail(e_ErrFormat, "the file holds no /FDF dictionary");
    return out(keep.release());
}

QPDF& fdf_of(void* p, const char* param = "this")
{
    FdfHandle* h = as<FdfHandle>(p, param);
    if (!h->q) fail(e_ErrHandle, "the FDF document is empty");
    return *h->q;
}

std::string fdf_bytes(QPDF& q)
{
    QPDFWriter w(q);
    w.setOutputMemory();
    w.forcePDFVersion("1.2");
    w.write();
    std::shared_ptr<Buffer> b = w.getBufferSharedPointer();
    std::string bytes(reinterpret_cast<const char*>(b->getBuffer()), b->getSize());
    bytes.replace(0, 4, "%FDF");   // "%PDF-1.2" -> "%FDF-1.2": the offsets stay
    return bytes;
}

QPDFObjectHandle fdf_list(QPDF& q, const char* key)
{
    QPDFObjectHandle fdf = fdf_dict(q), list = fdf.getKey(key);
    if (!list.isArray()) fdf.replaceKey(key, list = QPDFObjectHandle::newArray());
    return list;
}

// A value copied into another document (values are strings, names and arrays of them).
QPDFObjectHandle copy_value(QPDFObjectHandle v) { return QPDFObjectHandle::parse(v.unparseResolved()); }

// The FDF field node of full name `name` under `list`, made when missing.
QPDFObjectHandle fdf_field(QPDFObjectHandle list, const std::string& name)
{
    size_t dot = name.find('.');
    std::string part = name.substr(0, dot);
    QPDFObjectHandle node;
    for (auto& f : list.aitems())
        if (f.getKey("/T").isString() && f.getKey("/T").getUTF8Value() == part) node = f;
    if (!node.isInitialized()) {
        node = QPDFObjectHandle::newDictionary();
        node.replaceKey("/T", QPDFObjectHandle::newUnicodeString(part));
        list.appendItem(node);
    }
    if (dot == std::string::npos) return node;
    if (!node.getKey("/Kids").isArray()) node.replaceKey("/Kids", QPDFObjectHandle::newArray());
    return fdf_field(node.getKey("/Kids"), name.substr(dot + 1));
}

// The FDF fields with a value, by full name.
void fdf_values(QPDFObjectHandle list, const std::string& prefix, std::map<std::string, QPDFObjectHandle>& out)
{
    for (auto& f : list.isArray() ? list.getArrayAsVector() : std::vector<QPDFObjectHandle>()) {
        std::string name = prefix + (f.getKey("/T").isString() ? f.getKey("/T").getUTF8Value() : "");
        if (f.hasKey("/V")) out[name] = f.getKey("/V");
        fdf_values(f.getKey("/Kids"), name + ".", out);
    }
}

// Exports an annotation of page `page_index` of `src` into the FDF: its dictionary without
// the references into the document's structure, with /Page.
void export_annot(QPDF& src, QPDF& fdf, QPDFObjectHandle annot, int page_index)
{
    QPDFObjectHandle copy = annot.shallowCopy();
    for (const char* key : {"/P", "/Popup", "/IRT", "/Parent"}) copy.removeKey(key);
    copy.replaceKey("/Page", QPDFObjectHandle::newInteger(page_index));
    fdf_list(fdf, "/Annots").appendItem(fdf.copyForeignObject(src.makeIndirectObject(copy)));
}

bool exported_kind(QPDFObjectHandle annot, int types)
{
    int subtype = annot_subtype(annot);
    if (subtype == e_Widget || subtype == e_Popup) return false;
    return (types & (subtype == e_Link ? e_Links : e_Annots)) != 0;
}

std::vector<int> page_indexes(QPDF& q, void* page_range)
{
    RangeHandle* r = as_opt<RangeHandle>(page_range, "page_range");
    return r ? r->indexes(int(pages_of(q).size())) : RangeHandle().indexes(int(pages_of(q).size()));
}

}  // namespace

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- FDFDoc (PDF module)

EV_API void* new_FDFDoc__SWIG_0(int32_t type)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        if (type != e_FDF) fail(e_ErrUnsupported, "only FDF documents are made (type " + std::to_string(type) + ")");
        auto h = new FdfHandle;
        h->q = new_fdf();
        return out(h);
    });
}

EV_API void* new_FDFDoc__SWIG_1(const char16_t* path)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        return open_fdf(utf8(path), nullptr);
    });
}

EV_API void* new_FDFDoc__SWIG_2(const void* buffer, uint32_t length)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        if (!buffer) fail_null("buffer");
        return open_fdf("", std::make_shared<std::string>(static_cast<const char*>(buffer), length));
    });
}

EV_API void* new_FDFDoc__SWIG_3(void* file_read)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        std::shared_ptr<ReaderFns> reader = as<ReaderHandle>(file_read, "file_read")->fns;
        auto bytes = std::make_shared<std::string>(size_t(std::max(0, reader->get_size ? reader->get_size() : 0)), '\0');
        bool read = reader->read_block && (bytes->empty() || reader->read_block(&(*bytes)[0], 0, uint32_t(bytes->size())));
        reader->release_once();  // the engine has read all it needs
        if (!read) fail(e_ErrFile, "the host reader failed");
        return open_fdf("", bytes);
    });
}

EV_API void delete_FDFDoc(void* p) { destroy(p); }

EV_API int32_t FDFDoc_IsEmpty(void* self)
{
    FdfHandle* h = dynamic_cast<FdfHandle*>(static_cast<Handle*>(self));
    return !h || !h->q;
}

EV_API char16_t* FDFDoc_GetPDFPath(void* self)
{
    return guard<char16_t*>(M_PDF, nullptr, [&] {
        QPDFObjectHandle f = fdf_dict(fdf_of(self)).getKey("/F");
        if (f.isDictionary()) f = f.getKey("/F");
        return dup_utf16(f.isString() ? f.getUTF8Value() : std::string());
    });
}

EV_API int32_t FDFDoc_SetPDFPath(void* self, const char16_t* pdf_path)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        fdf_dict(fdf_of(self)).replaceKey("/F", QPDFObjectHandle::newUnicodeString(utf8(pdf_path)));
        return int32_t(1);
    });
}

EV_API int32_t FDFDoc_SaveAs__SWIG_0(void* self, const char16_t* file_path)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        std::string bytes = fdf_bytes(fdf_of(self));
        std::ofstream f(utf8(file_path), std::ios::binary);
        if (!f) fail(e_ErrFile, "cannot write '" + utf8(file_path) + "'");
        f.write(bytes.data(), std::streamsize(bytes.size()));
        return int32_t(bool(f.flush()));
    });
}

EV_API int32_t FDFDoc_SaveAs__SWIG_1(void* self, void* file)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        std::shared_ptr<WriterFns> writer = as<WriterHandle>(file, "file")->fns;
        std::string bytes = fdf_bytes(fdf_of(self));
        bool ok = writer->write_block && writer->write_block(bytes.data(), 0, uint32_t(bytes.size())) &&
                  (!writer->flush || writer->flush());
        writer->release_once();
        if (!ok) fail(e_ErrFile, "the host writer failed");
        return int32_t(1);
    });
}

// ---------------------------------------------------------------- PDFDoc: form data exchange

EV_API int32_t PDFDoc_ExportToFDF(void* self, void* fdf_doc, int32_t types, void* page_range)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDF& q = doc_of(self).q();
        QPDF& fdf = fdf_of(fdf_doc, "fdf_doc");
        if (types & e_Forms) {
            QPDFObjectHandle fields = QPDFObjectHandle::newArray();
            for (auto& field : form_fields(q)) {
                QPDFFormFieldObjectHelper h(field);
                QPDFObjectHandle v = h.getValue();
                if (!v.isNull()) fdf_field(fields, h.getFullyQualifiedName()).replaceKey("/V", copy_value(v));
            }
            fdf_dict(fdf).replaceKey("/Fields", fields);
        }
        if (types & (e_Annots | e_Links)) {
            std::vector<QPDFObjectHandle> pages = pages_of(q);
            for (int i : page_indexes(q, page_range)) {
                QPDFObjectHandle annots = pages[size_t(i)].getKey("/Annots");
                for (auto& a : annots.isArray() ? annots.getArrayAsVector() : std::vector<QPDFObjectHandle>())
                    if (a.isDictionary() && exported_kind(a, types)) export_annot(q, fdf, a, i);
            }
        }
        return int32_t(1);
    });
}

EV_API int32_t PDFDoc_ExportAnnotToFDF(void* self, void* pdf_annot, void* fdf_doc)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        DocHandle* h = as<DocHandle>(self);
        QPDF& fdf = fdf_of(fdf_doc, "fdf_doc");
        DocObject& a = annot_of(pdf_annot, "pdf_annot");
        if (a.doc != h->doc) fail_arg("pdf_annot", "the annotation belongs to another document");
        int index = page_index(h->doc->q(), page_of_annot(a));
        if (index < 0) fail(e_ErrNotFound, "the annotation is on no page");
        export_annot(h->doc->q(), fdf, a.obj, index);
        return int32_t(1);
    });
}

// Field values go to the fields of the same full name; annotations onto their pages (in the range).
EV_API int32_t PDFDoc_ImportFromFDF(void* self, void* fdf_doc, int32_t types, void* page_range)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDF& q = doc_of(self).q();
        QPDF& fdf = fdf_of(fdf_doc, "fdf_doc");
        if (types & e_Forms) {
            std::map<std::string, QPDFObjectHandle> values;
            fdf_values(fdf_dict(fdf).getKey("/Fields"), "", values);
            for (auto& field : form_fields(q)) {
                QPDFFormFieldObjectHelper h(field);
                auto it = values.find(h.getFullyQualifiedName());
                if (it != values.end()) store_value(field, copy_value(it->second));
            }
        }
        if (types & (e_Annots | e_Links)) {
            std::vector<QPDFObjectHandle> pages = pages_of(q);
            std::vector<int> wanted = page_indexes(q, page_range);
            QPDFObjectHandle annots = fdf_dict(fdf).getKey("/Annots");
            for (auto& a : annots.isArray() ? annots.getArrayAsVector() : std::vector<QPDFObjectHandle>()) {
                QPDFObjectHandle page = a.isDictionary() ? a.getKey("/Page") : QPDFObjectHandle();
                if (!page.isInteger() || !exported_kind(a, types) ||
                    std::find(wanted.begin(), wanted.end(), page.getIntValueAsInt()) == wanted.end())
                    continue;
                QPDFObjectHandle copy = q.copyForeignObject(a.isIndirect() ? a : fdf.makeIndirectObject(a));
                copy.removeKey("/Page");
                QPDFObjectHandle target = pages[size_t(page.getIntValueAsInt())];
                copy.replaceKey("/P", target);
                if (!target.getKey("/Annots").isArray()) target.replaceKey("/Annots", QPDFObjectHandle::newArray());
                target.getKey("/Annots").appendItem(copy);
            }
        }
        return int32_t(1);
    });
}
