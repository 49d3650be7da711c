// Stand-in for the Evviria SDK's native engine: document properties. Metadata is the
// document information dictionary (trailer /Info; the XMP stream is not kept in step):
// "Author" and "Keywords" hold several values joined by "; ", the other keys one value,
// and the dates are set through their own calls, not SetValues. Page labels are the
// catalog's /PageLabels number tree (read with its /Kids, written back as one flat /Nums
// array); a page's label is the prefix and the number of the page in its labelling range,
// in the range's style. Viewer preferences are a /ViewerPreferences dictionary (the one
// given, else the catalog's). A wrapper file is the document written with a /Wrapper
// dictionary in its trailer (version, type, application, URI, description), encrypted
// with the given owner password and permissions when an owner password is given; a
// document is a wrapper when its trailer holds that dictionary. WStringArray is the
// SDK's string array.

#include "engine.h"

#include <qpdf/QPDFWriter.hh>
#include <qpdf/QUtil.hh>

#include <algorithm>
#include <map>

namespace ev {

namespace {

// ---------------------------------------------------------------- handles

struct MetadataHandle : Handle {      // Metadata
    DocPtr doc;
    explicit MetadataHandle(DocPtr d) : doc(std::move(d)) {}
};

struct PageLabelsHandle : Handle {    // PageLabels
    DocPtr doc;
    explicit PageLabelsHandle(DocPtr d) : doc(std::move(d)) {}
};

struct ViewerPrefsHandle : Handle {   // DocViewerPrefs
    DocPtr doc;
    QPDFObjectHandle dict;            // the dictionary given; null: the catalog's
    ViewerPrefsHandle(DocPtr d, QPDFObjectHandle o) : doc(std::move(d)), dict(std::move(o)) {}
};

struct WrapperDataHandle : Handle {   // WrapperData
    int version = 0;
    std::string type, app_id, uri, description;
};

// ---------------------------------------------------------------- metadata

const char* const kStandardKeys[] = {"Title", "Author", "Subject", "Keywords", "Creator", "Producer",
                                     "CreationDate", "ModDate", "Trapped"};

bool is_list_key(const std::string& key) { return key == "Author" || key == "Keywords"; }
bool is_date_key(const std::string& key) { return key == "CreationDate" || key == "ModDate"; }

std::string trim(const std::string& s)
{
    size_t b = s.find_first_not_of(" \t"), e = s.find_last_not_of(" \t");
    return b == std::string::npos ? std::string() : s.substr(b, e - b + 1);
}

std::string metadata_key(const char16_t* key)
{
    if (!key) fail_null("key");
    std::string k = utf8(key);
    if (k.empty()) fail_arg("key", "the metadata key is empty");
    return k;
}

QPDFObjectHandle info_dict(QPDF& q, bool create)
{
    QPDFObjectHandle info = q.getTrailer().getKey("/Info");
    if (!info.isDictionary() && create) {
        info = q.makeIndirectObject(QPDFObjectHandle::newDictionary());
        q.getTrailer().replaceKey("/Info", info);
    }
    return info;
}

std::vector<std::string> get_values(QPDF& q, const std::string& key)
{
    std::vector<std::string> values;
    QPDFObjectHandle v = info_dict(q, false).getKey("/" + key);
    if (!v.isString()) return values;
    std::string s = v.getUTF8Value();
    if (!is_list_key(key)) {
        values.push_back(s);
        return values;
    }
    size_t start = 0;
    while (start <= s.size()) {
        size_t end = s.find(';', start);
        if (end == std::string::npos) end = s.size();
        std::string item = trim(s.substr(start, end - start));
        if (!item.empty()) values.push_back(item);
        start = end + 1;
    }
    return values;
}

void set_values(QPDF& q, const std::string& key, const std::vector<std::string>& values)
{
    if (is_date_key(key)) fail_arg("key", "'" + key + "' is a date: set it with its date call");
    if (values.size() > 1 && !is_list_key(key)) fail_arg("value_array", "'" + key + "' takes one value");
    QPDFObjectHandle info = info_dict(q, true);
    if (values.empty()) {
        info.removeKey("/" + key);
        return;
    }
    std::string joined;
    for (size_t i = 0; i < values.size(); ++i) {
        if (is_list_key(key) && values[i].find(';') != std::string::npos)
            fail_arg("value_array", "a value of '" + key + "' may not hold ';'");
        joined += (i ? "; " : "") + values[i];
    }
    info.replaceKey("/" + key, QPDFObjectHandle::newUnicodeString(joined));
}

// ---------------------------------------------------------------- page labels

// PageLabels style numbers: 0 none (prefix only), 1 decimal, 2 upper roman, 3 lower roman,
// 4 upper letters, 5 lower letters.
const char* const kStyleNames[] = {nullptr, "/D", "/R", "/r", "/A", "/a"};

void collect_nums(QPDFObjectHandle node, std::map<int, QPDFObjectHandle>& out, int depth = 0)
{
    if (!node.isDictionary() || depth > 32) return;
    QPDFObjectHandle nums = node.getKey("/Nums");
    if (nums.isArray())
        for (int i = 0; i + 1 < nums.getArrayNItems(); i += 2) {
            QPDFObjectHandle k = nums.getArrayItem(i), v = nums.getArrayItem(i + 1);
            if (k.isInteger() && v.isDictionary()) out[k.getIntValueAsInt()] = v;
        }
    QPDFObjectHandle kids = node.getKey("/Kids");
    if (kids.isArray())
        for (auto& kid : kids.aitems()) collect_nums(kid, out, depth + 1);
}

std::map<int, QPDFObjectHandle> labels_of(QPDF& q)
{
    std::map<int, QPDFObjectHandle> out;
    collect_nums(q.getRoot().getKey("/PageLabels"), out);
    return out;
}

void write_labels(QPDF& q, const std::map<int, QPDFObjectHandle>& labels)
{
    if (labels.empty()) {
        q.getRoot().removeKey("/PageLabels");
        return;
    }
    QPDFObjectHandle nums = QPDFObjectHandle::newArray();
    for (auto& [index, dict] : labels) {
        nums.appendItem(QPDFObjectHandle::newInteger(index));
        nums.appendItem(dict);
    }
    QPDFObjectHandle tree = QPDFObjectHandle::newDictionary();
    tree.replaceKey("/Nums", nums);
    q.getRoot().replaceKey("/PageLabels", q.makeIndirectObject(tree));
}

std::string roman(int n, bool upper)
{
    static const std::pair<int, const char*> parts[] = {{1000, "m"}, {900, "cm"}, {500, "d"}, {400, "cd"},
                                                        {100, "c"},  {90, "xc"},  {50, "l"},  {40, "xl"},
                                                        {10, "x"},   {9, "ix"},   {5, "v"},   {4, "iv"}, {1, "i"}};
    std::string s;
    for (auto& [value, text] : parts)
        while (n >= value) {
            s += text;
            n -= value;
        }
    if (upper) std::transform(s.begin(), s.end(), s.begin(), ::toupper);
    return s;
}

// A to Z, then AA to ZZ, AAA to ZZZ, ...
std::string letters(int n, bool upper)
{
    if (n < 1) return "";
    char c = char((upper ? 'A' : 'a') + (n - 1) % 26);
    return std::string(size_t((n - 1) / 26 + 1), c);
}

std::string label_title(QPDFObjectHandle label, int offset)
{
    std::string prefix = label.getKey("/P").isString() ? label.getKey("/P").getUTF8Value() : "";
    QPDFObjectHandle st = label.getKey("/St");
    int number = (st.isInteger() ? st.getIntValueAsInt() : 1) + offset;
    QPDFObjectHandle s = label.getKey("/S");
    if (!s.isName()) return prefix;
    std::string style = s.getName();
    if (style == "/D") return prefix + std::to_string(number);
    if (style == "/R" || style == "/r") return prefix + roman(number, style == "/R");
    if (style == "/A" || style == "/a") return prefix + letters(number, style == "/A");
    return prefix;
}

void check_page_index(QPDF& q, int page_index)
{
    page_at(q, page_index, "page_index");
}

// ---------------------------------------------------------------- viewer preferences

const char* const kUIKeys[] = {"/HideToolbar", "/HideMenubar", "/HideWindowUI",
                               "/FitWindow",   "/CenterWindow", "/DisplayDocTitle"};

QPDFObjectHandle prefs_dict(ViewerPrefsHandle* h, bool create)
{
    if (h->dict.isDictionary()) return h->dict;
    QPDFObjectHandle root = h->doc->q().getRoot();
    QPDFObjectHandle d = root.getKey("/ViewerPreferences");
    if (!d.isDictionary() && create) {
        d = QPDFObjectHandle::newDictionary();
        root.replaceKey("/ViewerPreferences", d);
        d = root.getKey("/ViewerPreferences");
    }
    return d;
}

const char* ui_key(int pref)
{
    if (pref < 0 || pref > 5) fail_arg("pref", "unknown viewer preference " + std::to_string(pref));
    return kUIKeys[pref];
}

// ---------------------------------------------------------------- wrapper

int permissions_bit(int permissions, int bit) { return (permissions & (1 << (bit - 1))) != 0; }

void write_wrapper(QPDF& q, const std::string& path, const WrapperDataHandle& w, int permissions,
                   const std::string& owner_password)
{
    QPDFObjectHandle trailer = q.getTrailer();
    QPDFObjectHandle previous = trailer.getKey("/Wrapper");
    QPDFObjectHandle wrapper = QPDFObjectHandle::newDictionary();
    wrapper.replaceKey("/Version", QPDFObjectHandle::newInteger(w.version));
    wrapper.replaceKey("/Type", QPDFObjectHandle::newUnicodeString(w.type));
    wrapper.replaceKey("/Application", QPDFObjectHandle::newUnicodeString(w.app_id));
    wrapper.replaceKey("/URI", QPDFObjectHandle::newUnicodeString(w.uri));
    wrapper.replaceKey("/Description", QPDFObjectHandle::newUnicodeString(w.description));
    trailer.replaceKey("/Wrapper", wrapper);
    try {
        QPDFWriter writer(q, path.c_str());
        if (!owner_password.empty()) {
            // permission bits of the PDF /P entry (PDF 32000-1:2008, table 22)
            qpdf_r3_print_e print = permissions_bit(permissions, 12) ? qpdf_r3p_full
                                    : permissions_bit(permissions, 3) ? qpdf_r3p_low
                                                                      : qpdf_r3p_none;
            writer.setR6EncryptionParameters("", owner_password.c_str(), permissions_bit(permissions, 10),
                                             permissions_bit(permissions, 5), permissions_bit(permissions, 11),
                                             permissions_bit(permissions, 6), permissions_bit(permissions, 9),
                                             permissions_bit(permissions, 4), print, true);
        }
        writer.write();
    } catch (...) {
        if (previous.isNull()) trailer.removeKey("/Wrapper"); else trailer.replaceKey("/Wrapper", previous);
        throw;
    }
    if (previous.isNull()) trailer.removeKey("/Wrapper"); else trailer.replaceKey("/Wrapper", previous);
}

std::string wrapper_string(QPDFObjectHandle w, const char* key)
{
    QPDFObjectHandle v = w.getKey(key);
    return v.isString() ? v.getUTF8Value() : "";
}

}  // namespace

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- WStringArray (BasicTypes)

EV_API void* new_WStringArray__SWIG_0()
{
    return guard<void*>(M_BasicTypes, nullptr, [] { return out(new StringArrayHandle); });
}

EV_API void delete_WStringArray(void* p) { destroy(p); }

EV_API uint32_t WStringArray_GetSize(void* self)
{
    return guard<uint32_t>(M_BasicTypes, 0, [&] { return uint32_t(as<StringArrayHandle>(self)->items.size()); });
}

// No pending-exception check follows this call in C#: an index out of range gives null.
EV_API char16_t* WStringArray_GetAt(void* self, uint32_t index)
{
    StringArrayHandle* a = dynamic_cast<StringArrayHandle*>(static_cast<Handle*>(self));
    if (!a || index >= a->items.size()) return nullptr;
    return dup_utf16(a->items[index]);
}

EV_API void WStringArray_Add(void* self, const char16_t* element)
{
    StringArrayHandle* a = dynamic_cast<StringArrayHandle*>(static_cast<Handle*>(self));
    if (a) a->items.push_back(utf8(element));
}

// ---------------------------------------------------------------- Metadata

EV_API void* new_Metadata__SWIG_0(void* document)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* d = as<DocHandle>(document, "document");
        d->doc->q();
        return out(new MetadataHandle(d->doc));
    });
}

