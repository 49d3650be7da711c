/*
 * Declares the managed side of the annots interop layer: a table of static extern entry points,
 * each bound by export name to the native library "evviria", plus the machinery that turns native
 * error reports into managed exceptions. Apart from the two registration calls and the callback
 * connector, which take delegates, every entry passes only ints, uints, floats, bools, IntPtr
 * handles and UTF-16 strings, so native objects are addressed purely by raw pointer. The first use
 * of any static member initializes the class, and that creates the exception helper, whose static
 * constructor hands seven managed callbacks to the library. Those callbacks park a per-thread
 * exception in SWIGPendingException, where Pending and Retrieve can read it back once a native
 * call has returned.
 */
namespace evviria.pdf.annots {

using System;
using System.Runtime.InteropServices;
/// <summary>
/// All members are static and the class holds no instance state. It groups three things: the nested
/// callback helper, the per-thread pending-exception store, and the extern table. In that table the
/// managed method name and the EntryPoint string are kept equal except in one registration call,
/// and only the EntryPoint string decides which export is bound.
/// </summary>
class AnnotsModulePINVOKE {
  /// <summary>
  /// Carries native error reports into managed exceptions. Its instances have no fields, so
  /// creating one matters only because it triggers the static constructor, which registers the
  /// callbacks with the library. Each callback builds an exception from the native text and parks
  /// it through SWIGPendingException.Set rather than throwing it, because a throw inside a callback
  /// would have to unwind through the native frames that invoked it.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// Signature the library is given for errors that carry only a message; by the time the handler
    /// runs, the text has already been converted to a managed string.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    /// <summary>
    /// Signature for argument errors, which carry the message first and the parameter name second;
    /// two of the handlers below have to swap that order because their exception constructors take
    /// the name first.
    /// </summary>
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Each delegate lives in a static field so it stays reachable for the life of the application
    /// domain. The library receives only a function pointer at registration, and P/Invoke keeps a
    /// delegate alive only for the duration of the call it is passed to, so a delegate held in a
    /// local could be collected while native code still held its pointer.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    /// <summary>
    /// The four message-only delegates are passed positionally at registration, so their order in
    /// the call below must match the parameter order of the native export, not the order in which
    /// these fields are declared.
    /// </summary>
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    /// <summary>
    /// The three argument delegates are registered through a second export, separate from the four
    /// above. Both registrations run in the same static constructor, so both sets are live before
    /// any other entry in this class reaches native code.
    /// </summary>
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Receives the four message-only callbacks in the order application, invalid operation, I/O,
    /// out of memory. Swapping two arguments in the call would still compile, since all four share
    /// one delegate type, but it would silently route errors of one kind to the handler of another.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionCallbacks_AnnotsModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_AnnotsModule(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate outOfMemoryDelegate);

