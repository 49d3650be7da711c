/*
 * Builds PDF bytes object by object, so tests get files whose exact structure is known. The object
 * order is a catalog, a page tree, each page followed by its content streams, then an optional
 * encryption dictionary, a cross-reference table of byte offsets and a trailer. When a user
 * password is given, the O entry, the file key and the U entry are computed before any object is
 * written. Each content stream is then RC4-encrypted with a key made from the file key and its own
 * object number. NewDocument, Open and WriteFile wrap this for tests that need an engine document
 * or a file path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using evviria.pdf;
using Xunit;

namespace Evviria.Tests
{
    // Writes small PDF files by hand for the tests: pages of given sizes and rotations, each
    // with its content in several streams, optionally encrypted with the standard security
    // handler (revision 2, 40-bit RC4) under a user and an owner password.
    internal static class TestPdf
    {
        /// <summary>
        /// One page for Build: 612 x 792 points by default, no rotation, three content streams;
        /// /Rotate is written only when nonzero.
        /// </summary>
        internal sealed class Page
        {
            public float Width = 612, Height = 792;
            public int Rotate;
            public int ContentStreams = 3;
        }

        // A new document of `pages` pages of the given size.
        public static PdfDocument NewDocument(int pages, float width = 612, float height = 792)
        {
            var doc = new PdfDocument();
            for (int i = 0; i < pages; i++) doc.InsertPage(i, width, height);
            return doc;
        }

        // A saved document, loaded.
        public static PdfDocument Open(string path)
        {
            var doc = new PdfDocument(path);
            // Fails the test here unless loading succeeds; null is passed as the password.
            Assert.Equal(evviria.common.ErrorCode.e_ErrSuccess, doc.LoadW(null));
            return doc;
        }

        public static string TempPath(string name)
        {
            // A new GUID-named directory per call keeps the files of separate tests apart while
            // keeping the requested file name.
            string dir = Path.Combine(Path.GetTempPath(), "evviria-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        public static string WriteFile(string name, params Page[] pages)
        {
            string path = TempPath(name);
            File.WriteAllBytes(path, Build(pages));
            return path;
        }

        public static byte[] Build(params Page[] pages) => Build(pages, null, null);

        public static byte[] Build(Page[] pages, string userPassword, string ownerPassword)
        {
            var objects = new List<byte[]>();       // object n is objects[n - 1]
            // The ID depends only on the page count, so equal inputs give identical bytes. The
            // same ID goes into the trailer and into the file key, which a reader recomputes from
            // the trailer.
            byte[] id = MD5.HashData(Encoding.ASCII.GetBytes("evviria-tests " + pages.Length));
            byte[] key = null;
            string encrypt = null;
            const int permissions = -4;              // everything allowed
            if (userPassword != null) {
                // With no owner password, the user password is used for both.
                byte[] o = OwnerEntry(ownerPassword ?? userPassword, userPassword);
                key = FileKey(userPassword, o, permissions, id);
                // For revision 2, U is the 32-byte padding encrypted with the file key.
                byte[] u = Rc4(key, Padding);
                encrypt = "<< /Filter /Standard /V 1 /R 2 /O <" + Hex(o) + "> /U <" + Hex(u) + "> /P " + permissions + " >>";
            }

            // Objects 1 and 2 are reserved now and filled after the loop, because the page tree
            // needs every page's object number first.
            objects.Add(null);                       // 1: catalog, written below
            objects.Add(null);                       // 2: pages, written below
            var kids = new StringBuilder();
            int n = 3;
            foreach (Page page in pages) {
                // Each page takes the next number and its streams the numbers after it. With three
                // streams per page, page 1 is object 3 with streams 4 to 6, and page 2 is object 7
                // with streams 8 to 10.
                int pageObj = n++;
                var contentRefs = new StringBuilder();
                var streams = new List<byte[]>();
                for (int s = 0; s < page.ContentStreams; s++) {
                    int streamObj = pageObj + 1 + s;
                    // The first stream saves the graphics state and sets a blue fill. The last
                    // fills the rectangle at 10,10 sized 50 x 50 and restores the state. Any
                    // middle stream sets line width 1, so the square needs all streams read in
                    // order.
                    string ops = s == 0 ? "q 0 0 1 rg\n" : s == page.ContentStreams - 1 ? "10 10 50 50 re f\nQ\n" : "1 w\n";
                    byte[] data = Encoding.ASCII.GetBytes(ops);
                    // The /Length written below is that of the encrypted bytes, which RC4 leaves
                    // the same length.
                    if (key != null) data = Rc4(ObjectKey(key, streamObj), data);
                    var obj = new MemoryStream();
                    Append(obj, "<< /Length " + data.Length + " >>\nstream\n");
                    obj.Write(data);
                    Append(obj, "\nendstream");
                    streams.Add(obj.ToArray());
                    contentRefs.Append(streamObj).Append(" 0 R ");
                }
                string rotate = page.Rotate != 0 ? " /Rotate " + page.Rotate : "";
                objects.Add(Encoding.ASCII.GetBytes(
                    "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + Num(page.Width) + " " + Num(page.Height) + "]" + rotate +
                    " /Resources << >> /Contents [" + contentRefs + "] >>"));
                objects.AddRange(streams);
                n += page.ContentStreams;
                kids.Append(pageObj).Append(" 0 R ");
            }
            objects[0] = Encoding.ASCII.GetBytes("<< /Type /Catalog /Pages 2 0 R >>");
            objects[1] = Encoding.ASCII.GetBytes("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Length + " >>");
            int encryptObj = 0;
            if (encrypt != null) {
                objects.Add(Encoding.ASCII.GetBytes(encrypt));
                // After the Add, Count is the new last object's number, the encryption dictionary.
                encryptObj = objects.Count;
            }

            var file = new MemoryStream();
            // The second line is a comment of bytes above 127, written one byte per char through
            // Latin1, which marks the file as binary.
            Append(file, "%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            var offsets = new long[objects.Count];
            for (int i = 0; i < objects.Count; i++) {
                // Records where each "n 0 obj" begins; the cross-reference table must list these
                // exact byte offsets.
                offsets[i] = file.Position;
                Append(file, (i + 1) + " 0 obj\n");
                file.Write(objects[i]);
                Append(file, "\nendobj\n");
            }
            long xref = file.Position;
            // The table starts at object 0, the free entry with generation 65535, so it has
            // objects.Count + 1 entries. Every entry line is 20 bytes, including the 10-digit
            // offset.
            Append(file, "xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (long offset in offsets) Append(file, offset.ToString("D10") + " 00000 n \n");
            Append(file, "trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R /ID [<" + Hex(id) + "> <" + Hex(id) + ">]" +
                         (encryptObj != 0 ? " /Encrypt " + encryptObj + " 0 R" : "") + " >>\nstartxref\n" + xref + "\n%%EOF\n");
            return file.ToArray();
        }

        static void Append(Stream s, string text)
        {
            // Latin1 turns each char below 256 into one byte, so the header's high bytes and the
            // ASCII text both come out one byte per char.
            byte[] b = Encoding.Latin1.GetBytes(text);
            s.Write(b, 0, b.Length);
        }

        /// <summary>
        /// The invariant culture keeps '.' as the decimal separator on any locale, as PDF numbers
        /// need.
        /// </summary>
        static string Num(float f) => f.ToString(System.Globalization.CultureInfo.InvariantCulture);

        static string Hex(byte[] b) => Convert.ToHexString(b);

        // ---- standard security handler, revision 2 (PDF 1.7, 7.6.3)

        static readonly byte[] Padding = {
            0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08,
            0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A };

        /// <summary>
        /// Truncates to 32 bytes and fills the rest from the start of Padding. "abc" gives its 3
        /// bytes then Padding's first 29, and an empty password gives Padding itself.
        /// </summary>
        static byte[] Pad(string password)
        {
            byte[] p = Encoding.Latin1.GetBytes(password);
            var r = new byte[32];
            int n = Math.Min(32, p.Length);
            Array.Copy(p, r, n);
            Array.Copy(Padding, 0, r, n, 32 - n);
            return r;
        }

        static byte[] OwnerEntry(string owner, string user)
        {
            // The owner key is the first 5 bytes, 40 bits, of the MD5 of the padded owner
            // password.
            byte[] k = MD5.HashData(Pad(owner));
            return Rc4(k[..5], Pad(user));
        }

        static byte[] FileKey(string user, byte[] o, int p, byte[] id)
        {
            // The file key is MD5 over the padded user password, the O entry, P as 4 bytes and the
            // first ID, cut to 5 bytes.
            var m = new MemoryStream();
            m.Write(Pad(user));
            m.Write(o);
            m.Write(BitConverter.GetBytes(p));      // little-endian, as the spec asks
            m.Write(id);
            return MD5.HashData(m.ToArray())[..5];
        }

        static byte[] ObjectKey(byte[] key, int obj)
        {
            // Appends the low three bytes of the object number, then two bytes left zero for
            // generation 0. It hashes the result and keeps key length + 5 bytes, at most 16.
            // Object 4 appends 04 00 00 00 00, and a 5-byte file key gives 10-byte object keys.
            var b = new byte[key.Length + 5];
            Array.Copy(key, b, key.Length);
            b[key.Length] = (byte)obj;
            b[key.Length + 1] = (byte)(obj >> 8);
            b[key.Length + 2] = (byte)(obj >> 16);
            return MD5.HashData(b)[..Math.Min(16, key.Length + 5)];
        }

        static byte[] Rc4(byte[] key, byte[] data)
        {
            // The first loop shuffles the 256-byte state using the key. The second XORs each data
            // byte with the next keystream byte, so the same call both encrypts and decrypts.
            var s = new byte[256];
            for (int i = 0; i < 256; i++) s[i] = (byte)i;
            for (int i = 0, j = 0; i < 256; i++) {
                j = (j + s[i] + key[i % key.Length]) & 0xFF;
                (s[i], s[j]) = (s[j], s[i]);
            }
            var r = new byte[data.Length];
            for (int k = 0, i = 0, j = 0; k < data.Length; k++) {
                i = (i + 1) & 0xFF;
                j = (j + s[i]) & 0xFF;
                (s[i], s[j]) = (s[j], s[i]);
                r[k] = (byte)(data[k] ^ s[(s[i] + s[j]) & 0xFF]);
            }
            return r;
        }
    }
}
