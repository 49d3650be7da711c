/*
 * Declares the public interface handed to IFillerAssistCallback.SetTimerCallback; its one member,
 * OnTimer, takes an int.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation;

namespace evviria.pdf.interform
{
    [global::Windows.Foundation.Metadata.Guid(2727848190, 41643, 23578, 0x44, 0x8f, 0xc5, 0xb3, 0x66, 0x5f, 0x34, 0x18)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    public interface ITimerCallback
    {
        void OnTimer(int timer);
    }
}
