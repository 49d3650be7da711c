/*
 * Tests optional-content layers through the SDK's layer tree, node and context types. Some tests
 * build trees in new documents; others open PDFs written by HandWrittenPdf whose optional content
 * properties are spelled out by hand. They check node order, names, usage states, locks, intents,
 * and what contexts of each usage kind show. Several tests save to the per-test temporary
 * directory, reopen the file and check what was kept. ParsedPage and BlueAt parse page 0 and
 * render it, so tests can reach its graphics objects and sample a pixel.
 */
using System;
using System.IO;
using evviria.pdf;
using evviria.pdf.graphics;
using evviria.pdf.layer;
using Xunit;
using ErrorCode = evviria.common.ErrorCode;

namespace Evviria.Tests
{
    // Layers (optional content) — a layer tree with nodes added, named and their usage
    // states set, saved and reopened; a layer context's visibility set and read.
    public class LayerTests : IDisposable
    {
        /// <summary>
        /// xUnit constructs a new instance for each test, so each test writes its saved and
        /// hand-written PDFs into its own fresh directory.
        /// </summary>
        private readonly string dir = Directory.CreateTempSubdirectory("evviria-layers-").FullName;

        public void Dispose()
        {
            // The recursive delete also removes every PDF the test wrote into the directory.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void LayerTreeIsReadBackAfterSaveAndReopenAndContextsShowItsStates()
        {
            PdfDocument doc = TestPdf.NewDocument(1);
            LayerNode2 root = new LayerTree2(doc).GetRootNode();
            // A new document starts with an empty tree, so the inserts below decide every
            // position.
            Assert.Equal(0, root.GetChildrenCount());
            // The third argument is false for Notes, and after reopening that node reports
            // HasLayer false, so it acts as a label only.
            LayerNode2 background = root.AddChild(0, "Background", true);
            LayerNode2 notes = root.AddChild(1, "Notes", false);
            LayerNode2 ink = notes.AddChild(0, "Ink", true);
            // Inserting Grid at 0 pushes the earlier children along, giving Grid, Background,
            // Notes, the order checked after reopening.
            root.AddChild(0, "Grid", true);
            background.AddChild(0, "Shadow", true);
            // After reopening, Ink's OFF view state hides it in a view context but not in a design
            // context.
            Assert.True(ink.SetViewUsage(LayerState.e_StateOFF));
            Assert.True(background.SetExportUsage(LayerState.e_StateON));
            // The rename happens before saving, so the reopened node must read Backdrop, not
            // Background.
            Assert.True(background.SetName("Backdrop"));
            string path = Path.Combine(dir, "layers.pdf");
            Assert.True(doc.SaveAs(path, 0));

            PdfDocument reopened = TestPdf.Open(path);
            LayerNode2 readRoot = new LayerTree2(reopened).GetRootNode();
            Assert.Equal(3, readRoot.GetChildrenCount());
            Assert.Equal("Grid", readRoot.GetChild(0).GetName());
            LayerNode2 readBackground = readRoot.GetChild(1);
            Assert.Equal("Backdrop", readBackground.GetName());
            Assert.Equal(LayerState.e_StateON, readBackground.GetExportUsage());
            Assert.Equal("Shadow", readBackground.GetChild(0).GetName());
            LayerNode2 readNotes = readRoot.GetChild(2);
            Assert.False(readNotes.HasLayer());
            LayerNode2 readInk = readNotes.GetChild(0);
            Assert.Equal("Ink", readInk.GetName());
            Assert.Equal(LayerState.e_StateOFF, readInk.GetViewUsage());

            var view = new LayerContext2(reopened, LayerUsageKind.e_UsageView);
            Assert.False(view.IsVisible(readInk));
            Assert.True(view.IsVisible(readBackground));
            // SetVisible changes only this context's state, and Reset then brings back the
            // document's state, so Backdrop is visible again.
            Assert.True(view.SetVisible(readBackground, false));
            Assert.False(view.IsVisible(readBackground));
            Assert.True(new LayerContext2(reopened, LayerUsageKind.e_UsageDesign).IsVisible(readInk));
            Assert.True(view.Reset());
            Assert.True(view.IsVisible(readBackground));
        }

        [Fact]
        public void TreeAndStatesComeFromTheDocumentsOptionalContentProperties()
        {
            // BaseState OFF with ON [5 0 R] leaves only Detail on. In Order, the array after Main
            // nests Detail under it, and [(Group) 6 0 R] makes a label Group holding Hidden.
            string path = HandWrittenPdf.Write(dir,
                "<< /Type /Catalog /Pages 2 0 R /OCProperties << /OCGs [4 0 R 5 0 R 6 0 R] /D << /BaseState /OFF /ON [5 0 R] /Order [4 0 R [5 0 R] (Extras) [(Group) 6 0 R]] >> >> >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /XObject << /X 7 0 R >> >> /Contents 8 0 R >>",
                "<< /Type /OCG /Name (Main) >>",
                "<< /Type /OCG /Name (Detail) >>",
                "<< /Type /OCG /Name (Hidden) /Usage << /Print << /PrintState /ON >> >> >>",
                // a form drawn by the page, marked with Main and drawing itself
                "<< /Type /XObject /Subtype /Form /BBox [0 0 10 10] /Resources << /Properties << /L1 4 0 R >> /XObject << /X 7 0 R >> >> /Length 30 >>\nstream\n/OC /L1 BDC 0 0 10 10 re f EMC\nendstream",
                "<< /Length 5 >>\nstream\n/X Do\nendstream");
            // The page draws form X, and only that form's stream marks content with Main.
            PdfDocument doc = TestPdf.Open(path);
            LayerNode2 root = new LayerTree2(doc).GetRootNode();

            // Two root children, Main and Group, so the bare string (Extras) yields no node of its
            // own.
            Assert.Equal(2, root.GetChildrenCount());
            LayerNode2 main = root.GetChild(0);
            LayerNode2 detail = main.GetChild(0);
            Assert.Equal("Detail", detail.GetName());
            LayerNode2 group = root.GetChild(1);
            Assert.Equal("Group", group.GetName());
            LayerNode2 hidden = group.GetChild(0);
            Assert.Equal("Hidden", hidden.GetName());

            var view = new LayerContext2(doc, LayerUsageKind.e_UsageView);
            // Main is off through the base state, Detail is on through the ON list, and Hidden is
            // off in view but shown in print because of its PrintState ON usage.
            Assert.False(view.IsVisible(main));
            Assert.True(view.IsVisible(detail));
            Assert.False(view.IsVisible(hidden));
            Assert.True(new LayerContext2(doc, LayerUsageKind.e_UsagePrint).IsVisible(hidden));
            // Group is a label with no layer, so it is not visible and SetVisible on it fails.
            Assert.False(view.IsVisible(group));
            Assert.False(view.SetVisible(group, true));
            // Main counts as in the page even though its mark sits inside the form the page draws;
            // Detail marks nothing.
            Assert.True(main.IsInPage(doc.GetPage(0)));
            Assert.False(detail.IsInPage(doc.GetPage(0)));
        }

        [Fact]
        public void NodeIndexesStatesAndUsagesOutsideTheirRangeAreRefused()
        {
            PdfDocument doc = TestPdf.NewDocument(1);
            LayerNode2 root = new LayerTree2(doc).GetRootNode();
            LayerNode2 label = root.AddChild(0, "Label", false);
            LayerNode2 layer = label.AddChild(0, "Layer", true);
            // Root has one child, so only 0 and 1 are valid insert positions.
            Assert.Throws<ArgumentOutOfRangeException>(() => root.AddChild(2, "past the end", true));
            Assert.Throws<ArgumentOutOfRangeException>(() => label.GetChild(1));
            // A label node has no layer, so setting its usage returns false rather than throwing.
            Assert.False(label.SetViewUsage(LayerState.e_StateOFF));
            // Unchanged is refused as a usage state, with an exception.
            Assert.Throws<ArgumentException>(() => layer.SetViewUsage(LayerState.e_StateUnchanged));
            // A minimum zoom of 4 above a maximum of 2 is refused.
            Assert.Throws<ArgumentException>(() => layer.SetZoomUsage(new LayerZoomData2(4f, 2f)));
            Assert.Throws<ArgumentOutOfRangeException>(() => new LayerContext2(doc, (LayerUsageKind)5));

            // A node from another document's tree is refused by this document's context.
            LayerNode2 foreign = new LayerTree2(TestPdf.NewDocument(1)).GetRootNode().AddChild(0, "elsewhere", true);
            var view = new LayerContext2(doc, LayerUsageKind.e_UsageView);
            Assert.Throws<ArgumentException>(() => view.SetVisible(foreign, false));
        }

        [Fact]
        public void UsagesDefaultVisibilityGraphicsObjectsAndMovesAreReadBackAfterSaveAndReopen()
        {
            // The content gives page 0 one text object and one path object.
            PdfDocument doc = TestPdf.Open(ContentPdf.WriteFile("content.pdf", "BT /F1 12 Tf 72 720 Td (Hello) Tj ET\nq 10 10 50 50 re f Q\n"));
            PdfPage page = ParsedPage(doc);
            LayerNode2 root = new LayerTree2(doc).GetRootNode();
            LayerNode2 a = root.AddChild(0, "A", true);
            LayerNode2 b = root.AddChild(1, "B", true);
            LayerNode2 group = root.AddChild(2, "Group", false);
            LayerNode2 c = root.AddChild(3, "C", true);
            var printData = new LayerPrintData2();
            printData.Set("Watermark", LayerState.e_StateOFF);
            // The print data is passed by its copy constructor, and after reopening A still reads
            // Watermark and OFF.
            Assert.True(a.SetPrintUsage(new LayerPrintData2(printData)));
            Assert.True(b.SetZoomUsage(new LayerZoomData2 { min_factor = 2f, max_factor = 4f }));
            Assert.True(a.SetDefaultVisible(false));
            GraphicsObject2 text = page.GetGraphicsObject(page.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypeText));
            GraphicsObject2 path = page.GetGraphicsObject(page.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypePath));
            Assert.True(a.AddGraphicsObject(page, text));
            Assert.True(a.AddGraphicsObject(page, path));
            // Once the path is taken out of A, a second removal finds nothing and returns false,
            // and the path is then free to go to B.
            Assert.True(a.RemoveGraphicsObject(path));
            Assert.False(a.RemoveGraphicsObject(path));
            Assert.True(b.AddGraphicsObject(page, path));
            // The page content is regenerated so that the layer marks on the objects are written
            // into it.
            Assert.True(page.GenerateContent());
            Assert.True(a.IsInPage(page));
            // C never received an object, so it is not in the page.
            Assert.False(c.IsInPage(page));
            // B becomes Group's first child, and moving Group into itself fails.
            Assert.True(b.MoveTo(group, 0));
            Assert.False(group.MoveTo(group, 0));
            // After B moved out, root holds A, Group and C, so index 2 is C, and the reopened root
            // has two children.
            Assert.True(root.RemoveChild(2));                              // C
            var zoom = new LayerContext2(doc, LayerUsageKind.e_UsageZoom);
            Assert.Equal(LayerUsageKind.e_UsageZoom, zoom.GetUsageType());
            Assert.False(zoom.IsVisible(b));     // at 100%, below the zoom range 2 to 4
            Assert.True(new LayerContext2(doc, LayerUsageKind.e_UsageView).IsVisible(b));
            string file = Path.Combine(dir, "usages.pdf");
            Assert.True(doc.SaveAs(file, 0));

