/*
 * Gives the PSI2 and PSICallback wrappers a Dispose that frees the native object through
 * PSIModulePINVOKE only when the wrapper owns it, then zeroes the handle so later calls do
 * nothing.
 */
namespace evviria.pdf.psi {

partial class PSI2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PSIModulePINVOKE.delete_PSI(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PSICallback {
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PSIModulePINVOKE.delete_PSICallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

}
