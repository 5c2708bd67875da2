using System;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Diagnostics;
using System.Collections.Generic;
namespace NORLETEC.MISMOTranslator.Components.Adaptors.Extensions
{
    public static class XDocumentExtensions
    {   
        /// <summary>
        /// Gets the first value of an xpath expression, if more then one exists then the first instance is returned.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="mismoXPath"></param>
        /// <returns></returns>
        public static string GetXPathValue(this XDocument doc, string mismoXPath)
        {
            List<string> values;
            return doc.GetXPathValue(mismoXPath, out values);
        }

        /// <summary>
        /// Gets the first xpath value and returns a collection of all of the matching values.
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="mismoXPath"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public static string GetXPathValue(this XDocument doc, string mismoXPath, out List<string> values)
        {
            // values is always a new list, even when the expression is empty or fails.
            values = new List<string>();

            if (string.IsNullOrEmpty(mismoXPath))
            {
                return string.Empty;
            }
            string primaryValue = null;

            try
            {
                var navigator = doc.CreateNavigator();
                var expression = navigator.Compile(mismoXPath);

                // Boolean XPath expressions return "True" or "False" rather than node values.
                if (XPathResultType.Boolean == expression.ReturnType)
                {
                    bool isBool = (bool)navigator.Evaluate(mismoXPath);
                    return isBool ? Boolean.TrueString : Boolean.FalseString;
                }
                var iterator = navigator.Select(expression);
                foreach (XPathNavigator iter in iterator)
                {
                    if (iter.Value != null)
                    {
                        values.Add(iter.Value);
                        if (primaryValue == null)
                        {// defaults to the the first navagation to be found
                            primaryValue = iter.Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Compile or evaluation errors are only traced; the caller gets an empty string or
                // the values gathered before the failure, never an exception.
                Trace.WriteLine(ex);
            }
            // No match yields an empty string, so callers cannot tell a missing node from an empty
            // value.
            if (primaryValue == null)
            {
                return string.Empty;
            }
            return primaryValue;
        }
    }

}
