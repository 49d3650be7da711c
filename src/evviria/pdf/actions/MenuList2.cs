/*
 * Wraps a native menu-list entry that holds an integer level and a string name, readable and
 * writable through get/put pairs or set together with Set. Each call forwards the held handle to
 * ActionsModulePINVOKE. The three public constructors create a new native entry, either empty,
 * from a level and name, or from another entry, and mark this wrapper as its owner.
 */
using System;

namespace evviria.pdf.actions {

  internal sealed partial class MenuList2 : IDisposable {
    private IntPtr swigCPtr;
    private bool swigCMemOwn;

    internal MenuList2(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    /// <summary>
    /// A null wrapper yields IntPtr.Zero, so callers such as the copy constructor pass a zero
    /// handle instead of throwing in managed code.
    /// </summary>
    internal static IntPtr getCPtr(MenuList2 obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      return IntPtr.Zero;
    }

    ~MenuList2() {
      Dispose();
    }

    public MenuList2() : this(ActionsModulePINVOKE.new_MenuList__SWIG_0(), true) {
    }

    public MenuList2(int level, string name) : this(ActionsModulePINVOKE.new_MenuList__SWIG_1(level, name), true) {
    }

    public MenuList2(MenuList2 menu_list) : this(ActionsModulePINVOKE.new_MenuList__SWIG_2(MenuList2.getCPtr(menu_list)), true) {
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Set(int level, string name) {
      ActionsModulePINVOKE.MenuList_Set(swigCPtr, level, name);
    }

    public void put_level(int value) {
      ActionsModulePINVOKE.MenuList_level_set(swigCPtr, value);
    }

    public int get_level() {
      int ret = ActionsModulePINVOKE.MenuList_level_get(swigCPtr);
      return ret;
    }

    public void put_name(string value) {
      ActionsModulePINVOKE.MenuList_name_set(swigCPtr, value);
    }

    public string get_name() {
      string ret = ActionsModulePINVOKE.MenuList_name_get(swigCPtr);
      return ret;
    }

}

}
