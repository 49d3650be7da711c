/*
 * Presents a native action as a reset-form action that holds a list of field names and an integer
 * flags value. The constructor builds the native object from an existing Action2's handle.
 * GetFieldNames returns the names as a new owning StringArray wrapper, and SetFieldNames passes a
 * StringArray's handle back. The other members reach the shared Action_ entry points for the
 * dictionary, document, type and sub-action list; each forwards the stored handle, and most throw
 * any exception the native side recorded.
 */
using System;

namespace evviria.pdf.actions {

  internal sealed partial class ResetFormAction2 : IAction {
    private IntPtr swigCPtr;
    private bool swigCMemOwn;

    /// <summary>
    /// Stores a raw handle and an ownership flag. The public constructor below chains here with
    /// ownership true.
    /// </summary>
    internal ResetFormAction2(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    /// <summary>
    /// Returns IntPtr.Zero for null, so other wrappers that pass a ResetFormAction2 can hand native
    /// code a zero handle instead of failing in managed code.
    /// </summary>
    internal static IntPtr getCPtr(ResetFormAction2 obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      return IntPtr.Zero;
    }

    /// <summary>
    /// The finalizer calls Dispose, so a wrapper that was never disposed is still passed to Dispose
    /// when the garbage collector finalizes it.
    /// </summary>
    ~ResetFormAction2() {
      Dispose();
    }

    public ResetFormAction2(Action2 action) : this(ActionsModulePINVOKE.new_ResetFormAction(Action2.getCPtr(action)), true) {
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public evviria.common.StringArray GetFieldNames() {
      evviria.common.StringArray ret = new evviria.common.StringArray(ActionsModulePINVOKE.ResetFormAction_GetFieldNames(swigCPtr), true);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetFieldNames(evviria.common.StringArray field_names) {
      ActionsModulePINVOKE.ResetFormAction_SetFieldNames(swigCPtr, evviria.common.StringArray.getCPtr(field_names));
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Flags are a raw int with no enum. GetFlags returns the native value directly, while SetFlags
    /// checks for a pending native exception after writing.
    /// </summary>
    public int GetFlags() {
      int ret = ActionsModulePINVOKE.ResetFormAction_GetFlags(swigCPtr);
      return ret;
    }

    public void SetFlags(int flags) {
      ActionsModulePINVOKE.ResetFormAction_SetFlags(swigCPtr, flags);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public evviria.pdf.objects.PdfDictionary GetDict() {
      IntPtr cPtr = ActionsModulePINVOKE.Action_GetDict(swigCPtr);
      // Returns null for a zero handle. The wrapper is not marked as owner, unlike the one
      // GetDocument builds.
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

    public new Type2 GetType() {
      // Hides Object.GetType through new. The result is the native type int cast to Type2.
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

    /// <summary>
    /// The index is an int, as in GetSubAction and InsertSubAction, and the count comes from
    /// GetSubActionCount.
    /// </summary>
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
