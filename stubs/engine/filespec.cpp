// Stand-in for the Evviria SDK's native engine: evviria::pdf::filespec (file specifications,
// associated files), evviria::pdf::Attachments (the document's /EmbeddedFiles name tree) and
// the file specification of a file-attachment annotation. All are the PDF structures a
// file holds, made and read through qpdf's helpers: a /Filespec dictionary with /F and /UF,
// /Desc and /AFRelationship, its /EF embedded-file stream (/Subtype, /Params /Size,
// /CreationDate, /ModDate, /CheckSum), the catalog's /Names
// /EmbeddedFiles tree, an annotation's /FS and an object's /AF array: a page's, an
// annotation's, an image or form XObject's, a marked-content property list's.

#include "annots.h"
#include "engine.h"
#include "filespec.h"
#include "objects.h"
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

// Writes an embedded file stream's data to a file; false when `ef` is no stream.
bool export_stream(QPDFObjectHandle ef, const std::string& path)
{
    if (!ef.isStream()) return false;
    std::shared_ptr<Buffer> data = ef.getStreamData(qpdf_dl_generalized);
    std::ofstream f(path, std::ios::binary | std::ios::trunc);
    if (!f.write(reinterpret_cast<const char*>(data->getBuffer()), std::streamsize(data->getSize())))
        fail(e_ErrFile, "cannot write '" + path + "'");
    return true;
}

// `data` as the specification's embedded file (/EF /F and /UF), modified now.
void embed(FileSpecHandle& s, const std::string& data)
{
    QPDFEFStreamObjectHelper ef = QPDFEFStreamObjectHelper::createEFStream(s.doc->q(), data);
    ef.setModDate(QUtil::qpdf_time_to_pdf_time(QUtil::get_current_qpdf_time()));
    QPDFObjectHandle efd = QPDFObjectHandle::newDictionary();
    efd.replaceKey("/F", ef.getObjectHandle());
    efd.replaceKey("/UF", ef.getObjectHandle());
    s.obj.replaceKey("/EF", efd);
}

// The embedded file stream of a file specification that has one.
QPDFEFStreamObjectHelper embedded_of(FileSpecHandle& s)
{
    QPDFObjectHandle ef = embedded_stream(s.obj);
    if (!ef.isStream()) fail(e_ErrNotFound, "the file specification has no embedded file");
    return QPDFEFStreamObjectHelper(ef);
}

// RelationshipKind, as /AFRelationship names (PDF 2.0, 7.11.3).
const char* const k_relationships[] = {"/Unspecified", "/Source", "/Data", "/Alternative", "/Supplement",
                                       "/EncryptedPayload", "/FormData", "/Schema"};

// Adds the file specification to the object's /AF array (once).
void associate_file(AssociatedFilesHandle* h, const DocPtr& owner, QPDFObjectHandle target, void* file_spec)
{
    FileSpecHandle& s = spec_of(file_spec, "file_spec");
    if (owner != h->doc || s.doc != h->doc) fail_arg("file_spec", "the object and the file specification must belong to the document");
    if (!s.obj.getKey("/AFRelationship").isName()) s.obj.replaceKey("/AFRelationship", QPDFObjectHandle::newName("/Unspecified"));
    QPDFObjectHandle af = target.getKey("/AF");
    if (!af.isArray()) {
        af = QPDFObjectHandle::newArray();
        target.replaceKey("/AF", af);
    }
    for (int i = 0; i < af.getArrayNItems(); ++i)
        if (af.getArrayItem(i).isIndirect() && af.getArrayItem(i).getObjGen() == s.obj.getObjGen()) return;
    af.appendItem(s.obj);
}

