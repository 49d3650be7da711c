// The projection's ABI side: each public projection class of evviria.common holds, in __abi, a handle to the
// implementation object that carries it (Image2, Library2, Path2, ...), and each call goes through that object.
using System;
using System.Runtime.InteropServices;

#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace evviria.common
{
    public sealed partial class Image { internal IntPtr __abi; internal IntPtr _default => __abi; }
    public sealed partial class Library { internal IntPtr _default => IntPtr.Zero; }
    public sealed partial class Path { internal IntPtr __abi; internal IntPtr _default => __abi; }
    public sealed partial class Progressive { internal IntPtr __abi; internal IntPtr _default => __abi; }
    public sealed partial class Range { internal IntPtr __abi; internal IntPtr _default => __abi; }
    public sealed partial class Renderer { internal IntPtr __abi; internal IntPtr _default => __abi; }
    public sealed partial class WStringArray { internal IntPtr __abi; internal IntPtr _default => __abi; }
    public sealed partial class Bitmap { internal IntPtr __abi; internal IntPtr _default => __abi; }
}

namespace evviria.common.fxcrt
{
    public sealed partial class FloatArray { internal IntPtr __abi; internal IntPtr _default => __abi; }
}

namespace ABI.evviria.common
{
    using global::evviria.common;

    /// <summary>
    /// Maps each implementation object to an opaque IntPtr through a GCHandle, so the projection
    /// classes hold only a pointer in __abi. Create, Get and Close are the three steps of that
    /// handle's life.
    /// </summary>
    internal static class ObjectReference
    {
        /// <summary>
        /// GCHandle.Alloc makes a normal handle, so the implementation stays reachable, even with
        /// no managed field referring to it, until Close frees the handle.
        /// </summary>
        public static IntPtr Create(object implementation) => GCHandle.ToIntPtr(GCHandle.Alloc(implementation));

        /// <summary>
        /// The cast throws InvalidCastException when the handle holds another implementation type,
        /// e.g. a Path2 handle read as Image2.
        /// </summary>
        public static T Get<T>(IntPtr thisPtr) => (T)GCHandle.FromIntPtr(thisPtr).Target;

        /// <summary>
        /// Ends a handle's life by disposing an IDisposable implementation and then freeing the
        /// handle. After that, the same pointer must not be passed to Get, ToString or Close again.
        /// </summary>
        public static void Close(IntPtr thisPtr)
        {
            // A zero pointer, such as Library's projection passes, returns here with nothing to
            // dispose or free.
            if (thisPtr == IntPtr.Zero) return;
            GCHandle handle = GCHandle.FromIntPtr(thisPtr);
            // Disposing before Free means a SWIG wrapper such as Bitmap2 releases its native
            // object now, not later in its finalizer.
            if (handle.Target is IDisposable implementation) implementation.Dispose();
            handle.Free();
        }

        /// <summary>
        /// Unlike Get, this accepts zero and answers null; any other pointer forwards to the
        /// implementation's own ToString.
        /// </summary>
        public static string ToString(IntPtr thisPtr) => thisPtr == IntPtr.Zero ? null : GCHandle.FromIntPtr(thisPtr).Target.ToString();
    }

