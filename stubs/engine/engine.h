// Stand-in for the Evviria PDF SDK's native engine (libevviria), which cannot be had.
// This header holds what every part of the stand-in shares: the export macro, the
// error codes and the SWIG-style error raising per PINVOKE module, UTF-16/UTF-8
// helpers, the handle types handed to C# (documents, objects in documents, pages,
// progressives, ranges) and the director (host callback) function-pointer tables.
// PDF work is handed on to Debian's libqpdf.
//
// Handles and ownership (read this before adding an area):
//  * Every pointer handed to C# is a heap object derived from ev::Handle (virtual
//    destructor) and is passed as void* converted from Handle* (use ev::out()).
//    C# frees it with delete_<Native>(void*), which is ev::destroy() for all types.
//  * Entry points get their handles with ev::as<T>(ptr, "param"): it raises
//    ArgumentNullException for NULL and ArgumentException when the handle is of
//    another type. SWIG's flattened inheritance: a "subclass" entry point receives
//    the pointer of any wrapper sharing the native class, so make one C++ type per
//    native family (all annotations one type, all graphics objects one type, ...)
//    or derive the family from a common base and cast to the base.
//  * A document is a ref-counted ev::DocCore (std::shared_ptr, ev::DocPtr). A
//    PDFDoc handle (DocHandle) holds one reference; every object living in a
//    document (DocObject: pages, and later annotations, dictionaries, fields ...)
//    holds another, plus the QPDFObjectHandle it stands for. Handles are therefore
//    independent: C# finalizers may delete them in any order on any thread.
//  * Directors (host callbacks): new_<X>Callback returns an XHandle; its
//    <X>Callback_director_connect stores the C# delegates (C function pointers) in a
//    shared XFns table, which the engine copies (shared_ptr) wherever it keeps using
//    the callback, so deleting the director handle never leaves a dangling table.
//    The engine calls Release() on a reader/writer when it is done with it.
//  * Long operations are ev::Progressive handles: a step function run until done,
//    asking the pause callback between steps.
#pragma once

#include <qpdf/QPDF.hh>
#include <qpdf/QPDFObjectHandle.hh>
#include <qpdf/QPDFPageObjectHelper.hh>

#include <atomic>
#include <cstdint>
#include <functional>
#include <memory>
#include <set>
#include <stdexcept>
#include <string>
#include <vector>

#define EV_API extern "C" __attribute__((visibility("default")))

