/*
 * Declares the managed entry points into the native library for file specifications and their
 * associated-file lists, and carries native errors back as managed exceptions. On first use of the
 * class, its helper registers seven callbacks with the native side. A native failure calls one of
 * them, which builds the matching .NET exception and parks it in a per-thread slot. Set refuses a
 * second exception on a thread until Retrieve has taken the first, so each parked exception has to
 * be retrieved after the native call returns. The remaining members are extern bindings whose
 * IntPtr arguments and results pass raw native values through unchanged.
 */
namespace evviria.pdf.filespec {

using System;
using System.Runtime.InteropServices;
class FileSpecModulePINVOKE {
  /// <summary>
  /// Maps each native error kind to a .NET exception type by handing the native side one delegate
  /// per kind.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// Callbacks for error kinds that carry only a message; the argument variant also carries the
    /// offending parameter name.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// The delegates live in static fields so the garbage collector keeps them alive for as long as
    /// native code may call back through them.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Takes the four message-only callbacks; the native side keeps them for reporting later
    /// failures.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionCallbacks_FileSpecModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_FileSpecModule(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate outOfMemoryDelegate);

    /// <summary>
    /// Takes the three callbacks that also receive a parameter name; the managed name differs from
    /// the EntryPoint it binds to.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_FileSpecModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_FileSpecModule(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Any exception already pending on this thread becomes the inner exception, so a chain of
    /// native failures stays linked; Retrieve also clears the slot, letting Set accept the new
    /// exception.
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
    /// ArgumentException has a constructor taking an inner exception, so a pending one is chained
    /// the same way as above.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException is built from parameter name and message only, so a pending exception
    /// survives only as text appended to the message, e.g. "bad" with pending "x" becomes "bad
    /// Inner Exception: x".
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Same folding of a pending exception into the message as for ArgumentNullException.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once when the helper type is initialized, so both registrations happen before the
    /// helper instance is created.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_FileSpecModule(
                                applicationDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                outOfMemoryDelegate);

