/*
 * These tests check document properties: metadata values, page labels, viewer preferences, and
 * wrapper and payload data. Each test sets values on a document from TestPdf.NewDocument and saves
 * it to a temporary file. It then reopens the file with TestPdf.Open and reads the values through
 * new DocumentMetadata, PageLabels2 or DocViewerPrefs2 objects built on the reopened document.
 * Other tests pass bad keys, pages, counts or enum values and expect the engine to refuse them
 * with the matching ArgumentException, ArgumentOutOfRangeException or ApplicationException.
 */
using System;
using System.IO;
using evviria.pdf;
using ErrorCode = evviria.common.ErrorCode;
using PdfDateTime = evviria.common.PdfDateTime;
using StringArray = evviria.common.StringArray;
using Xunit;

namespace Evviria.Tests
{
    public class PropertiesTests
    {
        // Page label styles as the engine numbers them (TextStyle names only 0 to 2).
        const TextStyle Decimal = (TextStyle)1, LowerRoman = (TextStyle)3, UpperLetters = (TextStyle)4;

        /// <summary>
        /// Builds a StringArray holding the values in argument order; with no arguments it is
        /// empty, which SetValues treats as removing the key (see Subject below).
        /// </summary>
        static StringArray Values(params string[] values)
        {
            var array = new StringArray();
            foreach (string v in values) array.Add(v);
            return array;
        }

        [Fact]
        public void PropertiesSetSavedAndReadBack()
        {
            // Three pages, so the labels below may start at pages 0 to 2.
            PdfDocument doc = TestPdf.NewDocument(3, 200, 200);
            var metadata = new DocumentMetadata(doc);
            Assert.True(metadata.SetValues("Title", Values("Report")));
            Assert.True(metadata.SetValues("Author", Values("me", "you")));
            var labels = new PageLabels2(doc);
            // Lower roman from 1 at page 0; page 1 has no label of its own and continues this
            // range, reading back as "ii".
            labels.SetPageLabel(0, LowerRoman, 1, "");
            // A new decimal range at page 2 restarts at 1 with the prefix, giving "p-1".
            labels.SetPageLabel(2, Decimal, 1, "p-");
            var prefs = new DocViewerPrefs2(doc, null);
            prefs.SetPrintCopies(3);
            prefs.SetUIDisplayStatus(InitialViewOption.e_FitWindow, true);
            string saved = Path.GetTempFileName();
            // Saved before the wrapper below, so this file stays a plain PDF (checked by IsWrapper
            // on the reopened copy).
            Assert.True(doc.SaveAs(saved, 0));
            string wrapped = Path.GetTempFileName();
            // The arguments are version, type, app id, URI and description, in the order the
            // getters read them back below.
            Assert.True(doc.SaveAsWrapperFile(wrapped, new WrapperData2(2, "Report", "app", "https://example.org/r", "a wrapper"), 0, null));
            // Writing a wrapper file does not turn the in-memory document into a wrapper.
            Assert.False(doc.IsWrapper());

            PdfDocument reopened = TestPdf.Open(saved);
            metadata = new DocumentMetadata(reopened);
            Assert.Equal("Report", metadata.GetValues("Title").GetAt(0));
            StringArray authors = metadata.GetValues("Author");
            // Both Author values are kept, in the order they were set.
            Assert.Equal(2u, authors.GetSize());
            Assert.Equal("you", authors.GetAt(1));
            labels = new PageLabels2(reopened);
            Assert.Equal("i", labels.GetPageLabelTitle(0));
            Assert.Equal("ii", labels.GetPageLabelTitle(1));
            Assert.Equal("p-1", labels.GetPageLabelTitle(2));
            prefs = new DocViewerPrefs2(reopened, null);
            Assert.Equal(3, prefs.GetPrintCopies());
            Assert.True(prefs.GetUIDisplayStatus(InitialViewOption.e_FitWindow));
            // An option that was never set reads back false.
            Assert.False(prefs.GetUIDisplayStatus(InitialViewOption.e_HideToolbar));
            Assert.False(reopened.IsWrapper());

            PdfDocument wrapper = TestPdf.Open(wrapped);
            Assert.True(wrapper.IsWrapper());
            WrapperData2 data = wrapper.GetWrapperData();
            Assert.Equal(2, data.get_version());
            Assert.Equal("Report", data.get_type());
            Assert.Equal("app", data.get_app_id());
            Assert.Equal("https://example.org/r", data.get_uri());
            Assert.Equal("a wrapper", data.get_description());
        }

