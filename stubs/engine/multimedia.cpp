// Stand-in for the Evviria SDK's native engine: multimedia (PDF 13.2) — a screen
// annotation's action and title, a rendition action's renditions and screen, a rendition's
// media clip and media players: read, and built.
//
// A rendition action is << /S /Rendition /R rendition /OP n /AN screen >>; its renditions
// are /R itself, or the /R array of a selector rendition (/S /SR), which a second inserted
// rendition makes. A media rendition (/S /MR) has its name /N, its media clip /C
// (<< /S /MCD /N name /D file specification /CT type /P << /TF permission >> >>)
// and its play parameters /P whose /PL lists media players by usage: /MU must be used,
// /A available, /NU not used. A media player is << /PID << /U software URI /OS [...] >> >>.
// The clip's base URL, the play parameters (volume, controller, fit, duration, auto play,
// repeat count) and the screen parameters /SP (window type, background, opacity, monitor,
// floating window /F) are kept in their /MH (must honour) or /BE (best effort) dictionary:
// set in the one the caller names, read from /MH, else /BE, else the PDF default.

#include "annots.h"
#include "filespec.h"
#include "objects.h"
#include "security.h"

#include <algorithm>

// Actions handed to C# are the actions area's handles where that area is built in
// (actions.h), so that its Action_* entry points accept them; a plain DocObject else.
#if __has_include("actions.h")
#include "actions.h"
using ScreenActionHandle = ev::ActionHandle;
#else
using ScreenActionHandle = ev::DocObject;
#endif

