// Stand-in for the Evviria SDK's native engine: what the PDF-object, graphics-object and
// text areas (objects.cpp, graphics.cpp, text.cpp) share, and what other areas use to hand
// PDF objects to C#.
//
//  * A PDF object (PDFObject, PDFDictionary, PDFArray, PDFStream: SWIG's flattened
//    inheritance passes any of them to PDFObject_* entry points) is one handle type,
//    PdfObjHandle, holding the QPDFObjectHandle. C# never owns these handles (the wrappers
//    make them with cMemoryOwn = false): the engine keeps them. Those of a document live
//    in the document's store (below) and go with the document; the same object always
//    gives the same handle. Free objects (PDFObject_Create*, PDFDictionary_Create, ...)
//    are kept until PDFObject_Release frees their handle.
//  * A document's store (DocExtra) is engine-kept state per document, freed once the
//    document itself is gone. Its entries must not hold the document (ev::DocPtr) or it
//    never goes: they hold a std::weak_ptr<DocCore>.
#pragma once

#include "engine.h"

#include <array>
#include <map>
#include <memory>
#include <string>

namespace ev {

struct PdfObjHandle : Handle {
    std::weak_ptr<DocCore> doc;
    bool has_doc = false;        // false: a free object
    bool is_ref = false;         // a reference read from a container (type e_Reference)
    QPDFObjectHandle obj;
    std::vector<std::unique_ptr<ReaderHandle>> exported;   // PDFStream_ExportData's readers (C# does not own them)
};

// The handle of `obj`, an object of document `doc` (NULL doc: a free object). Returns
// NULL when obj is uninitialized.
void* object_handle(const DocPtr& doc, QPDFObjectHandle obj);
// The same, or NULL when obj is a null object (a missing entry, an empty wrapper's object).
void* object_or_null(const DocPtr& doc, QPDFObjectHandle obj);
// The object behind a PDFObject handle of any kind (NULL -> ArgumentNullException).
PdfObjHandle& object_of(void* p, const char* param = "this");
// The document an object handle belongs to; NULL for a free object; raises
// e_ErrHandle when that document is gone.
DocPtr object_doc(PdfObjHandle& h);
// `obj` made usable inside document q: indirect objects (streams) of another QPDF are
// copied in, recursively through direct arrays and dictionaries.
QPDFObjectHandle adopt(QPDF& q, QPDFObjectHandle obj);
// A PDFNameTree (number false: of type `type`, 3 embedded files, ...) or PDFNumberTree (type 1,
// page labels) handle of the document's tree.
void* tree_handle(const DocPtr& doc, int type, bool number);
// Frame `frame_index` of an Image handle as an image XObject of q (watermarks draw it).
QPDFObjectHandle image_stream(QPDF& q, void* image, int frame_index);
// An Image handle of the image file at `path` (new_Image from a path).
void* image_file(const std::string& path);
// Form XObjects of q (watermark.cpp; watermarks and annotation appearances draw them): one
// with `content` in `box`; one drawing an image XObject a pixel per unit; one drawing a page of
// any loaded document (copied into `doc` when foreign), its trim box, returned in `box`, moved to the origin.
QPDFObjectHandle new_form(QPDF& q, const std::string& content, QPDFObjectHandle::Rectangle box, QPDFObjectHandle resources);
QPDFObjectHandle image_form(QPDF& q, QPDFObjectHandle image);
QPDFObjectHandle page_form(const DocPtr& doc, PageHandle& page, QPDFObjectHandle::Rectangle& box);

struct DocExtra {
    virtual ~DocExtra() = default;
};
// The store entry `key` of document `doc`, made by `make` on first use.
template <class T>
T& doc_extra(const DocPtr& doc, const std::string& key);
DocExtra& doc_extra_any(const DocPtr& doc, const std::string& key, std::unique_ptr<DocExtra> (*make)());

template <class T>
T& doc_extra(const DocPtr& doc, const std::string& key)
{
    return static_cast<T&>(doc_extra_any(doc, key, [] { return std::unique_ptr<DocExtra>(new T); }));
}

// ---------------------------------------------------------------- page content (graphics.cpp)
// A page's content as the engine sees it: text objects (BT..ET), paths, images (image
// XObjects and inline images), shadings and form XObjects, in content order, with the
// content between them kept as it is.
struct ContentItem {
    int type = 0;             // evviria.pdf.graphics.GraphicsObjectType, 0 for other content
    std::string raw;          // the content-stream bytes of the item
    std::string text;         // text objects: the text of their strings (UTF-8)
    QPDFObjectHandle xobject; // images and forms painted by Do: their XObject stream
};
// Parse the content of `page` (page dictionary or form XObject stream).
std::vector<ContentItem> parse_content(QPDFObjectHandle page);

// Graphics objects in optional content (graphics.cpp, for layers.cpp). An object of a parsed
// page is in a layer when a marked-content sequence "/OC /Name BDC .. EMC" around it names the
// layer's OCG through the page's /Properties resources. Marking wraps the object in such a
// sequence; unmarking closes the sequence before it and opens it again after. GenerateContent
// writes the page's content.
bool mark_object(void* page, void* graphics_object, QPDFObjectHandle ocg);     // false: not on the page
void* marked_objects(void* page, QPDFObjectHandle ocg);                       // a GraphicsObjectArray
bool unmark_object(const DocPtr& doc, void* graphics_object, QPDFObjectHandle ocg);  // false: not in the layer
// The OCGs of the /OC sequences around a graphics object of a parsed page or form of doc, outermost first.
std::vector<QPDFObjectHandle> object_layers(const DocPtr& doc, void* graphics_object);

// The whole of a host reader, which is released once read (e_ErrFile when it gives less).
std::string read_all(const std::shared_ptr<ReaderFns>& r);

// Associated files (filespec.cpp): the XObject stream of an image or form object and its document
// (else e_ErrUnsupported); the /Properties name of the `index`th marked-content sequence around
// an object of a parsed page of `doc`, outermost first ("" when it names none).
QPDFObjectHandle graphics_xobject(void* graphics_object, DocPtr& doc);
std::string marked_property(const DocPtr& doc, void* graphics_object, int index);
// The content of a parsed page before its graphics object and the object's own content as the
// page's content holds it (Renderer::RenderGraphicsObject); false when the object is not on the page.
bool object_content(void* page, void* graphics_object, std::string& before, std::string& object);

// Redaction (annots.cpp): the page's content without the text objects, paths and images whose
// bounds meet one of `areas` (left, bottom, right, top in page space), then the form `overlay` drawn.
void redact_content(PageHandle& page, const std::vector<std::array<double, 4>>& areas, QPDFObjectHandle overlay);
// Forgets the page's list of graphics objects (those the host holds stay valid): built again from
// its content on next use.
void drop_list(PageHandle& page);

}  // namespace ev
