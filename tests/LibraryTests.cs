/*
 * Drives the static library calls in the order a host uses them: start with licence strings, log
 * to a file, set the cache size, read the version, register host callbacks, release, then
 * reinitialize. Each step is checked by its return value and by the text it writes to the log.
 * Small counting callback classes show when the library hands a callback back through Release.
 * Library state is static, so each test that releases also reinitializes and switches logging off
 * with an empty path before it reads its log. The remaining tests check date and path rules,
 * matrix order, Library against Library2, and two security-callback cases.
 */
using System.Collections.Generic;
using System.IO;
using evviria.common;
using evviria.pdf;
using Xunit;

namespace Evviria.Tests
{
    // Library start, licence, settings and the host callbacks.
    public class LibraryTests
    {
        /// <summary>
        /// Counts its calls so the assertions can see whether the library released it or reported
        /// low memory.
        /// </summary>
        sealed class Notifier : INotifierCallback
        {
            public int Released, OutOfMemory;
            public void OnOutOfMemory() => OutOfMemory++;
            public bool Release() { Released++; return true; }
        }

        [Fact]
        public void StartSettingsAndRelease()
        {
            // A made-up serial and key and a pair of empty strings are both refused. The settings
            // and callback calls below still succeed after this, so they do not wait for a valid
            // licence.
            Assert.Equal(ErrorCode.e_ErrInvalidLicense, Library2.Initialize("serial", "key"));
            Assert.Equal(ErrorCode.e_ErrInvalidLicense, Library2.Initialize("", ""));

            // Each test logs to its own file, which is read back only after logging is switched
            // off below.
            string log = TestPdf.TempPath("engine.log");
            Library2.SetLogFile(log);
            // The boolean shows which values are taken: a positive size is accepted, a negative
            // one refused.
            Assert.True(Library2.SetCacheSize(64));
            Assert.False(Library2.SetCacheSize(-1));
            // Only a substring of the version text is checked, not an exact value.
            Assert.Contains("qpdf", Library2.GetVersion());

            var notifier = new Notifier();
            Assert.True(Library2.SetNotifierCallback(notifier));
            Library2.Release();
            // Release is called once per registration, so a count above 1 would mean the notifier
            // was handed back twice.
            Assert.Equal(1, notifier.Released);            // the engine hands the notifier back on Release
            // With no valid licence given, Reinitialize reports the same licence error Initialize
            // did.
            Assert.Equal(ErrorCode.e_ErrInvalidLicense, Library2.Reinitialize());
            // An empty path switches logging off before the file is read back.
            Library2.SetLogFile("");

            // The log names each step in text: the notifier registration, the release, and the
            // Reinitialize result with its error code name.
            string text = File.ReadAllText(log);
            Assert.Contains("notifier set", text);
            Assert.Contains("Release", text);
            Assert.Contains("Reinitialize: e_ErrInvalidLicense", text);
        }

        // Records the events of this test's thread (other tests open documents meanwhile), with the
        // document's page count ("-" when it is not loaded) and the error code.
        sealed class DocEvents : IDocEventCallback
        {
            /// <summary>
            /// Counts how often the library handed this callback back; a replaced callback must see
            /// 1 at once.
            /// </summary>
            public int Released;
            public readonly List<string> Seen = new List<string>();
            /// <summary>
            /// Taken when the object is built, so events raised on any other thread are ignored by
            /// See.
            /// </summary>
            readonly int thread = System.Environment.CurrentManagedThreadId;
            /// <summary>
            /// Builds one entry: the event name, then a space and the page count when a document is
            /// given, then the error code when one is given. For example, an opened two-page file
            /// gives "Opened 2 e_ErrSuccess".
            /// </summary>
            void See(string name, PdfDocument doc = null, ErrorCode? code = null)
            {
                if (System.Environment.CurrentManagedThreadId != thread) return;
                string pages = "";
                // GetPageCount throws on a document that failed to load; the catch turns that into
                // "-", so a failed open is recorded as "Opened - e_ErrFile" and the callback
                // itself does not throw.
                if (doc != null) try { pages = " " + doc.GetPageCount(); } catch (System.Exception) { pages = " -"; }
                Seen.Add(name + pages + (code == null ? "" : " " + code));
            }
            public void OnDocWillOpen() => See("WillOpen");
            public void OnDocOpened(PdfDocument document, ErrorCode error_code) => See("Opened", document, error_code);
            public void OnDocSaved(PdfDocument document, ErrorCode error_code) => See("Saved", document, error_code);
            public void OnDocWillDestroy(PdfDocument document) => See("WillDestroy", document);
            public void OnDocWillSave(PdfDocument document) => See("WillSave", document);
            public bool Release() { Released++; return true; }
        }

