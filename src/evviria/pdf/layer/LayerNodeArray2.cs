/*
 * Wraps a native array of layer nodes: LayerNodeArray2 holds the array's address in swigCPtr and
 * forwards size, read, add, insert and remove calls to LayerModulePINVOKE. Elements go in and come
 * out as LayerNode2 wrappers and are converted with LayerNode2.getCPtr on the way in.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.Foundation.Metadata;

namespace evviria.pdf.layer {
[MarshalingBehavior(MarshalingType.Agile)]
[Threading(ThreadingModel.Both)]
[VersionAttribute(0x01000000)]
[ActivatableAttribute(0x01000000)]
[ActivatableAttribute(typeof(ILayerNodeArrayFactory), 0x01000000)]
internal sealed partial class LayerNodeArray2 : global::System.IDisposable, ILayerNodeArrayClass {
  /// <summary>
  /// Address of the native array; getCPtr returns it, or IntPtr.Zero for a null wrapper.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal LayerNodeArray2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(LayerNodeArray2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~LayerNodeArray2() {
    Dispose();
  }

  /// <summary>
  /// Creates an empty native array and marks this wrapper as its owner.
  /// </summary>
  public LayerNodeArray2() : this(LayerModulePINVOKE.new_LayerNodeArray__SWIG_0(), true) {
  }

  public LayerNodeArray2(LayerNodeArray2 other) : this(LayerModulePINVOKE.new_LayerNodeArray__SWIG_1(LayerNodeArray2.getCPtr(other)), true) {
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetSize() {
    uint ret = LayerModulePINVOKE.LayerNodeArray_GetSize(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The index is unsigned and is not checked here; each call builds a new owning LayerNode2, and
  /// no pending-exception check follows.
  /// </summary>
  public LayerNode2 GetAt(uint index) {
    LayerNode2 ret = new LayerNode2(LayerModulePINVOKE.LayerNodeArray_GetAt(swigCPtr, index), true);
    return ret;
  }

  public void Add(LayerNode2 element) {
    LayerModulePINVOKE.LayerNodeArray_Add(swigCPtr, LayerNode2.getCPtr(element));
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(uint index) {
    LayerModulePINVOKE.LayerNodeArray_RemoveAt(swigCPtr, index);
  }

  /// <summary>
  /// A null element is sent as IntPtr.Zero; Add works the same way but leaves the position to
  /// native code.
  /// </summary>
  public void InsertAt(uint index, LayerNode2 element) {
    LayerModulePINVOKE.LayerNodeArray_InsertAt(swigCPtr, index, LayerNode2.getCPtr(element));
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAll() {
    LayerModulePINVOKE.LayerNodeArray_RemoveAll(swigCPtr);
  }

}

}
