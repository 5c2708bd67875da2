/*
 * Loads an XML configuration document, either from a given path or from a fixed file name in the
 * executing assembly's directory, and reads settings from it on demand. USDataFilesPath searches
 * the loaded document on every read and resolves a leading ".\" against the assembly's directory.
 * LicenseString returns a constant and does not read the document.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace NORLETEC.UAD.AddressParser.MelissaData
{
    public class MelissaDataConfiguration
    {
        public string Path { get; private set; }

        public XDocument Document { get; private set; }

        public string USDataFilesPath
        {
            get
            {
                // First throws InvalidOperationException if no setting element has both name
                // "USDataFilesPath" and a value attribute. The null checks skip elements that lack
                // either attribute instead of throwing.
                string value = Document.Descendants("setting")
                    .First(x => x.Attribute("name") != null
                        && x.Attribute("name").Value == "USDataFilesPath"
                        && x.Attribute("value") != null).Attribute("value").Value;

                if (value.StartsWith(@".\"))
                {
                    // For ".\data" with the assembly in C:\app\bin, the two-character prefix is
                    // removed and the result is C:\app\bin\data.
                    value = System.IO.Path.Combine(AssemblyPath, value.Substring(@".\".Length));
                }

                return value;
            }
        }

        public string LicenseString
        {
            get
            {
                return "DEMO";
            }
        }

        public MelissaDataConfiguration()
        {
            LoadConfigurationFile(System.IO.Path.Combine(AssemblyPath, "NORLETEC.UAD.AddressParser.MelissaData.Config.xml"));
        }

        public MelissaDataConfiguration(string configFilePath)
        {
            LoadConfigurationFile(configFilePath);
        }

        private void LoadConfigurationFile(string configFilePath)
        {
            Document = XDocument.Load(configFilePath);
            Path = configFilePath;
        }

        private static string AssemblyPath
        {
            get
            {
                // CodeBase is a file URI, so its path is unescaped (%20 becomes a space) before
                // the directory name is taken.
                string path = Assembly.GetExecutingAssembly().CodeBase;
                var uri = new UriBuilder(path);
                string localPath = Uri.UnescapeDataString(uri.Path);

                return System.IO.Path.GetDirectoryName(localPath);
            }
        }
    }
}
