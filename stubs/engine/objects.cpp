// Stand-in for the Evviria SDK's native engine: evviria::pdf::objects (PDFObject,
// PDFDictionary, PDFArray, PDFStream, PDFNameTree, PDFNumberTree) and the PDFDoc entry
// points that reach a document's objects (catalog, trailer, info, indirect objects, a
// page's dictionary).
// Every object is the qpdf object it stands for, in the document or free (made by a
// Create* call and not yet put in a document). Handles are kept by the engine, one per
// object (objects.h). Name trees live in the catalog's /Names dictionary under the key of
// their type, the number tree of page labels at the catalog's /PageLabels; both are read
// and written through qpdf's name/number tree helpers.

#include "objects.h"
#include "geometry.h"
#include "render.h"
#include "security.h"

#include <qpdf/Buffer.hh>
#include <qpdf/QPDFNameTreeObjectHelper.hh>
#include <qpdf/QPDFNumberTreeObjectHelper.hh>
#include <qpdf/QUtil.hh>

#include <cmath>
#include <cstring>
#include <mutex>

namespace ev {

// ---------------------------------------------------------------- handle store

namespace {

struct Scope {
    std::weak_ptr<DocCore> doc;
    std::map<std::pair<const void*, bool>, std::unique_ptr<PdfObjHandle>> objs;
    std::map<std::string, std::unique_ptr<DocExtra>> extras;
};

std::recursive_mutex g_mu;
std::map<const DocCore*, Scope>& scopes()
{
    static std::map<const DocCore*, Scope> s;
    return s;
}

// Free the stores of documents that are gone (the free scope, key NULL, stays).
void sweep()
{
    auto& s = scopes();
    for (auto it = s.begin(); it != s.end();) {
        if (it->first && it->second.doc.expired())
            it = s.erase(it);
        else
            ++it;
    }
}

Scope& scope_for(const DocPtr& doc)
{
    sweep();
    Scope& s = scopes()[doc.get()];
    if (doc) s.doc = doc;
    return s;
}

// Free streams need a QPDF: they are made in this one and copied into a document
// (adopt) when they are put there.
QPDF& scratch()
{
    static std::shared_ptr<QPDF> q = [] {
        auto p = std::make_shared<QPDF>();
        p->emptyPDF();
        return p;
    }();
    return *q;
}

void* make_handle(const DocPtr& doc, QPDFObjectHandle obj, bool is_ref)
{
    if (!obj.isInitialized()) return nullptr;
    std::lock_guard<std::recursive_mutex> lock(g_mu);
    Scope& s = scope_for(doc);
    auto key = std::make_pair(static_cast<const void*>(obj.getObjectPtr()), is_ref);
    auto& slot = s.objs[key];
    if (!slot) {
        slot.reset(new PdfObjHandle);
        slot->doc = doc;
        slot->has_doc = doc != nullptr;
        slot->obj = obj;
        slot->is_ref = is_ref;
    }
    return out(slot.get());
}

// The handle taken out of the free store; NULL when it is not there.
std::unique_ptr<PdfObjHandle> take_free(const void* h)
{
    std::lock_guard<std::recursive_mutex> lock(g_mu);
    auto& objs = scope_for(nullptr).objs;
    for (auto it = objs.begin(); it != objs.end(); ++it)
        if (it->second.get() == h) {
            std::unique_ptr<PdfObjHandle> owned = std::move(it->second);
            objs.erase(it);
            return owned;
        }
    return nullptr;
}

// Move a handle from the free store into the document's (when a free object becomes
// an indirect object of the document).
void rehome(PdfObjHandle& h, const DocPtr& doc, QPDFObjectHandle indirect)
{
    std::lock_guard<std::recursive_mutex> lock(g_mu);
    std::unique_ptr<PdfObjHandle> owned = take_free(&h);
    h.obj = indirect;
    h.doc = doc;
    h.has_doc = true;
    if (!owned) return;  // already the document's
    Scope& to = scope_for(doc);
    auto key = std::make_pair(static_cast<const void*>(indirect.getObjectPtr()), false);
    if (!to.objs[key]) to.objs[key] = std::move(owned);
    else scope_for(nullptr).objs[std::make_pair(static_cast<const void*>(owned.get()), true)] = std::move(owned);
}

}  // namespace

void* object_handle(const DocPtr& doc, QPDFObjectHandle obj) { return make_handle(doc, obj, false); }

void* object_or_null(const DocPtr& doc, QPDFObjectHandle obj) { return obj.isNull() ? nullptr : object_handle(doc, obj); }

PdfObjHandle& object_of(void* p, const char* param) { return *as<PdfObjHandle>(p, param); }

DocPtr object_doc(PdfObjHandle& h)
{
    if (!h.has_doc) return nullptr;
    DocPtr d = h.doc.lock();
    if (!d) fail(e_ErrHandle, "the document of this object is gone");
    return d;
}

QPDFObjectHandle adopt(QPDF& q, QPDFObjectHandle obj)
{
    if (!obj.isInitialized()) return obj;
    if (obj.isIndirect()) {
        QPDF* owner = obj.getOwningQPDF();
        if (owner && owner != &q) {
            std::lock_guard<std::recursive_mutex> lock(g_mu);
            return q.copyForeignObject(obj);
        }
        return obj;
    }
    if (obj.isArray()) {
        for (int i = 0; i < obj.getArrayNItems(); ++i) {
            QPDFObjectHandle item = obj.getArrayItem(i);
            QPDFObjectHandle a = adopt(q, item);
            if (!a.isSameObjectAs(item)) obj.setArrayItem(i, a);
        }
    } else if (obj.isDictionary()) {
        for (const std::string& k : obj.getKeys()) {
            QPDFObjectHandle item = obj.getKey(k);
            QPDFObjectHandle a = adopt(q, item);
            if (!a.isSameObjectAs(item)) obj.replaceKey(k, a);
        }
    }
    return obj;
}

DocExtra& doc_extra_any(const DocPtr& doc, const std::string& key, std::unique_ptr<DocExtra> (*make)())
{
    std::lock_guard<std::recursive_mutex> lock(g_mu);
    Scope& s = scope_for(doc);
    auto& slot = s.extras[key];
    if (!slot) slot = make();
    return *slot;
}

}  // namespace ev

