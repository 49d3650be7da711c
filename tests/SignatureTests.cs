using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using evviria.common;
using evviria.common.fxcrt;
using evviria.pdf;
using evviria.pdf.signature;
using Xunit;

namespace Evviria.Tests
{
    // Job 13: a signature field signed to a new file, found and verified there; time-stamp servers.
    public class SignatureTests
    {
        // Signature states (flags) as the engine gives them.
        const int Unsigned = 0x1, Signed = 0x2, VerifyValid = 0x4, VerifyInvalid = 0x8, VerifyErrorByteRange = 0x40, VerifyChange = 0x80;

        static string CertificateFile()
        {
            string path = TestPdf.TempPath("signer.pfx");
            File.WriteAllBytes(path, new byte[] { 0x30, 0x82, 0x01 });
            return path;
        }

        static PdfDocument NewDocumentWithSignatureField(out Signature2 sig)
        {
            var doc = new PdfDocument();
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            PdfPage page = doc.InsertPage(0, 200, 300);
            using var rect = new Rect(10, 10, 110, 60);
            sig = page.AddSignature(rect, "Sig1");
            return doc;
        }

        static string SignNewDocument()
        {
            string path = TestPdf.TempPath("signed.pdf");
            using PdfDocument doc = NewDocumentWithSignatureField(out Signature2 sig);
            {
                sig.SetFilter("Adobe.PPKLite");
                sig.SetSubFilter("adbe.pkcs7.detached");
                sig.SetKeyValue(SignatureKeyName.e_KeyNameSigner, "Alice");
                sig.SetKeyValue(SignatureKeyName.e_KeyNameReason, "Approval");
                Assert.False(sig.IsSigned());
                using Progressive2 progress = sig.StartSign(CertificateFile(), Encoding.ASCII.GetBytes("pw"), InternalDigestAlgorithm.e_DigestSHA256, path, null, null);
                Assert.Equal(State.e_Finished, progress.Continue());
            }
            return path;
        }

        static int VerifyState(byte[] file)
        {
            string path = TestPdf.TempPath("check.pdf");
            File.WriteAllBytes(path, file);
            using var doc = new PdfDocument(path);
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            Signature2 sig = doc.GetSignature(0);
            using Progressive2 progress = sig.StartVerify(null, null);
            Assert.Equal(State.e_Finished, progress.Continue());
            return sig.GetState();
        }

        static byte[] Replace(byte[] file, string pattern, Func<Match, string> replacement)
        {
            string text = Encoding.Latin1.GetString(file);
            Match m = Regex.Match(text, pattern);
            Assert.True(m.Success);
            string changed = text.Substring(0, m.Index) + replacement(m) + text.Substring(m.Index + m.Length);
            Assert.Equal(file.Length, changed.Length);
            return Encoding.Latin1.GetBytes(changed);
        }

        [Fact]
        public void SignedFileIsFoundAndVerifiesAndAChangedSignedByteFailsIt()
        {
            string path = SignNewDocument();
            using (var doc = new PdfDocument(path)) {
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
                Assert.Equal(1, doc.GetSignatureCount());
                Signature2 sig = doc.GetSignature(0);
                Assert.True(sig.IsSigned());
                Assert.Equal(Signed, sig.GetState());
                Assert.Equal("Adobe.PPKLite", sig.GetFilter());
                Assert.Equal("adbe.pkcs7.detached", sig.GetSubFilter());
                Assert.Equal("Alice", sig.GetKeyValue(SignatureKeyName.e_KeyNameSigner));
                Assert.Equal("Approval", sig.GetKeyValue(SignatureKeyName.e_KeyNameReason));
                using Progressive2 progress = sig.StartVerify(null, null);
                Assert.Equal(State.e_Finished, progress.Continue());
                Assert.Equal(Signed | VerifyValid, sig.GetState());
            }
            byte[] signedBytes = File.ReadAllBytes(path);
            Assert.Equal(Signed | VerifyInvalid, VerifyState(Replace(signedBytes, @"\(Alice\)", m => "(Blice)")));
        }

