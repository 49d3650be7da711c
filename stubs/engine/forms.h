// Stand-in for the Evviria SDK's native engine: what forms.cpp shares with the areas that
// take form fields (actions.cpp: a field's additional actions).
#pragma once

#include "engine.h"

namespace ev {

struct FieldHandle : DocObject {   // Field (obj is the terminal field dictionary)
    using DocObject::DocObject;
};

}  // namespace ev
