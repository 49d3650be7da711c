/*
 * Declares the two interfaces that are exclusive to Int32Array. IInt32ArrayClass has the same
 * eleven element operations as IFloatArrayClass, but with int elements. IInt32ArrayFactory has a
 * single CreateInt32Array that takes another Int32Array.
 */
using System.Runtime.InteropServices;
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common.fxcrt
{
    /// <summary>
    /// ExclusiveTo limits this interface to Int32Array.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.fxcrt.Int32Array))]
    [global::Windows.Foundation.Metadata.GuidAttribute(2853408272, 28148, 23845, 77, 212, 68, 74, 20, 212, 91, 21)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IInt32ArrayClass
    {
        /// <summary>
        /// Add reports its outcome as a bool, as in FloatArray.
        /// </summary>
        bool Add([global::System.Runtime.InteropServices.In] int newElement);
        /// <summary>
        /// Both parameters are int, data then iStart, so the compiler cannot catch them being
        /// swapped.
        /// </summary>
        int Find([global::System.Runtime.InteropServices.In] int data, [global::System.Runtime.InteropServices.In] int iStart);
        /// <summary>
        /// The element comes back as int, the same type as nIndex, so mixing up the index and the
        /// returned value still compiles.
        /// </summary>
        int GetAt([global::System.Runtime.InteropServices.In] int nIndex);
        int GetSize();
        int GetUpperBound();
        bool InsertAt([global::System.Runtime.InteropServices.In] int nIndex, [global::System.Runtime.InteropServices.In] int newElement, [global::System.Runtime.InteropServices.In] int nCount);
        void RemoveAll();
        bool RemoveAt([global::System.Runtime.InteropServices.In] int nIndex, [global::System.Runtime.InteropServices.In] int nCount);
        bool SetAtGrow([global::System.Runtime.InteropServices.In] int nIndex, [global::System.Runtime.InteropServices.In] int newElement);
        bool SetAt([global::System.Runtime.InteropServices.In] int nIndex, [global::System.Runtime.InteropServices.In] int newElement);
        bool SetSize([global::System.Runtime.InteropServices.In] int nNewSize, [global::System.Runtime.InteropServices.In] int nGrowBy);
    }
    /// <summary>
    /// The factory's only method takes another Int32Array, so this interface offers no
    /// parameterless creation.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.fxcrt.Int32Array))]
    [global::Windows.Foundation.Metadata.GuidAttribute(933549714, 19934, 20545, 109, 250, 67, 96, 107, 208, 56, 122)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IInt32ArrayFactory
    {
        global::evviria.common.fxcrt.Int32Array CreateInt32Array([global::System.Runtime.InteropServices.In] global::evviria.common.fxcrt.Int32Array other);
    }
}
