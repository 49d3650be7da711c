/*
 * Wraps a native array of form fields behind the pointer in swigCPtr, and forwards every operation
 * as a P/Invoke call on that pointer. Elements go in as FormField wrappers whose pointers are
 * passed through, and come out as new FormField wrappers.
 */
namespace evviria.pdf.interform {
internal sealed partial class FieldArray2 : System.IDisposable, IFieldArrayClass {
  /// <summary>
  /// Native array pointer that every member passes to InterFormModulePINVOKE; getCPtr hands it to
  /// other wrappers.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Ownership flag taken from the constructor; both public constructors set it to true because
  /// each creates its native array through a new_FieldArray call.
  /// </summary>
  private bool swigCMemOwn;

  internal FieldArray2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Returns IntPtr.Zero for a null wrapper, so a null argument reaches native code as a null
  /// pointer instead of throwing here.
  /// </summary>
  internal static global::System.IntPtr getCPtr(FieldArray2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose from the finalizer when the wrapper is collected without an explicit Dispose
  /// call.
  /// </summary>
  ~FieldArray2() {
    Dispose();
  }

  public FieldArray2() : this(InterFormModulePINVOKE.new_FieldArray__SWIG_0(), true) {
  }

  public FieldArray2(FieldArray2 other) : this(InterFormModulePINVOKE.new_FieldArray__SWIG_1(FieldArray2.getCPtr(other)), true) {
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetSize() {
    uint ret = InterFormModulePINVOKE.FieldArray_GetSize(swigCPtr);
    return ret;
  }

  public FormField GetAt(uint index) {
    // Each call wraps the returned pointer in a fresh FormField marked as owner, so two calls with
    // the same index give two separate wrapper objects.
    FormField ret = new FormField(InterFormModulePINVOKE.FieldArray_GetAt(swigCPtr, index), true);
    return ret;
  }

  public void Add(FormField element) {
    InterFormModulePINVOKE.FieldArray_Add(swigCPtr, FormField.getCPtr(element));
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(uint index) {
    InterFormModulePINVOKE.FieldArray_RemoveAt(swigCPtr, index);
  }

  public void InsertAt(uint index, FormField element) {
    InterFormModulePINVOKE.FieldArray_InsertAt(swigCPtr, index, FormField.getCPtr(element));
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAll() {
    InterFormModulePINVOKE.FieldArray_RemoveAll(swigCPtr);
  }

}
}
