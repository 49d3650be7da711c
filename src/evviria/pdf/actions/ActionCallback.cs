/*
 * Lets managed code receive Release from the native action callback. The constructor creates the
 * native object, registers one delegate with it, and roots this wrapper in a GCHandle until native
 * code calls Release.
 */
namespace evviria.pdf.actions {

using System;
using System.Runtime.InteropServices;

internal partial class ActionCallback : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  protected bool swigCMemOwn;
  private SwigDelegateActionCallback_0 swigDelegate0;
  /// <summary>
  /// Rooting handle allocated by the constructor and freed only in SwigDirectorRelease.
  /// </summary>
  private global::System.Runtime.InteropServices.GCHandle gch;
  private IActionCallback derivedObj;

  internal ActionCallback(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(ActionCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~ActionCallback() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_ActionCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// derivedObj is set after connecting. It may be null, which SwigDirectorRelease allows.
  /// </summary>
  public ActionCallback(IActionCallback callback) : this(ActionsModulePINVOKE.new_ActionCallback(), true) {
    SwigDirectorConnect();
    derivedObj = callback;
    gch = global::System.Runtime.InteropServices.GCHandle.Alloc(this);
  }

  // The engine reaches Release; it runs no JavaScript, and the other members take a PDFDoc (see README).
  private void SwigDirectorConnect() {
    // SwigDerivedClassHasMethod always returns true, so the delegate is always created before it
    // is passed to director_connect.
    if (SwigDerivedClassHasMethod("Release", swigMethodTypes0)) swigDelegate0 = new SwigDelegateActionCallback_0(SwigDirectorRelease);
    ActionsModulePINVOKE.ActionCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    return true;
  }

  /// <summary>
  /// A null callback is skipped, but the handle is freed either way, so Release still lets the
  /// wrapper be collected.
  /// </summary>
  private void SwigDirectorRelease() {
    if (derivedObj != null) {
      derivedObj.Release();
    }
    gch.Free();
  }

  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { };

  internal delegate void SwigDelegateActionCallback_0();

}

}
