/*
 * Declares the Windows Runtime surface of a file specification tied to a PDFDoc: the FileSpec
 * class, the instance interface and activation factory exclusive to it, and the two interfaces
 * exclusive to AssociatedFiles. Each FileSpec constructor maps to one
 * IFileSpecFactory.CreateFileSpec overload, and its instance methods repeat IFileSpecClass member
 * for member. File content enters through either Embed overload and leaves through
 * ExportToFileStream, ExportToFile or GetFileData. The Get/Set pairs carry name, description,
 * subtype and checksum, and Close is the IClosable member that ends an instance's use.
 */
namespace evviria.pdf.filespec
{
    /// <summary>
    /// ExclusiveTo lets only FileSpec implement this interface, and the Guid attribute gives the
    /// interface identity that is used when it is queried at run time.
    /// </summary>
    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(FileSpec))]
    [Windows.Foundation.Metadata.GuidAttribute(1756914432, 20628, 21421, 81, 214, 216, 223, 53, 155, 12, 1)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface IFileSpecClass
    {
        /// <summary>
        /// Windows Runtime metadata needs a distinct name for each overload, so the two Embed
        /// methods are recorded as Embed1 and Embed3 while C# still sees both as Embed.
        /// </summary>
        [Windows.Foundation.Metadata.OverloadAttribute("Embed1")]
        bool Embed([System.Runtime.InteropServices.In]evviria.common.fxcrt.IFileStreamCallback stream);
        /// <summary>
        /// Both Embed overloads take one argument, and languages that pick an overload by argument
        /// count can't tell them apart; DefaultOverload makes the string-path form the one those
        /// languages call.
        /// </summary>
        [Windows.Foundation.Metadata.DefaultOverloadAttribute()]
        [Windows.Foundation.Metadata.OverloadAttribute("Embed3")]
        bool Embed([System.Runtime.InteropServices.In]string file_path);
        bool ExportToFileStream([System.Runtime.InteropServices.In]evviria.common.fxcrt.IFileStreamCallback stream);
        bool ExportToFile([System.Runtime.InteropServices.In]string path);
        string GetChecksum();
        string GetDescription();
        evviria.common.fxcrt.IFileReaderCallback GetFileData();
        string GetFileName();
        long GetFileSize();
        string GetSubtype();
        bool IsEmbedded();
        bool IsEmpty();
        /// <summary>
        /// ReadOnlyArray marks checksum as input-only, so the callee reads it and hands nothing
        /// back through it. GetChecksum returns a string while this setter takes bytes, so a read
        /// value can't be passed straight back in.
        /// </summary>
        void SetChecksum([System.Runtime.InteropServices.In][System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray()]byte[] checksum);
        void SetDescription([System.Runtime.InteropServices.In]string description);
        void SetFileName([System.Runtime.InteropServices.In]string file_name);
        void SetSubtype([System.Runtime.InteropServices.In]string subtype);
    }

    /// <summary>
    /// The Activatable attribute sends both constructors through IFileSpecFactory: new
    /// FileSpec(doc) becomes CreateFileSpec1 and new FileSpec(doc, obj) becomes CreateFileSpec2.
    /// Agile marshaling with ThreadingModel.Both lets an instance be called from any apartment
    /// without a proxy.
    /// </summary>
    [Windows.Foundation.Metadata.ActivatableAttribute(typeof(IFileSpecFactory), 16777216u)]
    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    public sealed class FileSpec : Windows.Foundation.IClosable, IFileSpecClass, Windows.Foundation.IStringable
    {
        public extern FileSpec([System.Runtime.InteropServices.In]evviria.pdf.PDFDoc document);
        public extern FileSpec([System.Runtime.InteropServices.In]evviria.pdf.PDFDoc document, [System.Runtime.InteropServices.In]evviria.pdf.objects.PDFObject pdf_object);
        public extern void Close();
        [Windows.Foundation.Metadata.OverloadAttribute("Embed1")]
        public extern bool Embed([System.Runtime.InteropServices.In]evviria.common.fxcrt.IFileStreamCallback stream);
        [Windows.Foundation.Metadata.DefaultOverloadAttribute()]
        [Windows.Foundation.Metadata.OverloadAttribute("Embed3")]
        public extern bool Embed([System.Runtime.InteropServices.In]string file_path);
        public extern bool ExportToFileStream([System.Runtime.InteropServices.In]evviria.common.fxcrt.IFileStreamCallback stream);
        public extern bool ExportToFile([System.Runtime.InteropServices.In]string path);
        public extern string GetChecksum();
        public extern string GetDescription();
        public extern evviria.common.fxcrt.IFileReaderCallback GetFileData();
        public extern string GetFileName();
        public extern long GetFileSize();
        public extern string GetSubtype();
        public extern bool IsEmbedded();
        public extern bool IsEmpty();
        public extern void SetChecksum([System.Runtime.InteropServices.In][System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray()]byte[] checksum);
        public extern void SetDescription([System.Runtime.InteropServices.In]string description);
        public extern void SetFileName([System.Runtime.InteropServices.In]string file_name);
        public extern void SetSubtype([System.Runtime.InteropServices.In]string subtype);
        /// <summary>
        /// Explicit interface implementation, so by C# rules this ToString is reached only through
        /// an IStringable reference.
        /// </summary>
        extern string Windows.Foundation.IStringable.ToString();
    }
    /// <summary>
    /// Factory whose two overloads match the FileSpec constructors by argument list, which is how
    /// activation picks one.
    /// </summary>
    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(FileSpec))]
    [Windows.Foundation.Metadata.GuidAttribute(4009254607, 52263, 20514, 68, 4, 71, 97, 102, 15, 177, 182)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface IFileSpecFactory
    {
        [Windows.Foundation.Metadata.OverloadAttribute("CreateFileSpec1")]
        evviria.pdf.filespec.FileSpec CreateFileSpec([System.Runtime.InteropServices.In]evviria.pdf.PDFDoc document);
        [Windows.Foundation.Metadata.OverloadAttribute("CreateFileSpec2")]
        evviria.pdf.filespec.FileSpec CreateFileSpec([System.Runtime.InteropServices.In]evviria.pdf.PDFDoc document, [System.Runtime.InteropServices.In]evviria.pdf.objects.PDFObject pdf_object);
    }
    /// <summary>
    /// Instance interface of AssociatedFiles, with IsEmpty as its only member.
    /// </summary>
    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(AssociatedFiles))]
    [Windows.Foundation.Metadata.GuidAttribute(1063348631,25893,24426,91,117,177,143,159,19,237,125)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface IAssociatedFilesClass
    {
        bool IsEmpty();
    }

    /// <summary>
    /// Activation factory for AssociatedFiles; a PDFDoc is the single input it takes.
    /// </summary>
    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(AssociatedFiles))]
    [Windows.Foundation.Metadata.GuidAttribute(518401457,16502,21274,115,84,123,57,208,147,146,96)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface IAssociatedFilesFactory
    {
        evviria.pdf.filespec.AssociatedFiles CreateAssociatedFiles([System.Runtime.InteropServices.In]evviria.pdf.PDFDoc pdf_doc);
    }
}
