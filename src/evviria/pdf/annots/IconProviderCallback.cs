/*
 * Bridges a managed IIconProviderCallback implementation to a native icon provider object through
 * P/Invoke. The public constructor creates the native object, registers one delegate per callback
 * with it, and pins this wrapper with a GCHandle. When native code invokes a callback, the
 * matching SwigDirector method turns the integer annotation type and raw pointers into managed
 * types and forwards the call to the stored implementation. The public virtual methods go the
 * other way and call into the native object. The GCHandle stays allocated until native code calls
 * the release callback.
 */
using System;
using System.Runtime.InteropServices;
using evviria.common;
using evviria.common.fxcrt;
using evviria.pdf;
using evviria.pdf.interform;
using evviria.pdf.objects;
using evviria.pdf.annots;
using Type = System.Type;

namespace evviria.pdf.annots {

/** 
 * @brief This interface is responsible for managing stamp annotation icons.
 */
internal partial class IconProviderCallback : IDisposable {
  /// <summary>
  /// Address of the native object that every P/Invoke call in this class passes as its first
  /// argument.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// True when this wrapper owns the native object; the public constructor always sets it to true.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Each delegate field keeps a reference to a delegate handed to native code, so the garbage
  /// collector does not collect the delegate while native code may still call through it.
  /// </summary>
  private SwigDelegateIconProviderCallback_0 swigDelegate0;
  private SwigDelegateIconProviderCallback_1 swigDelegate1;
  private SwigDelegateIconProviderCallback_2 swigDelegate2;
  private SwigDelegateIconProviderCallback_3 swigDelegate3;
  private SwigDelegateIconProviderCallback_4 swigDelegate4;
  private SwigDelegateIconProviderCallback_5 swigDelegate5;
  private SwigDelegateIconProviderCallback_6 swigDelegate6;
  private SwigDelegateIconProviderCallback_7 swigDelegate7;
  private SwigDelegateIconProviderCallback_8 swigDelegate8;
  /// <summary>
  /// Handle allocated on this wrapper in the public constructor so it stays reachable while native
  /// code holds its callbacks; SwigDirectorRelease frees it.
  /// </summary>
  private GCHandle gch;
  /// <summary>
  /// Managed implementation that each SwigDirector method forwards to.
  /// </summary>
  private IIconProviderCallback derivedObj;

