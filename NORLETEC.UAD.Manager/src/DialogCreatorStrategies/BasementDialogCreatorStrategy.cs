/*
 * Records every place the GS_BASMNT_FIN_ROOMS.1 and GS_BASMNT_FIN_ROOMS.2 fields appear on the
 * listed forms, and builds the basement dialog for one such location. Each field is recorded once
 * with no sale number and once for each comparable sale. The constructor calls one of two helpers
 * per form name, and each helper adds 34 entries, so the list ends with 374. Sales 1 to 3 sit on
 * an earlier page and sales 4 to 15 on page 7. Create sets the location, data source, map and two
 * flags on a new BasementForm without consulting the list.
 */
using System.Collections.Generic;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager.Dialogs;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    internal class BasementDialogCreatorStrategy : DialogCreatorStrategy
    {
        public BasementDialogCreatorStrategy()
        {
            // Created before the helpers run, because they only append to it. Seven form names go
            // through AddForm1004Fields and four through AddForm1073Fields, giving 11 × 34 = 374
            // locations. A form name passed to both groups would get 68 entries, and any entry
            // that is the same in both groups would appear twice.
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
        /// Adds 34 locations for the 1004 group. Page 2 gets 8 of them: 2 with no sale number and 6
        /// for sales 1 to 3. Page 7 gets the other 26: 2 with no sale number and 12 sales × 2 = 24
        /// for sales 4 to 15, so 8 + 26 = 34.
        /// </summary>
        private void AddForm1004Fields(string formName)
        {
            // The first block goes on page 2. AddForm1073Fields puts the same block on page 3, and
            // that page is the only difference between the two helpers.
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_BASMNT_FIN_ROOMS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_BASMNT_FIN_ROOMS.2"));


            // The sale number is the fourth and fifth argument pair. The same field name on the
            // same page is told apart only by TagGroupType.ComparableSales and this index. Dropping either
            // would make the sale entries collide with the entries above that carry no sale
            // number.
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 2));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 2));
            // Sale 3 ends the page 2 block. Numbering goes on at 4 on page 7, so the sale index
            // runs from 1 to 15 across the two pages without repeating.
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 3));
            FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 3));

            // Page 7 again gets the pair with no sale number. It differs from the page 2 pair only
            // in its page argument.
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2"));


            // Sales 4 to 15 follow with two entries each. Adding a sale means adding both a .1
            // line and a .2 line with the new number.
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 15));
            // Sale 15 is the highest sale number either helper adds.
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 15));
        }

        /// <summary>
        /// Adds 34 locations for the 1073 group, in the same shape as AddForm1004Fields but with
        /// the first block on page 3. Page 3 gets 8 entries: 2 with no sale number and 6 for sales
        /// 1 to 3. Page 7 gets 26: 2 with no sale number and 24 for sales 4 to 15.
        /// </summary>
        private void AddForm1073Fields(string formName)
        {
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_BASMNT_FIN_ROOMS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_BASMNT_FIN_ROOMS.2"));

            // Sales 1 to 3 are on page 3 here, where the 1004 group has them on page 2.
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 1));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 2));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 2));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 3));
            FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 3));

            // From here on, the entries match AddForm1004Fields line for line, since both helpers
            // put sales 4 to 15 on page 7.
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2"));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.1", TagGroupType.ComparableSales, 15));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BASMNT_FIN_ROOMS.2", TagGroupType.ComparableSales, 15));
        }

        /// <summary>
        /// Builds a new BasementForm on every call and sets the five arguments on it as given.
        /// Nothing here checks that location is one of the entries in FormFieldLocations, and no
        /// argument is checked for null.
        /// </summary>
        public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
        {
            return new BasementForm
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
