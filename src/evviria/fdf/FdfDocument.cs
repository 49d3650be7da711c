/*
 * Wraps a native FDF document handle behind PDFModulePINVOKE. Each public constructor obtains a
 * native pointer from one of several native creators (by type, path, memory buffer or reader
 * callback), and the instance methods hand that pointer to the matching native function. After
 * most native calls, an exception recorded on the native side is rethrown as a managed one. The
 * pointer is freed by Dispose, or by the finalizer if Dispose never ran, but only when the
 * instance owns it.
 */
namespace evviria.fdf {

using System;
using System.Runtime.InteropServices;

internal sealed partial class FdfDocument : global::System.IDisposable, IFDFDocClass {
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// True when this instance must free the native object; Dispose clears it before deleting, so a
  /// later Dispose or finalizer cannot delete twice.
  /// </summary>
  private bool swigCMemOwn;

  internal FdfDocument(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// A null wrapper yields IntPtr.Zero, so callers can pass a missing document as a zero pointer.
  /// </summary>
  internal static global::System.IntPtr getCPtr(FdfDocument obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~FdfDocument() {
    Dispose();
  }

  /// <summary>
  /// The callback interface is wrapped in a FileReaderCallback whose native pointer goes to the
  /// creator; the returned document pointer is owned (true).
  /// </summary>
  public FdfDocument(global::evviria.common.fxcrt.IFileReaderCallback file_read) : this(global::evviria.pdf.PDFModulePINVOKE.new_FDFDoc__SWIG_3(global::evviria.common.fxcrt.FileReaderCallback.getCPtr(new global::evviria.common.fxcrt.FileReaderCallback(file_read))), true) {
    if (global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public FdfDocument(Type type, int unused1, int unused2, int unused3, int unused4, int unused5) : this(global::evviria.pdf.PDFModulePINVOKE.new_FDFDoc__SWIG_0((int)type), true) {
    if (global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public FdfDocument(string path, int unused) : this(global::evviria.pdf.PDFModulePINVOKE.new_FDFDoc__SWIG_1(path), true) {
    if (global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Chains to the reader-callback constructor through a CFileReaderCallback over the file, which
  /// also performs the pending-exception check.
  /// </summary>
  public FdfDocument(global::Windows.Storage.StorageFile file, int unused1, int unused2, int unused3, int unused4) : this(new global::evviria.pdf.CFileReaderCallback(file, 0ul)) {
  }

  /// <summary>
  /// The buffer becomes a raw pointer and is passed with the caller's length as given, so that
  /// length must lie within the buffer.
  /// </summary>
  public FdfDocument(global::Windows.Storage.Streams.IBuffer buffer, uint length, int unused) : this(global::evviria.pdf.PDFModulePINVOKE.new_FDFDoc__SWIG_2(global::evviria.Helper.ConvertBufferToIntPtr(buffer), length), true) {
    if (global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    bool ret = global::evviria.pdf.PDFModulePINVOKE.FDFDoc_IsEmpty(swigCPtr);
    return ret;
  }

  public string GetPDFPath() {
    string ret = global::evviria.pdf.PDFModulePINVOKE.FDFDoc_GetPDFPath(swigCPtr);
    if (global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetPDFPath(string pdf_path) {
    bool ret = global::evviria.pdf.PDFModulePINVOKE.FDFDoc_SetPDFPath(swigCPtr, pdf_path);
    if (global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SaveAs(string file_path) {
    bool ret = global::evviria.pdf.PDFModulePINVOKE.FDFDoc_SaveAs__SWIG_0(swigCPtr, file_path);
    if (global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SaveAs(global::evviria.common.fxcrt.IFileWriterCallback file) {
    bool ret = global::evviria.pdf.PDFModulePINVOKE.FDFDoc_SaveAs__SWIG_1(swigCPtr, global::evviria.common.fxcrt.FileWriterCallback.getCPtr(new global::evviria.common.fxcrt.FileWriterCallback(file)));
    if (global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SaveAs(global::Windows.Storage.StorageFile file) {
    return SaveAs(new global::evviria.pdf.CFileWriterCallback(file, 0ul));
  }

  public void Dispose() {
    // The lock keeps concurrent Dispose calls apart, and clearing the owned flag first keeps
    // delete_FDFDoc to one run.
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::evviria.pdf.PDFModulePINVOKE.delete_FDFDoc(swigCPtr);
        }
        // Zeroed even when not owned, so a borrowed pointer is dropped without being freed.
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

}

}
