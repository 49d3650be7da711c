/*
 * Holds the graphics-state runtime class and the interfaces behind several runtime classes of this
 * namespace. An interface marked ExclusiveTo serves one class: a Class interface carries its
 * instance methods, a Factory interface its parameterized constructors, and a Static interface its
 * static methods. The callback interfaces are not exclusive and are handed to the library through
 * the setters in ILibraryStatic. Each Guid is the interface's fixed identity across the boundary
 * and must stay unchanged.
 */
using System;
using Windows.Foundation.Metadata;

namespace evviria.common
{
    /// <summary>
    /// Being Activatable both with and without IGraphStateFactory keeps the parameterless
    /// constructor alongside the two factory-backed ones.
    /// </summary>
    [MarshalingBehavior(MarshalingType.Agile)]
    [Threading(ThreadingModel.Both)]
    [Version(16777216u)]
    [Activatable(16777216u)]
    [Activatable(typeof(IGraphStateFactory), 16777216u)]
    public sealed class GraphState : Windows.Foundation.IClosable, IGraphStateClass, Windows.Foundation.IStringable
    {
        public extern GraphState();
        public extern GraphState(common.GraphState state);
        /// <summary>
        /// Gives a full line style: width, join with its miter limit, cap, and a dash pattern as a
        /// FloatArray of lengths, with dash_phase as the starting offset into that pattern.
        /// </summary>
        public extern GraphState(float line_width, common.LineJoinStyle line_join, float miter_limit, common.LineCapStyle line_cap, float dash_phase, common.fxcrt.FloatArray dashes);
        public extern void Close();
        extern string Windows.Foundation.IStringable.ToString();
    }

