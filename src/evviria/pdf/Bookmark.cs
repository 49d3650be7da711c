/*
 * Exposes one node of a document's bookmark tree through a WinRT-activatable wrapper around a
 * native object, forwarding each call through PDFModulePINVOKE. Each navigation step returns a
 * fresh owning wrapper. To walk the tree, start from a node, call GetFirstChild, then call
 * GetNextSibling repeatedly, and use GetParent to climb. Insert and MoveTo change the tree's shape
 * relative to this node, with InsertPosition passed as its integer value. Within this class, only
 * GetDict hands back a non-owning view of the underlying dictionary.
 */
using System;
using System.Runtime.InteropServices;
using evviria.pdf.objects;
using evviria.pdf.actions;

namespace evviria.pdf {

[Windows.Foundation.Metadata.ActivatableAttribute(typeof(IBookmarkFactory), 0x1000000)]
[Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
[Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
[Windows.Foundation.Metadata.VersionAttribute(0x1000000)]
[global::System.Runtime.CompilerServices.SpecialName]
internal sealed partial class Bookmark2 : global::System.IDisposable, IBookmarkClass {
	/// <summary>
	/// Native handle passed as the first argument of every native call.
	/// </summary>
	private global::System.IntPtr swigCPtr;
	private bool swigCMemOwn;

	internal Bookmark2(global::System.IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = cPtr;
	}

	/// <summary>
	/// MoveTo uses this, so a null dest_bookmark reaches native code as a zero handle rather than
	/// throwing.
	/// </summary>
	internal static global::System.IntPtr getCPtr(Bookmark2 obj) {
		return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
	}

	/// <summary>
	/// Runs Dispose if the wrapper is collected without an explicit Dispose call.
	/// </summary>
	~Bookmark2() {
		Dispose();
	}

	public Bookmark2([In] global::evviria.pdf.PdfDocument pdf_doc, [In] PdfDictionary bookmark_dict) : this(PDFModulePINVOKE.new_Bookmark__SWIG_0(global::evviria.pdf.PdfDocument.getCPtr(pdf_doc), PdfDictionary.getCPtr(bookmark_dict)), true) {
		// Native errors are recorded in a pending flag, so the constructor must check the flag and
		// rethrow after the native call returns.
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public Bookmark2([In] Bookmark2 other) : this(PDFModulePINVOKE.new_Bookmark__SWIG_1(Bookmark2.getCPtr(other)), true) {
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public bool IsEmpty() {
		return PDFModulePINVOKE.Bookmark_IsEmpty(swigCPtr);
	}

	public Bookmark2 GetParent() {
		// A new wrapper is always built around whatever handle the native call returns, and it is
		// never null. Callers therefore cannot end a tree walk by testing the result against null.
		Bookmark2 ret = new Bookmark2(PDFModulePINVOKE.Bookmark_GetParent(swigCPtr), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool HasChild() {
		bool ret = PDFModulePINVOKE.Bookmark_HasChild(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public Bookmark2 GetFirstChild() {
		Bookmark2 ret = new Bookmark2(PDFModulePINVOKE.Bookmark_GetFirstChild(swigCPtr), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public Bookmark2 GetNextSibling() {
		// Each call allocates another owning wrapper, so walking a long sibling chain creates one
		// wrapper per node.
		Bookmark2 ret = new Bookmark2(PDFModulePINVOKE.Bookmark_GetNextSibling(swigCPtr), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public Destination2 GetDestination() {
		Destination2 ret = new Destination2(PDFModulePINVOKE.Bookmark_GetDestination(swigCPtr), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public void SetDestination(Destination2 destination) {
		PDFModulePINVOKE.Bookmark_SetDestination(swigCPtr, Destination2.getCPtr(destination));
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public string GetTitle() {
		return PDFModulePINVOKE.Bookmark_GetTitle(swigCPtr);
	}

	public void SetTitle(string title) {
		PDFModulePINVOKE.Bookmark_SetTitle(swigCPtr, title);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// The color comes back as a raw int, with no conversion on the managed side.
	/// </summary>
	public int GetColor() {
		return PDFModulePINVOKE.Bookmark_GetColor(swigCPtr);
	}

	public void SetColor(int color) {
		PDFModulePINVOKE.Bookmark_SetColor(swigCPtr, color);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public int GetStyle() {
		return PDFModulePINVOKE.Bookmark_GetStyle(swigCPtr);
	}

	public void SetStyle(int style) {
		PDFModulePINVOKE.Bookmark_SetStyle(swigCPtr, style);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public Bookmark2 Insert(string title, InsertPosition position) {
		// The enum crosses the boundary as its int value, and the new bookmark comes back as an
		// owning wrapper.
		Bookmark2 ret = new Bookmark2(PDFModulePINVOKE.Bookmark_Insert(swigCPtr, title, (int)position), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool MoveTo(Bookmark2 dest_bookmark, InsertPosition position) {
		bool ret = PDFModulePINVOKE.Bookmark_MoveTo(swigCPtr, Bookmark2.getCPtr(dest_bookmark), (int)position);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public Action2 GetAction() {
		// As with the navigation methods, the result is an owning wrapper and never null.
		Action2 ret = new Action2(PDFModulePINVOKE.Bookmark_GetAction(swigCPtr), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public void SetAction(Action2 action) {
		PDFModulePINVOKE.Bookmark_SetAction(swigCPtr, Action2.getCPtr(action));
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public bool RemoveAction() {
		bool ret = PDFModulePINVOKE.Bookmark_RemoveAction(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool IsRoot() {
		bool ret = PDFModulePINVOKE.Bookmark_IsRoot(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool IsFirstChild() {
		bool ret = PDFModulePINVOKE.Bookmark_IsFirstChild(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool IsLastChild() {
		bool ret = PDFModulePINVOKE.Bookmark_IsLastChild(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public PdfDictionary GetDict() {
		global::System.IntPtr cPtr = PDFModulePINVOKE.Bookmark_GetDict(swigCPtr);
		// A zero handle maps to null. Otherwise the dictionary wrapper is created with ownership
		// false, unlike the navigation results above.
		PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new PdfDictionary(cPtr, false);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

}
}