using namespace ev;

namespace {

// PdfValueKind (evviria.pdf.objects)
enum Kind { k_Invalid = 0, k_Boolean, k_Number, k_String, k_Name, k_Array, k_Dictionary, k_Stream, k_Null, k_Reference };

PdfObjHandle& self_of(void* p) { return object_of(p, "this"); }

std::string key_of(const char16_t* key)
{
    if (!key) fail_null("key");
    std::string k = utf8(key);
    if (k.empty()) fail_arg("key", "a dictionary key must not be empty");
    return "/" + k;
}

// The container's QPDF when it belongs to a document, for adopting what is put in it.
QPDFObjectHandle for_container(PdfObjHandle& container, QPDFObjectHandle value)
{
    DocPtr d = object_doc(container);
    if (d && d->pdf) return adopt(*d->pdf, value);
    return value;
}

QPDFObjectHandle value_of(void* p, const char* param)
{
    PdfObjHandle& v = object_of(p, param);
    return v.obj;
}

QPDFObjectHandle dict_of(PdfObjHandle& h)
{
    QPDFObjectHandle o = h.obj;
    if (o.isStream()) return o.getDict();
    if (!o.isDictionary()) fail(e_ErrInvalidType, "the object is not a dictionary");
    return o;
}

QPDFObjectHandle array_of(PdfObjHandle& h)
{
    if (!h.obj.isArray()) fail(e_ErrInvalidType, "the object is not an array");
    return h.obj;
}

QPDFObjectHandle stream_of(PdfObjHandle& h)
{
    if (!h.obj.isStream()) fail(e_ErrInvalidType, "the object is not a stream");
    return h.obj;
}

QPDFObjectHandle new_string(const char16_t* s)
{
    return QPDFObjectHandle::newUnicodeString(utf8(s));
}

QPDFObjectHandle new_name(const char16_t* s)
{
    if (!s) fail_null("name");
    return QPDFObjectHandle::newName("/" + utf8(s));
}

QPDFObjectHandle new_real(float v) { return QPDFObjectHandle::newReal(double(v), 6, true); }

// A date as a PDF date string; a matrix and a rectangle as arrays of numbers.
QPDFObjectHandle date_value(void* d) { return QPDFObjectHandle::newString(pdf_date(*as<DateTimeHandle>(d, "date_time"))); }

QPDFObjectHandle matrix_value(void* m)
{
    const Matrix& x = as<MatrixHandle>(m, "matrix")->m;
    return QPDFObjectHandle::newArray(QPDFObjectHandle::Matrix(x.a, x.b, x.c, x.d, x.e, x.f));
}

QPDFObjectHandle rect_value(void* r)
{
    RectFHandle* x = as<RectFHandle>(r, "rect");
    return QPDFObjectHandle::newArray(QPDFObjectHandle::Rectangle(x->left, x->bottom, x->right, x->top));
}

void* free_handle(QPDFObjectHandle o) { return make_handle(nullptr, o, false); }

// A value read from a container: references keep their own handle (type e_Reference).
void* element_handle(PdfObjHandle& container, QPDFObjectHandle v)
{
    if (!v.isInitialized()) return nullptr;
    DocPtr d = object_doc(container);
    return make_handle(d, v, v.isIndirect());
}

int kind_of(PdfObjHandle& h)
{
    if (h.is_ref) return k_Reference;
    QPDFObjectHandle o = h.obj;
    if (o.isBool()) return k_Boolean;
    if (o.isNumber()) return k_Number;
    if (o.isString()) return k_String;
    if (o.isName()) return k_Name;
    if (o.isArray()) return k_Array;
    if (o.isDictionary()) return k_Dictionary;
    if (o.isStream()) return k_Stream;
    if (o.isNull()) return k_Null;
    return k_Invalid;
}

// ---------------------------------------------------------------- trees

struct TreeHandle : Handle {
    DocPtr doc;
    int type = 0;
    bool number = false;
};

const char* name_tree_key(int type)
{
    switch (type) {
    case 1: return "/Dests";
    case 2: return "/JavaScript";
    case 3: return "/EmbeddedFiles";
    case 4: return "/Pages";
    case 5: return "/Templates";
    default: return nullptr;
    }
}

// The tree's root dictionary; NULL handle when the document has none (create: make it).
QPDF& tree_doc(TreeHandle& t)
{
    if (!t.doc) fail(e_ErrHandle, "the tree is empty: it was made without a document");
    return t.doc->q();
}

QPDFObjectHandle tree_root(TreeHandle& t, bool create)
{
    QPDF& q = tree_doc(t);
    QPDFObjectHandle root = q.getRoot();
    if (t.number) {
        QPDFObjectHandle labels = root.getKey("/PageLabels");
        if (labels.isDictionary()) return labels;
        if (!create) return QPDFObjectHandle();
        labels = QPDFNumberTreeObjectHelper::newEmpty(q).getObjectHandle();
        root.replaceKey("/PageLabels", labels);
        return labels;
    }
    QPDFObjectHandle names = root.getKey("/Names");
    if (!names.isDictionary()) {
        if (!create) return QPDFObjectHandle();
        names = QPDFObjectHandle::newDictionary();
        root.replaceKey("/Names", names);
    }
    const char* key = name_tree_key(t.type);
    QPDFObjectHandle tree = names.getKey(key);
    if (tree.isDictionary()) return tree;
    if (!create) return QPDFObjectHandle();
    tree = QPDFNameTreeObjectHelper::newEmpty(q).getObjectHandle();
    names.replaceKey(key, tree);
    return tree;
}

// Whether the tree has no entries (a tree made without a document has none).
bool tree_empty(TreeHandle& t)
{
    QPDFObjectHandle root = t.doc ? tree_root(t, false) : QPDFObjectHandle();
    if (!root.isInitialized()) return true;
    if (t.number) return QPDFNumberTreeObjectHelper(root, tree_doc(t)).getAsMap().empty();
    return QPDFNameTreeObjectHelper(root, tree_doc(t)).getAsMap().empty();
}

// Removes the tree: its key goes from the catalog (/PageLabels) or its /Names.
void remove_tree(TreeHandle& t)
{
    QPDFObjectHandle root = tree_doc(t).getRoot();
    if (t.number) root.removeKey("/PageLabels");
    else if (root.getKey("/Names").isDictionary()) root.getKey("/Names").removeKey(name_tree_key(t.type));
}

TreeHandle& tree_of(void* p, bool number)
{
    TreeHandle* t = as<TreeHandle>(p);
    if (t->number != number) fail_arg("this", "the handle is not of the expected tree kind");
    return *t;
}

void* new_tree(void* document, int type, bool number)
{
    DocHandle* d = as<DocHandle>(document, "document");
    d->doc->q();
    if (number ? type != 1 : !name_tree_key(type))
        fail_range("type", "unsupported tree type " + std::to_string(type));
    return tree_handle(d->doc, type, number);
}

}  // namespace

