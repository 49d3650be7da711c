/*
 * Wraps a native underline annotation in a managed class, where each method forwards to one
 * AnnotsModulePINVOKE entry point and passes the stored pointer swigCPtr as its target. The entry
 * points fall into three families that act on the same pointer: TextMarkup_ for quadrilateral
 * points, Markup_ for popups, replies, grouping and review states, and Annot_ for generic
 * annotation properties. Native errors do not cross the boundary as exceptions. Instead, most
 * methods check SWIGPendingException after the call and rethrow, so a value is returned only when
 * no error is pending. Returned objects are wrapped as either owned (true) or borrowed (false),
 * which marks which wrapper is responsible for the native object.
 */
namespace evviria.pdf.annots { // needed for csharp enums

using System;
using System.Runtime.InteropServices;

using evviria.pdf;
using evviria.pdf.objects;
using evviria.common;
using evviria.common.fxcrt;
using evviria.pdf.annots;

using Windows.Foundation.Metadata;

  /// <summary>
  /// Underline annotation represents an underline drawn in a certain color on adjacent lines of text along the bottom edge of each quadrilateral.<br />
  /// An underline annotation objects must have the /Subtype entry with a value of "Underline".
  /// </summary>
[MarshalingBehavior(MarshalingType.Agile)]
[Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
[Windows.Foundation.Metadata.Version(16777216u)]
[Windows.Foundation.Metadata.ActivatableAttribute(16777216u)]
[Windows.Foundation.Metadata.ActivatableAttribute(typeof(IUnderlineFactory), 16777216u)]
internal sealed partial class Underline2 : ITextMarkup, IMarkup, IAnnot, IUnderlineClass {
  /// <summary>
  /// Address of the native underline object. Every forwarded call passes it as its first argument,
  /// and getCPtr exposes it to code that needs to hand this annotation to native calls.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Ownership flag for swigCPtr. Both public constructors set it to true, and a false value marks
  /// a pointer this wrapper was given but does not own.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer and ownership without calling native code. Both public constructors chain
  /// here with cMemoryOwn set to true after their native constructor has produced the pointer.
  /// </summary>
  internal Underline2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Static so that it accepts a null reference: null yields IntPtr.Zero rather than a
  /// NullReferenceException, and otherwise the stored pointer is returned unchanged.
  /// </summary>
  internal static global::System.IntPtr getCPtr(Underline2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Runs when the garbage collector finalizes a wrapper that was not disposed, and routes cleanup
  /// through the same Dispose method used for explicit disposal.
  /// </summary>
  ~Underline2() {
    Dispose();
  }

  /// <summary>
  /// Create an new Underline annotation with default values.
  /// </summary>
  public Underline2() : this(AnnotsModulePINVOKE.new_Underline__SWIG_0(), true) {
  }

  /// <summary>
  /// Create an Underline annotation object from an existing annotation object.
  /// </summary>
  /// <param name="annot">	A borrowed variable which contains an existing annotation object.</param>
  public Underline2([In] Annot2 annot) : this(AnnotsModulePINVOKE.new_Underline__SWIG_1(Annot2.getCPtr(annot)), true) {
    // The annot argument is only read for its pointer, while the new native object belongs to this
    // wrapper. The check runs after the chained constructor has already stored that pointer, so a
    // native error surfaces as an exception thrown from the constructor itself.
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get all quadrilaterals points.<br />
  /// The coordinates values are relative to the page.
  /// </summary>
  public QuadPointsArray2 GetQuadPoints() {
    // The native result is wrapped with ownership true, so the returned QuadPointsArray2 owns the
    // native object it wraps, separate from this annotation's own pointer.
    QuadPointsArray2 ret = new QuadPointsArray2(AnnotsModulePINVOKE.TextMarkup_GetQuadPoints(swigCPtr), true);
    // Errors raised by the native call are stored as pending and retrieved here after ret has been
    // built, so a failing call throws and ret is never handed back. The same three-step pattern
    // (call, check, return) repeats throughout the class.
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set all quadrilaterals points.<br />
  /// The coordinates values are relative to the page.
  /// </summary>
  /// <param name="quad_points_array">	An array containing coordinates of points to be set.</param>
  public void SetQuadPoints(QuadPointsArray2 quad_points_array) {
    AnnotsModulePINVOKE.TextMarkup_SetQuadPoints(swigCPtr, QuadPointsArray2.getCPtr(quad_points_array));
    // Setters return nothing, so this check is the only way a rejected value reaches the caller.
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Popup2 GetPopup() {
    // Wrapped with ownership true, as are the other object-returning getters in this class, apart
    // from GetDict, GetOptionalContent and GetAppearanceStream, which return borrowed wrappers.
    Popup2 ret = new Popup2(AnnotsModulePINVOKE.Markup_GetPopup(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPopup(Popup2 popup) {
    AnnotsModulePINVOKE.Markup_SetPopup(swigCPtr, Popup2.getCPtr(popup));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetTitle() {
    // Returns the marshalled string directly, with no pending-exception check after the call.
    // GetSubject, GetIntent, GetContent, GetFlags, GetUniqueID, GetBorderColor and IsEmpty follow
    // the same shape.
    return AnnotsModulePINVOKE.Markup_GetTitle(swigCPtr);
  }

  public void SetTitle(string title) {
    AnnotsModulePINVOKE.Markup_SetTitle(swigCPtr, title);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetSubject() {
    return AnnotsModulePINVOKE.Markup_GetSubject(swigCPtr);
  }

  public void SetSubject(string subject) {
    AnnotsModulePINVOKE.Markup_SetSubject(swigCPtr, subject);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetOpacity() {
    float ret = AnnotsModulePINVOKE.Markup_GetOpacity(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOpacity(float opacity) {
    AnnotsModulePINVOKE.Markup_SetOpacity(swigCPtr, opacity);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetIntent() {
    return AnnotsModulePINVOKE.Markup_GetIntent(swigCPtr);
  }

  public void SetIntent(string intent) {
    AnnotsModulePINVOKE.Markup_SetIntent(swigCPtr, intent);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfDateTime GetCreationDateTime() {
    PdfDateTime ret = new PdfDateTime(AnnotsModulePINVOKE.Markup_GetCreationDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCreationDateTime(PdfDateTime date_time) {
    AnnotsModulePINVOKE.Markup_SetCreationDateTime(swigCPtr, PdfDateTime.getCPtr(date_time));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReplyCount() {
    // The count gives the valid index range for GetReply and RemoveReply. For example, a count of
    // 3 allows indexes 0 to 2, assuming zero-based indexing on the native side.
    int ret = AnnotsModulePINVOKE.Markup_GetReplyCount(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Note2 GetReply(int index) {
    // The index goes to native code as is, with no range check in managed code before the call.
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_GetReply(swigCPtr, index), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Note2 AddReply() {
    // Creates the reply on the native side and wraps it as an owned Note2. The wrapper exists
    // before the pending check, so on failure it is built but never returned.
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_AddReply(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveReply(int index) {
    // The bool comes straight from native code and reports whether the removal succeeded. Any
    // pending error takes precedence over it.
    bool ret = AnnotsModulePINVOKE.Markup_RemoveReply(swigCPtr, index);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveAllReplies() {
    bool ret = AnnotsModulePINVOKE.Markup_RemoveAllReplies(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsGrouped() {
    bool ret = AnnotsModulePINVOKE.Markup_IsGrouped(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MarkupAnnot GetGroupHeader() {
    // The group header comes back typed as MarkupAnnot, not as Underline2, since the header of a
    // group need not be an underline.
    MarkupAnnot ret = new MarkupAnnot(AnnotsModulePINVOKE.Markup_GetGroupHeader(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public MarkupArray2 GetGroupElements() {
    // The group's members are returned together in one owned MarkupArray2 rather than one call per
    // element.
    MarkupArray2 ret = new MarkupArray2(AnnotsModulePINVOKE.Markup_GetGroupElements(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Ungroup() {
    bool ret = AnnotsModulePINVOKE.Markup_Ungroup(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetStateAnnotCount(ReviewStateModel model) {
    // The enum is cast to its integer value for the native call, so ReviewStateModel's numeric
    // values must line up with what the native side expects. The same holds for every enum
    // argument below.
    int ret = AnnotsModulePINVOKE.Markup_GetStateAnnotCount(swigCPtr, (int)model);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Note2 GetStateAnnot(ReviewStateModel model, int index) {
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_GetStateAnnot(swigCPtr, (int)model, index), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Note2 AddStateAnnot(ReviewStateModel model, ReviewState state) {
    // Both model and state are passed as integers, and the new state note is returned as an owned
    // Note2.
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_AddStateAnnot(swigCPtr, (int)model, (int)state), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveAllStateAnnots() {
    bool ret = AnnotsModulePINVOKE.Markup_RemoveAllStateAnnots(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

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
  /// Declared new, so it hides object.GetType(). Through an Underline2 reference it returns
  /// AnnotSubtype, while through an object reference the call still yields System.Type.
  /// </summary>
  public new AnnotSubtype GetType() {
    int ret = AnnotsModulePINVOKE.Annot_GetType(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    // The cast does not validate, so an integer with no matching AnnotSubtype member is returned
    // as that raw value.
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

  public PdfDateTime GetModifiedDateTime() {
    PdfDateTime ret = new PdfDateTime(AnnotsModulePINVOKE.Annot_GetModifiedDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetModifiedDateTime(PdfDateTime date_time) {
    AnnotsModulePINVOKE.Annot_SetModifiedDateTime(swigCPtr, PdfDateTime.getCPtr(date_time));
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

  public Rect GetRect() {
    Rect ret = new Rect(AnnotsModulePINVOKE.Annot_GetRect(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Move(Rect rect) {
    // The rectangle is passed by pointer through Rect.getCPtr, and the bool result comes from
    // native code.
    bool ret = AnnotsModulePINVOKE.Annot_Move(swigCPtr, Rect.getCPtr(rect));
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

  public DeviceRect GetDeviceRect(Matrix2D2 matrix) {
    // The matrix is passed by pointer, and the resulting DeviceRect is an owned wrapper.
    DeviceRect ret = new DeviceRect(AnnotsModulePINVOKE.Annot_GetDeviceRect(swigCPtr, Matrix2D2.getCPtr(matrix)), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfDictionary GetDict() {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetDict(swigCPtr);
    // A zero pointer maps to null. A non-zero pointer is wrapped with ownership false, marking the
    // dictionary as borrowed from the annotation rather than owned by the returned wrapper.
    PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveProperty(AnnotProperty property) {
    bool ret = AnnotsModulePINVOKE.Annot_RemoveProperty(swigCPtr, (int)property);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfDictionary GetOptionalContent() {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetOptionalContent(swigCPtr);
    // Same borrowed-or-null mapping as GetDict, so callers must test for null before use.
    PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfStream GetAppearanceStream(AppearanceMode type, string appearance_state) {
    // The mode is cast to int and appearance_state is passed as a string, and both select which
    // stream the native side looks up.
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetAppearanceStream(swigCPtr, (int)type, appearance_state);
    // A zero pointer becomes null, and a non-zero one becomes a borrowed PdfStream wrapper with
    // ownership false.
    PdfStream ret = (cPtr == global::System.IntPtr.Zero) ? null : new PdfStream(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
