/*
 * Declares the native evviria entry points that the layer wrappers call, and carries native errors
 * back into .NET exceptions. A native failure invokes one of the registered callbacks. That
 * callback builds a managed exception and parks it for the current thread in SWIGPendingException,
 * where managed code reads it through Pending and Retrieve. Registration happens during this
 * class's type initialization, which runs before the first call through any of its members.
 * Handles cross the boundary as IntPtr, text as UTF-16 pointers, and indexes as int or uint.
 */
namespace evviria.pdf.layer {

using System;
using System.Runtime.InteropServices;
class LayerModulePINVOKE {
  /// <summary>
  /// Holds the managed callbacks that native code invokes to report errors, one per exception kind;
  /// its static constructor hands them to the library.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// These are the two callback shapes: a message alone, or a message plus the name of the
    /// offending parameter.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// The delegates live in static fields so they stay reachable for the life of the type. Native
    /// code holds only raw function pointers to them, and a collected delegate would leave those
    /// pointers dangling.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// The delegates are matched to the native function by position, so their order here must
    /// follow that function's parameter order.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionCallbacks_LayerModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_LayerModule(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate outOfMemoryDelegate);

    /// <summary>
    /// The managed name differs from the export name. Binding goes by the EntryPoint string alone,
    /// so that string must keep matching the native export even if the method is renamed.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_LayerModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_LayerModule(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Any exception already pending on this thread is taken out first and chained as
    /// InnerException. Two native errors raised before managed code checks therefore end up nested,
    /// the older inside the newer, instead of tripping the check in Set.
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
    /// ArgumentNullException has no constructor that takes paramName, message and an inner
    /// exception together. An earlier pending exception therefore survives only as text: "bad
    /// value" with an earlier "read failed" becomes "bad value Inner Exception: read failed".
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // These constructors take paramName first and message second, the reverse of the
      // ArgumentException call above.
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, when the swigExceptionHelper field initializer creates the first instance. Both
    /// registrations complete before any other member of LayerModulePINVOKE can be used, so native
    /// errors always have a callback to land in.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_LayerModule(
                                applicationDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                outOfMemoryDelegate);

