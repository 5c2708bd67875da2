/*
 * Opens a report file, reads its config.ini pak entries and turns each into a document item: a
 * converted form, a missing-form placeholder, or an attachment. Open builds the item list in
 * pak-entry order and numbers repeated monikers. The data accessors then read tags, fonts, images
 * and attachment streams from the open report file, so they need Open to have run and Close not
 * yet. Close and Dispose release the file and empty the items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.Forms;
using NORLETEC.Framework.Forms.Sky;

namespace NORLETEC.Framework.ReportUtils
{
    public class NorletecDocument : INorletecDocument
    {
        #region Properties and Fields

        private IReportFile ReportFile { get; set; }
        private IConfigIniFile ConfigIni { get; set; }
        public IFormFileManager FormFileManager { get; private set; }
        public IFormDefinitionConverter FormDefinitionConverter { get; private set; }

        private readonly IList<IDocumentItem> _items = new List<IDocumentItem>();
        /// <summary>
        /// Counts how often each moniker has appeared so far, ignoring case, to give replicated
        /// indexes.
        /// </summary>
        private IDictionary<string, int> _entryIndexDict = new Dictionary<string, int>(StringComparer.CurrentCultureIgnoreCase);
        #endregion

        #region Construction / Destruction

        public NorletecDocument(IFormFileManager formFileManager, IFormDefinitionConverter formDefinitionConverter)
        {
            FormFileManager = formFileManager;
            FormDefinitionConverter = formDefinitionConverter;
        }

        ~NorletecDocument()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both the Dispose path and the finalizer end in Close, which can be repeated because it
        /// nulls the report file after releasing it.
        /// </summary>
        public virtual void Dispose(bool disposing)
        {
            Close();
        }
        #endregion

        #region INorletecDocument Implementation

        public IList<IDocumentItem> Items { get { return _items; } }

        public void Open(string filename)
        {
            Open(filename, string.Empty);
        }
        /// <summary>
        /// A non-empty configIni is wrapped with the report file into a ConfigIniFile, used instead
        /// of the file's default config.
        /// </summary>
        public void Open(string filename, string configIni)
        {
            ReportFile = new ReportFile(filename, LegacyOpenFlags.OpenReadWrite);
            if (string.IsNullOrEmpty(configIni))
            {
                ConfigIni = ReportFile.DefaultConfigIniFile;
            }
            else
            {
                ConfigIni = new ConfigIniFile(ReportFile, configIni);
            }

            // Clearing here restarts replicated numbering and the item list for each opened file.
            _entryIndexDict.Clear();
            _items.Clear();
            ProcessConfigIni();
        }

        public void Close()
        {
            _entryIndexDict.Clear();
            _items.Clear();
            ConfigIni = null;
            if (null != ReportFile)
            {
                ReportFile.Close();
                ReportFile.Dispose();
                ReportFile = null;
            }
        }

        public ITagInfo GetTagInfo(FieldEle field)
        {
            return ReportFile.ReadTagInfo(field.TagName, TagOptions.TagStream);
        }
        public ReportFontInfo GetFontInfo(int fontIndex)
        {
            return ReportFile.FontInfo[fontIndex];
        }
        public Image GetImage(FieldEle field)
        {
            // Only redirected data is read; a non-null result is cast to RedirectedImageData, and
            // no redirect yields null.
            var tagInfo = ReportFile.ReadTagInfo(field.TagName, TagOptions.RedirectedData);
            if (null != tagInfo.RedirectedData)
            {
                return ((RedirectedImageData)tagInfo.RedirectedData).Image;
            }

            return null;
        }
        public bool ImageExists(FieldEle field)
        {
            return !(null == GetImage(field));
        }

        /// <summary>
        /// Sketches are read through the same redirected-image path as images.
        /// </summary>
        public Image GetSketch(FieldEle field)
        {
            return GetImage(field);
        }

        public bool SketchExists(FieldEle field)
        {
            return !(null == GetSketch(field));
        }

        public Stream GetAttachment(string attachmentName)
        {
            // Reads under the same \ATTACHMENTS\ prefix AttachmentWriter writes to, so
            // attachmentName must be the bare name that writer stored, without extension.
            return new MemoryStream(ReportFile.ReadStream(string.Format(@"\ATTACHMENTS\{0}", attachmentName)).RawData);
        }

        public string GetTextData(FieldEle field)
        {
            return ReportFile.ReadTagData(field.TagName);
        }
        #endregion

        #region Private Helper Methods

        private void ProcessConfigIni()
        {
            int entryIndex;
            IForm form;
            FormDefinition formDef;
            foreach (IPakEntry entry in ConfigIni.PakEntryList)
            {
                // Indexes are drawn for every entry, even one that is neither form nor attachment,
                // so such entries still advance their moniker's count.
                entryIndex = GetEntryIndex(entry);
                if (entry.IsForm)
                {
                    form = FormFileManager.GetFormByFormId(entry.Moniker);
                    if (null == form) //not found, so just add the MissingFormDocumentItem
                    {
                        _items.Add(new MissingFormDocumentItem(this, entry, entryIndex));
                    }
                    else //found the form definition, so do the conversion
                    {
                        formDef = FormDefinitionConverter.FromForm(form);
                        _items.Add(new FormDocumentItem(this, entry, entryIndex, formDef));
                    }
                }

                // A separate check rather than else, so an entry flagged as both form and
                // attachment adds two items.
                if (entry.IsAttachment)
                {
                    _items.Add(new AttachmentDocumentItem(this, entry, entryIndex));
                }
            }
        }

        private int GetEntryIndex(IPakEntry entry)
        {
            // Monikers A, B, a in that order get indexes 1, 1 and 2, since the dictionary ignores
            // case.
            var replicatedIndex = 1;
            if (_entryIndexDict.ContainsKey(entry.Moniker))
            {
                replicatedIndex = _entryIndexDict[entry.Moniker] = _entryIndexDict[entry.Moniker] + 1;
            }
            else
            {
                _entryIndexDict[entry.Moniker] = replicatedIndex;
            }
            return replicatedIndex;
        }

        #endregion

    }
}
