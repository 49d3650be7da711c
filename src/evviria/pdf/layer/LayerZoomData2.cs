/*
 * Holds a layer's zoom range as a native object with a minimum and a maximum factor, each exposed
 * as a float property backed by LayerModulePINVOKE calls. Values are either built here or returned
 * by LayerNode2.GetZoomUsage, and they are applied with LayerNode2.SetZoomUsage.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.Foundation.Metadata;

namespace evviria.pdf.layer {
[MarshalingBehavior(MarshalingType.Agile)]
[Threading(ThreadingModel.Both)]
[VersionAttribute(0x01000000)]
[ActivatableAttribute(0x01000000)]
[ActivatableAttribute(typeof(ILayerZoomDataFactory), 0x01000000)]
internal sealed partial class LayerZoomData2 : global::System.IDisposable, ILayerZoomDataClass {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal LayerZoomData2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(LayerZoomData2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~LayerZoomData2() {
    Dispose();
  }

  public LayerZoomData2() : this(LayerModulePINVOKE.new_LayerZoomData__SWIG_0(), true) {
  }

  /// <summary>
  /// Both factors go straight to native code; the managed side does not check that min_factor is
  /// below max_factor.
  /// </summary>
  public LayerZoomData2(float min_factor, float max_factor) : this(LayerModulePINVOKE.new_LayerZoomData__SWIG_1(min_factor, max_factor), true) {
  }

  /// <summary>
  /// Copies from data's native object; a null data is sent as IntPtr.Zero.
  /// </summary>
  public LayerZoomData2(LayerZoomData2 data) : this(LayerModulePINVOKE.new_LayerZoomData__SWIG_2(LayerZoomData2.getCPtr(data)), true) {
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Updates both factors in one native call, whereas the properties set them one at a time; none
  /// of these check for a pending native exception.
  /// </summary>
  public void Set(float min_factor, float max_factor) {
    LayerModulePINVOKE.LayerZoomData_Set(swigCPtr, min_factor, max_factor);
  }

  public float min_factor {
    set {
      LayerModulePINVOKE.LayerZoomData_min_factor_set(swigCPtr, value);
    }
    get {
      float ret = LayerModulePINVOKE.LayerZoomData_min_factor_get(swigCPtr);
      return ret;
    }
  }

  public float max_factor {
    set {
      LayerModulePINVOKE.LayerZoomData_max_factor_set(swigCPtr, value);
    }
    get {
      float ret = LayerModulePINVOKE.LayerZoomData_max_factor_get(swigCPtr);
      return ret;
    }
  }

}

}
