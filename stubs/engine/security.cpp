// Stand-in for the Evviria SDK's native engine: evviria::pdf::security (password,
// certificate, DRM, custom and RMS security handlers, their encrypt data, the host's
// security callbacks) and
// the PDFDoc entry points that read or change a document's encryption.
//
//  * Password encryption and decryption are qpdf's: a standard handler set on a document
//    makes the next save write the /Encrypt dictionary qpdf computes for its passwords and
//    permissions (RC4 40/128-bit, AES-128, AES-256); a document is opened with qpdf's
//    password check, which also tells the user from the owner password.
//  * Certificate encryption: qpdf reads and writes only the /Standard filter. A document
//    the certificate handler saves is encrypted by qpdf with AES-256 under the file key
//    SHA-256(encrypt key the host gave), and its /Encrypt dictionary is then rewritten in
//    place (same byte length, so the cross-reference offsets hold) as an /Adobe.PubSec
//    dictionary carrying the host's envelopes as /Recipients and /Perms (the permissions
//    block encrypted with the file key, as in AES-256 standard encryption). Opening it
//    asks the host's security callback registered for the filter for the key of each
//    envelope; a key whose file key decrypts /Perms opens the document (qpdf reads it with
//    that file key, the dictionary put back in /Standard form for it).
//  * DRM, custom and RMS: see "DRM, custom and RMS handlers" below. A file of their filters
//    opens through the host's callback registered for the filter (Library_RegisterSecurity-
//    Callback); without one qpdf refuses the filter (e_ErrUnsupported).
//  * The document's pending security change (set handler / remove security) is engine
//    state kept per qpdf document and applied by write_pdf through security_before_write.

#include "engine.h"
#include "security.h"

#include <qpdf/Buffer.hh>
#include <qpdf/BufferInputSource.hh>
#include <qpdf/QPDFCryptoImpl.hh>
#include <qpdf/QPDFCryptoProvider.hh>
#include <qpdf/QPDFExc.hh>
#include <qpdf/QPDFWriter.hh>
#include <qpdf/QUtil.hh>

#include <cstdlib>
#include <cstring>
#include <fstream>
#include <iterator>
#include <map>
#include <mutex>
#include <regex>

