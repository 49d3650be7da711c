/*
 * Stream callback for both reading and writing, with Retain and Release managing its lifetime.
 * Size, position and offsets are int here, so no offset above 2147483647 can be expressed, unlike
 * the long offsets of the reader and writer callbacks.
 */
using System.Runtime.InteropServices;
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common.fxcrt
{
    [global::Windows.Foundation.Metadata.GuidAttribute(3725198278, 15898, 24185, 125, 28, 38, 129, 218, 96, 174, 180)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    public interface IFileStreamCallback
    {
        global::evviria.common.fxcrt.IFileStreamCallback Retain();
        void Release();
        int GetSize();
        bool IsEOF();
        int GetPosition();
        bool ReadBlock([global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.WindowsRuntime.WriteOnlyArray()] byte[] buffer, [global::System.Runtime.InteropServices.In] int offset, [global::System.Runtime.InteropServices.In] uint size);
        /// <summary>
        /// ReadOnlyArray means the implementation only reads buffer, and any change it makes is not
        /// copied back.
        /// </summary>
        bool WriteBlock([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray()] byte[] buffer, [global::System.Runtime.InteropServices.In] int offset, [global::System.Runtime.InteropServices.In] uint size);
        bool Flush();
    }
}
