/*
 * Wraps a native bitmap pointer from the common module for the ABI layer. swigCMemOwn records
 * whether this wrapper deletes the native object, and both public constructors set it. Dispose,
 * reached from ObjectReference.Close or from the finalizer, deletes the native object under a lock
 * and then clears the pointer. The accessors pass swigCPtr straight to native functions, so after
 * Dispose they receive a zero pointer. GetBuffer copies the native pixels into a managed array
 * sized from pitch and height.
 */
namespace evviria.common {

using System;
using System.Runtime.InteropServices;

internal sealed partial class Bitmap2 : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal Bitmap2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(Bitmap2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~Bitmap2() {
    Dispose();
  }

  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        // swigCMemOwn is cleared before the delete, so a second Dispose, such as the finalizer
        // after an explicit Close, deletes nothing.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CommonModulePINVOKE.delete_Bitmap(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The format travels as its int value and the buffer as a raw pointer made by
  /// Helper.ConvertBufferToIntPtr. A native error left pending is rethrown here, after
  /// construction.
  /// </summary>
  public Bitmap2([In]int width, [In]int height, [In]DIBFormat format, [In]Windows.Storage.Streams.IBuffer buffer, [In]int pitch) : this(CommonModulePINVOKE.new_Bitmap__SWIG_0(width, height, (int)format, Helper.ConvertBufferToIntPtr(buffer), pitch), true) {
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// getCPtr turns a null other into a zero pointer, and the result is owned by this wrapper either
  /// way.
  /// </summary>
  public Bitmap2([In]Bitmap2 other) : this(CommonModulePINVOKE.new_Bitmap__SWIG_1(getCPtr(other)), true) {
  }

  public bool IsEmpty() {
    bool ret = CommonModulePINVOKE.Bitmap_IsEmpty(swigCPtr);
    return ret;
  }

  public int GetWidth() {
    int ret = CommonModulePINVOKE.Bitmap_GetWidth(swigCPtr);
    return ret;
  }

  public int GetHeight() {
    int ret = CommonModulePINVOKE.Bitmap_GetHeight(swigCPtr);
    return ret;
  }

  public int GetBpp() {
    int ret = CommonModulePINVOKE.Bitmap_GetBpp(swigCPtr);
    return ret;
  }

  public int GetPitch() {
    int ret = CommonModulePINVOKE.Bitmap_GetPitch(swigCPtr);
    return ret;
  }

  public byte[] GetBuffer() {
    // The array length is pitch × height, e.g. pitch 1600 and height 10 give 16000 bytes, which
    // Marshal.Copy fills from the native buffer.
    byte[] ret = new byte[GetPitch() * GetHeight()];
    global::System.Runtime.InteropServices.Marshal.Copy(CommonModulePINVOKE.Bitmap_GetBuffer(swigCPtr), ret, 0, ret.Length);
    return ret;
  }

}

}
