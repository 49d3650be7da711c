// Stand-in for the Evviria SDK's native engine: evviria::pdf::actions (Action and its
// sub-actions, the typed actions, AdditionalAction, Destination, EmbeddedGotoTarget) and the
// document's open action.
// An action is its action dictionary in the document (/S names the type), a destination the
// destination array [page /Fit ...], additional actions the owner's /AA dictionary, and the
// open action the catalog's /OpenAction. The typed wrappers share the Action's dictionary;
// sub-actions are its /Next. Actions into other files (GoToR, GoToE) give pages by index.
// The stand-in runs no JavaScript: DoJSAction writes the scripts it would run to the log.

#include "actions.h"
#include "annots.h"
#include "filespec.h"
#include "forms.h"
#include "arrays.h"
#include "objects.h"

#include <qpdf/Buffer.hh>
#include <qpdf/QPDFFormFieldObjectHelper.hh>
#include <qpdf/QPDFNameTreeObjectHelper.hh>

namespace ev {

namespace {

// Type2 values (evviria.pdf.actions) and the /S names they stand for.
const char* const k_action_names[] = {
    nullptr,        "/GoTo",   "/GoToR",     "/GoToE",       "/Launch",     "/Thread",     "/URI",
    "/Sound",       "/Movie",  "/Hide",      "/Named",       "/SubmitForm", "/ResetForm",  "/ImportData",
    "/JavaScript",  "/SetOCGState", "/Rendition", "/Trans",  "/GoTo3DView",
};
const int k_action_type_count = int(sizeof(k_action_names) / sizeof(k_action_names[0]));
enum {
    e_TypeUnknown = 0, e_TypeGoto = 1, e_TypeGoToR = 2, e_TypeGoToE = 3, e_TypeLaunch = 4, e_TypeURI = 6,
    e_TypeHide = 9, e_TypeNamed = 10, e_TypeSubmitForm = 11, e_TypeResetForm = 12, e_TypeImportData = 13, e_TypeJavaScript = 14
};

int action_type(QPDFObjectHandle dict)
{
    if (!dict.isDictionary()) return e_TypeUnknown;
    QPDFObjectHandle s = dict.getKey("/S");
    if (!s.isName()) return e_TypeUnknown;
    for (int t = 1; t < k_action_type_count; ++t)
        if (s.getName() == k_action_names[t]) return t;
    return e_TypeUnknown;
}

// A JavaScript action's script (/JS, a text string or a stream); "" for none.
std::string script_of(QPDFObjectHandle dict)
{
    QPDFObjectHandle js = dict.isDictionary() ? dict.getKey("/JS") : QPDFObjectHandle::newNull();
    if (js.isString()) return js.getUTF8Value();
    if (!js.isStream()) return "";
    std::shared_ptr<Buffer> data = js.getStreamData();
    return QPDFObjectHandle::newString(std::string(reinterpret_cast<const char*>(data->getBuffer()), data->getSize())).getUTF8Value();
}

// ZoomType values and the destination array's fit names.
const char* const k_zoom_names[] = {nullptr, "/XYZ", "/Fit", "/FitH", "/FitV", "/FitR", "/FitB", "/FitBH", "/FitBV"};

void* new_action(const DocPtr& doc, QPDFObjectHandle dict) { return out(new ActionHandle(doc, dict)); }
void* new_dest(const DocPtr& doc, QPDFObjectHandle array) { return out(new DestHandle(doc, array)); }

// The object of a PDFObject handle (NULL allowed) when it is a dictionary (an array for `array`),
// else a null object: what the wrappers made from a PDF object hold.
QPDFObjectHandle given(void* object, const char* param, bool array = false)
{
    PdfObjHandle* o = as_opt<PdfObjHandle>(object, param);
    return o && (array ? o->obj.isArray() : o->obj.isDictionary()) ? o->obj : QPDFObjectHandle::newNull();
}

// The action dictionary of a typed wrapper; raises when the action is empty.
QPDFObjectHandle action_dict(void* self)
{
    ActionHandle* a = as<ActionHandle>(self);
    if (!a->obj.isDictionary()) fail(e_ErrHandle, "the action is empty");
    return a->obj;
}

// new_XxxAction(action): the same dictionary, which must be of that type.
void* typed_action(void* action, int type)
{
    ActionHandle* a = as<ActionHandle>(action, "action");
    if (a->obj.isDictionary() && action_type(a->obj) != type)
        fail(e_ErrInvalidType, std::string("the action is not a ") + (k_action_names[type] + 1) + " action");
    return new_action(a->doc, a->obj);
}

}  // namespace

QPDFObjectHandle action_for(const DocPtr& doc, void* action, const char* param)
{
    ActionHandle* a = as<ActionHandle>(action, param);
    if (!a->obj.isDictionary()) fail_arg(param, "the action is empty");
    if (a->doc != doc) fail_arg(param, "the action belongs to another document");
    return a->obj;
}

namespace {

float dest_number(void* self, int position)
{
    QPDFObjectHandle d = as<DestHandle>(self)->obj;
    if (!d.isArray() || position < 0 || position >= d.getArrayNItems()) return 0;
    QPDFObjectHandle v = d.getArrayItem(position);
    return v.isNumber() ? float(v.getNumericValue()) : 0;
}

// Index of `what` (left/top/zoom) in the array of a destination of this fit type, or -1.
int dest_position(QPDFObjectHandle d, char what)
{
    if (!d.isArray() || d.getArrayNItems() < 2 || !d.getArrayItem(1).isName()) return -1;
    std::string fit = d.getArrayItem(1).getName();
    if (fit == "/XYZ") return what == 'l' ? 2 : what == 't' ? 3 : 4;
    if (fit == "/FitH" || fit == "/FitBH") return what == 't' ? 2 : -1;
    if (fit == "/FitV" || fit == "/FitBV") return what == 'l' ? 2 : -1;
    if (fit == "/FitR") return what == 'l' ? 2 : what == 'b' ? 3 : what == 'r' ? 4 : what == 't' ? 5 : -1;
    return -1;
}

// Whether the destination has no such position (left/top) or holds null there (keep the current one).
bool dest_null(void* self, char what)
{
    QPDFObjectHandle d = as<DestHandle>(self)->obj;
    int at = dest_position(d, what);
    return at < 0 || at >= d.getArrayNItems() || d.getArrayItem(at).isNull();
}

// A destination [page /fit numbers...] to page `page_index` of `document`.
void* new_fit_dest(void* document, int page_index, const char* fit, std::initializer_list<float> numbers)
{
    DocHandle* h = as<DocHandle>(document, "document");
    QPDFObjectHandle a = QPDFObjectHandle::newArray();
    a.appendItem(page_at(h->doc->q(), page_index, "page_index"));
    a.appendItem(QPDFObjectHandle::newName(fit));
    for (float n : numbers) a.appendItem(QPDFObjectHandle::newReal(n, 4));
    return new_dest(h->doc, a);
}

// The sub-actions of an action: its /Next, one action dictionary or an array of them.
std::vector<QPDFObjectHandle> sub_actions(QPDFObjectHandle dict)
{
    QPDFObjectHandle next = dict.getKey("/Next");
    if (next.isDictionary()) return {next};
    std::vector<QPDFObjectHandle> out;
    if (next.isArray())
        for (auto& a : next.aitems())
            if (a.isDictionary()) out.push_back(a);
    return out;
}

void set_sub_actions(QPDFObjectHandle dict, const std::vector<QPDFObjectHandle>& subs)
{
    if (subs.empty()) return dict.removeKey("/Next");
    dict.replaceKey("/Next", QPDFObjectHandle::newArray(subs));
}

void check_sub_index(int index, size_t count, bool insert)
{
    if (index < 0 || size_t(index) > count || (!insert && size_t(index) == count))
        fail_range("index", "sub-action index " + std::to_string(index) + " is out of range (" +
                                std::to_string(count) + " sub-action(s))");
}

// A remote destination: the page given by its index, as a destination into another file holds it.
QPDFObjectHandle remote_destination(void* dest)
{
    DestHandle* d = as<DestHandle>(dest, "destination");
    if (!d->obj.isArray()) fail_arg("destination", "the destination is empty");
    QPDFObjectHandle a = d->obj.shallowCopy();
    if (a.getArrayNItems() > 0 && a.getArrayItem(0).isDictionary())
        a.setArrayItem(0, QPDFObjectHandle::newInteger(page_index(d->doc->q(), a.getArrayItem(0))));
    return a;
}

// /NewWindow as a NewWindowFlag: false 0, true 1, absent 2.
int32_t new_window_flag(void* self)
{
    QPDFObjectHandle v = action_dict(self).getKey("/NewWindow");
    return v.isBool() ? int32_t(v.getBoolValue()) : 2;
}

void set_new_window_flag(void* self, int32_t flag)
{
    QPDFObjectHandle dict = action_dict(self);
    if (flag < 0 || flag > 2) fail_range("flag", "unknown new-window flag " + std::to_string(flag));
    if (flag == 2) return dict.removeKey("/NewWindow");
    dict.replaceKey("/NewWindow", QPDFObjectHandle::newBool(flag == 1));
}

// The file specification under `key` as a FileSpec handle; a string one becomes a dictionary.
void* file_spec_at(void* self, const char* key)
{
    ActionHandle* a = as<ActionHandle>(self);
    QPDFObjectHandle dict = action_dict(self);
    QPDFObjectHandle fs = dict.getKey(key);
    if (fs.isString()) {
        QPDFObjectHandle spec = QPDFObjectHandle::newDictionary();
        spec.replaceKey("/Type", QPDFObjectHandle::newName("/Filespec"));
        spec.replaceKey("/F", fs);
        dict.replaceKey(key, fs = spec);
    }
    return out(new FileSpecHandle(a->doc, fs.isDictionary() ? fs : QPDFObjectHandle()));
}

void set_file_spec(void* self, const char* key, void* file_spec)
{
    ActionHandle* a = as<ActionHandle>(self);
    QPDFObjectHandle dict = action_dict(self);
    FileSpecHandle* fs = as<FileSpecHandle>(file_spec, "file_specification");
    if (!fs->obj.isDictionary()) fail_arg("file_specification", "the file specification is empty");
    if (fs->doc != a->doc) fail_arg("file_specification", "the file specification belongs to another document");
    dict.replaceKey(key, fs->obj);
}

// A field list of a reset-form or hide action (/Fields, /T): names, or field dictionaries
// given by their full names.
void* field_names(void* self, const char* key)
{
    QPDFObjectHandle v = action_dict(self).getKey(key);
    auto* names = new StringArrayHandle;
    for (auto& item : v.isArray() ? v.getArrayAsVector() : std::vector<QPDFObjectHandle>{v}) {
        if (item.isString()) names->items.push_back(item.getUTF8Value());
        if (item.isDictionary()) names->items.push_back(QPDFFormFieldObjectHelper(item).getFullyQualifiedName());
    }
    return out(names);
}

void set_field_names(void* self, const char* key, void* field_names)
{
    QPDFObjectHandle dict = action_dict(self);
    StringArrayHandle* names = as<StringArrayHandle>(field_names, "field_names");
    QPDFObjectHandle list = QPDFObjectHandle::newArray();
    for (auto& n : names->items) list.appendItem(QPDFObjectHandle::newUnicodeString(n));
    dict.replaceKey(key, list);
}

int32_t int_at(void* self, const char* key)
{
    QPDFObjectHandle v = action_dict(self).getKey(key);
    return v.isInteger() ? v.getIntValueAsInt() : 0;
}

std::string text_at(QPDFObjectHandle dict, const char* key)
{
    QPDFObjectHandle v = dict.isDictionary() ? dict.getKey(key) : QPDFObjectHandle::newNull();
    if (v.isName()) return v.getName().substr(1);
    return v.isString() ? v.getUTF8Value() : std::string();
}

struct TargetHandle : DocObject {       // EmbeddedGotoTarget (obj: the target dictionary, null when empty)
    using DocObject::DocObject;
};

QPDFObjectHandle target_dict(void* self)
{
    TargetHandle* t = as<TargetHandle>(self);
    if (!t->obj.isDictionary()) fail(e_ErrHandle, "the embedded go-to target is empty");
    return t->obj;
}

// A target handle for the /T entry `t` (empty when it is no dictionary).
void* target_at(const DocPtr& doc, QPDFObjectHandle t) { return out(new TargetHandle(doc, t.isDictionary() ? t : QPDFObjectHandle())); }

// The target's /P (the page of the file attachment annotation) and /A (its index in the page's
// /Annots) as indexes; -1 when absent, and -1 set removes them.
int32_t index_entry(void* self, const char* key)
{
    QPDFObjectHandle v = target_dict(self).getKey(key);
    return v.isInteger() ? v.getIntValueAsInt() : -1;
}

void set_index_entry(void* self, const char* key, int32_t index)
{
    QPDFObjectHandle t = target_dict(self);
    if (index < 0) return t.removeKey(key);
    t.replaceKey(key, QPDFObjectHandle::newInteger(index));
}

// AdditionalAction: the owner kinds and the /AA key each TriggerType stands for there.
enum class Owner { Doc, Page, Field, Annot };
struct Trigger {
    const char* key;
    Owner owner;
};
const Trigger k_triggers[] = {
    {"/O", Owner::Page},   {"/C", Owner::Page},                                             // page opened, closed
    {"/WC", Owner::Doc},   {"/WS", Owner::Doc},   {"/DS", Owner::Doc},                      // doc will close, will save, saved
    {"/WP", Owner::Doc},   {"/DP", Owner::Doc},                                             // doc will print, printed
    {"/K", Owner::Field},  {"/F", Owner::Field},  {"/V", Owner::Field}, {"/C", Owner::Field}, // keystroke, format, value, calculate
    {"/E", Owner::Annot},  {"/X", Owner::Annot},  {"/D", Owner::Annot}, {"/U", Owner::Annot}, // enter, exit, down, up
    {"/Fo", Owner::Annot}, {"/Bl", Owner::Annot},                                           // focus, blur
    {"/PO", Owner::Annot}, {"/PC", Owner::Annot}, {"/PV", Owner::Annot}, {"/PI", Owner::Annot},
};
const int k_trigger_count = int(sizeof(k_triggers) / sizeof(k_triggers[0]));
const char* const k_owner_names[] = {"document", "page", "form field", "annotation"};

struct AAHandle : DocObject {           // AdditionalAction (obj: the owner's dictionary)
    Owner owner;
    AAHandle(DocPtr d, QPDFObjectHandle o, Owner w) : DocObject(std::move(d), std::move(o)), owner(w) {}
};

// The /AA key of `trigger` for this owner; raises when the trigger is not one of the owner's.
const char* trigger_key(AAHandle* aa, int trigger)
{
    if (trigger < 0 || trigger >= k_trigger_count)
        fail_range("trigger", "unknown trigger type " + std::to_string(trigger));
    if (k_triggers[trigger].owner != aa->owner)
        fail_arg("trigger", "trigger type " + std::to_string(trigger) + " is not a trigger of a " +
                                k_owner_names[int(aa->owner)]);
    return k_triggers[trigger].key;
}

// The action of `trigger` in the owner's /AA; a null object when none.
QPDFObjectHandle trigger_action(AAHandle* aa, int trigger)
{
    const char* key = trigger_key(aa, trigger);
    QPDFObjectHandle table = aa->obj.getKey("/AA");
    QPDFObjectHandle dict = table.isDictionary() ? table.getKey(key) : QPDFObjectHandle::newNull();
    return dict.isDictionary() ? dict : QPDFObjectHandle::newNull();
}

// What stands for running the JavaScript of an action and of its sub-actions: each script is
// written to the log. True when there was one.
bool log_scripts(QPDFObjectHandle action)
{
    bool any = action_type(action) == e_TypeJavaScript;
    if (any) log("JavaScript not run: " + script_of(action));
    for (auto& sub : sub_actions(action)) any = log_scripts(sub) || any;
    return any;
}

}  // namespace

QPDFObjectHandle resolve_destination(QPDF& q, QPDFObjectHandle dest)
{
    for (int depth = 0; depth < 2; ++depth) {  // a named destination may be a dictionary with /D
        if (dest.isArray()) return dest;
        if (dest.isDictionary()) {
            dest = dest.getKey("/D");
            continue;
        }
        QPDFObjectHandle root = q.getRoot();
        QPDFObjectHandle found;
        if (dest.isName()) {
            QPDFObjectHandle dests = root.getKey("/Dests");
            if (dests.isDictionary()) found = dests.getKey(dest.getName());
        } else if (dest.isString()) {
            QPDFObjectHandle names = root.getKey("/Names");
            QPDFObjectHandle tree = names.isDictionary() ? names.getKey("/Dests") : QPDFObjectHandle::newNull();
            if (tree.isDictionary()) QPDFNameTreeObjectHelper(tree, q).findObject(dest.getUTF8Value(), found);
        }
        if (!found.isInitialized() || found.isNull()) return QPDFObjectHandle::newNull();
        dest = found;
    }
    return dest.isArray() ? dest : QPDFObjectHandle::newNull();
}

QPDFObjectHandle destination_array(const DocPtr& doc, void* dest, const char* param)
{
    DestHandle* d = as<DestHandle>(dest, param);
    if (!d->obj.isArray()) fail_arg(param, "the destination is empty");
    if (d->doc != doc) fail_arg(param, "the destination belongs to another document");
    return d->obj.shallowCopy();
}

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- Action

EV_API void* Action_Create(void* document, int32_t action_type)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        DocHandle* h = as<DocHandle>(document, "document");
        QPDF& q = h->doc->q();
        if (action_type <= e_TypeUnknown || action_type >= k_action_type_count)
            fail_arg("action_type", "cannot create an action of type " + std::to_string(action_type));
        QPDFObjectHandle dict = QPDFObjectHandle::newDictionary();
        dict.replaceKey("/Type", QPDFObjectHandle::newName("/Action"));
        dict.replaceKey("/S", QPDFObjectHandle::newName(k_action_names[action_type]));
        return new_action(h->doc, q.makeIndirectObject(dict));
    });
}

