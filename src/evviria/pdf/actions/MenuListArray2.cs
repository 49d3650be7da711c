/*
 * Wraps a native list of MenuList2 entries indexed by uint, with size queries, indexed reads,
 * append, insert and removal. Each method passes the held handle to ActionsModulePINVOKE. The copy
 * constructor and the calls that take a MenuList2 argument check for an exception recorded by the
 * native side and throw it once the call returns.
 */
using System;

namespace evviria.pdf.actions {

  internal sealed partial class MenuListArray2 : IDisposable {
    private IntPtr swigCPtr;
    private bool swigCMemOwn;

    internal MenuListArray2(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    internal static IntPtr getCPtr(MenuListArray2 obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      return IntPtr.Zero;
    }

    ~MenuListArray2() {
      Dispose();
    }

    public MenuListArray2() : this(ActionsModulePINVOKE.new_MenuListArray__SWIG_0(), true) {
    }

    public MenuListArray2(MenuListArray2 other) : this(ActionsModulePINVOKE.new_MenuListArray__SWIG_1(MenuListArray2.getCPtr(other)), true) {
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public uint GetSize() {
      uint ret = ActionsModulePINVOKE.MenuListArray_GetSize(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Each read builds a fresh MenuList2 wrapper with its ownership flag set, the same flag the
    /// public constructors use. No managed bounds check is made on index.
    /// </summary>
    public MenuList2 GetAt(uint index) {
      MenuList2 ret = new MenuList2(ActionsModulePINVOKE.MenuListArray_GetAt(swigCPtr, index), true);
      return ret;
    }

    public void Add(MenuList2 element) {
      ActionsModulePINVOKE.MenuListArray_Add(swigCPtr, MenuList2.getCPtr(element));
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(uint index) {
      ActionsModulePINVOKE.MenuListArray_RemoveAt(swigCPtr, index);
    }

    public void InsertAt(uint index, MenuList2 element) {
      ActionsModulePINVOKE.MenuListArray_InsertAt(swigCPtr, index, MenuList2.getCPtr(element));
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAll() {
      ActionsModulePINVOKE.MenuListArray_RemoveAll(swigCPtr);
    }

}

}