namespace ev {

namespace {

// evviria.pdf.EncryptionMethod, evviria.pdf.PasswordKind, evviria.pdf.security.InternalCipherType
enum Method : int {
    e_EncryptNone = 0, e_EncryptPassword = 1, e_EncryptCertificate = 2, e_EncryptEvviriaDRM = 3,
    e_EncryptCustom = 4, e_EncryptRMS = 5, e_EncryptCDRM = 6
};
enum PasswordKind : int { e_PwdInvalid = 0, e_PwdNoPassword = 1, e_PwdUser = 2, e_PwdOwner = 3 };
enum Cipher : int { e_CipherNone = 0, e_CipherRC4 = 1, e_CipherAES = 2 };

// The permission bits of /P (print 3, modify 4, extract 5, annotate/forms 6, fill forms 9,
// accessibility 10, assemble 11, high-quality print 12).
const int k_perm_bits = 0x0F3C;
const char* const k_cert_filter = "Adobe.PubSec";

// ---------------------------------------------------------------- data handles

struct StdData {
    bool meta = true;
    int perms = 0;
    int cipher = e_CipherNone;
    int key_length = 0;
};
struct StdEncryptDataHandle : Handle {
    StdData d;
};

struct CertData {
    bool meta = true;
    int cipher = e_CipherNone;
    std::vector<std::string> envelopes;
};
// A list of byte strings as the C# SafeArray_StringArray reads it; it stays the handle's.
struct StringArray {
    struct {
        int32_t count;
        const char** values;
        int32_t* lengths;
    } array{};
    std::vector<const char*> values;
    std::vector<int32_t> lengths;
    void* of(const std::vector<std::string>& list)
    {
        values.clear();
        lengths.clear();
        for (const std::string& e : list) {
            values.push_back(e.data());
            lengths.push_back(int32_t(e.size()));
        }
        array = {int32_t(values.size()), values.data(), lengths.data()};
        return &array;
    }
};

struct CertEncryptDataHandle : Handle {
    CertData d;
    StringArray envelopes;  // CertificateEncryptData_envelopes_get
};

struct CustomEncryptDataHandle : Handle {
    bool meta = true;
    std::string filter, sub_filter;
};
struct DrmData {
    bool meta = true;
    std::string sub_filter;
    int cipher = e_CipherNone;
    int key_length = 0;
    bool is_owner = false;
    int perms = 0;
};
struct DrmEncryptDataHandle : Handle {
    DrmData d;
};
struct RmsEncryptDataHandle : Handle {
    bool meta = true;
    std::string license;
    std::vector<std::string> euls;
    float version = 0;
    StringArray eul_array;  // RMSEncryptData_server_eul_list_get
};

struct SecurityCallbackFns;

// SecurityHandler, StdSecurityHandler, CertificateSecurityHandler: one native family.
struct HandlerCore {
    int method = e_EncryptNone;
    bool initialized = false;
    StdData std;
    std::string user, owner;
    int modify_flags = 0;  // SetAES256ModifyFlags: 0x1 permissions, 0x2 user password (0: all)
    CertData cert;
    std::string cert_key;
    // DRM, custom and RMS: the /Encrypt dictionary's /Filter and /SubFilter (no slash), the
    // encrypt info handed to the host's CreateContext, the handler's own dictionary entries
    // (key with its slash -> the value's PDF text; DRM values and /FileID among them), and
    // the host's callback that encrypts the content (custom, RMS).
    std::string filter, sub_filter, info;
    std::map<std::string, std::string> entries;
    std::shared_ptr<SecurityCallbackFns> cb;
};
struct SecurityHandlerHandle : Handle {
    HandlerCore h;
};

// SecurityCallback and CertificateSecurityCallback directors.
struct SecurityCallbackFns {
    void (*release)() = nullptr;
    int32_t (*get_type)() = nullptr;
    char* (*get_key)(const void* envelope, int32_t length) = nullptr;  // UTF-8, malloc'd
    // CustomSecurityCallback (RMSSecurityCallback too): contexts and decryptors are the host's
    // objects behind opaque pointers; data crosses as (pointer, size), results into out buffers.
    void* (*create_context)(const char16_t* filter, const char16_t* sub_filter, const char16_t* encrypt_info) = nullptr;
    int32_t (*release_context)(void* context) = nullptr;
    int32_t (*get_user_permissions)(void* context, int32_t user_permissions) = nullptr;
    int32_t (*is_owner)(void* context) = nullptr;
    int32_t (*get_cipher)(void* context) = nullptr;
    char16_t* (*get_encrypt_key)(void* context) = nullptr;
    int32_t (*get_decrypted_size)(void* context, int32_t size) = nullptr;
    void* (*start_decryptor)(void* context, int32_t obj_num, int32_t gen_num) = nullptr;
    int32_t (*decrypt_data)(void* decryptor, const void* data, int32_t size, void* out, int32_t out_size) = nullptr;
    int32_t (*finish_decryptor)(void* decryptor, void* out, int32_t out_size) = nullptr;
    int32_t (*get_encrypted_size)(void* context, int32_t obj_num, int32_t gen_num, const void* data, int32_t size) = nullptr;
    int32_t (*encrypt_data)(void* context, int32_t obj_num, int32_t gen_num, const void* data, int32_t size, void* out,
                            int32_t out_size) = nullptr;
    // DRMSecurityCallback (each asked with the /SubFilter; strings UTF-16, malloc'd).
    int32_t (*drm_is_owner)(const char16_t* sub_filter) = nullptr;
    int32_t (*drm_user_permissions)(const char16_t* sub_filter) = nullptr;
    int32_t (*drm_cipher)(const char16_t* sub_filter) = nullptr;
    int32_t (*drm_key_length)(const char16_t* sub_filter) = nullptr;
    char16_t* (*drm_file_id)(const char16_t* sub_filter) = nullptr;
    char16_t* (*drm_initial_key)(const char16_t* sub_filter) = nullptr;
    bool released = false;
    void release_once()
    {
        if (!released && release) {
            released = true;
            release();
        }
    }
};
struct SecurityCallbackHandle : Handle {
    int method = e_EncryptNone;
    std::shared_ptr<SecurityCallbackFns> fns = std::make_shared<SecurityCallbackFns>();
};

// ---------------------------------------------------------------- engine state

std::mutex g_mu;

struct Registered {
    int method;
    std::shared_ptr<SecurityCallbackFns> fns;
};
std::map<std::string, Registered>& registry()
{
    static auto* r = new std::map<std::string, Registered>;  // never destroyed: finalizers may run late
    return *r;
}

struct Pending {
    bool remove = false;
    HandlerCore h;
    std::weak_ptr<QPDF> q;
};
std::map<const QPDF*, Pending>& pending()
{
    static auto* p = new std::map<const QPDF*, Pending>;
    return *p;
}

void set_pending(DocCore& d, Pending p)
{
    std::lock_guard<std::mutex> lock(g_mu);
    auto& m = pending();
    for (auto it = m.begin(); it != m.end();) it = it->second.q.expired() ? m.erase(it) : std::next(it);
    p.q = d.pdf;
    m[d.pdf.get()] = std::move(p);
}

bool get_pending(const QPDF& q, Pending& out)
{
    std::lock_guard<std::mutex> lock(g_mu);
    auto& m = pending();
    auto it = m.find(&q);
    if (it == m.end()) return false;
    if (it->second.q.lock().get() != &q) {  // a gone document at the same address
        m.erase(it);
        return false;
    }
    out = it->second;
    return true;
}

// ---------------------------------------------------------------- helpers

std::string sha256(const std::string& data)
{
    auto c = QPDFCryptoProvider::getImpl();
    c->SHA2_init(256);
    c->SHA2_update(reinterpret_cast<const unsigned char*>(data.data()), data.size());
    c->SHA2_finalize();
    return c->SHA2_digest();
}

// One AES-256 block, ECB (the /Perms entry of AES-256 encryption).
std::string aes_block(bool encrypt, const std::string& key, const std::string& block)
{
    auto c = QPDFCryptoProvider::getImpl();
    unsigned char in[16] = {0}, outb[16] = {0}, iv[16] = {0};
    std::memcpy(in, block.data(), std::min<size_t>(16, block.size()));
    c->rijndael_init(encrypt, reinterpret_cast<const unsigned char*>(key.data()), key.size(), false, iv);
    c->rijndael_process(in, outb);
    c->rijndael_finalize();
    return std::string(reinterpret_cast<char*>(outb), 16);
}

std::string perms_block(const std::string& key, int p, bool meta)
{
    std::string b(16, '\0');
    for (int i = 0; i < 4; ++i) b[size_t(i)] = char((uint32_t(p) >> (8 * i)) & 0xff);
    for (int i = 4; i < 8; ++i) b[size_t(i)] = char(0xff);
    b[8] = meta ? 'T' : 'F';
    b[9] = 'a';
    b[10] = 'd';
    b[11] = 'b';
    unsigned char r[4];
    QPDFCryptoProvider::getImpl()->provideRandomData(r, 4);
    std::memcpy(&b[12], r, 4);
    return aes_block(true, key, b);
}

bool perms_match(const std::string& key, const std::string& perms)
{
    if (perms.size() < 16) return false;
    std::string b = aes_block(false, key, perms.substr(0, 16));
    return b.compare(9, 3, "adb") == 0;
}

int method_of_filter(const std::string& name)  // name with its slash
{
    if (name == "/Standard") return e_EncryptPassword;
    if (name == std::string("/") + k_cert_filter) return e_EncryptCertificate;
    if (name == "/MicrosoftIRMServices") return e_EncryptRMS;
    if (name == "/FoxitDRM" || name == "/EvviriaDRM") return e_EncryptEvviriaDRM;
    if (name == "/EvviriaCDRM") return e_EncryptCDRM;   // connected PDF DRM
    return e_EncryptCustom;
}

QPDFObjectHandle encrypt_dict(QPDF& q) { return q.getTrailer().getKey("/Encrypt"); }

// A document a host callback decrypted (custom, RMS) is no longer encrypted for qpdf: it
// keeps its /Encrypt dictionary in the trailer.
int method_of(QPDF& q)
{
    if (!q.isEncrypted() && !encrypt_dict(q).isDictionary()) return e_EncryptNone;
    QPDFObjectHandle f = encrypt_dict(q).getKey("/Filter");
    return f.isName() ? method_of_filter(f.getName()) : e_EncryptPassword;
}

// Changing a document's security needs the owner's authority over it.
bool owner_authority(QPDF& q)
{
    if (!q.isEncrypted() || method_of(q) != e_EncryptPassword) return true;
    return q.ownerPasswordMatched();
}

std::shared_ptr<QPDF> open_source(DocCore& d, const std::string& password)
{
    auto q = std::make_shared<QPDF>();
    q->setSuppressWarnings(true);
    switch (d.source) {
    case DocCore::Source::New: q->emptyPDF(); break;
    case DocCore::Source::Path: q->processFile(d.path.c_str(), password.c_str()); break;
    case DocCore::Source::Memory:
        q->processMemoryFile("memory buffer", d.memory->data(), d.memory->size(), password.c_str());
        break;
    case DocCore::Source::Reader: q->processInputSource(reader_input(d.reader), password.c_str()); break;
    }
    return q;
}

// The document opened with `password`; NULL when the password does not open it.
std::shared_ptr<QPDF> with_password(DocCore& d, const std::string& password)
{
    try {
        return open_source(d, password);
    } catch (const QPDFExc& e) {
        if (e.getErrorCode() == qpdf_e_password) return nullptr;
        throw;
    }
}

// Whether `password` is the password-encrypted document's owner (else user) password.
int32_t is_password(void* self, const std::string& password, bool owner)
{
    return guard<int32_t>(M_PDF, 0, [&]() -> int32_t {
        std::shared_ptr<QPDF> q = with_password(doc_of(self), password);
        if (!q || method_of(*q) != e_EncryptPassword) return 0;
        return owner ? q->ownerPasswordMatched() : q->userPasswordMatched();
    });
}

// The /Encrypt dictionary of a file as its bytes hold it (last classic trailer), read
// without qpdf's decryption: [begin, end) is the dictionary's room up to "endobj".
struct RawEncrypt {
    size_t begin = 0, end = 0;
    std::string filter;                     // with its slash
    std::string sub_filter;
    std::vector<std::string> recipients;
    std::string perms;
    bool meta = true;
    int id = 0, gen = 0;                    // the dictionary's object
    std::string text;                       // and its PDF text
};

bool find_raw_encrypt(const std::string& bytes, RawEncrypt& r)
{
    size_t t = bytes.rfind("trailer");
    if (t == std::string::npos) return false;
    size_t sx = bytes.find("startxref", t);
    QPDF ctx;
    ctx.emptyPDF();
    ctx.setSuppressWarnings(true);
    QPDFObjectHandle trailer;
    try {
        trailer = QPDFObjectHandle::parse(&ctx, bytes.substr(t + 7, sx == std::string::npos ? std::string::npos : sx - t - 7), "trailer");
    } catch (...) {
        return false;
    }
    if (!trailer.isDictionary()) return false;
    QPDFObjectHandle ref = trailer.getKey("/Encrypt");
    if (!ref.isIndirect()) return false;
    std::string header = std::to_string(ref.getObjectID()) + " " + std::to_string(ref.getGeneration()) + " obj";
    size_t h = bytes.rfind(header);
    while (h != std::string::npos && h > 0 && !std::isspace(static_cast<unsigned char>(bytes[h - 1])))
        h = h >= 1 ? bytes.rfind(header, h - 1) : std::string::npos;
    if (h == std::string::npos) return false;
    size_t b = bytes.find("<<", h + header.size());
    size_t e = b == std::string::npos ? b : bytes.find("endobj", b);
    if (e == std::string::npos) return false;
    QPDFObjectHandle dict;
    try {
        dict = QPDFObjectHandle::parse(&ctx, bytes.substr(b, e - b), "encryption dictionary");
    } catch (...) {
        return false;
    }
    if (!dict.isDictionary() || !dict.getKey("/Filter").isName()) return false;
    r.begin = b;
    r.end = e;
    r.id = ref.getObjectID();
    r.gen = ref.getGeneration();
    r.text = bytes.substr(b, e - b);
    r.filter = dict.getKey("/Filter").getName();
    if (dict.getKey("/SubFilter").isName()) r.sub_filter = dict.getKey("/SubFilter").getName();
    QPDFObjectHandle rec = dict.getKey("/CF").getKey("/DefaultCryptFilter").getKey("/Recipients");
    if (!rec.isArray()) rec = dict.getKey("/Recipients");
    if (rec.isString()) r.recipients.push_back(rec.getStringValue());
    for (int i = 0; rec.isArray() && i < rec.getArrayNItems(); ++i)
        if (rec.getArrayItem(i).isString()) r.recipients.push_back(rec.getArrayItem(i).getStringValue());
    if (dict.getKey("/Perms").isString()) r.perms = dict.getKey("/Perms").getStringValue();
    if (dict.getKey("/EncryptMetadata").isBool()) r.meta = dict.getKey("/EncryptMetadata").getBoolValue();
    return true;
}

// The /Encrypt dictionary a certificate-encrypted file holds.
std::string pubsec_dict(const std::vector<std::string>& envelopes, bool meta, const std::string& perms)
{
    std::string rec;
    for (const std::string& e : envelopes) rec += " <" + QUtil::hex_encode(e) + ">";
    return std::string("<< /Filter /") + k_cert_filter + " /SubFilter /adbe.pkcs7.s5 /V 5 /Length 256 /CF << /DefaultCryptFilter"
           " << /CFM /AESV3 /Length 32 /Recipients [" + rec + " ] >> >> /StmF /DefaultCryptFilter /StrF /DefaultCryptFilter"
           " /EncryptMetadata " + (meta ? "true" : "false") + " /P -4 /Perms <" + QUtil::hex_encode(perms) + "> >>";
}

// The same encryption as qpdf reads it with the file key (the password entries unused).
std::string standard_dict(bool meta, const std::string& perms)
{
    return std::string("<< /Filter /Standard /V 5 /R 6 /Length 256 /P -4 /O () /U () /OE () /UE () /Perms <") +
           QUtil::hex_encode(perms) + "> /CF << /StdCF << /CFM /AESV3 /AuthEvent /DocOpen /Length 32 >> >>"
           " /StmF /StdCF /StrF /StdCF /EncryptMetadata " + (meta ? "true" : "false") + " >>";
}

// A one-object document encrypted (AES-256) under `key`, whose parameters QPDFWriter copies.
std::shared_ptr<QPDF> key_template(const std::string& key, bool meta, const std::string& perms)
{
    std::string s = "%PDF-1.7\n";
    std::vector<size_t> offsets;
    auto obj = [&](const std::string& body) {
        offsets.push_back(s.size());
        s += std::to_string(offsets.size()) + " 0 obj\n" + body + "\nendobj\n";
    };
    obj("<< /Type /Catalog /Pages 2 0 R >>");
    obj("<< /Type /Pages /Kids [] /Count 0 >>");
    obj(standard_dict(meta, perms));
    size_t xref = s.size();
    s += "xref\n0 4\n0000000000 65535 f \n";
    char line[32];
    for (size_t o : offsets) {
        std::snprintf(line, sizeof line, "%010zu 00000 n \n", o);
        s += line;
    }
    std::string id = QUtil::hex_encode(sha256(key).substr(0, 16));
    s += "trailer\n<< /Size 4 /Root 1 0 R /Encrypt 3 0 R /ID [<" + id + "> <" + id + ">] >>\nstartxref\n" +
         std::to_string(xref) + "\n%%EOF\n";
    auto q = std::make_shared<QPDF>();
    q->setSuppressWarnings(true);
    q->setPasswordIsHexKey(true);
    Buffer* buf = new Buffer(s.size());
    std::memcpy(buf->getBuffer(), s.data(), s.size());
    q->processInputSource(std::make_shared<BufferInputSource>("key template", buf, true), QUtil::hex_encode(key).c_str());
    return q;
}

// What security_after_write has to finish for the write under way (same thread).
struct CertPlan {
    bool active = false;
    std::string key;
    std::string dict;
};
thread_local CertPlan t_plan;

void plan_certificate(QPDFWriter& w, const std::string& key, const std::vector<std::string>& envelopes, bool meta)
{
    std::string perms = perms_block(key, -4, meta);
    std::string dict = pubsec_dict(envelopes, meta, perms);
    size_t room = std::max(dict.size(), standard_dict(meta, perms).size());
    std::shared_ptr<QPDF> t = key_template(key, meta, perms);
    // Room for the certificate dictionary: qpdf writes /O in hex, two characters a byte.
    encrypt_dict(*t).replaceKey("/O", QPDFObjectHandle::newString(std::string(48 + room / 2 + 8, '\0')));
    w.copyEncryptionParameters(*t);
    t_plan.active = true;
    t_plan.key = key;
    t_plan.dict = dict;
}

void apply_standard(QPDFWriter& w, const HandlerCore& h)
{
    int p = h.std.perms;
    bool print = p & 0x4, modify = p & 0x8, extract = p & 0x10, annotate = p & 0x20, fill = p & 0x100,
         access = p & 0x200, assemble = p & 0x400, hq = p & 0x800;
    qpdf_r3_print_e pr = print ? (hq ? qpdf_r3p_full : qpdf_r3p_low) : qpdf_r3p_none;
    const char* u = h.user.c_str();
    const char* o = h.owner.c_str();
    if (h.std.cipher == e_CipherRC4 && h.std.key_length == 5)
        w.setR2EncryptionParametersInsecure(u, o, print, modify, extract, annotate);
    else if (h.std.cipher == e_CipherRC4)
        w.setR3EncryptionParametersInsecure(u, o, access, extract, assemble, annotate, fill, modify, pr);
    else if (h.std.key_length == 16)
        w.setR4EncryptionParametersInsecure(u, o, access, extract, assemble, annotate, fill, modify, pr, h.std.meta, true);
    else
        w.setR6EncryptionParameters(u, o, access, extract, assemble, annotate, fill, modify, pr, h.std.meta);
}

bool valid_std(const StdData& d)
{
    if (d.cipher == e_CipherRC4) return d.key_length == 5 || d.key_length == 16;
    if (d.cipher == e_CipherAES) return d.key_length == 16 || d.key_length == 32;
    return false;
}

StdData std_data_of(QPDFObjectHandle e)
{
    StdData d;
    int v = e.getKey("/V").isInteger() ? e.getKey("/V").getIntValueAsInt() : 0;
    // Revision 2 defines only bits 3 to 6; readers take the others as set.
    int r = e.getKey("/R").isInteger() ? e.getKey("/R").getIntValueAsInt() : 2;
    d.perms = e.getKey("/P").isInteger() ? int(e.getKey("/P").getIntValue()) & (r == 2 ? 0x3C : k_perm_bits) : 0;
    d.meta = e.getKey("/EncryptMetadata").isBool() ? e.getKey("/EncryptMetadata").getBoolValue() : true;
    if (v >= 5) {
        d.cipher = e_CipherAES;
        d.key_length = 32;
    } else if (v == 4) {
        QPDFObjectHandle cfm = e.getKey("/CF").getKey("/StdCF").getKey("/CFM");
        d.cipher = cfm.isName() && cfm.getName() == "/AESV2" ? e_CipherAES : e_CipherRC4;
        d.key_length = 16;
    } else {
        d.cipher = e_CipherRC4;
        d.key_length = v >= 2 && e.getKey("/Length").isInteger() ? e.getKey("/Length").getIntValueAsInt() / 8 : 5;
    }
    return d;
}

QPDF& loaded(void* doc) { return doc_of(doc).q(); }

// The loaded document's /Encrypt dictionary, when `method` (`handler`) encrypts it.
QPDFObjectHandle encrypt_dict_of(void* doc, int method, const std::string& handler)
{
    QPDF& q = loaded(doc);
    if (method_of(q) != method) fail(e_ErrInvalidType, "the document is not encrypted by " + handler + " security handler");
    return encrypt_dict(q);
}

std::string narrow_bytes(const char* s) { return s ? std::string(s) : std::string(); }

// The copy of a handle (the SWIG copy constructors).
template <class T>
void* copy_of(void* other)
{
    return guard<void*>(M_Security, nullptr, [&] { return out(new T(*as<T>(other, "other"))); });
}

// The byte strings of a C# string list (pointers, lengths, count).
std::vector<std::string> strings_of(const char* const* values, const int32_t* lengths, int32_t count)
{
    std::vector<std::string> r;
    for (int32_t i = 0; i < count; ++i) r.emplace_back(values[i], size_t(lengths[i]));
    return r;
}

// The same list as the C# SafeArray_StringArray { int count; char** values; int* lengths; } gives it.
std::vector<std::string> strings_of(void* value)
{
    if (!value) fail_null("value");
    struct Array {
        int32_t count;
        char** values;
        int32_t* lengths;
    };
    const Array* a = static_cast<const Array*>(value);
    return strings_of(a->values, a->lengths, a->count);
}

// The host certificate callback's key for an envelope ("" when it gives none).
std::string host_key(SecurityCallbackFns& f, const std::string& envelope)
{
    if (!f.get_key || f.released) return std::string();
    char* k = f.get_key(envelope.data(), int32_t(envelope.size()));
    std::string key = k ? std::string(k) : std::string();
    std::free(k);
    return key;
}

// ---------------------------------------------------------------- DRM, custom and RMS handlers
// DRM: the standard handler's encryption (RC4/AES) with the host's initial key as password;
// qpdf writes it and an incremental update then redefines the /Encrypt object with the DRM
// filter and its entries. Opening puts it back in /Standard form the same way for qpdf.
// Custom and RMS: the host's EncryptData/DecryptData (or, when its context names a cipher,
// the engine's RC4/AES under the key it gives) run on every string and stream of the file
// the stand-in writes itself (object numbers kept, as the data keys depend on them); the
// /Encrypt dictionary carries the filter, the sub-filter and the handler's entries
// (/EncryptInfo; RMS: /PublishingLicense, /ServerEULList, /MicrosoftIRMVersion). Opened,
// the document keeps that dictionary in its trailer, /P as the host's callback answers.

const char* const k_drm_filter = "EvviriaDRM";
const char* const k_rms_filter = "MicrosoftIRMServices";

// Entries a handler writes itself; the others of a DRM dictionary are its DRM values.
bool reserved_key(const std::string& k)
{
    static const std::set<std::string> r = {"/Filter", "/SubFilter", "/V", "/R", "/O", "/U", "/OE", "/UE", "/P", "/Perms",
                                            "/Length", "/CF", "/StmF", "/StrF", "/EFF", "/EncryptMetadata", "/Recipients"};
    return r.count(k) != 0;
}

std::string name_of(QPDFObjectHandle h) { return h.isName() ? h.getName().substr(1) : std::string(); }

// What the host's CreateContext gets: the custom handler's /EncryptInfo, RMS's license.
std::string encrypt_info_of(QPDFObjectHandle e)
{
    QPDFObjectHandle i = e.getKey("/EncryptInfo").isString() ? e.getKey("/EncryptInfo") : e.getKey("/PublishingLicense");
    return i.isString() ? i.getUTF8Value() : std::string();
}

std::string take16(char16_t* s)
{
    std::string r = utf8(s);
    std::free(s);
    return r;
}

// Filter, sub-filter and the handler's entries onto an /Encrypt dictionary.
void put_handler_entries(QPDFObjectHandle e, const HandlerCore& h)
{
    e.replaceKey("/Filter", QPDFObjectHandle::newName("/" + h.filter));
    if (!h.sub_filter.empty()) e.replaceKey("/SubFilter", QPDFObjectHandle::newName("/" + h.sub_filter));
    for (const auto& kv : h.entries) e.replaceKey(kv.first, QPDFObjectHandle::parse(kv.second));
}

// The handler a loaded document is encrypted with, read from its /Encrypt dictionary.
HandlerCore handler_of(QPDF& q, const std::string& password = "")
{
    HandlerCore h;
    QPDFObjectHandle e = encrypt_dict(q);
    h.method = method_of(q);
    h.initialized = h.method != e_EncryptNone;
    if (!h.initialized) return h;
    h.std = std_data_of(e);
    h.user = h.owner = q.getTrimmedUserPassword();  // DRM: the initial key it was opened with
    if (h.method == e_EncryptPassword && q.ownerPasswordMatched()) {  // opened as owner; AES-256 recovers no user password
        h.owner = password;
        if (h.std.key_length == 32) h.user = password;
    } else if (h.method == e_EncryptPassword) {  // opened as user: no owner password is recovered, none opens it as owner
        unsigned char r[16];
        QUtil::initializeWithRandomBytes(r, sizeof r);
        h.owner = QUtil::hex_encode(std::string(reinterpret_cast<char*>(r), sizeof r));
    }
    h.filter = name_of(e.getKey("/Filter"));
    h.sub_filter = name_of(e.getKey("/SubFilter"));
    h.info = encrypt_info_of(e);
    for (const std::string& k : e.getKeys())
        if (!reserved_key(k)) h.entries[k] = e.getKey(k).unparse();
    std::lock_guard<std::mutex> lock(g_mu);
    auto it = registry().find(h.filter);
    if (it != registry().end()) h.cb = it->second.fns;
    return h;
}


// The DRM dictionary in place of the standard one qpdf wrote.
void drm_rewrite(std::string& bytes, const HandlerCore& h)
{
    RawEncrypt r;
    if (!find_raw_encrypt(bytes, r)) fail(e_ErrUnknown, "the written document has no encryption dictionary");
    QPDFObjectHandle e = QPDFObjectHandle::parse(r.text);
    put_handler_entries(e, h);
    append_update(bytes, {{QPDFObjGen(r.id, r.gen), e.unparse()}});
}

using Crypt = std::function<std::string(int id, int gen, const std::string& data)>;

void crypt_strings(QPDFObjectHandle h, int id, int gen, const Crypt& f)
{
    auto one = [&](QPDFObjectHandle v, const std::function<void(QPDFObjectHandle)>& put) {
        if (v.isIndirect()) return;
        if (v.isString())
            put(QPDFObjectHandle::newString(f(id, gen, v.getStringValue())));
        else
            crypt_strings(v, id, gen, f);
    };
    if (h.isDictionary())
        for (const std::string& k : h.getKeys()) one(h.getKey(k), [&](QPDFObjectHandle n) { h.replaceKey(k, n); });
    else if (h.isArray())
        for (int i = 0; i < h.getArrayNItems(); ++i) one(h.getArrayItem(i), [&](QPDFObjectHandle n) { h.setArrayItem(i, n); });
}

// Every string and stream of `q` through `f` with its object's numbers (not the /Encrypt
// dictionary `skip`, cross-reference streams, nor the metadata unless it is encrypted).
void crypt_objects(QPDF& q, QPDFObjGen skip, bool meta, const Crypt& f)
{
    for (QPDFObjectHandle o : q.getAllObjects()) {
        QPDFObjGen og = o.getObjGen();
        if (og == skip) continue;
        int id = og.getObj(), gen = og.getGen();
        if (o.isString()) {
            q.replaceObject(og, QPDFObjectHandle::newString(f(id, gen, o.getStringValue())));
            continue;
        }
        if (!o.isStream()) {
            crypt_strings(o, id, gen, f);
            continue;
        }
        QPDFObjectHandle d = o.getDict();
        std::string type = name_of(d.getKey("/Type"));
        if (type == "XRef") continue;
        crypt_strings(d, id, gen, f);
        if (!meta && type == "Metadata") continue;
        std::shared_ptr<Buffer> raw = o.getRawStreamData();
        std::string data(reinterpret_cast<const char*>(raw->getBuffer()), raw->getSize());
        o.replaceStreamData(f(id, gen, data), d.getKey("/Filter"), d.getKey("/DecodeParms"));
    }
}

// `q` as a file whose objects keep their numbers, with `encrypt` as its /Encrypt dictionary.
std::string write_objects(QPDF& q, const std::string& encrypt)
{
    std::string s = "%PDF-" + q.getPDFVersion() + "\n%\xbf\xf7\xa2\xfe\n";
    std::map<int, std::pair<size_t, int>> at;
    int last = 0;
    for (QPDFObjectHandle o : q.getAllObjects()) {
        QPDFObjGen og = o.getObjGen();
        at[og.getObj()] = {s.size(), og.getGen()};
        last = std::max(last, og.getObj());
        s += std::to_string(og.getObj()) + " " + std::to_string(og.getGen()) + " obj\n" + object_body(o) + "\nendobj\n";
    }
    int enc = last + 1;
    at[enc] = {s.size(), 0};
    s += std::to_string(enc) + " 0 obj\n" + encrypt + "\nendobj\n";
    size_t xref = s.size();
    s += "xref\n0 " + std::to_string(enc + 1) + "\n";
    char line[32];
    for (int i = 0; i <= enc; ++i) {
        auto it = at.find(i);
        if (it == at.end()) {
            s += "0000000000 65535 f \n";
            continue;
        }
        std::snprintf(line, sizeof line, "%010zu %05d n \n", it->second.first, it->second.second);
        s += line;
    }
    QPDFObjectHandle t = q.getTrailer().shallowCopy();
    t.removeKey("/Prev");
    t.removeKey("/XRefStm");
    t.replaceKey("/Size", QPDFObjectHandle::newInteger(enc + 1));
    std::string ts = t.unparse();
    return s + "trailer\n" + ts.substr(0, ts.rfind(">>")) + "/Encrypt " + std::to_string(enc) + " 0 R >>\nstartxref\n" +
           std::to_string(xref) + "\n%%EOF\n";
}

unsigned char* bytes_of(std::string& s) { return reinterpret_cast<unsigned char*>(&s[0]); }

// The engine's own RC4 or AES-CBC under `key` (a key per object, as PDF's algorithm 1 makes it).
std::string cipher_data(bool encrypt, int cipher, const std::string& key, int id, int gen, std::string data)
{
    bool aes = cipher == e_CipherAES;
    std::string k = QPDF::compute_data_key(key, id, gen, aes, key.size() == 32 ? 5 : 4, key.size() == 32 ? 6 : 4);
    auto c = QPDFCryptoProvider::getImpl();
    if (!aes) {
        c->RC4_init(bytes_of(k), int(k.size()));
        c->RC4_process(bytes_of(data), data.size());
        c->RC4_finalize();
        return data;
    }
    std::string iv(16, '\0'), out;
    if (encrypt) {
        c->provideRandomData(bytes_of(iv), 16);
        data.append(16 - data.size() % 16, char(16 - data.size() % 16));
        out = iv;
    } else {
        if (data.size() < 32 || data.size() % 16) fail(e_ErrSecurityHandler, "object " + std::to_string(id) + " is no AES data");
        iv = data.substr(0, 16);
        data.erase(0, 16);
    }
    c->rijndael_init(encrypt, bytes_of(k), k.size(), true, bytes_of(iv));
    std::string block(16, '\0');
    for (size_t i = 0; i < data.size(); i += 16) {
        c->rijndael_process(bytes_of(data) + i, bytes_of(block));
        out += block;
    }
    c->rijndael_finalize();
    size_t pad = encrypt ? 0 : size_t(static_cast<unsigned char>(out.back()));
    if (pad > 16 || pad > out.size()) fail(e_ErrSecurityHandler, "the key does not decrypt object " + std::to_string(id));
    out.resize(out.size() - pad);
    return out;
}

// A context of the host's callback, released when done. Its cipher decides who encrypts:
// none, the host's EncryptData/DecryptData; RC4 or AES, the engine with the host's key.
struct HostContext {
    SecurityCallbackFns& f;
    void* context = nullptr;
    int cipher = e_CipherNone;
    std::string key;
    HostContext(SecurityCallbackFns& fns, const std::string& filter, const std::string& sub_filter, const std::string& info)
        : f(fns)
    {
        if (f.create_context && !f.released)
            context = f.create_context(utf16(filter).c_str(), utf16(sub_filter).c_str(), utf16(info).c_str());
        if (!context) fail(e_ErrSecurityHandler, "the security callback gave no context for filter " + filter);
        cipher = f.get_cipher(context);
        if (cipher != e_CipherNone) key = take16(f.get_encrypt_key(context));
        if (cipher != e_CipherNone && key.empty()) {
            f.release_context(context);
            fail(e_ErrSecurityHandler, "the security callback gave no encryption key");
        }
    }
    ~HostContext()
    {
        if (f.release_context) f.release_context(context);
    }
    std::string encrypt(int id, int gen, const std::string& data)
    {
        if (cipher != e_CipherNone) return cipher_data(true, cipher, key, id, gen, data);
        int32_t n = f.get_encrypted_size(context, id, gen, data.data(), int32_t(data.size()));
        std::string out(size_t(std::max(n, 0)), '\0');
        if (n < 0 || !f.encrypt_data(context, id, gen, data.data(), int32_t(data.size()), &out[0], n))
            fail(e_ErrSecurityHandler, "the security callback did not encrypt object " + std::to_string(id));
        return out;
    }
    std::string decrypt(int id, int gen, const std::string& data)
    {
        if (cipher != e_CipherNone) return cipher_data(false, cipher, key, id, gen, data);
        int32_t cap = std::max(f.get_decrypted_size(context, int32_t(data.size())), 0);
        std::string out(size_t(cap), '\0');
        void* decryptor = f.start_decryptor(context, id, gen);
        if (!decryptor) fail(e_ErrSecurityHandler, "the security callback gave no decryptor for object " + std::to_string(id));
        int32_t n = f.decrypt_data(decryptor, data.data(), int32_t(data.size()), &out[0], cap);
        int32_t k = std::min(std::max(n, 0), cap);
        int32_t m = f.finish_decryptor(decryptor, &out[0] + k, cap - k);
        if (n < 0 || m < 0 || int64_t(n) + m > cap)
            fail(e_ErrSecurityHandler, "the security callback's data of object " + std::to_string(id) + " exceeds its decrypted size");
        out.resize(size_t(n + m));
        return out;
    }
};

// The custom or RMS handler's document: the bytes qpdf wrote, every string and stream
// encrypted by the host's callback.
std::string host_write(const std::string& bytes, const HandlerCore& h)
{
    if (!h.cb) fail(e_ErrSecurityHandler, "no security callback is registered for filter " + h.filter);
    QPDF r;
    r.setSuppressWarnings(true);
    r.processMemoryFile("written document", bytes.data(), bytes.size());
    {
        HostContext c(*h.cb, h.filter, h.sub_filter, h.info);
        crypt_objects(r, QPDFObjGen(), h.std.meta, [&](int id, int gen, const std::string& d) { return c.encrypt(id, gen, d); });
    }
    QPDFObjectHandle e = QPDFObjectHandle::newDictionary();
    put_handler_entries(e, h);
    e.replaceKey("/P", QPDFObjectHandle::newInteger(-4));
    e.replaceKey("/EncryptMetadata", QPDFObjectHandle::newBool(h.std.meta));
    return write_objects(r, e.unparse());
}

void process_bytes(QPDF& q, const std::string& bytes, const std::string& password)
{
    Buffer* buf = new Buffer(bytes.size());
    std::memcpy(buf->getBuffer(), bytes.data(), bytes.size());
    q.processInputSource(std::make_shared<BufferInputSource>("encrypted document", buf, true), password.c_str());
}

// Open a custom or RMS document through the host's callback: qpdf reads it with the
// trailer's /Encrypt blanked out, then every string and stream is decrypted by the host.
void open_host(QPDF& q, std::string& bytes, const RawEncrypt& r, SecurityCallbackFns& f)
{
    QPDFObjectHandle e = QPDFObjectHandle::parse(r.text);
    HostContext c(f, r.filter.substr(1), r.sub_filter.empty() ? "" : r.sub_filter.substr(1), encrypt_info_of(e));
    int p = e.getKey("/P").isInteger() ? int(e.getKey("/P").getIntValue()) : -4;
    p = f.is_owner && f.is_owner(c.context) ? -4 : f.get_user_permissions ? f.get_user_permissions(c.context, p) : p;
    size_t k = bytes.find("/Encrypt", bytes.rfind("trailer"));
    size_t end = k == std::string::npos ? k : bytes.find('R', k);
    if (end == std::string::npos) fail(e_ErrFormat, "the trailer has no /Encrypt reference");
    bytes.replace(k, end + 1 - k, std::string(end + 1 - k, ' '));
    process_bytes(q, bytes, "");
    crypt_objects(q, QPDFObjGen(r.id, r.gen), r.meta, [&](int id, int gen, const std::string& d) { return c.decrypt(id, gen, d); });
    QPDFObjectHandle kept = q.getObjectByID(r.id, r.gen);
    kept.replaceKey("/P", QPDFObjectHandle::newInteger(p));
    q.getTrailer().replaceKey("/Encrypt", kept);
}

// Open a DRM document: the host's callback gives the file ID (the document's must match),
// the cipher and key length (the document's), the initial key (qpdf's password check) and
// the user's permissions.
void open_drm(QPDF& q, std::string& bytes, const RawEncrypt& r, SecurityCallbackFns& f)
{
    QPDFObjectHandle e = QPDFObjectHandle::parse(r.text);
    std::u16string sub = utf16(r.sub_filter.empty() ? "" : r.sub_filter.substr(1));
    QPDFObjectHandle id = e.getKey("/FileID");
    if (!f.drm_file_id || !id.isString() || take16(f.drm_file_id(sub.c_str())) != id.getUTF8Value())
        fail(e_ErrSecurityHandler, "the DRM callback's file ID is not the document's");
    StdData d = std_data_of(e);
    if (f.drm_cipher(sub.c_str()) != d.cipher || f.drm_key_length(sub.c_str()) != d.key_length)
        fail(e_ErrSecurityHandler, "the DRM callback's cipher or key length is not the document's");
    std::string key = take16(f.drm_initial_key(sub.c_str()));
    e.replaceKey("/Filter", QPDFObjectHandle::newName("/Standard"));
    append_update(bytes, {{QPDFObjGen(r.id, r.gen), e.unparse()}});
    try {
        process_bytes(q, bytes, key);
    } catch (const QPDFExc& x) {
        if (x.getErrorCode() == qpdf_e_password) fail(e_ErrSecurityHandler, "the DRM callback's initial key does not open the document");
        throw;
    }
    QPDFObjectHandle kept = encrypt_dict(q);
    kept.replaceKey("/Filter", QPDFObjectHandle::newName(r.filter));
    kept.replaceKey("/P", QPDFObjectHandle::newInteger(f.drm_is_owner(sub.c_str()) ? -4 : f.drm_user_permissions(sub.c_str())));
}

// What security_after_write finishes for a DRM, custom or RMS handler (same thread).
struct HostPlan {
    bool active = false;
    HandlerCore h;
};
thread_local HostPlan t_host;

void plan_handler(QPDFWriter& w, const HandlerCore& h)
{
    if (h.method == e_EncryptPassword) {
        apply_standard(w, h);
    } else if (h.method == e_EncryptCertificate) {
        plan_certificate(w, sha256(h.cert_key), h.cert.envelopes, h.cert.meta);
    } else {
        w.setObjectStreamMode(qpdf_o_disable);  // a classic cross-reference table, every object on its own
        if (h.method == e_EncryptEvviriaDRM)
            apply_standard(w, h);
        else
            w.setPreserveEncryption(false);
        t_host.active = true;
        t_host.h = h;
    }
}

// SetAES256ModifyFlags: an AES-256 document saved again with AES-256 keeps what the flags leave
// out: its permissions (0x1 unset) and its passwords, file key and all (0x2 unset). False when
// the flags do not apply.
bool keep_aes256(QPDF& q, QPDFWriter& w, HandlerCore h)
{
    StdData cur = method_of(q) == e_EncryptPassword ? std_data_of(encrypt_dict(q)) : StdData();
    if (!h.modify_flags || h.method != e_EncryptPassword || h.std.key_length != 32 || cur.key_length != 32) return false;
    if (!(h.modify_flags & 0x1)) h.std.perms = cur.perms;
    if (h.modify_flags & 0x2) {
        apply_standard(w, h);
        return true;
    }
    QPDFObjectHandle e = encrypt_dict(q);
    int p = h.modify_flags & 0x1 ? int(0xFFFFF0C0u | uint32_t(h.std.perms & k_perm_bits)) : e.getKey("/P").getIntValueAsInt();
    std::string key = q.getEncryptionKey();
    std::shared_ptr<QPDF> t = key_template(key, h.std.meta, perms_block(key, p, h.std.meta));
    for (const char* k : {"/O", "/U", "/OE", "/UE"}) encrypt_dict(*t).replaceKey(k, QPDFObjectHandle::newString(e.getKey(k).getStringValue()));
    encrypt_dict(*t).replaceKey("/P", QPDFObjectHandle::newInteger(p));
    w.copyEncryptionParameters(*t);
    return true;
}

}  // namespace

std::string object_body(QPDFObjectHandle o)
{
    if (!o.isStream()) return o.unparseResolved();
    std::shared_ptr<Buffer> raw = o.getRawStreamData();
    QPDFObjectHandle d = o.getDict();
    d.replaceKey("/Length", QPDFObjectHandle::newInteger(int64_t(raw->getSize())));
    return d.unparse() + "\nstream\n" + std::string(reinterpret_cast<const char*>(raw->getBuffer()), raw->getSize()) + "\nendstream";
}

std::map<QPDFObjGen, size_t> append_update(std::string& bytes, const std::map<QPDFObjGen, std::string>& bodies, std::string entries)
{
    size_t sx = bytes.rfind("startxref");
    if (entries.empty()) {
        size_t t = bytes.rfind("trailer");
        size_t b = t == std::string::npos ? t : bytes.find("<<", t);
        size_t e = sx == std::string::npos ? sx : bytes.rfind(">>", sx);
        if (b == std::string::npos || e == std::string::npos || e < b) fail(e_ErrFormat, "the document has no trailer");
        // The trailer's entries as they are written (their references resolve in no document here).
        entries = std::regex_replace(bytes.substr(b + 2, e - b - 2), std::regex("/Prev\\s+\\d+"), "");
    }
    if (sx == std::string::npos) fail(e_ErrFormat, "the document has no startxref");
    std::string xref = "xref\n";
    std::map<QPDFObjGen, size_t> at;
    if (bytes.back() != '\n') bytes += '\n';
    for (const auto& b : bodies) {
        char line[64];
        std::snprintf(line, sizeof line, "%d 1\n%010zu %05d n \n", b.first.getObj(), bytes.size(), b.first.getGen());
        xref += line;
        at[b.first] = bytes.size();
        bytes += std::to_string(b.first.getObj()) + " " + std::to_string(b.first.getGen()) + " obj\n" + b.second + "\nendobj\n";
    }
    std::string x = std::to_string(bytes.size());
    bytes += xref + "trailer\n<< /Prev " + std::to_string(std::stoll(bytes.substr(sx + 9))) + " " + entries + " >>\nstartxref\n" + x + "\n%%EOF\n";
    return at;
}

std::string source_bytes(DocCore& d)
{
    switch (d.source) {
    case DocCore::Source::New:
        return std::string();
    case DocCore::Source::Path: {
        std::ifstream f(d.path, std::ios::binary);
        if (!f) fail(e_ErrFile, "cannot open '" + d.path + "'");
        return std::string(std::istreambuf_iterator<char>(f), std::istreambuf_iterator<char>());
    }
    case DocCore::Source::Memory:
        return *d.memory;
    case DocCore::Source::Reader: {
        std::shared_ptr<InputSource> in = reader_input(d.reader);
        in->seek(0, SEEK_END);
        std::string s(size_t(in->tell()), '\0');
        in->seek(0, SEEK_SET);
        s.resize(in->read(&s[0], s.size()));
        return s;
    }
    }
    return std::string();
}

// ---------------------------------------------------------------- hooks

void security_before_write(QPDF& q, QPDFWriter& w)
{
    t_plan = CertPlan();
    t_host = HostPlan();
    Pending p;
    if (get_pending(q, p)) {
        if (p.remove)
            w.setPreserveEncryption(false);
        else if (!keep_aes256(q, w, p.h))
            plan_handler(w, p.h);
        return;
    }
    int m = method_of(q);
    if (m == e_EncryptEvviriaDRM || m == e_EncryptCustom || m == e_EncryptRMS) plan_handler(w, handler_of(q));
    if (method_of(q) == e_EncryptCertificate) {  // keep a certificate-encrypted document so
        QPDFObjectHandle e = encrypt_dict(q);
        std::vector<std::string> envelopes;
        QPDFObjectHandle rec = e.getKey("/Recipients");
        for (int i = 0; rec.isArray() && i < rec.getArrayNItems(); ++i) envelopes.push_back(rec.getArrayItem(i).getStringValue());
        bool meta = e.getKey("/EncryptMetadata").isBool() ? e.getKey("/EncryptMetadata").getBoolValue() : true;
        plan_certificate(w, q.getEncryptionKey(), envelopes, meta);
    }
}

void security_after_write(QPDF& /*q*/, std::string& bytes)
{
    if (t_host.active) {
        HandlerCore h = t_host.h;
        t_host = HostPlan();
        if (h.method == e_EncryptEvviriaDRM)
            drm_rewrite(bytes, h);
        else
            bytes = host_write(bytes, h);
        return;
    }
    if (!t_plan.active) return;
    CertPlan plan = t_plan;
    t_plan = CertPlan();
    QPDF r;
    r.setSuppressWarnings(true);
    r.setPasswordIsHexKey(true);
    r.processMemoryFile("written document", bytes.data(), bytes.size(), QUtil::hex_encode(plan.key).c_str());
    QPDFObjGen og = encrypt_dict(r).getObjGen();
    size_t at = size_t(r.getXRefTable()[og].getOffset());
    size_t b = bytes.find("<<", at);
    size_t e = b == std::string::npos ? b : bytes.find("endobj", b);
    if (e == std::string::npos || e - b < plan.dict.size() + 1)
        fail(e_ErrUnknown, "no room for the certificate encryption dictionary");
    std::string room = plan.dict + std::string(e - b - plan.dict.size(), ' ');
    room.back() = '\n';
    bytes.replace(b, e - b, room);
}

bool security_open(DocCore& d, QPDF& q, const std::string& /*password*/)
{
    if (d.source == DocCore::Source::New) return false;
    {
        std::lock_guard<std::mutex> lock(g_mu);
        if (registry().empty()) return false;
    }
    std::string bytes = source_bytes(d);
    RawEncrypt r;
    if (!find_raw_encrypt(bytes, r) || r.filter == "/Standard") return false;
    std::string filter = r.filter.substr(1);
    Registered cb{};
    {
        std::lock_guard<std::mutex> lock(g_mu);
        auto it = registry().find(filter);
        if (it == registry().end()) return false;  // qpdf answers: unsupported filter
        cb = it->second;
    }
    if (cb.method == e_EncryptCustom || cb.method == e_EncryptRMS) {
        open_host(q, bytes, r, *cb.fns);
        return true;
    }
    if (cb.method == e_EncryptEvviriaDRM && method_of_filter(r.filter) == e_EncryptEvviriaDRM) {
        open_drm(q, bytes, r, *cb.fns);
        return true;
    }
    if (cb.method != e_EncryptCertificate || method_of_filter(r.filter) != e_EncryptCertificate)
        fail(e_ErrUnsupported, "the security handler of filter " + filter + " is not supported");
    std::string key;
    for (const std::string& env : r.recipients) {
        std::string answer = host_key(*cb.fns, env);
        if (answer.empty()) continue;
        std::string file_key = sha256(answer);
        if (perms_match(file_key, r.perms)) {
            key = file_key;
            break;
        }
    }
    if (key.empty()) fail(e_ErrSecurityHandler, "the security callback gave no key that opens the document");
    std::string dict = standard_dict(r.meta, r.perms);
    if (dict.size() + 1 > r.end - r.begin) fail(e_ErrFormat, "the encryption dictionary is too short");
    bytes.replace(r.begin, r.end - r.begin, dict + std::string(r.end - r.begin - dict.size(), ' '));
    Buffer* buf = new Buffer(bytes.size());
    std::memcpy(buf->getBuffer(), bytes.data(), bytes.size());
    q.setPasswordIsHexKey(true);
    q.processInputSource(std::make_shared<BufferInputSource>("certificate-encrypted document", buf, true),
                         QUtil::hex_encode(key).c_str());
    // The document keeps its certificate dictionary (read by GetEncryptionType and saves).
    QPDFObjectHandle e = encrypt_dict(q);
    e.replaceKey("/Filter", QPDFObjectHandle::newName(r.filter));
    if (!r.sub_filter.empty()) e.replaceKey("/SubFilter", QPDFObjectHandle::newName(r.sub_filter));
    QPDFObjectHandle rec = QPDFObjectHandle::newArray();
    for (const std::string& env : r.recipients) rec.appendItem(QPDFObjectHandle::newString(env));
    e.replaceKey("/Recipients", rec);
    return true;
}

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- StdEncryptData

EV_API void* new_StdEncryptData__SWIG_0(int32_t is_encrypt_metadata, int32_t user_permissions, int32_t cipher, int32_t key_length)
{
    return quiet<void*>(nullptr, [&] {
        auto* h = new StdEncryptDataHandle;
        h->d.meta = is_encrypt_metadata != 0;
        h->d.perms = user_permissions;
        h->d.cipher = cipher;
        h->d.key_length = key_length;
        return out(h);
    });
}

EV_API int32_t StdEncryptData_user_permissions_get(void* self)
{
    return quiet<int32_t>(0, [&] { return as<StdEncryptDataHandle>(self)->d.perms; });
}

EV_API int32_t StdEncryptData_cipher_get(void* self)
{
    return quiet<int32_t>(0, [&] { return as<StdEncryptDataHandle>(self)->d.cipher; });
}

EV_API int32_t StdEncryptData_key_length_get(void* self)
{
    return quiet<int32_t>(0, [&] { return as<StdEncryptDataHandle>(self)->d.key_length; });
}

EV_API void delete_StdEncryptData(void* p) { destroy(p); }

// ---------------------------------------------------------------- security handlers

EV_API void* new_StdSecurityHandler__SWIG_0()
{
    return quiet<void*>(nullptr, [] {
        auto* h = new SecurityHandlerHandle;
        h->h.method = e_EncryptPassword;
        return out(h);
    });
}

namespace {

// Initialize and InitializeW (passwords as bytes or UTF-8).
int32_t initialize_std(void* self, void* encrypt_data, const std::string& user, const std::string& owner)
{
    return guard<int32_t>(M_Security, 0, [&] {
        HandlerCore& h = as<SecurityHandlerHandle>(self)->h;
        const StdData& d = as<StdEncryptDataHandle>(encrypt_data, "encrypt_data")->d;
        if (!valid_std(d) || (user.empty() && owner.empty())) return 0;
        h.method = e_EncryptPassword;
        h.std = d;
        h.user = user;
        h.owner = owner.empty() ? user : owner;
        h.initialized = true;
        return 1;
    });
}

}  // namespace

EV_API int32_t StdSecurityHandler_InitializeW(void* self, void* encrypt_data, const char16_t* user_password, const char16_t* owner_password)
{
    return initialize_std(self, encrypt_data, utf8(user_password), utf8(owner_password));
}

EV_API int32_t StdSecurityHandler_Initialize(void* self, void* encrypt_data, const char* user_password, const char* owner_password)
{
    return initialize_std(self, encrypt_data, narrow(user_password), narrow(owner_password));
}

EV_API void* new_CertificateSecurityHandler__SWIG_0()
{
    return quiet<void*>(nullptr, [] {
        auto* h = new SecurityHandlerHandle;
        h->h.method = e_EncryptCertificate;
        return out(h);
    });
}

EV_API int32_t CertificateSecurityHandler_Initialize(void* self, void* encrypt_data, const char* encrypt_key)
{
    return guard<int32_t>(M_Security, 0, [&] {
        HandlerCore& h = as<SecurityHandlerHandle>(self)->h;
        const CertData& d = as<CertEncryptDataHandle>(encrypt_data, "encrypt_data")->d;
        std::string key = narrow_bytes(encrypt_key);
        if (key.empty() || d.cipher != e_CipherAES || d.envelopes.empty()) return 0;
        h.method = e_EncryptCertificate;
        h.cert = d;
        h.cert_key = key;
        h.initialized = true;
        return 1;
    });
}

EV_API int32_t SecurityHandler_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return as<SecurityHandlerHandle>(self)->h.initialized ? 0 : 1; });
}

