/*
 * Wraps a native date-time value. Instances come from the constructors or from the static
 * GetLocalTime and GetUTCTime, and every one of these owns its native object. Every other member
 * passes the stored pointer to the matching native call.
 */
namespace evviria.common {

using System;
using System.Runtime.InteropServices;

internal sealed partial class PdfDateTime : global::System.IDisposable, IDateTimeClass {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal PdfDateTime(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(PdfDateTime obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~PdfDateTime() {
    Dispose();
  }

  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CommonModulePINVOKE.delete_DateTime(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public PdfDateTime() : this(CommonModulePINVOKE.new_DateTime__SWIG_0(), true) {
  }

  public PdfDateTime(PdfDateTime dt) : this(CommonModulePINVOKE.new_DateTime__SWIG_1(PdfDateTime.getCPtr(dt)), true) {
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the hour offset is a signed short, so a negative zone offset can be carried only in that
  /// argument. The minute offset is unsigned.
  /// </summary>
  public PdfDateTime(ushort year, ushort month, ushort day, ushort hour, ushort minute, ushort second, ushort milliseconds, short utc_hour_offset, ushort utc_minute_offset) : this(CommonModulePINVOKE.new_DateTime__SWIG_2(year, month, day, hour, minute, second, milliseconds, utc_hour_offset, utc_minute_offset), true) {
  }

  /// <summary>
  /// Each call returns a new owning wrapper, so the caller should dispose it.
  /// </summary>
  public static PdfDateTime GetLocalTime() {
    PdfDateTime ret = new PdfDateTime(CommonModulePINVOKE.DateTime_GetLocalTime(), true);
    return ret;
  }

  public static PdfDateTime GetUTCTime() {
    PdfDateTime ret = new PdfDateTime(CommonModulePINVOKE.DateTime_GetUTCTime(), true);
    return ret;
  }

  /// <summary>
  /// Returns the native verdict on validity; this wrapper checks nothing itself.
  /// </summary>
  public bool IsValid() {
    bool ret = CommonModulePINVOKE.DateTime_IsValid(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Overwrites all nine fields of this existing native value, using the same argument order as the
  /// nine-argument constructor.
  /// </summary>
  public void Set(ushort year, ushort month, ushort day, ushort hour, ushort minute, ushort second, ushort milliseconds, short utc_hour_offset, ushort utc_minute_offset) {
    CommonModulePINVOKE.DateTime_Set(swigCPtr, year, month, day, hour, minute, second, milliseconds, utc_hour_offset, utc_minute_offset);
  }

  /// <summary>
  /// Overrides object.ToString, so string formatting and interpolation of a PdfDateTime use the
  /// native text.
  /// </summary>
  public override string ToString() {
    string ret = CommonModulePINVOKE.DateTime_ToString(swigCPtr);
    return ret;
  }

}

}
