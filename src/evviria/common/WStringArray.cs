/*
 * Wraps a native array of strings. A WStringArray is created either empty or from another
 * WStringArray, and every element operation forwards to the matching static
 * ABI.evviria.common.WStringArray helper together with _default. Indices and sizes are uint, so a
 * negative value cannot be expressed; in unchecked code, casting -1 to uint gives 4294967295,
 * which is passed on as is. None of the mutators returns a result, so success can be seen only
 * through GetSize or GetAt.
 */
using System.Runtime.InteropServices;
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common
{
    /// <summary>
    /// Only WStringArray may implement this interface, and each member maps to a public method of
    /// the same name below.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.WStringArray))]
    [global::Windows.Foundation.Metadata.GuidAttribute(3832536887, 41433, 20589, 85, 168, 76, 164, 47, 122, 254, 183)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IWStringArrayClass
    {
        void Add([global::System.Runtime.InteropServices.In] string element);
        string GetAt([global::System.Runtime.InteropServices.In] uint index);
        uint GetSize();
        void InsertAt([global::System.Runtime.InteropServices.In] uint index, [global::System.Runtime.InteropServices.In] string element);
        void RemoveAll();
        void RemoveAt([global::System.Runtime.InteropServices.In] uint index);
    }
    /// <summary>
    /// This factory supplies the one parameterized constructor; the second Activatable attribute on
    /// the class covers the parameterless one.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.WStringArray))]
    [global::Windows.Foundation.Metadata.GuidAttribute(2266046461, 50435, 23623, 94, 178, 106, 19, 213, 22, 110, 140)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IWStringArrayFactory
    {
        global::evviria.common.WStringArray CreateWStringArray([global::System.Runtime.InteropServices.In] global::evviria.common.WStringArray other);
    }
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.common.IWStringArrayFactory), 16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::WinRT.WindowsRuntimeType]
    public sealed partial class WStringArray : global::Windows.Foundation.IClosable, global::evviria.common.IWStringArrayClass, global::Windows.Foundation.IStringable
    {
        // Constructors
        public WStringArray()
        {
            // With no arguments, the result of CreateInstance is stored directly in __abi without
            // a GetAbi step.
            __abi = global::ABI.evviria.common.WStringArray.CreateInstance();
            // Registration uses __abi, so it must come after the assignment.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public WStringArray(global::evviria.common.WStringArray other)
        {
            // other is handed to CreateInstance as is, and this code makes no null check on it.
            __abi = global::ABI.evviria.common.WStringArray.CreateInstance(other);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public void Close()
        {
            global::ABI.evviria.common.WStringArray.Close(_default);
        }
        public void Add(string element)
        {
            global::ABI.evviria.common.WStringArray.Add(_default, element);
        }
        /// <summary>
        /// index is uint and is not checked here, so an out-of-range value reaches the ABI call
        /// unchanged.
        /// </summary>
        public string GetAt(uint index)
        {
            return global::ABI.evviria.common.WStringArray.GetAt(_default, index);
        }
        public uint GetSize()
        {
            return global::ABI.evviria.common.WStringArray.GetSize(_default);
        }
        /// <summary>
        /// The index comes before the element, which is the reverse of Add's single-argument form.
        /// </summary>
        public void InsertAt(uint index, string element)
        {
            global::ABI.evviria.common.WStringArray.InsertAt(_default, index, element);
        }
        public void RemoveAll()
        {
            global::ABI.evviria.common.WStringArray.RemoveAll(_default);
        }
        /// <summary>
        /// No result comes back, so a caller that needs confirmation must compare GetSize before
        /// and after the call.
        /// </summary>
        public void RemoveAt(uint index)
        {
            global::ABI.evviria.common.WStringArray.RemoveAt(_default, index);
        }
        /// <summary>
        /// Explicit IStringable implementation: only a call made through the IStringable interface
        /// reaches this method.
        /// </summary>
        string global::Windows.Foundation.IStringable.ToString()
        {
            return global::ABI.evviria.common.WStringArray.ToString(_default);
        }
    }
}
