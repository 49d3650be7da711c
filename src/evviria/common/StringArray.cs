namespace evviria.common {
    using global::System;
    using global::System.Runtime.InteropServices;

    /// <summary>
    /// This class represents dynamic array collections that provide fast random access to unicode strings. Here the array is named to be consistent with MFC's CStringArray.
    /// </summary>
    internal sealed partial class StringArray : global::System.IDisposable, IWStringArrayClass {
        /// <summary>
        /// Handle to the native array; IntPtr.Zero is what getCPtr passes for a null wrapper.
        /// </summary>
        private IntPtr swigCPtr;
        /// <summary>
        /// True when this wrapper created the native array and is responsible for it, as both
        /// public constructors do; false for a handle borrowed from elsewhere.
        /// </summary>
        private bool swigCMemOwn;

        internal StringArray(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = cPtr;
        }

        internal static IntPtr getCPtr(StringArray obj) {
            // A null wrapper maps to IntPtr.Zero, so native code receives a null pointer rather
            // than a managed exception being raised here.
            return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
        }

        ~StringArray() {
            Dispose();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public StringArray() : this(BasicTypesModulePINVOKE.new_WStringArray__SWIG_0(), true) {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// 
        /// <param name="other">A WStringArray object.</param>
        public StringArray(evviria.common.StringArray other) : this(BasicTypesModulePINVOKE.new_WStringArray__SWIG_1(evviria.common.StringArray.getCPtr(other)), true) {
            // The native copy can fail after the call returns a pointer; the pending exception is
            // rethrown here so a failed copy surfaces as a managed exception.
            if (BasicTypesModulePINVOKE.SWIGPendingException.Pending) throw BasicTypesModulePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Get element count.
        /// </summary>
        /// 
        /// <returns>Return the element count.</returns>
        public uint GetSize() {
            // Indices for GetAt, RemoveAt and InsertAt are unsigned and counted against this size,
            // for example 0 to 2 for a size of 3.
            return BasicTypesModulePINVOKE.WStringArray_GetSize(swigCPtr);
        }

        /// <summary>
        /// Get element at specified index.
        /// </summary>
        /// 
        /// <param name="index">An index of element array.</param>
        /// 
        /// <returns>Return the element.</returns>
        public string GetAt(uint index) {
            string ret = BasicTypesModulePINVOKE.WStringArray_GetAt(swigCPtr, index);
            return ret;
        }

        /// <summary>
        /// Add an element to array.
        /// </summary>
        /// 
        /// <param name="element">An element will be added to the array.</param>
        public void Add(string element) {
            BasicTypesModulePINVOKE.WStringArray_Add(swigCPtr, element);
        }

        /// <summary>
        /// Remove element at specified index.
        /// </summary>
        /// 
        /// <param name="index">The index of element.</param>
        public void RemoveAt(uint index) {
            BasicTypesModulePINVOKE.WStringArray_RemoveAt(swigCPtr, index);
        }

        /// <summary>
        /// Insert an element at specified index of element array.
        /// </summary>
        /// 
        /// <param name="index">The index of element.</param>
        /// <param name="element">The element will be inserted.</param>
        public void InsertAt(uint index, string element) {
            BasicTypesModulePINVOKE.WStringArray_InsertAt(swigCPtr, index, element);
        }

        /// <summary>
        /// Remove all elements.
        /// </summary>
        public void RemoveAll() {
            BasicTypesModulePINVOKE.WStringArray_RemoveAll(swigCPtr);
        }

    }
}
