/*
 * Loads a MISMO valuation XML file and resolves the NORLETEC form names it holds by using mappings
 * read from an XML map document. FormMap must be filled first, by ValidateVersion or
 * PopulateFormMap. Otherwise every name lookup falls back to the default 1004_05 name, or its UAD
 * variant. The two form-list properties fill themselves on first read from
 * GetFormsThatContainData. That method combines the primary form from GetRapidFileForm with every
 * FORM element, passing each through GetNORLETEC_FormName. All attribute lookups go through
 * GetXPathValue on the loaded document.
 */
using System;
using System.Collections.Generic;
using Xml = System.Xml.Linq;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;
using NORLETEC.MISMOTranslator.Components.Adaptors.Extensions;
using NORLETEC.MISMOTranslator.Components.Adaptors.Utilities;

namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    /// <summary>
    /// Wraps a loaded MISMO valuation XML and resolves which NORLETEC form names it contains, using
    /// the form map read from the XML map.
    /// </summary>
    public class MISMODocument : IXmlSourceDocument
    {
        private readonly Xml.XDocument _mismo;
        /// <summary>
        /// The two lists are filled together by one GetFormsThatContainData call. The primary form
        /// name is always added to both of them, even when it is empty, so after that call neither
        /// list is empty and the fill does not run again.
        /// </summary>
        private List<string> _listOfFormsThatContainData;
        private List<string> _listOfForms;
        public string MismoXmlFilePath { get; set; }

        /// <summary>
        /// Reading either this property or ListOfForms fills both lists, so FormMap must already be
        /// populated at that point. Otherwise the cached names come from the default fallback.
        /// </summary>
        public List<string> ListOfFormsThatContainData
        {
            get
            {
                if (_listOfFormsThatContainData == null || _listOfFormsThatContainData.Count == 0)
                {
                    GetFormsThatContainData();
                }
                return _listOfFormsThatContainData;
            }
        }

        public List<string> ListOfForms
        {
            get
            {
                if (_listOfForms == null || _listOfForms.Count == 0)
                {
                    GetFormsThatContainData();
                }
                return _listOfForms;
            }
        }
        /// <summary>
        /// The sanitized path is the one that is checked, stored and loaded. A missing file throws
        /// FileNotFoundException before any XML is read.
        /// </summary>
        public MISMODocument(string xmlFilePath)
        {
            string sanitized = VericodeRemediation.SanitizeFileOrDirectoryName(xmlFilePath);
            if (!File.Exists(sanitized))
            {
                throw new FileNotFoundException(String.Format("The file {0} does not exist.", sanitized), sanitized);
            }
            MismoXmlFilePath = sanitized;
            FormMap = new List<XmlToRapidFormMapping>();
            _listOfFormsThatContainData = new List<string>();
            _listOfForms = new List<string>();

            // Resolver set to null and DTDs prohibited to prevent external XML entity vulnerability.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.XmlResolver = null;
            settings.ProhibitDtd = true;
            
            // The reader is closed in the finally block even when the load throws. In that case
            // the constructor fails and no document is kept.
            XmlReader reader = XmlReader.Create(sanitized, settings);
            try
            {
                _mismo = Xml.XDocument.Load(reader, Xml.LoadOptions.None);
            }
            finally
            {
                reader.Close();
            }
        }
        public List<XmlToRapidFormMapping> FormMap { get; set; }
        public string GetRapidFileForm()
        {
            string formIdentifier = GetXPathValue("VALUATION_RESPONSE/REPORT/@AppraisalFormType");
            if (formIdentifier.ToUpper().Trim() == "OTHER")
            {
                formIdentifier = GetXPathValue("VALUATION_RESPONSE/REPORT/@AppraisalFormTypeOtherDescription");
            }
            if (String.IsNullOrEmpty(formIdentifier))
            {
                formIdentifier = GetXPathValue("VALUATION_RESPONSE/REPORT/FORM[@AppraisalReportContentIsPrimaryFormIndicator='Y']/@AppraisalReportContentName");
            }
            if (String.IsNullOrEmpty(formIdentifier))
            {
                Trace.WriteLine("Unable to determine form in MISMO xml document.");
                return String.Empty;
            }
            return GetNORLETEC_FormName(formIdentifier);
        }
        /// <summary>
        /// Calls the extension method and discards the out list of values, returning only its
        /// string result.
        /// </summary>
        public string GetXPathValue(string mismoXPath)
        {
            List<string> values = new List<string>();
            return _mismo.GetXPathValue(mismoXPath, out values);
        }
        public string GetXPathValue(string mismoXPath, out List<string> values)
        {
            return _mismo.GetXPathValue(mismoXPath, out values);
        }
        /// <summary>
        /// Determines if the version of the Mismo file is valid for the map file.
        /// </summary>
        /// <param name="mapDocument">Xml map being used.</param>
        /// <returns>True if valid. False otherwise.</returns>
        public bool ValidateVersion(Xml.XContainer mapDocument)
        {
            string mismoVersion = GetXPathValue("/VALUATION_RESPONSE/@MISMOVersionID");
            string mapMismoVersion = GetXmlMapMimsoVersionId(mapDocument).Trim();
            // The map may list several accepted versions separated by '|'. For example, a map
            // value of "2.6|2.6GSE" accepts a document version of either "2.6" or "2.6gse",
            // because the match ignores case.
            string[] versions = mapMismoVersion.Split('|');
            bool validVersion = false;
            // FormMap is populated as a side effect whether or not the version matches. Each call
            // appends mappings again, and the lookup stops at the first matching entry.
            PopulateFormMap(mapDocument);
            foreach (string version in versions)
            {
                if (mismoVersion.Equals(version, StringComparison.CurrentCultureIgnoreCase))
                {
                    validVersion = true;
                    break;
                }
            }
            if (!validVersion)
            {
                Trace.WriteLine("MISMO xml version does not match MISMO map version." +
                    "\r\nMISMO xml version: " + mismoVersion +
                    "\r\nMISMO map versions: " + mapMismoVersion);
            }
            return validVersion;
        }

        /// <summary>
        /// Takes the first element named "version" at any depth in the map. If there is none, it
        /// returns an empty string, which the split in ValidateVersion turns into one empty version
        /// entry.
        /// </summary>
        private static string GetXmlMapMimsoVersionId(Xml.XContainer mapDocument)
        {
            string mismoVersion = string.Empty;
            Xml.XElement element = mapDocument.Descendants()
                .FirstOrDefault(x => x.Name == "version");
            if (element != null)
            {
                mismoVersion = element.Value;
            }
            return mismoVersion;
        }

        /// <summary>
        /// Both queries test the same identifier attribute, one on the primary appraisal form and
        /// one on any appraisal form. A match in either query makes the result true.
        /// </summary>
        private bool IsUadForm()
        {
            bool uadForm = false;

            string adn = GetXPathValue("VALUATION_RESPONSE/REPORT/FORM[@AppraisalReportContentType='AppraisalForm'][@AppraisalReportContentIsPrimaryFormIndicator='Y']/@AppraisalReportContentIdentifier");
            if (!string.IsNullOrEmpty(adn) && adn.Equals("UAD Version 9/2011", StringComparison.CurrentCultureIgnoreCase))
                uadForm = true;

            adn = GetXPathValue("VALUATION_RESPONSE/REPORT/FORM[@AppraisalReportContentType='AppraisalForm']/@AppraisalReportContentIdentifier");
            if (!string.IsNullOrEmpty(adn) && adn.Equals("UAD Version 9/2011", StringComparison.CurrentCultureIgnoreCase))
                uadForm = true;

            return uadForm;
        }

        /// <summary>
        /// Each FORM element is mapped by its AppraisalReportContentName. A missing name maps
        /// through the default.
        /// </summary>
        private void GetFormsThatContainData()
        {
            string rapidFileForm = GetRapidFileForm();
            _listOfFormsThatContainData.Add(rapidFileForm);
            _listOfForms.Add(rapidFileForm);
            IEnumerable<Xml.XElement> forms = _mismo.Descendants("FORM");
            foreach (Xml.XElement form in forms)
            {
                Xml.XAttribute attribute = form.Attributes("AppraisalReportContentName").FirstOrDefault();
                string mismoFormName = attribute != null ? attribute.Value : string.Empty;
                bool defaulted = true;
                string norletecFormName = GetNORLETEC_FormName(mismoFormName, out defaulted);
                // Names that came from the default fallback are left out of ListOfForms. They are
                // not left out of ListOfFormsThatContainData, because that list only requires a
                // non-empty name and at least one child element in the FORM.
                if (!defaulted && !_listOfForms.Contains(norletecFormName))
                {
                    _listOfForms.Add(norletecFormName);
                }
                if (form.HasElements
                    && !string.IsNullOrEmpty(norletecFormName)
                    && !_listOfFormsThatContainData.Contains(norletecFormName))
                {
                    _listOfFormsThatContainData.Add(norletecFormName);
                }
            }
        }

        private string GetNORLETEC_FormName(string mismoFormName)
        {
            bool ignored;
            return GetNORLETEC_FormName(mismoFormName, out ignored);
        }
        /// <summary>
        /// Sets defaulted to true when the identifier is empty or matches no FormMap entry, and to
        /// false only when a mapping matched. Either way, the result can still gain the UAD suffix
        /// at the end.
        /// </summary>
        private string GetNORLETEC_FormName(string mismoFormName, out bool defaulted)
        {
            defaulted = false;
            string norletecFormName = string.Empty;
            if (string.IsNullOrEmpty(mismoFormName))
            {
                defaulted = true;
                norletecFormName = "1004_05";
            }
            else
            {
                // Uppercased before the lookup. List.Contains compares case-sensitively, so
                // Mismo_Id values in the map must be uppercase to match.
                norletecFormName = mismoFormName.ToUpper();
            }
            string formName = String.Empty;
            foreach (XmlToRapidFormMapping map in FormMap)
            {
                if (map.MismoFormIdentifiers.Contains(norletecFormName))
                {
                    formName = map.NorletecFormName;
                    // For these two identifiers, the REPORT AppraisalFormVersionIdentifier can
                    // replace the mapped name with a version-specific one. If the primary form
                    // name contains "HYBRID;" (any case), a different name is chosen within the
                    // same version. Any other version value keeps the name from the map.
                    if ("FNM1004" == norletecFormName)
                    {
                        string aftIdent = GetXPathValue("VALUATION_RESPONSE/REPORT/@AppraisalFormVersionIdentifier");
                        string formTypeOther = GetXPathValue("VALUATION_RESPONSE/REPORT/@AppraisalFormTypeOtherDescription");
                        string formName2 = GetXPathValue("VALUATION_RESPONSE/REPORT/FORM[@AppraisalReportContentIsPrimaryFormIndicator='Y']/@AppraisalReportContentName");
                        if ("2017" == aftIdent)
                        {
                            formName = "1004P";
                        }
                        else if ("2019" == aftIdent)
                        {
                            formName = "FRMAC70H_19UAD";
                        }
                        // UAD 3.5 (hybrid and non-hybrid)
                        if ("2020" == aftIdent)
                        {
                            formName = "1004_20UAD";
                            if (!string.IsNullOrEmpty(formName2) && formName2.ToUpper().Contains("HYBRID;"))
                            {
                                formName = "1004_20HUAD";
                            }
                        }
                    }
                    // FNM1073 logic for the 2022 hybrid and non-hybrid forms
                    else if ("FNM1073" == norletecFormName)
                    {
                        string aftIdent = GetXPathValue("VALUATION_RESPONSE/REPORT/@AppraisalFormVersionIdentifier");
                        string formTypeOther = GetXPathValue("VALUATION_RESPONSE/REPORT/@AppraisalFormTypeOtherDescription");
                        string formName2 = GetXPathValue("VALUATION_RESPONSE/REPORT/FORM[@AppraisalReportContentIsPrimaryFormIndicator='Y']/@AppraisalReportContentName");
                        if ("2022" == aftIdent)
                        {
                            formName = "1073_22DUAD";
                            if (!string.IsNullOrEmpty(formName2) && formName2.ToUpper().Contains("HYBRID;"))
                            {
                                formName = "1073_22HUAD";
                            }
                        }
                    }
                    defaulted = false;
                    break;
                }
            }
            // If no mapping matched, the result falls back to 1004_05, even for a non-empty
            // identifier. For example, "XYZ" with no map entry becomes 1004_05.
            if (string.IsNullOrEmpty(formName))
            {
                defaulted = true;
                norletecFormName = "1004_05";
            }
            else
            {
                norletecFormName = formName;
            }
            // Only these four base names get the UAD suffix, and only when IsUadForm is true. For
            // example, a defaulted 1004_05 in a UAD document becomes 1004_05UAD. Version-specific
            // names from the branches above are never suffixed.
            if (norletecFormName == "1004_05" ||
                norletecFormName == "1073_05A" ||
                norletecFormName == "1075_05A" ||
                norletecFormName == "2055_05")
            {
                if (IsUadForm())
                    norletecFormName = norletecFormName + "UAD";
            }
            return norletecFormName;
        }

        /// <summary>
        /// Appends to FormMap without clearing it; a Form element without NORLETEC_Id adds a mapping
        /// with a null name, which the lookup treats as no match.
        /// </summary>
        public void PopulateFormMap(Xml.XContainer mapDocument)
        {
            // A null map or a map with no "Forms" element leaves FormMap as it is. The first
            // "Forms" element at any depth is used.
            if (mapDocument != null)
            {
                Xml.XElement formsTag = mapDocument.Descendants().FirstOrDefault(x => x.Name == "Forms");
                if (formsTag != null)
                {
                    IEnumerable<Xml.XElement> forms = formsTag.Elements("Form");
                    foreach (Xml.XElement formElement in forms)
                    {
                        XmlToRapidFormMapping map = new XmlToRapidFormMapping();
                        Xml.XElement tag = formElement.Element("NORLETEC_Id");
                        if (tag != null)
                        {
                            map.NorletecFormName = tag.Value;
                        }
                        IEnumerable<Xml.XElement> mismoIds = formElement.Elements("Mismo_Id");
                        foreach (Xml.XElement elem in mismoIds)
                        {
                            map.MismoFormIdentifiers.Add(elem.Value);
                        }
                        FormMap.Add(map);
                    }
                }
            }
        }
    }

    /// <summary>
    /// One entry per map Form element. MismoFormIdentifiers starts as an empty list, so the lookup
    /// can call Contains without a null check, and a Form without Mismo_Id children never matches.
    /// </summary>
    public class XmlToRapidFormMapping
    {
        public XmlToRapidFormMapping()
        {
            MismoFormIdentifiers = new List<string>();
        }
        public string NorletecFormName { get; set; }
        public List<string> MismoFormIdentifiers { get; set; }
    }
}
