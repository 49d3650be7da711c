/*
 * Exercises text extraction, search and URL detection over a two-page document built from content
 * strings, and over hand-written files. Each test parses a page to the end before building a
 * TextPage2 from it. It then checks character indexes, points and rectangles traced from glyphs
 * half the font size wide. Searches get a pattern, the full page range and flags from one helper,
 * then step with FindNext and FindPrev. Further tests cover form XObjects, search flags,
 * cancelling, annotation text, rejected input and reflow.
 */
using System;
using evviria.common;
using evviria.common.fxcrt;
using evviria.pdf;
using Xunit;

namespace Evviria.Tests
{
    // A page's text, text search over the document, URLs found in page text.
    public class TextTests
    {
        const string Page0 = "BT /F1 12 Tf 72 720 Td (The quick brown fox.) Tj 0 -14 Td (Visit https://example.org/docs, then rest.) Tj ET";
        const string Page1 = "BT /F1 12 Tf 72 720 Td [(Nothing here. The F) 20 (ox jumps over it!)] TJ ET";
        /// <summary>
        /// Lines are joined by "\r\n", which counts as two characters in every index below.
        /// </summary>
        const string Text0 = "The quick brown fox.\r\nVisit https://example.org/docs, then rest.";

        static PdfDocument Open()
        {
            var doc = new PdfDocument(ContentPdf.WriteFile("text.pdf", Page0, Page1));
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(null));
            return doc;
        }

        static PdfPage ParsedPage(PdfDocument doc, int index)
        {
            // Runs the progressive parse until it stops asking to continue; TextPage2 throws on a
            // page that has not been parsed.
            PdfPage page = doc.GetPage(index);
            using Progressive2 p = page.StartParse(0, null, false);
            while (p.Continue() == State.e_ToBeContinued) { }
            return page;
        }

        static TextSearch2 Search(PdfDocument doc, string pattern, int flags)
        {
            // The search gets no cancel callback and covers every page. Each setter must succeed,
            // or the test fails here.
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
            // Count -1 returns everything from the start index. Index 10 is 'b' because "The quick
            // " has 10 characters.
            Assert.Equal(Text0, textPage.GetChars(0, -1));
            Assert.Equal("brown", textPage.GetChars(10, 5));

            // Helvetica without /Widths: a glyph 6 pt wide, 12 pt high from the baseline (72, 720)
            Assert.Equal(10, textPage.GetIndexAtPos(135, 725, 0));
            using (Range2 word = textPage.GetWordAtPos(135, 725, 0))
                Assert.Equal((10, 14), (word.GetSegmentStart(0), word.GetSegmentEnd(0)));
            // GetTextRectCount computes the rectangles for a range, and GetTextRect reads from
            // that result. "brown" is 5 glyphs on one line, so there is one rectangle 30 wide from
            // x 132.
            Assert.Equal(1, textPage.GetTextRectCount(10, 5));
            AssertRect((132, 720, 162, 732), textPage.GetTextRect(0));
            Assert.Equal(2, textPage.GetTextRectCount(0, -1));          // one per line
            using var corner = new Rect(70, 700, 110, 735);
            // The rectangle's x range 70..110 holds six glyphs per line (72..108), so each line
            // gives its first six characters, still joined by "\r\n".
            Assert.Equal("The qu\r\nVisit ", textPage.GetTextInRect(corner));
            using (RectArray inCorner = textPage.GetTextRectArrayByRect(corner)) {
                Assert.Equal(2, inCorner.GetSize());
                // The second line's baseline is 14 below the first, so its glyphs span y 706..718.
                AssertRect((72, 706, 108, 718), inCorner.GetAt(1));
            }
            // a word turned a quarter turn: one rectangle along its baseline
            using (PdfDocument turnedDoc = TestPdf.Open(ContentPdf.WriteFile("turned.pdf", "q 0 1 -1 0 300 300 cm BT /F1 12 Tf 0 0 Td (AB) Tj ET Q")))
            using (var turned = new TextPage2(ParsedPage(turnedDoc, 0), 0)) {
                // The cm matrix turns the text a quarter turn about (300, 300). "AB" runs 12 up
                // from y 300, and its 12-point height reaches left to x 288.
                Assert.Equal(1, turned.GetTextRectCount(0, -1));
                AssertRect((288, 300, 300, 312), turned.GetTextRect(0));
            }

            using TextSearch2 search = Search(doc, "fox", 0);
            Assert.True(search.FindNext());
            Assert.Equal(0, search.GetMatchPageIndex());
            Assert.Equal("The quick brown fox.", search.GetMatchSentence());
            // Match indexes are inclusive: "fox" runs from 16 to 18. Its rectangle spans x 72 + 16
            // × 6 = 168 to 186.
            Assert.Equal((16, 18), (search.GetMatchStartCharIndex(), search.GetMatchEndCharIndex()));
            using (RectArray rects = search.GetMatchRects()) {
                Assert.Equal(1, rects.GetSize());
                AssertRect((168, 720, 186, 732), rects.GetAt(0));
            }
            Assert.True(search.FindNext());
            Assert.Equal(1, search.GetMatchPageIndex());
            // The sentence starts at "The" after page 1's first sentence, and the TJ pieces join
            // into "Fox".
            Assert.Equal("The Fox jumps over it!", search.GetMatchSentence());
            Assert.False(search.FindNext());
            // back from the end: page 1's match, then page 0's
            Assert.True(search.FindPrev());
            // "Nothing here. " has 14 characters, so "The " puts 'F' at 18.
            Assert.Equal((1, 18), (search.GetMatchPageIndex(), search.GetMatchStartCharIndex()));
            Assert.True(search.FindPrev());
            Assert.Equal((0, 16), (search.GetMatchPageIndex(), search.GetMatchStartCharIndex()));
            Assert.False(search.FindPrev());

            using var links = new PageTextLinks2(textPage);
            Assert.Equal(1, links.GetTextLinkCount());
            using TextLink2 link = links.GetTextLink(0);
            // The link stops before the comma that follows it. Its end index is inclusive,
            // pointing at the final 's' of "docs".
            Assert.Equal("https://example.org/docs", link.GetURI());
            Assert.Equal(Text0.IndexOf("https", StringComparison.Ordinal), link.GetStartCharIndex());
            Assert.Equal(Text0.IndexOf("docs", StringComparison.Ordinal) + 3, link.GetEndCharIndex());
        }

