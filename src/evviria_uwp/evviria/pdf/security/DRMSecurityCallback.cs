namespace evviria.pdf.security {

using System;
using System.Runtime.InteropServices;

internal class DRMSecurityCallback : global::evviria.pdf.security.SecurityCallback {
  private global::System.IntPtr swigCPtr;

  internal DRMSecurityCallback(global::System.IntPtr cPtr, bool cMemoryOwn) : base(SecurityModulePINVOKE.DRMSecurityCallback_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(DRMSecurityCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  public DRMSecurityCallback(global::evviria.pdf.security.IDRMSecurityCallback callback) : this(SecurityModulePINVOKE.new_DRMSecurityCallback(), true) {
    derivedObj = callback;
  }

}

}
