using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.ServiceModel.Configuration;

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
            ReloadConfigurationSystem();
        }

        /// <summary>
        /// Points the named client endpoint of this test assembly's config at the address.
        /// </summary>
        public static void SetEndpoint(string name, string address)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            var client = (ClientSection)config.GetSection("system.serviceModel/client");
            client.Endpoints.Cast<ChannelEndpointElement>().Single(endpoint => endpoint.Name == name).Address = new Uri(address);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("system.serviceModel/client");
            ReloadConfigurationSystem();
        }

        /// <summary>
        /// A free port on this machine for a stand-in server, which a setting is then pointed at.
        /// </summary>
        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Mono's RefreshSection does nothing: a fresh configuration system reads the file anew.
        /// </summary>
        private static void ReloadConfigurationSystem()
        {
            Type client = typeof(ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem", true);
            typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, Activator.CreateInstance(client, true));
        }
    }
}
