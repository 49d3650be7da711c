/*
 * Holds a native default-appearance record of flags, font, text size and text color behind a
 * pointer. It exposes the record through constructors, a combined Set call and per-field
 * properties that read or write each native field directly.
 */
namespace evviria.pdf.annots {
using evviria.common;

using System;

/** 
 * @brief Default appearance settings: flags, font, text size and text color.
 */
internal sealed partial class DefaultAppearance2 : global::System.IDisposable, IDefaultAppearanceClass {
  private IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal DefaultAppearance2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static IntPtr getCPtr(DefaultAppearance2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }
  ~DefaultAppearance2() {
    Dispose();
  }

  /// <summary>
  /// The font travels by pointer, so a null font reaches the native constructor as a zero pointer;
  /// errors raised there surface through the check below.
  /// </summary>
  public DefaultAppearance2(int flags, evviria.common.Font2 font, float text_size, int text_color) : this(AnnotsModulePINVOKE.new_DefaultAppearance__SWIG_0(flags, evviria.common.Font2.getCPtr(font), text_size, text_color), true) {
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public DefaultAppearance2() : this(AnnotsModulePINVOKE.new_DefaultAppearance__SWIG_1(), true) {
  }

  /// <summary>
  /// Builds a new native object from another instance's pointer, and this wrapper owns the result.
  /// </summary>
  public DefaultAppearance2(DefaultAppearance2 default_appearance) : this(AnnotsModulePINVOKE.new_DefaultAppearance__SWIG_2(DefaultAppearance2.getCPtr(default_appearance)), true) {
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes all four fields in one native call and checks for a pending native error afterwards,
  /// which the property setters do not.
  /// </summary>
  public void Set(int flags, evviria.common.Font2 font, float text_size, int text_color) {
    AnnotsModulePINVOKE.DefaultAppearance_Set(swigCPtr, flags, evviria.common.Font2.getCPtr(font), text_size, text_color);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int flags {
    set {
      AnnotsModulePINVOKE.DefaultAppearance_flags_set(swigCPtr, value);
    } 
    get {
      int ret = AnnotsModulePINVOKE.DefaultAppearance_flags_get(swigCPtr);
      return ret;
    } 
  }

  public evviria.common.Font2 font {
    set {
      AnnotsModulePINVOKE.DefaultAppearance_font_set(swigCPtr, evviria.common.Font2.getCPtr(value));
    } 
    get {
      // A zero native pointer becomes null; otherwise the Font2 wrapper is created without
      // ownership, so the font memory stays with the native side.
      IntPtr cPtr = AnnotsModulePINVOKE.DefaultAppearance_font_get(swigCPtr);
      evviria.common.Font2 ret = (cPtr == IntPtr.Zero) ? null : new evviria.common.Font2(cPtr, false);
      return ret;
    } 
  }

  public float text_size {
    set {
      AnnotsModulePINVOKE.DefaultAppearance_text_size_set(swigCPtr, value);
    } 
    get {
      float ret = AnnotsModulePINVOKE.DefaultAppearance_text_size_get(swigCPtr);
      return ret;
    } 
  }

  public int text_color {
    set {
      AnnotsModulePINVOKE.DefaultAppearance_text_color_set(swigCPtr, value);
    } 
    get {
      int ret = AnnotsModulePINVOKE.DefaultAppearance_text_color_get(swigCPtr);
      return ret;
    } 
  }

}

}
