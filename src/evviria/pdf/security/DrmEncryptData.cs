/*
 * A managed wrapper for native DRM encryption data. It can be built from explicit settings, as an
 * empty default, or as a copy of another instance. Ownership follows the flag passed to the
 * internal constructor, and each public constructor owns what it creates. Dispose deletes the
 * native object only when this wrapper owns it.
 */
namespace evviria.pdf.security {

using System;
using System.Runtime.InteropServices;

[System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.Version(1 << 24)]
[global::Windows.Foundation.Metadata.Activatable(1 << 24)]
[global::Windows.Foundation.Metadata.Activatable(typeof(IDRMEncryptDataFactory), 1 << 24)]
internal sealed partial class DrmEncryptData : global::System.IDisposable, global::evviria.pdf.security.IDRMEncryptDataClass {
  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal DrmEncryptData(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(DrmEncryptData obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~DrmEncryptData() {
    Dispose();
  }

  /// <summary>
  /// cipher is passed to native code as its integer value, and the other settings pass through
  /// unchanged.
  /// </summary>
  public DrmEncryptData([In]bool is_encrypt_metadata, [In]string sub_filter, [In]global::evviria.pdf.security.InternalCipherType cipher, [In]int key_length, [In]bool is_owner, [In]int user_permissions) : this(SecurityModulePINVOKE.new_DRMEncryptData__SWIG_0(is_encrypt_metadata, sub_filter, (int)cipher, key_length, is_owner, user_permissions), true) {
  }

  public DrmEncryptData() : this(SecurityModulePINVOKE.new_DRMEncryptData__SWIG_1(), true) {
  }

  /// <summary>
  /// A null other passes IntPtr.Zero, and a native error is rethrown after the call.
  /// </summary>
  public DrmEncryptData([In]DrmEncryptData other) : this(SecurityModulePINVOKE.new_DRMEncryptData__SWIG_2(DrmEncryptData.getCPtr(other)), true) {
    if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Runs under a lock, and zeroing the pointer makes repeated calls and the finalizer skip
  /// deletion.
  /// </summary>
  public void Dispose() {
    lock(this) {
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SecurityModulePINVOKE.delete_DRMEncryptData(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

}

}
