/*
 * Exposes a native PDF page to managed callers through a thin wrapper that holds a raw native
 * handle and an ownership flag. Each method passes swigCPtr and its marshalled arguments to a
 * matching PDFModulePINVOKE entry point: enums cross as their int values, and wrapper arguments
 * cross as their handles via getCPtr, which turns null into IntPtr.Zero. Most calls then check
 * SWIGPendingException and rethrow any error raised natively before returning. A returned wrapper
 * either owns its handle (built with true) or borrows it (built with false, and null for a zero
 * pointer). The same page handle also serves the GraphicsObjects_ entry points, which walk the
 * page's graphics objects by opaque long positions.
 */
namespace evviria.pdf {

using System;
using System.Runtime.InteropServices;

[global::System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.Version(16777216)]
[global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.IPDFPageFactory), 16777216)]
sealed internal partial class PdfPage : evviria.pdf.IGraphicsObjects, evviria.pdf.IPDFPageClass {
  /// <summary>
  /// Native page handle, passed as the first argument to every PDFModulePINVOKE call; nothing in
  /// this class changes it after construction.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Ownership flag for the native page; both public constructors set it to true, while the
  /// internal constructor takes whatever its caller passes.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native handle with no native call and no check; both public constructors
  /// chain here after creating the native page.
  /// </summary>
  internal PdfPage(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = cPtr;
    swigCMemOwn = cMemoryOwn;
  }

