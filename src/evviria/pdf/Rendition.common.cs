/*
 * Declares Rendition's exclusive contracts for a media rendition. The instance side mostly reads
 * playback and floating-window properties, such as colour, opacity, duration, volume, repeat
 * count, autoplay and control bar. It offers setters only for the rendition name and the media
 * clip's name and content type.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(290498597, 44761, 23577, 120, 32, 77, 13, 113, 19, 76, 110)]
    [Version(16777216)]
    [ExclusiveTo(typeof(Rendition))]
    internal interface IRenditionClass{
        /// <summary>
        /// The background colour is a packed int, while the opacity is a separate float.
        /// </summary>
        int GetBackgroundColor();
        float GetBackgroundOpacity();
        int GetDuration();
        int GetFloatingWindowHeight();
        int GetFloatingWindowWidth();
        string GetMediaBaseURL();
        string GetMediaClipContentType();
        string GetMediaClipName();
        string GetRenditionName();
        int GetRepeatCount();
        int GetVolume();
        bool HasFloatingWindowCloseButton();
        bool HasFloatingWindowTitleBar();
        bool HasMediaClip();
        bool IsAutoPlay();
        bool IsControlBarVisible();
        bool IsEmpty();
        /// <summary>
        /// These three setters are the only writable properties in the interface; all other
        /// Rendition properties are read-only through it.
        /// </summary>
        void SetMediaClipContentType(string content_type);
        void SetMediaClipName(string name);
        void SetRenditionName(string name);
    }
    [Guid(1571544622, 39733, 23611, 94, 11, 23, 205, 110, 152, 5, 8)]
    [Version(16777216)]
    [ExclusiveTo(typeof(Rendition))]
    internal interface IRenditionFactory{
        /// <summary>
        /// Here the document-plus-dictionary constructor is overload 1 and copying is overload 2,
        /// the reverse of the Bookmark and DocViewerPrefs factories, so ABI names must be used
        /// exactly as written.
        /// </summary>
        [Overload("CreateRendition1")]
        evviria.pdf.Rendition CreateRendition(evviria.pdf. PDFDoc pdf_doc,evviria.pdf.objects. PDFDictionary rendition_dict);
        [Overload("CreateRendition2")]
        evviria.pdf.Rendition CreateRendition(evviria.pdf. Rendition other);
    }
}
