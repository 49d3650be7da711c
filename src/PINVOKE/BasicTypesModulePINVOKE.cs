/*
 * Declares the native entry points for a wide-string array and carries errors raised in native
 * code back as managed exceptions. Creating the static swigExceptionHelper runs its static
 * constructor, which hands seven managed delegates to the native library. When native code reports
 * an error, it calls one of those delegates. The delegate wraps the message in a .NET exception
 * and parks it in SWIGPendingException for the current thread. Retrieve hands back and clears that
 * exception, so a caller can throw it after the native call returns.
 */
namespace evviria.common {

using System;
using System.Runtime.InteropServices;
class BasicTypesModulePINVOKE {
  /// <summary>
  /// The delegates are kept in static fields so they stay reachable while native code holds their
  /// function pointers; a delegate held nowhere managed could be collected and the native callback
  /// would then call into freed code.
  /// </summary>
  protected class SWIGExceptionHelper {

    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// The native side matches delegates by position, so the argument order here must match the
    /// order it expects.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionCallbacks_BasicTypesModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_BasicTypesModule(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate outOfMemoryDelegate);

    /// <summary>
    /// The managed name differs from the EntryPoint; the symbol actually called is
    /// SWIGRegisterExceptionArgumentCallbacks_BasicTypesModule.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_BasicTypesModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_BasicTypesModule(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each setter first calls Retrieve, which clears this thread's slot, so the following Set does
    /// not hit its fatal check. An exception already pending becomes the inner exception, which
    /// lets a chain of native errors nest.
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

    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException takes paramName before message, unlike ArgumentException, and has no
    /// overload for paramName, message and an inner exception. The earlier exception's text is
    /// therefore appended to the message instead. For example, message "bad" with a pending
    /// exception whose message is "x" becomes "bad Inner Exception: x".
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// This follows the same pattern as the null case: paramName comes first and the earlier
    /// exception survives only as appended text.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// This runs once, when SWIGExceptionHelper is first instantiated by the field below, and
    /// registers all seven callbacks.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_BasicTypesModule(
                                applicationDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                outOfMemoryDelegate);

      SWIGRegisterExceptionCallbacksArgument_BasicTypesModule(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// The instance is created only for its side effect of running SWIGExceptionHelper's static
  /// constructor.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  public class SWIGPendingException {
    /// <summary>
    /// The slot is per thread, so an exception set by a callback is retrieved on that same thread.
    /// The counter below is shared across threads and changed only under exceptionsLock.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    private static int numExceptionsPending = 0;
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// This is true only when the shared counter is positive and this thread's slot is also set.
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
    /// A second Set before a Retrieve on the same thread throws rather than overwrite, so an
    /// earlier native error is never silently lost. The new exception becomes the inner one of that
    /// error.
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
    /// Returns null when nothing is pending. Otherwise it returns the exception, clears this
    /// thread's slot and decrements the shared count, so an immediate second call returns null.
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
    /// Creates the object that Set and Retrieve lock on while changing numExceptionsPending.
    /// </summary>
    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }

  /// <summary>
  /// The explicit static constructor, though empty, makes the type initialize before any static
  /// member is first used. So swigExceptionHelper, and with it callback registration, is in place
  /// before the first native call through this class.
  /// </summary>
  static BasicTypesModulePINVOKE() {
  }

  /// <summary>
  /// Every array function takes the native object pointer as jarg1, and strings cross as
  /// null-terminated UTF-16 (LPWStr).
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WStringArray_Add")]
  public static extern void WStringArray_Add(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Indices and sizes are uint, so a managed int must be cast and cannot carry a negative value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WStringArray_GetAt")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string WStringArray_GetAt(global::System.IntPtr jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WStringArray_GetSize")]
  public static extern uint WStringArray_GetSize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WStringArray_InsertAt")]
  public static extern void WStringArray_InsertAt(global::System.IntPtr jarg1, uint jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WStringArray_RemoveAll")]
  public static extern void WStringArray_RemoveAll(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WStringArray_RemoveAt")]
  public static extern void WStringArray_RemoveAt(global::System.IntPtr jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_WStringArray")]
  public static extern void delete_WStringArray(global::System.IntPtr jarg1);

  /// <summary>
  /// The pointer returned by either constructor is what Dispose later passes to delete_WStringArray
  /// when the wrapper owns it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_WStringArray__SWIG_0")]
  public static extern global::System.IntPtr new_WStringArray__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_WStringArray__SWIG_1")]
  public static extern global::System.IntPtr new_WStringArray__SWIG_1(global::System.IntPtr jarg1);

}

}
