using System;

namespace NORLETEC.XmlMap.ComInterfaces
{
    /// <summary>
    /// Event arguments supplied to com invokation
    /// </summary>
    public class TranslatorEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the paths and adaptor used for one translation; all values are fixed at
        /// construction and exposed read-only.
        /// </summary>
        public TranslatorEventArgs(
            string sourcePath,
            ISourceAdaptor sourceAdaptor,
            string mapDirectory,
            string destinationPath,
            string addendumPath,
            bool mapLoaded,
            bool usingXmlMapRootPath)
        {
            SourcePath = sourcePath;
            SourceAdaptor = sourceAdaptor;
            MapDirectory = mapDirectory;
            DestinationPath = destinationPath;
            AddendumPath = addendumPath;
            MapLoaded = mapLoaded;
            UsingXmlMapRootPath = usingXmlMapRootPath;
        }

        /// <summary>
        /// The file path of the file being converted 
        /// </summary>
        public string SourcePath { get; private set; }

        /// <summary>
        /// The ISourceAdaptor object being used in the translation 
        /// </summary>
        public ISourceAdaptor SourceAdaptor { get; private set; }

        /// <summary>
        /// The map directory being used in this translation
        /// </summary>
        public string MapDirectory { get; private set; }

        public string DestinationPath { get; private set; }

        public string AddendumPath { get; private set; }

        /// <summary>
        /// Whether a map was loaded when the event was raised.
        /// </summary>
        public bool MapLoaded { get; private set; }

        /// <summary>
        /// Whether paths are being resolved against the map root path.
        /// </summary>
        public bool UsingXmlMapRootPath { get; private set; }

    }
}
