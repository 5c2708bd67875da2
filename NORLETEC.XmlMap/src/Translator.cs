/*
 * Reads a map into one shared session, then builds the output XML from a source and gives the text
 * to a destination. LoadMap and LoadMapXml hand the map to the session and raise MapLoaded.
 * Translate refuses to run until the session holds a valid map with a root Element. When it runs,
 * it raises TranslationStarted, fills the session's replaceables from the source and the map, and
 * builds the destination tree from the map's root Element. It then serializes the tree in the
 * chosen encoding, writes it to the destination and raises TranslationComplete. Any exception
 * becomes an error code in a TranslatorResult.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;
using NORLETEC.XmlMap.ComInterfaces;
using NORLETEC.XmlMap.Processing;

namespace NORLETEC.XmlMap
{
    /// <summary>
    /// Loads a map, then builds the XML it describes from a source and hands it to a destination.
    /// Failures come back as a TranslatorResult code.
    /// </summary>
    [ComVisible(true)]
    [GuidAttribute("89A0F69C-013F-42F8-B09D-6728FEA432FC")]
    public class Translator : IMappedTranslator
    {
        private const String Space = " ";

        /// <summary>
        /// Loading and translating share this session: Translate reads the map that LoadMap stored
        /// here, and ReplaceablesList exposes the same replaceables that each translation fills.
        /// </summary>
        private readonly TranslationSession _session = new TranslationSession();

        public event EventHandler<MapEventArgs> MapLoaded;

        public event EventHandler<TranslatorEventArgs> TranslationStarted;

        public event EventHandler<TranslatorEventArgs> TranslationComplete;

        public string Version
        {
            // This is the version of this assembly, and UpdateSessionReplaceables also stores it
            // as the ModuleVersion replaceable.
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// Serialize picks its text encoding from this value through EncodingMap.
        /// </summary>
        public XmlEncoding Encoding { get; set; }

        public IReplaceablesList ReplaceablesList
        {
            get { return _session.Replaceables; }
        }

        public ITranslatorResult LoadMap(object map)
        {
            return OnMapLoaded(_session.LoadMap(map));
        }

        public ITranslatorResult LoadMapXml(string mapXml)
        {
            return OnMapLoaded(_session.LoadMapXml(mapXml));
        }

        public ITranslatorResult Translate(ISourceAdaptor source, IDestinationAdaptor destination)
        {
            // When no usable map is loaded, this returns before any event is raised or the source
            // is read.
            if (!_session.IsValid || null == _session.MapXml.RootElement)
            {
                return new TranslatorResult("No map is loaded", ErrorCode.InvalidObjectState);
            }

            try
            {
                // TranslationStarted and TranslationComplete receive this same args object, and
                // its map directory is empty when the map was not loaded from a file.
                var args = new TranslatorEventArgs(source.FilePath, source, MapDirectory, String.Empty, String.Empty, true, false);
                Raise(TranslationStarted, args);

                // The replaceables are filled before the tree is built, so the map's nodes see
                // this source's values, and the date and time are taken once per translation.
                UpdateSessionReplaceables(source);
                var root = new XmlElementNode(_session.MapXml.RootElement, source, _session);
                root.BuildDestinationElement();

                // TranslationComplete is raised only after WriteXml returns; if anything before it
                // throws, one of the catches below returns and the event is not raised.
                var result = new TranslatorResult(destination.WriteXml(Serialize(new XDocument(root.DestinationElement))));
                Raise(TranslationComplete, args);
                return result;
            }
            catch (XmlTranslatorException ex)
            {
                // This exception carries its own result code, so that code is passed on unchanged.
                return new TranslatorResult(ex.Message, ex.ResultCode);
            }
            catch (InvalidOperationException ex)
            {
                return new TranslatorResult(ex.Message, ErrorCode.InvalidOperation);
            }
            catch (Exception ex)
            {
                // Any other exception becomes GeneralFailure, with only its message kept.
                return new TranslatorResult(ex.Message, ErrorCode.GeneralFailure);
            }
        }

        private String MapDirectory
        {
            // The empty check keeps maps loaded from text or document objects out of
            // Path.GetDirectoryName, so they give an empty directory.
            get { return String.IsNullOrEmpty(_session.MapXml.FilePath) ? String.Empty : Path.GetDirectoryName(_session.MapXml.FilePath); }
        }

        private ITranslatorResult OnMapLoaded(TranslatorResult result)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot leave a null delegate to invoke.
            var handler = MapLoaded;
            if (null != handler)
            {
                // The schema warning goes out even on success, because a map whose only validation
                // messages are warnings still loads.
                handler(this, new MapEventArgs(result.ResultCode == ErrorCode.Success, _session.MapXml.Warning));
            }

            return result;
        }

        private void Raise(EventHandler<TranslatorEventArgs> handler, TranslatorEventArgs args)
        {
            if (null != handler)
            {
                handler(this, args);
            }
        }

        private void UpdateSessionReplaceables(ISourceAdaptor source)
        {
            var replaceables = _session.Replaceables;
            replaceables.UpdateValue(Processing.ReplaceablesList.MainForm, source.PrimaryForm);
            replaceables.UpdateValue(Processing.ReplaceablesList.SourceFileName, Path.GetFileName(source.FilePath));
            replaceables.UpdateValue(Processing.ReplaceablesList.SourceFilePath, source.FilePath);
            replaceables.UpdateValue(Processing.ReplaceablesList.AddendumText, source.AddendumText);
            // FilePath is empty when the map did not come from a file, so this name is then empty
            // too.
            replaceables.UpdateValue(Processing.ReplaceablesList.MapFileName, Path.GetFileName(_session.MapXml.FilePath));
            replaceables.UpdateValue(Processing.ReplaceablesList.MapFileVersion, _session.MapXml.Version);
            replaceables.UpdateValue(Processing.ReplaceablesList.ModuleVersion, Version);
            replaceables.UpdateValue(Processing.ReplaceablesList.SpaceText, Space);
            // The "s" format gives local time as yyyy-MM-ddTHH:mm:ss, with the invariant culture
            // so the host's locale cannot change it.
            replaceables.UpdateValue(Processing.ReplaceablesList.CurrentDateTime, DateTime.Now.ToString("s", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Writes the document in the chosen encoding, so characters the encoding lacks become
        /// character references, and returns the text with its matching XML declaration.
        /// </summary>
        private String Serialize(XDocument document)
        {
            var encoding = new EncodingMap().TextEncoding(Encoding);

            using (var stream = new MemoryStream())
            {
                using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = encoding, Indent = true }))
                {
                    // Disposing the writer at the end of this block flushes its buffered output
                    // into the stream before the stream is rewound and read.
                    document.Save(writer);
                }

                // The write leaves the stream at its end, so it must be rewound or ReadToEnd
                // returns an empty string.
                stream.Position = 0;
                // The reader decodes with the encoding the writer used, and by default it detects
                // and skips a byte order mark, so the returned text starts at the XML declaration.
                using (var reader = new StreamReader(stream, encoding))
                {
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
