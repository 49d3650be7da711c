/*
 * Declares the Windows Runtime surface of a PDF, FDF and full-text-search library as metadata
 * only. Every class member is extern, so these declarations fix only names, parameter order, types
 * and ABI identities, not behaviour. Runtime classes pair with ExclusiveTo interfaces that carry
 * their instance methods, and with factory interfaces that back their argument-taking
 * constructors. Classes that also have a plain ActivatableAttribute can be created with no
 * arguments. Every class implements IClosable and IStringable, so each exposes Close and an
 * interface-only ToString. Types declared here feed one another, such as RectI into RectF and
 * PDFDoc into Attachments, Bookmark and DocViewerPrefs.
 */
namespace evviria.common.fxcrt
{
    /// <summary>
    /// Standard marshaling means a reference used from another apartment is reached through a
    /// proxy, and ThreadingModel.Both lets the class be activated in a single-threaded or a
    /// multithreaded apartment. The plain ActivatableAttribute allows parameterless creation, the
    /// typed one routes the argument-taking constructors through IRectFFactory, and StaticAttribute
    /// places the static GetBBox on IRectFStatic, so it is called on the class rather than an
    /// instance. The version value 16777216 is shared by every type in this file.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Standard)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(evviria.common.fxcrt.IRectFFactory), 16777216)]
    [global::Windows.Foundation.Metadata.StaticAttribute(typeof(evviria.common.fxcrt.IRectFStatic), 16777216)]
    public sealed class RectF : global::Windows.Foundation.IClosable, evviria.common.fxcrt.IRectFClass, global::Windows.Foundation.IStringable
    {
        // Methods
        public extern RectF();
        /// <summary>
        /// Converts an integer RectI into this float form. The edge order differs between the two
        /// types: RectI's four-int constructor takes left, top, right, bottom, while the four-float
        /// constructor below takes left, bottom, right, top.
        /// </summary>
        public extern RectF([global::System.Runtime.InteropServices.InAttribute] evviria.common.fxcrt.RectI rect);
        /// <summary>
        /// Edges come in left, bottom, right, top order. RectF(0, 0, 100, 50) passes bottom 0 and
        /// top 50, while copying the RectI order would pass bottom 50 and top 0 instead. The three
        /// constructors take 0, 1 and 4 arguments, so each has its own arity.
        /// </summary>
        public extern RectF([global::System.Runtime.InteropServices.InAttribute] float left1, [global::System.Runtime.InteropServices.InAttribute] float bottom1, [global::System.Runtime.InteropServices.InAttribute] float right1, [global::System.Runtime.InteropServices.InAttribute] float top1);

        // Static methods
        public static extern evviria.common.fxcrt.RectF GetBBox([global::System.Runtime.InteropServices.InAttribute] evviria.common.fxcrt.PointF pPoints, [global::System.Runtime.InteropServices.InAttribute] int nPoints);

        // Instance methods
        public extern void Close();
        /// <summary>
        /// OverloadAttribute gives this method the ABI name Contains2, which is the name the
        /// metadata records; C# callers still write Contains(x, y).
        /// </summary>
        [global::Windows.Foundation.Metadata.OverloadAttribute("Contains2")]
        public extern bool Contains([global::System.Runtime.InteropServices.InAttribute] float x, [global::System.Runtime.InteropServices.InAttribute] float y);
        /// <summary>
        /// The two Deflate overloads take two and four floats and are published as Deflate2 and
        /// Deflate3, so they stay distinct at the ABI even though C# sees one name.
        /// </summary>
        [global::Windows.Foundation.Metadata.OverloadAttribute("Deflate2")]
        public extern void Deflate([global::System.Runtime.InteropServices.InAttribute] float x, [global::System.Runtime.InteropServices.InAttribute] float y);
        /// <summary>
        /// The four-float form uses the same left, bottom, right, top order as the four-float
        /// constructor, not RectI's order.
        /// </summary>
        [global::Windows.Foundation.Metadata.OverloadAttribute("Deflate3")]
        public extern void Deflate([global::System.Runtime.InteropServices.InAttribute] float left, [global::System.Runtime.InteropServices.InAttribute] float bottom, [global::System.Runtime.InteropServices.InAttribute] float right, [global::System.Runtime.InteropServices.InAttribute] float top);
        public extern float Height();
        /// <summary>
        /// Inflate mirrors Deflate: a two-float form published as Inflate2 and a four-float form,
        /// Inflate3, in left, bottom, right, top order.
        /// </summary>
        [global::Windows.Foundation.Metadata.OverloadAttribute("Inflate2")]
        public extern void Inflate([global::System.Runtime.InteropServices.InAttribute] float x, [global::System.Runtime.InteropServices.InAttribute] float y);
        [global::Windows.Foundation.Metadata.OverloadAttribute("Inflate3")]
        public extern void Inflate([global::System.Runtime.InteropServices.InAttribute] float left, [global::System.Runtime.InteropServices.InAttribute] float bottom, [global::System.Runtime.InteropServices.InAttribute] float right, [global::System.Runtime.InteropServices.InAttribute] float top);
        /// <summary>
        /// InitRect and UpdateRect each take a single point (x, y) rather than four edges, and both
        /// return nothing. Any effect they have is seen only through this instance's own state.
        /// </summary>
        public extern void InitRect([global::System.Runtime.InteropServices.InAttribute] float x, [global::System.Runtime.InteropServices.InAttribute] float y);
        public extern bool IsEmpty();
        public extern void Normalize();
        public extern void Reset();
        /// <summary>
        /// Translate takes two float offsets named e and f. Its RectI counterpart is Offset, which
        /// takes int dx and dy.
        /// </summary>
        public extern void Translate([global::System.Runtime.InteropServices.InAttribute] float e, [global::System.Runtime.InteropServices.InAttribute] float f);
        public extern void UpdateRect([global::System.Runtime.InteropServices.InAttribute] float x, [global::System.Runtime.InteropServices.InAttribute] float y);
        public extern float Width();

