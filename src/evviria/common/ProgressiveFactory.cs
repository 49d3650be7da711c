/*
 * Wraps a native progressive operation: callers call Continue repeatedly and read each returned
 * State, and GetRateOfProgress reports progress. The only public constructor copies another
 * instance.
 */
namespace evviria.common
{

using System;
using System.Runtime.InteropServices;

internal sealed partial class Progressive2 : IDisposable {
  private IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal Progressive2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static IntPtr getCPtr(Progressive2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~Progressive2() {
    Dispose();
  }

  public Progressive2([In]Progressive2 other) : this(CommonModulePINVOKE.new_Progressive(getCPtr(other)), true) {
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public State Continue() {
    // The native integer is cast to State, and a pending native exception is rethrown.
    State ret = (State)CommonModulePINVOKE.Progressive_Continue(swigCPtr);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetRateOfProgress() {
    // No pending native exception is checked here.
    int ret = CommonModulePINVOKE.Progressive_GetRateOfProgress(swigCPtr);
    return ret;
  }

}

}
