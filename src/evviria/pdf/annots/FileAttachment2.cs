/*
 * Exposes a native file-attachment annotation to managed callers by holding a native pointer and
 * forwarding each call to an AnnotsModulePINVOKE entry point. The entry points come in three
 * families, FileAttachment_, Markup_ and Annot_, and all of them take the same swigCPtr as their
 * first argument. Most methods make the native call, check SWIGPendingException, rethrow anything
 * pending, and then return the result. Returned wrappers are built as owning, except the
 * dictionary and stream getters, which give null for a zero pointer and otherwise a non-owning
 * wrapper. The finalizer calls Dispose.
 */
namespace evviria.pdf.annots {
using System;
using System.Runtime.InteropServices;
[global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
[global::Windows.Foundation.Metadata.Activatable(16777216)]
[global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.annots.IFileAttachmentFactory), 16777216)]
internal sealed partial class FileAttachment2 : IMarkup, IAnnot, IFileAttachmentClass {
  /// <summary>
  /// Native handle that every forwarding method passes on. It is set once in the constructor and is
  /// not validated, so IntPtr.Zero is stored as given.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// Tells whether this wrapper owns the native object. Both public constructors pass true, because
  /// they create a new native object.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without a native call or any check. The caller decides
  /// ownership, for example true for a freshly created object and false for a borrowed one.
  /// </summary>
  internal FileAttachment2(IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = cPtr;
    swigCMemOwn = cMemoryOwn;
  }

