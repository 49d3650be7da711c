/*
 * Wraps a native user-account library behind a static facade that reports login state to managed
 * subscribers. Init creates the native instance, initializes it with an app id, a window handle
 * and a path, and reports an already active session at once. Login and Logout show native dialogs
 * and register callbacks. When native code calls back, the raw struct is marshaled and handed to
 * UserStatusChanged, which builds an EvviriaUserInfo, queries a permission to set IsVip, downloads
 * the avatar and raises OnUserStatusChanged. All state lives in static fields, so one session is
 * shared by the whole process.
 */
using log4net;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Runtime.InteropServices;
using System.Text;


namespace Zenvitor.Evviria
{
    public static class EvviriaDLL
    {

        /// <summary>
        /// Subscribers receive a newly built EvviriaUserInfo on each notification; a logout
        /// delivers one holding only default values (login false, empty names, account type None).
        /// </summary>
        public delegate void EventUserStatusChanged(EvviriaUserInfo userInfo);
        public static event EventUserStatusChanged OnUserStatusChanged;
        private static ILog log = LogManager.GetLogger(typeof(EvviriaDLL));

        /// <summary>
        /// Set before any native call, so Init runs its body at most once per process even if that
        /// first attempt throws.
        /// </summary>
        private static bool m_inited = false;

        private static string app_id = null;
        private static string app_path = null;
        //SDK接口需要的
        private static IntPtr m_pModule = IntPtr.Zero;
        /// <summary>
        /// Kept in static fields so the garbage collector cannot reclaim the delegates while native
        /// code still holds the function pointers passed to SetUserInfoCallBack and
        /// SetLogoutNotifyCallBack.
        /// </summary>
        private static UserSystem.CallbackDelegate proc = new UserSystem.CallbackDelegate(CallBackFunction);
        private static UserSystem.LogOutCallbackDelegate OutProc = new UserSystem.LogOutCallbackDelegate(LogOutCallBackFunction);
        public enum Evviria_AccountType
        {
            /// <summary>
            /// Numbering starts at 1, so default(Evviria_AccountType) is 0 and matches no member;
            /// EvviriaUserInfo sets None explicitly for that reason.
            /// </summary>
            None = 1,
            Personal = 2,
            Enterprise = 3
        }

        /// <summary>
        /// Field order follows the Win32 MSG layout, with POINT nested by value.
        /// </summary>
        public struct MSG
        {
            public IntPtr hwnd; //窗口句柄
            public uint message; //信息标识符
            public IntPtr wParam; //第一个消息参数
            public IntPtr lParam; //第二个消息参数
            public uint time; //消息产生时间
            public POINT pt; //点坐标位置
        }

        public struct POINT
        {
            public int x; //横坐标
            public int y; //纵坐标
        }

        /// <summary>
        /// Called from native code; PtrToStructure copies the pointed-to data into managed strings,
        /// so nothing here keeps pInfo after the call.
        /// </summary>
        private static void CallBackFunction(IntPtr pInfo, IntPtr pVoid)
        {
            log.Info("LoginCallBack");
            UserInfoStruct info = (UserInfoStruct)Marshal.PtrToStructure(pInfo, typeof(UserInfoStruct));
            UserStatusChanged("LoginCallBack", info);
        }

        /// <summary>
        /// A logout carries no user data, so an empty struct is passed and UserStatusChanged skips
        /// its login branch.
        /// </summary>
        private static void LogOutCallBackFunction(IntPtr pVoid)
        {
            log.Info("LogOutCallBack");
            UserStatusChanged("LogOutCallBack", new UserInfoStruct());
        }

