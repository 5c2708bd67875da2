/*
 * Indexes tag items parsed from an XML document by tag name, so every item sharing a name, across
 * all forms and pages, lands in one list. LoadFromXml walks forms, then their pages, then their
 * tags. It uses TagItemListManager to read names, page ids and child elements, and TagItemManager
 * to build each item from its tag element. GetFilteredList then narrows one tag name's list to a
 * single form, page and group.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using NORLETEC.Framework;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Managers;

namespace NORLETEC.UAD.DataModels
{
    [ComVisible(false)]
    public class TagItemList : Dictionary<string, IList<ITagDataModel>>, ITagItemList
    {
        public void LoadFromXmlFile(string filePath, IReportDataSource dataSource)
        {
            LoadFromXml(XDocument.Load(filePath), dataSource);
        }

        /// <summary>
        /// Clears first, so a reload replaces the contents rather than merging with them, and a
        /// document with no root leaves the list empty. A missing name or page id attribute makes
        /// the manager methods throw partway through, and the items added before that point stay in
        /// the list.
        /// </summary>
        public void LoadFromXml(XDocument xmlDocument, IReportDataSource dataSource)
        {
            Clear();

            if (xmlDocument.Root == null)
                return;

            // Walk xml file looking for repeating nodes.
            var formElements = TagItemListManager.GetFormElementsFromXDocument(xmlDocument);
            foreach (var currentForm in formElements)
            {
                var currentFormName = TagItemListManager.GetFormNameFromXElement(currentForm);
                var pageElements = TagItemListManager.GetPageElementsFromXElement(currentForm);

                WalkPageNodes(currentFormName, pageElements, dataSource);
            }
        }

        /// <summary>
        /// Returns a new list holding at most the one key tagName. It holds no keys when the name
        /// is unknown or when no item matches all three filters, so callers test for emptiness
        /// rather than null.
        /// </summary>
        public ITagItemList GetFilteredList(string formName, int pageNumber, TagGroupType formGroup, string tagName)
        {
            var filteredTagItemList = new TagItemList();

            if (!ContainsKey(tagName))
                return filteredTagItemList;

            var filteredTagList = from currentTagItem in this[tagName]
                                  where
                                      currentTagItem.PageNumber == pageNumber
                                      && currentTagItem.FormName == formName
                                      && currentTagItem.Group == formGroup
                                  select currentTagItem;

            // Add the list if it has any items.
            if (filteredTagList.Count() > 0)
                filteredTagItemList.Add(tagName, filteredTagList.ToList());

            return filteredTagItemList;
        }

        private void WalkPageNodes(string formName, IEnumerable<XElement> pageElements, IReportDataSource dataSource)
        {
            foreach (var currentPage in pageElements)
            {
                var pageNumber = TagItemListManager.GetPageNumberFromXElement(currentPage);
                var tagElements = TagItemListManager.GetTagElementsFromXElement(currentPage);

                WalkTagNodes(formName, pageNumber, tagElements, dataSource);
            }
        }

        private void WalkTagNodes(string formName, int pageNumber, IEnumerable<XElement> tagElements, IReportDataSource dataSource)
        {
            foreach (var currentTagItem in tagElements)
            {
                // Items keep document order within each tag-name list because forms, pages and
                // tags are visited in that order.
                var tagItem = TagItemManager.GetTagItemFromXElement(formName, pageNumber, currentTagItem, dataSource);

                // If tag is not in dictionary, create new list for tag name.
                if ( ! ContainsKey(tagItem.TagName))
                    Add(tagItem.TagName, new List<ITagDataModel>());

                // Add tag item to list associated to tag name.
                this[tagItem.TagName].Add(tagItem);
            }
        }
    }
}
