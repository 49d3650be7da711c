/*
 * Declares DocViewerPrefs' exclusive instance interface and activation factory. The instance
 * interface covers print copies, reading direction and an emptiness check. The factory either
 * copies an existing instance or wraps a dictionary belonging to a document.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(1103472426, 41181, 22528, 67, 66, 170, 42, 12, 247, 53, 240)]
    [Version(16777216)]
    [ExclusiveTo(typeof(DocViewerPrefs))]
    internal interface IDocViewerPrefsClass{
        int GetPrintCopies();
        bool GetReadingDirection();
        bool IsEmpty();
        void SetPrintCopies(int print_copies);
        void SetReadingDirection(bool is_left_to_right);
    }
    [Guid(270573659, 51611, 22975, 74, 163, 0, 147, 134, 85, 173, 228)]
    [Version(16777216)]
    [ExclusiveTo(typeof(DocViewerPrefs))]
    internal interface IDocViewerPrefsFactory{
        [Overload("CreateDocViewerPrefs1")]
        evviria.pdf.DocViewerPrefs CreateDocViewerPrefs(evviria.pdf. DocViewerPrefs other);
        /// <summary>
        /// As in the Bookmark and Rendition factories, the owning document comes before the
        /// dictionary it wraps.
        /// </summary>
        [Overload("CreateDocViewerPrefs2")]
        evviria.pdf.DocViewerPrefs CreateDocViewerPrefs(evviria.pdf. PDFDoc document,evviria.pdf.objects. PDFDictionary pdf_dict);
    }
}
