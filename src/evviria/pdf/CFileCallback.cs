/*
 * Adapts a WinRT StorageFile to the PDF layer's reader, stream and writer callback interfaces, or
 * forwards every call to another callback of the same interface. In file mode the file is opened
 * on first use, and each asynchronous WinRT operation is turned into a blocking call. The calling
 * thread resets a per-instance AutoResetEvent, starts the operation, attaches a Completed handler
 * that sets the event, and waits on it. The reader and stream classes first load the file's
 * leading bytes, up to MAX_FILECHACHE, into memory. They serve requests that fit inside that cache
 * and seek the stream for the rest. One instance shares the event and the pending-buffer field
 * across calls, so calls on it cannot overlap.
 */
namespace evviria.pdf 
{
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Storage;
using System.Threading;
using Windows.Storage.Streams;
using Windows.Storage.FileProperties;
using Windows.Foundation;
using evviria.common.fxcrt;
using evviria.common;
using evviria.pdf.annots;



/// <summary>
/// Read-only adapter that holds either a forwarded callback or a StorageFile with its lazily opened
/// stream, data reader and leading-bytes cache.
/// </summary>
internal class CFileReaderCallback:IFileReaderCallback
{
	/// <summary>
	/// Upper bound, in bytes, on how much of the file's start LoadSpecifyFileCache keeps in memory.
	/// </summary>
	private const int MAX_FILECHACHE = 31457280;
	/// <summary>
	/// In file mode a fileSize above zero is what GetSize reports; zero makes GetSize ask the
	/// file's properties once. The event starts unsignaled, so the first WaitOne blocks until a
	/// handler sets it.
	/// </summary>
	internal CFileReaderCallback(StorageFile file, UInt64 fileSize)
	{
		m_file = file;
		m_size = fileSize;
		m_callback = null;
		m_pFileCacheBuffer = null;
		autoEvent = new AutoResetEvent(false);
	}

	/// <summary>
	/// In forwarding mode GetSize, ReadBlock and Release pass straight to m_callback, and the file
	/// fields stay null.
	/// </summary>
	internal CFileReaderCallback(IFileReaderCallback value)
	{
		m_callback = value;
		m_file = null;
		m_size = 0;
		m_pFileCacheBuffer = null;
		autoEvent = new AutoResetEvent(false);
	}


	~CFileReaderCallback()
	{
		m_pFileCacheBuffer = null;
	}

	/// <summary>
	/// The size comes from the forwarded callback, else the stored m_size, else the file's
	/// properties; with no file the result is 0.
	/// </summary>
	public int GetSize()
	{
		if (m_callback != null)
			return m_callback.GetSize();

		if (m_file == null)
			return 0;
		if (m_size > 0)
			return (int)m_size;

		// Spins on the status until the query completes; a cancel or error returns 0 and leaves
		// m_size at 0, so the next call queries again.
		IAsyncOperation<BasicProperties> I_BasicProp = m_file.GetBasicPropertiesAsync();
		while (I_BasicProp.Status != AsyncStatus.Completed)
		{
			if (I_BasicProp.Status == AsyncStatus.Canceled || I_BasicProp.Status == AsyncStatus.Error)
				return 0;
		}

		BasicProperties BasicProp = I_BasicProp.GetResults();
		// Stores the size so later calls and LoadSpecifyFileCache skip the query.
		m_size = BasicProp.Size;
		return (int)m_size;
	}
	
	/// <summary>
	/// Copies size bytes that start at file position offset into buffer, beginning at index 0.
	/// </summary>
	public  bool ReadBlock([WriteOnlyArray()] byte[] buffer, long offset, uint size)
	{
		if (m_callback != null)
			return m_callback.ReadBlock(buffer, offset, size);

		if (m_file == null)
			return false;

		// Opens the read stream on the first call; if it cannot be opened the read fails.
		if (false == prepareReadStream())
		{
			return false;
		}

		// The cache is built once, on the first read that gets here. This also creates
		// m_dataReader, which the stream path below uses.
		if (m_pFileCacheBuffer == null)
		{
			LoadSpecifyFileCache();
		}

		// With a 1000-byte cache, offset 900 and size 100 end at 1000 and come from memory; size
		// 101 goes to the stream.
		if (m_pFileCacheBuffer != null && offset + size <= m_pFileCacheBuffer.Length)
		{
			System.Array.Copy(m_pFileCacheBuffer, (int)offset, buffer, 0, (int)size);
			return true;
		}

		// Stream path: seek, then load; a non-null m_tempReadBuffer tells CompletedReceive to copy
		// into the caller's array and not into the cache.
		m_readStream.Seek((ulong)offset);
		m_tempReadBuffer = buffer;
		// Resetting before the operation starts keeps an earlier signal from ending WaitOne early.
		autoEvent.Reset();
		DataReaderLoadOperation LoadOp = m_dataReader.LoadAsync(size);
		// A WinRT operation still calls a Completed handler assigned after it has finished, so
		// attaching it here cannot miss the signal.
		LoadOp.Completed = new AsyncOperationCompletedHandler<UInt32>(this.CompletedReceive);
		autoEvent.WaitOne();
		buffer = m_tempReadBuffer;
		// Clearing it makes any later load in CompletedReceive target m_pFileCacheBuffer.
		m_tempReadBuffer = null;

		if (LoadOp.ErrorCode != null)
			return false;

		return true;
	}

