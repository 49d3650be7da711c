/*
 * Wraps a native text graphics object in a managed class. Each method forwards the handle swigCPtr
 * to a GraphicsModulePINVOKE entry point and converts the result back into managed types. Most
 * calls then check GraphicsModulePINVOKE.SWIGPendingException and rethrow any error the native
 * side recorded during the call. Returned objects come in two kinds. Value-like results (text
 * state, rectangles, matrices, paths, graph state, layer arrays) are wrapped as owning their
 * pointer. Object references (created or clipped text objects, clones, marked content, typed
 * views) are wrapped without ownership, so disposing them leaves the native object alive.
 */
namespace evviria.pdf.graphics {
using System;

[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
[global::Windows.Foundation.Metadata.Static(typeof(ITextObjectStatic), 16777216u)]
internal sealed class TextObject2 : IGraphicsObject, ITextObjectClass {
  /// <summary>
  /// Native address of the wrapped object, passed unchanged to every native call below; it becomes
  /// zero once Dispose has run.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// Only when this is true does Dispose delete the native object.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without copying anything; cMemoryOwn decides whether Dispose
  /// will free it.
  /// </summary>
  internal TextObject2(IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = cPtr;
    swigCMemOwn = cMemoryOwn;
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer, so a null argument reaches native code as zero instead
  /// of throwing NullReferenceException.
  /// </summary>
  internal static IntPtr getCPtr(TextObject2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so two threads disposing at once cannot both reach the delete; a
  /// repeated call finds the pointer already zero and does nothing further.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the delete means the native object is deleted at most once
          // through this wrapper.
          swigCMemOwn = false;
          GraphicsModulePINVOKE.delete_GraphicsObject(swigCPtr);
        }
        // A non-owning wrapper also drops its pointer here, so it stops referring to the native
        // object even though that object stays alive.
        swigCPtr = IntPtr.Zero;
      }
      // Runs on every call, including when the pointer was already zero and nothing was deleted.
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Asks native code for a new text object, but the wrapper is built without ownership, so
  /// disposing it does not delete that object.
  /// </summary>
  public static TextObject2 Create() {
    IntPtr cPtr = GraphicsModulePINVOKE.TextObject_Create();
    // A zero pointer gives null rather than a wrapper around address zero.
    TextObject2 ret = (cPtr == IntPtr.Zero) ? null : new TextObject2(cPtr, false);
    // The wrapper is created before this check, so when native code recorded an error the method
    // throws and the wrapper is simply dropped.
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetText() {
    return GraphicsModulePINVOKE.TextObject_GetText(swigCPtr);
  }

  public void SetText(string text) {
    GraphicsModulePINVOKE.TextObject_SetText(swigCPtr, text);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned TextState2 is marked as owning its native pointer, unlike the object wrappers
  /// this class hands out; page is passed by pointer, so null arrives as zero.
  /// </summary>
  public TextState2 GetTextState(evviria.pdf.PdfPage page) {
    TextState2 ret = new TextState2(GraphicsModulePINVOKE.TextObject_GetTextState(swigCPtr, evviria.pdf.PdfPage.getCPtr(page)), true);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// is_italic and weight travel to native code as separate arguments rather than inside
  /// text_state; a null page or text_state reaches native code as a zero pointer.
  /// </summary>
  public void SetTextState(evviria.pdf.PdfPage page, TextState2 text_state, bool is_italic, int weight) {
    GraphicsModulePINVOKE.TextObject_SetTextState(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), TextState2.getCPtr(text_state), is_italic, weight);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Release() {
    GraphicsModulePINVOKE.GraphicsObject_Release(swigCPtr);
  }

  /// <summary>
  /// Declared with new, so it hides Object.GetType only through a TextObject2 reference; a call
  /// through an object-typed reference still returns the CLR type. The int cast does not validate,
  /// so an unlisted value comes back as an undefined GraphicsObjectType.
  /// </summary>
  public new GraphicsObjectType GetType() {
    return (GraphicsObjectType)GraphicsModulePINVOKE.GraphicsObject_GetType(swigCPtr);
  }

  /// <summary>
  /// Each call builds a fresh Rect wrapper that owns the native pointer it was given.
  /// </summary>
  public evviria.common.fxcrt.Rect GetRect() {
    return new evviria.common.fxcrt.Rect(GraphicsModulePINVOKE.GraphicsObject_GetRect(swigCPtr), true);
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

  /// <summary>
  /// Returns an owning Matrix2D2 wrapper, like GetRect, but checks for a pending native exception
  /// before returning it.
  /// </summary>
  public evviria.common.fxcrt.Matrix2D2 GetMatrix() {
    evviria.common.fxcrt.Matrix2D2 ret = new evviria.common.fxcrt.Matrix2D2(GraphicsModulePINVOKE.GraphicsObject_GetMatrix(swigCPtr), true);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMatrix(evviria.common.fxcrt.Matrix2D2 matrix) {
    GraphicsModulePINVOKE.GraphicsObject_SetMatrix(swigCPtr, evviria.common.fxcrt.Matrix2D2.getCPtr(matrix));
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// need_transform_clippath is forwarded unchanged, and the bool result comes straight from native
  /// code unless an error was recorded, in which case the method throws.
  /// </summary>
  public bool Transform(evviria.common.fxcrt.Matrix2D2 matrix, bool need_transform_clippath) {
    bool ret = GraphicsModulePINVOKE.GraphicsObject_Transform(swigCPtr, evviria.common.fxcrt.Matrix2D2.getCPtr(matrix), need_transform_clippath);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The clone comes back as a general GraphicsObject2 without ownership, so disposing it does not
  /// delete the native clone.
  /// </summary>
  public GraphicsObject2 Clone() {
    IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_Clone(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new GraphicsObject2(cPtr, false);
  }

  public evviria.common.GraphState2 GetGraphState() {
    return new evviria.common.GraphState2(GraphicsModulePINVOKE.GraphicsObject_GetGraphState(swigCPtr), true);
  }

  public void SetGraphState(evviria.common.GraphState2 graph_state) {
    GraphicsModulePINVOKE.GraphicsObject_SetGraphState(swigCPtr, evviria.common.GraphState2.getCPtr(graph_state));
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The cast to BlendMode happens only after the exception check; C# enum casts do not validate,
  /// so an unknown value passes through as an undefined member.
  /// </summary>
  public BlendMode GetBlendMode() {
    int ret = GraphicsModulePINVOKE.GraphicsObject_GetBlendMode(swigCPtr);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return (BlendMode)ret;
  }

  public void SetBlendMode(BlendMode blend_mode) {
    GraphicsModulePINVOKE.GraphicsObject_SetBlendMode(swigCPtr, (int)blend_mode);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetClipPathCount() {
    return GraphicsModulePINVOKE.GraphicsObject_GetClipPathCount(swigCPtr);
  }

  /// <summary>
  /// index is not checked here; it goes straight to native code, and any error recorded there is
  /// thrown after the call.
  /// </summary>
  public evviria.common.Path2 GetClipPath(int index) {
    evviria.common.Path2 ret = new evviria.common.Path2(GraphicsModulePINVOKE.GraphicsObject_GetClipPath(swigCPtr, index), true);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.common.FillMode GetClipPathFillMode(int index) {
    int ret = GraphicsModulePINVOKE.GraphicsObject_GetClipPathFillMode(swigCPtr, index);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return (evviria.common.FillMode)ret;
  }

  public bool AddClipPath(evviria.common.Path2 path, evviria.common.FillMode fill_mode) {
    bool ret = GraphicsModulePINVOKE.GraphicsObject_AddClipPath(swigCPtr, evviria.common.Path2.getCPtr(path), (int)fill_mode);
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

  /// <summary>
  /// Clip text objects come back as non-owning TextObject2 wrappers, and a zero pointer yields
  /// null.
  /// </summary>
  public TextObject2 GetClipTextObject(int index) {
    IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetClipTextObject(swigCPtr, index);
    TextObject2 ret = (cPtr == IntPtr.Zero) ? null : new TextObject2(cPtr, false);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the raw pointer of textobject is passed, so a null or already disposed wrapper reaches
  /// native code as zero.
  /// </summary>
  public bool AddClipTextObject(TextObject2 textobject) {
    bool ret = GraphicsModulePINVOKE.GraphicsObject_AddClipTextObject(swigCPtr, TextObject2.getCPtr(textobject));
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveClipTextObject(int index) {
    bool ret = GraphicsModulePINVOKE.GraphicsObject_RemoveClipTextObject(swigCPtr, index);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.common.fxcrt.Rect GetClipRect() {
    return new evviria.common.fxcrt.Rect(GraphicsModulePINVOKE.GraphicsObject_GetClipRect(swigCPtr), true);
  }

  public void SetClipRect(evviria.common.fxcrt.Rect clip_rect) {
    GraphicsModulePINVOKE.GraphicsObject_SetClipRect(swigCPtr, evviria.common.fxcrt.Rect.getCPtr(clip_rect));
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool ClearClips() {
    return GraphicsModulePINVOKE.GraphicsObject_ClearClips(swigCPtr);
  }

  public MarkedContent2 GetMarkedContent() {
    IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetMarkedContent(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new MarkedContent2(cPtr, false);
  }

  public evviria.pdf.layer.LayerNodeArray2 GetLayers(evviria.pdf.layer.LayerTree2 layer_tree) {
    evviria.pdf.layer.LayerNodeArray2 ret = new evviria.pdf.layer.LayerNodeArray2(GraphicsModulePINVOKE.GraphicsObject_GetLayers(swigCPtr, evviria.pdf.layer.LayerTree2.getCPtr(layer_tree)), true);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This and each typed accessor below follow the same pattern: native code returns a pointer,
  /// zero becomes null, and the wrapper never owns the object.
  /// </summary>
  public TextObject2 GetTextObject() {
    IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetTextObject(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new TextObject2(cPtr, false);
  }

  public FormXObject2 GetFormXObject() {
    IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetFormXObject(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new FormXObject2(cPtr, false);
  }

  public ImageObject2 GetImageObject() {
    IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetImageObject(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new ImageObject2(cPtr, false);
  }

  public PathObject2 GetPathObject() {
    IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetPathObject(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new PathObject2(cPtr, false);
  }

  public ShadingObject2 GetShadingObject() {
    IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetShadingObject(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new ShadingObject2(cPtr, false);
  }
}

}