EV_API void delete_Metadata(void* p) { destroy(p); }

EV_API int32_t Metadata_HasKey(void* self, const char16_t* key)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        MetadataHandle* m = as<MetadataHandle>(self);
        return int32_t(info_dict(m->doc->q(), false).hasKey("/" + metadata_key(key)));
    });
}

EV_API void* Metadata_GetValues(void* self, const char16_t* key)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        MetadataHandle* m = as<MetadataHandle>(self);
        auto a = std::make_unique<StringArrayHandle>();
        a->items = get_values(m->doc->q(), metadata_key(key));
        return out(a.release());
    });
}

EV_API int32_t Metadata_SetValues(void* self, const char16_t* key, void* value_array)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        MetadataHandle* m = as<MetadataHandle>(self);
        std::string k = metadata_key(key);
        StringArrayHandle* a = as<StringArrayHandle>(value_array, "value_array");
        set_values(m->doc->q(), k, a->items);
        return 1;
    });
}

// ---------------------------------------------------------------- PageLabels

EV_API void* new_PageLabels__SWIG_0(void* document)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* d = as<DocHandle>(document, "document");
        d->doc->q();
        return out(new PageLabelsHandle(d->doc));
    });
}

EV_API void delete_PageLabels(void* p) { destroy(p); }

