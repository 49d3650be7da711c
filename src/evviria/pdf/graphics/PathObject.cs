/*
 * Declares PathObject with a static interface offering two creators and an exclusive instance
 * interface for its stroke state. Create takes no arguments, while CreateFromTextObject takes a
 * PDFPage and a TextObject, so text objects can feed path creation. Beyond the IGraphicsObject
 * members it adds Dispose and a bool stroke-state pair.
 */
namespace evviria.pdf.graphics
{
    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(PathObject))]
    [Windows.Foundation.Metadata.GuidAttribute(2943669484,23651,23904,118,57,120,204,187,143,242,50)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface IPathObjectStatic
    {
        evviria.pdf.graphics.PathObject Create();
        /// <summary>
        /// This creator needs the page as well as the text object, so a caller must have both in
        /// hand.
        /// </summary>
        evviria.pdf.graphics.PathObject CreateFromTextObject([System.Runtime.InteropServices.In]evviria.pdf.PDFPage page, [System.Runtime.InteropServices.In]evviria.pdf.graphics.TextObject text_obj);
    }

    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(PathObject))]
    [Windows.Foundation.Metadata.GuidAttribute(3600873439,48583,23718,125,191,158,139,112,176,7,21)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface IPathObjectClass
    {
        void Dispose();
        /// <summary>
        /// Stroke state is a single bool, kept apart from the stroke color that comes from
        /// IGraphicsObject.
        /// </summary>
        bool GetStrokeState();
        void SetStrokeState([System.Runtime.InteropServices.In]bool is_stroke);
    }

    /// <summary>
    /// The Static attribute sends both static creators on the class to IPathObjectStatic, and with
    /// no Activatable attribute those two are the class's creation calls.
    /// </summary>
    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.StaticAttribute(typeof(IPathObjectStatic), 16777216u)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    public sealed class PathObject : IGraphicsObject, IPathObjectClass, Windows.Foundation.IStringable
    {
        public static extern evviria.pdf.graphics.PathObject Create();
        public static extern evviria.pdf.graphics.PathObject CreateFromTextObject([System.Runtime.InteropServices.In]evviria.pdf.PDFPage page, [System.Runtime.InteropServices.In]evviria.pdf.graphics.TextObject text_obj);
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
        public extern void Dispose();
        public extern bool GetStrokeState();
        public extern void SetStrokeState([System.Runtime.InteropServices.In]bool is_stroke);
        /// <summary>
        /// Explicit implementation, reached by C# rules only through an IStringable reference.
        /// </summary>
        extern string Windows.Foundation.IStringable.ToString();
    }
}
