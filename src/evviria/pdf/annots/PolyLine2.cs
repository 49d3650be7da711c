namespace evviria.pdf.annots {
using System;
using System.Runtime.InteropServices;

using Windows.Foundation.Metadata;

/// <summary>
/// Poly-Line class represents poly-line annotation.
/// </summary>
[Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
[Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
[Windows.Foundation.Metadata.Version(16777216u)]
[Windows.Foundation.Metadata.Activatable(16777216u)]
[Windows.Foundation.Metadata.Activatable(typeof(IPolyLineFactory), 16777216u)]
internal sealed partial class PolyLine2 : IMarkup, IAnnot, IPolyLineClass {
  /// <summary>
  /// The class attributes declare it agile and usable from both threading models. No member here
  /// synchronises access to this handle, which every method passes unchanged to PolyLine_, Markup_
  /// and Annot_ entry points.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// True when this wrapper owns its native object. Both public constructors pass true.
  /// </summary>
  private bool swigCMemOwn;

  internal PolyLine2(IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = cPtr;
    swigCMemOwn = cMemoryOwn;
  }

  /// <summary>
  /// A null wrapper maps to IntPtr.Zero, so a missing PolyLine2 reaches native code as a zero
  /// handle.
  /// </summary>
  internal static IntPtr getCPtr(PolyLine2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Finalization goes through Dispose. Whatever Dispose releases is then released even for
  /// wrappers that callers never dispose, possibly on the finalizer thread.
  /// </summary>
  ~PolyLine2() {
    Dispose();
  }

  /// <summary>
  /// Constructor.
  ///
  /// Initialize annotation without any annot data.
  /// </summary>
  public PolyLine2() : this(AnnotsModulePINVOKE.new_PolyLine__SWIG_0(), true) {
  }

  /// <summary>
  /// Constructor.
  ///
  /// Create annotation from an existing annotation.
  /// </summary>
  public PolyLine2([System.Runtime.InteropServices.In] Annot2 annot) : this(AnnotsModulePINVOKE.new_PolyLine__SWIG_1(Annot2.getCPtr(annot)), true) {
    // The chained constructor has already stored the native handle. If this check throws, the
    // object still exists with that handle and is finalized later.
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the fill color of poly-line annotation.
  /// </summary>
  public int GetStyleFillColor() {
    // Returns the native value with no pending-exception check, unlike SetStyleFillColor. The int
    // is not interpreted on this side.
    int ret = AnnotsModulePINVOKE.PolyLine_GetStyleFillColor(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set the fill color to poly-line annotation.
  ///
  /// Parameters:
  /// fill_color  -[In]-  The fill color of poly-line annotation.
  /// </summary>
  public void SetStyleFillColor(int fill_color) {
    AnnotsModulePINVOKE.PolyLine_SetStyleFillColor(swigCPtr, fill_color);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the vertexes of the poly-line annotation.
  /// </summary>
  public evviria.common.fxcrt.PointFArray2 GetVertexes() {
    // Wrapped as owned without a zero check, so this never returns null; the caller is responsible
    // for disposing the array.
    evviria.common.fxcrt.PointFArray2 ret = new evviria.common.fxcrt.PointFArray2(AnnotsModulePINVOKE.PolyLine_GetVertexes(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set the vertexes of the poly-line annotation.
  ///
  /// Parameters:
  /// vertexes  -[In]-  An array containing the vertices' coordinates.
  /// </summary>
  public void SetVertexes(evviria.common.fxcrt.PointFArray2 vertexes) {
    // A null vertexes array reaches native code as a zero handle. Neither the point count nor the
    // coordinates are checked here.
    AnnotsModulePINVOKE.PolyLine_SetVertexes(swigCPtr, evviria.common.fxcrt.PointFArray2.getCPtr(vertexes));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the starting style of lines in the poly-line annotation.
  /// </summary>
  public evviria.pdf.annots.LineEndingStyle GetLineStartStyle() {
    // The int-to-enum cast is unchecked, so a native value outside LineEndingStyle still comes
    // back as an enum value.
    evviria.pdf.annots.LineEndingStyle ret = (evviria.pdf.annots.LineEndingStyle)AnnotsModulePINVOKE.PolyLine_GetLineStartStyle(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set the starting style of lines in the poly-line annotation.
  ///
  /// Parameters:
  /// starting_style  -[In]-  The starting style of lines in the poly-line annotation.
  /// </summary>
  public void SetLineStartStyle(evviria.pdf.annots.LineEndingStyle starting_style) {
    // The style crosses as its raw int, so LineEndingStyle's numeric values must match the native
    // ones.
    AnnotsModulePINVOKE.PolyLine_SetLineStartStyle(swigCPtr, (int)starting_style);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the ending style of lines in the poly-line annotation.
  /// </summary>
  public evviria.pdf.annots.LineEndingStyle GetLineEndStyle() {
    evviria.pdf.annots.LineEndingStyle ret = (evviria.pdf.annots.LineEndingStyle)AnnotsModulePINVOKE.PolyLine_GetLineEndStyle(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set the ending style of lines in the poly-line annotation.
  ///
  /// Parameters:
  /// ending_style  -[In]-  The ending style of lines in the poly-line annotation.
  /// </summary>
  public void SetLineEndStyle(evviria.pdf.annots.LineEndingStyle ending_style) {
    AnnotsModulePINVOKE.PolyLine_SetLineEndStyle(swigCPtr, (int)ending_style);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the Popup annotation associated with current annotation.
  /// </summary>
  public evviria.pdf.annots.Popup2 GetPopup() {
    // Shared Markup_ entry point called with this poly-line's handle. The result is owned and
    // never null.
    evviria.pdf.annots.Popup2 ret = new evviria.pdf.annots.Popup2(AnnotsModulePINVOKE.Markup_GetPopup(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set the Popup annotation associated with current annotation.
  ///
  /// Parameters:
  /// popup  -[In]-  The Popup annotation to be associated with current annotation.
  /// </summary>
  public void SetPopup(evviria.pdf.annots.Popup2 popup) {
    // A null popup reaches native code as a zero handle.
    AnnotsModulePINVOKE.Markup_SetPopup(swigCPtr, evviria.pdf.annots.Popup2.getCPtr(popup));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the title of current markup annotation.
  /// </summary>
  public string GetTitle() {
    // No pending-exception check follows this getter. The same holds for GetSubject, GetIntent,
    // IsEmpty, GetContent, GetFlags, GetUniqueID and GetBorderColor.
    string ret = AnnotsModulePINVOKE.Markup_GetTitle(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set the title of current markup annotation.
  ///
  /// Parameters:
  /// title  -[In]-  The title to be set.
  /// </summary>
  public void SetTitle(string title) {
    AnnotsModulePINVOKE.Markup_SetTitle(swigCPtr, title);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the subject of current markup annotation.
  /// </summary>
  public string GetSubject() {
    string ret = AnnotsModulePINVOKE.Markup_GetSubject(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set the subject of current markup annotation.
  ///
  /// Parameters:
  /// subject  -[In]-  The subject to be set.
  /// </summary>
  public void SetSubject(string subject) {
    AnnotsModulePINVOKE.Markup_SetSubject(swigCPtr, subject);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Retrieve the constant opacity value (alpha) of current markup annotation.
  /// </summary>
  public float GetOpacity() {
    float ret = AnnotsModulePINVOKE.Markup_GetOpacity(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set the constant opacity value (alpha) of current markup annotation.
  ///
  /// Parameters:
  /// opacity  -[In]-  A specified opacity value (alpha).
  /// </summary>
  public void SetOpacity(float opacity) {
    // The opacity is passed as given. There is no clamping or range check on this side.
    AnnotsModulePINVOKE.Markup_SetOpacity(swigCPtr, opacity);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get a string that contains the intent of the markup annotation.
  /// </summary>
  public string GetIntent() {
    string ret = AnnotsModulePINVOKE.Markup_GetIntent(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set a string that describes the intent of the markup annotation.
  /// </summary>
  public void SetIntent(string intent) {
    AnnotsModulePINVOKE.Markup_SetIntent(swigCPtr, intent);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Retrieve the creation date and time of the current markup annotation.
  /// </summary>
  public evviria.common.PdfDateTime GetCreationDateTime() {
    evviria.common.PdfDateTime ret = new evviria.common.PdfDateTime(AnnotsModulePINVOKE.Markup_GetCreationDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set the creation date and time of the current markup annotation.
  /// </summary>
  public void SetCreationDateTime(evviria.common.PdfDateTime date_time) {
    // A null date_time reaches native code as a zero handle.
    AnnotsModulePINVOKE.Markup_SetCreationDateTime(swigCPtr, evviria.common.PdfDateTime.getCPtr(date_time));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Return the number of replies of annotation.
  /// </summary>
  public int GetReplyCount() {
    int ret = AnnotsModulePINVOKE.Markup_GetReplyCount(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Return a reply annotation at the given index.
  ///
  /// Parameters:
  /// index  -[In]-  The index of reply annotation to be retrieved.
  /// </summary>
  public evviria.pdf.annots.Note2 GetReply(int index) {
    // The index goes to native code unchecked. A failure surfaces only through the
    // pending-exception check.
    evviria.pdf.annots.Note2 ret = new evviria.pdf.annots.Note2(AnnotsModulePINVOKE.Markup_GetReply(swigCPtr, index), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Add a reply annotation into current annotation.
  /// </summary>
  public evviria.pdf.annots.Note2 AddReply() {
    // Each call returns a new owned Note2 that the caller is responsible for disposing.
    evviria.pdf.annots.Note2 ret = new evviria.pdf.annots.Note2(AnnotsModulePINVOKE.Markup_AddReply(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Remove a reply annotation from current annotation.
  ///
  /// Parameters:
  /// index  -[In]-  The index of reply annotation to be removed.
  /// </summary>
  public bool RemoveReply(int index) {
    // The index is unchecked here. The bool result is the only success signal unless an exception
    // is pending.
    bool ret = AnnotsModulePINVOKE.Markup_RemoveReply(swigCPtr, index);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Remove all replies from current annotation.
  /// </summary>
  public bool RemoveAllReplies() {
    bool ret = AnnotsModulePINVOKE.Markup_RemoveAllReplies(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Check whether current annotation is in a group or not.
  ///
  /// Returns:
  /// 'true' means YES, while 'false' means NO.
  /// </summary>
  public bool IsGrouped() {
    bool ret = AnnotsModulePINVOKE.Markup_IsGrouped(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Retrieve the group header of current annotation object.
  /// </summary>
  public evviria.pdf.annots.MarkupAnnot GetGroupHeader() {
    evviria.pdf.annots.MarkupAnnot ret = new evviria.pdf.annots.MarkupAnnot(AnnotsModulePINVOKE.Markup_GetGroupHeader(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Retrieve the annotations in the group that current annotation object belongs to.
  /// </summary>
  public evviria.pdf.annots.MarkupArray2 GetGroupElements() {
    evviria.pdf.annots.MarkupArray2 ret = new evviria.pdf.annots.MarkupArray2(AnnotsModulePINVOKE.Markup_GetGroupElements(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Release the group that current annotation object belongs to.
  /// </summary>
  public bool Ungroup() {
    bool ret = AnnotsModulePINVOKE.Markup_Ungroup(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Retrieve the number of child state annotations in the specified model that current markup
  /// annotation object contains.
  /// </summary>
  public int GetStateAnnotCount(evviria.pdf.annots.ReviewStateModel model) {
    // The model crosses as its raw int, so ReviewStateModel's values must match the native ones.
    int ret = AnnotsModulePINVOKE.Markup_GetStateAnnotCount(swigCPtr, (int)model);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Retrieve a child state annotation in a certain state model that current markup annotation
  /// object contains, at specified index.
  ///
  /// Parameters:
  /// model   -[In]-  The specified state model.
  /// index   -[In]-  The index of a child state annotation to be retrieved. 0-based.
  /// </summary>
  public evviria.pdf.annots.Note2 GetStateAnnot(evviria.pdf.annots.ReviewStateModel model, int index) {
    // Model and index cross as raw ints. The 0-based rule in the summary is not enforced on this
    // side.
    evviria.pdf.annots.Note2 ret = new evviria.pdf.annots.Note2(AnnotsModulePINVOKE.Markup_GetStateAnnot(swigCPtr, (int)model, index), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Add a child state annotation in the parent markup annotation (current annotation object).
  ///
  /// Parameters:
  /// model   -[In]-  The specified state model.
  /// state   -[In]-  The specified state to be added.
  /// </summary>
  public evviria.pdf.annots.Note2 AddStateAnnot(evviria.pdf.annots.ReviewStateModel model, evviria.pdf.annots.ReviewState state) {
    // There is no check here that state belongs to model; both enums cross as raw ints.
    evviria.pdf.annots.Note2 ret = new evviria.pdf.annots.Note2(AnnotsModulePINVOKE.Markup_AddStateAnnot(swigCPtr, (int)model, (int)state), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Remove all child state annotations in the parent markup annotation (current annotation
  /// object).
  /// </summary>
  public bool RemoveAllStateAnnots() {
    bool ret = AnnotsModulePINVOKE.Markup_RemoveAllStateAnnots(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Check whether current annotation is empty, i.e. doesn't have any annot data.
  ///
  /// Returns:
  /// 'true' means YES, while 'false' means NO.
  /// </summary>
  public bool IsEmpty() {
    bool ret = AnnotsModulePINVOKE.Annot_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Get the page which current annotation is associated with.
  /// </summary>
  public evviria.pdf.PdfPage GetPage() {
    evviria.pdf.PdfPage ret = new evviria.pdf.PdfPage(AnnotsModulePINVOKE.Annot_GetPage(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Check whether current annotation is a markup annotation or not.
  ///
  /// Returns:
  /// 'true' means current annotation is a markup annotation, while 'false' means not.
  /// </summary>
  public bool IsMarkup() {
    bool ret = AnnotsModulePINVOKE.Annot_IsMarkup(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the type of current annotation.
  /// </summary>
  public evviria.pdf.annots.AnnotSubtype GetType() {
    // Hides object.GetType() without the new modifier. Through an object reference the System.Type
    // is returned, not the subtype. The cast from int is unchecked.
    evviria.pdf.annots.AnnotSubtype ret = (evviria.pdf.annots.AnnotSubtype)AnnotsModulePINVOKE.Annot_GetType(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the index of current annotation.
  /// </summary>
  public int GetIndex() {
    int ret = AnnotsModulePINVOKE.Annot_GetIndex(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the content of current annotation.
  /// </summary>
  public string GetContent() {
    string ret = AnnotsModulePINVOKE.Annot_GetContent(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set contents for current annotation.
  ///
  /// Parameters:
  /// content  -[In]-  The contents for annotation.
  /// </summary>
  public void SetContent(string content) {
    AnnotsModulePINVOKE.Annot_SetContent(swigCPtr, content);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the modified date and time of current annotation.
  /// </summary>
  public evviria.common.PdfDateTime GetModifiedDateTime() {
    evviria.common.PdfDateTime ret = new evviria.common.PdfDateTime(AnnotsModulePINVOKE.Annot_GetModifiedDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set the modified date and time to current annotation.
  ///
  /// Parameters:
  /// date_time  -[In]-  The modified date and time to be set to current annotation.
  /// </summary>
  public void SetModifiedDateTime(evviria.common.PdfDateTime date_time) {
    AnnotsModulePINVOKE.Annot_SetModifiedDateTime(swigCPtr, evviria.common.PdfDateTime.getCPtr(date_time));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the flags specifying various characteristics of current annotation.
  /// </summary>
  public int GetFlags() {
    int ret = AnnotsModulePINVOKE.Annot_GetFlags(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set flags specifying various characteristics of current annotation.
  ///
  /// Parameters:
  /// flags  -[In]-  The characteristic flags values to be set.
  /// </summary>
  public void SetFlags(int flags) {
    // The flag value is passed unchanged, and no bits are validated on this side.
    AnnotsModulePINVOKE.Annot_SetFlags(swigCPtr, flags);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the unique name in "NM" entry.
  /// </summary>
  public string GetUniqueID() {
    string ret = AnnotsModulePINVOKE.Annot_GetUniqueID(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set the unique name to "NM" entry of annotation.
  /// </summary>
  public void SetUniqueID(string unique_id) {
    AnnotsModulePINVOKE.Annot_SetUniqueID(swigCPtr, unique_id);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the position on the page of current annotation.
  /// </summary>
  public evviria.common.fxcrt.Rect GetRect() {
    evviria.common.fxcrt.Rect ret = new evviria.common.fxcrt.Rect(AnnotsModulePINVOKE.Annot_GetRect(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Move current annotation to another position on the page.
  ///
  /// Parameters:
  /// rect  -[In]-  The new position of the current annotation.
  /// </summary>
  public bool Move(evviria.common.fxcrt.Rect rect) {
    // A null rect reaches native code as a zero handle.
    bool ret = AnnotsModulePINVOKE.Annot_Move(swigCPtr, evviria.common.fxcrt.Rect.getCPtr(rect));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the border attributes of current annotation.
  /// </summary>
  public evviria.pdf.annots.BorderInfo2 GetBorderInfo() {
    evviria.pdf.annots.BorderInfo2 ret = new evviria.pdf.annots.BorderInfo2(AnnotsModulePINVOKE.Annot_GetBorderInfo(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set the border attributes of current annotation.
  ///
  /// Parameters:
  /// border  -[In]-  The border attributes to be set to current annotation.
  /// </summary>
  public void SetBorderInfo(evviria.pdf.annots.BorderInfo2 border) {
    AnnotsModulePINVOKE.Annot_SetBorderInfo(swigCPtr, evviria.pdf.annots.BorderInfo2.getCPtr(border));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get border color of current annotation.
  /// </summary>
  public int GetBorderColor() {
    int ret = AnnotsModulePINVOKE.Annot_GetBorderColor(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set a border color for annotation.
  ///
  /// Parameters:
  /// color  -[In]-  The border color to be set to annotation.
  /// </summary>
  public void SetBorderColor(int color) {
    AnnotsModulePINVOKE.Annot_SetBorderColor(swigCPtr, color);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reset appearance stream for current annotation based on its annotation properties.
  ///
  /// Returns:
  /// 'true' means successful, while 'false' means that something goes wrong.
  /// </summary>
  public bool ResetAppearanceStream() {
    bool ret = AnnotsModulePINVOKE.Annot_ResetAppearanceStream(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the device rectangle according to the given matrix and annotation rectangle.
  /// </summary>
  public evviria.common.fxcrt.DeviceRect GetDeviceRect(evviria.common.fxcrt.Matrix2D2 matrix) {
    // A null matrix reaches native code as a zero handle. The result is owned and never null.
    evviria.common.fxcrt.DeviceRect ret = new evviria.common.fxcrt.DeviceRect(AnnotsModulePINVOKE.Annot_GetDeviceRect(swigCPtr, evviria.common.fxcrt.Matrix2D2.getCPtr(matrix)), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the core annotation dictionary.
  /// </summary>
  public evviria.pdf.objects.PdfDictionary GetDict() {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetDict(swigCPtr);
    // Wrapped with cMemoryOwn false, so this wrapper never owns the dictionary. A zero handle
    // becomes null.
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Remove property data from this annotation's dictionary.
  ///
  /// Parameters:
  /// property  -[In]-  The property type to be removed.
  /// </summary>
  public bool RemoveProperty(evviria.pdf.annots.AnnotProperty property) {
    // The property is sent as its raw int, so AnnotProperty's values must match the native ones.
    bool ret = AnnotsModulePINVOKE.Annot_RemoveProperty(swigCPtr, (int)property);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get optional content of the current annotation.
  /// </summary>
  public evviria.pdf.objects.PdfDictionary GetOptionalContent() {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetOptionalContent(swigCPtr);
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get appearance stream for current annotation according to appearance mode and appearance state.
  ///
  /// Returns:
  /// The appearance stream, or NULL when it doesn't exist.
  /// </summary>
  public evviria.pdf.objects.PdfStream GetAppearanceStream(evviria.pdf.annots.AppearanceMode type, string appearance_state) {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetAppearanceStream(swigCPtr, (int)type, appearance_state);
    // The zero check is what turns a missing stream into the null promised above. The returned
    // wrapper does not own its handle.
    evviria.pdf.objects.PdfStream ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfStream(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