// The /AF array of a dictionary (a catalog, page, annotation or XObject dictionary) holding
// `index` (when not -1).
QPDFObjectHandle af_of(QPDFObjectHandle o, int index = -1)
{
    QPDFObjectHandle af = o.isDictionary() ? o.getKey("/AF") : QPDFObjectHandle();
    af = af.isArray() ? af : QPDFObjectHandle::newArray();
    if (index != -1 && (index < 0 || index >= af.getArrayNItems()))
        fail_range("index", "associated file index " + std::to_string(index) + " is out of range (count " + std::to_string(af.getArrayNItems()) + ")");
    return af;
}

// The dictionary holding a graphics object's associated files: its XObject's.
QPDFObjectHandle gfx_owner(void* graphics_object)
{
    DocPtr doc;
    return graphics_xobject(graphics_object, doc).getDict();
}

// Adds (replace: or replaces) the document's embedded file `key`; false when it is there and not replaced.
int32_t put_embedded_file(void* self, const char16_t* key, void* file_spec, bool replace)
{
    AttachmentsHandle& a = attachments_of(self);
    FileSpecHandle& s = spec_of(file_spec, "file_spec");
    std::string name = utf8(key);
    if (name.empty()) fail_arg("key", "the attachment key is empty");
    if (s.doc != a.doc) fail_arg("file_spec", "the file specification belongs to another document");
    QPDFEmbeddedFileDocumentHelper files(a.doc->q());
    if (!replace && files.getEmbeddedFile(name)) return 0;
    files.replaceEmbeddedFile(name, QPDFFileSpecObjectHelper(s.obj));
    return 1;
}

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
        embed(s, data);
        if (QPDFFileSpecObjectHelper(s.obj).getFilename().empty()) QPDFFileSpecObjectHelper(s.obj).setFilename(base_name(path));
        return 1;
    });
}

