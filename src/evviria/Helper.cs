/*
 * Moves raw bytes between WinRT IBuffer objects and unmanaged memory, copying them through a
 * managed byte array in each direction.
 */
using System;
using System.Runtime.InteropServices;
using Windows.Storage.Streams;

namespace evviria {

internal class Helper {

	public static IntPtr ConvertBufferToIntPtr(IBuffer buffer) {
		if (buffer == null) {
			return System.IntPtr.Zero;
		}
		// Memory from AllocHGlobal stays allocated until the caller passes this pointer to
		// Marshal.FreeHGlobal.
		IntPtr ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)buffer.Length);
		DataReader dr = DataReader.FromBuffer(buffer);
		byte[] b = new byte[buffer.Length];
		dr.ReadBytes(b);
		System.Runtime.InteropServices.Marshal.Copy(b, 0, ptr, (int)buffer.Length);
		return ptr;
	}

	public static IBuffer ConvertIntPtrToBuffer(IntPtr ptr, int length) {
		if (ptr == System.IntPtr.Zero) {
			return null;
		}
		DataWriter dw = new DataWriter();
		byte[] b = new byte[length];
		System.Runtime.InteropServices.Marshal.Copy(ptr, b, 0, length);
		dw.WriteBytes(b);
		return dw.DetachBuffer();
	}

}
}
