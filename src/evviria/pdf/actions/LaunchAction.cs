/*
 * LaunchAction2 handles a native launch action and covers three kinds of data: a file
 * specification, a new-window flag, and four Windows launch strings. It creates the native object
 * from an Action2 pointer and forwards every call through ActionsModulePINVOKE with swigCPtr. The
 * four Windows strings each have their own getter but are written together by
 * SetWinLaunchParameter. The NewWindowFlag enum crosses the native boundary as an int in both
 * directions. The string getters and IsEmpty return without a pending-exception check, and all
 * other calls throw any exception the native side recorded.
 */
using System;
using System.Runtime.InteropServices;

namespace evviria.pdf.actions {

[global::System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.Version(16777216u)]
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.actions.ILaunchActionFactory), 16777216u)]
internal sealed partial class LaunchAction2 : global::evviria.pdf.actions.IAction, global::evviria.pdf.actions.ILaunchActionClass {
  /// <summary>
  /// Native action pointer, assigned before the ownership flag.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// Set from cMemoryOwn; the public constructor passes true.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing pointer with no native call, so the caller's ownership choice stands.
  /// </summary>
  internal LaunchAction2(IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = cPtr;
    swigCMemOwn = cMemoryOwn;
  }

  /// <summary>
  /// Null wrappers become IntPtr.Zero here.
  /// </summary>
  internal static IntPtr getCPtr(LaunchAction2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer calls Dispose, so cleanup also happens when a wrapper is collected without being
  /// disposed.
  /// </summary>
  ~LaunchAction2() {
    Dispose();
  }

  /// <summary>
  /// The native constructor runs first via this(...), so the body's check can throw for an Action2
  /// that the native side rejected.
  /// </summary>
  public LaunchAction2([In] global::evviria.pdf.actions.Action2 action) : this(ActionsModulePINVOKE.new_LaunchAction(global::evviria.pdf.actions.Action2.getCPtr(action)), true) {
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }


  public global::evviria.pdf.filespec.FileSpec2 GetFileSpec() {
    // Returns an owning (true) FileSpec2 for the native file specification.
    global::evviria.pdf.filespec.FileSpec2 ret = new global::evviria.pdf.filespec.FileSpec2(ActionsModulePINVOKE.LaunchAction_GetFileSpec(swigCPtr), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFileSpec(global::evviria.pdf.filespec.FileSpec2 file_specification) {
    // A null file_specification goes to the native setter as a zero pointer.
    ActionsModulePINVOKE.LaunchAction_SetFileSpec(swigCPtr, global::evviria.pdf.filespec.FileSpec2.getCPtr(file_specification));
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public global::evviria.pdf.actions.NewWindowFlag GetNewWindowFlag() {
    // The native int is cast to NewWindowFlag without validation, so an unlisted value survives as
    // an undefined enum value.
    int ret = ActionsModulePINVOKE.LaunchAction_GetNewWindowFlag(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return (global::evviria.pdf.actions.NewWindowFlag)ret;
  }

  public void SetNewWindowFlag(global::evviria.pdf.actions.NewWindowFlag flag) {
    // The flag is converted to its underlying int before crossing to the native side.
    ActionsModulePINVOKE.LaunchAction_SetNewWindowFlag(swigCPtr, (int)flag);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the file_name part of the Windows launch parameters written by SetWinLaunchParameter.
  /// </summary>
  public string GetWinFileName() {
    return ActionsModulePINVOKE.LaunchAction_GetWinFileName(swigCPtr);
  }

  /// <summary>
  /// Returns the default_directory part of the launch parameters.
  /// </summary>
  public string GetWinDefaultDirectory() {
    return ActionsModulePINVOKE.LaunchAction_GetWinDefaultDirectory(swigCPtr);
  }

  /// <summary>
  /// Returns the operation part of the launch parameters.
  /// </summary>
  public string GetWinAppOperation() {
    return ActionsModulePINVOKE.LaunchAction_GetWinAppOperation(swigCPtr);
  }

  /// <summary>
  /// Returns the app_parameter part of the launch parameters.
  /// </summary>
  public string GetWinAppParameter() {
    return ActionsModulePINVOKE.LaunchAction_GetWinAppParameter(swigCPtr);
  }

  /// <summary>
  /// Writes all four Windows launch strings in one call. The argument order (file_name,
  /// default_directory, operation, app_parameter) matches the four getters above, so none of them
  /// can be changed on its own.
  /// </summary>
  public void SetWinLaunchParameter(string file_name, string default_directory, string operation, string app_parameter) {
    ActionsModulePINVOKE.LaunchAction_SetWinLaunchParameter(swigCPtr, file_name, default_directory, operation, app_parameter);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public global::evviria.pdf.objects.PdfDictionary GetDict() {
    IntPtr cPtr = ActionsModulePINVOKE.Action_GetDict(swigCPtr);
    // A zero pointer becomes null. A non-zero one is wrapped non-owning (false), unlike the
    // document and sub-action wrappers.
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
  /// Hides object.GetType, and the int-to-Type2 cast accepts any value the native side returns.
  /// </summary>
  public global::evviria.pdf.actions.Type2 GetType() {
    int ret = ActionsModulePINVOKE.Action_GetType(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return (global::evviria.pdf.actions.Type2)ret;
  }

  public void InsertSubAction(int index, global::evviria.pdf.actions.Action2 sub_action) {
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
    ActionsModulePINVOKE.Action_RemoveSubAction(swigCPtr, index);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetSubAction(int index, global::evviria.pdf.actions.Action2 sub_action) {
    // The index and the sub-action's pointer go to the native setter unchanged, and null becomes
    // IntPtr.Zero.
    ActionsModulePINVOKE.Action_SetSubAction(swigCPtr, index, global::evviria.pdf.actions.Action2.getCPtr(sub_action));
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