  /// <summary>
  /// Unwraps a page for passing to native code; a null page yields IntPtr.Zero rather than
  /// throwing.
  /// </summary>
  internal static global::System.IntPtr getCPtr(PdfPage obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Finalization calls Dispose, so an undisposed page that gets collected goes through the same
  /// cleanup path as explicit disposal.
  /// </summary>
  ~PdfPage() {
    Dispose();
  }

  /// <summary>
  /// Creates a native page from a document and its page dictionary, with null arguments sent as
  /// zero handles; the chained constructor stores the handle before the pending-exception check
  /// runs.
  /// </summary>
  public PdfPage([In] global::evviria.pdf.PdfDocument document, [In] global::evviria.pdf.objects.PdfDictionary page_dict) : this(PDFModulePINVOKE.new_PDFPage__SWIG_0(global::evviria.pdf.PdfDocument.getCPtr(document), global::evviria.pdf.objects.PdfDictionary.getCPtr(page_dict)), true) {
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a page from a GraphicsObjects2 handle through a separate native constructor, and this
  /// wrapper owns the result.
  /// </summary>
  public PdfPage([In] global::evviria.pdf.GraphicsObjects2 other) : this(PDFModulePINVOKE.new_PDFPage__SWIG_1(global::evviria.pdf.GraphicsObjects2.getCPtr(other)), true) {
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call wraps the returned handle in a new owning PdfDocument, so repeated calls give
  /// distinct wrapper objects.
  /// </summary>
  public global::evviria.pdf.PdfDocument GetDocument() {
    global::evviria.pdf.PdfDocument ret = new global::evviria.pdf.PdfDocument(PDFModulePINVOKE.PDFPage_GetDocument(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a borrowed view of the page dictionary: a zero native pointer becomes null, and any
  /// other pointer is wrapped with ownership false.
  /// </summary>
  public global::evviria.pdf.objects.PdfDictionary GetDict() {
    global::System.IntPtr cPtr = PDFModulePINVOKE.PDFPage_GetDict(swigCPtr);
    global::evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsParsed() {
    bool ret = PDFModulePINVOKE.PDFPage_IsParsed(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Starts parsing, or with is_reparse set asks for a reparse; pause is wrapped in a fresh
  /// PauseCallback whose handle goes to native code, and the returned Progressive2 owns its handle.
  /// </summary>
  public global::evviria.common.Progressive2 StartParse(int flags, global::evviria.common.fxcrt.IPauseCallback pause, bool is_reparse) {
    global::evviria.common.Progressive2 ret = new global::evviria.common.Progressive2(PDFModulePINVOKE.PDFPage_StartParse(swigCPtr, flags, global::evviria.common.fxcrt.PauseCallback.getCPtr(new global::evviria.common.fxcrt.PauseCallback(pause)), is_reparse), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetIndex() {
    int ret = PDFModulePINVOKE.PDFPage_GetIndex(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetHeight() {
    float ret = PDFModulePINVOKE.PDFPage_GetHeight(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetWidth() {
    float ret = PDFModulePINVOKE.PDFPage_GetWidth(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast to Rotation with no range check, so a value outside the enum passes
  /// through as an unnamed Rotation value.
  /// </summary>
  public global::evviria.common.Rotation GetRotation() {
    global::evviria.common.Rotation ret = (global::evviria.common.Rotation)PDFModulePINVOKE.PDFPage_GetRotation(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.common.Bitmap2 LoadThumbnail() {
    global::evviria.common.Bitmap2 ret = new global::evviria.common.Bitmap2(PDFModulePINVOKE.PDFPage_LoadThumbnail(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The integer viewport and rotate (sent as int) go to native code, and the resulting matrix
  /// comes back as an owning Matrix2D2.
  /// </summary>
  public global::evviria.common.fxcrt.Matrix2D2 GetDisplayMatrix(int left, int top, int width, int height, global::evviria.common.Rotation rotate) {
    global::evviria.common.fxcrt.Matrix2D2 ret = new global::evviria.common.fxcrt.Matrix2D2(PDFModulePINVOKE.PDFPage_GetDisplayMatrix(swigCPtr, left, top, width, height, (int)rotate), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// mode crosses as its int value; the returned Rect owns its native handle.
  /// </summary>
  public global::evviria.common.fxcrt.Rect CalcContentBBox(global::evviria.pdf.BoxCalculation mode) {
    global::evviria.common.fxcrt.Rect ret = new global::evviria.common.fxcrt.Rect(PDFModulePINVOKE.PDFPage_CalcContentBBox(swigCPtr, (int)mode), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetAnnotCount() {
    int ret = PDFModulePINVOKE.PDFPage_GetAnnotCount(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the dictionary getters, GetAnnot and the annotation lookups below always build an
  /// owning Annot2 and never return null, even if the native pointer is zero.
  /// </summary>
  public global::evviria.pdf.annots.Annot2 GetAnnot(int index) {
    global::evviria.pdf.annots.Annot2 ret = new global::evviria.pdf.annots.Annot2(PDFModulePINVOKE.PDFPage_GetAnnot(swigCPtr, index), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up by point and tolerance alone; GetAnnotAtDevicePoint differs only in that it also
  /// passes a Matrix2D2 handle.
  /// </summary>
  public global::evviria.pdf.annots.Annot2 GetAnnotAtPoint(global::evviria.common.fxcrt.PointF2 position, float tolerance) {
    global::evviria.pdf.annots.Annot2 ret = new global::evviria.pdf.annots.Annot2(PDFModulePINVOKE.PDFPage_GetAnnotAtPoint(swigCPtr, global::evviria.common.fxcrt.PointF2.getCPtr(position), tolerance), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.annots.Annot2 GetAnnotAtDevicePoint(global::evviria.common.fxcrt.PointF2 position, float tolerance, global::evviria.common.fxcrt.Matrix2D2 matrix) {
    global::evviria.pdf.annots.Annot2 ret = new global::evviria.pdf.annots.Annot2(PDFModulePINVOKE.PDFPage_GetAnnotAtDevicePoint(swigCPtr, global::evviria.common.fxcrt.PointF2.getCPtr(position), tolerance, global::evviria.common.fxcrt.Matrix2D2.getCPtr(matrix)), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// type is sent as int and rect by handle; the new annotation comes back as an owning Annot2.
  /// </summary>
  public global::evviria.pdf.annots.Annot2 AddAnnot(global::evviria.pdf.annots.AnnotSubtype type, global::evviria.common.fxcrt.Rect rect) {
    global::evviria.pdf.annots.Annot2 ret = new global::evviria.pdf.annots.Annot2(PDFModulePINVOKE.PDFPage_AddAnnot(swigCPtr, (int)type, global::evviria.common.fxcrt.Rect.getCPtr(rect)), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the annotation's handle, so a null annot goes across as IntPtr.Zero; the native bool
  /// result is returned unchanged.
  /// </summary>
  public bool RemoveAnnot(global::evviria.pdf.annots.Annot2 annot) {
    bool ret = PDFModulePINVOKE.PDFPage_RemoveAnnot(swigCPtr, global::evviria.pdf.annots.Annot2.getCPtr(annot));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four MoveAnnotTo methods share one shape: they forward the annotation handle, return
  /// nothing and only surface a pending native error.
  /// </summary>
  public void MoveAnnotToFirst(global::evviria.pdf.annots.Annot2 annot) {
    PDFModulePINVOKE.PDFPage_MoveAnnotToFirst(swigCPtr, global::evviria.pdf.annots.Annot2.getCPtr(annot));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void MoveAnnotToLast(global::evviria.pdf.annots.Annot2 annot) {
    PDFModulePINVOKE.PDFPage_MoveAnnotToLast(swigCPtr, global::evviria.pdf.annots.Annot2.getCPtr(annot));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void MoveAnnotToPrev(global::evviria.pdf.annots.Annot2 annot) {
    PDFModulePINVOKE.PDFPage_MoveAnnotToPrev(swigCPtr, global::evviria.pdf.annots.Annot2.getCPtr(annot));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void MoveAnnotToNext(global::evviria.pdf.annots.Annot2 annot) {
    PDFModulePINVOKE.PDFPage_MoveAnnotToNext(swigCPtr, global::evviria.pdf.annots.Annot2.getCPtr(annot));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool HasTransparency() {
    bool ret = PDFModulePINVOKE.PDFPage_HasTransparency(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// for_display and options are forwarded unchanged; the result is the native success flag.
  /// </summary>
  public bool Flatten(bool for_display, int options) {
    bool ret = PDFModulePINVOKE.PDFPage_Flatten(swigCPtr, for_display, options);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool FlattenAnnot(global::evviria.pdf.annots.Annot2 annot) {
    bool ret = PDFModulePINVOKE.PDFPage_FlattenAnnot(swigCPtr, global::evviria.pdf.annots.Annot2.getCPtr(annot));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// header_index is passed as given with the array handle; there is no managed range check.
  /// </summary>
  public bool SetAnnotGroup(global::evviria.pdf.annots.MarkupArray2 annot_array, int header_index) {
    bool ret = PDFModulePINVOKE.PDFPage_SetAnnotGroup(swigCPtr, global::evviria.pdf.annots.MarkupArray2.getCPtr(annot_array), header_index);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three AddSignature overloads each call their own native entry point, adding field_name and
  /// then signature_type (sent as int); each one returns an owning Signature2.
  /// </summary>
  public global::evviria.pdf.signature.Signature2 AddSignature(global::evviria.common.fxcrt.Rect rect) {
    global::evviria.pdf.signature.Signature2 ret = new global::evviria.pdf.signature.Signature2(PDFModulePINVOKE.PDFPage_AddSignature__SWIG_0(swigCPtr, global::evviria.common.fxcrt.Rect.getCPtr(rect)), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.signature.Signature2 AddSignature(global::evviria.common.fxcrt.Rect rect, string field_name) {
    global::evviria.pdf.signature.Signature2 ret = new global::evviria.pdf.signature.Signature2(PDFModulePINVOKE.PDFPage_AddSignature__SWIG_1(swigCPtr, global::evviria.common.fxcrt.Rect.getCPtr(rect), field_name), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.signature.Signature2 AddSignature(global::evviria.common.fxcrt.Rect rect, string field_name, global::evviria.pdf.signature.InternalSignatureType signature_type) {
    global::evviria.pdf.signature.Signature2 ret = new global::evviria.pdf.signature.Signature2(PDFModulePINVOKE.PDFPage_AddSignature__SWIG_2(swigCPtr, global::evviria.common.fxcrt.Rect.getCPtr(rect), field_name, (int)signature_type), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasWatermark() {
    bool ret = PDFModulePINVOKE.PDFPage_HasWatermark(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveAllWatermarks() {
    bool ret = PDFModulePINVOKE.PDFPage_RemoveAllWatermarks(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRotation(global::evviria.common.Rotation rotate) {
    PDFModulePINVOKE.PDFPage_SetRotation(swigCPtr, (int)rotate);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets an explicit width and height; the overload below takes a PaperSize instead, sends it as
  /// int and uses a separate entry point.
  /// </summary>
  public void SetSize(float width, float height) {
    PDFModulePINVOKE.PDFPage_SetSize__SWIG_0(swigCPtr, width, height);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSize(global::evviria.pdf.PaperSize size) {
    PDFModulePINVOKE.PDFPage_SetSize__SWIG_1(swigCPtr, (int)size);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// SetBox and GetBox pair up by PageBoxType, which is sent as int; GetBox returns an owning Rect.
  /// </summary>
  public void SetBox(global::evviria.pdf.PageBoxType box_type, global::evviria.common.fxcrt.Rect box) {
    PDFModulePINVOKE.PDFPage_SetBox(swigCPtr, (int)box_type, global::evviria.common.fxcrt.Rect.getCPtr(box));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public global::evviria.common.fxcrt.Rect GetBox(global::evviria.pdf.PageBoxType box_type) {
    global::evviria.common.fxcrt.Rect ret = new global::evviria.common.fxcrt.Rect(PDFModulePINVOKE.PDFPage_GetBox(swigCPtr, (int)box_type), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetUserUnitSize() {
    float ret = PDFModulePINVOKE.PDFPage_GetUserUnitSize(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUserUnitSize(float user_unit) {
    PDFModulePINVOKE.PDFPage_SetUserUnitSize(swigCPtr, user_unit);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// need_transform_clip_path is forwarded as given along with the matrix handle; the result is the
  /// native success flag.
  /// </summary>
  public bool Transform(global::evviria.common.fxcrt.Matrix2D2 matrix, bool need_transform_clip_path) {
    bool ret = PDFModulePINVOKE.PDFPage_Transform(swigCPtr, global::evviria.common.fxcrt.Matrix2D2.getCPtr(matrix), need_transform_clip_path);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetClipRect(global::evviria.common.fxcrt.Rect clip_rect) {
    PDFModulePINVOKE.PDFPage_SetClipRect(swigCPtr, global::evviria.common.fxcrt.Rect.getCPtr(clip_rect));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetThumbnail(global::evviria.common.Bitmap2 thumbnail) {
    PDFModulePINVOKE.PDFPage_SetThumbnail(swigCPtr, global::evviria.common.Bitmap2.getCPtr(thumbnail));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The single-object lookups return a borrowed GraphicsObject2 (ownership false), or null for a
  /// zero pointer, while the plural variants always return an owning GraphicsObjectArray2.
  /// </summary>
  public global::evviria.pdf.graphics.GraphicsObject2 GetGraphicsObjectAtPoint(global::evviria.common.fxcrt.PointF2 point, float tolerance, global::evviria.pdf.graphics.GraphicsObjectType filter) {
    global::System.IntPtr cPtr = PDFModulePINVOKE.PDFPage_GetGraphicsObjectAtPoint(swigCPtr, global::evviria.common.fxcrt.PointF2.getCPtr(point), tolerance, (int)filter);
    global::evviria.pdf.graphics.GraphicsObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.graphics.GraphicsObject2(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.graphics.GraphicsObjectArray2 GetGraphicsObjectsAtPoint(global::evviria.common.fxcrt.PointF2 point, float tolerance, global::evviria.pdf.graphics.GraphicsObjectType filter) {
    global::evviria.pdf.graphics.GraphicsObjectArray2 ret = new global::evviria.pdf.graphics.GraphicsObjectArray2(PDFModulePINVOKE.PDFPage_GetGraphicsObjectsAtPoint(swigCPtr, global::evviria.common.fxcrt.PointF2.getCPtr(point), tolerance, (int)filter), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as GetGraphicsObjectAtPoint, with a Matrix2D2 handle added to the native call.
  /// </summary>
  public global::evviria.pdf.graphics.GraphicsObject2 GetGraphicsObjectAtDevicePoint(global::evviria.common.fxcrt.PointF2 point, float tolerance, global::evviria.common.fxcrt.Matrix2D2 matrix, global::evviria.pdf.graphics.GraphicsObjectType filter) {
    global::System.IntPtr cPtr = PDFModulePINVOKE.PDFPage_GetGraphicsObjectAtDevicePoint(swigCPtr, global::evviria.common.fxcrt.PointF2.getCPtr(point), tolerance, global::evviria.common.fxcrt.Matrix2D2.getCPtr(matrix), (int)filter);
    global::evviria.pdf.graphics.GraphicsObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.graphics.GraphicsObject2(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.graphics.GraphicsObjectArray2 GetGraphicsObjectsAtDevicePoint(global::evviria.common.fxcrt.PointF2 point, float tolerance, global::evviria.common.fxcrt.Matrix2D2 matrix, global::evviria.pdf.graphics.GraphicsObjectType filter) {
    global::evviria.pdf.graphics.GraphicsObjectArray2 ret = new global::evviria.pdf.graphics.GraphicsObjectArray2(PDFModulePINVOKE.PDFPage_GetGraphicsObjectsAtDevicePoint(swigCPtr, global::evviria.common.fxcrt.PointF2.getCPtr(point), tolerance, global::evviria.common.fxcrt.Matrix2D2.getCPtr(matrix), (int)filter), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// All arguments pass through unchanged; image goes across by handle, so a null image becomes
  /// IntPtr.Zero.
  /// </summary>
  public bool AddImage(global::evviria.common.Image2 image, int frame_index, global::evviria.common.fxcrt.PointF2 position, float width, float height, bool auto_generate_content) {
    bool ret = PDFModulePINVOKE.PDFPage_AddImage(swigCPtr, global::evviria.common.Image2.getCPtr(image), frame_index, global::evviria.common.fxcrt.PointF2.getCPtr(position), width, height, auto_generate_content);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like AddImage, but it takes a path string in place of an Image2 handle and has no frame_index.
  /// </summary>
  public bool AddImageFromFilePath(string file_path, global::evviria.common.fxcrt.PointF2 position, float width, float height, bool auto_generate_content) {
    bool ret = PDFModulePINVOKE.PDFPage_AddImageFromFilePath(swigCPtr, file_path, global::evviria.common.fxcrt.PointF2.getCPtr(position), width, height, auto_generate_content);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetAnnots, GetResources, GetContents, GetThumb and GetInheritedAttribute all return borrowed
  /// wrappers (ownership false), and null when the native pointer is zero.
  /// </summary>
  public global::evviria.pdf.objects.PdfArray GetAnnots() {
    global::System.IntPtr cPtr = PDFModulePINVOKE.PDFPage_GetAnnots(swigCPtr);
    global::evviria.pdf.objects.PdfArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfArray(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.objects.PdfDictionary GetResources() {
    global::System.IntPtr cPtr = PDFModulePINVOKE.PDFPage_GetResources(swigCPtr);
    global::evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.objects.PdfObject GetContents() {
    global::System.IntPtr cPtr = PDFModulePINVOKE.PDFPage_GetContents(swigCPtr);
    global::evviria.pdf.objects.PdfObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfObject(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.objects.PdfStream GetThumb() {
    global::System.IntPtr cPtr = PDFModulePINVOKE.PDFPage_GetThumb(swigCPtr);
    global::evviria.pdf.objects.PdfStream ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfStream(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The attribute name is passed exactly as given; the managed result is null only when the native
  /// call returns a zero pointer.
  /// </summary>
  public global::evviria.pdf.objects.PdfObject GetInheritedAttribute(string attruibute_name) {
    global::System.IntPtr cPtr = PDFModulePINVOKE.PDFPage_GetInheritedAttribute(swigCPtr, attruibute_name);
    global::evviria.pdf.objects.PdfObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfObject(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike most methods here, no pending-exception check follows this call.
  /// </summary>
  public void ClearRenderCache() {
    PDFModulePINVOKE.PDFPage_ClearRenderCache(swigCPtr);
  }

  /// <summary>
  /// IsEmpty, the four position methods and InsertGraphicsObject call GraphicsObjects_ entry points
  /// with the page handle and return with no pending-exception check.
  /// </summary>
  public bool IsEmpty() {
    bool ret = PDFModulePINVOKE.GraphicsObjects_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A forward walk starts from the position returned here and moves on with
  /// GetNextGraphicsObjectPosition; filter is sent as int on each call.
  /// </summary>
  public long GetFirstGraphicsObjectPosition(global::evviria.pdf.graphics.GraphicsObjectType filter) {
    long ret = PDFModulePINVOKE.GraphicsObjects_GetFirstGraphicsObjectPosition(swigCPtr, (int)filter);
    return ret;
  }

  public long GetNextGraphicsObjectPosition(long position, global::evviria.pdf.graphics.GraphicsObjectType filter) {
    long ret = PDFModulePINVOKE.GraphicsObjects_GetNextGraphicsObjectPosition(swigCPtr, position, (int)filter);
    return ret;
  }

  /// <summary>
  /// Backward counterpart of the walk: start from this position and step with
  /// GetPrevGraphicsObjectPosition.
  /// </summary>
  public long GetLastGraphicsObjectPosition(global::evviria.pdf.graphics.GraphicsObjectType filter) {
    long ret = PDFModulePINVOKE.GraphicsObjects_GetLastGraphicsObjectPosition(swigCPtr, (int)filter);
    return ret;
  }

  public long GetPrevGraphicsObjectPosition(long position, global::evviria.pdf.graphics.GraphicsObjectType filter) {
    long ret = PDFModulePINVOKE.GraphicsObjects_GetPrevGraphicsObjectPosition(swigCPtr, position, (int)filter);
    return ret;
  }

  /// <summary>
  /// Turns a walk position into a borrowed GraphicsObject2, or null when the native pointer is
  /// zero.
  /// </summary>
  public global::evviria.pdf.graphics.GraphicsObject2 GetGraphicsObject(long position) {
    global::System.IntPtr cPtr = PDFModulePINVOKE.GraphicsObjects_GetGraphicsObject(swigCPtr, position);
    global::evviria.pdf.graphics.GraphicsObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.graphics.GraphicsObject2(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The object goes by handle together with the position to insert after; the native long result
  /// is returned as is.
  /// </summary>
  public long InsertGraphicsObject(long position_insert_after, global::evviria.pdf.graphics.GraphicsObject2 graphics_object) {
    long ret = PDFModulePINVOKE.GraphicsObjects_InsertGraphicsObject(swigCPtr, position_insert_after, global::evviria.pdf.graphics.GraphicsObject2.getCPtr(graphics_object));
    return ret;
  }

  /// <summary>
  /// Removes by object handle; RemoveGraphicsObjectByPosition below removes by walk position
  /// instead, and both return the native success flag.
  /// </summary>
  public bool RemoveGraphicsObject(global::evviria.pdf.graphics.GraphicsObject2 graphics_object) {
    bool ret = PDFModulePINVOKE.GraphicsObjects_RemoveGraphicsObject(swigCPtr, global::evviria.pdf.graphics.GraphicsObject2.getCPtr(graphics_object));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveGraphicsObjectByPosition(long position) {
    bool ret = PDFModulePINVOKE.GraphicsObjects_RemoveGraphicsObjectByPosition(swigCPtr, position);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the GraphicsObjects_ content entry point and returns its bool result after the
  /// pending-exception check.
  /// </summary>
  public bool GenerateContent() {
    bool ret = PDFModulePINVOKE.GraphicsObjects_GenerateContent(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
