/*
 * Checks MyConfig's settings calls two ways: on the copied program's config through ConfigPath,
 * and from the copied test program run as its own process.
 */
using System.Configuration;
using Xunit;

namespace Li.CreateFile.Tests
{
    public class MyConfigTests : TestBase
    {
        [Fact]
        public void ConfigPathCalls_AddSelectUpdateSetAndDelete()
        {
            CopyProgram();
            // An empty value leaves a setting as it is.
            MyConfig.AutoCreateOrUpdate("other", "d");
            MyConfig.AutoCreateOrUpdate("other", "");
            // Add, update and set each change the value, which SelectAppSetting reads back.
            MyConfig.AddAppSetiing("key", "a");
            Assert.Equal("a", MyConfig.SelectAppSetting("key", null));
            MyConfig.UpdateAppSetting("key", "b");
            Assert.Equal("b", MyConfig.SelectAppSetting("key", null));
            MyConfig.SetAppSetting("key", "c");
            Assert.Equal("c", MyConfig.SelectAppSetting("key", null));
            MyConfig.DelAppSetting("key");
            // Read from the file itself, so the delete must have reached disk.
            Assert.Null(ConfigurationManager.OpenExeConfiguration(exe).AppSettings.Settings["key"]);
            // Deleting key leaves other untouched, still d after the empty update.
            Assert.Equal("d", MyConfig.SelectAppSetting("other", null));
        }

        [Fact]
        public void RunningProgramCalls_UpdateAndReadItsOwnConfig()
        {
            CopyProgram();
            // ConfigProgram prints the GetAppConfig and GetAppSetting values with a space between,
            // so both must see v after UpdateAppConfig.
            Assert.Equal("v v", Run("Li.CreateFile.Tests.exe", "key v"));
        }
    }
}