    /// <summary>
    /// Each Image call resolves thisPtr back to its Image2 and forwards the arguments unchanged.
    /// The CreateInstance overloads differ only in which Image2 constructor they reach, and each
    /// wraps the result in a fresh handle.
    /// </summary>
    internal static class Image
    {
        public static IntPtr CreateInstance() => ObjectReference.Create(new Image2());
        /// <summary>
        /// The copy overload unwraps the other projection's __abi to its Image2 and builds a new
        /// Image2 from it under a new handle, so the two projections close independently. The int
        /// arguments pass through as received.
        /// </summary>
        public static IntPtr CreateInstance(global::evviria.common.Image other, int unused1, int unused2, int unused3, int unused4) => ObjectReference.Create(new Image2(ObjectReference.Get<Image2>(other.__abi), unused1, unused2, unused3, unused4));
        public static IntPtr CreateInstance(global::evviria.common.fxcrt.IFileReaderCallback file_read, int unused1, int unused2) => ObjectReference.Create(new Image2(file_read, unused1, unused2));
        public static IntPtr CreateInstance(string path) => ObjectReference.Create(new Image2(path));
        public static IntPtr CreateInstance(global::Windows.Storage.StorageFile file, int unused1, int unused2, int unused3) => ObjectReference.Create(new Image2(file, unused1, unused2, unused3));
        public static IntPtr CreateInstance(global::Windows.Storage.Streams.IBuffer buffer, uint length) => ObjectReference.Create(new Image2(buffer, length));
        /// <summary>
        /// Identity: CreateInstance already returns the handle the projection stores, so no
        /// conversion takes place.
        /// </summary>
        public static IntPtr GetAbi(IntPtr instance) => instance;
        public static void Close(IntPtr thisPtr) => ObjectReference.Close(thisPtr);
        public static string ToString(IntPtr thisPtr) => ObjectReference.ToString(thisPtr);
        public static int GetFrameCount(IntPtr thisPtr) => ObjectReference.Get<Image2>(thisPtr).GetFrameCount();
        public static int GetHeight(IntPtr thisPtr) => ObjectReference.Get<Image2>(thisPtr).GetHeight();
        public static int GetWidth(IntPtr thisPtr) => ObjectReference.Get<Image2>(thisPtr).GetWidth();
        public static int GetXDPI(IntPtr thisPtr) => ObjectReference.Get<Image2>(thisPtr).GetXDPI();
        public static int GetYDPI(IntPtr thisPtr) => ObjectReference.Get<Image2>(thisPtr).GetYDPI();
        public static bool IsEmpty(IntPtr thisPtr) => ObjectReference.Get<Image2>(thisPtr).IsEmpty();
        public static bool SaveAs(IntPtr thisPtr, global::evviria.common.fxcrt.IFileStreamCallback file, string file_extension) => ObjectReference.Get<Image2>(thisPtr).SaveAs(file, file_extension);
        /// <summary>
        /// SaveAs0 and SaveAs1 carry numbered names but reach Image2.SaveAs overloads chosen by
        /// argument type: the path form here and the StorageFile form next.
        /// </summary>
        public static bool SaveAs0(IntPtr thisPtr, string file_path) => ObjectReference.Get<Image2>(thisPtr).SaveAs(file_path);
        public static bool SaveAs1(IntPtr thisPtr, global::Windows.Storage.StorageFile file, string file_extension) => ObjectReference.Get<Image2>(thisPtr).SaveAs(file, file_extension);
        public static void SetDPIs(IntPtr thisPtr, int x_dpi, int y_dpi) => ObjectReference.Get<Image2>(thisPtr).SetDPIs(x_dpi, y_dpi);
    }

