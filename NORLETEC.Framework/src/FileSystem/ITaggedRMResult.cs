using System.Collections.Generic;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Represents an item in a tagged Review Master results list.
    /// (IE: "a_q1_t1" / "a_q1_t2" / "a_q1_q1")
    /// </summary>
    public interface ITaggedRMResult
    {
        /// <summary>
        /// Gets or sets the name of the tag.
        /// </summary>
        /// <value>The name of the tag.</value>
        string TagName { get; set; }

        /// <summary>
        /// Gets the results.
        /// </summary>
        /// <value>The results.</value>
        IEnumerable<IRMResult> Results { get; }
    }
}
