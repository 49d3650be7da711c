/*
 * Declares the native graphics module's entry points and the path by which native errors reach
 * managed code. Native code reports an error by calling one of the registered delegates, and the
 * matching SetPending method builds a .NET exception and parks it in SWIGPendingException for the
 * current thread until Retrieve takes it. Registration runs in SWIGExceptionHelper's static
 * constructor. The swigExceptionHelper field triggers it during this class's type initialization,
 * which happens before any extern here is first called. Native objects cross as IntPtr handles;
 * the other arguments are scalars, UTF-16 strings and float arrays.
 */
namespace evviria.pdf.graphics {

using System;
using System.Runtime.InteropServices;
class GraphicsModulePINVOKE {
  /// <summary>
  /// Turns error reports from native code into pending managed exceptions. Its static constructor
  /// hands seven delegates to the native library, one for each exception kind.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// Callback shapes the native side invokes. The first carries only a message; the second adds
    /// the name of the offending parameter.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// The delegates live in static fields so they stay reachable for the whole process. The native
    /// side keeps only function pointers to them, and if a delegate were collected, a later
    /// callback would jump through a dead pointer.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Registers the four message-only callbacks. The argument order must match the native
    /// registration function, because native code tells them apart by position only.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionCallbacks_GraphicsModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_GraphicsModule(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate outOfMemoryDelegate);

    /// <summary>
    /// Registers the three callbacks that also carry a parameter name, again matched by position.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_GraphicsModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_GraphicsModule(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Retrieve runs first, as a constructor argument, so any exception already parked on this
    /// thread becomes the inner exception. That also empties the slot, so the Set that follows does
    /// not hit its "FATAL" check.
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
    /// Unlike the next two handlers, ArgumentException has a constructor taking message, parameter
    /// name and inner exception, so an earlier pending exception is chained rather than folded into
    /// the text.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// ArgumentNullException(paramName, message) has no inner-exception slot here, so an earlier
    /// pending exception survives only as text. For example, message "bad" with a pending
    /// IOException "disk" becomes "bad Inner Exception: disk", and the IOException object itself is
    /// dropped.
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Same folding as the null-argument handler: the earlier exception's message is appended to
    /// the text and the object is not kept.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, at the first use of SWIGExceptionHelper. Both registrations must finish before
    /// native code reports an error; otherwise native code has no callback to report it through.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_GraphicsModule(
                                applicationDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                outOfMemoryDelegate);

