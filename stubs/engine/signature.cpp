// Stand-in for the Evviria SDK's native engine: evviria::pdf::signature (signature fields,
// signing and verifying) and the time-stamp server manager.
//
//  * A signature is a /Sig field (merged with its widget, listed in the page's /Annots and
//    the /AcroForm /Fields) whose /V signature dictionary holds /Filter, /SubFilter, the
//    key values (/Name, /Location, /Reason, /ContactInfo, /DN, /Text) and, once signed,
//    /ByteRange and /Contents.
//  * Signing writes the document (qpdf, no object streams) with a /Contents placeholder,
//    fills /ByteRange with the two ranges around it and /Contents with the digest
//    (SHA-256/384/512, qpdf's crypto provider) of those ranges: one length byte, then the
//    digest. The stand-in makes no PKCS#7 signature: a PKCS#12 certificate file (OpenSSL) only
//    gives its certificate, kept DER-encoded in /Cert for GetCertificateInfo.
//  * A host's signature callback registered for the signature's /Filter and /SubFilter
//    computes the digest over the byte ranges (reading the file through a FileReaderCallback),
//    signs it into /Contents and verifies it instead.
//  * An appearance (/AP /N) is drawn when the appearance flags or content are set, and again
//    when signing: the content as given, or a line per flagged value in Helvetica.
//  * Verifying reads the bytes of the file the document was opened from and recomputes the
//    digest of the signed ranges: valid, invalid, or a byte range the file does not hold;
//    bytes after the signed ranges (a later incremental update) add e_StateVerifyChange.
//  * Time-stamp servers are a process-wide list with a default one; no request is sent.

#include "engine.h"
#include "geometry.h"
#include "security.h"

#include <qpdf/QPDFCryptoImpl.hh>
#include <qpdf/QPDFCryptoProvider.hh>
#include <qpdf/QPDFWriter.hh>
#include <qpdf/QUtil.hh>

#include <openssl/pkcs12.h>
#include <openssl/x509.h>

#include <algorithm>
#include <cstdio>
#include <cmath>
#include <fstream>
#include <map>
#include <mutex>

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
const size_t k_contents_length = 512;
const char* const k_range_placeholder = "1111111111";

struct SignatureHandle : DocObject {  // Signature (obj is the field dictionary)
    using DocObject::DocObject;
    uint32_t verified = 0;              // the state StartVerify found, 0 before
    int ap_flags = 0;                   // SetAppearanceFlags
    std::string ap_content;             // SetAppearanceContent
};

// Signature::APFlags
enum APFlag : int {
    e_APFlagLabel = 0x2, e_APFlagReason = 0x4, e_APFlagSigningTime = 0x8, e_APFlagDN = 0x10,
    e_APFlagLocation = 0x20, e_APFlagSigner = 0x40, e_APFlagText = 0x100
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
        content = "BT /Helv 8 Tf\n";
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
    QPDFObjectHandle apd = QPDFObjectHandle::newDictionary();
    apd.replaceKey("/N", ap);
    s.obj.replaceKey("/AP", apd);
}

