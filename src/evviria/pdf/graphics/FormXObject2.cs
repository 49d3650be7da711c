/*
 * Wraps a native form XObject handle for managed callers: Create asks the native module for a new
 * form in a PdfDocument, ImportPageContent fills it from a page, and GetStream and
 * GetGraphicsObjects expose its content. The rest of the members forward the shared
 * graphics-object operations (colors, matrix, clipping, blend mode, layers, type accessors) to
 * native calls on the same swigCPtr. Many native calls are followed by a check of
 * GraphicsModulePINVOKE.SWIGPendingException, which rethrows an error recorded by the native side
 * as a managed exception. Returned wrappers either own a native copy (ownership flag true) or
 * borrow a pointer held elsewhere (flag false, and null when the pointer is zero).
 */
namespace evviria.pdf.graphics {

/// <summary>
/// The Windows metadata attributes mark the type as agile and usable from both threading models,
/// and name IFormXObjectStatic as its static interface.
/// </summary>
[global::System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.VersionAttribute((uint)16777216)]
[global::Windows.Foundation.Metadata.StaticAttribute(typeof(global::evviria.pdf.graphics.IFormXObjectStatic), (uint)16777216)]
internal sealed class FormXObject2 : global::evviria.pdf.graphics.IGraphicsObject, global::evviria.pdf.graphics.IFormXObjectClass {
  /// <summary>
  /// Address of the native object; every method passes it to the native side without checking it,
  /// and Dispose sets it to zero.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object; it is true only when the constructor was
  /// told this wrapper owns it.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Only stores the pointer and the ownership flag; no native call is made, so a zero pointer is
  /// accepted here.
  /// </summary>
  internal FormXObject2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = cPtr;
    swigCMemOwn = cMemoryOwn;
  }