void* ev::tree_handle(const DocPtr& doc, int type, bool number)
{
    auto* t = new TreeHandle;
    t->doc = doc;
    t->type = type;
    t->number = number;
    return out(t);
}

// ---------------------------------------------------------------- PDFObject

EV_API void* PDFObject_CreateFromFloat(float v)
{
    return guard<void*>(M_Objects, nullptr, [&] { return free_handle(new_real(v)); });
}

EV_API void* PDFObject_CreateFromInteger(int32_t v)
{
    return guard<void*>(M_Objects, nullptr, [&] { return free_handle(QPDFObjectHandle::newInteger(v)); });
}

EV_API void* PDFObject_CreateFromString(const char16_t* s)
{
    return guard<void*>(M_Objects, nullptr, [&] {
        if (!s) fail_null("string_value");
        return free_handle(new_string(s));
    });
}

EV_API void* PDFObject_CreateFromName(const char16_t* s)
{
    return guard<void*>(M_Objects, nullptr, [&] { return free_handle(new_name(s)); });
}

EV_API void* PDFObject_CreateFromBoolean(int32_t v)
{
    return guard<void*>(M_Objects, nullptr, [&] { return free_handle(QPDFObjectHandle::newBool(v != 0)); });
}

EV_API void* PDFObject_CreateFromDateTime(void* date_time)
{
    return guard<void*>(M_Objects, nullptr, [&] { return free_handle(date_value(date_time)); });
}

// A free copy: a stream's dictionary and data, or the object down to the indirect objects it refers to.
EV_API void* PDFObject_CloneObject(void* self)
{
    return quiet<void*>(nullptr, [&] {
        std::lock_guard<std::recursive_mutex> lock(g_mu);
        QPDFObjectHandle o = self_of(self).obj;
        return free_handle(o.isStream() ? o.copyStream() : o.shallowCopy());
    });
}

// Frees a free object's handle (one of a document stays with it).
EV_API void PDFObject_Release(void* self) { take_free(self); }

EV_API void delete_PDFObject(void* p) { destroy(p); }
EV_API void delete_PDFArray(void* p) { destroy(p); }
EV_API void delete_PDFDictionary(void* p) { destroy(p); }

// A date string's date (all zero when it is none).
EV_API void* PDFObject_GetDateTime(void* self)
{
    return guard<void*>(M_Objects, nullptr, [&] {
        QPDFObjectHandle o = self_of(self).obj;
        return new_date(o.isString() ? o.getUTF8Value() : "");
    });
}

// An array of six numbers' matrix (the identity for anything else).
EV_API void* PDFObject_GetMatrix(void* self)
{
    return guard<void*>(M_Objects, nullptr, [&] { return out(new MatrixHandle(matrix_of(self_of(self).obj))); });
}

// An array of four numbers' rectangle (empty for anything else).
EV_API void* PDFObject_GetRect(void* self)
{
    return guard<void*>(M_Objects, nullptr, [&] { return new_rectf(self_of(self).obj); });
}

// A reference (type e_Reference) to the document's indirect object `object_number`;
// NULL when the document has no such object.
EV_API void* PDFObject_CreateReference(void* document, int32_t object_number)
{
    return guard<void*>(M_Objects, nullptr, [&]() -> void* {
        DocHandle* d = as<DocHandle>(document, "document");
        QPDF& q = d->doc->q();
        if (object_number <= 0) return nullptr;
        QPDFObjectHandle o = q.getObjectByID(object_number, 0);
        if (!o.isInitialized() || o.isNull()) return nullptr;
        return make_handle(d->doc, o, true);
    });
}

// The object itself: a reference gives the object it refers to. The wrapper does not
// check for errors.
EV_API void* PDFObject_GetDirectObject(void* self)
{
    return guard<void*>(M_Objects, nullptr, [&]() -> void* {
        if (!self) return nullptr;
        PdfObjHandle& h = self_of(self);
        return make_handle(object_doc(h), h.obj, false);
    });
}

EV_API int32_t PDFObject_GetBoolean(void* self)
{
    return guard<int32_t>(M_Objects, 0, [&] {
        QPDFObjectHandle o = self_of(self).obj;
        if (!o.isBool()) fail(e_ErrInvalidType, "the object is not a boolean");
        return o.getBoolValue() ? 1 : 0;
    });
}

EV_API int32_t PDFObject_GetType(void* self)
{
    return guard<int32_t>(M_Objects, k_Invalid, [&] {
        if (!self) return int32_t(k_Invalid);  // the wrapper does not check for errors
        return int32_t(kind_of(self_of(self)));
    });
}

EV_API int32_t PDFObject_GetObjNum(void* self)
{
    return guard<int32_t>(M_Objects, 0, [&] {
        if (!self) return 0;
        QPDFObjectHandle o = self_of(self).obj;
        return o.isIndirect() ? int32_t(o.getObjectID()) : 0;
    });
}

EV_API int32_t PDFObject_GetInteger(void* self)
{
    return guard<int32_t>(M_Objects, 0, [&] {
        QPDFObjectHandle o = self_of(self).obj;
        if (o.isInteger()) return int32_t(o.getIntValue());
        if (o.isNumber()) return int32_t(std::lround(o.getNumericValue()));
        fail(e_ErrInvalidType, "the object is not a number");
    });
}

