/*
 * Wraps a native PDF dictionary handle so managed code can create dictionaries, look up, set and
 * remove entries by string key, and walk entries by position. Each wrapper keeps the native
 * pointer and an ownership flag and forwards every call to ObjectsModulePINVOKE. Most members
 * rethrow a pending native error as a managed exception after the call. Iteration uses a long
 * position value: MoveNext computes the next one from the current one, and GetKey and GetValue
 * read the entry at a given position. The generic object members call the PDFObject_ entry points
 * with the same pointer, mirroring the array wrapper.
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
			[global::Windows.Foundation.Metadata.Static(typeof(IPDFDictionaryStatic), 0x1000000)]
			internal sealed partial class PdfDictionary : global::evviria.pdf.objects.IPDFObject, global::evviria.pdf.objects.IPDFDictionaryClass
			{
				/// <summary>
				/// Address of the native dictionary; each member forwards it, and getCPtr exposes
				/// it to other wrappers.
				/// </summary>
				private global::System.IntPtr swigCPtr;
				/// <summary>
				/// Ownership recorded at construction; Create passes false, so dictionaries it
				/// returns are marked not owned.
				/// </summary>
				private bool swigCMemOwn;

				/// <summary>
				/// Stores the pointer and flag without validation; call sites in this file first
				/// turn a zero pointer into null.
				/// </summary>
				internal PdfDictionary(global::System.IntPtr cPtr, bool cMemoryOwn)
				{
					swigCPtr = cPtr;
					swigCMemOwn = cMemoryOwn;
				}

				/// <summary>
				/// A null wrapper maps to IntPtr.Zero, so passing no dictionary to a native call
				/// does not throw here.
				/// </summary>
				internal static global::System.IntPtr getCPtr(PdfDictionary obj)
				{
					return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
				}

				/// <summary>
				/// Finalization goes through Dispose, the same path as an explicit call.
				/// </summary>
				~PdfDictionary()
				{
					Dispose();
				}

				// Constructors
				public static PdfDictionary Create()
				{
					// A zero pointer gives null, and the pending-error check runs after wrapping,
					// so a native error is thrown even when a pointer came back.
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFDictionary_Create();
					PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new PdfDictionary(cPtr, false);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				// Member functions
				public bool HasKey(string key)
				{
					// The key is marshalled as a managed string, and the answer comes entirely
					// from the native dictionary.
					bool ret = ObjectsModulePINVOKE.PDFDictionary_HasKey(swigCPtr, key);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public global::evviria.pdf.objects.PdfObject GetElement(string key)
				{
					// A null result comes from native code returning a zero pointer, not from an
					// exception. A wrapper that is returned is marked not owned.
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFDictionary_GetElement(swigCPtr, key);
					global::evviria.pdf.objects.PdfObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfObject(cPtr, false);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public long MoveNext(long position)
				{
					// Computes the next position natively from the one passed in; callers feed
					// each result back in and hand the same values to GetKey and GetValue.
					return ObjectsModulePINVOKE.PDFDictionary_MoveNext(swigCPtr, position);
				}

				public string GetKey(long position)
				{
					// Reads the key at a position produced by MoveNext, returned as a managed
					// string.
					return ObjectsModulePINVOKE.PDFDictionary_GetKey(swigCPtr, position);
				}

				public global::evviria.pdf.objects.PdfObject GetValue(long position)
				{
					// Reads the value at a position; a zero pointer gives null, otherwise a
					// not-owned generic wrapper.
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFDictionary_GetValue(swigCPtr, position);
					global::evviria.pdf.objects.PdfObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfObject(cPtr, false);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public void SetAt(string key, global::evviria.pdf.objects.PdfObject pdf_object)
				{
					// Only the object's native pointer is stored under the key; this wrapper keeps
					// no reference to the managed object.
					ObjectsModulePINVOKE.PDFDictionary_SetAt(swigCPtr, key, global::evviria.pdf.objects.PdfObject.getCPtr(pdf_object));
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void SetAtReference(string key, global::evviria.pdf.objects.PdfObject pdf_object, global::evviria.pdf.PdfDocument document)
				{
					// Unlike SetAt, this also passes the document's native pointer, obtained
					// through PdfDocument.getCPtr, alongside the object.
					ObjectsModulePINVOKE.PDFDictionary_SetAtReference(swigCPtr, key, global::evviria.pdf.objects.PdfObject.getCPtr(pdf_object), global::evviria.pdf.PdfDocument.getCPtr(document));
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void SetAtBoolean(string key, bool value)
				{
					// The typed setters store a plain value under a key without the caller
					// building a PdfObject; each rethrows any pending native error.
					ObjectsModulePINVOKE.PDFDictionary_SetAtBoolean(swigCPtr, key, value);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void SetAtDateTime(string key, global::evviria.common.PdfDateTime value)
				{
					// The date-time goes across as its native pointer.
					ObjectsModulePINVOKE.PDFDictionary_SetAtDateTime(swigCPtr, key, global::evviria.common.PdfDateTime.getCPtr(value));
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void SetAtFloat(string key, float value)
				{
					ObjectsModulePINVOKE.PDFDictionary_SetAtFloat(swigCPtr, key, value);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void SetAtInteger(string key, int value)
				{
					ObjectsModulePINVOKE.PDFDictionary_SetAtInteger(swigCPtr, key, value);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void SetAtMatrix(string key, global::evviria.common.fxcrt.Matrix2D2 value)
				{
					// The matrix is passed by native pointer rather than by value.
					ObjectsModulePINVOKE.PDFDictionary_SetAtMatrix(swigCPtr, key, global::evviria.common.fxcrt.Matrix2D2.getCPtr(value));
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void SetAtRect(string key, global::evviria.common.fxcrt.Rect value)
				{
					// The rectangle is passed by native pointer, like the matrix in SetAtMatrix.
					ObjectsModulePINVOKE.PDFDictionary_SetAtRect(swigCPtr, key, global::evviria.common.fxcrt.Rect.getCPtr(value));
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void SetAtName(string key, string value)
				{
					// Takes the same string argument as SetAtString; only the native entry point
					// differs, and that entry point decides how the value is stored.
					ObjectsModulePINVOKE.PDFDictionary_SetAtName(swigCPtr, key, value);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void SetAtString(string key, string value)
				{
					ObjectsModulePINVOKE.PDFDictionary_SetAtString(swigCPtr, key, value);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void RemoveAt(string key)
				{
					// Wrappers returned earlier by GetElement or GetValue keep their old pointers;
					// this call does not touch them.
					ObjectsModulePINVOKE.PDFDictionary_RemoveAt(swigCPtr, key);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				public void Release()
				{
					// Uses the shared object-level release entry point with this dictionary's
					// pointer.
					ObjectsModulePINVOKE.PDFObject_Release(swigCPtr);
				}

				public global::evviria.pdf.objects.PdfObject CloneObject()
				{
					// The copy is returned as a generic, not-owned PdfObject, or null on a zero
					// pointer.
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_CloneObject(swigCPtr);
					return (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfObject(cPtr, false);
				}

				public global::evviria.pdf.objects.PdfValueKind GetType()
				{
					// The native code is cast to PdfValueKind unchecked, so an unrecognised code
					// becomes an unnamed enum value.
					return (global::evviria.pdf.objects.PdfValueKind)ObjectsModulePINVOKE.PDFObject_GetType(swigCPtr);
				}

				public int GetObjNum()
				{
					return ObjectsModulePINVOKE.PDFObject_GetObjNum(swigCPtr);
				}

				public int GetInteger()
				{
					// The scalar getters use the generic object entry points on this pointer. The
					// native side decides what they yield for a dictionary, and any error it
					// reports is rethrown.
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
					// The matrix result is wrapped with ownership set, unlike the element and
					// value wrappers.
					global::evviria.common.fxcrt.Matrix2D2 ret = new global::evviria.common.fxcrt.Matrix2D2(ObjectsModulePINVOKE.PDFObject_GetMatrix(swigCPtr), true);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public global::evviria.common.fxcrt.Rect GetRect()
				{
					// The rect result is also wrapped with ownership set.
					global::evviria.common.fxcrt.Rect ret = new global::evviria.common.fxcrt.Rect(ObjectsModulePINVOKE.PDFObject_GetRect(swigCPtr), true);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public global::evviria.pdf.objects.PdfObject GetDirectObject()
				{
					// Generic result, marked not owned, or null when no object comes back.
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_GetDirectObject(swigCPtr);
					return (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfObject(cPtr, false);
				}

				public global::evviria.common.PdfDateTime GetDateTime()
				{
					// The date-time result is wrapped with ownership set.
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
					// Separate entry point from GetString; both return managed strings.
					return ObjectsModulePINVOKE.PDFObject_GetWideString(swigCPtr);
				}

				public PdfArray GetArray()
				{
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_GetArray(swigCPtr);
					// Builds a new not-owned PdfArray on each call, or null on a zero pointer.
					return (cPtr == global::System.IntPtr.Zero) ? null : new PdfArray(cPtr, false);
				}

				public PdfDictionary GetDict()
				{
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_GetDict(swigCPtr);
					// Returns a new not-owned PdfDictionary wrapper on each call, so repeated
					// calls yield distinct wrapper objects.
					return (cPtr == global::System.IntPtr.Zero) ? null : new PdfDictionary(cPtr, false);
				}

				public global::evviria.pdf.objects.PdfStream GetStream()
				{
					// Same wrapping rule for a stream result.
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFObject_GetStream(swigCPtr);
					return (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfStream(cPtr, false);
				}
			} // class PdfDictionary
		} // namespace objects
	} // namespace pdf
} // namespace evviria
