namespace evviria.common.fxcrt {
using evviria;
using global::System;
using global::System.Runtime.InteropServices;
using global::Windows.Foundation.Metadata;

    /// <summary>
    /// Callback to implement a file reader interface.
    /// Especially useful for accessing file content by some means other than byte arrays and/or files
    /// </summary>
    /// 
    /// <remarks>An interface. Users should implement it.</remarks>
    /// 
    /// <see cref="evviria::common::fxcrt::FileSeekCallback"/>
    /// <seealso cref="evviria.common.fxcrt.FileSeekCallback"/>
    internal partial class FileReaderCallback : IDisposable, global::evviria.common.fxcrt.IFileReaderCallback {
        /// <summary>
        /// Handle to the native callback object that the delegates below are connected to.
        /// </summary>
        private IntPtr swigCPtr;
        protected bool swigCMemOwn;
        /// <summary>
        /// The delegates are held in fields because native code keeps only function pointers to
        /// them; without these references they could be collected while still callable.
        /// </summary>
        private SwigDelegateFileReaderCallback_0 swigDelegate0;
        private SwigDelegateFileReaderCallback_1 swigDelegate1;
        private SwigDelegateFileReaderCallback_2 swigDelegate2;
        private GCHandle gch;
        private IFileReaderCallback derivedObj;

        internal FileReaderCallback(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = cPtr;
        }

        internal static IntPtr getCPtr(FileReaderCallback obj) {
            return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
        }

        /// <summary>
        /// Release the file reader. Caller should implement this function by needs.
        /// </summary>
        public virtual bool Release() {
            FXCRTModulePINVOKE.FileReaderCallback_Release(swigCPtr);
            return true;
        }

        /// <summary>
        /// Get file size. Caller should implement this function by needs.
        /// </summary>
        /// 
        /// <returns>Return file size in bytes.</returns>
        public virtual int GetSize() {
            int ret = FXCRTModulePINVOKE.FileReaderCallback_GetSize(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Read specified size of block at specified offset from file. Caller should implement this function by needs.
        /// </summary>
        /// 
        /// <param name="buffer">Buffer used to save read block data.</param>
        /// <param name="offset">The absolute offset in file of the block.</param>
        /// <param name="size">Size in bytes of the block, which also must be the size of desired buffer.</param>
        /// 
        /// <returns>if successful, return true; otherwise false.</returns>
        public virtual bool ReadBlock(byte[] buffer, long offset, uint size) {
            // Unmanaged staging buffer of exactly size bytes, for example 4096 for a 4096-byte
            // block, released again once the data is copied out.
            IntPtr ptr = Marshal.AllocHGlobal((int)size);
            bool isOk = ReadBlock(ptr, (int)offset, size);
            // The copy happens whatever ReadBlock returned, and the buffer array must hold at
            // least size bytes or Marshal.Copy throws.
            Marshal.Copy(ptr, buffer, 0, (int)size);
            Marshal.FreeHGlobal(ptr);
            return isOk;
        }

        /// <summary>
        /// Read specified size of block at specified offset from file. Caller should implement this function by needs.
        /// </summary>
        /// 
        /// <param name="buffer">Buffer used to save read block data.</param>
        /// <param name="offset">The absolute offset in file of the block.</param>
        /// <param name="size">Size in bytes of the block, which also must be the size of desired buffer.</param>
        /// 
        /// <returns>if successful, return true; otherwise false.</returns>
        public virtual bool ReadBlock(IntPtr buffer, int offset, uint size) {
            bool ret = FXCRTModulePINVOKE.FileReaderCallback_ReadBlock(swigCPtr, buffer, offset, size);
            return ret;
        }

    public FileReaderCallback(IFileReaderCallback callback) : this(FXCRTModulePINVOKE.new_FileReaderCallback(), true)
    {
        // The delegates forward to derivedObj, so native code must not call them before derivedObj
        // is assigned on the next line.
        SwigDirectorConnect();
	this.derivedObj = callback;
	    // The handle keeps this wrapper and its delegates reachable with no other managed
	    // reference, until SwigDirectorRelease frees it.
	    this.gch = global::System.Runtime.InteropServices.GCHandle.Alloc(this);
    }

  private void SwigDirectorConnect() {
    // SwigDerivedClassHasMethod always returns true, so every delegate is always created and
    // connected.
    if (SwigDerivedClassHasMethod("Release", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateFileReaderCallback_0(SwigDirectorRelease);
    if (SwigDerivedClassHasMethod("GetSize", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateFileReaderCallback_1(SwigDirectorGetSize);
    if (SwigDerivedClassHasMethod("ReadBlock", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateFileReaderCallback_2(SwigDirectorReadBlock);
    FXCRTModulePINVOKE.FileReaderCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    return true;
  }

  private void SwigDirectorRelease() {
	  derivedObj.Release();
	  // The handle is freed only after the implementation's Release has run; a second native
	  // release would make Free throw because the handle is already freed.
	  gch.Free();
  }

  private int SwigDirectorGetSize() {
    return derivedObj.GetSize();
  }

  private bool SwigDirectorReadBlock(IntPtr buffer, int offset, uint size) {
    // A managed array of the requested size, for example 512 bytes for size 512, is filled by the
    // implementation and then copied to native memory.
    byte[] buf = new byte[size];
    bool ret = derivedObj.ReadBlock(buf, offset, size);
    // Native memory is written only on success, so a failed read leaves the native buffer as it
    // was.
    if(ret)
    {
      Marshal.Copy(buf, 0, buffer, (int)size);
    }
    return ret;
  }

    private static global::System.Type[] swigMethodTypes0 = new global::System.Type[0];
    private static global::System.Type[] swigMethodTypes1 = new global::System.Type[0];
    private static global::System.Type[] swigMethodTypes2 = new global::System.Type[]{ typeof(global::System.IntPtr)/*pointer*/, typeof(int), typeof(uint) };
    internal delegate void SwigDelegateFileReaderCallback_0();
    internal delegate int SwigDelegateFileReaderCallback_1();
    internal delegate bool SwigDelegateFileReaderCallback_2(global::System.IntPtr buffer, int offset, uint size);
}
}