        [Fact]
        public void BytesAfterTheSignedRangeAreAChangeAndARangeBeyondTheFileIsAnError()
        {
            byte[] signedBytes = File.ReadAllBytes(SignNewDocument());
            byte[] appended = new byte[signedBytes.Length + 12];
            signedBytes.CopyTo(appended, 0);
            Encoding.ASCII.GetBytes("% appended\n").CopyTo(appended, signedBytes.Length);
            Assert.Equal(Signed | VerifyValid | VerifyChange, VerifyState(appended));

            Assert.Equal(Signed | VerifyErrorByteRange,
                VerifyState(Replace(signedBytes, @"/ByteRange \[ 0 \d+ +\d+ +(\d+)", m => m.Value.Replace(m.Groups[1].Value, new string('9', m.Groups[1].Length)))));
        }

        [Fact]
        public void AnUnsignedFieldIsSavedAsUnsigned()
        {
            string path = TestPdf.TempPath("unsigned.pdf");
            using (PdfDocument doc = NewDocumentWithSignatureField(out Signature2 sig)) {
                sig.Dispose();
                Assert.True(doc.SaveAs(path, 0));
            }
            using var reopened = new PdfDocument(path);
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(""));
            Assert.Equal(1, reopened.GetSignatureCount());
            Signature2 field = reopened.GetSignature(0);
            Assert.False(field.IsSigned());
            using Progressive2 progress = field.StartVerify(null, null);
            Assert.Equal(Unsigned, field.GetState());
            Assert.Throws<ArgumentOutOfRangeException>(() => reopened.GetSignature(1));
        }

        [Fact]
        public void SigningRefusesAMissingCertificateSha1AndASecondFieldOfTheSameName()
        {
            using PdfDocument doc = NewDocumentWithSignatureField(out Signature2 sig);
            {
                string target = TestPdf.TempPath("out.pdf");
                Assert.Throws<IOException>(() => sig.StartSign(TestPdf.TempPath("missing.pfx"), new byte[0], InternalDigestAlgorithm.e_DigestSHA256, target, null, null));
                Assert.Throws<ApplicationException>(() => sig.StartSign(CertificateFile(), new byte[0], InternalDigestAlgorithm.e_DigestSHA1, target, null, null));
                Assert.False(File.Exists(target));
            }
            using var rect = new Rect(0, 0, 10, 10);
            Assert.Throws<ArgumentException>(() => doc.GetPage(0).AddSignature(rect, "Sig1"));
        }

        [Fact]
        public void TimeStampServersAddedTheDefaultSetAndReadBack()
        {
            Assert.Equal(ErrorCode.e_ErrSuccess, TimeStampServerMgr2.Initialize());
            try {
                using TimeStampServer2 first = TimeStampServerMgr2.AddServer("first", "http://127.0.0.1:1/tsa", "", "");
                using TimeStampServer2 second = TimeStampServerMgr2.AddServer("second", "http://127.0.0.1:2/tsa", "user", "pw");
                Assert.Equal(2, TimeStampServerMgr2.GetServerCount());
                using (TimeStampServer2 none = TimeStampServerMgr2.GetDefaultServer())
                    Assert.True(none.IsEmpty());
                TimeStampServerMgr2.SetDefaultServer(second);
                using (TimeStampServer2 def = TimeStampServerMgr2.GetDefaultServer()) {
                    Assert.False(def.IsEmpty());
                    Assert.Equal(1, TimeStampServerMgr2.GetServerIndex(def));
                }
                Assert.Throws<ArgumentException>(() => TimeStampServerMgr2.AddServer("", "http://127.0.0.1:3/tsa", "", ""));

                TimeStampServerMgr2.Release();
                Assert.Throws<ApplicationException>(() => TimeStampServerMgr2.GetServerCount());
                Assert.Equal(ErrorCode.e_ErrSuccess, TimeStampServerMgr2.Initialize());
                Assert.Equal(0, TimeStampServerMgr2.GetServerCount());
                Assert.Throws<ArgumentException>(() => TimeStampServerMgr2.SetDefaultServer(first));
            } finally {
                TimeStampServerMgr2.Release();
            }
        }
    }
}
