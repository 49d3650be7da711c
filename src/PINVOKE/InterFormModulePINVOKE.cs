/*
 * Declares the managed entry points into the native library for forms, fields, controls, option
 * and field arrays, fillers and callbacks, and turns native errors into .NET exceptions. Native
 * code reports an error by calling one of the delegates registered in SWIGExceptionHelper's static
 * constructor. That delegate builds a .NET exception and parks it in SWIGPendingException for the
 * current thread. Retrieve hands the parked exception back and clears it, so each one is taken
 * once. Registration happens once, when this class's type initializer creates swigExceptionHelper,
 * before the first extern call made through this class.
 */
namespace evviria.pdf.interform {

using System;
using System.Runtime.InteropServices;
class InterFormModulePINVOKE {
  /// <summary>
  /// Exists only for its static constructor. Creating an instance through swigExceptionHelper runs
  /// that constructor once, which hands native code the seven callbacks it uses to report errors.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// Shape of the callbacks for errors that carry only a message; the four registered without a
    /// parameter name use it.
    /// </summary>
    public delegate void ExceptionDelegate(string message);
    /// <summary>
    /// Shape of the callbacks for argument errors, which also carry the name of the offending
    /// parameter.
    /// </summary>
    public delegate void ExceptionArgumentDelegate(string message, string paramName);

    /// <summary>
    /// Each delegate is kept in a static field so it stays reachable while native code holds a
    /// pointer to it. A delegate that lived only as a call argument could be collected, leaving
    /// native code calling freed memory.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    static ExceptionDelegate invalidOperationDelegate = new ExceptionDelegate(SetPendingInvalidOperationException);
    static ExceptionDelegate ioDelegate = new ExceptionDelegate(SetPendingIOException);
    static ExceptionDelegate outOfMemoryDelegate = new ExceptionDelegate(SetPendingOutOfMemoryException);
    static ExceptionArgumentDelegate argumentDelegate = new ExceptionArgumentDelegate(SetPendingArgumentException);
    static ExceptionArgumentDelegate argumentNullDelegate = new ExceptionArgumentDelegate(SetPendingArgumentNullException);
    static ExceptionArgumentDelegate argumentOutOfRangeDelegate = new ExceptionArgumentDelegate(SetPendingArgumentOutOfRangeException);

    /// <summary>
    /// Passes the four message-only callbacks to native code. The delegates are positional, so
    /// their order must match the order the native export expects.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionCallbacks_InterFormModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacks_InterFormModule(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate invalidOperationDelegate,
                                ExceptionDelegate ioDelegate,
                                ExceptionDelegate outOfMemoryDelegate);

    /// <summary>
    /// The C# method name differs from the export name. EntryPoint decides which native function
    /// binds, so renaming the method changes nothing, but changing EntryPoint does.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="SWIGRegisterExceptionArgumentCallbacks_InterFormModule", CharSet=global::System.Runtime.InteropServices.CharSet.Unicode)]
    public static extern void SWIGRegisterExceptionCallbacksArgument_InterFormModule(
                                ExceptionArgumentDelegate argumentDelegate,
                                ExceptionArgumentDelegate argumentNullDelegate,
                                ExceptionArgumentDelegate argumentOutOfRangeDelegate);

    /// <summary>
    /// Takes any exception already parked on this thread as the inner exception before storing the
    /// new one. Retrieve empties the slot first, so Set finds no earlier exception here and does
    /// not throw.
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
    /// ArgumentException has a constructor taking a message, a parameter name and an inner
    /// exception, so the earlier pending exception is chained directly.
    /// </summary>
    static void SetPendingArgumentException(string message, string paramName) {
      SWIGPendingException.Set(new global::System.ArgumentException(message, paramName, SWIGPendingException.Retrieve()));
    }
    static void SetPendingArgumentNullException(string message, string paramName) {
      // ArgumentNullException has no constructor taking both a parameter name and an inner
      // exception, so an earlier pending exception is folded into the text instead. For example,
      // message "bad handle" with a pending message "out of memory" becomes "bad handle Inner
      // Exception: out of memory", and the earlier exception object is dropped.
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      // The argument order here is paramName then message, the reverse of the delegate's (message,
      // paramName).
      SWIGPendingException.Set(new global::System.ArgumentNullException(paramName, message));
    }
    static void SetPendingArgumentOutOfRangeException(string message, string paramName) {
      // Same folding as for a null argument. ArgumentOutOfRangeException also takes paramName
      // first and has no constructor combining a parameter name with an inner exception.
      global::System.Exception e = SWIGPendingException.Retrieve();
      if (e != null) message = message + " Inner Exception: " + e.Message;
      SWIGPendingException.Set(new global::System.ArgumentOutOfRangeException(paramName, message));
    }

