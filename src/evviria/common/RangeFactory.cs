/*
 * Wraps a native set of index segments, each with a start, an end and a Filter. The set is built
 * from single indexes or segments and read back by segment number. Only the copy constructor, the
 * segment getters and RemoveAll rethrow pending native exceptions.
 */
namespace evviria.common
{

using System;
using System.Runtime.InteropServices;

internal sealed partial class Range2 : IDisposable {
  private IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal Range2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static IntPtr getCPtr(Range2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~Range2() {
    Dispose();
  }

  public Range2() : this(CommonModulePINVOKE.new_Range__SWIG_0(), true) {
  }

  public Range2([In]int index) : this(CommonModulePINVOKE.new_Range__SWIG_1(index), true) {
  }

  /// <summary>
  /// The Filter enum is passed to native code as its integer value.
  /// </summary>
  public Range2([In]int start_index, [In]int end_index, [In]Filter filter) : this(CommonModulePINVOKE.new_Range__SWIG_2(start_index, end_index, (int)filter), true) {
  }

  /// <summary>
  /// Copies other through its native pointer; the three int arguments are not forwarded and only
  /// give this overload its own signature.
  /// </summary>
  public Range2([In]Range2 other, [In]int unused1, [In]int unused2, [In]int unused3) : this(CommonModulePINVOKE.new_Range__SWIG_3(getCPtr(other)), true) {
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    bool ret = CommonModulePINVOKE.Range_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Adds one index without checking for a pending native exception, as AddSegment also does.
  /// </summary>
  public void AddSingle(int index) {
    CommonModulePINVOKE.Range_AddSingle(swigCPtr, index);
  }

  public void AddSegment(int start_index, int end_index, Filter filter) {
    CommonModulePINVOKE.Range_AddSegment(swigCPtr, start_index, end_index, (int)filter);
  }

  public int GetSegmentCount() {
    int ret = CommonModulePINVOKE.Range_GetSegmentCount(swigCPtr);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSegmentStart(int segment_index) {
    int ret = CommonModulePINVOKE.Range_GetSegmentStart(swigCPtr, segment_index);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSegmentEnd(int segment_index) {
    int ret = CommonModulePINVOKE.Range_GetSegmentEnd(swigCPtr, segment_index);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveAll() {
    CommonModulePINVOKE.Range_RemoveAll(swigCPtr);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
