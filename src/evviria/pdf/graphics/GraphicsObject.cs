/*
 * Declares GraphicsObject, the closable graphics object class, and its exclusive interface for
 * fill and stroke opacity. Besides IClosable's Close, it carries every IGraphicsObject member. It
 * has neither an Activatable nor a Static attribute, so Windows Runtime clients get instances from
 * other calls rather than by constructing one.
 */
namespace evviria.pdf.graphics
{
    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(GraphicsObject))]
    [Windows.Foundation.Metadata.GuidAttribute(1722098760, 30625, 21799, 71, 26, 195, 242, 151, 160, 5, 109)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface IGraphicsObjectClass
    {
        /// <summary>
        /// Opacity is held only here among the graphics classes shown, as two separate floats for
        /// fill and stroke with matching getters and setters.
        /// </summary>
        float GetFillOpacity();
        float GetStrokeOpacity();
        void SetFillOpacity([System.Runtime.InteropServices.In]float opacity);
        void SetStrokeOpacity([System.Runtime.InteropServices.In]float opacity);
    }

    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    public sealed class GraphicsObject : Windows.Foundation.IClosable, IGraphicsObject, IGraphicsObjectClass, Windows.Foundation.IStringable
    {
        public extern void Release();
        public extern bool HasTransparency();
        public extern uint GetStrokeColor();
        public extern uint GetFillColor();
        public extern void SetStrokeColor([System.Runtime.InteropServices.In]uint color);
        public extern void SetFillColor([System.Runtime.InteropServices.In]uint color);
        public extern int GetClipPathCount();
        public extern bool RemoveClipPath([System.Runtime.InteropServices.In]int index);
        public extern int GetClipTextObjectCount();
        public extern bool RemoveClipTextObject([System.Runtime.InteropServices.In]int index);
        public extern bool ClearClips();
        /// <summary>
        /// Close comes from IClosable, while Release comes from IGraphicsObject, so this class has
        /// both.
        /// </summary>
        public extern void Close();
        public extern float GetFillOpacity();
        public extern float GetStrokeOpacity();
        public extern void SetFillOpacity([System.Runtime.InteropServices.In]float opacity);
        public extern void SetStrokeOpacity([System.Runtime.InteropServices.In]float opacity);
        /// <summary>
        /// Explicit implementation, reachable by C# rules only through an IStringable reference.
        /// </summary>
        extern string Windows.Foundation.IStringable.ToString();
    }
}
