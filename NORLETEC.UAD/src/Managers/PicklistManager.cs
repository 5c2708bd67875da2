/*
 * Turns the picklists of an FCTMap XML document into a dictionary of picklist data models keyed by
 * picklist name. GetPicklistsFromXDocument first passes the whole document to
 * FctMapValidator.Validate, which throws InvalidOperationException on a structural error. It then
 * walks each <list> under <picklists> and hands every list that has both name and lookup
 * attributes to GetPicklistFromXElement.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Managers
{
    /// <summary>
    ///     A class for manipulating any picklists that are stored in an FCTMap xml structure.
    /// </summary>
    [ComVisible(false)]
    public static class PicklistManager
    {
        /// <summary>
        ///     Gets the picklists from X document.
        /// </summary>
        /// <param name="xmlDocument">The XML document.</param>
        /// <returns></returns>
        public static Dictionary<string, IPicklistDataModel> GetPicklistsFromXDocument(XDocument xmlDocument)
        {
            var picklistList = new Dictionary<string, IPicklistDataModel>();

            // validate the FctMap
            FctMapValidator.Validate(xmlDocument);

            // Validate has already thrown if FCTMap or picklists were missing, so these lookups
            // need no null checks.
            var mapElement = xmlDocument.Element("FCTMap");
            var picklistsElement = mapElement.Element("picklists");
            var picklistCollection = picklistsElement.Elements("list");
            foreach (var currentPicklistElement in picklistCollection)
            {
                // Skip picklists without a name or lookup
                if (currentPicklistElement.Attribute("name") == null ||
                    currentPicklistElement.Attribute("lookup") == null)
                {
                    continue;
                }

                var generatedPicklist = GetPicklistFromXElement(currentPicklistElement);
                // Dictionary.Add throws ArgumentException when two lists share a name.
                picklistList.Add(generatedPicklist.Name, generatedPicklist);
            }

            return picklistList;
        }

        /// <summary>
        ///     Gets the picklist from an element.
        /// </summary>
        /// <param name="currentPicklistElement">The current picklist element.</param>
        /// <returns></returns>
        private static PicklistItem GetPicklistFromXElement(XElement currentPicklistElement)
        {
            var picklistName = currentPicklistElement.Attribute("name").Value;
            var picklistLookUp = currentPicklistElement.Attribute("lookup").Value;
            string picklistNotFound = null;
            // notFoundResult is optional; when it is absent the picklist is built with null.
            if (currentPicklistElement.Attribute("notFoundResult") != null)
            {
                picklistNotFound = currentPicklistElement.Attribute("notFoundResult").Value;
            }

            // Enum.Parse is case-sensitive and throws ArgumentException when the lookup text names
            // no PicklistLookupContent member.
            var pd = new PicklistItem(
                picklistName, (PicklistLookupContent)System.Enum.Parse(typeof(PicklistLookupContent), picklistLookUp),
                picklistNotFound);
            var valueCollection = currentPicklistElement.Elements("value");
            foreach (var currentValueElement in valueCollection)
            {
                FctMapValidator.ValidatePicklistsListValueElement(currentValueElement);
                // Each entry maps the key attribute to a pair of the value attribute and the
                // element text, so <value key="a" value="b">c</value> stores "a" -> ("b", "c").
                pd.Items.Add(
                    currentValueElement.Attribute("key").Value,
                    new KeyValuePair<string, string>(
                        currentValueElement.Attribute("value").Value, currentValueElement.Value));
            }

            return pd;
        }
    }
}
