/*
 * Holds a native shading-object handle and a flag saying whether this wrapper owns it. Dispose,
 * called directly or from the finalizer, deletes the native object only when owned. It then zeroes
 * the handle, so repeated calls do nothing but suppress finalization.
 */
namespace evviria.pdf.graphics {

using System;
using System.Runtime.InteropServices;

internal sealed partial class ShadingObject2 : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal ShadingObject2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(ShadingObject2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~ShadingObject2() {
    Dispose();
  }

  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          GraphicsModulePINVOKE.delete_ShadingObject(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

}

}
