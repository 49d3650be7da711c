/*
 * Wraps a native annotation array behind an IntPtr, in the SWIG style. The public constructors
 * create a native array and mark it as owned by this wrapper. Every array operation forwards
 * swigCPtr to the matching AnnotsModulePINVOKE entry point. Add, InsertAt and the copy constructor
 * check SWIGPendingException after the native call, so a native error reported there surfaces as a
 * managed exception. The finalizer routes through Dispose, so the swigCMemOwn flag governs release
 * on both paths.
 */
namespace evviria.pdf.annots {
using System;
using System.Runtime.InteropServices;

internal sealed partial class AnnotArray2 : global::System.IDisposable, IAnnotArrayClass {
  public AnnotArray2() : this(AnnotsModulePINVOKE.new_AnnotArray__SWIG_0(), true) {
  }

  public AnnotArray2([In] AnnotArray2 other) : this(AnnotsModulePINVOKE.new_AnnotArray__SWIG_1(AnnotArray2.getCPtr(other)), true) {
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetSize() {
    return AnnotsModulePINVOKE.AnnotArray_GetSize(swigCPtr);
  }

  public Annot2 GetAt(uint index) {
    // Wraps the returned pointer with ownership true, so each Annot2 obtained this way has its own
    // native lifetime.
    return new Annot2(AnnotsModulePINVOKE.AnnotArray_GetAt(swigCPtr, index), true);
  }

  public void Add(Annot2 element) {
    AnnotsModulePINVOKE.AnnotArray_Add(swigCPtr, Annot2.getCPtr(element));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(uint index) {
    AnnotsModulePINVOKE.AnnotArray_RemoveAt(swigCPtr, index);
  }

  public void InsertAt(uint index, Annot2 element) {
    AnnotsModulePINVOKE.AnnotArray_InsertAt(swigCPtr, index, Annot2.getCPtr(element));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAll() {
    AnnotsModulePINVOKE.AnnotArray_RemoveAll(swigCPtr);
  }

  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// When true, this wrapper is responsible for releasing the native array.
  /// </summary>
  private bool swigCMemOwn;

  internal AnnotArray2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(AnnotArray2 obj) {
    // A null wrapper maps to IntPtr.Zero, so passing null to the copy constructor hands the native
    // side a zero pointer rather than failing in managed code.
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~AnnotArray2() {
    Dispose();
  }
}

}
