using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace NORLETEC.UAD.Managers
{
    /// <summary>
    ///     A static class for validating XML-based FCTMaps.
    /// </summary>
    [ComVisible(false)]
    public static class FctMapValidator
    {
        /// <summary>
        ///     Validates the specified XML document.
        /// </summary>
        /// <param name="xmlDocument">The XML document.</param>
        public static void Validate(XContainer xmlDocument)
        {
            // Validation is fail-fast: the first missing piece throws, and nothing later in the
            // document is checked.
            if (xmlDocument == null)
            {
                throw new System.ArgumentNullException("xmlDocument");
            }

            // Only a direct child named FCTMap is looked at. Given an XDocument that is the root
            // element; given an XElement it must be a child of that element.
            var mapElement = xmlDocument.Element("FCTMap");
            if (mapElement == null)
            {
                throw new System.InvalidOperationException("Missing <FCTMap>.");
            }

            // Forms are checked before picklists, so a document missing both reports the forms
            // error.
            ValidateForms(mapElement);

            ValidatePicklists(mapElement);
        }

        /// <summary>
        ///     Validates a single form element node.
        /// </summary>
        /// <param name="formElement">The form element.</param>
        public static void ValidateSingleFormElement(XElement formElement)
        {
            // Elements returns a lazy query, so Count and the loop below each walk the children
            // again.
            var formPageCollection = formElement.Elements("page");
            // A form with no pages is an error, while a form with any number of pages is checked
            // page by page.
            if (0 == formPageCollection.Count())
            {
                throw new System.InvalidOperationException("<forms> missing <page>.");
            }

            foreach (var currentPageElement in formPageCollection)
            {
                ValidatePageElement(currentPageElement);
            }
        }

        /// <summary>
        ///     Validates the page element.
        /// </summary>
        /// <param name="pageElement">The page element.</param>
        public static void ValidatePageElement(XElement pageElement)
        {
            // Only the presence of id is required; an empty id passes.
            if (null == pageElement.Attribute("id"))
            {
                throw new System.InvalidOperationException("<page> missing id attribute.");
            }

            var pageTagsCollection = pageElement.Elements("tag");
            if (0 == pageTagsCollection.Count())
            {
                throw new System.InvalidOperationException("<page> missing <tag>.");
            }

            foreach (var currentPageTagElement in pageTagsCollection)
            {
                ValidateTagElement(currentPageTagElement);
            }
        }

        /// <summary>
        ///     Validates the picklists list value element.
        /// </summary>
        /// <param name="currentValueElement">The current value element.</param>
        public static void ValidatePicklistsListValueElement(XElement currentValueElement)
        {
            // Only key is required here. The value attribute that picklist loading reads is not
            // checked.
            if (currentValueElement.Attribute("key") == null)
            {
                throw new System.InvalidOperationException(
                    string.Format("<value> element missing key attribute.\r\n{0}", currentValueElement));
            }
        }

        /// <summary>
        ///     Validates the tag element.
        /// </summary>
        /// <param name="tagElement">The tag element.</param>
        public static void ValidateTagElement(XElement tagElement)
        {
            // All tags must have a raw path element
            ValidateTagElementContainsRawPath(tagElement);

            // All tags should have a parse element
            ValidateTagElementParseElement(tagElement);

            // All tags should have a pdf view element
            ValidateTagElementContainsPdfViewElement(tagElement);

            // Validate all of the replacables in the pdf view and make sure we find no duplicate group attributes in the parse element
            ValidateTagElementReplacables(tagElement);

            // All elements must have a group attribute
            ValidateTagElementContainsGroupAttribute(tagElement);

            // All elements must have a name attribute
            ValidateTagElementContainsNameAttribute(tagElement);

            // Validate all of the tag's paths
            ValidateTagElementPathElements(tagElement);

            // Validate all of the tag's valid element if it has one
            ValidateTagElementValidElement(tagElement);
        }

        private static void ValidateTagElementReplacables(XContainer tagElement)
        {
            // A tag without <pdf_view> or <parse> throws NullReferenceException here rather than
            // the InvalidOperationException the other checks raise, so this check must run after
            // both of those.
            var pdfViewReplacables = tagElement.Element("pdf_view").Elements("replacable");
            foreach (var currentReplacableElement in pdfViewReplacables)
            {
                // A parse replacable that shares a group with any pdf_view replacable rejects the
                // tag. A replacable with no group attribute fails here with NullReferenceException
                // before the per-replacable group check can report it.
                var parseReplacables = tagElement.Element("parse").Elements("replacable").Where(
                    x => x.Attribute("group").Value == currentReplacableElement.Attribute("group").Value);
                if (parseReplacables.Count() > 0)
                {
                    throw new System.InvalidOperationException(
                        string.Format(
                            "<replacable> element has duplicate group attribute!\r\n{0}",
                            currentReplacableElement));
                }
            }
        }


        /// <summary>
        ///     Validates the tag path element.
        /// </summary>
        /// <param name="currentPathElement">The current path element.</param>
        public static void ValidateTagPathElement(XElement currentPathElement)
        {
            // Must have an id
            if (currentPathElement.Attribute("id") == null)
            {
                throw new System.InvalidOperationException(
                    string.Format("<path> element is missing id attribute!\r\n{0}", currentPathElement));
            }
        }

        /// <summary>
        ///     Validates the tag valid process element.
        /// </summary>
        /// <param name="tagValidProcessElement">The tag valid process element.</param>
        public static void ValidateTagValidProcessElement(XElement tagValidProcessElement)
        {
            // Must always have a when attribute
            if (null == tagValidProcessElement.Attribute("when"))
            {
                throw new System.InvalidOperationException("<valid> element missing when attribute");
            }
        }

        /// <summary>
        ///     Validates the picklists.
        /// </summary>
        /// <param name="mapElement">The map element.</param>
        private static void ValidatePicklists(XContainer mapElement)
        {
            // Must always have picklists
            var picklistsElement = mapElement.Element("picklists");
            // A picklists element is required even when the caller only wants forms validated.
            if (picklistsElement == null)
            {
                throw new System.InvalidOperationException("<FCTMap> missing <picklists>.");
            }

            var picklistsCollection = picklistsElement.Elements("list");
            if (0 == picklistsCollection.Count())
            {
                throw new System.InvalidOperationException("<picklists> missing <list>.");
            }

            foreach (var currentListElement in picklistsCollection)
            {
                ValidatePicklistsListElement(currentListElement);
            }
        }

        /// <summary>
        ///     Validates the picklists list element.
        /// </summary>
        /// <param name="currentListElement">The current list element.</param>
        private static void ValidatePicklistsListElement(XContainer currentListElement)
        {
            // Must always contain list values
            var listValueCollection = currentListElement.Elements("value");
            // An empty list is rejected even if it lacks the name or lookup that loading needs, so
            // such lists still must hold values.
            if (0 == listValueCollection.Count())
            {
                throw new System.InvalidOperationException("<list> missing <value>.");
            }

            // Validate all of the list's values
            foreach (var currentValueElement in listValueCollection)
            {
                ValidatePicklistsListValueElement(currentValueElement);
            }
        }

        /// <summary>
        ///     Validates the forms.
        /// </summary>
        /// <param name="mapElement">The map element.</param>
        private static void ValidateForms(XContainer mapElement)
        {
            // Get the forms node in the xml
            var formsElement = mapElement.Element("forms");
            if (formsElement == null)
            {
                throw new System.InvalidOperationException("<FCTMap> missing <forms>.");
            }

            // Get all children form elements in the forms node
            var formCollection = formsElement.Elements("form");
            if (0 == formCollection.Count())
            {
                throw new System.InvalidOperationException("<forms> missing <form>.");
            }

            // Iterate the forms
            foreach (var currentFormElement in formCollection)
            {
                ValidateSingleFormElement(currentFormElement);
            }
        }

        /// <summary>
        ///     Validates the tag element valid element.
        /// </summary>
        /// <param name="tagElement">The tag element.</param>
        private static void ValidateTagElementValidElement(XContainer tagElement)
        {
            // The valid element is optional, and only the first one is checked when several are
            // present.
            var tagValidElement = tagElement.Element("valid");
            if (null == tagValidElement)
            {
            }
            else
            {
                ValidateTagValidProcessElement(tagValidElement);
            }
        }

        /// <summary>
        ///     Validates the tag element path elements.
        /// </summary>
        /// <param name="tagElement">The tag element.</param>
        private static void ValidateTagElementPathElements(XContainer tagElement)
        {
            // A tag may have no path elements at all; each one present must carry an id.
            var tagPathCollection = tagElement.Elements("path");
            foreach (var currentPathElement in tagPathCollection)
            {
                // Can have 0
                ValidateTagPathElement(currentPathElement);
            }
        }

        /// <summary>
        ///     Validates the tag element contains name attribute.
        /// </summary>
        /// <param name="tagElement">The tag element.</param>
        private static void ValidateTagElementContainsNameAttribute(XElement tagElement)
        {
            // All tags must have a name attribute
            if (tagElement.Attribute("name") == null)
            {
                throw new System.InvalidOperationException(
                    string.Format("<tag> element does not contain name attribute!\r\n{0}", tagElement));
            }
        }

        /// <summary>
        ///     Validates the tag element contains group attribute.
        /// </summary>
        /// <param name="tagElement">The tag element.</param>
        private static void ValidateTagElementContainsGroupAttribute(XElement tagElement)
        {
            // All tags must have a group attribute
            if (tagElement.Attribute("group") == null)
            {
                throw new System.InvalidOperationException(
                    string.Format("<tag> element does not contain group attribute!\r\n{0}", tagElement));
            }
        }

        /// <summary>
        ///     Validates the tag element contains PDF view element.
        /// </summary>
        /// <param name="tagElement">The tag element.</param>
        private static void ValidateTagElementContainsPdfViewElement(XContainer tagElement)
        {
            // Must stay ahead of the replacable check, which dereferences pdf_view without a null
            // check.
            if (tagElement.Element("pdf_view") == null)
            {
                throw new System.InvalidOperationException(
                    string.Format("<tag> element does not contain <pdf_view>!\r\n{0}", tagElement));
            }
        }

        /// <summary>
        ///     Validates the tag element parse element.
        /// </summary>
        /// <param name="tagElement">The tag element.</param>
        private static void ValidateTagElementParseElement(XContainer tagElement)
        {
            // All tags should have a parse element
            if (tagElement.Element("parse") == null)
            {
                // Must stay ahead of the replacable check, which dereferences parse without a null
                // check.
                throw new System.InvalidOperationException(
                    string.Format("<tag> element does not contain <parse>!\r\n{0}", tagElement));
            }

            // All parse elements should have a value
            if (tagElement.Element("parse").Element("value") == null)
            {
                throw new System.InvalidOperationException(
                    string.Format("<parse> element does not contain <value>!\r\n{0}", tagElement));
            }

            // If an extension is specified, we need to make sure the interface and method attributes exist from the value element
            if (tagElement.Element("parse").Attribute("type") != null &&
                tagElement.Element("parse").Attribute("type").Value.Equals("extension"))
            {
                ValidateParseElementExtensionData(tagElement.Element("parse"));
            }

            // Validate any tag parse replacables
            ValidateParseElementReplacables(tagElement);
        }

        /// <summary>
        ///     Validates the parse element extension data.
        /// </summary>
        /// <param name="parseElement">The parse element.</param>
        private static void ValidateParseElementExtensionData(XContainer parseElement)
        {
            // Unlike the other attribute checks, an empty interface or method value fails here as
            // well as a missing one.
            if (string.IsNullOrEmpty((string)parseElement.Element("value").Attribute("interface")))
            {
                throw new System.InvalidOperationException(
                    string.Format(
                        "<parse><value/></parse> element does not contain interface attribute!\r\n{0}",
                        parseElement));
            }

            if (string.IsNullOrEmpty((string)parseElement.Element("value").Attribute("method")))
            {
                throw new System.InvalidOperationException(
                    string.Format(
                        "<parse><value/></parse> element does not contain method attribute!\r\n{0}", parseElement));
            }
        }

        /// <summary>
        ///     Validates the parse element replacables.
        /// </summary>
        /// <param name="tagElement">The tag element.</param>
        private static void ValidateParseElementReplacables(XContainer tagElement)
        {
            // Parse element replacables are optional
            if (null == tagElement.Element("parse").Element("replacable"))
            {
            }
            else
            {
                // Reached only when at least one replacable exists; every one is then checked for
                // group, source_group and find.
                var parseReplacableCollection = tagElement.Element("parse").Elements("replacable");
                foreach (var currentReplacableElement in parseReplacableCollection)
                {
                    ValidateParseElementReplacableElement(currentReplacableElement);
                }
            }
        }

        /// <summary>
        ///     Validates the parse replacable element.
        /// </summary>
        /// <param name="currentReplacableElement">The current replacable element.</param>
        private static void ValidateParseElementReplacableElement(XElement currentReplacableElement)
        {
            // Make sure the replacable has a group
            if (null == currentReplacableElement.Attribute("group"))
            {
                throw new System.InvalidOperationException(
                    string.Format("<replacable> element missing group attribute!\r\n{0}", currentReplacableElement));
            }

            // Make sure the replacable has a source_group
            if (null == currentReplacableElement.Attribute("source_group"))
            {
                throw new System.InvalidOperationException(
                    string.Format(
                        "<replacable> element missing source_group attribute!\r\n{0}", currentReplacableElement));
            }

            // Make sure the replacable has a find
            if (null == currentReplacableElement.Attribute("find"))
            {
                throw new System.InvalidOperationException(
                    string.Format("<replacable> element missing find attribute!\r\n{0}", currentReplacableElement));
            }
        }

        /// <summary>
        ///     Validates the tag element contains raw path.
        /// </summary>
        /// <param name="tagElement">The tag element.</param>
        private static void ValidateTagElementContainsRawPath(XContainer tagElement)
        {
            // All tags must have a raw path
            if (tagElement.Element("raw_path") == null)
            {
                throw new System.InvalidOperationException(
                    string.Format("<tag> element does not contain <raw_path>!\r\n{0}", tagElement));
            }
        }
    }
}
