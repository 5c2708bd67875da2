/*
 * Registers the field GS_GARAGE_CARPORT.1 for a fixed set of form names and creates a
 * GarageCarportForm on request. The constructor passes eleven form names to two helpers, but only
 * AddForm1004Fields adds entries. AddForm1073Fields has an empty body, so the last four names
 * contribute nothing. Create does not look at the list and builds the dialog directly from its
 * arguments.
 */
using System.Collections.Generic;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.Manager.Dialogs;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    internal class GarageCarportDialogCreatorStrategy : DialogCreatorStrategy
    {
        public GarageCarportDialogCreatorStrategy()
        {
            // The list is assigned before any helper runs because each helper appends to
            // FormFieldLocations. Replacing it afterwards would lose every entry added so far.
            FormFieldLocations = new List<IFormFieldLocation>();
            // These seven names add 17 entries each, so the list ends with 119 entries, grouped by
            // form name in call order.
            AddForm1004Fields("1004_05UAD");
            AddForm1004Fields("1004_20UAD");
            AddForm1004Fields("1004_20HUAD");
            AddForm1004Fields("1004P");
            AddForm1004Fields("1004CHASEUAD");
            AddForm1004Fields("FRMAC70H_19UAD");
            AddForm1004Fields("2055_05UAD");

            // These calls reach an empty helper, so they change nothing in the list.
            AddForm1073Fields("1073_05AUAD");
            AddForm1073Fields("1073_22DUAD");
            AddForm1073Fields("1073_22HUAD");
            AddForm1073Fields("1075_05AUAD");

        }

        /// <summary>
        /// Appends 17 entries for one form name. First comes an entry with no tag group or
        /// comparable index, then Comp1 to Comp3 with 2 as the second argument. Next comes another
        /// entry without a comparable index, then Comp4 to Comp15 with 7. List.Add does not reject
        /// duplicates, so repeating a form name repeats all 17 entries.
        /// </summary>
        private void AddForm1004Fields(string formName)
        {
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_GARAGE_CARPORT.1"));

            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));


            // Comparables 4 to 15 and the entry just before them use 7, while the group above uses
            // 2. An index therefore always carries the same number across every form name.
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));

        }

        /// <summary>
        /// Has an empty body, so the form names passed to it get no garage and carport entries from
        /// this strategy.
        /// </summary>
        private void AddForm1073Fields(string formName)
        {
           
        }


        /// <summary>
        /// Returns a new GarageCarportForm on every call and stores nothing on the strategy. The
        /// initializer maps showGuidance to ShowGuidance and dialogIsEditable to IsEditable by
        /// name, so callers must keep the two bools in signature order.
        /// </summary>
        public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
        {
            return new GarageCarportForm() { DataSource = dataSource, FormFieldLocation = location, FctMapObject = fctMap, IsEditable = dialogIsEditable, ShowGuidance = showGuidance };
        }
    }
}
