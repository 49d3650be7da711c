/*
 * Writer callback for a caller to implement. WriteBlock takes a long offset and a uint size,
 * GetSize returns a long, and Flush and Release each report success as a bool.
 */
using System.Runtime.InteropServices;
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common.fxcrt
{
    [global::Windows.Foundation.Metadata.GuidAttribute(2084131674, 49006, 23801, 115, 174, 235, 155, 105, 248, 144, 141)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    public interface IFileWriterCallback
    {
        bool Flush();
        long GetSize();
        bool Release();
        /// <summary>
        /// ReadOnlyArray means buffer is input only, so edits made to it are not returned to the
        /// caller.
        /// </summary>
        bool WriteBlock([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray()] byte[] buffer, [global::System.Runtime.InteropServices.In] long offset, [global::System.Runtime.InteropServices.In] uint size);
    }
}
