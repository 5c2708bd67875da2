/*
 * Pairs a tag name with a snapshot of rule message results: the constructor copies each entry of
 * the given list by index into its own list, so later adds or removals on the source list leave
 * Results unchanged.
 */
using System.Collections.Generic;
using NORLETEC.Framework;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Implements tag object.
    /// </summary>
    public class TaggedRMResult : ITaggedRMResult
    {
        public TaggedRMResult(IRMResultList list)
        {
            _results = new List<IRMResult>();
            for (int i = 0; i < list.Count; i++)
            {
                _results.Add(list[i]);
            }
        }

        #region Props
        private IList<IRMResult> _results;
        #endregion

        #region ITag Members

        public string TagName { get; set; }

        public IEnumerable<IRMResult> Results
        {
            get { return _results; }
        }

        #endregion
    }

}
