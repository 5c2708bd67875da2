/*
 * Finds the page a tag lives on for one configured form. It first checks the requested page in the
 * map, then tries substitute pages from a fixed table. HasRemappedPageNumber overwrites
 * RemappedPageNumber on every call, so read the property right after the call and before calling
 * again on the same instance.
 */
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;
using System;
using System.Collections.Generic;

namespace NORLETEC.UAD.Manager
{
    public class PageRemapper1004 : IPageRemapperStrategy
    {
        private int _remappedPageNumber;

        private readonly string FormName;

        public int RemappedPageNumber
        {
            get => _remappedPageNumber;
            private set
            {
                _remappedPageNumber = value;
            }
        }

        /// <summary>
        /// Page and substitute-page pairs, tried in list order. When a page has several entries,
        /// the first whose target page holds the tag wins.
        /// </summary>
        private List<PageRemapValue> _remappingIndexes = new List<PageRemapValue>
        {
            new PageRemapValue(8, 6),
            new PageRemapValue(10, 6),
            new PageRemapValue(3, 7),
            new PageRemapValue(4, 7),
            new PageRemapValue(5, 7),
            new PageRemapValue(6, 7),
            new PageRemapValue(7, 7),
            new PageRemapValue(8, 7),
            new PageRemapValue(9, 7),
            new PageRemapValue(10, 7),
        };


        public PageRemapper1004(string formName)
        {
            this.FormName = formName;
        }

        public bool HasRemappedPageNumber(FctMap fctMap, string formName, int pageNumber, TagGroupType groupType, int comparableNumber, string tagName)
        {
            // Reset to the requested page first, so a false result or a direct hit leaves the
            // requested page in the property.
            this.RemappedPageNumber = pageNumber;
            // The form name is compared ignoring case in the current culture. A different form
            // returns false at once without consulting the map.
            if (!formName.Equals(this.FormName, StringComparison.CurrentCultureIgnoreCase))
                return false;
            if (PageRemapperFactory.TagExistsInMap(fctMap, formName, pageNumber, groupType, tagName))
                return true;
            // Only reached when the tag is absent from the requested page. A page with no entry in
            // the table falls through to false.
            for (int x = 0; x < _remappingIndexes.Count; x++)
            {
                if (pageNumber == _remappingIndexes[x].Page)
                {
                    if (PageRemapperFactory.TagExistsInMap(fctMap, formName, _remappingIndexes[x].RemapTo, groupType, tagName))
                    {
                        this.RemappedPageNumber = _remappingIndexes[x].RemapTo;
                        return true;
                    }
                }
            }
            return false;
        }

    }
}
