/*
 * Declares the P/Invoke bindings to UserSystemSDK.dll and the two delegate types native code calls
 * back through. Every import uses cdecl with Unicode as the default string charset, but
 * per-parameter MarshalAs overrides it: DllOnInit takes ANSI strings, while DllGetPermission and
 * DllShowPaymentDlg take wide strings. Functions that exchange user data take an IntPtr buffer the
 * caller allocates, sizes to the matching managed struct and frees.
 */
using System;
using System.Runtime.InteropServices;

namespace Zenvitor.Evviria
{
    class UserSystem
    {
        /// <summary>
        /// Holds the same file name that each DllImport attribute repeats as a literal.
        /// </summary>
        private const string library = "UserSystemSDK.dll";

        /// <summary>
        /// Cdecl must match how the native side invokes the pointer; callers must keep each
        /// instance reachable for as long as native code may call it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public delegate void CallbackDelegate(IntPtr info, IntPtr pVoid);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
        public delegate void LogOutCallbackDelegate(IntPtr pVoid);

        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr CreateInstance();

        /// <summary>
        /// Both strings go out as ANSI because MarshalAs LPStr overrides CharSet.Unicode; the bool
        /// return is read as a 4-byte Win32 BOOL, the default for bool.
        /// </summary>
        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool DllOnInit([MarshalAs(UnmanagedType.LPStr)]string productid, IntPtr hwnd, [MarshalAs(UnmanagedType.LPStr)]string mainpath);

        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void DllShowLoginDlg();

        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void DllHideLoginDlg();

        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetUserInfoCallBack(CallbackDelegate pCallBack, IntPtr pVoid);

        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void SetLogoutNotifyCallBack(LogOutCallbackDelegate pCallBack, IntPtr pVoid);

        /// <summary>
        /// UsInfo must point to memory at least as large as the native user-info struct; EvviriaDLL
        /// sizes it from UserInfoStruct.
        /// </summary>
        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool DllIsLogin(IntPtr UsInfo);

        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool PreTranslateMessage(IntPtr pMSG);

        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void DllLogout();
        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void DllShowPaymentDlg([MarshalAs(UnmanagedType.LPWStr)]string url);
        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void DllAutoLogin();

        /// <summary>
        /// EvviriaDLL treats a return of 1 as granted and sizes PermInfoEx from PermissionInfoEx
        /// before reading it back.
        /// </summary>
        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int DllGetPermission([MarshalAs(UnmanagedType.LPWStr)]string PermissionId, IntPtr PermInfoEx, [MarshalAs(UnmanagedType.LPWStr)]string ProductId);

        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DllGetLoginHwnd();

        /// <summary>
        /// A byte array is blittable, so it is pinned for the call and native writes land directly
        /// in the caller's array.
        /// </summary>
        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool DllGetTicket(byte[] ticket, int len);

        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool DestoryInstance(IntPtr ptr);
    }
}
