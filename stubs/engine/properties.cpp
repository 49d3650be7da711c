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
// document is a wrapper when its trailer holds that dictionary. A payload file (PDF 2.0
// unencrypted wrapper document, ISO 32000-2, 7.6.7) is the document written with the payload
// embedded: a file specification with /AFRelationship /EncryptedPayload and an /EP dictionary
// (crypto filter /Subtype, /Version), listed in the catalog's /AF and /Names /EmbeddedFiles and
// named by its /Collection. The display mode is the catalog's /PageMode. WStringArray is the
// SDK's string array.

#include "engine.h"
#include "objects.h"
#include "security.h"

#include <qpdf/Buffer.hh>
#include <qpdf/QPDFEFStreamObjectHelper.hh>
#include <qpdf/QPDFEmbeddedFileDocumentHelper.hh>
#include <qpdf/QPDFFileSpecObjectHelper.hh>
#include <qpdf/QPDFWriter.hh>
#include <qpdf/QUtil.hh>

#include <algorithm>
#include <fstream>
#include <iterator>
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

struct PayloadHandle : Handle {       // PayLoadData
    float version = 0;
    std::string crypto_filter, file_name, description;
    int64_t file_size = 0;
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

void* get_date(void* self, const char* key)
{
    QPDFObjectHandle v = info_dict(as<MetadataHandle>(self)->doc->q(), false).getKeyIfDict(key);
    return new_date(v.isString() ? v.getUTF8Value() : "");
}

void set_date(void* self, const char* key, void* date_time)
{
    MetadataHandle* m = as<MetadataHandle>(self);
    DateTimeHandle* d = as<DateTimeHandle>(date_time, "date_time");
    if (!valid(*d)) fail_arg("date_time", "not a valid date");
    info_dict(m->doc->q(), true).replaceKey(key, QPDFObjectHandle::newString(pdf_date(*d)));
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

// The label dictionary of the labelling range holding the page; null when none does.
QPDFObjectHandle range_label(void* self, int page_index)
{
    QPDF& q = as<PageLabelsHandle>(self)->doc->q();
    check_page_index(q, page_index);
    std::map<int, QPDFObjectHandle> labels = labels_of(q);
    auto it = labels.upper_bound(page_index);
    return it == labels.begin() ? QPDFObjectHandle::newNull() : std::prev(it)->second;
}

QPDFObjectHandle range_label_or_fail(void* self, int page_index)
{
    QPDFObjectHandle label = range_label(self, page_index);
    if (label.isNull()) fail(e_ErrNotFound, "page " + std::to_string(page_index) + " has no page label");
    return label;
}

// PageMode names (DisplayUseMode values): the catalog's /PageMode and /NonFullScreenPageMode.
const char* const kPageModes[] = {"/UseNone", "/UseOutlines", "/UseThumbs", "/FullScreen", "/UseOC", "/UseAttachments"};

int page_mode(QPDFObjectHandle name)
{
    for (int i = 0; i < 6; ++i)
        if (name.isNameAndEquals(kPageModes[i])) return i;
    return 0;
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

// The file specification of the document's encrypted payload (in the catalog's /AF); null if none.
QPDFObjectHandle payload_spec(QPDF& q)
{
    QPDFObjectHandle af = q.getRoot().getKey("/AF");
    for (QPDFObjectHandle spec : af.isArray() ? af.getArrayAsVector() : std::vector<QPDFObjectHandle>())
        if (spec.isDictionary() && spec.getKey("/AFRelationship").isNameAndEquals("/EncryptedPayload")) return spec;
    return QPDFObjectHandle::newNull();
}

// Writes `q` as the wrapper document of the payload file, then takes the payload out again.
std::string write_payload_wrapper(QPDF& q, const std::string& payload_path, const std::string& sub_type,
                                  const std::string& description, float version, int save_flags)
{
    std::ifstream f(payload_path, std::ios::binary);
    if (!f) fail(e_ErrFile, "cannot open the payload file " + payload_path);
    std::string data((std::istreambuf_iterator<char>(f)), std::istreambuf_iterator<char>());
    std::string name = payload_path.substr(payload_path.find_last_of("/\\") + 1);
    QPDFEFStreamObjectHelper ef = QPDFEFStreamObjectHelper::createEFStream(q, data);
    ef.setSubtype("application/pdf");
    ef.getObjectHandle().getDict().replaceKey("/Params", QPDFObjectHandle::parse("<< /Size " + std::to_string(data.size()) + " >>"));
    QPDFFileSpecObjectHelper spec = QPDFFileSpecObjectHelper::createFileSpec(q, name, ef);
    spec.setDescription(description);
    QPDFObjectHandle dict = spec.getObjectHandle();
    dict.replaceKey("/AFRelationship", QPDFObjectHandle::newName("/EncryptedPayload"));
    QPDFObjectHandle ep = QPDFObjectHandle::parse("<< /Type /EncryptedPayload >>");
    ep.replaceKey("/Subtype", QPDFObjectHandle::newName("/" + sub_type));
    ep.replaceKey("/Version", QPDFObjectHandle::newUnicodeString(pdf_number(version, 4)));
    dict.replaceKey("/EP", ep);

    QPDFObjectHandle root = q.getRoot();
    QPDFObjectHandle af = root.getKey("/AF"), collection = root.getKey("/Collection");
    QPDFEmbeddedFileDocumentHelper files(q);
    std::shared_ptr<QPDFFileSpecObjectHelper> previous = files.getEmbeddedFile(name);
    auto restore = [&] {
        if (af.isNull()) root.removeKey("/AF"); else root.replaceKey("/AF", af);
        if (collection.isNull()) root.removeKey("/Collection"); else root.replaceKey("/Collection", collection);
        if (previous) files.replaceEmbeddedFile(name, *previous); else files.removeEmbeddedFile(name);
    };
    QPDFObjectHandle list = QPDFObjectHandle::newArray();
    list.appendItem(dict);
    root.replaceKey("/AF", list);
    QPDFObjectHandle view = QPDFObjectHandle::parse("<< /Type /Collection /View /H >>");
    view.replaceKey("/D", QPDFObjectHandle::newUnicodeString(name));
    root.replaceKey("/Collection", view);
    files.replaceEmbeddedFile(name, spec);
    try {
        std::string bytes = write_pdf(q, save_flags);
        restore();
        return bytes;
    } catch (...) {
        restore();
        throw;
    }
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

EV_API void* new_WStringArray__SWIG_1(void* other)
{
    return guard<void*>(M_BasicTypes, nullptr, [&] { return out(new StringArrayHandle(*as<StringArrayHandle>(other, "other"))); });
}

// InsertAt, RemoveAt and RemoveAll are not followed by a pending-exception check in C#:
// an index out of range changes nothing (InsertAt at the size appends).
EV_API void WStringArray_InsertAt(void* self, uint32_t index, const char16_t* element)
{
    StringArrayHandle* a = dynamic_cast<StringArrayHandle*>(static_cast<Handle*>(self));
    if (a && index <= a->items.size()) a->items.insert(a->items.begin() + std::ptrdiff_t(index), utf8(element));
}

EV_API void WStringArray_RemoveAt(void* self, uint32_t index)
{
    StringArrayHandle* a = dynamic_cast<StringArrayHandle*>(static_cast<Handle*>(self));
    if (a && index < a->items.size()) a->items.erase(a->items.begin() + std::ptrdiff_t(index));
}

EV_API void WStringArray_RemoveAll(void* self)
{
    StringArrayHandle* a = dynamic_cast<StringArrayHandle*>(static_cast<Handle*>(self));
    if (a) a->items.clear();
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

namespace {
WrapperDataHandle* wrapper_data(void* self) { return dynamic_cast<WrapperDataHandle*>(static_cast<Handle*>(self)); }
WrapperDataHandle* set_wrapper(WrapperDataHandle* w, int32_t version, const char16_t* type, const char16_t* app_id,
                               const char16_t* uri, const char16_t* description)
{
    if (!w) return w;
    w->version = version;
    w->type = utf8(type);
    w->app_id = utf8(app_id);
    w->uri = utf8(uri);
    w->description = utf8(description);
    return w;
}
}  // namespace

EV_API void* new_WrapperData__SWIG_1(int32_t version, const char16_t* type, const char16_t* app_id,
                                     const char16_t* uri, const char16_t* description)
{
    return guard<void*>(M_PDF, nullptr, [&] { return out(set_wrapper(new WrapperDataHandle, version, type, app_id, uri, description)); });
}

EV_API void delete_WrapperData(void* p) { destroy(p); }

// Its wrapper, as those of Set and the field setters, reads no pending exception.
EV_API void* new_WrapperData__SWIG_0() { return out(new WrapperDataHandle); }

EV_API void* new_WrapperData__SWIG_2(void* wrapper_data)
{
    return guard<void*>(M_PDF, nullptr, [&] { return out(new WrapperDataHandle(*as<WrapperDataHandle>(wrapper_data, "wrapper_data"))); });
}

EV_API void WrapperData_Set(void* self, int32_t version, const char16_t* type, const char16_t* app_id, const char16_t* uri,
                            const char16_t* description)
{
    set_wrapper(wrapper_data(self), version, type, app_id, uri, description);
}

EV_API void WrapperData_version_set(void* self, int32_t value) { if (wrapper_data(self)) wrapper_data(self)->version = value; }
EV_API void WrapperData_type_set(void* self, const char16_t* value) { if (wrapper_data(self)) wrapper_data(self)->type = utf8(value); }
EV_API void WrapperData_app_id_set(void* self, const char16_t* value) { if (wrapper_data(self)) wrapper_data(self)->app_id = utf8(value); }
EV_API void WrapperData_uri_set(void* self, const char16_t* value) { if (wrapper_data(self)) wrapper_data(self)->uri = utf8(value); }
EV_API void WrapperData_description_set(void* self, const char16_t* value) { if (wrapper_data(self)) wrapper_data(self)->description = utf8(value); }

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

// ---------------------------------------------------------------- Metadata: dates, customer keys

EV_API void* Metadata_GetCreationDateTime(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] { return get_date(self, "/CreationDate"); });
}

EV_API void* Metadata_GetModifiedDateTime(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] { return get_date(self, "/ModDate"); });
}

EV_API void Metadata_SetCreationDateTime(void* self, void* date_time)
{
    guard_void(M_PDF, [&] { set_date(self, "/CreationDate", date_time); });
}

EV_API void Metadata_SetModifiedDateTime(void* self, void* date_time)
{
    guard_void(M_PDF, [&] { set_date(self, "/ModDate", date_time); });
}

// The keys of the information dictionary other than the standard ones.
EV_API void* Metadata_GetCustomerKeys(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        QPDFObjectHandle info = info_dict(as<MetadataHandle>(self)->doc->q(), false);
        auto a = std::make_unique<StringArrayHandle>();
        for (const std::string& key : info.isDictionary() ? info.getKeys() : std::set<std::string>())
            if (std::find(std::begin(kStandardKeys), std::end(kStandardKeys), key.substr(1)) == std::end(kStandardKeys))
                a->items.push_back(key.substr(1));
        return out(a.release());
    });
}