EV_API int32_t Action_IsEmpty(void* self)
{
    try {
        return as<ActionHandle>(self)->obj.isDictionary() ? 0 : 1;
    } catch (...) {
        return 1;  // the wrapper does not look for a pending exception here
    }
}

EV_API int32_t Action_GetType(void* self)
{
    return guard<int32_t>(M_Actions, e_TypeUnknown, [&] { return action_type(as<ActionHandle>(self)->obj); });
}

EV_API int32_t Action_GetSubActionCount(void* self)
{
    return guard<int32_t>(M_Actions, 0, [&] { return int32_t(sub_actions(action_dict(self)).size()); });
}

EV_API void* Action_GetSubAction(void* self, int32_t index)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        std::vector<QPDFObjectHandle> subs = sub_actions(action_dict(self));
        check_sub_index(index, subs.size(), false);
        return new_action(as<ActionHandle>(self)->doc, subs[size_t(index)]);
    });
}

EV_API void Action_InsertSubAction(void* self, int32_t index, void* sub_action)
{
    guard_void(M_Actions, [&] {
        QPDFObjectHandle dict = action_dict(self);
        QPDFObjectHandle sub = action_for(as<ActionHandle>(self)->doc, sub_action, "sub_action");
        std::vector<QPDFObjectHandle> subs = sub_actions(dict);
        check_sub_index(index, subs.size(), true);
        subs.insert(subs.begin() + index, sub);
        set_sub_actions(dict, subs);
    });
}

