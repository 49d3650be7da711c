/*
 * Builds low-level PDF objects inside a document, saves it, and checks that reopening gives back
 * the same values, types, key order and references. Objects are reached from the catalog, trailer
 * or page dictionary so that saving writes them, and indirect objects are read back by object
 * number. Name and number trees are filled, edited and emptied to check their add, replace, rename
 * and remove rules, and what an emptied tree leaves in the catalog. The last tests check what
 * comes back as null for missing objects and which wrong types, indexes and arguments throw which
 * exception.
 */
using System;
using System.Collections.Generic;
using evviria.common;
using evviria.pdf;
using evviria.pdf.objects;
using Windows.Storage.Streams;
using Xunit;

namespace Evviria.Tests
{
    // Low-level PDF objects — dictionaries, arrays, streams, indirect objects, the info
    // dictionary, name and number trees — written, saved and read back.
    public class ObjectTests
    {
        const PdfValueKind Dests = (PdfValueKind)1;       // name tree type e_Dests
        const PdfValueKind PageLabels = (PdfValueKind)1;  // number tree type e_PageLabels
        const PdfValueKind JavaScript = (PdfValueKind)2;  // name tree type e_JavaScript

        /// <summary>
        /// Wraps the bytes in an IBuffer through a DataWriter, the form PdfStream.SetData takes.
        /// </summary>
        static IBuffer Buffer(byte[] bytes)
        {
            var w = new DataWriter();
            w.WriteBytes(bytes);
            return w.DetachBuffer();
        }