        [Fact]
        public void MetadataRefusesValuesItsKeysCannotHold()
        {
            var metadata = new DocumentMetadata(TestPdf.NewDocument(1, 200, 200));
            // Title holds a single value, so two are refused.
            Assert.Throws<ArgumentException>(() => metadata.SetValues("Title", Values("a", "b")));
            // The creation date is refused here; it is set through SetCreationDateTime instead.
            Assert.Throws<ArgumentException>(() => metadata.SetValues("CreationDate", Values("D:20240101")));
            Assert.Throws<ArgumentException>(() => metadata.SetValues("", Values("x")));
            // A value containing a semicolon is refused for Author.
            Assert.Throws<ArgumentException>(() => metadata.SetValues("Author", Values("a;b")));
            // The refused Title call left no value behind.
            Assert.Equal(0u, metadata.GetValues("Title").GetSize());
            Assert.True(metadata.SetValues("Subject", Values("s")));
            // Setting an empty array removes the key, so HasKey is false afterwards.
            Assert.True(metadata.SetValues("Subject", Values()));
            Assert.False(metadata.HasKey("Subject"));
        }

        [Fact]
        public void PageLabelsCountWithinTheirRangeAndRefuseBadPages()
        {
            PdfDocument doc = TestPdf.NewDocument(3, 200, 200);
            var labels = new PageLabels2(doc);
            // A new document has no labels, so every page title is empty.
            Assert.Equal("", labels.GetPageLabelTitle(0));
            // Upper letters starting at 26 give "Z" on page 1, and page 2 takes value 27, which is
            // "AA".
            labels.SetPageLabel(1, UpperLetters, 26, "");
            // Page 0 comes before the first range and keeps an empty title.
            Assert.Equal("", labels.GetPageLabelTitle(0));
            Assert.Equal("Z", labels.GetPageLabelTitle(1));
            Assert.Equal("AA", labels.GetPageLabelTitle(2));
            // Page 3 is past the last page, yet the title getter returns an empty string where
            // HasPageLabel and SetPageLabel throw.
            Assert.Equal("", labels.GetPageLabelTitle(3));
            Assert.True(labels.HasPageLabel(1));
            // HasPageLabel is true only where a range starts; page 2 merely lies inside the range
            // of page 1.
            Assert.False(labels.HasPageLabel(2));
            Assert.Throws<ArgumentOutOfRangeException>(() => labels.HasPageLabel(3));
            Assert.Throws<ArgumentOutOfRangeException>(() => labels.SetPageLabel(3, Decimal, 1, ""));
            // A start value of 0 is refused.
            Assert.Throws<ArgumentException>(() => labels.SetPageLabel(0, Decimal, 0, ""));
        }

        [Fact]
        public void ViewerPreferencesHaveDefaultsAndRefuseBadValues()
        {
            var prefs = new DocViewerPrefs2(TestPdf.NewDocument(1, 200, 200), null);
            // A new document reports one print copy.
            Assert.Equal(1, prefs.GetPrintCopies());
            Assert.Throws<ArgumentOutOfRangeException>(() => prefs.SetPrintCopies(6));
            Assert.Throws<ArgumentException>(() => prefs.GetUIDisplayStatus((InitialViewOption)6));
        }