EV_API int32_t SecurityHandler_GetSecurityType(void* self)
{
    return quiet<int32_t>(0, [&] { return as<SecurityHandlerHandle>(self)->h.method; });
}

EV_API void delete_SecurityHandler(void* p) { destroy(p); }
EV_API void delete_StdSecurityHandler(void* p) { destroy(p); }
EV_API void delete_CertificateSecurityHandler(void* p) { destroy(p); }

// ---------------------------------------------------------------- CertificateEncryptData

EV_API void* new_CertificateEncryptData__SWIG_1()
{
    return quiet<void*>(nullptr, [] { return out(new CertEncryptDataHandle); });
}

EV_API void CertificateEncryptData_cipher_set(void* self, int32_t value)
{
    quiet_void([&] { as<CertEncryptDataHandle>(self)->d.cipher = value; });
}

EV_API void CertificateEncryptData_is_encrypt_metadata_set(void* self, int32_t value)
{
    quiet_void([&] { as<CertEncryptDataHandle>(self)->d.meta = value != 0; });
}

// value: the C# SafeArray_StringArray { int count; char** values; int* lengths; }.
EV_API void CertificateEncryptData_envelopes_set(void* self, void* value)
{
    quiet_void([&] { as<CertEncryptDataHandle>(self)->d.envelopes = strings_of(value); });
}

