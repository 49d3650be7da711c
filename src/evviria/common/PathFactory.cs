/*
 * Wraps a native path: a list of points, each tagged with a PathPointType. Move, line, cubic
 * Bezier, close, rectangle and ellipse calls build it, and points are read or edited by index.
 * Each method passes the path's native pointer, plus the native pointers of any PointF2, Rect or
 * Matrix2D2 arguments, to CommonModulePINVOKE. Most methods then rethrow any exception the native
 * code left pending, and boolean results come straight from native code.
 */
namespace evviria.common
{

using System;
using System.Runtime.InteropServices;

internal sealed partial class Path2 : IDisposable {
  private IntPtr swigCPtr;
  /// <summary>
  /// True when this wrapper owns the native path; both public constructors pass true.
  /// </summary>
  private bool swigCMemOwn;

  internal Path2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static IntPtr getCPtr(Path2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~Path2() {
    Dispose();
  }

  /// <summary>
  /// Unlike the copy constructor, this one does not check for a pending native exception after
  /// creation.
  /// </summary>
  public Path2() : this(CommonModulePINVOKE.new_Path__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies other through its native pointer; a null other passes IntPtr.Zero.
  /// </summary>
  public Path2([In]Path2 other) : this(CommonModulePINVOKE.new_Path__SWIG_1(Path2.getCPtr(other)), true) {
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native answer without checking for a pending exception.
  /// </summary>
  public bool IsEmpty() {
    bool ret = CommonModulePINVOKE.Path_IsEmpty(swigCPtr);
    return ret;
  }

  public int GetPointCount() {
    int ret = CommonModulePINVOKE.Path_GetPointCount(swigCPtr);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.common.fxcrt.PointF2 GetPoint(int index) {
    // The returned native point is wrapped with ownership true, so the new PointF2 owns it.
    evviria.common.fxcrt.PointF2 ret = new evviria.common.fxcrt.PointF2(CommonModulePINVOKE.Path_GetPoint(swigCPtr, index), true);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PathPointType GetPointType(int index) {
    // The native integer is cast to PathPointType with no range check.
    PathPointType ret = (PathPointType)CommonModulePINVOKE.Path_GetPointType(swigCPtr, index);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetPoint(int index, evviria.common.fxcrt.PointF2 point, PathPointType type) {
    // The point type enum is passed to native code as its integer value.
    bool ret = CommonModulePINVOKE.Path_SetPoint(swigCPtr, index, evviria.common.fxcrt.PointF2.getCPtr(point), (int)type);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool MoveTo(evviria.common.fxcrt.PointF2 point) {
    bool ret = CommonModulePINVOKE.Path_MoveTo(swigCPtr, evviria.common.fxcrt.PointF2.getCPtr(point));
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool LineTo(evviria.common.fxcrt.PointF2 point) {
    bool ret = CommonModulePINVOKE.Path_LineTo(swigCPtr, evviria.common.fxcrt.PointF2.getCPtr(point));
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CubicBezierTo(evviria.common.fxcrt.PointF2 point1, evviria.common.fxcrt.PointF2 point2, evviria.common.fxcrt.PointF2 point3) {
    // The three points are passed to native code in the order given.
    bool ret = CommonModulePINVOKE.Path_CubicBezierTo(swigCPtr, evviria.common.fxcrt.PointF2.getCPtr(point1), evviria.common.fxcrt.PointF2.getCPtr(point2), evviria.common.fxcrt.PointF2.getCPtr(point3));
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool CloseFigure() {
    bool ret = CommonModulePINVOKE.Path_CloseFigure(swigCPtr);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemovePoint(int index) {
    bool ret = CommonModulePINVOKE.Path_RemovePoint(swigCPtr, index);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AppendRect(evviria.common.fxcrt.Rect rect) {
    bool ret = CommonModulePINVOKE.Path_AppendRect(swigCPtr, evviria.common.fxcrt.Rect.getCPtr(rect));
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AppendEllipse(evviria.common.fxcrt.Rect rect) {
    bool ret = CommonModulePINVOKE.Path_AppendEllipse(swigCPtr, evviria.common.fxcrt.Rect.getCPtr(rect));
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Transform(evviria.common.fxcrt.Matrix2D2 matrix) {
    // Returns nothing; any change is made to the native path itself.
    CommonModulePINVOKE.Path_Transform(swigCPtr, evviria.common.fxcrt.Matrix2D2.getCPtr(matrix));
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    CommonModulePINVOKE.Path_Clear(swigCPtr);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
