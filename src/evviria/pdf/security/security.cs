#pragma warning disable 1591

namespace evviria.pdf.security
{
	
	/// <summary>
	/// Public, so application code may implement it and hand it to the component. The GuidAttribute
	/// fixes the interface ID that the component queries for, so changing the GUID breaks every
	/// existing implementer and caller.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("70544524-56B4-5368-5E61-AC46048E06E2")]
	[global::Windows.Foundation.Metadata.Version(16777216)]
	public  interface ISecurityCallback
	{
		/// <summary>
		/// Reports the evviria.pdf EncryptType that this callback stands for.
		/// </summary>
		global::evviria.pdf.EncryptType GetSecurityType();
		bool Release();
	}
	
	/// <summary>
	/// SecurityHandler, StdSecurityHandler and RMSSecurityHandler each implement this with their
	/// own extern IsEmpty, so code holding any of the three can test emptiness through this one
	/// interface.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("D40CE118-D053-5ED6-6437-B5A18AE9AC76")]
	[global::Windows.Foundation.Metadata.Version(16777216)]
	public  interface ISecurityHandler
	{
		bool IsEmpty();
	}
	
	/// <summary>
	/// ExclusiveTo lets only SecurityHandler implement this factory. Its one method backs the
	/// SecurityHandler(SecurityHandler other) constructor that the class's second Activatable
	/// attribute names.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("56D27BEC-6FA2-5641-5982-928E2C1D3D1C")]
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.security.SecurityHandler))]
	internal interface ISecurityHandlerFactory
	{
		global::evviria.pdf.security.SecurityHandler CreateSecurityHandler([global::System.Runtime.InteropServices.In] global::evviria.pdf.security.SecurityHandler other);
	}
	
	[global::System.Runtime.InteropServices.GuidAttribute("7F796C26-FAE8-5335-567E-1A74679BE3B0")]
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.security.StdEncryptData))]
	internal interface IStdEncryptDataFactory
	{
		/// <summary>
		/// Overload gives each form its own metadata name: CreateStdEncryptData1 for the copy form
		/// and CreateStdEncryptData2 for the four-argument form. They take one and four arguments,
		/// so no DefaultOverload is required.
		/// </summary>
		[global::Windows.Foundation.Metadata.Overload("CreateStdEncryptData1")]
		global::evviria.pdf.security.StdEncryptData CreateStdEncryptData([global::System.Runtime.InteropServices.In] global::evviria.pdf.security.StdEncryptData other);
		/// <summary>
		/// The four parameters match, in order, the four-argument StdEncryptData constructor that
		/// this method backs.
		/// </summary>
		[global::Windows.Foundation.Metadata.Overload("CreateStdEncryptData2")]
		global::evviria.pdf.security.StdEncryptData CreateStdEncryptData([global::System.Runtime.InteropServices.In] bool is_encrypt_metadata, [global::System.Runtime.InteropServices.In] int user_permissions, [global::System.Runtime.InteropServices.In] global::evviria.pdf.security.CipherType cipher, [global::System.Runtime.InteropServices.In] int key_length);
	}
	
	/// <summary>
	/// StdSecurityHandler does not list IClosable, unlike SecurityHandler, so the Dispose declared
	/// here is its only release member.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("74404F88-7D4D-5090-5B1D-14E1D0C86037")]
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.security.StdSecurityHandler))]
	internal interface IStdSecurityHandlerClass
	{
		void Dispose();
		/// <summary>
		/// modify_flags arrives as a plain int, not as an enum, so nothing in this declaration
		/// limits which values a caller can pass.
		/// </summary>
		void SetAES256ModifyFlags([global::System.Runtime.InteropServices.In] int modify_flags);
	}
	
	/// <summary>
	/// The argument is the general SecurityHandler, not a StdSecurityHandler, so a standard handler
	/// is made from whatever SecurityHandler the caller already holds.
	/// </summary>
	[global::System.Runtime.InteropServices.GuidAttribute("7BE361BF-4026-5FEB-7CF1-D91363076461")]
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.security.StdSecurityHandler))]
	internal interface IStdSecurityHandlerFactory
	{
		global::evviria.pdf.security.StdSecurityHandler CreateStdSecurityHandler([global::System.Runtime.InteropServices.In] global::evviria.pdf.security.SecurityHandler other);
	}
	
	/// <summary>
	/// The first Activatable, which names no type, permits the parameterless constructor, and the
	/// second routes the two constructors with arguments through the factory. ThreadingModel.Both
	/// with Agile marshaling means instances can be made in either apartment type and called from
	/// any thread without a proxy.
	/// </summary>
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.Activatable(16777216)]
	[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.security.IRMSEncryptDataFactory), 16777216)]
	[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
	[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
	public sealed class RMSEncryptData : global::evviria.pdf.security.IRMSEncryptDataClass, global::Windows.Foundation.IClosable, global::Windows.Foundation.IStringable
	{
		public extern RMSEncryptData();
		public extern RMSEncryptData([global::System.Runtime.InteropServices.In] global::evviria.pdf.security.RMSEncryptData other);
		/// <summary>
		/// irm_version is a float, while the list of server buffers comes as a WinRT IVector of
		/// IBuffer rather than a C# array.
		/// </summary>
		public extern RMSEncryptData([global::System.Runtime.InteropServices.In] bool is_encrypt_metadata, [global::System.Runtime.InteropServices.In] string publish_license, [global::System.Runtime.InteropServices.In] global::Windows.Foundation.Collections.IVector<global::Windows.Storage.Streams.IBuffer> server_eul_list, [global::System.Runtime.InteropServices.In] float irm_version);
		public extern void Close();
		/// <summary>
		/// ToString is implemented explicitly, so it is reached through IStringable and does not
		/// override object.ToString.
		/// </summary>
		extern string global::Windows.Foundation.IStringable.ToString();
	}
	
	/// <summary>
	/// Activation follows RMSEncryptData: a parameterless form plus a factory, here taking a
	/// general SecurityHandler. Release goes through Dispose because IClosable is not listed.
	/// </summary>
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.Activatable(16777216)]
	[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.security.IRMSSecurityHandlerFactory), 16777216)]
	[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
	[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
	public sealed class RMSSecurityHandler : global::evviria.pdf.security.ISecurityHandler, global::evviria.pdf.security.IRMSSecurityHandlerClass, global::Windows.Foundation.IStringable
	{
		public extern RMSSecurityHandler();
		public extern RMSSecurityHandler([global::System.Runtime.InteropServices.In] global::evviria.pdf.security.SecurityHandler other);
		public extern bool IsEmpty();
		public extern void Dispose();
		extern string global::Windows.Foundation.IStringable.ToString();
	}
	
	/// <summary>
	/// This is the only handler class here that implements IClosable, so it is released with Close
	/// rather than Dispose.
	/// </summary>
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.Activatable(16777216)]
	[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.security.ISecurityHandlerFactory), 16777216)]
	[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
	[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
	public sealed class SecurityHandler : global::evviria.pdf.security.ISecurityHandler, global::Windows.Foundation.IClosable, global::Windows.Foundation.IStringable
	{
		public extern SecurityHandler();
		/// <summary>
		/// Copies from another SecurityHandler through ISecurityHandlerFactory.
		/// </summary>
		public extern SecurityHandler([global::System.Runtime.InteropServices.In] global::evviria.pdf.security.SecurityHandler other);
		public extern bool IsEmpty();
		public extern void Close();
		extern string global::Windows.Foundation.IStringable.ToString();
	}
	
	/// <summary>
	/// Activation mirrors IStdEncryptDataFactory: a parameterless form plus the two factory
	/// overloads shown at its declaration.
	/// </summary>
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.Activatable(16777216)]
	[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.security.IStdEncryptDataFactory), 16777216)]
	[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
	[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
	public sealed class StdEncryptData : global::evviria.pdf.security.IStdEncryptDataClass, global::Windows.Foundation.IClosable, global::Windows.Foundation.IStringable
	{
		public extern StdEncryptData();
		public extern StdEncryptData([global::System.Runtime.InteropServices.In] global::evviria.pdf.security.StdEncryptData other);
		/// <summary>
		/// user_permissions and key_length are plain ints, and cipher is a CipherType from this
		/// namespace; nothing here checks their ranges.
		/// </summary>
		public extern StdEncryptData([global::System.Runtime.InteropServices.In] bool is_encrypt_metadata, [global::System.Runtime.InteropServices.In] int user_permissions, [global::System.Runtime.InteropServices.In] global::evviria.pdf.security.CipherType cipher, [global::System.Runtime.InteropServices.In] int key_length);
		public extern void Close();
		extern string global::Windows.Foundation.IStringable.ToString();
	}
	
	/// <summary>
	/// Dispose and SetAES256ModifyFlags come from IStdSecurityHandlerClass and IsEmpty from
	/// ISecurityHandler, so any change to those interfaces must be mirrored here with the same
	/// signatures.
	/// </summary>
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.Activatable(16777216)]
	[global::Windows.Foundation.Metadata.Activatable(typeof(global::evviria.pdf.security.IStdSecurityHandlerFactory), 16777216)]
	[global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
	[global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
	public sealed class StdSecurityHandler : global::evviria.pdf.security.ISecurityHandler, global::evviria.pdf.security.IStdSecurityHandlerClass, global::Windows.Foundation.IStringable
	{
		public extern StdSecurityHandler();
		public extern StdSecurityHandler([global::System.Runtime.InteropServices.In] global::evviria.pdf.security.SecurityHandler other);
		public extern bool IsEmpty();
		public extern void Dispose();
		public extern void SetAES256ModifyFlags([global::System.Runtime.InteropServices.In] int modify_flags);
		extern string global::Windows.Foundation.IStringable.ToString();
	}
}
