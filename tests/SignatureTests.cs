/*
 * Exercises the PDF engine's signature support from end to end. Helpers build a one-page document
 * with a signature field, sign it into a new file with a freshly generated self-signed PKCS#12
 * certificate, and reopen the file to read the signature state as bit flags. The tampering tests
 * patch signed files with same-length regex replacements, so the byte ranges keep their offsets
 * and only the digest check or the range check can fail. A host handler, registered for its own
 * filter pair, digests the byte ranges, signs and verifies. The time-stamp tests run an external
 * server process and must bracket the static server manager with Initialize and Release.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using evviria.common;
using evviria.common.fxcrt;
using evviria.pdf;
using evviria.pdf.objects;
using evviria.pdf.signature;
using Xunit;

namespace Evviria.Tests
{
    // A signature field signed to a new file, found and verified there; time-stamp servers.
    public class SignatureTests
    {
        // Signature states (flags) as the engine gives them.
        const int Unsigned = 0x1, Signed = 0x2, VerifyValid = 0x4, VerifyInvalid = 0x8, VerifyErrorByteRange = 0x40, VerifyChange = 0x80;

        /// <summary>
        /// Writes a three-byte file. The host handler never opens the certificate path, so any file
        /// serves there, and the refusal test relies on this content not being usable for signing.
        /// </summary>
        static string CertificateFile()
        {
            // Each caller gets the path back and passes it to StartSign as the certificate path.
            string path = TestPdf.TempPath("signer.pfx");
            File.WriteAllBytes(path, new byte[] { 0x30, 0x82, 0x01 });
            return path;
        }

        /// <summary>
        /// Appearance flag bits, OR-ed together for SetAppearanceFlags.
        /// Label|Signer|Reason|SigningTime is 0x2|0x40|0x4|0x8 = 0x4E, which gives the label,
        /// signer, reason and date lines checked in the appearance stream.
        /// </summary>
        const int APFlagLabel = 0x2, APFlagReason = 0x4, APFlagSigningTime = 0x8, APFlagSigner = 0x40, APFlagBitmap = 0x80;

        // A PKCS#12 file of a self-signed certificate, protected by "pw".
        static string RealCertificateFile()
        {
            using RSA rsa = RSA.Create(2048);
            // The certificate is self-signed, so its subject and issuer are the same name. The
            // tests read both back and compare them.
            var request = new CertificateRequest("CN=Alice Signer, O=Evviria Tests", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            using X509Certificate2 cert = request.CreateSelfSigned(new DateTimeOffset(2026, 1, 2, 0, 0, 0, TimeSpan.Zero), new DateTimeOffset(2027, 1, 2, 0, 0, 0, TimeSpan.Zero));
            string path = TestPdf.TempPath("alice.pfx");
            // Every caller that signs with this file passes the same password as ASCII bytes. A
            // different password makes StartSign throw.
            File.WriteAllBytes(path, cert.Export(X509ContentType.Pfx, "pw"));
            return path;
        }

        // The normal appearance's content of the first page's first annotation.
        static string Appearance(PdfDocument doc)
        {
            // Walks from the catalog to the first kid of the root Pages node and treats it as the
            // page dictionary. The documents built here have exactly one page, so that kid is the
            // page.
            PdfDictionary page = doc.GetCatalog().GetElement("Pages").GetDict().GetElement("Kids").GetArray().GetElement(0).GetDict();
            // Follows the page's first annotation, which is the signature widget, to its
            // appearance dictionary and takes the N (normal) stream.
            PdfStream ap = page.GetElement("Annots").GetArray().GetElement(0).GetDict().GetElement("AP").GetDict().GetElement("N").GetStream();
            // The same false argument goes to both the size call and the data call, so the buffer
            // matches the bytes returned.
            var data = new byte[ap.GetDataSize(false)];
            Assert.True(ap.GetData(false, (uint)data.Length, data));
            // Latin1 maps each byte to one char, so content-stream operators such as "(...) Tj"
            // can be searched as text.
            return Encoding.Latin1.GetString(data);
        }

        // A host's handler: the digest is SHA-256 of the ranges read through the engine's reader,
        // the "signature" is the digest after a marker.
        sealed class HostHandler : ISignatureCallback
        {
            /// <summary>
            /// Set by StartCalcDigest and returned by GetDigest, so the engine must finish the
            /// digest before asking for it.
            /// </summary>
            byte[] digest;
            /// <summary>
            /// Counters the handler test reads back to prove that the engine called the handler,
            /// once to sign and once per verify.
            /// </summary>
            public int SignCalls, VerifyCalls;

            /// <summary>
            /// Hashes the signed parts of the file read through the engine's own reader, so the
            /// digest covers exactly what the byte range names.
            /// </summary>
            public bool StartCalcDigest(IFileReaderCallback file, int[] byte_range_array, Signature signature, object client_data)
            {
                using var sha = IncrementalHash.CreateHash(HashAlgorithmName.SHA256);
                // The byte range is flat pairs of (offset, length). For example, [0, 1000, 2026,
                // 500] reads 1000 bytes at 0 and then 500 bytes at 2026, skipping the gap that
                // holds the contents.
                for (int i = 0; i < byte_range_array.Length; i += 2) {
                    var part = new byte[byte_range_array[i + 1]];
                    Assert.True(file.ReadBlock(part, byte_range_array[i], (uint)part.Length));
                    sha.AppendData(part);
                }
                digest = sha.GetHashAndReset();
                // Proves that the client data given to StartSign and StartVerify reaches the
                // digest callback unchanged.
                Assert.Equal("client", client_data);
                return true;
            }
            /// <summary>
            /// The whole digest is computed in StartCalcDigest, so the progressive step has nothing
            /// left to do and finishes at once.
            /// </summary>
            public State ContinueCalcDigest(object client_data, IPauseCallback pause) => State.e_Finished;
            public byte[] GetDigest(object client_data) => digest;
            public bool Release() => true;
            /// <summary>
            /// The signature is "SIG:" plus the password's ASCII text plus the digest. With
            /// password "pw" and a 32-byte SHA-256 digest, that is 6 + 32 = 38 bytes.
            /// </summary>
            public byte[] Sign(Windows.Storage.Streams.IBuffer digest, string cert_path, byte[] cert_password, DigestAlgorithm digest_algorithm, object client_data)
            {
                SignCalls++;
                // The engine passes on the algorithm chosen at StartSign (SHA-384 in the handler
                // test), even though this handler hashes with SHA-256 itself.
                Assert.Equal(DigestAlgorithm.e_DigestSHA384, digest_algorithm);
                return Encoding.ASCII.GetBytes("SIG:" + Encoding.ASCII.GetString(cert_password)).Concat(Bytes(digest)).ToArray();
            }
            /// <summary>
            /// Recomputes the expected signature for the password "pw" and compares it byte for
            /// byte. An edited signed byte changes the digest, so the check yields
            /// Signed|VerifyInvalid (0xA) instead of Signed|VerifyValid (0x6).
            /// </summary>
            public int VerifySigState(Windows.Storage.Streams.IBuffer digest, Windows.Storage.Streams.IBuffer signed_data, object client_data)
            {
                VerifyCalls++;
                bool valid = Bytes(signed_data).SequenceEqual(Encoding.ASCII.GetBytes("SIG:pw").Concat(Bytes(digest)));
                return Signed | (valid ? VerifyValid : VerifyInvalid);
            }
            /// <summary>
            /// Returning false tells the engine not to pad the handler's signature data.
            /// </summary>
            public bool IsNeedPadData() => false;
            /// <summary>
            /// Reports every certificate as valid without opening the file.
            /// </summary>
            public CertValidity CheckCertificateValidity(string cert_path, byte[] cert_password, object client_data) => CertValidity.e_CertValid;

            /// <summary>
            /// Copies an IBuffer into a byte array through a DataReader, so the signature and
            /// digest can be compared with LINQ.
            /// </summary>
            static byte[] Bytes(Windows.Storage.Streams.IBuffer buffer)
            {
                var bytes = new byte[buffer.Length];
                Windows.Storage.Streams.DataReader.FromBuffer(buffer).ReadBytes(bytes);
                return bytes;
            }
        }

        /// <summary>
        /// Builds an in-memory document with one 200 by 300 page and one signature field named
        /// "Sig1", whose widget is the 100 by 50 rectangle at (10, 10). The field is returned
        /// through the out parameter.
        /// </summary>
        static PdfDocument NewDocumentWithSignatureField(out Signature2 sig)
        {
            var doc = new PdfDocument();
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            PdfPage page = doc.InsertPage(0, 200, 300);
            using var rect = new Rect(10, 10, 110, 60);
            sig = page.AddSignature(rect, "Sig1");
            return doc;
        }

        /// <summary>
        /// Signs a new document into signed.pdf with a detached PKCS#7 signature and a text
        /// appearance. Several tests reuse the resulting file as their known-good signed file.
        /// </summary>
        static string SignNewDocument()
        {
            string path = TestPdf.TempPath("signed.pdf");
            using PdfDocument doc = NewDocumentWithSignatureField(out Signature2 sig);
            {
                sig.SetFilter("Adobe.PPKLite");
                sig.SetSubFilter("adbe.pkcs7.detached");
                // The signer and reason key values feed the appearance text and are read back with
                // GetKeyValue.
                sig.SetKeyValue(SignatureKeyName.e_KeyNameSigner, "Alice");
                sig.SetKeyValue(SignatureKeyName.e_KeyNameReason, "Approval");
                // The last two arguments set the time-zone offset, which is read back as +01'30'
                // in the date text.
                sig.SetSignTime(new PdfDateTime(2026, 3, 4, 5, 6, 7, 0, 1, 30));
                sig.SetAppearanceFlags(APFlagLabel | APFlagSigner | APFlagReason | APFlagSigningTime);
                // A field that has just been added is not signed until StartSign has run and its
                // progress has finished.
                Assert.False(sig.IsSigned());
                using Progressive2 progress = sig.StartSign(RealCertificateFile(), Encoding.ASCII.GetBytes("pw"), InternalDigestAlgorithm.e_DigestSHA256, path, null, null);
                Assert.Equal(State.e_Finished, progress.Continue());
            }
            return path;
        }

        /// <summary>
        /// Writes the bytes to a temporary file, reopens it, verifies the signature at the given
        /// index and returns its state flags. A test can therefore check patched bytes without its
        /// own file handling.
        /// </summary>
        static int VerifyState(byte[] file, int index = 0)
        {
            string path = TestPdf.TempPath("check.pdf");
            File.WriteAllBytes(path, file);
            using var doc = new PdfDocument(path);
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            Signature2 sig = doc.GetSignature(index);
            using Progressive2 progress = sig.StartVerify(null, null);
            Assert.Equal(State.e_Finished, progress.Continue());
            return sig.GetState();
        }

        /// <summary>
        /// Replaces the first regex match in a file. The function is only used for same-length
        /// edits, so every offset in the byte range and the cross-reference table stays put.
        /// </summary>
        static byte[] Replace(byte[] file, string pattern, Func<Match, string> replacement)
        {
            // Latin1 keeps one char per byte, so string indexes equal file offsets and binary
            // parts survive the round trip.
            string text = Encoding.Latin1.GetString(file);
            Match m = Regex.Match(text, pattern);
            // A pattern that finds nothing fails the test, instead of silently leaving the file
            // untouched.
            Assert.True(m.Success);
            string changed = text.Substring(0, m.Index) + replacement(m) + text.Substring(m.Index + m.Length);
            // A replacement of a different length would shift later bytes and break the offsets,
            // so the length is asserted to stay equal.
            Assert.Equal(file.Length, changed.Length);
            return Encoding.Latin1.GetBytes(changed);
        }

        // A signature added without a name (and a document time stamp) is a field the existing signing signs.
        [Fact]
        public void AddedUnnamedSignatureSignsAndVerifies()
        {
            string path = TestPdf.TempPath("unnamed.pdf");
            using (PdfDocument doc = NewDocumentWithSignatureField(out Signature2 named)) {
                PdfPage page = doc.GetPage(0);
                // Adding the field as a time-stamp type sets its sub-filter without any setter
                // being called.
                Signature2 stamp = page.AddSignature(new Rect(10, 200, 110, 250), "Stamp", InternalSignatureType.e_SignatureTypeTimeStamp);
                Assert.Equal("ETSI.RFC3161", stamp.GetSubFilter());
                // A field added without a name gets the generated name "Signature0".
                Signature2 sig = page.AddSignature(new Rect(10, 70, 110, 120));
                Assert.Equal("Signature0", sig.GetName());
                using Progressive2 progress = sig.StartSign(RealCertificateFile(), Encoding.ASCII.GetBytes("pw"), InternalDigestAlgorithm.e_DigestSHA256, path, null, null);
                Assert.Equal(State.e_Finished, progress.Continue());
            }
            // Index 2 reads the third field added, the unnamed one, which is the only signed
            // field.
            Assert.Equal(Signed | VerifyValid, VerifyState(File.ReadAllBytes(path), 2));
        }

        /// <summary>
        /// Signs a new file, then checks what reads back from it, its byte range, a valid verify,
        /// removing the signature, and a failing verify after one signed byte is changed.
        /// </summary>
        [Fact]
        public void SignedFileIsFoundAndVerifiesAndAChangedSignedByteFailsIt()
        {
            string path = SignNewDocument();
            using (var doc = new PdfDocument(path)) {
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
                Assert.Equal(1, doc.GetSignatureCount());
                Signature2 sig = doc.GetSignature(0);
                Assert.True(sig.IsSigned());
                // Before StartVerify, the state holds only the Signed bit (0x2). Verifying adds
                // VerifyValid, giving 0x6.
                Assert.Equal(Signed, sig.GetState());
                Assert.Equal("Adobe.PPKLite", sig.GetFilter());
                Assert.Equal("adbe.pkcs7.detached", sig.GetSubFilter());
                Assert.Equal("Alice", sig.GetKeyValue(SignatureKeyName.e_KeyNameSigner));
                Assert.Equal("Approval", sig.GetKeyValue(SignatureKeyName.e_KeyNameReason));
                Assert.Equal("Sig1", sig.GetName());
                Assert.Contains("(Signed by: Alice) Tj", Appearance(doc));
                Assert.Contains("(Reason: Approval) Tj", Appearance(doc));
                Assert.Contains("(Date: D:20260304050607+01'30') Tj", Appearance(doc));
                Assert.Equal("D:20260304050607+01'30'", sig.GetSignTime().ToString());
                Assert.Equal("CN=Alice Signer,O=Evviria Tests", sig.GetCertificateInfo("Subject"));
                // The certificate is self-signed, so its issuer text equals its subject text.
                Assert.Equal(sig.GetCertificateInfo("Subject"), sig.GetCertificateInfo("Issuer"));
                // The end of the generated certificate's validity period, formatted by the engine.
                Assert.Equal("Jan  2 00:00:00 2027 GMT", sig.GetCertificateInfo("ValidPeriodTo"));
                var range = new int[4];
                Assert.True(sig.GetByteRangeArray(range));
                // The second range runs up to the last byte of the file, so its offset plus its
                // length equals the file size.
                Assert.Equal(new FileInfo(path).Length, range[2] + range[3]);
                Assert.Equal(0, range[0]);
                // The gap between the two ranges is the contents hex string, two hex digits for
                // each byte of the default 512-byte contents length plus the two angle brackets: 2
                // + 1024 = 1026.
                Assert.Equal(2 + 2 * 512, range[2] - range[1]);
                using Progressive2 progress = sig.StartVerify(null, null);
                Assert.Equal(State.e_Finished, progress.Continue());
                Assert.Equal(Signed | VerifyValid, sig.GetState());

                string removed = TestPdf.TempPath("removed.pdf");
                // Removing the signature also removes its widget, so the saved copy has no
                // signature and no page annotation.
                doc.RemoveSignature(sig);
                Assert.Equal(0, doc.GetSignatureCount());
                Assert.True(doc.SaveAs(removed, 0));
                using PdfDocument reopened = TestPdf.Open(removed);
                Assert.Equal(0, reopened.GetSignatureCount());
                Assert.Equal(0, reopened.GetPage(0).GetAnnotCount());
            }
            byte[] signedBytes = File.ReadAllBytes(path);
            // The signer text is changed by one letter at the same length. The ranges still fit,
            // but the digest no longer matches, so the state is Signed|VerifyInvalid.
            Assert.Equal(Signed | VerifyInvalid, VerifyState(Replace(signedBytes, @"\(Alice\)", m => "(Blice)")));
        }

        /// <summary>
        /// Checks that bytes added after the signed range are reported as a change, and that a
        /// range reaching past the end of the file is reported as an error.
        /// </summary>
        [Fact]
        public void BytesAfterTheSignedRangeAreAChangeAndARangeBeyondTheFileIsAnError()
        {
            byte[] signedBytes = File.ReadAllBytes(SignNewDocument());
            // The array is 12 bytes longer, but the comment text is only 11, so its last byte
            // stays zero.
            byte[] appended = new byte[signedBytes.Length + 12];
            signedBytes.CopyTo(appended, 0);
            Encoding.ASCII.GetBytes("% appended\n").CopyTo(appended, signedBytes.Length);
            // The signed ranges are untouched, so the signature still verifies, and the extra
            // bytes add VerifyChange: 0x2|0x4|0x80 = 0x86.
            Assert.Equal(Signed | VerifyValid | VerifyChange, VerifyState(appended));

            Assert.Equal(Signed | VerifyErrorByteRange,
                VerifyState(Replace(signedBytes, @"/ByteRange \[ 0 \d+ +\d+ +(\d+)", m => m.Value.Replace(m.Groups[1].Value, new string('9', m.Groups[1].Length)))));
        }

        /// <summary>
        /// Checks that a field saved without signing reopens as an unsigned form field that keeps
        /// its custom appearance.
        /// </summary>
        [Fact]
        public void AnUnsignedFieldIsSavedAsUnsigned()
        {
            string path = TestPdf.TempPath("unsigned.pdf");
            using (PdfDocument doc = NewDocumentWithSignatureField(out Signature2 sig)) {
                // The appearance content fills the widget's 100 by 50 rectangle, and the reopened
                // file returns it verbatim.
                sig.SetAppearanceContent("0 0 1 rg 0 0 100 50 re f");
                // Disposing the wrapper does not remove the field, which is still saved and found
                // after reopening.
                sig.Dispose();
                Assert.True(doc.SaveAs(path, 0));
            }
            using var reopened = new PdfDocument(path);
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(""));
            Assert.Equal(1, reopened.GetSignatureCount());
            Signature2 field = reopened.GetSignature(0);
            Assert.False(field.IsSigned());
            Assert.Equal((evviria.pdf.interform.FormFieldType.e_TypeSignature, 1), (field.GetType(), field.GetControlCount()));   // a form field too
            Assert.Equal("0 0 1 rg 0 0 100 50 re f", Appearance(reopened));
            // An unsigned field has no byte range, no certificate text and no valid sign time.
            Assert.False(field.GetByteRangeArray(new int[4]));
            Assert.Equal("", field.GetCertificateInfo("Issuer"));
            Assert.False(field.GetSignTime().IsValid());
            using Progressive2 progress = field.StartVerify(null, null);
            // The state is read without calling Continue. An unsigned field reports only the
            // Unsigned bit (0x1).
            Assert.Equal(Unsigned, field.GetState());
            // The file holds one signature, so index 1 is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => reopened.GetSignature(1));
        }

        /// <summary>
        /// Checks that signing is refused for a missing certificate file, for SHA-1 with an
        /// unusable certificate and for a wrong password, and that a second field cannot reuse a
        /// name.
        /// </summary>
        [Fact]
        public void SigningRefusesAMissingCertificateSha1AndASecondFieldOfTheSameName()
        {
            using PdfDocument doc = NewDocumentWithSignatureField(out Signature2 sig);
            {
                string target = TestPdf.TempPath("out.pdf");
                Assert.Throws<IOException>(() => sig.StartSign(TestPdf.TempPath("missing.pfx"), new byte[0], InternalDigestAlgorithm.e_DigestSHA256, target, null, null));
                Assert.Throws<ApplicationException>(() => sig.StartSign(CertificateFile(), new byte[0], InternalDigestAlgorithm.e_DigestSHA1, target, null, null));
                Assert.Throws<ApplicationException>(() => sig.StartSign(RealCertificateFile(), Encoding.ASCII.GetBytes("wrong"), InternalDigestAlgorithm.e_DigestSHA256, target, null, null));
                // Every refused StartSign leaves the output file uncreated.
                Assert.False(File.Exists(target));
            }
            using var rect = new Rect(0, 0, 10, 10);
            // "Sig1" is already the name of the first field, so adding another field with that
            // name throws.
            Assert.Throws<ArgumentException>(() => doc.GetPage(0).AddSignature(rect, "Sig1"));
        }

        // A certificate file that is no PKCS#12 refuses the signing, as a wrong password does.
        [Fact]
        public void ACertificateFileThatIsNoPkcs12RefusesTheSigning()
        {
            string cert = TestPdf.TempPath("five.pfx"), target = TestPdf.TempPath("out.pdf");
            File.WriteAllBytes(cert, new byte[] { 1, 2, 3, 4, 5 });
            using PdfDocument doc = NewDocumentWithSignatureField(out Signature2 sig);
            Assert.Throws<ApplicationException>(() => sig.StartSign(cert, Encoding.ASCII.GetBytes("pw"), InternalDigestAlgorithm.e_DigestSHA256, target, null, null));
            Assert.False(File.Exists(target));
            // After the refusal, the field is still unsigned.
            Assert.False(sig.IsSigned());
        }

        // A contents placeholder too short for the default handler's digest refuses the signing.
        [Fact]
        public void AContentsLengthTooShortForTheDigestRefusesTheSigning()
        {
            string target = TestPdf.TempPath("out.pdf");
            using PdfDocument doc = NewDocumentWithSignatureField(out Signature2 sig);
            // Eight bytes cannot hold the PKCS#7 signature, so StartSign throws before any output
            // file is written.
            sig.SetDefaultContentsLength(8);
            Assert.Throws<ApplicationException>(() => sig.StartSign(RealCertificateFile(), Encoding.ASCII.GetBytes("pw"), InternalDigestAlgorithm.e_DigestSHA256, target, null, null));
            Assert.False(File.Exists(target));
        }

        // Signing a file that holds a signature appends an incremental update: the first signature
        // stays valid (changed after it) and its signed version is the file it signed; an edit of
        // the update is an invalid second signature and a change for the first.
        [Fact]
        public void ASecondSignatureKeepsTheFirstValid()
        {
            string first = SignNewDocument(), second = TestPdf.TempPath("twice.pdf"), version = TestPdf.TempPath("version.pdf");
            using (PdfDocument doc = TestPdf.Open(first)) {
                using var rect = new Rect(10, 100, 110, 150);
                Signature2 witness = doc.GetPage(0).AddSignature(rect, "Witness");
                witness.SetKeyValue(SignatureKeyName.e_KeyNameSigner, "Bob");
                using Progressive2 progress = witness.StartSign(RealCertificateFile(), Encoding.ASCII.GetBytes("pw"), InternalDigestAlgorithm.e_DigestSHA384, second, null, null);
                Assert.Equal(State.e_Finished, progress.Continue());
            }
            byte[] firstBytes = File.ReadAllBytes(first), bytes = File.ReadAllBytes(second);
            // The first signed file is an exact prefix of the second, so the bytes the first
            // signature covers are unchanged.
            Assert.Equal(firstBytes, bytes.Take(firstBytes.Length));
            // The first signature still verifies, and the appended update is flagged as a change
            // (0x86). The second signature covers the whole file and verifies cleanly (0x6).
            Assert.Equal(Signed | VerifyValid | VerifyChange, VerifyState(bytes, 0));
            Assert.Equal(Signed | VerifyValid, VerifyState(bytes, 1));
            using (PdfDocument doc = TestPdf.Open(second))
            using (PdfDocument signedVersion = doc.GetSignature(0).GetSignedVersionDocument(version))
                Assert.Equal(1, signedVersion.GetSignatureCount());
            Assert.Equal(firstBytes, File.ReadAllBytes(version));

            // The second signer's name lies inside the appended update. That is past the first
            // signature's range but inside the second's, so the edit invalidates only the second
            // signature.
            byte[] edited = Replace(bytes, @"\(Bob\)", m => "(Rob)");
            Assert.Equal(Signed | VerifyValid | VerifyChange, VerifyState(edited, 0));
            Assert.Equal(Signed | VerifyInvalid, VerifyState(edited, 1));
        }

        // The appearance's bitmap and the certificate chain are saved with the field; a signature
        // made from the field's dictionary reads them, signs with its contents length and clears
        // its signed data.
        [Fact]
        public void ASignatureKeepsItsBitmapAndChainAndItsSignedDataClears()
        {
            string path = TestPdf.TempPath("unsigned.pdf"), signedPath = TestPdf.TempPath("signed.pdf"), cleared = TestPdf.TempPath("cleared.pdf");
            using (PdfDocument doc = NewDocumentWithSignatureField(out Signature2 sig)) {
                var pixels = new Windows.Storage.Streams.DataWriter();
                // The buffer holds a 2 by 1 Rgb32 bitmap, four bytes per pixel, which makes the
                // stride given below 8.
                pixels.WriteBytes(new byte[] { 255, 0, 0, 255, 0, 0, 255, 255 });          // blue, red
                using var bitmap = new Bitmap2(2, 1, DIBFormat.e_DIBRgb32, pixels.DetachBuffer(), 8);
                sig.SetBitmap(bitmap);
                // Setting only the bitmap flag is read back as exactly 0x80.
                sig.SetAppearanceFlags(APFlagBitmap);
                Assert.Equal(APFlagBitmap, sig.GetAppearanceFlags());
                using var chain = new StringArray();
                chain.Add("3082aa01");
                chain.Add("3082bb02");
                sig.SetCertChain(chain);
                Assert.True(doc.SaveAs(path, 0));
            }
            using (PdfDocument doc = TestPdf.Open(path)) {
                // The signature is built directly from the first AcroForm field dictionary of the
                // reopened file, rather than found through GetSignature.
                var sig = new Signature2(doc, doc.GetCatalog().GetElement("AcroForm").GetDict().GetElement("Fields").GetArray().GetElement(0).GetDict());
                Assert.False(sig.IsEmpty());
                using (Bitmap2 bitmap = sig.GetBitmap())
                    Assert.Equal(new byte[] { 255, 0, 0, 0, 0, 255 }, bitmap.GetBuffer().Take(6));
                Assert.Equal(2, sig.GetCertCount());
                Assert.Equal("3082bb02", sig.GetCert(1));
                // A larger contents length widens the placeholder. The gap between the ranges then
                // becomes 2 + 2 * 1024 = 2050.
                sig.SetDefaultContentsLength(1024);
                using Progressive2 progress = sig.StartSign(RealCertificateFile(), Encoding.ASCII.GetBytes("pw"), InternalDigestAlgorithm.e_DigestSHA256, signedPath, null, null);
                Assert.Equal(State.e_Finished, progress.Continue());
            }
            using (PdfDocument doc = TestPdf.Open(signedPath)) {
                Signature2 sig = doc.GetSignature(0);
                var range = new int[4];
                Assert.True(sig.GetByteRangeArray(range));
                Assert.Equal(2 + 2 * 1024, range[2] - range[1]);
                Assert.Equal("Sig", sig.GetSignatureDict().GetElement("Type").GetName());
                // Clearing the signed data makes the saved copy reopen as an unsigned field.
                Assert.True(sig.ClearSignedData());
                Assert.True(doc.SaveAs(cleared, 0));
            }
            using (PdfDocument doc = TestPdf.Open(cleared))
                Assert.False(doc.GetSignature(0).IsSigned());
        }

        // The time-stamp server stand-in (stubs/tsa) on a free port of this machine, stopped when disposed.
        sealed class TimeStampAuthority : IDisposable
        {
            /// <summary>
            /// The child process runs the time-stamp server. It must be killed on dispose, or it
            /// outlives the test.
            /// </summary>
            readonly Process process;
            public readonly string Url;
            public TimeStampAuthority()
            {
                // Starts the tsa executable next to the test assembly with the argument "0",
                // redirecting its output so the test can read the server's address.
                process = Process.Start(new ProcessStartInfo(System.IO.Path.Combine(AppContext.BaseDirectory, "tsa"), "0") { RedirectStandardInput = true, RedirectStandardOutput = true });
                // The process's first output line is taken as the server URL. The constructor
                // blocks until the server prints it.
                Url = process.StandardOutput.ReadLine();
            }
            public void Dispose()
            {
                // The process is killed and then awaited before it is disposed, so no running
                // child is left once Dispose returns.
                process.Kill();
                process.WaitForExit();
                process.Dispose();
            }
        }

        // A document time stamp (sub-filter ETSI.RFC3161) is the default server's token for the
        // signed bytes and verifies; a changed byte fails it; a server refusing the connection
        // answers FailToConnect.
        [Fact]
        public void ADocumentTimeStampFromTheStandInServerVerifies()
        {
            string path = TestPdf.TempPath("stamped.pdf");
            // The server manager is static and must be initialized before any server is added. The
            // finally block releases it even when an assertion fails.
            Assert.Equal(ErrorCode.e_ErrSuccess, TimeStampServerMgr2.Initialize());
            try {
                using var tsa = new TimeStampAuthority();
                using TimeStampServer2 server = TimeStampServerMgr2.AddServer("stand-in", tsa.Url, "", "");
                // The server just added is at index 0 and becomes the default, which signing uses
                // to get its token.
                TimeStampServerMgr2.SetDefaultServer(0);
                using (PdfDocument doc = NewDocumentWithSignatureField(out Signature2 sig)) {
                    // With this sub-filter, signing asks the default server for a token instead of
                    // signing with a certificate.
                    sig.SetSubFilter("ETSI.RFC3161");
                    sig.SetKeyValue(SignatureKeyName.e_KeyNameSigner, "Alice");
                    using Progressive2 progress = sig.StartSign("", new byte[0], InternalDigestAlgorithm.e_DigestSHA256, path, null, null);
                    Assert.Equal(State.e_Finished, progress.Continue());
                }
                // The server keeps its last message, which is checked here by its opening
                // characters.
                Assert.StartsWith("30", server.GetTimeStampMessage());

                // Binding port 0 lets the system pick a free loopback port. Stopping the listener
                // leaves nothing listening there, so a connection to it is refused.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                string refusing = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
                listener.Stop();
                using TimeStampServer2 closed = TimeStampServerMgr2.AddServer("closed", refusing, "", "");
                // A server whose connection is refused yields FailToConnect rather than an
                // exception.
                Assert.Equal(InternalSendResult.e_SendResultFailToConnect, closed.SendTimeStampRequest("3000"));
            } finally {
                TimeStampServerMgr2.Release();
            }
            // The file is verified after the manager has been released, so verifying the token
            // does not need a registered server.
            using (PdfDocument doc = TestPdf.Open(path)) {
                Signature2 sig = doc.GetSignature(0);
                Assert.True(sig.IsTimeStamp());
                Assert.Equal(InternalSignatureType.e_SignatureTypeTimeStamp, sig.GetSignatureType());
                using Progressive2 progress = sig.StartVerify(null, null);
                Assert.Equal(State.e_Finished, progress.Continue());
                Assert.Equal(Signed | VerifyValid, sig.GetState());
            }
            // A one-letter change inside the stamped range fails verification, as it does for a
            // certificate signature.
            Assert.Equal(Signed | VerifyInvalid, VerifyState(Replace(File.ReadAllBytes(path), @"\(Alice\)", m => "(Blice)")));
        }

        /// <summary>
        /// Checks that a handler registered for its own filter pair performs both the signing and
        /// the verifying, and that a changed byte fails it.
        /// </summary>
        [Fact]
        public void AHostHandlerSignsAndVerifiesItsFilter()
        {
            var handler = new HostHandler();
            // Registers the handler for this filter and sub-filter pair. The engine calls it for
            // any signature whose dictionary names the pair.
            Assert.True(Library2.RegisterSignatureCallback("Evviria.Host", "host.sha256", handler));
            string path = TestPdf.TempPath("host-signed.pdf");
            using (PdfDocument doc = NewDocumentWithSignatureField(out Signature2 sig)) {
                sig.SetFilter("Evviria.Host");
                sig.SetSubFilter("host.sha256");
                sig.SetKeyValue(SignatureKeyName.e_KeyNameSigner, "Alice");
                using Progressive2 progress = sig.StartSign(CertificateFile(), Encoding.ASCII.GetBytes("pw"), InternalDigestAlgorithm.e_DigestSHA384, path, "client", null);
                Assert.Equal(State.e_Finished, progress.Continue());
            }
            Assert.Equal(1, handler.SignCalls);
            using (var doc = TestPdf.Open(path)) {
                Signature2 sig = doc.GetSignature(0);
                using Progressive2 progress = sig.StartVerify("client", null);
                Assert.Equal(State.e_Finished, progress.Continue());
                Assert.Equal(Signed | VerifyValid, sig.GetState());
            }
            byte[] changed = Replace(File.ReadAllBytes(path), @"\(Alice\)", m => "(Blice)");
            string changedPath = TestPdf.TempPath("host-changed.pdf");
            File.WriteAllBytes(changedPath, changed);
            using (var doc = TestPdf.Open(changedPath)) {
                Signature2 sig = doc.GetSignature(0);
                using Progressive2 progress = sig.StartVerify("client", null);
                Assert.Equal(State.e_Finished, progress.Continue());
                Assert.Equal(Signed | VerifyInvalid, sig.GetState());
            }
            // Two verifies ran, one on the good file and one on the changed file, so the handler
            // saw two calls.
            Assert.Equal(2, handler.VerifyCalls);
        }

        /// <summary>
        /// Checks adding, reading, defaulting and removing time-stamp servers, and the manager's
        /// behaviour after Release and a second Initialize.
        /// </summary>
        [Fact]
        public void TimeStampServersAddedTheDefaultSetAndReadBack()
        {
            Assert.Equal(ErrorCode.e_ErrSuccess, TimeStampServerMgr2.Initialize());
            try {
                using TimeStampServer2 first = TimeStampServerMgr2.AddServer("first", "http://127.0.0.1:1/tsa", "", "");
                using TimeStampServer2 second = TimeStampServerMgr2.AddServer("second", "http://127.0.0.1:2/tsa", "user", "pw");
                Assert.Equal(2, TimeStampServerMgr2.GetServerCount());
                // Before any default is set, GetDefaultServer returns an empty wrapper rather than
                // throwing.
                using (TimeStampServer2 none = TimeStampServerMgr2.GetDefaultServer())
                    Assert.True(none.IsEmpty());
                TimeStampServerMgr2.SetDefaultServer(second);
                using (TimeStampServer2 def = TimeStampServerMgr2.GetDefaultServer()) {
                    Assert.False(def.IsEmpty());
                    Assert.Equal(1, TimeStampServerMgr2.GetServerIndex(def));
                }
                // A server with an empty name is rejected.
                Assert.Throws<ArgumentException>(() => TimeStampServerMgr2.AddServer("", "http://127.0.0.1:3/tsa", "", ""));
                using (TimeStampServer2 got = TimeStampServerMgr2.GetServer(1))
                    Assert.Equal(1, TimeStampServerMgr2.GetServerIndex(got));
                // With two servers, the valid indexes are 0 and 1.
                Assert.Throws<ArgumentOutOfRangeException>(() => TimeStampServerMgr2.GetServer(2));
                TimeStampServerMgr2.RemoveServer(second);
                Assert.Equal(1, TimeStampServerMgr2.GetServerCount());
                // Removing the server that was the default leaves no default.
                using (TimeStampServer2 none = TimeStampServerMgr2.GetDefaultServer())
                    Assert.True(none.IsEmpty());
                // A server that was already removed cannot be removed again.
                Assert.Throws<ArgumentException>(() => TimeStampServerMgr2.RemoveServer(second));
                TimeStampServerMgr2.RemoveServer(0);
                Assert.Equal(0, TimeStampServerMgr2.GetServerCount());

                TimeStampServerMgr2.Release();
                // After Release, every manager call throws until Initialize runs again.
                Assert.Throws<ApplicationException>(() => TimeStampServerMgr2.GetServerCount());
                Assert.Equal(ErrorCode.e_ErrSuccess, TimeStampServerMgr2.Initialize());
                Assert.Equal(0, TimeStampServerMgr2.GetServerCount());
                // A server added before the Release is not known to the reinitialized manager and
                // cannot become its default.
                Assert.Throws<ArgumentException>(() => TimeStampServerMgr2.SetDefaultServer(first));
            } finally {
                // Releasing in finally leaves the static manager uninitialized for the other
                // tests, whatever happened here.
                TimeStampServerMgr2.Release();
            }
        }
    }
}
