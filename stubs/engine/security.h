// Stand-in for the Evviria SDK's native engine: what security.cpp shares with other areas.
#pragma once

#include "engine.h"

#include <string>

namespace ev {

// The bytes of the file a document was opened from (path, memory or host reader); empty
// for a new document.
std::string source_bytes(DocCore& d);

}  // namespace ev
