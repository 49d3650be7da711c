/*
 * Wraps a native choice-option array with creation, copying, a size query and element removal.
 * Ownership of the native array follows the flag given at construction, and Dispose deletes the
 * array only when this wrapper owns it.
 */
namespace evviria.pdf.interform {

using System;
using System.Runtime.InteropServices;

internal sealed partial class OptionArray : global::System.IDisposable, IChoiceOptionArrayClass {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal OptionArray(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(OptionArray obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~OptionArray() {
    Dispose();
  }

  public OptionArray() : this(InterFormModulePINVOKE.new_ChoiceOptionArray__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy constructor. A null source reaches native code as IntPtr.Zero, and any native error is
  /// rethrown after the call.
  /// </summary>
  public OptionArray(OptionArray other) : this(InterFormModulePINVOKE.new_ChoiceOptionArray__SWIG_1(OptionArray.getCPtr(other)), true) {
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetSize() {
    uint ret = InterFormModulePINVOKE.ChoiceOptionArray_GetSize(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The index is unsigned, so a negative value cannot be passed. Native errors are rethrown here,
  /// while GetSize and RemoveAll make no such check.
  /// </summary>
  public void RemoveAt(uint index) {
    InterFormModulePINVOKE.ChoiceOptionArray_RemoveAt(swigCPtr, index);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAll() {
    InterFormModulePINVOKE.ChoiceOptionArray_RemoveAll(swigCPtr);
  }

  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          InterFormModulePINVOKE.delete_ChoiceOptionArray(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

}

}
