/*
 * By ExclusiveTo, only AnnotArray may implement this internal interface, which supplies its size
 * and removal calls. Unlike the int counts elsewhere here, it uses uint for both size and index.
 */
namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.ExclusiveTo(typeof(global::evviria.pdf.annots.AnnotArray))]
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.Guid(1974628005u, 44908, 21656, 0x52, 10, 38, 168, 23, 252, 60, 229)]
    internal interface IAnnotArrayClass
    {
        // Methods
        uint GetSize();
        void RemoveAll();
        void RemoveAt([System.Runtime.InteropServices.In] uint index);
    }
}
