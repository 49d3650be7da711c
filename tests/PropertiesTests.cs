using System;
using System.IO;
using evviria.pdf;
using ErrorCode = evviria.common.ErrorCode;
using StringArray = evviria.common.StringArray;
using Xunit;

namespace Evviria.Tests
{
    public class PropertiesTests
    {
        // Page label styles as the engine numbers them (TextStyle names only 0 to 2).
        const TextStyle Decimal = (TextStyle)1, LowerRoman = (TextStyle)3, UpperLetters = (TextStyle)4;

        static StringArray Values(params string[] values)
        {
            var array = new StringArray();
            foreach (string v in values) array.Add(v);
            return array;
        }

        [Fact]
        public void PropertiesSetSavedAndReadBack()
        {
            PdfDocument doc = TestPdf.NewDocument(3, 200, 200);
            var metadata = new DocumentMetadata(doc);
            Assert.True(metadata.SetValues("Title", Values("Report")));
            Assert.True(metadata.SetValues("Author", Values("me", "you")));
            var labels = new PageLabels2(doc);
            labels.SetPageLabel(0, LowerRoman, 1, "");
            labels.SetPageLabel(2, Decimal, 1, "p-");
            var prefs = new DocViewerPrefs2(doc, null);
            prefs.SetPrintCopies(3);
            prefs.SetUIDisplayStatus(InitialViewOption.e_FitWindow, true);
            string saved = Path.GetTempFileName();
            Assert.True(doc.SaveAs(saved, 0));
            string wrapped = Path.GetTempFileName();
            Assert.True(doc.SaveAsWrapperFile(wrapped, new WrapperData2(2, "Report", "app", "https://example.org/r", "a wrapper"), 0, null));
            Assert.False(doc.IsWrapper());

            PdfDocument reopened = TestPdf.Open(saved);
            metadata = new DocumentMetadata(reopened);
            Assert.Equal("Report", metadata.GetValues("Title").GetAt(0));
            StringArray authors = metadata.GetValues("Author");
            Assert.Equal(2u, authors.GetSize());
            Assert.Equal("you", authors.GetAt(1));
            labels = new PageLabels2(reopened);
            Assert.Equal("i", labels.GetPageLabelTitle(0));
            Assert.Equal("ii", labels.GetPageLabelTitle(1));
            Assert.Equal("p-1", labels.GetPageLabelTitle(2));
            prefs = new DocViewerPrefs2(reopened, null);
            Assert.Equal(3, prefs.GetPrintCopies());
            Assert.True(prefs.GetUIDisplayStatus(InitialViewOption.e_FitWindow));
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
            Assert.Throws<ArgumentException>(() => metadata.SetValues("Title", Values("a", "b")));
            Assert.Throws<ArgumentException>(() => metadata.SetValues("CreationDate", Values("D:20240101")));
            Assert.Throws<ArgumentException>(() => metadata.SetValues("", Values("x")));
            Assert.Throws<ArgumentException>(() => metadata.SetValues("Author", Values("a;b")));
            Assert.Equal(0u, metadata.GetValues("Title").GetSize());
            Assert.True(metadata.SetValues("Subject", Values("s")));
            Assert.True(metadata.SetValues("Subject", Values()));
            Assert.False(metadata.HasKey("Subject"));
        }

        [Fact]
        public void PageLabelsCountWithinTheirRangeAndRefuseBadPages()
        {
            PdfDocument doc = TestPdf.NewDocument(3, 200, 200);
            var labels = new PageLabels2(doc);
            Assert.Equal("", labels.GetPageLabelTitle(0));
            labels.SetPageLabel(1, UpperLetters, 26, "");
            Assert.Equal("", labels.GetPageLabelTitle(0));
            Assert.Equal("Z", labels.GetPageLabelTitle(1));
            Assert.Equal("AA", labels.GetPageLabelTitle(2));
            Assert.Equal("", labels.GetPageLabelTitle(3));
            Assert.True(labels.HasPageLabel(1));
            Assert.False(labels.HasPageLabel(2));
            Assert.Throws<ArgumentOutOfRangeException>(() => labels.HasPageLabel(3));
            Assert.Throws<ArgumentOutOfRangeException>(() => labels.SetPageLabel(3, Decimal, 1, ""));
            Assert.Throws<ArgumentException>(() => labels.SetPageLabel(0, Decimal, 0, ""));
        }

        [Fact]
        public void ViewerPreferencesHaveDefaultsAndRefuseBadValues()
        {
            var prefs = new DocViewerPrefs2(TestPdf.NewDocument(1, 200, 200), null);
            Assert.Equal(1, prefs.GetPrintCopies());
            Assert.Throws<ArgumentOutOfRangeException>(() => prefs.SetPrintCopies(6));
            Assert.Throws<ArgumentException>(() => prefs.GetUIDisplayStatus((InitialViewOption)6));
        }

        [Fact]
        public void WrapperWithOwnerPasswordIsEncryptedAndOthersHaveNoWrapperData()
        {
            PdfDocument doc = TestPdf.NewDocument(1, 200, 200);
            Assert.Throws<ApplicationException>(() => doc.GetWrapperData());
            Assert.Throws<ArgumentNullException>(() => doc.SaveAsWrapperFile(Path.GetTempFileName(), null, 0, null));

            string wrapped = Path.GetTempFileName();
            Assert.True(doc.SaveAsWrapperFile(wrapped, new WrapperData2(1, "t", "a", "u", "d"), 4, "owner"));
            Assert.Contains("/Encrypt", File.ReadAllText(wrapped));
            PdfDocument wrapper = TestPdf.Open(wrapped);
            Assert.True(wrapper.IsWrapper());
            Assert.Equal("u", wrapper.GetWrapperData().get_uri());
        }
    }
}
