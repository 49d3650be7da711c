/*
 * Presents a native action as a rendition action: the constructor builds it from an Action2's
 * handle, and the members read and write an operation type, a list of Rendition2 entries, a target
 * ScreenAnnotation and a JavaScript string. The rendition list is counted and read by int index,
 * grows by inserting at an index, and shrinks when the Rendition2 to remove is passed in. Each
 * call forwards the stored handle to ActionsModulePINVOKE, and most calls throw any exception the
 * native side recorded once the call returns. The shared action members give the dictionary,
 * document, type and sub-actions.
 */
using System;

namespace evviria.pdf.actions {

  internal sealed partial class RenditionAction2 : IAction {
    private IntPtr swigCPtr;
    private bool swigCMemOwn;

    internal RenditionAction2(IntPtr cPtr, bool cMemoryOwn) {
      swigCPtr = cPtr;
      swigCMemOwn = cMemoryOwn;
    }

    internal static IntPtr getCPtr(RenditionAction2 obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      return IntPtr.Zero;
    }

    ~RenditionAction2() {
      Dispose();
    }

    /// <summary>
    /// getCPtr passes a null action as IntPtr.Zero. The pending-exception check then surfaces
    /// whatever the native constructor reported.
    /// </summary>
    public RenditionAction2(Action2 action) : this(ActionsModulePINVOKE.new_RenditionAction(Action2.getCPtr(action)), true) {
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public OperationType GetOperationType() {
      // The operation type crosses as an int and is cast to OperationType. SetOperationType sends
      // it back the same way, so both sides must agree on the numeric values.
      OperationType ret = (OperationType)ActionsModulePINVOKE.RenditionAction_GetOperationType(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetOperationType(OperationType op_type) {
      ActionsModulePINVOKE.RenditionAction_SetOperationType(swigCPtr, (int)op_type);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public int GetRenditionCount() {
      int ret = ActionsModulePINVOKE.RenditionAction_GetRenditionCount(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Rendition2 GetRendition(int index) {
      // The index runs alongside GetRenditionCount. No managed bounds test is made, and each call
      // yields a new owning Rendition2 wrapper.
      Rendition2 ret = new Rendition2(ActionsModulePINVOKE.RenditionAction_GetRendition(swigCPtr, index), true);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The argument order is rendition then index, the reverse of InsertSubAction's index then
    /// sub_action.
    /// </summary>
    public void InsertRendition(Rendition2 rendition, int index) {
      ActionsModulePINVOKE.RenditionAction_InsertRendition(swigCPtr, Rendition2.getCPtr(rendition), index);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Removal takes the Rendition2 itself, passed as its handle, not an index as RemoveSubAction
    /// does.
    /// </summary>
    public void RemoveRendition(Rendition2 rendition) {
      ActionsModulePINVOKE.RenditionAction_RemoveRendition(swigCPtr, Rendition2.getCPtr(rendition));
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public evviria.pdf.annots.ScreenAnnotation GetScreenAnnot() {
      // The owning ScreenAnnotation wrapper is built without a zero-handle test, so the result is
      // never null even when the native side returns zero.
      evviria.pdf.annots.ScreenAnnotation ret = new evviria.pdf.annots.ScreenAnnotation(ActionsModulePINVOKE.RenditionAction_GetScreenAnnot(swigCPtr), true);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetScreenAnnot(evviria.pdf.annots.ScreenAnnotation screen_annot) {
      ActionsModulePINVOKE.RenditionAction_SetScreenAnnot(swigCPtr, evviria.pdf.annots.ScreenAnnotation.getCPtr(screen_annot));
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public string GetJavaScript() {
      string ret = ActionsModulePINVOKE.RenditionAction_GetJavaScript(swigCPtr);
      return ret;
    }

    /// <summary>
    /// SetJavaScript checks for a pending native exception after the call, while GetJavaScript
    /// returns the native string directly.
    /// </summary>
    public void SetJavaScript(string script) {
      ActionsModulePINVOKE.RenditionAction_SetJavaScript(swigCPtr, script);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public evviria.pdf.objects.PdfDictionary GetDict() {
      IntPtr cPtr = ActionsModulePINVOKE.Action_GetDict(swigCPtr);
      // A zero dictionary handle gives null. Otherwise the wrapper is created with ownership
      // false.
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
      // Hides Object.GetType. The native action type arrives as an int and is cast to Type2.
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