    [Guid(1770295117u, 20648, 22457, 103, 152, 97, 190, 116, 116, 185, 77)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(Barcode))]
    internal interface IBarcodeClass
    {
        bool IsEmpty();
    }

    [Guid(1828251409u, 58761, 20976, 69, 83, 3, 28, 194, 106, 15, 132)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(Barcode))]
    internal interface IBarcodeFactory
    {
        common.Barcode CreateBarcode(common.Barcode other);
    }

    [Guid(3326100092u, 40329, 22514, 109, 31, 202, 251, 214, 31, 22, 243)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(Bitmap))]
    internal interface IBitmapClass
    {
        Int32 GetBpp();
        Byte[] GetBuffer();
        Int32 GetHeight();
        Int32 GetPitch();
        Int32 GetWidth();
        bool IsEmpty();
    }

    [Guid(3855132858u, 2420, 20571, 102, 144, 61, 13, 59, 173, 217, 31)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(Bitmap))]
    internal interface IBitmapFactory
    {
        /// <summary>
        /// The two CreateBitmap overloads differ in parameter count, one against five, and their
        /// Overload names give each a distinct binary name.
        /// </summary>
        [Overload("CreateBitmap1")]
        common.Bitmap CreateBitmap(common.Bitmap other);
        /// <summary>
        /// Width, height and format describe the pixels, while pitch gives the byte distance
        /// between rows in buffer and matches GetPitch on the bitmap.
        /// </summary>
        [Overload("CreateBitmap2")]
        common.Bitmap CreateBitmap(Int32 width, Int32 height, common.DIBFormat format, Windows.Storage.Streams.IBuffer buffer, Int32 pitch);
    }

    /// <summary>
    /// Backs the Static attribute on Codec, so any signature change here must be mirrored in the
    /// class's extern statics.
    /// </summary>
    [Guid(1388077986u, 6543, 22456, 89, 1, 164, 121, 13, 227, 160, 71)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(Codec))]
    internal interface ICodecStatic
    {
        string Base64Decode(Windows.Storage.Streams.IBuffer encoded_data_buffer, UInt32 length);
        string Base64Encode(Windows.Storage.Streams.IBuffer data_buffer, UInt32 length);
        string FlateCompress(Windows.Storage.Streams.IBuffer data_buffer, UInt32 length);
        string FlateDecompress(Windows.Storage.Streams.IBuffer compressed_data_buffer, UInt32 length);
    }

    [Guid(364801980u, 2979, 20919, 91, 30, 118, 8, 111, 168, 216, 248)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(DateTime))]
    internal interface IDateTimeClass
    {
        bool IsValid();
        void Set(ushort year, ushort month, ushort day, ushort hour, ushort minute, ushort second, ushort milliseconds, short utc_hour_offset, ushort utc_minute_offset);
    }

    [Guid(1406019789u, 37958, 21177, 64, 202, 209, 248, 172, 205, 239, 166)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(DateTime))]
    internal interface IDateTimeFactory
    {
        [Overload("CreateDateTime1")]
        common.DateTime CreateDateTime(common.DateTime dt);
        [Overload("CreateDateTime2")]
        common.DateTime CreateDateTime(ushort year, ushort month, ushort day, ushort hour, ushort minute, ushort second, ushort milliseconds, short utc_hour_offset, ushort utc_minute_offset);
    }

    [Guid(3734622295u, 8483, 21163, 68, 172, 20, 160, 87, 183, 90, 109)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(DateTime))]
    internal interface IDateTimeStatic
    {
        common.DateTime GetLocalTime();
        common.DateTime GetUTCTime();
    }

    /// <summary>
    /// Installed through ILibraryStatic.SetDocEventCallback. OnDocWillOpen takes no document while
    /// the other events take one, and OnDocOpened and OnDocSaved also receive an ErrorCode.
    /// </summary>
    [Guid(1124917529u, 46155, 21769, 74, 97, 81, 115, 245, 70, 90, 6)]
    [Version(16777216u)]
    internal interface IDocEventCallback
    {
        void OnDocOpened(pdf.PdfDocument document, common.ErrorCode error_code);
        void OnDocSaved(pdf.PdfDocument document, common.ErrorCode error_code);
        void OnDocWillDestroy(pdf.PdfDocument document);
        void OnDocWillOpen();
        void OnDocWillSave(pdf.PdfDocument document);
        bool Release();
    }

    [Guid(29774210u, 58012, 22851, 124, 28, 83, 76, 140, 158, 165, 42)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(Font))]
    internal interface IFontClass
    {
        Int32 GetAscent();
        /// <summary>
        /// Although this interface has no other GetCharWidth, the Overload attribute fixes its
        /// binary name as GetCharWidth1.
        /// </summary>
        [Overload("GetCharWidth1")]
        float GetCharWidth(Int32 unicode);
        Int32 GetDescent();
        string GetFamilyName();
        string GetName();
        bool IsBold();
        bool IsEmpty();
        bool IsItalic();
    }

    [Guid(2233805910u, 19353, 22923, 84, 22, 120, 34, 104, 201, 22, 67)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(Font))]
    internal interface IFontFactory
    {
        [Overload("CreateFont1")]
        common.Font CreateFont(common.Font other, Int32 unused1, Int32 unused2, Int32 unused3, Int32 unused4);
        [Overload("CreateFont2")]
        common.Font CreateFont(common.StandardID font_id);
        [Overload("CreateFont3")]
        common.Font CreateFont(string font_file_path, Int32 face_index, common.Charset charset);
        [Overload("CreateFont4")]
        common.Font CreateFont(string name, Int32 styles, common.Charset charset, Int32 weight);
    }

    [Guid(2467770536u, 32359, 23400, 113, 216, 95, 172, 87, 177, 111, 40)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(GraphState))]
    internal interface IGraphStateFactory
    {
        [Overload("CreateGraphState1")]
        common.GraphState CreateGraphState(common.GraphState state);
        [Overload("CreateGraphState2")]
        common.GraphState CreateGraphState(float line_width, common.LineJoinStyle line_join, float miter_limit, common.LineCapStyle line_cap, float dash_phase, common.fxcrt.FloatArray dashes);
    }

    [Guid(3398807599u, 25784, 23066, 116, 229, 130, 227, 69, 149, 241, 54)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(Image))]
    internal interface IImageClass
    {
        Int32 GetFrameCount();
        Int32 GetHeight();
        Int32 GetWidth();
        Int32 GetXDPI();
        Int32 GetYDPI();
        bool IsEmpty();
        [Overload("SaveAs1")]
        bool SaveAs(common.fxcrt.IFileStreamCallback file, string file_extension);
        [Overload("SaveAs2")]
        bool SaveAs(string file_path);
        /// <summary>
        /// SaveAs1 and SaveAs3 both take two parameters, and the Windows Runtime requires one
        /// overload of equal arity to be marked DefaultOverload; here that is the StorageFile form.
        /// </summary>
        [DefaultOverload]
        [Overload("SaveAs3")]
        bool SaveAs(Windows.Storage.StorageFile file, string file_extension);
        void SetDPIs(Int32 x_dpi, Int32 y_dpi);
    }

    [Guid(211068618u, 42338, 22441, 70, 181, 216, 203, 118, 251, 156, 177)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(Image))]
    internal interface IImageFactory
    {
        /// <summary>
        /// Parameter counts of five, three, one, four and two keep the CreateImage overloads apart;
        /// the unused integers appear only in the signatures, and the buffer form takes an explicit
        /// length.
        /// </summary>
        [Overload("CreateImage2")]
        common.Image CreateImage(common.Image other, Int32 unused1, Int32 unused2, Int32 unused3, Int32 unused4);
        [Overload("CreateImage1")]
        common.Image CreateImage(common.fxcrt.IFileReaderCallback file_read, Int32 unused1, Int32 unused2);
        [Overload("CreateImage3")]
        common.Image CreateImage(string path);
        [Overload("CreateImage4")]
        common.Image CreateImage(Windows.Storage.StorageFile file, Int32 unused1, Int32 unused2, Int32 unused3);
        [Overload("CreateImage5")]
        common.Image CreateImage(Windows.Storage.Streams.IBuffer buffer, UInt32 length);
    }

    /// <summary>
    /// Holds the library's static entry points: Initialize takes sn and key and reports an
    /// ErrorCode, Reinitialize also returns one, and the setters and register calls each return
    /// bool.
    /// </summary>
    [Guid(308979048u, 24361, 21204, 75, 110, 173, 40, 210, 173, 246, 59)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(Library))]
    internal interface ILibraryStatic
    {
        bool EnableJavaScript(bool enable_javascript);
        string GetVersion();
        common.ErrorCode Initialize(string sn, string key);
        /// <summary>
        /// Security callbacks are registered under a filter string, and UnregisterSecurityCallback
        /// takes that same string; signature callbacks take a filter plus a sub_filter and have no
        /// unregister call here.
        /// </summary>
        bool RegisterSecurityCallback(string filter, pdf.security.ISecurityCallback callback);
        bool RegisterSignatureCallback(string filter, string sub_filter, pdf.signature.ISignatureCallback signature_callback);
        common.ErrorCode Reinitialize();
        void Release();
        bool SetActionCallback(pdf.actions.IActionCallback action_callback);
        bool SetAnnotIconProviderCallback(pdf.annots.IIconProviderCallback annot_icon_provider);
        bool SetCacheSize(Int32 size);
        bool SetDocEventCallback(IDocEventCallback callback);
        void SetLogFile(string log_file_path);
        bool SetNotifierCallback(INotifierCallback notifier);
        void SetRenderTextGamma(float gamma);
        bool UnregisterSecurityCallback(string filter);
    }

    /// <summary>
    /// Unlike IDocEventCallback, this interface is public, so code outside this assembly can
    /// implement it and pass it to SetNotifierCallback; OnOutOfMemory takes no arguments.
    /// </summary>
    [Guid(2917279450u, 12930, 20495, 84, 175, 254, 142, 0, 53, 68, 124)]
    [Version(16777216u)]
    public interface INotifierCallback
    {
        void OnOutOfMemory();
        bool Release();
    }

    [Guid(385814766u, 44762, 21399, 90, 152, 57, 129, 77, 14, 8, 124)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(Path))]
    internal interface IPathClass
    {
        void Clear();
        bool CloseFigure();
        Int32 GetPointCount();
        bool IsEmpty();
        bool RemovePoint(Int32 index);
    }

    [Guid(1480452209u, 64377, 22545, 95, 80, 142, 25, 116, 24, 63, 53)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(Path))]
    internal interface IPathFactory
    {
        common.Path CreatePath(common.Path other);
    }

    [Guid(1394692417u, 1385, 20777, 124, 190, 163, 103, 159, 41, 12, 226)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(Progressive))]
    internal interface IProgressiveClass
    {
        Int32 GetRateOfProgress();
    }

    [Guid(3905095008u, 60784, 21143, 93, 107, 74, 48, 11, 28, 229, 221)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(Progressive))]
    internal interface IProgressiveFactory
    {
        common.Progressive CreateProgressive(common.Progressive other);
    }

    /// <summary>
    /// A range is read back as segments: GetSegmentCount gives how many there are, and
    /// GetSegmentStart and GetSegmentEnd take the same segment_index to give one segment's bounds.
    /// </summary>
    [Guid(788257991u, 33520, 23257, 66, 204, 51, 93, 87, 209, 245, 71)]
    [Version(16777216u)]
    [ExclusiveTo(typeof(Range))]
    internal interface IRangeClass
    {
        void AddSingle(Int32 index);
        Int32 GetSegmentCount();
        Int32 GetSegmentEnd(Int32 segment_index);
        Int32 GetSegmentStart(Int32 segment_index);
        bool IsEmpty();
        void RemoveAll();
    }
}
