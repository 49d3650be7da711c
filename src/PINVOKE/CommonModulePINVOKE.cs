/*
 * Declares the native entry points of the evviria library and the code that turns errors raised in
 * native code into managed exceptions. Initializing the outer class builds SWIGExceptionHelper,
 * whose static constructor hands the native library seven managed callbacks. When native code
 * reports an error it calls one of them, which creates the matching .NET exception and parks it in
 * SWIGPendingException for the current thread until Retrieve takes it. Most other members are
 * extern bindings that pass a native object, the pointer a wrapper keeps as swigCPtr, as their
 * first IntPtr.
 */
namespace evviria.common {

using System;
using System.Runtime.InteropServices;
/// <summary>
/// Every field and extern method here is static, and the type initializer is what starts the
/// callback registration described at swigExceptionHelper.
/// </summary>
class CommonModulePINVOKE {
  /// <summary>
  /// Bridges native error reports to .NET exceptions. Its static constructor runs once per
  /// application domain before the first instance is created, so the single instance in
  /// swigExceptionHelper is enough to register the callbacks; the instance itself carries no data.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// Shapes of the callbacks that native code invokes: one takes only a message, the other also
    /// the name of the offending parameter. The marshaler converts the strings to managed strings
    /// before the handler runs.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Each delegate is kept in a static field so it stays reachable for the life of the
    /// application domain. Native code holds only the function pointer made from it, and a
    /// collected delegate would leave that pointer dangling.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Hands the four message-only callbacks to the native library in the fixed order application,
    /// invalid-operation, I/O, out-of-memory. The native side receives them by position, so
    /// reordering the parameters would send errors to the wrong exception type.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionCallbacks_CommonModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_CommonModule(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate outOfMemoryDelegate);

