// Stand-in for the Evviria SDK's native engine: the SWIG error plumbing.
// Each C# *ModulePINVOKE class registers its exception callbacks here on first use
// (SWIGRegisterExceptionCallbacks_<Module>, SWIGRegisterExceptionArgumentCallbacks_<Module>);
// an error inside an entry point is handed to those callbacks, which set the module's
// SWIGPendingException that the C# wrapper then throws. Also the UTF-16/UTF-8 helpers.

#include "engine.h"

#include <qpdf/QPDFExc.hh>
#include <qpdf/QPDFSystemError.hh>

#include <cmath>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <new>

namespace ev {

using MsgFn = void (*)(const char* message);
using ArgFn = void (*)(const char* message, const char* param);

namespace {

struct Callbacks {
    MsgFn application = nullptr, invalid_operation = nullptr, io = nullptr, out_of_memory = nullptr;
    ArgFn argument = nullptr, argument_null = nullptr, argument_out_of_range = nullptr;
};
Callbacks g_callbacks[M_Count];

const char* const k_module_names[M_Count] = {
    "ActionsModule", "AnnotsModule", "BasicTypesModule", "CommonModule", "FXCRTModule",
    "FileSpecModule", "GraphicsModule", "InterFormModule", "LayerModule", "ObjectsModule",
    "PDFModule", "PSIModule", "SecurityModule", "SignatureModule", "WatermarkModule"};

Exc exc_for(int code)
{
    switch (code) {
    case e_ErrFile: return Exc::IO;
    case e_ErrNotLoaded:
    case e_ErrInvalidState: return Exc::InvalidOperation;
    case e_ErrOutOfMemory: return Exc::OutOfMemory;
    case e_ErrParam: return Exc::Argument;
    default: return Exc::Application;
    }
}

}  // namespace

const char* error_name(int code)
{
    static const char* const names[] = {
        "e_ErrSuccess", "e_ErrFile", "e_ErrFormat", "e_ErrPassword", "e_ErrHandle",
        "e_ErrCertificate", "e_ErrUnknown", "e_ErrInvalidLicense", "e_ErrParam",
        "e_ErrUnsupported", "e_ErrOutOfMemory", "e_ErrSecurityHandler", "e_ErrNotParsed",
        "e_ErrNotFound", "e_ErrInvalidType", "e_ErrConflict", "e_ErrUnknownState",
        "e_ErrDataNotReady", "e_ErrInvalidData", "e_ErrXFALoadError", "e_ErrNotLoaded",
        "e_ErrInvalidState"};
    if (code >= 0 && code < int(sizeof(names) / sizeof(names[0]))) return names[code];
    return "e_ErrUnknown";
}

Error::Error(int c, Exc e, std::string detail, std::string p)
    : code(c), exc(e), message(std::string(error_name(c)) + ": " + detail), param(std::move(p))
{
}

void fail(int code, const std::string& detail) { throw Error(code, exc_for(code), detail); }
void fail_null(const char* param)
{
    throw Error(e_ErrParam, Exc::ArgumentNull, std::string("'") + param + "' is null", param);
}
void fail_range(const char* param, const std::string& detail)
{
    throw Error(e_ErrParam, Exc::ArgumentOutOfRange, detail, param);
}
void fail_arg(const char* param, const std::string& detail)
{
    throw Error(e_ErrParam, Exc::Argument, detail, param);
}

int current_error_code(std::string* message)
{
    auto set = [&](const std::string& m) {
        if (message) *message = m;
    };
    try {
        throw;
    } catch (const Error& e) {
        set(e.message);
        return e.code;
    } catch (const DataNotReady& e) {
        set(e.detail);
        return e_ErrDataNotReady;
    } catch (const QPDFExc& e) {
        set(e.getMessageDetail());
        switch (e.getErrorCode()) {
        case qpdf_e_password: return e_ErrPassword;
        case qpdf_e_system: return e_ErrFile;
        case qpdf_e_unsupported: return e_ErrUnsupported;
        default: return e_ErrFormat;
        }
    } catch (const QPDFSystemError& e) {
        set(e.what());
        return e_ErrFile;
    } catch (const std::bad_alloc&) {
        set("out of memory");
        return e_ErrOutOfMemory;
    } catch (const std::exception& e) {
        set(e.what());
        return e_ErrUnknown;
    } catch (...) {
        set("unknown error");
        return e_ErrUnknown;
    }
}

void raise(Module m, const Error& e)
{
    log(std::string("raise ") + k_module_names[m] + ": " + e.message);
    const Callbacks& cb = g_callbacks[m];
    const char* msg = e.message.c_str();
    const char* param = e.param.c_str();
    MsgFn f = nullptr;
    ArgFn a = nullptr;
    switch (e.exc) {
    case Exc::Application: f = cb.application; break;
    case Exc::InvalidOperation: f = cb.invalid_operation; break;
    case Exc::IO: f = cb.io; break;
    case Exc::OutOfMemory: f = cb.out_of_memory; break;
    case Exc::Argument: a = cb.argument; break;
    case Exc::ArgumentNull: a = cb.argument_null; break;
    case Exc::ArgumentOutOfRange: a = cb.argument_out_of_range; break;
    }
    if (f)
        f(msg);
    else if (a)
        a(msg, param);
    else
        std::fprintf(stderr, "evviria (%s, no exception callback): %s\n", k_module_names[m], msg);
}

void raise_current(Module m)
{
    try {
        throw;
    } catch (const Error& e) {
        if (e.code == e_ErrOutOfMemory) notify_out_of_memory();
        raise(m, e);
    } catch (...) {
        std::string message;
        int code = current_error_code(&message);
        if (code == e_ErrOutOfMemory) notify_out_of_memory();
        raise(m, Error(code, exc_for(code), message));
    }
}

void destroy(void* p)
{
    try {
        delete static_cast<Handle*>(p);
    } catch (...) {
        // finalizers must never see an error
    }
}

// ---------------------------------------------------------------- strings

std::string utf8(const char16_t* s)
{
    std::string r;
    if (!s) return r;
    for (; *s; ++s) {
        uint32_t c = *s;
        if (c >= 0xD800 && c <= 0xDBFF && s[1] >= 0xDC00 && s[1] <= 0xDFFF) {
            c = 0x10000 + ((c - 0xD800) << 10) + (uint32_t(s[1]) - 0xDC00);
            ++s;
        } else if (c >= 0xD800 && c <= 0xDFFF) {
            c = 0xFFFD;  // lone surrogate
        }
        if (c < 0x80) {
            r += char(c);
        } else if (c < 0x800) {
            r += char(0xC0 | (c >> 6));
            r += char(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            r += char(0xE0 | (c >> 12));
            r += char(0x80 | ((c >> 6) & 0x3F));
            r += char(0x80 | (c & 0x3F));
        } else {
            r += char(0xF0 | (c >> 18));
            r += char(0x80 | ((c >> 12) & 0x3F));
            r += char(0x80 | ((c >> 6) & 0x3F));
            r += char(0x80 | (c & 0x3F));
        }
    }
    return r;
}

std::u16string utf16(const std::string& s)
{
    std::u16string r;
    size_t i = 0, n = s.size();
    while (i < n) {
        unsigned char b = static_cast<unsigned char>(s[i]);
        uint32_t c;
        int extra;
        if (b < 0x80) { c = b; extra = 0; }
        else if ((b & 0xE0) == 0xC0) { c = b & 0x1F; extra = 1; }
        else if ((b & 0xF0) == 0xE0) { c = b & 0x0F; extra = 2; }
        else if ((b & 0xF8) == 0xF0) { c = b & 0x07; extra = 3; }
        else { r += u'\uFFFD'; ++i; continue; }
        bool ok = true;
        for (int k = 1; k <= extra; ++k) {
            if (i + k >= n || (static_cast<unsigned char>(s[i + k]) & 0xC0) != 0x80) { ok = false; break; }
            c = (c << 6) | (static_cast<unsigned char>(s[i + k]) & 0x3F);
        }
        if (!ok) { r += u'\uFFFD'; ++i; continue; }
        i += extra + 1;
        if (c >= 0x10000) {
            c -= 0x10000;
            r += char16_t(0xD800 + (c >> 10));
            r += char16_t(0xDC00 + (c & 0x3FF));
        } else {
            r += char16_t(c);
        }
    }
    return r;
}

char16_t* dup_utf16(const std::string& s)
{
    std::u16string w = utf16(s);
    auto* r = static_cast<char16_t*>(std::malloc((w.size() + 1) * sizeof(char16_t)));
    if (!r) return nullptr;
    std::memcpy(r, w.data(), w.size() * sizeof(char16_t));
    r[w.size()] = 0;
    return r;
}

std::string narrow(const char* s) { return s ? std::string(s) : std::string(); }

std::string pdf_number(double v, int decimals)
{
    if (std::fabs(v) < 1e-9) v = 0;
    char b[32];
    snprintf(b, sizeof b, "%.*f", decimals, v);
    std::string s = b;
    s.erase(s.find_last_not_of('0') + 1);
    if (!s.empty() && s.back() == '.') s.pop_back();
    return s;
}

}  // namespace ev

// ---------------------------------------------------------------- registration exports

#define EV_REGISTER(Name, Index)                                                              \
    EV_API void SWIGRegisterExceptionCallbacks_##Name(ev::MsgFn application, ev::MsgFn invalid_operation, \
                                                      ev::MsgFn io, ev::MsgFn out_of_memory)  \
    {                                                                                         \
        ev::Callbacks& c = ev::g_callbacks[Index];                                            \
        c.application = application;                                                          \
        c.invalid_operation = invalid_operation;                                              \
        c.io = io;                                                                            \
        c.out_of_memory = out_of_memory;                                                      \
    }                                                                                         \
    EV_API void SWIGRegisterExceptionArgumentCallbacks_##Name(ev::ArgFn argument, ev::ArgFn argument_null, \
                                                              ev::ArgFn argument_out_of_range) \
    {                                                                                         \
        ev::Callbacks& c = ev::g_callbacks[Index];                                            \
        c.argument = argument;                                                                \
        c.argument_null = argument_null;                                                      \
        c.argument_out_of_range = argument_out_of_range;                                      \
    }

EV_REGISTER(ActionsModule, ev::M_Actions)
EV_REGISTER(AnnotsModule, ev::M_Annots)
EV_REGISTER(BasicTypesModule, ev::M_BasicTypes)
EV_REGISTER(CommonModule, ev::M_Common)
EV_REGISTER(FXCRTModule, ev::M_FXCRT)
EV_REGISTER(FileSpecModule, ev::M_FileSpec)
EV_REGISTER(GraphicsModule, ev::M_Graphics)
EV_REGISTER(InterFormModule, ev::M_InterForm)
EV_REGISTER(LayerModule, ev::M_Layer)
EV_REGISTER(ObjectsModule, ev::M_Objects)
EV_REGISTER(PDFModule, ev::M_PDF)
EV_REGISTER(PSIModule, ev::M_PSI)
EV_REGISTER(SecurityModule, ev::M_Security)
EV_REGISTER(SignatureModule, ev::M_Signature)
EV_REGISTER(WatermarkModule, ev::M_Watermark)
