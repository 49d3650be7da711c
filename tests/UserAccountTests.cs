/*
 * Drives the static account module the way a host does. Init runs in the constructor, each test
 * calls Login or Logout, and PreTranslateMessage is pumped until the status event delivers a user,
 * which the handler collects. Dispose takes back the granted permission, logs out and pumps the
 * remaining messages, so each test starts logged out. The tests check the delivered fields, that a
 * granted permission sets IsVip, and that a second Init is ignored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Xunit;
using Zenvitor.Evviria;

namespace Evviria.Tests
{
    // The user-account module Zenvitor.Evviria as a host runs it, over the UserSystemSDK.dll stand-in
    // (stubs/usersystem) and the example's account setting (examples/Example/usersystem.ini, copied beside the tests).
    // EvviriaDLL is static, so every test of it is in this one class (xunit runs one class's tests one at a time).
    public class UserAccountTests : IDisposable
    {
        // Test-only export of the stand-in: grants or takes back a permission.
        [DllImport("UserSystemSDK.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int UserSystemTest_SetPermission(string permissionId, int granted);

        /// <summary>
        /// Users delivered by the status event, in arrival order; cleared before each wait.
        /// </summary>
        private readonly List<EvviriaDLL.EvviriaUserInfo> arrived = new List<EvviriaDLL.EvviriaUserInfo>();

        public UserAccountTests()
        {
            EvviriaDLL.Init("Evviria.Tests", AppContext.BaseDirectory, IntPtr.Zero);
            EvviriaDLL.OnUserStatusChanged += OnUserStatusChanged;
        }

        public void Dispose()
        {
            EvviriaDLL.OnUserStatusChanged -= OnUserStatusChanged;
            UserSystemTest_SetPermission("10008", 0);
            EvviriaDLL.Logout(IntPtr.Zero);
            // Pumps until PreTranslateMessage returns false, at most 100 times. This keeps the
            // logout's status change from reaching the next test's handler.
            for (int i = 0; i < 100 && EvviriaDLL.PreTranslateMessage(IntPtr.Zero); i++)
            {
            }
        }

        private void OnUserStatusChanged(EvviriaDLL.EvviriaUserInfo userInfo)
        {
            arrived.Add(userInfo);
        }

        /// <summary>
        /// Clears earlier arrivals, pumps at most 100 times until something arrives, and fails
        /// unless exactly one user came.
        /// </summary>
        private EvviriaDLL.EvviriaUserInfo PumpUntilOneArrives()
        {
            arrived.Clear();
            for (int i = 0; i < 100 && arrived.Count == 0; i++)
            {
                EvviriaDLL.PreTranslateMessage(IntPtr.Zero);
            }
            return Assert.Single(arrived);
        }

        [Fact]
        public void LoginDeliversTheAccountWithoutVip()
        {
            EvviriaDLL.Login(IntPtr.Zero);
            EvviriaDLL.EvviriaUserInfo user = PumpUntilOneArrives();

            Assert.True(user.login);
            Assert.Equal("10001", user.userId);
            Assert.Equal("Example User", user.userName);
            Assert.NotNull(user.avatar);
            Assert.Equal(16, user.avatar.Width);
            Assert.False(user.IsVip);
        }

        [Fact]
        public void GrantedPermission10008MakesTheNextLoginVip()
        {
            // Granted before Login; Dispose sets it back to 0.
            UserSystemTest_SetPermission("10008", 1);
            EvviriaDLL.Login(IntPtr.Zero);

            Assert.True(PumpUntilOneArrives().IsVip);
        }

        [Fact]
        public void LogoutDeliversALoggedOutUser()
        {
            EvviriaDLL.Login(IntPtr.Zero);
            PumpUntilOneArrives();
            EvviriaDLL.Logout(IntPtr.Zero);
            EvviriaDLL.EvviriaUserInfo user = PumpUntilOneArrives();

            Assert.False(user.login);
            Assert.Equal("", user.userId);
            Assert.Null(user.avatar);
            Assert.Equal(EvviriaDLL.Evviria_AccountType.None, user.accountType);
        }

        [Fact]
        public void InitTwiceDoesNotInitialiseTwice()
        {
            EvviriaDLL.Login(IntPtr.Zero);
            PumpUntilOneArrives();
            string other = Path.Combine(Path.GetTempPath(), "evviria-usersystem-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(other);
            File.WriteAllText(Path.Combine(other, "usersystem.ini"), "userid=20002\nnickname=Other\n");
            arrived.Clear();

            // The new folder names a different user, yet Init raises no event and Login still
            // delivers 10001, so the second Init changed nothing.
            EvviriaDLL.Init("Evviria.Tests", other, IntPtr.Zero);
            Assert.Empty(arrived);
            EvviriaDLL.Login(IntPtr.Zero);
            Assert.Equal("10001", PumpUntilOneArrives().userId);
            Directory.Delete(other, true);
        }
    }
}
