// Stand-in for the Evviria SDK's native engine: evviria::pdf::security (password and
// certificate security handlers, their encrypt data, the host's security callbacks) and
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

namespace ev {

namespace {

// evviria.pdf.EncryptionMethod, evviria.pdf.PasswordKind, evviria.pdf.security.InternalCipherType
enum Method : int {
    e_EncryptNone = 0, e_EncryptPassword = 1, e_EncryptCertificate = 2, e_EncryptEvviriaDRM = 3,
    e_EncryptCustom = 4, e_EncryptRMS = 5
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
struct CertEncryptDataHandle : Handle {
    CertData d;
};

// SecurityHandler, StdSecurityHandler, CertificateSecurityHandler: one native family.
struct HandlerCore {
    int method = e_EncryptNone;
    bool initialized = false;
    StdData std;
    std::string user, owner;
    CertData cert;
    std::string cert_key;
};
struct SecurityHandlerHandle : Handle {
    HandlerCore h;
};

// SecurityCallback and CertificateSecurityCallback directors.
struct SecurityCallbackFns {
    void (*release)() = nullptr;
    int32_t (*get_type)() = nullptr;
    char* (*get_key)(const void* envelope, int32_t length) = nullptr;  // UTF-8, malloc'd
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
    return e_EncryptCustom;
}

QPDFObjectHandle encrypt_dict(QPDF& q) { return q.getTrailer().getKey("/Encrypt"); }

int method_of(QPDF& q)
{
    if (!q.isEncrypted()) return e_EncryptNone;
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

// The /Encrypt dictionary of a file as its bytes hold it (last classic trailer), read
// without qpdf's decryption: [begin, end) is the dictionary's room up to "endobj".
struct RawEncrypt {
    size_t begin = 0, end = 0;
    std::string filter;                     // with its slash
    std::string sub_filter;
    std::vector<std::string> recipients;
    std::string perms;
    bool meta = true;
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

std::string narrow_bytes(const char* s) { return s ? std::string(s) : std::string(); }

}  // namespace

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
    Pending p;
    if (get_pending(q, p)) {
        if (p.remove) {
            w.setPreserveEncryption(false);
        } else if (p.h.method == e_EncryptPassword) {
            apply_standard(w, p.h);
        } else if (p.h.method == e_EncryptCertificate) {
            plan_certificate(w, sha256(p.h.cert_key), p.h.cert.envelopes, p.h.cert.meta);
        }
        return;
    }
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
    if (cb.method != e_EncryptCertificate || method_of_filter(r.filter) != e_EncryptCertificate)
        fail(e_ErrUnsupported, "the security handler of filter " + filter + " is not supported");
    std::string key;
    for (const std::string& env : r.recipients) {
        if (!cb.fns->get_key || cb.fns->released) break;
        char* k = cb.fns->get_key(env.data(), int32_t(env.size()));
        std::string answer = k ? std::string(k) : std::string();
        std::free(k);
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

EV_API int32_t StdSecurityHandler_InitializeW(void* self, void* encrypt_data, const char16_t* user_password, const char16_t* owner_password)
{
    return guard<int32_t>(M_Security, 0, [&] {
        HandlerCore& h = as<SecurityHandlerHandle>(self)->h;
        const StdData& d = as<StdEncryptDataHandle>(encrypt_data, "encrypt_data")->d;
        std::string user = utf8(user_password), owner = utf8(owner_password);
        if (!valid_std(d) || (user.empty() && owner.empty())) return 0;
        h.method = e_EncryptPassword;
        h.std = d;
        h.user = user;
        h.owner = owner.empty() ? user : owner;
        h.initialized = true;
        return 1;
    });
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
    quiet_void([&] {
        CertData& d = as<CertEncryptDataHandle>(self)->d;
        if (!value) fail_null("value");
        struct Array {
            int32_t count;
            char** values;
            int32_t* lengths;
        };
        const Array* a = static_cast<const Array*>(value);
        d.envelopes.clear();
        for (int32_t i = 0; i < a->count; ++i) d.envelopes.emplace_back(a->values[i], size_t(a->lengths[i]));
    });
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
        std::shared_ptr<SecurityCallbackFns> old;
        {
            std::lock_guard<std::mutex> lock(g_mu);
            auto it = registry().find(name);
            if (it != registry().end()) old = it->second.fns;
            registry()[name] = Registered{h->method, h->fns};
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
        if (d.loaded()) return d.pdf->isEncrypted() ? 1 : 0;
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

EV_API int32_t PDFDoc_GetPasswordType(void* self)
{
    return guard<int32_t>(M_PDF, e_PwdInvalid, [&]() -> int32_t {
        QPDF& q = loaded(self);
        if (method_of(q) != e_EncryptPassword) return e_PwdNoPassword;
        if (q.ownerPasswordMatched()) return e_PwdOwner;
        return q.userPasswordMatched() ? e_PwdUser : e_PwdInvalid;
    });
}

EV_API int32_t PDFDoc_CheckPassword__SWIG_1(void* self, const char16_t* password)
{
    return guard<int32_t>(M_PDF, e_PwdInvalid, [&]() -> int32_t {
        DocCore& d = doc_of(self);
        std::shared_ptr<QPDF> q;
        try {
            q = open_source(d, utf8(password));
        } catch (const QPDFExc& e) {
            if (e.getErrorCode() == qpdf_e_password) return e_PwdInvalid;
            throw;
        }
        if (method_of(*q) != e_EncryptPassword) return e_PwdNoPassword;
        if (q->ownerPasswordMatched()) return e_PwdOwner;
        return q->userPasswordMatched() ? e_PwdUser : e_PwdInvalid;
    });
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
