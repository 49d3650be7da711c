/*
 * Wraps a native PDF object handle stored as an IntPtr. Static factories build native objects from
 * booleans, floats, integers, strings, names, date-times and document references, and instance
 * accessors read values back through the same handle. A zero native pointer becomes null instead
 * of a wrapper. Each factory and each accessor that returns a PdfObject, PdfArray, PdfDictionary
 * or PdfStream passes false as the ownership flag, while matrix, rect and date-time results are
 * built with true. Calls that can raise a native error check the pending-exception slot and
 * rethrow before returning.
 */
namespace evviria.pdf.objects {
  using Windows.Foundation.Metadata;
  using System;

[Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)] [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)] [Windows.Foundation.Metadata.Version(16777216u)]
[Windows.Foundation.Metadata.Static(typeof(IPDFObjectStatic), 16777216u)]
internal sealed partial class PdfObject :
    System.IDisposable
    , global::evviria.pdf.objects.IPDFObject
{
  #region Begin SWIG Added Internal Methods
  /// <summary>
  /// Native handle passed to every instance call; IntPtr.Zero is what getCPtr yields for a null
  /// wrapper.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// Records whether this wrapper was created as owning the native object; each wrapper this class
  /// builds for itself passes false.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Only stores the values with no validation, so a zero pointer gives a wrapper whose calls all
  /// pass zero to native code.
  /// </summary>
  internal PdfObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Lets native calls receive a zero pointer for a null argument instead of throwing
  /// NullReferenceException here.
  /// </summary>
  internal static IntPtr getCPtr(PdfObject obj) {
    if (obj != null) {
      return obj.swigCPtr;
    }
    return IntPtr.Zero;
  }
  #endregion

  #region Methods
  /// <summary>Create a PDF object from a boolean value.</summary>
  public static PdfObject CreateFromBoolean(bool boolean_value) {
    IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_CreateFromBoolean(boolean_value);
    // A zero result means native creation failed and is mapped to null; these primitive factories
    // do not consult the pending-exception slot.
    return (cPtr == IntPtr.Zero) ? null : new PdfObject(cPtr, false);
  }

  /// <summary>Create a PDF object from a float value.</summary>
  public static PdfObject CreateFromFloat(float float_value) {
    IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_CreateFromFloat(float_value);
    return (cPtr == IntPtr.Zero) ? null : new PdfObject(cPtr, false);
  }

  /// <summary>Create a PDF object from an integer value.</summary>
  public static PdfObject CreateFromInteger(int integer_value) {
    IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_CreateFromInteger(integer_value);
    return (cPtr == IntPtr.Zero) ? null : new PdfObject(cPtr, false);
  }

  /// <summary>Create a PDF object from a string.</summary>
  public static PdfObject CreateFromString(string string_value) {
    IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_CreateFromString(string_value);
    return (cPtr == IntPtr.Zero) ? null : new PdfObject(cPtr, false);
  }

  /// <summary>Create a PDF name object.</summary>
  public static PdfObject CreateFromName(string name) {
    IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_CreateFromName(name);
    return (cPtr == IntPtr.Zero) ? null : new PdfObject(cPtr, false);
  }

  /// <summary>Create a PDF object from a date time.</summary>
  public static PdfObject CreateFromDateTime(global::evviria.common.PdfDateTime date_time) {
    // The date-time wrapper is reduced to its native pointer, so a null date_time reaches native
    // code as IntPtr.Zero.
    IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_CreateFromDateTime(global::evviria.common.PdfDateTime.getCPtr(date_time));
    PdfObject ret = (cPtr == IntPtr.Zero) ? null : new PdfObject(cPtr, false);
    // Checked after the wrapper is built, so when an error is pending that wrapper is discarded
    // and the exception propagates instead of a possibly invalid result.
    if (ObjectsModulePINVOKE.SWIGPendingException.Pending) {
      throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>Create a reference object to an indirect object of a document.</summary>
  public static PdfObject CreateReference(global::evviria.pdf.PdfDocument document, int object_number) {
    // The document handle and object_number go to native code unchanged; a failed lookup yields
    // zero and thus null.
    IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_CreateReference(global::evviria.pdf.PdfDocument.getCPtr(document), object_number);
    PdfObject ret = (cPtr == IntPtr.Zero) ? null : new PdfObject(cPtr, false);
    if (ObjectsModulePINVOKE.SWIGPendingException.Pending) {
      throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>
  /// Forwards the stored handle to the native release entry point; swigCPtr itself is left as it
  /// was.
  /// </summary>
  public void Release() {
    ObjectsModulePINVOKE.PDFObject_Release(swigCPtr);
  }

  public PdfObject CloneObject() {
    IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_CloneObject(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new PdfObject(cPtr, false);
  }

  /// <summary>
  /// The native integer is cast without a range check, so an unexpected value becomes an unnamed
  /// PdfValueKind value rather than an error.
  /// </summary>
  public PdfValueKind GetType() {
    return (PdfValueKind)ObjectsModulePINVOKE.PDFObject_GetType(swigCPtr);
  }

  public int GetObjNum() {
    return ObjectsModulePINVOKE.PDFObject_GetObjNum(swigCPtr);
  }

  /// <summary>
  /// Numeric and boolean getters rethrow any pending native error, so a failed read throws instead
  /// of returning a default.
  /// </summary>
  public int GetInteger() {
    int retVal = ObjectsModulePINVOKE.PDFObject_GetInteger(swigCPtr);
    if (ObjectsModulePINVOKE.SWIGPendingException.Pending) {
      throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return retVal;
  }

  public float GetFloat() {
    float retVal = ObjectsModulePINVOKE.PDFObject_GetFloat(swigCPtr);
    if (ObjectsModulePINVOKE.SWIGPendingException.Pending) {
      throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return retVal;
  }

  public bool GetBoolean() {
    bool retVal = ObjectsModulePINVOKE.PDFObject_GetBoolean(swigCPtr);
    if (ObjectsModulePINVOKE.SWIGPendingException.Pending) {
      throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return retVal;
  }

  public global::evviria.common.fxcrt.Matrix2D2 GetMatrix() {
    // Unlike object wrappers, matrix, rect and date-time results are constructed with the
    // ownership flag true.
    global::evviria.common.fxcrt.Matrix2D2 ret = new global::evviria.common.fxcrt.Matrix2D2(ObjectsModulePINVOKE.PDFObject_GetMatrix(swigCPtr), true);
    if (ObjectsModulePINVOKE.SWIGPendingException.Pending) {
      throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  public global::evviria.common.fxcrt.Rect GetRect() {
    global::evviria.common.fxcrt.Rect ret = new global::evviria.common.fxcrt.Rect(ObjectsModulePINVOKE.PDFObject_GetRect(swigCPtr), true);
    if (ObjectsModulePINVOKE.SWIGPendingException.Pending) {
      throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>
  /// Returns null when native resolution yields zero; the result is another non-owning wrapper.
  /// </summary>
  public PdfObject GetDirectObject() {
    IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_GetDirectObject(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new PdfObject(cPtr, false);
  }

  public global::evviria.common.PdfDateTime GetDateTime() {
    global::evviria.common.PdfDateTime ret = new global::evviria.common.PdfDateTime(ObjectsModulePINVOKE.PDFObject_GetDateTime(swigCPtr), true);
    if (ObjectsModulePINVOKE.SWIGPendingException.Pending) {
      throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>
  /// String getters return the marshalled native string directly with no pending-exception check.
  /// </summary>
  public string GetName() {
    return ObjectsModulePINVOKE.PDFObject_GetName(swigCPtr);
  }

  public string GetString() {
    return ObjectsModulePINVOKE.PDFObject_GetString(swigCPtr);
  }

  public string GetWideString() {
    return ObjectsModulePINVOKE.PDFObject_GetWideString(swigCPtr);
  }

  public PdfArray GetArray() {
    IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_GetArray(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new PdfArray(cPtr, false);
  }

  public PdfDictionary GetDict() {
    IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_GetDict(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new PdfDictionary(cPtr, false);
  }

  /// <summary>
  /// Wraps the same native result as a PdfStream, so stream-specific calls become available on it.
  /// </summary>
  public PdfStream GetStream() {
    IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_GetStream(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new PdfStream(cPtr, false);
  }
  #endregion
}
}
