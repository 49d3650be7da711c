/*
 * Declares PageTextLinks' exclusive contracts. The factory builds the link set from a TextPage,
 * and the instance side reports the link count and whether the set is empty.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(708934705, 18490, 20750, 95, 132, 71, 155, 15, 21, 50, 123)]
    [Version(16777216)]
    [ExclusiveTo(typeof(PageTextLinks))]
    internal interface IPageTextLinksClass{
        int GetTextLinkCount();
        bool IsEmpty();
    }
    [Guid(3804973781, 46074, 22644, 115, 173, 111, 21, 225, 233, 209, 138)]
    [Version(16777216)]
    [ExclusiveTo(typeof(PageTextLinks))]
    internal interface IPageTextLinksFactory{
        evviria.pdf.PageTextLinks CreatePageTextLinks(evviria.pdf. TextPage page);
    }
}
