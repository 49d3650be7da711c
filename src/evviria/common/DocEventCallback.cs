/*
 * Lets managed IDocEventCallback code receive document events from the native engine through a
 * SWIG director. The public constructor creates an owned native DocEventCallback and connects six
 * delegates to it. It then stores the managed callback and allocates a GCHandle on itself, which
 * keeps the wrapper and its delegates reachable while the engine may call them. Native calls land
 * in the SwigDirector methods. These return without effect when no callback is set, wrap any
 * document pointer in a non-owning PdfDocument, and cast the error code to ErrorCode. The engine's
 * Release call forwards Release and then frees the handle. Dispose, explicit or from the
 * finalizer, deletes the native object while this wrapper owns it.
 */
namespace evviria.common {

using System;
using System.Runtime.InteropServices;

internal partial class DocEventCallback : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// The delegates are held in fields so the garbage collector keeps them alive for as long as the
  /// native side may call through them.
  /// </summary>
  private SwigDelegateDocEventCallback_0 swigDelegate0;
  private SwigDelegateDocEventCallback_1 swigDelegate1;
  private SwigDelegateDocEventCallback_2 swigDelegate2;
  private SwigDelegateDocEventCallback_3 swigDelegate3;
  private SwigDelegateDocEventCallback_4 swigDelegate4;
  private SwigDelegateDocEventCallback_5 swigDelegate5;
  /// <summary>
  /// Keeps this wrapper reachable from construction until the engine calls Release.
  /// </summary>
  private global::System.Runtime.InteropServices.GCHandle gch;
  private IDocEventCallback derivedObj;

  internal DocEventCallback(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  internal static global::System.IntPtr getCPtr(DocEventCallback obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~DocEventCallback() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Only an owning wrapper deletes, and the flag is cleared first, so a repeated Dispose skips
      // the delete and only zeroes the pointer.
      if (swigCPtr != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CommonModulePINVOKE.delete_DocEventCallback(swigCPtr);
        }
        swigCPtr = global::System.IntPtr.Zero;
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The director is connected before derivedObj is assigned, so a native call arriving during
  /// connection finds no callback and does nothing.
  /// </summary>
  public DocEventCallback(IDocEventCallback callback) : this(CommonModulePINVOKE.new_DocEventCallback(), true) {
    SwigDirectorConnect();
    derivedObj = callback;
    gch = global::System.Runtime.InteropServices.GCHandle.Alloc(this);
  }

  private void SwigDirectorConnect() {
    // SwigDerivedClassHasMethod answers true for every name, so all six delegates are created and
    // connected each time.
    if (SwigDerivedClassHasMethod("Release", swigMethodTypes0)) swigDelegate0 = new SwigDelegateDocEventCallback_0(SwigDirectorRelease);
    if (SwigDerivedClassHasMethod("OnDocWillOpen", swigMethodTypes1)) swigDelegate1 = new SwigDelegateDocEventCallback_1(SwigDirectorOnDocWillOpen);
    if (SwigDerivedClassHasMethod("OnDocOpened", swigMethodTypes2)) swigDelegate2 = new SwigDelegateDocEventCallback_2(SwigDirectorOnDocOpened);
    if (SwigDerivedClassHasMethod("OnDocWillDestroy", swigMethodTypes3)) swigDelegate3 = new SwigDelegateDocEventCallback_3(SwigDirectorOnDocWillDestroy);
    if (SwigDerivedClassHasMethod("OnDocWillSave", swigMethodTypes4)) swigDelegate4 = new SwigDelegateDocEventCallback_4(SwigDirectorOnDocWillSave);
    if (SwigDerivedClassHasMethod("OnDocSaved", swigMethodTypes5)) swigDelegate5 = new SwigDelegateDocEventCallback_5(SwigDirectorOnDocSaved);
    CommonModulePINVOKE.DocEventCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5);
  }

  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    return true;
  }

  private void SwigDirectorRelease() {
    if (derivedObj != null) {
      derivedObj.Release();
    }
    // The handle is freed after the callback's own Release returns, so the wrapper stays reachable
    // throughout that call.
    gch.Free();
  }

  private void SwigDirectorOnDocWillOpen() {
    if (derivedObj == null) {
      return;
    }
    derivedObj.OnDocWillOpen();
  }

  // The document is lent for the call: the engine keeps it.
  private void SwigDirectorOnDocOpened(global::System.IntPtr document, int error_code) {
    // error_code arrives as a plain int and is cast to ErrorCode with no range check.
    if (derivedObj != null) derivedObj.OnDocOpened(new evviria.pdf.PdfDocument(document, false), (ErrorCode)error_code);
  }

  private void SwigDirectorOnDocWillDestroy(global::System.IntPtr document) {
    if (derivedObj != null) derivedObj.OnDocWillDestroy(new evviria.pdf.PdfDocument(document, false));
  }

  private void SwigDirectorOnDocWillSave(global::System.IntPtr document) {
    if (derivedObj != null) derivedObj.OnDocWillSave(new evviria.pdf.PdfDocument(document, false));
  }

  private void SwigDirectorOnDocSaved(global::System.IntPtr document, int error_code) {
    if (derivedObj != null) derivedObj.OnDocSaved(new evviria.pdf.PdfDocument(document, false), (ErrorCode)error_code);
  }

  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { };
  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] { };
  private static global::System.Type[] swigMethodTypes2 = new global::System.Type[] { typeof(evviria.pdf.PdfDocument), typeof(ErrorCode) };
  private static global::System.Type[] swigMethodTypes3 = new global::System.Type[] { typeof(evviria.pdf.PdfDocument) };
  private static global::System.Type[] swigMethodTypes4 = new global::System.Type[] { typeof(evviria.pdf.PdfDocument) };
  private static global::System.Type[] swigMethodTypes5 = new global::System.Type[] { typeof(evviria.pdf.PdfDocument), typeof(ErrorCode) };

  internal delegate void SwigDelegateDocEventCallback_0();
  internal delegate void SwigDelegateDocEventCallback_1();
  /// <summary>
  /// The native side passes the document as a raw pointer and the error code as an int, and the
  /// director methods convert both.
  /// </summary>
  internal delegate void SwigDelegateDocEventCallback_2(global::System.IntPtr document, int error_code);
  internal delegate void SwigDelegateDocEventCallback_3(global::System.IntPtr document);
  internal delegate void SwigDelegateDocEventCallback_4(global::System.IntPtr document);
  internal delegate void SwigDelegateDocEventCallback_5(global::System.IntPtr document, int error_code);

}

}
