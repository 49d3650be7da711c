using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Foundation;
using global::System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

using evviria.common;
using evviria.common.fxcrt;
using evviria.pdf;
using evviria.pdf.interform;
using evviria.pdf.actions;
using evviria.pdf.objects;

namespace evviria.pdf.annots
{
/** 
 * @brief Class representing an ink annotation.
 * <p> For each ink annotation, it contains a paths object that is a collection of points organized into individual ink paths.</p>
 */
[MarshalingBehavior(MarshalingType.Agile)]
[Threading(ThreadingModel.Both)]
[Version(16777216u)]
[Activatable(16777216u)]
[Activatable(typeof(IInkFactory), 16777216u)]
internal sealed partial class InkAnnot : IMarkup, IAnnot, IInkClass {
  /// <summary>
  /// Handle to the native ink object. Every member passes it as the first argument of its native
  /// call, so it must stay valid for as long as this wrapper is in use.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// True when this wrapper owns the native object. Both public constructors pass true; internal
  /// callers choose through the constructor below.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Stores the handle without checking it for zero. Ownership is decided entirely by the caller
  /// through cMemoryOwn.
  /// </summary>
  internal InkAnnot(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// A null wrapper maps to a zero handle. This lets setters and constructors forward an absent
  /// argument to native code without a null check of their own.
  /// </summary>
  internal static IntPtr getCPtr(InkAnnot obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose at collection time for any wrapper that is still reachable only by the finalizer.
  /// The disposal path can therefore be entered from the finalizer thread.
  /// </summary>
  ~InkAnnot(){ Dispose(); }


/// <summary>
/// This is the default constructor for ink annotation.
/// </summary>
  public InkAnnot() : this(AnnotsModulePINVOKE.new_Ink__SWIG_0(), true) {
  }

/// <summary>
/// This is the constructor for loading markup from an existing Annot class.
/// </summary>
/// <param name="annot"> Please refer to Annot2.</param>
  public InkAnnot([In] Annot2 annot) : this(AnnotsModulePINVOKE.new_Ink__SWIG_1(Annot2.getCPtr(annot)), true) {
    // The chained constructor has already stored an owning handle when this check runs. If it
    // throws, the partly built object is still finalized, so Dispose can meet whatever handle the
    // native call returned, including zero.
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Get the ink list. This list is used to generate the ink appearance.
/// </summary>
/// <return> The ink list. Please refer to Path2.</return>
  public evviria.common.Path2 GetInkList() {
    // The result is wrapped as owning before the error check. On a native error the fresh wrapper
    // is simply dropped and left to its finalizer.
    evviria.common.Path2 ret = new evviria.common.Path2(AnnotsModulePINVOKE.Ink_GetInkList(swigCPtr), true);
    // Native errors are parked in SWIGPendingException rather than thrown across the native
    // boundary. This check turns a parked error into a managed exception, so it has to follow the
    // call it guards, with no other native call in between.
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Set a specified ink list to the annotation. This list is used to generate the ink appearance.
/// </summary>
/// <param name="ink_list"> The specified ink list. Please refer to Path2.</param>
/// <return> None.</return>
  public void SetInkList(evviria.common.Path2 ink_list) {
    // A null ink_list reaches native code as a zero handle through getCPtr; no managed check
    // rejects it.
    AnnotsModulePINVOKE.Ink_SetInkList(swigCPtr, evviria.common.Path2.getCPtr(ink_list));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Get the popup annotation of this markup annotation.
/// </summary>
/// <return> The popup annotation.</return>
  public Popup2 GetPopup() {
    // Each call builds a new owning wrapper. Repeated calls therefore give distinct managed
    // objects, and reference equality between them says nothing about the native popup.
    Popup2 ret = new Popup2(AnnotsModulePINVOKE.Markup_GetPopup(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Set the popup annotation of this markup annotation.
/// </summary>
/// <param name="popup"> [in] A Popup annotation for this markup annotation.</param>
/// <return> None.</return>
  public void SetPopup(Popup2 popup) {
    // A null popup is forwarded as a zero handle, exactly like the other setters taking wrapper
    // arguments.
    AnnotsModulePINVOKE.Markup_SetPopup(swigCPtr, Popup2.getCPtr(popup));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Get the title of the markup annotation.
/// <p> Generally, title is the user name of this annotation.</p>
/// </summary>
/// <return> The title.</return>
  public string GetTitle() {
    // Only the marshalled string comes back here. This getter, like the other string getters in
    // this class, does not consult SWIGPendingException after the call.
    string ret = AnnotsModulePINVOKE.Markup_GetTitle(swigCPtr);
    return ret;
  }

/// <summary>
/// Set the title for the markup annotation.
/// <p> Generally, title is the user name of this annotation.</p>
/// </summary>
/// <param name="title"> [in] The title.</param>
/// <return> None.</return>
  public void SetTitle(string title) {
    AnnotsModulePINVOKE.Markup_SetTitle(swigCPtr, title);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Get the subject of the markup annotation.
/// </summary>
/// <return> The subject.</return>
  public string GetSubject() {
    string ret = AnnotsModulePINVOKE.Markup_GetSubject(swigCPtr);
    return ret;
  }

/// <summary>
/// Set the subject for the markup annotation.
/// </summary>
/// <param name="subject"> [in] The subject.</param>
/// <return> None.</return>
  public void SetSubject(string subject) {
    AnnotsModulePINVOKE.Markup_SetSubject(swigCPtr, subject);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Get the opacity of the markup annotation.
/// </summary>
/// <return> The opacity.</return>
  public float GetOpacity() {
    float ret = AnnotsModulePINVOKE.Markup_GetOpacity(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Set the opacity for the markup annotation.
/// </summary>
/// <param name="opacity"> [in] The opacity.</param>
/// <return> None.</return>
  public void SetOpacity(float opacity) {
    AnnotsModulePINVOKE.Markup_SetOpacity(swigCPtr, opacity);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Get the intent of the markup annotation.
/// <p> This is used to further identify the use of the markup annotation.</p>
/// </summary>
/// <return> The intent.</return>
  public string GetIntent() {
    string ret = AnnotsModulePINVOKE.Markup_GetIntent(swigCPtr);
    return ret;
  }

/// <summary>
/// Set the intent for the markup annotation.
/// </summary>
/// <param name="intent"> [in] The intent</param>
/// <return> None.</return>
  public void SetIntent(string intent) {
    AnnotsModulePINVOKE.Markup_SetIntent(swigCPtr, intent);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Get the annotation creation date and time of the current markup annotation.
/// </summary>
/// <return> The creation date and time.</return>
  public evviria.common.PdfDateTime GetCreationDateTime() {
    // The date wrapper owns its handle, so each call yields an independent object the caller is
    // responsible for.
    evviria.common.PdfDateTime ret = new evviria.common.PdfDateTime(AnnotsModulePINVOKE.Markup_GetCreationDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Set the annotation creation date and time of the current markup annotation.
/// </summary>
/// <param name="date_time"> [in] The date and time.</param>
/// <return> None.</return>
  public void SetCreationDateTime(evviria.common.PdfDateTime date_time) {
    // The wrapper is passed by handle, and a null date_time becomes a zero handle.
    AnnotsModulePINVOKE.Markup_SetCreationDateTime(swigCPtr, evviria.common.PdfDateTime.getCPtr(date_time));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Get the replies' number of the current markup annotation.
/// </summary>
/// <return> The number.</return>
  public int GetReplyCount() {
    int ret = AnnotsModulePINVOKE.Markup_GetReplyCount(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Get a specified reply.
/// </summary>
/// <param name="index"> [in] The index of the reply which will be returned.</param>
/// <return> The reply. Please refer to Note2.</return>
  public Note2 GetReply(int index) {
    // index is forwarded unchanged. Nothing on the managed side compares it with GetReplyCount
    // before the call.
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_GetReply(swigCPtr, index), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Add a reply.
/// </summary>
/// <return> The reply.</return>
  public Note2 AddReply() {
    // The new reply comes back as an owning wrapper, created before the error check like the other
    // getters.
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_AddReply(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Remove an existing reply from the current markup annotation.
/// </summary>
/// <param name="index"> [in] The index of the reply which needs to be removed.</param>
/// <return> true means success, false means failure.</return>
  public bool RemoveReply(int index) {
    bool ret = AnnotsModulePINVOKE.Markup_RemoveReply(swigCPtr, index);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Remove all replies from the current markup annotation.
/// </summary>
/// <return> true means success, false means failure.</return>
  public bool RemoveAllReplies() {
    bool ret = AnnotsModulePINVOKE.Markup_RemoveAllReplies(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Test if a markup annotation is grouped (i.e. it has an IRT entry) or not.
/// </summary>
/// <return> True if markup annotation is grouped, otherwise return false.</return>
  public bool IsGrouped() {
    bool ret = AnnotsModulePINVOKE.Markup_IsGrouped(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Get the specified markup annotation's group header.
/// </summary>
/// <return> The group header.</return>
  public MarkupAnnot GetGroupHeader() {
    // Wrapped as a MarkupAnnot with ownership, whatever concrete annotation type the header is.
    MarkupAnnot ret = new MarkupAnnot(AnnotsModulePINVOKE.Markup_GetGroupHeader(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Get the specified markup annotation group's element list.
/// <p> This method can only be invoked for group headers.</p>
/// </summary>
/// <return> The element list.</return>
  public MarkupArray2 GetGroupElements() {
    MarkupArray2 ret = new MarkupArray2(AnnotsModulePINVOKE.Markup_GetGroupElements(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Ungroup the specified markup annotations group.
/// <p> This method can only be invoked for group headers.</p>
/// </summary>
/// <return> true means success, false means failure.</return>
  public bool Ungroup() {
    bool ret = AnnotsModulePINVOKE.Markup_Ungroup(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Get the count of state annots in a specified state model.
/// </summary>
/// <param name="model"> [in] The state model of the state annots in. Please refer to ReviewStateModel.</param>
/// <return> The count.</return>
  public int GetStateAnnotCount(ReviewStateModel model) {
    // The enum is passed as its underlying int. Native code receives whatever value the caller
    // holds, including values outside the named members of ReviewStateModel.
    int ret = AnnotsModulePINVOKE.Markup_GetStateAnnotCount(swigCPtr, (int)model);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Get a specified state annot in a specified state model.
/// </summary>
/// <param name="model"> [in] The state model of the state annots in. Please refer to ReviewStateModel.</param>
/// <param name="index"> [in] The index of the specified state annot.</param>
/// <return> The state annot.</return>
  public Note2 GetStateAnnot(ReviewStateModel model, int index) {
    // Both model and index cross as plain ints; neither is range-checked here.
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_GetStateAnnot(swigCPtr, (int)model, index), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Add a state annot in a specified state model.
/// </summary>
/// <param name="model"> [in] The state model of the state annots in. Please refer to ReviewStateModel.</param>
/// <param name="state"> [in] Specified state according to the state model. Please refer to ReviewState.</param>
/// <return> The added state annot.</return>
  public Note2 AddStateAnnot(ReviewStateModel model, ReviewState state) {
    // model and state are converted independently. Nothing here checks that state belongs to
    // model.
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_AddStateAnnot(swigCPtr, (int)model, (int)state), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Remove all the state annots.
/// </summary>
/// <return> true means success, false means failure.</return>
  public bool RemoveAllStateAnnots() {
    bool ret = AnnotsModulePINVOKE.Markup_RemoveAllStateAnnots(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Check whether an annotation object is empty or not.
/// </summary>
/// <return> true means the annotation object is empty, false means not empty.</return>
  public bool IsEmpty() {
    bool ret = AnnotsModulePINVOKE.Annot_IsEmpty(swigCPtr);
    return ret;
  }

/// <summary>
/// Get the page on which this annotation is located.
/// </summary>
/// <return> The page that this annotation belongs to. Please refer to Page.</return>
  public evviria.pdf.PdfPage GetPage() {
    evviria.pdf.PdfPage ret = new evviria.pdf.PdfPage(AnnotsModulePINVOKE.Annot_GetPage(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Check whether this annotation is a markup annotation.
/// </summary>
/// <return> True means this annotation is markup annotation, false means not.</return>
  public bool IsMarkup() {
    bool ret = AnnotsModulePINVOKE.Annot_IsMarkup(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Get the type of the annotation.
/// </summary>
/// <return> Please refer to AnnotSubtype for the types.</return>
  public AnnotSubtype GetType() {
    // The native int is cast to AnnotSubtype without validation, so an unknown value is returned
    // as is rather than rejected. Because the method is named GetType, it hides object.GetType
    // only for references typed as this class. Through object, the runtime type is returned
    // instead.
    int ret = AnnotsModulePINVOKE.Annot_GetType(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return (AnnotSubtype)ret;
  }

/// <summary>
/// Get the index of an annotation.
/// </summary>
/// <return> The index.</return>
  public int GetIndex() {
    int ret = AnnotsModulePINVOKE.Annot_GetIndex(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Get the text content of this annotation.
/// <p> This entry is used as text label when the annotation is closed.</p>
/// </summary>
/// <return> The text content.</return>
  public string GetContent() {
    string ret = AnnotsModulePINVOKE.Annot_GetContent(swigCPtr);
    return ret;
  }

/// <summary>
/// Set the text content of this annotation.
/// </summary>
/// <param name="content"> [in] The text content.</param>
/// <return> None.</return>
  public void SetContent(string content) {
    // content is marshalled as given; a null string is not replaced on the managed side.
    AnnotsModulePINVOKE.Annot_SetContent(swigCPtr, content);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Get the last modifed date and time of the current annotation.
/// </summary>
/// <return> The date and time.</return>
  public evviria.common.PdfDateTime GetModifiedDateTime() {
    evviria.common.PdfDateTime ret = new evviria.common.PdfDateTime(AnnotsModulePINVOKE.Annot_GetModifiedDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Set the last modifed date and time of the current annotation.
/// </summary>
/// <param name="date_time"> [in] The date and time.</param>
/// <return> None.</return>
  public void SetModifiedDateTime(evviria.common.PdfDateTime date_time) {
    AnnotsModulePINVOKE.Annot_SetModifiedDateTime(swigCPtr, evviria.common.PdfDateTime.getCPtr(date_time));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Get the flags of the annotation.
/// </summary>
/// <return> The flags.</return>
  public int GetFlags() {
    int ret = AnnotsModulePINVOKE.Annot_GetFlags(swigCPtr);
    return ret;
  }

/// <summary>
/// Set the flags of the annotation.
/// </summary>
/// <param name="flags"> [in] The annotation flags used to specify various characteristics of the annotation.</param>
/// <return> None.</return>
  public void SetFlags(int flags) {
    // flags is forwarded as a raw int. Any bit combination is accepted here.
    AnnotsModulePINVOKE.Annot_SetFlags(swigCPtr, flags);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Get the unique ID of the annotation.
/// </summary>
/// <return> The unique ID.</return>
  public string GetUniqueID() {
    string ret = AnnotsModulePINVOKE.Annot_GetUniqueID(swigCPtr);
    return ret;
  }

/// <summary>
/// Set the unique ID for the annotation.
/// </summary>
/// <param name="unique_id"> [in] The unique ID.</param>
/// <return> None.</return>
  public void SetUniqueID(string unique_id) {
    AnnotsModulePINVOKE.Annot_SetUniqueID(swigCPtr, unique_id);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Get the annotation rectangle, defining the location of the annotation on the page.
/// </summary>
/// <return> The annotation rectangle. The rectangle is relative to the coordinate system of the page.</return>
  public evviria.common.fxcrt.Rect GetRect() {
    evviria.common.fxcrt.Rect ret = new evviria.common.fxcrt.Rect(AnnotsModulePINVOKE.Annot_GetRect(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Move the annotation to a new position.
/// </summary>
/// <param name="rect"> [in] Specify the new position of the annotation. The new rect is relative to the
/// coordinate system of the page.</param>
/// <return> true means success, false means failure.</return>
  public bool Move(evviria.common.fxcrt.Rect rect) {
    // The new rect crosses by handle. A null rect becomes a zero handle, and the success flag is
    // whatever native code reports.
    bool ret = AnnotsModulePINVOKE.Annot_Move(swigCPtr, evviria.common.fxcrt.Rect.getCPtr(rect));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Get the border information.
/// </summary>
/// <return> The border information. Please refer to BorderInfo2.</return>
  public BorderInfo2 GetBorderInfo() {
    BorderInfo2 ret = new BorderInfo2(AnnotsModulePINVOKE.Annot_GetBorderInfo(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Set the border information.
/// </summary>
/// <param name="border"> [in] The border information. Please refer to BorderInfo2.</param>
/// <return> None.</return>
  public void SetBorderInfo(BorderInfo2 border) {
    AnnotsModulePINVOKE.Annot_SetBorderInfo(swigCPtr, BorderInfo2.getCPtr(border));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Get the annotation border color.
/// </summary>
/// <return> The border color.</return>
  public int GetBorderColor() {
    int ret = AnnotsModulePINVOKE.Annot_GetBorderColor(swigCPtr);
    return ret;
  }

/// <summary>
/// Set the border color for the annotation.
/// </summary>
/// <param name="color"> [in] The border color.</param>
/// <return> None.</return>
  public void SetBorderColor(int color) {
    AnnotsModulePINVOKE.Annot_SetBorderColor(swigCPtr, color);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Update appearance stream for current annotation.
/// </summary>
/// <return> true means success, false means failure.</return>
  public bool ResetAppearanceStream() {
    bool ret = AnnotsModulePINVOKE.Annot_ResetAppearanceStream(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Calculate display rect of annot.
/// </summary>
/// <param name="matrix"> [in] A transform matrix, describing the geometrical relationship between device space and page space.</param>
/// <return> The display rect.</return>
  public DeviceRect GetDeviceRect(Matrix2D2 matrix) {
    // A null matrix is forwarded as a zero handle. The resulting DeviceRect is owned by the
    // returned wrapper.
    DeviceRect ret = new DeviceRect(AnnotsModulePINVOKE.Annot_GetDeviceRect(swigCPtr, Matrix2D2.getCPtr(matrix)), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Get a dictionary object which represents the base of this annotation.
/// </summary>
/// <return> The dictionary object, or null.</return>
  public PdfDictionary GetDict() {
    // A zero handle means there is no dictionary and becomes null instead of a wrapper.
    IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetDict(swigCPtr);
    // Wrapped without ownership, so this wrapper never frees the dictionary. Its validity rests on
    // the native object it was taken from.
    PdfDictionary ret = (cPtr == IntPtr.Zero) ? null : new PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Remove a specified annotation property.
/// </summary>
/// <param name="property"> [in] Please refer to AnnotProperty.</param>
/// <return> true means success, false means failure.</return>
  public bool RemoveProperty(AnnotProperty property) {
    bool ret = AnnotsModulePINVOKE.Annot_RemoveProperty(swigCPtr, (int)property);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Get the optional content dictionary of this annotation.
/// <p> The optional content dictionary defines the layer to which the annotation belongs to.</p>
/// </summary>
/// <return> The optional content dictionary, or null.</return>
  public PdfDictionary GetOptionalContent() {
    IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetOptionalContent(swigCPtr);
    // Same non-owning wrapping as GetDict. A zero handle yields null, never an empty wrapper.
    PdfDictionary ret = (cPtr == IntPtr.Zero) ? null : new PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Retrieve the appearance stream of an annotation, specified by a given AP type and state string value.
/// </summary>
/// <param name="type"> [in] AP type. Please refer to AppearanceMode.</param>
/// <param name="appearance_state"> [in] Name of sub-dictionary in AP types.</param>
/// <return> The appearance stream of the annotation that queried, or null.</return>
  public PdfStream GetAppearanceStream(AppearanceMode type, string appearance_state) {
    IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetAppearanceStream(swigCPtr, (int)type, appearance_state);
    // The stream is borrowed, not owned, and a zero handle comes back as null. The caller must
    // check for null before use.
    PdfStream ret = (cPtr == IntPtr.Zero) ? null : new PdfStream(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
