// Stand-in for the Evviria SDK's native engine: evviria::pdf::signature (signature fields,
// signing and verifying) and the time-stamp server manager.
//
//  * A signature is a /Sig field (merged with its widget, listed in the page's /Annots and
//    the /AcroForm /Fields) whose /V signature dictionary holds /Filter, /SubFilter, the
//    key values (/Name, /Location, /Reason, /ContactInfo, /DN, /Text) and, once signed,
//    /ByteRange and /Contents.
//  * Signing writes the document with a /Contents placeholder, fills /ByteRange with the two
//    ranges around it and /Contents with the digest (SHA-256/384/512, qpdf's crypto provider)
//    of those ranges: one length byte, then the digest. A new document is written whole (qpdf,
//    no object streams); a loaded one keeps its file's bytes unchanged and gets an incremental
//    update with the objects that differ from the file's, so earlier signatures stay valid.
//    The stand-in makes no PKCS#7 signature: a PKCS#12 certificate file (OpenSSL) only gives its
//    certificate, kept DER-encoded in /Cert (the certificate chain, when set) for
//    GetCertificateInfo; a file that is no PKCS#12 refuses the signing.
//  * A host's signature callback registered for the signature's /Filter and /SubFilter
//    computes the digest over the byte ranges (reading the file through a FileReaderCallback),
//    signs it into /Contents and verifies it instead.
//  * An appearance (/AP /N) is drawn when the appearance flags or content are set, and again
//    when signing: the content as given, or a line per flagged value in Helvetica.
//  * Verifying reads the bytes of the file the document was opened from and recomputes the
//    digest of the signed ranges: valid, invalid, or a byte range the file does not hold;
//    bytes after the signed ranges (a later incremental update) add e_StateVerifyChange.
//  * Time-stamp servers are a process-wide list with a default one. A request (RFC 3161, DER)
//    is POSTed to the server's http:// URL and the reply kept; the wrapper's strings carry
//    both as hex. A signature whose /SubFilter is ETSI.RFC3161 is a document time stamp: its
//    /Contents is the token the default server gives for the digest of the byte ranges, and
//    verifying checks the token's imprint and signature (its own certificate trusted).

#include "engine.h"
#include "geometry.h"
#include "objects.h"
#include "render.h"
#include "security.h"

#include <qpdf/QPDFCryptoImpl.hh>
#include <qpdf/QPDFCryptoProvider.hh>
#include <qpdf/QPDFWriter.hh>
#include <qpdf/QUtil.hh>

#include <openssl/pkcs12.h>
#include <openssl/ts.h>
#include <openssl/x509.h>

#include <netdb.h>
#include <sys/socket.h>
#include <unistd.h>

#include <algorithm>
#include <cstdio>
#include <cmath>
#include <fstream>
#include <map>
#include <mutex>
#include <regex>

