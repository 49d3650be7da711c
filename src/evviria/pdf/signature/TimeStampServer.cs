/*
 * Wraps a native time-stamp server handle. The copy constructor builds a new owned native object
 * from another wrapper's pointer. Queries forward swigCPtr to SignatureModulePINVOKE.
 * SendTimeStampRequest hands a request string to the server, rethrows any pending native
 * exception, and converts the integer result to InternalSendResult. GetTimeStampMessage then reads
 * the server's message text.
 */
namespace evviria.pdf.signature {
using System;
using System.Runtime.InteropServices;


internal sealed partial class TimeStampServer2 : global::System.IDisposable, ITimeStampServerClass {
  public TimeStampServer2([In] TimeStampServer2 other) : this(SignatureModulePINVOKE.new_TimeStampServer(TimeStampServer2.getCPtr(other)), true) 
{
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    return SignatureModulePINVOKE.TimeStampServer_IsEmpty(swigCPtr);
  }

  public InternalSendResult SendTimeStampRequest(string request) {
    int ret = SignatureModulePINVOKE.TimeStampServer_SendTimeStampRequest(swigCPtr, request);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    // A plain cast, so an integer with no matching InternalSendResult member still comes back as
    // that numeric value.
    return (InternalSendResult)ret;
  }

  public string GetTimeStampMessage() {
    return SignatureModulePINVOKE.TimeStampServer_GetTimeStampMessage(swigCPtr);
  }

  private global::System.IntPtr swigCPtr;
  private bool swigCMemOwn;

  internal TimeStampServer2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(TimeStampServer2 obj) {
    // Null becomes IntPtr.Zero, which is how a missing server reaches native code.
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~TimeStampServer2() {
    Dispose();
  }

}

}
