using System.Runtime.InteropServices;
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common
{
#if EVVIRIA_SHARED_INTERFACES // declared in src/evviria/common/GraphState.cs
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.Progressive))]
    [global::Windows.Foundation.Metadata.GuidAttribute(175035165, 13164, 20675, 181, 167, 162, 9, 166, 102, 187, 216)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IProgressiveClass
    {
    }
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.Progressive))]
    [global::Windows.Foundation.Metadata.GuidAttribute(816127611, 8059, 18110, 186, 80, 45, 175, 187, 254, 232, 43)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IProgressiveFactory
    {
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateProgressive")]
        global::evviria.common.Progressive CreateProgressive([global::System.Runtime.InteropServices.In] global::evviria.common.Progressive other);
    }
#endif
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.common.IProgressiveFactory), 16777216u)]
    [global::WinRT.WindowsRuntimeType]
    public sealed partial class Progressive : global::Windows.Foundation.IClosable, global::evviria.common.IProgressiveClass, global::Windows.Foundation.IStringable
    {
        public Progressive(global::evviria.common.Progressive other)
        {
            var instance = global::ABI.evviria.common.Progressive.CreateInstance(other);
            __abi = global::ABI.evviria.common.Progressive.GetAbi(instance);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public void Close()
        {
            global::ABI.evviria.common.Progressive.Close(_default);
        }
        public int GetRateOfProgress()
        {
            return global::ABI.evviria.common.Progressive.GetRateOfProgress(_default);
        }
        string global::Windows.Foundation.IStringable.ToString()
        {
            return global::ABI.evviria.common.Progressive.ToString(_default);
        }
    }
}
