/*
 * Wraps a native text state holding font, size, character and word spacing, rendering mode, origin
 * and text matrix. No field is cached on the managed side: each property access is one native call
 * on swigCPtr. Set replaces all fields in one native call and then checks for a pending native
 * exception. Instances from the public constructors own their native pointer. The finalizer calls
 * Dispose for wrappers that are collected without an explicit call.
 */
namespace evviria.pdf.graphics {

using System;
using System.Runtime.InteropServices;

[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
[global::Windows.Foundation.Metadata.Activatable(16777216u)]
[global::Windows.Foundation.Metadata.Activatable(typeof(ITextStateFactory), 16777216u)]
internal sealed partial class TextState2 : System.IDisposable, ITextStateClass {
  /// <summary>
  /// Native address of the state; every property reads or writes through it.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// Ownership flag, true for every instance made by the public constructors.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Adopts the pointer as given, without copying the native state.
  /// </summary>
  internal TextState2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static IntPtr getCPtr(TextState2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Runs on the finalizer thread when the wrapper is collected, sending it down the same Dispose
  /// path as an explicit call.
  /// </summary>
  ~TextState2() {
    Dispose();
  }

  /// <summary>
  /// The native state is built from all eight values inside the chained this(...) call before the
  /// body runs; textmatrix is marked read-only, so its values are only passed in.
  /// </summary>
  public TextState2([In] int version, [In] evviria.common.Font2 font, [In] float font_size, [In] float charspace, [In] float wordspace, [In] TextRenderingMode textmode, [In] evviria.common.fxcrt.PointF2 origin_position, [In] [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArrayAttribute()] float[] textmatrix) : this(GraphicsModulePINVOKE.new_TextState__SWIG_0(version, evviria.common.Font2.getCPtr(font), font_size, charspace, wordspace, (int)textmode, evviria.common.fxcrt.PointF2.getCPtr(origin_position), textmatrix), true) {
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a native state with whatever defaults native code supplies.
  /// </summary>
  public TextState2() : this(GraphicsModulePINVOKE.new_TextState__SWIG_1(), true) {
  }

  /// <summary>
  /// The new wrapper owns its own native object made from state's pointer; a null state reaches
  /// native code as zero.
  /// </summary>
  public TextState2([In] TextState2 state) : this(GraphicsModulePINVOKE.new_TextState__SWIG_2(TextState2.getCPtr(state)), true) {
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Set(int version, evviria.common.Font2 font, float font_size, float charspace, float wordspace, TextRenderingMode textmode, evviria.common.fxcrt.PointF2 origin_position, [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArrayAttribute()] float[] textmatrix) {
    GraphicsModulePINVOKE.TextState_Set(swigCPtr, version, evviria.common.Font2.getCPtr(font), font_size, charspace, wordspace, (int)textmode, evviria.common.fxcrt.PointF2.getCPtr(origin_position), textmatrix);
    if (GraphicsModulePINVOKE.SWIGPendingException.Pending) throw GraphicsModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int version {
    set {
      GraphicsModulePINVOKE.TextState_version_set(swigCPtr, value);
    } 
    get {
      return GraphicsModulePINVOKE.TextState_version_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Each get wraps the native font pointer without ownership, so disposing the returned Font2 does
  /// not free the font this state holds; the setter stores whatever getCPtr yields, zero for null.
  /// </summary>
  public evviria.common.Font2 font {
    set {
      GraphicsModulePINVOKE.TextState_font_set(swigCPtr, evviria.common.Font2.getCPtr(value));
    } 
    get {
      IntPtr cPtr = GraphicsModulePINVOKE.TextState_font_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new evviria.common.Font2(cPtr, false);
    } 
  }

  public float font_size {
    set {
      GraphicsModulePINVOKE.TextState_font_size_set(swigCPtr, value);
    } 
    get {
      return GraphicsModulePINVOKE.TextState_font_size_get(swigCPtr);
    } 
  }

  public float charspace {
    set {
      GraphicsModulePINVOKE.TextState_charspace_set(swigCPtr, value);
    } 
    get {
      return GraphicsModulePINVOKE.TextState_charspace_get(swigCPtr);
    } 
  }

  public float wordspace {
    set {
      GraphicsModulePINVOKE.TextState_wordspace_set(swigCPtr, value);
    } 
    get {
      return GraphicsModulePINVOKE.TextState_wordspace_get(swigCPtr);
    } 
  }

  public TextRenderingMode textmode {
    set {
      GraphicsModulePINVOKE.TextState_textmode_set(swigCPtr, (int)value);
    } 
    get {
      return (TextRenderingMode)GraphicsModulePINVOKE.TextState_textmode_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Like font, the getter returns a non-owning view, or null when native code gives a zero
  /// pointer.
  /// </summary>
  public evviria.common.fxcrt.PointF2 origin_position {
    set {
      GraphicsModulePINVOKE.TextState_origin_position_set(swigCPtr, evviria.common.fxcrt.PointF2.getCPtr(value));
    } 
    get {
      IntPtr cPtr = GraphicsModulePINVOKE.TextState_origin_position_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new evviria.common.fxcrt.PointF2(cPtr, false);
    } 
  }

  /// <summary>
  /// The matrix crosses as a float array in both directions, and its length is not checked on the
  /// managed side.
  /// </summary>
  public float[] textmatrix {
    set {
      GraphicsModulePINVOKE.TextState_textmatrix_set(swigCPtr, value);
    } 
    get {
      return GraphicsModulePINVOKE.TextState_textmatrix_get(swigCPtr);
    } 
  }
}

}
