namespace evviria.common {

using System;
using System.Runtime.InteropServices;

internal sealed partial class GraphState2 : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal GraphState2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(GraphState2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~GraphState2() {
    Dispose();
  }

  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CommonModulePINVOKE.delete_GraphState(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

}

}