EV_API void delete_CertificateEncryptData(void* p) { destroy(p); }

// ---------------------------------------------------------------- security callbacks

EV_API void* new_CertificateSecurityCallback()
{
    return quiet<void*>(nullptr, [] {
        auto* h = new SecurityCallbackHandle;
        h->method = e_EncryptCertificate;
        return out(h);
    });
}

EV_API void* CertificateSecurityCallback_SWIGUpcast(void* p) { return p; }

EV_API void CertificateSecurityCallback_director_connect(void* self, void (*release)(), int32_t (*get_type)(),
                                                         char* (*get_key)(const void*, int32_t))
{
    quiet_void([&] {
        SecurityCallbackHandle* h = as<SecurityCallbackHandle>(self);
        h->fns->release = release;
        h->fns->get_type = get_type;
        h->fns->get_key = get_key;
    });
}

EV_API void delete_SecurityCallback(void* p) { destroy(p); }

EV_API int32_t Library_RegisterSecurityCallback(const char16_t* filter, void* callback)
{
    return guard<int32_t>(M_Common, 0, [&] {
        std::string name = utf8(filter);
        if (name.empty()) fail_arg("filter", "the filter name is empty");
        SecurityCallbackHandle* h = as<SecurityCallbackHandle>(callback, "callback");
        int method = h->fns->get_type ? h->fns->get_type() : h->method;  // RMSSecurityCallback is a custom one
        std::shared_ptr<SecurityCallbackFns> old;
        {
            std::lock_guard<std::mutex> lock(g_mu);
            auto it = registry().find(name);
            if (it != registry().end()) old = it->second.fns;
            registry()[name] = Registered{method, h->fns};
        }
        if (old && old != h->fns) old->release_once();
        return 1;
    });
}