namespace ev {

namespace {

struct RenditionActionHandle : ScreenActionHandle {   // RenditionAction (an Action, for Action_*); obj null when empty
    using ScreenActionHandle::ScreenActionHandle;
};
struct RenditionHandle : DocObject {         // Rendition
    using DocObject::DocObject;
};
struct MediaPlayerHandle : DocObject {       // MediaPlayer
    using DocObject::DocObject;
};

RenditionActionHandle& rendition_action_of(void* p)
{
    auto* a = as<RenditionActionHandle>(p);
    if (!a->doc || !a->obj.isDictionary()) fail(e_ErrHandle, "the rendition action is empty");
    return *a;
}

std::vector<QPDFObjectHandle> renditions_of(QPDFObjectHandle action)
{
    std::vector<QPDFObjectHandle> out;
    QPDFObjectHandle r = action.getKey("/R");
    if (!r.isDictionary()) return out;
    QPDFObjectHandle s = r.getKey("/S");
    QPDFObjectHandle list = r.getKey("/R");
    if (s.isName() && s.getName() == "/SR" && list.isArray()) {
        for (auto& item : list.aitems())
            if (item.isDictionary()) out.push_back(item);
    } else {
        out.push_back(r);
    }
    return out;
}

std::string text_at(QPDFObjectHandle d, const char* key1, const char* key2 = nullptr)
{
    if (!d.isDictionary()) return "";
    QPDFObjectHandle v = d.getKey(key1);
    if (key2) v = v.isDictionary() ? v.getKey(key2) : QPDFObjectHandle();
    return v.isString() ? v.getUTF8Value() : std::string();
}

RenditionHandle* quiet_rendition(void* p)
{
    auto* r = as_opt<RenditionHandle>(p);
    return r && r->obj.isDictionary() ? r : nullptr;
}

RenditionHandle& rendition_of(void* p)
{
    auto* r = quiet_rendition(p);
    if (!r) fail(e_ErrHandle, "the rendition is empty");
    return *r;
}

QPDFObjectHandle players_of(RenditionHandle& r, int usage)
{
    static const char* const keys[] = {"/MU", "/A", "/NU"};
    if (usage < 0 || usage > 2) fail_range("type", "unknown media player usage " + std::to_string(usage));
    QPDFObjectHandle p = r.obj.getKey("/P");
    QPDFObjectHandle pl = p.isDictionary() ? p.getKey("/PL") : QPDFObjectHandle();
    QPDFObjectHandle list = pl.isDictionary() ? pl.getKey(keys[usage]) : QPDFObjectHandle();
    return list.isArray() ? list : QPDFObjectHandle::newArray();
}

const char* const k_permissions[] = {"TEMPNEVER", "TEMPEXTRACT", "TEMPACCESS", "TEMPALWAYS"};

// The dictionary `key` of `d`, made from `fresh` when missing.
QPDFObjectHandle made(QPDFObjectHandle d, const char* key, const char* fresh)
{
    QPDFObjectHandle v = d.getKey(key);
    if (!v.isDictionary()) d.replaceKey(key, v = QPDFObjectHandle::parse(fresh));
    return v;
}

// The rendition's media clip data /C, play parameters /P or screen parameters /SP, made when missing.
QPDFObjectHandle params_of(void* self, const std::string& key)
{
    return made(rendition_of(self).obj, key.c_str(), key == "/C" ? "<< /Type /MediaClip /S /MCD >>"
                                                    : key == "/P" ? "<< /Type /MediaPlayParams >>" : "<< /Type /MediaScreenParams >>");
}
QPDFObjectHandle media_clip(void* self) { return params_of(self, "/C"); }

// The dictionary holding `key` among the /MH (must honour), else the /BE (best effort)
// dictionaries of the rendition's `params` (/C, /P, /SP; `fw`: in their floating window
// parameters /F); null when neither holds it.
QPDFObjectHandle holder(void* self, const char* params, const char* key, bool fw = false)
{
    QPDFObjectHandle p = rendition_of(self).obj.getKey(params);
    for (const char* which : {"/MH", "/BE"}) {
        QPDFObjectHandle d = p.getKeyIfDict(which);
        if (fw) d = d.getKeyIfDict("/F");
        if (d.isDictionary() && d.hasKey(key)) return d;
    }
    return QPDFObjectHandle::newNull();
}

QPDFObjectHandle param(void* self, const char* params, const char* key, bool fw = false)
{
    return holder(self, params, key, fw).getKeyIfDict(key);
}
int32_t int_param(void* self, const char* params, const char* key, int32_t fallback, bool fw = false)
{
    QPDFObjectHandle v = param(self, params, key, fw);
    return v.isNumber() ? int32_t(v.getNumericValue()) : fallback;
}
int32_t bool_param(void* self, const char* params, const char* key, bool fallback, bool fw = false)
{
    QPDFObjectHandle v = param(self, params, key, fw);
    return (v.isBool() ? v.getBoolValue() : fallback) ? 1 : 0;
}

// Where a setter writes `key`: the /MH (opt_type e_MediaOptionMustBeHonored) or /BE
// (e_MediaOptionBestEffort) dictionary of the rendition's `params` (`fw`: its /F), made when
// missing; the other one loses `key`, so that the value set is the one read.
QPDFObjectHandle target(void* self, const char* params, int opt_type, const char* key, bool fw = false)
{
    if (opt_type != 0 && opt_type != 1) fail_range("opt_type", "unknown media option mode " + std::to_string(opt_type));
    QPDFObjectHandle parent = params_of(self, params), other = parent.getKeyIfDict(opt_type ? "/MH" : "/BE");
    if (fw) other = other.getKeyIfDict("/F");
    if (other.isDictionary()) other.removeKey(key);
    QPDFObjectHandle d = made(parent, opt_type ? "/BE" : "/MH", "<< >>");
    return fw ? made(d, "/F", "<< /Type /FWParams >>") : d;
}
// An integer setting from 0 to `max` (the parameter `name`).
void set_int(void* self, const char* params, int opt_type, const char* key, int value, int max, const char* name, bool fw = false)
{
    if (value < 0 || value > max) fail_range(name, std::string(name) + " " + std::to_string(value) + " is not 0 to " + std::to_string(max));
    target(self, params, opt_type, key, fw).replaceKey(key, QPDFObjectHandle::newInteger(value));
}
void set_bool(void* self, const char* params, int opt_type, const char* key, bool value, bool fw = false)
{
    target(self, params, opt_type, key, fw).replaceKey(key, QPDFObjectHandle::newBool(value));
}

// A WStringArray of the text strings of a PDF array, and back.
void* strings_of(QPDFObjectHandle array)
{
    auto* a = new StringArrayHandle;
    for (auto& item : array.isArray() ? array.getArrayAsVector() : std::vector<QPDFObjectHandle>())
        if (item.isString()) a->items.push_back(item.getUTF8Value());
    return out(a);
}
QPDFObjectHandle string_array(void* strings, const char* param)
{
    QPDFObjectHandle list = QPDFObjectHandle::newArray();
    for (const std::string& s : as<StringArrayHandle>(strings, param)->items) list.appendItem(QPDFObjectHandle::newUnicodeString(s));
    return list;
}

// Stores the action's renditions: one as its /R, more in a selector rendition there, none: no /R.
void set_renditions(QPDFObjectHandle action, const std::vector<QPDFObjectHandle>& all)
{
    if (all.size() < 2) return all.empty() ? action.removeKey("/R") : action.replaceKey("/R", all[0]);
    QPDFObjectHandle selector = action.getKey("/R");
    if (!selector.getKey("/S").isNameAndEquals("/SR"))
        action.replaceKey("/R", selector = QPDFObjectHandle::parse("<< /Type /Rendition /S /SR >>"));
    selector.replaceKey("/R", QPDFObjectHandle::newArray(all));
}

// The dictionary a Rendition or MediaPlayer is made from: the given one (of `doc`, when it has
// a document), else a new one parsed from `fresh`.
QPDFObjectHandle given_dict(const DocPtr& doc, void* dict, const char* param, const char* fresh)
{
    if (!dict) return QPDFObjectHandle::parse(fresh);
    PdfObjHandle& o = object_of(dict, param);
    if (!o.obj.isDictionary()) fail_arg(param, "the object is not a dictionary");
    if (doc && object_doc(o) && object_doc(o) != doc) fail_arg(param, "the dictionary belongs to another document");
    return o.obj;
}

}  // namespace

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- Screen (Annots module)

// The screen's /A action as an Action handle (empty when the screen has none).
EV_API void* Screen_GetAction(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& a = annot_of(self);
        if (annot_subtype(a.obj) != e_Screen) fail(e_ErrInvalidType, "the annotation is not a screen");
        QPDFObjectHandle act = a.obj.getKey("/A");
        if (!act.isDictionary()) return out(new ScreenActionHandle(nullptr, QPDFObjectHandle()));
        return out(new ScreenActionHandle(a.doc, act));
    });
}

