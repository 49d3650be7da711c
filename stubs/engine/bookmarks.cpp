// Stand-in for the Evviria SDK's native engine: evviria::pdf::Bookmark and ReadingBookmark.
// Bookmarks are the document outline: the catalog's /Outlines dictionary (the root bookmark)
// and its outline items linked by /Parent /First /Last /Prev /Next, each with /Title and
// /Dest or an action /A, a colour /C and a style /F (1 italic, 2 bold); /Count is kept as the PDF rules say (visible descendants, negative
// when an item is closed). Reading bookmarks are the application's private data in the
// catalog's page-piece dictionary: /PieceInfo /Evviria /Private /ReadingBookmarks, an array
// of dictionaries with /Title, /Page (the page) and /CreationDate, /ModDate.

#include "actions.h"
#include "annots.h"
#include "objects.h"
#include "security.h"

#include <qpdf/QUtil.hh>

#include <set>

namespace ev {

namespace {

struct BookmarkHandle : DocObject {     // Bookmark (obj: the outline item or /Outlines, null when empty)
    using DocObject::DocObject;
};

struct ReadingBookmarkHandle : DocObject {  // ReadingBookmark (obj: its dictionary)
    using DocObject::DocObject;
};

// InsertPosition values.
enum { e_PosFirstChild, e_PosLastChild, e_PosPrevSibling, e_PosNextSibling, e_PosFirstSibling, e_PosLastSibling };

QPDFObjectHandle null() { return QPDFObjectHandle::newNull(); }

void* new_bookmark(const DocPtr& doc, QPDFObjectHandle item)
{
    return out(new BookmarkHandle(doc, item.isDictionary() ? item : null()));
}

bool is_root(QPDFObjectHandle item) { return !item.getKey("/Parent").isDictionary(); }

std::vector<QPDFObjectHandle> children(QPDFObjectHandle item)
{
    std::vector<QPDFObjectHandle> out;
    std::set<QPDFObjGen> seen;
    for (QPDFObjectHandle c = item.getKey("/First"); c.isDictionary(); c = c.getKey("/Next")) {
        if (c.isIndirect() && !seen.insert(c.getObjGen()).second) break;  // a looping chain ends here
        out.push_back(c);
    }
    return out;
}

QPDFObjectHandle root_of(QPDFObjectHandle item)
{
    for (int depth = 0; depth < 1000 && !is_root(item); ++depth) item = item.getKey("/Parent");
    return item;
}

// Recomputes /Count below `item`; returns the number of its descendants visible when it is open.
int recount(QPDFObjectHandle item, bool root)
{
    int visible = 0;
    for (QPDFObjectHandle c : children(item)) {
        int below = recount(c, false);
        QPDFObjectHandle count = c.getKey("/Count");
        bool open = !(count.isInteger() && count.getIntValue() < 0);
        visible += 1 + (open ? below : 0);
    }
    QPDFObjectHandle count = item.getKey("/Count");
    bool closed = count.isInteger() && count.getIntValue() < 0;
    if (root)
        item.replaceKey("/Count", QPDFObjectHandle::newInteger(visible));
    else if (visible == 0)
        item.removeKey("/Count");
    else
        item.replaceKey("/Count", QPDFObjectHandle::newInteger(closed ? -visible : visible));
    return visible;
}

// Links `item` under `parent` before `before` (at the end when `before` is null).
void link(QPDFObjectHandle parent, QPDFObjectHandle item, QPDFObjectHandle before)
{
    QPDFObjectHandle prev = before.isDictionary() ? before.getKey("/Prev") : parent.getKey("/Last");
    item.replaceKey("/Parent", parent);
    if (prev.isDictionary()) {
        item.replaceKey("/Prev", prev);
        prev.replaceKey("/Next", item);
    } else {
        parent.replaceKey("/First", item);
    }
    if (before.isDictionary()) {
        item.replaceKey("/Next", before);
        before.replaceKey("/Prev", item);
    } else {
        parent.replaceKey("/Last", item);
    }
}

void unlink(QPDFObjectHandle item)
{
    QPDFObjectHandle parent = item.getKey("/Parent"), prev = item.getKey("/Prev"), next = item.getKey("/Next");
    if (prev.isDictionary()) {
        if (next.isDictionary()) prev.replaceKey("/Next", next); else prev.removeKey("/Next");
    } else if (next.isDictionary()) {
        parent.replaceKey("/First", next);
    } else {
        parent.removeKey("/First");
    }
    if (next.isDictionary()) {
        if (prev.isDictionary()) next.replaceKey("/Prev", prev); else next.removeKey("/Prev");
    } else if (prev.isDictionary()) {
        parent.replaceKey("/Last", prev);
    } else {
        parent.removeKey("/Last");
    }
    item.removeKey("/Parent");
    item.removeKey("/Prev");
    item.removeKey("/Next");
}

// The bookmark's item; raises when the bookmark is empty.
QPDFObjectHandle item_of(BookmarkHandle* b)
{
    if (!b->obj.isDictionary()) fail(e_ErrHandle, "the bookmark is empty");
    return b->obj;
}

// Where Insert and MoveTo put an item relative to `item`: its parent and the sibling it goes
// before (null: last).
void place(QPDFObjectHandle item, int position, QPDFObjectHandle& parent, QPDFObjectHandle& before)
{
    before = null();
    switch (position) {
    case e_PosFirstChild: parent = item; before = item.getKey("/First"); break;
    case e_PosLastChild: parent = item; break;
    case e_PosPrevSibling: case e_PosNextSibling: case e_PosFirstSibling: case e_PosLastSibling:
        if (is_root(item)) fail_arg("position", "the root bookmark has no siblings");
        parent = item.getKey("/Parent");
        if (position == e_PosPrevSibling) before = item;
        else if (position == e_PosNextSibling) before = item.getKey("/Next");
        else if (position == e_PosFirstSibling) before = parent.getKey("/First");
        break;
    default:
        fail_range("position", "unknown insert position " + std::to_string(position));
    }
}

// Is `item` in the document's outline (reached from the catalog's /Outlines)?
bool in_outline(QPDF& q, QPDFObjectHandle item)
{
    QPDFObjectHandle outlines = q.getRoot().getKey("/Outlines");
    return outlines.isDictionary() && root_of(item).isSameObjectAs(outlines);
}

// Reading bookmarks: the array in /PieceInfo /Evviria /Private, made when `create`.
QPDFObjectHandle reading_list(QPDF& q, bool create)
{
    QPDFObjectHandle root = q.getRoot();
    const char* path[] = {"/PieceInfo", "/Evviria", "/Private"};
    QPDFObjectHandle at = root;
    for (const char* key : path) {
        QPDFObjectHandle next = at.getKey(key);
        if (!next.isDictionary()) {
            if (!create) return null();
            next = QPDFObjectHandle::newDictionary();
            at.replaceKey(key, next);
        }
        at = next;
    }
    QPDFObjectHandle list = at.getKey("/ReadingBookmarks");
    if (!list.isArray()) {
        if (!create) return null();
        list = QPDFObjectHandle::newArray();
        at.replaceKey("/ReadingBookmarks", list);
    }
    if (create)  // the page-piece data dictionary says when it was last changed
        root.getKey("/PieceInfo").getKey("/Evviria").replaceKey("/LastModified", QPDFObjectHandle::newString(QUtil::qpdf_time_to_pdf_time(QUtil::get_current_qpdf_time())));
    return list;
}

int reading_count(QPDF& q)
{
    QPDFObjectHandle list = reading_list(q, false);
    return list.isArray() ? list.getArrayNItems() : 0;
}

ReadingBookmarkHandle* reading_of(void* self)
{
    ReadingBookmarkHandle* r = as<ReadingBookmarkHandle>(self);
    if (!r->obj.isDictionary()) fail(e_ErrHandle, "the reading bookmark is empty");
    return r;
}

}  // namespace

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- PDFDoc: outline

EV_API void* PDFDoc_GetRootBookmark(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* h = as<DocHandle>(self);
        return new_bookmark(h->doc, h->doc->q().getRoot().getKey("/Outlines"));
    });
}

