/*
 * Releases the native objects behind the annotation wrapper classes, with every Dispose here
 * following one pattern. Each Dispose locks the wrapper, checks its native handle swigCPtr, and
 * calls the matching AnnotsModulePINVOKE delete function only when swigCMemOwn is true. The handle
 * is then zeroed and finalization suppressed, so a later call on the same object finds a zero
 * handle and frees nothing.
 */
namespace evviria.pdf.annots {

partial class Annot2 {
  /// <summary>
  /// Locking the instance makes the handle check and the native delete one step, so two threads
  /// disposing the same object cannot both reach delete_Annot.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the native delete, so even if delete_Annot
          // throws, a later Dispose sees the flag false and does not call it a second time.
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Annot(swigCPtr);
        }
        // The handle is zeroed whether or not it was owned; a wrapper that does not own its native
        // object only drops its reference here.
        swigCPtr = global::System.IntPtr.Zero;
      }
      // This runs even when the handle was already zero, so repeated Dispose calls are harmless,
      // and the runtime skips any finalizer for this object.
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class AnnotArray2 {
  /// <summary>
  /// Example: a first call with a nonzero handle and swigCMemOwn true clears the flag, calls
  /// delete_AnnotArray and zeroes the handle. A second call finds the handle zero and only
  /// suppresses finalization.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_AnnotArray(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class BorderInfo2 {
  /// <summary>
  /// When swigCMemOwn is false, delete_BorderInfo is skipped and the native object stays alive;
  /// only this wrapper's handle is cleared.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_BorderInfo(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Caret2 {
  /// <summary>
  /// The lock is taken on the wrapper object itself, so any other code that locks this Caret2
  /// instance waits until disposal finishes.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Caret(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Circle2 {
  /// <summary>
  /// The delete runs inside the lock, so a concurrent Dispose on this object blocks until
  /// delete_Circle has returned and the handle is zero.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Circle(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class DefaultAppearance2 {
  /// <summary>
  /// Disposing twice is allowed, because the zero-handle check sends the second call straight to
  /// SuppressFinalize.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_DefaultAppearance(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class FileAttachment2 {
  /// <summary>
  /// The order of clearing the flag, deleting, and zeroing the handle keeps this wrapper from
  /// deleting its native FileAttachment twice.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_FileAttachment(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class FreeText2 {
  /// <summary>
  /// The native object is freed with delete_FreeText only when this wrapper owns it.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_FreeText(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Highlight2 {
  /// <summary>
  /// The native object is freed with delete_Highlight, under the same lock and ownership rules as
  /// Annot2.Dispose.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Highlight(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class IconFit2 {
  /// <summary>
  /// delete_IconFit is called at most once per wrapper, because both the flag and the handle are
  /// reset under the lock.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_IconFit(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class IconProviderCallback {
  /// <summary>
  /// Unlike the other Dispose methods here, this one is virtual, so a subclass may override it. An
  /// override that does not call this base version leaves delete_IconProviderCallback uncalled.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_IconProviderCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class InkAnnot {
  /// <summary>
  /// The native function called is delete_Ink, so each class's delete call follows the native
  /// type's name rather than the C# class name.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Ink(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Line2 {
  /// <summary>
  /// The native object is freed with delete_Line only when swigCMemOwn is true; a zero handle means
  /// nothing is done beyond suppressing finalization.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Line(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class LinkAnnot {
  /// <summary>
  /// The native object is freed with delete_Link, matching the native type rather than the
  /// LinkAnnot class name.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Link(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class MarkupAnnot {
  /// <summary>
  /// The native object is freed with delete_Markup. After disposal swigCPtr is zero and swigCMemOwn
  /// is false.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Markup(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class MarkupArray2 {
  /// <summary>
  /// The native array is freed with delete_MarkupArray, following the same ownership check as the
  /// other wrappers.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_MarkupArray(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Note2 {
  /// <summary>
  /// The native object is freed with delete_Note only for an owning wrapper with a nonzero handle.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Note(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PSInk2 {
  /// <summary>
  /// The native object is freed with delete_PSInk, and the handle is cleared afterward so no later
  /// call reaches it.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_PSInk(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class PolyLine2 {
  /// <summary>
  /// The native object is freed with delete_PolyLine under the same lock, flag and handle sequence.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_PolyLine(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Polygon2 {
  /// <summary>
  /// The native object is freed with delete_Polygon; repeat calls find a zero handle and skip the
  /// delete.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Polygon(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Popup2 {
  /// <summary>
  /// The native object is freed with delete_Popup only when this wrapper owns it.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Popup(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class QuadPoints2 {
  /// <summary>
  /// The native object is freed with delete_QuadPoints, with the handle zeroed even when it was not
  /// owned.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_QuadPoints(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class QuadPointsArray2 {
  /// <summary>
  /// The native array is freed with delete_QuadPointsArray once, guarded by the ownership flag.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_QuadPointsArray(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class RedactAnnot {
  /// <summary>
  /// The native object is freed with delete_Redact, which is named after the native type rather
  /// than the RedactAnnot class.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Redact(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class ScreenAnnotation {
  /// <summary>
  /// The native object is freed with delete_Screen, which is named after the native type rather
  /// than the ScreenAnnotation class.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Screen(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class ShadingColor2 {
  /// <summary>
  /// The native object is freed with delete_ShadingColor only for an owning wrapper.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_ShadingColor(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Square2 {
  /// <summary>
  /// The native object is freed with delete_Square under the same lock and ownership rules.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Square(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class SquigglyAnnotation {
  /// <summary>
  /// The native object is freed with delete_Squiggly, which is named after the native type rather
  /// than the SquigglyAnnotation class.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Squiggly(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Stamp2 {
  /// <summary>
  /// The native object is freed with delete_Stamp, and the handle is zeroed so a second call frees
  /// nothing.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Stamp(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class StrikeOut2 {
  /// <summary>
  /// The native object is freed with delete_StrikeOut only when swigCMemOwn is true.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_StrikeOut(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class TextMarkup2 {
  /// <summary>
  /// The native object is freed with delete_TextMarkup, following the same check, delete and clear
  /// order.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_TextMarkup(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Underline2 {
  /// <summary>
  /// The native object is freed with delete_Underline at most once per wrapper.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Underline(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Widget2 {
  /// <summary>
  /// The native object is freed with delete_Widget only for an owning wrapper; finalization is
  /// suppressed in every case.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          AnnotsModulePINVOKE.delete_Widget(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

}
