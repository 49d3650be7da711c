/*
 * Releases the native objects behind six layer wrappers, each through its own delete_ export in
 * LayerModulePINVOKE. Every Dispose follows one pattern under a lock on the wrapper. It frees the
 * native object only when swigCMemOwn says this wrapper owns it, and clears that flag before the
 * call. It then zeroes swigCPtr and stops finalization, so a later call finds nothing to free.
 */
namespace evviria.pdf.layer {

partial class LayerContext2 {
  public void Dispose() {
    // Locking on the instance keeps two concurrent Dispose calls on one wrapper from both passing
    // the checks below and deleting the same pointer twice.
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the native delete runs. If that delete throws, a later
          // Dispose therefore skips the delete and only zeroes the pointer.
          swigCMemOwn = false;
          LayerModulePINVOKE.delete_LayerContext(swigCPtr);
        }
        // A wrapper that does not own its native object also clears its pointer here, leaving the
        // object to its owner.
        swigCPtr = global::System.IntPtr.Zero;
      }
      // This runs even when the pointer was already zero, so a wrapper that is disposed twice is
      // still never finalized.
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class LayerNode2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          LayerModulePINVOKE.delete_LayerNode(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class LayerNodeArray2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          LayerModulePINVOKE.delete_LayerNodeArray(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class LayerPrintData2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          LayerModulePINVOKE.delete_LayerPrintData(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class LayerTree2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          LayerModulePINVOKE.delete_LayerTree(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class LayerZoomData2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          LayerModulePINVOKE.delete_LayerZoomData(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

}
