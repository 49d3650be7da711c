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
// SetValue may set. A multi-select list's value is its selected options, one per line.
// A control is a field's widget (a button's export value is its on state, /AP /N); a field's
// options are its /Opt. The form exports and imports a plain XML of field names and values.
// The filler (FormFiller) works the fields from the host's pointer and key events and tells
// the host's assist callback what to draw again, where the focus goes, and which timer (the
// text caret's) to run; the host calls that timer back through TimerCallback_OnTimer. It draws
// its highlight over the form's widgets and a frame round the focused one.

#include "annots.h"
#include "engine.h"
#include "forms.h"
#include "geometry.h"
#include "objects.h"
#include "render.h"
#include "arrays.h"

#include <qpdf/QPDFFormFieldObjectHelper.hh>
#include <qpdf/QUtil.hh>

#include <cstring>
#include <fstream>
#include <iterator>
#include <map>

namespace ev {

namespace {

// evviria.pdf.interform.FormFieldType
enum FieldType : int {
    e_TypeUnknown = 0, e_TypePushButton = 1, e_TypeCheckBox = 2, e_TypeRadioButton = 3,
    e_TypeComboBox = 4, e_TypeListBox = 5, e_TypeTextField = 6, e_TypeSignature = 7
};

// /Ff bits (PDF 32000-1:2008, 12.7.3.1 and following).
const int kFfPushButton = 1 << 16, kFfRadio = 1 << 15, kFfCombo = 1 << 17, kFfEdit = 1 << 18, kFfMultiSelect = 1 << 21;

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
    std::string all;  // a multi-select list's value: every selected option, one per line
    if (v.isArray())
        for (int i = 0; i < v.getArrayNItems(); ++i) all += (i ? "\n" : "") + value_string(v.getArrayItem(i));
    return all;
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

std::vector<std::string> split_lines(const std::string& value)
{
    std::vector<std::string> parts;
    size_t start = 0;
    for (size_t nl; (nl = value.find('\n', start)) != std::string::npos; start = nl + 1) parts.push_back(value.substr(start, nl - start));
    parts.push_back(value.substr(start));
    return parts;
}

// The value object a field takes for `value` (for /V or /DV), checked against the field's rules.
// A multi-select list box takes several options, one per line.
QPDFObjectHandle field_value(QPDFObjectHandle field, const std::string& value)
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
        return QPDFObjectHandle::newName("/" + value);
    }
    case e_TypeComboBox:
    case e_TypeListBox: {
        bool editable = field_type(field) == e_TypeComboBox && (h.getFlags() & kFfEdit);
        std::vector<std::string> parts = (h.getFlags() & kFfMultiSelect) ? split_lines(value) : std::vector<std::string>{value};
        QPDFObjectHandle values = QPDFObjectHandle::newArray();
        for (auto& part : parts) {
            if (!editable && !part.empty() && !choice_options(field).count(part))
                fail_arg("value", "'" + part + "' is not one of the field's options");
            values.appendItem(QPDFObjectHandle::newUnicodeString(part));
        }
        return parts.size() > 1 ? values : values.getArrayItem(0);
    }
    case e_TypeTextField: {
        QPDFObjectHandle max = h.getInheritableFieldValue("/MaxLen");
        if (max.isInteger() && utf8_length(value) > size_t(max.getIntValue()))
            fail_arg("value", "the value is longer than the field's maximum length");
        return QPDFObjectHandle::newUnicodeString(value);
    }
    }
    fail(e_ErrUnsupported, "this kind of field has no value to set");
}

// Sets the value object `v` (a field_value) as the field's /V.
void put_value(QPDFObjectHandle field, QPDFObjectHandle v)
{
    field.removeKey("/I");  // the selected indexes would contradict the new value
    store_value(field, v);
}

void set_value(QPDFObjectHandle field, const std::string& value) { put_value(field, field_value(field, value)); }

// Push buttons and signature fields (and fields of no known type) carry no value.
bool takes_value(QPDFObjectHandle field)
{
    int type = field_type(field);
    return type != e_TypePushButton && type != e_TypeSignature && type != e_TypeUnknown;
}

