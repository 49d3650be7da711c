/*
 * Declares the encryption API for PDF documents. It covers data classes holding settings for the
 * certificate, custom and DRM schemes, and handler classes built from a base SecurityHandler. It
 * also covers the internal class and factory interfaces behind them, and the public callback
 * interfaces an application implements to supply keys and do cipher work. Each data class is
 * activatable with no arguments and also through its ExclusiveTo factory, whose overloads either
 * copy another instance or take the settings directly. Each handler factory takes a
 * SecurityHandler, and every callback interface extends ISecurityCallback. All class members are
 * extern, so their behavior lives in the runtime component.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;
using GuidAttribute = Windows.Foundation.Metadata.GuidAttribute;

namespace evviria.pdf.security
{
	/// <summary>
	/// Internal twin of the public CipherType, with identical names and values. Keeping each number
	/// equal means an integer cast between the two enums maps None, RC4 and AES onto each other.
	/// </summary>
	[Version(16777216u)]
	internal enum InternalCipherType : int
	{
		e_CipherNone = 0,
		e_CipherRC4 = 1,
		e_CipherAES = 2,
	}

	/// <summary>
	/// The plain Activatable attribute supplies the parameterless constructor, and the factory one
	/// backs the copy and settings constructors. IClosable makes Close the release member, whereas
	/// the handler classes use Dispose.
	/// </summary>
	[MarshalingBehavior(MarshalingType.Agile)]
	[Threading(ThreadingModel.Both)]
	[Version(16777216u)]
	[Activatable(16777216u)]
	[Activatable(typeof(evviria.pdf.security.ICertificateEncryptDataFactory), 16777216u)]
	public sealed class CertificateEncryptData : global::Windows.Foundation.IClosable, evviria.pdf.security.ICertificateEncryptDataClass, global::Windows.Foundation.IStringable
	{
		public extern CertificateEncryptData();

		public extern CertificateEncryptData(
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.CertificateEncryptData other);

		/// <summary>
		/// envelopes arrives as a vector of IBuffer. On the decrypting side,
		/// ICertificateSecurityCallback.GetDecryptionKey instead receives a single envelope as a
		/// byte array.
		/// </summary>
		public extern CertificateEncryptData(
			[global::System.Runtime.InteropServices.In] bool is_encrypt_metadata,
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.CipherType cipher,
			[global::System.Runtime.InteropServices.In] global::Windows.Foundation.Collections.IVector<global::Windows.Storage.Streams.IBuffer> envelopes);

		public extern void Close();

		extern string global::Windows.Foundation.IStringable.ToString();
	}

	/// <summary>
	/// Implements ISecurityHandler rather than IClosable. Its copy-style constructor accepts any
	/// SecurityHandler, not only another CertificateSecurityHandler, which matches the single
	/// method on ICertificateSecurityHandlerFactory.
	/// </summary>
	[MarshalingBehavior(MarshalingType.Agile)]
	[Threading(ThreadingModel.Both)]
	[Version(16777216u)]
	[Activatable(16777216u)]
	[Activatable(typeof(evviria.pdf.security.ICertificateSecurityHandlerFactory), 16777216u)]
	public sealed class CertificateSecurityHandler : evviria.pdf.security.ISecurityHandler, evviria.pdf.security.ICertificateSecurityHandlerClass, global::Windows.Foundation.IStringable
	{
		public extern CertificateSecurityHandler();

		public extern CertificateSecurityHandler(
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.SecurityHandler other);

		public extern bool IsEmpty();

		public extern void Dispose();

		extern string global::Windows.Foundation.IStringable.ToString();
	}

	/// <summary>
	/// e_CipherNone is 0, so a default-initialized CipherType field reads as no cipher.
	/// </summary>
	[Version(16777216u)]
	public enum CipherType : int
	{
		e_CipherNone = 0,
		e_CipherRC4 = 1,
		e_CipherAES = 2,
	}

	/// <summary>
	/// Unlike the certificate and DRM data classes, this one has Set. Set overwrites all three
	/// settings in place, with the same parameters as the settings constructor, so one instance can
	/// be reconfigured without creating another.
	/// </summary>
	[MarshalingBehavior(MarshalingType.Agile)]
	[Threading(ThreadingModel.Both)]
	[Version(16777216u)]
	[Activatable(16777216u)]
	[Activatable(typeof(evviria.pdf.security.ICustomEncryptDataFactory), 16777216u)]
	public sealed class CustomEncryptData : global::Windows.Foundation.IClosable, evviria.pdf.security.ICustomEncryptDataClass, global::Windows.Foundation.IStringable
	{
		public extern CustomEncryptData();

		public extern CustomEncryptData(
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.CustomEncryptData other);

		/// <summary>
		/// filter and sub_filter have the same names and types as the first two parameters of
		/// ICustomSecurityCallback.CreateContext.
		/// </summary>
		public extern CustomEncryptData(
			[global::System.Runtime.InteropServices.In] bool is_encrypt_metadata,
			[global::System.Runtime.InteropServices.In] string filter,
			[global::System.Runtime.InteropServices.In] string sub_filter);

		public extern void Close();

		public extern void Set(
			[global::System.Runtime.InteropServices.In] bool is_encrypt_metadata,
			[global::System.Runtime.InteropServices.In] string filter,
			[global::System.Runtime.InteropServices.In] string sub_filter);

		extern string global::Windows.Foundation.IStringable.ToString();
	}

	[MarshalingBehavior(MarshalingType.Agile)]
	[Threading(ThreadingModel.Both)]
	[Version(16777216u)]
	[Activatable(16777216u)]
	[Activatable(typeof(evviria.pdf.security.ICustomSecurityHandlerFactory), 16777216u)]
	public sealed class CustomSecurityHandler : evviria.pdf.security.ISecurityHandler, evviria.pdf.security.ICustomSecurityHandlerClass, global::Windows.Foundation.IStringable
	{
		public extern CustomSecurityHandler();

		public extern CustomSecurityHandler(
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.SecurityHandler other);

		public extern bool IsEmpty();

		public extern void Dispose();

		extern string global::Windows.Foundation.IStringable.ToString();
	}

	/// <summary>
	/// The settings constructor takes six values. cipher, key_length, is_owner and user_permissions
	/// match the return types of IDRMSecurityCallback's GetCipherType, GetKeyLength, IsOwner and
	/// GetUserPermissions, which answer per document and sub_filter.
	/// </summary>
	[MarshalingBehavior(MarshalingType.Agile)]
	[Threading(ThreadingModel.Both)]
	[Version(16777216u)]
	[Activatable(16777216u)]
	[Activatable(typeof(evviria.pdf.security.IDRMEncryptDataFactory), 16777216u)]
	public sealed class DRMEncryptData : global::Windows.Foundation.IClosable, evviria.pdf.security.IDRMEncryptDataClass, global::Windows.Foundation.IStringable
	{
		public extern DRMEncryptData();

		public extern DRMEncryptData(
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.DRMEncryptData other);

		public extern DRMEncryptData(
			[global::System.Runtime.InteropServices.In] bool is_encrypt_metadata,
			[global::System.Runtime.InteropServices.In] string sub_filter,
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.CipherType cipher,
			[global::System.Runtime.InteropServices.In] int key_length,
			[global::System.Runtime.InteropServices.In] bool is_owner,
			[global::System.Runtime.InteropServices.In] int user_permissions);

		public extern void Close();

		extern string global::Windows.Foundation.IStringable.ToString();
	}

	/// <summary>
	/// Besides IsEmpty and Dispose, this handler offers string key/value access through GetDRMValue
	/// and SetDRMValue, plus a VerifyEncryptionParams check. All of these are also listed on
	/// IDRMSecurityHandlerClass.
	/// </summary>
	[MarshalingBehavior(MarshalingType.Agile)]
	[Threading(ThreadingModel.Both)]
	[Version(16777216u)]
	[Activatable(16777216u)]
	[Activatable(typeof(evviria.pdf.security.IDRMSecurityHandlerFactory), 16777216u)]
	public sealed class DRMSecurityHandler : evviria.pdf.security.ISecurityHandler, evviria.pdf.security.IDRMSecurityHandlerClass, global::Windows.Foundation.IStringable
	{
		public extern DRMSecurityHandler();

		public extern DRMSecurityHandler(
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.SecurityHandler other);

		public extern bool IsEmpty();

		public extern void Dispose();

		public extern string GetDRMValue(
			[global::System.Runtime.InteropServices.In] string key);

		public extern bool SetDRMValue(
			[global::System.Runtime.InteropServices.In] string key,
			[global::System.Runtime.InteropServices.In] string val);

		public extern bool VerifyEncryptionParams();

		extern string global::Windows.Foundation.IStringable.ToString();
	}

	/// <summary>
	/// Holds only the copy and settings overloads. The parameterless CertificateEncryptData
	/// constructor comes from the plain Activatable attribute, not from this factory.
	/// </summary>
	[Guid(1809644260u, 50255, 23234, 97, 222, 109, 210, 59, 169, 64, 46)]
	[Version(16777216u)]
	[ExclusiveTo(typeof(CertificateEncryptData))]
	internal interface ICertificateEncryptDataFactory
	{
		[Overload("CreateCertificateEncryptData1")]
		evviria.pdf.security.CertificateEncryptData CreateCertificateEncryptData(
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.CertificateEncryptData other);

		[Overload("CreateCertificateEncryptData2")]
		evviria.pdf.security.CertificateEncryptData CreateCertificateEncryptData(
			[global::System.Runtime.InteropServices.In] bool is_encrypt_metadata,
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.CipherType cipher,
			[global::System.Runtime.InteropServices.In] global::Windows.Foundation.Collections.IVector<global::Windows.Storage.Streams.IBuffer> envelopes);
	}

	/// <summary>
	/// This interface is public, so the application implements it. GetDecryptionKey receives one
	/// envelope as a ReadOnlyArray, meaning the implementation reads the bytes but must not change
	/// them, and it returns the key as a string. GetSecurityType reports an EncryptType, a member
	/// every callback interface declared alongside this one also has.
	/// </summary>
	[Guid(1339070958u, 19412, 23099, 122, 58, 251, 30, 240, 9, 140, 38)]
	[Version(16777216u)]
	public interface ICertificateSecurityCallback : evviria.pdf.security.ISecurityCallback
	{
		string GetDecryptionKey(
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray] byte[] envelope_buffer);

		evviria.pdf.EncryptType GetSecurityType();
	}

	[Guid(3629771011u, 59258, 22205, 80, 82, 30, 117, 17, 85, 125, 254)]
	[Version(16777216u)]
	[ExclusiveTo(typeof(CertificateSecurityHandler))]
	internal interface ICertificateSecurityHandlerClass
	{
		void Dispose();
	}

	[Guid(648510429u, 47431, 24039, 121, 54, 124, 123, 21, 247, 85, 68)]
	[Version(16777216u)]
	[ExclusiveTo(typeof(CertificateSecurityHandler))]
	internal interface ICertificateSecurityHandlerFactory
	{
		evviria.pdf.security.CertificateSecurityHandler CreateCertificateSecurityHandler(
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.SecurityHandler other);
	}

	[Guid(1495175720u, 23343, 23562, 105, 77, 41, 170, 21, 183, 58, 83)]
	[Version(16777216u)]
	[ExclusiveTo(typeof(CustomEncryptData))]
	internal interface ICustomEncryptDataClass
	{
		void Set(
			[global::System.Runtime.InteropServices.In] bool is_encrypt_metadata,
			[global::System.Runtime.InteropServices.In] string filter,
			[global::System.Runtime.InteropServices.In] string sub_filter);
	}

	[Guid(1912109125u, 1645, 20741, 114, 205, 53, 76, 198, 111, 125, 148)]
	[Version(16777216u)]
	[ExclusiveTo(typeof(CustomEncryptData))]
	internal interface ICustomEncryptDataFactory
	{
		[Overload("CreateCustomEncryptData1")]
		evviria.pdf.security.CustomEncryptData CreateCustomEncryptData(
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.CustomEncryptData other);

		[Overload("CreateCustomEncryptData2")]
		evviria.pdf.security.CustomEncryptData CreateCustomEncryptData(
			[global::System.Runtime.InteropServices.In] bool is_encrypt_metadata,
			[global::System.Runtime.InteropServices.In] string filter,
			[global::System.Runtime.InteropServices.In] string sub_filter);
	}

	/// <summary>
	/// The largest callback contract. CreateContext returns an object built from filter, sub_filter
	/// and encrypt_info. The context parameter of GetCipher, GetEncryptKey, GetUserPermissions,
	/// IsOwner, GetEncryptedSize, EncryptData, GetDecryptedSize, StartDecryptor and ReleaseContext
	/// has that same object type, so the implementer decides what state it carries. Decryption adds
	/// a second object: StartDecryptor returns one, and DecryptData and FinishDecryptor each take
	/// an object named decryptor.
	/// </summary>
	[Guid(633029770u, 5443, 24237, 100, 31, 227, 26, 197, 32, 190, 72)]
	[Version(16777216u)]
	public interface ICustomSecurityCallback : evviria.pdf.security.ISecurityCallback
	{
		object CreateContext(
			[global::System.Runtime.InteropServices.In] string filter,
			[global::System.Runtime.InteropServices.In] string sub_filter,
			[global::System.Runtime.InteropServices.In] string encrypt_info);

		object DecryptData(
			[global::System.Runtime.InteropServices.In] object decryptor,
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray] byte[] encrypted_data);

		/// <summary>
		/// src_data is read-only to the implementer, while out_dst_buffer is a WriteOnlyArray that
		/// the caller allocates and the implementer fills. GetEncryptedSize takes the same context,
		/// obj_num, gen_num and src_data, so its result is the length to allocate. The bool result
		/// reports success.
		/// </summary>
		bool EncryptData(
			[global::System.Runtime.InteropServices.In] object context,
			[global::System.Runtime.InteropServices.In] int obj_num,
			[global::System.Runtime.InteropServices.In] int gen_num,
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray] byte[] src_data,
			[global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.WindowsRuntime.WriteOnlyArray] byte[] out_dst_buffer);

		string FinishDecryptor(
			[global::System.Runtime.InteropServices.In] object decryptor);

		evviria.pdf.security.CipherType GetCipher(
			[global::System.Runtime.InteropServices.In] object context);

		/// <summary>
		/// Takes only the source size, not the bytes, so the answer can depend only on the context
		/// and that length.
		/// </summary>
		int GetDecryptedSize(
			[global::System.Runtime.InteropServices.In] object context,
			[global::System.Runtime.InteropServices.In] int src_data_size);

		int GetEncryptedSize(
			[global::System.Runtime.InteropServices.In] object context,
			[global::System.Runtime.InteropServices.In] int obj_num,
			[global::System.Runtime.InteropServices.In] int gen_num,
			[global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray] byte[] src_data);

		string GetEncryptKey(
			[global::System.Runtime.InteropServices.In] object context);

		evviria.pdf.EncryptType GetSecurityType();

		/// <summary>
		/// Takes an incoming user_permission and returns an int, so the context can adjust or
		/// replace the permissions value passed in.
		/// </summary>
		int GetUserPermissions(
			[global::System.Runtime.InteropServices.In] object context,
			[global::System.Runtime.InteropServices.In] int user_permission);

		bool IsOwner(
			[global::System.Runtime.InteropServices.In] object context);

		bool ReleaseContext(
			[global::System.Runtime.InteropServices.In] object context);

		/// <summary>
		/// obj_num and gen_num are the same pair that EncryptData and GetEncryptedSize receive,
		/// identifying which indirect object's data the returned decryptor handles.
		/// </summary>
		object StartDecryptor(
			[global::System.Runtime.InteropServices.In] object context,
			[global::System.Runtime.InteropServices.In] int obj_num,
			[global::System.Runtime.InteropServices.In] int gen_num);
	}

	[Guid(4210395759u, 14987, 23025, 96, 5, 187, 119, 116, 24, 201, 23)]
	[Version(16777216u)]
	[ExclusiveTo(typeof(CustomSecurityHandler))]
	internal interface ICustomSecurityHandlerClass
	{
		void Dispose();
	}

	/// <summary>
	/// Like the other handler factories, this one takes a base SecurityHandler rather than a
	/// CustomSecurityHandler.
	/// </summary>
	[Guid(4147709384u, 32969, 24048, 107, 57, 137, 184, 117, 230, 77, 50)]
	[Version(16777216u)]
	[ExclusiveTo(typeof(CustomSecurityHandler))]
	internal interface ICustomSecurityHandlerFactory
	{
		evviria.pdf.security.CustomSecurityHandler CreateCustomSecurityHandler(
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.SecurityHandler other);
	}

	[Guid(3035010425u, 35065, 20719, 68, 116, 186, 61, 127, 143, 85, 217)]
	[Version(16777216u)]
	[ExclusiveTo(typeof(DRMEncryptData))]
	internal interface IDRMEncryptDataFactory
	{
		[Overload("CreateDRMEncryptData1")]
		evviria.pdf.security.DRMEncryptData CreateDRMEncryptData(
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.DRMEncryptData other);

		[Overload("CreateDRMEncryptData2")]
		evviria.pdf.security.DRMEncryptData CreateDRMEncryptData(
			[global::System.Runtime.InteropServices.In] bool is_encrypt_metadata,
			[global::System.Runtime.InteropServices.In] string sub_filter,
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.CipherType cipher,
			[global::System.Runtime.InteropServices.In] int key_length,
			[global::System.Runtime.InteropServices.In] bool is_owner,
			[global::System.Runtime.InteropServices.In] int user_permissions);
	}

	/// <summary>
	/// Unlike the custom callback, this one has no context object. Every getter except
	/// GetSecurityType takes the PDFDoc and sub_filter directly, so answers can differ per document
	/// and per sub_filter. It also declares its own Dispose.
	/// </summary>
	[Guid(1558476932u, 45029, 20558, 127, 249, 83, 236, 233, 64, 193, 37)]
	[Version(16777216u)]
	public interface IDRMSecurityCallback : evviria.pdf.security.ISecurityCallback
	{
		void Dispose();

		evviria.pdf.security.CipherType GetCipherType(
			[global::System.Runtime.InteropServices.In] evviria.pdf.PDFDoc document,
			[global::System.Runtime.InteropServices.In] string sub_filter);

		string GetFileID(
			[global::System.Runtime.InteropServices.In] evviria.pdf.PDFDoc document,
			[global::System.Runtime.InteropServices.In] string sub_filter);

		/// <summary>
		/// The initial key and the file ID are both returned as strings, like the keys in the other
		/// callbacks.
		/// </summary>
		string GetInitialKey(
			[global::System.Runtime.InteropServices.In] evviria.pdf.PDFDoc document,
			[global::System.Runtime.InteropServices.In] string sub_filter);

		int GetKeyLength(
			[global::System.Runtime.InteropServices.In] evviria.pdf.PDFDoc document,
			[global::System.Runtime.InteropServices.In] string sub_filter);

		evviria.pdf.EncryptType GetSecurityType();

		int GetUserPermissions(
			[global::System.Runtime.InteropServices.In] evviria.pdf.PDFDoc document,
			[global::System.Runtime.InteropServices.In] string sub_filter);

		bool IsOwner(
			[global::System.Runtime.InteropServices.In] evviria.pdf.PDFDoc document,
			[global::System.Runtime.InteropServices.In] string sub_filter);
	}

	/// <summary>
	/// Lists the four instance members that DRMSecurityHandler exposes publicly beyond IsEmpty.
	/// </summary>
	[Guid(1867880864u, 1002, 20903, 122, 164, 159, 228, 212, 54, 139, 220)]
	[Version(16777216u)]
	[ExclusiveTo(typeof(DRMSecurityHandler))]
	internal interface IDRMSecurityHandlerClass
	{
		void Dispose();

		string GetDRMValue(
			[global::System.Runtime.InteropServices.In] string key);

		bool SetDRMValue(
			[global::System.Runtime.InteropServices.In] string key,
			[global::System.Runtime.InteropServices.In] string val);

		bool VerifyEncryptionParams();
	}

	[Guid(453684146u, 23578, 21657, 66, 147, 34, 58, 83, 234, 100, 153)]
	[Version(16777216u)]
	[ExclusiveTo(typeof(DRMSecurityHandler))]
	internal interface IDRMSecurityHandlerFactory
	{
		evviria.pdf.security.DRMSecurityHandler CreateDRMSecurityHandler(
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.SecurityHandler other);
	}

	/// <summary>
	/// Offers a copy overload plus a settings overload. The settings overload takes
	/// publish_license, server_eul_list as a vector of IBuffer (as CertificateEncryptData takes
	/// envelopes), and irm_version as a float.
	/// </summary>
	[Guid(2409392123u, 62562, 22238, 126, 97, 73, 44, 32, 45, 149, 111)]
	[Version(16777216u)]
	[ExclusiveTo(typeof(RMSEncryptData))]
	internal interface IRMSEncryptDataFactory
	{
		[Overload("CreateRMSEncryptData1")]
		evviria.pdf.security.RMSEncryptData CreateRMSEncryptData(
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.RMSEncryptData other);

		[Overload("CreateRMSEncryptData2")]
		evviria.pdf.security.RMSEncryptData CreateRMSEncryptData(
			[global::System.Runtime.InteropServices.In] bool is_encrypt_metadata,
			[global::System.Runtime.InteropServices.In] string publish_license,
			[global::System.Runtime.InteropServices.In] global::Windows.Foundation.Collections.IVector<global::Windows.Storage.Streams.IBuffer> server_eul_list,
			[global::System.Runtime.InteropServices.In] float irm_version);
	}

	/// <summary>
	/// Inherits the whole ICustomSecurityCallback contract, so an implementer must also supply
	/// every context, encrypt and decrypt member. It redeclares GetSecurityType with the same
	/// signature, which in C# hides the inherited member. One public GetSecurityType method in an
	/// implementing class satisfies both declarations.
	/// </summary>
	[Guid(730707060u, 6804, 22020, 104, 30, 238, 197, 237, 96, 123, 8)]
	[Version(16777216u)]
	public interface IRMSSecurityCallback : evviria.pdf.security.ICustomSecurityCallback, evviria.pdf.security.ISecurityCallback
	{
		evviria.pdf.EncryptType GetSecurityType();
	}

	[Guid(2871846029u, 32823, 23555, 80, 187, 88, 129, 147, 143, 180, 8)]
	[Version(16777216u)]
	[ExclusiveTo(typeof(RMSSecurityHandler))]
	internal interface IRMSSecurityHandlerClass
	{
		void Dispose();
	}

	/// <summary>
	/// Has the same shape as the other handler factories: one method that takes a base
	/// SecurityHandler.
	/// </summary>
	[Guid(3363203384u, 61421, 22874, 108, 49, 102, 211, 56, 252, 128, 47)]
	[Version(16777216u)]
	[ExclusiveTo(typeof(RMSSecurityHandler))]
	internal interface IRMSSecurityHandlerFactory
	{
		evviria.pdf.security.RMSSecurityHandler CreateRMSSecurityHandler(
			[global::System.Runtime.InteropServices.In] evviria.pdf.security.SecurityHandler other);
	}
}
