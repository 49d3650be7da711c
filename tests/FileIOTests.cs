/*
 * Checks how the PDF engine works with host I/O objects. Test doubles count and record the calls
 * the engine makes to read, write, stream and pause. Each test drives a document or an image
 * through them, then checks the counts and the bytes that come back. ReaderWriterAndPause loads
 * through Reader, parses and saves step by step under Pause, then reopens the bytes that Writer
 * collected. AsyncReader marks a range as arrived only when a download hint asks for it, so a load
 * or read first reports data not ready and succeeds when repeated. HostStream backs embedding and
 * export, and the wrapper classes are called directly to check that they forward to the host
 * objects.
 */
using System;
using System.Collections.Generic;
using System.IO;
using evviria.common;
using evviria.common.file;
using evviria.common.fxcrt;
using evviria.pdf;
using evviria.pdf.filespec;
using Xunit;

namespace Evviria.Tests
{
    // Host I/O: a host reader the engine reads through (also asynchronously), a host
    // writer it saves to, a host stream it embeds from and exports to, and a pause callback
    // it asks between progressive steps.
    public class FileIOTests
    {
        /// <summary>
        /// Serves a fixed byte array and counts size, read and release calls, so tests can check
        /// how often the engine asks for each.
        /// </summary>
        sealed class Reader : IFileReaderCallback
        {
            readonly byte[] data;
            public int SizeCalls, ReadCalls, Released;
            /// <summary>
            /// One entry per ReadBlock call, in call order, including reads that fail.
            /// </summary>
            public readonly List<long> Offsets = new List<long>();
            public Reader(byte[] data) { this.data = data; }
            public int GetSize() { SizeCalls++; return data.Length; }
            public bool ReadBlock(byte[] buffer, long offset, uint size)
            {
                ReadCalls++;
                Offsets.Add(offset);
                // A range that starts before zero or runs past the end fails instead of throwing,
                // which is how a short source looks to the engine: with 100 bytes, offset 90 and
                // size 20 give 110 > 100, so the read returns false.
                if (offset < 0 || offset + size > data.Length) return false;
                // The block is copied to the start of buffer, not to offset, because the engine's
                // buffer holds just this block.
                Array.Copy(data, offset, buffer, 0, size);
                return true;
            }
            public bool Release() { Released++; return true; }
        }

        /// <summary>
        /// Collects written blocks in memory at the offset each block names, so blocks written out
        /// of order still land in place; GetSize reports the end of the furthest write.
        /// </summary>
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
                // Setting Position past the current length and then writing makes MemoryStream
                // fill the gap with zeros.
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
            /// <summary>
            /// Post-decrement: with times 2, the first two calls see 2 and 1 and return true, the
            /// third sees 0 and returns false, and every later call stays false as times goes
            /// negative.
            /// </summary>
            public bool NeedToPauseNow() { Asked++; return times-- > 0; }
        }

