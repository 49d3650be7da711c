/*
 * Frees the native string array this object owns, at most once, then clears its pointer and
 * suppresses finalization.
 */
namespace evviria.common {

partial class StringArray {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BasicTypesModulePINVOKE.delete_WStringArray(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

}
