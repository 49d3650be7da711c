/*
 * Runtime class for a PDF name tree. It can be created with no arguments, from a PDFDoc and an
 * ObjectType through IPDFNameTreeFactory, or as a copy. It counts, looks up, renames and removes
 * named entries, and it is closable.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.Activatable(typeof(IPDFNameTreeFactory), 0x01000000)]
    [Windows.Foundation.Metadata.Activatable(0x01000000)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    public sealed class PDFNameTree : IPDFNameTreeClass, Windows.Foundation.IClosable
    {
        public extern PDFNameTree();

        public extern PDFNameTree([In] evviria.pdf.PDFDoc document, [In] ObjectType type);
        
        public extern PDFNameTree(
            [In] PDFNameTree other);

        public extern void Close();

        public extern int GetCount();

        /// <summary>
        /// GetName takes an int index, the same type GetCount returns.
        /// </summary>
        public extern string GetName([In] int index);

        public extern bool HasName([In] string name);

        public extern bool IsEmpty();

        public extern bool RemoveAllObjs();

        public extern bool RemoveObj([In] string name);

        /// <summary>
        /// Rename takes the old name first and the new name second.
        /// </summary>
        public extern bool Rename([In] string old_name, [In] string new_name);

    }
}