            PdfDocument reopened = TestPdf.Open(file);
            LayerNode2 readRoot = new LayerTree2(reopened).GetRootNode();
            Assert.Equal(2, readRoot.GetChildrenCount());
            LayerNode2 readA = readRoot.GetChild(0);
            LayerNode2 readB = readRoot.GetChild(1).GetChild(0);
            Assert.Equal("B", readB.GetName());
            LayerPrintData2 print = readA.GetPrintUsage();
            Assert.Equal("Watermark", print.subtype);
            Assert.Equal(LayerState.e_StateOFF, print.print_state);
            // A's print state OFF hides it in a print context.
            Assert.False(new LayerContext2(reopened, LayerUsageKind.e_UsagePrint).IsVisible(readA));
            Assert.False(new LayerContext2(reopened, LayerUsageKind.e_UsageDesign).IsVisible(readA));   // hidden by default
            LayerZoomData2 range = readB.GetZoomUsage();
            Assert.Equal(2f, range.min_factor);
            Assert.Equal(4f, range.max_factor);
            GraphicsObjectArray2 inA = readA.GetGraphicsObjects(ParsedPage(reopened));
            // Only the text stays in A, because the path was removed from A and added to B.
            Assert.Equal(1, inA.GetSize());
            Assert.Equal(GraphicsObjectType.e_TypeText, inA.GetAt(0).GetType());
            // B's square (10, 10)-(60, 60) in a zoom context: not drawn at 100%, drawn at 200%
            PdfPage back = ParsedPage(reopened);
            var zoomed = new LayerContext2(reopened, LayerUsageKind.e_UsageZoom);
            // At 100% the matrix moves the page up 592, so page y maps to device y = 200 - y. The
            // square covers x 10 to 60 and y 140 to 190, which holds (30, 160). The blue byte 255
            // shows the square was not painted there, since PDF's default fill is black.
            Assert.Equal(255, BlueAt(back, zoomed, back.GetDisplayMatrix(0, -592, 612, 792, evviria.common.Rotation.e_Rotation0), 30, 160));
            // At 200% device y = 1584 - 2y - 1400 = 184 - 2y, so the square covers x 20 to 120 and
            // y 64 to 164. (50, 100) falls inside, and its blue byte 0 shows the black fill.
            Assert.Equal(0, BlueAt(back, zoomed, back.GetDisplayMatrix(0, -1400, 1224, 1584, evviria.common.Rotation.e_Rotation0), 50, 100));
        }

