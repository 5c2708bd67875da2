/*
 * Keeps a process-wide registry of addon settings keyed by interface name, read from
 * NORLETEC.UAD.Config in the assembly's directory. The first read of AddOns creates the dictionary
 * with a Default entry and then fills it from the mapAddon elements. GetAddonItem falls back to
 * that Default entry for any unknown name. Load errors are only traced, and the dictionary is not
 * rebuilt afterwards, so it may hold just the Default entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace NORLETEC.UAD.Managers
{
    public class AddonManager
    {
        public static Dictionary<string, AddonItem> AddOns
        {
            get
            {
                if (null == _addOns)
                {
                    // The field is assigned before PopulateAddOns runs, because PopulateAddOns
                    // adds through this property. Assigning afterwards would re-enter this branch
                    // without end.
                    _addOns = new Dictionary<string, AddonItem>()
                    {
                        { "Default", new AddonItem() }  
                    };
                    PopulateAddOns();
                }
                return _addOns;
            }
        }

        /// <summary>
        /// Return an AddonItem object based on the interfaceName. If the supplied name has not 
        /// been loaded then an empty addon item is returned.
        /// </summary>
        /// <param name="interfaceName">interface name for an addon</param>
        public static AddonItem GetAddonItem(string interfaceName)
        {
            Trace.ForAddonManager("AddonManager.GetAddonItem(\"{0}\")", interfaceName);

            // Unknown names get the one shared Default instance, not a copy. A null name makes
            // ContainsKey throw ArgumentNullException.
            AddonItem item = AddOns["Default"];
            if (AddOns.ContainsKey(interfaceName))
            {
                item = AddOns[interfaceName];
            }

            return item;
        }

        /// <summary>
        /// Load Addon items into the AddOn Dictionary if they have not been loaded already.
        /// </summary>
        public static void PopulateAddOns()
        {
            Trace.ForAddonManager("AddonManager.PopulateAddOns()");
            try
            {
                XDocument xdoc = XDocument.Load(Path.Combine(AssemblyPath, "NORLETEC.UAD.Config"));
                XElement configurations = xdoc.Element("NORLETEC.UAD");
                XElement mapAddonList = configurations.Element("mapAddonList");
                IEnumerable<XElement> addons = mapAddonList.Elements("mapAddon");
                bool enabled;
                foreach (XElement addon in addons)
                {
                    // Entries without an interface attribute are skipped. A missing enabled,
                    // assembly or class element throws, which ends the loop and keeps the entries
                    // added so far.
                    if (null == addon.Attribute("interface")) { continue; }
                    // bool.TryParse accepts only true or false, in any letter case, so a value
                    // such as 1 or yes leaves the addon disabled.
                    if (!bool.TryParse(addon.Element("enabled").Value, out enabled))
                    {
                        enabled = false;
                    }
                    AddonItem item = new AddonItem()
                    {
                        AssemblyMoniker = addon.Element("assembly").Value,
                        ClassMoniker = addon.Element("class").Value,
                        Enabled = enabled
                    };

                    Trace.ForAddonManager("AddonManager.PopulateAddOns() Adding [{0}]", item.ToString());
                    // Dictionary.Add throws on a repeated interface name, including one loaded by
                    // an earlier call, and loading ends at that entry.
                    AddOns.Add(addon.Attribute("interface").Value, item);
                }
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        #region Properties

        /// <summary>
        ///  Directory that the running code is located in.
        /// </summary>
        private static string AssemblyPath
        {
            get
            {
                // CodeBase is a URI, so its path is unescaped before the directory name is taken;
                // for example My%20Addons becomes My Addons.
                string codeBase = Assembly.GetExecutingAssembly().CodeBase;
                UriBuilder uri = new UriBuilder(codeBase);
                string path = Uri.UnescapeDataString(uri.Path);
                return Path.GetDirectoryName(path);
            }
        }

        #endregion Properties

        #region Member Data
        private static Dictionary<string, AddonItem> _addOns = null;
        #endregion Member Data
    }
}