EV_API void* PDFDoc_CreateRootBookmark(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* h = as<DocHandle>(self);
        QPDF& q = h->doc->q();
        QPDFObjectHandle outlines = q.getRoot().getKey("/Outlines");
        if (!outlines.isDictionary()) {
            outlines = QPDFObjectHandle::newDictionary();
            outlines.replaceKey("/Type", QPDFObjectHandle::newName("/Outlines"));
            outlines.replaceKey("/Count", QPDFObjectHandle::newInteger(0));
            outlines = q.makeIndirectObject(outlines);
            q.getRoot().replaceKey("/Outlines", outlines);
        }
        return new_bookmark(h->doc, outlines);
    });
}

EV_API int32_t PDFDoc_RemoveBookmark(void* self, void* bookmark)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        DocHandle* h = as<DocHandle>(self);
        BookmarkHandle* b = as<BookmarkHandle>(bookmark, "bookmark");
        QPDF& q = h->doc->q();
        if (b->doc != h->doc) fail_arg("bookmark", "the bookmark belongs to another document");
        if (!b->obj.isDictionary() || !in_outline(q, b->obj)) return 0;
        if (is_root(b->obj)) {
            q.getRoot().removeKey("/Outlines");
            return 1;
        }
        QPDFObjectHandle root = root_of(b->obj);
        unlink(b->obj);
        recount(root, true);
        return 1;
    });
}

