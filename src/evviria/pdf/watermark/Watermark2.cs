/*
 * Wraps a native watermark for a PDF document with options from WatermarkSettings2. It can be
 * built from text with text properties, a bitmap, one frame of an image or an existing page, or
 * copied from another watermark. Each constructor creates the native object in its chained
 * this(...) call with ownership set, then throws any exception native code recorded. The finalized
 * or disposed wrapper goes through Dispose.
 */
namespace evviria.pdf.watermark {

using System;
using System.Runtime.InteropServices;

[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
[global::Windows.Foundation.Metadata.Activatable(typeof(IWatermarkFactory), 16777216u)]
internal sealed partial class Watermark2 : System.IDisposable, IWatermarkClass {
  /// <summary>
  /// Native address used by every query and by InsertToPage.
  /// </summary>
  private IntPtr swigCPtr;
  private bool swigCMemOwn;

  /// <summary>
  /// Adopts the pointer without copying; cMemoryOwn marks whether this wrapper owns it.
  /// </summary>
  internal Watermark2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static IntPtr getCPtr(Watermark2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Runs when the wrapper is collected and routes it through Dispose.
  /// </summary>
  ~Watermark2() {
    Dispose();
  }

  /// <summary>
  /// Text source: text is passed as a string and properties and settings as native pointers, so a
  /// null wrapper arrives as zero.
  /// </summary>
  public Watermark2([In] evviria.pdf.PdfDocument document, [In] string text, [In] WatermarkTextProperties2 properties, [In] WatermarkSettings2 settings, [In] int unused1, [In] int unused2, [In] int unused3) : this(WatermarkModulePINVOKE.new_Watermark__SWIG_0(evviria.pdf.PdfDocument.getCPtr(document), text, WatermarkTextProperties2.getCPtr(properties), WatermarkSettings2.getCPtr(settings)), true) {
    if (WatermarkModulePINVOKE.SWIGPendingException.Pending) throw WatermarkModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Watermark2([In] evviria.pdf.PdfDocument document, [In] evviria.common.Bitmap2 bitmap, [In] WatermarkSettings2 settings, [In] int unused) : this(WatermarkModulePINVOKE.new_Watermark__SWIG_1(evviria.pdf.PdfDocument.getCPtr(document), evviria.common.Bitmap2.getCPtr(bitmap), WatermarkSettings2.getCPtr(settings)), true) {
    if (WatermarkModulePINVOKE.SWIGPendingException.Pending) throw WatermarkModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// frame_index selects the frame of image and is forwarded without any managed-side range check.
  /// </summary>
  public Watermark2([In] evviria.pdf.PdfDocument document, [In] evviria.common.Image2 image, [In] int frame_index, [In] WatermarkSettings2 settings, [In] int unused1, [In] int unused2) : this(WatermarkModulePINVOKE.new_Watermark__SWIG_2(evviria.pdf.PdfDocument.getCPtr(document), evviria.common.Image2.getCPtr(image), frame_index, WatermarkSettings2.getCPtr(settings)), true) {
    if (WatermarkModulePINVOKE.SWIGPendingException.Pending) throw WatermarkModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Watermark2([In] evviria.pdf.PdfDocument document, [In] evviria.pdf.PdfPage page, [In] WatermarkSettings2 settings) : this(WatermarkModulePINVOKE.new_Watermark__SWIG_3(evviria.pdf.PdfDocument.getCPtr(document), evviria.pdf.PdfPage.getCPtr(page), WatermarkSettings2.getCPtr(settings)), true) {
    if (WatermarkModulePINVOKE.SWIGPendingException.Pending) throw WatermarkModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The new wrapper owns its own native watermark made from other's pointer; null arrives as zero.
  /// </summary>
  public Watermark2([In] Watermark2 other) : this(WatermarkModulePINVOKE.new_Watermark__SWIG_4(Watermark2.getCPtr(other)), true) {
    if (WatermarkModulePINVOKE.SWIGPendingException.Pending) throw WatermarkModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    return WatermarkModulePINVOKE.Watermark_IsEmpty(swigCPtr);
  }

  /// <summary>
  /// Width and height are fetched from native code on each call; if an error was recorded there,
  /// the method throws instead of returning the value.
  /// </summary>
  public float GetWidth() {
    float ret = WatermarkModulePINVOKE.Watermark_GetWidth(swigCPtr);
    if (WatermarkModulePINVOKE.SWIGPendingException.Pending) throw WatermarkModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetHeight() {
    float ret = WatermarkModulePINVOKE.Watermark_GetHeight(swigCPtr);
    if (WatermarkModulePINVOKE.SWIGPendingException.Pending) throw WatermarkModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native success flag unless an exception was recorded, which is thrown instead; a
  /// null page reaches native code as a zero pointer.
  /// </summary>
  public bool InsertToPage(evviria.pdf.PdfPage page) {
    bool ret = WatermarkModulePINVOKE.Watermark_InsertToPage(swigCPtr, evviria.pdf.PdfPage.getCPtr(page));
    if (WatermarkModulePINVOKE.SWIGPendingException.Pending) throw WatermarkModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