// ---------------------------------------------------------------- PageLabels: a page's range

EV_API int32_t PageLabels_GetPageLabelStyle(void* self, int32_t page_index)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDFObjectHandle s = range_label_or_fail(self, page_index).getKey("/S");
        for (int style = 1; style <= 5; ++style)
            if (s.isNameAndEquals(kStyleNames[style])) return style;
        return 0;
    });
}

// No pending-exception check follows this call in C#: a page without a label gives "".
EV_API char16_t* PageLabels_GetPageLabelPrefix(void* self, int32_t page_index)
{
    return quiet<char16_t*>(dup_utf16(""), [&] {
        QPDFObjectHandle p = range_label(self, page_index).getKeyIfDict("/P");
        return dup_utf16(p.isString() ? p.getUTF8Value() : "");
    });
}

EV_API int32_t PageLabels_GetPageLabelStart(void* self, int32_t page_index)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDFObjectHandle st = range_label_or_fail(self, page_index).getKey("/St");
        return st.isInteger() ? st.getIntValueAsInt() : 1;
    });
}

// Removes the labelling range that starts at the page.
EV_API void PageLabels_RemovePageLabel(void* self, int32_t page_index)
{
    guard_void(M_PDF, [&] {
        QPDF& q = as<PageLabelsHandle>(self)->doc->q();
        check_page_index(q, page_index);
        std::map<int, QPDFObjectHandle> labels = labels_of(q);
        if (labels.erase(page_index)) write_labels(q, labels);
    });
}