EV_API float PDFObject_GetFloat(void* self)
{
    return guard<float>(M_Objects, 0.0f, [&] {
        QPDFObjectHandle o = self_of(self).obj;
        if (!o.isNumber()) fail(e_ErrInvalidType, "the object is not a number");
        return float(o.getNumericValue());
    });
}

// String getters: the wrappers do not check for errors; a wrong type gives "".
EV_API char16_t* PDFObject_GetName(void* self)
{
    return guard<char16_t*>(M_Objects, nullptr, [&] {
        if (!self) return dup_utf16("");
        QPDFObjectHandle o = self_of(self).obj;
        return dup_utf16(o.isName() ? o.getName().substr(1) : "");
    });
}

EV_API char16_t* PDFObject_GetString(void* self)
{
    return guard<char16_t*>(M_Objects, nullptr, [&] {
        if (!self) return dup_utf16("");
        QPDFObjectHandle o = self_of(self).obj;
        if (!o.isString()) return dup_utf16("");
        std::string bytes = o.getStringValue(), latin1;
        for (unsigned char c : bytes) latin1 += QUtil::toUTF8(c);  // each byte one character
        return dup_utf16(latin1);
    });
}

EV_API char16_t* PDFObject_GetWideString(void* self)
{
    return guard<char16_t*>(M_Objects, nullptr, [&] {
        if (!self) return dup_utf16("");
        QPDFObjectHandle o = self_of(self).obj;
        return dup_utf16(o.isString() ? o.getUTF8Value() : "");
    });
}

EV_API void* PDFObject_GetArray(void* self)
{
    return guard<void*>(M_Objects, nullptr, [&]() -> void* {
        if (!self) return nullptr;
        PdfObjHandle& h = self_of(self);
        return h.obj.isArray() ? make_handle(object_doc(h), h.obj, false) : nullptr;
    });
}

EV_API void* PDFObject_GetDict(void* self)
{
    return guard<void*>(M_Objects, nullptr, [&]() -> void* {
        if (!self) return nullptr;
        PdfObjHandle& h = self_of(self);
        if (h.obj.isDictionary()) return make_handle(object_doc(h), h.obj, false);
        if (h.obj.isStream()) return make_handle(object_doc(h), h.obj.getDict(), false);
        return nullptr;
    });
}

EV_API void* PDFObject_GetStream(void* self)
{
    return guard<void*>(M_Objects, nullptr, [&]() -> void* {
        if (!self) return nullptr;
        PdfObjHandle& h = self_of(self);
        return h.obj.isStream() ? make_handle(object_doc(h), h.obj, false) : nullptr;
    });
}

// ---------------------------------------------------------------- PDFDictionary

EV_API void* PDFDictionary_Create()
{
    return guard<void*>(M_Objects, nullptr, [] { return free_handle(QPDFObjectHandle::newDictionary()); });
}

EV_API int32_t PDFDictionary_HasKey(void* self, const char16_t* key)
{
    return guard<int32_t>(M_Objects, 0, [&] {
        PdfObjHandle& h = self_of(self);
        QPDFObjectHandle d = dict_of(h);
        return d.hasKey(key_of(key)) && !d.getKey(key_of(key)).isNull() ? 1 : 0;
    });
}

EV_API void* PDFDictionary_GetElement(void* self, const char16_t* key)
{
    return guard<void*>(M_Objects, nullptr, [&]() -> void* {
        PdfObjHandle& h = self_of(self);
        QPDFObjectHandle d = dict_of(h);
        std::string k = key_of(key);
        if (!d.hasKey(k)) return nullptr;
        return element_handle(h, d.getKey(k));
    });
}

// Positions of the iteration: 1 + the index of the key in the dictionary's (sorted)
// keys; 0 ends. The wrappers of MoveNext/GetKey do not check for errors.
EV_API int64_t PDFDictionary_MoveNext(void* self, int64_t position)
{
    return guard<int64_t>(M_Objects, 0, [&]() -> int64_t {
        if (!self || position < 0) return 0;
        PdfObjHandle& h = self_of(self);
        if (!h.obj.isDictionary() && !h.obj.isStream()) return 0;
        size_t n = dict_of(h).getKeys().size();
        return size_t(position) < n ? position + 1 : 0;
    });
}

namespace {
std::string key_at(PdfObjHandle& h, int64_t position)
{
    if (position <= 0) return "";
    std::set<std::string> keys = dict_of(h).getKeys();
    if (size_t(position) > keys.size()) return "";
    auto it = keys.begin();
    std::advance(it, position - 1);
    return *it;
}
}  // namespace

EV_API char16_t* PDFDictionary_GetKey(void* self, int64_t position)
{
    return guard<char16_t*>(M_Objects, nullptr, [&] {
        if (!self) return dup_utf16("");
        std::string k = key_at(self_of(self), position);
        return dup_utf16(k.empty() ? k : k.substr(1));
    });
}

EV_API void* PDFDictionary_GetValue(void* self, int64_t position)
{
    return guard<void*>(M_Objects, nullptr, [&]() -> void* {
        PdfObjHandle& h = self_of(self);
        std::string k = key_at(h, position);
        if (k.empty()) fail_range("position", "no key at position " + std::to_string(position));
        return element_handle(h, dict_of(h).getKey(k));
    });
}

EV_API void PDFDictionary_SetAt(void* self, const char16_t* key, void* pdf_object)
{
    guard_void(M_Objects, [&] {
        PdfObjHandle& h = self_of(self);
        std::string k = key_of(key);
        QPDFObjectHandle v = value_of(pdf_object, "pdf_object");
        dict_of(h).replaceKey(k, for_container(h, v));
    });
}

