namespace NORLETEC.UAD.Managers
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    using NORLETEC.UAD.API;
    using NORLETEC.UAD.DataModels;

    /// <summary>
    ///     A static class that builds the tag items of an FCTMap xml structure. A tag reads:
    ///     <code>
    ///     &lt;tag name="ADDRESS.1" group="Subject"&gt;
    ///       &lt;raw_path&gt;{ParentForm}\{UadPath}\{ParentGroup}\ADDRESS_RAW.1&lt;/raw_path&gt;
    ///       &lt;parse type="RegEx"&gt;                 (or extension, NotParsed, NotParsedButValid)
    ///         &lt;value&gt;pattern&lt;/value&gt;
    ///         &lt;replacable group="g" source_group="pathId" find="text" if_match="x" if_not_match="y"/&gt;
    ///       &lt;/parse&gt;
    ///       &lt;path id="street" picklist_name="" picklist_other_data_path="" required_for_valid_parse="true"
    ///             blank_can_be_valid="false" clear_uad_data_on_parse="true"&gt;tag path&lt;/path&gt;
    ///       &lt;pdf_view&gt;&lt;value&gt;{street}&lt;/value&gt; replacables as in parse &lt;/pdf_view&gt;
    ///       &lt;valid when="tag path" condition="NotBlank" pattern=""/&gt;
    ///     &lt;/tag&gt;
    ///     </code>
    ///     An extension parse names its add-on and method on the value element, which holds the
    ///     method's parameters and the capture groups taken from the object the method returns:
    ///     <code>
    ///     &lt;value interface="name in the add-on list" method="Method"&gt;
    ///       &lt;parameter name="p" path="tag path"/&gt;      (or a literal: &lt;parameter name="p"&gt;text&lt;/parameter&gt;)
    ///       &lt;capture group="pathId" property="PropertyOfTheResult"/&gt;
    ///     &lt;/value&gt;
    ///     </code>
    /// </summary>
    [ComVisible(false)]
    public static class TagItemManager
    {
        /// <summary>
        ///     The replicated-section indexes an extension parse can run for: -1 (not replicated),
        ///     0 and the comparables 1 to 99.
        /// </summary>
        private const int FirstSectionIndex = -1;
        private const int LastSectionIndex = 99;

        /// <summary>
        ///     Builds the tag item of a tag element of the given form page, bound to the data source.
        ///     The parameters of an extension parse that name a tag path are read from the data
        ///     source now, for every section index.
        /// </summary>
        public static TagItem GetTagItemFromXElement(string formName, int page, XElement tag, IReportDataSource dataSource)
        {
            Trace.ForTagItemManager("TagItemManager.GetTagItemFromXElement(\"{0}\", {1}, \"{2}\")", formName, page, (string)tag.Attribute("name"));
            FctMapValidator.ValidateTagElement(tag);

            var parseElement = tag.Element("parse");
            var valueElement = parseElement.Element("value");
            var parseValue = new ParseValueData(valueElement.Value, GetReplacables(parseElement), new ExtensionParametersCollection(),
                (string)parseElement.Attribute("type") ?? ParseValueData.TypeRegEx);

            var pdfViewElement = tag.Element("pdf_view");
            var pdfView = new PdfViewData((string)pdfViewElement.Element("value") ?? string.Empty, GetReplacables(pdfViewElement));

            var tagItem = new TagItem(formName, page, tag.Attribute("name").Value,
                (TagGroupType)Enum.Parse(typeof(TagGroupType), tag.Attribute("group").Value),
                GetValidProcesses(tag), pdfView, parseValue, GetParsePaths(tag), tag.Element("raw_path").Value);
            if (null != dataSource)
            {
                tagItem.DataSource = dataSource;
            }

            if (parseValue.Type.Equals("extension", StringComparison.OrdinalIgnoreCase))
            {
                AddExtensionParameters(tagItem, valueElement, dataSource);
            }

            return tagItem;
        }

        /// <summary>
        ///     The replacables of a parse or pdf_view element, keyed by group, then by source group.
        /// </summary>
        private static ReplacableDataCollection GetReplacables(XContainer parentElement)
        {
            var replacables = new ReplacableDataCollection();
            foreach (var replacableElement in parentElement.Elements("replacable"))
            {
                var group = replacableElement.Attribute("group").Value;
                var sourceGroup = replacableElement.Attribute("source_group").Value;
                if (!replacables.ContainsKey(group))
                {
                    replacables.Add(group, new Dictionary<string, IReplacableData>());
                }

                replacables[group][sourceGroup] = new ReplacableData((string)replacableElement.Attribute("find"),
                    (string)replacableElement.Attribute("if_match"), (string)replacableElement.Attribute("if_not_match"), sourceGroup);
            }

            return replacables;
        }

        /// <summary>
        ///     The path elements, keyed by id. Unset flags take ParsePathData's defaults.
        /// </summary>
        private static Dictionary<string, IParsePathData> GetParsePaths(XContainer tag)
        {
            var parsePaths = new Dictionary<string, IParsePathData>();
            foreach (var pathElement in tag.Elements("path"))
            {
                var parsePath = new ParsePathData(pathElement.Attribute("id").Value,
                    (string)pathElement.Attribute("picklist_name") ?? string.Empty, pathElement.Value,
                    (string)pathElement.Attribute("picklist_other_data_path") ?? string.Empty,
                    (bool?)pathElement.Attribute("required_for_valid_parse") ?? false,
                    (bool?)pathElement.Attribute("blank_can_be_valid") ?? false,
                    (bool?)pathElement.Attribute("clear_uad_data_on_parse") ?? true);
                parsePaths.Add(parsePath.Id, parsePath);
            }

            return parsePaths;
        }

        /// <summary>
        ///     The valid elements in document order; a missing condition is None.
        /// </summary>
        private static TagValidProcessCollection GetValidProcesses(XContainer tag)
        {
            var validProcesses = new TagValidProcessCollection();
            foreach (var validElement in tag.Elements("valid"))
            {
                var condition = null == validElement.Attribute("condition")
                    ? TagValidProcessCondition.None
                    : (TagValidProcessCondition)Enum.Parse(typeof(TagValidProcessCondition), validElement.Attribute("condition").Value);
                validProcesses.Add(new TagValidProcess((string)validElement.Attribute("when"), condition, (string)validElement.Attribute("pattern")));
            }

            return validProcesses;
        }

        /// <summary>
        ///     Resolves the add-on of an extension parse through the AddonManager and records its
        ///     method, the method's parameter values for each section index and the capture groups.
        /// </summary>
        private static void AddExtensionParameters(TagItem tagItem, XElement valueElement, IReportDataSource dataSource)
        {
            var interfaceName = valueElement.Attribute("interface").Value;
            var addon = AddonManager.GetAddonItem(interfaceName);

            // Paths that resolve alike for several sections are read once.
            var readData = new Dictionary<string, string>();
            var methodParameters = new Dictionary<int, Dictionary<string, string>>();
            for (var replicatedSectionIndex = FirstSectionIndex; replicatedSectionIndex <= LastSectionIndex; replicatedSectionIndex++)
            {
                methodParameters.Add(replicatedSectionIndex, new Dictionary<string, string>());
                foreach (var parameterElement in valueElement.Elements("parameter"))
                {
                    var parameterValue = parameterElement.Value;
                    if (null != parameterElement.Attribute("path"))
                    {
                        var path = tagItem.ProcessTagPathReplacables(parameterElement.Attribute("path").Value, replicatedSectionIndex);
                        if (!readData.ContainsKey(path))
                        {
                            readData.Add(path, dataSource.ReadTagData(path) ?? string.Empty);
                        }

                        parameterValue = readData[path];
                    }

                    methodParameters[replicatedSectionIndex][parameterElement.Attribute("name").Value] = parameterValue;
                }
            }

            tagItem.ParseValue.ExtensionParameters.AddMethod(interfaceName, addon.AssemblyMoniker, addon.ClassMoniker,
                valueElement.Attribute("method").Value, methodParameters);

            var captureGroups = new CaptureGroupCollection();
            foreach (var captureElement in valueElement.Elements("capture"))
            {
                captureGroups[captureElement.Attribute("group").Value] = captureElement.Attribute("property").Value;
            }

            tagItem.ParseValue.ExtensionParameters.AddCaptureGroups(captureGroups);
        }
    }
}
