/*
 * Declares a sealed Windows Runtime collection of form fields whose extern members report its size
 * and remove entries. It is created empty through default activation, or copied from another array
 * through IFieldArrayFactory.
 */
using System;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(IFieldArrayFactory), 16777216u)]
    public sealed class FieldArray : global::Windows.Foundation.IClosable, IFieldArrayClass, global::Windows.Foundation.IStringable
    {
        public extern FieldArray();
        public extern FieldArray(evviria.pdf.interform.FieldArray other);
        public extern void Close();
        public extern uint GetSize();
        public extern void RemoveAll();
        /// <summary>
        /// The index is unsigned like the GetSize result, so the two compare directly and a
        /// negative index cannot be passed.
        /// </summary>
        public extern void RemoveAt(uint index);
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
