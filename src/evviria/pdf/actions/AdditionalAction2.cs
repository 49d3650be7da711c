/*
 * Wraps a native additional-actions object that links trigger events to actions for a document
 * dictionary, a page, a form field or an annotation. Each instance holds a native pointer and a
 * flag, both set once by the internal constructor. Each public method passes that pointer to an
 * ActionsModulePINVOKE entry point, along with the trigger as an int and any action as a pointer
 * from getCPtr. Most methods then check whether the native call left an exception pending and
 * throw it before returning.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.pdf.actions {
[MarshalingBehaviorAttribute(MarshalingType.Agile)]
[ThreadingAttribute(ThreadingModel.Both)]
[VersionAttribute(16777216u)]
[ActivatableAttribute(typeof(IAdditionalActionFactory), 16777216u)]
internal sealed partial class AdditionalAction2 : IDisposable, IAdditionalActionClass{
  /// <summary>
  /// Native handle that every method forwards; other wrappers read it through getCPtr.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// The public constructors always pass true here; other callers of the internal constructor
  /// choose the value themselves.
  /// </summary>
  private bool swigCMemOwn;

  internal AdditionalAction2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Lets other wrappers pass this object into native calls; a null wrapper becomes IntPtr.Zero
  /// instead of throwing.
  /// </summary>
  internal static IntPtr getCPtr(AdditionalAction2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Finalization routes through Dispose, so an instance that was never disposed explicitly goes
  /// through the same cleanup when it is collected.
  /// </summary>
  ~AdditionalAction2() {
    Dispose();
  }

  /// <summary>
  /// If the native constructor records an error, the exception is thrown from the constructor body,
  /// after this(...) has already stored the returned handle.
  /// </summary>
  public AdditionalAction2([In] PdfDocument doc, [In] evviria.pdf.objects.PdfDictionary pdf_dict) : this(ActionsModulePINVOKE.new_AdditionalAction__SWIG_0(PdfDocument.getCPtr(doc), evviria.pdf.objects.PdfDictionary.getCPtr(pdf_dict)), true) {
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public AdditionalAction2([In] PdfPage page) : this(ActionsModulePINVOKE.new_AdditionalAction__SWIG_1(PdfPage.getCPtr(page)), true) {
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int arguments are never read. The overloads take one, two, three and four parameters, so
  /// they differ by parameter count alone.
  /// </summary>
  public AdditionalAction2([In] evviria.pdf.interform.FormField field, [In] int unused1, [In] int unused2) : this(ActionsModulePINVOKE.new_AdditionalAction__SWIG_2(evviria.pdf.interform.FormField.getCPtr(field)), true) {
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public AdditionalAction2([In] evviria.pdf.annots.Annot2 annot, [In] int unused1, [In] int unused2, [In] int unused3) : this(ActionsModulePINVOKE.new_AdditionalAction__SWIG_3(evviria.pdf.annots.Annot2.getCPtr(annot)), true) {
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    return ActionsModulePINVOKE.AdditionalAction_IsEmpty(swigCPtr);
  }

  public Action2 GetAction(TriggerType trigger) {
    // Each call wraps the returned handle in a new Action2 marked true, so two calls give two
    // distinct wrapper objects.
    Action2 ret = new Action2(ActionsModulePINVOKE.AdditionalAction_GetAction(swigCPtr, (int)trigger), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAction(TriggerType trigger, Action2 action) {
    // A null action reaches native code as IntPtr.Zero through getCPtr.
    ActionsModulePINVOKE.AdditionalAction_SetAction(swigCPtr, (int)trigger, Action2.getCPtr(action));
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool RemoveAction(TriggerType trigger) {
    bool ret = ActionsModulePINVOKE.AdditionalAction_RemoveAction(swigCPtr, (int)trigger);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveAllActions() {
    bool ret = ActionsModulePINVOKE.AdditionalAction_RemoveAllActions(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DoJSAction(TriggerType trigger) {
    bool ret = ActionsModulePINVOKE.AdditionalAction_DoJSAction(swigCPtr, (int)trigger);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.objects.PdfDictionary GetDict() {
    IntPtr cPtr = ActionsModulePINVOKE.AdditionalAction_GetDict(swigCPtr);
    // A zero handle yields null. Otherwise the dictionary is wrapped with false, unlike the true
    // used for actions from GetAction.
    evviria.pdf.objects.PdfDictionary ret = (cPtr == IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
