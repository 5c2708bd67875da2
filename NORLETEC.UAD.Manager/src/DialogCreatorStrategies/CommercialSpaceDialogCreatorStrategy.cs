/*
 * Records where the PROJ_COMMERCIAL_SPACE_CMNTS.1 field sits on the listed forms and builds the
 * commercial space dialog for one such location. The constructor runs all eleven form names
 * through two helpers, but only the 1073 group adds anything. FormFieldLocations therefore ends
 * with four entries, each on page 1.
 */
using System.Collections.Generic;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager.Dialogs;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    internal class CommercialSpaceDialogCreatorStrategy : DialogCreatorStrategy
    {
        public CommercialSpaceDialogCreatorStrategy()
        {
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
        /// Adds nothing, so the seven form names passed here get no location from this strategy.
        /// </summary>
        private void AddForm1004Fields(string formName)
        {
            
        }

        private void AddForm1073Fields(string formName)
        {
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "PROJ_COMMERCIAL_SPACE_CMNTS.1"));
        }

        /// <summary>
        /// Sets the arguments on a new CommercialSpaceForm as given, with no check against
        /// FormFieldLocations.
        /// </summary>
        public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
        {
            return new CommercialSpaceForm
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
