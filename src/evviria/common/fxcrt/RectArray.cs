/*
 * Wraps a native array of float rectangles. Size and removal calls are passed straight through,
 * and GetAt returns each element as its own owning Rect wrapper.
 */
namespace evviria.common.fxcrt {

using System;
using System.Runtime.InteropServices;

internal sealed partial class RectArray : global::System.IDisposable, IRectFArrayClass {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal RectArray(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(RectArray obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~RectArray() {
    Dispose();
  }

  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          FXCRTModulePINVOKE.delete_RectFArray(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public RectArray() : this(FXCRTModulePINVOKE.new_RectFArray__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies other natively. A null other is passed as IntPtr.Zero, and any native error is thrown
  /// here.
  /// </summary>
  public RectArray([In]RectArray other) : this(FXCRTModulePINVOKE.new_RectFArray__SWIG_1(getCPtr(other)), true) {
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetSize() {
    return FXCRTModulePINVOKE.RectFArray_GetSize(swigCPtr);
  }

  public int GetUpperBound() {
    return FXCRTModulePINVOKE.RectFArray_GetUpperBound(swigCPtr);
  }

  /// <summary>
  /// Passes the new size and nGrowBy to native code and returns its bool result unchanged.
  /// </summary>
  public bool SetSize(int nNewSize, int nGrowBy) {
    return FXCRTModulePINVOKE.RectFArray_SetSize(swigCPtr, nNewSize, nGrowBy);
  }

  public void RemoveAll() {
    FXCRTModulePINVOKE.RectFArray_RemoveAll(swigCPtr);
  }

  /// <summary>
  /// Passes the start index and count to native code and returns its bool result unchanged.
  /// </summary>
  public bool RemoveAt(int nIndex, int nCount) {
    return FXCRTModulePINVOKE.RectFArray_RemoveAt(swigCPtr, nIndex, nCount);
  }

  /// <summary>
  /// The returned Rect owns its native pointer, so disposing it frees that element object. If a
  /// native error is pending, the exception is thrown after the Rect is built, which leaves that
  /// Rect to its finalizer.
  /// </summary>
  public Rect GetAt(int nIndex) {
    Rect ret = new Rect(FXCRTModulePINVOKE.RectFArray_GetAt(swigCPtr, nIndex), true);
    if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