// Any action handle is deleted the same way; the actions area exports the strong one.
extern "C" __attribute__((visibility("default"), weak)) void delete_Action(void* p) { destroy(p); }

// ---------------------------------------------------------------- RenditionAction (Actions module)

EV_API void* new_RenditionAction(void* action)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        DocObject* a = as<DocObject>(action, "action");
        QPDFObjectHandle s = a->obj.isDictionary() ? a->obj.getKey("/S") : QPDFObjectHandle();
        if (!a->doc || !s.isName() || s.getName() != "/Rendition")
            return out(new RenditionActionHandle(nullptr, QPDFObjectHandle()));
        return out(new RenditionActionHandle(a->doc, a->obj));
    });
}

EV_API void delete_RenditionAction(void* p) { destroy(p); }

EV_API int32_t RenditionAction_GetOperationType(void* self)
{
    return guard<int32_t>(M_Actions, -1, [&] {
        QPDFObjectHandle op = rendition_action_of(self).obj.getKey("/OP");
        return op.isInteger() ? op.getIntValueAsInt() : -1;   // e_OpTypeNone
    });
}

EV_API int32_t RenditionAction_GetRenditionCount(void* self)
{
    return guard<int32_t>(M_Actions, 0, [&] { return int32_t(renditions_of(rendition_action_of(self).obj).size()); });
}

EV_API void* RenditionAction_GetRendition(void* self, int32_t index)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        RenditionActionHandle& a = rendition_action_of(self);
        std::vector<QPDFObjectHandle> all = renditions_of(a.obj);
        if (index < 0 || size_t(index) >= all.size())
            fail_range("index", "rendition index " + std::to_string(index) + " is out of range");
        return out(new RenditionHandle(a.doc, all[size_t(index)]));
    });
}

// ---------------------------------------------------------------- Rendition (PDF module)

EV_API void delete_Rendition(void* p) { destroy(p); }

EV_API char16_t* Rendition_GetRenditionName(void* self)
{
    return guard<char16_t*>(M_PDF, nullptr, [&] {
        RenditionHandle* r = quiet_rendition(self);
        return dup_utf16(r ? text_at(r->obj, "/N") : "");
    });
}

EV_API int32_t Rendition_HasMediaClip(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] { return rendition_of(self).obj.getKey("/C").isDictionary() ? 1 : 0; });
}

EV_API char16_t* Rendition_GetMediaClipName(void* self)
{
    return guard<char16_t*>(M_PDF, nullptr, [&] {
        RenditionHandle* r = quiet_rendition(self);
        return dup_utf16(r ? text_at(r->obj.getKey("/C"), "/N") : "");
    });
}

EV_API char16_t* Rendition_GetMediaClipContentType(void* self)
{
    return guard<char16_t*>(M_PDF, nullptr, [&] {
        RenditionHandle* r = quiet_rendition(self);
        return dup_utf16(r ? text_at(r->obj.getKey("/C"), "/CT") : "");
    });
}