        [Fact]
        public void ReaderWriterAndPause()
        {
            // Three content streams on the first page give the progressive parse three steps to
            // pause between.
            var reader = new Reader(TestPdf.Build(
                new TestPdf.Page { Width = 200, Height = 300, ContentStreams = 3 },
                new TestPdf.Page { Width = 400, Height = 500 }));
            var writer = new Writer();
            using (var doc = new PdfDocument(reader, false, 0)) {
                Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
                // The load asks the reader for its size exactly once, and it must have read
                // through ReadBlock rather than any other route.
                Assert.Equal(1, reader.SizeCalls);
                Assert.True(reader.ReadCalls > 0);
                Assert.Equal(2, doc.GetPageCount());

                // three content streams, one per step: paused after the first two
                var pause = new Pause(2);
                PdfPage page = doc.GetPage(0);
                using Progressive2 parse = page.StartParse(0, pause, false);
                // StartParse already runs its first step and asks the pause once before it
                // returns.
                Assert.Equal(1, pause.Asked);
                // The pause says yes on its first two asks, so the parse stops after the start and
                // after this Continue; the next Continue finishes the remaining stream.
                Assert.Equal(State.e_ToBeContinued, parse.Continue());
                Assert.Equal(2, pause.Asked);
                Assert.Equal(State.e_Finished, parse.Continue());
                Assert.True(page.IsParsed());

                // serialise, write, flush: one step each, the pause asked in between
                var savePause = new Pause(1);
                using Progressive2 save = doc.StartSaveAs(writer, 0, savePause);
                // Starting the save writes nothing; bytes reach the writer only from Continue.
                Assert.Equal(0, writer.Writes);
                State state = save.Continue();
                while (state == State.e_ToBeContinued) state = save.Continue();
                Assert.Equal(State.e_Finished, state);
                Assert.True(savePause.Asked >= 2);
                Assert.True(writer.Writes >= 1);
                Assert.Equal(1, writer.Flushes);
                // The writer is released as soon as the save finishes, while the reader stays held
                // by the open document.
                Assert.Equal(1, writer.Released);          // the engine is done with the writer
                Assert.Equal(0, reader.Released);
                page.Dispose();                            // PdfPage has Dispose() but does not declare IDisposable
            }
            // Disposing the document at the end of the using block is what releases the reader.
            Assert.Equal(1, reader.Released);              // released with the document and all it holds

            byte[] saved = writer.Data.ToArray();
            // The collected bytes must start with the PDF header to be a complete file.
            Assert.StartsWith("%PDF-", System.Text.Encoding.ASCII.GetString(saved, 0, 5));
            var again = new Reader(saved);
            using var reopened = new PdfDocument(again, false, 0);
            Assert.Equal(ErrorCode.e_ErrSuccess, reopened.LoadW(""));
            Assert.Equal(2, reopened.GetPageCount());
            PdfPage second = reopened.GetPage(1);
            // The second page's width of 400 survives the round trip through the writer.
            Assert.Equal(400f, second.GetWidth());
        }

        /// <summary>
        /// Polls the async lookup until its status leaves Started, then takes its results, so the
        /// test gets a StorageFile without awaiting.
        /// </summary>
        static Windows.Storage.StorageFile StorageFile(string path)
        {
            var op = Windows.Storage.StorageFile.GetFileFromPathAsync(path);
            while (op.Status == Windows.Foundation.AsyncStatus.Started) { }
            return op.GetResults();
        }

        // A 24-bit BMP of 3 x 2 pixels at 3780 pixels per metre (96 dpi) across, 5906 (150 dpi) down.
        static byte[] Bmp()
        {
            // A 54-byte header (14-byte file header plus 40-byte info header) and two rows of 12
            // bytes each: 3 pixels × 3 bytes is 9, padded to a multiple of 4. The pixel bytes stay
            // zero.
            var b = new byte[54 + 2 * 12];
            void Put(int at, int v) { BitConverter.GetBytes(v).CopyTo(b, at); }
            b[0] = (byte)'B'; b[1] = (byte)'M';
            // File size at offset 2, pixel data offset 54 at 10, info header size 40 at 14, width
            // 3 at 18, height 2 at 22.
            Put(2, b.Length); Put(10, 54); Put(14, 40); Put(18, 3); Put(22, 2);
            // Planes 1 at 26, 24 bits per pixel at 28, then horizontal and vertical pixels per
            // metre at 38 and 42; 3780 × 0.0254 ≈ 96 and 5906 × 0.0254 ≈ 150.
            b[26] = 1; b[28] = 24; Put(38, 3780); Put(42, 5906);
            return b;
        }

        [Fact]
        public void StorageFileThroughTheReaderAdapter()
        {
            string path = TestPdf.WriteFile("storage.pdf", new TestPdf.Page { Width = 320, Height = 240 });
            // The document is opened from a StorageFile, so its reads go through the adapter.
            using var doc = new PdfDocument(StorageFile(path), false, 0, 0);
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            Assert.Equal(1, doc.GetPageCount());
            Assert.Equal(240f, doc.GetPage(0).GetHeight());

            // an image read through the same adapter, and one from a buffer
            string bmp = TestPdf.TempPath("image.bmp");
            File.WriteAllBytes(bmp, Bmp());
            using var image = new Image2(StorageFile(bmp), 0, 0, 0);
            Assert.False(image.IsEmpty());
            Assert.Equal(3, image.GetWidth());
            Assert.Equal(2, image.GetHeight());
            Assert.Equal(96, image.GetXDPI());
            Assert.Equal(150, image.GetYDPI());
            // SetDPIs replaces the resolution read from the header, so the X value becomes 300.
            image.SetDPIs(300, 72);
            Assert.Equal(300, image.GetXDPI());
            var writer = new Windows.Storage.Streams.DataWriter();
            writer.WriteBytes(Bmp());
            Windows.Storage.Streams.IBuffer buffer = writer.DetachBuffer();
            // The same BMP bytes are handed over as a WinRT buffer together with their length.
            using var fromBuffer = new Image2(buffer, buffer.Length);
            Assert.Equal(2, fromBuffer.GetHeight());
            // A default-constructed image holds no picture.
            Assert.True(new Image2().IsEmpty());
        }