// Back to the default value (/DV), or no value when there is none.
bool reset(QPDFObjectHandle field)
{
    QPDFFormFieldObjectHelper h(field);
    int type = field_type(field);
    if (!takes_value(field)) return false;
    QPDFObjectHandle dv = h.getDefaultValue();
    if (!dv.isNull()) {
        store_value(field, dv);
    } else if (type == e_TypeCheckBox || type == e_TypeRadioButton) {
        store_value(field, QPDFObjectHandle::newName("/Off"));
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

struct ControlHandle : DocObject {   // Control (obj is the widget dictionary)
    using DocObject::DocObject;
};

struct OptionArrayHandle : Handle {  // ChoiceOptionArray
    struct Option {
        std::string value, label;
        bool selected = false, default_selected = false;
    };
    std::vector<Option> items;
};

// A Field handle, or a handle of its SWIG subclass Signature (obj: the field dictionary too).
DocObject& field_of(void* p)
{
    DocObject* f = as<DocObject>(p);
    if (!f->doc || !f->obj.isDictionary()) fail(e_ErrHandle, "the field is empty");
    return *f;
}

ControlHandle& control_of(void* p, const char* param = "this")
{
    ControlHandle* c = as<ControlHandle>(p, param);
    if (!c->doc || !c->obj.isDictionary()) fail(e_ErrHandle, "the control is empty");
    return *c;
}

// The state a check box or radio button widget shows when on (its /AP /N key other than /Off).
std::string on_state(QPDFObjectHandle widget)
{
    QPDFObjectHandle n = widget.getKey("/AP").getKey("/N");
    if (n.isDictionary())
        for (auto& key : n.getKeys())
            if (key != "/Off") return key.substr(1);
    return "";
}

QPDFObjectHandle button_field(ControlHandle& c)
{
    QPDFObjectHandle field = field_of_widget(c.obj);
    int type = field.isDictionary() ? field_type(field) : e_TypeUnknown;
    if (type != e_TypeCheckBox && type != e_TypeRadioButton) fail(e_ErrUnsupported, "the control is not a check box or radio button");
    return field;
}

std::set<std::string> selected_values(QPDFObjectHandle v)
{
    std::set<std::string> out;
    for (auto& part : split_lines(value_string(v))) out.insert(part);
    return out;
}

std::string xml_escape(const std::string& s)
{
    std::string out;
    for (char c : s) {
        switch (c) {
        case '&': out += "&amp;"; break;
        case '<': out += "&lt;"; break;
        case '>': out += "&gt;"; break;
        case '"': out += "&quot;"; break;
        default: out += c;
        }
    }
    return out;
}

std::string xml_unescape(const std::string& s)
{
    static const std::pair<const char*, const char*> entities[] = {
        {"&lt;", "<"}, {"&gt;", ">"}, {"&quot;", "\""}, {"&apos;", "'"}, {"&amp;", "&"}};
    std::string out;
    for (size_t i = 0; i < s.size();) {
        bool done = false;
        for (auto& e : entities)
            if (s.compare(i, strlen(e.first), e.first) == 0) {
                out += e.second;
                i += strlen(e.first);
                done = true;
                break;
            }
        if (!done) out += s[i++];
    }
    return out;
}

// Whether (x, y) lies in the widget's rectangle.
bool in_rect(QPDFObjectHandle widget, float x, float y)
{
    QPDFObjectHandle r = widget.getKey("/Rect");
    if (!r.isRectangle()) return false;
    QPDFObjectHandle::Rectangle b = r.getArrayAsRectangle();
    return x >= std::min(b.llx, b.urx) && x <= std::max(b.llx, b.urx) && y >= std::min(b.lly, b.ury) && y <= std::max(b.lly, b.ury);
}

// ---------------------------------------------------------------- the form filler
// The host's IFillerAssistCallback (FillerAssistCallback director).
struct AssistFns {
    int32_t (*release)() = nullptr;
    int32_t (*get_version)() = nullptr;
    void (*refresh)(void* page, void* rect) = nullptr;
    int32_t (*set_timer)(int32_t elapse, void* timer, int32_t* out_timer_id) = nullptr;
    int32_t (*kill_timer)(int32_t timer_id) = nullptr;
    void (*focus_got)(void* control, const char16_t* value) = nullptr;
    void (*focus_lost)(void* control, const char16_t* value) = nullptr;
};
struct AssistHandle : Handle {
    std::shared_ptr<AssistFns> fns = std::make_shared<AssistFns>();
};

struct TimerHandle : Handle {        // TimerCallback: the engine's own timers run `on_timer`
    std::function<void(int)> on_timer;
};

const int k_caret_blink = 500;       // milliseconds
const int k_vk_back = 0x08;

// A filler: the form it fills, the host's assist callback, the focused widget and its caret timer.
struct FillerHandle : Handle {
    DocPtr doc;
    QPDFObjectHandle acroform;
    std::shared_ptr<AssistFns> assist;
    QPDFObjectHandle focus;          // the focused widget, null when none
    TimerHandle* caret = new TimerHandle;  // lent to the host with SetTimerCallback; outlives the filler
    int timer_id = 0;                // the host's id of the caret timer, 0 when none
    bool highlight = false;          // HighlightFormFields
    uint32_t highlight_color = 0x80CCD7FF;  // SetHighlightColor (ARGB): half-transparent light blue

    ~FillerHandle() override
    {
        if (timer_id && assist && assist->kill_timer) assist->kill_timer(timer_id);
        caret->on_timer = nullptr;  // a host that still calls the caret timer reaches nothing
        if (assist && assist->release) assist->release();  // the engine is done with the host's callback
    }

    QPDFObjectHandle focus_field() { return field_of_widget(focus); }

    void refresh(QPDFObjectHandle widget)
    {
        if (!assist->refresh) return;
        DocObject a(doc, widget);
        QPDFObjectHandle page = page_of_annot(a);
        if (!page.isDictionary()) return;
        QPDFObjectHandle::Rectangle b = widget.getKey("/Rect").getArrayAsRectangle();
        RectFHandle rect(float(b.llx), float(b.lly), float(b.urx), float(b.ury));  // lent for the call
        assist->refresh(out(new PageHandle(doc, page)), out(&rect));             // the host's wrapper owns the page
    }

    void tell_focus(bool got)
    {
        auto fn = got ? assist->focus_got : assist->focus_lost;
        std::u16string value = utf16(value_string(QPDFFormFieldObjectHelper(focus_field()).getValue()));
        if (fn) fn(out(new ControlHandle(doc, focus)), value.c_str());  // the host's wrapper owns the control
    }

    bool kill_focus()
    {
        if (focus.isNull()) return false;
        tell_focus(false);
        if (timer_id && assist->kill_timer) assist->kill_timer(timer_id);
        timer_id = 0;
        QPDFObjectHandle was = focus;
        focus = QPDFObjectHandle::newNull();
        refresh(was);
        return true;
    }

    void set_focus(QPDFObjectHandle widget)
    {
        if (focus.isDictionary() && widget.isIndirect() && focus.getObjGen() == widget.getObjGen()) return;
        kill_focus();
        focus = widget;
        tell_focus(true);
        if (field_type(focus_field()) == e_TypeTextField && assist->set_timer) {
            int32_t id = 0;
            if (assist->set_timer(k_caret_blink, out(caret), &id)) timer_id = id;
        }
        refresh(widget);
    }

    // The widgets of this form on `page`.
    std::vector<QPDFObjectHandle> widgets_on(QPDFObjectHandle page)
    {
        std::set<QPDFObjGen> fields;
        for (auto& f : terminal_fields(acroform))
            if (f.isIndirect()) fields.insert(f.getObjGen());
        std::vector<QPDFObjectHandle> out;
        QPDFObjectHandle annots = page.getKey("/Annots");
        if (annots.isArray())
            for (auto& a : annots.aitems()) {
                QPDFObjectHandle field = a.isDictionary() ? field_of_widget(a) : QPDFObjectHandle();
                if (a.getKey("/Subtype").isNameAndEquals("/Widget") && field.isIndirect() && fields.count(field.getObjGen())) out.push_back(a);
            }
        return out;
    }

    // The widget of this form under the point (a PointF handle) on the page (a PDFPage handle), or null.
    QPDFObjectHandle widget_at(void* page, void* point)
    {
        PointFHandle* p = as<PointFHandle>(point, "point");
        for (auto& w : widgets_on(as<PageHandle>(page, "page")->obj))
            if (in_rect(w, p->x, p->y)) return w;
        return QPDFObjectHandle::newNull();
    }

    void refresh_all()
    {
        for (auto& field : terminal_fields(acroform))
            for (auto& w : widgets_of(field)) refresh(w);
    }

    // Typing into the focused text field: `edit` gives the new value from the old one.
    bool edit_text(const std::function<std::string(const std::string&)>& edit)
    {
        if (focus.isNull() || field_type(focus_field()) != e_TypeTextField) return false;
        QPDFObjectHandle field = focus_field();
        std::string value = edit(value_string(QPDFFormFieldObjectHelper(field).getValue()));
        try {
            set_value(field, value);
        } catch (Error&) {
            return false;  // the field refuses it (its maximum length)
        }
        refresh(focus);
        return true;
    }
};

// A Filler handle: its copies share the one filler.
struct FillerRef : Handle {
    std::shared_ptr<FillerHandle> filler;
};

FillerHandle& filler_of(void* p)
{
    FillerRef* f = as<FillerRef>(p);
    if (!f->filler) fail(e_ErrHandle, "the filler is empty");
    return *f->filler;
}

// A press (a button down or a double click, which stands for the second press) on a widget
// focuses it; a press elsewhere takes the focus away.
int32_t press(void* self, void* page, void* point)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        FillerHandle& f = filler_of(self);
        QPDFObjectHandle widget = f.widget_at(page, point);
        if (widget.isNull()) {
            f.kill_focus();
            return int32_t(0);
        }
        f.set_focus(widget);
        return int32_t(1);
    });
}

