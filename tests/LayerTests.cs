using System;
using System.IO;
using evviria.pdf;
using evviria.pdf.layer;
using Xunit;
using ErrorCode = evviria.common.ErrorCode;

namespace Evviria.Tests
{
    // Job 8: layers (optional content) — a layer tree with nodes added, named and their usage
    // states set, saved and reopened; a layer context's visibility set and read.
    public class LayerTests : IDisposable
    {
        private readonly string dir = Directory.CreateTempSubdirectory("evviria-layers-").FullName;

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void LayerTreeIsReadBackAfterSaveAndReopenAndContextsShowItsStates()
        {
            PdfDocument doc = TestPdf.NewDocument(1);
            LayerNode2 root = new LayerTree2(doc).GetRootNode();
            Assert.Equal(0, root.GetChildrenCount());
            LayerNode2 background = root.AddChild(0, "Background", true);
            LayerNode2 notes = root.AddChild(1, "Notes", false);
            LayerNode2 ink = notes.AddChild(0, "Ink", true);
            root.AddChild(0, "Grid", true);
            background.AddChild(0, "Shadow", true);
            Assert.True(ink.SetViewUsage(LayerState.e_StateOFF));
            Assert.True(background.SetExportUsage(LayerState.e_StateON));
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
            Assert.True(view.SetVisible(readBackground, false));
            Assert.False(view.IsVisible(readBackground));
            Assert.True(new LayerContext2(reopened, LayerUsageKind.e_UsageDesign).IsVisible(readInk));
            Assert.True(view.Reset());
            Assert.True(view.IsVisible(readBackground));
        }

        [Fact]
        public void TreeAndStatesComeFromTheDocumentsOptionalContentProperties()
        {
            string path = HandWrittenPdf.Write(dir,
                "<< /Type /Catalog /Pages 2 0 R /OCProperties << /OCGs [4 0 R 5 0 R 6 0 R] /D << /BaseState /OFF /ON [5 0 R] /Order [4 0 R [5 0 R] (Extras) [(Group) 6 0 R]] >> >> >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] >>",
                "<< /Type /OCG /Name (Main) >>",
                "<< /Type /OCG /Name (Detail) >>",
                "<< /Type /OCG /Name (Hidden) /Usage << /Print << /PrintState /ON >> >> >>");
            PdfDocument doc = TestPdf.Open(path);
            LayerNode2 root = new LayerTree2(doc).GetRootNode();

            Assert.Equal(2, root.GetChildrenCount());
            LayerNode2 main = root.GetChild(0);
            LayerNode2 detail = main.GetChild(0);
            Assert.Equal("Detail", detail.GetName());
            LayerNode2 group = root.GetChild(1);
            Assert.Equal("Group", group.GetName());
            LayerNode2 hidden = group.GetChild(0);
            Assert.Equal("Hidden", hidden.GetName());

            var view = new LayerContext2(doc, LayerUsageKind.e_UsageView);
            Assert.False(view.IsVisible(main));
            Assert.True(view.IsVisible(detail));
            Assert.False(view.IsVisible(hidden));
            Assert.True(new LayerContext2(doc, LayerUsageKind.e_UsagePrint).IsVisible(hidden));
            Assert.False(view.IsVisible(group));
            Assert.False(view.SetVisible(group, true));
        }

        [Fact]
        public void NodeIndexesStatesAndUsagesOutsideTheirRangeAreRefused()
        {
            PdfDocument doc = TestPdf.NewDocument(1);
            LayerNode2 root = new LayerTree2(doc).GetRootNode();
            LayerNode2 label = root.AddChild(0, "Label", false);
            LayerNode2 layer = label.AddChild(0, "Layer", true);
            Assert.Throws<ArgumentOutOfRangeException>(() => root.AddChild(2, "past the end", true));
            Assert.Throws<ArgumentOutOfRangeException>(() => label.GetChild(1));
            Assert.False(label.SetViewUsage(LayerState.e_StateOFF));
            Assert.Throws<ArgumentException>(() => layer.SetViewUsage(LayerState.e_StateUnchanged));
            Assert.Throws<ArgumentOutOfRangeException>(() => new LayerContext2(doc, (LayerUsageKind)5));

            LayerNode2 foreign = new LayerTree2(TestPdf.NewDocument(1)).GetRootNode().AddChild(0, "elsewhere", true);
            var view = new LayerContext2(doc, LayerUsageKind.e_UsageView);
            Assert.Throws<ArgumentException>(() => view.SetVisible(foreign, false));
        }
    }
}