        // The engine runs no JavaScript and has no PDFDoc to hand over: it only releases this one.
        sealed class Actions : evviria.pdf.actions.IActionCallback
        {
            /// <summary>
            /// Counts releases; every other member returns a neutral value (0, false, null or
            /// default) because the test only checks the hand-back.
            /// </summary>
            public int Released;
            public bool Release() { Released++; return true; }
            public int Alert(string msg, string title, int type, int icon) => 0;
            public bool Beep(int type) => false;
            public string BrowseFile() => null;
            public bool ExecuteNamedAction(evviria.pdf.PDFDoc document, string named_action) => false;
            public string GetAppInfo(evviria.pdf.actions.AppInfoType type) => null;
            public int GetCurrentPage(evviria.pdf.PDFDoc document) => 0;
            public bool GetDocChangeMark(evviria.pdf.PDFDoc document) => false;
            public string GetFilePath(evviria.pdf.PDFDoc document) => null;
            public evviria.pdf.actions.IdentityProperties GetIdentityProperties() => null;
            public evviria.pdf.actions.Language GetLanguage() => default;
            public evviria.pdf.PDFDoc GetOpenedDoc(int index) => null;
            public int GetOpenedDocCount() => 0;
            public Rotation GetPageRotation(evviria.pdf.PDFDoc document, int page_index) => default;
            public bool InvalidateRect(evviria.pdf.PDFDoc document, int page_index, evviria.common.fxcrt.RectF pdf_rect) => false;
            public bool LaunchURL(string url) => false;
            public bool MailData(object data, evviria.pdf.actions.MailType data_type, bool is_ui, string to, string subject, string cc, string bcc, string message) => false;
            public string PopupMenu(evviria.pdf.actions.MenuListArray menus) => null;
            public bool Print(evviria.pdf.PDFDoc document, bool is_ui, Range page_range, bool is_silent, bool is_shrunk_to_fit, bool is_printed_as_image, bool is_reversed, bool is_to_print_annots) => false;
            public string Response(string question, string title, string default_value, string label, bool is_password) => null;
            public void SetCurrentPage(evviria.pdf.PDFDoc document, int page_index) { }
            public bool SetDocChangeMark(evviria.pdf.PDFDoc document, bool change_mark) => false;
            public bool SetPageRotation(evviria.pdf.PDFDoc document, int page_index, Rotation rotation) => false;
            public bool SubmitForm(evviria.pdf.PDFDoc document, byte[] form_data, string url) => false;
        }

