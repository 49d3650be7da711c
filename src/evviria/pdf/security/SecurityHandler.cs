/*
 * Wraps a general native security handler held as a pointer and offers copy construction, an
 * emptiness check and the encryption type. The DRM and RMS handlers convert into it with ownership
 * false, so those instances only borrow the pointer.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.security {

internal sealed partial class SecurityHandler2 : global::System.IDisposable, ISecurityHandler {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal SecurityHandler2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }
  internal static global::System.IntPtr getCPtr(SecurityHandler2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~SecurityHandler2() {
    Dispose();
  }

  public SecurityHandler2() : this(SecurityModulePINVOKE.new_SecurityHandler__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies from another handler's native object; a null other passes IntPtr.Zero, and native
  /// errors are rethrown through SWIGPendingException.
  /// </summary>
  public SecurityHandler2([In]SecurityHandler2 other) : this(SecurityModulePINVOKE.new_SecurityHandler__SWIG_1(SecurityHandler2.getCPtr(other)), true) {
    if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    return SecurityModulePINVOKE.SecurityHandler_IsEmpty(swigCPtr) ;
  }

  public evviria.pdf.EncryptionMethod GetSecurityType() {
    // The native integer is cast to EncryptionMethod without a range check, so an unknown value
    // still produces an enum value.
    return (evviria.pdf.EncryptionMethod)SecurityModulePINVOKE.SecurityHandler_GetSecurityType(swigCPtr);
  }

}

}