        [Fact]
        public void BuildObjectsSaveAndReadThemBack()
        {
            byte[] data = System.Text.Encoding.ASCII.GetBytes("stream payload 0123456789");
            string path = TestPdf.TempPath("objects.pdf");
            int streamNum;
            using (var doc = new PdfDocument()) {
                // A document built without a path has no pages until a 612 × 792 page is inserted
                // at index 0.
                doc.InsertPage(0, 612, 792);
                // There is no info dictionary until the trailer gets an Info entry.
                Assert.Null(doc.GetInfo());
                PdfDictionary info = PdfDictionary.Create();
                info.SetAtString("Title", "Draft");
                // Stores a reference to info under Info, so GetInfo finds it on the next call.
                doc.GetTrailer().SetAtReference("Info", info, doc);
                PdfDictionary read = doc.GetInfo();
                Assert.True(read.HasKey("Title"));
                Assert.Equal("Draft", read.GetElement("Title").GetWideString());
                // Edits made through the dictionary GetInfo returned reach the saved file: this
                // non-ASCII title is read back after reopening.
                read.SetAtString("Title", "Final \u00e9t\u00e9 \u4e2d");

                PdfDictionary sample = PdfDictionary.Create();
                sample.SetAtInteger("N", 7);
                sample.SetAtName("Kind", "Sample");
                PdfArray items = PdfArray.Create();
                items.AddInteger(1);
                items.AddString("two");
                items.AddElement(PdfObject.CreateFromFloat(2.5f));
                Assert.Equal(3, items.GetElementCount());
                sample.SetAt("Items", items);

                PdfObject note = PdfObject.CreateFromString("a note");
                // The new object's number is above zero; adding null returns 0 instead (see
                // MissingObjectsComeBackAsNull).
                int noteNum = doc.AddIndirectObject(note);
                Assert.True(noteNum > 0);
                Assert.Equal(PdfValueKind.e_String, doc.GetIndirectObject(noteNum).GetType());
                sample.SetAtReference("Note", note, doc);

                // The page's own dictionary: booleans, a float, a reference and an array placed by index.
                PdfDictionary pageDict = doc.GetPage(0).GetDict();
                Assert.Equal(PdfValueKind.e_Array, pageDict.GetElement("MediaBox").GetType());
                pageDict.SetAtBoolean("EvOpen", true);
                pageDict.SetAtFloat("UserUnit", 1.5f);
                pageDict.SetAtInteger("EvTemp", 1);
                pageDict.RemoveAt("EvTemp");
                // Points at the object by number, so GetDirectObject follows it to the string.
                PdfObject reference = PdfObject.CreateReference(doc, noteNum);
                Assert.Equal(PdfValueKind.e_Reference, reference.GetType());
                Assert.Equal("a note", reference.GetDirectObject().GetWideString());
                pageDict.SetAt("EvNote", reference);
                PdfArray flags = PdfArray.Create();
                flags.AddBoolean(false);                              // [false]
                flags.AddInteger(9);                                  // [false 9]
                flags.InsertAt(0, PdfObject.CreateFromBoolean(true)); // [true false 9]
                flags.InsertAt(3, PdfObject.CreateFromInteger(4));    // [true false 9 4]
                flags.SetAt(2, PdfObject.CreateFromName("Set"));      // [true false /Set 4]
                flags.RemoveAt(1);                                    // [true /Set 4]
                pageDict.SetAt("EvFlags", flags);

                PdfStream stream = PdfStream.Create(PdfDictionary.Create());
                // The data is set without a filter, so the stream reads as undecoded here; it
                // reads as flate-encoded after saving.
                stream.SetData(Buffer(data), (uint)data.Length);
                Assert.Equal(StreamFilterKind.e_NoneDecode, stream.GetStreamFilter());
                streamNum = doc.AddIndirectObject(stream);
                Assert.Equal(PdfValueKind.e_Stream, doc.GetIndirectObject(streamNum).GetType());

                PdfDictionary catalog = doc.GetCatalog();
                // The catalog refers to the sample and the stream so they can be reached from the
                // root once written.
                catalog.SetAtReference("EvSample", sample, doc);
                catalog.SetAtReference("EvStream", doc.GetIndirectObject(streamNum), doc);

                var dests = new PdfNameTree(doc, Dests);
                Assert.Equal(0, dests.GetCount());
                Assert.True(dests.Add("chapter2", PdfObject.CreateFromInteger(2)));
                // Names are added out of order but read back sorted: after reopening, GetName(0)
                // is chapter1.
                Assert.True(dests.Add("chapter1", PdfObject.CreateFromInteger(1)));
                Assert.False(dests.IsEmpty());
                var scripts = new PdfNameTree(doc, JavaScript);
                Assert.True(scripts.IsEmpty());
                Assert.True(scripts.Add("js", PdfObject.CreateFromString("app.alert(1)")));
                Assert.False(scripts.IsEmpty());
                // Emptying the JavaScript tree also removes its entry, so after saving the Names
                // dictionary has no JavaScript key.
                Assert.True(scripts.RemoveAllObjs());
                Assert.True(scripts.IsEmpty());
                var labels = new PdfNumberTree(doc, PageLabels);
                PdfDictionary label = PdfDictionary.Create();
                label.SetAtName("S", "r");
                Assert.True(labels.SetObj(0, label));
                Assert.True(labels.SetObj(3, PdfDictionary.Create()));
                Assert.True(labels.HasNumber(3));
                // The second removal of 3 fails, so after reopening only number 0 remains.
                Assert.True(labels.RemoveObj(3));
                Assert.False(labels.RemoveObj(3));

                Assert.True(doc.SaveAs(path, 0));
            }

            using var reopened = new PdfDocument(path);
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(null));
            Assert.Equal("Final \u00e9t\u00e9 \u4e2d", reopened.GetInfo().GetElement("Title").GetWideString());