// ---------------------------------------------------------------- Bookmark

EV_API int32_t Bookmark_IsEmpty(void* self)
{
    try {
        return as<BookmarkHandle>(self)->obj.isDictionary() ? 0 : 1;
    } catch (...) {
        return 1;  // the wrapper does not look for a pending exception here
    }
}

EV_API int32_t Bookmark_IsRoot(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] { return is_root(item_of(as<BookmarkHandle>(self))) ? 1 : 0; });
}

EV_API int32_t Bookmark_HasChild(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] { return item_of(as<BookmarkHandle>(self)).getKey("/First").isDictionary() ? 1 : 0; });
}

EV_API void* Bookmark_GetFirstChild(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        BookmarkHandle* b = as<BookmarkHandle>(self);
        return new_bookmark(b->doc, item_of(b).getKey("/First"));
    });
}

EV_API void* Bookmark_GetNextSibling(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        BookmarkHandle* b = as<BookmarkHandle>(self);
        return new_bookmark(b->doc, item_of(b).getKey("/Next"));
    });
}

EV_API char16_t* Bookmark_GetTitle(void* self)
{
    try {  // the wrapper does not look for a pending exception here: the root and an empty bookmark have no title
        QPDFObjectHandle dict = as<BookmarkHandle>(self)->obj;
        QPDFObjectHandle title = dict.isDictionary() ? dict.getKey("/Title") : null();
        if (title.isString()) return dup_utf16(title.getUTF8Value());
    } catch (...) {
    }
    return dup_utf16("");
}

EV_API void* Bookmark_Insert(void* self, const char16_t* title, int32_t position)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        BookmarkHandle* b = as<BookmarkHandle>(self);
        QPDFObjectHandle item = item_of(b);
        if (!title) fail_null("title");
        QPDFObjectHandle parent, before;
        place(item, position, parent, before);
        QPDFObjectHandle added = QPDFObjectHandle::newDictionary();
        added.replaceKey("/Title", QPDFObjectHandle::newUnicodeString(utf8(title)));
        added = b->doc->q().makeIndirectObject(added);
        link(parent, added, before);
        recount(root_of(parent), true);
        return new_bookmark(b->doc, added);
    });
}

EV_API void Bookmark_SetDestination(void* self, void* destination)
{
    guard_void(M_PDF, [&] {
        BookmarkHandle* b = as<BookmarkHandle>(self);
        QPDFObjectHandle item = item_of(b);
        QPDFObjectHandle dest = destination_array(b->doc, destination, "destination");
        if (is_root(item)) fail(e_ErrUnsupported, "the root bookmark has no destination");
        item.removeKey("/A");  // an outline item has /Dest or /A, not both
        item.replaceKey("/Dest", dest);
    });
}

