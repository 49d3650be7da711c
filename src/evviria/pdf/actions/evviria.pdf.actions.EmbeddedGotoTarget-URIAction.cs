using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;
using GuidAttribute = Windows.Foundation.Metadata.GuidAttribute;


namespace evviria
{
namespace pdf
{
namespace actions
{

    /// <summary>
    /// This interface defines the file embedding EmbeddedGotoTarget.
    /// </summary>  
    [Guid(0x451A95FE, 0x4B11, 0x51EB, 0x67, 0xF3, 0x40, 0xFB, 0x62, 0x4B, 0xFC, 0x3E)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.EmbeddedGotoTarget))]
    internal interface IEmbeddedGotoTargetClass
    {
        string GetAttachedFileName();
        int GetFileAttachmentAnnotIndex();
        int GetPageIndex();
        string GetRelationship();
        bool IsEmpty();
        void SetAttachedFileName([In] string embed_file_name);
        void SetFileAttachmentAnnotIndex([In] int annot_index);
        void SetPageIndex([In] int page_index);
        void SetRelationship([In] string relationship);
    }

    [Guid(0xF096EF7A, 0xA83A, 0x58EE, 0x47, 0x22, 0xB8, 0x2F, 0x5A, 0x30, 0x73, 0xDC)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.EmbeddedGotoTarget))]
    internal interface IEmbeddedGotoTargetFactory
    {
        [Overload("CreateEmbeddedGotoTarget2")]
        evviria.pdf.actions.EmbeddedGotoTarget CreateEmbeddedGotoTarget([In] evviria.pdf.PDFDoc document);
        [Overload("CreateEmbeddedGotoTarget3")]
        evviria.pdf.actions.EmbeddedGotoTarget CreateEmbeddedGotoTarget([In] evviria.pdf.PDFDoc document, [In] evviria.pdf.objects.PDFDictionary target_object);
        [Overload("CreateEmbeddedGotoTarget1")]
        evviria.pdf.actions.EmbeddedGotoTarget CreateEmbeddedGotoTarget([In] evviria.pdf.actions.EmbeddedGotoTarget action, [In] int unused1, [In] int unused2);

    };

    /// <summary> 
    /// This interface defines the Goto action, which is used to cause the document to jump to a specified destination. 
    /// </summary>   
    [Guid(0x4D46B2FA, 0x11B3, 0x5A3F, 0x74, 0xD3, 0x42, 0x57, 0x08, 0xA7, 0xA9, 0x18)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.GotoAction))]
    internal interface IGotoActionClass
    {
        void Dispose();
    }

    [Guid(0xFE12EF5D, 0x85F0, 0x5B65, 0x56, 0x2F, 0x8F, 0x8B, 0xF7, 0xE9, 0x01, 0xBF)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.GotoAction))]
    internal interface IGotoActionFactory
    {
        evviria.pdf.actions.GotoAction CreateGotoAction([In] evviria.pdf.actions.Action action);
    };

    /// <summary> 
    /// This interface defines the Fide action, which is used to control the visibility of the specified annotations. 
    /// </summary> 
    [Guid(0x427B4638, 0x318A, 0x5A94, 0x68, 0xDA, 0xC8, 0x02, 0x60, 0x15, 0x1F, 0x79)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.HideAction))]
    internal interface IHideActionClass
    {
        void Dispose();
        bool GetHideState();
        void SetHideState([In] bool is_hide);
    }

    [Guid(0xBD8B7F3B, 0x3AB0, 0x5562, 0x77, 0xD5, 0x10, 0x69, 0x96, 0x21, 0x61, 0x9D)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.HideAction))]
    internal interface IHideActionFactory
    {
        evviria.pdf.actions.HideAction CreateHideAction([In] evviria.pdf.actions.Action action);
    };

    /// <summary>
    /// This interface defines the Identity attribute description.
    /// </summary>
    [Guid(0x8CE15CAE, 0xBF76, 0x5193, 0x4E, 0xC9, 0x0D, 0x00, 0xF8, 0x3E, 0x8E, 0x48)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.IdentityProperties))]
    internal interface IIdentityPropertiesClass
    {
        void Set([In] string corporation, [In] string email, [In] string login_name, [In] string name);
    }

    [Guid(0x4FE814B5, 0xFE5E, 0x5B7A, 0x70, 0x7F, 0x71, 0x99, 0xE0, 0xD4, 0x8F, 0x61)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.IdentityProperties))]
    internal interface IIdentityPropertiesFactory
    {
        [Overload("CreateIdentityProperties1")]
        evviria.pdf.actions.IdentityProperties CreateIdentityProperties([In] evviria.pdf.actions.IdentityProperties id_properities);
        [Overload("CreateIdentityProperties2")]
        evviria.pdf.actions.IdentityProperties CreateIdentityProperties([In] string corporation, [In] string email, [In] string login_name, [In] string name);
    };

    /// <summary> 
    /// This interface defines the ImportData action, which is used to import field values and annotations from a file into the current document. 
    /// </summary> 
    [Guid(0x695EFE64, 0x9D94, 0x514C, 0x42, 0xDC, 0xBD, 0x56, 0xF9, 0xF7, 0x85, 0xE9)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.ImportDataAction))]
    internal interface IImportDataActionClass
    {
        void Dispose();
    }

    [Guid(0xC1AA616C, 0x5D87, 0x541D, 0x57, 0x8C, 0x9F, 0x37, 0xF2, 0x21, 0xD9, 0x3C)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.ImportDataAction))]
    internal interface IImportDataActionFactory
    {
        evviria.pdf.actions.ImportDataAction CreateImportDataAction([In] evviria.pdf.actions.Action action);
    };

    /// <summary> 
    /// This interface defines the JavaScript action, which is used to executing a Javascript script. 
    /// </summary> 
    [Guid(0x631F31BC, 0x8582, 0x589C, 0x70, 0x7C, 0x59, 0xC3, 0x8C, 0xF0, 0xD8, 0x99)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.JavaScriptAction))]
    internal interface IJavaScriptActionClass
    {
        void Dispose();
        string GetScript();
        void SetScript([In] string script);
    }

    [Guid(0x1A984890, 0x1F2A, 0x56F5, 0x59, 0x92, 0xFD, 0x61, 0x5D, 0x97, 0xFD, 0x91)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.JavaScriptAction))]
    internal interface IJavaScriptActionFactory
    {
        evviria.pdf.actions.JavaScriptAction CreateJavaScriptAction([In] evviria.pdf.actions.Action action);
    };

    /// <summary> 
    /// This interface defines the Launch action, which is used to launch an application, or open or print a document. 
    /// </summary> 
    [Guid(0x9C25C6E7, 0xE473, 0x5DE2, 0x53, 0x29, 0x7E, 0x79, 0x15, 0x8C, 0xDA, 0xBE)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.LaunchAction))]
    internal interface ILaunchActionClass
    {
        void Dispose();
        string GetWinAppOperation();
        string GetWinAppParameter();
        string GetWinDefaultDirectory();
        string GetWinFileName();
        void SetWinLaunchParameter([In] string file_name, [In] string default_directory, [In] string operation, [In] string app_parameter);

    }

    [Guid(0x832A756C, 0x87E6, 0x5435, 0x7E, 0x3D, 0xFF, 0x9C, 0x5B, 0x65, 0x99, 0x57)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.LaunchAction))]
    internal interface ILaunchActionFactory
    {
        evviria.pdf.actions.LaunchAction CreateLaunchAction([In] evviria.pdf.actions.Action action);
    };

    [Guid(0xD5B886A6, 0x03F8, 0x54B1, 0x67, 0xA0, 0x9A, 0x7F, 0x0E, 0x5D, 0xD4, 0x63)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.MenuListArray))]
    internal interface IMenuListArrayClass
    {
        uint GetSize();
        void RemoveAll();
        void RemoveAt([In] uint index);
    }

    [Guid(0x905E2513, 0x7E40, 0x5D56, 0x74, 0x11, 0xF6, 0x9C, 0xF7, 0x60, 0xE5, 0x11)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.MenuListArray))]
    internal interface IMenuListArrayFactory
    {
        evviria.pdf.actions.MenuListArray CreateMenuListArray([In] evviria.pdf.actions.MenuListArray other);
    };


    /// <summary>This interface defines the Menu List.</summary>  
    [Guid(0x20B1C7A6, 0x930A, 0x5346, 0x56, 0xD9, 0xEA, 0x42, 0xE5, 0x3B, 0x06, 0xFE)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.MenuList))]
    internal interface IMenuListClass
    {
        void Set([In] int level, [In] string name);
    }

    [Guid(0x0E83B4A0, 0xF22C, 0x56E0, 0x6D, 0x2D, 0xBB, 0x63, 0x70, 0xFE, 0x2D, 0x4D)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.MenuList))]
    internal interface IMenuListFactory
    {
        [Overload("CreateMenuList1")]
        evviria.pdf.actions.MenuList CreateMenuList([In] evviria.pdf.actions.MenuList menu_list);
        [Overload("CreateMenuList2")]
        evviria.pdf.actions.MenuList CreateMenuList([In] int level, [In] string name);
    };


    /// <summary> 
    /// This interface defines the NamedType action, which is used to setting one of a predefined set of named actions for a document. 
    /// </summary> 
    [Guid(0x070A444F, 0x9549, 0x5399, 0x67, 0x17, 0x7F, 0xA0, 0x44, 0xBE, 0xED, 0x63)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.NamedAction))]
    internal interface INamedActionClass
    {
        void Dispose();
        string GetName();
        void SetName([In] string name);
    }

    [Guid(0x32B68282, 0xE9D2, 0x5B10, 0x4F, 0xDC, 0x34, 0xAD, 0x21, 0xF8, 0x6D, 0x25)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.NamedAction))]
    internal interface INamedActionFactory
    {
        evviria.pdf.actions.NamedAction CreateNamedAction([In] evviria.pdf.actions.Action action);
    };

    [Guid(0xE449A52B, 0xE780, 0x508F, 0x7E, 0x8B, 0x20, 0x8C, 0x5C, 0xED, 0x61, 0x53)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.RemoteGotoAction))]
    internal interface IRemoteGotoActionClass
    {
        void Dispose();
        string GetDestinationName();
        void SetDestinationName([In] string dest_name);
    }

    [Guid(0xD2A05F73, 0xECB3, 0x5242, 0x57, 0x69, 0xF2, 0x75, 0xE3, 0x69, 0x97, 0x60)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.RemoteGotoAction))]
    internal interface IRemoteGotoActionFactory
    {
        evviria.pdf.actions.RemoteGotoAction CreateRemoteGotoAction([In] evviria.pdf.actions.Action action);
    };

    [Guid(0xD51EC021, 0xC06D, 0x525D, 0x6F, 0x5D, 0x71, 0x38, 0x6C, 0x5F, 0x10, 0x51)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.RenditionAction))]
    internal interface IRenditionActionClass
    {
        void Dispose();
        string GetJavaScript();
        int GetRenditionCount();
        void SetJavaScript([In] string script);
    }

    [Guid(0xE5ADC325, 0x7252, 0x5777, 0x66, 0xF6, 0x4D, 0x53, 0x09, 0xDE, 0x9A, 0x67)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.RenditionAction))]
    internal interface IRenditionActionFactory
    {
        evviria.pdf.actions.RenditionAction CreateRenditionAction([In] evviria.pdf.actions.Action action);
    };

    [Guid(0x23E69769, 0x9483, 0x5F51, 0x4D, 0xED, 0xF8, 0x5D, 0xAF, 0x3C, 0xEF, 0xD1)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.ResetFormAction))]
    internal interface IResetFormActionClass
    {
        void Dispose();
        int GetFlags();
        void SetFlags([In] int flags);
    }

    [Guid(0x060805F0, 0x9524, 0x53B1, 0x6A, 0x73, 0xDD, 0xBD, 0x35, 0xC1, 0x87, 0xF6)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.ResetFormAction))]
    internal interface IResetFormActionFactory
    {
        evviria.pdf.actions.ResetFormAction CreateResetFormAction([In] evviria.pdf.actions.Action action);
    };

    [Guid(0xE7854CEE, 0x3597, 0x5B12, 0x52, 0xD4, 0xB4, 0xDA, 0xD8, 0xAD, 0x23, 0xAF)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.SubmitFormAction))]
    internal interface ISubmitFormActionClass
    {
        void Dispose();
        int GetFlags();
        string GetURL();
        void SetFlags([In] int flags);
        void SetURL([In] string url);
    }

    [Guid(0xECDA8229, 0xAC2E, 0x5880, 0x6F, 0x60, 0x0D, 0x26, 0x93, 0x5A, 0xE2, 0x4F)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.SubmitFormAction))]
    internal interface ISubmitFormActionFactory
    {
        evviria.pdf.actions.SubmitFormAction CreateSubmitFormAction([In] evviria.pdf.actions.Action action);
    };

    /// <summary> 
    /// This interface defines the URI action, which is used to resolve URI for a document element. 
    /// </summary> 
    [Guid(0xC481C821, 0x3F91, 0x579F, 0x54, 0xD7, 0xC3, 0xDD, 0xC9, 0xD6, 0x8F, 0x66)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.URIAction))]
    internal interface IURIActionClass
    {
        void Dispose();
        string GetURI();
        bool IsTrackPosition();
        void SetTrackPositionFlag([In] bool is_track_position);
        void SetURI([In] string uri);
    }

    [Guid(0xDB633334, 0x2864, 0x51B1, 0x6A, 0xFE, 0xE7, 0xEA, 0x40, 0x86, 0x46, 0x9D)]
    [Version(0x01000000)]
    [ExclusiveTo(typeof(evviria.pdf.actions.URIAction))]
    internal interface IURIActionFactory
    {
        evviria.pdf.actions.URIAction CreateURIAction([In] evviria.pdf.actions.Action action);
    };

    /// <summary> This class defines the Identity attribute description.</summary>
    [MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Version(0x01000000)]
    [Activatable(0x01000000)]
    [Activatable(typeof(evviria.pdf.actions.IIdentityPropertiesFactory), 0x01000000)]
    public sealed class IdentityProperties : Windows.Foundation.IClosable, IIdentityPropertiesClass, Windows.Foundation.IStringable
    {
        public extern IdentityProperties();
        public extern IdentityProperties([In] evviria.pdf.actions.IdentityProperties id_properities);
        public extern IdentityProperties([In] string corporation, [In] string email, [In] string login_name, [In] string name);
        public extern void Close();
        public extern void Set([In] string corporation, [In] string email, [In] string login_name, [In] string name);
        extern string Windows.Foundation.IStringable.ToString();
    }

    /// <summary>  
    /// The ImportData action class, which is common based on Action.  
    /// This class defines the ImportData action, which is used to import field values and annotations from a file into the current document.
    /// </summary>
    /// <remarks> A PDF file may have an associated plug-in database of actions, 
    /// and each action may be triggered by events within the document (such as a mouse click or key press). When the user triggers an action, 
    /// the plug-in executes the actions and reports the results of the actions to the user interface. </remarks>
    [MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Version(0x01000000)]
    [Activatable(typeof(evviria.pdf.actions.IImportDataActionFactory), 0x01000000)]
    public sealed class ImportDataAction : IAction, IImportDataActionClass, Windows.Foundation.IStringable
    {
        /// <summary> Construct an ImportData action with an existing Action object. </summary>
        /// <param name="action">[in] An existing Action object.
        /// Please refer to <see cref="Action"/> for detailed information.</param>
        public extern ImportDataAction([In] evviria.pdf.actions.Action action);

        /// <summary> Get the count of sub actions. </summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern int GetSubActionCount();

        /// <summary> Check whether the action is empty. </summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern bool IsEmpty();

        /// <summary> Remove all sub actions. </summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void RemoveAllSubActions();

        /// <summary> Remove a sub action. </summary>
        /// <param name="index">[in] The index of the action which is to be removed. This index is zero-based.</param>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void RemoveSubAction([In] int index);

        /// <summary> Destroy the Action object. </summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void Dispose();

        extern string Windows.Foundation.IStringable.ToString();
    }

    /// <summary>  
    /// The Javascript action class, which is common based on Action.  
    /// This class defines the JavaScript action, which is used to executing a Javascript script.
    /// </summary>
    /// <remarks> A PDF file may have an associated plug-in database of actions, 
    /// and each action may be triggered by events within the document (such as a mouse click or key press). When the user triggers an action, 
    /// the plug-in executes the actions and reports the results of the actions to the user interface. </remarks>
    [MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Version(0x01000000)]
    [Activatable(typeof(evviria.pdf.actions.IJavaScriptActionFactory), 0x01000000)]
    public sealed class JavaScriptAction : IAction, IJavaScriptActionClass, Windows.Foundation.IStringable
    {
        /// <summary> Construct a JavaScript action with an existing action object.</summary>
        public extern JavaScriptAction([In] evviria.pdf.actions.Action action);

        /// <summary> Get the count of sub actions.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern int GetSubActionCount();

        /// <summary> Check whether the action is empty.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern bool IsEmpty();

        /// <summary> Remove all sub actions.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>        
        public extern void RemoveAllSubActions();

        /// <summary> Remove a sub action.</summary>
        /// <param name="index">[in] The index of the action which is to be removed. This index is zero-based.</param>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>       
        public extern void RemoveSubAction([In] int index);

        /// <summary> Destroy the Action Object.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>         
        public extern void Dispose();

        /// <summary> Get JavaScript script of the action.</summary>
        /// <returns>The return value indicates success or failure.
        /// If failed, exceptions will be thrown. The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern string GetScript();

        /// <summary> Set JavaScript script for the action.</summary>
        /// <param name="script">[in] The java script of action.</param>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>          
        public extern void SetScript([In] string script);

        extern string Windows.Foundation.IStringable.ToString();
    }

    /// <summary> Expand e_Langeuage. </summary>
    [Version(0x01000000)]
    public enum Language
    {
        /// <summary> Unknown language. </summary>
        e_LanguageUnknown = 0x00,
        /// <summary> Simplified Chinese. </summary>
        e_LanguageCHS = 0x01,
        /// <summary> Traditional Chinese. </summary>
        e_LanguageCHT = 0x02,
        /// <summary> Danish. </summary>
        e_LanguageDAN = 0x03,
        /// <summary> German. </summary>
        e_LanguageDEU = 0x04,
        /// <summary> U.S. English. </summary>
        e_LanguageENU = 0x05,
        /// <summary> Spanish. </summary>
        e_LanguageESP = 0x06,
        /// <summary> French. </summary>
        e_LanguageFRA = 0x07,
        /// <summary> Italian. </summary>
        e_LanguageITA = 0x08,
        /// <summary> Korean. </summary>
        e_LanguageKOR = 0x09,
        /// <summary> Japanese. </summary>
        e_LanguageJPN = 0x0A,
        /// <summary> Dutch. </summary>
        e_LanguageNLD = 0x0B,
        /// <summary> Norwegian. </summary>
        e_LanguageNOR = 0x0C,
        /// <summary> Brazilian Portuguese. </summary>
        e_LanguagePTB = 0x0D,
        /// <summary> Finnish. </summary>
        e_LanguageSUO = 0x0E,
        /// <summary> Swedish. </summary>
        e_LanguageSVE = 0x0F
    }

    /// <summary>  
    /// The Launch action class, which is common based on Action.  
    /// This class defines the Launch action, which is used to launch an application, or open or print a document.
    /// </summary>
    /// <remarks> Generic Windows parameters related to application launching. The file used to set launch operation parameters.
    /// WinLaunchParams m_win_launch_params|File specification, can be used to windows file system path.The default directory, 
    /// can be used to set the default directory for executing files.
    /// The operation to perform. Valid value "open" or "print". You can specify this field (the default operation), "open" to open a document file, 
    /// or "print" to print a document file; if it is an executable file, this entry should be omitted. 
    /// Parameters that must be passed to the executable file. If the executable file is specified but does not need parameters, should be set to empty string. 
    /// Action parameter does not run in sandbox mode (enter into the sandbox mode enumeration value: e_AppModeNormal). 
    /// The MSI file does not support action parameters. To enable sandbox mode (use the sandbox is to attempt to open the file in a manner that most readers 
    /// would not know), the best practice to build the caller UI, and set the dictionary key V is "open", and the dictionary key F is file path in the action data. 
    /// </remarks> 
    [MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Version(0x01000000)]
    [Activatable(typeof(evviria.pdf.actions.ILaunchActionFactory), 0x01000000)]
    public sealed class LaunchAction : IAction, ILaunchActionClass, Windows.Foundation.IStringable
    {
        /// <summary> Initializes a Launch action with an existing Action object. </summary>
        /// <param name="action">[in] An existing Action object.
        /// Please refer to <see cref="Action"/> for detailed information.</param>
        public extern LaunchAction([In] evviria.pdf.actions.Action action);

        /// <summary> Gets the count of sub actions.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern int GetSubActionCount();

        /// <summary> Checks whether the action is empty.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern bool IsEmpty();

        /// <summary> Removes all sub actions.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void RemoveAllSubActions();

        /// <summary> Removes a sub action.</summary>
        /// <param name="index">[in] The index of the action which is to be removed. This index is zero-based.</param>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void RemoveSubAction([In] int index);

        /// <summary> Destroys the Action object.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void Dispose();

        /// <summary> Gets the operation parameter to pass to the executable file of the action.</summary>
        /// <returns>The return value indicates success or failure.
        /// If failed, exceptions will be thrown. The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern string GetWinAppOperation();

        /// <summary> Gets the parameters that must be passed to the executable file.</summary>
        /// <returns>The return value indicates success or failure.
        /// If failed, exceptions will be thrown. The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern string GetWinAppParameter();

        /// <summary> Gets the default directory of the action.</summary>
        /// <returns>The return value indicates success or failure.
        /// If failed, exceptions will be thrown. The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern string GetWinDefaultDirectory();
        
        /// <summary> Gets the file name of the action.</summary>
        /// <returns>The return value indicates success or failure.
        /// If failed, exceptions will be thrown. The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern string GetWinFileName();

        /// <summary> Sets the Windows launch parameters. </summary>
        /// <param name="file_name">[in] The file to be launched.</param>
        /// <param name="default_directory">[in] The default directory.</param>
        /// <param name="operation">[in] The operation parameter.</param>
        /// <param name="app_parameter">[in] The parameter to pass to the executable file.</param>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void SetWinLaunchParameter([In] string file_name, [In] string default_directory, [In] string operation, [In] string app_parameter);

        extern string Windows.Foundation.IStringable.ToString();
    }

    /// <summary> Define mail type, e_MailTypeDoc: PDF, e_MailTypeForm: FDF, e_MailTypeMsg:plain text.</summary> 
    [Version(0x01000000)]
    public enum MailType
    {   
        /// <summary>PDF document, attach whole document.</summary>  
        e_MailTypeDoc = 0x00,
        /// <summary>FDF file, only data of form fields and annotations.</summary>  
        e_MailTypeForm = 0x01,
        /// <summary>plain text e-mail message.</summary>  
        e_MailTypeMsg = 0x02   
    }
    

    /// <summary> This class defines the Menu List.</summary>
    [MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Version(0x01000000)]
    [Activatable(0x01000000)]
    [Activatable(typeof(evviria.pdf.actions.IMenuListFactory), 0x01000000)]
    public sealed class MenuList : Windows.Foundation.IClosable, IMenuListClass, Windows.Foundation.IStringable
    {
        public extern MenuList();
        public extern MenuList([In] evviria.pdf.actions.MenuList menu_list);
        public extern MenuList([In] int level, [In] string name);
        public extern void Close();
        public extern void Set([In] int level, [In] string name);
        extern string Windows.Foundation.IStringable.ToString();
    }

    /// <summary> This class defines the Menu Lists array, incremental array, it can automatically perform the expansion operation.</summary>
    [MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Version(0x01000000)]
    [Activatable(0x01000000)]
    [Activatable(typeof(evviria.pdf.actions.IMenuListArrayFactory), 0x01000000)]
    public sealed class MenuListArray : Windows.Foundation.IClosable, IMenuListArrayClass, Windows.Foundation.IStringable
    {
        public extern MenuListArray();
        public extern MenuListArray([In] evviria.pdf.actions.MenuListArray other);
        public extern void Close();
        public extern uint GetSize();
        public extern void RemoveAll();
        public extern void RemoveAt([In] uint index);
        extern string Windows.Foundation.IStringable.ToString();
    }

    /// <summary>  
    /// The Named action class, which is common based on Action.  
    /// This class defines the NamedType action, which is used to setting one of a predefined set of named actions for a document.
    /// </summary>
    /// <remarks> A PDF file may have an associated plug-in database of actions, 
    /// and each action may be triggered by events within the document (such as a mouse click or key press). When the user triggers an action, 
    /// the plug-in executes the actions and reports the results of the actions to the user interface. </remarks>
    [MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
    [ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
    [Version(0x01000000)]
    [Activatable(typeof(evviria.pdf.actions.INamedActionFactory), 0x01000000)]
    public sealed class NamedAction : IAction, INamedActionClass, Windows.Foundation.IStringable
    {
        /// <summary> Initializes a Named action with an existing Action object. </summary>
        /// <param name="action">[in] An existing Action object.
        /// Please refer to <see cref="Action"/> for detailed information.</param>
        public extern NamedAction([In] evviria.pdf.actions.Action action);

        /// <summary> Gets the count of sub actions.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern int GetSubActionCount();

        /// <summary> Checks whether the action is empty.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern bool IsEmpty();

        /// <summary> Removes all sub actions.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void RemoveAllSubActions();

        /// <summary> Removes a sub action.</summary>
        /// <param name="index">[in] The index of the action which is to be removed. This index is zero-based.</param>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void RemoveSubAction([In] int index);

        /// <summary> Destroys the Action object.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void Dispose();

        /// <summary> Gets the name of the action.</summary>
        /// <returns>The return value indicates success or failure.
        /// If failed, exceptions will be thrown. The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern string GetName();

        /// <summary> Sets the name of the action.</summary>
        /// <param name="name">[in] The name constants can be passed as an identifier to trigger actions in the application.
        /// Please refer to <see cref="e_NamedActionType"/> for detailed information.</param>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void SetName([In] string name);

        extern string Windows.Foundation.IStringable.ToString();
    }

#if EVVIRIA_WINDOWS_ACTIONS_DUPLICATE // RemoteGotoAction..URIAction: fuller copies in src/evviria/pdf/actions
    /// <summary>  
    /// The RemoteGotoAction action class, which is common based on Action.  
    /// This class defines the RemoteGotoAction action, which is used to jump to a specified destination in a declarative/embedding PDF file.
    /// </summary>
    /// <remarks> A PDF file may have an associated plug-in database of actions, 
    /// and each action may be triggered by events within the document (such as a mouse click or key press). When the user triggers an action, 
    /// the plug-in executes the actions and reports the results of the actions to the user interface. </remarks>
    public sealed class RemoteGotoAction : IAction
    {
        /// <param name="action">An existing action object.</param>
        public extern RemoteGotoAction([In] evviria.pdf.actions.Action action);

        /// <summary> Destroys the Action object.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void Dispose();

        /// <summary> Gets the target named destination in this PDF file.</summary>
        /// <returns>The return value indicates success or failure.
        /// If failed, exceptions will be thrown. The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern string GetDestinationName();

        /// <summary> Sets the destination name.</summary>
        /// <param name="dest_name">[in] The destination name.</param>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void SetDestinationName([In] string dest_name);
    }

    /// <summary>  
    /// The Rendition action class, which is common based on Action.  
    /// This class defines the Rendition action, which is used to Controlling the playing of multimedia content.
    /// </summary>
    /// <remarks> A PDF file may have an associated plug-in database of actions, 
    /// and each action may be triggered by events within the document (such as a mouse click or key press). When the user triggers an action, 
    /// the plug-in executes the actions and reports the results of the actions to the user interface. </remarks>
    public sealed class RenditionAction : IAction
    {
        /// <summary> Initializes a RenditionAction action with an existing Action object. </summary>
        /// <param name="action">[in] An existing Action object.
        /// Please refer to <see cref="Action"/> for detailed information.</param>
        public extern RenditionAction([In] evviria.pdf.actions.Action action);

        /// <summary> Destroys the Action object.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void Dispose();

        /// <summary> Gets the JavaScript attribute of the action.</summary>
        /// <returns>The return value indicates success or failure.
        /// If failed, exceptions will be thrown. The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern string GetJavaScript();

        /// <summary> Gets the rendition count.</summary>
        /// <returns>The return value indicates success or failure.
        /// If failed, exceptions will be thrown. The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern int GetRenditionCount();

        /// <summary> Sets the JavaScript attribute of the action.</summary>
        /// <param name="script">[in] The JavaScript attribute to be set.</param>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void SetJavaScript([In] string script);
    }

    /// <summary>  
    /// The ResetForm action class, which is common based on Action.  
    /// This class defines the ResetFrom action, which stands for restart form.
    /// </summary>
    /// <remarks> A PDF file may have an associated plug-in database of actions, 
    /// and each action may be triggered by events within the document (such as a mouse click or key press). When the user triggers an action, 
    /// the plug-in executes the actions and reports the results of the actions to the user interface. </remarks>
    public sealed class ResetFormAction : IAction
    {
        /// <summary> Add a reference to Action. </summary>
        /// <param name="action">[in] An existing Action object.
        /// Please refer to <see cref="Action"/> for detailed information.</param>
        public extern ResetFormAction([In] evviria.pdf.actions.Action action);

        /// <summary> Destroy the action. </summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void Dispose();
        
        /// <summary>  Get the flags. </summary>
        /// <returns>The flags, 0 for null.</returns>
        public extern int GetFlags();

        /// <summary> Set some form action flags, such as e_FlagInclude to include or
        /// e_FlagExclude to exclude several form action fields. </summary>
        /// <param name="flags">[in] The form flags to be set.Please redder to <see cref="Flags"/>
        /// for detailed information.</param>
        public extern void SetFlags([In] int flags);
    }

    /// <summary>  
    /// The SubmitForm action class, which is common based on Action.  
    /// This class defines the SubmitForm action, which is used to Gathers data from the document and transmits it to a uniform resource locator.
    /// </summary>
    /// <remarks> A PDF file may have an associated plug-in database of actions, 
    /// and each action may be triggered by events within the document (such as a mouse click or key press). When the user triggers an action, 
    /// the plug-in executes the actions and reports the results of the actions to the user interface. </remarks>
    public sealed class SubmitFormAction : IAction
    {
        /// <summary> Constructs a SubmitFormAction action with an existing Action object. </summary>
        /// <param name="action">[in] An existing Action object.
        /// Please refer to <see cref="Action"/> for detailed information.</param>
        public extern SubmitFormAction([In] evviria.pdf.actions.Action action);
        
        /// <summary> Destroys the Action object.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void Dispose();

        /// <summary> Gets some form action flags, such as e_FlagInclude to include or
        /// e_FlagExclude to exclude several form action fields. </summary>
        /// <returns>The flags.Please redder to <see cref="Flags"/> for detailed information.</returns>
        public extern int GetFlags();

        /// <summary> Gets the attribute URL of the action.</summary>
        /// <returns>The return value indicates success or failure.
        /// If failed, exceptions will be thrown. The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern string GetURL();

        /// <summary> Sets some form action flags, such as e_FlagInclude to include or
        /// e_FlagExclude to exclude several form action fields.</summary>
        /// <param name="flags">[in] The flags to be set.Please redder to <see cref="Flags"/> for detailed information.</param>        
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void SetFlags([In] int flags);
        
        /// <summary> Sets the attribute URL of the action.</summary>
        /// <param name="url">[in] The attribute URL to be set.</param>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void SetURL([In] string url);
    }

    /// <summary> 
    /// The URI action class, which is common based on Action.  
    /// This class defines the URI action, which is used to resolve URI for a document element. 
    /// </summary>
    /// <remarks> A PDF file may have an associated plug-in database of actions, 
    /// and each action may be triggered by events within the document (such as a mouse click or key press). When the user triggers an action, 
    /// the plug-in executes the actions and reports the results of the actions to the user interface. </remarks>
    public sealed class URIAction : IAction
    {
        /// <summary> Add a reference to Action.</summary>
        /// <param name="action">[in] An existing Action object.
        /// Please refer to <see cref="Action"/> for detailed information.</param>
        public extern URIAction([In] evviria.pdf.actions.Action action);

        /// <summary> Destroy the action.</summary>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void Dispose();

        /// <summary> Get a target URI specified by the URI action.</summary>
        /// <returns>A target URI.
        /// If failed, empty string "" is returned.
        /// </returns>
        public extern string GetURI();

        /// <summary> Determine whether the track position flag is set.  </summary>
        /// <returns>True means the flag has been set, while false means it is not.</returns>
        public extern bool IsTrackPosition();

        /// <summary> Set track mouse position flag.</summary>
        /// <param name="is_track_position">[in] The track position flag to be set.True means set, while false means not.</param>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void SetTrackPositionFlag([In] bool is_track_position);

        /// <summary> Set the target URI.</summary>
        /// <param name="uri">[in] The target URI.</param>
        /// <returns>The return value indicates success or failure. If failed, exceptions will be thrown.The following error codes are supported: 
        /// <see cref="e_ErrParam"/>. See <see cref="e_ErrCode"/> for more detailed description.</returns>
        public extern void SetURI([In] string uri);
    }
#endif
}
}
}
