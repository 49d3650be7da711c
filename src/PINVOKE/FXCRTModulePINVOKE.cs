/*
 * Declares the native entry points of the evviria library that the wrapper classes call, and
 * routes native errors back into managed exceptions. The first time FXCRTModulePINVOKE is used,
 * its static field creates a SWIGExceptionHelper, whose static constructor hands seven managed
 * callbacks to the native side. When native code reports an error through one of them, the
 * callback builds the matching .NET exception and parks it per thread in SWIGPendingException
 * until Retrieve is called. The other members are plain DllImport declarations grouped by native
 * type: constructors (new_), destructors (delete_), field accessors and methods, all of which take
 * or return raw IntPtr handles.
 */
namespace evviria.common.fxcrt {

using System;
using System.Runtime.InteropServices;
/// <summary>
/// The class holds no state of its own besides the exception helper. Every native call goes through
/// one of its static members, and that first access is what triggers callback registration.
/// </summary>
class FXCRTModulePINVOKE {
  /// <summary>
  /// Turns native error reports into managed exceptions. It is nested and protected, so only this
  /// class and its subclasses can reach it.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// These are the shapes of the callbacks that native code invokes: one carries only a message,
    /// the other also carries the name of the offending parameter.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// The delegates live in static fields so they stay reachable for as long as the type is
    /// loaded. The native side holds only function pointers, and a collected delegate would leave
    /// it calling into a freed thunk.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Hands the four message-only callbacks to native code. The argument order here must match the
    /// native parameter order, because nothing checks it across the boundary.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionCallbacks_FXCRTModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_FXCRTModule(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate outOfMemoryDelegate);

