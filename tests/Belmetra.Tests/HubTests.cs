/*
 * Checks where start-up places its files. The settings root is .config/BASENAME under the test
 * home folder, and both the settings file and Belmetra.log exist there once TestEnv.Start has run.
 */
using System.IO;
using Belmetra;
using Xunit;

namespace Belmetra.Tests
{
    public class HubTests
    {
        [Fact]
        public void Start_KeepsSettingsAndLogsInTheUsersSettingsFolder()
        {
            TestEnv.Start();
            string root = ApplicationBase.GetSettingsRoot();

            Assert.Equal(Path.Combine(TestEnv.Home, ".config", ApplicationBase.BASENAME), root);
            Assert.True(File.Exists(Path.Combine(root, MajorSettings.BELMETRA_SETTINGS_BIN)));
            Assert.Equal(Path.Combine(root, "Belmetra.log"), ApplicationBase.GetLogPath());
            Assert.True(File.Exists(ApplicationBase.GetLogPath()));
        }
    }
}
