/*
 * Wraps a native array of graphics objects and forwards size, element and search operations to
 * GraphicsModulePINVOKE with the stored handle. The two public constructors create a native array,
 * either empty or copied from another array, and pass true as the ownership flag, while the
 * internal constructor adopts an existing handle with whatever flag it is given. Elements go in as
 * GraphicsObject2 handles through getCPtr and come out as new wrappers, and the finalizer routes
 * through Dispose.
 */
namespace evviria.pdf.graphics {
  internal sealed partial class GraphicsObjectArray2 : global::System.IDisposable
  {
    private global::System.IntPtr swigCPtr;
    private bool swigCMemOwn;

    internal GraphicsObjectArray2(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    internal static global::System.IntPtr getCPtr(GraphicsObjectArray2 obj) {
      return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
    }

    /// <summary>
    /// Runs on the finalizer thread when the wrapper is collected, so Dispose is reached even if
    /// callers never call it themselves.
    /// </summary>
    ~GraphicsObjectArray2() {
      Dispose();
    }

    public GraphicsObjectArray2() : this(GraphicsModulePINVOKE.new_GraphicsObjectArray__SWIG_0(), true) {
    }

    /// <summary>
    /// The source array goes in by handle, a null other as a zero pointer; a native error during
    /// the copy is thrown after construction completes.
    /// </summary>
    public GraphicsObjectArray2([global::System.Runtime.InteropServices.In] GraphicsObjectArray2 other) : this(GraphicsModulePINVOKE.new_GraphicsObjectArray__SWIG_1(GraphicsObjectArray2.getCPtr(other)), true) {
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetSize() {
      int ret = GraphicsModulePINVOKE.GraphicsObjectArray_GetSize(swigCPtr);
      return ret;
    }

    public int GetUpperBound() {
      int ret = GraphicsModulePINVOKE.GraphicsObjectArray_GetUpperBound(swigCPtr);
      return ret;
    }

    /// <summary>
    /// The array calls do no pending-exception check, so success or failure shows only in the bool
    /// or int result.
    /// </summary>
    public bool SetSize(int nNewSize, int nGrowBy) {
      bool ret = GraphicsModulePINVOKE.GraphicsObjectArray_SetSize(swigCPtr, nNewSize, nGrowBy);
      return ret;
    }

    public void RemoveAll() {
      GraphicsModulePINVOKE.GraphicsObjectArray_RemoveAll(swigCPtr);
    }

    public GraphicsObject2 GetAt(int nIndex) {
      global::System.IntPtr cPtr = GraphicsModulePINVOKE.GraphicsObjectArray_GetAt(swigCPtr, nIndex);
      // Elements are wrapped with false as the ownership flag, and a zero pointer yields null.
      GraphicsObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new GraphicsObject2(cPtr, false);
      return ret;
    }

    public bool SetAt(int nIndex, GraphicsObject2 newElement) {
      // A null element is sent as a zero pointer through getCPtr; SetAtGrow, Add, InsertAt and
      // Find map their element the same way.
      bool ret = GraphicsModulePINVOKE.GraphicsObjectArray_SetAt(swigCPtr, nIndex, GraphicsObject2.getCPtr(newElement));
      return ret;
    }

    public bool SetAtGrow(int nIndex, GraphicsObject2 newElement) {
      bool ret = GraphicsModulePINVOKE.GraphicsObjectArray_SetAtGrow(swigCPtr, nIndex, GraphicsObject2.getCPtr(newElement));
      return ret;
    }

    public bool Add(GraphicsObject2 newElement) {
      bool ret = GraphicsModulePINVOKE.GraphicsObjectArray_Add(swigCPtr, GraphicsObject2.getCPtr(newElement));
      return ret;
    }

    public bool InsertAt(int nIndex, GraphicsObject2 newElement, int nCount) {
      bool ret = GraphicsModulePINVOKE.GraphicsObjectArray_InsertAt(swigCPtr, nIndex, GraphicsObject2.getCPtr(newElement), nCount);
      return ret;
    }

    public bool RemoveAt(int nIndex, int nCount) {
      bool ret = GraphicsModulePINVOKE.GraphicsObjectArray_RemoveAt(swigCPtr, nIndex, nCount);
      return ret;
    }

    public int Find(GraphicsObject2 data, int iStart) {
      // data goes in as its native pointer and iStart as the start index; the int result is
      // returned unmapped.
      int ret = GraphicsModulePINVOKE.GraphicsObjectArray_Find(swigCPtr, GraphicsObject2.getCPtr(data), iStart);
      return ret;
    }
  }

}
