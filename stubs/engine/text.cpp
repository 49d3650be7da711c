// Stand-in for the Evviria SDK's native engine: TextPage, TextSearch, PageTextLinks and
// TextLink. A page's text is read from the strings its content stream shows, and those of
// the form XObjects it paints, in content order: text objects one per line, "\r\n" between
// lines, a line break inside a text object where it moves to another line, a space where a
// TJ gap is wider than a fifth of the font size.
// Characters and indexes are UTF-16 code units, as in C#. Each character has the box its
// glyph covers in page space: from the baseline (plus rise) up by the font size, as wide
// as its width in the font's /Widths (half the font size when the font has none), placed
// by the text matrix, the CTM and the forms' /Matrix; the breaks and spaces the extraction
// adds have no box. Text rectangles join neighbouring boxes of one baseline, whatever its direction. A search runs over the pages' text from the start page to the
// end page; flags: 1 match case, 2 whole words (other bits are taken and not interpreted).
// The sentence of a match runs from the end of the previous sentence ('.', '!' or '?'
// followed by a space, or a line break) to the end of its own. Links are the URLs written in
// the text (http://, https://, www.). TextPage's parse flags are taken and not interpreted.
// A text rectangle's baseline rotation is its baseline's direction rounded to quarter turns
// counterclockwise. A search of a text page searches its page; of an annotation, the text
// its normal appearance shows, on its page; it stops when the host's cancel callback says so.
// A ReflowPage lays the page's text out again for a screen (reflow, below).

#include "annots.h"
#include "geometry.h"
#include "objects.h"
#include "render.h"
#include "security.h"

#include <qpdf/QUtil.hh>

#include <algorithm>
#include <cmath>
#include <cstdlib>

using namespace ev;

namespace {

// A character's box in page space; `drawn` false for the breaks and spaces the extraction adds;
// (x, y) its baseline's origin, `angle` the baseline's direction and `size` the font size, in page space.
struct CharBox {
    double left = 0, bottom = 0, right = 0, top = 0;
    bool drawn = false;
    double x = 0, y = 0, angle = 0, size = 0;
};

struct PageText {
    std::u16string text;
    std::vector<CharBox> boxes;   // one per character of text
};

struct TextPageHandle : Handle {
    DocPtr doc;
    QPDFObjectHandle page;
    std::u16string text;
    std::vector<CharBox> boxes;
    std::vector<RectFHandle> rects;   // made by the last GetTextRectCount
    std::vector<double> angles;       // their baselines' directions
};

struct TextLinkHandle : Handle {
    std::u16string uri;
    int start = 0, end = 0;  // char indexes in the page text, end inclusive
    std::vector<RectFHandle> rects;
};

struct CancelFns {
    int32_t (*need_to_cancel_now)() = nullptr;
};
struct CancelHandle : Handle {            // SearchCancelCallback
    std::shared_ptr<CancelFns> fns = std::make_shared<CancelFns>();
};

struct PageTextLinksHandle : Handle {
    std::vector<TextLinkHandle> links;
};

struct TextSearchHandle : Handle {
    DocPtr doc;
    std::u16string pattern;
    int start_page = 0;
    int end_page = -1;  // -1: the last page
    int flags = 0;
    int page = -1;      // page being searched, -1 before the first FindNext
    size_t from = 0;    // where the next match may start in that page's text
    std::u16string text;
    std::vector<CharBox> boxes;
    bool found = false;
    int match_page = -1, match_start = -1, match_end = -1, sentence_start = -1;
    std::u16string sentence;
    std::shared_ptr<CancelFns> cancel;
    QPDFObjectHandle annot;   // an annotation search: the annotation
};

const int k_MatchCase = 1, k_WholeWord = 2;

char16_t lower(char16_t c)
{
    if (c >= u'A' && c <= u'Z') return char16_t(c - u'A' + u'a');
    if (c >= 0xC0 && c <= 0xDE && c != 0xD7) return char16_t(c + 0x20);  // Latin-1 capitals
    return c;
}

bool word_char(char16_t c)
{
    return (c >= u'0' && c <= u'9') || (c >= u'a' && c <= u'z') || (c >= u'A' && c <= u'Z') || c == u'_' ||
           c >= 0xC0;
}

bool line_break(char16_t c) { return c == u'\r' || c == u'\n'; }

bool sentence_end(const std::u16string& t, size_t i)
{
    char16_t c = t[i];
    if (line_break(c)) return true;
    if (c != u'.' && c != u'!' && c != u'?') return false;
    return i + 1 >= t.size() || t[i + 1] == u' ' || line_break(t[i + 1]);
}

bool matches_at(const std::u16string& text, const std::u16string& pat, size_t i, int flags)
{
    bool eq = true;
    for (size_t k = 0; k < pat.size() && eq; ++k)
        eq = (flags & k_MatchCase) ? text[i + k] == pat[k] : lower(text[i + k]) == lower(pat[k]);
    if (!eq) return false;
    if (flags & k_WholeWord) {
        if (i > 0 && word_char(text[i - 1])) return false;
        if (i + pat.size() < text.size() && word_char(text[i + pat.size()])) return false;
    }
    return true;
}

size_t find(const std::u16string& text, const std::u16string& pat, size_t from, int flags)
{
    if (pat.empty() || text.size() < pat.size()) return std::u16string::npos;
    for (size_t i = from; i + pat.size() <= text.size(); ++i)
        if (matches_at(text, pat, i, flags)) return i;
    return std::u16string::npos;
}

// The last match starting before `before`.
size_t find_back(const std::u16string& text, const std::u16string& pat, size_t before, int flags)
{
    if (pat.empty() || text.size() < pat.size()) return std::u16string::npos;
    for (size_t i = std::min(before, text.size() - pat.size() + 1); i-- > 0;)
        if (matches_at(text, pat, i, flags)) return i;
    return std::u16string::npos;
}

void set_sentence(TextSearchHandle& s)
{
    const std::u16string& t = s.text;
    size_t b = size_t(s.match_start);
    while (b > 0 && !sentence_end(t, b - 1)) --b;
    while (b < t.size() && (t[b] == u' ' || line_break(t[b]))) ++b;
    size_t e = size_t(s.match_end) + 1;
    while (e < t.size() && !line_break(t[e])) {
        bool end = sentence_end(t, e);
        ++e;
        if (end) break;
    }
    s.sentence_start = int(b);
    s.sentence = t.substr(b, e - b);
}

char16_t* dup16(const std::u16string& s)  // malloc'd, for string returns
{
    char16_t* r = static_cast<char16_t*>(malloc((s.size() + 1) * sizeof(char16_t)));
    if (!r) throw std::bad_alloc();
    std::copy(s.begin(), s.end(), r);
    r[s.size()] = 0;
    return r;
}

// Reads a page's (or form's) content: the text it shows and the boxes of its characters.
struct TextLayout : QPDFObjectHandle::ParserCallbacks {
    struct State {
        Matrix ctm;
        double size = 0, char_space = 0, word_space = 0, scale = 1, leading = 0, rise = 0;
        QPDFObjectHandle font;
    };
    PageText page;
    PageText line;                             // the current text object's
    std::vector<State> stack{State{}};
    std::vector<QPDFObjectHandle> ops;
    std::vector<QPDFObjectHandle> resources;   // innermost last
    Matrix tm, tlm;
    bool in_text = false, have_line_y = false;
    double line_y = 0;
    int depth = 0;

