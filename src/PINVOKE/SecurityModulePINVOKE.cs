/*
 * Declares the native entry points behind the security wrappers (encryption settings, security
 * handlers and callback objects) and carries native errors back as .NET exceptions. A nested
 * helper registers seven delegates on first use; each one stores a .NET exception in a per-thread
 * pending slot, and Retrieve hands it back. A few entry points sit behind a managed wrapper over a
 * private extern. Arrays of IntPtr and int gain a count taken from the first array, and byte
 * arrays gain a trailing zero byte. SafeArray_StringArray reads and builds the engine's
 * three-field string array in unmanaged memory.
 */
namespace evviria.pdf.security {

using System;
using System.Runtime.InteropServices;
class SecurityModulePINVOKE {
  /// <summary>
  /// Keeps its own registration and its own SWIGPendingException, so errors reported through these
  /// callbacks land in this module's pending slot, not in the psi module's.
  /// </summary>
  protected class SWIGExceptionHelper {

    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Kept in static fields so the delegates stay reachable while the engine holds their function
    /// pointers; a collected delegate would leave the engine calling into freed code.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// The four callbacks that take only a message are registered through this export, in this
    /// order; the engine decides which one fires for which error.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionCallbacks_SecurityModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_SecurityModule(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate outOfMemoryDelegate);

    /// <summary>
    /// The C# method name and the EntryPoint differ; only the EntryPoint has to match the exported
    /// symbol.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_SecurityModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_SecurityModule(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Takes out any exception already pending on this thread and makes it the inner exception, so
    /// two reports during one native call form a chain instead of making Set throw.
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
    /// This ArgumentException constructor takes message, parameter name and inner exception, so an
    /// earlier pending exception is kept as a real inner exception.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// The (paramName, message) constructor has no inner exception, so an earlier one is folded
    /// into the text: "null key" over a pending "parse failed" becomes "null key Inner Exception:
    /// parse failed".
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Same folding as for a null argument; this constructor also takes the parameter name first
    /// and the message second.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, when the helper type is first used, and hands the engine both callback sets
    /// before any native entry point is called through this class.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_SecurityModule(
                                applicationDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                outOfMemoryDelegate);

