/*
 * Lets a caller ask whether a tag can be found on a page, possibly a substitute page, and then
 * read that page from RemappedPageNumber.
 */
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager
{
    public interface IPageRemapperStrategy
    {
        bool HasRemappedPageNumber(FctMap fctMap, string formName, int pageNumber, TagGroupType groupType, int comparableNumber, string tagName);

        int RemappedPageNumber { get; }
    }
}
