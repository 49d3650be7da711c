// Stand-in for the Evviria SDK's native engine: TextPage, TextSearch, PageTextLinks and
// TextLink. A page's text is read from the strings its content stream shows (objects.h
// page_text: text objects one per line, "\r\n" between lines); characters and indexes are
// UTF-16 code units, as in C#. A search runs over the pages' text from the start page to the
// end page; flags: 1 match case, 2 whole words (other bits are taken and not interpreted).
// The sentence of a match runs from the end of the previous sentence ('.', '!' or '?'
// followed by a space, or a line break) to the end of its own. Links are the URLs written in
// the text (http://, https://, www.). TextPage's parse flags are taken and not interpreted.

#include "objects.h"

#include <algorithm>
#include <cstdlib>

using namespace ev;

namespace {

struct TextPageHandle : Handle {
    DocPtr doc;
    QPDFObjectHandle page;
    std::u16string text;
};

struct TextLinkHandle : Handle {
    std::u16string uri;
    int start = 0, end = 0;  // char indexes in the page text, end inclusive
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
    bool found = false;
    int match_page = -1, match_start = -1, match_end = -1, sentence_start = -1;
    std::u16string sentence;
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

size_t find(const std::u16string& text, const std::u16string& pat, size_t from, int flags)
{
    if (pat.empty() || text.size() < pat.size()) return std::u16string::npos;
    for (size_t i = from; i + pat.size() <= text.size(); ++i) {
        bool eq = true;
        for (size_t k = 0; k < pat.size() && eq; ++k)
            eq = (flags & k_MatchCase) ? text[i + k] == pat[k] : lower(text[i + k]) == lower(pat[k]);
        if (!eq) continue;
        if (flags & k_WholeWord) {
            if (i > 0 && word_char(text[i - 1])) continue;
            if (i + pat.size() < text.size() && word_char(text[i + pat.size()])) continue;
        }
        return i;
    }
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

std::u16string text_of(QPDFObjectHandle page) { return utf16(page_text(page)); }

TextSearchHandle& search_of(void* p) { return *as<TextSearchHandle>(p); }

int page_count(DocCore& d) { return int(d.q().getAllPages().size()); }

void check_page(DocCore& d, int index, const char* param)
{
    int n = page_count(d);
    if (index < 0 || index >= n)
        fail_range(param, "page index " + std::to_string(index) + " is out of range (page count " + std::to_string(n) + ")");
}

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
        t->text = text_of(p->obj);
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

// ---------------------------------------------------------------- TextSearch

EV_API void* new_TextSearch__SWIG_0(void* document, void* cancel)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* d = as<DocHandle>(document, "document");
        d->doc->q();
        auto* s = new TextSearchHandle;
        s->doc = d->doc;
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
            if (s.page < int(pages.size())) s.text = text_of(pages[size_t(s.page)]);
        }
        while (s.page <= last) {
            size_t at = find(s.text, s.pattern, s.from, s.flags);
            if (at != std::u16string::npos) {
                s.found = true;
                s.match_page = s.page;
                s.match_start = int(at);
                s.match_end = int(at + s.pattern.size()) - 1;
                s.from = at + 1;
                set_sentence(s);
                return 1;
            }
            if (++s.page <= last) s.text = text_of(pages[size_t(s.page)]);
            s.from = 0;
        }
        s.found = false;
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

// ---------------------------------------------------------------- PageTextLinks, TextLink

EV_API void* new_PageTextLinks__SWIG_0(void* page)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        TextPageHandle* t = as<TextPageHandle>(page, "page");
        auto* l = new PageTextLinksHandle;
        l->links = find_links(t->text);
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
