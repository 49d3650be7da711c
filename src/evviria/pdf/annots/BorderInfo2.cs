using System;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace evviria.pdf.annots
{
using System;

/**
 * Border info of a PDF annotation.
 */
internal sealed partial class BorderInfo2 : IDisposable, IBorderInfoClass {
  private IntPtr swigCPtr;
  private bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether this wrapper is responsible for the native object. The public
  /// constructors always pass true; wrappers over borrowed pointers pass false.
  /// </summary>
  internal BorderInfo2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static IntPtr getCPtr(BorderInfo2 obj) {
    // A null wrapper maps to IntPtr.Zero, so a null argument reaches native code as a null
    // pointer.
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer routes through Dispose so that an undisposed wrapper still releases what it
  /// owns.
  /// </summary>
  ~BorderInfo2() {
    Dispose();
  }

  /**
   * Constructor
   *
   * @param width				[in] The width.
   * @param style				[in] The style.
   * @param intensity			[in] The intensity.
   * @param dash_phase		[in] The dash phase.
   * @param dashes			[in] Array of the dashes, each item signifies length of dash.
   * @exception evviria.common.Exception  Standard exception.
   */
  public BorderInfo2(float width, BorderStyle style, float intensity, float dash_phase, evviria.common.fxcrt.DashArray dashes) : this(AnnotsModulePINVOKE.new_BorderInfo__SWIG_0(width, (int)style, intensity, dash_phase, evviria.common.fxcrt.DashArray.getCPtr(dashes)), true) {
    // Native errors are stored as a pending exception rather than thrown across the boundary, so
    // it is checked right after the call.
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * Constructor
   */
  public BorderInfo2() : this(AnnotsModulePINVOKE.new_BorderInfo__SWIG_1(), true) {
  }

  /**
   * Copy constructor.
   *
   * @param border_info [in] A BorderInfo2 object.
   * @exception evviria.common.Exception Standard exception.
   */
  public BorderInfo2(BorderInfo2 border_info) : this(AnnotsModulePINVOKE.new_BorderInfo__SWIG_2(BorderInfo2.getCPtr(border_info)), true) {
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /**
   * Set the border information.
   *
   * @param width			The width.
   * @param style			The style.
   * @param intensity		The intensity.
   * @param dash_phase	The dash phase.
   * @param dashes		Array of the dashes, each item signifies length of dash.
   * @exception evviria.common.Exception Standard exception.
   */
  public void Set(float width, BorderStyle style, float intensity, float dash_phase, evviria.common.fxcrt.DashArray dashes) {
    // The style travels as its int value, so BorderStyle values must match the native ones.
    AnnotsModulePINVOKE.BorderInfo_Set(swigCPtr, width, (int)style, intensity, dash_phase, evviria.common.fxcrt.DashArray.getCPtr(dashes));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public float width { set { AnnotsModulePINVOKE.BorderInfo_width_set(swigCPtr, value); } get { return AnnotsModulePINVOKE.BorderInfo_width_get(swigCPtr); } } 

  public BorderStyle style { set { AnnotsModulePINVOKE.BorderInfo_style_set(swigCPtr, (int)value); } get { return (BorderStyle)AnnotsModulePINVOKE.BorderInfo_style_get(swigCPtr); } } 

  public float cloud_intensity { set { AnnotsModulePINVOKE.BorderInfo_cloud_intensity_set(swigCPtr, value); } get { return AnnotsModulePINVOKE.BorderInfo_cloud_intensity_get(swigCPtr); } } 

  public float dash_phase { set { AnnotsModulePINVOKE.BorderInfo_dash_phase_set(swigCPtr, value); } get { return AnnotsModulePINVOKE.BorderInfo_dash_phase_get(swigCPtr); } } 

  /// <summary>
  /// The getter wraps with cMemoryOwn false, so the returned DashArray never owns the array; a zero
  /// pointer gives null.
  /// </summary>
  public evviria.common.fxcrt.DashArray dashes { set { AnnotsModulePINVOKE.BorderInfo_dashes_set(swigCPtr, evviria.common.fxcrt.DashArray.getCPtr(value)); } get { IntPtr cPtr = AnnotsModulePINVOKE.BorderInfo_dashes_get(swigCPtr); return (cPtr == IntPtr.Zero) ? null : new evviria.common.fxcrt.DashArray(cPtr, false); } } 

}
}