    /// <summary>
    /// Library has no instance. Each call goes to a static member of Library2, so no handle is ever
    /// created and the projection's _default is zero.
    /// </summary>
    internal static class Library
    {
        public static bool EnableJavaScript(bool enable_javascript) => Library2.EnableJavaScript(enable_javascript);
        public static string GetVersion() => Library2.GetVersion();
        /// <summary>
        /// The serial and key go straight to Library2, and its ErrorCode comes back unchanged for
        /// the caller to test against e_ErrSuccess.
        /// </summary>
        public static ErrorCode Initialize(string sn, string key) => Library2.Initialize(sn, key);
        public static bool RegisterSecurityCallback(string filter, global::evviria.pdf.security.ISecurityCallback callback) => Library2.RegisterSecurityCallback(filter, callback);
        public static bool RegisterSignatureCallback(string filter, string sub_filter, global::evviria.pdf.signature.ISignatureCallback signature_callback) => Library2.RegisterSignatureCallback(filter, sub_filter, signature_callback);
        public static ErrorCode Reinitialize() => Library2.Reinitialize();
        public static void Release() => Library2.Release();
        public static bool SetActionCallback(global::evviria.pdf.actions.IActionCallback action_callback) => Library2.SetActionCallback(action_callback);
        public static bool SetAnnotIconProviderCallback(global::evviria.pdf.annots.IIconProviderCallback annot_icon_provider) => Library2.SetAnnotIconProviderCallback(annot_icon_provider);
        public static bool SetCacheSize(int size) => Library2.SetCacheSize(size);
        public static bool SetDocEventCallback(IDocEventCallback callback) => Library2.SetDocEventCallback(callback);
        public static void SetLogFile(string log_file_path) => Library2.SetLogFile(log_file_path);
        public static bool SetNotifierCallback(INotifierCallback notifier) => Library2.SetNotifierCallback(notifier);
        public static void SetRenderTextGamma(float gamma) => Library2.SetRenderTextGamma(gamma);
        public static bool UnregisterSecurityCallback(string filter) => Library2.UnregisterSecurityCallback(filter);
        /// <summary>
        /// With the projection's zero _default this returns at once inside ObjectReference.Close.
        /// </summary>
        public static void Close(IntPtr thisPtr) => ObjectReference.Close(thisPtr);
        /// <summary>
        /// Answers the projection's full type name instead of reading a handle, because Library
        /// holds none.
        /// </summary>
        public static string ToString(IntPtr thisPtr) => typeof(global::evviria.common.Library).FullName;
    }

    /// <summary>
    /// Forwards to Path2 in the same way as Image. The copy overload builds a new Path2 from the
    /// other projection's implementation under its own handle.
    /// </summary>
    internal static class Path
    {
        public static IntPtr CreateInstance() => ObjectReference.Create(new Path2());
        public static IntPtr CreateInstance(global::evviria.common.Path other) => ObjectReference.Create(new Path2(ObjectReference.Get<Path2>(other.__abi)));
        public static void Close(IntPtr thisPtr) => ObjectReference.Close(thisPtr);
        public static string ToString(IntPtr thisPtr) => ObjectReference.ToString(thisPtr);
        public static void Clear(IntPtr thisPtr) => ObjectReference.Get<Path2>(thisPtr).Clear();
        public static bool CloseFigure(IntPtr thisPtr) => ObjectReference.Get<Path2>(thisPtr).CloseFigure();
        public static int GetPointCount(IntPtr thisPtr) => ObjectReference.Get<Path2>(thisPtr).GetPointCount();
        public static bool IsEmpty(IntPtr thisPtr) => ObjectReference.Get<Path2>(thisPtr).IsEmpty();
        public static bool RemovePoint(IntPtr thisPtr, int index) => ObjectReference.Get<Path2>(thisPtr).RemovePoint(index);
    }

    internal static class Progressive
    {
        /// <summary>
        /// A Progressive can be made here only from another Progressive: the new Progressive2 is
        /// built from the other's implementation and gets its own handle.
        /// </summary>
        public static IntPtr CreateInstance(global::evviria.common.Progressive other) => ObjectReference.Create(new Progressive2(ObjectReference.Get<Progressive2>(other.__abi)));
        public static IntPtr GetAbi(IntPtr instance) => instance;
        public static void Close(IntPtr thisPtr) => ObjectReference.Close(thisPtr);
        public static string ToString(IntPtr thisPtr) => ObjectReference.ToString(thisPtr);
        public static int GetRateOfProgress(IntPtr thisPtr) => ObjectReference.Get<Progressive2>(thisPtr).GetRateOfProgress();
    }

