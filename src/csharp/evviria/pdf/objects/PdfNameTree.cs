/*
 * Wraps a native name tree that maps string names to PDF objects. Unlike the array and dictionary
 * wrappers, it is built through public constructors, each of which marks the wrapper as owning the
 * native object it creates. Lookups, edits and counts go straight to ObjectsModulePINVOKE with the
 * stored pointer. Most rethrow a pending native error as a managed exception, and the edit methods
 * return the native success flag.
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
			[global::Windows.Foundation.Metadata.Activatable(0x1000000)]
			[global::Windows.Foundation.Metadata.Activatable(typeof(IPDFNameTreeFactory), 0x1000000)]
			internal sealed partial class PdfNameTree : global::System.IDisposable, global::evviria.pdf.objects.IPDFNameTreeClass
			{
				/// <summary>
				/// Address of the native tree, forwarded by every member.
				/// </summary>
				private global::System.IntPtr swigCPtr;
				/// <summary>
				/// Ownership flag; every public constructor passes true.
				/// </summary>
				private bool swigCMemOwn;

				internal PdfNameTree(global::System.IntPtr cPtr, bool cMemoryOwn)
				{
					swigCMemOwn = cMemoryOwn;
					swigCPtr = cPtr;
				}

				/// <summary>
				/// A null tree maps to IntPtr.Zero, which is what the copy constructor sends when
				/// given null.
				/// </summary>
				internal static global::System.IntPtr getCPtr(PdfNameTree obj)
				{
					return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
				}

				/// <summary>
				/// Finalization goes through Dispose, the same path as an explicit call.
				/// </summary>
				~PdfNameTree()
				{
					Dispose();
				}

				// Constructors
				public PdfNameTree([global::System.Runtime.InteropServices.In] global::evviria.pdf.PdfDocument document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PdfValueKind type) : this(ObjectsModulePINVOKE.new_PDFNameTree__SWIG_0(global::evviria.pdf.PdfDocument.getCPtr(document), (int)type), true)
				{
					// The constructor chain creates the native tree first, passing the document
					// pointer and the kind cast to int. The check then throws before the caller
					// receives the wrapper if native code reported an error.
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				/// <summary>
				/// Creates a tree with no document or kind argument, marked as owned like the other
				/// constructors.
				/// </summary>
				public PdfNameTree() : this(ObjectsModulePINVOKE.new_PDFNameTree__SWIG_1(), true)
				{
				}

				/// <summary>
				/// Passes the other tree's pointer to native code to build a separate native tree
				/// owned by this wrapper; a null other sends IntPtr.Zero.
				/// </summary>
				public PdfNameTree([global::System.Runtime.InteropServices.In] PdfNameTree other) : this(ObjectsModulePINVOKE.new_PDFNameTree__SWIG_2(PdfNameTree.getCPtr(other)), true)
				{
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				// Member functions
				public bool IsEmpty()
				{
					return ObjectsModulePINVOKE.PDFNameTree_IsEmpty(swigCPtr);
				}

				public global::evviria.pdf.objects.PdfValueKind GetType()
				{
					// The native kind is cast to PdfValueKind unchecked.
					global::evviria.pdf.objects.PdfValueKind ret = (global::evviria.pdf.objects.PdfValueKind)ObjectsModulePINVOKE.PDFNameTree_GetType(swigCPtr);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public bool HasName(string name)
				{
					bool ret = ObjectsModulePINVOKE.PDFNameTree_HasName(swigCPtr, name);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public int GetCount()
				{
					// Counted natively on each call, so it reflects additions and removals made
					// since the last call.
					int ret = ObjectsModulePINVOKE.PDFNameTree_GetCount(swigCPtr);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public string GetName(int index)
				{
					// Pairs with GetCount for walking names by index; the index is forwarded
					// unchecked.
					return ObjectsModulePINVOKE.PDFNameTree_GetName(swigCPtr, index);
				}

				public global::evviria.pdf.objects.PdfObject GetObj(string name)
				{
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFNameTree_GetObj(swigCPtr, name);
					// Returns a not-owned wrapper, or null when native code gives a zero pointer.
					global::evviria.pdf.objects.PdfObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfObject(cPtr, false);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public bool SetObj(string name, global::evviria.pdf.objects.PdfObject pdf_object)
				{
					// Returns the native success flag rather than throwing when the store fails;
					// only a pending native error throws.
					bool ret = ObjectsModulePINVOKE.PDFNameTree_SetObj(swigCPtr, name, global::evviria.pdf.objects.PdfObject.getCPtr(pdf_object));
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public bool Rename(string old_name, string new_name)
				{
					// Both names go to native code; the bool result is the native outcome.
					bool ret = ObjectsModulePINVOKE.PDFNameTree_Rename(swigCPtr, old_name, new_name);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public bool Add(string name, global::evviria.pdf.objects.PdfObject pdf_object)
				{
					// Separate native entry point from SetObj, with the same arguments and bool
					// result.
					bool ret = ObjectsModulePINVOKE.PDFNameTree_Add(swigCPtr, name, global::evviria.pdf.objects.PdfObject.getCPtr(pdf_object));
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public bool RemoveObj(string name)
				{
					// A false result comes from native code; it does not throw unless an error is
					// pending.
					bool ret = ObjectsModulePINVOKE.PDFNameTree_RemoveObj(swigCPtr, name);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public bool RemoveAllObjs()
				{
					// Clears the tree natively and returns the native success flag.
					bool ret = ObjectsModulePINVOKE.PDFNameTree_RemoveAllObjs(swigCPtr);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}
			}
		}
	}
}
