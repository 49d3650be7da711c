// Stand-in for the Evviria SDK's native engine: what actions.cpp shares with the other
// areas that hold actions and destinations (bookmarks.cpp; later annotations, fields).
// An action is its PDF action dictionary, a destination its PDF destination array.
#pragma once

#include "engine.h"

namespace ev {

struct ActionHandle : DocObject {       // Action and every XxxAction wrapper (obj: the action dictionary, null when empty)
    using DocObject::DocObject;
};

struct DestHandle : DocObject {         // Destination (obj: the destination array, null when empty)
    using DocObject::DocObject;
};

// The destination array `dest` stands for: an array as it is, a name or string looked up in
// the catalog's /Dests dictionary or /Names /Dests tree; a null handle when none is found.
QPDFObjectHandle resolve_destination(QPDF& q, QPDFObjectHandle dest);

// An action handed in to be stored in `doc`: not empty and of the same document.
QPDFObjectHandle action_for(const DocPtr& doc, void* action, const char* param);

// The destination handle's array, checked to belong to `doc` and not to be empty.
QPDFObjectHandle destination_array(const DocPtr& doc, void* dest, const char* param);

}  // namespace ev
