/*
 * Lets managed code act as a native asynchronous reader. The constructor creates the native
 * callback object and hands it five delegates that forward to an IAsyncReaderCallback. It also
 * roots this wrapper with a GCHandle so the wrapper outlives its managed references while native
 * code may call back. The handle is freed when native code calls Release. After that the finalizer
 * can run Dispose, which deletes the native object if it is still owned.
 */
namespace evviria.common.file {

using System;
using System.Runtime.InteropServices;

internal partial class AsyncReaderCallback : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// The delegates are kept in fields so they stay reachable as long as this wrapper does, because
  /// native code holds only their function pointers.
  /// </summary>
  private SwigDelegateAsyncReaderCallback_0 swigDelegate0;
  private SwigDelegateAsyncReaderCallback_1 swigDelegate1;
  private SwigDelegateAsyncReaderCallback_2 swigDelegate2;
  private SwigDelegateAsyncReaderCallback_3 swigDelegate3;
  private SwigDelegateAsyncReaderCallback_4 swigDelegate4;
  /// <summary>
  /// Normal handle allocated in the constructor and freed in SwigDirectorRelease. While it is held,
  /// this object cannot be collected.
  /// </summary>
  private global::System.Runtime.InteropServices.GCHandle gch;
  private IAsyncReaderCallback derivedObj;

  internal AsyncReaderCallback(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(AsyncReaderCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~AsyncReaderCallback() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::evviria.common.fxcrt.FXCRTModulePINVOKE.delete_AsyncReaderCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Connecting happens before callback is stored, so derivedObj is still null while
  /// SwigDirectorConnect runs.
  /// </summary>
  public AsyncReaderCallback(IAsyncReaderCallback callback) : this(global::evviria.common.fxcrt.FXCRTModulePINVOKE.new_AsyncReaderCallback(), true) {
    SwigDirectorConnect();
    derivedObj = callback;
    gch = global::System.Runtime.InteropServices.GCHandle.Alloc(this);
  }

  /// <summary>
  /// SwigDerivedClassHasMethod always returns true, so all five delegates are created and
  /// registered in the order Release, GetSize, ReadBlock, IsDataAvail, AddDownloadHint.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Release", swigMethodTypes0)) swigDelegate0 = new SwigDelegateAsyncReaderCallback_0(SwigDirectorRelease);
    if (SwigDerivedClassHasMethod("GetSize", swigMethodTypes1)) swigDelegate1 = new SwigDelegateAsyncReaderCallback_1(SwigDirectorGetSize);
    if (SwigDerivedClassHasMethod("ReadBlock", swigMethodTypes2)) swigDelegate2 = new SwigDelegateAsyncReaderCallback_2(SwigDirectorReadBlock);
    if (SwigDerivedClassHasMethod("IsDataAvail", swigMethodTypes3)) swigDelegate3 = new SwigDelegateAsyncReaderCallback_3(SwigDirectorIsDataAvail);
    if (SwigDerivedClassHasMethod("AddDownloadHint", swigMethodTypes4)) swigDelegate4 = new SwigDelegateAsyncReaderCallback_4(SwigDirectorAddDownloadHint);
    global::evviria.common.fxcrt.FXCRTModulePINVOKE.AsyncReaderCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4);
  }

  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    return true;
  }

  /// <summary>
  /// Forwards Release first and then frees the handle. After that, only ordinary references keep
  /// this wrapper alive.
  /// </summary>
  private void SwigDirectorRelease() {
    derivedObj.Release();
    gch.Free();
  }

  private int SwigDirectorGetSize() {
    return derivedObj.GetSize();
  }

  /// <summary>
  /// Reads through a managed array of size bytes, because IAsyncReaderCallback fills a byte[]
  /// rather than native memory. For size 4096 the reader fills 4096 bytes, and they are copied to
  /// buffer only if it returns true. On false the native buffer is left untouched.
  /// </summary>
  private bool SwigDirectorReadBlock(global::System.IntPtr buffer, int offset, uint size) {
    byte[] buf = new byte[size];
    bool ret = derivedObj.ReadBlock(buf, offset, size);
    if (ret) {
      Marshal.Copy(buf, 0, buffer, (int)size);
    }
    return ret;
  }

  private bool SwigDirectorIsDataAvail(long offset, uint size) {
    return derivedObj.IsDataAvail(offset, size);
  }

  private bool SwigDirectorAddDownloadHint(long offset, uint size) {
    return derivedObj.AddDownloadHint(offset, size);
  }

  /// <summary>
  /// Parameter type lists for the director methods, matched by index to delegates 0 to 4.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { };
  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] { };
  private static global::System.Type[] swigMethodTypes2 = new global::System.Type[] { typeof(global::System.IntPtr), typeof(int), typeof(uint) };
  private static global::System.Type[] swigMethodTypes3 = new global::System.Type[] { typeof(long), typeof(uint) };
  private static global::System.Type[] swigMethodTypes4 = new global::System.Type[] { typeof(long), typeof(uint) };

  internal delegate void SwigDelegateAsyncReaderCallback_0();
  internal delegate int SwigDelegateAsyncReaderCallback_1();
  internal delegate bool SwigDelegateAsyncReaderCallback_2(global::System.IntPtr buffer, int offset, uint size);
  internal delegate bool SwigDelegateAsyncReaderCallback_3(long offset, uint size);
  internal delegate bool SwigDelegateAsyncReaderCallback_4(long offset, uint size);

}

}
