/*
 * Wraps a native action object behind an IntPtr handle and an ownership flag. It exposes creation,
 * copying, type and document lookup, the action dictionary and an indexed list of sub-actions.
 * Every instance method passes swigCPtr to a matching ActionsModulePINVOKE function. Most methods
 * then check SWIGPendingException, so an error recorded during the native call is rethrown as a
 * managed exception. GetDocument and GetSubAction wrap their results as owning, while GetDict's
 * dictionary is wrapped as non-owning.
 */
namespace evviria.pdf.actions
{
  internal sealed partial class Action2 : global::System.IDisposable, IAction
  {
    private global::System.IntPtr swigCPtr;
    /// <summary>
    /// Records whether this wrapper owns the native object; the factory and both public
    /// constructors pass true.
    /// </summary>
    private bool swigCMemOwn;

    internal Action2(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    /// <summary>
    /// Handles null by mapping it to IntPtr.Zero, so SetSubAction(0, null) sends a zero pointer to
    /// native code.
    /// </summary>
    internal static global::System.IntPtr getCPtr(Action2 obj)
    {
      return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer calls Dispose, the same path as explicit disposal, so an undisposed wrapper
    /// still reaches it when collected.
    /// </summary>
    ~Action2()
    {
      Dispose();
    }

    /// <summary>
    /// The enum is sent as its int value, and the new wrapper owns the handle.
    /// </summary>
    public static Action2 Create(PdfDocument document, Type2 action_type)
    {
      Action2 ret = new Action2(ActionsModulePINVOKE.Action_Create(PdfDocument.getCPtr(document), (int)action_type), true);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public Action2(PdfDocument document, evviria.pdf.objects.PdfDictionary action_dict) : this(ActionsModulePINVOKE.new_Action__SWIG_0(PdfDocument.getCPtr(document), evviria.pdf.objects.PdfDictionary.getCPtr(action_dict)), true)
    {
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public Action2(Action2 action) : this(ActionsModulePINVOKE.new_Action__SWIG_1(Action2.getCPtr(action)), true)
    {
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public bool IsEmpty()
    {
      bool ret = ActionsModulePINVOKE.Action_IsEmpty(swigCPtr);
      return ret;
    }

    /// <summary>
    /// This hides object.GetType, so code that needs the runtime type must call it through an
    /// object reference.
    /// </summary>
    public Type2 GetType()
    {
      int ret = ActionsModulePINVOKE.Action_GetType(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return (Type2)ret;
    }

    public PdfDocument GetDocument()
    {
      PdfDocument ret = new PdfDocument(ActionsModulePINVOKE.Action_GetDocument(swigCPtr), true);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A zero pointer yields null; any other handle is wrapped with ownership false.
    /// </summary>
    public evviria.pdf.objects.PdfDictionary GetDict() {
      global::System.IntPtr cPtr = ActionsModulePINVOKE.Action_GetDict(swigCPtr);
      evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public int GetSubActionCount()
    {
      int ret = ActionsModulePINVOKE.Action_GetSubActionCount(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The index is forwarded unchanged, and native code enforces its range. The wrapper is built
    /// before any pending error is rethrown.
    /// </summary>
    public Action2 GetSubAction(int index)
    {
      Action2 ret = new Action2(ActionsModulePINVOKE.Action_GetSubAction(swigCPtr, index), true);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetSubAction(int index, Action2 sub_action)
    {
      ActionsModulePINVOKE.Action_SetSubAction(swigCPtr, index, Action2.getCPtr(sub_action));
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertSubAction(int index, Action2 sub_action)
    {
      ActionsModulePINVOKE.Action_InsertSubAction(swigCPtr, index, Action2.getCPtr(sub_action));
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveSubAction(int index)
    {
      ActionsModulePINVOKE.Action_RemoveSubAction(swigCPtr, index);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAllSubActions()
    {
      ActionsModulePINVOKE.Action_RemoveAllSubActions(swigCPtr);
      if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
