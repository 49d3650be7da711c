/*
 * Wraps a native float rectangle whose four edges are read through read-only properties. There are
 * no setters here, so the values can change only through native code.
 */
namespace evviria.common.fxcrt {

using System;
using System.Runtime.InteropServices;

internal sealed partial class Rect : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal Rect(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(Rect obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~Rect() {
    Dispose();
  }

  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          FXCRTModulePINVOKE.delete_RectF(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The default constructor leaves the edge values to the native side.
  /// </summary>
  public Rect() : this(FXCRTModulePINVOKE.new_RectF__SWIG_0(), true) {
  }

  /// <summary>
  /// Argument order is left, bottom, right, top, not the left, top, right, bottom order of
  /// DeviceRect.
  /// </summary>
  public Rect([In]float left1, [In]float bottom1, [In]float right1, [In]float top1) : this(FXCRTModulePINVOKE.new_RectF__SWIG_1(left1, bottom1, right1, top1), true) {
  }

  /// <summary>
  /// Each getter calls into native code on every read, so this wrapper caches no value.
  /// </summary>
  public float left {
    get {
      float ret = FXCRTModulePINVOKE.RectF_left_get(swigCPtr);
      return ret;
    } 
  }

  public float bottom {
    get {
      float ret = FXCRTModulePINVOKE.RectF_bottom_get(swigCPtr);
      return ret;
    } 
  }

  public float right {
    get {
      float ret = FXCRTModulePINVOKE.RectF_right_get(swigCPtr);
      return ret;
    } 
  }

  public float top {
    get {
      float ret = FXCRTModulePINVOKE.RectF_top_get(swigCPtr);
      return ret;
    } 
  }

}

}