namespace ev {

namespace {

// evviria.pdf.signature signature states (flags).
enum SigState : uint32_t {
    e_StateUnknown = 0x80000000u, e_StateNoSignData = 0x200, e_StateUnsigned = 0x1, e_StateSigned = 0x2,
    e_StateVerifyValid = 0x4, e_StateVerifyInvalid = 0x8, e_StateVerifyErrorData = 0x10,
    e_StateVerifyNoSupportWay = 0x20, e_StateVerifyErrorByteRange = 0x40, e_StateVerifyChange = 0x80
};
// InternalDigestAlgorithm
enum Digest : int { e_DigestSHA1 = 0, e_DigestSHA256 = 1, e_DigestSHA384 = 2, e_DigestSHA512 = 3 };

const char* const k_key_names[] = {"/Name", "/Location", "/Reason", "/ContactInfo", "/DN", "/Text"};
const size_t k_contents_length = 512, k_time_stamp_length = 4096;  // default /Contents bytes
const char* const k_range_placeholder = "1111111111";

struct SignatureHandle : DocObject {  // Signature (obj is the field dictionary)
    using DocObject::DocObject;
    uint32_t verified = 0;              // the state StartVerify found, 0 before
    int ap_flags = 0;                   // SetAppearanceFlags
    std::string ap_content;             // SetAppearanceContent
    QPDFObjectHandle ap_image;          // SetBitmap, SetImage: an image XObject
    int contents_length = 0;            // SetDefaultContentsLength (0 or less: the default)
};

// Signature::APFlags
enum APFlag : int {
    e_APFlagLabel = 0x2, e_APFlagReason = 0x4, e_APFlagSigningTime = 0x8, e_APFlagDN = 0x10,
    e_APFlagLocation = 0x20, e_APFlagSigner = 0x40, e_APFlagBitmap = 0x80, e_APFlagText = 0x100
};

// ---------------------------------------------------------------- host signature callbacks

struct SignatureFns {
    int32_t (*start_calc_digest)(void* file, const int32_t* byte_range, int32_t count, void* signature, void* client_data) = nullptr;
    int32_t (*continue_calc_digest)(void* client_data, void* pause) = nullptr;
    int32_t (*get_digest)(void* client_data, void* buffer, int32_t size) = nullptr;
    int32_t (*release)() = nullptr;
    int32_t (*sign)(const void* digest, int32_t digest_size, const char16_t* cert_path, const void* password, int32_t password_size,
                    int32_t digest_algorithm, void* client_data, void* buffer, int32_t size) = nullptr;
    int32_t (*verify_sig_state)(const void* digest, int32_t digest_size, const void* signed_data, int32_t signed_size, void* client_data) = nullptr;
    int32_t (*is_need_pad_data)() = nullptr;
    int32_t (*check_certificate_validity)(const char16_t* cert_path, const void* password, int32_t password_size, void* client_data) = nullptr;
};
struct SignatureCallbackHandle : Handle {
    std::shared_ptr<SignatureFns> fns = std::make_shared<SignatureFns>();
};
struct SignatureCallbacks {
    std::mutex mu;
    std::map<std::pair<std::string, std::string>, std::shared_ptr<SignatureFns>> by_filter;
};
SignatureCallbacks& signature_callbacks()
{
    static auto* c = new SignatureCallbacks;  // never destroyed: finalizers may run late
    return *c;
}

// A host answer of bytes: its size first, then the bytes.
template <class F>
std::string host_bytes(F&& call, const char* what)
{
    int32_t n = call(nullptr, 0);
    if (n < 0) fail(e_ErrUnknown, std::string("the signature callback gave no ") + what);
    std::string r(size_t(n), '\0');
    call(&r[0], n);
    return r;
}

// The host's digest of the byte ranges of `bytes`.
std::string host_digest(SignatureFns& f, const std::string& bytes, const int32_t ranges[4], void* client_data)
{
    auto reader = std::make_unique<BytesReaderHandle>();
    reader->bytes = bytes;
    if (!f.start_calc_digest(out(reader.get()), ranges, 4, nullptr, client_data))
        fail(e_ErrUnknown, "the signature callback did not start the digest");
    for (int32_t state; (state = f.continue_calc_digest(client_data, nullptr)) != e_Finished;)
        if (state != e_ToBeContinued) fail(e_ErrUnknown, "the signature callback failed to compute the digest");
    return host_bytes([&](void* b, int32_t n) { return f.get_digest(client_data, b, n); }, "digest");
}

SignatureHandle& sig_of(void* p) { return *as<SignatureHandle>(p); }

QPDFObjectHandle sig_dict(SignatureHandle& s, bool create)
{
    QPDFObjectHandle v = s.obj.getKey("/V");
    if (!v.isDictionary() && create) {
        v = s.doc->q().makeIndirectObject(QPDFObjectHandle::parse("<< /Type /Sig >>"));
        s.obj.replaceKey("/V", v);
    }
    return v;
}

bool is_signed(QPDFObjectHandle v)
{
    return v.isDictionary() && v.getKey("/Contents").isString() && v.getKey("/ByteRange").isArray();
}

bool is_sig_field(QPDFObjectHandle f)
{
    for (int depth = 0; f.isDictionary() && depth < 32; ++depth, f = f.getKey("/Parent")) {
        QPDFObjectHandle ft = f.getKey("/FT");
        if (ft.isName()) return ft.getName() == "/Sig";
    }
    return false;
}

void collect_sig_fields(QPDFObjectHandle fields, std::vector<QPDFObjectHandle>& out, int depth = 0)
{
    for (int i = 0; fields.isArray() && i < fields.getArrayNItems() && depth < 32; ++i) {
        QPDFObjectHandle f = fields.getArrayItem(i);
        if (!f.isDictionary()) continue;
        if (f.getKey("/Kids").isArray() && !f.getKey("/Subtype").isName())
            collect_sig_fields(f.getKey("/Kids"), out, depth + 1);
        else if (is_sig_field(f))
            out.push_back(f);
    }
}

std::vector<QPDFObjectHandle> signature_fields(QPDF& q)
{
    std::vector<QPDFObjectHandle> out;
    collect_sig_fields(q.getRoot().getKey("/AcroForm").getKey("/Fields"), out);
    return out;
}

bool field_named(QPDFObjectHandle fields, const std::string& name, int depth = 0)
{
    for (int i = 0; fields.isArray() && i < fields.getArrayNItems() && depth < 32; ++i) {
        QPDFObjectHandle f = fields.getArrayItem(i);
        if (f.getKey("/T").isString() && f.getKey("/T").getUTF8Value() == name) return true;
        if (field_named(f.getKey("/Kids"), name, depth + 1)) return true;
    }
    return false;
}

std::string digest_of(int bits, const std::string& a, const std::string& b)
{
    auto c = QPDFCryptoProvider::getImpl();
    c->SHA2_init(bits);
    c->SHA2_update(reinterpret_cast<const unsigned char*>(a.data()), a.size());
    c->SHA2_update(reinterpret_cast<const unsigned char*>(b.data()), b.size());
    c->SHA2_finalize();
    return c->SHA2_digest();
}

std::string name_value(QPDFObjectHandle v, const char* key)
{
    QPDFObjectHandle n = v.isDictionary() ? v.getKey(key) : QPDFObjectHandle();
    return n.isName() ? n.getName().substr(1) : std::string();
}

// The host callback registered for the signature's filter and sub-filter, if any.
std::shared_ptr<SignatureFns> callback_for(QPDFObjectHandle v)
{
    SignatureCallbacks& c = signature_callbacks();
    std::lock_guard<std::mutex> lock(c.mu);
    auto it = c.by_filter.find({name_value(v, "/Filter"), name_value(v, "/SubFilter")});
    return it == c.by_filter.end() ? nullptr : it->second;
}

void draw_appearance(SignatureHandle& s)
{
    QPDF& q = s.doc->q();
    QPDFObjectHandle::Rectangle r = s.obj.getKey("/Rect").getArrayAsRectangle();
    double w = std::fabs(r.urx - r.llx), h = std::fabs(r.ury - r.lly);
    std::string content = s.ap_content;
    if (content.empty()) {
        static const struct { int flag; const char* label; const char* key; } lines[] = {
            {e_APFlagSigner, "Signed by: ", "/Name"}, {e_APFlagReason, "Reason: ", "/Reason"},
            {e_APFlagLocation, "Location: ", "/Location"}, {e_APFlagDN, "DN: ", "/DN"},
            {e_APFlagSigningTime, "Date: ", "/M"}, {e_APFlagText, "", "/Text"}};
        QPDFObjectHandle v = sig_dict(s, false);
        if ((s.ap_flags & e_APFlagBitmap) && s.ap_image.isStream())
            content = "q " + pdf_number(w, 2) + " 0 0 " + pdf_number(h, 2) + " 0 0 cm /Img Do Q\n";
        content += "BT /Helv 8 Tf\n";
        double y = h - 10;
        for (const auto& l : lines) {
            if (!(s.ap_flags & l.flag)) continue;
            QPDFObjectHandle value = v.isDictionary() ? v.getKey(l.key) : QPDFObjectHandle();
            std::string text = std::string((s.ap_flags & e_APFlagLabel) ? l.label : "") + (value.isString() ? value.getUTF8Value() : "");
            content += "1 0 0 1 2 " + pdf_number(y, 2) + " Tm " + QPDFObjectHandle::newString(text).unparse() + " Tj\n";
            y -= 10;
        }
        content += "ET\n";
    }
    QPDFObjectHandle ap = q.newStream(content);
    ap.getDict().replaceKey("/Type", QPDFObjectHandle::newName("/XObject"));
    ap.getDict().replaceKey("/Subtype", QPDFObjectHandle::newName("/Form"));
    ap.getDict().replaceKey("/BBox", QPDFObjectHandle::newArray(QPDFObjectHandle::Rectangle(0, 0, w, h)));
    ap.getDict().replaceKey("/Resources", QPDFObjectHandle::parse("<< /Font << /Helv << /Type /Font /Subtype /Type1 /BaseFont /Helvetica >> >> >>"));
    if (s.ap_image.isStream()) ap.getDict().getKey("/Resources").replaceKey("/XObject", QPDFObjectHandle::newDictionary({{"/Img", s.ap_image}}));
    QPDFObjectHandle apd = QPDFObjectHandle::newDictionary();
    apd.replaceKey("/N", ap);
    s.obj.replaceKey("/AP", apd);
}

// An OpenSSL object DER-encoded.
template <class T, class F>
std::string der_of(T* x, F i2d)
{
    unsigned char* der = nullptr;
    int n = x ? i2d(x, &der) : 0;
    std::string r = n > 0 ? std::string(reinterpret_cast<char*>(der), size_t(n)) : std::string();
    OPENSSL_free(der);
    return r;
}

// The certificate of a PKCS#12 file, DER-encoded; a file that is no PKCS#12, or a wrong
// password, fails with e_ErrCertificate.
std::string certificate_der(const std::string& path, const std::string& password)
{
    BIO* in = BIO_new_file(path.c_str(), "rb");
    PKCS12* p12 = in ? d2i_PKCS12_bio(in, nullptr) : nullptr;
    BIO_free(in);
    EVP_PKEY* key = nullptr;
    X509* cert = nullptr;
    int ok = p12 && PKCS12_parse(p12, password.c_str(), &key, &cert, nullptr);
    PKCS12_free(p12);
    EVP_PKEY_free(key);
    std::string r = ok ? der_of(cert, i2d_X509) : std::string();
    X509_free(cert);
    if (r.empty()) fail(e_ErrCertificate, "cannot open the certificate '" + path + "' as PKCS#12 with the password");
    return r;
}

// Certificate `index` of /Cert (one string, or an array of them: a chain); null when none.
QPDFObjectHandle cert_at(QPDFObjectHandle v, int index)
{
    QPDFObjectHandle c = v.isDictionary() ? v.getKey("/Cert") : QPDFObjectHandle::newNull();
    if (c.isString()) return index == 0 ? c : QPDFObjectHandle::newNull();
    return c.isArray() && index >= 0 && index < c.getArrayNItems() ? c.getArrayItem(index) : QPDFObjectHandle::newNull();
}

bool is_time_stamp(QPDFObjectHandle v) { return name_value(v, "/SubFilter") == "ETSI.RFC3161"; }

// /ByteRange's four numbers (-1 for what is not an integer); fewer when it is no such array.
std::vector<long long> byte_range(QPDFObjectHandle v)
{
    QPDFObjectHandle br = v.isDictionary() ? v.getKey("/ByteRange") : QPDFObjectHandle::newNull();
    std::vector<long long> r;
    for (int i = 0; br.isArray() && i < br.getArrayNItems(); ++i)
        r.push_back(br.getArrayItem(i).isInteger() ? br.getArrayItem(i).getIntValue() : -1);
    return r;
}

// GetCertificateInfo's keys read from the /Cert certificate.
std::string certificate_info(const std::string& der, const std::string& key)
{
    const unsigned char* p = reinterpret_cast<const unsigned char*>(der.data());
    X509* cert = d2i_X509(nullptr, &p, long(der.size()));
    if (!cert) return std::string();
    BIO* b = BIO_new(BIO_s_mem());
    if (key == "Issuer" || key == "Subject")
        X509_NAME_print_ex(b, key == "Issuer" ? X509_get_issuer_name(cert) : X509_get_subject_name(cert), 0, XN_FLAG_RFC2253);
    else if (key == "SerialNumber")
        i2a_ASN1_INTEGER(b, X509_get0_serialNumber(cert));
    else if (key == "ValidPeriodFrom" || key == "ValidPeriodTo")
        ASN1_TIME_print(b, key == "ValidPeriodFrom" ? X509_get0_notBefore(cert) : X509_get0_notAfter(cert));
    char* data = nullptr;
    long n = BIO_get_mem_data(b, &data);
    std::string r(data ? data : "", size_t(n > 0 ? n : 0));
    BIO_free(b);
    X509_free(cert);
    return r;
}

void set_name(SignatureHandle& s, const char* key, const char16_t* value)
{
    std::string n = utf8(value);
    if (n.empty()) fail_arg(key + 1, "the name is empty");
    sig_dict(s, true).replaceKey(key, QPDFObjectHandle::newName("/" + n));
}

// The loaded document's file with an incremental update of the objects that differ from the
// file's or are new; answers where object `og` was written.
size_t incremental_bytes(DocCore& d, QPDFObjGen og, std::string& bytes)
{
    QPDF& q = d.q();
    bytes = source_bytes(d);
    std::map<QPDFObjGen, std::string> changed;
    long long size = q.getTrailer().getKey("/Size").isInteger() ? q.getTrailer().getKey("/Size").getIntValue() : 0;
    {
        QPDF file;
        file.setSuppressWarnings(true);
        file.processMemoryFile("signed file", bytes.data(), bytes.size());
        for (QPDFObjectHandle o : q.getAllObjects()) {
            std::string body = object_body(o);
            if (object_body(file.getObjectByObjGen(o.getObjGen())) != body) changed[o.getObjGen()] = body;
            size = std::max(size, (long long)o.getObjectID() + 1);
        }
    }
    std::string entries = "/Size " + std::to_string(size);
    for (const char* k : {"/Root", "/Info", "/ID"})
        if (q.getTrailer().hasKey(k)) entries += std::string(" ") + k + " " + q.getTrailer().getKey(k).unparse();
    return append_update(bytes, changed, entries)[og];
}

// Sign: write the document with placeholders, fill the byte range and the digest.
// host: the host's signing or the time stamp (the signed bytes for the byte ranges of the
// file), or empty.
std::string signed_bytes(SignatureHandle& s, int bits, const std::string& cert,
                         const std::function<std::string(const std::string&, const int32_t*)>& host)
{
    QPDF& q = s.doc->q();
    QPDFObjectHandle v = sig_dict(s, true);
    if (!v.getKey("/Filter").isName()) v.replaceKey("/Filter", QPDFObjectHandle::newName("/Adobe.PPKLite"));
    if (!v.getKey("/SubFilter").isName()) v.replaceKey("/SubFilter", QPDFObjectHandle::newName("/adbe.pkcs7.detached"));
    if (!v.getKey("/M").isString()) v.replaceKey("/M", QPDFObjectHandle::newString(QUtil::qpdf_time_to_pdf_time(QUtil::get_current_qpdf_time())));
    std::string placeholder = std::string("[0 ") + k_range_placeholder + " " + k_range_placeholder + " " + k_range_placeholder + "]";
    size_t length = s.contents_length > 0 ? size_t(s.contents_length) : is_time_stamp(v) ? k_time_stamp_length : k_contents_length;
    v.replaceKey("/ByteRange", QPDFObjectHandle::parse(placeholder));
    v.replaceKey("/Contents", QPDFObjectHandle::newString(std::string(length, '\0')));
    if (is_time_stamp(v)) v.replaceKey("/Type", QPDFObjectHandle::newName("/DocTimeStamp"));
    if (!cert.empty()) v.replaceKey("/Cert", QPDFObjectHandle::newString(cert));
    if (s.ap_flags || !s.ap_content.empty()) draw_appearance(s);
    q.getRoot().getKey("/AcroForm").replaceKey("/SigFlags", QPDFObjectHandle::newInteger(3));

    std::string bytes;
    size_t at;
    if (s.doc->source == DocCore::Source::New) {
        QPDFWriter w(q);
        w.setOutputMemory();
        w.setObjectStreamMode(qpdf_o_disable);
        w.write();
        std::shared_ptr<Buffer> buf = w.getBufferSharedPointer();
        bytes.assign(reinterpret_cast<const char*>(buf->getBuffer()), buf->getSize());
        at = size_t(w.getWrittenXRefTable()[w.getRenumberedObjGen(v.getObjGen())].getOffset());
    } else {
        at = incremental_bytes(*s.doc, v.getObjGen(), bytes);
    }
    // The signed document's in-memory dictionary stays unsigned: the signed one is the file.
    v.removeKey("/ByteRange");
    v.removeKey("/Contents");

    size_t end_obj = bytes.find("endobj", at);
    size_t c = bytes.find("/Contents", at);
    size_t cs = c == std::string::npos ? c : bytes.find('<', c);
    size_t ce = cs == std::string::npos ? cs : bytes.find('>', cs);
    if (ce == std::string::npos || ce > end_obj || ce - cs - 1 != 2 * length)
        fail(e_ErrUnknown, "the signature contents placeholder was not written as expected");
    ++ce;
    size_t ranges[3] = {cs, ce, bytes.size() - ce};
    size_t p = bytes.find("/ByteRange", at);
    for (size_t r : ranges) {
        p = bytes.find(k_range_placeholder, p);
        if (p == std::string::npos || p > end_obj) fail(e_ErrUnknown, "the byte range placeholder was not written as expected");
        std::string n = std::to_string(r);
        bytes.replace(p, n.size(), n);
        bytes.replace(p + n.size(), 10 - n.size(), std::string(10 - n.size(), ' '));
        p += 10;
    }
    std::string contents;
    if (host) {
        const int32_t r[4] = {0, int32_t(cs), int32_t(ce), int32_t(bytes.size() - ce)};
        contents = QUtil::hex_encode(host(bytes, r));
    } else {
        std::string digest = digest_of(bits, bytes.substr(0, cs), bytes.substr(ce));
        contents = QUtil::hex_encode(std::string(1, char(digest.size())) + digest);
    }
    if (contents.size() > 2 * length) fail(e_ErrUnknown, "the signed data does not fit the signature contents");
    bytes.replace(cs + 1, contents.size(), contents);
    return bytes;
}

// A document time stamp's token (DER) checked against the signed bytes: its imprint, and its
// signature with the certificates it carries trusted.
uint32_t verify_time_stamp(const std::string& token, const std::string& data)
{
    const unsigned char* p = reinterpret_cast<const unsigned char*>(token.data());
    PKCS7* t = d2i_PKCS7(nullptr, &p, long(token.size()));
    if (!t || !PKCS7_type_is_signed(t)) {
        PKCS7_free(t);
        return e_StateSigned | e_StateVerifyErrorData;
    }
    X509_STORE* store = X509_STORE_new();
    for (int i = 0; i < sk_X509_num(t->d.sign->cert); ++i) X509_STORE_add_cert(store, sk_X509_value(t->d.sign->cert, i));
    TS_VERIFY_CTX* ctx = TS_VERIFY_CTX_new();
    TS_VERIFY_CTX_set_flags(ctx, TS_VFY_VERSION | TS_VFY_SIGNATURE | TS_VFY_DATA);
    TS_VERIFY_CTX_set_store(ctx, store);
    TS_VERIFY_CTX_set_data(ctx, BIO_new_mem_buf(data.data(), int(data.size())));
    int ok = TS_RESP_verify_token(ctx, t);
    TS_VERIFY_CTX_free(ctx);
    PKCS7_free(t);
    return e_StateSigned | (ok == 1 ? e_StateVerifyValid : e_StateVerifyInvalid);
}

uint32_t verify_bytes(QPDFObjectHandle v, const std::string& bytes, void* client_data)
{
    std::vector<long long> r = byte_range(v);
    if (r.size() != 4 || r[0] != 0 || r[1] < 0 || r[2] < r[1] || r[3] < 0 ||
        size_t(r[2] + r[3]) > bytes.size())
        return e_StateSigned | e_StateVerifyErrorByteRange;
    std::string contents = v.getKey("/Contents").getStringValue();
    std::string signed_a = bytes.substr(0, size_t(r[1])), signed_b = bytes.substr(size_t(r[2]), size_t(r[3]));
    uint32_t state;
    if (std::shared_ptr<SignatureFns> host = callback_for(v)) {
        const int32_t ranges[4] = {int32_t(r[0]), int32_t(r[1]), int32_t(r[2]), int32_t(r[3])};
        std::string digest = host_digest(*host, bytes, ranges, client_data);
        contents.erase(contents.find_last_not_of('\0') + 1);
        state = uint32_t(host->verify_sig_state(digest.data(), int32_t(digest.size()), contents.data(), int32_t(contents.size()), client_data));
    } else if (is_time_stamp(v)) {
        state = verify_time_stamp(contents, signed_a + signed_b);
    } else {
        size_t len = contents.empty() ? 0 : size_t(static_cast<unsigned char>(contents[0]));
        int bits = len == 32 ? 256 : len == 48 ? 384 : len == 64 ? 512 : 0;
        if (!bits || contents.size() < 1 + len) return e_StateSigned | e_StateVerifyErrorData;
        state = e_StateSigned | (digest_of(bits, signed_a, signed_b) == contents.substr(1, len) ? e_StateVerifyValid : e_StateVerifyInvalid);
    }
    return size_t(r[2] + r[3]) < bytes.size() ? state | e_StateVerifyChange : state;
}

// ---------------------------------------------------------------- time-stamp servers

struct TsServer {
    std::string name, url, user, password;
    std::string reply;  // the last request's reply (DER)
};
struct TsManager {
    std::mutex mu;
    bool initialized = false;
    std::vector<std::shared_ptr<TsServer>> servers;
    std::shared_ptr<TsServer> def;
};
TsManager& tsm()
{
    static auto* m = new TsManager;  // never destroyed: finalizers may run late
    return *m;
}

struct TimeStampServerHandle : Handle {  // TimeStampServer (empty: no server)
    std::shared_ptr<TsServer> server;
};

void require_initialized(TsManager& m)
{
    if (!m.initialized) fail(47 /* e_ErrTimeStampServerMgrNotInit */, "the time-stamp server manager is not initialized");
}

void remove_server(TsManager& m, size_t index)
{
    if (m.def == m.servers[index]) m.def.reset();
    m.servers.erase(m.servers.begin() + long(index));
}

// f(manager, index) on the initialized manager, locked, once `index` is one of its servers.
template <class F>
auto at_index(int32_t index, F f)
{
    TsManager& m = tsm();
    std::lock_guard<std::mutex> lock(m.mu);
    require_initialized(m);
    if (index < 0 || size_t(index) >= m.servers.size())
        fail_range("index", "server index " + std::to_string(index) + " is out of range (count " + std::to_string(m.servers.size()) + ")");
    return f(m, size_t(index));
}

// InternalSendResult
enum SendResult : int {
    e_SendResultSuccess = 0, e_SendResultFailToCreateSocket = 1, e_SendResultFailToConnect = 2, e_SendResultFailToSendData = 3,
    e_SendResultFailToReceiveData = 4, e_SendResultFailToRequest = 5, e_SendResultFailToGetData = 6
};

// POSTs an RFC 3161 request (DER) to the server's http:// URL (HTTP/1.0, Basic authentication
// when it has a user) and keeps the reply's body.
int send_request(TsServer& s, const std::string& request)
{
    s.reply.clear();
    std::smatch m;
    if (!std::regex_match(s.url, m, std::regex("http://([^/:]+)(?::(\\d+))?(/.*)?"))) return e_SendResultFailToRequest;
    addrinfo hints{}, *ai = nullptr;
    hints.ai_socktype = SOCK_STREAM;
    if (getaddrinfo(m[1].str().c_str(), m[2].matched ? m[2].str().c_str() : "80", &hints, &ai) != 0) return e_SendResultFailToConnect;
    int fd = socket(ai->ai_family, ai->ai_socktype, ai->ai_protocol);
    int result = fd < 0 ? e_SendResultFailToCreateSocket : connect(fd, ai->ai_addr, ai->ai_addrlen) ? e_SendResultFailToConnect : e_SendResultSuccess;
    freeaddrinfo(ai);
    std::string auth, in;
    if (!s.user.empty()) {
        std::string plain = s.user + ":" + s.password, b64(4 * ((plain.size() + 2) / 3) + 1, '\0');
        b64.resize(size_t(EVP_EncodeBlock(reinterpret_cast<unsigned char*>(&b64[0]), reinterpret_cast<const unsigned char*>(plain.data()), int(plain.size()))));
        auth = "Authorization: Basic " + b64 + "\r\n";
    }
    std::string out = "POST " + (m[3].matched ? m[3].str() : "/") + " HTTP/1.0\r\nHost: " + m[1].str() +
                      "\r\nContent-Type: application/timestamp-query\r\nContent-Length: " + std::to_string(request.size()) + "\r\n" + auth + "\r\n" + request;
    for (size_t sent = 0; result == e_SendResultSuccess && sent < out.size();) {
        ssize_t n = send(fd, out.data() + sent, out.size() - sent, MSG_NOSIGNAL);
        if (n <= 0) result = e_SendResultFailToSendData;
        sent += size_t(std::max<ssize_t>(n, 0));
    }
    char buf[4096];
    for (ssize_t n = 1; result == e_SendResultSuccess && n > 0;) {
        n = recv(fd, buf, sizeof buf, 0);
        if (n < 0) result = e_SendResultFailToReceiveData;
        in.append(buf, size_t(std::max<ssize_t>(n, 0)));
    }
    if (fd >= 0) close(fd);
    if (result != e_SendResultSuccess) return result;
    size_t body = in.find("\r\n\r\n");
    if (in.compare(0, 9, "HTTP/1.0 ") != 0 && in.compare(0, 9, "HTTP/1.1 ") != 0) return e_SendResultFailToReceiveData;
    if (in.compare(9, 3, "200") != 0) return e_SendResultFailToRequest;
    if (body == std::string::npos || body + 4 == in.size()) return e_SendResultFailToGetData;
    s.reply = in.substr(body + 4);
    return e_SendResultSuccess;
}

// A document time stamp: the token (DER) the server grants for `digest` (SHA-2 of `bits`).
std::string time_stamp_token(TsServer& server, const std::string& digest, int bits)
{
    TS_MSG_IMPRINT* imprint = TS_MSG_IMPRINT_new();
    X509_ALGOR* alg = X509_ALGOR_new();
    X509_ALGOR_set0(alg, OBJ_nid2obj(bits == 256 ? NID_sha256 : bits == 384 ? NID_sha384 : NID_sha512), V_ASN1_NULL, nullptr);
    TS_MSG_IMPRINT_set_algo(imprint, alg);
    TS_MSG_IMPRINT_set_msg(imprint, reinterpret_cast<unsigned char*>(const_cast<char*>(digest.data())), int(digest.size()));
    TS_REQ* req = TS_REQ_new();
    TS_REQ_set_version(req, 1);
    TS_REQ_set_msg_imprint(req, imprint);
    TS_REQ_set_cert_req(req, 1);
    std::string request = der_of(req, i2d_TS_REQ);
    TS_REQ_free(req);
    TS_MSG_IMPRINT_free(imprint);
    X509_ALGOR_free(alg);
    int result = send_request(server, request);
    if (result != e_SendResultSuccess) fail(e_ErrUnknown, "the time-stamp server " + server.url + " gave no reply (send result " + std::to_string(result) + ")");
    const unsigned char* p = reinterpret_cast<const unsigned char*>(server.reply.data());
    TS_RESP* resp = d2i_TS_RESP(nullptr, &p, long(server.reply.size()));
    std::string token = resp ? der_of(TS_RESP_get_token(resp), i2d_PKCS7) : std::string();
    TS_RESP_free(resp);
    if (token.empty()) fail(e_ErrUnknown, "the time-stamp server " + server.url + " granted no time stamp");
    return token;
}

}  // namespace

}  // namespace ev

