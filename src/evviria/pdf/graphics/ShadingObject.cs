/*
 * Declares ShadingObject and its exclusive interface, whose only member is Dispose. Its other
 * members are the IGraphicsObject set. With neither an Activatable nor a Static attribute, Windows
 * Runtime clients can't create one from this class.
 */
namespace evviria.pdf.graphics
{

    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(ShadingObject))]
    [Windows.Foundation.Metadata.GuidAttribute(2895141540,18222,24209,94,40,98,154,51,195,253,65)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface IShadingObjectClass
    {
        void Dispose();
    }

    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    public sealed class ShadingObject : IGraphicsObject, IShadingObjectClass, Windows.Foundation.IStringable
    {
        /// <summary>
        /// Release from IGraphicsObject and Dispose from IShadingObjectClass both sit on this
        /// class, which does not implement IClosable.
        /// </summary>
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
        extern string Windows.Foundation.IStringable.ToString();
    }
}
