/*
 * Wraps a native DRM security handler held as a pointer and forwards initialization, DRM key/value
 * access, parameter checks and type queries to SecurityModulePINVOKE. The public constructors
 * create a native object that this wrapper owns. The implicit conversion gives out a
 * SecurityHandler2 that shares the same pointer but does not own it. Most calls check
 * SWIGPendingException afterwards, so errors raised in native code come back as managed
 * exceptions.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.security {

internal sealed partial class DRMSecurityHandler2 : ISecurityHandler {
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// True when a public constructor created the native object, and false when the wrapper was built
  /// around a pointer passed in from elsewhere.
  /// </summary>
  private bool swigCMemOwn;

  internal DRMSecurityHandler2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }
  internal static global::System.IntPtr getCPtr(DRMSecurityHandler2 obj) {
    // A null wrapper maps to IntPtr.Zero, so native calls get a null pointer instead of throwing
    // here.
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~DRMSecurityHandler2() {
    Dispose();
  }

  
  public DRMSecurityHandler2() : this(SecurityModulePINVOKE.new_DRMSecurityHandler__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a DRM handler from the native object behind a general handler; a null other reaches the
  /// native constructor as IntPtr.Zero.
  /// </summary>
  public DRMSecurityHandler2([In]SecurityHandler2 other) : this(SecurityModulePINVOKE.new_DRMSecurityHandler__SWIG_1(SecurityHandler2.getCPtr(other)), true) {
    if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Initialize(DrmEncryptData encrypt_data, string file_id, string initial_key) {
    bool ret = SecurityModulePINVOKE.DRMSecurityHandler_Initialize(swigCPtr, DrmEncryptData.getCPtr(encrypt_data), file_id, initial_key);
    if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetDRMValue(string key) {
    return SecurityModulePINVOKE.DRMSecurityHandler_GetDRMValue(swigCPtr, key);
  }

  public bool SetDRMValue(string key, string val) {
    bool ret = SecurityModulePINVOKE.DRMSecurityHandler_SetDRMValue(swigCPtr, key, val);
    if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool VerifyEncryptionParams() {
    bool ret = SecurityModulePINVOKE.DRMSecurityHandler_VerifyEncryptionParams(swigCPtr);
    if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    return SecurityModulePINVOKE.SecurityHandler_IsEmpty(swigCPtr) ;
  }

  public evviria.pdf.EncryptionMethod GetSecurityType() {
    return (evviria.pdf.EncryptionMethod)SecurityModulePINVOKE.SecurityHandler_GetSecurityType(swigCPtr);
  }

  /// <summary>
  /// The result shares this handler's pointer with ownership false, so this handler must stay alive
  /// while the converted one is in use; a null handler gives a wrapper around IntPtr.Zero.
  /// </summary>
  public static implicit operator SecurityHandler2(DRMSecurityHandler2 handler) {
    return new SecurityHandler2(getCPtr(handler), false);
  }

}

}