        [Fact]
        public void WrapperWithOwnerPasswordIsEncryptedAndOthersHaveNoWrapperData()
        {
            PdfDocument doc = TestPdf.NewDocument(1, 200, 200);
            // A document that is not a wrapper has no wrapper data, so the getter throws.
            Assert.Throws<ApplicationException>(() => doc.GetWrapperData());
            Assert.Throws<ArgumentNullException>(() => doc.SaveAsWrapperFile(Path.GetTempFileName(), null, 0, null));

            string wrapped = Path.GetTempFileName();
            // The flag value 4 with an owner password writes an /Encrypt entry, yet the file still
            // opens without a password and its wrapper data reads back.
            Assert.True(doc.SaveAsWrapperFile(wrapped, new WrapperData2(1, "t", "a", "u", "d"), 4, "owner"));
            Assert.Contains("/Encrypt", File.ReadAllText(wrapped));
            PdfDocument wrapper = TestPdf.Open(wrapped);
            Assert.True(wrapper.IsWrapper());
            Assert.Equal("u", wrapper.GetWrapperData().get_uri());
        }

        [Fact]
        public void DatesCustomKeysDisplayModeVersionLabelRangesAndPreferencesAreReadBack()
        {
            PdfDocument doc = TestPdf.NewDocument(3, 200, 200);
            var metadata = new DocumentMetadata(doc);
            // The last two arguments are the UTC offset in hours and minutes, written as +02'30'
            // in the saved string.
            metadata.SetCreationDateTime(new PdfDateTime(2024, 5, 6, 7, 8, 9, 0, 2, 30));
            metadata.SetModifiedDateTime(new PdfDateTime(2025, 1, 2, 3, 4, 5, 0, -5, 0));
            // A default PdfDateTime is refused as a date.
            Assert.Throws<ArgumentException>(() => metadata.SetModifiedDateTime(new PdfDateTime()));
            // Department is not a standard key, so it is stored as a custom key and is the only
            // one GetCustomerKeys lists below.
            Assert.True(metadata.SetValues("Department", Values("QA")));
            doc.SetDisplayMode(DisplayUseMode.e_DisplayUseOutlines);
            doc.SetFileVersion(15);
            // Version 15 is accepted and 18 is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => doc.SetFileVersion(18));
            var labels = new PageLabels2(doc);
            labels.SetPageLabel(0, LowerRoman, 1, "");
            labels.SetPageLabel(1, Decimal, 5, "A-");
            // Removing the range at page 0 leaves the range that starts at page 1 to cover pages 1
            // and 2.
            labels.RemovePageLabel(0);
            var prefs = new DocViewerPrefs2(doc, null);
            prefs.SetPrintScale(PrintScaleMode.e_PrintScaleNone);
            prefs.SetReadingDirection(false);
            prefs.SetNonFullScreenPageMode(DisplayUseMode.e_DisplayUseThumbs);
            // Full screen is refused as the mode used outside full screen.
            Assert.Throws<ArgumentException>(() => prefs.SetNonFullScreenPageMode(DisplayUseMode.e_DisplayFullScreen));
            string saved = Path.GetTempFileName();
            Assert.True(doc.SaveAs(saved, 0));

            PdfDocument reopened = TestPdf.Open(saved);
            metadata = new DocumentMetadata(reopened);
            Assert.Equal("D:20240506070809+02'30'", metadata.GetCreationDateTime().ToString());
            Assert.Equal("D:20250102030405-05'00'", metadata.GetModifiedDateTime().ToString());
            StringArray custom = metadata.GetCustomerKeys();
            Assert.Equal(1u, custom.GetSize());
            Assert.Equal("Department", custom.GetAt(0));
            Assert.Equal(DisplayUseMode.e_DisplayUseOutlines, reopened.GetDisplayMode());
            Assert.Equal(15, reopened.GetFileVersion());
            labels = new PageLabels2(reopened);
            Assert.False(labels.HasPageLabel(0));
            // With no range covering page 0, the style getter throws rather than returning a
            // default.
            Assert.Throws<ApplicationException>(() => labels.GetPageLabelStyle(0));
            Assert.Equal(Decimal, labels.GetPageLabelStyle(2));
            Assert.Equal("A-", labels.GetPageLabelPrefix(2));
            // Page 2 reports the start value of its range (5), not its own number in that range.
            Assert.Equal(5, labels.GetPageLabelStart(2));
            prefs = new DocViewerPrefs2(reopened, null);
            Assert.Equal(PrintScaleMode.e_PrintScaleNone, prefs.GetPrintScale());
            Assert.False(prefs.GetReadingDirection());
            Assert.Equal(DisplayUseMode.e_DisplayUseThumbs, prefs.GetNonFullScreenPageMode());
            // A new document has no creation date, so the returned date is not valid.
            Assert.False(new DocumentMetadata(TestPdf.NewDocument(1)).GetCreationDateTime().IsValid());   // no date
        }

