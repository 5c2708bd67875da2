/*
 * Round-trips field descriptions through a compressed XML payload stored as additional form info.
 * SaveDescriptions writes a field-info-list root holding one field-info element per described
 * field, compresses it with the byte-pair encoder and wraps it as a FieldInfoList entry.
 * LoadDescriptions expands such a payload, parses it and copies each description onto the matching
 * fields. Both directions encode the text with System.Text.Encoding.Default.
 */
#region

using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Xml.Linq;

#endregion

namespace NORLETEC.Framework.Forms
{
    public class FieldInfoAdditionalFormInfo
    {
        #region Public Methods

        /// <summary>
        /// Fields with no matching element keep their current description. A missing tag-path
        /// matches only fields whose tag name is empty, and a missing description sets matching
        /// fields to an empty string.
        /// </summary>
        public void LoadDescriptions(System.Collections.Generic.IEnumerable<IField> fields, byte[] additionalFormInfo)
        {
            string s = ExpandFieldInfo(additionalFormInfo);

            XDocument doc = XDocument.Parse(s);
            foreach( XElement e in doc.Descendants("field-info") )
            {
                string tagName = e.Attribute("tag-path")!=null? e.Attribute("tag-path").Value: string.Empty;
                string description = e.Attribute("description") != null ? e.Attribute("description").Value : string.Empty;
                // Matching ignores case and applies to every matching field. When several elements
                // share a tag, the last one processed wins.
                System.Collections.Generic.IEnumerable<IField> f = System.Linq.Enumerable.Where(fields, x => { return 0 == string.Compare(x.TagName, tagName, true); });
                foreach( IField field in f)
                {
                    field.Description = description;
                }
            }

        }

        private string ExpandFieldInfo(byte[] additionalFormInfo)
        {
            MemoryStream input = new MemoryStream(additionalFormInfo);
            MemoryStream output = new MemoryStream();
            NORLETEC.Framework.Utilities.IBytePairEncoder encoder = new Framework.Utilities.BytePairEncoder();
            encoder.Expand(input, output);
            // ToArray copies the whole buffer regardless of position, so the output stream needs
            // no rewind.
            return new StreamReader(new MemoryStream(output.ToArray()), System.Text.Encoding.Default).ReadToEnd();
        }

        public AdditionalFormInfo SaveDescriptions(System.Collections.Generic.IEnumerable<IField> fields)
        {
            bool hasDescriptions = false;

            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlTextWriter writer = new XmlTextWriter(stream, System.Text.Encoding.Default))
                {
                    writer.WriteStartDocument();
                    writer.WriteStartElement("field-info-list");

                    foreach(IField field in fields )
                    {
                        // Fields without a description are left out, so a later load keeps
                        // whatever description they already have.
                        if( string.IsNullOrEmpty( field.Description ))
                            continue;
                        WriteFieldInfoElement( writer, field );
                        hasDescriptions = true;
                    }

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    // Flushing pushes all buffered XML into the stream before it is compressed.
                    writer.Flush();

                    // Returns null when no field had a description, so callers get no entry
                    // instead of an empty list.
                    if (!hasDescriptions)
                        return null;


                    // Compression runs inside the writer's using block, while the underlying
                    // stream is still open.
                    return new AdditionalFormInfo(AdditionalFormInfoType.FieldInfoList, this.CompressFieldInfo(stream).ToArray());
                }
            }
        }
        #endregion

        #region private methods

        private MemoryStream CompressFieldInfo(MemoryStream stream)
        {
            // The writer leaves the position at the end, so the stream is rewound to compress it
            // from the start.
            stream.Seek(0L, SeekOrigin.Begin);
            MemoryStream result = new MemoryStream();
            NORLETEC.Framework.Utilities.IBytePairEncoder encoder = new Framework.Utilities.BytePairEncoder();
            encoder.Compress(stream, result);
            result.Seek(0L, SeekOrigin.Begin);
           return result;
        }

        private void WriteFieldInfoElement(XmlTextWriter writer, IField field)
        {
            writer.WriteStartElement("field-info");
            // Each element records the field's tag name and its description as attributes, which
            // LoadDescriptions reads back.
            writer.WriteAttributeString("tag-path", field.TagName);
            writer.WriteAttributeString("description", field.Description );
            writer.WriteEndElement();
        }
        #endregion
    }
}