// MediaTempPermission from the clip's /P /TF (PDF's default: TEMPNEVER).
EV_API int32_t Rendition_GetPermission(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        std::string tf = text_at(rendition_of(self).obj.getKey("/C"), "/P", "/TF");
        for (int i = 0; i < 4; ++i)
            if (tf == k_permissions[i]) return i;
        return 0;
    });
}

EV_API int32_t Rendition_GetMediaPlayerCount(void* self, int32_t type)
{
    return guard<int32_t>(M_PDF, 0, [&] { return players_of(rendition_of(self), type).getArrayNItems(); });
}

EV_API void* Rendition_GetMediaPlayer(void* self, int32_t type, int32_t index)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        RenditionHandle& r = rendition_of(self);
        QPDFObjectHandle list = players_of(r, type);
        if (index < 0 || index >= list.getArrayNItems())
            fail_range("index", "media player index " + std::to_string(index) + " is out of range");
        return out(new MediaPlayerHandle(r.doc, list.getArrayItem(index)));
    });
}

// ---------------------------------------------------------------- MediaPlayer (PDF module)

EV_API void delete_MediaPlayer(void* p) { destroy(p); }

EV_API char16_t* MediaPlayer_GetSoftwareURI(void* self)
{
    return guard<char16_t*>(M_PDF, nullptr, [&] {
        auto* m = as_opt<MediaPlayerHandle>(self);
        return dup_utf16(m ? text_at(m->obj.isDictionary() ? m->obj.getKey("/PID") : QPDFObjectHandle(), "/U") : "");
    });
}

// ---------------------------------------------------------------- building: Screen

EV_API void Screen_SetTitle(void* self, const char16_t* title)
{
    guard_void(M_Annots, [&] { annot_of(self).obj.replaceKey("/T", QPDFObjectHandle::newUnicodeString(utf8(title))); });
}

EV_API void Screen_SetAction(void* self, void* action)
{
    guard_void(M_Annots, [&] {
        DocObject& a = annot_of(self);
        DocObject* act = as<DocObject>(action, "action");
        if (!act->obj.isDictionary()) fail_arg("action", "the action is empty");
        if (act->doc != a.doc) fail_arg("action", "the action belongs to another document");
        a.obj.replaceKey("/A", act->obj);
    });
}

// ---------------------------------------------------------------- building: RenditionAction

EV_API void RenditionAction_SetOperationType(void* self, int32_t op_type)
{
    guard_void(M_Actions, [&] {
        QPDFObjectHandle a = rendition_action_of(self).obj;
        if (op_type < -1 || op_type > 4) fail_range("op_type", "unknown operation type " + std::to_string(op_type));
        if (op_type == -1) return a.removeKey("/OP");
        a.replaceKey("/OP", QPDFObjectHandle::newInteger(op_type));
    });
}

// At `index` (the end when out of range); a second rendition turns /R into a selector rendition.
EV_API void RenditionAction_InsertRendition(void* self, void* rendition, int32_t index)
{
    guard_void(M_Actions, [&] {
        RenditionActionHandle& a = rendition_action_of(self);
        RenditionHandle& r = rendition_of(rendition);
        if (r.doc != a.doc) fail_arg("rendition", "the rendition belongs to another document");
        std::vector<QPDFObjectHandle> all = renditions_of(a.obj);
        if (index < 0 || size_t(index) > all.size()) index = int32_t(all.size());
        all.insert(all.begin() + index, r.obj);
        set_renditions(a.obj, all);
    });
}

// A rendition the action does not hold changes nothing.
EV_API void RenditionAction_RemoveRendition(void* self, void* rendition)
{
    guard_void(M_Actions, [&] {
        QPDFObjectHandle a = rendition_action_of(self).obj, r = rendition_of(rendition).obj;
        std::vector<QPDFObjectHandle> all = renditions_of(a);
        all.erase(std::remove_if(all.begin(), all.end(), [&](QPDFObjectHandle& x) { return x.isSameObjectAs(r); }), all.end());
        set_renditions(a, all);
    });
}

EV_API void* RenditionAction_GetScreenAnnot(void* self)
{
    return guard<void*>(M_Actions, nullptr, [&] {
        RenditionActionHandle& a = rendition_action_of(self);
        return new_annot(a.doc, a.obj.getKey("/AN"));
    });
}

EV_API void RenditionAction_SetScreenAnnot(void* self, void* screen_annot)
{
    guard_void(M_Actions, [&] {
        RenditionActionHandle& a = rendition_action_of(self);
        DocObject& s = annot_of(screen_annot, "screen_annot");
        if (annot_subtype(s.obj) != e_Screen) fail_arg("screen_annot", "the annotation is not a screen");
        if (s.doc != a.doc) fail_arg("screen_annot", "the screen belongs to another document");
        a.obj.replaceKey("/AN", s.obj);
    });
}

