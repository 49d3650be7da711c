/*
 * A managed wrapper for a native custom security handler. It is created empty or copied from
 * another handler, then initialized with encryption data and a host callback bridged through
 * CustomSecurityCallback. An implicit conversion lets it be passed where a SecurityHandler2 is
 * expected, sharing the same native pointer.
 */
using System.Runtime.InteropServices;

namespace evviria.pdf.security {

[System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.Version(1 << 24)]
[global::Windows.Foundation.Metadata.Activatable(1 << 24)]
[global::Windows.Foundation.Metadata.Activatable(typeof(ICustomSecurityHandlerFactory), 1 << 24)]
internal sealed partial class CustomSecurityHandler2 : ISecurityHandler, ICustomSecurityHandlerClass {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal CustomSecurityHandler2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }
  internal static global::System.IntPtr getCPtr(CustomSecurityHandler2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~CustomSecurityHandler2() {
    Dispose();
  }

  public CustomSecurityHandler2() : this(SecurityModulePINVOKE.new_CustomSecurityHandler__SWIG_0(), true) {
  }

  /// <summary>
  /// A null other passes IntPtr.Zero, and native errors are rethrown after the call.
  /// </summary>
  public CustomSecurityHandler2([In]SecurityHandler2 other) : this(SecurityModulePINVOKE.new_CustomSecurityHandler__SWIG_1(SecurityHandler2.getCPtr(other)), true) {
    if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Initialize(CustomEncryptData2 encrypt_data, ICustomSecurityCallback callback, string encrypt_info) {
    // Each call creates a new CustomSecurityCallback and passes only its pointer. That wrapper's
    // own GCHandle keeps it alive until the engine calls its Release.
    bool ret = SecurityModulePINVOKE.CustomSecurityHandler_Initialize(swigCPtr, CustomEncryptData2.getCPtr(encrypt_data), CustomSecurityCallback.getCPtr(new CustomSecurityCallback(callback)), encrypt_info);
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
  /// The result shares this handler's native pointer and is constructed with the ownership flag
  /// false.
  /// </summary>
  public static implicit operator SecurityHandler2(CustomSecurityHandler2 handler) {
    return new SecurityHandler2(getCPtr(handler), false);
  }

}

}