// The certificate of a PKCS#12 file, DER-encoded; empty when the file is not PKCS#12.
std::string certificate_der(const std::string& path, const std::string& password)
{
    BIO* in = BIO_new_file(path.c_str(), "rb");
    PKCS12* p12 = in ? d2i_PKCS12_bio(in, nullptr) : nullptr;
    BIO_free(in);
    if (!p12) return std::string();
    EVP_PKEY* key = nullptr;
    X509* cert = nullptr;
    int ok = PKCS12_parse(p12, password.c_str(), &key, &cert, nullptr);
    PKCS12_free(p12);
    EVP_PKEY_free(key);
    if (!ok || !cert) {
        X509_free(cert);
        fail(e_ErrCertificate, "cannot open the certificate '" + path + "' with the password");
    }
    unsigned char* der = nullptr;
    int n = i2d_X509(cert, &der);
    std::string r = n > 0 ? std::string(reinterpret_cast<char*>(der), size_t(n)) : std::string();
    OPENSSL_free(der);
    X509_free(cert);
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

// Sign: write the document with placeholders, fill the byte range and the digest.
// host: the host's signing (the signed bytes for the byte ranges of the file), or empty.
std::string signed_bytes(SignatureHandle& s, int bits, const std::string& cert,
                         const std::function<std::string(const std::string&, const int32_t*)>& host)
{
    QPDF& q = s.doc->q();
    QPDFObjectHandle v = sig_dict(s, true);
    if (!v.getKey("/Filter").isName()) v.replaceKey("/Filter", QPDFObjectHandle::newName("/Adobe.PPKLite"));
    if (!v.getKey("/SubFilter").isName()) v.replaceKey("/SubFilter", QPDFObjectHandle::newName("/adbe.pkcs7.detached"));
    if (!v.getKey("/M").isString()) v.replaceKey("/M", QPDFObjectHandle::newString(QUtil::qpdf_time_to_pdf_time(QUtil::get_current_qpdf_time())));
    std::string placeholder = std::string("[0 ") + k_range_placeholder + " " + k_range_placeholder + " " + k_range_placeholder + "]";
    v.replaceKey("/ByteRange", QPDFObjectHandle::parse(placeholder));
    v.replaceKey("/Contents", QPDFObjectHandle::newString(std::string(k_contents_length, '\0')));
    if (!cert.empty()) v.replaceKey("/Cert", QPDFObjectHandle::newString(cert));
    if (s.ap_flags || !s.ap_content.empty()) draw_appearance(s);
    q.getRoot().getKey("/AcroForm").replaceKey("/SigFlags", QPDFObjectHandle::newInteger(3));

    QPDFWriter w(q);
    w.setOutputMemory();
    w.setObjectStreamMode(qpdf_o_disable);
    w.write();
    std::shared_ptr<Buffer> buf = w.getBufferSharedPointer();
    std::string bytes(reinterpret_cast<const char*>(buf->getBuffer()), buf->getSize());
    QPDFObjGen og = w.getRenumberedObjGen(v.getObjGen());
    size_t at = size_t(w.getWrittenXRefTable()[og].getOffset());
    // The signed document's in-memory dictionary stays unsigned: the signed one is the file.
    v.removeKey("/ByteRange");
    v.removeKey("/Contents");

    size_t end_obj = bytes.find("endobj", at);
    size_t c = bytes.find("/Contents", at);
    size_t cs = c == std::string::npos ? c : bytes.find('<', c);
    size_t ce = cs == std::string::npos ? cs : bytes.find('>', cs);
    if (ce == std::string::npos || ce > end_obj || ce - cs - 1 != 2 * k_contents_length)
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
        if (contents.size() > 2 * k_contents_length) fail(e_ErrUnknown, "the signed data does not fit the signature contents");
    } else {
        std::string digest = digest_of(bits, bytes.substr(0, cs), bytes.substr(ce));
        contents = QUtil::hex_encode(std::string(1, char(digest.size())) + digest);
    }
    bytes.replace(cs + 1, contents.size(), contents);
    return bytes;
}

uint32_t verify_bytes(QPDFObjectHandle v, const std::string& bytes, void* client_data)
{
    QPDFObjectHandle br = v.getKey("/ByteRange");
    std::vector<long long> r;
    for (int i = 0; i < br.getArrayNItems(); ++i)
        r.push_back(br.getArrayItem(i).isInteger() ? br.getArrayItem(i).getIntValue() : -1);
    if (r.size() != 4 || r[0] != 0 || r[1] < 0 || r[2] < r[1] || r[3] < 0 ||
        size_t(r[2] + r[3]) > bytes.size())
        return e_StateSigned | e_StateVerifyErrorByteRange;
    std::string contents = v.getKey("/Contents").getStringValue();
    if (std::shared_ptr<SignatureFns> host = callback_for(v)) {
        const int32_t ranges[4] = {int32_t(r[0]), int32_t(r[1]), int32_t(r[2]), int32_t(r[3])};
        std::string digest = host_digest(*host, bytes, ranges, client_data);
        contents.erase(contents.find_last_not_of('\0') + 1);
        uint32_t state = uint32_t(host->verify_sig_state(digest.data(), int32_t(digest.size()), contents.data(), int32_t(contents.size()), client_data));
        return size_t(r[2] + r[3]) < bytes.size() ? state | e_StateVerifyChange : state;
    }
    size_t len = contents.empty() ? 0 : size_t(static_cast<unsigned char>(contents[0]));
    int bits = len == 32 ? 256 : len == 48 ? 384 : len == 64 ? 512 : 0;
    if (!bits || contents.size() < 1 + len) return e_StateSigned | e_StateVerifyErrorData;
    std::string digest = digest_of(bits, bytes.substr(0, size_t(r[1])), bytes.substr(size_t(r[2]), size_t(r[3])));
    uint32_t state = e_StateSigned | (digest == contents.substr(1, len) ? e_StateVerifyValid : e_StateVerifyInvalid);
    if (size_t(r[2] + r[3]) < bytes.size()) state |= e_StateVerifyChange;
    return state;
}

