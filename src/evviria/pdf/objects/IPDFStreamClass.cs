/*
 * Instance interface of PDFStream. It reads and sizes the stream data, with is_raw_data selecting
 * the raw form, exports the data through a file reader callback and sets it from an IBuffer.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.objects
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(PDFStream))]
    [Windows.Foundation.Metadata.Version(0x01000000)]
    [Windows.Foundation.Metadata.Guid(0x55A090FB, 0x497B, 0x5603, 0x48, 0xDC, 0x4D, 0x8C, 0xA8, 0x77, 0xEC, 0x62)]
    internal interface IPDFStreamClass
    {
        void Dispose();
        evviria.common.fxcrt.IFileReaderCallback ExportData([In] bool is_raw_data);
        int GetDataSize([In] bool is_raw_data);
        /// <summary>
        /// WriteOnlyArray means the caller allocates out_buffer and the callee fills it.
        /// </summary>
        bool GetData([In] bool is_raw_data, [In] uint size, [Out, System.Runtime.InteropServices.WindowsRuntime.WriteOnlyArray] byte[] out_buffer);
        void SetData([In] Windows.Storage.Streams.IBuffer buffer, [In] uint size);

    }
}
