/*
 * Typed view of a native submit-form action. The constructor asks the native module to build the
 * action from an Action2 pointer and takes ownership, and the finalizer calls Dispose. Each method
 * passes the stored pointer along. All methods except IsEmpty then rethrow any pending native
 * error as a managed exception.
 */
using System;

namespace evviria.pdf.actions {

  internal sealed partial class SubmitFormAction2 : IAction, ISubmitFormActionClass {
    private IntPtr swigCPtr;
    private bool swigCMemOwn;

    internal SubmitFormAction2(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    internal static IntPtr getCPtr(SubmitFormAction2 obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      return IntPtr.Zero;
    }

    ~SubmitFormAction2() {
      Dispose();
    }

    /// <summary>
    /// A null action is passed as IntPtr.Zero. A native failure surfaces here as an exception after
    /// the wrapper is built.
    /// </summary>
    public SubmitFormAction2(Action2 action) : this(ActionsModulePINVOKE.new_SubmitFormAction(Action2.getCPtr(action)), true) {
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetURL() {
      string ret = ActionsModulePINVOKE.SubmitFormAction_GetURL(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetURL(string url) {
      ActionsModulePINVOKE.SubmitFormAction_SetURL(swigCPtr, url);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Flags travel as a plain int; this wrapper neither validates nor interprets them.
    /// </summary>
    public int GetFlags() {
      int ret = ActionsModulePINVOKE.SubmitFormAction_GetFlags(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetFlags(int flags) {
      ActionsModulePINVOKE.SubmitFormAction_SetFlags(swigCPtr, flags);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The sub-action members call the generic Action_ entry points with this pointer, the same
    /// ones URIAction2 uses.
    /// </summary>
    public int GetSubActionCount() {
      int ret = ActionsModulePINVOKE.Action_GetSubActionCount(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Declared new to hide object.GetType. Calling GetType through a reference typed as object
    /// still returns the CLR type, not Type2.
    /// </summary>
    public new Type2 GetType() {
      Type2 ret = (Type2)ActionsModulePINVOKE.Action_GetType(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool IsEmpty() {
      bool ret = ActionsModulePINVOKE.Action_IsEmpty(swigCPtr);
      return ret;
    }

    public void RemoveAllSubActions() {
      ActionsModulePINVOKE.Action_RemoveAllSubActions(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// index is passed with no managed range check, and any native error is rethrown below.
    /// </summary>
    public void RemoveSubAction(int index) {
      ActionsModulePINVOKE.Action_RemoveSubAction(swigCPtr, index);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

}

}