  /// <summary>
  /// Returns IntPtr.Zero for a null wrapper, so callers can pass an absent wrapper into a native
  /// call without a NullReferenceException.
  /// </summary>
  internal static IntPtr getCPtr(FileAttachment2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Runs on the finalizer thread when the wrapper is collected without having been disposed, and
  /// hands the cleanup to Dispose.
  /// </summary>
  ~FileAttachment2() {
    Dispose();
  }

  /// <summary>
  /// Chains to the pointer constructor with a newly created native object and ownership set to
  /// true. It does not check SWIGPendingException.
  /// </summary>
  public FileAttachment2() : this(AnnotsModulePINVOKE.new_FileAttachment__SWIG_0(), true) {
  }

  /// <summary>
  /// A null annot reaches the native side as IntPtr.Zero through Annot2.getCPtr. The
  /// pending-exception check runs only after the chained constructor has stored the pointer, so a
  /// throw here leaves a half-built wrapper whose finalizer still calls Dispose.
  /// </summary>
  public FileAttachment2([In] Annot2 annot) : this(AnnotsModulePINVOKE.new_FileAttachment__SWIG_1(Annot2.getCPtr(annot)), true) {
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the file spec's native pointer and returns the native bool unchanged; a null file_spec
  /// is sent as IntPtr.Zero.
  /// </summary>
  public bool SetFileSpec(evviria.pdf.filespec.FileSpec2 file_spec) {
    bool ret = AnnotsModulePINVOKE.FileAttachment_SetFileSpec(swigCPtr, evviria.pdf.filespec.FileSpec2.getCPtr(file_spec));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the returned pointer as owning without a zero check, so the result is never null even
  /// when the native call yields no object.
  /// </summary>
  public evviria.pdf.filespec.FileSpec2 GetFileSpec() {
    evviria.pdf.filespec.FileSpec2 ret = new evviria.pdf.filespec.FileSpec2(AnnotsModulePINVOKE.FileAttachment_GetFileSpec(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native string directly and does not consult SWIGPendingException.
  /// </summary>
  public string GetIconName() {
      return AnnotsModulePINVOKE.FileAttachment_GetIconName(swigCPtr);
  }

  public void SetIconName(string icon_name) {
    AnnotsModulePINVOKE.FileAttachment_SetIconName(swigCPtr, icon_name);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Markup-level methods start here and forward to Markup_ entry points with the same pointer used
  /// for the file-attachment calls.
  /// </summary>
  public Popup2 GetPopup() {
    Popup2 ret = new Popup2(AnnotsModulePINVOKE.Markup_GetPopup(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPopup(Popup2 popup) {
    AnnotsModulePINVOKE.Markup_SetPopup(swigCPtr, Popup2.getCPtr(popup));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The title getter returns the native string as is, with no pending-exception check.
  /// </summary>
  public string GetTitle() {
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

  /// <summary>
  /// The opacity is passed through as a float with no range check on the managed side.
  /// </summary>
  public float GetOpacity() {
    float ret = AnnotsModulePINVOKE.Markup_GetOpacity(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOpacity(float opacity) {
    AnnotsModulePINVOKE.Markup_SetOpacity(swigCPtr, opacity);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The intent getter returns the native string without a pending-exception check.
  /// </summary>
  public string GetIntent() {
      return AnnotsModulePINVOKE.Markup_GetIntent(swigCPtr);
  }

  public void SetIntent(string intent) {
    AnnotsModulePINVOKE.Markup_SetIntent(swigCPtr, intent);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is always a new owning PdfDateTime wrapper, because no zero-pointer check is made.
  /// </summary>
  public evviria.common.PdfDateTime GetCreationDateTime() {
    evviria.common.PdfDateTime ret = new evviria.common.PdfDateTime(AnnotsModulePINVOKE.Markup_GetCreationDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCreationDateTime(evviria.common.PdfDateTime date_time) {
    AnnotsModulePINVOKE.Markup_SetCreationDateTime(swigCPtr, evviria.common.PdfDateTime.getCPtr(date_time));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetReplyCount() {
    int ret = AnnotsModulePINVOKE.Markup_GetReplyCount(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is passed to native code unchecked. Use GetReplyCount for the valid range; for
  /// example, with 3 replies the valid indexes are 0 to 2 if the native side counts from zero.
  /// </summary>
  public Note2 GetReply(int index) {
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_GetReply(swigCPtr, index), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Note2 that native code returns is wrapped as owning, so disposing that wrapper is the
  /// caller's job.
  /// </summary>
  public Note2 AddReply() {
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_AddReply(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is forwarded unchecked, and the bool comes straight from the native call.
  /// </summary>
  public bool RemoveReply(int index) {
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

  /// <summary>
  /// Always returns a new owning MarkupAnnot wrapper; no zero-pointer check is made.
  /// </summary>
  public MarkupAnnot GetGroupHeader() {
    MarkupAnnot ret = new MarkupAnnot(AnnotsModulePINVOKE.Markup_GetGroupHeader(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The group elements come back as one owning MarkupArray2 wrapper around the native array.
  /// </summary>
  public MarkupArray2 GetGroupElements() {
    MarkupArray2 ret = new MarkupArray2(AnnotsModulePINVOKE.Markup_GetGroupElements(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Ungroup() {
    bool ret = AnnotsModulePINVOKE.Markup_Ungroup(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int, so the native side receives the enum's underlying numeric value.
  /// </summary>
  public int GetStateAnnotCount(ReviewStateModel model) {
    int ret = AnnotsModulePINVOKE.Markup_GetStateAnnotCount(swigCPtr, (int)model);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is paired with the same model passed to GetStateAnnotCount; neither value is checked
  /// here before it goes to native code.
  /// </summary>
  public Note2 GetStateAnnot(ReviewStateModel model, int index) {
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_GetStateAnnot(swigCPtr, (int)model, index), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both enums are cast to int before the native call, and the new Note2 is wrapped as owning.
  /// </summary>
  public Note2 AddStateAnnot(ReviewStateModel model, ReviewState state) {
    Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_AddStateAnnot(swigCPtr, (int)model, (int)state), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveAllStateAnnots() {
    bool ret = AnnotsModulePINVOKE.Markup_RemoveAllStateAnnots(swigCPtr);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result comes straight from Annot_IsEmpty with no pending-exception check. Annotation-level
  /// methods forwarding to Annot_ entry points start here.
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
  /// This parameterless GetType hides object.GetType on FileAttachment2 references. Cast to object
  /// to get the runtime Type. The native int is cast to AnnotSubtype without validation, so an
  /// undefined value passes through unchanged.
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

  /// <summary>
  /// The content string is returned as is, with no pending-exception check.
  /// </summary>
  public string GetContent() {
      return AnnotsModulePINVOKE.Annot_GetContent(swigCPtr);
  }

  public void SetContent(string content) {
    AnnotsModulePINVOKE.Annot_SetContent(swigCPtr, content);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public evviria.common.PdfDateTime GetModifiedDateTime() {
    evviria.common.PdfDateTime ret = new evviria.common.PdfDateTime(AnnotsModulePINVOKE.Annot_GetModifiedDateTime(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetModifiedDateTime(evviria.common.PdfDateTime date_time) {
    AnnotsModulePINVOKE.Annot_SetModifiedDateTime(swigCPtr, evviria.common.PdfDateTime.getCPtr(date_time));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The flags are returned as a raw int straight from native code, with no pending-exception
  /// check.
  /// </summary>
  public int GetFlags() {
    return AnnotsModulePINVOKE.Annot_GetFlags(swigCPtr);
  }

  public void SetFlags(int flags) {
    AnnotsModulePINVOKE.Annot_SetFlags(swigCPtr, flags);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The unique ID string is returned directly, with no pending-exception check.
  /// </summary>
  public string GetUniqueID() {
      return AnnotsModulePINVOKE.Annot_GetUniqueID(swigCPtr);
  }

  public void SetUniqueID(string unique_id) {
    AnnotsModulePINVOKE.Annot_SetUniqueID(swigCPtr, unique_id);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The rectangle comes back as a new owning Rect wrapper and is never null.
  /// </summary>
  public evviria.common.fxcrt.Rect GetRect() {
    evviria.common.fxcrt.Rect ret = new evviria.common.fxcrt.Rect(AnnotsModulePINVOKE.Annot_GetRect(swigCPtr), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null rect is sent as IntPtr.Zero, and the method returns whatever bool the native move
  /// reports.
  /// </summary>
  public bool Move(evviria.common.fxcrt.Rect rect) {
    bool ret = AnnotsModulePINVOKE.Annot_Move(swigCPtr, evviria.common.fxcrt.Rect.getCPtr(rect));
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

  /// <summary>
  /// The color is a plain int from native code and is returned without a pending-exception check.
  /// </summary>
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
  /// The matrix pointer goes in and an owning DeviceRect wrapper comes out; a null matrix is sent
  /// as IntPtr.Zero.
  /// </summary>
  public evviria.common.fxcrt.DeviceRect GetDeviceRect(evviria.common.fxcrt.Matrix2D2 matrix) {
    evviria.common.fxcrt.DeviceRect ret = new evviria.common.fxcrt.DeviceRect(AnnotsModulePINVOKE.Annot_GetDeviceRect(swigCPtr, evviria.common.fxcrt.Matrix2D2.getCPtr(matrix)), true);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the other getters, a zero pointer becomes null here, and a non-zero one gets a
  /// non-owning wrapper, so dropping it does not free the dictionary.
  /// </summary>
  public evviria.pdf.objects.PdfDictionary GetDict() {
    IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetDict(swigCPtr);
    evviria.pdf.objects.PdfDictionary ret = (cPtr == IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The property enum is cast to int, and the native bool is returned unchanged.
  /// </summary>
  public bool RemoveProperty(AnnotProperty property) {
    bool ret = AnnotsModulePINVOKE.Annot_RemoveProperty(swigCPtr, (int)property);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same null-or-non-owning pattern as GetDict, so callers must handle a null result.
  /// </summary>
  public evviria.pdf.objects.PdfDictionary GetOptionalContent() {
    IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetOptionalContent(swigCPtr);
    evviria.pdf.objects.PdfDictionary ret = (cPtr == IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The mode is cast to int, and appearance_state is passed through as given. The result is null
  /// for a zero pointer; otherwise it is a non-owning PdfStream.
  /// </summary>
  public evviria.pdf.objects.PdfStream GetAppearanceStream(AppearanceMode type, string appearance_state) {
    IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetAppearanceStream(swigCPtr, (int)type, appearance_state);
    evviria.pdf.objects.PdfStream ret = (cPtr == IntPtr.Zero) ? null : new evviria.pdf.objects.PdfStream(cPtr, false);
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
