/*
 * Declares the native entry points of the evviria library for signatures, timestamp servers and
 * their manager, and carries native errors into managed exceptions. A nested helper registers
 * managed callbacks with the library when this class is first initialized. Native code calls one
 * of them to record an exception, which is held per thread in SWIGPendingException until Retrieve
 * takes it out. Native objects travel as IntPtr and strings as UTF-16. A few managed wrappers add
 * a terminating byte to byte arrays, or put objects in GCHandles, before calling the private
 * imports.
 */
namespace evviria.pdf.signature {

using System;
using System.Runtime.InteropServices;
class SignatureModulePINVOKE {
  /// <summary>
  /// Holds the delegates native code calls to raise each managed exception kind, and hands them to
  /// the library in its static constructor. Keeping them in static fields keeps the delegates
  /// reachable while native code may call them, because the marshaller does not keep a delegate
  /// alive after the registration call returns.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// The callbacks get a message and, for the argument kinds, the name of the offending
    /// parameter.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// One delegate per exception kind: the first four are registered in one call, the three
    /// argument ones in a second.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionCallbacks_SignatureModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_SignatureModule(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate outOfMemoryDelegate);

    /// <summary>
    /// The managed name orders its words differently from the native symbol, and EntryPoint is what
    /// binds it to the right export.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_SignatureModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_SignatureModule(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each setter first retrieves any exception already pending on this thread and uses it as the
    /// inner exception. That empties the slot, so Set does not hit its missed-exception check, and
    /// the earlier error is kept in the chain rather than lost.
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
    /// ArgumentException has a constructor taking message, parameter name and inner exception
    /// together, so the pending exception is kept as a real inner exception here.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException has no constructor taking parameter name, message and inner exception
    /// together, so only the pending exception's message is kept, appended to the text. For
    /// example, "bad" with a pending "io failed" becomes "bad Inner Exception: io failed". Note the
    /// constructor order: parameter name first, message second.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// The same flattening applies here, for the same reason: there is no constructor taking
    /// parameter name, message and inner exception together.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, before the helper's first use, and registers both callback sets with the library.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_SignatureModule(
                                applicationDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                outOfMemoryDelegate);

