// Stand-in for the Evviria SDK's native engine: the library object (evviria::common::Library)
// and the host notifier callback (NotifierCallback). The licence check always refuses:
// Library_Initialize answers e_ErrInvalidLicense whatever the serial and key; no key is
// made and nothing else in the stand-in depends on the answer.

#include "engine.h"

#include <fstream>
#include <mutex>

#include <qpdf/QPDF.hh>

namespace ev {

namespace {

struct LibraryState {
    std::mutex mutex;
    std::ofstream log;
    std::string log_path;
    int cache_size = 0;
    std::shared_ptr<NotifierFns> notifier;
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

void release_notifier(std::shared_ptr<NotifierFns> n)
{
    if (n && n->release) n->release();
}

}  // namespace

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
    {
        LibraryState& st = lib();
        std::lock_guard<std::mutex> lock(st.mutex);
        n = std::move(st.notifier);
        st.notifier.reset();
        st.released = true;
    }
    log("Release");
    release_notifier(n);  // the library is done with the host's notifier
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
    NotifierHandle* h = nullptr;
    try {
        h = as_opt<NotifierHandle>(notifier, "notifier");
    } catch (...) {
        return 0;  // the wrapper does not check for a pending exception here
    }
    if (!h) return 0;
    std::shared_ptr<NotifierFns> old;
    {
        LibraryState& st = lib();
        std::lock_guard<std::mutex> lock(st.mutex);
        if (st.notifier == h->fns) return 1;
        old = std::move(st.notifier);
        st.notifier = h->fns;
    }
    log("notifier set");
    release_notifier(old);  // replaced: the library is done with the previous one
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

EV_API void delete_NotifierCallback(void* p) { destroy(p); }