        // A square marked with two layers gives them as its layers; locks and intents come from the
        // document; contexts copy and merge states; a removed usage and a base state are saved.
        [Fact]
        public void ObjectLayersLocksIntentsAndStatesFollowTheDocument()
        {
            // Two nested marks put the one square under P1 (Art) and then P2 (Frame).
            const string content = "/OC /P1 BDC /OC /P2 BDC 0 0 10 10 re f EMC EMC";
            PdfDocument doc = TestPdf.Open(HandWrittenPdf.Write(dir,
                "<< /Type /Catalog /Pages 2 0 R /OCProperties << /OCGs [4 0 R 5 0 R] /D << /Order [4 0 R 5 0 R] /Locked [5 0 R] >> >> >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Properties << /P1 4 0 R /P2 5 0 R >> >> /Contents 6 0 R >>",
                "<< /Type /OCG /Name (Art) /Intent [/View /Design] /Usage << /View << /ViewState /OFF >> >> >>",
                "<< /Type /OCG /Name (Frame) >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream"));
            var tree = new LayerTree2(doc);
            LayerNode2 art = tree.GetRootNode().GetChild(0), frame = tree.GetRootNode().GetChild(1);
            // Only Frame appears in Locked.
            Assert.Equal((false, true), (art.IsLocked(), frame.IsLocked()));
            // Frame has no Intent entry yet has View, PDF's default intent; only Art lists Design.
            Assert.Equal((true, false, true), (art.HasIntent("Design"), frame.HasIntent("Design"), frame.HasIntent("View")));
            Assert.Equal(2, tree.GetOCGs().GetElementCount());
            PdfPage page = ParsedPage(doc);
            GraphicsObject2 square = page.GetGraphicsObject(page.GetFirstGraphicsObjectPosition(GraphicsObjectType.e_TypePath));
            LayerNodeArray2 layers = square.GetLayers(tree);
            // The square's layers come in nesting order, the outer mark Art first.
            Assert.Equal(2u, layers.GetSize());
            Assert.Equal(("Art", "Frame"), (layers.GetAt(0).GetName(), layers.GetAt(1).GetName()));
            Assert.True(layers.GetAt(1).IsLocked());
            Assert.NotNull(square.GetMarkedContent());

            var view = new LayerContext2(doc, LayerUsageKind.e_UsageView);
            Assert.False(view.IsVisible(art));                                 // its view state is OFF
            // The copy is changed on its own. Merging it back turns Art on in view, and copying a
            // fresh view context turns it off again.
            var other = new LayerContext2(view);
            Assert.True(other.SetVisible(art, true));
            Assert.True(view.MergeStates(other));
            Assert.True(view.IsVisible(art));
            Assert.True(view.CopyStates(new LayerContext2(doc, LayerUsageKind.e_UsageView)));
            Assert.False(view.IsVisible(art));
            // a design context copies, or merges, the states a view context shows: art's by its usage, frame's by the host
            var shown = new LayerContext2(doc, LayerUsageKind.e_UsageView);
            Assert.True(shown.SetVisible(frame, false));
            foreach (bool copy in new[] { true, false }) {
                var design = new LayerContext2(doc, LayerUsageKind.e_UsageDesign);
                Assert.True(copy ? design.CopyStates(shown) : design.MergeStates(shown));
                Assert.Equal((false, false), (design.IsVisible(art), design.IsVisible(frame)));
            }
            // With its view usage removed, the reopened Art reads Undefined.
            Assert.True(art.RemoveUsage(LayerUsageKind.e_UsageView));
            // The base state is saved in the D dictionary. Frame is in no ON list, so it is hidden
            // in a view context after reopening.
            Assert.True(tree.SetBaseState(LayerState.e_StateOFF));
            string file = Path.Combine(dir, "states.pdf");
            Assert.True(doc.SaveAs(file, 0));

            PdfDocument reopened = TestPdf.Open(file);
            var readTree = new LayerTree2(reopened);
            LayerNode2 readArt = readTree.GetRootNode().GetChild(0);
            Assert.Equal(LayerState.e_StateUndefined, readArt.GetViewUsage());
            Assert.Equal("OFF", readTree.GetDict().GetElement("D").GetDict().GetElement("BaseState").GetName());
            Assert.False(new LayerContext2(reopened, LayerUsageKind.e_UsageView).IsVisible(readTree.GetRootNode().GetChild(1)));
        }

