// Stand-in for the Evviria SDK's native engine: evviria::pdf::filespec (file specifications,
// associated files), evviria::pdf::Attachments (the document's /EmbeddedFiles name tree) and
// the file specification of a file-attachment annotation. All are the PDF structures a
// file holds, made and read through qpdf's helpers: a /Filespec dictionary with /F and /UF,
// its /EF embedded-file stream (/Params /Size, /ModDate), the catalog's /Names
// /EmbeddedFiles tree, an annotation's /FS and an object's /AF array.

#include "annots.h"
#include "engine.h"
#include "filespec.h"
#include "security.h"

#include <qpdf/QPDFEFStreamObjectHelper.hh>
#include <qpdf/QPDFEmbeddedFileDocumentHelper.hh>
#include <qpdf/QPDFFileSpecObjectHelper.hh>
#include <qpdf/QUtil.hh>

#include <fstream>
#include <iterator>

namespace ev {

namespace {

struct AttachmentsHandle : Handle {       // Attachments: the document's embedded files
    DocPtr doc;
};
struct AssociatedFilesHandle : Handle {   // AssociatedFiles
    DocPtr doc;
};

FileSpecHandle& spec_of(void* p, const char* param = "this")
{
    FileSpecHandle* s = as<FileSpecHandle>(p, param);
    if (!s->doc || !s->obj.isDictionary()) fail(e_ErrHandle, std::string("the file specification '") + param + "' is empty");
    return *s;
}

bool read_file(const std::string& path, std::string& data)
{
    std::ifstream f(path, std::ios::binary);
    if (!f) return false;
    data.assign(std::istreambuf_iterator<char>(f), std::istreambuf_iterator<char>());
    return true;
}

std::string base_name(const std::string& path)
{
    size_t slash = path.find_last_of("/\\");
    return slash == std::string::npos ? path : path.substr(slash + 1);
}

QPDFObjectHandle embedded_stream(QPDFObjectHandle spec)
{
    return spec.isDictionary() ? QPDFFileSpecObjectHelper(spec).getEmbeddedFileStream() : QPDFObjectHandle();
}

AttachmentsHandle& attachments_of(void* p) { return *as<AttachmentsHandle>(p); }

}  // namespace

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- FileSpec

EV_API void* new_FileSpec__SWIG_0(void* document)
{
    return guard<void*>(M_FileSpec, nullptr, [&] {
        DocHandle* d = as<DocHandle>(document, "document");
        QPDFObjectHandle spec = d->doc->q().makeIndirectObject(QPDFObjectHandle::parse("<< /Type /Filespec >>"));
        return out(new FileSpecHandle(d->doc, spec));
    });
}

EV_API int32_t FileSpec_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] {
        FileSpecHandle* s = as<FileSpecHandle>(self);
        return !s->doc || !s->obj.isDictionary() ? 1 : 0;
    });
}

EV_API char16_t* FileSpec_GetFileName(void* self)
{
    return quiet<char16_t*>(nullptr, [&] { return dup_utf16(QPDFFileSpecObjectHelper(spec_of(self).obj).getFilename()); });
}

EV_API void FileSpec_SetFileName(void* self, const char16_t* file_name)
{
    guard_void(M_FileSpec, [&] {
        std::string name = utf8(file_name);
        if (name.empty()) fail_arg("file_name", "the file name is empty");
        QPDFFileSpecObjectHelper(spec_of(self).obj).setFilename(name);
    });
}

EV_API int32_t FileSpec_Embed__SWIG_0(void* self, const char16_t* file_path)
{
    return guard<int32_t>(M_FileSpec, 0, [&] {
        FileSpecHandle& s = spec_of(self);
        std::string path = utf8(file_path), data;
        if (!read_file(path, data)) return 0;
        QPDFEFStreamObjectHelper ef = QPDFEFStreamObjectHelper::createEFStream(s.doc->q(), data);
        ef.setModDate(QUtil::qpdf_time_to_pdf_time(QUtil::get_current_qpdf_time()));
        QPDFObjectHandle efd = QPDFObjectHandle::newDictionary();
        efd.replaceKey("/F", ef.getObjectHandle());
        efd.replaceKey("/UF", ef.getObjectHandle());
        s.obj.replaceKey("/EF", efd);
        if (QPDFFileSpecObjectHelper(s.obj).getFilename().empty()) QPDFFileSpecObjectHelper(s.obj).setFilename(base_name(path));
        return 1;
    });
}

EV_API int32_t FileSpec_IsEmbedded(void* self)
{
    return guard<int32_t>(M_FileSpec, 0, [&] { return embedded_stream(spec_of(self).obj).isStream() ? 1 : 0; });
}

EV_API int64_t FileSpec_GetFileSize(void* self)
{
    return quiet<int64_t>(0, [&]() -> int64_t {
        QPDFObjectHandle ef = embedded_stream(spec_of(self).obj);
        if (!ef.isStream()) return 0;
        size_t size = QPDFEFStreamObjectHelper(ef).getSize();
        return int64_t(size ? size : ef.getStreamData(qpdf_dl_generalized)->getSize());
    });
}

EV_API void delete_FileSpec(void* p) { destroy(p); }

// ---------------------------------------------------------------- Attachments

// name_tree: the document's /EmbeddedFiles name tree; the engine reaches it from the catalog
// itself, so the handle is not read (and may be NULL).
EV_API void* new_Attachments__SWIG_0(void* doc, void* name_tree)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* d = as<DocHandle>(doc, "doc");
        d->doc->q();
        auto* h = new AttachmentsHandle;
        h->doc = d->doc;
        return out(h);
    });
}

EV_API int32_t Attachments_GetCount(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        return int32_t(QPDFEmbeddedFileDocumentHelper(attachments_of(self).doc->q()).getEmbeddedFiles().size());
    });
}