      SWIGRegisterExceptionCallbacksArgument_GraphicsModule(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating an instance forces the helper's static constructor to run as part of
  /// GraphicsModulePINVOKE's own initialization. No code here uses the instance for anything else.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds at most one exception per thread, set from a native callback and taken by Retrieve. A
  /// shared counter lets threads with nothing pending skip the per-thread lookup.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an error raised during one thread's native
    /// call never surfaces on another thread. The null initializer applies only on the first
    /// thread; every other thread also starts at null, because that is the default.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// Counts pending exceptions across all threads. It is changed only under exceptionsLock. A
    /// nonzero value does not mean this thread has one, which is why readers also test
    /// pendingException.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// True only when the shared count is positive and this thread's slot is filled. With count 2
    /// from two other threads and an empty slot here, it returns false.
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
    /// Only one exception may wait per thread. If the slot is already filled, the new exception is
    /// not stored; instead an ApplicationException is thrown that carries the old one in its text
    /// and the new one as inner. The count rises only after a successful store.
    /// </summary>
    public static void Set(global::System.Exception e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      // The lock makes the increment atomic against other threads setting or retrieving their own
      // exceptions at the same time.
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns this thread's pending exception and empties the slot, or returns null if none is
    /// waiting. The count drops only when an exception is actually taken, so it stays equal to the
    /// number of filled slots.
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
    /// Creates the lock object before Set or Retrieve can use it in a lock statement.
    /// </summary>
    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }

  /// <summary>
  /// The explicit static constructor, even though empty, makes the runtime run this class's field
  /// initializers at first use of any member. That includes the extern methods, so callbacks are
  /// registered before the first native call.
  /// </summary>
  static GraphicsModulePINVOKE() {
  }

  /// <summary>
  /// FormXObject entry points. Each takes and returns native objects as raw IntPtr handles;
  /// whatever the wrappers build from these results decides who owns them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FormXObject_Create")]
  public static extern global::System.IntPtr FormXObject_Create(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FormXObject_GetGraphicsObjects")]
  public static extern global::System.IntPtr FormXObject_GetGraphicsObjects(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FormXObject_GetStream")]
  public static extern global::System.IntPtr FormXObject_GetStream(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FormXObject_ImportPageContent")]
  public static extern bool FormXObject_ImportPageContent(global::System.IntPtr jarg1, global::System.IntPtr jarg2, bool jarg3);

  /// <summary>
  /// Array operations on a native GraphicsObjectArray, addressed by the handle in the first
  /// argument. Indexes and counts cross as 32-bit ints, and most operations report success as a
  /// bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjectArray_Add")]
  public static extern bool GraphicsObjectArray_Add(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjectArray_Find")]
  public static extern int GraphicsObjectArray_Find(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjectArray_GetAt")]
  public static extern global::System.IntPtr GraphicsObjectArray_GetAt(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjectArray_GetSize")]
  public static extern int GraphicsObjectArray_GetSize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjectArray_GetUpperBound")]
  public static extern int GraphicsObjectArray_GetUpperBound(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjectArray_InsertAt")]
  public static extern bool GraphicsObjectArray_InsertAt(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjectArray_RemoveAll")]
  public static extern void GraphicsObjectArray_RemoveAll(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjectArray_RemoveAt")]
  public static extern bool GraphicsObjectArray_RemoveAt(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjectArray_SetAt")]
  public static extern bool GraphicsObjectArray_SetAt(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjectArray_SetAtGrow")]
  public static extern bool GraphicsObjectArray_SetAtGrow(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObjectArray_SetSize")]
  public static extern bool GraphicsObjectArray_SetSize(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// GraphicsObject operations, each taking the object's handle first. Clip paths and clip text
  /// objects are held in per-object lists, addressed by index and sized by the matching Count call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_AddClipPath")]
  public static extern bool GraphicsObject_AddClipPath(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_AddClipTextObject")]
  public static extern bool GraphicsObject_AddClipTextObject(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_ClearClips")]
  public static extern bool GraphicsObject_ClearClips(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a handle to a new native object; the native side decides how it is created and who
  /// frees it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_Clone")]
  public static extern global::System.IntPtr GraphicsObject_Clone(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetBlendMode")]
  public static extern int GraphicsObject_GetBlendMode(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetClipPath")]
  public static extern global::System.IntPtr GraphicsObject_GetClipPath(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetClipPathCount")]
  public static extern int GraphicsObject_GetClipPathCount(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetClipPathFillMode")]
  public static extern int GraphicsObject_GetClipPathFillMode(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetClipRect")]
  public static extern global::System.IntPtr GraphicsObject_GetClipRect(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetClipTextObject")]
  public static extern global::System.IntPtr GraphicsObject_GetClipTextObject(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetClipTextObjectCount")]
  public static extern int GraphicsObject_GetClipTextObjectCount(global::System.IntPtr jarg1);

  /// <summary>
  /// Colours cross as unsigned 32-bit values and opacities as floats, unchanged by the marshaller,
  /// so any packing belongs to the native side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetFillColor")]
  public static extern uint GraphicsObject_GetFillColor(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetFillOpacity")]
  public static extern float GraphicsObject_GetFillOpacity(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetFormXObject")]
  public static extern global::System.IntPtr GraphicsObject_GetFormXObject(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetGraphState")]
  public static extern global::System.IntPtr GraphicsObject_GetGraphState(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetImageObject")]
  public static extern global::System.IntPtr GraphicsObject_GetImageObject(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetLayers")]
  public static extern global::System.IntPtr GraphicsObject_GetLayers(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetMarkedContent")]
  public static extern global::System.IntPtr GraphicsObject_GetMarkedContent(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetMatrix")]
  public static extern global::System.IntPtr GraphicsObject_GetMatrix(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetPathObject")]
  public static extern global::System.IntPtr GraphicsObject_GetPathObject(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetRect")]
  public static extern global::System.IntPtr GraphicsObject_GetRect(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetShadingObject")]
  public static extern global::System.IntPtr GraphicsObject_GetShadingObject(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetStrokeColor")]
  public static extern uint GraphicsObject_GetStrokeColor(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetStrokeOpacity")]
  public static extern float GraphicsObject_GetStrokeOpacity(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetTextObject")]
  public static extern global::System.IntPtr GraphicsObject_GetTextObject(global::System.IntPtr jarg1);

  /// <summary>
  /// Blend mode, type, fill mode and similar enumerations all cross as plain ints, and the wrapper
  /// classes map them to their own types.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_GetType")]
  public static extern int GraphicsObject_GetType(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_HasTransparency")]
  public static extern bool GraphicsObject_HasTransparency(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_Release")]
  public static extern void GraphicsObject_Release(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_RemoveClipPath")]
  public static extern bool GraphicsObject_RemoveClipPath(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_RemoveClipTextObject")]
  public static extern bool GraphicsObject_RemoveClipTextObject(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_SetBlendMode")]
  public static extern void GraphicsObject_SetBlendMode(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_SetClipRect")]
  public static extern void GraphicsObject_SetClipRect(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_SetFillColor")]
  public static extern void GraphicsObject_SetFillColor(global::System.IntPtr jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_SetFillOpacity")]
  public static extern void GraphicsObject_SetFillOpacity(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_SetGraphState")]
  public static extern void GraphicsObject_SetGraphState(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_SetMatrix")]
  public static extern void GraphicsObject_SetMatrix(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_SetStrokeColor")]
  public static extern void GraphicsObject_SetStrokeColor(global::System.IntPtr jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_SetStrokeOpacity")]
  public static extern void GraphicsObject_SetStrokeOpacity(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// The trailing bool is passed through as given; the native side gives it meaning.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="GraphicsObject_Transform")]
  public static extern bool GraphicsObject_Transform(global::System.IntPtr jarg1, global::System.IntPtr jarg2, bool jarg3);

  /// <summary>
  /// ImageObject entry points. Bitmaps, streams and masks are exchanged only as IntPtr handles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ImageObject_CloneBitmap")]
  public static extern global::System.IntPtr ImageObject_CloneBitmap(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ImageObject_Create")]
  public static extern global::System.IntPtr ImageObject_Create(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ImageObject_GetColorSpace")]
  public static extern int ImageObject_GetColorSpace(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ImageObject_GetMask")]
  public static extern global::System.IntPtr ImageObject_GetMask(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ImageObject_GetStream")]
  public static extern global::System.IntPtr ImageObject_GetStream(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ImageObject_IsImageMask")]
  public static extern bool ImageObject_IsImageMask(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ImageObject_SetBitmap")]
  public static extern void ImageObject_SetBitmap(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ImageObject_SetImage")]
  public static extern void ImageObject_SetImage(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  /// <summary>
  /// Creates a path object with no arguments. The returned handle is the only reference to it on
  /// the managed side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PathObject_Create")]
  public static extern global::System.IntPtr PathObject_Create();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PathObject_CreateFromTextObject")]
  public static extern global::System.IntPtr PathObject_CreateFromTextObject(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PathObject_GetFillMode")]
  public static extern int PathObject_GetFillMode(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PathObject_GetPathData")]
  public static extern global::System.IntPtr PathObject_GetPathData(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PathObject_GetStrokeState")]
  public static extern bool PathObject_GetStrokeState(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PathObject_SetFillMode")]
  public static extern void PathObject_SetFillMode(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PathObject_SetPathData")]
  public static extern void PathObject_SetPathData(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="PathObject_SetStrokeState")]
  public static extern void PathObject_SetStrokeState(global::System.IntPtr jarg1, bool jarg2);

  /// <summary>
  /// TextObject entry points; text crosses as UTF-16 strings.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextObject_Create")]
  public static extern global::System.IntPtr TextObject_Create();

  /// <summary>
  /// The marshaller turns the returned UTF-16 pointer into a managed string and then frees the
  /// native buffer with CoTaskMemFree, so the native side must hand back memory that can be freed
  /// that way.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextObject_GetText")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string TextObject_GetText(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextObject_GetTextState")]
  public static extern global::System.IntPtr TextObject_GetTextState(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The managed string is passed as a null-terminated UTF-16 pointer valid only during the call,
  /// so the native side must copy any text it keeps.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextObject_SetText")]
  public static extern void TextObject_SetText(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextObject_SetTextState")]
  public static extern void TextObject_SetTextState(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, bool jarg4, int jarg5);

  /// <summary>
  /// Overwrites every field of an existing TextState in one call. The float array is passed as a
  /// pointer to its first element with no length, so the native side learns no element count.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_Set")]
  public static extern void TextState_Set(global::System.IntPtr jarg1, int jarg2, global::System.IntPtr jarg3, float jarg4, float jarg5, float jarg6, int jarg7, global::System.IntPtr jarg8, float[] jarg9);

  /// <summary>
  /// Field accessors for a native TextState. Each getter and setter pair reads or writes one field
  /// through the state's handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_charspace_get")]
  public static extern float TextState_charspace_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_charspace_set")]
  public static extern void TextState_charspace_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_font_get")]
  public static extern global::System.IntPtr TextState_font_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_font_set")]
  public static extern void TextState_font_set(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_font_size_get")]
  public static extern float TextState_font_size_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_font_size_set")]
  public static extern void TextState_font_size_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_origin_position_get")]
  public static extern global::System.IntPtr TextState_origin_position_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_origin_position_set")]
  public static extern void TextState_origin_position_set(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Allocates a four-float buffer and lets the native function fill it. Because a float array is
  /// blittable, it is pinned during the call and native writes land directly in ret; any element
  /// not written stays 0.
  /// </summary>
  public static float[] TextState_textmatrix_get(global::System.IntPtr jarg1) {
    float[] ret = new float[4];
    TextState_textmatrix_get_(jarg1, ret);
    return ret;
  }

  /// <summary>
  /// Private raw entry point behind the wrapper above; it gets a caller-owned buffer instead of
  /// returning an array.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_textmatrix_get")]
  static extern void TextState_textmatrix_get_(global::System.IntPtr jarg1, float[] jresult);

  /// <summary>
  /// The array is pinned and passed as a bare pointer, so its length is not sent.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_textmatrix_set")]
  public static extern void TextState_textmatrix_set(global::System.IntPtr jarg1, float[] jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_textmode_get")]
  public static extern int TextState_textmode_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_textmode_set")]
  public static extern void TextState_textmode_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_version_get")]
  public static extern int TextState_version_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_version_set")]
  public static extern void TextState_version_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_wordspace_get")]
  public static extern float TextState_wordspace_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TextState_wordspace_set")]
  public static extern void TextState_wordspace_set(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// Destructors called from the Dispose methods, and only while the wrapper owns the native
  /// object. Calling one twice on the same handle frees the same object twice.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_GraphicsObject")]
  public static extern void delete_GraphicsObject(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_GraphicsObjectArray")]
  public static extern void delete_GraphicsObjectArray(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_MarkedContent")]
  public static extern void delete_MarkedContent(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_PathObject")]
  public static extern void delete_PathObject(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_ShadingObject")]
  public static extern void delete_ShadingObject(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_TextState")]
  public static extern void delete_TextState(global::System.IntPtr jarg1);

  /// <summary>
  /// Constructor overloads, told apart by their numeric suffix. Each returns a handle to a new
  /// native object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_GraphicsObjectArray__SWIG_0")]
  public static extern global::System.IntPtr new_GraphicsObjectArray__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_GraphicsObjectArray__SWIG_1")]
  public static extern global::System.IntPtr new_GraphicsObjectArray__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// Takes the same parameters, in the same order, as TextState_Set minus the target handle, so a
  /// state built here matches one filled through Set with identical values.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_TextState__SWIG_0")]
  public static extern global::System.IntPtr new_TextState__SWIG_0(int jarg1, global::System.IntPtr jarg2, float jarg3, float jarg4, float jarg5, int jarg6, global::System.IntPtr jarg7, float[] jarg8);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_TextState__SWIG_1")]
  public static extern global::System.IntPtr new_TextState__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_TextState__SWIG_2")]
  public static extern global::System.IntPtr new_TextState__SWIG_2(global::System.IntPtr jarg1);

}

}
