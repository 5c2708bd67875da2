/*
 * Loads a translation map from a file path, an XDocument, an XmlDocument or XML text, checks it
 * against the schema embedded in the assembly, and finds the Element where the output starts. Both
 * public loaders pass a read function to Load. Load reads the document, validates it, then looks
 * up the root Element, in that order. An XmlTranslatorException at any of these steps becomes a
 * failure result and clears RootElement. Schema messages are kept in Warning for the caller, and
 * FilePath is set only when the map is read from a file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using NORLETEC.XmlMap.ComInterfaces;
using NORLETEC.XmlMap.Processing;

namespace NORLETEC.XmlMap
{
    /// <summary>
    /// A translation map: loaded from a file path, an XDocument, an XmlDocument or a string,
    /// validated against the map schema (XmlMap.xsd, embedded), and holding the Element named by
    /// the map's root attribute. Load failures come back as results, not exceptions.
    /// </summary>
    internal class XmlMapDocument
    {
        /// <summary>
        /// This must match the manifest name of the embedded schema; if it does not, LoadSchema
        /// fails with SchemaLoadFailed.
        /// </summary>
        private const String SchemaResourceName = "NORLETEC.XmlMap.XmlMap.xsd";
        private const String RootAttribute = "root";
        private const String VersionAttribute = "version";
        private const String NameAttribute = "name";

        /// <summary>
        /// Both strings start empty, so callers such as Translator see empty strings rather than
        /// null before the first load.
        /// </summary>
        public XmlMapDocument()
        {
            FilePath = String.Empty;
            Warning = String.Empty;
        }

        /// <summary>
        /// This holds the document from the last read, and Version and FindRootElement read its
        /// root.
        /// </summary>
        private XDocument Document { get; set; }

        /// <summary>
        /// The map Element the output is built from; null unless the map loaded.
        /// </summary>
        public XElement RootElement { get; private set; }

        /// <summary>
        /// Empty unless the map was loaded from a file.
        /// </summary>
        public String FilePath { get; private set; }

        public String Version
        {
            // A map without a version attribute casts to null here, and gives an empty string.
            get { return (String)Document.Root.Attribute(VersionAttribute) ?? String.Empty; }
        }

        /// <summary>
        /// The schema validation messages, if any.
        /// </summary>
        public String Warning { get; private set; }

        public TranslatorResult LoadFromObject(Object map)
        {
            // The read is passed as a delegate so its XmlTranslatorException is caught by the same
            // handler in Load as the later steps.
            return Load(() => ReadObject(map));
        }

        public TranslatorResult LoadFromString(String mapXml)
        {
            return Load(() => Parse(mapXml));
        }

        private TranslatorResult Load(Func<XDocument> read)
        {
            try
            {
                Document = read();
                // Validation runs before the root lookup, so FindRootElement only sees documents
                // that passed the schema.
                Validate();
                RootElement = FindRootElement();
                return new TranslatorResult(ErrorCode.Success);
            }
            catch (XmlTranslatorException ex)
            {
                // Clearing the root means a failed load does not leave the root of an earlier
                // successful load in place, and Translator refuses to translate when this is null.
                RootElement = null;
                return new TranslatorResult(ex.Message, ex.ResultCode);
            }
        }

        private XDocument ReadObject(Object map)
        {
            // A string given here is always taken as a file path; XML text goes through
            // LoadFromString instead.
            var path = map as String;
            if (null != path)
            {
                return ReadFile(path);
            }

            var document = map as XDocument;
            if (null != document)
            {
                return document;
            }

            var xmlDocument = map as XmlDocument;
            if (null != xmlDocument)
            {
                // XmlNodeReader copies the XmlDocument into a new XDocument, so later edits to the
                // XmlDocument do not reach the loaded map.
                return XDocument.Load(new XmlNodeReader(xmlDocument));
            }

            throw new XmlTranslatorException("The map must be a file path, an XDocument or an XmlDocument", ErrorCode.UnsupportedObjectType);
        }

        private XDocument ReadFile(String path)
        {
            if (!File.Exists(path))
            {
                throw new XmlTranslatorException("Map file not found: " + path, ErrorCode.XmlMapNotFound);
            }

            // FilePath is set before parsing, so a file that turns out to be malformed still
            // leaves its path recorded.
            FilePath = path;
            try
            {
                return XDocument.Load(path);
            }
            catch (XmlException ex)
            {
                // Only XmlException is turned into MalformedXmlMap; other errors, such as I/O
                // failures, are not XmlTranslatorExceptions and so pass through Load uncaught.
                throw new XmlTranslatorException(ex.Message, ErrorCode.MalformedXmlMap, ex);
            }
        }

        private static XDocument Parse(String mapXml)
        {
            try
            {
                return XDocument.Parse(mapXml);
            }
            catch (XmlException ex)
            {
                throw new XmlTranslatorException(ex.Message, ErrorCode.MalformedXmlMap, ex);
            }
        }

        private void Validate()
        {
            var messages = new List<String>();
            var valid = true;

            // With a handler given, XDocument.Validate reports each problem to it instead of
            // throwing at the first error, so every message is collected.
            Document.Validate(LoadSchema(), (sender, e) =>
            {
                messages.Add(e.Message);
                // The &= means that once a message of Error severity is seen, valid stays false,
                // even if only warnings follow.
                valid &= (e.Severity != XmlSeverityType.Error);
            });

            // Warning is set even when the map is valid, so a map with only warnings loads and
            // still reports them.
            Warning = String.Join(Environment.NewLine, messages);
            if (!valid)
            {
                throw new XmlTranslatorException(Warning, ErrorCode.MapXmlIsNotValid);
            }
        }

        private static XmlSchemaSet LoadSchema()
        {
            try
            {
                var schemas = new XmlSchemaSet();
                // A wrong resource name makes the stream null, and XmlReader.Create then throws;
                // the catch below turns that into SchemaLoadFailed.
                using (var stream = typeof(XmlMapDocument).Assembly.GetManifestResourceStream(SchemaResourceName))
                using (var reader = XmlReader.Create(stream))
                {
                    // A null target namespace makes the set use the namespace declared in the
                    // schema itself.
                    schemas.Add(null, reader);
                }

                return schemas;
            }
            catch (Exception ex)
            {
                throw new XmlTranslatorException("The map schema could not be loaded: " + ex.Message, ErrorCode.SchemaLoadFailed, ex);
            }
        }

        private XElement FindRootElement()
        {
            var rootName = (String)Document.Root.Attribute(RootAttribute);
            // Only the direct Element children of the document root are searched, and if several
            // have the same name, the first one wins.
            var root = Document.Root.Elements(XmlLanguage.ElementElement)
                .FirstOrDefault(e => (String)e.Attribute(NameAttribute) == rootName);

            if (null == root)
            {
                throw new XmlTranslatorException("The map has no Element named by its root attribute: " + rootName, ErrorCode.MapXmlMissingRootElement);
            }

            return root;
        }
    }
}
