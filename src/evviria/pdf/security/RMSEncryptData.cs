/*
 * Holds RMS encryption settings in a native object: the metadata flag, the publish license, the
 * server EUL buffers and the IRM version. Strings, flags and floats go straight to native setters
 * and getters. Each IBuffer in the EUL list is first read into a byte array and copied into its
 * own unmanaged block, and parallel arrays of pointers and lengths are passed across. Those blocks
 * are freed once the native call returns. Reading the list back copies every native entry into a
 * new IBuffer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Windows.Storage.Streams;

namespace evviria.pdf.security {

internal sealed partial class RMSEncryptData2 : global::System.IDisposable {
  private global::System.IntPtr swigCPtr;
  /// <summary>
  /// True when a public constructor created the native object, which means the wrapper owns it.
  /// </summary>
  private bool swigCMemOwn;

  internal RMSEncryptData2(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = cPtr;
  }
  internal static global::System.IntPtr getCPtr(RMSEncryptData2 obj) {
    return (obj == null) ? global::System.IntPtr.Zero : obj.swigCPtr;
  }

  ~RMSEncryptData2() {
    Dispose();
  }

  /// <summary>
  /// Static because it must marshal the EUL list before the native object exists and hand the new
  /// pointer to this(...). For buffers of 3 and 5 bytes, length_array becomes {3, 5} and
  /// value_array holds two unmanaged blocks of 3 and 5 bytes. A null list throws
  /// NullReferenceException at Count.
  /// </summary>
  private static global::System.IntPtr SwigConstructRMSEncryptData(bool is_encrypt_metadata, string publish_license, IList<IBuffer> server_eul_list, float irm_version) {
      int[] length_array = new int[server_eul_list.Count];
      IntPtr[] value_array = new IntPtr[server_eul_list.Count];
      for (int i = 0; i < server_eul_list.Count; ++i)
      {
          length_array[i] = (int)server_eul_list[i].Length;
          // Each buffer gets its own unmanaged block sized by its Length, so the native side sees
          // one pointer per entry, with that entry's length at the same index.
          IntPtr destination = Marshal.AllocHGlobal((int)server_eul_list[i].Length);
          DataReader reader = DataReader.FromBuffer(server_eul_list[i]);
          byte[] bytes = new byte[server_eul_list[i].Length];
          reader.ReadBytes(bytes);
          Marshal.Copy(bytes, 0, destination, (int)server_eul_list[i].Length);
          value_array[i] = destination;
      }
      try {
          return SecurityModulePINVOKE.new_RMSEncryptData__SWIG_0(is_encrypt_metadata, publish_license, value_array, length_array, irm_version);
      } finally {
          for (int i = 0; i < server_eul_list.Count; ++i)
          {
              Marshal.FreeHGlobal(value_array[i]);
          }
      }
  }

  public RMSEncryptData2([In]bool is_encrypt_metadata, [In]string publish_license, [In]IList<IBuffer> server_eul_list, [In]float irm_version) : this(SwigConstructRMSEncryptData(is_encrypt_metadata, publish_license, server_eul_list, irm_version), true) {
  }

  public RMSEncryptData2() : this(SecurityModulePINVOKE.new_RMSEncryptData__SWIG_1(), true) {
  }

  public RMSEncryptData2([In]RMSEncryptData2 other) : this(SecurityModulePINVOKE.new_RMSEncryptData__SWIG_2(RMSEncryptData2.getCPtr(other)), true) {
    if (SecurityModulePINVOKE.SWIGPendingException.Pending) throw SecurityModulePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Replaces all four settings in one native call, using the same per-buffer marshalling as the
  /// constructor. The finally releases the unmanaged copies before returning.
  /// </summary>
  public void Set(bool is_encrypt_metadata, string publish_license, IList<IBuffer> server_eul_list, float irm_version) {
      int[] length_array = new int[server_eul_list.Count];
      IntPtr[] value_array = new IntPtr[server_eul_list.Count];
      for (int i = 0; i < server_eul_list.Count; ++i)
      {
          length_array[i] = (int)server_eul_list[i].Length;
          IntPtr destination = Marshal.AllocHGlobal((int)server_eul_list[i].Length);
          DataReader reader = DataReader.FromBuffer(server_eul_list[i]);
          byte[] bytes = new byte[server_eul_list[i].Length];
          reader.ReadBytes(bytes);
          Marshal.Copy(bytes, 0, destination, (int)server_eul_list[i].Length);
          value_array[i] = destination;
      }
      try {
          SecurityModulePINVOKE.RMSEncryptData_Set(swigCPtr, is_encrypt_metadata, publish_license, value_array, length_array, irm_version);
      } finally {
          for (int i = 0; i < server_eul_list.Count; ++i)
          {
              Marshal.FreeHGlobal(value_array[i]);
          }
      }
  }

  public bool is_encrypt_metadata {
    set {
      SecurityModulePINVOKE.RMSEncryptData_is_encrypt_metadata_set(swigCPtr, value);
    } 
    get {
      bool ret = SecurityModulePINVOKE.RMSEncryptData_is_encrypt_metadata_get(swigCPtr);
      return ret;
    } 
  }

  public string publish_license {
    set {
      SecurityModulePINVOKE.RMSEncryptData_publish_license_set(swigCPtr, value);
    } 
    get {
      string ret = SecurityModulePINVOKE.RMSEncryptData_publish_license_get(swigCPtr);
      return ret;
    } 
  }

  public IList<IBuffer> server_eul_list {
    set {
        // SafeArray_StringArray carries the pointer and length arrays to the native setter as a
        // single object.
        var obj = new SecurityModulePINVOKE.SafeArray_StringArray();
        IntPtr[] value_array = new IntPtr[value.Count];
        int[] length_array = new int[value.Count];
        for (int i = 0; i < value.Count; ++i)
        {
            IntPtr destination = Marshal.AllocHGlobal((int)value[i].Length);
            DataReader reader = DataReader.FromBuffer(value[i]);
            byte[] bytes = new byte[value[i].Length];
            reader.ReadBytes(bytes);
            Marshal.Copy(bytes, 0, destination, (int)value[i].Length);
            value_array[i] = destination;
            length_array[i] = (int)value[i].Length;
        }
        obj.value_array = value_array;
        obj.length_array = length_array;
        SecurityModulePINVOKE.RMSEncryptData_server_eul_list_set(swigCPtr, SecurityModulePINVOKE.SafeArray_StringArray.getCPtr(obj));
        // The blocks are freed right after the native setter returns, so nothing may keep those
        // pointers afterwards.
        for (int i = 0; i < value.Count; ++i)
        {
            Marshal.FreeHGlobal(value_array[i]);
        }
        } 
    get {
        // The wrapper takes ownership (true) of the array that the native getter returns.
        var obj = new SecurityModulePINVOKE.SafeArray_StringArray(SecurityModulePINVOKE.RMSEncryptData_server_eul_list_get(swigCPtr), true);
        int[] length_array = obj.length_array;
        int len = length_array.Length;
        IntPtr[] value_array = obj.value_array;
        // Each read builds a new list of copied buffers, so editing the returned list or its
        // buffers leaves the native object unchanged; assign the property again to store changes.
        List<IBuffer> ret = new List<IBuffer>(len);
        for (int i = 0; i < len; ++i)
        {
            DataWriter writer = new DataWriter();
            byte[] bytes = new byte[length_array[i]];
            Marshal.Copy(value_array[i], bytes, 0, length_array[i]);
            writer.WriteBytes(bytes);
            // DetachBuffer hands the written bytes over as an IBuffer that holds exactly
            // length_array[i] bytes.
            ret.Add(writer.DetachBuffer());
        }
        return ret;
    }
  }

  public float irm_version {
    set {
      SecurityModulePINVOKE.RMSEncryptData_irm_version_set(swigCPtr, value);
    } 
    get {
      float ret = SecurityModulePINVOKE.RMSEncryptData_irm_version_get(swigCPtr);
      return ret;
    } 
  }

}

}
