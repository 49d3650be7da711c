/*
 * Wraps a native signature-field object in a managed class, passing each public call to a
 * platform-invoke entry point together with the stored native pointer. Two groups of calls share
 * that one pointer. Signature operations go through SignatureModulePINVOKE, and the form-field
 * operations that implement IField go through InterFormModulePINVOKE. Most calls check the calling
 * module's pending-exception slot as soon as the native call returns and rethrow whatever is
 * queued there, so a native error surfaces as a managed exception on the same call. Signing and
 * verification only start here, and each returns a Progressive2 object.
 */
namespace evviria.pdf.signature {

using global::System;
using global::System.Runtime.InteropServices;
using global::System.Runtime.InteropServices.WindowsRuntime;
using global::System.Threading.Tasks;
using global::System.Runtime.CompilerServices;
using global::Windows.Foundation;
using global::Windows.Foundation.Collections;
using global::Windows.Foundation.Metadata;
using global::System.Collections;
using global::System.Collections.Generic;


internal sealed partial class Signature2 : global::evviria.pdf.interform.IField, ISignatureClass {
  /// <summary>
  /// Native handle passed to every platform-invoke call in this class; getCPtr hands it to other
  /// wrappers so they can pass this signature into native code.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Records whether this wrapper was created as the owner of the native object. Both public
  /// constructors pass true, while the internal constructor lets other wrappers set either value.
  /// </summary>
  private bool swigCMemOwn;

  /// <summary>
  /// Stores the handle and ownership flag exactly as given, with no check; a zero pointer is kept
  /// as is.
  /// </summary>
  internal Signature2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCPtr = cPtr;
    swigCMemOwn = cMemoryOwn;
  }

