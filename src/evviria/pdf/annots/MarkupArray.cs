/*
 * Holds a native array of markup annotations behind a handle, offering size, indexed reads,
 * append, insert and removal. MarkupAnnot.GetGroupElements returns it.
 */
namespace evviria.pdf.annots {

using System;
using Windows.Foundation.Metadata;

[MarshalingBehavior(MarshalingType.Agile)]
[Threading(ThreadingModel.Both)]
[Version(16777216u)]
[Activatable(16777216u)]
[Activatable(typeof(IMarkupArrayFactory), 16777216u)]
internal sealed partial class MarkupArray2 : global::System.IDisposable, IMarkupArrayClass {
    private IntPtr swigCPtr;
    private bool swigCMemOwn;

    internal MarkupArray2(IntPtr cPtr, bool cMemoryOwn) {
    	swigCMemOwn = cMemoryOwn;
        swigCPtr = cPtr;
    }

  internal static IntPtr getCPtr(MarkupArray2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~MarkupArray2()
  {
	Dispose();
  }

  public MarkupArray2() : this(AnnotsModulePINVOKE.new_MarkupArray__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy constructor: other's handle, or IntPtr.Zero if other is null, goes to the native copy
  /// routine.
  /// </summary>
  public MarkupArray2(MarkupArray2 other) : this(AnnotsModulePINVOKE.new_MarkupArray__SWIG_1(MarkupArray2.getCPtr(other)), true) {
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetSize() {
    return AnnotsModulePINVOKE.MarkupArray_GetSize(swigCPtr);
  }

  /// <summary>
  /// Builds a new owning MarkupAnnot for the element each time it is called. The index has no
  /// managed range check and no pending-exception check.
  /// </summary>
  public MarkupAnnot GetAt(uint index) {
    return new MarkupAnnot(AnnotsModulePINVOKE.MarkupArray_GetAt(swigCPtr, index), true);
  }

  public void Add(MarkupAnnot element) {
    AnnotsModulePINVOKE.MarkupArray_Add(swigCPtr, MarkupAnnot.getCPtr(element));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// RemoveAt and RemoveAll, like GetSize, skip the pending-exception check.
  /// </summary>
  public void RemoveAt(uint index) {
    AnnotsModulePINVOKE.MarkupArray_RemoveAt(swigCPtr, index);
  }

  public void InsertAt(uint index, MarkupAnnot element) {
    AnnotsModulePINVOKE.MarkupArray_InsertAt(swigCPtr, index, MarkupAnnot.getCPtr(element));
    if (AnnotsModulePINVOKE.SWIGPendingException.Pending) throw AnnotsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAll() {
    AnnotsModulePINVOKE.MarkupArray_RemoveAll(swigCPtr);
  }

}

}
