/*
 * Frees the native objects behind three wrapper classes. Each Dispose deletes the native side only
 * when the wrapper owns it, then zeroes the handle so a repeat call does nothing, and tells the
 * runtime not to finalize the wrapper.
 */
namespace evviria.pdf.graphics {

partial class GraphicsObject2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so no later Dispose on this wrapper can
          // delete the same native object again.
          swigCMemOwn = false;
          GraphicsModulePINVOKE.delete_GraphicsObject(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class GraphicsObjectArray2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          GraphicsModulePINVOKE.delete_GraphicsObjectArray(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class TextState2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          GraphicsModulePINVOKE.delete_TextState(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

}
