/*
 * Bridges a host IDRMSecurityCallback to native DRM security callbacks. The public constructor
 * creates an owned native callback, binds eight delegates in connect order, and pins itself with a
 * GCHandle until the engine calls Release. Each query receives only the sub-filter string, which
 * is forwarded to the host with a null first argument. Enum results are cast to int for the native
 * side.
 */
namespace evviria.pdf.security {

using System;
using System.Runtime.InteropServices;

internal class DRMSecurityCallback : global::evviria.pdf.security.SecurityCallback {
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Kept in fields so the delegates remain reachable while native code holds their function
  /// pointers.
  /// </summary>
  private SwigDelegateDRMSecurityCallback_0 swigDelegate0;
  private SwigDelegateDRMSecurityCallback_1 swigDelegate1;
  private SwigDelegateDRMSecurityCallback_2 swigDelegate2;
  private SwigDelegateDRMSecurityCallback_3 swigDelegate3;
  private SwigDelegateDRMSecurityCallback_4 swigDelegate4;
  private SwigDelegateDRMSecurityCallback_5 swigDelegate5;
  private SwigDelegateDRMSecurityCallback_6 swigDelegate6;
  private SwigDelegateDRMSecurityCallback_7 swigDelegate7;

  /// <summary>
  /// The base class receives the upcast pointer, and swigCPtr keeps the derived one for director
  /// connect.
  /// </summary>
  internal DRMSecurityCallback(global::System.IntPtr cPtr, bool cMemoryOwn) : base(SecurityModulePINVOKE.DRMSecurityCallback_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(DRMSecurityCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Connect runs before derivedObj is set. The GCHandle keeps this wrapper alive even though
  /// nothing else references it.
  /// </summary>
  public DRMSecurityCallback(global::evviria.pdf.security.IDRMSecurityCallback callback) : this(SecurityModulePINVOKE.new_DRMSecurityCallback(), true) {
    SwigDirectorConnect();
    derivedObj = callback;
    gch = GCHandle.Alloc(this);
  }

  private void SwigDirectorConnect() {
    swigDelegate0 = new SwigDelegateDRMSecurityCallback_0(SwigDirectorRelease);
    swigDelegate1 = new SwigDelegateDRMSecurityCallback_1(SwigDirectorGetSecurityType);
    swigDelegate2 = new SwigDelegateDRMSecurityCallback_2(SwigDirectorIsOwner);
    swigDelegate3 = new SwigDelegateDRMSecurityCallback_3(SwigDirectorGetUserPermissions);
    swigDelegate4 = new SwigDelegateDRMSecurityCallback_4(SwigDirectorGetCipherType);
    swigDelegate5 = new SwigDelegateDRMSecurityCallback_5(SwigDirectorGetKeyLength);
    swigDelegate6 = new SwigDelegateDRMSecurityCallback_6(SwigDirectorGetFileID);
    swigDelegate7 = new SwigDelegateDRMSecurityCallback_7(SwigDirectorGetInitialKey);
    SecurityModulePINVOKE.DRMSecurityCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7);
  }

  // The document being opened has no Windows Runtime PDFDoc object here: the host gets null.
  private global::evviria.pdf.security.IDRMSecurityCallback SwigHost() {
    return (global::evviria.pdf.security.IDRMSecurityCallback)derivedObj;
  }

  /// <summary>
  /// Calls the host's Release, then frees the GCHandle and unpins this wrapper, so the engine must
  /// not call back afterwards.
  /// </summary>
  private void SwigDirectorRelease() {
    derivedObj.Release();
    gch.Free();
  }

  private int SwigDirectorGetSecurityType() {
    return (int)derivedObj.GetSecurityType();
  }

  private bool SwigDirectorIsOwner(string sub_filter) {
    return SwigHost().IsOwner(null, sub_filter);
  }

  private int SwigDirectorGetUserPermissions(string sub_filter) {
    return SwigHost().GetUserPermissions(null, sub_filter);
  }

  /// <summary>
  /// The host's cipher type is cast to its integer value for the native side.
  /// </summary>
  private int SwigDirectorGetCipherType(string sub_filter) {
    return (int)SwigHost().GetCipherType(null, sub_filter);
  }

  private int SwigDirectorGetKeyLength(string sub_filter) {
    return SwigHost().GetKeyLength(null, sub_filter);
  }

  /// <summary>
  /// The returned string goes back as UTF-16 under the delegate's LPWStr return attribute.
  /// </summary>
  private string SwigDirectorGetFileID(string sub_filter) {
    return SwigHost().GetFileID(null, sub_filter);
  }

  private string SwigDirectorGetInitialKey(string sub_filter) {
    return SwigHost().GetInitialKey(null, sub_filter);
  }

  internal delegate void SwigDelegateDRMSecurityCallback_0();
  internal delegate int SwigDelegateDRMSecurityCallback_1();
  internal delegate bool SwigDelegateDRMSecurityCallback_2([MarshalAs(UnmanagedType.LPWStr)]string sub_filter);
  internal delegate int SwigDelegateDRMSecurityCallback_3([MarshalAs(UnmanagedType.LPWStr)]string sub_filter);
  internal delegate int SwigDelegateDRMSecurityCallback_4([MarshalAs(UnmanagedType.LPWStr)]string sub_filter);
  internal delegate int SwigDelegateDRMSecurityCallback_5([MarshalAs(UnmanagedType.LPWStr)]string sub_filter);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  internal delegate string SwigDelegateDRMSecurityCallback_6([MarshalAs(UnmanagedType.LPWStr)]string sub_filter);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  internal delegate string SwigDelegateDRMSecurityCallback_7([MarshalAs(UnmanagedType.LPWStr)]string sub_filter);
}

}
