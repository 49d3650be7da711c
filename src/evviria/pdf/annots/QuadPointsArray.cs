/*
 * Wraps a sized collection held by the Windows Runtime component. It is created empty or from
 * another QuadPointsArray, read with GetSize, and shrunk with RemoveAt or RemoveAll; this class
 * declares no member that adds entries.
 */
using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Foundation.Metadata;

namespace evviria.pdf.annots
{
    [MarshalingBehavior(MarshalingType.Agile)]
    [ThreadingAttribute(ThreadingModel.Both)]
    [ActivatableAttribute(typeof(IQuadPointsArrayFactory), 16777216)]
    [Version(16777216)]
    [ActivatableAttribute(16777216)]
    public sealed class QuadPointsArray : global::Windows.Foundation.IClosable, IQuadPointsArrayClass, global::Windows.Foundation.IStringable
    {
        public extern QuadPointsArray();
        public extern QuadPointsArray([In] QuadPointsArray other);

        // IClosable Override
        public extern void Close();

        public extern uint GetSize();
        public extern void RemoveAll();
        /// <summary>
        /// The index is unsigned, so a negative position cannot be passed at all; read GetSize
        /// first to pick a position in range.
        /// </summary>
        public extern void RemoveAt([In] uint index);

        // IStringable
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
