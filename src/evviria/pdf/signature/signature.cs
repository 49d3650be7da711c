#pragma warning disable 1591

namespace evviria.pdf.signature
{
	/// <summary>
	/// Repeats CertValidity name for name and value for value, 0 through 7, so casting between the
	/// two keeps the meaning. Adding a member to one without the other would break that.
	/// </summary>
	[global::Windows.Foundation.Metadata.Version(16777216)]
	internal enum InternalCertValidity
	{
		e_CertValid = 0,
		e_CertExpired = 1,
		e_CertUnsupportType = 2,
		e_CertDataError = 3,
		e_CertInvalidPassword = 4,
		e_CertInvalidPath = 5,
		e_CertNotSet = 6,
		e_CertCannotGetPrivateKey = 7,
	};
	
	/// <summary>
	/// Repeats DigestAlgorithm exactly, 0 through 3, and must stay aligned with it for casts
	/// between them to hold.
	/// </summary>
	[global::Windows.Foundation.Metadata.Version(16777216)]
	internal enum InternalDigestAlgorithm
	{
		e_DigestSHA1 = 0,
		e_DigestSHA256 = 1,
		e_DigestSHA384 = 2,
		e_DigestSHA512 = 3,
	};
	
	/// <summary>
	/// An internal enum with contiguous values 0 through 5 and no public twin in this file.
	/// </summary>
	[global::Windows.Foundation.Metadata.Version(16777216)]
	internal enum SignatureKeyName
	{
		e_KeyNameSigner = 0,
		e_KeyNameLocation = 1,
		e_KeyNameReason = 2,
		e_KeyNameContactInfo = 3,
		e_KeyNameDN = 4,
		e_KeyNameText = 5,
	};
	
	/// <summary>
	/// Only e_SendResultSuccess is 0, and the other seven members take 1 through 7, so a success
	/// test can compare against zero.
	/// </summary>
	[global::Windows.Foundation.Metadata.Version(16777216)]
	internal enum InternalSendResult
	{
		e_SendResultSuccess = 0,
		e_SendResultFailToCreateSocket = 1,
		e_SendResultFailToConnect = 2,
		e_SendResultFailToSendData = 3,
		e_SendResultFailToReceiveData = 4,
		e_SendResultFailToRequest = 5,
		e_SendResultFailToGetData = 6,
		e_SendResultOutOfMemory = 7,
	};
	
	[global::Windows.Foundation.Metadata.Version(16777216)]
	internal enum InternalSignatureType
	{
		/// <summary>
		/// The values are 0 and 3, with nothing in between. They cross the ABI by number, so they
		/// must not be renumbered to close the gap.
		/// </summary>
		e_SignatureTypeOrdinary = 0,
		e_SignatureTypeTimeStamp = 3,
	};
	
	/// <summary>
	/// CheckCertificateValidity on ISignatureCallback returns this type. e_CertValid is 0, and the
	/// other seven values are distinct non-valid results.
	/// </summary>
	[global::Windows.Foundation.Metadata.Version(16777216)]
	public enum CertValidity
	{
		e_CertValid = 0,
		e_CertExpired = 1,
		e_CertUnsupportType = 2,
		e_CertDataError = 3,
		e_CertInvalidPassword = 4,
		e_CertInvalidPath = 5,
		e_CertNotSet = 6,
		e_CertCannotGetPrivateKey = 7,
	};
	/// <summary>
	/// This is the type of the digest_algorithm argument that Sign receives.
	/// </summary>
	[global::Windows.Foundation.Metadata.Version(16777216)]
	public enum DigestAlgorithm
	{
		e_DigestSHA1 = 0,
		e_DigestSHA256 = 1,
		e_DigestSHA384 = 2,
		e_DigestSHA512 = 3,
	};
	
