/*
 * Wraps a native reading-bookmark handle and forwards title, page-index and date accessors to
 * PDFModulePINVOKE with the stored pointer. The one public constructor copies another bookmark
 * through a native call and owns the result.
 */
namespace evviria.pdf {

using System;
using System.Runtime.InteropServices;

[global::System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.Version(16777216)]
[global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.IReadingBookmarkFactory), 16777216)]
sealed internal partial class ReadingBookmark2 : global::System.IDisposable, evviria.pdf.IReadingBookmarkClass {
  /// <summary>
  /// Native bookmark handle, passed to every accessor.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Ownership flag: true for the copy constructor, and whatever the caller passes for the internal
  /// one.
  /// </summary>
  private bool swigCMemOwn;

  internal ReadingBookmark2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// A null bookmark yields IntPtr.Zero, so copying from null sends a zero handle to the native
  /// constructor.
  /// </summary>
  internal static global::System.IntPtr getCPtr(ReadingBookmark2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Finalization calls the same Dispose that IDisposable exposes.
  /// </summary>
  ~ReadingBookmark2() {
    Dispose();
  }

  public ReadingBookmark2([In] global::evviria.pdf.ReadingBookmark2 other) : this(PDFModulePINVOKE.new_ReadingBookmark(global::evviria.pdf.ReadingBookmark2.getCPtr(other)), true) {
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// IsEmpty and GetTitle return with no pending-exception check, unlike the other accessors.
  /// </summary>
  public bool IsEmpty() {
    bool ret = PDFModulePINVOKE.ReadingBookmark_IsEmpty(swigCPtr);
    return ret;
  }

  public string GetTitle() {
    string ret = PDFModulePINVOKE.ReadingBookmark_GetTitle(swigCPtr);
    return ret;
  }

  public void SetTitle(string title) {
    PDFModulePINVOKE.ReadingBookmark_SetTitle(swigCPtr, title);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetPageIndex() {
    int ret = PDFModulePINVOKE.ReadingBookmark_GetPageIndex(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPageIndex(int index) {
    PDFModulePINVOKE.ReadingBookmark_SetPageIndex(swigCPtr, index);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// is_creation_date picks which stored date is read; the returned PdfDateTime owns its handle.
  /// </summary>
  public global::evviria.common.PdfDateTime GetDateTime(bool is_creation_date) {
    global::evviria.common.PdfDateTime ret = new global::evviria.common.PdfDateTime(PDFModulePINVOKE.ReadingBookmark_GetDateTime(swigCPtr, is_creation_date), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same flag picks which of the stored dates date_time is written to; date_time goes by
  /// handle, so null becomes IntPtr.Zero.
  /// </summary>
  public void SetDateTime(global::evviria.common.PdfDateTime date_time, bool is_creation_date) {
    PDFModulePINVOKE.ReadingBookmark_SetDateTime(swigCPtr, global::evviria.common.PdfDateTime.getCPtr(date_time), is_creation_date);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
