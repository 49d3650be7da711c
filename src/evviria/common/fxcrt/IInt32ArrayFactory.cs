/*
 * Declares the factory interface named by Int32Array's typed Activatable attribute, so
 * Int32Array's one-argument constructor, which takes another Int32Array, is activated through
 * CreateInt32Array.
 */
using evviria.common.fxcrt;
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.common.fxcrt
{
    [Windows.Foundation.Metadata.Guid(0xf3690dde, 0x48af, 0x4b9a, 0x90, 0x17, 0xc6, 0xe7, 0x56, 0x6b, 0xae, 0xf0)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(Int32Array))]
    internal interface IInt32ArrayFactory
    {
        Int32Array CreateInt32Array([In] Int32Array other);
    }
}