// ---------------------------------------------------------------- display mode, viewer preferences

EV_API int32_t PDFDoc_GetDisplayMode(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] { return page_mode(doc_of(self).q().getRoot().getKey("/PageMode")); });
}

EV_API void PDFDoc_SetDisplayMode(void* self, int32_t display_mode)
{
    guard_void(M_PDF, [&] {
        QPDF& q = doc_of(self).q();
        if (display_mode < 0 || display_mode > 5) fail_range("display_mode", "unknown display mode " + std::to_string(display_mode));
        q.getRoot().replaceKey("/PageMode", QPDFObjectHandle::newName(kPageModes[display_mode]));
    });
}

EV_API int32_t DocViewerPrefs_GetPrintScale(void* self)
{
    return guard<int32_t>(M_PDF, 1, [&] {
        return prefs_dict(as<ViewerPrefsHandle>(self), false).getKeyIfDict("/PrintScaling").isNameAndEquals("/None") ? 0 : 1;
    });
}

EV_API void DocViewerPrefs_SetPrintScale(void* self, int32_t print_scale)
{
    guard_void(M_PDF, [&] {
        ViewerPrefsHandle* h = as<ViewerPrefsHandle>(self);
        if (print_scale != 0 && print_scale != 1) fail_arg("print_scale", "the print scale is None or AppDefault");
        prefs_dict(h, true).replaceKey("/PrintScaling", QPDFObjectHandle::newName(print_scale ? "/AppDefault" : "/None"));
    });
}

