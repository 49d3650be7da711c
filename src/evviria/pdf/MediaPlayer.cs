/*
 * Wraps a native media player dictionary and exposes its software URI and operating system
 * identifiers through PDFModulePINVOKE. SetOSIdentifiers converts each IBuffer to a UTF-8 string,
 * collects the strings in a StringArray and hands the array to native code in one call. GetDict
 * gives a non-owning view of the dictionary, or null.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Windows.Storage.Streams;

namespace evviria.pdf {

[Windows.Foundation.Metadata.ActivatableAttribute(typeof(IMediaPlayerFactory), 0x1000000)]
[Windows.Foundation.Metadata.ThreadingAttribute(Windows.Foundation.Metadata.ThreadingModel.Both)]
[Windows.Foundation.Metadata.MarshalingBehaviorAttribute(Windows.Foundation.Metadata.MarshalingType.Agile)]
[Windows.Foundation.Metadata.VersionAttribute(0x1000000)]
[global::System.Runtime.CompilerServices.SpecialName]
internal sealed partial class MediaPlayer2 : global::System.IDisposable, IMediaPlayerClass {
	private global::System.IntPtr swigCPtr;
	private bool swigCMemOwn;

	internal MediaPlayer2(global::System.IntPtr cPtr, bool cMemoryOwn) {
		swigCMemOwn = cMemoryOwn;
		swigCPtr = cPtr;
	}

	internal static global::System.IntPtr getCPtr(MediaPlayer2 obj) {
		return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
	}

	~MediaPlayer2() {
		Dispose();
	}

	/// <summary>
	/// Builds an owning native media player from the given dictionary; a null dictionary is sent as
	/// IntPtr.Zero.
	/// </summary>
	public MediaPlayer2([In] global::evviria.pdf.objects.PdfDictionary media_player_dict) : this(PDFModulePINVOKE.new_MediaPlayer__SWIG_0(global::evviria.pdf.objects.PdfDictionary.getCPtr(media_player_dict)), true) {
	}

	public bool IsEmpty() {
		return PDFModulePINVOKE.MediaPlayer_IsEmpty(swigCPtr);
	}

	public global::evviria.pdf.objects.PdfDictionary GetDict() {
		global::System.IntPtr cPtr = PDFModulePINVOKE.MediaPlayer_GetDict(swigCPtr);
		global::evviria.pdf.objects.PdfDictionary ret = (cPtr == global::System.IntPtr.Zero) ? null : new global::evviria.pdf.objects.PdfDictionary(cPtr, false);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
		return ret;
	}

	public string GetSoftwareURI() {
		return PDFModulePINVOKE.MediaPlayer_GetSoftwareURI(swigCPtr);
	}

	public void SetSoftwareURI(string uri) {
		PDFModulePINVOKE.MediaPlayer_SetSoftwareURI(swigCPtr, uri);
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

	public IList<IBuffer> GetOSIdentifiers() {
		return null;
	}

	public void SetOSIdentifiers(IList<IBuffer> identifier_array) {
		global::evviria.common.StringArray identifiers = new global::evviria.common.StringArray();
		// A null list throws NullReferenceException as soon as the foreach starts, before any
		// native call.
		foreach (IBuffer identifier in identifier_array) {
			byte[] bytes = new byte[identifier.Length];
			// For example, a buffer holding bytes 0x41 0x42 decodes to "AB". Bytes that are not
			// valid UTF-8 are replaced with U+FFFD instead of raising an error.
			DataReader.FromBuffer(identifier).ReadBytes(bytes);
			identifiers.Add(global::System.Text.Encoding.UTF8.GetString(bytes));
		}
		// An empty list still reaches native code, as an empty StringArray.
		PDFModulePINVOKE.MediaPlayer_SetOSIdentifiers(swigCPtr, global::evviria.common.StringArray.getCPtr(identifiers));
		if (PDFModulePINVOKE.SWIGPendingException.Pending) throw PDFModulePINVOKE.SWIGPendingException.Retrieve();
	}

}
}
