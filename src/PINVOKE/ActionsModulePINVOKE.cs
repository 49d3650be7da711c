/*
 * Declares the native entry points of the evviria library that the PDF action wrappers call, and
 * carries native errors back as .NET exceptions. Calls pass raw IntPtr handles, ints, uints,
 * floats, bools and UTF-16 strings; for the Get, Set and delete calls, jarg1 is the native object
 * being acted on. On first use of ActionsModulePINVOKE, its static field creates
 * SWIGExceptionHelper, whose static constructor hands seven managed callbacks to the library. When
 * native code reports an error through one of them, the callback stores a .NET exception in the
 * per-thread SWIGPendingException slot, where a later Retrieve picks it up and clears it.
 */
namespace evviria.pdf.actions {

using System;
using System.Runtime.InteropServices;
class ActionsModulePINVOKE {
  /// <summary>
  /// Instantiated by swigExceptionHelper below. Creating that instance triggers the static
  /// constructor here, which does the actual work of registering the callbacks with the library.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// These are the two callback shapes the library invokes: a message only, or, for argument
    /// errors, a message plus a second string naming the parameter.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// The delegates live in static fields so they stay reachable for the life of the process.
    /// Native code keeps only function pointers to them, and if the garbage collector reclaimed a
    /// delegate, those pointers would dangle.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// The library sees these delegates only by position: application, invalid operation, I/O, out
    /// of memory. Swapping two arguments would, for example, turn native I/O errors into
    /// OutOfMemoryException.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionCallbacks_ActionsModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_ActionsModule(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate outOfMemoryDelegate);

    /// <summary>
    /// The managed name SWIGRegisterExceptionCallbacksArgument_ActionsModule differs from the
    /// export SWIGRegisterExceptionArgumentCallbacks_ActionsModule. Binding goes by EntryPoint, so
    /// renaming the C# method changes nothing native, while editing the EntryPoint string changes
    /// which export is looked up.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_ActionsModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_ActionsModule(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each of these callbacks first calls Retrieve, which clears this thread's slot, and passes
    /// the result as InnerException. This keeps Set from hitting its already-pending check and
    /// keeps the earlier native error reachable. Example: with an IOException already pending, this
    /// callback yields an ApplicationException whose InnerException is that IOException.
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
    /// ArgumentException has a constructor taking message, parameter name and inner exception, so
    /// here the chain is kept as a real InnerException.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException has no constructor that combines a parameter name with an inner
    /// exception, so an earlier pending error survives only as text. Example: message "value is
    /// null" plus a pending error whose Message is "read failed" becomes "value is null Inner
    /// Exception: read failed". The constructor takes paramName first, the reverse of this
    /// callback's parameter order.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// ArgumentOutOfRangeException gets the same text folding, since its (paramName, message)
    /// constructor also takes no inner exception. The Retrieve still runs first, so the slot is
    /// empty when Set is called.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, the first time SWIGExceptionHelper is used, and registers all seven delegates in
    /// two calls. Until it has run, the library has no managed callback through which to report an
    /// error.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_ActionsModule(
                                applicationDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                outOfMemoryDelegate);

