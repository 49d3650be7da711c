// Stand-in for the Evviria SDK's native engine: what filespec.cpp shares with the areas that
// hold file specifications (actions.cpp: launch, remote and embedded go-to actions).
#pragma once

#include "engine.h"

namespace ev {

struct FileSpecHandle : DocObject {       // FileSpec (obj: the file specification, or null when empty)
    using DocObject::DocObject;
};

}  // namespace ev