EV_API void PageLabels_SetPageLabel(void* self, int32_t page_index, int32_t label_style, int32_t first_label_number,
                                    const char16_t* prefix_string)
{
    guard_void(M_PDF, [&] {
        PageLabelsHandle* h = as<PageLabelsHandle>(self);
        QPDF& q = h->doc->q();
        check_page_index(q, page_index);
        if (label_style < 0 || label_style > 5) fail_arg("label_style", "unknown page label style");
        if (first_label_number < 1) fail_arg("first_label_number", "the first label number must be 1 or more");
        QPDFObjectHandle label = QPDFObjectHandle::newDictionary();
        label.replaceKey("/Type", QPDFObjectHandle::newName("/PageLabel"));
        if (kStyleNames[label_style]) label.replaceKey("/S", QPDFObjectHandle::newName(kStyleNames[label_style]));
        std::string prefix = utf8(prefix_string);
        if (!prefix.empty()) label.replaceKey("/P", QPDFObjectHandle::newUnicodeString(prefix));
        if (first_label_number != 1) label.replaceKey("/St", QPDFObjectHandle::newInteger(first_label_number));
        std::map<int, QPDFObjectHandle> labels = labels_of(q);
        labels[page_index] = label;
        write_labels(q, labels);
    });
}

EV_API int32_t PageLabels_HasPageLabel(void* self, int32_t page_index)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        PageLabelsHandle* h = as<PageLabelsHandle>(self);
        QPDF& q = h->doc->q();
        check_page_index(q, page_index);
        return int32_t(labels_of(q).count(page_index));
    });
}

