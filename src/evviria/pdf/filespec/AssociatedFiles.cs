/*
 * Wraps associated-file data for one PDFDoc as a closable Windows Runtime object. Unlike the
 * annotation classes, it has no parameterless constructor, so it must be built from a document,
 * and IsEmpty is its only query.
 */
using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Foundation.Metadata;

namespace evviria.pdf.filespec
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [ThreadingAttribute(ThreadingModel.Both)]
    [ActivatableAttribute(typeof(IAssociatedFilesFactory), 16777216)]
    [Version(16777216)]
    public sealed class AssociatedFiles : global::Windows.Foundation.IClosable, IAssociatedFilesClass, global::Windows.Foundation.IStringable
    {
        public extern AssociatedFiles([In] global::evviria.pdf.PDFDoc pdf_doc);

        // IClosable Override
        public extern void Close();

        public extern bool IsEmpty();

        // IStringable
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
