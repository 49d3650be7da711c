/*
 * Connects a host ICustomSecurityCallback to the native engine's custom encryption hooks. The
 * public constructor creates an owned native callback, binds fourteen delegates to director
 * methods, and pins itself with a GCHandle until the engine calls Release. CreateContext and
 * StartDecryptor allocate handles for the host's objects, ReleaseContext and FinishDecryptor free
 * them, and the other calls only look them up. Input bytes are copied from native memory before
 * each host call, and host results are copied back into buffers the engine supplies.
 */
namespace evviria.pdf.security {

using System;
using System.Runtime.InteropServices;

internal class CustomSecurityCallback : global::evviria.pdf.security.SecurityCallback {
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Held in fields so the delegates stay reachable while native code keeps their function
  /// pointers.
  /// </summary>
  private SwigDelegateCustomSecurityCallback_0 swigDelegate0;
  private SwigDelegateCustomSecurityCallback_1 swigDelegate1;
  private SwigDelegateCustomSecurityCallback_2 swigDelegate2;
  private SwigDelegateCustomSecurityCallback_3 swigDelegate3;
  private SwigDelegateCustomSecurityCallback_4 swigDelegate4;
  private SwigDelegateCustomSecurityCallback_5 swigDelegate5;
  private SwigDelegateCustomSecurityCallback_6 swigDelegate6;
  private SwigDelegateCustomSecurityCallback_7 swigDelegate7;
  private SwigDelegateCustomSecurityCallback_8 swigDelegate8;
  private SwigDelegateCustomSecurityCallback_9 swigDelegate9;
  private SwigDelegateCustomSecurityCallback_10 swigDelegate10;
  private SwigDelegateCustomSecurityCallback_11 swigDelegate11;
  private SwigDelegateCustomSecurityCallback_12 swigDelegate12;
  private SwigDelegateCustomSecurityCallback_13 swigDelegate13;