	/// <summary>
	/// Each DataReader is detached before it is disposed, so disposing it does not close the
	/// stream; the stream is then disposed on its own.
	/// </summary>
	public  bool Release()
	{
		if (m_callback != null)
			m_callback.Release();
		if (m_dataReader != null)
		{
			m_dataReader.DetachStream();
			m_dataReader.Dispose();
		}
		if (m_readStream != null)
			m_readStream.Dispose();
		m_dataReader = null;
		m_file = null;
		m_callback = null;
		m_readStream = null;
		return true;
	}
	
	
	
	
	
	
	
	// 装载指定大小的文件缓存，用于解析PDF用
	private bool LoadSpecifyFileCache()
	{
		// Without a file there is nothing to cache, and the cache stays null.
		if (m_file == null)
			return false;

		int nLoadCacheSize = 0;
		// The cache length is the file size, capped at MAX_FILECHACHE. A file of 5000 bytes gives
		// a 5000-byte cache, and a size of 0 gives an empty one.
		int nFileSize =GetSize();

		if (nFileSize <= MAX_FILECHACHE)
			nLoadCacheSize = nFileSize;
		else
			nLoadCacheSize = MAX_FILECHACHE;

		m_pFileCacheBuffer = new byte[nLoadCacheSize];
		// The cache always holds the file's leading bytes, so the stream is rewound before
		// loading.
		m_readStream.Seek(0); 

		// The reader made here is reused by later stream reads in ReadBlock, which seek before
		// each load.
		m_dataReader = new DataReader(m_readStream);
		autoEvent.Reset();
		DataReaderLoadOperation LoadOp = m_dataReader.LoadAsync((UInt32)nLoadCacheSize);
		LoadOp.Completed = new AsyncOperationCompletedHandler<UInt32>(this.CompletedReceive);
		autoEvent.WaitOne();	
		return true;
	}
	
	/// <summary>
	/// Shared completion for cache loads and direct loads. Loaded bytes go into m_tempReadBuffer
	/// while a direct read is pending, otherwise into the cache. Both status branches set the
	/// event, so the waiting thread is released.
	/// </summary>
	private void CompletedReceive(IAsyncOperation<UInt32> info, AsyncStatus status)
	{
		if (status == AsyncStatus.Completed)
		{
			if(info.GetResults() > 0 )
			{
				if (m_tempReadBuffer != null)
					m_dataReader.ReadBytes(m_tempReadBuffer);
				else
					m_dataReader.ReadBytes(m_pFileCacheBuffer);
			}
		
			autoEvent.Set();
		}
		else
		{
			autoEvent.Set();
		}
	}
	
	/// <summary>
	/// Opens the file for reading once; later calls reuse m_readStream.
	/// </summary>
	private bool prepareReadStream()
	{
		if (m_readStream != null)
			return true;

		if (m_file == null)
			return false;

		autoEvent.Reset();
		m_file.OpenAsync(FileAccessMode.Read).Completed = new AsyncOperationCompletedHandler<IRandomAccessStream>(ReadStreamCompleted);
		autoEvent.WaitOne();
		return m_readStream != null;
	}

	/// <summary>
	/// A cancel or error stores null, which makes prepareReadStream return false.
	/// </summary>
	private void ReadStreamCompleted(IAsyncOperation<IRandomAccessStream> info, AsyncStatus status)
	{
		if (status == AsyncStatus.Completed)
			m_readStream = info.GetResults();
		else
			m_readStream = null;

		autoEvent.Set();
	}

