using System;
using System.IO;
using ErrorCode = evviria.common.ErrorCode;
using evviria.pdf;
using evviria.pdf.actions;
using Xunit;

namespace Evviria.Tests
{
    // Job 5: actions and destinations — the document's open action, page triggers (AdditionalAction2)
    // with JavaScript and URI actions, read back after save and reopen.
    public class ActionTests : IDisposable
    {
        private readonly string dir = Directory.CreateTempSubdirectory("evviria-actions-").FullName;

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OpenActionAndPageTriggersAreReadBackAfterSaveAndReopen()
        {
            PdfDocument doc = TestPdf.NewDocument(2);
            Action2 open = Action2.Create(doc, Type2.e_TypeGoto);
            new GotoAction2(open).SetDestination(Destination2.CreateFitPage(doc, 1));
            Assert.True(doc.SetOpenAction(open));
            Action2 js = Action2.Create(doc, Type2.e_TypeJavaScript);
            new JavaScriptAction2(js).SetScript("app.alert('Grüße');");
            Action2 uri = Action2.Create(doc, Type2.e_TypeURI);
            new URIAction2(uri).SetURI("https://example.org/doc?page=2");
            var triggers = new AdditionalAction2(doc.GetPage(1));
            triggers.SetAction(TriggerType.e_TriggerPageOpened, js);
            triggers.SetAction(TriggerType.e_TriggerPageClosed, uri);
            string path = Path.Combine(dir, "actions.pdf");
            Assert.True(doc.SaveAs(path, 0));

            PdfDocument reopened = TestPdf.Open(path);
            Action2 readOpen = reopened.GetOpenAction();
            Assert.Equal(Type2.e_TypeGoto, readOpen.GetType());
            Destination2 dest = new GotoAction2(readOpen).GetDestination();
            Assert.Equal(1, dest.GetPageIndex(reopened));
            Assert.Equal(ZoomType.e_ZoomFitPage, dest.GetZoomMode());
            var readTriggers = new AdditionalAction2(reopened.GetPage(1));
            Action2 opened = readTriggers.GetAction(TriggerType.e_TriggerPageOpened);
            Assert.Equal(Type2.e_TypeJavaScript, opened.GetType());
            Assert.Equal("app.alert('Grüße');", new JavaScriptAction2(opened).GetScript());
            Action2 closed = readTriggers.GetAction(TriggerType.e_TriggerPageClosed);
            Assert.Equal(Type2.e_TypeURI, closed.GetType());
            Assert.Equal("https://example.org/doc?page=2", new URIAction2(closed).GetURI());
            Assert.True(new AdditionalAction2(reopened.GetPage(0)).GetAction(TriggerType.e_TriggerPageOpened).IsEmpty());
        }

        [Fact]
        public void OpenActionGivenAsDestinationOrNamedDestinationReadsAsGoto()
        {
            string path = HandWrittenPdf.Write(dir,
                "<< /Type /Catalog /Pages 2 0 R /OpenAction [4 0 R /XYZ 10 700 2] /Names << /Dests << /Names [(intro) [3 0 R /Fit]] >> >> >>",
                "<< /Type /Pages /Kids [3 0 R 4 0 R] /Count 2 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /AA << /O << /S /GoTo /D (intro) >> >> >>");
            PdfDocument doc = TestPdf.Open(path);

            Action2 open = doc.GetOpenAction();
            Assert.Equal(Type2.e_TypeGoto, open.GetType());
            Destination2 dest = new GotoAction2(open).GetDestination();
            Assert.Equal(1, dest.GetPageIndex(doc));
            Assert.Equal(ZoomType.e_ZoomXYZ, dest.GetZoomMode());
            Assert.Equal(700f, dest.GetTop());
            Assert.Equal(2f, dest.GetZoomFactor());
            Action2 named = new AdditionalAction2(doc.GetPage(1)).GetAction(TriggerType.e_TriggerPageOpened);
            Assert.Equal(0, new GotoAction2(named).GetDestination().GetPageIndex(doc));

            Assert.True(doc.RemoveOpenAction());
            Assert.True(doc.GetOpenAction().IsEmpty());
            Assert.False(doc.RemoveOpenAction());
        }

        [Fact]
        public void TypedActionOnActionOfAnotherTypeIsRefused()
        {
            PdfDocument doc = TestPdf.NewDocument(1);
            Action2 uri = Action2.Create(doc, Type2.e_TypeURI);
            Assert.Throws<ApplicationException>(() => new JavaScriptAction2(uri));
            Assert.Throws<ArgumentException>(() => Action2.Create(doc, Type2.e_TypeUnknown));
        }

        [Fact]
        public void PageTriggersTakeOnlyPageTriggersAndRemoveWhatWasSet()
        {
            PdfDocument doc = TestPdf.NewDocument(1);
            Action2 js = Action2.Create(doc, Type2.e_TypeJavaScript);
            var triggers = new AdditionalAction2(doc.GetPage(0));
            Assert.Throws<ArgumentException>(() => triggers.SetAction(TriggerType.e_TriggerDocWillClose, js));
            Assert.Throws<ArgumentException>(() => triggers.GetAction(TriggerType.e_TriggerAnnotCursorEnter));

            triggers.SetAction(TriggerType.e_TriggerPageClosed, js);
            Assert.True(triggers.RemoveAction(TriggerType.e_TriggerPageClosed));
            Assert.False(triggers.RemoveAction(TriggerType.e_TriggerPageClosed));
            Assert.True(triggers.GetAction(TriggerType.e_TriggerPageClosed).IsEmpty());
        }

        [Fact]
        public void ActionsAndDestinationsStayInTheirDocument()
        {
            PdfDocument doc = TestPdf.NewDocument(1);
            PdfDocument other = TestPdf.NewDocument(1);
            Action2 foreign = Action2.Create(other, Type2.e_TypeGoto);
            Assert.Throws<ArgumentException>(() => doc.SetOpenAction(foreign));
            Assert.Throws<ArgumentNullException>(() => doc.SetOpenAction(null));
            Assert.Throws<ArgumentException>(() => new GotoAction2(Action2.Create(doc, Type2.e_TypeGoto)).SetDestination(Destination2.CreateFitPage(other, 0)));
            Assert.Throws<ArgumentOutOfRangeException>(() => Destination2.CreateFitPage(doc, 1));
        }
    }
}
