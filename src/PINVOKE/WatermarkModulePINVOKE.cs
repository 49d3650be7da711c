/*
 * Declares the native entry points that create, read, write and delete watermark, settings and
 * text-property objects, each addressed by an IntPtr. It also maps native errors to managed
 * exceptions. At type setup, a nested helper hands the native side delegates for seven exception
 * kinds. When native code calls one of them, it stores an exception for the current thread in
 * SWIGPendingException. The wrappers can then read Pending and throw what Retrieve returns. Each
 * pending exception is per thread, but the count of pending exceptions is shared by all threads
 * and guarded by one lock object.
 */
namespace evviria.pdf.watermark {

using System;
using System.Runtime.InteropServices;
class WatermarkModulePINVOKE {
  /// <summary>
  /// Instantiated through swigExceptionHelper, so its static constructor runs once and registers
  /// the callbacks before the native library needs them.
  /// </summary>
  protected class SWIGExceptionHelper {

    public delegate void ExceptionDelegate(string message);
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// The delegates live in static fields because native code keeps only function pointers to
    /// them. A delegate that nothing managed refers to could be garbage-collected, leaving the
    /// native side with a dangling pointer.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Passes the four message-only callbacks, in this exact order, to the native side. The order
    /// must match what the native registration function expects.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionCallbacks_WatermarkModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_WatermarkModule(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate outOfMemoryDelegate);

    /// <summary>
    /// The managed name puts Argument after Callbacks while the EntryPoint puts it before. Calls go
    /// by the EntryPoint string, so only that must match the native export.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_WatermarkModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_WatermarkModule(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Each setter first takes any exception already pending on this thread and nests it as the
    /// inner exception. That clears the slot, so Set does not hit its earlier-pending check, and a
    /// chain of native errors stays linked in order.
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
    /// ArgumentNullException offers no constructor that takes both a parameter name and an inner
    /// exception. The earlier exception's text is therefore appended to the message instead: "bad
    /// value" with a pending inner message "disk full" becomes "bad value Inner Exception: disk
    /// full".
    /// </summary>
    static void SetPendingArgumentNullException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    /// <summary>
    /// Handles an earlier pending exception the same way as the null-argument case, because
    /// ArgumentOutOfRangeException's (paramName, message) constructor cannot carry an inner
    /// exception either.
    /// </summary>
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once per application domain. Both registrations happen here, so the native side has
    /// every callback as soon as this type is initialised.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_WatermarkModule(
                                applicationDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                outOfMemoryDelegate);