	private StorageFile	m_file;
	private IRandomAccessStream	m_readStream;
	private IFileReaderCallback m_callback;
	private UInt64 m_size;
	/// <summary>
	/// Holds the file's leading bytes, filled once by LoadSpecifyFileCache.
	/// </summary>
	private byte[] m_pFileCacheBuffer;
	/// <summary>
	/// Non-null only while ReadBlock waits on a stream load; picks the copy target in
	/// CompletedReceive.
	/// </summary>
	private byte[] m_tempReadBuffer;
	/// <summary>
	/// A single event per instance, shared by every blocking wait in the class.
	/// </summary>
	private AutoResetEvent autoEvent;
	private DataReader m_dataReader;
	
}

/// <summary>
/// Read-write adapter with the same forwarding split and leading-bytes cache as the reader. It
/// opens the file ReadWrite and keeps a DataWriter next to the reader on one stream.
/// </summary>
internal class CFileStreamCallback : IFileStreamCallback
{

	private const int MAX_FILECHACHE = 31457280;
	internal CFileStreamCallback(StorageFile file, UInt64 fileSize)
	{
		m_file = file;
		m_size = fileSize;
		m_callback = null;
		autoEvent = new AutoResetEvent(false);

	}
	internal CFileStreamCallback(IFileStreamCallback value)
	{
		m_callback = value;
		m_file = null;
		m_size = 0;
		autoEvent = new AutoResetEvent(false);
	}

	~CFileStreamCallback()
	{
	}

	// 装载指定大小的文件缓存，用于解析PDF用
	private bool LoadSpecifyFileCache()
	{
		if (m_file == null)
			return false;

		int nLoadCacheSize = 0;
		// GetSize here uses only m_size, so a fileSize of 0 gives an empty cache.
		int nFileSize = GetSize();

		if (nFileSize <= MAX_FILECHACHE)
			nLoadCacheSize = nFileSize;
		else
			nLoadCacheSize = MAX_FILECHACHE;

		m_pFileCacheBuffer = new byte[nLoadCacheSize];
		m_readWriteStream.Seek(0);

		// The reader and the writer made in WriteStreamCompleted share m_readWriteStream, and each
		// seeks before use.
		m_dataReader = new DataReader(m_readWriteStream);
		autoEvent.Reset();
		DataReaderLoadOperation LoadOp = m_dataReader.LoadAsync((UInt32)nLoadCacheSize);
		LoadOp.Completed = new AsyncOperationCompletedHandler<UInt32>(this.ReadCompleted);
		autoEvent.WaitOne();
		return true;
	}

	/// <summary>
	/// Never queries the file: the value starts at the constructor's fileSize and grows in
	/// WriteBlock.
	/// </summary>
	public int GetSize()
	{
		if (m_callback != null)
			return m_callback.GetSize();

		return (int)m_size;
	}


	public bool ReadBlock([WriteOnlyArray()] byte[] buffer, int offset, uint size)
	{
		if (m_callback != null)
			return m_callback.ReadBlock(buffer, offset, size);

		if (m_file == null)
			return false;

		if (false == prepareReadWriteStream())
		{
			return false;
		}

		if (m_pFileCacheBuffer == null)
		{
			LoadSpecifyFileCache();
		}

		// The same cache rule as the reader's ReadBlock; offset is already an int, so it indexes
		// the cache directly.
		if (m_pFileCacheBuffer != null && offset + size <= m_pFileCacheBuffer.Length)
		{
			System.Array.Copy(m_pFileCacheBuffer, offset, buffer, 0, (int)size);
			return true;
		}

		m_readWriteStream.Seek((ulong)offset);
		m_tempReadBuffer = buffer;
		autoEvent.Reset();
		DataReaderLoadOperation LoadOp = m_dataReader.LoadAsync(size);
		LoadOp.Completed = new AsyncOperationCompletedHandler<UInt32>(this.ReadCompleted);
		autoEvent.WaitOne();
		buffer = m_tempReadBuffer;
		m_tempReadBuffer = null;

		if (LoadOp.ErrorCode != null)
			return false;

		return true;
	}


