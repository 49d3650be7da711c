namespace evviria.pdf.graphics {

// SWIG's ImageObject, TextObject, PathObject and FormXObject derive from GraphicsObject: the
// engine's handle of any of them is a GraphicsObject handle (GraphicsObject2.GetImageObject,
// GetTextObject, GetPathObject, GetFormXObject hand the same native object back). These
// conversions stand for that inheritance where a wrapper takes a GraphicsObject2
// (PdfPage.InsertGraphicsObject, GraphicsObjects2.InsertGraphicsObject).
partial class GraphicsObject2 {
  public static implicit operator GraphicsObject2(ImageObject2 obj) {
    return (obj == null) ? null : new GraphicsObject2(ImageObject2.getCPtr(obj), false);
  }

  public static implicit operator GraphicsObject2(TextObject2 obj) {
    return (obj == null) ? null : new GraphicsObject2(TextObject2.getCPtr(obj), false);
  }

  public static implicit operator GraphicsObject2(PathObject2 obj) {
    return (obj == null) ? null : new GraphicsObject2(PathObject2.getCPtr(obj), false);
  }

  public static implicit operator GraphicsObject2(FormXObject2 obj) {
    return (obj == null) ? null : new GraphicsObject2(FormXObject2.getCPtr(obj), false);
  }
}

}
