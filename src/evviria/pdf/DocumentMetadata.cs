/*
 * Wraps a native metadata object tied to a PdfDocument and forwards each call through
 * PDFModulePINVOKE using the stored handle swigCPtr. The internal constructor sets the handle and
 * ownership flag once. The public constructor creates a native object for the given document and
 * marks it as owned. After most native calls the wrapper checks SWIGPendingException and rethrows
 * any exception the native side recorded, so errors appear as managed exceptions. Date and
 * string-array results come back as new wrappers that own their native objects.
 */
using System;
using System.Runtime.InteropServices;
using evviria.common;

namespace evviria.pdf {

[System.Runtime.CompilerServices.SpecialName]
[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
[global::Windows.Foundation.Metadata.Version(16777216)]
[global::Windows.Foundation.Metadata.Activatable(typeof(IMetadataFactory), 16777216)]
internal sealed partial class DocumentMetadata : IDisposable, IMetadataClass {
  /// <summary>
  /// Native handle that every method passes to PDFModulePINVOKE; IntPtr.Zero stands for no object.
  /// </summary>
  private IntPtr swigCPtr;
  /// <summary>
  /// Ownership flag kept from construction; the public constructor always passes true.
  /// </summary>
  private bool swigCMemOwn;

  internal DocumentMetadata(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }
  /// <summary>
  /// Returns the raw handle for native calls; a null wrapper maps to IntPtr.Zero rather than
  /// throwing.
  /// </summary>
  internal static IntPtr getCPtr(DocumentMetadata obj) {
    return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer falls back to Dispose, so cleanup still runs when callers never dispose the
  /// wrapper.
  /// </summary>
  ~DocumentMetadata() {
    Dispose();
  }
  /// <summary>
  /// A null document reaches native code as IntPtr.Zero; any failure recorded there is thrown as
  /// soon as construction returns.
  /// </summary>
  public DocumentMetadata([In]PdfDocument document) : this(PDFModulePINVOKE.new_Metadata__SWIG_0(PdfDocument.getCPtr(document)), true) {
  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    return PDFModulePINVOKE.Metadata_IsEmpty(swigCPtr);
  }

  public bool HasKey(string key) {
    bool ret = PDFModulePINVOKE.Metadata_HasKey(swigCPtr, key);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfDateTime GetCreationDateTime() {
    // The result is wrapped with ownership true, so each call hands the caller a new PdfDateTime
    // that it is responsible for disposing.
    PdfDateTime ret = new PdfDateTime(PDFModulePINVOKE.Metadata_GetCreationDateTime(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PdfDateTime GetModifiedDateTime() {
    PdfDateTime ret = new PdfDateTime(PDFModulePINVOKE.Metadata_GetModifiedDateTime(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCreationDateTime(PdfDateTime date_time) {
    // Only the handle of date_time is passed, and a null argument becomes IntPtr.Zero.
    PDFModulePINVOKE.Metadata_SetCreationDateTime(swigCPtr, PdfDateTime.getCPtr(date_time));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetModifiedDateTime(PdfDateTime date_time) {
    PDFModulePINVOKE.Metadata_SetModifiedDateTime(swigCPtr, PdfDateTime.getCPtr(date_time));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public StringArray GetValues(string key) {
    // Values come back as a new owning StringArray; the pending check still runs before the caller
    // sees the array.
    StringArray ret = new StringArray(PDFModulePINVOKE.Metadata_GetValues(swigCPtr, key), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The bool result comes from native code unchanged, but the check below throws first if the
  /// native side recorded an exception.
  /// </summary>
  public bool SetValues(string key, StringArray value_array) {
    bool ret = PDFModulePINVOKE.Metadata_SetValues(swigCPtr, key, StringArray.getCPtr(value_array));
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StringArray GetCustomerKeys() {
    StringArray ret = new StringArray(PDFModulePINVOKE.Metadata_GetCustomerKeys(swigCPtr), true);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveCustomerKey(string key) {
    PDFModulePINVOKE.Metadata_RemoveCustomerKey(swigCPtr, key);
    if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
  }
    
}

}
