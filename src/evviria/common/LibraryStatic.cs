/*
 * Exposes process-wide native library calls as static methods: initialize with two strings,
 * reinitialize, release, version, cache size, the JavaScript switch, text gamma and log file, plus
 * registration of callbacks. Each callback setter wraps the managed interface in a new wrapper
 * object and passes only that wrapper's native pointer. RegisterSecurityCallback first picks the
 * wrapper type from the security type the callback reports. The native integer results of the
 * initialize calls are cast to ErrorCode.
 */
namespace evviria.common
{

using System;
using System.Runtime.InteropServices;

internal sealed partial class Library2 : IDisposable {
  /// <summary>
  /// Native pointer for an instance; every member shown here is static and uses no instance.
  /// </summary>
  private IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal Library2(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static IntPtr getCPtr(Library2 obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  ~Library2() {
    Dispose();
  }

  /// <summary>
  /// The native integer result is cast to ErrorCode, and no pending native exception is checked.
  /// </summary>
  public static ErrorCode Initialize([In]string sn, [In]string key) {
    ErrorCode ret = (ErrorCode)CommonModulePINVOKE.Library_Initialize(sn, key);
    return ret;
  }

  public static ErrorCode Reinitialize() {
    ErrorCode ret = (ErrorCode)CommonModulePINVOKE.Library_Reinitialize();
    return ret;
  }

  public static void Release() {
    CommonModulePINVOKE.Library_Release();
  }

  public static string GetVersion() {
    string ret = CommonModulePINVOKE.Library_GetVersion();
    return ret;
  }

  public static bool SetCacheSize([In]int size) {
    bool ret = CommonModulePINVOKE.Library_SetCacheSize(size);
    return ret;
  }

  public static bool EnableJavaScript([In]bool enable_javascript) {
    bool ret = CommonModulePINVOKE.Library_EnableJavaScript(enable_javascript);
    return ret;
  }

  public static bool SetAnnotIconProviderCallback([In]evviria.pdf.annots.IIconProviderCallback annot_icon_provider) {
    bool ret = CommonModulePINVOKE.Library_SetAnnotIconProviderCallback(evviria.pdf.annots.IconProviderCallback.getCPtr(new evviria.pdf.annots.IconProviderCallback(annot_icon_provider)));
    return ret;
  }

  /// <summary>
  /// The new NotifierCallback pins itself with a GCHandle in its constructor. It therefore stays
  /// alive after this method returns, until native code calls its Release.
  /// </summary>
  public static bool SetNotifierCallback([In]INotifierCallback notifier) {
    bool ret = CommonModulePINVOKE.Library_SetNotifierCallback(NotifierCallback.getCPtr(new NotifierCallback(notifier)));
    return ret;
  }

  public static bool SetActionCallback([In]evviria.pdf.actions.IActionCallback action_callback) {
    bool ret = CommonModulePINVOKE.Library_SetActionCallback(evviria.pdf.actions.ActionCallback.getCPtr(new evviria.pdf.actions.ActionCallback(action_callback)));
    return ret;
  }

  public static bool SetDocEventCallback([In]IDocEventCallback callback) {
    bool ret = CommonModulePINVOKE.Library_SetDocEventCallback(DocEventCallback.getCPtr(new DocEventCallback(callback)));
    return ret;
  }

  /// <summary>
  /// Registration is keyed by the filter and sub_filter strings. Unlike the setters above, this
  /// method rethrows a pending native exception.
  /// </summary>
  public static bool RegisterSignatureCallback([In]string filter, [In]string sub_filter, [In]evviria.pdf.signature.ISignatureCallback signature_callback) {
    bool ret = CommonModulePINVOKE.Library_RegisterSignatureCallback(filter, sub_filter, evviria.pdf.signature.SignatureCallback.getCPtr(new evviria.pdf.signature.SignatureCallback(signature_callback)));
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static bool RegisterSecurityCallback([In]string filter, [In]evviria.pdf.security.ISecurityCallback callback) {
    // A null callback returns false at once, before any native call.
    if (callback == null) {
      return false;
    }
    // The integer from GetSecurityType is read as an EncryptionMethod to choose the wrapper. The
    // callback must also implement the interface for that method, or the cast in its case throws
    // InvalidCastException.
    evviria.pdf.EncryptionMethod type = (evviria.pdf.EncryptionMethod)callback.GetSecurityType();
    IntPtr securityCallback = IntPtr.Zero;
    switch (type) {
      case evviria.pdf.EncryptionMethod.e_EncryptCertificate:
        securityCallback = evviria.pdf.security.CertificateSecurityCallback.getCPtr(new evviria.pdf.security.CertificateSecurityCallback((evviria.pdf.security.ICertificateSecurityCallback)callback));
        break;
      case evviria.pdf.EncryptionMethod.e_EncryptCustom:
        securityCallback = evviria.pdf.security.CustomSecurityCallback.getCPtr(new evviria.pdf.security.CustomSecurityCallback((evviria.pdf.security.ICustomSecurityCallback)callback));
        break;
      case evviria.pdf.EncryptionMethod.e_EncryptEvviriaDRM:
        securityCallback = evviria.pdf.security.DRMSecurityCallback.getCPtr(new evviria.pdf.security.DRMSecurityCallback((evviria.pdf.security.IDRMSecurityCallback)callback));
        break;
      case evviria.pdf.EncryptionMethod.e_EncryptRMS:
        securityCallback = evviria.pdf.security.CustomSecurityCallback.getCPtr(new evviria.pdf.security.RMSSecurityCallback((evviria.pdf.security.IRMSSecurityCallback)callback));
        break;
      // Any other method type returns false without calling native code.
      default:
        return false;
    }
    bool ret = CommonModulePINVOKE.Library_RegisterSecurityCallback(filter, securityCallback);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removes the registration made under the same filter string.
  /// </summary>
  public static bool UnregisterSecurityCallback([In]string filter) {
    bool ret = CommonModulePINVOKE.Library_UnregisterSecurityCallback(filter);
    if (CommonModulePINVOKE.SWIGPendingException.Pending) throw CommonModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void SetRenderTextGamma([In]float gamma) {
    CommonModulePINVOKE.Library_SetRenderTextGamma(gamma);
  }

  public static void SetLogFile([In]string log_file_path) {
    CommonModulePINVOKE.Library_SetLogFile(log_file_path);
  }

}

}