        // Serves the bytes the host has "downloaded"; AddDownloadHint downloads the range asked for.
        sealed class AsyncReader : IAsyncReaderCallback
        {
            readonly byte[] data;
            /// <summary>
            /// One flag per byte; all start false, so nothing can be read until a hint has covered
            /// it.
            /// </summary>
            readonly bool[] arrived;
            public int Hints;
            public AsyncReader(byte[] data) { this.data = data; arrived = new bool[data.Length]; }
            public int GetSize() => data.Length;
            /// <summary>
            /// True only when every byte in [offset, offset + size) has arrived; an empty range has
            /// no bytes to check and counts as available.
            /// </summary>
            public bool IsDataAvail(long offset, uint size) => Array.TrueForAll(arrived[(int)offset..(int)(offset + size)], a => a);
            public bool AddDownloadHint(long offset, uint size)
            {
                Hints++;
                // Marks exactly the hinted range as arrived at once, as if the download finished
                // at the moment it was asked for.
                Array.Fill(arrived, true, (int)offset, (int)size);
                return true;
            }
            public bool ReadBlock(byte[] buffer, long offset, uint size)
            {
                if (!IsDataAvail(offset, size)) return false;
                Array.Copy(data, offset, buffer, 0, size);
                return true;
            }
            public bool Release() => true;
        }

        [Fact]
        public void AsyncReaderLoadsOnceTheHintedDataHasArrived()
        {
            var reader = new AsyncReader(TestPdf.Build(new TestPdf.Page(), new TestPdf.Page()));
            using var doc = new PdfDocument(reader, true, 0);
            // The first load finds its data missing, sends one hint and reports not ready; that
            // single hint is enough for the second load to succeed.
            Assert.Equal(ErrorCode.e_ErrDataNotReady, doc.LoadW(""));
            Assert.Equal(1, reader.Hints);
            Assert.Equal(ErrorCode.e_ErrSuccess, doc.LoadW(""));
            Assert.Equal(2, doc.GetPageCount());

            // a byte-string password, progressively
            var locked = new Reader(TestPdf.Build(new[] { new TestPdf.Page() }, "user-pw", "owner-pw"));
            using var encrypted = new PdfDocument(locked, false, 0);
            // A wrong password makes StartLoad throw rather than return an error code.
            Assert.Throws<ApplicationException>(() => encrypted.StartLoad(System.Text.Encoding.ASCII.GetBytes("wrong"), false, null));
            // The owner password given as bytes loads in a single Continue when no pause object is
            // passed.
            using (Progressive2 load = encrypted.StartLoad(System.Text.Encoding.ASCII.GetBytes("owner-pw"), false, null))
                Assert.Equal(State.e_Finished, load.Continue());
            Assert.Equal(1, encrypted.GetPageCount());
        }

