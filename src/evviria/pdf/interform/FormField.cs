/*
 * Exposes one interactive form field held in native code, turning each property read or write into
 * a P/Invoke call on swigCPtr. After most calls it checks
 * InterFormModulePINVOKE.SWIGPendingException and throws whatever the native side recorded, so
 * native errors surface as managed exceptions once the call has returned. Results come back in
 * three shapes: plain strings and numbers; owning wrappers such as DefaultAppearance2, OptionArray
 * and Control2; and PdfDictionary or PdfObject wrappers built with the ownership flag false, or
 * null when the native pointer is zero. Control lookups come as document-wide and per-page
 * overloads, each pairing a count with an index.
 */
namespace evviria.pdf.interform {
internal sealed partial class FormField : System.IDisposable, IField {
  /// <summary>
  /// Native field pointer passed as the first argument of every InterFormModulePINVOKE call in this
  /// class.
  /// </summary>
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// Ownership flag from the constructor: both public constructors here pass true, and
  /// FieldArray2.GetAt also builds FormField wrappers with true.
  /// </summary>
  private bool swigCMemOwn;

  internal FormField(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }

  /// <summary>
  /// Null maps to IntPtr.Zero, so FieldArray2.Add(null) or the copy constructor with null passes a
  /// zero pointer to native code.
  /// </summary>
  internal static global::System.IntPtr getCPtr(FormField obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  /// <summary>
  /// Runs Dispose from the finalizer when the wrapper is collected without an explicit Dispose
  /// call.
  /// </summary>
  ~FormField() {
    Dispose();
  }

  /// <summary>
  /// Builds the native field from a document and a field dictionary, both passed as raw pointers
  /// through their getCPtr helpers; if the native constructor records an error, the pending
  /// exception is thrown before the caller gets the object.
  /// </summary>
  public FormField(evviria.pdf.PdfDocument document, evviria.pdf.objects.PdfDictionary field_dict) : this(InterFormModulePINVOKE.new_Field__SWIG_0(evviria.pdf.PdfDocument.getCPtr(document), evviria.pdf.objects.PdfDictionary.getCPtr(field_dict)), true) {
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: the native side builds the new field from field's pointer, and a pending
  /// native exception is rethrown here.
  /// </summary>
  public FormField(FormField field) : this(InterFormModulePINVOKE.new_Field__SWIG_1(FormField.getCPtr(field)), true) {
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEmpty() {
    bool ret = InterFormModulePINVOKE.Field_IsEmpty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// This method hides object.GetType, so calling GetType() on a FormField reference yields a
  /// FormFieldType cast from the native integer, not a System.Type; cast to object first to get the
  /// runtime type.
  /// </summary>
  public FormFieldType GetType() {
    FormFieldType ret = (FormFieldType)InterFormModulePINVOKE.Field_GetType(swigCPtr);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetFlags() {
    int ret = InterFormModulePINVOKE.Field_GetFlags(swigCPtr);
    return ret;
  }

  public void SetFlags(int flags) {
    InterFormModulePINVOKE.Field_SetFlags(swigCPtr, flags);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetName() {
    string ret = InterFormModulePINVOKE.Field_GetName(swigCPtr);
    return ret;
  }

  public string GetDefaultValue() {
    string ret = InterFormModulePINVOKE.Field_GetDefaultValue(swigCPtr);
    return ret;
  }

  public void SetDefaultValue(string value) {
    InterFormModulePINVOKE.Field_SetDefaultValue(swigCPtr, value);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetValue() {
    string ret = InterFormModulePINVOKE.Field_GetValue(swigCPtr);
    return ret;
  }

  public void SetValue(string value) {
    InterFormModulePINVOKE.Field_SetValue(swigCPtr, value);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public evviria.common.Alignment GetAlignment() {
    // The native call returns an int that is cast straight to Alignment with no range check, so an
    // unlisted value still comes back as an Alignment.
    evviria.common.Alignment ret = (evviria.common.Alignment)InterFormModulePINVOKE.Field_GetAlignment(swigCPtr);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAlignment(evviria.common.Alignment alignment) {
    // The enum crosses the boundary as its int value, the same form that GetAlignment casts back.
    InterFormModulePINVOKE.Field_SetAlignment(swigCPtr, (int)alignment);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetAlternateName() {
    string ret = InterFormModulePINVOKE.Field_GetAlternateName(swigCPtr);
    return ret;
  }

  public void SetAlternateName(string alternate_name) {
    InterFormModulePINVOKE.Field_SetAlternateName(swigCPtr, alternate_name);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public evviria.pdf.annots.DefaultAppearance2 GetDefaultAppearance() {
    // The returned pointer is wrapped with ownership true, so each call gives a new
    // DefaultAppearance2 object.
    evviria.pdf.annots.DefaultAppearance2 ret = new evviria.pdf.annots.DefaultAppearance2(InterFormModulePINVOKE.Field_GetDefaultAppearance(swigCPtr), true);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDefaultAppearance(evviria.pdf.annots.DefaultAppearance2 default_ap) {
    InterFormModulePINVOKE.Field_SetDefaultAppearance(swigCPtr, evviria.pdf.annots.DefaultAppearance2.getCPtr(default_ap));
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetMappingName() {
    string ret = InterFormModulePINVOKE.Field_GetMappingName(swigCPtr);
    return ret;
  }

  public void SetMappingName(string name) {
    InterFormModulePINVOKE.Field_SetMappingName(swigCPtr, name);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetMaxLength() {
    int ret = InterFormModulePINVOKE.Field_GetMaxLength(swigCPtr);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxLength(int max_length) {
    InterFormModulePINVOKE.Field_SetMaxLength(swigCPtr, max_length);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public OptionArray GetOptions() {
    // Wrapped with ownership true, so every call yields a distinct OptionArray wrapper.
    OptionArray ret = new OptionArray(InterFormModulePINVOKE.Field_GetOptions(swigCPtr), true);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOptions(OptionArray option_array) {
    // The option array goes over as its raw pointer; a null array becomes IntPtr.Zero.
    InterFormModulePINVOKE.Field_SetOptions(swigCPtr, OptionArray.getCPtr(option_array));
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  public int GetTopVisibleIndex() {
    int ret = InterFormModulePINVOKE.Field_GetTopVisibleIndex(swigCPtr);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTopVisibleIndex(int index) {
    InterFormModulePINVOKE.Field_SetTopVisibleIndex(swigCPtr, index);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Document-wide count that pairs with GetControl(int); the page overloads below call the
  /// __SWIG_1 natives with the page pointer added.
  /// </summary>
  public int GetControlCount() {
    int ret = InterFormModulePINVOKE.Field_GetControlCount__SWIG_0(swigCPtr);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Control2 GetControl(int index) {
    // Each result is a new Control2 wrapper marked as owner, built before the pending-exception
    // check runs.
    Control2 ret = new Control2(InterFormModulePINVOKE.Field_GetControl__SWIG_0(swigCPtr, index), true);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetControlCount(evviria.pdf.PdfPage page) {
    int ret = InterFormModulePINVOKE.Field_GetControlCount__SWIG_1(swigCPtr, evviria.pdf.PdfPage.getCPtr(page));
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Control2 GetControl(evviria.pdf.PdfPage page, int index) {
    // Same as GetControl(int) but scoped to one page, so index should stay below
    // GetControlCount(page), not the document-wide count.
    Control2 ret = new Control2(InterFormModulePINVOKE.Field_GetControl__SWIG_1(swigCPtr, evviria.pdf.PdfPage.getCPtr(page), index), true);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Reset() {
    // Returns the native bool unchanged; a pending native exception takes precedence over that
    // result.
    bool ret = InterFormModulePINVOKE.Field_Reset(swigCPtr);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.objects.PdfDictionary GetDict() {
    global::System.IntPtr cPtr = InterFormModulePINVOKE.Field_GetDict(swigCPtr);
    // A zero pointer maps to null; otherwise the dictionary is wrapped with ownership false,
    // unlike the owning wrappers returned by GetOptions or GetControl.
    evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfDictionary(cPtr, false);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.objects.PdfObject GetValueObj() {
    global::System.IntPtr cPtr = InterFormModulePINVOKE.Field_GetValueObj(swigCPtr);
    // Same null-or-non-owning pattern as GetDict: zero gives null, anything else becomes a
    // PdfObject with ownership false.
    evviria.pdf.objects.PdfObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfObject(cPtr, false);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.objects.PdfObject GetDefaultValueObj() {
    global::System.IntPtr cPtr = InterFormModulePINVOKE.Field_GetDefaultValueObj(swigCPtr);
    evviria.pdf.objects.PdfObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfObject(cPtr, false);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public evviria.pdf.objects.PdfObject GetInheritedAttribute(string attribute_name) {
    // attribute_name is marshalled as a string; when the native lookup returns a zero pointer the
    // method returns null, so callers must null-check the result.
    global::System.IntPtr cPtr = InterFormModulePINVOKE.Field_GetInheritedAttribute(swigCPtr, attribute_name);
    evviria.pdf.objects.PdfObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new evviria.pdf.objects.PdfObject(cPtr, false);
    if (InterFormModulePINVOKE.SWIGPendingException.Pending) throw InterFormModulePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