// Pointer moves and the right and wheel buttons' releases change nothing: they answer whether
// the point is on one of the form's widgets.
int32_t on_widget(void* self, void* page, void* point)
{
    return guard<int32_t>(M_InterForm, 0, [&] { return int32_t(!filler_of(self).widget_at(page, point).isNull()); });
}

// A list box's top visible option /TI, and setting it to one of its /Opt indexes.
int top_index(QPDFObjectHandle field)
{
    QPDFObjectHandle ti = field.getKey("/TI");
    return ti.isInteger() ? ti.getIntValueAsInt() : 0;
}

int option_count(QPDFObjectHandle field)
{
    QPDFObjectHandle opt = QPDFFormFieldObjectHelper(field).getInheritableFieldValue("/Opt");
    return opt.isArray() ? opt.getArrayNItems() : 0;
}

void set_top_index(QPDFObjectHandle field, int index)
{
    if (field_type(field) != e_TypeListBox) fail(e_ErrUnsupported, "only a list box has a top visible index");
    if (index < 0 || index >= option_count(field))
        fail_range("index", "option index " + std::to_string(index) + " is out of range (" + std::to_string(option_count(field)) + " option(s))");
    field.replaceKey("/TI", QPDFObjectHandle::newInteger(index));
}

void drop_last_character(std::string& s)
{
    while (!s.empty() && (static_cast<unsigned char>(s.back()) & 0xC0) == 0x80) s.pop_back();
    if (!s.empty()) s.pop_back();
}

}  // namespace

std::vector<QPDFObjectHandle> form_fields(QPDF& q) { return terminal_fields(acroform_of(q)); }

void store_value(QPDFObjectHandle field, QPDFObjectHandle value)
{
    if (!value.isName()) return QPDFFormFieldObjectHelper(field).setV(value);
    // a button: each widget shows the state when it has it, else Off (qpdf's setV takes every
    // check box's on state to be /Yes)
    field.replaceKey("/V", value);
    for (auto& w : widgets_of(field)) {
        QPDFObjectHandle n = w.getKey("/AP").getKey("/N");
        w.replaceKey("/AS", QPDFObjectHandle::newName(n.isDictionary() && n.hasKey(value.getName()) ? value.getName() : "/Off"));
    }
}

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
    return guard<int32_t>(M_InterForm, 0, [&] { return int32_t(field_type(as<DocObject>(self)->obj)); });
}

EV_API char16_t* Field_GetName(void* self)
{
    return guard<char16_t*>(M_InterForm, nullptr, [&] {
        return dup_utf16(QPDFFormFieldObjectHelper(as<DocObject>(self)->obj).getFullyQualifiedName());
    });
}

EV_API char16_t* Field_GetValue(void* self)
{
    return guard<char16_t*>(M_InterForm, nullptr, [&] {
        return dup_utf16(value_string(QPDFFormFieldObjectHelper(as<DocObject>(self)->obj).getValue()));
    });
}

EV_API void Field_SetValue(void* self, const char16_t* value)
{
    guard_void(M_InterForm, [&] { set_value(as<DocObject>(self)->obj, utf8(value)); });
}

EV_API int32_t Field_Reset(void* self)
{
    return guard<int32_t>(M_InterForm, 0, [&] { return int32_t(reset(as<DocObject>(self)->obj)); });
}

EV_API int32_t Field_GetControlCount__SWIG_0(void* self)
{
    return guard<int32_t>(M_InterForm, 0, [&] { return int32_t(widgets_of(as<DocObject>(self)->obj).size()); });
}

EV_API int32_t Field_GetControlCount__SWIG_1(void* self, void* page)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        DocObject* f = as<DocObject>(self);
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

EV_API void* Widget_GetControl(void* self)
{
    return guard<void*>(M_Annots, nullptr, [&] {
        DocObject& w = annot_of(self);
        if (!field_of_widget(w.obj).isDictionary()) fail(e_ErrNotFound, "the widget belongs to no form field");
        return out(new ControlHandle(w.doc, w.obj));
    });
}

// ---------------------------------------------------------------- Field: made from its dictionary, its entries