EV_API void PDFDictionary_SetAtReference(void* self, const char16_t* key, void* pdf_object, void* document)
{
    guard_void(M_Objects, [&] {
        PdfObjHandle& h = self_of(self);
        std::string k = key_of(key);
        PdfObjHandle& v = object_of(pdf_object, "pdf_object");
        DocHandle* d = as<DocHandle>(document, "document");
        QPDF& q = d->doc->q();
        QPDFObjectHandle target = v.obj;
        if (!target.isIndirect() || target.getOwningQPDF() != &q) {
            target = target.isIndirect() ? adopt(q, target) : q.makeIndirectObject(adopt(q, target));
            rehome(v, d->doc, target);
        }
        dict_of(h).replaceKey(k, target);
    });
}

EV_API void PDFDictionary_SetAtInteger(void* self, const char16_t* key, int32_t v)
{
    guard_void(M_Objects, [&] { dict_of(self_of(self)).replaceKey(key_of(key), QPDFObjectHandle::newInteger(v)); });
}

EV_API void PDFDictionary_SetAtName(void* self, const char16_t* key, const char16_t* v)
{
    guard_void(M_Objects, [&] {
        std::string k = key_of(key);
        dict_of(self_of(self)).replaceKey(k, new_name(v));
    });
}

EV_API void PDFDictionary_SetAtString(void* self, const char16_t* key, const char16_t* v)
{
    guard_void(M_Objects, [&] {
        std::string k = key_of(key);
        if (!v) fail_null("value");
        dict_of(self_of(self)).replaceKey(k, new_string(v));
    });
}

EV_API void PDFDictionary_SetAtBoolean(void* self, const char16_t* key, int32_t v)
{
    guard_void(M_Objects, [&] { dict_of(self_of(self)).replaceKey(key_of(key), QPDFObjectHandle::newBool(v != 0)); });
}

EV_API void PDFDictionary_SetAtFloat(void* self, const char16_t* key, float v)
{
    guard_void(M_Objects, [&] { dict_of(self_of(self)).replaceKey(key_of(key), new_real(v)); });
}

EV_API void PDFDictionary_SetAtDateTime(void* self, const char16_t* key, void* date_time)
{
    guard_void(M_Objects, [&] { dict_of(self_of(self)).replaceKey(key_of(key), date_value(date_time)); });
}

EV_API void PDFDictionary_SetAtMatrix(void* self, const char16_t* key, void* matrix)
{
    guard_void(M_Objects, [&] { dict_of(self_of(self)).replaceKey(key_of(key), matrix_value(matrix)); });
}

EV_API void PDFDictionary_SetAtRect(void* self, const char16_t* key, void* rect)
{
    guard_void(M_Objects, [&] { dict_of(self_of(self)).replaceKey(key_of(key), rect_value(rect)); });
}

EV_API void PDFDictionary_RemoveAt(void* self, const char16_t* key)
{
    guard_void(M_Objects, [&] { dict_of(self_of(self)).removeKey(key_of(key)); });
}

// ---------------------------------------------------------------- PDFArray

namespace {
// The array, `index` checked: 0..count-1, or 0..count where an element is inserted.
QPDFObjectHandle array_at(PdfObjHandle& h, int32_t index, bool insert = false)
{
    QPDFObjectHandle a = array_of(h);
    int n = a.getArrayNItems();
    if (index < 0 || index > n || (index == n && !insert))
        fail_range("index", "index " + std::to_string(index) + " is out of range (count " + std::to_string(n) + ")");
    return a;
}
}  // namespace

EV_API void* PDFArray_Create()
{
    return guard<void*>(M_Objects, nullptr, [] { return free_handle(QPDFObjectHandle::newArray()); });
}

EV_API void* PDFArray_CreateFromMatrix(void* matrix)
{
    return guard<void*>(M_Objects, nullptr, [&] { return free_handle(matrix_value(matrix)); });
}

EV_API void* PDFArray_CreateFromRect(void* rect)
{
    return guard<void*>(M_Objects, nullptr, [&] { return free_handle(rect_value(rect)); });
}

EV_API int32_t PDFArray_GetElementCount(void* self)
{
    return guard<int32_t>(M_Objects, 0, [&] { return int32_t(array_of(self_of(self)).getArrayNItems()); });
}

EV_API void* PDFArray_GetElement(void* self, int32_t index)
{
    return guard<void*>(M_Objects, nullptr, [&] {
        PdfObjHandle& h = self_of(self);
        return element_handle(h, array_at(h, index).getArrayItem(index));
    });
}

EV_API void PDFArray_AddElement(void* self, void* element)
{
    guard_void(M_Objects, [&] {
        PdfObjHandle& h = self_of(self);
        QPDFObjectHandle a = array_of(h);
        a.appendItem(for_container(h, value_of(element, "element")));
    });
}

EV_API void PDFArray_AddInteger(void* self, int32_t v)
{
    guard_void(M_Objects, [&] { array_of(self_of(self)).appendItem(QPDFObjectHandle::newInteger(v)); });
}

EV_API void PDFArray_AddString(void* self, const char16_t* v)
{
    guard_void(M_Objects, [&] {
        QPDFObjectHandle a = array_of(self_of(self));
        if (!v) fail_null("new_string");
        a.appendItem(new_string(v));
    });
}

EV_API void PDFArray_AddBoolean(void* self, int32_t v)
{
    guard_void(M_Objects, [&] { array_of(self_of(self)).appendItem(QPDFObjectHandle::newBool(v != 0)); });
}

EV_API void PDFArray_AddFloat(void* self, float v)
{
    guard_void(M_Objects, [&] { array_of(self_of(self)).appendItem(new_real(v)); });
}

EV_API void PDFArray_AddName(void* self, const char16_t* v)
{
    guard_void(M_Objects, [&] { array_of(self_of(self)).appendItem(new_name(v)); });
}

EV_API void PDFArray_AddDateTime(void* self, void* date_time)
{
    guard_void(M_Objects, [&] { array_of(self_of(self)).appendItem(date_value(date_time)); });
}

EV_API void PDFArray_AddMatrix(void* self, void* matrix)
{
    guard_void(M_Objects, [&] { array_of(self_of(self)).appendItem(matrix_value(matrix)); });
}

EV_API void PDFArray_AddRect(void* self, void* rect)
{
    guard_void(M_Objects, [&] { array_of(self_of(self)).appendItem(rect_value(rect)); });
}

