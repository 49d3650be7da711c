namespace evviria.pdf {
using System;
/// <summary>
/// A brief overview of the usage of text search is as follows. 
/// 
/// To create text search instance with document. 
/// 
/// Set search pattern and call FindNext method to search one by one, until it finds a match.
/// 
/// If use \ref ALL_TEXT as end page index, it will search text from start page to end page.
/// 
/// To get the match. Call the \ref GetMatchRects ,\ref GetMatchPageIndex ,\ref GetMatchSentence ,\ref GetMatchSentenceStartIndex ,
/// 
/// \ref GetMatchStartCharIndex  and \ref GetMatchEndCharIndex  methods.
/// </summary>
[Windows.Foundation.Metadata.MarshalingBehavior(Windows.Foundation.Metadata.MarshalingType.Agile)]
[Windows.Foundation.Metadata.Threading(Windows.Foundation.Metadata.ThreadingModel.Both)]
[Windows.Foundation.Metadata.Version(16777216u)]
[Windows.Foundation.Metadata.Activatable(typeof(ITextSearchFactory), 16777216u)]
internal sealed partial class TextSearch2  : global::System.IDisposable , ITextSearchClass {
	/// <summary>
	/// Handle to the native search object. Every method passes it on unchanged, so it must stay
	/// valid for as long as this wrapper is in use.
	/// </summary>
	private IntPtr swigCPtr;
	/// <summary>
	/// Every public constructor sets this to true.
	/// </summary>
	private bool swigCMemOwn;
	
	/// <summary>
	/// Wraps an existing native handle without creating anything. cMemoryOwn decides whether this
	/// wrapper takes charge of the native object, so passing true for a handle owned elsewhere
	/// gives that object two owners.
	/// </summary>
	internal TextSearch2(IntPtr cPtr, bool cMemoryOwn)
	{
		swigCMemOwn = cMemoryOwn;
		swigCPtr = cPtr;
	}
	/// <summary>
	/// Lets other wrappers pass this object to native calls. A null wrapper becomes IntPtr.Zero, so
	/// null reaches native code as a zero handle instead of failing here.
	/// </summary>
	internal static IntPtr getCPtr(TextSearch2 obj) {
		if (obj != null) {
			return obj.swigCPtr;
		} else {
			return IntPtr.Zero;
		}
	}
	  /// <summary>
	  /// The finalizer goes through Dispose, so the same release path runs whether or not the
	  /// caller disposed the object explicitly.
	  /// </summary>
	  ~TextSearch2()
	  {
	    Dispose();
	  }
	   
	/// <summary>
	/// Constructor
	/// </summary>
	/// <param name="document">
	/// [in] A \ref PdfDocument  object which must be loaded successfully.
	/// </param>
	/// <param name="cancel">
	/// [in] Not used here.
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
	public TextSearch2(evviria.pdf.PdfDocument document, ISearchCancelCallback cancel) : this(PDFModulePINVOKE.new_TextSearch__SWIG_0(evviria.pdf.PdfDocument.getCPtr(document), evviria.pdf.SearchCancelCallback.getCPtr(new evviria.pdf.SearchCancelCallback(cancel))), true) {
		// Native errors are recorded as pending instead of crossing the interop boundary. This
		// check must follow the native call directly, so the failure is rethrown here as a managed
		// exception. By the time it throws, the chained constructor has already stored the handle
		// with ownership set to true.
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}
	
	/// <summary>
	/// This constructor is not recommend using.
	/// 
	/// It is only kept to be compatible with older version.
	/// 
	/// Constructor
	/// </summary>
	/// <param name="text_page">
	/// [in] A \ref TextPage2  object which must be loaded successfully.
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
	public TextSearch2(evviria.pdf.TextPage2 text_page) : this(PDFModulePINVOKE.new_TextSearch__SWIG_2(evviria.pdf.TextPage2.getCPtr(text_page)), true) {
		// This uses the same pending check as the document constructor; a null text_page is passed
		// on as IntPtr.Zero.
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}
	
	/// <summary>
	/// This constructor is not recommend using.
	/// 
	/// It is only kept to be compatible with older version.
	/// 
	/// Constructor
	/// </summary>
	/// <param name="annot">
	/// [in] A \ref Annot2  object to be searched. The annotation's type must be equal to
	/// 
	/// \ref Annot::e_TypeFreeText  or \ref Annot::e_TypeNote .
	/// </param>
	/// <param name="unused1">
	/// [in] This params is not used.
	/// </param>
	/// <param name="unused2">
	/// [in] This params is not used.
	/// </param>
	/// <param name="unused3">
	/// [in] This params is not used.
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
	public TextSearch2(evviria.pdf.annots.Annot2 annot, int unused1, int unused2, int unused3) : this(PDFModulePINVOKE.new_TextSearch__SWIG_3(evviria.pdf.annots.Annot2.getCPtr(annot)), true) {
		// Only annot reaches the native constructor; unused1, unused2 and unused3 are never read.
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}
	
	/// <summary>
	/// Check whether input search pattern is empty.
	/// </summary>
	/// <returns>
	/// True means that the search pattern is an empty string.
	/// </returns>
	public bool IsEmpty() {
	  bool ret = PDFModulePINVOKE.TextSearch_IsEmpty(swigCPtr);
	  return ret;
	}
	
	/// <summary>
	/// Set a string as search pattern
	/// </summary>
	/// <param name="key_words">
	/// [in] NULL-terminated unicode string to be searched.
	/// </param>
	/// <returns>
	/// True means success, while false means failure.
	/// </returns>
	/// <exception cref="System.Exception">
	/// One of the following CODE values: 
	/// 
	/// <para> e_ErrParam        Error parameter.  If key_words is NULL.</para>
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
	public bool SetPattern(string key_words) {
	  // The pattern set here is what FindNext and FindPrev search for, so it has to be set before
	  // searching.
	  bool ret = PDFModulePINVOKE.TextSearch_SetPattern(swigCPtr, key_words);
	  // The pending check comes before ret is returned, so a false return is a failure that raised
	  // no exception.
	  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	    return ret;
	}
	
	/// <summary>
	/// Set search start page.
	/// </summary>
	/// <param name="page_index">
	/// [in] Page index of search start page.
	/// </param>
	/// <returns>
	/// True means success, while False means failure.
	/// </returns>
	/// <exception cref="System.Exception">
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
	/// <para> e_ErrSignature   There is a problem with the digital signature of the file.</para>
	/// 
	/// <para> e_ErrNotParsed    The page has not been parsed.</para>
	/// </exception>
	public bool SetStartPage(int page_index) {
	  // No range check is made here, so an out-of-range index can only surface as a false return
	  // or as the exception below.
	  bool ret = PDFModulePINVOKE.TextSearch_SetStartPage(swigCPtr, page_index);
	  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	    return ret;
	}
	
	/// <summary>
	/// Set search last page. If this method were not call, last page will be
	/// 
	/// the end of document by default.
	/// </summary>
	/// <param name="page_index">
	/// [in] Page index of search last page.
	/// </param>
	/// <returns>
	/// True means success, while False means failure.
	/// </returns>
	/// <exception cref="System.Exception">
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
	public bool SetEndPage(int page_index) {
	  // Without this call the search runs to the end of the document. The class summary names
	  // ALL_TEXT as an end index that covers the start page through the end page.
	  bool ret = PDFModulePINVOKE.TextSearch_SetEndPage(swigCPtr, page_index);
	  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	    return ret;
	}
	
	/// <summary>
	/// Set search flags, one can combine some flags with the bitwise or operator '|'.
	/// </summary>
	/// <param name="search_flags">
	/// [in] Search flags. 
	/// </param>
	/// <returns>
	/// True means success, while False means failure.
	/// 
	///  <para>Flag can be a combination of some values: e_CaseSensitive, e_WholeWord, e_ConsecutiveWords, e_PageWordsOnly, e_NormalMatch.</para>
	/// </returns>
	/// <exception cref="System.Exception">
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
	public bool SetSearchFlags(int search_flags) {
	  // search_flags is a bit mask: flags such as e_CaseSensitive and e_WholeWord are combined
	  // with '|' first, and each call passes the whole mask at once.
	  bool ret = PDFModulePINVOKE.TextSearch_SetSearchFlags(swigCPtr, search_flags);
	  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	    return ret;
	}
	
	/// <summary>
	/// Find the next match.
	/// 
	/// It will find one matches one by one, until it finds a match.
	/// </summary>
	/// <returns>
	/// True means find one, while False means search is complete or canceled or error.
	/// </returns>
	/// <exception cref="System.Exception">
	/// One of the following CODE values: 
	/// 
	/// <para> e_ErrOutOfMemory  Not enough memory to complete the operation.</para>
	/// 
	/// <para> e_ErrRecursionError: When search normal match method, A quite complicated pattern would cause recursive problem.</para>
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
	public bool FindNext() {
	  // Each call advances by one match, so loop while it returns true and read the GetMatch
	  // accessors after each true result. False covers completion, cancellation and error alike,
	  // while errors recorded as pending still throw below.
	  bool ret = PDFModulePINVOKE.TextSearch_FindNext(swigCPtr);
	  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	    return ret;
	}
	
	/// <summary>
	/// Find the previous match. 
	/// 
	/// It will find one matches one by one, until it finds a match.
	/// </summary>
	/// <returns>
	/// True means find one, while False means search is complete or canceled or error.
	/// </returns>
	/// <exception cref="System.Exception">
	/// One of the following CODE values: 
	/// 
	/// <para> e_ErrOutOfMemory</para>
	/// 
	/// <para>       Not enough memory to complete the operation</para>
	/// 
	/// <para> e_ErrRecursionError: When search normal match method, A quite complicated pattern would cause recursive problem.</para>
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
	public bool FindPrev() {
	  // This walks matches in the opposite direction to FindNext and follows the same return and
	  // exception rules.
	  bool ret = PDFModulePINVOKE.TextSearch_FindPrev(swigCPtr);
	  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	    return ret;
	}
	
	/// <summary>
	/// Get match rectangles.
	/// </summary>
	/// <returns>
	/// An array of rectangles in PDF coordinate system.
	/// 
	/// If no matches or error occurred, return an empty array.
	/// </returns>
	/// <exception cref="System.Exception">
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
	public evviria.common.fxcrt.RectArray GetMatchRects() {
		// The returned native array is wrapped with ownership set to true, so the RectArray is
		// responsible for it. It is built before the pending check, so on failure that wrapper
		// already exists when the exception is thrown.
		evviria.common.fxcrt.RectArray ret = new evviria.common.fxcrt.RectArray(PDFModulePINVOKE.TextSearch_GetMatchRects(swigCPtr), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}
	
	/// <summary>
	/// Get the match's page index.
	/// </summary>
	/// <returns>
	/// The match's page index.
	/// 
	/// If no matches or error occurred, return -1.
	/// </returns>
	/// <exception cref="System.Exception">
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
	public int GetMatchPageIndex() {
	  // -1 means there is no current match or an error occurred, so check for it before using the
	  // value as a page index.
	  int ret = PDFModulePINVOKE.TextSearch_GetMatchPageIndex(swigCPtr);
	  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	    return ret;
	}
	
	/// <summary>
	/// Get the match's surrounding sentence.
	/// </summary>
	/// <returns>
	/// The match's surrounding sentence.
	/// 
	/// If no matches or error occurred, return an empty string.
	/// </returns>
	public string GetMatchSentence() {
	  string ret = PDFModulePINVOKE.TextSearch_GetMatchSentence(swigCPtr);
	  return ret;
	}
	
	/// <summary>
	/// Get the index of the first character of the surrounding sentence
	/// 
	/// where the match lies in.
	/// </summary>
	/// <returns>
	/// Index of the first character of the surrounding sentence
	/// 
	/// where the match lies in.
	/// 
	/// If no matches or error occurred, return -1.
	/// </returns>
	/// <exception cref="System.Exception">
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
	public int GetMatchSentenceStartIndex() {
	  // This also returns -1 when there is no match, so check for it before combining the value
	  // with the other index accessors.
	  int ret = PDFModulePINVOKE.TextSearch_GetMatchSentenceStartIndex(swigCPtr);
	  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	    return ret;
	}
	
	/// <summary>
	/// Get the index of the first character of the match.
	/// </summary>
	/// <returns>
	/// Index of the first character of the match.
	/// 
	/// If no matches or error occurred, return -1.
	/// </returns>
	/// <exception cref="System.Exception">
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
	public int GetMatchStartCharIndex() {
	  // Pair this with GetMatchEndCharIndex, which is inclusive. Both return -1 when there is no
	  // match, and that must be checked before the two are used to compute a length.
	  int ret = PDFModulePINVOKE.TextSearch_GetMatchStartCharIndex(swigCPtr);
	  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	    return ret;
	}
	
	/// <summary>
	/// Get the index of the last character of the match.
	/// </summary>
	/// <returns>
	/// Index of the last character of the match.
	/// 
	/// If no matches or error occurred, return -1.
	/// </returns>
	/// <exception cref="System.Exception">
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
	public int GetMatchEndCharIndex() {
	  // This is the last character of the match, counted inclusively. A start of 10 and an end of
	  // 14 span 5 characters, so the length is end - start + 1. With both values at -1 that
	  // formula gives 1, so test for -1 first.
	  int ret = PDFModulePINVOKE.TextSearch_GetMatchEndCharIndex(swigCPtr);
	  if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	    return ret;
	}
	
}
}