        [Fact]
        public void ViewerAreasPrintRangeCustomKeyRemovalLabelTreeAndWrapperSettersAreReadBack()
        {
            PdfDocument doc = TestPdf.NewDocument(6, 200, 200);
            var metadata = new DocumentMetadata(doc);
            Assert.True(metadata.SetValues("Department", Values("QA")));
            Assert.True(metadata.SetValues("Project", Values("X")));
            metadata.RemoveCustomerKey("Department");
            // Title is a standard key, so removing it as a custom key is refused.
            Assert.Throws<ArgumentException>(() => metadata.RemoveCustomerKey("Title"));
            var labels = new PageLabels2(doc);
            labels.SetPageLabel(2, Decimal, 1, "p-");
            // The label set at page 2 is stored in the number tree under key 2; RemoveAll then
            // clears it before the save.
            Assert.True(labels.GetNumberTree().HasNumber(2));
            labels.RemoveAll();
            var prefs = new DocViewerPrefs2(doc, null);
            prefs.SetViewArea(PageBoxType.e_MediaBox);
            prefs.SetPrintClip(PageBoxType.e_BleedBox);
            var range = new evviria.common.Range2(0, 1, evviria.common.Filter.e_All);
            // The odd filter on 3..5 keeps only indices 3 and 5, so the range reads back as the
            // segments 0..1, 3..3 and 5..5.
            range.AddSegment(3, 5, evviria.common.Filter.e_Odd);                // pages 4 and 6 of the file
            prefs.SetPrintRange(range);
            var data = new WrapperData2();
            data.put_version(3);
            data.put_type("Report");
            // Set overwrites all five fields, reusing the version and type just stored; the
            // description "set" is then replaced by the next line.
            data.Set(data.get_version(), data.get_type(), "app", "https://example.org/r", "set");
            data.put_description("a wrapper");
            string saved = Path.GetTempFileName(), wrapped = Path.GetTempFileName();
            Assert.True(doc.SaveAs(saved, 0));
            Assert.True(doc.SaveAsWrapperFile(wrapped, new WrapperData2(data), 0, null));

            PdfDocument reopened = TestPdf.Open(saved);
            StringArray custom = new DocumentMetadata(reopened).GetCustomerKeys();
            Assert.Equal((1u, "Project"), (custom.GetSize(), custom.GetAt(0)));
            Assert.False(new PageLabels2(reopened).HasPageLabel(2));
            prefs = new DocViewerPrefs2(reopened, null);
            Assert.Equal((PageBoxType.e_MediaBox, PageBoxType.e_CropBox, PageBoxType.e_BleedBox),
                         (prefs.GetViewArea(), prefs.GetViewClip(), prefs.GetPrintClip()));
            evviria.common.Range2 read = prefs.GetPrintRange();
            Assert.Equal(3, read.GetSegmentCount());
            Assert.Equal((0, 1, 3, 3, 5, 5), (read.GetSegmentStart(0), read.GetSegmentEnd(0), read.GetSegmentStart(1), read.GetSegmentEnd(1), read.GetSegmentStart(2), read.GetSegmentEnd(2)));
            // The stored PrintPageRange array holds a start and an end for each of the 3 segments,
            // which makes 6 numbers.
            Assert.Equal(6, prefs.GetDict().GetElement("PrintPageRange").GetArray().GetElementCount());
            WrapperData2 wrapper = TestPdf.Open(wrapped).GetWrapperData();
            Assert.Equal((3, "Report", "app", "https://example.org/r", "a wrapper"),
                         (wrapper.get_version(), wrapper.get_type(), wrapper.get_app_id(), wrapper.get_uri(), wrapper.get_description()));
        }

