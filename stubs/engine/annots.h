// Stand-in for the Evviria SDK's native engine: what other areas share with the
// annotations (annots.cpp). An annotation is its dictionary in the document, listed
// in its page's /Annots array. All annotation wrappers (Annot, Markup, Note, Square,
// Highlight, Link, Popup, Screen, Widget, ...) are one native family: one handle type,
// AnnotHandle, whose obj is the annotation dictionary, or null for an empty object
// (a default constructor, or a conversion from an annotation of another kind).
#pragma once

#include "engine.h"

namespace ev {

// AnnotSubtype values (evviria.pdf.annots.AnnotSubtype).
enum AnnotSubtype : int {
    e_UnknownType = 0, e_Note = 1, e_Link = 2, e_FreeText = 3, e_Line = 4, e_Square = 5,
    e_Circle = 6, e_Polygon = 7, e_PolyLine = 8, e_Highlight = 9, e_Underline = 10,
    e_Squiggly = 11, e_StrikeOut = 12, e_Stamp = 13, e_Caret = 14, e_Ink = 15, e_PSInk = 16,
    e_FileAttachment = 17, e_Sound = 18, e_Movie = 19, e_Widget = 20, e_Screen = 21,
    e_PrinterMark = 22, e_TrapNet = 23, e_Watermark = 24, e_3D = 25, e_Popup = 26,
    e_Redact = 27
};

struct AnnotHandle : DocObject {
    using DocObject::DocObject;
    AnnotHandle() : DocObject(nullptr, QPDFObjectHandle()) {}
};
struct AnnotArrayHandle : Handle {         // AnnotArray, MarkupArray
    std::vector<AnnotHandle> items;
};
// The annotation entry points take any DocObject whose obj is the annotation dictionary
// (so a widget handle of the forms area works with Annot_* too).
inline bool is_empty(DocObject& a) { return !a.doc || !a.obj.isDictionary(); }

int annot_subtype(QPDFObjectHandle dict);         // from /Subtype; e_UnknownType if unknown
bool is_markup_subtype(int subtype);
// A new annotation handle (owned by the caller) for `dict` in `doc`; an empty one when
// `dict` is not an annotation dictionary.
void* new_annot(const DocPtr& doc, QPDFObjectHandle dict);
// The handle behind an annotation pointer; raises e_ErrHandle for an empty annotation.
DocObject& annot_of(void* p, const char* param = "this");
// A colour array (/C, /IC: gray, RGB or CMYK, 0 to 1) as 0xRRGGBB, 0 when missing; and back, as RGB.
int rgb_of(QPDFObjectHandle d, const char* key);
void set_rgb(QPDFObjectHandle d, const char* key, int color);
// The appearance stream /AP /N, /R or /D (type 0, 1, 2; /R and /D default to /N), a state's
// (`state`, else /AS) where the entry holds one per state; null when there is none.
QPDFObjectHandle appearance_stream(QPDFObjectHandle annot, int type, const std::string& state);
// A DefaultAppearance handle for the /DA string `da` (its font found in the form's /DR); and the
// /DA string a DefaultAppearance handle makes over `da` (what its flags leave out stays as `da`
// has it), its font put in the form's /DR /Font.
void* new_default_appearance(QPDF& q, QPDFObjectHandle da);
QPDFObjectHandle default_appearance_string(QPDF& q, QPDFObjectHandle da, void* default_ap);
// The page whose /Annots lists the annotation (its /P first), else a null handle.
QPDFObjectHandle page_of_annot(DocObject& a);

// The host's icon provider (IconProviderCallback director): asked for the icons of notes, file
// attachments and stamps when their appearance is built. Names cross as UTF-8; the strings it
// returns are malloc'd; bools as int32.
struct IconProviderFns {
    void (*release)() = nullptr;
    char* (*get_provider_id)() = nullptr;
    char* (*get_provider_version)() = nullptr;
    int32_t (*has_icon)(int32_t annot_type, const char* icon_name) = nullptr;
    int32_t (*can_change_color)(int32_t annot_type, const char* icon_name) = nullptr;
    void* (*get_icon)(int32_t annot_type, const char* icon_name, uint32_t color) = nullptr;   // a PDFPage the host owns
    int32_t (*get_shading_color)(int32_t annot_type, const char* icon_name, int32_t referenced_color, int32_t shading_index,
                                 void* out_shading_color) = nullptr;
    float (*get_display_width)(int32_t annot_type, const char* icon_name) = nullptr;
    float (*get_display_height)(int32_t annot_type, const char* icon_name) = nullptr;
};
struct IconProviderHandle : Handle {
    std::shared_ptr<IconProviderFns> fns = std::make_shared<IconProviderFns>();
};
// The provider Library.SetAnnotIconProviderCallback set (library.cpp), or null.
std::shared_ptr<IconProviderFns> icon_provider();

}  // namespace ev
