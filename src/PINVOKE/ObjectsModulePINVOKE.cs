/*
 * Declares the native entry points that the PDF object wrappers call for arrays, dictionaries,
 * name and number trees, generic objects and streams. It also carries its own copy of the error
 * bridge: native failures call back into managed code, which parks a per-thread exception in this
 * class's SWIGPendingException. Helper, slot and counter are separate from LayerModulePINVOKE's,
 * so an exception parked by this module's callbacks shows up only through this module's Pending
 * and Retrieve. Numbers and bools pass by value, text as UTF-16 pointers, and objects, rectangles,
 * matrices and dates as IntPtr handles.
 */
namespace evviria.pdf.objects {

using System;
using System.Runtime.InteropServices;
class ObjectsModulePINVOKE {
  /// <summary>
  /// This is the same callback set as the layer module, registered through this module's own
  /// exports with its own delegate instances.
  /// </summary>
  protected class SWIGExceptionHelper {

    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// A delegate created inline in the registration call could be collected right after it, while
    /// native code still holds its function pointer. Static fields tie the delegates' lifetime to
    /// the type instead.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionCallbacks_ObjectsModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_ObjectsModule(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate outOfMemoryDelegate);

    /// <summary>
    /// As in the layer module, the managed name puts "Argument" after "Callbacks" while the export
    /// puts it before; only the EntryPoint string matters for binding.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_ObjectsModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_ObjectsModule(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Chaining the earlier pending exception as InnerException empties this thread's slot first,
    /// so Set never finds the slot occupied.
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
    /// Of the three argument exceptions, only ArgumentException has a constructor taking message,
    /// paramName and inner together, so it chains the earlier exception like the message-only cases
    /// do.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Here the earlier exception is kept only as text. For example, message "index" for paramName
    /// "key", with an earlier "no memory" pending, becomes an ArgumentNullException for "key" whose
    /// message is "index Inner Exception: no memory".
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
    /// If either registration export cannot be bound, this initializer throws.
    /// ObjectsModulePINVOKE's own type initialization then fails, and every later use of the class
    /// throws TypeInitializationException.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_ObjectsModule(
                                applicationDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                outOfMemoryDelegate);

      SWIGRegisterExceptionCallbacksArgument_ObjectsModule(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// This initializer is what triggers the registration; it runs as part of ObjectsModulePINVOKE's
  /// type initialization.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  public class SWIGPendingException {
    /// <summary>
    /// Each thread sees its own slot. The null initializer runs only on the thread that initializes
    /// the type, and other threads start from the same default null.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// Counts full slots across all threads. Only its increments and decrements take
    /// exceptionsLock.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// Reports this thread's state only. A count of 1 held by another thread still gives false here
    /// while this thread's slot is null.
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
    /// A second exception on a thread whose slot is still full is never stored. Instead the call
    /// throws an ApplicationException whose message starts with "FATAL" and includes the earlier
    /// exception's text, with the new exception as InnerException.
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
    /// A hand-off in one step: the exception is returned and the slot emptied, so the same
    /// exception is never returned twice. With nothing pending it returns null.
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
    /// This runs before any static member is used, so exceptionsLock is never null when Set or
    /// Retrieve lock on it.
    /// </summary>
    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }

  /// <summary>
  /// Being explicit, this empty static constructor makes static field initialization happen just
  /// before the first use of any member, so callbacks are registered before the first native call.
  /// </summary>
  static ObjectsModulePINVOKE() {
  }