            PdfObject sampleRef = reopened.GetCatalog().GetElement("EvSample");
            Assert.Equal(PdfValueKind.e_Reference, sampleRef.GetType());
            PdfDictionary back = sampleRef.GetDict();
            var keys = new List<string>();
            // MoveNext from 0 gives the first position, and 0 comes back after the last key.
            for (long pos = back.MoveNext(0); pos != 0; pos = back.MoveNext(pos)) {
                keys.Add(back.GetKey(pos));
                Assert.NotNull(back.GetValue(pos));
            }
            // Keys were set as N, Kind, Items, Note but come back sorted by name.
            Assert.Equal(new[] { "Items", "Kind", "N", "Note" }, keys);
            Assert.Equal(7, back.GetElement("N").GetInteger());
            Assert.Equal("Sample", back.GetElement("Kind").GetName());
            PdfArray arr = back.GetElement("Items").GetArray();
            Assert.Equal(3, arr.GetElementCount());
            Assert.Equal(1, arr.GetElement(0).GetInteger());
            Assert.Equal("two", arr.GetElement(1).GetString());
            Assert.Equal(2.5f, arr.GetElement(2).GetFloat());
            PdfObject noteRef = back.GetElement("Note");
            // Note was stored as a reference, so its object number leads back to the string.
            Assert.Equal("a note", reopened.GetIndirectObject(noteRef.GetObjNum()).GetWideString());

            PdfDictionary pageBack = reopened.GetPage(0).GetDict();
            Assert.True(pageBack.GetElement("EvOpen").GetBoolean());
            Assert.Equal(1.5f, pageBack.GetElement("UserUnit").GetFloat());
            Assert.False(pageBack.HasKey("EvTemp"));
            PdfObject noteBack = pageBack.GetElement("EvNote");
            Assert.Equal(PdfValueKind.e_Reference, noteBack.GetType());
            Assert.Equal("a note", noteBack.GetDirectObject().GetWideString());
            PdfArray flagsBack = pageBack.GetElement("EvFlags").GetArray();
            Assert.Equal(3, flagsBack.GetElementCount());
            Assert.True(flagsBack.GetElement(0).GetBoolean());
            Assert.Equal("Set", flagsBack.GetElement(1).GetName());
            Assert.Equal(4, flagsBack.GetElement(2).GetInteger());

            PdfStream s = reopened.GetCatalog().GetElement("EvStream").GetStream();
            Assert.Equal(StreamFilterKind.e_FlateDecode, s.GetStreamFilter());   // saved compressed
            // Although the stream was saved compressed, the size with false equals the original
            // length, so false yields decoded bytes.
            Assert.Equal(data.Length, s.GetDataSize(false));
            var got = new byte[data.Length];
            Assert.True(s.GetData(false, (uint)got.Length, got));
            Assert.Equal(data, got);

            var tree = new PdfNameTree(reopened, Dests);
            Assert.Equal(2, tree.GetCount());
            Assert.Equal("chapter1", tree.GetName(0));
            Assert.Equal(2, tree.GetObj("chapter2").GetInteger());
            var labelsBack = new PdfNumberTree(reopened, PageLabels);
            Assert.Equal("r", labelsBack.GetObj(0).GetDict().GetElement("S").GetName());
            Assert.True(labelsBack.HasNumber(0));
            Assert.False(labelsBack.HasNumber(3));
            Assert.True(new PdfNameTree(reopened, JavaScript).IsEmpty());
            Assert.False(reopened.GetCatalog().GetElement("Names").GetDict().HasKey("JavaScript"));
        }

        /// <summary>
        /// A host-side reader over a byte array. The library asks for the size, pulls blocks from
        /// given offsets, and then calls Release.
        /// </summary>
        sealed class Reader : evviria.common.fxcrt.IFileReaderCallback
        {
            readonly byte[] data;
            public bool Released;
            public Reader(byte[] data) { this.data = data; }
            public int GetSize() => data.Length;
            public bool ReadBlock(byte[] buffer, long offset, uint size)
            {
                // Copies size bytes from offset into the start of the library's buffer.
                Array.Copy(data, offset, buffer, 0, size);
                return true;
            }
            public bool Release() => Released = true;
        }