    State& gs() { return stack.back(); }
    double num(size_t i) { return i < ops.size() && ops[i].isNumber() ? ops[i].getNumericValue() : 0.0; }

    void add(PageText& t, const std::u16string& s, const CharBox& box)
    {
        t.text += s;
        t.boxes.insert(t.boxes.end(), s.size(), box);
    }
    void newline()
    {
        if (!line.text.empty() && line.text.back() != u'\n') add(line, u"\r\n", CharBox{});
    }
    void move_line(double tx, double ty)
    {
        tm = tlm = Matrix(1, 0, 0, 1, tx, ty).then(tlm);
    }
    double glyph_width(unsigned char c)
    {
        QPDFObjectHandle widths = gs().font.isDictionary() ? gs().font.getKey("/Widths") : QPDFObjectHandle::newNull();
        QPDFObjectHandle first = gs().font.isDictionary() ? gs().font.getKey("/FirstChar") : QPDFObjectHandle::newNull();
        int i = c - (first.isInteger() ? int(first.getIntValue()) : 0);
        if (widths.isArray() && i >= 0 && i < widths.getArrayNItems() && widths.getArrayItem(i).isNumber())
            return widths.getArrayItem(i).getNumericValue() / 1000;
        return 0.5;
    }
    void show(QPDFObjectHandle str)
    {
        if (!in_text || !str.isString()) return;
        State& g = gs();
        for (unsigned char c : str.getStringValue()) {
            double w = glyph_width(c) * g.size * g.scale;
            Matrix m = tm.then(g.ctm);
            double xs[4], ys[4];
            m.apply(0, g.rise, xs[0], ys[0]);
            m.apply(w, g.rise, xs[1], ys[1]);
            m.apply(0, g.rise + g.size, xs[2], ys[2]);
            m.apply(w, g.rise + g.size, xs[3], ys[3]);
            add(line, utf16(QUtil::win_ansi_to_utf8(std::string(1, char(c)))),
                CharBox{*std::min_element(xs, xs + 4), *std::min_element(ys, ys + 4), *std::max_element(xs, xs + 4),
                        *std::max_element(ys, ys + 4), true, xs[0], ys[0], std::atan2(m.b, m.a),
                        g.size * std::sqrt(std::fabs(m.a * m.d - m.b * m.c))});
            double advance = (glyph_width(c) * g.size + g.char_space + (c == ' ' ? g.word_space : 0)) * g.scale;
            tm = Matrix(1, 0, 0, 1, advance, 0).then(tm);
        }
    }
    QPDFObjectHandle resource(const char* category, const std::string& name)
    {
        QPDFObjectHandle r = resources.back();
        QPDFObjectHandle d = r.isDictionary() ? r.getKey(category) : QPDFObjectHandle::newNull();
        return d.isDictionary() ? d.getKey(name) : QPDFObjectHandle::newNull();
    }
    void form(QPDFObjectHandle x)
    {
        if (depth >= 16) return;   // a form painting itself
        std::vector<QPDFObjectHandle> saved;
        saved.swap(ops);
        stack.push_back(gs());
        gs().ctm = matrix_of(x.getDict().getKey("/Matrix")).then(gs().ctm);
        resources.push_back(x.getDict().getKey("/Resources").isDictionary() ? x.getDict().getKey("/Resources") : resources.back());
        ++depth;
        x.parseAsContents(this);
        --depth;
        resources.pop_back();
        stack.pop_back();
        ops.swap(saved);
    }

