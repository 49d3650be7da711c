// Stand-in for the Evviria SDK's native engine: the library object (evviria::common::Library)
// and the host callbacks it holds: NotifierCallback, DocEventCallback (every document event,
// the document lent to the host for the call as a PDFDoc handle it does not own) and
// ActionCallback. The stand-in runs no JavaScript, and the action callback's members take a
// PDFDoc that the host cannot be given here: of that director only Release is reached. The
// licence check always refuses: Library_Initialize answers e_ErrInvalidLicense whatever the serial
// and key; no key is made and nothing else in the stand-in depends on the answer.

#include "annots.h"

#include <fstream>
#include <mutex>

#include <qpdf/QPDF.hh>

namespace ev {

namespace {

struct DocEventFns {
    void (*release)() = nullptr;
    void (*on_doc_will_open)() = nullptr;
    void (*on_doc_opened)(void* doc, int32_t error_code) = nullptr;
    void (*on_doc_will_destroy)(void* doc) = nullptr;
    void (*on_doc_will_save)(void* doc) = nullptr;
    void (*on_doc_saved)(void* doc, int32_t error_code) = nullptr;
};
struct DocEventHandle : Handle {      // DocEventCallback
    std::shared_ptr<DocEventFns> fns = std::make_shared<DocEventFns>();
};
struct ActionFns {
    void (*release)() = nullptr;
};
struct ActionHandle : Handle {        // ActionCallback
    std::shared_ptr<ActionFns> fns = std::make_shared<ActionFns>();
};

struct LibraryState {
    std::mutex mutex;
    std::ofstream log;
    std::string log_path;
    int cache_size = 0;
    float text_gamma = 1;
    std::shared_ptr<NotifierFns> notifier;
    std::shared_ptr<DocEventFns> doc_event;
    std::shared_ptr<ActionFns> action;
    std::shared_ptr<IconProviderFns> icon_provider;
    std::string sn, key;  // as given to Initialize, checked again by Reinitialize
    bool released = false;
};

LibraryState& lib()
{
    static LibraryState* s = new LibraryState;  // never destroyed: finalizers may log late
    return *s;
}

// The SDK's licence check. The stand-in has no key that passes it.
int check_licence(const std::string& sn, const std::string& key) { return e_ErrInvalidLicense; }

template <class Fns>
void release_callback(std::shared_ptr<Fns> n)
{
    if (n && n->release) n->release();
}

// Library_Set<X>Callback: the library keeps the director's table in `slot` and releases the
// one it replaces. A handle of another type or NULL answers false (the wrappers check for no error).
template <class H, class Fns>
int32_t set_callback(void* p, std::shared_ptr<Fns> LibraryState::*slot, const char* name)
{
    H* h = nullptr;
    try {
        h = as_opt<H>(p, name);
    } catch (...) {
        return 0;
    }
    if (!h) return 0;
    std::shared_ptr<Fns> old;
    {
        LibraryState& s = lib();
        std::lock_guard<std::mutex> lock(s.mutex);
        if (s.*slot == h->fns) return 1;
        old = std::move(s.*slot);
        s.*slot = h->fns;
    }
    log(std::string(name) + " set");
    release_callback(old);  // replaced: the library is done with the previous one
    return 1;
}

}  // namespace

void notify_doc(DocEvent event, DocCore* doc, int error_code)
{
    std::shared_ptr<DocEventFns> d;
    {
        LibraryState& s = lib();
        std::lock_guard<std::mutex> lock(s.mutex);
        d = s.doc_event;
    }
    if (!d) return;
    if (event == e_DocWillOpen) {
        if (d->on_doc_will_open) d->on_doc_will_open();
        return;
    }
    DocHandle lent(doc->shared_from_this(), false);
    void* h = out(&lent);
    if (event == e_DocOpened && d->on_doc_opened) d->on_doc_opened(h, error_code);
    else if (event == e_DocWillSave && d->on_doc_will_save) d->on_doc_will_save(h);
    else if (event == e_DocSaved && d->on_doc_saved) d->on_doc_saved(h, error_code);
    else if (event == e_DocWillDestroy && d->on_doc_will_destroy) d->on_doc_will_destroy(h);
}

float text_gamma()
{
    LibraryState& s = lib();
    std::lock_guard<std::mutex> lock(s.mutex);
    return s.text_gamma;
}

std::shared_ptr<IconProviderFns> icon_provider()
{
    LibraryState& s = lib();
    std::lock_guard<std::mutex> lock(s.mutex);
    return s.icon_provider;
}

void log(const std::string& line)
{
    LibraryState& s = lib();
    std::lock_guard<std::mutex> lock(s.mutex);
    if (s.log.is_open()) {
        s.log << "[evviria] " << line << '\n';
        s.log.flush();
    }
}

void notify_out_of_memory()
{
    std::shared_ptr<NotifierFns> n;
    {
        LibraryState& s = lib();
        std::lock_guard<std::mutex> lock(s.mutex);
        n = s.notifier;
    }
    if (n && n->on_out_of_memory) n->on_out_of_memory();
}

}  // namespace ev

using namespace ev;

EV_API int32_t Library_Initialize(const char16_t* sn, const char16_t* key)
{
    std::string s = utf8(sn), k = utf8(key);
    {
        LibraryState& st = lib();
        std::lock_guard<std::mutex> lock(st.mutex);
        st.sn = s;
        st.key = k;
        st.released = false;
    }
    int code = check_licence(s, k);
    log(std::string("Initialize: ") + error_name(code));
    return code;
}

