/*
 * Wraps one node of a native layer tree behind a managed handle. Every method forwards to a
 * LayerModulePINVOKE entry point, passing swigCPtr as the node and turning managed arguments into
 * raw pointers through each type's getCPtr, or into ints for enum values. After most calls the
 * code checks LayerModulePINVOKE.SWIGPendingException and rethrows any exception the native side
 * recorded, so a result is only returned when no error is pending. Methods that return nodes,
 * print data, zoom data or graphics-object arrays wrap the native result in a new owning wrapper.
 * This lets a caller walk and edit the tree, starting from the node returned by
 * LayerTree2.GetRootNode.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.Foundation.Metadata;

namespace evviria.pdf.layer {
[MarshalingBehavior(MarshalingType.Agile)]
[Threading(ThreadingModel.Both)]
[VersionAttribute(0x01000000)]
[ActivatableAttribute(typeof(ILayerNodeFactory), 0x01000000)]
internal sealed partial class LayerNode2 : global::System.IDisposable, ILayerNodeClass {
  /// <summary>
  /// Native address of the node this object stands for; every method passes it unchanged as the
  /// first argument, and getCPtr hands it to other wrappers.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Records whether this wrapper was created as the owner of the native node; the constructor only
  /// stores it, and GetChild, AddChild and the copy constructor all pass true.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without any native call; other wrappers, such as
  /// LayerTree2.GetRootNode and LayerNodeArray2.GetAt, use it to wrap their results.
  /// </summary>
  internal LayerNode2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Maps a null wrapper to IntPtr.Zero, so passing null for a node argument, as in MoveTo, hands
  /// the native side a zero pointer instead of throwing here.
  /// </summary>
  internal static global::System.IntPtr getCPtr(LayerNode2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer routes to Dispose, so a wrapper the caller never disposes still reaches Dispose
  /// when the garbage collector finalizes it.
  /// </summary>
  ~LayerNode2() {
    Dispose();
  }

  /// <summary>
  /// Asks the native side to build a new node from other's pointer and owns the result; a null
  /// other reaches native code as IntPtr.Zero, and any recorded error is thrown only after the
  /// chained constructor has run.
  /// </summary>
  public LayerNode2(LayerNode2 other) : this(LayerModulePINVOKE.new_LayerNode(LayerNode2.getCPtr(other)), true) {
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native answer directly; unlike most methods here, no pending-exception check
  /// follows the call.
  /// </summary>
  public bool IsEmpty() {
    bool ret = LayerModulePINVOKE.LayerNode_IsEmpty(swigCPtr);
    return ret;
  }

  public int GetChildrenCount() {
    int ret = LayerModulePINVOKE.LayerNode_GetChildrenCount(swigCPtr);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call wraps the returned native pointer in a new owning LayerNode2, so two calls with the
  /// same index give two separate wrappers; index goes to native code without a managed range
  /// check.
  /// </summary>
  public LayerNode2 GetChild(int index) {
    LayerNode2 ret = new LayerNode2(LayerModulePINVOKE.LayerNode_GetChild(swigCPtr, index), true);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveChild(int index) {
    bool ret = LayerModulePINVOKE.LayerNode_RemoveChild(swigCPtr, index);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Moves this node under parent_layer_node at the given position; the parent is converted with
  /// getCPtr, and the bool returned is the native result.
  /// </summary>
  public bool MoveTo(LayerNode2 parent_layer_node, int index) {
    bool ret = LayerModulePINVOKE.LayerNode_MoveTo(swigCPtr, LayerNode2.getCPtr(parent_layer_node), index);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a child at index with the given name and has_Layer flag and returns it as a new owning
  /// wrapper; the pending-exception check runs after that wrapper is built, so on error the wrapper
  /// is dropped and the exception is thrown.
  /// </summary>
  public LayerNode2 AddChild(int index, string name, bool has_Layer) {
    LayerNode2 ret = new LayerNode2(LayerModulePINVOKE.LayerNode_AddChild(swigCPtr, index, name, has_Layer), true);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name string is marshalled back from native code, with no pending-exception check
  /// afterwards.
  /// </summary>
  public string GetName() {
    string ret = LayerModulePINVOKE.LayerNode_GetName(swigCPtr);
    return ret;
  }

  public bool IsLocked() {
    bool ret = LayerModulePINVOKE.LayerNode_IsLocked(swigCPtr);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasLayer() {
    bool ret = LayerModulePINVOKE.LayerNode_HasLayer(swigCPtr);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasIntent(string intent) {
    bool ret = LayerModulePINVOKE.LayerNode_HasIntent(swigCPtr, intent);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsInPage(evviria.pdf.PdfPage page) {
    bool ret = LayerModulePINVOKE.LayerNode_IsInPage(swigCPtr, evviria.pdf.PdfPage.getCPtr(page));
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast straight to LayerState, so a value with no matching enum member still
  /// comes back as that number.
  /// </summary>
  public LayerState GetViewUsage() {
    LayerState ret = (LayerState)LayerModulePINVOKE.LayerNode_GetViewUsage(swigCPtr);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LayerState GetExportUsage() {
    LayerState ret = (LayerState)LayerModulePINVOKE.LayerNode_GetExportUsage(swigCPtr);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Print usage comes back as a whole LayerPrintData2 object owned by the caller, unlike view and
  /// export usage, which are single LayerState values.
  /// </summary>
  public LayerPrintData2 GetPrintUsage() {
    LayerPrintData2 ret = new LayerPrintData2(LayerModulePINVOKE.LayerNode_GetPrintUsage(swigCPtr), true);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public LayerZoomData2 GetZoomUsage() {
    LayerZoomData2 ret = new LayerZoomData2(LayerModulePINVOKE.LayerNode_GetZoomUsage(swigCPtr), true);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetName(string name) {
    bool ret = LayerModulePINVOKE.LayerNode_SetName(swigCPtr, name);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetDefaultVisible(bool is_visible) {
    bool ret = LayerModulePINVOKE.LayerNode_SetDefaultVisible(swigCPtr, is_visible);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetViewUsage(LayerState state) {
    bool ret = LayerModulePINVOKE.LayerNode_SetViewUsage(swigCPtr, (int)state);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetExportUsage(LayerState state) {
    bool ret = LayerModulePINVOKE.LayerNode_SetExportUsage(swigCPtr, (int)state);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the native pointer of data is passed, and a null data becomes IntPtr.Zero; SetZoomUsage
  /// follows the same pattern with LayerZoomData2.
  /// </summary>
  public bool SetPrintUsage(LayerPrintData2 data) {
    bool ret = LayerModulePINVOKE.LayerNode_SetPrintUsage(swigCPtr, LayerPrintData2.getCPtr(data));
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetZoomUsage(LayerZoomData2 data) {
    bool ret = LayerModulePINVOKE.LayerNode_SetZoomUsage(swigCPtr, LayerZoomData2.getCPtr(data));
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The page is passed by its native pointer, and the result is a new owning GraphicsObjectArray2;
  /// AddGraphicsObject also takes the page, whereas RemoveGraphicsObject takes only the object.
  /// </summary>
  public evviria.pdf.graphics.GraphicsObjectArray2 GetGraphicsObjects(evviria.pdf.PdfPage page) {
    evviria.pdf.graphics.GraphicsObjectArray2 ret = new evviria.pdf.graphics.GraphicsObjectArray2(LayerModulePINVOKE.LayerNode_GetGraphicsObjects(swigCPtr, evviria.pdf.PdfPage.getCPtr(page)), true);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddGraphicsObject(evviria.pdf.PdfPage page, evviria.pdf.graphics.GraphicsObject2 graphicsobject) {
    bool ret = LayerModulePINVOKE.LayerNode_AddGraphicsObject(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.pdf.graphics.GraphicsObject2.getCPtr(graphicsobject));
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveGraphicsObject(evviria.pdf.graphics.GraphicsObject2 graphics_object) {
    bool ret = LayerModulePINVOKE.LayerNode_RemoveGraphicsObject(swigCPtr, evviria.pdf.graphics.GraphicsObject2.getCPtr(graphics_object));
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// usage_type is sent as its int value, and the bool returned is whatever the native call
  /// reports.
  /// </summary>
  public bool RemoveUsage(LayerUsageKind usage_type) {
    bool ret = LayerModulePINVOKE.LayerNode_RemoveUsage(swigCPtr, (int)usage_type);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