      SWIGRegisterExceptionCallbacksArgument_ActionsModule(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating this instance during ActionsModulePINVOKE's type initialization forces
  /// SWIGExceptionHelper's static constructor to run. That puts the callbacks in place before the
  /// first DllImport below is invoked.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds the exception a native callback produced until managed code collects it with Retrieve.
  /// Set refuses to overwrite an exception that was never collected.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an error raised during one thread's native
    /// call cannot surface on another thread. The null initializer runs only on the thread that
    /// initializes the type; on other threads the slot starts at its default, which is also null.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// Shared across threads and changed only under exceptionsLock. It lets Pending and Retrieve
    /// skip the thread-static read when no thread has an error waiting. Example: thread A sets an
    /// error, so the count goes from 0 to 1. Thread B then calls Retrieve, sees a count of 1 but
    /// its own slot empty, gets null, and the count stays 1.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Assigned in the static constructor below. Static field initializers run before the static
    /// constructor body, so the lock object exists before any Set or Retrieve can lock on it.
    /// </summary>
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// True only when the shared count is positive and this thread's own slot is filled. The
    /// counter test comes first because it is the cheaper check.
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
    /// Two Set calls on one thread without a Retrieve between them mean the first error was never
    /// thrown. Rather than lose it silently, Set throws an ApplicationException that names the
    /// stale exception and carries the new one as inner. The slot and the count are left as they
    /// were.
    /// </summary>
    public static void Set(global::System.Exception e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      // Only the shared counter needs the lock; the slot belongs to this thread alone.
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns and clears this thread's pending exception, or null when there is none. The count
    /// drops only when an exception was actually taken, so each successful Set is matched by at
    /// most one decrement.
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
    /// Creates the single lock object that every Set and Retrieve, on any thread, locks on.
    /// </summary>
    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }

  /// <summary>
  /// An explicit static constructor, even an empty one, makes the runtime run the static field
  /// initializers, including swigExceptionHelper, exactly when this class is first used. Because
  /// calling any of the static extern methods counts as such a use, the exception callbacks are
  /// registered before the first native entry point runs.
  /// </summary>
  static ActionsModulePINVOKE() {
  }

  /// <summary>
  /// Passes a managed delegate to the native callback object at jarg1 so native code can call into
  /// .NET. The delegate must stay reachable for as long as the native object may invoke it, for the
  /// same reason as the exception delegates above.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ActionCallback_director_connect")]
  public static extern void ActionCallback_director_connect(global::System.IntPtr jarg1, ActionCallback.SwigDelegateActionCallback_0 jarg2);

  /// <summary>
  /// Like every IntPtr-returning import in this class, this returns a raw native pointer rather
  /// than a managed object. Wrapping it and deciding who owns it is left to the caller.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Action_Create")]
  public static extern global::System.IntPtr Action_Create(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Action_GetDict")]
  public static extern global::System.IntPtr Action_GetDict(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Action_GetDocument")]
  public static extern global::System.IntPtr Action_GetDocument(global::System.IntPtr jarg1);

  /// <summary>
  /// Sub-actions are addressed by a signed int index, the same type Action_GetSubActionCount
  /// returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Action_GetSubAction")]
  public static extern global::System.IntPtr Action_GetSubAction(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Action_GetSubActionCount")]
  public static extern int Action_GetSubActionCount(global::System.IntPtr jarg1);

  /// <summary>
  /// The action type comes back as a bare int; no enum type is attached at this layer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Action_GetType")]
  public static extern int Action_GetType(global::System.IntPtr jarg1);

  /// <summary>
  /// The argument order is object, then index, then sub-action pointer.
  /// RenditionAction_InsertRendition further down puts the pointer before the int, so calls to the
  /// two cannot be copied from one another.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Action_InsertSubAction")]
  public static extern void Action_InsertSubAction(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// With no MarshalAs attribute, a bool is marshalled as a 4-byte Win32 BOOL, so any nonzero
  /// native value reads as true. Every bool result and parameter in this class uses that default.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Action_IsEmpty")]
  public static extern bool Action_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Action_RemoveAllSubActions")]
  public static extern void Action_RemoveAllSubActions(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Action_RemoveSubAction")]
  public static extern void Action_RemoveSubAction(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Action_SetSubAction")]
  public static extern void Action_SetSubAction(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AdditionalAction_DoJSAction")]
  public static extern bool AdditionalAction_DoJSAction(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AdditionalAction_GetAction")]
  public static extern global::System.IntPtr AdditionalAction_GetAction(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AdditionalAction_GetDict")]
  public static extern global::System.IntPtr AdditionalAction_GetDict(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AdditionalAction_IsEmpty")]
  public static extern bool AdditionalAction_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// AdditionalAction_RemoveAction and AdditionalAction_RemoveAllActions return a bool, while
  /// AdditionalAction_SetAction returns nothing. Only removals give the caller a result to check.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AdditionalAction_RemoveAction")]
  public static extern bool AdditionalAction_RemoveAction(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AdditionalAction_RemoveAllActions")]
  public static extern bool AdditionalAction_RemoveAllActions(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="AdditionalAction_SetAction")]
  public static extern void AdditionalAction_SetAction(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3);

  /// <summary>
  /// The Destination_Create* imports share a leading (IntPtr, int) pair and differ only in how many
  /// floats follow: none for FitPage and FitBBox, one for the Horz and Vert variants, three for XYZ
  /// and four for FitRect. Floats are passed by position, so a wrong order still compiles but sends
  /// different values to native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_CreateFitBBox")]
  public static extern global::System.IntPtr Destination_CreateFitBBox(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_CreateFitBHorz")]
  public static extern global::System.IntPtr Destination_CreateFitBHorz(global::System.IntPtr jarg1, int jarg2, float jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_CreateFitBVert")]
  public static extern global::System.IntPtr Destination_CreateFitBVert(global::System.IntPtr jarg1, int jarg2, float jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_CreateFitHorz")]
  public static extern global::System.IntPtr Destination_CreateFitHorz(global::System.IntPtr jarg1, int jarg2, float jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_CreateFitPage")]
  public static extern global::System.IntPtr Destination_CreateFitPage(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_CreateFitRect")]
  public static extern global::System.IntPtr Destination_CreateFitRect(global::System.IntPtr jarg1, int jarg2, float jarg3, float jarg4, float jarg5, float jarg6);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_CreateFitVert")]
  public static extern global::System.IntPtr Destination_CreateFitVert(global::System.IntPtr jarg1, int jarg2, float jarg3);

  /// <summary>
  /// Unlike the other Destination factories, this one takes two pointers and no int or float
  /// values.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_CreateFromPDFArray")]
  public static extern global::System.IntPtr Destination_CreateFromPDFArray(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_CreateXYZ")]
  public static extern global::System.IntPtr Destination_CreateXYZ(global::System.IntPtr jarg1, int jarg2, float jarg3, float jarg4, float jarg5);

  /// <summary>
  /// These are float getters. Whether a left or top value is absent is asked separately through
  /// Destination_IsLeftNull and Destination_IsTopNull, not encoded in these results.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_GetBottom")]
  public static extern float Destination_GetBottom(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_GetDestArray")]
  public static extern global::System.IntPtr Destination_GetDestArray(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_GetLeft")]
  public static extern float Destination_GetLeft(global::System.IntPtr jarg1);

  /// <summary>
  /// Unlike the other Destination getters, GetPageIndex takes a second pointer besides the
  /// destination itself.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_GetPageIndex")]
  public static extern int Destination_GetPageIndex(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_GetRight")]
  public static extern float Destination_GetRight(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_GetTop")]
  public static extern float Destination_GetTop(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_GetZoomFactor")]
  public static extern float Destination_GetZoomFactor(global::System.IntPtr jarg1);

  /// <summary>
  /// Zoom mode is returned as an int, and the zoom factor separately as a float by
  /// Destination_GetZoomFactor.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_GetZoomMode")]
  public static extern int Destination_GetZoomMode(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_IsEmpty")]
  public static extern bool Destination_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_IsLeftNull")]
  public static extern bool Destination_IsLeftNull(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Destination_IsTopNull")]
  public static extern bool Destination_IsTopNull(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoAction_GetDestination")]
  public static extern global::System.IntPtr EmbeddedGotoAction_GetDestination(global::System.IntPtr jarg1);

  /// <summary>
  /// Return values marked LPWStr are read by the marshaler as null-terminated UTF-16 text and
  /// turned into a new managed string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoAction_GetDestinationName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string EmbeddedGotoAction_GetDestinationName(global::System.IntPtr jarg1);

  /// <summary>
  /// The new-window flag travels as an int, not a bool, here and in the LaunchAction and
  /// RemoteGotoAction counterparts. Values other than 0 and 1 pass through unchanged.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoAction_GetNewWindowFlag")]
  public static extern int EmbeddedGotoAction_GetNewWindowFlag(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoAction_GetRootFile")]
  public static extern global::System.IntPtr EmbeddedGotoAction_GetRootFile(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoAction_GetTarget")]
  public static extern global::System.IntPtr EmbeddedGotoAction_GetTarget(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoAction_SetDestination")]
  public static extern void EmbeddedGotoAction_SetDestination(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// String parameters marked LPWStr are passed as null-terminated UTF-16, and a null C# string is
  /// passed as a null pointer. Native code reading the text stops at an embedded null character.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoAction_SetDestinationName")]
  public static extern void EmbeddedGotoAction_SetDestinationName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoAction_SetNewWindowFlag")]
  public static extern void EmbeddedGotoAction_SetNewWindowFlag(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoAction_SetRootFile")]
  public static extern void EmbeddedGotoAction_SetRootFile(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoAction_SetTarget")]
  public static extern void EmbeddedGotoAction_SetTarget(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoTarget_GetAttachedFileName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string EmbeddedGotoTarget_GetAttachedFileName(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoTarget_GetDict")]
  public static extern global::System.IntPtr EmbeddedGotoTarget_GetDict(global::System.IntPtr jarg1);

  /// <summary>
  /// Page index and annotation index are plain ints. Nothing at this layer converts between
  /// zero-based and one-based numbering.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoTarget_GetFileAttachmentAnnotIndex")]
  public static extern int EmbeddedGotoTarget_GetFileAttachmentAnnotIndex(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoTarget_GetPageIndex")]
  public static extern int EmbeddedGotoTarget_GetPageIndex(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoTarget_GetRelationship")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string EmbeddedGotoTarget_GetRelationship(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoTarget_GetTarget")]
  public static extern global::System.IntPtr EmbeddedGotoTarget_GetTarget(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoTarget_IsEmpty")]
  public static extern bool EmbeddedGotoTarget_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoTarget_SetAttachedFileName")]
  public static extern void EmbeddedGotoTarget_SetAttachedFileName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoTarget_SetFileAttachmentAnnotIndex")]
  public static extern void EmbeddedGotoTarget_SetFileAttachmentAnnotIndex(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoTarget_SetPageIndex")]
  public static extern void EmbeddedGotoTarget_SetPageIndex(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoTarget_SetRelationship")]
  public static extern void EmbeddedGotoTarget_SetRelationship(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="EmbeddedGotoTarget_SetTarget")]
  public static extern void EmbeddedGotoTarget_SetTarget(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GotoAction_GetDestination")]
  public static extern global::System.IntPtr GotoAction_GetDestination(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GotoAction_SetDestination")]
  public static extern void GotoAction_SetDestination(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Field names cross the boundary as an opaque IntPtr rather than a string array. HideAction and
  /// ResetFormAction use the same shape for GetFieldNames and SetFieldNames.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="HideAction_GetFieldNames")]
  public static extern global::System.IntPtr HideAction_GetFieldNames(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="HideAction_GetHideState")]
  public static extern bool HideAction_GetHideState(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="HideAction_SetFieldNames")]
  public static extern void HideAction_SetFieldNames(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// This bool parameter uses the same 4-byte default as the bool results: false is sent as 0 and
  /// true as 1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="HideAction_SetHideState")]
  public static extern void HideAction_SetHideState(global::System.IntPtr jarg1, bool jarg2);

  /// <summary>
  /// Takes the object plus four strings in one call, the same count of strings that
  /// new_IdentityProperties__SWIG_1 accepts.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IdentityProperties_Set")]
  public static extern void IdentityProperties_Set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5);

  /// <summary>
  /// Each identity field has its own _get and _set export. A setter given a null string sends a
  /// null pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IdentityProperties_corporation_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string IdentityProperties_corporation_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IdentityProperties_corporation_set")]
  public static extern void IdentityProperties_corporation_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IdentityProperties_email_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string IdentityProperties_email_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IdentityProperties_email_set")]
  public static extern void IdentityProperties_email_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IdentityProperties_login_name_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string IdentityProperties_login_name_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IdentityProperties_login_name_set")]
  public static extern void IdentityProperties_login_name_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IdentityProperties_name_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string IdentityProperties_name_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="IdentityProperties_name_set")]
  public static extern void IdentityProperties_name_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// File specifications, like the other object-valued properties in this class, are exchanged as
  /// raw IntPtr handles in both directions.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ImportDataAction_GetFDFFileSpec")]
  public static extern global::System.IntPtr ImportDataAction_GetFDFFileSpec(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ImportDataAction_SetFDFFileSpec")]
  public static extern void ImportDataAction_SetFDFFileSpec(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Script text is copied across as UTF-16 in both directions. Changing the returned text has no
  /// effect on the native side until JavaScriptAction_SetScript is called.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="JavaScriptAction_GetScript")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string JavaScriptAction_GetScript(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="JavaScriptAction_SetScript")]
  public static extern void JavaScriptAction_SetScript(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LaunchAction_GetFileSpec")]
  public static extern global::System.IntPtr LaunchAction_GetFileSpec(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LaunchAction_GetNewWindowFlag")]
  public static extern int LaunchAction_GetNewWindowFlag(global::System.IntPtr jarg1);

  /// <summary>
  /// LaunchAction has four separate string getters but only one string setter among these imports,
  /// SetWinLaunchParameter, which takes four strings after the object pointer. There is no
  /// per-value setter here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LaunchAction_GetWinAppOperation")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string LaunchAction_GetWinAppOperation(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LaunchAction_GetWinAppParameter")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string LaunchAction_GetWinAppParameter(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LaunchAction_GetWinDefaultDirectory")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string LaunchAction_GetWinDefaultDirectory(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LaunchAction_GetWinFileName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string LaunchAction_GetWinFileName(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LaunchAction_SetFileSpec")]
  public static extern void LaunchAction_SetFileSpec(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LaunchAction_SetNewWindowFlag")]
  public static extern void LaunchAction_SetNewWindowFlag(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="LaunchAction_SetWinLaunchParameter")]
  public static extern void LaunchAction_SetWinLaunchParameter(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg5);

  /// <summary>
  /// MenuListArray indexes and sizes are uint. A negative C# int cast to uint wraps around, so
  /// (uint)(-1) becomes 4294967295 instead of failing on the managed side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MenuListArray_Add")]
  public static extern void MenuListArray_Add(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MenuListArray_GetAt")]
  public static extern global::System.IntPtr MenuListArray_GetAt(global::System.IntPtr jarg1, uint jarg2);

  /// <summary>
  /// GetSize returns uint, so comparing it with a signed int loop counter needs an explicit cast.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MenuListArray_GetSize")]
  public static extern uint MenuListArray_GetSize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MenuListArray_InsertAt")]
  public static extern void MenuListArray_InsertAt(global::System.IntPtr jarg1, uint jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MenuListArray_RemoveAll")]
  public static extern void MenuListArray_RemoveAll(global::System.IntPtr jarg1);

  /// <summary>
  /// RemoveAt and InsertAt take the same uint index as GetAt, so the wrap-around from casting a
  /// negative int applies to them too.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MenuListArray_RemoveAt")]
  public static extern void MenuListArray_RemoveAt(global::System.IntPtr jarg1, uint jarg2);

  /// <summary>
  /// MenuList_Set takes an int and then a string, the same argument shape as new_MenuList__SWIG_1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MenuList_Set")]
  public static extern void MenuList_Set(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MenuList_level_get")]
  public static extern int MenuList_level_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MenuList_level_set")]
  public static extern void MenuList_level_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MenuList_name_get")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string MenuList_name_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="MenuList_name_set")]
  public static extern void MenuList_name_set(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="NamedAction_GetName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string NamedAction_GetName(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="NamedAction_SetName")]
  public static extern void NamedAction_SetName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// RemoteGotoAction has the same destination, destination-name and new-window-flag calls as
  /// EmbeddedGotoAction. It adds a file specification handle and has no target or root-file
  /// accessors.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RemoteGotoAction_GetDestination")]
  public static extern global::System.IntPtr RemoteGotoAction_GetDestination(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RemoteGotoAction_GetDestinationName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string RemoteGotoAction_GetDestinationName(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RemoteGotoAction_GetFileSpec")]
  public static extern global::System.IntPtr RemoteGotoAction_GetFileSpec(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RemoteGotoAction_GetNewWindowFlag")]
  public static extern int RemoteGotoAction_GetNewWindowFlag(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RemoteGotoAction_SetDestination")]
  public static extern void RemoteGotoAction_SetDestination(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RemoteGotoAction_SetDestinationName")]
  public static extern void RemoteGotoAction_SetDestinationName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RemoteGotoAction_SetFileSpec")]
  public static extern void RemoteGotoAction_SetFileSpec(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RemoteGotoAction_SetNewWindowFlag")]
  public static extern void RemoteGotoAction_SetNewWindowFlag(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// RenditionAction_GetOperationType and RenditionAction_SetOperationType carry the operation as a
  /// plain int; no enum type is attached at this layer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RenditionAction_GetJavaScript")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string RenditionAction_GetJavaScript(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RenditionAction_GetOperationType")]
  public static extern int RenditionAction_GetOperationType(global::System.IntPtr jarg1);

  /// <summary>
  /// Renditions are fetched by int index but removed by pointer. RemoveRendition takes the
  /// rendition handle, not its position, and InsertRendition takes the handle first and the index
  /// second.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RenditionAction_GetRendition")]
  public static extern global::System.IntPtr RenditionAction_GetRendition(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RenditionAction_GetRenditionCount")]
  public static extern int RenditionAction_GetRenditionCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RenditionAction_GetScreenAnnot")]
  public static extern global::System.IntPtr RenditionAction_GetScreenAnnot(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RenditionAction_InsertRendition")]
  public static extern void RenditionAction_InsertRendition(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RenditionAction_RemoveRendition")]
  public static extern void RenditionAction_RemoveRendition(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RenditionAction_SetJavaScript")]
  public static extern void RenditionAction_SetJavaScript(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RenditionAction_SetOperationType")]
  public static extern void RenditionAction_SetOperationType(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="RenditionAction_SetScreenAnnot")]
  public static extern void RenditionAction_SetScreenAnnot(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// ResetFormAction and SubmitFormAction keep their flags as a plain int, so any bit combination
  /// is passed through as the raw value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ResetFormAction_GetFieldNames")]
  public static extern global::System.IntPtr ResetFormAction_GetFieldNames(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ResetFormAction_GetFlags")]
  public static extern int ResetFormAction_GetFlags(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ResetFormAction_SetFieldNames")]
  public static extern void ResetFormAction_SetFieldNames(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ResetFormAction_SetFlags")]
  public static extern void ResetFormAction_SetFlags(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// URLs and URIs are ordinary LPWStr strings at this layer; no System.Uri parsing happens before
  /// they reach native code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SubmitFormAction_GetURL")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string SubmitFormAction_GetURL(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SubmitFormAction_SetURL")]
  public static extern void SubmitFormAction_SetURL(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SubmitFormAction_GetFlags")]
  public static extern int SubmitFormAction_GetFlags(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SubmitFormAction_SetFlags")]
  public static extern void SubmitFormAction_SetFlags(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="URIAction_GetURI")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string URIAction_GetURI(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="URIAction_SetURI")]
  public static extern void URIAction_SetURI(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// The delete_* exports are what the Dispose methods of Action2 and the other wrapper classes
  /// call when they own their pointer. Those methods zero the handle afterwards, so one wrapper
  /// hands a given pointer to its delete_* call at most once.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Action")]
  public static extern void delete_Action(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_ActionCallback")]
  public static extern void delete_ActionCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_AdditionalAction")]
  public static extern void delete_AdditionalAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Destination")]
  public static extern void delete_Destination(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_EmbeddedGotoAction")]
  public static extern void delete_EmbeddedGotoAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_EmbeddedGotoTarget")]
  public static extern void delete_EmbeddedGotoTarget(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_GotoAction")]
  public static extern void delete_GotoAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_HideAction")]
  public static extern void delete_HideAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_IdentityProperties")]
  public static extern void delete_IdentityProperties(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_ImportDataAction")]
  public static extern void delete_ImportDataAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_JavaScriptAction")]
  public static extern void delete_JavaScriptAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_LaunchAction")]
  public static extern void delete_LaunchAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_MenuList")]
  public static extern void delete_MenuList(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_MenuListArray")]
  public static extern void delete_MenuListArray(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_NamedAction")]
  public static extern void delete_NamedAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_RemoteGotoAction")]
  public static extern void delete_RemoteGotoAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_RenditionAction")]
  public static extern void delete_RenditionAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_ResetFormAction")]
  public static extern void delete_ResetFormAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_SubmitFormAction")]
  public static extern void delete_SubmitFormAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_URIAction")]
  public static extern void delete_URIAction(global::System.IntPtr jarg1);

  /// <summary>
  /// The new_* imports return native pointers. The __SWIG_0, __SWIG_1 suffixes give each
  /// constructor overload its own export name, because P/Invoke binds one managed signature to one
  /// export.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_ActionCallback")]
  public static extern global::System.IntPtr new_ActionCallback();

  /// <summary>
  /// new_Action__SWIG_0 takes two pointers and new_Action__SWIG_1 takes one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Action__SWIG_0")]
  public static extern global::System.IntPtr new_Action__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Action__SWIG_1")]
  public static extern global::System.IntPtr new_Action__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_AdditionalAction__SWIG_0")]
  public static extern global::System.IntPtr new_AdditionalAction__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_AdditionalAction__SWIG_1")]
  public static extern global::System.IntPtr new_AdditionalAction__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// new_AdditionalAction__SWIG_1, __SWIG_2 and __SWIG_3 all take a single IntPtr, so the compiler
  /// cannot catch a call to the wrong one; only the export name tells them apart.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_AdditionalAction__SWIG_2")]
  public static extern global::System.IntPtr new_AdditionalAction__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_AdditionalAction__SWIG_3")]
  public static extern global::System.IntPtr new_AdditionalAction__SWIG_3(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Destination__SWIG_0")]
  public static extern global::System.IntPtr new_Destination__SWIG_0(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_EmbeddedGotoAction")]
  public static extern global::System.IntPtr new_EmbeddedGotoAction(global::System.IntPtr jarg1);

  /// <summary>
  /// Likewise, new_EmbeddedGotoTarget__SWIG_0 and __SWIG_2 share the one-IntPtr signature, while
  /// __SWIG_1 takes two.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_EmbeddedGotoTarget__SWIG_0")]
  public static extern global::System.IntPtr new_EmbeddedGotoTarget__SWIG_0(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_EmbeddedGotoTarget__SWIG_1")]
  public static extern global::System.IntPtr new_EmbeddedGotoTarget__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_EmbeddedGotoTarget__SWIG_2")]
  public static extern global::System.IntPtr new_EmbeddedGotoTarget__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_GotoAction")]
  public static extern global::System.IntPtr new_GotoAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_HideAction")]
  public static extern global::System.IntPtr new_HideAction(global::System.IntPtr jarg1);

  /// <summary>
  /// The IdentityProperties constructors come in three shapes: no arguments, four strings, or one
  /// pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_IdentityProperties__SWIG_0")]
  public static extern global::System.IntPtr new_IdentityProperties__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_IdentityProperties__SWIG_1")]
  public static extern global::System.IntPtr new_IdentityProperties__SWIG_1([global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_IdentityProperties__SWIG_2")]
  public static extern global::System.IntPtr new_IdentityProperties__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_ImportDataAction")]
  public static extern global::System.IntPtr new_ImportDataAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_JavaScriptAction")]
  public static extern global::System.IntPtr new_JavaScriptAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_LaunchAction")]
  public static extern global::System.IntPtr new_LaunchAction(global::System.IntPtr jarg1);

  /// <summary>
  /// MenuListArray has a no-argument and a one-pointer constructor. MenuList adds a third,
  /// int-and-string variant in __SWIG_1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_MenuListArray__SWIG_0")]
  public static extern global::System.IntPtr new_MenuListArray__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_MenuListArray__SWIG_1")]
  public static extern global::System.IntPtr new_MenuListArray__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_MenuList__SWIG_0")]
  public static extern global::System.IntPtr new_MenuList__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_MenuList__SWIG_1")]
  public static extern global::System.IntPtr new_MenuList__SWIG_1(int jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_MenuList__SWIG_2")]
  public static extern global::System.IntPtr new_MenuList__SWIG_2(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_NamedAction")]
  public static extern global::System.IntPtr new_NamedAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_RemoteGotoAction")]
  public static extern global::System.IntPtr new_RemoteGotoAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_RenditionAction")]
  public static extern global::System.IntPtr new_RenditionAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_ResetFormAction")]
  public static extern global::System.IntPtr new_ResetFormAction(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_SubmitFormAction")]
  public static extern global::System.IntPtr new_SubmitFormAction(global::System.IntPtr jarg1);

  /// <summary>
  /// Like new_EmbeddedGotoAction and the other *Action constructors without a __SWIG_ suffix,
  /// new_URIAction takes exactly one IntPtr.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_URIAction")]
  public static extern global::System.IntPtr new_URIAction(global::System.IntPtr jarg1);

}

}
