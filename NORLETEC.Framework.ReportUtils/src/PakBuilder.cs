using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace NORLETEC.Framework.ReportUtils
{
    using FileSystem;
    using Forms;

    /// <summary>
	/// This class is responsible for putting the pak file into the report.
	/// </summary>
    public class PakBuilder : IPakBuilder
    {
    	/// <summary>
    	/// These fields are set in CreatePak and are only valid during a build.
    	/// </summary>
    	private IReportFile			_reportFile		= null;
        private FormsCache          _formsCache     = null;

        private List<string>        _orphanedDataStorages = new List<string>();
        private List<PakBuilderEntry> _pakBuilderEntries = new List<PakBuilderEntry>();
        private string              _primaryForm    = String.Empty;

        /// <summary>
        /// This is of the FormFileManager.
        /// </summary>
        public IFormFileManager FormFileManager { get; set; }

        /// <summary>
        /// Assigns a File ID to the report.
        /// </summary>
        public bool AssignFileId  { get; set; }

        /// <summary>
        /// Name of the report.
        /// </summary>
        public string PakName     { get; set; }

        /// <summary>
        /// Picklist of the report.
        /// </summary>
        public string Picklist    { get; set; }

        /// <summary>
        /// Flags in the report.
        /// </summary>
        public bool	NeedsFormatFlags { get; set; } 

        /// <summary>
        /// Compnay Info in the report.
        /// </summary>
        public bool	NeedsCompanyInfo { get; set; }

        /// <summary>
        /// Check if the addenda has been updated.
        /// </summary>
        public bool	UpdateAddenda	 { get; set; }

        /// <summary>
        /// Check if the report needs a TOC.
        /// </summary>
        public bool	NeedsTOC		 { get; set; }

        /// <summary>
        /// Check if the report needs a post convert import.
        /// </summary>
        public bool	PostConvertImport{ get; set; }	

        /// <summary>
        /// Check if the Orders are accepted via VIT.
        /// </summary>
        public bool	VITOrderAccept   { get; set; }

        /// <summary>
        /// Default constructor that sets all parameters to false.
        /// </summary>
        public PakBuilder()
        {
            AssignFileId     = true;
            NeedsFormatFlags = false;
        	NeedsCompanyInfo = false;
        	UpdateAddenda    = false;
        	NeedsTOC         = false;
        	PostConvertImport= false;
        	VITOrderAccept   = true;
        }


        /// <summary>
        /// This function creates the report stream and places it inside of the report file.
        /// </summary>
        /// <param name="reportFile">The report file that contains the streams to be packed.</param>
        public void CreatePak(IReportFile reportFile)
    	{
    		if (null == reportFile)
    		    throw new ArgumentNullException("ReportFile");
            
            if (null == FormFileManager)
                throw new InvalidOperationException("No form file manager was specified.");

    		// Builds only into an empty Pack section, so entries are never added to an existing
    		// one.
    		if (reportFile.DefaultConfigIniFile.PakEntryList.Count > 0)
    			throw new PakBuilderException("Pack sections contains entries, unable to build pak");

    		_reportFile  = reportFile; 
    		_formsCache  = new FormsCache(FormFileManager);
    		
            Process();
    	}

        /// <summary>
        /// Writes a new config.ini file based on everything the PakBuilder has calculated.
        /// </summary>
        private void WriteConfigIni()
    	{
            // The primary form has to be known before pack values are written, since they
            // substitute it for %primary%.
            _reportFile.DefaultConfigIniFile.Primary = _primaryForm;
            Regex regxPrimary = new Regex("%primary%",  RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Regex regxNum     = new Regex("%num%",		RegexOptions.IgnoreCase | RegexOptions.Compiled);

            string order = string.Empty;
            // Pack keys are one-based and are given out only to entries that have a form, so the
            // keys stay contiguous.
            int position = 1;

            foreach ( var entry in _pakBuilderEntries )
            {
                if (null != entry.TheForm)
                {
                    var val = entry.TheForm.ActualCommandLine;
                    val = regxPrimary.Replace(val, _primaryForm);
                    val = regxNum.    Replace(val, entry.Iteration.ToString());

                    _reportFile.DefaultConfigIniFile.WriteValue("Pack", position.ToString(), val);

                    // The order list keeps a trailing comma, for example "1,2,3,".
                    order  += position.ToString() + ",";
                    position++;
                }
            }
            
            var lastRuleFileDescription = GetLastRuleFileDescription();

            WriteOptionsSection(order, lastRuleFileDescription);
        }

        private string GetLastRuleFileDescription()
        {
            string lastRuleFileDescription = string.Empty;
            var analysisStorages = _reportFile.GetStorageNames(@"\ANALYSIS", "*");
            if (analysisStorages.Length > 0)
            {
                // Only the first storage name under \ANALYSIS is used.
                lastRuleFileDescription = analysisStorages[0];
            }
            return lastRuleFileDescription;
        }

        private void WriteOptionsSection(string order, string lastRuleFileDescription)
        {
            _reportFile.DefaultConfigIniFile.WriteValue("Options", "Order", order);
            if (AssignFileId == true)
            {
                // A new GUID is generated on each build when this option is set.
                _reportFile.DefaultConfigIniFile.FileId = Guid.NewGuid().ToString();
            }
            _reportFile.DefaultConfigIniFile.PakName						= PakName;
            _reportFile.DefaultConfigIniFile.Picklist						= Picklist;
            _reportFile.DefaultConfigIniFile.NeedsFormatFlags				= NeedsFormatFlags;
            _reportFile.DefaultConfigIniFile.NeedsCompanyInfo				= NeedsCompanyInfo;
            _reportFile.DefaultConfigIniFile.UpdateAddenda					= UpdateAddenda;
            _reportFile.DefaultConfigIniFile.NeedsTOC						= NeedsTOC;
            _reportFile.DefaultConfigIniFile.PostConvertImport				= PostConvertImport;
            _reportFile.DefaultConfigIniFile.VITOrderAccept					= VITOrderAccept;
            _reportFile.DefaultConfigIniFile.LastRuleFileDescription        = lastRuleFileDescription;
        }

        /// <summary>
        /// Main function that gets and sorts data storages and specifies pack order in file based upon contents of NORLETEC Compound Files.
        /// </summary>
        private void Process()
        {
            // 1. Clearing or setting variables to their proper states
            _orphanedDataStorages.Clear();
            // Resetting the state lets the same builder be reused for another report.
            _pakBuilderEntries.Clear();
            _primaryForm = String.Empty;

            // 2. Find Data Storages
            FindDataStorages();

            // 3. Determine Main Form
            DetermineMainForm();

            // 3. Determine Supplemental Order
            DetermineOrder();

            // 4. Write the config.ini
            WriteConfigIni();
        }

        /// <summary>
        /// This function determines the order of the report and reorganizes the report based upon its type.
        /// </summary>
        private void DetermineOrder()
    	{
            // List.Sort is not stable, so entries with equal weight may change their relative
            // order.
            _pakBuilderEntries.Sort(PakBuilderEntry.Compare);
        }

        /// <summary>
        /// Based upon all pakbuilder entry's weightings, determines the main form in the report
        /// </summary>
        private void DetermineMainForm()
    	{
    		// The first main form found in storage order wins. If there is none, the primary stays
    		// empty.
    		foreach(var entry in _pakBuilderEntries)
    		{
    			// Every entry here came from the forms cache, and this check assumes each one has
    			// a form.
    			if (entry.TheForm.Header.IsMain)
    			{
    				_primaryForm = entry.TheForm.FormId;
    				return;
    			}
    		}                
    	}

        /// <summary>
        /// This function collects all of the entries in the report and places them in the _pakBuilderEntries list
        /// </summary>
    	private void FindDataStorages()
    	{
    	    var dataWorkingSet = new List<string>(_reportFile.GetStorageNames(@"\DATA"));

            // ORDER is added as a storage when the \ORDER directory exists, even though it lives
            // outside \DATA.
            if (_reportFile.ChDir(@"\ORDER"))
            {
                dataWorkingSet.Add("ORDER");
            }

            foreach (var dataStorage in dataWorkingSet)
    	    {
                var buildEntry = _formsCache.GetPakBuilderEntry(dataStorage);
    	        if (null == buildEntry)
    	        {
    	            // Storages without a matching form are left out of the pack.
    	            _orphanedDataStorages.Add(dataStorage);
    	            continue;
    	        }

    	        _pakBuilderEntries.Add(buildEntry);
    	    }
    	}
    }
}
