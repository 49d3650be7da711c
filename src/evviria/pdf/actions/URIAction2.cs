/*
 * Typed view of a native URI action, built from an Action2 and owned by this wrapper. Each method
 * passes the stored pointer along. All methods except IsEmpty rethrow any pending native error
 * afterwards, and the finalizer calls Dispose.
 */
using System;

namespace evviria.pdf.actions {

  internal sealed partial class URIAction2 : IAction {
    private IntPtr swigCPtr;
    private bool swigCMemOwn;

    internal URIAction2(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    internal static IntPtr getCPtr(URIAction2 obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      return IntPtr.Zero;
    }

    ~URIAction2() {
      Dispose();
    }

    /// <summary>
    /// A null action is passed as IntPtr.Zero. The native result is wrapped and owned before the
    /// error check runs.
    /// </summary>
    public URIAction2(Action2 action) : this(ActionsModulePINVOKE.new_URIAction(Action2.getCPtr(action)), true) {
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetURI() {
      string ret = ActionsModulePINVOKE.URIAction_GetURI(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The string is marshalled by the platform invoke declaration, and this wrapper does no
    /// validation of uri.
    /// </summary>
    public void SetURI(string uri) {
      ActionsModulePINVOKE.URIAction_SetURI(swigCPtr, uri);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetSubActionCount() {
      int ret = ActionsModulePINVOKE.Action_GetSubActionCount(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Hides object.GetType with new. The native int is cast to Type2 with no range check, so an
    /// unlisted value still becomes a Type2.
    /// </summary>
    public new Type2 GetType() {
      Type2 ret = (Type2)ActionsModulePINVOKE.Action_GetType(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the native result directly, without the pending-exception check that the other
    /// methods use.
    /// </summary>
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

}

}
