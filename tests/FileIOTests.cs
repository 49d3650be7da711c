using System;
using System.Collections.Generic;
using System.IO;
using evviria.common;
using evviria.common.fxcrt;
using evviria.pdf;
using Xunit;

namespace Evviria.Tests
{
    // Job 18: host I/O: a host reader the engine reads through, a host writer it saves to,
    // and a pause callback it asks between progressive steps.
    public class FileIOTests
    {
        sealed class Reader : IFileReaderCallback
        {
            readonly byte[] data;
            public int SizeCalls, ReadCalls, Released;
            public readonly List<long> Offsets = new List<long>();
            public Reader(byte[] data) { this.data = data; }
            public int GetSize() { SizeCalls++; return data.Length; }
            public bool ReadBlock(byte[] buffer, long offset, uint size)
            {
                ReadCalls++;
                Offsets.Add(offset);
                if (offset < 0 || offset + size > data.Length) return false;
                Array.Copy(data, offset, buffer, 0, size);
                return true;
            }
            public bool Release() { Released++; return true; }
        }

        sealed class Writer : IFileWriterCallback
        {
            public readonly MemoryStream Data = new MemoryStream();
            public int Writes, Flushes, Released;
            public long GetSize() => Data.Length;
            public bool Flush() { Flushes++; return true; }
            public bool Release() { Released++; return true; }
            public bool WriteBlock(byte[] buffer, long offset, uint size)
            {
                Writes++;
                Data.Position = offset;
                Data.Write(buffer, 0, (int)size);
                return true;
            }
        }

        // Says "pause" the first `times` times it is asked.
        sealed class Pause : IPauseCallback
        {
            int times;
            public int Asked;
            public Pause(int times) { this.times = times; }
            public bool NeedToPauseNow() { Asked++; return times-- > 0; }
        }

        [Fact]
        public void ReaderWriterAndPause()
        {
            var reader = new Reader(TestPdf.Build(
                new TestPdf.Page { Width = 200, Height = 300, ContentStreams = 3 },
                new TestPdf.Page { Width = 400, Height = 500 }));
            var writer = new Writer();
            using (var doc = new PdfDocument(reader, false, 0)) {
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
                Assert.Equal(1, reader.SizeCalls);
                Assert.True(reader.ReadCalls > 0);
                Assert.Equal(2, doc.GetPageCount());

                // three content streams, one per step: paused after the first two
                var pause = new Pause(2);
                PdfPage page = doc.GetPage(0);
                using Progressive2 parse = page.StartParse(0, pause, false);
                Assert.Equal(1, pause.Asked);
                Assert.Equal(State.e_ToBeContinued, parse.Continue());
                Assert.Equal(2, pause.Asked);
                Assert.Equal(State.e_Finished, parse.Continue());
                Assert.True(page.IsParsed());

                // serialise, write, flush: one step each, the pause asked in between
                var savePause = new Pause(1);
                using Progressive2 save = doc.StartSaveAs(writer, 0, savePause);
                Assert.Equal(0, writer.Writes);
                State state = save.Continue();
                while (state == State.e_ToBeContinued) state = save.Continue();
                Assert.Equal(State.e_Finished, state);
                Assert.True(savePause.Asked >= 2);
                Assert.True(writer.Writes >= 1);
                Assert.Equal(1, writer.Flushes);
                Assert.Equal(1, writer.Released);          // the engine is done with the writer
                Assert.Equal(0, reader.Released);
                page.Dispose();                            // PdfPage has Dispose() but does not declare IDisposable
            }
            Assert.Equal(1, reader.Released);              // released with the document and all it holds

            byte[] saved = writer.Data.ToArray();
            Assert.StartsWith("%PDF-", System.Text.Encoding.ASCII.GetString(saved, 0, 5));
            var again = new Reader(saved);
            using var reopened = new PdfDocument(again, false, 0);
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(""));
            Assert.Equal(2, reopened.GetPageCount());
            PdfPage second = reopened.GetPage(1);
            Assert.Equal(400f, second.GetWidth());
        }

        [Fact]
        public void StorageFileThroughTheReaderAdapter()
        {
            string path = TestPdf.WriteFile("storage.pdf", new TestPdf.Page { Width = 320, Height = 240 });
            var op = Windows.Storage.StorageFile.GetFileFromPathAsync(path);
            while (op.Status == Windows.Foundation.AsyncStatus.Started) { }
            using var doc = new PdfDocument(op.GetResults(), false, 0, 0);
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            Assert.Equal(1, doc.GetPageCount());
            Assert.Equal(240f, doc.GetPage(0).GetHeight());
        }

        sealed class BrokenReader : IFileReaderCallback
        {
            public int GetSize() => 1000;
            public bool ReadBlock(byte[] buffer, long offset, uint size) => false;
            public bool Release() => true;
        }

        [Fact]
        public void ReaderErrors()
        {
            using (var broken = new PdfDocument(new BrokenReader(), false, 0))
                Assert.Equal(ErrorCode.e_ErrFile, broken.LoadW(""));
            var empty = new Reader(new byte[0]);
            using var doc = new PdfDocument(empty, false, 0);
            Assert.Equal(ErrorCode.e_ErrFormat, doc.LoadW(""));
            Assert.Equal(1, empty.SizeCalls);
        }
    }
}
