namespace evviria.pdf.interform {

using System;
using System.Runtime.InteropServices;

internal sealed partial class InterForm : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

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

  public InterForm(evviria.pdf.PdfDocument document) : this(InterFormModulePINVOKE.new_Form__SWIG_0(evviria.pdf.PdfDocument.getCPtr(document)), true) {
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetFieldCount(string filter) {
    int ret = InterFormModulePINVOKE.Form_GetFieldCount(swigCPtr, filter);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FormField GetField(int index, string filter) {
    FormField ret = new FormField(InterFormModulePINVOKE.Form_GetField(swigCPtr, index, filter), true);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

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
