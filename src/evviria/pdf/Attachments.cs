/*
 * Wraps a native attachments collection in a WinRT-activatable class and forwards every call to
 * PDFModulePINVOKE through the stored native pointer. The constructors either build a native
 * object from a document and a name tree or copy an existing one, and the wrapper owns what they
 * create. Entries are addressed by string key, and callers can enumerate them by pairing GetCount
 * with GetKey over the indices. After most native calls, a pending native error is rethrown as a
 * managed exception before the result is returned.
 */
using System;
using System.Runtime.InteropServices;
using evviria.pdf.objects;
using evviria.pdf.filespec;

namespace evviria.pdf {

[Windows.Foundation.Metadata.ActivatableAttribute(typeof(IAttachmentsFactory), 0x1000000)]
[Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
[Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
[Windows.Foundation.Metadata.VersionAttribute(0x1000000)]
[global::System.Runtime.CompilerServices.SpecialName]
internal sealed partial class Attachments2 : global::System.IDisposable, IAttachmentsClass {
	/// <summary>
	/// Native handle passed as the first argument of every native call.
	/// </summary>
	private global::System.IntPtr swigCPtr;
	/// <summary>
	/// True when this wrapper is responsible for the native object; both public constructors set
	/// it.
	/// </summary>
	private bool swigCMemOwn;

	internal Attachments2(global::System.IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = cPtr;
	}

	/// <summary>
	/// Lets other wrappers pass this object's handle, and turns a null wrapper into IntPtr.Zero
	/// instead of throwing.
	/// </summary>
	internal static global::System.IntPtr getCPtr(Attachments2 obj) {
		return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
	}

	/// <summary>
	/// Runs Dispose if the wrapper is collected without an explicit Dispose call.
	/// </summary>
	~Attachments2() {
		Dispose();
	}

	public Attachments2([In] global::evviria.pdf.PdfDocument doc, [In] PdfNameTree nametree) : this(PDFModulePINVOKE.new_Attachments__SWIG_0(global::evviria.pdf.PdfDocument.getCPtr(doc), PdfNameTree.getCPtr(nametree)), true) {
		// Native errors are recorded in a pending flag rather than thrown across the boundary, so
		// each constructor checks the flag and rethrows after the native call returns.
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public Attachments2([In] Attachments2 other) : this(PDFModulePINVOKE.new_Attachments__SWIG_1(Attachments2.getCPtr(other)), true) {
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public bool IsEmpty() {
		return PDFModulePINVOKE.Attachments_IsEmpty(swigCPtr);
	}

	public int GetCount() {
		int ret = PDFModulePINVOKE.Attachments_GetCount(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public string GetKey(int index) {
		return PDFModulePINVOKE.Attachments_GetKey(swigCPtr, index);
	}

	public FileSpec2 GetEmbeddedFile(string key) {
		// The result is always a new owning wrapper and never null, whatever the native call
		// returned.
		FileSpec2 ret = new FileSpec2(PDFModulePINVOKE.Attachments_GetEmbeddedFile(swigCPtr, key), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool SetEmbeddedFile(string key, FileSpec2 file_spec) {
		bool ret = PDFModulePINVOKE.Attachments_SetEmbeddedFile(swigCPtr, key, FileSpec2.getCPtr(file_spec));
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool AddEmbeddedFile(string key, FileSpec2 file_spec) {
		bool ret = PDFModulePINVOKE.Attachments_AddEmbeddedFile(swigCPtr, key, FileSpec2.getCPtr(file_spec));
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool AddFromFilePath(string key, string file_path) {
		bool ret = PDFModulePINVOKE.Attachments_AddFromFilePath(swigCPtr, key, file_path);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool RemoveEmbeddedFile(string key) {
		bool ret = PDFModulePINVOKE.Attachments_RemoveEmbeddedFile(swigCPtr, key);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool RemoveAllEmbeddedFiles() {
		bool ret = PDFModulePINVOKE.Attachments_RemoveAllEmbeddedFiles(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool ExtractEmbeddedFileTo(string key, string dst_file_path) {
		bool ret = PDFModulePINVOKE.Attachments_ExtractEmbeddedFileTo(swigCPtr, key, dst_file_path);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public PdfNameTree GetNameTree() {
		// The tree is wrapped as owning its handle, unlike the non-owning dictionary views the
		// other wrappers return.
		return new PdfNameTree(PDFModulePINVOKE.Attachments_GetNameTree(swigCPtr), true);
	}

}
}
