// Stand-in for the Evviria SDK's native engine: what forms.cpp shares with the areas that
// take form fields (actions.cpp: a field's additional actions; fdf.cpp: form data exchange).
#pragma once

#include "engine.h"

namespace ev {

struct FieldHandle : DocObject {   // Field (obj is the terminal field dictionary)
    using DocObject::DocObject;
};

// The terminal fields of the document's form (the catalog's /AcroForm /Fields tree).
std::vector<QPDFObjectHandle> form_fields(QPDF& q);
// Sets a field's /V to `value`; a button's widgets show the state (/AS) it names.
void store_value(QPDFObjectHandle field, QPDFObjectHandle value);

}  // namespace ev
