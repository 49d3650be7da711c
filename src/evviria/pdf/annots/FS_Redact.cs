namespace evviria.pdf.annots {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Redactation. Redaction is a technique for removing content from specific regions of a page in a
///  document, replacing it with an indication that information has been removed. Redaction is an
///  accepted technique for removing sensitive information from documents.
/// </summary>
internal sealed partial class RedactAnnot : IMarkup, IAnnot, IRedactClass {
  /// <summary>
  /// Wraps one native redaction annotation through this handle. Besides the Redact_ entry points,
  /// the markup and base members forward to the shared Markup_ and Annot_ entry points with the
  /// same handle.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// True for both public constructors. Only the internal constructor can wrap a handle without
  /// owning it.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Accepts any handle, including zero, with no native call or error check.
  /// </summary>
  internal RedactAnnot(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = cPtr;
    swigCMemOwn = cMemoryOwn;
  }
  /// <summary>
  /// A null wrapper maps to the zero handle, which is what the setters below send for a null
  /// argument.
  /// </summary>
  internal static global::System.IntPtr getCPtr(RedactAnnot obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Finalization goes through Dispose, so an undisposed wrapper still takes the same release path.
  /// </summary>
  ~RedactAnnot() {
    Dispose();
  }

  /// <summary>
  /// The constructor of evviria.pdf.annots.RedactAnnot.
  /// </summary>
  public RedactAnnot() : this(AnnotsModulePINVOKE.new_Redact__SWIG_0(), true) {}

  /// <summary>
  /// The constructor of evviria.pdf.annots.RedactAnnot.
  /// </summary>
  /// <param name="annot">The annotation.</param>
  /// <exception cref="global::System.Exception">
  /// This exception with type e_ErrInvalidArgument indicates that invalid argument is provided.
  /// </exception>
  public RedactAnnot([In] Annot2 annot) : this(AnnotsModulePINVOKE.new_Redact__SWIG_1(Annot2.getCPtr(annot)), true) {
    // The check runs after the chained constructor has stored the owning handle. If the annotation
    // is rejected, that wrapper is left for the finalizer.
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get quad points array. Quad points are used to specify the regions the content in which is
  ///  to be redacted.
  /// </summary>
  /// <returns>
  /// The quad points array. Please refer to <see cref="evviria.pdf.annots.QuadPointsArray2"/> for a detailed
  /// description.
  /// </returns>
  public QuadPointsArray2 GetQuadPoints() {
    // The owning array wrapper is built before the check. On a pending error it is dropped
    // unreturned.
    QuadPointsArray2 ret = new QuadPointsArray2(AnnotsModulePINVOKE.Redact_GetQuadPoints(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set quad points array. Quad points are used to specify the regions the content in which is
  ///  to be redacted.
  /// </summary>
  /// <param name="quad_points_array">[in] The quad points array.</param>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that invalid argument is provided. 
  /// </exception>
  public void SetQuadPoints(QuadPointsArray2 quad_points_array) {
    // A null array goes to the native side as the zero handle, and any rejection comes back
    // through the check below.
    AnnotsModulePINVOKE.Redact_SetQuadPoints(swigCPtr, QuadPointsArray2.getCPtr(quad_points_array));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the fill color of the area which has been redacted.
  /// </summary>
  /// <returns>The filling color. The format is 0xRRGGBB.</returns>
  public int GetFillColor() {
    // Returns the native value directly, with no pending-exception check. In the 0xRRGGBB format
    // pure red is 0xFF0000 = 16711680, and the largest value 0xFFFFFF = 16777215 fits in int
    // without going negative.
    return AnnotsModulePINVOKE.Redact_GetFillColor(swigCPtr);
  }

  /// <summary>
  /// Set the fill color of the area which has been redacted. If this property is missing, no
  ///  color is applied to the redacted area.
  /// </summary>
  /// <param name="fill_color">[in] The filling color. The format is 0xRRGGBB.</param>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that invalid argument is provided. 
  /// </exception>
  public void SetFillColor(int fill_color) {
    // The color is passed as is, with no range check here. For example, black is 0x000000 = 0 and
    // white is 0xFFFFFF = 16777215.
    AnnotsModulePINVOKE.Redact_SetFillColor(swigCPtr, fill_color);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get non stroking color that will be used to draw the rectangle after the redactation is
  ///  applied.
  /// </summary>
  /// <returns>Non stroking color that will be used to draw the rectangle after the redactation is
  /// applied. The format is 0xRRGGBB.</returns>
  public int GetApplyFillColor() {
    // This color is kept apart from GetFillColor. One colors the marked area before Apply, the
    // other the box drawn once Apply has run. Read or set the one that matches the stage.
    return AnnotsModulePINVOKE.Redact_GetApplyFillColor(swigCPtr);
  }

  /// <summary>
  /// Set non stroking color that will be used to draw the rectangle after the redactation is
  ///  applied. If this entry is missing, no color is applied in the black box after the
  ///  redactation is applied.
  /// </summary>
  /// <param name="fill_color">[in] Non stroking color that will be used to draw the rectangle
  /// after the redactation is applied. The format is 0xRRGGBB.</param>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that invalid argument is provided. 
  /// </exception>
  public void SetApplyFillColor(int fill_color) {
    // Takes the same 0xRRGGBB int format as SetFillColor.
    AnnotsModulePINVOKE.Redact_SetApplyFillColor(swigCPtr, fill_color);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get popup for this markup annotation.
  /// </summary>
  /// <returns>A popup object defining a pop-up window for entering and editing the text
  /// associated with this annotation.</returns>
  public Popup2 GetPopup() {
    // Always returns a wrapper, never null, even when no popup exists.
    Popup2 ret = new Popup2(AnnotsModulePINVOKE.Markup_GetPopup(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get overlay text for this annotation.
  /// </summary>
  /// <returns>The overlay text.</returns>
  public string GetOverlayText() {
    string ret = AnnotsModulePINVOKE.Redact_GetOverlayText(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set overlay text for this annotation. The length of the string should not be greater than
  ///  31 bytes, otherwise it may not display correctly.
  /// </summary>
  /// <param name="overlay_text">[in] The overlay text.</param>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that invalid argument is provided. 
  /// </exception>
  public void SetOverlayText(string overlay_text) {
    // The 31-byte limit is not enforced here, and the string goes straight to the native side.
    AnnotsModulePINVOKE.Redact_SetOverlayText(swigCPtr, overlay_text);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get overlay text alignment for this annotation.
  /// </summary>
  /// <returns>The alignment to use when displaying the text.</returns>
  public evviria.common.Alignment GetOverlayTextAlignment() {
    // The int-to-enum cast does not validate, so an alignment number with no Alignment member
    // comes back unnamed.
    evviria.common.Alignment ret = (evviria.common.Alignment)AnnotsModulePINVOKE.Redact_GetOverlayTextAlignment(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set overlay text alignment for this annotation.
  /// </summary>
  /// <param name="alignment">[in] The alignment to use when displaying the text.</param>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that invalid argument is provided. 
  /// </exception>
  public void SetOverlayTextAlignment(evviria.common.Alignment alignment) {
    // Alignment members must keep the int numbering the native side expects.
    AnnotsModulePINVOKE.Redact_SetOverlayTextAlignment(swigCPtr, (int)alignment);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get default appearance for this annotation.
  /// </summary>
  /// <returns>The default appearance object.</returns>
  public DefaultAppearance2 GetDefaultAppearance() {
    // The owning wrapper is built before the check and is dropped if an error is pending.
    DefaultAppearance2 ret = new DefaultAppearance2(AnnotsModulePINVOKE.Redact_GetDefaultAppearance(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set default appearance for this annotation.
  /// </summary>
  /// <param name="default_ap">[in] The default appearance to be set.</param>
  /// <returns>True if the default appearance is set successfully, otherwise false.</returns>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that invalid argument is provided. 
  /// </exception>
  public bool SetDefaultAppearance(DefaultAppearance2 default_ap) {
    // Failure can show up two ways, as a false result or as a thrown exception. Callers need to
    // handle both.
    bool ret = AnnotsModulePINVOKE.Redact_SetDefaultAppearance(swigCPtr, DefaultAppearance2.getCPtr(default_ap));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Apply redaction on the page.
  /// </summary>
  /// <returns>True if the redaction is applied successfully, otherwise false.</returns>
  /// <remarks>Currently, all text that intersects the quad points will be deleted and if image
  /// intersects the quad points, the image wiil be deleted. Though this process,
  /// resources(images, fonts, etc.) are not deleted from the PDF file rigorously, this might be
  /// addressed in subsequent version release.</remarks>
  public bool Apply() {
    // What gets removed depends on the quad points, so set them with SetQuadPoints before calling
    // this. As with SetDefaultAppearance, failure is either false or a thrown exception.
    bool ret = AnnotsModulePINVOKE.Redact_Apply(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set pop-up for this markup annotation.
  /// </summary>
  /// <param name="popup">[in] The popup object.</param>
  /// <exception cref="global::System.Exception">
  /// This exception with type e_ErrInvalidArgument indicates that invalid argument is provided.
  /// </exception>
  public void SetPopup(Popup2 popup) {
    AnnotsModulePINVOKE.Markup_SetPopup(swigCPtr, Popup2.getCPtr(popup));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the text label to be displayed in the title bar of the annotation’s pop-up window when open and active.
  /// </summary>
  /// <returns>The text label.</returns>
  /// <remarks>
  ///  Conventionally, this entry identifies the user who added the annotation.
  /// </remarks>
  public string GetTitle() {
    string ret = AnnotsModulePINVOKE.Markup_GetTitle(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set the text label to be displayed in the title bar of the annotation’s pop-up window when open and active.
  /// </summary>
  /// <param name="title">[in] The text label.</param>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that invalid argument is provided. 
  /// </exception>
  public void SetTitle(string title) {
    AnnotsModulePINVOKE.Markup_SetTitle(swigCPtr, title);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the text representing a short description of the subject being addressed by the annotation.
  /// </summary>
  /// <returns>The text label.</returns>
  public string GetSubject() {
    string ret = AnnotsModulePINVOKE.Markup_GetSubject(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set the text representing a short description of the subject being addressed by the annotation.
  /// </summary>
  /// <param name="subject">[in] The text label.</param>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that invalid argument is provided. 
  /// </exception>
  public void SetSubject(string subject) {
    AnnotsModulePINVOKE.Markup_SetSubject(swigCPtr, subject);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the opacity, expressed as a number between 0.0 (transparent) and 1.0 (fully opaque, the default).
  /// </summary>
  /// <returns>The opacity value.</returns>
  /// <exception cref="global::System.Exception">
  /// An exception will be thrown if this annotation is not markup.
  /// </exception>
  public float GetOpacity() {
    float ret = AnnotsModulePINVOKE.Markup_GetOpacity(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set the opacity, which is expressed as a number between 0.0 (transparent) and 1.0 (fully opaque, the default).
  /// </summary>
  /// <param name="opacity">[in] The opacity value.</param>
  /// <exception cref="global::System.Exception">
  /// This exception with type e_ErrInvalidArgument indicates that invalid argument is provided.
  /// 
  ///  An exception will be thrown if this annotation is not markup.
  /// </exception>
  public void SetOpacity(float opacity) {
    // The value is not clamped here. Values outside 0.0 to 1.0 reach the native side as given, and
    // 0.5 means half-transparent.
    AnnotsModulePINVOKE.Markup_SetOpacity(swigCPtr, opacity);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the name of an alternative semantic meaning of the annotation.
  /// </summary>
  /// <returns>The intent.</returns>
  public string GetIntent() {
    string ret = AnnotsModulePINVOKE.Markup_GetIntent(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set the name of an alternative semantic meaning of the annotation.
  /// </summary>
  /// <param name="intent">A string containing the intent.  This string should contain only valid PDF characters:
  ///             ASCII characters between 0x21 and 0x7E without whitespaces, or 0x80
  ///             and above.</param>
  /// <exception cref="global::System.Exception">
  /// This exception with type e_ErrInvalidArgument indicates that invalid argument is provided.
  /// </exception>
  public void SetIntent(string intent) {
    // The string is passed unchecked. Validation of the allowed byte range happens on the native
    // side and is reported by the check below.
    AnnotsModulePINVOKE.Markup_SetIntent(swigCPtr, intent);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the creation date and time of the annotation.
  /// </summary>
  /// <returns>A Date object representing the annotation creation date and time.</returns>
  public evviria.common.PdfDateTime GetCreationDateTime() {
    evviria.common.PdfDateTime ret = new evviria.common.PdfDateTime(AnnotsModulePINVOKE.Markup_GetCreationDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set the creation date and time of the annotation.
  /// </summary>
  /// <param name="date_time">[in] The creation date time.</param>
  /// <exception cref="global::System.Exception">
  /// This exception with type e_ErrInvalidArgument indicates that invalid argument is provided.
  /// </exception>
  public void SetCreationDateTime(evviria.common.PdfDateTime date_time) {
    AnnotsModulePINVOKE.Markup_SetCreationDateTime(swigCPtr, evviria.common.PdfDateTime.getCPtr(date_time));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the number of markup reply annotations related to this annotation object.
  /// </summary>
  /// <returns>The total number, which is between [0, MAX_INT32]. 0 means no reply annotation.
  /// </returns>
  public int GetReplyCount() {
    // The count is read fresh on each call, so read it again after AddReply or a removal before
    // indexing.
    int ret = AnnotsModulePINVOKE.Markup_GetReplyCount(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get a specified markup reply annotation from this annotation object.
  /// </summary>
  /// <param name="index">[in] The annotation index whose range is [0, GetReplyCount() - 1].</param>
  /// <returns>The specified markup reply annotation.</returns>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that the parameter is invalid.
  /// </exception>
  public Note2 GetReply(int index) {
    // The index is not range-checked here. With a count of 4, only 0 through 3 are valid.
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_GetReply(swigCPtr, index), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Add a markup reply annotation for this annotation object.
  /// </summary>
  /// <returns>The new reply annotation which must not be null.</returns>
  /// <exception cref="global::System.Exception">
  /// This exception with type e_ErrOutOfMemory indicates memory not enough.
  /// </exception>
  public Note2 AddReply() {
    // The new reply comes back as an owning Note2 wrapper. The check below throws on an
    // out-of-memory report before that wrapper is returned.
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_AddReply(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Remove a specified markup reply annotation from this annotation object.
  /// </summary>
  /// <param name="index">[in] The reply annotation index whose range is [0, GetReplyCount() - 1].</param>
  /// <returns>True means successful, and false means failure;</returns>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that the parameter is invalid.
  /// </exception>
  public bool RemoveReply(int index) {
    bool ret = AnnotsModulePINVOKE.Markup_RemoveReply(swigCPtr, index);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Remove all the markup reply annotation from this annotation object.
  /// </summary>
  /// <returns>True means successful, and false means failure; Possible reason is that some replies included in this markup annotation are broken, or markup is readonly, etc.</returns>
  public bool RemoveAllReplies() {
    bool ret = AnnotsModulePINVOKE.Markup_RemoveAllReplies(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Test whether this annotation is a group header or is an element of a group.
  /// </summary>
  /// <returns>True means group; False means not group.</returns>
  public bool IsGrouped() {
    bool ret = AnnotsModulePINVOKE.Markup_IsGrouped(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get group header of the group which contains this annotation.
  /// </summary>
  /// <returns>The group header of this group. Return value must be an empty object, if this annotation is not group or is a group header or an error occurred</returns>
  public MarkupAnnot GetGroupHeader() {
    // Always returns a wrapper, never null. Whether a header exists must be tested with IsEmpty on
    // the result.
    MarkupAnnot ret = new MarkupAnnot(AnnotsModulePINVOKE.Markup_GetGroupHeader(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Retrieve group elements of this group.
  /// </summary>
  /// <returns>Markup element array in this group. Returned array could be empty, if this annotation is not a group header</returns>
  public MarkupArray2 GetGroupElements() {
    // Always returns an array wrapper, never null. The array may hold no elements.
    MarkupArray2 ret = new MarkupArray2(AnnotsModulePINVOKE.Markup_GetGroupElements(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ungroup annotations.
  /// </summary>
  /// <returns>True means successful, and false means failure. Possible reason is that this annotation is not group header.</returns>
  public bool Ungroup() {
    bool ret = AnnotsModulePINVOKE.Markup_Ungroup(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the total number of state annotations related to this annotation object.
  /// </summary>
  /// <param name="model">[in] The type of state model, it could be "Marked" or "Review".</param>
  /// <returns>The total number of valid replies in this markup annotation. 0 means no valid state
  /// annotation.</returns>
  public int GetStateAnnotCount(ReviewStateModel model) {
    // The model is passed as its int value, so ReviewStateModel members must match the native
    // numbering.
    int ret = AnnotsModulePINVOKE.Markup_GetStateAnnotCount(swigCPtr, (int)model);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get a specified state annotation from this annotation object.
  /// </summary>
  /// <param name="model">[in] The state model, it could be "Marked" or "Review".</param>
  /// <param name="index">[in] The state index whose range is [0, GetStateAnnotCount() - 1].</param>
  /// <returns>The specified state annotation. Please refer to <see cref="evviria.pdf.annots.Note2"/> for a detailed description.</returns>
  public Note2 GetStateAnnot(ReviewStateModel model, int index) {
    // With a count of 2 for the given model, the valid indices are 0 and 1. The count must be read
    // with the same model.
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_GetStateAnnot(swigCPtr, (int)model, index), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Add state annotation.
  /// </summary>
  /// <param name="model">[in] The state model, it could be "Marked" or "Review".</param>
  /// <param name="state">[in] The new state value.</param>
  /// <returns>The new state annotation object successfully created.</returns>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that the parameters are invalid.
  /// </exception>
  public Note2 AddStateAnnot(ReviewStateModel model, ReviewState state) {
    // Both the model and the state travel as ints, under the same numbering rule.
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_AddStateAnnot(swigCPtr, (int)model, (int)state), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Remove all state annotations.
  /// </summary>
  /// <returns>True means successful, and false means failure; Possible reason is that some state annotations are broken.</returns>
  /// <remarks>Calling this method, all existing state of annotations will be removed.</remarks>
  public bool RemoveAllStateAnnots() {
    bool ret = AnnotsModulePINVOKE.Markup_RemoveAllStateAnnots(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Test whether this annotation object is empty (invalid).
  /// </summary>
  /// <returns>True means this annotation object is invalid, and false means valid.</returns>
  public bool IsEmpty() {
    // No pending-exception check follows, so this call never throws from that path.
    bool ret = AnnotsModulePINVOKE.Annot_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Get the <see cref="evviria.pdf.annots.Page"/> object at which this annotation attached.
  /// </summary>
  /// <returns>The page object.</returns>
  public evviria.pdf.PdfPage GetPage() {
    // Always returns an owning wrapper, even when the annotation is attached to no page.
    evviria.pdf.PdfPage ret = new evviria.pdf.PdfPage(AnnotsModulePINVOKE.Annot_GetPage(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Test whether this annotation object is markup.
  /// </summary>
  /// <returns>True means this annotation object is markup, and false means is not.</returns>
  public bool IsMarkup() {
    bool ret = AnnotsModulePINVOKE.Annot_IsMarkup(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the subtype (or type) of annotation object.
  /// </summary>
  /// <returns>The type.</returns>
  /// <exception cref="global::System.Exception">
  /// An exception will be thrown if this annotation object is invalid.
  /// </exception>
  public AnnotSubtype GetType() {
    // The cast does not validate, so unknown subtype numbers come back as unnamed values. Declared
    // without new, this method hides object.GetType, and calls through an object reference still
    // reach the runtime type method.
    AnnotSubtype ret = (AnnotSubtype)AnnotsModulePINVOKE.Annot_GetType(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the array index at which this annotation is located.
  /// </summary>
  /// <returns>>= 0 if this annotation object is valid, -1 if it is invalid.</returns>
  public int GetIndex() {
    // A result of -1 marks an invalid annotation, so check for it before using the result as an
    // array index.
    int ret = AnnotsModulePINVOKE.Annot_GetIndex(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the text contents of the annotation. Text will be encoded in UTF-16LE.
  /// </summary>
  /// <returns>The text contents.</returns>
  public string GetContent() {
    string ret = AnnotsModulePINVOKE.Annot_GetContent(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set the text contents of the annotation. The string should contain only valid PDF characters.
  /// </summary>
  /// <param name="content">The text contents to set.</param>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that invalid argument is provided. 
  /// </exception>
  public void SetContent(string content) {
    AnnotsModulePINVOKE.Annot_SetContent(swigCPtr, content);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the modified date and time for this annotation.
  /// </summary>
  /// <returns>A Date object representing the modified date and time. This date should be
  /// changed whenever the annotation is modified.</returns>
  public evviria.common.PdfDateTime GetModifiedDateTime() {
    evviria.common.PdfDateTime ret = new evviria.common.PdfDateTime(AnnotsModulePINVOKE.Annot_GetModifiedDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set the modified date and time for this annotation.
  /// </summary>
  /// <param name="date_time">[in] The modification date time.</param>
  /// <exception cref="global::System.Exception">
  /// This exception with type e_ErrInvalidArgument indicates that invalid argument is provided.
  /// </exception>
  public void SetModifiedDateTime(evviria.common.PdfDateTime date_time) {
    AnnotsModulePINVOKE.Annot_SetModifiedDateTime(swigCPtr, evviria.common.PdfDateTime.getCPtr(date_time));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the flags that specify various characteristics of the annotation.
  /// </summary>
  /// <returns>The flags value.</returns>
  public int GetFlags() {
    int ret = AnnotsModulePINVOKE.Annot_GetFlags(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set the flags that specify various characteristics of the annotation.
  /// </summary>
  /// <param name="flags">[in] The flags value.</param>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that invalid argument is provided. 
  /// </exception>
  public void SetFlags(int flags) {
    AnnotsModulePINVOKE.Annot_SetFlags(swigCPtr, flags);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get unique ID for this annotation object.
  /// </summary>
  /// <returns>The unique ID. "null" means no unique ID.</returns>
  public string GetUniqueID() {
    // Callers must allow for a null result when there is no unique ID.
    string ret = AnnotsModulePINVOKE.Annot_GetUniqueID(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set unique ID for this annotation object.
  /// </summary>
  /// <param name="unique_id">[in] A string containing the unique ID. This string should contain only valid PDF characters: ASCII characters between 0x21 and 0x7E without whitespaces, or 0x80 and above.</param>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that invalid argument is provided.
  /// </exception>
  public void SetUniqueID(string unique_id) {
    AnnotsModulePINVOKE.Annot_SetUniqueID(swigCPtr, unique_id);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the rectangle defining the location of the annotation on the page in PDF coordinate
  ///  system. The dimensions of rectangle are in PDF units (72 units = 1 inch).
  /// </summary>
  /// <returns>The rectangle of the annotation in PDF coordinate system.</returns>
  public evviria.common.fxcrt.Rect GetRect() {
    evviria.common.fxcrt.Rect ret = new evviria.common.fxcrt.Rect(AnnotsModulePINVOKE.Annot_GetRect(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Move the annotation on the page in PDF coordinate system.
  /// </summary>
  /// <param name="rect">[in] The new location rectangle in PDF coordinate system. If the new
  /// location is out of range of page, or illegal, then the graphical object may not be viewable on the page.
  /// </param>
  /// <returns>True if the annotation is moved successfully, otherwise false.</returns>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that invalid argument is provided. 
  /// </exception>
  public bool Move(evviria.common.fxcrt.Rect rect) {
    // Failure can show up two ways, as a false result or as a thrown exception.
    bool ret = AnnotsModulePINVOKE.Annot_Move(swigCPtr, evviria.common.fxcrt.Rect.getCPtr(rect));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Retrieve border information of this annotation.
  /// </summary>
  /// <returns>The border information.</returns>
  /// <remarks>Certain types of annotations have border information. This method is not
  /// applicable to certain annotations such as Line, StrikeOut, etc.</remarks>
  public BorderInfo2 GetBorderInfo() {
    BorderInfo2 ret = new BorderInfo2(AnnotsModulePINVOKE.Annot_GetBorderInfo(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set border information of this annotation.
  /// </summary>
  /// <param name="border">[in] the border information.</param>
  public void SetBorderInfo(BorderInfo2 border) {
    // A null border is sent as the zero handle.
    AnnotsModulePINVOKE.Annot_SetBorderInfo(swigCPtr, BorderInfo2.getCPtr(border));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Get the color value of the annotation's "stroke color" border.
  /// </summary>
  /// <returns>The color value.</returns>
  public int GetBorderColor() {
    int ret = AnnotsModulePINVOKE.Annot_GetBorderColor(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Set the stroke color of the annotation's border.
  /// </summary>
  /// <param name="color">[in] The color value.</param>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that invalid argument is provided. 
  /// </exception>
  public void SetBorderColor(int color) {
    AnnotsModulePINVOKE.Annot_SetBorderColor(swigCPtr, color);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reconstruct appearance stream for this annotation.
  /// </summary>
  /// <returns>True means successful, otherwise false.</returns>
  public bool ResetAppearanceStream() {
    bool ret = AnnotsModulePINVOKE.Annot_ResetAppearanceStream(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Convert the annotation location rectangle from PDF space coordinate to device space
  ///  coordinate.
  /// </summary>
  /// <param name="matrix">[in] The transform matrix.</param>
  /// <returns>The location rectangle in device space coordinate.</returns>
  /// <exception cref="global::System.Exception">
  /// This exception indicates that invalid argument is provided. 
  /// </exception>
  public evviria.common.fxcrt.DeviceRect GetDeviceRect(evviria.common.fxcrt.Matrix2D2 matrix) {
    // A null matrix is sent as the zero handle. The returned DeviceRect wrapper owns its native
    // object.
    evviria.common.fxcrt.DeviceRect ret = new evviria.common.fxcrt.DeviceRect(AnnotsModulePINVOKE.Annot_GetDeviceRect(swigCPtr, evviria.common.fxcrt.Matrix2D2.getCPtr(matrix)), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the container dictionary of annotation.
  /// </summary>
  /// <returns>The container dictionary, or null if container dictionary doesn't exist or is invalid.</returns>
  public evviria.pdf.objects.PdfDictionary GetDict() {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetDict(swigCPtr);
    // A zero handle becomes null. The wrapper is made with ownership false, unlike the value-style
    // results above, which pass true.
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Remove an annotation property.
  /// </summary>
  /// <param name="property">[in] The property to be removed.</param>
  /// <returns>True means successful, and false means failure, due to failed to remove the property, or the property doesn't exist in dictionary, or other problem.</returns>
  public bool RemoveProperty(AnnotProperty property) {
    bool ret = AnnotsModulePINVOKE.Annot_RemoveProperty(swigCPtr, (int)property);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get the dictionary of optional content group or optional content membership dictionary
  ///  associated with annotation.
  /// </summary>
  /// <returns>The dictionary of optional content group or optional content membership dictionary,
  /// or null.</returns>
  public evviria.pdf.objects.PdfDictionary GetOptionalContent() {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetOptionalContent(swigCPtr);
    // Same null and ownership rule as GetDict.
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Get an appearance stream.
  /// </summary>
  /// <param name="type">[in] The type of appearance stream.</param>
  /// <param name="appearance_state">[in] Indentify the sub-dictionary selected from an sub dictionary.
  /// If an appearance stream is not a subdictionary, it should be empty string.</param>
  /// <returns>An appearance stream object, or null if appearance stream does not exist or is not current required type.</returns>
  public evviria.pdf.objects.PdfStream GetAppearanceStream(AppearanceMode type, string appearance_state) {
    // Pass an empty string for appearance_state when the appearance entry is not a subdictionary.
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetAppearanceStream(swigCPtr, (int)type, appearance_state);
    // Null when the native side finds no stream of the requested type. The wrapper is made with
    // ownership false.
    evviria.pdf.objects.PdfStream ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfStream(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