namespace ev {

// ---------------------------------------------------------------- modules
// One per C# *ModulePINVOKE class; an error raised inside an entry point goes
// through the callbacks of the module whose PINVOKE class declares that entry.
enum Module : int {
    M_Actions, M_Annots, M_BasicTypes, M_Common, M_FXCRT, M_FileSpec, M_Graphics,
    M_InterForm, M_Layer, M_Objects, M_PDF, M_PSI, M_Security, M_Signature,
    M_Watermark, M_Count
};

// ---------------------------------------------------------------- codes
// Values of the C# enum evviria.common.ErrorCode (src/evviria/common/Codec.cs).
enum ErrorCode : int {
    e_ErrSuccess = 0, e_ErrFile = 1, e_ErrFormat = 2, e_ErrPassword = 3,
    e_ErrHandle = 4, e_ErrCertificate = 5, e_ErrUnknown = 6,
    e_ErrInvalidLicense = 7, e_ErrParam = 8, e_ErrUnsupported = 9,
    e_ErrOutOfMemory = 10, e_ErrSecurityHandler = 11, e_ErrNotParsed = 12,
    e_ErrNotFound = 13, e_ErrInvalidType = 14, e_ErrConflict = 15,
    e_ErrUnknownState = 16, e_ErrDataNotReady = 17, e_ErrInvalidData = 18,
    e_ErrXFALoadError = 19, e_ErrNotLoaded = 20, e_ErrInvalidState = 21
};
const char* error_name(int code);

// Values of the C# enum evviria.common.State (what Progressive::Continue returns).
enum State : int { e_Error = 0, e_ToBeContinued = 1, e_Finished = 2 };

// ---------------------------------------------------------------- errors
// The .NET exception an error becomes (the SWIG exception callbacks).
enum class Exc {
    Application, InvalidOperation, IO, OutOfMemory,      // (message)
    Argument, ArgumentNull, ArgumentOutOfRange           // (message, paramName)
};

// Thrown inside the engine, turned into a raised exception at the entry point.
struct Error : std::exception {
    int code;
    Exc exc;
    std::string message;  // "e_ErrXxx: detail"
    std::string param;    // for the Argument* kinds
    Error(int code, Exc exc, std::string detail, std::string param = "");
    const char* what() const noexcept override { return message.c_str(); }
};
// A host reader's data that has not arrived (e_ErrDataNotReady): no std::exception, so that
// qpdf, which turns those into its own errors, lets it through to the entry point.
struct DataNotReady {
    std::string detail;
};

// Throw an Error. fail() picks the exception kind from the code:
// e_ErrFile -> IOException, e_ErrNotLoaded/e_ErrInvalidState -> InvalidOperation,
// e_ErrOutOfMemory -> OutOfMemory, e_ErrParam -> ArgumentException, else Application.
[[noreturn]] void fail(int code, const std::string& detail);
[[noreturn]] void fail_null(const char* param);                                  // e_ErrParam, ArgumentNull
[[noreturn]] void fail_range(const char* param, const std::string& detail);      // e_ErrParam, ArgumentOutOfRange
[[noreturn]] void fail_arg(const char* param, const std::string& detail);        // e_ErrParam, Argument

// The ErrorCode for the exception being handled (call inside a catch block):
// Error -> its code, QPDFExc -> password/file/format..., bad_alloc -> out of memory.
int current_error_code(std::string* message = nullptr);

// Raise through the module's registered callbacks (the wrapper then throws).
void raise(Module m, const Error& e);
// Inside catch(...): translate the current exception and raise it.
void raise_current(Module m);

// Run an entry point's body; any exception is raised through module m and the
// fallback is returned.
template <class R, class F>
R guard(Module m, R fallback, F&& f)
{
    try {
        return f();
    } catch (...) {
        raise_current(m);
        return fallback;
    }
}
template <class F>
void guard_void(Module m, F&& f)
{
    try {
        f();
    } catch (...) {
        raise_current(m);
    }
}

// Library services (library.cpp).
void log(const std::string& line);  // appends to the file given by Library_SetLogFile
void notify_out_of_memory();        // NotifierCallback::OnOutOfMemory
float text_gamma();                 // Library_SetRenderTextGamma's value: a text edge covering c of a pixel paints c^(1/gamma)
// DocEventCallback: OnDocWillOpen (a load starts), OnDocOpened (with the load's error code),
// OnDocWillSave, OnDocSaved (with the save's error code), OnDocWillDestroy (its last PDFDoc handle goes).
enum DocEvent { e_DocWillOpen, e_DocOpened, e_DocWillSave, e_DocSaved, e_DocWillDestroy };
struct DocCore;
void notify_doc(DocEvent event, DocCore* doc = nullptr, int error_code = e_ErrSuccess);

// ---------------------------------------------------------------- strings
std::string utf8(const char16_t* s);                 // NULL -> ""
std::u16string utf16(const std::string& utf8);
char16_t* dup_utf16(const std::string& utf8);        // malloc'd, for string returns
std::string narrow(const char* s);                   // NULL -> "" (byte strings)
std::string pdf_number(double v, int decimals);      // a content-stream number: no trailing zeros, no -0

// ---------------------------------------------------------------- handles
struct Handle {
    virtual ~Handle() = default;
};

inline void* out(Handle* h) { return static_cast<void*>(h); }

template <class T>
T* as_opt(void* p, const char* param = "this")
{
    if (!p) return nullptr;
    T* t = dynamic_cast<T*>(static_cast<Handle*>(p));
    if (!t) fail_arg(param, std::string("handle is not of the expected type for '") + param + "'");
    return t;
}
template <class T>
T* as(void* p, const char* param = "this")
{
    if (!p) fail_null(param);
    return as_opt<T>(p, param);
}

void destroy(void* p);  // delete_<Native>: deletes any handle, never raises

struct StringArrayHandle : Handle {   // WStringArray (properties.cpp; action field names)
    std::vector<std::string> items;   // UTF-8
};

// ---------------------------------------------------------------- directors
struct PauseFns {
    int32_t (*need_to_pause_now)() = nullptr;
};
struct PauseHandle : Handle {
    std::shared_ptr<PauseFns> fns = std::make_shared<PauseFns>();
};
bool ask_pause(const std::shared_ptr<PauseFns>& pause);  // NULL/unconnected -> false

struct ReaderFns {
    void (*release)() = nullptr;
    int32_t (*get_size)() = nullptr;
    int32_t (*read_block)(void* buffer, int32_t offset, uint32_t size) = nullptr;
    // AsyncReaderCallback: asked before each block is read; a block not yet there is hinted,
    // marks the load data_not_ready and fails it with e_ErrDataNotReady.
    int32_t (*is_data_avail)(int64_t offset, uint32_t size) = nullptr;
    int32_t (*add_download_hint)(int64_t offset, uint32_t size) = nullptr;
    bool data_not_ready = false;
    int32_t size = -1;  // GetSize's answer, asked once
    bool released = false;
    void release_once();
};
struct ReaderHandle : Handle {
    std::shared_ptr<ReaderFns> fns = std::make_shared<ReaderFns>();
};
// The engine's own bytes handed to a host callback as a FileReaderCallback (FileReaderCallback_*).
struct BytesReaderHandle : ReaderHandle {
    std::string bytes;
};
// A qpdf input that reads through the host reader (GetSize once, ReadBlock per block).
std::shared_ptr<InputSource> reader_input(std::shared_ptr<ReaderFns> reader);

struct WriterFns {
    void (*release)() = nullptr;
    int32_t (*get_size)() = nullptr;
    int32_t (*flush)() = nullptr;
    int32_t (*write_block)(const void* data, int32_t offset, uint32_t size) = nullptr;
    bool released = false;
    void release_once();
};
struct WriterHandle : Handle {
    std::shared_ptr<WriterFns> fns = std::make_shared<WriterFns>();
};

struct StreamFns {
    void* (*retain)() = nullptr;
    void (*release)() = nullptr;
    int32_t (*get_size)() = nullptr;
    int32_t (*is_eof)() = nullptr;
    int32_t (*get_position)() = nullptr;
    int32_t (*read_block_at)(void* buffer, int32_t offset, uint32_t size) = nullptr;
    uint32_t (*read_block)(void* buffer, uint32_t size) = nullptr;
    int32_t (*write_block)(const void* data, int32_t offset, uint32_t size) = nullptr;
    int32_t (*flush)() = nullptr;
};
struct StreamHandle : Handle {
    std::shared_ptr<StreamFns> fns = std::make_shared<StreamFns>();
};

// The whole of a host stream (GetSize, then ReadBlock at offset 0), and `data` written to
// it from offset 0 then flushed (fileio.cpp). A failed or unconnected call throws e_ErrFile.
std::string read_stream(StreamFns& s);
void write_stream(StreamFns& s, const std::string& data);
// Runs `use` on the host stream, then releases it; false when `use` failed with e_ErrFile.
int32_t with_stream(void* stream, const std::function<void(StreamFns&)>& use);

struct NotifierFns {
    void (*release)() = nullptr;
    void (*on_out_of_memory)() = nullptr;
};
struct NotifierHandle : Handle {
    std::shared_ptr<NotifierFns> fns = std::make_shared<NotifierFns>();
};

// ---------------------------------------------------------------- dates (datetime.cpp)
struct DateTimeHandle : Handle {          // DateTime (utc_minute_offset has the sign of utc_hour_offset)
    uint16_t year = 0, month = 0, day = 0, hour = 0, minute = 0, second = 0, milliseconds = 0;
    int16_t utc_hour_offset = 0;
    uint16_t utc_minute_offset = 0;
};
std::string pdf_date(const DateTimeHandle& d);                 // "D:YYYYMMDDHHmmSS+HH'mm'"
bool parse_pdf_date(const std::string& s, DateTimeHandle& d);  // false when `s` is no PDF date
void* new_date(const std::string& pdf_date_string);            // a DateTime handle (all zero, invalid, for no date)
bool valid(const DateTimeHandle& d);                           // a calendar date and time, an offset within -12..14 h

// ---------------------------------------------------------------- documents
struct DocCore : std::enable_shared_from_this<DocCore> {
    enum class Source { New, Path, Memory, Reader };
    Source source = Source::New;
    std::string path;                      // Source::Path
    std::shared_ptr<std::string> memory;   // Source::Memory (copied from the caller)
    std::shared_ptr<ReaderFns> reader;     // Source::Reader
    std::shared_ptr<QPDF> pdf;             // set once loaded
    std::string password;                  // the password it was loaded with
    std::vector<std::shared_ptr<QPDF>> foreign;  // documents pages were copied from
    std::set<QPDFObjGen> parsed_pages;     // pages StartParse has finished
    std::atomic<int> handles{0};           // its PDFDoc handles