  /// <summary>
  /// The base class gets the upcast pointer, while swigCPtr keeps the derived pointer that director
  /// connect uses.
  /// </summary>
  internal CustomSecurityCallback(global::System.IntPtr cPtr, bool cMemoryOwn) : base(SecurityModulePINVOKE.CustomSecurityCallback_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(CustomSecurityCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Connect runs before derivedObj is assigned. The GCHandle keeps this wrapper alive even with no
  /// other managed reference, until SwigDirectorRelease frees it.
  /// </summary>
  public CustomSecurityCallback(global::evviria.pdf.security.ICustomSecurityCallback callback) : this(SecurityModulePINVOKE.new_CustomSecurityCallback(), true) {
    SwigDirectorConnect();
    derivedObj = callback;
    gch = GCHandle.Alloc(this);
  }

  private void SwigDirectorConnect() {
    swigDelegate0 = new SwigDelegateCustomSecurityCallback_0(SwigDirectorRelease);
    swigDelegate1 = new SwigDelegateCustomSecurityCallback_1(SwigDirectorGetSecurityType);
    swigDelegate2 = new SwigDelegateCustomSecurityCallback_2(SwigDirectorCreateContext);
    swigDelegate3 = new SwigDelegateCustomSecurityCallback_3(SwigDirectorReleaseContext);
    swigDelegate4 = new SwigDelegateCustomSecurityCallback_4(SwigDirectorGetUserPermissions);
    swigDelegate5 = new SwigDelegateCustomSecurityCallback_5(SwigDirectorIsOwner);
    swigDelegate6 = new SwigDelegateCustomSecurityCallback_6(SwigDirectorGetDecryptedSize);
    swigDelegate7 = new SwigDelegateCustomSecurityCallback_7(SwigDirectorStartDecryptor);
    swigDelegate8 = new SwigDelegateCustomSecurityCallback_8(SwigDirectorDecryptData);
    swigDelegate9 = new SwigDelegateCustomSecurityCallback_9(SwigDirectorFinishDecryptor);
    swigDelegate10 = new SwigDelegateCustomSecurityCallback_10(SwigDirectorGetEncryptedSize);
    swigDelegate11 = new SwigDelegateCustomSecurityCallback_11(SwigDirectorEncryptData);
    swigDelegate12 = new SwigDelegateCustomSecurityCallback_12(SwigDirectorGetCipher);
    swigDelegate13 = new SwigDelegateCustomSecurityCallback_13(SwigDirectorGetEncryptKey);
    // Delegates are passed by position: 12 and 13 come right after 5, so this sequence, and not
    // the field numbering, decides which native slot calls which method.
    SecurityModulePINVOKE.CustomSecurityCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate12, swigDelegate13, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11);
  }

  private global::evviria.pdf.security.ICustomSecurityCallback SwigHost() {
    return (global::evviria.pdf.security.ICustomSecurityCallback)derivedObj;
  }

  // The host's contexts and decryptors cross the engine as GCHandles; data as (pointer, size),
  // results into the engine's buffer (byte strings carry one byte per character).
  private static global::System.IntPtr SwigObjectPtr(object obj) {
    // Each non-null object gets a new normal handle that stays allocated, and keeps the object
    // from being collected, until a SwigObject call with free set releases it.
    return (obj == null) ? global::System.IntPtr.Zero : GCHandle.ToIntPtr(GCHandle.Alloc(obj));
  }

  /// <summary>
  /// Returns the handle's target. With free set the handle is released, so that pointer must not be
  /// resolved again; Zero yields null.
  /// </summary>
  private static object SwigObject(global::System.IntPtr ptr, bool free) {
    if (ptr == global::System.IntPtr.Zero) return null;
    GCHandle handle = GCHandle.FromIntPtr(ptr);
    object obj = handle.Target;
    if (free) handle.Free();
    return obj;
  }

  /// <summary>
  /// Copies exactly size bytes from native memory into a new array; a size of 0 gives an empty
  /// array.
  /// </summary>
  private static byte[] SwigBytes(global::System.IntPtr data, int size) {
    byte[] bytes = new byte[size];
    Marshal.Copy(data, bytes, 0, size);
    return bytes;
  }

  /// <summary>
  /// Copies at most out_size bytes but returns the full length, so the caller can detect a short
  /// buffer: 10 bytes with out_size 4 copies 4 and returns 10. A result that is neither a string
  /// nor a byte array copies nothing and returns 0.
  /// </summary>
  private static int SwigPutBytes(object data, global::System.IntPtr out_buffer, int out_size) {
    byte[] bytes = (data is string) ? global::System.Text.Encoding.Latin1.GetBytes((string)data) : data as byte[];
    if (bytes == null) return 0;
    Marshal.Copy(bytes, 0, out_buffer, Math.Min(bytes.Length, out_size));
    return bytes.Length;
  }

  /// <summary>
  /// The host's Release runs before the GCHandle is freed, and after that the wrapper is no longer
  /// pinned.
  /// </summary>
  private void SwigDirectorRelease() {
    derivedObj.Release();
    gch.Free();
  }

  private int SwigDirectorGetSecurityType() {
    return (int)derivedObj.GetSecurityType();
  }

  /// <summary>
  /// The host's context object becomes a handle pointer, which the engine passes back to the
  /// context methods below.
  /// </summary>
  private global::System.IntPtr SwigDirectorCreateContext(string filter, string sub_filter, string encrypt_info) {
    return SwigObjectPtr(SwigHost().CreateContext(filter, sub_filter, encrypt_info));
  }

  /// <summary>
  /// Frees the context handle after reading its target, so this must be the last engine call for
  /// that context.
  /// </summary>
  private bool SwigDirectorReleaseContext(global::System.IntPtr context) {
    return SwigHost().ReleaseContext(SwigObject(context, true));
  }

  private int SwigDirectorGetUserPermissions(global::System.IntPtr context, int user_permission) {
    return SwigHost().GetUserPermissions(SwigObject(context, false), user_permission);
  }

  private bool SwigDirectorIsOwner(global::System.IntPtr context) {
    return SwigHost().IsOwner(SwigObject(context, false));
  }

  private int SwigDirectorGetCipher(global::System.IntPtr context) {
    return (int)SwigHost().GetCipher(SwigObject(context, false));
  }

  private string SwigDirectorGetEncryptKey(global::System.IntPtr context) {
    return SwigHost().GetEncryptKey(SwigObject(context, false));
  }

  private int SwigDirectorGetDecryptedSize(global::System.IntPtr context, int src_data_size) {
    return SwigHost().GetDecryptedSize(SwigObject(context, false), src_data_size);
  }

  /// <summary>
  /// The decryptor handle allocated here is only read by DecryptData and is freed by
  /// FinishDecryptor.
  /// </summary>
  private global::System.IntPtr SwigDirectorStartDecryptor(global::System.IntPtr context, int obj_num, int gen_num) {
    return SwigObjectPtr(SwigHost().StartDecryptor(SwigObject(context, false), obj_num, gen_num));
  }

  /// <summary>
  /// The encrypted input is copied into a managed array. The return value is the full decrypted
  /// length, which can exceed out_size when the buffer is too small.
  /// </summary>
  private int SwigDirectorDecryptData(global::System.IntPtr decryptor, global::System.IntPtr encrypted_data, int encrypted_data_len, global::System.IntPtr out_buffer, int out_size) {
    return SwigPutBytes(SwigHost().DecryptData(SwigObject(decryptor, false), SwigBytes(encrypted_data, encrypted_data_len)), out_buffer, out_size);
  }

  /// <summary>
  /// Frees the decryptor handle, then copies the host's final bytes into out_buffer.
  /// </summary>
  private int SwigDirectorFinishDecryptor(global::System.IntPtr decryptor, global::System.IntPtr out_buffer, int out_size) {
    return SwigPutBytes(SwigHost().FinishDecryptor(SwigObject(decryptor, true)), out_buffer, out_size);
  }

  private int SwigDirectorGetEncryptedSize(global::System.IntPtr context, int obj_num, int gen_num, global::System.IntPtr src_data, int src_data_len) {
    return SwigHost().GetEncryptedSize(SwigObject(context, false), obj_num, gen_num, SwigBytes(src_data, src_data_len));
  }

  /// <summary>
  /// dst is sized to the engine's buffer and copied back in full whatever the host returns, so
  /// bytes the host leaves unwritten arrive as zeros.
  /// </summary>
  private bool SwigDirectorEncryptData(global::System.IntPtr context, int obj_num, int gen_num, global::System.IntPtr src_data, int src_data_len, global::System.IntPtr out_dst_buffer, int out_dst_buffer_len) {
    byte[] dst = new byte[out_dst_buffer_len];
    bool ret = SwigHost().EncryptData(SwigObject(context, false), obj_num, gen_num, SwigBytes(src_data, src_data_len), dst);
    Marshal.Copy(dst, 0, out_dst_buffer, out_dst_buffer_len);
    return ret;
  }

  internal delegate void SwigDelegateCustomSecurityCallback_0();
  internal delegate int SwigDelegateCustomSecurityCallback_1();
  /// <summary>
  /// Strings in these signatures cross the boundary as UTF-16 under LPWStr marshaling.
  /// </summary>
  internal delegate global::System.IntPtr SwigDelegateCustomSecurityCallback_2([MarshalAs(UnmanagedType.LPWStr)]string filter, [MarshalAs(UnmanagedType.LPWStr)]string sub_filter, [MarshalAs(UnmanagedType.LPWStr)]string encrypt_info);
  internal delegate bool SwigDelegateCustomSecurityCallback_3(global::System.IntPtr context);
  internal delegate int SwigDelegateCustomSecurityCallback_4(global::System.IntPtr context, int user_permission);
  internal delegate bool SwigDelegateCustomSecurityCallback_5(global::System.IntPtr context);
  internal delegate int SwigDelegateCustomSecurityCallback_6(global::System.IntPtr context, int src_data_size);
  internal delegate global::System.IntPtr SwigDelegateCustomSecurityCallback_7(global::System.IntPtr context, int obj_num, int gen_num);
  internal delegate int SwigDelegateCustomSecurityCallback_8(global::System.IntPtr decryptor, global::System.IntPtr encrypted_data, int encrypted_data_len, global::System.IntPtr out_buffer, int out_size);
  internal delegate int SwigDelegateCustomSecurityCallback_9(global::System.IntPtr decryptor, global::System.IntPtr out_buffer, int out_size);
  internal delegate int SwigDelegateCustomSecurityCallback_10(global::System.IntPtr context, int obj_num, int gen_num, global::System.IntPtr src_data, int src_data_len);
  internal delegate bool SwigDelegateCustomSecurityCallback_11(global::System.IntPtr context, int obj_num, int gen_num, global::System.IntPtr src_data, int src_data_len, global::System.IntPtr out_dst_buffer, int out_dst_buffer_len);
  internal delegate int SwigDelegateCustomSecurityCallback_12(global::System.IntPtr context);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  internal delegate string SwigDelegateCustomSecurityCallback_13(global::System.IntPtr context);
}

}
