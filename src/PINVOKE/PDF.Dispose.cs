/*
 * Releases the native objects behind the PDF wrapper classes. Each class has a Dispose method that
 * runs the same steps under a lock on the instance. It reads the stored native pointer swigCPtr
 * and frees the native object through the matching PDFModulePINVOKE.delete_ entry point, but only
 * when swigCMemOwn says this wrapper owns it. It then zeroes the pointer and tells the runtime to
 * skip finalization. The ownership flag and the pointer are both reset inside the lock, so
 * repeated or concurrent calls on one instance reach the native delete at most once through
 * Dispose.
 */
namespace evviria.pdf {

partial class Attachments2 {
  /// <summary>
  /// Calling Dispose a second time finds swigCPtr already zero. It skips the native call and only
  /// repeats SuppressFinalize, which has no further effect.
  /// </summary>
  public void Dispose() {
    // The monitor is the wrapper object itself. Two threads disposing the same instance therefore
    // run one after the other, and any other code that locks this instance also waits for Dispose
    // and can hold it up.
    lock(this) {
      // A zero pointer means the native object was already released or never attached. In that
      // case the only work left is suppressing finalization.
      if (swigCPtr != global::System.IntPtr.Zero) {
        // A wrapper that does not own its native object only forgets the pointer below and leaves
        // the native object for its owner to release.
        if (swigCMemOwn) {
          // The flag is cleared before the native delete, so no later pass through this method can
          // still see ownership and free the same pointer again.
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_Attachments(swigCPtr);
        }
        // Zeroing the pointer after either branch marks the wrapper as released. The outer check
        // relies on this value to skip all work on a repeat call.
        swigCPtr = global::System.IntPtr.Zero;
      }
      // GC.SuppressFinalize tells the runtime not to run a finalizer for this instance, because
      // the native side has already been handled here.
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Bookmark2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_Bookmark(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class DocViewerPrefs2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_DocViewerPrefs(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class DocumentMetadata {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // DocumentMetadata frees through delete_Metadata. The native entry name follows the
          // native type, not this class name, so renaming the class must leave this call as it is.
          PDFModulePINVOKE.delete_Metadata(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class GraphicsObjects2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_GraphicsObjects(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class MediaPlayer2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_MediaPlayer(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PageBasicInfo2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_PageBasicInfo(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PageLabels2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_PageLabels(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PageTextLinks2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_PageTextLinks(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PayloadData {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The native entry is spelled delete_PayLoadData with a capital L, unlike the class name
          // PayloadData. The EntryPoint in PDFModulePINVOKE uses the same spelling, and the two
          // must stay in step.
          PDFModulePINVOKE.delete_PayLoadData(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PdfDocument {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // PdfDocument maps to delete_PDFDoc rather than to a name built from the class name. The
          // name pairs with the new_PDFDoc__SWIG_ constructors declared in PDFModulePINVOKE.
          PDFModulePINVOKE.delete_PDFDoc(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PdfPage {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_PDFPage(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class ReadingBookmark2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_ReadingBookmark(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class ReflowPage2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_ReflowPage(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Rendition2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_Rendition(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class SearchCancelCallback {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_SearchCancelCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class TabOrderManager {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // TabOrderManager maps to delete_TabOrderMgr, another case where the native name and the
          // class name differ.
          PDFModulePINVOKE.delete_TabOrderMgr(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class TextLink2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_TextLink(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class TextPage2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_TextPage(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class TextSearch2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_TextSearch(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class WrapperData2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          PDFModulePINVOKE.delete_WrapperData(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

}
