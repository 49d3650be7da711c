/*
 * Wraps a native range object for the Windows Runtime. IRangeFactory lists the parameterized ways
 * to build one, and Range exposes them as constructors. Every other Range method forwards to the
 * matching static ABI.evviria.common.Range helper together with _default. Construction sets __abi
 * and then registers the instance against it. Nothing in this code stores segment data or checks
 * arguments, so counts, bounds and emptiness all come back from the ABI calls.
 */
using System;
using System.Runtime.InteropServices;
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common
{
    /// <summary>
    /// ExclusiveTo limits this interface to Range, and the class's first Activatable attribute
    /// names it as the factory for the parameterized constructors.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.Range))]
    [global::Windows.Foundation.Metadata.GuidAttribute(1103936233, 15387, 22243, 75, 119, 51, 52, 247, 95, 246, 93)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IRangeFactory
    {
        /// <summary>
        /// OverloadAttribute gives each CreateRange shape its own name, CreateRange1 to
        /// CreateRange3, so the ABI side sees three separate methods.
        /// </summary>
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateRange1")]
        global::evviria.common.Range CreateRange([global::System.Runtime.InteropServices.In] global::evviria.common.Range other, [global::System.Runtime.InteropServices.In] int unused1, [global::System.Runtime.InteropServices.In] int unused2, [global::System.Runtime.InteropServices.In] int unused3);
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateRange2")]
        global::evviria.common.Range CreateRange([global::System.Runtime.InteropServices.In] int index);
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateRange3")]
        global::evviria.common.Range CreateRange([global::System.Runtime.InteropServices.In] int start_index, [global::System.Runtime.InteropServices.In] int end_index, [global::System.Runtime.InteropServices.In] global::evviria.common.Filter filter);
    }
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.common.IRangeFactory), 16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::WinRT.WindowsRuntimeType]
    public sealed partial class Range : global::Windows.Foundation.IClosable, global::evviria.common.IRangeClass, global::Windows.Foundation.IStringable
    {
        // Constructors
        public Range()
        {
            // The parameterless path stores CreateInstance's result in __abi directly, while the
            // int-only constructors below pass it through GetAbi first.
            __abi = global::ABI.evviria.common.Range.CreateInstance();
            // Registers this instance with WinRT.ComWrappersSupport against __abi, so it must run
            // after __abi is assigned.
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public Range(global::evviria.common.Range other, int unused1, int unused2, int unused3)
        {
            // The wrapper itself never reads other or the three unused arguments; it passes them
            // to CreateInstance unchanged.
            __abi = global::ABI.evviria.common.Range.CreateInstance(other, unused1, unused2, unused3);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public Range(int index)
        {
            var instance = global::ABI.evviria.common.Range.CreateInstance(index);
            __abi = global::ABI.evviria.common.Range.GetAbi(instance);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public Range(int start_index, int end_index, global::evviria.common.Filter filter)
        {
            // Neither index is checked here, so a start_index greater than end_index reaches
            // CreateInstance exactly as given.
            var instance = global::ABI.evviria.common.Range.CreateInstance(start_index, end_index, filter);
            __abi = global::ABI.evviria.common.Range.GetAbi(instance);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public void Close()
        {
            global::ABI.evviria.common.Range.Close(_default);
        }
        /// <summary>
        /// AddSingle returns nothing, so whether index was added can only be seen afterwards
        /// through GetSegmentCount or the segment getters.
        /// </summary>
        public void AddSingle(int index)
        {
            global::ABI.evviria.common.Range.AddSingle(_default, index);
        }
        public int GetSegmentCount()
        {
            return global::ABI.evviria.common.Range.GetSegmentCount(_default);
        }
        /// <summary>
        /// segment_index is forwarded as given, so any range check on it happens in the ABI call,
        /// not in this wrapper.
        /// </summary>
        public int GetSegmentEnd(int segment_index)
        {
            return global::ABI.evviria.common.Range.GetSegmentEnd(_default, segment_index);
        }
        public int GetSegmentStart(int segment_index)
        {
            return global::ABI.evviria.common.Range.GetSegmentStart(_default, segment_index);
        }
        public bool IsEmpty()
        {
            return global::ABI.evviria.common.Range.IsEmpty(_default);
        }
        public void RemoveAll()
        {
            global::ABI.evviria.common.Range.RemoveAll(_default);
        }
        /// <summary>
        /// Because this is an explicit IStringable implementation, calling ToString on a
        /// Range-typed variable runs object.ToString; only a call made through IStringable reaches
        /// this method.
        /// </summary>
        string global::Windows.Foundation.IStringable.ToString()
        {
            return global::ABI.evviria.common.Range.ToString(_default);
        }
    }
}
