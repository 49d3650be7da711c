/*
 * Reads and writes a document's viewer preferences, held in a native object, with one getter and
 * setter pair per preference; enum arguments are cast to int on the way in. Enum results come back
 * from PDFModulePINVOKE as ints and are cast on the managed side without range checks. An unknown
 * native value therefore becomes an unnamed enum value rather than an error. The print range
 * travels as an owning Range2 wrapper, while GetDict returns a non-owning dictionary view or null.
 */
using System;
using System.Runtime.InteropServices;
using evviria.pdf.objects;
using evviria.common;

namespace evviria.pdf {

[Windows.Foundation.Metadata.ActivatableAttribute(typeof(IDocViewerPrefsFactory), 0x1000000)]
[Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
[Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
[Windows.Foundation.Metadata.VersionAttribute(0x1000000)]
[global::System.Runtime.CompilerServices.SpecialName]
internal sealed partial class DocViewerPrefs2 : global::System.IDisposable, IDocViewerPrefsClass {
	/// <summary>
	/// Native handle passed as the first argument of every native call.
	/// </summary>
	private global::System.IntPtr swigCPtr;
	private bool swigCMemOwn;

	internal DocViewerPrefs2(global::System.IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = cPtr;
	}

	/// <summary>
	/// Used by the copy constructor, which sends IntPtr.Zero to native code when other is null.
	/// </summary>
	internal static global::System.IntPtr getCPtr(DocViewerPrefs2 obj) {
		return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
	}

	/// <summary>
	/// Runs Dispose if the wrapper is collected without an explicit Dispose call.
	/// </summary>
	~DocViewerPrefs2() {
		Dispose();
	}

	public DocViewerPrefs2([In] global::evviria.pdf.PdfDocument document, [In] PdfDictionary pdf_dict) : this(PDFModulePINVOKE.new_DocViewerPrefs__SWIG_0(global::evviria.pdf.PdfDocument.getCPtr(document), PdfDictionary.getCPtr(pdf_dict)), true) {
		// Native errors are recorded in a pending flag, so the constructor must check the flag and
		// rethrow after the native call returns.
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public DocViewerPrefs2([In] DocViewerPrefs2 other) : this(PDFModulePINVOKE.new_DocViewerPrefs__SWIG_1(DocViewerPrefs2.getCPtr(other)), true) {
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public bool IsEmpty() {
		return PDFModulePINVOKE.DocViewerPrefs_IsEmpty(swigCPtr);
	}

	public bool GetUIDisplayStatus(InitialViewOption pref) {
		// One call serves every InitialViewOption; the option's int value selects which flag
		// native code reads.
		bool ret = PDFModulePINVOKE.DocViewerPrefs_GetUIDisplayStatus(swigCPtr, (int)pref);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public void SetUIDisplayStatus(InitialViewOption pref, bool value) {
		PDFModulePINVOKE.DocViewerPrefs_SetUIDisplayStatus(swigCPtr, (int)pref, value);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public DisplayUseMode GetNonFullScreenPageMode() {
		// For example, if native code returns an int that matches no DisplayUseMode member, the
		// cast still succeeds and the caller receives that raw number typed as DisplayUseMode.
		int ret = PDFModulePINVOKE.DocViewerPrefs_GetNonFullScreenPageMode(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return (DisplayUseMode)ret;
	}

	public void SetNonFullScreenPageMode(DisplayUseMode display_mode) {
		PDFModulePINVOKE.DocViewerPrefs_SetNonFullScreenPageMode(swigCPtr, (int)display_mode);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// The flag's meaning follows SetReadingDirection, whose parameter name treats true as left to
	/// right.
	/// </summary>
	public bool GetReadingDirection() {
		bool ret = PDFModulePINVOKE.DocViewerPrefs_GetReadingDirection(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public void SetReadingDirection(bool is_left_to_right) {
		PDFModulePINVOKE.DocViewerPrefs_SetReadingDirection(swigCPtr, is_left_to_right);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// The four area and clip getters share this int-to-PageBoxType cast, and each one reaches a
	/// different native function.
	/// </summary>
	public PageBoxType GetViewArea() {
		int ret = PDFModulePINVOKE.DocViewerPrefs_GetViewArea(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return (PageBoxType)ret;
	}

	public void SetViewArea(PageBoxType box_type) {
		PDFModulePINVOKE.DocViewerPrefs_SetViewArea(swigCPtr, (int)box_type);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public PageBoxType GetViewClip() {
		int ret = PDFModulePINVOKE.DocViewerPrefs_GetViewClip(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return (PageBoxType)ret;
	}

	public void SetViewClip(PageBoxType box_type) {
		PDFModulePINVOKE.DocViewerPrefs_SetViewClip(swigCPtr, (int)box_type);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public PageBoxType GetPrintArea() {
		int ret = PDFModulePINVOKE.DocViewerPrefs_GetPrintArea(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return (PageBoxType)ret;
	}

	public void SetPrintArea(PageBoxType box_type) {
		PDFModulePINVOKE.DocViewerPrefs_SetPrintArea(swigCPtr, (int)box_type);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public PageBoxType GetPrintClip() {
		int ret = PDFModulePINVOKE.DocViewerPrefs_GetPrintClip(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return (PageBoxType)ret;
	}

	public void SetPrintClip(PageBoxType box_type) {
		PDFModulePINVOKE.DocViewerPrefs_SetPrintClip(swigCPtr, (int)box_type);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public PrintScaleMode GetPrintScale() {
		int ret = PDFModulePINVOKE.DocViewerPrefs_GetPrintScale(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return (PrintScaleMode)ret;
	}

	/// <summary>
	/// PrintScaleMode is sent as its int value, so any int that has been cast to the enum also
	/// passes through unchecked.
	/// </summary>
	public void SetPrintScale(PrintScaleMode print_scale) {
		PDFModulePINVOKE.DocViewerPrefs_SetPrintScale(swigCPtr, (int)print_scale);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// The copy count passes through unchanged and is not range-checked here, so zero or negative
	/// values reach native code as given.
	/// </summary>
	public int GetPrintCopies() {
		int ret = PDFModulePINVOKE.DocViewerPrefs_GetPrintCopies(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public void SetPrintCopies(int print_copies) {
		PDFModulePINVOKE.DocViewerPrefs_SetPrintCopies(swigCPtr, print_copies);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public Range2 GetPrintRange() {
		// Returns a new owning wrapper that is never null, so the caller holds its own Range2
		// handle.
		Range2 ret = new Range2(PDFModulePINVOKE.DocViewerPrefs_GetPrintRange(swigCPtr), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public void SetPrintRange(Range2 page_range) {
		// A null page_range is sent as IntPtr.Zero by getCPtr.
		PDFModulePINVOKE.DocViewerPrefs_SetPrintRange(swigCPtr, Range2.getCPtr(page_range));
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public PdfDictionary GetDict() {
		global::System.IntPtr cPtr = PDFModulePINVOKE.DocViewerPrefs_GetDict(swigCPtr);
		// Null when native code returns no dictionary. Otherwise the wrapper is created with
		// ownership false, so it does not own the dictionary's native object.
		PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new PdfDictionary(cPtr, false);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

}
}