EV_API void PDFArray_InsertAt(void* self, int32_t index, void* element)
{
    guard_void(M_Objects, [&] {
        PdfObjHandle& h = self_of(self);
        QPDFObjectHandle a = array_at(h, index, true);
        a.insertItem(index, for_container(h, value_of(element, "element")));
    });
}

EV_API void PDFArray_SetAt(void* self, int32_t index, void* element)
{
    guard_void(M_Objects, [&] {
        PdfObjHandle& h = self_of(self);
        QPDFObjectHandle a = array_at(h, index);
        a.setArrayItem(index, for_container(h, value_of(element, "element")));
    });
}

EV_API void PDFArray_RemoveAt(void* self, int32_t index)
{
    guard_void(M_Objects, [&] { array_at(self_of(self), index).eraseItem(index); });
}

// ---------------------------------------------------------------- PDFStream

EV_API void* PDFStream_Create(void* dictionary)
{
    return guard<void*>(M_Objects, nullptr, [&] {
        QPDFObjectHandle dict = QPDFObjectHandle::newDictionary();
        if (dictionary) {
            PdfObjHandle& d = object_of(dictionary, "dictionary");
            if (!d.obj.isDictionary()) fail_arg("dictionary", "the object is not a dictionary");
            dict = d.obj.isIndirect() ? d.obj.shallowCopy() : d.obj;
        }
        std::lock_guard<std::recursive_mutex> lock(g_mu);
        QPDFObjectHandle s = scratch().newStream(std::string());
        for (const std::string& k : dict.getKeys())
            if (k != "/Length") s.getDict().replaceKey(k, dict.getKey(k));
        return free_handle(s);
    });
}

EV_API void* PDFStream_GetDictionary(void* self)
{
    return guard<void*>(M_Objects, nullptr, [&] {
        PdfObjHandle& h = self_of(self);
        return make_handle(object_doc(h), stream_of(h).getDict(), false);
    });
}

namespace {
// The filters of StreamFilterKind 1 to 10.
const char* const k_filters[] = {"/ASCIIHexDecode", "/ASCII85Decode", "/LZWDecode", "/FlateDecode", "/RunLengthDecode",
                                 "/CCITTFaxDecode", "/JBIG2Decode", "/DCTDecode", "/JPXDecode", "/Crypt"};
}  // namespace

// StreamFilterKind of the stream's /Filter (the last one of a filter array): e_NoneDecode
// without one, e_Unknown for a filter the enum does not name.
EV_API int32_t PDFStream_GetStreamFilter(void* self)
{
    return guard<int32_t>(M_Objects, -1, [&] {
        QPDFObjectHandle f = stream_of(self_of(self)).getDict().getKey("/Filter");
        if (f.isArray() && f.getArrayNItems() > 0) f = f.getArrayItem(f.getArrayNItems() - 1);
        if (!f.isName()) return 0;
        for (int i = 0; i < 10; ++i)
            if (f.getName() == k_filters[i]) return i + 1;
        return -1;
    });
}

namespace {
std::string stream_bytes(PdfObjHandle& h, bool raw)
{
    QPDFObjectHandle s = stream_of(h);
    std::shared_ptr<Buffer> b = raw ? s.getRawStreamData() : s.getStreamData(qpdf_dl_generalized);
    return std::string(reinterpret_cast<const char*>(b->getBuffer()), b->getSize());
}
}  // namespace

// The wrapper does not check for errors: a failure gives 0.
EV_API int32_t PDFStream_GetDataSize(void* self, int32_t is_raw_data)
{
    return guard<int32_t>(M_Objects, 0, [&] {
        if (!self) return 0;
        PdfObjHandle& h = self_of(self);
        if (!h.obj.isStream()) return 0;
        return int32_t(stream_bytes(h, is_raw_data != 0).size());
    });
}

EV_API int32_t PDFStream_GetData(void* self, int32_t is_raw_data, uint32_t size, unsigned char* out_buffer)
{
    return guard<int32_t>(M_Objects, 0, [&] {
        PdfObjHandle& h = self_of(self);
        if (!out_buffer) fail_null("out_buffer");
        std::string b = stream_bytes(h, is_raw_data != 0);
        if (size < b.size())
            fail_arg("size", "the buffer holds " + std::to_string(size) + " bytes, the data " +
                                 std::to_string(b.size()));
        std::memcpy(out_buffer, b.data(), b.size());
        return 1;
    });
}

// buffer: memory the wrapper allocated with AllocHGlobal for the call (it does not free it).
EV_API void PDFStream_SetData(void* self, const void* buffer, uint32_t size)
{
    guard_void(M_Objects, [&] {
        PdfObjHandle& h = self_of(self);
        QPDFObjectHandle s = stream_of(h);
        if (!buffer && size) fail_null("buffer");
        std::string data = buffer ? std::string(static_cast<const char*>(buffer), size) : std::string();
        s.replaceStreamData(data, QPDFObjectHandle::newNull(), QPDFObjectHandle::newNull());
    });
}

// The host's bytes become the stream's data, encoded by `stream_filter` (its /Filter; e_NoneDecode: none).
EV_API void PDFStream_ImportData(void* self, void* file_read, int32_t stream_filter)
{
    guard_void(M_Objects, [&] {
        QPDFObjectHandle s = stream_of(self_of(self));
        if (stream_filter < 0 || stream_filter > 10) fail_range("stream_filter", "unknown stream filter " + std::to_string(stream_filter));
        std::string data = read_all(as<ReaderHandle>(file_read, "file_read")->fns);
        s.replaceStreamData(data, stream_filter ? QPDFObjectHandle::newName(k_filters[stream_filter - 1]) : QPDFObjectHandle::newNull(),
                            QPDFObjectHandle::newNull());
    });
}

// The stream's data (raw or decoded) as a FileReaderCallback, kept with the stream's handle.
EV_API void* PDFStream_ExportData(void* self, int32_t is_raw_data)
{
    return guard<void*>(M_Objects, nullptr, [&] {
        PdfObjHandle& h = self_of(self);
        auto r = std::make_unique<BytesReaderHandle>();
        r->bytes = stream_bytes(h, is_raw_data != 0);
        h.exported.push_back(std::move(r));
        return out(h.exported.back().get());
    });
}

