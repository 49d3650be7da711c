/*
 * Declares the instance interface exclusive to Filler. Each keyboard method takes a code plus an
 * int of flags and returns a bool; focus, highlight and emptiness members complete the set the
 * class exposes.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(3744569452, 64355, 23933, 0x50, 0x8c, 0x76, 0x90, 0x27, 0xa8, 0x5e, 0x7B)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(evviria.pdf.interform.Filler))]
    internal interface IFillerClass
    {
        void HighlightFormFields(bool is_highlight);
        bool IsEmpty();
        bool KillFocus();
        bool OnChar(int char_code, int flags);
        bool OnKeyDown(int key_code, int flags);
        bool OnKeyUp(int key_code, int flags);
        void SetHighlightColor(uint color);
    }
}
