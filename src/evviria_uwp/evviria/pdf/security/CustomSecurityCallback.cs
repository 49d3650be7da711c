namespace evviria.pdf.security {

using System;
using System.Runtime.InteropServices;

internal class CustomSecurityCallback : global::evviria.pdf.security.SecurityCallback {
  private global::System.IntPtr swigCPtr;

  internal CustomSecurityCallback(global::System.IntPtr cPtr, bool cMemoryOwn) : base(SecurityModulePINVOKE.CustomSecurityCallback_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(CustomSecurityCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  public CustomSecurityCallback(global::evviria.pdf.security.ICustomSecurityCallback callback) : this(SecurityModulePINVOKE.new_CustomSecurityCallback(), true) {
    derivedObj = callback;
  }

}

}
