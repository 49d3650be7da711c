/*
 * Wraps a native image so managed code can create one from a path, a buffer, a read callback or
 * another image. It reads size, frame count and DPI, returns frames as bitmaps, adds frames and
 * saves. Each instance holds a pointer to the native object and an ownership flag. Each method
 * passes that pointer to CommonModulePINVOKE, and most then rethrow any exception the native side
 * left pending. The StorageFile overloads at the end wrap the file in a reader or stream callback
 * and hand off to the callback-based members.
 */
namespace evviria.common
{

using System;
using System.Runtime.InteropServices;

internal sealed partial class Image2 : IDisposable {
  /// <summary>
  /// Native object address. getCPtr returns it, or IntPtr.Zero for a null wrapper, when this image
  /// is passed to native code.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// True when this wrapper owns the native object; every public constructor passes true because it
  /// creates that object itself.
  /// </summary>
  private bool swigCMemOwn;

  internal Image2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static IntPtr getCPtr(Image2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~Image2() {
    Dispose();
  }

  public Image2() : this(CommonModulePINVOKE.new_Image__SWIG_0(), true) {
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public Image2([In]string path) : this(CommonModulePINVOKE.new_Image__SWIG_1(path), true) {
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Helper turns the buffer into a raw pointer, and its byte count is passed separately as length.
  /// </summary>
  public Image2([In]Windows.Storage.Streams.IBuffer buffer, [In]uint length) : this(CommonModulePINVOKE.new_Image__SWIG_2(Helper.ConvertBufferToIntPtr(buffer), length), true) {
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The callback is wrapped in a new FileReaderCallback and only that wrapper's native pointer is
  /// passed on; the two int arguments are not forwarded and only give this overload its own
  /// signature.
  /// </summary>
  public Image2([In]evviria.common.fxcrt.IFileReaderCallback file_read, [In]int unused1, [In]int unused2) : this(CommonModulePINVOKE.new_Image__SWIG_3(evviria.common.fxcrt.FileReaderCallback.getCPtr(new evviria.common.fxcrt.FileReaderCallback(file_read))), true) {
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies other through its native pointer; a null other passes IntPtr.Zero. Only the first
  /// argument reaches native code.
  /// </summary>
  public Image2([In]Image2 other, [In]int unused1, [In]int unused2, [In]int unused3, [In]int unused4) : this(CommonModulePINVOKE.new_Image__SWIG_4(Image2.getCPtr(other)), true) {
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other queries, no pending native exception is checked here.
  /// </summary>
  public bool IsEmpty() {
    bool ret = CommonModulePINVOKE.Image_IsEmpty(swigCPtr);
    return ret;
  }

  public ImageType GetType() {
    ImageType ret = (ImageType)CommonModulePINVOKE.Image_GetType(swigCPtr);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetWidth() {
    int ret = CommonModulePINVOKE.Image_GetWidth(swigCPtr);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetHeight() {
    int ret = CommonModulePINVOKE.Image_GetHeight(swigCPtr);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetFrameCount() {
    int ret = CommonModulePINVOKE.Image_GetFrameCount(swigCPtr);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Bitmap2 GetFrameBitmap(int index) {
    // The returned native bitmap is wrapped with ownership true, so the new Bitmap2 is responsible
    // for it.
    Bitmap2 ret = new Bitmap2(CommonModulePINVOKE.Image_GetFrameBitmap(swigCPtr, index), true);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetXDPI() {
    int ret = CommonModulePINVOKE.Image_GetXDPI(swigCPtr);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetYDPI() {
    int ret = CommonModulePINVOKE.Image_GetYDPI(swigCPtr);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool AddFrame(Bitmap2 bitmap) {
    bool ret = CommonModulePINVOKE.Image_AddFrame(swigCPtr, Bitmap2.getCPtr(bitmap));
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDPIs(int x_dpi, int y_dpi) {
    CommonModulePINVOKE.Image_SetDPIs(swigCPtr, x_dpi, y_dpi);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool SaveAs(string file_path) {
    bool ret = CommonModulePINVOKE.Image_SaveAs__SWIG_0(swigCPtr, file_path);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SaveAs(evviria.common.fxcrt.IFileStreamCallback file, string file_extension) {
    bool ret = CommonModulePINVOKE.Image_SaveAs__SWIG_1(swigCPtr, evviria.common.fxcrt.FileStreamCallback.getCPtr(new evviria.common.fxcrt.FileStreamCallback(file)), file_extension);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This resolves to the IFileReaderCallback constructor, the only three-argument overload,
  /// passing a CFileReaderCallback over the file with 0 as its second argument.
  /// </summary>
  public Image2([In]Windows.Storage.StorageFile file, [In]int unused1, [In]int unused2, [In]int unused3) : this(new evviria.pdf.CFileReaderCallback(file, 0ul), 0, 0) {
  }

  /// <summary>
  /// Both SaveAs overloads take two arguments, so this attribute marks this one as the default for
  /// Windows Runtime callers. It wraps the file in a CFileStreamCallback and delegates to the
  /// callback overload.
  /// </summary>
  [Windows.Foundation.Metadata.DefaultOverloadAttribute]
  public bool SaveAs(Windows.Storage.StorageFile file, string file_extension) {
    return SaveAs(new evviria.pdf.CFileStreamCallback(file, 0ul), file_extension);
  }

}

}