        // Dates, matrices and rectangles in dictionaries and arrays, a clone, a number tree copy
        // emptied, and stream data imported from the host's reader and exported to one.
        [Fact]
        public void DatesMatricesRectsAndImportedDataAreReadBackAfterSaveAndReopen()
        {
            byte[] payload = System.Text.Encoding.ASCII.GetBytes("from the host's reader");
            string path = TestPdf.TempPath("values.pdf");
            using (PdfDocument doc = TestPdf.NewDocument(1)) {
                PdfDictionary dict = doc.GetPage(0).GetDict();
                // Offset hours 2 and minutes 30 come back as +02'30' in the saved date.
                dict.SetAtDateTime("Made", new PdfDateTime(2024, 5, 6, 7, 8, 9, 0, 2, 30));
                dict.SetAtMatrix("M", new evviria.common.fxcrt.Matrix2D2(2, 0, 0, 2, 10, 20));
                PdfArray list = PdfArray.Create();
                list.AddRect(new evviria.common.fxcrt.Rect(1, 2, 3, 4));
                list.AddName("Name");
                list.AddDateTime(new PdfDateTime(2001, 2, 3, 4, 5, 6, 0, 0, 0));
                // Adding to the clone leaves the original at three elements, so the two arrays are
                // separate.
                PdfArray copy = list.CloneObject().GetArray();
                copy.AddFloat(1.5f);
                Assert.Equal((3, 4), (list.GetElementCount(), copy.GetElementCount()));
                dict.SetAt("List", list);
                var reader = new Reader(payload);
                PdfStream stream = PdfStream.Create(null);
                stream.ImportData(reader, StreamFilterKind.e_NoneDecode);
                // ImportData has released the reader by the time it returns, so all bytes are read
                // by then.
                Assert.True(reader.Released);
                dict.SetAtReference("Data", stream, doc);
                // A tree built from another tree keeps its kind, shown by GetType.
                var labels = new PdfNumberTree(new PdfNumberTree(doc, PageLabels));
                Assert.Equal(PageLabels, labels.GetType());
                Assert.True(labels.SetObj(0, PdfDictionary.Create()));
                Assert.False(labels.IsEmpty());
                // Emptying the only number tree means the saved catalog has no PageLabels entry.
                Assert.True(labels.RemoveAllObjs());
                Assert.True(labels.IsEmpty());
                Assert.True(doc.SaveAs(path, 0));
            }

            using var reopened = TestPdf.Open(path);
            PdfDictionary back = reopened.GetPage(0).GetDict();
            Assert.Equal("D:20240506070809+02'30'", back.GetElement("Made").GetDateTime().ToString());
            evviria.common.fxcrt.Matrix2D2 m = back.GetElement("M").GetMatrix();
            // Only a, e and f are checked; these carry the scale 2 and the move (10, 20).
            Assert.Equal((2f, 10f, 20f), (m.a, m.e, m.f));
            PdfArray listBack = back.GetElement("List").GetArray();
            Assert.Equal(3, listBack.GetElementCount());
            evviria.common.fxcrt.Rect r = listBack.GetElement(0).GetRect();
            Assert.Equal((1f, 2f, 3f, 4f), (r.left, r.bottom, r.right, r.top));
            Assert.Equal("Name", listBack.GetElement(1).GetName());
            Assert.Equal("D:20010203040506+00'00'", listBack.GetElement(2).GetDateTime().ToString());
            // ExportData returns a reader over the stream's bytes, read here in one block from
            // offset 0.
            evviria.common.fxcrt.IFileReaderCallback exported = back.GetElement("Data").GetDirectObject().GetStream().ExportData(false);
            var bytes = new byte[exported.GetSize()];
            Assert.True(exported.ReadBlock(bytes, 0, (uint)bytes.Length));
            Assert.Equal(payload, bytes);
            Assert.False(reopened.GetCatalog().HasKey("PageLabels"));
        }

