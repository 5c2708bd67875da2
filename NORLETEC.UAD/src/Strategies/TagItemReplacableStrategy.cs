/*
 * Expands named placeholders into text. A dictionary keyed by lowercase names holds Replaceable
 * objects, and Render looks up a name and asks the matching object for text, passing along a
 * section number. The constructor registers fixed entries, two of them built from the parent form
 * and group it receives, and AddReplacable can register more afterwards.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.Strategies
{
    [ComVisible(false)]
    public class TagItemReplacableStrategy
    {
        private readonly Dictionary<string, Replaceable> _strategies = null;

        public TagItemReplacableStrategy(string parentForm, string parentGroup)
        {
            // Keys are lowercase because Render lowercases the incoming name before lookup.
            _strategies = new Dictionary<string, Replaceable>
            {
                { "uadpath", new UadReplaceable() },
                { "parentform", new ParentFormReplaceable(parentForm) },
                { "parentgroup", new ParentGroupReplaceable(parentGroup) },
                { "subject", new SubjectSection() },
                { "comparablesales", new SalesCompSection() },
                { "comparablelisting", new ListingCompsSection() },
                { "comparableland", new LandCompsSection() },
                { "comparablerental", new RentalCompsSection() }
            };
        }

        /// <summary>
        /// Dictionary.Add throws on a name already registered, including the built-in ones. The
        /// name must be lowercase, or Render can never reach it.
        /// </summary>
        public void AddReplacable(string name, Replaceable replacableToAdd)
        {
            _strategies.Add(name, replacableToAdd);
        }

        public string Render(string replaceableName, int sectionNumber)
        {
            // Unknown names fall back to the name wrapped in braces with its original casing, e.g.
            // "Foo" renders as "{Foo}".
            string result = string.Format("{{{0}}}", replaceableName);

            // Matching works by lowercasing with the current culture, so "Subject" or "SUBJECT"
            // both select the "subject" entry.
            if (_strategies.ContainsKey(replaceableName.ToLower(CultureInfo.CurrentCulture)))
            {
                result = _strategies[replaceableName.ToLower(CultureInfo.CurrentCulture)].RenderReplaceable(sectionNumber);
            }

            return result;
        }

        private class UadReplaceable : Replaceable
        {
            public override string RenderReplaceable(int sectionNumber)
            {
                return "UAD";
            }
        }

        private class ParentFormReplaceable : Replaceable
        {
            private readonly string _parentForm;

            public ParentFormReplaceable(string parentForm)
            {
                this._parentForm = parentForm;
            }

            /// <summary>
            /// Ignores the section number and returns the stored form name in upper case.
            /// </summary>
            public override string RenderReplaceable(int sectionNumber)
            {
                return this._parentForm.ToUpper();
            }
        }

        private class ParentGroupReplaceable : Replaceable
        {
            private readonly string _parentGroup;

            public ParentGroupReplaceable(string parentGroup)
            {
                this._parentGroup = parentGroup;
            }

            public override string RenderReplaceable(int sectionNumber)
            {
                return this._parentGroup.ToUpper();
            }
        }

        private class SubjectSection : Replaceable
        {
            /// <summary>
            /// Ignores the section number, so every call returns the same text.
            /// </summary>
            public override string RenderReplaceable(int sectionNumber)
            {
                return "SUBJECT";
            }
        }

        private class SalesCompSection : Replaceable
        {
            /// <summary>
            /// The section number is appended directly, e.g. 3 gives "COMP_SALES_3", and a negative
            /// number keeps its sign, as in "COMP_SALES_-1".
            /// </summary>
            public override string RenderReplaceable(int sectionNumber)
            {
                return string.Format(CultureInfo.CurrentCulture, "{0}{1}", "COMP_SALES_", sectionNumber);
            }
        }

        private class ListingCompsSection : Replaceable
        {
            public override string RenderReplaceable(int sectionNumber)
            {
                return string.Format(CultureInfo.CurrentCulture, "COMP_LIST_{0}", sectionNumber);
            }
        }

        private class LandCompsSection : Replaceable
        {
            public override string RenderReplaceable(int sectionNumber)
            {
                return string.Format(CultureInfo.CurrentCulture, "COMP_LAND_{0}", sectionNumber);
            }
        }

        private class RentalCompsSection : Replaceable
        {
            public override string RenderReplaceable(int sectionNumber)
            {
                return string.Format(CultureInfo.CurrentCulture, "COMP_RENT_{0}", sectionNumber);
            }
        }

        private class GenericReplacable : Replaceable
        {
            private readonly string _replacableName;

            public GenericReplacable(string replacableName)
            {
                this._replacableName = replacableName;
            }

            public override string RenderReplaceable(int sectionNumber)
            {
                // Zero or more is appended, e.g. "X" with 2 gives "X2", while -1 gives just "X".
                return sectionNumber > -1
                    ? string.Format(CultureInfo.CurrentCulture, "{0}{1}", this._replacableName, sectionNumber)
                    : this._replacableName;
            }
        }
    }
}