EV_API void Action_SetSubAction(void* self, int32_t index, void* sub_action)
{
    guard_void(M_Actions, [&] {
        QPDFObjectHandle dict = action_dict(self);
        QPDFObjectHandle sub = action_for(as<ActionHandle>(self)->doc, sub_action, "sub_action");
        std::vector<QPDFObjectHandle> subs = sub_actions(dict);
        check_sub_index(index, subs.size(), false);
        subs[size_t(index)] = sub;
        set_sub_actions(dict, subs);
    });
}

EV_API void Action_RemoveSubAction(void* self, int32_t index)
{
    guard_void(M_Actions, [&] {
        QPDFObjectHandle dict = action_dict(self);
        std::vector<QPDFObjectHandle> subs = sub_actions(dict);
        check_sub_index(index, subs.size(), false);
        subs.erase(subs.begin() + index);
        set_sub_actions(dict, subs);
    });
}

EV_API void Action_RemoveAllSubActions(void* self)
{
    guard_void(M_Actions, [&] { action_dict(self).removeKey("/Next"); });
}

EV_API void delete_Action(void* p) { destroy(p); }

// ---------------------------------------------------------------- GotoAction

EV_API void* new_GotoAction(void* action)
{
    return guard<void*>(M_Actions, nullptr, [&] { return typed_action(action, e_TypeGoto); });
}

