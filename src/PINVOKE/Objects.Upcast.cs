namespace evviria.pdf.objects {

// SWIG's PDFArray, PDFDictionary and PDFStream derive from PDFObject: the engine's handle of
// any of them is a PDFObject handle. These conversions stand for that inheritance where a
// wrapper takes a PdfObject (PdfDictionary.SetAt, PdfArray.AddElement, PdfDocument.AddIndirectObject).
partial class PdfObject {
  public static implicit operator PdfObject(PdfArray obj) {
    return (obj == null) ? null : new PdfObject(PdfArray.getCPtr(obj), false);
  }

  public static implicit operator PdfObject(PdfDictionary obj) {
    return (obj == null) ? null : new PdfObject(PdfDictionary.getCPtr(obj), false);
  }

  public static implicit operator PdfObject(PdfStream obj) {
    return (obj == null) ? null : new PdfObject(PdfStream.getCPtr(obj), false);
  }
}

}
