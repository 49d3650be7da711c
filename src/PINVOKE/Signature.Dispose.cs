/*
 * Releases the native objects behind three wrapper classes. Each Dispose, under a lock on the
 * instance, calls the matching native delete only when the wrapper owns its pointer, then zeroes
 * the pointer so a later call does nothing, and suppresses finalization.
 */
namespace evviria.pdf.signature {

partial class Signature2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, so a repeated or reentrant call on the
          // same thread cannot delete the same object twice.
          swigCMemOwn = false;
          SignatureModulePINVOKE.delete_Signature(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class TimeStampServer2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SignatureModulePINVOKE.delete_TimeStampServer(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class TimeStampServerMgr2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SignatureModulePINVOKE.delete_TimeStampServerMgr(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

}
