/*
 * Holds a native marked-content handle and an ownership flag. Dispose, called directly or from the
 * finalizer, deletes the native object only when this wrapper owns it.
 */
namespace evviria.pdf.graphics {

using System;
using System.Runtime.InteropServices;

internal sealed partial class MarkedContent2 : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal MarkedContent2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(MarkedContent2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~MarkedContent2() {
    Dispose();
  }

  /// <summary>
  /// The lock serializes concurrent calls. After the first call the handle is zero, so later calls
  /// only suppress finalization.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          GraphicsModulePINVOKE.delete_MarkedContent(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

}

}