EV_API void* Bookmark_GetDestination(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        BookmarkHandle* b = as<BookmarkHandle>(self);
        QPDFObjectHandle item = item_of(b);
        QPDFObjectHandle dest = item.getKey("/Dest");
        QPDFObjectHandle action = item.getKey("/A");
        if (dest.isNull() && action.isDictionary() && action.getKey("/S").isNameAndEquals("/GoTo"))
            dest = action.getKey("/D");
        return out(new DestHandle(b->doc, resolve_destination(b->doc->q(), dest)));
    });
}

EV_API void* Bookmark_GetParent(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        BookmarkHandle* b = as<BookmarkHandle>(self);
        return new_bookmark(b->doc, item_of(b).getKey("/Parent"));
    });
}

EV_API int32_t Bookmark_IsFirstChild(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDFObjectHandle item = item_of(as<BookmarkHandle>(self));
        return !is_root(item) && !item.getKey("/Prev").isDictionary() ? 1 : 0;
    });
}

EV_API int32_t Bookmark_IsLastChild(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDFObjectHandle item = item_of(as<BookmarkHandle>(self));
        return !is_root(item) && !item.getKey("/Next").isDictionary() ? 1 : 0;
    });
}

EV_API void Bookmark_SetTitle(void* self, const char16_t* title)
{
    guard_void(M_PDF, [&] {
        QPDFObjectHandle item = item_of(as<BookmarkHandle>(self));
        if (!title) fail_null("title");
        if (is_root(item)) fail(e_ErrUnsupported, "the root bookmark has no title");
        item.replaceKey("/Title", QPDFObjectHandle::newUnicodeString(utf8(title)));
    });
}

// The wrappers of GetColor and GetStyle read no pending exception: these never raise.
EV_API int32_t Bookmark_GetColor(void* self)
{
    QPDFObjectHandle item = quiet(null(), [&] { return as<BookmarkHandle>(self)->obj; });
    return item.isDictionary() ? rgb_of(item, "/C") : 0;  // no /C: black
}

EV_API void Bookmark_SetColor(void* self, int32_t color)
{
    guard_void(M_PDF, [&] {
        QPDFObjectHandle item = item_of(as<BookmarkHandle>(self));
        if (is_root(item)) fail(e_ErrUnsupported, "the root bookmark has no colour");
        set_rgb(item, "/C", color);
    });
}

EV_API int32_t Bookmark_GetStyle(void* self)
{
    QPDFObjectHandle item = quiet(null(), [&] { return as<BookmarkHandle>(self)->obj; });
    QPDFObjectHandle flags = item.isDictionary() ? item.getKey("/F") : null();
    return flags.isInteger() ? flags.getIntValueAsInt() & 3 : 0;
}

EV_API void Bookmark_SetStyle(void* self, int32_t style)
{
    guard_void(M_PDF, [&] {
        QPDFObjectHandle item = item_of(as<BookmarkHandle>(self));
        if (style < 0 || style > 3) fail_arg("style", "a bookmark style is normal, italic, bold or both");
        if (is_root(item)) fail(e_ErrUnsupported, "the root bookmark has no style");
        if (style) item.replaceKey("/F", QPDFObjectHandle::newInteger(style)); else item.removeKey("/F");
    });
}

EV_API void* Bookmark_GetAction(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        BookmarkHandle* b = as<BookmarkHandle>(self);
        QPDFObjectHandle action = item_of(b).getKey("/A");
        return out(new ActionHandle(b->doc, action.isDictionary() ? action : null()));
    });
}

EV_API void Bookmark_SetAction(void* self, void* action)
{
    guard_void(M_PDF, [&] {
        BookmarkHandle* b = as<BookmarkHandle>(self);
        QPDFObjectHandle item = item_of(b);
        QPDFObjectHandle dict = action_for(b->doc, action, "action");
        if (is_root(item)) fail(e_ErrUnsupported, "the root bookmark has no action");
        item.removeKey("/Dest");  // an outline item has /Dest or /A, not both
        item.replaceKey("/A", dict);
    });
}

EV_API int32_t Bookmark_RemoveAction(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        QPDFObjectHandle item = item_of(as<BookmarkHandle>(self));
        if (!item.hasKey("/A")) return 0;
        item.removeKey("/A");
        return 1;
    });
}

