/*
 * Drives interactive form filling. It is built from an InterForm plus an assist callback, draws
 * form fields through Render, and takes mouse, keyboard and focus input, each forwarded by
 * P/Invoke to the native filler behind swigCPtr. Pointer events carry a page, a PointF2 and a
 * flags int; the wheel event adds a delta, and key events carry only codes and flags. Each method
 * except IsEmpty checks for a native exception left pending and throws it, and the input and focus
 * methods return the native bool unchanged.
 */
namespace evviria.pdf.interform {
internal sealed partial class FormFiller : System.IDisposable, IFillerClass {
  /// <summary>
  /// Native filler pointer passed as the first argument of every InterFormModulePINVOKE call in
  /// this class.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Ownership flag from the constructor; both public constructors pass true after creating the
  /// native filler with a new_Filler call.
  /// </summary>
  private bool swigCMemOwn;

  internal FormFiller(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Null maps to IntPtr.Zero, so the copy constructor with null sends a zero pointer to
  /// new_Filler__SWIG_1.
  /// </summary>
  internal static global::System.IntPtr getCPtr(FormFiller obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose from the finalizer when the wrapper is collected without an explicit Dispose
  /// call.
  /// </summary>
  ~FormFiller() {
    Dispose();
  }

  /// <summary>
  /// The assist interface is wrapped in a new FillerAssistCallback, and that wrapper's native
  /// pointer is passed to the native constructor with the form's pointer; this class keeps no field
  /// for that wrapper.
  /// </summary>
  public FormFiller(InterForm form, IFillerAssistCallback assist) : this(InterFormModulePINVOKE.new_Filler__SWIG_0(InterForm.getCPtr(form), FillerAssistCallback.getCPtr(new FillerAssistCallback(assist))), true) {
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: native code builds the new filler from other's pointer, and a recorded
  /// native error is rethrown here.
  /// </summary>
  public FormFiller(FormFiller other) : this(InterFormModulePINVOKE.new_Filler__SWIG_1(FormFiller.getCPtr(other)), true) {
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    bool ret = InterFormModulePINVOKE.Filler_IsEmpty(swigCPtr);
    return ret;
  }

  public void Render(evviria.pdf.PdfPage page, evviria.common.fxcrt.Matrix2D2 matrix, evviria.common.Renderer2 renderer) {
    // Page, matrix and renderer each go over as raw pointers through their getCPtr helpers, so a
    // null argument arrives as IntPtr.Zero.
    InterFormModulePINVOKE.Filler_Render(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.Matrix2D2.getCPtr(matrix), evviria.common.Renderer2.getCPtr(renderer));
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Every pointer handler passes page, point and flags in that order, and flags is forwarded as an
  /// int without any check or translation here.
  /// </summary>
  public bool OnLButtonDown(evviria.pdf.PdfPage page, evviria.common.fxcrt.PointF2 point, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnLButtonDown(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.PointF2.getCPtr(point), flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool OnLButtonUp(evviria.pdf.PdfPage page, evviria.common.fxcrt.PointF2 point, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnLButtonUp(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.PointF2.getCPtr(point), flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool OnLButtonDoubleClick(evviria.pdf.PdfPage page, evviria.common.fxcrt.PointF2 point, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnLButtonDoubleClick(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.PointF2.getCPtr(point), flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool OnMouseMove(evviria.pdf.PdfPage page, evviria.common.fxcrt.PointF2 point, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnMouseMove(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.PointF2.getCPtr(point), flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool OnMouseEnter(evviria.pdf.PdfPage page, evviria.common.fxcrt.PointF2 point, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnMouseEnter(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.PointF2.getCPtr(point), flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool OnMouseHover(evviria.pdf.PdfPage page, evviria.common.fxcrt.PointF2 point, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnMouseHover(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.PointF2.getCPtr(point), flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool OnMouseLeave(evviria.pdf.PdfPage page, evviria.common.fxcrt.PointF2 point, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnMouseLeave(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.PointF2.getCPtr(point), flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the other pointer handlers, but delta is passed before flags; both are int, so swapping
  /// the two arguments still compiles and sends the wrong values.
  /// </summary>
  public bool OnMouseWheel(evviria.pdf.PdfPage page, evviria.common.fxcrt.PointF2 point, int delta, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnMouseWheel(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.PointF2.getCPtr(point), delta, flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool OnRButtonDown(evviria.pdf.PdfPage page, evviria.common.fxcrt.PointF2 point, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnRButtonDown(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.PointF2.getCPtr(point), flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool OnRButtonUp(evviria.pdf.PdfPage page, evviria.common.fxcrt.PointF2 point, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnRButtonUp(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.PointF2.getCPtr(point), flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool OnRButtonDoubleClick(evviria.pdf.PdfPage page, evviria.common.fxcrt.PointF2 point, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnRButtonDoubleClick(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.PointF2.getCPtr(point), flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool OnWheelButtonDown(evviria.pdf.PdfPage page, evviria.common.fxcrt.PointF2 point, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnWheelButtonDown(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.PointF2.getCPtr(point), flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool OnWheelButtonUp(evviria.pdf.PdfPage page, evviria.common.fxcrt.PointF2 point, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnWheelButtonUp(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.PointF2.getCPtr(point), flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool OnWheelButtonDoubleClick(evviria.pdf.PdfPage page, evviria.common.fxcrt.PointF2 point, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnWheelButtonDoubleClick(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), evviria.common.fxcrt.PointF2.getCPtr(point), flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Keyboard handlers take no page or point; key_code and flags go to native code unchanged.
  /// </summary>
  public bool OnKeyDown(int key_code, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnKeyDown(swigCPtr, key_code, flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool OnKeyUp(int key_code, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnKeyUp(swigCPtr, key_code, flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Separate from OnKeyDown and OnKeyUp: it forwards a character code rather than a key code, with
  /// flags as the second int.
  /// </summary>
  public bool OnChar(int char_code, int flags) {
    bool ret = InterFormModulePINVOKE.Filler_OnChar(swigCPtr, char_code, flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null control becomes IntPtr.Zero through Control2.getCPtr; the bool result comes straight
  /// from the native call.
  /// </summary>
  public bool SetFocus(Control2 control) {
    bool ret = InterFormModulePINVOKE.Filler_SetFocus(swigCPtr, Control2.getCPtr(control));
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no control argument; the native filler decides what loses focus and reports it as a
  /// bool.
  /// </summary>
  public bool KillFocus() {
    bool ret = InterFormModulePINVOKE.Filler_KillFocus(swigCPtr);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void HighlightFormFields(bool is_highlight) {
    // The flag is forwarded as a bool with no local state, so each call replaces the previous
    // highlight setting on the native side.
    InterFormModulePINVOKE.Filler_HighlightFormFields(swigCPtr, is_highlight);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetHighlightColor(uint color) {
    // The colour goes to native code as an unsigned 32-bit value without any conversion here.
    InterFormModulePINVOKE.Filler_SetHighlightColor(swigCPtr, color);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
