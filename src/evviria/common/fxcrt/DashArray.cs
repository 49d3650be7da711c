/*
 * Wraps a native float array behind a pointer and forwards every operation to a matching
 * FXCRTModulePINVOKE call with that pointer. A wrapper is either built around an existing pointer
 * with an ownership flag or creates a new native array, empty or copied from another wrapper,
 * which it then owns. getCPtr hands the pointer to other native calls, and the finalizer routes
 * cleanup through Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace evviria.common.fxcrt
{
    [global::System.Runtime.CompilerServices.SpecialName]
    [global::Windows.Foundation.Metadata.ActivatableAttribute((uint)16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(IFloatArrayFactory), (uint)16777216)]
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal sealed partial class DashArray : IDisposable, IFloatArrayClass
    {
        /// <summary>
        /// Pointer to the native array; every method passes it unchanged as the first argument.
        /// </summary>
        private IntPtr swigCPtr;
        /// <summary>
        /// Records whether this wrapper owns the native array; both public constructors set it to
        /// true.
        /// </summary>
        private bool swigCMemOwn;

        internal DashArray(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = cPtr;
        }

        /// <summary>
        /// A null wrapper yields IntPtr.Zero, so callers pass a null pointer instead of hitting a
        /// NullReferenceException.
        /// </summary>
        internal static IntPtr getCPtr(DashArray obj)
        {
            return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
        }

        /// <summary>
        /// Runs when an undisposed wrapper is collected, so the pointer still reaches the Dispose
        /// logic.
        /// </summary>
        ~DashArray()
        {
            Dispose();
        }

        public DashArray() : this(FXCRTModulePINVOKE.new_FloatArray__SWIG_0(), true)
        {
        }

        /// <summary>
        /// A null other is passed down as IntPtr.Zero through getCPtr.
        /// </summary>
        public DashArray([In] DashArray other) : this(FXCRTModulePINVOKE.new_FloatArray__SWIG_1(DashArray.getCPtr(other)), true)
        {
            // The native copy can record a pending exception instead of returning; this rethrows
            // it as soon as construction finishes.
            if (FXCRTModulePINVOKE.SWIGPendingException.Pending) throw FXCRTModulePINVOKE.SWIGPendingException.Retrieve();
        }

        public int GetSize()
        {
            return FXCRTModulePINVOKE.FloatArray_GetSize(swigCPtr);
        }

        public int GetUpperBound()
        {
            return FXCRTModulePINVOKE.FloatArray_GetUpperBound(swigCPtr);
        }

        public bool SetSize(int nNewSize, int nGrowBy)
        {
            return FXCRTModulePINVOKE.FloatArray_SetSize(swigCPtr, nNewSize, nGrowBy);
        }

        public void RemoveAll()
        {
            FXCRTModulePINVOKE.FloatArray_RemoveAll(swigCPtr);
        }

        public float GetAt(int nIndex)
        {
            return FXCRTModulePINVOKE.FloatArray_GetAt(swigCPtr, nIndex);
        }

        public bool SetAt(int nIndex, float newElement)
        {
            return FXCRTModulePINVOKE.FloatArray_SetAt(swigCPtr, nIndex, newElement);
        }

        public bool SetAtGrow(int nIndex, float newElement)
        {
            return FXCRTModulePINVOKE.FloatArray_SetAtGrow(swigCPtr, nIndex, newElement);
        }

        public bool Add(float newElement)
        {
            return FXCRTModulePINVOKE.FloatArray_Add(swigCPtr, newElement);
        }

        public bool InsertAt(int nIndex, float newElement, int nCount)
        {
            return FXCRTModulePINVOKE.FloatArray_InsertAt(swigCPtr, nIndex, newElement, nCount);
        }

        public bool RemoveAt(int nIndex, int nCount)
        {
            return FXCRTModulePINVOKE.FloatArray_RemoveAt(swigCPtr, nIndex, nCount);
        }

        public int Find(float data, int iStart)
        {
            return FXCRTModulePINVOKE.FloatArray_Find(swigCPtr, data, iStart);
        }
    }
}