// The host stream is read whole (GetSize, ReadBlock) and embedded.
EV_API int32_t FileSpec_Embed__SWIG_2(void* self, void* stream)
{
    return guard<int32_t>(M_FileSpec, 0, [&] {
        FileSpecHandle& s = spec_of(self);
        return with_stream(stream, [&](StreamFns& f) { embed(s, read_stream(f)); });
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

// The embedded file's decoded data written to the host stream (WriteBlock at 0, Flush).
EV_API int32_t FileSpec_ExportToFileStream(void* self, void* stream)
{
    return guard<int32_t>(M_FileSpec, 0, [&] {
        QPDFObjectHandle ef = embedded_stream(spec_of(self).obj);
        if (!ef.isStream()) return 0;
        std::shared_ptr<Buffer> b = ef.getStreamData(qpdf_dl_generalized);
        std::string data(reinterpret_cast<const char*>(b->getBuffer()), b->getSize());
        return with_stream(stream, [&](StreamFns& f) { write_stream(f, data); });
    });
}

EV_API char16_t* FileSpec_GetDescription(void* self)
{
    return quiet<char16_t*>(nullptr, [&] {
        QPDFObjectHandle d = spec_of(self).obj.getKey("/Desc");
        return dup_utf16(d.isString() ? d.getUTF8Value() : std::string());
    });
}

EV_API void FileSpec_SetDescription(void* self, const char16_t* description)
{
    guard_void(M_FileSpec, [&] { spec_of(self).obj.replaceKey("/Desc", QPDFObjectHandle::newUnicodeString(utf8(description))); });
}

// The embedded file's MIME type (its stream's /Subtype).
EV_API char16_t* FileSpec_GetSubtype(void* self)
{
    return quiet<char16_t*>(nullptr, [&] { return dup_utf16(embedded_of(spec_of(self)).getSubtype()); });
}

EV_API void FileSpec_SetSubtype(void* self, const char16_t* subtype)
{
    guard_void(M_FileSpec, [&] { embedded_of(spec_of(self)).setSubtype(utf8(subtype)); });
}

// The MD5 checksum in the embedded file's /Params /CheckSum: 16 bytes (PDF 7.11.4.2), read
// back as hexadecimal.
EV_API char16_t* FileSpec_GetChecksum(void* self)
{
    return quiet<char16_t*>(nullptr, [&] { return dup_utf16(QUtil::hex_encode(embedded_of(spec_of(self)).getChecksum())); });
}

EV_API void FileSpec_SetChecksum(void* self, const unsigned char* checksum)
{
    guard_void(M_FileSpec, [&] {
        QPDFObjectHandle dict = embedded_of(spec_of(self)).getObjectHandle().getDict();
        if (!checksum) fail_null("checksum");
        if (!dict.getKey("/Params").isDictionary()) dict.replaceKey("/Params", QPDFObjectHandle::newDictionary());
        dict.getKey("/Params").replaceKey("/CheckSum", QPDFObjectHandle::newString(std::string(reinterpret_cast<const char*>(checksum), 16)));
    });
}

// The embedded file's dates: its /Params /CreationDate and /ModDate.
EV_API void* FileSpec_GetCreationDateTime(void* self)
{
    return guard<void*>(M_FileSpec, nullptr, [&] { return new_date(embedded_of(spec_of(self)).getCreationDate()); });
}

EV_API void FileSpec_SetCreationDateTime(void* self, void* date_time)
{
    guard_void(M_FileSpec, [&] { embedded_of(spec_of(self)).setCreationDate(pdf_date(*as<DateTimeHandle>(date_time, "date_time"))); });
}

EV_API void* FileSpec_GetModifiedDateTime(void* self)
{
    return guard<void*>(M_FileSpec, nullptr, [&] { return new_date(embedded_of(spec_of(self)).getModDate()); });
}

EV_API void FileSpec_SetModifiedDateTime(void* self, void* date_time)
{
    guard_void(M_FileSpec, [&] { embedded_of(spec_of(self)).setModDate(pdf_date(*as<DateTimeHandle>(date_time, "date_time"))); });
}

EV_API int32_t FileSpec_GetAssociteFileRelationship(void* self)
{
    return guard<int32_t>(M_FileSpec, 0, [&] {
        QPDFObjectHandle r = spec_of(self).obj.getKey("/AFRelationship");
        for (int i = 0; r.isName() && i < 8; ++i)
            if (r.getName() == k_relationships[i]) return int32_t(i);
        return int32_t(0);
    });
}

EV_API void FileSpec_SetAssociteFileRelationship(void* self, int32_t relationship)
{
    guard_void(M_FileSpec, [&] {
        FileSpecHandle& s = spec_of(self);
        if (relationship < 0 || relationship > 7) fail_range("associfile_relationship", "unknown relationship " + std::to_string(relationship));
        s.obj.replaceKey("/AFRelationship", QPDFObjectHandle::newName(k_relationships[relationship]));
    });
}

EV_API int32_t FileSpec_ExportToFile(void* self, const char16_t* path)
{
    return guard<int32_t>(M_FileSpec, 0, [&] {
        return export_stream(embedded_stream(spec_of(self).obj), utf8(path)) ? 1 : 0;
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

EV_API int32_t Attachments_AddEmbeddedFile(void* self, const char16_t* key, void* file_spec)
{
    return guard<int32_t>(M_PDF, 0, [&] { return put_embedded_file(self, key, file_spec, false); });
}

EV_API int32_t Attachments_SetEmbeddedFile(void* self, const char16_t* key, void* file_spec)
{
    return guard<int32_t>(M_PDF, 0, [&] { return put_embedded_file(self, key, file_spec, true); });
}

EV_API int32_t Attachments_RemoveEmbeddedFile(void* self, const char16_t* key)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        return QPDFEmbeddedFileDocumentHelper(attachments_of(self).doc->q()).removeEmbeddedFile(utf8(key)) ? 1 : 0;
    });
}

EV_API int32_t Attachments_RemoveAllEmbeddedFiles(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDF& q = attachments_of(self).doc->q();
        QPDFObjectHandle names = q.getRoot().getKey("/Names");
        if (names.isDictionary()) names.removeKey("/EmbeddedFiles");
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
        return export_stream(spec ? spec->getEmbeddedFileStream() : QPDFObjectHandle(), utf8(dst_file_path)) ? 1 : 0;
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
        PageHandle* p = as<PageHandle>(page, "page");
        associate_file(as<AssociatedFilesHandle>(self), p->doc, p->obj, file_spec);
    });
}

EV_API void AssociatedFiles_AssociateFile__SWIG_0(void* self, void* pdf_object, void* file_spec)
{
    guard_void(M_FileSpec, [&] {
        PdfObjHandle& o = object_of(pdf_object, "pdf_object");
        if (!o.obj.isDictionary()) fail_arg("pdf_object", "files are associated with a dictionary");
        associate_file(as<AssociatedFilesHandle>(self), object_doc(o), o.obj, file_spec);
    });
}

EV_API void AssociatedFiles_AssociateFile__SWIG_5(void* self, void* annot, void* file_spec)
{
    guard_void(M_FileSpec, [&] {
        DocObject& a = annot_of(annot, "annot");
        associate_file(as<AssociatedFilesHandle>(self), a.doc, a.obj, file_spec);
    });
}

EV_API int32_t AssociatedFiles_GetAssociatedFilesCount__SWIG_0(void* self, void* pdf_object)
{
    return guard<int32_t>(M_FileSpec, 0, [&] {
        as<AssociatedFilesHandle>(self);
        return int32_t(af_of(object_of(pdf_object, "pdf_object").obj).getArrayNItems());
    });
}

EV_API void* AssociatedFiles_GetAssociatedFile__SWIG_0(void* self, void* pdf_object, int32_t index)
{
    return guard<void*>(M_FileSpec, nullptr, [&] {
        AssociatedFilesHandle* h = as<AssociatedFilesHandle>(self);
        return out(new FileSpecHandle(h->doc, af_of(object_of(pdf_object, "pdf_object").obj, index).getArrayItem(index)));
    });
}

EV_API void delete_AssociatedFiles(void* p) { destroy(p); }

// ---------------------------------------------------------------- FileSpec: the rest

// The file specification dictionary given (its document's); an empty specification for anything else.
EV_API void* new_FileSpec__SWIG_1(void* document, void* pdf_object)
{
    return guard<void*>(M_FileSpec, nullptr, [&] {
        DocHandle* d = as<DocHandle>(document, "document");
        PdfObjHandle& o = object_of(pdf_object, "pdf_object");
        if (object_doc(o) != d->doc) fail_arg("pdf_object", "the object belongs to another document");
        return out(new FileSpecHandle(d->doc, o.obj.isDictionary() ? o.obj : QPDFObjectHandle()));
    });
}

EV_API void* FileSpec_GetDict(void* self)
{
    return guard<void*>(M_FileSpec, nullptr, [&] {
        FileSpecHandle& s = spec_of(self);
        return object_handle(s.doc, s.obj);
    });
}

// The embedded file's data, to be read by the host as a FileReaderCallback.
EV_API void* FileSpec_GetFileData(void* self)
{
    return guard<void*>(M_FileSpec, nullptr, [&] {
        std::shared_ptr<Buffer> b = embedded_of(spec_of(self)).getObjectHandle().getStreamData(qpdf_dl_generalized);
        auto reader = std::make_unique<BytesReaderHandle>();
        reader->bytes.assign(reinterpret_cast<const char*>(b->getBuffer()), b->getSize());
        return out(reader.release());
    });
}

// The host reader is read whole (GetSize, ReadBlock) and embedded, then released.
EV_API int32_t FileSpec_Embed__SWIG_1(void* self, void* file_read)
{
    return guard<int32_t>(M_FileSpec, 0, [&] {
        FileSpecHandle& s = spec_of(self);
        std::shared_ptr<ReaderFns> r = as<ReaderHandle>(file_read, "file_read")->fns;
        std::string data(size_t(std::max(0, r->get_size ? r->get_size() : 0)), '\0');
        bool read = r->read_block && (data.empty() || r->read_block(&data[0], 0, uint32_t(data.size())));
        r->release_once();
        if (read) embed(s, data);
        return read ? 1 : 0;
    });
}

// ---------------------------------------------------------------- Attachments: the rest

EV_API void* new_Attachments__SWIG_1(void* other)
{
    return guard<void*>(M_PDF, nullptr, [&] { return out(new AttachmentsHandle(attachments_of(other))); });
}

EV_API int32_t Attachments_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return attachments_of(self).doc ? 0 : 1; });
}