EV_API void* GotoAction_GetDestination(void* self)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        ActionHandle* a = as<ActionHandle>(self);
        QPDFObjectHandle dict = action_dict(self);
        return new_dest(a->doc, resolve_destination(a->doc->q(), dict.getKey("/D")));
    });
}

EV_API void GotoAction_SetDestination(void* self, void* dest)
{
    guard_void(M_Actions, [&] {
        ActionHandle* a = as<ActionHandle>(self);
        QPDFObjectHandle dict = action_dict(self);
        dict.replaceKey("/D", destination_array(a->doc, dest, "dest"));
    });
}

EV_API void delete_GotoAction(void* p) { destroy(p); }

// ---------------------------------------------------------------- JavaScriptAction

EV_API void* new_JavaScriptAction(void* action)
{
    return guard<void*>(M_Actions, nullptr, [&] { return typed_action(action, e_TypeJavaScript); });
}

EV_API char16_t* JavaScriptAction_GetScript(void* self)
{
    try {  // the wrapper does not look for a pending exception here: an empty action has no script
        return dup_utf16(script_of(as<ActionHandle>(self)->obj));
    } catch (...) {
    }
    return dup_utf16("");
}

EV_API void JavaScriptAction_SetScript(void* self, const char16_t* script)
{
    guard_void(M_Actions, [&] {
        QPDFObjectHandle dict = action_dict(self);
        if (!script) fail_null("script");
        dict.replaceKey("/JS", QPDFObjectHandle::newUnicodeString(utf8(script)));
    });
}

EV_API void delete_JavaScriptAction(void* p) { destroy(p); }

// A rendition action's /JS, as a JavaScript action's.
EV_API char16_t* RenditionAction_GetJavaScript(void* self) { return JavaScriptAction_GetScript(self); }
EV_API void RenditionAction_SetJavaScript(void* self, const char16_t* script) { JavaScriptAction_SetScript(self, script); }

// ---------------------------------------------------------------- URIAction

EV_API void* new_URIAction(void* action)
{
    return guard<void*>(M_Actions, nullptr, [&] { return typed_action(action, e_TypeURI); });
}

EV_API char16_t* URIAction_GetURI(void* self)
{
    return guard<char16_t*>(M_Actions, nullptr, [&] {
        QPDFObjectHandle uri = action_dict(self).getKey("/URI");
        // The URI is a byte string (7-bit ASCII by the PDF rules; UTF-8 is kept as it is).
        return dup_utf16(uri.isString() ? uri.getStringValue() : std::string());
    });
}

EV_API void URIAction_SetURI(void* self, const char16_t* uri)
{
    guard_void(M_Actions, [&] {
        QPDFObjectHandle dict = action_dict(self);
        if (!uri) fail_null("uri");
        dict.replaceKey("/URI", QPDFObjectHandle::newString(utf8(uri)));
    });
}

EV_API void delete_URIAction(void* p) { destroy(p); }

// ---------------------------------------------------------------- Destination

EV_API void* Destination_CreateFitPage(void* document, int32_t page_index)
{
    return guard<void*>(M_Actions, nullptr, [&] { return new_fit_dest(document, page_index, "/Fit", {}); });
}

EV_API void* Destination_CreateXYZ(void* document, int32_t page_index, float left, float top, float zoom_factor)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        return new_fit_dest(document, page_index, "/XYZ", {left, top, zoom_factor});
    });
}

// The wrapper reads no pending exception: this never raises.
EV_API int32_t Destination_IsEmpty(void* self)
{
    auto* d = dynamic_cast<DestHandle*>(static_cast<Handle*>(self));
    return self && d && d->obj.isArray() ? 0 : 1;
}

EV_API int32_t Destination_GetPageIndex(void* self, void* document)
{
    return guard<int32_t>(M_Actions, -1, [&] {
        QPDFObjectHandle d = as<DestHandle>(self)->obj;
        QPDF& q = doc_of(document, "document").q();
        if (!d.isArray() || d.getArrayNItems() < 1) return -1;
        QPDFObjectHandle page = d.getArrayItem(0);
        if (page.isInteger()) return page.getIntValueAsInt();  // a remote destination gives the index
        return page_index(q, page);
    });
}

EV_API int32_t Destination_GetZoomMode(void* self)
{
    return guard<int32_t>(M_Actions, 0, [&] {
        QPDFObjectHandle d = as<DestHandle>(self)->obj;
        if (!d.isArray() || d.getArrayNItems() < 2 || !d.getArrayItem(1).isName()) return 0;
        std::string fit = d.getArrayItem(1).getName();
        for (int z = 1; z < int(sizeof(k_zoom_names) / sizeof(k_zoom_names[0])); ++z)
            if (fit == k_zoom_names[z]) return z;
        return 0;
    });
}

EV_API float Destination_GetTop(void* self)
{
    return guard<float>(M_Actions, 0.f, [&] { return dest_number(self, dest_position(as<DestHandle>(self)->obj, 't')); });
}

EV_API float Destination_GetZoomFactor(void* self)
{
    return guard<float>(M_Actions, 0.f, [&] { return dest_number(self, dest_position(as<DestHandle>(self)->obj, 'z')); });
}

EV_API void* Destination_CreateFitHorz(void* document, int32_t page_index, float top)
{
    return guard<void*>(M_Actions, nullptr, [&] { return new_fit_dest(document, page_index, "/FitH", {top}); });
}

EV_API void* Destination_CreateFitVert(void* document, int32_t page_index, float left)
{
    return guard<void*>(M_Actions, nullptr, [&] { return new_fit_dest(document, page_index, "/FitV", {left}); });
}

EV_API void* Destination_CreateFitRect(void* document, int32_t page_index, float left, float bottom, float right, float top)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        return new_fit_dest(document, page_index, "/FitR", {left, bottom, right, top});
    });
}

EV_API void* Destination_CreateFitBBox(void* document, int32_t page_index)
{
    return guard<void*>(M_Actions, nullptr, [&] { return new_fit_dest(document, page_index, "/FitB", {}); });
}

EV_API void* Destination_CreateFitBHorz(void* document, int32_t page_index, float top)
{
    return guard<void*>(M_Actions, nullptr, [&] { return new_fit_dest(document, page_index, "/FitBH", {top}); });
}

EV_API void* Destination_CreateFitBVert(void* document, int32_t page_index, float left)
{
    return guard<void*>(M_Actions, nullptr, [&] { return new_fit_dest(document, page_index, "/FitBV", {left}); });
}

EV_API float Destination_GetLeft(void* self)
{
    return guard<float>(M_Actions, 0.f, [&] { return dest_number(self, dest_position(as<DestHandle>(self)->obj, 'l')); });
}

EV_API float Destination_GetRight(void* self)
{
    return guard<float>(M_Actions, 0.f, [&] { return dest_number(self, dest_position(as<DestHandle>(self)->obj, 'r')); });
}

EV_API float Destination_GetBottom(void* self)
{
    return guard<float>(M_Actions, 0.f, [&] { return dest_number(self, dest_position(as<DestHandle>(self)->obj, 'b')); });
}

EV_API void delete_Destination(void* p) { destroy(p); }

