/*
 * Presents a native action as a named action: the constructor builds the native named-action
 * object from an Action2's handle, and GetName and SetName read and write its name. The other
 * members call the shared Action_ entry points with the same handle, which give the action's
 * dictionary, owning document, type and an indexed list of sub-actions. Most calls follow the
 * native call with a SWIGPendingException check, so an error recorded on the native side surfaces
 * as a managed exception only after the call has returned.
 */
using System;

namespace evviria.pdf.actions {

  internal sealed partial class NamedAction2 : IAction {
    private IntPtr swigCPtr;
    private bool swigCMemOwn;

    internal NamedAction2(IntPtr cPtr, bool cMemoryOwn) {
      swigCPtr = cPtr;
      swigCMemOwn = cMemoryOwn;
    }

    internal static IntPtr getCPtr(NamedAction2 obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      return IntPtr.Zero;
    }

    ~NamedAction2() {
      Dispose();
    }

    /// <summary>
    /// A null action becomes a zero handle through getCPtr. Any error the native constructor
    /// records is thrown here, after the chained constructor has already set the wrapper's fields.
    /// </summary>
    public NamedAction2(Action2 action) : this(ActionsModulePINVOKE.new_NamedAction(Action2.getCPtr(action)), true) {
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetName() {
      string ret = ActionsModulePINVOKE.NamedAction_GetName(swigCPtr);
      return ret;
    }

    public void SetName(string name) {
      ActionsModulePINVOKE.NamedAction_SetName(swigCPtr, name);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A zero handle maps to null instead of a wrapper. The dictionary wrapper is built without
    /// ownership, unlike the document and sub-action wrappers below.
    /// </summary>
    public evviria.pdf.objects.PdfDictionary GetDict() {
      IntPtr cPtr = ActionsModulePINVOKE.Action_GetDict(swigCPtr);
      evviria.pdf.objects.PdfDictionary ret = (cPtr == IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public PdfDocument GetDocument() {
      PdfDocument ret = new PdfDocument(ActionsModulePINVOKE.Action_GetDocument(swigCPtr), true);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Action2 GetSubAction(int index) {
      Action2 ret = new Action2(ActionsModulePINVOKE.Action_GetSubAction(swigCPtr, index), true);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int GetSubActionCount() {
      int ret = ActionsModulePINVOKE.Action_GetSubActionCount(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The new modifier hides Object.GetType and returns the action's Type2 code cast from the
    /// native int. Through a reference typed as object, the call reaches Object.GetType instead.
    /// </summary>
    public new Type2 GetType() {
      Type2 ret = (Type2)ActionsModulePINVOKE.Action_GetType(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void InsertSubAction(int index, Action2 sub_action) {
      ActionsModulePINVOKE.Action_InsertSubAction(swigCPtr, index, Action2.getCPtr(sub_action));
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public bool IsEmpty() {
      bool ret = ActionsModulePINVOKE.Action_IsEmpty(swigCPtr);
      return ret;
    }

    public void RemoveAllSubActions() {
      ActionsModulePINVOKE.Action_RemoveAllSubActions(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveSubAction(int index) {
      ActionsModulePINVOKE.Action_RemoveSubAction(swigCPtr, index);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetSubAction(int index, Action2 sub_action) {
      ActionsModulePINVOKE.Action_SetSubAction(swigCPtr, index, Action2.getCPtr(sub_action));
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

}

}
