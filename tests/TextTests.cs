using System;
using evviria.common;
using evviria.pdf;
using Xunit;

namespace Evviria.Tests
{
    // Job 11: a page's text, text search over the document, URLs found in page text.
    public class TextTests
    {
        const string Page0 = "BT /F1 12 Tf 72 720 Td (The quick brown fox.) Tj 0 -14 Td (Visit https://example.org/docs, then rest.) Tj ET";
        const string Page1 = "BT /F1 12 Tf 72 720 Td [(Nothing here. The F) 20 (ox jumps over it!)] TJ ET";
        const string Text0 = "The quick brown fox.\r\nVisit https://example.org/docs, then rest.";

        static PdfDocument Open()
        {
            var doc = new PdfDocument(ContentPdf.WriteFile("text.pdf", Page0, Page1));
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(null));
            return doc;
        }

        static PdfPage ParsedPage(PdfDocument doc, int index)
        {
            PdfPage page = doc.GetPage(index);
            using Progressive2 p = page.StartParse(0, null, false);
            while (p.Continue() == State.e_ToBeContinued) { }
            return page;
        }

        static TextSearch2 Search(PdfDocument doc, string pattern, int flags)
        {
            var search = new TextSearch2(doc, null);
            Assert.True(search.SetPattern(pattern));
            Assert.True(search.SetStartPage(0));
            Assert.True(search.SetEndPage(doc.GetPageCount() - 1));
            Assert.True(search.SetSearchFlags(flags));
            return search;
        }

        [Fact]
        public void PageTextSearchAndLinks()
        {
            using PdfDocument doc = Open();
            using var textPage = new TextPage2(ParsedPage(doc, 0), 0);
            Assert.Equal(Text0.Length, textPage.GetCharCount());
            Assert.Equal(Text0, textPage.GetChars(0, -1));
            Assert.Equal("brown", textPage.GetChars(10, 5));

            using TextSearch2 search = Search(doc, "fox", 0);
            Assert.True(search.FindNext());
            Assert.Equal(0, search.GetMatchPageIndex());
            Assert.Equal("The quick brown fox.", search.GetMatchSentence());
            Assert.True(search.FindNext());
            Assert.Equal(1, search.GetMatchPageIndex());
            Assert.Equal("The Fox jumps over it!", search.GetMatchSentence());
            Assert.False(search.FindNext());

            using var links = new PageTextLinks2(textPage);
            Assert.Equal(1, links.GetTextLinkCount());
            using TextLink2 link = links.GetTextLink(0);
            Assert.Equal("https://example.org/docs", link.GetURI());
            Assert.Equal(Text0.IndexOf("https", StringComparison.Ordinal), link.GetStartCharIndex());
        }

        [Fact]
        public void SearchFlagsMatchCaseAndWholeWords()
        {
            using PdfDocument doc = Open();
            using TextSearch2 cased = Search(doc, "Fox", 1);
            Assert.True(cased.FindNext());
            Assert.Equal(1, cased.GetMatchPageIndex());
            Assert.False(cased.FindNext());
            using TextSearch2 whole = Search(doc, "fo", 2);
            Assert.False(whole.FindNext());
            using var empty = new TextSearch2(doc, null);
            Assert.False(empty.SetPattern(""));
            Assert.False(empty.FindNext());
        }

        [Fact]
        public void EngineRejectsUnparsedPagesBadIndexesAndMissingMatches()
        {
            using PdfDocument doc = Open();
            Assert.Throws<ApplicationException>(() => new TextPage2(doc.GetPage(0), 0));
            using var search = new TextSearch2(doc, null);
            Assert.Throws<ArgumentOutOfRangeException>(() => search.SetStartPage(2));
            Assert.Throws<ApplicationException>(() => search.GetMatchPageIndex());
            using var textPage = new TextPage2(ParsedPage(doc, 1), 0);
            using var links = new PageTextLinks2(textPage);
            Assert.Equal(0, links.GetTextLinkCount());
            Assert.Throws<ArgumentOutOfRangeException>(() => links.GetTextLink(0));
        }
    }
}