// ---------------------------------------------------------------- AdditionalAction

EV_API void* new_AdditionalAction__SWIG_1(void* page)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        PageHandle* p = as<PageHandle>(page, "page");
        return out(new AAHandle(p->doc, p->obj, Owner::Page));
    });
}

EV_API void* new_AdditionalAction__SWIG_2(void* field)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        FieldHandle* f = as<FieldHandle>(field, "field");
        return out(new AAHandle(f->doc, f->obj, Owner::Field));
    });
}

EV_API void* new_AdditionalAction__SWIG_3(void* annot)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        DocObject& a = annot_of(annot, "annot");
        return out(new AAHandle(a.doc, a.obj, Owner::Annot));
    });
}

EV_API int32_t AdditionalAction_IsEmpty(void* self)
{
    try {
        return as<AAHandle>(self)->obj.isDictionary() ? 0 : 1;
    } catch (...) {
        return 1;  // the wrapper does not look for a pending exception here
    }
}

EV_API void AdditionalAction_SetAction(void* self, int32_t trigger, void* action)
{
    guard_void(M_Actions, [&] {
        AAHandle* aa = as<AAHandle>(self);
        const char* key = trigger_key(aa, trigger);
        QPDFObjectHandle dict = action_for(aa->doc, action, "action");
        QPDFObjectHandle table = aa->obj.getKey("/AA");
        if (!table.isDictionary()) {
            table = QPDFObjectHandle::newDictionary();
            aa->obj.replaceKey("/AA", table);
        }
        table.replaceKey(key, dict);
    });
}

EV_API void* AdditionalAction_GetAction(void* self, int32_t trigger)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        AAHandle* aa = as<AAHandle>(self);
        return new_action(aa->doc, trigger_action(aa, trigger));
    });
}

EV_API int32_t AdditionalAction_RemoveAction(void* self, int32_t trigger)
{
    return guard<int32_t>(M_Actions, 0, [&] {
        AAHandle* aa = as<AAHandle>(self);
        const char* key = trigger_key(aa, trigger);
        QPDFObjectHandle table = aa->obj.getKey("/AA");
        if (!table.isDictionary() || !table.hasKey(key)) return 0;
        table.removeKey(key);
        if (table.getKeys().empty()) aa->obj.removeKey("/AA");
        return 1;
    });
}

EV_API void delete_AdditionalAction(void* p) { destroy(p); }

// ---------------------------------------------------------------- PDFDoc: open action

// The stand-in runs no JavaScript: the document-level scripts (the /Names /JavaScript tree) and a
// JavaScript open action are logged, not run; true when the document has any.
EV_API int32_t PDFDoc_DoJSOpenAction(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDF& q = doc_of(self).q();
        std::vector<QPDFObjectHandle> actions;
        QPDFObjectHandle tree = q.getRoot().getKey("/Names").getKeyIfDict("/JavaScript");
        if (tree.isDictionary())
            for (auto& entry : QPDFNameTreeObjectHelper(tree, q)) actions.push_back(entry.second);
        actions.push_back(q.getRoot().getKey("/OpenAction"));
        bool any = false;
        for (QPDFObjectHandle a : actions)
            if (a.isDictionary()) any = log_scripts(a) || any;
        return any ? 1 : 0;
    });
}

EV_API void* PDFDoc_GetOpenAction(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* h = as<DocHandle>(self);
        QPDFObjectHandle open = h->doc->q().getRoot().getKey("/OpenAction");
        if (open.isArray()) {  // a destination stands for a go-to action to it
            QPDFObjectHandle dict = QPDFObjectHandle::newDictionary();
            dict.replaceKey("/Type", QPDFObjectHandle::newName("/Action"));
            dict.replaceKey("/S", QPDFObjectHandle::newName("/GoTo"));
            dict.replaceKey("/D", open);
            return new_action(h->doc, dict);
        }
        return new_action(h->doc, open.isDictionary() ? open : QPDFObjectHandle::newNull());
    });
}

EV_API int32_t PDFDoc_SetOpenAction(void* self, void* action)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        DocHandle* h = as<DocHandle>(self);
        QPDF& q = h->doc->q();
        q.getRoot().replaceKey("/OpenAction", action_for(h->doc, action, "action"));
        return 1;
    });
}

EV_API int32_t PDFDoc_RemoveOpenAction(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDFObjectHandle root = doc_of(self).q().getRoot();
        if (!root.hasKey("/OpenAction")) return 0;
        root.removeKey("/OpenAction");
        return 1;
    });
}

// ---------------------------------------------------------------- NamedAction

EV_API void* new_NamedAction(void* action)
{
    return guard<void*>(M_Actions, nullptr, [&] { return typed_action(action, e_TypeNamed); });
}

EV_API char16_t* NamedAction_GetName(void* self)
{
    return guard<char16_t*>(M_Actions, nullptr, [&] { return dup_utf16(text_at(action_dict(self), "/N")); });
}

EV_API void NamedAction_SetName(void* self, const char16_t* name)
{
    guard_void(M_Actions, [&] {
        QPDFObjectHandle dict = action_dict(self);
        if (!name || !*name) fail_arg("name", "the name is empty");
        dict.replaceKey("/N", QPDFObjectHandle::newName("/" + utf8(name)));
    });
}

EV_API void delete_NamedAction(void* p) { destroy(p); }

// ---------------------------------------------------------------- ResetFormAction, SubmitFormAction, HideAction

EV_API void* new_ResetFormAction(void* action)
{
    return guard<void*>(M_Actions, nullptr, [&] { return typed_action(action, e_TypeResetForm); });
}

EV_API void* ResetFormAction_GetFieldNames(void* self)
{
    return guard<void*>(M_Actions, nullptr, [&] { return field_names(self, "/Fields"); });
}

EV_API void ResetFormAction_SetFieldNames(void* self, void* names)
{
    guard_void(M_Actions, [&] { set_field_names(self, "/Fields", names); });
}

EV_API int32_t ResetFormAction_GetFlags(void* self)
{
    return guard<int32_t>(M_Actions, 0, [&] { return int_at(self, "/Flags"); });
}

EV_API void ResetFormAction_SetFlags(void* self, int32_t flags)
{
    guard_void(M_Actions, [&] { action_dict(self).replaceKey("/Flags", QPDFObjectHandle::newInteger(flags)); });
}

EV_API void delete_ResetFormAction(void* p) { destroy(p); }

EV_API void* new_SubmitFormAction(void* action)
{
    return guard<void*>(M_Actions, nullptr, [&] { return typed_action(action, e_TypeSubmitForm); });
}

// The URL is the /F of a URL file specification (<< /FS /URL /F (url) >>).
EV_API char16_t* SubmitFormAction_GetURL(void* self)
{
    return guard<char16_t*>(M_Actions, nullptr, [&] {
        QPDFObjectHandle f = action_dict(self).getKey("/F");
        return dup_utf16(f.isString() ? f.getUTF8Value() : text_at(f, "/F"));
    });
}