        /// <summary>
        /// Only the exact string "LoginCallBack" fills the user fields; any other type yields a
        /// default object. An exception from the permission query or the avatar download is logged,
        /// and the event still fires with whatever fields were set before it.
        /// </summary>
        private static void UserStatusChanged(string type, UserInfoStruct info)
        {
            EvviriaUserInfo userInfo = new EvviriaUserInfo();
            if (type == "LoginCallBack")
            {
                userInfo.userId = info.userid;
                userInfo.userName = info.nickname;
                userInfo.accountType = Evviria_AccountType.Personal;
                // DllIsLogin needs a buffer to write into, but only its boolean result is used
                // here, so the buffer is freed unread.
                IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(UserInfoStruct)));
                userInfo.login = UserSystem.DllIsLogin(pInfo);
                Marshal.FreeHGlobal(pInfo);
                try
                {
                    PermissionInfoEx rtn = new PermissionInfoEx();
                    // Sized from the marshaled layout of PermissionInfoEx and released in finally
                    // even if the native call or PtrToStructure throws.
                    IntPtr pPermInfoEx = Marshal.AllocHGlobal(Marshal.SizeOf(rtn));
                    int res;
                    PermissionInfoEx tmp;
                    try
                    {
                        res = UserSystem.DllGetPermission("10008", pPermInfoEx, "");
                        tmp = (PermissionInfoEx)Marshal.PtrToStructure(pPermInfoEx, typeof(PermissionInfoEx));
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(pPermInfoEx);
                    }

                    // Only a return value of exactly 1 sets IsVip; any other value leaves it false
                    // and checks isOutNumber instead.
                    if (res == 1)
                    {
                        userInfo.IsVip = true;
                    }
                    else
                    {
                        userInfo.IsVip = false;
                        if (tmp.isOutNumber == "1")
                        {
                            log.Info(string.Format("UserStatusChanged：{0}", "More than three"));
                        }

                    }

                    // headIcon is used as a URL; a failed request or undecodable image throws into
                    // the catch below and leaves avatar null. A failing permission query also
                    // skips this download, since both share one try.
                    WebRequest wbRequest = WebRequest.Create(info.headIcon);
                    WebResponse wbResponse = wbRequest.GetResponse();
                    Stream stream = wbResponse.GetResponseStream();
                    Bitmap imgPhoto = new Bitmap(stream);
                    stream.Close();
                    userInfo.avatar = imgPhoto;

                }
                catch (Exception expt)
                {
                    log.ErrorFormat("headIcon, UserStatusChanged:{0}.", expt.ToString());
                }

            }
            log.Info(string.Format("userinfo：{0}", userInfo.ToString()));
            if (OnUserStatusChanged != null)
            {
                OnUserStatusChanged(userInfo);
            }
        }

        public class EvviriaUserInfo
        {
            public bool login = false;
            public string userName = "";
            public string userId = "";
            public string loginMode = "";

            public Bitmap avatar = null;
            public Evviria_AccountType accountType = Evviria_AccountType.None;
            public bool IsVip = false;

            /// <summary>
            /// Writes only userName, userId and loginMode, one per line, so login, VIP and avatar
            /// never appear in the log.
            /// </summary>
            public override string ToString()
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("User Name: " + userName);
                builder.AppendLine("User ID: " + userId);
                builder.AppendLine("Login Mode: " + loginMode);
                return builder.ToString();
            }
        }

        /// <summary>
        /// StructLayout without CharSet defaults to Ansi, so each field is read as a fixed
        /// 1024-character ANSI buffer; Pack = 1 and field order must match the native struct byte
        /// for byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct UserInfoStruct
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string userid;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string nickname;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string headIcon;

        }

        /// <summary>
        /// isOutNumber holds SizeConst = 2 including the terminator, so at most one character; the
        /// offset of productId depends on that width.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        struct PermissionInfoEx
        {

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string userid;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string nickname;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string headIcon;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string permissionId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string effectTime;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string expireTime;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string vipLevel;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string msg;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
            public string isOutNumber;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string productId;


        }
        static EvviriaDLL()
        {
        }

        /// <summary>
        /// When a session already exists, OnUserStatusChanged fires synchronously before Init
        /// returns, so handlers must be attached first. CreateInstance runs before DllOnInit, and
        /// any exception is logged and swallowed.
        /// </summary>
        static public void Init(string appId, string path, IntPtr handle)
        {
            if (!m_inited)
            {
                try
                {
                    log.Info("Init");
                    m_inited = true;
                    m_pModule = UserSystem.CreateInstance();

                    app_id = appId;
                    app_path = path;

                    bool res = UserSystem.DllOnInit(app_id, handle, path);
                    if (res)
                    {
                        log.Info("Init Success");
                        IntPtr info = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(UserInfoStruct)));
                        try
                        {
                            bool islogin = UserSystem.DllIsLogin(info);
                            if (islogin)
                            {
                                log.Info("islogin");
                                UserInfoStruct userInfo = (UserInfoStruct)Marshal.PtrToStructure(info, typeof(UserInfoStruct));
                                UserStatusChanged("LoginCallBack", userInfo);
                            }
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(info);
                        }
                    }
                }
                catch (Exception expt)
                {
                    log.ErrorFormat("EvviriaDLL, Init:{0}.", expt.ToString());
                }

            }
        }

        /// <summary>
        /// handle is passed as the callback's pVoid argument, which CallBackFunction ignores.
        /// </summary>
        static public void Login(IntPtr handle)
        {
            UserSystem.DllShowLoginDlg();
            UserSystem.SetUserInfoCallBack(proc, handle);
        }
        /// <summary>
        /// Registers OutProc with handle as its pVoid context; LogOutCallBackFunction ignores that
        /// argument.
        /// </summary>
        static public void Logout(IntPtr handle)
        {
            UserSystem.DllLogout();
            UserSystem.SetLogoutNotifyCallBack(OutProc, handle);
        }
        static public void Purchase(IntPtr handle, string url)
        {
            UserSystem.DllShowPaymentDlg(url);
        }

        /// <summary>
        /// Hands a window message pointer to the native library before the host dispatches it and
        /// passes its boolean result straight back.
        /// </summary>
        static public bool PreTranslateMessage(IntPtr msg)
        {
            return UserSystem.PreTranslateMessage(msg);
        }

    }
}
