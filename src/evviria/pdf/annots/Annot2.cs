/*
 * Wraps a native annotation object in a managed class: every method passes the stored native
 * handle to an AnnotsModulePINVOKE entry point, and most then check for a pending native exception
 * and rethrow it in managed code. Results come back in two forms. Pages, dates, rectangles,
 * matrices and border info get new wrappers that own their native handle. The dictionary,
 * optional-content and appearance-stream getters return either null or a wrapper that does not own
 * its handle. The handle and ownership flag are set once by the internal constructor, and getCPtr
 * reads the handle when this annotation is passed to other native calls.
 */
namespace evviria.pdf.annots {
using System;
using System.Runtime.InteropServices;

internal sealed partial class Annot2 : global::System.IDisposable, IAnnot, IAnnotClass {
  /// <summary>
  /// Builds a native annotation from a page and an annotation dictionary. getCPtr turns a null
  /// argument into a zero handle, and the wrapper created through the internal constructor owns the
  /// result, so disposing it frees the native object.
  /// </summary>
  public Annot2([In] evviria.pdf.PdfPage page, [In] evviria.pdf.objects.PdfDictionary annot_dict) : this(AnnotsModulePINVOKE.new_Annot__SWIG_0(evviria.pdf.PdfPage.getCPtr(page), evviria.pdf.objects.PdfDictionary.getCPtr(annot_dict)), true) {
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native annotation from an existing one through a separate native constructor.
  /// This wrapper owns the returned handle; a null argument is passed as a zero handle.
  /// </summary>
  public Annot2([In] Annot2 annot) : this(AnnotsModulePINVOKE.new_Annot__SWIG_1(Annot2.getCPtr(annot)), true) {
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a native annotation from no arguments and takes ownership of the returned handle.
  /// </summary>
  public Annot2() : this(AnnotsModulePINVOKE.new_Annot__SWIG_2(), true) {
  }

  public bool IsEmpty() {
    return AnnotsModulePINVOKE.Annot_IsEmpty(swigCPtr);
  }

  /// <summary>
  /// Each call returns a separate PdfPage wrapper that owns its returned handle, so disposing one
  /// page object does not affect this annotation's handle.
  /// </summary>
  public evviria.pdf.PdfPage GetPage() {
    evviria.pdf.PdfPage ret = new evviria.pdf.PdfPage(AnnotsModulePINVOKE.Annot_GetPage(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsMarkup() {
    bool ret = AnnotsModulePINVOKE.Annot_IsMarkup(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This has the same signature as object.GetType, so it hides that method: a call through an
  /// Annot2 reference returns the subtype, while a call through object still returns the runtime
  /// Type. The native int is cast without a range check, so a value with no named AnnotSubtype
  /// member still comes back as that enum type.
  /// </summary>
  public AnnotSubtype GetType() {
    int ret = AnnotsModulePINVOKE.Annot_GetType(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return (AnnotSubtype)ret;
  }

  public int GetIndex() {
    int ret = AnnotsModulePINVOKE.Annot_GetIndex(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetContent() {
    return AnnotsModulePINVOKE.Annot_GetContent(swigCPtr);
  }

  public void SetContent(string content) {
    AnnotsModulePINVOKE.Annot_SetContent(swigCPtr, content);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public evviria.common.PdfDateTime GetModifiedDateTime() {
    evviria.common.PdfDateTime ret = new evviria.common.PdfDateTime(AnnotsModulePINVOKE.Annot_GetModifiedDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetModifiedDateTime(evviria.common.PdfDateTime date_time) {
    AnnotsModulePINVOKE.Annot_SetModifiedDateTime(swigCPtr, evviria.common.PdfDateTime.getCPtr(date_time));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetFlags() {
    return AnnotsModulePINVOKE.Annot_GetFlags(swigCPtr);
  }

  public void SetFlags(int flags) {
    AnnotsModulePINVOKE.Annot_SetFlags(swigCPtr, flags);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetUniqueID() {
    return AnnotsModulePINVOKE.Annot_GetUniqueID(swigCPtr);
  }

  public void SetUniqueID(string unique_id) {
    AnnotsModulePINVOKE.Annot_SetUniqueID(swigCPtr, unique_id);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public evviria.common.fxcrt.Rect GetRect() {
    evviria.common.fxcrt.Rect ret = new evviria.common.fxcrt.Rect(AnnotsModulePINVOKE.Annot_GetRect(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The page's display matrix goes in by handle, and the native result is wrapped in a new matrix
  /// object that owns its handle.
  /// </summary>
  public evviria.common.fxcrt.Matrix2D2 GetDisplayMatrix(evviria.common.fxcrt.Matrix2D2 page_display_matrix) {
    evviria.common.fxcrt.Matrix2D2 ret = new evviria.common.fxcrt.Matrix2D2(AnnotsModulePINVOKE.Annot_GetDisplayMatrix(swigCPtr, evviria.common.fxcrt.Matrix2D2.getCPtr(page_display_matrix)), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned flag is the native call's result, passed back unchanged once the
  /// pending-exception check has run.
  /// </summary>
  public bool Move(evviria.common.fxcrt.Rect rect) {
    bool ret = AnnotsModulePINVOKE.Annot_Move(swigCPtr, evviria.common.fxcrt.Rect.getCPtr(rect));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BorderInfo2 GetBorderInfo() {
    BorderInfo2 ret = new BorderInfo2(AnnotsModulePINVOKE.Annot_GetBorderInfo(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBorderInfo(BorderInfo2 border) {
    AnnotsModulePINVOKE.Annot_SetBorderInfo(swigCPtr, BorderInfo2.getCPtr(border));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetBorderColor() {
    return AnnotsModulePINVOKE.Annot_GetBorderColor(swigCPtr);
  }

  public void SetBorderColor(int color) {
    AnnotsModulePINVOKE.Annot_SetBorderColor(swigCPtr, color);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ResetAppearanceStream() {
    bool ret = AnnotsModulePINVOKE.Annot_ResetAppearanceStream(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.common.fxcrt.DeviceRect GetDeviceRect(evviria.common.fxcrt.Matrix2D2 matrix) {
    evviria.common.fxcrt.DeviceRect ret = new evviria.common.fxcrt.DeviceRect(AnnotsModulePINVOKE.Annot_GetDeviceRect(swigCPtr, evviria.common.fxcrt.Matrix2D2.getCPtr(matrix)), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero handle becomes null. Otherwise the wrapper is built with ownership false, so disposing
  /// the returned dictionary never deletes the native object.
  /// </summary>
  public evviria.pdf.objects.PdfDictionary GetDict() {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetDict(swigCPtr);
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is passed to native code as its int value.
  /// </summary>
  public bool RemoveProperty(AnnotProperty property) {
    bool ret = AnnotsModulePINVOKE.Annot_RemoveProperty(swigCPtr, (int)property);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same null-or-non-owning pattern as GetDict: a zero handle means no optional-content
  /// dictionary, and the wrapper never frees the native object.
  /// </summary>
  public evviria.pdf.objects.PdfDictionary GetOptionalContent() {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetOptionalContent(swigCPtr);
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The appearance mode is passed as an int together with the state string. A zero handle yields
  /// null; otherwise the stream wrapper does not own its handle.
  /// </summary>
  public evviria.pdf.objects.PdfStream GetAppearanceStream(AppearanceMode type, string appearance_state) {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetAppearanceStream(swigCPtr, (int)type, appearance_state);
    evviria.pdf.objects.PdfStream ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfStream(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native handle used by every call above; getCPtr exposes it to other wrappers. The flag records
  /// whether this wrapper is responsible for freeing the handle.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  /// <summary>
  /// Stores the handle and ownership flag without any native call. The public constructors pass
  /// true here; the non-owning wrappers elsewhere in this file come from the other classes'
  /// equivalent constructors with false.
  /// </summary>
  internal Annot2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native entry points receive a zero pointer instead of
  /// this method throwing.
  /// </summary>
  internal static global::System.IntPtr getCPtr(Annot2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer routes cleanup through Dispose, so an undisposed owning wrapper still reaches
  /// the same release path when collected.
  /// </summary>
  ~Annot2() {
    Dispose();
  }
}

}
