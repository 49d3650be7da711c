/*
 * Wraps a native form object tied to a PDF document, covering field counting and lookup, reset,
 * XML export and import, per-page field handling and an appearance-construction flag. Each call
 * forwards the stored native pointer. Most calls then check the module's pending-exception slot
 * and rethrow any error raised during the native call, so failures surface as managed exceptions
 * and not only as return values.
 */
namespace evviria.pdf.interform {

using System;
using System.Runtime.InteropServices;

internal sealed partial class InterForm : global::System.IDisposable, IFormClass {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer; cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  internal InterForm(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(InterForm obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~InterForm() {
    Dispose();
  }

  /// <summary>
  /// A null document passes IntPtr.Zero to the native constructor; the new native form is owned by
  /// this wrapper.
  /// </summary>
  public InterForm(evviria.pdf.PdfDocument document) : this(InterFormModulePINVOKE.new_Form__SWIG_0(evviria.pdf.PdfDocument.getCPtr(document)), true) {
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetFieldCount(string filter) {
    int ret = InterFormModulePINVOKE.Form_GetFieldCount(swigCPtr, filter);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The field wrapper is created with the ownership flag set, and each call returns a new wrapper.
  /// </summary>
  public FormField GetField(int index, string filter) {
    FormField ret = new FormField(InterFormModulePINVOKE.Form_GetField(swigCPtr, index, filter), true);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No pending-exception check follows this call, so a native error is not rethrown here.
  /// </summary>
  public bool IsEmpty() {
    bool ret = InterFormModulePINVOKE.Form_IsEmpty(swigCPtr);
    return ret;
  }

  public bool Reset() {
    bool ret = InterFormModulePINVOKE.Form_Reset(swigCPtr);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ExportToXML(string file_path) {
    bool ret = InterFormModulePINVOKE.Form_ExportToXML(swigCPtr, file_path);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ImportFromXML(string file_path) {
    bool ret = InterFormModulePINVOKE.Form_ImportFromXML(swigCPtr, file_path);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void FixPageFields(int page_index) {
    InterFormModulePINVOKE.Form_FixPageFields(swigCPtr, page_index);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool NeedConstructAppearances() {
    bool ret = InterFormModulePINVOKE.Form_NeedConstructAppearances(swigCPtr);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetConstructAppearances(bool need_construct) {
    InterFormModulePINVOKE.Form_SetConstructAppearances(swigCPtr, need_construct);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Deletes the native form only when owned, then zeroes the pointer so the finalizer and repeated
  /// calls skip deletion. Finalization is suppressed afterwards.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          InterFormModulePINVOKE.delete_Form(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

}

}
