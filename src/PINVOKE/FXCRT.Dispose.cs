/*
 * Releases the native objects behind a set of wrapper classes, all through one Dispose pattern.
 * Each wrapper keeps its native pointer in swigCPtr and an ownership flag in swigCMemOwn. Dispose
 * frees the native object through the matching delete_ entry point of FXCRTModulePINVOKE only when
 * the wrapper owns it, then clears the pointer. Because the pointer is zeroed, a second Dispose
 * call on any thread does nothing but repeat SuppressFinalize.
 */
namespace evviria.common.fxcrt {

partial class DashArray {
  /// <summary>
  /// Frees through delete_FloatArray, so that entry point releases the native object behind
  /// DashArray.
  /// </summary>
  public void Dispose() {
    // Locking on the instance makes two concurrent Dispose calls run one after the other, so only
    // the first one can reach the delete call.
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete runs, so even if that call throws, no
          // later Dispose tries to free the same pointer again.
          swigCMemOwn = false;
          FXCRTModulePINVOKE.delete_FloatArray(swigCPtr);
        }
        // The pointer is zeroed whether or not the object was owned, so a borrowed pointer is
        // dropped without being freed.
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class FileReaderCallback {
  /// <summary>
  /// Virtual here, unlike DashArray's, so a derived type can add its own cleanup around this
  /// release.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          FXCRTModulePINVOKE.delete_FileReaderCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class FileStreamCallback {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          FXCRTModulePINVOKE.delete_FileStreamCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class FileWriterCallback {
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          FXCRTModulePINVOKE.delete_FileWriterCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Int32Array2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          FXCRTModulePINVOKE.delete_Int32Array(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Matrix2D2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          FXCRTModulePINVOKE.delete_Matrix2D(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PauseCallback {
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          FXCRTModulePINVOKE.delete_PauseCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Point2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          FXCRTModulePINVOKE.delete_Point(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PointF2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          FXCRTModulePINVOKE.delete_PointF(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PointFArray2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          FXCRTModulePINVOKE.delete_PointFArray(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

}
