/*
 * Lists field locations for the GarageCarportCondoForm dialog and builds that dialog on request.
 * The constructor replaces the inherited FormFieldLocations list and passes eleven form names to
 * two helpers. AddForm1004Fields adds nothing, so only the four names sent to AddForm1073Fields
 * contribute entries: 17 each, 68 in total. Every entry uses the tag GS_GARAGE_CARPORT.1. Create
 * wraps its arguments in a new form without consulting the list.
 */
namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    using System.Collections.Generic;

    using NORLETEC.UAD.API;
    using NORLETEC.UAD.Implementation;
    using NORLETEC.UAD.DataModels;
    using NORLETEC.UAD.Manager.Dialogs;

    /// <summary>
    /// Comparable Garage Carport Condo Dialog Creator Strategy.
    /// </summary>
    internal class GarageCarportCondoDialogCreatorStrategy : DialogCreatorStrategy
    {
        /// <summary>
        /// Field Location.
        /// </summary>
        public GarageCarportCondoDialogCreatorStrategy()
        {
            // The list is assigned first because the helpers append to it. Since the 1004 calls
            // add nothing, the list ends up holding only entries for the four names passed to
            // AddForm1073Fields.
            this.FormFieldLocations = new List<IFormFieldLocation>();
            // These seven calls leave FormFieldLocations unchanged, so none of these form names
            // has any location in this strategy. This differs from the concessions and data source
            // strategies, which register all eleven names.
            this.AddForm1004Fields("1004_05UAD");
            this.AddForm1004Fields("1004_20UAD");
            this.AddForm1004Fields("1004_20HUAD");
            this.AddForm1004Fields("1004P");
            this.AddForm1004Fields("1004CHASEUAD");
            this.AddForm1004Fields("FRMAC70H_19UAD");
            this.AddForm1004Fields("2055_05UAD");
            this.AddForm1073Fields("1073_05AUAD");
            this.AddForm1073Fields("1073_22DUAD");
            this.AddForm1073Fields("1073_22HUAD");
            this.AddForm1073Fields("1075_05AUAD");
        }

        /// <summary>
        /// Adds field locations.
        /// </summary>
        /// <param name="formName">Form Name.</param>
        private void AddForm1004Fields(string formName)
        {
        }

        /// <summary>
        /// Adds field locations.
        /// </summary>
        /// <param name="formName">Form Name.</param>
        private void AddForm1073Fields(string formName)
        {
            // This entry uses the three-argument overload, with no tag group or comparable index.
            // It is one of two such entries per form name: one here with integer 3, and one
            // further down with 7.
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_GARAGE_CARPORT.1"));
            // Comp1–Comp3 use the integer 3, each with the same single tag as every other entry.
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));
            // This is the second entry without a tag group or comparable, this time with integer
            // 7. Because all entries share one tag, they differ only by the integer and by
            // whether, and which, comparable index is given.
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1"));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            // Comp15 ends the block: 2 ungrouped entries + 15 comparable entries = 17 per form
            // name.
            this.FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_GARAGE_CARPORT.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
        }

        /// <inheritdoc />
        public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
        {
            // Each call returns a new form carrying the caller's location exactly as given,
            // whether or not that location appears in FormFieldLocations.
            var form = new GarageCarportCondoForm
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