        // Explicit interface implementation(s)
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    /// <summary>
    /// Parameterless activation comes from the plain ActivatableAttribute. The one-argument
    /// constructor, which takes another RectFArray, is served by IRectFArrayFactory.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Standard)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(evviria.common.fxcrt.IRectFArrayFactory), 16777216)]
    public sealed class RectFArray : global::Windows.Foundation.IClosable, evviria.common.fxcrt.IRectFArrayClass, global::Windows.Foundation.IStringable
    {
        // Methods
        public extern RectFArray();
        /// <summary>
        /// Takes an existing RectFArray as its only argument.
        /// </summary>
        public extern RectFArray([global::System.Runtime.InteropServices.InAttribute] evviria.common.fxcrt.RectFArray other);

        // Instance methods
        public extern void Close();
        /// <summary>
        /// GetSize and GetUpperBound are separate int queries; callers read each one directly
        /// rather than deriving one from the other.
        /// </summary>
        public extern int GetSize();
        public extern int GetUpperBound();
        public extern void RemoveAll();
        /// <summary>
        /// RemoveAt takes a start index and a count, and SetSize takes a new size and a grow-by
        /// amount. Both report their outcome only as a bool, which callers should test before
        /// relying on the array's contents.
        /// </summary>
        public extern bool RemoveAt([global::System.Runtime.InteropServices.InAttribute] int nIndex, [global::System.Runtime.InteropServices.InAttribute] int nCount);
        public extern bool SetSize([global::System.Runtime.InteropServices.InAttribute] int nNewSize, [global::System.Runtime.InteropServices.InAttribute] int nGrowBy);

        // Explicit interface implementation(s)
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    /// <summary>
    /// Uses the same activation pattern as RectF: a parameterless constructor, plus IRectIFactory
    /// for the four-int constructor.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Standard)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(evviria.common.fxcrt.IRectIFactory), 16777216)]
    public sealed class RectI : global::Windows.Foundation.IClosable, evviria.common.fxcrt.IRectIClass, global::Windows.Foundation.IStringable
    {
        // Methods
        public extern RectI();
        /// <summary>
        /// Integer edges arrive in left, top, right, bottom order. RectF's four-float constructor
        /// puts bottom second and top fourth instead.
        /// </summary>
        public extern RectI([global::System.Runtime.InteropServices.InAttribute] int left1, [global::System.Runtime.InteropServices.InAttribute] int top1, [global::System.Runtime.InteropServices.InAttribute] int right1, [global::System.Runtime.InteropServices.InAttribute] int bottom1);

        // Instance methods
        public extern void Close();
        /// <summary>
        /// Published as Contains2, like RectF.Contains, but the coordinates are ints.
        /// </summary>
        [global::Windows.Foundation.Metadata.OverloadAttribute("Contains2")]
        public extern bool Contains([global::System.Runtime.InteropServices.InAttribute] int x, [global::System.Runtime.InteropServices.InAttribute] int y);
        public extern int Height();
        /// <summary>
        /// Intersect takes four ints in the same left, top, right, bottom order as the constructor
        /// and returns void, so its result can only be seen afterwards through this instance.
        /// </summary>
        [global::Windows.Foundation.Metadata.OverloadAttribute("Intersect2")]
        public extern void Intersect([global::System.Runtime.InteropServices.InAttribute] int left1, [global::System.Runtime.InteropServices.InAttribute] int top1, [global::System.Runtime.InteropServices.InAttribute] int right1, [global::System.Runtime.InteropServices.InAttribute] int bottom1);
        public extern bool IsEmpty();
        public extern void Normalize();
        /// <summary>
        /// Offset shifts the rectangle by integer amounts. The float type uses Translate for this.
        /// </summary>
        public extern void Offset([global::System.Runtime.InteropServices.InAttribute] int dx, [global::System.Runtime.InteropServices.InAttribute] int dy);
        /// <summary>
        /// Valid and IsEmpty are separate bool checks. One cannot be assumed to be the negation of
        /// the other from these signatures.
        /// </summary>
        public extern bool Valid();
        public extern int Width();

