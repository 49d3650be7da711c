/*
 * Declares the platform-invoke bridge to the native library named "evviria" for the PDF wrapper
 * classes, plus the machinery that turns native errors into .NET exceptions. Each extern method
 * passes raw IntPtr handles, numbers, UTF-16 strings and byte arrays straight to the export named
 * by its EntryPoint, with no argument checks on the managed side. Before any member of the class
 * is first used, its static initialization creates a SWIGExceptionHelper, whose static constructor
 * hands seven callback delegates to the native library. When native code reports an error through
 * one of those callbacks, the matching .NET exception waits per thread in SWIGPendingException,
 * chaining any exception already waiting, until a caller takes it with Retrieve. A few byte[]
 * overloads go through small managed wrappers that append a zero byte with SWIGByteString before
 * the native call.
 */
namespace evviria.pdf {

using System;
using System.Runtime.InteropServices;
/// <summary>
/// The class has no access modifier, so it is internal and only code in this assembly can reach the
/// extern entry points. Every member it declares is static or a nested type, so it holds no
/// per-instance state.
/// </summary>
class PDFModulePINVOKE {
  /// <summary>
  /// The type matters for its static constructor. The single instance created for
  /// swigExceptionHelper forces the delegates below to be built and registered with the native
  /// library once per application domain.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// Native code uses this signature to raise an exception that carries only a message. The four
    /// message-only kinds below share it.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    /// <summary>
    /// This signature is for argument errors, which carry a message plus the name of the offending
    /// parameter.
    /// </summary>
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// The delegates live in static fields so they stay reachable for the life of the type. Native
    /// code keeps only function pointers to them, and a delegate reclaimed by the garbage collector
    /// would leave those pointers dangling. Static field initializers run before the static
    /// constructor body, so all seven are set by the time they are registered.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    /// <summary>
    /// The three argument delegates are registered through a separate export because their
    /// signature takes the extra parameter name.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Hands the four message-only callbacks to the native library in a fixed order: application,
    /// invalid operation, I/O, then out of memory. Swapping arguments here would make native errors
    /// surface as the wrong .NET exception type, and the compiler cannot catch it because all four
    /// share one delegate type.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionCallbacks_PDFModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_PDFModule(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate outOfMemoryDelegate);

