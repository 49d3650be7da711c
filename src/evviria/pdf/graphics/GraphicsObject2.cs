/*
 * Wraps a native graphics object handle and forwards each operation to a matching
 * GraphicsModulePINVOKE function, always passing swigCPtr first. Values cross the boundary as
 * plain numbers, as enums cast to and from int, or as pointers taken from other wrappers through
 * their getCPtr. Every setter and every index-taking clip method reads the pending-exception
 * holder right after the native call and throws what it holds, so native errors surface before the
 * method returns. Rect, Matrix2D2, GraphState2, Path2 and layer-array results are always wrapped,
 * while getters for related objects return null on a zero pointer.
 */
namespace evviria.pdf.graphics {
  internal sealed partial class GraphicsObject2 : global::System.IDisposable, IGraphicsObject {
    /// <summary>
    /// Native handle of the wrapped object; every method passes it as the first argument, and
    /// getCPtr hands it out when this object is an argument to another native call.
    /// </summary>
    private global::System.IntPtr swigCPtr;
    /// <summary>
    /// Holds the cMemoryOwn flag passed to the constructor.
    /// </summary>
    private bool swigCMemOwn;

    /// <summary>
    /// Forwards to the native release function with no pending-exception check; swigCPtr is not
    /// cleared here, so later calls on this wrapper still pass the same pointer.
    /// </summary>
    public void Release() {
      GraphicsModulePINVOKE.GraphicsObject_Release(swigCPtr);
    }

