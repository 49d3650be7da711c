using System.Runtime.InteropServices;
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common
{
#if EVVIRIA_SHARED_INTERFACES // declared in src/evviria/common/GraphState.cs
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.Image))]
    [global::Windows.Foundation.Metadata.GuidAttribute(2197982780, 47938, 24785, 159, 201, 18, 228, 15, 200, 83, 246)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IImageClass
    {
    }
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.Image))]
    [global::Windows.Foundation.Metadata.GuidAttribute(3501198074, 28866, 24465, 131, 7, 76, 11, 248, 180, 52, 213)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface IImageFactory
    {
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateImage1")]
        global::evviria.common.Image CreateImage([global::System.Runtime.InteropServices.In] global::evviria.common.Image other, [global::System.Runtime.InteropServices.In] int unused1, [global::System.Runtime.InteropServices.In] int unused2, [global::System.Runtime.InteropServices.In] int unused3, [global::System.Runtime.InteropServices.In] int unused4);
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateImage2")]
        global::evviria.common.Image CreateImage([global::System.Runtime.InteropServices.In] global::evviria.common.fxcrt.IFileReaderCallback file_read, [global::System.Runtime.InteropServices.In] int unused1, [global::System.Runtime.InteropServices.In] int unused2);
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateImage3")]
        global::evviria.common.Image CreateImage([global::System.Runtime.InteropServices.In] string path);
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateImage4")]
        global::evviria.common.Image CreateImage([global::System.Runtime.InteropServices.In] global::Windows.Storage.StorageFile file, [global::System.Runtime.InteropServices.In] int unused1, [global::System.Runtime.InteropServices.In] int unused2, [global::System.Runtime.InteropServices.In] int unused3);
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateImage5")]
        global::evviria.common.Image CreateImage([global::System.Runtime.InteropServices.In] global::Windows.Storage.Streams.IBuffer buffer, [global::System.Runtime.InteropServices.In] uint length);
    }
#endif
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.common.IImageFactory), 16777216u)]
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::WinRT.WindowsRuntimeType]
    public sealed partial class Image : global::Windows.Foundation.IClosable, global::evviria.common.IImageClass, global::Windows.Foundation.IStringable
    {
        // Constructors
        public Image()
        {
            __abi = global::ABI.evviria.common.Image.CreateInstance();
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public Image(global::evviria.common.Image other, int unused1, int unused2, int unused3, int unused4)
        {
            __abi = global::ABI.evviria.common.Image.CreateInstance(other, unused1, unused2, unused3, unused4);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public Image(global::evviria.common.fxcrt.IFileReaderCallback file_read, int unused1, int unused2)
        {
            var instance = global::ABI.evviria.common.Image.CreateInstance(file_read, unused1, unused2);
            __abi = global::ABI.evviria.common.Image.GetAbi(instance);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public Image(string path)
        {
            var instance = global::ABI.evviria.common.Image.CreateInstance(path);
            __abi = global::ABI.evviria.common.Image.GetAbi(instance);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public Image(global::Windows.Storage.StorageFile file, int unused1, int unused2, int unused3)
        {
            var instance = global::ABI.evviria.common.Image.CreateInstance(file, unused1, unused2, unused3);
            __abi = global::ABI.evviria.common.Image.GetAbi(instance);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public Image(global::Windows.Storage.Streams.IBuffer buffer, uint length)
        {
            var instance = global::ABI.evviria.common.Image.CreateInstance(buffer, length);
            __abi = global::ABI.evviria.common.Image.GetAbi(instance);
            global::WinRT.ComWrappersSupport.RegisterObjectForInterface(this, __abi);
        }
        public void Close()
        {
            global::ABI.evviria.common.Image.Close(_default);
        }
        public int GetFrameCount()
        {
            return global::ABI.evviria.common.Image.GetFrameCount(_default);
        }
        public int GetHeight()
        {
            return global::ABI.evviria.common.Image.GetHeight(_default);
        }
        public int GetWidth()
        {
            return global::ABI.evviria.common.Image.GetWidth(_default);
        }
        public int GetXDPI()
        {
            return global::ABI.evviria.common.Image.GetXDPI(_default);
        }
        public int GetYDPI()
        {
            return global::ABI.evviria.common.Image.GetYDPI(_default);
        }
        public bool IsEmpty()
        {
            return global::ABI.evviria.common.Image.IsEmpty(_default);
        }
        [global::Windows.Foundation.Metadata.OverloadAttribute("SaveAs1")]
        public bool SaveAs(global::evviria.common.fxcrt.IFileStreamCallback file, string file_extension)
        {
            return global::ABI.evviria.common.Image.SaveAs(_default, file, file_extension);
        }
        [global::Windows.Foundation.Metadata.OverloadAttribute("SaveAs2")]
        public bool SaveAs(string file_path)
        {
            return global::ABI.evviria.common.Image.SaveAs0(_default, file_path);
        }
        [global::Windows.Foundation.Metadata.DefaultOverloadAttribute]
        [global::Windows.Foundation.Metadata.OverloadAttribute("SaveAs3")]
        public bool SaveAs(global::Windows.Storage.StorageFile file, string file_extension)
        {
            return global::ABI.evviria.common.Image.SaveAs1(_default, file, file_extension);
        }
        public void SetDPIs(int x_dpi, int y_dpi)
        {
            global::ABI.evviria.common.Image.SetDPIs(_default, x_dpi, y_dpi);
        }
        string global::Windows.Foundation.IStringable.ToString()
        {
            return global::ABI.evviria.common.Image.ToString(_default);
        }
    }
}