EV_API void* new_Field__SWIG_0(void* document, void* field_dict)
{
    return guard<void*>(M_InterForm, nullptr, [&] {
        DocHandle* d = as<DocHandle>(document, "document");
        QPDFObjectHandle dict = object_of(field_dict, "field_dict").obj;
        d->doc->q();
        if (!dict.isDictionary() || !is_field_node(dict))
            fail_arg("field_dict", "the dictionary is not a form field");
        return out(new FieldHandle(d->doc, dict));
    });
}

EV_API int32_t Field_IsEmpty(void* self)
{
    FieldHandle* f = dynamic_cast<FieldHandle*>(static_cast<Handle*>(self));
    return !f || !f->doc || !f->obj.isDictionary();
}

EV_API char16_t* Field_GetDefaultValue(void* self)
{
    return guard<char16_t*>(M_InterForm, nullptr, [&] {
        return dup_utf16(value_string(QPDFFormFieldObjectHelper(field_of(self).obj).getDefaultValue()));
    });
}

EV_API void Field_SetDefaultValue(void* self, const char16_t* value)
{
    guard_void(M_InterForm, [&] {
        QPDFObjectHandle field = field_of(self).obj;
        field.replaceKey("/DV", field_value(field, utf8(value)));
    });
}

EV_API int32_t Field_GetFlags(void* self)
{
    return guard<int32_t>(M_InterForm, 0, [&] { return int32_t(QPDFFormFieldObjectHelper(field_of(self).obj).getFlags()); });
}

EV_API void Field_SetFlags(void* self, int32_t flags)
{
    guard_void(M_InterForm, [&] { field_of(self).obj.replaceKey("/Ff", QPDFObjectHandle::newInteger(flags)); });
}

// /Q, inherited from the field's ancestors, then from the form.
EV_API int32_t Field_GetAlignment(void* self)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        DocObject& f = field_of(self);
        QPDFObjectHandle q = QPDFFormFieldObjectHelper(f.obj).getInheritableFieldValue("/Q");
        if (!q.isInteger()) q = acroform_of(f.doc->q()).getKey("/Q");
        return q.isInteger() ? q.getIntValueAsInt() : 0;
    });
}

EV_API void Field_SetAlignment(void* self, int32_t alignment)
{
    guard_void(M_InterForm, [&] {
        QPDFObjectHandle field = field_of(self).obj;
        if (alignment < 0 || alignment > 2) fail_range("alignment", "unknown alignment " + std::to_string(alignment));
        field.replaceKey("/Q", QPDFObjectHandle::newInteger(alignment));
    });
}

EV_API int32_t Field_GetMaxLength(void* self)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        QPDFObjectHandle max = QPDFFormFieldObjectHelper(field_of(self).obj).getInheritableFieldValue("/MaxLen");
        return max.isInteger() ? max.getIntValueAsInt() : 0;
    });
}

EV_API void Field_SetMaxLength(void* self, int32_t max_length)
{
    guard_void(M_InterForm, [&] {
        QPDFObjectHandle field = field_of(self).obj;
        if (field_type(field) != e_TypeTextField) fail(e_ErrUnsupported, "only a text field has a maximum length");
        if (max_length < 0) fail_range("max_length", "a negative maximum length");
        if (max_length == 0) return field.removeKey("/MaxLen");
        field.replaceKey("/MaxLen", QPDFObjectHandle::newInteger(max_length));
    });
}

// The options of a choice field (/Opt: texts, or [export value, text] pairs), selected as /V and /DV say.
EV_API void* Field_GetOptions(void* self)
{
    return guard<void*>(M_InterForm, nullptr, [&] {
        QPDFFormFieldObjectHelper h(field_of(self).obj);
        std::set<std::string> selected = selected_values(h.getValue()), defaults = selected_values(h.getDefaultValue());
        QPDFObjectHandle opt = h.getInheritableFieldValue("/Opt");
        auto* options = new OptionArrayHandle;
        for (auto& o : opt.isArray() ? opt.getArrayAsVector() : std::vector<QPDFObjectHandle>()) {
            OptionArrayHandle::Option item;
            if (o.isString()) item.value = item.label = o.getUTF8Value();
            if (o.isArray() && o.getArrayNItems() == 2) {
                item.value = o.getArrayItem(0).getUTF8Value();
                item.label = o.getArrayItem(1).getUTF8Value();
            }
            item.selected = selected.count(item.value) > 0;
            item.default_selected = defaults.count(item.value) > 0;
            options->items.push_back(item);
        }
        return out(options);
    });
}

EV_API void Field_SetOptions(void* self, void* option_array)
{
    guard_void(M_InterForm, [&] {
        QPDFObjectHandle field = field_of(self).obj;
        OptionArrayHandle* options = as<OptionArrayHandle>(option_array, "option_array");
        int type = field_type(field);
        if (type != e_TypeComboBox && type != e_TypeListBox) fail(e_ErrUnsupported, "only a choice field has options");
        QPDFObjectHandle opt = QPDFObjectHandle::newArray();
        std::string selected, defaults;
        for (auto& o : options->items) {
            QPDFObjectHandle value = QPDFObjectHandle::newUnicodeString(o.value);
            opt.appendItem(o.value == o.label ? value : QPDFObjectHandle::newArray({value, QPDFObjectHandle::newUnicodeString(o.label)}));
            if (o.selected) selected += (selected.empty() ? "" : "\n") + o.value;
            if (o.default_selected) defaults += (defaults.empty() ? "" : "\n") + o.value;
        }
        field.replaceKey("/Opt", opt);
        field.removeKey("/I");
        if (selected.empty()) field.removeKey("/V");
        else QPDFFormFieldObjectHelper(field).setV(field_value(field, selected));
        if (defaults.empty()) field.removeKey("/DV");
        else field.replaceKey("/DV", field_value(field, defaults));
    });
}

EV_API void* Field_GetControl__SWIG_0(void* self, int32_t index)
{
    return guard<void*>(M_InterForm, nullptr, [&] {
        DocObject& f = field_of(self);
        std::vector<QPDFObjectHandle> widgets = widgets_of(f.obj);
        if (index < 0 || size_t(index) >= widgets.size())
            fail_range("index", "control index " + std::to_string(index) + " is out of range (" + std::to_string(widgets.size()) + " control(s))");
        return out(new ControlHandle(f.doc, widgets[size_t(index)]));
    });
}