      SWIGRegisterExceptionCallbacksArgument_SecurityModule(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating the helper instance during this class's own initialization forces the registration
  /// above to run first.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// One pending exception per thread, plus a count shared by all threads of exceptions set and not
  /// yet retrieved.
  /// </summary>
  public class SWIGPendingException {
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// Raised in Set and lowered in Retrieve, each time under exceptionsLock; a zero value lets the
    /// checks below skip reading the per-thread slot.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// True only if the shared count is above zero and this thread's own slot holds an exception.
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

    public static void Set(global::System.Exception e) {
      // A filled slot means an earlier report was never retrieved; rather than lose it, Set throws
      // with the missed one in the message and e as inner, leaving slot and count unchanged.
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns this thread's exception and clears the slot, lowering the count by one; if nothing
    /// is waiting it returns null and leaves the count as is.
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
    /// The lock object is made in the type initializer, which runs before Set or Retrieve can lock
    /// on it.
    /// </summary>
    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }

  /// <summary>
  /// An explicit static constructor, even an empty one, makes the field initializers run right
  /// before the first use of any static member, so registration comes before every native call
  /// below.
  /// </summary>
  static SecurityModulePINVOKE() {
  }

  // The arrays cross with their length (the engine cannot see it).
  public static void CertificateEncryptData_Set(global::System.IntPtr jarg1, bool jarg2, int jarg3, global::System.IntPtr[] jarg4, int[] jarg5) {
    // The count is jarg4.Length; a null jarg4 throws NullReferenceException here before any native
    // call, and jarg5 is sent with no length of its own.
    CertificateEncryptData_Set_(jarg1, jarg2, jarg3, jarg4, jarg5, jarg4.Length);
  }
  /// <summary>
  /// IntPtr[] and int[] are blittable, so the marshaller pins them and passes their addresses; the
  /// engine may use them only until the call returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CertificateEncryptData_Set")]
  static extern void CertificateEncryptData_Set_(global::System.IntPtr jarg1, bool jarg2, int jarg3, global::System.IntPtr[] jarg4, int[] jarg5, int count);

  /// <summary>
  /// Getter and setter for the cipher field, passed as a plain int; the values are the engine's.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CertificateEncryptData_cipher_get")]
  public static extern int CertificateEncryptData_cipher_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CertificateEncryptData_cipher_set")]
  public static extern void CertificateEncryptData_cipher_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CertificateEncryptData_envelopes_get")]
  public static extern global::System.IntPtr CertificateEncryptData_envelopes_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CertificateEncryptData_envelopes_set")]
  public static extern void CertificateEncryptData_envelopes_set(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// With no MarshalAs, a bool return or argument crosses as a 4-byte Win32 BOOL, so zero is false
  /// and any other value is true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CertificateEncryptData_is_encrypt_metadata_get")]
  public static extern bool CertificateEncryptData_is_encrypt_metadata_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CertificateEncryptData_is_encrypt_metadata_set")]
  public static extern void CertificateEncryptData_is_encrypt_metadata_set(global::System.IntPtr jarg1, bool jarg2);

  /// <summary>
  /// For a string return marshalled as LPWStr, the runtime copies the UTF-16 text into a .NET
  /// string and then frees the native buffer with the CoTaskMem allocator, so the engine must
  /// allocate it that way.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CertificateSecurityCallback_GetDecryptionKey")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CertificateSecurityCallback_GetDecryptionKey(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CertificateSecurityCallback_GetSecurityType")]
  public static extern int CertificateSecurityCallback_GetSecurityType(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CertificateSecurityCallback_GetSecurityTypeSwigExplicitCertificateSecurityCallback")]
  public static extern int CertificateSecurityCallback_GetSecurityTypeSwigExplicitCertificateSecurityCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CertificateSecurityCallback_SWIGUpcast")]
  public static extern global::System.IntPtr CertificateSecurityCallback_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// The marshaller makes function pointers for the three delegates but does not keep them alive
  /// after the call; the caller has to hold them as long as the native object may call back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CertificateSecurityCallback_director_connect")]
  public static extern void CertificateSecurityCallback_director_connect(global::System.IntPtr jarg1, CertificateSecurityCallback.SwigDelegateCertificateSecurityCallback_0 jarg2, CertificateSecurityCallback.SwigDelegateCertificateSecurityCallback_1 jarg3, CertificateSecurityCallback.SwigDelegateCertificateSecurityCallback_2 jarg4);

  /// <summary>
  /// Each byte array is sent as a copy with a zero byte appended, so the engine gets a terminated
  /// byte string; a null array stays null.
  /// </summary>
  public static bool CertificateSecurityHandler_Initialize(global::System.IntPtr jarg1, global::System.IntPtr jarg2, byte[] jarg3) {
    return CertificateSecurityHandler_Initialize_(jarg1, jarg2, (jarg3 == null) ? null : SWIGByteString(jarg3));
  }

  /// <summary>
  /// The private extern gets the terminated copy; as a blittable array it is pinned only for the
  /// call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CertificateSecurityHandler_Initialize")]
  static extern bool CertificateSecurityHandler_Initialize_(global::System.IntPtr jarg1, global::System.IntPtr jarg2, byte[] jarg3);

  /// <summary>
  /// LPWStr strings cross as UTF-16 pointers and a null string as a null pointer; the buffer is
  /// valid only during the call, so the engine must copy anything it keeps.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CustomEncryptData_Set")]
  public static extern void CustomEncryptData_Set(global::System.IntPtr jarg1, bool jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4);

  /// <summary>
  /// The returned filter text is copied and its native buffer freed by the runtime, as with every
  /// LPWStr return here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CustomEncryptData_filter_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CustomEncryptData_filter_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CustomEncryptData_filter_set")]
  public static extern void CustomEncryptData_filter_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CustomEncryptData_is_encrypt_metadata_get")]
  public static extern bool CustomEncryptData_is_encrypt_metadata_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CustomEncryptData_is_encrypt_metadata_set")]
  public static extern void CustomEncryptData_is_encrypt_metadata_set(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CustomEncryptData_sub_filter_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string CustomEncryptData_sub_filter_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CustomEncryptData_sub_filter_set")]
  public static extern void CustomEncryptData_sub_filter_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CustomSecurityCallback_SWIGUpcast")]
  public static extern global::System.IntPtr CustomSecurityCallback_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DRMSecurityCallback_SWIGUpcast")]
  public static extern global::System.IntPtr DRMSecurityCallback_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Takes a key as UTF-16 and returns the stored value as a .NET string; the native buffer is
  /// released after the copy.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DRMSecurityHandler_GetDRMValue")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string DRMSecurityHandler_GetDRMValue(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DRMSecurityHandler_Initialize")]
  public static extern bool DRMSecurityHandler_Initialize(global::System.IntPtr jarg1, global::System.IntPtr jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4);

  /// <summary>
  /// Stores a key and value pair; the bool result crosses as a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DRMSecurityHandler_SetDRMValue")]
  public static extern bool DRMSecurityHandler_SetDRMValue(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DRMSecurityHandler_VerifyEncryptionParams")]
  public static extern bool DRMSecurityHandler_VerifyEncryptionParams(global::System.IntPtr jarg1);

  /// <summary>
  /// Same pattern as CertificateEncryptData_Set: the caller's string goes through as is and the
  /// LPWStr attribute on the private extern decides its encoding.
  /// </summary>
  public static void RMSEncryptData_Set(global::System.IntPtr jarg1, bool jarg2, string jarg3, global::System.IntPtr[] jarg4, int[] jarg5, float jarg6) {
    // The count is inserted between jarg5 and jarg6 to match the extern's parameter order; a null
    // jarg4 throws before the native call.
    RMSEncryptData_Set_(jarg1, jarg2, jarg3, jarg4, jarg5, jarg4.Length, jarg6);
  }
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RMSEncryptData_Set")]
  static extern void RMSEncryptData_Set_(global::System.IntPtr jarg1, bool jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, global::System.IntPtr[] jarg4, int[] jarg5, int count, float jarg6);

  /// <summary>
  /// Getter and setter for a float field; the value crosses as a 4-byte single with no conversion.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RMSEncryptData_irm_version_get")]
  public static extern float RMSEncryptData_irm_version_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RMSEncryptData_irm_version_set")]
  public static extern void RMSEncryptData_irm_version_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RMSEncryptData_is_encrypt_metadata_get")]
  public static extern bool RMSEncryptData_is_encrypt_metadata_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RMSEncryptData_is_encrypt_metadata_set")]
  public static extern void RMSEncryptData_is_encrypt_metadata_set(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RMSEncryptData_publish_license_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string RMSEncryptData_publish_license_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RMSEncryptData_publish_license_set")]
  public static extern void RMSEncryptData_publish_license_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The list crosses as a raw pointer in both directions; nothing here copies or frees what it
  /// points to.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RMSEncryptData_server_eul_list_get")]
  public static extern global::System.IntPtr RMSEncryptData_server_eul_list_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RMSEncryptData_server_eul_list_set")]
  public static extern void RMSEncryptData_server_eul_list_set(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Takes three handles and reports success as a bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RMSSecurityHandler_Initialize")]
  public static extern bool RMSSecurityHandler_Initialize(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SecurityCallback_GetSecurityType")]
  public static extern int SecurityCallback_GetSecurityType(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SecurityCallback_GetSecurityTypeSwigExplicitSecurityCallback")]
  public static extern int SecurityCallback_GetSecurityTypeSwigExplicitSecurityCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SecurityCallback_Release")]
  public static extern void SecurityCallback_Release(global::System.IntPtr jarg1);

  /// <summary>
  /// Two delegates are passed here; they must stay reachable for as long as the native callback
  /// object lives.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SecurityCallback_director_connect")]
  public static extern void SecurityCallback_director_connect(global::System.IntPtr jarg1, SecurityCallback.SwigDelegateSecurityCallback_0 jarg2, SecurityCallback.SwigDelegateSecurityCallback_1 jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SecurityHandler_GetSecurityType")]
  public static extern int SecurityHandler_GetSecurityType(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SecurityHandler_IsEmpty")]
  public static extern bool SecurityHandler_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// Four plain values cross unchanged after the handle; the ints are the engine's own codes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="StdEncryptData_Set")]
  public static extern void StdEncryptData_Set(global::System.IntPtr jarg1, bool jarg2, int jarg3, int jarg4, int jarg5);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="StdEncryptData_cipher_get")]
  public static extern int StdEncryptData_cipher_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="StdEncryptData_cipher_set")]
  public static extern void StdEncryptData_cipher_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="StdEncryptData_is_encrypt_metadata_get")]
  public static extern bool StdEncryptData_is_encrypt_metadata_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="StdEncryptData_is_encrypt_metadata_set")]
  public static extern void StdEncryptData_is_encrypt_metadata_set(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="StdEncryptData_key_length_get")]
  public static extern int StdEncryptData_key_length_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="StdEncryptData_key_length_set")]
  public static extern void StdEncryptData_key_length_set(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Permissions travel as a single int, so any flags are packed into its bits by the caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="StdEncryptData_user_permissions_get")]
  public static extern int StdEncryptData_user_permissions_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="StdEncryptData_user_permissions_set")]
  public static extern void StdEncryptData_user_permissions_set(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Each byte array is terminated on its own and either may be null; for example, 5 bytes become a
  /// 6-byte copy ending in zero.
  /// </summary>
  public static bool StdSecurityHandler_Initialize(global::System.IntPtr jarg1, global::System.IntPtr jarg2, byte[] jarg3, byte[] jarg4) {
    return StdSecurityHandler_Initialize_(jarg1, jarg2, (jarg3 == null) ? null : SWIGByteString(jarg3), (jarg4 == null) ? null : SWIGByteString(jarg4));
  }

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="StdSecurityHandler_Initialize")]
  static extern bool StdSecurityHandler_Initialize_(global::System.IntPtr jarg1, global::System.IntPtr jarg2, byte[] jarg3, byte[] jarg4);

  /// <summary>
  /// A variant of the call above that takes both values as UTF-16 strings instead of
  /// zero-terminated byte arrays.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="StdSecurityHandler_InitializeW")]
  public static extern bool StdSecurityHandler_InitializeW(global::System.IntPtr jarg1, global::System.IntPtr jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="StdSecurityHandler_SetAES256ModifyFlags")]
  public static extern void StdSecurityHandler_SetAES256ModifyFlags(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Each delete call frees a native object; the Dispose methods call these only when their wrapper
  /// owns the object, and the handle must not be used afterwards.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_CertificateEncryptData")]
  public static extern void delete_CertificateEncryptData(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_CertificateSecurityHandler")]
  public static extern void delete_CertificateSecurityHandler(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_CustomEncryptData")]
  public static extern void delete_CustomEncryptData(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_DRMEncryptData")]
  public static extern void delete_DRMEncryptData(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_DRMSecurityHandler")]
  public static extern void delete_DRMSecurityHandler(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_RMSEncryptData")]
  public static extern void delete_RMSEncryptData(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_RMSSecurityHandler")]
  public static extern void delete_RMSSecurityHandler(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_SecurityCallback")]
  public static extern void delete_SecurityCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_SecurityHandler")]
  public static extern void delete_SecurityHandler(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_StdEncryptData")]
  public static extern void delete_StdEncryptData(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_StdSecurityHandler")]
  public static extern void delete_StdSecurityHandler(global::System.IntPtr jarg1);

  // The arrays cross with their length (the engine cannot see it).
  public static global::System.IntPtr new_CertificateEncryptData__SWIG_0(bool jarg1, int jarg2, global::System.IntPtr[] jarg3, int[] jarg4) {
    // The count comes from jarg3 and goes last; a null jarg3 throws NullReferenceException here,
    // and jarg4 is sent with no length of its own.
    return new_CertificateEncryptData__SWIG_0_(jarg1, jarg2, jarg3, jarg4, jarg3.Length);
  }

  /// <summary>
  /// The two arrays are pinned for the call only, so the engine must copy what it wants to keep.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_CertificateEncryptData__SWIG_0")]
  static extern global::System.IntPtr new_CertificateEncryptData__SWIG_0_(bool jarg1, int jarg2, global::System.IntPtr[] jarg3, int[] jarg4, int count);

  /// <summary>
  /// The _SWIG_ suffixes tell the constructor overloads apart: no arguments here, a single handle
  /// in the next one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_CertificateEncryptData__SWIG_1")]
  public static extern global::System.IntPtr new_CertificateEncryptData__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_CertificateEncryptData__SWIG_2")]
  public static extern global::System.IntPtr new_CertificateEncryptData__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_CertificateSecurityCallback")]
  public static extern global::System.IntPtr new_CertificateSecurityCallback();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_CertificateSecurityHandler__SWIG_0")]
  public static extern global::System.IntPtr new_CertificateSecurityHandler__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_CertificateSecurityHandler__SWIG_1")]
  public static extern global::System.IntPtr new_CertificateSecurityHandler__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_CustomEncryptData__SWIG_0")]
  public static extern global::System.IntPtr new_CustomEncryptData__SWIG_0(bool jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_CustomEncryptData__SWIG_1")]
  public static extern global::System.IntPtr new_CustomEncryptData__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_CustomEncryptData__SWIG_2")]
  public static extern global::System.IntPtr new_CustomEncryptData__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_CustomSecurityCallback")]
  public static extern global::System.IntPtr new_CustomSecurityCallback();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_DRMSecurityCallback")]
  public static extern global::System.IntPtr new_DRMSecurityCallback();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_DRMSecurityHandler__SWIG_0")]
  public static extern global::System.IntPtr new_DRMSecurityHandler__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_DRMSecurityHandler__SWIG_1")]
  public static extern global::System.IntPtr new_DRMSecurityHandler__SWIG_1(global::System.IntPtr jarg1);

  public static global::System.IntPtr new_RMSEncryptData__SWIG_0(bool jarg1, string jarg2, global::System.IntPtr[] jarg3, int[] jarg4, float jarg5) {
    // The count is placed between jarg4 and jarg5 to follow the extern's parameter order; jarg2
    // crosses as UTF-16.
    return new_RMSEncryptData__SWIG_0_(jarg1, jarg2, jarg3, jarg4, jarg3.Length, jarg5);
  }

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_RMSEncryptData__SWIG_0")]
  static extern global::System.IntPtr new_RMSEncryptData__SWIG_0_(bool jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr[] jarg3, int[] jarg4, int count, float jarg5);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_RMSEncryptData__SWIG_1")]
  public static extern global::System.IntPtr new_RMSEncryptData__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_RMSEncryptData__SWIG_2")]
  public static extern global::System.IntPtr new_RMSEncryptData__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_RMSSecurityHandler__SWIG_0")]
  public static extern global::System.IntPtr new_RMSSecurityHandler__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_RMSSecurityHandler__SWIG_1")]
  public static extern global::System.IntPtr new_RMSSecurityHandler__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_SecurityCallback")]
  public static extern global::System.IntPtr new_SecurityCallback();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_SecurityHandler__SWIG_0")]
  public static extern global::System.IntPtr new_SecurityHandler__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_SecurityHandler__SWIG_1")]
  public static extern global::System.IntPtr new_SecurityHandler__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_StdEncryptData__SWIG_0")]
  public static extern global::System.IntPtr new_StdEncryptData__SWIG_0(bool jarg1, int jarg2, int jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_StdEncryptData__SWIG_1")]
  public static extern global::System.IntPtr new_StdEncryptData__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_StdEncryptData__SWIG_2")]
  public static extern global::System.IntPtr new_StdEncryptData__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_StdSecurityHandler__SWIG_0")]
  public static extern global::System.IntPtr new_StdSecurityHandler__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_StdSecurityHandler__SWIG_1")]
  public static extern global::System.IntPtr new_StdSecurityHandler__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// The position of each delegate, not its numeric suffix, decides which native slot it fills: _12
  /// and _13 are the seventh and eighth delegates, ahead of _6.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CustomSecurityCallback_director_connect")]
  public static extern void CustomSecurityCallback_director_connect(global::System.IntPtr jarg1, CustomSecurityCallback.SwigDelegateCustomSecurityCallback_0 jarg2, CustomSecurityCallback.SwigDelegateCustomSecurityCallback_1 jarg3, CustomSecurityCallback.SwigDelegateCustomSecurityCallback_2 jarg4, CustomSecurityCallback.SwigDelegateCustomSecurityCallback_3 jarg5, CustomSecurityCallback.SwigDelegateCustomSecurityCallback_4 jarg6, CustomSecurityCallback.SwigDelegateCustomSecurityCallback_5 jarg7, CustomSecurityCallback.SwigDelegateCustomSecurityCallback_12 jarg8, CustomSecurityCallback.SwigDelegateCustomSecurityCallback_13 jarg9, CustomSecurityCallback.SwigDelegateCustomSecurityCallback_6 jarg10, CustomSecurityCallback.SwigDelegateCustomSecurityCallback_7 jarg11, CustomSecurityCallback.SwigDelegateCustomSecurityCallback_8 jarg12, CustomSecurityCallback.SwigDelegateCustomSecurityCallback_9 jarg13, CustomSecurityCallback.SwigDelegateCustomSecurityCallback_10 jarg14, CustomSecurityCallback.SwigDelegateCustomSecurityCallback_11 jarg15);

  /// <summary>
  /// Takes three handles and a UTF-16 string that may be null; the bool result is a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="CustomSecurityHandler_Initialize")]
  public static extern bool CustomSecurityHandler_Initialize(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4);

  /// <summary>
  /// Eight delegates, passed in suffix order; like the others, they must outlive the native
  /// callback object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DRMSecurityCallback_director_connect")]
  public static extern void DRMSecurityCallback_director_connect(global::System.IntPtr jarg1, DRMSecurityCallback.SwigDelegateDRMSecurityCallback_0 jarg2, DRMSecurityCallback.SwigDelegateDRMSecurityCallback_1 jarg3, DRMSecurityCallback.SwigDelegateDRMSecurityCallback_2 jarg4, DRMSecurityCallback.SwigDelegateDRMSecurityCallback_3 jarg5, DRMSecurityCallback.SwigDelegateDRMSecurityCallback_4 jarg6, DRMSecurityCallback.SwigDelegateDRMSecurityCallback_5 jarg7, DRMSecurityCallback.SwigDelegateDRMSecurityCallback_6 jarg8, DRMSecurityCallback.SwigDelegateDRMSecurityCallback_7 jarg9);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_CustomSecurityHandler")]
  public static extern void delete_CustomSecurityHandler(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_CustomSecurityHandler__SWIG_0")]
  public static extern global::System.IntPtr new_CustomSecurityHandler__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_CustomSecurityHandler__SWIG_1")]
  public static extern global::System.IntPtr new_CustomSecurityHandler__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// Mixes a UTF-16 string with ints and bools; each bool crosses as a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_DRMEncryptData__SWIG_0")]
  public static extern global::System.IntPtr new_DRMEncryptData__SWIG_0(bool jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, int jarg3, int jarg4, bool jarg5, int jarg6);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_DRMEncryptData__SWIG_1")]
  public static extern global::System.IntPtr new_DRMEncryptData__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_DRMEncryptData__SWIG_2")]
  public static extern global::System.IntPtr new_DRMEncryptData__SWIG_2(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a copy one byte longer than the input; bytes holds at least its contents, so a null
  /// input must be caught by the caller, as both wrappers above do.
  /// </summary>
  static byte[] SWIGByteString(byte[] bytes) {
    // A new byte array is zero-filled, so the extra last byte is already 0: {1, 2, 3} becomes {1,
    // 2, 3, 0}.
    byte[] terminated = new byte[bytes.Length + 1];
    global::System.Array.Copy(bytes, terminated, bytes.Length);
    return terminated;
  }

  /// <summary>
  /// Managed view of the engine's string array: one pointer and one length per entry, kept in two
  /// parallel arrays.
  /// </summary>
  internal class SafeArray_StringArray {
    /// <summary>
    /// value_array holds string pointers, not string contents; length_array holds the matching
    /// lengths at the same indices.
    /// </summary>
    public global::System.IntPtr[] value_array;
    public int[] length_array;

    public SafeArray_StringArray() {
    }

    // The engine's array: { int count; char** values; int* lengths; }; it stays the engine's.
    public SafeArray_StringArray(global::System.IntPtr cPtr, bool cMemoryOwn) {
      // The count is read as an Int32 at offset 0; a zero pointer gives a count of 0 with no read
      // at all.
      int count = (cPtr == global::System.IntPtr.Zero) ? 0 : global::System.Runtime.InteropServices.Marshal.ReadInt32(cPtr);
      // Both arrays are created even when count is 0, so callers get empty arrays, never null.
      value_array = new global::System.IntPtr[count];
      length_array = new int[count];
      if (count > 0) {
        // The values pointer sits at offset IntPtr.Size (8 on a 64-bit process); only the pointers
        // are copied, so they still point into the engine's memory.
        global::System.Runtime.InteropServices.Marshal.Copy(global::System.Runtime.InteropServices.Marshal.ReadIntPtr(cPtr, global::System.IntPtr.Size), value_array, 0, count);
        // The lengths pointer sits at offset 2 * IntPtr.Size, 16 on a 64-bit process.
        global::System.Runtime.InteropServices.Marshal.Copy(global::System.Runtime.InteropServices.Marshal.ReadIntPtr(cPtr, 2 * global::System.IntPtr.Size), length_array, 0, count);
      }
    }

    /// <summary>
    /// Builds a fresh unmanaged copy of obj in the same three-field layout the constructor reads;
    /// null gives a zero pointer.
    /// </summary>
    internal static global::System.IntPtr getCPtr(SafeArray_StringArray obj) {
      if (obj == null) return global::System.IntPtr.Zero;
      // The count comes from value_array alone; if length_array is shorter, Marshal.Copy below
      // throws ArgumentOutOfRangeException.
      int count = obj.value_array.Length;
      // Three pointer-sized slots: on a 64-bit process the count fills bytes 0-3, bytes 4-7 are
      // unused, values sits at 8 and lengths at 16, 24 bytes in all.
      global::System.IntPtr cPtr = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(3 * global::System.IntPtr.Size);
      // Max(count, 1) gives each block room for at least one entry, so a count of 0 still yields
      // real blocks of 8 and 4 bytes on a 64-bit process.
      global::System.IntPtr values = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(global::System.Math.Max(count, 1) * global::System.IntPtr.Size);
      global::System.IntPtr lengths = global::System.Runtime.InteropServices.Marshal.AllocHGlobal(global::System.Math.Max(count, 1) * sizeof(int));
      // The header is filled before the data blocks; with a count of 0 both blocks stay unwritten.
      global::System.Runtime.InteropServices.Marshal.WriteInt32(cPtr, count);
      global::System.Runtime.InteropServices.Marshal.WriteIntPtr(cPtr, global::System.IntPtr.Size, values);
      global::System.Runtime.InteropServices.Marshal.WriteIntPtr(cPtr, 2 * global::System.IntPtr.Size, lengths);
      if (count > 0) {
        // Copies the pointer values only; the strings they point to are not duplicated.
        global::System.Runtime.InteropServices.Marshal.Copy(obj.value_array, 0, values, count);
        global::System.Runtime.InteropServices.Marshal.Copy(obj.length_array, 0, lengths, count);
      }
      // All three blocks come from AllocHGlobal and this class keeps no reference to them, so
      // whoever receives cPtr owns them and must release each with FreeHGlobal.
      return cPtr;
    }
  }

}

}
