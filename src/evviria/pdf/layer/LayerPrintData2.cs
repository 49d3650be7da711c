/*
 * Holds a layer's print-usage record as a native object made of a subtype string and a LayerState,
 * each readable and writable through properties that call LayerModulePINVOKE directly. Instances
 * are either built here or returned by LayerNode2.GetPrintUsage, and they are applied through
 * LayerNode2.SetPrintUsage.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.Foundation.Metadata;

namespace evviria.pdf.layer {
[MarshalingBehavior(MarshalingType.Agile)]
[Threading(ThreadingModel.Both)]
[VersionAttribute(0x01000000)]
[ActivatableAttribute(0x01000000)]
[ActivatableAttribute(typeof(ILayerPrintDataFactory), 0x01000000)]
internal sealed partial class LayerPrintData2 : global::System.IDisposable, ILayerPrintDataClass {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal LayerPrintData2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(LayerPrintData2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~LayerPrintData2() {
    Dispose();
  }

  /// <summary>
  /// Builds the record from both values at once; print_state is sent as its int value.
  /// </summary>
  public LayerPrintData2(string subtype, LayerState print_state) : this(LayerModulePINVOKE.new_LayerPrintData__SWIG_0(subtype, (int)print_state), true) {
  }

  public LayerPrintData2() : this(LayerModulePINVOKE.new_LayerPrintData__SWIG_1(), true) {
  }

  public LayerPrintData2(LayerPrintData2 data) : this(LayerModulePINVOKE.new_LayerPrintData__SWIG_2(LayerPrintData2.getCPtr(data)), true) {
    if (LayerModulePINVOKE.SWIGPendingException.Pending) throw LayerModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets both fields in one native call; neither Set nor the property accessors check for a
  /// pending native exception.
  /// </summary>
  public void Set(string subtype, LayerState print_state) {
    LayerModulePINVOKE.LayerPrintData_Set(swigCPtr, subtype, (int)print_state);
  }

  public string subtype {
    set {
      LayerModulePINVOKE.LayerPrintData_subtype_set(swigCPtr, value);
    }
    get {
      string ret = LayerModulePINVOKE.LayerPrintData_subtype_get(swigCPtr);
      return ret;
    }
  }

  /// <summary>
  /// The getter casts the native int to LayerState without a range check, so an unknown value comes
  /// back as that number.
  /// </summary>
  public LayerState print_state {
    set {
      LayerModulePINVOKE.LayerPrintData_print_state_set(swigCPtr, (int)value);
    }
    get {
      LayerState ret = (LayerState)LayerModulePINVOKE.LayerPrintData_print_state_get(swigCPtr);
      return ret;
    }
  }

}

}
