/*
 * Declares ReadingBookmark's exclusive contracts. The instance side reads and writes a title and a
 * page index, and the factory only copies another ReadingBookmark.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(3460260538, 12370, 24257, 113, 138, 101, 143, 23, 88, 43, 77)]
    [Version(16777216)]
    [ExclusiveTo(typeof(ReadingBookmark))]
    internal interface IReadingBookmarkClass{
        int GetPageIndex();
        string GetTitle();
        bool IsEmpty();
        void SetPageIndex(int index);
        void SetTitle(string title);
    }
    [Guid(364519786, 42183, 23828, 109, 113, 96, 96, 245, 206, 27, 22)]
    [Version(16777216)]
    [ExclusiveTo(typeof(ReadingBookmark))]
    internal interface IReadingBookmarkFactory{
        evviria.pdf.ReadingBookmark CreateReadingBookmark(evviria.pdf. ReadingBookmark other);
    }
}
