/*
 * Declares PageLabels' exclusive contracts. A label set is built from a PDFDoc, and its entries
 * are queried or removed per page index or all at once.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(1723511878, 38627, 24040, 113, 78, 82, 31, 20, 69, 31, 33)]
    [Version(16777216)]
    [ExclusiveTo(typeof(PageLabels))]
    internal interface IPageLabelsClass{
        /// <summary>
        /// Every per-page query and removal takes the same int page_index, so each call addresses
        /// exactly one page's label.
        /// </summary>
        string GetPageLabelPrefix(int page_index);
        int GetPageLabelStart(int page_index);
        string GetPageLabelTitle(int page_index);
        bool HasPageLabel(int page_index);
        bool IsEmpty();
        void RemoveAll();
        void RemovePageLabel(int page_index);
    }
    [Guid(3254706451, 18612, 22173, 118, 195, 124, 146, 3, 235, 128, 201)]
    [Version(16777216)]
    [ExclusiveTo(typeof(PageLabels))]
    internal interface IPageLabelsFactory{
        evviria.pdf.PageLabels CreatePageLabels(evviria.pdf. PDFDoc document);
    }
}
