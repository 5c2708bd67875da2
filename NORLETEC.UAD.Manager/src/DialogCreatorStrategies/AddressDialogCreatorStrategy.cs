/*
 * Lists every form field location that should open the address dialog, and builds that dialog on
 * request. The constructor fills the inherited FormFieldLocations list by calling one of two
 * helpers for each form name. AddForm1004Fields adds 44 entries per form and AddForm1073Fields
 * adds 46, so the seven plus four names give 308 + 184 = 492 entries. The two layouts differ in
 * the page that holds comparables 1 to 3 (page 2 or page 3). They also differ in the field paired
 * with each GS_ADDRESS.1: GS_ADDRESS.2 in the first layout, GS_UNIT_NUMBER.1 in the second. Create
 * ignores the list and wraps the given location and data in a new AddressForm.
 */
using System.Collections.Generic;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager.Dialogs;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    /// <summary>
    /// Dialog Creator Strategy
    /// Holds the information used to open a dialog that edits the address and unit fields
    /// </summary>
    internal class AddressDialogCreatorStrategy : DialogCreatorStrategy
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AddressDialogCreatorStrategy()
        {
            // Must be assigned before the helper calls below, because they append to it; each
            // strategy instance builds its own list here.
            FormFieldLocations = new List<IFormFieldLocation>();

            // The first seven names use the layout without unit fields; "2055_05UAD" is grouped
            // with them, so it gets no UNIT_NUMBER.1 or GS_UNIT_NUMBER.1 entries.
            AddForm1004Fields("1004_05UAD");
            AddForm1004Fields("1004_20UAD");
            AddForm1004Fields("1004_20HUAD");
            AddForm1004Fields("1004P");
            AddForm1004Fields("1004CHASEUAD");
            AddForm1004Fields("FRMAC70H_19UAD");
            AddForm1004Fields("2055_05UAD");
            // These four names use the layout with unit fields: UNIT_NUMBER.1 is added on pages 1
            // and 6, and GS_UNIT_NUMBER.1 is added for every comparable.
            AddForm1073Fields("1073_05AUAD");
            AddForm1073Fields("1073_22DUAD");
            AddForm1073Fields("1073_22HUAD");
            AddForm1073Fields("1075_05AUAD");
        }

        /// <summary>
        /// Adds 44 locations for one form. Page 1 gets 4 entries. Page 2 gets 8: an ungrouped pair
        /// plus a pair for each of comparables 1 to 3. Page 6 gets 6. Page 7 gets 26: an ungrouped
        /// pair plus a pair for each of comparables 4 to 15. Each comparable needs both
        /// GS_ADDRESS.1 and GS_ADDRESS.2; dropping one of a pair leaves that field out of this
        /// strategy's list.
        /// </summary>
        private void AddForm1004Fields(string formName)
        {
            // Page 1 registers SUBJ_PROPERTY_ADDRESS.1 with separate CITY, STATE and ZIP_CODE
            // fields, whereas page 6 uses the single CITY_STATE_ZIP.1 field.
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "SUBJ_PROPERTY_ADDRESS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "CITY.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "STATE.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "ZIP_CODE.1"));

            // The ungrouped pair comes before the comparable entries; after it, the same two field
            // names repeat for each comparable index, and that index is the only thing that tells
            // those entries apart.
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_ADDRESS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_ADDRESS.2"));
            // Pairs are added per comparable, .1 then .2, for comparables 1 to 3 on this page.
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_ADDRESS.2", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_ADDRESS.2", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_ADDRESS.2", TagGroupType.ComparableSales, ComparableIndex.Comp3));

            // Page 6 has no comparable entries. It lists three pairs: SUBJ_PROPERTY_ADDRESS.1 with
            // CITY_STATE_ZIP.1, APPR_ADDRESS.1 with APPR_CSZ.1, and SUP_APPR_ADDRESS.1 with
            // SUP_APPR_CSZ.1.
            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "SUBJ_PROPERTY_ADDRESS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "CITY_STATE_ZIP.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "APPR_ADDRESS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "APPR_CSZ.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "SUP_APPR_ADDRESS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "SUP_APPR_CSZ.1"));

            // Page 7 carries comparables 4 through 15; with the ungrouped pair that makes 2 + 12 ×
            // 2 = 26 entries.
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.2"));
            // Indexes start at Comp4 because Comp1 to Comp3 were registered on page 2; adding
            // another comparable here takes both a GS_ADDRESS.1 and a GS_ADDRESS.2 entry.
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.2", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.2", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.2", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.2", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.2", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.2", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.2", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.2", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.2", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.2", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.2", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.2", TagGroupType.ComparableSales, ComparableIndex.Comp15));
        }

        /// <summary>
        /// Adds 46 locations for one form: 5 on page 1, 8 on page 3, 7 on page 6 and 26 on page 7.
        /// It mirrors AddForm1004Fields, but the first comparable block is on page 3, and each
        /// GS_ADDRESS.1 is paired with GS_UNIT_NUMBER.1 instead of GS_ADDRESS.2.
        /// </summary>
        private void AddForm1073Fields(string formName)
        {
            // UNIT_NUMBER.1 sits between the address and CITY.1, which gives 5 entries here
            // against 4 in the other helper.
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "SUBJ_PROPERTY_ADDRESS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "UNIT_NUMBER.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "CITY.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "STATE.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "ZIP_CODE.1"));

            // Comparables 1 to 3 are on page 3 here, so this list has no address entry for them on
            // page 2 of these forms.
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_ADDRESS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_UNIT_NUMBER.1"));
            // Each comparable gets GS_ADDRESS.1 and GS_UNIT_NUMBER.1 under the same comparable
            // index.
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_UNIT_NUMBER.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_UNIT_NUMBER.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_UNIT_NUMBER.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));

            // Same three pairs as the other helper's page 6 block, with UNIT_NUMBER.1 added after
            // the subject address, 7 entries in all.
            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "SUBJ_PROPERTY_ADDRESS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "UNIT_NUMBER.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "CITY_STATE_ZIP.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "APPR_ADDRESS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "APPR_CSZ.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "SUP_APPR_ADDRESS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 6, "SUP_APPR_CSZ.1"));

            // Page 7 holds the ungrouped pair plus pairs for comparables 4 to 15, which is 26
            // entries, the same count as in AddForm1004Fields.
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_UNIT_NUMBER.1"));
            // Comparable indexes pick up at Comp4 to follow the three registered on page 3.
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_UNIT_NUMBER.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_UNIT_NUMBER.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_UNIT_NUMBER.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_UNIT_NUMBER.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_UNIT_NUMBER.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_UNIT_NUMBER.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_UNIT_NUMBER.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_UNIT_NUMBER.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_UNIT_NUMBER.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_UNIT_NUMBER.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_UNIT_NUMBER.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_ADDRESS.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_UNIT_NUMBER.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
        }

        /// <summary>
        /// Creates a form to edit the address and unit fields
        /// </summary>
        /// <param name="location">Form Field Location for this dialog</param>
        /// <param name="dataSource">Report Data Source</param>
        /// <param name="fctMap">Fct Map</param>
        /// <param name="showGuidance">Indicates whether the toggle guidance button should be enabled</param>
        /// <param name="dialogIsEditable">Indicates if the dialog is editable</param>
        /// <returns>The form for editing the address and unit fields</returns>
        public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
        {
            // Each call returns a new AddressForm with only these five values set. The same form
            // type is used whichever of the 492 locations was passed, and no argument is checked
            // here.
            UADDialogForm form = new AddressForm
            {
                DataSource = dataSource,
                FormFieldLocation = location,
                FctMapObject = fctMap,
                IsEditable = dialogIsEditable,
                ShowGuidance = showGuidance
            };

            // Returned as UADDialogForm, the return type that the overridden Create declares.
            return form;
        }
    }
}