        /// <summary>
        /// Collects the payload bytes written by StartGetPayloadFile and records whether Flush and
        /// Release were called.
        /// </summary>
        sealed class PayloadWriter : evviria.common.fxcrt.IFileWriterCallback
        {
            public readonly MemoryStream Data = new MemoryStream();
            public bool Flushed, Released;
            public long GetSize() => Data.Length;
            public bool Flush() => Flushed = true;
            public bool Release() => Released = true;
            /// <summary>
            /// Each block is written at its own offset, so the stream ends up as the file's bytes
            /// whatever order the blocks come in.
            /// </summary>
            public bool WriteBlock(byte[] buffer, long offset, uint size)
            {
                Data.Position = offset;
                Data.Write(buffer, 0, (int)size);
                return true;
            }
        }

        [Fact]
        public void PayloadFileIsFoundAndReadAndWrapperOffsetPointsAtItsTrailer()
        {
            // The payload goes into the temporary directory under a fixed name, which the payload
            // data later reports without its directory.
            string payload = Path.Combine(Path.GetDirectoryName(TestPdf.TempPath("x")), "secret.pdf");
            File.WriteAllBytes(payload, TestPdf.Build(new[] { new TestPdf.Page() }, "pw", null));
            PdfDocument cover = TestPdf.NewDocument(1, 200, 200);
            string wrapperPath = Path.GetTempFileName();
            // Crypto filter, description and version are stored with the payload; with no pause
            // callback, one Continue finishes the save.
            using (evviria.common.Progressive2 save = cover.StartSaveAsPayloadFile(wrapperPath, payload, "AESV3", "the report", 1.5f, 0, null))
                Assert.Equal(evviria.common.State.e_Finished, save.Continue());
            // Saving the payload leaves the cover document itself with no wrapper kind and an
            // offset of -1.
            Assert.Equal(WrapperKind.e_WrapperNone, cover.GetWrapperType());
            Assert.Equal(-1, cover.GetWrapperOffset());

            PdfDocument wrapper = TestPdf.Open(wrapperPath);
            Assert.Equal(WrapperKind.e_WrapperPDFV2, wrapper.GetWrapperType());
            PayloadData data = wrapper.GetPayLoadData();
            Assert.Equal("AESV3", data.get_crypto_filter());
            Assert.Equal("secret.pdf", data.get_file_name());
            Assert.Equal(new FileInfo(payload).Length, data.get_file_size());
            Assert.Equal("the report", data.get_description());
            Assert.Equal(1.5f, data.get_version());
            // The cover has no payload data, so the getter throws.
            Assert.Throws<ApplicationException>(() => cover.GetPayLoadData());
            var extracted = new PayloadWriter();
            using (evviria.common.Progressive2 get = wrapper.StartGetPayloadFile(extracted, null))
                Assert.Equal(evviria.common.State.e_Finished, get.Continue());
            Assert.Equal(File.ReadAllBytes(payload), extracted.Data.ToArray());
            // Both callbacks must have run by the time extraction finishes.
            Assert.True(extracted.Flushed && extracted.Released);

            string wrapped = Path.GetTempFileName();
            Assert.True(cover.SaveAsWrapperFile(wrapped, new WrapperData2(1, "t", "a", "u", "d"), 0, null));
            PdfDocument evviriaWrapper = TestPdf.Open(wrapped);
            // SaveAsWrapperFile writes a different wrapper kind from the payload save above.
            Assert.Equal(WrapperKind.e_WrapperEvviria, evviriaWrapper.GetWrapperType());
            long offset = evviriaWrapper.GetWrapperOffset();
            // The wrapper offset is the byte position of the trailer keyword, so the 7 bytes read
            // there spell "trailer".
            Assert.StartsWith("trailer", System.Text.Encoding.Latin1.GetString(File.ReadAllBytes(wrapped), (int)offset, 7));
        }
    }
}
