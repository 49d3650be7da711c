/*
 * Wraps a native page-info record that holds width, height and rotation. Each property is read and
 * written straight through PDFModulePINVOKE on the handle swigCPtr. Rotation crosses the boundary
 * as an int in both directions, converted by casts. The three public constructors build an owned
 * native object from given values, from defaults, or as a copy of another wrapper's object.
 */
using System;
using System.Runtime.InteropServices;
using evviria.common;

namespace evviria.pdf {

[System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.Version(16777216)]
[global::Windows.Foundation.Metadata.Activatable(16777216)]
[global::Windows.Foundation.Metadata.Activatable(typeof(IPageBasicInfoFactory), 16777216)]
internal sealed partial class PageBasicInfo2 : IDisposable, IPageBasicInfoClass {
  /// <summary>
  /// Handle used by every accessor; the getters and setters keep no managed copy of the values.
  /// </summary>
  private IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal PageBasicInfo2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }
  /// <summary>
  /// A null wrapper maps to IntPtr.Zero, which is what the copy constructor sends for a null
  /// argument.
  /// </summary>
  internal static IntPtr getCPtr(PageBasicInfo2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer calls Dispose so cleanup still happens without an explicit dispose.
  /// </summary>
  ~PageBasicInfo2() {
    Dispose();
  }
  public PageBasicInfo2([In]float width, [In]float height, [In]Rotation rotation) : this(PDFModulePINVOKE.new_PageBasicInfo__SWIG_0(width, height, (int)rotation), true) {
  }

  public PageBasicInfo2() : this(PDFModulePINVOKE.new_PageBasicInfo__SWIG_1(), true) {
  }

  /// <summary>
  /// Copies from page_info's native object; a null page_info is sent as IntPtr.Zero, and any
  /// recorded native exception is rethrown.
  /// </summary>
  public PageBasicInfo2([In]PageBasicInfo2 page_info) : this(PDFModulePINVOKE.new_PageBasicInfo__SWIG_2(PageBasicInfo2.getCPtr(page_info)), true) {
  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets all three fields in one native call, with rotation cast to its int value.
  /// </summary>
  public void Set(float width, float height, Rotation rotation) {
    PDFModulePINVOKE.PageBasicInfo_Set(swigCPtr, width, height, (int)rotation);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public void put_width(float value) {
    PDFModulePINVOKE.PageBasicInfo_width_set(swigCPtr, value);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public float get_width() {
    return PDFModulePINVOKE.PageBasicInfo_width_get(swigCPtr);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public void put_height(float value) {
    PDFModulePINVOKE.PageBasicInfo_height_set(swigCPtr, value);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public float get_height() {
    return PDFModulePINVOKE.PageBasicInfo_height_get(swigCPtr);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public void put_rotation(Rotation value) {
    PDFModulePINVOKE.PageBasicInfo_rotation_set(swigCPtr, (int)value);
  }

  [System.Runtime.CompilerServices.SpecialName]
  public Rotation get_rotation() {
    // The int from native code is cast back to Rotation; C# allows this even for numbers that no
    // Rotation member names, so the result is not range-checked.
    Rotation ret = (Rotation)PDFModulePINVOKE.PageBasicInfo_rotation_get(swigCPtr);
    return ret;
  }
    
}

}