using namespace ev;

// ---------------------------------------------------------------- signature fields

EV_API void* PDFPage_AddSignature__SWIG_1(void* self, void* rect, const char16_t* field_name)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        PageHandle* page = as<PageHandle>(self);
        RectFHandle* r = as<RectFHandle>(rect, "rect");
        QPDF& q = page->doc->q();
        std::string name = utf8(field_name);
        if (name.empty()) fail_arg("field_name", "the field name is empty");
        QPDFObjectHandle root = q.getRoot();
        QPDFObjectHandle form = root.getKey("/AcroForm");
        if (!form.isDictionary()) {
            form = q.makeIndirectObject(QPDFObjectHandle::parse("<< /Fields [] >>"));
            root.replaceKey("/AcroForm", form);
        }
        if (!form.getKey("/Fields").isArray()) form.replaceKey("/Fields", QPDFObjectHandle::newArray());
        if (field_named(form.getKey("/Fields"), name)) fail_arg("field_name", "a field named '" + name + "' already exists");
        QPDFObjectHandle field = QPDFObjectHandle::parse("<< /FT /Sig /Type /Annot /Subtype /Widget /F 4 >>");
        field.replaceKey("/T", QPDFObjectHandle::newUnicodeString(name));
        field.replaceKey("/Rect", QPDFObjectHandle::newFromRectangle(QPDFObjectHandle::Rectangle(r->left, r->bottom, r->right, r->top)));
        field.replaceKey("/P", page->obj);
        field = q.makeIndirectObject(field);
        QPDFObjectHandle annots = page->obj.getKey("/Annots");
        if (!annots.isArray()) {
            annots = QPDFObjectHandle::newArray();
            page->obj.replaceKey("/Annots", annots);
        }
        annots.appendItem(field);
        form.getKey("/Fields").appendItem(field);
        return out(new SignatureHandle(page->doc, field));
    });
}