// Moves the bookmark (with its children) to `position` relative to `dest_bookmark` in the same
// outline; not under itself, and not the root.
EV_API int32_t Bookmark_MoveTo(void* self, void* dest_bookmark, int32_t position)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        BookmarkHandle* b = as<BookmarkHandle>(self);
        BookmarkHandle* d = as<BookmarkHandle>(dest_bookmark, "dest_bookmark");
        QPDFObjectHandle item = item_of(b), dest = item_of(d);
        if (b->doc != d->doc) fail_arg("dest_bookmark", "the bookmark belongs to another document");
        QPDFObjectHandle parent, before;
        place(dest, position, parent, before);
        if (is_root(item) || !root_of(item).isSameObjectAs(root_of(dest))) return 0;
        for (QPDFObjectHandle p = parent; p.isDictionary(); p = p.getKey("/Parent"))
            if (p.isSameObjectAs(item)) return 0;
        if (before.isSameObjectAs(item)) return 1;  // already there
        unlink(item);
        link(parent, item, before);
        recount(root_of(parent), true);
        return 1;
    });
}

EV_API void delete_Bookmark(void* p) { destroy(p); }

// ---------------------------------------------------------------- reading bookmarks

EV_API int32_t PDFDoc_GetReadingBookmarkCount(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] { return reading_count(doc_of(self).q()); });
}

EV_API void* PDFDoc_GetReadingBookmark(void* self, int32_t index)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* h = as<DocHandle>(self);
        QPDF& q = h->doc->q();
        int count = reading_count(q);
        if (index < 0 || index >= count)
            fail_range("index", "reading bookmark index " + std::to_string(index) + " is out of range (count " +
                                    std::to_string(count) + ")");
        return out(new ReadingBookmarkHandle(h->doc, reading_list(q, false).getArrayItem(index)));
    });
}

EV_API void* PDFDoc_InsertReadingBookmark(void* self, int32_t reading_bookmark_index, const char16_t* title,
                                          int32_t dest_page_index)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* h = as<DocHandle>(self);
        QPDF& q = h->doc->q();
        int count = reading_count(q);
        if (reading_bookmark_index < 0 || reading_bookmark_index > count)
            fail_range("reading_bookmark_index", "reading bookmark index " + std::to_string(reading_bookmark_index) +
                                                     " is out of range (0 to " + std::to_string(count) + ")");
        if (!title) fail_null("title");
        QPDFObjectHandle page = page_at(q, dest_page_index, "dest_page_index");
        std::string now = QUtil::qpdf_time_to_pdf_time(QUtil::get_current_qpdf_time());
        QPDFObjectHandle dict = QPDFObjectHandle::newDictionary();
        dict.replaceKey("/Title", QPDFObjectHandle::newUnicodeString(utf8(title)));
        dict.replaceKey("/Page", page);
        dict.replaceKey("/CreationDate", QPDFObjectHandle::newString(now));
        dict.replaceKey("/ModDate", QPDFObjectHandle::newString(now));
        dict = q.makeIndirectObject(dict);
        reading_list(q, true).insertItem(reading_bookmark_index, dict);
        return out(new ReadingBookmarkHandle(h->doc, dict));
    });
}

EV_API int32_t PDFDoc_RemoveReadingBookmark(void* self, void* reading_bookmark)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        DocHandle* h = as<DocHandle>(self);
        ReadingBookmarkHandle* r = reading_of(reading_bookmark);
        if (r->doc != h->doc) fail_arg("reading_bookmark", "the reading bookmark belongs to another document");
        QPDFObjectHandle list = reading_list(h->doc->q(), false);
        for (int i = list.isArray() ? list.getArrayNItems() - 1 : -1; i >= 0; --i)
            if (list.getArrayItem(i).isSameObjectAs(r->obj)) {
                list.eraseItem(i);
                return 1;
            }
        return 0;
    });
}

EV_API int32_t ReadingBookmark_IsEmpty(void* self)
{
    try {
        return as<ReadingBookmarkHandle>(self)->obj.isDictionary() ? 0 : 1;
    } catch (...) {
        return 1;  // the wrapper does not look for a pending exception here
    }
}

