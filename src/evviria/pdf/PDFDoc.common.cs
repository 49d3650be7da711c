/*
 * Declares the Windows Runtime surface of PDFDoc: a large exclusive instance interface of queries
 * and edits on a document, and a factory with five constructors. The constructors open a document
 * from a file-reader callback, another PDFDoc, a path string, a StorageFile, or an IBuffer with an
 * explicit size. The Overload attribute gives each constructor its own ABI name. Password checks
 * come in byte-array and string forms, and DefaultOverload selects which form is projected where
 * overloads cannot be resolved by type.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(436475924, 31342, 22028, 92, 84, 219, 161, 0, 107, 125, 180)]
    [Version(16777216)]
    [ExclusiveTo(typeof(PDFDoc))]
    internal interface IPDFDocClass{
        void ClearRenderCache();
        void CreateDSS();
        void DeleteIndirectObject(int object_number);
        bool DoJSOpenAction();
        string GetDocURI();
        string GetEndpoint();
        int GetFileSize();
        int GetFileVersion();
        int GetFirstAvailPageIndex();
        int GetFontCount();
        string GetHeader();
        int GetPageCount();
        int GetReadingBookmarkCount();
        int GetSignatureCount();
        /// <summary>
        /// ReadOnlyArray marks this byte array as input-only at the Windows Runtime boundary,
        /// because every array parameter in metadata must declare its direction.
        /// </summary>
        string GetUserPassword([ReadOnlyArray] byte[] owner_password);
        int GetUserPermissions();
        long GetWrapperOffset();
        bool HasForm();
        bool IsCDRM();
        bool IsCPDF();
        bool IsEmpty();
        bool IsEncrypted();
        bool IsLinearized();
        /// <summary>
        /// DefaultOverload makes the byte-array form the one projected to languages that cannot
        /// choose overloads by parameter type. The string form stays reachable through its own ABI
        /// name.
        /// </summary>
        [DefaultOverload]
        [Overload("IsOwnerPassword1")]
        bool IsOwnerPassword([ReadOnlyArray] byte[] password);
        [Overload("IsOwnerPassword2")]
        bool IsOwnerPassword(string password);
        bool IsPortfolio();
        bool IsTaggedPDF();
        /// <summary>
        /// This pair follows the same pattern as IsOwnerPassword: byte-array default, string
        /// alternative, each with its own ABI name.
        /// </summary>
        [DefaultOverload]
        [Overload("IsUserPassword1")]
        bool IsUserPassword([ReadOnlyArray] byte[] password);
        [Overload("IsUserPassword2")]
        bool IsUserPassword(string password);
        bool IsWrapper();
        bool IsXFA();
        bool RemoveOpenAction();
        [DefaultOverload]
        [Overload("RemovePage2")]
        bool RemovePage(int index);
        bool RemoveSecurity();
        /// <summary>
        /// The save flags are passed as a plain int rather than a typed enum.
        /// </summary>
        bool SaveAs(string file_path,int save_flags);
        void SetFileVersion(int version);
    }
    [Guid(2578250623, 38359, 21785, 65, 88, 166, 240, 240, 237, 39, 173)]
    [Version(16777216)]
    [ExclusiveTo(typeof(PDFDoc))]
    internal interface IPDFDocFactory{
        [Overload("CreatePDFDoc1")]
        evviria.pdf.PDFDoc CreatePDFDoc(evviria.common.fxcrt. IFileReaderCallback file_read,bool is_async,int unused);
        [Overload("CreatePDFDoc2")]
        evviria.pdf.PDFDoc CreatePDFDoc(evviria.pdf. PDFDoc other,int unused1,int unused2,int unused3,int unused4);
        [Overload("CreatePDFDoc3")]
        evviria.pdf.PDFDoc CreatePDFDoc(string path);
        [Overload("CreatePDFDoc4")]
        evviria.pdf.PDFDoc CreatePDFDoc(Windows.Storage.StorageFile file,bool is_async,int unused1,int unused2);
        /// <summary>
        /// The byte count arrives as its own uint argument beside the buffer.
        /// </summary>
        [Overload("CreatePDFDoc5")]
        evviria.pdf.PDFDoc CreatePDFDoc(Windows.Storage.Streams.IBuffer buffer,uint size);
    }
}