// Unnamed: the field is named "Signature<n>", the first n not taken.
EV_API void* PDFPage_AddSignature__SWIG_0(void* self, void* rect)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        QPDFObjectHandle fields = as<PageHandle>(self)->doc->q().getRoot().getKey("/AcroForm").getKeyIfDict("/Fields");
        int n = 0;
        while (field_named(fields, "Signature" + std::to_string(n))) ++n;
        return PDFPage_AddSignature__SWIG_1(self, rect, utf16("Signature" + std::to_string(n)).c_str());
    });
}

// InternalSignatureType: e_SignatureTypeOrdinary (0), or e_SignatureTypeTimeStamp (3), a document
// time stamp: its signature dictionary /Type /DocTimeStamp, sub-filter /ETSI.RFC3161 (PDF 2.0, 12.8.5).
EV_API void* PDFPage_AddSignature__SWIG_2(void* self, void* rect, const char16_t* field_name, int32_t signature_type)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        if (signature_type != 0 && signature_type != 3) fail_range("signature_type", "unknown signature type " + std::to_string(signature_type));
        void* sig = PDFPage_AddSignature__SWIG_1(self, rect, field_name);
        QPDFObjectHandle ts = QPDFObjectHandle::parse("<< /Type /DocTimeStamp /Filter /Adobe.PPKLite /SubFilter /ETSI.RFC3161 >>");
        for (const std::string& k : sig && signature_type == 3 ? ts.getKeys() : std::set<std::string>())
            sig_dict(sig_of(sig), true).replaceKey(k, ts.getKey(k));
        return sig;
    });
}

