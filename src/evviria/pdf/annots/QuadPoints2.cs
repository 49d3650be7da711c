/*
 * Holds a native group of four points and exposes them as properties that read and write the
 * native fields through separate entry points. Instances can be built from four points, empty, or
 * as a copy of another instance; each of these forms creates a new native object and passes
 * ownership true. Point getters instead return wrappers built with ownership false.
 */
using System;

namespace evviria.pdf.annots {
  internal sealed partial class QuadPoints2 : global::System.IDisposable {
    private global::System.IntPtr swigCPtr;
    private bool swigCMemOwn;

    /// <summary>
    /// Adopts a handle without a native call; the public constructors chain here with cMemoryOwn
    /// true.
    /// </summary>
    internal QuadPoints2(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    internal static global::System.IntPtr getCPtr(QuadPoints2 obj) {
      return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
    }

    ~QuadPoints2() {
      Dispose();
    }
    /// <summary>
    /// Each point is converted with PointF2.getCPtr, so a null point is sent as a zero handle; any
    /// native error is rethrown after the wrapper's fields are set.
    /// </summary>
    public QuadPoints2(global::evviria.common.fxcrt.PointF2 first, global::evviria.common.fxcrt.PointF2 second, global::evviria.common.fxcrt.PointF2 third, global::evviria.common.fxcrt.PointF2 fourth) : this(AnnotsModulePINVOKE.new_QuadPoints__SWIG_0(global::evviria.common.fxcrt.PointF2.getCPtr(first), global::evviria.common.fxcrt.PointF2.getCPtr(second), global::evviria.common.fxcrt.PointF2.getCPtr(third), global::evviria.common.fxcrt.PointF2.getCPtr(fourth)), true) {
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public QuadPoints2() : this(AnnotsModulePINVOKE.new_QuadPoints__SWIG_1(), true) {
    }

    /// <summary>
    /// The source is passed by handle to a native constructor, and the new wrapper is created with
    /// ownership true.
    /// </summary>
    public QuadPoints2(QuadPoints2 quad_points) : this(AnnotsModulePINVOKE.new_QuadPoints__SWIG_2(QuadPoints2.getCPtr(quad_points)), true) {
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Replaces all four points in one native call, then checks for a native exception.
    /// </summary>
    public void Set(global::evviria.common.fxcrt.PointF2 first, global::evviria.common.fxcrt.PointF2 second, global::evviria.common.fxcrt.PointF2 third, global::evviria.common.fxcrt.PointF2 fourth) {
      AnnotsModulePINVOKE.QuadPoints_Set(swigCPtr, global::evviria.common.fxcrt.PointF2.getCPtr(first), global::evviria.common.fxcrt.PointF2.getCPtr(second), global::evviria.common.fxcrt.PointF2.getCPtr(third), global::evviria.common.fxcrt.PointF2.getCPtr(fourth));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public global::evviria.common.fxcrt.PointF2 first {
      set {
        // Setters convert value with getCPtr and skip the pending-exception check, unlike Set.
        AnnotsModulePINVOKE.QuadPoints_first_set(swigCPtr, global::evviria.common.fxcrt.PointF2.getCPtr(value));
      } 
      get {
        // A zero handle yields null; otherwise the point is wrapped with ownership false. The same
        // pattern repeats for second, third and fourth.
        global::System.IntPtr cPtr = AnnotsModulePINVOKE.QuadPoints_first_get(swigCPtr);
        global::evviria.common.fxcrt.PointF2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.common.fxcrt.PointF2(cPtr, false);
        return ret;
      } 
    }

    public global::evviria.common.fxcrt.PointF2 second {
      set {
        AnnotsModulePINVOKE.QuadPoints_second_set(swigCPtr, global::evviria.common.fxcrt.PointF2.getCPtr(value));
      } 
      get {
        global::System.IntPtr cPtr = AnnotsModulePINVOKE.QuadPoints_second_get(swigCPtr);
        global::evviria.common.fxcrt.PointF2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.common.fxcrt.PointF2(cPtr, false);
        return ret;
      } 
    }

    public global::evviria.common.fxcrt.PointF2 third {
      set {
        AnnotsModulePINVOKE.QuadPoints_third_set(swigCPtr, global::evviria.common.fxcrt.PointF2.getCPtr(value));
      } 
      get {
        global::System.IntPtr cPtr = AnnotsModulePINVOKE.QuadPoints_third_get(swigCPtr);
        global::evviria.common.fxcrt.PointF2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.common.fxcrt.PointF2(cPtr, false);
        return ret;
      } 
    }

    public global::evviria.common.fxcrt.PointF2 fourth {
      set {
        AnnotsModulePINVOKE.QuadPoints_fourth_set(swigCPtr, global::evviria.common.fxcrt.PointF2.getCPtr(value));
      } 
      get {
        global::System.IntPtr cPtr = AnnotsModulePINVOKE.QuadPoints_fourth_get(swigCPtr);
        global::evviria.common.fxcrt.PointF2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.common.fxcrt.PointF2(cPtr, false);
        return ret;
      } 
    }

  }

}
