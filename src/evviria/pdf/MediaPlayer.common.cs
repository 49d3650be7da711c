/*
 * Declares MediaPlayer's exclusive contracts. The instance side reads and writes a software URI
 * string and checks for emptiness. The factory's single constructor takes only a PDF dictionary,
 * with no owning document.
 */
using Windows.Foundation.Metadata;

namespace evviria.pdf{
    [Guid(3048192777, 55563, 22449, 107, 206, 181, 159, 250, 189, 67, 89)]
    [Version(16777216)]
    [ExclusiveTo(typeof(MediaPlayer))]
    internal interface IMediaPlayerClass{
        string GetSoftwareURI();
        bool IsEmpty();
        void SetSoftwareURI(string uri);
    }
    [Guid(2121136528, 22333, 23388, 110, 161, 26, 168, 173, 204, 3, 225)]
    [Version(16777216)]
    [ExclusiveTo(typeof(MediaPlayer))]
    internal interface IMediaPlayerFactory{
        evviria.pdf.MediaPlayer CreateMediaPlayer(evviria.pdf.objects. PDFDictionary media_player_dict);
    }
}
