/*
 * Two strategies each fill, in their constructor, a list of form, page and field locations at
 * which their dialog applies, and build that dialog when asked. The site strategy registers the
 * site area field on page 1 and the GS_SITE.1 field on pages 2 and 7, for the subject and for
 * comparable sales 1 to 15, across seven 1004-family form names. Its 1073 helper is empty, so the
 * four 1073/1075 names get no site entries. The concessions strategy registers one
 * financial-assistance field on page 1 for all eleven names. Create copies its arguments onto a
 * new form and returns it.
 */
using System.Collections.Generic;

using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager.Dialogs;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
	internal class SiteDialogCreatorStrategy : DialogCreatorStrategy
	{
		public SiteDialogCreatorStrategy()
		{
			// The list is replaced before the helpers run, because each helper only appends to it;
			// any entries already in the old list are dropped.
			FormFieldLocations = new List<IFormFieldLocation>();

			// Each 1004-family call adds 18 locations (1 + 1 + 3 + 1 + 12), so these seven names
			// give 126 entries in total.
			AddForm1004Fields("1004_05UAD");
			AddForm1004Fields("1004_20UAD");
			AddForm1004Fields("1004_20HUAD");
			AddForm1004Fields("1004P");
			AddForm1004Fields("1004CHASEUAD");
			AddForm1004Fields("FRMAC70H_19UAD");
			AddForm1004Fields("2055_05UAD");
			// These calls add nothing, since AddForm1073Fields has an empty body.
			AddForm1073Fields("1073_05AUAD");
			AddForm1073Fields("1073_22DUAD");
			AddForm1073Fields("1073_22HUAD");
			AddForm1073Fields("1075_05AUAD");
		}

		void AddForm1004Fields(string formName)
		{
			// Subject Group
			FormFieldLocations.Add(new FormFieldLocation(formName, 1, "SITE_AREA.1"));
			// Entries without a group type and index stand for the subject's own field; those
			// below repeat the same field for specific comparables.
			FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_SITE.1"));

			// Comparables 1 to 3 sit on page 2 and comparables 4 to 15 continue on page 7, so
			// every sales comparable from 1 to 15 has exactly one GS_SITE.1 entry.
			FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_SITE.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));
			FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_SITE.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));
			FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_SITE.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));

			// Sales Comparison Group
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SITE.1"));

            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SITE.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SITE.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SITE.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SITE.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SITE.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SITE.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SITE.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SITE.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SITE.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SITE.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SITE.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));
            FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_SITE.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
        }

		/// <summary>
		/// Left empty, so a 1073 or 1075 form name passed here gets no site locations.
		/// </summary>
		void AddForm1073Fields(string formName)
		{
		}

		/// <summary>
		/// The location is not checked against FormFieldLocations; the caller decides whether this
		/// strategy applies, and the values are set through the form's virtual properties.
		/// </summary>
		public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
		{
			var newDialog = new SiteForm
			{
				DataSource = dataSource,
				FormFieldLocation = location,
				FctMapObject = fctMap,
				IsEditable = dialogIsEditable,
				ShowGuidance = showGuidance,
			};
			return newDialog;
		}
	}

    internal class SubjectConcessionsDialogCreatorStrategy : DialogCreatorStrategy
    {
        public SubjectConcessionsDialogCreatorStrategy()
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

        void AddForm1004Fields(string formName)
        {
            // One entry per form name, so the eleven constructor calls give eleven locations.
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "CSC_FINANCIAL_ASSIST_DESC.1"));
        }

        void AddForm1073Fields(string formName)
        {
            // Identical to the 1004 helper, so both form families use the same page and field for
            // this dialog.
            FormFieldLocations.Add(new FormFieldLocation(formName, 1, "CSC_FINANCIAL_ASSIST_DESC.1"));
        }

        /// <summary>
        /// Works like the site strategy's Create, but builds a SubjectConcessionsForm.
        /// </summary>
        public override UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool dialogIsEditable)
        {
            var newDialog = new SubjectConcessionsForm
            {
                DataSource = dataSource,
                FormFieldLocation = location,
                FctMapObject = fctMap,
                IsEditable = dialogIsEditable,
                ShowGuidance = showGuidance,
            };
            return newDialog;
        }

    }
}