    /// <summary>
    /// Runs once, when swigExceptionHelper creates the first instance, and registers both callback
    /// sets: the message-only set first, then the argument set.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_InterFormModule(
                                applicationDelegate,
                                invalidOperationDelegate,
                                ioDelegate,
                                outOfMemoryDelegate);

      SWIGRegisterExceptionCallbacksArgument_InterFormModule(argumentDelegate, argumentNullDelegate, argumentOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating this instance forces SWIGExceptionHelper's static constructor to run as part of this
  /// class's own type initialization.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// The per-thread slot and the shared counter are kept in step: Set fills the slot then
  /// increments the counter, and Retrieve empties the slot then decrements it. Apart from the
  /// moment between those two steps, the counter therefore equals the number of threads with an
  /// exception parked.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an exception from a native call on one
    /// thread is not seen by another. The null initializer runs only on the thread that initializes
    /// the class, but every other thread starts with the default null anyway.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// Shared across threads, unlike the slot. It lets Pending and Retrieve skip reading the
    /// thread-static slot when no thread has anything parked.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Guards only the counter, not the slots. The slots need no lock, because each thread touches
    /// only its own.
    /// </summary>
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// True only when some thread has an exception parked and this thread's own slot is set. The
    /// counter alone is not enough, since it may count another thread's exception. Reading the slot
    /// here does not clear it.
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
    /// If this thread already has an exception parked, that exception stays in place and an
    /// ApplicationException is thrown with the new one as its inner exception, so the earlier one
    /// is not overwritten. The throw happens inside a native error callback, before the counter
    /// changes.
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
    /// Returns null when nothing is parked for this thread; otherwise it returns the exception and
    /// clears the slot, so a second call returns null. For example, after one Set on thread A, a
    /// call on thread B gets null and leaves the counter at 1, while a call on thread A gets the
    /// exception and the counter drops to 0.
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
    /// Makes sure the lock object exists before Set or Retrieve first locks on it; locking on a
    /// null reference throws ArgumentNullException.
    /// </summary>
    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }

  /// <summary>
  /// An explicit static constructor, even an empty one, makes the static field initializers,
  /// including swigExceptionHelper, run just before this class is first used, such as on the first
  /// extern call. Without it, the runtime could run them at a time of its own choosing.
  /// </summary>
  static InterFormModulePINVOKE() {
  }

  /// <summary>
  /// The first IntPtr of each entry is the native object to act on, matching the way Dispose passes
  /// swigCPtr to the delete entries.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ChoiceOptionArray_GetSize")]
  public static extern uint ChoiceOptionArray_GetSize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ChoiceOptionArray_RemoveAll")]
  public static extern void ChoiceOptionArray_RemoveAll(global::System.IntPtr jarg1);

  /// <summary>
  /// The index is a uint, so a negative int reaches native code only through a cast; an unchecked
  /// cast wraps -1 to 4294967295.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="ChoiceOptionArray_RemoveAt")]
  public static extern void ChoiceOptionArray_RemoveAt(global::System.IntPtr jarg1, uint jarg2);

  /// <summary>
  /// The interop marshaler copies the returned UTF-16 string into a managed string and then frees
  /// the native buffer with CoTaskMemFree. Native code must therefore return memory from a
  /// compatible allocator. A null native pointer comes back as a null string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Control_GetExportValue")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Control_GetExportValue(global::System.IntPtr jarg1);

  /// <summary>
  /// Returns a bare pointer with no ownership in the signature. Ownership is tracked only by a
  /// wrapper's swigCMemOwn flag, which decides in Dispose whether a delete runs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Control_GetField")]
  public static extern global::System.IntPtr Control_GetField(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Control_GetIndex")]
  public static extern int Control_GetIndex(global::System.IntPtr jarg1);

  /// <summary>
  /// A bool without MarshalAs is marshaled as a 4-byte Win32 BOOL: any nonzero native value reads
  /// as true, and true is passed as 1.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Control_IsChecked")]
  public static extern bool Control_IsChecked(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Control_IsDefaultChecked")]
  public static extern bool Control_IsDefaultChecked(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Control_IsEmpty")]
  public static extern bool Control_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Control_SetChecked")]
  public static extern void Control_SetChecked(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Control_SetDefaultChecked")]
  public static extern void Control_SetDefaultChecked(global::System.IntPtr jarg1, bool jarg2);

  /// <summary>
  /// The string is passed as a null-terminated UTF-16 copy that is valid only for the duration of
  /// the call, so native code must copy it if it keeps it.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Control_SetExportValue")]
  public static extern void Control_SetExportValue(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Hands seven managed delegates to the native object so it can call back into managed code
  /// through them. Like the exception callbacks, these delegates must stay referenced for as long
  /// as the native object can invoke them.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FillerAssistCallback_director_connect")]
  public static extern void FillerAssistCallback_director_connect(global::System.IntPtr jarg1, FillerAssistCallback.SwigDelegateFillerAssistCallback_0 jarg2, FillerAssistCallback.SwigDelegateFillerAssistCallback_1 jarg3, FillerAssistCallback.SwigDelegateFillerAssistCallback_2 jarg4, FillerAssistCallback.SwigDelegateFillerAssistCallback_3 jarg5, FillerAssistCallback.SwigDelegateFillerAssistCallback_4 jarg6, FillerAssistCallback.SwigDelegateFillerAssistCallback_5 jarg7, FillerAssistCallback.SwigDelegateFillerAssistCallback_6 jarg8);

  /// <summary>
  /// Returns the native result as a BOOL, so a failure that native code does not also report
  /// through the registered callbacks shows up only as false.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Form_ExportToXML")]
  public static extern bool Form_ExportToXML(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Form_FixPageFields")]
  public static extern void Form_FixPageFields(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Form_ImportFromXML")]
  public static extern bool Form_ImportFromXML(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Form_IsEmpty")]
  public static extern bool Form_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Form_NeedConstructAppearances")]
  public static extern bool Form_NeedConstructAppearances(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Form_Reset")]
  public static extern bool Form_Reset(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Form_SetConstructAppearances")]
  public static extern void Form_SetConstructAppearances(global::System.IntPtr jarg1, bool jarg2);

  /// <summary>
  /// Two constructors told apart by suffix: _0 takes no argument and _1 takes one pointer. Both
  /// return a new native object, which is released through delete_ChoiceOptionArray.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_ChoiceOptionArray__SWIG_0")]
  public static extern global::System.IntPtr new_ChoiceOptionArray__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_ChoiceOptionArray__SWIG_1")]
  public static extern global::System.IntPtr new_ChoiceOptionArray__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Control")]
  public static extern global::System.IntPtr new_Control(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FieldArray_Add")]
  public static extern void FieldArray_Add(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// Returns a pointer into native storage with no ownership flag. The index is unsigned, and
  /// nothing on the managed side checks it against FieldArray_GetSize.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FieldArray_GetAt")]
  public static extern global::System.IntPtr FieldArray_GetAt(global::System.IntPtr jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FieldArray_GetSize")]
  public static extern uint FieldArray_GetSize(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FieldArray_InsertAt")]
  public static extern void FieldArray_InsertAt(global::System.IntPtr jarg1, uint jarg2, global::System.IntPtr jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FieldArray_RemoveAll")]
  public static extern void FieldArray_RemoveAll(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="FieldArray_RemoveAt")]
  public static extern void FieldArray_RemoveAt(global::System.IntPtr jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetAlignment")]
  public static extern int Field_GetAlignment(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetAlternateName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Field_GetAlternateName(global::System.IntPtr jarg1);

  /// <summary>
  /// Overloads are exported under different names: _SWIG_0 takes only the field, and _SWIG_1 takes
  /// an extra pointer. Field_GetControl follows the same pattern, with an int added.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetControlCount__SWIG_0")]
  public static extern int Field_GetControlCount__SWIG_0(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetControlCount__SWIG_1")]
  public static extern int Field_GetControlCount__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetControl__SWIG_0")]
  public static extern global::System.IntPtr Field_GetControl__SWIG_0(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetControl__SWIG_1")]
  public static extern global::System.IntPtr Field_GetControl__SWIG_1(global::System.IntPtr jarg1, global::System.IntPtr jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetDefaultAppearance")]
  public static extern global::System.IntPtr Field_GetDefaultAppearance(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetDefaultValue")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Field_GetDefaultValue(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetDefaultValueObj")]
  public static extern global::System.IntPtr Field_GetDefaultValueObj(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetDict")]
  public static extern global::System.IntPtr Field_GetDict(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetFlags")]
  public static extern int Field_GetFlags(global::System.IntPtr jarg1);

  /// <summary>
  /// The attribute name goes in as UTF-16. The result passes through unchanged as an IntPtr, so a
  /// zero result arrives as IntPtr.Zero, not as null.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetInheritedAttribute")]
  public static extern global::System.IntPtr Field_GetInheritedAttribute(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetMappingName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Field_GetMappingName(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetMaxLength")]
  public static extern int Field_GetMaxLength(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetName")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Field_GetName(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetOptions")]
  public static extern global::System.IntPtr Field_GetOptions(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetTopVisibleIndex")]
  public static extern int Field_GetTopVisibleIndex(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetType")]
  public static extern int Field_GetType(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetValue")]
  [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]
  public static extern string Field_GetValue(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_GetValueObj")]
  public static extern global::System.IntPtr Field_GetValueObj(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_IsEmpty")]
  public static extern bool Field_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_Reset")]
  public static extern bool Field_Reset(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_SetAlignment")]
  public static extern void Field_SetAlignment(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_SetAlternateName")]
  public static extern void Field_SetAlternateName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_SetDefaultAppearance")]
  public static extern void Field_SetDefaultAppearance(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_SetDefaultValue")]
  public static extern void Field_SetDefaultValue(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_SetFlags")]
  public static extern void Field_SetFlags(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_SetMappingName")]
  public static extern void Field_SetMappingName(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_SetMaxLength")]
  public static extern void Field_SetMaxLength(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_SetOptions")]
  public static extern void Field_SetOptions(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_SetTopVisibleIndex")]
  public static extern void Field_SetTopVisibleIndex(global::System.IntPtr jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Field_SetValue")]
  public static extern void Field_SetValue(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_HighlightFormFields")]
  public static extern void Filler_HighlightFormFields(global::System.IntPtr jarg1, bool jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_IsEmpty")]
  public static extern bool Filler_IsEmpty(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_KillFocus")]
  public static extern bool Filler_KillFocus(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnChar")]
  public static extern bool Filler_OnChar(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnKeyDown")]
  public static extern bool Filler_OnKeyDown(global::System.IntPtr jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnKeyUp")]
  public static extern bool Filler_OnKeyUp(global::System.IntPtr jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Every mouse entry passes the filler, two pointers and an int, and returns a BOOL; only
  /// Filler_OnMouseWheel adds a fifth, int argument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnLButtonDoubleClick")]
  public static extern bool Filler_OnLButtonDoubleClick(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnLButtonDown")]
  public static extern bool Filler_OnLButtonDown(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnLButtonUp")]
  public static extern bool Filler_OnLButtonUp(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnMouseEnter")]
  public static extern bool Filler_OnMouseEnter(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnMouseHover")]
  public static extern bool Filler_OnMouseHover(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnMouseLeave")]
  public static extern bool Filler_OnMouseLeave(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnMouseMove")]
  public static extern bool Filler_OnMouseMove(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  /// <summary>
  /// Five arguments, one more than every other mouse entry here.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnMouseWheel")]
  public static extern bool Filler_OnMouseWheel(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4, int jarg5);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnRButtonDoubleClick")]
  public static extern bool Filler_OnRButtonDoubleClick(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnRButtonDown")]
  public static extern bool Filler_OnRButtonDown(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnRButtonUp")]
  public static extern bool Filler_OnRButtonUp(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnWheelButtonDoubleClick")]
  public static extern bool Filler_OnWheelButtonDoubleClick(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnWheelButtonDown")]
  public static extern bool Filler_OnWheelButtonDown(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_OnWheelButtonUp")]
  public static extern bool Filler_OnWheelButtonUp(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, int jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_Render")]
  public static extern void Filler_Render(global::System.IntPtr jarg1, global::System.IntPtr jarg2, global::System.IntPtr jarg3, global::System.IntPtr jarg4);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_SetFocus")]
  public static extern bool Filler_SetFocus(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  /// <summary>
  /// The color travels as a single unsigned 32-bit value; how its bits are laid out is up to the
  /// native side.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Filler_SetHighlightColor")]
  public static extern void Filler_SetHighlightColor(global::System.IntPtr jarg1, uint jarg2);

  /// <summary>
  /// Form_GetField and Form_GetFieldCount both take a UTF-16 string after the form pointer, and
  /// Form_GetField adds an int between the two.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Form_GetField")]
  public static extern global::System.IntPtr Form_GetField(global::System.IntPtr jarg1, int jarg2, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg3);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="Form_GetFieldCount")]
  public static extern int Form_GetFieldCount(global::System.IntPtr jarg1, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPWStr)]string jarg2);

  /// <summary>
  /// Calls the native OnTimer directly. TimerCallback_director_connect, below, is the entry that
  /// gives native code a TimerCallbackDelegate to call back into managed code.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimerCallback_OnTimer")]
  public static extern void TimerCallback_OnTimer(global::System.IntPtr jarg1, int jarg2);

  /// <summary>
  /// The delegate passed here must stay referenced on the managed side for as long as the native
  /// object may invoke it, for the same reason the exception callbacks are kept in static fields.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="TimerCallback_director_connect")]
  public static extern void TimerCallback_director_connect(global::System.IntPtr jarg1, TimerCallback.TimerCallbackDelegate jarg2);

  /// <summary>
  /// Each delete entry frees the native object behind a pointer. Dispose clears swigCMemOwn before
  /// calling one and zeroes the pointer afterwards, so through those Dispose methods each pointer
  /// reaches its delete at most once.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_ChoiceOptionArray")]
  public static extern void delete_ChoiceOptionArray(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Control")]
  public static extern void delete_Control(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Field")]
  public static extern void delete_Field(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_FieldArray")]
  public static extern void delete_FieldArray(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Filler")]
  public static extern void delete_Filler(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_FillerAssistCallback")]
  public static extern void delete_FillerAssistCallback(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_Form")]
  public static extern void delete_Form(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="delete_TimerCallback")]
  public static extern void delete_TimerCallback(global::System.IntPtr jarg1);

  /// <summary>
  /// FieldArray constructors follow the ChoiceOptionArray pattern: _0 takes no argument and _1
  /// takes one pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FieldArray__SWIG_0")]
  public static extern global::System.IntPtr new_FieldArray__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FieldArray__SWIG_1")]
  public static extern global::System.IntPtr new_FieldArray__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// new_Field, new_Filler and new_Form take one or two pointers and return a new native object,
  /// which is released through the matching delete entry.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Field__SWIG_0")]
  public static extern global::System.IntPtr new_Field__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Field__SWIG_1")]
  public static extern global::System.IntPtr new_Field__SWIG_1(global::System.IntPtr jarg1);

  /// <summary>
  /// Pairs with delete_FillerAssistCallback, and with FillerAssistCallback_director_connect for
  /// attaching the managed delegates.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_FillerAssistCallback")]
  public static extern global::System.IntPtr new_FillerAssistCallback();

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Filler__SWIG_0")]
  public static extern global::System.IntPtr new_Filler__SWIG_0(global::System.IntPtr jarg1, global::System.IntPtr jarg2);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Filler__SWIG_1")]
  public static extern global::System.IntPtr new_Filler__SWIG_1(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_Form__SWIG_0")]
  public static extern global::System.IntPtr new_Form__SWIG_0(global::System.IntPtr jarg1);

  /// <summary>
  /// Pairs with delete_TimerCallback, which TimerCallback.Dispose calls only when it owns the
  /// pointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("evviria", EntryPoint="new_TimerCallback")]
  public static extern global::System.IntPtr new_TimerCallback();

}

}
