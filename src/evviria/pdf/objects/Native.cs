/*
 * Declares the projected PDF object types. PDFObject holds one value made by a static factory: a
 * boolean, date-time, float, integer, name or string, or an indirect reference into a PDFDoc.
 * PDFStream holds stream data built from a PDFDictionary. Every member is extern, so the work is
 * done by the runtime component behind the projection. Both types share the IPDFObject getters and
 * an explicit IStringable.ToString.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Foundation.Metadata;

namespace evviria.pdf.objects
{
	/// <summary>
	/// Agile marshaling with the Both threading model lets an instance be called from any thread.
	/// Its static factories are declared on IPDFObjectStatic, which the Static attribute names.
	/// </summary>
	[MarshalingBehavior(MarshalingType.Agile)]
	[Threading(ThreadingModel.Both)]
	[Version(16777216u)]
	[Static(typeof(evviria.pdf.objects.IPDFObjectStatic), 16777216u)]
	public sealed class PDFObject : global::Windows.Foundation.IClosable, evviria.pdf.objects.IPDFObject, global::Windows.Foundation.IStringable
	{
		public static extern evviria.pdf.objects.PDFObject CreateFromBoolean(
			[global::System.Runtime.InteropServices.In] bool boolean_value);

		public static extern evviria.pdf.objects.PDFObject CreateFromDateTime(
			[global::System.Runtime.InteropServices.In] evviria.common.DateTime date_time);

		public static extern evviria.pdf.objects.PDFObject CreateFromFloat(
			[global::System.Runtime.InteropServices.In] float float_value);

		public static extern evviria.pdf.objects.PDFObject CreateFromInteger(
			[global::System.Runtime.InteropServices.In] int integer_value);

		public static extern evviria.pdf.objects.PDFObject CreateFromName(
			[global::System.Runtime.InteropServices.In] string name);

		public static extern evviria.pdf.objects.PDFObject CreateFromString(
			[global::System.Runtime.InteropServices.In] string string_value);

		/// <summary>
		/// This is the only factory that needs a document, because object_number identifies an
		/// indirect object only within that PDFDoc.
		/// </summary>
		public static extern evviria.pdf.objects.PDFObject CreateReference(
			[global::System.Runtime.InteropServices.In] evviria.pdf.PDFDoc document,
			[global::System.Runtime.InteropServices.In] int object_number);

		public extern void Release();

		public extern int GetObjNum();

		public extern int GetInteger();

		public extern float GetFloat();

		public extern bool GetBoolean();

		public extern string GetName();

		public extern string GetString();

		public extern string GetWideString();

		public extern void Close();

		extern string global::Windows.Foundation.IStringable.ToString();
	}

	/// <summary>
	/// Unlike PDFObject, this class is not IClosable, so Close is not available on it. Dispose is
	/// its teardown member, and Create is declared on IPDFStreamStatic.
	/// </summary>
	[MarshalingBehavior(MarshalingType.Agile)]
	[Threading(ThreadingModel.Both)]
	[Version(16777216u)]
	[Static(typeof(evviria.pdf.objects.IPDFStreamStatic), 16777216u)]
	public sealed class PDFStream : evviria.pdf.objects.IPDFObject, evviria.pdf.objects.IPDFStreamClass, global::Windows.Foundation.IStringable
	{
		public static extern evviria.pdf.objects.PDFStream Create(
			[global::System.Runtime.InteropServices.In] evviria.pdf.objects.PDFDictionary dictionary);

		public extern void Release();

		public extern int GetObjNum();

		public extern int GetInteger();

		public extern float GetFloat();

		public extern bool GetBoolean();

		public extern string GetName();

		public extern string GetString();

		public extern string GetWideString();

		public extern void Dispose();

		/// <summary>
		/// is_raw_data picks one form of the content. Pass the same flag to GetDataSize and GetData
		/// so that the size you get matches the bytes copied.
		/// </summary>
		public extern evviria.common.fxcrt.IFileReaderCallback ExportData(
			[global::System.Runtime.InteropServices.In] bool is_raw_data);

		public extern int GetDataSize(
			[global::System.Runtime.InteropServices.In] bool is_raw_data);

		/// <summary>
		/// out_buffer is a WriteOnlyArray, so the caller allocates it (sized from GetDataSize) and
		/// the callee writes its contents. The bool result reports whether the copy happened.
		/// </summary>
		public extern bool GetData(
			[global::System.Runtime.InteropServices.In] bool is_raw_data,
			[global::System.Runtime.InteropServices.In] uint size,
			[global::System.Runtime.InteropServices.Out][global::System.Runtime.InteropServices.WindowsRuntime.WriteOnlyArray] byte[] out_buffer);

		/// <summary>
		/// The size is passed beside the IBuffer, so it is given explicitly rather than taken from
		/// the buffer's Length.
		/// </summary>
		public extern void SetData(
			[global::System.Runtime.InteropServices.In] global::Windows.Storage.Streams.IBuffer buffer,
			[global::System.Runtime.InteropServices.In] uint size);

		extern string global::Windows.Foundation.IStringable.ToString();
	}
}
