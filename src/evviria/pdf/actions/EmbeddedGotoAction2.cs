/*
 * Wraps a native embedded go-to action, which jumps to a destination in a document reached from a
 * root file through a chain of targets. It is built from a generic Action2. It exposes the
 * destination (either as an object or by name), the root file, the new-window flag and the first
 * target. It also carries the general action members: type, document, dictionary and an indexed
 * list of sub-actions. The same native pointer goes to both EmbeddedGotoAction_ and Action_ entry
 * points, and most calls throw any pending native exception before returning.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.pdf.actions {
[MarshalingBehaviorAttribute(MarshalingType.Agile)]
[ThreadingAttribute(ThreadingModel.Both)]
[VersionAttribute(16777216u)]
[ActivatableAttribute(typeof(IEmbeddedGotoActionFactory), 16777216u)]
internal sealed partial class EmbeddedGotoAction2 : IAction, IEmbeddedGotoActionClass{
  /// <summary>
  /// Native handle used by both the embedded-go-to calls and the general Action_ calls below.
  /// </summary>
  private IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal EmbeddedGotoAction2(IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = cPtr;
    swigCMemOwn = cMemoryOwn;
  }

  /// <summary>
  /// A null wrapper maps to IntPtr.Zero, so it can be passed straight into native setters.
  /// </summary>
  internal static IntPtr getCPtr(EmbeddedGotoAction2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Finalization goes through Dispose so that collection uses the same cleanup path.
  /// </summary>
  ~EmbeddedGotoAction2() {
    Dispose();
  }

  /// <summary>
  /// Hands the generic action's pointer to the native constructor and marks the new wrapper true;
  /// any error the native side records is thrown here.
  /// </summary>
  public EmbeddedGotoAction2([In] Action2 action) : this(ActionsModulePINVOKE.new_EmbeddedGotoAction(Action2.getCPtr(action)), true) {
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Destination2 GetDestination() {
    // Each call wraps the returned handle in a new Destination2 marked true, so repeated calls
    // yield distinct wrapper objects.
    Destination2 ret = new Destination2(ActionsModulePINVOKE.EmbeddedGotoAction_GetDestination(swigCPtr), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDestination(Destination2 destination) {
    ActionsModulePINVOKE.EmbeddedGotoAction_SetDestination(swigCPtr, Destination2.getCPtr(destination));
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetDestinationName() {
    string ret = ActionsModulePINVOKE.EmbeddedGotoAction_GetDestinationName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This is the named alternative to SetDestination; the string is passed to native code as given.
  /// </summary>
  public void SetDestinationName(string dest_name) {
    ActionsModulePINVOKE.EmbeddedGotoAction_SetDestinationName(swigCPtr, dest_name);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public evviria.pdf.filespec.FileSpec2 GetRootFile() {
    // The root file is wrapped as a new FileSpec2 marked true on every call.
    evviria.pdf.filespec.FileSpec2 ret = new evviria.pdf.filespec.FileSpec2(ActionsModulePINVOKE.EmbeddedGotoAction_GetRootFile(swigCPtr), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRootFile(evviria.pdf.filespec.FileSpec2 file_specification) {
    ActionsModulePINVOKE.EmbeddedGotoAction_SetRootFile(swigCPtr, evviria.pdf.filespec.FileSpec2.getCPtr(file_specification));
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public NewWindowFlag GetNewWindowFlag() {
    // The int from native code is cast to NewWindowFlag without validation; the setter below sends
    // the enum's int value the other way.
    int ret = ActionsModulePINVOKE.EmbeddedGotoAction_GetNewWindowFlag(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return (NewWindowFlag)ret;
  }

  public void SetNewWindowFlag(NewWindowFlag flag) {
    ActionsModulePINVOKE.EmbeddedGotoAction_SetNewWindowFlag(swigCPtr, (int)flag);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public EmbeddedGotoTarget2 GetTarget() {
    // Returns only the first target. Later targets are reached through
    // EmbeddedGotoTarget2.GetTarget, which forms the chain.
    EmbeddedGotoTarget2 ret = new EmbeddedGotoTarget2(ActionsModulePINVOKE.EmbeddedGotoAction_GetTarget(swigCPtr), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTarget(EmbeddedGotoTarget2 target) {
    ActionsModulePINVOKE.EmbeddedGotoAction_SetTarget(swigCPtr, EmbeddedGotoTarget2.getCPtr(target));
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }
  /// <summary>
  /// General action members start here; they call Action_ entry points with this same pointer.
  /// </summary>
  public bool IsEmpty() {
    return ActionsModulePINVOKE.Action_IsEmpty(swigCPtr);
  }

  /// <summary>
  /// This GetType hides object.GetType. Through an EmbeddedGotoAction2 reference it returns the
  /// native Type2, but through an object reference the System.Type version runs.
  /// </summary>
  public Type2 GetType() {
    int ret = ActionsModulePINVOKE.Action_GetType(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return (Type2)ret;
  }

  public PdfDocument GetDocument() {
    // Wraps the document with true, so each call creates a new PdfDocument wrapper.
    PdfDocument ret = new PdfDocument(ActionsModulePINVOKE.Action_GetDocument(swigCPtr), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.objects.PdfDictionary GetDict() {
    IntPtr cPtr = ActionsModulePINVOKE.Action_GetDict(swigCPtr);
    // Null when native code returns a zero handle. Otherwise the dictionary is wrapped with false.
    evviria.pdf.objects.PdfDictionary ret = (cPtr == IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSubActionCount() {
    int ret = ActionsModulePINVOKE.Action_GetSubActionCount(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Index arguments in this and the following sub-action methods are not bounds-checked on the
  /// managed side; they go to native code unchanged.
  /// </summary>
  public Action2 GetSubAction(int index) {
    Action2 ret = new Action2(ActionsModulePINVOKE.Action_GetSubAction(swigCPtr, index), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSubAction(int index, Action2 sub_action) {
    // A null sub_action reaches native code as IntPtr.Zero through getCPtr.
    ActionsModulePINVOKE.Action_SetSubAction(swigCPtr, index, Action2.getCPtr(sub_action));
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertSubAction(int index, Action2 sub_action) {
    ActionsModulePINVOKE.Action_InsertSubAction(swigCPtr, index, Action2.getCPtr(sub_action));
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveSubAction(int index) {
    ActionsModulePINVOKE.Action_RemoveSubAction(swigCPtr, index);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAllSubActions() {
    ActionsModulePINVOKE.Action_RemoveAllSubActions(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }
}
}