    void handleObject(QPDFObjectHandle obj) override
    {
        if (!obj.isOperator()) {
            ops.push_back(obj);
            return;
        }
        std::string op = obj.getOperatorValue();
        State& g = gs();
        if (op == "q") stack.push_back(g);
        else if (op == "Q") { if (stack.size() > 1) stack.pop_back(); }
        else if (op == "cm") g.ctm = Matrix(num(0), num(1), num(2), num(3), num(4), num(5)).then(g.ctm);
        else if (op == "BT") {
            in_text = true;
            have_line_y = false;
            tm = tlm = Matrix();
            line = PageText();
        } else if (op == "ET" && in_text) {
            in_text = false;
            if (!line.text.empty()) {
                if (!page.text.empty()) add(page, u"\r\n", CharBox{});
                page.text += line.text;
                page.boxes.insert(page.boxes.end(), line.boxes.begin(), line.boxes.end());
            }
        }
        else if (op == "Tf") { g.font = ops.empty() || !ops[0].isName() ? QPDFObjectHandle::newNull() : resource("/Font", ops[0].getName()); g.size = num(1); }
        else if (op == "Tc") g.char_space = num(0);
        else if (op == "Tw") g.word_space = num(0);
        else if (op == "Tz") g.scale = num(0) / 100;
        else if (op == "TL") g.leading = num(0);
        else if (op == "Ts") g.rise = num(0);
        else if (op == "Td" || op == "TD") {
            if (num(1) != 0) newline();
            if (op == "TD") g.leading = -num(1);
            move_line(num(0), num(1));
        } else if (op == "T*") {
            newline();
            move_line(0, -g.leading);
        } else if (op == "Tm") {
            if (have_line_y && num(5) != line_y) newline();
            have_line_y = true;
            line_y = num(5);
            tm = tlm = Matrix(num(0), num(1), num(2), num(3), num(4), num(5));
        } else if (op == "Tj") show(ops.empty() ? QPDFObjectHandle::newNull() : ops[0]);
        else if (op == "'" || op == "\"") {
            if (op == "\"") { g.word_space = num(0); g.char_space = num(1); }
            newline();
            move_line(0, -g.leading);
            show(ops.empty() ? QPDFObjectHandle::newNull() : ops.back());
        } else if (op == "TJ" && !ops.empty() && ops[0].isArray()) {
            for (QPDFObjectHandle e : ops[0].aitems()) {
                if (e.isString()) show(e);
                if (!e.isNumber()) continue;
                if (in_text && e.getNumericValue() < -200 && !line.text.empty() && line.text.back() != u' ') add(line, u" ", CharBox{});
                tm = Matrix(1, 0, 0, 1, -e.getNumericValue() / 1000 * g.size * g.scale, 0).then(tm);
            }
        } else if (op == "Do" && !in_text && !ops.empty() && ops[0].isName()) {
            QPDFObjectHandle x = resource("/XObject", ops[0].getName());
            if (x.isStream() && x.getDict().getKey("/Subtype").isName() && x.getDict().getKey("/Subtype").getName() == "/Form") form(x);
        }
        ops.clear();
    }
    void handleEOF() override {}
};

PageText layout(QPDFObjectHandle page)
{
    TextLayout l;
    l.resources.push_back(QPDFPageObjectHelper(page).getAttribute("/Resources", false));
    QPDFPageObjectHelper(page).parseContents(&l);
    return std::move(l.page);
}

// b's baseline runs along a's, whatever its direction.
bool same_line(const CharBox& a, const CharBox& b)
{
    return std::fabs(a.angle - b.angle) < 0.001 &&
           std::fabs((b.x - a.x) * std::sin(a.angle) - (b.y - a.y) * std::cos(a.angle)) < 0.01;
}

// The rectangles of the characters `chosen` picks among [start, end): the boxes of each run
// of drawn characters on one line joined, a line break ending a run.
template <class Chosen>
std::vector<RectFHandle> text_rects(const std::u16string& text, const std::vector<CharBox>& boxes, size_t start, size_t end, Chosen chosen,
                                    std::vector<double>* angles = nullptr)
{
    std::vector<RectFHandle> rects;
    bool open = false;
    CharBox run;
    auto close = [&] {
        if (open) rects.emplace_back(float(run.left), float(run.bottom), float(run.right), float(run.top));
        if (open && angles) angles->push_back(run.angle);
        open = false;
    };
    for (size_t i = start; i < end && i < boxes.size(); ++i) {
        const CharBox& b = boxes[i];
        if (!b.drawn) {
            if (line_break(text[i])) close();
            continue;
        }
        if (!chosen(i)) continue;
        if (open && same_line(run, b)) {
            run.left = std::min(run.left, b.left);
            run.right = std::max(run.right, b.right);
            run.bottom = std::min(run.bottom, b.bottom);
            run.top = std::max(run.top, b.top);
            continue;
        }
        close();
        run = b;
        open = true;
    }
    close();
    return rects;
}

void* rect_array(std::vector<RectFHandle> rects)
{
    auto* a = new RectFArrayHandle;
    a->rects = std::move(rects);
    return out(a);
}

bool centre_in(const CharBox& b, const RectFHandle& r)
{
    double x = (b.left + b.right) / 2, y = (b.bottom + b.top) / 2;
    return x >= std::min(r.left, r.right) && x <= std::max(r.left, r.right) && y >= std::min(r.bottom, r.top) &&
           y <= std::max(r.bottom, r.top);
}

// The character whose box lies within `tolerance` of (x, y), the nearest one; -1 if none.
int index_at(const TextPageHandle& t, double x, double y, double tolerance)
{
    int best = -1;
    double best_d = 0;
    for (size_t i = 0; i < t.boxes.size(); ++i) {
        const CharBox& b = t.boxes[i];
        if (!b.drawn) continue;
        double dx = std::max({b.left - x, 0.0, x - b.right}), dy = std::max({b.bottom - y, 0.0, y - b.top});
        double d = std::hypot(dx, dy);
        if (d <= tolerance && (best < 0 || d < best_d)) {
            best = int(i);
            best_d = d;
        }
    }
    return best;
}

TextSearchHandle& search_of(void* p) { return *as<TextSearchHandle>(p); }

int page_count(DocCore& d) { return int(d.q().getAllPages().size()); }

void check_page(DocCore& d, int index, const char* param)
{
    int n = page_count(d);
    if (index < 0 || index >= n)
        fail_range(param, "page index " + std::to_string(index) + " is out of range (page count " + std::to_string(n) + ")");
}

// The text the annotation's normal appearance shows, placed on its page.
PageText annot_layout(QPDFObjectHandle annot)
{
    TextLayout l;
    QPDFObjectHandle ap = annot.getKey("/AP").getKeyIfDict("/N");
    l.resources.push_back(QPDFObjectHandle::newDictionary());
    if (ap.isStream() && appearance_matrix(annot, ap, l.gs().ctm)) l.form(ap);
    return std::move(l.page);
}

void load_page(TextSearchHandle& s, const std::vector<QPDFObjectHandle>& pages)
{
    PageText pt = s.annot.isDictionary() ? annot_layout(s.annot) : layout(pages[size_t(s.page)]);
    s.text = std::move(pt.text);
    s.boxes = std::move(pt.boxes);
}

int found(TextSearchHandle& s, size_t at)
{
    s.found = true;
    s.match_page = s.page;
    s.match_start = int(at);
    s.match_end = int(at + s.pattern.size()) - 1;
    s.from = at + 1;
    set_sentence(s);
    return 1;
}

// The host's cancel callback, asked each time a search is to look into a page's text.
bool cancelled(TextSearchHandle& s) { return s.cancel && s.cancel->need_to_cancel_now && s.cancel->need_to_cancel_now(); }

void restart(TextSearchHandle& s)
{
    s.page = -1;
    s.from = 0;
    s.found = false;
}

std::vector<TextLinkHandle> find_links(const std::u16string& t)
{
    static const std::u16string starts[] = {u"http://", u"https://", u"www."};
    std::vector<TextLinkHandle> links;
    size_t i = 0;
    while (i < t.size()) {
        size_t len = 0;
        if (i == 0 || !word_char(t[i - 1]))
            for (const std::u16string& s : starts)
                if (find(t.substr(i, s.size()), s, 0, 0) == 0) len = s.size();
        if (!len) {
            ++i;
            continue;
        }
        size_t e = i + len;
        while (e < t.size() && t[e] != u' ' && !line_break(t[e]) && t[e] != u'<' && t[e] != u'>' && t[e] != u'"')
            ++e;
        while (e > i + len && std::u16string(u".,;:!?)'").find(t[e - 1]) != std::u16string::npos) --e;
        if (e > i + len) {
            TextLinkHandle l;
            l.uri = t.substr(i, e - i);
            l.start = int(i);
            l.end = int(e) - 1;
            links.push_back(l);
        }
        i = e;
    }
    return links;
}

// Lays the page's text out across the screen: each line of the text a paragraph whose words run
// from the left margin and wrap at the screen's width less the margins (a word wider than that
// broken, unless e_NoTruncate), each glyph half its font size (at the zoom) wide as the renderer
// draws it, a line as high as its largest glyph, line_space between lines, top_space above them.
void reflow(ReflowHandle& r)
{
    const int k_NoTruncate = 2;
    PageText t = layout(r.page);
    double avail = r.screen_width - r.margin[0] - r.margin[2], zoom = r.zoom / 100.0;
    struct Line {
        std::vector<ReflowHandle::Glyph> glyphs;
        double width = 0, height = 0;
    };
    std::vector<Line> lines(1);
    bool gap = false;   // a space before the next word
    for (size_t i = 0; i < t.text.size();) {
        char16_t c = t.text[i];
        if (line_break(c) || c == u' ' || !t.boxes[i].drawn) {
            if (line_break(c) && !lines.back().glyphs.empty()) lines.emplace_back();
            gap = !line_break(c);
            ++i;
            continue;
        }
        size_t end = i;   // the word [i, end)
        double w = 0, space = gap ? t.boxes[i].size * zoom / 2 : 0;
        for (; end < t.text.size() && t.boxes[end].drawn && t.text[end] != u' '; ++end) w += t.boxes[end].size * zoom / 2;
        if (!lines.back().glyphs.empty() && lines.back().width + space + w > avail) lines.emplace_back();
        for (bool first = true; i < end; ++i, first = false) {
            double size = t.boxes[i].size * zoom;
            if (!(r.flags & k_NoTruncate) && !lines.back().glyphs.empty() && lines.back().width + size / 2 > avail) lines.emplace_back();
            Line& l = lines.back();
            double x = l.width + (first && !l.glyphs.empty() ? space : 0);
            l.glyphs.push_back({int(i), x, 0, size});
            l.width = x + size / 2;
            l.height = std::max(l.height, size);
        }
        gap = false;
    }
    if (lines.back().glyphs.empty()) lines.pop_back();
    r.height = r.margin[1] + r.top_space + r.margin[3];
    for (size_t k = 0; k < lines.size(); ++k) r.height += lines[k].height + (k ? r.line_space : 0);
    r.width = 0;
    r.glyphs.clear();
    double top = r.height - r.margin[1] - r.top_space;   // the top of the next line
    for (const Line& l : lines) {
        top -= l.height;
        for (ReflowHandle::Glyph g : l.glyphs) {
            g.x += r.margin[0];
            g.y = top;
            r.glyphs.push_back(g);
        }
        top -= r.line_space;
        r.width = std::max(r.width, l.width);
    }
    r.width += r.margin[0] + r.margin[2];
}

ReflowHandle& reflow_of(void* p) { return *as<ReflowHandle>(p); }

}  // namespace