EV_API int32_t DocViewerPrefs_GetReadingDirection(void* self)
{
    return guard<int32_t>(M_PDF, 1, [&] {
        return prefs_dict(as<ViewerPrefsHandle>(self), false).getKeyIfDict("/Direction").isNameAndEquals("/R2L") ? 0 : 1;
    });
}

EV_API void DocViewerPrefs_SetReadingDirection(void* self, int32_t is_left_to_right)
{
    guard_void(M_PDF, [&] {
        prefs_dict(as<ViewerPrefsHandle>(self), true).replaceKey("/Direction", QPDFObjectHandle::newName(is_left_to_right ? "/L2R" : "/R2L"));
    });
}

EV_API int32_t DocViewerPrefs_GetNonFullScreenPageMode(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        return page_mode(prefs_dict(as<ViewerPrefsHandle>(self), false).getKeyIfDict("/NonFullScreenPageMode"));
    });
}

// PDF 32000-1:2008, table 150: UseNone, UseOutlines, UseThumbs or UseOC.
EV_API void DocViewerPrefs_SetNonFullScreenPageMode(void* self, int32_t display_mode)
{
    guard_void(M_PDF, [&] {
        ViewerPrefsHandle* h = as<ViewerPrefsHandle>(self);
        if (display_mode < 0 || display_mode > 4 || display_mode == 3)
            fail_arg("display_mode", "the page mode out of full-screen mode is UseNone, UseOutlines, UseThumbs or UseOC");
        prefs_dict(h, true).replaceKey("/NonFullScreenPageMode", QPDFObjectHandle::newName(kPageModes[display_mode]));
    });
}

// ---------------------------------------------------------------- PDFDoc: wrapper type and offset, payload

EV_API int32_t PDFDoc_GetWrapperType(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDF& q = doc_of(self).q();
        if (q.getTrailer().getKey("/Wrapper").isDictionary()) return 1;  // e_WrapperEvviria
        return payload_spec(q).isNull() ? 0 : 2;                         // e_WrapperPDFV2
    });
}

// The wrapper reads no pending exception: this never raises. The offset in the file of the
// trailer holding the /Wrapper dictionary; -1 for a document that is no wrapper.
EV_API int64_t PDFDoc_GetWrapperOffset(void* self)
{
    return quiet<int64_t>(-1, [&]() -> int64_t {
        DocCore& d = doc_of(self);
        if (!d.q().getTrailer().getKey("/Wrapper").isDictionary()) return -1;
        std::string bytes = source_bytes(d);
        size_t key = bytes.rfind("/Wrapper");
        if (key == std::string::npos) return -1;
        size_t trailer = bytes.rfind("trailer", key);
        return int64_t(trailer != std::string::npos ? trailer : key);
    });
}

