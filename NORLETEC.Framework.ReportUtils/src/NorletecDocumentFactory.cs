/*
 * Builds and opens NorletecDocument instances using the form file manager and definition converter
 * it was given.
 */
using System;
using NORLETEC.Framework.Forms;
using NORLETEC.Framework.Forms.Sky;

namespace NORLETEC.Framework.ReportUtils
{
    public class NorletecDocumentFactory : INorletecDocumentFactory
    {
        /// <summary>
        /// Both dependencies are settable and are read at each Create call, so a change applies
        /// only to documents created afterwards.
        /// </summary>
        public IFormFileManager FormFileManager { get; set; }
        public IFormDefinitionConverter FormDefinitionConverter { get; set; }

        public NorletecDocumentFactory(IFormFileManager formFileManager, IFormDefinitionConverter formDefinitionConverter)
        {
            FormFileManager = formFileManager;
            FormDefinitionConverter = formDefinitionConverter;
        }

        /// <summary>
        /// Creates an NorletecDocument instance given a file name.
        /// </summary>
        public INorletecDocument Create(string filename)
        {
            return Create(filename, string.Empty);
        }

        /// <summary>
        /// Creates an NorletecDocument instance given the file name AND the config.ini entries.
        /// </summary>
        public INorletecDocument Create(string filename, string configIni)
        {
            // An empty name is rejected as well, with the same ArgumentNullException.
            if (string.IsNullOrEmpty(filename))
            {
                throw new ArgumentNullException("filename");
            }
            // Each call opens a new document on the file; it keeps the report file open until the
            // caller closes or disposes it.
            INorletecDocument norletecDoc = new NorletecDocument(FormFileManager, FormDefinitionConverter);
            norletecDoc.Open(filename, configIni);
            return norletecDoc;
        }
    }
}
