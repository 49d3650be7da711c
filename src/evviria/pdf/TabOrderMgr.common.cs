/*
 * Declares TabOrderMgr's exclusive contracts. A manager is built from a PDFPage, and the instance
 * side offers an emptiness check and a Reload.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(865278963, 2690, 22879, 79, 121, 23, 164, 14, 1, 151, 208)]
    [Version(16777216)]
    [ExclusiveTo(typeof(TabOrderMgr))]
    internal interface ITabOrderMgrClass{
        bool IsEmpty();
        void Reload();
    }
    [Guid(2202199833, 42877, 22186, 64, 90, 238, 247, 212, 27, 140, 49)]
    [Version(16777216)]
    [ExclusiveTo(typeof(TabOrderMgr))]
    internal interface ITabOrderMgrFactory{
        evviria.pdf.TabOrderMgr CreateTabOrderMgr(evviria.pdf. PDFPage page);
    }
}
