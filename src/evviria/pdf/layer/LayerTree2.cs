/*
 * Wraps a native layer tree built from a PdfDocument and serves as the entry point to it.
 * GetRootNode returns a LayerNode2 from which the hierarchy can be walked and edited, and
 * SetBaseState sends a LayerState for the whole tree. GetDict and GetOCGs expose the underlying
 * PDF objects as non-owning wrappers.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.Foundation.Metadata;

namespace evviria.pdf.layer {
[MarshalingBehavior(MarshalingType.Agile)]
[Threading(ThreadingModel.Both)]
[VersionAttribute(0x01000000)]
[ActivatableAttribute(typeof(ILayerTreeFactory), 0x01000000)]
internal sealed partial class LayerTree2 : global::System.IDisposable, ILayerTreeClass {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal LayerTree2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(LayerTree2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~LayerTree2() {
    Dispose();
  }

  /// <summary>
  /// The document is passed only by its native pointer, and a null document becomes IntPtr.Zero; a
  /// native error is thrown after the chained constructor has already stored the pointer.
  /// </summary>
  public LayerTree2(evviria.pdf.PdfDocument document) : this(LayerModulePINVOKE.new_LayerTree__SWIG_0(evviria.pdf.PdfDocument.getCPtr(document)), true) {
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    bool ret = LayerModulePINVOKE.LayerTree_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// state is sent as an int, and the native bool result is returned.
  /// </summary>
  public bool SetBaseState(LayerState state) {
    bool ret = LayerModulePINVOKE.LayerTree_SetBaseState(swigCPtr, (int)state);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new owning LayerNode2 for the root, so repeated calls yield separate
  /// wrappers.
  /// </summary>
  public LayerNode2 GetRootNode() {
    LayerNode2 ret = new LayerNode2(LayerModulePINVOKE.LayerTree_GetRootNode(swigCPtr), true);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer becomes null; otherwise the PdfDictionary is created with ownership
  /// false, so this wrapper does not claim the native object. GetOCGs follows the same rule for its
  /// PdfArray.
  /// </summary>
  public evviria.pdf.objects.PdfDictionary GetDict() {
    global::System.IntPtr cPtr = LayerModulePINVOKE.LayerTree_GetDict(swigCPtr);
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.objects.PdfArray GetOCGs() {
    global::System.IntPtr cPtr = LayerModulePINVOKE.LayerTree_GetOCGs(swigCPtr);
    evviria.pdf.objects.PdfArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfArray(cPtr, false);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
