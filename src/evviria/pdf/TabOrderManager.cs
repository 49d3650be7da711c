/*
 * Wraps a native tab-order manager for one PdfPage, holding its handle in swigCPtr and its
 * ownership in swigCMemOwn. Each method passes swigCPtr to the matching PDFModulePINVOKE call.
 * Most then rethrow any exception the native layer left pending. Annotations come back as new
 * Annot2 wrappers built with true as the ownership argument. A caller walks the order with
 * GetFirstAnnot and GetNextAnnot, or GetLastAnnot and GetPrevAnnot.
 */
namespace evviria.pdf 
{

using System;
using System.Runtime.InteropServices;
using evviria.pdf.annots;

internal sealed partial class TabOrderManager : IDisposable
{
	private IntPtr swigCPtr;
	private bool swigCMemOwn;

	/// <summary>
	/// Wraps an existing native handle; cMemoryOwn records whether this wrapper owns it.
	/// </summary>
	internal TabOrderManager(IntPtr cPtr, bool cMemoryOwn)
	{
		swigCMemOwn = cMemoryOwn;
		swigCPtr = cPtr;
	}

	/// <summary>
	/// A null wrapper maps to IntPtr.Zero.
	/// </summary>
	internal static IntPtr getCPtr(TabOrderManager obj)
	{
		return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
	}

	/// <summary>
	/// Collection without an explicit Dispose still goes through Dispose.
	/// </summary>
	~TabOrderManager()
	{
		Dispose();
	}

	/// <summary>
	/// The native constructor runs before the body; the pending-exception check then throws, so a
	/// failed construction surfaces at the call site.
	/// </summary>
	public TabOrderManager([In] PdfPage page) : this(PDFModulePINVOKE.new_TabOrderMgr__SWIG_0(PdfPage.getCPtr(page)), true)
	{
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public bool IsEmpty()
	{
		return PDFModulePINVOKE.TabOrderMgr_IsEmpty(swigCPtr);
	}

	public void Reload()
	{
		PDFModulePINVOKE.TabOrderMgr_Reload(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public ArrangementKind GetOrderType()
	{
		// The native int is cast directly to ArrangementKind, so C# keeps values that have no
		// named member.
		int orderType = PDFModulePINVOKE.TabOrderMgr_GetOrderType(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return (ArrangementKind)orderType;
	}

	public void SetOrderType(ArrangementKind order_type)
	{
		PDFModulePINVOKE.TabOrderMgr_SetOrderType(swigCPtr, (int)order_type);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public Annot2 GetFirstAnnot()
	{
		Annot2 annot = new Annot2(PDFModulePINVOKE.TabOrderMgr_GetFirstAnnot(swigCPtr), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return annot;
	}

	public Annot2 GetLastAnnot()
	{
		Annot2 annot = new Annot2(PDFModulePINVOKE.TabOrderMgr_GetLastAnnot(swigCPtr), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return annot;
	}

	public Annot2 GetNextAnnot(Annot2 annot)
	{
		// The current annotation is passed by handle; a null annot becomes IntPtr.Zero through
		// Annot2.getCPtr.
		Annot2 next = new Annot2(PDFModulePINVOKE.TabOrderMgr_GetNextAnnot(swigCPtr, Annot2.getCPtr(annot)), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return next;
	}

	public Annot2 GetPrevAnnot(Annot2 annot)
	{
		Annot2 prev = new Annot2(PDFModulePINVOKE.TabOrderMgr_GetPrevAnnot(swigCPtr, Annot2.getCPtr(annot)), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return prev;
	}

	public bool AdjustStructureOrder(AnnotArray2 annot_array)
	{
		bool adjusted = PDFModulePINVOKE.TabOrderMgr_AdjustStructureOrder(swigCPtr, AnnotArray2.getCPtr(annot_array));
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return adjusted;
	}
}
}