// ---------------------------------------------------------------- TextPage

EV_API void* new_TextPage__SWIG_0(void* page, int32_t flags)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        PageHandle* p = as<PageHandle>(page, "page");
        if (!p->doc->parsed_pages.count(p->obj.getObjGen()))
            fail(e_ErrNotParsed, "the page is not parsed: call StartParse first");
        auto* t = new TextPageHandle;
        t->doc = p->doc;
        t->page = p->obj;
        PageText pt = layout(p->obj);
        t->text = std::move(pt.text);
        t->boxes = std::move(pt.boxes);
        return out(t);
    });
}

EV_API void delete_TextPage(void* p) { destroy(p); }

EV_API int32_t TextPage_GetCharCount(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] { return int32_t(as<TextPageHandle>(self)->text.size()); });
}

// count -1: to the end. The wrapper does not check for errors: bad ranges give "".
EV_API char16_t* TextPage_GetChars(void* self, int32_t start, int32_t count)
{
    return guard<char16_t*>(M_PDF, nullptr, [&] {
        auto* t = dynamic_cast<TextPageHandle*>(static_cast<Handle*>(self));
        if (!self || !t || start < 0 || size_t(start) > t->text.size() || count < -1) return dup_utf16("");
        return dup16(t->text.substr(size_t(start), count < 0 ? std::u16string::npos : size_t(count)));
    });
}

