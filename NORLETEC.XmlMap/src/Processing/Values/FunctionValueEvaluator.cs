/*
 * Evaluates a function value element by reflection. The name attribute selects a public method of
 * UtilityFunctions, each Parameter child is matched to a method parameter by name, and the
 * method's string result becomes the value.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using NORLETEC.XmlMap.MapFunctions;

namespace NORLETEC.XmlMap.Processing.Values
{
    /// <summary>
    /// Calls the UtilityFunctions method named by the name attribute, passing each Parameter to
    /// the method parameter of the same name; a parameter the map leaves out is passed as null.
    /// </summary>
    internal class FunctionValueEvaluator : XmlMapValueEvaluator
    {
        private const String NameAttribute = "name";

        public FunctionValueEvaluator(XmlBaseNode mapNode, XElement element)
            : base(mapNode)
        {
            Element = element;
        }

        private XElement Element { get; set; }

        public override String Value
        {
            get
            {
                var functionName = AttributeValue(Element, NameAttribute);
                var method = typeof(UtilityFunctions).GetMethod(functionName);
                if (null == method)
                {
                    // An unknown name fails the whole evaluation instead of yielding an empty
                    // value.
                    throw new InvalidOperationException("Unknown map function encountered: " + functionName);
                }

                var parameters = Element.Elements(FunctionValueElement.ElementName)
                    .Select(p => new FunctionValueElement(p, MapNode)).ToList();
                // Arguments follow the method's own parameter order, not the map's: for F(a, b)
                // with Parameters b then a, the call is F(a, b). A Parameter matching no method
                // parameter is ignored.
                var arguments = method.GetParameters()
                    .Select(p => (Object)parameters.Where(v => v.ParameterName == p.Name).Select(v => v.ParameterValue).FirstOrDefault())
                    .ToArray();

                // A new UtilityFunctions instance is made per call, so no instance state carries
                // between calls.
                return (String)method.Invoke(new UtilityFunctions(), arguments);
            }
        }

        public override Boolean HasNonConstantData
        {
            // Only the Parameters decide this; the function itself never counts as non-constant.
            get { return Element.Elements(FunctionValueElement.ElementName).Any(p => new FunctionValueElement(p, MapNode).NodeHasNonConstantData); }
        }
    }
}
