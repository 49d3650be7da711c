/*
 * Declares ReflowPage's exclusive contracts. A reflow page is built from a PDFPage, configured
 * through setters for screen size, margins, zoom, line and top spacing and parse flags, and
 * queried for content width, height and parse state.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(3830967428, 45199, 23097, 125, 90, 98, 80, 4, 65, 146, 253)]
    [Version(16777216)]
    [ExclusiveTo(typeof(ReflowPage))]
    internal interface IReflowPageClass{
        float GetContentHeight();
        float GetContentWidth();
        bool IsEmpty();
        bool IsParsed();
        void SetLineSpace(float line_space);
        void SetParseFlags(int flags);
        /// <summary>
        /// The margins are four ints in left, top, right, bottom order, while screen size and
        /// spacing take floats.
        /// </summary>
        void SetScreenMargin(int left,int top,int right,int bottom);
        void SetScreenSize(float width,float height);
        void SetTopSpace(float top_space);
        void SetZoom(int zoom);
    }
    [Guid(3379343305, 35051, 22792, 92, 47, 180, 66, 145, 25, 48, 219)]
    [Version(16777216)]
    [ExclusiveTo(typeof(ReflowPage))]
    internal interface IReflowPageFactory{
        evviria.pdf.ReflowPage CreateReflowPage(evviria.pdf. PDFPage page);
    }
}
