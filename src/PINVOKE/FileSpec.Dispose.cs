/*
 * Releases the native object behind each wrapper, deleting it only when the wrapper owns that
 * memory, then zeroes the pointer so later Dispose calls do nothing.
 */
namespace evviria.pdf.filespec {

partial class AssociatedFiles2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, so a second Dispose cannot delete the
          // same object again.
          swigCMemOwn = false;
          FileSpecModulePINVOKE.delete_AssociatedFiles(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class FileSpec2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          FileSpecModulePINVOKE.delete_FileSpec(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

}