// No pending-exception check follows this call in C#: a page without a label, or no such
// page, gives the empty string.
EV_API char16_t* PageLabels_GetPageLabelTitle(void* self, int32_t page_index)
{
    return guard<char16_t*>(M_PDF, nullptr, [&] {
        PageLabelsHandle* h = as<PageLabelsHandle>(self);
        QPDF& q = h->doc->q();
        if (page_index < 0 || size_t(page_index) >= pages_of(q).size()) return dup_utf16("");
        std::map<int, QPDFObjectHandle> labels = labels_of(q);
        auto it = labels.upper_bound(page_index);
        if (it == labels.begin()) return dup_utf16("");
        --it;
        return dup_utf16(label_title(it->second, page_index - it->first));
    });
}

// ---------------------------------------------------------------- DocViewerPrefs

EV_API void* new_DocViewerPrefs__SWIG_0(void* document, void* pdf_dict)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* d = as<DocHandle>(document, "document");
        d->doc->q();
        QPDFObjectHandle dict;
        if (DocObject* o = as_opt<DocObject>(pdf_dict, "pdf_dict")) {
            if (!o->obj.isDictionary()) fail_arg("pdf_dict", "not a dictionary");
            dict = o->obj;
        }
        return out(new ViewerPrefsHandle(d->doc, dict));
    });
}

EV_API void delete_DocViewerPrefs(void* p) { destroy(p); }

EV_API int32_t DocViewerPrefs_GetPrintCopies(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDFObjectHandle n = prefs_dict(as<ViewerPrefsHandle>(self), false).getKey("/NumCopies");
        return n.isInteger() ? int32_t(n.getIntValueAsInt()) : 1;
    });
}

