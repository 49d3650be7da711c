/*
 * Binds the psi wrappers to the native library and carries errors raised inside native code back
 * to .NET. On first use of PSIModulePINVOKE, the nested helper hands the engine seven delegates. A
 * native error report calls one of them, which builds the matching .NET exception and parks it in
 * SWIGPendingException's per-thread slot until Retrieve takes it out. The other members are plain
 * extern declarations whose native objects cross as IntPtr handles.
 */
namespace evviria.pdf.psi {

using System;
using System.Runtime.InteropServices;
class PSIModulePINVOKE {
  /// <summary>
  /// Turns native error reports into pending .NET exceptions; its static constructor hands the
  /// callbacks to the engine.
  /// </summary>
  protected class SWIGExceptionHelper {

    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Each delegate sits in a static field so it stays reachable while the class is loaded: the
    /// engine keeps only a function pointer, which the garbage collector does not track.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionCallbacks_PSIModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_PSIModule(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate outOfMemoryDelegate);

    /// <summary>
    /// The C# name differs from the EntryPoint; only the EntryPoint has to match the native export.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_PSIModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_PSIModule(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// An exception already pending on this thread becomes the inner exception, so two reports in
    /// one native call chain together instead of tripping the check in Set.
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
    /// This (paramName, message) constructor takes no inner exception, so an earlier pending one
    /// survives only as text: "bad size" over a pending "read failed" becomes "bad size Inner
    /// Exception: read failed".
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, before any helper member is used, and registers the one-argument set first, then
    /// the set that also takes a parameter name.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_PSIModule(
                                applicationDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                outOfMemoryDelegate);

      SWIGRegisterExceptionCallbacksArgument_PSIModule(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating an instance here runs the helper's static constructor while this class initializes,
  /// which registers the callbacks.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  public class SWIGPendingException {
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// Shared by all threads and changed only under exceptionsLock; while it is zero, Pending and
    /// Retrieve skip the per-thread read.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// True only if something is waiting somewhere and this thread's own slot is filled; an
    /// exception set on another thread still yields false here.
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
    /// Refuses to overwrite: if this thread already holds one, it throws an ApplicationException
    /// naming the missed one, with e as inner, and leaves the slot and the count unchanged.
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
    /// Returns this thread's exception, empties the slot and lowers the shared count; with nothing
    /// waiting it returns null and changes nothing.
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

    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }

  /// <summary>
  /// Even empty, an explicit static constructor makes the runtime run the field initializers, the
  /// helper instance among them, just before the first use of any static member, so no extern below
  /// runs before registration.
  /// </summary>
  static PSIModulePINVOKE() {
  }

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PSICallback_Refresh")]
  public static extern void PSICallback_Refresh(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PSICallback_Release")]
  public static extern void PSICallback_Release(global::System.IntPtr jarg1);

  /// <summary>
  /// The marshaller turns the delegates into function pointers but does not keep them alive after
  /// this call; the caller must hold them for as long as the native object can call back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PSICallback_director_connect")]
  public static extern void PSICallback_director_connect(global::System.IntPtr jarg1, PSICallback.SwigDelegatePSICallback_0 jarg2, PSICallback.SwigDelegatePSICallback_1 jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PSI_AddPoint")]
  public static extern void PSI_AddPoint(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3, float jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PSI_ConvertToPDFAnnot")]
  public static extern global::System.IntPtr PSI_ConvertToPDFAnnot(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PSI_GetBitmap")]
  public static extern global::System.IntPtr PSI_GetBitmap(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PSI_GetContentsRect")]
  public static extern global::System.IntPtr PSI_GetContentsRect(global::System.IntPtr jarg1);

  /// <summary>
  /// With no MarshalAs, a bool crosses as a 4-byte Win32 BOOL: zero is false and any other value is
  /// true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PSI_IsEmpty")]
  public static extern bool PSI_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PSI_SetCallback")]
  public static extern void PSI_SetCallback(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PSI_SetColor")]
  public static extern void PSI_SetColor(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PSI_SetDiameter")]
  public static extern void PSI_SetDiameter(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PSI_SetOpacity")]
  public static extern void PSI_SetOpacity(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PSI")]
  public static extern void delete_PSI(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PSICallback")]
  public static extern void delete_PSICallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PSICallback")]
  public static extern global::System.IntPtr new_PSICallback();

  /// <summary>
  /// Three native constructors, told apart by their parameter lists: a handle and a flag, two ints
  /// and a flag, or a single handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PSI__SWIG_0")]
  public static extern global::System.IntPtr new_PSI__SWIG_0(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PSI__SWIG_1")]
  public static extern global::System.IntPtr new_PSI__SWIG_1(int jarg1, int jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PSI__SWIG_2")]
  public static extern global::System.IntPtr new_PSI__SWIG_2(global::System.IntPtr jarg1);

}

}