      SWIGRegisterExceptionCallbacksArgument_LayerModule(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating an instance here is what forces SWIGExceptionHelper's static constructor to run
  /// during LayerModulePINVOKE's own type initialization.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Each thread gets a slot for one exception raised by native code and not yet thrown in managed
  /// code.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an error from one thread's native call is
    /// seen only on that thread. The null initializer runs only on the thread that initializes the
    /// type, and other threads start from the default null, which is the same value.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// This count is shared by all threads and tracks how many slots are full. Pending and Retrieve
    /// test it first, so they skip the thread-static read when nothing is pending anywhere.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Only guards changes to numExceptionsPending; the static constructor creates it before Set or
    /// Retrieve can lock on it.
    /// </summary>
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// True only when the shared count is above zero and this thread's own slot is set. For
    /// example, if thread A sets an exception, the count is 1, but Pending on thread B is still
    /// false.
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
    /// Only one exception may wait per thread. If the slot is already full, the new exception is
    /// not stored; an ApplicationException is thrown at once, with the old one's text and the new
    /// one as InnerException.
    /// </summary>
    public static void Set(global::System.Exception e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      // The slot is thread-local and needs no lock; only the shared counter is updated under
      // exceptionsLock.
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Takes this thread's exception and empties the slot, so a second call returns null, as does a
    /// call with nothing pending. After Set(e) the count is 1; Retrieve returns e and the count
    /// drops back to 0.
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
  /// An explicit static constructor, even an empty one, stops the runtime from choosing when static
  /// field initializers run. swigExceptionHelper is then initialized just before the first use of
  /// any member, which registers the error callbacks before the first native call.
  /// </summary>
  static LayerModulePINVOKE() {
  }

  /// <summary>
  /// A bool with no MarshalAs crosses as a 4-byte Win32 BOOL, where any nonzero value reads as
  /// true. This holds for every bool parameter and return in this class.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerContext_CopyStates")]
  public static extern bool LayerContext_CopyStates(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The declaration says nothing about ownership; whoever wraps the returned IntPtr decides
  /// whether it must be freed, and IntPtr.Zero comes back unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerContext_GetDocument")]
  public static extern global::System.IntPtr LayerContext_GetDocument(global::System.IntPtr jarg1);

  /// <summary>
  /// Enum-like values such as the usage type come back as a plain int, with no range check on this
  /// side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerContext_GetUsageType")]
  public static extern int LayerContext_GetUsageType(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerContext_IsEmpty")]
  public static extern bool LayerContext_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerContext_IsVisible")]
  public static extern bool LayerContext_IsVisible(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerContext_MergeStates")]
  public static extern bool LayerContext_MergeStates(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerContext_Reset")]
  public static extern bool LayerContext_Reset(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerContext_SetVisible")]
  public static extern bool LayerContext_SetVisible(global::System.IntPtr jarg1, global::System.IntPtr jarg2, bool jarg3);

  /// <summary>
  /// Positions in LayerNodeArray are uint, unlike the int indexes of LayerNode. A negative managed
  /// index therefore has to be converted before it gets here, and an unchecked cast of -1 arrives
  /// as 4294967295.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNodeArray_Add")]
  public static extern void LayerNodeArray_Add(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNodeArray_GetAt")]
  public static extern global::System.IntPtr LayerNodeArray_GetAt(global::System.IntPtr jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNodeArray_GetSize")]
  public static extern uint LayerNodeArray_GetSize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNodeArray_InsertAt")]
  public static extern void LayerNodeArray_InsertAt(global::System.IntPtr jarg1, uint jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNodeArray_RemoveAll")]
  public static extern void LayerNodeArray_RemoveAll(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNodeArray_RemoveAt")]
  public static extern void LayerNodeArray_RemoveAt(global::System.IntPtr jarg1, uint jarg2);

  /// <summary>
  /// The name goes over as a null-terminated UTF-16 pointer that is valid only for the duration of
  /// the call, so native code must copy the text if it keeps it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_AddChild")]
  public static extern global::System.IntPtr LayerNode_AddChild(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, bool jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_AddGraphicsObject")]
  public static extern bool LayerNode_AddGraphicsObject(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_GetChild")]
  public static extern global::System.IntPtr LayerNode_GetChild(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_GetChildrenCount")]
  public static extern int LayerNode_GetChildrenCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_GetExportUsage")]
  public static extern int LayerNode_GetExportUsage(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_GetGraphicsObjects")]
  public static extern global::System.IntPtr LayerNode_GetGraphicsObjects(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// For a returned LPWStr, the marshaler copies the text into a managed string and then frees the
  /// native buffer with CoTaskMemFree. The native side must therefore hand over memory that
  /// CoTaskMemFree can release, not a pointer into an object it still uses.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_GetName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string LayerNode_GetName(global::System.IntPtr jarg1);

  /// <summary>
  /// Print and zoom usage travel as handles to data objects, while export and view usage travel as
  /// plain int values.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_GetPrintUsage")]
  public static extern global::System.IntPtr LayerNode_GetPrintUsage(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_GetViewUsage")]
  public static extern int LayerNode_GetViewUsage(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_GetZoomUsage")]
  public static extern global::System.IntPtr LayerNode_GetZoomUsage(global::System.IntPtr jarg1);

  /// <summary>
  /// The intent text is marshaled the same way as the name in LayerNode_AddChild: UTF-16, valid
  /// only during the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_HasIntent")]
  public static extern bool LayerNode_HasIntent(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_HasLayer")]
  public static extern bool LayerNode_HasLayer(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_IsEmpty")]
  public static extern bool LayerNode_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_IsInPage")]
  public static extern bool LayerNode_IsInPage(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_IsLocked")]
  public static extern bool LayerNode_IsLocked(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_MoveTo")]
  public static extern bool LayerNode_MoveTo(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_RemoveChild")]
  public static extern bool LayerNode_RemoveChild(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_RemoveGraphicsObject")]
  public static extern bool LayerNode_RemoveGraphicsObject(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_RemoveUsage")]
  public static extern bool LayerNode_RemoveUsage(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_SetDefaultVisible")]
  public static extern bool LayerNode_SetDefaultVisible(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_SetExportUsage")]
  public static extern bool LayerNode_SetExportUsage(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_SetName")]
  public static extern bool LayerNode_SetName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_SetPrintUsage")]
  public static extern bool LayerNode_SetPrintUsage(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_SetViewUsage")]
  public static extern bool LayerNode_SetViewUsage(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerNode_SetZoomUsage")]
  public static extern bool LayerNode_SetZoomUsage(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// LayerPrintData and LayerZoomData expose each field through its own _get and _set export, plus
  /// a Set export that takes both values in one call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerPrintData_Set")]
  public static extern void LayerPrintData_Set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerPrintData_print_state_get")]
  public static extern int LayerPrintData_print_state_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerPrintData_print_state_set")]
  public static extern void LayerPrintData_print_state_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerPrintData_subtype_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string LayerPrintData_subtype_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerPrintData_subtype_set")]
  public static extern void LayerPrintData_subtype_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerTree_GetDict")]
  public static extern global::System.IntPtr LayerTree_GetDict(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerTree_GetOCGs")]
  public static extern global::System.IntPtr LayerTree_GetOCGs(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerTree_GetRootNode")]
  public static extern global::System.IntPtr LayerTree_GetRootNode(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerTree_IsEmpty")]
  public static extern bool LayerTree_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// The base state goes over as a plain int; nothing on this side limits which values are
  /// accepted.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerTree_SetBaseState")]
  public static extern bool LayerTree_SetBaseState(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerZoomData_Set")]
  public static extern void LayerZoomData_Set(global::System.IntPtr jarg1, float jarg2, float jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerZoomData_max_factor_get")]
  public static extern float LayerZoomData_max_factor_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerZoomData_max_factor_set")]
  public static extern void LayerZoomData_max_factor_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerZoomData_min_factor_get")]
  public static extern float LayerZoomData_min_factor_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LayerZoomData_min_factor_set")]
  public static extern void LayerZoomData_min_factor_set(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// The Dispose methods call these only for wrappers that own their native object. Freeing the
  /// same pointer twice is prevented there by zeroing swigCPtr, not by anything in these
  /// declarations.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_LayerContext")]
  public static extern void delete_LayerContext(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_LayerNode")]
  public static extern void delete_LayerNode(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_LayerNodeArray")]
  public static extern void delete_LayerNodeArray(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_LayerPrintData")]
  public static extern void delete_LayerPrintData(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_LayerTree")]
  public static extern void delete_LayerTree(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_LayerZoomData")]
  public static extern void delete_LayerZoomData(global::System.IntPtr jarg1);

  /// <summary>
  /// Constructor overloads of one native type are told apart by the __SWIG_n suffix on the export
  /// name. The managed side picks one by its argument list.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_LayerContext__SWIG_0")]
  public static extern global::System.IntPtr new_LayerContext__SWIG_0(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_LayerContext__SWIG_1")]
  public static extern global::System.IntPtr new_LayerContext__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_LayerNode")]
  public static extern global::System.IntPtr new_LayerNode(global::System.IntPtr jarg1);

  /// <summary>
  /// new_LayerNodeArray__SWIG_0 takes no arguments, while __SWIG_1 takes a handle to an existing
  /// native object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_LayerNodeArray__SWIG_0")]
  public static extern global::System.IntPtr new_LayerNodeArray__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_LayerNodeArray__SWIG_1")]
  public static extern global::System.IntPtr new_LayerNodeArray__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_LayerPrintData__SWIG_0")]
  public static extern global::System.IntPtr new_LayerPrintData__SWIG_0([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_LayerPrintData__SWIG_1")]
  public static extern global::System.IntPtr new_LayerPrintData__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_LayerPrintData__SWIG_2")]
  public static extern global::System.IntPtr new_LayerPrintData__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_LayerTree__SWIG_0")]
  public static extern global::System.IntPtr new_LayerTree__SWIG_0(global::System.IntPtr jarg1);

  /// <summary>
  /// The zoom data constructors take no arguments, two floats, or a handle, in that suffix order.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_LayerZoomData__SWIG_0")]
  public static extern global::System.IntPtr new_LayerZoomData__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_LayerZoomData__SWIG_1")]
  public static extern global::System.IntPtr new_LayerZoomData__SWIG_1(float jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_LayerZoomData__SWIG_2")]
  public static extern global::System.IntPtr new_LayerZoomData__SWIG_2(global::System.IntPtr jarg1);

}

}
