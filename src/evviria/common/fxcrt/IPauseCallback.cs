/*
 * Declares a public callback interface with the single method NeedToPauseNow. Unlike the other
 * interfaces here it has no ExclusiveTo, so any class, including app code, may implement it.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(2796616231u, 9184, 24046, 83, 219, 85, 57, 89, 207, 173, 115)]
    [Version(0x01000000)]
    public interface IPauseCallback
    {
        bool NeedToPauseNow();
    }
}