      SWIGRegisterExceptionCallbacksArgument_FileSpecModule(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating this instance triggers the helper's static constructor, which registers the
  /// callbacks.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds an exception raised from inside a native call until managed code takes it with Retrieve.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Each thread has its own slot, so an exception parked on one thread is never seen by another.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// Shared by all threads and counts parked exceptions across them, letting Pending and Retrieve
    /// skip reading the thread slot when the count is zero.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// True only when the shared count is above zero and this thread's own slot holds an exception.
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
    /// An exception already parked on this thread makes Set throw instead of overwriting it: Set(A)
    /// then Set(B) without a Retrieve in between throws an ApplicationException whose text includes
    /// A and whose inner exception is B.
    /// </summary>
    public static void Set(global::System.Exception e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      // The counter is changed only under the lock, because several threads may park or take
      // exceptions at once.
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when nothing is pending on this thread; otherwise it empties the slot and
    /// lowers the shared count, so each exception is returned once.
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
    /// Creates the lock object before Set or Retrieve can lock on it.
    /// </summary>
    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }

  /// <summary>
  /// An explicit static constructor makes the type initializer, including the swigExceptionHelper
  /// field, run before the first call to any static member of this class.
  /// </summary>
  static FileSpecModulePINVOKE() {
  }

  /// <summary>
  /// Each declaration binds a static method to the native export named in EntryPoint; the __SWIG_n
  /// suffixes select separate native overloads with the same base name.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AssociatedFiles_AssociateFile__SWIG_0")]
  public static extern void AssociatedFiles_AssociateFile__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// LPWStr marshals the string as a null-terminated UTF-16 buffer for the length of the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AssociatedFiles_AssociateFile__SWIG_1")]
  public static extern void AssociatedFiles_AssociateFile__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3, global::System.IntPtr jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5, global::System.IntPtr jarg6);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AssociatedFiles_AssociateFile__SWIG_2")]
  public static extern void AssociatedFiles_AssociateFile__SWIG_2(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AssociatedFiles_AssociateFile__SWIG_3")]
  public static extern void AssociatedFiles_AssociateFile__SWIG_3(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AssociatedFiles_AssociateFile__SWIG_4")]
  public static extern void AssociatedFiles_AssociateFile__SWIG_4(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AssociatedFiles_AssociateFile__SWIG_5")]
  public static extern void AssociatedFiles_AssociateFile__SWIG_5(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// The IntPtr returned is a raw native value; turning it into a managed object is left to the
  /// caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AssociatedFiles_GetAssociatedFile__SWIG_0")]
  public static extern global::System.IntPtr AssociatedFiles_GetAssociatedFile__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AssociatedFiles_GetAssociatedFile__SWIG_1")]
  public static extern global::System.IntPtr AssociatedFiles_GetAssociatedFile__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  /// <summary>
  /// Returns a 32-bit int count straight from native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AssociatedFiles_GetAssociatedFilesCount__SWIG_0")]
  public static extern int AssociatedFiles_GetAssociatedFilesCount__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AssociatedFiles_GetAssociatedFilesCount__SWIG_1")]
  public static extern int AssociatedFiles_GetAssociatedFilesCount__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// With no MarshalAs, a bool return is read as a 4-byte Win32 BOOL, where any nonzero value means
  /// true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AssociatedFiles_IsEmpty")]
  public static extern bool AssociatedFiles_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AssociatedFiles_RemoveAssociatedFile__SWIG_0")]
  public static extern void AssociatedFiles_RemoveAssociatedFile__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AssociatedFiles_RemoveAssociatedFile__SWIG_1")]
  public static extern void AssociatedFiles_RemoveAssociatedFile__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  /// <summary>
  /// Takes the path as a UTF-16 string; the other two Embed overloads take a native pointer
  /// instead.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_Embed__SWIG_0")]
  public static extern bool FileSpec_Embed__SWIG_0(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_Embed__SWIG_1")]
  public static extern bool FileSpec_Embed__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_Embed__SWIG_2")]
  public static extern bool FileSpec_Embed__SWIG_2(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The destination path is passed as UTF-16; the bool result uses the same 4-byte conversion as
  /// IsEmpty.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_ExportToFile")]
  public static extern bool FileSpec_ExportToFile(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_ExportToFileStream")]
  public static extern bool FileSpec_ExportToFileStream(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_GetAssociteFileRelationship")]
  public static extern int FileSpec_GetAssociteFileRelationship(global::System.IntPtr jarg1);

  /// <summary>
  /// For an LPWStr return, the marshaller copies the UTF-16 text into a managed string and frees
  /// the native buffer with CoTaskMemFree.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_GetChecksum")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string FileSpec_GetChecksum(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_GetCreationDateTime")]
  public static extern global::System.IntPtr FileSpec_GetCreationDateTime(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_GetDescription")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string FileSpec_GetDescription(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_GetDict")]
  public static extern global::System.IntPtr FileSpec_GetDict(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_GetFileData")]
  public static extern global::System.IntPtr FileSpec_GetFileData(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_GetFileName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string FileSpec_GetFileName(global::System.IntPtr jarg1);

  /// <summary>
  /// The size comes back as a 64-bit signed value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_GetFileSize")]
  public static extern long FileSpec_GetFileSize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_GetModifiedDateTime")]
  public static extern global::System.IntPtr FileSpec_GetModifiedDateTime(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_GetSubtype")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string FileSpec_GetSubtype(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_IsEmbedded")]
  public static extern bool FileSpec_IsEmbedded(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_IsEmpty")]
  public static extern bool FileSpec_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_SetAssociteFileRelationship")]
  public static extern void FileSpec_SetAssociteFileRelationship(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Only the address of the array's contents reaches native code; no length parameter goes with
  /// it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_SetChecksum")]
  public static extern void FileSpec_SetChecksum(global::System.IntPtr jarg1, byte[] jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_SetCreationDateTime")]
  public static extern void FileSpec_SetCreationDateTime(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_SetDescription")]
  public static extern void FileSpec_SetDescription(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_SetFileName")]
  public static extern void FileSpec_SetFileName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_SetModifiedDateTime")]
  public static extern void FileSpec_SetModifiedDateTime(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileSpec_SetSubtype")]
  public static extern void FileSpec_SetSubtype(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Called from Dispose only while the wrapper owns the native object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_AssociatedFiles")]
  public static extern void delete_AssociatedFiles(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_FileSpec")]
  public static extern void delete_FileSpec(global::System.IntPtr jarg1);

  /// <summary>
  /// Constructors return the address of a newly created native object, which the wrapper stores as
  /// its pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_AssociatedFiles__SWIG_1")]
  public static extern global::System.IntPtr new_AssociatedFiles__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FileSpec__SWIG_0")]
  public static extern global::System.IntPtr new_FileSpec__SWIG_0(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FileSpec__SWIG_1")]
  public static extern global::System.IntPtr new_FileSpec__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

}

}