EV_API void SubmitFormAction_SetURL(void* self, const char16_t* url)
{
    guard_void(M_Actions, [&] {
        QPDFObjectHandle dict = action_dict(self);
        if (!url) fail_null("url");
        QPDFObjectHandle spec = QPDFObjectHandle::newDictionary();
        spec.replaceKey("/FS", QPDFObjectHandle::newName("/URL"));
        spec.replaceKey("/F", QPDFObjectHandle::newString(utf8(url)));
        dict.replaceKey("/F", spec);
    });
}

EV_API int32_t SubmitFormAction_GetFlags(void* self)
{
    return guard<int32_t>(M_Actions, 0, [&] { return int_at(self, "/Flags"); });
}

EV_API void SubmitFormAction_SetFlags(void* self, int32_t flags)
{
    guard_void(M_Actions, [&] { action_dict(self).replaceKey("/Flags", QPDFObjectHandle::newInteger(flags)); });
}

EV_API void delete_SubmitFormAction(void* p) { destroy(p); }

EV_API void* new_HideAction(void* action)
{
    return guard<void*>(M_Actions, nullptr, [&] { return typed_action(action, e_TypeHide); });
}

EV_API void* HideAction_GetFieldNames(void* self)
{
    return guard<void*>(M_Actions, nullptr, [&] { return field_names(self, "/T"); });
}

EV_API void HideAction_SetFieldNames(void* self, void* names)
{
    guard_void(M_Actions, [&] { set_field_names(self, "/T", names); });
}

// /H: hide (the default) or show.
EV_API int32_t HideAction_GetHideState(void* self)
{
    return guard<int32_t>(M_Actions, 1, [&] {
        QPDFObjectHandle h = action_dict(self).getKey("/H");
        return int32_t(h.isBool() ? h.getBoolValue() : true);
    });
}

EV_API void HideAction_SetHideState(void* self, int32_t is_hide)
{
    guard_void(M_Actions, [&] { action_dict(self).replaceKey("/H", QPDFObjectHandle::newBool(is_hide != 0)); });
}

EV_API void delete_HideAction(void* p) { destroy(p); }

// ---------------------------------------------------------------- LaunchAction
// Launch, remote and embedded go-to actions: a file specification in /F and a /NewWindow flag.

static void* file_spec_entry(void* self)
{
    return guard<void*>(M_Actions, nullptr, [&] { return file_spec_at(self, "/F"); });
}

static void set_file_spec_entry(void* self, void* file_specification)
{
    guard_void(M_Actions, [&] { set_file_spec(self, "/F", file_specification); });
}

static int32_t new_window_entry(void* self)
{
    return guard<int32_t>(M_Actions, 2, [&] { return new_window_flag(self); });
}

static void set_new_window_entry(void* self, int32_t flag)
{
    guard_void(M_Actions, [&] { set_new_window_flag(self, flag); });
}

EV_API void* new_LaunchAction(void* action)
{
    return guard<void*>(M_Actions, nullptr, [&] { return typed_action(action, e_TypeLaunch); });
}

EV_API void* LaunchAction_GetFileSpec(void* self) { return file_spec_entry(self); }
EV_API void LaunchAction_SetFileSpec(void* self, void* file_specification) { set_file_spec_entry(self, file_specification); }
EV_API int32_t LaunchAction_GetNewWindowFlag(void* self) { return new_window_entry(self); }
EV_API void LaunchAction_SetNewWindowFlag(void* self, int32_t flag) { set_new_window_entry(self, flag); }

// The Windows launch parameters: /Win << /F file /D directory /O operation /P parameter >>.
static char16_t* win_parameter(void* self, const char* key)
{
    return guard<char16_t*>(M_Actions, nullptr, [&] { return dup_utf16(text_at(action_dict(self).getKey("/Win"), key)); });
}

EV_API char16_t* LaunchAction_GetWinFileName(void* self) { return win_parameter(self, "/F"); }
EV_API char16_t* LaunchAction_GetWinDefaultDirectory(void* self) { return win_parameter(self, "/D"); }
EV_API char16_t* LaunchAction_GetWinAppOperation(void* self) { return win_parameter(self, "/O"); }
EV_API char16_t* LaunchAction_GetWinAppParameter(void* self) { return win_parameter(self, "/P"); }

EV_API void LaunchAction_SetWinLaunchParameter(void* self, const char16_t* file_name, const char16_t* default_directory,
                                               const char16_t* operation, const char16_t* app_parameter)
{
    guard_void(M_Actions, [&] {
        QPDFObjectHandle win = QPDFObjectHandle::newDictionary();
        const std::pair<const char*, const char16_t*> entries[] = {{"/F", file_name}, {"/D", default_directory}, {"/O", operation}, {"/P", app_parameter}};
        for (auto& e : entries)
            if (e.second && *e.second) win.replaceKey(e.first, QPDFObjectHandle::newString(utf8(e.second)));
        action_dict(self).replaceKey("/Win", win);
    });
}

EV_API void delete_LaunchAction(void* p) { destroy(p); }

// ---------------------------------------------------------------- RemoteGotoAction, EmbeddedGotoAction
// Both hold a destination in another file (its page given by index) or a destination name, in /D.

static void* remote_dest_of(void* self)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        QPDFObjectHandle d = action_dict(self).getKey("/D");
        return new_dest(as<ActionHandle>(self)->doc, d.isArray() ? d : QPDFObjectHandle::newNull());
    });
}

static void set_remote_dest(void* self, void* destination)
{
    guard_void(M_Actions, [&] { action_dict(self).replaceKey("/D", remote_destination(destination)); });
}

static char16_t* remote_dest_name(void* self)
{
    return guard<char16_t*>(M_Actions, nullptr, [&] { return dup_utf16(text_at(action_dict(self), "/D")); });
}

static void set_remote_dest_name(void* self, const char16_t* name)
{
    guard_void(M_Actions, [&] {
        QPDFObjectHandle dict = action_dict(self);
        if (!name || !*name) fail_arg("dest_name", "the destination name is empty");
        dict.replaceKey("/D", QPDFObjectHandle::newUnicodeString(utf8(name)));
    });
}

EV_API void* new_RemoteGotoAction(void* action)
{
    return guard<void*>(M_Actions, nullptr, [&] { return typed_action(action, e_TypeGoToR); });
}

EV_API void* RemoteGotoAction_GetDestination(void* self) { return remote_dest_of(self); }
EV_API void RemoteGotoAction_SetDestination(void* self, void* destination) { set_remote_dest(self, destination); }
EV_API char16_t* RemoteGotoAction_GetDestinationName(void* self) { return remote_dest_name(self); }
EV_API void RemoteGotoAction_SetDestinationName(void* self, const char16_t* name) { set_remote_dest_name(self, name); }

EV_API void* RemoteGotoAction_GetFileSpec(void* self) { return file_spec_entry(self); }
EV_API void RemoteGotoAction_SetFileSpec(void* self, void* file_specification) { set_file_spec_entry(self, file_specification); }
EV_API int32_t RemoteGotoAction_GetNewWindowFlag(void* self) { return new_window_entry(self); }
EV_API void RemoteGotoAction_SetNewWindowFlag(void* self, int32_t flag) { set_new_window_entry(self, flag); }