// The index-th of the field's controls that are on the page.
EV_API void* Field_GetControl__SWIG_1(void* self, void* page, int32_t index)
{
    return guard<void*>(M_InterForm, nullptr, [&] {
        DocObject& f = field_of(self);
        PageHandle* p = as<PageHandle>(page, "page");
        std::vector<QPDFObjectHandle> widgets;
        for (auto& w : widgets_of(f.obj))
            if (widget_on_page(w, p->obj)) widgets.push_back(w);
        if (index < 0 || size_t(index) >= widgets.size())
            fail_range("index", "control index " + std::to_string(index) + " is out of range (" + std::to_string(widgets.size()) + " control(s) on the page)");
        return out(new ControlHandle(f.doc, widgets[size_t(index)]));
    });
}

// ---------------------------------------------------------------- ChoiceOptionArray

EV_API void* new_ChoiceOptionArray__SWIG_0()
{
    return guard<void*>(M_InterForm, nullptr, [] { return out(new OptionArrayHandle); });
}

EV_API void* new_ChoiceOptionArray__SWIG_1(void* other)
{
    return guard<void*>(M_InterForm, nullptr, [&] { return out(new OptionArrayHandle(*as<OptionArrayHandle>(other, "other"))); });
}

EV_API void delete_ChoiceOptionArray(void* p) { destroy(p); }

EV_API uint32_t ChoiceOptionArray_GetSize(void* self)
{
    return guard<uint32_t>(M_InterForm, 0, [&] { return uint32_t(as<OptionArrayHandle>(self)->items.size()); });
}

EV_API void ChoiceOptionArray_RemoveAt(void* self, uint32_t index)
{
    guard_void(M_InterForm, [&] {
        auto& items = as<OptionArrayHandle>(self)->items;
        if (index >= items.size()) fail_range("index", "option index " + std::to_string(index) + " is out of range");
        items.erase(items.begin() + index);
    });
}

EV_API void ChoiceOptionArray_RemoveAll(void* self)
{
    guard_void(M_InterForm, [&] { as<OptionArrayHandle>(self)->items.clear(); });
}

// ---------------------------------------------------------------- Control (a field's widget)

EV_API void* new_Control(void* other)
{
    return guard<void*>(M_InterForm, nullptr, [&] {
        ControlHandle* c = as<ControlHandle>(other, "other");
        return out(new ControlHandle(c->doc, c->obj));
    });
}

EV_API void delete_Control(void* p) { destroy(p); }

EV_API int32_t Control_IsEmpty(void* self)
{
    ControlHandle* c = dynamic_cast<ControlHandle*>(static_cast<Handle*>(self));
    return !c || !c->doc || !c->obj.isDictionary();
}

EV_API void* Control_GetField(void* self)
{
    return guard<void*>(M_InterForm, nullptr, [&] {
        ControlHandle& c = control_of(self);
        return out(new FieldHandle(c.doc, field_of_widget(c.obj)));
    });
}

EV_API int32_t Control_GetIndex(void* self)
{
    return guard<int32_t>(M_InterForm, -1, [&] {
        ControlHandle& c = control_of(self);
        std::vector<QPDFObjectHandle> widgets = widgets_of(field_of_widget(c.obj));
        for (size_t i = 0; i < widgets.size(); ++i)
            if (widgets[i].isIndirect() && c.obj.isIndirect() && widgets[i].getObjGen() == c.obj.getObjGen()) return int32_t(i);
        return int32_t(-1);
    });
}

EV_API char16_t* Control_GetExportValue(void* self)
{
    return guard<char16_t*>(M_InterForm, nullptr, [&] { return dup_utf16(on_state(control_of(self).obj)); });
}

// Renames the widget's on state: its appearances, /AS, and the field's /V and /DV that name it.
EV_API void Control_SetExportValue(void* self, const char16_t* value)
{
    guard_void(M_InterForm, [&] {
        ControlHandle& c = control_of(self);
        QPDFObjectHandle field = button_field(c);
        std::string from = "/" + on_state(c.obj), to = "/" + utf8(value);
        if (to == "/" || to == "/Off") fail_arg("value", "an export value must be a name other than Off");
        if (from == "/") fail(e_ErrNotFound, "the control has no on-state appearance");
        for (const char* key : {"/N", "/D"}) {
            QPDFObjectHandle states = c.obj.getKey("/AP").getKey(key);
            if (!states.isDictionary() || !states.hasKey(from)) continue;
            states.replaceKey(to, states.getKey(from));
            states.removeKey(from);
        }
        if (c.obj.getKey("/AS").isNameAndEquals(from)) c.obj.replaceKey("/AS", QPDFObjectHandle::newName(to));
        for (const char* key : {"/V", "/DV"})
            if (field.getKey(key).isNameAndEquals(from)) field.replaceKey(key, QPDFObjectHandle::newName(to));
    });
}

EV_API int32_t Control_IsChecked(void* self)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        ControlHandle& c = control_of(self);
        button_field(c);
        std::string on = on_state(c.obj);
        return int32_t(!on.empty() && c.obj.getKey("/AS").isNameAndEquals("/" + on));
    });
}

EV_API void Control_SetChecked(void* self, int32_t checked_status)
{
    guard_void(M_InterForm, [&] {
        ControlHandle& c = control_of(self);
        set_value(button_field(c), checked_status ? on_state(c.obj) : "Off");
    });
}

EV_API int32_t Control_IsDefaultChecked(void* self)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        ControlHandle& c = control_of(self);
        std::string on = on_state(c.obj);
        return int32_t(!on.empty() && QPDFFormFieldObjectHelper(button_field(c)).getDefaultValue().isNameAndEquals("/" + on));
    });
}

EV_API void Control_SetDefaultChecked(void* self, int32_t checked_status)
{
    guard_void(M_InterForm, [&] {
        ControlHandle& c = control_of(self);
        QPDFObjectHandle field = button_field(c);
        field.replaceKey("/DV", field_value(field, checked_status ? on_state(c.obj) : "Off"));
    });
}