// ---------------------------------------------------------------- building: Rendition

EV_API void* new_Rendition__SWIG_0(void* pdf_doc, void* rendition_dict)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* d = as<DocHandle>(pdf_doc, "pdf_doc");
        QPDF& q = d->doc->q();
        QPDFObjectHandle r = given_dict(d->doc, rendition_dict, "rendition_dict", "<< /Type /Rendition /S /MR >>");
        return out(new RenditionHandle(d->doc, r.isIndirect() ? r : q.makeIndirectObject(r)));
    });
}

EV_API void Rendition_SetRenditionName(void* self, const char16_t* name)
{
    guard_void(M_PDF, [&] { rendition_of(self).obj.replaceKey("/N", QPDFObjectHandle::newUnicodeString(utf8(name))); });
}

EV_API void Rendition_SetMediaClipName(void* self, const char16_t* name)
{
    guard_void(M_PDF, [&] { media_clip(self).replaceKey("/N", QPDFObjectHandle::newUnicodeString(utf8(name))); });
}

EV_API void Rendition_SetMediaClipContentType(void* self, const char16_t* content_type)
{
    guard_void(M_PDF, [&] { media_clip(self).replaceKey("/CT", QPDFObjectHandle::newString(utf8(content_type))); });
}

EV_API void Rendition_SetPermission(void* self, int32_t permission)
{
    guard_void(M_PDF, [&] {
        QPDFObjectHandle c = media_clip(self);
        if (permission < 0 || permission > 3) fail_range("permission", "unknown permission " + std::to_string(permission));
        c.replaceKey("/P", QPDFObjectHandle::newDictionary());
        c.getKey("/P").replaceKey("/TF", QPDFObjectHandle::newString(k_permissions[permission]));
    });
}

// The clip's data /D, a file specification.
EV_API void* Rendition_GetMediaClipFile(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        RenditionHandle& r = rendition_of(self);
        QPDFObjectHandle c = r.obj.getKey("/C"), d = c.isDictionary() ? c.getKey("/D") : QPDFObjectHandle::newNull();
        return out(new FileSpecHandle(r.doc, d.isDictionary() ? d : QPDFObjectHandle()));
    });
}

EV_API void Rendition_SetMediaClipFile(void* self, void* file_specification)
{
    guard_void(M_PDF, [&] {
        QPDFObjectHandle c = media_clip(self);
        FileSpecHandle* fs = as<FileSpecHandle>(file_specification, "file_specification");
        if (!fs->obj.isDictionary()) fail_arg("file_specification", "the file specification is empty");
        if (fs->doc != rendition_of(self).doc) fail_arg("file_specification", "the file specification belongs to another document");
        c.replaceKey("/D", fs->obj);
    });
}

// Adds the player to the list of its usage (/P /PL /MU, /A or /NU); answers its index there.
EV_API int32_t Rendition_AddMediaPlayer(void* self, int32_t type, void* player)
{
    return guard<int32_t>(M_PDF, -1, [&] {
        RenditionHandle& r = rendition_of(self);
        auto* m = as<MediaPlayerHandle>(player, "player");
        if (!m->obj.isDictionary()) fail_arg("player", "the media player is empty");
        if (m->doc && m->doc != r.doc) fail_arg("player", "the media player belongs to another document");
        QPDFObjectHandle list = players_of(r, type);
        static const char* const keys[] = {"/MU", "/A", "/NU"};
        made(params_of(self, "/P"), "/PL", "<< /Type /MediaPlayers >>").replaceKey(keys[type], list);
        list.appendItem(m->obj);
        return list.getArrayNItems() - 1;
    });
}

// ---------------------------------------------------------------- building: MediaPlayer

EV_API void* new_MediaPlayer__SWIG_0(void* media_player_dict)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocPtr doc = media_player_dict ? object_doc(object_of(media_player_dict, "media_player_dict")) : nullptr;
        QPDFObjectHandle m = given_dict(doc, media_player_dict, "media_player_dict",
                                        "<< /Type /MediaPlayerInfo /PID << /Type /SoftwareIdentifier >> >>");
        return out(new MediaPlayerHandle(doc, m));
    });
}

