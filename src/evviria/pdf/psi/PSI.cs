/*
 * Wraps a native PSI object created either from a Bitmap2 or from a width and height, in both
 * cases with a simulate flag. Callers set the color, diameter and opacity, feed in points with a
 * PathPointType and a pressure through AddPoint, and can then read back the contents rectangle and
 * a bitmap. The result can also be converted into a PSInk2 annotation on a PdfPage. SetCallback
 * connects a managed IPSICallback through a PSICallback wrapper. Every call goes through
 * PSIModulePINVOKE, and all but IsEmpty rethrow any exception the native side recorded.
 */
using System;
using System.Runtime.CompilerServices;
using Windows.Foundation.Metadata;

namespace evviria.pdf.psi {
[MarshalingBehavior(MarshalingType.Agile)]
[Threading(ThreadingModel.Both)]
[VersionAttribute(0x01000000)]
[ActivatableAttribute(typeof(IPSIFactory), 0x01000000)]
internal sealed partial class PSI2 : global::System.IDisposable, IPSIClass {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal PSI2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(PSI2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~PSI2() {
    Dispose();
  }

  /// <summary>
  /// The bitmap is passed by its native pointer, so a null bitmap reaches native code as
  /// IntPtr.Zero.
  /// </summary>
  public PSI2(evviria.common.Bitmap2 bitmap, bool simulate) : this(PSIModulePINVOKE.new_PSI__SWIG_0(evviria.common.Bitmap2.getCPtr(bitmap), simulate), true) {
    if (PSIModulePINVOKE.SWIGPendingException.Pending) throw PSIModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public PSI2(int width, int height, bool simulate) : this(PSIModulePINVOKE.new_PSI__SWIG_1(width, height, simulate), true) {
    if (PSIModulePINVOKE.SWIGPendingException.Pending) throw PSIModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public PSI2(PSI2 other) : this(PSIModulePINVOKE.new_PSI__SWIG_2(PSI2.getCPtr(other)), true) {
    if (PSIModulePINVOKE.SWIGPendingException.Pending) throw PSIModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    bool ret = PSIModulePINVOKE.PSI_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each call builds a new PSICallback around callback; that wrapper pins itself with a GCHandle
  /// in its own constructor, so it stays reachable for native code even though nothing here keeps a
  /// reference to it.
  /// </summary>
  public void SetCallback(IPSICallback callback) {
    PSIModulePINVOKE.PSI_SetCallback(swigCPtr, PSICallback.getCPtr(new PSICallback(callback)));
    if (PSIModulePINVOKE.SWIGPendingException.Pending) throw PSIModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetColor(int color) {
    PSIModulePINVOKE.PSI_SetColor(swigCPtr, color);
    if (PSIModulePINVOKE.SWIGPendingException.Pending) throw PSIModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetDiameter(int diameter) {
    PSIModulePINVOKE.PSI_SetDiameter(swigCPtr, diameter);
    if (PSIModulePINVOKE.SWIGPendingException.Pending) throw PSIModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetOpacity(float opacity) {
    PSIModulePINVOKE.PSI_SetOpacity(swigCPtr, opacity);
    if (PSIModulePINVOKE.SWIGPendingException.Pending) throw PSIModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The point is passed by native pointer and the type as its int value, while pressure is passed
  /// as it is.
  /// </summary>
  public void AddPoint(evviria.common.fxcrt.PointF2 point, evviria.common.PathPointType type, float pressure) {
    PSIModulePINVOKE.PSI_AddPoint(swigCPtr, evviria.common.fxcrt.PointF2.getCPtr(point), (int)type, pressure);
    if (PSIModulePINVOKE.SWIGPendingException.Pending) throw PSIModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new owning Rect wrapper.
  /// </summary>
  public evviria.common.fxcrt.Rect GetContentsRect() {
    evviria.common.fxcrt.Rect ret = new evviria.common.fxcrt.Rect(PSIModulePINVOKE.PSI_GetContentsRect(swigCPtr), true);
    if (PSIModulePINVOKE.SWIGPendingException.Pending) throw PSIModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.common.Bitmap2 GetBitmap() {
    evviria.common.Bitmap2 ret = new evviria.common.Bitmap2(PSIModulePINVOKE.PSI_GetBitmap(swigCPtr), true);
    if (PSIModulePINVOKE.SWIGPendingException.Pending) throw PSIModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// page and annot_rect are passed as native pointers and rotate as an int; the annotation comes
  /// back in a new owning PSInk2.
  /// </summary>
  public evviria.pdf.annots.PSInk2 ConvertToPDFAnnot(evviria.pdf.PdfPage page, evviria.common.fxcrt.Rect annot_rect, evviria.common.Rotation rotate) {
    evviria.pdf.annots.PSInk2 ret = new evviria.pdf.annots.PSInk2(PSIModulePINVOKE.PSI_ConvertToPDFAnnot(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.Rect.getCPtr(annot_rect), (int)rotate), true);
    if (PSIModulePINVOKE.SWIGPendingException.Pending) throw PSIModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
