/*
 * Builds screen annotations whose rendition actions play media, then reads back the action, its
 * renditions, media clip details, play settings and media player lists. One document is written by
 * hand as raw PDF text, so reading is checked against known structures. Other documents are built
 * through the API, saved and reopened, so each setter is checked after a round trip. Refusals are
 * covered too: out-of-range indexes, an action of another type, and a non-screen annotation passed
 * as a screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using evviria.pdf;
using evviria.pdf.actions;
using evviria.pdf.annots;
using Windows.Storage.Streams;
using Xunit;

namespace Evviria.Tests
{
    // A screen annotation's rendition action, its renditions and their media players.
    public class MultimediaTests
    {
        /// <summary>
        /// {0} receives the software identifier URI, which GetSoftwareURI returns unchanged.
        /// </summary>
        const string Player = "<< /Type /MediaPlayerInfo /PID << /Type /SoftwareIdentifier /U ({0}) >> >>";

        // A one-page PDF: a screen playing a selector rendition of two media renditions, and a screen with a URI action.
        static PdfPage OpenScreens(out PdfDocument doc)
        {
            // A media rendition with a clip (name, content type, file and a TEMPACCESS temp-file
            // rule) and play parameters. They list one player under /MU and one under /NU and none
            // for the available list, which gives the counts 1, 0 and 1 checked below.
            string highQuality = "<< /Type /Rendition /S /MR /N (Intro, high quality) "
                + "/C << /Type /MediaClip /S /MCD /N (intro.mp4) /CT (video/mp4) /D (intro.mp4) /P << /TF (TEMPACCESS) >> >> "
                + "/P << /Type /MediaPlayParams /PL << /MU [" + string.Format(Player, "vnd.adobe.swname:ADBE_MCI") + "] "
                + "/NU [" + string.Format(Player, "vnd.adobe.swname:AAPL_QuickTime") + "] >> >> >>";
            // Has no clip and no play parameters, so the reads below see empty values and
            // defaults.
            string lowQuality = "<< /Type /Rendition /S /MR /N (Intro, low quality) >>";
            // Entry i becomes object i + 1. The action (object 5) points back to the screen
            // (object 4), and its selector rendition /S /SR holds the two media renditions in
            // order.
            string[] objects = {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Annots [4 0 R 6 0 R] >>",
                "<< /Type /Annot /Subtype /Screen /Rect [100 400 400 600] /T (Intro video) /P 3 0 R /A 5 0 R >>",
                "<< /Type /Action /S /Rendition /OP 4 /AN 4 0 R /R << /Type /Rendition /S /SR /R [" + highQuality + " " + lowQuality + "] >> >>",
                "<< /Type /Annot /Subtype /Screen /Rect [100 100 400 300] /P 3 0 R /A << /S /URI /URI (https://example.org/) >> >>",
            };
            var pdf = new StringBuilder("%PDF-1.7\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                // The offset is taken before the object is appended. This is the byte position its
                // xref entry must give.
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }
            int xref = pdf.Length;
            // Entry 0 is the free head of the table. Each object then gets a ten-digit offset, so
            // the count is objects.Length + 1.
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            foreach (int offset in offsets) pdf.Append($"{offset:D10} 00000 n \n");
            // Size matches the xref count, and startxref gives where the xref table starts.
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            string path = Path.GetTempFileName();
            // ASCII keeps one byte per character, so the StringBuilder lengths used as offsets are
            // true byte offsets.
            File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);

            doc = new PdfDocument(path);
            // Loaded with an empty password; the document goes back through out so the caller can
            // keep it alive.
            Assert.Equal(evviria.common.ErrorCode.e_ErrSuccess, doc.LoadW(""));
            return doc.GetPage(0);
        }

        [Fact]
        public void ScreenRenditionActionListsItsRenditionsAndMediaPlayers()
        {
            PdfPage page = OpenScreens(out _);
            // Annotation 0 is the screen with the rendition action; annotation 1 has the URI
            // action.
            var screen = new ScreenAnnotation(page.GetAnnot(0));
            Assert.Equal(AnnotSubtype.e_Screen, screen.GetType());
            Assert.Equal("Intro video", screen.GetTitle());

            var action = new RenditionAction2(screen.GetAction());
            Assert.Equal(OperationType.e_OpTypePlay, action.GetOperationType());
            // The selector's two renditions count as two, in array order.
            Assert.Equal(2, action.GetRenditionCount());
            Rendition2 rendition = action.GetRendition(0);
            Assert.Equal("Intro, high quality", rendition.GetRenditionName());
            Assert.True(rendition.HasMediaClip());
            Assert.Equal("intro.mp4", rendition.GetMediaClipName());
            Assert.Equal("video/mp4", rendition.GetMediaClipContentType());
            // The clip's TEMPACCESS rule is read as e_MediaPermTempAccess.
            Assert.Equal(MediaTempPermission.e_MediaPermTempAccess, rendition.GetPermission());
            Assert.Equal(1, rendition.GetMediaPlayerCount(MediaPlayerUsage.e_MediaPlayerMustUsed));
            Assert.Equal(0, rendition.GetMediaPlayerCount(MediaPlayerUsage.e_MediaPlayerAvailable));
            Assert.Equal(1, rendition.GetMediaPlayerCount(MediaPlayerUsage.e_MediaPlayerNotUsed));
            Assert.Equal("vnd.adobe.swname:ADBE_MCI", rendition.GetMediaPlayer(MediaPlayerUsage.e_MediaPlayerMustUsed, 0).GetSoftwareURI());
            Assert.Equal("vnd.adobe.swname:AAPL_QuickTime", rendition.GetMediaPlayer(MediaPlayerUsage.e_MediaPlayerNotUsed, 0).GetSoftwareURI());

            Rendition2 low = action.GetRendition(1);
            Assert.Equal("Intro, low quality", low.GetRenditionName());
            Assert.False(low.HasMediaClip());
            // With no clip, the permission reads as e_MediaPermTempNever.
            Assert.Equal(MediaTempPermission.e_MediaPermTempNever, low.GetPermission());
            Assert.Equal(0, low.GetMediaPlayerCount(MediaPlayerUsage.e_MediaPlayerMustUsed));
        }

        [Fact]
        public void IndexesOutOfRangeAndOtherActionsAreRefused()
        {
            PdfPage page = OpenScreens(out _);
            var action = new RenditionAction2(new ScreenAnnotation(page.GetAnnot(0)).GetAction());
            // Only renditions 0 and 1 exist.
            Assert.Throws<ArgumentOutOfRangeException>(() => action.GetRendition(2));
            Rendition2 rendition = action.GetRendition(0);
            // The available-player list is empty, so even index 0 is out of range.
            Assert.Throws<ArgumentOutOfRangeException>(() => rendition.GetMediaPlayer(MediaPlayerUsage.e_MediaPlayerAvailable, 0));

            // Wrapping a URI action works, but reading renditions from it throws
            // ApplicationException.
            var uriAction = new RenditionAction2(new ScreenAnnotation(page.GetAnnot(1)).GetAction());
            Assert.Throws<ApplicationException>(() => uriAction.GetRenditionCount());
        }
    

        [Fact]
        public void ScreenWithRenditionActionIsBuiltAndReadBackAfterSaveAndReopen()
        {
            PdfDocument doc = TestPdf.NewDocument(1);
            var screen = new ScreenAnnotation(doc.GetPage(0).AddAnnot(AnnotSubtype.e_Screen, new evviria.common.fxcrt.Rect(100, 400, 400, 600)));
            screen.SetTitle("Trailer");
            // The action is created in the document first, so the rendition, file spec and player
            // built next can be attached to it.
            Action2 action = Action2.Create(doc, Type2.e_TypeRendition);
            var play = new RenditionAction2(action);
            play.SetOperationType(OperationType.e_OpTypePlay);
            var rendition = new Rendition2(doc, null);
            rendition.SetRenditionName("Trailer, HD");
            rendition.SetMediaClipName("trailer.mp4");
            var clip = new evviria.pdf.filespec.FileSpec2(doc);
            clip.SetFileName("trailer.mp4");
            rendition.SetMediaClipFile(clip);
            rendition.SetMediaClipContentType("video/mp4");
            rendition.SetPermission(MediaTempPermission.e_MediaPermTempAlways);
            var player = new MediaPlayer2(null);
            player.SetSoftwareURI("vnd.adobe.swname:ADBE_MCI");
            // The returned value is the player's index in its usage list: 0 for the first player.
            Assert.Equal(0, rendition.AddMediaPlayer(MediaPlayerUsage.e_MediaPlayerAvailable, player));
            play.InsertRendition(rendition, 0);
            play.SetScreenAnnot(screen);
            // The action is tied to the screen both ways: SetScreenAnnot points the action at the
            // screen, and SetAction puts the action on it.
            screen.SetAction(action);
            string path = Path.GetTempFileName();
            Assert.True(doc.SaveAs(path, 0));

            PdfDocument reopened = new PdfDocument(path);
            Assert.Equal(evviria.common.ErrorCode.e_ErrSuccess, reopened.LoadW(""));
            var readScreen = new ScreenAnnotation(reopened.GetPage(0).GetAnnot(0));
            Assert.Equal("Trailer", readScreen.GetTitle());
            var readAction = new RenditionAction2(readScreen.GetAction());
            Assert.Equal(Type2.e_TypeRendition, readAction.GetType());
            Assert.Equal(OperationType.e_OpTypePlay, readAction.GetOperationType());
            // The screen the action names after reopening has the same title, so the link back
            // survived saving.
            Assert.Equal("Trailer", readAction.GetScreenAnnot().GetTitle());
            Assert.Equal(1, readAction.GetRenditionCount());
            Rendition2 read = readAction.GetRendition(0);
            Assert.Equal("Trailer, HD", read.GetRenditionName());
            Assert.Equal("trailer.mp4", read.GetMediaClipName());
            // The clip name and the file spec's name are stored apart, and both come back as set.
            Assert.Equal("trailer.mp4", read.GetMediaClipFile().GetFileName());
            Assert.Equal("video/mp4", read.GetMediaClipContentType());
            Assert.Equal(MediaTempPermission.e_MediaPermTempAlways, read.GetPermission());
            Assert.Equal("vnd.adobe.swname:ADBE_MCI", read.GetMediaPlayer(MediaPlayerUsage.e_MediaPlayerAvailable, 0).GetSoftwareURI());
        }

        /// <summary>
        /// Turns the arguments into an evviria StringArray in the same order.
        /// </summary>
        static evviria.common.StringArray Strings(params string[] items)
        {
            var array = new evviria.common.StringArray();
            foreach (string item in items) array.Add(item);
            return array;
        }

        /// <summary>
        /// Wraps the ASCII bytes of the text in an IBuffer through a DataWriter.
        /// </summary>
        static IBuffer Bytes(string text)
        {
            var writer = new DataWriter();
            writer.WriteBytes(Encoding.ASCII.GetBytes(text));
            return writer.DetachBuffer();
        }

        [Fact]
        public void RenditionSettingsAndMediaPlayersAreReadBackAfterSaveAndReopen()
        {
            // Must stores a setting in the must-honor part of the play parameters, Best in the
            // best-effort part (/MH and /BE, as checked below).
            const MediaOptionMode Must = MediaOptionMode.e_MediaOptionMustBeHonored, Best = MediaOptionMode.e_MediaOptionBestEffort;
            PdfDocument doc = TestPdf.NewDocument(1);
            var rendition = new Rendition2(doc, null);
            // Read from an empty rendition: volume 100, autoplay on, repeat once, zero duration,
            // window over the annotation rectangle, white background, full opacity, title bar
            // shown.
            Assert.Equal((100, true, 1, 0, FloatingWindowType.e_WindowTypeAnnotRect, 0xFFFFFF, 1f, true),
                         (rendition.GetVolume(), rendition.IsAutoPlay(), rendition.GetRepeatCount(), rendition.GetDuration(), rendition.GetWindowType(),
                          rendition.GetBackgroundColor(), rendition.GetBackgroundOpacity(), rendition.HasFloatingWindowTitleBar()));   // PDF's defaults
            rendition.SetMediaBaseURL("https://example.org/media/", Best);
            // Language and text alternate in one flat list, so two descriptions make four entries.
            rendition.SetMediaDescriptions(Strings("en-US", "An intro", "de", "Ein Intro"));
            rendition.SetVolume(40, Must);
            rendition.SetVolume(60, Best);                                   // moves from /MH to /BE
            rendition.EnableControlBarVisible(true, Must);
            rendition.SetFitStyle(MediaFitStyle.e_MediaPlayerFitStyleSlice, Best);
            rendition.SetDuration(90, Must);
            rendition.EnableAutoPlay(false, Must);
            rendition.SetRepeatCount(3, Best);
            rendition.SetWindowType(FloatingWindowType.e_WindowTypeFloating, Must);
            rendition.SetBackgroundColor(0x336699, Must);
            rendition.SetBackgroundOpacity(0.5f, Best);
            rendition.SetMonitorSpecifier(MonitorSelector.e_MonitorSpecifierPrimary, Must);
            rendition.SetFloatingWindowSize(640, 360, Must);
            rendition.SetFloatingWindowRelatedWindowType(RelatedWindowKind.e_FloatingWindowRelatedWindowApplication, Must);
            rendition.SetFloatingWindowPosition((InsertPosition)8, Best);
            rendition.SetFloatingWindowOffscreenEvent(OffscreenEventKind.e_FloatingWindowOffscreenEventNonViable, Must);
            rendition.EnableFloatingWindowTitleBar(false, Must);
            rendition.EnableFloatingWindowCloseButton(false, Best);
            rendition.SetFloatingWindowResizeType(ResizeMode.e_FloatingWindowResizeTypeAspectRatio, Must);
            rendition.SetFloatingWindowTitles(Strings("en", "Intro"), Must);
            var player = new MediaPlayer2(null);
            player.SetOSIdentifiers(new List<IBuffer> { Bytes("Windows"), Bytes("Mac OS") });
            var dropped = new MediaPlayer2(null);
            rendition.AddMediaPlayer(MediaPlayerUsage.e_MediaPlayerMustUsed, player);
            rendition.AddMediaPlayer(MediaPlayerUsage.e_MediaPlayerMustUsed, dropped);
            // Adding two players and removing one leaves only the first, as the count of 1 below
            // confirms.
            rendition.RemoveMediaPlayer(MediaPlayerUsage.e_MediaPlayerMustUsed, dropped);
            var screen = new ScreenAnnotation(doc.GetPage(0).AddAnnot(AnnotSubtype.e_Screen, new evviria.common.fxcrt.Rect(100, 400, 400, 600)));
            Action2 action = Action2.Create(doc, Type2.e_TypeRendition);
            new RenditionAction2(action).InsertRendition(new Rendition2(rendition), 0);
            screen.SetAction(action);
            string path = Path.GetTempFileName();
            Assert.True(doc.SaveAs(path, 0));

            // Reopens the saved file and follows page, screen and action down to the single
            // rendition.
            Rendition2 read = new RenditionAction2(new ScreenAnnotation(TestPdf.Open(path).GetPage(0).GetAnnot(0)).GetAction()).GetRendition(0);
            Assert.Equal("https://example.org/media/", read.GetMediaBaseURL());
            evviria.common.StringArray descriptions = read.GetMediaDescriptions();
            // The four entries are read back in order, with the second text at index 3.
            Assert.Equal((4u, "Ein Intro"), (descriptions.GetSize(), descriptions.GetAt(3)));
            Assert.Equal((60, true, MediaFitStyle.e_MediaPlayerFitStyleSlice, 90, false, 3),
                         (read.GetVolume(), read.IsControlBarVisible(), read.GetFitStyle(), read.GetDuration(), read.IsAutoPlay(), read.GetRepeatCount()));
            // After the move to best effort, the must-honor dictionary has no V key, so the volume
            // is not stored twice.
            Assert.False(read.GetDict().GetElement("P").GetDict().GetElement("MH").GetDict().HasKey("V"));
            Assert.Equal((FloatingWindowType.e_WindowTypeFloating, 0x336699, 0.5f, MonitorSelector.e_MonitorSpecifierPrimary),
                         (read.GetWindowType(), read.GetBackgroundColor(), read.GetBackgroundOpacity(), read.GetMonitorSpecifier()));
            Assert.Equal((640, 360, RelatedWindowKind.e_FloatingWindowRelatedWindowApplication, (InsertPosition)8),
                         (read.GetFloatingWindowWidth(), read.GetFloatingWindowHeight(), read.GetFloatingWindowRelatedWindowType(), read.GetFloatingWindowPosition()));
            Assert.Equal((OffscreenEventKind.e_FloatingWindowOffscreenEventNonViable, false, false, ResizeMode.e_FloatingWindowResizeTypeAspectRatio),
                         (read.GetFloatingWindowOffscreenEvent(), read.HasFloatingWindowTitleBar(), read.HasFloatingWindowCloseButton(), read.GetFloatingWindowResizeType()));
            Assert.Equal("Intro", read.GetFloatingWindowTitles().GetAt(1));
            Assert.Equal(1, read.GetMediaPlayerCount(MediaPlayerUsage.e_MediaPlayerMustUsed));
            // The OS identifiers are kept in order in an array under the player's PID dictionary.
            evviria.pdf.objects.PdfArray os = read.GetMediaPlayer(MediaPlayerUsage.e_MediaPlayerMustUsed, 0).GetDict().GetElement("PID").GetDict().GetElement("OS").GetArray();
            Assert.Equal((2, "Mac OS"), (os.GetElementCount(), os.GetElement(1).GetString()));
        }

        [Fact]
        public void ASecondRenditionMakesASelectorAndScreensMustBeScreens()
        {
            PdfDocument doc = TestPdf.NewDocument(1);
            var play = new RenditionAction2(Action2.Create(doc, Type2.e_TypeRendition));
            var first = new Rendition2(doc, null);
            first.SetRenditionName("first");
            var second = new Rendition2(doc, null);
            second.SetRenditionName("second");
            // -1 appends at the end; inserting at 0 then puts the second rendition in front.
            play.InsertRendition(first, -1);
            play.InsertRendition(second, 0);
            Assert.Equal(new[] { "second", "first" }, new[] { play.GetRendition(0).GetRenditionName(), play.GetRendition(1).GetRenditionName() });
            play.SetOperationType(OperationType.e_OpTypeNone);
            Assert.Equal(OperationType.e_OpTypeNone, play.GetOperationType());
            // The wrapper accepts a square annotation, but SetScreenAnnot refuses it because it is
            // not a screen.
            var square = new ScreenAnnotation(doc.GetPage(0).AddAnnot(AnnotSubtype.e_Square, new evviria.common.fxcrt.Rect(0, 0, 10, 10)));
            Assert.Throws<ApplicationException>(() => play.SetScreenAnnot(square));
        }
    }
}
