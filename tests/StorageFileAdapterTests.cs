/*
 * Checks the adapters that let the PDF engine read, write and stream a StorageFile. One temporary
 * file is opened once and handed in turn to a reader, a writer, a stream whose reads see its own
 * writes, and a reader after the file is deleted. A second test covers adapters built with no file
 * at all.
 */
using System.IO;
using System.Text;
using evviria.pdf;
using Windows.Storage;
using Xunit;

namespace Evviria.Tests
{
    public class StorageFileAdapterTests
    {
        /// <summary>
        /// Creates a new temporary file holding exactly these bytes and returns its path.
        /// </summary>
        static string TempFile(byte[] content)
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, content);
            return path;
        }

        [Fact]
        public void ReaderReadsBlocksOfTheFileAndWriterWritesAtTheOffset()
        {
            byte[] content = Encoding.ASCII.GetBytes("%PDF-1.7 the adapters hand a StorageFile to the engine");
            string path = TempFile(content);
            var fileOp = StorageFile.GetFileFromPathAsync(path);
            // Spins until the WinRT operation leaves the Started state, so GetResults below has a
            // finished StorageFile; every adapter in this test reuses that one file object.
            while (fileOp.Status == Windows.Foundation.AsyncStatus.Started) { }

            var reader = new CFileReaderCallback(fileOp.GetResults(), 0ul);
            Assert.Equal(content.Length, reader.GetSize());
            byte[] block = new byte[4];
            // ReadBlock takes the buffer, the file offset and the length: offset 1 skips the
            // leading '%', so the four bytes read are "PDF-".
            Assert.True(reader.ReadBlock(block, 1, 4));
            Assert.Equal("PDF-", Encoding.ASCII.GetString(block));
            Assert.True(reader.Release());

            var writer = new CFileWriterCallback(fileOp.GetResults(), 0ul);
            // Writes 3 bytes at offset 5, over the "1.7" after "%PDF-". The writer's size then
            // counts the 3 bytes written, not the file's length.
            Assert.True(writer.WriteBlock(Encoding.ASCII.GetBytes("2.0"), 5, 3));
            Assert.Equal(3, writer.GetSize());
            // The file's text is checked through System.IO only after Flush and Release.
            Assert.True(writer.Flush());
            Assert.True(writer.Release());
            Assert.StartsWith("%PDF-2.0 the adapters", File.ReadAllText(path));
            Assert.True(new CFileReaderCallback(fileOp.GetResults(), 0ul).Release());   // released before any read

            // a stream reads back what it wrote over its cached bytes, and the file keeps its size
            var stream = new CFileStreamCallback(fileOp.GetResults(), (ulong)content.Length);
            // The stream reads "PDF-" from offset 1 of the rewritten file, then overwrites offset
            // 5 with "1.4". Reading 4 bytes from offset 4 gives "-1.4", so the read sees the
            // write, and GetSize stays the length passed in.
            Assert.True(stream.ReadBlock(block, 1, 4));
            Assert.True(stream.WriteBlock(Encoding.ASCII.GetBytes("1.4"), 5, 3));
            Assert.True(stream.ReadBlock(block, 4, 4));
            Assert.Equal(("-1.4", content.Length), (Encoding.ASCII.GetString(block), stream.GetSize()));
            stream.Release();

            File.Delete(path);   // a file that no longer opens reads nothing
            Assert.False(new CFileReaderCallback(fileOp.GetResults(), 0ul).ReadBlock(block, 0, 4));
        }

        [Fact]
        public void AdaptersWithoutFileAnswerEmpty()
        {
            // With a null file the reader reports size 0 and fails reads. The stream still reports
            // the size it was given (7) but fails writes.
            var reader = new CFileReaderCallback((StorageFile)null, 0ul);
            Assert.Equal(0, reader.GetSize());
            Assert.False(reader.ReadBlock(new byte[1], 0, 1));
            var stream = new CFileStreamCallback((StorageFile)null, 7ul);
            Assert.Equal(7, stream.GetSize());
            Assert.False(stream.WriteBlock(new byte[1], 0, 1));
        }
    }
}
