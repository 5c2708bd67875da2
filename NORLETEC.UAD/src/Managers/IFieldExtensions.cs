namespace NORLETEC.UAD.Managers
{
    using System.Runtime.InteropServices;

    using NORLETEC.Framework.Forms;

    /// <summary>
    /// Container for extension methods that act on a collection of <see cref="IField"/> instances.
    /// </summary>
    [ComVisible(false)]
    public static class IFieldExtensions
    {
        /// <summary>
        /// Determines whether the specified source contains tag.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="tagName">Name of the tag.</param>
        /// <returns>
        /// 	<c>true</c> if the specified source contains tag; otherwise, <c>false</c>.
        /// </returns>
        public static bool Contains(this IField[] source, string tagName)
        {
            // Throws if source is null or holds a null element. An empty array returns false.
            foreach (var field in source)
            {
                // The comparison ignores case, so "Tag" matches "TAG". It uses the current
                // culture's rules.
                if (0 == string.Compare(tagName, field.TagName, true))
                {
                    return true;
                }
            }

            return false;
        }
    }
}
