/*
 * Declares TextObject with a parameterless static Create and an exclusive interface that adds
 * Dispose and a GetText/SetText string pair. Its instances are also the input to
 * PathObject.CreateFromTextObject. The rest of its members are the IGraphicsObject set.
 */
namespace evviria.pdf.graphics
{

    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(TextObject))]
    [Windows.Foundation.Metadata.GuidAttribute(3816624143,60537,20789,121,137,239,44,137,102,27,67)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface ITextObjectStatic
    {
        evviria.pdf.graphics.TextObject Create();
    }

    [Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(TextObject))]
    [Windows.Foundation.Metadata.GuidAttribute(1227169107,32541,21600,99,228,202,195,135,25,209,95)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal interface ITextObjectClass
    {
        void Dispose();
        string GetText();
        void SetText([System.Runtime.InteropServices.In]string text);
    }

    /// <summary>
    /// The Static attribute sends TextObject.Create to ITextObjectStatic.Create, and the class has
    /// no Activatable attribute.
    /// </summary>
    [Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [Windows.Foundation.Metadata.StaticAttribute(typeof(ITextObjectStatic), 16777216u)]
    [Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    public sealed class TextObject : IGraphicsObject, ITextObjectClass, Windows.Foundation.IStringable
    {
        public static extern evviria.pdf.graphics.TextObject Create();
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
        /// <summary>
        /// Text goes in and comes out as a plain string, with no position or font argument on
        /// either call.
        /// </summary>
        public extern string GetText();
        public extern void SetText([System.Runtime.InteropServices.In]string text);
        extern string Windows.Foundation.IStringable.ToString();
    }
}