        [Fact]
        public void MissingObjectsComeBackAsNull()
        {
            using var doc = new PdfDocument();
            PdfDictionary dict = PdfDictionary.Create();
            // Missing keys, object numbers and tree entries come back as null instead of throwing.
            Assert.Null(dict.GetElement("Absent"));
            Assert.Null(doc.GetIndirectObject(9999));
            Assert.Null(new PdfNameTree(doc, Dests).GetObj("none"));
            Assert.Null(new PdfNumberTree(doc, PageLabels).GetObj(3));
            Assert.Null(PdfObject.CreateReference(doc, 9999));
            // A name tree made without a document reports empty, but other calls on trees made
            // that way throw.
            Assert.True(new PdfNameTree().IsEmpty());                          // made without a document
            Assert.Throws<ApplicationException>(() => new PdfNumberTree().HasNumber(0));
            Assert.Throws<ApplicationException>(() => new PdfNameTree().RemoveAllObjs());
            // Adding null gives object number 0, never a valid number.
            Assert.Equal(0, doc.AddIndirectObject(null));
        }

        [Fact]
        public void NameTreeAddRenameAndRemoveFollowTheNames()
        {
            using var doc = new PdfDocument();
            var tree = new PdfNameTree(doc, Dests);
            Assert.True(tree.Add("a", PdfObject.CreateFromInteger(1)));
            Assert.False(tree.Add("a", PdfObject.CreateFromInteger(2)));      // a name is added once
            Assert.False(tree.SetObj("b", PdfObject.CreateFromInteger(2)));   // SetObj only replaces
            Assert.True(tree.SetObj("a", PdfObject.CreateFromInteger(3)));
            Assert.Equal(3, tree.GetObj("a").GetInteger());
            Assert.True(tree.Add("b", PdfObject.CreateFromInteger(4)));
            Assert.False(tree.Rename("a", "b"));                                // target taken
            // Renaming to a free name keeps the value; the old name is gone afterwards.
            Assert.True(tree.Rename("a", "c"));
            Assert.False(tree.HasName("a"));
            Assert.True(tree.RemoveObj("b"));
            Assert.False(tree.RemoveObj("b"));
            // After b is removed, only the renamed c is left.
            Assert.Equal(1, tree.GetCount());
            Assert.Equal("c", tree.GetName(0));
        }

        [Fact]
        public void EngineRejectsWrongTypesIndexesAndArguments()
        {
            using var doc = new PdfDocument();
            PdfArray arr = PdfArray.Create();
            arr.AddInteger(1);
            // With one element, get and set take only index 0.
            Assert.Throws<ArgumentOutOfRangeException>(() => arr.GetElement(1));
            Assert.Throws<ArgumentOutOfRangeException>(() => arr.SetAt(1, PdfObject.CreateFromInteger(2)));
            // Insert also accepts the index equal to the count (1 here), so 2 is the first index
            // refused.
            Assert.Throws<ArgumentOutOfRangeException>(() => arr.InsertAt(2, PdfObject.CreateFromInteger(2)));
            Assert.Throws<ArgumentOutOfRangeException>(() => arr.RemoveAt(-1));
            // Reading a value as the wrong type throws ApplicationException instead of converting
            // it.
            Assert.Throws<ApplicationException>(() => arr.GetElement(0).GetBoolean());
            Assert.Throws<ApplicationException>(() => PdfObject.CreateFromString("x").GetInteger());
            // A null value and an empty key are refused as arguments.
            Assert.Throws<ArgumentNullException>(() => PdfDictionary.Create().SetAt("K", null));
            Assert.Throws<ArgumentException>(() => PdfDictionary.Create().SetAtInteger("", 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => new PdfNameTree(doc, (PdfValueKind)9));
            // Kind 2 works for a name tree (JavaScript) but is refused for a number tree.
            Assert.Throws<ArgumentOutOfRangeException>(() => new PdfNumberTree(doc, (PdfValueKind)2));
        }
    }
}
