using System;
using System.IO;
using System.Text;

namespace Evviria.Tests
{
    // Writes a small PDF from the bodies of its objects (object 1 is the catalog), with a correct
    // cross-reference table, so that a test can hold PDF structures the SDK would only read.
    internal static class HandWrittenPdf
    {
        public static string Write(string directory, params string[] objects)
        {
            var text = new StringBuilder("%PDF-1.7\n");
            var offsets = new int[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                // Latin1 gives one byte per char, so this count is the byte offset at which object
                // i + 1 starts.
                offsets[i] = Encoding.Latin1.GetByteCount(text.ToString());
                text.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = Encoding.Latin1.GetByteCount(text.ToString());
            // Entry 0 heads the free list, so the table and /Size count objects.Length + 1; every
            // entry is exactly 20 bytes.
            text.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
            {
                text.Append(offset.ToString("D10")).Append(" 00000 n \n");
            }
            text.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            string path = Path.Combine(directory, Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllBytes(path, Encoding.Latin1.GetBytes(text.ToString()));
            return path;
        }
    }
}