// The document's /EmbeddedFiles name tree. The wrapper reads no pending exception.
EV_API void* Attachments_GetNameTree(void* self)
{
    return quiet<void*>(nullptr, [&] { return tree_handle(attachments_of(self).doc, 3, false); });
}

// ---------------------------------------------------------------- AssociatedFiles: graphics objects, removal

EV_API int32_t AssociatedFiles_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return as<AssociatedFilesHandle>(self)->doc ? 0 : 1; });
}

EV_API void AssociatedFiles_AssociateFile__SWIG_3(void* self, void* image, void* file_spec)
{
    guard_void(M_FileSpec, [&] {
        DocPtr doc;
        QPDFObjectHandle x = graphics_xobject(image, doc);
        associate_file(as<AssociatedFilesHandle>(self), doc, x.getDict(), file_spec);
    });
}

EV_API void AssociatedFiles_AssociateFile__SWIG_4(void* self, void* form_xobject, void* file_spec)
{
    AssociatedFiles_AssociateFile__SWIG_3(self, form_xobject, file_spec);
}

// The marked-content item's property list, named in the /Properties of `current_resource`
// (the resources of the object's page or form). `property_name` would name a list made for an
// item that names none: the stand-in refuses such an item.
EV_API void AssociatedFiles_AssociateFile__SWIG_1(void* self, void* graphics_object, int32_t mark_content_item_index,
                                                  void* current_resource, const char16_t* property_name, void* file_spec)
{
    guard_void(M_FileSpec, [&] {
        AssociatedFilesHandle* h = as<AssociatedFilesHandle>(self);
        std::string name = marked_property(h->doc, graphics_object, mark_content_item_index);
        if (name.empty()) fail(e_ErrUnsupported, "the marked-content item names no property list");
        PdfObjHandle& r = object_of(current_resource, "current_resource");
        QPDFObjectHandle props = r.obj.getKeyIfDict("/Properties").getKeyIfDict(name);
        if (!props.isDictionary()) fail_arg("current_resource", "the resources hold no property list " + name);
        associate_file(h, object_doc(r), props, file_spec);
    });
}

