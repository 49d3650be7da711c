namespace evviria.fdf {

using System;
using System.Runtime.InteropServices;

internal sealed partial class FdfDocument : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal FdfDocument(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(FdfDocument obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~FdfDocument() {
    Dispose();
  }

  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::evviria.pdf.PDFModulePINVOKE.delete_FDFDoc(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

}

}