        // Explicit interface implementation(s)
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
namespace evviria.fdf
{
    /// <summary>
    /// Only the factory ActivatableAttribute is present, so FDFDoc has no parameterless
    /// constructor. Each of its five constructors maps to one CreateFDFDoc overload in
    /// IFDFDocFactory.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Standard)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(evviria.fdf.IFDFDocFactory), 16777216)]
    public sealed class FDFDoc : global::Windows.Foundation.IClosable, evviria.fdf.IFDFDocClass, global::Windows.Foundation.IStringable
    {
        // Methods
        public extern FDFDoc([global::System.Runtime.InteropServices.InAttribute] evviria.common.fxcrt.IFileReaderCallback file_read);
        /// <summary>
        /// Takes a Type plus five ints named unused. With those, the constructors take 1, 6, 2, 5
        /// and 3 arguments, so projections that pick an overload by argument count alone, such as
        /// JavaScript's, can tell every one apart.
        /// </summary>
        public extern FDFDoc([global::System.Runtime.InteropServices.InAttribute] evviria.fdf.Type type, [global::System.Runtime.InteropServices.InAttribute] int unused1, [global::System.Runtime.InteropServices.InAttribute] int unused2, [global::System.Runtime.InteropServices.InAttribute] int unused3, [global::System.Runtime.InteropServices.InAttribute] int unused4, [global::System.Runtime.InteropServices.InAttribute] int unused5);
        /// <summary>
        /// Takes a path string and one extra int, giving this form a count of 2.
        /// </summary>
        public extern FDFDoc([global::System.Runtime.InteropServices.InAttribute] string path, [global::System.Runtime.InteropServices.InAttribute] int unused);
        /// <summary>
        /// Takes a StorageFile and four extra ints, giving this form a count of 5.
        /// </summary>
        public extern FDFDoc([global::System.Runtime.InteropServices.InAttribute] global::Windows.Storage.StorageFile file, [global::System.Runtime.InteropServices.InAttribute] int unused1, [global::System.Runtime.InteropServices.InAttribute] int unused2, [global::System.Runtime.InteropServices.InAttribute] int unused3, [global::System.Runtime.InteropServices.InAttribute] int unused4);
        /// <summary>
        /// The byte count is passed as a uint next to the IBuffer, so negative lengths cannot be
        /// expressed. With one extra int, this form has 3 arguments.
        /// </summary>
        public extern FDFDoc([global::System.Runtime.InteropServices.InAttribute] global::Windows.Storage.Streams.IBuffer buffer, [global::System.Runtime.InteropServices.InAttribute] uint length, [global::System.Runtime.InteropServices.InAttribute] int unused);

        // Instance methods
        public extern void Close();
        /// <summary>
        /// Pairs with SetPDFPath: the getter returns a string, while the setter reports its outcome
        /// as a bool.
        /// </summary>
        public extern string GetPDFPath();
        public extern bool IsEmpty();
        /// <summary>
        /// The three SaveAs overloads each take a single argument, so arity cannot separate them,
        /// and their ABI names are SaveAs1 to SaveAs3. Each returns a bool outcome.
        /// </summary>
        [global::Windows.Foundation.Metadata.OverloadAttribute("SaveAs1")]
        public extern bool SaveAs([global::System.Runtime.InteropServices.InAttribute] evviria.common.fxcrt.IFileWriterCallback file);
        /// <summary>
        /// DefaultOverloadAttribute marks this string-path form as the one that count-based
        /// projections choose when SaveAs is called with one argument.
        /// </summary>
        [global::Windows.Foundation.Metadata.DefaultOverloadAttribute]
        [global::Windows.Foundation.Metadata.OverloadAttribute("SaveAs2")]
        public extern bool SaveAs([global::System.Runtime.InteropServices.InAttribute] string file_path);
        /// <summary>
        /// Takes a StorageFile and is published as SaveAs3. It is not the default among the
        /// one-argument forms.
        /// </summary>
        [global::Windows.Foundation.Metadata.OverloadAttribute("SaveAs3")]
        public extern bool SaveAs([global::System.Runtime.InteropServices.InAttribute] global::Windows.Storage.StorageFile file);
        public extern bool SetPDFPath([global::System.Runtime.InteropServices.InAttribute] string pdf_path);

