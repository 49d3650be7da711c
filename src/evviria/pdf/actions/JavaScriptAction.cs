/*
 * JavaScriptAction2 exposes a native JavaScript action, whose script text is read and written as a
 * managed string. The public constructor derives the native object from an Action2 pointer, and
 * each method then forwards swigCPtr to an ActionsModulePINVOKE function. GetScript and IsEmpty
 * return the native result directly. The other calls check SWIGPendingException.Pending afterwards
 * and throw the retrieved exception. The dictionary, document, type and sub-action members share
 * the generic Action_ native functions.
 */
using System;
using System.Runtime.InteropServices;

namespace evviria.pdf.actions {

[global::System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.Version(16777216u)]
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.actions.IJavaScriptActionFactory), 16777216u)]
internal sealed partial class JavaScriptAction2 : global::evviria.pdf.actions.IAction, global::evviria.pdf.actions.IJavaScriptActionClass {
  /// <summary>
  /// Pointer to the native action; it is the first argument of every native call in this class.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// Ownership flag stored from the constructor; the public constructor passes true.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Stores the pointer and flag as given, without touching native code.
  /// </summary>
  internal JavaScriptAction2(IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = cPtr;
    swigCMemOwn = cMemoryOwn;
  }

  /// <summary>
  /// A null wrapper yields IntPtr.Zero.
  /// </summary>
  internal static IntPtr getCPtr(JavaScriptAction2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer forwards to Dispose, so wrappers that are never disposed are still cleaned up on
  /// collection.
  /// </summary>
  ~JavaScriptAction2() {
    Dispose();
  }

  /// <summary>
  /// The native action is created before the constructor body runs, so a failure recorded by
  /// new_JavaScriptAction is thrown only after this wrapper holds the pointer.
  /// </summary>
  public JavaScriptAction2([In] global::evviria.pdf.actions.Action2 action) : this(ActionsModulePINVOKE.new_JavaScriptAction(global::evviria.pdf.actions.Action2.getCPtr(action)), true) {
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }


  public string GetScript() {
    // The native string is returned as-is, with no pending-exception check.
    return ActionsModulePINVOKE.JavaScriptAction_GetScript(swigCPtr);
  }

  public void SetScript(string script) {
    // The script string is passed to the native setter, and any recorded native error is thrown
    // afterwards.
    ActionsModulePINVOKE.JavaScriptAction_SetScript(swigCPtr, script);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public global::evviria.pdf.objects.PdfDictionary GetDict() {
    IntPtr cPtr = ActionsModulePINVOKE.Action_GetDict(swigCPtr);
    // A zero native pointer gives null. A non-zero one is wrapped without ownership (false).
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
    // Each call wraps the sub-action in a new owning Action2.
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
  /// Hides object.GetType. The cast turns any native int into a Type2, even one with no named
  /// member.
  /// </summary>
  public global::evviria.pdf.actions.Type2 GetType() {
    int ret = ActionsModulePINVOKE.Action_GetType(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return (global::evviria.pdf.actions.Type2)ret;
  }

  public void InsertSubAction(int index, global::evviria.pdf.actions.Action2 sub_action) {
    // The sub-action's pointer comes from Action2.getCPtr, so null becomes IntPtr.Zero.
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

  public void RemoveSubAction(int index) {
    // The index is forwarded without a local range check.
    ActionsModulePINVOKE.Action_RemoveSubAction(swigCPtr, index);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSubAction(int index, global::evviria.pdf.actions.Action2 sub_action) {
    ActionsModulePINVOKE.Action_SetSubAction(swigCPtr, index, global::evviria.pdf.actions.Action2.getCPtr(sub_action));
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
