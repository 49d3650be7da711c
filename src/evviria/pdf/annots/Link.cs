/*
 * Wraps a native link annotation behind a handle so managed code can read and change its quad
 * points, highlighting mode and action. It also exposes the general annotation properties shared
 * with the other annotation wrappers. Each member passes the stored handle to a matching
 * AnnotsModulePINVOKE entry point. Afterwards it checks SWIGPendingException and rethrows any
 * exception the native side recorded during the call. Native objects come back as new wrappers:
 * most take ownership of the returned pointer, while the dictionary and stream lookups are wrapped
 * without ownership and yield null for a zero pointer.
 */
namespace evviria.pdf.annots {
using System;
using Windows.Foundation.Metadata;

[MarshalingBehavior(MarshalingType.Agile)]
[Threading(ThreadingModel.Both)]
[Version(16777216u)]
[Activatable(16777216u)]
[Activatable(typeof(ILinkFactory), 16777216u)]
internal sealed partial class LinkAnnot : IAnnot, ILinkClass {
    /// <summary>
    /// Native handle to the link object; every member below passes it unchanged to the native entry
    /// points.
    /// </summary>
    private IntPtr swigCPtr;
    /// <summary>
    /// Whether this wrapper owns the native object: true from both public constructors, and
    /// whatever the caller passes to the internal one.
    /// </summary>
    private bool swigCMemOwn;

    /// <summary>
    /// Stores an existing native pointer without calling into native code; a zero pointer is kept
    /// as is, since no check runs here.
    /// </summary>
    internal LinkAnnot(IntPtr cPtr, bool cMemoryOwn) {
    	swigCMemOwn = cMemoryOwn;
        swigCPtr = cPtr;
    }