	/// <summary>
	/// Public, so application code implements it. Six of its eight methods receive client_data, the
	/// exceptions being Release and IsNeedPadData, which lets an implementation carry its own
	/// per-operation context object between calls.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("FBA2F29E-C4CA-5879-5915-73A6C0F9BC71")]
	[global::Windows.Foundation.Metadata.Version(16777216)]
	public  interface ISignatureCallback
	{
		/// <summary>
		/// byte_range_array is a ReadOnlyArray, the WinRT pass-array pattern, so the implementation
		/// may read the ints but changes are not returned. The file reader and Signature are
		/// supplied only here, not to the later digest calls.
		/// </summary>
		bool StartCalcDigest([global::System.Runtime.InteropServices.In] global::evviria.common.fxcrt.IFileReaderCallback file, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray()] int[] byte_range_array, [global::System.Runtime.InteropServices.In] global::evviria.pdf.signature.Signature signature, [global::System.Runtime.InteropServices.In] object client_data);
		/// <summary>
		/// This call receives neither the file nor the byte ranges. Anything StartCalcDigest set up
		/// must therefore be kept in client_data or in the implementing object. It takes an
		/// IPauseCallback and returns an evviria.common.State.
		/// </summary>
		global::evviria.common.State ContinueCalcDigest([global::System.Runtime.InteropServices.In] object client_data, [global::System.Runtime.InteropServices.In] global::evviria.common.fxcrt.IPauseCallback pause);
		/// <summary>
		/// Like ContinueCalcDigest, this gets only client_data, so the digest must be reachable
		/// from that object or from the implementer's own fields.
		/// </summary>
		byte[] GetDigest([global::System.Runtime.InteropServices.In] object client_data);
		bool Release();
		/// <summary>
		/// The digest arrives as an IBuffer but the signed result goes back as byte[].
		/// cert_password is a read-only byte array, not a string.
		/// </summary>
		byte[] Sign([System.Runtime.InteropServices.In] global::Windows.Storage.Streams.IBuffer digest, [System.Runtime.InteropServices.In] string cert_path, [System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray()] byte[] cert_password, [System.Runtime.InteropServices.In] global::evviria.pdf.signature.DigestAlgorithm digest_algorithm, [System.Runtime.InteropServices.In] object client_data);
		/// <summary>
		/// The result is a raw int, not an enum, so the component reads its meaning by numeric
		/// value.
		/// </summary>
		int VerifySigState([global::System.Runtime.InteropServices.In] global::Windows.Storage.Streams.IBuffer digest, [global::System.Runtime.InteropServices.In] global::Windows.Storage.Streams.IBuffer signed_data, [global::System.Runtime.InteropServices.In] object client_data);
		/// <summary>
		/// It takes no arguments, so the answer cannot differ per signature or per client_data,
		/// only per implementing object.
		/// </summary>
		bool IsNeedPadData();
		/// <summary>
		/// The password comes as a read-only byte array here too, matching Sign.
		/// </summary>
		global::evviria.pdf.signature.CertValidity CheckCertificateValidity([global::System.Runtime.InteropServices.In] string cert_path, [global::System.Runtime.InteropServices.In] [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray()] byte[] cert_password, [System.Runtime.InteropServices.In] object client_data);
	}
	
	/// <summary>
	/// ExclusiveTo ties this to Signature, whose members from ClearSignedData to SetSubFilter
	/// repeat it in the same order.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("48E29EFE-9D16-530D-5772-D2AFF52E784B")]
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.signature.Signature))]
	internal interface ISignatureClass
	{
		bool ClearSignedData();
		void Dispose();
		int GetAppearanceFlags();
		/// <summary>
		/// Out with WriteOnlyArray is the WinRT fill-array pattern. The caller allocates the array
		/// and the callee writes its elements but cannot resize it, so the array must already be
		/// large enough. The bool result reports whether filling succeeded.
		/// </summary>
		bool GetByteRangeArray([global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.WindowsRuntime.WriteOnlyArray()] int[] out_byte_range_array);
		int GetCertCount();
		string GetCertificateInfo([global::System.Runtime.InteropServices.In] string key);
		string GetCert([global::System.Runtime.InteropServices.In] int index);
		string GetFilter();
		int GetState();
		string GetSubFilter();
		bool IsSigned();
		bool IsTimeStamp();
		void SetAppearanceContent([global::System.Runtime.InteropServices.In] string appearance_content);
		void SetAppearanceFlags([global::System.Runtime.InteropServices.In] int appearance_flags);
		void SetDefaultContentsLength([global::System.Runtime.InteropServices.In] int default_length);
		void SetFilter([global::System.Runtime.InteropServices.In] string filter);
		/// <summary>
		/// The metadata name here, SetImage2, must match the one on Signature.SetImage for the
		/// class to implement this interface member.
		/// </summary>
		[global::Windows.Foundation.Metadata.Overload("SetImage2")]
		void SetImage([global::System.Runtime.InteropServices.In] string file_path, [global::System.Runtime.InteropServices.In] int frame_index);
		void SetSubFilter([global::System.Runtime.InteropServices.In] string sub_filter);
	}
	
	/// <summary>
	/// The two overloads take two arguments and one argument, so their arities differ and no
	/// DefaultOverload is needed. Signature has no parameterless Activatable, which makes these its
	/// only constructors.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("FED596F9-5247-538D-5FD9-D7C54C161DE6")]
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.signature.Signature))]
	internal interface ISignatureFactory
	{
		/// <summary>
		/// Builds a Signature from a document and a raw signature field dictionary.
		/// </summary>
		[global::Windows.Foundation.Metadata.Overload("CreateSignature2")]
		global::evviria.pdf.signature.Signature CreateSignature([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFDictionary sig_field_dict);
		/// <summary>
		/// Builds a Signature from an existing interform Field.
		/// </summary>
		[global::Windows.Foundation.Metadata.Overload("CreateSignature1")]
		global::evviria.pdf.signature.Signature CreateSignature([global::System.Runtime.InteropServices.In] global::evviria.pdf.interform.Field field);
	}
	
	[global::System.Runtime.InteropServices.GuidAttribute("0AEF65D4-7E70-5CD9-6B55-78C77274B4E2")]
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.signature.TimeStampServer))]
	internal interface ITimeStampServerClass
	{
		string GetTimeStampMessage();
		bool IsEmpty();
	}
	
	/// <summary>
	/// The only factory method is a copy. With no parameterless activation on TimeStampServer, new
	/// instances start from one the manager or a caller already has.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("7923A7CD-54D9-5EC5-59BF-928D0CC4BF87")]
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.signature.TimeStampServer))]
	internal interface ITimeStampServerFactory
	{
		global::evviria.pdf.signature.TimeStampServer CreateTimeStampServer([global::System.Runtime.InteropServices.In] global::evviria.pdf.signature.TimeStampServer other);
	}
	
	/// <summary>
	/// TimeStampServerMgr's Static attribute points here, so every static member of that class maps
	/// onto a member of this interface.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("8546121F-D2E1-5AEA-59F2-BEAD9B59E411")]
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.signature.TimeStampServerMgr))]
	internal interface ITimeStampServerMgrStatic
	{
		/// <summary>
		/// Server name, URL, user name and password are all plain strings, and the new server comes
		/// back as a TimeStampServer.
		/// </summary>
		global::evviria.pdf.signature.TimeStampServer AddServer([global::System.Runtime.InteropServices.In] string server_name, [global::System.Runtime.InteropServices.In] string server_url, [global::System.Runtime.InteropServices.In] string user_name, [global::System.Runtime.InteropServices.In] string password);
		global::evviria.pdf.signature.TimeStampServer GetDefaultServer();
		int GetServerCount();
		int GetServerIndex([global::System.Runtime.InteropServices.In] global::evviria.pdf.signature.TimeStampServer server);
		global::evviria.pdf.signature.TimeStampServer GetServer([global::System.Runtime.InteropServices.In] int index);
		/// <summary>
		/// Reports its outcome as an evviria.common.ErrorCode value.
		/// </summary>
		global::evviria.common.ErrorCode Initialize();
		void Release();
		/// <summary>
		/// Both RemoveServer forms take one argument, and WinRT requires one of the same-arity
		/// overloads to carry DefaultOverload. The int index form is marked, so projections that
		/// cannot pick overloads by type, such as JavaScript, reach that one.
		/// </summary>
		[global::Windows.Foundation.Metadata.Overload("RemoveServer1")]
		void RemoveServer([global::System.Runtime.InteropServices.In] global::evviria.pdf.signature.TimeStampServer server);
		[global::Windows.Foundation.Metadata.Overload("RemoveServer2")]
		[global::Windows.Foundation.Metadata.DefaultOverload]
		void RemoveServer([global::System.Runtime.InteropServices.In] int index);
		/// <summary>
		/// SetDefaultServer follows the same pattern, with the index form as the default overload.
		/// </summary>
		[global::Windows.Foundation.Metadata.Overload("SetDefaultServer1")]
		void SetDefaultServer([global::System.Runtime.InteropServices.In] global::evviria.pdf.signature.TimeStampServer server);
		[global::Windows.Foundation.Metadata.Overload("SetDefaultServer2")]
		[global::Windows.Foundation.Metadata.DefaultOverload]
		void SetDefaultServer([global::System.Runtime.InteropServices.In] int index);
	}
	
	/// <summary>
	/// Implementing IField as well as ISignatureClass lets a Signature stand wherever an interform
	/// field interface is expected. Only the factory activates it, and it is agile with
	/// ThreadingModel.Both.
	/// </summary>
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.signature.ISignatureFactory), 16777216)]
	[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
	[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
	public sealed class Signature : global::evviria.pdf.interform.IField, global::evviria.pdf.signature.ISignatureClass, global::Windows.Foundation.IStringable
	{
		public extern Signature([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.objects.PDFDictionary sig_field_dict);
		public extern Signature([global::System.Runtime.InteropServices.In] global::evviria.pdf.interform.Field field);
		/// <summary>
		/// IsEmpty through Reset are absent from ISignatureClass, so they are the members that
		/// satisfy IField, the class's only other non-IStringable interface.
		/// </summary>
		public extern bool IsEmpty();
		public extern int GetFlags();
		public extern void SetFlags([global::System.Runtime.InteropServices.In] int flags);
		public extern string GetName();
		public extern string GetDefaultValue();
		public extern void SetDefaultValue([global::System.Runtime.InteropServices.In] string value);
		public extern string GetValue();
		public extern void SetValue([global::System.Runtime.InteropServices.In] string value);
		public extern string GetAlternateName();
		public extern void SetAlternateName([global::System.Runtime.InteropServices.In] string alternate_name);
		public extern string GetMappingName();
		public extern void SetMappingName([global::System.Runtime.InteropServices.In] string name);
		public extern int GetMaxLength();
		public extern void SetMaxLength([global::System.Runtime.InteropServices.In] int max_length);
		public extern int GetTopVisibleIndex();
		public extern void SetTopVisibleIndex([global::System.Runtime.InteropServices.In] int index);
		[global::Windows.Foundation.Metadata.Overload("GetControlCount1")]
		public extern int GetControlCount();
		public extern bool Reset();
		/// <summary>
		/// ClearSignedData through SetSubFilter mirror ISignatureClass member for member. Any
		/// member added to either side needs the same signature and attributes on the other, such
		/// as Overload("SetImage2").
		/// </summary>
		public extern bool ClearSignedData();
		public extern void Dispose();
		public extern int GetAppearanceFlags();
		public extern bool GetByteRangeArray([global::System.Runtime.InteropServices.Out] [global::System.Runtime.InteropServices.WindowsRuntime.WriteOnlyArray()] int[] out_byte_range_array);
		public extern int GetCertCount();
		public extern string GetCertificateInfo([System.Runtime.InteropServices.In] string key);
		public extern string GetCert([global::System.Runtime.InteropServices.In] int index);
		public extern string GetFilter();
		public extern int GetState();
		public extern string GetSubFilter();
		public extern bool IsSigned();
		public extern bool IsTimeStamp();
		public extern void SetAppearanceContent([System.Runtime.InteropServices.In] string appearance_content);
		public extern void SetAppearanceFlags([System.Runtime.InteropServices.In] int appearance_flags);
		public extern void SetDefaultContentsLength([System.Runtime.InteropServices.In] int default_length);
		public extern void SetFilter([System.Runtime.InteropServices.In] string filter);
		[global::Windows.Foundation.Metadata.Overload("SetImage2")]
		public extern void SetImage([System.Runtime.InteropServices.In] string file_path, [System.Runtime.InteropServices.In] int frame_index);
		public extern void SetSubFilter([System.Runtime.InteropServices.In] string sub_filter);
		extern string global::Windows.Foundation.IStringable.ToString();
	}
	
	/// <summary>
	/// Only the factory activates it, through the copy constructor, and Close comes from IClosable.
	/// </summary>
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.signature.ITimeStampServerFactory), 16777216)]
	[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
	[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
	public sealed class TimeStampServer : global::evviria.pdf.signature.ITimeStampServerClass, global::Windows.Foundation.IClosable, global::Windows.Foundation.IStringable
	{
		/// <summary>
		/// Copies another TimeStampServer through ITimeStampServerFactory.
		/// </summary>
		public extern TimeStampServer([global::System.Runtime.InteropServices.In] global::evviria.pdf.signature.TimeStampServer other);
		public extern void Close();
		public extern string GetTimeStampMessage();
		public extern bool IsEmpty();
		extern string global::Windows.Foundation.IStringable.ToString();
	}
	
	/// <summary>
	/// Activatable with no type allows a parameterless instance, while the Static attribute
	/// supplies the server-list members. An instance itself has only Close and ToString, so
	/// creating one gives no extra access to servers.
	/// </summary>
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.Activatable(16777216)]
	[global::Windows.Foundation.Metadata.Static(typeof(global::evviria.pdf.signature.ITimeStampServerMgrStatic), 16777216)]
	[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
	[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
	public sealed class TimeStampServerMgr : global::Windows.Foundation.IClosable, global::Windows.Foundation.IStringable
	{
		public extern TimeStampServerMgr();
		/// <summary>
		/// The static members from AddServer to SetDefaultServer repeat ITimeStampServerMgrStatic,
		/// including its overload names and DefaultOverload marks, and must stay in step with it.
		/// </summary>
		public static extern global::evviria.pdf.signature.TimeStampServer AddServer([global::System.Runtime.InteropServices.In] string server_name, [global::System.Runtime.InteropServices.In] string server_url, [global::System.Runtime.InteropServices.In] string user_name, [global::System.Runtime.InteropServices.In] string password);
		public static extern global::evviria.pdf.signature.TimeStampServer GetDefaultServer();
		public static extern int GetServerCount();
		public static extern int GetServerIndex([global::System.Runtime.InteropServices.In] global::evviria.pdf.signature.TimeStampServer server);
		public static extern global::evviria.pdf.signature.TimeStampServer GetServer([global::System.Runtime.InteropServices.In] int index);
		public static extern global::evviria.common.ErrorCode Initialize();
		public static extern void Release();
		[global::Windows.Foundation.Metadata.Overload("RemoveServer1")]
		public static extern void RemoveServer([global::System.Runtime.InteropServices.In] global::evviria.pdf.signature.TimeStampServer server);
		[global::Windows.Foundation.Metadata.Overload("RemoveServer2")]
		[global::Windows.Foundation.Metadata.DefaultOverload]
		public static extern void RemoveServer([global::System.Runtime.InteropServices.In] int index);
		[global::Windows.Foundation.Metadata.Overload("SetDefaultServer1")]
		public static extern void SetDefaultServer([global::System.Runtime.InteropServices.In] global::evviria.pdf.signature.TimeStampServer server);
		[global::Windows.Foundation.Metadata.Overload("SetDefaultServer2")]
		[global::Windows.Foundation.Metadata.DefaultOverload]
		public static extern void SetDefaultServer([global::System.Runtime.InteropServices.In] int index);
		public extern void Close();
		extern string global::Windows.Foundation.IStringable.ToString();
	}
}
