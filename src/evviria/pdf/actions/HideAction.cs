/*
 * HideAction2 is a managed handle over a native hide action that controls whether named form
 * fields are shown or hidden. It stores the native pointer and an ownership flag, then passes the
 * pointer into ActionsModulePINVOKE for every operation. The field list travels as a StringArray
 * wrapper, and the hide state travels as a plain bool. After each native call, except IsEmpty, the
 * class checks SWIGPendingException.Pending and throws the retrieved exception, so a native
 * failure surfaces before any result is used. Sub-action editing and dictionary or document lookup
 * share the generic Action_ native functions.
 */
using System;
using System.Runtime.InteropServices;

namespace evviria.pdf.actions {

[global::System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.Version(16777216u)]
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.actions.IHideActionFactory), 16777216u)]
internal sealed partial class HideAction2 : global::evviria.pdf.actions.IAction, global::evviria.pdf.actions.IHideActionClass {
  /// <summary>
  /// Native object pointer; this is the only link between this wrapper and its native data.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// Copied from the constructor argument and set to true by the public constructor.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Takes the pointer and ownership flag as given, with no native call and no check.
  /// </summary>
  internal HideAction2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Returns IntPtr.Zero for a null wrapper instead of throwing.
  /// </summary>
  internal static IntPtr getCPtr(HideAction2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer calls Dispose, so cleanup also runs for instances that were never disposed.
  /// </summary>
  ~HideAction2() {
    Dispose();
  }

  /// <summary>
  /// Builds a new native hide action from the given Action2. Because the native constructor runs in
  /// the this(...) initializer, the pending-exception check only runs after the pointer has been
  /// stored.
  /// </summary>
  public HideAction2([In] global::evviria.pdf.actions.Action2 action) : this(ActionsModulePINVOKE.new_HideAction(global::evviria.pdf.actions.Action2.getCPtr(action)), true) {
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }


  public global::evviria.common.StringArray GetFieldNames() {
    // The native result is wrapped in a new StringArray that owns (true) its pointer.
    global::evviria.common.StringArray ret = new global::evviria.common.StringArray(ActionsModulePINVOKE.HideAction_GetFieldNames(swigCPtr), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFieldNames(global::evviria.common.StringArray field_names) {
    // A null field_names reaches the native call as a zero pointer through StringArray.getCPtr.
    ActionsModulePINVOKE.HideAction_SetFieldNames(swigCPtr, global::evviria.common.StringArray.getCPtr(field_names));
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetHideState() {
    // The bool comes straight from the native getter, but it is returned only after the
    // pending-exception check passes.
    bool ret = ActionsModulePINVOKE.HideAction_GetHideState(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// is_hide is passed through unchanged; the native side alone gives it meaning.
  /// </summary>
  public void SetHideState(bool is_hide) {
    ActionsModulePINVOKE.HideAction_SetHideState(swigCPtr, is_hide);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public global::evviria.pdf.objects.PdfDictionary GetDict() {
    IntPtr cPtr = ActionsModulePINVOKE.Action_GetDict(swigCPtr);
    // A zero dictionary pointer gives null. A non-zero one is wrapped with ownership false, so the
    // dictionary's native object is not treated as belonging to this wrapper.
    global::evviria.pdf.objects.PdfDictionary ret = (cPtr == IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.PdfDocument GetDocument() {
    global::evviria.pdf.PdfDocument ret = new global::evviria.pdf.PdfDocument(ActionsModulePINVOKE.Action_GetDocument(swigCPtr), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.actions.Action2 GetSubAction(int index) {
    // Each call creates a fresh owning Action2 wrapper for the sub-action at index.
    global::evviria.pdf.actions.Action2 ret = new global::evviria.pdf.actions.Action2(ActionsModulePINVOKE.Action_GetSubAction(swigCPtr, index), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSubActionCount() {
    int ret = ActionsModulePINVOKE.Action_GetSubActionCount(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method hides object.GetType rather than overriding it. The raw int is cast to Type2
  /// without checking that it names a defined member.
  /// </summary>
  public global::evviria.pdf.actions.Type2 GetType() {
    int ret = ActionsModulePINVOKE.Action_GetType(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return (global::evviria.pdf.actions.Type2)ret;
  }

  public void InsertSubAction(int index, global::evviria.pdf.actions.Action2 sub_action) {
    // A null sub_action becomes IntPtr.Zero before the native insert.
    ActionsModulePINVOKE.Action_InsertSubAction(swigCPtr, index, global::evviria.pdf.actions.Action2.getCPtr(sub_action));
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    return ActionsModulePINVOKE.Action_IsEmpty(swigCPtr);
  }

  public void RemoveAllSubActions() {
    ActionsModulePINVOKE.Action_RemoveAllSubActions(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index goes to the native remove unchanged, so callers must keep it consistent with
  /// GetSubActionCount.
  /// </summary>
  public void RemoveSubAction(int index) {
    ActionsModulePINVOKE.Action_RemoveSubAction(swigCPtr, index);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSubAction(int index, global::evviria.pdf.actions.Action2 sub_action) {
    ActionsModulePINVOKE.Action_SetSubAction(swigCPtr, index, global::evviria.pdf.actions.Action2.getCPtr(sub_action));
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
