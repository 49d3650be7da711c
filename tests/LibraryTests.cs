using System.IO;
using evviria.common;
using Xunit;

namespace Evviria.Tests
{
    // Job 1: library start, licence, settings and the host notifier.
    public class LibraryTests
    {
        sealed class Notifier : INotifierCallback
        {
            public int Released, OutOfMemory;
            public void OnOutOfMemory() => OutOfMemory++;
            public bool Release() { Released++; return true; }
        }

        [Fact]
        public void StartSettingsAndRelease()
        {
            Assert.Equal(ErrorCode.e_ErrInvalidLicense, Library2.Initialize("serial", "key"));
            Assert.Equal(ErrorCode.e_ErrInvalidLicense, Library2.Initialize("", ""));

            string log = TestPdf.TempPath("engine.log");
            Library2.SetLogFile(log);
            Assert.True(Library2.SetCacheSize(64));
            Assert.False(Library2.SetCacheSize(-1));
            Assert.Contains("qpdf", Library2.GetVersion());

            var notifier = new Notifier();
            Assert.True(Library2.SetNotifierCallback(notifier));
            Library2.Release();
            Assert.Equal(1, notifier.Released);            // the engine hands the notifier back on Release
            Assert.Equal(ErrorCode.e_ErrInvalidLicense, Library2.Reinitialize());
            Library2.SetLogFile("");

            string text = File.ReadAllText(log);
            Assert.Contains("notifier set", text);
            Assert.Contains("Release", text);
            Assert.Contains("Reinitialize: e_ErrInvalidLicense", text);
        }

        [Fact]
        public void ProjectionGivesTheSameAnswers()
        {
            Assert.Equal(Library2.Initialize("serial", "key"), Library.Initialize("serial", "key"));
            Assert.Equal(ErrorCode.e_ErrInvalidLicense, Library.Initialize("serial", "key"));
            Assert.Equal(Library2.GetVersion(), Library.GetVersion());
            Assert.Equal(Library2.SetCacheSize(-5), Library.SetCacheSize(-5));
            Assert.Equal(ErrorCode.e_ErrInvalidLicense, Library.Reinitialize());
        }

        sealed class PasswordSecurity : evviria.pdf.security.ISecurityCallback
        {
            public int Asked;
            public evviria.pdf.EncryptType GetSecurityType() { Asked++; return evviria.pdf.EncryptType.e_EncryptPassword; }
            public bool Release() => true;
        }

        // RegisterSecurityCallback answers these two cases itself: the engine has no
        // Library_RegisterSecurityCallback, so reaching it would throw EntryPointNotFoundException.
        [Fact]
        public void RegisterSecurityCallbackOwnBranches()
        {
            Assert.False(Library2.RegisterSecurityCallback("Standard", null));
            var callback = new PasswordSecurity();
            Assert.False(Library2.RegisterSecurityCallback("Standard", callback));
            Assert.Equal(1, callback.Asked);
        }
    }
}