EV_API void* PDFDoc_StartSaveAsPayloadFile(void* self, const char16_t* file_path, const char16_t* payload_file_path,
                                           const char16_t* sub_type, const char16_t* description, float version,
                                           int32_t save_flags, void* pause)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocPtr doc = as<DocHandle>(self)->doc;
        doc->q();
        if (!file_path) fail_null("file_path");
        if (!payload_file_path) fail_null("payload_file_path");
        if (!sub_type || !*sub_type) fail_arg("sub_type", "the payload's crypto filter is not named");
        std::string path = utf8(file_path), payload = utf8(payload_file_path), filter = utf8(sub_type), desc = utf8(description);
        auto p = std::make_unique<Progressive>();
        PauseHandle* ph = as_opt<PauseHandle>(pause, "pause");
        p->pause = ph ? ph->fns : nullptr;
        p->step = [=](Progressive&) {
            std::string bytes = write_payload_wrapper(doc->q(), payload, filter, desc, version, save_flags);
            std::ofstream f(path, std::ios::binary | std::ios::trunc);
            f.write(bytes.data(), std::streamsize(bytes.size()));
            f.close();
            if (!f) fail(e_ErrFile, "cannot write " + path);
            return true;
        };
        return start_progressive(std::move(p));
    });
}

EV_API void* PDFDoc_GetPayLoadData(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        QPDFObjectHandle spec = payload_spec(doc_of(self).q());
        if (spec.isNull()) fail(e_ErrNotFound, "the document is not a PDF 2.0 wrapper of a payload");
        QPDFFileSpecObjectHelper fs(spec);
        QPDFObjectHandle ep = spec.getKey("/EP");
        auto d = std::make_unique<PayloadHandle>();
        QPDFObjectHandle version = ep.getKeyIfDict("/Version"), filter = ep.getKeyIfDict("/Subtype");
        d->version = version.isString() ? std::strtof(version.getUTF8Value().c_str(), nullptr) : 0;
        d->crypto_filter = filter.isName() ? filter.getName().substr(1) : "";
        d->file_name = fs.getFilename();
        d->description = fs.getDescription();
        QPDFObjectHandle stream = fs.getEmbeddedFileStream();
        d->file_size = stream.isStream() ? int64_t(QPDFEFStreamObjectHelper(stream).getSize()) : 0;
        return out(d.release());
    });
}

// The decoded bytes of the payload's embedded file stream, to the host writer.
EV_API void* PDFDoc_StartGetPayloadFile(void* self, void* payload_file, void* pause)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocPtr doc = as<DocHandle>(self)->doc;
        QPDFObjectHandle spec = payload_spec(doc->q());
        if (spec.isNull()) fail(e_ErrNotFound, "the document is not a PDF 2.0 wrapper of a payload");
        QPDFObjectHandle stream = QPDFFileSpecObjectHelper(spec).getEmbeddedFileStream();
        if (!stream.isStream()) fail(e_ErrFormat, "the payload's file specification embeds no file");
        return start_progressive(writer_progressive(payload_file, [doc, stream] {
            std::shared_ptr<Buffer> b = QPDFObjectHandle(stream).getStreamData(qpdf_dl_generalized);
            return std::string(reinterpret_cast<const char*>(b->getBuffer()), b->getSize());
        }, pause));
    });
}

// ---------------------------------------------------------------- PayLoadData (its wrappers read no pending exception)

namespace {
PayloadHandle* payload(void* self) { return dynamic_cast<PayloadHandle*>(static_cast<Handle*>(self)); }
PayloadHandle* set_payload(PayloadHandle* d, float version, const char16_t* crypto_filter, const char16_t* file_name,
                           int64_t file_size, const char16_t* description)
{
    if (!d) return d;
    d->version = version;
    d->crypto_filter = utf8(crypto_filter);
    d->file_name = utf8(file_name);
    d->file_size = file_size;
    d->description = utf8(description);
    return d;
}
}  // namespace