EV_API char16_t* Attachments_GetKey(void* self, int32_t index)
{
    return quiet<char16_t*>(nullptr, [&] {
        auto files = QPDFEmbeddedFileDocumentHelper(attachments_of(self).doc->q()).getEmbeddedFiles();
        if (index < 0 || size_t(index) >= files.size())
            fail_range("index", "attachment index " + std::to_string(index) + " is out of range (count " + std::to_string(files.size()) + ")");
        auto it = files.begin();
        std::advance(it, index);
        return dup_utf16(it->first);
    });
}

EV_API int32_t Attachments_AddFromFilePath(void* self, const char16_t* key, const char16_t* file_path)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        AttachmentsHandle& a = attachments_of(self);
        QPDF& q = a.doc->q();
        std::string name = utf8(key), path = utf8(file_path), data;
        if (name.empty()) fail_arg("key", "the attachment key is empty");
        QPDFEmbeddedFileDocumentHelper files(q);
        if (files.getEmbeddedFile(name) || !read_file(path, data)) return 0;
        QPDFEFStreamObjectHelper ef = QPDFEFStreamObjectHelper::createEFStream(q, data);
        ef.setModDate(QUtil::qpdf_time_to_pdf_time(QUtil::get_current_qpdf_time()));
        files.replaceEmbeddedFile(name, QPDFFileSpecObjectHelper::createFileSpec(q, base_name(path), ef));
        return 1;
    });
}

EV_API void* Attachments_GetEmbeddedFile(void* self, const char16_t* key)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        AttachmentsHandle& a = attachments_of(self);
        auto spec = QPDFEmbeddedFileDocumentHelper(a.doc->q()).getEmbeddedFile(utf8(key));
        if (!spec) return out(new FileSpecHandle(nullptr, QPDFObjectHandle()));
        return out(new FileSpecHandle(a.doc, spec->getObjectHandle()));
    });
}

EV_API int32_t Attachments_ExtractEmbeddedFileTo(void* self, const char16_t* key, const char16_t* dst_file_path)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        AttachmentsHandle& a = attachments_of(self);
        auto spec = QPDFEmbeddedFileDocumentHelper(a.doc->q()).getEmbeddedFile(utf8(key));
        QPDFObjectHandle ef = spec ? spec->getEmbeddedFileStream() : QPDFObjectHandle();
        if (!ef.isStream()) return 0;
        std::shared_ptr<Buffer> data = ef.getStreamData(qpdf_dl_generalized);
        std::string path = utf8(dst_file_path);
        std::ofstream f(path, std::ios::binary | std::ios::trunc);
        if (!f.write(reinterpret_cast<const char*>(data->getBuffer()), std::streamsize(data->getSize())))
            fail(e_ErrFile, "cannot write '" + path + "'");
        return 1;
    });
}

EV_API void delete_Attachments(void* p) { destroy(p); }

// ---------------------------------------------------------------- FileAttachment annotation

EV_API void* new_FileAttachment__SWIG_1(void* annot)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject* a = as<DocObject>(annot, "annot");
        if (is_empty(*a) || annot_subtype(a->obj) != e_FileAttachment) return out(new AnnotHandle());
        return new_annot(a->doc, a->obj);
    });
}

EV_API int32_t FileAttachment_SetFileSpec(void* self, void* file_spec)
{
    return guard<int32_t>(M_Annots, 0, [&] {
        DocObject& a = annot_of(self);
        FileSpecHandle& s = spec_of(file_spec, "file_spec");
        if (s.doc != a.doc) fail_arg("file_spec", "the file specification belongs to another document");
        a.obj.replaceKey("/FS", s.obj);
        return 1;
    });
}

EV_API void* FileAttachment_GetFileSpec(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = annot_of(self);
        QPDFObjectHandle fs = a.obj.getKey("/FS");
        if (!fs.isDictionary()) return out(new FileSpecHandle(nullptr, QPDFObjectHandle()));
        return out(new FileSpecHandle(a.doc, fs));
    });
}

EV_API void delete_FileAttachment(void* p) { destroy(p); }

// ---------------------------------------------------------------- AssociatedFiles

EV_API void* new_AssociatedFiles__SWIG_1(void* pdf_doc)
{
    return guard<void*>(M_FileSpec, nullptr, [&] {
        auto* h = new AssociatedFilesHandle;
        h->doc = as<DocHandle>(pdf_doc, "pdf_doc")->doc;
        return out(h);
    });
}

EV_API void AssociatedFiles_AssociateFile__SWIG_2(void* self, void* page, void* file_spec)
{
    guard_void(M_FileSpec, [&] {
        AssociatedFilesHandle* h = as<AssociatedFilesHandle>(self);
        PageHandle* p = as<PageHandle>(page, "page");
        FileSpecHandle& s = spec_of(file_spec, "file_spec");
        if (p->doc != h->doc || s.doc != h->doc) fail_arg("file_spec", "the page and the file specification must belong to the document");
        if (!s.obj.getKey("/AFRelationship").isName()) s.obj.replaceKey("/AFRelationship", QPDFObjectHandle::newName("/Unspecified"));
        QPDFObjectHandle af = p->obj.getKey("/AF");
        if (!af.isArray()) {
            af = QPDFObjectHandle::newArray();
            p->obj.replaceKey("/AF", af);
        }
        for (int i = 0; i < af.getArrayNItems(); ++i)
            if (af.getArrayItem(i).isIndirect() && af.getArrayItem(i).getObjGen() == s.obj.getObjGen()) return;
        af.appendItem(s.obj);
    });
}

EV_API void delete_AssociatedFiles(void* p) { destroy(p); }
