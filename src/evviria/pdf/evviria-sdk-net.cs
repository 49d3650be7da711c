/*
 * Declares the .NET-facing Windows Runtime surface of a PDF library: three public enums, factory
 * and class interfaces bound to single classes by ExclusiveTo, sealed runtime classes, and one
 * internal enum. Every class member is extern with no body, so all behaviour lives in the native
 * component that Windows Runtime activation reaches. Constructor signatures chain the objects
 * together: a PDFDoc comes from a path, buffer, StorageFile or reader callback, a PDFPage from a
 * PDFDoc plus a page dictionary, a TextPage from a PDFPage, and a TextSearch or PageTextLinks from
 * a TextPage. Every class except PDFPage implements IClosable, which .NET projects as IDisposable.
 */
#nullable enable
using System;

#pragma warning disable CA1063 // Implement IDisposable Correctly

namespace evviria.pdf
{
/// <summary>
/// Six consecutive values, 0 to 5, in three pairs: first/last child, previous/next sibling and
/// first/last sibling. The underlying type is int because a Windows Runtime enum that is not a
/// flags enum must be Int32.
/// </summary>
[global::Windows.Foundation.Metadata.Version(16777216u)]
public enum Position: int
{
e_PosFirstChild = 0,
e_PosLastChild = 1,
e_PosPrevSibling = 2,
e_PosNextSibling = 3,
e_PosFirstSibling = 4,
e_PosLastSibling = 5,
};

/// <summary>
/// Values run from 1 to 12, and no member has 0. So default(Size), or an uninitialised Size field,
/// is (Size)0: Enum.IsDefined returns false for it and ToString gives "0" rather than a name.
/// </summary>
[global::Windows.Foundation.Metadata.Version(16777216u)]
public enum Size: int
{
e_SizeLetter = 1,
e_SizeLegal = 2,
e_SizeA2 = 3,
e_SizeA3 = 4,
e_SizeA4 = 5,
e_SizeA5 = 6,
e_SizeA6 = 7,
e_SizeB2 = 8,
e_SizeB3 = 9,
e_SizeB4 = 10,
e_SizeB5 = 11,
e_SizeB6 = 12,
};

/// <summary>
/// The values 0, 1 and 2 look like bits, but the enum has no Flags attribute. e_StyleItalic |
/// e_StyleBold gives 3, which matches no member, so ToString prints "3" and Enum.IsDefined returns
/// false.
/// </summary>
[global::Windows.Foundation.Metadata.Version(16777216u)]
public enum Style: int
{
e_StyleNormal = 0,
e_StyleItalic = 1,
e_StyleBold = 2,
};

#region Interfaces
#pragma warning disable CA1416

/// <summary>
/// ExclusiveTo means only TextPage implements this interface. The Activatable attribute on TextPage
/// names it, so it is the route by which TextPage's parameterised constructors are activated. Its
/// two methods match TextPage's two constructors one for one.
/// </summary>
[global::Windows.Foundation.Metadata.ExclusiveTo(typeof(TextPage))]
[global::Windows.Foundation.Metadata.Guid(3854475780, 36034, 22512, 88, 110, 27, 236, 169, 134, 51, 213)]
[global::Windows.Foundation.Metadata.Version(16777216u)]
internal interface ITextPageFactory
{
/// <summary>
/// Overload gives each same-named method its own metadata name, CreateTextPage1 and
/// CreateTextPage2. Their parameter counts differ (2 against 1), so neither has to be marked
/// DefaultOverload.
/// </summary>
[global::Windows.Foundation.Metadata.Overload("CreateTextPage1")]
global::evviria.pdf.TextPage CreateTextPage([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFPage page, [global::System.Runtime.InteropServices.In] int flags);
[global::Windows.Foundation.Metadata.Overload("CreateTextPage2")]
global::evviria.pdf.TextPage CreateTextPage([global::System.Runtime.InteropServices.In] global::evviria.pdf.TextPage other);
}

/// <summary>
/// Its twelve members appear on TextSearch with the same signatures; the class adds only Close from
/// IClosable.
/// </summary>
[global::Windows.Foundation.Metadata.ExclusiveTo(typeof(TextSearch))]
[global::Windows.Foundation.Metadata.Guid(3677413943, 29234, 20490, 119, 54, 138, 247, 28, 123, 73, 144)]
[global::Windows.Foundation.Metadata.Version(16777216u)]
internal interface ITextSearchClass
{
/// <summary>
/// FindNext and FindPrev take no arguments and return bool.
/// </summary>
bool FindNext();
bool FindPrev();
/// <summary>
/// None of the Get methods takes an argument. Any match data they return therefore comes from the
/// TextSearch object's own state, not from anything passed in.
/// </summary>
int GetMatchEndCharIndex();
int GetMatchPageIndex();
string GetMatchSentence();
int GetMatchSentenceStartIndex();
int GetMatchStartCharIndex();
bool IsEmpty();
/// <summary>
/// Each setter returns bool. SetStartPage and SetEndPage take a page index as a plain int, and
/// SetSearchFlags takes its flags as an int rather than an enum, so the compiler does not limit
/// which values can be passed.
/// </summary>
bool SetEndPage([global::System.Runtime.InteropServices.In] int page_index);
bool SetPattern([global::System.Runtime.InteropServices.In] string key_words);
bool SetSearchFlags([global::System.Runtime.InteropServices.In] int search_flags);
bool SetStartPage([global::System.Runtime.InteropServices.In] int page_index);
}

/// <summary>
/// Each of its three methods matches one TextSearch constructor. Their parameter counts are 2, 1
/// and 4, so each overload is distinct by arity alone. The metadata names are numbered 2, 3 and 1
/// in declaration order, which is harmless because the names only need to be unique.
/// </summary>
[global::Windows.Foundation.Metadata.ExclusiveTo(typeof(TextSearch))]
[global::Windows.Foundation.Metadata.Guid(121608150, 63599, 23823, 64, 115, 28, 92, 189, 31, 190, 125)]
[global::Windows.Foundation.Metadata.Version(16777216u)]
internal interface ITextSearchFactory
{
[global::Windows.Foundation.Metadata.Overload("CreateTextSearch2")]
global::evviria.pdf.TextSearch CreateTextSearch([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.ISearchCancelCallback cancel);
[global::Windows.Foundation.Metadata.Overload("CreateTextSearch3")]
global::evviria.pdf.TextSearch CreateTextSearch([global::System.Runtime.InteropServices.In] global::evviria.pdf.TextPage text_page);
/// <summary>
/// The Annot parameter plus three ints named unused1 to unused3 give this overload four parameters,
/// a count no sibling overload shares.
/// </summary>
[global::Windows.Foundation.Metadata.Overload("CreateTextSearch1")]
global::evviria.pdf.TextSearch CreateTextSearch([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot, [global::System.Runtime.InteropServices.In] int unused1, [global::System.Runtime.InteropServices.In] int unused2, [global::System.Runtime.InteropServices.In] int unused3);
}

/// <summary>
/// Set takes the same five parameters, in the same order, as the five-value factory method, so a
/// WrapperData can be filled either when it is constructed or afterwards.
/// </summary>
[global::Windows.Foundation.Metadata.ExclusiveTo(typeof(WrapperData))]
[global::Windows.Foundation.Metadata.Guid(2170230311, 23224, 23915, 116, 229, 215, 13, 46, 4, 94, 193)]
[global::Windows.Foundation.Metadata.Version(16777216u)]
internal interface IWrapperDataClass
{
void Set([global::System.Runtime.InteropServices.In] int version, [global::System.Runtime.InteropServices.In] string type, [global::System.Runtime.InteropServices.In] string app_id, [global::System.Runtime.InteropServices.In] string uri, [global::System.Runtime.InteropServices.In] string description);
}

/// <summary>
/// Covers copying another WrapperData (one argument) and building from five values (five
/// arguments). Parameterless creation comes from the plain Activatable attribute on WrapperData,
/// not from this interface.
/// </summary>
[global::Windows.Foundation.Metadata.ExclusiveTo(typeof(WrapperData))]
[global::Windows.Foundation.Metadata.Guid(285838253, 59188, 20715, 78, 111, 205, 35, 95, 115, 210, 64)]
[global::Windows.Foundation.Metadata.Version(16777216u)]
internal interface IWrapperDataFactory
{
[global::Windows.Foundation.Metadata.Overload("CreateWrapperData1")]
global::evviria.pdf.WrapperData CreateWrapperData([global::System.Runtime.InteropServices.In] global::evviria.pdf.WrapperData wrapper_data);
[global::Windows.Foundation.Metadata.Overload("CreateWrapperData2")]
global::evviria.pdf.WrapperData CreateWrapperData([global::System.Runtime.InteropServices.In] int version, [global::System.Runtime.InteropServices.In] string type, [global::System.Runtime.InteropServices.In] string app_id, [global::System.Runtime.InteropServices.In] string uri, [global::System.Runtime.InteropServices.In] string description);
}
#pragma warning restore CA1416
#endregion // Interfaces

/// <summary>
/// Construction goes through the factory type named in Activatable. There is no plain Activatable
/// attribute, so no parameterless constructor exists. Agile marshaling lets one instance be called
/// from any thread without a proxy, and ThreadingModel.Both allows activation in either a
/// single-threaded or a multithreaded apartment.
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.IMediaPlayerFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class MediaPlayer : global::Windows.Foundation.IClosable, global::evviria.pdf.IMediaPlayerClass, global::Windows.Foundation.IStringable
{
    /// <summary>
    /// An explicit implementation, so this string form is reached through IStringable rather than
    /// as a public member of the class.
    /// </summary>
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    /// <summary>
    /// The only constructor takes a PDFDictionary from evviria.pdf.objects.
    /// </summary>
    public extern MediaPlayer([global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFDictionary media_player_dict);

    /// <summary>
    /// Close comes from IClosable, which .NET exposes as IDisposable.Dispose, so a using block over
    /// an instance ends by calling it.
    /// </summary>
    public extern void Close();
    public extern string GetSoftwareURI();
    public extern bool IsEmpty();
    public extern void SetSoftwareURI([global::System.Runtime.InteropServices.In] string uri);

#pragma warning restore CA1416
}
/// <summary>
/// Built only from a PDFDoc. HasKey and RemoveCustomerKey both identify an entry by a string key.
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.IMetadataFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class Metadata : global::Windows.Foundation.IClosable, global::evviria.pdf.IMetadataClass, global::Windows.Foundation.IStringable
{
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    public extern Metadata([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document);

    public extern void Close();
    public extern bool HasKey([global::System.Runtime.InteropServices.In] string key);
    public extern bool IsEmpty();
    public extern void RemoveCustomerKey([global::System.Runtime.InteropServices.In] string key);

#pragma warning restore CA1416
}
/// <summary>
/// It has two Activatable attributes: the one without a factory type supplies the parameterless
/// constructor, and the one naming IPDFDocFactory supplies the other five. The six constructors
/// take 0, 3, 5, 1, 4 and 2 parameters, so no two share an arity.
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(16777216u), global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.IPDFDocFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class PDFDoc : global::Windows.Foundation.IClosable, global::evviria.pdf.IPDFDocClass, global::Windows.Foundation.IStringable
{
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    public extern PDFDoc();

    /// <summary>
    /// Reads through an IFileReaderCallback from evviria.common.fxcrt, with an is_async flag and
    /// one int named unused, for three parameters in all.
    /// </summary>
    public extern PDFDoc([global::System.Runtime.InteropServices.In] global::evviria.common.fxcrt.IFileReaderCallback file_read, [global::System.Runtime.InteropServices.In] bool is_async, [global::System.Runtime.InteropServices.In] int unused);

    /// <summary>
    /// Takes another PDFDoc plus four ints named unused1 to unused4. That brings it to five
    /// parameters, which no other constructor has.
    /// </summary>
    public extern PDFDoc([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc other, [global::System.Runtime.InteropServices.In] int unused1, [global::System.Runtime.InteropServices.In] int unused2, [global::System.Runtime.InteropServices.In] int unused3, [global::System.Runtime.InteropServices.In] int unused4);

    public extern PDFDoc([global::System.Runtime.InteropServices.In] string path);

    /// <summary>
    /// Takes a Windows.Storage.StorageFile with is_async and two ints, for four parameters,
    /// distinct from the three-parameter callback overload.
    /// </summary>
    public extern PDFDoc([global::System.Runtime.InteropServices.In] global::Windows.Storage.StorageFile @file, [global::System.Runtime.InteropServices.In] bool is_async, [global::System.Runtime.InteropServices.In] int unused1, [global::System.Runtime.InteropServices.In] int unused2);

    /// <summary>
    /// Takes an IBuffer and, separately, a uint size.
    /// </summary>
    public extern PDFDoc([global::System.Runtime.InteropServices.In] global::Windows.Storage.Streams.IBuffer buffer, [global::System.Runtime.InteropServices.In] uint size);

    public extern void Close();
    public extern void ClearRenderCache();
    public extern void CreateDSS();
    public extern void DeleteIndirectObject([global::System.Runtime.InteropServices.In] int object_number);
    public extern bool DoJSOpenAction();
    public extern string GetDocURI();
    public extern string GetEndpoint();
    public extern int GetFileSize();
    public extern int GetFileVersion();
    public extern int GetFirstAvailPageIndex();
    public extern int GetFontCount();
    public extern string GetHeader();
    public extern int GetPageCount();
    public extern int GetReadingBookmarkCount();
    public extern int GetSignatureCount();
    /// <summary>
    /// ReadOnlyArray marks the byte array as passed in only. Under Windows Runtime array rules the
    /// callee may read it, but changes are not copied back to the caller's array.
    /// </summary>
    public extern string GetUserPassword([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray] byte[] owner_password);
    public extern int GetUserPermissions();
    /// <summary>
    /// The only long-returning getter here; GetFileSize returns int.
    /// </summary>
    public extern long GetWrapperOffset();
    public extern bool HasForm();
    public extern bool IsCDRM();
    public extern bool IsCPDF();
    public extern bool IsEmpty();
    public extern bool IsEncrypted();
    public extern bool IsLinearized();
    /// <summary>
    /// The byte[] and string overloads both take one parameter, so DefaultOverload marks the byte[]
    /// version. That is the overload chosen by languages that pick by parameter count alone.
    /// </summary>
    [global::Windows.Foundation.Metadata.DefaultOverload, global::Windows.Foundation.Metadata.Overload("IsOwnerPassword1")]
    public extern bool IsOwnerPassword([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray] byte[] password);
    [global::Windows.Foundation.Metadata.Overload("IsOwnerPassword2")]
    public extern bool IsOwnerPassword([global::System.Runtime.InteropServices.In] string password);
    public extern bool IsPortfolio();
    public extern bool IsTaggedPDF();
    /// <summary>
    /// Same arrangement as the IsOwnerPassword pair: one parameter each, with the byte[] overload
    /// as the default.
    /// </summary>
    [global::Windows.Foundation.Metadata.DefaultOverload, global::Windows.Foundation.Metadata.Overload("IsUserPassword1")]
    public extern bool IsUserPassword([global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray] byte[] password);
    [global::Windows.Foundation.Metadata.Overload("IsUserPassword2")]
    public extern bool IsUserPassword([global::System.Runtime.InteropServices.In] string password);
    public extern bool IsWrapper();
    public extern bool IsXFA();
    public extern bool RemoveOpenAction();
    [global::Windows.Foundation.Metadata.DefaultOverload, global::Windows.Foundation.Metadata.Overload("RemovePage2")]
    public extern bool RemovePage([global::System.Runtime.InteropServices.In] int index);
    public extern bool RemoveSecurity();
    /// <summary>
    /// save_flags is a plain int, so the compiler does not restrict which flag values reach SaveAs.
    /// </summary>
    public extern bool SaveAs([global::System.Runtime.InteropServices.In] string file_path, [global::System.Runtime.InteropServices.In] int save_flags);
    public extern void SetFileVersion([global::System.Runtime.InteropServices.In] int version);

#pragma warning restore CA1416
}
/// <summary>
/// Unlike the other classes, it lists IGraphicsObjects and IPDFPageClass instead of IClosable and
/// declares Dispose itself. Both of its constructors go through the factory named in Activatable.
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.IPDFPageFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class PDFPage : global::evviria.pdf.IGraphicsObjects, global::evviria.pdf.IPDFPageClass, global::Windows.Foundation.IStringable
{
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    /// <summary>
    /// Builds a PDFPage from a GraphicsObjects instance.
    /// </summary>
    public extern PDFPage([global::System.Runtime.InteropServices.In] global::evviria.pdf.GraphicsObjects other);

    /// <summary>
    /// Needs both the owning PDFDoc and the page's PDFDictionary.
    /// </summary>
    public extern PDFPage([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFDictionary page_dict);

    public extern bool IsEmpty();
    /// <summary>
    /// position is a long and has nothing to do with the Position enum declared above.
    /// </summary>
    public extern bool RemoveGraphicsObjectByPosition([global::System.Runtime.InteropServices.In] long position);
    public extern bool GenerateContent();
    public extern void ClearRenderCache();
    public extern void Dispose();
    /// <summary>
    /// Takes a bool and an int options value and reports the outcome as a bool.
    /// </summary>
    public extern bool Flatten([global::System.Runtime.InteropServices.In] bool for_display, [global::System.Runtime.InteropServices.In] int options);
    public extern int GetAnnotCount();
    public extern float GetHeight();
    public extern int GetIndex();
    public extern float GetUserUnitSize();
    public extern float GetWidth();
    public extern bool HasTransparency();
    public extern bool HasWatermark();
    public extern bool IsParsed();
    public extern bool RemoveAllWatermarks();
    /// <summary>
    /// Takes float width and height directly. It does not take the Size enum declared above.
    /// </summary>
    [global::Windows.Foundation.Metadata.Overload("SetSize2")]
    public extern void SetSize([global::System.Runtime.InteropServices.In] float width, [global::System.Runtime.InteropServices.In] float height);
    public extern void SetUserUnitSize([global::System.Runtime.InteropServices.In] float user_unit);

#pragma warning restore CA1416
}
/// <summary>
/// Its constructors take 0, 1 and 3 parameters: empty, a copy of another PageBasicInfo, or width
/// and height as floats plus a Rotation from evviria.common.
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(16777216u), global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.IPageBasicInfoFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class PageBasicInfo : global::Windows.Foundation.IClosable, global::evviria.pdf.IPageBasicInfoClass, global::Windows.Foundation.IStringable
{
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    public extern PageBasicInfo();

    public extern PageBasicInfo([global::System.Runtime.InteropServices.In] global::evviria.pdf.PageBasicInfo page_info);

    public extern PageBasicInfo([global::System.Runtime.InteropServices.In] float width, [global::System.Runtime.InteropServices.In] float height, [global::System.Runtime.InteropServices.In] global::evviria.common.Rotation rotation);

    public extern void Close();

#pragma warning restore CA1416
}
/// <summary>
/// Built from a PDFDoc. Every per-page member takes a page_index int, while RemoveAll takes no
/// argument.
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.IPageLabelsFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class PageLabels : global::Windows.Foundation.IClosable, global::evviria.pdf.IPageLabelsClass, global::Windows.Foundation.IStringable
{
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    public extern PageLabels([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document);

    public extern void Close();
    public extern string GetPageLabelPrefix([global::System.Runtime.InteropServices.In] int page_index);
    public extern int GetPageLabelStart([global::System.Runtime.InteropServices.In] int page_index);
    public extern string GetPageLabelTitle([global::System.Runtime.InteropServices.In] int page_index);
    public extern bool HasPageLabel([global::System.Runtime.InteropServices.In] int page_index);
    public extern bool IsEmpty();
    public extern void RemoveAll();
    public extern void RemovePageLabel([global::System.Runtime.InteropServices.In] int page_index);

#pragma warning restore CA1416
}
/// <summary>
/// Its constructor takes a TextPage, not a PDFPage, so a caller has to build a TextPage from the
/// page first.
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.IPageTextLinksFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class PageTextLinks : global::Windows.Foundation.IClosable, global::evviria.pdf.IPageTextLinksClass, global::Windows.Foundation.IStringable
{
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    public extern PageTextLinks([global::System.Runtime.InteropServices.In] global::evviria.pdf.TextPage page);

    public extern void Close();
    public extern int GetTextLinkCount();
    public extern bool IsEmpty();

#pragma warning restore CA1416
}
/// <summary>
/// version is a float here, whereas WrapperData takes an int version, and file_size is a 64-bit
/// long. The constructors take 0, 1 and 5 parameters.
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(16777216u), global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.IPayLoadDataFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class PayLoadData : global::Windows.Foundation.IClosable, global::evviria.pdf.IPayLoadDataClass, global::Windows.Foundation.IStringable
{
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    public extern PayLoadData();

    public extern PayLoadData([global::System.Runtime.InteropServices.In] global::evviria.pdf.PayLoadData payload_data);

    public extern PayLoadData([global::System.Runtime.InteropServices.In] float version, [global::System.Runtime.InteropServices.In] string crypto_filter, [global::System.Runtime.InteropServices.In] string file_name, [global::System.Runtime.InteropServices.In] long file_size, [global::System.Runtime.InteropServices.In] string description);

    public extern void Close();
    /// <summary>
    /// Takes the same five parameters, in the same order, as the five-value constructor.
    /// </summary>
    public extern void Set([global::System.Runtime.InteropServices.In] float version, [global::System.Runtime.InteropServices.In] string crypto_filter, [global::System.Runtime.InteropServices.In] string file_name, [global::System.Runtime.InteropServices.In] long file_size, [global::System.Runtime.InteropServices.In] string description);

#pragma warning restore CA1416
}
/// <summary>
/// The only constructor copies an existing ReadingBookmark; nothing declared here builds one from
/// separate values.
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.IReadingBookmarkFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class ReadingBookmark : global::Windows.Foundation.IClosable, global::evviria.pdf.IReadingBookmarkClass, global::Windows.Foundation.IStringable
{
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    public extern ReadingBookmark([global::System.Runtime.InteropServices.In] global::evviria.pdf.ReadingBookmark other);

    public extern void Close();
    public extern int GetPageIndex();
    public extern string GetTitle();
    public extern bool IsEmpty();
    public extern void SetPageIndex([global::System.Runtime.InteropServices.In] int index);
    public extern void SetTitle([global::System.Runtime.InteropServices.In] string title);

#pragma warning restore CA1416
}
/// <summary>
/// Built from a PDFPage. Its setters mix types: screen margins and zoom are ints, while screen
/// size, line space and top space are floats.
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.IReflowPageFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class ReflowPage : global::Windows.Foundation.IClosable, global::evviria.pdf.IReflowPageClass, global::Windows.Foundation.IStringable
{
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    public extern ReflowPage([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFPage page);

    public extern void Close();
    public extern float GetContentHeight();
    public extern float GetContentWidth();
    public extern bool IsEmpty();
    public extern bool IsParsed();
    public extern void SetLineSpace([global::System.Runtime.InteropServices.In] float line_space);
    public extern void SetParseFlags([global::System.Runtime.InteropServices.In] int flags);
    /// <summary>
    /// The four margins are given in left, top, right, bottom order.
    /// </summary>
    public extern void SetScreenMargin([global::System.Runtime.InteropServices.In] int left, [global::System.Runtime.InteropServices.In] int top, [global::System.Runtime.InteropServices.In] int right, [global::System.Runtime.InteropServices.In] int bottom);
    public extern void SetScreenSize([global::System.Runtime.InteropServices.In] float width, [global::System.Runtime.InteropServices.In] float height);
    public extern void SetTopSpace([global::System.Runtime.InteropServices.In] float top_space);
    public extern void SetZoom([global::System.Runtime.InteropServices.In] int zoom);

#pragma warning restore CA1416
}
/// <summary>
/// Built either from a PDFDoc plus a rendition PDFDictionary (two parameters) or as a copy of
/// another Rendition (one parameter).
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.IRenditionFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class Rendition : global::Windows.Foundation.IClosable, global::evviria.pdf.IRenditionClass, global::Windows.Foundation.IStringable
{
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    public extern Rendition([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc pdf_doc, [global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFDictionary rendition_dict);

    public extern Rendition([global::System.Runtime.InteropServices.In] global::evviria.pdf.Rendition other);

    public extern void Close();
    /// <summary>
    /// The background colour comes back as an int, while GetBackgroundOpacity returns a float.
    /// </summary>
    public extern int GetBackgroundColor();
    public extern float GetBackgroundOpacity();
    public extern int GetDuration();
    public extern int GetFloatingWindowHeight();
    public extern int GetFloatingWindowWidth();
    public extern string GetMediaBaseURL();
    public extern string GetMediaClipContentType();
    public extern string GetMediaClipName();
    public extern string GetRenditionName();
    public extern int GetRepeatCount();
    public extern int GetVolume();
    public extern bool HasFloatingWindowCloseButton();
    public extern bool HasFloatingWindowTitleBar();
    public extern bool HasMediaClip();
    public extern bool IsAutoPlay();
    public extern bool IsControlBarVisible();
    public extern bool IsEmpty();
    public extern void SetMediaClipContentType([global::System.Runtime.InteropServices.In] string content_type);
    public extern void SetMediaClipName([global::System.Runtime.InteropServices.In] string name);
    public extern void SetRenditionName([global::System.Runtime.InteropServices.In] string name);

#pragma warning restore CA1416
}
/// <summary>
/// Built from a PDFPage. Apart from Close and IsEmpty, its only operation is Reload, which takes no
/// argument.
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.ITabOrderMgrFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class TabOrderMgr : global::Windows.Foundation.IClosable, global::evviria.pdf.ITabOrderMgrClass, global::Windows.Foundation.IStringable
{
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    public extern TabOrderMgr([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFPage page);

    public extern void Close();
    public extern bool IsEmpty();
    public extern void Reload();

#pragma warning restore CA1416
}
/// <summary>
/// The only constructor copies another TextLink. Its start and end character indexes are ints.
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.ITextLinkFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class TextLink : global::Windows.Foundation.IClosable, global::evviria.pdf.ITextLinkClass, global::Windows.Foundation.IStringable
{
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    public extern TextLink([global::System.Runtime.InteropServices.In] global::evviria.pdf.TextLink other);

    public extern void Close();
    public extern int GetEndCharIndex();
    public extern int GetStartCharIndex();
    public extern string GetURI();
    public extern bool IsEmpty();

#pragma warning restore CA1416
}
/// <summary>
/// Built from a PDFPage plus an int flags value (two parameters), or as a copy of another TextPage
/// (one parameter).
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.ITextPageFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class TextPage : global::Windows.Foundation.IClosable, global::evviria.pdf.ITextPageClass, global::Windows.Foundation.IStringable
{
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    public extern TextPage([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFPage page, [global::System.Runtime.InteropServices.In] int flags);

    public extern TextPage([global::System.Runtime.InteropServices.In] global::evviria.pdf.TextPage other);

    public extern void Close();
    public extern int GetCharCount();
    /// <summary>
    /// GetChars and GetTextRectCount take the same start and count pair of ints.
    /// </summary>
    public extern string GetChars([global::System.Runtime.InteropServices.In] int start, [global::System.Runtime.InteropServices.In] int count);
    /// <summary>
    /// Takes x, y and a tolerance as floats and returns an int index.
    /// </summary>
    public extern int GetIndexAtPos([global::System.Runtime.InteropServices.In] float x, [global::System.Runtime.InteropServices.In] float y, [global::System.Runtime.InteropServices.In] float tolerance);
    public extern int GetTextRectCount([global::System.Runtime.InteropServices.In] int start, [global::System.Runtime.InteropServices.In] int count);
    public extern bool IsEmpty();

#pragma warning restore CA1416
}
/// <summary>
/// Its three constructors mirror ITextSearchFactory and take 2, 1 and 4 parameters.
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.ITextSearchFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class TextSearch : global::Windows.Foundation.IClosable, global::evviria.pdf.ITextSearchClass, global::Windows.Foundation.IStringable
{
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    /// <summary>
    /// This is the only overload that takes an ISearchCancelCallback, and it is passed together
    /// with the PDFDoc.
    /// </summary>
    public extern TextSearch([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.ISearchCancelCallback cancel);

    public extern TextSearch([global::System.Runtime.InteropServices.In] global::evviria.pdf.TextPage text_page);

    public extern TextSearch([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot, [global::System.Runtime.InteropServices.In] int unused1, [global::System.Runtime.InteropServices.In] int unused2, [global::System.Runtime.InteropServices.In] int unused3);

    public extern void Close();
    public extern bool FindNext();
    public extern bool FindPrev();
    public extern int GetMatchEndCharIndex();
    public extern int GetMatchPageIndex();
    public extern string GetMatchSentence();
    public extern int GetMatchSentenceStartIndex();
    public extern int GetMatchStartCharIndex();
    public extern bool IsEmpty();
    public extern bool SetEndPage([global::System.Runtime.InteropServices.In] int page_index);
    public extern bool SetPattern([global::System.Runtime.InteropServices.In] string key_words);
    public extern bool SetSearchFlags([global::System.Runtime.InteropServices.In] int search_flags);
    public extern bool SetStartPage([global::System.Runtime.InteropServices.In] int page_index);

#pragma warning restore CA1416
}
/// <summary>
/// Like PDFDoc, it carries a plain Activatable attribute for the parameterless constructor and a
/// second one naming the factory for the copy and five-value constructors.
/// </summary>
[global::Windows.Foundation.Metadata.Activatable(16777216u), global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.IWrapperDataFactory), 16777216u), global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile), global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both), global::Windows.Foundation.Metadata.Version(16777216u)]
public sealed class WrapperData : global::Windows.Foundation.IClosable, global::evviria.pdf.IWrapperDataClass, global::Windows.Foundation.IStringable
{
    extern string global::Windows.Foundation.IStringable.ToString();
#pragma warning disable CA1416
    public extern WrapperData();

    public extern WrapperData([global::System.Runtime.InteropServices.In] global::evviria.pdf.WrapperData wrapper_data);

    public extern WrapperData([global::System.Runtime.InteropServices.In] int version, [global::System.Runtime.InteropServices.In] string type, [global::System.Runtime.InteropServices.In] string app_id, [global::System.Runtime.InteropServices.In] string uri, [global::System.Runtime.InteropServices.In] string description);

    public extern void Close();
    public extern void Set([global::System.Runtime.InteropServices.In] int version, [global::System.Runtime.InteropServices.In] string type, [global::System.Runtime.InteropServices.In] string app_id, [global::System.Runtime.InteropServices.In] string uri, [global::System.Runtime.InteropServices.In] string description);

#pragma warning restore CA1416
}
}

namespace evviria.pdf.actions
{
/// <summary>
/// Unlike the three enums in evviria.pdf, this one is internal. It has five consecutive values from
/// 0 to 4.
/// </summary>
[global::Windows.Foundation.Metadata.Version(16777216u)]
internal enum AppInfoType2: int
{
e_AppInfoTypeFormsVersion = 0,
e_AppInfoTypeViewerType = 1,
e_AppInfoTypeViewerVariation = 2,
e_AppInfoTypeViewerVersion = 3,
e_AppInfoTypeAppVersion = 4,
};
}

#pragma warning restore CA1063 // Implement IDisposable Correctly