EV_API void delete_RemoteGotoAction(void* p) { destroy(p); }

EV_API void* new_EmbeddedGotoAction(void* action)
{
    return guard<void*>(M_Actions, nullptr, [&] { return typed_action(action, e_TypeGoToE); });
}

EV_API void* EmbeddedGotoAction_GetDestination(void* self) { return remote_dest_of(self); }
EV_API void EmbeddedGotoAction_SetDestination(void* self, void* destination) { set_remote_dest(self, destination); }
EV_API char16_t* EmbeddedGotoAction_GetDestinationName(void* self) { return remote_dest_name(self); }
EV_API void EmbeddedGotoAction_SetDestinationName(void* self, const char16_t* name) { set_remote_dest_name(self, name); }

EV_API void* EmbeddedGotoAction_GetRootFile(void* self) { return file_spec_entry(self); }
EV_API void EmbeddedGotoAction_SetRootFile(void* self, void* file_specification) { set_file_spec_entry(self, file_specification); }
EV_API int32_t EmbeddedGotoAction_GetNewWindowFlag(void* self) { return new_window_entry(self); }
EV_API void EmbeddedGotoAction_SetNewWindowFlag(void* self, int32_t flag) { set_new_window_entry(self, flag); }

EV_API void* EmbeddedGotoAction_GetTarget(void* self)
{
    return guard<void*>(M_Actions, nullptr, [&] { return target_at(as<ActionHandle>(self)->doc, action_dict(self).getKey("/T")); });
}

EV_API void EmbeddedGotoAction_SetTarget(void* self, void* target)
{
    guard_void(M_Actions, [&] { action_dict(self).replaceKey("/T", target_dict(as<TargetHandle>(target, "target"))); });
}

EV_API void delete_EmbeddedGotoAction(void* p) { destroy(p); }

// ---------------------------------------------------------------- EmbeddedGotoTarget
// << /R /P or /C (parent, child) /N embedded file name >>

EV_API void* new_EmbeddedGotoTarget__SWIG_0(void* document)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        DocHandle* h = as<DocHandle>(document, "document");
        h->doc->q();
        return out(new TargetHandle(h->doc, QPDFObjectHandle::newDictionary()));
    });
}

EV_API int32_t EmbeddedGotoTarget_IsEmpty(void* self)
{
    try {
        return as<TargetHandle>(self)->obj.isDictionary() ? 0 : 1;
    } catch (...) {
        return 1;  // the wrapper does not look for a pending exception here
    }
}

EV_API char16_t* EmbeddedGotoTarget_GetRelationship(void* self)
{
    return guard<char16_t*>(M_Actions, nullptr, [&] { return dup_utf16(text_at(target_dict(self), "/R")); });
}

EV_API void EmbeddedGotoTarget_SetRelationship(void* self, const char16_t* relationship)
{
    guard_void(M_Actions, [&] {
        QPDFObjectHandle t = target_dict(self);
        std::string r = utf8(relationship);
        if (r != "P" && r != "C") fail_arg("relationship", "the relationship is neither 'P' nor 'C'");
        t.replaceKey("/R", QPDFObjectHandle::newName("/" + r));
    });
}

EV_API char16_t* EmbeddedGotoTarget_GetAttachedFileName(void* self)
{
    return guard<char16_t*>(M_Actions, nullptr, [&] { return dup_utf16(text_at(target_dict(self), "/N")); });
}

EV_API void EmbeddedGotoTarget_SetAttachedFileName(void* self, const char16_t* name)
{
    guard_void(M_Actions, [&] { target_dict(self).replaceKey("/N", QPDFObjectHandle::newUnicodeString(utf8(name))); });
}

EV_API void delete_EmbeddedGotoTarget(void* p) { destroy(p); }

// ---------------------------------------------------------------- made from PDF objects, their objects

// The PDF object an action, additional actions (their owner), a target or a destination stands
// for; NULL when empty.
template <class H>
static void* object_of_handle(void* self)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        H* h = as<H>(self);
        return object_or_null(h->doc, h->obj);
    });
}

EV_API void* new_Action__SWIG_0(void* document, void* action_dict)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        DocHandle* h = as<DocHandle>(document, "document");
        h->doc->q();
        return new_action(h->doc, given(action_dict, "action_dict"));
    });
}

EV_API void* new_Action__SWIG_1(void* action)
{
    return guard<void*>(M_Actions, nullptr, [&] { return out(new ActionHandle(*as<ActionHandle>(action, "action"))); });
}

EV_API void* Action_GetDict(void* self) { return object_of_handle<ActionHandle>(self); }

EV_API void* Action_GetDocument(void* self)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        action_dict(self);
        return out(new DocHandle(as<ActionHandle>(self)->doc));
    });
}

// The owner of the additional actions in `pdf_dict`: the catalog, a page, an annotation (it has a
// /Subtype), else a form field (a field merged with its widget counts as the field).
EV_API void* new_AdditionalAction__SWIG_0(void* doc, void* pdf_dict)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        DocHandle* h = as<DocHandle>(doc, "doc");
        QPDFObjectHandle d = object_of(pdf_dict, "pdf_dict").obj;
        if (!d.isDictionary()) fail_arg("pdf_dict", "the object is not a dictionary");
        Owner owner = d.isSameObjectAs(h->doc->q().getRoot()) ? Owner::Doc
                      : d.getKey("/Type").isNameAndEquals("/Page")   ? Owner::Page
                      : d.hasKey("/Subtype") && !d.hasKey("/FT")     ? Owner::Annot
                                                                      : Owner::Field;
        return out(new AAHandle(h->doc, d, owner));
    });
}

EV_API void* AdditionalAction_GetDict(void* self) { return object_of_handle<AAHandle>(self); }

EV_API int32_t AdditionalAction_RemoveAllActions(void* self)
{
    return guard<int32_t>(M_Actions, 0, [&] {
        AAHandle* aa = as<AAHandle>(self);
        if (!aa->obj.hasKey("/AA")) return 0;
        aa->obj.removeKey("/AA");
        return 1;
    });
}

EV_API int32_t AdditionalAction_DoJSAction(void* self, int32_t trigger)
{
    return guard<int32_t>(M_Actions, 0, [&] {
        QPDFObjectHandle action = trigger_action(as<AAHandle>(self), trigger);
        return int32_t(action.isDictionary() && log_scripts(action));
    });
}

EV_API void* Destination_CreateFromPDFArray(void* document, void* pdf_array)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        DocHandle* h = as<DocHandle>(document, "document");
        h->doc->q();
        return new_dest(h->doc, given(pdf_array, "pdf_array", true));
    });
}

EV_API void* new_Destination__SWIG_0(void* dest_array)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        PdfObjHandle* a = as_opt<PdfObjHandle>(dest_array, "dest_array");
        return new_dest(a ? object_doc(*a) : nullptr, given(dest_array, "dest_array", true));
    });
}

EV_API void* Destination_GetDestArray(void* self) { return object_of_handle<DestHandle>(self); }

