namespace NORLETEC.UAD.DataModels
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    using NORLETEC.UAD.API;

    /// <summary>
    /// Contains the Forms and their associated Page/Tag Data as it is defined in the FCTMap.xml File
    /// </summary>
    [ComVisible(false)]
    public class FctMap
    {
        /// <summary>
        /// Contains the Picklists that are defined within the Fct Map XML File
        /// </summary>
        public Dictionary<string, IPicklistDataModel> Picklists { get; private set; }

        /// <summary>
        /// Contains the Form and Tag Elements that are defined within the Fct Map XML File
        /// </summary>
        public Dictionary<string, Dictionary<int, TagItemList>> Forms { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FctMap"/> class.
        /// </summary>
        /// <param name="filePath">The file path to the xml file.</param>
        /// <param name="dataSource">The referenced data source to grab data from.</param>
        public FctMap(string filePath, IReportDataSource dataSource)
        {
            // Both collections must exist before loading, because Load clears them first and would
            // throw on null.
            this.Initialize();
            this.Load(filePath, dataSource);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FctMap"/> class.
        /// </summary>
        /// <param name="fctMapXml">The XML document.</param>
        /// <param name="dataSource">The referenced data source to grab data from.</param>
        public FctMap(XDocument fctMapXml, IReportDataSource dataSource)
        {
            // Same order as the path constructor: collections are created before Load clears them.
            this.Initialize();
            this.Load(fctMapXml, dataSource);
        }

        /// <summary>
        /// Loads the FCT Map data at the specified path
        /// </summary>
        /// <param name="filePath">The file path to the xml file</param>
        /// <param name="dataSource">The referenced data source to grab data from.</param>
        public void Load(string filePath, IReportDataSource dataSource)
        {
            // XDocument.Load throws on a missing or malformed file, so nothing is cleared in that
            // case.
            this.Load(XDocument.Load(filePath), dataSource);
        }

        /// <summary>
        /// Loads the FCT Map data from the specified XML document
        /// </summary>
        /// <param name="fctMapXml">An XML Document containing FCT Map Data</param>
        /// <param name="dataSource">The referenced data source to grab data from.</param>
        public void Load(XDocument fctMapXml, IReportDataSource dataSource)
        {
            // Validation runs before anything is cleared, so a map that fails validation leaves
            // the previous Picklists and Forms in place, as long as the validator throws.
            Managers.FctMapValidator.Validate(fctMapXml);

            // The old dictionaries are emptied and then replaced by new instances, so a caller
            // holding a reference to the old dictionary sees it empty rather than refreshed.
            this.Picklists.Clear();
            this.Forms.Clear();

            // If either builder throws after the clear, the instance is left with empty or partial
            // data.
            this.Picklists = Managers.PicklistManager.GetPicklistsFromXDocument(fctMapXml);
            this.Forms = FctMap.GetFormDataFromXDocument(fctMapXml, dataSource);
        }

        /// <summary>
        /// Initialize all members of this class.
        /// </summary>
        private void Initialize()
        {
            // Gives both properties non-null empty dictionaries so Load and the Has methods work
            // before any data arrives.
            this.Picklists = new Dictionary<string, IPicklistDataModel>();
            this.Forms = new Dictionary<string, Dictionary<int, TagItemList>>();
        }

        #region Internal Methods

        /// <summary>
        /// Gets the form data from a given XDocument containing FCT Map Data
        /// </summary>
        /// <param name="document">The XML Document containing FCT Map Data</param>
        /// <param name="dataSource">The referenced data source to grab data from.</param>
        /// <returns>A dictionary containing the data in the XML Document</returns>
        private static Dictionary<string, Dictionary<int, TagItemList>> GetFormDataFromXDocument(XContainer document, IReportDataSource dataSource)
        {
            // Only forms that the data source reports as present in the pak get an entry, so
            // HasForm is false for mapped forms the report lacks.
            var formDataDictionary = new Dictionary<string, Dictionary<int, TagItemList>>();

            // Throws NullReferenceException if the root is not FCTMap or has no forms element; an
            // empty forms element yields an empty result.
            var allFormElements = document.Element("FCTMap").Element("forms").Elements("form");
            foreach (var currentFormElement in allFormElements)
            {
                // A form element without a name attribute throws here.
                string currentFormName = currentFormElement.Attribute("name").Value;

                bool formExistInPak = dataSource.HasFormInPak(currentFormName);

                if (!formExistInPak)
                {
                    Trace.ForFctMap("Not adding tag elements for '{0}'.", currentFormName);
                    continue;
                }

                Trace.ForFctMap("Adding tag elements for '{0}'.", currentFormName);

                // Two form elements with the same name merge into one entry, because
                // ProcessFormItems reuses an existing form key.
                FctMap.ProcessFormItems(currentFormName, currentFormElement, formDataDictionary, dataSource);
            }

            return formDataDictionary;
        }

        /// <summary>
        /// Processes an XML Element containing form page data and stores it relative to TagNames into the appropriate formDataDictionary
        /// </summary>
        /// <param name="formName">Name of the current form.</param>
        /// <param name="currentFormElement">The XML element containing form page data</param>
        /// <param name="formDataDictionary">The dictionary that the processed information will be entered into</param>
        /// <param name="dataSource">The referenced data source to grab data from.</param>
        private static void ProcessFormItems(string formName, XContainer currentFormElement, IDictionary<string, Dictionary<int, TagItemList>> formDataDictionary, IReportDataSource dataSource)
        {
            // Reuses an existing entry so repeated form elements add to it rather than throwing on
            // a duplicate key.
            if (!formDataDictionary.ContainsKey(formName))
            {
                formDataDictionary.Add(formName, new Dictionary<int, TagItemList>());
            }

            int currentPage;

            foreach (var currentPageElement in currentFormElement.Elements("page"))
            {
                // The page id must be an integer; a missing or non-numeric id throws and stops the
                // whole load. Repeated ids for one form share one TagItemList.
                currentPage = int.Parse(currentPageElement.Attribute("id").Value);
                if (!formDataDictionary[formName].ContainsKey(currentPage))
                {
                    formDataDictionary[formName].Add(currentPage, new TagItemList());
                }

                // Pages with no tag elements still get an empty list, so HasFormPage is true for
                // them.
                FctMap.ProcessTagElements(formName, currentPage, currentPageElement, formDataDictionary, dataSource);
            }
        }

        /// <summary>
        /// Processes an XML Element containing form page, tag data and stores it relative to TagNames into the appropriate formDataDictionary
        /// </summary>
        /// <param name="formName">Name of the current form.</param>
        /// <param name="currentPage">The current page in context.</param>
        /// <param name="currentPageElement">The XML element containing form page data</param>
        /// <param name="formDataDictionary">The dictionary that the processed information will be entered into</param>
        /// <param name="dataSource">The referenced data source to grab data from.</param>
        private static void ProcessTagElements(string formName, int currentPage, XContainer currentPageElement, IDictionary<string, Dictionary<int, TagItemList>> formDataDictionary, IReportDataSource dataSource)
        {
            TagItem tagItem;
            foreach (var tagElement in currentPageElement.Elements("tag"))
            {
                // Every tag is added, even one whose name repeats on the same page. Repeats
                // collect in a list under one key, in document order.
                tagItem = Managers.TagItemManager.GetTagItemFromXElement(formName, currentPage, tagElement, dataSource);

                if (!formDataDictionary[formName][currentPage].ContainsKey(tagItem.TagName))
                {
                    formDataDictionary[formName][currentPage].Add(tagItem.TagName, new List<ITagDataModel>());
                }

                formDataDictionary[formName][currentPage][tagItem.TagName].Add(tagItem);
            }
        }

        /// <summary>
        /// Find out if this FCTMap contains a Form w/ a page and a tagName
        /// </summary>
        /// <param name="formName">Name of the form.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="tagName">The tag we're looking for.</param>
        /// <returns><c>true</c> if the form, page and tag exist; otherwise, <c>false</c>.</returns>
        public bool HasFormPageField(string formName, int pageNumber, string tagName)
        {
            // Each check guards the indexer below it, because indexing a missing key would throw
            // KeyNotFoundException.
            if (!this.HasForm(formName)) { return false; }
            if (!this.HasFormPage(formName, pageNumber)) { return false; }

            // Matching follows TagItemList's key comparer, which is not shown here.
            return this.Forms[formName][pageNumber].ContainsKey(tagName);
        }

        /// <summary>
        /// Find out if this FCTMap contains a Form w/ a matching page. (no tags involved in search)
        /// </summary>
        /// <param name="formName">Name of the form.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <returns><c>true</c> if the form and page exist; otherwise, <c>false</c>.</returns>
        public bool HasFormPage(string formName, int pageNumber)
        {
            if (!this.HasForm(formName)) { return false; }

            return this.Forms[formName].ContainsKey(pageNumber);
        }

        /// <summary>
        /// Find out if this FCTMap contains a Form with the given name.
        /// </summary>
        /// <param name="formName">Name of the form.</param>
        /// <returns><c>true</c> if the form exists; otherwise, <c>false</c>.</returns>
        public bool HasForm(string formName)
        {
            // Keys use the default comparer, so form names match case-sensitively.
            return this.Forms.ContainsKey(formName);
        }

        #endregion
    }
}