// Tolerance: how far (in PDF units) from a character's box the point may lie.
EV_API int32_t TextPage_GetIndexAtPos(void* self, float x, float y, float tolerance)
{
    return guard<int32_t>(M_PDF, -1, [&] { return int32_t(index_at(*as<TextPageHandle>(self), x, y, tolerance)); });
}

// The word (a run of letters, digits and '_') at the point; a single character when the
// point is on another character; an empty range when it is on none.
EV_API void* TextPage_GetWordAtPos(void* self, float x, float y, float tolerance)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        TextPageHandle& t = *as<TextPageHandle>(self);
        auto* r = new RangeHandle;
        int i = index_at(t, x, y, tolerance);
        if (i < 0) return out(r);
        int b = i, e = i;
        if (word_char(t.text[size_t(i)])) {
            while (b > 0 && word_char(t.text[size_t(b) - 1])) --b;
            while (size_t(e) + 1 < t.text.size() && word_char(t.text[size_t(e) + 1])) ++e;
        }
        r->segments.push_back({b, e, 0});
        return out(r);
    });
}

// count -1: to the end. Keeps the rectangles for GetTextRect.
EV_API int32_t TextPage_GetTextRectCount(void* self, int32_t start, int32_t count)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        TextPageHandle& t = *as<TextPageHandle>(self);
        if (start < 0 || size_t(start) > t.text.size()) fail_range("start", "character " + std::to_string(start) + " of " + std::to_string(t.text.size()));
        if (count < -1) fail_range("count", "a count is -1 (to the end) or more, not " + std::to_string(count));
        size_t end = count < 0 ? t.text.size() : std::min(t.text.size(), size_t(start) + size_t(count));
        t.angles.clear();
        t.rects = text_rects(t.text, t.boxes, size_t(start), end, [](size_t) { return true; }, &t.angles);
        return int32_t(t.rects.size());
    });
}

EV_API void* TextPage_GetTextRect(void* self, int32_t rect_index)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        TextPageHandle& t = *as<TextPageHandle>(self);
        if (rect_index < 0 || size_t(rect_index) >= t.rects.size())
            fail_range("rect_index", "rectangle " + std::to_string(rect_index) + " of " + std::to_string(t.rects.size()) + " (GetTextRectCount)");
        return out(new RectFHandle(t.rects[size_t(rect_index)]));
    });
}

// The characters whose box centre lies in the rectangle, "\r\n" where a line break lies
// between two of them. The wrapper does not check for errors: bad arguments give "".
EV_API char16_t* TextPage_GetTextInRect(void* self, void* rect)
{
    return guard<char16_t*>(M_PDF, nullptr, [&] {
        auto* t = dynamic_cast<TextPageHandle*>(static_cast<Handle*>(self));
        auto* r = dynamic_cast<RectFHandle*>(static_cast<Handle*>(rect));
        std::u16string out_text;
        size_t last = std::u16string::npos;
        for (size_t i = 0; self && rect && t && r && i < t->boxes.size(); ++i) {
            if (!t->boxes[i].drawn || !centre_in(t->boxes[i], *r)) continue;
            if (last != std::u16string::npos && i > last + 1) {
                std::u16string gap = t->text.substr(last + 1, i - last - 1);
                bool added = std::none_of(t->boxes.begin() + long(last) + 1, t->boxes.begin() + long(i), [](const CharBox& b) { return b.drawn; });
                if (gap.find(u'\n') != std::u16string::npos) out_text += u"\r\n";
                else if (added) out_text += gap;
            }
            out_text += t->text[i];
            last = i;
        }
        return dup16(out_text);
    });
}

