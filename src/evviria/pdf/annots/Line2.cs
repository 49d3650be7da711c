/*
 * Wraps a native line annotation in a managed class. Each public method passes swigCPtr to a
 * matching entry in AnnotsModulePINVOKE and converts enums, points, rectangles and dates between
 * managed wrappers and native pointers. Line-specific calls use the Line_ entries, while the
 * markup and base annotation members reuse the Markup_ and Annot_ entries with the same pointer,
 * so one handle serves all three interfaces. After most native calls the code asks
 * SWIGPendingException whether the native side recorded an error and rethrows it as a managed
 * exception before returning. The finalizer sends the wrapper through Dispose once it is
 * collected.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.pdf.annots {
  [MarshalingBehavior(MarshalingType.Agile)]
  [Threading(ThreadingModel.Both)]
  [Version(16777216u)]
  [Activatable(16777216u)]
  [Activatable(typeof(ILineFactory), 16777216u)]
  internal sealed partial class Line2 : IMarkup, IAnnot, ILineClass {
    /// <summary>
    /// Native handle of the line annotation. Every method passes it unchanged as the first native
    /// argument, and getCPtr hands it to other wrappers that need this line as a parameter.
    /// </summary>
    private IntPtr swigCPtr;
    /// <summary>
    /// Records whether this wrapper was created as owner of the native object. Both public
    /// constructors set it to true, while the internal constructor stores whatever its caller
    /// passes.
    /// </summary>
    private bool swigCMemOwn;

    /// <summary>
    /// Wraps an existing native pointer without calling native code and without testing for a zero
    /// pointer. The caller decides through cMemoryOwn whether this wrapper is recorded as owner.
    /// </summary>
    internal Line2(IntPtr cPtr, bool cMemoryOwn) {
      swigCPtr = cPtr;
      swigCMemOwn = cMemoryOwn;
    }

    /// <summary>
    /// Supplies the native pointer for marshaling. A null wrapper maps to IntPtr.Zero, so native
    /// entries receive a zero pointer instead of the managed side throwing NullReferenceException.
    /// </summary>
    internal static IntPtr getCPtr(Line2 obj) {
      return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
    }

    /// <summary>
    /// Runs on the finalizer thread once the wrapper is unreachable and delegates to Dispose, so
    /// release logic is kept in one place for both explicit and collected cleanup.
    /// </summary>
    ~Line2() {
      Dispose();
    }

    /// <summary>
    /// Creates a new native line and records ownership. Unlike the converting constructor below, it
    /// does not check for a pending native exception afterwards.
    /// </summary>
    public Line2() : this(AnnotsModulePINVOKE.new_Line__SWIG_0(), true) {
    }

    /// <summary>
    /// Builds a line view from a general annotation by passing that annotation's native pointer, so
    /// a null annot reaches native code as IntPtr.Zero. The constructor chain has already stored
    /// the returned pointer before the check below can throw.
    /// </summary>
    public Line2([In] Annot2 annot) : this(AnnotsModulePINVOKE.new_Line__SWIG_1(Annot2.getCPtr(annot)), true) {
      // Native code cannot throw into managed frames, so it records the error and this check turns
      // it into a managed exception. Nearly every call below is followed by the same check.
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public LineEndingStyle GetLineStartStyle() {
      // The native int is cast straight to LineEndingStyle. An integer with no named member still
      // produces an enum value rather than an error.
      LineEndingStyle ret = (LineEndingStyle)AnnotsModulePINVOKE.Line_GetLineStartStyle(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetLineStartStyle(LineEndingStyle ending_style) {
      // The style is sent as its integer value. Any rejection by the native side appears only
      // through the pending-exception check that follows.
      AnnotsModulePINVOKE.Line_SetLineStartStyle(swigCPtr, (int)ending_style);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public LineEndingStyle GetLineEndStyle() {
      // Same int-to-enum cast as GetLineStartStyle, applied to the other end of the line.
      LineEndingStyle ret = (LineEndingStyle)AnnotsModulePINVOKE.Line_GetLineEndStyle(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetLineEndStyle(LineEndingStyle ending_style) {
      AnnotsModulePINVOKE.Line_SetLineEndStyle(swigCPtr, (int)ending_style);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetStyleFillColor() {
      // The color travels as a plain int. No pending-exception check follows here, so the native
      // result is returned as is.
      int ret = AnnotsModulePINVOKE.Line_GetStyleFillColor(swigCPtr);
      return ret;
    }

    public void SetStyleFillColor(int color) {
      AnnotsModulePINVOKE.Line_SetStyleFillColor(swigCPtr, color);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public evviria.common.fxcrt.PointF2 GetStartPoint() {
      // The returned point is wrapped with the ownership flag set to true, and each call creates a
      // new PointF2 wrapper object.
      evviria.common.fxcrt.PointF2 ret = new evviria.common.fxcrt.PointF2(AnnotsModulePINVOKE.Line_GetStartPoint(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetStartPoint(evviria.common.fxcrt.PointF2 point) {
      // Only the point's native pointer is passed. A null point becomes IntPtr.Zero through
      // PointF2.getCPtr.
      AnnotsModulePINVOKE.Line_SetStartPoint(swigCPtr, evviria.common.fxcrt.PointF2.getCPtr(point));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public evviria.common.fxcrt.PointF2 GetEndPoint() {
      evviria.common.fxcrt.PointF2 ret = new evviria.common.fxcrt.PointF2(AnnotsModulePINVOKE.Line_GetEndPoint(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetEndPoint(evviria.common.fxcrt.PointF2 point) {
      AnnotsModulePINVOKE.Line_SetEndPoint(swigCPtr, evviria.common.fxcrt.PointF2.getCPtr(point));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public bool HasCaption() {
      // Pairs with EnableCaption. Caption position and offset are separate calls, and this wrapper
      // keeps no caption state of its own between them.
      bool ret = AnnotsModulePINVOKE.Line_HasCaption(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void EnableCaption(bool cap) {
      AnnotsModulePINVOKE.Line_EnableCaption(swigCPtr, cap);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public CaptionPosition GetCaptionPositionType() {
      // The caption position comes back as an int cast to CaptionPosition, with the same unchecked
      // enum cast as the line ending styles.
      CaptionPosition ret = (CaptionPosition)AnnotsModulePINVOKE.Line_GetCaptionPositionType(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetCaptionPositionType(CaptionPosition cap_position) {
      AnnotsModulePINVOKE.Line_SetCaptionPositionType(swigCPtr, (int)cap_position);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public evviria.common.fxcrt.PointF2 GetCaptionOffset() {
      // The offset is returned as an owning PointF2 wrapper, the same handling as the start and
      // end points.
      evviria.common.fxcrt.PointF2 ret = new evviria.common.fxcrt.PointF2(AnnotsModulePINVOKE.Line_GetCaptionOffset(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetCaptionOffset(evviria.common.fxcrt.PointF2 offset) {
      AnnotsModulePINVOKE.Line_SetCaptionOffset(swigCPtr, evviria.common.fxcrt.PointF2.getCPtr(offset));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public float GetLeaderLineLength() {
      // The leader line values are plain floats with no managed range checks. Any limits would
      // come from the native call and surface through the pending-exception check.
      float ret = AnnotsModulePINVOKE.Line_GetLeaderLineLength(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetLeaderLineLength(float length) {
      AnnotsModulePINVOKE.Line_SetLeaderLineLength(swigCPtr, length);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public float GetLeaderLineExtensionLength() {
      float ret = AnnotsModulePINVOKE.Line_GetLeaderLineExtensionLength(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetLeaderLineExtensionLength(float extension_length) {
      AnnotsModulePINVOKE.Line_SetLeaderLineExtensionLength(swigCPtr, extension_length);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public float GetLeaderLineOffset() {
      float ret = AnnotsModulePINVOKE.Line_GetLeaderLineOffset(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetLeaderLineOffset(float offset) {
      AnnotsModulePINVOKE.Line_SetLeaderLineOffset(swigCPtr, offset);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetMeasureRatio(string ratio) {
      // The ratio string is handed to native code as is, with no parsing or validation in this
      // wrapper.
      AnnotsModulePINVOKE.Line_SetMeasureRatio(swigCPtr, ratio);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetMeasureRatio() {
      // Unlike SetMeasureRatio, this call is not followed by a pending-exception check.
      string ret = AnnotsModulePINVOKE.Line_GetMeasureRatio(swigCPtr);
      return ret;
    }

    public void SetMeasureUnit(int measure_type, string unit) {
      // The unit and the conversion factor are both keyed by the same measure_type integer, so
      // reading back with GetMeasureUnit or GetMeasureConversionFactor needs the value used when
      // setting.
      AnnotsModulePINVOKE.Line_SetMeasureUnit(swigCPtr, measure_type, unit);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetMeasureUnit(int measure_type) {
      // Returns the native string for the given measure_type with no pending-exception check.
      string ret = AnnotsModulePINVOKE.Line_GetMeasureUnit(swigCPtr, measure_type);
      return ret;
    }

    public void SetMeasureConversionFactor(int measure_type, float factor) {
      AnnotsModulePINVOKE.Line_SetMeasureConversionFactor(swigCPtr, measure_type, factor);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public float GetMeasureConversionFactor(int measure_type) {
      float ret = AnnotsModulePINVOKE.Line_GetMeasureConversionFactor(swigCPtr, measure_type);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Popup2 GetPopup() {
      // Markup members call the Markup_ entries with this line's pointer. The popup is wrapped as
      // owning without a zero-pointer test, so this method never returns null.
      Popup2 ret = new Popup2(AnnotsModulePINVOKE.Markup_GetPopup(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetPopup(Popup2 popup) {
      // A null popup is passed as IntPtr.Zero through Popup2.getCPtr.
      AnnotsModulePINVOKE.Markup_SetPopup(swigCPtr, Popup2.getCPtr(popup));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetTitle() {
      // The getters for title, subject and intent return the native string without a
      // pending-exception check, while their setters do check.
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
      // Opacity is forwarded as a float, and this wrapper does not clamp it.
      float ret = AnnotsModulePINVOKE.Markup_GetOpacity(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetOpacity(float opacity) {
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

    public evviria.common.PdfDateTime GetCreationDateTime() {
      // The creation time is wrapped as an owning PdfDateTime. SetCreationDateTime sends only the
      // date object's native pointer.
      evviria.common.PdfDateTime ret = new evviria.common.PdfDateTime(AnnotsModulePINVOKE.Markup_GetCreationDateTime(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetCreationDateTime(evviria.common.PdfDateTime date_time) {
      AnnotsModulePINVOKE.Markup_SetCreationDateTime(swigCPtr, evviria.common.PdfDateTime.getCPtr(date_time));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetReplyCount() {
      // The reply count bounds the indices used by GetReply and RemoveReply. Those indices are
      // passed to native code without a managed bounds check.
      int ret = AnnotsModulePINVOKE.Markup_GetReplyCount(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Note2 GetReply(int index) {
      Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_GetReply(swigCPtr, index), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Note2 AddReply() {
      // Adds a reply on the native side and returns a new owning Note2 wrapper for it.
      Note2 ret = new Note2(AnnotsModulePINVOKE.Markup_AddReply(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool RemoveReply(int index) {
      // Returns the native success flag. A false result is not turned into an exception.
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
      // The header is wrapped as an owning MarkupAnnot without a zero-pointer test, so this method
      // never returns null. Use IsGrouped to learn whether a group exists.
      MarkupAnnot ret = new MarkupAnnot(AnnotsModulePINVOKE.Markup_GetGroupHeader(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public MarkupArray2 GetGroupElements() {
      // The group members come back as one owning MarkupArray2 wrapper around the native array.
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
      // The review model is sent as its integer value. GetStateAnnot takes a model too, so the
      // count and the indices it bounds belong to whichever model is passed.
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
      // Both enums are cast to int, and the new state note is returned as an owning Note2.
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
      // The Annot_ entries serve the base annotation members. IsEmpty has no pending-exception
      // check and returns the native flag directly.
      bool ret = AnnotsModulePINVOKE.Annot_IsEmpty(swigCPtr);
      return ret;
    }

    public evviria.pdf.PdfPage GetPage() {
      // Each call creates a new owning PdfPage wrapper for the page that holds this annotation.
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
    /// Declared without override or new, this method hides object.GetType. A call through a Line2
    /// reference returns the annotation subtype, while the same call on a variable typed object
    /// returns the runtime System.Type.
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

    public evviria.common.PdfDateTime GetModifiedDateTime() {
      evviria.common.PdfDateTime ret = new evviria.common.PdfDateTime(AnnotsModulePINVOKE.Annot_GetModifiedDateTime(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetModifiedDateTime(evviria.common.PdfDateTime date_time) {
      AnnotsModulePINVOKE.Annot_SetModifiedDateTime(swigCPtr, evviria.common.PdfDateTime.getCPtr(date_time));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetFlags() {
      // The flags come back as a raw int with no pending-exception check. SetFlags sends a full
      // int value.
      int ret = AnnotsModulePINVOKE.Annot_GetFlags(swigCPtr);
      return ret;
    }

    public void SetFlags(int flags) {
      AnnotsModulePINVOKE.Annot_SetFlags(swigCPtr, flags);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetUniqueID() {
      // The unique ID string is returned without a pending-exception check, unlike its setter.
      string ret = AnnotsModulePINVOKE.Annot_GetUniqueID(swigCPtr);
      return ret;
    }

    public void SetUniqueID(string unique_id) {
      AnnotsModulePINVOKE.Annot_SetUniqueID(swigCPtr, unique_id);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public evviria.common.fxcrt.Rect GetRect() {
      evviria.common.fxcrt.Rect ret = new evviria.common.fxcrt.Rect(AnnotsModulePINVOKE.Annot_GetRect(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool Move(evviria.common.fxcrt.Rect rect) {
      // Passes the target rectangle's pointer and returns the native success flag. A null rect
      // becomes IntPtr.Zero.
      bool ret = AnnotsModulePINVOKE.Annot_Move(swigCPtr, evviria.common.fxcrt.Rect.getCPtr(rect));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public BorderInfo2 GetBorderInfo() {
      // The border info is wrapped as owning. SetBorderInfo sends only its native pointer, and a
      // null becomes IntPtr.Zero.
      BorderInfo2 ret = new BorderInfo2(AnnotsModulePINVOKE.Annot_GetBorderInfo(swigCPtr), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBorderInfo(BorderInfo2 border) {
      AnnotsModulePINVOKE.Annot_SetBorderInfo(swigCPtr, BorderInfo2.getCPtr(border));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetBorderColor() {
      // The border color is a plain int, read without a pending-exception check, like the style
      // fill color.
      int ret = AnnotsModulePINVOKE.Annot_GetBorderColor(swigCPtr);
      return ret;
    }

    public void SetBorderColor(int color) {
      AnnotsModulePINVOKE.Annot_SetBorderColor(swigCPtr, color);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public bool ResetAppearanceStream() {
      // A false result is reported only through the return value. An exception is raised only if
      // the native side recorded one.
      bool ret = AnnotsModulePINVOKE.Annot_ResetAppearanceStream(swigCPtr);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public evviria.common.fxcrt.DeviceRect GetDeviceRect(evviria.common.fxcrt.Matrix2D2 matrix) {
      // The matrix pointer is passed through, and the resulting device rectangle is wrapped as
      // owning. A null matrix is sent as IntPtr.Zero.
      evviria.common.fxcrt.DeviceRect ret = new evviria.common.fxcrt.DeviceRect(AnnotsModulePINVOKE.Annot_GetDeviceRect(swigCPtr, evviria.common.fxcrt.Matrix2D2.getCPtr(matrix)), true);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public evviria.pdf.objects.PdfDictionary GetDict() {
      IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetDict(swigCPtr);
      // Unlike the wrappers above, a zero pointer becomes null, and a non-null result is wrapped
      // with ownership false, so the dictionary wrapper is not recorded as owner of the native
      // object.
      evviria.pdf.objects.PdfDictionary ret = (cPtr == IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool RemoveProperty(AnnotProperty property) {
      // The property enum is sent as an int, and the native success flag is returned unchanged.
      bool ret = AnnotsModulePINVOKE.Annot_RemoveProperty(swigCPtr, (int)property);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public evviria.pdf.objects.PdfDictionary GetOptionalContent() {
      IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetOptionalContent(swigCPtr);
      // Uses the same null and non-owning handling as GetDict, so callers must test the result for
      // null.
      evviria.pdf.objects.PdfDictionary ret = (cPtr == IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public evviria.pdf.objects.PdfStream GetAppearanceStream(AppearanceMode type, string appearance_state) {
      // The mode goes to native code as an int along with the state string. The stream result
      // follows the same null and non-owning rule as GetDict.
      IntPtr cPtr = AnnotsModulePINVOKE.Annot_GetAppearanceStream(swigCPtr, (int)type, appearance_state);
      evviria.pdf.objects.PdfStream ret = (cPtr == IntPtr.Zero) ? null : new evviria.pdf.objects.PdfStream(cPtr, false);
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
