namespace evviria.pdf.graphics {

// SWIG's ImageObject, TextObject and FormXObject derive from GraphicsObject: the engine's handle
// of any of them is a GraphicsObject handle (GraphicsObject2.GetImageObject/GetTextObject hand the
// same native object back). These conversions stand for that inheritance where a wrapper takes a
// GraphicsObject2 (PdfPage.InsertGraphicsObject, GraphicsObjects2.InsertGraphicsObject).
partial class GraphicsObject2 {
  public static implicit operator GraphicsObject2(ImageObject2 obj) {
    return (obj == null) ? null : new GraphicsObject2(ImageObject2.getCPtr(obj), false);
  }

  public static implicit operator GraphicsObject2(TextObject2 obj) {
    return (obj == null) ? null : new GraphicsObject2(TextObject2.getCPtr(obj), false);
  }
}

}
