/*
 * Wraps a native text link through PDFModulePINVOKE, keeping its handle in swigCPtr. Accessors
 * forward the handle and return the link's URI, its start and end character indices, and its
 * rectangles. Most of them rethrow an exception the native layer left pending.
 */
namespace evviria.pdf 
{

using System;
using System.Runtime.InteropServices;
using evviria.common.fxcrt;

internal sealed partial class TextLink2 : IDisposable
{
	private IntPtr swigCPtr;
	private bool swigCMemOwn;

	internal TextLink2(IntPtr cPtr, bool cMemoryOwn)
	{
		swigCMemOwn = cMemoryOwn;
		swigCPtr = cPtr;
	}

	internal static IntPtr getCPtr(TextLink2 obj)
	{
		return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
	}

	~TextLink2()
	{
		Dispose();
	}

	/// <summary>
	/// Builds a new native link from other's handle; a null other passes IntPtr.Zero.
	/// </summary>
	public TextLink2([In] TextLink2 other) : this(PDFModulePINVOKE.new_TextLink(getCPtr(other)), true)
	{
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public bool IsEmpty()
	{
		return PDFModulePINVOKE.TextLink_IsEmpty(swigCPtr);
	}

	public string GetURI()
	{
		return PDFModulePINVOKE.TextLink_GetURI(swigCPtr);
	}

	public int GetStartCharIndex()
	{
		int index = PDFModulePINVOKE.TextLink_GetStartCharIndex(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return index;
	}

	public int GetEndCharIndex()
	{
		int index = PDFModulePINVOKE.TextLink_GetEndCharIndex(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return index;
	}

	public RectArray GetRects()
	{
		// The rectangle array is wrapped with true as the ownership argument.
		RectArray rects = new RectArray(PDFModulePINVOKE.TextLink_GetRects(swigCPtr), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return rects;
	}
}
}
