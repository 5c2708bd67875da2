/*
 * A list of tag items that loads from an XML document together with a data source, and returns a
 * sublist filtered by form name, page, group and tag name.
 */
using NORLETEC.Framework;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace NORLETEC.UAD.API
{
    [ComVisible(false)]
    public interface ITagItemList
    {
        void LoadFromXml(XDocument xmlDocument, IReportDataSource dataSource);
        ITagItemList GetFilteredList(string formName, int pageNumber, TagGroupType formGroup, string tagName);
    }
}
