using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
  /// <summary>
  /// Lists the fields that open the location dialog. There is no separate subject-property entry,
  /// so each form gets 17 locations (4 on the first grid page, 13 on page 7), 187 in total.
  /// </summary>
  internal class LocationDialogCreatorStrategy : DialogCreatorStrategy
  {
    public LocationDialogCreatorStrategy()
    {
      // Assigned before the helper calls, since each of them appends to this list.
      FormFieldLocations = new System.Collections.Generic.List<IFormFieldLocation>();
      AddForm1004Fields("1004_05UAD");
      AddForm1004Fields("1004_20UAD");
      AddForm1004Fields("1004_20HUAD");
      AddForm1004Fields("1004P");
      AddForm1004Fields("1004CHASEUAD");
      AddForm1004Fields("FRMAC70H_19UAD");
      // 2055_05UAD uses the 1004 page layout, with the grid on page 2 and the extension on page 7.
      AddForm1004Fields("2055_05UAD");

      AddForm1073Fields("1073_05AUAD");
      AddForm1073Fields("1073_22DUAD");
      AddForm1073Fields("1073_22HUAD");
      // 1075_05AUAD uses the 1073 page layout, with the grid on page 3 and the extension on page
      // 7.
      AddForm1073Fields("1075_05AUAD");
    }

    /// <summary>
    /// Page 2 holds the subject column and comparables 1 to 3. Page 7 holds one entry with no
    /// comparable index and comparables 4 to 15. The field name is the same on every entry of a
    /// page, so only the Sales tag group and comparable index tell them apart.
    /// </summary>
    private void AddForm1004Fields(string formName)
    {
      //Add for Subject Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_LOCATION.1"));

      //Add for Comp1 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));

      //Add for Comp2 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));

      //Add for Comp3 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));

      //Add for Adjusments Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1"));

      //Add for Comp4 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));

      //Add for Comp5 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));

      //Add for Comp6 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));

      //Add for Comp7 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));

      //Add for Comp8 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));

      //Add for Comp9 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));

      //Add for Comp10 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));

      //Add for Comp11 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));

      //Add for Comp12 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));

      //Add for Comp13 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));

      //Add for Comp14 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));

      //Add for Comp15 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
    }
    /// <summary>
    /// Same entries as the 1004 layout, except the first grid is on page 3. Page 7 is unchanged.
    /// </summary>
    private void AddForm1073Fields(string formName)
    {
      //Add for Subject Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_LOCATION.1"));

      //Add for Comp1 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));

      //Add for Comp2 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));

      //Add for Comp3 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));

      //Add for Adjusments Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1"));

      //Add for Comp4 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));

      //Add for Comp5 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));

      //Add for Comp6 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));

      //Add for Comp7 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));

      //Add for Comp8 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));

      //Add for Comp9 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));

      //Add for Comp10 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));

      //Add for Comp11 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));

      //Add for Comp12 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));

      //Add for Comp13 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));

      //Add for Comp14 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));

      //Add for Comp15 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_LOCATION.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
    }

    /// <summary>
    /// Returns a new dialog on each call with all five inputs set. Nothing from the form is kept in
    /// the strategy.
    /// </summary>
    public override Dialogs.UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, DataModels.FctMap fctMap, bool showGuidance, bool dialogIsEditable)
    {
      return new Dialogs.LocationForm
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
