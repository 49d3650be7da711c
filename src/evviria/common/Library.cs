using System;
using System.Runtime.InteropServices;
using WF = global::Windows.Foundation;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common
{
#if EVVIRIA_SHARED_INTERFACES // declared in src/evviria/common/GraphState.cs
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.common.Library))]
    [global::Windows.Foundation.Metadata.GuidAttribute(1997203301, 32143, 19813, 155, 158, 230, 116, 165, 29, 93, 6)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    internal interface ILibraryStatic
    {
        [global::Windows.Foundation.Metadata.OverloadAttribute("EnableJavaScript")]
        bool EnableJavaScript([global::System.Runtime.InteropServices.In] bool enable_javascript);
        [global::Windows.Foundation.Metadata.OverloadAttribute("GetVersion")]
        string GetVersion();
        [global::Windows.Foundation.Metadata.OverloadAttribute("Initialize")]
        global::evviria.common.ErrorCode Initialize([global::System.Runtime.InteropServices.In] string sn, [global::System.Runtime.InteropServices.In] string key);
        [global::Windows.Foundation.Metadata.OverloadAttribute("RegisterSecurityCallback")]
        bool RegisterSecurityCallback([global::System.Runtime.InteropServices.In] string filter, [global::System.Runtime.InteropServices.In] global::evviria.pdf.security.ISecurityCallback callback);
        [global::Windows.Foundation.Metadata.OverloadAttribute("RegisterSignatureCallback")]
        bool RegisterSignatureCallback([global::System.Runtime.InteropServices.In] string filter, [global::System.Runtime.InteropServices.In] string sub_filter, [global::System.Runtime.InteropServices.In] global::evviria.pdf.signature.ISignatureCallback signature_callback);
        [global::Windows.Foundation.Metadata.OverloadAttribute("Reinitialize")]
        global::evviria.common.ErrorCode Reinitialize();
        [global::Windows.Foundation.Metadata.OverloadAttribute("Release")]
        void Release();
        [global::Windows.Foundation.Metadata.OverloadAttribute("SetActionCallback")]
        bool SetActionCallback([global::System.Runtime.InteropServices.In] global::evviria.pdf.actions.IActionCallback action_callback);
        [global::Windows.Foundation.Metadata.OverloadAttribute("SetAnnotIconProviderCallback")]
        bool SetAnnotIconProviderCallback([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.IIconProviderCallback annot_icon_provider);
        [global::Windows.Foundation.Metadata.OverloadAttribute("SetCacheSize")]
        bool SetCacheSize([global::System.Runtime.InteropServices.In] int size);
        [global::Windows.Foundation.Metadata.OverloadAttribute("SetDocEventCallback")]
        bool SetDocEventCallback([global::System.Runtime.InteropServices.In] global::evviria.common.IDocEventCallback callback);
        [global::Windows.Foundation.Metadata.OverloadAttribute("SetLogFile")]
        void SetLogFile([global::System.Runtime.InteropServices.In] string log_file_path);
        [global::Windows.Foundation.Metadata.OverloadAttribute("SetNotifierCallback")]
        bool SetNotifierCallback([global::System.Runtime.InteropServices.In] global::evviria.common.INotifierCallback notifier);
        [global::Windows.Foundation.Metadata.OverloadAttribute("SetRenderTextGamma")]
        void SetRenderTextGamma([global::System.Runtime.InteropServices.In] float gamma);
        [global::Windows.Foundation.Metadata.OverloadAttribute("UnregisterSecurityCallback")]
        bool UnregisterSecurityCallback([global::System.Runtime.InteropServices.In] string filter);
    }
#endif
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.Static(typeof(global::evviria.common.ILibraryStatic), 16777216u)]
    public sealed partial class Library : global::Windows.Foundation.IClosable, global::Windows.Foundation.IStringable
    {
        public static bool EnableJavaScript(bool enable_javascript)
        {
            return ((global::System.Func<bool>)(() =>
            {
                return global::ABI.evviria.common.Library.EnableJavaScript(enable_javascript);
            }))();
        }
        public static string GetVersion()
        {
            return ((global::System.Func<string>)(() =>
            {
                return global::ABI.evviria.common.Library.GetVersion();
            }))();
        }
        public static global::evviria.common.ErrorCode Initialize(string sn, string key)
        {
            return ((global::System.Func<global::evviria.common.ErrorCode>)(() =>
            {
                return global::ABI.evviria.common.Library.Initialize(sn, key);
            }))();
        }
        public static bool RegisterSecurityCallback(string filter, global::evviria.pdf.security.ISecurityCallback callback)
        {
            return ((global::System.Func<bool>)(() =>
            {
                return global::ABI.evviria.common.Library.RegisterSecurityCallback(filter, callback);
            }))();
        }
        public static bool RegisterSignatureCallback(string filter, string sub_filter, global::evviria.pdf.signature.ISignatureCallback signature_callback)
        {
            return ((global::System.Func<bool>)(() =>
            {
                return global::ABI.evviria.common.Library.RegisterSignatureCallback(filter, sub_filter, signature_callback);
            }))();
        }
        public static global::evviria.common.ErrorCode Reinitialize()
        {
            return ((global::System.Func<global::evviria.common.ErrorCode>)(() =>
            {
                return global::ABI.evviria.common.Library.Reinitialize();
            }))();
        }
        public static void Release()
        {
            ((global::System.Action)(() =>
            {
                global::ABI.evviria.common.Library.Release();
            }))();
        }
        public static bool SetActionCallback(global::evviria.pdf.actions.IActionCallback action_callback)
        {
            return ((global::System.Func<bool>)(() =>
            {
                return global::ABI.evviria.common.Library.SetActionCallback(action_callback);
            }))();
        }
        internal static bool SetAnnotIconProviderCallback(global::evviria.pdf.annots.IIconProviderCallback annot_icon_provider)
        {
            return ((global::System.Func<bool>)(() =>
            {
                return global::ABI.evviria.common.Library.SetAnnotIconProviderCallback(annot_icon_provider);
            }))();
        }
        public static bool SetCacheSize(int size)
        {
            return ((global::System.Func<bool>)(() =>
            {
                return global::ABI.evviria.common.Library.SetCacheSize(size);
            }))();
        }
        internal static bool SetDocEventCallback(global::evviria.common.IDocEventCallback callback)
        {
            return ((global::System.Func<bool>)(() =>
            {
                return global::ABI.evviria.common.Library.SetDocEventCallback(callback);
            }))();
        }
        public static void SetLogFile(string log_file_path)
        {
            ((global::System.Action<string>)((log_file_path) =>
            {
                global::ABI.evviria.common.Library.SetLogFile(log_file_path);
            }))(log_file_path);
        }
        public static bool SetNotifierCallback(global::evviria.common.INotifierCallback notifier)
        {
            return ((global::System.Func<bool>)(() =>
            {
                return global::ABI.evviria.common.Library.SetNotifierCallback(notifier);
            }))();
        }
        public static void SetRenderTextGamma(float gamma)
        {
            ((global::System.Action<float>)((gamma) =>
            {
                global::ABI.evviria.common.Library.SetRenderTextGamma(gamma);
            }))(gamma);
        }
        public static bool UnregisterSecurityCallback(string filter)
        {
            return ((global::System.Func<bool>)(() =>
            {
                return global::ABI.evviria.common.Library.UnregisterSecurityCallback(filter);
            }))();
        }
        public void Close()
        {
            global::ABI.evviria.common.Library.Close(_default);
        }
        string global::Windows.Foundation.IStringable.ToString()
        {
            return global::ABI.evviria.common.Library.ToString(_default);
        }
    }
}