EV_API void MediaPlayer_SetSoftwareURI(void* self, const char16_t* uri)
{
    guard_void(M_PDF, [&] {
        auto* m = as<MediaPlayerHandle>(self);
        if (!m->obj.isDictionary()) fail(e_ErrHandle, "the media player is empty");
        made(m->obj, "/PID", "<< /Type /SoftwareIdentifier >>").replaceKey("/U", QPDFObjectHandle::newString(utf8(uri)));
    });
}

// ---------------------------------------------------------------- Rendition: copies, dictionary, players

EV_API void* new_Rendition__SWIG_1(void* other)
{
    return guard<void*>(M_PDF, nullptr, [&] { return out(new RenditionHandle(*as<RenditionHandle>(other, "other"))); });
}

EV_API int32_t Rendition_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return quiet_rendition(self) ? 0 : 1; });
}

EV_API void* Rendition_GetDict(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        RenditionHandle* r = quiet_rendition(self);
        return r ? object_handle(r->doc, r->obj) : nullptr;
    });
}

// Takes the player (the same dictionary) out of the list of its usage.
EV_API void Rendition_RemoveMediaPlayer(void* self, int32_t type, void* player)
{
    guard_void(M_PDF, [&] {
        QPDFObjectHandle list = players_of(rendition_of(self), type);
        QPDFObjectHandle m = as<MediaPlayerHandle>(player, "player")->obj;
        for (int i = list.getArrayNItems() - 1; i >= 0; --i)
            if (list.getArrayItem(i).isSameObjectAs(m)) list.eraseItem(i);
    });
}

// ---------------------------------------------------------------- Rendition: media clip /Alt, /MH|/BE /BU

EV_API void* Rendition_GetMediaDescriptions(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] { return strings_of(rendition_of(self).obj.getKey("/C").getKeyIfDict("/Alt")); });
}

// A multi-language text array: language and text, in pairs.
EV_API void Rendition_SetMediaDescriptions(void* self, void* description_array)
{
    guard_void(M_PDF, [&] { media_clip(self).replaceKey("/Alt", string_array(description_array, "description_array")); });
}

EV_API char16_t* Rendition_GetMediaBaseURL(void* self)
{
    return quiet<char16_t*>(nullptr, [&] {
        QPDFObjectHandle v = param(self, "/C", "/BU");
        return dup_utf16(v.isString() ? v.getUTF8Value() : "");
    });
}

EV_API void Rendition_SetMediaBaseURL(void* self, const char16_t* base_url, int32_t opt_type)
{
    guard_void(M_PDF, [&] { target(self, "/C", opt_type, "/BU").replaceKey("/BU", QPDFObjectHandle::newString(utf8(base_url))); });
}

// ---------------------------------------------------------------- Rendition: play parameters /P /MH|/BE (PDF 13.2.5)

EV_API int32_t Rendition_GetVolume(void* self) { return guard<int32_t>(M_PDF, 100, [&] { return int_param(self, "/P", "/V", 100); }); }
EV_API void Rendition_SetVolume(void* self, int32_t volume, int32_t opt_type) { guard_void(M_PDF, [&] { set_int(self, "/P", opt_type, "/V", volume, 100, "volume"); }); }
EV_API int32_t Rendition_IsControlBarVisible(void* self) { return guard<int32_t>(M_PDF, 0, [&] { return bool_param(self, "/P", "/C", false); }); }
EV_API void Rendition_EnableControlBarVisible(void* self, int32_t is_visible, int32_t opt_type) { guard_void(M_PDF, [&] { set_bool(self, "/P", opt_type, "/C", is_visible); }); }
EV_API int32_t Rendition_GetFitStyle(void* self) { return guard<int32_t>(M_PDF, 5, [&] { return int_param(self, "/P", "/F", 5); }); }
EV_API void Rendition_SetFitStyle(void* self, int32_t fit_style, int32_t opt_type) { guard_void(M_PDF, [&] { set_int(self, "/P", opt_type, "/F", fit_style, 5, "fit_style"); }); }
EV_API int32_t Rendition_IsAutoPlay(void* self) { return guard<int32_t>(M_PDF, 1, [&] { return bool_param(self, "/P", "/A", true); }); }
EV_API void Rendition_EnableAutoPlay(void* self, int32_t is_auto_play, int32_t opt_type) { guard_void(M_PDF, [&] { set_bool(self, "/P", opt_type, "/A", is_auto_play); }); }
// 0: repeat for ever.
EV_API int32_t Rendition_GetRepeatCount(void* self) { return guard<int32_t>(M_PDF, 1, [&] { return int_param(self, "/P", "/RC", 1); }); }
EV_API void Rendition_SetRepeatCount(void* self, int32_t count, int32_t opt_type) { guard_void(M_PDF, [&] { set_int(self, "/P", opt_type, "/RC", count, INT32_MAX, "count"); }); }

