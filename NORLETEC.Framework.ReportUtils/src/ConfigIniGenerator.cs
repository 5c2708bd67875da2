using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.ReportUtils.Models;

namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// Basic class to generate a config.ini.  Currently limited in the fact that it is not reading
    /// it's own metadata/settings, but rather the caller has to set the various entries.
    /// </summary>
    public class ConfigIniGenerator : IConfigIniGenerator
    {
        #region Properties and Readonly Fields
        /// <summary>
        /// Tokens inside a form's command line, replaced when its pak entry is built.
        /// </summary>
        private const string PrimaryToken = "%PRIMARY%";
        private const string NumToken = "%NUM%";

        public IFormInfoRepository FormInfoRepository { get; private set; }
        public IConfigIniFile ConfigIni { get; private set; }
        #endregion

        #region Construct / Destruct

        public ConfigIniGenerator(IFormInfoRepository formInfoRepository, IConfigIniFile configIni)
        {
            FormInfoRepository = formInfoRepository;
            ConfigIni = configIni;
        }
        #endregion

        #region IConfigIniGenerator implementation

        public void CreateNew(string mainForm)
        {
            CreateNew(mainForm, string.Empty);
        }

        public void CreateNew(string mainForm, string picklist)
        {
            CreateNew(mainForm, picklist, "Default");
        }

        /// <summary>
        /// Overwrites only the header values and issues a new FileId on each call; existing pak
        /// entries stay.
        /// </summary>
        public void CreateNew(string mainForm, string picklist, string pakName)
        {
            ConfigIni.MainForm = mainForm;
            ConfigIni.Picklist = picklist;
            ConfigIni.PakName = pakName;
            ConfigIni.FileId = System.Guid.NewGuid().ToString();
            ConfigIni.UpdateAddenda = false;
            ConfigIni.VITOrderAccept = false;
            ConfigIni.NeedsTOC = false;
            ConfigIni.NeedsCompanyInfo = false;
        }

        /// <summary>
        /// Forms are added in the order given, which decides the %NUM% numbering of replicated
        /// copies.
        /// </summary>
        public void AddForms(IEnumerable<string> formIds)
        {
            foreach (var formId in formIds)
            {
                AddForm(formId);
            }
        }

        public void AddForm(string formId)
        {
            // A null result means the formId is not a known form, and nothing is added.
            var formInfo = FormInfoRepository[formId];
            if (null == formInfo) //not a known form, using this formId (Form Moniker), so do nothing
            {
                return;
            }

            // A non-replicable form is added once per moniker; a replicable one is added on every
            // call.
            if (FormExistsInPack(formId))//if the form exists in the config, we only need to add another one if it's replicable 
            {
                if (!formInfo.IsReplicable) //already exits and not replicable, just ignore
                {
                    return;
                }
            }

            var entry = BuildPakEntry(formId, formInfo);
            ConfigIni.PakEntryList.Add(entry);
        }
        #endregion

        #region Private Helper Methods

        private bool FormExistsInPack(string formId)
        {
            return ConfigIni.PakEntryList.ContainsEntryByMoniker(formId);
        }

        private IPakEntry BuildPakEntry(string formId, FormInfo info)
        {
            var commandLine = info.CommandLine;
            // Uses the Primary value at the time the form is added, so a later change of Primary
            // does not reach earlier entries.
            commandLine = commandLine.Replace(PrimaryToken, ConfigIni.Primary);
            if (commandLine.Contains(NumToken))
            {
                // Becomes one more than the entries already bearing this moniker, ignoring case:
                // two existing copies give 3.
                var numCommand = ConfigIni.PakEntryList
                    .Where(i => 0 == StringComparer.CurrentCultureIgnoreCase.Compare(i.Moniker, formId))
                    .Count() + 1;
                commandLine = commandLine.Replace(NumToken, numCommand.ToString(CultureInfo.InvariantCulture));
            }
            return new PakEntry(commandLine);
        }
        #endregion
    }
}