      SWIGRegisterExceptionCallbacksArgument_SignatureModule(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating an instance here runs the helper's static constructor during this class's own
  /// initialization. That initialization happens before the first call to any of its static
  /// members, extern ones included, so the callbacks are registered before native code can need
  /// them.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Per-thread slot for an exception reported by native code, plus a count of filled slots across
  /// all threads.
  /// </summary>
  public class SWIGPendingException {
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// Changed only under exceptionsLock. When it is zero, Pending and Retrieve report nothing
    /// without looking at the slot.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// True only when the count is above zero and this thread's own slot holds an exception.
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
    /// Refuses to overwrite. If this thread already holds an exception, Set throws an
    /// ApplicationException that carries the old one's text, with the new one as inner. The old
    /// exception stays in the slot and the count does not change.
    /// </summary>
    public static void Set(global::System.Exception e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      // The slot is per thread and needs no lock, but the count is shared by all threads, so its
      // increment is locked.
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns and clears this thread's pending exception, or returns null when there is none. The
    /// count is decremented only when something was taken, so it matches the number of filled
    /// slots.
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
    /// The lock object must exist before Set or Retrieve locks on it, because lock on a null
    /// reference throws.
    /// </summary>
    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }

  static SignatureModulePINVOKE() {
  }

  /// <summary>
  /// Each Signature_ import takes a native Signature pointer as its first argument. Bool results
  /// use default marshaling: a 4-byte integer in which any nonzero value means true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_ClearSignedData")]
  public static extern bool Signature_ClearSignedData(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_GetAppearanceFlags")]
  public static extern int Signature_GetAppearanceFlags(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_GetBitmap")]
  public static extern global::System.IntPtr Signature_GetBitmap(global::System.IntPtr jarg1);

  /// <summary>
  /// int[] is blittable, so the marshaller passes a pointer to the pinned managed elements and
  /// native writes land in the caller's array. No length is passed, so the array must be large
  /// enough for what the native side writes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_GetByteRangeArray")]
  public static extern bool Signature_GetByteRangeArray(global::System.IntPtr jarg1, int[] jarg2);

  /// <summary>
  /// A returned LPWStr is copied into a managed string, and the marshaller then frees the native
  /// buffer with CoTaskMemFree.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_GetCert")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Signature_GetCert(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_GetCertCount")]
  public static extern int Signature_GetCertCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_GetCertificateInfo")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Signature_GetCertificateInfo(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_GetDocument")]
  public static extern global::System.IntPtr Signature_GetDocument(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_GetFilter")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Signature_GetFilter(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_GetKeyValue")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Signature_GetKeyValue(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_GetSignTime")]
  public static extern global::System.IntPtr Signature_GetSignTime(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_GetSignatureDict")]
  public static extern global::System.IntPtr Signature_GetSignatureDict(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_GetSignatureType")]
  public static extern int Signature_GetSignatureType(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_GetSignedVersionDocument")]
  public static extern global::System.IntPtr Signature_GetSignedVersionDocument(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_GetState")]
  public static extern int Signature_GetState(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_GetSubFilter")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Signature_GetSubFilter(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_IsEmpty")]
  public static extern bool Signature_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_IsSigned")]
  public static extern bool Signature_IsSigned(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_IsTimeStamp")]
  public static extern bool Signature_IsTimeStamp(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_SetAppearanceContent")]
  public static extern void Signature_SetAppearanceContent(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_SetAppearanceFlags")]
  public static extern void Signature_SetAppearanceFlags(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_SetBitmap")]
  public static extern void Signature_SetBitmap(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_SetCertChain")]
  public static extern void Signature_SetCertChain(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_SetDefaultContentsLength")]
  public static extern void Signature_SetDefaultContentsLength(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_SetFilter")]
  public static extern void Signature_SetFilter(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// These two imports share a native method name: the first passes a native pointer with the int,
  /// the second a UTF-16 string with the int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_SetImage__SWIG_0")]
  public static extern void Signature_SetImage__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_SetImage__SWIG_1")]
  public static extern void Signature_SetImage__SWIG_1(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_SetKeyValue")]
  public static extern void Signature_SetKeyValue(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_SetSignTime")]
  public static extern void Signature_SetSignTime(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_SetSubFilter")]
  public static extern void Signature_SetSubFilter(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// A null byte array stays null, and any other array is copied with a trailing zero byte by
  /// SWIGByteString. jarg6 is put in a new GCHandle on every call, and the handle's IntPtr is
  /// passed so native code can hand it back later. Nothing here frees that handle, so the object
  /// stays reachable until GCHandle.Free is called on it.
  /// </summary>
  public static global::System.IntPtr Signature_StartSign__SWIG_0(global::System.IntPtr jarg1, string jarg2, byte[] jarg3, int jarg4, string jarg5, object jarg6, global::System.IntPtr jarg7) {
    return Signature_StartSign__SWIG_0_(jarg1, jarg2, (jarg3 == null) ? null : SWIGByteString(jarg3), jarg4, jarg5, global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(jarg6)), jarg7);
  }

  /// <summary>
  /// Private import behind the wrapper above. The terminated byte array is passed as a pointer to
  /// its pinned elements.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_StartSign__SWIG_0")]
  static extern global::System.IntPtr Signature_StartSign__SWIG_0_(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, byte[] jarg3, int jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5, global::System.IntPtr jarg6, global::System.IntPtr jarg7);

  /// <summary>
  /// Same steps as the __SWIG_0 wrapper, except that the fifth argument is a native pointer instead
  /// of a string.
  /// </summary>
  public static global::System.IntPtr Signature_StartSign__SWIG_1(global::System.IntPtr jarg1, string jarg2, byte[] jarg3, int jarg4, global::System.IntPtr jarg5, object jarg6, global::System.IntPtr jarg7) {
    return Signature_StartSign__SWIG_1_(jarg1, jarg2, (jarg3 == null) ? null : SWIGByteString(jarg3), jarg4, jarg5, global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(jarg6)), jarg7);
  }

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_StartSign__SWIG_1")]
  static extern global::System.IntPtr Signature_StartSign__SWIG_1_(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, byte[] jarg3, int jarg4, global::System.IntPtr jarg5, global::System.IntPtr jarg6, global::System.IntPtr jarg7);

  /// <summary>
  /// jarg2 is wrapped in a new GCHandle, as in the StartSign wrappers, and that handle is likewise
  /// not freed here.
  /// </summary>
  public static global::System.IntPtr Signature_StartVerify(global::System.IntPtr jarg1, object jarg2, global::System.IntPtr jarg3) {
    return Signature_StartVerify_(jarg1, global::System.Runtime.InteropServices.GCHandle.ToIntPtr(global::System.Runtime.InteropServices.GCHandle.Alloc(jarg2)), jarg3);
  }

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Signature_StartVerify")]
  static extern global::System.IntPtr Signature_StartVerify_(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// The TimeStampServerMgr_ imports take no object pointer; the server-specific ones identify a
  /// server by index or by native pointer. AddServer passes four UTF-16 strings and gets back a
  /// native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimeStampServerMgr_AddServer")]
  public static extern global::System.IntPtr TimeStampServerMgr_AddServer([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimeStampServerMgr_GetDefaultServer")]
  public static extern global::System.IntPtr TimeStampServerMgr_GetDefaultServer();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimeStampServerMgr_GetServer")]
  public static extern global::System.IntPtr TimeStampServerMgr_GetServer(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimeStampServerMgr_GetServerCount")]
  public static extern int TimeStampServerMgr_GetServerCount();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimeStampServerMgr_GetServerIndex")]
  public static extern int TimeStampServerMgr_GetServerIndex(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimeStampServerMgr_Initialize")]
  public static extern int TimeStampServerMgr_Initialize();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimeStampServerMgr_Release")]
  public static extern void TimeStampServerMgr_Release();

  /// <summary>
  /// Two imports share one native method: the first selects the server by int index, the second by
  /// native server pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimeStampServerMgr_RemoveServer__SWIG_0")]
  public static extern void TimeStampServerMgr_RemoveServer__SWIG_0(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimeStampServerMgr_RemoveServer__SWIG_1")]
  public static extern void TimeStampServerMgr_RemoveServer__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// Selects the default server either by int index or by native server pointer, following the same
  /// pattern as RemoveServer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimeStampServerMgr_SetDefaultServer__SWIG_0")]
  public static extern void TimeStampServerMgr_SetDefaultServer__SWIG_0(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimeStampServerMgr_SetDefaultServer__SWIG_1")]
  public static extern void TimeStampServerMgr_SetDefaultServer__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimeStampServer_GetTimeStampMessage")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string TimeStampServer_GetTimeStampMessage(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimeStampServer_IsEmpty")]
  public static extern bool TimeStampServer_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// The string argument is passed as UTF-16. The int result is returned as the native side gives
  /// it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimeStampServer_SendTimeStampRequest")]
  public static extern int TimeStampServer_SendTimeStampRequest(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Passes native code the eight delegates of a SignatureCallback so the native object can call
  /// back into managed code. As with the exception callbacks, the marshaller does not keep these
  /// delegates alive, so managed code must keep references to them for as long as the native object
  /// may use them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SignatureCallback_director_connect")]
  public static extern void SignatureCallback_director_connect(global::System.IntPtr jarg1, SignatureCallback.SwigDelegateSignatureCallback_0 jarg2, SignatureCallback.SwigDelegateSignatureCallback_1 jarg3, SignatureCallback.SwigDelegateSignatureCallback_2 jarg4, SignatureCallback.SwigDelegateSignatureCallback_3 jarg5, SignatureCallback.SwigDelegateSignatureCallback_4 jarg6, SignatureCallback.SwigDelegateSignatureCallback_5 jarg7, SignatureCallback.SwigDelegateSignatureCallback_6 jarg8, SignatureCallback.SwigDelegateSignatureCallback_7 jarg9);

  /// <summary>
  /// delete_Signature, delete_TimeStampServer and delete_TimeStampServerMgr are called from the
  /// Dispose methods in Signature.Dispose.cs, and only when the wrapper owns its pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Signature")]
  public static extern void delete_Signature(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_SignatureCallback")]
  public static extern void delete_SignatureCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_TimeStampServer")]
  public static extern void delete_TimeStampServer(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_TimeStampServerMgr")]
  public static extern void delete_TimeStampServerMgr(global::System.IntPtr jarg1);

  /// <summary>
  /// Each new_ import returns a pointer to a newly created native object. The two Signature
  /// constructors take one or two native pointers.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_SignatureCallback")]
  public static extern global::System.IntPtr new_SignatureCallback();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Signature__SWIG_0")]
  public static extern global::System.IntPtr new_Signature__SWIG_0(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Signature__SWIG_1")]
  public static extern global::System.IntPtr new_Signature__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_TimeStampServer")]
  public static extern global::System.IntPtr new_TimeStampServer(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_TimeStampServerMgr")]
  public static extern global::System.IntPtr new_TimeStampServerMgr();

  /// <summary>
  /// Returns a copy one byte longer than the input. New arrays are zero-filled, so the extra byte
  /// is 0: for example {5, 6, 7} becomes {5, 6, 7, 0}. The method reads bytes.Length, so a null
  /// input would throw, which is why both callers test for null first.
  /// </summary>
  static byte[] SWIGByteString(byte[] bytes) {
    byte[] terminated = new byte[bytes.Length + 1];
    global::System.Array.Copy(bytes, terminated, bytes.Length);
    return terminated;
  }

}

}
