/*
 * Wraps a native integer rectangle. The public constructor creates the rectangle and owns it.
 * Every query and edit passes the stored pointer to the native module and returns its result with
 * no further checks.
 */
namespace evviria.common.fxcrt {

using System;
using System.Runtime.InteropServices;

internal sealed partial class DeviceRect : global::System.IDisposable, IRectIClass {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal DeviceRect(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(DeviceRect obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~DeviceRect() {
    Dispose();
  }

  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          FXCRTModulePINVOKE.delete_RectI(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Arguments go in left, top, right, bottom order, unlike Rect, which takes left, bottom, right,
  /// top.
  /// </summary>
  public DeviceRect(int left1, int top1, int right1, int bottom1) : this(FXCRTModulePINVOKE.new_RectI__SWIG_1(left1, top1, right1, bottom1), true) {
  }

  public bool Contains(int x, int y) {
    bool ret = FXCRTModulePINVOKE.RectI_Contains__SWIG_1(swigCPtr, x, y);
    return ret;
  }

  public int Height() {
    int ret = FXCRTModulePINVOKE.RectI_Height(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Takes the other rectangle as four ints in the constructor's order. It returns nothing, so its
  /// result exists only as the new state of this native rectangle.
  /// </summary>
  public void Intersect(int left1, int top1, int right1, int bottom1) {
    FXCRTModulePINVOKE.RectI_Intersect__SWIG_1(swigCPtr, left1, top1, right1, bottom1);
  }

  public bool IsEmpty() {
    bool ret = FXCRTModulePINVOKE.RectI_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Like Offset below, this works on the native rectangle itself, so anything else holding the
  /// same pointer sees the change.
  /// </summary>
  public void Normalize() {
    FXCRTModulePINVOKE.RectI_Normalize(swigCPtr);
  }

  public void Offset(int dx, int dy) {
    FXCRTModulePINVOKE.RectI_Offset(swigCPtr, dx, dy);
  }

  public bool Valid() {
    bool ret = FXCRTModulePINVOKE.RectI_Valid(swigCPtr);
    return ret;
  }

  public int Width() {
    int ret = FXCRTModulePINVOKE.RectI_Width(swigCPtr);
    return ret;
  }

}

}
