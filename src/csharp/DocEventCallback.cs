namespace evviria.common {

using System;
using System.Runtime.InteropServices;

internal partial class DocEventCallback : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  protected bool swigCMemOwn;
  private SwigDelegateDocEventCallback_0 swigDelegate0;
  private SwigDelegateDocEventCallback_1 swigDelegate1;
  private global::System.Runtime.InteropServices.GCHandle gch;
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
    SwigDirectorConnect();
    derivedObj = callback;
    gch = global::System.Runtime.InteropServices.GCHandle.Alloc(this);
  }

  // The engine reaches Release and OnDocWillOpen; the other events take a PDFDoc (see README).
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Release", swigMethodTypes0)) swigDelegate0 = new SwigDelegateDocEventCallback_0(SwigDirectorRelease);
    if (SwigDerivedClassHasMethod("OnDocWillOpen", swigMethodTypes1)) swigDelegate1 = new SwigDelegateDocEventCallback_1(SwigDirectorOnDocWillOpen);
    CommonModulePINVOKE.DocEventCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    return true;
  }

  private void SwigDirectorRelease() {
    if (derivedObj != null) {
      derivedObj.Release();
    }
    gch.Free();
  }

  private void SwigDirectorOnDocWillOpen() {
    if (derivedObj == null) {
      return;
    }
    derivedObj.OnDocWillOpen();
  }

  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { };
  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] { };

  internal delegate void SwigDelegateDocEventCallback_0();
  internal delegate void SwigDelegateDocEventCallback_1();

}

}
