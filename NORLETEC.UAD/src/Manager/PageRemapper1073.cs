using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;
using System;
using System.Collections.Generic;

namespace NORLETEC.UAD.Manager
{
    /// <summary>
    /// Resolves which page holds a tag for one configured form. It checks the requested page first,
    /// then substitute pages from its own table. RemappedPageNumber is rewritten by every
    /// HasRemappedPageNumber call, so read it right after each call on a given instance.
    /// </summary>
    public class PageRemapper1073 : IPageRemapperStrategy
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
        /// Substitute pairs checked in list order. Here page 3 has no entry, so a tag missing from
        /// page 3 is never looked for elsewhere.
        /// </summary>
        private List<PageRemapValue> _remappingIndexes = new List<PageRemapValue>
        {
            new PageRemapValue(8, 6),
            new PageRemapValue(10, 6),
            new PageRemapValue(4, 7),
            new PageRemapValue(5, 7),
            new PageRemapValue(6, 7),
            new PageRemapValue(7, 7),
            new PageRemapValue(8, 7),
            new PageRemapValue(9, 7),
            new PageRemapValue(10, 7),
        };


        public PageRemapper1073(string formName)
        {
            this.FormName = formName;
        }

        /// <summary>
        /// Same steps as in PageRemapper1004: set the property to the requested page, reject other
        /// forms, accept a direct hit, then try table substitutes in order.
        /// </summary>
        public bool HasRemappedPageNumber(FctMap fctMap, string formName, int pageNumber, TagGroupType groupType, int comparableNumber, string tagName)
        {
            this.RemappedPageNumber = pageNumber;
            if (!formName.Equals(this.FormName, StringComparison.CurrentCultureIgnoreCase))
                return false;
            if (PageRemapperFactory.TagExistsInMap(fctMap, formName, pageNumber, groupType, tagName))
                return true;
            for (int x = 0; x < _remappingIndexes.Count; x++)
            {
                if (pageNumber == _remappingIndexes[x].Page)
                {
                    // The first entry whose target page contains the tag decides the result. For
                    // example, page 8 tries page 6 before page 7.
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
