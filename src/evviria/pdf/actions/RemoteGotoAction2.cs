/*
 * Presents a native action as a remote go-to action whose target is described by a Destination2, a
 * destination name string, a FileSpec2 and a NewWindowFlag, each read and written through its own
 * get/set pair. The constructor builds the native object from an existing Action2's handle, and
 * every call passes the stored handle to ActionsModulePINVOKE. Object-valued getters wrap the
 * returned handle in a new owning wrapper. Setters pass the argument's handle, so a null argument
 * reaches native code as a zero handle. Shared action members cover the dictionary, document, type
 * and sub-action list.
 */
using System;

namespace evviria.pdf.actions {

  internal sealed partial class RemoteGotoAction2 : IAction {
    private IntPtr swigCPtr;
    private bool swigCMemOwn;

    /// <summary>
    /// Used by the public constructor and by code that holds a raw handle. cMemoryOwn records
    /// whether this wrapper is marked as the owner of that handle.
    /// </summary>
    internal RemoteGotoAction2(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    internal static IntPtr getCPtr(RemoteGotoAction2 obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      return IntPtr.Zero;
    }

    ~RemoteGotoAction2() {
      Dispose();
    }

    public RemoteGotoAction2(Action2 action) : this(ActionsModulePINVOKE.new_RemoteGotoAction(Action2.getCPtr(action)), true) {
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public Destination2 GetDestination() {
      // GetDestination, like GetFileSpec, wraps the returned handle with ownership set and makes
      // no zero-handle test. GetDict, by contrast, returns null for a zero handle.
      Destination2 ret = new Destination2(ActionsModulePINVOKE.RemoteGotoAction_GetDestination(swigCPtr), true);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetDestination(Destination2 destination) {
      ActionsModulePINVOKE.RemoteGotoAction_SetDestination(swigCPtr, Destination2.getCPtr(destination));
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetDestinationName() {
      string ret = ActionsModulePINVOKE.RemoteGotoAction_GetDestinationName(swigCPtr);
      return ret;
    }

    public void SetDestinationName(string dest_name) {
      ActionsModulePINVOKE.RemoteGotoAction_SetDestinationName(swigCPtr, dest_name);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public evviria.pdf.filespec.FileSpec2 GetFileSpec() {
      evviria.pdf.filespec.FileSpec2 ret = new evviria.pdf.filespec.FileSpec2(ActionsModulePINVOKE.RemoteGotoAction_GetFileSpec(swigCPtr), true);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetFileSpec(evviria.pdf.filespec.FileSpec2 file_specification) {
      ActionsModulePINVOKE.RemoteGotoAction_SetFileSpec(swigCPtr, evviria.pdf.filespec.FileSpec2.getCPtr(file_specification));
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public NewWindowFlag GetNewWindowFlag() {
      // The native int is cast straight to NewWindowFlag. A value outside the enum's named members
      // still casts without error and comes back as an unnamed value.
      NewWindowFlag ret = (NewWindowFlag)ActionsModulePINVOKE.RemoteGotoAction_GetNewWindowFlag(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetNewWindowFlag(NewWindowFlag flag) {
      // The flag goes to the native side as its underlying int, the reverse of the cast in
      // GetNewWindowFlag.
      ActionsModulePINVOKE.RemoteGotoAction_SetNewWindowFlag(swigCPtr, (int)flag);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public evviria.pdf.objects.PdfDictionary GetDict() {
      IntPtr cPtr = ActionsModulePINVOKE.Action_GetDict(swigCPtr);
      // Ownership false means this dictionary wrapper is not marked as owner, in contrast to the
      // owning document wrapper that GetDocument builds.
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
      // Sub-actions are addressed by an int index. Each read returns a new owning Action2 wrapper,
      // and the Insert, Set and Remove methods below take the same index.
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
    /// Hides Object.GetType through new and returns the native action type cast to Type2.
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
