/*
 * Lets managed code receive form-filler callbacks from the native engine by pairing a native
 * director object with a host IFillerAssistCallback. The public constructor creates and owns the
 * native object, builds one delegate per callback, passes them all to the native connect call,
 * then pins itself with a GCHandle. Native calls arrive at the SwigDirector methods, which wrap
 * raw pointers in managed objects and forward them to the host, returning false, 0 or nothing when
 * no host is set. Release frees that handle; Dispose or the finalizer deletes the native object
 * when this wrapper owns it.
 */
namespace evviria.pdf.interform {

using System;
using System.Runtime.InteropServices;

internal partial class FillerAssistCallback : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// The host that receives forwarded calls; when it is null, every forward is skipped.
  /// </summary>
  private IFillerAssistCallback derivedObj;

  internal FillerAssistCallback(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// A null wrapper yields IntPtr.Zero, so it reaches native code as a null pointer.
  /// </summary>
  internal static global::System.IntPtr getCPtr(FillerAssistCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~FillerAssistCallback() {
    Dispose();
  }

  /// <summary>
  /// Works under a lock and can be repeated: the native object is deleted only while owned, and the
  /// pointer is zeroed so a second Dispose or the finalizer does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          InterFormModulePINVOKE.delete_FillerAssistCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// SwigDirectorConnect runs before derivedObj is assigned. The GCHandle keeps this wrapper and
  /// its delegate fields reachable while native code holds their function pointers, until
  /// SwigDirectorRelease frees it.
  /// </summary>
  public FillerAssistCallback(IFillerAssistCallback callback) : this(InterFormModulePINVOKE.new_FillerAssistCallback(), true) {
    SwigDirectorConnect();
    derivedObj = callback;
    gch = GCHandle.Alloc(this);
  }

  /// <summary>
  /// SwigDerivedClassHasMethod returns true for every name, so all seven delegates are built. They
  /// are kept in fields so the garbage collector cannot reclaim them while native code can still
  /// call them.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Release", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateFillerAssistCallback_0(SwigDirectorRelease);
    if (SwigDerivedClassHasMethod("GetVersion", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateFillerAssistCallback_1(SwigDirectorGetVersion);
    if (SwigDerivedClassHasMethod("Refresh", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateFillerAssistCallback_2(SwigDirectorRefresh);
    if (SwigDerivedClassHasMethod("SetTimerCallback", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateFillerAssistCallback_3(SwigDirectorSetTimerCallback);
    if (SwigDerivedClassHasMethod("KillTimer", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateFillerAssistCallback_4(SwigDirectorKillTimer);
    if (SwigDerivedClassHasMethod("FocusGotOnControl", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateFillerAssistCallback_5(SwigDirectorFocusGotOnControl);
    if (SwigDerivedClassHasMethod("FocusLostFromControl", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateFillerAssistCallback_6(SwigDirectorFocusLostFromControl);
    // Delegates are passed by position, so this order decides which native slot calls which
    // director method.
    InterFormModulePINVOKE.FillerAssistCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6);
  }

  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    return true;
  }

  /// <summary>
  /// The host's Release runs first, then the constructor's GCHandle is freed and the wrapper
  /// becomes collectable. A second call would find the handle already freed.
  /// </summary>
  private bool SwigDirectorRelease() {
    bool ret = derivedObj != null && derivedObj.Release();
    gch.Free();
    return ret;
  }

  private int SwigDirectorGetVersion() {
    return derivedObj == null ? 0 : derivedObj.GetVersion();
  }

  /// <summary>
  /// The page wrapper is created with the ownership flag set and the rect wrapper with it cleared.
  /// </summary>
  private void SwigDirectorRefresh(IntPtr page, IntPtr rect) {
    if (derivedObj != null) derivedObj.Refresh(new evviria.pdf.PdfPage(page, true), new evviria.common.fxcrt.Rect(rect, false));
  }

  /// <summary>
  /// out_timer_id is set before the host call because an out parameter must be assigned even when
  /// derivedObj is null; in that case the result is false with id 0.
  /// </summary>
  private bool SwigDirectorSetTimerCallback(int elapse, IntPtr timer, out int out_timer_id) {
    out_timer_id = 0;
    return derivedObj != null && derivedObj.SetTimerCallback(elapse, new TimerCallback(timer, false), out out_timer_id);
  }

  private bool SwigDirectorKillTimer(int timer_id) {
    return derivedObj != null && derivedObj.KillTimer(timer_id);
  }

  /// <summary>
  /// value arrives as a UTF-16 string under the delegate's LPWStr marshaling, and the control
  /// wrapper is created with the ownership flag set.
  /// </summary>
  private void SwigDirectorFocusGotOnControl(IntPtr control, string value) {
    if (derivedObj != null) derivedObj.FocusGotOnControl(new Control2(control, true), value);
  }

  private void SwigDirectorFocusLostFromControl(IntPtr control, string value) {
    if (derivedObj != null) derivedObj.FocusLostFromControl(new Control2(control, true), value);
  }

  internal delegate bool SwigDelegateFillerAssistCallback_0();
  internal delegate int SwigDelegateFillerAssistCallback_1();
  internal delegate void SwigDelegateFillerAssistCallback_2(IntPtr page, IntPtr rect);
  internal delegate bool SwigDelegateFillerAssistCallback_3(int elapse, IntPtr timer, out int out_timer_id);
  internal delegate bool SwigDelegateFillerAssistCallback_4(int timer_id);
  internal delegate void SwigDelegateFillerAssistCallback_5(IntPtr control, [MarshalAs(UnmanagedType.LPWStr)] string value);
  internal delegate void SwigDelegateFillerAssistCallback_6(IntPtr control, [MarshalAs(UnmanagedType.LPWStr)] string value);

  /// <summary>
  /// Parameter type lists for each callback, in delegate order; they only feed
  /// SwigDerivedClassHasMethod, which does not read them.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] {  };
  private static global::System.Type[] swigMethodTypes2 = new global::System.Type[] { typeof(evviria.pdf.PdfPage), typeof(evviria.common.fxcrt.Rect) };
  private static global::System.Type[] swigMethodTypes3 = new global::System.Type[] { typeof(int), typeof(ITimerCallback), typeof(int).MakeByRefType() };
  private static global::System.Type[] swigMethodTypes4 = new global::System.Type[] { typeof(int) };
  private static global::System.Type[] swigMethodTypes5 = new global::System.Type[] { typeof(Control2), typeof(string) };
  private static global::System.Type[] swigMethodTypes6 = new global::System.Type[] { typeof(Control2), typeof(string) };
  private SwigDelegateFillerAssistCallback_0 swigDelegate0;
  private SwigDelegateFillerAssistCallback_1 swigDelegate1;
  private SwigDelegateFillerAssistCallback_2 swigDelegate2;
  private SwigDelegateFillerAssistCallback_3 swigDelegate3;
  private SwigDelegateFillerAssistCallback_4 swigDelegate4;
  private SwigDelegateFillerAssistCallback_5 swigDelegate5;
  private SwigDelegateFillerAssistCallback_6 swigDelegate6;
  private GCHandle gch;

}

}