EV_API int32_t Library_UnregisterSecurityCallback(const char16_t* filter)
{
    return guard<int32_t>(M_Common, 0, [&] {
        std::shared_ptr<SecurityCallbackFns> old;
        {
            std::lock_guard<std::mutex> lock(g_mu);
            auto it = registry().find(utf8(filter));
            if (it == registry().end()) return 0;
            old = it->second.fns;
            registry().erase(it);
        }
        old->release_once();
        return 1;
    });
}

// ---------------------------------------------------------------- PDFDoc

EV_API int32_t PDFDoc_IsEncrypted(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&]() -> int32_t {
        DocCore& d = doc_of(self);
        if (d.loaded()) return method_of(*d.pdf) != e_EncryptNone ? 1 : 0;
        try {
            return open_source(d, "")->isEncrypted() ? 1 : 0;
        } catch (const QPDFExc& e) {
            RawEncrypt r;
            if (e.getErrorCode() == qpdf_e_password || find_raw_encrypt(source_bytes(d), r)) return 1;
            throw;
        }
    });
}

EV_API int32_t PDFDoc_GetEncryptionType(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&]() -> int32_t {
        DocCore& d = doc_of(self);
        if (d.loaded()) return method_of(*d.pdf);
        try {
            return method_of(*open_source(d, ""));
        } catch (const QPDFExc& e) {
            if (e.getErrorCode() == qpdf_e_password) return e_EncryptPassword;
            RawEncrypt r;
            if (find_raw_encrypt(source_bytes(d), r)) return method_of_filter(r.filter);
            throw;
        }
    });
}