    /// <summary>
    /// Forwards to Range2. Its constructors are reached from nothing, from one index, from a start
    /// and end index with a Filter, or from another Range.
    /// </summary>
    internal static class Range
    {
        public static IntPtr CreateInstance() => ObjectReference.Create(new Range2());
        /// <summary>
        /// As with Image, the trailing ints of the copy overload pass through untouched to the
        /// Range2 constructor.
        /// </summary>
        public static IntPtr CreateInstance(global::evviria.common.Range other, int unused1, int unused2, int unused3) => ObjectReference.Create(new Range2(ObjectReference.Get<Range2>(other.__abi), unused1, unused2, unused3));
        public static IntPtr CreateInstance(int index) => ObjectReference.Create(new Range2(index));
        public static IntPtr CreateInstance(int start_index, int end_index, Filter filter) => ObjectReference.Create(new Range2(start_index, end_index, filter));
        public static IntPtr GetAbi(IntPtr instance) => instance;
        public static void Close(IntPtr thisPtr) => ObjectReference.Close(thisPtr);
        public static string ToString(IntPtr thisPtr) => ObjectReference.ToString(thisPtr);
        public static void AddSingle(IntPtr thisPtr, int index) => ObjectReference.Get<Range2>(thisPtr).AddSingle(index);
        public static int GetSegmentCount(IntPtr thisPtr) => ObjectReference.Get<Range2>(thisPtr).GetSegmentCount();
        public static int GetSegmentEnd(IntPtr thisPtr, int segment_index) => ObjectReference.Get<Range2>(thisPtr).GetSegmentEnd(segment_index);
        public static int GetSegmentStart(IntPtr thisPtr, int segment_index) => ObjectReference.Get<Range2>(thisPtr).GetSegmentStart(segment_index);
        public static bool IsEmpty(IntPtr thisPtr) => ObjectReference.Get<Range2>(thisPtr).IsEmpty();
        public static void RemoveAll(IntPtr thisPtr) => ObjectReference.Get<Range2>(thisPtr).RemoveAll();
    }

    internal static class Renderer
    {
        /// <summary>
        /// The Bitmap passed in is resolved to its Bitmap2 through bitmap.__abi, so a null bitmap
        /// throws NullReferenceException before any Renderer2 exists.
        /// </summary>
        public static IntPtr CreateInstance(global::evviria.common.Bitmap bitmap, bool is_rgb_order) => ObjectReference.Create(new Renderer2(ObjectReference.Get<Bitmap2>(bitmap.__abi), is_rgb_order));
        public static IntPtr CreateInstance(global::evviria.common.Renderer other) => ObjectReference.Create(new Renderer2(ObjectReference.Get<Renderer2>(other.__abi)));
        public static IntPtr GetAbi(IntPtr instance) => instance;
        public static void Close(IntPtr thisPtr) => ObjectReference.Close(thisPtr);
        public static string ToString(IntPtr thisPtr) => ObjectReference.ToString(thisPtr);
        public static bool IsEmpty(IntPtr thisPtr) => ObjectReference.Get<Renderer2>(thisPtr).IsEmpty();
        public static void SetClearType(IntPtr thisPtr, bool is_clear_type) => ObjectReference.Get<Renderer2>(thisPtr).SetClearType(is_clear_type);
        public static void SetForceDownSample(IntPtr thisPtr, bool is_to_force_down_sample) => ObjectReference.Get<Renderer2>(thisPtr).SetForceDownSample(is_to_force_down_sample);
        public static void SetForceHalftone(IntPtr thisPtr, bool is_to_force_halftone) => ObjectReference.Get<Renderer2>(thisPtr).SetForceHalftone(is_to_force_halftone);
        public static void SetMappingModeColors(IntPtr thisPtr, uint background_color, uint foreground_color) => ObjectReference.Get<Renderer2>(thisPtr).SetMappingModeColors(background_color, foreground_color);
        public static void SetPrintTextAsGraphic(IntPtr thisPtr, bool is_to_print_text_graphic) => ObjectReference.Get<Renderer2>(thisPtr).SetPrintTextAsGraphic(is_to_print_text_graphic);
        public static void SetPrintTextAsImage(IntPtr thisPtr, bool is_to_print_text_image) => ObjectReference.Get<Renderer2>(thisPtr).SetPrintTextAsImage(is_to_print_text_image);
        public static void SetRenderContentFlags(IntPtr thisPtr, int render_content_flags) => ObjectReference.Get<Renderer2>(thisPtr).SetRenderContentFlags(render_content_flags);
        public static void SetRenderFormField(IntPtr thisPtr, bool is_render_formfield) => ObjectReference.Get<Renderer2>(thisPtr).SetRenderFormField(is_render_formfield);
        public static void SetRenderImageAntiAliasing(IntPtr thisPtr, bool is_render_image_antialiasing) => ObjectReference.Get<Renderer2>(thisPtr).SetRenderImageAntiAliasing(is_render_image_antialiasing);
        public static void SetRenderPathAntiAliasing(IntPtr thisPtr, bool is_render_path_antialiasing) => ObjectReference.Get<Renderer2>(thisPtr).SetRenderPathAntiAliasing(is_render_path_antialiasing);
        public static void SetRenderPathThinLine(IntPtr thisPtr, bool is_render_path_thin_line) => ObjectReference.Get<Renderer2>(thisPtr).SetRenderPathThinLine(is_render_path_thin_line);
        public static void SetRenderSignature(IntPtr thisPtr, bool is_render_signature) => ObjectReference.Get<Renderer2>(thisPtr).SetRenderSignature(is_render_signature);
        public static void SetRenderTextAntiAliasing(IntPtr thisPtr, bool is_render_text_antialiasing) => ObjectReference.Get<Renderer2>(thisPtr).SetRenderTextAntiAliasing(is_render_text_antialiasing);
    }

