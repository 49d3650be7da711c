/*
 * Runtime class for a PDF dictionary, obtained through the static Create from
 * IPDFDictionaryStatic. It implements the getters and Release of IPDFObject, together with the key
 * lookup, position-based key walking, removal and typed setters of IPDFDictionaryClass.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.Static(typeof(IPDFDictionaryStatic), 0x01000000)]
    [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
    public sealed class PDFDictionary : IPDFObject, IPDFDictionaryClass
    {
        public static extern PDFDictionary Create();

        public extern bool GetBoolean();

        public extern float GetFloat();

        public extern int GetInteger();

        public extern string GetName();

        public extern int GetObjNum();

        public extern string GetString();

        public extern string GetWideString();

        public extern void Release();

        public extern void Dispose();

        /// <summary>
        /// MoveNext below takes and returns the same long type that GetKey reads, so the two work
        /// on one position value.
        /// </summary>
        public extern string GetKey([In] long position);

        public extern bool HasKey([In] string key);

        public extern long MoveNext([In] long position);

        public extern void RemoveAt([In] string key);

        /// <summary>
        /// The SetAt methods take the key first and the value second. SetAtName and SetAtString
        /// both take a string, so the method chosen, not the argument type, decides between name
        /// and string.
        /// </summary>
        public extern void SetAtBoolean([In] string key, [In] bool value);

        public extern void SetAtFloat([In] string key, [In] float value);

        public extern void SetAtInteger([In] string key, [In] int value);

        public extern void SetAtName([In] string key, [In] string value);

        public extern void SetAtString([In] string key, [In] string value);
    }
}
