namespace evviria.common.fxcrt {
    using System;
    using System.Runtime.InteropServices;
    using Windows.Storage.Streams;
    using Windows.Foundation;
    using evviria.common;

    /// <summary>
    /// This class is used to implement a stream callback of file. Users can use a stream callback to read/write a file.
    /// </summary>
    /// <see cref="evviria::common::fxcrt::FileReaderCallback"/>
    /// <see cref="evviria::common::fxcrt::FileWriterCallback"/>
    /// <seealso cref="evviria.common.fxcrt.FileReaderCallback"/>
    /// <seealso cref="evviria.common.fxcrt.FileWriterCallback"/>
    internal partial class FileStreamCallback : IDisposable {
        private IntPtr swigCPtr;
        private bool swigCMemOwn;
        private SwigDelegateFileStreamCallback_0 swigDelegate0;
        private SwigDelegateFileStreamCallback_1 swigDelegate1;
        private SwigDelegateFileStreamCallback_2 swigDelegate2;
        private SwigDelegateFileStreamCallback_3 swigDelegate3;
        private SwigDelegateFileStreamCallback_4 swigDelegate4;
        private SwigDelegateFileStreamCallback_5 swigDelegate5;
        private SwigDelegateFileStreamCallback_6 swigDelegate6;
        private SwigDelegateFileStreamCallback_7 swigDelegate7;
        private SwigDelegateFileStreamCallback_8 swigDelegate8;
        /// <summary>
        /// Keeps this wrapper alive for native code until its Release callback frees the handle.
        /// </summary>
        private GCHandle gch;
        private IFileStreamCallback derivedObj;

        internal FileStreamCallback(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = cPtr;
        }

        internal static IntPtr getCPtr(FileStreamCallback obj) {
            return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
        }

        /// <summary>
        /// Indicate that the current stream is retained. This method must be called by the user when the returned value from the method "Retain" is not null. It must create a new reference to the specified object. On some platforms (Windows, Android and Linux), you may choose not to implement this method, just let it return the same streamObj, in that case this method shall never be called by the user.
        /// Note that this method can be called by multiple threads, so it shall be thread-safe. It may be called under the same Library level lock. Do not call the library API in this method and this method shall always return in a short time.
        /// </summary>
        /// 
        /// <returns>Return a new reference to the stream or null. It will return null when the the other SDK classes (such as evviria.pdf.StreamCallback) don't support this method.</returns>
        public FileStreamCallback Retain() {
            IntPtr cPtr = FXCRTModulePINVOKE.FileStreamCallback_Retain(swigCPtr);
            // A zero pointer becomes null. Otherwise the wrapper does not own the pointer, so
            // disposing it never deletes the native stream.
            FileStreamCallback ret = (cPtr == IntPtr.Zero) ? null : new FileStreamCallback(cPtr, false);
            return ret;
        }

        /// <summary>
        /// Release the file stream. This function will be called when no extra reference to the file stream.
        /// </summary>
        public void Release() {
            FXCRTModulePINVOKE.FileStreamCallback_Release(swigCPtr);
        }

        /// <summary>
        /// Get size in bytes of current stream.
        /// </summary>
        /// 
        /// <returns>return the size of the stream.</returns>
        /// 
        /// <remarks>Result of this method depends on stream type. For example, for writable memory stream, it returns the current write size. For readable file stream, it returns file size.</remarks>
        public int GetSize() {
            int ret = FXCRTModulePINVOKE.FileStreamCallback_GetSize(swigCPtr);
            return ret;
        }