    /// <summary>
    /// WStringArray projections are backed by StringArray objects; indexes and sizes cross as uint.
    /// </summary>
    internal static class WStringArray
    {
        public static IntPtr CreateInstance() => ObjectReference.Create(new StringArray());
        public static IntPtr CreateInstance(global::evviria.common.WStringArray other) => ObjectReference.Create(new StringArray(ObjectReference.Get<StringArray>(other.__abi)));
        public static void Close(IntPtr thisPtr) => ObjectReference.Close(thisPtr);
        public static string ToString(IntPtr thisPtr) => ObjectReference.ToString(thisPtr);
        public static void Add(IntPtr thisPtr, string element) => ObjectReference.Get<StringArray>(thisPtr).Add(element);
        public static string GetAt(IntPtr thisPtr, uint index) => ObjectReference.Get<StringArray>(thisPtr).GetAt(index);
        public static uint GetSize(IntPtr thisPtr) => ObjectReference.Get<StringArray>(thisPtr).GetSize();
        public static void InsertAt(IntPtr thisPtr, uint index, string element) => ObjectReference.Get<StringArray>(thisPtr).InsertAt(index, element);
        public static void RemoveAll(IntPtr thisPtr) => ObjectReference.Get<StringArray>(thisPtr).RemoveAll();
        public static void RemoveAt(IntPtr thisPtr, uint index) => ObjectReference.Get<StringArray>(thisPtr).RemoveAt(index);
    }

