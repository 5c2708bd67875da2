using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager.Dialogs;
using System.Collections.Generic;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    /// <summary>
    /// Class SubjectListingHistoryDialogCreatorStrategy.
    /// </summary>
    /// <seealso cref="NORLETEC.UAD.Manager.DialogCreatorStrategies.DialogCreatorStrategy" />
    internal class SubjectListingHistoryDialogCreatorStrategy : DialogCreatorStrategy
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SubjectListingHistoryDialogCreatorStrategy"/> class.
        /// </summary>
        public SubjectListingHistoryDialogCreatorStrategy()
        {
            // Every form name gets exactly one entry, the subject's listing history field on page
            // 1, with no comparable index.
            FormFieldLocations = new List<IFormFieldLocation>();
            AddForm1004Fields("1004_05UAD");
            AddForm1004Fields("1004_20UAD");
            AddForm1004Fields("1004_20HUAD");
            AddForm1004Fields("1004P");
            AddForm1004Fields("1004CHASEUAD");
            AddForm1004Fields("FRMAC70H_19UAD");
            AddForm1004Fields("2055_05UAD");

            AddForm1073Fields("1073_05AUAD");
            AddForm1073Fields("1073_22DUAD");
            AddForm1073Fields("1073_22HUAD");
            AddForm1073Fields("1075_05AUAD");
        }

        /// <summary>
        /// Adds the FormFieldLocation objects for the 1004 forms
        /// </summary>
        /// <param name="formName">Name of the form.</param>
        private void AddForm1004Fields(string formName)
        {
            // This entry is identical to the one in AddForm1073Fields; the two helpers are kept
            // separate even though both form families add the same field.
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "HIST_LIST_LAST_12_DESC.1"));
        }

        /// <summary>
        /// Adds the FormFieldLocation objects for the 1073 forms
        /// </summary>
        /// <param name="formName">Name of the form.</param>
        private void AddForm1073Fields(string formName)
        {
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "HIST_LIST_LAST_12_DESC.1"));
        }

        /// <summary>
        /// Creates the specified location.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <param name="dataSource">The data source.</param>
        /// <param name="fctMap">The FCT map.</param>
        /// <param name="showGuidance">if set to <c>true</c> [show guidance].</param>
        /// <param name="dialogIsEditable">if set to <c>true</c> [dialog is editable].</param>
        /// <returns>UADDialogForm.</returns>
        public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
        {
            // The dialog flags are passed straight through, so a read-only dialog still shows
            // guidance when showGuidance is true.
            return new ListingHistoryForm { DataSource = dataSource, FormFieldLocation = location, FctMapObject = fctMap, IsEditable = dialogIsEditable, ShowGuidance = showGuidance };
        }
    }
}
