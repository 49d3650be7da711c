/*
 * Declares the public interface shared by FormXObject, GraphicsObject, ImageObject, PathObject,
 * ShadingObject and TextObject: release, transparency, fill and stroke color, and clip management.
 * It has no ExclusiveTo attribute, which lets all six classes implement it.
 */
namespace evviria.pdf.graphics
{
    [Windows.Foundation.Metadata.GuidAttribute(3046469900, 27895, 22284, 75, 21, 113, 241, 94, 92, 197, 62)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    public interface IGraphicsObject
    {
        bool ClearClips();
        int GetClipPathCount();
        int GetClipTextObjectCount();
        uint GetFillColor();
        uint GetStrokeColor();
        bool HasTransparency();
        void Release();
        /// <summary>
        /// Clip paths and clip text objects have separate counts and separate removal by index.
        /// </summary>
        bool RemoveClipPath([System.Runtime.InteropServices.In]int index);
        bool RemoveClipTextObject([System.Runtime.InteropServices.In]int index);
        void SetFillColor([System.Runtime.InteropServices.In]uint color);
        void SetStrokeColor([System.Runtime.InteropServices.In]uint color);
    }
}