        [Fact]
        public void DocEventsReachTheHostAndCallbacksAreHandedBack()
        {
            // This test has its own log file so its text does not mix with the other tests' logs.
            string log = TestPdf.TempPath("callbacks.log");
            Library2.SetLogFile(log);
            var replaced = new DocEvents();
            var events = new DocEvents();
            var actions = new Actions();
            Assert.True(Library2.SetDocEventCallback(replaced));
            // Registering a second doc-event callback replaces the first, and the library releases
            // the replaced one right away rather than waiting for Library2.Release.
            Assert.True(Library2.SetDocEventCallback(events));
            Assert.Equal(1, replaced.Released);
            Assert.True(Library2.SetActionCallback(actions));
            // The log checked at the end must contain the line written by this call.
            Assert.True(Library2.EnableJavaScript(false));

            // Opening and saving a two-page file gives WillOpen, Opened, WillSave and Saved, then
            // WillDestroy when the using block disposes it, each with page count 2.
            using (PdfDocument doc = TestPdf.Open(TestPdf.WriteFile("events.pdf", new TestPdf.Page(), new TestPdf.Page())))
                Assert.True(doc.SaveAs(TestPdf.TempPath("saved.pdf"), 0));
            using (var missing = new PdfDocument(TestPdf.TempPath("missing.pdf")))
                Assert.Equal(ErrorCode.e_ErrFile, missing.LoadW(""));
            // The list must match exactly and in order, so a lost or extra event on this thread
            // fails the test.
            Assert.Equal(new[] { "WillOpen", "Opened 2 e_ErrSuccess", "WillSave 2", "Saved 2 e_ErrSuccess", "WillDestroy 2",
                                 "WillOpen", "Opened - e_ErrFile", "WillDestroy -" }, events.Seen);

            Library2.Release();
            Assert.Equal(1, events.Released);
            // Release hands back both callbacks that are still registered, once each.
            Assert.Equal(1, actions.Released);
            Assert.Equal(ErrorCode.e_ErrInvalidLicense, Library2.Reinitialize());
            Library2.SetLogFile("");
            Assert.Contains("JavaScript disabled", File.ReadAllText(log));
        }

        // The date and path rules every area relies on.
        [Fact]
        public void DateAndPathRules()
        {
            // The last two arguments form the UTC offset: -5 and 30 are written as -05'30' after
            // the D:YYYYMMDDHHmmSS part.
            var date = new PdfDateTime(2024, 2, 29, 23, 5, 9, 0, -5, 30);
            Assert.True(date.IsValid());
            Assert.Equal("D:20240229230509-05'30'", date.ToString());
            // 2024 is a leap year and 2023 is not, so the same 29 February is valid in the first
            // date and not in the second.
            date.Set(2023, 2, 29, 0, 0, 0, 0, 0, 0);
            Assert.False(date.IsValid());
            Assert.False(new PdfDateTime().IsValid());
            // The current UTC time always carries a zero offset, written as +00'00'.
            Assert.EndsWith("+00'00'", PdfDateTime.GetUTCTime().ToString());

            var path = new Path2();
            Assert.False(path.LineTo(new evviria.common.fxcrt.PointF2(1, 1)));   // no current point
            // Closing a figure also needs a current point, so it is refused on an empty path.
            Assert.False(path.CloseFigure());
            Assert.True(path.MoveTo(new evviria.common.fxcrt.PointF2(1, 2)));
            // MoveTo adds point 0, and the curve adds two control points and an end point (1 to
            // 3), so the path has four points.
            Assert.True(path.CubicBezierTo(new evviria.common.fxcrt.PointF2(2, 2), new evviria.common.fxcrt.PointF2(3, 3), new evviria.common.fxcrt.PointF2(4, 5)));
            Assert.True(path.CloseFigure());
            // The figure is already closed, so a second close is refused.
            Assert.False(path.CloseFigure());
            // Closing does not add a point; it changes the type of the last point to the closing
            // curve type.
            Assert.Equal(PathPointType.e_TypeBezierToCloseFigure, path.GetPointType(3));
            path.Transform(new evviria.common.fxcrt.Matrix2D2(2, 0, 0, 2, 10, 0));
            // Scaling by 2 and shifting x by 10 moves the end point x from 4 to 4 × 2 + 10 = 18.
            Assert.Equal(18f, path.GetPoint(3).x);
            // With four points, only indexes 0 to 3 are valid.
            Assert.Throws<System.ArgumentOutOfRangeException>(() => path.GetPoint(4));
        }