  /// <summary>
  /// A null wrapper maps to IntPtr.Zero, so passing null to any method that takes a wrapper sends a
  /// zero pointer to the native call.
  /// </summary>
  internal static global::System.IntPtr getCPtr(FormXObject2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serializes concurrent Dispose calls; after the first call swigCPtr is zero, so later
  /// calls skip the native delete. A wrapper made with ownership false, as Create makes, only has
  /// its pointer zeroed here.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete so that this wrapper can never issue
          // delete_GraphicsObject twice for the same object.
          swigCMemOwn = false;
          GraphicsModulePINVOKE.delete_GraphicsObject(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public static global::evviria.pdf.graphics.FormXObject2 Create([global::System.Runtime.InteropServices.In]global::evviria.pdf.PdfDocument document) {
    global::System.IntPtr cPtr = GraphicsModulePINVOKE.FormXObject_Create(global::evviria.pdf.PdfDocument.getCPtr(document));
    // The result is wrapped with ownership false, so disposing it never deletes the native form; a
    // zero pointer from the native side gives null.
    global::evviria.pdf.graphics.FormXObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.graphics.FormXObject2(cPtr, false);
    // The pending check runs after the wrapper is built, so a recorded native error wins over the
    // result and the wrapper is dropped.
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.objects.PdfStream GetStream() {
    global::System.IntPtr cPtr = GraphicsModulePINVOKE.FormXObject_GetStream(swigCPtr);
    // The stream wrapper borrows the pointer (ownership false) and is null when the form has no
    // stream to return.
    global::evviria.pdf.objects.PdfStream ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfStream(cPtr, false);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.GraphicsObjects2 GetGraphicsObjects() {
    // Unlike the pointer accessors, this has no null check and wraps the result with ownership
    // true, so the caller gets a non-null object that deletes its native copy on disposal.
    global::evviria.pdf.GraphicsObjects2 ret = new global::evviria.pdf.GraphicsObjects2(GraphicsModulePINVOKE.FormXObject_GetGraphicsObjects(swigCPtr), true);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ImportPageContent(global::evviria.pdf.PdfPage source_page, bool is_annots_included) {
    // is_annots_included goes straight to the native import; the bool result is the native success
    // flag, checked only after the pending exception.
    bool ret = GraphicsModulePINVOKE.FormXObject_ImportPageContent(swigCPtr, global::evviria.pdf.PdfPage.getCPtr(source_page), is_annots_included);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Release() {
    // Only the native release is called; swigCPtr and swigCMemOwn stay unchanged, so Dispose still
    // acts on its own flags afterward.
    GraphicsModulePINVOKE.GraphicsObject_Release(swigCPtr);
  }

  public global::evviria.pdf.graphics.GraphicsObjectType GetType() {
    // The native int is cast to the enum without a range check, so a code the enum does not name
    // comes back as an unnamed enum value.
    return (global::evviria.pdf.graphics.GraphicsObjectType)GraphicsModulePINVOKE.GraphicsObject_GetType(swigCPtr);
  }

  public global::evviria.common.fxcrt.Rect GetRect() {
    // The rectangle wrapper owns its native copy; this call and several other getters here return
    // without consulting the pending-exception slot.
    return new global::evviria.common.fxcrt.Rect(GraphicsModulePINVOKE.GraphicsObject_GetRect(swigCPtr), true);
  }

  public bool HasTransparency() {
    return GraphicsModulePINVOKE.GraphicsObject_HasTransparency(swigCPtr);
  }

  public uint GetStrokeColor() {
    return GraphicsModulePINVOKE.GraphicsObject_GetStrokeColor(swigCPtr);
  }

  public uint GetFillColor() {
    return GraphicsModulePINVOKE.GraphicsObject_GetFillColor(swigCPtr);
  }

  public void SetStrokeColor(uint color) {
    GraphicsModulePINVOKE.GraphicsObject_SetStrokeColor(swigCPtr, color);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFillColor(uint color) {
    GraphicsModulePINVOKE.GraphicsObject_SetFillColor(swigCPtr, color);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public global::evviria.common.fxcrt.Matrix2D2 GetMatrix() {
    // The matrix comes back as an owned copy, so changing it does not change this object until it
    // is passed to SetMatrix.
    global::evviria.common.fxcrt.Matrix2D2 ret = new global::evviria.common.fxcrt.Matrix2D2(GraphicsModulePINVOKE.GraphicsObject_GetMatrix(swigCPtr), true);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMatrix(global::evviria.common.fxcrt.Matrix2D2 matrix) {
    GraphicsModulePINVOKE.GraphicsObject_SetMatrix(swigCPtr, global::evviria.common.fxcrt.Matrix2D2.getCPtr(matrix));
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// need_transform_clippath is forwarded unchanged; the bool result comes from the native call
  /// once no exception is pending.
  /// </summary>
  public bool Transform(global::evviria.common.fxcrt.Matrix2D2 matrix, bool need_transform_clippath) {
    bool ret = GraphicsModulePINVOKE.GraphicsObject_Transform(swigCPtr, global::evviria.common.fxcrt.Matrix2D2.getCPtr(matrix), need_transform_clippath);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.graphics.GraphicsObject2 Clone() {
    // The clone is wrapped as a GraphicsObject2 with ownership false, and null is returned when
    // the native side gives a zero pointer.
    global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_Clone(swigCPtr);
    return (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.graphics.GraphicsObject2(cPtr, false);
  }

  public global::evviria.common.GraphState2 GetGraphState() {
    return new global::evviria.common.GraphState2(GraphicsModulePINVOKE.GraphicsObject_GetGraphState(swigCPtr), true);
  }

  public void SetGraphState(global::evviria.common.GraphState2 graph_state) {
    GraphicsModulePINVOKE.GraphicsObject_SetGraphState(swigCPtr, global::evviria.common.GraphState2.getCPtr(graph_state));
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public global::evviria.pdf.graphics.BlendMode GetBlendMode() {
    int ret = GraphicsModulePINVOKE.GraphicsObject_GetBlendMode(swigCPtr);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return (global::evviria.pdf.graphics.BlendMode)ret;
  }

  public void SetBlendMode(global::evviria.pdf.graphics.BlendMode blend_mode) {
    GraphicsModulePINVOKE.GraphicsObject_SetBlendMode(swigCPtr, (int)blend_mode);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetClipPathCount() {
    return GraphicsModulePINVOKE.GraphicsObject_GetClipPathCount(swigCPtr);
  }

  /// <summary>
  /// index is not checked here; it goes straight to the native call, and the returned path is an
  /// owned copy.
  /// </summary>
  public global::evviria.common.Path2 GetClipPath(int index) {
    global::evviria.common.Path2 ret = new global::evviria.common.Path2(GraphicsModulePINVOKE.GraphicsObject_GetClipPath(swigCPtr, index), true);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.common.FillMode GetClipPathFillMode(int index) {
    int ret = GraphicsModulePINVOKE.GraphicsObject_GetClipPathFillMode(swigCPtr, index);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return (global::evviria.common.FillMode)ret;
  }

  public bool AddClipPath(global::evviria.common.Path2 path, global::evviria.common.FillMode fill_mode) {
    // fill_mode crosses the boundary as its int value, matching the int-to-enum cast used in
    // GetClipPathFillMode.
    bool ret = GraphicsModulePINVOKE.GraphicsObject_AddClipPath(swigCPtr, global::evviria.common.Path2.getCPtr(path), (int)fill_mode);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveClipPath(int index) {
    bool ret = GraphicsModulePINVOKE.GraphicsObject_RemoveClipPath(swigCPtr, index);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetClipTextObjectCount() {
    return GraphicsModulePINVOKE.GraphicsObject_GetClipTextObjectCount(swigCPtr);
  }

  public global::evviria.pdf.graphics.TextObject2 GetClipTextObject(int index) {
    global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetClipTextObject(swigCPtr, index);
    // The clip text object is borrowed (ownership false) and is null when the native side returns
    // a zero pointer for this index.
    global::evviria.pdf.graphics.TextObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.graphics.TextObject2(cPtr, false);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddClipTextObject(global::evviria.pdf.graphics.TextObject2 textobject) {
    bool ret = GraphicsModulePINVOKE.GraphicsObject_AddClipTextObject(swigCPtr, global::evviria.pdf.graphics.TextObject2.getCPtr(textobject));
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveClipTextObject(int index) {
    bool ret = GraphicsModulePINVOKE.GraphicsObject_RemoveClipTextObject(swigCPtr, index);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.common.fxcrt.Rect GetClipRect() {
    return new global::evviria.common.fxcrt.Rect(GraphicsModulePINVOKE.GraphicsObject_GetClipRect(swigCPtr), true);
  }

  public void SetClipRect(global::evviria.common.fxcrt.Rect clip_rect) {
    GraphicsModulePINVOKE.GraphicsObject_SetClipRect(swigCPtr, global::evviria.common.fxcrt.Rect.getCPtr(clip_rect));
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ClearClips() {
    // Returns the native bool directly; no pending-exception check follows this call.
    return GraphicsModulePINVOKE.GraphicsObject_ClearClips(swigCPtr);
  }

  public evviria.pdf.graphics.MarkedContent2 GetMarkedContent() {
    global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetMarkedContent(swigCPtr);
    return (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.graphics.MarkedContent2(cPtr, false);
  }

  public global::evviria.pdf.layer.LayerNodeArray2 GetLayers(global::evviria.pdf.layer.LayerTree2 layer_tree) {
    // A null layer_tree becomes a zero pointer through getCPtr; the node array is always wrapped,
    // with ownership true.
    global::evviria.pdf.layer.LayerNodeArray2 ret = new global::evviria.pdf.layer.LayerNodeArray2(GraphicsModulePINVOKE.GraphicsObject_GetLayers(swigCPtr, global::evviria.pdf.layer.LayerTree2.getCPtr(layer_tree)), true);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each typed accessor from here on wraps the pointer as a borrowed object of that kind and
  /// returns null when the native side returns zero for this object.
  /// </summary>
  public global::evviria.pdf.graphics.TextObject2 GetTextObject() {
    global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetTextObject(swigCPtr);
    return (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.graphics.TextObject2(cPtr, false);
  }

  public global::evviria.pdf.graphics.FormXObject2 GetFormXObject() {
    global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetFormXObject(swigCPtr);
    return (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.graphics.FormXObject2(cPtr, false);
  }

  public global::evviria.pdf.graphics.ImageObject2 GetImageObject() {
    global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetImageObject(swigCPtr);
    return (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.graphics.ImageObject2(cPtr, false);
  }

  public evviria.pdf.graphics.PathObject2 GetPathObject() {
    global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetPathObject(swigCPtr);
    return (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.graphics.PathObject2(cPtr, false);
  }

  public evviria.pdf.graphics.ShadingObject2 GetShadingObject() {
    global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetShadingObject(swigCPtr);
    return (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.graphics.ShadingObject2(cPtr, false);
  }

}

}