        // The blue byte of device pixel (x, y) of the page drawn by `matrix` in a 200 x 200 bitmap.
        static int BlueAt(PdfPage page, LayerContext2 context, evviria.common.fxcrt.Matrix2D2 matrix, int x, int y)
        {
            // The format uses 4 bytes per pixel, so pixel (x, y) starts at y * pitch + x * 4.
            using var bitmap = new evviria.common.Bitmap2(200, 200, evviria.common.DIBFormat.e_DIBRgb32, null, 0);
            var renderer = new evviria.common.Renderer2(bitmap, false);
            // The context must be set before rendering starts so that its layer states decide what
            // is drawn.
            renderer.SetLayerContext(context);
            using (evviria.common.Progressive2 render = renderer.StartRender(page, matrix, null))
                while (render.Continue() == evviria.common.State.e_ToBeContinued) { }
            return bitmap.GetBuffer()[y * bitmap.GetPitch() + x * 4];
        }

        static PdfPage ParsedPage(PdfDocument doc)
        {
            // Page 0 is parsed to the end before it is returned, so callers can look up its
            // graphics objects.
            PdfPage page = doc.GetPage(0);
            using evviria.common.Progressive2 p = page.StartParse(0, null, false);
            while (p.Continue() == evviria.common.State.e_ToBeContinued) { }
            return page;
        }
    }
}
