namespace evviria.pdf.layer {
  using Windows.Foundation.Metadata;
  using System;

[Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)] [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)] [Windows.Foundation.Metadata.Version(16777216u)]
[Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.layer.ILayerContextFactory), 16777216u)]
internal sealed partial class LayerContext2 :
    System.IDisposable
    , global::evviria.pdf.layer.ILayerContextClass
{
  #region Begin SWIG Added Internal Methods
  /// <summary>
  /// Native handle for the layer context. IntPtr.Zero means no object, and getCPtr passes that
  /// through for a null wrapper.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// True when this wrapper created the native context, as both public constructors do. Cleanup of
  /// the native side then belongs to this wrapper.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Stores the handle without checking it. A zero pointer gives a wrapper whose native calls
  /// receive a null handle.
  /// </summary>
  internal LayerContext2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Returns IntPtr.Zero for a null wrapper, so methods taking another context never dereference
  /// null on the managed side.
  /// </summary>
  internal static IntPtr getCPtr(LayerContext2 obj) {
    if (obj != null) {
      return obj.swigCPtr;
    }
    return IntPtr.Zero;
  }

  /// <summary>
  /// Finalization goes through Dispose, so a context that was never disposed still takes the same
  /// cleanup path.
  /// </summary>
  ~LayerContext2() {
    Dispose();
  }
  #endregion

  #region ctor
  /// <summary>
  /// Constructs a <see cref="LayerContext2"/>. </summary>
  /// <param name="document">[in] A valid document object. </param>
  /// <param name="usage_type">[in] A usage type value. </param>
  public LayerContext2(
      global::evviria.pdf.PdfDocument document,
      global::evviria.pdf.layer.LayerUsageKind usage_type)
      : this(LayerModulePINVOKE.new_LayerContext__SWIG_0(global::evviria.pdf.PdfDocument.getCPtr(document), (int)usage_type), true) {
    // The native constructor reports failure as a pending exception, not a return value. The check
    // has to follow the native call, so it runs after this(...) has already stored the handle.
    if (LayerModulePINVOKE.SWIGPendingException.Pending) {
      throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Constructs a <see cref="LayerContext2"/> from another layer context. </summary>
  /// <param name="other">[in] Another layer context. </param>
  public LayerContext2(LayerContext2 other)
      : this(LayerModulePINVOKE.new_LayerContext__SWIG_1(getCPtr(other)), true) {
    if (LayerModulePINVOKE.SWIGPendingException.Pending) {
      throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
  #endregion

  #region Methods
  /// <summary>Check whether the layer context is empty.</summary>
  /// <returns>If the layer context is empty, return <c>true</c>; otherwise return <c>false</c>.</returns>
  public bool IsEmpty() {
    return LayerModulePINVOKE.LayerContext_IsEmpty(swigCPtr);
  }

  /// <summary>Get the document that associated with this layer context.</summary>
  /// <returns>The document that associated with this layer context.</returns>
  public global::evviria.pdf.PdfDocument GetDocument() {
    // The document wrapper owns the returned handle (true), whatever this context's own ownership
    // is.
    global::evviria.pdf.PdfDocument ret = new global::evviria.pdf.PdfDocument(LayerModulePINVOKE.LayerContext_GetDocument(swigCPtr), true);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) {
      throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>Get the usage type for this layer context.</summary>
  public global::evviria.pdf.layer.LayerUsageKind GetUsageType() {
    // The cast to LayerUsageKind does no range check. An int that matches no member comes back as
    // an unnamed enum value.
    int retVal = LayerModulePINVOKE.LayerContext_GetUsageType(swigCPtr);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) {
      throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return (global::evviria.pdf.layer.LayerUsageKind)retVal;
  }

  /// <summary>Reset all layer states.</summary>
  /// <returns>If success, return <c>true</c>; otherwise return <c>false</c>.</returns>
  public bool Reset() {
    bool retVal = LayerModulePINVOKE.LayerContext_Reset(swigCPtr);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) {
      throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return retVal;
  }

  /// <summary>Copy states from source layer context to this layer context.</summary>
  /// <param name="source_context">[in] The source layer context.</param>
  /// <returns>If success, return <c>true</c>; otherwise return <c>false</c>.</returns>
  public bool CopyStates(LayerContext2 source_context) {
    // A null source_context is passed as a zero pointer, and the native result decides what is
    // returned.
    bool retVal = LayerModulePINVOKE.LayerContext_CopyStates(swigCPtr, getCPtr(source_context));
    if (LayerModulePINVOKE.SWIGPendingException.Pending) {
      throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return retVal;
  }

  /// <summary>Merge states from another source layer context to this layer context.</summary>
  /// <param name="source_context">[in] The source layer context.</param>
  /// <returns>If success, return <c>true</c>; otherwise return <c>false</c>.</returns>
  public bool MergeStates(LayerContext2 source_context) {
    bool retVal = LayerModulePINVOKE.LayerContext_MergeStates(swigCPtr, getCPtr(source_context));
    if (LayerModulePINVOKE.SWIGPendingException.Pending) {
      throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return retVal;
  }

  /// <summary>Check whether the specified layer is visible in layer context.</summary>
  /// <param name="layer">[in] The layer object.</param>
  /// <returns>If visible, return <c>true</c>; otherwise return <c>false</c>.</returns>
  public bool IsVisible(global::evviria.pdf.layer.LayerNode2 layer) {
    bool retVal = LayerModulePINVOKE.LayerContext_IsVisible(swigCPtr, global::evviria.pdf.layer.LayerNode2.getCPtr(layer));
    if (LayerModulePINVOKE.SWIGPendingException.Pending) {
      throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return retVal;
  }

  /// <summary>Set the visibility of the specified layer in layer context.</summary>
  /// <param name="layer">[in] The specified layer.</param>
  /// <param name="is_visible">[in] New visibility .</param>
  /// <returns>If success, return <c>true</c>; otherwise return <c>false</c>.</returns>
  public bool SetVisible(global::evviria.pdf.layer.LayerNode2 layer, bool is_visible) {
    // A null layer reaches the native side as a zero pointer, the same as in IsVisible.
    bool retVal = LayerModulePINVOKE.LayerContext_SetVisible(swigCPtr, global::evviria.pdf.layer.LayerNode2.getCPtr(layer), is_visible);
    if (LayerModulePINVOKE.SWIGPendingException.Pending) {
      throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return retVal;
  }
  #endregion

}
}
