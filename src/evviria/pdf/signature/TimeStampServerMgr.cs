/*
 * Manages the list of time-stamp servers through static calls that reach native state directly, so
 * no instance pointer is needed. Initialize reports its outcome as an ErrorCode, and Release is
 * its counterpart. A server can be added with a name, URL and credentials, and can be looked up,
 * made the default or removed. It can be addressed either by an int index or by a TimeStampServer2
 * wrapper. Every call except Initialize and Release rethrows a pending native exception after the
 * native call returns.
 */
namespace evviria.pdf.signature {
using System;
using System.Runtime.InteropServices;

internal sealed partial class TimeStampServerMgr2 : global::System.IDisposable {
  public static evviria.common.ErrorCode Initialize() {
    // The native status integer is cast straight to ErrorCode, so callers read success or failure
    // from the return value instead of an exception.
    return (evviria.common.ErrorCode)SignatureModulePINVOKE.TimeStampServerMgr_Initialize();
  }

  public static void Release() {
    SignatureModulePINVOKE.TimeStampServerMgr_Release();
  }

  public static int GetServerCount() {
    int ret = SignatureModulePINVOKE.TimeStampServerMgr_GetServerCount();
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TimeStampServer2 GetServer([In] int index) {
    // The returned server is wrapped with ownership true, so disposing it releases that native
    // object.
    TimeStampServer2 ret = new TimeStampServer2(SignatureModulePINVOKE.TimeStampServerMgr_GetServer(index), true);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int GetServerIndex([In] TimeStampServer2 server) {
    // A null server is sent as IntPtr.Zero through getCPtr.
    int ret = SignatureModulePINVOKE.TimeStampServerMgr_GetServerIndex(TimeStampServer2.getCPtr(server));
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static TimeStampServer2 GetDefaultServer() {
    TimeStampServer2 ret = new TimeStampServer2(SignatureModulePINVOKE.TimeStampServerMgr_GetDefaultServer(), true);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// Windows Runtime needs DefaultOverload when two overloads take the same number of parameters.
  /// Here it picks the int-index version for languages that cannot choose by type.
  /// </summary>
  [global::Windows.Foundation.Metadata.DefaultOverload()]
  public static void SetDefaultServer([In] int index) {
    SignatureModulePINVOKE.TimeStampServerMgr_SetDefaultServer__SWIG_0(index);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }


  public static void SetDefaultServer([In] TimeStampServer2 server) {
    SignatureModulePINVOKE.TimeStampServerMgr_SetDefaultServer__SWIG_1(TimeStampServer2.getCPtr(server));
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public static TimeStampServer2 AddServer([In] string server_name, [In] string server_url, [In] string user_name, [In] string password) {
    // The user name and password are passed as plain strings to native code together with the
    // server's name and URL.
    TimeStampServer2 ret = new TimeStampServer2(SignatureModulePINVOKE.TimeStampServerMgr_AddServer(server_name, server_url, user_name, password), true);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }


  /// <summary>
  /// As with SetDefaultServer, the index form is the default of the two one-argument overloads.
  /// </summary>
  [global::Windows.Foundation.Metadata.DefaultOverload()]
  public static void RemoveServer([In] int index) {
    SignatureModulePINVOKE.TimeStampServerMgr_RemoveServer__SWIG_0(index);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }


  public static void RemoveServer([In] TimeStampServer2 server) {
    SignatureModulePINVOKE.TimeStampServerMgr_RemoveServer__SWIG_1(TimeStampServer2.getCPtr(server));
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned native manager, although every operation shown is static and does not use it.
  /// </summary>
  public TimeStampServerMgr2() : this(SignatureModulePINVOKE.new_TimeStampServerMgr(), true) {
  }

  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal TimeStampServerMgr2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(TimeStampServerMgr2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~TimeStampServerMgr2() {
    Dispose();
  }
}
}
