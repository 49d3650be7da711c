/*
 * Wraps a native PDF array handle so managed code can create arrays, read and edit their elements,
 * and read the array as a generic PDF object. Each wrapper holds a raw pointer and an ownership
 * flag, and every member passes that pointer to a matching ObjectsModulePINVOKE entry point. Most
 * members then check for a pending native error and rethrow it as a managed exception before
 * returning. The factories and object getters wrap returned pointers with the ownership flag
 * cleared, while the matrix, rect and date-time getters set it. The members shared with other
 * object wrappers call the PDFObject_ entry points, so the same pointer also serves as a generic
 * object.
 */
namespace evviria
{
	namespace pdf
	{
		namespace objects
		{
			[global::System.Runtime.CompilerServices.SpecialName]
			[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
			[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
			[global::Windows.Foundation.Metadata.Version(0x1000000)]
			[global::Windows.Foundation.Metadata.Static(typeof(IPDFArrayStatic), 0x1000000)]
			internal sealed partial class PdfArray : global::evviria.pdf.objects.IPDFObject, global::evviria.pdf.objects.IPDFArrayClass
			{
				/// <summary>
				/// Address of the native array; every call below forwards it unchanged, and getCPtr
				/// hands it to other wrappers.
				/// </summary>
				private global::System.IntPtr swigCPtr;
				/// <summary>
				/// Ownership recorded at construction; all three factories in this class pass
				/// false, so the arrays they return are marked as not owning the native object.
				/// </summary>
				private bool swigCMemOwn;

				/// <summary>
				/// Stores the pointer and flag as given, without validating the pointer; every call
				/// site in this file reaches it only after ruling out a zero pointer.
				/// </summary>
				internal PdfArray(global::System.IntPtr cPtr, bool cMemoryOwn)
				{
					swigCPtr = cPtr;
					swigCMemOwn = cMemoryOwn;
				}

				/// <summary>
				/// Lets other wrappers pass this array into native calls; a null wrapper becomes
				/// IntPtr.Zero instead of throwing a NullReferenceException here.
				/// </summary>
				internal static global::System.IntPtr getCPtr(PdfArray obj)
				{
					return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
				}

				/// <summary>
				/// Routes finalization through Dispose, the same cleanup path as an explicit call.
				/// </summary>
				~PdfArray()
				{
					Dispose();
				}

				// Constructors
				public static PdfArray Create()
				{
					// A zero pointer from native code yields null instead of a wrapper. The
					// pending-error check runs after wrapping, so a reported native error is still
					// thrown even if a pointer came back.
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFArray_Create();
					PdfArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new PdfArray(cPtr, false);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public static PdfArray CreateFromMatrix([global::System.Runtime.InteropServices.In] global::evviria.common.fxcrt.Matrix2D2 matrix)
				{
					// Only the matrix's native pointer crosses the boundary; the array is built on
					// the native side, and the null-on-zero and rethrow rules of Create apply.
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFArray_CreateFromMatrix(global::evviria.common.fxcrt.Matrix2D2.getCPtr(matrix));
					PdfArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new PdfArray(cPtr, false);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public static PdfArray CreateFromRect([global::System.Runtime.InteropServices.In] global::evviria.common.fxcrt.Rect rect)
				{
					// Same flow as CreateFromMatrix, with a rectangle as the source.
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFArray_CreateFromRect(global::evviria.common.fxcrt.Rect.getCPtr(rect));
					PdfArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new PdfArray(cPtr, false);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				// Member functions
				public int GetElementCount()
				{
					// Queried from native code on every call rather than cached, so it reflects
					// adds, inserts and removals made since the last call.
					int ret = ObjectsModulePINVOKE.PDFArray_GetElementCount(swigCPtr);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public global::evviria.pdf.objects.PdfObject GetElement(int index)
				{
					// The index is forwarded unchecked. A zero pointer gives null, and a returned
					// element wrapper is marked not owned.
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFArray_GetElement(swigCPtr, index);
					global::evviria.pdf.objects.PdfObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfObject(cPtr, false);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public void AddElement(global::evviria.pdf.objects.PdfObject element)
				{
					// Only the element's native pointer is passed; this wrapper does not keep a
					// reference to the managed element object.
					ObjectsModulePINVOKE.PDFArray_AddElement(swigCPtr, global::evviria.pdf.objects.PdfObject.getCPtr(element));
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void AddBoolean(bool boolean_value)
				{
					// The typed Add methods append a plain value without the caller first building
					// a PdfObject; each converts its argument at the native boundary and rethrows
					// any pending native error.
					ObjectsModulePINVOKE.PDFArray_AddBoolean(swigCPtr, boolean_value);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void AddDateTime(global::evviria.common.PdfDateTime date_time)
				{
					// The date-time goes across as its native pointer, obtained through
					// PdfDateTime.getCPtr.
					ObjectsModulePINVOKE.PDFArray_AddDateTime(swigCPtr, global::evviria.common.PdfDateTime.getCPtr(date_time));
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void AddFloat(float float_value)
				{
					ObjectsModulePINVOKE.PDFArray_AddFloat(swigCPtr, float_value);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void AddInteger(int integer_value)
				{
					ObjectsModulePINVOKE.PDFArray_AddInteger(swigCPtr, integer_value);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void AddMatrix(global::evviria.common.fxcrt.Matrix2D2 matrix)
				{
					// The matrix is passed by native pointer, as in CreateFromMatrix, but it is
					// added to this existing array.
					ObjectsModulePINVOKE.PDFArray_AddMatrix(swigCPtr, global::evviria.common.fxcrt.Matrix2D2.getCPtr(matrix));
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void AddRect(global::evviria.common.fxcrt.Rect rect)
				{
					// The rectangle is passed by native pointer into this existing array.
					ObjectsModulePINVOKE.PDFArray_AddRect(swigCPtr, global::evviria.common.fxcrt.Rect.getCPtr(rect));
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void AddName(string name)
				{
					// Takes the same string argument as AddString; only the native entry point
					// differs, and that entry point decides how the value is stored.
					ObjectsModulePINVOKE.PDFArray_AddName(swigCPtr, name);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void AddString(string new_string)
				{
					ObjectsModulePINVOKE.PDFArray_AddString(swigCPtr, new_string);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void InsertAt(int index, global::evviria.pdf.objects.PdfObject element)
				{
					// Index and element are forwarded unchecked; whatever the native side reports
					// for the index is raised by the pending-error check.
					ObjectsModulePINVOKE.PDFArray_InsertAt(swigCPtr, index, global::evviria.pdf.objects.PdfObject.getCPtr(element));
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void SetAt(int index, global::evviria.pdf.objects.PdfObject element)
				{
					// Same pass-through as InsertAt, but through the SetAt entry point.
					ObjectsModulePINVOKE.PDFArray_SetAt(swigCPtr, index, global::evviria.pdf.objects.PdfObject.getCPtr(element));
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void RemoveAt(int index)
				{
					// Wrappers returned earlier by GetElement keep the pointers they were built
					// with; this call does not update them.
					ObjectsModulePINVOKE.PDFArray_RemoveAt(swigCPtr, index);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void Release()
				{
					// Uses the shared object-level release entry point, not an array-specific one,
					// with this array's pointer.
					ObjectsModulePINVOKE.PDFObject_Release(swigCPtr);
				}

				public global::evviria.pdf.objects.PdfObject CloneObject()
				{
					// The copy comes back as a generic PdfObject marked not owned, or null when
					// native code returns a zero pointer.
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_CloneObject(swigCPtr);
					return (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfObject(cPtr, false);
				}

				public global::evviria.pdf.objects.PdfValueKind GetType()
				{
					// The native integer is cast straight to PdfValueKind with no range check, so
					// an unrecognised code becomes an enum value with no named member.
					return (global::evviria.pdf.objects.PdfValueKind)ObjectsModulePINVOKE.PDFObject_GetType(swigCPtr);
				}

				public int GetObjNum()
				{
					return ObjectsModulePINVOKE.PDFObject_GetObjNum(swigCPtr);
				}

				public int GetInteger()
				{
					// The scalar getters call the generic object entry points with this array's
					// pointer. The native side decides what they yield for an array, and any error
					// it reports is rethrown.
					int ret = ObjectsModulePINVOKE.PDFObject_GetInteger(swigCPtr);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public float GetFloat()
				{
					float ret = ObjectsModulePINVOKE.PDFObject_GetFloat(swigCPtr);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public bool GetBoolean()
				{
					bool ret = ObjectsModulePINVOKE.PDFObject_GetBoolean(swigCPtr);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public global::evviria.common.fxcrt.Matrix2D2 GetMatrix()
				{
					// The matrix wrapper is created with ownership set, unlike the element and
					// factory wrappers, so it is marked as owning the native matrix it points at.
					global::evviria.common.fxcrt.Matrix2D2 ret = new global::evviria.common.fxcrt.Matrix2D2(ObjectsModulePINVOKE.PDFObject_GetMatrix(swigCPtr), true);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public global::evviria.common.fxcrt.Rect GetRect()
				{
					// The rect wrapper is likewise created with ownership set.
					global::evviria.common.fxcrt.Rect ret = new global::evviria.common.fxcrt.Rect(ObjectsModulePINVOKE.PDFObject_GetRect(swigCPtr), true);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public global::evviria.pdf.objects.PdfObject GetDirectObject()
				{
					// Returns a generic wrapper marked not owned, or null when native code gives
					// no object.
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_GetDirectObject(swigCPtr);
					return (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfObject(cPtr, false);
				}

				public global::evviria.common.PdfDateTime GetDateTime()
				{
					// The date-time wrapper is created with ownership set, like the matrix and
					// rect results.
					global::evviria.common.PdfDateTime ret = new global::evviria.common.PdfDateTime(ObjectsModulePINVOKE.PDFObject_GetDateTime(swigCPtr), true);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public string GetName()
				{
					return ObjectsModulePINVOKE.PDFObject_GetName(swigCPtr);
				}

				public string GetString()
				{
					return ObjectsModulePINVOKE.PDFObject_GetString(swigCPtr);
				}

				public string GetWideString()
				{
					// Separate entry point from GetString; both results come back as managed
					// strings through the P/Invoke declaration.
					return ObjectsModulePINVOKE.PDFObject_GetWideString(swigCPtr);
				}

				public PdfArray GetArray()
				{
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_GetArray(swigCPtr);
					// Builds a new, not-owned PdfArray on each call, so two calls yield two
					// distinct wrapper objects even if the pointers match.
					return (cPtr == global::System.IntPtr.Zero) ? null : new PdfArray(cPtr, false);
				}

				public global::evviria.pdf.objects.PdfDictionary GetDict()
				{
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_GetDict(swigCPtr);
					// A dictionary view is wrapped the same way: null on a zero pointer, otherwise
					// a new not-owned wrapper.
					return (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
				}

				public global::evviria.pdf.objects.PdfStream GetStream()
				{
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_GetStream(swigCPtr);
					// Same wrapping rule for a stream result.
					return (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfStream(cPtr, false);
				}
			}
		}
	}
}