    /// <summary>
    /// The C# method name differs from EntryPoint, and binding uses EntryPoint. Renaming this
    /// method is harmless, but changing that string breaks the link.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_FXCRTModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_FXCRTModule(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each setter first retrieves any exception already pending on this thread and nests it as the
    /// inner exception. That also clears the slot, so Set does not raise its fatal error.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new global::System.ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingInvalidOperationException(string message) {
      SWIGPendingException.Set(new global::System.InvalidOperationException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Native I/O failures surface as System.IO.IOException, so ordinary stream error handling can
    /// catch them.
    /// </summary>
    static void SetPendingIOException(string message) {
      SWIGPendingException.Set(new global::System.IO.IOException(message, SWIGPendingException.Retrieve()));
    }
    static void SetPendingOutOfMemoryException(string message) {
      SWIGPendingException.Set(new global::System.OutOfMemoryException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// ArgumentException has a constructor that takes a message, a parameter name and an inner
    /// exception, so the earlier pending exception is chained directly.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// The (paramName, message) constructor of ArgumentNullException has no inner-exception slot,
    /// so a pending exception is folded into the text instead. For example, message "null buffer"
    /// with an earlier pending "read failed" becomes "null buffer Inner Exception: read failed",
    /// and the earlier exception object itself is dropped.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // The arguments go in as parameter name first, then message, which is the reverse of the
      // callback's order.
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Same folding as in the null case, because ArgumentOutOfRangeException's (paramName, message)
    /// constructor likewise takes no inner exception.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, the first time the helper type is touched, which is the static field initializer
    /// of FXCRTModulePINVOKE. Registration therefore finishes before any import of that class is
    /// first called.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_FXCRTModule(
                                applicationDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                outOfMemoryDelegate);

      // Registered in a separate call because these three callbacks take a parameter name as well
      // as a message.
      SWIGRegisterExceptionCallbacksArgument_FXCRTModule(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating an instance forces the helper's static constructor to run, so native callbacks are
  /// registered as part of initializing this class. The instance itself carries no data.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds the exception raised by a native callback until Retrieve collects it. Set and Retrieve
  /// must alternate on a thread, because a second Set without a Retrieve in between throws.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Thread-static, so each thread has its own pending exception and an error on one thread is
    /// never handed to another. The null initializer runs only on the first thread, but other
    /// threads start at the default null anyway.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// Shared by all threads, so it counts the pending exceptions of every thread together. Reads
    /// of it are unlocked and serve only as a quick check before the per-thread field is consulted.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Created by the static constructor rather than here. It guards only the counter updates.
    /// </summary>
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// True only when the shared counter is positive and this thread has its own exception waiting.
    /// A positive count caused by another thread alone still gives false.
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
    /// If this thread already holds an unretrieved exception, throws at once and leaves the earlier
    /// one in place. The thrown exception has the earlier one's text in its message and the new one
    /// as its inner exception.
    /// </summary>
    public static void Set(global::System.Exception e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      // The increment runs under the lock because several threads may set exceptions at once, and
      // ++ on a shared field is not atomic.
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns null and leaves the counter alone when nothing is pending on this thread. Otherwise
    /// it hands back the exception, clears the slot and decrements the count, so an immediate
    /// second call returns null.
    /// </summary>
    public static global::System.Exception Retrieve() {
      global::System.Exception e = null;
      // A zero shared count skips reading the thread-static field at all.
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          // The decrement takes the same lock as the increment in Set, so concurrent updates from
          // different threads do not lose counts.
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }

    /// <summary>
    /// An explicit static constructor, so the lock object exists before Set or Retrieve first run;
    /// lock on a null object would throw ArgumentNullException.
    /// </summary>
    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }

  /// <summary>
  /// Empty, but its presence stops the runtime from running static field initializers at an earlier
  /// time of its choosing. As a result, swigExceptionHelper is created exactly when this class is
  /// first used.
  /// </summary>
  static FXCRTModulePINVOKE() {
  }

  /// <summary>
  /// Hands native code five delegates for an AsyncReaderCallback so it can call back into managed
  /// code. The marshaler keeps a delegate alive only for the duration of this call, so the caller
  /// must hold references for as long as native code may use them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AsyncReaderCallback_director_connect")]
  public static extern void AsyncReaderCallback_director_connect(global::System.IntPtr jarg1, global::evviria.common.file.AsyncReaderCallback.SwigDelegateAsyncReaderCallback_0 jarg2, global::evviria.common.file.AsyncReaderCallback.SwigDelegateAsyncReaderCallback_1 jarg3, global::evviria.common.file.AsyncReaderCallback.SwigDelegateAsyncReaderCallback_2 jarg4, global::evviria.common.file.AsyncReaderCallback.SwigDelegateAsyncReaderCallback_3 jarg5, global::evviria.common.file.AsyncReaderCallback.SwigDelegateAsyncReaderCallback_4 jarg6);

  /// <summary>
  /// Like the other imports named Type_Method, this takes the native object pointer as jarg1 and
  /// returns the native int unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileReaderCallback_GetSize")]
  public static extern int FileReaderCallback_GetSize(global::System.IntPtr jarg1);

  /// <summary>
  /// The bool return uses default marshaling as a 4-byte Win32 BOOL, so any nonzero native result
  /// reads as true. jarg2 crosses as a bare address, so the marshaler neither copies nor pins what
  /// it points to.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileReaderCallback_ReadBlock")]
  public static extern bool FileReaderCallback_ReadBlock(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3, uint jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileReaderCallback_Release")]
  public static extern void FileReaderCallback_Release(global::System.IntPtr jarg1);

  /// <summary>
  /// Registers three delegates for a FileReaderCallback. If native code keeps the resulting
  /// function pointers, the delegates must stay reachable for as long as it may call them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileReaderCallback_director_connect")]
  public static extern void FileReaderCallback_director_connect(global::System.IntPtr jarg1, FileReaderCallback.SwigDelegateFileReaderCallback_0 jarg2, FileReaderCallback.SwigDelegateFileReaderCallback_1 jarg3, FileReaderCallback.SwigDelegateFileReaderCallback_2 jarg4);

  /// <summary>
  /// The FileStreamCallback imports cover both reading and writing, and add Flush, GetPosition,
  /// IsEOF, Retain and a second ReadBlock form.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileStreamCallback_Flush")]
  public static extern bool FileStreamCallback_Flush(global::System.IntPtr jarg1);

  /// <summary>
  /// GetPosition and GetSize both come back as a 32-bit int, so the managed side never sees a value
  /// above int.MaxValue (2147483647).
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileStreamCallback_GetPosition")]
  public static extern int FileStreamCallback_GetPosition(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileStreamCallback_GetSize")]
  public static extern int FileStreamCallback_GetSize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileStreamCallback_IsEOF")]
  public static extern bool FileStreamCallback_IsEOF(global::System.IntPtr jarg1);

  /// <summary>
  /// Overloads share one native name with a numeric suffix because each export needs a unique name.
  /// This _0 form returns bool and takes three arguments after the pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileStreamCallback_ReadBlock__SWIG_0")]
  public static extern bool FileStreamCallback_ReadBlock__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3, uint jarg4);

  /// <summary>
  /// The _1 form takes two arguments after the pointer, where _0 takes three, and returns the
  /// native uint as is instead of a BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileStreamCallback_ReadBlock__SWIG_1")]
  public static extern uint FileStreamCallback_ReadBlock__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileStreamCallback_Release")]
  public static extern void FileStreamCallback_Release(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a native pointer rather than void. Whether it is the same object as jarg1 is decided
  /// on the native side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileStreamCallback_Retain")]
  public static extern global::System.IntPtr FileStreamCallback_Retain(global::System.IntPtr jarg1);

  /// <summary>
  /// WriteBlock has the same (pointer, IntPtr, int, uint) shape as FileReaderCallback_ReadBlock,
  /// and no length check on the IntPtr happens on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileStreamCallback_WriteBlock")]
  public static extern bool FileStreamCallback_WriteBlock(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3, uint jarg4);

  /// <summary>
  /// Each of the nine slots has its own delegate type, so the compiler catches a swap on the
  /// managed side. Nothing, however, checks that this order matches the native function's parameter
  /// order.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileStreamCallback_director_connect")]
  public static extern void FileStreamCallback_director_connect(global::System.IntPtr jarg1, FileStreamCallback.SwigDelegateFileStreamCallback_0 jarg2, FileStreamCallback.SwigDelegateFileStreamCallback_1 jarg3, FileStreamCallback.SwigDelegateFileStreamCallback_2 jarg4, FileStreamCallback.SwigDelegateFileStreamCallback_3 jarg5, FileStreamCallback.SwigDelegateFileStreamCallback_4 jarg6, FileStreamCallback.SwigDelegateFileStreamCallback_5 jarg7, FileStreamCallback.SwigDelegateFileStreamCallback_6 jarg8, FileStreamCallback.SwigDelegateFileStreamCallback_7 jarg9, FileStreamCallback.SwigDelegateFileStreamCallback_8 jarg10);

  /// <summary>
  /// FileWriterCallback has Flush, GetSize, WriteBlock and Release, with no ReadBlock, so it
  /// mirrors the reader set for writing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileWriterCallback_Flush")]
  public static extern bool FileWriterCallback_Flush(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileWriterCallback_GetSize")]
  public static extern int FileWriterCallback_GetSize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileWriterCallback_Release")]
  public static extern void FileWriterCallback_Release(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileWriterCallback_WriteBlock")]
  public static extern bool FileWriterCallback_WriteBlock(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3, uint jarg4);

  /// <summary>
  /// Four delegate slots, typed _0 to _3. The same lifetime rule applies as for the other
  /// director_connect imports.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FileWriterCallback_director_connect")]
  public static extern void FileWriterCallback_director_connect(global::System.IntPtr jarg1, FileWriterCallback.SwigDelegateFileWriterCallback_0 jarg2, FileWriterCallback.SwigDelegateFileWriterCallback_1 jarg3, FileWriterCallback.SwigDelegateFileWriterCallback_2 jarg4, FileWriterCallback.SwigDelegateFileWriterCallback_3 jarg5);

  /// <summary>
  /// The FloatArray set has eleven imports. Int32Array and PointFArray repeat the same eleven
  /// names, with their own element type in place of float.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FloatArray_Add")]
  public static extern bool FloatArray_Add(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// The float argument is passed by value. Any matching rule, such as how NaN compares, lives in
  /// the native code, not here, and the trailing int is forwarded untouched.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FloatArray_Find")]
  public static extern int FloatArray_Find(global::System.IntPtr jarg1, float jarg2, int jarg3);

  /// <summary>
  /// GetAt returns the element by value as a float. Nothing here checks jarg2 against GetSize, so
  /// any range handling happens natively.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FloatArray_GetAt")]
  public static extern float FloatArray_GetAt(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FloatArray_GetSize")]
  public static extern int FloatArray_GetSize(global::System.IntPtr jarg1);

  /// <summary>
  /// GetUpperBound is a separate native call from GetSize, and the managed side derives neither
  /// value from the other.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FloatArray_GetUpperBound")]
  public static extern int FloatArray_GetUpperBound(global::System.IntPtr jarg1);

  /// <summary>
  /// InsertAt takes an index, a value and a trailing int, in that order. jarg2 and jarg4 are both
  /// int, so swapping them still compiles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FloatArray_InsertAt")]
  public static extern bool FloatArray_InsertAt(global::System.IntPtr jarg1, int jarg2, float jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FloatArray_RemoveAll")]
  public static extern void FloatArray_RemoveAll(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FloatArray_RemoveAt")]
  public static extern bool FloatArray_RemoveAt(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FloatArray_SetAt")]
  public static extern bool FloatArray_SetAt(global::System.IntPtr jarg1, int jarg2, float jarg3);

  /// <summary>
  /// SetAt and SetAtGrow have identical signatures, so calling the wrong one compiles; only their
  /// native behavior differs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FloatArray_SetAtGrow")]
  public static extern bool FloatArray_SetAtGrow(global::System.IntPtr jarg1, int jarg2, float jarg3);

  /// <summary>
  /// SetSize takes two ints after the pointer and reports success as a marshaled BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FloatArray_SetSize")]
  public static extern bool FloatArray_SetSize(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The same eleven entry points as FloatArray, with int in place of float. Int32Array_InsertAt
  /// therefore takes three ints in a row after the pointer, so their order is easy to confuse.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Int32Array_Add")]
  public static extern bool Int32Array_Add(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Int32Array_Find")]
  public static extern int Int32Array_Find(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Returns an int by value, so, unlike PointFArray_GetAt, the result needs no wrapper object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Int32Array_GetAt")]
  public static extern int Int32Array_GetAt(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Int32Array_GetSize")]
  public static extern int Int32Array_GetSize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Int32Array_GetUpperBound")]
  public static extern int Int32Array_GetUpperBound(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Int32Array_InsertAt")]
  public static extern bool Int32Array_InsertAt(global::System.IntPtr jarg1, int jarg2, int jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Int32Array_RemoveAll")]
  public static extern void Int32Array_RemoveAll(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Int32Array_RemoveAt")]
  public static extern bool Int32Array_RemoveAt(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Int32Array_SetAt")]
  public static extern bool Int32Array_SetAt(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Int32Array_SetAtGrow")]
  public static extern bool Int32Array_SetAtGrow(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Int32Array_SetSize")]
  public static extern bool Int32Array_SetSize(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// The Matrix2D imports act on a native matrix held behind jarg1. The six values exposed through
  /// a_get to f_get match in count the six floats taken by new_Matrix2D__SWIG_1, Set__SWIG_0 and
  /// Concat__SWIG_0.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_ConcatInverse")]
  public static extern void Matrix2D_ConcatInverse(global::System.IntPtr jarg1, global::System.IntPtr jarg2, bool jarg3);

  /// <summary>
  /// Concat__SWIG_0 passes six floats plus a trailing bool by value instead of a second native
  /// object, so the caller needs no wrapper for the other operand.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_Concat__SWIG_0")]
  public static extern void Matrix2D_Concat__SWIG_0(global::System.IntPtr jarg1, float jarg2, float jarg3, float jarg4, float jarg5, float jarg6, float jarg7, bool jarg8);

  /// <summary>
  /// Same native name with suffix _1: a second native pointer and the trailing bool replace the six
  /// floats.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_Concat__SWIG_1")]
  public static extern void Matrix2D_Concat__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2, bool jarg3);

  /// <summary>
  /// Copy takes two native pointers, and the native side decides which is read and which is
  /// written, so their order here must match.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_Copy")]
  public static extern void Matrix2D_Copy(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_GetUnitArea")]
  public static extern float Matrix2D_GetUnitArea(global::System.IntPtr jarg1);

  /// <summary>
  /// GetUnitRect returns a native pointer rather than a struct, so the result must be wrapped
  /// before its fields can be read.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_GetUnitRect")]
  public static extern global::System.IntPtr Matrix2D_GetUnitRect(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_GetXUnit")]
  public static extern float Matrix2D_GetXUnit(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_GetYUnit")]
  public static extern float Matrix2D_GetYUnit(global::System.IntPtr jarg1);

  /// <summary>
  /// Each Is* query takes no arguments beyond the pointer and returns a marshaled 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_Is90Rotated")]
  public static extern bool Matrix2D_Is90Rotated(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_IsIdentity")]
  public static extern bool Matrix2D_IsIdentity(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_IsInvertible")]
  public static extern bool Matrix2D_IsInvertible(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_IsScaled")]
  public static extern bool Matrix2D_IsScaled(global::System.IntPtr jarg1);

  /// <summary>
  /// MatchRect takes two further native pointers. With three IntPtr parameters, a swapped pair
  /// compiles without complaint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_MatchRect")]
  public static extern void Matrix2D_MatchRect(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_Reset")]
  public static extern void Matrix2D_Reset(global::System.IntPtr jarg1);

  /// <summary>
  /// Rotate and RotateAt end with a bool, as do Concat, ConcatInverse, Scale, Shear, Translate and
  /// TranslateI; default marshaling passes it as a 4-byte BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_Rotate")]
  public static extern void Matrix2D_Rotate(global::System.IntPtr jarg1, float jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_RotateAt")]
  public static extern void Matrix2D_RotateAt(global::System.IntPtr jarg1, float jarg2, float jarg3, float jarg4, bool jarg5);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_Scale")]
  public static extern void Matrix2D_Scale(global::System.IntPtr jarg1, float jarg2, float jarg3, bool jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_SetIdentity")]
  public static extern void Matrix2D_SetIdentity(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_SetReverse")]
  public static extern void Matrix2D_SetReverse(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_Set__SWIG_0")]
  public static extern void Matrix2D_Set__SWIG_0(global::System.IntPtr jarg1, float jarg2, float jarg3, float jarg4, float jarg5, float jarg6, float jarg7);

  /// <summary>
  /// Set__SWIG_1 passes a float[]. A blittable array is pinned and passed as a pointer to its first
  /// element for the duration of the call. No length travels with it, so the array must hold as
  /// many values as the native side reads.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_Set__SWIG_1")]
  public static extern void Matrix2D_Set__SWIG_1(global::System.IntPtr jarg1, float[] jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_Shear")]
  public static extern void Matrix2D_Shear(global::System.IntPtr jarg1, float jarg2, float jarg3, bool jarg4);

  /// <summary>
  /// TransformDistance has three overloads: two floats, two ints, or one float after the pointer,
  /// returning float, int and float respectively.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_TransformDistance__SWIG_0")]
  public static extern float Matrix2D_TransformDistance__SWIG_0(global::System.IntPtr jarg1, float jarg2, float jarg3);

  /// <summary>
  /// The int overload returns int, so any rounding of the transformed distance happens natively
  /// before the value crosses back.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_TransformDistance__SWIG_1")]
  public static extern int Matrix2D_TransformDistance__SWIG_1(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_TransformDistance__SWIG_2")]
  public static extern float Matrix2D_TransformDistance__SWIG_2(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// TransformPoint and TransformRect take their target as a native pointer and return void. Any
  /// result must therefore come back through the memory jarg2 points to.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_TransformPoint__SWIG_0")]
  public static extern void Matrix2D_TransformPoint__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// _0 and _1 have identical managed signatures and differ only in EntryPoint, so calling the
  /// wrong one still compiles. The type of object behind jarg2 decides which one is correct.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_TransformPoint__SWIG_1")]
  public static extern void Matrix2D_TransformPoint__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_TransformRect__SWIG_0")]
  public static extern void Matrix2D_TransformRect__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Same situation as TransformPoint: both suffixes take two IntPtr arguments.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_TransformRect__SWIG_1")]
  public static extern void Matrix2D_TransformRect__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The X and Y distance transforms each come in a float form (_0) and an int form (_1).
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_TransformXDistance__SWIG_0")]
  public static extern float Matrix2D_TransformXDistance__SWIG_0(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_TransformXDistance__SWIG_1")]
  public static extern int Matrix2D_TransformXDistance__SWIG_1(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_TransformYDistance__SWIG_0")]
  public static extern float Matrix2D_TransformYDistance__SWIG_0(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_TransformYDistance__SWIG_1")]
  public static extern int Matrix2D_TransformYDistance__SWIG_1(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// Translate takes float offsets and TranslateI takes int offsets, and both end with the same
  /// trailing bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_Translate")]
  public static extern void Matrix2D_Translate(global::System.IntPtr jarg1, float jarg2, float jarg3, bool jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_TranslateI")]
  public static extern void Matrix2D_TranslateI(global::System.IntPtr jarg1, int jarg2, int jarg3, bool jarg4);

  /// <summary>
  /// Fields a to f each have a get and set pair that passes the float by value. Every access
  /// crosses into native code, with no managed copy kept in between.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_a_get")]
  public static extern float Matrix2D_a_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_a_set")]
  public static extern void Matrix2D_a_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_b_get")]
  public static extern float Matrix2D_b_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_b_set")]
  public static extern void Matrix2D_b_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_c_get")]
  public static extern float Matrix2D_c_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_c_set")]
  public static extern void Matrix2D_c_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_d_get")]
  public static extern float Matrix2D_d_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_d_set")]
  public static extern void Matrix2D_d_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_e_get")]
  public static extern float Matrix2D_e_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_e_set")]
  public static extern void Matrix2D_e_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_f_get")]
  public static extern float Matrix2D_f_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Matrix2D_f_set")]
  public static extern void Matrix2D_f_set(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// PauseCallback has a single query and a single delegate slot, the smallest callback set here;
  /// the query returns a marshaled BOOL.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PauseCallback_NeedToPauseNow")]
  public static extern bool PauseCallback_NeedToPauseNow(global::System.IntPtr jarg1);

  /// <summary>
  /// Takes one delegate, which must stay reachable for as long as native code may call through it;
  /// this call alone does not ensure that.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PauseCallback_director_connect")]
  public static extern void PauseCallback_director_connect(global::System.IntPtr jarg1, PauseCallback.SwigDelegatePauseCallback_0 jarg2);

  /// <summary>
  /// PointFArray repeats the FloatArray set, but each element crosses as an IntPtr instead of a
  /// float.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointFArray_Add")]
  public static extern bool PointFArray_Add(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointFArray_Find")]
  public static extern int PointFArray_Find(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  /// <summary>
  /// The element comes back as a native pointer rather than as field values. Whether the caller
  /// owns it is not expressed in this signature.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointFArray_GetAt")]
  public static extern global::System.IntPtr PointFArray_GetAt(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointFArray_GetSize")]
  public static extern int PointFArray_GetSize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointFArray_GetUpperBound")]
  public static extern int PointFArray_GetUpperBound(global::System.IntPtr jarg1);

  /// <summary>
  /// InsertAt mixes int and IntPtr arguments, so swapping the index and the element would fail to
  /// compile.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointFArray_InsertAt")]
  public static extern bool PointFArray_InsertAt(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointFArray_RemoveAll")]
  public static extern void PointFArray_RemoveAll(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointFArray_RemoveAt")]
  public static extern bool PointFArray_RemoveAt(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointFArray_SetAt")]
  public static extern bool PointFArray_SetAt(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointFArray_SetAtGrow")]
  public static extern bool PointFArray_SetAtGrow(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointFArray_SetSize")]
  public static extern bool PointFArray_SetSize(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// PointF exposes x and y as float get/set pairs, plus Add, Subtract, Reset and two Set
  /// overloads. Point repeats the same set with int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointF_Add")]
  public static extern void PointF_Add(global::System.IntPtr jarg1, float jarg2, float jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointF_Reset")]
  public static extern void PointF_Reset(global::System.IntPtr jarg1);

  /// <summary>
  /// Set__SWIG_0 takes two floats, while Set__SWIG_1 takes a second native pointer in their place.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointF_Set__SWIG_0")]
  public static extern void PointF_Set__SWIG_0(global::System.IntPtr jarg1, float jarg2, float jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointF_Set__SWIG_1")]
  public static extern void PointF_Set__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointF_Subtract")]
  public static extern void PointF_Subtract(global::System.IntPtr jarg1, float jarg2, float jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointF_x_get")]
  public static extern float PointF_x_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointF_x_set")]
  public static extern void PointF_x_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointF_y_get")]
  public static extern float PointF_y_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PointF_y_set")]
  public static extern void PointF_y_set(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// Point_Add and Point_Subtract take ints by value, so any overflow happens in native arithmetic,
  /// not here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Point_Add")]
  public static extern void Point_Add(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Point_Reset")]
  public static extern void Point_Reset(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Point_Set__SWIG_0")]
  public static extern void Point_Set__SWIG_0(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Point_Set__SWIG_1")]
  public static extern void Point_Set__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Point_Subtract")]
  public static extern void Point_Subtract(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Point_x_get")]
  public static extern int Point_x_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Point_x_set")]
  public static extern void Point_x_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Point_y_get")]
  public static extern int Point_y_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Point_y_set")]
  public static extern void Point_y_set(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// RectF has getters only for bottom, left, right and top, with no setters. Its constructors are
  /// new_RectF__SWIG_0 and new_RectF__SWIG_1, declared near the end.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectF_bottom_get")]
  public static extern float RectF_bottom_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectF_left_get")]
  public static extern float RectF_left_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectF_right_get")]
  public static extern float RectF_right_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectF_top_get")]
  public static extern float RectF_top_get(global::System.IntPtr jarg1);

  /// <summary>
  /// Each delete_ import frees the native object at jarg1. The Dispose methods call them only when
  /// swigCMemOwn is set, and they pass each pointer at most once because they zero it afterwards.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_AsyncReaderCallback")]
  public static extern void delete_AsyncReaderCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_FileReaderCallback")]
  public static extern void delete_FileReaderCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_FileStreamCallback")]
  public static extern void delete_FileStreamCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_FileWriterCallback")]
  public static extern void delete_FileWriterCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_FloatArray")]
  public static extern void delete_FloatArray(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Int32Array")]
  public static extern void delete_Int32Array(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Matrix2D")]
  public static extern void delete_Matrix2D(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PauseCallback")]
  public static extern void delete_PauseCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Point")]
  public static extern void delete_Point(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PointF")]
  public static extern void delete_PointF(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PointFArray")]
  public static extern void delete_PointFArray(global::System.IntPtr jarg1);

  /// <summary>
  /// delete_RectF and delete_RectFArray pair with the new_RectF and new_RectFArray entry points
  /// declared in this class.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_RectF")]
  public static extern void delete_RectF(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_RectFArray")]
  public static extern void delete_RectFArray(global::System.IntPtr jarg1);

  /// <summary>
  /// RectFArray has a smaller set than the other arrays: two constructors, GetSize, GetUpperBound,
  /// SetSize, RemoveAll, RemoveAt and GetAt. It has no Add, Find, InsertAt or SetAt imports.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_RectFArray__SWIG_0")]
  public static extern global::System.IntPtr new_RectFArray__SWIG_0();

  /// <summary>
  /// The _1 constructor takes an existing native pointer, the same shape as new_FloatArray__SWIG_1
  /// and the other _1 array constructors.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_RectFArray__SWIG_1")]
  public static extern global::System.IntPtr new_RectFArray__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectFArray_GetSize")]
  public static extern int RectFArray_GetSize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectFArray_GetUpperBound")]
  public static extern int RectFArray_GetUpperBound(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectFArray_SetSize")]
  public static extern bool RectFArray_SetSize(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectFArray_RemoveAll")]
  public static extern void RectFArray_RemoveAll(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectFArray_RemoveAt")]
  public static extern bool RectFArray_RemoveAt(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Returns an element as a native pointer, like PointFArray_GetAt.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectFArray_GetAt")]
  public static extern global::System.IntPtr RectFArray_GetAt(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// RectI has a four-int constructor and queries such as Width, Height, IsEmpty and Valid, each
  /// taking only the pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_RectI")]
  public static extern void delete_RectI(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_RectI__SWIG_1")]
  public static extern global::System.IntPtr new_RectI__SWIG_1(int jarg1, int jarg2, int jarg3, int jarg4);

  /// <summary>
  /// Contains__SWIG_1 and Intersect__SWIG_1 pass plain ints by value, two for Contains and four for
  /// Intersect.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectI_Contains__SWIG_1")]
  public static extern bool RectI_Contains__SWIG_1(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectI_Height")]
  public static extern int RectI_Height(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectI_Intersect__SWIG_1")]
  public static extern void RectI_Intersect__SWIG_1(global::System.IntPtr jarg1, int jarg2, int jarg3, int jarg4, int jarg5);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectI_IsEmpty")]
  public static extern bool RectI_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// Normalize and Offset return nothing, so any effect lands on the native object itself.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectI_Normalize")]
  public static extern void RectI_Normalize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectI_Offset")]
  public static extern void RectI_Offset(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectI_Valid")]
  public static extern bool RectI_Valid(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RectI_Width")]
  public static extern int RectI_Width(global::System.IntPtr jarg1);

  /// <summary>
  /// Each new_ import returns a native pointer. The wrapper that receives it decides, through
  /// swigCMemOwn, whether its Dispose frees that pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_AsyncReaderCallback")]
  public static extern global::System.IntPtr new_AsyncReaderCallback();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FileReaderCallback")]
  public static extern global::System.IntPtr new_FileReaderCallback();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FileStreamCallback")]
  public static extern global::System.IntPtr new_FileStreamCallback();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FileWriterCallback")]
  public static extern global::System.IntPtr new_FileWriterCallback();

  /// <summary>
  /// _0 takes no arguments and _1 takes one existing native pointer; FloatArray, Int32Array,
  /// PointFArray and RectFArray all share this pattern.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FloatArray__SWIG_0")]
  public static extern global::System.IntPtr new_FloatArray__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FloatArray__SWIG_1")]
  public static extern global::System.IntPtr new_FloatArray__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Int32Array__SWIG_0")]
  public static extern global::System.IntPtr new_Int32Array__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Int32Array__SWIG_1")]
  public static extern global::System.IntPtr new_Int32Array__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// new_Matrix2D__SWIG_1 takes six floats, the same count as the a to f accessors and Set__SWIG_0.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Matrix2D__SWIG_0")]
  public static extern global::System.IntPtr new_Matrix2D__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Matrix2D__SWIG_1")]
  public static extern global::System.IntPtr new_Matrix2D__SWIG_1(float jarg1, float jarg2, float jarg3, float jarg4, float jarg5, float jarg6);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PauseCallback")]
  public static extern global::System.IntPtr new_PauseCallback();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PointFArray__SWIG_0")]
  public static extern global::System.IntPtr new_PointFArray__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PointFArray__SWIG_1")]
  public static extern global::System.IntPtr new_PointFArray__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// PointF and Point each have three constructors: no arguments, two coordinates, or another
  /// native pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PointF__SWIG_0")]
  public static extern global::System.IntPtr new_PointF__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PointF__SWIG_1")]
  public static extern global::System.IntPtr new_PointF__SWIG_1(float jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PointF__SWIG_2")]
  public static extern global::System.IntPtr new_PointF__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Point__SWIG_0")]
  public static extern global::System.IntPtr new_Point__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Point__SWIG_1")]
  public static extern global::System.IntPtr new_Point__SWIG_1(int jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Point__SWIG_2")]
  public static extern global::System.IntPtr new_Point__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_RectF__SWIG_0")]
  public static extern global::System.IntPtr new_RectF__SWIG_0();

  /// <summary>
  /// The _1 constructor of RectF takes four floats by value, matching its four getters in count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_RectF__SWIG_1")]
  public static extern global::System.IntPtr new_RectF__SWIG_1(float jarg1, float jarg2, float jarg3, float jarg4);

}

}
