namespace evviria.pdf.annots {
using System;
using System.Runtime.InteropServices;

using Windows.Foundation.Metadata;

/// <summary>
/// Popup annotation represents popup window used for displaying text of markup annotation.
/// </summary>
[Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
[Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
[Windows.Foundation.Metadata.Version(16777216u)]
[Windows.Foundation.Metadata.Activatable(16777216u)]
[Windows.Foundation.Metadata.Activatable(typeof(IPopupFactory), 16777216u)]
internal sealed partial class Popup2 : IAnnot, IPopupClass {
  /// <summary>
  /// Native handle of the annotation. Every member below passes it unchanged, and getCPtr hands it
  /// to other wrappers.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// True when this wrapper is the owner of the native object. Both public constructors set it; the
  /// internal constructor takes it from the caller.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing handle without copying it. Passing true for a handle that another wrapper
  /// already owns gives that native object two owners.
  /// </summary>
  internal Popup2(IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = cPtr;
    swigCMemOwn = cMemoryOwn;
  }

  internal static IntPtr getCPtr(Popup2 obj) {
    // A null wrapper maps to IntPtr.Zero, so native code receives a zero handle rather than this
    // call failing with NullReferenceException.
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~Popup2() {
    // Runs on the finalizer thread when the wrapper is collected. Dispose is therefore reached
    // from here as well as from explicit calls.
    Dispose();
  }

  /// <summary>
  /// Constructor.
  ///
  /// Initialize annotation without any annot data.
  /// </summary>
  public Popup2() : this(AnnotsModulePINVOKE.new_Popup__SWIG_0(), true) {
  }

  /// <summary>
  /// Constructor.
  ///
  /// Create annotation from an existing annotation.
  /// </summary>
  public Popup2([System.Runtime.InteropServices.In] Annot2 annot) : this(AnnotsModulePINVOKE.new_Popup__SWIG_1(Annot2.getCPtr(annot)), true) {
    // The chained constructor has already stored the returned handle as owned. An error recorded
    // during native construction can only be raised here, after the wrapper exists. Retrieve also
    // clears the pending state.
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Retrieve whether the Popup annotation is in open state when page is initialized for viewing
  /// or not.
  /// </summary>
  public bool GetOpenStatus() {
    // Native errors are not thrown across the boundary; they are recorded as pending and rethrown
    // by the check below. The check must stay directly after the call, or the error is left to
    // surface on a later, unrelated call.
    bool ret = AnnotsModulePINVOKE.Popup_GetOpenStatus(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set the open status of Popup annotation when page is initialized for viewing.
  ///
  /// Parameters:
  /// status  -[In]-  The open status of Popup annotation.
  /// </summary>
  public void SetOpenStatus(bool status) {
    AnnotsModulePINVOKE.Popup_SetOpenStatus(swigCPtr, status);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Check whether current annotation is empty, i.e. doesn't have any annot data.
  ///
  /// Returns:
  /// 'true' means YES, while 'false' means NO.
  /// </summary>
  public bool IsEmpty() {
    // Returns the native result without consulting the pending-exception state, unlike most
    // members here.
    bool ret = AnnotsModulePINVOKE.Annot_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Get the page which current annotation is associated with.
  /// </summary>
  public evviria.pdf.PdfPage GetPage() {
    // The page wrapper is created as owner of its native object, independent of this annotation's
    // own ownership flag.
    evviria.pdf.PdfPage ret = new evviria.pdf.PdfPage(AnnotsModulePINVOKE.Annot_GetPage(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Check whether current annotation is a markup annotation or not.
  ///
  /// Returns:
  /// 'true' means current annotation is a markup annotation, while 'false' means not.
  /// </summary>
  public bool IsMarkup() {
    bool ret = AnnotsModulePINVOKE.Annot_IsMarkup(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the type of current annotation.
  /// </summary>
  public evviria.pdf.annots.AnnotSubtype GetType() {
    // The cast does not validate, so an integer with no AnnotSubtype member is returned as that
    // raw value. This method hides object.GetType, so a call through an object reference still
    // yields the runtime Type.
    evviria.pdf.annots.AnnotSubtype ret = (evviria.pdf.annots.AnnotSubtype)AnnotsModulePINVOKE.Annot_GetType(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the index of current annotation.
  /// </summary>
  public int GetIndex() {
    int ret = AnnotsModulePINVOKE.Annot_GetIndex(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the content of current annotation.
  /// </summary>
  public string GetContent() {
    string ret = AnnotsModulePINVOKE.Annot_GetContent(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set contents for current annotation.
  ///
  /// Parameters:
  /// content  -[In]-  The contents for annotation.
  /// </summary>
  public void SetContent(string content) {
    AnnotsModulePINVOKE.Annot_SetContent(swigCPtr, content);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the modified date and time of current annotation.
  /// </summary>
  public evviria.common.PdfDateTime GetModifiedDateTime() {
    evviria.common.PdfDateTime ret = new evviria.common.PdfDateTime(AnnotsModulePINVOKE.Annot_GetModifiedDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set the modified date and time to current annotation.
  ///
  /// Parameters:
  /// date_time  -[In]-  The modified date and time to be set to current annotation.
  /// </summary>
  public void SetModifiedDateTime(evviria.common.PdfDateTime date_time) {
    AnnotsModulePINVOKE.Annot_SetModifiedDateTime(swigCPtr, evviria.common.PdfDateTime.getCPtr(date_time));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the flags specifying various characteristics of current annotation.
  /// </summary>
  public int GetFlags() {
    int ret = AnnotsModulePINVOKE.Annot_GetFlags(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set flags specifying various characteristics of current annotation.
  ///
  /// Parameters:
  /// flags  -[In]-  The characteristic flags values to be set.
  /// </summary>
  public void SetFlags(int flags) {
    AnnotsModulePINVOKE.Annot_SetFlags(swigCPtr, flags);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the unique name in "NM" entry.
  /// </summary>
  public string GetUniqueID() {
    string ret = AnnotsModulePINVOKE.Annot_GetUniqueID(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set the unique name to "NM" entry of annotation.
  /// </summary>
  public void SetUniqueID(string unique_id) {
    AnnotsModulePINVOKE.Annot_SetUniqueID(swigCPtr, unique_id);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the position on the page of current annotation.
  /// </summary>
  public evviria.common.fxcrt.Rect GetRect() {
    evviria.common.fxcrt.Rect ret = new evviria.common.fxcrt.Rect(AnnotsModulePINVOKE.Annot_GetRect(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Move current annotation to another position on the page.
  ///
  /// Parameters:
  /// rect  -[In]-  The new position of the current annotation.
  /// </summary>
  public bool Move(evviria.common.fxcrt.Rect rect) {
    bool ret = AnnotsModulePINVOKE.Annot_Move(swigCPtr, evviria.common.fxcrt.Rect.getCPtr(rect));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the border attributes of current annotation.
  /// </summary>
  public evviria.pdf.annots.BorderInfo2 GetBorderInfo() {
    evviria.pdf.annots.BorderInfo2 ret = new evviria.pdf.annots.BorderInfo2(AnnotsModulePINVOKE.Annot_GetBorderInfo(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set the border attributes of current annotation.
  ///
  /// Parameters:
  /// border  -[In]-  The border attributes to be set to current annotation.
  /// </summary>
  public void SetBorderInfo(evviria.pdf.annots.BorderInfo2 border) {
    AnnotsModulePINVOKE.Annot_SetBorderInfo(swigCPtr, evviria.pdf.annots.BorderInfo2.getCPtr(border));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get border color of current annotation.
  /// </summary>
  public int GetBorderColor() {
    int ret = AnnotsModulePINVOKE.Annot_GetBorderColor(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set a border color for annotation.
  ///
  /// Parameters:
  /// color  -[In]-  The border color to be set to annotation.
  /// </summary>
  public void SetBorderColor(int color) {
    AnnotsModulePINVOKE.Annot_SetBorderColor(swigCPtr, color);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reset appearance stream for current annotation based on its annotation properties.
  ///
  /// Returns:
  /// 'true' means successful, while 'false' means that something goes wrong.
  /// </summary>
  public bool ResetAppearanceStream() {
    bool ret = AnnotsModulePINVOKE.Annot_ResetAppearanceStream(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the device rectangle according to the given matrix and annotation rectangle.
  /// </summary>
  public evviria.common.fxcrt.DeviceRect GetDeviceRect(evviria.common.fxcrt.Matrix2D2 matrix) {
    evviria.common.fxcrt.DeviceRect ret = new evviria.common.fxcrt.DeviceRect(AnnotsModulePINVOKE.Annot_GetDeviceRect(swigCPtr, evviria.common.fxcrt.Matrix2D2.getCPtr(matrix)), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the core annotation dictionary.
  /// </summary>
  public evviria.pdf.objects.PdfDictionary GetDict() {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetDict(swigCPtr);
    // A zero handle becomes null. The false flag marks the returned wrapper as not the owner;
    // ownership stays on the native side.
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Remove property data from this annotation's dictionary.
  ///
  /// Parameters:
  /// property  -[In]-  The property type to be removed.
  /// </summary>
  public bool RemoveProperty(evviria.pdf.annots.AnnotProperty property) {
    // The enum crosses as its underlying int, so the native side acts on the numeric value.
    // Renumbering AnnotProperty members changes which property is removed.
    bool ret = AnnotsModulePINVOKE.Annot_RemoveProperty(swigCPtr, (int)property);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get optional content of the current annotation.
  /// </summary>
  public evviria.pdf.objects.PdfDictionary GetOptionalContent() {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetOptionalContent(swigCPtr);
    // Same rule as GetDict: a zero handle becomes null, and the wrapper is created without
    // ownership.
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get appearance stream for current annotation according to appearance mode and appearance state.
  ///
  /// Returns:
  /// The appearance stream, or NULL when it doesn't exist.
  /// </summary>
  public evviria.pdf.objects.PdfStream GetAppearanceStream(evviria.pdf.annots.AppearanceMode type, string appearance_state) {
    // type crosses as its int value. A zero handle, meaning no stream exists for that mode and
    // state, becomes null; any stream returned is not owned by the wrapper.
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetAppearanceStream(swigCPtr, (int)type, appearance_state);
    evviria.pdf.objects.PdfStream ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfStream(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