  /// <summary>
  /// Unwraps a wrapper for marshaling. A null wrapper yields IntPtr.Zero, so a caller can pass an
  /// absent signature to native code as a null pointer instead of dereferencing null.
  /// </summary>
  internal static global::System.IntPtr getCPtr(Signature2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer routes through Dispose, so the release logic also runs when a wrapper is collected
  /// without an explicit Dispose call.
  /// </summary>
  ~Signature2() {
    Dispose();
  }

/// <summary>
/// Creates the native signature from an existing form field by passing the field's native pointer;
/// a null field goes across as a zero pointer through getCPtr. The wrapper owns the new object, and
/// any native error still pending after construction is rethrown before the caller gets the
/// instance.
/// </summary>
public Signature2(global::evviria.pdf.interform.FormField field)
    : this(SignatureModulePINVOKE.new_Signature__SWIG_0(global::evviria.pdf.interform.FormField.getCPtr(field)), true) {
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a signature from a document and a signature field dictionary. Both are unwrapped to
  /// native pointers in the constructor initializer, before the body runs. Ownership and the error
  /// check work the same way as in the field-based constructor.
  /// </summary>
  public Signature2(global::evviria.pdf.PdfDocument document, global::evviria.pdf.objects.PdfDictionary sig_field_dict)
    : this(SignatureModulePINVOKE.new_Signature__SWIG_1(global::evviria.pdf.PdfDocument.getCPtr(document), global::evviria.pdf.objects.PdfDictionary.getCPtr(sig_field_dict)), true) {
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native answer directly, with no pending-exception check after the call, unlike
  /// IsSigned.
  /// </summary>
  public bool IsEmpty() {
    return SignatureModulePINVOKE.Signature_IsEmpty(swigCPtr);
  }

  /// <summary>
  /// Shows the pattern most members follow: call native code, keep the result, check the module's
  /// pending exception, and only then return. This way a result produced alongside a native error
  /// is never handed out.
  /// </summary>
  public bool IsSigned() {
    bool ret = SignatureModulePINVOKE.Signature_IsSigned(swigCPtr);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// DefaultOverload marks this file-path overload as the one Windows Runtime projections choose when
/// a language cannot tell the two StartSign overloads apart by parameter type. ReadOnlyArray
/// marshals cert_password into native code only.
/// </summary>
[global::Windows.Foundation.Metadata.DefaultOverload]
  public global::evviria.common.Progressive2 StartSign(string cert_path, [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray()] byte[] cert_password, InternalDigestAlgorithm digest_algorithm, string save_path, object client_data, global::evviria.common.fxcrt.IPauseCallback pause) {
    // The pause interface is wrapped in a new PauseCallback and only that wrapper's native pointer
    // is passed; the digest enum goes across as its int value. The returned Progressive2 is
    // created as the owner of the native result.
    global::evviria.common.Progressive2 ret = new global::evviria.common.Progressive2(SignatureModulePINVOKE.Signature_StartSign__SWIG_0(swigCPtr, cert_path, cert_password, (int)digest_algorithm, save_path, client_data, global::evviria.common.fxcrt.PauseCallback.getCPtr(new global::evviria.common.fxcrt.PauseCallback(pause))), true);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a stream callback in place of save_path. The callback is wrapped in a new
  /// FileStreamCallback and passed by native pointer, the same way the pause callback is.
  /// </summary>
  public global::evviria.common.Progressive2 StartSign(string cert_path, [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray()] byte[] cert_password, InternalDigestAlgorithm digest_algorithm, global::evviria.common.fxcrt.IFileStreamCallback stream_callback, object client_data, global::evviria.common.fxcrt.IPauseCallback pause) {
    global::evviria.common.Progressive2 ret = new global::evviria.common.Progressive2(SignatureModulePINVOKE.Signature_StartSign__SWIG_1(swigCPtr, cert_path, cert_password, (int)digest_algorithm, global::evviria.common.fxcrt.FileStreamCallback.getCPtr(new global::evviria.common.fxcrt.FileStreamCallback(stream_callback)), client_data, global::evviria.common.fxcrt.PauseCallback.getCPtr(new global::evviria.common.fxcrt.PauseCallback(pause))), true);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    // The callback wrappers belong to the basic-types module, so that module's pending-exception
    // slot is checked second, after the signature module's slot.
    if (global::evviria.common.BasicTypesModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.common.BasicTypesModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Starts verification. Only the pause callback is wrapped; client_data is passed through
  /// unchanged, and the returned Progressive2 owns its native result.
  /// </summary>
  public global::evviria.common.Progressive2 StartVerify(object client_data, global::evviria.common.fxcrt.IPauseCallback pause) {
    global::evviria.common.Progressive2 ret = new global::evviria.common.Progressive2(SignatureModulePINVOKE.Signature_StartVerify(swigCPtr, client_data, global::evviria.common.fxcrt.PauseCallback.getCPtr(new global::evviria.common.fxcrt.PauseCallback(pause))), true);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    // Checks the same two slots in the same order as the stream overload of StartSign.
    if (global::evviria.common.BasicTypesModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.common.BasicTypesModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a certificate detail by string key. The key is passed unchanged and the string result
  /// is returned with no pending-exception check.
  /// </summary>
  public string GetCertificateInfo(string key) {
    return SignatureModulePINVOKE.Signature_GetCertificateInfo(swigCPtr, key);
  }

  /// <summary>
  /// WriteOnlyArray means the caller allocates out_byte_range_array and native code fills it; the
  /// array's existing contents are not marshaled in. The bool result is returned only after the
  /// error check.
  /// </summary>
  public bool GetByteRangeArray([global::System.Runtime.InteropServices.WindowsRuntime.WriteOnlyArray()] int[] out_byte_range_array) {
    bool ret = SignatureModulePINVOKE.Signature_GetByteRangeArray(swigCPtr, out_byte_range_array);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The state comes back as a raw int rather than an enum, so callers compare it against the
  /// native state values themselves.
  /// </summary>
  public int GetState() {
    return SignatureModulePINVOKE.Signature_GetState(swigCPtr);
  }

  /// <summary>
  /// Returns the native success flag, after checking for a pending exception.
  /// </summary>
  public bool ClearSignedData() {
    bool ret = SignatureModulePINVOKE.Signature_ClearSignedData(swigCPtr);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the returned pointer as an owning PdfDocument. Unlike GetSignatureDict, this does not
  /// map a zero pointer to null; a zero pointer still produces a wrapper.
  /// </summary>
  public global::evviria.pdf.PdfDocument GetDocument() {
    global::evviria.pdf.PdfDocument ret = new global::evviria.pdf.PdfDocument(SignatureModulePINVOKE.Signature_GetDocument(swigCPtr), true);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same owning wrapper and has the same lack of null mapping as GetDocument; file_path
  /// is passed as given.
  /// </summary>
  public global::evviria.pdf.PdfDocument GetSignedVersionDocument(string file_path) {
    global::evviria.pdf.PdfDocument ret = new global::evviria.pdf.PdfDocument(SignatureModulePINVOKE.Signature_GetSignedVersionDocument(swigCPtr, file_path), true);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Appearance flags travel as a raw int bit set in both directions; SetAppearanceFlags takes the
  /// same int form.
  /// </summary>
  public int GetAppearanceFlags() {
    return SignatureModulePINVOKE.Signature_GetAppearanceFlags(swigCPtr);
  }

  public void SetAppearanceFlags(int appearance_flags) {
    SignatureModulePINVOKE.Signature_SetAppearanceFlags(swigCPtr, appearance_flags);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The content string is passed unchanged, and a queued native error is rethrown afterwards.
  /// </summary>
  public void SetAppearanceContent(string appearance_content) {
    SignatureModulePINVOKE.Signature_SetAppearanceContent(swigCPtr, appearance_content);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning PdfDateTime wrapper around the native time value.
  /// </summary>
  public global::evviria.common.PdfDateTime GetSignTime() {
    global::evviria.common.PdfDateTime ret = new global::evviria.common.PdfDateTime(SignatureModulePINVOKE.Signature_GetSignTime(swigCPtr), true);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The time is passed by native pointer through getCPtr, so a null sign_time reaches native code
  /// as a zero pointer.
  /// </summary>
  public void SetSignTime(global::evviria.common.PdfDateTime sign_time) {
    SignatureModulePINVOKE.Signature_SetSignTime(swigCPtr, global::evviria.common.PdfDateTime.getCPtr(sign_time));
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Filter and sub-filter are plain strings in both directions. These getters skip the
  /// pending-exception check, while the matching setters perform it.
  /// </summary>
  public string GetFilter() {
    return SignatureModulePINVOKE.Signature_GetFilter(swigCPtr);
  }

  public void SetFilter(string filter) {
    SignatureModulePINVOKE.Signature_SetFilter(swigCPtr, filter);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetSubFilter() {
    return SignatureModulePINVOKE.Signature_GetSubFilter(swigCPtr);
  }

  public void SetSubFilter(string sub_filter) {
    SignatureModulePINVOKE.Signature_SetSubFilter(swigCPtr, sub_filter);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The key enum is sent as its int value, and the value comes back as a string with no error
  /// check.
  /// </summary>
  public string GetKeyValue(SignatureKeyName key) {
    return SignatureModulePINVOKE.Signature_GetKeyValue(swigCPtr, (int)key);
  }

  /// <summary>
  /// Maps key to int the same way as GetKeyValue, so a key written here is read back through the
  /// same native slot.
  /// </summary>
  public void SetKeyValue(SignatureKeyName key, string value) {
    SignatureModulePINVOKE.Signature_SetKeyValue(swigCPtr, (int)key, value);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning Bitmap2 wrapper and does not map a zero pointer to null.
  /// </summary>
  public global::evviria.common.Bitmap2 GetBitmap() {
    global::evviria.common.Bitmap2 ret = new global::evviria.common.Bitmap2(SignatureModulePINVOKE.Signature_GetBitmap(swigCPtr), true);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The bitmap is passed by native pointer; a null bitmap becomes a zero pointer.
  /// </summary>
  public void SetBitmap(global::evviria.common.Bitmap2 bitmap) {
    SignatureModulePINVOKE.Signature_SetBitmap(swigCPtr, global::evviria.common.Bitmap2.getCPtr(bitmap));
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

/// <summary>
/// DefaultOverload makes the Image2 overload the projection default. The image goes across by
/// native pointer with frame_index unchanged.
/// </summary>
[global::Windows.Foundation.Metadata.DefaultOverload]
  public void SetImage(global::evviria.common.Image2 image, int frame_index) {
    SignatureModulePINVOKE.Signature_SetImage__SWIG_0(swigCPtr, global::evviria.common.Image2.getCPtr(image), frame_index);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Path overload of SetImage; file_path and frame_index are passed unchanged to a separate native
  /// entry point.
  /// </summary>
  public void SetImage(string file_path, int frame_index) {
    SignatureModulePINVOKE.Signature_SetImage__SWIG_1(swigCPtr, file_path, frame_index);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero native pointer becomes null. Otherwise a PdfDictionary is created with ownership false,
  /// so this wrapper does not take ownership of the dictionary. The error check runs after
  /// wrapping, so the wrapper is simply dropped if an exception is pending.
  /// </summary>
  public global::evviria.pdf.objects.PdfDictionary GetSignatureDict() {
    global::System.IntPtr cPtr = SignatureModulePINVOKE.Signature_GetSignatureDict(swigCPtr);
    global::evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// default_length is passed unchanged; this wrapper does no range check.
  /// </summary>
  public void SetDefaultContentsLength(int default_length) {
    SignatureModulePINVOKE.Signature_SetDefaultContentsLength(swigCPtr, default_length);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Pairs with GetCert(index). Neither call checks the index in managed code or checks for a
  /// pending exception.
  /// </summary>
  public int GetCertCount() {
    return SignatureModulePINVOKE.Signature_GetCertCount(swigCPtr);
  }

  public string GetCert(int index) {
    return SignatureModulePINVOKE.Signature_GetCert(swigCPtr, index);
  }

  /// <summary>
  /// The chain is passed by native pointer; a null StringArray becomes a zero pointer.
  /// </summary>
  public void SetCertChain(global::evviria.common.StringArray cert_chain) {
    SignatureModulePINVOKE.Signature_SetCertChain(swigCPtr, global::evviria.common.StringArray.getCPtr(cert_chain));
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to InternalSignatureType with no range check, so an unknown value
  /// yields an undeclared enum value rather than an exception.
  /// </summary>
  public InternalSignatureType GetSignatureType() {
    InternalSignatureType ret = (InternalSignatureType)SignatureModulePINVOKE.Signature_GetSignatureType(swigCPtr);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsTimeStamp() {
    bool ret = SignatureModulePINVOKE.Signature_IsTimeStamp(swigCPtr);
    if (SignatureModulePINVOKE.SWIGPendingException.Pending) throw SignatureModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This parameterless GetType hides System.Object.GetType for calls made through a Signature2
  /// reference and returns the form field type instead of the runtime Type. Cast to object first
  /// when the runtime Type is needed.
  /// </summary>
  public global::evviria.pdf.interform.FormFieldType GetType() {
    // From here on, the IField members pass the same swigCPtr to InterFormModulePINVOKE, treating
    // the native signature as a form field. Errors are read from the interform module's pending
    // slot, not the signature module's.
    global::evviria.pdf.interform.FormFieldType ret = (global::evviria.pdf.interform.FormFieldType)global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetType(swigCPtr);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Flags are a raw int bit set; like the name and value getters below, this returns without a
  /// pending-exception check.
  /// </summary>
  public int GetFlags() {
    return global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetFlags(swigCPtr);
  }

  public void SetFlags(int flags) {
    global::evviria.pdf.interform.InterFormModulePINVOKE.Field_SetFlags(swigCPtr, flags);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetName() {
    return global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetName(swigCPtr);
  }

  /// <summary>
  /// The default value travels as a string; GetDefaultValueObj gives the same data as a PDF object
  /// view.
  /// </summary>
  public string GetDefaultValue() {
    return global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetDefaultValue(swigCPtr);
  }

  public void SetDefaultValue(string value) {
    global::evviria.pdf.interform.InterFormModulePINVOKE.Field_SetDefaultValue(swigCPtr, value);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetValue() {
    return global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetValue(swigCPtr);
  }

  public void SetValue(string value) {
    global::evviria.pdf.interform.InterFormModulePINVOKE.Field_SetValue(swigCPtr, value);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to Alignment unchecked, the same way as GetSignatureType.
  /// </summary>
  public global::evviria.common.Alignment GetAlignment() {
    global::evviria.common.Alignment ret = (global::evviria.common.Alignment)global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetAlignment(swigCPtr);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Alignment is sent as its int value.
  /// </summary>
  public void SetAlignment(global::evviria.common.Alignment alignment) {
    global::evviria.pdf.interform.InterFormModulePINVOKE.Field_SetAlignment(swigCPtr, (int)alignment);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetAlternateName() {
    return global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetAlternateName(swigCPtr);
  }

  public void SetAlternateName(string alternate_name) {
    global::evviria.pdf.interform.InterFormModulePINVOKE.Field_SetAlternateName(swigCPtr, alternate_name);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning DefaultAppearance2 wrapper built from the native result.
  /// </summary>
  public global::evviria.pdf.annots.DefaultAppearance2 GetDefaultAppearance() {
    global::evviria.pdf.annots.DefaultAppearance2 ret = new global::evviria.pdf.annots.DefaultAppearance2(global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetDefaultAppearance(swigCPtr), true);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The appearance is passed by native pointer; null becomes a zero pointer.
  /// </summary>
  public void SetDefaultAppearance(global::evviria.pdf.annots.DefaultAppearance2 default_ap) {
    global::evviria.pdf.interform.InterFormModulePINVOKE.Field_SetDefaultAppearance(swigCPtr, global::evviria.pdf.annots.DefaultAppearance2.getCPtr(default_ap));
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetMappingName() {
    return global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetMappingName(swigCPtr);
  }

  public void SetMappingName(string name) {
    global::evviria.pdf.interform.InterFormModulePINVOKE.Field_SetMappingName(swigCPtr, name);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the string getters in this group, the int getters for max length and top visible index
  /// do check the pending exception.
  /// </summary>
  public int GetMaxLength() {
    int ret = global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetMaxLength(swigCPtr);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxLength(int max_length) {
    global::evviria.pdf.interform.InterFormModulePINVOKE.Field_SetMaxLength(swigCPtr, max_length);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning OptionArray wrapper; SetOptions passes one back by native pointer.
  /// </summary>
  public global::evviria.pdf.interform.OptionArray GetOptions() {
    global::evviria.pdf.interform.OptionArray ret = new global::evviria.pdf.interform.OptionArray(global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetOptions(swigCPtr), true);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOptions(global::evviria.pdf.interform.OptionArray option_array) {
    global::evviria.pdf.interform.InterFormModulePINVOKE.Field_SetOptions(swigCPtr, global::evviria.pdf.interform.OptionArray.getCPtr(option_array));
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetTopVisibleIndex() {
    int ret = global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetTopVisibleIndex(swigCPtr);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTopVisibleIndex(int index) {
    global::evviria.pdf.interform.InterFormModulePINVOKE.Field_SetTopVisibleIndex(swigCPtr, index);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The page-less overloads and the page-taking overloads call separate native entry points. Pair
  /// each GetControl with the GetControlCount of the same form so that indexes line up.
  /// </summary>
  public int GetControlCount() {
    int ret = global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetControlCount__SWIG_0(swigCPtr);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call creates a new owning Control2 wrapper, so repeated calls with the same index return
  /// separate managed objects.
  /// </summary>
  public global::evviria.pdf.interform.Control2 GetControl(int index) {
    global::evviria.pdf.interform.Control2 ret = new global::evviria.pdf.interform.Control2(global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetControl__SWIG_0(swigCPtr, index), true);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The page is passed by native pointer; a null page becomes a zero pointer.
  /// </summary>
  public int GetControlCount(global::evviria.pdf.PdfPage page) {
    int ret = global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetControlCount__SWIG_1(swigCPtr, global::evviria.pdf.PdfPage.getCPtr(page));
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public global::evviria.pdf.interform.Control2 GetControl(global::evviria.pdf.PdfPage page, int index) {
    global::evviria.pdf.interform.Control2 ret = new global::evviria.pdf.interform.Control2(global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetControl__SWIG_1(swigCPtr, global::evviria.pdf.PdfPage.getCPtr(page), index), true);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native success flag after the interform error check.
  /// </summary>
  public bool Reset() {
    bool ret = global::evviria.pdf.interform.InterFormModulePINVOKE.Field_Reset(swigCPtr);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same null-or-non-owning wrapping as GetSignatureDict, through the interform module.
  /// </summary>
  public global::evviria.pdf.objects.PdfDictionary GetDict() {
    global::System.IntPtr cPtr = global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetDict(swigCPtr);
    global::evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer yields null; otherwise the value object is wrapped without taking ownership.
  /// </summary>
  public global::evviria.pdf.objects.PdfObject GetValueObj() {
    global::System.IntPtr cPtr = global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetValueObj(swigCPtr);
    global::evviria.pdf.objects.PdfObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfObject(cPtr, false);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like GetValueObj for the default value: null on a zero pointer, otherwise a non-owning
  /// wrapper.
  /// </summary>
  public global::evviria.pdf.objects.PdfObject GetDefaultValueObj() {
    global::System.IntPtr cPtr = global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetDefaultValueObj(swigCPtr);
    global::evviria.pdf.objects.PdfObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfObject(cPtr, false);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// attribute_name is passed unchanged. A zero native result yields null, and any other result is
  /// wrapped without taking ownership.
  /// </summary>
  public global::evviria.pdf.objects.PdfObject GetInheritedAttribute(string attribute_name) {
    global::System.IntPtr cPtr = global::evviria.pdf.interform.InterFormModulePINVOKE.Field_GetInheritedAttribute(swigCPtr, attribute_name);
    global::evviria.pdf.objects.PdfObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfObject(cPtr, false);
    if (global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Pending) throw global::evviria.pdf.interform.InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