EV_API void* new_PayLoadData__SWIG_0() { return out(new PayloadHandle); }

EV_API void* new_PayLoadData__SWIG_1(float version, const char16_t* crypto_filter, const char16_t* file_name,
                                     int64_t file_size, const char16_t* description)
{
    return out(set_payload(new PayloadHandle, version, crypto_filter, file_name, file_size, description));
}

EV_API void* new_PayLoadData__SWIG_2(void* payload_data)
{
    return guard<void*>(M_PDF, nullptr, [&] { return out(new PayloadHandle(*as<PayloadHandle>(payload_data, "payload_data"))); });
}

EV_API void PayLoadData_Set(void* self, float version, const char16_t* crypto_filter, const char16_t* file_name,
                            int64_t file_size, const char16_t* description)
{
    set_payload(payload(self), version, crypto_filter, file_name, file_size, description);
}

EV_API float PayLoadData_version_get(void* self) { return payload(self) ? payload(self)->version : 0; }
EV_API void PayLoadData_version_set(void* self, float value) { if (payload(self)) payload(self)->version = value; }
EV_API int64_t PayLoadData_file_size_get(void* self) { return payload(self) ? payload(self)->file_size : 0; }
EV_API void PayLoadData_file_size_set(void* self, int64_t value) { if (payload(self)) payload(self)->file_size = value; }

#define EV_PAYLOAD_STRING(field)                                                              \
    EV_API char16_t* PayLoadData_##field##_get(void* self)                                   \
    {                                                                                         \
        return payload(self) ? dup_utf16(payload(self)->field) : nullptr;                     \
    }                                                                                         \
    EV_API void PayLoadData_##field##_set(void* self, const char16_t* value)                 \
    {                                                                                         \
        if (payload(self)) payload(self)->field = utf8(value);                                \
    }
EV_PAYLOAD_STRING(crypto_filter)
EV_PAYLOAD_STRING(file_name)
EV_PAYLOAD_STRING(description)
#undef EV_PAYLOAD_STRING

EV_API void delete_PayLoadData(void* p) { destroy(p); }

// ---------------------------------------------------------------- Metadata, PageLabels, DocViewerPrefs: the rest

EV_API int32_t Metadata_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return as<MetadataHandle>(self)->doc ? 0 : 1; });
}

// Removes a key of the information dictionary that is not a standard one.
EV_API void Metadata_RemoveCustomerKey(void* self, const char16_t* key)
{
    guard_void(M_PDF, [&] {
        std::string k = metadata_key(key);
        if (std::find(std::begin(kStandardKeys), std::end(kStandardKeys), k) != std::end(kStandardKeys))
            fail_arg("key", "'" + k + "' is a standard key, not a customer key");
        QPDFObjectHandle info = info_dict(as<MetadataHandle>(self)->doc->q(), false);
        if (info.isDictionary()) info.removeKey("/" + k);
    });
}

EV_API int32_t PageLabels_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return as<PageLabelsHandle>(self)->doc ? 0 : 1; });
}

EV_API void PageLabels_RemoveAll(void* self)
{
    guard_void(M_PDF, [&] { as<PageLabelsHandle>(self)->doc->q().getRoot().removeKey("/PageLabels"); });
}

// The catalog's /PageLabels number tree. The wrapper reads no pending exception.
EV_API void* PageLabels_GetNumberTree(void* self)
{
    return quiet<void*>(nullptr, [&] { return tree_handle(as<PageLabelsHandle>(self)->doc, 1, true); });
}

EV_API void* new_DocViewerPrefs__SWIG_1(void* other)
{
    return guard<void*>(M_PDF, nullptr, [&] { return out(new ViewerPrefsHandle(*as<ViewerPrefsHandle>(other, "other"))); });
}

EV_API int32_t DocViewerPrefs_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return as<ViewerPrefsHandle>(self)->doc ? 0 : 1; });
}

EV_API void* DocViewerPrefs_GetDict(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        ViewerPrefsHandle* h = as<ViewerPrefsHandle>(self);
        QPDFObjectHandle d = prefs_dict(h, false);
        return d.isDictionary() ? object_handle(h->doc, d) : nullptr;
    });
}

