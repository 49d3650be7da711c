/*
 * Checks embedded files in a PDF. Attachments2 works over the embedded-files name tree, and
 * FileSpec2 objects are embedded from a path, a host stream or a host reader and set on
 * file-attachment annotations. AssociatedFiles2 links a spec to the catalog, pages, annotations,
 * graphics objects and marked content. Each main test builds a document, saves it, reopens the
 * saved file and checks that names, metadata, bytes and associations survive, then removes entries
 * and checks the counts. The other tests cover failing input: missing files, duplicate, empty or
 * unknown keys, a spec from another document and an annotation that is not a file attachment.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using evviria.common;
using evviria.common.fxcrt;
using evviria.pdf;
using evviria.pdf.annots;
using evviria.pdf.filespec;
using evviria.pdf.objects;
using Xunit;

namespace Evviria.Tests
{
    // A file embedded as an attachment and through a file specification on a
    // file-attachment annotation, read back and extracted; an associated file.
    public class FileSpecTests
    {
        // The engine's name-tree kinds (1 Dests, 2 JavaScript, 3 EmbeddedFiles, ...) pass
        // through the PdfValueKind type the constructor declares.
        const PdfValueKind EmbeddedFilesTree = (PdfValueKind)3;

        /// <summary>
        /// Writes the bytes to a temporary path and returns that path, for the tests that embed
        /// from disk.
        /// </summary>
        static string WriteFile(string name, byte[] data)
        {
            string path = TestPdf.TempPath(name);
            File.WriteAllBytes(path, data);
            return path;
        }

        // The first page's dictionary and its first annotation's, reached from the catalog.
        static PdfDictionary PageDict(PdfDocument doc) => doc.GetCatalog().GetElement("Pages").GetDict().GetElement("Kids").GetArray().GetElement(0).GetDict();
        static PdfDictionary AnnotDict(PdfDocument doc) => PageDict(doc).GetElement("Annots").GetArray().GetElement(0).GetDict();

        // A host's stream over bytes, read only.
        sealed class HostStream : IFileStreamCallback
        {
            readonly byte[] data;
            public HostStream(byte[] data) { this.data = data; }
            public IFileStreamCallback Retain() => this;
            public void Release() { }
            public int GetSize() => data.Length;
            /// <summary>
            /// Position and end-of-file are fixed answers; reads go only by the offset the engine
            /// passes.
            /// </summary>
            public bool IsEOF() => true;
            public int GetPosition() => 0;
            public bool ReadBlock(byte[] buffer, int offset, uint size)
            {
                if (offset + size > data.Length) return false;
                Array.Copy(data, offset, buffer, 0, size);
                return true;
            }
            /// <summary>
            /// Writes are refused, so the engine can only read from this stream.
            /// </summary>
            public bool WriteBlock(byte[] buffer, int offset, uint size) => false;
            public bool Flush() => true;
        }

        /// <summary>
        /// An in-memory document loaded with an empty password, with one 300 × 400 page inserted at
        /// index 0; the caller owns and disposes it.
        /// </summary>
        static PdfDocument NewDocument()
        {
            var doc = new PdfDocument();
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            doc.InsertPage(0, 300, 400);
            return doc;
        }

        [Fact]
        public void EmbeddedFilesAreSavedReadBackAndExtracted()
        {
            // The é, the NUL and the 0x01 make any change to the bytes during embedding or
            // extraction visible.
            byte[] notes = Encoding.UTF8.GetBytes("first line\nsecond line\n\u00e9\0\u0001");
            byte[] data = new byte[3000];
            new Random(7).NextBytes(data);
            string notesPath = WriteFile("notes.txt", notes);
            string dataPath = WriteFile("data.bin", data);
            string saved = TestPdf.TempPath("attachments.pdf");
            string removed = TestPdf.TempPath("removed.pdf");
            // The MD5 is stored as the spec's checksum and read back later as lowercase hex.
            byte[] md5 = MD5.HashData(data);
            using (PdfDocument doc = NewDocument()) {
                PdfPage page = doc.GetPage(0);
                using var attachments = new Attachments2(doc, new PdfNameTree(doc, EmbeddedFilesTree));
                Assert.True(attachments.AddFromFilePath("notes", notesPath));
                Assert.Equal(1, attachments.GetCount());

                using var spec = new FileSpec2(doc);
                spec.SetFileName("measurements.bin");
                Assert.False(spec.IsEmbedded());
                Assert.True(spec.Embed(dataPath));
                Assert.True(spec.IsEmbedded());
                spec.SetDescription("Raw measurements é");
                spec.SetSubtype("application/octet-stream");
                spec.SetChecksum(md5);
                spec.SetAssociteFileRelationship(RelationshipKind.e_RelationshipData);
                // The trailing -5 and 30 are the UTC offset, written back as -05'30' in the date
                // string checked after reopening.
                spec.SetCreationDateTime(new PdfDateTime(2025, 12, 31, 23, 59, 58, 0, -5, 30));
                spec.SetModifiedDateTime(new PdfDateTime(2026, 1, 1, 0, 0, 1, 0, 0, 0));
                using var streamed = new FileSpec2(doc);
                streamed.SetFileName("streamed.txt");
                Assert.True(streamed.Embed(new HostStream(notes)));
                Assert.True(attachments.AddEmbeddedFile("streamed", streamed));
                Annot2 annot = page.AddAnnot(AnnotSubtype.e_FileAttachment, new Rect(10, 10, 30, 30));
                var attachment = new FileAttachment2(annot);
                Assert.True(attachment.SetFileSpec(spec));
                using var associated = new AssociatedFiles2(doc);
                // The same spec goes on the page, the annotation and the catalog, and each owner
                // ends up with exactly one associated file.
                associated.AssociateFile(page, spec);
                associated.AssociateFile(annot, spec);
                associated.AssociateFile(doc.GetCatalog(), spec);
                Assert.True(attachments.AddEmbeddedFile("measurements", spec));
                // A key already present is refused even when the spec is different.
                Assert.False(attachments.AddEmbeddedFile("notes", spec));
                Assert.True(doc.SaveAs(saved, 0));
            }

            using (var doc = new PdfDocument(saved)) {
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
                using var tree = new PdfNameTree(doc, EmbeddedFilesTree);
                // Three entries: notes, streamed and measurements.
                Assert.Equal(3, tree.GetCount());
                using var attachments = new Attachments2(doc, tree);
                Assert.Equal(3, attachments.GetCount());
                // The name tree keeps its keys sorted, so measurements comes first, notes second
                // and streamed third.
                Assert.Equal("measurements", attachments.GetKey(0));
                Assert.Equal("notes", attachments.GetKey(1));
                using (FileSpec2 spec = attachments.GetEmbeddedFile("notes"))
                    Assert.Equal("notes.txt", spec.GetFileName());
                string extracted = TestPdf.TempPath("extracted.txt");
                Assert.True(attachments.ExtractEmbeddedFileTo("notes", extracted));
                Assert.Equal(notes, File.ReadAllBytes(extracted));
                // The host-stream embed extracts to the same bytes as the file, overwriting the
                // earlier extraction.
                Assert.True(attachments.ExtractEmbeddedFileTo("streamed", extracted));
                Assert.Equal(notes, File.ReadAllBytes(extracted));

                var attachment = new FileAttachment2(doc.GetPage(0).GetAnnot(0));
                using FileSpec2 annotSpec = attachment.GetFileSpec();
                Assert.Equal("measurements.bin", annotSpec.GetFileName());
                Assert.True(annotSpec.IsEmbedded());
                Assert.Equal(data.Length, annotSpec.GetFileSize());
                Assert.Equal("Raw measurements é", annotSpec.GetDescription());
                Assert.Equal("application/octet-stream", annotSpec.GetSubtype());
                Assert.Equal(Convert.ToHexString(md5).ToLowerInvariant(), annotSpec.GetChecksum());
                Assert.Equal(RelationshipKind.e_RelationshipData, annotSpec.GetAssociteFileRelationship());
                // PDF date form: D, year, month, day, hours, minutes, seconds, then the UTC
                // offset.
                Assert.Equal("D:20251231235958-05'30'", annotSpec.GetCreationDateTime().ToString());
                Assert.Equal("D:20260101000001+00'00'", annotSpec.GetModifiedDateTime().ToString());
                string exported = TestPdf.TempPath("exported.bin");
                Assert.True(annotSpec.ExportToFile(exported));
                Assert.Equal(data, File.ReadAllBytes(exported));

                using var associated = new AssociatedFiles2(doc);
                // The catalog, the first page and its first annotation each hold the one
                // association made before saving.
                foreach (PdfObject owner in new PdfObject[] { doc.GetCatalog(), PageDict(doc), AnnotDict(doc) }) {
                    Assert.Equal(1, associated.GetAssociatedFilesCount(owner));
                    using FileSpec2 af = associated.GetAssociatedFile(owner, 0);
                    Assert.Equal("measurements.bin", af.GetFileName());
                }
                // The Pages node was never given a file, so its count is 0.
                Assert.Equal(0, associated.GetAssociatedFilesCount(doc.GetCatalog().GetElement("Pages").GetDict()));
                Assert.Throws<ArgumentOutOfRangeException>(() => associated.GetAssociatedFile(doc.GetCatalog(), 1));

                // A key can be removed once; the second removal reports false.
                Assert.True(attachments.RemoveEmbeddedFile("notes"));
                Assert.False(attachments.RemoveEmbeddedFile("notes"));
                Assert.True(doc.SaveAs(removed, 0));
            }
            using (PdfDocument doc = TestPdf.Open(removed)) {
                // With null the wrapper still finds the saved tree, now holding two entries.
                using var attachments = new Attachments2(doc, null);
                Assert.Equal(2, attachments.GetCount());
                Assert.Equal("measurements", attachments.GetKey(0));
                Assert.True(attachments.RemoveAllEmbeddedFiles());
                Assert.Equal(0, attachments.GetCount());
            }
            // Latin-1 maps each byte to one character, so the raw file can be searched as text;
            // this reads the first saved file, before the removal.
            string text = Encoding.Latin1.GetString(File.ReadAllBytes(saved));
            Assert.Contains("/AFRelationship /Data", text);
            // The /AF entry is an array holding a single indirect reference.
            Assert.Matches(@"/AF \[ \d+ 0 R \]", text);
        }

        /// <summary>
        /// /Length is the data's character count, which equals its byte count for ASCII; "A" gives
        /// /Length 1.
        /// </summary>
        static string Stream(string dict, string data) => "<< " + dict + " /Length " + data.Length + " >>\nstream\n" + data + "\nendstream";

        [Fact]
        public void FilesAssociatedWithGraphicsObjectsAndMarkedContentAndEmbeddedFromAHostReader()
        {
            byte[] figure = Encoding.ASCII.GetBytes("x,y\n1,2\n");
            // Object order gives the numbers the references use: the page draws the image inside
            // marked content tagged Figure with properties MC0, then draws the form outside it.
            string path = HandWrittenPdf.Write(System.IO.Path.GetDirectoryName(TestPdf.TempPath("figure.pdf")),
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 300 400] /Resources << /XObject << /Im 5 0 R /Fm 6 0 R >> /Properties << /MC0 7 0 R >> >> /Contents 4 0 R >>",
                Stream("", "/Figure /MC0 BDC q 10 0 0 10 50 50 cm /Im Do Q EMC /Fm Do"),
                Stream("/Type /XObject /Subtype /Image /Width 1 /Height 1 /ColorSpace /DeviceGray /BitsPerComponent 8", "A"),
                Stream("/Type /XObject /Subtype /Form /BBox [0 0 50 50]", "0 0 50 50 re f"),
                "<< /Title (figure 1) >>");
            string saved = TestPdf.TempPath("associated.pdf");
            using (PdfDocument doc = TestPdf.Open(path)) {
                PdfPage page = doc.GetPage(0);
                // The page must be parsed before its graphics objects can be looked up.
                using (Progressive2 parse = page.StartParse(0, null, false)) Assert.Equal(evviria.common.State.e_Finished, parse.Continue());
                var image = page.GetGraphicsObject(page.GetFirstGraphicsObjectPosition(evviria.pdf.graphics.GraphicsObjectType.e_TypeImage));
                var form = page.GetGraphicsObject(page.GetFirstGraphicsObjectPosition(evviria.pdf.graphics.GraphicsObjectType.e_TypeFormXObject));
                var spec = new FileSpec2(doc);
                spec.SetFileName("figure.csv");
                // Embeds from a host reader over the CSV bytes.
                Assert.True(spec.Embed(new DocumentTests.ArrayReader(figure)));
                var other = new FileSpec2(doc);
                other.SetFileName("other.txt");
                using var associated = new AssociatedFiles2(doc);
                associated.AssociateFile(image.GetImageObject(), spec);
                associated.AssociateFile(form.GetFormXObject(), other);
                associated.AssociateFile(form.GetFormXObject(), spec);
                // Removing index 0 from the form drops other and leaves spec, as the check after
                // reopening confirms.
                associated.RemoveAssociatedFile(form, 0);
                PdfDictionary resources = page.GetDict().GetElement("Resources").GetDict();
                // The resources dictionary lets the association reach the MC0 properties
                // dictionary that encloses the image, where the file is stored.
                associated.AssociateFile(image, 0, resources, "MC0", other);
                Assert.Throws<ArgumentOutOfRangeException>(() => associated.AssociateFile(form, 0, resources, "MC1", other));   // in no marked content
                var attachments = new Attachments2(doc, null);
                Assert.True(attachments.SetEmbeddedFile("figure", other));
                // A second set under the same key replaces the first entry instead of adding one,
                // so the tree holds one entry.
                Assert.True(attachments.SetEmbeddedFile("figure", spec));        // replaced
                // A copy of the wrapper sees the same name tree.
                Assert.Equal(1, new Attachments2(attachments).GetNameTree().GetCount());
                Assert.True(doc.SaveAs(saved, 0));
            }

            using (PdfDocument doc = TestPdf.Open(saved)) {
                PdfPage page = doc.GetPage(0);
                using (Progressive2 parse = page.StartParse(0, null, false)) Assert.Equal(evviria.common.State.e_Finished, parse.Continue());
                using var associated = new AssociatedFiles2(doc);
                var image = page.GetGraphicsObject(page.GetFirstGraphicsObjectPosition(evviria.pdf.graphics.GraphicsObjectType.e_TypeImage));
                var form = page.GetGraphicsObject(page.GetFirstGraphicsObjectPosition(evviria.pdf.graphics.GraphicsObjectType.e_TypeFormXObject));
                Assert.Equal((1, 1), (associated.GetAssociatedFilesCount(image), associated.GetAssociatedFilesCount(form)));
                Assert.Equal("figure.csv", associated.GetAssociatedFile(form, 0).GetFileName());
                PdfDictionary mc0 = page.GetDict().GetElement("Resources").GetDict().GetElement("Properties").GetDict().GetElement("MC0").GetDict();
                Assert.Equal("other.txt", associated.GetAssociatedFile(mc0, 0).GetFileName());
                // Removing MC0's only associated file leaves it with none.
                associated.RemoveAssociatedFile(mc0, 0);
                Assert.Equal(0, associated.GetAssociatedFilesCount(mc0));

                // A spec can be rebuilt from the dictionary of an associated file.
                var spec = new FileSpec2(doc, associated.GetAssociatedFile(image, 0).GetDict());
                Assert.Equal("figure.csv", spec.GetFileName());
                // The embedded bytes come back through a reader callback, read here in one block
                // of the reported size.
                IFileReaderCallback data = spec.GetFileData();
                var read = new byte[data.GetSize()];
                Assert.True(data.ReadBlock(read, 0, (uint)read.Length));
                Assert.Equal(figure, read);
                using var attachments = new Attachments2(doc, null);
                // The replaced key now holds spec, not other.
                Assert.Equal("figure.csv", attachments.GetEmbeddedFile("figure").GetFileName());
            }
        }

        [Fact]
        public void AttachmentRulesMissingFilesDuplicateKeysAndUnknownKeys()
        {
            using PdfDocument doc = NewDocument();
            using var attachments = new Attachments2(doc, null);
            string path = WriteFile("a.txt", new byte[] { 1, 2, 3 });
            // A path that does not exist is refused, as is a key already used; an empty key throws
            // instead.
            Assert.False(attachments.AddFromFilePath("missing", TestPdf.TempPath("missing.txt")));
            Assert.True(attachments.AddFromFilePath("a", path));
            Assert.False(attachments.AddFromFilePath("a", path));
            Assert.Throws<ArgumentException>(() => attachments.AddFromFilePath("", path));
            Assert.Equal(1, attachments.GetCount());
            // An index past the count gives null, not an exception.
            Assert.Null(attachments.GetKey(1));
            using (FileSpec2 none = attachments.GetEmbeddedFile("b"))
                Assert.True(none.IsEmpty());
            Assert.False(attachments.ExtractEmbeddedFileTo("b", TestPdf.TempPath("b.txt")));

            using var spec = new FileSpec2(doc);
            // Embedding a missing file fails and leaves the spec unembedded.
            Assert.False(spec.Embed(TestPdf.TempPath("missing.bin")));
            Assert.False(spec.IsEmbedded());
            // Setting a subtype on a spec with nothing embedded throws, and exporting it fails.
            Assert.Throws<ApplicationException>(() => spec.SetSubtype("text/plain"));
            Assert.False(spec.ExportToFile(TestPdf.TempPath("none.bin")));
        }

        [Fact]
        public void FileSpecGoesOnlyOnAFileAttachmentOfItsOwnDocument()
        {
            using PdfDocument doc = NewDocument();
            using PdfDocument other = NewDocument();
            PdfPage page = doc.GetPage(0);
            using var spec = new FileSpec2(other);
            spec.SetFileName("x.txt");
            var attachment = new FileAttachment2(page.AddAnnot(AnnotSubtype.e_FileAttachment, new Rect(0, 0, 10, 10)));
            // A spec made for another document cannot go on this document's annotation.
            Assert.Throws<ArgumentException>(() => attachment.SetFileSpec(spec));

            var notAttachment = new FileAttachment2(page.AddAnnot(AnnotSubtype.e_Square, new Rect(0, 0, 10, 10)));
            // Wrapping an annotation of another subtype gives an empty FileAttachment2, and
            // setting a spec on it throws.
            Assert.True(notAttachment.IsEmpty());
            using var ownSpec = new FileSpec2(doc);
            Assert.Throws<ApplicationException>(() => notAttachment.SetFileSpec(ownSpec));
        }
    }
}