// ---------------------------------------------------------------- Form: the whole form

EV_API int32_t Form_IsEmpty(void* self)
{
    FormHandle* f = dynamic_cast<FormHandle*>(static_cast<Handle*>(self));
    return !f || !f->doc || !f->obj.isDictionary();
}

EV_API int32_t Form_Reset(void* self)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        bool any = false;
        for (auto& field : terminal_fields(as<FormHandle>(self)->obj)) any = reset(field) || any;
        return int32_t(any);
    });
}

EV_API int32_t Form_NeedConstructAppearances(void* self)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        QPDFObjectHandle need = as<FormHandle>(self)->obj.getKey("/NeedAppearances");
        return int32_t(need.isBool() && need.getBoolValue());
    });
}

EV_API void Form_SetConstructAppearances(void* self, int32_t need_construct)
{
    guard_void(M_InterForm, [&] {
        as<FormHandle>(self)->obj.replaceKey("/NeedAppearances", QPDFObjectHandle::newBool(need_construct != 0));
    });
}

// Puts the fields of the page's widgets that the form's /Fields tree does not reach into it.
EV_API void Form_FixPageFields(void* self, int32_t page_index)
{
    guard_void(M_InterForm, [&] {
        FormHandle* f = as<FormHandle>(self);
        QPDFObjectHandle annots = page_at(f->doc->q(), page_index, "page_index").getKey("/Annots");
        std::set<QPDFObjGen> known;
        for (auto& field : terminal_fields(f->obj))
            if (field.isIndirect()) known.insert(field.getObjGen());
        QPDFObjectHandle fields = f->obj.getKey("/Fields");
        for (auto& a : annots.isArray() ? annots.getArrayAsVector() : std::vector<QPDFObjectHandle>()) {
            QPDFObjectHandle field = a.getKey("/Subtype").isNameAndEquals("/Widget") ? field_of_widget(a) : QPDFObjectHandle();
            if (!field.isIndirect() || known.count(field.getObjGen())) continue;
            QPDFObjectHandle top = field;
            while (top.getKey("/Parent").isDictionary()) top = top.getKey("/Parent");
            fields.appendItem(top);
            for (auto& t : terminal_fields(f->obj))
                if (t.isIndirect()) known.insert(t.getObjGen());
        }
    });
}

// The plain XML of the fields: <fields><field name="full name">value</field>...</fields>.
EV_API int32_t Form_ExportToXML(void* self, const char16_t* file_path)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        std::string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<fields>\n";
        for (auto& field : terminal_fields(as<FormHandle>(self)->obj)) {
            if (!takes_value(field)) continue;
            QPDFFormFieldObjectHelper h(field);
            xml += "  <field name=\"" + xml_escape(h.getFullyQualifiedName()) + "\">" + xml_escape(value_string(h.getValue())) + "</field>\n";
        }
        xml += "</fields>\n";
        std::ofstream out_file(utf8(file_path), std::ios::binary);
        out_file << xml;
        return int32_t(bool(out_file.flush()));
    });
}

// Sets the values of the fields the XML names (by the field's rules), none when one is refused;
// other fields stay as they are.
EV_API int32_t Form_ImportFromXML(void* self, const char16_t* file_path)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        FormHandle* f = as<FormHandle>(self);
        std::ifstream in(utf8(file_path), std::ios::binary);
        std::string xml((std::istreambuf_iterator<char>(in)), std::istreambuf_iterator<char>());
        if (!in || xml.find("<fields") == std::string::npos) return int32_t(0);
        std::map<std::string, QPDFObjectHandle> by_name;
        for (auto& field : terminal_fields(f->obj)) by_name[QPDFFormFieldObjectHelper(field).getFullyQualifiedName()] = field;
        const std::string open = "<field name=\"";
        std::vector<std::pair<QPDFObjectHandle, QPDFObjectHandle>> values;   // each field and its value object
        for (size_t at = xml.find(open); at != std::string::npos; at = xml.find(open, at)) {
            size_t name_end = xml.find('"', at + open.size()), tag_end = xml.find('>', name_end);
            if (name_end == std::string::npos || tag_end == std::string::npos) return int32_t(0);
            std::string name = xml_unescape(xml.substr(at + open.size(), name_end - at - open.size()));
            std::string value;
            if (xml[tag_end - 1] != '/') {
                size_t close = xml.find("</field>", tag_end);
                if (close == std::string::npos) return int32_t(0);
                value = xml_unescape(xml.substr(tag_end + 1, close - tag_end - 1));
            }
            auto it = by_name.find(name);
            if (it != by_name.end()) values.emplace_back(it->second, field_value(it->second, value));
            at = tag_end;
        }
        for (auto& v : values) put_value(v.first, v.second);
        return int32_t(1);
    });
}

// ---------------------------------------------------------------- FillerAssistCallback, TimerCallback

EV_API void* new_FillerAssistCallback()
{
    return guard<void*>(M_InterForm, nullptr, [] { return out(new AssistHandle); });
}

EV_API void FillerAssistCallback_director_connect(void* self, int32_t (*release)(), int32_t (*get_version)(),
                                                  void (*refresh)(void*, void*), int32_t (*set_timer)(int32_t, void*, int32_t*),
                                                  int32_t (*kill_timer)(int32_t), void (*focus_got)(void*, const char16_t*),
                                                  void (*focus_lost)(void*, const char16_t*))
{
    guard_void(M_InterForm, [&] {
        AssistFns& f = *as<AssistHandle>(self)->fns;
        f.release = release;
        f.get_version = get_version;
        f.refresh = refresh;
        f.set_timer = set_timer;
        f.kill_timer = kill_timer;
        f.focus_got = focus_got;
        f.focus_lost = focus_lost;
    });
}

EV_API void delete_FillerAssistCallback(void* p) { destroy(p); }

// The host calls a timer the engine handed it when the time is up.
EV_API void TimerCallback_OnTimer(void* self, int32_t timer)
{
    guard_void(M_InterForm, [&] {
        TimerHandle* t = as<TimerHandle>(self);
        if (t->on_timer) t->on_timer(timer);
    });
}

