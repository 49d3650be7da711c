/*
 * Releases the native object behind each of four wrapper classes. Under a lock on the instance,
 * the native delete runs only when the wrapper owns the memory and still holds a nonzero pointer.
 * The pointer is then cleared, so repeated calls do nothing.
 */
namespace evviria.pdf.interform {

partial class FieldArray2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the native delete, so a later call or the finalizer cannot
          // delete the same pointer twice.
          swigCMemOwn = false;
          InterFormModulePINVOKE.delete_FieldArray(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class FormField {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          InterFormModulePINVOKE.delete_Field(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class FormFiller {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          InterFormModulePINVOKE.delete_Filler(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class TimerCallback {
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          InterFormModulePINVOKE.delete_TimerCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

}
