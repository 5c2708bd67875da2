using System;
using System.IO;
using System.Linq;
using NORLETEC.Framework.FileSystem;

namespace NORLETEC.Framework.ReportUtils
{
    public class AttachmentWriter : IAttachmentWriter
    {
        private const string AttachmentsFolder = @"\ATTACHMENTS\";
        #region Properties and Fields
        public IReportFile ReportFile { get; private set; }

        #endregion

        #region Construction / Destruction

        public AttachmentWriter(IReportFile reportFile)
        {
            ReportFile = reportFile;
        }

        #endregion

        #region IAttachmentWriter Implementation

        public void Write(byte[] data, string filename)
        {
            var fi = new FileInfo(filename);
            // An empty extension leaves the period: "photo.jpg" becomes "photo.", trimmed below to
            // "photo".
            var onlyname = Path.ChangeExtension(fi.Name, string.Empty);
            // A name that is only "." is left as it is.
            if (onlyname.Length > 1 && '.' == onlyname[onlyname.Length - 1]) //cannot end with period
            {
                onlyname = onlyname.Substring(0, onlyname.Length - 1);
            }
            // The extension goes only into the config entry; the data tag is \ATTACHMENTS\ plus
            // the bare name. A name another attachment already holds takes on its extension
            // ("photo.jpg" after "photo.png" becomes "photo_jpg"), so each keeps its own data.
            while (ReportFile.DefaultConfigIniFile.PakEntryList.Any(entry => entry.IsAttachment && string.Equals(entry.CommandLineText, onlyname, StringComparison.OrdinalIgnoreCase)))
            {
                onlyname += "_" + fi.Extension.TrimStart('.');
            }
            ReportFile.DefaultConfigIniFile.PakEntryList.Add(new PakEntry(fi.Extension, onlyname));

            var tagName = AttachmentsFolder + onlyname;
            var tagInfo = new TagInfo() { DataStream = new NORLETECCompoundStream(tagName, data) };
            ReportFile.WriteTagInfo(tagName, tagInfo, TagOptions.TagStream);
        }

        #endregion
    }
}