	/// <summary>
	/// Queues buffer at offset, mirrors it into the cache, updates m_size, then blocks while the
	/// data is stored and flushed.
	/// </summary>
	public bool WriteBlock([ReadOnlyArray()] byte[] buffer, int offset, uint size)
	{
		if (m_callback != null)
			return m_callback.WriteBlock(buffer, offset, size);

		if (m_file == null)
			return false;
		if (false == prepareReadWriteStream())
		{
			return false;
		}
		m_readWriteStream.Seek((ulong)offset);
		m_dataWriter.WriteBytes(buffer);
		// Keeps the overlapping part of the cache in step with the file. With a 1000-byte cache,
		// offset 990 and size 20 copy min(20, 10) = 10 bytes into indices 990 to 999.
		if (m_pFileCacheBuffer != null && offset < m_pFileCacheBuffer.Length)
			System.Array.Copy(buffer, 0, m_pFileCacheBuffer, offset, Math.Min((int)size, m_pFileCacheBuffer.Length - offset));
		// The size becomes the furthest end written. With m_size 500, 50 bytes at 400 keep 500,
		// and 50 bytes at 480 give 530.
		m_size = Math.Max(m_size, (UInt64)offset + size);
		autoEvent.Reset();
		// CompletedReceive chains a FlushAsync on success, and FlushEnd sets the event. On failure
		// it sets the event directly, so WaitOne returns either way.
		DataWriterStoreOperation StoreOp = m_dataWriter.StoreAsync();
		StoreOp.Completed = new AsyncOperationCompletedHandler<UInt32>(this.CompletedReceive);
		autoEvent.WaitOne();
		if (StoreOp.ErrorCode != null)
			return false;

		return true;
	}

	/// <summary>
	/// The reader and writer are detached before disposal so neither closes the shared stream; the
	/// stream is then disposed once.
	/// </summary>
	public void Release()
	{
		if (m_callback != null)
			m_callback.Release();
		if (m_dataReader != null)
		{
			m_dataReader.DetachStream();
			m_dataReader.Dispose();
			m_dataReader = null;
		}
		if (m_dataWriter != null)
		{
			m_dataWriter.DetachStream();
			m_dataWriter.Dispose();
			m_dataWriter = null;
		}
		if (m_readWriteStream != null)
			m_readWriteStream.Dispose();

		m_file = null;
		m_callback = null;
		m_readWriteStream = null;
	}


	/// <summary>
	/// Always reports position 0, whatever has been read or written.
	/// </summary>
	public int GetPosition()
	{
		return 0;
	}
	public bool IsEOF()
	{
		return false;
	}


	/// <summary>
	/// Waits for the stream flush when a stream is open, and returns true in every case.
	/// </summary>
	public bool Flush()
	{
		if (m_readWriteStream != null)
		{
			autoEvent.Reset();
			m_readWriteStream.FlushAsync().Completed = new AsyncOperationCompletedHandler<bool>(this.FlushEnd);
			autoEvent.WaitOne();
		}
		return true;
	}

	private void CompletedReceive(IAsyncOperation<UInt32> info, AsyncStatus status)
	{
		if (status == AsyncStatus.Completed)
		{
			m_dataWriter.FlushAsync().Completed = new AsyncOperationCompletedHandler<bool>(this.FlushEnd);
		}
		else
		{
			autoEvent.Set();
		}
	}

	/// <summary>
	/// The event is set after the optional copy whatever the status, so ReadBlock's wait ends even
	/// on failure.
	/// </summary>
	private void ReadCompleted(IAsyncOperation<UInt32> info, AsyncStatus status)
	{
		if (status == AsyncStatus.Completed && info.GetResults() > 0)
		{
			if (m_tempReadBuffer != null)
				m_dataReader.ReadBytes(m_tempReadBuffer);
			else
				m_dataReader.ReadBytes(m_pFileCacheBuffer);
		}

		autoEvent.Set();
	}

	/// <summary>
	/// Ends both the Flush wait and the store-then-flush chain, whatever the status.
	/// </summary>
	private void FlushEnd(IAsyncOperation<bool> info, AsyncStatus status)
	{
		autoEvent.Set();

	}

	/// <summary>
	/// Opens ReadWrite once. WriteStreamCompleted creates m_dataWriter in the same step, so a
	/// non-null stream comes with a writer.
	/// </summary>
	private bool prepareReadWriteStream()
	{
		if (m_readWriteStream != null)
			return true;

		if (m_file == null)
			return false;

		autoEvent.Reset();
		m_file.OpenAsync(FileAccessMode.ReadWrite).Completed = new AsyncOperationCompletedHandler<IRandomAccessStream>(WriteStreamCompleted);
		autoEvent.WaitOne();
		return m_readWriteStream != null;
	}

	private void WriteStreamCompleted(IAsyncOperation<IRandomAccessStream> info, AsyncStatus status)
	{
		if (status == AsyncStatus.Completed)
		{

			m_readWriteStream = info.GetResults();
			m_dataWriter = new DataWriter(m_readWriteStream);


		}
		else
			m_readWriteStream = null;

		autoEvent.Set();
	}

	/// <summary>
	/// Returns this same instance; no count is kept.
	/// </summary>
	public IFileStreamCallback Retain()
	{
		return this;
	}