  internal IconProviderCallback(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Returns IntPtr.Zero for a null wrapper, so a null object reaches native code as a null
  /// pointer.
  /// </summary>
  internal static IntPtr getCPtr(IconProviderCallback obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  public virtual void Release() {
    AnnotsModulePINVOKE.IconProviderCallback_Release(swigCPtr);
  }

  public virtual string GetProviderID() {
    // SwigDerivedClassHasMethod always returns true, so this method and every other public method
    // below always take the SwigExplicit native entry point rather than the plain one.
    return (SwigDerivedClassHasMethod("GetProviderID", swigMethodTypes1) ? AnnotsModulePINVOKE.IconProviderCallback_GetProviderIDSwigExplicitIconProviderCallback(swigCPtr) : AnnotsModulePINVOKE.IconProviderCallback_GetProviderID(swigCPtr));
  }

  public virtual string GetProviderVersion() {
    return (SwigDerivedClassHasMethod("GetProviderVersion", swigMethodTypes2) ? AnnotsModulePINVOKE.IconProviderCallback_GetProviderVersionSwigExplicitIconProviderCallback(swigCPtr) : AnnotsModulePINVOKE.IconProviderCallback_GetProviderVersion(swigCPtr));
  }

  public virtual bool HasIcon(AnnotSubtype annot_type, string icon_name) {
    return (SwigDerivedClassHasMethod("HasIcon", swigMethodTypes3) ? AnnotsModulePINVOKE.IconProviderCallback_HasIconSwigExplicitIconProviderCallback(swigCPtr, (int)annot_type, icon_name) : AnnotsModulePINVOKE.IconProviderCallback_HasIcon(swigCPtr, (int)annot_type, icon_name));
  }

  public virtual bool CanChangeColor(AnnotSubtype annot_type, string icon_name) {
    return (SwigDerivedClassHasMethod("CanChangeColor", swigMethodTypes4) ? AnnotsModulePINVOKE.IconProviderCallback_CanChangeColorSwigExplicitIconProviderCallback(swigCPtr, (int)annot_type, icon_name) : AnnotsModulePINVOKE.IconProviderCallback_CanChangeColor(swigCPtr, (int)annot_type, icon_name));
  }

  public virtual evviria.pdf.PdfPage GetIcon(AnnotSubtype annot_type, string icon_name, uint color) {
    // The returned native page is wrapped with ownership set to true, so the new PdfPage wrapper
    // is responsible for that native page.
    evviria.pdf.PdfPage ret = new evviria.pdf.PdfPage((SwigDerivedClassHasMethod("GetIcon", swigMethodTypes5) ? AnnotsModulePINVOKE.IconProviderCallback_GetIconSwigExplicitIconProviderCallback(swigCPtr, (int)annot_type, icon_name, color) : AnnotsModulePINVOKE.IconProviderCallback_GetIcon(swigCPtr, (int)annot_type, icon_name, color)), true);
    return ret;
  }

  public virtual bool GetShadingColor(AnnotSubtype annot_type, string icon_name, int referenced_color, int shading_index, ShadingColor2 out_shading_color) {
    bool ret = (SwigDerivedClassHasMethod("GetShadingColor", swigMethodTypes6) ? AnnotsModulePINVOKE.IconProviderCallback_GetShadingColorSwigExplicitIconProviderCallback(swigCPtr, (int)annot_type, icon_name, referenced_color, shading_index, ShadingColor2.getCPtr(out_shading_color)) : AnnotsModulePINVOKE.IconProviderCallback_GetShadingColor(swigCPtr, (int)annot_type, icon_name, referenced_color, shading_index, ShadingColor2.getCPtr(out_shading_color)));
    // The native call can record an exception instead of throwing across the boundary, and it is
    // rethrown here before the result is returned.
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual float GetDisplayWidth(AnnotSubtype annot_type, string icon_name) {
    return (SwigDerivedClassHasMethod("GetDisplayWidth", swigMethodTypes7) ? AnnotsModulePINVOKE.IconProviderCallback_GetDisplayWidthSwigExplicitIconProviderCallback(swigCPtr, (int)annot_type, icon_name) : AnnotsModulePINVOKE.IconProviderCallback_GetDisplayWidth(swigCPtr, (int)annot_type, icon_name));
  }

  public virtual float GetDisplayHeight(AnnotSubtype annot_type, string icon_name) {
    return (SwigDerivedClassHasMethod("GetDisplayHeight", swigMethodTypes8) ? AnnotsModulePINVOKE.IconProviderCallback_GetDisplayHeightSwigExplicitIconProviderCallback(swigCPtr, (int)annot_type, icon_name) : AnnotsModulePINVOKE.IconProviderCallback_GetDisplayHeight(swigCPtr, (int)annot_type, icon_name));
  }

/// <summary>
/// This is the constructor for the custom class to inherit from this class.
/// </summary>
/// <param name="callback">Please refer to IIconProviderCallback.</param>
  public IconProviderCallback(IIconProviderCallback callback) : this(AnnotsModulePINVOKE.new_IconProviderCallback(), true) {
    // The chained constructor has already created the native object, so swigCPtr is valid when the
    // delegates are connected here.
    SwigDirectorConnect();
    this.derivedObj = callback;
    // A normal GCHandle on this wrapper keeps it reachable even when no managed code references
    // it, until SwigDirectorRelease frees the handle.
    this.gch = GCHandle.Alloc(this);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Release", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIconProviderCallback_0(SwigDirectorRelease);
    if (SwigDerivedClassHasMethod("GetProviderID", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIconProviderCallback_1(SwigDirectorGetProviderID);
    if (SwigDerivedClassHasMethod("GetProviderVersion", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateIconProviderCallback_2(SwigDirectorGetProviderVersion);
    if (SwigDerivedClassHasMethod("HasIcon", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateIconProviderCallback_3(SwigDirectorHasIcon);
    if (SwigDerivedClassHasMethod("CanChangeColor", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateIconProviderCallback_4(SwigDirectorCanChangeColor);
    if (SwigDerivedClassHasMethod("GetIcon", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateIconProviderCallback_5(SwigDirectorGetIcon);
    if (SwigDerivedClassHasMethod("GetShadingColor", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateIconProviderCallback_6(SwigDirectorGetShadingColor);
    if (SwigDerivedClassHasMethod("GetDisplayWidth", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateIconProviderCallback_7(SwigDirectorGetDisplayWidth);
    if (SwigDerivedClassHasMethod("GetDisplayHeight", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateIconProviderCallback_8(SwigDirectorGetDisplayHeight);
    // All nine delegates are passed in one call in the fixed order 0 to 8. The native side maps
    // each position to one callback, so this order must match the delegate numbering.
    AnnotsModulePINVOKE.IconProviderCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8);
  }

  /// <summary>
  /// Ignores its arguments and always returns true. As a result, every delegate is created and
  /// every public method uses the SwigExplicit path.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return true;
  }

  /// <summary>
  /// Native-side signatures of the callbacks. Enums travel as int and objects as IntPtr, and the
  /// SwigDirector methods below convert them.
  /// </summary>
  internal delegate void SwigDelegateIconProviderCallback_0();
  internal delegate string SwigDelegateIconProviderCallback_1();
  internal delegate string SwigDelegateIconProviderCallback_2();
  internal delegate bool SwigDelegateIconProviderCallback_3(int annot_type, string icon_name);
  internal delegate bool SwigDelegateIconProviderCallback_4(int annot_type, string icon_name);
  internal delegate IntPtr SwigDelegateIconProviderCallback_5(int annot_type, string icon_name, uint color);
  internal delegate bool SwigDelegateIconProviderCallback_6(int annot_type, string icon_name, int referenced_color, int shading_index, IntPtr out_shading_color);
  internal delegate float SwigDelegateIconProviderCallback_7(int annot_type, string icon_name);
  internal delegate float SwigDelegateIconProviderCallback_8(int annot_type, string icon_name);

  /// <summary>
  /// Parameter type lists for each method name, passed to SwigDerivedClassHasMethod, which does not
  /// read them.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(AnnotSubtype), typeof(string) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(AnnotSubtype), typeof(string) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(AnnotSubtype), typeof(string), typeof(uint) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(AnnotSubtype), typeof(string), typeof(int), typeof(int), typeof(ShadingColor2) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(AnnotSubtype), typeof(string) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(AnnotSubtype), typeof(string) };

  /// <summary>
  /// Native code calls this when it releases the provider. The implementation releases first, and
  /// then the handle is freed, so the handle no longer keeps this wrapper alive.
  /// </summary>
  private void SwigDirectorRelease() {
    derivedObj.Release();
    gch.Free();
  }

  private string SwigDirectorGetProviderID() {
    return derivedObj.GetProviderID();
  }

  private string SwigDirectorGetProviderVersion() {
    return derivedObj.GetProviderVersion();
  }

  private bool SwigDirectorHasIcon(int annot_type, string icon_name) {
    // The native int is cast to AnnotType before forwarding, while the public HasIcon takes
    // AnnotSubtype. Each director method that takes an annotation type uses this same cast.
    return derivedObj.HasIcon((evviria.pdf.annots.AnnotType)annot_type, icon_name);
  }

  private bool SwigDirectorCanChangeColor(int annot_type, string icon_name) {
    return derivedObj.CanChangeColor((evviria.pdf.annots.AnnotType)annot_type, icon_name);
  }

  private IntPtr SwigDirectorGetIcon(int annot_type, string icon_name, uint color) {
    // A null page from the implementation becomes IntPtr.Zero through getCPtr.
    return evviria.pdf.PdfPage.getCPtr(derivedObj.GetIcon((evviria.pdf.annots.AnnotType)annot_type, icon_name, color));
  }

  private bool SwigDirectorGetShadingColor(int annot_type, string icon_name, int referenced_color, int shading_index, IntPtr out_shading_color) {
    // The native output pointer is wrapped without ownership (false), so the implementation fills
    // in native memory that the native caller still owns.
    return derivedObj.GetShadingColor((evviria.pdf.annots.AnnotType)annot_type, icon_name, referenced_color, shading_index, new ShadingColor2(out_shading_color, false));
  }

  private float SwigDirectorGetDisplayWidth(int annot_type, string icon_name) {
    return derivedObj.GetDisplayWidth((evviria.pdf.annots.AnnotType)annot_type, icon_name);
  }

  private float SwigDirectorGetDisplayHeight(int annot_type, string icon_name) {
    return derivedObj.GetDisplayHeight((evviria.pdf.annots.AnnotType)annot_type, icon_name);
  }

}

}
