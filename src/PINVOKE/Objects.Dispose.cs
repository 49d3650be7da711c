/*
 * Frees the native objects behind the PDF object wrappers with the same owned-pointer pattern as
 * the layer wrappers. Each Dispose locks the wrapper and calls the matching delete_ export in
 * ObjectsModulePINVOKE only when swigCMemOwn is set, clearing the flag first. It then zeroes
 * swigCPtr and suppresses finalization, so repeated calls do nothing.
 */
namespace evviria.pdf.objects {

partial class PdfArray {
  public void Dispose() {
    lock(this) {
      // A zero pointer marks a wrapper that was already disposed or never bound, and it is skipped
      // without any native call.
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObjectsModulePINVOKE.delete_PDFArray(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PdfDictionary {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObjectsModulePINVOKE.delete_PDFDictionary(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PdfNameTree {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObjectsModulePINVOKE.delete_PDFNameTree(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PdfNumberTree {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ObjectsModulePINVOKE.delete_PDFNumberTree(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PdfObject {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The object is freed through delete_PDFObject. PDFObject_Release is a separate export
          // and is not called here.
          ObjectsModulePINVOKE.delete_PDFObject(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PdfStream {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // No delete_PDFStream export is imported, so a stream handle is freed through
          // delete_PDFObject, the same entry point PdfObject uses.
          ObjectsModulePINVOKE.delete_PDFObject(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

}