EV_API void DocViewerPrefs_SetPrintCopies(void* self, int32_t print_copies)
{
    guard_void(M_PDF, [&] {
        ViewerPrefsHandle* h = as<ViewerPrefsHandle>(self);
        // PDF 32000-1:2008, table 150: 1 to 5 copies
        if (print_copies < 1 || print_copies > 5) fail_range("print_copies", "the number of copies must be 1 to 5");
        prefs_dict(h, true).replaceKey("/NumCopies", QPDFObjectHandle::newInteger(print_copies));
    });
}

EV_API int32_t DocViewerPrefs_GetUIDisplayStatus(void* self, int32_t pref)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        ViewerPrefsHandle* h = as<ViewerPrefsHandle>(self);
        QPDFObjectHandle v = prefs_dict(h, false).getKey(ui_key(pref));
        return int32_t(v.isBool() && v.getBoolValue());
    });
}

EV_API void DocViewerPrefs_SetUIDisplayStatus(void* self, int32_t pref, int32_t value)
{
    guard_void(M_PDF, [&] {
        ViewerPrefsHandle* h = as<ViewerPrefsHandle>(self);
        const char* key = ui_key(pref);
        prefs_dict(h, true).replaceKey(key, QPDFObjectHandle::newBool(value != 0));
    });
}

// ---------------------------------------------------------------- WrapperData

EV_API void* new_WrapperData__SWIG_1(int32_t version, const char16_t* type, const char16_t* app_id,
                                     const char16_t* uri, const char16_t* description)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        auto w = std::make_unique<WrapperDataHandle>();
        w->version = version;
        w->type = utf8(type);
        w->app_id = utf8(app_id);
        w->uri = utf8(uri);
        w->description = utf8(description);
        return out(w.release());
    });
}

EV_API void delete_WrapperData(void* p) { destroy(p); }

namespace {
WrapperDataHandle* wrapper_data(void* self) { return dynamic_cast<WrapperDataHandle*>(static_cast<Handle*>(self)); }
}  // namespace

EV_API int32_t WrapperData_version_get(void* self)
{
    WrapperDataHandle* w = wrapper_data(self);
    return w ? w->version : 0;
}
EV_API char16_t* WrapperData_type_get(void* self)
{
    WrapperDataHandle* w = wrapper_data(self);
    return w ? dup_utf16(w->type) : nullptr;
}
EV_API char16_t* WrapperData_app_id_get(void* self)
{
    WrapperDataHandle* w = wrapper_data(self);
    return w ? dup_utf16(w->app_id) : nullptr;
}
EV_API char16_t* WrapperData_uri_get(void* self)
{
    WrapperDataHandle* w = wrapper_data(self);
    return w ? dup_utf16(w->uri) : nullptr;
}
EV_API char16_t* WrapperData_description_get(void* self)
{
    WrapperDataHandle* w = wrapper_data(self);
    return w ? dup_utf16(w->description) : nullptr;
}

// ---------------------------------------------------------------- PDFDoc: wrapper

EV_API int32_t PDFDoc_SaveAsWrapperFile(void* self, const char16_t* file_path, void* wrapper_data_ptr,
                                        int32_t user_permissions, const char16_t* owner_password)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        DocCore& d = doc_of(self);
        if (!file_path) fail_null("file_path");
        WrapperDataHandle* w = as<WrapperDataHandle>(wrapper_data_ptr, "wrapper_data");
        write_wrapper(d.q(), utf8(file_path), *w, user_permissions, utf8(owner_password));
        log("saved wrapper file " + utf8(file_path));
        return 1;
    });
}

EV_API int32_t PDFDoc_IsWrapper(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        return int32_t(doc_of(self).q().getTrailer().getKey("/Wrapper").isDictionary());
    });
}

EV_API void* PDFDoc_GetWrapperData(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        QPDFObjectHandle wrapper = doc_of(self).q().getTrailer().getKey("/Wrapper");
        if (!wrapper.isDictionary()) fail(e_ErrNotFound, "the document is not a wrapper document");
        auto w = std::make_unique<WrapperDataHandle>();
        QPDFObjectHandle version = wrapper.getKey("/Version");
        w->version = version.isInteger() ? version.getIntValueAsInt() : 0;
        w->type = wrapper_string(wrapper, "/Type");
        w->app_id = wrapper_string(wrapper, "/Application");
        w->uri = wrapper_string(wrapper, "/URI");
        w->description = wrapper_string(wrapper, "/Description");
        return out(w.release());
    });
}
