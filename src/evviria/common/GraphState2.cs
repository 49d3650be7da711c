/*
 * Wraps a native graph state built from line width, join, miter limit, cap, dash phase and a dash
 * array. Each public constructor creates a new native object and takes ownership of it. Dispose
 * deletes the object only while it is owned, then zeroes the pointer so later calls do nothing.
 */
namespace evviria.common {

using System;
using System.Runtime.InteropServices;

internal sealed partial class GraphState2 : global::System.IDisposable, IGraphStateClass {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal GraphState2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(GraphState2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~GraphState2() {
    Dispose();
  }

  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CommonModulePINVOKE.delete_GraphState(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Both enums are passed as ints, and dashes is passed as its native pointer, which is
  /// IntPtr.Zero when dashes is null.
  /// </summary>
  public GraphState2(float line_width, LineJoinStyle line_join, float miter_limit, LineCapStyle line_cap, float dash_phase, evviria.common.fxcrt.DashArray dashes) : this(CommonModulePINVOKE.new_GraphState__SWIG_1(line_width, (int)line_join, miter_limit, (int)line_cap, dash_phase, evviria.common.fxcrt.DashArray.getCPtr(dashes)), true) {
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies another state natively. A null state is passed as IntPtr.Zero, and any native error is
  /// thrown once construction finishes.
  /// </summary>
  public GraphState2(GraphState2 state) : this(CommonModulePINVOKE.new_GraphState__SWIG_2(GraphState2.getCPtr(state)), true) {
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
