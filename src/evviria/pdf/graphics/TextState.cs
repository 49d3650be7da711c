/*
 * Declares a sealed Windows Runtime text state class whose members are all extern with no C# body.
 * The empty constructor is the default activation, and the copy and field-by-field constructors
 * are activated through ITextStateFactory.
 */
using System;
using Windows.Foundation;

namespace evviria.pdf.graphics
{
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(ITextStateFactory), 16777216u)]
    public sealed class TextState : global::Windows.Foundation.IClosable, ITextStateClass, global::Windows.Foundation.IStringable
    {
        public extern TextState();
        public extern TextState(evviria.pdf.graphics.TextState state);
        /// <summary>
        /// The text matrix is marked ReadOnlyArray, so its values only flow into the call and
        /// nothing is written back to the caller's array.
        /// </summary>
        public extern TextState(int version, evviria.common.Font font, float font_size, float charspace, float wordspace, evviria.pdf.graphics.Mode textmode, evviria.common.fxcrt.PointF origin_position, [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray] float[] textmatrix);
        public extern void Close();
        /// <summary>
        /// ToString is implemented explicitly, so it runs only through an IStringable reference;
        /// calling ToString on a TextState variable reaches Object.ToString.
        /// </summary>
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
