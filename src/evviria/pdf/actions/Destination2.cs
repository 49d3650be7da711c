/*
 * Wraps a native PDF destination: a page plus the way the view is placed on it. Static factories
 * build a destination for each fit mode from a document, a page index and whatever coordinates
 * that mode needs. A public constructor wraps an existing destination array instead. Getters read
 * back the page index, zoom mode, coordinates and underlying array. Each call forwards the held
 * native pointer to ActionsModulePINVOKE, and most calls throw any native exception that call left
 * pending.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.pdf.actions {
[MarshalingBehaviorAttribute(MarshalingType.Agile)]
[ThreadingAttribute(ThreadingModel.Both)]
[VersionAttribute(16777216u)]
[ActivatableAttribute(typeof(IDestinationFactory), 16777216u)]
[StaticAttribute(typeof(IDestinationStatic), 16777216u)]
internal sealed partial class Destination2 : IDisposable, IDestinationClass{
  /// <summary>
  /// Native handle that each getter forwards; getCPtr exposes it to other wrappers.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// Set true by every factory and by the public constructor.
  /// </summary>
  private bool swigCMemOwn;

  internal Destination2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// A null destination becomes IntPtr.Zero, so callers such as setters elsewhere can pass null
  /// without a managed exception here.
  /// </summary>
  internal static IntPtr getCPtr(Destination2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Finalization goes through Dispose, so the same cleanup path runs for instances that were never
  /// disposed.
  /// </summary>
  ~Destination2() {
    Dispose();
  }

  /// <summary>
  /// The coordinates and zoom factor are forwarded unchanged. For example, CreateXYZ(doc, 0, 72f,
  /// 720f, 1.5f) asks for page index 0, with the point (72, 720) at the view's upper left and a
  /// zoom factor of 1.5.
  /// </summary>
  public static Destination2 CreateXYZ([In] PdfDocument document, [In] int page_index, [In] float left, [In] float top, [In] float zoom_factor) {
    Destination2 ret = new Destination2(ActionsModulePINVOKE.Destination_CreateXYZ(PdfDocument.getCPtr(document), page_index, left, top, zoom_factor), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Needs only the page, because the fit mode itself determines the whole placement.
  /// </summary>
  public static Destination2 CreateFitPage([In] PdfDocument document, [In] int page_index) {
    Destination2 ret = new Destination2(ActionsModulePINVOKE.Destination_CreateFitPage(PdfDocument.getCPtr(document), page_index), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only a top coordinate because the width is fitted. CreateFitVert below is the mirror
  /// case and takes only left.
  /// </summary>
  public static Destination2 CreateFitHorz([In] PdfDocument document, [In] int page_index, [In] float top) {
    Destination2 ret = new Destination2(ActionsModulePINVOKE.Destination_CreateFitHorz(PdfDocument.getCPtr(document), page_index, top), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Destination2 CreateFitVert([In] PdfDocument document, [In] int page_index, [In] float left) {
    Destination2 ret = new Destination2(ActionsModulePINVOKE.Destination_CreateFitVert(PdfDocument.getCPtr(document), page_index, left), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The argument order is left, bottom, right, top. A box from (50,100) to (300,400) on page index
  /// 2 is CreateFitRect(doc, 2, 50f, 100f, 300f, 400f); swapping bottom and top passes an inverted
  /// box to native code.
  /// </summary>
  public static Destination2 CreateFitRect([In] PdfDocument document, [In] int page_index, [In] float left, [In] float bottom, [In] float right, [In] float top) {
    Destination2 ret = new Destination2(ActionsModulePINVOKE.Destination_CreateFitRect(PdfDocument.getCPtr(document), page_index, left, bottom, right, top), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The B variants parallel FitPage, FitHorz and FitVert but fit the page content's bounding box
  /// rather than the whole page.
  /// </summary>
  public static Destination2 CreateFitBBox([In] PdfDocument document, [In] int page_index) {
    Destination2 ret = new Destination2(ActionsModulePINVOKE.Destination_CreateFitBBox(PdfDocument.getCPtr(document), page_index), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Destination2 CreateFitBHorz([In] PdfDocument document, [In] int page_index, [In] float top) {
    Destination2 ret = new Destination2(ActionsModulePINVOKE.Destination_CreateFitBHorz(PdfDocument.getCPtr(document), page_index, top), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Destination2 CreateFitBVert([In] PdfDocument document, [In] int page_index, [In] float left) {
    Destination2 ret = new Destination2(ActionsModulePINVOKE.Destination_CreateFitBVert(PdfDocument.getCPtr(document), page_index, left), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the public constructor, this starts from an array, but it also takes the document and
  /// checks for a pending native exception.
  /// </summary>
  public static Destination2 CreateFromPDFArray([In] PdfDocument document, [In] evviria.pdf.objects.PdfArray pdf_array) {
    Destination2 ret = new Destination2(ActionsModulePINVOKE.Destination_CreateFromPDFArray(PdfDocument.getCPtr(document), evviria.pdf.objects.PdfArray.getCPtr(pdf_array)), true);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Destination2([In] evviria.pdf.objects.PdfArray dest_array) : this(ActionsModulePINVOKE.new_Destination__SWIG_0(evviria.pdf.objects.PdfArray.getCPtr(dest_array)), true) {
  }

  public bool IsEmpty() {
    return ActionsModulePINVOKE.Destination_IsEmpty(swigCPtr);
  }

  /// <summary>
  /// The document travels with every call; a null document reaches native code as IntPtr.Zero.
  /// </summary>
  public int GetPageIndex(PdfDocument document) {
    int ret = ActionsModulePINVOKE.Destination_GetPageIndex(swigCPtr, PdfDocument.getCPtr(document));
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ZoomType GetZoomMode() {
    // The native int is cast to ZoomType without a range check, so an unrecognised value becomes
    // an undefined enum value rather than an error.
    int ret = ActionsModulePINVOKE.Destination_GetZoomMode(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return (ZoomType)ret;
  }

  public float GetLeft() {
    // A float cannot express an absent value, so read IsLeftNull before trusting this result;
    // GetTop pairs with IsTopNull in the same way.
    float ret = ActionsModulePINVOKE.Destination_GetLeft(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsLeftNull() {
    bool ret = ActionsModulePINVOKE.Destination_IsLeftNull(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetTop() {
    float ret = ActionsModulePINVOKE.Destination_GetTop(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsTopNull() {
    bool ret = ActionsModulePINVOKE.Destination_IsTopNull(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Right and bottom have no null test; they carry meaning only for modes that set them, such as
  /// the rectangle fit.
  /// </summary>
  public float GetRight() {
    float ret = ActionsModulePINVOKE.Destination_GetRight(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetBottom() {
    float ret = ActionsModulePINVOKE.Destination_GetBottom(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetZoomFactor() {
    float ret = ActionsModulePINVOKE.Destination_GetZoomFactor(swigCPtr);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.objects.PdfArray GetDestArray() {
    IntPtr cPtr = ActionsModulePINVOKE.Destination_GetDestArray(swigCPtr);
    // A zero handle gives null. Otherwise the array is wrapped with false, whereas the factories
    // wrap their results with true.
    evviria.pdf.objects.PdfArray ret = (cPtr == IntPtr.Zero) ? null : new evviria.pdf.objects.PdfArray(cPtr, false);
    if (ActionsModulePINVOKE.SWIGPendingException.Pending) throw ActionsModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