EV_API void* TextPage_GetTextRectArrayByRect(void* self, void* rect)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        TextPageHandle& t = *as<TextPageHandle>(self);
        RectFHandle& r = *as<RectFHandle>(rect, "rect");
        return rect_array(text_rects(t.text, t.boxes, 0, t.text.size(), [&](size_t i) { return centre_in(t.boxes[i], r); }));
    });
}

// ---------------------------------------------------------------- TextSearch

EV_API void* new_TextSearch__SWIG_0(void* document, void* cancel)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* d = as<DocHandle>(document, "document");
        d->doc->q();
        auto* s = new TextSearchHandle;
        s->doc = d->doc;
        if (CancelHandle* c = as_opt<CancelHandle>(cancel, "cancel")) s->cancel = c->fns;
        return out(s);
    });
}

EV_API void delete_TextSearch(void* p) { destroy(p); }

EV_API int32_t TextSearch_SetPattern(void* self, const char16_t* key_words)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        TextSearchHandle& s = search_of(self);
        if (!key_words) fail_null("key_words");
        std::u16string p(key_words);
        if (p.empty()) return 0;
        s.pattern = p;
        restart(s);
        return 1;
    });
}

EV_API int32_t TextSearch_SetStartPage(void* self, int32_t page_index)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        TextSearchHandle& s = search_of(self);
        check_page(*s.doc, page_index, "page_index");
        s.start_page = page_index;
        restart(s);
        return 1;
    });
}

EV_API int32_t TextSearch_SetEndPage(void* self, int32_t page_index)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        TextSearchHandle& s = search_of(self);
        if (page_index != -1) check_page(*s.doc, page_index, "page_index");
        s.end_page = page_index;
        restart(s);
        return 1;
    });
}

EV_API int32_t TextSearch_SetSearchFlags(void* self, int32_t search_flags)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        TextSearchHandle& s = search_of(self);
        if (search_flags < 0) fail_arg("search_flags", "search flags are a combination of positive bits");
        s.flags = search_flags;
        restart(s);
        return 1;
    });
}

EV_API int32_t TextSearch_FindNext(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        TextSearchHandle& s = search_of(self);
        if (s.pattern.empty()) return 0;
        QPDF& q = s.doc->q();
        std::vector<QPDFObjectHandle> pages = q.getAllPages();
        int last = s.end_page < 0 ? int(pages.size()) - 1 : std::min(s.end_page, int(pages.size()) - 1);
        if (s.page < 0) {
            s.page = s.start_page;
            s.from = 0;
            if (s.page < int(pages.size())) load_page(s, pages);
        }
        while (s.page <= last && !cancelled(s)) {
            size_t at = find(s.text, s.pattern, s.from, s.flags);
            if (at != std::u16string::npos) return found(s, at);
            if (++s.page <= last) load_page(s, pages);
            s.from = 0;
        }
        s.found = false;
        return 0;
    });
}

// Searches back from the current match, or from the end of the end page; a search run
// out (either way) starts again from its end.
EV_API int32_t TextSearch_FindPrev(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        TextSearchHandle& s = search_of(self);
        if (s.pattern.empty()) return 0;
        std::vector<QPDFObjectHandle> pages = s.doc->q().getAllPages();
        int last = s.end_page < 0 ? int(pages.size()) - 1 : std::min(s.end_page, int(pages.size()) - 1);
        size_t before = size_t(s.match_start);
        if (!s.found || s.page < 0 || s.page > last) {
            s.page = last;
            if (s.page >= 0) load_page(s, pages);
            before = s.text.size();
        }
        while (s.page >= s.start_page && s.page >= 0 && !cancelled(s)) {
            size_t at = find_back(s.text, s.pattern, before, s.flags);
            if (at != std::u16string::npos) return found(s, at);
            if (--s.page >= s.start_page && s.page >= 0) load_page(s, pages);
            before = s.text.size();
        }
        restart(s);
        return 0;
    });
}

namespace {
TextSearchHandle& match_of(void* self)
{
    TextSearchHandle& s = search_of(self);
    if (!s.found) fail(e_ErrNotFound, "there is no current match: FindNext found none");
    return s;
}
}  // namespace

EV_API int32_t TextSearch_GetMatchPageIndex(void* self)
{
    return guard<int32_t>(M_PDF, -1, [&] { return int32_t(match_of(self).match_page); });
}

// The wrapper does not check for errors: without a match it gives "".
EV_API char16_t* TextSearch_GetMatchSentence(void* self)
{
    return guard<char16_t*>(M_PDF, nullptr, [&] {
        auto* s = dynamic_cast<TextSearchHandle*>(static_cast<Handle*>(self));
        return dup16(self && s && s->found ? s->sentence : u"");
    });
}

EV_API int32_t TextSearch_GetMatchStartCharIndex(void* self)
{
    return guard<int32_t>(M_PDF, -1, [&] { return int32_t(match_of(self).match_start); });
}

EV_API int32_t TextSearch_GetMatchEndCharIndex(void* self)
{
    return guard<int32_t>(M_PDF, -1, [&] { return int32_t(match_of(self).match_end); });
}

EV_API void* TextSearch_GetMatchRects(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        TextSearchHandle& s = match_of(self);
        return rect_array(text_rects(s.text, s.boxes, size_t(s.match_start), size_t(s.match_end) + 1, [](size_t) { return true; }));
    });
}

// ---------------------------------------------------------------- PageTextLinks, TextLink

