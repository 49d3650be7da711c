/*
 * Declares the Windows Runtime annotation array with extern members. It can be created empty or
 * copied from another array. The class exposes only size queries and removal by index or in full,
 * so there is no way here to add elements or read them.
 */
namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.annots.IAnnotArrayFactory), 16777216u)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.Activatable(16777216u)]
    [Windows.Foundation.Metadata.Version(16777216u)]
    public sealed class AnnotArray : Windows.Foundation.IClosable, global::evviria.pdf.annots.IAnnotArrayClass, Windows.Foundation.IStringable
    {
        // Constructors
        public extern AnnotArray();
        /// <summary>
        /// The array to copy from is an input only, as its In attribute marks.
        /// </summary>
        public extern AnnotArray([System.Runtime.InteropServices.In] global::evviria.pdf.annots.AnnotArray other);
        // Methods
        public extern void Close();
        public extern uint GetSize();
        public extern void RemoveAll();
        /// <summary>
        /// The index is unsigned, so a negative position cannot be passed.
        /// </summary>
        public extern void RemoveAt([System.Runtime.InteropServices.In] uint index);
        // Explicit interface implementations
        extern string Windows.Foundation.IStringable.ToString();
    }
}
