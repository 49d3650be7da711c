/*
 * Wraps a native path object. Each getter and setter passes the stored handle to
 * GraphicsModulePINVOKE and then rethrows any pending native exception. Both static factories
 * return wrappers that do not own the native object, while path data read back comes in an owning
 * wrapper. The WinRT attributes mark the class as agile and usable from either threading model,
 * and link its static members to IPathObjectStatic.
 */
namespace evviria.pdf.graphics {

using System;
using System.Runtime.InteropServices;

[global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.VersionAttribute((uint)16777216)]
[global::Windows.Foundation.Metadata.StaticAttribute(typeof(global::evviria.pdf.graphics.IPathObjectStatic), (uint)16777216)]
internal sealed partial class PathObject2 : global::System.IDisposable, IPathObjectClass {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal PathObject2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(PathObject2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~PathObject2() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the delete call and the handle is zeroed afterward, so a second
  /// call finds a zero handle and skips the delete. A non-owning wrapper, such as one from Create,
  /// only loses its handle here and the native object is left alone.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          GraphicsModulePINVOKE.delete_PathObject(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// A zero handle from native code yields null. Otherwise the wrapper is built with ownership
  /// false, so disposing it will not delete the native path object.
  /// </summary>
  public static PathObject2 Create() {
    global::System.IntPtr cPtr = GraphicsModulePINVOKE.PathObject_Create();
    PathObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new PathObject2(cPtr, false);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The page and text object go in by handle, and null arguments become zero handles. The result
  /// follows the same rule as Create: null on a zero handle, otherwise a non-owning wrapper.
  /// </summary>
  public static PathObject2 CreateFromTextObject([In]global::evviria.pdf.PdfPage page, [In]TextObject2 text_obj) {
    global::System.IntPtr cPtr = GraphicsModulePINVOKE.PathObject_CreateFromTextObject(global::evviria.pdf.PdfPage.getCPtr(page), TextObject2.getCPtr(text_obj));
    PathObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new PathObject2(cPtr, false);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast to FillMode without validation, so an unnamed value still comes back as
  /// that enum type.
  /// </summary>
  public global::evviria.common.FillMode GetFillMode() {
    global::evviria.common.FillMode ret = (global::evviria.common.FillMode)GraphicsModulePINVOKE.PathObject_GetFillMode(swigCPtr);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFillMode([In]global::evviria.common.FillMode fill_mode) {
    GraphicsModulePINVOKE.PathObject_SetFillMode(swigCPtr, (int)fill_mode);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetStrokeState() {
    bool ret = GraphicsModulePINVOKE.PathObject_GetStrokeState(swigCPtr);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStrokeState([In]bool is_stroke) {
    GraphicsModulePINVOKE.PathObject_SetStrokeState(swigCPtr, is_stroke);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new Path2 wrapper that owns its returned handle and can be disposed
  /// without affecting this object. SetPathData passes its argument by handle, and a null path
  /// becomes a zero handle.
  /// </summary>
  public global::evviria.common.Path2 GetPathData() {
    global::evviria.common.Path2 ret = new global::evviria.common.Path2(GraphicsModulePINVOKE.PathObject_GetPathData(swigCPtr), true);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPathData([In]global::evviria.common.Path2 path_data) {
    GraphicsModulePINVOKE.PathObject_SetPathData(swigCPtr, global::evviria.common.Path2.getCPtr(path_data));
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