// The document security store (PDF 2.0, 12.8.4.3) in the catalog, holding the certificates of the
// signed signatures (their /Cert); a store the document has already is kept.
EV_API void PDFDoc_CreateDSS(void* self)
{
    guard_void(M_PDF, [&] {
        QPDF& q = doc_of(self).q();
        if (q.getRoot().getKey("/DSS").isDictionary()) return;
        QPDFObjectHandle dss = q.makeIndirectObject(QPDFObjectHandle::parse("<< /Type /DSS /Certs [] >>"));
        for (QPDFObjectHandle field : signature_fields(q))
            if (field.getKey("/V").getKeyIfDict("/Cert").isString())
                dss.getKey("/Certs").appendItem(q.newStream(field.getKey("/V").getKey("/Cert").getStringValue()));
        q.getRoot().replaceKey("/DSS", dss);
    });
}

EV_API int32_t PDFDoc_GetSignatureCount(void* self)
{
    return guard<int32_t>(M_PDF, 0, [&] { return int32_t(signature_fields(doc_of(self).q()).size()); });
}

EV_API void* PDFDoc_GetSignature(void* self, int32_t index)
{
    return guard<void*>(M_PDF, nullptr, [&] {
        DocHandle* h = as<DocHandle>(self);
        std::vector<QPDFObjectHandle> fields = signature_fields(h->doc->q());
        if (index < 0 || size_t(index) >= fields.size())
            fail_range("index", "signature index " + std::to_string(index) + " is out of range (count " +
                                    std::to_string(fields.size()) + ")");
        return out(new SignatureHandle(h->doc, fields[size_t(index)]));
    });
}

EV_API void delete_Signature(void* p) { destroy(p); }

// ---------------------------------------------------------------- signature values

EV_API void Signature_SetFilter(void* self, const char16_t* filter)
{
    guard_void(M_Signature, [&] { set_name(sig_of(self), "/Filter", filter); });
}

EV_API char16_t* Signature_GetFilter(void* self)
{
    return quiet<char16_t*>(nullptr, [&] { return dup_utf16(name_value(sig_dict(sig_of(self), false), "/Filter")); });
}

EV_API void Signature_SetSubFilter(void* self, const char16_t* sub_filter)
{
    guard_void(M_Signature, [&] { set_name(sig_of(self), "/SubFilter", sub_filter); });
}

EV_API char16_t* Signature_GetSubFilter(void* self)
{
    return quiet<char16_t*>(nullptr, [&] { return dup_utf16(name_value(sig_dict(sig_of(self), false), "/SubFilter")); });
}

EV_API void Signature_SetKeyValue(void* self, int32_t key, const char16_t* value)
{
    guard_void(M_Signature, [&] {
        SignatureHandle& s = sig_of(self);
        if (key < 0 || key > 5) fail_range("key", "unknown signature key name " + std::to_string(key));
        sig_dict(s, true).replaceKey(k_key_names[key], QPDFObjectHandle::newUnicodeString(utf8(value)));
    });
}

EV_API char16_t* Signature_GetKeyValue(void* self, int32_t key)
{
    return quiet<char16_t*>(nullptr, [&] {
        SignatureHandle& s = sig_of(self);
        if (key < 0 || key > 5) fail_range("key", "unknown signature key name " + std::to_string(key));
        QPDFObjectHandle v = sig_dict(s, false);
        QPDFObjectHandle value = v.isDictionary() ? v.getKey(k_key_names[key]) : QPDFObjectHandle();
        return dup_utf16(value.isString() ? value.getUTF8Value() : std::string());
    });
}

