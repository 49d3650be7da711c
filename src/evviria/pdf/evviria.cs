/*
 * Wraps native PDF security and file-attachment objects behind managed Windows Runtime classes,
 * each holding a raw native pointer plus a flag recording whether this wrapper owns the native
 * object. Every public constructor obtains its pointer from a SecurityModulePINVOKE or
 * FileSpecModulePINVOKE entry point and passes ownership true, while internal constructors and
 * conversions can wrap a pointer without owning it. Wrapper arguments cross the boundary as
 * pointers taken through the static getCPtr helpers, and enums cross as plain ints. Most calls
 * that can fail natively are followed by a check of SWIGPendingException, which rethrows on the
 * managed side an error the native call recorded.
 */
namespace evviria.pdf.security {

[System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
[global::Windows.Foundation.Metadata.ActivatableAttribute(16777216)]
[global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.security.IStdEncryptDataFactory), 16777216)]
internal sealed partial class StdEncryptData2 : global::System.IDisposable, global::evviria.pdf.security.IStdEncryptDataClass {
  /// <summary>
  /// Address of the native encryption-settings object; every accessor below forwards it as the
  /// first argument, so all reads and writes go to native memory rather than managed fields.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// True when this wrapper owns the native object; the public constructors set it, and the
  /// internal constructor takes it from the caller.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without calling native code; the caller decides ownership,
  /// so pass true only for a pointer that nothing else owns.
  /// </summary>
  internal StdEncryptData2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Returns IntPtr.Zero for a null wrapper, so a null argument reaches native code as a zero
  /// pointer instead of throwing NullReferenceException in managed code.
  /// </summary>
  internal static global::System.IntPtr getCPtr(StdEncryptData2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Routes finalization through Dispose, so the same Dispose logic runs whether or not the wrapper
  /// was disposed explicitly.
  /// </summary>
  ~StdEncryptData2() {
    Dispose();
  }

  /// <summary>
  /// Creates native settings in one step; cipher is cast to its underlying int, and the other
  /// values are passed through unchecked, so range rules for key_length and user_permissions live
  /// on the native side.
  /// </summary>
  public StdEncryptData2([global::System.Runtime.InteropServices.In] bool is_encrypt_metadata, [global::System.Runtime.InteropServices.In] int user_permissions, [global::System.Runtime.InteropServices.In] global::evviria.pdf.security.InternalCipherType cipher, [global::System.Runtime.InteropServices.In] int key_length) : this(SecurityModulePINVOKE.new_StdEncryptData__SWIG_0(is_encrypt_metadata, user_permissions, (int)cipher, key_length), true) {
  }

  /// <summary>
  /// Creates native settings with whatever defaults the parameterless native constructor chooses,
  /// to be filled in later through Set or the put_ accessors.
  /// </summary>
  public StdEncryptData2() : this(SecurityModulePINVOKE.new_StdEncryptData__SWIG_1(), true) {
  }

  /// <summary>
  /// Copies another settings object natively; a null other becomes a zero pointer, and any error
  /// the native copy records is rethrown just after construction.
  /// </summary>
  public StdEncryptData2([global::System.Runtime.InteropServices.In] global::evviria.pdf.security.StdEncryptData2 other) : this(SecurityModulePINVOKE.new_StdEncryptData__SWIG_2(global::evviria.pdf.security.StdEncryptData2.getCPtr(other)), true) {
    if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Writes all four settings in one native call; unlike the constructors it performs no
  /// pending-exception check, so a native failure here does not surface as a managed exception.
  /// </summary>
  public void Set(bool is_encrypt_metadata, int user_permissions, global::evviria.pdf.security.InternalCipherType cipher, int key_length) {
    SecurityModulePINVOKE.StdEncryptData_Set(swigCPtr, is_encrypt_metadata, user_permissions, (int)cipher, key_length);
  }

  /// <summary>
  /// The put_/get_ pairs marked SpecialName are the accessor halves of one property each; every
  /// call reads or writes the native field directly, so there is no managed cache to keep in sync.
  /// </summary>
  [global::System.Runtime.CompilerServices.SpecialName]
  public void put_is_encrypt_metadata(bool value) {
    SecurityModulePINVOKE.StdEncryptData_is_encrypt_metadata_set(swigCPtr, value);
  }

  [global::System.Runtime.CompilerServices.SpecialName]
  public bool get_is_encrypt_metadata() {
    bool ret = SecurityModulePINVOKE.StdEncryptData_is_encrypt_metadata_get(swigCPtr);
    return ret;
  }

  [global::System.Runtime.CompilerServices.SpecialName]
  public void put_user_permissions(int value) {
    SecurityModulePINVOKE.StdEncryptData_user_permissions_set(swigCPtr, value);
  }

  [global::System.Runtime.CompilerServices.SpecialName]
  public int get_user_permissions() {
    int ret = SecurityModulePINVOKE.StdEncryptData_user_permissions_get(swigCPtr);
    return ret;
  }

  [global::System.Runtime.CompilerServices.SpecialName]
  public void put_cipher(global::evviria.pdf.security.InternalCipherType value) {
    SecurityModulePINVOKE.StdEncryptData_cipher_set(swigCPtr, (int)value);
  }

  [global::System.Runtime.CompilerServices.SpecialName]
  public global::evviria.pdf.security.InternalCipherType get_cipher() {
    // The int from native code is cast straight to InternalCipherType, so a value with no named
    // member still comes back as that raw number rather than failing.
    global::evviria.pdf.security.InternalCipherType ret = (global::evviria.pdf.security.InternalCipherType)SecurityModulePINVOKE.StdEncryptData_cipher_get(swigCPtr);
    return ret;
  }

  [global::System.Runtime.CompilerServices.SpecialName]
  public void put_key_length(int value) {
    SecurityModulePINVOKE.StdEncryptData_key_length_set(swigCPtr, value);
  }

  [global::System.Runtime.CompilerServices.SpecialName]
  public int get_key_length() {
    int ret = SecurityModulePINVOKE.StdEncryptData_key_length_get(swigCPtr);
    return ret;
  }
}

}

namespace evviria.pdf.security {

[System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
[global::Windows.Foundation.Metadata.ActivatableAttribute(16777216)]
[global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.security.IStdSecurityHandlerFactory), 16777216)]
internal sealed partial class StdSecurityHandler2 : global::evviria.pdf.security.ISecurityHandler, global::evviria.pdf.security.IStdSecurityHandlerClass {
  /// <summary>
  /// Native pointer to the standard security handler; it is also handed out, unowned, by the
  /// SecurityHandler2 conversion at the end of this class.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Ownership flag for swigCPtr; it is true for instances made by the public constructors.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native handler without creating one; ownership follows cMemoryOwn exactly.
  /// </summary>
  internal StdSecurityHandler2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// A null handler yields IntPtr.Zero, which the implicit conversion below wraps rather than
  /// turning into null.
  /// </summary>
  internal static global::System.IntPtr getCPtr(StdSecurityHandler2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Finalization defers to Dispose, like the other wrappers in this file.
  /// </summary>
  ~StdSecurityHandler2() {
    Dispose();
  }

  /// <summary>
  /// Creates an empty native standard handler that still needs Initialize or InitializeW before it
  /// can describe any encryption.
  /// </summary>
  public StdSecurityHandler2() : this(SecurityModulePINVOKE.new_StdSecurityHandler__SWIG_0(), true) {
  }

  /// <summary>
  /// Builds a standard handler from the general SecurityHandler2 type, so a handler obtained
  /// elsewhere can be used through the standard-handler API; native errors, such as a handler of
  /// another kind, would surface through the pending-exception check.
  /// </summary>
  public StdSecurityHandler2([global::System.Runtime.InteropServices.In] global::evviria.pdf.security.SecurityHandler2 other) : this(SecurityModulePINVOKE.new_StdSecurityHandler__SWIG_1(global::evviria.pdf.security.SecurityHandler2.getCPtr(other)), true) {
    if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Configures the handler from settings plus passwords given as raw bytes; the arrays go to
  /// native code unchanged, and a null encrypt_data is sent as a zero pointer.
  /// </summary>
  public bool Initialize(global::evviria.pdf.security.StdEncryptData2 encrypt_data, [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray] byte[] user_password, [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray] byte[] owner_password) {
    bool ret = SecurityModulePINVOKE.StdSecurityHandler_Initialize(swigCPtr, global::evviria.pdf.security.StdEncryptData2.getCPtr(encrypt_data), user_password, owner_password);
    // Checked before ret is returned, so a recorded native error replaces the boolean result with
    // an exception.
    if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as Initialize, but the passwords are strings marshalled by the PINVOKE layer instead of
  /// caller-encoded bytes.
  /// </summary>
  public bool InitializeW(global::evviria.pdf.security.StdEncryptData2 encrypt_data, string user_password, string owner_password) {
    bool ret = SecurityModulePINVOKE.StdSecurityHandler_InitializeW(swigCPtr, global::evviria.pdf.security.StdEncryptData2.getCPtr(encrypt_data), user_password, owner_password);
    if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the base SecurityHandler entry point on this pointer, which works because the standard
  /// handler is passed where a general handler is expected.
  /// </summary>
  public bool IsEmpty() {
    bool ret = SecurityModulePINVOKE.SecurityHandler_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes modify_flags unchanged to native code; what the bits mean and when they take effect is
  /// decided natively, and errors come back through the pending-exception check.
  /// </summary>
  public void SetAES256ModifyFlags(int modify_flags) {
    SecurityModulePINVOKE.StdSecurityHandler_SetAES256ModifyFlags(swigCPtr, modify_flags);
    if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the method from the base SecurityHandler entry point and casts the int to
  /// EncryptionMethod without range checking.
  /// </summary>
  public global::evviria.pdf.EncryptionMethod GetSecurityType() {
    global::evviria.pdf.EncryptionMethod ret = (global::evviria.pdf.EncryptionMethod)SecurityModulePINVOKE.SecurityHandler_GetSecurityType(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Lets a standard handler be passed where SecurityHandler2 is expected; the result shares this
  /// handler's native pointer with ownership false, so the ownership flag stays with this handler.
  /// </summary>
  public static implicit operator global::evviria.pdf.security.SecurityHandler2(StdSecurityHandler2 handler) {
    return new global::evviria.pdf.security.SecurityHandler2(getCPtr(handler), false);
  }
}

}

namespace evviria.pdf.filespec {

[System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
[global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.filespec.IAssociatedFilesFactory), 16777216)]
internal sealed partial class AssociatedFiles2 : global::System.IDisposable, global::evviria.pdf.filespec.IAssociatedFilesClass {
  /// <summary>
  /// Native pointer to the associated-files helper used by every method below.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Ownership flag; the public constructor sets it to true.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer with caller-chosen ownership and no native call.
  /// </summary>
  internal AssociatedFiles2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Maps a null wrapper to IntPtr.Zero for native calls.
  /// </summary>
  internal static global::System.IntPtr getCPtr(AssociatedFiles2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Finalization runs Dispose, as with the other wrappers here.
  /// </summary>
  ~AssociatedFiles2() {
    Dispose();
  }

  /// <summary>
  /// Binds the helper to a document; the native constructor receives the document pointer, or zero
  /// for null, and any recorded error is rethrown.
  /// </summary>
  public AssociatedFiles2([global::System.Runtime.InteropServices.In] global::evviria.pdf.PdfDocument pdf_doc) : this(FileSpecModulePINVOKE.new_AssociatedFiles__SWIG_1(global::evviria.pdf.PdfDocument.getCPtr(pdf_doc)), true) {
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    bool ret = FileSpecModulePINVOKE.AssociatedFiles_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Among the overloads that take the same number of arguments, DefaultOverload tells Windows
  /// Runtime projections which one to expose when they cannot choose by argument type; here the
  /// PdfObject form is the default.
  /// </summary>
  [global::Windows.Foundation.Metadata.DefaultOverload]
  public int GetAssociatedFilesCount(global::evviria.pdf.objects.PdfObject arg0) {
    // Each overload calls its own native entry point, the PdfObject variant here and the
    // GraphicsObject2 variant below, and both return the count that native code reports for that
    // target.
    int ret = FileSpecModulePINVOKE.AssociatedFiles_GetAssociatedFilesCount__SWIG_0(swigCPtr, global::evviria.pdf.objects.PdfObject.getCPtr(arg0));
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetAssociatedFilesCount(global::evviria.pdf.graphics.GraphicsObject2 graphics_object) {
    int ret = FileSpecModulePINVOKE.AssociatedFiles_GetAssociatedFilesCount__SWIG_1(swigCPtr, global::evviria.pdf.graphics.GraphicsObject2.getCPtr(graphics_object));
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  [global::Windows.Foundation.Metadata.DefaultOverload]
  public global::evviria.pdf.filespec.FileSpec2 GetAssociatedFile(global::evviria.pdf.objects.PdfObject arg0, int index) {
    // Returns a new FileSpec2 that owns the native pointer returned for the given index; index is
    // not checked in managed code, so bounds are enforced, if at all, natively.
    global::evviria.pdf.filespec.FileSpec2 ret = new global::evviria.pdf.filespec.FileSpec2(FileSpecModulePINVOKE.AssociatedFiles_GetAssociatedFile__SWIG_0(swigCPtr, global::evviria.pdf.objects.PdfObject.getCPtr(arg0), index), true);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.filespec.FileSpec2 GetAssociatedFile(global::evviria.pdf.graphics.GraphicsObject2 graphics_object, int index) {
    global::evviria.pdf.filespec.FileSpec2 ret = new global::evviria.pdf.filespec.FileSpec2(FileSpecModulePINVOKE.AssociatedFiles_GetAssociatedFile__SWIG_1(swigCPtr, global::evviria.pdf.graphics.GraphicsObject2.getCPtr(graphics_object), index), true);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// AssociateFile has one native entry point per target type, numbered 0 to 5; the overload the
  /// caller's argument type selects decides which native routine records the link.
  /// </summary>
  [global::Windows.Foundation.Metadata.DefaultOverload]
  public void AssociateFile(global::evviria.pdf.objects.PdfObject arg0, global::evviria.pdf.filespec.FileSpec2 file_spec) {
    FileSpecModulePINVOKE.AssociatedFiles_AssociateFile__SWIG_0(swigCPtr, global::evviria.pdf.objects.PdfObject.getCPtr(arg0), global::evviria.pdf.filespec.FileSpec2.getCPtr(file_spec));
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// For content inside a graphics object, the marked-content item index, the resource object and a
  /// property name are passed to native code alongside the file spec.
  /// </summary>
  public void AssociateFile(global::evviria.pdf.graphics.GraphicsObject2 graphics_object, int mark_content_item_index, global::evviria.pdf.objects.PdfObject current_resource, string property_name, global::evviria.pdf.filespec.FileSpec2 file_spec) {
    FileSpecModulePINVOKE.AssociatedFiles_AssociateFile__SWIG_1(swigCPtr, global::evviria.pdf.graphics.GraphicsObject2.getCPtr(graphics_object), mark_content_item_index, global::evviria.pdf.objects.PdfObject.getCPtr(current_resource), property_name, global::evviria.pdf.filespec.FileSpec2.getCPtr(file_spec));
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Attaches the file spec to a whole page through the page's native pointer.
  /// </summary>
  public void AssociateFile(global::evviria.pdf.PdfPage page, global::evviria.pdf.filespec.FileSpec2 file_spec) {
    FileSpecModulePINVOKE.AssociatedFiles_AssociateFile__SWIG_2(swigCPtr, global::evviria.pdf.PdfPage.getCPtr(page), global::evviria.pdf.filespec.FileSpec2.getCPtr(file_spec));
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Image objects use a dedicated entry point rather than the GraphicsObject2 overload, so passing
  /// an ImageObject2 picks this path.
  /// </summary>
  public void AssociateFile(global::evviria.pdf.graphics.ImageObject2 image, global::evviria.pdf.filespec.FileSpec2 file_spec) {
    FileSpecModulePINVOKE.AssociatedFiles_AssociateFile__SWIG_3(swigCPtr, global::evviria.pdf.graphics.ImageObject2.getCPtr(image), global::evviria.pdf.filespec.FileSpec2.getCPtr(file_spec));
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Form XObjects likewise have their own native routine.
  /// </summary>
  public void AssociateFile(global::evviria.pdf.graphics.FormXObject2 form_xobject, global::evviria.pdf.filespec.FileSpec2 file_spec) {
    FileSpecModulePINVOKE.AssociatedFiles_AssociateFile__SWIG_4(swigCPtr, global::evviria.pdf.graphics.FormXObject2.getCPtr(form_xobject), global::evviria.pdf.filespec.FileSpec2.getCPtr(file_spec));
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Annotations are linked through the Annot2 pointer and the fifth native variant.
  /// </summary>
  public void AssociateFile(global::evviria.pdf.annots.Annot2 annot, global::evviria.pdf.filespec.FileSpec2 file_spec) {
    FileSpecModulePINVOKE.AssociatedFiles_AssociateFile__SWIG_5(swigCPtr, global::evviria.pdf.annots.Annot2.getCPtr(annot), global::evviria.pdf.filespec.FileSpec2.getCPtr(file_spec));
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes the entry at index for a PdfObject target; index is passed as is, and native range
  /// errors surface through the pending-exception check.
  /// </summary>
  [global::Windows.Foundation.Metadata.DefaultOverload]
  public void RemoveAssociatedFile(global::evviria.pdf.objects.PdfObject pdf_object, int index) {
    FileSpecModulePINVOKE.AssociatedFiles_RemoveAssociatedFile__SWIG_0(swigCPtr, global::evviria.pdf.objects.PdfObject.getCPtr(pdf_object), index);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Graphics-object form of the removal, routed to its own native entry point.
  /// </summary>
  public void RemoveAssociatedFile(global::evviria.pdf.graphics.GraphicsObject2 graphics_object, int index) {
    FileSpecModulePINVOKE.AssociatedFiles_RemoveAssociatedFile__SWIG_1(swigCPtr, global::evviria.pdf.graphics.GraphicsObject2.getCPtr(graphics_object), index);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

}

}

namespace evviria.pdf.filespec {

[System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
[global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.filespec.IFileSpecFactory), 16777216)]
internal sealed partial class FileSpec2 : global::System.IDisposable, global::evviria.pdf.filespec.IFileSpecClass {
  /// <summary>
  /// Native pointer to the file specification; all getters and setters act on it directly.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Ownership flag; true for public construction and for instances returned by GetAssociatedFile.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer with the ownership the caller supplies.
  /// </summary>
  internal FileSpec2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// A null FileSpec2 becomes IntPtr.Zero when passed to native calls such as AssociateFile.
  /// </summary>
  internal static global::System.IntPtr getCPtr(FileSpec2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Finalization calls Dispose, matching the other wrappers.
  /// </summary>
  ~FileSpec2() {
    Dispose();
  }

  /// <summary>
  /// Creates a new file specification inside document; a null document reaches native code as a
  /// zero pointer.
  /// </summary>
  public FileSpec2([global::System.Runtime.InteropServices.In] global::evviria.pdf.PdfDocument document) : this(FileSpecModulePINVOKE.new_FileSpec__SWIG_0(global::evviria.pdf.PdfDocument.getCPtr(document)), true) {
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps an existing PDF object of document as a file specification instead of creating a new
  /// one.
  /// </summary>
  public FileSpec2([global::System.Runtime.InteropServices.In] global::evviria.pdf.PdfDocument document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PdfObject pdf_object) : this(FileSpecModulePINVOKE.new_FileSpec__SWIG_1(global::evviria.pdf.PdfDocument.getCPtr(document), global::evviria.pdf.objects.PdfObject.getCPtr(pdf_object)), true) {
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks native code whether the wrapped specification is empty; there is no pending-exception
  /// check here.
  /// </summary>
  public bool IsEmpty() {
    bool ret = FileSpecModulePINVOKE.FileSpec_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the string native code marshals back, with no pending-exception check.
  /// </summary>
  public string GetFileName() {
    string ret = FileSpecModulePINVOKE.FileSpec_GetFileName(swigCPtr);
    return ret;
  }

  public void SetFileName(string file_name) {
    FileSpecModulePINVOKE.FileSpec_SetFileName(swigCPtr, file_name);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the relationship as an int and casts it to RelationshipKind without validating the
  /// value.
  /// </summary>
  public global::evviria.pdf.filespec.RelationshipKind GetAssociteFileRelationship() {
    global::evviria.pdf.filespec.RelationshipKind ret = (global::evviria.pdf.filespec.RelationshipKind)FileSpecModulePINVOKE.FileSpec_GetAssociteFileRelationship(swigCPtr);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum crosses as its int value, so any cast int reaches native code.
  /// </summary>
  public void SetAssociteFileRelationship(global::evviria.pdf.filespec.RelationshipKind associfile_relationship) {
    FileSpecModulePINVOKE.FileSpec_SetAssociteFileRelationship(swigCPtr, (int)associfile_relationship);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returned as long, so sizes beyond the int range are representable.
  /// </summary>
  public long GetFileSize() {
    long ret = FileSpecModulePINVOKE.FileSpec_GetFileSize(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Wraps the native reader in an owning FileReaderCallback but returns it as the
  /// IFileReaderCallback interface.
  /// </summary>
  public global::evviria.common.fxcrt.IFileReaderCallback GetFileData() {
    global::evviria.common.fxcrt.FileReaderCallback ret = new global::evviria.common.fxcrt.FileReaderCallback(FileSpecModulePINVOKE.FileSpec_GetFileData(swigCPtr), true);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// DefaultOverload makes the path-string form the one Windows Runtime projections expose among
  /// the one-argument Embed overloads.
  /// </summary>
  [global::Windows.Foundation.Metadata.DefaultOverload]
  public bool Embed(string file_path) {
    // Reads the file at file_path natively; the boolean reports native success, while recorded
    // errors are rethrown.
    bool ret = FileSpecModulePINVOKE.FileSpec_Embed__SWIG_0(swigCPtr, file_path);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Embed(global::evviria.common.fxcrt.IFileReaderCallback file_read) {
    // Wraps the caller's IFileReaderCallback in a new FileReaderCallback adapter and passes the
    // adapter's native pointer, so native code can read the data through the caller's
    // implementation.
    bool ret = FileSpecModulePINVOKE.FileSpec_Embed__SWIG_1(swigCPtr, global::evviria.common.fxcrt.FileReaderCallback.getCPtr(new global::evviria.common.fxcrt.FileReaderCallback(file_read)));
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Embed(global::evviria.common.fxcrt.IFileStreamCallback stream) {
    // Stream variant: a FileStreamCallback adapter is built around the interface for each call,
    // then its pointer is passed.
    bool ret = FileSpecModulePINVOKE.FileSpec_Embed__SWIG_2(swigCPtr, global::evviria.common.fxcrt.FileStreamCallback.getCPtr(new global::evviria.common.fxcrt.FileStreamCallback(stream)));
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike IsEmpty, this query does check for a pending native exception.
  /// </summary>
  public bool IsEmbedded() {
    bool ret = FileSpecModulePINVOKE.FileSpec_IsEmbedded(swigCPtr);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetDescription() {
    string ret = FileSpecModulePINVOKE.FileSpec_GetDescription(swigCPtr);
    return ret;
  }

  public void SetDescription(string description) {
    FileSpecModulePINVOKE.FileSpec_SetDescription(swigCPtr, description);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning PdfDateTime created from the native pointer.
  /// </summary>
  public global::evviria.common.PdfDateTime GetCreationDateTime() {
    global::evviria.common.PdfDateTime ret = new global::evviria.common.PdfDateTime(FileSpecModulePINVOKE.FileSpec_GetCreationDateTime(swigCPtr), true);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the date's native pointer; a null date_time becomes a zero pointer.
  /// </summary>
  public void SetCreationDateTime(global::evviria.common.PdfDateTime date_time) {
    FileSpecModulePINVOKE.FileSpec_SetCreationDateTime(swigCPtr, global::evviria.common.PdfDateTime.getCPtr(date_time));
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public global::evviria.common.PdfDateTime GetModifiedDateTime() {
    global::evviria.common.PdfDateTime ret = new global::evviria.common.PdfDateTime(FileSpecModulePINVOKE.FileSpec_GetModifiedDateTime(swigCPtr), true);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetModifiedDateTime(global::evviria.common.PdfDateTime date_time) {
    FileSpecModulePINVOKE.FileSpec_SetModifiedDateTime(swigCPtr, global::evviria.common.PdfDateTime.getCPtr(date_time));
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The checksum is read back as a string, although SetChecksum takes bytes.
  /// </summary>
  public string GetChecksum() {
    string ret = FileSpecModulePINVOKE.FileSpec_GetChecksum(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The byte array is handed to native code unchanged, with no managed length check.
  /// </summary>
  public void SetChecksum([global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray] byte[] checksum) {
    FileSpecModulePINVOKE.FileSpec_SetChecksum(swigCPtr, checksum);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetSubtype() {
    string ret = FileSpecModulePINVOKE.FileSpec_GetSubtype(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Subtype string is passed unchanged, and errors come back through the pending-exception check.
  /// </summary>
  public void SetSubtype(string subtype) {
    FileSpecModulePINVOKE.FileSpec_SetSubtype(swigCPtr, subtype);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when the native dictionary pointer is zero; otherwise the PdfDictionary is
  /// wrapped with ownership false, so it does not own the native dictionary.
  /// </summary>
  public global::evviria.pdf.objects.PdfDictionary GetDict() {
    global::System.IntPtr cPtr = FileSpecModulePINVOKE.FileSpec_GetDict(swigCPtr);
    global::evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the embedded data to path; false reports a native failure, and recorded errors are
  /// thrown instead.
  /// </summary>
  public bool ExportToFile(string path) {
    bool ret = FileSpecModulePINVOKE.FileSpec_ExportToFile(swigCPtr, path);
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool ExportToFileStream(global::evviria.common.fxcrt.IFileStreamCallback stream) {
    // Builds a FileStreamCallback adapter around the caller's stream so native code writes the
    // data through the caller's implementation.
    bool ret = FileSpecModulePINVOKE.FileSpec_ExportToFileStream(swigCPtr, global::evviria.common.fxcrt.FileStreamCallback.getCPtr(new global::evviria.common.fxcrt.FileStreamCallback(stream)));
    if (FileSpecModulePINVOKE.SWIGPendingException.Pending) throw FileSpecModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
