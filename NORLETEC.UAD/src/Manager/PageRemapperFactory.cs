using System.Collections.Generic;
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager
{
    /// <summary>
    /// Helper class that applies the known form remapping implementations.
    /// </summary>
    public static class PageRemapperFactory
    {
        /// <summary>
        /// Contains a list of all known Form remapping implementations. 
        /// </summary>
        private static readonly List<IPageRemapperStrategy> FormRemaps = 
                                           new List<IPageRemapperStrategy>
                                                    {
                                                        new PageRemapper1004("1004_05UAD"),
                                                        new PageRemapper1004("1004_20UAD"),
                                                        new PageRemapper1004("1004_20HUAD"),
                                                        new PageRemapper1004("1004P"),
                                                        new PageRemapper1004("1004CHASEUAD"),
                                                        new PageRemapper1004("FRMAC70H_19UAD"),
                                                        new PageRemapper1004("2055_05UAD"),
                                                        new PageRemapper1073("1073_05AUAD"),
                                                        new PageRemapper1073("1073_22DUAD"),
                                                        new PageRemapper1073("1073_22HUAD"),
                                                        new PageRemapper1073("1075_05AUAD")
                                                    };


        /// <summary>
        /// Return a valid page number that has been recalculated.
        /// This is for all cases where there is something different 
        /// on one form (version) as other forms. 
        /// </summary>
        /// <param name="fctMap"></param>
        /// <param name="formName"></param>
        /// <param name="pageNumber"></param>
        /// <param name="groupType"></param>
        /// <param name="comparableNumber"></param>
        /// <param name="tagName"></param>
        /// <returns></returns>
        public static int RecalculatePageNumber(FctMap fctMap, string formName, int pageNumber,
                                TagGroupType groupType, int comparableNumber, string tagName)
        {
            var result = pageNumber;
           
            // Strategies are tried in list order and the first one that reports a remap wins, so
            // the order of FormRemaps decides which remapper answers when more than one could
            // match.
            foreach (var formRemap in FormRemaps)
            {
                if (formRemap.HasRemappedPageNumber(fctMap, formName, pageNumber,
                                                groupType, comparableNumber, tagName))
                {
                    // RemappedPageNumber is read straight after the successful
                    // HasRemappedPageNumber call, so that call must have set it for these same
                    // arguments.
                    return formRemap.RemappedPageNumber;
                }
            }

            // When no strategy remaps the field, the page number passed in comes back unchanged.
            return result;
        }


        /// <summary>
        /// Return true if the tag exists, its page number and its group
        /// </summary>
        public static bool TagExistsInMap(FctMap fctMap, string formName, int pageNumber,
                                          TagGroupType groupType, string tagName)
        {
            // Each level is checked before indexing so that a missing form, page or tag gives
            // false rather than a KeyNotFoundException.
            if (!fctMap.Forms.ContainsKey(formName)) return false;
            if (!fctMap.Forms[formName].ContainsKey(pageNumber)) return false;
            if (!fctMap.Forms[formName][pageNumber].ContainsKey(tagName)) return false;
            // One tag name can have several entries on a page, one per group, so the name alone
            // does not prove the tag exists for this group.
            var tags = fctMap.Forms[formName][pageNumber][tagName];
            // An empty entry list for the tag name gives false.
            foreach (var itag in tags)
            {
                if (itag.Group == groupType) return true;
            }
            return false;
        }
    }
}
