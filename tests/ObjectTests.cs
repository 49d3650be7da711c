using System;
using System.Collections.Generic;
using evviria.common;
using evviria.pdf;
using evviria.pdf.objects;
using Windows.Storage.Streams;
using Xunit;

namespace Evviria.Tests
{
    // Job 9: low-level PDF objects — dictionaries, arrays, streams, indirect objects, the info
    // dictionary, name and number trees — written, saved and read back.
    public class ObjectTests
    {
        const PdfValueKind Dests = (PdfValueKind)1;       // name tree type e_Dests
        const PdfValueKind PageLabels = (PdfValueKind)1;  // number tree type e_PageLabels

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
                doc.InsertPage(0, 612, 792);
                Assert.Null(doc.GetInfo());
                PdfDictionary info = PdfDictionary.Create();
                info.SetAtString("Title", "Draft");
                doc.GetTrailer().SetAtReference("Info", info, doc);
                PdfDictionary read = doc.GetInfo();
                Assert.True(read.HasKey("Title"));
                Assert.Equal("Draft", read.GetElement("Title").GetWideString());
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
                int noteNum = doc.AddIndirectObject(note);
                Assert.True(noteNum > 0);
                Assert.Equal(PdfValueKind.e_String, doc.GetIndirectObject(noteNum).GetType());
                sample.SetAtReference("Note", note, doc);

                PdfStream stream = PdfStream.Create(PdfDictionary.Create());
                stream.SetData(Buffer(data), (uint)data.Length);
                streamNum = doc.AddIndirectObject(stream);
                Assert.Equal(PdfValueKind.e_Stream, doc.GetIndirectObject(streamNum).GetType());

                PdfDictionary catalog = doc.GetCatalog();
                catalog.SetAtReference("EvSample", sample, doc);
                catalog.SetAtReference("EvStream", doc.GetIndirectObject(streamNum), doc);

                var dests = new PdfNameTree(doc, Dests);
                Assert.Equal(0, dests.GetCount());
                Assert.True(dests.Add("chapter2", PdfObject.CreateFromInteger(2)));
                Assert.True(dests.Add("chapter1", PdfObject.CreateFromInteger(1)));
                var labels = new PdfNumberTree(doc, PageLabels);
                PdfDictionary label = PdfDictionary.Create();
                label.SetAtName("S", "r");
                Assert.True(labels.SetObj(0, label));

                Assert.True(doc.SaveAs(path, 0));
            }

            using var reopened = new PdfDocument(path);
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(null));
            Assert.Equal("Final \u00e9t\u00e9 \u4e2d", reopened.GetInfo().GetElement("Title").GetWideString());

            PdfObject sampleRef = reopened.GetCatalog().GetElement("EvSample");
            Assert.Equal(PdfValueKind.e_Reference, sampleRef.GetType());
            PdfDictionary back = sampleRef.GetDict();
            var keys = new List<string>();
            for (long pos = back.MoveNext(0); pos != 0; pos = back.MoveNext(pos)) {
                keys.Add(back.GetKey(pos));
                Assert.NotNull(back.GetValue(pos));
            }
            Assert.Equal(new[] { "Items", "Kind", "N", "Note" }, keys);
            Assert.Equal(7, back.GetElement("N").GetInteger());
            Assert.Equal("Sample", back.GetElement("Kind").GetName());
            PdfArray arr = back.GetElement("Items").GetArray();
            Assert.Equal(3, arr.GetElementCount());
            Assert.Equal(1, arr.GetElement(0).GetInteger());
            Assert.Equal("two", arr.GetElement(1).GetString());
            Assert.Equal(2.5f, arr.GetElement(2).GetFloat());
            PdfObject noteRef = back.GetElement("Note");
            Assert.Equal("a note", reopened.GetIndirectObject(noteRef.GetObjNum()).GetWideString());

            PdfStream s = reopened.GetCatalog().GetElement("EvStream").GetStream();
            Assert.Equal(data.Length, s.GetDataSize(false));
            var got = new byte[data.Length];
            Assert.True(s.GetData(false, (uint)got.Length, got));
            Assert.Equal(data, got);

            var tree = new PdfNameTree(reopened, Dests);
            Assert.Equal(2, tree.GetCount());
            Assert.Equal("chapter1", tree.GetName(0));
            Assert.Equal(2, tree.GetObj("chapter2").GetInteger());
            Assert.Equal("r", new PdfNumberTree(reopened, PageLabels).GetObj(0).GetDict().GetElement("S").GetName());
        }

        [Fact]
        public void MissingObjectsComeBackAsNull()
        {
            using var doc = new PdfDocument();
            PdfDictionary dict = PdfDictionary.Create();
            Assert.Null(dict.GetElement("Absent"));
            Assert.Null(doc.GetIndirectObject(9999));
            Assert.Null(new PdfNameTree(doc, Dests).GetObj("none"));
            Assert.Null(new PdfNumberTree(doc, PageLabels).GetObj(3));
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
            Assert.True(tree.Rename("a", "c"));
            Assert.False(tree.HasName("a"));
            Assert.True(tree.RemoveObj("b"));
            Assert.False(tree.RemoveObj("b"));
            Assert.Equal(1, tree.GetCount());
            Assert.Equal("c", tree.GetName(0));
        }

        [Fact]
        public void EngineRejectsWrongTypesIndexesAndArguments()
        {
            using var doc = new PdfDocument();
            PdfArray arr = PdfArray.Create();
            arr.AddInteger(1);
            Assert.Throws<ArgumentOutOfRangeException>(() => arr.GetElement(1));
            Assert.Throws<ApplicationException>(() => PdfObject.CreateFromString("x").GetInteger());
            Assert.Throws<ArgumentNullException>(() => PdfDictionary.Create().SetAt("K", null));
            Assert.Throws<ArgumentException>(() => PdfDictionary.Create().SetAtInteger("", 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => new PdfNameTree(doc, (PdfValueKind)9));
            Assert.Throws<ArgumentOutOfRangeException>(() => new PdfNumberTree(doc, (PdfValueKind)2));
        }
    }
}
