/*
 * Lets native code call managed timer handlers: the public constructor creates an owned native
 * TimerCallback, then registers a delegate so native timer events reach an OnTimer override.
 */
namespace evviria.pdf.interform {
internal partial class TimerCallback : System.IDisposable, ITimerCallback {
  private global::System.IntPtr swigCPtr;
  protected bool swigCMemOwn;

  internal TimerCallback(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(TimerCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Forwards to the native implementation; this runs when no subclass overrides OnTimer.
  /// </summary>
  public virtual void OnTimer(int timer) {
    InterFormModulePINVOKE.TimerCallback_OnTimer(swigCPtr, timer);
  }

  public TimerCallback() : this(InterFormModulePINVOKE.new_TimerCallback(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A delegate is created only for an override; otherwise null is registered.
    if (SwigDerivedClassHasMethod("OnTimer", swigMethodTypes0)) {
      swigDelegate0 = new TimerCallbackDelegate(SwigDirectorOnTimer);
    }
    // The delegate field keeps it alive while native code holds it.
    InterFormModulePINVOKE.TimerCallback_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // For TimerCallback itself IsSubclassOf is false, so only a subclass override counts.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(TimerCallback));
    return hasDerivedMethod;
  }

  private void SwigDirectorOnTimer(int timer) {
    OnTimer(timer);
  }

  internal delegate void TimerCallbackDelegate(int timer);

  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(int) };
  private TimerCallbackDelegate swigDelegate0;
}

}
