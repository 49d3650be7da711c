namespace evviria.pdf.signature {

using System;
using System.Runtime.InteropServices;

internal partial class SignatureCallback : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  protected bool swigCMemOwn;
  private ISignatureCallback derivedObj;

  internal SignatureCallback(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(SignatureCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~SignatureCallback() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SignatureModulePINVOKE.delete_SignatureCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public SignatureCallback(ISignatureCallback callback) : this(SignatureModulePINVOKE.new_SignatureCallback(), true) {
    derivedObj = callback;
  }

}

}
