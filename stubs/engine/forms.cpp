// Stand-in for the Evviria SDK's native engine: evviria::pdf::interform (Form, Field)
// and the form side of annots::Widget (a handle of the annotation family, annots.h). A
// form is the catalog's /AcroForm dictionary; its fields are the terminal nodes of the
// /Fields tree (a node whose kids, if any, are all widget annotations), named by their
// fully qualified name (the /T of each ancestor joined by "."). A field's widgets
// (controls) are its widget kids, or the field itself when field and widget are merged.
// Values are the field's /V (inherited), set and reset through qpdf's form-field helper
// (which keeps check-box and radio /AS in step and asks for appearances to be
// regenerated through /NeedAppearances). The rules a value must meet come from the field
// itself: check boxes and radio buttons take "Off" or one of their widgets' appearance
// states, list boxes and non-editable combo boxes one of their /Opt entries, text fields
// no more than /MaxLen characters; push buttons and signature fields carry no value that
// SetValue may set.

#include "annots.h"
#include "engine.h"
#include "forms.h"

#include <qpdf/QPDFFormFieldObjectHelper.hh>
#include <qpdf/QUtil.hh>

namespace ev {

namespace {

// evviria.pdf.interform.FormFieldType
enum FieldType : int {
    e_TypeUnknown = 0, e_TypePushButton = 1, e_TypeCheckBox = 2, e_TypeRadioButton = 3,
    e_TypeComboBox = 4, e_TypeListBox = 5, e_TypeTextField = 6, e_TypeSignature = 7
};

// /Ff bits (PDF 32000-1:2008, 12.7.3.1 and following).
const int kFfPushButton = 1 << 16, kFfRadio = 1 << 15, kFfCombo = 1 << 17, kFfEdit = 1 << 18;

struct FormHandle : DocObject {    // Form (obj is /AcroForm)
    using DocObject::DocObject;
};

QPDFObjectHandle acroform_of(QPDF& q) { return q.getRoot().getKey("/AcroForm"); }

// A kid in the /Fields tree is a field node when it has a name, kids or a type of its own;
// otherwise it is one of its parent's widgets.
bool is_field_node(QPDFObjectHandle kid)
{
    return kid.isDictionary() && (kid.hasKey("/T") || kid.hasKey("/Kids") || kid.hasKey("/FT"));
}

void collect_terminals(QPDFObjectHandle node, std::vector<QPDFObjectHandle>& out, std::set<QPDFObjGen>& seen)
{
    if (!node.isDictionary()) return;
    if (node.isIndirect() && !seen.insert(node.getObjGen()).second) return;  // a loop in the tree
    QPDFObjectHandle kids = node.getKey("/Kids");
    bool has_field_kids = false;
    if (kids.isArray())
        for (auto& kid : kids.aitems())
            if (is_field_node(kid)) has_field_kids = true;
    if (!has_field_kids) {
        out.push_back(node);
        return;
    }
    for (auto& kid : kids.aitems())
        if (is_field_node(kid)) collect_terminals(kid, out, seen);
}

std::vector<QPDFObjectHandle> terminal_fields(QPDFObjectHandle acroform)
{
    std::vector<QPDFObjectHandle> out;
    std::set<QPDFObjGen> seen;
    if (!acroform.isDictionary()) return out;
    QPDFObjectHandle fields = acroform.getKey("/Fields");
    if (!fields.isArray()) return out;
    for (auto& f : fields.aitems()) collect_terminals(f, out, seen);
    return out;
}

// Filter of Form::GetFieldCount/GetField: empty means all; otherwise the field of that
// full name and the fields below it.
bool matches(const std::string& name, const std::string& filter)
{
    if (filter.empty() || name == filter) return true;
    return name.size() > filter.size() && name.compare(0, filter.size(), filter) == 0 && name[filter.size()] == '.';
}

std::vector<QPDFObjectHandle> filtered_fields(FormHandle* f, const char16_t* filter)
{
    std::string flt = utf8(filter);
    std::vector<QPDFObjectHandle> out;
    for (auto& field : terminal_fields(f->obj))
        if (matches(QPDFFormFieldObjectHelper(field).getFullyQualifiedName(), flt)) out.push_back(field);
    return out;
}

std::vector<QPDFObjectHandle> widgets_of(QPDFObjectHandle field)
{
    std::vector<QPDFObjectHandle> out;
    QPDFObjectHandle kids = field.getKey("/Kids");
    if (kids.isArray()) {
        for (auto& kid : kids.aitems())
            if (kid.isDictionary() && !is_field_node(kid)) out.push_back(kid);
    } else if (field.getKey("/Subtype").isNameAndEquals("/Widget")) {
        out.push_back(field);
    }
    return out;
}

bool widget_on_page(QPDFObjectHandle widget, QPDFObjectHandle page)
{
    QPDFObjectHandle p = widget.getKey("/P");
    if (p.isIndirect() && page.isIndirect() && p.getObjGen() == page.getObjGen()) return true;
    QPDFObjectHandle annots = page.getKey("/Annots");
    if (annots.isArray() && widget.isIndirect())
        for (auto& a : annots.aitems())
            if (a.isIndirect() && a.getObjGen() == widget.getObjGen()) return true;
    return false;
}

int field_type(QPDFObjectHandle field)
{
    QPDFFormFieldObjectHelper h(field);
    std::string ft = h.getFieldType();
    int ff = h.getFlags();
    if (ft == "/Btn") {
        if (ff & kFfPushButton) return e_TypePushButton;
        if (ff & kFfRadio) return e_TypeRadioButton;
        return e_TypeCheckBox;
    }
    if (ft == "/Tx") return e_TypeTextField;
    if (ft == "/Ch") return (ff & kFfCombo) ? e_TypeComboBox : e_TypeListBox;
    if (ft == "/Sig") return e_TypeSignature;
    return e_TypeUnknown;
}

std::string value_string(QPDFObjectHandle v)
{
    if (v.isString()) return v.getUTF8Value();
    if (v.isName()) return v.getName().substr(1);
    if (v.isArray() && v.getArrayNItems() > 0) return value_string(v.getArrayItem(0));
    return "";
}

// The on-states a button's widgets can show (the keys of /AP /N other than /Off).
std::set<std::string> button_states(QPDFObjectHandle field)
{
    std::set<std::string> states;
    for (auto& w : widgets_of(field)) {
        QPDFObjectHandle n = w.getKey("/AP").getKey("/N");
        if (n.isDictionary())
            for (auto& key : n.getKeys())
                if (key != "/Off") states.insert(key.substr(1));
    }
    return states;
}

// The export values (and display texts) of a choice field's /Opt.
std::set<std::string> choice_options(QPDFObjectHandle field)
{
    std::set<std::string> opts;
    QPDFObjectHandle opt = QPDFFormFieldObjectHelper(field).getInheritableFieldValue("/Opt");
    if (!opt.isArray()) return opts;
    for (auto& o : opt.aitems()) {
        if (o.isString()) opts.insert(o.getUTF8Value());
        if (o.isArray())
            for (auto& part : o.aitems())
                if (part.isString()) opts.insert(part.getUTF8Value());
    }
    return opts;
}

size_t utf8_length(const std::string& s)
{
    size_t n = 0;
    for (unsigned char c : s)
        if ((c & 0xC0) != 0x80) ++n;
    return n;
}

void set_value(QPDFObjectHandle field, const std::string& value)
{
    QPDFFormFieldObjectHelper h(field);
    switch (field_type(field)) {
    case e_TypePushButton:
    case e_TypeSignature:
    case e_TypeUnknown:
        fail(e_ErrUnsupported, "this kind of field has no value to set");
    case e_TypeCheckBox:
    case e_TypeRadioButton: {
        if (value != "Off" && !button_states(field).count(value))
            fail_arg("value", "'" + value + "' is not a state of this button field");
        h.setV(QPDFObjectHandle::newName("/" + value));
        return;
    }
    case e_TypeComboBox:
    case e_TypeListBox: {
        bool editable = field_type(field) == e_TypeComboBox && (h.getFlags() & kFfEdit);
        if (!editable && !value.empty() && !choice_options(field).count(value))
            fail_arg("value", "'" + value + "' is not one of the field's options");
        h.setV(QPDFObjectHandle::newUnicodeString(value));
        return;
    }
    case e_TypeTextField: {
        QPDFObjectHandle max = h.getInheritableFieldValue("/MaxLen");
        if (max.isInteger() && utf8_length(value) > size_t(max.getIntValue()))
            fail_arg("value", "the value is longer than the field's maximum length");
        h.setV(QPDFObjectHandle::newUnicodeString(value));
        return;
    }
    }
}

// Back to the default value (/DV), or no value when there is none.
bool reset(QPDFObjectHandle field)
{
    QPDFFormFieldObjectHelper h(field);
    int type = field_type(field);
    if (type == e_TypePushButton || type == e_TypeSignature || type == e_TypeUnknown) return false;
    QPDFObjectHandle dv = h.getDefaultValue();
    if (!dv.isNull()) {
        h.setV(dv);
    } else if (type == e_TypeCheckBox || type == e_TypeRadioButton) {
        h.setV(QPDFObjectHandle::newName("/Off"));
    } else {
        // the value may be inherited: remove it where it is held
        for (QPDFObjectHandle node = field; node.isDictionary(); node = node.getKey("/Parent"))
            if (node.hasKey("/V")) {
                node.removeKey("/V");
                break;
            }
        QPDFObjectHandle acroform = acroform_of(*field.getOwningQPDF());
        if (acroform.isDictionary()) acroform.replaceKey("/NeedAppearances", QPDFObjectHandle::newBool(true));
    }
    return true;
}

// The field a widget belongs to: its /Parent when the widget carries no field entries.
QPDFObjectHandle field_of_widget(QPDFObjectHandle widget)
{
    if (is_field_node(widget)) return widget;
    QPDFObjectHandle parent = widget.getKey("/Parent");
    return parent.isDictionary() ? parent : QPDFObjectHandle();
}

}  // namespace

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- PDFDoc

EV_API int32_t PDFDoc_HasForm(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDFObjectHandle fields = acroform_of(doc_of(self).q()).getKey("/Fields");
        return int32_t(fields.isArray() && fields.getArrayNItems() > 0);
    });
}