    /// <summary>
    /// Hides object.GetType: through a GraphicsObject2 reference this returns the native type code
    /// cast to GraphicsObjectType, but through an object reference the runtime System.Type comes
    /// back. The cast does not validate, so an int with no matching member is returned as that raw
    /// number.
    /// </summary>
    public GraphicsObjectType GetType() {
      GraphicsObjectType ret = (GraphicsObjectType)GraphicsModulePINVOKE.GraphicsObject_GetType(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Wraps the native result with true as the ownership flag and no zero-pointer test, unlike the
    /// object getters below, which pass false and return null on zero.
    /// </summary>
    public global::evviria.common.fxcrt.Rect GetRect() {
      global::evviria.common.fxcrt.Rect ret = new global::evviria.common.fxcrt.Rect(GraphicsModulePINVOKE.GraphicsObject_GetRect(swigCPtr), true);
      return ret;
    }

    public bool HasTransparency() {
      bool ret = GraphicsModulePINVOKE.GraphicsObject_HasTransparency(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Colors travel as raw uint values in both directions; no conversion or packing happens on
    /// this side.
    /// </summary>
    public uint GetStrokeColor() {
      uint ret = GraphicsModulePINVOKE.GraphicsObject_GetStrokeColor(swigCPtr);
      return ret;
    }

    public uint GetFillColor() {
      uint ret = GraphicsModulePINVOKE.GraphicsObject_GetFillColor(swigCPtr);
      return ret;
    }

    public void SetStrokeColor(uint color) {
      GraphicsModulePINVOKE.GraphicsObject_SetStrokeColor(swigCPtr, color);
    // Checked only after the native call returns, so an error raised natively during the set is
    // thrown here instead of being lost.
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetFillColor(uint color) {
      GraphicsModulePINVOKE.GraphicsObject_SetFillColor(swigCPtr, color);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The float is forwarded as given with no range check on this side; any native objection
    /// arrives through the pending-exception check.
    /// </summary>
    public void SetFillOpacity(float opacity) {
      GraphicsModulePINVOKE.GraphicsObject_SetFillOpacity(swigCPtr, opacity);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetStrokeOpacity(float opacity) {
      GraphicsModulePINVOKE.GraphicsObject_SetStrokeOpacity(swigCPtr, opacity);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public float GetFillOpacity() {
      float ret = GraphicsModulePINVOKE.GraphicsObject_GetFillOpacity(swigCPtr);
      // The check runs before returning, so a failed native read throws instead of handing back
      // ret.
      if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public float GetStrokeOpacity() {
      float ret = GraphicsModulePINVOKE.GraphicsObject_GetStrokeOpacity(swigCPtr);
      if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public global::evviria.common.fxcrt.Matrix2D2 GetMatrix() {
      // The Matrix2D2 wrapper is built before the pending check; if an exception is pending, that
      // wrapper is dropped and the exception thrown.
      global::evviria.common.fxcrt.Matrix2D2 ret = new global::evviria.common.fxcrt.Matrix2D2(GraphicsModulePINVOKE.GraphicsObject_GetMatrix(swigCPtr), true);
      if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetMatrix(global::evviria.common.fxcrt.Matrix2D2 matrix) {
      // getCPtr maps a null matrix to IntPtr.Zero, so null reaches native code as a zero pointer
      // rather than raising a managed exception here.
      GraphicsModulePINVOKE.GraphicsObject_SetMatrix(swigCPtr, global::evviria.common.fxcrt.Matrix2D2.getCPtr(matrix));
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// need_transform_clippath and the bool result pass through unchanged; the matrix goes in by
    /// handle, null as zero.
    /// </summary>
    public bool Transform(global::evviria.common.fxcrt.Matrix2D2 matrix, bool need_transform_clippath) {
      bool ret = GraphicsModulePINVOKE.GraphicsObject_Transform(swigCPtr, global::evviria.common.fxcrt.Matrix2D2.getCPtr(matrix), need_transform_clippath);
      if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The copy is wrapped with false as the ownership flag, like the getters that return related
    /// objects, and a zero pointer yields null.
    /// </summary>
    public GraphicsObject2 Clone() {
      global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_Clone(swigCPtr);
      GraphicsObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new GraphicsObject2(cPtr, false);
      return ret;
    }

    public global::evviria.common.GraphState2 GetGraphState() {
      // Always wrapped with true as the ownership flag, with no pending check; SetGraphState below
      // sends the argument by handle.
      global::evviria.common.GraphState2 ret = new global::evviria.common.GraphState2(GraphicsModulePINVOKE.GraphicsObject_GetGraphState(swigCPtr), true);
      return ret;
    }

    public void SetGraphState(global::evviria.common.GraphState2 graph_state) {
      GraphicsModulePINVOKE.GraphicsObject_SetGraphState(swigCPtr, global::evviria.common.GraphState2.getCPtr(graph_state));
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The enum crosses as an int: SetBlendMode casts it out, and this getter casts back without
    /// validation.
    /// </summary>
    public BlendMode GetBlendMode() {
      BlendMode ret = (BlendMode)GraphicsModulePINVOKE.GraphicsObject_GetBlendMode(swigCPtr);
      if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBlendMode(BlendMode blend_mode) {
      GraphicsModulePINVOKE.GraphicsObject_SetBlendMode(swigCPtr, (int)blend_mode);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The count is returned unchecked. The index-taking clip methods below accept any int with no
    /// bounds check here and leave it to native code, whose errors are thrown by the pending check.
    /// </summary>
    public int GetClipPathCount() {
      int ret = GraphicsModulePINVOKE.GraphicsObject_GetClipPathCount(swigCPtr);
      return ret;
    }

    public global::evviria.common.Path2 GetClipPath(int index) {
      global::evviria.common.Path2 ret = new global::evviria.common.Path2(GraphicsModulePINVOKE.GraphicsObject_GetClipPath(swigCPtr, index), true);
      if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public global::evviria.common.FillMode GetClipPathFillMode(int index) {
      global::evviria.common.FillMode ret = (global::evviria.common.FillMode)GraphicsModulePINVOKE.GraphicsObject_GetClipPathFillMode(swigCPtr, index);
      if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool AddClipPath(global::evviria.common.Path2 path, global::evviria.common.FillMode fill_mode) {
      // A null path becomes a zero pointer via getCPtr, and fill_mode is sent as its int value;
      // the bool result is the native one.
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
      int ret = GraphicsModulePINVOKE.GraphicsObject_GetClipTextObjectCount(swigCPtr);
      return ret;
    }

    public TextObject2 GetClipTextObject(int index) {
      global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetClipTextObject(swigCPtr, index);
      // Clip text objects come back as TextObject2 wrappers built with false, or as null for a
      // zero pointer; the wrapper exists before the pending check runs.
      TextObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new TextObject2(cPtr, false);
      if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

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

    /// <summary>
    /// Clip rect reads are always wrapped and unchecked; SetClipRect sends its argument by handle,
    /// null as zero.
    /// </summary>
    public global::evviria.common.fxcrt.Rect GetClipRect() {
      global::evviria.common.fxcrt.Rect ret = new global::evviria.common.fxcrt.Rect(GraphicsModulePINVOKE.GraphicsObject_GetClipRect(swigCPtr), true);
      return ret;
    }

    public void SetClipRect(global::evviria.common.fxcrt.Rect clip_rect) {
      GraphicsModulePINVOKE.GraphicsObject_SetClipRect(swigCPtr, global::evviria.common.fxcrt.Rect.getCPtr(clip_rect));
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns the native bool with no pending check.
    /// </summary>
    public bool ClearClips() {
      bool ret = GraphicsModulePINVOKE.GraphicsObject_ClearClips(swigCPtr);
      return ret;
    }

    public MarkedContent2 GetMarkedContent() {
      global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetMarkedContent(swigCPtr);
      MarkedContent2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new MarkedContent2(cPtr, false);
      return ret;
    }

    public global::evviria.pdf.layer.LayerNodeArray2 GetLayers(global::evviria.pdf.layer.LayerTree2 layer_tree) {
      // The layer tree goes in by handle, null as a zero pointer, and the resulting array is
      // wrapped with true as its ownership flag.
      global::evviria.pdf.layer.LayerNodeArray2 ret = new global::evviria.pdf.layer.LayerNodeArray2(GraphicsModulePINVOKE.GraphicsObject_GetLayers(swigCPtr, global::evviria.pdf.layer.LayerTree2.getCPtr(layer_tree)), true);
      if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each kind accessor from here down wraps the native result with false as the ownership flag
    /// and returns null for a zero pointer, so callers test for null before use.
    /// </summary>
    public TextObject2 GetTextObject() {
      global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetTextObject(swigCPtr);
      TextObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new TextObject2(cPtr, false);
      return ret;
    }

    public FormXObject2 GetFormXObject() {
      global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetFormXObject(swigCPtr);
      FormXObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new FormXObject2(cPtr, false);
      return ret;
    }

    public ImageObject2 GetImageObject() {
      global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetImageObject(swigCPtr);
      ImageObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new ImageObject2(cPtr, false);
      return ret;
    }

    public PathObject2 GetPathObject() {
      global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetPathObject(swigCPtr);
      PathObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new PathObject2(cPtr, false);
      return ret;
    }

    public ShadingObject2 GetShadingObject() {
      global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObject_GetShadingObject(swigCPtr);
      ShadingObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new ShadingObject2(cPtr, false);
      return ret;
    }

    /// <summary>
    /// Stores the handle and flag without validating either; a zero cPtr is accepted, though the
    /// getters above only call this with a non-zero pointer.
    /// </summary>
    internal GraphicsObject2(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    /// <summary>
    /// Null-tolerant handle access for passing this object into other native calls: null maps to
    /// IntPtr.Zero.
    /// </summary>
    internal static global::System.IntPtr getCPtr(GraphicsObject2 obj) {
      return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
    }
  }

}
