/*
 * Exposes native watermark settings and text properties as managed classes. Each keeps a pointer
 * to its native object and passes each field accessor to a WatermarkModulePINVOKE entry point.
 * Each class can be built from explicit values, with no arguments, or as a copy of another
 * instance, and its Set method replaces all fields in one call. Enum fields travel as ints and are
 * cast back when read. WatermarkTextProperties2 also carries a Font2 as a raw native pointer, and
 * checks for pending native exceptions after its value and copy constructors and after Set.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

namespace evviria.pdf.watermark {
  [System.Runtime.CompilerServices.SpecialName]
  [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
  [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
  [global::Windows.Foundation.Metadata.Version(1 << 24)]
  [global::Windows.Foundation.Metadata.Activatable(1 << 24)]
  [global::Windows.Foundation.Metadata.Activatable(typeof(IWatermarkSettingsFactory), 1 << 24)]
  internal sealed partial class WatermarkSettings2 : global::System.IDisposable, global::evviria.pdf.watermark.IWatermarkSettingsClass {
    /// <summary>
    /// Native settings pointer; every accessor passes it as the first argument, so it has to stay
    /// valid while the wrapper is used.
    /// </summary>
    private global::System.IntPtr swigCPtr;
    /// <summary>
    /// Ownership flag handed to the pointer constructor; the public constructors below pass true.
    /// </summary>
    private bool swigCMemOwn;

    /// <summary>
    /// Adopts an existing native pointer without copying; each public constructor ends up here once
    /// the native constructor returns.
    /// </summary>
    internal WatermarkSettings2(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    /// <summary>
    /// Maps a null wrapper to IntPtr.Zero, so a native copy constructor receives a null pointer
    /// instead of the managed side throwing.
    /// </summary>
    internal static global::System.IntPtr getCPtr(WatermarkSettings2 obj) {
      return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer defers to Dispose, so disposal and collection go through the same cleanup
    /// path.
    /// </summary>
    ~WatermarkSettings2() {
      Dispose();
    }

    /// <summary>
    /// Sends all eight values to the native constructor in one call. Position becomes its int value
    /// and the rest pass unchanged, so any range for opacity, scale or rotation can only be
    /// enforced on the native side.
    /// </summary>
    public WatermarkSettings2([global::System.Runtime.InteropServices.In]global::evviria.pdf.InsertPosition position, [global::System.Runtime.InteropServices.In]float offset_x, [global::System.Runtime.InteropServices.In]float offset_y, [global::System.Runtime.InteropServices.In]int flags, [global::System.Runtime.InteropServices.In]float scale_x, [global::System.Runtime.InteropServices.In]float scale_y, [global::System.Runtime.InteropServices.In]float rotation, [global::System.Runtime.InteropServices.In]int opacity) : this(WatermarkModulePINVOKE.new_WatermarkSettings__SWIG_0((int)position, offset_x, offset_y, flags, scale_x, scale_y, rotation, opacity), true) {
    }

    public WatermarkSettings2() : this(WatermarkModulePINVOKE.new_WatermarkSettings__SWIG_1(), true) {
    }

    /// <summary>
    /// Native copy of another settings object; a null argument becomes IntPtr.Zero, and a recorded
    /// native error is rethrown after the pointer is stored.
    /// </summary>
    public WatermarkSettings2([global::System.Runtime.InteropServices.In]global::evviria.pdf.watermark.WatermarkSettings2 settings) : this(WatermarkModulePINVOKE.new_WatermarkSettings__SWIG_2(WatermarkSettings2.getCPtr(settings)), true) {
      if (WatermarkModulePINVOKE.SWIGPendingException.Pending) throw WatermarkModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Overwrites every field at once, taking arguments in the same order as the value constructor.
    /// </summary>
    public void Set(global::evviria.pdf.InsertPosition position, float offset_x, float offset_y, int flags, float scale_x, float scale_y, float rotation, int opacity) {
      WatermarkModulePINVOKE.WatermarkSettings_Set(swigCPtr, (int)position, offset_x, offset_y, flags, scale_x, scale_y, rotation, opacity);
    }

    /// <summary>
    /// Each put_/get_ pair reads or writes one native field directly; nothing is cached here, so a
    /// read always reflects the native object.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_position(global::evviria.pdf.InsertPosition value) {
      WatermarkModulePINVOKE.WatermarkSettings_position_set(swigCPtr, (int)value);
    }
    

    /// <summary>
    /// The native int is cast back to InsertPosition without validation, so an unknown value
    /// becomes an unnamed enum value.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public global::evviria.pdf.InsertPosition get_position() {
      return (global::evviria.pdf.InsertPosition)WatermarkModulePINVOKE.WatermarkSettings_position_get(swigCPtr);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_offset_x(float value) {
      WatermarkModulePINVOKE.WatermarkSettings_offset_x_set(swigCPtr, value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public float get_offset_x() {
      return WatermarkModulePINVOKE.WatermarkSettings_offset_x_get(swigCPtr);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_offset_y(float value) {
      WatermarkModulePINVOKE.WatermarkSettings_offset_y_set(swigCPtr, value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public float get_offset_y() {
      return WatermarkModulePINVOKE.WatermarkSettings_offset_y_get(swigCPtr);
    }
    

    /// <summary>
    /// flags is passed through as a raw int, with no checks on this side.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_flags(int value) {
      WatermarkModulePINVOKE.WatermarkSettings_flags_set(swigCPtr, value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public int get_flags() {
      return WatermarkModulePINVOKE.WatermarkSettings_flags_get(swigCPtr);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_scale_x(float value) {
      WatermarkModulePINVOKE.WatermarkSettings_scale_x_set(swigCPtr, value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public float get_scale_x() {
      return WatermarkModulePINVOKE.WatermarkSettings_scale_x_get(swigCPtr);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_scale_y(float value) {
      WatermarkModulePINVOKE.WatermarkSettings_scale_y_set(swigCPtr, value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public float get_scale_y() {
      return WatermarkModulePINVOKE.WatermarkSettings_scale_y_get(swigCPtr);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_rotation(float value) {
      WatermarkModulePINVOKE.WatermarkSettings_rotation_set(swigCPtr, value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public float get_rotation() {
      return WatermarkModulePINVOKE.WatermarkSettings_rotation_get(swigCPtr);
    }
    

    /// <summary>
    /// opacity is a plain int handed to native code unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_opacity(int value) {
      WatermarkModulePINVOKE.WatermarkSettings_opacity_set(swigCPtr, value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public int get_opacity() {
      return WatermarkModulePINVOKE.WatermarkSettings_opacity_get(swigCPtr);
    }
    
  }

  [System.Runtime.CompilerServices.SpecialName]
  [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
  [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
  [global::Windows.Foundation.Metadata.Version(1 << 24)]
  [global::Windows.Foundation.Metadata.Activatable(1 << 24)]
  [global::Windows.Foundation.Metadata.Activatable(typeof(IWatermarkTextPropertiesFactory), 1 << 24)]
  internal sealed partial class WatermarkTextProperties2 : global::System.IDisposable, global::evviria.pdf.watermark.IWatermarkTextPropertiesClass {
    /// <summary>
    /// Native text-properties pointer and its ownership flag, with the same roles as in
    /// WatermarkSettings2.
    /// </summary>
    private global::System.IntPtr swigCPtr;
    private bool swigCMemOwn;

    /// <summary>
    /// Adopts an existing native pointer; get_font-style borrowed pointers and the public
    /// constructors both end up in wrappers built this way.
    /// </summary>
    internal WatermarkTextProperties2(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    /// <summary>
    /// Null maps to IntPtr.Zero, so the copy constructor can pass a missing instance to native
    /// code.
    /// </summary>
    internal static global::System.IntPtr getCPtr(WatermarkTextProperties2 obj) {
      return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
    }

    ~WatermarkTextProperties2() {
      Dispose();
    }

    /// <summary>
    /// A null font is passed as IntPtr.Zero, and style and alignment become ints. Any error
    /// recorded by the native constructor is rethrown after the pointer is stored.
    /// </summary>
    public WatermarkTextProperties2([global::System.Runtime.InteropServices.In]global::evviria.common.Font2 font, [global::System.Runtime.InteropServices.In]float font_size, [global::System.Runtime.InteropServices.In]int color, [global::System.Runtime.InteropServices.In]global::evviria.pdf.watermark.InternalFontStyle style, [global::System.Runtime.InteropServices.In]float line_space, [global::System.Runtime.InteropServices.In]global::evviria.common.Alignment alignment) : this(WatermarkModulePINVOKE.new_WatermarkTextProperties__SWIG_0(global::evviria.common.Font2.getCPtr(font), font_size, color, (int)style, line_space, (int)alignment), true) {
      if (WatermarkModulePINVOKE.SWIGPendingException.Pending) throw WatermarkModulePINVOKE.SWIGPendingException.Retrieve();
    }

    public WatermarkTextProperties2() : this(WatermarkModulePINVOKE.new_WatermarkTextProperties__SWIG_1(), true) {
    }

    /// <summary>
    /// Native copy of another properties object; a null argument becomes IntPtr.Zero, and a
    /// recorded native error is rethrown.
    /// </summary>
    public WatermarkTextProperties2([global::System.Runtime.InteropServices.In]global::evviria.pdf.watermark.WatermarkTextProperties2 properties) : this(WatermarkModulePINVOKE.new_WatermarkTextProperties__SWIG_2(WatermarkTextProperties2.getCPtr(properties)), true) {
      if (WatermarkModulePINVOKE.SWIGPendingException.Pending) throw WatermarkModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Replaces all six fields, passing the font by its native pointer, and rethrows any recorded
    /// native error once the call returns.
    /// </summary>
    public void Set(global::evviria.common.Font2 font, float font_size, int color, global::evviria.pdf.watermark.InternalFontStyle style, float line_space, global::evviria.common.Alignment alignment) {
      WatermarkModulePINVOKE.WatermarkTextProperties_Set(swigCPtr, global::evviria.common.Font2.getCPtr(font), font_size, color, (int)style, line_space, (int)alignment);
      if (WatermarkModulePINVOKE.SWIGPendingException.Pending) throw WatermarkModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes only the font's native pointer, so a null font arrives as IntPtr.Zero.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_font(global::evviria.common.Font2 value) {
      WatermarkModulePINVOKE.WatermarkTextProperties_font_set(swigCPtr, global::evviria.common.Font2.getCPtr(value));
    }
    

    /// <summary>
    /// Returns null when the native field holds no font. Otherwise it returns a Font2 over the same
    /// pointer with ownership false, which views the stored font rather than copying it.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public global::evviria.common.Font2 get_font() {
      global::System.IntPtr cPtr = WatermarkModulePINVOKE.WatermarkTextProperties_font_get(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.common.Font2(cPtr, false);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_font_size(float value) {
      WatermarkModulePINVOKE.WatermarkTextProperties_font_size_set(swigCPtr, value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public float get_font_size() {
      return WatermarkModulePINVOKE.WatermarkTextProperties_font_size_get(swigCPtr);
    }
    

    /// <summary>
    /// color is a raw int passed through unchanged.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_color(int value) {
      WatermarkModulePINVOKE.WatermarkTextProperties_color_set(swigCPtr, value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public int get_color() {
      return WatermarkModulePINVOKE.WatermarkTextProperties_color_get(swigCPtr);
    }
    

    /// <summary>
    /// Font style is stored natively as an int and cast back to InternalFontStyle on read, without
    /// a range check.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_font_style(global::evviria.pdf.watermark.InternalFontStyle value) {
      WatermarkModulePINVOKE.WatermarkTextProperties_font_style_set(swigCPtr, (int)value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public global::evviria.pdf.watermark.InternalFontStyle get_font_style() {
      return (global::evviria.pdf.watermark.InternalFontStyle)WatermarkModulePINVOKE.WatermarkTextProperties_font_style_get(swigCPtr);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_line_space(float value) {
      WatermarkModulePINVOKE.WatermarkTextProperties_line_space_set(swigCPtr, value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public float get_line_space() {
      return WatermarkModulePINVOKE.WatermarkTextProperties_line_space_get(swigCPtr);
    }
    

    /// <summary>
    /// Alignment makes the same int round trip as font style, with no validation either way.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_alignment(global::evviria.common.Alignment value) {
      WatermarkModulePINVOKE.WatermarkTextProperties_alignment_set(swigCPtr, (int)value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public global::evviria.common.Alignment get_alignment() {
      return (global::evviria.common.Alignment)WatermarkModulePINVOKE.WatermarkTextProperties_alignment_get(swigCPtr);
    }
    
  }

}