// ---------------------------------------------------------------- PDFDoc objects

EV_API void* PDFDoc_GetCatalog(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* d = as<DocHandle>(self);
        return object_handle(d->doc, d->doc->q().getRoot());
    });
}

EV_API void* PDFDoc_GetTrailer(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* d = as<DocHandle>(self);
        return object_handle(d->doc, d->doc->q().getTrailer());
    });
}

EV_API void* PDFDoc_GetInfo(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&]() -> void* {
        DocHandle* d = as<DocHandle>(self);
        QPDFObjectHandle info = d->doc->q().getTrailer().getKey("/Info");
        return info.isDictionary() ? object_handle(d->doc, info) : nullptr;
    });
}

EV_API void* PDFDoc_GetPagesDict(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* d = as<DocHandle>(self);
        return object_handle(d->doc, d->doc->q().getRoot().getKey("/Pages"));
    });
}

// The trailer's /Encrypt; NULL for a document not encrypted.
EV_API void* PDFDoc_GetEncryptDict(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&]() -> void* {
        DocHandle* d = as<DocHandle>(self);
        QPDFObjectHandle e = d->doc->q().getTrailer().getKey("/Encrypt");
        return e.isDictionary() ? object_handle(d->doc, e) : nullptr;
    });
}

// The object is gone: every reference to it now reads null (PDF 32000-1:2008, 7.3.10).
EV_API void PDFDoc_DeleteIndirectObject(void* self, int32_t object_number)
{
    guard_void(M_PDF, [&] { doc_of(self).q().replaceObject(object_number, 0, QPDFObjectHandle::newNull()); });
}

EV_API void* PDFDoc_GetIndirectObject(void* self, int32_t object_number)
{
    return guard<void*>(M_PDF, nullptr, [&]() -> void* {
        DocHandle* d = as<DocHandle>(self);
        QPDF& q = d->doc->q();
        if (object_number <= 0) return nullptr;
        QPDFObjectHandle o = q.getObjectByID(object_number, 0);
        if (!o.isInitialized() || o.isNull()) return nullptr;
        return object_handle(d->doc, o);
    });
}

// The wrapper does not check for errors: a failure gives 0.
EV_API int32_t PDFDoc_AddIndirectObject(void* self, void* pdf_object)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        if (!self || !pdf_object) return 0;
        DocHandle* d = as<DocHandle>(self);
        QPDF& q = d->doc->q();
        PdfObjHandle& v = object_of(pdf_object, "pdf_object");
        QPDFObjectHandle o = v.obj;
        if (o.isIndirect() && o.getOwningQPDF() == &q) return int32_t(o.getObjectID());
        o = o.isIndirect() ? adopt(q, o) : q.makeIndirectObject(adopt(q, o));
        rehome(v, d->doc, o);
        return int32_t(o.getObjectID());
    });
}

// The page dictionary (PDFPage is a document object: its dictionary is the page).
EV_API void* PDFPage_GetDict(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        PageHandle* p = as<PageHandle>(self);
        return object_handle(p->doc, p->obj);
    });
}

// ---------------------------------------------------------------- PDFNameTree

EV_API void* new_PDFNameTree__SWIG_0(void* document, int32_t type)
{
    return guard<void*>(M_Objects, nullptr, [&] { return new_tree(document, type, false); });
}

// An empty tree (no document): IsEmpty answers true.
EV_API void* new_PDFNameTree__SWIG_1()
{
    return guard<void*>(M_Objects, nullptr, [] { return out(new TreeHandle); });
}

EV_API void delete_PDFNameTree(void* p) { destroy(p); }

EV_API int32_t PDFNameTree_GetCount(void* self)
{
    return guard<int32_t>(M_Objects, 0, [&] {
        TreeHandle& t = tree_of(self, false);
        QPDFObjectHandle root = tree_root(t, false);
        if (!root.isInitialized()) return 0;
        return int32_t(QPDFNameTreeObjectHelper(root, tree_doc(t)).getAsMap().size());
    });
}

// Names in the tree's (sorted) order; the wrapper does not check for errors.
EV_API char16_t* PDFNameTree_GetName(void* self, int32_t index)
{
    return guard<char16_t*>(M_Objects, nullptr, [&] {
        TreeHandle* t = as_opt<TreeHandle>(self);
        if (!t || !t->doc || t->number || index < 0) return dup_utf16("");
        QPDFObjectHandle root = tree_root(*t, false);
        if (!root.isInitialized()) return dup_utf16("");
        auto m = QPDFNameTreeObjectHelper(root, tree_doc(*t)).getAsMap();
        if (size_t(index) >= m.size()) return dup_utf16("");
        auto it = m.begin();
        std::advance(it, index);
        return dup_utf16(it->first);
    });
}

EV_API int32_t PDFNameTree_HasName(void* self, const char16_t* name)
{
    return guard<int32_t>(M_Objects, 0, [&] {
        TreeHandle& t = tree_of(self, false);
        if (!name) fail_null("name");
        QPDFObjectHandle root = tree_root(t, false);
        return root.isInitialized() && QPDFNameTreeObjectHelper(root, tree_doc(t)).hasName(utf8(name)) ? 1 : 0;
    });
}

EV_API void* PDFNameTree_GetObj(void* self, const char16_t* name)
{
    return guard<void*>(M_Objects, nullptr, [&]() -> void* {
        TreeHandle& t = tree_of(self, false);
        if (!name) fail_null("name");
        QPDFObjectHandle root = tree_root(t, false), v;
        if (!root.isInitialized() || !QPDFNameTreeObjectHelper(root, tree_doc(t)).findObject(utf8(name), v))
            return nullptr;
        return make_handle(t.doc, v, v.isIndirect());
    });
}