    /// <summary>
    /// The managed method name differs from the exported name. Only EntryPoint decides which native
    /// function is bound, so renaming the C# method is harmless but changing EntryPoint is not.
    /// Argument order is argument, argument-null, then out-of-range, again with one shared delegate
    /// type.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_PDFModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_PDFModule(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each setter first takes any exception already pending on this thread with Retrieve and nests
    /// it as the inner exception of the new one. This keeps earlier native errors visible and stops
    /// Set from hitting its FATAL check. With nothing pending, the inner exception is simply null.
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
    /// <summary>
    /// Even an out-of-memory report allocates a new managed exception object on this path.
    /// </summary>
    static void SetPendingOutOfMemoryException(string message) {
      SWIGPendingException.Set(new global::System.OutOfMemoryException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// ArgumentException has a constructor taking a message, a parameter name and an inner
    /// exception, so chaining here works the same way as in the message-only setters.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException has no constructor that takes both a parameter name and an inner
    /// exception. Any pending exception is therefore folded into the text and then dropped. For
    /// example, the message "value missing" with a pending exception whose Message is "read failed"
    /// becomes "value missing Inner Exception: read failed".
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // This constructor takes the parameter name first and the message second, the reverse of the
      // delegate's parameter order. Swapping them would put the message into ParamName.
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// The folding matches the argument-null case: a pending exception survives only as appended
    /// text. Its type, inner chain and stack trace are not kept, because e is discarded after its
    /// Message is read.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // ArgumentOutOfRangeException(paramName, message) also takes the name first. The actual
      // value is left unset because this overload has no slot for it.
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, when the field at swigExceptionHelper is initialized during PDFModulePINVOKE's
    /// static initialization. These two calls are the first use of the native library, so a missing
    /// library or export surfaces here wrapped in a TypeInitializationException. After that, every
    /// later use of PDFModulePINVOKE throws a TypeInitializationException again.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_PDFModule(
                                applicationDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                outOfMemoryDelegate);

      SWIGRegisterExceptionCallbacksArgument_PDFModule(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating this instance during PDFModulePINVOKE's static initialization triggers the helper's
  /// static constructor and so registers the callbacks. The instance has no members to call
  /// afterwards; creating it is what matters.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds at most one exception per thread, from the native callback that reports it until a
  /// managed caller takes it. It also keeps one count shared by all threads of how many slots are
  /// filled.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an error raised during a native call on one
    /// thread is never picked up on another. The = null initializer only affects the first thread,
    /// but null is also the default every other thread starts with.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// The count is shared across all threads and is changed only while holding exceptionsLock. It
    /// lets Pending and Retrieve skip the thread-static read when no thread has anything waiting.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// The lock object is created in the static constructor, which runs before any static member of
    /// the type is used, so lock(exceptionsLock) never receives null.
    /// </summary>
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// The count is read without the lock as a cheap filter, and the thread's own slot gives the
    /// answer. For example, if thread A has a pending exception the count is 1, yet Pending on
    /// thread B returns false because B's slot is null.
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
    /// If this thread's slot is still occupied, the new exception is not stored. Instead Set throws
    /// an ApplicationException whose message embeds the old exception's ToString() and whose inner
    /// exception is the new one, leaving the old exception and the count unchanged. The SetPending
    /// helpers avoid this path by calling Retrieve first.
    /// </summary>
    public static void Set(global::System.Exception e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      // The slot is written before the count is raised. Pending needs both, so on this thread it
      // reports true only once Set has returned.
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null when this thread has nothing pending. Otherwise it clears the slot and lowers
    /// the shared count, so each pending exception can be taken only once.
    /// </summary>
    public static global::System.Exception Retrieve() {
      global::System.Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          // The decrement runs under the lock because other threads may change the count at the
          // same time, and a plain -- is a read-modify-write that can lose updates.
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }

    /// <summary>
    /// This explicit static constructor sets up the lock object before any Set or Retrieve can run,
    /// since C# runs it ahead of the first static member access.
    /// </summary>
    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }

  /// <summary>
  /// An explicit static constructor, even an empty one, makes C# run the static field initializers
  /// exactly when the type is first used, rather than at a time the runtime chooses. That includes
  /// creating swigExceptionHelper, so the callbacks are registered before the first extern method
  /// of this class executes.
  /// </summary>
  static PDFModulePINVOKE() {
  }

  /// <summary>
  /// Each extern binds by EntryPoint to an export of the library "evviria", whose file name the
  /// runtime resolves with the platform's usual prefix and suffix. Binding is lazy per method, so a
  /// missing export throws EntryPointNotFoundException on the first call of that method only.
  /// Strings marked LPWStr are copied into temporary null-terminated UTF-16 buffers that live only
  /// for the call, so native code must copy any text it keeps. No managed check stops IntPtr.Zero
  /// from reaching native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Attachments_AddEmbeddedFile")]
  public static extern bool Attachments_AddEmbeddedFile(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// Both strings are marshaled separately as UTF-16. A null for either one sends a null pointer,
  /// not an empty string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Attachments_AddFromFilePath")]
  public static extern bool Attachments_AddFromFilePath(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// This uses the same two-string marshaling as Attachments_AddFromFilePath. The order of jarg2
  /// and jarg3 is fixed by the native export, and swapped arguments compile because both are
  /// string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Attachments_ExtractEmbeddedFileTo")]
  public static extern bool Attachments_ExtractEmbeddedFileTo(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// The count crosses as a 32-bit signed int, so the managed side can receive at most
  /// 2,147,483,647.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Attachments_GetCount")]
  public static extern int Attachments_GetCount(global::System.IntPtr jarg1);

  /// <summary>
  /// The returned IntPtr carries no ownership information. Whoever wraps it decides, through a flag
  /// such as swigCMemOwn, whether it is later passed to a delete_ entry point.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Attachments_GetEmbeddedFile")]
  public static extern global::System.IntPtr Attachments_GetEmbeddedFile(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// A returned LPWStr is copied into a managed string, and the marshaler then frees the native
  /// buffer with the COM task allocator (CoTaskMemFree on Windows). The native side therefore has
  /// to allocate returned text that way. A null return becomes a null string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Attachments_GetKey")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Attachments_GetKey(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// This returns another bare native pointer, subject to the same ownership question as
  /// Attachments_GetEmbeddedFile.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Attachments_GetNameTree")]
  public static extern global::System.IntPtr Attachments_GetNameTree(global::System.IntPtr jarg1);

  /// <summary>
  /// With no MarshalAs on the return, bool is read as a 4-byte value in which any nonzero result
  /// means true. The native export therefore has to return a full 32-bit value, not a one-byte
  /// bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Attachments_IsEmpty")]
  public static extern bool Attachments_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// The bool result is the only outcome this declaration reports apart from the exception
  /// callbacks.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Attachments_RemoveAllEmbeddedFiles")]
  public static extern bool Attachments_RemoveAllEmbeddedFiles(global::System.IntPtr jarg1);

  /// <summary>
  /// The key string is converted to UTF-16 for the call only; native code sees it through a
  /// temporary buffer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Attachments_RemoveEmbeddedFile")]
  public static extern bool Attachments_RemoveEmbeddedFile(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// This takes a UTF-16 string followed by a native pointer, in that order; neither is checked
  /// before the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Attachments_SetEmbeddedFile")]
  public static extern bool Attachments_SetEmbeddedFile(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// The Bookmark navigation calls each return a bare IntPtr that the caller must wrap. Nothing on
  /// the managed side tests the result for zero.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_GetAction")]
  public static extern global::System.IntPtr Bookmark_GetAction(global::System.IntPtr jarg1);

  /// <summary>
  /// The color crosses as a plain 32-bit int; any packing of channels into it is defined on the
  /// native side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_GetColor")]
  public static extern int Bookmark_GetColor(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_GetDestination")]
  public static extern global::System.IntPtr Bookmark_GetDestination(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_GetDict")]
  public static extern global::System.IntPtr Bookmark_GetDict(global::System.IntPtr jarg1);

  /// <summary>
  /// This returns a native pointer like the other navigation calls; walking a tree with it means
  /// passing each result back in as jarg1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_GetFirstChild")]
  public static extern global::System.IntPtr Bookmark_GetFirstChild(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_GetNextSibling")]
  public static extern global::System.IntPtr Bookmark_GetNextSibling(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_GetParent")]
  public static extern global::System.IntPtr Bookmark_GetParent(global::System.IntPtr jarg1);

  /// <summary>
  /// The style crosses as a 32-bit int with no managed enum attached, so any value the native side
  /// returns arrives unfiltered.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_GetStyle")]
  public static extern int Bookmark_GetStyle(global::System.IntPtr jarg1);

  /// <summary>
  /// The title comes back through the same return-string marshaling as Attachments_GetKey, with the
  /// same allocation requirement on the native side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_GetTitle")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Bookmark_GetTitle(global::System.IntPtr jarg1);

  /// <summary>
  /// The bool result uses the same 4-byte convention as Attachments_IsEmpty.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_HasChild")]
  public static extern bool Bookmark_HasChild(global::System.IntPtr jarg1);

  /// <summary>
  /// Takes a UTF-16 title and an int and returns a new native pointer. The int is passed through
  /// unchanged, and no range check happens here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_Insert")]
  public static extern global::System.IntPtr Bookmark_Insert(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_IsEmpty")]
  public static extern bool Bookmark_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_IsFirstChild")]
  public static extern bool Bookmark_IsFirstChild(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_IsLastChild")]
  public static extern bool Bookmark_IsLastChild(global::System.IntPtr jarg1);

  /// <summary>
  /// The predicates in this group return 4-byte BOOLs; a native value of 2 would still read as
  /// true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_IsRoot")]
  public static extern bool Bookmark_IsRoot(global::System.IntPtr jarg1);

  /// <summary>
  /// Takes two native pointers of the same IntPtr type, so passing them in the wrong order compiles
  /// without complaint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_MoveTo")]
  public static extern bool Bookmark_MoveTo(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  /// <summary>
  /// Unlike the setters below, removal reports a bool result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_RemoveAction")]
  public static extern bool Bookmark_RemoveAction(global::System.IntPtr jarg1);

  /// <summary>
  /// Void setters return no status. The exception callbacks registered in SWIGExceptionHelper are
  /// the only error channel visible in this class.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_SetAction")]
  public static extern void Bookmark_SetAction(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_SetColor")]
  public static extern void Bookmark_SetColor(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The destination travels as a raw pointer. The caller keeps whatever ownership it had, because
  /// the declaration transfers nothing on the managed side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_SetDestination")]
  public static extern void Bookmark_SetDestination(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_SetStyle")]
  public static extern void Bookmark_SetStyle(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The title is copied to a temporary UTF-16 buffer that is freed after the call, so the native
  /// setter must copy it to keep it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Bookmark_SetTitle")]
  public static extern void Bookmark_SetTitle(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The DocViewerPrefs getters return plain ints, bools or pointers. Each value is whatever the
  /// native export returns, with no managed mapping.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_GetDict")]
  public static extern global::System.IntPtr DocViewerPrefs_GetDict(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_GetNonFullScreenPageMode")]
  public static extern int DocViewerPrefs_GetNonFullScreenPageMode(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_GetPrintArea")]
  public static extern int DocViewerPrefs_GetPrintArea(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_GetPrintClip")]
  public static extern int DocViewerPrefs_GetPrintClip(global::System.IntPtr jarg1);

  /// <summary>
  /// A copy count crosses as a signed int, so negative values can pass in either direction.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_GetPrintCopies")]
  public static extern int DocViewerPrefs_GetPrintCopies(global::System.IntPtr jarg1);

  /// <summary>
  /// This group's only pointer-returning getter besides GetDict; its result needs wrapping like any
  /// other returned IntPtr.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_GetPrintRange")]
  public static extern global::System.IntPtr DocViewerPrefs_GetPrintRange(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_GetPrintScale")]
  public static extern int DocViewerPrefs_GetPrintScale(global::System.IntPtr jarg1);

  /// <summary>
  /// Despite the bool return, this uses the same 4-byte BOOL reading as the other predicates.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_GetReadingDirection")]
  public static extern bool DocViewerPrefs_GetReadingDirection(global::System.IntPtr jarg1);

  /// <summary>
  /// The int argument is passed unchanged to select what is queried. Its allowed values are defined
  /// natively.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_GetUIDisplayStatus")]
  public static extern bool DocViewerPrefs_GetUIDisplayStatus(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_GetViewArea")]
  public static extern int DocViewerPrefs_GetViewArea(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_GetViewClip")]
  public static extern int DocViewerPrefs_GetViewClip(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_IsEmpty")]
  public static extern bool DocViewerPrefs_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// The setters in this group mirror the getters above, taking the same int or bool that the
  /// matching getter returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_SetNonFullScreenPageMode")]
  public static extern void DocViewerPrefs_SetNonFullScreenPageMode(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_SetPrintArea")]
  public static extern void DocViewerPrefs_SetPrintArea(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_SetPrintClip")]
  public static extern void DocViewerPrefs_SetPrintClip(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_SetPrintCopies")]
  public static extern void DocViewerPrefs_SetPrintCopies(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// This takes a native pointer for the value, the counterpart of DocViewerPrefs_GetPrintRange
  /// returning one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_SetPrintRange")]
  public static extern void DocViewerPrefs_SetPrintRange(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_SetPrintScale")]
  public static extern void DocViewerPrefs_SetPrintScale(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// A bool argument is marshaled as a 4-byte value, 1 for true and 0 for false.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_SetReadingDirection")]
  public static extern void DocViewerPrefs_SetReadingDirection(global::System.IntPtr jarg1, bool jarg2);

  /// <summary>
  /// The int chooses the item and the bool the state; they are marshaled in that order.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_SetUIDisplayStatus")]
  public static extern void DocViewerPrefs_SetUIDisplayStatus(global::System.IntPtr jarg1, int jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_SetViewArea")]
  public static extern void DocViewerPrefs_SetViewArea(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DocViewerPrefs_SetViewClip")]
  public static extern void DocViewerPrefs_SetViewClip(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Positions cross as 64-bit long values. In these declarations they are only ever handed back to
  /// other GraphicsObjects calls in this group, and nothing here interprets them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjects_GenerateContent")]
  public static extern bool GraphicsObjects_GenerateContent(global::System.IntPtr jarg1);

  /// <summary>
  /// The int argument is passed through unchanged alongside the object pointer; the result is a
  /// long position.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjects_GetFirstGraphicsObjectPosition")]
  public static extern long GraphicsObjects_GetFirstGraphicsObjectPosition(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Turns a long position into a native object pointer, with the usual lack of ownership
  /// information on the returned IntPtr.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjects_GetGraphicsObject")]
  public static extern global::System.IntPtr GraphicsObjects_GetGraphicsObject(global::System.IntPtr jarg1, long jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjects_GetLastGraphicsObjectPosition")]
  public static extern long GraphicsObjects_GetLastGraphicsObjectPosition(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Takes the current position as a long and returns another. The long must be carried at full
  /// 64-bit width, so narrowing it to int in managed code would corrupt values above 2,147,483,647.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjects_GetNextGraphicsObjectPosition")]
  public static extern long GraphicsObjects_GetNextGraphicsObjectPosition(global::System.IntPtr jarg1, long jarg2, int jarg3);

  /// <summary>
  /// This mirrors the GetNext call with the same long-then-int argument order.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjects_GetPrevGraphicsObjectPosition")]
  public static extern long GraphicsObjects_GetPrevGraphicsObjectPosition(global::System.IntPtr jarg1, long jarg2, int jarg3);

  /// <summary>
  /// Inserts the object pointer at a position and returns a long position.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjects_InsertGraphicsObject")]
  public static extern long GraphicsObjects_InsertGraphicsObject(global::System.IntPtr jarg1, long jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjects_IsEmpty")]
  public static extern bool GraphicsObjects_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// Removal comes in two exports, by object pointer here and by position in the next declaration.
  /// Each binds to its own native function.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjects_RemoveGraphicsObject")]
  public static extern bool GraphicsObjects_RemoveGraphicsObject(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Takes the 64-bit position instead of an object pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjects_RemoveGraphicsObjectByPosition")]
  public static extern bool GraphicsObjects_RemoveGraphicsObjectByPosition(global::System.IntPtr jarg1, long jarg2);

  /// <summary>
  /// The MediaPlayer calls follow the same patterns: pointer first, strings marshaled as UTF-16.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MediaPlayer_GetDict")]
  public static extern global::System.IntPtr MediaPlayer_GetDict(global::System.IntPtr jarg1);

  /// <summary>
  /// The returned text is copied and the native buffer freed by the marshaler, as for the other
  /// string returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MediaPlayer_GetSoftwareURI")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string MediaPlayer_GetSoftwareURI(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MediaPlayer_IsEmpty")]
  public static extern bool MediaPlayer_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// This passes a native pointer for the identifiers; the managed side sends no count or length
  /// with it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MediaPlayer_SetOSIdentifiers")]
  public static extern void MediaPlayer_SetOSIdentifiers(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The string is a temporary UTF-16 buffer for the duration of the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MediaPlayer_SetSoftwareURI")]
  public static extern void MediaPlayer_SetSoftwareURI(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The date-time values come back as native pointers, not as managed DateTime, so any conversion
  /// happens outside these declarations.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Metadata_GetCreationDateTime")]
  public static extern global::System.IntPtr Metadata_GetCreationDateTime(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a native pointer; wrapping and freeing it is left to the caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Metadata_GetCustomerKeys")]
  public static extern global::System.IntPtr Metadata_GetCustomerKeys(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Metadata_GetModifiedDateTime")]
  public static extern global::System.IntPtr Metadata_GetModifiedDateTime(global::System.IntPtr jarg1);

  /// <summary>
  /// The key goes in as UTF-16, and the values come back as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Metadata_GetValues")]
  public static extern global::System.IntPtr Metadata_GetValues(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The key is marshaled as UTF-16, and the answer comes back as a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Metadata_HasKey")]
  public static extern bool Metadata_HasKey(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Metadata_IsEmpty")]
  public static extern bool Metadata_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// This removal returns void, so it reports nothing about whether the key existed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Metadata_RemoveCustomerKey")]
  public static extern void Metadata_RemoveCustomerKey(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The date-time is passed as a native pointer, the counterpart of the getter returning one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Metadata_SetCreationDateTime")]
  public static extern void Metadata_SetCreationDateTime(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Metadata_SetModifiedDateTime")]
  public static extern void Metadata_SetModifiedDateTime(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Takes a UTF-16 key and a native pointer for the values and reports success as a bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Metadata_SetValues")]
  public static extern bool Metadata_SetValues(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// The object pointer goes in, and an int result comes out; the int is whatever the native export
  /// returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_AddIndirectObject")]
  public static extern int PDFDoc_AddIndirectObject(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Managed wrapper for the byte overload. A non-null array is copied with SWIGByteString so it
  /// gains a trailing zero byte before reaching the native export, and null is forwarded as null
  /// without copying.
  /// </summary>
  public static int PDFDoc_CheckPassword__SWIG_0(global::System.IntPtr jarg1, byte[] jarg2) {
    return PDFDoc_CheckPassword__SWIG_0_(jarg1, (jarg2 == null) ? null : SWIGByteString(jarg2));
  }

  /// <summary>
  /// This is the private extern the wrapper above calls. Because it is not public, callers cannot
  /// skip the terminating copy. The byte[] is passed as a pointer to the first byte of the
  /// terminated copy, so native writes would touch the copy, never the caller's array.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_CheckPassword__SWIG_0")]
  static extern int PDFDoc_CheckPassword__SWIG_0_(global::System.IntPtr jarg1, byte[] jarg2);

  /// <summary>
  /// The UTF-16 string overload binds to a separate export. Choosing between _0 and _1 picks
  /// whether the password arrives as terminated bytes or as UTF-16.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_CheckPassword__SWIG_1")]
  public static extern int PDFDoc_CheckPassword__SWIG_1(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Takes only the document pointer and returns nothing, so the call gives no feedback on the
  /// managed side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_ClearRenderCache")]
  public static extern void PDFDoc_ClearRenderCache(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_CreateDSS")]
  public static extern void PDFDoc_CreateDSS(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a native pointer to be wrapped, like PDFDoc_GetRootBookmark below.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_CreateRootBookmark")]
  public static extern global::System.IntPtr PDFDoc_CreateRootBookmark(global::System.IntPtr jarg1);

  /// <summary>
  /// The int is passed straight through, with no managed range check.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_DeleteIndirectObject")]
  public static extern void PDFDoc_DeleteIndirectObject(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The bool result is read with the 4-byte BOOL convention.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_DoJSOpenAction")]
  public static extern bool PDFDoc_DoJSOpenAction(global::System.IntPtr jarg1);

  /// <summary>
  /// Takes three native pointers, all of type IntPtr, so their order is checked only by convention.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_ExportAnnotToFDF")]
  public static extern bool PDFDoc_ExportAnnotToFDF(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// The FDFDoc declarations sit among the PDFDoc entries but bind to their own FDFDoc exports.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FDFDoc_GetPDFPath")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string FDFDoc_GetPDFPath(global::System.IntPtr jarg1);

  /// <summary>
  /// Follows the same IsEmpty convention as the other classes, a 4-byte BOOL read as nonzero for
  /// true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FDFDoc_IsEmpty")]
  public static extern bool FDFDoc_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// Two SaveAs exports: _0 takes a UTF-16 path and _1 a native pointer. The caller picks one by
  /// name.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FDFDoc_SaveAs__SWIG_0")]
  public static extern bool FDFDoc_SaveAs__SWIG_0(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FDFDoc_SaveAs__SWIG_1")]
  public static extern bool FDFDoc_SaveAs__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The path string is converted for the call only and freed afterwards by the marshaler.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FDFDoc_SetPDFPath")]
  public static extern bool FDFDoc_SetPDFPath(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Four constructor exports, numbered _0 to _3, differ only in their parameter lists: an int, a
  /// UTF-16 string, an IntPtr with a uint, or a single IntPtr. Each returns a native pointer as
  /// IntPtr.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FDFDoc__SWIG_0")]
  public static extern global::System.IntPtr new_FDFDoc__SWIG_0(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FDFDoc__SWIG_1")]
  public static extern global::System.IntPtr new_FDFDoc__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// The uint crosses as an unsigned 32-bit value, so values from 0 to 4,294,967,295 are
  /// representable, unlike the int arguments elsewhere.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FDFDoc__SWIG_2")]
  public static extern global::System.IntPtr new_FDFDoc__SWIG_2(global::System.IntPtr jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FDFDoc__SWIG_3")]
  public static extern global::System.IntPtr new_FDFDoc__SWIG_3(global::System.IntPtr jarg1);

  /// <summary>
  /// Takes two pointers, an int and another pointer, in that order; the order is fixed by the
  /// export.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_ExportToFDF")]
  public static extern bool PDFDoc_ExportToFDF(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3, global::System.IntPtr jarg4);

  /// <summary>
  /// Returns a native pointer; the declaration says nothing about its lifetime relative to the
  /// document.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetCatalog")]
  public static extern global::System.IntPtr PDFDoc_GetCatalog(global::System.IntPtr jarg1);

  /// <summary>
  /// The encrypt-data getters in this group return pointers that need wrapping before use.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetCertificateEncryptData")]
  public static extern global::System.IntPtr PDFDoc_GetCertificateEncryptData(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetCustomEncryptData")]
  public static extern global::System.IntPtr PDFDoc_GetCustomEncryptData(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetDRMEncryptData")]
  public static extern global::System.IntPtr PDFDoc_GetDRMEncryptData(global::System.IntPtr jarg1);

  /// <summary>
  /// The mode is a plain int; PDFDoc_SetDisplayMode takes the same type back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetDisplayMode")]
  public static extern int PDFDoc_GetDisplayMode(global::System.IntPtr jarg1);

  /// <summary>
  /// The URI comes back through the same return-string marshaling as the other string getters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetDocURI")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string PDFDoc_GetDocURI(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetEncryptDict")]
  public static extern global::System.IntPtr PDFDoc_GetEncryptDict(global::System.IntPtr jarg1);

  /// <summary>
  /// The encryption type is a raw int with no managed mapping in these declarations.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetEncryptionType")]
  public static extern int PDFDoc_GetEncryptionType(global::System.IntPtr jarg1);

  /// <summary>
  /// The returned string is copied into managed memory, and the native buffer is released by the
  /// marshaler.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetEndpoint")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string PDFDoc_GetEndpoint(global::System.IntPtr jarg1);

  /// <summary>
  /// The size arrives as a 32-bit signed int, so the largest value the managed side can receive is
  /// 2,147,483,647.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetFileSize")]
  public static extern int PDFDoc_GetFileSize(global::System.IntPtr jarg1);

  /// <summary>
  /// The version is a plain int; PDFDoc_SetFileVersion takes the same type back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetFileVersion")]
  public static extern int PDFDoc_GetFileVersion(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetFirstAvailPageIndex")]
  public static extern int PDFDoc_GetFirstAvailPageIndex(global::System.IntPtr jarg1);

  /// <summary>
  /// The int argument is passed straight through to pick the item; the result is a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetFont")]
  public static extern global::System.IntPtr PDFDoc_GetFont(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The count is a 32-bit int returned directly.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetFontCount")]
  public static extern int PDFDoc_GetFontCount(global::System.IntPtr jarg1);

  /// <summary>
  /// The header comes back as a managed copy of the native text.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetHeader")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string PDFDoc_GetHeader(global::System.IntPtr jarg1);

  /// <summary>
  /// The int argument is passed straight through, as in PDFDoc_DeleteIndirectObject.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetIndirectObject")]
  public static extern global::System.IntPtr PDFDoc_GetIndirectObject(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetInfo")]
  public static extern global::System.IntPtr PDFDoc_GetInfo(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetOpenAction")]
  public static extern global::System.IntPtr PDFDoc_GetOpenAction(global::System.IntPtr jarg1);

  /// <summary>
  /// The page argument is an int passed unchanged, and the page comes back as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetPage")]
  public static extern global::System.IntPtr PDFDoc_GetPage(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetPageBasicInfo")]
  public static extern global::System.IntPtr PDFDoc_GetPageBasicInfo(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The page count crosses as an int, limiting it to 2,147,483,647 on the managed side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetPageCount")]
  public static extern int PDFDoc_GetPageCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetPagesDict")]
  public static extern global::System.IntPtr PDFDoc_GetPagesDict(global::System.IntPtr jarg1);

  /// <summary>
  /// This returns a plain int with no managed enum attached.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetPasswordType")]
  public static extern int PDFDoc_GetPasswordType(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetPayLoadData")]
  public static extern global::System.IntPtr PDFDoc_GetPayLoadData(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetRMSEncryptData")]
  public static extern global::System.IntPtr PDFDoc_GetRMSEncryptData(global::System.IntPtr jarg1);

  /// <summary>
  /// The int argument and pointer result follow the same shape as PDFDoc_GetPage.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetReadingBookmark")]
  public static extern global::System.IntPtr PDFDoc_GetReadingBookmark(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetReadingBookmarkCount")]
  public static extern int PDFDoc_GetReadingBookmarkCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetRootBookmark")]
  public static extern global::System.IntPtr PDFDoc_GetRootBookmark(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetSecurityHandler")]
  public static extern global::System.IntPtr PDFDoc_GetSecurityHandler(global::System.IntPtr jarg1);

  /// <summary>
  /// Signature access follows the same int-in, pointer-out shape, with a separate count export
  /// below.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetSignature")]
  public static extern global::System.IntPtr PDFDoc_GetSignature(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetSignatureCount")]
  public static extern int PDFDoc_GetSignatureCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetStdEncryptData")]
  public static extern global::System.IntPtr PDFDoc_GetStdEncryptData(global::System.IntPtr jarg1);

  /// <summary>
  /// The trailer comes back as a bare native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetTrailer")]
  public static extern global::System.IntPtr PDFDoc_GetTrailer(global::System.IntPtr jarg1);

  /// <summary>
  /// Byte input, string output. The byte array is zero-terminated by SWIGByteString, and the result
  /// is copied from the native UTF-16 buffer, which the marshaler frees afterwards. For example, a
  /// 4-byte input becomes a 5-byte array whose last element is 0.
  /// </summary>
  public static string PDFDoc_GetUserPassword(global::System.IntPtr jarg1, byte[] jarg2) {
    return PDFDoc_GetUserPassword_(jarg1, (jarg2 == null) ? null : SWIGByteString(jarg2));
  }

  /// <summary>
  /// This private extern is reached only through the wrapper above, so its byte input is always
  /// terminated or null.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetUserPassword")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  static extern string PDFDoc_GetUserPassword_(global::System.IntPtr jarg1, byte[] jarg2);

  /// <summary>
  /// Permissions arrive as a 32-bit signed int, so any flag in the top bit shows up as a negative
  /// number.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetUserPermissions")]
  public static extern int PDFDoc_GetUserPermissions(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetWrapperData")]
  public static extern global::System.IntPtr PDFDoc_GetWrapperData(global::System.IntPtr jarg1);

  /// <summary>
  /// The offset uses a 64-bit long, unlike GetFileSize, so values past 2,147,483,647 survive the
  /// crossing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetWrapperOffset")]
  public static extern long PDFDoc_GetWrapperOffset(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_GetWrapperType")]
  public static extern int PDFDoc_GetWrapperType(global::System.IntPtr jarg1);

  /// <summary>
  /// A 4-byte BOOL result, as for the other predicates.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_HasForm")]
  public static extern bool PDFDoc_HasForm(global::System.IntPtr jarg1);

  /// <summary>
  /// This has the same pointer, pointer, int, pointer shape as PDFDoc_ExportToFDF.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_ImportFromFDF")]
  public static extern bool PDFDoc_ImportFromFDF(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3, global::System.IntPtr jarg4);

  /// <summary>
  /// Two InsertPage exports: _0 takes two floats after the int, _1 a second int. The native side
  /// tells them apart only by which export is called.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_InsertPage__SWIG_0")]
  public static extern global::System.IntPtr PDFDoc_InsertPage__SWIG_0(global::System.IntPtr jarg1, int jarg2, float jarg3, float jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_InsertPage__SWIG_1")]
  public static extern global::System.IntPtr PDFDoc_InsertPage__SWIG_1(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes an int, a UTF-16 string and an int, and returns a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_InsertReadingBookmark")]
  public static extern global::System.IntPtr PDFDoc_InsertReadingBookmark(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, int jarg4);

  /// <summary>
  /// The Is* predicates each take only the document pointer and return a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_IsCDRM")]
  public static extern bool PDFDoc_IsCDRM(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_IsCPDF")]
  public static extern bool PDFDoc_IsCPDF(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_IsEmpty")]
  public static extern bool PDFDoc_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_IsEncrypted")]
  public static extern bool PDFDoc_IsEncrypted(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_IsLinearized")]
  public static extern bool PDFDoc_IsLinearized(global::System.IntPtr jarg1);

  /// <summary>
  /// Same wrapping as PDFDoc_CheckPassword__SWIG_0: the password bytes gain a trailing zero, and
  /// null passes through.
  /// </summary>
  public static bool PDFDoc_IsOwnerPassword__SWIG_0(global::System.IntPtr jarg1, byte[] jarg2) {
    return PDFDoc_IsOwnerPassword__SWIG_0_(jarg1, (jarg2 == null) ? null : SWIGByteString(jarg2));
  }

  /// <summary>
  /// This private extern receives only terminated copies or null from its wrapper.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_IsOwnerPassword__SWIG_0")]
  static extern bool PDFDoc_IsOwnerPassword__SWIG_0_(global::System.IntPtr jarg1, byte[] jarg2);

  /// <summary>
  /// The UTF-16 variant needs no wrapper because the marshaler already adds a terminating null
  /// character.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_IsOwnerPassword__SWIG_1")]
  public static extern bool PDFDoc_IsOwnerPassword__SWIG_1(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_IsPortfolio")]
  public static extern bool PDFDoc_IsPortfolio(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_IsTaggedPDF")]
  public static extern bool PDFDoc_IsTaggedPDF(global::System.IntPtr jarg1);

  /// <summary>
  /// This wrapper also copies and terminates the bytes before the call; the caller's array stays as
  /// it was.
  /// </summary>
  public static bool PDFDoc_IsUserPassword__SWIG_0(global::System.IntPtr jarg1, byte[] jarg2) {
    return PDFDoc_IsUserPassword__SWIG_0_(jarg1, (jarg2 == null) ? null : SWIGByteString(jarg2));
  }

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_IsUserPassword__SWIG_0")]
  static extern bool PDFDoc_IsUserPassword__SWIG_0_(global::System.IntPtr jarg1, byte[] jarg2);

  /// <summary>
  /// The string overload marshals as LPWStr, with the same temporary-buffer lifetime as the other
  /// string arguments.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_IsUserPassword__SWIG_1")]
  public static extern bool PDFDoc_IsUserPassword__SWIG_1(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_IsWrapper")]
  public static extern bool PDFDoc_IsWrapper(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_IsXFA")]
  public static extern bool PDFDoc_IsXFA(global::System.IntPtr jarg1);

  /// <summary>
  /// Byte-path load: through SWIGByteString the native export receives a zero-terminated byte
  /// sequence, while PDFDoc_LoadW below takes UTF-16 instead. Both return an int status whose
  /// values are defined natively.
  /// </summary>
  public static int PDFDoc_Load(global::System.IntPtr jarg1, byte[] jarg2) {
    return PDFDoc_Load_(jarg1, (jarg2 == null) ? null : SWIGByteString(jarg2));
  }

  /// <summary>
  /// This private extern receives the terminated copy made by PDFDoc_Load.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_Load")]
  static extern int PDFDoc_Load_(global::System.IntPtr jarg1, byte[] jarg2);

  /// <summary>
  /// The wide-string load passes the path as UTF-16 and needs no managed wrapper.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_LoadW")]
  public static extern int PDFDoc_LoadW(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Two move exports take a pointer and an int. The second pointer differs in what it refers to
  /// only by convention, since both are IntPtr.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_MovePageTo")]
  public static extern bool PDFDoc_MovePageTo(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_MovePagesTo")]
  public static extern bool PDFDoc_MovePagesTo(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  /// <summary>
  /// Removes by native pointer and reports a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_RemoveBookmark")]
  public static extern bool PDFDoc_RemoveBookmark(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_RemoveOpenAction")]
  public static extern bool PDFDoc_RemoveOpenAction(global::System.IntPtr jarg1);

  /// <summary>
  /// Two RemovePage exports: _0 by int and _1 by native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_RemovePage__SWIG_0")]
  public static extern bool PDFDoc_RemovePage__SWIG_0(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_RemovePage__SWIG_1")]
  public static extern bool PDFDoc_RemovePage__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Takes the reading bookmark as a native pointer and reports a bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_RemoveReadingBookmark")]
  public static extern bool PDFDoc_RemoveReadingBookmark(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_RemoveSecurity")]
  public static extern bool PDFDoc_RemoveSecurity(global::System.IntPtr jarg1);

  /// <summary>
  /// A void removal, so no outcome is returned on the managed side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_RemoveSignature")]
  public static extern void PDFDoc_RemoveSignature(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The path is UTF-16 for the call only; the int flags pass unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_SaveAs")]
  public static extern bool PDFDoc_SaveAs(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, int jarg3);

  /// <summary>
  /// Two strings at jarg2 and jarg5, with an IntPtr and an int between them. Each string is
  /// marshaled independently, and either may be null.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_SaveAsWrapperFile")]
  public static extern bool PDFDoc_SaveAsWrapperFile(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3, int jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5);

  /// <summary>
  /// The display mode is a raw int passed unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_SetDisplayMode")]
  public static extern void PDFDoc_SetDisplayMode(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_SetFileVersion")]
  public static extern void PDFDoc_SetFileVersion(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Takes a native pointer for the action and returns a bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_SetOpenAction")]
  public static extern bool PDFDoc_SetOpenAction(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The handler is passed as a native pointer, and the result comes back as a bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_SetSecurityHandler")]
  public static extern bool PDFDoc_SetSecurityHandler(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Returns a native pointer; the two pointer arguments pass unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_StartGetPayloadFile")]
  public static extern global::System.IntPtr PDFDoc_StartGetPayloadFile(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// Seven arguments in a fixed order: pointer, int, pointer, int, UTF-16 string, pointer, pointer.
  /// Only the string is converted; the rest pass as raw values.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_StartImportPages")]
  public static extern global::System.IntPtr PDFDoc_StartImportPages(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3, int jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5, global::System.IntPtr jarg6, global::System.IntPtr jarg7);

  /// <summary>
  /// The public wrapper takes plain string parameters and only terminates the byte array. The
  /// UTF-16 conversion of jarg3 and jarg6 happens in the private extern's MarshalAs attributes, and
  /// moving those attributes to this wrapper would do nothing because managed-to-managed calls are
  /// not marshaled.
  /// </summary>
  public static global::System.IntPtr PDFDoc_StartImportPagesFromFilePath(global::System.IntPtr jarg1, int jarg2, string jarg3, byte[] jarg4, int jarg5, string jarg6, global::System.IntPtr jarg7, global::System.IntPtr jarg8) {
    return PDFDoc_StartImportPagesFromFilePath_(jarg1, jarg2, jarg3, (jarg4 == null) ? null : SWIGByteString(jarg4), jarg5, jarg6, jarg7, jarg8);
  }

  /// <summary>
  /// This private extern carries the MarshalAs attributes that make the wrapper's strings cross as
  /// UTF-16.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_StartImportPagesFromFilePath")]
  static extern global::System.IntPtr PDFDoc_StartImportPagesFromFilePath_(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, byte[] jarg4, int jarg5, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg6, global::System.IntPtr jarg7, global::System.IntPtr jarg8);

  /// <summary>
  /// The bytes are terminated by SWIGByteString; the bool and pointer pass unchanged.
  /// </summary>
  public static global::System.IntPtr PDFDoc_StartLoad(global::System.IntPtr jarg1, byte[] jarg2, bool jarg3, global::System.IntPtr jarg4) {
    return PDFDoc_StartLoad_(jarg1, (jarg2 == null) ? null : SWIGByteString(jarg2), jarg3, jarg4);
  }

  /// <summary>
  /// This is reached only through PDFDoc_StartLoad, so its byte input is always terminated or null.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_StartLoad")]
  static extern global::System.IntPtr PDFDoc_StartLoad_(global::System.IntPtr jarg1, byte[] jarg2, bool jarg3, global::System.IntPtr jarg4);

  /// <summary>
  /// The UTF-16 counterpart of PDFDoc_StartLoad, taking the path as a wide string with the same
  /// bool and pointer after it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_StartLoadW")]
  public static extern global::System.IntPtr PDFDoc_StartLoadW(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, bool jarg3, global::System.IntPtr jarg4);

  /// <summary>
  /// Four UTF-16 strings, then a float, an int and a pointer. Each string gets its own temporary
  /// buffer for the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_StartSaveAsPayloadFile")]
  public static extern global::System.IntPtr PDFDoc_StartSaveAsPayloadFile(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5, float jarg6, int jarg7, global::System.IntPtr jarg8);

  /// <summary>
  /// Two StartSaveAs exports: _0 takes a UTF-16 path and _1 a native pointer, each followed by an
  /// int and a pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_StartSaveAs__SWIG_0")]
  public static extern global::System.IntPtr PDFDoc_StartSaveAs__SWIG_0(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, int jarg3, global::System.IntPtr jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDoc_StartSaveAs__SWIG_1")]
  public static extern global::System.IntPtr PDFDoc_StartSaveAs__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3, global::System.IntPtr jarg4);

  /// <summary>
  /// The PDFPage calls take the page pointer first and return ints, floats, bools or native
  /// pointers with no managed conversion.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_AddAnnot")]
  public static extern global::System.IntPtr PDFPage_AddAnnot(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// Seven arguments mixing pointers, an int, two floats and a bool. The bool is marshaled as a
  /// 4-byte value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_AddImage")]
  public static extern bool PDFPage_AddImage(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3, global::System.IntPtr jarg4, float jarg5, float jarg6, bool jarg7);

  /// <summary>
  /// The image path goes in as UTF-16; the floats and bool follow unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_AddImageFromFilePath")]
  public static extern bool PDFPage_AddImageFromFilePath(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3, float jarg4, float jarg5, bool jarg6);

  /// <summary>
  /// Three AddSignature exports: _0 takes a pointer, _1 adds a UTF-16 string, and _2 adds an int
  /// after that.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_AddSignature__SWIG_0")]
  public static extern global::System.IntPtr PDFPage_AddSignature__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_AddSignature__SWIG_1")]
  public static extern global::System.IntPtr PDFPage_AddSignature__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_AddSignature__SWIG_2")]
  public static extern global::System.IntPtr PDFPage_AddSignature__SWIG_2(global::System.IntPtr jarg1, global::System.IntPtr jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, int jarg4);

  /// <summary>
  /// The int is passed through, and the result is a native pointer rather than a managed rectangle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_CalcContentBBox")]
  public static extern global::System.IntPtr PDFPage_CalcContentBBox(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Takes only the page pointer and returns nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_ClearRenderCache")]
  public static extern void PDFPage_ClearRenderCache(global::System.IntPtr jarg1);

  /// <summary>
  /// A bool and an int pass unchanged; the result is a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_Flatten")]
  public static extern bool PDFPage_Flatten(global::System.IntPtr jarg1, bool jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_FlattenAnnot")]
  public static extern bool PDFPage_FlattenAnnot(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The int argument is passed unchanged, and the annotation comes back as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetAnnot")]
  public static extern global::System.IntPtr PDFPage_GetAnnot(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The point and matrix travel as native pointers beside a float, so no managed struct layout is
  /// involved.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetAnnotAtDevicePoint")]
  public static extern global::System.IntPtr PDFPage_GetAnnotAtDevicePoint(global::System.IntPtr jarg1, global::System.IntPtr jarg2, float jarg3, global::System.IntPtr jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetAnnotAtPoint")]
  public static extern global::System.IntPtr PDFPage_GetAnnotAtPoint(global::System.IntPtr jarg1, global::System.IntPtr jarg2, float jarg3);

  /// <summary>
  /// The annotation count crosses as a 32-bit int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetAnnotCount")]
  public static extern int PDFPage_GetAnnotCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetAnnots")]
  public static extern global::System.IntPtr PDFPage_GetAnnots(global::System.IntPtr jarg1);

  /// <summary>
  /// The int argument is passed through unchanged; the box comes back as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetBox")]
  public static extern global::System.IntPtr PDFPage_GetBox(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetContents")]
  public static extern global::System.IntPtr PDFPage_GetContents(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetDict")]
  public static extern global::System.IntPtr PDFPage_GetDict(global::System.IntPtr jarg1);

  /// <summary>
  /// Five int arguments follow the page pointer. They are all the same type, so swapping any two
  /// compiles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetDisplayMatrix")]
  public static extern global::System.IntPtr PDFPage_GetDisplayMatrix(global::System.IntPtr jarg1, int jarg2, int jarg3, int jarg4, int jarg5, int jarg6);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetDocument")]
  public static extern global::System.IntPtr PDFPage_GetDocument(global::System.IntPtr jarg1);

  /// <summary>
  /// A pointer, float, pointer and int follow the page pointer in this order for the device-point
  /// lookup.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetGraphicsObjectAtDevicePoint")]
  public static extern global::System.IntPtr PDFPage_GetGraphicsObjectAtDevicePoint(global::System.IntPtr jarg1, global::System.IntPtr jarg2, float jarg3, global::System.IntPtr jarg4, int jarg5);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetGraphicsObjectAtPoint")]
  public static extern global::System.IntPtr PDFPage_GetGraphicsObjectAtPoint(global::System.IntPtr jarg1, global::System.IntPtr jarg2, float jarg3, int jarg4);

  /// <summary>
  /// The plural lookups take the same arguments as the singular ones but bind to separate exports.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetGraphicsObjectsAtDevicePoint")]
  public static extern global::System.IntPtr PDFPage_GetGraphicsObjectsAtDevicePoint(global::System.IntPtr jarg1, global::System.IntPtr jarg2, float jarg3, global::System.IntPtr jarg4, int jarg5);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetGraphicsObjectsAtPoint")]
  public static extern global::System.IntPtr PDFPage_GetGraphicsObjectsAtPoint(global::System.IntPtr jarg1, global::System.IntPtr jarg2, float jarg3, int jarg4);

  /// <summary>
  /// A float return crosses unchanged as a 32-bit IEEE value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetHeight")]
  public static extern float PDFPage_GetHeight(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetIndex")]
  public static extern int PDFPage_GetIndex(global::System.IntPtr jarg1);

  /// <summary>
  /// The attribute name is marshaled as UTF-16, and the result is a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetInheritedAttribute")]
  public static extern global::System.IntPtr PDFPage_GetInheritedAttribute(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetResources")]
  public static extern global::System.IntPtr PDFPage_GetResources(global::System.IntPtr jarg1);

  /// <summary>
  /// Rotation is a plain int; PDFPage_SetRotation takes the same type back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetRotation")]
  public static extern int PDFPage_GetRotation(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetThumb")]
  public static extern global::System.IntPtr PDFPage_GetThumb(global::System.IntPtr jarg1);

  /// <summary>
  /// User unit size is a float both here and in PDFPage_SetUserUnitSize.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetUserUnitSize")]
  public static extern float PDFPage_GetUserUnitSize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_GetWidth")]
  public static extern float PDFPage_GetWidth(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_HasTransparency")]
  public static extern bool PDFPage_HasTransparency(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_HasWatermark")]
  public static extern bool PDFPage_HasWatermark(global::System.IntPtr jarg1);

  /// <summary>
  /// The parse state comes back as a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_IsParsed")]
  public static extern bool PDFPage_IsParsed(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a native pointer that needs wrapping like the other pointer results.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_LoadThumbnail")]
  public static extern global::System.IntPtr PDFPage_LoadThumbnail(global::System.IntPtr jarg1);

  /// <summary>
  /// The four MoveAnnotTo exports each take the page pointer and an annotation pointer and return
  /// nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_MoveAnnotToFirst")]
  public static extern void PDFPage_MoveAnnotToFirst(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_MoveAnnotToLast")]
  public static extern void PDFPage_MoveAnnotToLast(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_MoveAnnotToNext")]
  public static extern void PDFPage_MoveAnnotToNext(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_MoveAnnotToPrev")]
  public static extern void PDFPage_MoveAnnotToPrev(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_RemoveAllWatermarks")]
  public static extern bool PDFPage_RemoveAllWatermarks(global::System.IntPtr jarg1);

  /// <summary>
  /// Removal reports a bool, unlike the void MoveAnnot calls above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_RemoveAnnot")]
  public static extern bool PDFPage_RemoveAnnot(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Takes an annotation array as a pointer plus an int and reports a bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_SetAnnotGroup")]
  public static extern bool PDFPage_SetAnnotGroup(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  /// <summary>
  /// An int then a pointer, the counterpart of PDFPage_GetBox.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_SetBox")]
  public static extern void PDFPage_SetBox(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_SetClipRect")]
  public static extern void PDFPage_SetClipRect(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_SetRotation")]
  public static extern void PDFPage_SetRotation(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Two SetSize exports: _0 takes two floats and _1 a single int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_SetSize__SWIG_0")]
  public static extern void PDFPage_SetSize__SWIG_0(global::System.IntPtr jarg1, float jarg2, float jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_SetSize__SWIG_1")]
  public static extern void PDFPage_SetSize__SWIG_1(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_SetThumbnail")]
  public static extern void PDFPage_SetThumbnail(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_SetUserUnitSize")]
  public static extern void PDFPage_SetUserUnitSize(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// Takes an int, a pointer and a bool and returns a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_StartParse")]
  public static extern global::System.IntPtr PDFPage_StartParse(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3, bool jarg4);

  /// <summary>
  /// A pointer and a bool pass unchanged; the result is a bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFPage_Transform")]
  public static extern bool PDFPage_Transform(global::System.IntPtr jarg1, global::System.IntPtr jarg2, bool jarg3);

  /// <summary>
  /// Takes two floats and an int in one call, while the _get and _set pairs below each carry a
  /// single float or int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageBasicInfo_Set")]
  public static extern void PageBasicInfo_Set(global::System.IntPtr jarg1, float jarg2, float jarg3, int jarg4);

  /// <summary>
  /// Each field of the native structure is read and written through its own export, always through
  /// the structure pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageBasicInfo_height_get")]
  public static extern float PageBasicInfo_height_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageBasicInfo_height_set")]
  public static extern void PageBasicInfo_height_set(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// The rotation field is an int, while height and width are floats.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageBasicInfo_rotation_get")]
  public static extern int PageBasicInfo_rotation_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageBasicInfo_rotation_set")]
  public static extern void PageBasicInfo_rotation_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageBasicInfo_width_get")]
  public static extern float PageBasicInfo_width_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageBasicInfo_width_set")]
  public static extern void PageBasicInfo_width_set(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// The number tree comes back as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageLabels_GetNumberTree")]
  public static extern global::System.IntPtr PageLabels_GetNumberTree(global::System.IntPtr jarg1);

  /// <summary>
  /// The int argument is passed unchanged, and the prefix comes back as a managed copy of native
  /// UTF-16 text.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageLabels_GetPageLabelPrefix")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string PageLabels_GetPageLabelPrefix(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The start value crosses as a 32-bit int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageLabels_GetPageLabelStart")]
  public static extern int PageLabels_GetPageLabelStart(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageLabels_GetPageLabelStyle")]
  public static extern int PageLabels_GetPageLabelStyle(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageLabels_GetPageLabelTitle")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string PageLabels_GetPageLabelTitle(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Takes an int and returns a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageLabels_HasPageLabel")]
  public static extern bool PageLabels_HasPageLabel(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageLabels_IsEmpty")]
  public static extern bool PageLabels_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// A void call with only the pointer, so it reports no outcome.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageLabels_RemoveAll")]
  public static extern void PageLabels_RemoveAll(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageLabels_RemovePageLabel")]
  public static extern void PageLabels_RemovePageLabel(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Three ints and a UTF-16 string, in that order. The three ints share a type, so their order is
  /// checked only by convention.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageLabels_SetPageLabel")]
  public static extern void PageLabels_SetPageLabel(global::System.IntPtr jarg1, int jarg2, int jarg3, int jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5);

  /// <summary>
  /// The int argument is passed unchanged, and the link comes back as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageTextLinks_GetTextLink")]
  public static extern global::System.IntPtr PageTextLinks_GetTextLink(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The count crosses as a 32-bit int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageTextLinks_GetTextLinkCount")]
  public static extern int PageTextLinks_GetTextLinkCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PageTextLinks_IsEmpty")]
  public static extern bool PageTextLinks_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// A float, two UTF-16 strings, a 64-bit long and another string. The long keeps values above
  /// 2,147,483,647 intact.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PayLoadData_Set")]
  public static extern void PayLoadData_Set(global::System.IntPtr jarg1, float jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4, long jarg5, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg6);

  /// <summary>
  /// The field accessors read or write one field each through the structure pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PayLoadData_crypto_filter_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string PayLoadData_crypto_filter_get(global::System.IntPtr jarg1);

  /// <summary>
  /// The string argument is copied into a temporary buffer, so the native setter must copy it to
  /// keep it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PayLoadData_crypto_filter_set")]
  public static extern void PayLoadData_crypto_filter_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PayLoadData_description_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string PayLoadData_description_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PayLoadData_description_set")]
  public static extern void PayLoadData_description_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PayLoadData_file_name_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string PayLoadData_file_name_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PayLoadData_file_name_set")]
  public static extern void PayLoadData_file_name_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The size field is a 64-bit long in both directions.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PayLoadData_file_size_get")]
  public static extern long PayLoadData_file_size_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PayLoadData_file_size_set")]
  public static extern void PayLoadData_file_size_set(global::System.IntPtr jarg1, long jarg2);

  /// <summary>
  /// The version here is a float, unlike the int version of WrapperData below.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PayLoadData_version_get")]
  public static extern float PayLoadData_version_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PayLoadData_version_set")]
  public static extern void PayLoadData_version_set(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// The bool argument passes as a 4-byte value, and the date-time comes back as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReadingBookmark_GetDateTime")]
  public static extern global::System.IntPtr ReadingBookmark_GetDateTime(global::System.IntPtr jarg1, bool jarg2);

  /// <summary>
  /// The page index is a 32-bit int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReadingBookmark_GetPageIndex")]
  public static extern int ReadingBookmark_GetPageIndex(global::System.IntPtr jarg1);

  /// <summary>
  /// The title is copied out of native memory by the marshaler, which then frees the native buffer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReadingBookmark_GetTitle")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string ReadingBookmark_GetTitle(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReadingBookmark_IsEmpty")]
  public static extern bool ReadingBookmark_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// A pointer and a bool, the counterpart of ReadingBookmark_GetDateTime.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReadingBookmark_SetDateTime")]
  public static extern void ReadingBookmark_SetDateTime(global::System.IntPtr jarg1, global::System.IntPtr jarg2, bool jarg3);

  /// <summary>
  /// The index passes unchanged, with no range check here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReadingBookmark_SetPageIndex")]
  public static extern void ReadingBookmark_SetPageIndex(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReadingBookmark_SetTitle")]
  public static extern void ReadingBookmark_SetTitle(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Content dimensions come back as floats.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReflowPage_GetContentHeight")]
  public static extern float ReflowPage_GetContentHeight(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReflowPage_GetContentWidth")]
  public static extern float ReflowPage_GetContentWidth(global::System.IntPtr jarg1);

  /// <summary>
  /// Two floats then three ints, a different shape from PDFPage_GetDisplayMatrix's five ints, so
  /// the two cannot share calling code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReflowPage_GetDisplayMatrix")]
  public static extern global::System.IntPtr ReflowPage_GetDisplayMatrix(global::System.IntPtr jarg1, float jarg2, float jarg3, int jarg4, int jarg5, int jarg6);

  /// <summary>
  /// Takes two native pointers and returns a managed copy of native text.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReflowPage_GetFocusData")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string ReflowPage_GetFocusData(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// The string argument is UTF-16, and the result is a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReflowPage_GetFocusPosition")]
  public static extern global::System.IntPtr ReflowPage_GetFocusPosition(global::System.IntPtr jarg1, global::System.IntPtr jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReflowPage_IsEmpty")]
  public static extern bool ReflowPage_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReflowPage_IsParsed")]
  public static extern bool ReflowPage_IsParsed(global::System.IntPtr jarg1);

  /// <summary>
  /// Spacing values are floats passed unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReflowPage_SetLineSpace")]
  public static extern void ReflowPage_SetLineSpace(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// Flags pass as one int; combining them is left to the caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReflowPage_SetParseFlags")]
  public static extern void ReflowPage_SetParseFlags(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Four int arguments of the same type, so their order is checked only by convention.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReflowPage_SetScreenMargin")]
  public static extern void ReflowPage_SetScreenMargin(global::System.IntPtr jarg1, int jarg2, int jarg3, int jarg4, int jarg5);

  /// <summary>
  /// Two floats for the size, in the order the export expects.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReflowPage_SetScreenSize")]
  public static extern void ReflowPage_SetScreenSize(global::System.IntPtr jarg1, float jarg2, float jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReflowPage_SetTopSpace")]
  public static extern void ReflowPage_SetTopSpace(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// The zoom is an int, unlike the float spacing setters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReflowPage_SetZoom")]
  public static extern void ReflowPage_SetZoom(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Takes a second pointer and returns a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ReflowPage_StartParse")]
  public static extern global::System.IntPtr ReflowPage_StartParse(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Takes an int and a player pointer and returns an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_AddMediaPlayer")]
  public static extern int Rendition_AddMediaPlayer(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// Each Enable call takes a bool and an int; the bool is marshaled as a 4-byte value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_EnableAutoPlay")]
  public static extern void Rendition_EnableAutoPlay(global::System.IntPtr jarg1, bool jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_EnableControlBarVisible")]
  public static extern void Rendition_EnableControlBarVisible(global::System.IntPtr jarg1, bool jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_EnableFloatingWindowCloseButton")]
  public static extern void Rendition_EnableFloatingWindowCloseButton(global::System.IntPtr jarg1, bool jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_EnableFloatingWindowTitleBar")]
  public static extern void Rendition_EnableFloatingWindowTitleBar(global::System.IntPtr jarg1, bool jarg2, int jarg3);

  /// <summary>
  /// The color is a plain int, like Bookmark_GetColor.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetBackgroundColor")]
  public static extern int Rendition_GetBackgroundColor(global::System.IntPtr jarg1);

  /// <summary>
  /// Opacity comes back as a float.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetBackgroundOpacity")]
  public static extern float Rendition_GetBackgroundOpacity(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetDict")]
  public static extern global::System.IntPtr Rendition_GetDict(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetDuration")]
  public static extern int Rendition_GetDuration(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetFitStyle")]
  public static extern int Rendition_GetFitStyle(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetFloatingWindowHeight")]
  public static extern int Rendition_GetFloatingWindowHeight(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetFloatingWindowOffscreenEvent")]
  public static extern int Rendition_GetFloatingWindowOffscreenEvent(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetFloatingWindowPosition")]
  public static extern int Rendition_GetFloatingWindowPosition(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetFloatingWindowRelatedWindowType")]
  public static extern int Rendition_GetFloatingWindowRelatedWindowType(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetFloatingWindowResizeType")]
  public static extern int Rendition_GetFloatingWindowResizeType(global::System.IntPtr jarg1);

  /// <summary>
  /// The titles come back as a native pointer rather than managed strings.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetFloatingWindowTitles")]
  public static extern global::System.IntPtr Rendition_GetFloatingWindowTitles(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetFloatingWindowWidth")]
  public static extern int Rendition_GetFloatingWindowWidth(global::System.IntPtr jarg1);

  /// <summary>
  /// The URL is copied into a managed string, and the native buffer is freed by the marshaler.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetMediaBaseURL")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Rendition_GetMediaBaseURL(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetMediaClipContentType")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Rendition_GetMediaClipContentType(global::System.IntPtr jarg1);

  /// <summary>
  /// The clip file comes back as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetMediaClipFile")]
  public static extern global::System.IntPtr Rendition_GetMediaClipFile(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetMediaClipName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Rendition_GetMediaClipName(global::System.IntPtr jarg1);

  /// <summary>
  /// The descriptions come back as a native pointer, the counterpart of
  /// Rendition_SetMediaDescriptions.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetMediaDescriptions")]
  public static extern global::System.IntPtr Rendition_GetMediaDescriptions(global::System.IntPtr jarg1);

  /// <summary>
  /// Two int arguments of the same type select the player, so swapping them compiles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetMediaPlayer")]
  public static extern global::System.IntPtr Rendition_GetMediaPlayer(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The count depends on the int argument passed alongside the pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetMediaPlayerCount")]
  public static extern int Rendition_GetMediaPlayerCount(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetMonitorSpecifier")]
  public static extern int Rendition_GetMonitorSpecifier(global::System.IntPtr jarg1);

  /// <summary>
  /// The permission is a raw int returned unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetPermission")]
  public static extern int Rendition_GetPermission(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetRenditionName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Rendition_GetRenditionName(global::System.IntPtr jarg1);

  /// <summary>
  /// The repeat count crosses as a signed int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetRepeatCount")]
  public static extern int Rendition_GetRepeatCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetVolume")]
  public static extern int Rendition_GetVolume(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_GetWindowType")]
  public static extern int Rendition_GetWindowType(global::System.IntPtr jarg1);

  /// <summary>
  /// The Has* and Is* predicates here return 4-byte BOOLs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_HasFloatingWindowCloseButton")]
  public static extern bool Rendition_HasFloatingWindowCloseButton(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_HasFloatingWindowTitleBar")]
  public static extern bool Rendition_HasFloatingWindowTitleBar(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_HasMediaClip")]
  public static extern bool Rendition_HasMediaClip(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_IsAutoPlay")]
  public static extern bool Rendition_IsAutoPlay(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_IsControlBarVisible")]
  public static extern bool Rendition_IsControlBarVisible(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_IsEmpty")]
  public static extern bool Rendition_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// An int and a player pointer; the call returns nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_RemoveMediaPlayer")]
  public static extern void Rendition_RemoveMediaPlayer(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// Most Rendition setters take the value followed by a trailing int, both passed unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetBackgroundColor")]
  public static extern void Rendition_SetBackgroundColor(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// A float value then an int, the same trailing-int shape as the other setters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetBackgroundOpacity")]
  public static extern void Rendition_SetBackgroundOpacity(global::System.IntPtr jarg1, float jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetDuration")]
  public static extern void Rendition_SetDuration(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetFitStyle")]
  public static extern void Rendition_SetFitStyle(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetFloatingWindowOffscreenEvent")]
  public static extern void Rendition_SetFloatingWindowOffscreenEvent(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetFloatingWindowPosition")]
  public static extern void Rendition_SetFloatingWindowPosition(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetFloatingWindowRelatedWindowType")]
  public static extern void Rendition_SetFloatingWindowRelatedWindowType(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetFloatingWindowResizeType")]
  public static extern void Rendition_SetFloatingWindowResizeType(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Three int arguments, all the same type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetFloatingWindowSize")]
  public static extern void Rendition_SetFloatingWindowSize(global::System.IntPtr jarg1, int jarg2, int jarg3, int jarg4);

  /// <summary>
  /// A native pointer for the titles plus an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetFloatingWindowTitles")]
  public static extern void Rendition_SetFloatingWindowTitles(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  /// <summary>
  /// A UTF-16 string followed by an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetMediaBaseURL")]
  public static extern void Rendition_SetMediaBaseURL(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetMediaClipContentType")]
  public static extern void Rendition_SetMediaClipContentType(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The clip file passes as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetMediaClipFile")]
  public static extern void Rendition_SetMediaClipFile(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetMediaClipName")]
  public static extern void Rendition_SetMediaClipName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetMediaDescriptions")]
  public static extern void Rendition_SetMediaDescriptions(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetMonitorSpecifier")]
  public static extern void Rendition_SetMonitorSpecifier(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// This setter takes a single int, without the trailing int of the other Rendition setters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetPermission")]
  public static extern void Rendition_SetPermission(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetRenditionName")]
  public static extern void Rendition_SetRenditionName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetRepeatCount")]
  public static extern void Rendition_SetRepeatCount(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetVolume")]
  public static extern void Rendition_SetVolume(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The window type and the trailing int are both plain ints.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Rendition_SetWindowType")]
  public static extern void Rendition_SetWindowType(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Passes a managed delegate of type SearchCancelCallback.SwigDelegateSearchCancelCallback_0 to
  /// native code, which receives a function pointer for it. The runtime does not keep the delegate
  /// alive on the native side's behalf, so the caller must hold a reference for as long as native
  /// code may call back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SearchCancelCallback_director_connect")]
  public static extern void SearchCancelCallback_director_connect(global::System.IntPtr jarg1, SearchCancelCallback.SwigDelegateSearchCancelCallback_0 jarg2);

  /// <summary>
  /// The answer comes back as a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SearchCancelCallback_NeedToCancelNow")]
  public static extern bool SearchCancelCallback_NeedToCancelNow(global::System.IntPtr jarg1);

  /// <summary>
  /// Takes a second pointer and reports a bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TabOrderMgr_AdjustStructureOrder")]
  public static extern bool TabOrderMgr_AdjustStructureOrder(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The annotation comes back as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TabOrderMgr_GetFirstAnnot")]
  public static extern global::System.IntPtr TabOrderMgr_GetFirstAnnot(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TabOrderMgr_GetLastAnnot")]
  public static extern global::System.IntPtr TabOrderMgr_GetLastAnnot(global::System.IntPtr jarg1);

  /// <summary>
  /// Takes the current annotation as a pointer and returns another pointer; GetPrev has the same
  /// shape.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TabOrderMgr_GetNextAnnot")]
  public static extern global::System.IntPtr TabOrderMgr_GetNextAnnot(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The order type is a raw int, matched by TabOrderMgr_SetOrderType.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TabOrderMgr_GetOrderType")]
  public static extern int TabOrderMgr_GetOrderType(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TabOrderMgr_GetPrevAnnot")]
  public static extern global::System.IntPtr TabOrderMgr_GetPrevAnnot(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TabOrderMgr_IsEmpty")]
  public static extern bool TabOrderMgr_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// A void call that takes only the pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TabOrderMgr_Reload")]
  public static extern void TabOrderMgr_Reload(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TabOrderMgr_SetOrderType")]
  public static extern void TabOrderMgr_SetOrderType(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Character indexes cross as 32-bit ints.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextLink_GetEndCharIndex")]
  public static extern int TextLink_GetEndCharIndex(global::System.IntPtr jarg1);

  /// <summary>
  /// The rectangles come back as a native pointer, not a managed array.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextLink_GetRects")]
  public static extern global::System.IntPtr TextLink_GetRects(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextLink_GetStartCharIndex")]
  public static extern int TextLink_GetStartCharIndex(global::System.IntPtr jarg1);

  /// <summary>
  /// The URI is copied out, and the native buffer is freed by the marshaler.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextLink_GetURI")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string TextLink_GetURI(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextLink_IsEmpty")]
  public static extern bool TextLink_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// The int argument is passed unchanged, and the rotation comes back as an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextPage_GetBaselineRotation")]
  public static extern int TextPage_GetBaselineRotation(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The character count is a 32-bit int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextPage_GetCharCount")]
  public static extern int TextPage_GetCharCount(global::System.IntPtr jarg1);

  /// <summary>
  /// Two int arguments select the characters. The text comes back as a managed copy of the native
  /// UTF-16 buffer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextPage_GetChars")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string TextPage_GetChars(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Three float arguments in a fixed order, all the same type.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextPage_GetIndexAtPos")]
  public static extern int TextPage_GetIndexAtPos(global::System.IntPtr jarg1, float jarg2, float jarg3, float jarg4);

  /// <summary>
  /// The rectangle goes in as a native pointer, and the text comes back as a managed string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextPage_GetTextInRect")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string TextPage_GetTextInRect(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The int argument passes unchanged, and the rectangle comes back as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextPage_GetTextRect")]
  public static extern global::System.IntPtr TextPage_GetTextRect(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextPage_GetTextRectArrayByRect")]
  public static extern global::System.IntPtr TextPage_GetTextRectArrayByRect(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Two ints of the same type, so their order is checked only by convention.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextPage_GetTextRectCount")]
  public static extern int TextPage_GetTextRectCount(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Three floats in, a native pointer out.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextPage_GetWordAtPos")]
  public static extern global::System.IntPtr TextPage_GetWordAtPos(global::System.IntPtr jarg1, float jarg2, float jarg3, float jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextPage_IsEmpty")]
  public static extern bool TextPage_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// The search steps report a 4-byte BOOL result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextSearch_FindNext")]
  public static extern bool TextSearch_FindNext(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextSearch_FindPrev")]
  public static extern bool TextSearch_FindPrev(global::System.IntPtr jarg1);

  /// <summary>
  /// Match indexes cross as 32-bit ints.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextSearch_GetMatchEndCharIndex")]
  public static extern int TextSearch_GetMatchEndCharIndex(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextSearch_GetMatchPageIndex")]
  public static extern int TextSearch_GetMatchPageIndex(global::System.IntPtr jarg1);

  /// <summary>
  /// The match rectangles come back as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextSearch_GetMatchRects")]
  public static extern global::System.IntPtr TextSearch_GetMatchRects(global::System.IntPtr jarg1);

  /// <summary>
  /// The sentence is copied into managed memory, and the native buffer is then freed.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextSearch_GetMatchSentence")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string TextSearch_GetMatchSentence(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextSearch_GetMatchSentenceStartIndex")]
  public static extern int TextSearch_GetMatchSentenceStartIndex(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextSearch_GetMatchStartCharIndex")]
  public static extern int TextSearch_GetMatchStartCharIndex(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextSearch_IsEmpty")]
  public static extern bool TextSearch_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// Each search setter reports success as a bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextSearch_SetEndPage")]
  public static extern bool TextSearch_SetEndPage(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The pattern goes in as a temporary UTF-16 buffer, so the native search must copy it to keep
  /// it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextSearch_SetPattern")]
  public static extern bool TextSearch_SetPattern(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The flags pass as a single int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextSearch_SetSearchFlags")]
  public static extern bool TextSearch_SetSearchFlags(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextSearch_SetStartPage")]
  public static extern bool TextSearch_SetStartPage(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// An int followed by four UTF-16 strings, each with its own temporary buffer. All four are
  /// strings, so their order is checked only by convention.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WrapperData_Set")]
  public static extern void WrapperData_Set(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg6);

  /// <summary>
  /// Each WrapperData field has a _get that returns a managed copy of native text and a _set that
  /// passes a temporary UTF-16 buffer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WrapperData_app_id_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string WrapperData_app_id_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WrapperData_app_id_set")]
  public static extern void WrapperData_app_id_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WrapperData_description_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string WrapperData_description_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WrapperData_description_set")]
  public static extern void WrapperData_description_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WrapperData_type_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string WrapperData_type_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WrapperData_type_set")]
  public static extern void WrapperData_type_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WrapperData_uri_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string WrapperData_uri_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WrapperData_uri_set")]
  public static extern void WrapperData_uri_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The version here is an int, unlike the float version of PayLoadData.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WrapperData_version_get")]
  public static extern int WrapperData_version_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WrapperData_version_set")]
  public static extern void WrapperData_version_set(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The Dispose methods in PDF.Dispose.cs call into this group, each only while swigCMemOwn is
  /// set. Each delete_ export takes the pointer alone and returns nothing, so it reports no outcome
  /// on the managed side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Attachments")]
  public static extern void delete_Attachments(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Bookmark")]
  public static extern void delete_Bookmark(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_DocViewerPrefs")]
  public static extern void delete_DocViewerPrefs(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_FDFDoc")]
  public static extern void delete_FDFDoc(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_GraphicsObjects")]
  public static extern void delete_GraphicsObjects(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_MediaPlayer")]
  public static extern void delete_MediaPlayer(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Metadata")]
  public static extern void delete_Metadata(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PDFDoc")]
  public static extern void delete_PDFDoc(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PDFPage")]
  public static extern void delete_PDFPage(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PageBasicInfo")]
  public static extern void delete_PageBasicInfo(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PageLabels")]
  public static extern void delete_PageLabels(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PageTextLinks")]
  public static extern void delete_PageTextLinks(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PayLoadData")]
  public static extern void delete_PayLoadData(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_ReadingBookmark")]
  public static extern void delete_ReadingBookmark(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_ReflowPage")]
  public static extern void delete_ReflowPage(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Rendition")]
  public static extern void delete_Rendition(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_SearchCancelCallback")]
  public static extern void delete_SearchCancelCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_TabOrderMgr")]
  public static extern void delete_TabOrderMgr(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_TextLink")]
  public static extern void delete_TextLink(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_TextPage")]
  public static extern void delete_TextPage(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_TextSearch")]
  public static extern void delete_TextSearch(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_WrapperData")]
  public static extern void delete_WrapperData(global::System.IntPtr jarg1);

  /// <summary>
  /// Constructor overloads are numbered __SWIG_0, __SWIG_1 and so on, and each is its own export.
  /// The caller selects one by name, because C# overload resolution never sees them as overloads.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Attachments__SWIG_0")]
  public static extern global::System.IntPtr new_Attachments__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Attachments__SWIG_1")]
  public static extern global::System.IntPtr new_Attachments__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Bookmark__SWIG_0")]
  public static extern global::System.IntPtr new_Bookmark__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Bookmark__SWIG_1")]
  public static extern global::System.IntPtr new_Bookmark__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_DocViewerPrefs__SWIG_0")]
  public static extern global::System.IntPtr new_DocViewerPrefs__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_DocViewerPrefs__SWIG_1")]
  public static extern global::System.IntPtr new_DocViewerPrefs__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_GraphicsObjects")]
  public static extern global::System.IntPtr new_GraphicsObjects(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_MediaPlayer__SWIG_0")]
  public static extern global::System.IntPtr new_MediaPlayer__SWIG_0(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Metadata__SWIG_0")]
  public static extern global::System.IntPtr new_Metadata__SWIG_0(global::System.IntPtr jarg1);

  /// <summary>
  /// This overload takes no arguments and returns a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PDFDoc__SWIG_0")]
  public static extern global::System.IntPtr new_PDFDoc__SWIG_0();

  /// <summary>
  /// This overload takes the path as UTF-16.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PDFDoc__SWIG_1")]
  public static extern global::System.IntPtr new_PDFDoc__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// A pointer and an unsigned 32-bit value, like new_FDFDoc__SWIG_2.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PDFDoc__SWIG_2")]
  public static extern global::System.IntPtr new_PDFDoc__SWIG_2(global::System.IntPtr jarg1, uint jarg2);

  /// <summary>
  /// A pointer and a bool, with the bool marshaled as a 4-byte value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PDFDoc__SWIG_3")]
  public static extern global::System.IntPtr new_PDFDoc__SWIG_3(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PDFDoc__SWIG_4")]
  public static extern global::System.IntPtr new_PDFDoc__SWIG_4(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PDFPage__SWIG_0")]
  public static extern global::System.IntPtr new_PDFPage__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PDFPage__SWIG_1")]
  public static extern global::System.IntPtr new_PDFPage__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// Two floats and an int, the same shape as PageBasicInfo_Set.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PageBasicInfo__SWIG_0")]
  public static extern global::System.IntPtr new_PageBasicInfo__SWIG_0(float jarg1, float jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PageBasicInfo__SWIG_1")]
  public static extern global::System.IntPtr new_PageBasicInfo__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PageBasicInfo__SWIG_2")]
  public static extern global::System.IntPtr new_PageBasicInfo__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PageLabels__SWIG_0")]
  public static extern global::System.IntPtr new_PageLabels__SWIG_0(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PageTextLinks__SWIG_0")]
  public static extern global::System.IntPtr new_PageTextLinks__SWIG_0(global::System.IntPtr jarg1);

  /// <summary>
  /// This overload takes no arguments; _1 below takes the same fields as PayLoadData_Set.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PayLoadData__SWIG_0")]
  public static extern global::System.IntPtr new_PayLoadData__SWIG_0();

  /// <summary>
  /// A float, two UTF-16 strings, a 64-bit long and a string, matching PayLoadData_Set.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PayLoadData__SWIG_1")]
  public static extern global::System.IntPtr new_PayLoadData__SWIG_1(float jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, long jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PayLoadData__SWIG_2")]
  public static extern global::System.IntPtr new_PayLoadData__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_ReadingBookmark")]
  public static extern global::System.IntPtr new_ReadingBookmark(global::System.IntPtr jarg1);

  /// <summary>
  /// Takes one native pointer and returns the new object's pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_ReflowPage__SWIG_0")]
  public static extern global::System.IntPtr new_ReflowPage__SWIG_0(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Rendition__SWIG_0")]
  public static extern global::System.IntPtr new_Rendition__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Rendition__SWIG_1")]
  public static extern global::System.IntPtr new_Rendition__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// This constructor takes no arguments. The director_connect export above is what attaches a
  /// managed callback to the native object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_SearchCancelCallback")]
  public static extern global::System.IntPtr new_SearchCancelCallback();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_TabOrderMgr__SWIG_0")]
  public static extern global::System.IntPtr new_TabOrderMgr__SWIG_0(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_TextLink")]
  public static extern global::System.IntPtr new_TextLink(global::System.IntPtr jarg1);

  /// <summary>
  /// A pointer and an int for _0, and the pointer alone for _1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_TextPage__SWIG_0")]
  public static extern global::System.IntPtr new_TextPage__SWIG_0(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_TextPage__SWIG_1")]
  public static extern global::System.IntPtr new_TextPage__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// The TextSearch constructors are numbered _0, _2 and _3, and each takes pointers only.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_TextSearch__SWIG_0")]
  public static extern global::System.IntPtr new_TextSearch__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_TextSearch__SWIG_2")]
  public static extern global::System.IntPtr new_TextSearch__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_TextSearch__SWIG_3")]
  public static extern global::System.IntPtr new_TextSearch__SWIG_3(global::System.IntPtr jarg1);

  /// <summary>
  /// This overload takes no arguments; _1 takes the same int and four strings as WrapperData_Set.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_WrapperData__SWIG_0")]
  public static extern global::System.IntPtr new_WrapperData__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_WrapperData__SWIG_1")]
  public static extern global::System.IntPtr new_WrapperData__SWIG_1(int jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_WrapperData__SWIG_2")]
  public static extern global::System.IntPtr new_WrapperData__SWIG_2(global::System.IntPtr jarg1);

  /// <summary>
  /// Copies the input into a new array one element longer. C# zero-fills new arrays, so the extra
  /// last byte is 0 and the copy ends in a terminator. For example, a 5-byte array becomes 6 bytes,
  /// with the original bytes at indexes 0 to 4 and 0 at index 5, and an empty array becomes a
  /// single zero byte. A null argument would throw NullReferenceException at bytes.Length, which is
  /// why each wrapper tests for null first.
  /// </summary>
  static byte[] SWIGByteString(byte[] bytes) {
    byte[] terminated = new byte[bytes.Length + 1];
    // Array.Copy moves only bytes.Length elements, so the last slot keeps its default 0. The
    // caller's array is read, never written.
    global::System.Array.Copy(bytes, terminated, bytes.Length);
    return terminated;
  }

}

}
