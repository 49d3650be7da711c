/*
 * Declares a sealed Windows Runtime collection of choice options whose extern members report its
 * size and remove entries. It is created empty through default activation, or copied from another
 * array through IChoiceOptionArrayFactory.
 */
using System;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(IChoiceOptionArrayFactory), 16777216u)]
    public sealed class ChoiceOptionArray : global::Windows.Foundation.IClosable, IChoiceOptionArrayClass, global::Windows.Foundation.IStringable
    {
        public extern ChoiceOptionArray();
        public extern ChoiceOptionArray(evviria.pdf.interform.ChoiceOptionArray other);
        public extern void Close();
        public extern uint GetSize();
        public extern void RemoveAll();
        /// <summary>
        /// The index is unsigned like the count from GetSize, so the two compare without a cast and
        /// a negative index cannot be passed.
        /// </summary>
        public extern void RemoveAt(uint index);
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
