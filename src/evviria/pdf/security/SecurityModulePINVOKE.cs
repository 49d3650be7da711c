/*
 * Wraps native PDF security objects in managed classes. Each class holds a raw pointer to its
 * native counterpart and passes its property accessors and methods to SecurityModulePINVOKE entry
 * points. CertificateEncryptData2 copies lists of envelope buffers into unmanaged memory for each
 * native call, and copies them back into new buffers when they are read.
 * CertificateSecurityHandler2 is initialized from that encrypt data plus a key, and can be turned
 * into a SecurityHandler2 over the same pointer. CertificateSecurityCallback works the other way:
 * native code calls managed delegates that forward to an ICertificateSecurityCallback
 * implementation. Several calls check for a pending native exception afterwards and rethrow it as
 * a managed one.
 */
#pragma warning disable 1591

using System;
using System.Runtime.InteropServices;

namespace evviria.pdf.security {
  [System.Runtime.CompilerServices.SpecialName]
  [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
  [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
  [global::Windows.Foundation.Metadata.Version(1 << 24)]
  [global::Windows.Foundation.Metadata.Activatable(1 << 24)]
  [global::Windows.Foundation.Metadata.Activatable(typeof(ICertificateEncryptDataFactory), 1 << 24)]
  internal sealed partial class CertificateEncryptData2 : global::System.IDisposable, global::evviria.pdf.security.ICertificateEncryptDataClass {
    /// <summary>
    /// Address of the native encrypt-data object; every accessor passes it as the first argument,
    /// so it has to stay valid for as long as the wrapper is used.
    /// </summary>
    private global::System.IntPtr swigCPtr;
    /// <summary>
    /// Ownership flag handed to the pointer constructor: the public constructors below pass true,
    /// while wrappers built over a pointer held elsewhere pass false.
    /// </summary>
    private bool swigCMemOwn;

    /// <summary>
    /// Adopts an existing native pointer without copying anything; each public constructor ends up
    /// here once its native constructor call has returned.
    /// </summary>
    internal CertificateEncryptData2(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    /// <summary>
    /// Maps a null wrapper to IntPtr.Zero, so native calls get a null pointer instead of the
    /// managed side throwing NullReferenceException on obj.swigCPtr.
    /// </summary>
    internal static global::System.IntPtr getCPtr(CertificateEncryptData2 obj) {
      return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer defers to Dispose, so explicit disposal and garbage collection go through the
    /// same cleanup path.
    /// </summary>
    ~CertificateEncryptData2() {
      Dispose();
    }

    /// <summary>
    /// Marshals the envelope list for the native constructor. Each IBuffer is read into a managed
    /// byte array, which is then copied into its own unmanaged block, and its length is recorded at
    /// the same index. For envelopes of 3 and 5 bytes, the length array is [3, 5] and two blocks of
    /// 3 and 5 bytes are allocated. A null list throws on Count before anything is allocated, and
    /// an empty list passes two empty arrays.
    /// </summary>
    private static global::System.IntPtr SwigConstructCertificateEncryptData(bool is_encrypt_metadata, global::evviria.pdf.security.InternalCipherType cipher, System.Collections.Generic.IList<global::Windows.Storage.Streams.IBuffer> envelopes) {
      int[] envelope_length_array = new int[envelopes.Count];
      IntPtr[] envelopes_array = new System.IntPtr[envelopes.Count];
      for(int i = 0 ; i < envelopes.Count; i++) {
       // IBuffer.Length is unsigned, and the int cast requires each envelope to fit in the int
       // range.
       envelope_length_array[i] = (int)envelopes[i].Length;
       IntPtr pUnmanagedDataArray = global::System.Runtime.InteropServices.Marshal.AllocHGlobal((int)envelopes[i].Length);
       global::Windows.Storage.Streams.DataReader read = global::Windows.Storage.Streams.DataReader.FromBuffer(envelopes[i]);
       byte[] tmpbuffer = new byte[(int)envelopes[i].Length];
       // The array is sized to the buffer's length, so ReadBytes takes the whole envelope in one
       // call.
       read.ReadBytes(tmpbuffer);
       global::System.Runtime.InteropServices.Marshal.Copy(tmpbuffer, 0, pUnmanagedDataArray, (int)envelopes[i].Length);
       envelopes_array[i] = pUnmanagedDataArray;
      }
      // The finally block frees every unmanaged block even if the native constructor throws, so
      // the native side has to copy the envelope bytes before it returns rather than keep these
      // pointers.
      try {
        return SecurityModulePINVOKE.new_CertificateEncryptData__SWIG_0(is_encrypt_metadata, (int)cipher, envelopes_array, envelope_length_array);
      } finally {
        for(int i = 0 ; i < envelopes.Count; i++) {
          global::System.Runtime.InteropServices.Marshal.FreeHGlobal(envelopes_array[i]);
        }
      }
    }

    /// <summary>
    /// Builds a native encrypt-data object from the metadata flag, the cipher and the envelopes.
    /// The IBuffers are only read during this call; the native side receives unmanaged copies of
    /// them.
    /// </summary>
    public CertificateEncryptData2([global::System.Runtime.InteropServices.In]bool is_encrypt_metadata, [global::System.Runtime.InteropServices.In]global::evviria.pdf.security.InternalCipherType cipher, [global::System.Runtime.InteropServices.In]System.Collections.Generic.IList<global::Windows.Storage.Streams.IBuffer> envelopes) : this(SwigConstructCertificateEncryptData(is_encrypt_metadata, cipher, envelopes), true) {
    }

    /// <summary>
    /// Creates the native object through its parameterless constructor; no field is set from the
    /// managed side.
    /// </summary>
    public CertificateEncryptData2() : this(SecurityModulePINVOKE.new_CertificateEncryptData__SWIG_1(), true) {
    }

    /// <summary>
    /// Copies another instance through the native copy constructor. A null argument becomes
    /// IntPtr.Zero, and any error the native side records is rethrown after the pointer is stored.
    /// </summary>
    public CertificateEncryptData2([global::System.Runtime.InteropServices.In]global::evviria.pdf.security.CertificateEncryptData2 other) : this(SecurityModulePINVOKE.new_CertificateEncryptData__SWIG_2(CertificateEncryptData2.getCPtr(other)), true) {
      if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Replaces all three fields in one native call. Envelopes are marshalled the same way as in
    /// the constructor: one unmanaged block per buffer, freed in the finally block once the call
    /// returns.
    /// </summary>
    public void Set(bool is_encrypt_metadata, global::evviria.pdf.security.InternalCipherType cipher, System.Collections.Generic.IList<global::Windows.Storage.Streams.IBuffer> envelopes) {
      int[] envelope_length_array = new int[envelopes.Count];
      IntPtr[] envelopes_array = new System.IntPtr[envelopes.Count];
      for(int i = 0 ; i < envelopes.Count; i++) {
       envelope_length_array[i] = (int)envelopes[i].Length;
       IntPtr pUnmanagedDataArray = global::System.Runtime.InteropServices.Marshal.AllocHGlobal((int)envelopes[i].Length);
       global::Windows.Storage.Streams.DataReader read = global::Windows.Storage.Streams.DataReader.FromBuffer(envelopes[i]);
       byte[] tmpbuffer = new byte[(int)envelopes[i].Length];
       read.ReadBytes(tmpbuffer);
       global::System.Runtime.InteropServices.Marshal.Copy(tmpbuffer, 0, pUnmanagedDataArray, (int)envelopes[i].Length);
       envelopes_array[i] = pUnmanagedDataArray;
      }
      try {
        SecurityModulePINVOKE.CertificateEncryptData_Set(swigCPtr, is_encrypt_metadata, (int)cipher, envelopes_array, envelope_length_array);
      } finally {
        for(int i = 0 ; i < envelopes.Count; i++) {
          global::System.Runtime.InteropServices.Marshal.FreeHGlobal(envelopes_array[i]);
        }
      }
    }

    /// <summary>
    /// Each put_/get_ pair reads or writes one native field directly; nothing is cached in this
    /// wrapper, so a read always reflects the native object.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_is_encrypt_metadata(bool value) {
      SecurityModulePINVOKE.CertificateEncryptData_is_encrypt_metadata_set(swigCPtr, value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public bool get_is_encrypt_metadata() {
      return SecurityModulePINVOKE.CertificateEncryptData_is_encrypt_metadata_get(swigCPtr);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_cipher(global::evviria.pdf.security.InternalCipherType value) {
      SecurityModulePINVOKE.CertificateEncryptData_cipher_set(swigCPtr, (int)value);
    }
    

    /// <summary>
    /// The native int is cast back to InternalCipherType without a range check, so an unknown
    /// native value becomes an unnamed enum value.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public global::evviria.pdf.security.InternalCipherType get_cipher() {
      return (global::evviria.pdf.security.InternalCipherType)SecurityModulePINVOKE.CertificateEncryptData_cipher_get(swigCPtr);
    }
    

    /// <summary>
    /// Packs the envelopes into a SafeArray_StringArray holding parallel pointer and length arrays,
    /// then hands that struct's native pointer to the setter. The unmanaged blocks are freed right
    /// after the call, so the native setter has to copy the bytes.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_envelopes(System.Collections.Generic.IList<global::Windows.Storage.Streams.IBuffer> value) {
      SecurityModulePINVOKE.SafeArray_StringArray to_array = new SecurityModulePINVOKE.SafeArray_StringArray();
      IntPtr[] array = new System.IntPtr[value.Count];
      int[] length_array = new int[value.Count];
      for(int i = 0 ; i < value.Count; i++) {
       IntPtr pUnmanagedDataArray = global::System.Runtime.InteropServices.Marshal.AllocHGlobal((int)value[i].Length);
       global::Windows.Storage.Streams.DataReader read = global::Windows.Storage.Streams.DataReader.FromBuffer(value[i]);
       byte[] tmpbuffer = new byte[(int)value[i].Length];
       read.ReadBytes(tmpbuffer);
       global::System.Runtime.InteropServices.Marshal.Copy(tmpbuffer, 0, pUnmanagedDataArray, (int)value[i].Length);
       array[i] = pUnmanagedDataArray;
       length_array[i] = (int)value[i].Length;
      }
      to_array.value_array = array;
      to_array.length_array = length_array;
      SecurityModulePINVOKE.CertificateEncryptData_envelopes_set(swigCPtr, SecurityModulePINVOKE.SafeArray_StringArray.getCPtr(to_array));
      for(int i = 0 ; i < value.Count; i++) {
        global::System.Runtime.InteropServices.Marshal.FreeHGlobal(array[i]);
      }
    }
    

    /// <summary>
    /// Reads the native envelope array and rebuilds each entry as a new IBuffer: the bytes are
    /// copied out of native memory with Marshal.Copy, written into a DataWriter and detached. The
    /// returned list does not refer to native memory, so editing it leaves the native object
    /// unchanged until put_envelopes is called.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public global::System.Collections.Generic.IList<global::Windows.Storage.Streams.IBuffer> get_envelopes() {
      // The array wrapper is created with its ownership flag set to true for the array the native
      // getter returns.
      SecurityModulePINVOKE.SafeArray_StringArray arr = new SecurityModulePINVOKE.SafeArray_StringArray(SecurityModulePINVOKE.CertificateEncryptData_envelopes_get(swigCPtr), true);
      // The element count comes from length_array, and value_array is indexed with the same count,
      // so the two must match in length.
      int n = arr.length_array.Length;
      int[] length_array  = arr.length_array;
      var arr_rst = new System.Collections.Generic.List<global::Windows.Storage.Streams.IBuffer>(n);
      IntPtr[] array = arr.value_array;
      for(int i=0; i < n; i++) {
        global::Windows.Storage.Streams.DataWriter tmp = new global::Windows.Storage.Streams.DataWriter();
        byte[] tmpbuffer = new byte[(int)length_array[i]];
        global::System.Runtime.InteropServices.Marshal.Copy(array[i], tmpbuffer, 0, length_array[i]);
        tmp.WriteBytes(tmpbuffer);
        arr_rst.Add(tmp.DetachBuffer());
      }
      return arr_rst;
    }
  }

  /// <summary>
  /// Director bridge that lets native code call into a managed ICertificateSecurityCallback: each
  /// native virtual method is routed through a delegate to the matching interface method.
  /// </summary>
  class CertificateSecurityCallback : global::evviria.pdf.security.SecurityCallback {
    private global::System.IntPtr swigCPtr;
    /// <summary>
    /// The delegates are kept in fields so they stay reachable while native code holds function
    /// pointers to them.
    /// </summary>
    private SwigDelegateCertificateSecurityCallback_0 swigDelegate0;
    private SwigDelegateCertificateSecurityCallback_1 swigDelegate1;
    private SwigDelegateCertificateSecurityCallback_2 swigDelegate2;

    /// <summary>
    /// Gives the upcast pointer to the SecurityCallback base and keeps the derived pointer for this
    /// class's own native calls.
    /// </summary>
    internal CertificateSecurityCallback(global::System.IntPtr cPtr, bool cMemoryOwn) : base(SecurityModulePINVOKE.CertificateSecurityCallback_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = cPtr;
    }

    internal static global::System.IntPtr getCPtr(CertificateSecurityCallback obj) {
      return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
    }

    /// <summary>
    /// SwigDerivedClassHasMethod returns true, so the explicit native variant is called in every
    /// case.
    /// </summary>
    public override global::evviria.pdf.EncryptionMethod GetSecurityType() {
      return this.SwigDerivedClassHasMethod("GetSecurityType", swigMethodTypes1) ? (global::evviria.pdf.EncryptionMethod)SecurityModulePINVOKE.CertificateSecurityCallback_GetSecurityTypeSwigExplicitCertificateSecurityCallback(swigCPtr) : (global::evviria.pdf.EncryptionMethod)SecurityModulePINVOKE.CertificateSecurityCallback_GetSecurityType(swigCPtr);
    }

    /// <summary>
    /// Calls the native implementation directly with the raw envelope pointer and length; the
    /// managed callback is not involved.
    /// </summary>
    public virtual string GetDecryptionKey(global::System.IntPtr envelope_buffer, int envelope_length) {
      return SecurityModulePINVOKE.CertificateSecurityCallback_GetDecryptionKey(swigCPtr, envelope_buffer, envelope_length);
    }

    /// <summary>
    /// The order of steps matters. First the native object is created, then the delegates are
    /// connected, then the callback is stored. Last, a GCHandle keeps this wrapper alive until
    /// native code calls Release.
    /// </summary>
    public CertificateSecurityCallback(global::evviria.pdf.security.ICertificateSecurityCallback callback) : this(SecurityModulePINVOKE.new_CertificateSecurityCallback(), true) {
      SwigDirectorConnect();
      derivedObj = callback;
      gch = GCHandle.Alloc(this);
    }

    /// <summary>
    /// Creates one delegate per overridable method and registers all three with the native object
    /// in a single call.
    /// </summary>
    private void SwigDirectorConnect() {
      if (SwigDerivedClassHasMethod("Release", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateCertificateSecurityCallback_0(SwigDirectorRelease);
      if (SwigDerivedClassHasMethod("GetSecurityType", swigMethodTypes1))
        swigDelegate1 = new SwigDelegateCertificateSecurityCallback_1(SwigDirectorGetSecurityType);
      if (SwigDerivedClassHasMethod("GetDecryptionKey", swigMethodTypes2))
        swigDelegate2 = new SwigDelegateCertificateSecurityCallback_2(SwigDirectorGetDecryptionKey);
      SecurityModulePINVOKE.CertificateSecurityCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
    }

    /// <summary>
    /// Always returns true, so every delegate is created and every director path is used, whatever
    /// the callback implements.
    /// </summary>
    private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
      return true;
    }

    /// <summary>
    /// Forwards Release to the callback first, then frees the GCHandle taken in the constructor,
    /// after which this wrapper can be collected.
    /// </summary>
    private void SwigDirectorRelease() {
      ((global::evviria.pdf.security.ICertificateSecurityCallback)(object)derivedObj).Release();
      gch.Free();
    }

    /// <summary>
    /// Returns the callback's EncryptionMethod to native code as its int value.
    /// </summary>
    private int SwigDirectorGetSecurityType() {
      return (int)((global::evviria.pdf.security.ICertificateSecurityCallback)(object)derivedObj).GetSecurityType();
    }

    /// <summary>
    /// Copies envelope_length bytes from the native buffer into a managed array before calling the
    /// callback, so the callback never sees the native pointer; a length of 0 gives an empty array.
    /// </summary>
    private string SwigDirectorGetDecryptionKey(global::System.IntPtr envelope_buffer, int envelope_length) {
      byte[] tmpbuffer = new byte[envelope_length];
      global::System.Runtime.InteropServices.Marshal.Copy(envelope_buffer, tmpbuffer, 0, envelope_length);
      return ((global::evviria.pdf.security.ICertificateSecurityCallback)(object)derivedObj).GetDecryptionKey(tmpbuffer);
    }

    /// <summary>
    /// Parameter type lists given to SwigDerivedClassHasMethod; only GetDecryptionKey takes
    /// arguments, an IntPtr and an int.
    /// </summary>
    private static Type[] swigMethodTypes0 = new Type[] {  };
    private static Type[] swigMethodTypes1 = new Type[] {  };
    private static Type[] swigMethodTypes2 = new Type[] { typeof(System.IntPtr), typeof(int) };
    /// <summary>
    /// Delegate signatures for the three native callback slots: Release, GetSecurityType returning
    /// an int, and GetDecryptionKey taking a pointer and length and returning a string.
    /// </summary>
    internal delegate void SwigDelegateCertificateSecurityCallback_0();
    internal delegate int SwigDelegateCertificateSecurityCallback_1();
    internal delegate string SwigDelegateCertificateSecurityCallback_2(System.IntPtr envelope_buffer, int envelope_length);
  }

  [System.Runtime.CompilerServices.SpecialName]
  [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
  [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
  [global::Windows.Foundation.Metadata.Version(1 << 24)]
  [global::Windows.Foundation.Metadata.Activatable(1 << 24)]
  [global::Windows.Foundation.Metadata.Activatable(typeof(ICertificateSecurityHandlerFactory), 1 << 24)]
  internal sealed partial class CertificateSecurityHandler2 : global::evviria.pdf.security.ISecurityHandler, global::evviria.pdf.security.ICertificateSecurityHandlerClass {
    /// <summary>
    /// Native handler pointer and ownership flag, used the same way as in the encrypt-data wrapper
    /// above.
    /// </summary>
    private global::System.IntPtr swigCPtr;
    private bool swigCMemOwn;

    internal CertificateSecurityHandler2(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCPtr = cPtr;
      swigCMemOwn = cMemoryOwn;
    }

    internal static global::System.IntPtr getCPtr(CertificateSecurityHandler2 obj) {
      return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
    }

    ~CertificateSecurityHandler2() {
      Dispose();
    }

    public CertificateSecurityHandler2() : this(SecurityModulePINVOKE.new_CertificateSecurityHandler__SWIG_0(), true) {
    }

    /// <summary>
    /// Builds a certificate handler from a generic SecurityHandler2 through the native constructor.
    /// A null argument becomes IntPtr.Zero, and a recorded native error is rethrown here.
    /// </summary>
    public CertificateSecurityHandler2([global::System.Runtime.InteropServices.In]global::evviria.pdf.security.SecurityHandler2 other) : this(SecurityModulePINVOKE.new_CertificateSecurityHandler__SWIG_1(global::evviria.pdf.security.SecurityHandler2.getCPtr(other)), true) {
      if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Binds the handler to the encrypt data and key, with a null encrypt_data passed as
    /// IntPtr.Zero. A recorded native error is thrown before the result is returned, so a false
    /// return means the call finished without raising one.
    /// </summary>
    public bool Initialize(global::evviria.pdf.security.CertificateEncryptData2 encrypt_data, [global::System.Runtime.InteropServices.WindowsRuntime.ReadOnlyArray]byte[] encrypt_key) {
      bool ret = SecurityModulePINVOKE.CertificateSecurityHandler_Initialize(swigCPtr, global::evviria.pdf.security.CertificateEncryptData2.getCPtr(encrypt_data), encrypt_key);
      if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// IsEmpty and GetSecurityType use the base SecurityHandler native entries with this handler's
    /// pointer.
    /// </summary>
    public bool IsEmpty() {
      return SecurityModulePINVOKE.SecurityHandler_IsEmpty(swigCPtr);
    }

    public global::evviria.pdf.EncryptionMethod GetSecurityType() {
      return (global::evviria.pdf.EncryptionMethod)SecurityModulePINVOKE.SecurityHandler_GetSecurityType(swigCPtr);
    }

    /// <summary>
    /// Wraps the same native pointer as a SecurityHandler2 with ownership false, so the result
    /// shares this handler instead of taking it over; a null handler yields a wrapper over
    /// IntPtr.Zero.
    /// </summary>
    public static implicit operator global::evviria.pdf.security.SecurityHandler2(CertificateSecurityHandler2 handler) {
      return new global::evviria.pdf.security.SecurityHandler2(getCPtr(handler), false);
    }

  }

  [System.Runtime.CompilerServices.SpecialName]
  [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
  [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
  [global::Windows.Foundation.Metadata.Version(1 << 24)]
  [global::Windows.Foundation.Metadata.Activatable(1 << 24)]
  [global::Windows.Foundation.Metadata.Activatable(typeof(ICustomEncryptDataFactory), 1 << 24)]
  internal sealed partial class CustomEncryptData2 : global::System.IDisposable, global::evviria.pdf.security.ICustomEncryptDataClass {
    /// <summary>
    /// Native custom encrypt-data pointer and ownership flag, with the same roles as in the other
    /// wrappers in this namespace.
    /// </summary>
    private global::System.IntPtr swigCPtr;
    private bool swigCMemOwn;

    internal CustomEncryptData2(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = cPtr;
    }

    internal static global::System.IntPtr getCPtr(CustomEncryptData2 obj) {
      return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
    }

    ~CustomEncryptData2() {
      Dispose();
    }

    /// <summary>
    /// The strings go straight to the native constructor; filter and sub_filter are stored on the
    /// native object, not in this wrapper.
    /// </summary>
    public CustomEncryptData2([global::System.Runtime.InteropServices.In]bool is_encrypt_metadata, [global::System.Runtime.InteropServices.In]string filter, [global::System.Runtime.InteropServices.In]string sub_filter) : this(SecurityModulePINVOKE.new_CustomEncryptData__SWIG_0(is_encrypt_metadata, filter, sub_filter), true) {
    }

    public CustomEncryptData2() : this(SecurityModulePINVOKE.new_CustomEncryptData__SWIG_1(), true) {
    }

    /// <summary>
    /// Native copy constructor; a null argument becomes IntPtr.Zero, and a recorded native error is
    /// rethrown after the pointer is stored.
    /// </summary>
    public CustomEncryptData2([global::System.Runtime.InteropServices.In]global::evviria.pdf.security.CustomEncryptData2 other) : this(SecurityModulePINVOKE.new_CustomEncryptData__SWIG_2(CustomEncryptData2.getCPtr(other)), true) {
      if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Overwrites all three fields in one native call.
    /// </summary>
    public void Set(bool is_encrypt_metadata, string filter, string sub_filter) {
      SecurityModulePINVOKE.CustomEncryptData_Set(swigCPtr, is_encrypt_metadata, filter, sub_filter);
    }

    /// <summary>
    /// Each accessor pair forwards one field straight to the native object, with no checks on the
    /// managed side.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_is_encrypt_metadata(bool value) {
      SecurityModulePINVOKE.CustomEncryptData_is_encrypt_metadata_set(swigCPtr, value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public bool get_is_encrypt_metadata() {
      return SecurityModulePINVOKE.CustomEncryptData_is_encrypt_metadata_get(swigCPtr);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_filter(string value) {
      SecurityModulePINVOKE.CustomEncryptData_filter_set(swigCPtr, value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public string get_filter() {
      return SecurityModulePINVOKE.CustomEncryptData_filter_get(swigCPtr);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public void put_sub_filter(string value) {
      SecurityModulePINVOKE.CustomEncryptData_sub_filter_set(swigCPtr, value);
    }
    

    [global::System.Runtime.CompilerServices.SpecialName]
    public string get_sub_filter() {
      return SecurityModulePINVOKE.CustomEncryptData_sub_filter_get(swigCPtr);
    }
    
  }

}
