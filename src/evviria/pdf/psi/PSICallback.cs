/*
 * Bridges native callbacks to a managed IPSICallback. The public constructor creates a native
 * callback object, registers two delegates with it through PSICallback_director_connect, stores
 * the managed target in derivedObj and pins this wrapper with a GCHandle. Native calls to Release
 * and Refresh then arrive at SwigDirectorRelease and SwigDirectorRefresh, which forward them to
 * derivedObj.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Windows.Foundation.Metadata;

namespace evviria.pdf.psi {

internal partial class PSICallback : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  protected bool swigCMemOwn;

/// <summary>
/// The delegates are kept in fields so they stay reachable for as long as this wrapper does, while
/// native code holds them.
/// </summary>
private SwigDelegatePSICallback_0 swigDelegate0;
private SwigDelegatePSICallback_1 swigDelegate1;
/// <summary>
/// Keeps this wrapper, and through it the delegates and derivedObj, reachable while native code may
/// call back; it is freed only in SwigDirectorRelease.
/// </summary>
private GCHandle gch;
private IPSICallback derivedObj;

  internal PSICallback(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(PSICallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  public virtual void Release() {
    PSIModulePINVOKE.PSICallback_Release(swigCPtr);
  }

  public virtual void Refresh(PSI2 psi, evviria.common.fxcrt.Rect rect) {
    PSIModulePINVOKE.PSICallback_Refresh(swigCPtr, PSI2.getCPtr(psi), evviria.common.fxcrt.Rect.getCPtr(rect));
    if (PSIModulePINVOKE.SWIGPendingException.Pending) throw PSIModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public PSICallback(IPSICallback callback) : this(PSIModulePINVOKE.new_PSICallback(), true) {
  SwigDirectorConnect();
  derivedObj = callback;
  gch = GCHandle.Alloc(this);
  }

  private void SwigDirectorConnect() {
  if (SwigDerivedClassHasMethod("Release", swigMethodTypes0))
    swigDelegate0 = new SwigDelegatePSICallback_0(SwigDirectorRelease);
  if (SwigDerivedClassHasMethod("Refresh", swigMethodTypes1))
    swigDelegate1 = new SwigDelegatePSICallback_1(SwigDirectorRefresh);
  PSIModulePINVOKE.PSICallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  /// <summary>
  /// Always returns true, so SwigDirectorConnect creates both delegates whatever the type list
  /// holds.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    return true;
  }

  /// <summary>
  /// Forwards Release to the managed callback first, then frees the GCHandle so that this wrapper
  /// can be collected.
  /// </summary>
  private void SwigDirectorRelease() {
    derivedObj.Release();
    gch.Free();
  }

  /// <summary>
  /// Wraps the raw psi and rect pointers in new PSI2 and Rect objects, with the Rect marked as not
  /// owning, before forwarding them.
  /// </summary>
  private void SwigDirectorRefresh(global::System.IntPtr psi, global::System.IntPtr rect) {
    derivedObj.Refresh(new PSI2(psi, true), new evviria.common.fxcrt.Rect(rect, false));
  }

  private static Type[] swigMethodTypes0 = new Type[]{  };
  private static Type[] swigMethodTypes1 = new Type[]{ typeof(PSI2), typeof(evviria.common.fxcrt.Rect) };

  internal delegate void SwigDelegatePSICallback_0();
  internal delegate void SwigDelegatePSICallback_1(global::System.IntPtr psi, global::System.IntPtr rect);
}

}
