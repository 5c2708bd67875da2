/*
 * Describes one tag on a form page: its form, page, name and group, the validity checks and parse
 * rules attached to it, its raw path and the data source it uses. The path, PDF view and parse
 * methods each take a replicated section index. The PDF view and parse methods also take the
 * picklists keyed by name. ParseSucceeded is nullable, so it can hold no result as well as true or
 * false.
 */
using NORLETEC.Framework;
using NORLETEC.UAD.DataModels;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(false)]
    public interface ITagDataModel
    {
        string FormName { get; }
        int PageNumber { get; }
        string TagName { get; }
        TagGroupType Group { get; }
        TagValidProcessCollection ValidProcessCollection { get; }
        IParseValueData ParseValue { get; }
        Dictionary<string, IParsePathData> ParsePaths { get; }
        string RawPath { get; }
        IReportDataSource DataSource { get; set; }
        bool? ParseSucceeded { get; }
        string CurrentTagPath(int replicatedSectionIndex);
        string GetPdfView(int replicatedSectionIndex, Dictionary<string, IPicklistDataModel> picklists);
        string ProcessTagPathReplacables(string tagPath, int replicatedSectionIndex);
        void ParsePdfView(int replicatedSectionIndex, Dictionary<string, IPicklistDataModel> picklists);
    }

}