EV_API int32_t Signature_IsSigned(void* self)
{
    return guard<int32_t>(M_Signature, 0, [&] { return is_signed(sig_dict(sig_of(self), false)) ? 1 : 0; });
}

EV_API int32_t Signature_GetState(void* self)
{
    return quiet<int32_t>(int32_t(e_StateUnknown), [&] {
        SignatureHandle& s = sig_of(self);
        if (s.verified) return int32_t(s.verified);
        return int32_t(is_signed(sig_dict(s, false)) ? e_StateSigned : e_StateUnsigned);
    });
}

// The signing time, /M of the signature dictionary.
EV_API void* Signature_GetSignTime(void* self)
{
    return guard<void*>(M_Signature, nullptr, [&] {
        QPDFObjectHandle v = sig_dict(sig_of(self), false);
        QPDFObjectHandle m = v.isDictionary() ? v.getKey("/M") : QPDFObjectHandle();
        return new_date(m.isString() ? m.getUTF8Value() : std::string());
    });
}

EV_API void Signature_SetSignTime(void* self, void* sign_time)
{
    guard_void(M_Signature, [&] {
        SignatureHandle& s = sig_of(self);
        sig_dict(s, true).replaceKey("/M", QPDFObjectHandle::newString(pdf_date(*as<DateTimeHandle>(sign_time, "sign_time"))));
    });
}

EV_API int32_t Signature_GetByteRangeArray(void* self, int32_t* out_byte_range_array)
{
    return guard<int32_t>(M_Signature, 0, [&] {
        std::vector<long long> r = byte_range(sig_dict(sig_of(self), false));
        if (r.size() != 4 || *std::min_element(r.begin(), r.end()) < 0) return 0;
        std::copy(r.begin(), r.end(), out_byte_range_array);
        return 1;
    });
}

EV_API char16_t* Signature_GetCertificateInfo(void* self, const char16_t* key)
{
    return quiet<char16_t*>(nullptr, [&] {
        QPDFObjectHandle cert = cert_at(sig_dict(sig_of(self), false), 0);
        return dup_utf16(cert.isString() ? certificate_info(cert.getStringValue(), utf8(key)) : std::string());
    });
}

EV_API void Signature_SetAppearanceFlags(void* self, int32_t appearance_flags)
{
    guard_void(M_Signature, [&] {
        SignatureHandle& s = sig_of(self);
        s.ap_flags = appearance_flags;
        draw_appearance(s);
    });
}

EV_API void Signature_SetAppearanceContent(void* self, const char16_t* appearance_content)
{
    guard_void(M_Signature, [&] {
        SignatureHandle& s = sig_of(self);
        s.ap_content = utf8(appearance_content);
        draw_appearance(s);
    });
}

EV_API int32_t Signature_GetAppearanceFlags(void* self) { return quiet<int32_t>(0, [&] { return sig_of(self).ap_flags; }); }

// The image the normal appearance draws (e_APFlagBitmap), as a bitmap; an empty bitmap when none.
EV_API void* Signature_GetBitmap(void* self)
{
    return guard<void*>(M_Signature, nullptr, [&] {
        QPDFObjectHandle n = sig_of(self).obj.getKey("/AP").getKey("/N");
        QPDFObjectHandle xobjects = n.isStream() ? n.getDict().getKey("/Resources").getKey("/XObject") : n;
        return out(new BitmapHandle(image_bitmap(xobjects.isDictionary() ? xobjects.getKey("/Img") : xobjects)));
    });
}

EV_API void Signature_SetBitmap(void* self, void* bitmap)
{
    guard_void(M_Signature, [&] {
        SignatureHandle& s = sig_of(self);
        s.ap_image = bitmap_image(s.doc->q(), as<BitmapHandle>(bitmap, "bitmap")->bmp);
        draw_appearance(s);
    });
}

EV_API void Signature_SetImage__SWIG_0(void* self, void* image, int32_t frame_index)
{
    guard_void(M_Signature, [&] {
        SignatureHandle& s = sig_of(self);
        s.ap_image = image_stream(s.doc->q(), image, frame_index);
        draw_appearance(s);
    });
}

EV_API void Signature_SetImage__SWIG_1(void* self, const char16_t* file_path, int32_t frame_index)
{
    guard_void(M_Signature, [&] {
        std::unique_ptr<Handle> image(static_cast<Handle*>(image_file(utf8(file_path))));
        Signature_SetImage__SWIG_0(self, image.get(), frame_index);
    });
}

EV_API void* Signature_GetSignatureDict(void* self)
{
    return guard<void*>(M_Signature, nullptr, [&] {
        SignatureHandle& s = sig_of(self);
        QPDFObjectHandle v = sig_dict(s, false);
        return v.isDictionary() ? object_handle(s.doc, v) : nullptr;
    });
}

EV_API void Signature_SetDefaultContentsLength(void* self, int32_t default_length)
{
    guard_void(M_Signature, [&] { sig_of(self).contents_length = default_length; });
}

// The certificates of /Cert cross as hex strings of their DER bytes.
EV_API int32_t Signature_GetCertCount(void* self)
{
    return quiet<int32_t>(0, [&] {
        QPDFObjectHandle v = sig_dict(sig_of(self), false);
        int32_t n = 0;
        while (cert_at(v, n).isString()) ++n;
        return n;
    });
}

EV_API char16_t* Signature_GetCert(void* self, int32_t index)
{
    return quiet<char16_t*>(nullptr, [&] {
        QPDFObjectHandle c = cert_at(sig_dict(sig_of(self), false), index);
        return dup_utf16(c.isString() ? QUtil::hex_encode(c.getStringValue()) : std::string());
    });
}

EV_API void Signature_SetCertChain(void* self, void* cert_chain)
{
    guard_void(M_Signature, [&] {
        QPDFObjectHandle chain = QPDFObjectHandle::newArray();
        for (const std::string& c : as<StringArrayHandle>(cert_chain, "cert_chain")->items) chain.appendItem(QPDFObjectHandle::newString(QUtil::hex_decode(c)));
        sig_dict(sig_of(self), true).replaceKey("/Cert", chain);
    });
}

EV_API int32_t Signature_GetSignatureType(void* self)
{
    return guard<int32_t>(M_Signature, 0, [&] { return is_time_stamp(sig_dict(sig_of(self), false)) ? 3 /* e_SignatureTypeTimeStamp */ : 0; });
}

EV_API int32_t Signature_IsTimeStamp(void* self)
{
    return guard<int32_t>(M_Signature, 0, [&] { return is_time_stamp(sig_dict(sig_of(self), false)) ? 1 : 0; });
}

EV_API int32_t Signature_IsEmpty(void* self) { return quiet<int32_t>(1, [&] { return sig_of(self).obj.isDictionary() ? 0 : 1; }); }

// Removes /ByteRange and /Contents; false when the signature holds no signed data.
EV_API int32_t Signature_ClearSignedData(void* self)
{
    return guard<int32_t>(M_Signature, 0, [&] {
        QPDFObjectHandle v = sig_dict(sig_of(self), false);
        if (!is_signed(v)) return 0;
        v.removeKey("/ByteRange");
        v.removeKey("/Contents");
        return 1;
    });
}

EV_API void* Signature_GetDocument(void* self)
{
    return guard<void*>(M_Signature, nullptr, [&] { return out(new DocHandle(sig_of(self).doc)); });
}