        // Page data that has not arrived after the load is not ready, not a broken file: it is
        // asked of the host, and the call made again once it has arrived reads it.
        [Fact]
        public void AsyncReaderAsksForPageDataNotYetArrived()
        {
            // 260 KB, of which the load reads the first and the last 64 KiB block
            string content = string.Concat(System.Linq.Enumerable.Repeat("0 0 1 rg 10 10 50 50 re f\n", 10000));
            // The content is 10000 copies of a 26-byte line, 260000 bytes of page content.
            var reader = new AsyncReader(File.ReadAllBytes(ContentPdf.WriteFile("long.pdf", content)));
            using var doc = new PdfDocument(reader, true, 0);
            // Each not-ready load sends hints for what it lacks, so repeating it ends once the
            // load's ranges have arrived.
            while (doc.LoadW("") == ErrorCode.e_ErrDataNotReady) { }
            PdfPage page = doc.GetPage(0);
            // The count is taken here so that only the hints caused by the page and stream calls
            // below are compared.
            int hints = reader.Hints;
            // Parsing page data that has not arrived throws with the not-ready code in its message
            // instead of failing the file.
            Assert.Contains("e_ErrDataNotReady", Assert.Throws<ApplicationException>(() => page.StartParse(0, null, false)).Message);
            var stream = page.GetDict().GetElement("Contents").GetDirectObject().GetStream();
            Assert.Contains("e_ErrDataNotReady", Assert.Throws<ApplicationException>(() => stream.ExportData(false)).Message);
            // Each of the two failed calls sent exactly one hint.
            Assert.Equal(hints + 2, reader.Hints);
            Assert.Equal(content.Length, stream.ExportData(false).GetSize());   // its two 64 KiB blocks have arrived
        }

        /// <summary>
        /// A host stream over a MemoryStream that counts releases and flushes and can be told to
        /// fail every read; Retain hands back the same object, so only releases are counted.
        /// </summary>
        sealed class HostStream : IFileStreamCallback
        {
            public readonly MemoryStream Data;
            public int Released, Flushes;
            public bool FailReads;
            /// <summary>
            /// After the constructor's write, Position sits at the end, so IsEOF is true until
            /// something moves it.
            /// </summary>
            public HostStream(byte[] data) { Data = new MemoryStream(); Data.Write(data); }
            public IFileStreamCallback Retain() => this;
            public void Release() => Released++;
            public int GetSize() => (int)Data.Length;
            public bool IsEOF() => Data.Position >= Data.Length;
            public int GetPosition() => (int)Data.Position;
            public bool ReadBlock(byte[] buffer, int offset, uint size)
            {
                // Reads go by the absolute offset and leave Position alone; the bound is checked
                // against Length because GetBuffer can include unused capacity past the data.
                if (FailReads || offset + size > Data.Length) return false;
                Array.Copy(Data.GetBuffer(), offset, buffer, 0, size);
                return true;
            }
            public bool WriteBlock(byte[] buffer, int offset, uint size)
            {
                Data.Position = offset;
                Data.Write(buffer, 0, (int)size);
                return true;
            }
            public bool Flush() { Flushes++; return true; }
        }

        [Fact]
        public void HostStreamEmbeddedSavedAndExported()
        {
            byte[] content = new byte[5000];
            new Random(3).NextBytes(content);
            string saved = TestPdf.TempPath("stream.pdf");
            using (PdfDocument doc = TestPdf.NewDocument(1)) {
                using var spec = new FileSpec2(doc);
                spec.SetFileName("stream.bin");
                var failing = new HostStream(content) { FailReads = true };
                // A stream whose reads fail makes Embed return false and leaves the spec
                // unembedded.
                Assert.False(spec.Embed(failing));
                Assert.False(spec.IsEmbedded());
                var stream = new HostStream(content);
                Assert.True(spec.Embed(stream));
                // After a successful embed the engine has released the host stream exactly once.
                Assert.Equal(1, stream.Released);          // the engine is done with it
                var attachment = new evviria.pdf.annots.FileAttachment2(doc.GetPage(0).AddAnnot(evviria.pdf.annots.AnnotSubtype.e_FileAttachment, new Rect(10, 10, 30, 30)));
                Assert.True(attachment.SetFileSpec(spec));
                Assert.True(doc.SaveAs(saved, 0));
            }
            using PdfDocument reopened = TestPdf.Open(saved);
            using FileSpec2 embedded = new evviria.pdf.annots.FileAttachment2(reopened.GetPage(0).GetAnnot(0)).GetFileSpec();
            // An empty stream receives the export, so its final bytes are exactly what the engine
            // wrote.
            var exported = new HostStream(new byte[0]);
            Assert.True(embedded.ExportToFileStream(exported));
            Assert.Equal(content, exported.Data.ToArray());
            Assert.Equal(1, exported.Flushes);
        }

