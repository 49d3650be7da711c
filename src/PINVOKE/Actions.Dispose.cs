/*
 * Gives each action-related wrapper class a Dispose that frees the native object behind its
 * swigCPtr handle through the matching delete_ entry point of ActionsModulePINVOKE. The native
 * free happens only when swigCMemOwn says this wrapper owns the object. In both cases the handle
 * is then zeroed, so later calls fall through. Each sequence runs under lock(this), so two threads
 * disposing the same wrapper cannot both pass the pointer check. It ends with GC.SuppressFinalize,
 * so the runtime will not call a finalizer for an instance that has already been released.
 */
namespace evviria.pdf.actions {

partial class Action2 {
  /// <summary>
  /// Repeated calls are harmless. Trace: the first call on a live, owned pointer clears the owner
  /// flag, calls delete_Action and zeroes swigCPtr. A second call sees IntPtr.Zero, skips the
  /// native call and only repeats SuppressFinalize.
  /// </summary>
  public void Dispose() {
    // The pointer test and the reset of swigCPtr must sit in one locked region. If they were
    // split, two concurrent Dispose calls could both read a non-zero pointer and both pass it to
    // delete_Action.
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The owner flag is cleared before the native call. If delete_Action throws, swigCPtr is
          // not zeroed, but a retry finds the flag false, skips the delete and only zeroes the
          // pointer.
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_Action(swigCPtr);
        }
        // A wrapper that does not own its object also reaches this line. It drops its handle
        // without freeing anything and leaves the native object to whoever owns it.
        swigCPtr = global::System.IntPtr.Zero;
      }
      // This runs whether or not a pointer was held, so disposing an already empty wrapper still
      // tells the runtime not to run its finalizer.
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class AdditionalAction2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_AdditionalAction(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class Destination2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_Destination(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class EmbeddedGotoAction2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_EmbeddedGotoAction(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class EmbeddedGotoTarget2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_EmbeddedGotoTarget(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class GotoAction2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_GotoAction(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class HideAction2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_HideAction(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class IdentityProperties2 {
  /// <summary>
  /// IdentityProperties2 follows the same owner-checked release. Only the entry point,
  /// delete_IdentityProperties, differs, and it has to stay in step with its DllImport declaration
  /// in ActionsModulePINVOKE.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_IdentityProperties(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class ImportDataAction2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_ImportDataAction(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class JavaScriptAction2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_JavaScriptAction(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class LaunchAction2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_LaunchAction(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class MenuList2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_MenuList(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class MenuListArray2 {
  /// <summary>
  /// MenuListArray2 releases its handle through delete_MenuListArray, a separate entry point from
  /// the delete_MenuList used by MenuList2.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_MenuListArray(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class NamedAction2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_NamedAction(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class RemoteGotoAction2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_RemoteGotoAction(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class RenditionAction2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_RenditionAction(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class ResetFormAction2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_ResetFormAction(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class URIAction2 {
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_URIAction(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

partial class SubmitFormAction2 {
  /// <summary>
  /// SubmitFormAction2 uses the same pattern with delete_SubmitFormAction. Any wrapper class added
  /// alongside these needs its own delete_ import and the same order: clear the flag, free, then
  /// zero the pointer.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          ActionsModulePINVOKE.delete_SubmitFormAction(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }
}

}