    /// <summary>
    /// The managed method name differs from the exported symbol; binding uses only the EntryPoint
    /// string, so renaming the method is harmless. Changing that string, however, makes the first
    /// call fail with EntryPointNotFoundException, and because that call is made from the static
    /// constructor, the failure surfaces as a TypeInitializationException.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_AnnotsModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_AnnotsModule(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Calls Retrieve first, so any exception already parked on this thread becomes the inner
    /// exception. Because Retrieve empties the slot, the Set that follows cannot hit its "earlier
    /// pending exception" check. For example, if an I/O report "A" and then an application report
    /// "B" arrive during one native call, the result is ApplicationException("B") with
    /// IOException("A") as its inner exception.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new global::System.ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Same drain-then-chain pattern as the application handler, producing an
    /// InvalidOperationException; if nothing was pending, Retrieve returns null and the exception
    /// simply has no inner exception.
    /// </summary>
    static void SetPendingInvalidOperationException(string message) {
      SWIGPendingException.Set(new global::System.InvalidOperationException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Same pattern, producing System.IO.IOException with any earlier pending exception attached as
    /// the inner exception.
    /// </summary>
    static void SetPendingIOException(string message) {
      SWIGPendingException.Set(new global::System.IO.IOException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Same pattern, producing OutOfMemoryException. The exception object is allocated on the
    /// managed heap here, which is independent of whatever native allocation reported the error.
    /// </summary>
    static void SetPendingOutOfMemoryException(string message) {
      SWIGPendingException.Set(new global::System.OutOfMemoryException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// ArgumentException has a constructor that takes a message, a parameter name and an inner
    /// exception, so the earlier pending exception is kept intact as a full object here.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException has no constructor that takes both a message and an inner exception
    /// together with the parameter name, so an earlier pending exception is flattened into text
    /// instead. For example, message "bad" with a pending exception whose Message is "x" becomes
    /// "bad Inner Exception: x"; the earlier exception's type and stack trace are lost.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // The constructor takes the parameter name first and the message second, which is the
      // reverse of the callback's order.
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Same flattening as the null-argument handler: ArgumentOutOfRangeException is built with the
    /// parameter name first, and any earlier exception survives only as appended message text.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once per application domain, on first use of this helper type. If the library cannot be
    /// loaded, or if it lacks either registration export, the exception is wrapped in
    /// TypeInitializationException. Because the outer class creates this helper in a field
    /// initializer, that outer class then fails to initialize as well, and every later access to it
    /// rethrows the same error.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_AnnotsModule(
                                applicationDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                outOfMemoryDelegate);

      // Registered after the message-only set. Neither registration returns a value, so this side
      // has no signal that the library accepted the callbacks.
      SWIGRegisterExceptionCallbacksArgument_AnnotsModule(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Kept for the side effect of its initializer: constructing the instance forces the helper's
  /// static constructor, and with it the callback registration, to run during this class's own
  /// initialization.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Per-thread store for at most one exception reported from native code. Set parks an exception;
  /// Pending tests for one without consuming it; Retrieve takes it and clears the slot.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an exception recorded during a native call
    /// on one thread is visible only to Pending and Retrieve on that same thread. The null
    /// initializer runs only on the thread that initializes the type, but every other thread's slot
    /// also starts as null, since that is the default value.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// A process-wide count of parked exceptions across all threads, which lets Pending and
    /// Retrieve skip the thread-static read when it is zero. Changes to it happen under
    /// exceptionsLock; the reads in Pending and Retrieve are not locked.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Assigned in the static constructor rather than here; the type initializer runs before any
    /// static member is used, so Set and Retrieve never see it as null.
    /// </summary>
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// True only when the shared count is above zero and this thread's own slot is occupied. A
    /// count raised by another thread alone yields false. Reading this property leaves the
    /// exception in place.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        // The count check comes first and is cheap; in the common case where nothing is parked
        // anywhere, the thread-static field is never read.
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    /// <summary>
    /// Parks an exception for the current thread. A second Set before a Retrieve throws
    /// ApplicationException at once; that exception carries the new exception as its inner
    /// exception and the old one's ToString in its message. The slot and the count are left
    /// unchanged in that case, so the first exception is still pending afterwards.
    /// </summary>
    public static void Set(global::System.Exception e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      // The slot is written before the count goes up, so another thread may briefly see a count
      // that does not yet include this exception; this affects only the unlocked fast-path reads.
      pendingException = e;
      // Taken because ++ on a shared static is a read-modify-write and is not atomic; without the
      // lock, two threads incrementing at once could lose a count.
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns this thread's parked exception and clears it, or returns null if there is none. For
    /// example, if threads T1 and T2 each have one parked (count 2), a Retrieve on T1 returns T1's
    /// exception and leaves the count at 1; a second Retrieve on T1 returns null even though the
    /// count is still above zero.
    /// </summary>
    public static global::System.Exception Retrieve() {
      global::System.Exception e = null;
      if (numExceptionsPending > 0) {
        // Guards against the case where the count is above zero only because of other threads;
        // without this check, this thread would decrement a count it never incremented.
        if (pendingException != null) {
          e = pendingException;
          // The slot is cleared before the decrement, so a Set on this thread after Retrieve
          // returns starts from an empty slot and does not trip the duplicate check.
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      // A null result means nothing was pending; callers must distinguish that from an exception
      // object before deciding to throw.
      return e;
    }

    /// <summary>
    /// Creates the lock object. The type initializer completes before the first call to Set,
    /// Retrieve or Pending, so the lock is never taken on a null reference.
    /// </summary>
    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }

  /// <summary>
  /// Empty, but its presence matters: a class with an explicit static constructor is initialized
  /// exactly on the first access to any static member. The helper field is therefore created, and
  /// the callbacks registered, before the first extern call in this class runs, rather than at a
  /// point the runtime chooses.
  /// </summary>
  static AnnotsModulePINVOKE() {
  }

  /// <summary>
  /// First of six entries that share the same shape for AnnotArray, MarkupArray and
  /// QuadPointsArray: Add, GetAt, GetSize, InsertAt, RemoveAll and RemoveAt. The first argument is
  /// always the array's native handle. None of these imports sets SetLastError or
  /// CallingConvention, so the platform's default convention applies and Marshal.GetLastWin32Error
  /// carries no meaning after these calls.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AnnotArray_Add")]
  public static extern void AnnotArray_Add(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The index is a uint, so a negative managed int must be cast first and then wraps: an unchecked
  /// cast of -1 becomes 4294967295. No range check is made on this side. The IntPtr result is a
  /// bare address, and nothing here records its lifetime or owner.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AnnotArray_GetAt")]
  public static extern global::System.IntPtr AnnotArray_GetAt(global::System.IntPtr jarg1, uint jarg2);

  /// <summary>
  /// Returns the size as uint. An unchecked cast to int wraps above int.MaxValue; for example,
  /// 3000000000 becomes -1294967296. Loops that compare a signed counter with this value must
  /// account for that.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AnnotArray_GetSize")]
  public static extern uint AnnotArray_GetSize(global::System.IntPtr jarg1);

  /// <summary>
  /// Takes the index before the element handle; both are passed by value, and the element handle is
  /// just an address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AnnotArray_InsertAt")]
  public static extern void AnnotArray_InsertAt(global::System.IntPtr jarg1, uint jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AnnotArray_RemoveAll")]
  public static extern void AnnotArray_RemoveAll(global::System.IntPtr jarg1);

  /// <summary>
  /// Takes the same uint index as GetAt and InsertAt, with the same wrapping rule for negative
  /// managed values.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AnnotArray_RemoveAt")]
  public static extern void AnnotArray_RemoveAt(global::System.IntPtr jarg1, uint jarg2);

  /// <summary>
  /// The string is marshaled as a null-terminated UTF-16 pointer that is valid only for the
  /// duration of the call; a null string arrives as a null pointer. The int before it is a plain
  /// 32-bit value with no range check here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_GetAppearanceStream")]
  public static extern global::System.IntPtr Annot_GetAppearanceStream(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Returned as a signed 32-bit int. A packed value with its top bit set arrives negative; for
  /// example, 0xFF0000FF reads as -16776961. Keep it as int, or convert with an unchecked cast to
  /// uint, rather than doing arithmetic that assumes it is non-negative.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_GetBorderColor")]
  public static extern int Annot_GetBorderColor(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_GetBorderInfo")]
  public static extern global::System.IntPtr Annot_GetBorderInfo(global::System.IntPtr jarg1);

  /// <summary>
  /// For a returned LPWStr, the marshaler copies the text into a new managed string and then
  /// releases the native buffer with the CoTaskMem allocator. The library must therefore return a
  /// buffer allocated that way. A null native pointer comes back as a null string, not as an empty
  /// one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_GetContent")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Annot_GetContent(global::System.IntPtr jarg1);

  /// <summary>
  /// Takes a second native pointer along with the annotation handle. The first argument is always
  /// the handle the call acts on, and the remaining ones are inputs, all passed by value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_GetDeviceRect")]
  public static extern global::System.IntPtr Annot_GetDeviceRect(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Returns a bare IntPtr; whether it is zero is not checked here, so a zero result reaches the
  /// caller unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_GetDict")]
  public static extern global::System.IntPtr Annot_GetDict(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_GetDisplayMatrix")]
  public static extern global::System.IntPtr Annot_GetDisplayMatrix(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Flags cross as a plain int in both directions, here and in Annot_SetFlags, so the bit layout
  /// is whatever the library defines; nothing on this side masks or validates it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_GetFlags")]
  public static extern int Annot_GetFlags(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_GetIndex")]
  public static extern int Annot_GetIndex(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_GetModifiedDateTime")]
  public static extern global::System.IntPtr Annot_GetModifiedDateTime(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_GetOptionalContent")]
  public static extern global::System.IntPtr Annot_GetOptionalContent(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_GetPage")]
  public static extern global::System.IntPtr Annot_GetPage(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_GetRect")]
  public static extern global::System.IntPtr Annot_GetRect(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_GetType")]
  public static extern int Annot_GetType(global::System.IntPtr jarg1);

  /// <summary>
  /// Same string-return rules as Annot_GetContent: the buffer is copied and then freed by the
  /// marshaler, and a null pointer yields null.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_GetUniqueID")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Annot_GetUniqueID(global::System.IntPtr jarg1);

  /// <summary>
  /// bool results use the default P/Invoke marshaling as a 4-byte Win32 BOOL: zero reads as false
  /// and any nonzero value reads as true.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_IsEmpty")]
  public static extern bool Annot_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_IsMarkup")]
  public static extern bool Annot_IsMarkup(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns bool where most setters here return void, so this is the one result on this side that
  /// reports whether the call took effect; the second argument is passed as a bare address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_Move")]
  public static extern bool Annot_Move(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The int selects what to remove and is passed without validation; the bool result follows the
  /// same 4-byte BOOL rule as the other bool returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_RemoveProperty")]
  public static extern bool Annot_RemoveProperty(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_ResetAppearanceStream")]
  public static extern bool Annot_ResetAppearanceStream(global::System.IntPtr jarg1);

  /// <summary>
  /// Takes an int, so a value written as a uint literal above int.MaxValue, such as 0xFF0000FF,
  /// needs an unchecked cast and arrives as -16776961 with the same bits.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_SetBorderColor")]
  public static extern void Annot_SetBorderColor(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_SetBorderInfo")]
  public static extern void Annot_SetBorderInfo(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Passing a string here may pin the managed buffer rather than copy it, so the native side may
  /// read it only during the call and must not keep the pointer or write through it. null becomes a
  /// null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_SetContent")]
  public static extern void Annot_SetContent(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_SetFlags")]
  public static extern void Annot_SetFlags(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The date-time crosses as a pointer to native memory supplied by the caller; the managed side
  /// does no conversion to or from System.DateTime.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_SetModifiedDateTime")]
  public static extern void Annot_SetModifiedDateTime(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Annot_SetUniqueID")]
  public static extern void Annot_SetUniqueID(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Its argument list mirrors new_BorderInfo__SWIG_0 with the target handle in front: float, int,
  /// float, float, pointer. The arguments bind by position only, so swapping the two adjacent
  /// floats compiles without complaint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="BorderInfo_Set")]
  public static extern void BorderInfo_Set(global::System.IntPtr jarg1, float jarg2, int jarg3, float jarg4, float jarg5, global::System.IntPtr jarg6);

  /// <summary>
  /// From here through BorderInfo_width_set the entries come in get/set pairs. Each _get takes only
  /// the handle; each _set takes the handle plus a value of the same type that _get returns. Float
  /// values pass by value, and no range check is made on them here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="BorderInfo_cloud_intensity_get")]
  public static extern float BorderInfo_cloud_intensity_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="BorderInfo_cloud_intensity_set")]
  public static extern void BorderInfo_cloud_intensity_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="BorderInfo_dash_phase_get")]
  public static extern float BorderInfo_dash_phase_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="BorderInfo_dash_phase_set")]
  public static extern void BorderInfo_dash_phase_set(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// Unlike the other BorderInfo fields, dashes crosses as an IntPtr in both directions, so the
  /// caller handles a native object's address rather than a copied value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="BorderInfo_dashes_get")]
  public static extern global::System.IntPtr BorderInfo_dashes_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="BorderInfo_dashes_set")]
  public static extern void BorderInfo_dashes_set(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Style is a plain int here, with the same unchecked passing as the other int selectors.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="BorderInfo_style_get")]
  public static extern int BorderInfo_style_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="BorderInfo_style_set")]
  public static extern void BorderInfo_style_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="BorderInfo_width_get")]
  public static extern float BorderInfo_width_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="BorderInfo_width_set")]
  public static extern void BorderInfo_width_set(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// Inner-rectangle getters and setters in this file (Caret, Circle, FreeText, Square) all pass
  /// the rectangle as a native pointer; the managed side never sees its coordinates.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Caret_GetInnerRect")]
  public static extern global::System.IntPtr Caret_GetInnerRect(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Caret_SetInnerRect")]
  public static extern void Caret_SetInnerRect(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Circle's four entries have exactly the same signatures as Square's four; only the export names
  /// differ, so confusing one with the other compiles but binds a different native symbol.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Circle_GetFillColor")]
  public static extern int Circle_GetFillColor(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Circle_GetInnerRect")]
  public static extern global::System.IntPtr Circle_GetInnerRect(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Circle_SetFillColor")]
  public static extern void Circle_SetFillColor(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Circle_SetInnerRect")]
  public static extern void Circle_SetInnerRect(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Mirrors new_DefaultAppearance__SWIG_0 with the target handle prepended: int, pointer, float,
  /// int, bound positionally.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DefaultAppearance_Set")]
  public static extern void DefaultAppearance_Set(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3, float jarg4, int jarg5);

  /// <summary>
  /// The following get/set pairs follow the BorderInfo pattern: the int, float and pointer values
  /// round-trip with matching types.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DefaultAppearance_flags_get")]
  public static extern int DefaultAppearance_flags_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DefaultAppearance_flags_set")]
  public static extern void DefaultAppearance_flags_set(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The font crosses as a native pointer, so the caller hands over and receives addresses, not
  /// font data.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DefaultAppearance_font_get")]
  public static extern global::System.IntPtr DefaultAppearance_font_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DefaultAppearance_font_set")]
  public static extern void DefaultAppearance_font_set(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DefaultAppearance_text_color_get")]
  public static extern int DefaultAppearance_text_color_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DefaultAppearance_text_color_set")]
  public static extern void DefaultAppearance_text_color_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DefaultAppearance_text_size_get")]
  public static extern float DefaultAppearance_text_size_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="DefaultAppearance_text_size_set")]
  public static extern void DefaultAppearance_text_size_set(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// The file specification crosses as a native pointer; whether a returned zero means "none" is
  /// not distinguished here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileAttachment_GetFileSpec")]
  public static extern global::System.IntPtr FileAttachment_GetFileSpec(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileAttachment_GetIconName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string FileAttachment_GetIconName(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns bool where the matching icon-name setter returns void, so this is the only
  /// FileAttachment setter that gives the caller a result to check.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileAttachment_SetFileSpec")]
  public static extern bool FileAttachment_SetFileSpec(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Same LPWStr input rules as the other string setters: valid only for the duration of the call,
  /// and null is passed as a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileAttachment_SetIconName")]
  public static extern void FileAttachment_SetIconName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The FreeText block mixes int selectors, int packed values, and pointer-valued geometry; every
  /// int crosses unchecked in both directions.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_GetAlignment")]
  public static extern int FreeText_GetAlignment(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_GetCalloutLineEndingStyle")]
  public static extern int FreeText_GetCalloutLineEndingStyle(global::System.IntPtr jarg1);

  /// <summary>
  /// The callout points come back as one native pointer rather than as a managed array; the element
  /// count is not part of this signature.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_GetCalloutLinePoints")]
  public static extern global::System.IntPtr FreeText_GetCalloutLinePoints(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_GetDefaultAppearance")]
  public static extern global::System.IntPtr FreeText_GetDefaultAppearance(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_GetFillColor")]
  public static extern int FreeText_GetFillColor(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_GetInnerRect")]
  public static extern global::System.IntPtr FreeText_GetInnerRect(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_GetRotation")]
  public static extern int FreeText_GetRotation(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_GetTextMatrix")]
  public static extern global::System.IntPtr FreeText_GetTextMatrix(global::System.IntPtr jarg1);

  /// <summary>
  /// Both this export and FreeText_SetRotation take the handle and an int; they bind to different
  /// native symbols, so one cannot be substituted for the other on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_Rotate")]
  public static extern void FreeText_Rotate(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_SetAlignment")]
  public static extern void FreeText_SetAlignment(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_SetCalloutLineEndingStyle")]
  public static extern void FreeText_SetCalloutLineEndingStyle(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_SetCalloutLinePoints")]
  public static extern void FreeText_SetCalloutLinePoints(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Returns bool, like Redact_SetDefaultAppearance, while the other setters in the FreeText block
  /// return void.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_SetDefaultAppearance")]
  public static extern bool FreeText_SetDefaultAppearance(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_SetFillColor")]
  public static extern void FreeText_SetFillColor(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_SetInnerRect")]
  public static extern void FreeText_SetInnerRect(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_SetRotation")]
  public static extern void FreeText_SetRotation(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FreeText_SetTextMatrix")]
  public static extern void FreeText_SetTextMatrix(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Mirrors new_IconFit__SWIG_1 with the handle prepended: int, bool, float, float, bool. Each
  /// bool is marshaled as a 4-byte BOOL, so true is passed as 1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconFit_Set")]
  public static extern void IconFit_Set(global::System.IntPtr jarg1, int jarg2, bool jarg3, float jarg4, float jarg5, bool jarg6);

  /// <summary>
  /// The IconFit get/set pairs follow the same pattern as the BorderInfo fields; the two bool
  /// fields round-trip through the 4-byte BOOL marshaling.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconFit_fit_bounds_get")]
  public static extern bool IconFit_fit_bounds_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconFit_fit_bounds_set")]
  public static extern void IconFit_fit_bounds_set(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconFit_horizontal_fraction_get")]
  public static extern float IconFit_horizontal_fraction_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconFit_horizontal_fraction_set")]
  public static extern void IconFit_horizontal_fraction_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconFit_is_proportional_scaling_get")]
  public static extern bool IconFit_is_proportional_scaling_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconFit_is_proportional_scaling_set")]
  public static extern void IconFit_is_proportional_scaling_set(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconFit_scale_way_type_get")]
  public static extern int IconFit_scale_way_type_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconFit_scale_way_type_set")]
  public static extern void IconFit_scale_way_type_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconFit_vertical_fraction_get")]
  public static extern float IconFit_vertical_fraction_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconFit_vertical_fraction_set")]
  public static extern void IconFit_vertical_fraction_set(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// The IconProviderCallback queries come in pairs with identical parameter lists: the plain
  /// export and a twin whose name ends in SwigExplicitIconProviderCallback. Each takes the handle,
  /// an int, and a UTF-16 string that is valid only for the duration of the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_CanChangeColor")]
  public static extern bool IconProviderCallback_CanChangeColor(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// The same arguments as the export above but a different symbol, so switching a call between the
  /// two changes which native function runs without any compile-time difference.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_CanChangeColorSwigExplicitIconProviderCallback")]
  public static extern bool IconProviderCallback_CanChangeColorSwigExplicitIconProviderCallback(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Returns a float by value; a NaN or a negative value reaches the caller unchanged, since
  /// nothing here checks it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_GetDisplayHeight")]
  public static extern float IconProviderCallback_GetDisplayHeight(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_GetDisplayHeightSwigExplicitIconProviderCallback")]
  public static extern float IconProviderCallback_GetDisplayHeightSwigExplicitIconProviderCallback(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_GetDisplayWidth")]
  public static extern float IconProviderCallback_GetDisplayWidth(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_GetDisplayWidthSwigExplicitIconProviderCallback")]
  public static extern float IconProviderCallback_GetDisplayWidthSwigExplicitIconProviderCallback(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Adds a trailing uint to the usual int and string; a negative managed int cast into it wraps,
  /// just as the array indexes do.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_GetIcon")]
  public static extern global::System.IntPtr IconProviderCallback_GetIcon(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, uint jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_GetIconSwigExplicitIconProviderCallback")]
  public static extern global::System.IntPtr IconProviderCallback_GetIconSwigExplicitIconProviderCallback(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, uint jarg4);

  /// <summary>
  /// Takes only the handle and returns a copied string, with the same buffer-release and null rules
  /// as the other LPWStr returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_GetProviderID")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string IconProviderCallback_GetProviderID(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_GetProviderIDSwigExplicitIconProviderCallback")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string IconProviderCallback_GetProviderIDSwigExplicitIconProviderCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_GetProviderVersion")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string IconProviderCallback_GetProviderVersion(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_GetProviderVersionSwigExplicitIconProviderCallback")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string IconProviderCallback_GetProviderVersionSwigExplicitIconProviderCallback(global::System.IntPtr jarg1);

  /// <summary>
  /// The trailing IntPtr is passed by value, so any result the native side produces through it can
  /// only land in native memory the caller supplied, never in a managed variable. The bool return
  /// follows the 4-byte BOOL rule.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_GetShadingColor")]
  public static extern bool IconProviderCallback_GetShadingColor(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, int jarg4, int jarg5, global::System.IntPtr jarg6);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_GetShadingColorSwigExplicitIconProviderCallback")]
  public static extern bool IconProviderCallback_GetShadingColorSwigExplicitIconProviderCallback(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, int jarg4, int jarg5, global::System.IntPtr jarg6);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_HasIcon")]
  public static extern bool IconProviderCallback_HasIcon(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_HasIconSwigExplicitIconProviderCallback")]
  public static extern bool IconProviderCallback_HasIconSwigExplicitIconProviderCallback(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Takes the handle and returns nothing; the caller's IntPtr still holds the same address
  /// afterwards.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_Release")]
  public static extern void IconProviderCallback_Release(global::System.IntPtr jarg1);

  /// <summary>
  /// Hands nine delegates to native code in a fixed positional order, from jarg2 through jarg10.
  /// P/Invoke keeps each delegate alive only during this call, so if the library stores the
  /// resulting function pointers, the caller must keep every delegate reachable for as long as they
  /// may be invoked.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IconProviderCallback_director_connect")]
  public static extern void IconProviderCallback_director_connect(global::System.IntPtr jarg1, IconProviderCallback.SwigDelegateIconProviderCallback_0 jarg2, IconProviderCallback.SwigDelegateIconProviderCallback_1 jarg3, IconProviderCallback.SwigDelegateIconProviderCallback_2 jarg4, IconProviderCallback.SwigDelegateIconProviderCallback_3 jarg5, IconProviderCallback.SwigDelegateIconProviderCallback_4 jarg6, IconProviderCallback.SwigDelegateIconProviderCallback_5 jarg7, IconProviderCallback.SwigDelegateIconProviderCallback_6 jarg8, IconProviderCallback.SwigDelegateIconProviderCallback_7 jarg9, IconProviderCallback.SwigDelegateIconProviderCallback_8 jarg10);

  /// <summary>
  /// The ink list crosses as a native pointer in both directions; the managed side never sees the
  /// points themselves.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Ink_GetInkList")]
  public static extern global::System.IntPtr Ink_GetInkList(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Ink_SetInkList")]
  public static extern void Ink_SetInkList(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The flag is marshaled as a 4-byte BOOL; Line_HasCaption reads a bool back under the same rule.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_EnableCaption")]
  public static extern void Line_EnableCaption(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_GetCaptionOffset")]
  public static extern global::System.IntPtr Line_GetCaptionOffset(global::System.IntPtr jarg1);

  /// <summary>
  /// The caption position, like the start and end styles further down, is a plain int selector
  /// passed and returned without validation.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_GetCaptionPositionType")]
  public static extern int Line_GetCaptionPositionType(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_GetEndPoint")]
  public static extern global::System.IntPtr Line_GetEndPoint(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_GetLeaderLineExtensionLength")]
  public static extern float Line_GetLeaderLineExtensionLength(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_GetLeaderLineLength")]
  public static extern float Line_GetLeaderLineLength(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_GetLeaderLineOffset")]
  public static extern float Line_GetLeaderLineOffset(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_GetLineEndStyle")]
  public static extern int Line_GetLineEndStyle(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_GetLineStartStyle")]
  public static extern int Line_GetLineStartStyle(global::System.IntPtr jarg1);

  /// <summary>
  /// The int selects which measure's factor to read; the setter at Line_SetMeasureConversionFactor
  /// takes the same int followed by the float, so a reading and a write-back use the same selector
  /// in the same position.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_GetMeasureConversionFactor")]
  public static extern float Line_GetMeasureConversionFactor(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_GetMeasureRatio")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Line_GetMeasureRatio(global::System.IntPtr jarg1);

  /// <summary>
  /// The int selector before the string return mirrors Line_SetMeasureUnit, which takes the
  /// selector and then the string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_GetMeasureUnit")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Line_GetMeasureUnit(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_GetStartPoint")]
  public static extern global::System.IntPtr Line_GetStartPoint(global::System.IntPtr jarg1);

  /// <summary>
  /// Another signed int value; values with the top bit set read as negative, as with the other int
  /// colors.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_GetStyleFillColor")]
  public static extern int Line_GetStyleFillColor(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_HasCaption")]
  public static extern bool Line_HasCaption(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_SetCaptionOffset")]
  public static extern void Line_SetCaptionOffset(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_SetCaptionPositionType")]
  public static extern void Line_SetCaptionPositionType(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_SetEndPoint")]
  public static extern void Line_SetEndPoint(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_SetLeaderLineExtensionLength")]
  public static extern void Line_SetLeaderLineExtensionLength(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_SetLeaderLineLength")]
  public static extern void Line_SetLeaderLineLength(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_SetLeaderLineOffset")]
  public static extern void Line_SetLeaderLineOffset(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_SetLineEndStyle")]
  public static extern void Line_SetLineEndStyle(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_SetLineStartStyle")]
  public static extern void Line_SetLineStartStyle(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_SetMeasureConversionFactor")]
  public static extern void Line_SetMeasureConversionFactor(global::System.IntPtr jarg1, int jarg2, float jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_SetMeasureRatio")]
  public static extern void Line_SetMeasureRatio(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Takes an int followed by a string; the string buffer is valid only for the duration of the
  /// call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_SetMeasureUnit")]
  public static extern void Line_SetMeasureUnit(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_SetStartPoint")]
  public static extern void Line_SetStartPoint(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Line_SetStyleFillColor")]
  public static extern void Line_SetStyleFillColor(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The action crosses as a native pointer; Link_RemoveAction returns bool, while the Screen and
  /// Widget RemoveAction entries return void.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Link_GetAction")]
  public static extern global::System.IntPtr Link_GetAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Link_GetHighlightingMode")]
  public static extern int Link_GetHighlightingMode(global::System.IntPtr jarg1);

  /// <summary>
  /// Quad points are passed as one pointer in both directions here, as they are for Redact and
  /// TextMarkup, rather than as an element array.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Link_GetQuadPoints")]
  public static extern global::System.IntPtr Link_GetQuadPoints(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Link_RemoveAction")]
  public static extern bool Link_RemoveAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Link_SetAction")]
  public static extern void Link_SetAction(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Link_SetHighlightingMode")]
  public static extern void Link_SetHighlightingMode(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Link_SetQuadPoints")]
  public static extern void Link_SetQuadPoints(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Same six-entry shape as AnnotArray, with the same uint index and size rules.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MarkupArray_Add")]
  public static extern void MarkupArray_Add(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MarkupArray_GetAt")]
  public static extern global::System.IntPtr MarkupArray_GetAt(global::System.IntPtr jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MarkupArray_GetSize")]
  public static extern uint MarkupArray_GetSize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MarkupArray_InsertAt")]
  public static extern void MarkupArray_InsertAt(global::System.IntPtr jarg1, uint jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MarkupArray_RemoveAll")]
  public static extern void MarkupArray_RemoveAll(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MarkupArray_RemoveAt")]
  public static extern void MarkupArray_RemoveAt(global::System.IntPtr jarg1, uint jarg2);

  /// <summary>
  /// Takes only the handle and returns a bare pointer; a zero return is passed through without a
  /// check.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_AddReply")]
  public static extern global::System.IntPtr Markup_AddReply(global::System.IntPtr jarg1);

  /// <summary>
  /// Takes two ints; Markup_GetStateAnnot takes the same two ints in the same order, followed by a
  /// return value, and Markup_GetStateAnnotCount takes only the first of them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_AddStateAnnot")]
  public static extern global::System.IntPtr Markup_AddStateAnnot(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_GetCreationDateTime")]
  public static extern global::System.IntPtr Markup_GetCreationDateTime(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_GetGroupElements")]
  public static extern global::System.IntPtr Markup_GetGroupElements(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_GetGroupHeader")]
  public static extern global::System.IntPtr Markup_GetGroupHeader(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_GetIntent")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Markup_GetIntent(global::System.IntPtr jarg1);

  /// <summary>
  /// Opacity is a float in both directions here and on Screen; no clamping happens on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_GetOpacity")]
  public static extern float Markup_GetOpacity(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_GetPopup")]
  public static extern global::System.IntPtr Markup_GetPopup(global::System.IntPtr jarg1);

  /// <summary>
  /// Reply indexes are signed ints here, unlike the uint array indexes, so -1 is passed through as
  /// -1 rather than wrapping.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_GetReply")]
  public static extern global::System.IntPtr Markup_GetReply(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The count is returned as a signed int; it pairs with the int index taken by Markup_GetReply
  /// and Markup_RemoveReply.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_GetReplyCount")]
  public static extern int Markup_GetReplyCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_GetStateAnnot")]
  public static extern global::System.IntPtr Markup_GetStateAnnot(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_GetStateAnnotCount")]
  public static extern int Markup_GetStateAnnotCount(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_GetSubject")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Markup_GetSubject(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_GetTitle")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Markup_GetTitle(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_IsGrouped")]
  public static extern bool Markup_IsGrouped(global::System.IntPtr jarg1);

  /// <summary>
  /// Both bulk-remove entries return a bool under the 4-byte BOOL rule and take no argument besides
  /// the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_RemoveAllReplies")]
  public static extern bool Markup_RemoveAllReplies(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_RemoveAllStateAnnots")]
  public static extern bool Markup_RemoveAllStateAnnots(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_RemoveReply")]
  public static extern bool Markup_RemoveReply(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_SetCreationDateTime")]
  public static extern void Markup_SetCreationDateTime(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// This and the other Markup string setters, through Markup_SetTitle, share the LPWStr input
  /// rules: the buffer is valid only during the call, and null is passed as a null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_SetIntent")]
  public static extern void Markup_SetIntent(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_SetOpacity")]
  public static extern void Markup_SetOpacity(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_SetPopup")]
  public static extern void Markup_SetPopup(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_SetSubject")]
  public static extern void Markup_SetSubject(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_SetTitle")]
  public static extern void Markup_SetTitle(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Returns bool and takes only the handle, like Markup_IsGrouped.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Markup_Ungroup")]
  public static extern bool Markup_Ungroup(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Note_GetIconName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Note_GetIconName(global::System.IntPtr jarg1);

  /// <summary>
  /// Open status is a bool under the 4-byte BOOL rule, both here and in the Popup pair.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Note_GetOpenStatus")]
  public static extern bool Note_GetOpenStatus(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Note_GetReplyTo")]
  public static extern global::System.IntPtr Note_GetReplyTo(global::System.IntPtr jarg1);

  /// <summary>
  /// State and state model are returned as ints; only the state has a setter in this table.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Note_GetState")]
  public static extern int Note_GetState(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Note_GetStateModel")]
  public static extern int Note_GetStateModel(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Note_IsStateAnnot")]
  public static extern bool Note_IsStateAnnot(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Note_SetIconName")]
  public static extern void Note_SetIconName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Note_SetOpenStatus")]
  public static extern void Note_SetOpenStatus(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Note_SetState")]
  public static extern void Note_SetState(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The PolyLine entries repeat the Line style and fill-color signatures, then add vertex get and
  /// set calls that pass the vertex list as a single native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PolyLine_GetLineEndStyle")]
  public static extern int PolyLine_GetLineEndStyle(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PolyLine_GetLineStartStyle")]
  public static extern int PolyLine_GetLineStartStyle(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PolyLine_GetStyleFillColor")]
  public static extern int PolyLine_GetStyleFillColor(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PolyLine_GetVertexes")]
  public static extern global::System.IntPtr PolyLine_GetVertexes(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PolyLine_SetLineEndStyle")]
  public static extern void PolyLine_SetLineEndStyle(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PolyLine_SetLineStartStyle")]
  public static extern void PolyLine_SetLineStartStyle(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PolyLine_SetStyleFillColor")]
  public static extern void PolyLine_SetStyleFillColor(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PolyLine_SetVertexes")]
  public static extern void PolyLine_SetVertexes(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The Polygon fill-color and vertex entries have the same signatures as the matching PolyLine
  /// ones, so the two are told apart only by export name.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Polygon_GetFillColor")]
  public static extern int Polygon_GetFillColor(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Polygon_GetVertexes")]
  public static extern global::System.IntPtr Polygon_GetVertexes(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Polygon_SetFillColor")]
  public static extern void Polygon_SetFillColor(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Polygon_SetVertexes")]
  public static extern void Polygon_SetVertexes(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Popup_GetOpenStatus")]
  public static extern bool Popup_GetOpenStatus(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Popup_SetOpenStatus")]
  public static extern void Popup_SetOpenStatus(global::System.IntPtr jarg1, bool jarg2);

  /// <summary>
  /// Same six-entry array shape as AnnotArray and MarkupArray, with uint indexes and a uint size.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="QuadPointsArray_Add")]
  public static extern void QuadPointsArray_Add(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="QuadPointsArray_GetAt")]
  public static extern global::System.IntPtr QuadPointsArray_GetAt(global::System.IntPtr jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="QuadPointsArray_GetSize")]
  public static extern uint QuadPointsArray_GetSize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="QuadPointsArray_InsertAt")]
  public static extern void QuadPointsArray_InsertAt(global::System.IntPtr jarg1, uint jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="QuadPointsArray_RemoveAll")]
  public static extern void QuadPointsArray_RemoveAll(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="QuadPointsArray_RemoveAt")]
  public static extern void QuadPointsArray_RemoveAt(global::System.IntPtr jarg1, uint jarg2);

  /// <summary>
  /// Takes four point pointers after the handle, mirroring new_QuadPoints__SWIG_0. All four are
  /// IntPtr, so a reordering compiles silently.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="QuadPoints_Set")]
  public static extern void QuadPoints_Set(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, global::System.IntPtr jarg4, global::System.IntPtr jarg5);

  /// <summary>
  /// The four corner fields have get/set pairs, each passing a point as a native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="QuadPoints_first_get")]
  public static extern global::System.IntPtr QuadPoints_first_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="QuadPoints_first_set")]
  public static extern void QuadPoints_first_set(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="QuadPoints_fourth_get")]
  public static extern global::System.IntPtr QuadPoints_fourth_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="QuadPoints_fourth_set")]
  public static extern void QuadPoints_fourth_set(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="QuadPoints_second_get")]
  public static extern global::System.IntPtr QuadPoints_second_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="QuadPoints_second_set")]
  public static extern void QuadPoints_second_set(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="QuadPoints_third_get")]
  public static extern global::System.IntPtr QuadPoints_third_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="QuadPoints_third_set")]
  public static extern void QuadPoints_third_set(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Takes only the handle and returns a bool under the 4-byte BOOL rule.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Redact_Apply")]
  public static extern bool Redact_Apply(global::System.IntPtr jarg1);

  /// <summary>
  /// Two separate fill colors are read and written here as signed ints, each with the same
  /// negative-on-top-bit behavior.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Redact_GetApplyFillColor")]
  public static extern int Redact_GetApplyFillColor(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Redact_GetDefaultAppearance")]
  public static extern global::System.IntPtr Redact_GetDefaultAppearance(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Redact_GetFillColor")]
  public static extern int Redact_GetFillColor(global::System.IntPtr jarg1);

  /// <summary>
  /// Overlay text returns a copied string, and Redact_SetOverlayText passes a temporary UTF-16
  /// buffer; the alignment is a separate int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Redact_GetOverlayText")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Redact_GetOverlayText(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Redact_GetOverlayTextAlignment")]
  public static extern int Redact_GetOverlayTextAlignment(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Redact_GetQuadPoints")]
  public static extern global::System.IntPtr Redact_GetQuadPoints(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Redact_SetApplyFillColor")]
  public static extern void Redact_SetApplyFillColor(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Redact_SetDefaultAppearance")]
  public static extern bool Redact_SetDefaultAppearance(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Redact_SetFillColor")]
  public static extern void Redact_SetFillColor(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Redact_SetOverlayText")]
  public static extern void Redact_SetOverlayText(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Redact_SetOverlayTextAlignment")]
  public static extern void Redact_SetOverlayTextAlignment(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Redact_SetQuadPoints")]
  public static extern void Redact_SetQuadPoints(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The Screen entries pass the action and the dictionary as pointers, opacity as a float,
  /// rotation as an int, and the title as a UTF-16 string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Screen_GetAction")]
  public static extern global::System.IntPtr Screen_GetAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Screen_GetMKDict")]
  public static extern global::System.IntPtr Screen_GetMKDict(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Screen_GetOpacity")]
  public static extern float Screen_GetOpacity(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Screen_GetRotation")]
  public static extern int Screen_GetRotation(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Screen_GetTitle")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Screen_GetTitle(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Screen_RemoveAction")]
  public static extern void Screen_RemoveAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Screen_SetAction")]
  public static extern void Screen_SetAction(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Takes a pointer plus two ints, the same shape as Stamp_SetImage; the ints are passed without
  /// range checks.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Screen_SetImage")]
  public static extern void Screen_SetImage(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Screen_SetMKDict")]
  public static extern void Screen_SetMKDict(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Screen_SetOpacity")]
  public static extern void Screen_SetOpacity(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Screen_SetRotation")]
  public static extern void Screen_SetRotation(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Screen_SetTitle")]
  public static extern void Screen_SetTitle(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Takes two uints, mirroring new_ShadingColor__SWIG_0. Because they are unsigned, a packed value
  /// like 0xFF0000FF fits without a cast, unlike in the int color setters.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ShadingColor_Set")]
  public static extern void ShadingColor_Set(global::System.IntPtr jarg1, uint jarg2, uint jarg3);

  /// <summary>
  /// Both color fields round-trip as uint, so no sign change happens between a _get and the
  /// matching _set.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ShadingColor_first_color_get")]
  public static extern uint ShadingColor_first_color_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ShadingColor_first_color_set")]
  public static extern void ShadingColor_first_color_set(global::System.IntPtr jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ShadingColor_second_color_get")]
  public static extern uint ShadingColor_second_color_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ShadingColor_second_color_set")]
  public static extern void ShadingColor_second_color_set(global::System.IntPtr jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Square_GetFillColor")]
  public static extern int Square_GetFillColor(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Square_GetInnerRect")]
  public static extern global::System.IntPtr Square_GetInnerRect(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Square_SetFillColor")]
  public static extern void Square_SetFillColor(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Square_SetInnerRect")]
  public static extern void Square_SetInnerRect(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The Stamp icon name follows the same string rules as the Note and FileAttachment icon names:
  /// copied out, temporary on the way in.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Stamp_GetIconName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Stamp_GetIconName(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Stamp_GetRotation")]
  public static extern int Stamp_GetRotation(global::System.IntPtr jarg1);

  /// <summary>
  /// Rotate and SetRotation both take an int and bind different symbols, as in the FreeText pair.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Stamp_Rotate")]
  public static extern void Stamp_Rotate(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The bitmap crosses as a single pointer, whereas Stamp_SetImage takes a pointer plus two ints.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Stamp_SetBitmap")]
  public static extern void Stamp_SetBitmap(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Stamp_SetIconName")]
  public static extern void Stamp_SetIconName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Stamp_SetImage")]
  public static extern void Stamp_SetImage(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Stamp_SetRotation")]
  public static extern void Stamp_SetRotation(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// TextMarkup carries quad points as a single pointer in both directions.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextMarkup_GetQuadPoints")]
  public static extern global::System.IntPtr TextMarkup_GetQuadPoints(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextMarkup_SetQuadPoints")]
  public static extern void TextMarkup_SetQuadPoints(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The Widget block is the largest: action and field pointers, int modes and colors, and MK
  /// captions, icons and icon fit for three appearance cases.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetAction")]
  public static extern global::System.IntPtr Widget_GetAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetAppearanceOnStateName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Widget_GetAppearanceOnStateName(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetAppearanceState")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Widget_GetAppearanceState(global::System.IntPtr jarg1);

  /// <summary>
  /// Control and field are returned as bare pointers and are not checked for zero.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetControl")]
  public static extern global::System.IntPtr Widget_GetControl(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetField")]
  public static extern global::System.IntPtr Widget_GetField(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetHighlightingMode")]
  public static extern int Widget_GetHighlightingMode(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetMKBackgroundColor")]
  public static extern int Widget_GetMKBackgroundColor(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetMKBorderColor")]
  public static extern int Widget_GetMKBorderColor(global::System.IntPtr jarg1);

  /// <summary>
  /// Caption getters for the down, normal and rollover cases return copied strings; the matching
  /// setters pass temporary UTF-16 buffers.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetMKDownCaption")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Widget_GetMKDownCaption(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetMKDownIconBitmap")]
  public static extern global::System.IntPtr Widget_GetMKDownIconBitmap(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetMKIconCaptionRelation")]
  public static extern int Widget_GetMKIconCaptionRelation(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetMKIconFit")]
  public static extern global::System.IntPtr Widget_GetMKIconFit(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetMKNormalCaption")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Widget_GetMKNormalCaption(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetMKNormalIconBitmap")]
  public static extern global::System.IntPtr Widget_GetMKNormalIconBitmap(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetMKRolloverCaption")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Widget_GetMKRolloverCaption(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetMKRolloverIconBitmap")]
  public static extern global::System.IntPtr Widget_GetMKRolloverIconBitmap(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_GetMKRotation")]
  public static extern int Widget_GetMKRotation(global::System.IntPtr jarg1);

  /// <summary>
  /// The int selects the entry; Widget_RemoveMKEntry takes the same int, so a test and a removal
  /// can share one value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_HasMKEntry")]
  public static extern bool Widget_HasMKEntry(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_RemoveAction")]
  public static extern void Widget_RemoveAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_RemoveMKEntry")]
  public static extern void Widget_RemoveMKEntry(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetAction")]
  public static extern void Widget_SetAction(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetAppearanceState")]
  public static extern void Widget_SetAppearanceState(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetHighlightingMode")]
  public static extern void Widget_SetHighlightingMode(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetMKBackgroundColor")]
  public static extern void Widget_SetMKBackgroundColor(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetMKBorderColor")]
  public static extern void Widget_SetMKBorderColor(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetMKDownCaption")]
  public static extern void Widget_SetMKDownCaption(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetMKDownIconBitmap")]
  public static extern void Widget_SetMKDownIconBitmap(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Each image setter takes a pointer plus an int, the same for the down, normal and rollover
  /// cases; the bitmap setters take only a pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetMKDownIconImage")]
  public static extern void Widget_SetMKDownIconImage(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetMKIconCaptionRelation")]
  public static extern void Widget_SetMKIconCaptionRelation(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Icon fit passes a pointer to a native IconFit object, the same kind of address the IconFit
  /// entries act on.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetMKIconFit")]
  public static extern void Widget_SetMKIconFit(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetMKNormalCaption")]
  public static extern void Widget_SetMKNormalCaption(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetMKNormalIconBitmap")]
  public static extern void Widget_SetMKNormalIconBitmap(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetMKNormalIconImage")]
  public static extern void Widget_SetMKNormalIconImage(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetMKRolloverCaption")]
  public static extern void Widget_SetMKRolloverCaption(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetMKRolloverIconBitmap")]
  public static extern void Widget_SetMKRolloverIconBitmap(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetMKRolloverIconImage")]
  public static extern void Widget_SetMKRolloverIconImage(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  /// <summary>
  /// MK rotation is an int, read by Widget_GetMKRotation and written here, with no range check on
  /// this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Widget_SetMKRotation")]
  public static extern void Widget_SetMKRotation(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// One delete entry exists per wrapped type. Each takes the handle by value, so the caller's
  /// IntPtr keeps the old address afterwards, and clearing it is up to the caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Annot")]
  public static extern void delete_Annot(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_AnnotArray")]
  public static extern void delete_AnnotArray(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_BorderInfo")]
  public static extern void delete_BorderInfo(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Caret")]
  public static extern void delete_Caret(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Circle")]
  public static extern void delete_Circle(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_DefaultAppearance")]
  public static extern void delete_DefaultAppearance(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_FileAttachment")]
  public static extern void delete_FileAttachment(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_FreeText")]
  public static extern void delete_FreeText(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Highlight")]
  public static extern void delete_Highlight(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_IconFit")]
  public static extern void delete_IconFit(global::System.IntPtr jarg1);

  /// <summary>
  /// The IconProviderCallback delete is separate from IconProviderCallback_Release; both take only
  /// the handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_IconProviderCallback")]
  public static extern void delete_IconProviderCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Ink")]
  public static extern void delete_Ink(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Line")]
  public static extern void delete_Line(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Link")]
  public static extern void delete_Link(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Markup")]
  public static extern void delete_Markup(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_MarkupArray")]
  public static extern void delete_MarkupArray(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Note")]
  public static extern void delete_Note(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PSInk")]
  public static extern void delete_PSInk(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PolyLine")]
  public static extern void delete_PolyLine(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Polygon")]
  public static extern void delete_Polygon(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Popup")]
  public static extern void delete_Popup(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_QuadPoints")]
  public static extern void delete_QuadPoints(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_QuadPointsArray")]
  public static extern void delete_QuadPointsArray(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Redact")]
  public static extern void delete_Redact(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Screen")]
  public static extern void delete_Screen(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_ShadingColor")]
  public static extern void delete_ShadingColor(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Square")]
  public static extern void delete_Square(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Squiggly")]
  public static extern void delete_Squiggly(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Stamp")]
  public static extern void delete_Stamp(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_StrikeOut")]
  public static extern void delete_StrikeOut(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_TextMarkup")]
  public static extern void delete_TextMarkup(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Underline")]
  public static extern void delete_Underline(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Widget")]
  public static extern void delete_Widget(global::System.IntPtr jarg1);

  /// <summary>
  /// Constructor entries are told apart by their __SWIG_n suffix. The number says nothing about the
  /// parameters: check each signature. Every one returns a bare IntPtr, and a zero result is passed
  /// through unchecked.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_AnnotArray__SWIG_0")]
  public static extern global::System.IntPtr new_AnnotArray__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_AnnotArray__SWIG_1")]
  public static extern global::System.IntPtr new_AnnotArray__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// Annot has three overloads: two pointers, one pointer, and none; here the parameterless one is
  /// __SWIG_2, not __SWIG_0.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Annot__SWIG_0")]
  public static extern global::System.IntPtr new_Annot__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Annot__SWIG_1")]
  public static extern global::System.IntPtr new_Annot__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Annot__SWIG_2")]
  public static extern global::System.IntPtr new_Annot__SWIG_2();

  /// <summary>
  /// The five-argument form matches BorderInfo_Set's value arguments in the same order: float, int,
  /// float, float, pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_BorderInfo__SWIG_0")]
  public static extern global::System.IntPtr new_BorderInfo__SWIG_0(float jarg1, int jarg2, float jarg3, float jarg4, global::System.IntPtr jarg5);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_BorderInfo__SWIG_1")]
  public static extern global::System.IntPtr new_BorderInfo__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_BorderInfo__SWIG_2")]
  public static extern global::System.IntPtr new_BorderInfo__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Caret__SWIG_0")]
  public static extern global::System.IntPtr new_Caret__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Caret__SWIG_1")]
  public static extern global::System.IntPtr new_Caret__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Circle__SWIG_0")]
  public static extern global::System.IntPtr new_Circle__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Circle__SWIG_1")]
  public static extern global::System.IntPtr new_Circle__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// The four-argument form matches DefaultAppearance_Set: int, pointer, float, int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_DefaultAppearance__SWIG_0")]
  public static extern global::System.IntPtr new_DefaultAppearance__SWIG_0(int jarg1, global::System.IntPtr jarg2, float jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_DefaultAppearance__SWIG_1")]
  public static extern global::System.IntPtr new_DefaultAppearance__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_DefaultAppearance__SWIG_2")]
  public static extern global::System.IntPtr new_DefaultAppearance__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FileAttachment__SWIG_0")]
  public static extern global::System.IntPtr new_FileAttachment__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FileAttachment__SWIG_1")]
  public static extern global::System.IntPtr new_FileAttachment__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FreeText__SWIG_0")]
  public static extern global::System.IntPtr new_FreeText__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FreeText__SWIG_1")]
  public static extern global::System.IntPtr new_FreeText__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Highlight__SWIG_0")]
  public static extern global::System.IntPtr new_Highlight__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Highlight__SWIG_1")]
  public static extern global::System.IntPtr new_Highlight__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_IconFit__SWIG_0")]
  public static extern global::System.IntPtr new_IconFit__SWIG_0();

  /// <summary>
  /// The five-argument form matches IconFit_Set: int, bool, float, float, bool, with each bool
  /// marshaled as a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_IconFit__SWIG_1")]
  public static extern global::System.IntPtr new_IconFit__SWIG_1(int jarg1, bool jarg2, float jarg3, float jarg4, bool jarg5);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_IconFit__SWIG_2")]
  public static extern global::System.IntPtr new_IconFit__SWIG_2(global::System.IntPtr jarg1);

  /// <summary>
  /// The only constructor entry without a __SWIG_n suffix; it takes no arguments.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_IconProviderCallback")]
  public static extern global::System.IntPtr new_IconProviderCallback();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Ink__SWIG_0")]
  public static extern global::System.IntPtr new_Ink__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Ink__SWIG_1")]
  public static extern global::System.IntPtr new_Ink__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Line__SWIG_0")]
  public static extern global::System.IntPtr new_Line__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Line__SWIG_1")]
  public static extern global::System.IntPtr new_Line__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Link__SWIG_0")]
  public static extern global::System.IntPtr new_Link__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Link__SWIG_1")]
  public static extern global::System.IntPtr new_Link__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_MarkupArray__SWIG_0")]
  public static extern global::System.IntPtr new_MarkupArray__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_MarkupArray__SWIG_1")]
  public static extern global::System.IntPtr new_MarkupArray__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// The numbering is reversed compared with most types here: __SWIG_0 takes a pointer and __SWIG_1
  /// takes none.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Markup__SWIG_0")]
  public static extern global::System.IntPtr new_Markup__SWIG_0(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Markup__SWIG_1")]
  public static extern global::System.IntPtr new_Markup__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Note__SWIG_0")]
  public static extern global::System.IntPtr new_Note__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Note__SWIG_1")]
  public static extern global::System.IntPtr new_Note__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PSInk__SWIG_0")]
  public static extern global::System.IntPtr new_PSInk__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PSInk__SWIG_1")]
  public static extern global::System.IntPtr new_PSInk__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PolyLine__SWIG_0")]
  public static extern global::System.IntPtr new_PolyLine__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PolyLine__SWIG_1")]
  public static extern global::System.IntPtr new_PolyLine__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Polygon__SWIG_0")]
  public static extern global::System.IntPtr new_Polygon__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Polygon__SWIG_1")]
  public static extern global::System.IntPtr new_Polygon__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Popup__SWIG_0")]
  public static extern global::System.IntPtr new_Popup__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Popup__SWIG_1")]
  public static extern global::System.IntPtr new_Popup__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_QuadPointsArray__SWIG_0")]
  public static extern global::System.IntPtr new_QuadPointsArray__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_QuadPointsArray__SWIG_1")]
  public static extern global::System.IntPtr new_QuadPointsArray__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// Four point pointers in the same positions as QuadPoints_Set; __SWIG_1 takes none and __SWIG_2
  /// takes a single pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_QuadPoints__SWIG_0")]
  public static extern global::System.IntPtr new_QuadPoints__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, global::System.IntPtr jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_QuadPoints__SWIG_1")]
  public static extern global::System.IntPtr new_QuadPoints__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_QuadPoints__SWIG_2")]
  public static extern global::System.IntPtr new_QuadPoints__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Redact__SWIG_0")]
  public static extern global::System.IntPtr new_Redact__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Redact__SWIG_1")]
  public static extern global::System.IntPtr new_Redact__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Screen__SWIG_0")]
  public static extern global::System.IntPtr new_Screen__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Screen__SWIG_1")]
  public static extern global::System.IntPtr new_Screen__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// The two uints match ShadingColor_Set and the uint field accessors, so packed colors cross
  /// without a sign change.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_ShadingColor__SWIG_0")]
  public static extern global::System.IntPtr new_ShadingColor__SWIG_0(uint jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_ShadingColor__SWIG_1")]
  public static extern global::System.IntPtr new_ShadingColor__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_ShadingColor__SWIG_2")]
  public static extern global::System.IntPtr new_ShadingColor__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Square__SWIG_0")]
  public static extern global::System.IntPtr new_Square__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Square__SWIG_1")]
  public static extern global::System.IntPtr new_Square__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Squiggly__SWIG_0")]
  public static extern global::System.IntPtr new_Squiggly__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Squiggly__SWIG_1")]
  public static extern global::System.IntPtr new_Squiggly__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Stamp__SWIG_0")]
  public static extern global::System.IntPtr new_Stamp__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Stamp__SWIG_1")]
  public static extern global::System.IntPtr new_Stamp__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_StrikeOut__SWIG_0")]
  public static extern global::System.IntPtr new_StrikeOut__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_StrikeOut__SWIG_1")]
  public static extern global::System.IntPtr new_StrikeOut__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_TextMarkup__SWIG_0")]
  public static extern global::System.IntPtr new_TextMarkup__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_TextMarkup__SWIG_1")]
  public static extern global::System.IntPtr new_TextMarkup__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Underline__SWIG_0")]
  public static extern global::System.IntPtr new_Underline__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Underline__SWIG_1")]
  public static extern global::System.IntPtr new_Underline__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Widget__SWIG_0")]
  public static extern global::System.IntPtr new_Widget__SWIG_0();

  /// <summary>
  /// The last entry; like every single-pointer constructor in this table, it passes an existing
  /// native address by value and returns a new one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Widget__SWIG_1")]
  public static extern global::System.IntPtr new_Widget__SWIG_1(global::System.IntPtr jarg1);

}

}
