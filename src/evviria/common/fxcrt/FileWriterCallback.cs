namespace evviria.common.fxcrt {
using evviria;
using global::System;
using global::System.Runtime.InteropServices;
using global::Windows.Foundation.Metadata;

    /// <summary>
    /// Callback to implement a file writer interface. Especially useful for wrting the buffer content into file by the means of developers.
    /// </summary>
    /// 
    /// <remarks>An interface. Users should implement it.</remarks>
    /// 
    /// <see cref="evviria::common::fxcrt::FileSeekCallback"/>
    /// <seealso cref="evviria.common.fxcrt.FileSeekCallback"/>
    internal partial class FileWriterCallback : IDisposable {
        /// <summary>
        /// Handle to the native callback object that the delegates below are connected to.
        /// </summary>
        private IntPtr swigCPtr;
        protected bool swigCMemOwn;
        /// <summary>
        /// The delegates are held in fields because native code keeps only function pointers to
        /// them; without these references they could be collected while still callable.
        /// </summary>
        private SwigDelegateFileWriterCallback_0 swigDelegate0;
        private SwigDelegateFileWriterCallback_1 swigDelegate1;
        private SwigDelegateFileWriterCallback_2 swigDelegate2;
        private SwigDelegateFileWriterCallback_3 swigDelegate3;
        private GCHandle gch;
        private IFileWriterCallback derivedObj;

        internal FileWriterCallback(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = cPtr;
        }

        internal static IntPtr getCPtr(FileWriterCallback obj) {
            return (obj == null) ? IntPtr.Zero : obj.swigCPtr;
        }

        /// <summary>
        /// Release the file writer. Caller should implement this function by needs.
        /// </summary>
        public virtual void Release() {
            FXCRTModulePINVOKE.FileWriterCallback_Release(swigCPtr);
        }

        /// <summary>
        /// Get file size. Caller should implement this function by needs. Noted that the written data may not be refreshed to the disk before users calling Flush() to doublly ensure the data can be refreshed to the disk.
        /// </summary>
        /// 
        /// <returns>Return file size in bytes.</returns>
        public virtual int GetSize() {
            int ret = FXCRTModulePINVOKE.FileWriterCallback_GetSize(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Flush all buffered data to file in disk. Caller should implement this function by needs.
        /// </summary>
        /// 
        /// <returns>if successful, return true; otherwise false.</returns>
        public virtual bool Flush() {
            bool ret = FXCRTModulePINVOKE.FileWriterCallback_Flush(swigCPtr);
            return ret;
        }

        /// <summary>
        /// Write specified size of block at specified offset. Caller should implement this function by needs.
        /// </summary>
        /// 
        /// <param name="buffer">Buffer used to save written data.</param>
        /// <param name="offset">The absolute offset in file of the block, beginning from the start of the file.</param>
        /// <param name="size">Size in bytes of the block, which also must be the size of desired buffer.</param>
        /// 
        /// <returns>if successful, return true; otherwise false.</returns>
        public virtual bool WriteBlock(Windows.Storage.Streams.IBuffer buffer, int offset, uint size) {
            bool ret = FXCRTModulePINVOKE.FileWriterCallback_WriteBlock(swigCPtr, Helper.ConvertBufferToIntPtr(buffer), offset, size);
            return ret;
        }

    public FileWriterCallback(IFileWriterCallback callback) : this (FXCRTModulePINVOKE.new_FileWriterCallback(), true)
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
    // SwigDerivedClassHasMethod always returns true, so all four delegates are always created and
    // connected.
    if (SwigDerivedClassHasMethod("Release", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateFileWriterCallback_0(SwigDirectorRelease);
    if (SwigDerivedClassHasMethod("GetSize", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateFileWriterCallback_1(SwigDirectorGetSize);
    if (SwigDerivedClassHasMethod("Flush", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateFileWriterCallback_2(SwigDirectorFlush);
    if (SwigDerivedClassHasMethod("WriteBlock", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateFileWriterCallback_3(SwigDirectorWriteBlock);
    FXCRTModulePINVOKE.FileWriterCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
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
    return (int)derivedObj.GetSize();
  }

  private bool SwigDirectorFlush() {
    return derivedObj.Flush();
  }

  private bool SwigDirectorWriteBlock(IntPtr buffer, int offset, uint size) {
    // The native data is copied into a managed array of exactly size bytes before the
    // implementation sees it, so the implementation never reads native memory directly; a size of
    // 0 gives an empty array.
    byte[] buf = new byte[size];
    Marshal.Copy(buffer, buf, 0, (int)size);
    // The implementation's result is returned unchanged as the native write result.
    return derivedObj.WriteBlock(buf, offset, size);
  }

    private static global::System.Type[] swigMethodTypes0 = new global::System.Type[0];
    private static global::System.Type[] swigMethodTypes1 = new global::System.Type[0];
    private static global::System.Type[] swigMethodTypes2 = new global::System.Type[0];
    private static global::System.Type[] swigMethodTypes3 = new global::System.Type[]{ typeof(Windows.Storage.Streams.IBuffer), typeof(int), typeof(uint) };
    internal delegate void SwigDelegateFileWriterCallback_0();
    internal delegate int SwigDelegateFileWriterCallback_1();
    internal delegate bool SwigDelegateFileWriterCallback_2();
    internal delegate bool SwigDelegateFileWriterCallback_3(IntPtr pData, int offset, uint size);
}
}