// The host's own TimerCallback: OnTimer reaches the override its director connects.
EV_API void* new_TimerCallback()
{
    return guard<void*>(M_InterForm, nullptr, [] { return out(new TimerHandle); });
}

EV_API void TimerCallback_director_connect(void* self, void (*on_timer)(int32_t))
{
    guard_void(M_InterForm, [&] { as<TimerHandle>(self)->on_timer = on_timer; });
}

EV_API void delete_TimerCallback(void* p) { destroy(p); }

// ---------------------------------------------------------------- Filler

EV_API void* new_Filler__SWIG_0(void* form, void* assist)
{
    return guard<void*>(M_InterForm, nullptr, [&] {
        FormHandle* f = as<FormHandle>(form, "form");
        auto* filler = new FillerHandle;
        filler->doc = f->doc;
        filler->acroform = f->obj;
        filler->assist = as<AssistHandle>(assist, "assist")->fns;
        filler->focus = QPDFObjectHandle::newNull();
        filler->caret->on_timer = [filler](int id) {  // the caret blinks: the focused text field is drawn again
            if (id == filler->timer_id && !filler->focus.isNull()) filler->refresh(filler->focus);
        };
        auto* ref = new FillerRef;
        ref->filler.reset(filler);
        return out(ref);
    });
}

EV_API void* new_Filler__SWIG_1(void* other)
{
    return guard<void*>(M_InterForm, nullptr, [&] { return out(new FillerRef(*as<FillerRef>(other, "other"))); });
}

EV_API void delete_Filler(void* p) { destroy(p); }

EV_API int32_t Filler_IsEmpty(void* self)
{
    FillerRef* f = dynamic_cast<FillerRef*>(static_cast<Handle*>(self));
    return !f || !f->filler;
}

EV_API int32_t Filler_OnLButtonDown(void* self, void* page, void* point, int32_t flags) { return press(self, page, point); }
EV_API int32_t Filler_OnLButtonDoubleClick(void* self, void* page, void* point, int32_t flags) { return press(self, page, point); }
EV_API int32_t Filler_OnRButtonDown(void* self, void* page, void* point, int32_t flags) { return press(self, page, point); }
EV_API int32_t Filler_OnRButtonDoubleClick(void* self, void* page, void* point, int32_t flags) { return press(self, page, point); }
EV_API int32_t Filler_OnWheelButtonDown(void* self, void* page, void* point, int32_t flags) { return press(self, page, point); }
EV_API int32_t Filler_OnWheelButtonDoubleClick(void* self, void* page, void* point, int32_t flags) { return press(self, page, point); }
EV_API int32_t Filler_OnRButtonUp(void* self, void* page, void* point, int32_t flags) { return on_widget(self, page, point); }
EV_API int32_t Filler_OnWheelButtonUp(void* self, void* page, void* point, int32_t flags) { return on_widget(self, page, point); }
EV_API int32_t Filler_OnMouseMove(void* self, void* page, void* point, int32_t flags) { return on_widget(self, page, point); }
EV_API int32_t Filler_OnMouseEnter(void* self, void* page, void* point, int32_t flags) { return on_widget(self, page, point); }
EV_API int32_t Filler_OnMouseHover(void* self, void* page, void* point, int32_t flags) { return on_widget(self, page, point); }
EV_API int32_t Filler_OnMouseLeave(void* self, void* page, void* point, int32_t flags) { return on_widget(self, page, point); }

// The wheel scrolls the list box under the point by an option a notch (120), up for a positive delta.
EV_API int32_t Filler_OnMouseWheel(void* self, void* page, void* point, int32_t delta, int32_t flags)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        FillerHandle& f = filler_of(self);
        QPDFObjectHandle widget = f.widget_at(page, point);
        QPDFObjectHandle field = widget.isNull() ? widget : field_of_widget(widget);
        if (widget.isNull() || field_type(field) != e_TypeListBox || option_count(field) == 0) return int32_t(0);
        set_top_index(field, std::max(0, std::min(option_count(field) - 1, top_index(field) - delta / 120)));
        f.refresh(widget);
        return int32_t(1);
    });
}

// A release on the focused check box or radio button turns it (a check box: on or off; a radio button: on).
EV_API int32_t Filler_OnLButtonUp(void* self, void* page, void* point, int32_t flags)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        FillerHandle& f = filler_of(self);
        QPDFObjectHandle widget = f.widget_at(page, point);
        if (widget.isNull() || f.focus.isNull() || widget.getObjGen() != f.focus.getObjGen()) return int32_t(0);
        QPDFObjectHandle field = f.focus_field();
        int type = field_type(field);
        if (type != e_TypeCheckBox && type != e_TypeRadioButton) return int32_t(1);
        std::string on = on_state(widget);
        bool checked = widget.getKey("/AS").isNameAndEquals("/" + on);
        set_value(field, type == e_TypeCheckBox && checked ? "Off" : on);
        for (auto& w : widgets_of(field)) f.refresh(w);
        return int32_t(1);
    });
}

// A character typed into the focused text field.
EV_API int32_t Filler_OnChar(void* self, int32_t char_code, int32_t flags)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        FillerHandle& f = filler_of(self);
        if (char_code < 0x20 || char_code == 0x7F) return int32_t(0);
        char16_t c[2] = {char16_t(char_code), 0};
        return int32_t(f.edit_text([&](const std::string& v) { return v + utf8(c); }));
    });
}

// Backspace in the focused text field removes its last character.
EV_API int32_t Filler_OnKeyDown(void* self, int32_t key_code, int32_t flags)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        FillerHandle& f = filler_of(self);
        if (key_code != k_vk_back) return int32_t(0);
        return int32_t(f.edit_text([](std::string v) {
            drop_last_character(v);
            return v;
        }));
    });
}

// A key released goes to the focused field: true when a field has the focus.
EV_API int32_t Filler_OnKeyUp(void* self, int32_t key_code, int32_t flags)
{
    return guard<int32_t>(M_InterForm, 0, [&] { return int32_t(filler_of(self).focus.isDictionary()); });
}