    /// <summary>
    /// The C# method name differs from the exported symbol. Only EntryPoint is looked up, so that
    /// string must match the native export while the method name is free. Parameter order is
    /// argument, argument-null, out-of-range.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_CommonModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_CommonModule(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each handler first calls Retrieve, so an exception already pending on this thread becomes
    /// the inner exception of the new one and is cleared. Without that step Set would find the slot
    /// occupied and throw its fatal ApplicationException instead.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new global::System.ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidOperationException(string message) {
      SWIGPendingException.Set(new global::System.InvalidOperationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingIOException(string message) {
      SWIGPendingException.Set(new global::System.IO.IOException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOutOfMemoryException(string message) {
      SWIGPendingException.Set(new global::System.OutOfMemoryException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// ArgumentException has a constructor that takes message, parameter name and inner exception
    /// together, so the earlier pending exception stays chained as an object here.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// The ArgumentNullException constructor used takes a parameter name and a message but no inner
    /// exception, so an earlier pending exception survives only as text. With message "value
    /// missing" and an earlier exception whose Message is "read failed", the result reads "value
    /// missing Inner Exception: read failed". Note the argument order: paramName comes first.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Folds an earlier exception's message into the text in the same way as the null case;
    /// ArgumentOutOfRangeException also takes paramName first.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Registers both callback sets once, before the first instance exists. The delegate fields
    /// above are already set at this point, because static field initializers run before the static
    /// constructor body.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_CommonModule(
                                applicationDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                outOfMemoryDelegate);

      SWIGRegisterExceptionCallbacksArgument_CommonModule(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating this instance triggers the SWIGExceptionHelper static constructor, so the callbacks
  /// are registered while CommonModulePINVOKE is initialized, before any of its extern methods is
  /// first called.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Per-thread mailbox for an exception created by a native error callback. A callback calls Set
  /// on some thread, and Retrieve or Pending on that same thread later see it. At most one
  /// exception can wait per thread.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, null until Set runs on that thread, so an error raised during
    /// a native call on one thread is never picked up on another.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// Count of exceptions waiting across all threads, shared rather than per-thread. Pending and
    /// Retrieve check it first, so the usual no-error case does not touch the thread-static slot.
    /// Set raises it and Retrieve lowers it, both under exceptionsLock.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Created in the static constructor below; every change to numExceptionsPending happens inside
    /// a lock on it.
    /// </summary>
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// True only when some thread has an exception waiting and the calling thread is one of them.
    /// The shared count alone cannot answer for this thread, so the thread-static slot decides.
    /// Reading it clears nothing.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    /// <summary>
    /// Stores e for the calling thread and counts it. If the slot is already taken, the earlier
    /// exception was never retrieved. In that case this throws an ApplicationException naming it,
    /// with e as inner, and leaves both the earlier exception and the count unchanged.
    /// </summary>
    public static void Set(global::System.Exception e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Takes and clears the calling thread's exception and lowers the shared count, or returns null
    /// when nothing waits. Example: after one Set on thread A the count is 1. Retrieve on thread B
    /// sees count 1 but an empty slot and returns null, while Retrieve on A returns the exception
    /// and brings the count to 0.
    /// </summary>
    public static global::System.Exception Retrieve() {
      global::System.Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }

    /// <summary>
    /// Creates the lock object, which happens before Set or Retrieve can first lock on it.
    /// </summary>
    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }

  /// <summary>
  /// An explicit static constructor, even an empty one, makes the static field initializers run
  /// exactly when the class is first used. Without it, calls that touch only extern methods and no
  /// static field might never run them, leaving swigExceptionHelper unbuilt and the callbacks
  /// unregistered.
  /// </summary>
  static CommonModulePINVOKE() {
  }

  /// <summary>
  /// Each extern below maps to the export named in EntryPoint in the library called evviria, which
  /// the runtime loads on first call. For object methods, jarg1 is the native object pointer a
  /// wrapper passes as its swigCPtr.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bitmap_GetBpp")]
  public static extern int Bitmap_GetBpp(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns an address as a bare IntPtr; the declaration copies no data, so any reads go straight
  /// to native memory.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bitmap_GetBuffer")]
  public static extern global::System.IntPtr Bitmap_GetBuffer(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bitmap_GetHeight")]
  public static extern int Bitmap_GetHeight(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bitmap_GetPitch")]
  public static extern int Bitmap_GetPitch(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bitmap_GetWidth")]
  public static extern int Bitmap_GetWidth(global::System.IntPtr jarg1);

  /// <summary>
  /// bool results and parameters here use the default P/Invoke marshaling, a 4-byte value where any
  /// non-zero value means true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bitmap_IsEmpty")]
  public static extern bool Bitmap_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// These take no object argument and return a native pointer, not a managed value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DateTime_GetLocalTime")]
  public static extern global::System.IntPtr DateTime_GetLocalTime();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DateTime_GetUTCTime")]
  public static extern global::System.IntPtr DateTime_GetUTCTime();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DateTime_IsValid")]
  public static extern bool DateTime_IsValid(global::System.IntPtr jarg1);

  /// <summary>
  /// jarg1 is the object to change. The nine values after it have the same types and order as the
  /// arguments of new_DateTime__SWIG_2, with the eighth a signed short and the rest ushort.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DateTime_Set")]
  public static extern void DateTime_Set(global::System.IntPtr jarg1, ushort jarg2, ushort jarg3, ushort jarg4, ushort jarg5, ushort jarg6, ushort jarg7, ushort jarg8, short jarg9, ushort jarg10);

  /// <summary>
  /// For a string return marked LPWStr, the marshaler copies the UTF-16 text into a managed string
  /// and then frees the native buffer with CoTaskMemFree, so the native side must return memory
  /// that allocator can release. Library_GetVersion follows the same rule.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DateTime_ToString")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string DateTime_ToString(global::System.IntPtr jarg1);

  /// <summary>
  /// Wires six managed delegates to the native object at jarg1 so it can call back into managed
  /// code. The native side keeps only function pointers, so the delegate instances passed here must
  /// stay reachable for as long as that object may call them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocEventCallback_director_connect")]
  public static extern void DocEventCallback_director_connect(global::System.IntPtr jarg1, DocEventCallback.SwigDelegateDocEventCallback_0 jarg2, DocEventCallback.SwigDelegateDocEventCallback_1 jarg3, DocEventCallback.SwigDelegateDocEventCallback_2 jarg4, DocEventCallback.SwigDelegateDocEventCallback_3 jarg5, DocEventCallback.SwigDelegateDocEventCallback_4 jarg6, DocEventCallback.SwigDelegateDocEventCallback_5 jarg7);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Image_AddFrame")]
  public static extern bool Image_AddFrame(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Image_GetFrameBitmap")]
  public static extern global::System.IntPtr Image_GetFrameBitmap(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Image_GetFrameCount")]
  public static extern int Image_GetFrameCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Image_GetHeight")]
  public static extern int Image_GetHeight(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Image_GetType")]
  public static extern int Image_GetType(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Image_GetWidth")]
  public static extern int Image_GetWidth(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Image_GetXDPI")]
  public static extern int Image_GetXDPI(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Image_GetYDPI")]
  public static extern int Image_GetYDPI(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Image_IsEmpty")]
  public static extern bool Image_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// Overloads of one native method cannot share an export name, so each gets its own suffixed
  /// entry point; __SWIG_1 takes an extra object pointer before the string. Both pass the string as
  /// a null-terminated UTF-16 pointer that the marshaler frees after the call returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Image_SaveAs__SWIG_0")]
  public static extern bool Image_SaveAs__SWIG_0(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Image_SaveAs__SWIG_1")]
  public static extern bool Image_SaveAs__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Image_SetDPIs")]
  public static extern void Image_SetDPIs(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The Library_ functions take no object pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Library_EnableJavaScript")]
  public static extern bool Library_EnableJavaScript(bool jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Library_GetVersion")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Library_GetVersion();

  /// <summary>
  /// Both strings go over as UTF-16. The int result is returned as is; this declaration maps no
  /// value of it to an exception.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Library_Initialize")]
  public static extern int Library_Initialize([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The trailing IntPtr is a native object pointer. Only that pointer crosses, so nothing in this
  /// call keeps a managed wrapper for it alive.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Library_RegisterSecurityCallback")]
  public static extern bool Library_RegisterSecurityCallback([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Library_RegisterSignatureCallback")]
  public static extern bool Library_RegisterSignatureCallback([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Library_Reinitialize")]
  public static extern int Library_Reinitialize();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Library_Release")]
  public static extern void Library_Release();

  /// <summary>
  /// Each Set*Callback below follows the same pattern: the callback object goes over as its raw
  /// pointer, and the bool carries the native result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Library_SetActionCallback")]
  public static extern bool Library_SetActionCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Library_SetAnnotIconProviderCallback")]
  public static extern bool Library_SetAnnotIconProviderCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Library_SetCacheSize")]
  public static extern bool Library_SetCacheSize(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Library_SetDocEventCallback")]
  public static extern bool Library_SetDocEventCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Library_SetLogFile")]
  public static extern void Library_SetLogFile([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Library_SetNotifierCallback")]
  public static extern bool Library_SetNotifierCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Library_SetRenderTextGamma")]
  public static extern void Library_SetRenderTextGamma(float jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Library_UnregisterSecurityCallback")]
  public static extern bool Library_UnregisterSecurityCallback([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="NotifierCallback_OnOutOfMemory")]
  public static extern void NotifierCallback_OnOutOfMemory(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="NotifierCallback_Release")]
  public static extern void NotifierCallback_Release(global::System.IntPtr jarg1);

  /// <summary>
  /// Connects two delegates for NotifierCallback, under the same reachability rule as
  /// DocEventCallback_director_connect.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="NotifierCallback_director_connect")]
  public static extern void NotifierCallback_director_connect(global::System.IntPtr jarg1, NotifierCallback.SwigDelegateNotifierCallback_0 jarg2, NotifierCallback.SwigDelegateNotifierCallback_1 jarg3);

  /// <summary>
  /// Path arguments such as jarg2 are pointers to native values, not managed structs, so the caller
  /// passes an object's native pointer rather than the value itself.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Path_AppendEllipse")]
  public static extern bool Path_AppendEllipse(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Path_AppendRect")]
  public static extern bool Path_AppendRect(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Path_Clear")]
  public static extern void Path_Clear(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Path_CloseFigure")]
  public static extern bool Path_CloseFigure(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Path_CubicBezierTo")]
  public static extern bool Path_CubicBezierTo(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, global::System.IntPtr jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Path_GetPoint")]
  public static extern global::System.IntPtr Path_GetPoint(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Path_GetPointCount")]
  public static extern int Path_GetPointCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Path_GetPointType")]
  public static extern int Path_GetPointType(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Path_IsEmpty")]
  public static extern bool Path_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Path_LineTo")]
  public static extern bool Path_LineTo(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Path_MoveTo")]
  public static extern bool Path_MoveTo(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Path_RemovePoint")]
  public static extern bool Path_RemovePoint(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Takes an int, a native pointer and an int, the same argument kinds that Path_GetPoint and
  /// Path_GetPointType deal in.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Path_SetPoint")]
  public static extern bool Path_SetPoint(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Path_Transform")]
  public static extern void Path_Transform(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Progressive_Continue")]
  public static extern int Progressive_Continue(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Progressive_GetRateOfProgress")]
  public static extern int Progressive_GetRateOfProgress(global::System.IntPtr jarg1);

  /// <summary>
  /// Range_AddSegment takes three ints after the object, the same shape as new_Range__SWIG_2, while
  /// Range_AddSingle takes one, like new_Range__SWIG_1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Range_AddSegment")]
  public static extern void Range_AddSegment(global::System.IntPtr jarg1, int jarg2, int jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Range_AddSingle")]
  public static extern void Range_AddSingle(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Range_GetSegmentCount")]
  public static extern int Range_GetSegmentCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Range_GetSegmentEnd")]
  public static extern int Range_GetSegmentEnd(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Range_GetSegmentStart")]
  public static extern int Range_GetSegmentStart(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Range_IsEmpty")]
  public static extern bool Range_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Range_RemoveAll")]
  public static extern void Range_RemoveAll(global::System.IntPtr jarg1);

  /// <summary>
  /// The Renderer setters below return nothing, so they report no success or failure; only the
  /// Render* calls and IsEmpty return a bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_IsEmpty")]
  public static extern bool Renderer_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_RenderAnnot")]
  public static extern bool Renderer_RenderAnnot(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_RenderGraphicsObject")]
  public static extern bool Renderer_RenderGraphicsObject(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, global::System.IntPtr jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetClearType")]
  public static extern void Renderer_SetClearType(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetClipPathFill")]
  public static extern void Renderer_SetClipPathFill(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetClipPathStroke")]
  public static extern void Renderer_SetClipPathStroke(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, global::System.IntPtr jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetClipRect")]
  public static extern void Renderer_SetClipRect(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetColorMode")]
  public static extern void Renderer_SetColorMode(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetForceDownSample")]
  public static extern void Renderer_SetForceDownSample(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetForceHalftone")]
  public static extern void Renderer_SetForceHalftone(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetLayerContext")]
  public static extern void Renderer_SetLayerContext(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The two colours are passed as unsigned 32-bit values, copied bit for bit.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetMappingModeColors")]
  public static extern void Renderer_SetMappingModeColors(global::System.IntPtr jarg1, uint jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetPrintTextAsGraphic")]
  public static extern void Renderer_SetPrintTextAsGraphic(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetPrintTextAsImage")]
  public static extern void Renderer_SetPrintTextAsImage(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetRenderAnnotAppearanceType")]
  public static extern void Renderer_SetRenderAnnotAppearanceType(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetRenderContentFlags")]
  public static extern void Renderer_SetRenderContentFlags(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetRenderFormField")]
  public static extern void Renderer_SetRenderFormField(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetRenderImageAntiAliasing")]
  public static extern void Renderer_SetRenderImageAntiAliasing(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetRenderPathAntiAliasing")]
  public static extern void Renderer_SetRenderPathAntiAliasing(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetRenderPathThinLine")]
  public static extern void Renderer_SetRenderPathThinLine(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetRenderSignature")]
  public static extern void Renderer_SetRenderSignature(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_SetRenderTextAntiAliasing")]
  public static extern void Renderer_SetRenderTextAntiAliasing(global::System.IntPtr jarg1, bool jarg2);

  /// <summary>
  /// The Start* calls return a native pointer rather than a status code, so their outcome arrives
  /// as an object address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_StartQuickRender")]
  public static extern global::System.IntPtr Renderer_StartQuickRender(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, global::System.IntPtr jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_StartRender")]
  public static extern global::System.IntPtr Renderer_StartRender(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, global::System.IntPtr jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_StartRenderBitmap")]
  public static extern global::System.IntPtr Renderer_StartRenderBitmap(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, global::System.IntPtr jarg4, int jarg5, global::System.IntPtr jarg6);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Renderer_StartRenderReflowPage")]
  public static extern global::System.IntPtr Renderer_StartRenderReflowPage(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, global::System.IntPtr jarg4);

  /// <summary>
  /// Each delete_ releases the native object at jarg1. The Dispose methods call the matching one
  /// only while swigCMemOwn is set and then zero the pointer, so each owned object is released
  /// once.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Bitmap")]
  public static extern void delete_Bitmap(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_DateTime")]
  public static extern void delete_DateTime(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_DocEventCallback")]
  public static extern void delete_DocEventCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Font")]
  public static extern void delete_Font(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_GraphState")]
  public static extern void delete_GraphState(global::System.IntPtr jarg1);

  /// <summary>
  /// new_GraphState__SWIG_1 takes floats and ints interleaved and a final pointer. These parameter
  /// types must match the native export exactly, since P/Invoke does not check signatures at run
  /// time.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_GraphState__SWIG_1")]
  public static extern global::System.IntPtr new_GraphState__SWIG_1(float jarg1, int jarg2, float jarg3, int jarg4, float jarg5, global::System.IntPtr jarg6);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_GraphState__SWIG_2")]
  public static extern global::System.IntPtr new_GraphState__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Image")]
  public static extern void delete_Image(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Library")]
  public static extern void delete_Library(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_NotifierCallback")]
  public static extern void delete_NotifierCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Path")]
  public static extern void delete_Path(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Progressive")]
  public static extern void delete_Progressive(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Range")]
  public static extern void delete_Range(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Renderer")]
  public static extern void delete_Renderer(global::System.IntPtr jarg1);

  /// <summary>
  /// Each new_ call returns the address of a native object, the kind of pointer a wrapper keeps as
  /// swigCPtr and passes to the matching delete_ when it owns it. The suffixes __SWIG_0, __SWIG_1
  /// and so on tell overloaded constructors apart.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Bitmap__SWIG_0")]
  public static extern global::System.IntPtr new_Bitmap__SWIG_0(int jarg1, int jarg2, int jarg3, global::System.IntPtr jarg4, int jarg5);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Bitmap__SWIG_1")]
  public static extern global::System.IntPtr new_Bitmap__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_DateTime__SWIG_0")]
  public static extern global::System.IntPtr new_DateTime__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_DateTime__SWIG_1")]
  public static extern global::System.IntPtr new_DateTime__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_DateTime__SWIG_2")]
  public static extern global::System.IntPtr new_DateTime__SWIG_2(ushort jarg1, ushort jarg2, ushort jarg3, ushort jarg4, ushort jarg5, ushort jarg6, ushort jarg7, short jarg8, ushort jarg9);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_DocEventCallback")]
  public static extern global::System.IntPtr new_DocEventCallback();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Font__SWIG_1")]
  public static extern global::System.IntPtr new_Font__SWIG_1(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Image__SWIG_0")]
  public static extern global::System.IntPtr new_Image__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Image__SWIG_1")]
  public static extern global::System.IntPtr new_Image__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Image__SWIG_2")]
  public static extern global::System.IntPtr new_Image__SWIG_2(global::System.IntPtr jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Image__SWIG_3")]
  public static extern global::System.IntPtr new_Image__SWIG_3(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Image__SWIG_4")]
  public static extern global::System.IntPtr new_Image__SWIG_4(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_NotifierCallback")]
  public static extern global::System.IntPtr new_NotifierCallback();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Path__SWIG_0")]
  public static extern global::System.IntPtr new_Path__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Path__SWIG_1")]
  public static extern global::System.IntPtr new_Path__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Progressive")]
  public static extern global::System.IntPtr new_Progressive(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Range__SWIG_0")]
  public static extern global::System.IntPtr new_Range__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Range__SWIG_1")]
  public static extern global::System.IntPtr new_Range__SWIG_1(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Range__SWIG_2")]
  public static extern global::System.IntPtr new_Range__SWIG_2(int jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Range__SWIG_3")]
  public static extern global::System.IntPtr new_Range__SWIG_3(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Renderer__SWIG_0")]
  public static extern global::System.IntPtr new_Renderer__SWIG_0(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Renderer__SWIG_1")]
  public static extern global::System.IntPtr new_Renderer__SWIG_1(global::System.IntPtr jarg1);

}

}