// Seconds; -1 for an infinite duration (/S /F), 0 for the media's own (/S /I, the default).
EV_API int32_t Rendition_GetDuration(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDFObjectHandle d = param(self, "/P", "/D"), s = d.getKeyIfDict("/S");
        if (s.isNameAndEquals("/F")) return -1;
        QPDFObjectHandle v = d.getKeyIfDict("/T").getKeyIfDict("/V");
        return s.isNameAndEquals("/T") && v.isNumber() ? int32_t(v.getNumericValue()) : 0;
    });
}

EV_API void Rendition_SetDuration(void* self, int32_t duration, int32_t opt_type)
{
    guard_void(M_PDF, [&] {
        if (duration < -1) fail_range("duration", "a duration is -1 (infinite), 0 (the media's own) or seconds");
        std::string d = duration < 0 ? "/F" : duration == 0 ? "/I" : "/T /T << /Type /Timespan /S /S /V " + std::to_string(duration) + " >>";
        target(self, "/P", opt_type, "/D").replaceKey("/D", QPDFObjectHandle::parse("<< /Type /MediaDuration /S " + d + " >>"));
    });
}

// ---------------------------------------------------------------- Rendition: screen parameters /SP /MH|/BE (PDF 13.2.6)

EV_API int32_t Rendition_GetWindowType(void* self) { return guard<int32_t>(M_PDF, 3, [&] { return int_param(self, "/SP", "/W", 3); }); }
EV_API void Rendition_SetWindowType(void* self, int32_t window_type, int32_t opt_type) { guard_void(M_PDF, [&] { set_int(self, "/SP", opt_type, "/W", window_type, 3, "window_type"); }); }
EV_API int32_t Rendition_GetMonitorSpecifier(void* self) { return guard<int32_t>(M_PDF, 0, [&] { return int_param(self, "/SP", "/M", 0); }); }
EV_API void Rendition_SetMonitorSpecifier(void* self, int32_t monitor_specifier, int32_t opt_type) { guard_void(M_PDF, [&] { set_int(self, "/SP", opt_type, "/M", monitor_specifier, 6, "monitor_specifier"); }); }

// 0xRRGGBB; white by default.
EV_API int32_t Rendition_GetBackgroundColor(void* self)
{
    return quiet<int32_t>(0xFFFFFF, [&] {
        QPDFObjectHandle d = holder(self, "/SP", "/B");
        return d.isDictionary() ? rgb_of(d, "/B") : 0xFFFFFF;
    });
}

EV_API void Rendition_SetBackgroundColor(void* self, int32_t color, int32_t opt_type)
{
    guard_void(M_PDF, [&] { set_rgb(target(self, "/SP", opt_type, "/B"), "/B", color); });
}

EV_API float Rendition_GetBackgroundOpacity(void* self)
{
    return guard<float>(M_PDF, 1, [&] {
        QPDFObjectHandle v = param(self, "/SP", "/O");
        return v.isNumber() ? float(v.getNumericValue()) : 1.0f;
    });
}

EV_API void Rendition_SetBackgroundOpacity(void* self, float opacity, int32_t opt_type)
{
    guard_void(M_PDF, [&] {
        if (opacity < 0 || opacity > 1) fail_range("opacity", "an opacity is 0 to 1");
        target(self, "/SP", opt_type, "/O").replaceKey("/O", QPDFObjectHandle::newReal(opacity, 3));
    });
}

// ---------------------------------------------------------------- Rendition: floating window /SP /MH|/BE /F (PDF 13.2.6, table 284)

// The window's size /D [width height]; 0 when not given.
EV_API int32_t Rendition_GetFloatingWindowWidth(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDFObjectHandle d = param(self, "/SP", "/D", true);
        return d.isArray() && d.getArrayItem(0).isNumber() ? int32_t(d.getArrayItem(0).getNumericValue()) : 0;
    });
}

EV_API int32_t Rendition_GetFloatingWindowHeight(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDFObjectHandle d = param(self, "/SP", "/D", true);
        return d.isArray() && d.getArrayItem(1).isNumber() ? int32_t(d.getArrayItem(1).getNumericValue()) : 0;
    });
}

