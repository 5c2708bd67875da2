/*
 * Reads the structural parts of a tag item XML document: form elements under root/forms, their
 * page and tag children, and the name and id attributes that label them. Missing or malformed
 * labels throw InvalidOperationException carrying the element or the bad value. Missing containers
 * simply give empty lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace NORLETEC.UAD.Managers
{
    [ComVisible(false)]
    public static class TagItemListManager
    {
        /// <summary>
        /// The id attribute must parse as an integer; an absent or non-numeric id, such as abc,
        /// throws, and the message includes the element or the bad value.
        /// </summary>
        public static int GetPageNumberFromXElement(XElement currentPage)
        {
            if (null == currentPage.Attribute("id"))
                throw new InvalidOperationException(string.Format("<page> element does not contain id attribute!\r\n{0}", currentPage));

            var idValue = currentPage.Attribute("id").Value;

            int pageNumber;
            if (!int.TryParse(idValue, out pageNumber))
                throw new InvalidOperationException(string.Format("<page> element contains invalid id attribute!\r\n{0}", idValue));

            return pageNumber;
        }

        public static string GetFormNameFromXElement(XElement currentForm)
        {
            if (null == currentForm.Attribute("name"))
                throw new InvalidOperationException(string.Format("<form> element does not contain name attribute!\r\n{0}", currentForm));

            return currentForm.Attribute("name").Value;
        }

        /// <summary>
        /// Only form elements directly under a forms element directly under the root are found, and
        /// a null root gives an empty list.
        /// </summary>
        public static List<XElement> GetFormElementsFromXDocument(XDocument xmlDocument)
        {
            var formElements = new List<XElement>();
            if (xmlDocument.Root != null)
                formElements = xmlDocument.Root.Elements("forms").Elements("form").ToList();

            return formElements;
        }

        public static List<XElement> GetPageElementsFromXElement(XContainer currentForm)
        {
            return currentForm.Elements("page").ToList();
        }

        public static List<XElement> GetTagElementsFromXElement(XElement currentPage)
        {
            return currentPage.Elements("tag").ToList();
        }

        /// <summary>
        /// Names come back in document order, and a single form without a name attribute makes the
        /// whole call throw.
        /// </summary>
        public static List<string> GetFormNamesFromXDocument(XDocument document)
        {
            var results          = new List<string>();
            var formElementsList = TagItemListManager.GetFormElementsFromXDocument(document);

            foreach (var formElement in formElementsList)
            {
                results.Add(TagItemListManager.GetFormNameFromXElement(formElement));
            }

            return results;
        }
    }
}
