/*
 * Records where the CSC_CONTRACT_REVIEWED_EXPL.1 field sits on each listed form and builds the
 * analysis contract dialog for a location it is given. The constructor fills FormFieldLocations
 * once, and Create then only sets its arguments on a new AnalysisContractForm.
 */
using System.Collections.Generic;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager.Dialogs;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    internal class AnalysisContractDialogCreatorStrategy : DialogCreatorStrategy
    {
        public AnalysisContractDialogCreatorStrategy()
        {
            // The list must exist before the helpers run, since each one appends to it. The eleven
            // calls below leave it with eleven entries, all on page 1, because both helpers add
            // the same single field.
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

        private void AddForm1004Fields(string formName)
        {
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "CSC_CONTRACT_REVIEWED_EXPL.1"));
        }

        private void AddForm1073Fields(string formName)
        {
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "CSC_CONTRACT_REVIEWED_EXPL.1"));
        }

        /// <summary>
        /// Sets the arguments on the new form as given, with no check here against
        /// FormFieldLocations or for null.
        /// </summary>
        public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
        {
            return new AnalysisContractForm
            {
                DataSource = dataSource,
                FormFieldLocation = location,
                FctMapObject = fctMap,
                IsEditable = dialogIsEditable,
                ShowGuidance = showGuidance
            };
        }
    }
}