	private StorageFile	m_file;
	private IRandomAccessStream	m_readWriteStream;
	private IFileStreamCallback m_callback;
	private UInt64 m_size;
	private byte[] m_pFileCacheBuffer;
	private byte[] m_tempReadBuffer;
	private AutoResetEvent autoEvent;
	private DataWriter m_dataWriter;
	private DataReader m_dataReader;
}

/// <summary>
/// Write-only adapter with the same forwarding split, ReadWrite open and store-then-flush wait, but
/// no cache.
/// </summary>
internal class CFileWriterCallback:IFileWriterCallback
{	
	private const int MAX_FILECHACHE = 31457280;
	internal CFileWriterCallback(StorageFile file, UInt64 fileSize)
	{
		m_file = file;
		m_size = fileSize;
		m_callback = null;
		autoEvent = new AutoResetEvent(false);

	}
	internal CFileWriterCallback(IFileWriterCallback value)
	{
		m_callback = value;
		m_file = null;
		m_size = 0;
		autoEvent = new AutoResetEvent(false);
	}

	~CFileWriterCallback()
	{
	}

	/// <summary>
	/// Reports m_size, which starts at the constructor's fileSize and is raised on each file-mode
	/// WriteBlock.
	/// </summary>
	public Int64 GetSize()
	{
		if (m_callback != null)
			return m_callback.GetSize();

		return (Int64)m_size;
	}


	public bool WriteBlock([ReadOnlyArray()] byte[] buffer, long offset, uint size)
	{
		if (m_callback != null)
			return m_callback.WriteBlock(buffer, offset, size);

		if (m_file == null)
			return false;
		if (false == prepareReadWriteStream())
		{
			return false;
		}
		m_writeStream.Seek((ulong)offset);
		m_dataWriter.WriteBytes(buffer);
		m_size += size;
		autoEvent.Reset();
		// Returns only after CompletedReceive has flushed the writer and FlushEnd has set the
		// event, or after the store fails.
		DataWriterStoreOperation StoreOp = m_dataWriter.StoreAsync();
		StoreOp.Completed = new AsyncOperationCompletedHandler<UInt32>(this.CompletedReceive);
		autoEvent.WaitOne();
		if (StoreOp.ErrorCode != null)
			return false;

		return true;
	}

	/// <summary>
	/// Detaches the writer before disposing it, so the stream is disposed separately; returns true
	/// in every case.
	/// </summary>
	public bool Release()
	{
		if (m_callback != null)
			m_callback.Release();
		if (m_dataWriter != null)
		{
			m_dataWriter.DetachStream();
			m_dataWriter.Dispose();
		}
		m_dataWriter = null;
		if (m_writeStream != null)
			m_writeStream.Dispose();

		m_file = null;
		m_callback = null;
		m_writeStream = null;
		return true;
	}
	

	public bool Flush()
	{
		if (m_writeStream != null)
		{
			autoEvent.Reset();
			m_writeStream.FlushAsync().Completed = new AsyncOperationCompletedHandler<bool>(this.FlushEnd);
			autoEvent.WaitOne();
		}
		return true;
	}

	private void CompletedReceive(IAsyncOperation<UInt32> info, AsyncStatus status)
	{
		if (status == AsyncStatus.Completed)
		{
			m_dataWriter.FlushAsync().Completed = new AsyncOperationCompletedHandler<bool>(this.FlushEnd);
		}
		else
		{
			autoEvent.Set();
		}
	}

	private void FlushEnd(IAsyncOperation<bool> info, AsyncStatus status)
	{
		autoEvent.Set();

	}

	private bool prepareReadWriteStream()
	{
		if (m_writeStream != null)
			return true;

		if (m_file == null)
			return false;

		autoEvent.Reset();
		m_file.OpenAsync(FileAccessMode.ReadWrite).Completed = new AsyncOperationCompletedHandler<IRandomAccessStream>(WriteStreamCompleted);
		autoEvent.WaitOne();
		return m_writeStream != null;
	}

	private void WriteStreamCompleted(IAsyncOperation<IRandomAccessStream> info, AsyncStatus status)
	{
		if (status == AsyncStatus.Completed)
		{
			
			m_writeStream = info.GetResults();
				m_dataWriter= new DataWriter(m_writeStream);
			
			
		}
		else
			m_writeStream = null;

		autoEvent.Set();
	}

	private StorageFile	m_file;
	private IRandomAccessStream	m_writeStream;
	private IFileWriterCallback m_callback;
	private UInt64 m_size;
	private AutoResetEvent autoEvent;
	private DataWriter m_dataWriter;
}
}