    bool loaded() const { return pdf != nullptr; }
    QPDF& q();                             // the loaded document, else e_ErrNotLoaded
    ~DocCore();                            // releases the host reader
};
using DocPtr = std::shared_ptr<DocCore>;

struct DocHandle : Handle {                // PDFDoc
    DocPtr doc;
    bool counted;                          // false: a handle lent to a host callback for the call
    explicit DocHandle(DocPtr d, bool counted_ = true) : doc(std::move(d)), counted(counted_) { doc->handles += counted; }
    ~DocHandle() override;                 // the last counted one gone: OnDocWillDestroy
};

// Anything that lives in a document: keeps the document alive.
struct DocObject : Handle {
    DocPtr doc;
    QPDFObjectHandle obj;
    DocObject(DocPtr d, QPDFObjectHandle o) : doc(std::move(d)), obj(std::move(o)) {}
};

// PDFPage (obj is the page dictionary). PdfPage also calls GraphicsObjects_* entries on
// its own pointer (PDFPage is a GraphicsObjects in the SDK): those must accept a PageHandle.
struct PageHandle : DocObject {
    using DocObject::DocObject;
};

DocCore& doc_of(void* pdfdoc, const char* param = "this");     // PDFDoc handle -> loaded or not
// Open `doc` from its source with `password`; returns an ErrorCode (never throws).
int load_document(DocCore& doc, const std::string& password);
// Open a PDF file into a new QPDF (throws Error with the ErrorCode on failure).
std::shared_ptr<QPDF> open_pdf_file(const std::string& path, const std::string& password);
// Serialise a document the way SaveAs does (flags: the SDK's save flags).
std::string write_pdf(QPDF& q, int save_flags);

std::vector<QPDFObjectHandle> pages_of(QPDF& q);
int page_index(QPDF& q, QPDFObjectHandle page);               // -1 if not in the page tree
QPDFObjectHandle page_at(QPDF& q, int index, const char* param = "index");

struct PageGeometry {
    float width;
    float height;
    int rotation;  // evviria.common.Rotation: 0..3 for 0/90/180/270 degrees
};
PageGeometry page_geometry(QPDFObjectHandle page);   // CropBox (else MediaBox) and /Rotate, inherited
void* new_page_basic_info(const PageGeometry& g);     // a PageBasicInfo handle
// PaperSize (e_SizeLetter = 1 ... e_SizeB6 = 12) in points; false for other values.
bool paper_size(int size, float& width, float& height);

// ---------------------------------------------------------------- progressive
struct Progressive : Handle {
    // One unit of work; returns true when the whole operation is done.
    std::function<bool(Progressive&)> step;
    std::function<void()> on_done;        // run once when finished or destroyed
    std::shared_ptr<PauseFns> pause;
    int state = e_ToBeContinued;
    int rate = 0;                         // 0..100
    int run();                            // steps until done or the pause says so
    ~Progressive() override;
};
// Make the Progressive handle returned by a Start* entry point: runs it once.
void* start_progressive(std::unique_ptr<Progressive> p);
// A Progressive that hands the bytes `bytes()` makes to the host writer `file` in blocks, then
// flushes it; the writer is released when it ends (document.cpp).
std::unique_ptr<Progressive> writer_progressive(void* file, std::function<std::string()> bytes, void* pause);

struct RangeHandle : Handle {             // Range
    struct Segment { int start, end, filter; };   // filter: evviria.common.Filter
    std::vector<Segment> segments;
    // Page indexes of the range in order; an empty range means all `count` pages.
    // Throws (ArgumentOutOfRange) when a segment lies outside 0..count-1.
    std::vector<int> indexes(int count) const;
};

}  // namespace ev

// ---------------------------------------------------------------- security hooks (security.cpp)
// The document's security handler acts where a save or a load happens:
//  * write_pdf calls security_before_write before QPDFWriter::write() (the handler set by
//    PDFDoc_SetSecurityHandler, or RemoveSecurity, sets the writer's encryption) and
//    security_after_write on the bytes written (a certificate handler writes its /Encrypt).
//  * load_document calls security_open first: when the source is encrypted by a handler
//    that qpdf does not read and a host security callback is registered for its filter,
//    it opens `q` itself through that callback and returns true; else false.
class QPDFWriter;
namespace ev {
void security_before_write(QPDF& q, QPDFWriter& w);
void security_after_write(QPDF& q, std::string& bytes);
bool security_open(DocCore& d, QPDF& q, const std::string& password);
}  // namespace ev
