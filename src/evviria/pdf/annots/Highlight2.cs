/*
 * Wraps a native highlight annotation behind a pointer handle and forwards each text-markup,
 * markup and base annotation operation to a matching AnnotsModulePINVOKE entry point. Every method
 * passes swigCPtr first, turns enum arguments into their int values and wrapper arguments into raw
 * pointers through their getCPtr helpers, and wraps any returned pointer in a new managed wrapper.
 * After most calls it checks AnnotsModulePINVOKE.SWIGPendingException and rethrows the recorded
 * native error as a managed exception. Instances come either from the public constructors, which
 * create a native object and mark this wrapper as its owner, or from the internal constructor,
 * which adopts an existing pointer with an ownership flag chosen by the caller.
 */
namespace evviria.pdf.annots {
using System;

using global::System;
using Windows.Foundation.Metadata;
using global::System.Runtime.CompilerServices;


[global::System.Runtime.CompilerServices.SpecialName]
[MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
[Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
[Version(16777216)]
[Activatable(16777216)]
[Activatable(typeof(evviria.pdf.annots.IHighlightFactory), 16777216)]
internal sealed partial class Highlight2 : global::evviria.pdf.annots.ITextMarkup, global::evviria.pdf.annots.IMarkup, global::evviria.pdf.annots.IAnnot, global::evviria.pdf.annots.IHighlightClass
{
  /// <summary>
  /// Adopts an existing native pointer without calling into native code. cMemoryOwn records whether
  /// this instance counts as owner of that object; both public constructors chain here with true.
  /// </summary>
  internal Highlight2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = cPtr;
    swigCMemOwn = cMemoryOwn;
  }

  /// <summary>
  /// Lets other wrappers pass a highlight to native calls. A null wrapper maps to IntPtr.Zero
  /// instead of throwing, so a null argument reaches native code as a zero pointer.
  /// </summary>
  internal static global::System.IntPtr getCPtr(Highlight2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Runs when the garbage collector finalizes an instance and hands the work to Dispose, so an
  /// instance that is never disposed explicitly still goes through that method.
  /// </summary>
  ~Highlight2() {
    Dispose();
  }

  /// <summary>
  /// Creates a fresh native highlight and owns it; unlike the Annot2 overload, no pending-exception
  /// check follows this constructor.
  /// </summary>
  public Highlight2() : this(AnnotsModulePINVOKE.new_Highlight__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a highlight from an existing Annot2 through its raw pointer, which is zero when annot
  /// is null. The pending check runs after the chained constructor has already stored the pointer
  /// and the ownership flag.
  /// </summary>
  public Highlight2(evviria.pdf.annots.Annot2 annot) : this(AnnotsModulePINVOKE.new_Highlight__SWIG_1(evviria.pdf.annots.Annot2.getCPtr(annot)), true) {
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public global::evviria.pdf.annots.QuadPointsArray2 GetQuadPoints() {
    // The array wrapper is built with ownership true before the pending check, so on a native
    // error it is dropped and the exception is thrown in place of a result.
    global::evviria.pdf.annots.QuadPointsArray2 ret = new global::evviria.pdf.annots.QuadPointsArray2(AnnotsModulePINVOKE.TextMarkup_GetQuadPoints(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetQuadPoints(evviria.pdf.annots.QuadPointsArray2 quad_points_array) {
    // A null array reaches the native setter as IntPtr.Zero through getCPtr; any error the setter
    // records is rethrown by the following check.
    AnnotsModulePINVOKE.TextMarkup_SetQuadPoints(swigCPtr, global::evviria.pdf.annots.QuadPointsArray2.getCPtr(quad_points_array));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public global::evviria.pdf.annots.Popup2 GetPopup() {
    // Each call wraps the native result in a new Popup2 marked as owner, so two calls give two
    // separate managed objects.
    global::evviria.pdf.annots.Popup2 ret = new global::evviria.pdf.annots.Popup2(AnnotsModulePINVOKE.Markup_GetPopup(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPopup(evviria.pdf.annots.Popup2 popup) {
    // Passing null sends IntPtr.Zero as the popup pointer.
    AnnotsModulePINVOKE.Markup_SetPopup(swigCPtr, evviria.pdf.annots.Popup2.getCPtr(popup));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetTitle() {
    // Returns the native string as is; like GetSubject, GetIntent, GetContent and GetUniqueID,
    // this getter does not consult the pending-exception flag.
    string ret = AnnotsModulePINVOKE.Markup_GetTitle(swigCPtr);
    return ret;
  }

  public void SetTitle(string title) {
    AnnotsModulePINVOKE.Markup_SetTitle(swigCPtr, title);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetSubject() {
    string ret = AnnotsModulePINVOKE.Markup_GetSubject(swigCPtr);
    return ret;
  }

  public void SetSubject(string subject) {
    AnnotsModulePINVOKE.Markup_SetSubject(swigCPtr, subject);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetOpacity() {
    // The opacity comes back as a raw float, and no range is applied on the managed side.
    float ret = AnnotsModulePINVOKE.Markup_GetOpacity(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOpacity(float opacity) {
    // The value goes to native code unchanged, with no managed-side clamping; a native error is
    // rethrown by the following check.
    AnnotsModulePINVOKE.Markup_SetOpacity(swigCPtr, opacity);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetIntent() {
    string ret = AnnotsModulePINVOKE.Markup_GetIntent(swigCPtr);
    return ret;
  }

  public void SetIntent(string intent) {
    AnnotsModulePINVOKE.Markup_SetIntent(swigCPtr, intent);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public global::evviria.common.PdfDateTime GetCreationDateTime() {
    // The date wrapper is created as owner of the returned native value.
    global::evviria.common.PdfDateTime ret = new global::evviria.common.PdfDateTime(AnnotsModulePINVOKE.Markup_GetCreationDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCreationDateTime(evviria.common.PdfDateTime date_time) {
    AnnotsModulePINVOKE.Markup_SetCreationDateTime(swigCPtr, global::evviria.common.PdfDateTime.getCPtr(date_time));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReplyCount() {
    // The count returned here bounds the index that GetReply and RemoveReply expect.
    int ret = AnnotsModulePINVOKE.Markup_GetReplyCount(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.annots.Note2 GetReply(int index) {
    // index is passed straight through with no managed-side range check against GetReplyCount; any
    // native error is rethrown by the following check.
    evviria.pdf.annots.Note2 ret = new evviria.pdf.annots.Note2(AnnotsModulePINVOKE.Markup_GetReply(swigCPtr, index), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.annots.Note2 AddReply() {
    // Each call wraps the native result in a new Note2 marked as owner.
    evviria.pdf.annots.Note2 ret = new evviria.pdf.annots.Note2(AnnotsModulePINVOKE.Markup_AddReply(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveReply(int index) {
    // The bool result comes straight from native code; index gets no managed-side validation.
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

  public evviria.pdf.annots.MarkupAnnot GetGroupHeader() {
    // The header comes back as a MarkupAnnot wrapper marked as owner, not as a Highlight2.
    evviria.pdf.annots.MarkupAnnot ret = new evviria.pdf.annots.MarkupAnnot(AnnotsModulePINVOKE.Markup_GetGroupHeader(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.annots.MarkupArray2 GetGroupElements() {
    // The elements come back in a single MarkupArray2 wrapper marked as owner.
    evviria.pdf.annots.MarkupArray2 ret = new evviria.pdf.annots.MarkupArray2(AnnotsModulePINVOKE.Markup_GetGroupElements(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Ungroup() {
    bool ret = AnnotsModulePINVOKE.Markup_Ungroup(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetStateAnnotCount(evviria.pdf.annots.ReviewStateModel model) {
    // model goes to native code as its int value, so the ReviewStateModel numbering must match the
    // native enumeration.
    int ret = AnnotsModulePINVOKE.Markup_GetStateAnnotCount(swigCPtr, (int)model);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.annots.Note2 GetStateAnnot(evviria.pdf.annots.ReviewStateModel model, int index) {
    // Both the model and the index pass through unchecked; the returned Note2 is marked as owner.
    evviria.pdf.annots.Note2 ret = new evviria.pdf.annots.Note2(AnnotsModulePINVOKE.Markup_GetStateAnnot(swigCPtr, (int)model, index), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.annots.Note2 AddStateAnnot(evviria.pdf.annots.ReviewStateModel model, evviria.pdf.annots.ReviewState state) {
    // model and state are both cast to int, so each enum must keep the native numbering.
    evviria.pdf.annots.Note2 ret = new evviria.pdf.annots.Note2(AnnotsModulePINVOKE.Markup_AddStateAnnot(swigCPtr, (int)model, (int)state), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveAllStateAnnots() {
    bool ret = AnnotsModulePINVOKE.Markup_RemoveAllStateAnnots(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    // Returns the native flag without a pending-exception check.
    bool ret = AnnotsModulePINVOKE.Annot_IsEmpty(swigCPtr);
    return ret;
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
  /// Declared without new, this method hides object.GetType; a call through a Highlight2 reference
  /// returns the AnnotSubtype, while a call through an object reference still returns the
  /// System.Type.
  /// </summary>
  public evviria.pdf.annots.AnnotSubtype GetType() {
    // An enum cast in C# does not validate, so a native value with no named AnnotSubtype member
    // comes back as an unnamed enum value.
    evviria.pdf.annots.AnnotSubtype ret = (evviria.pdf.annots.AnnotSubtype)AnnotsModulePINVOKE.Annot_GetType(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetIndex() {
    // The position comes back as a raw int from native code.
    int ret = AnnotsModulePINVOKE.Annot_GetIndex(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetContent() {
    string ret = AnnotsModulePINVOKE.Annot_GetContent(swigCPtr);
    return ret;
  }

  public void SetContent(string content) {
    // The string is handed to native code as given; a native error is rethrown by the following
    // check.
    AnnotsModulePINVOKE.Annot_SetContent(swigCPtr, content);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public global::evviria.common.PdfDateTime GetModifiedDateTime() {
    global::evviria.common.PdfDateTime ret = new global::evviria.common.PdfDateTime(AnnotsModulePINVOKE.Annot_GetModifiedDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetModifiedDateTime(evviria.common.PdfDateTime date_time) {
    AnnotsModulePINVOKE.Annot_SetModifiedDateTime(swigCPtr, global::evviria.common.PdfDateTime.getCPtr(date_time));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetFlags() {
    // Returns the raw flag bits from native code, with no pending check; SetFlags takes the same
    // int form.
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

  public evviria.common.fxcrt.Rect GetRect() {
    // Each call gives a new Rect wrapper that owns its native value.
    evviria.common.fxcrt.Rect ret = new evviria.common.fxcrt.Rect(AnnotsModulePINVOKE.Annot_GetRect(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Move(evviria.common.fxcrt.Rect rect) {
    // The rectangle goes to native code by pointer, so a null rect sends IntPtr.Zero; the bool is
    // the native outcome.
    bool ret = AnnotsModulePINVOKE.Annot_Move(swigCPtr, evviria.common.fxcrt.Rect.getCPtr(rect));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.annots.BorderInfo2 GetBorderInfo() {
    // The border data is wrapped in a new BorderInfo2 marked as owner.
    evviria.pdf.annots.BorderInfo2 ret = new evviria.pdf.annots.BorderInfo2(AnnotsModulePINVOKE.Annot_GetBorderInfo(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBorderInfo(evviria.pdf.annots.BorderInfo2 border) {
    AnnotsModulePINVOKE.Annot_SetBorderInfo(swigCPtr, evviria.pdf.annots.BorderInfo2.getCPtr(border));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetBorderColor() {
    // Returns the colour as a raw int with no pending check; SetBorderColor accepts the same form.
    int ret = AnnotsModulePINVOKE.Annot_GetBorderColor(swigCPtr);
    return ret;
  }

  public void SetBorderColor(int color) {
    AnnotsModulePINVOKE.Annot_SetBorderColor(swigCPtr, color);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ResetAppearanceStream() {
    // The bool is the native result; any recorded native error is rethrown first.
    bool ret = AnnotsModulePINVOKE.Annot_ResetAppearanceStream(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.common.fxcrt.DeviceRect GetDeviceRect(evviria.common.fxcrt.Matrix2D2 matrix) {
    // The matrix goes to native code by pointer, and the resulting DeviceRect wrapper is marked as
    // owner.
    global::evviria.common.fxcrt.DeviceRect ret = new global::evviria.common.fxcrt.DeviceRect(AnnotsModulePINVOKE.Annot_GetDeviceRect(swigCPtr, evviria.common.fxcrt.Matrix2D2.getCPtr(matrix)), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.objects.PdfDictionary GetDict() {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetDict(swigCPtr);
    // A zero pointer becomes null. A non-zero pointer is wrapped with ownership false, unlike the
    // value-returning getters above, so this wrapper is not marked as owner of the dictionary.
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveProperty(evviria.pdf.annots.AnnotProperty property) {
    // property goes to native code as its int value, so AnnotProperty numbering must match the
    // native side.
    bool ret = AnnotsModulePINVOKE.Annot_RemoveProperty(swigCPtr, (int)property);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.objects.PdfDictionary GetOptionalContent() {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetOptionalContent(swigCPtr);
    // Same pattern as GetDict: null when native code returns zero, otherwise a wrapper that is not
    // marked as owner.
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.objects.PdfStream GetAppearanceStream(evviria.pdf.annots.AppearanceMode type, string appearance_state) {
    // The mode is passed as its int value and appearance_state as a string. A zero result gives
    // null; otherwise the stream is wrapped without ownership.
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetAppearanceStream(swigCPtr, (int)type, appearance_state);
    evviria.pdf.objects.PdfStream ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfStream(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Address of the native highlight, used by every instance member and returned by getCPtr;
  /// assigned in the internal constructor.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Ownership flag recorded at construction; it is true for instances made by the public
  /// constructors.
  /// </summary>
  private bool swigCMemOwn;
}

}
