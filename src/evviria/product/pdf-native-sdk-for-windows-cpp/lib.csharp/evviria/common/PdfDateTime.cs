namespace evviria.common {

using System;
using System.Runtime.InteropServices;

internal sealed partial class PdfDateTime : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal PdfDateTime(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(PdfDateTime obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~PdfDateTime() {
    Dispose();
  }

  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CommonModulePINVOKE.delete_DateTime(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

}

}
