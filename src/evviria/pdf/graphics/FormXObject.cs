/*
 * Declares FormXObject, a graphics object created from a PDFDoc, with its static interface and its
 * exclusive instance interface. The Static attribute sends FormXObject.Create to
 * IFormXObjectStatic.Create, and the class has no Activatable attribute, so Windows Runtime
 * clients can't construct it with new. Apart from Dispose, its members are the IGraphicsObject set
 * it shares with the other graphics object classes.
 */
namespace evviria.pdf.graphics
{
    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(FormXObject))]
    [Windows.Foundation.Metadata.GuidAttribute(4220527674, 29, 22612, 66, 195, 118, 1, 39, 249, 66, 51)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface IFormXObjectClass
    {
        void Dispose();
    }

    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(FormXObject))]
    [Windows.Foundation.Metadata.GuidAttribute(454964625,34058,20840,105,151,15,240,66,151,247,72)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface IFormXObjectStatic
    {
        evviria.pdf.graphics.FormXObject Create([System.Runtime.InteropServices.In]evviria.pdf.PDFDoc document);
    }

    /// <summary>
    /// Unlike GraphicsObject, this class does not implement IClosable; its end-of-life members are
    /// Release from IGraphicsObject and Dispose from IFormXObjectClass.
    /// </summary>
    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.StaticAttribute(typeof(IFormXObjectStatic), 16777216u)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    public sealed class FormXObject : IGraphicsObject, IFormXObjectClass, Windows.Foundation.IStringable
    {
        public static extern evviria.pdf.graphics.FormXObject Create([System.Runtime.InteropServices.In]evviria.pdf.PDFDoc document);
        public extern void Release();
        public extern bool HasTransparency();
        /// <summary>
        /// Each color is a single uint for both getter and setter, so a value read from one object
        /// can go to another object's setter without conversion.
        /// </summary>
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
