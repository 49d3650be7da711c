/*
 * Wraps a native RMS security handler pointer. Initialize passes encryption data and a callback to
 * SecurityModulePINVOKE, and the other methods report emptiness and encryption type. The public
 * constructors own the native object, while the implicit conversion lends the pointer to a
 * SecurityHandler2 that does not own it.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.security {

internal sealed partial class RMSSecurityHandler2 : ISecurityHandler {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal RMSSecurityHandler2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }
  internal static global::System.IntPtr getCPtr(RMSSecurityHandler2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~RMSSecurityHandler2() {
    Dispose();
  }

  
  public RMSSecurityHandler2() : this(SecurityModulePINVOKE.new_RMSSecurityHandler__SWIG_0(), true) {
  }

  public RMSSecurityHandler2([In]SecurityHandler2 other) : this(SecurityModulePINVOKE.new_RMSSecurityHandler__SWIG_1(SecurityHandler2.getCPtr(other)), true) {
    if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Initialize(RMSEncryptData2 encrypt_data, IRMSSecurityCallback callback) {
    // Each call wraps callback in a new RMSSecurityCallback and passes only that object's native
    // pointer; a null encrypt_data becomes IntPtr.Zero.
    bool ret = SecurityModulePINVOKE.RMSSecurityHandler_Initialize(swigCPtr, RMSEncryptData2.getCPtr(encrypt_data), CustomSecurityCallback.getCPtr(new RMSSecurityCallback(callback)));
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
  /// The converted handler shares this pointer without owning it, so this object must outlive it; a
  /// null handler gives a wrapper around IntPtr.Zero.
  /// </summary>
  public static implicit operator SecurityHandler2(RMSSecurityHandler2 handler) {
    return new SecurityHandler2(getCPtr(handler), false);
  }

}

}