EV_API void* new_PageTextLinks__SWIG_0(void* page)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        TextPageHandle* t = as<TextPageHandle>(page, "page");
        auto* l = new PageTextLinksHandle;
        l->links = find_links(t->text);
        for (TextLinkHandle& link : l->links)
            link.rects = text_rects(t->text, t->boxes, size_t(link.start), size_t(link.end) + 1, [](size_t) { return true; });
        return out(l);
    });
}

EV_API void delete_PageTextLinks(void* p) { destroy(p); }

EV_API int32_t PageTextLinks_GetTextLinkCount(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] { return int32_t(as<PageTextLinksHandle>(self)->links.size()); });
}

EV_API void* PageTextLinks_GetTextLink(void* self, int32_t index)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        PageTextLinksHandle* l = as<PageTextLinksHandle>(self);
        if (index < 0 || size_t(index) >= l->links.size())
            fail_range("index", "link " + std::to_string(index) + " of " + std::to_string(l->links.size()));
        return out(new TextLinkHandle(l->links[size_t(index)]));
    });
}

EV_API void delete_TextLink(void* p) { destroy(p); }

EV_API char16_t* TextLink_GetURI(void* self)
{
    return guard<char16_t*>(M_PDF, nullptr, [&] {
        auto* l = dynamic_cast<TextLinkHandle*>(static_cast<Handle*>(self));
        return dup16(self && l ? l->uri : u"");
    });
}

EV_API int32_t TextLink_GetStartCharIndex(void* self)
{
    return guard<int32_t>(M_PDF, -1, [&] { return int32_t(as<TextLinkHandle>(self)->start); });
}

EV_API int32_t TextLink_GetEndCharIndex(void* self)
{
    return guard<int32_t>(M_PDF, -1, [&] { return int32_t(as<TextLinkHandle>(self)->end); });
}

// ---------------------------------------------------------------- copies, emptiness, the rest

EV_API void* new_TextPage__SWIG_1(void* other)
{
    return guard<void*>(M_PDF, nullptr, [&] { return out(new TextPageHandle(*as<TextPageHandle>(other, "other"))); });
}

EV_API int32_t TextPage_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return as<TextPageHandle>(self)->doc ? 0 : 1; });
}

// Of a rectangle made by the last GetTextRectCount: evviria.common.Rotation.
EV_API int32_t TextPage_GetBaselineRotation(void* self, int32_t rect_index)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        TextPageHandle& t = *as<TextPageHandle>(self);
        if (rect_index < 0 || size_t(rect_index) >= t.angles.size())
            fail_range("rect_index", "rectangle " + std::to_string(rect_index) + " of " + std::to_string(t.angles.size()) + " (GetTextRectCount)");
        return int32_t(std::lround(t.angles[size_t(rect_index)] / (M_PI / 2)) + 4) % 4;
    });
}

EV_API int32_t PageTextLinks_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return as<PageTextLinksHandle>(self) ? 0 : 1; });
}

EV_API void* new_TextLink(void* other)
{
    return guard<void*>(M_PDF, nullptr, [&] { return out(new TextLinkHandle(*as<TextLinkHandle>(other, "other"))); });
}

EV_API int32_t TextLink_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return as<TextLinkHandle>(self)->uri.empty() ? 1 : 0; });
}

// The rectangles of the link's text, one per line it runs on.
EV_API void* TextLink_GetRects(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] { return rect_array(as<TextLinkHandle>(self)->rects); });
}

EV_API int32_t TextSearch_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return search_of(self).pattern.empty() ? 1 : 0; });
}

namespace {
// A search of one page of the document: of its text, or of the text `annot`'s appearance shows.
void* one_page_search(const DocPtr& doc, QPDFObjectHandle page, QPDFObjectHandle annot, const char* param)
{
    auto s = std::make_unique<TextSearchHandle>();
    s->doc = doc;
    s->annot = annot;
    s->start_page = s->end_page = page_index(doc->q(), page);
    if (s->start_page < 0) fail_arg(param, "it is on no page of the document");
    return out(s.release());
}
}  // namespace

EV_API void* new_TextSearch__SWIG_2(void* text_page)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        TextPageHandle* t = as<TextPageHandle>(text_page, "text_page");
        return one_page_search(t->doc, t->page, QPDFObjectHandle(), "text_page");
    });
}

EV_API void* new_TextSearch__SWIG_3(void* annot)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocObject& a = annot_of(annot, "annot");
        return one_page_search(a.doc, page_of_annot(a), a.obj, "annot");
    });
}

// Where the match starts in its sentence.
EV_API int32_t TextSearch_GetMatchSentenceStartIndex(void* self)
{
    return guard<int32_t>(M_PDF, -1, [&] {
        TextSearchHandle& s = match_of(self);
        return int32_t(s.match_start - s.sentence_start);
    });
}

// ---------------------------------------------------------------- SearchCancelCallback (director)

EV_API void* new_SearchCancelCallback()
{
    return guard<void*>(M_PDF, nullptr, [] { return out(new CancelHandle); });
}

EV_API void SearchCancelCallback_director_connect(void* self, int32_t (*need_to_cancel_now)())
{
    guard_void(M_PDF, [&] { as<CancelHandle>(self)->fns->need_to_cancel_now = need_to_cancel_now; });
}

EV_API int32_t SearchCancelCallback_NeedToCancelNow(void* self)
{
    return quiet<int32_t>(0, [&] {
        CancelFns& f = *as<CancelHandle>(self)->fns;
        return f.need_to_cancel_now ? f.need_to_cancel_now() : 0;
    });
}

