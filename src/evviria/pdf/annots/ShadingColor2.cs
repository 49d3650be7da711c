namespace evviria.pdf.annots {
using System;

/// <summary>This class represents two shading colors.</summary>
public sealed partial class ShadingColor2 : System.IDisposable {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal ShadingColor2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    // True only when this wrapper created the native object; every public constructor passes true.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// A null wrapper maps to IntPtr.Zero, which is what the copy constructor passes to native code
  /// for a null argument.
  /// </summary>
  internal static global::System.IntPtr getCPtr(ShadingColor2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~ShadingColor2() {
    // Uses the same release path as an explicit Dispose.
    Dispose();
  }

  /// <summary>Constructor with colors.&lt;br&gt;
  /// </summary>
  /// <param name="firstcolor">a 32-bit integer as argb, corresponding to the first shading color</param>
  /// <param name="secondcolor">a 32-bit integer as argb, corresponding to the second shading color</param>
  /// <returns>None</returns>
  public ShadingColor2(uint firstcolor, uint secondcolor) : this(AnnotsModulePINVOKE.new_ShadingColor__SWIG_0(firstcolor, secondcolor), true) {
  }

  /// <summary>The default constructor.</summary>
  public ShadingColor2() : this(AnnotsModulePINVOKE.new_ShadingColor__SWIG_1(), true) {
  }

  /// <summary>The Copy constructor.&lt;br&gt;
  /// </summary>
  /// <param name="shading_color">The shading color object passed in.</param>
  /// <returns>None.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public ShadingColor2(ShadingColor2 shading_color) : this(AnnotsModulePINVOKE.new_ShadingColor__SWIG_2(ShadingColor2.getCPtr(shading_color)), true) {
    // The native copy reports failures, such as a null source, as a pending exception instead of a
    // return value; rethrow it here or the error is lost and this wrapper keeps whatever pointer
    // came back.
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Settings of shading colors.&lt;br&gt;
  /// </summary>
  /// <param name="firstcolor">a 32-bit integer as argb, corresponding to the first shading color</param>
  /// <param name="secondcolor">a 32-bit integer as argb, corresponding to the second shading color.</param>
  /// <returns>None.</returns>
  public void Set(uint firstcolor, uint secondcolor) {
    AnnotsModulePINVOKE.ShadingColor_Set(swigCPtr, firstcolor, secondcolor);
  }

  /// <summary>
  /// A 32-bit integer as argb, corresponding to the first shading color.
  ///</summary>
  public uint first_color {
    set {
      AnnotsModulePINVOKE.ShadingColor_first_color_set(swigCPtr, value);
    } 
    get {
      uint ret = AnnotsModulePINVOKE.ShadingColor_first_color_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// A 32-bit integer as argb, corresponding to the second shading color.
  ///</summary>
  public uint second_color {
    set {
      AnnotsModulePINVOKE.ShadingColor_second_color_set(swigCPtr, value);
    } 
    get {
      uint ret = AnnotsModulePINVOKE.ShadingColor_second_color_get(swigCPtr);
      return ret;
    } 
  }

}

}