namespace {
// PageBoxType names: the page boxes of /ViewArea, /ViewClip, /PrintArea and /PrintClip (CropBox by default).
const char* const kBoxes[] = {"/MediaBox", "/CropBox", "/TrimBox", "/ArtBox", "/BleedBox"};

int32_t get_box(void* self, const char* key)
{
    QPDFObjectHandle v = prefs_dict(as<ViewerPrefsHandle>(self), false).getKeyIfDict(key);
    for (int i = 0; i < 5; ++i)
        if (v.isNameAndEquals(kBoxes[i])) return i;
    return 1;
}

void set_box(void* self, const char* key, int32_t box_type)
{
    ViewerPrefsHandle* h = as<ViewerPrefsHandle>(self);
    if (box_type < 0 || box_type > 4) fail_range("box_type", "unknown page box " + std::to_string(box_type));
    prefs_dict(h, true).replaceKey(key, QPDFObjectHandle::newName(kBoxes[box_type]));
}
}  // namespace

EV_API int32_t DocViewerPrefs_GetViewArea(void* self) { return guard<int32_t>(M_PDF, 1, [&] { return get_box(self, "/ViewArea"); }); }
EV_API void DocViewerPrefs_SetViewArea(void* self, int32_t box_type) { guard_void(M_PDF, [&] { set_box(self, "/ViewArea", box_type); }); }
EV_API int32_t DocViewerPrefs_GetViewClip(void* self) { return guard<int32_t>(M_PDF, 1, [&] { return get_box(self, "/ViewClip"); }); }
EV_API void DocViewerPrefs_SetViewClip(void* self, int32_t box_type) { guard_void(M_PDF, [&] { set_box(self, "/ViewClip", box_type); }); }
EV_API int32_t DocViewerPrefs_GetPrintArea(void* self) { return guard<int32_t>(M_PDF, 1, [&] { return get_box(self, "/PrintArea"); }); }
EV_API void DocViewerPrefs_SetPrintArea(void* self, int32_t box_type) { guard_void(M_PDF, [&] { set_box(self, "/PrintArea", box_type); }); }
EV_API int32_t DocViewerPrefs_GetPrintClip(void* self) { return guard<int32_t>(M_PDF, 1, [&] { return get_box(self, "/PrintClip"); }); }
EV_API void DocViewerPrefs_SetPrintClip(void* self, int32_t box_type) { guard_void(M_PDF, [&] { set_box(self, "/PrintClip", box_type); }); }

// /PrintPageRange's pairs of first and last page numbers (from 1) as a Range of page
// indexes; an empty Range (all pages) when there is none.
EV_API void* DocViewerPrefs_GetPrintRange(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        QPDFObjectHandle v = prefs_dict(as<ViewerPrefsHandle>(self), false).getKeyIfDict("/PrintPageRange");
        auto r = std::make_unique<RangeHandle>();
        for (int i = 0; v.isArray() && i + 1 < v.getArrayNItems(); i += 2)
            r->segments.push_back({v.getArrayItem(i).getIntValueAsInt() - 1, v.getArrayItem(i + 1).getIntValueAsInt() - 1, 0});
        return out(r.release());
    });
}

// The range's pages (its filters applied) written as runs of consecutive pages.
EV_API void DocViewerPrefs_SetPrintRange(void* self, void* page_range)
{
    guard_void(M_PDF, [&] {
        ViewerPrefsHandle* h = as<ViewerPrefsHandle>(self);
        std::vector<int> pages = as<RangeHandle>(page_range, "page_range")->indexes(int(pages_of(h->doc->q()).size()));
        QPDFObjectHandle list = QPDFObjectHandle::newArray();
        for (size_t i = 0; i < pages.size(); ++i) {
            size_t e = i;
            while (e + 1 < pages.size() && pages[e + 1] == pages[e] + 1) ++e;
            list.appendItem(QPDFObjectHandle::newInteger(pages[i] + 1));
            list.appendItem(QPDFObjectHandle::newInteger(pages[e] + 1));
            i = e;
        }
        prefs_dict(h, true).replaceKey("/PrintPageRange", list);
    });
}