        static void AssertRect((float, float, float, float) expected, Rect rect)
        {
            // Disposes the rectangle passed in, so callers can hand GetTextRect or GetAt results
            // straight over.
            using (rect) Assert.Equal(expected, (rect.left, rect.bottom, rect.right, rect.top));
        }

        [Fact]
        public void TextOfFormXObjectsIsExtractedAndFoundInPageSpace()
        {
            // the form is painted scaled by 2 at (100, 200) and moved by its /Matrix; its font gives 'I' 300/1000
            string form = "BT /F2 10 Tf (Inside) Tj ET";
            // Objects are numbered 1 to 7 in the listed order: the page's /F1 is 5, the form /X is
            // 6 and the form's /F2 is 7.
            string path = HandWrittenPdf.Write(System.IO.Path.GetDirectoryName(TestPdf.TempPath("form.pdf")),
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 5 0 R >> /XObject << /X 6 0 R >> >> /Contents 4 0 R >>",
                Stream("", "BT /F1 10 Tf 10 10 Td (Page) Tj ET q 2 0 0 2 100 200 cm /X Do Q"),
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>",
                Stream("/Type /XObject /Subtype /Form /BBox [0 0 100 100] /Matrix [1 0 0 1 5 0] /Resources << /Font << /F2 7 0 R >> >>", form),
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /FirstChar 73 /LastChar 73 /Widths [300] >>");
            using PdfDocument doc = TestPdf.Open(path);
            using var textPage = new TextPage2(ParsedPage(doc, 0), 0);
            // The form's text follows the page's own text, on a line of its own.
            Assert.Equal("Page\r\nInside", textPage.GetChars(0, -1));
            using TextSearch2 search = Search(doc, "inside", 0);
            Assert.True(search.FindNext());
            // "Page\r\n" is 6 characters, so the form's 'I' is index 6; flags 0 let "inside" match
            // "Inside".
            Assert.Equal(6, search.GetMatchStartCharIndex());
            using RectArray rects = search.GetMatchRects();
            AssertRect((110, 200, 166, 220), rects.GetAt(0));               // 'I' 3 wide, five glyphs of 5, all scaled by 2
            // The form's origin lands at x 100 + 2 × 5 = 110. 'I' covers 110..116 and 'n'
            // 116..126, so x 117 hits 'n', index 7.
            Assert.Equal(7, textPage.GetIndexAtPos(117, 210, 0));           // 'n'
        }

        /// <summary>
        /// /Length counts characters, which equals bytes for the ASCII content passed here.
        /// </summary>
        static string Stream(string dict, string data) => "<< " + dict + " /Length " + data.Length + " >>\nstream\n" + data + "\nendstream";

        [Fact]
        public void SearchFlagsMatchCaseAndWholeWords()
        {
            using PdfDocument doc = Open();
            using TextSearch2 cased = Search(doc, "Fox", 1);
            // Flag 1 matches case, so "Fox" skips page 0's "fox". Flag 2 keeps whole words only,
            // so "fo" matches nothing.
            Assert.False(cased.IsEmpty());
            Assert.True(cased.FindNext());
            Assert.Equal(1, cased.GetMatchPageIndex());
            Assert.False(cased.FindNext());
            using TextSearch2 whole = Search(doc, "fo", 2);
            Assert.False(whole.FindNext());
            using var empty = new TextSearch2(doc, null);
            // A search without a pattern is empty; an empty pattern is refused, and FindNext then
            // finds nothing.
            Assert.True(empty.IsEmpty());
            Assert.False(empty.SetPattern(""));
            Assert.False(empty.FindNext());
        }

        sealed class CancelAfter : ISearchCancelCallback
        {
            int asked;
            readonly int answers;
            public CancelAfter(int answers) { this.answers = answers; }
            /// <summary>
            /// Returns false for the first `answers` questions and true after; with 1, the second
            /// question cancels.
            /// </summary>
            public bool NeedToCancelNow() => ++asked > answers;
        }

        [Fact]
        public void TextPageAndAnnotationSearchesBaselinesLinkRectsAndTheHostsCancel()
        {
            using PdfDocument doc = Open();
            using var cancelled = new TextSearch2(doc, new CancelAfter(1));
            Assert.True(cancelled.SetPattern("fox"));
            Assert.True(cancelled.FindNext());
            Assert.False(cancelled.FindNext());                              // page 1's Fox is not searched: the host cancels

            using var textPage = new TextPage2(ParsedPage(doc, 1), 0);
            // A search built on one text page covers only that page. The sentence start index is
            // the match's offset within its sentence: 8 for "jumps" after "The Fox ".
            using var onPage = new TextSearch2(textPage);
            Assert.True(onPage.SetPattern("jumps"));
            Assert.True(onPage.FindNext());
            Assert.Equal((1, "The Fox jumps over it!", 8), (onPage.GetMatchPageIndex(), onPage.GetMatchSentence(), onPage.GetMatchSentenceStartIndex()));
            Assert.False(onPage.FindNext());

            using var firstPage = new TextPage2(ParsedPage(doc, 0), 0);
            using (var links = new PageTextLinks2(firstPage))
            using (TextLink2 link = new TextLink2(links.GetTextLink(0)))
            using (RectArray rects = link.GetRects()) {
                Assert.Equal(1, rects.GetSize());
                AssertRect((108, 706, 252, 718), rects.GetAt(0));             // after "Visit ", 24 glyphs of 6
            }
            using (PdfDocument turnedDoc = TestPdf.Open(ContentPdf.WriteFile("turned.pdf", "q 0 1 -1 0 300 300 cm BT /F1 12 Tf 0 0 Td (AB) Tj ET Q")))
            using (var turned = new TextPage2(ParsedPage(turnedDoc, 0), 0)) {
                Assert.Equal(1, turned.GetTextRectCount(0, -1));
                // The quarter-turned baseline reports Rotation90, matching its one rectangle that
                // runs upward.
                Assert.Equal(Rotation.e_Rotation90, turned.GetBaselineRotation(0));
            }

            evviria.pdf.annots.Annot2 note = doc.GetPage(0).AddAnnot(evviria.pdf.annots.AnnotSubtype.e_FreeText, new Rect(300, 100, 500, 150));
            // The note is searched after its appearance is rebuilt from the new content.
            note.SetContent("Call me at noon. Thanks");
            Assert.True(note.ResetAppearanceStream());
            // The matched sentence ends at the first period, so "Thanks" is left out. The match
            // rectangle must lie inside the note's (300, 100)..(500, 150).
            using var inNote = new TextSearch2(note, 0, 0, 0);
            Assert.True(inNote.SetPattern("noon"));
            Assert.True(inNote.FindNext());
            Assert.Equal((0, "Call me at noon."), (inNote.GetMatchPageIndex(), inNote.GetMatchSentence()));
            using (RectArray rects = inNote.GetMatchRects()) {
                Rect r = rects.GetAt(0);
                Assert.True(r.left > 300 && r.right < 500 && r.bottom > 100 && r.top < 150);
            }
        }

        [Fact]
        public void EngineRejectsUnparsedPagesBadIndexesAndMissingMatches()
        {
            using PdfDocument doc = Open();
            // An unparsed page is refused, page 2 is past the two-page document, and before any
            // FindNext there is no match to report.
            Assert.Throws<ApplicationException>(() => new TextPage2(doc.GetPage(0), 0));
            using var search = new TextSearch2(doc, null);
            Assert.Throws<ArgumentOutOfRangeException>(() => search.SetStartPage(2));
            Assert.Throws<ApplicationException>(() => search.GetMatchPageIndex());
            Assert.Throws<ApplicationException>(() => search.GetMatchRects());
            using var textPage = new TextPage2(ParsedPage(doc, 1), 0);
            // Nothing lies near (300, 300) on page 1, so the index is -1 and the word range is
            // empty.
            Assert.Equal(-1, textPage.GetIndexAtPos(300, 300, 5));
            using (Range2 none = textPage.GetWordAtPos(300, 300, 5)) Assert.True(none.IsEmpty());
            // No rectangles have been computed on this text page yet, so index 0 is out of range
            // until GetTextRectCount runs.
            Assert.Throws<ArgumentOutOfRangeException>(() => textPage.GetTextRect(0));
            Assert.Equal(1, textPage.GetTextRectCount(0, -1));
            // Page 1's single line gives one rectangle, so index 1 is out of range. The page has
            // no URL, so there are no links.
            using (RectArray rects = textPage.GetTextRectArrayByRect(new Rect(0, 0, 612, 792)))
                Assert.Throws<ArgumentOutOfRangeException>(() => rects.GetAt(1));
            using var links = new PageTextLinks2(textPage);
            Assert.Equal(0, links.GetTextLinkCount());
            Assert.Throws<ArgumentOutOfRangeException>(() => links.GetTextLink(0));
        }

        // The page's text reflowed for a screen: glyphs half the font size wide (10 pt text: 5 points),
        // words wrapping at the screen's width; the focus (a character) found again after a zoom.
        [Fact]
        public void ReflowBreaksLinesAtTheScreenWidthAndKeepsTheFocus()
        {
            using PdfDocument doc = TestPdf.Open(ContentPdf.WriteFile("reflow.pdf", "BT /F1 10 Tf 72 700 Td (one two three four) Tj ET"));
            // Each Layout call sets the screen width and parse flags, reparses in one Continue,
            // and returns the content size.
            using var reflow = new ReflowPage2(doc.GetPage(0));
            (float, float) Layout(float width, int flags)
            {
                reflow.SetScreenSize(width, 400);
                reflow.SetParseFlags(flags);
                using (Progressive2 parse = reflow.StartParse(null)) Assert.Equal(State.e_Finished, parse.Continue());
                return (reflow.GetContentWidth(), reflow.GetContentHeight());
            }
            // Each line is 10 high, the font size, so 2 lines give 20 and 4 give 40; the width is
            // that of the longest line.
            Assert.Equal((50f, 20f), Layout(60, 0));      // "one two" (35) | "three four" (50)
            Assert.Equal((25f, 40f), Layout(30, 0));      // one | two | three | four
            // A word wider than the screen is cut: "three" is 25 wide, so at 20 it splits into
            // "thre" and "e".
            Assert.Equal((20f, 50f), Layout(20, 0));      // one | two | thre | e | four
            Assert.Equal((25f, 40f), Layout(20, 2));      // e_NoTruncate: "three" stays whole
            reflow.SetScreenMargin(5, 10, 5, 0);
            reflow.SetLineSpace(2);
            // Margins of 5 left and right leave 20 for text, giving the same lines as width 20.
            // The width is 5 + 20 + 5 = 30, and the height is 10 + 5 × 10 + 4 × 2 = 68.
            Assert.Equal((30f, 68f), Layout(30, 0));      // one | two | thre | e | four, 10 above, 2 between

            Matrix2D2 m = reflow.GetDisplayMatrix(0, 0, 30, 68, Rotation.e_Rotation0);
            string focus = reflow.GetFocusData(m, new PointF2(7, 63));   // the last line's first glyph: "f"
            // The focus data is the character index as text: "one two three " has 14 characters,
            // so 'f' is "14".
            Assert.Equal("14", focus);
            reflow.SetZoom(200);
            Layout(30, 0);
            // After doubling the zoom and laying out again, the saved focus maps to its new
            // position. A point one unit inside it gives back the same focus.
            m = reflow.GetDisplayMatrix(0, 0, (int)reflow.GetContentWidth(), (int)reflow.GetContentHeight(), Rotation.e_Rotation0);
            PointF2 at = reflow.GetFocusPosition(m, focus);
            Assert.Equal(focus, reflow.GetFocusData(m, new PointF2(at.x + 1, at.y + 1)));
            Assert.True(reflow.IsParsed());
        }
    }
}
