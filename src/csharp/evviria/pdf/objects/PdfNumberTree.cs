/*
 * Wraps a native number tree that maps integer keys to PDF objects, following the same pattern as
 * the name tree wrapper. Its public constructors create a native tree marked as owned, and its
 * lookups and edits pass the stored pointer and an int key to ObjectsModulePINVOKE. Most members
 * rethrow pending native errors, and the edits return the native success flag.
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
			[global::Windows.Foundation.Metadata.Activatable(typeof(IPDFNumberTreeFactory), 0x1000000)]
			internal sealed partial class PdfNumberTree : global::System.IDisposable, global::evviria.pdf.objects.IPDFNumberTreeClass
			{
				/// <summary>
				/// Address of the native tree, forwarded by every member.
				/// </summary>
				private global::System.IntPtr swigCPtr;
				/// <summary>
				/// Ownership flag; every public constructor passes true.
				/// </summary>
				private bool swigCMemOwn;

				internal PdfNumberTree(global::System.IntPtr cPtr, bool cMemoryOwn)
				{
					swigCMemOwn = cMemoryOwn;
					swigCPtr = cPtr;
				}

				/// <summary>
				/// A null tree maps to IntPtr.Zero, which the copy constructor forwards when given
				/// null.
				/// </summary>
				internal static global::System.IntPtr getCPtr(PdfNumberTree obj)
				{
					return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
				}

				/// <summary>
				/// Finalization goes through Dispose, the same path as an explicit call.
				/// </summary>
				~PdfNumberTree()
				{
					Dispose();
				}

				// Constructors
				public PdfNumberTree([global::System.Runtime.InteropServices.In] global::evviria.pdf.PdfDocument document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PdfValueKind type) : this(ObjectsModulePINVOKE.new_PDFNumberTree__SWIG_0(global::evviria.pdf.PdfDocument.getCPtr(document), (int)type), true)
				{
					// The native tree already exists when this check runs; a reported native error
					// throws before the caller receives the wrapper.
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				/// <summary>
				/// Creates a tree with no document or kind argument, marked as owned.
				/// </summary>
				public PdfNumberTree() : this(ObjectsModulePINVOKE.new_PDFNumberTree__SWIG_1(), true)
				{
				}

				/// <summary>
				/// Builds a separate native tree from the other tree's pointer, owned by this
				/// wrapper.
				/// </summary>
				public PdfNumberTree([global::System.Runtime.InteropServices.In] PdfNumberTree other) : this(ObjectsModulePINVOKE.new_PDFNumberTree__SWIG_2(PdfNumberTree.getCPtr(other)), true)
				{
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
				}

				// Member functions
				public bool IsEmpty()
				{
					return ObjectsModulePINVOKE.PDFNumberTree_IsEmpty(swigCPtr);
				}

				public global::evviria.pdf.objects.PdfValueKind GetType()
				{
					// The native kind is cast to PdfValueKind with no range check.
					global::evviria.pdf.objects.PdfValueKind ret = (global::evviria.pdf.objects.PdfValueKind)ObjectsModulePINVOKE.PDFNumberTree_GetType(swigCPtr);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public bool HasNumber(int number)
				{
					// The int key is passed as is; the answer comes from the native tree.
					bool ret = ObjectsModulePINVOKE.PDFNumberTree_HasNumber(swigCPtr, number);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public global::evviria.pdf.objects.PdfObject GetObj(int number)
				{
					global::System.IntPtr cPtr = ObjectsModulePINVOKE.PDFNumberTree_GetObj(swigCPtr, number);
					// Returns a not-owned wrapper, or null on a zero pointer.
					global::evviria.pdf.objects.PdfObject ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfObject(cPtr, false);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public bool SetObj(int number, global::evviria.pdf.objects.PdfObject pdf_object)
				{
					// Returns the native success flag; only a pending native error throws.
					bool ret = ObjectsModulePINVOKE.PDFNumberTree_SetObj(swigCPtr, number, global::evviria.pdf.objects.PdfObject.getCPtr(pdf_object));
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public bool RemoveObj(int number)
				{
					// A missing key is reported by the native result, not by an exception unless
					// an error is pending.
					bool ret = ObjectsModulePINVOKE.PDFNumberTree_RemoveObj(swigCPtr, number);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}

				public bool RemoveAllObjs()
				{
					// Clears the tree natively and returns the native success flag.
					bool ret = ObjectsModulePINVOKE.PDFNumberTree_RemoveAllObjs(swigCPtr);
					if (ObjectsModulePINVOKE.SWIGPendingException.Pending) throw ObjectsModulePINVOKE.SWIGPendingException.Retrieve();
					return ret;
				}
			}
		}
	}
}
