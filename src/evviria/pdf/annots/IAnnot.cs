/*
 * This public interface, identified by its Guid attribute, declares twelve base annotation
 * members: content, flags, unique ID, border color, index, emptiness, markup test and appearance
 * reset. Caret, Circle, FileAttachment, FreeText and Highlight all implement it.
 */
namespace evviria.pdf.annots
{
    [Windows.Foundation.Metadata.Version(16777216u)]
    [Windows.Foundation.Metadata.Guid(1013954411u, 6605, 21743, 0x52, 0xA2, 0xD7, 0xA3, 57, 125, 153, 100)]
    public interface IAnnot
    {
        // Methods
        int GetBorderColor();
        string GetContent();
        int GetFlags();
        int GetIndex();
        string GetUniqueID();
        bool IsEmpty();
        bool IsMarkup();
        bool ResetAppearanceStream();
        void SetBorderColor([System.Runtime.InteropServices.In] int color);
        void SetContent([System.Runtime.InteropServices.In] string content);
        void SetFlags([System.Runtime.InteropServices.In] int flags);
        void SetUniqueID([System.Runtime.InteropServices.In] string unique_id);
    }
}