EV_API int32_t Filler_SetFocus(void* self, void* control)
{
    return guard<int32_t>(M_InterForm, 0, [&] {
        FillerHandle& f = filler_of(self);
        ControlHandle& c = control_of(control, "control");
        if (c.doc != f.doc) fail_arg("control", "the control belongs to another document");
        f.set_focus(c.obj);
        return int32_t(1);
    });
}

EV_API int32_t Filler_KillFocus(void* self)
{
    return guard<int32_t>(M_InterForm, 0, [&] { return int32_t(filler_of(self).kill_focus()); });
}

// Highlighting shows (or hides) the highlight colour over every widget: the host draws them again.
EV_API void Filler_HighlightFormFields(void* self, int32_t is_highlight)
{
    guard_void(M_InterForm, [&] {
        FillerHandle& f = filler_of(self);
        f.highlight = is_highlight != 0;
        f.refresh_all();
    });
}

EV_API void Filler_SetHighlightColor(void* self, uint32_t color)
{
    guard_void(M_InterForm, [&] {
        FillerHandle& f = filler_of(self);
        f.highlight_color = color;
        if (f.highlight) f.refresh_all();
    });
}

// Into the renderer's bitmap, under `matrix`: the highlight colour over the page's widgets of
// the form when highlighting, and a one-pixel black frame round the focused widget.
EV_API void Filler_Render(void* self, void* page, void* matrix, void* renderer)
{
    guard_void(M_InterForm, [&] {
        FillerHandle& f = filler_of(self);
        QPDFObjectHandle p = as<PageHandle>(page, "page")->obj;
        Matrix m = as<MatrixHandle>(matrix, "matrix")->m;
        std::shared_ptr<Canvas> canvas = renderer_canvas(renderer);
        uint32_t c = f.highlight_color;
        for (auto& w : f.widgets_on(p)) {
            QPDFObjectHandle::Rectangle r = w.getKey("/Rect").getArrayAsRectangle();
            double rect[4] = {r.llx, r.lly, r.urx, r.ury}, d[4];
            map_box(rect, m, d);
            auto box = [&](double in) {
                return std::vector<std::pair<double, double>>{{d[0] + in, d[1] + in}, {d[2] - in, d[1] + in}, {d[2] - in, d[3] - in}, {d[0] + in, d[3] - in}};
            };
            if (f.highlight) canvas->fill({box(0)}, Rgba{((c >> 16) & 255) / 255.0, ((c >> 8) & 255) / 255.0, (c & 255) / 255.0, (c >> 24) / 255.0});
            if (f.focus.isDictionary() && w.isSameObjectAs(f.focus)) canvas->fill({box(0), box(1)}, Rgba{0, 0, 0, 1}, true);
        }
    });
}

// ---------------------------------------------------------------- Field: its other entries, FieldArray

EV_API void* new_Field__SWIG_1(void* field)
{
    return guard<void*>(M_InterForm, nullptr, [&] { return out(new FieldHandle(*as<FieldHandle>(field, "field"))); });
}

EV_API void* Field_GetDict(void* self)
{
    return guard<void*>(M_InterForm, nullptr, [&] {
        DocObject& f = field_of(self);
        return object_handle(f.doc, f.obj);
    });
}

// The field's entry `key`, else its nearest ancestor's; NULL when none has it.
static void* inherited(void* self, const std::string& key)
{
    return guard<void*>(M_InterForm, nullptr, [&] {
        DocObject& f = field_of(self);
        return object_or_null(f.doc, QPDFFormFieldObjectHelper(f.obj).getInheritableFieldValue(key));
    });
}

EV_API void* Field_GetValueObj(void* self) { return inherited(self, "/V"); }
EV_API void* Field_GetDefaultValueObj(void* self) { return inherited(self, "/DV"); }
EV_API void* Field_GetInheritedAttribute(void* self, const char16_t* attribute_name) { return inherited(self, "/" + utf8(attribute_name)); }

// The alternate name /TU (shown to the user) and the mapping name /TM (used in exported data).
static char16_t* text_entry(void* self, const char* key)
{
    return guard<char16_t*>(M_InterForm, nullptr, [&] { return dup_utf16(value_string(field_of(self).obj.getKey(key))); });
}

static void set_text_entry(void* self, const char* key, const char16_t* text)
{
    guard_void(M_InterForm, [&] { field_of(self).obj.replaceKey(key, QPDFObjectHandle::newUnicodeString(utf8(text))); });
}

EV_API char16_t* Field_GetAlternateName(void* self) { return text_entry(self, "/TU"); }
EV_API void Field_SetAlternateName(void* self, const char16_t* alternate_name) { set_text_entry(self, "/TU", alternate_name); }
EV_API char16_t* Field_GetMappingName(void* self) { return text_entry(self, "/TM"); }
EV_API void Field_SetMappingName(void* self, const char16_t* name) { set_text_entry(self, "/TM", name); }

// /DA, inherited from the field's ancestors, then from the form; set as the field's own.
static QPDFObjectHandle inherited_da(DocObject& f) { return QPDFObjectHandle::newString(QPDFFormFieldObjectHelper(f.obj).getDefaultAppearance()); }

EV_API void* Field_GetDefaultAppearance(void* self)
{
    return guard<void*>(M_InterForm, nullptr, [&] {
        DocObject& f = field_of(self);
        return new_default_appearance(f.doc->q(), inherited_da(f));
    });
}

EV_API void Field_SetDefaultAppearance(void* self, void* default_ap)
{
    guard_void(M_InterForm, [&] {
        DocObject& f = field_of(self);
        f.obj.replaceKey("/DA", default_appearance_string(f.doc->q(), inherited_da(f), default_ap));
    });
}

EV_API int32_t Field_GetTopVisibleIndex(void* self)
{
    return guard<int32_t>(M_InterForm, 0, [&] { return int32_t(top_index(field_of(self).obj)); });
}

EV_API void Field_SetTopVisibleIndex(void* self, int32_t index)
{
    guard_void(M_InterForm, [&] { set_top_index(field_of(self).obj, index); });
}

EV_ARRAY_ENTRIES(FieldArray, M_InterForm, FieldHandle)
