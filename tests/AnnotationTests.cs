using System;
using System.IO;
using System.Linq;
using evviria.common.fxcrt;
using evviria.pdf;
using evviria.pdf.annots;
using Xunit;

namespace Evviria.Tests
{
    // Job 4: annotations added, edited, listed, saved, reopened and removed through PdfPage and the annotation wrappers.
    public class AnnotationTests
    {
        static PdfPage SaveAndReopen(PdfDocument doc, out PdfDocument reopened)
        {
            string path = Path.GetTempFileName();
            Assert.True(doc.SaveAs(path, 0));
            reopened = new PdfDocument(path);
            Assert.Equal(evviria.common.ErrorCode.e_ErrSuccess, reopened.LoadW(""));
            return reopened.GetPage(0);
        }

        static AnnotSubtype[] TypesOn(PdfPage page) =>
            Enumerable.Range(0, page.GetAnnotCount()).Select(i => page.GetAnnot(i).GetType()).ToArray();

        static QuadPoints2 Quad(float left, float bottom, float right, float top) =>
            new QuadPoints2(new PointF2(left, top), new PointF2(right, top), new PointF2(left, bottom), new PointF2(right, bottom));

        [Fact]
        public void AnnotationsOfSeveralKindsAreFoundAsSetAfterSaveAndReopen()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 612f, 792f);

            var square = new Square2(page.AddAnnot(AnnotSubtype.e_Square, new Rect(100, 500, 200, 600)));
            square.SetContent("Check the figures");
            square.SetTitle("Alice");
            square.SetSubject("Review");
            square.SetOpacity(0.5f);
            square.SetFlags(4);
            square.SetBorderColor(0x0000FF);
            square.SetFillColor(0xFF8000);
            Note2 reply = square.AddReply();
            reply.SetContent("Figures checked");
            reply.SetTitle("Bob");
            var popup = new Popup2(page.AddAnnot(AnnotSubtype.e_Popup, new Rect(220, 500, 400, 600)));
            popup.SetOpenStatus(true);
            square.SetPopup(popup);

            var highlight = new Highlight2(page.AddAnnot(AnnotSubtype.e_Highlight, new Rect(72, 700, 300, 720)));
            var quads = new QuadPointsArray2();
            quads.Add(Quad(72, 700, 300, 720));
            quads.Add(Quad(72, 680, 150, 698));
            highlight.SetQuadPoints(quads);

            var link = new LinkAnnot(page.AddAnnot(AnnotSubtype.e_Link, new Rect(72, 100, 200, 120)));
            link.SetHighlightingMode(HighlightMode.e_HighlightingPush);

            var note = new Note2(page.AddAnnot(AnnotSubtype.e_Note, new Rect(500, 700, 520, 720)));
            note.SetIconName("Key");
            note.SetContent("Sticky note");

            page = SaveAndReopen(doc, out PdfDocument reopened);
            Assert.Equal(new[] { AnnotSubtype.e_Square, AnnotSubtype.e_Note, AnnotSubtype.e_Popup, AnnotSubtype.e_Highlight,
                                 AnnotSubtype.e_Link, AnnotSubtype.e_Note }, TypesOn(page));
            Assert.Equal(new[] { 1, 5 }, Enumerable.Range(0, page.GetAnnotCount()).Where(i => page.GetAnnot(i).GetType() == AnnotSubtype.e_Note));

            Annot2 first = page.GetAnnot(0);
            Assert.True(first.IsMarkup());
            Rect rect = first.GetRect();
            Assert.Equal(new[] { 100f, 500f, 200f, 600f }, new[] { rect.left, rect.bottom, rect.right, rect.top });
            square = new Square2(first);
            Assert.Equal("Check the figures", square.GetContent());
            Assert.Equal("Alice", square.GetTitle());
            Assert.Equal("Review", square.GetSubject());
            Assert.Equal(0.5f, square.GetOpacity());
            Assert.Equal(4, square.GetFlags());
            Assert.Equal(0x0000FF, square.GetBorderColor());
            Assert.Equal(0xFF8000, square.GetFillColor());
            Assert.True(square.GetPopup().GetOpenStatus());
            Assert.Equal(1, square.GetReplyCount());
            reply = square.GetReply(0);
            Assert.Equal(1, reply.GetIndex());
            Assert.Equal("Figures checked", reply.GetContent());
            Assert.Equal("Bob", reply.GetTitle());
            Assert.Equal("Alice", reply.GetReplyTo().GetTitle());

