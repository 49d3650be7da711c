using System;
using System.Runtime.InteropServices;
using evviria.common;
using log4net.Config;
using Zenvitor.Evviria;

namespace Example
{
    // The SDK's start: a host's part and no more. It runs the user-account module as a desktop host does, then asks
    // for the SDK's licence with the serial and key from its command line, and stops where the licence is refused.
    // Usage: Example <serial> <key>
    internal static class Program
    {
        /// <summary>
        /// Set by OnUserStatusChanged and cleared by PumpUntilArrived, so a non-null value means a
        /// status change came during the current pump.
        /// </summary>
        private static EvviriaDLL.EvviriaUserInfo arrived;

        private static int Main(string[] args)
        {
            // A wrong argument count exits with 2, before any module starts, so it can be told
            // apart from a refused licence (1).
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: Example <serial> <key>");
                return 2;
            }
            BasicConfigurator.Configure();

            // The account module: its folder holds usersystem.ini, the account that the login dialog logs in.
            EvviriaDLL.OnUserStatusChanged += OnUserStatusChanged;
            EvviriaDLL.Init("Example", AppContext.BaseDirectory, IntPtr.Zero);
            // One MSG buffer serves both pumps. The finally frees it even when Login or Purchase
            // throws.
            IntPtr msg = Marshal.AllocHGlobal(Marshal.SizeOf<EvviriaDLL.MSG>());
            // Writes a zeroed MSG so the buffer holds defined bytes before the first GetMessage.
            // fDeleteOld is false because fresh memory has no old structure to free.
            Marshal.StructureToPtr(new EvviriaDLL.MSG(), msg, false);
            try
            {
                EvviriaDLL.Login(IntPtr.Zero);
                if (!PumpUntilArrived(msg))
                {
                    Console.WriteLine("No login arrived.");
                }
                EvviriaDLL.Purchase(IntPtr.Zero, "https://example.com/evviria/purchase");
                EvviriaDLL.Logout(IntPtr.Zero);
                if (!PumpUntilArrived(msg))
                {
                    Console.WriteLine("No logout arrived.");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(msg);
            }

            // The SDK's licence.
            ErrorCode code = Library.Initialize(args[0], args[1]);
            Console.WriteLine("Library.Initialize: " + code + " (" + (int)code + ")");
            // Only e_ErrSuccess counts as accepted, and Release runs only on that path.
            if (code != ErrorCode.e_ErrSuccess)
            {
                Console.WriteLine("The licence is refused: stopping.");
                return 1;
            }
            Console.WriteLine("The licence is accepted.");
            Library.Release();
            return 0;
        }

        private static void OnUserStatusChanged(EvviriaDLL.EvviriaUserInfo userInfo)
        {
            arrived = userInfo;
            Console.WriteLine("User status: login=" + userInfo.login + ", id=" + userInfo.userId + ", name=" + userInfo.userName
                + ", account=" + userInfo.accountType + ", VIP=" + userInfo.IsVip
                + ", avatar=" + (userInfo.avatar == null ? "none" : userInfo.avatar.Width + "x" + userInfo.avatar.Height));
        }

        [DllImport("user32.dll")]
        private static extern int GetMessage(IntPtr lpMsg, IntPtr hWnd, uint wMsgFilterMin, uint wMsgFilterMax);

        // The host's message loop, bounded: hands each message to the account module until a status change arrives.
        private static bool PumpUntilArrived(IntPtr msg)
        {
            // Cleared first so an arrival from the login pump cannot end the logout pump early.
            arrived = null;
            // At most 100 messages. Off Windows GetMessage is skipped, so the module gets 100
            // PreTranslateMessage calls on the same buffer.
            for (int i = 0; i < 100 && arrived == null; i++)
            {
                // GetMessage returns 0 on WM_QUIT and -1 on error, and either one ends the pump.
                if (OperatingSystem.IsWindows() && GetMessage(msg, IntPtr.Zero, 0, 0) <= 0)
                {
                    break;
                }
                EvviriaDLL.PreTranslateMessage(msg);
            }
            return arrived != null;
        }
    }
}
