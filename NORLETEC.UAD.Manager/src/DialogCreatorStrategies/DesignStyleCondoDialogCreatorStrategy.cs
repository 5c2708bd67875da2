/*
 * Registers the field GS_DESIGN.1 for a fixed set of form names and creates a DesignStyleCondoForm
 * on request. The constructor sends eleven form names through two helpers, but only
 * AddForm1073Fields appends anything. AddForm1004Fields has an empty body, so the first seven
 * names contribute no entries. Create builds the dialog straight from its arguments and does not
 * consult the list.
 */
using System.Collections.Generic;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.Manager.Dialogs;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    internal class DesignStyleCondoDialogCreatorStrategy : DialogCreatorStrategy
    {
        public DesignStyleCondoDialogCreatorStrategy()
        {
            // The list is assigned before the helper calls because each AddForm1073Fields call
            // appends to it. Assigning it later would discard those entries.
            FormFieldLocations = new List<IFormFieldLocation>();
            // These seven calls leave the list unchanged, because the helper they call has an
            // empty body.
            AddForm1004Fields("1004_05UAD");
            AddForm1004Fields("1004_20UAD");
            AddForm1004Fields("1004_20HUAD");
            AddForm1004Fields("1004P");
            AddForm1004Fields("1004CHASEUAD");
            AddForm1004Fields("FRMAC70H_19UAD");
            AddForm1004Fields("2055_05UAD");

            // Each of these four names adds 17 entries, so the finished list holds 4 × 17 = 68
            // entries, grouped by form name in call order.
            AddForm1073Fields("1073_05AUAD");
            AddForm1073Fields("1073_22DUAD");
            AddForm1073Fields("1073_22HUAD");
            AddForm1073Fields("1075_05AUAD");

        }

        private void AddForm1004Fields(string formName)
        {
           
        }

        /// <summary>
        /// For each form name, appends one entry with no tag group or comparable index, then Comp1
        /// to Comp3, all with 3 as the second argument. It then adds another entry without a
        /// comparable index, followed by Comp4 to Comp15, all with 7. That makes 1 + 3 + 1 + 12 =
        /// 17 entries, and repeated calls with the same name are not deduplicated.
        /// </summary>
        private void AddForm1073Fields(string formName)
        {
            
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_DESIGN.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_DESIGN.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_DESIGN.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_DESIGN.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));


            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DESIGN.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DESIGN.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DESIGN.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DESIGN.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DESIGN.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DESIGN.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DESIGN.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DESIGN.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DESIGN.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DESIGN.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DESIGN.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DESIGN.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DESIGN.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));


        }


        /// <summary>
        /// Each call returns a fresh DesignStyleCondoForm. The object initializer maps the flags by
        /// name: showGuidance sets ShowGuidance and dialogIsEditable sets IsEditable, even though
        /// the parameters appear in the opposite order to the assignments.
        /// </summary>
        public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
        {
            return new DesignStyleCondoForm() { DataSource = dataSource, FormFieldLocation = location, FctMapObject = fctMap, IsEditable = dialogIsEditable, ShowGuidance = showGuidance };
        }
    }
}
