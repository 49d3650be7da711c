/*
 * Declares a sealed Windows Runtime class that handles interactive form filling. It receives
 * keyboard input through OnChar, OnKeyDown and OnKeyUp, each returning a bool, drops focus with
 * KillFocus, and sets field highlighting and its color. The Form-plus-IFillerAssistCallback
 * constructor is internal, so outside the assembly the only public way to get a Filler is to copy
 * an existing one; both constructors go through IFillerFactory.
 */
using System;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(IFillerFactory), 16777216u)]
    public sealed class Filler : global::Windows.Foundation.IClosable, IFillerClass, global::Windows.Foundation.IStringable
    {
        public extern Filler(evviria.pdf.interform.Filler other);
        internal extern Filler(evviria.pdf.interform.Form form, evviria.pdf.interform.IFillerAssistCallback assist);
        public extern void Close();
        public extern void HighlightFormFields(bool is_highlight);
        public extern bool IsEmpty();
        public extern bool KillFocus();
        public extern bool OnChar(int char_code, int flags);
        public extern bool OnKeyDown(int key_code, int flags);
        public extern bool OnKeyUp(int key_code, int flags);
        public extern void SetHighlightColor(uint color);
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