EV_API int32_t PDFDoc_IsCDRM(void* self) { return PDFDoc_GetEncryptionType(self) == e_EncryptCDRM; }

EV_API int32_t PDFDoc_GetPasswordType(void* self)
{
    return guard<int32_t>(M_PDF, e_PwdInvalid, [&]() -> int32_t {
        QPDF& q = loaded(self);
        if (method_of(q) != e_EncryptPassword) return e_PwdNoPassword;
        if (q.ownerPasswordMatched()) return e_PwdOwner;
        return q.userPasswordMatched() ? e_PwdUser : e_PwdInvalid;
    });
}

namespace {
int32_t check_password(void* self, const std::string& password)
{
    return guard<int32_t>(M_PDF, e_PwdInvalid, [&]() -> int32_t {
        std::shared_ptr<QPDF> q = with_password(doc_of(self), password);
        if (!q) return e_PwdInvalid;
        if (method_of(*q) != e_EncryptPassword) return e_PwdNoPassword;
        if (q->ownerPasswordMatched()) return e_PwdOwner;
        return q->userPasswordMatched() ? e_PwdUser : e_PwdInvalid;
    });
}
}  // namespace

EV_API int32_t PDFDoc_CheckPassword__SWIG_0(void* self, const char* password) { return check_password(self, narrow(password)); }
EV_API int32_t PDFDoc_CheckPassword__SWIG_1(void* self, const char16_t* password) { return check_password(self, utf8(password)); }

// The user password that the owner password recovers (revisions 2 to 4); "" for a wrong owner
// password and for AES-256, whose user password cannot be recovered. The wrapper checks no errors.
EV_API char16_t* PDFDoc_GetUserPassword(void* self, const char* owner_password)
{
    try {
        std::shared_ptr<QPDF> q = with_password(doc_of(self), narrow(owner_password));
        int r = 0, p = 0;
        bool recovered = q && method_of(*q) == e_EncryptPassword && q->ownerPasswordMatched() && q->isEncrypted(r, p) && r <= 4;
        return dup_utf16(recovered ? q->getTrimmedUserPassword() : "");
    } catch (...) {
        return dup_utf16("");
    }
}

EV_API void* PDFDoc_GetStdEncryptData(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        QPDF& q = loaded(self);
        if (method_of(q) != e_EncryptPassword)
            fail(e_ErrInvalidType, "the document is not encrypted by the password security handler");
        auto* h = new StdEncryptDataHandle;
        h->d = std_data_of(encrypt_dict(q));
        return out(h);
    });
}

EV_API int32_t PDFDoc_SetSecurityHandler(void* self, void* handler)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        DocCore& d = doc_of(self);
        QPDF& q = d.q();
        const HandlerCore& h = as<SecurityHandlerHandle>(handler, "handler")->h;
        if (!h.initialized) fail_arg("handler", "the security handler is not initialized");
        if (!owner_authority(q)) return 0;
        Pending p;
        p.h = h;
        set_pending(d, p);
        return 1;
    });
}

EV_API int32_t PDFDoc_RemoveSecurity(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] {
        DocCore& d = doc_of(self);
        if (!owner_authority(d.q())) return 0;
        Pending p;
        p.remove = true;
        set_pending(d, p);
        return 1;
    });
}

EV_API int32_t PDFDoc_IsUserPassword__SWIG_0(void* self, const char* password) { return is_password(self, narrow(password), false); }
EV_API int32_t PDFDoc_IsUserPassword__SWIG_1(void* self, const char16_t* password) { return is_password(self, utf8(password), false); }
EV_API int32_t PDFDoc_IsOwnerPassword__SWIG_0(void* self, const char* password) { return is_password(self, narrow(password), true); }
EV_API int32_t PDFDoc_IsOwnerPassword__SWIG_1(void* self, const char16_t* password) { return is_password(self, utf8(password), true); }

EV_API void* PDFDoc_GetCertificateEncryptData(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        QPDFObjectHandle e = encrypt_dict_of(self, e_EncryptCertificate, "the certificate");
        auto* h = new CertEncryptDataHandle;
        h->d.meta = std_data_of(e).meta;
        h->d.cipher = e_CipherAES;  // the stand-in's certificate encryption is AES-256
        QPDFObjectHandle rec = e.getKey("/Recipients");
        for (int i = 0; rec.isArray() && i < rec.getArrayNItems(); ++i) h->d.envelopes.push_back(rec.getArrayItem(i).getStringValue());
        return out(h);
    });
}

EV_API void* PDFDoc_GetSecurityHandler(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        QPDF& q = loaded(self);
        auto* h = new SecurityHandlerHandle;
        Pending p;
        if (get_pending(q, p) && !p.remove)
            h->h = p.h;
        else if (!p.remove)
            h->h = handler_of(q, doc_of(self).password);
        return out(h);
    });
}

// ---------------------------------------------------------------- encrypt data

EV_API void StdEncryptData_is_encrypt_metadata_set(void* self, int32_t value)
{
    quiet_void([&] { as<StdEncryptDataHandle>(self)->d.meta = value != 0; });
}

EV_API int32_t StdEncryptData_is_encrypt_metadata_get(void* self)
{
    return quiet<int32_t>(1, [&] { return as<StdEncryptDataHandle>(self)->d.meta ? 1 : 0; });
}

