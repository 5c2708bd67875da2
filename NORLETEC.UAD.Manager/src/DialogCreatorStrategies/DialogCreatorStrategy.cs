/*
 * Decides whether a dialog strategy applies to a given form field; Create is left to subclasses.
 * CanCreate first rejects any form whose name is not in a fixed list, comparing names
 * case-insensitively. It then searches FormFieldLocations for an entry that matches the location
 * exactly on form name, page number, tag name, tag group and comparable number. Subclasses must
 * fill FormFieldLocations before CanCreate is called.
 */
using System.Collections.Generic;
using System.Linq;
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager.Dialogs;
using NORLETEC.UAD.Manager.Factories;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    abstract class DialogCreatorStrategy : IDialogCreatorStrategy
    {
        /// <summary>
        /// Matched with CurrentCultureIgnoreCase, so "1004p" is accepted as well as "1004P"; a form
        /// not listed here makes CanCreate return false without searching any locations.
        /// </summary>
        private static readonly List<string> SupportedForms = new List<string>
        {
            "1004_05UAD",
            "1004_20UAD",
            "1004_20HUAD",
            "1004P",
            "1004CHASEUAD",
            "FRMAC70H_19UAD",
            "2055_05UAD",
            "1073_05AUAD",
            "1073_22DUAD",
            "1073_22HUAD",
            "1075_05AUAD"
        };

        public abstract UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource,
            FctMap fctMap, bool showGuidance, bool dialogIsEditable);

        public virtual bool CanCreate(IFormFieldLocation location)
        {
            Switches.ForDialogCreatorStrategy("abstract DialogCreatorStrategy - CanCreate");
            if (!IsSupportedForm(location.FormName))
            {
                return false;
            }

            // Form name is compared here with ==, which is case-sensitive, so a name that passed
            // the case-insensitive list check can still find no entry; Where throws
            // ArgumentNullException if no subclass has assigned FormFieldLocations.
            var items = FormFieldLocations.Where(currentItem => currentItem.FormName  == location.FormName && 
                                                                currentItem.PageNumber == location.PageNumber && 
                                                                currentItem.TagName    == location.TagName &&
                                                                currentItem.TagGroup   == location.TagGroup &&
                                                                currentItem.ComparableNumber == location.ComparableNumber);

            // True when at least one entry matches; duplicate entries in the list give the same
            // answer as a single one.
            return 0 != items.Count();
        }

        private static bool IsSupportedForm(string formName)
        {
            Switches.ForDialogCreatorStrategy("abstract DialogCreatorStrategy - IsSupportedForm");
            return SupportedForms.Contains(formName, System.StringComparer.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// Holds the exact locations a concrete strategy handles; CanCreate reads it and derived
        /// classes own its contents.
        /// </summary>
        protected List<IFormFieldLocation> FormFieldLocations;
    }
}
