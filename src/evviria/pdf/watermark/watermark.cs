#pragma warning disable 1591

namespace evviria.pdf.watermark
{
	
	/// <summary>
	/// Repeats FontStyle value for value, 0 and 1, so the two must change together for casts
	/// between them to hold.
	/// </summary>
	[global::Windows.Foundation.Metadata.Version(16777216)]
	internal enum InternalFontStyle
	{
		e_FontStyleNormal = 0,
		e_FontStyleUnderline = 1,
	};
	[global::Windows.Foundation.Metadata.Version(16777216)]
	public enum FontStyle
	{
		e_FontStyleNormal = 0,
		e_FontStyleUnderline = 1,
	};
	
	[global::System.Runtime.InteropServices.GuidAttribute("E4EB2CD3-81C3-5BD2-64C2-7245C9EF0DDB")]
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.watermark.Watermark))]
	internal interface IWatermarkClass
	{
		/// <summary>
		/// Height and width are returned as floats.
		/// </summary>
		float GetHeight();
		float GetWidth();
		bool IsEmpty();
	}
	
	[global::System.Runtime.InteropServices.GuidAttribute("EDC70C33-E5D8-53CF-5E23-5EDA0A4511F2")]
	[global::Windows.Foundation.Metadata.Version(16777216)]
	[global::Windows.Foundation.Metadata.ExclusiveToAttribute(typeof(global::evviria.pdf.watermark.Watermark))]
	internal interface IWatermarkFactory
	{
		/// <summary>
		/// Counting the trailing int parameters, the five overloads take 4, 6, 3, 7 and 1
		/// arguments. Because no two share an arity, none needs DefaultOverload, and each is told
		/// apart by its Overload metadata name.
		/// </summary>
		[global::Windows.Foundation.Metadata.Overload("CreateWatermark1")]
		global::evviria.pdf.watermark.Watermark CreateWatermark([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] global::evviria.common.Bitmap bitmap, [global::System.Runtime.InteropServices.In] global::evviria.pdf.watermark.WatermarkSettings settings, [global::System.Runtime.InteropServices.In] int unused);
		/// <summary>
		/// frame_index selects which frame of the Image to use, separate from the settings.
		/// </summary>
		[global::Windows.Foundation.Metadata.Overload("CreateWatermark2")]
		global::evviria.pdf.watermark.Watermark CreateWatermark([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] global::evviria.common.Image image, [global::System.Runtime.InteropServices.In] int frame_index, [global::System.Runtime.InteropServices.In] global::evviria.pdf.watermark.WatermarkSettings settings, [global::System.Runtime.InteropServices.In] int unused1, [global::System.Runtime.InteropServices.In] int unused2);
		[global::Windows.Foundation.Metadata.Overload("CreateWatermark3")]
		global::evviria.pdf.watermark.Watermark CreateWatermark([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFPage page, [global::System.Runtime.InteropServices.In] global::evviria.pdf.watermark.WatermarkSettings settings);
		[global::Windows.Foundation.Metadata.Overload("CreateWatermark4")]
		global::evviria.pdf.watermark.Watermark CreateWatermark([global::System.Runtime.InteropServices.In] global::evviria.pdf.PDFDoc document, [global::System.Runtime.InteropServices.In] string text, [global::System.Runtime.InteropServices.In] global::evviria.pdf.watermark.WatermarkTextProperties properties, [global::System.Runtime.InteropServices.In] global::evviria.pdf.watermark.WatermarkSettings settings, [global::System.Runtime.InteropServices.In] int unused1, [global::System.Runtime.InteropServices.In] int unused2, [global::System.Runtime.InteropServices.In] int unused3);
		/// <summary>
		/// Copy form: takes only another Watermark, with no document or settings.
		/// </summary>
		[global::Windows.Foundation.Metadata.Overload("CreateWatermark5")]
		global::evviria.pdf.watermark.Watermark CreateWatermark([global::System.Runtime.InteropServices.In] global::evviria.pdf.watermark.Watermark other);
	}
}
