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
            var objects = new List<string> { null, null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var kids = new StringBuilder();
            foreach (string content in pageContents) {
                int pageObj = objects.Count + 1;
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (pageObj + 1) + " 0 R >>");
                objects.Add("<< /Length " + Encoding.Latin1.GetByteCount(content) + " >>\nstream\n" + content + "\nendstream");
                kids.Append(pageObj).Append(" 0 R ");
            }
            objects[0] = "<< /Type /Catalog /Pages 2 0 R >>";
            objects[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + pageContents.Length + " >>";

            var file = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++) {
                offsets.Add(Encoding.Latin1.GetByteCount(file.ToString()));
                file.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = Encoding.Latin1.GetByteCount(file.ToString());
            file.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets) file.Append(offset.ToString("D10")).Append(" 00000 n \n");
            file.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            string path = TestPdf.TempPath(name);
            File.WriteAllBytes(path, Encoding.Latin1.GetBytes(file.ToString()));
            return path;
        }
    }
}