            QuadPointsArray2 read = new Highlight2(page.GetAnnot(3)).GetQuadPoints();
            Assert.Equal(2u, read.GetSize());
            QuadPoints2 second = read.GetAt(1);
            Assert.Equal(new[] { 72f, 698f, 150f, 680f }, new[] { second.first.x, second.first.y, second.fourth.x, second.fourth.y });
            Assert.Equal(HighlightMode.e_HighlightingPush, new LinkAnnot(page.GetAnnot(4)).GetHighlightingMode());
            note = new Note2(page.GetAnnot(5));
            Assert.Equal("Key", note.GetIconName());
            Assert.Equal(0, note.GetReplyCount());

            Assert.True(page.RemoveAnnot(page.GetAnnot(4)));
            page = SaveAndReopen(reopened, out _);
            Assert.Equal(new[] { AnnotSubtype.e_Square, AnnotSubtype.e_Note, AnnotSubtype.e_Popup, AnnotSubtype.e_Highlight,
                                 AnnotSubtype.e_Note }, TypesOn(page));
        }

        [Fact]
        public void RemovingAMarkupTakesItsPopupAndRepliesAlong()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 612f, 792f);
            Annot2 squareAnnot = page.AddAnnot(AnnotSubtype.e_Square, new Rect(100, 500, 200, 600));
            var square = new Square2(squareAnnot);
            square.AddReply();
            square.SetPopup(new Popup2(page.AddAnnot(AnnotSubtype.e_Popup, new Rect(220, 500, 400, 600))));
            page.AddAnnot(AnnotSubtype.e_Note, new Rect(500, 700, 520, 720));
            Assert.Equal(4, page.GetAnnotCount());

            Assert.True(page.RemoveAnnot(squareAnnot));
            Assert.Equal(new[] { AnnotSubtype.e_Note }, TypesOn(page));
            Assert.Equal(0, new Note2(page.GetAnnot(0)).GetReplyCount());
            Assert.False(page.RemoveAnnot(squareAnnot));

            var other = new PdfDocument();
            Annot2 foreign = other.InsertPage(0, 612f, 792f).AddAnnot(AnnotSubtype.e_Note, new Rect(0, 0, 20, 20));
            Assert.False(page.RemoveAnnot(foreign));
            Assert.Equal(1, page.GetAnnotCount());
        }

        [Fact]
        public void ConvertingToAnotherKindGivesAnEmptyAnnotationThatRefusesEdits()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 612f, 792f);
            Annot2 link = page.AddAnnot(AnnotSubtype.e_Link, new Rect(72, 100, 200, 120));

            Assert.False(link.IsMarkup());
            Assert.True(new MarkupAnnot(link).IsEmpty());
            var asSquare = new Square2(link);
            Assert.True(asSquare.IsEmpty());
            Assert.Equal("", asSquare.GetContent());
            Assert.Throws<ApplicationException>(() => asSquare.SetFillColor(0xFF0000));
            Assert.Throws<ApplicationException>(() => asSquare.SetContent("lost"));
            Assert.Equal("", link.GetContent());
            Assert.Throws<ArgumentException>(() => new Square2(page.AddAnnot(AnnotSubtype.e_Square, new Rect(0, 0, 10, 10))).SetPopup(new Popup2(link)));
        }

        [Fact]
        public void PageAndMarkupRejectWhatTheyCannotHold()
        {
            var doc = new PdfDocument();
            PdfPage page = doc.InsertPage(0, 612f, 792f);
            Assert.Throws<ApplicationException>(() => page.AddAnnot(AnnotSubtype.e_Widget, new Rect(0, 0, 10, 10)));
            Assert.Throws<ArgumentNullException>(() => page.AddAnnot(AnnotSubtype.e_Square, null));
            Assert.Equal(0, page.GetAnnotCount());

            var square = new Square2(page.AddAnnot(AnnotSubtype.e_Square, new Rect(0, 0, 10, 10)));
            Assert.Throws<ArgumentOutOfRangeException>(() => page.GetAnnot(1));
            Assert.Throws<ArgumentOutOfRangeException>(() => square.SetOpacity(1.5f));
            Assert.Equal(1f, square.GetOpacity());
            Assert.Throws<ArgumentOutOfRangeException>(() => square.GetReply(0));

            var highlight = new Highlight2(page.AddAnnot(AnnotSubtype.e_Highlight, new Rect(0, 20, 10, 30)));
            Assert.Throws<ArgumentException>(() => highlight.SetQuadPoints(new QuadPointsArray2()));
            Assert.Equal(0u, highlight.GetQuadPoints().GetSize());
        }
    }
}
