using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.Forms.Sky;

namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// A report file opened as a document: its items and the data of their fields.
    /// </summary>
    public interface INorletecDocument : IDisposable
    {
        IList<IDocumentItem> Items { get; }
        void Open(string filename);
        void Open(string filename, string configIni);
        void Close();
        ITagInfo GetTagInfo(FieldEle field);
        ReportFontInfo GetFontInfo(int fontIndex);
        Image GetImage(FieldEle field);
        bool ImageExists(FieldEle field);
        Image GetSketch(FieldEle field);
        bool SketchExists(FieldEle field);
        Stream GetAttachment(string attachmentName);
        string GetTextData(FieldEle field);
    }
}
