namespace evviria.pdf.objects {
  using Windows.Foundation.Metadata;
  using System;
  using System.Runtime.InteropServices.WindowsRuntime;

[Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)] [Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)] [Windows.Foundation.Metadata.Version(16777216u)]
[Windows.Foundation.Metadata.Static(typeof(IPDFStreamStatic), 16777216u)]
internal sealed partial class PdfStream :
    global::evviria.pdf.objects.IPDFObject
    , global::evviria.pdf.objects.IPDFStreamClass
{
  #region Begin SWIG Added Internal Methods
  /// <summary>
  /// Native handle shared with the objects layer. It is passed to both PDFStream_* and PDFObject_*
  /// calls.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// Every PdfStream created in this file passes false, so this wrapper does not own the native
  /// stream.
  /// </summary>
  private bool swigCMemOwn;

  internal PdfStream(IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = cPtr;
    swigCMemOwn = cMemoryOwn;
  }

  internal static IntPtr getCPtr(PdfStream obj) {
    if (obj != null) {
      return obj.swigCPtr;
    }
    return IntPtr.Zero;
  }

  /// <summary>
  /// Finalization is routed through Dispose, the same as in the other wrappers.
  /// </summary>
  ~PdfStream() {
    Dispose();
  }
  #endregion

  #region Methods
  /// <summary>Create a new PDF stream object.</summary>
  /// <param name="dictionary">[in] The PDF dictionary object.</param>
  /// <returns>If success, return a new pdf stream object,otherwise return <c>null</c>.</returns>
  public static PdfStream Create(PdfDictionary dictionary) {
    IntPtr cPtr = ObjectsModulePINVOKE.PDFStream_Create(PdfDictionary.getCPtr(dictionary));
    // A zero pointer means creation failed and maps to null. The wrapper is built before the
    // exception check and is dropped if an exception is pending.
    PdfStream ret = (cPtr == IntPtr.Zero) ? null : new PdfStream(cPtr, false);
    if (ObjectsModulePINVOKE.SWIGPendingException.Pending) {
      throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>Get a pdf dictionary object of a stream.</summary>
  /// <returns>A PDF dictionary object.</returns>
  public PdfDictionary GetDictionary() {
    IntPtr cPtr = ObjectsModulePINVOKE.PDFStream_GetDictionary(swigCPtr);
    // The dictionary wrapper is non-owning (false) and is null when the native side returns no
    // dictionary.
    PdfDictionary ret = (cPtr == IntPtr.Zero) ? null : new PdfDictionary(cPtr, false);
    if (ObjectsModulePINVOKE.SWIGPendingException.Pending) {
      throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>Get the final filter of the stream.</summary>
  public StreamFilterKind GetStreamFilter() {
    int retVal = ObjectsModulePINVOKE.PDFStream_GetStreamFilter(swigCPtr);
    if (ObjectsModulePINVOKE.SWIGPendingException.Pending) {
      throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
    }
    // The enum cast does not validate the int, so unknown filter codes pass through as unnamed
    // values.
    return (StreamFilterKind)retVal;
  }

  /// <summary>Get the data size of the stream.</summary>
  /// <param name="is_raw_data">[in] <c>true</c> means raw data size, while <c>false</c> means the decoded data size </param>
  public int GetDataSize(bool is_raw_data) {
    // Size the buffer for GetData with the same is_raw_data value. Raw and decoded sizes differ
    // for filtered streams.
    return ObjectsModulePINVOKE.PDFStream_GetDataSize(swigCPtr, is_raw_data);
  }

  /// <summary>Get the data of a PDF stream.</summary>
  /// <param name="is_raw_data">[in] <c>true</c> means raw data,while <c>false</c> means the decoded data </param>
  /// <param name="size">[in] The size of data output buffer.</param>
  /// <param name="out_buffer">[out] Returns the data buffer.</param>
  /// <returns>If success, return <c>true</c>; otherwise return <c>false</c>.</returns>
  public bool GetData(bool is_raw_data, uint size, [WriteOnlyArray]byte[] out_buffer) {
    // size must not exceed out_buffer.Length. For example, if GetDataSize(false) returns 4096,
    // allocate new byte[4096] and pass size 4096 with is_raw_data false. [WriteOnlyArray] means
    // only the written contents flow back to the caller.
    bool retVal = ObjectsModulePINVOKE.PDFStream_GetData(swigCPtr, is_raw_data, size, out_buffer);
    if (ObjectsModulePINVOKE.SWIGPendingException.Pending) {
      throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return retVal;
  }

  /// <summary>Set the data of a stream.</summary>
  /// <param name="buffer">[in] The data buffer.</param>
  /// <param name="size">[in] The size of the data.</param>
  public void SetData(Windows.Storage.Streams.IBuffer buffer, uint size) {
    // The buffer is handed over as a raw pointer. size counts bytes from its start and should not
    // exceed the buffer's Length.
    ObjectsModulePINVOKE.PDFStream_SetData(swigCPtr, Helper.ConvertBufferToIntPtr(buffer), size);
    if (ObjectsModulePINVOKE.SWIGPendingException.Pending) {
      throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>Import data into a PDF stream.</summary>
  /// <param name="file_read">[in] The file read callback.</param>
  /// <param name="stream_filter">[in] The filter to apply to stream.</param>
  public void ImportData(global::evviria.common.fxcrt.IFileReaderCallback file_read, StreamFilterKind stream_filter) {
    // Each call wraps the managed callback in a fresh FileReaderCallback and passes only that
    // wrapper's native pointer.
    ObjectsModulePINVOKE.PDFStream_ImportData(swigCPtr, global::evviria.common.fxcrt.FileReaderCallback.getCPtr(new global::evviria.common.fxcrt.FileReaderCallback(file_read)), (int)stream_filter);
    if (ObjectsModulePINVOKE.SWIGPendingException.Pending) {
      throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>Export data from a pdf stream.</summary>
  /// <param name="is_raw_data">[in] <c>true</c> means raw data,while <c>false</c> means the decoded data.</param>
  /// <returns>A file read callback object.</returns>
  public global::evviria.common.fxcrt.IFileReaderCallback ExportData(bool is_raw_data) {
    // The returned reader wrapper does not own its native handle (false).
    global::evviria.common.fxcrt.FileReaderCallback ret = new global::evviria.common.fxcrt.FileReaderCallback(ObjectsModulePINVOKE.PDFStream_ExportData(swigCPtr, is_raw_data), false);
    if (ObjectsModulePINVOKE.SWIGPendingException.Pending) {
      throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>
  /// swigCPtr is not cleared here, so the wrapper must not be used after Release.
  /// </summary>
  public void Release() {
    ObjectsModulePINVOKE.PDFObject_Release(swigCPtr);
  }

  /// <summary>
  /// The clone comes back as a non-owning wrapper, or null when the native side returns a zero
  /// pointer.
  /// </summary>
  public PdfObject CloneObject() {
    IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_CloneObject(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new PdfObject(cPtr, false);
  }

  /// <summary>
  /// This hides object.GetType(). Cast to object to get the runtime CLR type.
  /// </summary>
  public PdfValueKind GetType() {
    return (PdfValueKind)ObjectsModulePINVOKE.PDFObject_GetType(swigCPtr);
  }

  public int GetObjNum() {
    return ObjectsModulePINVOKE.PDFObject_GetObjNum(swigCPtr);
  }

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
    // Matrix, Rect and date wrappers own their handles (true), unlike the object wrappers, which
    // are created with false.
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

  public PdfStream GetStream() {
    IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_GetStream(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new PdfStream(cPtr, false);
  }
  #endregion
}
}
