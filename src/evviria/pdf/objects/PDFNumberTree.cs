/*
 * Runtime class for a PDF number tree. It can be built with no arguments, from a PDFDoc and an
 * ObjectType, or as a copy. It exposes int-keyed lookup and removal, IsEmpty and Close.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.Activatable(typeof(IPDFNumberTreeFactory), 0x01000000)]
    [Windows.Foundation.Metadata.Activatable(0x01000000)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    public sealed class PDFNumberTree : IPDFNumberTreeClass, Windows.Foundation.IClosable
    {
        public extern PDFNumberTree();

        public extern PDFNumberTree([In] evviria.pdf.PDFDoc document, [In] ObjectType type);
        
        public extern PDFNumberTree([In] PDFNumberTree other);

        public extern void Close();

        public extern bool HasNumber([In] int number);

        public extern bool IsEmpty();

        public extern bool RemoveAllObjs();

        /// <summary>
        /// Unlike the name tree, this class offers no count or by-index read, so entries are
        /// reached only by number.
        /// </summary>
        public extern bool RemoveObj([In] int number);
    }
}
