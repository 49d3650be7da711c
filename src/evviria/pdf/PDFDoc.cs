/*
 * Wraps a native PDF document in a managed class that Windows Runtime callers can activate. Most
 * members pass swigCPtr, the handle held by this instance, to a matching PDFModulePINVOKE entry
 * point and convert the result back. After most native calls the wrapper checks
 * PDFModulePINVOKE.SWIGPendingException and rethrows any exception recorded during that call, so
 * native failures surface as managed exceptions on the calling thread. Native results become
 * managed values in one of three ways: int codes are cast to enums, returned handles are wrapped
 * in owning wrappers, and dictionary or object handles are wrapped in non-owning wrappers or
 * turned into null. Managed reader, writer and pause interfaces are wrapped in adapter objects
 * whose handles go to native code, and the StorageFile overloads first adapt a file into those
 * callbacks and then delegate.
 */
namespace evviria.pdf {

using IBuffer = global::Windows.Storage.Streams.IBuffer;
using System;
using System.Runtime.InteropServices;

[System.Runtime.CompilerServices.SpecialName, global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.VersionAttribute(16777216), global::Windows.Foundation.Metadata.ActivatableAttribute(16777216), global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(IPDFDocFactory), 16777216)]
sealed internal partial class PdfDocument : System.IDisposable, IPDFDocClass {
  /// <summary>
  /// Native handle of the wrapped document. Each wrapped method passes it as the first argument to
  /// its native call, and getCPtr hands it to other wrappers that need this document natively.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Records whether this instance is responsible for the native document. The internal constructor
  /// takes the value from its caller, while every public constructor ends with it set to true.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native handle without calling native code. Four of the public constructors
  /// reach this one through this(...) and pass true after their native constructor has produced the
  /// handle.
  /// </summary>
  internal PdfDocument(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Unwraps a document for native calls. A null argument maps to IntPtr.Zero instead of throwing,
  /// so a null source passed to StartImportPages or to the copy constructor reaches native code as
  /// a zero handle.
  /// </summary>
  internal static global::System.IntPtr getCPtr(PdfDocument obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer delegates to Dispose, so the same cleanup path runs for a wrapper that was never
  /// disposed explicitly, though it then runs on the finalizer thread.
  /// </summary>
  ~PdfDocument() 
  {
    Dispose();
  }

  /// <summary>
  /// Creates a native document with no source. The native constructor runs inside the this(...)
  /// initializer, so the handle is already stored when the pending-exception check runs and
  /// possibly throws.
  /// </summary>
  public PdfDocument() : this(PDFModulePINVOKE.new_PDFDoc__SWIG_0(), true) {
  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native document bound to a file path. As with the other constructors, any exception recorded
  /// natively is rethrown only after the handle has been stored.
  /// </summary>
  public PdfDocument([In] string path) : this(PDFModulePINVOKE.new_PDFDoc__SWIG_1(path), true) {
  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Helper.ConvertBufferToIntPtr turns the Windows Runtime buffer into a raw pointer. size is
  /// passed on separately and is not derived from the buffer here, so the caller must keep the two
  /// consistent.
  /// </summary>
  public PdfDocument([In] IBuffer buffer, [In] uint size) : this(PDFModulePINVOKE.new_PDFDoc__SWIG_2(Helper.ConvertBufferToIntPtr(buffer), size), true) {
  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Does not chain to the internal constructor, so it assigns both fields itself. The trailing int
  /// is never read. With three parameters this constructor has a count that none of the others
  /// shares; theirs are 0, 1, 2, 4 and 5.
  /// </summary>
  public PdfDocument([In] global::evviria.common.fxcrt.IFileReaderCallback file_read, [In] bool is_async, [In] int unused) {
      // When is_async is true, file_read is cast to IAsyncReaderCallback, so an object that does
      // not implement that interface throws InvalidCastException before native code runs.
      // Otherwise it is wrapped in a FileReaderCallback. The bool passed to the native constructor
      // mirrors is_async, so each adapter kind is flagged to native code.
      swigCPtr = is_async? PDFModulePINVOKE.new_PDFDoc__SWIG_3(global::evviria.common.file.AsyncReaderCallback.getCPtr(new global::evviria.common.file.AsyncReaderCallback((global::evviria.common.file.IAsyncReaderCallback)file_read)), true) : PDFModulePINVOKE.new_PDFDoc__SWIG_3(global::evviria.common.fxcrt.FileReaderCallback.getCPtr(new global::evviria.common.fxcrt.FileReaderCallback(file_read)), false);
    // Set after the handle because the this(...) chain that would normally record ownership is
    // bypassed here.
    swigCMemOwn = true;
  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy-style constructor that hands other's handle to native code, or IntPtr.Zero when other is
  /// null. The four ints are never read. Five parameters give it a count no other constructor has.
  /// </summary>
  public PdfDocument([In] PdfDocument other, [In] int unused1, [In] int unused2, [In] int unused3, [In] int unused4) : this(PDFModulePINVOKE.new_PDFDoc__SWIG_4(PdfDocument.getCPtr(other)), true) {
  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native result as is, with no pending-exception check afterwards. GetFileSize,
  /// GetDocURI, GetEndpoint, GetUserPassword, AddIndirectObject, GetUserPermissions,
  /// GetWrapperOffset and GetHeader follow the same shape.
  /// </summary>
  public bool IsEmpty() {
    return PDFModulePINVOKE.PDFDoc_IsEmpty(swigCPtr);
  }

  public int GetFileSize() {
    return PDFModulePINVOKE.PDFDoc_GetFileSize(swigCPtr);
  }

  public bool IsLinearized() {
    // The result is held in ret until the pending check has run, so an exception recorded during
    // the call takes precedence over the returned value. Most methods below follow this order.
    bool ret = PDFModulePINVOKE.PDFDoc_IsLinearized(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsTaggedPDF() {
    bool ret = PDFModulePINVOKE.PDFDoc_IsTaggedPDF(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The password bytes are forwarded as given. The native int is cast to ErrorCode without a range
  /// check, so a code with no named member still comes back as an ErrorCode value.
  /// </summary>
  public global::evviria.common.ErrorCode Load([global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArrayAttribute()] byte[] password) {
    int ret = PDFModulePINVOKE.PDFDoc_Load(swigCPtr, password);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (global::evviria.common.ErrorCode)ret;
  }

  /// <summary>
  /// String-password form of Load with its own native entry point. It has the same cast and the
  /// same pending check.
  /// </summary>
  public global::evviria.common.ErrorCode LoadW(string password) {
    int ret = PDFModulePINVOKE.PDFDoc_LoadW(swigCPtr, password);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (global::evviria.common.ErrorCode)ret;
  }

  /// <summary>
  /// Starts a staged load and returns an owning Progressive2 around the native progress handle. The
  /// pause interface is wrapped in a new PauseCallback, and only that adapter's handle reaches
  /// native code. is_cache_stream is forwarded unchanged.
  /// </summary>
  public global::evviria.common.Progressive2 StartLoad([global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArrayAttribute()] byte[] password, bool is_cache_stream, global::evviria.common.fxcrt.IPauseCallback pause) {
    global::evviria.common.Progressive2 ret = new global::evviria.common.Progressive2(PDFModulePINVOKE.PDFDoc_StartLoad(swigCPtr, password, is_cache_stream, global::evviria.common.fxcrt.PauseCallback.getCPtr(new global::evviria.common.fxcrt.PauseCallback(pause))), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// String-password counterpart of StartLoad. It wraps the pause callback and the result in the
  /// same way.
  /// </summary>
  public global::evviria.common.Progressive2 StartLoadW(string password, bool is_cache_stream, global::evviria.common.fxcrt.IPauseCallback pause) {
    global::evviria.common.Progressive2 ret = new global::evviria.common.Progressive2(PDFModulePINVOKE.PDFDoc_StartLoadW(swigCPtr, password, is_cache_stream, global::evviria.common.fxcrt.PauseCallback.getCPtr(new global::evviria.common.fxcrt.PauseCallback(pause))), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetFirstAvailPageIndex() {
    int ret = PDFModulePINVOKE.PDFDoc_GetFirstAvailPageIndex(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsXFA() {
    bool ret = PDFModulePINVOKE.PDFDoc_IsXFA(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsCPDF() {
    bool ret = PDFModulePINVOKE.PDFDoc_IsCPDF(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsCDRM() {
    bool ret = PDFModulePINVOKE.PDFDoc_IsCDRM(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetDocURI() {
    return PDFModulePINVOKE.PDFDoc_GetDocURI(swigCPtr);
  }

  public string GetEndpoint() {
    return PDFModulePINVOKE.PDFDoc_GetEndpoint(swigCPtr);
  }

  public bool IsEncrypted() {
    bool ret = PDFModulePINVOKE.PDFDoc_IsEncrypted(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Even a void call checks for a pending exception, because that check is the only way a native
  /// failure here becomes visible to the caller.
  /// </summary>
  public void ClearRenderCache() {
    PDFModulePINVOKE.PDFDoc_ClearRenderCache(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Casts the native int to PasswordKind with no range check. CheckPassword below uses the same
  /// mapping.
  /// </summary>
  public global::evviria.pdf.PasswordKind GetPasswordType() {
    int ret = PDFModulePINVOKE.PDFDoc_GetPasswordType(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (global::evviria.pdf.PasswordKind)ret;
  }

  public global::evviria.pdf.EncryptionMethod GetEncryptionType() {
    int ret = PDFModulePINVOKE.PDFDoc_GetEncryptionType(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (global::evviria.pdf.EncryptionMethod)ret;
  }

  /// <summary>
  /// Windows Runtime permits overloads with equal parameter counts only when one of them is marked
  /// DefaultOverload. Here the byte-array form is the one that callers unable to choose by type
  /// will see.
  /// </summary>
  [global::Windows.Foundation.Metadata.DefaultOverload]
  public global::evviria.pdf.PasswordKind CheckPassword([global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArrayAttribute()] byte[] password) {
    int ret = PDFModulePINVOKE.PDFDoc_CheckPassword__SWIG_0(swigCPtr, password);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (global::evviria.pdf.PasswordKind)ret;
  }

  /// <summary>
  /// String form of CheckPassword with a separate native entry point. The result is cast to
  /// PasswordKind the same way.
  /// </summary>
  public global::evviria.pdf.PasswordKind CheckPassword(string password) {
    int ret = PDFModulePINVOKE.PDFDoc_CheckPassword__SWIG_1(swigCPtr, password);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (global::evviria.pdf.PasswordKind)ret;
  }

  [global::Windows.Foundation.Metadata.DefaultOverload]
  public bool IsUserPassword([global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArrayAttribute()] byte[] password) {
    bool ret = PDFModulePINVOKE.PDFDoc_IsUserPassword__SWIG_0(swigCPtr, password);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsUserPassword(string password) {
    bool ret = PDFModulePINVOKE.PDFDoc_IsUserPassword__SWIG_1(swigCPtr, password);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  [global::Windows.Foundation.Metadata.DefaultOverload]
  public bool IsOwnerPassword([global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArrayAttribute()] byte[] password) {
    bool ret = PDFModulePINVOKE.PDFDoc_IsOwnerPassword__SWIG_0(swigCPtr, password);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsOwnerPassword(string password) {
    bool ret = PDFModulePINVOKE.PDFDoc_IsOwnerPassword__SWIG_1(swigCPtr, password);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the owner password as bytes and returns the native string directly.
  /// </summary>
  public string GetUserPassword([global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArrayAttribute()] byte[] owner_password) {
    return PDFModulePINVOKE.PDFDoc_GetUserPassword(swigCPtr, owner_password);
  }

  /// <summary>
  /// Each Get...EncryptData method wraps the returned handle with ownership true and no zero-handle
  /// test, so a wrapper object is always returned, even when the native side yields an empty
  /// handle.
  /// </summary>
  public global::evviria.pdf.security.StdEncryptData2 GetStdEncryptData() {
    global::evviria.pdf.security.StdEncryptData2 ret = new global::evviria.pdf.security.StdEncryptData2(PDFModulePINVOKE.PDFDoc_GetStdEncryptData(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.security.CertificateEncryptData2 GetCertificateEncryptData() {
    global::evviria.pdf.security.CertificateEncryptData2 ret = new global::evviria.pdf.security.CertificateEncryptData2(PDFModulePINVOKE.PDFDoc_GetCertificateEncryptData(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.security.DrmEncryptData GetDRMEncryptData() {
    global::evviria.pdf.security.DrmEncryptData ret = new global::evviria.pdf.security.DrmEncryptData(PDFModulePINVOKE.PDFDoc_GetDRMEncryptData(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.security.CustomEncryptData2 GetCustomEncryptData() {
    global::evviria.pdf.security.CustomEncryptData2 ret = new global::evviria.pdf.security.CustomEncryptData2(PDFModulePINVOKE.PDFDoc_GetCustomEncryptData(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.security.RMSEncryptData2 GetRMSEncryptData() {
    global::evviria.pdf.security.RMSEncryptData2 ret = new global::evviria.pdf.security.RMSEncryptData2(PDFModulePINVOKE.PDFDoc_GetRMSEncryptData(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Synchronous save. save_flags is a raw int and is forwarded unchecked, so any combination of
  /// bits reaches native code.
  /// </summary>
  public bool SaveAs(string file_path, int save_flags) {
    bool ret = PDFModulePINVOKE.PDFDoc_SaveAs(swigCPtr, file_path, save_flags);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  [global::Windows.Foundation.Metadata.DefaultOverload]
  public global::evviria.common.Progressive2 StartSaveAs(string file_path, int save_flags, global::evviria.common.fxcrt.IPauseCallback pause) {
    global::evviria.common.Progressive2 ret = new global::evviria.common.Progressive2(PDFModulePINVOKE.PDFDoc_StartSaveAs__SWIG_0(swigCPtr, file_path, save_flags, global::evviria.common.fxcrt.PauseCallback.getCPtr(new global::evviria.common.fxcrt.PauseCallback(pause))), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    global::evviria.common.Progressive2.getCPtr(ret);
    return ret;
  }

  /// <summary>
  /// Writer form: the managed IFileWriterCallback is wrapped in a FileWriterCallback. The
  /// StorageFile overload at the end of the class also ends up here.
  /// </summary>
  public global::evviria.common.Progressive2 StartSaveAs(global::evviria.common.fxcrt.IFileWriterCallback file, int save_flags, global::evviria.common.fxcrt.IPauseCallback pause) {
    global::evviria.common.Progressive2 ret = new global::evviria.common.Progressive2(PDFModulePINVOKE.PDFDoc_StartSaveAs__SWIG_1(swigCPtr, global::evviria.common.fxcrt.FileWriterCallback.getCPtr(new global::evviria.common.fxcrt.FileWriterCallback(file)), save_flags, global::evviria.common.fxcrt.PauseCallback.getCPtr(new global::evviria.common.fxcrt.PauseCallback(pause))), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    global::evviria.common.Progressive2.getCPtr(ret);
    return ret;
  }

  /// <summary>
  /// Saves with a payload file. The file paths, sub_type, description, version and save_flags are
  /// all forwarded unchanged, and the pause callback is wrapped as in the other Start methods.
  /// </summary>
  public global::evviria.common.Progressive2 StartSaveAsPayloadFile(string file_path, string payload_file_path, string sub_type, string description, float version, int save_flags, global::evviria.common.fxcrt.IPauseCallback pause) {
    global::evviria.common.Progressive2 ret = new global::evviria.common.Progressive2(PDFModulePINVOKE.PDFDoc_StartSaveAsPayloadFile(swigCPtr, file_path, payload_file_path, sub_type, description, version, save_flags, global::evviria.common.fxcrt.PauseCallback.getCPtr(new global::evviria.common.fxcrt.PauseCallback(pause))), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    global::evviria.common.Progressive2.getCPtr(ret);
    return ret;
  }

  public global::evviria.pdf.Bookmark2 GetRootBookmark() {
    // Returned as an owning Bookmark2 with no zero-handle test, so a document without bookmarks
    // still yields a wrapper object.
    global::evviria.pdf.Bookmark2 ret = new global::evviria.pdf.Bookmark2(PDFModulePINVOKE.PDFDoc_GetRootBookmark(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.Bookmark2 CreateRootBookmark() {
    // Also wraps the native result with ownership true, like GetRootBookmark.
    global::evviria.pdf.Bookmark2 ret = new global::evviria.pdf.Bookmark2(PDFModulePINVOKE.PDFDoc_CreateRootBookmark(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveBookmark(global::evviria.pdf.Bookmark2 bookmark) {
    // Passes the bookmark's own handle. The bool result comes from native code.
    bool ret = PDFModulePINVOKE.PDFDoc_RemoveBookmark(swigCPtr, global::evviria.pdf.Bookmark2.getCPtr(bookmark));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetPageCount() {
    int ret = PDFModulePINVOKE.PDFDoc_GetPageCount(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.PdfPage GetPage(int index) {
    // index is forwarded without a bounds check here. Whatever native code records for an
    // out-of-range value is rethrown by the pending check.
    global::evviria.pdf.PdfPage ret = new global::evviria.pdf.PdfPage(PDFModulePINVOKE.PDFDoc_GetPage(swigCPtr, index), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.DisplayUseMode GetDisplayMode() {
    int ret = PDFModulePINVOKE.PDFDoc_GetDisplayMode(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (global::evviria.pdf.DisplayUseMode)ret;
  }

  public void SetDisplayMode(global::evviria.pdf.DisplayUseMode display_mode) {
    // The enum is cast to int for the native call, and GetDisplayMode casts the int back the same
    // way.
    PDFModulePINVOKE.PDFDoc_SetDisplayMode(swigCPtr, (int)display_mode);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public global::evviria.pdf.objects.PdfDictionary GetCatalog() {
    global::System.IntPtr cPtr = PDFModulePINVOKE.PDFDoc_GetCatalog(swigCPtr);
    // Unlike most getters, a zero handle becomes null here. A non-zero handle is wrapped with
    // ownership false, so the native dictionary stays with the document rather than with the
    // returned wrapper.
    global::evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.objects.PdfDictionary GetTrailer() {
    global::System.IntPtr cPtr = PDFModulePINVOKE.PDFDoc_GetTrailer(swigCPtr);
    // Uses the same null-or-non-owning mapping as GetCatalog.
    global::evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.objects.PdfDictionary GetInfo() {
    global::System.IntPtr cPtr = PDFModulePINVOKE.PDFDoc_GetInfo(swigCPtr);
    // Uses the same null-or-non-owning mapping as GetCatalog.
    global::evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.objects.PdfDictionary GetEncryptDict() {
    global::System.IntPtr cPtr = PDFModulePINVOKE.PDFDoc_GetEncryptDict(swigCPtr);
    // Uses the same null-or-non-owning mapping as GetCatalog, so an unencrypted document can yield
    // null if native code returns a zero handle.
    global::evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.objects.PdfDictionary GetPagesDict() {
    global::System.IntPtr cPtr = PDFModulePINVOKE.PDFDoc_GetPagesDict(swigCPtr);
    // Uses the same null-or-non-owning mapping as GetCatalog.
    global::evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.objects.PdfObject GetIndirectObject(int object_number) {
    global::System.IntPtr cPtr = PDFModulePINVOKE.PDFDoc_GetIndirectObject(swigCPtr, object_number);
    // Applies the null-or-non-owning mapping to PdfObject. An object number for which native code
    // returns a zero handle yields null rather than a wrapper.
    global::evviria.pdf.objects.PdfObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfObject(cPtr, false);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int AddIndirectObject(global::evviria.pdf.objects.PdfObject pdf_object) {
    // The object's handle is passed in, and the native int result is returned without a pending
    // check.
    return PDFModulePINVOKE.PDFDoc_AddIndirectObject(swigCPtr, global::evviria.pdf.objects.PdfObject.getCPtr(pdf_object));
  }

  public void DeleteIndirectObject(int object_number) {
    // Forwards the object number. Only a pending exception reports failure, because nothing is
    // returned.
    PDFModulePINVOKE.PDFDoc_DeleteIndirectObject(swigCPtr, object_number);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetUserPermissions() {
    // Permissions come back as a raw int bit set, not as an enum.
    return PDFModulePINVOKE.PDFDoc_GetUserPermissions(swigCPtr);
  }

  public bool IsWrapper() {
    bool ret = PDFModulePINVOKE.PDFDoc_IsWrapper(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.WrapperKind GetWrapperType() {
    // Casts the native int to WrapperKind with no range check.
    int ret = PDFModulePINVOKE.PDFDoc_GetWrapperType(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return (global::evviria.pdf.WrapperKind)ret;
  }

  public global::evviria.pdf.WrapperData2 GetWrapperData() {
    // Returned as an owning WrapperData2 with no zero-handle test.
    global::evviria.pdf.WrapperData2 ret = new global::evviria.pdf.WrapperData2(PDFModulePINVOKE.PDFDoc_GetWrapperData(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public long GetWrapperOffset() {
    // The offset is a long, unlike the int sizes and counts elsewhere in this class.
    return PDFModulePINVOKE.PDFDoc_GetWrapperOffset(swigCPtr);
  }

  public global::evviria.pdf.PayloadData GetPayLoadData() {
    global::evviria.pdf.PayloadData ret = new global::evviria.pdf.PayloadData(PDFModulePINVOKE.PDFDoc_GetPayLoadData(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.common.Progressive2 StartGetPayloadFile(global::evviria.common.fxcrt.IFileWriterCallback payload_file, global::evviria.common.fxcrt.IPauseCallback pause) {
    // Both the payload writer and the pause callback are wrapped in adapters, and their handles go
    // to native code along with the document handle.
    global::evviria.common.Progressive2 ret = new global::evviria.common.Progressive2(PDFModulePINVOKE.PDFDoc_StartGetPayloadFile(swigCPtr, global::evviria.common.fxcrt.FileWriterCallback.getCPtr(new global::evviria.common.fxcrt.FileWriterCallback(payload_file)), global::evviria.common.fxcrt.PauseCallback.getCPtr(new global::evviria.common.fxcrt.PauseCallback(pause))), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SaveAsWrapperFile(string file_path, global::evviria.pdf.WrapperData2 wrapper_data, int user_permissions, string owner_password) {
    // wrapper_data is passed by handle and user_permissions as a raw int. The owner password is a
    // string here, while the Load and CheckPassword families also accept bytes.
    bool ret = PDFModulePINVOKE.PDFDoc_SaveAsWrapperFile(swigCPtr, file_path, global::evviria.pdf.WrapperData2.getCPtr(wrapper_data), user_permissions, owner_password);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasForm() {
    bool ret = PDFModulePINVOKE.PDFDoc_HasForm(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetReadingBookmarkCount() {
    int ret = PDFModulePINVOKE.PDFDoc_GetReadingBookmarkCount(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.ReadingBookmark2 GetReadingBookmark(int index) {
    // index is forwarded without checking it against GetReadingBookmarkCount. The result is an
    // owning wrapper.
    global::evviria.pdf.ReadingBookmark2 ret = new global::evviria.pdf.ReadingBookmark2(PDFModulePINVOKE.PDFDoc_GetReadingBookmark(swigCPtr, index), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.ReadingBookmark2 InsertReadingBookmark(int reading_bookmark_index, string title, int dest_page_index) {
    // reading_bookmark_index is the position in the reading-bookmark list and dest_page_index is
    // the target page. Both are forwarded unchecked.
    global::evviria.pdf.ReadingBookmark2 ret = new global::evviria.pdf.ReadingBookmark2(PDFModulePINVOKE.PDFDoc_InsertReadingBookmark(swigCPtr, reading_bookmark_index, title, dest_page_index), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveReadingBookmark(global::evviria.pdf.ReadingBookmark2 reading_bookmark) {
    // Passes the reading bookmark's handle and returns the native bool.
    bool ret = PDFModulePINVOKE.PDFDoc_RemoveReadingBookmark(swigCPtr, global::evviria.pdf.ReadingBookmark2.getCPtr(reading_bookmark));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetSignatureCount() {
    int ret = PDFModulePINVOKE.PDFDoc_GetSignatureCount(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.signature.Signature2 GetSignature(int index) {
    // Returns an owning Signature2 for the given index, with no bounds check here.
    global::evviria.pdf.signature.Signature2 ret = new global::evviria.pdf.signature.Signature2(PDFModulePINVOKE.PDFDoc_GetSignature(swigCPtr, index), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveSignature(global::evviria.pdf.signature.Signature2 signature) {
    // Void removal, so failure surfaces only through the pending-exception check.
    PDFModulePINVOKE.PDFDoc_RemoveSignature(swigCPtr, global::evviria.pdf.signature.Signature2.getCPtr(signature));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public global::evviria.pdf.PdfPage InsertPage(int index, float width, float height) {
    // Page size is given as float width and height. The PaperSize overload below covers preset
    // sizes.
    global::evviria.pdf.PdfPage ret = new global::evviria.pdf.PdfPage(PDFModulePINVOKE.PDFDoc_InsertPage__SWIG_0(swigCPtr, index, width, height), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.PdfPage InsertPage(int index, global::evviria.pdf.PaperSize size) {
    // The PaperSize enum is cast to int for the native call.
    global::evviria.pdf.PdfPage ret = new global::evviria.pdf.PdfPage(PDFModulePINVOKE.PDFDoc_InsertPage__SWIG_1(swigCPtr, index, (int)size), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  [global::Windows.Foundation.Metadata.DefaultOverload]
  public bool RemovePage(int index) {
    bool ret = PDFModulePINVOKE.PDFDoc_RemovePage__SWIG_0(swigCPtr, index);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemovePage(global::evviria.pdf.PdfPage page) {
    // Removes by page handle instead of by index.
    bool ret = PDFModulePINVOKE.PDFDoc_RemovePage__SWIG_1(swigCPtr, global::evviria.pdf.PdfPage.getCPtr(page));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  [global::Windows.Foundation.Metadata.DefaultOverload]
  public bool MovePageTo(global::evviria.pdf.PdfPage page, int dest_index) {
    // Marked default although no other MovePageTo overload appears in this class. The page is
    // passed by handle.
    bool ret = PDFModulePINVOKE.PDFDoc_MovePageTo(swigCPtr, global::evviria.pdf.PdfPage.getCPtr(page), dest_index);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool MovePagesTo(global::evviria.common.Range2 page_range, int dest_index) {
    // The range is passed by its Range2 handle together with the destination index.
    bool ret = PDFModulePINVOKE.PDFDoc_MovePagesTo(swigCPtr, global::evviria.common.Range2.getCPtr(page_range), dest_index);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.common.Progressive2 StartImportPagesFromFilePath(int dest_index, string src_file_path, [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArrayAttribute()] byte[] password, int flags, string layer_name, global::evviria.common.Range2 page_range, global::evviria.common.fxcrt.IPauseCallback pause) {
    // Imports from a file opened by path, with the password as bytes. flags, layer_name and the
    // Range2 handle are forwarded, and the pause callback is wrapped as usual.
    global::evviria.common.Progressive2 ret = new global::evviria.common.Progressive2(PDFModulePINVOKE.PDFDoc_StartImportPagesFromFilePath(swigCPtr, dest_index, src_file_path, password, flags, layer_name, global::evviria.common.Range2.getCPtr(page_range), global::evviria.common.fxcrt.PauseCallback.getCPtr(new global::evviria.common.fxcrt.PauseCallback(pause))), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.common.Progressive2 StartImportPages(int dest_index, global::evviria.pdf.PdfDocument src_doc, int flags, string layer_name, global::evviria.common.Range2 page_range, global::evviria.common.fxcrt.IPauseCallback pause) {
    // The source document goes through getCPtr, so a null src_doc arrives natively as IntPtr.Zero.
    global::evviria.common.Progressive2 ret = new global::evviria.common.Progressive2(PDFModulePINVOKE.PDFDoc_StartImportPages(swigCPtr, dest_index, global::evviria.pdf.PdfDocument.getCPtr(src_doc), flags, layer_name, global::evviria.common.Range2.getCPtr(page_range), global::evviria.common.fxcrt.PauseCallback.getCPtr(new global::evviria.common.fxcrt.PauseCallback(pause))), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ImportFromFDF(global::evviria.fdf.FdfDocument fdf_doc, int types, global::evviria.common.Range2 page_range) {
    // types is a raw int selector forwarded unchecked, and the FDF document and range are passed
    // by handle.
    bool ret = PDFModulePINVOKE.PDFDoc_ImportFromFDF(swigCPtr, global::evviria.fdf.FdfDocument.getCPtr(fdf_doc), types, global::evviria.common.Range2.getCPtr(page_range));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ExportToFDF(global::evviria.fdf.FdfDocument fdf_doc, int types, global::evviria.common.Range2 page_range) {
    // Mirror of ImportFromFDF that writes into fdf_doc.
    bool ret = PDFModulePINVOKE.PDFDoc_ExportToFDF(swigCPtr, global::evviria.fdf.FdfDocument.getCPtr(fdf_doc), types, global::evviria.common.Range2.getCPtr(page_range));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ExportAnnotToFDF(global::evviria.pdf.annots.Annot2 pdf_annot, global::evviria.fdf.FdfDocument fdf_doc) {
    // Exports a single annotation, passed by handle, into the FDF document.
    bool ret = PDFModulePINVOKE.PDFDoc_ExportAnnotToFDF(swigCPtr, global::evviria.pdf.annots.Annot2.getCPtr(pdf_annot), global::evviria.fdf.FdfDocument.getCPtr(fdf_doc));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetHeader() {
    return PDFModulePINVOKE.PDFDoc_GetHeader(swigCPtr);
  }

  public int GetFileVersion() {
    // The file version is a plain int. SetFileVersion below forwards one unchecked.
    int ret = PDFModulePINVOKE.PDFDoc_GetFileVersion(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFileVersion(int version) {
    PDFModulePINVOKE.PDFDoc_SetFileVersion(swigCPtr, version);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool SetSecurityHandler(global::evviria.pdf.security.SecurityHandler2 handler) {
    // Installs a handler by passing its handle. The native bool reports the outcome.
    bool ret = PDFModulePINVOKE.PDFDoc_SetSecurityHandler(swigCPtr, global::evviria.pdf.security.SecurityHandler2.getCPtr(handler));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.security.SecurityHandler2 GetSecurityHandler() {
    // Returned as an owning wrapper with no zero-handle test.
    global::evviria.pdf.security.SecurityHandler2 ret = new global::evviria.pdf.security.SecurityHandler2(PDFModulePINVOKE.PDFDoc_GetSecurityHandler(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveSecurity() {
    // The bool result comes from native code, and a pending exception is rethrown before it is
    // returned.
    bool ret = PDFModulePINVOKE.PDFDoc_RemoveSecurity(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetFontCount() {
    int ret = PDFModulePINVOKE.PDFDoc_GetFontCount(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.common.Font2 GetFont(int index) {
    // index is forwarded unchecked and the font is returned as an owning Font2.
    global::evviria.common.Font2 ret = new global::evviria.common.Font2(PDFModulePINVOKE.PDFDoc_GetFont(swigCPtr, index), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.actions.Action2 GetOpenAction() {
    // Returns an owning Action2 even when the native handle is zero.
    global::evviria.pdf.actions.Action2 ret = new global::evviria.pdf.actions.Action2(PDFModulePINVOKE.PDFDoc_GetOpenAction(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool SetOpenAction(global::evviria.pdf.actions.Action2 action) {
    // Passes the action by handle. RemoveOpenAction and DoJSOpenAction below take no arguments
    // besides the document handle.
    bool ret = PDFModulePINVOKE.PDFDoc_SetOpenAction(swigCPtr, global::evviria.pdf.actions.Action2.getCPtr(action));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool RemoveOpenAction() {
    bool ret = PDFModulePINVOKE.PDFDoc_RemoveOpenAction(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool DoJSOpenAction() {
    bool ret = PDFModulePINVOKE.PDFDoc_DoJSOpenAction(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsPortfolio() {
    bool ret = PDFModulePINVOKE.PDFDoc_IsPortfolio(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.PageBasicInfo2 GetPageBasicInfo(int index) {
    // Returns an owning PageBasicInfo2 for index without bounds checking here.
    global::evviria.pdf.PageBasicInfo2 ret = new global::evviria.pdf.PageBasicInfo2(PDFModulePINVOKE.PDFDoc_GetPageBasicInfo(swigCPtr, index), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void CreateDSS() {
    // Void native call, so failure is visible only through the pending-exception check.
    PDFModulePINVOKE.PDFDoc_CreateDSS(swigCPtr);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adapts the StorageFile into a CFileReaderCallback and chains to the three-parameter callback
  /// constructor, so that constructor's rules apply. With is_async true the adapter goes through
  /// the IAsyncReaderCallback cast there. The two ints are never read, and four parameters keep
  /// this constructor distinct.
  /// </summary>
  public PdfDocument([In] global::Windows.Storage.StorageFile file, [In] bool is_async, [In] int unused1, [In] int unused2) : this(new CFileReaderCallback(file, 0ul), is_async, 0) {
  }


  /// <summary>
  /// Adapts the StorageFile into a CFileWriterCallback and delegates to the writer overload, which
  /// wraps it again as a FileWriterCallback before the native call.
  /// </summary>
  public global::evviria.common.Progressive2 StartSaveAs(global::Windows.Storage.StorageFile file, int save_flags, global::evviria.common.fxcrt.IPauseCallback pause) {
    return StartSaveAs(new CFileWriterCallback(file, 0ul), save_flags, pause);
  }

}

}
