/*
 * Builds a fixed list of form field locations for the date and time of sale field, and creates the
 * matching dialog when asked. The constructor fills the inherited FormFieldLocations list by
 * passing each form name to one of two helpers, and each helper appends one entry per comparable
 * sale index. Create does not read that list. It wraps the caller's location, data source, map and
 * flags in a new DateTimeOfSaleForm. The list has to exist before any helper runs, so the order of
 * the constructor's steps matters.
 */
using System.Collections.Generic;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.Manager.Dialogs;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    /// <summary>
    /// this class holds the logic to create the Date, Time of Sale dialog
    /// </summary>
    internal class DateTimeOfSaleDialogCreatorStrategy : DialogCreatorStrategy
    {

        public DateTimeOfSaleDialogCreatorStrategy()
        {
            // The list is assigned first because every helper call below appends to
            // FormFieldLocations, and assigning it afterwards would throw all those entries away.
            // Each instance starts with its own empty list.
            FormFieldLocations = new List<IFormFieldLocation>();
            // Seven form names go through AddForm1004Fields at 15 entries each, which gives 105
            // entries. The four names below add another 60 through AddForm1073Fields, so the list
            // ends with 165 entries in call order.
            AddForm1004Fields("1004_05UAD");
            AddForm1004Fields("1004_20UAD");
            AddForm1004Fields("1004_20HUAD");
            AddForm1004Fields("1004P");
	        AddForm1004Fields("1004CHASEUAD");
            AddForm1004Fields("FRMAC70H_19UAD");
            AddForm1004Fields("2055_05UAD");

            // These names differ from the ones above only in their helper, which stores 3 instead
            // of 2 for comparables 1 to 3.
            AddForm1073Fields("1073_05AUAD");
            AddForm1073Fields("1073_22DUAD");
            AddForm1073Fields("1073_22HUAD");
            AddForm1073Fields("1075_05AUAD");
        }

        /// <summary>
        /// Appends 15 entries for one form name. All are for GS_DATE_TIME_O_SALE.1 in the
        /// ComparableSales tag group, one per index from Comp1 to Comp15. No entry is added without
        /// a comparable index. List.Add does not check for duplicates, so passing the same name
        /// twice doubles its entries.
        /// </summary>
        private void AddForm1004Fields(string formName)
        {
          
            // Comparables 1 to 3 pass 2 as the second constructor argument, and comparables 4 to
            // 15 below pass 7.
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));


            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));

    
        }

        /// <summary>
        /// Builds the same 15 entries as AddForm1004Fields with one difference: comparables 1 to 3
        /// use 3 as the second argument instead of 2. Comparables 4 to 15 still use 7.
        /// </summary>
        private void AddForm1073Fields(string formName)
        {

            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));


            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));


        }


        /// <summary>
        /// Returns a new DateTimeOfSaleForm on every call and caches nothing. It passes each
        /// argument through unchanged by property name. showGuidance comes before dialogIsEditable
        /// in the signature, so swapping them at a call site would silently swap ShowGuidance and
        /// IsEditable.
        /// </summary>
        public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
        {
            return new DateTimeOfSaleForm() {DataSource = dataSource, FormFieldLocation = location, FctMapObject = fctMap, IsEditable = dialogIsEditable, ShowGuidance = showGuidance};
        }
    }
}