// ---------------------------------------------------------------- Form

EV_API void* new_Form__SWIG_0(void* document)
{
    return guard<void*>(M_InterForm, nullptr, [&] {
        DocHandle* d = as<DocHandle>(document, "document");
        QPDF& q = d->doc->q();
        QPDFObjectHandle acroform = acroform_of(q);
        if (!acroform.isDictionary()) {
            acroform = q.makeIndirectObject(QPDFObjectHandle::parse("<< /Fields [] >>"));
            q.getRoot().replaceKey("/AcroForm", acroform);
        }
        if (!acroform.getKey("/Fields").isArray()) acroform.replaceKey("/Fields", QPDFObjectHandle::newArray());
        return out(new FormHandle(d->doc, acroform));
    });
}

EV_API void delete_Form(void* p) { destroy(p); }

EV_API int32_t Form_GetFieldCount(void* self, const char16_t* filter)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        return int32_t(filtered_fields(as<FormHandle>(self), filter).size());
    });
}

EV_API void* Form_GetField(void* self, int32_t index, const char16_t* filter)
{
    return guard<void*>(M_InterForm, nullptr, [&] {
        FormHandle* f = as<FormHandle>(self);
        std::vector<QPDFObjectHandle> fields = filtered_fields(f, filter);
        if (index < 0 || size_t(index) >= fields.size())
            fail_range("index", "field index " + std::to_string(index) + " is out of range (" +
                                    std::to_string(fields.size()) + " field(s) match)");
        return out(new FieldHandle(f->doc, fields[size_t(index)]));
    });
}

