/*
 * Collects, from the forms listed in a config.ini, where each comparable group's data lives and
 * how far its indexes run. Initialize walks every pak entry, loads its form and visits each
 * subsection flagged as holding comparables. For each one it records a path under a key built from
 * group type and index, and the highest index seen per type. GetComparableCount and
 * GetComparablePath then read those two maps, returning 0 or an empty string for anything never
 * recorded.
 */
using System;
using System.Collections.Generic;
using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.Forms;

namespace NORLETEC.Framework.ReportUtils
{
    public class ComparableInfo : IComparableInfo
    {
        #region Properties and Fields

        private IFormFileManager _formFileManager;
        private Dictionary<FormGroup, int> _compCountMap = new Dictionary<FormGroup, int>();
        private Dictionary<long, string> _compPathMap = new Dictionary<long, string>();

        #endregion

        #region Construction / Destruction
        public ComparableInfo(IFormFileManager formFileManager)
        {
            _formFileManager = formFileManager;
            if (null == _formFileManager)
            {
                // A null manager is replaced by a default one, so later form lookups never run
                // against a null manager.
                _formFileManager = new FormFileManager(); //create with defaults
            }
        }

        #endregion

        #region IComparableInfo implementation

        /// <summary>
        /// The maps are not reset here, so a second call merges its entries with those already
        /// recorded.
        /// </summary>
        public void Initialize(IConfigIniFile configIniFile)
        {
            if (null == configIniFile)
            {
                throw new ArgumentNullException("configIniFile");
            }

            bool isPrimary;
            foreach (IPakEntry entry in configIniFile.PakEntryList)
            {
                // Matching against Primary ignores case; only entries of the primary form may
                // overwrite an already recorded path.
                isPrimary = 0 == string.Compare(configIniFile.Primary, entry.Moniker, true);
                ProcessPakEntry(entry, isPrimary);
            }
        }
        public int GetComparableCount(FormGroup compType)
        {
            var count = 0;
            if (_compCountMap.ContainsKey(compType))
            {
                count = _compCountMap[compType];
            }

            return count;
        }

        public string GetComparablePath(FormGroup compType, int compIndex)
        {
            var path = string.Empty;
            // Type goes in the upper 32 bits and index in the lower, the same key
            // ProcessSubSection builds: a type with numeric value 2 and index 3 give 2<<32 | 3 =
            // 8589934595.
            var key = compIndex | (((long)compType) << 32);
            if (_compPathMap.ContainsKey(key))
            {
                path = _compPathMap[key];
            }
            
            return path;
        }
        #endregion

        #region Private Helper Methods

        private void ProcessPakEntry(IPakEntry entry, bool isPrimary)
        {
            if (string.IsNullOrEmpty(entry.Moniker) || '.' == entry.Moniker[0])
            {
                return; //disregard entries that start with or just have '.' in it.
            }
            var form = _formFileManager.GetFormByFormname(entry.Moniker, false);
            if (null == form)
            {
                return;
            }

            foreach (var page in form.Pages)
            {
                foreach (var section in page.Sections)
                {
                    foreach (var subSection in section.SubSections)
                    {
                        ProcessSubSection(subSection, isPrimary);
                    }
                }
            }
        }

        private void ProcessSubSection(ISubSection subSection, bool isPrimary)
        {
            if (!subSection.HasComparables)
            {
                return; //not a comparable
            }

            var compType = subSection.GroupType;
            var compIndex = subSection.GroupIndex;
            var compPath = subSection.ComparablePath;
            var key = compIndex | (((long)compType) << 32);

            ProcessCompPath(key, compPath, isPrimary);
            ProcessCompCount(compIndex, compType);
        }

        /// <summary>
        /// Keeps the largest GroupIndex per type rather than counting subsections, so indexes 1 and
        /// 3 alone give a count of 3.
        /// </summary>
        private void ProcessCompCount(int compIndex, FormGroup compType)
        {
            if (_compCountMap.ContainsKey(compType))
            {
                if (compIndex > _compCountMap[compType])
                {
                    _compCountMap[compType] = compIndex;
                }
            }
            else
            {
                _compCountMap[compType] = compIndex;
            }

        }

        /// <summary>
        /// The first path seen for a key is kept unless a primary form supplies one, which always
        /// replaces it; a later non-primary form cannot replace a primary's path.
        /// </summary>
        private void ProcessCompPath(long key, string compPath, bool isPrimary)
        {
            if (!_compPathMap.ContainsKey(key))
            {
                _compPathMap[key] = compPath;
            }
            else
            {
                if (isPrimary)
                {
                    _compPathMap[key] = compPath;
                }
            }
        }

        #endregion
    }
}