  /// <summary>
  /// The PDFArray Add* exports differ only in the value kind they take. Scalars and text pass by
  /// value, while dates, matrices and rects pass as handles to native values the caller supplies.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_AddBoolean")]
  public static extern void PDFArray_AddBoolean(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_AddDateTime")]
  public static extern void PDFArray_AddDateTime(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_AddElement")]
  public static extern void PDFArray_AddElement(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_AddFloat")]
  public static extern void PDFArray_AddFloat(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_AddInteger")]
  public static extern void PDFArray_AddInteger(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_AddMatrix")]
  public static extern void PDFArray_AddMatrix(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_AddName")]
  public static extern void PDFArray_AddName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_AddRect")]
  public static extern void PDFArray_AddRect(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_AddString")]
  public static extern void PDFArray_AddString(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Create takes nothing, while CreateFromMatrix and CreateFromRect take a handle to the source
  /// value; all three return a handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_Create")]
  public static extern global::System.IntPtr PDFArray_Create();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_CreateFromMatrix")]
  public static extern global::System.IntPtr PDFArray_CreateFromMatrix(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_CreateFromRect")]
  public static extern global::System.IntPtr PDFArray_CreateFromRect(global::System.IntPtr jarg1);

  /// <summary>
  /// Array indexes and the element count are int here. A negative index reaches native code
  /// unchanged, and nothing on this side checks it against the count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_GetElement")]
  public static extern global::System.IntPtr PDFArray_GetElement(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_GetElementCount")]
  public static extern int PDFArray_GetElementCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_InsertAt")]
  public static extern void PDFArray_InsertAt(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_RemoveAt")]
  public static extern void PDFArray_RemoveAt(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFArray_SetAt")]
  public static extern void PDFArray_SetAt(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_Create")]
  public static extern global::System.IntPtr PDFDictionary_Create();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_GetElement")]
  public static extern global::System.IntPtr PDFDictionary_GetElement(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The key text is copied into a managed string and its native buffer released with
  /// CoTaskMemFree, the default rule for a returned LPWStr. A null pointer comes back as a null
  /// string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_GetKey")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string PDFDictionary_GetKey(global::System.IntPtr jarg1, long jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_GetValue")]
  public static extern global::System.IntPtr PDFDictionary_GetValue(global::System.IntPtr jarg1, long jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_HasKey")]
  public static extern bool PDFDictionary_HasKey(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Dictionary iteration runs on a 64-bit position of the same type GetKey and GetValue take, so
  /// keep it as long. Narrowing it to int would cut off the upper bits of any position above
  /// 2147483647.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_MoveNext")]
  public static extern long PDFDictionary_MoveNext(global::System.IntPtr jarg1, long jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_RemoveAt")]
  public static extern void PDFDictionary_RemoveAt(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// SetAt takes a handle to any object. The typed SetAt* exports take the value directly, or as a
  /// handle for dates, matrices and rects.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_SetAt")]
  public static extern void PDFDictionary_SetAt(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_SetAtBoolean")]
  public static extern void PDFDictionary_SetAtBoolean(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, bool jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_SetAtDateTime")]
  public static extern void PDFDictionary_SetAtDateTime(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_SetAtFloat")]
  public static extern void PDFDictionary_SetAtFloat(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, float jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_SetAtInteger")]
  public static extern void PDFDictionary_SetAtInteger(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_SetAtMatrix")]
  public static extern void PDFDictionary_SetAtMatrix(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_SetAtName")]
  public static extern void PDFDictionary_SetAtName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_SetAtRect")]
  public static extern void PDFDictionary_SetAtRect(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// Unlike the other setters, this one takes two handles after the key.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_SetAtReference")]
  public static extern void PDFDictionary_SetAtReference(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3, global::System.IntPtr jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFDictionary_SetAtString")]
  public static extern void PDFDictionary_SetAtString(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  /// <summary>
  /// Name-tree changes report their result as a 4-byte BOOL, like every bool in this class.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNameTree_Add")]
  public static extern bool PDFNameTree_Add(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// Name-tree positions and count are int, while lookups by name take UTF-16 text valid only
  /// during the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNameTree_GetCount")]
  public static extern int PDFNameTree_GetCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNameTree_GetName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string PDFNameTree_GetName(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNameTree_GetObj")]
  public static extern global::System.IntPtr PDFNameTree_GetObj(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The tree type comes back as a plain int, with no range check on this side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNameTree_GetType")]
  public static extern int PDFNameTree_GetType(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNameTree_HasName")]
  public static extern bool PDFNameTree_HasName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNameTree_IsEmpty")]
  public static extern bool PDFNameTree_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNameTree_RemoveAllObjs")]
  public static extern bool PDFNameTree_RemoveAllObjs(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNameTree_RemoveObj")]
  public static extern bool PDFNameTree_RemoveObj(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNameTree_Rename")]
  public static extern bool PDFNameTree_Rename(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNameTree_SetObj")]
  public static extern bool PDFNameTree_SetObj(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// Number trees are keyed by int, where name trees use text.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNumberTree_GetObj")]
  public static extern global::System.IntPtr PDFNumberTree_GetObj(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNumberTree_GetType")]
  public static extern int PDFNumberTree_GetType(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNumberTree_HasNumber")]
  public static extern bool PDFNumberTree_HasNumber(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNumberTree_IsEmpty")]
  public static extern bool PDFNumberTree_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNumberTree_RemoveAllObjs")]
  public static extern bool PDFNumberTree_RemoveAllObjs(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNumberTree_RemoveObj")]
  public static extern bool PDFNumberTree_RemoveObj(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFNumberTree_SetObj")]
  public static extern bool PDFNumberTree_SetObj(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// Each CreateFrom* export takes a plain value, or a handle for dates, and returns a handle.
  /// Whoever wraps that handle decides its ownership.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_CloneObject")]
  public static extern global::System.IntPtr PDFObject_CloneObject(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_CreateFromBoolean")]
  public static extern global::System.IntPtr PDFObject_CreateFromBoolean(bool jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_CreateFromDateTime")]
  public static extern global::System.IntPtr PDFObject_CreateFromDateTime(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_CreateFromFloat")]
  public static extern global::System.IntPtr PDFObject_CreateFromFloat(float jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_CreateFromInteger")]
  public static extern global::System.IntPtr PDFObject_CreateFromInteger(int jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_CreateFromName")]
  public static extern global::System.IntPtr PDFObject_CreateFromName([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_CreateFromString")]
  public static extern global::System.IntPtr PDFObject_CreateFromString([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1);

  /// <summary>
  /// A reference is built from a handle and an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_CreateReference")]
  public static extern global::System.IntPtr PDFObject_CreateReference(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The Get* exports return either a plain value (bool, float, int, string) or a handle for
  /// composite kinds such as array, dict, stream, matrix, rect and date.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_GetArray")]
  public static extern global::System.IntPtr PDFObject_GetArray(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_GetBoolean")]
  public static extern bool PDFObject_GetBoolean(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_GetDateTime")]
  public static extern global::System.IntPtr PDFObject_GetDateTime(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_GetDict")]
  public static extern global::System.IntPtr PDFObject_GetDict(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_GetDirectObject")]
  public static extern global::System.IntPtr PDFObject_GetDirectObject(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_GetFloat")]
  public static extern float PDFObject_GetFloat(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_GetInteger")]
  public static extern int PDFObject_GetInteger(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_GetMatrix")]
  public static extern global::System.IntPtr PDFObject_GetMatrix(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_GetName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string PDFObject_GetName(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_GetObjNum")]
  public static extern int PDFObject_GetObjNum(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_GetRect")]
  public static extern global::System.IntPtr PDFObject_GetRect(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_GetStream")]
  public static extern global::System.IntPtr PDFObject_GetStream(global::System.IntPtr jarg1);

  /// <summary>
  /// GetString and GetWideString are both declared to return LPWStr, so both arrive here as UTF-16
  /// text. Any difference between them lies in native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_GetString")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string PDFObject_GetString(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_GetType")]
  public static extern int PDFObject_GetType(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_GetWideString")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string PDFObject_GetWideString(global::System.IntPtr jarg1);

  /// <summary>
  /// A separate export from delete_PDFObject; the Dispose methods call delete_PDFObject, not this.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFObject_Release")]
  public static extern void PDFObject_Release(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFStream_Create")]
  public static extern global::System.IntPtr PDFStream_Create(global::System.IntPtr jarg1);

  /// <summary>
  /// The result is a handle whose meaning is left to the wrapper that receives it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFStream_ExportData")]
  public static extern global::System.IntPtr PDFStream_ExportData(global::System.IntPtr jarg1, bool jarg2);

  /// <summary>
  /// A byte[] is pinned and passed as a pointer to its first element, so native writes land
  /// directly in the managed array. The array must be at least as long as whatever count native
  /// code writes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFStream_GetData")]
  public static extern bool PDFStream_GetData(global::System.IntPtr jarg1, bool jarg2, uint jarg3, byte[] jarg4);

  /// <summary>
  /// GetDataSize returns an int while GetData's count parameter is a uint. Passing one to the other
  /// needs a cast, and an unchecked cast of -1 gives 4294967295.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFStream_GetDataSize")]
  public static extern int PDFStream_GetDataSize(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFStream_GetDictionary")]
  public static extern global::System.IntPtr PDFStream_GetDictionary(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFStream_GetStreamFilter")]
  public static extern int PDFStream_GetStreamFilter(global::System.IntPtr jarg1);

  /// <summary>
  /// ImportData and SetData take a raw data pointer plus a length (int in one, uint in the other).
  /// The pointer passes with no marshaling, so the memory behind it must stay valid, for example
  /// pinned, for the whole call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFStream_ImportData")]
  public static extern void PDFStream_ImportData(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PDFStream_SetData")]
  public static extern void PDFStream_SetData(global::System.IntPtr jarg1, global::System.IntPtr jarg2, uint jarg3);

  /// <summary>
  /// These are the delete_ exports the Dispose methods call. There is none for streams, which are
  /// freed through delete_PDFObject.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PDFArray")]
  public static extern void delete_PDFArray(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PDFDictionary")]
  public static extern void delete_PDFDictionary(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PDFNameTree")]
  public static extern void delete_PDFNameTree(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PDFNumberTree")]
  public static extern void delete_PDFNumberTree(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PDFObject")]
  public static extern void delete_PDFObject(global::System.IntPtr jarg1);

  /// <summary>
  /// Name and number trees each have three constructor overloads: a handle plus an int, no
  /// arguments, or a single handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PDFNameTree__SWIG_0")]
  public static extern global::System.IntPtr new_PDFNameTree__SWIG_0(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PDFNameTree__SWIG_1")]
  public static extern global::System.IntPtr new_PDFNameTree__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PDFNameTree__SWIG_2")]
  public static extern global::System.IntPtr new_PDFNameTree__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PDFNumberTree__SWIG_0")]
  public static extern global::System.IntPtr new_PDFNumberTree__SWIG_0(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PDFNumberTree__SWIG_1")]
  public static extern global::System.IntPtr new_PDFNumberTree__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_PDFNumberTree__SWIG_2")]
  public static extern global::System.IntPtr new_PDFNumberTree__SWIG_2(global::System.IntPtr jarg1);

}

}
