/*
 * Adds two queries over a byte span, given as a long offset and a uint size, to
 * IFileReaderCallback. An implementer must therefore also supply GetSize, ReadBlock and Release.
 */
using System.Runtime.InteropServices;
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common.file
{
    [global::Windows.Foundation.Metadata.GuidAttribute(2800557661, 13016, 23540, 111, 75, 197, 61, 62, 206, 216, 195)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    public interface IAsyncReaderCallback : global::evviria.common.fxcrt.IFileReaderCallback
    {
        bool AddDownloadHint([global::System.Runtime.InteropServices.In] long offset, [global::System.Runtime.InteropServices.In] uint size);
        bool IsDataAvail([global::System.Runtime.InteropServices.In] long offset, [global::System.Runtime.InteropServices.In] uint size);
    }
}