// The file as it was when signed (its bytes up to the end of the byte ranges) written to
// `file_path`, opened and loaded.
EV_API void* Signature_GetSignedVersionDocument(void* self, const char16_t* file_path)
{
    return guard<void*>(M_Signature, nullptr, [&] {
        SignatureHandle& s = sig_of(self);
        std::vector<long long> r = byte_range(sig_dict(s, false));
        std::string bytes = source_bytes(*s.doc), path = utf8(file_path);
        if (r.size() != 4 || r[2] < 0 || r[3] < 0 || size_t(r[2] + r[3]) > bytes.size())
            fail(e_ErrInvalidState, "the signature has no byte range within the document's file");
        std::ofstream f(path, std::ios::binary | std::ios::trunc);
        if (!f.write(bytes.data(), std::streamsize(r[2] + r[3])) || !f.flush()) fail(e_ErrFile, "cannot write '" + path + "'");
        auto d = std::make_shared<DocCore>();
        d->source = DocCore::Source::Path;
        d->path = path;
        if (int code = load_document(*d, "")) fail(code, "the signed version of the document does not load");
        return out(new DocHandle(d));
    });
}

EV_API void* new_Signature__SWIG_0(void* field)
{
    return guard<void*>(M_Signature, nullptr, [&] {
        DocObject* f = as<DocObject>(field, "field");
        return out(new SignatureHandle(f->doc, is_sig_field(f->obj) ? f->obj : QPDFObjectHandle::newNull()));
    });
}

EV_API void* new_Signature__SWIG_1(void* document, void* sig_field_dict)
{
    return guard<void*>(M_Signature, nullptr, [&] {
        QPDFObjectHandle o = object_of(sig_field_dict, "sig_field_dict").obj;
        return out(new SignatureHandle(as<DocHandle>(document, "document")->doc, is_sig_field(o) ? o : QPDFObjectHandle::newNull()));
    });
}

// The signature field leaves the form (its parent's /Kids or /AcroForm /Fields) and its widgets
// leave the pages' /Annots.
EV_API void PDFDoc_RemoveSignature(void* self, void* signature)
{
    guard_void(M_PDF, [&] {
        DocHandle* d = as<DocHandle>(self);
        SignatureHandle& s = sig_of(signature);
        QPDF& q = d->doc->q();
        if (s.doc != d->doc) fail_arg("signature", "the signature belongs to another document");
        auto remove_from = [](QPDFObjectHandle items, QPDFObjGen og) {
            for (int i = items.isArray() ? items.getArrayNItems() - 1 : -1; i >= 0; --i)
                if (items.getArrayItem(i).getObjGen() == og) items.eraseItem(i);
        };
        QPDFObjectHandle parent = s.obj.getKey("/Parent");
        remove_from(parent.isDictionary() ? parent.getKey("/Kids") : q.getRoot().getKey("/AcroForm").getKey("/Fields"), s.obj.getObjGen());
        std::vector<QPDFObjectHandle> widgets{s.obj};
        if (s.obj.getKey("/Kids").isArray()) widgets = s.obj.getKey("/Kids").getArrayAsVector();
        for (QPDFObjectHandle page : pages_of(q))
            for (QPDFObjectHandle w : widgets) remove_from(page.getKey("/Annots"), w.getObjGen());
    });
}

// ---------------------------------------------------------------- host signature callbacks

EV_API void* new_SignatureCallback()
{
    return guard<void*>(M_Signature, nullptr, [] { return out(new SignatureCallbackHandle); });
}

EV_API void SignatureCallback_director_connect(void* self, decltype(SignatureFns::start_calc_digest) start_calc_digest,
                                               decltype(SignatureFns::continue_calc_digest) continue_calc_digest,
                                               decltype(SignatureFns::get_digest) get_digest, decltype(SignatureFns::release) release,
                                               decltype(SignatureFns::sign) sign, decltype(SignatureFns::verify_sig_state) verify_sig_state,
                                               decltype(SignatureFns::is_need_pad_data) is_need_pad_data,
                                               decltype(SignatureFns::check_certificate_validity) check_certificate_validity)
{
    guard_void(M_Signature, [&] {
        *as<SignatureCallbackHandle>(self)->fns = SignatureFns{start_calc_digest, continue_calc_digest, get_digest, release,
                                                               sign, verify_sig_state, is_need_pad_data, check_certificate_validity};
    });
}

EV_API void delete_SignatureCallback(void* p) { destroy(p); }

EV_API int32_t Library_RegisterSignatureCallback(const char16_t* filter, const char16_t* sub_filter, void* signature_callback)
{
    return guard<int32_t>(M_Common, 0, [&] {
        std::shared_ptr<SignatureFns> fns = as<SignatureCallbackHandle>(signature_callback, "signature_callback")->fns;
        std::string f = utf8(filter), sf = utf8(sub_filter);
        if (f.empty()) fail_arg("filter", "the filter is empty");
        SignatureCallbacks& c = signature_callbacks();
        std::lock_guard<std::mutex> lock(c.mu);
        c.by_filter[{f, sf}] = fns;
        return 1;
    });
}

// ---------------------------------------------------------------- sign and verify

namespace {

// StartSign: the signed document's bytes go to `write` (a file, a host stream).
void* start_sign(void* self, const char16_t* cert_path, const char* cert_password, int32_t digest_algorithm,
                 std::function<void(const std::string&)> write, void* client_data, void* pause)
{
    SignatureHandle* s = as<SignatureHandle>(self);
    QPDF& q = s->doc->q();
    std::string cert = utf8(cert_path);
    if (digest_algorithm == e_DigestSHA1) fail(e_ErrUnsupported, "SHA-1 digests are not supported");
    if (digest_algorithm < e_DigestSHA1 || digest_algorithm > e_DigestSHA512)
        fail_range("digest_algorithm", "unknown digest algorithm " + std::to_string(digest_algorithm));
    if (is_signed(sig_dict(*s, false))) fail(e_ErrInvalidState, "the signature is already signed");
    if (q.isEncrypted()) fail(e_ErrUnsupported, "signing an encrypted document is not supported");
    bool ts = is_time_stamp(sig_dict(*s, false));
    if (!ts && !std::ifstream(cert, std::ios::binary)) fail(e_ErrFile, "cannot read the certificate '" + cert + "'");
    int bits = digest_algorithm == e_DigestSHA256 ? 256 : digest_algorithm == e_DigestSHA384 ? 384 : 512;
    std::string password = narrow(cert_password), der;
    std::function<std::string(const std::string&, const int32_t*)> host_sign;
    if (std::shared_ptr<SignatureFns> host = callback_for(sig_dict(*s, false))) {
        std::u16string cert16 = utf16(cert);
        host_sign = [host, cert16, password, digest_algorithm, client_data](const std::string& bytes, const int32_t* r) {
            std::string digest = host_digest(*host, bytes, r, client_data);
            return host_bytes([&](void* b, int32_t n) {
                return host->sign(digest.data(), int32_t(digest.size()), cert16.c_str(), password.data(), int32_t(password.size()),
                                  digest_algorithm, client_data, b, n);
            }, "signed data");
        };
    } else if (ts) {
        TsManager& m = tsm();
        std::lock_guard<std::mutex> lock(m.mu);
        require_initialized(m);
        if (!m.def) fail(e_ErrNotFound, "no default time-stamp server is set");
        std::shared_ptr<TsServer> server = m.def;
        host_sign = [server, bits](const std::string& bytes, const int32_t* r) {
            return time_stamp_token(*server, digest_of(bits, bytes.substr(0, size_t(r[1])), bytes.substr(size_t(r[2]))), bits);
        };
    } else {
        der = certificate_der(cert, password);
    }
    auto p = std::make_unique<Progressive>();
    p->pause = pause ? as<PauseHandle>(pause, "pause")->fns : nullptr;
    SignatureHandle sig = *s;
    p->step = [sig, bits, write, der, host_sign](Progressive&) mutable {
        write(signed_bytes(sig, bits, der, host_sign));
        return true;
    };
    return start_progressive(std::move(p));
}

}  // namespace

