/*
 * Wraps a native annotation handle in a managed object and forwards each call to a matching native
 * entry point in AnnotsModulePINVOKE, passing the held pointer as the first argument. Most methods
 * follow one pattern: call native code, wrap any returned handle, then check for an exception
 * raised on the native side and rethrow it before returning. Wrapper arguments are turned into raw
 * pointers through their getCPtr helpers, and enum arguments travel as int. Returned objects are
 * new wrappers, flagged either as owning their native handle or, for dictionaries and streams, as
 * not owning it.
 */
using System;

namespace evviria.pdf.annots {
  internal sealed partial class PSInk2 : IAnnot {
    /// <summary>
    /// Raw handle to the native annotation; every method passes it unchanged, and getCPtr exposes
    /// it to other wrappers.
    /// </summary>
    private global::System.IntPtr swigCPtr;
    /// <summary>
    /// Ownership flag recorded at construction; both public constructors set it to true.
    /// </summary>
    private bool swigCMemOwn;

    /// <summary>
    /// Takes an existing handle without any native call or exception check; the caller decides
    /// through cMemoryOwn whether this wrapper counts as the owner.
    /// </summary>
    internal PSInk2(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    /// <summary>
    /// Maps a null wrapper to IntPtr.Zero, so a null argument reaches native code as a zero handle
    /// instead of raising NullReferenceException here.
    /// </summary>
    internal static global::System.IntPtr getCPtr(PSInk2 obj) {
      return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer routes cleanup through Dispose, so it also runs for wrappers the caller never
    /// disposed.
    /// </summary>
    ~PSInk2() {
      Dispose();
    }
    public PSInk2() : this(AnnotsModulePINVOKE.new_PSInk__SWIG_0(), true) {
    }

    /// <summary>
    /// The native constructor runs inside the this(...) chain before the body, so the
    /// pending-exception check fires only after the fields are set; a null annot arrives as a zero
    /// handle.
    /// </summary>
    public PSInk2(Annot2 annot) : this(AnnotsModulePINVOKE.new_PSInk__SWIG_1(Annot2.getCPtr(annot)), true) {
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public bool IsEmpty() {
      // Returns the native answer directly; unlike most methods here, no pending-exception check
      // follows.
      bool ret = AnnotsModulePINVOKE.Annot_IsEmpty(swigCPtr);
      return ret;
    }

    public evviria.pdf.PdfPage GetPage() {
      // The page wrapper is created with ownership true before the exception check, so if the
      // check throws, that wrapper is simply dropped.
      evviria.pdf.PdfPage ret = new evviria.pdf.PdfPage(AnnotsModulePINVOKE.Annot_GetPage(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool IsMarkup() {
      bool ret = AnnotsModulePINVOKE.Annot_IsMarkup(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Shares its name with object.GetType, so it is picked only on a PSInk2-typed reference;
    /// through an object reference the runtime Type comes back instead. The cast to AnnotSubtype is
    /// unchecked, so a native value with no matching member passes through as that number.
    /// </summary>
    public AnnotSubtype GetType() {
      AnnotSubtype ret = (AnnotSubtype)AnnotsModulePINVOKE.Annot_GetType(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int GetIndex() {
      int ret = AnnotsModulePINVOKE.Annot_GetIndex(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string GetContent() {
      string ret = AnnotsModulePINVOKE.Annot_GetContent(swigCPtr);
      return ret;
    }

    public void SetContent(string content) {
      AnnotsModulePINVOKE.Annot_SetContent(swigCPtr, content);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public global::evviria.common.PdfDateTime GetModifiedDateTime() {
      global::evviria.common.PdfDateTime ret = new global::evviria.common.PdfDateTime(AnnotsModulePINVOKE.Annot_GetModifiedDateTime(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetModifiedDateTime(global::evviria.common.PdfDateTime date_time) {
      AnnotsModulePINVOKE.Annot_SetModifiedDateTime(swigCPtr, global::evviria.common.PdfDateTime.getCPtr(date_time));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Flags travel as a plain int in both directions; no enum conversion or exception check is
    /// applied on read.
    /// </summary>
    public int GetFlags() {
      int ret = AnnotsModulePINVOKE.Annot_GetFlags(swigCPtr);
      return ret;
    }

    public void SetFlags(int flags) {
      AnnotsModulePINVOKE.Annot_SetFlags(swigCPtr, flags);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetUniqueID() {
      string ret = AnnotsModulePINVOKE.Annot_GetUniqueID(swigCPtr);
      return ret;
    }

    public void SetUniqueID(string unique_id) {
      AnnotsModulePINVOKE.Annot_SetUniqueID(swigCPtr, unique_id);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public global::evviria.common.fxcrt.Rect GetRect() {
      global::evviria.common.fxcrt.Rect ret = new global::evviria.common.fxcrt.Rect(AnnotsModulePINVOKE.Annot_GetRect(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool Move(global::evviria.common.fxcrt.Rect rect) {
      bool ret = AnnotsModulePINVOKE.Annot_Move(swigCPtr, global::evviria.common.fxcrt.Rect.getCPtr(rect));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public global::evviria.pdf.annots.BorderInfo2 GetBorderInfo() {
      global::evviria.pdf.annots.BorderInfo2 ret = new global::evviria.pdf.annots.BorderInfo2(AnnotsModulePINVOKE.Annot_GetBorderInfo(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBorderInfo(global::evviria.pdf.annots.BorderInfo2 border) {
      AnnotsModulePINVOKE.Annot_SetBorderInfo(swigCPtr, global::evviria.pdf.annots.BorderInfo2.getCPtr(border));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetBorderColor() {
      int ret = AnnotsModulePINVOKE.Annot_GetBorderColor(swigCPtr);
      return ret;
    }

    public void SetBorderColor(int color) {
      AnnotsModulePINVOKE.Annot_SetBorderColor(swigCPtr, color);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public bool ResetAppearanceStream() {
      bool ret = AnnotsModulePINVOKE.Annot_ResetAppearanceStream(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The matrix is passed by handle, so a null matrix reaches native code as IntPtr.Zero.
    /// </summary>
    public global::evviria.common.fxcrt.DeviceRect GetDeviceRect(global::evviria.common.fxcrt.Matrix2D2 matrix) {
      global::evviria.common.fxcrt.DeviceRect ret = new global::evviria.common.fxcrt.DeviceRect(AnnotsModulePINVOKE.Annot_GetDeviceRect(swigCPtr, global::evviria.common.fxcrt.Matrix2D2.getCPtr(matrix)), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public global::evviria.pdf.objects.PdfDictionary GetDict() {
      global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetDict(swigCPtr);
      // A zero handle becomes null rather than a wrapper around zero, and a non-zero one is
      // wrapped with ownership false, unlike GetPage or GetRect, which pass true.
      global::evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool RemoveProperty(AnnotProperty property) {
      // The enum is cast to int for the call, so any int value, named or not, is forwarded.
      bool ret = AnnotsModulePINVOKE.Annot_RemoveProperty(swigCPtr, (int)property);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public global::evviria.pdf.objects.PdfDictionary GetOptionalContent() {
      global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetOptionalContent(swigCPtr);
      global::evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public global::evviria.pdf.objects.PdfStream GetAppearanceStream(AppearanceMode type, string appearance_state) {
      // Both the mode, as an int, and the state string go to native code; a zero result maps to
      // null and a non-zero one to a non-owning stream, as in GetDict.
      global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetAppearanceStream(swigCPtr, (int)type, appearance_state);
      global::evviria.pdf.objects.PdfStream ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfStream(cPtr, false);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
