/*
 * Bridges a native signature engine to a managed ISignatureCallback. The public constructor
 * creates and owns a native callback object, then hands it eight delegates. Each delegate turns
 * native pointers and sizes into managed arrays, wrappers or objects and forwards the call to the
 * host. GetDigest and Sign answer in two calls: the call with a null buffer asks the host and
 * caches the bytes, and the next call copies those bytes out. A GCHandle on the wrapper keeps it
 * alive from construction until the engine calls Release, and Dispose deletes the native object
 * only if this wrapper owns it.
 */
namespace evviria.pdf.signature {

using System;
using System.Runtime.InteropServices;

internal partial class SignatureCallback : global::System.IDisposable {
  /// <summary>
  /// Address of the native callback object; Dispose sets it to zero, and getCPtr hands it to other
  /// native calls.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Set only when this wrapper created the native object; Dispose deletes the object only while
  /// this is true.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// The delegates are kept in fields so they stay reachable while native code holds function
  /// pointers to them.
  /// </summary>
  private SwigDelegateSignatureCallback_0 swigDelegate0;
  private SwigDelegateSignatureCallback_1 swigDelegate1;
  private SwigDelegateSignatureCallback_2 swigDelegate2;
  private SwigDelegateSignatureCallback_3 swigDelegate3;
  private SwigDelegateSignatureCallback_4 swigDelegate4;
  private SwigDelegateSignatureCallback_5 swigDelegate5;
  private SwigDelegateSignatureCallback_6 swigDelegate6;
  private SwigDelegateSignatureCallback_7 swigDelegate7;
  /// <summary>
  /// Normal handle on this wrapper, allocated in the public constructor and freed in
  /// SwigDirectorRelease, so neither collection nor the finalizer can reach the wrapper while the
  /// engine may still call in.
  /// </summary>
  private GCHandle gch;
  private ISignatureCallback derivedObj;
  /// <summary>
  /// Bytes cached between the size query and the copy call of GetDigest and Sign.
  /// </summary>
  private byte[] digest;
  private byte[] signedData;

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose deletes it.
  /// </summary>
  internal SignatureCallback(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// A null wrapper gives a zero pointer, so native calls receive a null object instead of a
  /// managed null reference.
  /// </summary>
  internal static global::System.IntPtr getCPtr(SignatureCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~SignatureCallback() {
    Dispose();
  }

  /// <summary>
  /// Runs under a lock and clears the pointer, so a second call, or the finalizer after an explicit
  /// call, deletes nothing again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SignatureModulePINVOKE.delete_SignatureCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The chained constructor must run first, because SwigDirectorConnect passes swigCPtr to the
  /// native side.
  /// </summary>
  public SignatureCallback(ISignatureCallback callback) : this(SignatureModulePINVOKE.new_SignatureCallback(), true) {
    SwigDirectorConnect();
    derivedObj = callback;
    gch = GCHandle.Alloc(this);
  }

  private void SwigDirectorConnect() {
    // SwigDerivedClassHasMethod always returns true, so all eight delegates are created and
    // connected.
    if (SwigDerivedClassHasMethod("StartCalcDigest", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSignatureCallback_0(SwigDirectorStartCalcDigest);
    if (SwigDerivedClassHasMethod("ContinueCalcDigest", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSignatureCallback_1(SwigDirectorContinueCalcDigest);
    if (SwigDerivedClassHasMethod("GetDigest", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSignatureCallback_2(SwigDirectorGetDigest);
    if (SwigDerivedClassHasMethod("Release", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSignatureCallback_3(SwigDirectorRelease);
    if (SwigDerivedClassHasMethod("Sign", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSignatureCallback_4(SwigDirectorSign);
    if (SwigDerivedClassHasMethod("VerifySigState", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSignatureCallback_5(SwigDirectorVerifySigState);
    if (SwigDerivedClassHasMethod("IsNeedPadData", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSignatureCallback_6(SwigDirectorIsNeedPadData);
    if (SwigDerivedClassHasMethod("CheckCertificateValidity", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSignatureCallback_7(SwigDirectorCheckCertificateValidity);
    // A delegate left null would reach native code as a null function pointer; here none is null.
    SignatureModulePINVOKE.SignatureCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7);
  }

  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    return true;
  }

  private static object ClientData(global::System.IntPtr client_data) {
    // client_data carries a GCHandle pointer; zero gives null, otherwise the object that handle
    // targets.
    return (client_data == global::System.IntPtr.Zero) ? null : GCHandle.FromIntPtr(client_data).Target;
  }

  private static byte[] Bytes(global::System.IntPtr data, int size) {
    byte[] bytes = new byte[size];
    // A size of 0 gives an empty array without reading data, so data may be zero in that case.
    if (size > 0) Marshal.Copy(data, bytes, 0, size);
    return bytes;
  }

  // The engine asks for the size first (buffer null), then for the bytes the host answered.
  private static int CopyOut(byte[] bytes, global::System.IntPtr buffer, int size) {
    // With no cached bytes the result is -1. Otherwise at most size bytes are copied, but the full
    // length is returned: a 256-byte signature with size 100 copies 100 bytes and returns 256, so
    // the caller can see the buffer was too small.
    if (bytes == null) return -1;
    if (buffer != global::System.IntPtr.Zero) Marshal.Copy(bytes, 0, buffer, global::System.Math.Min(size, bytes.Length));
    return bytes.Length;
  }

  private bool SwigDirectorStartCalcDigest(global::System.IntPtr file, global::System.IntPtr byte_range_array, int count, global::System.IntPtr signature, global::System.IntPtr client_data) {
    // byte_range_array must hold count ints; the array is copied before the host sees it.
    int[] ranges = new int[count];
    Marshal.Copy(byte_range_array, ranges, 0, count);
    return derivedObj.StartCalcDigest(new global::evviria.common.fxcrt.FileReaderCallback(file, false), ranges, null, ClientData(client_data));
  }

  private int SwigDirectorContinueCalcDigest(global::System.IntPtr client_data, global::System.IntPtr pause) {
    // A zero pause pointer reaches the host as null; the host's result is cast to int for the
    // native side.
    return (int)derivedObj.ContinueCalcDigest(ClientData(client_data), (pause == global::System.IntPtr.Zero) ? null : new global::evviria.common.fxcrt.PauseCallback(pause, false));
  }

  private int SwigDirectorGetDigest(global::System.IntPtr client_data, global::System.IntPtr buffer, int size) {
    // The host is asked only on the size query; the copy call reuses the cached digest, so the
    // copy call must follow a size query.
    if (buffer == global::System.IntPtr.Zero) digest = derivedObj.GetDigest(ClientData(client_data));
    return CopyOut(digest, buffer, size);
  }

  private bool SwigDirectorRelease() {
    // The host's Release runs before the handle is freed, so the wrapper is still rooted while the
    // host cleans up.
    bool ret = derivedObj.Release();
    gch.Free();
    return ret;
  }

  private int SwigDirectorSign(global::System.IntPtr digest_data, int digest_size, string cert_path, global::System.IntPtr cert_password, int password_size, int digest_algorithm, global::System.IntPtr client_data, global::System.IntPtr buffer, int size) {
    // As with GetDigest, the host signs only on the size query; the password arrives as
    // password_size raw bytes and digest_algorithm is cast to DigestAlgorithm.
    if (buffer == global::System.IntPtr.Zero)
      signedData = derivedObj.Sign(global::evviria.Helper.ConvertIntPtrToBuffer(digest_data, digest_size), cert_path, Bytes(cert_password, password_size), (DigestAlgorithm)digest_algorithm, ClientData(client_data));
    return CopyOut(signedData, buffer, size);
  }

  private int SwigDirectorVerifySigState(global::System.IntPtr digest_data, int digest_size, global::System.IntPtr signed_data, int signed_size, global::System.IntPtr client_data) {
    // The host's int result is returned to the engine unchanged.
    return derivedObj.VerifySigState(global::evviria.Helper.ConvertIntPtrToBuffer(digest_data, digest_size), global::evviria.Helper.ConvertIntPtrToBuffer(signed_data, signed_size), ClientData(client_data));
  }

  private bool SwigDirectorIsNeedPadData() {
    return derivedObj.IsNeedPadData();
  }

  private int SwigDirectorCheckCertificateValidity(string cert_path, global::System.IntPtr cert_password, int password_size, global::System.IntPtr client_data) {
    // The host's result is cast to int for the native side.
    return (int)derivedObj.CheckCertificateValidity(cert_path, Bytes(cert_password, password_size), ClientData(client_data));
  }

  /// <summary>
  /// Parameter type lists for the eight host methods; they are passed to SwigDerivedClassHasMethod,
  /// which ignores them.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(global::evviria.common.fxcrt.IFileReaderCallback), typeof(int[]), typeof(Signature), typeof(object) };
  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] { typeof(object), typeof(global::evviria.common.fxcrt.IPauseCallback) };
  private static global::System.Type[] swigMethodTypes2 = new global::System.Type[] { typeof(object) };
  private static global::System.Type[] swigMethodTypes3 = new global::System.Type[0];
  private static global::System.Type[] swigMethodTypes4 = new global::System.Type[] { typeof(global::Windows.Storage.Streams.IBuffer), typeof(string), typeof(byte[]), typeof(DigestAlgorithm), typeof(object) };
  private static global::System.Type[] swigMethodTypes5 = new global::System.Type[] { typeof(global::Windows.Storage.Streams.IBuffer), typeof(global::Windows.Storage.Streams.IBuffer), typeof(object) };
  private static global::System.Type[] swigMethodTypes6 = new global::System.Type[0];
  private static global::System.Type[] swigMethodTypes7 = new global::System.Type[] { typeof(string), typeof(byte[]), typeof(object) };
  internal delegate bool SwigDelegateSignatureCallback_0(global::System.IntPtr file, global::System.IntPtr byte_range_array, int count, global::System.IntPtr signature, global::System.IntPtr client_data);
  internal delegate int SwigDelegateSignatureCallback_1(global::System.IntPtr client_data, global::System.IntPtr pause);
  internal delegate int SwigDelegateSignatureCallback_2(global::System.IntPtr client_data, global::System.IntPtr buffer, int size);
  internal delegate bool SwigDelegateSignatureCallback_3();
  /// <summary>
  /// LPWStr marshals cert_path as a null-terminated UTF-16 string.
  /// </summary>
  internal delegate int SwigDelegateSignatureCallback_4(global::System.IntPtr digest, int digest_size, [MarshalAs(UnmanagedType.LPWStr)] string cert_path, global::System.IntPtr cert_password, int password_size, int digest_algorithm, global::System.IntPtr client_data, global::System.IntPtr buffer, int size);
  internal delegate int SwigDelegateSignatureCallback_5(global::System.IntPtr digest, int digest_size, global::System.IntPtr signed_data, int signed_size, global::System.IntPtr client_data);
  internal delegate bool SwigDelegateSignatureCallback_6();
  internal delegate int SwigDelegateSignatureCallback_7([MarshalAs(UnmanagedType.LPWStr)] string cert_path, global::System.IntPtr cert_password, int password_size, global::System.IntPtr client_data);
}

}