EV_API int32_t Destination_IsLeftNull(void* self)
{
    return guard<int32_t>(M_Actions, 1, [&] { return int32_t(dest_null(self, 'l')); });
}

EV_API int32_t Destination_IsTopNull(void* self)
{
    return guard<int32_t>(M_Actions, 1, [&] { return int32_t(dest_null(self, 't')); });
}

// ---------------------------------------------------------------- EmbeddedGotoTarget: its dictionary, indexes and child

EV_API void* new_EmbeddedGotoTarget__SWIG_1(void* document, void* target_object)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        DocHandle* h = as<DocHandle>(document, "document");
        h->doc->q();
        return target_at(h->doc, given(target_object, "target_object"));
    });
}

EV_API void* new_EmbeddedGotoTarget__SWIG_2(void* other)
{
    return guard<void*>(M_Actions, nullptr, [&] { return out(new TargetHandle(*as<TargetHandle>(other, "other"))); });
}

EV_API void* EmbeddedGotoTarget_GetDict(void* self) { return object_of_handle<TargetHandle>(self); }

EV_API int32_t EmbeddedGotoTarget_GetPageIndex(void* self)
{
    return guard<int32_t>(M_Actions, -1, [&] { return index_entry(self, "/P"); });
}

EV_API void EmbeddedGotoTarget_SetPageIndex(void* self, int32_t page_index)
{
    guard_void(M_Actions, [&] { set_index_entry(self, "/P", page_index); });
}

EV_API int32_t EmbeddedGotoTarget_GetFileAttachmentAnnotIndex(void* self)
{
    return guard<int32_t>(M_Actions, -1, [&] { return index_entry(self, "/A"); });
}

EV_API void EmbeddedGotoTarget_SetFileAttachmentAnnotIndex(void* self, int32_t annot_index)
{
    guard_void(M_Actions, [&] { set_index_entry(self, "/A", annot_index); });
}

// The child target /T: the next step down the path of embedded files.
EV_API void* EmbeddedGotoTarget_GetTarget(void* self)
{
    return guard<void*>(M_Actions, nullptr, [&] { return target_at(as<TargetHandle>(self)->doc, target_dict(self).getKey("/T")); });
}

EV_API void EmbeddedGotoTarget_SetTarget(void* self, void* target)
{
    guard_void(M_Actions, [&] { target_dict(self).replaceKey("/T", target_dict(as<TargetHandle>(target, "target"))); });
}

// ---------------------------------------------------------------- ImportDataAction: its FDF file /F

EV_API void* new_ImportDataAction(void* action)
{
    return guard<void*>(M_Actions, nullptr, [&] { return typed_action(action, e_TypeImportData); });
}

EV_API void* ImportDataAction_GetFDFFileSpec(void* self) { return file_spec_entry(self); }
EV_API void ImportDataAction_SetFDFFileSpec(void* self, void* file_specification) { set_file_spec_entry(self, file_specification); }
EV_API void delete_ImportDataAction(void* p) { destroy(p); }

// ---------------------------------------------------------------- IdentityProperties, MenuList, MenuListArray
// Values the host's ActionCallback hands over (GetIdentityProperties, PopupMenu): no PDF objects.

namespace {

struct IdentityHandle : Handle {         // IdentityProperties
    std::string corporation, email, login_name, name;
    IdentityHandle() = default;
    IdentityHandle(const char16_t* c, const char16_t* e, const char16_t* l, const char16_t* n)
        : corporation(utf8(c)), email(utf8(e)), login_name(utf8(l)), name(utf8(n)) {}
};

struct MenuListHandle : Handle {         // MenuList: a menu item's level and name
    int32_t level = 0;
    std::string name;
    MenuListHandle() = default;
    MenuListHandle(int32_t l, const char16_t* n) : level(l), name(utf8(n)) {}
};

}  // namespace

EV_API void* new_IdentityProperties__SWIG_0()
{
    return guard<void*>(M_Actions, nullptr, [] { return out(new IdentityHandle); });
}

EV_API void* new_IdentityProperties__SWIG_1(const char16_t* corporation, const char16_t* email, const char16_t* login_name, const char16_t* name)
{
    return guard<void*>(M_Actions, nullptr, [&] { return out(new IdentityHandle(corporation, email, login_name, name)); });
}

EV_API void* new_IdentityProperties__SWIG_2(void* other)
{
    return guard<void*>(M_Actions, nullptr, [&] { return out(new IdentityHandle(*as<IdentityHandle>(other, "other"))); });
}

EV_API void IdentityProperties_Set(void* self, const char16_t* corporation, const char16_t* email, const char16_t* login_name, const char16_t* name)
{
    guard_void(M_Actions, [&] { *as<IdentityHandle>(self) = IdentityHandle(corporation, email, login_name, name); });
}

EV_API void delete_IdentityProperties(void* p) { destroy(p); }

#define EV_TEXT_MEMBER(Class, H, field)                                                                  \
    EV_API char16_t* Class##_##field##_get(void* self)                                                   \
    {                                                                                                    \
        return guard<char16_t*>(M_Actions, nullptr, [&] { return dup_utf16(as<H>(self)->field); });     \
    }                                                                                                    \
    EV_API void Class##_##field##_set(void* self, const char16_t* value)                                 \
    {                                                                                                    \
        guard_void(M_Actions, [&] { as<H>(self)->field = utf8(value); });                                \
    }
EV_TEXT_MEMBER(IdentityProperties, IdentityHandle, corporation)
EV_TEXT_MEMBER(IdentityProperties, IdentityHandle, email)
EV_TEXT_MEMBER(IdentityProperties, IdentityHandle, login_name)
EV_TEXT_MEMBER(IdentityProperties, IdentityHandle, name)
EV_TEXT_MEMBER(MenuList, MenuListHandle, name)
#undef EV_TEXT_MEMBER

EV_API void* new_MenuList__SWIG_0()
{
    return guard<void*>(M_Actions, nullptr, [] { return out(new MenuListHandle); });
}

EV_API void* new_MenuList__SWIG_1(int32_t level, const char16_t* name)
{
    return guard<void*>(M_Actions, nullptr, [&] { return out(new MenuListHandle(level, name)); });
}

EV_API void* new_MenuList__SWIG_2(void* other)
{
    return guard<void*>(M_Actions, nullptr, [&] { return out(new MenuListHandle(*as<MenuListHandle>(other, "other"))); });
}

EV_API void MenuList_Set(void* self, int32_t level, const char16_t* name)
{
    guard_void(M_Actions, [&] { *as<MenuListHandle>(self) = MenuListHandle(level, name); });
}

EV_API int32_t MenuList_level_get(void* self)
{
    return guard<int32_t>(M_Actions, 0, [&] { return as<MenuListHandle>(self)->level; });
}

EV_API void MenuList_level_set(void* self, int32_t level)
{
    guard_void(M_Actions, [&] { as<MenuListHandle>(self)->level = level; });
}

EV_API void delete_MenuList(void* p) { destroy(p); }

EV_ARRAY_ENTRIES(MenuListArray, M_Actions, MenuListHandle)
