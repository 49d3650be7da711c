/*
 * Wraps a native icon-fit record of five settings (scale way, proportional scaling, horizontal
 * fraction, vertical fraction and fit-bounds) and reads or writes each one through
 * AnnotsModulePINVOKE. All five settings can be given at once through the five-argument
 * constructor or Set, or one at a time through the put_/get_ pairs marked SpecialName. Only the
 * copy constructor checks the pending-exception flag; the setters and getters return or store
 * values with no such check.
 */
namespace evviria.pdf.annots {
using System;

using global::System;
using Windows.Foundation.Metadata;
using global::System.Runtime.CompilerServices;


[global::System.Runtime.CompilerServices.SpecialName]
[MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
[Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
[Version(16777216)]
[Activatable(16777216)]
[Activatable(typeof(evviria.pdf.annots.IIconFitFactory), 16777216)]
internal sealed partial class IconFit2 : global::System.IDisposable, global::evviria.pdf.annots.IIconFitClass {
  /// <summary>
  /// Adopts an existing pointer; the order of the two assignments does not matter because nothing
  /// runs between them.
  /// </summary>
  internal IconFit2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// A null wrapper maps to IntPtr.Zero, which is what the copy constructor sends when given null.
  /// </summary>
  internal static global::System.IntPtr getCPtr(IconFit2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~IconFit2() {
    Dispose();
  }

  public IconFit2() : this(AnnotsModulePINVOKE.new_IconFit__SWIG_0(), true) {
  }

  /// <summary>
  /// type becomes its int value, and both fractions go through as floats with no managed-side range
  /// check.
  /// </summary>
  public IconFit2(evviria.pdf.annots.IconScaleWay type, bool is_proportional_scaling, float horizontal_fraction, float vertical_fraction, bool fit_bounds) : this(AnnotsModulePINVOKE.new_IconFit__SWIG_1((int) type, is_proportional_scaling, horizontal_fraction, vertical_fraction, fit_bounds), true) {
  }

  /// <summary>
  /// Copies another IconFit2 through its pointer, so a null icon_fit sends IntPtr.Zero; the pending
  /// check runs after this instance has stored its pointer.
  /// </summary>
  public IconFit2(evviria.pdf.annots.IconFit2 icon_fit) : this(AnnotsModulePINVOKE.new_IconFit__SWIG_2(IconFit2.getCPtr(icon_fit)), true) {
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(evviria.pdf.annots.IconScaleWay type, bool is_proportional_scaling, float horizontal_fraction, float vertical_fraction, bool fit_bounds) {
    // Overwrites all five settings in one native call, the same set that the five-argument
    // constructor takes.
    AnnotsModulePINVOKE.IconFit_Set(swigCPtr, (int) type, is_proportional_scaling, horizontal_fraction, vertical_fraction, fit_bounds);
  }

  [global::System.Runtime.CompilerServices.SpecialName()]
  public void put_scale_way_type(evviria.pdf.annots.IconScaleWay value) {
    AnnotsModulePINVOKE.IconFit_scale_way_type_set(swigCPtr, (int) value);
  }

  [global::System.Runtime.CompilerServices.SpecialName()]
  public evviria.pdf.annots.IconScaleWay get_scale_way_type() {
    // The int from native code is cast back without validation, so an unknown value gives an
    // unnamed IconScaleWay.
    evviria.pdf.annots.IconScaleWay ret = (evviria.pdf.annots.IconScaleWay) AnnotsModulePINVOKE.IconFit_scale_way_type_get(swigCPtr);
    return ret;
  }

  [global::System.Runtime.CompilerServices.SpecialName()]
  public void put_is_proportional_scaling(bool value) {
    AnnotsModulePINVOKE.IconFit_is_proportional_scaling_set(swigCPtr, value);
  }

  [global::System.Runtime.CompilerServices.SpecialName()]
  public bool get_is_proportional_scaling() {
    bool ret = AnnotsModulePINVOKE.IconFit_is_proportional_scaling_get(swigCPtr);
    return ret;
  }

  [global::System.Runtime.CompilerServices.SpecialName()]
  public void put_horizontal_fraction(float value) {
    AnnotsModulePINVOKE.IconFit_horizontal_fraction_set(swigCPtr, value);
  }

  [global::System.Runtime.CompilerServices.SpecialName()]
  public float get_horizontal_fraction() {
    float ret = AnnotsModulePINVOKE.IconFit_horizontal_fraction_get(swigCPtr);
    return ret;
  }

  [global::System.Runtime.CompilerServices.SpecialName()]
  public void put_vertical_fraction(float value) {
    AnnotsModulePINVOKE.IconFit_vertical_fraction_set(swigCPtr, value);
  }

  [global::System.Runtime.CompilerServices.SpecialName()]
  public float get_vertical_fraction() {
    float ret = AnnotsModulePINVOKE.IconFit_vertical_fraction_get(swigCPtr);
    return ret;
  }

  [global::System.Runtime.CompilerServices.SpecialName()]
  public void put_fit_bounds(bool value) {
    AnnotsModulePINVOKE.IconFit_fit_bounds_set(swigCPtr, value);
  }

  [global::System.Runtime.CompilerServices.SpecialName()]
  public bool get_fit_bounds() {
    bool ret = AnnotsModulePINVOKE.IconFit_fit_bounds_get(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Native address shared by every accessor; getCPtr exposes it to other wrappers.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Set at construction; true for instances made by the public constructors.
  /// </summary>
  private bool swigCMemOwn;
}

}
