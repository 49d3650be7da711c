namespace evviria.pdf {
using System;
/// <summary>
/// Class for main Content Element wrapper.
/// </summary>
[Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
[Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
[Windows.Foundation.Metadata.Version(16777216u)]
[Windows.Foundation.Metadata.Activatable(16777216u)]
[Windows.Foundation.Metadata.Activatable(typeof(IWrapperDataFactory), 16777216u)]
internal sealed partial class WrapperData2  : global::System.IDisposable , IWrapperDataClass {
	/// <summary>
	/// Native handle for the wrapper data; every accessor below reads or writes through it
	/// directly.
	/// </summary>
	private IntPtr swigCPtr;
	/// <summary>
	/// Every public constructor sets this to true, so those instances are responsible for their
	/// native object.
	/// </summary>
	private bool swigCMemOwn;
	
	internal WrapperData2(IntPtr cPtr, bool cMemoryOwn)
	{
		swigCMemOwn = cMemoryOwn;
		swigCPtr = cPtr;
	}
	/// <summary>
	/// A null wrapper yields IntPtr.Zero, which is what the copy constructor passes on for a null
	/// argument.
	/// </summary>
	internal static IntPtr getCPtr(WrapperData2 obj) {
		if (obj != null) {
			return obj.swigCPtr;
		} else {
			return IntPtr.Zero;
		}
	}
	  /// <summary>
	  /// The finalizer uses the same Dispose path as explicit disposal.
	  /// </summary>
	  ~WrapperData2()
	  {
	    Dispose();
	  }
	   
	/// <summary>
	/// Constructor.
	/// </summary>
	public WrapperData2() : this(PDFModulePINVOKE.new_WrapperData__SWIG_0(), true) {
	}
	
	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="version">
	/// [in] Wrapper version.
	/// </param>
	/// <param name="type">
	/// [in] Wrapper type.
	/// </param>
	/// <param name="app_id">
	/// [in] Application identifier as a zero-terminated ASCII string.
	/// </param>
	/// <param name="uri">
	/// [in] URI(technical Uniform Resource Identifier) of the wrapped data as a zero-terminated ASCII string,
	/// 
	/// specified by application themselves.
	/// </param>
	/// <param name="description">
	/// [in] Text description of the wrapper in a UTF8 string. It can be <b>NULL</b> if not need.
	/// </param>
	public WrapperData2(int version, string type, string app_id, string uri, string description) : this(PDFModulePINVOKE.new_WrapperData__SWIG_1(version, type, app_id, uri, description), true) {
	}
	
	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="wrapper_data">
	/// [in] A WrapperData2 object.
	/// </param>		/// <exception cref="System.Exception">
	/// One of the following CODE values: 
	/// 
	/// <para> e_ErrParam        Error parameter.</para>
	/// 
	/// <para> e_ErrUnknown      Unknown error.</para>
	/// 
	/// <para> e_ErrFormat       File is either not a PDF file, or corrupt.</para>
	/// 
	/// <para> e_ErrPassword     Invalid password.</para>
	/// 
	/// <para> e_ErrHandler      Security handler error.</para>
	/// 
	/// <para> e_ErrCertificate  Certificate error.</para>
	/// 
	/// <para> e_ErrSignature    There is a problem with the digital signature of the file.</para>
	/// 
	/// <para> e_ErrNotParsed    The page has not been parsed.</para>
	/// </exception>
	public WrapperData2(evviria.pdf.WrapperData2 wrapper_data) : this(PDFModulePINVOKE.new_WrapperData__SWIG_2(evviria.pdf.WrapperData2.getCPtr(wrapper_data)), true) {
		// The result is wrapped with ownership set to true. Errors are rethrown here, while the
		// other two constructors make no such check.
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}
	
	/// <summary>
	/// This function sets the associated data.
	/// </summary>
	/// <param name="version">
	/// [in] Wrapper version.
	/// </param>
	/// <param name="type">
	/// [in] Wrapper type.
	/// </param>
	/// <param name="app_id">
	/// [in] Application identifier as a zero-terminated ASCII string.
	/// </param>
	/// <param name="uri">
	/// [in] URI (technical Uniform Resource Identifier) of the wrapped data as a zero-terminated ASCII string,
	/// 
	/// specified by application themselves.
	/// </param>
	/// <param name="description">
	/// [in] Text description of the wrapper in a UTF8 string. It can be <b>NULL</b> if not need.
	/// </param>
	public void Set(int version, string type, string app_id, string uri, string description) {
	  // Sets all five fields in one native call. description may be null, and the other strings
	  // are documented as zero-terminated ASCII.
	  PDFModulePINVOKE.WrapperData_Set(swigCPtr, version, type, app_id, uri, description);
	}
	
	  /// <summary>
	  /// Each put and get accessor goes straight to the native field and keeps no managed copy, so
	  /// a value read back also reflects changes made through Set.
	  /// </summary>
	  public void put_version (int value) {
	    PDFModulePINVOKE.WrapperData_version_set(swigCPtr, value);
	  }
	
	  public int get_version () {
	    int ret = PDFModulePINVOKE.WrapperData_version_get(swigCPtr);
	    return ret;
	  }
	
	  public void put_type (string value) {
	    PDFModulePINVOKE.WrapperData_type_set(swigCPtr, value);
	  }
	
	  public string get_type () {
	    string ret = PDFModulePINVOKE.WrapperData_type_get(swigCPtr);
	    return ret;
	  }
	
	  public void put_app_id (string value) {
	    PDFModulePINVOKE.WrapperData_app_id_set(swigCPtr, value);
	  }
	
	  public string get_app_id () {
	    string ret = PDFModulePINVOKE.WrapperData_app_id_get(swigCPtr);
	    return ret;
	  }
	
	  public void put_uri (string value) {
	    PDFModulePINVOKE.WrapperData_uri_set(swigCPtr, value);
	  }
	
	  public string get_uri () {
	    string ret = PDFModulePINVOKE.WrapperData_uri_get(swigCPtr);
	    return ret;
	  }
	
	  public void put_description (string value) {
	    PDFModulePINVOKE.WrapperData_description_set(swigCPtr, value);
	  }
	
	  public string get_description () {
	    string ret = PDFModulePINVOKE.WrapperData_description_get(swigCPtr);
	    return ret;
	  }
}
}
