/*
 * Reader callback for a caller to implement. GetSize returns an int, and ReadBlock reads at a long
 * offset for a uint size.
 */
using System.Runtime.InteropServices;
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common.fxcrt
{
    [global::Windows.Foundation.Metadata.GuidAttribute(930367714, 23938, 22036, 118, 193, 145, 78, 14, 175, 42, 21)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    public interface IFileReaderCallback
    {
        int GetSize();
        /// <summary>
        /// WriteOnlyArray means the implementation fills buffer, whose contents on entry carry no
        /// data.
        /// </summary>
        bool ReadBlock([global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.WindowsRuntime.WriteOnlyArray()] byte[] buffer, [global::System.Runtime.InteropServices.In] long offset, [global::System.Runtime.InteropServices.In] uint size);
        bool Release();
    }
}
