/*
 * Connects a managed ISecurityCallback to a native security callback object through SWIG director
 * delegates. The constructor creates the native object, registers delegates for Release and
 * GetSecurityType, and allocates a GCHandle so this wrapper stays alive while native code may call
 * back. When native code calls Release, the call goes to the managed object first and then frees
 * that handle.
 */
using System;
using System.Runtime.InteropServices;

namespace evviria.pdf.security {

internal partial class SecurityCallback : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  protected bool swigCMemOwn;

  internal SecurityCallback(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }
  internal static global::System.IntPtr getCPtr(SecurityCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  public virtual void Release() {
    SecurityModulePINVOKE.SecurityCallback_Release(swigCPtr);
  }

  public virtual EncryptionMethod GetSecurityType() {
    // SwigDerivedClassHasMethod always returns true, so this always makes the first of the two
    // native calls.
    return (EncryptionMethod)(SwigDerivedClassHasMethod("GetSecurityType", swigMethodTypes1) ? SecurityModulePINVOKE.SecurityCallback_GetSecurityTypeSwigExplicitSecurityCallback(swigCPtr) : SecurityModulePINVOKE.SecurityCallback_GetSecurityType(swigCPtr));
  }

  private SwigDelegateSecurityCallback_0 swigDelegate0;
  private SwigDelegateSecurityCallback_1 swigDelegate1;

  private static System.Type[] swigMethodTypes0 = new System.Type[] {  };
  private static System.Type[] swigMethodTypes1 = new System.Type[] {  };

  public SecurityCallback(ISecurityCallback callback) : this(SecurityModulePINVOKE.new_SecurityCallback(), true) {
    SwigDirectorConnect();
    this.derivedObj = callback;
    // The handle keeps this wrapper and its delegates reachable until SwigDirectorRelease frees
    // it.
    this.gch = GCHandle.Alloc(this);
  }

  private void SwigDirectorConnect() {
      // Because the check always returns true, both delegates are always created and passed to
      // director_connect.
      if (SwigDerivedClassHasMethod("Release", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateSecurityCallback_0(SwigDirectorRelease);
      if (SwigDerivedClassHasMethod("GetSecurityType", swigMethodTypes1))
        swigDelegate1 = new SwigDelegateSecurityCallback_1(SwigDirectorGetSecurityType);

    SecurityModulePINVOKE.SecurityCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    return true;
  }

  private void SwigDirectorRelease() {
    this.derivedObj.Release();
    // The handle is freed only after the managed Release has run; from then on the handle no
    // longer keeps this wrapper alive.
    this.gch.Free();
  }
  private int SwigDirectorGetSecurityType() {
    return (int)this.derivedObj.GetSecurityType();
  }
  internal delegate void SwigDelegateSecurityCallback_0();
  internal delegate int SwigDelegateSecurityCallback_1();

  protected GCHandle gch;
  protected ISecurityCallback derivedObj;
}

}
