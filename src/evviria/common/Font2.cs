/*
 * Wraps one native font through a raw pointer and an ownership flag. The public constructor builds
 * the font natively from a StandardID and owns it, and Dispose, called directly or by the
 * finalizer, frees it at most once under a lock.
 */
namespace evviria.common {

using System;
using System.Runtime.InteropServices;

internal sealed partial class Font2 : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal Font2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(Font2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~Font2() {
    Dispose();
  }

  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CommonModulePINVOKE.delete_Font(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The enum is passed as its int value, and a native failure is rethrown here as a managed
  /// exception.
  /// </summary>
  public Font2([In]StandardID font_id) : this(CommonModulePINVOKE.new_Font__SWIG_1((int)font_id), true) {
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
