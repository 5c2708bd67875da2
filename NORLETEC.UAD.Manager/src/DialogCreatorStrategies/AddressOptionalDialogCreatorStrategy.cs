using System.Collections.Generic;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager.Dialogs;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    /// <summary>
    /// Dialog Creator Strategy
    /// Holds the information used to open a dialog that edits the lender/client address fields
    /// </summary>
    internal class AddressOptionalDialogCreatorStrategy : DialogCreatorStrategy
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AddressOptionalDialogCreatorStrategy()
        {
            // The list is rebuilt here, so every location this strategy answers for must be added
            // in this constructor; a form name missing below gets no lender/client address dialog.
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
        /// Page 1 holds the lender/client address as one combined field, while page 6 splits it
        /// into an address line and a city/state/ZIP line; all three open the same dialog.
        /// </summary>
        private void AddForm1004Fields(string formName)
        {
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "LENDER_CLIENT_ACSZ.1"));

            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "LENDER_CLIENT_ADDRESS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "LENDER_CLIENT_CSZ.1"));
        }

        /// <summary>
        /// The lender/client fields are the same in both families, so this helper adds the same
        /// entries as the 1004 one.
        /// </summary>
        private void AddForm1073Fields(string formName)
        {
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "LENDER_CLIENT_ACSZ.1"));

            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "LENDER_CLIENT_ADDRESS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "LENDER_CLIENT_CSZ.1"));
        }

        /// <summary>
        /// Creates a form to edit the lender/client address fields
        /// </summary>
        /// <param name="location">Form Field Location for this dialog</param>
        /// <param name="dataSource">Report Data Source</param>
        /// <param name="fctMap">Fct Map</param>
        /// <param name="showGuidance">Indicates whether the toggle guidance button should be enabled</param>
        /// <param name="dialogIsEditable">Indicates if the dialog is editable</param>
        /// <returns>The form for editing the lender/client address fields</returns>
        public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
        {
            // A new dialog is built on each call and no state is kept in the strategy, so callers
            // own the returned form.
            UADDialogForm form = new AddressOptionalForm
            {
                DataSource = dataSource,
                FormFieldLocation = location,
                FctMapObject = fctMap,
                IsEditable = dialogIsEditable,
                ShowGuidance = showGuidance
            };

            return form;
        }
    }
}
