/*
 * Declares PDFPage's exclusive instance and factory interfaces. The factory builds a page either
 * from a GraphicsObjects value or from a document plus a page dictionary. The instance side
 * exposes size, user unit, annotation count, transparency, watermark, flattening, parse state and
 * render-cache calls.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(4294049459, 34655, 23316, 75, 94, 68, 71, 75, 247, 193, 192)]
    [Version(16777216)]
    [ExclusiveTo(typeof(PDFPage))]
    internal interface IPDFPageClass{
        void ClearRenderCache();
        void Dispose();
        bool Flatten(bool for_display,int options);
        int GetAnnotCount();
        float GetHeight();
        int GetIndex();
        float GetUserUnitSize();
        float GetWidth();
        bool HasTransparency();
        bool HasWatermark();
        bool IsParsed();
        bool RemoveAllWatermarks();
        [Overload("SetSize2")]
        void SetSize(float width,float height);
        void SetUserUnitSize(float user_unit);
    }
    [Guid(3536879811, 377, 23040, 65, 152, 122, 94, 69, 196, 151, 20)]
    [Version(16777216)]
    [ExclusiveTo(typeof(PDFPage))]
    internal interface IPDFPageFactory{
        /// <summary>
        /// This overload accepts a GraphicsObjects, the runtime class whose factory is declared
        /// alongside the public IGraphicsObjects contract.
        /// </summary>
        [Overload("CreatePDFPage1")]
        evviria.pdf.PDFPage CreatePDFPage(evviria.pdf. GraphicsObjects other);
        [Overload("CreatePDFPage2")]
        evviria.pdf.PDFPage CreatePDFPage(evviria.pdf. PDFDoc document,evviria.pdf.objects. PDFDictionary page_dict);
    }
}
