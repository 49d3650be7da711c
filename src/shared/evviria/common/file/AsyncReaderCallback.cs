namespace evviria.common.file {

using System;
using System.Runtime.InteropServices;

internal partial class AsyncReaderCallback : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  protected bool swigCMemOwn;
  private IAsyncReaderCallback derivedObj;

  internal AsyncReaderCallback(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(AsyncReaderCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~AsyncReaderCallback() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::evviria.common.fxcrt.FXCRTModulePINVOKE.delete_AsyncReaderCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public AsyncReaderCallback(IAsyncReaderCallback callback) : this(global::evviria.common.fxcrt.FXCRTModulePINVOKE.new_AsyncReaderCallback(), true) {
    derivedObj = callback;
  }

}

}
