/*
 * Exposes a bitmap to Windows Runtime callers as a thin shell over the ABI layer. Each constructor
 * asks that layer for a handle that owns a new Bitmap2, stores it in __abi and registers this
 * object against it. Every later call passes that handle, read through _default, to the ABI method
 * of the same name. Close disposes the Bitmap2 and frees the handle, so no other member may be
 * called afterwards. GetBuffer answers a fresh byte array on each call.
 */
using System;
using System.Runtime.InteropServices;
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common
{
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.common.IBitmapFactory), 16777216u)]
    [global::WinRT.WindowsRuntimeType]
    public sealed partial class Bitmap : global::Windows.Foundation.IClosable, global::evviria.common.IBitmapClass, global::Windows.Foundation.IStringable
    {
        // Constructors
        public Bitmap(global::evviria.common.Bitmap other)
        {
            // The handle returned owns a new Bitmap2 built from other's Bitmap2, so this object
            // and other can be closed independently.
            var instance = global::ABI.evviria.common.Bitmap.CreateInstance(other);
            __abi = global::ABI.evviria.common.Bitmap.GetAbi(instance);
            // Registration comes after __abi is assigned, so the pointer registered is the live
            // handle.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public Bitmap(int width, int height, global::evviria.common.DIBFormat format, global::Windows.Storage.Streams.IBuffer buffer, int pitch)
        {
            // Width, height, format, buffer and pitch are not checked here; they reach the Bitmap2
            // constructor unchanged.
            var instance = global::ABI.evviria.common.Bitmap.CreateInstance(width, height, format, buffer, pitch);
            __abi = global::ABI.evviria.common.Bitmap.GetAbi(instance);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public void Close()
        {
            global::ABI.evviria.common.Bitmap.Close(_default);
        }
        public int GetBpp()
        {
            return global::ABI.evviria.common.Bitmap.GetBpp(_default);
        }
        public byte[] GetBuffer()
        {
            // Each call copies pitch × height bytes afresh, e.g. pitch 800 and height 600 give
            // 480000 bytes, so writes to the array never reach the bitmap.
            return global::ABI.evviria.common.Bitmap.GetBuffer(_default);
        }
        public int GetHeight()
        {
            return global::ABI.evviria.common.Bitmap.GetHeight(_default);
        }
        public int GetPitch()
        {
            return global::ABI.evviria.common.Bitmap.GetPitch(_default);
        }
        public int GetWidth()
        {
            return global::ABI.evviria.common.Bitmap.GetWidth(_default);
        }
        public bool IsEmpty()
        {
            return global::ABI.evviria.common.Bitmap.IsEmpty(_default);
        }
        string global::Windows.Foundation.IStringable.ToString()
        {
            return global::ABI.evviria.common.Bitmap.ToString(_default);
        }
    }
}
