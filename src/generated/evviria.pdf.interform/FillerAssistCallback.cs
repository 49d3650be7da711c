namespace evviria.pdf.interform {

using System;
using System.Runtime.InteropServices;

internal partial class FillerAssistCallback : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  protected bool swigCMemOwn;
  private IFillerAssistCallback derivedObj;

  internal FillerAssistCallback(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(FillerAssistCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~FillerAssistCallback() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          InterFormModulePINVOKE.delete_FillerAssistCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public FillerAssistCallback(IFillerAssistCallback callback) : this(InterFormModulePINVOKE.new_FillerAssistCallback(), true) {
    derivedObj = callback;
  }

}

}
