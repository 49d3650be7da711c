/*
 * Wraps a native form control. Each call goes through InterFormModulePINVOKE with the stored
 * handle, and most calls rethrow any pending native exception. It reads and writes the control's
 * export value, checked state and default checked state, and returns the control's field and
 * index. The copy constructor and GetField produce wrappers that own their handles and free them
 * through Dispose or the finalizer.
 */
namespace evviria.pdf.interform {

using System;
using System.Runtime.InteropServices;

internal sealed partial class Control2 : global::System.IDisposable, IControlClass {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal Control2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(Control2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~Control2() {
    Dispose();
  }

  /// <summary>
  /// Creates a native control from another one and owns the returned handle. A null argument is
  /// passed as a zero handle.
  /// </summary>
  public Control2(Control2 other) : this(InterFormModulePINVOKE.new_Control(Control2.getCPtr(other)), true) {
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    bool ret = InterFormModulePINVOKE.Control_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each call wraps the returned field in a new FormField that owns its handle, so disposing it
  /// leaves this control's handle untouched.
  /// </summary>
  public FormField GetField() {
    FormField ret = new FormField(InterFormModulePINVOKE.Control_GetField(swigCPtr), true);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetIndex() {
    int ret = InterFormModulePINVOKE.Control_GetIndex(swigCPtr);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetExportValue() {
    string ret = InterFormModulePINVOKE.Control_GetExportValue(swigCPtr);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetExportValue(string value) {
    InterFormModulePINVOKE.Control_SetExportValue(swigCPtr, value);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsChecked() {
    bool ret = InterFormModulePINVOKE.Control_IsChecked(swigCPtr);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This sets the current checked state. SetDefaultChecked below writes the separate default state
  /// read by IsDefaultChecked.
  /// </summary>
  public void SetChecked(bool checked_status) {
    InterFormModulePINVOKE.Control_SetChecked(swigCPtr, checked_status);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsDefaultChecked() {
    bool ret = InterFormModulePINVOKE.Control_IsDefaultChecked(swigCPtr);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDefaultChecked(bool checked_status) {
    InterFormModulePINVOKE.Control_SetDefaultChecked(swigCPtr, checked_status);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Deletes the native control only if this wrapper owns it, then zeroes the handle. A later call
  /// then skips the delete, and the lock keeps concurrent calls from both reaching the delete.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          InterFormModulePINVOKE.delete_Control(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

}

}
