// Stand-in for the Evviria SDK's native engine: evviria::pdf::actions (Action, GotoAction,
// JavaScriptAction, URIAction, AdditionalAction, Destination) and the document's open action.
// An action is its action dictionary in the document (/S names the type), a destination the
// destination array [page /Fit ...], additional actions the owner's /AA dictionary, and the
// open action the catalog's /OpenAction. The typed wrappers share the Action's dictionary.

#include "actions.h"

#include <qpdf/Buffer.hh>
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
enum { e_TypeUnknown = 0, e_TypeGoto = 1, e_TypeURI = 6, e_TypeJavaScript = 14 };

int action_type(QPDFObjectHandle dict)
{
    if (!dict.isDictionary()) return e_TypeUnknown;
    QPDFObjectHandle s = dict.getKey("/S");
    if (!s.isName()) return e_TypeUnknown;
    for (int t = 1; t < k_action_type_count; ++t)
        if (s.getName() == k_action_names[t]) return t;
    return e_TypeUnknown;
}

// ZoomType values and the destination array's fit names.
const char* const k_zoom_names[] = {nullptr, "/XYZ", "/Fit", "/FitH", "/FitV", "/FitR", "/FitB", "/FitBH", "/FitBV"};

void* new_action(const DocPtr& doc, QPDFObjectHandle dict) { return out(new ActionHandle(doc, dict)); }
void* new_dest(const DocPtr& doc, QPDFObjectHandle array) { return out(new DestHandle(doc, array)); }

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
    if (!d.isArray() || position >= d.getArrayNItems()) return 0;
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
    if (fit == "/FitR") return what == 'l' ? 2 : what == 't' ? 5 : -1;
    return -1;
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
        QPDFObjectHandle dict = as<ActionHandle>(self)->obj;
        QPDFObjectHandle js = dict.isDictionary() ? dict.getKey("/JS") : QPDFObjectHandle::newNull();
        if (js.isString()) return dup_utf16(js.getUTF8Value());
        if (js.isStream()) {
            std::shared_ptr<Buffer> data = js.getStreamData();
            std::string bytes(reinterpret_cast<const char*>(data->getBuffer()), data->getSize());
            return dup_utf16(QPDFObjectHandle::newString(bytes).getUTF8Value());
        }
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
    return guard<void*>(M_Actions, nullptr, [&] {
        DocHandle* h = as<DocHandle>(document, "document");
        QPDFObjectHandle a = QPDFObjectHandle::newArray();
        a.appendItem(page_at(h->doc->q(), page_index, "page_index"));
        a.appendItem(QPDFObjectHandle::newName("/Fit"));
        return new_dest(h->doc, a);
    });
}

EV_API void* Destination_CreateXYZ(void* document, int32_t page_index, float left, float top, float zoom_factor)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        DocHandle* h = as<DocHandle>(document, "document");
        QPDFObjectHandle a = QPDFObjectHandle::newArray();
        a.appendItem(page_at(h->doc->q(), page_index, "page_index"));
        a.appendItem(QPDFObjectHandle::newName("/XYZ"));
        a.appendItem(QPDFObjectHandle::newReal(left, 4));
        a.appendItem(QPDFObjectHandle::newReal(top, 4));
        a.appendItem(QPDFObjectHandle::newReal(zoom_factor, 4));
        return new_dest(h->doc, a);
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

EV_API void delete_Destination(void* p) { destroy(p); }

// ---------------------------------------------------------------- AdditionalAction

EV_API void* new_AdditionalAction__SWIG_1(void* page)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        PageHandle* p = as<PageHandle>(page, "page");
        return out(new AAHandle(p->doc, p->obj, Owner::Page));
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
        const char* key = trigger_key(aa, trigger);
        QPDFObjectHandle table = aa->obj.getKey("/AA");
        QPDFObjectHandle dict = table.isDictionary() ? table.getKey(key) : QPDFObjectHandle::newNull();
        return new_action(aa->doc, dict.isDictionary() ? dict : QPDFObjectHandle::newNull());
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
