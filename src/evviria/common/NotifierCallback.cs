/*
 * Bridges a managed INotifierCallback to a native notifier object. The constructor creates the
 * native object, registers two delegates with it and pins the wrapper with a GCHandle. When native
 * code calls back, the delegates forward to the stored callback, and the Release path also frees
 * the handle.
 */
namespace evviria.common
{

using System;
using System.Runtime.InteropServices;

internal partial class NotifierCallback : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  protected bool swigCMemOwn;
  private SwigDelegateNotifierCallback_0 swigDelegate0;
  private SwigDelegateNotifierCallback_1 swigDelegate1;
  /// <summary>
  /// Keeps this wrapper and its delegates from being collected while native code holds the delegate
  /// pointers; it is freed in SwigDirectorRelease.
  /// </summary>
  private global::System.Runtime.InteropServices.GCHandle gch;
  private INotifierCallback derivedObj;

  internal NotifierCallback(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(NotifierCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  virtual public void Release() {
    CommonModulePINVOKE.NotifierCallback_Release(swigCPtr);
  }

  virtual public void OnOutOfMemory() {
    CommonModulePINVOKE.NotifierCallback_OnOutOfMemory(swigCPtr);
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Release", swigMethodTypes0)) swigDelegate0 = new SwigDelegateNotifierCallback_0(SwigDirectorRelease);
    if (SwigDerivedClassHasMethod("OnOutOfMemory", swigMethodTypes1)) swigDelegate1 = new SwigDelegateNotifierCallback_1(SwigDirectorOnOutOfMemory);
    CommonModulePINVOKE.NotifierCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    // Always returns true, so both delegates are always created and connected.
    return true;
  }

  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { };
  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] { };

  internal delegate void SwigDelegateNotifierCallback_0();
  internal delegate void SwigDelegateNotifierCallback_1();

  private void SwigDirectorRelease() {
    derivedObj.Release();
// Freeing the handle after the callback's Release unpins the wrapper so it can be collected.
gch.Free();  }
      
  private void SwigDirectorOnOutOfMemory() {
    derivedObj.OnOutOfMemory();
  }
      

  public NotifierCallback(INotifierCallback callback) : this(CommonModulePINVOKE.new_NotifierCallback(), true) {
    // Connecting before derivedObj is set works because the delegates read derivedObj only when
    // native code invokes them.
    SwigDirectorConnect();
    derivedObj = callback;
    gch = global::System.Runtime.InteropServices.GCHandle.Alloc(this);
  }

}

}
