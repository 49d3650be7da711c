/*
 * Releases the native objects behind three wrapper classes, each with the same steps under a lock
 * on the instance: free the native object only when this wrapper owns it, clear the pointer, then
 * suppress finalization.
 */
namespace evviria.pdf.watermark {

partial class Watermark2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the ownership flag before the delete call, and the pointer after it, makes a
          // repeated Dispose do nothing.
          swigCMemOwn = false;
          WatermarkModulePINVOKE.delete_Watermark(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class WatermarkSettings2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          WatermarkModulePINVOKE.delete_WatermarkSettings(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class WatermarkTextProperties2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          WatermarkModulePINVOKE.delete_WatermarkTextProperties(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

}