// ---------------------------------------------------------------- Field

EV_API void delete_Field(void* p) { destroy(p); }

EV_API int32_t Field_GetType(void* self)
{
    return guard<int32_t>(M_InterForm, 0, [&] { return int32_t(field_type(as<FieldHandle>(self)->obj)); });
}

EV_API char16_t* Field_GetName(void* self)
{
    return guard<char16_t*>(M_InterForm, nullptr, [&] {
        return dup_utf16(QPDFFormFieldObjectHelper(as<FieldHandle>(self)->obj).getFullyQualifiedName());
    });
}

EV_API char16_t* Field_GetValue(void* self)
{
    return guard<char16_t*>(M_InterForm, nullptr, [&] {
        return dup_utf16(value_string(QPDFFormFieldObjectHelper(as<FieldHandle>(self)->obj).getValue()));
    });
}

EV_API void Field_SetValue(void* self, const char16_t* value)
{
    guard_void(M_InterForm, [&] { set_value(as<FieldHandle>(self)->obj, utf8(value)); });
}

EV_API int32_t Field_Reset(void* self)
{
    return guard<int32_t>(M_InterForm, 0, [&] { return int32_t(reset(as<FieldHandle>(self)->obj)); });
}

EV_API int32_t Field_GetControlCount__SWIG_0(void* self)
{
    return guard<int32_t>(M_InterForm, 0, [&] { return int32_t(widgets_of(as<FieldHandle>(self)->obj).size()); });
}

EV_API int32_t Field_GetControlCount__SWIG_1(void* self, void* page)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        FieldHandle* f = as<FieldHandle>(self);
        PageHandle* p = as<PageHandle>(page, "page");
        int32_t n = 0;
        for (auto& w : widgets_of(f->obj))
            if (widget_on_page(w, p->obj)) ++n;
        return n;
    });
}

// ---------------------------------------------------------------- Widget (annots module)

// Widgets are of the annotation family (annots.h): a widget handle is an AnnotHandle,
// empty when converted from an annotation of another kind.
EV_API void* new_Widget__SWIG_1(void* annot)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject* a = as<DocObject>(annot, "annot");
        if (is_empty(*a) || annot_subtype(a->obj) != e_Widget) return out(new AnnotHandle);
        return out(new AnnotHandle(a->doc, a->obj));
    });
}

EV_API void delete_Widget(void* p) { destroy(p); }

EV_API void* Widget_GetField(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& w = annot_of(self);
        QPDFObjectHandle field = field_of_widget(w.obj);
        if (!field.isDictionary()) fail(e_ErrNotFound, "the widget belongs to no form field");
        return out(new FieldHandle(w.doc, field));
    });
}
