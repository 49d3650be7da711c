/*
 * Exercises the PDF library's document encryption end to end: each test builds an encryption
 * setup, applies it to a fresh document, saves it, reopens the file and checks what the engine
 * reports and decrypts. Standard password encryption comes from EncryptNewDocument, which fixes
 * the passwords "user" and "owner" that later asserts rely on. Certificate, custom, RMS and DRM
 * files open only after a host callback is registered globally under the file's filter name. That
 * registration is shared library state, so each test unregisters what it registered. The nested
 * host classes record what the engine asked of them, and the asserts read those records
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using evviria.common;
using evviria.pdf;
using evviria.pdf.objects;
using evviria.pdf.security;
using Windows.Storage.Streams;
using Xunit;

namespace Evviria.Tests
{
    // Password encryption with permissions, opened, checked and removed; a certificate
    // handler run through the host's registered security callback.
    public class SecurityTests
    {
        /// <summary>
        /// Permission bit flags combined with OR in the tests; for example Print | FillForms |
        /// Accessibility is 0x4 | 0x100 | 0x200 = 0x304.
        /// </summary>
        const int Print = 0x4, FillForms = 0x100, Accessibility = 0x200;

        /// <summary>
        /// Creates a one-page 200 by 300 document, encrypts it with the standard handler using the
        /// user password "user" and the owner password "owner", saves it to a temporary file and
        /// returns the path. The asserts inside fail the calling test early if the handler or the
        /// save is refused.
        /// </summary>
        static string EncryptNewDocument(InternalCipherType cipher, int keyLength, int permissions, bool metadata = true)
        {
            string path = TestPdf.TempPath("encrypted.pdf");
            using var doc = new PdfDocument();
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            doc.InsertPage(0, 200, 300);
            using var data = new StdEncryptData2(metadata, permissions, cipher, keyLength);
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
            string path = EncryptNewDocument(InternalCipherType.e_CipherAES, 32, permissions, false);
            string plain = TestPdf.TempPath("plain.pdf");
            using (var doc = new PdfDocument(path)) {
                Assert.True(doc.IsEncrypted());
                Assert.True(doc.IsUserPassword("user"));
                Assert.False(doc.IsUserPassword("owner"));
                Assert.True(doc.IsOwnerPassword(Encoding.ASCII.GetBytes("owner")));
                Assert.False(doc.IsOwnerPassword(Encoding.ASCII.GetBytes("user")));
                Assert.Equal(EncryptionMethod.e_EncryptPassword, doc.GetEncryptionType());
                Assert.Equal(PasswordKind.e_PwdUser, doc.CheckPassword("user"));
                Assert.Equal(PasswordKind.e_PwdOwner, doc.CheckPassword("owner"));
                Assert.Equal(PasswordKind.e_PwdInvalid, doc.CheckPassword("wrong"));
                Assert.Equal("", doc.GetUserPassword(Encoding.ASCII.GetBytes("owner")));   // AES-256 keeps it
                // A failed load with a wrong password leaves the document usable, and the next
                // LoadW with the owner password succeeds, so later calls run with owner authority.
                Assert.Equal(ErrorCode.e_ErrPassword, doc.LoadW("wrong"));
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW("owner"));
                Assert.Equal(PasswordKind.e_PwdOwner, doc.GetPasswordType());
                using (StdEncryptData2 data = doc.GetStdEncryptData()) {
                    Assert.Equal(permissions, data.get_user_permissions());
                    Assert.Equal(InternalCipherType.e_CipherAES, data.get_cipher());
                    Assert.Equal(32, data.get_key_length());
                    Assert.False(data.get_is_encrypt_metadata());
                }
                Assert.True(doc.RemoveSecurity());
                Assert.True(doc.SaveAs(plain, 0));
            }
            // The saved copy must carry no encryption, so it loads with an empty password and
            // reports no password kind.
            using var reopened = new PdfDocument(plain);
            Assert.False(reopened.IsEncrypted());
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(""));
            Assert.Equal(EncryptionMethod.e_EncryptNone, reopened.GetEncryptionType());
            Assert.Equal(PasswordKind.e_PwdNoPassword, reopened.GetPasswordType());
            Assert.False(reopened.IsUserPassword("user"));
            Assert.Equal(1, reopened.GetPageCount());
            // With no standard encryption present, asking for its data throws rather than
            // returning an empty object.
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
            // The CipherType value is cast to InternalCipherType by numeric value, so this test
            // relies on the two enums numbering their ciphers alike. Row four shows the trimming:
            // 0x104 is written and only 0x4 comes back.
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
                // Loading with the user password gives user authority only, and the next two calls
                // check that this authority can neither remove nor replace the encryption.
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
            // CheckPassword also accepts the password as raw bytes, here the ASCII bytes of
            // "user".
            Assert.Equal(PasswordKind.e_PwdUser, reopened.CheckPassword(Encoding.ASCII.GetBytes("user")));
            // AES-128 (revision 4): the owner password recovers the user password, another recovers none
            Assert.Equal(("user", ""), (reopened.GetUserPassword(Encoding.ASCII.GetBytes("owner")), reopened.GetUserPassword(Encoding.ASCII.GetBytes("other"))));
        }

        // A document's own handler, set on another document, keeps the password it was opened with as
        // what it is; AES-128 recovers the user password from the owner's, AES-256 cannot, and none
        // recovers the owner password from the user's.
        [Theory]
        [InlineData(16, "owner", (int)PasswordKind.e_PwdUser, (int)PasswordKind.e_PwdOwner)]
        [InlineData(32, "owner", (int)PasswordKind.e_PwdInvalid, (int)PasswordKind.e_PwdOwner)]
        [InlineData(16, "user", (int)PasswordKind.e_PwdUser, (int)PasswordKind.e_PwdInvalid)]
        public void ADocumentsOwnHandlerKeepsItsPasswordsOnAnotherDocument(int keyLength, string openedWith, int user, int owner)
        {
            string copy = TestPdf.TempPath("copy.pdf");
            // The source file is AES-encrypted with a 16- or 32-byte key, depending on the row,
            // and is then loaded with the row's password.
            using (var source = new PdfDocument(EncryptNewDocument(InternalCipherType.e_CipherAES, keyLength, Print)))
            using (PdfDocument doc = TestPdf.NewDocument(1)) {
                Assert.Equal(ErrorCode.e_ErrSuccess, source.LoadW(openedWith));
                // Wraps the handler of the loaded source in a new StdSecurityHandler2 and applies
                // it to an unrelated one-page document. The saved copy then opens only with the
                // passwords that handler still knows.
                Assert.True(doc.SetSecurityHandler(new StdSecurityHandler2(source.GetSecurityHandler())));
                Assert.True(doc.SaveAs(copy, 0));
            }
            using var reopened = new PdfDocument(copy);
            // Every row also expects the empty password to be invalid, so the copy is never left
            // open without a password.
            Assert.Equal(((PasswordKind)user, (PasswordKind)owner, PasswordKind.e_PwdInvalid),
                         (reopened.CheckPassword("user"), reopened.CheckPassword("owner"), reopened.CheckPassword("")));
        }

        [Fact]
        public void HandlerRefusesUnsupportedCipherKeysAndAnUninitializedHandlerIsRejected()
        {
            var handler = new StdSecurityHandler2();
            // Three refused combinations: RC4 with a 32-byte key, AES with a 5-byte key, and no
            // cipher at all. The handler is reused across them, so each failure must leave it
            // uninitialized.
            foreach (var (cipher, length) in new[] { (InternalCipherType.e_CipherRC4, 32), (InternalCipherType.e_CipherAES, 5), (InternalCipherType.e_CipherNone, 16) }) {
                using var data = new StdEncryptData2(true, Print, cipher, length);
                Assert.False(handler.InitializeW(data, "user", "owner"));
            }
            using (var data = new StdEncryptData2(true, Print, InternalCipherType.e_CipherAES, 32))
                Assert.False(handler.InitializeW(data, "", ""));
            // After every initialization failed, the handler still reports itself empty.
            Assert.True(handler.IsEmpty());
            Assert.Throws<ArgumentNullException>(() => handler.InitializeW(null, "user", "owner"));

            using var doc = new PdfDocument();
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            Assert.Throws<ArgumentException>(() => doc.SetSecurityHandler(handler));
        }

        /// <summary>
        /// Host side of certificate decryption: it hands out one file key for one known recipient
        /// envelope and records every envelope the engine offers it.
        /// </summary>
        sealed class HostCertificateCallback : ICertificateSecurityCallback
        {
            readonly string envelope, key;
            public readonly List<string> Asked = new List<string>();
            public bool Released;
            public HostCertificateCallback(string envelope, string key) { this.envelope = envelope; this.key = key; }
            public string GetDecryptionKey(byte[] envelope_buffer)
            {
                // Decodes the envelope bytes as ASCII and returns the key only on an exact match.
                // Any other envelope gets "", which the engine must treat as no key so that it
                // moves on to the next envelope.
                string asked = Encoding.ASCII.GetString(envelope_buffer);
                Asked.Add(asked);
                return asked == envelope ? key : "";
            }
            public EncryptType GetSecurityType() => EncryptType.e_EncryptCertificate;
            public bool Release() { Released = true; return true; }
        }

        /// <summary>
        /// Turns ASCII text into an IBuffer: the bytes are written to a DataWriter and DetachBuffer
        /// hands back its buffer.
        /// </summary>
        static IBuffer Buffer(string text)
        {
            var writer = new DataWriter();
            writer.WriteBytes(Encoding.ASCII.GetBytes(text));
            return writer.DetachBuffer();
        }

        /// <summary>
        /// Reads a whole IBuffer back into a byte array of buffer.Length bytes, the reverse of
        /// Buffer.
        /// </summary>
        static byte[] Bytes(IBuffer buffer)
        {
            var bytes = new byte[buffer.Length];
            DataReader.FromBuffer(buffer).ReadBytes(bytes);
            return bytes;
        }

        [Fact]
        public void CertificateEncryptionOpensWithTheKeyTheRegisteredCallbackGives()
        {
            string path = TestPdf.TempPath("certificate.pdf");
            using (var doc = new PdfDocument()) {
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
                doc.InsertPage(0, 200, 300);
                // Two recipient envelopes, with "recipient 1" second, so that opening the file
                // must pass over the first envelope before it finds a key.
                using var data = new CertificateEncryptData2(false, InternalCipherType.e_CipherAES, new List<IBuffer> { Buffer("other recipient"), Buffer("recipient 1") });
                var handler = new CertificateSecurityHandler2();
                // An empty file key is refused, while the same envelopes with a non-empty key
                // succeed on the next line.
                Assert.False(handler.Initialize(data, new byte[0]));
                Assert.True(handler.Initialize(data, Encoding.ASCII.GetBytes("the file key")));
                Assert.Equal(EncryptionMethod.e_EncryptCertificate, handler.GetSecurityType());
                Assert.True(doc.SetSecurityHandler(handler));
                Assert.True(doc.SaveAs(path, 0));
            }
            // The saved file names its security filter in plain bytes; the same name, without the
            // slash, is the key under which callbacks are registered below.
            Assert.Contains("/Adobe.PubSec", Encoding.ASCII.GetString(File.ReadAllBytes(path)));

            using (var doc = new PdfDocument(path)) {
                Assert.True(doc.IsEncrypted());
                Assert.Equal(EncryptionMethod.e_EncryptCertificate, doc.GetEncryptionType());
                Assert.Equal(ErrorCode.e_ErrUnsupported, doc.LoadW(""));   // no callback for its filter
            }

            var wrong = new HostCertificateCallback("recipient 1", "another key");
            // This callback recognizes the envelope but returns a different key, so opening fails
            // with a security-handler error rather than as unsupported.
            Assert.True(Library2.RegisterSecurityCallback("Adobe.PubSec", wrong));
            using (var doc = new PdfDocument(path))
                Assert.Equal(ErrorCode.e_ErrSecurityHandler, doc.LoadW(""));

            var host = new HostCertificateCallback("recipient 1", "the file key");
            Assert.True(Library2.RegisterSecurityCallback("Adobe.PubSec", host));
            Assert.True(wrong.Released);
            string resaved = TestPdf.TempPath("resaved.pdf");
            using (var doc = new PdfDocument(path)) {
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
                // Both envelopes were offered in their stored order: "other recipient" got "" from
                // the host, and then "recipient 1" got the file key.
                Assert.Equal(new[] { "other recipient", "recipient 1" }, host.Asked);
                Assert.Equal(1, doc.GetPageCount());
                Assert.Equal(EncryptionMethod.e_EncryptCertificate, doc.GetEncryptionType());
                using (CertificateEncryptData2 data = doc.GetCertificateEncryptData()) {
                    Assert.False(data.get_is_encrypt_metadata());
                    Assert.Equal(InternalCipherType.e_CipherAES, data.get_cipher());
                    Assert.Equal(new[] { "other recipient", "recipient 1" }, data.get_envelopes().Select(b => Encoding.ASCII.GetString(Bytes(b))));
                }
                Assert.True(doc.SaveAs(resaved, 0));
            }
            using (var doc = new PdfDocument(resaved)) {
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
                Assert.Equal(1, doc.GetPageCount());
            }

            // Unregistering releases the host. A second unregister finds nothing under the name
            // and returns false.
            Assert.True(Library2.UnregisterSecurityCallback("Adobe.PubSec"));
            Assert.True(host.Released);
            Assert.False(Library2.UnregisterSecurityCallback("Adobe.PubSec"));
        }
    
        // A host's own cipher (XOR with a key and the object number, one key byte in front), or
        // the engine's with the host's key when the host names one; for the custom and RMS handlers.
        sealed class HostCipher : IRMSSecurityCallback
        {
            /// <summary>
            /// Chosen per instance so that one class serves both the custom and the RMS filter.
            /// </summary>
            readonly EncryptType type;
            /// <summary>
            /// The one-byte XOR key; it is also written as the first byte of every encrypted block.
            /// </summary>
            readonly byte key;
            public bool Refuse, Released;
            public CipherType Cipher = CipherType.e_CipherNone;
            public readonly List<string> Contexts = new List<string>();
            public int Encrypted, Decrypted;
            public HostCipher(EncryptType type, byte key) { this.type = type; this.key = key; }
            public EncryptType GetSecurityType() => type;
            public bool Release() { Released = true; return true; }
            public object CreateContext(string filter, string sub_filter, string encrypt_info)
            {
                Contexts.Add(filter + "|" + sub_filter + "|" + encrypt_info);
                return Refuse ? null : new object();
            }
            public bool ReleaseContext(object context) => context != null;
            public int GetUserPermissions(object context, int user_permission) => user_permission & Print;
            public bool IsOwner(object context) => false;
            public CipherType GetCipher(object context) => Cipher;
            public string GetEncryptKey(object context) => "host key " + key;
            /// <summary>
            /// One byte more than the input to make room for the leading key byte; the 12 bytes of
            /// "Secret words" become 13.
            /// </summary>
            public int GetEncryptedSize(object context, int obj_num, int gen_num, byte[] src_data) => src_data.Length + 1;
            public bool EncryptData(object context, int obj_num, int gen_num, byte[] src_data, byte[] out_dst_buffer)
            {
                out_dst_buffer[0] = key;
                // Each byte is XORed with the key and with the object number; the cast keeps the
                // low 8 bits. With key 0x5A and object 5, 'S' (0x53) becomes 0x53 ^ 0x5A ^ 0x05 =
                // 0x0C.
                for (int i = 0; i < src_data.Length; i++) out_dst_buffer[i + 1] = (byte)(src_data[i] ^ key ^ obj_num);
                Encrypted++;
                return true;
            }
            /// <summary>
            /// Removes the leading key byte again, matching GetEncryptedSize.
            /// </summary>
            public int GetDecryptedSize(object context, int src_data_size) => src_data_size - 1;
            /// <summary>
            /// The decryptor state is a list whose first byte is the low byte of the object number,
            /// the same value EncryptData mixed in.
            /// </summary>
            public object StartDecryptor(object context, int obj_num, int gen_num) => new List<byte> { (byte)obj_num };
            public object DecryptData(object decryptor, byte[] encrypted_data)
            {
                var d = (List<byte>)decryptor;
                // Skips the chunk's first byte, taken to be the key byte, and undoes the XOR: 0x0C
                // ^ 0x5A ^ 0x05 gives 0x53 back. Decrypted bytes are appended after the
                // object-number byte.
                d.AddRange(encrypted_data.Skip(1).Select(b => (byte)(b ^ key ^ d[0])));
                // Returns at most the first three decrypted bytes, and FinishDecryptor returns
                // everything from the fourth on, so the caller must join the two parts.
                return d.Skip(1).Take(3).ToArray();                               // a part now, the rest at the end
            }
            public string FinishDecryptor(object decryptor)
            {
                Decrypted++;
                // Latin1 maps each byte to one character, so arbitrary bytes pass through this
                // string without change.
                return Encoding.Latin1.GetString(((List<byte>)decryptor).Skip(4).ToArray());
            }
        }

        // A document with a secret string (its title) and a secret stream, saved with `handler`.
        static string EncryptContent(SecurityHandler2 handler)
        {
            string path = TestPdf.TempPath("host.pdf");
            using (PdfDocument doc = TestPdf.NewDocument(1)) {
                PdfDictionary info = PdfDictionary.Create();
                info.SetAtString("Title", "Secret title");
                // The Info dictionary is referenced from the trailer, so the title is a string in
                // an indirect object that the handler must encrypt.
                doc.GetTrailer().SetAtReference("Info", info, doc);
                PdfStream stream = PdfStream.Create(PdfDictionary.Create());
                // 12 is the byte length of "Secret words".
                stream.SetData(Buffer("Secret words"), 12);
                doc.GetCatalog().SetAtReference("EvPayload", doc.GetIndirectObject(doc.AddIndirectObject(stream)), doc);
                Assert.True(doc.SetSecurityHandler(handler));
                Assert.True(doc.SaveAs(path, 0));
            }
            // Latin1 keeps the check byte for byte: neither secret may appear in clear anywhere in
            // the file.
            Assert.DoesNotContain("Secret", Encoding.Latin1.GetString(File.ReadAllBytes(path)));
            return path;
        }

        static void AssertContentReadsBack(PdfDocument doc)
        {
            Assert.Equal("Secret title", doc.GetInfo().GetElement("Title").GetWideString());
            PdfStream stream = doc.GetCatalog().GetElement("EvPayload").GetStream();
            // The same flag goes to GetDataSize and GetData, so the buffer size matches the amount
            // read.
            var data = new byte[stream.GetDataSize(false)];
            Assert.True(stream.GetData(false, (uint)data.Length, data));
            Assert.Equal("Secret words", Encoding.ASCII.GetString(data));
        }

        /// <summary>
        /// Checks the RMS encrypt data stored in the document against what the tests wrote:
        /// unencrypted metadata, license "&lt;license/&gt;", the envelopes "eul 1" and "eul 2" in
        /// order, and the given version.
        /// </summary>
        static void AssertRmsDataReadsBack(PdfDocument doc, float version)
        {
            using RMSEncryptData2 data = doc.GetRMSEncryptData();
            Assert.False(data.is_encrypt_metadata);
            Assert.Equal("<license/>", data.publish_license);
            Assert.Equal(new[] { "eul 1", "eul 2" }, data.server_eul_list.Select(b => Encoding.ASCII.GetString(Bytes(b))));
            Assert.Equal(version, data.irm_version);
        }

        [Fact]
        public void CustomAndRmsEncryptionRunTheHostCipherAndReopenThroughItsCallback()
        {
            var custom = new HostCipher(EncryptType.e_EncryptCustom, 0x5A);
            using var customData = new CustomEncryptData2(false, "EvCustom", "ev.xor");
            var customHandler = new CustomSecurityHandler2();
            Assert.True(customHandler.Initialize(customData, custom, "key 7"));
            Assert.Equal(EncryptionMethod.e_EncryptCustom, customHandler.GetSecurityType());
            string customPath = EncryptContent(customHandler);

            var rms = new HostCipher(EncryptType.e_EncryptRMS, 0x33) { Cipher = CipherType.e_CipherAES };
            using var rmsData = new RMSEncryptData2(false, "<license/>", new List<IBuffer> { Buffer("eul 1"), Buffer("eul 2") }, 1.5f);
            var rmsHandler = new RMSSecurityHandler2();
            Assert.True(rmsHandler.Initialize(rmsData, rms));
            string rmsPath = EncryptContent(rmsHandler);
            // At least two calls: one for the title string and one for the payload stream,
            // encrypted with the host's own XOR cipher.
            Assert.True(custom.Encrypted >= 2);
            Assert.Equal(0, rms.Encrypted);                                     // AES: the engine's

            using (var doc = new PdfDocument(customPath)) {
                Assert.Equal(EncryptionMethod.e_EncryptCustom, doc.GetEncryptionType());
                Assert.Equal(ErrorCode.e_ErrUnsupported, doc.LoadW(""));   // no callback for its filter
            }
            var refusing = new HostCipher(EncryptType.e_EncryptCustom, 0x5A) { Refuse = true };
            // The file's filter now has a callback, but CreateContext returns null, so opening
            // fails with a security-handler error instead of as unsupported.
            Assert.True(Library2.RegisterSecurityCallback("EvCustom", refusing));
            using (var doc = new PdfDocument(customPath))
                Assert.Equal(ErrorCode.e_ErrSecurityHandler, doc.LoadW(""));

            var reader = new HostCipher(EncryptType.e_EncryptCustom, 0x5A);
            // Replaces the refusing callback under the same name; it uses the same key 0x5A as the
            // writer, so its XOR undoes the one used when saving.
            Assert.True(Library2.RegisterSecurityCallback("EvCustom", reader));
            var rmsReader = new HostCipher(EncryptType.e_EncryptRMS, 0x33) { Cipher = CipherType.e_CipherAES };
            Assert.True(Library2.RegisterSecurityCallback("MicrosoftIRMServices", rmsReader));
            string resaved = TestPdf.TempPath("resaved.pdf");
            using (PdfDocument doc = TestPdf.Open(customPath)) {
                Assert.Equal(new[] { "EvCustom|ev.xor|key 7" }, reader.Contexts);
                Assert.Equal(Print, doc.GetUserPermissions());                // as the host's callback answers
                Assert.True(doc.IsEncrypted());
                Assert.Equal(EncryptionMethod.e_EncryptCustom, doc.GetEncryptionType());
                using (CustomEncryptData2 data = doc.GetCustomEncryptData()) {
                    Assert.False(data.get_is_encrypt_metadata());
                    Assert.Equal("EvCustom", data.get_filter());
                    Assert.Equal("ev.xor", data.get_sub_filter());
                }
                AssertContentReadsBack(doc);
                Assert.True(doc.SaveAs(resaved, 0));                         // stays encrypted
            }
            using (PdfDocument doc = TestPdf.Open(resaved)) {
                Assert.Equal(EncryptionMethod.e_EncryptCustom, doc.GetEncryptionType());
                AssertContentReadsBack(doc);
            }
            Assert.DoesNotContain("Secret", Encoding.Latin1.GetString(File.ReadAllBytes(resaved)));
            // Two opens (the original and the resaved file), each decrypting at least the title
            // and the stream, give at least four finished decryptors.
            Assert.True(reader.Decrypted >= 4);
            using (PdfDocument doc = TestPdf.Open(rmsPath)) {
                Assert.Equal(EncryptionMethod.e_EncryptRMS, doc.GetEncryptionType());
                // The RMS context has an empty sub filter and carries the publish license as its
                // encrypt info.
                Assert.Equal(new[] { "MicrosoftIRMServices||<license/>" }, rmsReader.Contexts);
                Assert.Equal(Print, doc.GetUserPermissions());
                AssertContentReadsBack(doc);
                AssertRmsDataReadsBack(doc, 1.5f);
            }
            Assert.True(Library2.UnregisterSecurityCallback("EvCustom"));
            Assert.True(Library2.UnregisterSecurityCallback("MicrosoftIRMServices"));
        }

        // Encrypt data and handlers built from their parts (default constructors, Set, setters,
        // copies): an RMS handler's round trip, and AES-256 modify flags that change the
        // permissions only, keeping the passwords; the certificate director reaches its host.
        [Fact]
        public void HandlersBuiltFromTheirPartsCompleteTheirRoundTrips()
        {
            using var parts = new RMSEncryptData2();
            // Set fills every field, and the four setters below then overwrite all of them, so
            // only the later values ("<license/>", two envelopes, version 2.5, metadata
            // unencrypted) may read back.
            parts.Set(true, "<draft/>", new List<IBuffer> { Buffer("eul 0") }, 1.0f);
            parts.publish_license = "<license/>";
            parts.is_encrypt_metadata = false;
            parts.server_eul_list = new List<IBuffer> { Buffer("eul 1"), Buffer("eul 2") };
            parts.irm_version = 2.5f;
            var rms = new HostCipher(EncryptType.e_EncryptRMS, 0x33);
            var handler = new RMSSecurityHandler2();
            // The handler is initialized from a copy of the data and then saved through a copy of
            // the handler, so both copy constructors must keep the values.
            Assert.True(handler.Initialize(new RMSEncryptData2(parts), rms));
            string path = EncryptContent(new RMSSecurityHandler2(handler));
            // The writing object also acts as reader; its default cipher is None, so it both
            // encrypted and now decrypts with key 0x33.
            Assert.True(Library2.RegisterSecurityCallback("MicrosoftIRMServices", rms));
            using (PdfDocument doc = TestPdf.Open(path)) {
                AssertContentReadsBack(doc);
                AssertRmsDataReadsBack(doc, 2.5f);
            }
            Assert.True(Library2.UnregisterSecurityCallback("MicrosoftIRMServices"));

            string saved = TestPdf.TempPath("modified.pdf");
            using (var doc = new PdfDocument(EncryptNewDocument(InternalCipherType.e_CipherAES, 32, Print))) {
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW("owner"));
                using var data = new StdEncryptData2();
                // Set starts from RC4 with a 16-byte key, and the put calls then switch to AES-256
                // with FillForms only.
                data.Set(true, Print, InternalCipherType.e_CipherRC4, 16);
                data.put_cipher(InternalCipherType.e_CipherAES);
                data.put_key_length(32);
                data.put_user_permissions(FillForms);
                var std = new StdSecurityHandler2();
                Assert.True(std.InitializeW(new StdEncryptData2(data), "other", "other"));
                // With modify flag 0x1 set, the save keeps the file's passwords: afterwards
                // "other" is invalid, "user" still opens it, and the permissions read 0x100
                // instead of 0x4.
                std.SetAES256ModifyFlags(0x1);
                Assert.True(doc.SetSecurityHandler(new StdSecurityHandler2(std)));
                Assert.True(doc.SaveAs(saved, 0));
            }
            using (var doc = new PdfDocument(saved)) {
                Assert.Equal(PasswordKind.e_PwdInvalid, doc.CheckPassword("other"));
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW("user"));
                using StdEncryptData2 data = doc.GetStdEncryptData();
                Assert.Equal(FillForms, data.get_user_permissions());
            }

            var host = new HostCertificateCallback("recipient 1", "the file key");
            // The director wraps the host callback and forwards type queries, key requests and
            // release to it.
            var director = new CertificateSecurityCallback(host);
            Assert.Equal(EncryptionMethod.e_EncryptCertificate, director.GetSecurityType());
            // Copies the envelope text into unmanaged memory as ANSI bytes; 11 is its byte length,
            // and FreeHGlobal must release it once the call returns.
            IntPtr envelope = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi("recipient 1");
            Assert.Equal("the file key", director.GetDecryptionKey(envelope, 11));
            System.Runtime.InteropServices.Marshal.FreeHGlobal(envelope);
            director.Release();
            Assert.True(host.Released);
        }

        /// <summary>
        /// Host side of the DRM filter: it answers with a file id, an initial key, AES with a
        /// 16-byte key and the Print permission. The test changes FileId and Key between opens to
        /// make the match fail.
        /// </summary>
        sealed class HostDrm : IDRMSecurityCallback
        {
            public string FileId = "file-42", Key = "initial key";
            public EncryptType GetSecurityType() => EncryptType.e_EncryptEvviriaDRM;
            public bool Release() => true;
            public void Dispose() { }
            public CipherType GetCipherType(PDFDoc document, string sub_filter) => CipherType.e_CipherAES;
            /// <summary>
            /// Gives the file id only for the sub filter "ev.drm"; any other sub filter gets "".
            /// </summary>
            public string GetFileID(PDFDoc document, string sub_filter) => sub_filter == "ev.drm" ? FileId : "";
            public string GetInitialKey(PDFDoc document, string sub_filter) => Key;
            public int GetKeyLength(PDFDoc document, string sub_filter) => 16;
            public int GetUserPermissions(PDFDoc document, string sub_filter) => Print;
            public bool IsOwner(PDFDoc document, string sub_filter) => false;
        }

        [Fact]
        public void DrmEncryptionKeepsItsValuesAndReopensWithTheHostKey()
        {
            string path = TestPdf.TempPath("drm.pdf");
            using (PdfDocument doc = TestPdf.NewDocument(1)) {
                using var bad = new DrmEncryptData(true, "ev.drm", InternalCipherType.e_CipherRC4, 32, false, Print);
                var handler = new DRMSecurityHandler2();
                // An empty initial key is refused, while the same data with a key is accepted on
                // the next line.
                Assert.False(handler.Initialize(bad, "file-42", ""));
                Assert.True(handler.Initialize(bad, "file-42", "initial key"));
                // Initialization accepted RC4 with a 32-byte key, but the verification step
                // rejects that combination; the AES data with a 16-byte key below passes both.
                Assert.False(handler.VerifyEncryptionParams());
                using var data = new DrmEncryptData(true, "ev.drm", InternalCipherType.e_CipherAES, 16, false, Print | FillForms);
                Assert.True(handler.Initialize(data, "file-42", "initial key"));
                Assert.True(handler.VerifyEncryptionParams());
                // DRM values hold arbitrary entries such as "Issuer", including a non-ASCII
                // character, but a reserved name like "Filter" is refused.
                Assert.True(handler.SetDRMValue("Issuer", "Evviria \u00e9"));
                Assert.False(handler.SetDRMValue("Filter", "x"));
                Assert.Equal("Evviria \u00e9", handler.GetDRMValue("Issuer"));
                Assert.True(doc.SetSecurityHandler(handler));
                Assert.True(doc.SaveAs(path, 0));
            }
            using (var doc = new PdfDocument(path)) {
                Assert.Equal(EncryptionMethod.e_EncryptEvviriaDRM, doc.GetEncryptionType());
                Assert.Equal(ErrorCode.e_ErrUnsupported, doc.LoadW(""));
            }
            // The host reports a different file id, so opening fails even though the key is right;
            // next the id matches but the key does not, which fails too.
            var host = new HostDrm { FileId = "another file" };
            Assert.True(Library2.RegisterSecurityCallback("EvviriaDRM", host));
            using (var doc = new PdfDocument(path))
                Assert.Equal(ErrorCode.e_ErrSecurityHandler, doc.LoadW(""));
            host.FileId = "file-42";
            host.Key = "wrong key";
            using (var doc = new PdfDocument(path))
                Assert.Equal(ErrorCode.e_ErrSecurityHandler, doc.LoadW(""));
            host.Key = "initial key";
            string resaved = TestPdf.TempPath("resaved.pdf");
            using (PdfDocument doc = TestPdf.Open(path)) {
                Assert.Equal(1, doc.GetPageCount());
                Assert.Equal(EncryptionMethod.e_EncryptEvviriaDRM, doc.GetEncryptionType());
                // Wrapping the opened document's handler gives read access to its DRM values,
                // including the file id set at initialization.
                var read = new DRMSecurityHandler2(doc.GetSecurityHandler());
                Assert.Equal("Evviria \u00e9", read.GetDRMValue("Issuer"));
                Assert.Equal("file-42", read.GetDRMValue("FileID"));
                var again = new DRMSecurityHandler2();   // the document's DRM data: AES with a 16-byte key, as written
                Assert.True(again.Initialize(doc.GetDRMEncryptData(), "file-42", "initial key") && again.VerifyEncryptionParams());
                Assert.True(doc.SaveAs(resaved, 0));
            }
            using (PdfDocument doc = TestPdf.Open(resaved))
                Assert.Equal("Evviria \u00e9", new DRMSecurityHandler2(doc.GetSecurityHandler()).GetDRMValue("Issuer"));
            Assert.True(Library2.UnregisterSecurityCallback("EvviriaDRM"));
        }
    }
}
