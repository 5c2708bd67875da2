namespace NORLETEC.Framework.Extensions {
    using System.Collections.Generic;
    using Forms;

    /// <summary>
    /// Provides various extension methods for the <see cref="IPage"/> interface in the framework.
    /// </summary>
    public static class IPageExtensions {

        /// <summary>
        /// Serves as a shortcut to obtaining all of the sub sections for the current page.
        /// </summary>
        /// <param name="source">The current page.</param>
        /// <returns></returns>
        public static IEnumerable<ISubSection> GetSubSections(this IPage source) {
            // Snapshot in section order, so subsections added to a section afterwards are not
            // reflected. A page without sections yields an empty list.
            var collection = new List<ISubSection>();
            foreach (var section in source.Sections) {
                collection.AddRange(section.SubSections);
            }
            return collection;
        }

    }

}
