// Stand-in for the Evviria SDK's native engine: multimedia (PDF 13.2) read side —
// a screen annotation's action, a rendition action's renditions, a rendition's media
// clip and media players.
//
// A rendition action is << /S /Rendition /R rendition /OP n /AN screen >>; its renditions
// are /R itself, or the /R array of a selector rendition (/S /SR). A media rendition
// (/S /MR) has its name /N, its media clip /C (<< /N name /CT type /P << /TF permission >> >>)
// and its play parameters /P whose /PL lists media players by usage: /MU must be used,
// /A available, /NU not used. A media player is << /PID << /U software URI >> >>.

#include "annots.h"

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

struct RenditionActionHandle : DocObject {   // RenditionAction; obj null when empty
    using DocObject::DocObject;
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
        static const char* const names[] = {"TEMPNEVER", "TEMPEXTRACT", "TEMPACCESS", "TEMPALWAYS"};
        for (int i = 0; i < 4; ++i)
            if (tf == names[i]) return i;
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
