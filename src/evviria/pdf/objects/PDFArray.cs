/*
 * Runtime class for a PDF array. It implements the typed getters and Release of IPDFObject,
 * together with the element adds, count, removal and Dispose of IPDFArrayClass.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.Static(typeof(IPDFArrayStatic), 0x01000000)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    public sealed class PDFArray : IPDFObject, IPDFArrayClass
    {
        /// <summary>
        /// These static creators are exposed through IPDFArrayStatic, the interface the Static
        /// attribute names.
        /// </summary>
        public static extern PDFArray Create();

        public static extern PDFArray CreateFromMatrix([In] evviria.common.fxcrt.Matrix2D matrix);

        public static extern PDFArray CreateFromRect([In] evviria.common.fxcrt.RectF rect);

        public extern bool GetBoolean();

        public extern float GetFloat();

        public extern int GetInteger();

        public extern string GetName();

        public extern int GetObjNum();

        public extern string GetString();

        public extern string GetWideString();

        public extern void Release();

        public extern void AddBoolean([In] bool boolean_value);

        public extern void AddFloat([In] float float_value);

        public extern void AddInteger([In] int integer_value);

        public extern void AddName([In] string name);

        public extern void AddString([In] string new_string);

        /// <summary>
        /// Dispose comes from IPDFArrayClass, while Release above comes from IPDFObject.
        /// </summary>
        public extern void Dispose();

        /// <summary>
        /// GetElementCount and RemoveAt both use int, so an index derived from the count fits
        /// RemoveAt without conversion.
        /// </summary>
        public extern int GetElementCount();

        public extern void RemoveAt([In] int index);
    }
}