EV_API void* new_CertificateEncryptData__SWIG_0(int32_t is_encrypt_metadata, int32_t cipher, const char** values, const int32_t* lengths, int32_t count)
{
    return quiet<void*>(nullptr, [&] {
        auto* h = new CertEncryptDataHandle;
        h->d.meta = is_encrypt_metadata != 0;
        h->d.cipher = cipher;
        h->d.envelopes = strings_of(values, lengths, count);
        return out(h);
    });
}

EV_API int32_t CertificateEncryptData_cipher_get(void* self)
{
    return quiet<int32_t>(0, [&] { return as<CertEncryptDataHandle>(self)->d.cipher; });
}

EV_API int32_t CertificateEncryptData_is_encrypt_metadata_get(void* self)
{
    return quiet<int32_t>(1, [&] { return as<CertEncryptDataHandle>(self)->d.meta ? 1 : 0; });
}

EV_API void* CertificateEncryptData_envelopes_get(void* self)
{
    return quiet<void*>(nullptr, [&] {
        CertEncryptDataHandle* h = as<CertEncryptDataHandle>(self);
        return h->envelopes.of(h->d.envelopes);
    });
}

EV_API void* new_CustomEncryptData__SWIG_0(int32_t is_encrypt_metadata, const char16_t* filter, const char16_t* sub_filter)
{
    return quiet<void*>(nullptr, [&] {
        auto* h = new CustomEncryptDataHandle;
        h->meta = is_encrypt_metadata != 0;
        h->filter = utf8(filter);
        h->sub_filter = utf8(sub_filter);
        return out(h);
    });
}

EV_API int32_t CustomEncryptData_is_encrypt_metadata_get(void* self)
{
    return quiet<int32_t>(1, [&] { return as<CustomEncryptDataHandle>(self)->meta ? 1 : 0; });
}

EV_API char16_t* CustomEncryptData_filter_get(void* self)
{
    return quiet<char16_t*>(nullptr, [&] { return dup_utf16(as<CustomEncryptDataHandle>(self)->filter); });
}

EV_API char16_t* CustomEncryptData_sub_filter_get(void* self)
{
    return quiet<char16_t*>(nullptr, [&] { return dup_utf16(as<CustomEncryptDataHandle>(self)->sub_filter); });
}

EV_API void* PDFDoc_GetCustomEncryptData(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        QPDFObjectHandle e = encrypt_dict_of(self, e_EncryptCustom, "a custom");
        auto* h = new CustomEncryptDataHandle;
        h->meta = std_data_of(e).meta;
        h->filter = name_of(e.getKey("/Filter"));
        h->sub_filter = name_of(e.getKey("/SubFilter"));
        return out(h);
    });
}

EV_API void delete_CustomEncryptData(void* p) { destroy(p); }

EV_API void* new_DRMEncryptData__SWIG_0(int32_t is_encrypt_metadata, const char16_t* sub_filter, int32_t cipher, int32_t key_length,
                                        int32_t is_owner, int32_t user_permissions)
{
    return quiet<void*>(nullptr, [&] {
        auto* h = new DrmEncryptDataHandle;
        h->d = DrmData{is_encrypt_metadata != 0, utf8(sub_filter), cipher, key_length, is_owner != 0, user_permissions};
        return out(h);
    });
}

EV_API void* new_DRMEncryptData__SWIG_1()
{
    return quiet<void*>(nullptr, [] { return out(new DrmEncryptDataHandle); });
}

EV_API void* new_DRMEncryptData__SWIG_2(void* other) { return copy_of<DrmEncryptDataHandle>(other); }

EV_API void delete_DRMEncryptData(void* p) { destroy(p); }

// A DRM document's values as it was opened: /P is -4 for the owner (open_drm).
EV_API void* PDFDoc_GetDRMEncryptData(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        QPDFObjectHandle e = encrypt_dict_of(self, e_EncryptEvviriaDRM, "the DRM");
        StdData d = std_data_of(e);
        auto* h = new DrmEncryptDataHandle;
        h->d = DrmData{d.meta, name_of(e.getKey("/SubFilter")), d.cipher, d.key_length, e.getKey("/P").isInteger() && e.getKey("/P").getIntValue() == -4, d.perms};
        return out(h);
    });
}

EV_API void* new_RMSEncryptData__SWIG_0(int32_t is_encrypt_metadata, const char16_t* publish_license, const char** values,
                                        const int32_t* lengths, int32_t count, float irm_version)
{
    return quiet<void*>(nullptr, [&] {
        auto* h = new RmsEncryptDataHandle;
        h->meta = is_encrypt_metadata != 0;
        h->license = utf8(publish_license);
        h->euls = strings_of(values, lengths, count);
        h->version = irm_version;
        return out(h);
    });
}

EV_API int32_t RMSEncryptData_is_encrypt_metadata_get(void* self)
{
    return quiet<int32_t>(1, [&] { return as<RmsEncryptDataHandle>(self)->meta ? 1 : 0; });
}

EV_API char16_t* RMSEncryptData_publish_license_get(void* self)
{
    return quiet<char16_t*>(nullptr, [&] { return dup_utf16(as<RmsEncryptDataHandle>(self)->license); });
}

EV_API void* RMSEncryptData_server_eul_list_get(void* self)
{
    return quiet<void*>(nullptr, [&] {
        RmsEncryptDataHandle* h = as<RmsEncryptDataHandle>(self);
        return h->eul_array.of(h->euls);
    });
}

EV_API float RMSEncryptData_irm_version_get(void* self)
{
    return quiet<float>(0, [&] { return as<RmsEncryptDataHandle>(self)->version; });
}

EV_API void* PDFDoc_GetRMSEncryptData(void* self)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        QPDFObjectHandle e = encrypt_dict_of(self, e_EncryptRMS, "the RMS");
        auto* h = new RmsEncryptDataHandle;
        h->meta = std_data_of(e).meta;
        h->license = encrypt_info_of(e);
        QPDFObjectHandle euls = e.getKey("/ServerEULList");
        for (int i = 0; euls.isArray() && i < euls.getArrayNItems(); ++i) h->euls.push_back(euls.getArrayItem(i).getStringValue());
        h->version = e.getKey("/MicrosoftIRMVersion").isNumber() ? float(e.getKey("/MicrosoftIRMVersion").getNumericValue()) : 0;
        return out(h);
    });
}

EV_API void delete_RMSEncryptData(void* p) { destroy(p); }

// ---------------------------------------------------------------- DRM, custom and RMS handlers

namespace {

void* new_handler(int method)
{
    auto* h = new SecurityHandlerHandle;
    h->h.method = method;
    return out(h);
}

std::shared_ptr<SecurityCallbackFns> callback_fns(void* callback)
{
    return as<SecurityCallbackHandle>(callback, "callback")->fns;
}

}  // namespace

EV_API void* new_CustomSecurityHandler__SWIG_0() { return quiet<void*>(nullptr, [] { return new_handler(e_EncryptCustom); }); }
EV_API void* new_CustomSecurityHandler__SWIG_1(void* other) { return copy_of<SecurityHandlerHandle>(other); }

EV_API int32_t CustomSecurityHandler_Initialize(void* self, void* encrypt_data, void* callback, const char16_t* encrypt_info)
{
    return guard<int32_t>(M_Security, 0, [&] {
        HandlerCore& h = as<SecurityHandlerHandle>(self)->h;
        const CustomEncryptDataHandle* d = as<CustomEncryptDataHandle>(encrypt_data, "encrypt_data");
        std::shared_ptr<SecurityCallbackFns> cb = callback_fns(callback);
        if (d->filter.empty()) return 0;
        h.method = e_EncryptCustom;
        h.std.meta = d->meta;
        h.filter = d->filter;
        h.sub_filter = d->sub_filter;
        h.info = utf8(encrypt_info);
        h.entries["/EncryptInfo"] = QPDFObjectHandle::newUnicodeString(h.info).unparse();
        h.cb = cb;
        h.initialized = true;
        return 1;
    });
}

EV_API void delete_CustomSecurityHandler(void* p) { destroy(p); }

EV_API void* new_RMSSecurityHandler__SWIG_0() { return quiet<void*>(nullptr, [] { return new_handler(e_EncryptRMS); }); }

EV_API int32_t RMSSecurityHandler_Initialize(void* self, void* encrypt_data, void* callback)
{
    return guard<int32_t>(M_Security, 0, [&] {
        HandlerCore& h = as<SecurityHandlerHandle>(self)->h;
        const RmsEncryptDataHandle* d = as<RmsEncryptDataHandle>(encrypt_data, "encrypt_data");
        std::shared_ptr<SecurityCallbackFns> cb = callback_fns(callback);
        if (d->license.empty()) return 0;
        h.method = e_EncryptRMS;
        h.std.meta = d->meta;
        h.filter = k_rms_filter;
        h.info = d->license;
        h.entries["/PublishingLicense"] = QPDFObjectHandle::newUnicodeString(d->license).unparse();
        QPDFObjectHandle euls = QPDFObjectHandle::newArray();
        for (const std::string& e : d->euls) euls.appendItem(QPDFObjectHandle::newString(e));
        h.entries["/ServerEULList"] = euls.unparse();
        h.entries["/MicrosoftIRMVersion"] = QPDFObjectHandle::newReal(d->version, 2).unparse();
        h.cb = cb;
        h.initialized = true;
        return 1;
    });
}

EV_API void delete_RMSSecurityHandler(void* p) { destroy(p); }

EV_API void* new_DRMSecurityHandler__SWIG_0() { return quiet<void*>(nullptr, [] { return new_handler(e_EncryptEvviriaDRM); }); }
EV_API void* new_DRMSecurityHandler__SWIG_1(void* other) { return copy_of<SecurityHandlerHandle>(other); }

EV_API int32_t DRMSecurityHandler_Initialize(void* self, void* encrypt_data, const char16_t* file_id, const char16_t* initial_key)
{
    return guard<int32_t>(M_Security, 0, [&] {
        HandlerCore& h = as<SecurityHandlerHandle>(self)->h;
        const DrmData& d = as<DrmEncryptDataHandle>(encrypt_data, "encrypt_data")->d;
        std::string id = utf8(file_id), key = utf8(initial_key);
        if (id.empty() || key.empty()) return 0;
        h.method = e_EncryptEvviriaDRM;
        h.std = StdData{d.meta, d.perms, d.cipher, d.key_length};
        h.user = h.owner = key;
        h.filter = k_drm_filter;
        h.sub_filter = d.sub_filter;
        h.entries["/FileID"] = QPDFObjectHandle::newUnicodeString(id).unparse();
        h.initialized = true;
        return 1;
    });
}

EV_API int32_t DRMSecurityHandler_SetDRMValue(void* self, const char16_t* key, const char16_t* value)
{
    return guard<int32_t>(M_Security, 0, [&] {
        HandlerCore& h = as<SecurityHandlerHandle>(self)->h;
        std::string k = "/" + utf8(key);
        if (k.size() == 1 || reserved_key(k)) return 0;
        h.entries[k] = QPDFObjectHandle::newUnicodeString(utf8(value)).unparse();
        return 1;
    });
}

