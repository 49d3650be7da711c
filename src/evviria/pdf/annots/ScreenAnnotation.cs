namespace evviria.pdf.annots {
using System;

/// <summary>A screen annotation specifies a region of a page upon which media clips may be played. </summary>
internal sealed partial class ScreenAnnotation : IAnnot {
  /// <summary>
  /// Native handle of the screen annotation. All members below pass it unchanged, and getCPtr
  /// exposes it to other wrappers.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// True when this wrapper owns the native object. Both public constructors pass true; the
  /// internal constructor leaves the choice to its caller.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Stores the handle as given, with no copy and no check for a zero handle. A zero handle here
  /// makes every later call pass zero to native code.
  /// </summary>
  internal ScreenAnnotation(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(ScreenAnnotation obj) {
    // A null wrapper becomes IntPtr.Zero, so a null argument reaches native code as a zero handle
    // instead of throwing NullReferenceException in managed code.
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~ScreenAnnotation() {
    // Runs on the finalizer thread if the wrapper is collected. Dispose is reached from here as
    // well as from explicit calls.
    Dispose();
  }

  /// <summary>The default constructor </summary>
  public ScreenAnnotation() : this(AnnotsModulePINVOKE.new_Screen__SWIG_0(), true) {
  }

  /// <summary>Constructor.&lt;br&gt;
  /// </summary>
  /// <param name="annot">The base annot object.</param>
  /// <returns> None.</returns>
  /// 
  public ScreenAnnotation(Annot2 annot) : this(AnnotsModulePINVOKE.new_Screen__SWIG_1(Annot2.getCPtr(annot)), true) {
    // The chained constructor has already run and stored the handle as owned. An error raised
    // while building from the base annotation can only be thrown here, once the wrapper exists.
    // Retrieve clears the pending state as it returns the exception.
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Set appearance stream for the screen annotation.&lt;br&gt;
  /// </summary>
  /// <param name="image">The image to be set.</param>
  /// <param name="frame_index">a 0-based index specifying which frame in case a image with multiple frames.</param>
  /// <param name="compress">Specifies in which format the image is stored. You may supply one of the image compression constants.</param>
  /// <returns>None.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public void SetImage(evviria.common.Image2 image, int frame_index, int compress) {
    // A null image reaches native code as a zero handle. frame_index and compress cross as plain
    // integers with no managed range check. Any error the native side records is raised by the
    // check below.
    AnnotsModulePINVOKE.Screen_SetImage(swigCPtr, evviria.common.Image2.getCPtr(image), frame_index, compress);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Get icon fit dictionary.&lt;br&gt;
  /// &lt;br&gt;
  /// This entry is only used to specify the association between the screen and the appearance stream that represent it when the NM entry is absent Refer to PDF 32000-1:2008 Table 166</summary>
  /// <returns>the icon fit dictionary, An empty dictionary if no icon fit dictionary is associated with the screen annotation.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public evviria.pdf.objects.PdfDictionary GetMKDict() {
    // A zero handle becomes null here, so callers must handle null even though an empty dictionary
    // is described. The false flag marks the wrapper as not the owner of the dictionary.
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Screen_GetMKDict(swigCPtr);
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);  
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Set icon fit dictionary.&lt;br&gt;
  /// &lt;br&gt;
  /// This entry only used to specify the association between the screen and the appearance stream that represent it when the NM entry is absent Refer to PDF 32000-1:2008 Table 166</summary>
  /// <param name="dict">The icon fit dictionary to be set.</param>
  /// <returns>None.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public void SetMKDict(evviria.pdf.objects.PdfDictionary dict) {
    // A null dictionary crosses as a zero handle. Whether that is accepted is decided natively and
    // reported through the pending check.
    AnnotsModulePINVOKE.Screen_SetMKDict(swigCPtr, evviria.pdf.objects.PdfDictionary.getCPtr(dict));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Set the screen annotation's rotation value.</summary>
  /// <param name="rotate">The rotation value to be set.</param>
  /// <returns>None.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public void SetRotation(evviria.common.Rotation rotate) {
    // The Rotation value crosses as its underlying int. The native side sees only the number, so
    // renumbering Rotation members changes what is stored.
    AnnotsModulePINVOKE.Screen_SetRotation(swigCPtr, (int)rotate);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Get the screen annotation's rotation value.</summary>
  /// <returns> the rotation value, one value of the enumeration <see cref="evviria.common.Rotation"/>.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public evviria.common.Rotation GetRotation() {
    // The check runs before the cast, so no Rotation value is produced when an error is pending.
    // The cast does not validate, so an integer outside Rotation is returned unchanged.
    int ret = AnnotsModulePINVOKE.Screen_GetRotation(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return (evviria.common.Rotation)ret;
  }

  /// <summary>Get the opacity of the screen annotation.</summary>
  /// <returns> the opacity value.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public float GetOpacity() {
    // The value is returned as the native side reports it, with no managed clamping to any range.
    float ret = AnnotsModulePINVOKE.Screen_GetOpacity(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Set the opacity of the screen annotation.&lt;br&gt;
  /// </summary>
  /// <param name="opacity">The opacity to be set.</param>
  /// <returns>None.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public void SetOpacity(float opacity) {
    AnnotsModulePINVOKE.Screen_SetOpacity(swigCPtr, opacity);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Get the title of the screen annotation.</summary>
  /// <returns> The screen annotation's text string value.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public string GetTitle() {
    // Returns the native string without consulting the pending-exception state.
    string ret = AnnotsModulePINVOKE.Screen_GetTitle(swigCPtr);
    return ret;
  }

  /// <summary>Set the screen annotation title.</summary>
  /// <param name="title">The title to be set.</param>
  /// <returns>None.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public void SetTitle(string title) {
    AnnotsModulePINVOKE.Screen_SetTitle(swigCPtr, title);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Get the action now to perform over the associated annotation area.</summary>
  /// <returns> the action of the screen annotation.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public evviria.pdf.actions.Action2 GetAction() {
    // No zero-handle check here, unlike GetDict: a wrapper is always constructed and marked as
    // owner, even when the annotation has no action.
    evviria.pdf.actions.Action2 ret = new evviria.pdf.actions.Action2(AnnotsModulePINVOKE.Screen_GetAction(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Set the action to perform over the associated annotation area.&lt;br&gt;
  /// </summary>
  /// <param name="action">The action to be set.</param>
  /// <returns>None.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public void SetAction(evviria.pdf.actions.Action2 action) {
    // A null action crosses as a zero handle through getCPtr. The native side decides whether that
    // is accepted and reports failure through the pending check.
    AnnotsModulePINVOKE.Screen_SetAction(swigCPtr, evviria.pdf.actions.Action2.getCPtr(action));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Remove the action associated with the screen annotation.</summary>
  /// <returns>None.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public void RemoveAction() {
    // Errors, such as removing from an annotation with no action, surface only through the pending
    // check below.
    AnnotsModulePINVOKE.Screen_RemoveAction(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Check whether current annotation object is empty or not. "Empty" means this object is not associated with an actual annotation in a page.</summary>
  /// <returns>Returns true if the annotation object is empty, or false if it isn't.</returns>
  public bool IsEmpty() {
    // Returns the native result directly, with no pending-exception check.
    bool ret = AnnotsModulePINVOKE.Annot_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>Get the page object where this annotation defined.</summary>
  /// <returns>The page object where this annotation defined.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public evviria.pdf.PdfPage GetPage() {
    // The page wrapper is created as owner of its native object, independent of this annotation's
    // own ownership flag.
    evviria.pdf.PdfPage ret = new evviria.pdf.PdfPage(AnnotsModulePINVOKE.Annot_GetPage(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Check whether this annotation is a markup annotation or not.
  /// A markup annotation is one whose primary purpose is to display text that is typically added as part of some review or commenting process.</summary>
  /// <returns>Returns true if the annotation is markup, or false if it isn't.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public bool IsMarkup() {
    bool ret = AnnotsModulePINVOKE.Annot_IsMarkup(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Get the type of the annotation.</summary>
  /// <returns>The annotation type enumeration value, <see cref="AnnotSubtype"/>.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public AnnotSubtype GetType() {
    // This method hides object.GetType. A call through an object reference still returns the
    // runtime Type, not the annotation subtype. Values with no AnnotSubtype member are returned as
    // the raw integer.
    int ret = AnnotsModulePINVOKE.Annot_GetType(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return (AnnotSubtype)ret;
  }

  /// <summary>Get the index of the annotation within its owner page.</summary>
  /// <returns>the annotation index.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public int GetIndex() {
    // The index is returned as reported natively; no managed check bounds it.
    int ret = AnnotsModulePINVOKE.Annot_GetIndex(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Get the text string value for the annotation content.</summary>
  /// <returns>a copy of the text string of the annotation content.</returns>
  public string GetContent() {
    string ret = AnnotsModulePINVOKE.Annot_GetContent(swigCPtr);
    return ret;
  }

  /// <summary>Set the text string value for the annotation content.</summary>
  /// <param name="content">The content to be set. It can be an empty string.</param>
  /// <returns>None.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public void SetContent(string content) {
    AnnotsModulePINVOKE.Annot_SetContent(swigCPtr, content);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Get the last modified date and time.</summary>
  /// <returns>date time object.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public evviria.common.PdfDateTime GetModifiedDateTime() {
    evviria.common.PdfDateTime ret = new evviria.common.PdfDateTime(AnnotsModulePINVOKE.Annot_GetModifiedDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Set up the last modified date and time.</summary>
  /// <param name="date_time">The date and time object to be set.</param>
  /// <returns>None.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public void SetModifiedDateTime(evviria.common.PdfDateTime date_time) {
    AnnotsModulePINVOKE.Annot_SetModifiedDateTime(swigCPtr, evviria.common.PdfDateTime.getCPtr(date_time));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Retrieve the value of the flags property for the current annotation.</summary>
  /// <returns>The value of the flags.</returns>
  public int GetFlags() {
    // Returns the native flags with no pending-exception check; the bits are passed through
    // untouched.
    int ret = AnnotsModulePINVOKE.Annot_GetFlags(swigCPtr);
    return ret;
  }

  /// <summary>Set the flags value for current annotations.</summary>
  /// <param name="flags">The value of the flags.</param>
  /// <returns>None.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public void SetFlags(int flags) {
    AnnotsModulePINVOKE.Annot_SetFlags(swigCPtr, flags);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Get a persistent unique identifier (UID) for the annotation.</summary>
  /// <returns>The unique PDF object id value.</returns>
  public string GetUniqueID() {
    // Returns the native string without consulting the pending-exception state.
    string ret = AnnotsModulePINVOKE.Annot_GetUniqueID(swigCPtr);
    return ret;
  }

  /// <summary>Set the unique PDF object ID value. If the annotation already has unique ID value, the previous one will be overwritten.</summary>
  /// <param name="unique_id">The unique PDF object id value to be set.</param>
  /// <returns>None.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public void SetUniqueID(string unique_id) {
    AnnotsModulePINVOKE.Annot_SetUniqueID(swigCPtr, unique_id);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Get the annotation bounding box in PDF page coordinate system.</summary>
  /// <returns>rectangle</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public evviria.common.fxcrt.Rect GetRect() {
    evviria.common.fxcrt.Rect ret = new evviria.common.fxcrt.Rect(AnnotsModulePINVOKE.Annot_GetRect(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Move annotation's bounding box to the new position specified by the given rectangle in PDF page coordinate system.</summary>
  /// <param name="rect">New position(rectangle) to be set.</param>
  /// <returns>Return false if annotation's bounding box has no change by comparing its original rectangle and new rectangle. Otherwise return true.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public bool Move(evviria.common.fxcrt.Rect rect) {
    // The rectangle crosses by handle, so a null Rect becomes a zero handle. A false return means
    // the rectangle was unchanged, not that an error occurred; errors come through the pending
    // check.
    bool ret = AnnotsModulePINVOKE.Annot_Move(swigCPtr, evviria.common.fxcrt.Rect.getCPtr(rect));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Get border info of annotation.</summary>
  /// <returns>The border info.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public BorderInfo2 GetBorderInfo() {
    // The returned border wrapper is created as owner of its native object.
    BorderInfo2 ret = new BorderInfo2(AnnotsModulePINVOKE.Annot_GetBorderInfo(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Set border info of annotation.</summary>
  /// <param name="border">The border info to be set.</param>
  /// <returns>None.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public void SetBorderInfo(BorderInfo2 border) {
    AnnotsModulePINVOKE.Annot_SetBorderInfo(swigCPtr, BorderInfo2.getCPtr(border));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Get border color of an annotation.</summary>
  /// <returns>The border color which is a 32-bit integer as argb, alpha is not considered. ARGB = "(0x00&lt;&lt;24) | (R&lt;&lt;16) | (G&lt;&lt;8) | B".</returns>
  public int GetBorderColor() {
    // The top byte is always zero because alpha is not used. For example, R=0x12, G=0x34, B=0x56
    // gives 0x00123456 = 1193046.
    int ret = AnnotsModulePINVOKE.Annot_GetBorderColor(swigCPtr);
    return ret;
  }

  /// <summary>Set border color of an annotation</summary>
  /// <param name="color">The border color to be set. ARGB = "(0x00&lt;&lt;24) | (R&lt;&lt;16) | (G&lt;&lt;8) | B".</param>
  /// <returns>None.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public void SetBorderColor(int color) {
    // Build the value as (R<<16)|(G<<8)|B and leave the top byte zero. For example, pure red is
    // 0xFF0000 = 16711680.
    AnnotsModulePINVOKE.Annot_SetBorderColor(swigCPtr, color);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>Manually reset the annotation appearance stream.</summary>
  /// <returns>True if succeed, otherwise false.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public bool ResetAppearanceStream() {
    bool ret = AnnotsModulePINVOKE.Annot_ResetAppearanceStream(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Get the device rect of the annotation.</summary>
  /// <param name="matrix">The matrix used to get the device rect.</param>
  /// <returns>The device rect.</returns>
  public evviria.common.fxcrt.DeviceRect GetDeviceRect(evviria.common.fxcrt.Matrix2D2 matrix) {
    // The matrix crosses by handle, so a null matrix becomes a zero handle. The returned rectangle
    // wrapper is marked as owner.
    evviria.common.fxcrt.DeviceRect ret = new evviria.common.fxcrt.DeviceRect(AnnotsModulePINVOKE.Annot_GetDeviceRect(swigCPtr, evviria.common.fxcrt.Matrix2D2.getCPtr(matrix)), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Get PDF dictionary of the annotation.</summary>
  /// <returns>PDF dictionary.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public evviria.pdf.objects.PdfDictionary GetDict() {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetDict(swigCPtr);
    // A zero handle becomes null. The false flag marks the wrapper as not the owner, so the
    // dictionary stays owned natively.
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);  
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Remove the property associated with the annotation.</summary>
  /// <param name="property">The property to be removed, refer <see cref="AnnotProperty"/>.</param>
  /// <returns>True means successful, while false means failed.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public bool RemoveProperty(AnnotProperty property) {
    // The enum crosses as its int value; a false return reports failure separately from any
    // pending exception.
    bool ret = AnnotsModulePINVOKE.Annot_RemoveProperty(swigCPtr, (int)property);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Get the optional content dictionary accessed by the annotation.</summary>
  /// <returns>The optional content dictionary defined by annotation if it has one.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public evviria.pdf.objects.PdfDictionary GetOptionalContent() {
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetOptionalContent(swigCPtr);
    // Same pattern as GetDict: a zero handle, when no optional content is defined, becomes null,
    // and the wrapper is not the owner.
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);  
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>Get the appearance stream of the annotation.</summary>
  /// <param name="type">The appearance type. Refer to <see cref="AppearanceMode"/>.</param>
  /// <param name="appearance_state">Specifying which state should be. Only used in the case which type is rollover or down.</param>
  /// <returns>The appearance stream of the annotation, or null if none is returned.</returns>
  /// <exception cref="evviria.common.EvviriaException">Thrown when one or more required arguments are null nullptr, or any encountered errors.</exception>
  public evviria.pdf.objects.PdfStream GetAppearanceStream(AppearanceMode type, string appearance_state) {
    // type crosses as its int value, and appearance_state is marshaled as a string. A zero handle
    // becomes null, and any stream returned is not owned by the wrapper.
    global::System.IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetAppearanceStream(swigCPtr, (int)type, appearance_state);
    evviria.pdf.objects.PdfStream ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfStream(cPtr, false);  
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