EV_API int32_t AssociatedFiles_GetAssociatedFilesCount__SWIG_1(void* self, void* graphics_object)
{
    return guard<int32_t>(M_FileSpec, 0, [&] {
        as<AssociatedFilesHandle>(self);
        return int32_t(af_of(gfx_owner(graphics_object)).getArrayNItems());
    });
}

EV_API void* AssociatedFiles_GetAssociatedFile__SWIG_1(void* self, void* graphics_object, int32_t index)
{
    return guard<void*>(M_FileSpec, nullptr, [&] {
        AssociatedFilesHandle* h = as<AssociatedFilesHandle>(self);
        return out(new FileSpecHandle(h->doc, af_of(gfx_owner(graphics_object), index).getArrayItem(index)));
    });
}

EV_API void AssociatedFiles_RemoveAssociatedFile__SWIG_0(void* self, void* pdf_object, int32_t index)
{
    guard_void(M_FileSpec, [&] {
        as<AssociatedFilesHandle>(self);
        af_of(object_of(pdf_object, "pdf_object").obj, index).eraseItem(index);
    });
}

EV_API void AssociatedFiles_RemoveAssociatedFile__SWIG_1(void* self, void* graphics_object, int32_t index)
{
    guard_void(M_FileSpec, [&] {
        as<AssociatedFilesHandle>(self);
        af_of(gfx_owner(graphics_object), index).eraseItem(index);
    });
}
