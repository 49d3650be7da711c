/*
 * Declares the Windows Runtime activation factory for Attachments. Its two constructor overloads
 * get separate ABI names from Overload: one copies another instance, the other builds from a
 * document and a name tree.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(2126055700, 18636, 24110, 78, 187, 51, 3, 159, 208, 115, 46)]
    [Version(16777216)]
    [ExclusiveTo(typeof(Attachments))]
    internal interface IAttachmentsFactory{
        [Overload("CreateAttachments1")]
        evviria.pdf.Attachments CreateAttachments(evviria.pdf. Attachments other);
        [Overload("CreateAttachments2")]
        evviria.pdf.Attachments CreateAttachments(evviria.pdf. PDFDoc doc,evviria.pdf.objects. PDFNameTree nametree);
    }
}
