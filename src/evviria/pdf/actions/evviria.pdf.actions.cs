/*
 * Declares the Windows Runtime surface for PDF actions: enums for action kinds, triggers, zoom
 * modes, submit flags and host information, sealed classes wrapping actions, additional-action
 * sets, destinations and embedded-file targets, and the interfaces tied to them. Every member is
 * extern, so no behaviour is written in C# here; these declarations fix signatures and metadata
 * only. ActivatableAttribute binds each class's constructors to the Create methods of its factory
 * interface, and StaticAttribute binds static methods to a static interface. GotoAction,
 * EmbeddedGotoAction and HideAction are each constructed from a general Action, and
 * IActionCallback is left open for application classes to implement.
 */
namespace evviria.pdf.actions
{
    /// <summary>
    /// Language codes run from 0 for unknown to 15 with no gaps, so default(Language2) is
    /// e_LanguageUnknown; the enum is internal and cannot be named outside this assembly.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal enum Language2 : int
    {
        e_LanguageUnknown = 0,
        e_LanguageCHS = 1,
        e_LanguageCHT = 2,
        e_LanguageDAN = 3,
        e_LanguageDEU = 4,
        e_LanguageENU = 5,
        e_LanguageESP = 6,
        e_LanguageFRA = 7,
        e_LanguageITA = 8,
        e_LanguageKOR = 9,
        e_LanguageJPN = 10,
        e_LanguageNLD = 11,
        e_LanguageNOR = 12,
        e_LanguagePTB = 13,
        e_LanguageSUO = 14,
        e_LanguageSVE = 15,
    }
    /// <summary>
    /// Three mail kinds numbered 0 to 2; default(MailType2) is e_MailTypeDoc, since that member
    /// holds 0.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal enum MailType2 : int
    {
        e_MailTypeDoc = 0,
        e_MailTypeForm = 1,
        e_MailTypeMsg = 2,
    }
    /// <summary>
    /// A three-state flag rather than a bool: None is 2, so default(NewWindowFlag) is
    /// e_NewWindowFlagFalse (0), not None, and code that means "unspecified" has to set None
    /// explicitly.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal enum NewWindowFlag : int
    {
        e_NewWindowFlagFalse = 0,
        e_NewWindowFlagTrue = 1,
        e_NewWindowFlagNone = 2,
    }
    /// <summary>
    /// None is -1, so default(OperationType), which is 0, is e_OpTypeAssociate; a field left at its
    /// default therefore reads as an associate operation, not as no operation.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal enum OperationType : int
    {
        e_OpTypeNone = -1,
        e_OpTypeAssociate = 0,
        e_OpTypeStop = 1,
        e_OpTypePause = 2,
        e_OpTypeResume = 3,
        e_OpTypePlay = 4,
    }
    /// <summary>
    /// Triggers are numbered 0 to 20 without gaps and grouped by source: 0–1 page, 2–6 document,
    /// 7–10 form field, 11–20 annotation, so a range test such as 7 &lt;= t &amp;&amp; t &lt;= 10
    /// picks out the field triggers.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal enum TriggerType : int
    {
        e_TriggerPageOpened = 0,
        e_TriggerPageClosed = 1,
        e_TriggerDocWillClose = 2,
        e_TriggerDocWillSave = 3,
        e_TriggerDocSaved = 4,
        e_TriggerDocWillPrint = 5,
        e_TriggerDocPrinted = 6,
        e_TriggerFieldKeyStroke = 7,
        e_TriggerFieldWillFormat = 8,
        e_TriggerFieldValueChanged = 9,
        e_TriggerFieldRecalculateValue = 10,
        e_TriggerAnnotCursorEnter = 11,
        e_TriggerAnnotCursorExit = 12,
        e_TriggerAnnotMouseButtonPressed = 13,
        e_TriggerAnnotMouseButtonReleased = 14,
        e_TriggerAnnotReceiveInputFocus = 15,
        e_TriggerAnnotLoseInputFocus = 16,
        e_TriggerAnnotPageOpened = 17,
        e_TriggerAnnotPageClosed = 18,
        e_TriggerAnnotPageVisible = 19,
        e_TriggerAnnotPageInvisible = 20,
    }
    /// <summary>
    /// Action kinds run from 0 (unknown) to 18 without gaps; default(Type2) is e_TypeUnknown.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal enum Type2 : int
    {
        e_TypeUnknown = 0,
        e_TypeGoto = 1,
        e_TypeGoToR = 2,
        e_TypeGoToE = 3,
        e_TypeLaunch = 4,
        e_TypeThread = 5,
        e_TypeURI = 6,
        e_TypeSound = 7,
        e_TypeMovie = 8,
        e_TypeHide = 9,
        e_TypeNamed = 10,
        e_TypeSubmitForm = 11,
        e_TypeResetForm = 12,
        e_TypeImportData = 13,
        e_TypeJavaScript = 14,
        e_TypeSetOCGState = 15,
        e_TypeRendition = 16,
        e_TypeTrans = 17,
        e_TypeGoTo3DView = 18,
    }
    /// <summary>
    /// Numbering starts at 1, so default(ZoomType), which is 0, matches no member and prints as "0"
    /// rather than a name.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    internal enum ZoomType : int
    {
        e_ZoomXYZ = 1,
        e_ZoomFitPage = 2,
        e_ZoomFitHorz = 3,
        e_ZoomFitVert = 4,
        e_ZoomFitRect = 5,
        e_ZoomFitBBox = 6,
        e_ZoomFitBHorz = 7,
        e_ZoomFitBVert = 8,
    }
    /// <summary>
    /// Agile marshaling lets a reference be used from any thread without a proxy, and
    /// ThreadingModel.Both allows activation in single- or multi-threaded apartments. The two
    /// constructors are served by IActionFactory and the static Create by IActionStatic; IClosable
    /// supplies Close and IAction the sub-action members.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.actions.IActionFactory), 16777216u)]
    [global::Windows.Foundation.Metadata.StaticAttribute(typeof(global::evviria.pdf.actions.IActionStatic), 16777216u)]
    public sealed class Action : global::Windows.Foundation.IClosable, global::evviria.pdf.actions.IAction, global::Windows.Foundation.IStringable
    {
        // Constructors
        public extern Action([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFDictionary action_dict);
        /// <summary>
        /// This overload takes another Action. In IActionFactory it has the ABI name CreateAction1
        /// and the document-plus-dictionary overload CreateAction2; the two differ in parameter
        /// count (one and two), which Windows Runtime requires of overloads.
        /// </summary>
        public extern Action([global::System.Runtime.InteropServices.In] global::evviria.pdf.actions.Action action);
        // Methods
        public static extern global::evviria.pdf.actions.Action Create([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.actions.Type action_type);
        /// <summary>
        /// IsEmpty is declared on every class in this file, so any wrapper can be tested the same
        /// way before its other members are used.
        /// </summary>
        public extern bool IsEmpty();
        public extern int GetSubActionCount();
        /// <summary>
        /// RemoveSubAction takes a position as a plain int and RemoveAllSubActions takes nothing;
        /// both return void, so neither reports what was removed, and GetSubActionCount is the way
        /// to see the result.
        /// </summary>
        public extern void RemoveSubAction([global::System.Runtime.InteropServices.In] int index);
        public extern void RemoveAllSubActions();
        /// <summary>
        /// Close implements IClosable; GotoAction, EmbeddedGotoAction and HideAction do not
        /// implement IClosable and expose Dispose instead.
        /// </summary>
        public extern void Close();
        // Helpers
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    /// <summary>
    /// Built from one of four sources: a dictionary in a document, a page, an annotation or a form
    /// field; each constructor maps to an IAdditionalActionFactory overload. No StaticAttribute is
    /// present, so the class has no static factories.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.actions.IAdditionalActionFactory), 16777216u)]
    public sealed class AdditionalAction : global::Windows.Foundation.IClosable, global::evviria.pdf.actions.IAdditionalActionClass, global::Windows.Foundation.IStringable
    {
        // Constructors
        public extern AdditionalAction([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc doc, [global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFDictionary pdf_dict);
        public extern AdditionalAction([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFPage page);
        /// <summary>
        /// The three trailing int arguments give this overload four parameters, while the Field
        /// overload has three, the page overload one and the dictionary overload two; each arity is
        /// distinct, as Windows Runtime requires of overloads, and the ints take whatever values
        /// the caller passes.
        /// </summary>
        public extern AdditionalAction([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot, [global::System.Runtime.InteropServices.In] int unused1, [global::System.Runtime.InteropServices.In] int unused2, [global::System.Runtime.InteropServices.In] int unused3);
        public extern AdditionalAction([global::System.Runtime.InteropServices.In] global::evviria.pdf.interform.Field field, [global::System.Runtime.InteropServices.In] int unused1, [global::System.Runtime.InteropServices.In] int unused2);
        // Methods
        public extern void Close();
        public extern bool IsEmpty();
        /// <summary>
        /// RemoveAllActions returns a bool, unlike IAction.RemoveAllSubActions, which returns void,
        /// so its outcome can be tested directly at the call site.
        /// </summary>
        public extern bool RemoveAllActions();
        // Helpers
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    /// <summary>
    /// Public, unlike the enums above, because the public IActionCallback.GetAppInfo takes it; a
    /// host returns a string for whichever of the five kinds is asked, e.g.
    /// e_AppInfoTypeViewerVersion (3).
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    public enum AppInfoType : int
    {
        e_AppInfoTypeFormsVersion = 0,
        e_AppInfoTypeViewerType = 1,
        e_AppInfoTypeViewerVariation = 2,
        e_AppInfoTypeViewerVersion = 3,
        e_AppInfoTypeAppVersion = 4,
    }

    /// <summary>
    /// The single constructor takes only a PDFArray, while the nine static factories, served by
    /// IDestinationStatic, each take a document, and all but CreateFromPDFArray also take a page
    /// index. The getters read the coordinates back as floats.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.actions.IDestinationFactory), 16777216u)]
    [global::Windows.Foundation.Metadata.StaticAttribute(typeof(global::evviria.pdf.actions.IDestinationStatic), 16777216u)]
    public sealed class Destination : global::Windows.Foundation.IClosable, global::evviria.pdf.actions.IDestinationClass, global::Windows.Foundation.IStringable
    {
        // Constructors
        public extern Destination([global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFArray dest_array);
        // Methods
        public static extern global::evviria.pdf.actions.Destination CreateFitBBox([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index);
        /// <summary>
        /// The horizontal fits (CreateFitBHorz, CreateFitHorz) take only top and the vertical fits
        /// (CreateFitBVert, CreateFitVert) only left, so passing a value under the wrong one fixes
        /// the other axis.
        /// </summary>
        public static extern global::evviria.pdf.actions.Destination CreateFitBHorz([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index, [global::System.Runtime.InteropServices.In] float top);
        public static extern global::evviria.pdf.actions.Destination CreateFitBVert([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index, [global::System.Runtime.InteropServices.In] float left);
        public static extern global::evviria.pdf.actions.Destination CreateFitHorz([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index, [global::System.Runtime.InteropServices.In] float top);
        public static extern global::evviria.pdf.actions.Destination CreateFitPage([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index);
        /// <summary>
        /// Edges are ordered left, bottom, right, top, not left, top, right, bottom; all four are
        /// float, so swapping bottom and top compiles and silently gives a different rectangle,
        /// e.g. (0, 792, 612, 0) instead of (0, 0, 612, 792).
        /// </summary>
        public static extern global::evviria.pdf.actions.Destination CreateFitRect([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index, [global::System.Runtime.InteropServices.In] float left, [global::System.Runtime.InteropServices.In] float bottom, [global::System.Runtime.InteropServices.In] float right, [global::System.Runtime.InteropServices.In] float top);
        public static extern global::evviria.pdf.actions.Destination CreateFitVert([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index, [global::System.Runtime.InteropServices.In] float left);
        /// <summary>
        /// Unlike the constructor, which takes the array alone, this factory also receives the
        /// document the array belongs to.
        /// </summary>
        public static extern global::evviria.pdf.actions.Destination CreateFromPDFArray([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFArray pdf_array);
        /// <summary>
        /// left, top and zoom_factor are set here and read back through GetLeft, GetTop and
        /// GetZoomFactor.
        /// </summary>
        public static extern global::evviria.pdf.actions.Destination CreateXYZ([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index, [global::System.Runtime.InteropServices.In] float left, [global::System.Runtime.InteropServices.In] float top, [global::System.Runtime.InteropServices.In] float zoom_factor);
        public extern void Close();
        /// <summary>
        /// GetBottom and GetRight pair with the bottom and right edges that only CreateFitRect
        /// takes among the factories.
        /// </summary>
        public extern float GetBottom();
        public extern float GetLeft();
        public extern float GetRight();
        public extern float GetTop();
        public extern float GetZoomFactor();
        public extern bool IsEmpty();
        /// <summary>
        /// A float return cannot carry a null, so IsLeftNull and IsTopNull are the way to tell a
        /// missing coordinate from a stored number such as 0; only left and top have such queries.
        /// </summary>
        public extern bool IsLeftNull();
        public extern bool IsTopNull();
        // Helpers
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    /// <summary>
    /// Implements IAction and IEmbeddedGotoActionClass but not IClosable, so Dispose, not Close,
    /// ends its use. Its only constructor takes a general Action and is served by
    /// IEmbeddedGotoActionFactory.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.actions.IEmbeddedGotoActionFactory), 16777216u)]
    public sealed class EmbeddedGotoAction : global::evviria.pdf.actions.IAction, global::evviria.pdf.actions.IEmbeddedGotoActionClass, global::Windows.Foundation.IStringable
    {
        // Constructors
        public extern EmbeddedGotoAction([global::System.Runtime.InteropServices.In] global::evviria.pdf.actions.Action action);
        // Methods
        public extern bool IsEmpty();
        public extern int GetSubActionCount();
        public extern void RemoveSubAction([global::System.Runtime.InteropServices.In] int index);
        public extern void RemoveAllSubActions();
        public extern void Dispose();
        /// <summary>
        /// The destination name is read and written as a string pair; SetDestinationName returns
        /// void, so the stored value is confirmed by calling GetDestinationName.
        /// </summary>
        public extern string GetDestinationName();
        public extern void SetDestinationName([global::System.Runtime.InteropServices.In] string dest_name);
        // Helpers
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    /// <summary>
    /// Three constructors taking one, two and three parameters, all served by
    /// IEmbeddedGotoTargetFactory; this class, unlike EmbeddedGotoAction, implements IClosable.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.actions.IEmbeddedGotoTargetFactory), 16777216u)]
    public sealed class EmbeddedGotoTarget : global::Windows.Foundation.IClosable, global::evviria.pdf.actions.IEmbeddedGotoTargetClass, global::Windows.Foundation.IStringable
    {
        // Constructors
        public extern EmbeddedGotoTarget([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document);
        public extern EmbeddedGotoTarget([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFDictionary target_object);
        /// <summary>
        /// The two trailing ints raise this overload to three parameters, keeping it apart from the
        /// two-parameter (document, target_object) overload, since Windows Runtime overloads must
        /// differ in arity.
        /// </summary>
        public extern EmbeddedGotoTarget([global::System.Runtime.InteropServices.In] global::evviria.pdf.actions.EmbeddedGotoTarget action, [global::System.Runtime.InteropServices.In] int unused1, [global::System.Runtime.InteropServices.In] int unused2);
        // Methods
        public extern void Close();
        /// <summary>
        /// Each getter has a setter of the same type: strings for attached file name and
        /// relationship, ints for the annotation and page indices. The setters return void, so
        /// nothing reports whether a value was accepted.
        /// </summary>
        public extern string GetAttachedFileName();
        public extern int GetFileAttachmentAnnotIndex();
        public extern int GetPageIndex();
        public extern string GetRelationship();
        public extern bool IsEmpty();
        public extern void SetAttachedFileName([global::System.Runtime.InteropServices.In] string embed_file_name);
        public extern void SetFileAttachmentAnnotIndex([global::System.Runtime.InteropServices.In] int annot_index);
        public extern void SetPageIndex([global::System.Runtime.InteropServices.In] int page_index);
        public extern void SetRelationship([global::System.Runtime.InteropServices.In] string relationship);
        // Helpers
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    /// <summary>
    /// Each value is a single bit, so options combine with bitwise OR, e.g. e_FlagExclude |
    /// e_FlagGetMethod | e_FlagAsXFDF = 1 + 8 + 32 = 41, and a test is (f &amp; e_FlagGetMethod) !=
    /// 0. No member is declared for 4096.
    /// </summary>
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    public enum Flags : int
    {
        e_FlagExclude = 1,
        e_FlagIncludeNoValueFields = 2,
        e_FlagExportFormat = 4,
        e_FlagGetMethod = 8,
        e_FlagWithCoordinates = 16,
        e_FlagAsXFDF = 32,
        e_FlagIncludeAppendSaves = 64,
        e_FlagIncludeAnnotations = 128,
        e_FlagSubmitAsPDF = 256,
        e_FlagCanonicalFormat = 512,
        e_FlagExclNonUserAnnots = 1024,
        e_FlagExclFKey = 2048,
        e_FlagEmbedForm = 8192,
    }

    /// <summary>
    /// Constructed from a general Action; beyond the IAction members it declares only Dispose,
    /// which, as in EmbeddedGotoAction, takes the place of Close.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.actions.IGotoActionFactory), 16777216u)]
    public sealed class GotoAction : global::evviria.pdf.actions.IAction, global::evviria.pdf.actions.IGotoActionClass, global::Windows.Foundation.IStringable
    {
        // Constructors
        public extern GotoAction([global::System.Runtime.InteropServices.In] global::evviria.pdf.actions.Action action);

        // Methods
        public extern int GetSubActionCount();
        public extern bool IsEmpty();
        public extern void RemoveAllSubActions();
        public extern void RemoveSubAction([global::System.Runtime.InteropServices.In] int index);
        public extern void Dispose();
        // Helpers
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    /// <summary>
    /// Constructed from a general Action, like GotoAction; it adds a hide state read and written as
    /// a bool.
    /// </summary>
    [global::Windows.Foundation.Metadata.MarshalingBehaviorAttribute(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.ThreadingAttribute(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ActivatableAttribute(typeof(global::evviria.pdf.actions.IHideActionFactory), 16777216u)]
    public sealed class HideAction : global::evviria.pdf.actions.IAction, global::evviria.pdf.actions.IHideActionClass, global::Windows.Foundation.IStringable
    {
        // Constructors
        public extern HideAction([global::System.Runtime.InteropServices.In] global::evviria.pdf.actions.Action action);

        // Methods
        public extern int GetSubActionCount();
        public extern bool IsEmpty();
        public extern void RemoveAllSubActions();
        public extern void RemoveSubAction([global::System.Runtime.InteropServices.In] int index);
        public extern void Dispose();
        /// <summary>
        /// GetHideState and SetHideState form a pair; SetHideState(true) records hiding and false
        /// showing, and GetHideState reads the stored value back.
        /// </summary>
        public extern bool GetHideState();
        public extern void SetHideState([global::System.Runtime.InteropServices.In] bool is_hide);
        // Helpers
        extern string global::Windows.Foundation.IStringable.ToString();
    }

    // Interfaces
    [global::Windows.Foundation.Metadata.GuidAttribute(2586600856u, 24214, 21252, 113, 130, 106, 48, 12, 217, 105, 64)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    public interface IAction
    {
        /// <summary>
        /// IAction is public and carries no ExclusiveToAttribute; Action, EmbeddedGotoAction,
        /// GotoAction and HideAction all implement it, so code can count and remove sub-actions
        /// through this one type whichever wrapper it holds.
        /// </summary>
        int GetSubActionCount();
        bool IsEmpty();
        void RemoveAllSubActions();
        void RemoveSubAction([global::System.Runtime.InteropServices.In] int index);
    }

    /// <summary>
    /// Public and without ExclusiveToAttribute, so classes outside this assembly may implement it;
    /// its GuidAttribute fixes the interface ID, so changing those numbers makes existing
    /// implementers unrecognised.
    /// </summary>
    [global::Windows.Foundation.Metadata.GuidAttribute(4074174883u, 4099, 20898, 73, 97, 87, 163, 4, 23, 187, 101)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    public interface IActionCallback
    {
        /// <summary>
        /// Alert, Beep and Response are the calls that wait on the user: Alert returns an int, Beep
        /// a bool and Response a string. Alert takes type and icon as plain ints rather than enums,
        /// so the compiler does not check their values.
        /// </summary>
        int Alert([global::System.Runtime.InteropServices.In] string msg, [global::System.Runtime.InteropServices.In] string title, [global::System.Runtime.InteropServices.In] int type, [global::System.Runtime.InteropServices.In] int icon);
        bool Beep([global::System.Runtime.InteropServices.In] int type);
        string BrowseFile();
        /// <summary>
        /// The named action arrives as a string together with the document it targets; the bool
        /// result goes back to the caller.
        /// </summary>
        bool ExecuteNamedAction([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] string named_action);
        string GetAppInfo([global::System.Runtime.InteropServices.In] global::evviria.pdf.actions.AppInfoType type);
        int GetCurrentPage([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document);
        bool GetDocChangeMark([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document);
        string GetFilePath([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document);
        global::evviria.pdf.actions.IdentityProperties GetIdentityProperties();
        global::evviria.pdf.actions.Language GetLanguage();
        /// <summary>
        /// GetOpenedDoc takes an index and GetOpenedDocCount reports how many documents are open,
        /// so the two are used together when enumerating.
        /// </summary>
        global::evviria.pdf.PDFDoc GetOpenedDoc([global::System.Runtime.InteropServices.In] int index);
        int GetOpenedDocCount();
        global::evviria.common.Rotation GetPageRotation([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index);
        /// <summary>
        /// The rectangle arrives as a RectF together with a document and page index; the name
        /// pdf_rect marks it as a PDF-space rectangle, not screen pixels.
        /// </summary>
        bool InvalidateRect([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index, [global::System.Runtime.InteropServices.In] global::evviria.common.fxcrt.RectF pdf_rect);
        bool LaunchURL([global::System.Runtime.InteropServices.In] string url);
        /// <summary>
        /// data is typed object, so data_type is what tells an implementer how to read it; to, cc,
        /// bcc, subject and message are separate strings, and is_ui is passed as a bool alongside
        /// them.
        /// </summary>
        bool MailData([global::System.Runtime.InteropServices.In] object data, [global::System.Runtime.InteropServices.In] global::evviria.pdf.actions.MailType data_type, [global::System.Runtime.InteropServices.In] bool is_ui, [global::System.Runtime.InteropServices.In] string to, [global::System.Runtime.InteropServices.In] string subject, [global::System.Runtime.InteropServices.In] string cc, [global::System.Runtime.InteropServices.In] string bcc, [global::System.Runtime.InteropServices.In] string message);
        string PopupMenu([global::System.Runtime.InteropServices.In] global::evviria.pdf.actions.MenuListArray menus);
        /// <summary>
        /// Six bool parameters follow page_range in a fixed order; swapping any two, such as
        /// is_silent and is_shrunk_to_fit, still compiles and changes the request, so arguments
        /// must follow this exact order.
        /// </summary>
        bool Print([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] bool is_ui, [global::System.Runtime.InteropServices.In] global::evviria.common.Range page_range, [global::System.Runtime.InteropServices.In] bool is_silent, [global::System.Runtime.InteropServices.In] bool is_shrunk_to_fit, [global::System.Runtime.InteropServices.In] bool is_printed_as_image, [global::System.Runtime.InteropServices.In] bool is_reversed, [global::System.Runtime.InteropServices.In] bool is_to_print_annots);
        /// <summary>
        /// Release has no parameters and returns a bool to the caller.
        /// </summary>
        bool Release();
        string Response([global::System.Runtime.InteropServices.In] string question, [global::System.Runtime.InteropServices.In] string title, [global::System.Runtime.InteropServices.In] string default_value, [global::System.Runtime.InteropServices.In] string label, [global::System.Runtime.InteropServices.In] bool is_password);
        /// <summary>
        /// SetCurrentPage returns void while SetDocChangeMark and SetPageRotation return bool, so
        /// only the last two can report an outcome.
        /// </summary>
        void SetCurrentPage([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index);
        bool SetDocChangeMark([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] bool change_mark);
        bool SetPageRotation([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index, [global::System.Runtime.InteropServices.In] global::evviria.common.Rotation rotation);
        /// <summary>
        /// ReadOnlyArray marks form_data as an input array in Windows Runtime; an implementer reads
        /// it, and writes to it do not reach the caller.
        /// </summary>
        bool SubmitForm([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray] byte[] form_data, [global::System.Runtime.InteropServices.In] string url);
    }

    /// <summary>
    /// Internal and ExclusiveTo Action, so only Action implements it. C# allows the two
    /// CreateAction overloads to share a name, but the OverloadAttribute strings CreateAction1 and
    /// CreateAction2 give each a distinct metadata name, and renaming them changes what callers
    /// bind to.
    /// </summary>
    [global::Windows.Foundation.Metadata.GuidAttribute(4147438101u, 2396, 23435, 112, 109, 138, 255, 201, 35, 13, 120)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.actions.Action))]
    internal interface IActionFactory
    {
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateAction2")] global::evviria.pdf.actions.Action CreateAction([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFDictionary action_dict);
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateAction1")] global::evviria.pdf.actions.Action CreateAction([global::System.Runtime.InteropServices.In] global::evviria.pdf.actions.Action action);
    }

    /// <summary>
    /// Backs the static Action.Create through the StaticAttribute on Action; it declares the same
    /// signature.
    /// </summary>
    [global::Windows.Foundation.Metadata.GuidAttribute(1799497882u, 12074, 22124, 98, 158, 184, 119, 218, 45, 238, 31)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.actions.Action))]
    internal interface IActionStatic
    {
        global::evviria.pdf.actions.Action Create([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.actions.Type action_type);
    }

    /// <summary>
    /// Holds the two instance queries of AdditionalAction; ExclusiveTo restricts implementation to
    /// that class.
    /// </summary>
    [global::Windows.Foundation.Metadata.GuidAttribute(3611986411u, 50928, 24381, 102, 39, 68, 244, 50, 39, 114, 26)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.actions.AdditionalAction))]
    internal interface IAdditionalActionClass
    {
        bool IsEmpty();
        bool RemoveAllActions();
    }

    /// <summary>
    /// Four overloads share the name CreateAdditionalAction; the OverloadAttribute numbers do not
    /// follow declaration order: the dictionary form is 3, the page form 4, the annotation form 1
    /// and the field form 2.
    /// </summary>
    [global::Windows.Foundation.Metadata.GuidAttribute(2704250539u, 2903, 22906, 90, 166, 191, 24, 227, 175, 10, 111)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.actions.AdditionalAction))]
    internal interface IAdditionalActionFactory
    {
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateAdditionalAction3")] global::evviria.pdf.actions.AdditionalAction CreateAdditionalAction([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc doc, [global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFDictionary pdf_dict);
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateAdditionalAction4")] global::evviria.pdf.actions.AdditionalAction CreateAdditionalAction([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFPage page);
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateAdditionalAction1")] global::evviria.pdf.actions.AdditionalAction CreateAdditionalAction([global::System.Runtime.InteropServices.In] global::evviria.pdf.annots.Annot annot, [global::System.Runtime.InteropServices.In] int unused1, [global::System.Runtime.InteropServices.In] int unused2, [global::System.Runtime.InteropServices.In] int unused3);
        [global::Windows.Foundation.Metadata.OverloadAttribute("CreateAdditionalAction2")] global::evviria.pdf.actions.AdditionalAction CreateAdditionalAction([global::System.Runtime.InteropServices.In] global::evviria.pdf.interform.Field field, [global::System.Runtime.InteropServices.In] int unused1, [global::System.Runtime.InteropServices.In] int unused2);
    }

    /// <summary>
    /// Carries only getters and queries; creation sits in IDestinationFactory and
    /// IDestinationStatic, which Destination's attributes name.
    /// </summary>
    [global::Windows.Foundation.Metadata.GuidAttribute(549143007u, 58842, 21686, 102, 67, 204, 140, 213, 105, 77, 164)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.actions.Destination))]
    internal interface IDestinationClass
    {
        float GetBottom();
        float GetLeft();
        float GetRight();
        float GetTop();
        float GetZoomFactor();
        bool IsEmpty();
        bool IsLeftNull();
        bool IsTopNull();
    }

    /// <summary>
    /// A single creation method, so it needs no OverloadAttribute; it backs Destination's one
    /// constructor.
    /// </summary>
    [global::Windows.Foundation.Metadata.GuidAttribute(1421545192u, 63170, 21554, 89, 55, 50, 71, 235, 200, 6, 42)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.actions.Destination))]
    internal interface IDestinationFactory
    {
        global::evviria.pdf.actions.Destination CreateDestination([global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFArray dest_array);
    }

    /// <summary>
    /// Declares the same nine factories as Destination's static methods, and the StaticAttribute on
    /// Destination links the two.
    /// </summary>
    [global::Windows.Foundation.Metadata.GuidAttribute(1400705096u, 3622, 23917, 106, 204, 19, 244, 173, 79, 20, 20)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.actions.Destination))]
    internal interface IDestinationStatic
    {
        global::evviria.pdf.actions.Destination CreateFitBBox([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index);
        global::evviria.pdf.actions.Destination CreateFitBHorz([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index, [global::System.Runtime.InteropServices.In] float top);
        global::evviria.pdf.actions.Destination CreateFitBVert([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index, [global::System.Runtime.InteropServices.In] float left);
        global::evviria.pdf.actions.Destination CreateFitHorz([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index, [global::System.Runtime.InteropServices.In] float top);
        global::evviria.pdf.actions.Destination CreateFitPage([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index);
        global::evviria.pdf.actions.Destination CreateFitRect([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index, [global::System.Runtime.InteropServices.In] float left, [global::System.Runtime.InteropServices.In] float bottom, [global::System.Runtime.InteropServices.In] float right, [global::System.Runtime.InteropServices.In] float top);
        global::evviria.pdf.actions.Destination CreateFitVert([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index, [global::System.Runtime.InteropServices.In] float left);
        global::evviria.pdf.actions.Destination CreateFromPDFArray([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFArray pdf_array);
        global::evviria.pdf.actions.Destination CreateXYZ([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] int page_index, [global::System.Runtime.InteropServices.In] float left, [global::System.Runtime.InteropServices.In] float top, [global::System.Runtime.InteropServices.In] float zoom_factor);
    }

    /// <summary>
    /// Holds Dispose and the destination-name pair; the sub-action members of EmbeddedGotoAction
    /// come from IAction instead.
    /// </summary>
    [global::Windows.Foundation.Metadata.GuidAttribute(2999507450u, 46548, 20696, 64, 120, 93, 174, 179, 254, 89, 21)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.actions.EmbeddedGotoAction))]
    internal interface IEmbeddedGotoActionClass
    {
        void Dispose();
        string GetDestinationName();
        void SetDestinationName([global::System.Runtime.InteropServices.In] string dest_name);
    }

    /// <summary>
    /// One factory method, matching EmbeddedGotoAction's single constructor, which takes a general
    /// Action.
    /// </summary>
    [global::Windows.Foundation.Metadata.GuidAttribute(2504813092u, 40070, 21386, 68, 50, 255, 228, 41, 18, 46, 140)]
    [global::Windows.Foundation.Metadata.VersionAttribute(16777216u)]
    [global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.actions.EmbeddedGotoAction))]
    internal interface IEmbeddedGotoActionFactory
    {
        global::evviria.pdf.actions.EmbeddedGotoAction CreateEmbeddedGotoAction([global::System.Runtime.InteropServices.In] global::evviria.pdf.actions.Action action);
    }
}
