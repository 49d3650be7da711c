/*
 * Holds a native record of payload file details: version, crypto filter, file name, file size and
 * description. Each field is accessed individually through PDFModulePINVOKE on the handle
 * swigCPtr. Instances come from a default constructor, a constructor taking all five values, or a
 * copy of another PayloadData's native object, and each is owned by the new wrapper. Set replaces
 * all five fields in one call, while the put_ and get_ pairs read and write single fields.
 */
using System;
using System.Runtime.InteropServices;

namespace evviria.pdf {

[System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.Version(16777216)]
[global::Windows.Foundation.Metadata.Activatable(16777216)]
[global::Windows.Foundation.Metadata.Activatable(typeof(IPayLoadDataFactory), 16777216)]
internal sealed partial class PayloadData : IDisposable, IPayLoadDataClass {
  /// <summary>
  /// Handle used by every accessor; no field values are cached on the managed side.
  /// </summary>
  private IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal PayloadData(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }
  /// <summary>
  /// Returns IntPtr.Zero for a null wrapper, so the copy constructor sends a zero handle rather
  /// than throwing.
  /// </summary>
  internal static IntPtr getCPtr(PayloadData obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer calls Dispose so the wrapper's cleanup runs even without an explicit dispose.
  /// </summary>
  ~PayloadData() {
    Dispose();
  }
  public PayloadData() : this(PDFModulePINVOKE.new_PayLoadData__SWIG_0(), true) {
  }

  /// <summary>
  /// Arguments go to native code in the same order they are declared, and the new object is marked
  /// as owned.
  /// </summary>
  public PayloadData([In]float version, [In]string crypto_filter, [In]string file_name, [In]long file_size, [In]string description) : this(PDFModulePINVOKE.new_PayLoadData__SWIG_1(version, crypto_filter, file_name, file_size, description), true) {
  }

  /// <summary>
  /// Copies another wrapper's native record; a null payload_data is sent as IntPtr.Zero, and any
  /// recorded exception is rethrown.
  /// </summary>
  public PayloadData([In]PayloadData payload_data) : this(PDFModulePINVOKE.new_PayLoadData__SWIG_2(PayloadData.getCPtr(payload_data)), true) {
  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Arguments keep the constructor's order: version, crypto_filter, file_name, file_size,
  /// description.
  /// </summary>
  public void Set(float version, string crypto_filter, string file_name, long file_size, string description) {
    PDFModulePINVOKE.PayLoadData_Set(swigCPtr, version, crypto_filter, file_name, file_size, description);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public void put_version(float value) {
    PDFModulePINVOKE.PayLoadData_version_set(swigCPtr, value);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public float get_version() {
    return PDFModulePINVOKE.PayLoadData_version_get(swigCPtr);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public void put_crypto_filter(string value) {
    PDFModulePINVOKE.PayLoadData_crypto_filter_set(swigCPtr, value);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public string get_crypto_filter() {
    // Each read goes to native code, so a value written through put_crypto_filter or Set is seen
    // on the next call.
    string ret = PDFModulePINVOKE.PayLoadData_crypto_filter_get(swigCPtr);
    return ret;
  }

  [System.Runtime.CompilerServices.SpecialName]
  public void put_file_name(string value) {
    PDFModulePINVOKE.PayLoadData_file_name_set(swigCPtr, value);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public string get_file_name() {
    string ret = PDFModulePINVOKE.PayLoadData_file_name_get(swigCPtr);
    return ret;
  }

  [System.Runtime.CompilerServices.SpecialName]
  public void put_file_size(long value) {
    // file_size travels as a long, the same type used by the constructor and Set.
    PDFModulePINVOKE.PayLoadData_file_size_set(swigCPtr, value);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public long get_file_size() {
    return PDFModulePINVOKE.PayLoadData_file_size_get(swigCPtr);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public void put_description(string value) {
    PDFModulePINVOKE.PayLoadData_description_set(swigCPtr, value);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public string get_description() {
    string ret = PDFModulePINVOKE.PayLoadData_description_get(swigCPtr);
    return ret;
  }
    
}

}
