/*
 * Lists the text links found on a TextPage2 through a native object created from that page.
 * Callers read GetTextLinkCount and then fetch links by index with GetTextLink. Each of those
 * calls rethrows any exception the native side recorded.
 */
using System;
using System.Runtime.InteropServices;

namespace evviria.pdf {

[System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.Version(16777216)]
[global::Windows.Foundation.Metadata.Activatable(typeof(IPageTextLinksFactory), 16777216)]
internal sealed partial class PageTextLinks2 : IDisposable, IPageTextLinksClass {
  /// <summary>
  /// Handle to the native link collection built in the public constructor.
  /// </summary>
  private IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal PageTextLinks2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }
  internal static IntPtr getCPtr(PageTextLinks2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~PageTextLinks2() {
    Dispose();
  }
  /// <summary>
  /// A null page is passed as IntPtr.Zero, and a recorded native exception is thrown before the
  /// constructor returns.
  /// </summary>
  public PageTextLinks2([In]TextPage2 page) : this(PDFModulePINVOKE.new_PageTextLinks__SWIG_0(TextPage2.getCPtr(page)), true) {
  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    return PDFModulePINVOKE.PageTextLinks_IsEmpty(swigCPtr);
  }

  public int GetTextLinkCount() {
    int ret = PDFModulePINVOKE.PageTextLinks_GetTextLinkCount(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TextLink2 GetTextLink(int index) {
    // Each call wraps the native result in a fresh owning TextLink2, so two calls for the same
    // index yield separate wrappers.
    TextLink2 ret = new TextLink2(PDFModulePINVOKE.PageTextLinks_GetTextLink(swigCPtr, index), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
    
}

}