    internal static class Bitmap
    {
        /// <summary>
        /// Both overloads end in Bitmap2 constructors. The copy unwraps other's Bitmap2, and the
        /// buffer form passes width, height, format, buffer and pitch unchanged.
        /// </summary>
        public static IntPtr CreateInstance(global::evviria.common.Bitmap other) => ObjectReference.Create(new Bitmap2(ObjectReference.Get<Bitmap2>(other.__abi)));
        public static IntPtr CreateInstance(int width, int height, DIBFormat format, global::Windows.Storage.Streams.IBuffer buffer, int pitch) => ObjectReference.Create(new Bitmap2(width, height, format, buffer, pitch));
        public static IntPtr GetAbi(IntPtr instance) => instance;
        public static void Close(IntPtr thisPtr) => ObjectReference.Close(thisPtr);
        public static string ToString(IntPtr thisPtr) => ObjectReference.ToString(thisPtr);
        public static int GetBpp(IntPtr thisPtr) => ObjectReference.Get<Bitmap2>(thisPtr).GetBpp();
        /// <summary>
        /// The result is the managed copy of pitch × height bytes made by Bitmap2.GetBuffer, not a
        /// view of native memory.
        /// </summary>
        public static byte[] GetBuffer(IntPtr thisPtr) => ObjectReference.Get<Bitmap2>(thisPtr).GetBuffer();
        public static int GetHeight(IntPtr thisPtr) => ObjectReference.Get<Bitmap2>(thisPtr).GetHeight();
        public static int GetPitch(IntPtr thisPtr) => ObjectReference.Get<Bitmap2>(thisPtr).GetPitch();
        public static int GetWidth(IntPtr thisPtr) => ObjectReference.Get<Bitmap2>(thisPtr).GetWidth();
        public static bool IsEmpty(IntPtr thisPtr) => ObjectReference.Get<Bitmap2>(thisPtr).IsEmpty();
    }
}

namespace ABI.evviria.common.fxcrt
{
    using global::evviria.common.fxcrt;

    /// <summary>
    /// FloatArray projections are backed by DashArray. Each call resolves the handle to its
    /// DashArray and forwards the arguments unchanged, including the boolean results of the
    /// mutating calls.
    /// </summary>
    internal static class FloatArray
    {
        public static IntPtr CreateInstance() => ObjectReference.Create(new DashArray());
        public static IntPtr CreateInstance(global::evviria.common.fxcrt.FloatArray other) => ObjectReference.Create(new DashArray(ObjectReference.Get<DashArray>(other.__abi)));
        public static void Close(IntPtr thisPtr) => ObjectReference.Close(thisPtr);
        public static string ToString(IntPtr thisPtr) => ObjectReference.ToString(thisPtr);
        public static bool Add(IntPtr thisPtr, float newElement) => ObjectReference.Get<DashArray>(thisPtr).Add(newElement);
        public static int Find(IntPtr thisPtr, float data, int iStart) => ObjectReference.Get<DashArray>(thisPtr).Find(data, iStart);
        public static float GetAt(IntPtr thisPtr, int nIndex) => ObjectReference.Get<DashArray>(thisPtr).GetAt(nIndex);
        public static int GetSize(IntPtr thisPtr) => ObjectReference.Get<DashArray>(thisPtr).GetSize();
        public static int GetUpperBound(IntPtr thisPtr) => ObjectReference.Get<DashArray>(thisPtr).GetUpperBound();
        public static bool InsertAt(IntPtr thisPtr, int nIndex, float newElement, int nCount) => ObjectReference.Get<DashArray>(thisPtr).InsertAt(nIndex, newElement, nCount);
        public static void RemoveAll(IntPtr thisPtr) => ObjectReference.Get<DashArray>(thisPtr).RemoveAll();
        public static bool RemoveAt(IntPtr thisPtr, int nIndex, int nCount) => ObjectReference.Get<DashArray>(thisPtr).RemoveAt(nIndex, nCount);
        public static bool SetAt(IntPtr thisPtr, int nIndex, float newElement) => ObjectReference.Get<DashArray>(thisPtr).SetAt(nIndex, newElement);
        public static bool SetAtGrow(IntPtr thisPtr, int nIndex, float newElement) => ObjectReference.Get<DashArray>(thisPtr).SetAtGrow(nIndex, newElement);
        public static bool SetSize(IntPtr thisPtr, int nNewSize, int nGrowBy) => ObjectReference.Get<DashArray>(thisPtr).SetSize(nNewSize, nGrowBy);
    }
}
