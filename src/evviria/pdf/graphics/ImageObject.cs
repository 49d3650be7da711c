/*
 * Declares ImageObject with its static interface and its exclusive instance interface. The Static
 * attribute sends ImageObject.Create to IImageObjectStatic.Create with a PDFDoc argument, and the
 * class has no Activatable attribute. Beyond the IGraphicsObject members it adds Dispose and
 * IsImageMask.
 */
namespace evviria.pdf.graphics
{
    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(ImageObject))]
    [Windows.Foundation.Metadata.GuidAttribute(1591198248,44430,20549,89,198,93,120,254,214,208,234)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface IImageObjectStatic
    {
        evviria.pdf.graphics.ImageObject Create([System.Runtime.InteropServices.In]evviria.pdf.PDFDoc document);
    }

    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(ImageObject))]
    [Windows.Foundation.Metadata.GuidAttribute(1489789423,45004,23090,77,85,16,237,247,66,244,204)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface IImageObjectClass
    {
        void Dispose();
        bool IsImageMask();
    }

    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.StaticAttribute(typeof(IImageObjectStatic), 16777216u)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    public sealed class ImageObject : IGraphicsObject, IImageObjectClass, Windows.Foundation.IStringable
    {
        /// <summary>
        /// Like FormXObject.Create this takes a PDFDoc, whereas PathObject.Create and
        /// TextObject.Create take no argument.
        /// </summary>
        public static extern evviria.pdf.graphics.ImageObject Create([System.Runtime.InteropServices.In]evviria.pdf.PDFDoc document);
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
        public extern bool IsImageMask();
        /// <summary>
        /// Explicit implementation, reached by C# rules only through an IStringable reference.
        /// </summary>
        extern string Windows.Foundation.IStringable.ToString();
    }
}
