using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Evviria.Tests
{
    // Writes a small PDF whose pages (612 x 792) have the given content streams, with Helvetica
    // as the font resource /F1: the input of the graphics-object and text tests.
    internal static class ContentPdf
    {
        public static string WriteFile(string name, params string[] pageContents)
        {
            // Slots 0 and 1 are kept for the catalog and the page tree, filled in after the loop
            // because the tree needs the kids list. The font sits in slot 2, which is object 3.
            var objects = new List<string> { null, null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var kids = new StringBuilder();
            foreach (string content in pageContents) {
                // Object numbers are one more than the list index. With two pages the page objects
                // are 4 and 6, and their content streams are 5 and 7.
                int pageObj = objects.Count + 1;
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (pageObj + 1) + " 0 R >>");
                // /Length counts the bytes of the Latin-1 encoding, one byte per character.
                objects.Add("<< /Length " + Encoding.Latin1.GetByteCount(content) + " >>\nstream\n" + content + "\nendstream");
                kids.Append(pageObj).Append(" 0 R ");
            }
            objects[0] = "<< /Type /Catalog /Pages 2 0 R >>";
            objects[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + pageContents.Length + " >>";

            return HandWrittenPdf.Write(Path.GetDirectoryName(TestPdf.TempPath(name)), objects.ToArray());
        }
    }
}
