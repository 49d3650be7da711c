using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using evviria.common;
using evviria.pdf;
using evviria.pdf.security;
using Windows.Storage.Streams;
using Xunit;

namespace Evviria.Tests
{
    // Job 12: password encryption with permissions, opened, checked and removed; a certificate
    // handler run through the host's registered security callback.
    public class SecurityTests
    {
        const int Print = 0x4, FillForms = 0x100, Accessibility = 0x200;

        static string EncryptNewDocument(InternalCipherType cipher, int keyLength, int permissions)
        {
            string path = TestPdf.TempPath("encrypted.pdf");
            using var doc = new PdfDocument();
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            doc.InsertPage(0, 200, 300);
            using var data = new StdEncryptData2(true, permissions, cipher, keyLength);
            var handler = new StdSecurityHandler2();
            Assert.True(handler.InitializeW(data, "user", "owner"));
            Assert.True(doc.SetSecurityHandler(handler));
            Assert.True(doc.SaveAs(path, 0));
            return path;
        }

        [Fact]
        public void PasswordEncryptionSavedReopenedCheckedAndRemoved()
        {
            int permissions = Print | FillForms | Accessibility;
            string path = EncryptNewDocument(InternalCipherType.e_CipherAES, 32, permissions);
            string plain = TestPdf.TempPath("plain.pdf");
            using (var doc = new PdfDocument(path)) {
                Assert.True(doc.IsEncrypted());
                Assert.Equal(EncryptionMethod.e_EncryptPassword, doc.GetEncryptionType());
                Assert.Equal(PasswordKind.e_PwdUser, doc.CheckPassword("user"));
                Assert.Equal(PasswordKind.e_PwdOwner, doc.CheckPassword("owner"));
                Assert.Equal(PasswordKind.e_PwdInvalid, doc.CheckPassword("wrong"));
                Assert.Equal(ErrorCode.e_ErrPassword, doc.LoadW("wrong"));
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW("owner"));
                Assert.Equal(PasswordKind.e_PwdOwner, doc.GetPasswordType());
                using (StdEncryptData2 data = doc.GetStdEncryptData()) {
                    Assert.Equal(permissions, data.get_user_permissions());
                    Assert.Equal(InternalCipherType.e_CipherAES, data.get_cipher());
                    Assert.Equal(32, data.get_key_length());
                }
                Assert.True(doc.RemoveSecurity());
                Assert.True(doc.SaveAs(plain, 0));
            }
            using var reopened = new PdfDocument(plain);
            Assert.False(reopened.IsEncrypted());
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(""));
            Assert.Equal(EncryptionMethod.e_EncryptNone, reopened.GetEncryptionType());
            Assert.Equal(PasswordKind.e_PwdNoPassword, reopened.GetPasswordType());
            Assert.Equal(1, reopened.GetPageCount());
            Assert.Throws<ApplicationException>(() => reopened.GetStdEncryptData());
        }

        // Each cipher and key length is its own qpdf encryption (RC4 40-bit: R2, RC4 128-bit:
        // R3, AES-128: R4); R2 keeps only the four oldest permission bits.
        [Theory]
        [InlineData(CipherType.e_CipherRC4, 5, Print, Print)]
        [InlineData(CipherType.e_CipherRC4, 16, Print | FillForms, Print | FillForms)]
        [InlineData(CipherType.e_CipherAES, 16, Accessibility, Accessibility)]
        [InlineData(CipherType.e_CipherRC4, 5, Print | FillForms, Print)]
        public void EachCipherIsReadBackWithItsPermissions(CipherType cipher, int keyLength, int permissions, int readBack)
        {
            using var doc = new PdfDocument(EncryptNewDocument((InternalCipherType)cipher, keyLength, permissions));
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW("user"));
            using StdEncryptData2 data = doc.GetStdEncryptData();
            Assert.Equal((InternalCipherType)cipher, data.get_cipher());
            Assert.Equal(keyLength, data.get_key_length());
            Assert.Equal(readBack, data.get_user_permissions());
        }

        [Fact]
        public void UserPasswordGivesNoAuthorityOverSecurityAndEncryptionIsKept()
        {
            string path = EncryptNewDocument(InternalCipherType.e_CipherAES, 16, Print);
            string saved = TestPdf.TempPath("saved.pdf");
            using (var doc = new PdfDocument(path)) {
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW("user"));
                Assert.Equal(PasswordKind.e_PwdUser, doc.GetPasswordType());
                Assert.False(doc.RemoveSecurity());
                using var data = new StdEncryptData2(true, Print, InternalCipherType.e_CipherAES, 32);
                var handler = new StdSecurityHandler2();
                Assert.True(handler.InitializeW(data, "other", "other"));
                Assert.False(doc.SetSecurityHandler(handler));
                Assert.True(doc.SaveAs(saved, 0));
            }
            using var reopened = new PdfDocument(saved);
            Assert.Equal(PasswordKind.e_PwdOwner, reopened.CheckPassword("owner"));
            Assert.Equal(PasswordKind.e_PwdInvalid, reopened.CheckPassword("other"));
        }

        [Fact]
        public void HandlerRefusesUnsupportedCipherKeysAndAnUninitializedHandlerIsRejected()
        {
            var handler = new StdSecurityHandler2();
            foreach (var (cipher, length) in new[] { (InternalCipherType.e_CipherRC4, 32), (InternalCipherType.e_CipherAES, 5), (InternalCipherType.e_CipherNone, 16) }) {
                using var data = new StdEncryptData2(true, Print, cipher, length);
                Assert.False(handler.InitializeW(data, "user", "owner"));
            }
            using (var data = new StdEncryptData2(true, Print, InternalCipherType.e_CipherAES, 32))
                Assert.False(handler.InitializeW(data, "", ""));
            Assert.True(handler.IsEmpty());
            Assert.Throws<ArgumentNullException>(() => handler.InitializeW(null, "user", "owner"));

            using var doc = new PdfDocument();
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            Assert.Throws<ArgumentException>(() => doc.SetSecurityHandler(handler));
        }

        sealed class HostCertificateCallback : ICertificateSecurityCallback
        {
            readonly string envelope, key;
            public readonly List<string> Asked = new List<string>();
            public bool Released;
            public HostCertificateCallback(string envelope, string key) { this.envelope = envelope; this.key = key; }
            public string GetDecryptionKey(byte[] envelope_buffer)
            {
                string asked = Encoding.ASCII.GetString(envelope_buffer);
                Asked.Add(asked);
                return asked == envelope ? key : "";
            }
            public EncryptType GetSecurityType() => EncryptType.e_EncryptCertificate;
            public bool Release() { Released = true; return true; }
        }

        static IBuffer Buffer(string text)
        {
            var writer = new DataWriter();
            writer.WriteBytes(Encoding.ASCII.GetBytes(text));
            return writer.DetachBuffer();
        }

        [Fact]
        public void CertificateEncryptionOpensWithTheKeyTheRegisteredCallbackGives()
        {
            string path = TestPdf.TempPath("certificate.pdf");
            using (var doc = new PdfDocument()) {
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
                doc.InsertPage(0, 200, 300);
                using var data = new CertificateEncryptData2();
                data.put_cipher(InternalCipherType.e_CipherAES);
                data.put_envelopes(new List<IBuffer> { Buffer("other recipient"), Buffer("recipient 1") });
                var handler = new CertificateSecurityHandler2();
                Assert.False(handler.Initialize(data, new byte[0]));
                Assert.True(handler.Initialize(data, Encoding.ASCII.GetBytes("the file key")));
                Assert.Equal(EncryptionMethod.e_EncryptCertificate, handler.GetSecurityType());
                Assert.True(doc.SetSecurityHandler(handler));
                Assert.True(doc.SaveAs(path, 0));
            }
            Assert.Contains("/Adobe.PubSec", Encoding.ASCII.GetString(File.ReadAllBytes(path)));

            using (var doc = new PdfDocument(path)) {
                Assert.True(doc.IsEncrypted());
                Assert.Equal(EncryptionMethod.e_EncryptCertificate, doc.GetEncryptionType());
                Assert.Equal(ErrorCode.e_ErrUnsupported, doc.LoadW(""));   // no callback for its filter
            }

            var wrong = new HostCertificateCallback("recipient 1", "another key");
            Assert.True(Library2.RegisterSecurityCallback("Adobe.PubSec", wrong));
            using (var doc = new PdfDocument(path))
                Assert.Equal(ErrorCode.e_ErrSecurityHandler, doc.LoadW(""));

            var host = new HostCertificateCallback("recipient 1", "the file key");
            Assert.True(Library2.RegisterSecurityCallback("Adobe.PubSec", host));
            Assert.True(wrong.Released);
            string resaved = TestPdf.TempPath("resaved.pdf");
            using (var doc = new PdfDocument(path)) {
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
                Assert.Equal(new[] { "other recipient", "recipient 1" }, host.Asked);
                Assert.Equal(1, doc.GetPageCount());
                Assert.Equal(EncryptionMethod.e_EncryptCertificate, doc.GetEncryptionType());
                Assert.True(doc.SaveAs(resaved, 0));
            }
            using (var doc = new PdfDocument(resaved)) {
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
                Assert.Equal(1, doc.GetPageCount());
            }

            Assert.True(Library2.UnregisterSecurityCallback("Adobe.PubSec"));
            Assert.True(host.Released);
            Assert.False(Library2.UnregisterSecurityCallback("Adobe.PubSec"));
        }
    }
}
