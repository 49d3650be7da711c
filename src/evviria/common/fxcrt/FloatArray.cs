/*
 * Wraps a native growable array of float values. A FloatArray is created either empty or from
 * another FloatArray, and each method forwards to the matching static
 * ABI.evviria.common.fxcrt.FloatArray helper together with _default. Unlike WStringArray, indices
 * and sizes are int here. Every mutator except RemoveAll returns bool, so a caller can test Add,
 * InsertAt, RemoveAt, SetAt, SetAtGrow and SetSize directly instead of re-reading GetSize. Find
 * returns an int position rather than a bool.
 */
using System.Runtime.InteropServices;
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common.fxcrt
{
    /// <summary>
    /// Only FloatArray may implement this interface, and each member is met by a same-named
    /// forwarding method below.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.fxcrt.FloatArray))]
    [global::Windows.Foundation.Metadata.GuidAttribute(3053497018, 52437, 23374, 65, 45, 169, 184, 27, 91, 55, 151)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IFloatArrayClass
    {
        bool Add([global::System.Runtime.InteropServices.In] float newElement);
        /// <summary>
        /// The value to search for comes first and the int iStart second, and the wrapper passes
        /// them on in that order.
        /// </summary>
        int Find([global::System.Runtime.InteropServices.In] float data, [global::System.Runtime.InteropServices.In] int iStart);
        float GetAt([global::System.Runtime.InteropServices.In] int nIndex);
        int GetSize();
        int GetUpperBound();
        /// <summary>
        /// InsertAt takes an index, an element and a count, in that order.
        /// </summary>
        bool InsertAt([global::System.Runtime.InteropServices.In] int nIndex, [global::System.Runtime.InteropServices.In] float newElement, [global::System.Runtime.InteropServices.In] int nCount);
        void RemoveAll();
        bool RemoveAt([global::System.Runtime.InteropServices.In] int nIndex, [global::System.Runtime.InteropServices.In] int nCount);
        /// <summary>
        /// SetAtGrow and SetAt take the same (nIndex, newElement) pair and both return bool. The
        /// wrapper treats them identically, so any difference lies in the ABI helper each one
        /// calls.
        /// </summary>
        bool SetAtGrow([global::System.Runtime.InteropServices.In] int nIndex, [global::System.Runtime.InteropServices.In] float newElement);
        bool SetAt([global::System.Runtime.InteropServices.In] int nIndex, [global::System.Runtime.InteropServices.In] float newElement);
        /// <summary>
        /// Both sizes are int, so this wrapper does not rule out negative values.
        /// </summary>
        bool SetSize([global::System.Runtime.InteropServices.In] int nNewSize, [global::System.Runtime.InteropServices.In] int nGrowBy);
    }
    /// <summary>
    /// This factory backs the copy-shaped constructor; the second Activatable attribute on the
    /// class covers the parameterless one.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.fxcrt.FloatArray))]
    [global::Windows.Foundation.Metadata.GuidAttribute(2367617147, 12707, 24184, 64, 199, 105, 34, 245, 99, 201, 107)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IFloatArrayFactory
    {
        global::evviria.common.fxcrt.FloatArray CreateFloatArray([global::System.Runtime.InteropServices.In] global::evviria.common.fxcrt.FloatArray other);
    }
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.common.fxcrt.IFloatArrayFactory), 16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::WinRT.WindowsRuntimeType]
    public sealed partial class FloatArray : global::Windows.Foundation.IClosable, global::evviria.common.fxcrt.IFloatArrayClass, global::Windows.Foundation.IStringable
    {
        // Constructors
        public FloatArray()
        {
            // With no arguments, the result of CreateInstance is stored directly in __abi.
            __abi = global::ABI.evviria.common.fxcrt.FloatArray.CreateInstance();
            // Registration reads __abi, so it must follow the assignment.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public FloatArray(global::evviria.common.fxcrt.FloatArray other)
        {
            // other is passed to CreateInstance unchanged.
            __abi = global::ABI.evviria.common.fxcrt.FloatArray.CreateInstance(other);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public void Close()
        {
            global::ABI.evviria.common.fxcrt.FloatArray.Close(_default);
        }
        /// <summary>
        /// The bool result reports the outcome of the ABI call; the wrapper adds no check of its
        /// own.
        /// </summary>
        public bool Add(float newElement)
        {
            return global::ABI.evviria.common.fxcrt.FloatArray.Add(_default, newElement);
        }
        /// <summary>
        /// iStart is forwarded without a range check, and the int that comes back is whatever the
        /// ABI helper reports.
        /// </summary>
        public int Find(float data, int iStart)
        {
            return global::ABI.evviria.common.fxcrt.FloatArray.Find(_default, data, iStart);
        }
        /// <summary>
        /// GetAt returns the float directly with no success flag, so this level gives no signal
        /// when nIndex is out of range.
        /// </summary>
        public float GetAt(int nIndex)
        {
            return global::ABI.evviria.common.fxcrt.FloatArray.GetAt(_default, nIndex);
        }
        public int GetSize()
        {
            return global::ABI.evviria.common.fxcrt.FloatArray.GetSize(_default);
        }
        /// <summary>
        /// GetUpperBound and GetSize are separate ABI calls, and the wrapper does not derive either
        /// one from the other.
        /// </summary>
        public int GetUpperBound()
        {
            return global::ABI.evviria.common.fxcrt.FloatArray.GetUpperBound(_default);
        }
        /// <summary>
        /// nCount is forwarded as given, so a zero or negative count reaches the ABI helper
        /// unchanged.
        /// </summary>
        public bool InsertAt(int nIndex, float newElement, int nCount)
        {
            return global::ABI.evviria.common.fxcrt.FloatArray.InsertAt(_default, nIndex, newElement, nCount);
        }
        public void RemoveAll()
        {
            global::ABI.evviria.common.fxcrt.FloatArray.RemoveAll(_default);
        }
        /// <summary>
        /// nIndex and nCount go through unchecked, and the bool result is the only sign of whether
        /// the removal happened.
        /// </summary>
        public bool RemoveAt(int nIndex, int nCount)
        {
            return global::ABI.evviria.common.fxcrt.FloatArray.RemoveAt(_default, nIndex, nCount);
        }
        public bool SetAtGrow(int nIndex, float newElement)
        {
            return global::ABI.evviria.common.fxcrt.FloatArray.SetAtGrow(_default, nIndex, newElement);
        }
        public bool SetAt(int nIndex, float newElement)
        {
            return global::ABI.evviria.common.fxcrt.FloatArray.SetAt(_default, nIndex, newElement);
        }
        /// <summary>
        /// nGrowBy is passed along with the new size.
        /// </summary>
        public bool SetSize(int nNewSize, int nGrowBy)
        {
            return global::ABI.evviria.common.fxcrt.FloatArray.SetSize(_default, nNewSize, nGrowBy);
        }
        /// <summary>
        /// Explicit IStringable implementation: a call on a FloatArray-typed variable runs
        /// object.ToString instead.
        /// </summary>
        string global::Windows.Foundation.IStringable.ToString()
        {
            return global::ABI.evviria.common.fxcrt.FloatArray.ToString(_default);
        }
    }
}
