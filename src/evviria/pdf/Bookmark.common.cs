/*
 * Declares the Windows Runtime contracts of Bookmark: an instance interface of getters, setters
 * and tree-position predicates, and an activation factory. Both are ExclusiveTo Bookmark, so no
 * other runtime class may implement them.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(1918291650, 37261, 24338, 119, 250, 21, 150, 225, 252, 22, 144)]
    [Version(16777216)]
    [ExclusiveTo(typeof(Bookmark))]
    internal interface IBookmarkClass{
        int GetColor();
        int GetStyle();
        string GetTitle();
        bool HasChild();
        bool IsEmpty();
        bool IsFirstChild();
        bool IsLastChild();
        bool IsRoot();
        bool RemoveAction();
        void SetColor(int color);
        void SetStyle(int style);
        void SetTitle(string title);
    }
    [Guid(3835240185, 16411, 22003, 111, 233, 207, 59, 166, 120, 188, 21)]
    [Version(16777216)]
    [ExclusiveTo(typeof(Bookmark))]
    internal interface IBookmarkFactory{
        /// <summary>
        /// Both constructors share one projected name, and the Overload strings give each a
        /// distinct ABI method name, which metadata needs for overloaded members.
        /// </summary>
        [Overload("CreateBookmark1")]
        evviria.pdf.Bookmark CreateBookmark(evviria.pdf. Bookmark other);
        [Overload("CreateBookmark2")]
        evviria.pdf.Bookmark CreateBookmark(evviria.pdf. PDFDoc pdf_doc,evviria.pdf.objects. PDFDictionary bookmark_dict);
    }
}
