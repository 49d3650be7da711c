using evviria.common;
using evviria.pdf;

namespace Evviria.Tests
{
    // Renders a page to look at what it shows (watermarks and ink check their marks on the page this way).
    internal static class RenderHelpers
    {
        // (r, g, b) at page point (x, y) of the page rendered at a pixel per point (and then drawn
        // on by `andThen` with the same renderer and matrix).
        public static (int, int, int) PixelAt(PdfPage page, int x, int y, System.Action<Renderer2, evviria.common.fxcrt.Matrix2D2> andThen = null)
        {
            // The page size in points becomes the bitmap size in pixels.
            int w = (int)page.GetWidth(), h = (int)page.GetHeight();
            // A page must be parsed before it is rendered (see RenderErrors).
            Progressive2 parse = page.StartParse(0, null, true);
            while (parse.Continue() == State.e_ToBeContinued) { }
            using var bitmap = new Bitmap2(w, h, DIBFormat.e_DIBRgb32, null, 0);
            var renderer = new Renderer2(bitmap, false);
            var matrix = page.GetDisplayMatrix(0, 0, w, h, Rotation.e_Rotation0);
            using (Progressive2 render = renderer.StartRender(page, matrix, null))
                while (render.Continue() == State.e_ToBeContinued) { }
            andThen?.Invoke(renderer, matrix);
            byte[] b = bitmap.GetBuffer();
            // Page y counts up from the bottom while device rows count down from the top. On a
            // 200-high page, y = 0 is row 199. Bytes are B,G,R, so they are returned reversed.
            int at = (h - 1 - y) * bitmap.GetPitch() + x * 4;
            return (b[at + 2], b[at + 1], b[at]);
        }
    }
}
