/*
 * Declares the PSI type, its activation factory and the callback it reports through. A PSI is
 * built from a Bitmap, from a width and height, or by copying another PSI, and each constructor is
 * backed by one IPSIFactory.CreatePSI overload. Setters then fix its color, diameter and opacity.
 * An IPSICallback handed to SetCallback has a Refresh method that takes a PSI2 and a Rect, plus a
 * Release returning bool.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;
using GuidAttribute = Windows.Foundation.Metadata.GuidAttribute;

namespace evviria.pdf.psi
{
	/// <summary>
	/// This interface is internal, so only this assembly can implement it. PSI.SetCallback, which
	/// takes it, is itself reachable only through IPSIClass.
	/// </summary>
	[Guid(1657080834u, 21036, 20742, 109, 155, 88, 166, 178, 104, 181, 154)]
	[Version(16777216u)]
	internal interface IPSICallback
	{
		void Refresh(
			[global::System.Runtime.InteropServices.In] evviria.pdf.psi.PSI2 psi,
			[global::System.Runtime.InteropServices.In] evviria.common.fxcrt.Rect rect);

		bool Release();
	}

	[Guid(4257844572u, 31275, 21042, 66, 46, 115, 109, 118, 36, 49, 163)]
	[Version(16777216u)]
	[ExclusiveTo(typeof(PSI))]
	internal interface IPSIClass
	{
		bool IsEmpty();

		void SetCallback(
			[global::System.Runtime.InteropServices.In] evviria.pdf.psi.IPSICallback callback);

		void SetColor(
			[global::System.Runtime.InteropServices.In] int color);

		void SetDiameter(
			[global::System.Runtime.InteropServices.In] int diameter);

		void SetOpacity(
			[global::System.Runtime.InteropServices.In] float opacity);
	}

	[Guid(3579233763u, 24307, 24334, 74, 183, 50, 96, 244, 139, 5, 51)]
	[Version(16777216u)]
	[ExclusiveTo(typeof(PSI))]
	internal interface IPSIFactory
	{
		/// <summary>
		/// The Overload attributes give the three CreatePSI variants distinct names at the ABI, so
		/// each can be addressed separately there.
		/// </summary>
		[Overload("CreatePSI1")]
		evviria.pdf.psi.PSI CreatePSI(
			[global::System.Runtime.InteropServices.In] evviria.common.Bitmap bitmap,
			[global::System.Runtime.InteropServices.In] bool simulate);

		[Overload("CreatePSI2")]
		evviria.pdf.psi.PSI CreatePSI(
			[global::System.Runtime.InteropServices.In] evviria.pdf.psi.PSI other);

		[Overload("CreatePSI3")]
		evviria.pdf.psi.PSI CreatePSI(
			[global::System.Runtime.InteropServices.In] int width,
			[global::System.Runtime.InteropServices.In] int height,
			[global::System.Runtime.InteropServices.In] bool simulate);
	}

	/// <summary>
	/// PSI is activatable only through IPSIFactory and has no plain Activatable attribute, so there
	/// is no parameterless constructor.
	/// </summary>
	[MarshalingBehavior(MarshalingType.Agile)]
	[Threading(ThreadingModel.Both)]
	[Version(16777216u)]
	[Activatable(typeof(evviria.pdf.psi.IPSIFactory), 16777216u)]
	public sealed class PSI : global::Windows.Foundation.IClosable, evviria.pdf.psi.IPSIClass, global::Windows.Foundation.IStringable
	{
		public extern PSI(
			[global::System.Runtime.InteropServices.In] evviria.common.Bitmap bitmap,
			[global::System.Runtime.InteropServices.In] bool simulate);

		public extern PSI(
			[global::System.Runtime.InteropServices.In] evviria.pdf.psi.PSI other);

		public extern PSI(
			[global::System.Runtime.InteropServices.In] int width,
			[global::System.Runtime.InteropServices.In] int height,
			[global::System.Runtime.InteropServices.In] bool simulate);

		public extern void Close();

		public extern bool IsEmpty();

		/// <summary>
		/// This is an explicit interface implementation, so callers need an IPSIClass reference.
		/// Because that interface is internal, only code in this assembly can set the callback.
		/// </summary>
		extern void evviria.pdf.psi.IPSIClass.SetCallback(
			[global::System.Runtime.InteropServices.In] evviria.pdf.psi.IPSICallback callback);

		public extern void SetColor(
			[global::System.Runtime.InteropServices.In] int color);

		public extern void SetDiameter(
			[global::System.Runtime.InteropServices.In] int diameter);

		public extern void SetOpacity(
			[global::System.Runtime.InteropServices.In] float opacity);

		extern string global::Windows.Foundation.IStringable.ToString();
	}
}
