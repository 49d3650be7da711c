/*
 * Wraps a native text page built from a PdfPage, keeping its handle in swigCPtr. Methods forward
 * the handle to PDFModulePINVOKE to read characters by index, find a character or word at a point
 * within a tolerance, and get text or rectangles for a region. Calls that return numbers or
 * wrapper objects check for a pending native exception and rethrow it.
 */
namespace evviria.pdf 
{

using System;
using System.Runtime.InteropServices;
using evviria.common;
using evviria.common.fxcrt;

internal sealed partial class TextPage2 : IDisposable
{
	private IntPtr swigCPtr;
	private bool swigCMemOwn;

	internal TextPage2(IntPtr cPtr, bool cMemoryOwn)
	{
		swigCMemOwn = cMemoryOwn;
		swigCPtr = cPtr;
	}

	internal static IntPtr getCPtr(TextPage2 obj)
	{
		return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
	}

	~TextPage2()
	{
		Dispose();
	}

	/// <summary>
	/// The page is passed by handle and flags go to the native side unchanged; ownership of the new
	/// object is kept.
	/// </summary>
	public TextPage2([In] PdfPage page, [In] int flags) : this(PDFModulePINVOKE.new_TextPage__SWIG_0(PdfPage.getCPtr(page), flags), true)
	{
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// Creates a new native text page from other's handle.
	/// </summary>
	public TextPage2([In] TextPage2 other) : this(PDFModulePINVOKE.new_TextPage__SWIG_1(getCPtr(other)), true)
	{
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public bool IsEmpty()
	{
		return PDFModulePINVOKE.TextPage_IsEmpty(swigCPtr);
	}

	public int GetCharCount()
	{
		int count = PDFModulePINVOKE.TextPage_GetCharCount(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return count;
	}

	public string GetChars(int start, int count)
	{
		return PDFModulePINVOKE.TextPage_GetChars(swigCPtr, start, count);
	}

	/// <summary>
	/// x, y and tolerance go to the native call unchanged.
	/// </summary>
	public int GetIndexAtPos(float x, float y, float tolerance)
	{
		int index = PDFModulePINVOKE.TextPage_GetIndexAtPos(swigCPtr, x, y, tolerance);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return index;
	}

	public string GetTextInRect(Rect rect)
	{
		return PDFModulePINVOKE.TextPage_GetTextInRect(swigCPtr, Rect.getCPtr(rect));
	}

	public Range2 GetWordAtPos(float x, float y, float tolerance)
	{
		// The word's range comes back as a new Range2 wrapper created with true as the ownership
		// argument.
		Range2 range = new Range2(PDFModulePINVOKE.TextPage_GetWordAtPos(swigCPtr, x, y, tolerance), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return range;
	}

	public int GetTextRectCount(int start, int count)
	{
		int rectCount = PDFModulePINVOKE.TextPage_GetTextRectCount(swigCPtr, start, count);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return rectCount;
	}

	public Rect GetTextRect(int rect_index)
	{
		Rect rect = new Rect(PDFModulePINVOKE.TextPage_GetTextRect(swigCPtr, rect_index), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return rect;
	}

	public Rotation GetBaselineRotation(int rect_index)
	{
		// The native int is cast directly to Rotation.
		int rotation = PDFModulePINVOKE.TextPage_GetBaselineRotation(swigCPtr, rect_index);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return (Rotation)rotation;
	}

	public RectArray GetTextRectArrayByRect(Rect rect)
	{
		// The rectangle is passed by handle through Rect.getCPtr, and the result is wrapped as an
		// owned RectArray.
		RectArray rects = new RectArray(PDFModulePINVOKE.TextPage_GetTextRectArrayByRect(swigCPtr, Rect.getCPtr(rect)), true);
		if (PDFModulePINVOKE.SWIGPendingException.Pending)
			throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return rects;
	}
}
}
