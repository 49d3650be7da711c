namespace evviria.common {

using System;
using System.Runtime.InteropServices;

internal partial class DocEventCallback : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  protected bool swigCMemOwn;
  private IDocEventCallback derivedObj;

  internal DocEventCallback(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(DocEventCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~DocEventCallback() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CommonModulePINVOKE.delete_DocEventCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public DocEventCallback(IDocEventCallback callback) : this(CommonModulePINVOKE.new_DocEventCallback(), true) {
    derivedObj = callback;
  }

}

}
