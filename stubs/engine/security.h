// Stand-in for the Evviria SDK's native engine: what security.cpp shares with other areas.
#pragma once

#include "engine.h"

#include <map>
#include <string>

namespace ev {

// The bytes of the file a document was opened from (path, memory or host reader); empty
// for a new document.
std::string source_bytes(DocCore& d);

// An indirect object's body as a file holds it between "N G obj" and "endobj" (a stream with
// its raw data and /Length).
std::string object_body(QPDFObjectHandle o);
// Appends to the file `bytes` an incremental update: the objects (number -> body), a
// cross-reference table and a trailer of `entries` (empty: those of the file's last classic
// trailer) with /Prev. Answers where each object was written.
std::map<QPDFObjGen, size_t> append_update(std::string& bytes, const std::map<QPDFObjGen, std::string>& bodies,
                                           std::string entries = "");

}  // namespace ev

namespace ev {

// For the entry points whose C# wrapper reads no pending exception (SWIG's non-throwing
// methods): an error gives the fallback and is not raised, since a raised one would stay
// pending and be thrown by an unrelated later call.
template <class R, class F>
R quiet(R fallback, F&& f)
{
    try {
        return f();
    } catch (...) {
        return fallback;
    }
}
template <class F>
void quiet_void(F&& f)
{
    try {
        f();
    } catch (...) {
    }
}

}  // namespace ev