EV_API void* Signature_StartSign__SWIG_0(void* self, const char16_t* cert_path, const char* cert_password, int32_t digest_algorithm,
                                         const char16_t* save_path, void* client_data, void* pause)
{
    return guard<void*>(M_Signature, nullptr, [&] {
        std::string path = utf8(save_path);
        if (path.empty()) fail_arg("save_path", "the save path is empty");
        return start_sign(self, cert_path, cert_password, digest_algorithm, [path](const std::string& bytes) {
            std::ofstream f(path, std::ios::binary | std::ios::trunc);
            if (!f.write(bytes.data(), std::streamsize(bytes.size()))) fail(e_ErrFile, "cannot write '" + path + "'");
        }, client_data, pause);
    });
}

EV_API void* Signature_StartSign__SWIG_1(void* self, const char16_t* cert_path, const char* cert_password, int32_t digest_algorithm,
                                         void* stream_callback, void* client_data, void* pause)
{
    return guard<void*>(M_Signature, nullptr, [&] {
        std::shared_ptr<StreamFns> stream = as<StreamHandle>(stream_callback, "stream_callback")->fns;
        return start_sign(self, cert_path, cert_password, digest_algorithm,
                          [stream](const std::string& bytes) { write_stream(*stream, bytes); }, client_data, pause);
    });
}

EV_API void* Signature_StartVerify(void* self, void* client_data, void* pause)
{
    return guard<void*>(M_Signature, nullptr, [&] {
        SignatureHandle* s = as<SignatureHandle>(self);
        auto p = std::make_unique<Progressive>();
        p->pause = pause ? as<PauseHandle>(pause, "pause")->fns : nullptr;
        p->step = [s, client_data](Progressive&) {
            QPDFObjectHandle v = sig_dict(*s, false);
            if (!is_signed(v))
                s->verified = e_StateUnsigned;
            else if (s->doc->source == DocCore::Source::New)
                s->verified = e_StateSigned | e_StateVerifyErrorData;
            else
                s->verified = verify_bytes(v, source_bytes(*s->doc), client_data);
            return true;
        };
        return start_progressive(std::move(p));
    });
}

// ---------------------------------------------------------------- time-stamp servers

EV_API int32_t TimeStampServerMgr_Initialize()
{
    return quiet<int32_t>(e_ErrUnknown, [] {
        TsManager& m = tsm();
        std::lock_guard<std::mutex> lock(m.mu);
        m.initialized = true;
        return int32_t(e_ErrSuccess);
    });
}

EV_API void TimeStampServerMgr_Release()
{
    quiet_void([] {
        TsManager& m = tsm();
        std::lock_guard<std::mutex> lock(m.mu);
        m.initialized = false;
        m.servers.clear();
        m.def.reset();
    });
}

EV_API void* TimeStampServerMgr_AddServer(const char16_t* name, const char16_t* url, const char16_t* user, const char16_t* password)
{
    return guard<void*>(M_Signature, nullptr, [&] {
        TsManager& m = tsm();
        std::lock_guard<std::mutex> lock(m.mu);
        require_initialized(m);
        auto s = std::make_shared<TsServer>(TsServer{utf8(name), utf8(url), utf8(user), utf8(password), ""});
        if (s->name.empty()) fail_arg("server_name", "the server name is empty");
        if (s->url.empty()) fail_arg("server_url", "the server URL is empty");
        m.servers.push_back(s);
        auto* h = new TimeStampServerHandle;
        h->server = s;
        return out(h);
    });
}

EV_API int32_t TimeStampServerMgr_GetServerCount()
{
    return guard<int32_t>(M_Signature, 0, [] {
        TsManager& m = tsm();
        std::lock_guard<std::mutex> lock(m.mu);
        require_initialized(m);
        return int32_t(m.servers.size());
    });
}

EV_API void* TimeStampServerMgr_GetServer(int32_t index)
{
    return guard<void*>(M_Signature, nullptr, [&] {
        return at_index(index, [](TsManager& m, size_t i) {
            auto* h = new TimeStampServerHandle;
            h->server = m.servers[i];
            return out(h);
        });
    });
}

EV_API void TimeStampServerMgr_RemoveServer__SWIG_0(int32_t index)
{
    guard_void(M_Signature, [&] { at_index(index, remove_server); });
}

EV_API void TimeStampServerMgr_RemoveServer__SWIG_1(void* server)
{
    guard_void(M_Signature, [&] {
        std::shared_ptr<TsServer> s = as<TimeStampServerHandle>(server, "server")->server;
        TsManager& m = tsm();
        std::lock_guard<std::mutex> lock(m.mu);
        require_initialized(m);
        auto it = std::find(m.servers.begin(), m.servers.end(), s);
        if (!s || it == m.servers.end()) fail_arg("server", "the server is not in the time-stamp server manager");
        remove_server(m, size_t(it - m.servers.begin()));
    });
}

EV_API int32_t TimeStampServerMgr_GetServerIndex(void* server)
{
    return guard<int32_t>(M_Signature, -1, [&] {
        std::shared_ptr<TsServer> s = as<TimeStampServerHandle>(server, "server")->server;
        TsManager& m = tsm();
        std::lock_guard<std::mutex> lock(m.mu);
        require_initialized(m);
        for (size_t i = 0; i < m.servers.size(); ++i)
            if (s && m.servers[i] == s) return int32_t(i);
        return int32_t(-1);
    });
}

EV_API void TimeStampServerMgr_SetDefaultServer__SWIG_1(void* server)
{
    guard_void(M_Signature, [&] {
        std::shared_ptr<TsServer> s = as<TimeStampServerHandle>(server, "server")->server;
        TsManager& m = tsm();
        std::lock_guard<std::mutex> lock(m.mu);
        require_initialized(m);
        if (!s || std::find(m.servers.begin(), m.servers.end(), s) == m.servers.end())
            fail_arg("server", "the server is not in the time-stamp server manager");
        m.def = s;
    });
}

EV_API void* TimeStampServerMgr_GetDefaultServer()
{
    return guard<void*>(M_Signature, nullptr, [] {
        TsManager& m = tsm();
        std::lock_guard<std::mutex> lock(m.mu);
        require_initialized(m);
        auto* h = new TimeStampServerHandle;
        h->server = m.def;
        return out(h);
    });
}

EV_API void TimeStampServerMgr_SetDefaultServer__SWIG_0(int32_t index)
{
    guard_void(M_Signature, [&] { at_index(index, [](TsManager& m, size_t i) { m.def = m.servers[i]; }); });
}

// The manager is process-wide: its handle holds nothing.
EV_API void* new_TimeStampServerMgr() { return quiet<void*>(nullptr, [] { return out(new Handle); }); }
EV_API void delete_TimeStampServerMgr(void* p) { destroy(p); }

EV_API void* new_TimeStampServer(void* other)
{
    return guard<void*>(M_Signature, nullptr, [&] { return out(new TimeStampServerHandle(*as<TimeStampServerHandle>(other, "other"))); });
}

// request: the RFC 3161 request's DER bytes in hex; GetTimeStampMessage: the reply's, in hex.
EV_API int32_t TimeStampServer_SendTimeStampRequest(void* self, const char16_t* request)
{
    return guard<int32_t>(M_Signature, e_SendResultFailToRequest, [&] {
        std::shared_ptr<TsServer> s = as<TimeStampServerHandle>(self)->server;
        if (!s) fail(e_ErrHandle, "the time-stamp server is empty");
        return send_request(*s, QUtil::hex_decode(utf8(request)));
    });
}

EV_API char16_t* TimeStampServer_GetTimeStampMessage(void* self)
{
    return quiet<char16_t*>(nullptr, [&] {
        std::shared_ptr<TsServer> s = as<TimeStampServerHandle>(self)->server;
        return dup_utf16(s ? QUtil::hex_encode(s->reply) : std::string());
    });
}

EV_API int32_t TimeStampServer_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return as<TimeStampServerHandle>(self)->server ? 0 : 1; });
}

EV_API void delete_TimeStampServer(void* p) { destroy(p); }