EV_API char16_t* DRMSecurityHandler_GetDRMValue(void* self, const char16_t* key)
{
    return quiet<char16_t*>(nullptr, [&] {
        const HandlerCore& h = as<SecurityHandlerHandle>(self)->h;
        auto it = h.entries.find("/" + utf8(key));
        return dup_utf16(it == h.entries.end() ? std::string() : QPDFObjectHandle::parse(it->second).getUTF8Value());
    });
}

EV_API int32_t DRMSecurityHandler_VerifyEncryptionParams(void* self)
{
    return guard<int32_t>(M_Security, 0, [&] {
        const HandlerCore& h = as<SecurityHandlerHandle>(self)->h;
        return h.initialized && valid_std(h.std) ? 1 : 0;
    });
}

EV_API void delete_DRMSecurityHandler(void* p) { destroy(p); }

// ---------------------------------------------------------------- custom and DRM security callbacks

EV_API void* new_CustomSecurityCallback()
{
    return quiet<void*>(nullptr, [] {
        auto* h = new SecurityCallbackHandle;
        h->method = e_EncryptCustom;
        return out(h);
    });
}

EV_API void* CustomSecurityCallback_SWIGUpcast(void* p) { return p; }

EV_API void CustomSecurityCallback_director_connect(
    void* self, void (*release)(), int32_t (*get_type)(), void* (*create_context)(const char16_t*, const char16_t*, const char16_t*),
    int32_t (*release_context)(void*), int32_t (*get_user_permissions)(void*, int32_t), int32_t (*is_owner)(void*),
    int32_t (*get_cipher)(void*), char16_t* (*get_encrypt_key)(void*), int32_t (*get_decrypted_size)(void*, int32_t), void* (*start_decryptor)(void*, int32_t, int32_t),
    int32_t (*decrypt_data)(void*, const void*, int32_t, void*, int32_t), int32_t (*finish_decryptor)(void*, void*, int32_t),
    int32_t (*get_encrypted_size)(void*, int32_t, int32_t, const void*, int32_t),
    int32_t (*encrypt_data)(void*, int32_t, int32_t, const void*, int32_t, void*, int32_t))
{
    quiet_void([&] {
        SecurityCallbackFns& f = *as<SecurityCallbackHandle>(self)->fns;
        f.release = release;
        f.get_type = get_type;
        f.create_context = create_context;
        f.release_context = release_context;
        f.get_user_permissions = get_user_permissions;
        f.is_owner = is_owner;
        f.get_cipher = get_cipher;
        f.get_encrypt_key = get_encrypt_key;
        f.get_decrypted_size = get_decrypted_size;
        f.start_decryptor = start_decryptor;
        f.decrypt_data = decrypt_data;
        f.finish_decryptor = finish_decryptor;
        f.get_encrypted_size = get_encrypted_size;
        f.encrypt_data = encrypt_data;
    });
}

EV_API void* new_DRMSecurityCallback()
{
    return quiet<void*>(nullptr, [] {
        auto* h = new SecurityCallbackHandle;
        h->method = e_EncryptEvviriaDRM;
        return out(h);
    });
}

EV_API void* DRMSecurityCallback_SWIGUpcast(void* p) { return p; }

EV_API void DRMSecurityCallback_director_connect(void* self, void (*release)(), int32_t (*get_type)(),
                                                 int32_t (*is_owner)(const char16_t*), int32_t (*user_permissions)(const char16_t*),
                                                 int32_t (*cipher)(const char16_t*), int32_t (*key_length)(const char16_t*),
                                                 char16_t* (*file_id)(const char16_t*), char16_t* (*initial_key)(const char16_t*))
{
    quiet_void([&] {
        SecurityCallbackFns& f = *as<SecurityCallbackHandle>(self)->fns;
        f.release = release;
        f.get_type = get_type;
        f.drm_is_owner = is_owner;
        f.drm_user_permissions = user_permissions;
        f.drm_cipher = cipher;
        f.drm_key_length = key_length;
        f.drm_file_id = file_id;
        f.drm_initial_key = initial_key;
    });
}

// ---------------------------------------------------------------- encrypt data: construction and setters

EV_API void* new_StdEncryptData__SWIG_1() { return quiet<void*>(nullptr, [] { return out(new StdEncryptDataHandle); }); }
EV_API void* new_StdEncryptData__SWIG_2(void* other) { return copy_of<StdEncryptDataHandle>(other); }

EV_API void StdEncryptData_Set(void* self, int32_t is_encrypt_metadata, int32_t user_permissions, int32_t cipher, int32_t key_length)
{
    quiet_void([&] { as<StdEncryptDataHandle>(self)->d = StdData{is_encrypt_metadata != 0, user_permissions, cipher, key_length}; });
}

EV_API void StdEncryptData_user_permissions_set(void* self, int32_t value) { quiet_void([&] { as<StdEncryptDataHandle>(self)->d.perms = value; }); }
EV_API void StdEncryptData_cipher_set(void* self, int32_t value) { quiet_void([&] { as<StdEncryptDataHandle>(self)->d.cipher = value; }); }
EV_API void StdEncryptData_key_length_set(void* self, int32_t value) { quiet_void([&] { as<StdEncryptDataHandle>(self)->d.key_length = value; }); }

EV_API void* new_CertificateEncryptData__SWIG_2(void* other) { return copy_of<CertEncryptDataHandle>(other); }

EV_API void CertificateEncryptData_Set(void* self, int32_t is_encrypt_metadata, int32_t cipher, const char** values, const int32_t* lengths,
                                       int32_t count)
{
    quiet_void([&] { as<CertEncryptDataHandle>(self)->d = CertData{is_encrypt_metadata != 0, cipher, strings_of(values, lengths, count)}; });
}

EV_API void* new_CustomEncryptData__SWIG_1() { return quiet<void*>(nullptr, [] { return out(new CustomEncryptDataHandle); }); }
EV_API void* new_CustomEncryptData__SWIG_2(void* other) { return copy_of<CustomEncryptDataHandle>(other); }

EV_API void CustomEncryptData_Set(void* self, int32_t is_encrypt_metadata, const char16_t* filter, const char16_t* sub_filter)
{
    quiet_void([&] {
        CustomEncryptDataHandle* h = as<CustomEncryptDataHandle>(self);
        h->meta = is_encrypt_metadata != 0;
        h->filter = utf8(filter);
        h->sub_filter = utf8(sub_filter);
    });
}

EV_API void CustomEncryptData_is_encrypt_metadata_set(void* self, int32_t value) { quiet_void([&] { as<CustomEncryptDataHandle>(self)->meta = value != 0; }); }
EV_API void CustomEncryptData_filter_set(void* self, const char16_t* value) { quiet_void([&] { as<CustomEncryptDataHandle>(self)->filter = utf8(value); }); }
EV_API void CustomEncryptData_sub_filter_set(void* self, const char16_t* value) { quiet_void([&] { as<CustomEncryptDataHandle>(self)->sub_filter = utf8(value); }); }

EV_API void* new_RMSEncryptData__SWIG_1() { return quiet<void*>(nullptr, [] { return out(new RmsEncryptDataHandle); }); }
EV_API void* new_RMSEncryptData__SWIG_2(void* other) { return copy_of<RmsEncryptDataHandle>(other); }

EV_API void RMSEncryptData_Set(void* self, int32_t is_encrypt_metadata, const char16_t* publish_license, const char** values,
                               const int32_t* lengths, int32_t count, float irm_version)
{
    quiet_void([&] {
        RmsEncryptDataHandle* h = as<RmsEncryptDataHandle>(self);
        h->meta = is_encrypt_metadata != 0;
        h->license = utf8(publish_license);
        h->euls = strings_of(values, lengths, count);
        h->version = irm_version;
    });
}

EV_API void RMSEncryptData_is_encrypt_metadata_set(void* self, int32_t value) { quiet_void([&] { as<RmsEncryptDataHandle>(self)->meta = value != 0; }); }
EV_API void RMSEncryptData_publish_license_set(void* self, const char16_t* value) { quiet_void([&] { as<RmsEncryptDataHandle>(self)->license = utf8(value); }); }
EV_API void RMSEncryptData_server_eul_list_set(void* self, void* value) { quiet_void([&] { as<RmsEncryptDataHandle>(self)->euls = strings_of(value); }); }
EV_API void RMSEncryptData_irm_version_set(void* self, float value) { quiet_void([&] { as<RmsEncryptDataHandle>(self)->version = value; }); }

// ---------------------------------------------------------------- handlers: construction, AES-256 modify flags

EV_API void* new_SecurityHandler__SWIG_0() { return quiet<void*>(nullptr, [] { return new_handler(e_EncryptNone); }); }
EV_API void* new_SecurityHandler__SWIG_1(void* other) { return copy_of<SecurityHandlerHandle>(other); }
EV_API void* new_StdSecurityHandler__SWIG_1(void* other) { return copy_of<SecurityHandlerHandle>(other); }
EV_API void* new_CertificateSecurityHandler__SWIG_1(void* other) { return copy_of<SecurityHandlerHandle>(other); }
EV_API void* new_RMSSecurityHandler__SWIG_1(void* other) { return copy_of<SecurityHandlerHandle>(other); }

EV_API void StdSecurityHandler_SetAES256ModifyFlags(void* self, int32_t modify_flags)
{
    guard_void(M_Security, [&] { as<SecurityHandlerHandle>(self)->h.modify_flags = modify_flags; });
}

// ---------------------------------------------------------------- SecurityCallback director

EV_API void* new_SecurityCallback() { return quiet<void*>(nullptr, [] { return out(new SecurityCallbackHandle); }); }

EV_API void SecurityCallback_director_connect(void* self, void (*release)(), int32_t (*get_type)())
{
    quiet_void([&] {
        SecurityCallbackFns& f = *as<SecurityCallbackHandle>(self)->fns;
        f.release = release;
        f.get_type = get_type;
    });
}

EV_API void SecurityCallback_Release(void* self) { quiet_void([&] { as<SecurityCallbackHandle>(self)->fns->release_once(); }); }

// The host's type; SwigExplicit: the callback class's own (none for the base, certificate, ...).
EV_API int32_t SecurityCallback_GetSecurityType(void* self)
{
    return quiet<int32_t>(e_EncryptNone, [&] {
        SecurityCallbackHandle* h = as<SecurityCallbackHandle>(self);
        return h->fns->get_type ? h->fns->get_type() : h->method;
    });
}
EV_API int32_t SecurityCallback_GetSecurityTypeSwigExplicitSecurityCallback(void* self)
{
    return quiet<int32_t>(e_EncryptNone, [&] { return as<SecurityCallbackHandle>(self)->method; });
}
EV_API int32_t CertificateSecurityCallback_GetSecurityType(void* self) { return SecurityCallback_GetSecurityType(self); }
EV_API int32_t CertificateSecurityCallback_GetSecurityTypeSwigExplicitCertificateSecurityCallback(void* self)
{
    return SecurityCallback_GetSecurityTypeSwigExplicitSecurityCallback(self);
}

EV_API char16_t* CertificateSecurityCallback_GetDecryptionKey(void* self, const void* envelope_buffer, int32_t envelope_length)
{
    return quiet<char16_t*>(nullptr, [&] {
        std::string envelope(static_cast<const char*>(envelope_buffer), size_t(envelope_length));
        return dup_utf16(host_key(*as<SecurityCallbackHandle>(self)->fns, envelope));
    });
}
