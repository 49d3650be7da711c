/*
 * Wraps one native target in an embedded go-to path. Each target records a relationship and either
 * an attached file name or a page and file-attachment annotation index. A target can hold a next
 * target through GetTarget and SetTarget, so a full path is a chain of these objects. Constructors
 * create a new target for a document, wrap an existing dictionary, or build from another target.
 * Each instance method forwards the held pointer to ActionsModulePINVOKE.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.pdf.actions {
[MarshalingBehaviorAttribute(MarshalingType.Agile)]
[ThreadingAttribute(ThreadingModel.Both)]
[VersionAttribute(16777216u)]
[ActivatableAttribute(typeof(IEmbeddedGotoTargetFactory), 16777216u)]
internal sealed partial class EmbeddedGotoTarget2 : IDisposable, IEmbeddedGotoTargetClass{
  /// <summary>
  /// Native handle passed to every instance method.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// Every public constructor sets this to true through the internal constructor.
  /// </summary>
  private bool swigCMemOwn;

  internal EmbeddedGotoTarget2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// A null target becomes IntPtr.Zero, which is what SetTarget sends when given null.
  /// </summary>
  internal static IntPtr getCPtr(EmbeddedGotoTarget2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Finalization goes through Dispose, so uncollected cleanup follows the same path.
  /// </summary>
  ~EmbeddedGotoTarget2() {
    Dispose();
  }

  /// <summary>
  /// Only the document is supplied; no dictionary is given.
  /// </summary>
  public EmbeddedGotoTarget2([In] PdfDocument document) : this(ActionsModulePINVOKE.new_EmbeddedGotoTarget__SWIG_0(PdfDocument.getCPtr(document)), true) {
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public EmbeddedGotoTarget2([In] PdfDocument document, [In] evviria.pdf.objects.PdfDictionary target_object) : this(ActionsModulePINVOKE.new_EmbeddedGotoTarget__SWIG_1(PdfDocument.getCPtr(document), evviria.pdf.objects.PdfDictionary.getCPtr(target_object)), true) {
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes another target's pointer. The two ints are never read; they make this overload three
  /// parameters long, distinct from the one- and two-parameter forms.
  /// </summary>
  public EmbeddedGotoTarget2([In] EmbeddedGotoTarget2 action, [In] int unused1, [In] int unused2) : this(ActionsModulePINVOKE.new_EmbeddedGotoTarget__SWIG_2(EmbeddedGotoTarget2.getCPtr(action)), true) {
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public evviria.pdf.objects.PdfDictionary GetDict() {
    IntPtr cPtr = ActionsModulePINVOKE.EmbeddedGotoTarget_GetDict(swigCPtr);
    // A zero handle yields null. Otherwise the dictionary is wrapped with false, unlike the
    // targets from GetTarget, which are wrapped with true.
    evviria.pdf.objects.PdfDictionary ret = (cPtr == IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    return ActionsModulePINVOKE.EmbeddedGotoTarget_IsEmpty(swigCPtr);
  }

  public string GetRelationship() {
    string ret = ActionsModulePINVOKE.EmbeddedGotoTarget_GetRelationship(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The relationship string goes to native code as given; its value is not checked on this side.
  /// </summary>
  public void SetRelationship(string relationship) {
    ActionsModulePINVOKE.EmbeddedGotoTarget_SetRelationship(swigCPtr, relationship);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetAttachedFileName() {
    string ret = ActionsModulePINVOKE.EmbeddedGotoTarget_GetAttachedFileName(swigCPtr);
    return ret;
  }

  public void SetAttachedFileName(string embed_file_name) {
    ActionsModulePINVOKE.EmbeddedGotoTarget_SetAttachedFileName(swigCPtr, embed_file_name);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetPageIndex() {
    // Page index and annotation index are plain ints that pass through with no managed-side range
    // check.
    int ret = ActionsModulePINVOKE.EmbeddedGotoTarget_GetPageIndex(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPageIndex(int page_index) {
    ActionsModulePINVOKE.EmbeddedGotoTarget_SetPageIndex(swigCPtr, page_index);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetFileAttachmentAnnotIndex() {
    int ret = ActionsModulePINVOKE.EmbeddedGotoTarget_GetFileAttachmentAnnotIndex(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFileAttachmentAnnotIndex(int annot_index) {
    ActionsModulePINVOKE.EmbeddedGotoTarget_SetFileAttachmentAnnotIndex(swigCPtr, annot_index);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public EmbeddedGotoTarget2 GetTarget() {
    // Returns the next step in the chain as a new wrapper marked true; walking a path means
    // calling GetTarget on each result in turn.
    EmbeddedGotoTarget2 ret = new EmbeddedGotoTarget2(ActionsModulePINVOKE.EmbeddedGotoTarget_GetTarget(swigCPtr), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTarget(EmbeddedGotoTarget2 target) {
    // Links the given target as the next step; a null argument is sent as IntPtr.Zero.
    ActionsModulePINVOKE.EmbeddedGotoTarget_SetTarget(swigCPtr, EmbeddedGotoTarget2.getCPtr(target));
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
  }
}
}
