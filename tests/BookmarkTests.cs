/*
 * Builds outline trees and reading-bookmark lists in new documents, saves them to a temporary
 * folder, reopens the files and checks what is read back, along with the inputs the API refuses.
 * Walk turns a tree into indented title lines, so the order and nesting of a whole tree can be
 * compared with one array. xUnit constructs a new instance for each test, so each test gets its
 * own folder from the field initializer, and Dispose deletes that folder with every file the test
 * saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using evviria.pdf;
using evviria.pdf.actions;
using Xunit;
using ErrorCode = evviria.common.ErrorCode;

namespace Evviria.Tests
{
    // Bookmarks (the outline) and reading bookmarks — inserted, walked, counted and read
    // after save and reopen.
    public class BookmarkTests : IDisposable
    {
        /// <summary>
        /// Created when the instance is built; every file a test saves goes under it.
        /// </summary>
        private readonly string dir = Directory.CreateTempSubdirectory("evviria-bookmarks-").FullName;

        public void Dispose()
        {
            // The delete is recursive because the folder still holds the saved PDFs; a
            // non-recursive delete would fail.
            Directory.Delete(dir, true);
        }

        // The tree below `bookmark` as "title" lines, children indented, as a reader walks it.
        private static List<string> Walk(Bookmark2 bookmark, string indent = "")
        {
            var lines = new List<string>();
            // A leaf yields no lines, and HasChild is checked first so that GetFirstChild is asked
            // only of bookmarks that have children.
            if (!bookmark.HasChild())
            {
                return lines;
            }
            // Siblings are followed until the handle comes back empty, which ends the chain. Each
            // child's subtree follows it two spaces deeper, so Chapter 1 with two sections gives
            // "Chapter 1", "  Section 1.1", "  Section 1.2".
            for (Bookmark2 child = bookmark.GetFirstChild(); !child.IsEmpty(); child = child.GetNextSibling())
            {
                lines.Add(indent + child.GetTitle());
                lines.AddRange(Walk(child, indent + "  "));
            }
            return lines;
        }

        [Fact]
        public void BookmarksAndReadingBookmarksAreReadBackAfterSaveAndReopen()
        {
            PdfDocument doc = TestPdf.NewDocument(3);
            Bookmark2 root = doc.GetRootBookmark();
            // A new document may have no outline yet, so the root is created before anything is
            // inserted.
            if (root.IsEmpty())
            {
                root = doc.CreateRootBookmark();
            }
            Bookmark2 chapter1 = root.Insert("Chapter 1", InsertPosition.e_PosLastChild);
            chapter1.SetDestination(Destination2.CreateFitPage(doc, 0));
            root.Insert("Chapter 2", InsertPosition.e_PosLastChild).SetDestination(Destination2.CreateXYZ(doc, 2, 0, 500, 1));
            chapter1.Insert("Section 1.2", InsertPosition.e_PosLastChild);
            // Section 1.1 becomes the first child even though it is inserted after Section 1.2.
            chapter1.Insert("Section 1.1", InsertPosition.e_PosFirstChild);
            // As the previous sibling of Chapter 1, Préface becomes the root's first child, and
            // Chapter 1 moves to second place.
            chapter1.Insert("Préface", InsertPosition.e_PosPrevSibling);
            doc.InsertReadingBookmark(0, "later", 2);
            // Inserting at index 0 again pushes "later" to index 1, which is the order read back
            // below.
            doc.InsertReadingBookmark(0, "first read", 1);
            string path = Path.Combine(dir, "bookmarks.pdf");
            Assert.True(doc.SaveAs(path, 0));

            var reopened = new PdfDocument(path);
            // LoadW must succeed before the outline can be read.
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(null));
            Bookmark2 readRoot = reopened.GetRootBookmark();
            Assert.True(readRoot.IsRoot());
            Assert.Equal(new[] { "Préface", "Chapter 1", "  Section 1.1", "  Section 1.2", "Chapter 2" }, Walk(readRoot));
            // The steps go from Préface to Chapter 1 to Chapter 2 along the root's first level.
            Bookmark2 readChapter2 = readRoot.GetFirstChild().GetNextSibling().GetNextSibling();
            Destination2 dest = readChapter2.GetDestination();
            // The page index and the top coordinate passed to CreateXYZ are what the saved
            // destination gives back.
            Assert.Equal(2, dest.GetPageIndex(reopened));
            Assert.Equal(500f, dest.GetTop());
            Assert.Equal(2, reopened.GetReadingBookmarkCount());
            ReadingBookmark2 reading = reopened.GetReadingBookmark(0);
            Assert.Equal("first read", reading.GetTitle());
            Assert.Equal(1, reading.GetPageIndex());
            Assert.Equal("later", reopened.GetReadingBookmark(1).GetTitle());
        }

        [Fact]
        public void BookmarksFromTheirDictionariesAndReadingBookmarkChangesAreReadBack()
        {
            PdfDocument doc = TestPdf.NewDocument(3);
            Bookmark2 chapter = doc.CreateRootBookmark().Insert("Chapter", InsertPosition.e_PosLastChild);
            // A handle built from the same outline dictionary edits the same item, so the title
            // set through it is read back through a copy of the original handle.
            var same = new Bookmark2(doc, chapter.GetDict());
            same.SetTitle("Chapter one");
            Assert.Equal("Chapter one", new Bookmark2(chapter).GetTitle());
            // The copy of the returned reading bookmark still changes the stored one, as the
            // reopened file shows.
            ReadingBookmark2 reading = new ReadingBookmark2(doc.InsertReadingBookmark(0, "draft", 0));
            reading.SetTitle("read up to here");
            reading.SetPageIndex(2);
            reading.SetDateTime(new evviria.common.PdfDateTime(2024, 3, 4, 5, 6, 7, 0, 1, 0), true);
            // A default-constructed PdfDateTime is refused rather than written.
            Assert.Throws<ArgumentException>(() => reading.SetDateTime(new evviria.common.PdfDateTime(), false));
            string path = Path.Combine(dir, "changed.pdf");
            Assert.True(doc.SaveAs(path, 0));

            PdfDocument reopened = TestPdf.Open(path);
            // After reopening, a handle built from the first child's dictionary gives the renamed
            // title.
            Assert.Equal("Chapter one", new Bookmark2(reopened, reopened.GetRootBookmark().GetFirstChild().GetDict()).GetTitle());
            ReadingBookmark2 read = reopened.GetReadingBookmark(0);
            Assert.Equal(("read up to here", 2), (read.GetTitle(), read.GetPageIndex()));
            // Reading with true gives the stored time in PDF date-string form, and the value read
            // with false must still be valid.
            Assert.Equal("D:20240304050607+01'00'", read.GetDateTime(true).ToString());
            Assert.True(read.GetDateTime(false).IsValid());
        }

        [Fact]
        public void RemovingABookmarkRelinksItsSiblingsAndRemovesItsChildren()
        {
            PdfDocument doc = TestPdf.NewDocument(1);
            Bookmark2 root = doc.CreateRootBookmark();
            // B follows A, B.1 goes under B, and C is added as the last sibling after B, which
            // gives A, B (B.1), C.
            Bookmark2 a = root.Insert("A", InsertPosition.e_PosLastChild);
            Bookmark2 b = a.Insert("B", InsertPosition.e_PosNextSibling);
            b.Insert("B.1", InsertPosition.e_PosLastChild);
            b.Insert("C", InsertPosition.e_PosLastSibling);

            // Removing B takes its child B.1 with it and links A straight to C.
            Assert.True(doc.RemoveBookmark(b));
            Assert.Equal(new[] { "A", "C" }, Walk(doc.GetRootBookmark()));
            // A second removal of the same bookmark reports false.
            Assert.False(doc.RemoveBookmark(b));
            // Removing the root leaves the document with no outline, so the root handle read
            // afterwards is empty.
            Assert.True(doc.RemoveBookmark(root));
            Assert.True(doc.GetRootBookmark().IsEmpty());
        }

        [Fact]
        public void InsertPositionsAndIndexesOutsideTheTreeAreRefused()
        {
            PdfDocument doc = TestPdf.NewDocument(1);
            PdfDocument other = TestPdf.NewDocument(1);
            Bookmark2 root = doc.CreateRootBookmark();
            // The root has no siblings, so sibling positions are refused.
            Assert.Throws<ArgumentException>(() => root.Insert("beside the root", InsertPosition.e_PosNextSibling));
            // A value outside the InsertPosition enumeration is a range error, not an argument
            // error.
            Assert.Throws<ArgumentOutOfRangeException>(() => root.Insert("x", (InsertPosition)6));
            Bookmark2 child = root.Insert("child", InsertPosition.e_PosLastChild);
            // A destination made for another document can't be attached.
            Assert.Throws<ArgumentException>(() => child.SetDestination(Destination2.CreateFitPage(other, 0)));
            // child has no children, so GetFirstChild gives an empty handle, and inserting under
            // that handle throws.
            Assert.Throws<ApplicationException>(() => child.GetFirstChild().Insert("under nothing", InsertPosition.e_PosLastChild));

            // With no reading bookmarks, index 1 is past the end of the list.
            Assert.Throws<ArgumentOutOfRangeException>(() => doc.InsertReadingBookmark(1, "past the end", 0));
            // The document has one page, so page index 1 is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => doc.InsertReadingBookmark(0, "no such page", 1));
            Assert.Throws<ArgumentOutOfRangeException>(() => doc.GetReadingBookmark(0));
        }

        [Fact]
        public void TitlesColoursStylesActionsAndMovesAreReadBackAfterSaveAndReopen()
        {
            PdfDocument doc = TestPdf.NewDocument(2);
            Bookmark2 root = doc.CreateRootBookmark();
            Bookmark2 a = root.Insert("A", InsertPosition.e_PosLastChild);
            Bookmark2 b = root.Insert("B", InsertPosition.e_PosLastChild);
            Bookmark2 c = root.Insert("C", InsertPosition.e_PosLastChild);
            // A bookmark with no destination set gives an empty destination rather than null.
            Assert.True(a.GetDestination().IsEmpty());
            b.SetTitle("Bee");
            b.SetColor(0xFF8000);
            b.SetStyle(3);
            Action2 uri = Action2.Create(doc, Type2.e_TypeURI);
            new URIAction2(uri).SetURI("https://example.org/b");
            // The action is created and given its URI before it is attached to B.
            b.SetAction(uri);
            c.SetAction(Action2.Create(doc, Type2.e_TypeJavaScript));
            // The first removal reports that an action was there; the second finds none and
            // returns false.
            Assert.True(c.RemoveAction());
            Assert.False(c.RemoveAction());
            Assert.True(c.MoveTo(a, InsertPosition.e_PosFirstChild));      // A (C) Bee
            Assert.True(a.MoveTo(b, InsertPosition.e_PosNextSibling));     // Bee A (C)
            // After the previous move C sits under A, so moving A under C would put A below
            // itself, and the move is refused.
            Assert.False(a.MoveTo(c, InsertPosition.e_PosLastChild));      // not under itself
            Assert.False(root.MoveTo(a, InsertPosition.e_PosLastChild));
            ReadingBookmark2 reading = doc.InsertReadingBookmark(0, "gone", 1);
            // Index 1 places "kept" after "gone", so removing "gone" leaves "kept" at index 0.
            doc.InsertReadingBookmark(1, "kept", 0);
            Assert.True(doc.RemoveReadingBookmark(reading));
            // Removing the same reading bookmark a second time returns false.
            Assert.False(doc.RemoveReadingBookmark(reading));
            string path = Path.Combine(dir, "edited.pdf");
            Assert.True(doc.SaveAs(path, 0));

            PdfDocument reopened = TestPdf.Open(path);
            Bookmark2 readRoot = reopened.GetRootBookmark();
            Assert.Equal(new[] { "Bee", "A", "  C" }, Walk(readRoot));
            Bookmark2 bee = readRoot.GetFirstChild();
            // The colour, style and URI set on B are read back from the reopened file under its
            // new title.
            Assert.Equal(0xFF8000, bee.GetColor());
            Assert.Equal(3, bee.GetStyle());
            Assert.Equal("https://example.org/b", new URIAction2(bee.GetAction()).GetURI());
            Assert.True(bee.IsFirstChild());
            Assert.False(bee.IsLastChild());
            Bookmark2 readC = bee.GetNextSibling().GetFirstChild();
            // C is A's only child, so it is both the first and the last child.
            Assert.True(readC.IsFirstChild() && readC.IsLastChild());
            Assert.Equal("A", readC.GetParent().GetTitle());
            Assert.True(readC.GetAction().IsEmpty());
            // With nothing set, GetColor gives 0 and GetAction gives an empty handle.
            Assert.Equal(0, readC.GetColor());
            Assert.Equal(1, reopened.GetReadingBookmarkCount());
            Assert.Equal("kept", reopened.GetReadingBookmark(0).GetTitle());
        }
    }
}