        /// <summary>
        /// Wraps bytes in a WinRT IBuffer through a DataWriter, for the members that take buffers.
        /// </summary>
        static Windows.Storage.Streams.IBuffer Buffer(byte[] bytes)
        {
            var writer = new Windows.Storage.Streams.DataWriter();
            writer.WriteBytes(bytes);
            return writer.DetachBuffer();
        }

        // The directors' own members, called from C#, reach the host's objects; an image saved to a host stream reads back.
        [Fact]
        public void DirectorMembersReachTheHost()
        {
            var host = new HostStream(new byte[] { 1, 2, 3 });
            // The wrapper forwards its members to the host object, so these calls reach
            // HostStream's own methods.
            var stream = new FileStreamCallback(host);
            IntPtr block = System.Runtime.InteropServices.Marshal.AllocHGlobal(2);
            // Reading 2 bytes at offset 1 of {1, 2, 3} gives {2, 3}, so the second unmanaged byte
            // is 3.
            Assert.True(stream.ReadBlock(block, 1, 2));
            Assert.Equal(3, System.Runtime.InteropServices.Marshal.ReadByte(block, 1));
            host.Data.Position = 1;                           // a read at the position, and a failed one reads nothing
            // The two-argument read starts at the host's Position: from position 1 it reads {2,
            // 3}, reporting 2 bytes with 2 as the first byte.
            Assert.Equal((2u, 2), (stream.ReadBlock(block, 2u), System.Runtime.InteropServices.Marshal.ReadByte(block)));
            host.FailReads = true;
            // A failing host read is reported as zero bytes read.
            Assert.Equal(0u, stream.ReadBlock(block, 2u));
            host.FailReads = false;
            System.Runtime.InteropServices.Marshal.FreeHGlobal(block);
            // Writing byte 9 at offset 3 extends the 3-byte stream to 4 bytes and leaves Position
            // at 4, which is why size, position and end-of-file are 4, 4 and true.
            Assert.True(stream.WriteBlock(Buffer(new byte[] { 9 }), 3, 1));
            Assert.Equal((4, 4, true, true), (stream.GetSize(), stream.GetPosition(), stream.IsEOF(), stream.Flush()));
            stream.Release();
            // Flush and Release on the wrapper each reached the host exactly once.
            Assert.Equal((1, 1), (host.Flushes, host.Released));

            var writer = new Writer();
            var writerCallback = new FileWriterCallback(writer);
            // Writing {7, 8} at offset 0 makes the host writer's size 2.
            Assert.True(writerCallback.WriteBlock(Buffer(new byte[] { 7, 8 }), 0, 2));
            Assert.Equal((2, true), (writerCallback.GetSize(), writerCallback.Flush()));
            writerCallback.Release();
            var reader = new Reader(new byte[1]);
            // The reader wrapper is created only to check that Release is forwarded.
            new FileReaderCallback(reader).Release();
            Assert.Equal((1, 1, 1), (writer.Flushes, writer.Released, reader.Released));
            var pause = new PauseCallback(new Pause(1));
            // A Pause built with 1 answers yes once, then no.
            Assert.Equal((true, false), (pause.NeedToPauseNow(), pause.NeedToPauseNow()));

            var saved = new HostStream(new byte[0]);
            using (var image = new Image2(Buffer(Bmp()), (uint)Bmp().Length)) {
                // BMP bytes saved to a host stream; the same call with a .png extension throws.
                Assert.True(image.SaveAs(saved, ".bmp"));
                Assert.Throws<ApplicationException>(() => image.SaveAs(new HostStream(new byte[0]), ".png"));
            }
            // The host stream has been released once by the time the image is disposed.
            Assert.Equal(1, saved.Released);
            using var reread = new Image2(Buffer(saved.Data.ToArray()), (uint)saved.Data.Length);
            // The re-read image keeps the 3 × 2 size and the 96 and 150 DPI from the header built
            // by Bmp.
            Assert.Equal((3, 2, 96, 150), (reread.GetWidth(), reread.GetHeight(), reread.GetXDPI(), reread.GetYDPI()));
        }

        /// <summary>
        /// Claims 1000 bytes but fails every read.
        /// </summary>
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