namespace {
// Add (replace = false: only a new name) or set (replace = true: only an existing name).
bool name_tree_put(void* self, const char16_t* name, void* pdf_object, bool replace)
{
    TreeHandle& t = tree_of(self, false);
    if (!name) fail_null("name");
    std::string n = utf8(name);
    if (n.empty()) fail_arg("name", "a name must not be empty");
    QPDFObjectHandle v = value_of(pdf_object, "pdf_object");
    QPDF& q = tree_doc(t);
    QPDFObjectHandle root = tree_root(t, !replace);
    if (!root.isInitialized()) return false;
    QPDFNameTreeObjectHelper tree(root, q);
    if (tree.hasName(n) != replace) return false;
    tree.insert(n, adopt(q, v));
    return true;
}
}  // namespace

EV_API int32_t PDFNameTree_Add(void* self, const char16_t* name, void* pdf_object)
{
    return guard<int32_t>(M_Objects, 0, [&] { return name_tree_put(self, name, pdf_object, false) ? 1 : 0; });
}

EV_API int32_t PDFNameTree_SetObj(void* self, const char16_t* name, void* pdf_object)
{
    return guard<int32_t>(M_Objects, 0, [&] { return name_tree_put(self, name, pdf_object, true) ? 1 : 0; });
}

EV_API int32_t PDFNameTree_RemoveObj(void* self, const char16_t* name)
{
    return guard<int32_t>(M_Objects, 0, [&] {
        TreeHandle& t = tree_of(self, false);
        if (!name) fail_null("name");
        QPDFObjectHandle root = tree_root(t, false);
        return root.isInitialized() && QPDFNameTreeObjectHelper(root, tree_doc(t)).remove(utf8(name)) ? 1 : 0;
    });
}

EV_API int32_t PDFNameTree_Rename(void* self, const char16_t* old_name, const char16_t* new_name)
{
    return guard<int32_t>(M_Objects, 0, [&] {
        TreeHandle& t = tree_of(self, false);
        if (!old_name) fail_null("old_name");
        if (!new_name) fail_null("new_name");
        std::string to = utf8(new_name);
        if (to.empty()) fail_arg("new_name", "a name must not be empty");
        QPDFObjectHandle root = tree_root(t, false), v;
        if (!root.isInitialized()) return 0;
        QPDFNameTreeObjectHelper tree(root, tree_doc(t));
        if (tree.hasName(to) || !tree.remove(utf8(old_name), &v)) return 0;
        tree.insert(to, v);
        return 1;
    });
}

EV_API int32_t PDFNameTree_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return tree_empty(tree_of(self, false)) ? 1 : 0; });
}

EV_API int32_t PDFNameTree_RemoveAllObjs(void* self)
{
    return guard<int32_t>(M_Objects, 0, [&] {
        remove_tree(tree_of(self, false));
        return 1;
    });
}

EV_API int32_t PDFNameTree_GetType(void* self)
{
    return guard<int32_t>(M_Objects, 0, [&] { return tree_of(self, false).type; });
}

EV_API void* new_PDFNameTree__SWIG_2(void* other)
{
    return guard<void*>(M_Objects, nullptr, [&] { return out(new TreeHandle(tree_of(other, false))); });
}

// ---------------------------------------------------------------- PDFNumberTree

EV_API void* new_PDFNumberTree__SWIG_0(void* document, int32_t type)
{
    return guard<void*>(M_Objects, nullptr, [&] { return new_tree(document, type, true); });
}

EV_API void* new_PDFNumberTree__SWIG_1()
{
    return guard<void*>(M_Objects, nullptr, [] {
        auto* t = new TreeHandle;
        t->number = true;
        return out(t);
    });
}

EV_API void delete_PDFNumberTree(void* p) { destroy(p); }

EV_API void* new_PDFNumberTree__SWIG_2(void* other)
{
    return guard<void*>(M_Objects, nullptr, [&] { return out(new TreeHandle(tree_of(other, true))); });
}

EV_API int32_t PDFNumberTree_GetType(void* self)
{
    return guard<int32_t>(M_Objects, 0, [&] { return tree_of(self, true).type; });
}

EV_API int32_t PDFNumberTree_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return tree_empty(tree_of(self, true)) ? 1 : 0; });
}

EV_API int32_t PDFNumberTree_RemoveAllObjs(void* self)
{
    return guard<int32_t>(M_Objects, 0, [&] {
        remove_tree(tree_of(self, true));
        return 1;
    });
}
EV_API void* PDFNumberTree_GetObj(void* self, int32_t number)
{
    return guard<void*>(M_Objects, nullptr, [&]() -> void* {
        TreeHandle& t = tree_of(self, true);
        QPDFObjectHandle root = tree_root(t, false), v;
        if (!root.isInitialized() || !QPDFNumberTreeObjectHelper(root, tree_doc(t)).findObject(number, v))
            return nullptr;
        return make_handle(t.doc, v, v.isIndirect());
    });
}

EV_API int32_t PDFNumberTree_SetObj(void* self, int32_t number, void* pdf_object)
{
    return guard<int32_t>(M_Objects, 0, [&] {
        TreeHandle& t = tree_of(self, true);
        QPDFObjectHandle v = value_of(pdf_object, "pdf_object");
        QPDF& q = tree_doc(t);
        QPDFNumberTreeObjectHelper tree(tree_root(t, true), q);
        tree.insert(number, adopt(q, v));
        return 1;
    });
}

EV_API int32_t PDFNumberTree_HasNumber(void* self, int32_t number)
{
    return guard<int32_t>(M_Objects, 0, [&] {
        TreeHandle& t = tree_of(self, true);
        QPDFObjectHandle root = tree_root(t, false);
        return root.isInitialized() && QPDFNumberTreeObjectHelper(root, tree_doc(t)).hasIndex(number) ? 1 : 0;
    });
}

EV_API int32_t PDFNumberTree_RemoveObj(void* self, int32_t number)
{
    return guard<int32_t>(M_Objects, 0, [&] {
        TreeHandle& t = tree_of(self, true);
        QPDFObjectHandle root = tree_root(t, false);
        return root.isInitialized() && QPDFNumberTreeObjectHelper(root, tree_doc(t)).remove(number) ? 1 : 0;
    });
}