  /// <summary>
  /// A null wrapper maps to IntPtr.Zero, so passing null to a setter hands native code a zero
  /// pointer instead of throwing NullReferenceException.
  /// </summary>
  internal static IntPtr getCPtr(LinkAnnot obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer delegates to Dispose, so a wrapper that was never disposed goes through the same
  /// cleanup path when the garbage collector collects it.
  /// </summary>
  ~LinkAnnot()
  {
	Dispose();
  }

  /// <summary>
  /// Creates a new native link and owns it; unlike the other public constructor, it does not check
  /// for a pending native exception.
  /// </summary>
  public LinkAnnot() : this(AnnotsModulePINVOKE.new_Link__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds the link from a generic annotation's handle. The pending-exception check runs only
  /// after the chained constructor has stored the returned pointer, so a native failure throws from
  /// here on a wrapper whose fields are already set.
  /// </summary>
  public LinkAnnot(Annot2 annot) : this(AnnotsModulePINVOKE.new_Link__SWIG_1(Annot2.getCPtr(annot)), true) {
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The array wrapper is created with ownership true before the pending-exception check; if an
  /// exception is rethrown, that wrapper is left to its finalizer.
  /// </summary>
  public QuadPointsArray2 GetQuadPoints() {
    QuadPointsArray2 ret = new QuadPointsArray2(AnnotsModulePINVOKE.Link_GetQuadPoints(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetQuadPoints(QuadPointsArray2 quad_points_array) {
    AnnotsModulePINVOKE.Link_SetQuadPoints(swigCPtr, QuadPointsArray2.getCPtr(quad_points_array));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast straight to HighlightMode. C# enum casts do not validate, so an unknown
  /// native value comes back as an undefined enum value rather than an error.
  /// </summary>
  public HighlightMode GetHighlightingMode() {
    int ret = AnnotsModulePINVOKE.Link_GetHighlightingMode(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return (HighlightMode)ret;
  }

  public void SetHighlightingMode(HighlightMode mode) {
    // The enum reaches native code as its underlying int value.
    AnnotsModulePINVOKE.Link_SetHighlightingMode(swigCPtr, (int)mode);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is always a new owning Action2 wrapper, never null: unlike GetDict, there is no
  /// zero-pointer test here.
  /// </summary>
  public evviria.pdf.actions.Action2 GetAction() {
    evviria.pdf.actions.Action2 ret = new evviria.pdf.actions.Action2(AnnotsModulePINVOKE.Link_GetAction(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passing null sends IntPtr.Zero through Action2.getCPtr.
  /// </summary>
  public void SetAction(evviria.pdf.actions.Action2 action) {
    AnnotsModulePINVOKE.Link_SetAction(swigCPtr, evviria.pdf.actions.Action2.getCPtr(action));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool RemoveAction() {
    bool ret = AnnotsModulePINVOKE.Link_RemoveAction(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads straight from native code with no pending-exception check, as do GetContent, GetFlags,
  /// GetUniqueID and GetBorderColor.
  /// </summary>
  public bool IsEmpty() {
    return AnnotsModulePINVOKE.Annot_IsEmpty(swigCPtr);
  }

  public evviria.pdf.PdfPage GetPage() {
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
  /// Declared without override or new, this hides object.GetType(). Through a LinkAnnot reference
  /// the call yields an AnnotSubtype; through an object reference it yields the runtime
  /// System.Type.
  /// </summary>
  public AnnotSubtype GetType() {
    int ret = AnnotsModulePINVOKE.Annot_GetType(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return (AnnotSubtype)ret;
  }

  public int GetIndex() {
    int ret = AnnotsModulePINVOKE.Annot_GetIndex(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetContent() {
    return AnnotsModulePINVOKE.Annot_GetContent(swigCPtr);
  }

  public void SetContent(string content) {
    AnnotsModulePINVOKE.Annot_SetContent(swigCPtr, content);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public common.PdfDateTime GetModifiedDateTime() {
    common.PdfDateTime ret = new common.PdfDateTime(AnnotsModulePINVOKE.Annot_GetModifiedDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetModifiedDateTime(common.PdfDateTime date_time) {
    AnnotsModulePINVOKE.Annot_SetModifiedDateTime(swigCPtr, common.PdfDateTime.getCPtr(date_time));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetFlags() {
    return AnnotsModulePINVOKE.Annot_GetFlags(swigCPtr);
  }

  public void SetFlags(int flags) {
    AnnotsModulePINVOKE.Annot_SetFlags(swigCPtr, flags);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetUniqueID() {
    return AnnotsModulePINVOKE.Annot_GetUniqueID(swigCPtr);
  }

  public void SetUniqueID(string unique_id) {
    AnnotsModulePINVOKE.Annot_SetUniqueID(swigCPtr, unique_id);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public common.fxcrt.Rect GetRect() {
    common.fxcrt.Rect ret = new common.fxcrt.Rect(AnnotsModulePINVOKE.Annot_GetRect(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The rectangle's handle goes to native code through Rect.getCPtr, and the native boolean result
  /// is returned after the exception check.
  /// </summary>
  public bool Move(common.fxcrt.Rect rect) {
    bool ret = AnnotsModulePINVOKE.Annot_Move(swigCPtr, common.fxcrt.Rect.getCPtr(rect));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BorderInfo2 GetBorderInfo() {
    BorderInfo2 ret = new BorderInfo2(AnnotsModulePINVOKE.Annot_GetBorderInfo(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBorderInfo(BorderInfo2 border) {
    AnnotsModulePINVOKE.Annot_SetBorderInfo(swigCPtr, BorderInfo2.getCPtr(border));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetBorderColor() {
    return AnnotsModulePINVOKE.Annot_GetBorderColor(swigCPtr);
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
  /// The matrix handle is passed through Matrix2D2.getCPtr, and the resulting device rectangle
  /// wrapper owns its native pointer.
  /// </summary>
  public common.fxcrt.DeviceRect GetDeviceRect(common.fxcrt.Matrix2D2 matrix) {
    common.fxcrt.DeviceRect ret = new common.fxcrt.DeviceRect(AnnotsModulePINVOKE.Annot_GetDeviceRect(swigCPtr, common.fxcrt.Matrix2D2.getCPtr(matrix)), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped with ownership false, so this wrapper does not own the native dictionary. A zero
  /// pointer yields null rather than a wrapper, so callers must check the result.
  /// </summary>
  public evviria.pdf.objects.PdfDictionary GetDict() {
    IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetDict(swigCPtr);
    evviria.pdf.objects.PdfDictionary ret = (cPtr == IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The property enum is sent as its int value, and the native boolean is returned.
  /// </summary>
  public bool RemoveProperty(AnnotProperty property) {
    bool ret = AnnotsModulePINVOKE.Annot_RemoveProperty(swigCPtr, (int)property);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetDict: null for a zero pointer, otherwise a dictionary wrapper without
  /// ownership.
  /// </summary>
  public evviria.pdf.objects.PdfDictionary GetOptionalContent() {
    IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetOptionalContent(swigCPtr);
    evviria.pdf.objects.PdfDictionary ret = (cPtr == IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the stream for the given mode and state string. As with GetDict, a zero pointer
  /// becomes null, and a found stream is wrapped without ownership.
  /// </summary>
  public evviria.pdf.objects.PdfStream GetAppearanceStream(AppearanceMode type, string appearance_state) {
    IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetAppearanceStream(swigCPtr, (int)type, appearance_state);
    evviria.pdf.objects.PdfStream ret = (cPtr == IntPtr.Zero) ? null : new evviria.pdf.objects.PdfStream(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
