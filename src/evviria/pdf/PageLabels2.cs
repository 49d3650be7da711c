/*
 * Reads and edits the page labels of a PdfDocument through a native object created for that
 * document. Each query and edit passes a page index, together with the handle swigCPtr, to
 * PDFModulePINVOKE. After most calls a pending native exception is rethrown as a managed one.
 * Label styles cross the boundary as ints cast to and from TextStyle. GetNumberTree exposes the
 * underlying PdfNumberTree as a new wrapper that owns its native object.
 */
using System;
using System.Runtime.InteropServices;
using evviria.pdf.objects;

namespace evviria.pdf {

[System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.Version(16777216)]
[global::Windows.Foundation.Metadata.Activatable(typeof(IPageLabelsFactory), 16777216)]
internal sealed partial class PageLabels2 : IDisposable, IPageLabelsClass {
  private IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal PageLabels2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }
  /// <summary>
  /// A null wrapper yields IntPtr.Zero instead of throwing.
  /// </summary>
  internal static IntPtr getCPtr(PageLabels2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer falls back to Dispose for wrappers that were never disposed.
  /// </summary>
  ~PageLabels2() {
    Dispose();
  }
  /// <summary>
  /// The document's handle is passed as is; a null document becomes IntPtr.Zero.
  /// </summary>
  public PageLabels2([In]PdfDocument document) : this(PDFModulePINVOKE.new_PageLabels__SWIG_0(PdfDocument.getCPtr(document)), true) {
  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    return PDFModulePINVOKE.PageLabels_IsEmpty(swigCPtr);
  }

  public string GetPageLabelTitle(int page_index) {
    string ret = PDFModulePINVOKE.PageLabels_GetPageLabelTitle(swigCPtr, page_index);
    return ret;
  }

  public bool HasPageLabel(int page_index) {
    bool ret = PDFModulePINVOKE.PageLabels_HasPageLabel(swigCPtr, page_index);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TextStyle GetPageLabelStyle(int page_index) {
    // The native int is cast to TextStyle without a range check.
    TextStyle ret = (TextStyle)PDFModulePINVOKE.PageLabels_GetPageLabelStyle(swigCPtr, page_index);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetPageLabelPrefix(int page_index) {
    string ret = PDFModulePINVOKE.PageLabels_GetPageLabelPrefix(swigCPtr, page_index);
    return ret;
  }

  public int GetPageLabelStart(int page_index) {
    // Returns the first label number as reported natively, after rethrowing any recorded
    // exception.
    int ret = PDFModulePINVOKE.PageLabels_GetPageLabelStart(swigCPtr, page_index);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// label_style is sent as its int value, while first_label_number and prefix_string go through as
  /// given.
  /// </summary>
  public void SetPageLabel(int page_index, TextStyle label_style, int first_label_number, string prefix_string) {
    PDFModulePINVOKE.PageLabels_SetPageLabel(swigCPtr, page_index, (int)label_style, first_label_number, prefix_string);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemovePageLabel(int page_index) {
    PDFModulePINVOKE.PageLabels_RemovePageLabel(swigCPtr, page_index);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes labels in one native call with no page index, whereas RemovePageLabel targets a single
  /// index.
  /// </summary>
  public void RemoveAll() {
    PDFModulePINVOKE.PageLabels_RemoveAll(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public PdfNumberTree GetNumberTree() {
    // Ownership is true, so the caller receives a PdfNumberTree wrapper that owns the returned
    // native object.
    PdfNumberTree ret = new PdfNumberTree(PDFModulePINVOKE.PageLabels_GetNumberTree(swigCPtr), true);
    return ret;
  }

}

}
