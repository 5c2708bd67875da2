/*
 * Gathers sections and sub sections from every page of a form into new lists, in page order.
 */
namespace NORLETEC.Framework.Extensions {
    using System.Linq;
    using System.Collections.Generic;
    using Forms;

    /// <summary>
    /// Provides static method extension for the <see cref="IForm"/> interface.
    /// </summary>
    public static class IFormExtensions {

        /// <summary>
        /// Each page's sub sections come from IPageExtensions.GetSubSections.
        /// </summary>
        public static IEnumerable<ISubSection> GetSubSections(this IForm source) {
            var collection = new List<ISubSection>();
            foreach (var page in source.Pages) {
                collection.AddRange(page.GetSubSections());
            }
            return collection;
        }

        public static IEnumerable<ISection> GetSections(this IForm source) {
            var collection = new List<ISection>();
            foreach (var page in source.Pages) {
                collection.AddRange(page.Sections);
            }
            return collection;
        }

        /// <summary>
        /// Names are compared ignoring case, and matches on every page are kept. The result may
        /// hold several sections or be empty.
        /// </summary>
        public static IEnumerable<ISection> GetNamedSection(this IForm source, string name) {
            var collection = new List<ISection>();
            foreach (var page in source.Pages) {
                collection.AddRange(page.Sections.Where(section => 0 == string.Compare(section.Name, name, true)));
            }
            return collection;
        }

    }

}
