// Stand-in for the Windows Runtime: Windows.Storage's StorageFile over a local path, and the
// Windows.Storage.Streams buffer, stream, reader and writer over byte arrays and files.
using System;
using System.IO;
using Windows.Foundation;
using Windows.Storage.FileProperties;
using Windows.Storage.Streams;

namespace Windows.Storage
{
    public enum FileAccessMode { Read = 0, ReadWrite = 1 }

    public sealed class StorageFile
    {
        StorageFile(string path) { Path = path; }

        public string Path { get; }

        public static IAsyncOperation<StorageFile> GetFileFromPathAsync(string path)
        {
            return new AsyncOperation<StorageFile>(() => File.Exists(path) ? new StorageFile(path) : throw new FileNotFoundException(path));
        }

        public IAsyncOperation<IRandomAccessStream> OpenAsync(FileAccessMode accessMode)
        {
            return new AsyncOperation<IRandomAccessStream>(() => new FileRandomAccessStream(new FileStream(Path, FileMode.Open,
                accessMode == FileAccessMode.Read ? FileAccess.Read : FileAccess.ReadWrite, FileShare.ReadWrite)));
        }

        public IAsyncOperation<BasicProperties> GetBasicPropertiesAsync()
        {
            return new AsyncOperation<BasicProperties>(() => new BasicProperties((ulong)new FileInfo(Path).Length));
        }
    }
}

namespace Windows.Storage.FileProperties
{
    public sealed class BasicProperties
    {
        internal BasicProperties(ulong size) { Size = size; }

        public ulong Size { get; }
    }
}

namespace Windows.Storage.Streams
{
    public interface IBuffer
    {
        uint Capacity { get; }
        uint Length { get; set; }
    }

    public interface IRandomAccessStream : IDisposable
    {
        ulong Position { get; }
        void Seek(ulong position);
        IAsyncOperation<bool> FlushAsync();
    }

    sealed class Buffer : IBuffer
    {
        internal readonly byte[] Data;

        internal Buffer(byte[] data) { Data = data; Length = (uint)data.Length; }

        public uint Capacity => (uint)Data.Length;
        public uint Length { get; set; }
    }

    sealed class FileRandomAccessStream : IRandomAccessStream
    {
        internal readonly Stream Stream;

        internal FileRandomAccessStream(Stream stream) { Stream = stream; }

        public ulong Position => (ulong)Stream.Position;

        public void Seek(ulong position) { Stream.Position = (long)position; }

        public IAsyncOperation<bool> FlushAsync() => new AsyncOperation<bool>(() => { Stream.Flush(); return true; });

        public void Dispose() { Stream.Dispose(); }
    }

    public sealed class DataReaderLoadOperation : AsyncOperation<uint>
    {
        internal DataReaderLoadOperation(Func<uint> work) : base(work) { }
    }

    public sealed class DataWriterStoreOperation : AsyncOperation<uint>
    {
        internal DataWriterStoreOperation(Func<uint> work) : base(work) { }
    }

    /// <summary>Reads bytes loaded from a stream, or from a buffer.</summary>
    public sealed class DataReader : IDisposable
    {
        IRandomAccessStream stream;
        readonly MemoryStream loaded = new MemoryStream();

        public DataReader(IRandomAccessStream inputStream) { stream = inputStream; }

        public static DataReader FromBuffer(IBuffer buffer)
        {
            var reader = new DataReader(null);
            reader.loaded.Write(((Buffer)buffer).Data, 0, (int)buffer.Length);
            reader.loaded.Position = 0;
            return reader;
        }

        public uint UnconsumedBufferLength => (uint)(loaded.Length - loaded.Position);

        public DataReaderLoadOperation LoadAsync(uint count)
        {
            var source = ((FileRandomAccessStream)stream).Stream;
            return new DataReaderLoadOperation(() =>
            {
                var bytes = new byte[count];
                int read = source.Read(bytes, 0, bytes.Length);
                long at = loaded.Position;
                loaded.Position = loaded.Length;
                loaded.Write(bytes, 0, read);
                loaded.Position = at;
                return (uint)read;
            });
        }

        public void ReadBytes(byte[] value)
        {
            if (UnconsumedBufferLength < value.Length) throw new InvalidOperationException("Not enough data loaded.");
            loaded.ReadExactly(value, 0, value.Length);
        }

        public IRandomAccessStream DetachStream()
        {
            var detached = stream;
            stream = null;
            return detached;
        }

        /// <summary>
        /// Leaves the stream open, unlike WinRT's DataReader, which closes an attached stream on
        /// Dispose unless it was detached, so DetachStream here only clears the field.
        /// </summary>
        public void Dispose() { loaded.Dispose(); }
    }

    /// <summary>Collects bytes, then stores them into a stream or hands them out as a buffer.</summary>
    public sealed class DataWriter : IDisposable
    {
        IRandomAccessStream stream;
        readonly MemoryStream pending = new MemoryStream();

        public DataWriter() { }

        public DataWriter(IRandomAccessStream outputStream) { stream = outputStream; }

        public uint UnstoredBufferLength => (uint)pending.Length;

        public void WriteBytes(byte[] value) { pending.Write(value, 0, value.Length); }

        public IBuffer DetachBuffer()
        {
            var buffer = new Buffer(pending.ToArray());
            pending.SetLength(0);
            return buffer;
        }

        public DataWriterStoreOperation StoreAsync()
        {
            var target = ((FileRandomAccessStream)stream).Stream;
            var bytes = pending.ToArray();
            pending.SetLength(0);
            return new DataWriterStoreOperation(() => { target.Write(bytes, 0, bytes.Length); return (uint)bytes.Length; });
        }

        public IAsyncOperation<bool> FlushAsync() => stream.FlushAsync();

        public IRandomAccessStream DetachStream()
        {
            var detached = stream;
            stream = null;
            return detached;
        }

        /// <summary>
        /// Leaves the stream open, unlike WinRT's DataWriter, which closes an attached, undetached
        /// stream on Dispose.
        /// </summary>
        public void Dispose() { pending.Dispose(); }
    }
}
