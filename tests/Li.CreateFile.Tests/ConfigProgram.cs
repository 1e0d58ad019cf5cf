using System;

namespace Li.CreateFile.Tests
{
    /// <summary>
    /// Run under Mono from a copy of the test output, so that MyConfig's calls on the running
    /// program's own config file touch that copy's Li.CreateFile.Tests.exe.config, not the test host's.
    /// </summary>
    static class ConfigProgram
    {
        static void Main(string[] args)
        {
            MyConfig.UpdateAppConfig(args[0], args[1]);
            Console.Write(MyConfig.GetAppConfig(args[0]) + " " + MyConfig.GetAppSetting(args[0]));
        }
    }
}
