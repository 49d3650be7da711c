/*
 * Declares the annotation class as a Windows Runtime class: every constructor and method is
 * extern, so the managed code holds only signatures and metadata, and the work happens in the
 * runtime implementation behind it. Callers create an instance in one of three ways: empty, from a
 * page and an annotation dictionary, or as a copy of another annotation. They then read or set the
 * content, flags, unique ID and border color, and call Close when done.
 */
namespace evviria.pdf.annots
{
    /// <summary>
    /// The Activatable attribute naming IAnnotFactory supplies the constructors that take
    /// arguments. The plain Activatable supplies the parameterless one. Both threading with Agile
    /// marshaling lets an instance be called from any apartment without a proxy.
    /// </summary>
    [Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.annots.IAnnotFactory), 16777216u)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    public sealed class Annot : Windows.Foundation.IClosable, global::evviria.pdf.annots.IAnnot, global::evviria.pdf.annots.IAnnotClass, Windows.Foundation.IStringable
    {
        // Constructors
        public extern Annot();
        public extern Annot([System.Runtime.InteropServices.In] global::evviria.pdf.PDFPage page, [System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFDictionary annot_dict);
        /// <summary>
        /// The copy constructor takes an existing Annot, so a caller can keep a second handle on
        /// the same annotation data.
        /// </summary>
        public extern Annot([System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot);
        // Methods
        public extern bool IsEmpty();
        public extern bool IsMarkup();
        public extern int GetIndex();
        public extern string GetContent();
        public extern void SetContent([System.Runtime.InteropServices.In] string content);
        public extern int GetFlags();
        public extern void SetFlags([System.Runtime.InteropServices.In] int flags);
        public extern string GetUniqueID();
        public extern void SetUniqueID([System.Runtime.InteropServices.In] string unique_id);
        public extern int GetBorderColor();
        public extern void SetBorderColor([System.Runtime.InteropServices.In] int color);
        /// <summary>
        /// Returns a bool rather than throwing, so callers must check the result to learn whether
        /// the appearance stream was rebuilt.
        /// </summary>
        public extern bool ResetAppearanceStream();
        /// <summary>
        /// Close comes from IClosable, which .NET projects as Dispose, so a using block closes the
        /// annotation.
        /// </summary>
        public extern void Close();
        // Explicit interface implementations
        extern string Windows.Foundation.IStringable.ToString();
    }
}