EV_API void delete_SearchCancelCallback(void* p) { destroy(p); }
// ---------------------------------------------------------------- ReflowPage
// Until SetScreenSize the screen is as wide as the page; its height bounds nothing (the content is
// as high as its lines). Parse flags: e_NoTruncate (2) keeps long words whole; e_WithImage (1) is
// taken and not interpreted (images are not reflowed).
// Focus data is the index, in the page's text, of the character nearest a device point.

EV_API void* new_ReflowPage__SWIG_0(void* page)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        PageHandle* p = as<PageHandle>(page, "page");
        auto* r = new ReflowHandle;
        r->doc = p->doc;
        r->page = p->obj;
        r->screen_width = page_geometry(p->obj).width;
        return out(r);
    });
}

EV_API void delete_ReflowPage(void* p) { destroy(p); }

// The wrappers of IsEmpty and GetFocusData do not check for errors: these never raise.
EV_API int32_t ReflowPage_IsEmpty(void* self) { return !self || !dynamic_cast<ReflowHandle*>(static_cast<Handle*>(self)); }

EV_API void ReflowPage_SetScreenSize(void* self, float width, float height) { guard_void(M_PDF, [&] { reflow_of(self).screen_width = width; }); }

EV_API void ReflowPage_SetScreenMargin(void* self, int32_t left, int32_t top, int32_t right, int32_t bottom)
{
    guard_void(M_PDF, [&] {
        int* m = reflow_of(self).margin;
        m[0] = left, m[1] = top, m[2] = right, m[3] = bottom;
    });
}

EV_API void ReflowPage_SetZoom(void* self, int32_t zoom) { guard_void(M_PDF, [&] { reflow_of(self).zoom = zoom; }); }
EV_API void ReflowPage_SetParseFlags(void* self, int32_t flags) { guard_void(M_PDF, [&] { reflow_of(self).flags = flags; }); }
EV_API void ReflowPage_SetLineSpace(void* self, float line_space) { guard_void(M_PDF, [&] { reflow_of(self).line_space = line_space; }); }
EV_API void ReflowPage_SetTopSpace(void* self, float top_space) { guard_void(M_PDF, [&] { reflow_of(self).top_space = top_space; }); }

// One step, run at once.
EV_API void* ReflowPage_StartParse(void* self, void* pause)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        ReflowHandle* r = &reflow_of(self);
        PauseHandle* ph = as_opt<PauseHandle>(pause, "pause");
        auto job = std::make_unique<Progressive>();
        job->pause = ph ? ph->fns : nullptr;
        job->step = [r](Progressive&) {
            reflow(*r);
            r->parsed = true;
            return true;
        };
        return start_progressive(std::move(job));
    });
}

EV_API int32_t ReflowPage_IsParsed(void* self) { return guard<int32_t>(M_PDF, 0, [&] { return reflow_of(self).parsed ? 1 : 0; }); }
EV_API float ReflowPage_GetContentWidth(void* self) { return guard<float>(M_PDF, 0, [&] { return float(reflow_of(self).width); }); }
EV_API float ReflowPage_GetContentHeight(void* self) { return guard<float>(M_PDF, 0, [&] { return float(reflow_of(self).height); }); }

EV_API void* ReflowPage_GetDisplayMatrix(void* self, float offset_x, float offset_y, int32_t width, int32_t height, int32_t rotate)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        ReflowHandle& r = reflow_of(self);
        if (rotate < 0 || rotate > 3) fail_range("rotate", "unknown rotation " + std::to_string(rotate));
        return out(new MatrixHandle(display_matrix(0, 0, r.width, r.height, rotate, offset_x, offset_y, width, height)));
    });
}

EV_API char16_t* ReflowPage_GetFocusData(void* self, void* matrix, void* point)
{
    try {
        ReflowHandle& r = reflow_of(self);
        const Matrix& m = as<MatrixHandle>(matrix, "matrix")->m;
        PointFHandle* p = as<PointFHandle>(point, "point");
        int best = -1;
        double best_d = 0;
        for (const ReflowHandle::Glyph& g : r.glyphs) {
            double b[4] = {g.x, g.y, g.x + g.size / 2, g.y + g.size}, d[4];
            map_box(b, m, d);
            double dist = std::hypot(std::max({d[0] - p->x, 0.0, p->x - d[2]}), std::max({d[1] - p->y, 0.0, p->y - d[3]}));
            if (best < 0 || dist < best_d) best = g.index, best_d = dist;
        }
        return dup16(best < 0 ? u"" : utf16(std::to_string(best)));
    } catch (...) {
        return dup16(u"");
    }
}

// The device point of the top left of the focus character (or the next one laid out).
EV_API void* ReflowPage_GetFocusPosition(void* self, void* matrix, const char16_t* focus_data)
{
    return guard<void*>(M_PDF, nullptr, [&]() -> void* {
        ReflowHandle& r = reflow_of(self);
        const Matrix& m = as<MatrixHandle>(matrix, "matrix")->m;
        std::string data = utf8(focus_data);
        char* end = nullptr;
        long index = std::strtol(data.c_str(), &end, 10);
        if (data.empty() || *end) fail_arg("focus_data", "'" + data + "' is no focus data of a reflowed page");
        for (const ReflowHandle::Glyph& g : r.glyphs)
            if (g.index >= index) {
                double x, y;
                m.apply(g.x, g.y + g.size, x, y);
                return out(new PointFHandle(float(x), float(y)));
            }
        fail(e_ErrNotFound, "the reflowed page has no text at or after the focus");
    });
}
