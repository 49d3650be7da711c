/*
 * Declares the internal callback a Filler is created with. It receives focus gained and lost on a
 * Control2 along with a value, a page and rectangle to refresh, and timer requests.
 * SetTimerCallback returns a bool and passes the new timer id back through out_timer_id, an int of
 * the same type KillTimer accepts.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(2337355862, 46018, 20757, 0x63, 0x54, 0xd1, 0xbd, 0x16, 0xf8, 0x63, 0xc5)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    internal interface IFillerAssistCallback
    {
        void FocusGotOnControl(evviria.pdf.interform.Control2 control, string value);
        void FocusLostFromControl(evviria.pdf.interform.Control2 control, string value);
        int GetVersion();
        bool KillTimer(int timer_id);
        void Refresh(evviria.pdf.PdfPage page, evviria.common.fxcrt.Rect rect);
        bool Release();
        bool SetTimerCallback(int elapse, evviria.pdf.interform.ITimerCallback timer, out int out_timer_id);
    }
}
