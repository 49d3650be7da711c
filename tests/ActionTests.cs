/*
 * Tests build actions and destinations in new or hand-written PDFs, save them into a temporary
 * directory, reopen the file and compare what is read back. Other checks call the API with wrong
 * trigger types, foreign documents, null or out-of-range indices and assert the exception type.
 * The hand-written files come from HandWrittenPdf.Write, whose strings reference each other by
 * object number.
 */
using System;
using System.IO;
using ErrorCode = evviria.common.ErrorCode;
using StringArray = evviria.common.StringArray;
using evviria.pdf;
using evviria.pdf.actions;
using evviria.pdf.annots;
using evviria.pdf.filespec;
using evviria.pdf.interform;
using Xunit;

namespace Evviria.Tests
{
    // Actions and destinations — the document's open action, page triggers (AdditionalAction2)
    // with JavaScript and URI actions, read back after save and reopen.
    public class ActionTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test writes into its own fresh
        /// directory.
        /// </summary>
        private readonly string dir = Directory.CreateTempSubdirectory("evviria-actions-").FullName;

        public void Dispose()
        {
            // Recursive delete removes the saved PDFs together with the directory.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OpenActionAndPageTriggersAreReadBackAfterSaveAndReopen()
        {
            // Two pages are needed because page index 1 is used; a one-page document refuses index
            // 1.
            PdfDocument doc = TestPdf.NewDocument(2);
            Action2 open = Action2.Create(doc, Type2.e_TypeGoto);
            new GotoAction2(open).SetDestination(Destination2.CreateFitPage(doc, 1));
            Assert.True(doc.SetOpenAction(open));
            Action2 js = Action2.Create(doc, Type2.e_TypeJavaScript);
            // The non-ASCII letters check that the script text survives save and reopen unchanged.
            new JavaScriptAction2(js).SetScript("app.alert('Grüße');");
            Action2 uri = Action2.Create(doc, Type2.e_TypeURI);
            new URIAction2(uri).SetURI("https://example.org/doc?page=2");
            // The trigger set is bound to page 1, so its actions are stored with that page.
            var triggers = new AdditionalAction2(doc.GetPage(1));
            triggers.SetAction(TriggerType.e_TriggerPageOpened, js);
            triggers.SetAction(TriggerType.e_TriggerPageClosed, uri);
            string path = Path.Combine(dir, "actions.pdf");
            Assert.True(doc.SaveAs(path, 0));

            PdfDocument reopened = TestPdf.Open(path);
            Action2 readOpen = reopened.GetOpenAction();
            Assert.Equal(Type2.e_TypeGoto, readOpen.GetType());
            Destination2 dest = new GotoAction2(readOpen).GetDestination();
            // Page index 1 and fit-page zoom are what CreateFitPage(doc, 1) set before saving.
            Assert.Equal(1, dest.GetPageIndex(reopened));
            Assert.Equal(ZoomType.e_ZoomFitPage, dest.GetZoomMode());
            var readTriggers = new AdditionalAction2(reopened.GetPage(1));
            Action2 opened = readTriggers.GetAction(TriggerType.e_TriggerPageOpened);
            Assert.Equal(Type2.e_TypeJavaScript, opened.GetType());
            Assert.Equal("app.alert('Grüße');", new JavaScriptAction2(opened).GetScript());
            Action2 closed = readTriggers.GetAction(TriggerType.e_TriggerPageClosed);
            Assert.Equal(Type2.e_TypeURI, closed.GetType());
            Assert.Equal("https://example.org/doc?page=2", new URIAction2(closed).GetURI());
            // Page 0 never got triggers, so its open trigger reads as an empty action rather than
            // throwing.
            Assert.True(new AdditionalAction2(reopened.GetPage(0)).GetAction(TriggerType.e_TriggerPageOpened).IsEmpty());
        }

        [Fact]
        public void OpenActionGivenAsDestinationOrNamedDestinationReadsAsGoto()
        {
            // The object references treat the strings as objects 1 to 4 in order, so object 3 is
            // page index 0 and object 4 is page index 1. The open action is a bare destination
            // array, [4 0 R /XYZ 10 700 2], and page 4's open trigger is a GoTo naming the
            // destination "intro" from the /Names tree.
            string path = HandWrittenPdf.Write(dir,
                "<< /Type /Catalog /Pages 2 0 R /OpenAction [4 0 R /XYZ 10 700 2] /Names << /Dests << /Names [(intro) [3 0 R /Fit]] >> >> >>",
                "<< /Type /Pages /Kids [3 0 R 4 0 R] /Count 2 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /AA << /O << /S /GoTo /D (intro) >> >> >>");
            PdfDocument doc = TestPdf.Open(path);

            Action2 open = doc.GetOpenAction();
            // An open action written as a destination array still reads as a GoTo action.
            Assert.Equal(Type2.e_TypeGoto, open.GetType());
            Destination2 dest = new GotoAction2(open).GetDestination();
            Assert.Equal(1, dest.GetPageIndex(doc));
            Assert.Equal(ZoomType.e_ZoomXYZ, dest.GetZoomMode());
            // The array [4 0 R /XYZ 10 700 2] gives page index 1, left 10, top 700 and zoom factor
            // 2.
            Assert.Equal(700f, dest.GetTop());
            Assert.Equal(2f, dest.GetZoomFactor());
            Action2 named = new AdditionalAction2(doc.GetPage(1)).GetAction(TriggerType.e_TriggerPageOpened);
            // The name "intro" resolves through /Names /Dests to [3 0 R /Fit], which is page index
            // 0.
            Assert.Equal(0, new GotoAction2(named).GetDestination().GetPageIndex(doc));

            // Removal returns true while an open action exists and false once there is none;
            // afterwards the read gives an empty action.
            Assert.True(doc.RemoveOpenAction());
            Assert.True(doc.GetOpenAction().IsEmpty());
            Assert.False(doc.RemoveOpenAction());
        }

        [Fact]
        public void TypedActionOnActionOfAnotherTypeIsRefused()
        {
            PdfDocument doc = TestPdf.NewDocument(1);
            Action2 uri = Action2.Create(doc, Type2.e_TypeURI);
            // A typed wrapper checks the action's type: a JavaScript wrapper over a URI action
            // throws, and an action of unknown type cannot be created.
            Assert.Throws<ApplicationException>(() => new JavaScriptAction2(uri));
            Assert.Throws<ArgumentException>(() => Action2.Create(doc, Type2.e_TypeUnknown));
        }

        [Fact]
        public void PageTriggersTakeOnlyPageTriggersAndRemoveWhatWasSet()
        {
            PdfDocument doc = TestPdf.NewDocument(1);
            Action2 js = Action2.Create(doc, Type2.e_TypeJavaScript);
            var triggers = new AdditionalAction2(doc.GetPage(0));
            // A page's trigger set takes only page triggers: a document trigger on set and an
            // annotation trigger on get both throw.
            Assert.Throws<ArgumentException>(() => triggers.SetAction(TriggerType.e_TriggerDocWillClose, js));
            Assert.Throws<ArgumentException>(() => triggers.GetAction(TriggerType.e_TriggerAnnotCursorEnter));

            triggers.SetAction(TriggerType.e_TriggerPageClosed, js);
            // RemoveAction returns true only when something was removed, so the second call gives
            // false.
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
            // Actions and destinations from another document are refused, and a null open action
            // throws its own exception type.
            Assert.Throws<ArgumentException>(() => doc.SetOpenAction(foreign));
            Assert.Throws<ArgumentNullException>(() => doc.SetOpenAction(null));
            Assert.Throws<ArgumentException>(() => new GotoAction2(Action2.Create(doc, Type2.e_TypeGoto)).SetDestination(Destination2.CreateFitPage(other, 0)));
            // Index 1 is out of range on a one-page document.
            Assert.Throws<ArgumentOutOfRangeException>(() => Destination2.CreateFitPage(doc, 1));
            Destination2 vert = Destination2.CreateFitVert(doc, 0, 50);
            // For a fit-vertical destination the given 50 is read back as the left coordinate, and
            // top reads 0.
            Assert.Equal((ZoomType.e_ZoomFitVert, 50f, 0f), (vert.GetZoomMode(), vert.GetLeft(), vert.GetTop()));
            Destination2 bvert = Destination2.CreateFitBVert(doc, 0, 60);
            // For a fit-bounding-box-vertical destination the given 60 is the left coordinate, and
            // right reads 0.
            Assert.Equal((ZoomType.e_ZoomFitBVert, 60f, 0f), (bvert.GetZoomMode(), bvert.GetLeft(), bvert.GetRight()));
            Assert.Equal(ZoomType.e_ZoomFitBBox, Destination2.CreateFitBBox(doc, 0).GetZoomMode());
            Assert.Equal(ZoomType.e_ZoomFitHorz, Destination2.CreateFitHorz(doc, 0, 700).GetZoomMode());
        }

        // One page with a text field "name" merged with its widget, and an empty second page.
        string WriteFieldPdf() => HandWrittenPdf.Write(dir,
            "<< /Type /Catalog /Pages 2 0 R /AcroForm << /Fields [4 0 R] >> >>",
            "<< /Type /Pages /Kids [3 0 R 5 0 R] /Count 2 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Annots [4 0 R] >>",
            "<< /FT /Tx /T (name) /Type /Annot /Subtype /Widget /Rect [10 10 100 30] /P 3 0 R >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] >>");

        [Fact]
        public void TypedSubActionsAndFieldAndAnnotTriggersAreReadBackAfterSaveAndReopen()
        {
            // The field file supplies the "name" field and its widget on page 0 for the field and
            // annotation triggers below.
            PdfDocument doc = TestPdf.Open(WriteFieldPdf());
            Action2 open = Action2.Create(doc, Type2.e_TypeGoto);
            new GotoAction2(open).SetDestination(Destination2.CreateFitRect(doc, 1, 10, 20, 300, 400));
            var names = new StringArray();
            names.Add("name");
            Action2 named = Action2.Create(doc, Type2.e_TypeNamed);
            new NamedAction2(named).SetName("NextPage");
            Action2 hide = Action2.Create(doc, Type2.e_TypeHide);
            new HideAction2(hide).SetFieldNames(names);
            // Hide state false is stored and read back as false.
            new HideAction2(hide).SetHideState(false);
            Action2 launch = Action2.Create(doc, Type2.e_TypeLaunch);
            var tool = new FileSpec2(doc);
            tool.SetFileName("tool.exe");
            var launchAction = new LaunchAction2(launch);
            launchAction.SetFileSpec(tool);
            // The four Windows launch values come back in the same order from GetWinFileName,
            // GetWinDefaultDirectory, GetWinAppOperation and GetWinAppParameter.
            launchAction.SetWinLaunchParameter("tool.exe", "C:\\tools", "print", "-v");
            launchAction.SetNewWindowFlag(NewWindowFlag.e_NewWindowFlagTrue);
            Action2 remote = Action2.Create(doc, Type2.e_TypeGoToR);
            var other = new FileSpec2(doc);
            other.SetFileName("other.pdf");
            new RemoteGotoAction2(remote).SetFileSpec(other);
            // The new-window flag of the remote action is never set, so it reads back as none.
            new RemoteGotoAction2(remote).SetDestination(Destination2.CreateFitBHorz(doc, 1, 500));
            Action2 embedded = Action2.Create(doc, Type2.e_TypeGoToE);
            var target = new EmbeddedGotoTarget2(doc);
            target.SetRelationship("C");
            target.SetAttachedFileName("inner.pdf");
            new EmbeddedGotoAction2(embedded).SetTarget(target);
            new EmbeddedGotoAction2(embedded).SetDestinationName("chapter");
            // Insertion order traced: remote at 0 gives [remote]; named at 0 gives [named,
            // remote]; launch at 1 gives [named, launch, remote]; embedded at 3 and hide at 4
            // append, giving [named, launch, remote, embedded, hide], the order the reads below
            // expect.
            open.InsertSubAction(0, remote);
            open.InsertSubAction(0, named);
            open.InsertSubAction(1, launch);
            open.InsertSubAction(3, embedded);
            open.InsertSubAction(4, hide);
            Assert.True(doc.SetOpenAction(open));

            Action2 reset = Action2.Create(doc, Type2.e_TypeResetForm);
            new ResetFormAction2(reset).SetFieldNames(names);
            new ResetFormAction2(reset).SetFlags(1);
            Action2 submit = Action2.Create(doc, Type2.e_TypeSubmitForm);
            new SubmitFormAction2(submit).SetURL("https://example.org/submit");
            new SubmitFormAction2(submit).SetFlags(4);
            // The field trigger set takes a keystroke action and the annotation trigger set on
            // page 0's first annotation takes a mouse-release action.
            new AdditionalAction2(new InterForm(doc).GetField(0, "name"), 0, 0).SetAction(TriggerType.e_TriggerFieldKeyStroke, reset);
            new AdditionalAction2(doc.GetPage(0).GetAnnot(0), 0, 0, 0).SetAction(TriggerType.e_TriggerAnnotMouseButtonReleased, submit);
            string path = Path.Combine(dir, "typed.pdf");
            Assert.True(doc.SaveAs(path, 0));

            PdfDocument reopened = TestPdf.Open(path);
            Action2 readOpen = reopened.GetOpenAction();
            Destination2 rect = new GotoAction2(readOpen).GetDestination();
            Assert.Equal(ZoomType.e_ZoomFitRect, rect.GetZoomMode());
            // CreateFitRect(doc, 1, 10, 20, 300, 400) stores left 10, bottom 20, right 300 and top
            // 400.
            Assert.Equal(new[] { 10f, 20f, 300f, 400f }, new[] { rect.GetLeft(), rect.GetBottom(), rect.GetRight(), rect.GetTop() });
            Assert.Equal(5, readOpen.GetSubActionCount());
            Assert.Equal("NextPage", new NamedAction2(readOpen.GetSubAction(0)).GetName());
            var readLaunch = new LaunchAction2(readOpen.GetSubAction(1));
            Assert.Equal("tool.exe", readLaunch.GetFileSpec().GetFileName());
            Assert.Equal(new[] { "tool.exe", "C:\\tools", "print", "-v" },
                new[] { readLaunch.GetWinFileName(), readLaunch.GetWinDefaultDirectory(), readLaunch.GetWinAppOperation(), readLaunch.GetWinAppParameter() });
            Assert.Equal(NewWindowFlag.e_NewWindowFlagTrue, readLaunch.GetNewWindowFlag());
            var readRemote = new RemoteGotoAction2(readOpen.GetSubAction(2));
            Assert.Equal("other.pdf", readRemote.GetFileSpec().GetFileName());
            Assert.Equal(NewWindowFlag.e_NewWindowFlagNone, readRemote.GetNewWindowFlag());
            Destination2 remoteDest = readRemote.GetDestination();
            Assert.Equal(1, remoteDest.GetPageIndex(reopened));
            Assert.Equal(ZoomType.e_ZoomFitBHorz, remoteDest.GetZoomMode());
            Assert.Equal(500f, remoteDest.GetTop());
            var readEmbedded = new EmbeddedGotoAction2(readOpen.GetSubAction(3));
            Assert.Equal("chapter", readEmbedded.GetDestinationName());
            Assert.Equal("C", readEmbedded.GetTarget().GetRelationship());
            Assert.Equal("inner.pdf", readEmbedded.GetTarget().GetAttachedFileName());
            var readHide = new HideAction2(readOpen.GetSubAction(4));
            Assert.Equal("name", readHide.GetFieldNames().GetAt(0));
            Assert.False(readHide.GetHideState());

            var readReset = new ResetFormAction2(new AdditionalAction2(new InterForm(reopened).GetField(0, "name"), 0, 0).GetAction(TriggerType.e_TriggerFieldKeyStroke));
            // GetSize returns an unsigned count, hence 1u.
            Assert.Equal(1u, readReset.GetFieldNames().GetSize());
            Assert.Equal(1, readReset.GetFlags());
            var readSubmit = new SubmitFormAction2(new AdditionalAction2(reopened.GetPage(0).GetAnnot(0), 0, 0, 0).GetAction(TriggerType.e_TriggerAnnotMouseButtonReleased));
            Assert.Equal("https://example.org/submit", readSubmit.GetURL());
            Assert.Equal(4, readSubmit.GetFlags());
            // An annotation's trigger set refuses a field trigger, and a field's trigger set
            // refuses an annotation trigger.
            Assert.Throws<ArgumentException>(() => new AdditionalAction2(reopened.GetPage(0).GetAnnot(0), 0, 0, 0).SetAction(TriggerType.e_TriggerFieldValueChanged, readOpen));
            Assert.Throws<ArgumentException>(() => new AdditionalAction2(new InterForm(reopened).GetField(0, "name"), 0, 0).SetAction(TriggerType.e_TriggerAnnotCursorEnter, readOpen));

            // With 5 sub-actions, index 5 is out of range. Inserting at the count appends, as
            // index 4 did while building, but 6 is past the count.
            Assert.Throws<ArgumentOutOfRangeException>(() => readOpen.GetSubAction(5));
            Assert.Throws<ArgumentOutOfRangeException>(() => readOpen.InsertSubAction(6, Action2.Create(reopened, Type2.e_TypeNamed)));
            // named was created in the first document, not the reopened one, so it is refused like
            // any foreign action.
            Assert.Throws<ArgumentException>(() => readOpen.InsertSubAction(0, named));
            // Slot 0 is overwritten with the hide action, then index 4 is removed, so the type at
            // index 0 reads Hide.
            readOpen.SetSubAction(0, readOpen.GetSubAction(4));
            readOpen.RemoveSubAction(4);
            Assert.Equal(Type2.e_TypeHide, readOpen.GetSubAction(0).GetType());
            // After removing all sub-actions the count is 0.
            readOpen.RemoveAllSubActions();
            Assert.Equal(0, readOpen.GetSubActionCount());
        }

        [Fact]
        public void ActionsFromPdfObjectsEmbeddedTargetsAndDocumentTriggersAreReadBackAfterSaveAndReopen()
        {
            // The catalog's /Dests dictionary holds "here" as [4 0 R /XYZ null 500 null]: page
            // index 1, left and zoom null, top 500.
            PdfDocument doc = TestPdf.Open(HandWrittenPdf.Write(dir,
                "<< /Type /Catalog /Pages 2 0 R /Dests << /here [4 0 R /XYZ null 500 null] >> >>",
                "<< /Type /Pages /Kids [3 0 R 4 0 R] /Count 2 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] >>"));
            var here = doc.GetCatalog().GetElement("Dests").GetDict().GetElement("here").GetArray();
            Destination2 dest = Destination2.CreateFromPDFArray(doc, here);
            Assert.Equal((true, false, 500f), (dest.IsLeftNull(), dest.IsTopNull(), dest.GetTop()));
            // A destination rebuilt from its own array resolves to the same page.
            Assert.Equal(1, new Destination2(dest.GetDestArray()).GetPageIndex(doc));
            Action2 open = Action2.Create(doc, Type2.e_TypeGoto);
            new GotoAction2(open).SetDestination(dest);
            Action2 js = Action2.Create(doc, Type2.e_TypeJavaScript);
            new JavaScriptAction2(js).SetScript("app.beep(0);");
            // An action rebuilt from its document and dictionary reports the same type as the
            // original.
            Assert.Equal(Type2.e_TypeJavaScript, new Action2(js.GetDocument(), js.GetDict()).GetType());

            var target = new EmbeddedGotoTarget2(doc);
            target.SetRelationship("C");
            // The outer target points at the file attachment annotation with index 0 on page 1;
            // the child target names the attached file inner.pdf.
            target.SetPageIndex(1);
            target.SetFileAttachmentAnnotIndex(0);
            var child = new EmbeddedGotoTarget2(doc);
            child.SetRelationship("C");
            child.SetAttachedFileName("inner.pdf");
            target.SetTarget(child);
            Action2 embedded = Action2.Create(doc, Type2.e_TypeGoToE);
            new EmbeddedGotoAction2(embedded).SetTarget(target);
            Action2 import = Action2.Create(doc, Type2.e_TypeImportData);
            var data = new FileSpec2(doc);
            data.SetFileName("data.fdf");
            new ImportDataAction2(import).SetFDFFileSpec(data);
            Action2 play = Action2.Create(doc, Type2.e_TypeRendition);
            var rendition = new RenditionAction2(play);
            rendition.SetJavaScript("this.media.openPlayer();");
            var first = new Rendition2(doc, null);
            var second = new Rendition2(doc, null);
            second.SetRenditionName("second");
            // first goes in at 0 and second at 1, then first is removed, leaving one rendition
            // named "second" at index 0.
            rendition.InsertRendition(first, 0);
            rendition.InsertRendition(second, 1);
            rendition.RemoveRendition(first);
            open.InsertSubAction(0, embedded);
            open.InsertSubAction(1, import);
            open.InsertSubAction(2, play);
            Assert.True(doc.SetOpenAction(open));
            // Document triggers are attached to the catalog dictionary.
            new AdditionalAction2(doc, doc.GetCatalog()).SetAction(TriggerType.e_TriggerDocWillClose, js);
            string path = Path.Combine(dir, "objects.pdf");
            Assert.True(doc.SaveAs(path, 0));

            PdfDocument reopened = TestPdf.Open(path);
            Action2 readOpen = reopened.GetOpenAction();
            Destination2 readDest = new GotoAction2(readOpen).GetDestination();
            Assert.Equal((1, true, 500f), (readDest.GetPageIndex(reopened), readDest.IsLeftNull(), readDest.GetTop()));
            EmbeddedGotoTarget2 readTarget = new EmbeddedGotoAction2(readOpen.GetSubAction(0)).GetTarget();
            Assert.Equal((1, 0), (readTarget.GetPageIndex(), readTarget.GetFileAttachmentAnnotIndex()));
            Assert.Equal("inner.pdf", readTarget.GetTarget().GetAttachedFileName());
            // The child target was given no page index, so it reads -1.
            Assert.Equal(-1, readTarget.GetTarget().GetPageIndex());
            Assert.Equal("data.fdf", new ImportDataAction2(readOpen.GetSubAction(1)).GetFDFFileSpec().GetFileName());
            var readPlay = new RenditionAction2(readOpen.GetSubAction(2));
            Assert.Equal("this.media.openPlayer();", readPlay.GetJavaScript());
            Assert.Equal((1, "second"), (readPlay.GetRenditionCount(), readPlay.GetRendition(0).GetRenditionName()));
            var docTriggers = new AdditionalAction2(reopened, reopened.GetCatalog());
            Assert.True(docTriggers.DoJSAction(TriggerType.e_TriggerDocWillClose));    // logged, not run
            // DoJSAction returns true for a trigger that holds a JavaScript action and false for a
            // trigger with no action; a page trigger on the document's set throws.
            Assert.False(docTriggers.DoJSAction(TriggerType.e_TriggerDocWillSave));
            Assert.Throws<ArgumentException>(() => docTriggers.DoJSAction(TriggerType.e_TriggerPageOpened));
            // RemoveAllActions returns true here, with the will-close action set; afterwards that
            // trigger reads as empty.
            Assert.True(docTriggers.RemoveAllActions());
            Assert.True(docTriggers.GetAction(TriggerType.e_TriggerDocWillClose).IsEmpty());
        }
    }
}