      SWIGRegisterExceptionCallbacksArgument_WatermarkModule(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating an instance forces the helper's static constructor to run as part of initialising
  /// this class.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds the error raised by native code during the current call until managed code picks it up.
  /// Set stores an exception and Retrieve takes it back out.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an error raised by a native call on one
    /// thread is only seen by that thread. The initializer assigns null only on the first thread to
    /// touch the type, but a new slot starts out null anyway.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// Shared across all threads, so it counts pending exceptions process-wide. It lets Pending and
    /// Retrieve skip the thread-static read when the count is zero.
    /// </summary>
    private static int numExceptionsPending = 0;
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// Reports true only when the shared count is above zero and this thread's slot holds an
    /// exception. If another thread has an exception pending but this one does not, the result is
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

    public static void Set(global::System.Exception e) {
      // A second Set on the same thread before a Retrieve means an earlier native error was never
      // thrown. That is reported at once as an ApplicationException with the new exception as its
      // inner one, and nothing is stored.
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      // The slot is per thread, but the counter is shared, so only the increment needs the lock.
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns this thread's pending exception and clears it, or returns null. With a count of 1
    /// and this thread's slot set, it returns that exception and the count becomes 0. If the count
    /// is positive only because of another thread, it returns null and leaves the count unchanged.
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
    /// Creates the lock object before any Set or Retrieve can run. The field's own initializer is
    /// null, so the lock statements depend on this constructor.
    /// </summary>
    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }

  /// <summary>
  /// An explicit static constructor, even an empty one, makes the runtime initialise this class's
  /// static fields on first use rather than at a time of its choosing. Because of this,
  /// swigExceptionHelper exists, and the callbacks are registered, before the first native call
  /// made through this class.
  /// </summary>
  static WatermarkModulePINVOKE() {
  }

  /// <summary>
  /// Writes all settings fields in one native call. After the target pointer, the eight values
  /// follow the same int/float sequence as the first settings constructor below.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_Set")]
  public static extern void WatermarkSettings_Set(global::System.IntPtr jarg1, int jarg2, float jarg3, float jarg4, int jarg5, float jarg6, float jarg7, float jarg8, int jarg9);

  /// <summary>
  /// One get/set pair per settings field: flags, opacity and position travel as int, and offsets,
  /// rotation and scales travel as float. The first argument is the native object the value is read
  /// from or written to.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_flags_get")]
  public static extern int WatermarkSettings_flags_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_flags_set")]
  public static extern void WatermarkSettings_flags_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_offset_x_get")]
  public static extern float WatermarkSettings_offset_x_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_offset_x_set")]
  public static extern void WatermarkSettings_offset_x_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_offset_y_get")]
  public static extern float WatermarkSettings_offset_y_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_offset_y_set")]
  public static extern void WatermarkSettings_offset_y_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_opacity_get")]
  public static extern int WatermarkSettings_opacity_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_opacity_set")]
  public static extern void WatermarkSettings_opacity_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_position_get")]
  public static extern int WatermarkSettings_position_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_position_set")]
  public static extern void WatermarkSettings_position_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_rotation_get")]
  public static extern float WatermarkSettings_rotation_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_rotation_set")]
  public static extern void WatermarkSettings_rotation_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_scale_x_get")]
  public static extern float WatermarkSettings_scale_x_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_scale_x_set")]
  public static extern void WatermarkSettings_scale_x_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_scale_y_get")]
  public static extern float WatermarkSettings_scale_y_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkSettings_scale_y_set")]
  public static extern void WatermarkSettings_scale_y_set(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// Writes all text properties in one call. After the target pointer come an IntPtr and five
  /// numbers, in the same sequence as the first text-properties constructor.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkTextProperties_Set")]
  public static extern void WatermarkTextProperties_Set(global::System.IntPtr jarg1, global::System.IntPtr jarg2, float jarg3, int jarg4, int jarg5, float jarg6, int jarg7);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkTextProperties_alignment_get")]
  public static extern int WatermarkTextProperties_alignment_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkTextProperties_alignment_set")]
  public static extern void WatermarkTextProperties_alignment_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkTextProperties_color_get")]
  public static extern int WatermarkTextProperties_color_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkTextProperties_color_set")]
  public static extern void WatermarkTextProperties_color_set(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The font is passed as a raw native pointer rather than a number. The getter returns the
  /// pointer held by the native object, and the setter stores the pointer given to it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkTextProperties_font_get")]
  public static extern global::System.IntPtr WatermarkTextProperties_font_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkTextProperties_font_set")]
  public static extern void WatermarkTextProperties_font_set(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkTextProperties_font_size_get")]
  public static extern float WatermarkTextProperties_font_size_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkTextProperties_font_size_set")]
  public static extern void WatermarkTextProperties_font_size_set(global::System.IntPtr jarg1, float jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkTextProperties_font_style_get")]
  public static extern int WatermarkTextProperties_font_style_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkTextProperties_font_style_set")]
  public static extern void WatermarkTextProperties_font_style_set(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkTextProperties_line_space_get")]
  public static extern float WatermarkTextProperties_line_space_get(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="WatermarkTextProperties_line_space_set")]
  public static extern void WatermarkTextProperties_line_space_set(global::System.IntPtr jarg1, float jarg2);

  /// <summary>
  /// Width and height are computed natively from the watermark object and returned as float.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Watermark_GetHeight")]
  public static extern float Watermark_GetHeight(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Watermark_GetWidth")]
  public static extern float Watermark_GetWidth(global::System.IntPtr jarg1);

  /// <summary>
  /// Uses default bool marshalling for the result, where the native side returns a 4-byte integer
  /// and any non-zero value reads as true. The first pointer is the watermark and the second is the
  /// target page.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Watermark_InsertToPage")]
  public static extern bool Watermark_InsertToPage(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Watermark_IsEmpty")]
  public static extern bool Watermark_IsEmpty(global::System.IntPtr jarg1);

  /// <summary>
  /// Each delete function frees a native object created by the matching new_* function. The Dispose
  /// methods call these only while the wrapper still owns the pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Watermark")]
  public static extern void delete_Watermark(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_WatermarkSettings")]
  public static extern void delete_WatermarkSettings(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_WatermarkTextProperties")]
  public static extern void delete_WatermarkTextProperties(global::System.IntPtr jarg1);

  /// <summary>
  /// Three settings constructors: one taking all eight field values, one with no arguments, and one
  /// taking a single pointer to another native object. Each returns the address of the new object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_WatermarkSettings__SWIG_0")]
  public static extern global::System.IntPtr new_WatermarkSettings__SWIG_0(int jarg1, float jarg2, float jarg3, int jarg4, float jarg5, float jarg6, float jarg7, int jarg8);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_WatermarkSettings__SWIG_1")]
  public static extern global::System.IntPtr new_WatermarkSettings__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_WatermarkSettings__SWIG_2")]
  public static extern global::System.IntPtr new_WatermarkSettings__SWIG_2(global::System.IntPtr jarg1);

  /// <summary>
  /// Text-property constructors follow the same three shapes as the settings ones, with a font
  /// pointer leading the full-value form.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_WatermarkTextProperties__SWIG_0")]
  public static extern global::System.IntPtr new_WatermarkTextProperties__SWIG_0(global::System.IntPtr jarg1, float jarg2, int jarg3, int jarg4, float jarg5, int jarg6);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_WatermarkTextProperties__SWIG_1")]
  public static extern global::System.IntPtr new_WatermarkTextProperties__SWIG_1();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_WatermarkTextProperties__SWIG_2")]
  public static extern global::System.IntPtr new_WatermarkTextProperties__SWIG_2(global::System.IntPtr jarg1);

  /// <summary>
  /// The only overload taking text. The string is marshalled as a null-terminated UTF-16 pointer
  /// that is valid only for the duration of the call.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Watermark__SWIG_0")]
  public static extern global::System.IntPtr new_Watermark__SWIG_0(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2, global::System.IntPtr jarg3, global::System.IntPtr jarg4);

  /// <summary>
  /// The remaining watermark constructors differ only in argument shape: three pointers, three
  /// pointers with an int, three pointers again under another entry point, or a single pointer.
  /// Each returns the new native object's address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Watermark__SWIG_1")]
  public static extern global::System.IntPtr new_Watermark__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Watermark__SWIG_2")]
  public static extern global::System.IntPtr new_Watermark__SWIG_2(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3, global::System.IntPtr jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Watermark__SWIG_3")]
  public static extern global::System.IntPtr new_Watermark__SWIG_3(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Watermark__SWIG_4")]
  public static extern global::System.IntPtr new_Watermark__SWIG_4(global::System.IntPtr jarg1);

}

}