EV_API char16_t* ReadingBookmark_GetTitle(void* self)
{
    try {  // the wrapper does not look for a pending exception here
        QPDFObjectHandle dict = as<ReadingBookmarkHandle>(self)->obj;
        QPDFObjectHandle title = dict.isDictionary() ? dict.getKey("/Title") : null();
        if (title.isString()) return dup_utf16(title.getUTF8Value());
    } catch (...) {
    }
    return dup_utf16("");
}

EV_API int32_t ReadingBookmark_GetPageIndex(void* self)
{
    return guard<int32_t>(M_PDF, -1, [&] {
        ReadingBookmarkHandle* r = reading_of(self);
        QPDFObjectHandle page = r->obj.getKey("/Page");
        if (page.isInteger()) return page.getIntValueAsInt();
        return page_index(r->doc->q(), page);  // -1 once the page is gone
    });
}

EV_API void delete_ReadingBookmark(void* p) { destroy(p); }

// ---------------------------------------------------------------- Bookmark: constructors, dictionary

// The bookmark of an outline item (or the outline dictionary) of the document; empty for NULL.
EV_API void* new_Bookmark__SWIG_0(void* pdf_doc, void* bookmark_dict)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* d = as<DocHandle>(pdf_doc, "pdf_doc");
        d->doc->q();
        if (!bookmark_dict) return new_bookmark(d->doc, null());
        PdfObjHandle& o = object_of(bookmark_dict, "bookmark_dict");
        if (!o.obj.isDictionary()) fail_arg("bookmark_dict", "the object is not a dictionary");
        if (object_doc(o) != d->doc) fail_arg("bookmark_dict", "the dictionary belongs to another document");
        return new_bookmark(d->doc, o.obj);
    });
}

EV_API void* new_Bookmark__SWIG_1(void* other)
{
    return guard<void*>(M_PDF, nullptr, [&] { return out(new BookmarkHandle(*as<BookmarkHandle>(other, "other"))); });
}

EV_API void* Bookmark_GetDict(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        BookmarkHandle* b = as<BookmarkHandle>(self);
        return b->obj.isDictionary() ? object_handle(b->doc, b->obj) : nullptr;
    });
}

// ---------------------------------------------------------------- ReadingBookmark: copy, setters, dates

EV_API void* new_ReadingBookmark(void* other)
{
    return guard<void*>(M_PDF, nullptr, [&] { return out(new ReadingBookmarkHandle(*as<ReadingBookmarkHandle>(other, "other"))); });
}

EV_API void ReadingBookmark_SetTitle(void* self, const char16_t* title)
{
    guard_void(M_PDF, [&] {
        ReadingBookmarkHandle* r = reading_of(self);
        if (!title) fail_null("title");
        r->obj.replaceKey("/Title", QPDFObjectHandle::newUnicodeString(utf8(title)));
    });
}

EV_API void ReadingBookmark_SetPageIndex(void* self, int32_t index)
{
    guard_void(M_PDF, [&] {
        ReadingBookmarkHandle* r = reading_of(self);
        r->obj.replaceKey("/Page", page_at(r->doc->q(), index));
    });
}

// /CreationDate (is_creation_date) or /ModDate.
EV_API void* ReadingBookmark_GetDateTime(void* self, int32_t is_creation_date)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        QPDFObjectHandle v = reading_of(self)->obj.getKey(is_creation_date ? "/CreationDate" : "/ModDate");
        return new_date(v.isString() ? v.getUTF8Value() : "");
    });
}

EV_API void ReadingBookmark_SetDateTime(void* self, void* date_time, int32_t is_creation_date)
{
    guard_void(M_PDF, [&] {
        ReadingBookmarkHandle* r = reading_of(self);
        DateTimeHandle* d = as<DateTimeHandle>(date_time, "date_time");
        if (!valid(*d)) fail_arg("date_time", "not a valid date");
        r->obj.replaceKey(is_creation_date ? "/CreationDate" : "/ModDate", QPDFObjectHandle::newString(pdf_date(*d)));
    });
}