        /// <summary>
        /// If the current position is the end of stream.
        /// </summary>
        /// 
        /// <returns>Whether the current position is the end of stream.</returns>
        public bool IsEOF() {
            bool ret = FXCRTModulePINVOKE.FileStreamCallback_IsEOF(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Get current position in stream.
        /// </summary>
        /// 
        /// <returns>Return current position int bytes in absolute value.</returns>
        public int GetPosition() {
            int ret = FXCRTModulePINVOKE.FileStreamCallback_GetPosition(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Read specified size of block at specified offset.
        /// </summary>
        /// 
        /// <param name="buffer">Buffer used to save read block data.</param>
        /// <param name="offset">The absolute offset in file of the block.</param>
        /// <param name="size">Size in bytes of the block, which also must be the size of desired buffer.</param>
        /// 
        /// <returns>Whether the call was successful.</returns>
        public bool ReadBlock(IntPtr buffer, int offset, uint size) {
            bool ret = FXCRTModulePINVOKE.FileStreamCallback_ReadBlock__SWIG_0(swigCPtr, buffer, offset, size);
            return ret;
        }

        /// <summary>
        /// Read specified size of block at specified position.
        /// </summary>
        /// 
        /// <param name="buffer">Buffer used to save read block data.</param>
        /// <param name="size">Size in bytes of the block, which also must be the size of desired buffer.</param>
        /// 
        /// <returns>Whether the call was successful.</returns>
        public uint ReadBlock(IntPtr buffer, uint size) {
            uint ret = FXCRTModulePINVOKE.FileStreamCallback_ReadBlock__SWIG_1(swigCPtr, buffer, size);
            return ret;
        }

        /// <summary>
        /// Write specified size of block at specified offset.
        /// </summary>
        /// 
        /// <param name="buffer">Buffer used to save writing data.</param>
        /// <param name="offset">The absolute offset in file of the block, beginning from the start of the file.</param>
        /// <param name="size">Size in bytes of the block, which also must be the size of desired buffer.</param>
        /// 
        /// <returns>Whether the call was successful.</returns>
        public bool WriteBlock(IBuffer buffer, int offset, uint size) {
            bool ret = FXCRTModulePINVOKE.FileStreamCallback_WriteBlock(swigCPtr, Helper.ConvertBufferToIntPtr(buffer), offset, size);
            return ret;
        }

        /// <summary>
        /// Flush all buffered data to media (file or disk).
        /// </summary>
        /// 
        /// <returns>Whether the call was successful.</returns>
        public bool Flush() {
            bool ret = FXCRTModulePINVOKE.FileStreamCallback_Flush(swigCPtr);
            return ret;
        }

    /// <summary>
    /// Owns the native object and registers the director delegates. The allocated handle keeps this
    /// wrapper reachable until native code calls Release; without that call it is never collected.
    /// </summary>
    public FileStreamCallback(IFileStreamCallback callback) : this(FXCRTModulePINVOKE.new_FileStreamCallback(), true)
    {
        SwigDirectorConnect();
	this.derivedObj = callback;
	    this.gch = global::System.Runtime.InteropServices.GCHandle.Alloc(this);
    }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Retain", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateFileStreamCallback_0(SwigDirectorRetain);
    if (SwigDerivedClassHasMethod("Release", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateFileStreamCallback_1(SwigDirectorRelease);
    if (SwigDerivedClassHasMethod("GetSize", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateFileStreamCallback_2(SwigDirectorGetSize);
    if (SwigDerivedClassHasMethod("IsEOF", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateFileStreamCallback_3(SwigDirectorIsEOF);
    if (SwigDerivedClassHasMethod("GetPosition", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateFileStreamCallback_4(SwigDirectorGetPosition);
    if (SwigDerivedClassHasMethod("ReadBlock", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateFileStreamCallback_5(SwigDirectorReadBlock__SWIG_0);
    if (SwigDerivedClassHasMethod("ReadBlock", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateFileStreamCallback_6(SwigDirectorReadBlock__SWIG_1);
    if (SwigDerivedClassHasMethod("WriteBlock", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateFileStreamCallback_7(SwigDirectorWriteBlock);
    if (SwigDerivedClassHasMethod("Flush", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateFileStreamCallback_8(SwigDirectorFlush);
    // Delegates are passed by position. Reordering these arguments changes which callback native
    // code invokes for each slot.
    FXCRTModulePINVOKE.FileStreamCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8);
  }

  /// <summary>
  /// This always returns true, so all nine delegates are created and connected.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    return true;
  }

  /// <summary>
  /// Hands back this wrapper's own native pointer without consulting the callback. Retain therefore
  /// yields the same stream rather than a new reference.
  /// </summary>
  private IntPtr SwigDirectorRetain() {
    return swigCPtr;
  }

  /// <summary>
  /// Native code must call Release at most once. The handle is freed after forwarding, and freeing
  /// it again throws InvalidOperationException. After this the wrapper may be collected.
  /// </summary>
  private void SwigDirectorRelease() {
    derivedObj.Release();
	  gch.Free();
  }

  private int SwigDirectorGetSize() {
    return derivedObj.GetSize();
  }

  private bool SwigDirectorIsEOF() {
    return derivedObj.IsEOF();
  }

  private int SwigDirectorGetPosition() {
    return derivedObj.GetPosition();
  }

  /// <summary>
  /// Reads into a managed copy and writes native memory only on success. On failure the native
  /// buffer is left untouched.
  /// </summary>
  private bool SwigDirectorReadBlock__SWIG_0(IntPtr buffer, int offset, uint size) {
    byte[] buf = new byte[size];
    bool ret = derivedObj.ReadBlock(buf, offset, size);
    if(ret)
    {
      Marshal.Copy(buf, 0, buffer, (int)size);
    }
    return ret;
  }

  /// <summary>
  /// Reads at the callback's own GetPosition; this wrapper never moves the position itself. The
  /// result is all or nothing: a 4096-byte request returns 4096 on success and 0 on failure, never
  /// a partial count.
  /// </summary>
  private uint SwigDirectorReadBlock__SWIG_1(IntPtr buffer, uint size) {
    byte[] buf = new byte[size];
    bool ret = derivedObj.ReadBlock(buf, derivedObj.GetPosition(), size);
    if(ret)
    {
      Marshal.Copy(buf, 0, buffer, (int)size);
    }
    return ret ? size : 0;
  }

  /// <summary>
  /// Copies exactly size bytes out of native memory before calling the callback, so the native
  /// buffer must hold at least size bytes.
  /// </summary>
  private bool SwigDirectorWriteBlock(IntPtr buffer, int offset, uint size) {
    byte[] buf = new byte[size];
    Marshal.Copy(buffer, buf, 0, (int)size);
    return derivedObj.WriteBlock(buf, offset, size);
  }

  private bool SwigDirectorFlush() {
    return derivedObj.Flush();
  }

    /// <summary>
    /// These type lists are only passed to SwigDerivedClassHasMethod, which ignores them.
    /// </summary>
    private static global::System.Type[] swigMethodTypes0 = new global::System.Type[0];
    private static global::System.Type[] swigMethodTypes1 = new global::System.Type[0];
    private static global::System.Type[] swigMethodTypes2 = new global::System.Type[0];
    private static global::System.Type[] swigMethodTypes3 = new global::System.Type[0];
    private static global::System.Type[] swigMethodTypes4 = new global::System.Type[0];
    private static global::System.Type[] swigMethodTypes5 = new global::System.Type[]{ typeof(IntPtr), typeof(int), typeof(uint) };
    private static global::System.Type[] swigMethodTypes6 = new global::System.Type[]{ typeof(IntPtr), typeof(uint) };
    private static global::System.Type[] swigMethodTypes7 = new global::System.Type[]{ typeof(IBuffer), typeof(int), typeof(uint) };
    private static global::System.Type[] swigMethodTypes8 = new global::System.Type[0];
    /// <summary>
    /// Delegate numbers 0 to 8 match the argument order passed to director_connect.
    /// </summary>
    internal delegate IntPtr SwigDelegateFileStreamCallback_0();
    internal delegate void SwigDelegateFileStreamCallback_1();
    internal delegate int SwigDelegateFileStreamCallback_2();
    internal delegate bool SwigDelegateFileStreamCallback_3();
    internal delegate int SwigDelegateFileStreamCallback_4();
    internal delegate bool SwigDelegateFileStreamCallback_5(IntPtr buffer, int offset, uint size);
    internal delegate uint SwigDelegateFileStreamCallback_6(IntPtr buffer, uint size);
    internal delegate bool SwigDelegateFileStreamCallback_7(IntPtr buffer, int offset, uint size);
    internal delegate bool SwigDelegateFileStreamCallback_8();
}
}
