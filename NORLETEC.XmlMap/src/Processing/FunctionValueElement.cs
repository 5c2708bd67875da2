/*
 * A named parameter of a function value in the map. It reads the name attribute and evaluates the
 * first child element through XmlMapNodeValue into ParameterValue. HasData always reports true,
 * and ElementName exposes the Parameter element name.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using NORLETEC.XmlMap.Processing.Values;

namespace NORLETEC.XmlMap.Processing
{
    class FunctionValueElement : XmlBaseNode
    {
        private const String ParameterNodeName = "Parameter";

        public FunctionValueElement(XElement element, XmlBaseNode parentInstruction)
            : base(element, parentInstruction.DataSource, parentInstruction.Session)
        {
            ParameterName = String.Empty;
            ParameterValue = String.Empty;
            Initialize();
        }

        public String ParameterName { get; private set; }

        public String ParameterValue { get; private set; }

        public override bool HasData
        {
            get { return true; }
        }

        public static String ElementName
        {
            get { return ParameterNodeName; }
        }

        private void Initialize()
        {
            // Without a name attribute, both ParameterName and ParameterValue stay empty strings,
            // and no child is evaluated.
            if (null == MapElement.Attribute("name")) { return; }

            ParameterName = MapElement.Attribute("name").Value;

            var nodeValue = new XmlMapNodeValue(this);
            ParameterValue = nodeValue.Evaluate(MapElement.Elements().FirstOrDefault());
        }

    }
}