        // The PDF matrix rules (row vectors): Concat maps by the matrix, then by the one given;
        // prepended, by the one given first. SetReverse and ConcatInverse undo a matrix.
        [Fact]
        public void MatrixInversionAndConcatenationOrder()
        {
            var m = new evviria.common.fxcrt.Matrix2D2(2, 0, 0, 2, 0, 0);
            m.Translate(10, 0, false);                                              // scale, then move right
            m.Concat(new evviria.common.fxcrt.Matrix2D2(1, 0, 0, 1, 0, 5), true);   // move up before both
            // Worked through: the prepended move runs first, so (x, y) becomes (x, y + 5), then
            // (2x + 10, 2y + 10). That gives e = 10 and f = 10.
            Assert.Equal((2f, 0f, 0f, 2f, 10f, 10f), (m.a, m.b, m.c, m.d, m.e, m.f));
            var p = new evviria.common.fxcrt.PointF2(1, 1);
            m.TransformPoint(p);
            // (1, 1) maps to (2 + 10, 2 + 10) = (12, 12).
            Assert.Equal((12f, 12f), (p.x, p.y));
            var inverse = new evviria.common.fxcrt.Matrix2D2();
            // The inverse maps (12, 12) back to the starting (1, 1).
            inverse.SetReverse(m);
            inverse.TransformPoint(p);
            Assert.Equal((1f, 1f), (p.x, p.y));
            var back = new evviria.common.fxcrt.Matrix2D2(2, 0, 0, 2, 10, 10);
            // back equals m, so appending the inverse of m leaves the identity.
            back.ConcatInverse(m, false);
            Assert.True(back.IsIdentity());

            // a quarter turn counterclockwise and a stretch along x: the unit square lands where the order says
            foreach (bool stretchFirst in new[] { false, true }) {
                var turn = new evviria.common.fxcrt.Matrix2D2();
                // A quarter turn counterclockwise maps (x, y) to (-y, x).
                turn.Rotate((float)(System.Math.PI / 2), false);
                turn.Scale(3, 1, stretchFirst);
                evviria.common.fxcrt.Rect unit = turn.GetUnitRect();
                // Stretch last: (-y, x) becomes (-3y, x), so the unit square spans x -3..0 and y
                // 0..1. Stretch first: (3x, y) becomes (-y, 3x), spanning x -1..0 and y 0..3.
                // Rounding removes the float error left by cos(π/2).
                Assert.Equal(stretchFirst ? (-1.0, 0.0, 0.0, 3.0) : (-3.0, 0.0, 0.0, 1.0),
                             (System.Math.Round(unit.left, 4), System.Math.Round(unit.bottom, 4), System.Math.Round(unit.right, 4), System.Math.Round(unit.top, 4)));
            }
        }

        [Fact]
        public void ProjectionGivesTheSameAnswers()
        {
            // Library and Library2 must return the same results for the same call, including
            // refusals.
            Assert.Equal(Library2.Initialize("serial", "key"), Library.Initialize("serial", "key"));
            // A second Initialize with the same strings still reports the licence error.
            Assert.Equal(ErrorCode.e_ErrInvalidLicense, Library.Initialize("serial", "key"));
            Assert.Equal(Library2.GetVersion(), Library.GetVersion());
            Assert.Equal(Library2.SetCacheSize(-5), Library.SetCacheSize(-5));
            Assert.Equal(ErrorCode.e_ErrInvalidLicense, Library.Reinitialize());
        }

        sealed class PasswordSecurity : evviria.pdf.security.ISecurityCallback
        {
            /// <summary>
            /// Counts how often the library asked for the security type before deciding.
            /// </summary>
            public int Asked;
            public evviria.pdf.EncryptType GetSecurityType() { Asked++; return evviria.pdf.EncryptType.e_EncryptPassword; }
            public bool Release() => true;
        }

        // RegisterSecurityCallback answers these two cases itself: the engine has no
        // Library_RegisterSecurityCallback, so reaching it would throw EntryPointNotFoundException.
        [Fact]
        public void RegisterSecurityCallbackOwnBranches()
        {
            // A null callback is refused without calling anything.
            Assert.False(Library2.RegisterSecurityCallback("Standard", null));
            var callback = new PasswordSecurity();
            Assert.False(Library2.RegisterSecurityCallback("Standard", callback));
            // The type is asked for exactly once before the refusal.
            Assert.Equal(1, callback.Asked);
        }
    }
}
