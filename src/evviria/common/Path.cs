using System.Runtime.InteropServices;
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common
{
#if EVVIRIA_SHARED_INTERFACES // declared in src/evviria/common/GraphState.cs
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.Path))]
    [global::Windows.Foundation.Metadata.GuidAttribute(3166014636, 10984, 22295, 187, 170, 201, 54, 189, 75, 155, 29)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IPathClass
    {
    }
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.Path))]
    [global::Windows.Foundation.Metadata.GuidAttribute(1220232112, 54633, 21533, 128, 242, 43, 103, 248, 123, 196, 100)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IPathFactory
    {
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreatePath")]
        global::evviria.common.Path CreatePath([global::System.Runtime.InteropServices.In] global::evviria.common.Path other);
    }
#endif
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.common.IPathFactory), 16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::WinRT.WindowsRuntimeType]
    public sealed partial class Path : global::Windows.Foundation.IClosable, global::evviria.common.IPathClass, global::Windows.Foundation.IStringable
    {
        // Constructors
        public Path()
        {
            __abi = global::ABI.evviria.common.Path.CreateInstance();
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public Path(global::evviria.common.Path other)
        {
            __abi = global::ABI.evviria.common.Path.CreateInstance(other);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public void Close()
        {
            global::ABI.evviria.common.Path.Close(_default);
        }
        public void Clear()
        {
            global::ABI.evviria.common.Path.Clear(_default);
        }
        public bool CloseFigure()
        {
            return global::ABI.evviria.common.Path.CloseFigure(_default);
        }
        public int GetPointCount()
        {
            return global::ABI.evviria.common.Path.GetPointCount(_default);
        }
        public bool IsEmpty()
        {
            return global::ABI.evviria.common.Path.IsEmpty(_default);
        }
        public bool RemovePoint(int index)
        {
            return global::ABI.evviria.common.Path.RemovePoint(_default, index);
        }
        string global::Windows.Foundation.IStringable.ToString()
        {
            return global::ABI.evviria.common.Path.ToString(_default);
        }
    }
}
