/*
 * Wraps a native, index-addressed sequence of QuadPoints2 values with operations to read, add,
 * insert and remove elements, each a single native call. Only adding, inserting and copy
 * construction check for a pending native exception; the other calls return or finish without that
 * check.
 */
using System;

namespace evviria.pdf.annots {
  internal sealed partial class QuadPointsArray2 : global::System.IDisposable {
    private global::System.IntPtr swigCPtr;
    private bool swigCMemOwn;

    internal QuadPointsArray2(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    internal static global::System.IntPtr getCPtr(QuadPointsArray2 obj) {
      return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
    }

    ~QuadPointsArray2() {
      Dispose();
    }
    public QuadPointsArray2() : this(AnnotsModulePINVOKE.new_QuadPointsArray__SWIG_0(), true) {
    }

    public QuadPointsArray2(QuadPointsArray2 other) : this(AnnotsModulePINVOKE.new_QuadPointsArray__SWIG_1(QuadPointsArray2.getCPtr(other)), true) {
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public uint GetSize() {
      uint ret = AnnotsModulePINVOKE.QuadPointsArray_GetSize(swigCPtr);
      return ret;
    }

    public QuadPoints2 GetAt(uint index) {
      // Each call wraps the returned handle as a new owning QuadPoints2. The index is a uint, so
      // negative values cannot be passed, and no range check is made here before the native call.
      QuadPoints2 ret = new QuadPoints2(AnnotsModulePINVOKE.QuadPointsArray_GetAt(swigCPtr, index), true);
      return ret;
    }

    public void Add(QuadPoints2 element) {
      AnnotsModulePINVOKE.QuadPointsArray_Add(swigCPtr, QuadPoints2.getCPtr(element));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(uint index) {
      AnnotsModulePINVOKE.QuadPointsArray_RemoveAt(swigCPtr, index);
    }

    /// <summary>
    /// A null element reaches native code as a zero handle through getCPtr.
    /// </summary>
    public void InsertAt(uint index, QuadPoints2 element) {
      AnnotsModulePINVOKE.QuadPointsArray_InsertAt(swigCPtr, index, QuadPoints2.getCPtr(element));
      if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAll() {
      AnnotsModulePINVOKE.QuadPointsArray_RemoveAll(swigCPtr);
    }
  }
}
