using System;
using System.Configuration;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace NORLETEC.Tests
{
    /// <summary>
    /// Sets an appSettings value in this test assembly's config file, where the code under test
    /// reads it through ConfigurationManager.AppSettings (e.g. mdUrl, pointed at a stand-in server
    /// started on a free port). Under Mono two things are put right first: RefreshSection does
    /// nothing there, and the first web-service client made in the process swaps in System.Web's
    /// configuration system, which in a test host (no entry assembly) reads no application config
    /// file. So the swap is made to happen now and a fresh client configuration system put back.
    /// </summary>
    internal static class TestAppSettings
    {
        public static void Set(string key, string value)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove(key);
            config.AppSettings.Settings.Add(key, value);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            if (Type.GetType("Mono.Runtime") == null)
                return;
            RuntimeHelpers.RunClassConstructor(Type.GetType("System.Web.HttpRuntime, System.Web, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", true).TypeHandle);
            Type client = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem", true);
            typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, Activator.CreateInstance(client, true));
        }
    }
}