EV_API void Rendition_SetFloatingWindowSize(void* self, int32_t width, int32_t height, int32_t opt_type)
{
    guard_void(M_PDF, [&] {
        if (width < 0 || height < 0) fail_range(width < 0 ? "width" : "height", "a window size is not negative");
        target(self, "/SP", opt_type, "/D", true)
            .replaceKey("/D", QPDFObjectHandle::newArray({QPDFObjectHandle::newInteger(width), QPDFObjectHandle::newInteger(height)}));
    });
}

EV_API int32_t Rendition_GetFloatingWindowRelatedWindowType(void* self) { return guard<int32_t>(M_PDF, 3, [&] { return int_param(self, "/SP", "/RT", 3, true); }); }
EV_API void Rendition_SetFloatingWindowRelatedWindowType(void* self, int32_t window_type, int32_t opt_type) { guard_void(M_PDF, [&] { set_int(self, "/SP", opt_type, "/RT", window_type, 3, "window_type", true); }); }
// 0 upper left to 8 lower right, row by row; 4 (the centre) by default.
EV_API int32_t Rendition_GetFloatingWindowPosition(void* self) { return guard<int32_t>(M_PDF, 4, [&] { return int_param(self, "/SP", "/P", 4, true); }); }
EV_API void Rendition_SetFloatingWindowPosition(void* self, int32_t position, int32_t opt_type) { guard_void(M_PDF, [&] { set_int(self, "/SP", opt_type, "/P", position, 8, "position", true); }); }
EV_API int32_t Rendition_GetFloatingWindowOffscreenEvent(void* self) { return guard<int32_t>(M_PDF, 1, [&] { return int_param(self, "/SP", "/O", 1, true); }); }
EV_API void Rendition_SetFloatingWindowOffscreenEvent(void* self, int32_t offscreen_event, int32_t opt_type) { guard_void(M_PDF, [&] { set_int(self, "/SP", opt_type, "/O", offscreen_event, 2, "offscreen_event", true); }); }
EV_API int32_t Rendition_GetFloatingWindowResizeType(void* self) { return guard<int32_t>(M_PDF, 0, [&] { return int_param(self, "/SP", "/R", 0, true); }); }
EV_API void Rendition_SetFloatingWindowResizeType(void* self, int32_t resize_type, int32_t opt_type) { guard_void(M_PDF, [&] { set_int(self, "/SP", opt_type, "/R", resize_type, 2, "resize_type", true); }); }
EV_API int32_t Rendition_HasFloatingWindowTitleBar(void* self) { return guard<int32_t>(M_PDF, 1, [&] { return bool_param(self, "/SP", "/T", true, true); }); }
EV_API void Rendition_EnableFloatingWindowTitleBar(void* self, int32_t is_visible, int32_t opt_type) { guard_void(M_PDF, [&] { set_bool(self, "/SP", opt_type, "/T", is_visible, true); }); }
EV_API int32_t Rendition_HasFloatingWindowCloseButton(void* self) { return guard<int32_t>(M_PDF, 1, [&] { return bool_param(self, "/SP", "/UC", true, true); }); }
EV_API void Rendition_EnableFloatingWindowCloseButton(void* self, int32_t is_visible, int32_t opt_type) { guard_void(M_PDF, [&] { set_bool(self, "/SP", opt_type, "/UC", is_visible, true); }); }

// The window's title /TT: a multi-language text array (language and text, in pairs).
EV_API void* Rendition_GetFloatingWindowTitles(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] { return strings_of(param(self, "/SP", "/TT", true)); });
}

EV_API void Rendition_SetFloatingWindowTitles(void* self, void* titles, int32_t opt_type)
{
    guard_void(M_PDF, [&] { target(self, "/SP", opt_type, "/TT", true).replaceKey("/TT", string_array(titles, "titles")); });
}

// ---------------------------------------------------------------- MediaPlayer: dictionary, OS identifiers

EV_API int32_t MediaPlayer_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return as<MediaPlayerHandle>(self)->obj.isDictionary() ? 0 : 1; });
}

EV_API void* MediaPlayer_GetDict(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        auto* m = as<MediaPlayerHandle>(self);
        return m->obj.isDictionary() ? object_handle(m->doc, m->obj) : nullptr;
    });
}

// The operating systems the player is for: its software identifier's /OS.
EV_API void MediaPlayer_SetOSIdentifiers(void* self, void* identifier_array)
{
    guard_void(M_PDF, [&] {
        auto* m = as<MediaPlayerHandle>(self);
        if (!m->obj.isDictionary()) fail(e_ErrHandle, "the media player is empty");
        made(m->obj, "/PID", "<< /Type /SoftwareIdentifier >>").replaceKey("/OS", string_array(identifier_array, "identifier_array"));
    });
}
