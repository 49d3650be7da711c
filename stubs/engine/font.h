// Stand-in for the Evviria SDK's native engine: fonts (evviria::common::Font), as far as the
// stand-in draws text: one of the 14 standard Type 1 fonts, named by its StandardID.
// watermark.cpp exports the Font entry points.
#pragma once

#include "engine.h"

#include <string>

namespace ev {

struct FontHandle : Handle {    // Font
    int standard_id = -1;
    std::string base_font;      // the standard font's PostScript name, e.g. "Helvetica-Bold"
};

// The PostScript name of StandardID `id` (e_StdIDCourier = 0 ... e_StdIDZapfDingbats = 13), else "".
std::string standard_font_name(int id);

// A Type 1 font dictionary for the font, for a page's or form's /Resources /Font.
QPDFObjectHandle font_dictionary(const FontHandle& font);

}  // namespace ev
