/*
 * Walks and edits a native list of graphics objects addressed by 64-bit position values,
 * forwarding each call to PDFModulePINVOKE. A position comes from GetFirst or GetLast with a type
 * filter and is advanced with GetNext or GetPrev. GetGraphicsObject turns a position into a
 * non-owning GraphicsObject2. Insert and remove calls edit the list, and GenerateContent is a
 * separate native step that reports its result as a bool. The only public constructor copies
 * another instance.
 */
using System;
using System.Runtime.InteropServices;
using evviria.pdf.graphics;

namespace evviria.pdf {

[Windows.Foundation.Metadata.ActivatableAttribute(typeof(IGraphicsObjectsFactory), 0x1000000)]
[Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
[Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
[Windows.Foundation.Metadata.VersionAttribute(0x1000000)]
[global::System.Runtime.CompilerServices.SpecialName]
internal sealed partial class GraphicsObjects2 : global::System.IDisposable, IGraphicsObjects {
	/// <summary>
	/// Native handle passed as the first argument of every native call.
	/// </summary>
	private global::System.IntPtr swigCPtr;
	private bool swigCMemOwn;

	internal GraphicsObjects2(global::System.IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = cPtr;
	}

	/// <summary>
	/// Turns a null wrapper into IntPtr.Zero instead of throwing, including for the copy
	/// constructor and RemoveGraphicsObject.
	/// </summary>
	internal static global::System.IntPtr getCPtr(GraphicsObjects2 obj) {
		return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
	}

	/// <summary>
	/// Runs Dispose if the wrapper is collected without an explicit Dispose call.
	/// </summary>
	~GraphicsObjects2() {
		Dispose();
	}

	public GraphicsObjects2([In] GraphicsObjects2 other) : this(PDFModulePINVOKE.new_GraphicsObjects(GraphicsObjects2.getCPtr(other)), true) {
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public bool IsEmpty() {
		return PDFModulePINVOKE.GraphicsObjects_IsEmpty(swigCPtr);
	}

	public long GetFirstGraphicsObjectPosition(GraphicsObjectType filter) {
		// The filter enum is passed as its int value, and the raw long from native code is
		// returned unchanged.
		return PDFModulePINVOKE.GraphicsObjects_GetFirstGraphicsObjectPosition(swigCPtr, (int)filter);
	}

	public long GetNextGraphicsObjectPosition(long position, GraphicsObjectType filter) {
		return PDFModulePINVOKE.GraphicsObjects_GetNextGraphicsObjectPosition(swigCPtr, position, (int)filter);
	}

	public long GetLastGraphicsObjectPosition(GraphicsObjectType filter) {
		return PDFModulePINVOKE.GraphicsObjects_GetLastGraphicsObjectPosition(swigCPtr, (int)filter);
	}

	public long GetPrevGraphicsObjectPosition(long position, GraphicsObjectType filter) {
		return PDFModulePINVOKE.GraphicsObjects_GetPrevGraphicsObjectPosition(swigCPtr, position, (int)filter);
	}

	public GraphicsObject2 GetGraphicsObject(long position) {
		global::System.IntPtr cPtr = PDFModulePINVOKE.GraphicsObjects_GetGraphicsObject(swigCPtr, position);
		// A zero handle maps to null; otherwise the GraphicsObject2 is created without ownership
		// of its native object.
		GraphicsObject2 ret = (cPtr == global::System.IntPtr.Zero) ? null : new GraphicsObject2(cPtr, false);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public long InsertGraphicsObject(long position_insert_after, GraphicsObject2 graphics_object) {
		// The object is placed relative to position_insert_after, which is a value taken from the
		// position-walk methods, and the native long result is returned as is.
		return PDFModulePINVOKE.GraphicsObjects_InsertGraphicsObject(swigCPtr, position_insert_after, GraphicsObject2.getCPtr(graphics_object));
	}

	public bool RemoveGraphicsObject(GraphicsObject2 graphics_object) {
		// Removal by object passes the wrapper's handle, so a null graphics_object is sent as
		// IntPtr.Zero.
		bool ret = PDFModulePINVOKE.GraphicsObjects_RemoveGraphicsObject(swigCPtr, GraphicsObject2.getCPtr(graphics_object));
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool RemoveGraphicsObjectByPosition(long position) {
		bool ret = PDFModulePINVOKE.GraphicsObjects_RemoveGraphicsObjectByPosition(swigCPtr, position);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public bool GenerateContent() {
		bool ret = PDFModulePINVOKE.GraphicsObjects_GenerateContent(swigCPtr);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

}
}