        // Explicit interface implementation(s)
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    /// <summary>
    /// ExclusiveToAttribute limits this interface to FDFDoc, and GuidAttribute fixes its interface
    /// identifier. Its members, including the Overload and DefaultOverload names, match FDFDoc's
    /// instance methods one for one and must stay in step with the class.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(evviria.fdf.FDFDoc))]
    [global::Windows.Foundation.Metadata.GuidAttribute(2380689737u /* 0x8de67149 */, 48344 /* 0xbcd8 */, 21302 /* 0x5336 */, 69, 7, 63, 106, 6, 30, 97, 15)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    interface IFDFDocClass
    {
        // Instance methods
        string GetPDFPath();
        bool IsEmpty();
        [global::Windows.Foundation.Metadata.OverloadAttribute("SaveAs1")]
        bool SaveAs([global::System.Runtime.InteropServices.InAttribute] evviria.common.fxcrt.IFileWriterCallback file);
        [global::Windows.Foundation.Metadata.DefaultOverloadAttribute]
        [global::Windows.Foundation.Metadata.OverloadAttribute("SaveAs2")]
        bool SaveAs([global::System.Runtime.InteropServices.InAttribute] string file_path);
        [global::Windows.Foundation.Metadata.OverloadAttribute("SaveAs3")]
        bool SaveAs([global::System.Runtime.InteropServices.InAttribute] global::Windows.Storage.StorageFile file);
        bool SetPDFPath([global::System.Runtime.InteropServices.InAttribute] string pdf_path);
    }

    /// <summary>
    /// Backs FDFDoc's constructors. Each CreateFDFDocN returns a new FDFDoc and takes the same
    /// parameters as one constructor, numbered in the order the constructors appear.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(evviria.fdf.FDFDoc))]
    [global::Windows.Foundation.Metadata.GuidAttribute(3504898953u /* 0xd0e88389 */, 57373 /* 0xe01d */, 21283 /* 0x5323 */, 111, 123, 102, 224, 236, 69, 100, 194)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    interface IFDFDocFactory
    {
    /// <summary>
    /// Creates from a caller-supplied reader callback, the one-argument form.
    /// </summary>
    [global::Windows.Foundation.Metadata.OverloadAttribute("CreateFDFDoc1")]
    evviria.fdf.FDFDoc CreateFDFDoc([global::System.Runtime.InteropServices.InAttribute] evviria.common.fxcrt.IFileReaderCallback file_read);
    /// <summary>
    /// Creates from a Type plus five ints, the six-argument form.
    /// </summary>
    [global::Windows.Foundation.Metadata.OverloadAttribute("CreateFDFDoc2")]
    evviria.fdf.FDFDoc CreateFDFDoc([global::System.Runtime.InteropServices.InAttribute] evviria.fdf.Type type, [global::System.Runtime.InteropServices.InAttribute] int unused1, [global::System.Runtime.InteropServices.InAttribute] int unused2, [global::System.Runtime.InteropServices.InAttribute] int unused3, [global::System.Runtime.InteropServices.InAttribute] int unused4, [global::System.Runtime.InteropServices.InAttribute] int unused5);
    /// <summary>
    /// Creates from a path plus one int, the two-argument form.
    /// </summary>
    [global::Windows.Foundation.Metadata.OverloadAttribute("CreateFDFDoc3")]
    evviria.fdf.FDFDoc CreateFDFDoc([global::System.Runtime.InteropServices.InAttribute] string path, [global::System.Runtime.InteropServices.InAttribute] int unused);
    /// <summary>
    /// Creates from a StorageFile plus four ints, the five-argument form.
    /// </summary>
    [global::Windows.Foundation.Metadata.OverloadAttribute("CreateFDFDoc4")]
    evviria.fdf.FDFDoc CreateFDFDoc([global::System.Runtime.InteropServices.InAttribute] global::Windows.Storage.StorageFile file, [global::System.Runtime.InteropServices.InAttribute] int unused1, [global::System.Runtime.InteropServices.InAttribute] int unused2, [global::System.Runtime.InteropServices.InAttribute] int unused3, [global::System.Runtime.InteropServices.InAttribute] int unused4);
    /// <summary>
    /// Creates from a buffer, a uint length and one int, the three-argument form.
    /// </summary>
    [global::Windows.Foundation.Metadata.OverloadAttribute("CreateFDFDoc5")]
    evviria.fdf.FDFDoc CreateFDFDoc([global::System.Runtime.InteropServices.InAttribute] global::Windows.Storage.Streams.IBuffer buffer, [global::System.Runtime.InteropServices.InAttribute] uint length, [global::System.Runtime.InteropServices.InAttribute] int unused);
}

    /// <summary>
    /// With implicit values, e_FDF is 0 and e_XFDF is 1, the same numbers FdfDataFormat assigns
    /// explicitly. This public enum is the one FDFDoc's constructor accepts.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    public enum Type
    {
        e_FDF,
        e_XFDF,
    }

    /// <summary>
    /// Having no access modifier makes this enum internal to the assembly. Its names and numbers
    /// match the public Type, so (Type)FdfDataFormat.e_XFDF yields Type.e_XFDF.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum FdfDataFormat
    {
        e_FDF = 0,
        e_XFDF = 1
    }
}
namespace evviria.fts
{
    /// <summary>
    /// Activation goes only through the factory, so a directory string is always required. Apart
    /// from Close and ToString, IsEmpty is its only instance method.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Standard)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(evviria.fts.IDocumentsSourceFactory), 16777216)]
    public sealed class DocumentsSource : global::Windows.Foundation.IClosable, evviria.fts.IDocumentsSourceClass, global::Windows.Foundation.IStringable
    {
        // Methods
        public extern DocumentsSource([global::System.Runtime.InteropServices.InAttribute] string directory);

        // Instance methods
        public extern void Close();
        /// <summary>
        /// This is the only query DocumentsSource exposes.
        /// </summary>
        public extern bool IsEmpty();

        // Explicit interface implementation(s)
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    /// <summary>
    /// Has both parameterless activation and a factory whose single constructor copies another
    /// FullTextSearch.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Standard)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(evviria.fts.IFullTextSearchFactory), 16777216)]
    public sealed class FullTextSearch : global::Windows.Foundation.IClosable, evviria.fts.IFullTextSearchClass, global::Windows.Foundation.IStringable
    {
        // Methods
        public extern FullTextSearch();
        /// <summary>
        /// Takes an existing FullTextSearch as its source.
        /// </summary>
        public extern FullTextSearch([global::System.Runtime.InteropServices.InAttribute] evviria.fts.FullTextSearch other);

        // Instance methods
        public extern void Close();
        public extern bool IsEmpty();
        /// <summary>
        /// SetDataBasePath returns nothing, while UpdateIndexWithFilePath returns a bool, so only
        /// the latter reports an outcome back to the caller.
        /// </summary>
        public extern void SetDataBasePath([global::System.Runtime.InteropServices.InAttribute] string path_of_data_base);
        /// <summary>
        /// Takes one file path per call; the caller should check the bool result.
        /// </summary>
        public extern bool UpdateIndexWithFilePath([global::System.Runtime.InteropServices.InAttribute] string file_path);

        // Explicit interface implementation(s)
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    /// <summary>
    /// Exclusive to DocumentsSource, and carries only IsEmpty.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(evviria.fts.DocumentsSource))]
    [global::Windows.Foundation.Metadata.GuidAttribute(4022964571u /* 0xefc9915b */, 23070 /* 0x5a1e */, 23526 /* 0x5be6 */, 119, 28, 250, 249, 19, 26, 195, 214)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    interface IDocumentsSourceClass
    {
        // Instance methods
        bool IsEmpty();
    }

    /// <summary>
    /// Backs the DocumentsSource constructor that takes a directory.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(evviria.fts.DocumentsSource))]
    [global::Windows.Foundation.Metadata.GuidAttribute(2552715745u /* 0x982759e1 */, 52064 /* 0xcb60 */, 22244 /* 0x56e4 */, 106, 240, 52, 249, 241, 124, 63, 116)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    interface IDocumentsSourceFactory
    {
        /// <summary>
        /// This is the only way to create a DocumentsSource.
        /// </summary>
        evviria.fts.DocumentsSource CreateDocumentsSource([global::System.Runtime.InteropServices.InAttribute] string directory);
    }

    /// <summary>
    /// Exclusive to FullTextSearch. Its three members match the class's instance methods.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(evviria.fts.FullTextSearch))]
    [global::Windows.Foundation.Metadata.GuidAttribute(3852955544u /* 0xe5a76f98 */, 48270 /* 0xbc8e */, 23946 /* 0x5d8a */, 75, 99, 126, 135, 31, 128, 135, 4)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    interface IFullTextSearchClass
    {
        // Instance methods
        bool IsEmpty();
        void SetDataBasePath([global::System.Runtime.InteropServices.InAttribute] string path_of_data_base);
        bool UpdateIndexWithFilePath([global::System.Runtime.InteropServices.InAttribute] string file_path);
    }

    /// <summary>
    /// Declares only the copy form. Parameterless creation of FullTextSearch comes from its plain
    /// ActivatableAttribute, not from this factory.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(evviria.fts.FullTextSearch))]
    [global::Windows.Foundation.Metadata.GuidAttribute(2647849100u /* 0x9dd2f88c */, 64284 /* 0xfb1c */, 22134 /* 0x5676 */, 90, 236, 132, 25, 71, 223, 173, 92)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    interface IFullTextSearchFactory
    {
        evviria.fts.FullTextSearch CreateFullTextSearch([global::System.Runtime.InteropServices.InAttribute] evviria.fts.FullTextSearch other);
    }

    /// <summary>
    /// Public, with a GuidAttribute but no ExclusiveToAttribute, so classes outside this library
    /// can implement it.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.GuidAttribute(1218785536u /* 0x48a53100 */, 6135 /* 0x17f7 */, 22982 /* 0x59c6 */, 99, 65, 252, 23, 140, 118, 224, 127)]
    public interface ISearchCallback
    {
        /// <summary>
        /// Release returns a bool.
        /// </summary>
        bool Release();
        /// <summary>
        /// Each call describes one match: the file path, the page index, the matched text and its
        /// start and end text indexes. The int return goes back to whoever invokes the callback.
        /// </summary>
        int RetrieveSearchResult([global::System.Runtime.InteropServices.InAttribute] string file_path, [global::System.Runtime.InteropServices.InAttribute] int page_index, [global::System.Runtime.InteropServices.InAttribute] string match_result, [global::System.Runtime.InteropServices.InAttribute] int match_start_text_index, [global::System.Runtime.InteropServices.InAttribute] int match_end_text_index);
    }

    /// <summary>
    /// An internal enum: e_RankNone is 0, e_RankHitCountASC is 1 and e_RankHitCountDESC is 2.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum SearchRanking
    {
        e_RankNone = 0,
        e_RankHitCountASC = 1,
        e_RankHitCountDESC = 2
    }
}
namespace evviria.pdf
{
    /// <summary>
    /// Activation goes only through IAttachmentsFactory, so an Attachments always starts from
    /// another Attachments or from a document and name tree.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Standard)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(evviria.pdf.IAttachmentsFactory), 16777216)]
    public sealed class Attachments : global::Windows.Foundation.IClosable, evviria.pdf.IAttachmentsClass, global::Windows.Foundation.IStringable
    {
        // Methods
        public extern Attachments([global::System.Runtime.InteropServices.InAttribute] evviria.pdf.Attachments other);
        /// <summary>
        /// Binds to a PDFDoc and a PDFNameTree. The other constructor copies an existing
        /// Attachments.
        /// </summary>
        public extern Attachments([global::System.Runtime.InteropServices.InAttribute] evviria.pdf.PDFDoc doc, [global::System.Runtime.InteropServices.InAttribute] evviria.pdf.objects.PDFNameTree nametree);

        // Instance methods
        public extern void Close();
        /// <summary>
        /// Entries are addressed by string key: AddFromFilePath, ExtractEmbeddedFileTo and
        /// RemoveEmbeddedFile each take one. GetCount and GetKey(index) let a caller list the keys
        /// that feed those calls.
        /// </summary>
        public extern bool AddFromFilePath([global::System.Runtime.InteropServices.InAttribute] string key, [global::System.Runtime.InteropServices.InAttribute] string file_path);
        /// <summary>
        /// Writes to dst_file_path and reports the outcome as a bool.
        /// </summary>
        public extern bool ExtractEmbeddedFileTo([global::System.Runtime.InteropServices.InAttribute] string key, [global::System.Runtime.InteropServices.InAttribute] string dst_file_path);
        public extern int GetCount();
        public extern string GetKey([global::System.Runtime.InteropServices.InAttribute] int index);
        public extern bool IsEmpty();
        /// <summary>
        /// Clears every entry in one call, unlike RemoveEmbeddedFile, which takes a single key.
        /// Both return a bool.
        /// </summary>
        public extern bool RemoveAllEmbeddedFiles();
        public extern bool RemoveEmbeddedFile([global::System.Runtime.InteropServices.InAttribute] string key);

        // Explicit interface implementation(s)
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    /// <summary>
    /// Factory-only activation: a Bookmark comes from a copy or from a document and dictionary.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Standard)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(evviria.pdf.IBookmarkFactory), 16777216)]
    public sealed class Bookmark : global::Windows.Foundation.IClosable, evviria.pdf.IBookmarkClass, global::Windows.Foundation.IStringable
    {
        // Methods
        public extern Bookmark([global::System.Runtime.InteropServices.InAttribute] evviria.pdf.Bookmark other);
        /// <summary>
        /// Takes a PDFDoc and a PDFDictionary for the bookmark.
        /// </summary>
        public extern Bookmark([global::System.Runtime.InteropServices.InAttribute] evviria.pdf.PDFDoc pdf_doc, [global::System.Runtime.InteropServices.InAttribute] evviria.pdf.objects.PDFDictionary bookmark_dict);

        // Instance methods
        public extern void Close();
        /// <summary>
        /// Color and style are plain ints in both the getters and the setters, and these signatures
        /// do not fix their encoding.
        /// </summary>
        public extern int GetColor();
        public extern int GetStyle();
        public extern string GetTitle();
        /// <summary>
        /// HasChild, IsFirstChild, IsLastChild and IsRoot are independent bool queries about where
        /// this bookmark sits in the tree.
        /// </summary>
        public extern bool HasChild();
        public extern bool IsEmpty();
        public extern bool IsFirstChild();
        public extern bool IsLastChild();
        public extern bool IsRoot();
        /// <summary>
        /// Returns a bool outcome; there is no matching setter for actions here.
        /// </summary>
        public extern bool RemoveAction();
        public extern void SetColor([global::System.Runtime.InteropServices.InAttribute] int color);
        public extern void SetStyle([global::System.Runtime.InteropServices.InAttribute] int style);
        /// <summary>
        /// Takes the title as a string and returns nothing.
        /// </summary>
        public extern void SetTitle([global::System.Runtime.InteropServices.InAttribute] string title);

        // Explicit interface implementation(s)
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    /// <summary>
    /// Factory-only activation, like Bookmark.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Standard)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(evviria.pdf.IDocViewerPrefsFactory), 16777216)]
    public sealed class DocViewerPrefs : global::Windows.Foundation.IClosable, evviria.pdf.IDocViewerPrefsClass, global::Windows.Foundation.IStringable
    {
        // Methods
        public extern DocViewerPrefs([global::System.Runtime.InteropServices.InAttribute] evviria.pdf.DocViewerPrefs other);
        /// <summary>
        /// Takes a PDFDoc and a PDFDictionary.
        /// </summary>
        public extern DocViewerPrefs([global::System.Runtime.InteropServices.InAttribute] evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.InAttribute] evviria.pdf.objects.PDFDictionary pdf_dict);

        // Instance methods
        public extern void Close();
        /// <summary>
        /// The copy count is an int in both GetPrintCopies and SetPrintCopies.
        /// </summary>
        public extern int GetPrintCopies();
        /// <summary>
        /// Returns the same bool type that SetReadingDirection takes in its is_left_to_right
        /// parameter.
        /// </summary>
        public extern bool GetReadingDirection();
        public extern bool IsEmpty();
        public extern void SetPrintCopies([global::System.Runtime.InteropServices.InAttribute] int print_copies);
        public extern void SetReadingDirection([global::System.Runtime.InteropServices.InAttribute] bool is_left_to_right);

        // Explicit interface implementation(s)
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    /// <summary>
    /// A public enum whose numbers match the internal EncryptionMethod member for member.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    public enum EncryptType
    {
        /// <summary>
        /// Because this member is explicitly -1, the next implicit member, e_EncryptNone, becomes
        /// 0, and the rest run from e_EncryptPassword at 1 to e_EncryptCDRM at 6.
        /// </summary>
        e_EncryptUnknown = -1,
        e_EncryptNone,
        e_EncryptPassword,
        e_EncryptCertificate,
        e_EncryptEvviriaDRM,
        e_EncryptCustom,
        e_EncryptRMS,
        e_EncryptCDRM,
    }

    /// <summary>
    /// Each non-zero member is a single bit (1 and 2), so e_WithImage | e_NoTruncate yields 3,
    /// which has no member of its own. e_Normal is 0, meaning no bits.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    public enum Flags
    {
        e_Normal = 0x00,
        e_WithImage = 0x01,
        e_NoTruncate = 0x02
    }

    /// <summary>
    /// Implements IGraphicsObjects rather than a separate ...Class interface, and declares only the
    /// copy constructor.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Standard)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(evviria.pdf.IGraphicsObjectsFactory), 16777216)]
    public sealed class GraphicsObjects : global::Windows.Foundation.IClosable, evviria.pdf.IGraphicsObjects, global::Windows.Foundation.IStringable
    {
        // Methods
        public extern GraphicsObjects([global::System.Runtime.InteropServices.InAttribute] evviria.pdf.GraphicsObjects other);

        // Instance methods
        public extern bool IsEmpty();
        /// <summary>
        /// Positions are passed as a 64-bit long, and the result is a bool outcome.
        /// </summary>
        public extern bool RemoveGraphicsObjectByPosition([global::System.Runtime.InteropServices.InAttribute] long position);
        /// <summary>
        /// GenerateContent is its own call and returns a bool.
        /// </summary>
        public extern bool GenerateContent();
        public extern void Close();

        // Explicit interface implementation(s)
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    /// <summary>
    /// Exclusive to Attachments. Its seven members match the class's instance methods one for one.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(evviria.pdf.Attachments))]
    [global::Windows.Foundation.Metadata.GuidAttribute(679916171u /* 0x2886b28b */, 32678 /* 0x7fa6 */, 24109 /* 0x5e2d */, 92, 60, 1, 80, 200, 209, 137, 228)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    interface IAttachmentsClass
    {
        // Instance methods
        bool AddFromFilePath([global::System.Runtime.InteropServices.InAttribute] string key, [global::System.Runtime.InteropServices.InAttribute] string file_path);
        bool ExtractEmbeddedFileTo([global::System.Runtime.InteropServices.InAttribute] string key, [global::System.Runtime.InteropServices.InAttribute] string dst_file_path);
        int GetCount();
        string GetKey([global::System.Runtime.InteropServices.InAttribute] int index);
        bool IsEmpty();
        bool RemoveAllEmbeddedFiles();
        bool RemoveEmbeddedFile([global::System.Runtime.InteropServices.InAttribute] string key);
    }

    /// <summary>
    /// Values run from 0 to 4, with e_MediaBox as 0, which is also the default of the enum.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum PageBoxType
    {
        e_MediaBox = 0,
        e_CropBox = 1,
        e_TrimBox = 2,
        e_ArtBox = 3,
        e_BleedBox = 4
    }

    /// <summary>
    /// Has two values: e_CalcContentsBox is 0 and e_CalcDetection is 1.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum BoxCalculation
    {
        e_CalcContentsBox = 0,
        e_CalcDetection = 1
    }

    /// <summary>
    /// Sequential values from 0 to 5; they are not bit flags.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum DisplayUseMode
    {
        e_DisplayUseNone = 0,
        e_DisplayUseOutlines = 1,
        e_DisplayUseThumbs = 2,
        e_DisplayFullScreen = 3,
        e_DisplayUseOC = 4,
        e_DisplayUseAttachment = 5
    }

    /// <summary>
    /// Uses the same numbering as EncryptType: explicit -1 and 0, then implicit values 1 to 6.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum EncryptionMethod
    {
        e_EncryptUnknown = -1,
        e_EncryptNone = 0,
        e_EncryptPassword,
        e_EncryptCertificate,
        e_EncryptEvviriaDRM,
        e_EncryptCustom,
        e_EncryptRMS,
        e_EncryptCDRM
    }

    /// <summary>
    /// Values run from 0 to 2, with e_FloatingWindowOffscreenEventNone as 0.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum OffscreenEventKind
    {
        e_FloatingWindowOffscreenEventNone = 0,
        e_FloatingWindowOffscreenEventMoveResize = 1,
        e_FloatingWindowOffscreenEventNonViable = 2
    }

    /// <summary>
    /// Sequential values from 0 to 3.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum RelatedWindowKind
    {
        e_FloatingWindowRelatedWindowDocument = 0,
        e_FloatingWindowRelatedWindowApplication = 1,
        e_FloatingWindowRelatedWindowFullDesktop = 2,
        e_FloatingWindowRelatedWindowMonitor = 3
    }

    /// <summary>
    /// Values run from 0 to 2, with e_FloatingWindowResizeTypeNo as 0.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum ResizeMode
    {
        e_FloatingWindowResizeTypeNo = 0,
        e_FloatingWindowResizeTypeAspectRatio = 1,
        e_FloatingWindowResizeTypeAnyway = 2
    }

    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum MediaOptionMode
    {
        e_MediaOptionMustBeHonored = 0,
        e_MediaOptionBestEffort = 1
    }

    /// <summary>
    /// Values run from 0 to 3, starting at e_MediaPermTempNever.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum MediaTempPermission
    {
        e_MediaPermTempNever = 0,
        e_MediaPermTempExtract = 1,
        e_MediaPermTempAccess = 2,
        e_MediaPermTempAlways = 3
    }

    /// <summary>
    /// Values run from 0 to 5. e_MediaPlayerFitStyleDefault is 5, not 0, so default(MediaFitStyle)
    /// is e_MediaPlayerFitStyleMeet.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum MediaFitStyle
    {
        e_MediaPlayerFitStyleMeet = 0,
        e_MediaPlayerFitStyleSlice = 1,
        e_MediaPlayerFitStyleFill = 2,
        e_MediaPlayerFitStyleScroll = 3,
        e_MediaPlayerFitStyleHidden = 4,
        e_MediaPlayerFitStyleDefault = 5
    }

    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum MediaPlayerUsage
    {
        e_MediaPlayerMustUsed = 0,
        e_MediaPlayerAvailable = 1,
        e_MediaPlayerNotUsed = 2
    }

    /// <summary>
    /// Sequential values from 0 to 6; default(MonitorSelector) is e_MonitorSpecifierLargest.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum MonitorSelector
    {
        e_MonitorSpecifierLargest = 0,
        e_MonitorSpecifierSmallest = 1,
        e_MonitorSpecifierPrimary = 2,
        e_MonitorSpecifierGreatestColorDepth = 3,
        e_MonitorSpecifierGreatestArea = 4,
        e_MonitorSpecifierGreatestHeight = 5,
        e_MonitorSpecifierGreatestWidth = 6
    }

    /// <summary>
    /// Values start at 1, so default(ArrangementKind), which is 0, matches no member. e_Structure
    /// (3) is numerically equal to e_Row | e_Column.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum ArrangementKind
    {
        e_Row = 0x01,
        e_Column = 0x02,
        e_Structure = 0x03
    }

    /// <summary>
    /// e_PwdInvalid is 0, so an unset PasswordKind reads as e_PwdInvalid.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum PasswordKind
    {
        e_PwdInvalid = 0,
        e_PwdNoPassword = 1,
        e_PwdUser = 2,
        e_PwdOwner = 3
    }

    /// <summary>
    /// Sequential values from 0 to 5, starting with e_PosFirstChild.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum InsertPosition
    {
        e_PosFirstChild = 0,
        e_PosLastChild = 1,
        e_PosPrevSibling = 2,
        e_PosNextSibling = 3,
        e_PosFirstSibling = 4,
        e_PosLastSibling = 5
    }

    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum PrintScaleMode
    {
        e_PrintScaleNone = 0,
        e_PrintScaleAppDefault = 1
    }

    /// <summary>
    /// Values run from 1 to 12 (0x0001 to 0x000C), so default(PaperSize), which is 0, matches no
    /// member.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum PaperSize
    {
        e_SizeLetter  = 0x0001,
        e_SizeLegal   = 0x0002,
        e_SizeA2      = 0x0003,
        e_SizeA3      = 0x0004,
        e_SizeA4      = 0x0005,
        e_SizeA5      = 0x0006,
        e_SizeA6      = 0x0007,
        e_SizeB2      = 0x0008,
        e_SizeB3      = 0x0009,
        e_SizeB4      = 0x000A,
        e_SizeB5      = 0x000B,
        e_SizeB6      = 0x000C
    }

    /// <summary>
    /// e_StyleItalic is 1 and e_StyleBold is 2, so combining them gives 3, which has no member.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum TextStyle
    {
        e_StyleNormal = 0,
        e_StyleItalic = 1,
        e_StyleBold = 2
    }

    /// <summary>
    /// Sequential values from 0 to 5, so these are not bit flags and cannot be OR'd into a set.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum InitialViewOption
    {
        e_HideToolbar = 0,
        e_HideMenubar = 1,
        e_HideWindowUI = 2,
        e_FitWindow = 3,
        e_CenterWindow = 4,
        e_DisplayDocTitle = 5
    }

    /// <summary>
    /// Values run from 0 to 3, with e_WindowTypeFloating as the default.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum FloatingWindowType
    {
        e_WindowTypeFloating = 0,
        e_WindowTypeFullScreen = 1,
        e_WindowTypeHidden = 2,
        e_WindowTypeAnnotRect = 3
    }

    /// <summary>
    /// Values run from 0 to 2, with e_WrapperNone as 0, which is the default.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216)]
    enum WrapperKind
    {
        e_WrapperNone = 0,
        e_WrapperEvviria = 1,
        e_WrapperPDFV2 = 2
    }
}