EV_API int32_t Library_Reinitialize()
{
    std::string s, k;
    {
        LibraryState& st = lib();
        std::lock_guard<std::mutex> lock(st.mutex);
        s = st.sn;
        k = st.key;
        st.released = false;
    }
    int code = check_licence(s, k);
    log(std::string("Reinitialize: ") + error_name(code));
    return code;
}

EV_API void Library_Release()
{
    std::shared_ptr<NotifierFns> n;
    std::shared_ptr<DocEventFns> d;
    std::shared_ptr<ActionFns> a;
    {
        LibraryState& st = lib();
        std::lock_guard<std::mutex> lock(st.mutex);
        n = std::move(st.notifier);
        d = std::move(st.doc_event);
        a = std::move(st.action);
        st.released = true;
    }
    log("Release");
    release_callback(n);  // the library is done with the host's callbacks
    release_callback(d);
    release_callback(a);
}

EV_API char16_t* Library_GetVersion()
{
    return dup_utf16(std::string("Evviria engine stand-in 1.0 (qpdf ") + QPDF::QPDFVersion() + ")");
}

EV_API int32_t Library_SetCacheSize(int32_t size)
{
    if (size < 0) return 0;
    LibraryState& st = lib();
    std::lock_guard<std::mutex> lock(st.mutex);
    st.cache_size = size;
    return 1;
}

EV_API void Library_SetLogFile(const char16_t* path)
{
    std::string p = utf8(path);
    {
        LibraryState& st = lib();
        std::lock_guard<std::mutex> lock(st.mutex);
        if (st.log.is_open()) st.log.close();
        st.log_path = p;
        if (!p.empty()) st.log.open(p, std::ios::out | std::ios::app);
    }
    if (!p.empty()) log("log file set");
}

EV_API int32_t Library_SetNotifierCallback(void* notifier)
{
    return set_callback<NotifierHandle>(notifier, &LibraryState::notifier, "notifier");
}

EV_API int32_t Library_SetDocEventCallback(void* callback)
{
    return set_callback<DocEventHandle>(callback, &LibraryState::doc_event, "doc event callback");
}

EV_API int32_t Library_SetActionCallback(void* action_callback)
{
    return set_callback<ActionHandle>(action_callback, &LibraryState::action, "action callback");
}

EV_API void Library_SetRenderTextGamma(float gamma)
{
    LibraryState& st = lib();
    std::lock_guard<std::mutex> lock(st.mutex);
    st.text_gamma = gamma;
}

EV_API void delete_Library(void* p) { destroy(p); }

EV_API int32_t Library_SetAnnotIconProviderCallback(void* annot_icon_provider)
{
    return set_callback<IconProviderHandle>(annot_icon_provider, &LibraryState::icon_provider, "annotation icon provider");
}

// The stand-in runs no JavaScript either way: the setting is taken and logged.
EV_API int32_t Library_EnableJavaScript(int32_t enable_javascript)
{
    log(enable_javascript ? "JavaScript enabled" : "JavaScript disabled");
    return 1;
}

// ---------------------------------------------------------------- NotifierCallback director

EV_API void* new_NotifierCallback()
{
    return guard<void*>(M_Common, nullptr, [] { return out(new NotifierHandle); });
}

EV_API void NotifierCallback_director_connect(void* self, void (*release)(), void (*on_out_of_memory)())
{
    guard_void(M_Common, [&] {
        NotifierHandle* h = as<NotifierHandle>(self);
        h->fns->release = release;
        h->fns->on_out_of_memory = on_out_of_memory;
    });
}

EV_API void NotifierCallback_Release(void* self)
{
    guard_void(M_Common, [&] { release_callback(as<NotifierHandle>(self)->fns); });
}

EV_API void NotifierCallback_OnOutOfMemory(void* self)
{
    guard_void(M_Common, [&] {
        NotifierFns& f = *as<NotifierHandle>(self)->fns;
        if (f.on_out_of_memory) f.on_out_of_memory();
    });
}

EV_API void delete_NotifierCallback(void* p) { destroy(p); }

// ---------------------------------------------------------------- DocEventCallback director

EV_API void* new_DocEventCallback()
{
    return guard<void*>(M_Common, nullptr, [] { return out(new DocEventHandle); });
}

EV_API void DocEventCallback_director_connect(void* self, void (*release)(), void (*on_doc_will_open)(),
                                              void (*on_doc_opened)(void*, int32_t), void (*on_doc_will_destroy)(void*),
                                              void (*on_doc_will_save)(void*), void (*on_doc_saved)(void*, int32_t))
{
    guard_void(M_Common, [&] {
        DocEventFns& f = *as<DocEventHandle>(self)->fns;
        f.release = release;
        f.on_doc_will_open = on_doc_will_open;
        f.on_doc_opened = on_doc_opened;
        f.on_doc_will_destroy = on_doc_will_destroy;
        f.on_doc_will_save = on_doc_will_save;
        f.on_doc_saved = on_doc_saved;
    });
}

EV_API void delete_DocEventCallback(void* p) { destroy(p); }

// ---------------------------------------------------------------- ActionCallback director (Actions module)

EV_API void* new_ActionCallback()
{
    return guard<void*>(M_Actions, nullptr, [] { return out(new ActionHandle); });
}

EV_API void ActionCallback_director_connect(void* self, void (*release)())
{
    guard_void(M_Actions, [&] { as<ActionHandle>(self)->fns->release = release; });
}

EV_API void delete_ActionCallback(void* p) { destroy(p); }
