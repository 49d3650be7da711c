/*
 * Gives each security wrapper a Dispose that ends its hold on the native object. Every method
 * takes the same steps under a lock on the wrapper. If the handle is set and the wrapper owns the
 * object, it drops ownership and frees the object with the matching SecurityModulePINVOKE delete
 * function. Either way it then zeroes the handle and suppresses finalization.
 */
namespace evviria.pdf.security {

partial class CertificateEncryptData2 {
  public void Dispose() {
    // Locking the wrapper itself serialises concurrent Dispose calls, so two threads cannot both
    // pass the handle check and free the object twice.
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        // A wrapper that does not own its object only forgets the handle; the native object is
        // left alone.
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so even if that call throws, no later
          // Dispose tries to free the object again.
          swigCMemOwn = false;
          SecurityModulePINVOKE.delete_CertificateEncryptData(swigCPtr);
        }
        // A zero handle makes every later Dispose skip the release and do only SuppressFinalize.
        swigCPtr = global::System.IntPtr.Zero;
      }
      // Runs even when the handle was already zero, so finalization is suppressed after any
      // Dispose call.
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class CertificateSecurityHandler2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SecurityModulePINVOKE.delete_CertificateSecurityHandler(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class CustomEncryptData2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SecurityModulePINVOKE.delete_CustomEncryptData(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class CustomSecurityHandler2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SecurityModulePINVOKE.delete_CustomSecurityHandler(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class DRMSecurityHandler2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SecurityModulePINVOKE.delete_DRMSecurityHandler(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class RMSEncryptData2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SecurityModulePINVOKE.delete_RMSEncryptData(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class RMSSecurityHandler2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SecurityModulePINVOKE.delete_RMSSecurityHandler(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class SecurityCallback {
  /// <summary>
  /// Unlike the other Dispose methods here, this one is virtual, so a subclass override takes over
  /// releasing the native callback object.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SecurityModulePINVOKE.delete_SecurityCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class SecurityHandler2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SecurityModulePINVOKE.delete_SecurityHandler(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class StdEncryptData2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SecurityModulePINVOKE.delete_StdEncryptData(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class StdSecurityHandler2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SecurityModulePINVOKE.delete_StdSecurityHandler(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

}