// ---------------------------------------------------------------- time-stamp servers

struct TsServer {
    std::string name, url, user, password;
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
        QPDFObjectHandle v = sig_dict(sig_of(self), false);
        QPDFObjectHandle br = v.isDictionary() ? v.getKey("/ByteRange") : QPDFObjectHandle();
        if (!br.isArray() || br.getArrayNItems() != 4) return 0;
        for (int i = 0; i < 4; ++i)
            if (!br.getArrayItem(i).isInteger()) return 0;
        for (int i = 0; i < 4; ++i) out_byte_range_array[i] = int32_t(br.getArrayItem(i).getIntValue());
        return 1;
    });
}

EV_API char16_t* Signature_GetCertificateInfo(void* self, const char16_t* key)
{
    return quiet<char16_t*>(nullptr, [&] {
        QPDFObjectHandle v = sig_dict(sig_of(self), false);
        QPDFObjectHandle cert = v.isDictionary() ? v.getKey("/Cert") : QPDFObjectHandle();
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

EV_API void* Signature_StartSign__SWIG_0(void* self, const char16_t* cert_path, const char* cert_password, int32_t digest_algorithm,
                                         const char16_t* save_path, void* client_data, void* pause)
{
    return guard<void*>(M_Signature, nullptr, [&] {
        SignatureHandle* s = as<SignatureHandle>(self);
        QPDF& q = s->doc->q();
        std::string cert = utf8(cert_path), path = utf8(save_path);
        if (path.empty()) fail_arg("save_path", "the save path is empty");
        if (digest_algorithm == e_DigestSHA1) fail(e_ErrUnsupported, "SHA-1 digests are not supported");
        if (digest_algorithm < e_DigestSHA1 || digest_algorithm > e_DigestSHA512)
            fail_range("digest_algorithm", "unknown digest algorithm " + std::to_string(digest_algorithm));
        if (is_signed(sig_dict(*s, false))) fail(e_ErrInvalidState, "the signature is already signed");
        if (q.isEncrypted()) fail(e_ErrUnsupported, "signing an encrypted document is not supported");
        if (!std::ifstream(cert, std::ios::binary)) fail(e_ErrFile, "cannot read the certificate '" + cert + "'");
        int bits = digest_algorithm == e_DigestSHA256 ? 256 : digest_algorithm == e_DigestSHA384 ? 384 : 512;
        std::string password = narrow(cert_password), der = certificate_der(cert, password);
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
        }
        auto p = std::make_unique<Progressive>();
        p->pause = pause ? as<PauseHandle>(pause, "pause")->fns : nullptr;
        SignatureHandle sig(s->doc, s->obj);
        sig.ap_flags = s->ap_flags;
        sig.ap_content = s->ap_content;
        p->step = [sig, bits, path, der, host_sign](Progressive&) mutable {
            std::string bytes = signed_bytes(sig, bits, der, host_sign);
            std::ofstream f(path, std::ios::binary | std::ios::trunc);
            if (!f.write(bytes.data(), std::streamsize(bytes.size()))) fail(e_ErrFile, "cannot write '" + path + "'");
            return true;
        };
        return start_progressive(std::move(p));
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
        auto s = std::make_shared<TsServer>(TsServer{utf8(name), utf8(url), utf8(user), utf8(password)});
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
        TsManager& m = tsm();
        std::lock_guard<std::mutex> lock(m.mu);
        require_initialized(m);
        if (index < 0 || size_t(index) >= m.servers.size())
            fail_range("index", "server index " + std::to_string(index) + " is out of range (count " + std::to_string(m.servers.size()) + ")");
        auto* h = new TimeStampServerHandle;
        h->server = m.servers[size_t(index)];
        return out(h);
    });
}

EV_API void TimeStampServerMgr_RemoveServer__SWIG_0(int32_t index)
{
    guard_void(M_Signature, [&] {
        TsManager& m = tsm();
        std::lock_guard<std::mutex> lock(m.mu);
        require_initialized(m);
        if (index < 0 || size_t(index) >= m.servers.size())
            fail_range("index", "server index " + std::to_string(index) + " is out of range (count " + std::to_string(m.servers.size()) + ")");
        remove_server(m, size_t(index));
    });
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

EV_API int32_t TimeStampServer_IsEmpty(void* self)
{
    return quiet<int32_t>(1, [&] { return as<TimeStampServerHandle>(self)->server ? 0 : 1; });
}

EV_API void delete_TimeStampServer(void* p) { destroy(p); }
